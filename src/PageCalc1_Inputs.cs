/*
 * Event handlers for a WPF calculator page. They read numbers from text boxes, store them in the
 * shared GVars.Calc arrays and fields, and then call the matching results method to refresh the
 * displays. Nine movement blocks each have two inputs, which map to GVars.Calc.mInput slots 0 to
 * 17, plus a hero value kept in mHero. MCalc_results weights each slot by its mCost entry and
 * shows the total and what is left of the hero value. Click handling either toggles a block and
 * its shade or steps one input by 10 within 0 to 99. Of the input handlers, only the movement one
 * returns early while GVars.HideTriggers is set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace h3assist
{
	/// <summary>
	/// Logica di interazione per PageCalc1.xaml
	/// </summary>
	public partial class PageCalc1 : Page
	{
        #region INPUT CALCULATOR //DISPLAY MOVEMENT POINTS SPENT AND REMAINING
        /// <summary>
        /// Dispatches on the sender's Name, so the XAML names must match these strings exactly, and
        /// an unmatched name falls to default and does nothing. Toggle names flip one of nine
        /// blocks. In mBtnNN_ab names, NN is the block, a picks its first or second input and b
        /// picks the direction (1 steps down, 2 steps up), so mBtn04_22 raises mInput04_2.
        /// </summary>
        private void MRight_Click(object sender, MouseButtonEventArgs e) //Display/hide the selected input field block, or step its values by 10
        {
            // The handler must only be attached to Buttons: the as-cast gives null for any other
            // sender, and reading Name would then fail.
            var tmp = sender as Button;
            switch (tmp.Name)
            {
                case "mToggle_block01_Button":
                    {
                        // mVisible[0] holds the shown state of block 1, and that block and its
                        // shade are always set to opposite visibilities, so exactly one of the two
                        // is visible after each click.
                        if (!GVars.Calc.mVisible[0])
                        {
                            GVars.Calc.mVisible[0] = true;
                            mBlock01.Visibility = Visibility.Visible;
                            mShade01.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            GVars.Calc.mVisible[0] = false;
                            mBlock01.Visibility = Visibility.Hidden;
                            mShade01.Visibility = Visibility.Visible;
                        }
                        break;
                    }
                // Block numbers map to mVisible indexes minus one, so block 02 uses mVisible[1],
                // up to block 09 using mVisible[8].
                case "mToggle_block02_Button":
                    {
                        if (!GVars.Calc.mVisible[1])
                        {
                            GVars.Calc.mVisible[1] = true;
                            mBlock02.Visibility = Visibility.Visible;
                            mShade02.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            GVars.Calc.mVisible[1] = false;
                            mBlock02.Visibility = Visibility.Hidden;
                            mShade02.Visibility = Visibility.Visible;
                        }
                        break;
                    }
                case "mToggle_block03_Button":
                    {
                        if (!GVars.Calc.mVisible[2])
                        {
                            GVars.Calc.mVisible[2] = true;
                            mBlock03.Visibility = Visibility.Visible;
                            mShade03.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            GVars.Calc.mVisible[2] = false;
                            mBlock03.Visibility = Visibility.Hidden;
                            mShade03.Visibility = Visibility.Visible;
                        }
                        break;
                    }
                case "mToggle_block04_Button":
                    {
                        if (!GVars.Calc.mVisible[3])
                        {
                            GVars.Calc.mVisible[3] = true;
                            mBlock04.Visibility = Visibility.Visible;
                            mShade04.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            GVars.Calc.mVisible[3] = false;
                            mBlock04.Visibility = Visibility.Hidden;
                            mShade04.Visibility = Visibility.Visible;
                        }
                        break;
                    }
                case "mToggle_block05_Button":
                    {
                        if (!GVars.Calc.mVisible[4])
                        {
                            GVars.Calc.mVisible[4] = true;
                            mBlock05.Visibility = Visibility.Visible;
                            mShade05.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            GVars.Calc.mVisible[4] = false;
                            mBlock05.Visibility = Visibility.Hidden;
                            mShade05.Visibility = Visibility.Visible;
                        }
                        break;
                    }
                case "mToggle_block06_Button":
                    {
                        if (!GVars.Calc.mVisible[5])
                        {
                            GVars.Calc.mVisible[5] = true;
                            mBlock06.Visibility = Visibility.Visible;
                            mShade06.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            GVars.Calc.mVisible[5] = false;
                            mBlock06.Visibility = Visibility.Hidden;
                            mShade06.Visibility = Visibility.Visible;
                        }
                        break;
                    }
                case "mToggle_block07_Button":
                    {
                        if (!GVars.Calc.mVisible[6])
                        {
                            GVars.Calc.mVisible[6] = true;
                            mBlock07.Visibility = Visibility.Visible;
                            mShade07.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            GVars.Calc.mVisible[6] = false;
                            mBlock07.Visibility = Visibility.Hidden;
                            mShade07.Visibility = Visibility.Visible;
                        }
                        break;
                    }
                case "mToggle_block08_Button":
                    {
                        if (!GVars.Calc.mVisible[7])
                        {
                            GVars.Calc.mVisible[7] = true;
                            mBlock08.Visibility = Visibility.Visible;
                            mShade08.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            GVars.Calc.mVisible[7] = false;
                            mBlock08.Visibility = Visibility.Hidden;
                            mShade08.Visibility = Visibility.Visible;
                        }
                        break;
                    }
                case "mToggle_block09_Button":
                    {
                        if (!GVars.Calc.mVisible[8])
                        {
                            GVars.Calc.mVisible[8] = true;
                            mBlock09.Visibility = Visibility.Visible;
                            mShade09.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            GVars.Calc.mVisible[8] = false;
                            mBlock09.Visibility = Visibility.Hidden;
                            mShade09.Visibility = Visibility.Visible;
                        }
                        break;
                    }
                // Each input gets a down and an up button. Both delegate to StepDown and StepUp,
                // which hold the clamping rules, so the buttons carry no values of their own.
                case "mBtn01_11": StepDown(mInput01_1); break;
                case "mBtn01_12": StepUp(mInput01_1); break;
                case "mBtn01_21": StepDown(mInput01_2); break;
                case "mBtn01_22": StepUp(mInput01_2); break;
                case "mBtn02_11": StepDown(mInput02_1); break;
                case "mBtn02_12": StepUp(mInput02_1); break;
                case "mBtn02_21": StepDown(mInput02_2); break;
                case "mBtn02_22": StepUp(mInput02_2); break;
                case "mBtn03_11": StepDown(mInput03_1); break;
                case "mBtn03_12": StepUp(mInput03_1); break;
                case "mBtn03_21": StepDown(mInput03_2); break;
                case "mBtn03_22": StepUp(mInput03_2); break;
                case "mBtn04_11": StepDown(mInput04_1); break;
                case "mBtn04_12": StepUp(mInput04_1); break;
                case "mBtn04_21": StepDown(mInput04_2); break;
                case "mBtn04_22": StepUp(mInput04_2); break;
                case "mBtn05_11": StepDown(mInput05_1); break;
                case "mBtn05_12": StepUp(mInput05_1); break;
                case "mBtn05_21": StepDown(mInput05_2); break;
                case "mBtn05_22": StepUp(mInput05_2); break;
                case "mBtn06_11": StepDown(mInput06_1); break;
                case "mBtn06_12": StepUp(mInput06_1); break;
                case "mBtn06_21": StepDown(mInput06_2); break;
                case "mBtn06_22": StepUp(mInput06_2); break;
                case "mBtn07_11": StepDown(mInput07_1); break;
                case "mBtn07_12": StepUp(mInput07_1); break;
                case "mBtn07_21": StepDown(mInput07_2); break;
                case "mBtn07_22": StepUp(mInput07_2); break;
                case "mBtn08_11": StepDown(mInput08_1); break;
                case "mBtn08_12": StepUp(mInput08_1); break;
                case "mBtn08_21": StepDown(mInput08_2); break;
                case "mBtn08_22": StepUp(mInput08_2); break;
                case "mBtn09_11": StepDown(mInput09_1); break;
                case "mBtn09_12": StepUp(mInput09_1); break;
                case "mBtn09_21": StepDown(mInput09_2); break;
                case "mBtn09_22": StepUp(mInput09_2); break;
                // Unknown names, including any other button routed here, are ignored without
                // touching state.
                default:
                    break;
            }
        }
        /// <summary>
        /// Works from the box's current text, which must parse as an int. Values under 10 go to 0
        /// rather than below it, so 7 becomes 0 and 25 becomes 15.
        /// </summary>
        private void StepDown(TextBox input) //Lower the value by 10, not below 0
        {
            // At the floor already, so the text is left untouched and no change is written back.
            if (input.Text == "0") return;
            int value = int.Parse(input.Text);
            if (value < 10) { value = 0; }
            else { value -= 10; }
            // The new value is written back as text, and the box is the only place this method
            // stores it.
            input.Text = value.ToString();
        }
        /// <summary>
        /// Caps at 99, the largest two-digit value. So 85 becomes 95, while 90 or 95 becomes 99
        /// instead of 100 or 105, and 89 reaches 99 through the plain +10 branch.
        /// </summary>
        private void StepUp(TextBox input) //Raise the value by 10, not above 99
        {
            // At the cap already, so nothing is parsed or rewritten.
            if (input.Text == "99") return;
            int value = int.Parse(input.Text);
            if (value > 89) { value = 99; }
            else { value += 10; }
            input.Text = value.ToString();
        }
        /// <summary>
        /// Writes "0" into groups of movement inputs chosen by Selection. 0 clears all nine blocks,
        /// 1 clears blocks 1 to 4, 2 clears blocks 5 to 7, 3 clears blocks 8 and 9, and any other
        /// value changes nothing. Only TextBox text is set here: this method itself writes neither
        /// GVars.Calc.mInput nor the result boxes.
        /// </summary>
        private void ResetBlocks(int Selection)
        {
            switch (Selection)
            {
                case (0):
                    {
                        // Case 0 covers exactly the union of cases 1, 2 and 3.
                        mInput01_1.Text = "0"; mInput01_2.Text = "0";
                        mInput02_1.Text = "0"; mInput02_2.Text = "0";
                        mInput03_1.Text = "0"; mInput03_2.Text = "0";
                        mInput04_1.Text = "0"; mInput04_2.Text = "0";
                        mInput05_1.Text = "0"; mInput05_2.Text = "0";
                        mInput06_1.Text = "0"; mInput06_2.Text = "0";
                        mInput07_1.Text = "0"; mInput07_2.Text = "0";
                        mInput08_1.Text = "0"; mInput08_2.Text = "0";
                        mInput09_1.Text = "0"; mInput09_2.Text = "0";
                        break;
                    }
                case (1):
                    {
                        mInput01_1.Text = "0"; mInput01_2.Text = "0";
                        mInput02_1.Text = "0"; mInput02_2.Text = "0";
                        mInput03_1.Text = "0"; mInput03_2.Text = "0";
                        mInput04_1.Text = "0"; mInput04_2.Text = "0";
                        break;
                    }
                case (2):
                    {
                        mInput05_1.Text = "0"; mInput05_2.Text = "0";
                        mInput06_1.Text = "0"; mInput06_2.Text = "0";
                        mInput07_1.Text = "0"; mInput07_2.Text = "0";
                        break;
                    }
                case (3):
                    {
                        mInput08_1.Text = "0"; mInput08_2.Text = "0";
                        mInput09_1.Text = "0"; mInput09_2.Text = "0";
                        break;
                    }
                default:
                    break;
            }
        }
        /// <summary>
        /// Maps each box to a fixed mInput slot. The first field of block N goes to slot 2(N-1) and
        /// the second to 2(N-1)+1, so mInput03_2 fills slot 5. MCalc_results relies on this
        /// interleaving when it pairs slot i with mCost[i].
        /// </summary>
        private void Movement_Input_Changed(object sender, RoutedEventArgs e) //Build up totals, verify input is valid
        {
            // While GVars.HideTriggers is set, the change is ignored entirely: neither the stored
            // slot nor the displayed totals are updated.
            if (GVars.HideTriggers) return;
            // The sender must be a TextBox, since its Name picks the slot to update.
            var tmp = sender as TextBox;
            switch (tmp.Name)
            {
                case "mInput01_1":
                    // An emptied box is refilled with "0" and selected, so the next keystroke
                    // replaces the zero. The slot is set to 0 directly instead of parsing the
                    // empty text.
                    if (tmp.Text == "")
                    {
                        mInput01_1.Text = "0";
                        mInput01_1.SelectAll();
                        GVars.Calc.mInput[0] = 0;
                    }
                    else
                    {
                        // Parses the box's text, which must hold an integer for int.Parse to
                        // succeed.
                        GVars.Calc.mInput[0] = int.Parse(mInput01_1.Text);
                    }
                    break;
                case "mInput02_1":
                    if (tmp.Text == "")
                    {
                        mInput02_1.Text = "0";
                        mInput02_1.SelectAll();
                        // Block 02's first field goes to slot 2, not 1, because slot 1 belongs to
                        // block 01's second field.
                        GVars.Calc.mInput[2] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[2] = int.Parse(mInput02_1.Text);
                    }
                    break;
                case "mInput03_1":
                    if (tmp.Text == "")
                    {
                        mInput03_1.Text = "0";
                        mInput03_1.SelectAll();
                        GVars.Calc.mInput[4] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[4] = int.Parse(mInput03_1.Text);
                    }
                    break;
                case "mInput04_1":
                    if (tmp.Text == "")
                    {
                        mInput04_1.Text = "0";
                        mInput04_1.SelectAll();
                        GVars.Calc.mInput[6] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[6] = int.Parse(mInput04_1.Text);
                    }
                    break;
                case "mInput05_1":
                    if (tmp.Text == "")
                    {
                        mInput05_1.Text = "0";
                        mInput05_1.SelectAll();
                        GVars.Calc.mInput[8] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[8] = int.Parse(mInput05_1.Text);
                    }
                    break;
                case "mInput06_1":
                    if (tmp.Text == "")
                    {
                        mInput06_1.Text = "0";
                        mInput06_1.SelectAll();
                        GVars.Calc.mInput[10] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[10] = int.Parse(mInput06_1.Text);
                    }
                    break;
                case "mInput07_1":
                    if (tmp.Text == "")
                    {
                        mInput07_1.Text = "0";
                        mInput07_1.SelectAll();
                        GVars.Calc.mInput[12] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[12] = int.Parse(mInput07_1.Text);
                    }
                    break;
                case "mInput08_1":
                    if (tmp.Text == "")
                    {
                        mInput08_1.Text = "0";
                        mInput08_1.SelectAll();
                        GVars.Calc.mInput[14] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[14] = int.Parse(mInput08_1.Text);
                    }
                    break;
                case "mInput09_1":
                    if (tmp.Text == "")
                    {
                        mInput09_1.Text = "0";
                        mInput09_1.SelectAll();
                        GVars.Calc.mInput[16] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[16] = int.Parse(mInput09_1.Text);
                    }
                    break;
                case "mInput01_2":
                    if (tmp.Text == "")
                    {
                        mInput01_2.Text = "0";
                        mInput01_2.SelectAll();
                        // The second fields fill the odd slots, 1 through 17, in block order.
                        GVars.Calc.mInput[1] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[1] = int.Parse(mInput01_2.Text);
                    }
                    break;
                case "mInput02_2":
                    if (tmp.Text == "")
                    {
                        mInput02_2.Text = "0";
                        mInput02_2.SelectAll();
                        GVars.Calc.mInput[3] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[3] = int.Parse(mInput02_2.Text);
                    }
                    break;
                case "mInput03_2":
                    if (tmp.Text == "")
                    {
                        mInput03_2.Text = "0";
                        mInput03_2.SelectAll();
                        GVars.Calc.mInput[5] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[5] = int.Parse(mInput03_2.Text);
                    }
                    break;
                case "mInput04_2":
                    if (tmp.Text == "")
                    {
                        mInput04_2.Text = "0";
                        mInput04_2.SelectAll();
                        GVars.Calc.mInput[7] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[7] = int.Parse(mInput04_2.Text);
                    }
                    break;
                case "mInput05_2":
                    if (tmp.Text == "")
                    {
                        mInput05_2.Text = "0";
                        mInput05_2.SelectAll();
                        GVars.Calc.mInput[9] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[9] = int.Parse(mInput05_2.Text);
                    }
                    break;
                case "mInput06_2":
                    if (tmp.Text == "")
                    {
                        mInput06_2.Text = "0";
                        mInput06_2.SelectAll();
                        GVars.Calc.mInput[11] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[11] = int.Parse(mInput06_2.Text);
                    }
                    break;
                case "mInput07_2":
                    if (tmp.Text == "")
                    {
                        mInput07_2.Text = "0";
                        mInput07_2.SelectAll();
                        GVars.Calc.mInput[13] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[13] = int.Parse(mInput07_2.Text);
                    }
                    break;
                case "mInput08_2":
                    if (tmp.Text == "")
                    {
                        mInput08_2.Text = "0";
                        mInput08_2.SelectAll();
                        GVars.Calc.mInput[15] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[15] = int.Parse(mInput08_2.Text);
                    }
                    break;
                case "mInput09_2":
                    if (tmp.Text == "")
                    {
                        mInput09_2.Text = "0";
                        mInput09_2.SelectAll();
                        GVars.Calc.mInput[17] = 0;
                    }
                    else
                    {
                        GVars.Calc.mInput[17] = int.Parse(mInput09_2.Text);
                    }
                    break;
                // The hero field is kept apart in mHero, the amount the weighted total is
                // subtracted from.
                case "mInput_hero":
                    if (tmp.Text == "")
                    {
                        mInput_hero.Text = "0";
                        mInput_hero.SelectAll();
                        GVars.Calc.mHero = 0;
                    }
                    else
                    {
                        GVars.Calc.mHero = int.Parse(mInput_hero.Text);
                    }
                    break;
                default:
                    break;
            }
            // Runs after every case, even an unmatched name, so the totals are rebuilt from all 18
            // stored slots rather than adjusted by the one that changed.
            MCalc_results();
        }
        #endregion //INPUT CALCULATOR

        #region EXP CALCULATOR //DISPLAY EXP NEEDED TO REACH CHOSEN LEVEL
        /// <summary>
        /// Unlike the route handler, this one does not check GVars.HideTriggers, so it always
        /// stores and recalculates. After an empty box is refilled, XCalc_results parses that 0.
        /// </summary>
        private void Exp_Input_Changed(object sender, RoutedEventArgs e) //Verify valid input, then update the results
        {
            // Only xCurrentXp is checked and refilled, whichever box raised the event.
            if (xCurrentXp.Text == "")
            {
                xCurrentXp.Text = "0";
                xCurrentXp.SelectAll();
            }
            // Recalculation runs on every call, whether or not the box was empty.
            XCalc_results();
        }
        #endregion //EXP CALCULATOR

        #region DEMON ESTIMATOR //DISPLAY TOTAL ACQUIRABLE EXP BASED ON PARAMETERS
        /// <summary>
        /// Stores the Pitlords, Victims and Victim_health boxes in dInput slots 0, 1 and 2, then
        /// recomputes. There is no GVars.HideTriggers check here, so every change is stored and
        /// recalculated.
        /// </summary>
        private void Demon_Input_Changed(object sender, RoutedEventArgs e) //Verify valid input, then update the results
        {
            var tmp = sender as TextBox;
            switch (tmp.Name)
            {
                case "dInput_Pitlords":
                    {
                        // Same empty-box rule as the movement inputs: write "0", select it so
                        // typing replaces it, and store 0 without parsing.
                        if (tmp.Text == "")
                        {
                            dInput_Pitlords.Text = "0";
                            dInput_Pitlords.SelectAll();
                            GVars.Calc.dInput[0] = 0;
                        }
                        else
                        {
                            GVars.Calc.dInput[0] = int.Parse(dInput_Pitlords.Text);
                        }
                        break;
                    }
                case "dInput_Victims":
                    {
                        if (tmp.Text == "")
                        {
                            dInput_Victims.Text = "0";
                            dInput_Victims.SelectAll();
                            GVars.Calc.dInput[1] = 0;
                        }
                        else
                        {
                            GVars.Calc.dInput[1] = int.Parse(dInput_Victims.Text);
                        }
                        break;
                    }
                case "dInput_Victim_health":
                    {
                        if (tmp.Text == "")
                        {
                            dInput_Victim_health.Text = "0";
                            dInput_Victim_health.SelectAll();
                            GVars.Calc.dInput[2] = 0;
                        }
                        else
                        {
                            GVars.Calc.dInput[2] = int.Parse(dInput_Victim_health.Text);
                        }
                        break;
                    }
                // Other senders store nothing but still lead to the recalculation below.
                default:
                    {
                        break;
                    }
            }
            // The results are rebuilt from all three stored slots, not only the one that changed.
            DCalc_results();
        }
        #endregion //DEMON ESTIMATOR

        #region MARKET QUEUE PROFITS
        /// <summary>
        /// The owned-market count falls back to 1, not 0, when its box is emptied. mk_Owned is then
        /// read back from the refilled text, so an emptied box stores 1. Only Markets_Input is
        /// read, whichever sender raised the event.
        /// </summary>
        private void Market_Input_Changed(object sender, RoutedEventArgs e)
        {
            if (Markets_Input.Text == "")
            {
                Markets_Input.Text = "1";
                Markets_Input.SelectAll();
            }
            // By this point the text is never empty, because the refill above runs first, but it
            // must still be an integer for int.Parse.
            GVars.Calc.mk_Owned = int.Parse(Markets_Input.Text);
            Mk_Calc_results();
        }
        #endregion //MARKET QUEUE

        /// <summary>
        /// Total is the sum of each of the 18 input slots times its mCost slot, and Rest is mHero
        /// minus that sum. For example, with slot 0 at 3 and mCost[0] at 100, and slot 1 at 2 and
        /// mCost[1] at 150, Total is 300 + 300 = 600. A hero value of 500 then gives a Rest of
        /// -100, shown in red.
        /// </summary>
        private void MCalc_results()
        {
            int Total = 0; int Rest = 0;
            // 18 is nine blocks times two fields, matching the slot mapping in
            // Movement_Input_Changed.
            for (int i = 0; i < 18; i++)
            {
                Total += GVars.Calc.mInput[i] * GVars.Calc.mCost[i];
            }
            // Rest can go negative: it is not clamped, so an overspend shows as a signed number.
            Rest = GVars.Calc.mHero - Total;
            mResult_Total.Text = Total.ToString();
            mResult_Remaining.Text = Rest.ToString();
            // A negative remainder means the inputs cost more than the hero value and is shown in
            // red. Zero or more is shown in wheat, and the colour is reset on each call so it
            // tracks the current value.
            if (Rest < 0) { mResult_Remaining.Foreground = Brushes.Red; }
            else { mResult_Remaining.Foreground = Brushes.Wheat; }
        }
    }
}
