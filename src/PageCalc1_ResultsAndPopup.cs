/*
 * Computes and shows two calculator panels on PageCalc1 and runs a popup for picking a creature.
 * Mk_Calc_results builds seven text slots from GVars.Calc.mk_Rates, scaled by GVars.Calc.mk_Owned
 * through Calc_ModifiedRate, and blanks the slot that matches GVars.Calc.mk_UpperSelection.
 * DCalc_results parses three numeric text boxes and writes three derived counts. Right_Click steps
 * those boxes in tens, and TextBox_PreviewTextInput accepts digits only. The popup state lives in
 * GVars.Surrender.TownInPopup: Popup_TownChanged fills the slot images from consecutive
 * GLists.CrData ids, GetSelectedId maps a clicked button back to the same id, and
 * Popup_ReturnSelection stores GVars.Calc.Creature_Id and loads that creature into the victim
 * slot.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;








namespace h3assist
{
    /// <summary>
    /// Interaction logic for PageCalc1.xaml
    /// </summary>
    public partial class PageCalc1 : Page
    {
        // ##############################################################################
        // Bereich Monster-Kalkulation:

        private void Mk_Calc_results()
        {

            //// Creature table: 0-Vamp(alive), 1-Vampy(undead), 2-Swordsmen, 3-Nightmare, 4-Requiem, 5-Beholder-Black/Green, 6-Maggot-Red/Pink, 7-Cyclops-King1/2

            switch (GVars.Calc.mk_UpperSelection)
            {
                // Each case blanks the slot at position selection plus one, so case 0 blanks
                // mk_lower01 and case 6 blanks mk_lower07. The other slots show "1/" followed by a
                // mode-1 rate. Slots that share a rate copy the text already built in an earlier
                // slot instead of computing it again, so the source slot must be assigned first.
                case 0:
                    mk_lower01.Text = "-"; // replaced by an emptyslot.
                    mk_lower02.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[4],1).ToString(); // Requiem
                    mk_lower03.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[3],1).ToString(); // Nightmare
                    mk_lower04.Text = mk_lower02.Text; // Requiem
                    mk_lower05.Text = mk_lower02.Text; // Requiem
                    mk_lower06.Text = mk_lower02.Text; // Requiem
                    // Mode 3 ignores the rate passed in and reads GVars.Calc.mk_RateSource25 at
                    // index mk_Owned - 1. The slot therefore shows a plain table number without
                    // the "1/" prefix.
                    mk_lower07.Text = Calc_ModifiedRate(GVars.Calc.mk_Rates[2], 3).ToString(); //25% rule
                    break;

                case 1:
                    mk_lower01.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[6], 1).ToString();
                    mk_lower02.Text = "-"; // replaced by an emptyslot.
                    mk_lower03.Text = mk_lower01.Text; // Maggot
                    mk_lower04.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[7],1).ToString(); // Cyclops-King2
                    mk_lower05.Text = mk_lower04.Text; // Cyclops-King2
                    mk_lower06.Text = mk_lower04.Text; // Cyclops-King2
                    // Mode 2 multiplies the rate instead of dividing it. With mk_Rates[5] = 6 and
                    // mk_Owned = 3 the factor is 2, so the slot shows 12, again without the "1/"
                    // prefix.
                    mk_lower07.Text = Calc_ModifiedRate(GVars.Calc.mk_Rates[5], 2).ToString(); //50% rule
                    break;

                case 2:
                    mk_lower01.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[3], 1).ToString(); // Nightmare
                    mk_lower02.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[4], 1).ToString(); // Requiem
                    mk_lower03.Text = "-";
                    mk_lower04.Text = mk_lower02.Text; // Requiem
                    mk_lower05.Text = mk_lower02.Text; // Requiem
                    mk_lower06.Text = mk_lower02.Text; // Requiem
                    mk_lower07.Text = Calc_ModifiedRate(GVars.Calc.mk_Rates[2], 3).ToString(); //25% rule
                    break;

                case 3:
                    mk_lower01.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[6], 1).ToString(); // Maggot
                    mk_lower02.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[7],1).ToString(); // Cyclops-King2
                    mk_lower03.Text = mk_lower01.Text; // Maggot
                    mk_lower04.Text = "-"; // replaced by an emptyslot.
                    mk_lower05.Text = mk_lower02.Text; // Cyclops-King2
                    mk_lower06.Text = mk_lower02.Text; // Cyclops-King2
                    mk_lower07.Text = Calc_ModifiedRate(GVars.Calc.mk_Rates[5], 2).ToString(); //50% rule
                    break;

                case 4:
                    mk_lower01.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[6], 1).ToString(); // Maggot
                    mk_lower02.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[7], 1).ToString(); // Cyclops-King2
                    mk_lower03.Text = mk_lower01.Text; // Maggot
                    mk_lower04.Text = mk_lower02.Text; // Cyclops-King2
                    mk_lower05.Text = "-"; // replaced by an emptyslot.
                    mk_lower06.Text = mk_lower02.Text; // Cyclops-King2
                    mk_lower07.Text = Calc_ModifiedRate(GVars.Calc.mk_Rates[5], 2).ToString(); //50% rule
                    break;

                case 5:
                    mk_lower01.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[6], 1).ToString(); // Maggot
                    mk_lower02.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[7], 1).ToString(); // Cyclops-King2
                    mk_lower03.Text = mk_lower01.Text; // Maggot
                    mk_lower04.Text = mk_lower02.Text; // Cyclops-King2
                    mk_lower05.Text = mk_lower02.Text; // Cyclops-King2
                    mk_lower06.Text = "-"; // replaced by an emptyslot.
                    mk_lower07.Text = Calc_ModifiedRate(GVars.Calc.mk_Rates[5], 2).ToString(); //50% rule
                    break;

                case 6:
                    // Only this case uses rates 0 and 1. It is also the only case where slot 07 is
                    // blanked rather than computed.
                    mk_lower01.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[0], 1).ToString(); // Vamp(alive)
                    mk_lower02.Text = "1/" + Calc_ModifiedRate(GVars.Calc.mk_Rates[1], 1).ToString(); // Vampy(undead)
                    mk_lower03.Text = mk_lower01.Text; // Vamp(alive)
                    mk_lower04.Text = mk_lower02.Text; // Vampy(undead)
                    mk_lower05.Text = mk_lower02.Text; // Vampy(undead)
                    mk_lower06.Text = mk_lower02.Text; // Vampy(undead)
                    mk_lower07.Text = "-"; // replaced by an emptyslot.
                    break;

            }

        } // Ende Sub


        /// <summary>
        /// Scales a rate by a factor of 1 + 0.5 for each owned item beyond the first. mk_Owned = 1
        /// gives factor 1, 2 gives 1.5, and 3 gives 2. Modes 1 and 2 differ only in dividing or
        /// multiplying, and any mode other than 1, 2 or 3 returns 0.
        /// </summary>
        private int Calc_ModifiedRate(double Rate, int Mode)
        {
                switch(Mode)
                {
                case 1:// -1 da erste Burg ohne Austrudelung
                // Divides, then rounds halves away from zero. Rate 10 with mk_Owned 2 gives 10 /
                // 1.5 = 6.67, returned as 7. With mk_Owned 3 it gives exactly 5.
                return (int)Math.Round(Rate / (1 + 0.5 * (GVars.Calc.mk_Owned - 1)), MidpointRounding.AwayFromZero);
            
                case 2:
                // Math.Round without a midpoint option rounds halves to the nearest even integer.
                // Rate 3 with mk_Owned 2 gives 4.5 and returns 4. Rate 5 gives 7.5 and returns 8.
                return (int)Math.Round(Rate * (1 + 0.5 * (GVars.Calc.mk_Owned - 1)));

                case 3: 
                // This is a pure table lookup and Rate plays no part. mk_Owned must be at least 1
                // and no larger than the table's length for the index to exist.
                return (int)GVars.Calc.mk_RateSource25[GVars.Calc.mk_Owned - 1];

                default: return 0;
                }
        }


        // ##############################################################################
        // Bereich Geist-Kalkulation:

        private void DCalc_results()
        {
            // int.Parse needs each box to hold an integer string, so none of the three boxes may
            // be empty when this runs. The digit-only input filter keeps signs and separators out.
            int Pitlords = int.Parse(dInput_Pitlords.Text);
            int Victims = int.Parse(dInput_Victims.Text);
            int VictimHealth = int.Parse(dInput_Victim_health.Text);

            // Any zero input sets all three results to "0" and returns early. This also keeps a
            // zero VictimHealth out of the division further down.
            if (Pitlords == 0 || Victims == 0 || VictimHealth == 0)
            {
                dResult_Demons.Text = "0";
                dResult_Victims_required.Text = "0";
                dResult_Victims_surplus.Text = "0";

                return;
            }

            // Both sides are compared as total health: all victims times their health against 50
            // per pitlord. The smaller total limits the result, which is counted in units of 35
            // health.
            int ResultVictimHealth = Victims * VictimHealth;
            int ResultPitlordsHealth = Pitlords*50;
            int ResultSkeltonHealthSingle = 35;

            ///...whereof necromancy basis is a comparison between demons and victims/resources:
            double NecromancyBasis = Math.Min(ResultVictimHealth, ResultPitlordsHealth);
            // Worked example: 10 pitlords give 500 and 20 victims of health 10 give 200. The basis
            // is 200, and floor(200 / 35) = 5.
            int ResultDemons = (int)Math.Floor(NecromancyBasis / ResultSkeltonHealthSingle);

            // The shown count is capped at the number of victims. For example, 2 victims of health
            // 100 with 10 pitlords give a basis of 200 and 5 units, shown as 2.
            int ResultDemonsSurplus = Math.Min(ResultDemons, Victims);
            // Converts the consumed health back into whole victims, rounding up. It uses the
            // uncapped ResultDemons times 35, not the capped value. The decimal cast makes the
            // division fractional before Ceiling. In the first example 175 / 10 = 17.5 becomes 18,
            // leaving 20 - 18 = 2 surplus victims.
            int ResultSkeletonTotal = (int)Math.Ceiling(ResultDemons* ResultSkeltonHealthSingle/ (decimal)VictimHealth);
            int ResultVictimsSurplus = Victims-ResultSkeletonTotal;

            dResult_Demons.Text = ResultDemonsSurplus.ToString();
            dResult_Victims_required.Text = ResultSkeletonTotal.ToString();
            dResult_Victims_surplus.Text = ResultVictimsSurplus.ToString();
        }

        /// <summary>
        /// Right-click handler for the stepper buttons and the victim slot. The sender is cast to
        /// Button and switched on its Name, so this handler must only be attached to Button
        /// elements. Each stepper changes its box by 10 and keeps it within 0..999.
        /// </summary>
        private void Right_Click(object sender, MouseButtonEventArgs e)
        {
            string ClickedButton = (sender as Button).Name;
            

            switch (ClickedButton)
            {
                case "dBtn11":
                    // The string check skips parsing when the box is already at the lower bound.
                    // Values below 10 snap to 0 rather than going negative: 7 becomes 0 and 25
                    // becomes 15.
                    if (dInput_Pitlords.Text != "0")
                    {
                        int tmpPitlords = int.Parse(dInput_Pitlords.Text);
                        if (tmpPitlords < 10)
                        {
                            tmpPitlords = 0;
                            dInput_Pitlords.Text = tmpPitlords.ToString();
                        }
                        else
                        {
                            tmpPitlords = tmpPitlords - 10;
                            dInput_Pitlords.Text = tmpPitlords.ToString();
                        }
                    }
                    break;

                case "dBtn12":
                    // Mirrors the decrement. Values above 989 snap to the 999 bound, so 995
                    // becomes 999 and 500 becomes 510.
                    if (dInput_Pitlords.Text != "999")
                    {
                        int tmpPitlords = int.Parse(dInput_Pitlords.Text);
                        if (tmpPitlords > 989)
                        {
                            tmpPitlords = 999;
                            dInput_Pitlords.Text = tmpPitlords.ToString();
                        }
                        else
                        {
                            tmpPitlords = tmpPitlords + 10;
                            dInput_Pitlords.Text = tmpPitlords.ToString();
                        }
                    }
                    break;

                // Same step-and-clamp pair as dBtn11 and dBtn12, applied to the victim count box.
                case "dBtn21":
                    if (dInput_Victims.Text != "0")
                    {
                        int tmpVictims = int.Parse(dInput_Victims.Text);
                        if (tmpVictims < 10)
                        {
                            tmpVictims = 0;
                            dInput_Victims.Text = tmpVictims.ToString();
                        }
                        else
                        {
                            tmpVictims = tmpVictims - 10;
                            dInput_Victims.Text = tmpVictims.ToString();
                        }
                    }
                    break;

                case "dBtn22":
                    if (dInput_Victims.Text != "999")
                    {
                        int tmpVictims = int.Parse(dInput_Victims.Text);
                        if (tmpVictims > 989)
                        {
                            tmpVictims = 999;
                            dInput_Victims.Text = tmpVictims.ToString();
                        }
                        else
                        {
                            tmpVictims = tmpVictims + 10;
                            dInput_Victims.Text = tmpVictims.ToString();
                        }
                    }
                    break;

                // Same step-and-clamp pair again, applied to the victim health box. A popup
                // selection also overwrites this box.
                case "dBtn31":
                    if (dInput_Victim_health.Text != "0")
                    {
                        int tmpVictimHealth = int.Parse(dInput_Victim_health.Text);
                        if (tmpVictimHealth < 10)
                        {
                            tmpVictimHealth = 0;
                            dInput_Victim_health.Text = tmpVictimHealth.ToString();
                        }
                        else
                        {
                            tmpVictimHealth = tmpVictimHealth - 10;
                            dInput_Victim_health.Text = tmpVictimHealth.ToString();
                        }
                    }
                    break;

                case "dBtn32":
                    if (dInput_Victim_health.Text != "999")
                    {
                        int tmpVictimHealth = int.Parse(dInput_Victim_health.Text);
                        if (tmpVictimHealth > 989)
                        {
                            tmpVictimHealth = 999;
                            dInput_Victim_health.Text = tmpVictimHealth.ToString();
                        }
                        else
                        {
                            tmpVictimHealth = tmpVictimHealth + 10;
                            dInput_Victim_health.Text = tmpVictimHealth.ToString();
                        }
                    }
                    break;

                // Right-clicking the victim slot clears the chosen creature and sets its health to
                // zero.
                case "dSelect_Victim":
                    RemoveSlot();

                    break;

                default:
                    break;
            }
        }





        // ##############################################################################
        // Reset Globals
        private void DResetAll()
        {
            // Pitlords remains
            dInput_Victims.Text = "0";
            // Zeroing both count and health makes a later DCalc_results take its zero path. Unlike
            // RemoveSlot, this leaves GVars.Calc.Creature_Id and the dName text unchanged and only
            // hides them.
            dInput_Victim_health.Text = "0";
            dVictim_Image.Visibility = Visibility.Hidden;
            dName.Visibility = Visibility.Hidden;
        }
        //##############################################################################

        // Only popup detail page for useradditional equipment on right click on mainscreen
        private void Pop_Right_Click(object sender, MouseButtonEventArgs e)
        {
            // Only opens SpeedPopup. The two handlers below set IsOpen back to false.
            SpeedPopup.IsOpen = true;
        }
        //##############################################################################

        // handle catch popup nowhere window closing - only select items.
        private void HandleButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Any mouse-button release routed to this handler closes the popup.
            SpeedPopup.IsOpen = false;
        }

        // handle popup when mouse leaves popup area
        private void HandleMouseLeave(object sender, MouseEventArgs e)
        {
            SpeedPopup.IsOpen = false;
        }

        // give hero homm theme selection to mark a single text field and release others form focus
        private void TextField_GotFocus(object sender, RoutedEventArgs e)
        {
            // Selecting all text on focus means the next keystroke replaces the whole value
            // instead of being inserted into it. Senders that are not a TextBox are ignored.
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                e.Handled = true;
                textBox.Focus();
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Works together with TextField_GotFocus. A mouse press on a TextBox without keyboard
        /// focus is marked handled, so the TextBox does not place the caret and undo the
        /// select-all. Focusing it here raises GotFocus, which selects everything. Once the box has
        /// focus, clicks pass through normally so the caret can be positioned.
        /// </summary>
        private void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null && !textBox.IsKeyboardFocusWithin)
            {
                e.Handled = true;
                textBox.Focus();
            }
        }

        //##############################################################################
        // allow numeric input only
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The pattern matches any non-digit character, and marking the event handled drops
            // that input. "7" passes, while "-", "," or "a" is rejected, so typing can only
            // produce non-negative integers, which the int.Parse calls above rely on.
            e.Handled = new Regex("[^0-9]+").IsMatch(e.Text);
        }

        //##############################################################################
        // make rect element clickable for Popup-Window
        private void Toggle_block01_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {

        }
        //##############################################################################
        // prepares PopupWindow
        private void PreparePopup()
        {
            // The slot images are filled for the current GVars.Surrender.TownInPopup before the
            // popup becomes visible. If that index is outside 0..11, Popup_TownChanged returns at
            // once and the images from the last redraw remain.
            Popup_TownChanged();
            ds_Popup.Visibility = Visibility.Visible;
        }
        //############################################################################################



        // ##############################################################################
        // Bereich Crature removing:
        //// Reduce health on removing creature and remove image from slot
        private void RemoveSlot()
        {
            // -1 marks that no creature is selected. Setting health to "0" makes the next
            // DCalc_results return zeros through its zero check.
            GVars.Calc.Creature_Id = -1;
            dVictim_Image.Visibility = Visibility.Hidden;
            dName.Visibility = Visibility.Hidden;
            dName.Text = "";
            dInput_Victim_health.Text = "0";
        }

        //##############################################################################
        // handles clicks on slots in popup window
        private void Left_Click_Inside_Popup(object sender, MouseButtonEventArgs e)
        {
            // The sender is cast to Button and dispatched on its Name. Town buttons pop_TownN set
            // town index N - 1 and redraw the slots. Creature buttons pop_Creature_Btn_RC map to
            // index (R - 1) * 4 + (C - 1): Btn_11 gives 0, Btn_23 gives 6 and Btn_52 gives 17.
            string SlotId = (sender as Button).Name;

            switch (SlotId)
            {
                case "pop_Town1":
                    GVars.Surrender.TownInPopup = 0;
                    Popup_TownChanged();
                    break;
                case "pop_Town2":
                    GVars.Surrender.TownInPopup = 1;
                    Popup_TownChanged();
                    break;
                case "pop_Town3":
                    GVars.Surrender.TownInPopup = 2;
                    Popup_TownChanged();
                    break;
                case "pop_Town4":
                    GVars.Surrender.TownInPopup = 3;
                    Popup_TownChanged();
                    break;
                case "pop_Town5":
                    GVars.Surrender.TownInPopup = 4;
                    Popup_TownChanged();
                    break;
                case "pop_Town6":
                    GVars.Surrender.TownInPopup = 5;
                    Popup_TownChanged();
                    break;
                case "pop_Town7":
                    GVars.Surrender.TownInPopup = 6;
                    Popup_TownChanged();
                    break;
                case "pop_Town8":
                    GVars.Surrender.TownInPopup = 7;
                    Popup_TownChanged();
                    break;
                case "pop_Town9":
                    GVars.Surrender.TownInPopup = 8;
                    Popup_TownChanged();
                    break;
                case "pop_Town10":
                    GVars.Surrender.TownInPopup = 9;
                    Popup_TownChanged();
                    break;
                case "pop_Town11":
                    GVars.Surrender.TownInPopup = 10;
                    Popup_TownChanged();
                    break;
                case "pop_Town12":
                    GVars.Surrender.TownInPopup = 11;
                    Popup_TownChanged();
                    break;

                case "pop_Creature_Btn_11":
                    Popup_ReturnSelection(0);
                    break;
                case "pop_Creature_Btn_12":
                    Popup_ReturnSelection(1);
                    break;
                case "pop_Creature_Btn_13":
                    Popup_ReturnSelection(2);
                    break;
                case "pop_Creature_Btn_14":
                    Popup_ReturnSelection(3);
                    break;
                case "pop_Creature_Btn_21":
                    Popup_ReturnSelection(4);
                    break;
                case "pop_Creature_Btn_22":
                    Popup_ReturnSelection(5);
                    break;
                case "pop_Creature_Btn_23":
                    Popup_ReturnSelection(6);
                    break;
                case "pop_Creature_Btn_24":
                    Popup_ReturnSelection(7);
                    break;
                case "pop_Creature_Btn_31":
                    Popup_ReturnSelection(8);
                    break;
                case "pop_Creature_Btn_32":
                    Popup_ReturnSelection(9);
                    break;
                case "pop_Creature_Btn_33":
                    Popup_ReturnSelection(10);
                    break;
                case "pop_Creature_Btn_34":
                    Popup_ReturnSelection(11);
                    break;
                case "pop_Creature_Btn_41":
                    Popup_ReturnSelection(12);
                    break;
                case "pop_Creature_Btn_42":
                    Popup_ReturnSelection(13);
                    break;
                case "pop_Creature_Btn_43":
                    Popup_ReturnSelection(14);
                    break;
                case "pop_Creature_Btn_44":
                    Popup_ReturnSelection(15);
                    break;
                case "pop_Creature_Btn_51":
                    Popup_ReturnSelection(16);
                    break;
                case "pop_Creature_Btn_52":
                    Popup_ReturnSelection(17);
                    break;
                case "pop_Creature_Btn_53":
                    // Index 99 asks for a random creature. Popup_ReturnSelection accepts it even
                    // when no town has been chosen.
                    Popup_ReturnSelection(99);
                    break;
                case "pop_Creature_Btn_54":
                    // Closes the popup and keeps the current selection as it is.
                    ds_Popup.Visibility = Visibility.Hidden;
                    break;


            }
        }

        //##############################################################################
        // redraw the creature slots of the popup window for the selected town
        private void Popup_TownChanged()
        {
            int FirstTownCreatureId;
            Image[] Slots;

            // Each case sets which extra slots and buttons are shown or enabled, the first
            // creature id, and the slot order. The loop at the end fills slot i with
            // GLists.CrData[first + i], and GetSelectedId must follow exactly the same order when
            // it maps clicks back to ids.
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
                    // HighlightRect moves to the grid row equal to the town index, marking the
                    // selected town.
                    HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    HighlightRect.Visibility = Visibility.Visible;
                    pop_Creature_41.Visibility = Visibility.Hidden;
                    pop_Creature_44.Visibility = Visibility.Hidden;
                    pop_Creature_51.Visibility = Visibility.Hidden;
                    pop_Creature_52.Visibility = Visibility.Hidden;
                    pop_Creature_53.Visibility = Visibility.Hidden;
                    CoveRect1.Visibility = Visibility.Hidden;
                    CoveRect2.Visibility = Visibility.Hidden;
                    CoveRect3.Visibility = Visibility.Hidden;
                    pop_Creature_Btn_41.IsEnabled = false;
                    pop_Creature_Btn_44.IsEnabled = false;
                    pop_Creature_Btn_51.IsEnabled = false;
                    pop_Creature_Btn_52.IsEnabled = false;

                    // Town t starts at id t * 14, and town 0 gets 0, which the formula would also
                    // give. Town 2 fills ids 28..41 and town 8 fills 112..125, ending just before
                    // conflux begins at 126.
                    if (GVars.Surrender.TownInPopup == 0) { FirstTownCreatureId = 0; } else { FirstTownCreatureId = (GVars.Surrender.TownInPopup) * 14; }

                    // Fourteen slots: rows 1 to 3 plus positions 42 and 43. This matches the
                    // buttons left enabled, while 41, 44 and row 5 stay hidden and their buttons
                    // disabled.
                    Slots = new Image[] { pop_Creature_11, pop_Creature_12, pop_Creature_13, pop_Creature_14,
                                          pop_Creature_21, pop_Creature_22, pop_Creature_23, pop_Creature_24,
                                          pop_Creature_31, pop_Creature_32, pop_Creature_33, pop_Creature_34,
                                          pop_Creature_42, pop_Creature_43 };
                    break;

                case 9: // conflux
                    HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    HighlightRect.Visibility = Visibility.Visible;
                    pop_Creature_41.Visibility = Visibility.Visible;
                    pop_Creature_44.Visibility = Visibility.Hidden;
                    pop_Creature_51.Visibility = Visibility.Hidden;
                    pop_Creature_52.Visibility = Visibility.Hidden;
                    pop_Creature_53.Visibility = Visibility.Hidden;
                    // CoveRect1 to CoveRect3 are shown only for this town and hidden in every
                    // other case.
                    CoveRect1.Visibility = Visibility.Visible;
                    CoveRect2.Visibility = Visibility.Visible;
                    CoveRect3.Visibility = Visibility.Visible;
                    pop_Creature_Btn_41.IsEnabled = true;
                    pop_Creature_Btn_44.IsEnabled = false;
                    pop_Creature_Btn_51.IsEnabled = false;
                    pop_Creature_Btn_52.IsEnabled = false;

                    // Conflux fills ids 126–140 into 15 slots, 132 into pop_Creature_41, the
                    // order GetSelectedId reads back.
                    FirstTownCreatureId = 126;
                    Slots = new Image[] { pop_Creature_11, pop_Creature_12, pop_Creature_13, pop_Creature_14,
                                          pop_Creature_21, pop_Creature_22, pop_Creature_41, pop_Creature_23, pop_Creature_24,
                                          pop_Creature_31, pop_Creature_32, pop_Creature_33, pop_Creature_34,
                                          pop_Creature_42, pop_Creature_43 };
                    break;

                case 10: //cove
                    HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    HighlightRect.Visibility = Visibility.Visible;
                    pop_Creature_41.Visibility = Visibility.Visible;
                    pop_Creature_44.Visibility = Visibility.Visible;
                    pop_Creature_51.Visibility = Visibility.Hidden;
                    pop_Creature_52.Visibility = Visibility.Hidden;
                    pop_Creature_53.Visibility = Visibility.Hidden;
                    CoveRect1.Visibility = Visibility.Hidden;
                    CoveRect2.Visibility = Visibility.Hidden;
                    CoveRect3.Visibility = Visibility.Hidden;
                    pop_Creature_Btn_41.IsEnabled = true;
                    pop_Creature_Btn_44.IsEnabled = true;
                    pop_Creature_Btn_51.IsEnabled = false;
                    pop_Creature_Btn_52.IsEnabled = false;

                    // Cove fills 16 slots with ids 141..156 in plain row order, including
                    // positions 41 and 44.
                    FirstTownCreatureId = 141;
                    Slots = new Image[] { pop_Creature_11, pop_Creature_12, pop_Creature_13, pop_Creature_14,
                                          pop_Creature_21, pop_Creature_22, pop_Creature_23, pop_Creature_24,
                                          pop_Creature_31, pop_Creature_32, pop_Creature_33, pop_Creature_34,
                                          pop_Creature_41, pop_Creature_42, pop_Creature_43, pop_Creature_44 };
                    break;

                case 11: //stronghold
                    HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    HighlightRect.Visibility = Visibility.Visible;
                    pop_Creature_41.Visibility = Visibility.Visible;
                    pop_Creature_44.Visibility = Visibility.Visible;
                    pop_Creature_51.Visibility = Visibility.Visible;
                    pop_Creature_52.Visibility = Visibility.Visible;
                    CoveRect1.Visibility = Visibility.Hidden;
                    CoveRect2.Visibility = Visibility.Hidden;
                    CoveRect3.Visibility = Visibility.Hidden;
                    pop_Creature_Btn_41.IsEnabled = true;
                    pop_Creature_Btn_44.IsEnabled = true;
                    pop_Creature_Btn_51.IsEnabled = true;
                    pop_Creature_Btn_52.IsEnabled = true;

                    // Stronghold fills 18 slots with ids 157..174. 174 is the highest id any town
                    // reaches here and also the top of GetRandomId's range.
                    FirstTownCreatureId = 157;
                    Slots = new Image[] { pop_Creature_11, pop_Creature_12, pop_Creature_13, pop_Creature_14,
                                          pop_Creature_21, pop_Creature_22, pop_Creature_23, pop_Creature_24,
                                          pop_Creature_31, pop_Creature_32, pop_Creature_33, pop_Creature_34,
                                          pop_Creature_41, pop_Creature_42, pop_Creature_43, pop_Creature_44,
                                          pop_Creature_51, pop_Creature_52 };
                    break;

                default:
                    // A town index outside 0..11, such as -1, leaves the slots and the highlight
                    // untouched.
                    return;
            }

            // fill the slots with consecutive creature images of the town
            for (int i = 0; i < Slots.Length; i++)
            {
                // The stronghold range requires GLists.CrData to hold at least 175 entries.
                Slots[i].Source = GLists.CrData[FirstTownCreatureId + i].Image;
            }
        }

        //##############################################################################

        // Return info from popup-click back to caller
        private void Popup_ReturnSelection(int Selection)
        {
            //Check if we have creature selection or random-selection
            // Check if we have town-selected: else GoTo...
            if (GVars.Surrender.TownInPopup == -1 && (Selection != 99)) return;

            // Past the guard above, either a town is set or the random button was pressed. The id
            // is then resolved by one of three paths, and every path except -1 stores it in
            // GVars.Calc.Creature_Id.
            int CreatureId;
            // Click on X just returns base of previous selection for redrawing
            if (Selection == -1)
            {
                // Reuses the stored id. This path needs Creature_Id to be a valid index rather
                // than the -1 that RemoveSlot writes.
                CreatureId = GVars.Calc.Creature_Id;
            }
                // Random-selection-button
                else if (Selection == 99)
                {
                    // The random pick ignores the selected town and can land on any id from 0 to
                    // 174.
                    CreatureId = GetRandomId();
                    GVars.Calc.Creature_Id = CreatureId;
                // Creature-selection-button
                }
                    // Calculate real-Id from Popup-Slot-Selection
                    else
                    {
                        // Translates the button index into a GLists.CrData id using the current
                        // town.
                        CreatureId = GetSelectedId(Selection);
                        GVars.Calc.Creature_Id = CreatureId;
                    }
            // Update SlotItem ImageData
            dVictim_Image.Source = GLists.CrData[CreatureId].Image;
            dVictim_Image.Visibility = Visibility.Visible;
            dName.Visibility = Visibility.Visible;
            dName.Text = Lang.Creature[CreatureId].Name;
            // Health is copied as text into the box that DCalc_results later parses, so it must be
            // an integer string. The popup is hidden only after the slot is filled.
            dInput_Victim_health.Text = GLists.CrData[CreatureId].Health;
            ds_Popup.Visibility = Visibility.Hidden;
        }
        //##############################################################################
        // get real creature-ID from selectedTown and selected Creature-position
        private int GetSelectedId(int Selection)
        {
            // This is the inverse of the slot order built in Popup_TownChanged. For every enabled
            // button, the id returned here equals the id whose image that button's slot shows.
            int FirstTownCreatureId;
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
                if (GVars.Surrender.TownInPopup == 0) { FirstTownCreatureId = 0; } else { FirstTownCreatureId = (GVars.Surrender.TownInPopup) * 14; }

                        // Buttons 42 and 43 (indices 13 and 14) occupy positions 12 and 13 of the
                        // slot array, hence the minus one. Button 41 (index 12) is disabled for
                        // these towns. Town 1 example: Btn_11 gives 14, and Btn_42 gives 14 + 12 =
                        // 26.
                        if (Selection == 13 || Selection == 14) { return FirstTownCreatureId + (Selection - 1); } // Shuttering due to 2 * gargoyl-image at position 13 and 14
                            else {return FirstTownCreatureId + Selection;}

            case 9: // conflux
                FirstTownCreatureId = 126;

                        // Btn_41 returns 132 because pop_Creature_41 is seventh in the conflux
                        // slot array.
                        if (Selection == 12) { return 132; } // Thunderbird
                        else
                        {
                            // Indices 13 and 14 (Btn_42 and Btn_43) give 139 and 140. Indices
                            // 6..11 skip over 132, so Btn_23 (index 6) gives 133. Indices 0..5
                            // give 126..131.
                            if (Selection == 13 || Selection == 14) { return FirstTownCreatureId + Selection; } // repeat last two images (8,9 <- 10,11) ... ~images
                              else {if (Selection>5) { return FirstTownCreatureId + Selection + 1; } else { return FirstTownCreatureId + Selection; }  } // linear progression of all images with 1 MISSING
                        }
            case 10://cove
                FirstTownCreatureId = 141;
                            // Cove and stronghold slots are filled in plain button order, so the
                            // index adds directly. Cove Btn_44 (index 15) gives 156.
                            return FirstTownCreatureId + Selection;

            case 11://stronghold
                FirstTownCreatureId = 157;
                            // Stronghold example: Btn_52 (index 17) gives 157 + 17 = 174.
                            return FirstTownCreatureId + Selection; // completely linear! ONLY 1*X*1te replaced with 2te*X*2te, where 1te is cave dragons, 2te is dungeons motley-colorded pitlord

    default:
                    // A town index outside 0..11 returns id 0.
                    return 0;
            }
        }
        //##############################################################################
        // get a random creature from the creaturenumber
        private int GetRandomId()
        {
            // The seed is the current millisecond, so there are only 1000 seeds, and calls made at
            // the same millisecond value return the same id. Next(0, 175) yields 0..174, the full
            // id range the popup fills.
            Random rnd = new Random(DateTime.Now.Millisecond);
            int RndSelection = rnd.Next(0, 175);
            return RndSelection;
        }

        private void Right_Click_Inside_Popup(object sender, MouseButtonEventArgs e)
        {
           
        }



    }
}
