/*
 * Drives the six-row scroll table on the guards page and provides the numeric helpers used when
 * guardian results are calculated. Each row i of the table is bound to entry i of GLists.WScList
 * and to the g_Scroll_*_0(i+1) controls, with row 00 acting as the header.
 * ScrollRangesOverlapCheck writes each entry's CreatureEligible and Active flags, and
 * HeaderVisibilityCheckScroll reads those Active flags back, so it reflects whichever checks ran
 * most recently. The fill methods write names, values and quantities into the cells, while
 * ColorScrollResults and the collapse helpers set colours and visibility from GVars.Guardian
 * settings. The remaining methods compute treasure value, weekly growth, first-week quantity and
 * the goodie total from GVars.Guardian tables.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace h3assist
{
    public partial class PageGuards
    {
        /// <summary>
        /// Runs the overlap check on rows 0 through 5 in order, one unrolled block per row, so
        /// WScList must hold at least six entries. An in-range row is forced visible and drawn in
        /// Wheat. Any other row is drawn in Gray70 and has its visibility set from the Collapse
        /// flag. TotalRows is not read here; the row count is fixed at six.
        /// </summary>
        private void ColorScrollResults(int TotalRows)
        {
            // Placeholder written into the average cell when a row fails the value bounds.
            string _HYPHEN = "-";
            int Row = 0;

            #region Row 1
            // The check must run before the branch because it resets and then sets
            // CreatureEligible, which the else branch reads.
            if (ScrollRangesOverlapCheck(Row))
            {
                // In-range rows stay visible even when Collapse is on, because CollapseCheckScroll
                // is only called on the else path.
                g_Scroll_Grid_Scr_01.Visibility = Visibility.Visible;

                g_Scroll_Name_01.Foreground = Brushes.Wheat;
                g_Scroll_Value_01.Foreground = Brushes.Wheat;
                g_Scroll_Range_01.Foreground = Brushes.Wheat;
                g_Scroll_Avg_01.Foreground = Brushes.Wheat;
            }
            else
            {
                CollapseCheckScroll(0);

                g_Scroll_Name_01.Foreground = GVars.Gray70;
                g_Scroll_Value_01.Foreground = GVars.Gray70;
                g_Scroll_Range_01.Foreground = GVars.Gray70;
                g_Scroll_Avg_01.Foreground = GVars.Gray70;

                // CreatureEligible is 1 when the total is below the lower bound and 2 when it is
                // above the upper bound. When it is 0, the value is within bounds but the quantity
                // ranges do not overlap, so the range and average cells keep the text written by
                // the last fill.
                if (GLists.WScList[Row].CreatureEligible > 0)
                {
                    // Eligibility_Range is indexed directly by the flag, so it needs entries at
                    // positions 1 and 2.
                    g_Scroll_Range_01.Text = GVars.Guardian.Eligibility_Range[GLists.WScList[Row].CreatureEligible];
                    g_Scroll_Avg_01.Text = _HYPHEN;
                }
            }
            #endregion Row 1

            Row = 1;
            #region Row 2
            if (ScrollRangesOverlapCheck(Row))
            {
                g_Scroll_Grid_Scr_02.Visibility = Visibility.Visible;

                g_Scroll_Name_02.Foreground = Brushes.Wheat;
                g_Scroll_Value_02.Foreground = Brushes.Wheat;
                g_Scroll_Range_02.Foreground = Brushes.Wheat;
                g_Scroll_Avg_02.Foreground = Brushes.Wheat;
            }
            else
            {
                CollapseCheckScroll(1);

                g_Scroll_Name_02.Foreground = GVars.Gray70;
                g_Scroll_Value_02.Foreground = GVars.Gray70;
                g_Scroll_Range_02.Foreground = GVars.Gray70;
                g_Scroll_Avg_02.Foreground = GVars.Gray70;

                if (GLists.WScList[Row].CreatureEligible > 0)
                {
                    g_Scroll_Range_02.Text = GVars.Guardian.Eligibility_Range[GLists.WScList[Row].CreatureEligible];
                    g_Scroll_Avg_02.Text = _HYPHEN;
                }
            }
            #endregion Row 2

            Row = 2;
            #region Row 3
            if (ScrollRangesOverlapCheck(Row))
            {
                g_Scroll_Grid_Scr_03.Visibility = Visibility.Visible;

                g_Scroll_Name_03.Foreground = Brushes.Wheat;
                g_Scroll_Value_03.Foreground = Brushes.Wheat;
                g_Scroll_Range_03.Foreground = Brushes.Wheat;
                g_Scroll_Avg_03.Foreground = Brushes.Wheat;
            }
            else
            {
                CollapseCheckScroll(2);

                g_Scroll_Name_03.Foreground = GVars.Gray70;
                g_Scroll_Value_03.Foreground = GVars.Gray70;
                g_Scroll_Range_03.Foreground = GVars.Gray70;
                g_Scroll_Avg_03.Foreground = GVars.Gray70;

                if (GLists.WScList[Row].CreatureEligible > 0)
                {
                    g_Scroll_Range_03.Text = GVars.Guardian.Eligibility_Range[GLists.WScList[Row].CreatureEligible];
                    g_Scroll_Avg_03.Text = _HYPHEN;
                }
            }
            #endregion Row 3

            Row = 3;
            #region Row 4
            if (ScrollRangesOverlapCheck(Row))
            {
                g_Scroll_Grid_Scr_04.Visibility = Visibility.Visible;

                g_Scroll_Name_04.Foreground = Brushes.Wheat;
                g_Scroll_Value_04.Foreground = Brushes.Wheat;
                g_Scroll_Range_04.Foreground = Brushes.Wheat;
                g_Scroll_Avg_04.Foreground = Brushes.Wheat;
            }
            else
            {
                CollapseCheckScroll(3);

                g_Scroll_Name_04.Foreground = GVars.Gray70;
                g_Scroll_Value_04.Foreground = GVars.Gray70;
                g_Scroll_Range_04.Foreground = GVars.Gray70;
                g_Scroll_Avg_04.Foreground = GVars.Gray70;

                if (GLists.WScList[Row].CreatureEligible > 0)
                {
                    g_Scroll_Range_04.Text = GVars.Guardian.Eligibility_Range[GLists.WScList[Row].CreatureEligible];
                    g_Scroll_Avg_04.Text = _HYPHEN;
                }
            }
            #endregion Row 4

            Row = 4;
            #region Row 5
            if (ScrollRangesOverlapCheck(Row))
            {
                g_Scroll_Grid_Scr_05.Visibility = Visibility.Visible;

                g_Scroll_Name_05.Foreground = Brushes.Wheat;
                g_Scroll_Value_05.Foreground = Brushes.Wheat;
                g_Scroll_Range_05.Foreground = Brushes.Wheat;
                g_Scroll_Avg_05.Foreground = Brushes.Wheat;
            }
            else
            {
                CollapseCheckScroll(4);

                g_Scroll_Name_05.Foreground = GVars.Gray70;
                g_Scroll_Value_05.Foreground = GVars.Gray70;
                g_Scroll_Range_05.Foreground = GVars.Gray70;
                g_Scroll_Avg_05.Foreground = GVars.Gray70;

                if (GLists.WScList[Row].CreatureEligible > 0)
                {
                    g_Scroll_Range_05.Text = GVars.Guardian.Eligibility_Range[GLists.WScList[Row].CreatureEligible];
                    g_Scroll_Avg_05.Text = _HYPHEN;
                }
            }
            #endregion Row 5

            Row = 5;
            #region Row 6
            if (ScrollRangesOverlapCheck(Row))
            {
                g_Scroll_Grid_Scr_06.Visibility = Visibility.Visible;

                g_Scroll_Name_06.Foreground = Brushes.Wheat;
                g_Scroll_Value_06.Foreground = Brushes.Wheat;
                g_Scroll_Range_06.Foreground = Brushes.Wheat;
                g_Scroll_Avg_06.Foreground = Brushes.Wheat;
            }
            else
            {
                CollapseCheckScroll(5);

                g_Scroll_Name_06.Foreground = GVars.Gray70;
                g_Scroll_Value_06.Foreground = GVars.Gray70;
                g_Scroll_Range_06.Foreground = GVars.Gray70;
                g_Scroll_Avg_06.Foreground = GVars.Gray70;

                if (GLists.WScList[Row].CreatureEligible > 0)
                {
                    g_Scroll_Range_06.Text = GVars.Guardian.Eligibility_Range[GLists.WScList[Row].CreatureEligible];
                    g_Scroll_Avg_06.Text = _HYPHEN;
                }
            }
            #endregion Row 6

        }

        /// <summary>
        /// Maps a zero-based row index to that row's grid. The grid is collapsed when
        /// Guardian.Collapse is set and made visible otherwise. Any index outside 0 to 5 reaches
        /// the default case and changes nothing, which is what lets CollapseAllScroll pass larger
        /// counts.
        /// </summary>
        private void CollapseCheckScroll(int Row)
        {
            switch (Row)
            {
                case 0:
                    if (GVars.Guardian.Collapse)
                    {
                        g_Scroll_Grid_Scr_01.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Scroll_Grid_Scr_01.Visibility = Visibility.Visible;
                    }
                    break;
                case 1:
                    if (GVars.Guardian.Collapse)
                    {
                        g_Scroll_Grid_Scr_02.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Scroll_Grid_Scr_02.Visibility = Visibility.Visible;
                    }
                    break;
                case 2:
                    if (GVars.Guardian.Collapse)
                    {
                        g_Scroll_Grid_Scr_03.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Scroll_Grid_Scr_03.Visibility = Visibility.Visible;
                    }
                    break;
                case 3:
                    if (GVars.Guardian.Collapse)
                    {
                        g_Scroll_Grid_Scr_04.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Scroll_Grid_Scr_04.Visibility = Visibility.Visible;
                    }
                    break;
                case 4:
                    if (GVars.Guardian.Collapse)
                    {
                        g_Scroll_Grid_Scr_05.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Scroll_Grid_Scr_05.Visibility = Visibility.Visible;
                    }
                    break;
                case 5:
                    if (GVars.Guardian.Collapse)
                    {
                        g_Scroll_Grid_Scr_06.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Scroll_Grid_Scr_06.Visibility = Visibility.Visible;
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Handles only the header grid (row 00). In collapse mode, the header is shown only if at
        /// least one of the six WScList entries is Active. Otherwise the header is always visible.
        /// </summary>
        private void HeaderVisibilityCheckScroll()
        {
            if (GVars.Guardian.Collapse)
            {
                // Table Header
                if (GLists.WScList[0].Active || GLists.WScList[1].Active || GLists.WScList[2].Active || GLists.WScList[3].Active || GLists.WScList[4].Active || GLists.WScList[5].Active)
                {
                    g_Scroll_Grid_Scr_00.Visibility = Visibility.Visible;
                }
                else
                {
                    g_Scroll_Grid_Scr_00.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                g_Scroll_Grid_Scr_00.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Classifies one row and returns true only when the row is active. Both flags are cleared
        /// first, so a row never carries a result over from an earlier call. The bound checks run
        /// before the overlap test, which means a row outside the guardian value range is never
        /// marked Active.
        /// </summary>
        private bool ScrollRangesOverlapCheck(int Row)
        {        
            GLists.WScList[Row].CreatureEligible = 0;
            GLists.WScList[Row].Active = false;

            // Bounds are exclusive. A TotalValue equal to Lower_GuardianRangeValue or
            // Upper_GuardianRangeValue passes on to the overlap test.
            if (GLists.WScList[Row].TotalValue < GVars.Guardian.Lower_GuardianRangeValue)
            {
                GLists.WScList[Row].CreatureEligible = 1;
                return false;
            }

            if (GLists.WScList[Row].TotalValue > GVars.Guardian.Upper_GuardianRangeValue)
            {
                GLists.WScList[Row].CreatureEligible = 2;
                return false;
            }

            // This is an inclusive interval-overlap test between the row's Bell_Lower..Bell_Upper
            // and the creature's RangeMin_1w..RangeMax_1w. For example, bell 10–20 against range
            // 18–30 overlaps (18<=20 and 10<=30), but against 21–30 it fails (21>20). Touching
            // ends such as 20–30 still count.
            if (GVars.Guardian.Creature_RangeMin_1w <= GLists.WScList[Row].Bell_Upper && GLists.WScList[Row].Bell_Lower <= GVars.Guardian.Creature_RangeMax_1w)
            {
                // Active
                GLists.WScList[Row].Active = true;
                return true;
            }

            // Reached when the value is within bounds but the ranges do not overlap. The method
            // returns false with CreatureEligible left at 0.
            return false;
        }

        /// <summary>
        /// Hides the header only in collapse mode, then applies the Collapse flag to rows 0 through
        /// TotalRows-1. With Collapse off, the rows are made visible and the header is left as it
        /// was.
        /// </summary>
        private void CollapseAllScroll(int TotalRows)
        {

            if (GVars.Guardian.Collapse)
            {
                g_Scroll_Grid_Scr_00.Visibility = Visibility.Collapsed;
            }

            // Counts above six pass through harmlessly, because CollapseCheckScroll ignores
            // indexes above 5.
            for (int i = 0; i < TotalRows; i++)
            {
                CollapseCheckScroll(i);
            }
        }

        /// <summary>
        /// Prepares the table before any quantities exist. It shows the header, writes each entry's
        /// name and TreasureValue, and puts a hyphen in every range and average cell. Like the
        /// other fill methods, it reads WScList indexes 0 to 5 and throws if the list is shorter.
        /// </summary>
        private void FillScrollFirstResults()
        {
            // The header is shown here regardless of the Collapse setting.
            // HeaderVisibilityCheckScroll or CollapseAllScroll can hide it again afterwards.
            g_Scroll_Grid_Scr_00.Visibility = Visibility.Visible;

            string _HYPHEN = "-";

            // creature names
            g_Scroll_Name_01.Text = GLists.WScList[0].Name;
            g_Scroll_Name_02.Text = GLists.WScList[1].Name;
            g_Scroll_Name_03.Text = GLists.WScList[2].Name;
            g_Scroll_Name_04.Text = GLists.WScList[3].Name;
            g_Scroll_Name_05.Text = GLists.WScList[4].Name;
            g_Scroll_Name_06.Text = GLists.WScList[5].Name;

            // creature values
            g_Scroll_Value_01.Text = GLists.WScList[0].TreasureValue.ToString();
            g_Scroll_Value_02.Text = GLists.WScList[1].TreasureValue.ToString();
            g_Scroll_Value_03.Text = GLists.WScList[2].TreasureValue.ToString();
            g_Scroll_Value_04.Text = GLists.WScList[3].TreasureValue.ToString();
            g_Scroll_Value_05.Text = GLists.WScList[4].TreasureValue.ToString();
            g_Scroll_Value_06.Text = GLists.WScList[5].TreasureValue.ToString();

            // quantity ranges, range zeroed
            g_Scroll_Range_01.Text = _HYPHEN;
            g_Scroll_Range_02.Text = _HYPHEN;
            g_Scroll_Range_03.Text = _HYPHEN;
            g_Scroll_Range_04.Text = _HYPHEN;
            g_Scroll_Range_05.Text = _HYPHEN;
            g_Scroll_Range_06.Text = _HYPHEN;

            // quantity average, quant average zeroed
            g_Scroll_Avg_01.Text = _HYPHEN;
            g_Scroll_Avg_02.Text = _HYPHEN;
            g_Scroll_Avg_03.Text = _HYPHEN;
            g_Scroll_Avg_04.Text = _HYPHEN;
            g_Scroll_Avg_05.Text = _HYPHEN;
            g_Scroll_Avg_06.Text = _HYPHEN;
        }

        /// <summary>
        /// Writes the computed results into all six rows. Unlike FillScrollFirstResults, it leaves
        /// header visibility alone and fills the range and average cells from QuantityRange and
        /// Quantity_Current.
        /// </summary>
        private void FillScrollResults()
        {
            // creature names
            g_Scroll_Name_01.Text = GLists.WScList[0].Name;
            g_Scroll_Name_02.Text = GLists.WScList[1].Name;
            g_Scroll_Name_03.Text = GLists.WScList[2].Name;
            g_Scroll_Name_04.Text = GLists.WScList[3].Name;
            g_Scroll_Name_05.Text = GLists.WScList[4].Name;
            g_Scroll_Name_06.Text = GLists.WScList[5].Name;

            // creature values
            g_Scroll_Value_01.Text = GLists.WScList[0].TreasureValue.ToString();
            g_Scroll_Value_02.Text = GLists.WScList[1].TreasureValue.ToString();
            g_Scroll_Value_03.Text = GLists.WScList[2].TreasureValue.ToString();
            g_Scroll_Value_04.Text = GLists.WScList[3].TreasureValue.ToString();
            g_Scroll_Value_05.Text = GLists.WScList[4].TreasureValue.ToString();
            g_Scroll_Value_06.Text = GLists.WScList[5].TreasureValue.ToString();

            // quantity range output
            g_Scroll_Range_01.Text = GLists.WScList[0].QuantityRange;
            g_Scroll_Range_02.Text = GLists.WScList[1].QuantityRange;
            g_Scroll_Range_03.Text = GLists.WScList[2].QuantityRange;
            g_Scroll_Range_04.Text = GLists.WScList[3].QuantityRange;
            g_Scroll_Range_05.Text = GLists.WScList[4].QuantityRange;
            g_Scroll_Range_06.Text = GLists.WScList[5].QuantityRange;

            // quantity average, quant average output
            g_Scroll_Avg_01.Text = GLists.WScList[0].Quantity_Current.ToString();
            g_Scroll_Avg_02.Text = GLists.WScList[1].Quantity_Current.ToString();
            g_Scroll_Avg_03.Text = GLists.WScList[2].Quantity_Current.ToString();
            g_Scroll_Avg_04.Text = GLists.WScList[3].Quantity_Current.ToString();
            g_Scroll_Avg_05.Text = GLists.WScList[4].Quantity_Current.ToString();
            g_Scroll_Avg_06.Text = GLists.WScList[5].Quantity_Current.ToString();
        }

        /// <summary>
        /// Sets the foreground of all twenty-four name, value, range and average cells to Gray70.
        /// ColorScrollResults then re-brightens the rows that pass the overlap check.
        /// </summary>
        private void ResetScrollToGray()
        {
            // names
            g_Scroll_Name_01.Foreground = GVars.Gray70;
            g_Scroll_Name_02.Foreground = GVars.Gray70;
            g_Scroll_Name_03.Foreground = GVars.Gray70;
            g_Scroll_Name_04.Foreground = GVars.Gray70;
            g_Scroll_Name_05.Foreground = GVars.Gray70;
            g_Scroll_Name_06.Foreground = GVars.Gray70;

            // values
            g_Scroll_Value_01.Foreground = GVars.Gray70;
            g_Scroll_Value_02.Foreground = GVars.Gray70;
            g_Scroll_Value_03.Foreground = GVars.Gray70;
            g_Scroll_Value_04.Foreground = GVars.Gray70;
            g_Scroll_Value_05.Foreground = GVars.Gray70;
            g_Scroll_Value_06.Foreground = GVars.Gray70;

            // quantity range output
            g_Scroll_Range_01.Foreground = GVars.Gray70;
            g_Scroll_Range_02.Foreground = GVars.Gray70;
            g_Scroll_Range_03.Foreground = GVars.Gray70;
            g_Scroll_Range_04.Foreground = GVars.Gray70;
            g_Scroll_Range_05.Foreground = GVars.Gray70;
            g_Scroll_Range_06.Foreground = GVars.Gray70;

            // quantity average, quant average output
            g_Scroll_Avg_01.Foreground = GVars.Gray70;
            g_Scroll_Avg_02.Foreground = GVars.Gray70;
            g_Scroll_Avg_03.Foreground = GVars.Gray70;
            g_Scroll_Avg_04.Foreground = GVars.Gray70;
            g_Scroll_Avg_05.Foreground = GVars.Gray70;
            g_Scroll_Avg_06.Foreground = GVars.Gray70;
        }

        /// <summary>
        /// The result is max(T − Index1[s], 0) × Index2[s] + max(T − Index3[s], 0) × Index4[s],
        /// where s is GuardStrength. Each term contributes only the part of the total above its
        /// threshold. For example, with Index1 2000, Index2 1, Index3 4000 and Index4 1, a total of
        /// 5000 gives 3000 + 1000 = 4000. A total at or below both thresholds gives 0. The final
        /// cast to int truncates any fractional part.
        /// </summary>
        private int CalcFinalTreasureValue(int TotalTreasureValue)
        {
            return (int)(((Math.Max(TotalTreasureValue - GVars.Guardian.Index1[GVars.Guardian.GuardStrength], 0)) * (GVars.Guardian.Index2[GVars.Guardian.GuardStrength])) + ((Math.Max(TotalTreasureValue - GVars.Guardian.Index3[GVars.Guardian.GuardStrength], 0)) * (GVars.Guardian.Index4[GVars.Guardian.GuardStrength])));
        }

        /// <summary>
        /// Applies a 10% compound increase once per week after the first, so the loop multiplies
        /// TotalWeeks−1 times. For example, Quantity 100 with three weeks gives 100 × 1.1 × 1.1 =
        /// 121. When TotalWeeks is 0 or 1, no multiplication happens and Quantity is returned
        /// unchanged. The cast truncates the result.
        /// </summary>
        private int GetWeekIncrease(int Quantity)
        {
            double WeekIncrease = Quantity;
            for (int c = 0; c < GVars.Guardian.TotalWeeks; c++)
            {
                // Skipping iteration 0 is what makes the exponent TotalWeeks−1 instead of
                // TotalWeeks.
                if (c != 0)
                {
                    WeekIncrease *= 1.1d;
                }
            }
            return (int)WeekIncrease;
        }

        /// <summary>
        /// Reverses the weekly growth to estimate the week-one quantity, dividing by 1.1 raised to
        /// the TotalWeeks−1 power and rounding up. Side 1 raises the result to at least 2, and Side
        /// 2 caps it at 100. Any other Side value returns 0.
        /// </summary>
        private int Get1stWeek_Quantity(int Quantity, int Side)
        {
            double Week1 = 0;
            switch (Side)
            {
                case 1:
                    // For example, Quantity 50 with two weeks gives 50 / 1.1 ≈ 45.45, which rounds
                    // up to 46. Since 46 is above 2, the result stays 46.
                    Week1 = Math.Max(Math.Ceiling(Quantity / Math.Pow(1.1d, GVars.Guardian.TotalWeeks - 1)), 2d);
                    break;
                case 2:
                    // For example, Quantity 200 with one week divides by 1.1^0 = 1, giving 200,
                    // which is then capped to 100.
                    Week1 = Math.Min(Math.Ceiling(Quantity / Math.Pow(1.1d, GVars.Guardian.TotalWeeks - 1)), 100d);
                    break;
            }
            return (int)Week1;
        }

        /// <summary>
        /// Adds the first ten GoodieSlotValue entries and skips negatives, so a negative entry
        /// counts as 0. For example, 100, −1, 50 and seven zeros sum to 150. The array must have at
        /// least ten entries.
        /// </summary>
        private int CalcGoodieSum()
        {
            int TotalGoodieValues = 0;
            for (int index = 0; index < 10; index++)
            {
                if (GVars.Guardian.GoodieSlotValue[index] < 0)
                {
                    TotalGoodieValues = TotalGoodieValues;
                }
                else
                {
                    TotalGoodieValues += GVars.Guardian.GoodieSlotValue[index];
                }
            }
            return TotalGoodieValues;
        }

        /// <summary>
        /// Recomputes the guardian results by calling CalcGuardians whenever a guard modifier
        /// changes.
        /// </summary>
        private void GuardsModifiersChanged()
        {
            CalcGuardians();
        }


    }
}
