/*
 * Fills a page of creature cards for the active town and shows a detail popup for one creature
 * while the pointer interacts with its card. The constructor first gives every card the template
 * for the current language, then copies each creature's stats from GLists.CrData and its name from
 * Lang.Creature into the named card controls, then fills the popup's fixed labels. Every creature
 * is reached as TownStart plus an offset, so the cards, the mouse handlers and LoadPopupData all
 * index one contiguous block of shared creature data. The neutral town fills a fifteenth slot,
 * card 33, which shifts every later slot's offset by one, and both grid-name switches repeat that
 * mapping. The popup's background, height and lower label positions follow the creature's special
 * count.
 */
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace h3assist
{
    public partial class PageTowns : Page
    {
        /// <summary>
        /// First creature index of the active town, read once when the page is created.
        /// GVars.ActiveTown is used as 1-based here, so town 1 reads the first entry. The field is
        /// readonly, so the page keeps this value even if GVars.ActiveTown changes later, while the
        /// neutral checks below read GVars.ActiveTown each time; only a newly built page picks up a
        /// new town. Example: if the entry were 28, slot 11 would show creature 28, slot 12
        /// creature 29, and so on.
        /// </summary>
        readonly int TownStart = GVars.TownStartingId[GVars.ActiveTown - 1];

        public PageTowns()
        {
            // InitializeComponent must run first because it creates the named controls that
            // SetInitialChoices writes into; before it those fields are still null.
            InitializeComponent();
            SetInitialChoices();
        }

        /// <summary>
        /// Runs once per page: card templates first, then card contents, then the popup's fixed
        /// captions. The captions are filled here rather than in LoadPopupData because they depend
        /// only on the current language, not on the creature, so each popup open rewrites only the
        /// value fields.
        /// </summary>
        void SetInitialChoices()
        {
            SetLanguage();
            SetCardData();
            // Each caption reads a fixed entry of Lang.Ui, so its text follows whatever table Lang
            // currently holds. The entries used are not contiguous (86 is skipped, and 89, 90 and
            // 92 are read in LoadPopupData), so any change to these indices has to be checked
            // against the language tables.
            PopLabel_Attack.Text = Lang.Ui[80];
            PopLabel_Defense.Text = Lang.Ui[81];
            PopLabel_Damage.Text = Lang.Ui[82];
            PopLabel_Health.Text = Lang.Ui[83];
            PopLabel_Speed.Text = Lang.Ui[84];
            PopLabel_Growth.Text = Lang.Ui[85];
            PopLabel_Size.Text = Lang.Ui[87];
            PopLabel_Movement.Text = Lang.Ui[88];
            PopLabel_Cost.Text = Lang.Ui[91];
        }

        /// <summary>
        /// Picks one DataTemplate by resource key and assigns it to every card presenter, so all
        /// cards share one layout per language. FindResource searches this page and its ancestors
        /// and throws if the key is missing. A GameLanguage value that matches none of the three
        /// cases assigns nothing, and every card keeps the template it was declared with.
        /// </summary>
        void SetLanguage()
        {
            // 2024.06.23 replaced with resource content presenters
            switch ((LanguageId)GVars.GameLanguage)
            {
                case LanguageId.English:
                    // The template is looked up once and shared by all fifteen presenters; a
                    // DataTemplate acts as a factory, so each presenter still builds its own
                    // visual tree from it.
                    var templateEn = (DataTemplate)FindResource("CreatureCard_En");
                    Card_11.ContentTemplate = templateEn;
                    Card_12.ContentTemplate = templateEn;
                    Card_21.ContentTemplate = templateEn;
                    Card_22.ContentTemplate = templateEn;
                    Card_31.ContentTemplate = templateEn;
                    Card_32.ContentTemplate = templateEn;
                    Card_41.ContentTemplate = templateEn;
                    Card_42.ContentTemplate = templateEn;
                    Card_51.ContentTemplate = templateEn;
                    Card_52.ContentTemplate = templateEn;
                    Card_61.ContentTemplate = templateEn;
                    Card_62.ContentTemplate = templateEn;
                    Card_71.ContentTemplate = templateEn;
                    Card_72.ContentTemplate = templateEn;
                    // Card_33 gets the template in every language, whatever the town; whether it
                    // shows is decided later by Grid_33.Visibility in SetCardData.
                    Card_33.ContentTemplate = templateEn;
                    break;
                // Same fifteen assignments as the English case, with the Russian key. A new card
                // presenter must be added to every case, or it gets no language template in that
                // language.
                case LanguageId.Russian:
                    var templateRu = (DataTemplate)FindResource("CreatureCard_Ru");
                    Card_11.ContentTemplate = templateRu;
                    Card_12.ContentTemplate = templateRu;
                    Card_21.ContentTemplate = templateRu;
                    Card_22.ContentTemplate = templateRu;
                    Card_31.ContentTemplate = templateRu;
                    Card_32.ContentTemplate = templateRu;
                    Card_41.ContentTemplate = templateRu;
                    Card_42.ContentTemplate = templateRu;
                    Card_51.ContentTemplate = templateRu;
                    Card_52.ContentTemplate = templateRu;
                    Card_61.ContentTemplate = templateRu;
                    Card_62.ContentTemplate = templateRu;
                    Card_71.ContentTemplate = templateRu;
                    Card_72.ContentTemplate = templateRu;
                    Card_33.ContentTemplate = templateRu;
                    break;
                // A fourth language needs its own case and resource key; without one, the switch
                // falls through and the cards are left untouched.
                case LanguageId.Polish:
                    var templatePl = (DataTemplate)FindResource("CreatureCard_Pl");
                    Card_11.ContentTemplate = templatePl;
                    Card_12.ContentTemplate = templatePl;
                    Card_21.ContentTemplate = templatePl;
                    Card_22.ContentTemplate = templatePl;
                    Card_31.ContentTemplate = templatePl;
                    Card_32.ContentTemplate = templatePl;
                    Card_41.ContentTemplate = templatePl;
                    Card_42.ContentTemplate = templatePl;
                    Card_51.ContentTemplate = templatePl;
                    Card_52.ContentTemplate = templatePl;
                    Card_61.ContentTemplate = templatePl;
                    Card_62.ContentTemplate = templatePl;
                    Card_71.ContentTemplate = templatePl;
                    Card_72.ContentTemplate = templatePl;
                    Card_33.ContentTemplate = templatePl;
                    break;
            }
        }

        #region Population

        /// <summary>
        /// Copies each creature's display data into its card. Slots are named by row and column
        /// (11, 12, 21, ... 72) and are filled in that order from consecutive creature indices
        /// starting at TownStart. The neutral branch shows fifteen creatures and puts the seventh,
        /// TownStart + 6, into the extra slot 33 before continuing with row 4. The other branch
        /// shows fourteen, so slot 41 takes TownStart + 6 and every later slot is one lower than in
        /// the neutral branch. Example: slot 72 shows TownStart + 14 for neutral and TownStart + 13
        /// otherwise.
        /// </summary>
        void SetCardData()
        {           
            // Tests GVars.ActiveTown directly, so both this branch and TownStart depend on the
            // value GVars.ActiveTown held when the page was built.
            if (GVars.ActiveTown == (int)TownId.Neutral)
            {                
                // The three row-3 pedestal backgrounds use the neutral image here and the regular
                // one in the else branch; Bg_33 is set in both branches, even though its grid is
                // hidden outside the neutral town.
                Bg_31.Source = (ImageSource)GLists.MainImageList[(int)MiId.Pedestal_Upgraded_Neutral_L];
                Bg_32.Source = (ImageSource)GLists.MainImageList[(int)MiId.Pedestal_Upgraded_Neutral_L];
                Bg_33.Source = (ImageSource)GLists.MainImageList[(int)MiId.Pedestal_Upgraded_Neutral_L];
                // T1 to T15 are successive offsets from TownStart. Each block reads CrData at one
                // index for every field, so all fields of a card come from the same creature
                // record.
                var T1 = TownStart;
                // The stored image is cast to ImageSource; an object of another type throws
                // InvalidCastException, while a null entry passes through and leaves the control
                // empty.
                Image_11.Source = (ImageSource)GLists.CrData[T1].Image;
                // Only the name comes from Lang.Creature, read at the same index as CrData, so the
                // two lists must stay aligned by creature index.
                Name_11.Text = Lang.Creature[T1].ShortName;                
                Attack_11.Text = GLists.CrData[T1].Attack;
                Defense_11.Text = GLists.CrData[T1].Defense;
                Damage_11.Text = GLists.CrData[T1].Damage;
                Health_11.Text = GLists.CrData[T1].Health;
                Speed_11.Text = GLists.CrData[T1].Speed;
                Growth_11.Text = GLists.CrData[T1].Growth;
                Aivalue_11.Text = GLists.CrData[T1].Aivalue;
                Cost_11.Text = GLists.CrData[T1].Cost;
                // The text comes straight from Costres. The icon beside it is found indirectly, by
                // using the record's Costres_image as the index into GLists.ResourceImages.
                CostRes_11.Text = GLists.CrData[T1].Costres;
                CostResImage_11.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T1].Costres_image];
                var T2 = TownStart + 1;
                Image_12.Source = (ImageSource)GLists.CrData[T2].Image;
                Name_12.Text = Lang.Creature[T2].ShortName;                
                Attack_12.Text = GLists.CrData[T2].Attack;
                Defense_12.Text = GLists.CrData[T2].Defense;
                Damage_12.Text = GLists.CrData[T2].Damage;
                Health_12.Text = GLists.CrData[T2].Health;
                Speed_12.Text = GLists.CrData[T2].Speed;
                Growth_12.Text = GLists.CrData[T2].Growth;
                Aivalue_12.Text = GLists.CrData[T2].Aivalue;
                Cost_12.Text = GLists.CrData[T2].Cost;
                CostRes_12.Text = GLists.CrData[T2].Costres;
                CostResImage_12.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T2].Costres_image];
                var T3 = TownStart + 2;
                Image_21.Source = (ImageSource)GLists.CrData[T3].Image;
                Name_21.Text = Lang.Creature[T3].ShortName;                
                Attack_21.Text = GLists.CrData[T3].Attack;
                Defense_21.Text = GLists.CrData[T3].Defense;
                Damage_21.Text = GLists.CrData[T3].Damage;
                Health_21.Text = GLists.CrData[T3].Health;
                Speed_21.Text = GLists.CrData[T3].Speed;
                Growth_21.Text = GLists.CrData[T3].Growth;
                Aivalue_21.Text = GLists.CrData[T3].Aivalue;
                Cost_21.Text = GLists.CrData[T3].Cost;
                CostRes_21.Text = GLists.CrData[T3].Costres;
                CostResImage_21.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T3].Costres_image];
                var T4 = TownStart + 3;
                Image_22.Source = (ImageSource)GLists.CrData[T4].Image;
                Name_22.Text = Lang.Creature[T4].ShortName;                
                Attack_22.Text = GLists.CrData[T4].Attack;
                Defense_22.Text = GLists.CrData[T4].Defense;
                Damage_22.Text = GLists.CrData[T4].Damage;
                Health_22.Text = GLists.CrData[T4].Health;
                Speed_22.Text = GLists.CrData[T4].Speed;
                Growth_22.Text = GLists.CrData[T4].Growth;
                Aivalue_22.Text = GLists.CrData[T4].Aivalue;
                Cost_22.Text = GLists.CrData[T4].Cost;
                CostRes_22.Text = GLists.CrData[T4].Costres;
                CostResImage_22.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T4].Costres_image];
                var T5 = TownStart + 4;
                Image_31.Source = (ImageSource)GLists.CrData[T5].Image;
                Name_31.Text = Lang.Creature[T5].ShortName;               
                Attack_31.Text = GLists.CrData[T5].Attack;
                Defense_31.Text = GLists.CrData[T5].Defense;
                Damage_31.Text = GLists.CrData[T5].Damage;
                Health_31.Text = GLists.CrData[T5].Health;
                Speed_31.Text = GLists.CrData[T5].Speed;
                Growth_31.Text = GLists.CrData[T5].Growth;
                Aivalue_31.Text = GLists.CrData[T5].Aivalue;
                Cost_31.Text = GLists.CrData[T5].Cost;
                CostRes_31.Text = GLists.CrData[T5].Costres;
                CostResImage_31.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T5].Costres_image];
                var T6 = TownStart + 5;
                Image_32.Source = (ImageSource)GLists.CrData[T6].Image;
                Name_32.Text = Lang.Creature[T6].ShortName;               
                Attack_32.Text = GLists.CrData[T6].Attack;
                Defense_32.Text = GLists.CrData[T6].Defense;
                Damage_32.Text = GLists.CrData[T6].Damage;
                Health_32.Text = GLists.CrData[T6].Health;
                Speed_32.Text = GLists.CrData[T6].Speed;
                Growth_32.Text = GLists.CrData[T6].Growth;
                Aivalue_32.Text = GLists.CrData[T6].Aivalue;
                Cost_32.Text = GLists.CrData[T6].Cost;
                CostRes_32.Text = GLists.CrData[T6].Costres;
                CostResImage_32.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T6].Costres_image];
                var T7 = TownStart + 6;
                // In the neutral layout the seventh creature goes to slot 33, the third card of
                // row 3, which only this town uses.
                Image_33.Source = (ImageSource)GLists.CrData[T7].Image;
                Name_33.Text = Lang.Creature[T7].ShortName;               
                Attack_33.Text = GLists.CrData[T7].Attack;
                Defense_33.Text = GLists.CrData[T7].Defense;
                Damage_33.Text = GLists.CrData[T7].Damage;
                Health_33.Text = GLists.CrData[T7].Health;
                Speed_33.Text = GLists.CrData[T7].Speed;
                Growth_33.Text = GLists.CrData[T7].Growth;
                Aivalue_33.Text = GLists.CrData[T7].Aivalue;
                Cost_33.Text = GLists.CrData[T7].Cost;
                CostRes_33.Text = GLists.CrData[T7].Costres;
                CostResImage_33.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T7].Costres_image];
                var T8 = TownStart + 7;
                // Row 4 starts at TownStart + 7 here, one past the other branch, because slot 33
                // already took TownStart + 6.
                Image_41.Source = (ImageSource)GLists.CrData[T8].Image;
                Name_41.Text = Lang.Creature[T8].ShortName;                
                Attack_41.Text = GLists.CrData[T8].Attack;
                Defense_41.Text = GLists.CrData[T8].Defense;
                Damage_41.Text = GLists.CrData[T8].Damage;
                Health_41.Text = GLists.CrData[T8].Health;
                Speed_41.Text = GLists.CrData[T8].Speed;
                Growth_41.Text = GLists.CrData[T8].Growth;
                Aivalue_41.Text = GLists.CrData[T8].Aivalue;
                Cost_41.Text = GLists.CrData[T8].Cost;
                CostRes_41.Text = GLists.CrData[T8].Costres;
                CostResImage_41.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T8].Costres_image];
                var T9 = TownStart + 8;
                Image_42.Source = (ImageSource)GLists.CrData[T9].Image;
                Name_42.Text = Lang.Creature[T9].ShortName;                
                Attack_42.Text = GLists.CrData[T9].Attack;
                Defense_42.Text = GLists.CrData[T9].Defense;
                Damage_42.Text = GLists.CrData[T9].Damage;
                Health_42.Text = GLists.CrData[T9].Health;
                Speed_42.Text = GLists.CrData[T9].Speed;
                Growth_42.Text = GLists.CrData[T9].Growth;
                Aivalue_42.Text = GLists.CrData[T9].Aivalue;
                Cost_42.Text = GLists.CrData[T9].Cost;
                CostRes_42.Text = GLists.CrData[T9].Costres;
                CostResImage_42.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T9].Costres_image];
                var T10 = TownStart + 9;
                Image_51.Source = (ImageSource)GLists.CrData[T10].Image;
                Name_51.Text = Lang.Creature[T10].ShortName;               
                Attack_51.Text = GLists.CrData[T10].Attack;
                Defense_51.Text = GLists.CrData[T10].Defense;
                Damage_51.Text = GLists.CrData[T10].Damage;
                Health_51.Text = GLists.CrData[T10].Health;
                Speed_51.Text = GLists.CrData[T10].Speed;
                Growth_51.Text = GLists.CrData[T10].Growth;
                Aivalue_51.Text = GLists.CrData[T10].Aivalue;
                Cost_51.Text = GLists.CrData[T10].Cost;
                CostRes_51.Text = GLists.CrData[T10].Costres;
                CostResImage_51.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T10].Costres_image];
                var T11 = TownStart + 10;
                Image_52.Source = (ImageSource)GLists.CrData[T11].Image;
                Name_52.Text = Lang.Creature[T11].ShortName;                
                Attack_52.Text = GLists.CrData[T11].Attack;
                Defense_52.Text = GLists.CrData[T11].Defense;
                Damage_52.Text = GLists.CrData[T11].Damage;
                Health_52.Text = GLists.CrData[T11].Health;
                Speed_52.Text = GLists.CrData[T11].Speed;
                Growth_52.Text = GLists.CrData[T11].Growth;
                Aivalue_52.Text = GLists.CrData[T11].Aivalue;
                Cost_52.Text = GLists.CrData[T11].Cost;
                CostRes_52.Text = GLists.CrData[T11].Costres;
                CostResImage_52.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T11].Costres_image];
                var T12 = TownStart + 11;
                Image_61.Source = (ImageSource)GLists.CrData[T12].Image;
                Name_61.Text = Lang.Creature[T12].ShortName;                
                Attack_61.Text = GLists.CrData[T12].Attack;
                Defense_61.Text = GLists.CrData[T12].Defense;
                Damage_61.Text = GLists.CrData[T12].Damage;
                Health_61.Text = GLists.CrData[T12].Health;
                Speed_61.Text = GLists.CrData[T12].Speed;
                Growth_61.Text = GLists.CrData[T12].Growth;
                Aivalue_61.Text = GLists.CrData[T12].Aivalue;
                Cost_61.Text = GLists.CrData[T12].Cost;
                CostRes_61.Text = GLists.CrData[T12].Costres;
                CostResImage_61.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T12].Costres_image];
                var T13 = TownStart + 12;
                Image_62.Source = (ImageSource)GLists.CrData[T13].Image;
                Name_62.Text = Lang.Creature[T13].ShortName;               
                Attack_62.Text = GLists.CrData[T13].Attack;
                Defense_62.Text = GLists.CrData[T13].Defense;
                Damage_62.Text = GLists.CrData[T13].Damage;
                Health_62.Text = GLists.CrData[T13].Health;
                Speed_62.Text = GLists.CrData[T13].Speed;
                Growth_62.Text = GLists.CrData[T13].Growth;
                Aivalue_62.Text = GLists.CrData[T13].Aivalue;
                Cost_62.Text = GLists.CrData[T13].Cost;
                CostRes_62.Text = GLists.CrData[T13].Costres;
                CostResImage_62.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T13].Costres_image];
                var T14 = TownStart + 13;
                Image_71.Source = (ImageSource)GLists.CrData[T14].Image;
                Name_71.Text = Lang.Creature[T14].ShortName;                
                Attack_71.Text = GLists.CrData[T14].Attack;
                Defense_71.Text = GLists.CrData[T14].Defense;
                Damage_71.Text = GLists.CrData[T14].Damage;
                Health_71.Text = GLists.CrData[T14].Health;
                Speed_71.Text = GLists.CrData[T14].Speed;
                Growth_71.Text = GLists.CrData[T14].Growth;
                Aivalue_71.Text = GLists.CrData[T14].Aivalue;
                Cost_71.Text = GLists.CrData[T14].Cost;
                CostRes_71.Text = GLists.CrData[T14].Costres;
                CostResImage_71.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T14].Costres_image];
                var T15 = TownStart + 14;
                Image_72.Source = (ImageSource)GLists.CrData[T15].Image;
                Name_72.Text = Lang.Creature[T15].ShortName;               
                Attack_72.Text = GLists.CrData[T15].Attack;
                Defense_72.Text = GLists.CrData[T15].Defense;
                Damage_72.Text = GLists.CrData[T15].Damage;
                Health_72.Text = GLists.CrData[T15].Health;
                Speed_72.Text = GLists.CrData[T15].Speed;
                Growth_72.Text = GLists.CrData[T15].Growth;
                Aivalue_72.Text = GLists.CrData[T15].Aivalue;
                Cost_72.Text = GLists.CrData[T15].Cost;
                CostRes_72.Text = GLists.CrData[T15].Costres;
                CostResImage_72.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T15].Costres_image];
                // Only this branch shows Grid_33, so slot 33 appears only when it holds the data
                // written above.
                Grid_33.Visibility = Visibility.Visible;
            }
            else
            {                
                // The regular pedestal image also goes to Bg_33, whose grid is hidden at the end
                // of this branch.
                Bg_31.Source = (ImageSource)GLists.MainImageList[(int)MiId.Pedestal_Upgraded_L];
                Bg_32.Source = (ImageSource)GLists.MainImageList[(int)MiId.Pedestal_Upgraded_L];
                Bg_33.Source = (ImageSource)GLists.MainImageList[(int)MiId.Pedestal_Upgraded_L];
                // Slots 11 to 32 take the same offsets as in the neutral branch, TownStart through
                // TownStart + 5, so the two branches differ only from row 4 on.
                var T1 = TownStart;
                Image_11.Source = (ImageSource)GLists.CrData[T1].Image;
                Name_11.Text = Lang.Creature[T1].ShortName;                
                Attack_11.Text = GLists.CrData[T1].Attack;
                Defense_11.Text = GLists.CrData[T1].Defense;
                Damage_11.Text = GLists.CrData[T1].Damage;
                Health_11.Text = GLists.CrData[T1].Health;
                Speed_11.Text = GLists.CrData[T1].Speed;
                Growth_11.Text = GLists.CrData[T1].Growth;
                Aivalue_11.Text = GLists.CrData[T1].Aivalue;
                Cost_11.Text = GLists.CrData[T1].Cost;
                CostRes_11.Text = GLists.CrData[T1].Costres;
                CostResImage_11.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T1].Costres_image];
                var T2 = TownStart + 1;
                Image_12.Source = (ImageSource)GLists.CrData[T2].Image;
                Name_12.Text = Lang.Creature[T2].ShortName;                
                Attack_12.Text = GLists.CrData[T2].Attack;
                Defense_12.Text = GLists.CrData[T2].Defense;
                Damage_12.Text = GLists.CrData[T2].Damage;
                Health_12.Text = GLists.CrData[T2].Health;
                Speed_12.Text = GLists.CrData[T2].Speed;
                Growth_12.Text = GLists.CrData[T2].Growth;
                Aivalue_12.Text = GLists.CrData[T2].Aivalue;
                Cost_12.Text = GLists.CrData[T2].Cost;
                CostRes_12.Text = GLists.CrData[T2].Costres;
                CostResImage_12.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T2].Costres_image];
                var T3 = TownStart + 2;
                Image_21.Source = (ImageSource)GLists.CrData[T3].Image;
                Name_21.Text = Lang.Creature[T3].ShortName;                
                Attack_21.Text = GLists.CrData[T3].Attack;
                Defense_21.Text = GLists.CrData[T3].Defense;
                Damage_21.Text = GLists.CrData[T3].Damage;
                Health_21.Text = GLists.CrData[T3].Health;
                Speed_21.Text = GLists.CrData[T3].Speed;
                Growth_21.Text = GLists.CrData[T3].Growth;
                Aivalue_21.Text = GLists.CrData[T3].Aivalue;
                Cost_21.Text = GLists.CrData[T3].Cost;
                CostRes_21.Text = GLists.CrData[T3].Costres;
                CostResImage_21.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T3].Costres_image];
                var T4 = TownStart + 3;
                Image_22.Source = (ImageSource)GLists.CrData[T4].Image;
                Name_22.Text = Lang.Creature[T4].ShortName;                
                Attack_22.Text = GLists.CrData[T4].Attack;
                Defense_22.Text = GLists.CrData[T4].Defense;
                Damage_22.Text = GLists.CrData[T4].Damage;
                Health_22.Text = GLists.CrData[T4].Health;
                Speed_22.Text = GLists.CrData[T4].Speed;
                Growth_22.Text = GLists.CrData[T4].Growth;
                Aivalue_22.Text = GLists.CrData[T4].Aivalue;
                Cost_22.Text = GLists.CrData[T4].Cost;
                CostRes_22.Text = GLists.CrData[T4].Costres;
                CostResImage_22.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T4].Costres_image];
                var T5 = TownStart + 4;
                Image_31.Source = (ImageSource)GLists.CrData[T5].Image;
                Name_31.Text = Lang.Creature[T5].ShortName;               
                Attack_31.Text = GLists.CrData[T5].Attack;
                Defense_31.Text = GLists.CrData[T5].Defense;
                Damage_31.Text = GLists.CrData[T5].Damage;
                Health_31.Text = GLists.CrData[T5].Health;
                Speed_31.Text = GLists.CrData[T5].Speed;
                Growth_31.Text = GLists.CrData[T5].Growth;
                Aivalue_31.Text = GLists.CrData[T5].Aivalue;
                Cost_31.Text = GLists.CrData[T5].Cost;
                CostRes_31.Text = GLists.CrData[T5].Costres;
                CostResImage_31.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T5].Costres_image];
                var T6 = TownStart + 5;
                Image_32.Source = (ImageSource)GLists.CrData[T6].Image;
                Name_32.Text = Lang.Creature[T6].ShortName;               
                Attack_32.Text = GLists.CrData[T6].Attack;
                Defense_32.Text = GLists.CrData[T6].Defense;
                Damage_32.Text = GLists.CrData[T6].Damage;
                Health_32.Text = GLists.CrData[T6].Health;
                Speed_32.Text = GLists.CrData[T6].Speed;
                Growth_32.Text = GLists.CrData[T6].Growth;
                Aivalue_32.Text = GLists.CrData[T6].Aivalue;
                Cost_32.Text = GLists.CrData[T6].Cost;
                CostRes_32.Text = GLists.CrData[T6].Costres;
                CostResImage_32.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T6].Costres_image];
                var T7 = TownStart + 6;
                // Slot 41 takes TownStart + 6 here because slot 33 is skipped; from this slot on,
                // each offset is one less than in the neutral branch.
                Image_41.Source = (ImageSource)GLists.CrData[T7].Image;
                Name_41.Text = Lang.Creature[T7].ShortName;                
                Attack_41.Text = GLists.CrData[T7].Attack;
                Defense_41.Text = GLists.CrData[T7].Defense;
                Damage_41.Text = GLists.CrData[T7].Damage;
                Health_41.Text = GLists.CrData[T7].Health;
                Speed_41.Text = GLists.CrData[T7].Speed;
                Growth_41.Text = GLists.CrData[T7].Growth;
                Aivalue_41.Text = GLists.CrData[T7].Aivalue;
                Cost_41.Text = GLists.CrData[T7].Cost;
                CostRes_41.Text = GLists.CrData[T7].Costres;
                CostResImage_41.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T7].Costres_image];
                var T8 = TownStart + 7;
                Image_42.Source = (ImageSource)GLists.CrData[T8].Image;
                Name_42.Text = Lang.Creature[T8].ShortName;                
                Attack_42.Text = GLists.CrData[T8].Attack;
                Defense_42.Text = GLists.CrData[T8].Defense;
                Damage_42.Text = GLists.CrData[T8].Damage;
                Health_42.Text = GLists.CrData[T8].Health;
                Speed_42.Text = GLists.CrData[T8].Speed;
                Growth_42.Text = GLists.CrData[T8].Growth;
                Aivalue_42.Text = GLists.CrData[T8].Aivalue;
                Cost_42.Text = GLists.CrData[T8].Cost;
                CostRes_42.Text = GLists.CrData[T8].Costres;
                CostResImage_42.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T8].Costres_image];
                var T9 = TownStart + 8;
                Image_51.Source = (ImageSource)GLists.CrData[T9].Image;
                Name_51.Text = Lang.Creature[T9].ShortName;               
                Attack_51.Text = GLists.CrData[T9].Attack;
                Defense_51.Text = GLists.CrData[T9].Defense;
                Damage_51.Text = GLists.CrData[T9].Damage;
                Health_51.Text = GLists.CrData[T9].Health;
                Speed_51.Text = GLists.CrData[T9].Speed;
                Growth_51.Text = GLists.CrData[T9].Growth;
                Aivalue_51.Text = GLists.CrData[T9].Aivalue;
                Cost_51.Text = GLists.CrData[T9].Cost;
                CostRes_51.Text = GLists.CrData[T9].Costres;
                CostResImage_51.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T9].Costres_image];
                var T10 = TownStart + 9;
                Image_52.Source = (ImageSource)GLists.CrData[T10].Image;
                Name_52.Text = Lang.Creature[T10].ShortName;                
                Attack_52.Text = GLists.CrData[T10].Attack;
                Defense_52.Text = GLists.CrData[T10].Defense;
                Damage_52.Text = GLists.CrData[T10].Damage;
                Health_52.Text = GLists.CrData[T10].Health;
                Speed_52.Text = GLists.CrData[T10].Speed;
                Growth_52.Text = GLists.CrData[T10].Growth;
                Aivalue_52.Text = GLists.CrData[T10].Aivalue;
                Cost_52.Text = GLists.CrData[T10].Cost;
                CostRes_52.Text = GLists.CrData[T10].Costres;
                CostResImage_52.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T10].Costres_image];
                var T11 = TownStart + 10;
                Image_61.Source = (ImageSource)GLists.CrData[T11].Image;
                Name_61.Text = Lang.Creature[T11].ShortName;                
                Attack_61.Text = GLists.CrData[T11].Attack;
                Defense_61.Text = GLists.CrData[T11].Defense;
                Damage_61.Text = GLists.CrData[T11].Damage;
                Health_61.Text = GLists.CrData[T11].Health;
                Speed_61.Text = GLists.CrData[T11].Speed;
                Growth_61.Text = GLists.CrData[T11].Growth;
                Aivalue_61.Text = GLists.CrData[T11].Aivalue;
                Cost_61.Text = GLists.CrData[T11].Cost;
                CostRes_61.Text = GLists.CrData[T11].Costres;
                CostResImage_61.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T11].Costres_image];
                var T12 = TownStart + 11;
                Image_62.Source = (ImageSource)GLists.CrData[T12].Image;
                Name_62.Text = Lang.Creature[T12].ShortName;               
                Attack_62.Text = GLists.CrData[T12].Attack;
                Defense_62.Text = GLists.CrData[T12].Defense;
                Damage_62.Text = GLists.CrData[T12].Damage;
                Health_62.Text = GLists.CrData[T12].Health;
                Speed_62.Text = GLists.CrData[T12].Speed;
                Growth_62.Text = GLists.CrData[T12].Growth;
                Aivalue_62.Text = GLists.CrData[T12].Aivalue;
                Cost_62.Text = GLists.CrData[T12].Cost;
                CostRes_62.Text = GLists.CrData[T12].Costres;
                CostResImage_62.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T12].Costres_image];
                var T13 = TownStart + 12;
                // Row 7 ends at TownStart + 13, so this layout reads fourteen creatures, TownStart
                // through TownStart + 13.
                Image_71.Source = (ImageSource)GLists.CrData[T13].Image;
                Name_71.Text = Lang.Creature[T13].ShortName;                
                Attack_71.Text = GLists.CrData[T13].Attack;
                Defense_71.Text = GLists.CrData[T13].Defense;
                Damage_71.Text = GLists.CrData[T13].Damage;
                Health_71.Text = GLists.CrData[T13].Health;
                Speed_71.Text = GLists.CrData[T13].Speed;
                Growth_71.Text = GLists.CrData[T13].Growth;
                Aivalue_71.Text = GLists.CrData[T13].Aivalue;
                Cost_71.Text = GLists.CrData[T13].Cost;
                CostRes_71.Text = GLists.CrData[T13].Costres;
                CostResImage_71.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T13].Costres_image];
                var T14 = TownStart + 13;
                Image_72.Source = (ImageSource)GLists.CrData[T14].Image;
                Name_72.Text = Lang.Creature[T14].ShortName;               
                Attack_72.Text = GLists.CrData[T14].Attack;
                Defense_72.Text = GLists.CrData[T14].Defense;
                Damage_72.Text = GLists.CrData[T14].Damage;
                Health_72.Text = GLists.CrData[T14].Health;
                Speed_72.Text = GLists.CrData[T14].Speed;
                Growth_72.Text = GLists.CrData[T14].Growth;
                Aivalue_72.Text = GLists.CrData[T14].Aivalue;
                Cost_72.Text = GLists.CrData[T14].Cost;
                CostRes_72.Text = GLists.CrData[T14].Costres;
                CostResImage_72.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[T14].Costres_image];
                // Hidden, unlike Collapsed, keeps slot 33's space in the layout, so the other
                // row-3 cards stay where they are in the neutral layout. Slot 33's own controls
                // are never written in this branch.
                Grid_33.Visibility = Visibility.Hidden;
            }
        }
        #endregion

        #region Popup
        /// <summary>
        /// Turns the pressed grid's name into a creature offset and opens the popup. The offsets
        /// must match SetCardData's slot layout: in the neutral town ImageGrid_33 is offset 6 and
        /// later grids shift up by one, while elsewhere ImageGrid_33 has no case. Example:
        /// ImageGrid_41 loads offset 7 for neutral and 6 otherwise. A name with no case loads
        /// nothing, yet the popup still opens and shows whatever LoadPopupData wrote last.
        /// </summary>
        void HandleButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The direct cast means this handler must be attached to a Grid; any other sender type
            // throws InvalidCastException.
            var myGrid = (Grid)sender;
            if (GVars.ActiveTown == (int)TownId.Neutral)
            {
                switch (myGrid.Name)
                {
                    case "ImageGrid_11": LoadPopupData(0); break;
                    case "ImageGrid_12": LoadPopupData(1); break;
                    case "ImageGrid_21": LoadPopupData(2); break;
                    case "ImageGrid_22": LoadPopupData(3); break;
                    case "ImageGrid_31": LoadPopupData(4); break;
                    case "ImageGrid_32": LoadPopupData(5); break;
                    case "ImageGrid_33": LoadPopupData(6); break;
                    case "ImageGrid_41": LoadPopupData(7); break;
                    case "ImageGrid_42": LoadPopupData(8); break;
                    case "ImageGrid_51": LoadPopupData(9); break;
                    case "ImageGrid_52": LoadPopupData(10); break;
                    case "ImageGrid_61": LoadPopupData(11); break;
                    case "ImageGrid_62": LoadPopupData(12); break;
                    case "ImageGrid_71": LoadPopupData(13); break;
                    case "ImageGrid_72": LoadPopupData(14); break;
                }
            }
            else
            {
                switch (myGrid.Name)
                {
                    case "ImageGrid_11": LoadPopupData(0); break;
                    case "ImageGrid_12": LoadPopupData(1); break;
                    case "ImageGrid_21": LoadPopupData(2); break;
                    case "ImageGrid_22": LoadPopupData(3); break;
                    case "ImageGrid_31": LoadPopupData(4); break;
                    case "ImageGrid_32": LoadPopupData(5); break;
                    case "ImageGrid_41": LoadPopupData(6); break;
                    case "ImageGrid_42": LoadPopupData(7); break;
                    case "ImageGrid_51": LoadPopupData(8); break;
                    case "ImageGrid_52": LoadPopupData(9); break;
                    case "ImageGrid_61": LoadPopupData(10); break;
                    case "ImageGrid_62": LoadPopupData(11); break;
                    case "ImageGrid_71": LoadPopupData(12); break;
                    case "ImageGrid_72": LoadPopupData(13); break;
                }
            }
            // The popup stays open until HandleButtonUp or HandleMouseLeave sets IsOpen to false,
            // or until Handle_MouseEntered closes it when a grid is entered without the right
            // button held.
            Creature_Popup.IsOpen = true;
        }

        /// <summary>
        /// Releasing the button only closes the popup; its fields keep their content until the next
        /// LoadPopupData overwrites them.
        /// </summary>
        void HandleButtonUp(object sender, MouseButtonEventArgs e)
        {
            Creature_Popup.IsOpen = false;
        }

        /// <summary>
        /// Closing on leave means the popup does not rely on the button being released over the
        /// same element that opened it.
        /// </summary>
        void HandleMouseLeave(object sender, MouseEventArgs e)
        {
            Creature_Popup.IsOpen = false;
        }

        /// <summary>
        /// Fills every popup field for creature TownStart + CreatureId, where CreatureId is the
        /// slot offset chosen by the handlers rather than a global index. The background and
        /// vertical layout are chosen from Special_count first, then each stat and text field is
        /// overwritten. The result is that nothing from the previously shown creature survives,
        /// except where the layout switch below matches no case.
        /// </summary>
        void LoadPopupData(int CreatureId)
        {
            // c is the shared index into CrData and Lang.Creature. CreatureId must stay within the
            // town's block (0 to 14 for neutral, 0 to 13 otherwise), or the reads land on another
            // town's creatures or past the end of the lists.
            var c = TownStart + CreatureId;
            // 2024.06.29 unfortunately there are still 5 different backgrounds depending on card height...
            switch (GLists.CrData[c].Special_count)
            {
                // Special_count is compared as a string, so only the exact texts "0" to "4" match.
                // Each extra special adds 41 to the background and canvas height (340, 381, 422,
                // 463, 504). The dwelling label always sits 51 above that bottom and the type grid
                // 114 above it. Example: with "2" the height is 422, the dwelling top 371 (422 −
                // 51) and the type grid top 308 (422 − 114).
                case "0":
                    Pop_PopImg.Source = (ImageSource)GLists.MainImageList[(int)MiId.Popup_0];
                    // Image and canvas heights are set to the same value, so the canvas that
                    // positions the labels matches the background it sits on.
                    Pop_PopImg.Height = 340;
                    Pop_Canvas.Height = 340;
                    // Canvas.SetTop sets an attached property measured from the canvas top; it
                    // only takes effect while the element is a child of a Canvas.
                    Canvas.SetTop(Pop_Dwelling, 289);
                    Canvas.SetTop(Pop_Type_Grid, 226);
                    break;
                case "1":
                    Pop_PopImg.Source = (ImageSource)GLists.MainImageList[(int)MiId.Popup_1];
                    Pop_PopImg.Height = 381;
                    Pop_Canvas.Height = 381;
                    Canvas.SetTop(Pop_Dwelling, 330);
                    Canvas.SetTop(Pop_Type_Grid, 267);
                    break;
                case "2":
                    Pop_PopImg.Source = (ImageSource)GLists.MainImageList[(int)MiId.Popup_2];
                    Pop_PopImg.Height = 422;
                    Pop_Canvas.Height = 422;
                    Canvas.SetTop(Pop_Dwelling, 371);
                    Canvas.SetTop(Pop_Type_Grid, 308);
                    break;
                case "3":
                    Pop_PopImg.Source = (ImageSource)GLists.MainImageList[(int)MiId.Popup_3];
                    Pop_PopImg.Height = 463;
                    Pop_Canvas.Height = 463;
                    Canvas.SetTop(Pop_Dwelling, 412);
                    Canvas.SetTop(Pop_Type_Grid, 349);
                    break;
                case "4":
                    Pop_PopImg.Source = (ImageSource)GLists.MainImageList[(int)MiId.Popup_4];
                    Pop_PopImg.Height = 504;
                    Pop_Canvas.Height = 504;
                    Canvas.SetTop(Pop_Dwelling, 453);
                    Canvas.SetTop(Pop_Type_Grid, 390);
                    break;
            }
            // A Special_count outside "0" to "4" matches no case, so the background, heights and
            // label positions stay as the previous popup left them, or at their initial values on
            // the first open. The popup shows the full Name, whereas the card shows ShortName.
            Pop_Name.Text = Lang.Creature[c].Name;
            Pop_Image.Source = (ImageSource)GLists.CrData[c].Image;
            Pop_Attack.Text = GLists.CrData[c].Attack;
            Pop_Defense.Text = GLists.CrData[c].Defense;
            Pop_Damage.Text = GLists.CrData[c].Damage;
            Pop_Health.Text = GLists.CrData[c].Health;
            Pop_Speed.Text = GLists.CrData[c].Speed;
            Pop_Growth.Text = GLists.CrData[c].Growth;
            Pop_Size.Text = GLists.CrData[c].Size;
            // Movement is compared as a number, unlike the string stat fields, and only chooses
            // between two fixed Lang.Ui texts: 0 selects entry 89, and any other value selects
            // entry 90.
            if (GLists.CrData[c].Movement == 0)
            {
                Pop_Movement.Text = Lang.Ui[89];
            }
            else
            {
                Pop_Movement.Text = Lang.Ui[90];
            }
            Pop_Cost.Text = GLists.CrData[c].Cost;
            Pop_CostRes.Text = GLists.CrData[c].Costres;
            // Same indirect icon lookup as on the cards: the record's Costres_image picks the
            // entry in GLists.ResourceImages.
            Pop_CostResImg.Source = (ImageSource)GLists.ResourceImages[GLists.CrData[c].Costres_image];
            Pop_AiValue.Text = GLists.CrData[c].Aivalue;
            // An empty Ifranged blanks the line, so no ranged text from the previous creature
            // stays behind. Any other value is shown followed by a space and the Lang.Ui[92] text;
            // for example, "12" becomes "12" + " " + that text.
            if (GLists.CrData[c].Ifranged == "")
            {
                Pop_Ifranged.Text = "";
            }
            else
            {
                Pop_Ifranged.Text = string.Format("{0} {1}", GLists.CrData[c].Ifranged, Lang.Ui[92]);
            }
            // All four special name and description pairs are always written, so unused pairs take
            // whatever this creature's Lang.Creature entry holds rather than keeping the previous
            // creature's text.
            Pop_Special1.Text = Lang.Creature[c].Special1;
            Pop_Special1d.Text = Lang.Creature[c].Special1_desc;
            Pop_Special2.Text = Lang.Creature[c].Special2;
            Pop_Special2d.Text = Lang.Creature[c].Special2_desc;
            Pop_Special3.Text = Lang.Creature[c].Special3;
            Pop_Special3d.Text = Lang.Creature[c].Special3_desc;
            Pop_Special4.Text = Lang.Creature[c].Special4;
            Pop_Special4d.Text = Lang.Creature[c].Special4_desc;
            // Type is an index into Lang.CrType, so the type name follows the current language
            // like the other captions.
            Pop_Type.Text = Lang.CrType[GLists.CrData[c].Type];
            // Dwelling is the last label written; its vertical position was already set by the
            // Special_count case above.
            Pop_Dwelling.Text = Lang.Creature[c].Dwelling;
        }

        /// <summary>
        /// Changes no state and does not mark the event handled, so event routing continues as if
        /// no handler were attached.
        /// </summary>
        void HandleLeftButton(object sender, MouseButtonEventArgs e)
        {
            //do nothing
        }

        /// <summary>
        /// Keeps the popup next to the pointer. The position is taken relative to myPage, and 10 is
        /// added to each coordinate before it becomes the popup offset; for example, a pointer at
        /// (200, 150) gives offsets (210, 160).
        /// </summary>
        void Handle_MouseMove(object sender, MouseEventArgs e)
        {
            var NewPoint = e.GetPosition(myPage);
            Creature_Popup.HorizontalOffset = NewPoint.X + 10;
            Creature_Popup.VerticalOffset = NewPoint.Y + 10;
        }

        /// <summary>
        /// Lets the user sweep across cards with the right button held. Entering a grid while the
        /// right button is down loads that grid's creature and opens the popup; entering without it
        /// closes the popup. The name-to-offset mapping must stay identical to HandleButtonDown's,
        /// including the neutral ImageGrid_33 case and the shift of later grids.
        /// </summary>
        void Handle_MouseEntered(object sender, MouseEventArgs e)
        {
            // Only the right button is checked; entering with just the left button held takes the
            // else branch and closes the popup.
            if (Mouse.RightButton == MouseButtonState.Pressed)
            {
                // Same cast rule as HandleButtonDown: the sender must be a Grid, or the cast
                // throws InvalidCastException.
                var sgrid = (Grid)sender;
                if (GVars.ActiveTown == (int)TownId.Neutral)
                {
                    switch (sgrid.Name)
                    {
                        // Neutral mapping: ImageGrid_33 is offset 6 and every grid from row 4 on
                        // is one higher than in the branch below.
                        case "ImageGrid_11": LoadPopupData(0); break;
                        case "ImageGrid_12": LoadPopupData(1); break;
                        case "ImageGrid_21": LoadPopupData(2); break;
                        case "ImageGrid_22": LoadPopupData(3); break;
                        case "ImageGrid_31": LoadPopupData(4); break;
                        case "ImageGrid_32": LoadPopupData(5); break;
                        case "ImageGrid_33": LoadPopupData(6); break;
                        case "ImageGrid_41": LoadPopupData(7); break;
                        case "ImageGrid_42": LoadPopupData(8); break;
                        case "ImageGrid_51": LoadPopupData(9); break;
                        case "ImageGrid_52": LoadPopupData(10); break;
                        case "ImageGrid_61": LoadPopupData(11); break;
                        case "ImageGrid_62": LoadPopupData(12); break;
                        case "ImageGrid_71": LoadPopupData(13); break;
                        case "ImageGrid_72": LoadPopupData(14); break;
                    }
                }
                else
                {
                    switch (sgrid.Name)
                    {
                        case "ImageGrid_11": LoadPopupData(0); break;
                        case "ImageGrid_12": LoadPopupData(1); break;
                        case "ImageGrid_21": LoadPopupData(2); break;
                        case "ImageGrid_22": LoadPopupData(3); break;
                        case "ImageGrid_31": LoadPopupData(4); break;
                        case "ImageGrid_32": LoadPopupData(5); break;
                        case "ImageGrid_41": LoadPopupData(6); break;
                        case "ImageGrid_42": LoadPopupData(7); break;
                        case "ImageGrid_51": LoadPopupData(8); break;
                        case "ImageGrid_52": LoadPopupData(9); break;
                        case "ImageGrid_61": LoadPopupData(10); break;
                        case "ImageGrid_62": LoadPopupData(11); break;
                        case "ImageGrid_71": LoadPopupData(12); break;
                        case "ImageGrid_72": LoadPopupData(13); break;
                    }
                }
                // Opens even when the name matched no case, in which case it shows the last
                // creature loaded.
                Creature_Popup.IsOpen = true;
            }
            else
            {
                // Entering any grid after the right button is released closes a popup still open
                // from an earlier card.
                Creature_Popup.IsOpen = false;
            }
        }
        #endregion
    }
}
