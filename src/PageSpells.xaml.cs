/*
 * Shows the spells of one magic school in 35 panels, sPnl_11 to sPnl_57, each with a level image,
 * cost, probability, name, type text and computed value, plus a popup with the full description
 * and formula. SetAllSpells selects the school's profile list as the shared
 * GLists.SpellProfileList_Current and refills or hides every panel from GLists, Lang and GVars,
 * using the shared GVars.Magic settings. Buttons and the two numeric text boxes change those
 * settings, and the boxes' TextChanged handlers store each edit and trigger the rebuild.
 * Right-press handlers map a panel's name back to its list slot and fill the popup through
 * LoadPopupData.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Text.RegularExpressions;

namespace h3assist
{
    public partial class PageSpells : Page
    {
        public int globalindex = 0;

        //Constructor

        public PageSpells()
        {
            //Initialize Components via Xaml
            InitializeComponent();

            //AddHandler to get easier TextChanged Handling.
            Input_Spec_Level.TextChanged += Input_Spec_Changed;
            // Both handlers are attached before SetInitialChoices runs. The text assignments made
            // there therefore already go through validation, get stored in GVars.Magic and rebuild
            // the grid.
            Input_Sp.TextChanged += Input_Sp_Changed;

            // Must come after InitializeComponent, because it writes to the named elements that
            // InitializeComponent creates.
            SetInitialChoices();
        }

        //User Interface Handling

        private void SetInitialChoices()                //Display the initial choice of magic school and magic level
        {
            //Set Texts from Language file stored in Lang
            SetUiStrings();

            //Display Initial Choice for School of Magic
            switch (GVars.Magic.MagicSchool)
            {
                // School n shows MainImageList[n] as the sidebar and Lang.Ui[n] as the title, for
                // n from 0 to 3. A MagicSchool outside that range has no case, so both keep
                // whatever they held before.
                case 0:
                    Spells_Sidebar.Source = GLists.MainImageList[0];
                    Labels_Magic_Title.Text = Lang.Ui[0];
                    break;

                case 1:
                    Spells_Sidebar.Source = GLists.MainImageList[1];
                    Labels_Magic_Title.Text = Lang.Ui[1];
                    break;

                case 2:
                    Spells_Sidebar.Source = GLists.MainImageList[2];
                    Labels_Magic_Title.Text = Lang.Ui[2];
                    break;

                case 3:
                    Spells_Sidebar.Source = GLists.MainImageList[3];
                    Labels_Magic_Title.Text = Lang.Ui[3];
                    break;
            }

            //Display Initial Choice for Magic Level
            switch (GVars.Magic.Level)
            {
                // Skill level L moves the check mark to grid row 2 × L + 1, so levels 0 to 3 land
                // on rows 1, 3, 5 and 7. The Magic buttons in Button_LeftMouse use the same rows,
                // so the two must be changed together.
                case 0:
                    Magic_check.SetValue(Grid.RowProperty, 1);
                    break;
                case 1:
                    Magic_check.SetValue(Grid.RowProperty, 3);
                    break;
                case 2:
                    Magic_check.SetValue(Grid.RowProperty, 5);
                    break;
                case 3:
                    Magic_check.SetValue(Grid.RowProperty, 7);
                    break;
            }

            // Sorcery rank r goes to row 2 × r + 9, which gives rows 9, 11, 13 and 15, matching
            // the Sorcery buttons. A rank outside 0 to 3 leaves the mark where XAML placed it.
            switch (GVars.Magic.Sorcery)
            {
                case 0:
                    Sorcery_check.SetValue(Grid.RowProperty, 9);
                    break;
                case 1:
                    Sorcery_check.SetValue(Grid.RowProperty, 11);
                    break;
                case 2:
                    Sorcery_check.SetValue(Grid.RowProperty, 13);
                    break;
                case 3:
                    Sorcery_check.SetValue(Grid.RowProperty, 15);
                    break;
            }

            // The mark is hidden rather than collapsed, so it keeps its layout space and toggling
            // it never shifts the rest of the grid.
            if (GVars.Magic.Sorcery_Spec == true)
                Spec_check.Visibility = Visibility.Visible;
            else
                Spec_check.Visibility = Visibility.Hidden;

            // The orb mark follows the same pattern. The flag behind it only matters for type 3
            // values, where it adds a factor of 1.5.
            if (GVars.Magic.Orb == true)
                Orb_check.Visibility = Visibility.Visible;
            else
                Orb_check.Visibility = Visibility.Hidden;

            // Both boxes start at "1" (XAML), so the grid built by the first assignment can parse
            // the other box. Each assignment that changes the text raises TextChanged, which
            // stores the parsed value in GVars.Magic and rebuilds the grid. SetAllSpells below
            // then rebuilds it once more.
            Input_Spec_Level.Text = GVars.Magic.SorceryLevel.ToString();
            Input_Sp.Text = GVars.Magic.SpellPower.ToString();


            //Display initial Spell branding
            SetAllSpells();
        }

        /// <summary>
        /// Lang.Ui entries 7 to 10 fill both label groups, so the four level labels and the four
        /// sorcery labels show the same four texts. The single labels take entries 4, 5, 6 and 11,
        /// and entries 0 to 3 are left for the school titles.
        /// </summary>
        private void SetUiStrings()                 //Set Texts from Language file stored in Lang
        {
            Labels_Magic_Level11.Text = Lang.Ui[7];
            Labels_Magic_Level12.Text = Lang.Ui[8];
            Labels_Magic_Level13.Text = Lang.Ui[9];
            Labels_Magic_Level14.Text = Lang.Ui[10];
            Labels_Magic_Sorcery.Text = Lang.Ui[4];

            Labels_Magic_Level21.Text = Lang.Ui[7];
            Labels_Magic_Level22.Text = Lang.Ui[8];
            Labels_Magic_Level23.Text = Lang.Ui[9];
            Labels_Magic_Level24.Text = Lang.Ui[10];
            Labels_Magic_Spec.Text = Lang.Ui[5];
            Labels_Magic_Orb.Text = Lang.Ui[6];

            Labels_Magic_SpellPower.Text = Lang.Ui[11];
        }

        /// <summary>
        /// Changes only the first panel's probability text, sPrb_11. The other 34 probability
        /// fields keep the visibility they were given at load.
        /// </summary>
        private void ProbVisibility()
        {
            sPrb_11.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Maps the pressed panel's name sPnl_RC, with row R from 1 to 5 and column C from 1 to 7,
        /// to slot (R − 1) × 7 + (C − 1) of SpellProfileList_Current. SetAllSpells fills the panels
        /// in the same order. For example, sPnl_34 is slot 2 × 7 + 3 = 17. A name that matches no
        /// case does nothing. The sender must be a StackPanel, because the as-cast yields null
        /// otherwise and reading Name then throws.
        /// </summary>
        private void Spell_RightDown(object sender, MouseButtonEventArgs e)
        {
            // LoadPopupData cannot parse an empty slot value, so this handler relies on
            // SetAllSpells having hidden the panels of empty slots. It also relies on SetAllSpells
            // having already assigned the current school's list.
            switch ((sender as StackPanel).Name)
            {
                case "sPnl_11":
                    // The popup content is filled before IsOpen is set, so the popup appears
                    // already showing the pressed spell rather than the previous one.
                    LoadPopupData(GLists.SpellProfileList_Current[0].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_12":
                    LoadPopupData(GLists.SpellProfileList_Current[1].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_13":
                    LoadPopupData(GLists.SpellProfileList_Current[2].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_14":
                    LoadPopupData(GLists.SpellProfileList_Current[3].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_15":
                    LoadPopupData(GLists.SpellProfileList_Current[4].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_16":
                    LoadPopupData(GLists.SpellProfileList_Current[5].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_17":
                    LoadPopupData(GLists.SpellProfileList_Current[6].Value);
                    SpellPopup.IsOpen = true;
                    break;

                // Second row: sPnl_21 to sPnl_27 take slots 7 to 13.
                case "sPnl_21":
                    LoadPopupData(GLists.SpellProfileList_Current[7].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_22":
                    LoadPopupData(GLists.SpellProfileList_Current[8].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_23":
                    LoadPopupData(GLists.SpellProfileList_Current[9].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_24":
                    LoadPopupData(GLists.SpellProfileList_Current[10].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_25":
                    LoadPopupData(GLists.SpellProfileList_Current[11].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_26":
                    LoadPopupData(GLists.SpellProfileList_Current[12].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_27":
                    LoadPopupData(GLists.SpellProfileList_Current[13].Value);
                    SpellPopup.IsOpen = true;
                    break;

                // Third row: slots 14 to 20.
                case "sPnl_31":
                    LoadPopupData(GLists.SpellProfileList_Current[14].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_32":
                    LoadPopupData(GLists.SpellProfileList_Current[15].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_33":
                    LoadPopupData(GLists.SpellProfileList_Current[16].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_34":
                    LoadPopupData(GLists.SpellProfileList_Current[17].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_35":
                    LoadPopupData(GLists.SpellProfileList_Current[18].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_36":
                    LoadPopupData(GLists.SpellProfileList_Current[19].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_37":
                    LoadPopupData(GLists.SpellProfileList_Current[20].Value);
                    SpellPopup.IsOpen = true;
                    break;

                // Fourth row: slots 21 to 27.
                case "sPnl_41":
                    LoadPopupData(GLists.SpellProfileList_Current[21].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_42":
                    LoadPopupData(GLists.SpellProfileList_Current[22].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_43":
                    LoadPopupData(GLists.SpellProfileList_Current[23].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_44":
                    LoadPopupData(GLists.SpellProfileList_Current[24].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_45":
                    LoadPopupData(GLists.SpellProfileList_Current[25].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_46":
                    LoadPopupData(GLists.SpellProfileList_Current[26].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_47":
                    LoadPopupData(GLists.SpellProfileList_Current[27].Value);
                    SpellPopup.IsOpen = true;
                    break;

                // Fifth row: slots 28 to 34. sPnl_57 is the last of the 35 slots.
                case "sPnl_51":
                    LoadPopupData(GLists.SpellProfileList_Current[28].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_52":
                    LoadPopupData(GLists.SpellProfileList_Current[29].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_53":
                    LoadPopupData(GLists.SpellProfileList_Current[30].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_54":
                    LoadPopupData(GLists.SpellProfileList_Current[31].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_55":
                    LoadPopupData(GLists.SpellProfileList_Current[32].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_56":
                    LoadPopupData(GLists.SpellProfileList_Current[33].Value);
                    SpellPopup.IsOpen = true;
                    break;
                case "sPnl_57":
                    LoadPopupData(GLists.SpellProfileList_Current[34].Value);
                    SpellPopup.IsOpen = true;
                    break;
            }
        }

        private void Spell_LeftDown(object sender, MouseButtonEventArgs e)
        {
        }
        /// <summary>
        /// Any mouse release routed here closes the popup. Together with HandleMouseLeave, this
        /// means the popup stays open only while a right press over the panels lasts.
        /// </summary>
        private void HandleButtonUp(object sender, MouseButtonEventArgs e)
        {
            SpellPopup.IsOpen = false;
        }

        /// <summary>
        /// Leaving the element closes the popup even if the right button is still held.
        /// Handle_MouseEntered reopens it when the pointer enters another panel.
        /// </summary>
        private void HandleMouseLeave(object sender, MouseEventArgs e)
        {
            SpellPopup.IsOpen = false;
        }

        /// <summary>
        /// Sets the popup offsets to the pointer position within myPage plus 10 in each direction.
        /// A pointer at (200, 150) gives offsets (210, 160), so the popup trails the cursor
        /// slightly below and to the right.
        /// </summary>
        private void Handle_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Point posPage = e.GetPosition(myPage);

            SpellPopup.HorizontalOffset = posPage.X + 10;
            SpellPopup.VerticalOffset = posPage.Y + 10;
        }
        /// <summary>
        /// Lets the user hold the right button and slide from panel to panel. Entering a panel with
        /// the right button down refills the popup for that panel's slot, using the same
        /// name-to-slot table as Spell_RightDown, and opens it. Entering with the button up closes
        /// it.
        /// </summary>
        private void Handle_MouseEntered(object sender, MouseEventArgs e)
        {
            if (Mouse.RightButton == MouseButtonState.Pressed)
            {
                // The sender must be a StackPanel here too, since the cast is unchecked.
                switch ((sender as StackPanel).Name)
                {
                    case "sPnl_11":
                        LoadPopupData(GLists.SpellProfileList_Current[0].Value);
                        break;
                    case "sPnl_12":
                        LoadPopupData(GLists.SpellProfileList_Current[1].Value);
                        break;
                    case "sPnl_13":
                        LoadPopupData(GLists.SpellProfileList_Current[2].Value);
                        break;
                    case "sPnl_14":
                        LoadPopupData(GLists.SpellProfileList_Current[3].Value);
                        break;
                    case "sPnl_15":
                        LoadPopupData(GLists.SpellProfileList_Current[4].Value);
                        break;
                    case "sPnl_16":
                        LoadPopupData(GLists.SpellProfileList_Current[5].Value);
                        break;
                    case "sPnl_17":
                        LoadPopupData(GLists.SpellProfileList_Current[6].Value);
                        break;

                    // Second row, slots 7 to 13, in the same order as Spell_RightDown.
                    case "sPnl_21":
                        LoadPopupData(GLists.SpellProfileList_Current[7].Value);
                        break;
                    case "sPnl_22":
                        LoadPopupData(GLists.SpellProfileList_Current[8].Value);
                        break;
                    case "sPnl_23":
                        LoadPopupData(GLists.SpellProfileList_Current[9].Value);
                        break;
                    case "sPnl_24":
                        LoadPopupData(GLists.SpellProfileList_Current[10].Value);
                        break;
                    case "sPnl_25":
                        LoadPopupData(GLists.SpellProfileList_Current[11].Value);
                        break;
                    case "sPnl_26":
                        LoadPopupData(GLists.SpellProfileList_Current[12].Value);
                        break;
                    case "sPnl_27":
                        LoadPopupData(GLists.SpellProfileList_Current[13].Value);
                        break;

                    // Third row, slots 14 to 20.
                    case "sPnl_31":
                        LoadPopupData(GLists.SpellProfileList_Current[14].Value);
                        break;
                    case "sPnl_32":
                        LoadPopupData(GLists.SpellProfileList_Current[15].Value);
                        break;
                    case "sPnl_33":
                        LoadPopupData(GLists.SpellProfileList_Current[16].Value);
                        break;
                    case "sPnl_34":
                        LoadPopupData(GLists.SpellProfileList_Current[17].Value);
                        break;
                    case "sPnl_35":
                        LoadPopupData(GLists.SpellProfileList_Current[18].Value);
                        break;
                    case "sPnl_36":
                        LoadPopupData(GLists.SpellProfileList_Current[19].Value);
                        break;
                    case "sPnl_37":
                        LoadPopupData(GLists.SpellProfileList_Current[20].Value);
                        break;

                    // Fourth row, slots 21 to 27.
                    case "sPnl_41":
                        LoadPopupData(GLists.SpellProfileList_Current[21].Value);
                        break;
                    case "sPnl_42":
                        LoadPopupData(GLists.SpellProfileList_Current[22].Value);
                        break;
                    case "sPnl_43":
                        LoadPopupData(GLists.SpellProfileList_Current[23].Value);
                        break;
                    case "sPnl_44":
                        LoadPopupData(GLists.SpellProfileList_Current[24].Value);
                        break;
                    case "sPnl_45":
                        LoadPopupData(GLists.SpellProfileList_Current[25].Value);
                        break;
                    case "sPnl_46":
                        LoadPopupData(GLists.SpellProfileList_Current[26].Value);
                        break;
                    case "sPnl_47":
                        LoadPopupData(GLists.SpellProfileList_Current[27].Value);
                        break;

                    // Fifth row, slots 28 to 34.
                    case "sPnl_51":
                        LoadPopupData(GLists.SpellProfileList_Current[28].Value);
                        break;
                    case "sPnl_52":
                        LoadPopupData(GLists.SpellProfileList_Current[29].Value);
                        break;
                    case "sPnl_53":
                        LoadPopupData(GLists.SpellProfileList_Current[30].Value);
                        break;
                    case "sPnl_54":
                        LoadPopupData(GLists.SpellProfileList_Current[31].Value);
                        break;
                    case "sPnl_55":
                        LoadPopupData(GLists.SpellProfileList_Current[32].Value);
                        break;
                    case "sPnl_56":
                        LoadPopupData(GLists.SpellProfileList_Current[33].Value);
                        break;
                    case "sPnl_57":
                        LoadPopupData(GLists.SpellProfileList_Current[34].Value);
                        break;

                }
                // This line runs after the switch whether or not the name matched. An unmatched
                // name therefore opens the popup with the content it held from the previous spell.
                SpellPopup.IsOpen = true;
            }
            else { SpellPopup.IsOpen = false; }
        }

        //User Interface Data Handling

        //Building the Popup

        //Load SpellData by String from corresponding commons list
        private void LoadPopupData(string IdString)
        {
            // IdString is a slot's Value from SpellProfileList_Current. int.Parse throws on an
            // empty or non-numeric value, so only filled slots may be passed. The parsed id
            // indexes Lang.SpellStrings, GLists.SpellData and GLists.GSpellImageList alike.
            int SpellId = int.Parse(IdString);

            int Length = 0;

            // Levels 0 and 1 both measure Basic_Text, which matches the description chosen below,
            // so the background is sized for the text that is actually shown.
            switch (GVars.Magic.Level)
            {
                case 0:
                    Length = Lang.SpellStrings[SpellId].Basic_Text.Length;
                    break;
                case 1:
                    Length = Lang.SpellStrings[SpellId].Basic_Text.Length;
                    break;
                case 2:
                    Length = Lang.SpellStrings[SpellId].Advanced_Text.Length;
                    break;
                case 3:
                    Length = Lang.SpellStrings[SpellId].Expert_Text.Length;
                    break;
            }

            // The four ifs have no else, so every threshold the length meets is applied in turn
            // and the smallest one wins. A 150-character text passes the 405, 305 and 205 tests
            // and ends with image 5 and height 165. A 90-character text ends at image 4 and height
            // 130. Text longer than 405 characters meets no threshold, so it leaves the background
            // and height from the previous popup, or the initial ones.
            if (Length <= 405)      //ADJUST IMAGE TO TEXT FIELD
            {
                // MainImageList entries 4 to 7 are the four popup backgrounds, paired with grid
                // heights 130, 165, 200 and 220.
                popup_BgImage.Source = GLists.MainImageList[7];
                popup_Grid.Height = 220;
            }
            if (Length <= 305)
            {
                popup_BgImage.Source = GLists.MainImageList[6];
                popup_Grid.Height = 200;
            }
            if (Length <= 205)
            {
                popup_BgImage.Source = GLists.MainImageList[5];
                popup_Grid.Height = 165;
            }
            if (Length <= 108)
            {
                popup_BgImage.Source = GLists.MainImageList[4];
                popup_Grid.Height = 130;
            }

            // The full name is used here, while the grid panels show ShortName.
            popup_Name.Text = Lang.SpellStrings[SpellId].Name;

            // As with the length, levels 0 and 1 share Basic_Text. The cost, type and value
            // lookups read separate Normal_ fields for level 0.
            switch (GVars.Magic.Level)
            {
                case 0:
                    popup_Description.Text = Lang.SpellStrings[SpellId].Basic_Text;
                    break;
                case 1:
                    popup_Description.Text = Lang.SpellStrings[SpellId].Basic_Text;
                    break;
                case 2:
                    popup_Description.Text = Lang.SpellStrings[SpellId].Advanced_Text;
                    break;
                case 3:
                    popup_Description.Text = Lang.SpellStrings[SpellId].Expert_Text;
                    break;
            }

            // Fills the formula line and the computed value for the spell's type. The string it
            // returns is always empty and is discarded here.
            SetPopupCalculationText(GLists.SpellData[SpellId].Type, SpellId);

            popup_Image.Source = GLists.GSpellImageList[SpellId];

            popup_Name2.Text = Lang.SpellStrings[SpellId].Name;
        }
        /// <summary>
        /// Builds the popup's formula line and computed result from the spell type, the skill level
        /// and the current modifiers. Each type's LongText is split on '*' into the text before and
        /// after the value. StringFormat receives that first part as {0}, the level's multiplier as
        /// {1} and, for most types, the level's bonus as {2}. Type ids 0 and 8, and any id above
        /// 10, have no case and leave all five fields blank.
        /// </summary>
        private string SetPopupCalculationText(int Type, int Id)
        {
            // Spell power is parsed from the box text, not from GVars.Magic.SpellPower. int.Parse
            // succeeds because the TextChanged handler replaces empty text with "1" and reverts
            // text that does not parse.
            int SpellPower = int.Parse(Input_Sp.Text);

            // All five fields are cleared first so that nothing from the previous spell survives
            // when the new type sets fewer of them. For example, types 1 to 4 never set
            // popup_Type2after.
            popup_Type.Text = "";
            popup_AfterValue.Text = "";
            popup_Type2.Text = "";
            popup_Value.Text = "";
            popup_Type2after.Text = "";

            switch (Type)
            {
                // Percentage type: only the text before the first '*' is used, and the value is
                // the level's bonus followed by a percent sign. An Advanced_Bonus of 20 at level 2
                // shows "20%". Spell power and the modifiers play no part.
                case 1:  //Type Derived from Formula "PERCENTAGE"
                    popup_Type.Text = "";
                    popup_AfterValue.Text = "";
                    string[] Type1_Strings = Lang.SpellTypes[Type].LongText.Split('*');

                    // Level 0 reads the Normal_ fields, and levels 1 to 3 read the Basic_,
                    // Advanced_ and Expert_ fields. The same four-way choice recurs in every type
                    // below, in GetCost and in GetEffect_Value.
                    switch (GVars.Magic.Level)
                    {
                        case 0:
                            popup_Type2.Text = Type1_Strings[0];

                            popup_Value.Text = GLists.SpellData[Id].Normal_Bonus + "%";
                            break;

                        case 1:
                            popup_Type2.Text = Type1_Strings[0];

                            popup_Value.Text = GLists.SpellData[Id].Basic_Bonus + "%";
                            break;

                        case 2:
                            popup_Type2.Text = Type1_Strings[0];

                            popup_Value.Text = GLists.SpellData[Id].Advanced_Bonus + "%";
                            break;

                        case 3:
                            popup_Type2.Text = Type1_Strings[0];

                            popup_Value.Text = GLists.SpellData[Id].Expert_Bonus + "%";
                            break;
                    }
                    break;

                // Per-spell-power type: the value is multiplier × spell power, but never less than
                // 3. A multiplier of 2 with spell power 1 gives max(2, 3) = 3, and spell power 5
                // gives 10. StringFormat gets only {0} and {1}, so its text may not refer to {2}.
                // From this type on, LongText must contain a '*', or index 1 of the split is out
                // of range.
                case 2:      //Type Derived from Short Text "DAMAGE X per Spellpower:"
                    string[] Type2_Strings = Lang.SpellTypes[Type].LongText.Split('*');

                    // The text after the '*' follows the value, and PopText labels the value line.
                    popup_AfterValue.Text = Type2_Strings[1];
                    popup_Type2.Text = Lang.SpellTypes[Type].PopText;

                    switch (GVars.Magic.Level)
                    {
                        case 0:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type2_Strings[0], GLists.SpellData[Id].Normal_Multiplier);

                            popup_Value.Text = Math.Max((GLists.SpellData[Id].Normal_Multiplier * SpellPower), 3).ToString();
                            break;

                        case 1:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type2_Strings[0], GLists.SpellData[Id].Basic_Multiplier);

                            popup_Value.Text = Math.Max((GLists.SpellData[Id].Basic_Multiplier * SpellPower), 3).ToString();
                            break;

                        case 2:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type2_Strings[0], GLists.SpellData[Id].Advanced_Multiplier);

                            popup_Value.Text = Math.Max((GLists.SpellData[Id].Advanced_Multiplier * SpellPower), 3).ToString();
                            break;

                        case 3:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type2_Strings[0], GLists.SpellData[Id].Expert_Multiplier);

                            popup_Value.Text = Math.Max((GLists.SpellData[Id].Expert_Multiplier * SpellPower), 3).ToString();
                            break;
                    }
                    break;
                // The value is floor((spell power × multiplier + bonus) × SpecAdd × SpecOrb). For
                // example, spell power 10, multiplier 10, bonus 10, sorcery rank 3, no specialty
                // and the orb on give 110 × 1.3 × 1.5 = 214.5, floored to 214.
                case 3:      //Type Derived from Formula "(() * (1 + Specialist x % + ARTIFACT x %))
                    {
                        double SpecOrb;
                        double SpecAdd;

                        // The specialty level is parsed from its box, which Input_Spec_Changed
                        // keeps numeric. The rank and the two flags come straight from
                        // GVars.Magic. SpecLevel is parsed even when the specialty flag is off.
                        int SpecLevel = int.Parse(Input_Spec_Level.Text);
                        // SpecAdd adds 10% per sorcery rank. With the specialty flag on, each
                        // rank's 10% is raised by 5% per specialty level, so rank 2 at level 4
                        // gives 1 + 2 × 0.1 × 1.2 = 1.24. Rank 0 always gives 1, whatever the
                        // specialty level, because every term is multiplied by the rank.
                        double SpecProf = GVars.Magic.Sorcery;

                        if (GVars.Magic.Sorcery_Spec == true)
                            SpecAdd = 1 + (SpecProf * (0.1 * (1 + SpecLevel * 0.05)));
                        else
                            SpecAdd = 1 + (SpecProf * 0.1);
                        // The orb multiplies the whole result by 1.5. Without it the factor is 1
                        // and has no effect.
                        if (GVars.Magic.Orb == true)
                            SpecOrb = 1.5;
                        else
                            SpecOrb = 1;

                        // Unlike type 1, the text after the '*' is shown after the value.
                        string[] Type3_Strings = Lang.SpellTypes[Type].LongText.Split('*');
                        popup_AfterValue.Text = Type3_Strings[1];
                        popup_Type2.Text = Lang.SpellTypes[Type].PopText;

                        switch (GVars.Magic.Level)
                        {
                            case 0:
                                popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type3_Strings[0], GLists.SpellData[Id].Normal_Multiplier, GLists.SpellData[Id].Normal_Bonus);

                                // Floor is applied once, after all the factors, so fractions from
                                // the 10% steps and the orb are dropped only at the end.
                                popup_Value.Text = Math.Floor(((SpellPower * GLists.SpellData[Id].Normal_Multiplier) + GLists.SpellData[Id].Normal_Bonus) * SpecAdd * SpecOrb).ToString();
                                break;

                            case 1:
                                popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type3_Strings[0], GLists.SpellData[Id].Basic_Multiplier, GLists.SpellData[Id].Basic_Bonus);

                                popup_Value.Text = Math.Floor(((SpellPower * GLists.SpellData[Id].Basic_Multiplier) + GLists.SpellData[Id].Basic_Bonus) * SpecAdd * SpecOrb).ToString();
                                break;

                            case 2:
                                popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type3_Strings[0], GLists.SpellData[Id].Advanced_Multiplier, GLists.SpellData[Id].Advanced_Bonus);

                                popup_Value.Text = Math.Floor(((SpellPower * GLists.SpellData[Id].Advanced_Multiplier) + GLists.SpellData[Id].Advanced_Bonus) * SpecAdd * SpecOrb).ToString();
                                break;

                            case 3:
                                popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type3_Strings[0], GLists.SpellData[Id].Expert_Multiplier, GLists.SpellData[Id].Expert_Bonus);

                                popup_Value.Text = Math.Floor(((SpellPower * GLists.SpellData[Id].Expert_Multiplier) + GLists.SpellData[Id].Expert_Bonus) * SpecAdd * SpecOrb).ToString();
                                break;
                        }
                        break;
                    }
                // Pool type: the value is the spell power itself. The text before the '*' goes
                // into popup_Type as it is, with no StringFormat and no per-level data, so the
                // skill level does not change this popup.
                case 4:      //Type Derived from Formula "HEAL X Pool"
                    string[] Type4_Strings = Lang.SpellTypes[Type].LongText.Split('*');

                    popup_Type.Text = Type4_Strings[0];
                    popup_AfterValue.Text = Type4_Strings[1];
                    popup_Type2.Text = Lang.SpellTypes[Type].PopText;
                    popup_Value.Text = SpellPower.ToString();
                    break;

                // Types 5, 6, 7 and 10 compute spell power × multiplier + bonus, with no floor, no
                // minimum and no modifiers. Multiplier 10, bonus 20 and spell power 5 give 70.
                case 5:      //Type Derived from Formula "DAMAGE per Spell Power with N Spell Power : X"
                    string[] Type5_Strings = Lang.SpellTypes[Type].LongText.Split('*');

                    popup_AfterValue.Text = Type5_Strings[1];
                    popup_Type2.Text = Lang.SpellTypes[Type].PopText;
                    // For types 5, 6, 7, 9 and 10, the text after the '*' is written to both
                    // popup_AfterValue and popup_Type2after.
                    popup_Type2after.Text = Type5_Strings[1];   //non-format part

                    switch (GVars.Magic.Level)
                    {
                        case 0:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type5_Strings[0], GLists.SpellData[Id].Normal_Multiplier, GLists.SpellData[Id].Normal_Bonus);

                            // With spell power 0, which the box accepts when typed, only the bonus
                            // remains. Multiplier 10 and bonus 20 then give 20.
                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Normal_Multiplier) + GLists.SpellData[Id].Normal_Bonus).ToString();
                            break;

                        case 1:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type5_Strings[0], GLists.SpellData[Id].Basic_Multiplier, GLists.SpellData[Id].Basic_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Basic_Multiplier) + GLists.SpellData[Id].Basic_Bonus).ToString();
                            break;

                        case 2:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type5_Strings[0], GLists.SpellData[Id].Advanced_Multiplier, GLists.SpellData[Id].Advanced_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Advanced_Multiplier) + GLists.SpellData[Id].Advanced_Bonus).ToString();
                            break;

                        case 3:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type5_Strings[0], GLists.SpellData[Id].Expert_Multiplier, GLists.SpellData[Id].Expert_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Expert_Multiplier) + GLists.SpellData[Id].Expert_Bonus).ToString();
                            break;
                    }

                    break;
                // The computation is the same as type 5. Only the texts read from
                // Lang.SpellTypes[6] differ.
                case 6:      //Type Derived from Formula "HEAL per Spell Power with N Spell Power : X"
                    string[] Type6_Strings = Lang.SpellTypes[Type].LongText.Split('*');

                    popup_AfterValue.Text = Type6_Strings[1];
                    popup_Type2.Text = Lang.SpellTypes[Type].PopText;
                    popup_Type2after.Text = Type6_Strings[1];   //non-format part (no type text)

                    switch (GVars.Magic.Level)
                    {
                        case 0:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type6_Strings[0], GLists.SpellData[Id].Normal_Multiplier, GLists.SpellData[Id].Normal_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Normal_Multiplier) + GLists.SpellData[Id].Normal_Bonus).ToString();
                            break;

                        case 1:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type6_Strings[0], GLists.SpellData[Id].Basic_Multiplier, GLists.SpellData[Id].Basic_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Basic_Multiplier) + GLists.SpellData[Id].Basic_Bonus).ToString();
                            break;

                        case 2:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type6_Strings[0], GLists.SpellData[Id].Advanced_Multiplier, GLists.SpellData[Id].Advanced_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Advanced_Multiplier) + GLists.SpellData[Id].Advanced_Bonus).ToString();
                            break;

                        case 3:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type6_Strings[0], GLists.SpellData[Id].Expert_Multiplier, GLists.SpellData[Id].Expert_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Expert_Multiplier) + GLists.SpellData[Id].Expert_Bonus).ToString();
                            break;
                    }
                    break;
                // The computation is again the same as type 5, with texts from Lang.SpellTypes[7].
                case 7:      //Type Derived from Formula "ELEMENTAL DRAIN with N Spell Power : X"
                    string[] Type7_Strings = Lang.SpellTypes[Type].LongText.Split('*');

                    popup_AfterValue.Text = Type7_Strings[1];
                    popup_Type2.Text = Lang.SpellTypes[Type].PopText;
                    popup_Type2after.Text = Type7_Strings[1];   //non-format part (no type text)

                    switch (GVars.Magic.Level)
                    {
                        case 0:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type7_Strings[0], GLists.SpellData[Id].Normal_Multiplier, GLists.SpellData[Id].Normal_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Normal_Multiplier) + GLists.SpellData[Id].Normal_Bonus).ToString();
                            break;

                        case 1:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type7_Strings[0], GLists.SpellData[Id].Basic_Multiplier, GLists.SpellData[Id].Basic_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Basic_Multiplier) + GLists.SpellData[Id].Basic_Bonus).ToString();
                            break;

                        case 2:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type7_Strings[0], GLists.SpellData[Id].Advanced_Multiplier, GLists.SpellData[Id].Advanced_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Advanced_Multiplier) + GLists.SpellData[Id].Advanced_Bonus).ToString();
                            break;

                        case 3:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type7_Strings[0], GLists.SpellData[Id].Expert_Multiplier, GLists.SpellData[Id].Expert_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Expert_Multiplier) + GLists.SpellData[Id].Expert_Bonus).ToString();
                            break;
                    }
                    break;
                // The value is still spell power × multiplier + bonus. StringFormat, however,
                // receives only the first text part and the multiplier, so the bonus never appears
                // in the formula line.
                case 9:      //Type Derived from Short Text "DRAIN X STAT per bonus"
                    string[] Type9_Strings = Lang.SpellTypes[Type].LongText.Split('*');

                    popup_AfterValue.Text = Type9_Strings[1];
                    popup_Type2.Text = Lang.SpellTypes[Type].PopText;
                    popup_Type2after.Text = Type9_Strings[1];

                    switch (GVars.Magic.Level)
                    {
                        case 0:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type9_Strings[0], GLists.SpellData[Id].Normal_Multiplier);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Normal_Multiplier) + GLists.SpellData[Id].Normal_Bonus).ToString();
                            break;

                        case 1:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type9_Strings[0], GLists.SpellData[Id].Basic_Multiplier);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Basic_Multiplier) + GLists.SpellData[Id].Basic_Bonus).ToString();
                            break;

                        case 2:
                            if (Id == 65 || Id == 66)   // these two spells use a tenth of the multiplier here
                            {
                                // The tenth is a double, and the product is floored before the
                                // bonus is added. Advanced_Multiplier 5 and spell power 7 give 0.5
                                // × 7 = 3.5, floored to 3, plus Advanced_Bonus. The formula line
                                // also shows 0.5, since BonusVal is what StringFormat receives.
                                double BonusVal = GLists.SpellData[Id].Advanced_Multiplier / 10d;

                                popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type9_Strings[0], BonusVal);

                                popup_Value.Text = ((Math.Floor(SpellPower * BonusVal)) + GLists.SpellData[Id].Advanced_Bonus).ToString();
                            }
                            else
                            {
                                // Every other type 9 spell at level 2, and ids 65 and 66 at levels
                                // 0, 1 and 3, use the full multiplier.
                                popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type9_Strings[0], GLists.SpellData[Id].Advanced_Multiplier);

                                popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Advanced_Multiplier) + GLists.SpellData[Id].Advanced_Bonus).ToString();
                            }
                            break;

                        case 3:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type9_Strings[0], GLists.SpellData[Id].Expert_Multiplier);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Expert_Multiplier) + GLists.SpellData[Id].Expert_Bonus).ToString();
                            break;
                    }
                    break;

                // Type 10 repeats the type 5 computation, with texts from Lang.SpellTypes[10].
                case 10:      //Type Derived from Formula "BONUS STAT with N Spell Power : X"
                    string[] Type10_Strings = Lang.SpellTypes[Type].LongText.Split('*');

                    popup_AfterValue.Text = Type10_Strings[1];
                    popup_Type2.Text = Lang.SpellTypes[Type].PopText;
                    popup_Type2after.Text = Type10_Strings[1];   //non-format part (no type text)

                    switch (GVars.Magic.Level)
                    {
                        case 0:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type10_Strings[0], GLists.SpellData[Id].Normal_Multiplier, GLists.SpellData[Id].Normal_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Normal_Multiplier) + GLists.SpellData[Id].Normal_Bonus).ToString();
                            break;

                        case 1:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type10_Strings[0], GLists.SpellData[Id].Basic_Multiplier, GLists.SpellData[Id].Basic_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Basic_Multiplier) + GLists.SpellData[Id].Basic_Bonus).ToString();
                            break;

                        case 2:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type10_Strings[0], GLists.SpellData[Id].Advanced_Multiplier, GLists.SpellData[Id].Advanced_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Advanced_Multiplier) + GLists.SpellData[Id].Advanced_Bonus).ToString();
                            break;

                        case 3:
                            popup_Type.Text = string.Format(Lang.SpellTypes[Type].StringFormat, Type10_Strings[0], GLists.SpellData[Id].Expert_Multiplier, GLists.SpellData[Id].Expert_Bonus);

                            popup_Value.Text = ((SpellPower * GLists.SpellData[Id].Expert_Multiplier) + GLists.SpellData[Id].Expert_Bonus).ToString();
                            break;
                    }

                    break;
            }

            // Always returns an empty string, because every result has already been written into
            // the popup fields.
            return "";
        }

        /// <summary>
        /// This is the single rebuild entry point for the level, sorcery, specialty and orb
        /// buttons. It does not touch the popup, which picks up new settings only the next time
        /// LoadPopupData runs.
        /// </summary>
        private void ModifiersChanged()
        {
            //Call Spell Update
            SetAllSpells();
        }

        /// <summary>
        /// Runs on every edit of the specialty level box. It stores the parsed value in
        /// GVars.Magic.SorceryLevel and rebuilds the grid. Typed values are only checked for int
        /// format, so "0" or "1500" is stored exactly as typed.
        /// </summary>
        private void Input_Spec_Changed(object sender, RoutedEventArgs e)
        {
            // Empty text is replaced by "1" and selected, so the next digit typed overwrites it.
            // That assignment raises TextChanged again: the nested call stores 1 and rebuilds,
            // then this call continues with "1" and rebuilds a second time.
            if (Input_Spec_Level.Text == "") { Input_Spec_Level.Text = "1"; Input_Spec_Level.SelectAll(); }

            int SpecLevel;
            // Text that does not parse as an int, such as a number beyond the int range, is
            // replaced by the last stored level. That assignment re-enters this handler, which
            // stores the same value and rebuilds. The outer call then returns without storing
            // anything.
            if (!int.TryParse(Input_Spec_Level.Text, out SpecLevel)) { Input_Spec_Level.Text = GVars.Magic.SorceryLevel.ToString(); return; }
            GVars.Magic.SorceryLevel = SpecLevel;

            // The rebuild rereads the box text itself, so the stored value and the displayed
            // panels stay consistent.
            SetAllSpells();
        }

        /// <summary>
        /// Applies the same validation to the spell power box and stores the result in
        /// GVars.Magic.SpellPower. SetInitialChoices restores the box from that stored value, while
        /// the grid and popup formulas parse the box text directly.
        /// </summary>
        private void Input_Sp_Changed(object sender, RoutedEventArgs e)
        {
            // Empty text becomes "1", which re-enters the handler exactly as for the specialty
            // box, so the grid is rebuilt twice.
            if (Input_Sp.Text == "") { Input_Sp.Text = "1"; Input_Sp.SelectAll(); }

            int SpellPower;
            // A value that does not parse reverts to the last stored spell power. The nested call
            // triggered by that assignment does the storing and rebuilding.
            if (!int.TryParse(Input_Sp.Text, out SpellPower)) { Input_Sp.Text = GVars.Magic.SpellPower.ToString(); return; }
            GVars.Magic.SpellPower = SpellPower;

            SetAllSpells();
        }

        //Spell Branding

        private void SetAllSpells()                 //Set All Spells according to Magic Level and Modifiers
        {
            // Rebuilds all 35 panels from scratch. Exists walks slots 0 to 34 of the school's list
            // in step with the panels sPnl_11 to sPnl_17, then sPnl_21 onward, so slot = (row − 1)
            // × 7 + (column − 1), the same mapping the popup handlers use. Each block either fills
            // its panel's image, cost, probability, name, type and value, or hides the panel when
            // the slot's value is empty.
            int Exists = 0;                         //variable used to switch between choices of spell grid placements
            // UsedTown is never changed below, so every probability shown comes from row 0 of
            // GVars.Probs.
            int UsedTown = 0;                       //Used in GetProb to access location specific value

            // The level images are set on all 35 panels first, including panels that end up hidden
            // below, because they depend only on school and level.
            SetAllSpellLevelImages();

            // The chosen list becomes the shared GLists.SpellProfileList_Current, which
            // Spell_RightDown and Handle_MouseEntered later index by panel. A MagicSchool outside
            // 0 to 3 leaves whichever list was current before.
            switch (GVars.Magic.MagicSchool)
            {
                case 0:
                    GLists.SpellProfileList_Current = GLists.SpellProfileList_Air;
                    break;

                case 1:
                    GLists.SpellProfileList_Current = GLists.SpellProfileList_Earth;
                    break;

                case 2:
                    GLists.SpellProfileList_Current = GLists.SpellProfileList_Fire;
                    break;

                case 3:
                    GLists.SpellProfileList_Current = GLists.SpellProfileList_Water;
                    break;
            }

            // An empty Value marks a slot with no spell. Any other value must parse as an int id,
            // since int.Parse throws otherwise.
            string Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_11.Source = GLists.GSpellImageList[Id];
                // The cost follows the skill level through GetCost. The probability is read from
                // GVars.Probs, the type line comes from GetType, and the value from
                // GetEffect_Value for the spell's type, so all four change when the settings
                // change.
                sCst_11.Text = GetCost(Id);
                sPrb_11.Text = GetProb(Id, UsedTown);
                sNme_11.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_11.Text = GetType(Id);
                sVal_11.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                // GetTypeColor returns only "White" or "Orange". Both branches set both colour and
                // weight, so a panel whose spell changes type never keeps the previous style.
                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_11.Foreground = Brushes.Orange;
                    sVal_11.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_11.Foreground = Brushes.White;
                    sVal_11.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                // Hidden rather than collapsed keeps the panel's cell reserved, so the remaining
                // panels stay in their rows and columns.
                sPnl_11.Visibility = Visibility.Hidden;
            }

            // Exists advances after every block, whether the slot was filled or hidden, so slots
            // and panels stay aligned.
            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_12.Source = GLists.GSpellImageList[Id];
                sCst_12.Text = GetCost(Id);
                sPrb_12.Text = GetProb(Id, UsedTown);
                sNme_12.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_12.Text = GetType(Id);

                if(Id == 65 || Id == 66)        // these two spells require double values
                {
                    // GetEffect_Value_double is used only in this second panel, slot 1, and only
                    // for ids 65 and 66. It computes from multiplier and spell power alone,
                    // without the Special check.
                    sVal_12.Text = GetEffect_Value_double(GLists.SpellData[Id].Type, Id);
                }
                else
                {
                    sVal_12.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);
                }

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_12.Foreground = Brushes.Orange;
                    sVal_12.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_12.Foreground = Brushes.White;
                    sVal_12.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_12.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_13.Source = GLists.GSpellImageList[Id];
                sCst_13.Text = GetCost(Id);
                sPrb_13.Text = GetProb(Id, UsedTown);
                sNme_13.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_13.Text = GetType(Id);
                sVal_13.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_13.Foreground = Brushes.Orange;
                    sVal_13.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_13.Foreground = Brushes.White;
                    sVal_13.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_13.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_14.Source = GLists.GSpellImageList[Id];
                sCst_14.Text = GetCost(Id);
                sPrb_14.Text = GetProb(Id, UsedTown);
                sNme_14.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_14.Text = GetType(Id);
                sVal_14.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_14.Foreground = Brushes.Orange;
                    sVal_14.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_14.Foreground = Brushes.White;
                    sVal_14.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_14.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_15.Source = GLists.GSpellImageList[Id];
                sCst_15.Text = GetCost(Id);
                sPrb_15.Text = GetProb(Id, UsedTown);
                sNme_15.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_15.Text = GetType(Id);
                sVal_15.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_15.Foreground = Brushes.Orange;
                    sVal_15.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_15.Foreground = Brushes.White;
                    sVal_15.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_15.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;
            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_16.Source = GLists.GSpellImageList[Id];
                sCst_16.Text = GetCost(Id);
                sPrb_16.Text = GetProb(Id, UsedTown);
                sNme_16.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_16.Text = GetType(Id);
                sVal_16.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_16.Foreground = Brushes.Orange;
                    sVal_16.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_16.Foreground = Brushes.White;
                    sVal_16.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_16.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_17.Source = GLists.GSpellImageList[Id];
                sCst_17.Text = GetCost(Id);
                sPrb_17.Text = GetProb(Id, UsedTown);
                sNme_17.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_17.Text = GetType(Id);
                sVal_17.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_17.Foreground = Brushes.Orange;
                    sVal_17.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_17.Foreground = Brushes.White;
                    sVal_17.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_17.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            // Second row: slots 7 to 13 fill sPnl_21 to sPnl_27.
            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_21.Source = GLists.GSpellImageList[Id];
                sCst_21.Text = GetCost(Id);
                sPrb_21.Text = GetProb(Id, UsedTown);
                sNme_21.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_21.Text = GetType(Id);
                sVal_21.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_21.Foreground = Brushes.Orange;
                    sVal_21.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_21.Foreground = Brushes.White;
                    sVal_21.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_21.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_22.Source = GLists.GSpellImageList[Id];
                sCst_22.Text = GetCost(Id);
                sPrb_22.Text = GetProb(Id, UsedTown);
                sNme_22.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_22.Text = GetType(Id);
                sVal_22.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_22.Foreground = Brushes.Orange;
                    sVal_22.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_22.Foreground = Brushes.White;
                    sVal_22.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_22.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_23.Source = GLists.GSpellImageList[Id];
                sCst_23.Text = GetCost(Id);
                sPrb_23.Text = GetProb(Id, UsedTown);
                sNme_23.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_23.Text = GetType(Id);
                sVal_23.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_23.Foreground = Brushes.Orange;
                    sVal_23.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_23.Foreground = Brushes.White;
                    sVal_23.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_23.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_24.Source = GLists.GSpellImageList[Id];
                sCst_24.Text = GetCost(Id);
                sPrb_24.Text = GetProb(Id, UsedTown);
                sNme_24.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_24.Text = GetType(Id);
                sVal_24.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_24.Foreground = Brushes.Orange;
                    sVal_24.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_24.Foreground = Brushes.White;
                    sVal_24.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_24.Visibility = Visibility.Hidden;
            }

            Exists += 1;


            Value = GLists.SpellProfileList_Current[Exists].Value;
            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_25.Source = GLists.GSpellImageList[Id];
                sCst_25.Text = GetCost(Id);
                sPrb_25.Text = GetProb(Id, UsedTown);
                sNme_25.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_25.Text = GetType(Id);
                sVal_25.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_25.Foreground = Brushes.Orange;
                    sVal_25.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_25.Foreground = Brushes.White;
                    sVal_25.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_25.Visibility = Visibility.Hidden;
            }

            Exists += 1;


            Value = GLists.SpellProfileList_Current[Exists].Value;
            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_26.Source = GLists.GSpellImageList[Id];
                sCst_26.Text = GetCost(Id);
                sPrb_26.Text = GetProb(Id, UsedTown);
                sNme_26.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_26.Text = GetType(Id);
                sVal_26.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_26.Foreground = Brushes.Orange;
                    sVal_26.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_26.Foreground = Brushes.White;
                    sVal_26.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_26.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;
            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_27.Source = GLists.GSpellImageList[Id];
                sCst_27.Text = GetCost(Id);
                sPrb_27.Text = GetProb(Id, UsedTown);
                sNme_27.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_27.Text = GetType(Id);
                sVal_27.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_27.Foreground = Brushes.Orange;
                    sVal_27.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_27.Foreground = Brushes.White;
                    sVal_27.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_27.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            // Third row: slots 14 to 20 fill sPnl_31 to sPnl_37.
            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_31.Source = GLists.GSpellImageList[Id];
                sCst_31.Text = GetCost(Id);
                sPrb_31.Text = GetProb(Id, UsedTown);
                sNme_31.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_31.Text = GetType(Id);
                sVal_31.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_31.Foreground = Brushes.Orange;
                    sVal_31.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_31.Foreground = Brushes.White;
                    sVal_31.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_31.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_32.Source = GLists.GSpellImageList[Id];
                sCst_32.Text = GetCost(Id);
                sPrb_32.Text = GetProb(Id, UsedTown);
                sNme_32.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_32.Text = GetType(Id);
                sVal_32.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_32.Foreground = Brushes.Orange;
                    sVal_32.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_32.Foreground = Brushes.White;
                    sVal_32.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_32.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_33.Source = GLists.GSpellImageList[Id];
                sCst_33.Text = GetCost(Id);
                sPrb_33.Text = GetProb(Id, UsedTown);
                sNme_33.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_33.Text = GetType(Id);
                sVal_33.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_33.Foreground = Brushes.Orange;
                    sVal_33.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_33.Foreground = Brushes.White;
                    sVal_33.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_33.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_34.Source = GLists.GSpellImageList[Id];
                sCst_34.Text = GetCost(Id);
                sPrb_34.Text = GetProb(Id, UsedTown);
                sNme_34.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_34.Text = GetType(Id);
                sVal_34.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_34.Foreground = Brushes.Orange;
                    sVal_34.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_34.Foreground = Brushes.White;
                    sVal_34.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_34.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_35.Source = GLists.GSpellImageList[Id];
                sCst_35.Text = GetCost(Id);
                sPrb_35.Text = GetProb(Id, UsedTown);
                sNme_35.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_35.Text = GetType(Id);
                sVal_35.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_35.Foreground = Brushes.Orange;
                    sVal_35.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_35.Foreground = Brushes.White;
                    sVal_35.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_35.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_36.Source = GLists.GSpellImageList[Id];
                sCst_36.Text = GetCost(Id);
                sPrb_36.Text = GetProb(Id, UsedTown);
                sNme_36.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_36.Text = GetType(Id);
                sVal_36.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_36.Foreground = Brushes.Orange;
                    sVal_36.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_36.Foreground = Brushes.White;
                    sVal_36.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_36.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_37.Source = GLists.GSpellImageList[Id];
                sCst_37.Text = GetCost(Id);
                sPrb_37.Text = GetProb(Id, UsedTown);
                sNme_37.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_37.Text = GetType(Id);
                sVal_37.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_37.Foreground = Brushes.Orange;
                    sVal_37.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_37.Foreground = Brushes.White;
                    sVal_37.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_37.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            // Fourth row: slots 21 to 27 fill sPnl_41 to sPnl_47.
            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_41.Source = GLists.GSpellImageList[Id];
                sCst_41.Text = GetCost(Id);
                sPrb_41.Text = GetProb(Id, UsedTown);
                sNme_41.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_41.Text = GetType(Id);
                sVal_41.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_41.Foreground = Brushes.Orange;
                    sVal_41.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_41.Foreground = Brushes.White;
                    sVal_41.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_41.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_42.Source = GLists.GSpellImageList[Id];
                sCst_42.Text = GetCost(Id);
                sPrb_42.Text = GetProb(Id, UsedTown);
                sNme_42.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_42.Text = GetType(Id);
                sVal_42.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_42.Foreground = Brushes.Orange;
                    sVal_42.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_42.Foreground = Brushes.White;
                    sVal_42.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_42.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_43.Source = GLists.GSpellImageList[Id];
                sCst_43.Text = GetCost(Id);
                sPrb_43.Text = GetProb(Id, UsedTown);
                sNme_43.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_43.Text = GetType(Id);
                sVal_43.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_43.Foreground = Brushes.Orange;
                    sVal_43.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_43.Foreground = Brushes.White;
                    sVal_43.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_43.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_44.Source = GLists.GSpellImageList[Id];
                sCst_44.Text = GetCost(Id);
                sPrb_44.Text = GetProb(Id, UsedTown);
                sNme_44.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_44.Text = GetType(Id);
                sVal_44.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_44.Foreground = Brushes.Orange;
                    sVal_44.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_44.Foreground = Brushes.White;
                    sVal_44.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_44.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_45.Source = GLists.GSpellImageList[Id];
                sCst_45.Text = GetCost(Id);
                sPrb_45.Text = GetProb(Id, UsedTown);
                sNme_45.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_45.Text = GetType(Id);
                sVal_45.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_45.Foreground = Brushes.Orange;
                    sVal_45.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_45.Foreground = Brushes.White;
                    sVal_45.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_45.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_46.Source = GLists.GSpellImageList[Id];
                sCst_46.Text = GetCost(Id);
                sPrb_46.Text = GetProb(Id, UsedTown);
                sNme_46.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_46.Text = GetType(Id);
                sVal_46.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_46.Foreground = Brushes.Orange;
                    sVal_46.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_46.Foreground = Brushes.White;
                    sVal_46.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_46.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_47.Source = GLists.GSpellImageList[Id];
                sCst_47.Text = GetCost(Id);
                sPrb_47.Text = GetProb(Id, UsedTown);
                sNme_47.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_47.Text = GetType(Id);
                sVal_47.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_47.Foreground = Brushes.Orange;
                    sVal_47.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_47.Foreground = Brushes.White;
                    sVal_47.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_47.Visibility = Visibility.Hidden;
            }

            Exists += 1;


            // Fifth row: slots 28 to 34 fill sPnl_51 to sPnl_57. Reading slot 34 requires every
            // school list to hold at least 35 entries.
            Value = GLists.SpellProfileList_Current[Exists].Value;
            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_51.Source = GLists.GSpellImageList[Id];
                sCst_51.Text = GetCost(Id);
                sPrb_51.Text = GetProb(Id, UsedTown);
                sNme_51.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_51.Text = GetType(Id);
                sVal_51.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_51.Foreground = Brushes.Orange;
                    sVal_51.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_51.Foreground = Brushes.White;
                    sVal_51.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_51.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_52.Source = GLists.GSpellImageList[Id];
                sCst_52.Text = GetCost(Id);
                sPrb_52.Text = GetProb(Id, UsedTown);
                sNme_52.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_52.Text = GetType(Id);
                sVal_52.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_52.Foreground = Brushes.Orange;
                    sVal_52.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_52.Foreground = Brushes.White;
                    sVal_52.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_52.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_53.Source = GLists.GSpellImageList[Id];
                sCst_53.Text = GetCost(Id);
                sPrb_53.Text = GetProb(Id, UsedTown);
                sNme_53.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_53.Text = GetType(Id);
                sVal_53.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_53.Foreground = Brushes.Orange;
                    sVal_53.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_53.Foreground = Brushes.White;
                    sVal_53.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_53.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_54.Source = GLists.GSpellImageList[Id];
                sCst_54.Text = GetCost(Id);
                sPrb_54.Text = GetProb(Id, UsedTown);
                sNme_54.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_54.Text = GetType(Id);
                sVal_54.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_54.Foreground = Brushes.Orange;
                    sVal_54.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_54.Foreground = Brushes.White;
                    sVal_54.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_54.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_55.Source = GLists.GSpellImageList[Id];
                sCst_55.Text = GetCost(Id);
                sPrb_55.Text = GetProb(Id, UsedTown);
                sNme_55.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_55.Text = GetType(Id);
                sVal_55.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_55.Foreground = Brushes.Orange;
                    sVal_55.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_55.Foreground = Brushes.White;
                    sVal_55.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_55.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_56.Source = GLists.GSpellImageList[Id];
                sCst_56.Text = GetCost(Id);
                sPrb_56.Text = GetProb(Id, UsedTown);
                sNme_56.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_56.Text = GetType(Id);
                sVal_56.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_56.Foreground = Brushes.Orange;
                    sVal_56.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_56.Foreground = Brushes.White;
                    sVal_56.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_56.Visibility = Visibility.Hidden;
            }

            Exists += 1;

            Value = GLists.SpellProfileList_Current[Exists].Value;

            if (Value != "")
            {
                int Id = int.Parse(Value);
                sImg_57.Source = GLists.GSpellImageList[Id];
                sCst_57.Text = GetCost(Id);
                sPrb_57.Text = GetProb(Id, UsedTown);
                sNme_57.Text = Lang.SpellStrings[Id].ShortName.ToString();
                sTyp_57.Text = GetType(Id);
                sVal_57.Text = GetEffect_Value(GLists.SpellData[Id].Type, Id);

                if (GetTypeColor(Id) == "Orange")
                {
                    sVal_57.Foreground = Brushes.Orange;
                    sVal_57.FontWeight = FontWeights.Bold;
                }
                else
                {
                    sVal_57.Foreground = Brushes.White;
                    sVal_57.FontWeight = FontWeights.Regular;
                }
            }
            else
            {
                sPnl_57.Visibility = Visibility.Hidden;
            }

            Exists += 1;
        }

        /// <summary>
        /// Every type id other than 0, 1, 2 and 4 is orange, including 3, 5 to 10 and any negative
        /// or unlisted id. SetAllSpells tests only for "Orange", so the result is a two-way choice.
        /// </summary>
        private string GetTypeColor(int Id)
        {
            int TypeId = GLists.SpellData[Id].Type;

            //Types 0 to 2 and 4 are white
            if ((TypeId >= 0 && TypeId <= 2) || TypeId == 4)
                return "White";
            else
                return "Orange";
        }
        /// <summary>
        /// Returns the panel's type line. A Special spell gets its per-level special text, with
        /// level 0 reading Normal_Special. A Special spell at a level outside 0 to 3 gets an empty
        /// string.
        /// </summary>
        private string GetType(int Id)
        {
            if (GLists.SpellData[Id].Special == true)
            {
                switch (GVars.Magic.Level)
                {
                    case 0:
                        return Lang.SpellStrings[Id].Normal_Special.ToString();
                    case 1:
                        return Lang.SpellStrings[Id].Basic_Special.ToString();
                    case 2:
                        return Lang.SpellStrings[Id].Advanced_Special.ToString();
                    case 3:
                        return Lang.SpellStrings[Id].Expert_Special.ToString();
                }
                return "";
            }
            // Non-special spells show the type's shared text from Lang.SpellTypes, which is the
            // same at every level.
            return Lang.SpellTypes[GLists.SpellData[Id].Type].Text;
        }

        /// <summary>
        /// Returns GVars.Probs[UsedTown, Id] as text. Every case from 0 to 10 performs the
        /// identical lookup, so the switch only limits UsedTown to that range. Any other value
        /// returns an empty string. SetAllSpells always passes 0.
        /// </summary>
        private string GetProb(int Id, int UsedTown)
        {
            switch (UsedTown)
            {
                case 0:
                    return GVars.Probs[UsedTown, Id].ToString();
                case 1:
                    return GVars.Probs[UsedTown, Id].ToString();
                case 2:
                    return GVars.Probs[UsedTown, Id].ToString();
                case 3:
                    return GVars.Probs[UsedTown, Id].ToString();
                case 4:
                    return GVars.Probs[UsedTown, Id].ToString();
                case 5:
                    return GVars.Probs[UsedTown, Id].ToString();
                case 6:
                    return GVars.Probs[UsedTown, Id].ToString();
                case 7:
                    return GVars.Probs[UsedTown, Id].ToString();
                case 8:
                    return GVars.Probs[UsedTown, Id].ToString();
                case 9:
                    return GVars.Probs[UsedTown, Id].ToString();
                case 10:
                    return GVars.Probs[UsedTown, Id].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the cost for the current skill level from the matching per-level field, with
        /// level 0 reading Normal_Cost. A level outside 0 to 3 gives an empty string.
        /// </summary>
        private string GetCost(int Id)
        {
            switch (GVars.Magic.Level)
            {
                case 0:
                    return GLists.SpellData[Id].Normal_Cost.ToString();
                case 1:
                    return GLists.SpellData[Id].Basic_Cost.ToString();
                case 2:
                    return GLists.SpellData[Id].Advanced_Cost.ToString();
                case 3:
                    return GLists.SpellData[Id].Expert_Cost.ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the grid value for the two ids SetAllSpells sends here. Levels 0, 1 and 3 give
        /// multiplier × spell power. Level 2 gives a tenth of Advanced_Multiplier times spell
        /// power, floored, so multiplier 5 and spell power 7 give floor(3.5) = 3. No bonus is added
        /// at any level.
        /// </summary>
        private string GetEffect_Value_double(int Type, int Id)
        {
            int SpellPower = int.Parse(Input_Sp.Text);

            switch (GVars.Magic.Level)
            {

                case 0:
                    return (GLists.SpellData[Id].Normal_Multiplier * SpellPower).ToString();
                case 1:
                    return (GLists.SpellData[Id].Basic_Multiplier * SpellPower).ToString();
                case 2:
                    return (Math.Floor(GLists.SpellData[Id].Advanced_Multiplier / 10d * SpellPower)).ToString();
                case 3:
                    return (GLists.SpellData[Id].Expert_Multiplier * SpellPower).ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the short value shown in each panel for the current level, using per-type
        /// formulas like those in SetPopupCalculationText but only the number. Types without a
        /// case, such as 0 or 8, and levels outside 0 to 3 fall through to the empty string at the
        /// end.
        /// </summary>
        private string GetEffect_Value(int Type, int Id)
        {

            // Special spells show no value here; their level-specific text comes from GetType
            // instead.
            if (GLists.SpellData[Id].Special == true)
            {
                return "";
            }

            switch (Type)
            {
                // Percentage type: the level's bonus with a percent sign, independent of spell
                // power.
                case 1:  //Type Derived from Formula "PERCENTAGE"
                    switch (GVars.Magic.Level)
                    {
                        case 0:
                            return GLists.SpellData[Id].Normal_Bonus + "%";
                        case 1:
                            return GLists.SpellData[Id].Basic_Bonus + "%";
                        case 2:
                            return GLists.SpellData[Id].Advanced_Bonus + "%";
                        case 3:
                            return GLists.SpellData[Id].Expert_Bonus + "%";
                    }
                    break;
                // Never less than 3: a multiplier of 1 with spell power 2 shows 3.
                case 2:      //Type Derived from Formula "X per Spellpower"
                    {
                        int SpellPower = int.Parse(Input_Sp.Text);
                        switch (GVars.Magic.Level)
                        {
                            case 0:
                                return Math.Max((GLists.SpellData[Id].Normal_Multiplier * SpellPower), 3).ToString();
                            case 1:
                                return Math.Max((GLists.SpellData[Id].Basic_Multiplier * SpellPower), 3).ToString();
                            case 2:
                                return Math.Max((GLists.SpellData[Id].Advanced_Multiplier * SpellPower), 3).ToString();
                            case 3:
                                return Math.Max((GLists.SpellData[Id].Expert_Multiplier * SpellPower), 3).ToString();
                        }
                        break;
                    }
                // Uses the same modifier arithmetic as popup type 3. Spell power 20, multiplier 5,
                // bonus 0 and sorcery rank 2, with no specialty and no orb, give 100 × 1.2 = 120.
                case 3:      //Type Derived from Formula "(() * (1 + Specialist x % + ARTIFACT x %))
                    {
                        double SpecOrb;
                        double SpecAdd;

                        // SpecLevel is parsed even when the specialty flag is off, so the box must
                        // hold a number in every case. Input_Spec_Changed ensures that it does.
                        int SpecLevel = int.Parse(Input_Spec_Level.Text);
                        double SpecProf = GVars.Magic.Sorcery;
                        int SpellPower = int.Parse(Input_Sp.Text);

                        if (GVars.Magic.Sorcery_Spec == true)
                            SpecAdd = 1 + (SpecProf * (0.1 * (1 + SpecLevel * 0.05)));
                        else
                            SpecAdd = 1 + (SpecProf * 0.1);
                        if (GVars.Magic.Orb == true)
                            SpecOrb = 1.5;
                        else
                            SpecOrb = 1;

                        switch (GVars.Magic.Level)
                        {
                            case 0:
                                return Math.Floor(((SpellPower * GLists.SpellData[Id].Normal_Multiplier) + GLists.SpellData[Id].Normal_Bonus) * SpecAdd * SpecOrb).ToString();
                            case 1:
                                return Math.Floor(((SpellPower * GLists.SpellData[Id].Basic_Multiplier) + GLists.SpellData[Id].Basic_Bonus) * SpecAdd * SpecOrb).ToString();
                            case 2:
                                return Math.Floor(((SpellPower * GLists.SpellData[Id].Advanced_Multiplier) + GLists.SpellData[Id].Advanced_Bonus) * SpecAdd * SpecOrb).ToString();
                            case 3:
                                return Math.Floor(((SpellPower * GLists.SpellData[Id].Expert_Multiplier) + GLists.SpellData[Id].Expert_Bonus) * SpecAdd * SpecOrb).ToString();
                        }
                        break;
                    }
                // Returns the box text itself rather than a parsed number.
                case 4:      //Type Derived from Formula "HEAL X Pool"
                    return Input_Sp.Text;
                // Spell power × multiplier + bonus. Types 6, 7 and 10 below repeat exactly this
                // computation.
                case 5:      //Type Derived from Formula "DAMAGE per Spell Power with N Spell Power : X"
                    {
                        int SpellPower = int.Parse(Input_Sp.Text);

                        switch (GVars.Magic.Level)
                        {
                            case 0:
                                return ((SpellPower * GLists.SpellData[Id].Normal_Multiplier) + GLists.SpellData[Id].Normal_Bonus).ToString();
                            case 1:
                                return ((SpellPower * GLists.SpellData[Id].Basic_Multiplier) + GLists.SpellData[Id].Basic_Bonus).ToString();
                            case 2:
                                return ((SpellPower * GLists.SpellData[Id].Advanced_Multiplier) + GLists.SpellData[Id].Advanced_Bonus).ToString();
                            case 3:
                                return ((SpellPower * GLists.SpellData[Id].Expert_Multiplier) + GLists.SpellData[Id].Expert_Bonus).ToString();
                        }
                        break;
                    }
                case 6:      //Type Derived from Formula "HEAL per Spell Power with N Spell Power : X"
                    {
                        int SpellPower = int.Parse(Input_Sp.Text);

                        switch (GVars.Magic.Level)
                        {
                            case 0:
                                return ((SpellPower * GLists.SpellData[Id].Normal_Multiplier) + GLists.SpellData[Id].Normal_Bonus).ToString();
                            case 1:
                                return ((SpellPower * GLists.SpellData[Id].Basic_Multiplier) + GLists.SpellData[Id].Basic_Bonus).ToString();
                            case 2:
                                return ((SpellPower * GLists.SpellData[Id].Advanced_Multiplier) + GLists.SpellData[Id].Advanced_Bonus).ToString();
                            case 3:
                                return ((SpellPower * GLists.SpellData[Id].Expert_Multiplier) + GLists.SpellData[Id].Expert_Bonus).ToString();
                        }
                        break;
                    }
                case 7:      //Type Derived from Formula "ELEMENTAL DRAIN with N Spell Power : X"
                    {
                        int SpellPower = int.Parse(Input_Sp.Text);

                        switch (GVars.Magic.Level)
                        {
                            case 0:
                                return ((SpellPower * GLists.SpellData[Id].Normal_Multiplier) + GLists.SpellData[Id].Normal_Bonus).ToString();
                            case 1:
                                return ((SpellPower * GLists.SpellData[Id].Basic_Multiplier) + GLists.SpellData[Id].Basic_Bonus).ToString();
                            case 2:
                                return ((SpellPower * GLists.SpellData[Id].Advanced_Multiplier) + GLists.SpellData[Id].Advanced_Bonus).ToString();
                            case 3:
                                return ((SpellPower * GLists.SpellData[Id].Expert_Multiplier) + GLists.SpellData[Id].Expert_Bonus).ToString();
                        }
                        break;
                    }
                // Multiplier × spell power only, with no bonus term.
                case 9:      //Type Derived from Short Text "DRAIN X STAT per bonus"
                    {
                        int SpellPower = int.Parse(Input_Sp.Text);

                        switch (GVars.Magic.Level)
                        {

                            case 0:
                                return (GLists.SpellData[Id].Normal_Multiplier * SpellPower).ToString();
                            case 1:
                                return (GLists.SpellData[Id].Basic_Multiplier * SpellPower).ToString();
                            case 2:
                                return (GLists.SpellData[Id].Advanced_Multiplier * SpellPower).ToString();
                            case 3:
                                return (GLists.SpellData[Id].Expert_Multiplier * SpellPower).ToString();
                        }
                        break;
                    }
                case 10:      //Type Derived from Formula "BONUS STAT with N Spell Power : X"
                    {
                        int SpellPower = int.Parse(Input_Sp.Text);

                        switch (GVars.Magic.Level)
                        {
                            case 0:
                                return ((SpellPower * GLists.SpellData[Id].Normal_Multiplier) + GLists.SpellData[Id].Normal_Bonus).ToString();
                            case 1:
                                return ((SpellPower * GLists.SpellData[Id].Basic_Multiplier) + GLists.SpellData[Id].Basic_Bonus).ToString();
                            case 2:
                                return ((SpellPower * GLists.SpellData[Id].Advanced_Multiplier) + GLists.SpellData[Id].Advanced_Bonus).ToString();
                            case 3:
                                return ((SpellPower * GLists.SpellData[Id].Expert_Multiplier) + GLists.SpellData[Id].Expert_Bonus).ToString();
                        }
                        break;
                    }
            }
            return "";
        }

        private void SetAllSpellLevelImages()           //Spell Brand: Create Level Image for All spells according to Magic Level
        {
            // SpellLevelImageList holds four images per school, indexed school × 4 + level. School
            // 2 at level 3 therefore uses entry 11, and schools and levels 0 to 3 need 16 entries.
            // The image is kept in GVars.Magic.CurrentLevel and assigned to every panel, hidden
            // ones included.
            GVars.Magic.CurrentLevel = GLists.SpellLevelImageList[(GVars.Magic.MagicSchool * 4 + GVars.Magic.Level)];

            sLvl_11.Source = GVars.Magic.CurrentLevel;
            sLvl_12.Source = GVars.Magic.CurrentLevel;
            sLvl_13.Source = GVars.Magic.CurrentLevel;
            sLvl_14.Source = GVars.Magic.CurrentLevel;
            sLvl_15.Source = GVars.Magic.CurrentLevel;
            sLvl_16.Source = GVars.Magic.CurrentLevel;
            sLvl_17.Source = GVars.Magic.CurrentLevel;

            sLvl_21.Source = GVars.Magic.CurrentLevel;
            sLvl_22.Source = GVars.Magic.CurrentLevel;
            sLvl_23.Source = GVars.Magic.CurrentLevel;
            sLvl_24.Source = GVars.Magic.CurrentLevel;
            sLvl_25.Source = GVars.Magic.CurrentLevel;
            sLvl_26.Source = GVars.Magic.CurrentLevel;
            sLvl_27.Source = GVars.Magic.CurrentLevel;

            sLvl_31.Source = GVars.Magic.CurrentLevel;
            sLvl_32.Source = GVars.Magic.CurrentLevel;
            sLvl_33.Source = GVars.Magic.CurrentLevel;
            sLvl_34.Source = GVars.Magic.CurrentLevel;
            sLvl_35.Source = GVars.Magic.CurrentLevel;
            sLvl_36.Source = GVars.Magic.CurrentLevel;
            sLvl_37.Source = GVars.Magic.CurrentLevel;

            sLvl_41.Source = GVars.Magic.CurrentLevel;
            sLvl_42.Source = GVars.Magic.CurrentLevel;
            sLvl_43.Source = GVars.Magic.CurrentLevel;
            sLvl_44.Source = GVars.Magic.CurrentLevel;
            sLvl_45.Source = GVars.Magic.CurrentLevel;
            sLvl_46.Source = GVars.Magic.CurrentLevel;
            sLvl_47.Source = GVars.Magic.CurrentLevel;

            sLvl_51.Source = GVars.Magic.CurrentLevel;
            sLvl_52.Source = GVars.Magic.CurrentLevel;
            sLvl_53.Source = GVars.Magic.CurrentLevel;
            sLvl_54.Source = GVars.Magic.CurrentLevel;
            sLvl_55.Source = GVars.Magic.CurrentLevel;
            sLvl_56.Source = GVars.Magic.CurrentLevel;
            sLvl_57.Source = GVars.Magic.CurrentLevel;
        }

        /// <summary>
        /// Dispatches on the sender's Name. The sender must be a Button, and unknown names do
        /// nothing. The four step buttons only rewrite the text boxes and leave storing and
        /// rebuilding to the TextChanged handlers. The level, sorcery, specialty and orb buttons
        /// update GVars.Magic and the check marks themselves, then rebuild through
        /// ModifiersChanged.
        /// </summary>
        private void Button_LeftMouse(object sender, MouseButtonEventArgs e)           //Sets variables, Calls SetAllSpells();
        {
            string BtnName = (sender as Button).Name;

            switch (BtnName)
            {
                case "specLevelMinus":
                    // Steps by one between the limits "1" and "999". The guards compare text, so
                    // at exactly "1" or "999" the box is left unchanged and no TextChanged fires.
                    if (Input_Spec_Level.Text == "1") { break; }
                    int AddSpecLevel = int.Parse(Input_Spec_Level.Text);
                    AddSpecLevel -= 1;
                    // Writing Text raises TextChanged, so Input_Spec_Changed stores the new level
                    // and rebuilds. No explicit rebuild is needed here.
                    Input_Spec_Level.Text = AddSpecLevel.ToString();
                    break;
                case "specLevelPlus":
                    if (Input_Spec_Level.Text == "999") { break; }
                    int SubSpecLevel = int.Parse(Input_Spec_Level.Text);
                    SubSpecLevel += 1;
                    Input_Spec_Level.Text = SubSpecLevel.ToString();
                    break;
                case "spMinus":
                    if (Input_Sp.Text == "1") { break; }
                    int AddSp = int.Parse(Input_Sp.Text);
                    AddSp -= 1;
                    Input_Sp.Text = AddSp.ToString();
                    break;
                case "spPlus":
                    if (Input_Sp.Text == "999") { break; }
                    int SubSp = int.Parse(Input_Sp.Text);
                    SubSp += 1;
                    Input_Sp.Text = SubSp.ToString();
                    break;
                case "Magic1_btn":
                    // The check-mark rows match SetInitialChoices: 1, 3, 5 and 7 for levels, and 9
                    // to 15 for sorcery ranks.
                    Magic_check.SetValue(Grid.RowProperty, 1);
                    (GVars.Magic.Level) = 0;
                    // The level is set before the rebuild because SetAllSpells reads it for
                    // images, costs, type texts and values.
                    ModifiersChanged();
                    break;
                case "Magic2_btn":
                    Magic_check.SetValue(Grid.RowProperty, 3);
                    GVars.Magic.Level = 1;
                    ModifiersChanged();
                    break;
                case "Magic3_btn":
                    Magic_check.SetValue(Grid.RowProperty, 5);
                    GVars.Magic.Level = 2;
                    ModifiersChanged();
                    break;
                case "Magic4_btn":
                    Magic_check.SetValue(Grid.RowProperty, 7);
                    GVars.Magic.Level = 3;
                    ModifiersChanged();
                    break;
                case "Sorcery1_btn":
                    Sorcery_check.SetValue(Grid.RowProperty, 9);
                    GVars.Magic.Sorcery = 0;
                    ModifiersChanged();
                    break;
                case "Sorcery2_btn":
                    Sorcery_check.SetValue(Grid.RowProperty, 11);
                    GVars.Magic.Sorcery = 1;
                    ModifiersChanged();
                    break;
                case "Sorcery3_btn":
                    Sorcery_check.SetValue(Grid.RowProperty, 13);
                    GVars.Magic.Sorcery = 2;
                    ModifiersChanged();
                    break;
                case "Sorcery4_btn":
                    Sorcery_check.SetValue(Grid.RowProperty, 15);
                    GVars.Magic.Sorcery = 3;
                    ModifiersChanged();
                    break;
                // Toggles the specialty flag, which only affects type 3 values, and shows or hides
                // its check mark to match.
                case "Spec_btn":
                    if (GVars.Magic.Sorcery_Spec == false)
                    {
                        GVars.Magic.Sorcery_Spec = true;
                        Spec_check.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Magic.Sorcery_Spec = false;
                        Spec_check.Visibility = Visibility.Hidden;
                    }
                    ModifiersChanged();
                    break;
                // The orb flag likewise only feeds the 1.5 factor of type 3 values.
                case "Orb_btn":
                    if (GVars.Magic.Orb == false)
                    {
                        GVars.Magic.Orb = true;
                        Orb_check.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Magic.Orb = false;
                        Orb_check.Visibility = Visibility.Hidden;
                    }
                    ModifiersChanged();
                    break;
                default:
                    break;
            }
        }
        private void Button_RightMouse(object sender, MouseButtonEventArgs e)          //Sets variables, Calls SetAllSpells();
        {
            // A right click steps the two number boxes by ten instead of one, clamped to 1 and
            // 999. For example, 15 minus gives 5, 7 minus gives 1, 985 plus gives 995 and 995 plus
            // gives 999. The level and sorcery buttons have no right-click case. As with left
            // clicks, the new text goes through the TextChanged handlers.
            string BtnName = (sender as Button).Name;

            switch (BtnName)
            {
                case "specLevelMinus":
                    if (Input_Spec_Level.Text == "1") { break; }
                    int ValSpecMinus = int.Parse(Input_Spec_Level.Text);
                    // Any value from 2 to 10 would reach 0 or less after subtracting 10, so it is
                    // set to 1 instead.
                    if (ValSpecMinus < 11)
                    {
                        ValSpecMinus = 1;
                        Input_Spec_Level.Text = ValSpecMinus.ToString();
                        break;
                    }
                    ValSpecMinus -= 10;
                    Input_Spec_Level.Text = ValSpecMinus.ToString();
                    break;
                case "specLevelPlus":
                    if (Input_Spec_Level.Text == "999") { break; }
                    int ValSpecPlus = int.Parse(Input_Spec_Level.Text);
                    // Values from 990 to 998 would pass 999 after adding 10, so they are set to
                    // 999 instead.
                    if (ValSpecPlus > 989)
                    {
                        ValSpecPlus = 999;
                        Input_Spec_Level.Text = ValSpecPlus.ToString();
                        break;
                    }
                    ValSpecPlus += 10;
                    Input_Spec_Level.Text = ValSpecPlus.ToString();
                    break;
                case "spMinus":
                    if (Input_Sp.Text == "1") { break; }
                    int ValSpMinus = int.Parse(Input_Sp.Text);
                    if (ValSpMinus < 11)
                    {
                        ValSpMinus = 1;
                        Input_Sp.Text = ValSpMinus.ToString();
                        break;
                    }
                    ValSpMinus -= 10;
                    Input_Sp.Text = ValSpMinus.ToString();
                    break;
                case "spPlus":
                    if (Input_Sp.Text == "999") { break; }
                    int ValSpPlus = int.Parse(Input_Sp.Text);
                    if (ValSpPlus > 989)
                    {
                        ValSpPlus = 999;
                        Input_Sp.Text = ValSpPlus.ToString();
                        break;
                    }
                    ValSpPlus += 10;
                    Input_Sp.Text = ValSpPlus.ToString();
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Selects all text when a box gains focus, so a new number replaces the old one instead of
        /// being appended. Marking the event handled stops it from going further.
        /// SelectivelyIgnoreMouseButton makes this work for focus gained by clicking as well.
        /// </summary>
        private void TextField_GotFocus(object sender, RoutedEventArgs e)              //Preparation for easier Handling Numeric Fields
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                e.Handled = true;
                tb.Focus();
                tb.SelectAll();
            }
        }

        /// <summary>
        /// When a click lands on a box that does not yet have keyboard focus, the click is marked
        /// handled and focus is set in code. The mouse press therefore cannot place the caret and
        /// clear the selection TextField_GotFocus has just made. Once the box has focus, clicks
        /// pass through and position the caret normally.
        /// </summary>
        private void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)    //Preparation for easier Handling Numeric Fields
        {
            TextBox textbox = sender as TextBox;
            if (textbox != null && !textbox.IsKeyboardFocusWithin)
            {
                e.Handled = true;
                textbox.Focus();
            }
        }
        /// <summary>
        /// Cancels any typed input that contains a non-digit: "a" or "-" is blocked, while "7"
        /// passes. Only text input is filtered here, so any other way text reaches the box relies
        /// on the int.TryParse check in the TextChanged handlers.
        /// </summary>
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)    //Preparation for easier Handling Numeric Fields
        {
            e.Handled = Regex.IsMatch(e.Text, "[^0-9]+");
        }
    }
}
