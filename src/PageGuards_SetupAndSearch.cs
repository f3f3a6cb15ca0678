/*
 * Builds the guards page from the state stored in GVars.Guardian and keeps that state in step as
 * the user types. The constructor attaches both TextChanged handlers before SetInitialChoices
 * runs, so text that setup writes into the creature and search boxes also passes through those
 * handlers. SetInitialChoices applies the localized strings and the mode, zone, date, strength and
 * toggle settings, then ends with CalcGuardians. CalcGuardians recomputes the goodie sum and calls
 * the calculation for the current mode. Search text becomes entries in GLists.SearchResultList
 * through Manual_SearchUpdate and AddToResultList, and UpdateSearchResults draws the first nine
 * entries into fixed result boxes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace h3assist
{
    public partial class PageGuards : Page
    {
        /// <summary>
        /// The named controls exist only after InitializeComponent, so the handlers are attached
        /// after it. They are attached before SetInitialChoices, so any text that setup assigns to
        /// Creature_Input or g_Search_Input runs CreatureInput_Changed or SearchText_Changed
        /// whenever the text actually changes.
        /// </summary>
        public PageGuards()
        {
            InitializeComponent();
            Creature_Input.TextChanged += CreatureInput_Changed;
            g_Search_Input.TextChanged += SearchText_Changed;
            SetInitialChoices();
        }

        /// <summary>
        /// Strings and common goodies are applied first, then the mode, zone, date, strength,
        /// creature and toggle state. CalcGuardians comes last so the calculation sees every value
        /// set above.
        /// </summary>
        private void SetInitialChoices()
        {
            SetCommonGoodies();
            SetUiStrings();
            //Set initial Guardian mode
            MainWindow m = (MainWindow)Application.Current.MainWindow;
            // Each case puts the selector image on row Mode + 1 and takes the header from
            // Lang.Ui[26 + Mode]. For example, Mode 2 gives row 3 and Lang.Ui[28]. A Mode outside
            // 0 to 3 matches no case and leaves the logo, selector and header as they were.
            switch (GVars.Guardian.Mode)
            {
                case 0: m.TopLogo.Source = MainWindow.TopLogoGuardians; Grid.SetRow(ModeSelect_Image, 1); SetVisibleModule(0); ResultsHeader.Text = Lang.Ui[26]; TotalTreasureValue.Text = Lang.Ui[30]; break;
                case 1: m.TopLogo.Source = MainWindow.TopLogoPandora; Grid.SetRow(ModeSelect_Image, 2); SetVisibleModule(1); ResultsHeader.Text = Lang.Ui[27]; TotalTreasureValue.Text = Lang.Ui[30]; break;
                case 2: m.TopLogo.Source = MainWindow.TopLogoQuest; Grid.SetRow(ModeSelect_Image, 3); SetVisibleModule(2); ResultsHeader.Text = Lang.Ui[28]; TotalTreasureValue.Text = Lang.Ui[30]; break;
                case 3: m.TopLogo.Source = MainWindow.TopLogoScroll; Grid.SetRow(ModeSelect_Image, 4); SetVisibleModule(3); ResultsHeader.Text = Lang.Ui[29]; TotalTreasureValue.Text = Lang.Ui[30]; break;
            }
            //Set zone count values
            if (GVars.Guardian.Zone_NativeTowns > GVars.Guardian.Zone_TotalTowns) {GVars.Guardian.Zone_NativeTowns = 1.0; GVars.Guardian.Zone_TotalTowns = 5.0;}
            // The reset just above keeps the native count no larger than the total. The counts are
            // doubles, so whole values such as 1.0 and 5.0 print as 1 and 5.
            NativeZones_Count.Text = GVars.Guardian.Zone_NativeTowns.ToString();
            TotalZones_Count.Text = GVars.Guardian.Zone_TotalTowns.ToString();
            // Zone_NativeTownId is used directly as an index into GTownImageList, so it must lie
            // within that list.
            NativeTown_Image.Source = GLists.GTownImageList[GVars.Guardian.Zone_NativeTownId];
            //Set date count values
            int totalWeeks = GVars.Guardian.TotalWeeks;
            // Weeks are grouped in fours, with integer division. For TotalWeeks = 6, months = 1 +
            // 5 / 4 = 2 and the week is (5 % 4) + 1 = 2, so the date reads month 2, week 2. For
            // TotalWeeks = 8 it reads month 2, week 4.
            int totalMonths = 1 + (totalWeeks - 1) / 4;
            int remainWeeks;
            // For 1 to 4 weeks the count is shown as is, which gives the same result the modulo
            // formula would give. For example, 4 weeks gives month 1, week 4.
            if (totalWeeks < 5) { remainWeeks = totalWeeks; }
            else { remainWeeks = ((totalWeeks - 1) % 4) + 1; }
            Month_Count.Text = totalMonths.ToString();
            Week_Count.Text = remainWeeks.ToString();
            //Set strength result
            Grid.SetRow(Strength_Image, GVars.Guardian.GuardStrength + 9);
            //If Guardian is selected, also select its home town
            if (GVars.Guardian.Creature_Id > -1) { Popup_ReturnSelection(-1); }
            //Set creature number input
            if (GVars.Guardian.Creature_RangeMin == GVars.Guardian.Creature_RangeMax) { Creature_Input.Text = GVars.Guardian.Creature_RangeMin.ToString(); }
            else { Creature_Input.Text = GVars.Guardian.Creature_RangeMin.ToString() + " - " + GVars.Guardian.Creature_RangeMax.ToString(); }
            // This runs after the Creature_Input assignment above. If that assignment fired
            // CreatureInput_Changed with a single number, the handler called
            // ColorRangeButtonText(0), and this call replaces it with the stored RangeSelection +
            // 1.
            ColorRangeButtonText(GVars.Guardian.Creature_RangeSelection + 1);

            // Hidden rather than Collapsed keeps the image's layout space, so the surrounding
            // controls do not shift when the toggle changes.
            if (GVars.Guardian.K == false) { KSelect_Image.Visibility = Visibility.Hidden; }
            else { KSelect_Image.Visibility = Visibility.Visible; }
            if (GVars.Guardian.Collapse == false) { Collapse_Select_Image.Visibility = Visibility.Hidden; }
            else { Collapse_Select_Image.Visibility = Visibility.Visible; }
            // This first shows the stored sum. CalcGuardians below recomputes GoodieSum and writes
            // this text again.
            TopRightValueResult.Text = ConvertToK(GVars.Guardian.GoodieSum);
            Update_FixedButtons();    
            Update_GoodieBlocks();
            CalcGuardians();
        }

        /// <summary>
        /// Only entries 1 and 2 of Eligibility_Range are filled here. The rest of this method
        /// copies Lang.Ui strings into the labels, so the indices below must match the language
        /// table.
        /// </summary>
        private void SetUiStrings()
        {
            GVars.Guardian.Eligibility_Range[1] = Lang.Ui[107];
            GVars.Guardian.Eligibility_Range[2] = Lang.Ui[108];

            Labels_Guards_ModeTitle.Text = Lang.Ui[13];
            Labels_Guards_ModeGuardians.Text = Lang.Ui[12];
            Labels_Guards_ModePandora.Text = Lang.Ui[14];
            Labels_Guards_ModeQuest.Text = Lang.Ui[15];
            Labels_Guards_ModeScroll.Text = Lang.Ui[16];
            Labels_Guards_Zones.Text = Lang.Ui[17];
            Labels_Guards_Total.Text = Lang.Ui[18];
            Labels_Guards_Date.Text = Lang.Ui[94];
            Labels_Guards_Month.Text = Lang.Ui[19];
            Labels_Guards_Week.Text = Lang.Ui[20];
            Labels_Guards_Strength.Text = Lang.Ui[21];
            Labels_Guards_Weak.Text = Lang.Ui[22];
            Labels_Guards_Average.Text = Lang.Ui[23];
            Labels_Guards_Strong.Text = Lang.Ui[24];
            Labels_Guards_TrGuardian.Text = Lang.Ui[25];
            Labels_Guards_Kformat.Text = Lang.Ui[34];

            Labels_Guards_Castle.Text = Lang.Ui[95];
            Labels_Guards_Rampart.Text = Lang.Ui[96];
            Labels_Guards_Tower.Text = Lang.Ui[97];
            Labels_Guards_Inferno.Text = Lang.Ui[98];
            Labels_Guards_Necropolis.Text = Lang.Ui[99];
            Labels_Guards_Dungeon.Text = Lang.Ui[100];
            Labels_Guards_Stronghold.Text = Lang.Ui[101];
            Labels_Guards_Fortress.Text = Lang.Ui[102];
            Labels_Guards_Conflux.Text = Lang.Ui[103];
            Labels_Guards_Cove.Text = Lang.Ui[104];
            Labels_Guards_Factory.Text = Lang.Ui[150];
            Labels_Guards_Neutral.Text = Lang.Ui[105];
            Labels_Guards_Cancel.Text = Lang.Ui[32];
            Labels_Guards_Town.Text = Lang.Ui[106];

            Labels_Guards_RangeHeader.Text = Lang.Ui[41];
            Labels_Guards_AvgHeader.Text = Lang.Ui[42];

            // The five Pandora blocks and the three Quest blocks share Lang.Ui 40, 41 and 42 for
            // their value, range and average labels. Pandora headers 3 and 4 both use Lang.Ui[38].
            Labels_Guards_PandoraHeader1.Text = Lang.Ui[36];
            Labels_Guards_PandoraValue1.Text = Lang.Ui[40];
            Labels_Guards_PandoraRange1.Text = Lang.Ui[41];
            Labels_Guards_PandoraAvg1.Text = Lang.Ui[42];
            Labels_Guards_PandoraHeader2.Text = Lang.Ui[37];
            Labels_Guards_PandoraValue2.Text = Lang.Ui[40];
            Labels_Guards_PandoraRange2.Text = Lang.Ui[41];
            Labels_Guards_PandoraAvg2.Text = Lang.Ui[42];
            Labels_Guards_PandoraHeader3.Text = Lang.Ui[38];
            Labels_Guards_PandoraValue3.Text = Lang.Ui[40];
            Labels_Guards_PandoraRange3.Text = Lang.Ui[41];
            Labels_Guards_PandoraAvg3.Text = Lang.Ui[42];
            Labels_Guards_PandoraHeader4.Text = Lang.Ui[38];
            Labels_Guards_PandoraValue4.Text = Lang.Ui[40];
            Labels_Guards_PandoraRange4.Text = Lang.Ui[41];
            Labels_Guards_PandoraAvg4.Text = Lang.Ui[42];
            Labels_Guards_PandoraHeader5.Text = Lang.Ui[39];
            Labels_Guards_PandoraValue5.Text = Lang.Ui[40];
            Labels_Guards_PandoraRange5.Text = Lang.Ui[41];
            Labels_Guards_PandoraAvg5.Text = Lang.Ui[42];

            Labels_Guards_QuestHeader1.Text = Lang.Ui[36];
            Labels_Guards_QuestValue1.Text = Lang.Ui[40];
            Labels_Guards_QuestRange1.Text = Lang.Ui[41];
            Labels_Guards_QuestAvg1.Text = Lang.Ui[42];
            Labels_Guards_QuestHeader2.Text = Lang.Ui[37];
            Labels_Guards_QuestValue2.Text = Lang.Ui[40];
            Labels_Guards_QuestRange2.Text = Lang.Ui[41];
            Labels_Guards_QuestAvg2.Text = Lang.Ui[42];
            Labels_Guards_QuestHeader3.Text = Lang.Ui[39];
            Labels_Guards_QuestValue3.Text = Lang.Ui[40];
            Labels_Guards_QuestRange3.Text = Lang.Ui[41];
            Labels_Guards_QuestAvg3.Text = Lang.Ui[42];

            // The scroll header reuses Lang.Ui[16], the same string as the scroll mode label
            // above.
            Labels_Guards_ScrollHeader.Text = Lang.Ui[16];
            Labels_Guards_ScrollValue.Text = Lang.Ui[40];
            Labels_Guards_ScrollRange.Text = Lang.Ui[41];
            Labels_Guards_ScrollAvg.Text = Lang.Ui[42];
            Labels_Guards_SoloAverage.Text = Lang.Ui[44];
            Labels_Guards_SoloRange.Text = Lang.Ui[45];
            Labels_Guards_SoloActualRange.Text = Lang.Ui[46];

            // SearchText_Changed is already attached, so this assignment runs HideCommon and
            // Manual_SearchUpdate on the prompt text whenever it differs from the current text.
            g_Search_Input.Text = Lang.Ui[33];
            g_remove_goodies_tb1.Text = Lang.Ui[79];
            g_pop_close_tb.Text = Lang.Ui[93];
            Labels_Guards_Common.Text = Lang.Ui[148];
            Labels_Guards_Collapse.Text = Lang.Ui[153];

            // FilterTown picks grid row FilterTown + 1 and header image FilterTown. The label text
            // uses the same strings as the town labels above, so case 10 uses Lang.Ui[150] and
            // case 11 uses Lang.Ui[105]. Values outside 0 to 11 leave the header unchanged.
            switch (GVars.Guardian.FilterTown)
            {
                case 0: Grid.SetRow(RectForCreatureTowns, 1); g_TownHeader.Source = GLists.GTownHeaderImageList[0]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[95]; Labels_Guards_TownHeader.Text = Lang.Ui[95]; break;
                case 1: Grid.SetRow(RectForCreatureTowns, 2); g_TownHeader.Source = GLists.GTownHeaderImageList[1]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[96]; Labels_Guards_TownHeader.Text = Lang.Ui[96]; break;
                case 2: Grid.SetRow(RectForCreatureTowns, 3); g_TownHeader.Source = GLists.GTownHeaderImageList[2]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[97]; Labels_Guards_TownHeader.Text = Lang.Ui[97]; break;
                case 3: Grid.SetRow(RectForCreatureTowns, 4); g_TownHeader.Source = GLists.GTownHeaderImageList[3]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[98]; Labels_Guards_TownHeader.Text = Lang.Ui[98]; break;
                case 4: Grid.SetRow(RectForCreatureTowns, 5); g_TownHeader.Source = GLists.GTownHeaderImageList[4]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[99]; Labels_Guards_TownHeader.Text = Lang.Ui[99]; break;
                case 5: Grid.SetRow(RectForCreatureTowns, 6); g_TownHeader.Source = GLists.GTownHeaderImageList[5]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[100]; Labels_Guards_TownHeader.Text = Lang.Ui[100]; break;
                case 6: Grid.SetRow(RectForCreatureTowns, 7); g_TownHeader.Source = GLists.GTownHeaderImageList[6]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[101]; Labels_Guards_TownHeader.Text = Lang.Ui[101]; break;
                case 7: Grid.SetRow(RectForCreatureTowns, 8); g_TownHeader.Source = GLists.GTownHeaderImageList[7]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[102]; Labels_Guards_TownHeader.Text = Lang.Ui[102]; break;
                case 8: Grid.SetRow(RectForCreatureTowns, 9); g_TownHeader.Source = GLists.GTownHeaderImageList[8]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[103]; Labels_Guards_TownHeader.Text = Lang.Ui[103]; break;
                case 9: Grid.SetRow(RectForCreatureTowns, 10); g_TownHeader.Source = GLists.GTownHeaderImageList[9]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[104]; Labels_Guards_TownHeader.Text = Lang.Ui[104]; break;
                case 10: Grid.SetRow(RectForCreatureTowns, 11); g_TownHeader.Source = GLists.GTownHeaderImageList[10]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[150]; Labels_Guards_TownHeader.Text = Lang.Ui[150]; break;
                case 11: Grid.SetRow(RectForCreatureTowns, 12); g_TownHeader.Source = GLists.GTownHeaderImageList[11]; Labels_Guards_TownHeaderBg.Text = Lang.Ui[105]; Labels_Guards_TownHeader.Text = Lang.Ui[105]; break;
            }
        }
        /// <summary>
        /// Runs on every keystroke, and also when code assigns the search text. Each run rebuilds
        /// the result list from scratch.
        /// </summary>
        private void SearchText_Changed(object sender, RoutedEventArgs e)
        { 
            HideCommon();
            Manual_SearchUpdate();
        }
        /// <summary>
        /// The seven FixedValue entries, at indices 0 to 6, map in order to the seven fixed buttons
        /// and are shown in the ConvertToK format.
        /// </summary>
        private void Update_FixedButtons()
        {
            FixedValue01.Text = ConvertToK(GVars.Guardian.FixedValue[0]);
            FixedValue02.Text = ConvertToK(GVars.Guardian.FixedValue[1]);
            FixedValue03.Text = ConvertToK(GVars.Guardian.FixedValue[2]);
            FixedValue04.Text = ConvertToK(GVars.Guardian.FixedValue[3]);
            FixedValue05.Text = ConvertToK(GVars.Guardian.FixedValue[4]);
            FixedValue06.Text = ConvertToK(GVars.Guardian.FixedValue[5]);
            FixedValue07.Text = ConvertToK(GVars.Guardian.FixedValue[6]);
        }
        /// <summary>
        /// Every call starts from an empty SearchResultList, so the boxes only ever show the
        /// results of the current text. The dwellings keyword is checked first, then short input,
        /// then a number, then a name search.
        /// </summary>
        private void Manual_SearchUpdate()
        {
            GLists.SearchResultList.Clear();
            // Both the input and the goodie names are lowercased before they are compared, so
            // matching ignores case.
            string subtext = g_Search_Input.Text.ToLower();
            int searchInputLength = subtext.Length;
            //If user wants dwellings list of a specific town. Order is fixed by town goodie pattern.
            if (subtext == Lang.Ui[149].ToLower()) 
            {
                int totalItems = 0;
                int startId;
                // Handled before the three-character minimum, so the dwellings keyword works at
                // any length. Dwellings are consecutive goodie ids from the town's starting id,
                // counted after the GoodiesList entries.
                // Town 11 has two blocks of 8, and Neutral_dw_toggle 1 picks the first; otherwise
                // the list starts 8 further on. Towns 8 and 10 list 8 dwellings and the rest list
                // 7.
                if (GVars.Guardian.Zone_NativeTownId == 11) //factory
                {
                    totalItems = 8;
                    if (GVars.Guardian.Neutral_dw_toggle == 1) { startId = GVars.TownStartingId_Dwellings[GVars.Guardian.Zone_NativeTownId]; }
                    else { startId = GVars.TownStartingId_Dwellings[GVars.Guardian.Zone_NativeTownId] + 8; }
                }
                else { if (GVars.Guardian.Zone_NativeTownId == 8 || GVars.Guardian.Zone_NativeTownId == 10) { totalItems = 8; } else { totalItems = 7; } ; startId = GVars.TownStartingId_Dwellings[GVars.Guardian.Zone_NativeTownId]; }
                // Dwelling ids are offset by GoodiesList.Count into FullGoodiesList. For example,
                // with startId 20 and 7 items, the list gets ids Count + 20 to Count + 26 in
                // order. The 0 passed here is ignored because AddToResultList takes the value from
                // the goodie itself.
                for (int i = startId; i < startId + totalItems; i++) { AddToResultList(GLists.GoodiesList.Count + i, 0); }
                // Returning here keeps the keyword from also being run through the name search
                // below.
                UpdateSearchResults();
                return;
            }

            //Else cases: single search, numerical search and text search
            if (searchInputLength < 3) { UpdateSearchResults(); return; }

            // Input of one or two characters already stopped above, with the emptied list drawn so
            // that every box is hidden. Input that parses as an integer is treated as a raw value
            // rather than a name.
            if (int.TryParse(subtext, out int numberSearchInput))
            {
                // A number under 100, such as 50, returns without adding a result and without
                // calling UpdateSearchResults.
                if (numberSearchInput < 100) { return; }
                // Six or more characters, such as 100000, show the emptied list, so the accepted
                // numbers run from 100 to 99999.
                if (subtext.Length > 5) { UpdateSearchResults(); return; }
                // Id -1 marks a typed value. It is the only entry added on this path, so it always
                // lands in the first box, the only box that handles -1.
                AddToResultList(-1, numberSearchInput);
            }
            else
            {
                //Search through exact matching Goodies on their first parts.
                for (int i = 0; i < GLists.FullGoodiesList.Count(); i++)
                {
                    // First pass: names that start with the input come first. For example, "gol"
                    // matches a name beginning "Gold".
                    string textToSearch = GLists.FullGoodiesList[i].Name.ToLower();
                    if (textToSearch.Length >= searchInputLength && textToSearch.Substring(0, searchInputLength) == subtext) { AddToResultList(i, 0); } //0 = default won't work
                }
                //Search through Goodies containing the subtext but not on their first parts
                for (int i = 0; i < GLists.FullGoodiesList.Count(); i++)
                {
                    // Second pass: names that contain the input somewhere other than the start.
                    // Skipping prefix matches here keeps any goodie from being listed twice, and
                    // prefix matches stay ahead of the rest.
                    string textToSearch = GLists.FullGoodiesList[i].Name.ToLower();
                    if (textToSearch.Length >= searchInputLength)
                    {
                        // The length check above makes this Substring call in range. A name
                        // shorter than the input could not contain it anyway.
                        string textToSearchSubstring = textToSearch.Substring(0, searchInputLength);
                        if (textToSearch.Contains(subtext) && textToSearchSubstring != subtext) { AddToResultList(i, 0); } //0 = default won't work
                    }
                }

            }
            //Enable Search result boxes
            UpdateSearchResults();
        }

        /// <summary>
        /// Every box is hidden first, then the entries are drawn in order into boxes 1 to 9. The
        /// method returns at the first index with no entry, so only as many boxes as there are
        /// results become visible, and results past the ninth are not shown.
        /// </summary>
        private void UpdateSearchResults()
        {
            //Make all search items invisible
            g_Search_ResultBar_01.Visibility = Visibility.Hidden; g_Search_ResultBar_02.Visibility = Visibility.Hidden; g_Search_ResultBar_03.Visibility = Visibility.Hidden;
            g_Search_ResultBar_04.Visibility = Visibility.Hidden; g_Search_ResultBar_05.Visibility = Visibility.Hidden; g_Search_ResultBar_06.Visibility = Visibility.Hidden;
            g_Search_ResultBar_07.Visibility = Visibility.Hidden; g_Search_ResultBar_08.Visibility = Visibility.Hidden; g_Search_ResultBar_09.Visibility = Visibility.Hidden;
            g_Search_Icon_01.Visibility = Visibility.Hidden; g_Search_Icon_02.Visibility = Visibility.Hidden; g_Search_Icon_03.Visibility = Visibility.Hidden;
            g_Search_Icon_04.Visibility = Visibility.Hidden; g_Search_Icon_05.Visibility = Visibility.Hidden; g_Search_Icon_06.Visibility = Visibility.Hidden;
            g_Search_Icon_07.Visibility = Visibility.Hidden; g_Search_Icon_08.Visibility = Visibility.Hidden; g_Search_Icon_09.Visibility = Visibility.Hidden;
            int counter = 0;
            int ceiling = GLists.SearchResultList.Count();
            //First Result Box
            if (counter < ceiling)
            {
                // An entry with ResultId -1 is a typed number. It has no goodie, so it gets a
                // fixed icon and title and shows its own ResultValue.
                if (GLists.SearchResultList[counter].ResultId == -1)
                {
                    g_Search_Icon_01.Source = GLists.MainImageList[13];
                    g_Search_Title_01.Text = Lang.Ui[147];
                    g_Search_Title_01.FontSize = 16;
                    g_Search_Value_01.Text = ConvertToK(GLists.SearchResultList[counter].ResultValue);

                    g_Search_Icon_01.Visibility = Visibility.Visible; g_Search_ResultBar_01.Visibility = Visibility.Visible;
                }
                else
                {
                    // The same ResultId indexes both GoodieImageList and FullGoodiesList, so the
                    // two lists must line up entry for entry.
                    g_Search_Icon_01.Source = GLists.GoodieImageList[GLists.SearchResultList[counter].ResultId];
                    g_Search_Title_01.Text = GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Name;

                    int textLength = g_Search_Title_01.Text.Length;
                    // The first box steps its font down by name length: under 22 characters gives
                    // 16, 22 to 26 gives 14, and 27 or more gives 13. For example, a 24-character
                    // name is shown at 14.
                    if (textLength < 22) { g_Search_Title_01.FontSize = 16; } else if (textLength < 27) { g_Search_Title_01.FontSize = 14; } else { g_Search_Title_01.FontSize = 13; }
                    g_Search_Value_01.Text = ConvertToK(GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Value);

                    g_Search_Icon_01.Visibility = Visibility.Visible; g_Search_ResultBar_01.Visibility = Visibility.Visible;
                }
            }
            else { return; }
            counter++;
            //Second Result Box
            if (counter < ceiling)
            {
                // Boxes 2 to 9 index the lists with ResultId without checking for -1. They rely on
                // a typed-number entry only ever being the single, first entry.
                g_Search_Icon_02.Source = GLists.GoodieImageList[GLists.SearchResultList[counter].ResultId];
                g_Search_Title_02.Text = GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Name;
                // The boxes after the first use a plain greater-than-22 test. A name of exactly 22
                // characters is therefore 16 here, but 14 in the first box.
                if (g_Search_Title_02.Text.Length > 22) { g_Search_Title_02.FontSize = 14; } else { g_Search_Title_02.FontSize = 16; }
                g_Search_Value_02.Text = ConvertToK(GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Value);

                g_Search_Icon_02.Visibility = Visibility.Visible; g_Search_ResultBar_02.Visibility = Visibility.Visible;
            }
            else { return; }
            counter++;
            //Third Result Box
            if (counter < ceiling)
            {
                g_Search_Icon_03.Source = GLists.GoodieImageList[GLists.SearchResultList[counter].ResultId];
                g_Search_Title_03.Text = GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Name;
                if (g_Search_Title_03.Text.Length > 22) { g_Search_Title_03.FontSize = 14; } else { g_Search_Title_03.FontSize = 16; }
                g_Search_Value_03.Text = ConvertToK(GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Value);

                g_Search_Icon_03.Visibility = Visibility.Visible; g_Search_ResultBar_03.Visibility = Visibility.Visible;
            }
            else { return; }
            counter++;
            //Fourth Result Box
            if (counter < ceiling)
            {
                g_Search_Icon_04.Source = GLists.GoodieImageList[GLists.SearchResultList[counter].ResultId];
                g_Search_Title_04.Text = GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Name;
                if (g_Search_Title_04.Text.Length > 22) { g_Search_Title_04.FontSize = 14; } else { g_Search_Title_04.FontSize = 16; }
                g_Search_Value_04.Text = ConvertToK(GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Value);

                g_Search_Icon_04.Visibility = Visibility.Visible; g_Search_ResultBar_04.Visibility = Visibility.Visible;
            }
            else { return; }
            counter++;
            //Fifth Result Box
            if (counter < ceiling)
            {
                g_Search_Icon_05.Source = GLists.GoodieImageList[GLists.SearchResultList[counter].ResultId];
                g_Search_Title_05.Text = GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Name;
                if (g_Search_Title_05.Text.Length > 22) { g_Search_Title_05.FontSize = 14; } else { g_Search_Title_05.FontSize = 16; }
                g_Search_Value_05.Text = ConvertToK(GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Value);

                g_Search_Icon_05.Visibility = Visibility.Visible; g_Search_ResultBar_05.Visibility = Visibility.Visible;
            }
            else { return; }
            counter++;
            //Sixth Result Box
            if (counter < ceiling)
            {
                g_Search_Icon_06.Source = GLists.GoodieImageList[GLists.SearchResultList[counter].ResultId];
                g_Search_Title_06.Text = GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Name;
                if (g_Search_Title_06.Text.Length > 22) { g_Search_Title_06.FontSize = 14; } else { g_Search_Title_06.FontSize = 16; }
                g_Search_Value_06.Text = ConvertToK(GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Value);

                g_Search_Icon_06.Visibility = Visibility.Visible; g_Search_ResultBar_06.Visibility = Visibility.Visible;
            }
            else { return; }
            counter++;
            //Seventh Result Box
            if (counter < ceiling)
            {
                g_Search_Icon_07.Source = GLists.GoodieImageList[GLists.SearchResultList[counter].ResultId];
                g_Search_Title_07.Text = GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Name;
                if (g_Search_Title_07.Text.Length > 22) { g_Search_Title_07.FontSize = 14; } else { g_Search_Title_07.FontSize = 16; }
                g_Search_Value_07.Text = ConvertToK(GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Value);

                g_Search_Icon_07.Visibility = Visibility.Visible; g_Search_ResultBar_07.Visibility = Visibility.Visible;
            }
            else { return; }
            counter++;
            //Eighth Result Box
            if (counter < ceiling)
            {
                g_Search_Icon_08.Source = GLists.GoodieImageList[GLists.SearchResultList[counter].ResultId];
                g_Search_Title_08.Text = GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Name;
                if (g_Search_Title_08.Text.Length > 22) { g_Search_Title_08.FontSize = 14; } else { g_Search_Title_08.FontSize = 16; }
                g_Search_Value_08.Text = ConvertToK(GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Value);

                g_Search_Icon_08.Visibility = Visibility.Visible; g_Search_ResultBar_08.Visibility = Visibility.Visible;
            }
            else { return; }
            counter++;
            //Ninth Result Box
            if (counter < ceiling)
            {
                g_Search_Icon_09.Source = GLists.GoodieImageList[GLists.SearchResultList[counter].ResultId];
                g_Search_Title_09.Text = GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Name;
                // The ninth box uses larger sizes than the others: 16 for names over 22 characters
                // and 20 otherwise.
                if (g_Search_Title_09.Text.Length > 22) { g_Search_Title_09.FontSize = 16; } else { g_Search_Title_09.FontSize = 20; }
                g_Search_Value_09.Text = ConvertToK(GLists.FullGoodiesList[GLists.SearchResultList[counter].ResultId].Value);

                g_Search_Icon_09.Visibility = Visibility.Visible; g_Search_ResultBar_09.Visibility = Visibility.Visible;
            }
            else { return; }
            counter++;
        }

        /// <summary>
        /// For Id -1 the given Value is stored. For any other Id the Value argument is ignored, the
        /// goodie's own Value is copied, and Id must be a valid index into FullGoodiesList.
        /// </summary>
        private void AddToResultList(int Id, int Value)
        {
            if (Id == -1) { GLists.SearchResultList.Add(new SearchResults { ResultId = -1, ResultValue = Value }); }
            else { GLists.SearchResultList.Add(new SearchResults { ResultId = Id, ResultValue = GLists.FullGoodiesList[Id].Value }); }
        }

        /// <summary>
        /// Input is either a single number, which sets both ends of the range and recalculates, or
        /// text containing a dash, which is left alone.
        /// </summary>
        private void CreatureInput_Changed(object sender, RoutedEventArgs e)
        {
            string value = Creature_Input.Text;
            // Empty text becomes "1" and min and max are set to 1. Writing the text back fires
            // this handler again with "1", and that inner call colors the buttons and
            // recalculates. SelectAll then lets the next keystroke replace the 1.
            if (value == "") { value = "1"; GVars.Guardian.Creature_RangeMin = int.Parse(value); GVars.Guardian.Creature_RangeMax = GVars.Guardian.Creature_RangeMin; Creature_Input.Text = value; Creature_Input.SelectAll(); return; }
            // Setup writes ranges such as "5 - 10" into this box. Returning here keeps them from
            // being parsed and leaves the stored min and max as they are.
            if (value.Contains('-')) { return; }
            // This path expects the text to be a whole number, since int.Parse accepts nothing
            // else. A single value makes the range collapse to min equal to max.
            GVars.Guardian.Creature_RangeMin = int.Parse(value); GVars.Guardian.Creature_RangeMax = GVars.Guardian.Creature_RangeMin;
            // A typed single number passes 0 here, unlike the RangeSelection + 1 that setup
            // passes.
            ColorRangeButtonText(0);
            CalcGuardians();
        }

        /// <summary>
        /// This is the recalculation entry used after setup and after creature input. It always
        /// refreshes the goodie sum, even when Mode matches none of the four calculations.
        /// </summary>
        private void CalcGuardians()
        {
            Popup_Towns.Visibility = Visibility.Hidden;
            // GoodieSum is stored in GVars before the mode calculation runs, so each Calc method
            // can read the current sum from there.
            GVars.Guardian.GoodieSum = CalcGoodieSum();
            TopRightValueResult.Text = ConvertToK(GVars.Guardian.GoodieSum);
            switch(GVars.Guardian.Mode)
            {
                case 0: CalcGuard(); break;
                case 1: CalcPandora(); break;
                case 2: CalcQuest(); break;
                case 3: CalcScroll(); break;
            }
        }
    }
}
