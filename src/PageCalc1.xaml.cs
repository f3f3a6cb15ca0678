/*
 * Code-behind for a WPF page that shows a movement-cost table and other calculator inputs. The
 * constructor first builds the XAML controls, then routes text edits from four groups of boxes
 * (movement, experience, demons, markets) to one shared handler per group, and finally calls
 * SetInitialChoices. MFill_values copies eighteen numbers from GVars.Calc.mCost into nine rows of
 * paired cost boxes. MSet_Block_Vis reads nine flags from GVars.Calc.mVisible and, for each of the
 * nine rows, shows either its block or its shade.
 */
using System.Windows;
using System.Windows.Controls;

namespace h3assist
{
    public partial class PageCalc1 : Page
    {
        #region Init

        // CONSTRUCTOR
        public PageCalc1()
        {
            // This must run before the subscriptions below, because the named controls are only
            // assigned here; any earlier access would find them null and throw
            // NullReferenceException.
            InitializeComponent();

            // TEXT CHANGED
            // Movement
            mInput01_1.TextChanged += Movement_Input_Changed;
            // All nine rows, each with a _1 and a _2 box, share Movement_Input_Changed, so edits
            // in any cell, or in the hero box below, reach the same handler.
            mInput02_1.TextChanged += Movement_Input_Changed;
            mInput03_1.TextChanged += Movement_Input_Changed;
            mInput04_1.TextChanged += Movement_Input_Changed;
            mInput05_1.TextChanged += Movement_Input_Changed;
            mInput06_1.TextChanged += Movement_Input_Changed;
            mInput07_1.TextChanged += Movement_Input_Changed;
            mInput08_1.TextChanged += Movement_Input_Changed;
            mInput09_1.TextChanged += Movement_Input_Changed;
            mInput01_2.TextChanged += Movement_Input_Changed;
            mInput02_2.TextChanged += Movement_Input_Changed;
            mInput03_2.TextChanged += Movement_Input_Changed;
            mInput04_2.TextChanged += Movement_Input_Changed;
            mInput05_2.TextChanged += Movement_Input_Changed;
            mInput06_2.TextChanged += Movement_Input_Changed;
            mInput07_2.TextChanged += Movement_Input_Changed;
            mInput08_2.TextChanged += Movement_Input_Changed;
            mInput09_2.TextChanged += Movement_Input_Changed;
            mInput_hero.TextChanged += Movement_Input_Changed;

            // Exp
            xCurrentXp.TextChanged += Exp_Input_Changed;

            // Demons
            dInput_Pitlords.TextChanged += Demon_Input_Changed;
            // The three demon fields share one handler, so a change to any of them goes through
            // the same code path.
            dInput_Victims.TextChanged += Demon_Input_Changed;
            dInput_Victim_health.TextChanged += Demon_Input_Changed;

            // Markets
            Markets_Input.TextChanged += Market_Input_Changed;

            // Initialize
            SetInitialChoices();
        }

        // Everything else
        private void MFill_values()
        {
            // mCost is read as consecutive pairs, one pair per row: row n gets index 2(n-1) in its
            // _1 box and 2(n-1)+1 in its _2 box, so row 3 shows indices 4 and 5.
            mCost01_1.Text = GVars.Calc.mCost[0].ToString();
            mCost01_2.Text = GVars.Calc.mCost[1].ToString();
            mCost02_1.Text = GVars.Calc.mCost[2].ToString();
            mCost02_2.Text = GVars.Calc.mCost[3].ToString();
            mCost03_1.Text = GVars.Calc.mCost[4].ToString();
            mCost03_2.Text = GVars.Calc.mCost[5].ToString();
            mCost04_1.Text = GVars.Calc.mCost[6].ToString();
            mCost04_2.Text = GVars.Calc.mCost[7].ToString();
            mCost05_1.Text = GVars.Calc.mCost[8].ToString();
            mCost05_2.Text = GVars.Calc.mCost[9].ToString();
            mCost06_1.Text = GVars.Calc.mCost[10].ToString();
            mCost06_2.Text = GVars.Calc.mCost[11].ToString();
            mCost07_1.Text = GVars.Calc.mCost[12].ToString();
            mCost07_2.Text = GVars.Calc.mCost[13].ToString();
            mCost08_1.Text = GVars.Calc.mCost[14].ToString();
            mCost08_2.Text = GVars.Calc.mCost[15].ToString();
            mCost09_1.Text = GVars.Calc.mCost[16].ToString();
            // Row 9 reads the last pair, indices 16 and 17, so mCost needs at least eighteen
            // entries or this method throws IndexOutOfRangeException partway through, leaving
            // earlier rows already updated.
            mCost09_2.Text = GVars.Calc.mCost[17].ToString();
        }


