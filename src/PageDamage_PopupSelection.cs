/*
 * Turns a choice reported by the creature popup into a creature id, stores it in
 * GVars.Surrender.CreatureSlotId for the slot that opened the popup, and shows that slot's name,
 * image and input controls. Sender_Slot and TownInPopup are read from GVars.Surrender, so both
 * must be set before Popup_ReturnSelection runs. Slots 0 to 6 fill the numbered rows and then run
 * CalcSurrender. Slots 7 and 8 fill the left and right upper panels, get a product from UpdateAI,
 * and then run PrepareSim followed by CalcDamage. The remaining handlers select a text box's
 * contents on its first click, block non-digit typing, and toggle a hover image.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Text.RegularExpressions;

namespace h3assist
{
    /// <summary>
    /// Interaktionslogik für PageDamage.xaml
    /// </summary>
    public partial class PageDamage : Page
    {
        /// <summary>
        /// Selection is either a number that GetSelectedId turns into an id, 99 for a random
        /// creature, or -1 to keep the id already stored for the slot. Each case of the switch has
        /// the same steps and differs only in which controls it fills.
        /// </summary>
        private void Popup_ReturnSelection(int Selection)
        {
            // With no town chosen (TownInPopup -1), only 99 and -1 get past this check. For
            // example, Selection 3 returns here: nothing is stored and the popup stays visible.
            if (GVars.Surrender.TownInPopup == -1 && Selection != 99 && Selection != -1)
                return;

            // Assigned only inside the switch cases. It is never read after the switch, so a slot
            // outside 0 to 8 still compiles.
            int CreatureId;
            // Slot numbers map to controls: 0 to 6 go to dsName_1 to dsName_7, 7 goes to the left
            // upper panel and 8 to the right upper panel.
            switch (GVars.Surrender.Sender_Slot)
            {
                    case 0:
                    {
                        // With -1 the stored id is only re-shown, so the lookups below need a
                        // valid id already stored for this slot.
                        if (Selection == -1)
                            CreatureId = GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot];
                        else
                        {
                            // Any Selection other than -1 passes through GetSelectedId first, 99
                            // included. With TownInPopup 2, GetSelectedId(99) gives 28 + 99 = 127,
                            // and that value is written before the next step replaces it.
                            CreatureId = GetSelectedId(Selection);
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        // Overwrites both the local id and the stored id with a random one, so the
                        // value from GetSelectedId never reaches the controls.
                        if (Selection == 99)
                        {
                            CreatureId = GetRandomId();
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        dsName_1.Visibility = Visibility.Visible;
                        // Lang.Creature and GLists.CrData are indexed by the same id, so both must
                        // cover every id that GetSelectedId or GetRandomId can return.
                        dsName_1.Text = Lang.Creature[CreatureId].Name;
                        dsImage_1.Source = GLists.CrData[CreatureId].Image;
                        dsBtnA_1.Visibility = Visibility.Visible;
                        dsInput_1.Visibility = Visibility.Visible;
                        dsBtnB_1.Visibility = Visibility.Visible;
                        dsCost_1.Visibility = Visibility.Visible;
                        // Hidden rather than Collapsed, so the popup keeps its layout space while
                        // it is not shown.
                        ds_Popup.Visibility = Visibility.Hidden;

                        break;
                    }
                    // Same steps as slot 0, applied to the second row's controls.
                    case 1:
                    {
                        if (Selection == -1)
                            CreatureId = GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot];
                        else
                        {
                            CreatureId = GetSelectedId(Selection);
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        if (Selection == 99)
                        {
                            CreatureId = GetRandomId();
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        dsName_2.Visibility = Visibility.Visible;
                        dsName_2.Text = Lang.Creature[CreatureId].Name;
                        dsImage_2.Source = GLists.CrData[CreatureId].Image;
                        dsBtnA_2.Visibility = Visibility.Visible;
                        dsInput_2.Visibility = Visibility.Visible;
                        dsBtnB_2.Visibility = Visibility.Visible;
                        dsCost_2.Visibility = Visibility.Visible;
                        ds_Popup.Visibility = Visibility.Hidden;

                        break;
                    }
                    case 2:
                    {
                        if (Selection == -1)
                            CreatureId = GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot];
                        else
                        {
                            CreatureId = GetSelectedId(Selection);
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        if (Selection == 99)
                        {
                            CreatureId = GetRandomId();
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        dsName_3.Visibility = Visibility.Visible;
                        dsName_3.Text = Lang.Creature[CreatureId].Name;
                        dsImage_3.Source = GLists.CrData[CreatureId].Image;
                        dsBtnA_3.Visibility = Visibility.Visible;
                        dsInput_3.Visibility = Visibility.Visible;
                        dsBtnB_3.Visibility = Visibility.Visible;
                        dsCost_3.Visibility = Visibility.Visible;
                        ds_Popup.Visibility = Visibility.Hidden;

                        break;
                    }
                    case 3:
                    {
                        if (Selection == -1)
                            CreatureId = GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot];
                        else
                        {
                            CreatureId = GetSelectedId(Selection);
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        if (Selection == 99)
                        {
                            CreatureId = GetRandomId();
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        dsName_4.Visibility = Visibility.Visible;
                        dsName_4.Text = Lang.Creature[CreatureId].Name;
                        dsImage_4.Source = GLists.CrData[CreatureId].Image;
                        dsBtnA_4.Visibility = Visibility.Visible;
                        dsInput_4.Visibility = Visibility.Visible;
                        dsBtnB_4.Visibility = Visibility.Visible;
                        dsCost_4.Visibility = Visibility.Visible;
                        ds_Popup.Visibility = Visibility.Hidden;

                        break;
                    }
                    case 4:
                    {
                        if (Selection == -1)
                            CreatureId = GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot];
                        else
                        {
                            CreatureId = GetSelectedId(Selection);
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        if (Selection == 99)
                        {
                            CreatureId = GetRandomId();
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        dsName_5.Visibility = Visibility.Visible;
                        dsName_5.Text = Lang.Creature[CreatureId].Name;
                        dsImage_5.Source = GLists.CrData[CreatureId].Image;
                        dsBtnA_5.Visibility = Visibility.Visible;
                        dsInput_5.Visibility = Visibility.Visible;
                        dsBtnB_5.Visibility = Visibility.Visible;
                        dsCost_5.Visibility = Visibility.Visible;
                        ds_Popup.Visibility = Visibility.Hidden;

                        break;
                    }
                    case 5:
                    {
                        if (Selection == -1)
                            CreatureId = GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot];
                        else
                        {
                            CreatureId = GetSelectedId(Selection);
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        if (Selection == 99)
                        {
                            CreatureId = GetRandomId();
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        dsName_6.Visibility = Visibility.Visible;
                        dsName_6.Text = Lang.Creature[CreatureId].Name;
                        dsImage_6.Source = GLists.CrData[CreatureId].Image;
                        dsBtnA_6.Visibility = Visibility.Visible;
                        dsInput_6.Visibility = Visibility.Visible;
                        dsBtnB_6.Visibility = Visibility.Visible;
                        dsCost_6.Visibility = Visibility.Visible;
                        ds_Popup.Visibility = Visibility.Hidden;

                        break;
                    }
                    case 6:
                    {
                        if (Selection == -1)
                            CreatureId = GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot];
                        else
                        {
                            CreatureId = GetSelectedId(Selection);
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        if (Selection == 99)
                        {
                            CreatureId = GetRandomId();
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        dsName_7.Visibility = Visibility.Visible;
                        dsName_7.Text = Lang.Creature[CreatureId].Name;
                        dsImage_7.Source = GLists.CrData[CreatureId].Image;
                        dsBtnA_7.Visibility = Visibility.Visible;
                        dsInput_7.Visibility = Visibility.Visible;
                        dsBtnB_7.Visibility = Visibility.Visible;
                        dsCost_7.Visibility = Visibility.Visible;
                        ds_Popup.Visibility = Visibility.Hidden;

                        break;
                    }
                    case 7:
                    {
                        if (Selection == -1)
                            CreatureId = GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot];
                        else
                        {
                            CreatureId = GetSelectedId(Selection);
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        if (Selection == 99)
                        {
                            CreatureId = GetRandomId();
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        // Unlike the numbered rows, this panel also makes its image visible and
                        // has no cost field.
                        dsLeft_UpperName.Visibility = Visibility.Visible;
                        dsLeft_UpperName.Text = Lang.Creature[CreatureId].Name;
                        dsLeft_UpperImage.Source = GLists.CrData[CreatureId].Image;
                        dsLeft_UpperImage.Visibility = Visibility.Visible;
                        dsLeft_UpperBtnA.Visibility = Visibility.Visible;
                        dsLeft_UpperInput.Visibility = Visibility.Visible;
                        dsLeft_UpperBtnB.Visibility = Visibility.Visible;
                        // Reads the count currently typed in dsLeft_UpperInput. Side 0 is the left
                        // panel.
                        UpdateAI(0, CreatureId);
                        ds_Popup.Visibility = Visibility.Hidden;

                        break;
                    }
                    case 8:
                    {
                        if (Selection == -1)
                            CreatureId = GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot];
                        else
                        {
                            CreatureId = GetSelectedId(Selection);
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        if (Selection == 99)
                        {
                            CreatureId = GetRandomId();
                            GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] = CreatureId;
                        }

                        dsRight_UpperName.Visibility = Visibility.Visible;
                        dsRight_UpperName.Text = Lang.Creature[CreatureId].Name;
                        dsRight_UpperImage.Source = GLists.CrData[CreatureId].Image;
                        dsRight_UpperImage.Visibility = Visibility.Visible;
                        dsRight_UpperBtnA.Visibility = Visibility.Visible;
                        dsRight_UpperInput.Visibility = Visibility.Visible;
                        dsRight_UpperBtnB.Visibility = Visibility.Visible;
                        // Side 1 writes the product to ds_RightAi.
                        UpdateAI(1, CreatureId);
                        ds_Popup.Visibility = Visibility.Hidden;

                        break;
                    }
            }
            // The test is only on the number, so a negative slot also runs CalcSurrender. A slot
            // above 8 skips every case but still runs the simulation pair.
            if (GVars.Surrender.Sender_Slot <= 6)
                CalcSurrender();
            else
            {
                // PrepareSim runs before CalcDamage, in that order, every time a panel slot
                // changes.
                PrepareSim();
                CalcDamage();
            }
        }

        /// <summary>
        /// Shows the creature's Aivalue multiplied by the count in that side's input box. For
        /// example, Aivalue "100" and input "5" show 500.
        /// </summary>
        private void UpdateAI(int Side, int Id)
        {
            // Id -1 leaves the previous text and visibility of the field unchanged.
            if (Id == -1)
                return;

            int res;
            if (Side == 0)
            {
                // int.Parse throws FormatException if either string is empty or not an integer.
                // The product is plain int arithmetic.
                res = int.Parse(GLists.CrData[Id].Aivalue) * int.Parse(dsLeft_UpperInput.Text);
                ds_LeftAi.Text = res.ToString();
                ds_LeftAi.Visibility = Visibility.Visible;
            }
            else
            {
                res = int.Parse(GLists.CrData[Id].Aivalue) * int.Parse(dsRight_UpperInput.Text);
                ds_RightAi.Text = res.ToString();
                ds_RightAi.Visibility = Visibility.Visible;
            }
        }


        /// <summary>
        /// Turns a town index and a selection number into a creature index. Towns 0 to 8 use blocks
        /// of 14, while towns 9, 10 and 11 have their own bases and rules.
        /// </summary>
        private int GetSelectedId(int Selection)
        {
            int Town;
            switch (GVars.Surrender.TownInPopup)
            {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    {
                        // Both branches give the same result, because 0 * 14 is 0.
                        if (GVars.Surrender.TownInPopup == 0)
                            Town = 0;
                        else
                            Town = GVars.Surrender.TownInPopup * 14;

                        // Selections 13 and 14 are shifted down by one. With town 2 (base 28),
                        // selection 5 gives 33 and selection 14 gives 41.
                        if (Selection == 13 || Selection == 14)
                            return Town + Selection - 1;
                        else
                            return Town + Selection;
                    }
                    // The block starts at 126. Selections 0 to 5 give 126 to 131, and selection 12
                    // is placed at 132. Selections 6 to 11 move up by one to 133 to 138, and 13
                    // and 14 give 139 and 140.
                    case 9:
                    {
                        Town = 126;

                        if (Selection == 12)
                            return 132;
                        else if (Selection == 13 || Selection == 14)
                            return Town + Selection;
                        else if (Selection > 5)
                            return Town + Selection + 1;
                        else
                            return Town + Selection;
                    }
                    // Selection 3 gives 144.
                    case 10:
                        Town = 141;
                        return Town + Selection;
                    // Selection 14 gives 171.
                    case 11:
                        Town = 157;
                        return Town + Selection;
                    // Any other town index, including -1 (which only 99 reaches), returns index 0.
                    default:
                        return 0;
            }
        }

        private int GetRandomId()
        {
            // The upper bound of Next is exclusive, so the result is 0 to 174. It does not depend
            // on the town in the popup.
            return rnd.Next(0, 175);
        }

        private void Right_Click_Inside_Popup(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Marking the event handled and then calling SelectAll lets the next typed digits replace
        /// the whole value instead of adding to it.
        /// </summary>
        private void TextField_GotFocus(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                e.Handled = true;
                textBox.Focus();
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Acts only while the box does not yet hold keyboard focus. Later clicks reach the TextBox
        /// as usual, so the caret can still be placed.
        /// </summary>
        private void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            if (sender is TextBox textBox && !textBox.IsKeyboardFocusWithin)
            {
                // Handling the click stops the TextBox from placing the caret, which would clear
                // the selection that the focus handler makes.
                e.Handled = true;
                // Focusing raises GotFocus, and TextField_GotFocus then selects all the text.
                textBox.Focus();
            }
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Text that contains any character other than 0 to 9 is marked handled and so is not
            // inserted. For example, "7" goes through while "-" and "a" are dropped, so negative
            // numbers cannot be typed.
            e.Handled = Regex.IsMatch(e.Text, "[^0-9]+");
        }

        /// <summary>
        /// dsOpenerImage is visible only while the pointer is over the reset control.
        /// </summary>
        private void dsResetAll_MouseEnter(object sender, MouseEventArgs e)
        {
            dsOpenerImage.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hidden keeps the image's layout space, so nearby controls do not move when it
        /// disappears.
        /// </summary>
        private void dsResetAll_MouseLeave(object sender, MouseEventArgs e)
        {
            dsOpenerImage.Visibility = Visibility.Hidden;
        }
    }
}
