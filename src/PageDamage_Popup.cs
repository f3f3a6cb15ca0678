/*
 * Runs the creature slots of a page that holds a surrender calculator with seven slots and a
 * damage calculator with a left and a right side, plus the creature selection popup that both use.
 * PreparePopup records the target slot in GVars.Surrender.Sender_Slot, fills the popup grid for
 * the town held in GVars.Surrender.TownInPopup, and shows the popup. Clicks inside the popup are
 * routed by button name either to a town change, which refills the grid, or to
 * Popup_ReturnSelection with a grid position. RemoveSlot and ResetSurrInputs empty slots by
 * writing -1 into GVars.Surrender.CreatureSlotId and hiding that slot's controls, and RemoveSlot
 * then reruns CalcSurrender or CalcDamage.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace h3assist
{
    /// <summary>
    /// Interaction logic for PageDamage.xaml
    /// </summary>
    public partial class PageDamage : Page
    {

        // Undo all previousy input from the Surrender calculator

        private void ResetSurrInputs()
        {
            // Clears the seven surrender slots, which are indexes 0 to 6 of
            // GVars.Surrender.CreatureSlotId, back to their empty look. A value of -1 marks a slot
            // as holding no creature, the image falls back to GLists.MainImageList[10], the count
            // box goes back to "1", and the name, count box, both buttons and cost are hidden.
            // Indexes 7 and 8, which the damage sides use, are not touched. Unlike RemoveSlot,
            // this method runs no recalculation afterwards.
            GVars.Surrender.CreatureSlotId[0] = -1;
            dsName_1.Visibility = Visibility.Hidden;
            dsName_1.Text = "";
            // The count is reset to 1 rather than emptied, so a slot that is filled again starts
            // with a count of 1.
            dsInput_1.Text = "1";
            dsImage_1.Source = GLists.MainImageList[10];
            dsBtnA_1.Visibility = Visibility.Hidden;
            dsInput_1.Visibility = Visibility.Hidden;
            dsBtnB_1.Visibility = Visibility.Hidden;
            dsCost_1.Visibility = Visibility.Hidden;

            // Each following block repeats the same steps for the next slot. Control suffixes run
            // one ahead of the array index, so dsName_2 goes with CreatureSlotId[1].
            GVars.Surrender.CreatureSlotId[1] = -1;
            dsName_2.Visibility = Visibility.Hidden;
            dsName_2.Text = "";
            dsInput_2.Text = "1";
            dsImage_2.Source = GLists.MainImageList[10];
            dsBtnA_2.Visibility = Visibility.Hidden;
            dsInput_2.Visibility = Visibility.Hidden;
            dsBtnB_2.Visibility = Visibility.Hidden;
            dsCost_2.Visibility = Visibility.Hidden;

            GVars.Surrender.CreatureSlotId[2] = -1;
            dsName_3.Visibility = Visibility.Hidden;
            dsName_3.Text = "";
            dsInput_3.Text = "1";
            dsImage_3.Source = GLists.MainImageList[10];
            dsBtnA_3.Visibility = Visibility.Hidden;
            dsInput_3.Visibility = Visibility.Hidden;
            dsBtnB_3.Visibility = Visibility.Hidden;
            dsCost_3.Visibility = Visibility.Hidden;

            GVars.Surrender.CreatureSlotId[3] = -1;
            dsName_4.Visibility = Visibility.Hidden;
            dsName_4.Text = "";
            dsInput_4.Text = "1";
            dsImage_4.Source = GLists.MainImageList[10];
            dsBtnA_4.Visibility = Visibility.Hidden;
            dsInput_4.Visibility = Visibility.Hidden;
            dsBtnB_4.Visibility = Visibility.Hidden;
            dsCost_4.Visibility = Visibility.Hidden;

            GVars.Surrender.CreatureSlotId[4] = -1;
            dsName_5.Visibility = Visibility.Hidden;
            dsName_5.Text = "";
            dsInput_5.Text = "1";
            dsImage_5.Source = GLists.MainImageList[10];
            dsBtnA_5.Visibility = Visibility.Hidden;
            dsInput_5.Visibility = Visibility.Hidden;
            dsBtnB_5.Visibility = Visibility.Hidden;
            dsCost_5.Visibility = Visibility.Hidden;

            GVars.Surrender.CreatureSlotId[5] = -1;
            dsName_6.Visibility = Visibility.Hidden;
            dsName_6.Text = "";
            dsInput_6.Text = "1";
            dsImage_6.Source = GLists.MainImageList[10];
            dsBtnA_6.Visibility = Visibility.Hidden;
            dsInput_6.Visibility = Visibility.Hidden;
            dsBtnB_6.Visibility = Visibility.Hidden;
            dsCost_6.Visibility = Visibility.Hidden;

            GVars.Surrender.CreatureSlotId[6] = -1;
            dsName_7.Visibility = Visibility.Hidden;
            dsName_7.Text = "";
            dsInput_7.Text = "1";
            dsImage_7.Source = GLists.MainImageList[10];
            dsBtnA_7.Visibility = Visibility.Hidden;
            dsInput_7.Visibility = Visibility.Hidden;
            dsBtnB_7.Visibility = Visibility.Hidden;
            dsCost_7.Visibility = Visibility.Hidden;

        }

        // Start the CreaturePopup with the Town selection Buttons

        private void PreparePopup(int Slot)
        {
            // The requested slot is kept in GVars.Surrender.Sender_Slot, shared state that stays
            // set after this method returns. The popup controls themselves are never given the
            // slot.
            GVars.Surrender.Sender_Slot = Slot;

            // The grid is rebuilt from GVars.Surrender.TownInPopup as it currently stands and is
            // not reset here, so the popup reopens on whichever town was chosen last.
            this.Popup_TownChanged();

            // The popup is made visible only after its grid is rebuilt. It is hidden again by the
            // pop_Creature_Btn_54 case in Left_Click_Inside_Popup.
            ds_Popup.Visibility = Visibility.Visible;
        }

        // Empty an Individual Slot inside the Surrender Calculator

        private void RemoveSlot(int Slot)
        {
            // Slots 0 to 6 are the surrender slots, 7 is the left damage side and 8 is the right.
            // Any other value matches no case and leaves every control as it was, but it still
            // reaches the recalculation below: CalcSurrender runs for values under 7, negatives
            // included, and CalcDamage runs for 9 and up.
            switch (Slot)
            {
                // Each surrender case gives its one slot the same reset that ResetSurrInputs
                // applies to all seven: -1 in CreatureSlotId, the placeholder image, a count of 1
                // and hidden controls.
                case 0: GVars.Surrender.CreatureSlotId[Slot] = -1;
                    dsName_1.Visibility = Visibility.Hidden;
                    dsName_1.Text = "";
                    dsInput_1.Text = "1";
                    dsImage_1.Source = GLists.MainImageList[10];
                    dsBtnA_1.Visibility = Visibility.Hidden;
                    dsInput_1.Visibility = Visibility.Hidden;
                    dsBtnB_1.Visibility = Visibility.Hidden;
                    dsCost_1.Visibility = Visibility.Hidden;
                    break;
                case 1: GVars.Surrender.CreatureSlotId[Slot] = -1;
                    dsName_2.Visibility = Visibility.Hidden;
                    dsName_2.Text = "";
                    dsInput_2.Text = "1";
                    dsImage_2.Source = GLists.MainImageList[10];
                    dsBtnA_2.Visibility = Visibility.Hidden;
                    dsInput_2.Visibility = Visibility.Hidden;
                    dsBtnB_2.Visibility = Visibility.Hidden;
                    dsCost_2.Visibility = Visibility.Hidden;
                    break;
                case 2: GVars.Surrender.CreatureSlotId[Slot] = -1;
                    dsName_3.Visibility = Visibility.Hidden;
                    dsName_3.Text = "";
                    dsInput_3.Text = "1";
                    dsImage_3.Source = GLists.MainImageList[10];
                    dsBtnA_3.Visibility = Visibility.Hidden;
                    dsInput_3.Visibility = Visibility.Hidden;
                    dsBtnB_3.Visibility = Visibility.Hidden;
                    dsCost_3.Visibility = Visibility.Hidden;
                    break;
                case 3: GVars.Surrender.CreatureSlotId[Slot] = -1;
                    dsName_4.Visibility = Visibility.Hidden;
                    dsName_4.Text = "";
                    dsInput_4.Text = "1";
                    dsImage_4.Source = GLists.MainImageList[10];
                    dsBtnA_4.Visibility = Visibility.Hidden;
                    dsInput_4.Visibility = Visibility.Hidden;
                    dsBtnB_4.Visibility = Visibility.Hidden;
                    dsCost_4.Visibility = Visibility.Hidden;
                    break;
                case 4: GVars.Surrender.CreatureSlotId[Slot] = -1;
                    dsName_5.Visibility = Visibility.Hidden;
                    dsName_5.Text = "";
                    dsInput_5.Text = "1";
                    dsImage_5.Source = GLists.MainImageList[10];
                    dsBtnA_5.Visibility = Visibility.Hidden;
                    dsInput_5.Visibility = Visibility.Hidden;
                    dsBtnB_5.Visibility = Visibility.Hidden;
                    dsCost_5.Visibility = Visibility.Hidden;
                    break;
                case 5: GVars.Surrender.CreatureSlotId[Slot] = -1;
                    dsName_6.Visibility = Visibility.Hidden;
                    dsName_6.Text = "";
                    dsInput_6.Text = "1";
                    dsImage_6.Source = GLists.MainImageList[10];
                    dsBtnA_6.Visibility = Visibility.Hidden;
                    dsInput_6.Visibility = Visibility.Hidden;
                    dsBtnB_6.Visibility = Visibility.Hidden;
                    dsCost_6.Visibility = Visibility.Hidden;
                    break;
                case 6: GVars.Surrender.CreatureSlotId[Slot] = -1;
                    dsName_7.Visibility = Visibility.Hidden;
                    dsName_7.Text = "";
                    dsInput_7.Text = "1";
                    dsImage_7.Source = GLists.MainImageList[10];
                    dsBtnA_7.Visibility = Visibility.Hidden;
                    dsInput_7.Visibility = Visibility.Hidden;
                    dsBtnB_7.Visibility = Visibility.Hidden;
                    dsCost_7.Visibility = Visibility.Hidden;
                    break;
                // The damage sides also store their creature in CreatureSlotId, at indexes 7 and
                // 8, so that array needs at least nine entries. Here the creature image is hidden
                // instead of being swapped for the placeholder. The red overlay and the small rip
                // image are hidden too, and the ranged and native flags in GVars.Damage are reset
                // to false so they do not carry over to the next creature.
                case 7: //left damage calculator
                    dsLeft_UpperImage_RedOverlay.Visibility = Visibility.Hidden;
                    dsLeft_UpperImage_Rip_sm.Visibility = Visibility.Hidden;
                    GVars.Surrender.CreatureSlotId[Slot] = -1;
                    GVars.Damage.Left_IsRanged = false;
                    dsLeft_UpperName.Visibility = Visibility.Hidden;
                    dsLeft_UpperName.Text = "";
                    dsLeft_UpperInput.Text = "1";
                    dsLeft_UpperImage.Visibility = Visibility.Hidden;
                    dsLeft_UpperBtnA.Visibility = Visibility.Hidden;
                    dsLeft_UpperInput.Visibility = Visibility.Hidden;
                    dsLeft_UpperBtnB.Visibility = Visibility.Hidden;
                    dsLeft_NativeImage.Visibility = Visibility.Hidden;
                    GVars.Damage.Left_Native = false;
                    dsLeft_Attack.Visibility = Visibility.Hidden;
                    dsLeft_Defense.Visibility = Visibility.Hidden;
                    dsLeft_Damage.Visibility = Visibility.Hidden;
                    dsLeft_Health.Visibility = Visibility.Hidden;
                    dsLeft_Speed.Visibility = Visibility.Hidden;

                    // Emptying either side hides the stat labels of both sides, not only its own,
                    // but only this side's Ai control is hidden.
                    dsRight_Attack.Visibility = Visibility.Hidden;
                    dsRight_Defense.Visibility = Visibility.Hidden;
                    dsRight_Damage.Visibility = Visibility.Hidden;
                    dsRight_Health.Visibility = Visibility.Hidden;
                    dsRight_Speed.Visibility = Visibility.Hidden;
                    ds_LeftAi.Visibility = Visibility.Hidden;

                    break;
                // Mirrors case 7 for the right side, with the Right controls and flags. It also
                // hides the stat labels of both sides, and it hides ds_RightAi instead of
                // ds_LeftAi.
                case 8: //right damage calculator
                    dsRight_UpperImage_RedOverlay.Visibility = Visibility.Hidden;
                    dsRight_UpperImage_Rip_sm.Visibility = Visibility.Hidden;
                    GVars.Surrender.CreatureSlotId[Slot] = -1;
                    GVars.Damage.Right_IsRanged = false;
                    dsRight_UpperName.Visibility = Visibility.Hidden;
                    dsRight_UpperName.Text = "";
                    dsRight_UpperInput.Text = "1";
                    dsRight_UpperImage.Visibility = Visibility.Hidden;
                    dsRight_UpperBtnA.Visibility = Visibility.Hidden;
                    dsRight_UpperInput.Visibility = Visibility.Hidden;
                    dsRight_UpperBtnB.Visibility = Visibility.Hidden;
                    dsRight_NativeImage.Visibility = Visibility.Hidden;
                    GVars.Damage.Right_Native = false;
                    dsLeft_Attack.Visibility = Visibility.Hidden;
                    dsLeft_Defense.Visibility = Visibility.Hidden;
                    dsLeft_Damage.Visibility = Visibility.Hidden;
                    dsLeft_Health.Visibility = Visibility.Hidden;
                    dsLeft_Speed.Visibility = Visibility.Hidden;
                    dsRight_Attack.Visibility = Visibility.Hidden;
                    dsRight_Defense.Visibility = Visibility.Hidden;
                    dsRight_Damage.Visibility = Visibility.Hidden;
                    dsRight_Health.Visibility = Visibility.Hidden;
                    dsRight_Speed.Visibility = Visibility.Hidden;
                    ds_RightAi.Visibility = Visibility.Hidden;
                    break;
            }

            // The recalculation is picked by the numeric range of Slot, not by which case matched.
            // It runs after the reset so that the totals are computed with the slot already empty.
            if (Slot < 7)
            {
                this.CalcSurrender();
            }
            else
            {
                this.CalcDamage();
            }
        }

        // Click on Creature Selection Popup Window

        private void Left_Click_Inside_Popup(object sender, MouseButtonEventArgs e)
        {
            // The sender must be a Button: the as-cast yields null for any other element, and
            // reading Name would then throw a NullReferenceException. Dispatch goes by the
            // control's Name string, so a button renamed in XAML no longer matches its case.
            var snd = sender as Button;

            // A name that matches no case is ignored, and the popup stays as it is.
            switch (snd.Name)
            {
                // Town Changed Buttons
                case "pop_Town1":
                    // Town buttons are numbered from 1 but TownInPopup counts from 0, so pop_TownN
                    // stores N - 1. For example, pop_Town5 stores 4 and the grid is then rebuilt
                    // for that town.
                    GVars.Surrender.TownInPopup = 0;
                    this.Popup_TownChanged();
                    break;
                case "pop_Town2":
                    GVars.Surrender.TownInPopup = 1;
                    this.Popup_TownChanged();
                    break;
                case "pop_Town3":
                    GVars.Surrender.TownInPopup = 2;
                    this.Popup_TownChanged();
                    break;
                case "pop_Town4":
                    GVars.Surrender.TownInPopup = 3;
                    this.Popup_TownChanged();
                    break;
                case "pop_Town5":
                    GVars.Surrender.TownInPopup = 4;
                    this.Popup_TownChanged();
                    break;
                case "pop_Town6":
                    GVars.Surrender.TownInPopup = 5;
                    this.Popup_TownChanged();
                    break;
                case "pop_Town7":
                    GVars.Surrender.TownInPopup = 6;
                    this.Popup_TownChanged();
                    break;
                case "pop_Town8":
                    GVars.Surrender.TownInPopup = 7;
                    this.Popup_TownChanged();
                    break;
                case "pop_Town9":
                    GVars.Surrender.TownInPopup = 8;
                    this.Popup_TownChanged();
                    break;
                case "pop_Town10":
                    GVars.Surrender.TownInPopup = 9;
                    this.Popup_TownChanged();
                    break;
                case "pop_Town11":
                    GVars.Surrender.TownInPopup = 10;
                    this.Popup_TownChanged();
                    break;
                case "pop_Town12":
                    GVars.Surrender.TownInPopup = 11;
                    this.Popup_TownChanged();
                    break;

                // Select Creature Buttons
                case "pop_Creature_Btn_11":
                    // Each creature button name ends in its row and then its column in a
                    // four-column grid. The value passed is (row - 1) * 4 + (column - 1); for
                    // example, pop_Creature_Btn_23 gives 1 * 4 + 2 = 6. This value is a grid
                    // position, and it is handed to Popup_ReturnSelection unchanged.
                    this.Popup_ReturnSelection(0);
                    break;
                case "pop_Creature_Btn_12":
                    this.Popup_ReturnSelection(1);
                    break;
                case "pop_Creature_Btn_13":
                    this.Popup_ReturnSelection(2);
                    break;
                case "pop_Creature_Btn_14":
                    this.Popup_ReturnSelection(3);
                    break;
                case "pop_Creature_Btn_21":
                    this.Popup_ReturnSelection(4);
                    break;
                case "pop_Creature_Btn_22":
                    this.Popup_ReturnSelection(5);
                    break;
                case "pop_Creature_Btn_23":
                    this.Popup_ReturnSelection(6);
                    break;
                case "pop_Creature_Btn_24":
                    this.Popup_ReturnSelection(7);
                    break;
                case "pop_Creature_Btn_31":
                    this.Popup_ReturnSelection(8);
                    break;
                case "pop_Creature_Btn_32":
                    this.Popup_ReturnSelection(9);
                    break;
                case "pop_Creature_Btn_33":
                    this.Popup_ReturnSelection(10);
                    break;
                case "pop_Creature_Btn_34":
                    this.Popup_ReturnSelection(11);
                    break;
                case "pop_Creature_Btn_41":
                    this.Popup_ReturnSelection(12);
                    break;
                case "pop_Creature_Btn_42":
                    this.Popup_ReturnSelection(13);
                    break;
                case "pop_Creature_Btn_43":
                    this.Popup_ReturnSelection(14);
                    break;
                case "pop_Creature_Btn_44":
                    this.Popup_ReturnSelection(15);
                    break;
                case "pop_Creature_Btn_51":
                    this.Popup_ReturnSelection(16);
                    break;
                case "pop_Creature_Btn_52":
                    this.Popup_ReturnSelection(17);
                    break;
                case "pop_Creature_Btn_53":
                    // This button breaks the pattern: it passes 99 instead of the 18 that the
                    // formula would give.
                    this.Popup_ReturnSelection(99);
                    break;
                case "pop_Creature_Btn_54":
                    // This last cell closes the popup without making a selection. Sender_Slot and
                    // TownInPopup keep their values.
                    this.ds_Popup.Visibility = Visibility.Hidden;
                    break;
            }
        }

        // Create / Change the Contents of the Creature Selection Popup

        private void Popup_TownChanged()
        {
            // ImageStart is the index into GLists.CrData of the creature shown in the first cell,
            // and it steps by one for each filled cell. The groups sit back to back in CrData,
            // with each run starting where the previous one ends. A TownInPopup outside 0 to 11
            // matches no case and leaves the popup as it was.
            int ImageStart = 0;
            switch (GVars.Surrender.TownInPopup)
            {
                // Towns 0 to 8 have 14 creatures each. Cells 11 to 34 are filled, plus 42 and 43.
                // Cells 41, 44, 51, 52 and 53 are hidden, and buttons 41, 44, 51 and 52 are
                // disabled so that no hidden cell can be picked.
                case 0: //Castle
                case 1: //rampart
                case 2: //tower
                case 3: //inferno
                case 4: //necro
                case 5: //dungeon
                case 6: //stronghold
                case 7: //fortress
                case 8: //conflux
                    // The highlight moves to the grid row that equals the town index, so the town
                    // buttons must sit in rows 0 to 11 in that same order.
                    this.HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    this.HighlightRect.Visibility = Visibility.Visible;
                    this.pop_Creature_41.Visibility = Visibility.Hidden;
                    this.pop_Creature_44.Visibility = Visibility.Hidden;
                    this.pop_Creature_51.Visibility = Visibility.Hidden;
                    this.pop_Creature_52.Visibility = Visibility.Hidden;
                    this.pop_Creature_53.Visibility = Visibility.Hidden;
                    this.CoveRect1.Visibility = Visibility.Hidden;
                    this.CoveRect2.Visibility = Visibility.Hidden;
                    this.CoveRect3.Visibility = Visibility.Hidden;
                    this.pop_Creature_Btn_41.IsEnabled = false;
                    this.pop_Creature_Btn_44.IsEnabled = false;
                    this.pop_Creature_Btn_51.IsEnabled = false;
                    this.pop_Creature_Btn_52.IsEnabled = false;
                    // The branch for town 0 gives the same result as the formula, since 0 * 14 =
                    // 0. For example, town 3 starts at 42 and fills 42 to 55, and town 8 fills 112
                    // to 125.
                    if (GVars.Surrender.TownInPopup == 0)
                    { ImageStart = 0; }
                    else
                    { ImageStart = GVars.Surrender.TownInPopup * 14; }

                    // Each line reads the current index, and the increment after it moves on to
                    // the next creature. Inserting or reordering a cell therefore shifts every
                    // later image by one entry.
                    this.pop_Creature_11.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_12.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_13.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_14.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_21.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_22.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_23.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_24.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_31.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_32.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_33.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_34.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_42.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_43.Source = GLists.CrData[ImageStart].Image;
                    break;
                // The neutral group takes 15 entries starting at 126, which is exactly 9 * 14,
                // where the nine towns end. Cell 41 is turned on and filled in order between cells
                // 22 and 23, so it gets CrData[132] and cells 23 to 43 get 133 to 140. The three
                // cover rectangles are shown only for this group; every other case hides them.
                case 9: //neutral
                    this.HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    this.HighlightRect.Visibility = Visibility.Visible;
                    this.pop_Creature_41.Visibility = Visibility.Visible;
                    this.pop_Creature_44.Visibility = Visibility.Hidden;
                    this.pop_Creature_51.Visibility = Visibility.Hidden;
                    this.pop_Creature_52.Visibility = Visibility.Hidden;
                    this.pop_Creature_53.Visibility = Visibility.Hidden;
                    this.CoveRect1.Visibility = Visibility.Visible;
                    this.CoveRect2.Visibility = Visibility.Visible;
                    this.CoveRect3.Visibility = Visibility.Visible;
                    this.pop_Creature_Btn_41.IsEnabled = true;
                    this.pop_Creature_Btn_44.IsEnabled = false;
                    this.pop_Creature_Btn_51.IsEnabled = false;
                    this.pop_Creature_Btn_52.IsEnabled = false;
                    // This start is fixed rather than computed from TownInPopup, so it must match
                    // the number of entries the nine towns take.
                    ImageStart = 126;

                    this.pop_Creature_11.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_12.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_13.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_14.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_21.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_22.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_41.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_23.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_24.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_31.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_32.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_33.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_34.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_42.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_43.Source = GLists.CrData[ImageStart].Image;
                    break;
                // Summons take 16 entries starting at 141, which is 126 + 15, where the neutral
                // run ends. Cells 41 and 44 are shown and their buttons enabled, so all four cells
                // of row 4 are filled: 41 to 44 get 153 to 156.
                case 10: //Summons
                    this.HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    this.HighlightRect.Visibility = Visibility.Visible;
                    this.pop_Creature_41.Visibility = Visibility.Visible;
                    this.pop_Creature_44.Visibility = Visibility.Visible;
                    this.pop_Creature_51.Visibility = Visibility.Hidden;
                    this.pop_Creature_52.Visibility = Visibility.Hidden;
                    this.pop_Creature_53.Visibility = Visibility.Hidden;
                    this.CoveRect1.Visibility = Visibility.Hidden;
                    this.CoveRect2.Visibility = Visibility.Hidden;
                    this.CoveRect3.Visibility = Visibility.Hidden;
                    this.pop_Creature_Btn_41.IsEnabled = true;
                    this.pop_Creature_Btn_44.IsEnabled = true;
                    this.pop_Creature_Btn_51.IsEnabled = false;
                    this.pop_Creature_Btn_52.IsEnabled = false;
                    ImageStart = 141;

                    this.pop_Creature_11.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_12.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_13.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_14.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_21.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_22.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_23.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_24.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_31.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_32.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_33.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_34.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_41.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_42.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_43.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_44.Source = GLists.CrData[ImageStart].Image;
                    break;
                // The last group takes 18 entries starting at 157, which is 141 + 16. It adds
                // cells 51 and 52 with their buttons, and those two cells get 173 and 174.
                case 11: //Outposts/Bank/Sorcerers
                    this.HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    this.HighlightRect.Visibility = Visibility.Visible;
                    this.pop_Creature_41.Visibility = Visibility.Visible;
                    this.pop_Creature_44.Visibility = Visibility.Visible;
                    this.pop_Creature_51.Visibility = Visibility.Visible;
                    this.pop_Creature_52.Visibility = Visibility.Visible;
                    this.CoveRect1.Visibility = Visibility.Hidden;
                    this.CoveRect2.Visibility = Visibility.Hidden;
                    this.CoveRect3.Visibility = Visibility.Hidden;
                    this.pop_Creature_Btn_41.IsEnabled = true;
                    this.pop_Creature_Btn_44.IsEnabled = true;
                    this.pop_Creature_Btn_51.IsEnabled = true;
                    this.pop_Creature_Btn_52.IsEnabled = true;
                    // Adding or removing a creature in any earlier group would shift this start
                    // and the fixed starts for groups 9 and 10.
                    ImageStart = 157;

                    this.pop_Creature_11.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_12.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_13.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_14.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_21.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_22.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_23.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_24.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_31.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_32.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_33.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_34.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_41.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_42.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_43.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_44.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_51.Source = GLists.CrData[ImageStart].Image;
                    ImageStart++;
                    this.pop_Creature_52.Source = GLists.CrData[ImageStart].Image;
                    break;
            }
        }
    }
}