        /// <summary>
        /// Row i (1 to 9) follows mVisible[i-1], and in every case exactly one of its shade or
        /// block is shown. Hidden, not Collapsed, keeps the hidden element's layout space, so the
        /// rows stay in place.
        /// </summary>
        private void MSet_Block_Vis()
        {
            // With mVisible[0] true, block 01 is shown and shade 01 hidden; with it false, the
            // shade is shown and the block hidden.
            if (GVars.Calc.mVisible[0])
            {
                mShade01.Visibility = Visibility.Hidden;
                mBlock01.Visibility = Visibility.Visible;
            }
            else
            {
                mShade01.Visibility = Visibility.Visible;
                mBlock01.Visibility = Visibility.Hidden;
            }

            if (GVars.Calc.mVisible[1])
            {
                mShade02.Visibility = Visibility.Hidden;
                mBlock02.Visibility = Visibility.Visible;
            }
            else
            {
                mShade02.Visibility = Visibility.Visible;
                mBlock02.Visibility = Visibility.Hidden;
            }
            
            if (GVars.Calc.mVisible[2])
            {
                mShade03.Visibility = Visibility.Hidden;
                mBlock03.Visibility = Visibility.Visible;
            }
            else
            {
                mShade03.Visibility = Visibility.Visible;
                mBlock03.Visibility = Visibility.Hidden;
            }

            if (GVars.Calc.mVisible[3])
            {
                mShade04.Visibility = Visibility.Hidden;
                mBlock04.Visibility = Visibility.Visible;
            }
            else
            {
                mShade04.Visibility = Visibility.Visible;
                mBlock04.Visibility = Visibility.Hidden;
            }

            if (GVars.Calc.mVisible[4])
            {
                mShade05.Visibility = Visibility.Hidden;
                mBlock05.Visibility = Visibility.Visible;
            }
            else
            {
                mShade05.Visibility = Visibility.Visible;
                mBlock05.Visibility = Visibility.Hidden;
            }

            if (GVars.Calc.mVisible[5])
            {
                mShade06.Visibility = Visibility.Hidden;
                mBlock06.Visibility = Visibility.Visible;
            }
            else
            {
                mShade06.Visibility = Visibility.Visible;
                mBlock06.Visibility = Visibility.Hidden;
            }

            if (GVars.Calc.mVisible[6])
            {
                mShade07.Visibility = Visibility.Hidden;
                mBlock07.Visibility = Visibility.Visible;
            }
            else
            {
                mShade07.Visibility = Visibility.Visible;
                mBlock07.Visibility = Visibility.Hidden;
            }

            if (GVars.Calc.mVisible[7])
            {
                mShade08.Visibility = Visibility.Hidden;
                mBlock08.Visibility = Visibility.Visible;
            }
            else
            {
                mShade08.Visibility = Visibility.Visible;
                mBlock08.Visibility = Visibility.Hidden;
            }

            // The ninth row reads index 8, so mVisible needs at least nine entries or this method
            // throws IndexOutOfRangeException.
            if (GVars.Calc.mVisible[8])
            {
                mShade09.Visibility = Visibility.Hidden;
                mBlock09.Visibility = Visibility.Visible;
            }
            else
            {
                mShade09.Visibility = Visibility.Visible;
                mBlock09.Visibility = Visibility.Hidden;
            }
        }

        #endregion

    }

}
