/*
 * Highlights or greys out each row of the guard page's quest results table, one row per entry of
 * GLists.WQList. Row k (suffix _01 to _26) is driven by index k-1. The first four rows sit in Exp
 * grids, the next four in Gold grids, and the remaining eighteen in Cr grids, which carry an extra
 * Qty label. For each row the result of QuestRangesOverlapCheck picks the path. On true, the row's
 * grid is made visible and its labels turn Wheat. On false, the row index goes to
 * CollapseCheckQuest, the labels turn GVars.Gray70, and the range cell may be filled from
 * GVars.Guardian.Eligibility_Range. TotalRows only limits rows 23 to 25; the first 22 rows are
 * always processed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace h3assist
{
    public partial class PageGuards : Page
    {
        /// <summary>
        /// Walks the rows strictly in order, keeping the running index Q in step with the literal
        /// index passed to CollapseCheckQuest in each block. Rows 1 to 22 run whatever TotalRows
        /// is. Rows 23, 24 and 25 are each guarded by a TotalRows check, and the method returns at
        /// the first check that fails. Any row that takes the false branch with a positive
        /// CreatureEligible reads GLists.WQList[Q], so WQList needs an entry at every such index.
        /// </summary>
        private void ColorQuestResults(int TotalRows)
        {
            // This placeholder goes into the Avg cell whenever the Range cell is filled from the
            // eligibility table, so that row shows no average beside a range taken from the table.
            const string N = "-";
            // Q counts from 0 to 25, always one less than the two-digit suffix of the controls it
            // drives (Q 0 drives the _01 controls). It is the argument to QuestRangesOverlapCheck
            // and the index into WQList.
            int Q = 0;
            // The overlap test alone decides the branch; the Wheat branch never touches the Range
            // or Avg text.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                // Only this branch sets Visibility itself. The false branch passes the same row
                // index to CollapseCheckQuest and leaves the grid's visibility to that call.
                g_Quest_Grid_Exp_01.Visibility = Visibility.Visible;
                g_Quest_Name_01.Foreground = Brushes.Wheat;
                g_Quest_Value_01.Foreground = Brushes.Wheat;
                g_Quest_Range_01.Foreground = Brushes.Wheat;
                g_Quest_Avg_01.Foreground = Brushes.Wheat;
            }
            else
            {
                // The literal 0 equals Q at this point; the same pairing holds for every later
                // block (1 with Q 1, and so on up to 25).
                CollapseCheckQuest(0);
                // Both branches set all four foregrounds, so a row that switched state since an
                // earlier call does not keep its old colour.
                g_Quest_Name_01.Foreground = GVars.Gray70;
                g_Quest_Value_01.Foreground = GVars.Gray70;
                g_Quest_Range_01.Foreground = GVars.Gray70;
                g_Quest_Avg_01.Foreground = GVars.Gray70;

                // A CreatureEligible of 0 or less skips the text update, leaving Range and Avg
                // with whatever was written to them before this method ran. For example, a value
                // of 3 puts Eligibility_Range[3] into the Range cell and "-" into the Avg cell.
                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    // CreatureEligible is used directly as an index into Eligibility_Range, so it
                    // must lie inside that array's bounds.
                    g_Quest_Range_01.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_01.Text = N;
                }
            }
            // Q is now 1, the index for the second Exp row (_02 controls).
            Q++;


            // The second Exp row follows the same pattern: visible and Wheat on overlap, otherwise
            // collapsed and grey.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Exp_02.Visibility = Visibility.Visible;
                g_Quest_Name_02.Foreground = Brushes.Wheat;
                g_Quest_Value_02.Foreground = Brushes.Wheat;
                g_Quest_Range_02.Foreground = Brushes.Wheat;
                g_Quest_Avg_02.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 1 matches Q, and both refer to the _02 row.
                CollapseCheckQuest(1);
                g_Quest_Name_02.Foreground = GVars.Gray70;
                g_Quest_Value_02.Foreground = GVars.Gray70;
                g_Quest_Range_02.Foreground = GVars.Gray70;
                g_Quest_Avg_02.Foreground = GVars.Gray70;

                // Reads the same WQList entry, index 1, that the overlap check just tested.
                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_02.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_02.Text = N;
                }
            }
            // Q is now 2, for the third Exp row.
            Q++;


            // Third Exp row, _03 controls, index 2.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Exp_03.Visibility = Visibility.Visible;
                g_Quest_Name_03.Foreground = Brushes.Wheat;
                g_Quest_Value_03.Foreground = Brushes.Wheat;
                g_Quest_Range_03.Foreground = Brushes.Wheat;
                g_Quest_Avg_03.Foreground = Brushes.Wheat;
            }
            else
            {
                // The row index handed over is 2, matching Q.
                CollapseCheckQuest(2);
                g_Quest_Name_03.Foreground = GVars.Gray70;
                g_Quest_Value_03.Foreground = GVars.Gray70;
                g_Quest_Range_03.Foreground = GVars.Gray70;
                g_Quest_Avg_03.Foreground = GVars.Gray70;

                // The table text is written only when CreatureEligible is positive; otherwise the
                // _03 Range and Avg cells stay unchanged.
                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_03.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_03.Text = N;
                }
            }
            // Q is now 3, for the last of the four Exp rows.
            Q++;


            // Fourth Exp row, _04 controls, index 3.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Exp_04.Visibility = Visibility.Visible;
                g_Quest_Name_04.Foreground = Brushes.Wheat;
                g_Quest_Value_04.Foreground = Brushes.Wheat;
                g_Quest_Range_04.Foreground = Brushes.Wheat;
                g_Quest_Avg_04.Foreground = Brushes.Wheat;
            }
            else
            {
                // Row index 3, the last one backed by an Exp grid.
                CollapseCheckQuest(3);
                g_Quest_Name_04.Foreground = GVars.Gray70;
                g_Quest_Value_04.Foreground = GVars.Gray70;
                g_Quest_Range_04.Foreground = GVars.Gray70;
                g_Quest_Avg_04.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_04.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_04.Text = N;
                }
            }
            // Q is now 4. From here the grids switch to the Gold set while the label suffixes keep
            // counting: index 4 uses g_Quest_Grid_Gold_01 with the _05 labels.
            Q++;


            // First Gold row; note that the grid number (01) and the label number (05) differ.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                // Gold grid 01 pairs with label row 05; likewise Gold 02 pairs with 06, Gold 03
                // with 07 and Gold 04 with 08.
                g_Quest_Grid_Gold_01.Visibility = Visibility.Visible;
                g_Quest_Name_05.Foreground = Brushes.Wheat;
                g_Quest_Value_05.Foreground = Brushes.Wheat;
                g_Quest_Range_05.Foreground = Brushes.Wheat;
                g_Quest_Avg_05.Foreground = Brushes.Wheat;
            }
            else
            {
                // Row index 4, the first Gold row, still follows the one-less-than-suffix rule.
                CollapseCheckQuest(4);
                g_Quest_Name_05.Foreground = GVars.Gray70;
                g_Quest_Value_05.Foreground = GVars.Gray70;
                g_Quest_Range_05.Foreground = GVars.Gray70;
                g_Quest_Avg_05.Foreground = GVars.Gray70;

                // As in the Exp rows, the eligibility range is written only for a positive
                // CreatureEligible at WQList[4].
                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_05.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_05.Text = N;
                }
            }
            // Q is now 5, for Gold grid 02 and the _06 labels.
            Q++;


            // Second Gold row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Gold_02.Visibility = Visibility.Visible;
                g_Quest_Name_06.Foreground = Brushes.Wheat;
                g_Quest_Value_06.Foreground = Brushes.Wheat;
                g_Quest_Range_06.Foreground = Brushes.Wheat;
                g_Quest_Avg_06.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 5 for the _06 row.
                CollapseCheckQuest(5);
                g_Quest_Name_06.Foreground = GVars.Gray70;
                g_Quest_Value_06.Foreground = GVars.Gray70;
                g_Quest_Range_06.Foreground = GVars.Gray70;
                g_Quest_Avg_06.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_06.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_06.Text = N;
                }
            }
            // Q is now 6, for Gold grid 03 and the _07 labels.
            Q++;


            // Third Gold row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Gold_03.Visibility = Visibility.Visible;
                g_Quest_Name_07.Foreground = Brushes.Wheat;
                g_Quest_Value_07.Foreground = Brushes.Wheat;
                g_Quest_Range_07.Foreground = Brushes.Wheat;
                g_Quest_Avg_07.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 6 for the _07 row.
                CollapseCheckQuest(6);
                g_Quest_Name_07.Foreground = GVars.Gray70;
                g_Quest_Value_07.Foreground = GVars.Gray70;
                g_Quest_Range_07.Foreground = GVars.Gray70;
                g_Quest_Avg_07.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_07.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_07.Text = N;
                }
            }
            // Q is now 7, for Gold grid 04 and the _08 labels, the last Gold row.
            Q++;


            // Fourth Gold row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Gold_04.Visibility = Visibility.Visible;
                g_Quest_Name_08.Foreground = Brushes.Wheat;
                g_Quest_Value_08.Foreground = Brushes.Wheat;
                g_Quest_Range_08.Foreground = Brushes.Wheat;
                g_Quest_Avg_08.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 7, the last row without a Qty label.
                CollapseCheckQuest(7);
                g_Quest_Name_08.Foreground = GVars.Gray70;
                g_Quest_Value_08.Foreground = GVars.Gray70;
                g_Quest_Range_08.Foreground = GVars.Gray70;
                g_Quest_Avg_08.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_08.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_08.Text = N;
                }
            }
            // Q is now 8. Rows from here on use the Cr grids, whose number is eight less than the
            // label suffix (Cr_01 with _09 up to Cr_18 with _26).
            Q++;


            // First Cr row. Unlike the Exp and Gold rows, it has five labels to recolour, the Qty
            // label included.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_01.Visibility = Visibility.Visible;
                // The Qty label exists only on Cr rows, so only these blocks recolour it.
                g_Quest_Qty_09.Foreground = Brushes.Wheat;
                g_Quest_Name_09.Foreground = Brushes.Wheat;
                g_Quest_Value_09.Foreground = Brushes.Wheat;
                g_Quest_Range_09.Foreground = Brushes.Wheat;
                g_Quest_Avg_09.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 8 for the _09 row; Cr rows go through the same collapse call as the
                // others.
                CollapseCheckQuest(8);
                // The Qty label is greyed together with the other four, so the whole Cr row
                // changes colour at once.
                g_Quest_Qty_09.Foreground = GVars.Gray70;
                g_Quest_Name_09.Foreground = GVars.Gray70;
                g_Quest_Value_09.Foreground = GVars.Gray70;
                g_Quest_Range_09.Foreground = GVars.Gray70;
                g_Quest_Avg_09.Foreground = GVars.Gray70;

                // The eligibility text goes into Range and Avg only; the Qty cell is never
                // rewritten here, in either branch.
                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_09.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_09.Text = N;
                }
            }
            // Q is now 9, for Cr_02 and the _10 labels.
            Q++;


            // Second Cr row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_02.Visibility = Visibility.Visible;
                g_Quest_Qty_10.Foreground = Brushes.Wheat;
                g_Quest_Name_10.Foreground = Brushes.Wheat;
                g_Quest_Value_10.Foreground = Brushes.Wheat;
                g_Quest_Range_10.Foreground = Brushes.Wheat;
                g_Quest_Avg_10.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 9 for the _10 row.
                CollapseCheckQuest(9);
                g_Quest_Qty_10.Foreground = GVars.Gray70;
                g_Quest_Name_10.Foreground = GVars.Gray70;
                g_Quest_Value_10.Foreground = GVars.Gray70;
                g_Quest_Range_10.Foreground = GVars.Gray70;
                g_Quest_Avg_10.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_10.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_10.Text = N;
                }
            }
            // Q is now 10, for Cr_03 and the _11 labels.
            Q++;


            // Third Cr row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_03.Visibility = Visibility.Visible;
                g_Quest_Qty_11.Foreground = Brushes.Wheat;
                g_Quest_Name_11.Foreground = Brushes.Wheat;
                g_Quest_Value_11.Foreground = Brushes.Wheat;
                g_Quest_Range_11.Foreground = Brushes.Wheat;
                g_Quest_Avg_11.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 10 for the _11 row.
                CollapseCheckQuest(10);
                g_Quest_Qty_11.Foreground = GVars.Gray70;
                g_Quest_Name_11.Foreground = GVars.Gray70;
                g_Quest_Value_11.Foreground = GVars.Gray70;
                g_Quest_Range_11.Foreground = GVars.Gray70;
                g_Quest_Avg_11.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_11.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_11.Text = N;
                }
            }
            // Q is now 11, for Cr_04 and the _12 labels.
            Q++;


            // Fourth Cr row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_04.Visibility = Visibility.Visible;
                g_Quest_Qty_12.Foreground = Brushes.Wheat;
                g_Quest_Name_12.Foreground = Brushes.Wheat;
                g_Quest_Value_12.Foreground = Brushes.Wheat;
                g_Quest_Range_12.Foreground = Brushes.Wheat;
                g_Quest_Avg_12.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 11 for the _12 row.
                CollapseCheckQuest(11);
                g_Quest_Qty_12.Foreground = GVars.Gray70;
                g_Quest_Name_12.Foreground = GVars.Gray70;
                g_Quest_Value_12.Foreground = GVars.Gray70;
                g_Quest_Range_12.Foreground = GVars.Gray70;
                g_Quest_Avg_12.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_12.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_12.Text = N;
                }
            }
            // Q is now 12, for Cr_05 and the _13 labels.
            Q++;


            // Fifth Cr row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_05.Visibility = Visibility.Visible;
                g_Quest_Qty_13.Foreground = Brushes.Wheat;
                g_Quest_Name_13.Foreground = Brushes.Wheat;
                g_Quest_Value_13.Foreground = Brushes.Wheat;
                g_Quest_Range_13.Foreground = Brushes.Wheat;
                g_Quest_Avg_13.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 12 for the _13 row.
                CollapseCheckQuest(12);
                g_Quest_Qty_13.Foreground = GVars.Gray70;
                g_Quest_Name_13.Foreground = GVars.Gray70;
                g_Quest_Value_13.Foreground = GVars.Gray70;
                g_Quest_Range_13.Foreground = GVars.Gray70;
                g_Quest_Avg_13.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_13.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_13.Text = N;
                }
            }
            // Q is now 13, for Cr_06 and the _14 labels.
            Q++;


            // Sixth Cr row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_06.Visibility = Visibility.Visible;
                g_Quest_Qty_14.Foreground = Brushes.Wheat;
                g_Quest_Name_14.Foreground = Brushes.Wheat;
                g_Quest_Value_14.Foreground = Brushes.Wheat;
                g_Quest_Range_14.Foreground = Brushes.Wheat;
                g_Quest_Avg_14.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 13 for the _14 row.
                CollapseCheckQuest(13);
                g_Quest_Qty_14.Foreground = GVars.Gray70;
                g_Quest_Name_14.Foreground = GVars.Gray70;
                g_Quest_Value_14.Foreground = GVars.Gray70;
                g_Quest_Range_14.Foreground = GVars.Gray70;
                g_Quest_Avg_14.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_14.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_14.Text = N;
                }
            }
            // Q is now 14, for Cr_07 and the _15 labels.
            Q++;


            // Seventh Cr row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_07.Visibility = Visibility.Visible;
                g_Quest_Qty_15.Foreground = Brushes.Wheat;
                g_Quest_Name_15.Foreground = Brushes.Wheat;
                g_Quest_Value_15.Foreground = Brushes.Wheat;
                g_Quest_Range_15.Foreground = Brushes.Wheat;
                g_Quest_Avg_15.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 14 for the _15 row.
                CollapseCheckQuest(14);
                g_Quest_Qty_15.Foreground = GVars.Gray70;
                g_Quest_Name_15.Foreground = GVars.Gray70;
                g_Quest_Value_15.Foreground = GVars.Gray70;
                g_Quest_Range_15.Foreground = GVars.Gray70;
                g_Quest_Avg_15.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_15.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_15.Text = N;
                }
            }
            // Q is now 15, for Cr_08 and the _16 labels.
            Q++;


            // Eighth Cr row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_08.Visibility = Visibility.Visible;
                g_Quest_Qty_16.Foreground = Brushes.Wheat;
                g_Quest_Name_16.Foreground = Brushes.Wheat;
                g_Quest_Value_16.Foreground = Brushes.Wheat;
                g_Quest_Range_16.Foreground = Brushes.Wheat;
                g_Quest_Avg_16.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 15 for the _16 row.
                CollapseCheckQuest(15);
                g_Quest_Qty_16.Foreground = GVars.Gray70;
                g_Quest_Name_16.Foreground = GVars.Gray70;
                g_Quest_Value_16.Foreground = GVars.Gray70;
                g_Quest_Range_16.Foreground = GVars.Gray70;
                g_Quest_Avg_16.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_16.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_16.Text = N;
                }
            }
            // Q is now 16, for Cr_09 and the _17 labels.
            Q++;


            // Ninth Cr row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_09.Visibility = Visibility.Visible;
                g_Quest_Qty_17.Foreground = Brushes.Wheat;
                g_Quest_Name_17.Foreground = Brushes.Wheat;
                g_Quest_Value_17.Foreground = Brushes.Wheat;
                g_Quest_Range_17.Foreground = Brushes.Wheat;
                g_Quest_Avg_17.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 16 for the _17 row.
                CollapseCheckQuest(16);
                g_Quest_Qty_17.Foreground = GVars.Gray70;
                g_Quest_Name_17.Foreground = GVars.Gray70;
                g_Quest_Value_17.Foreground = GVars.Gray70;
                g_Quest_Range_17.Foreground = GVars.Gray70;
                g_Quest_Avg_17.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_17.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_17.Text = N;
                }
            }
            // Q is now 17, for Cr_10 and the _18 labels.
            Q++;


            // Tenth Cr row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_10.Visibility = Visibility.Visible;
                g_Quest_Qty_18.Foreground = Brushes.Wheat;
                g_Quest_Name_18.Foreground = Brushes.Wheat;
                g_Quest_Value_18.Foreground = Brushes.Wheat;
                g_Quest_Range_18.Foreground = Brushes.Wheat;
                g_Quest_Avg_18.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 17 for the _18 row.
                CollapseCheckQuest(17);
                g_Quest_Qty_18.Foreground = GVars.Gray70;
                g_Quest_Name_18.Foreground = GVars.Gray70;
                g_Quest_Value_18.Foreground = GVars.Gray70;
                g_Quest_Range_18.Foreground = GVars.Gray70;
                g_Quest_Avg_18.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_18.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_18.Text = N;
                }
            }
            // Q is now 18, for Cr_11 and the _19 labels.
            Q++;


            // Eleventh Cr row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_11.Visibility = Visibility.Visible;
                g_Quest_Qty_19.Foreground = Brushes.Wheat;
                g_Quest_Name_19.Foreground = Brushes.Wheat;
                g_Quest_Value_19.Foreground = Brushes.Wheat;
                g_Quest_Range_19.Foreground = Brushes.Wheat;
                g_Quest_Avg_19.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 18 for the _19 row.
                CollapseCheckQuest(18);
                g_Quest_Qty_19.Foreground = GVars.Gray70;
                g_Quest_Name_19.Foreground = GVars.Gray70;
                g_Quest_Value_19.Foreground = GVars.Gray70;
                g_Quest_Range_19.Foreground = GVars.Gray70;
                g_Quest_Avg_19.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_19.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_19.Text = N;
                }
            }
            // Q is now 19, for Cr_12 and the _20 labels.
            Q++;


            // Twelfth Cr row.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_12.Visibility = Visibility.Visible;
                g_Quest_Qty_20.Foreground = Brushes.Wheat;
                g_Quest_Name_20.Foreground = Brushes.Wheat;
                g_Quest_Value_20.Foreground = Brushes.Wheat;
                g_Quest_Range_20.Foreground = Brushes.Wheat;
                g_Quest_Avg_20.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 19 for the _20 row.
                CollapseCheckQuest(19);
                g_Quest_Qty_20.Foreground = GVars.Gray70;
                g_Quest_Name_20.Foreground = GVars.Gray70;
                g_Quest_Value_20.Foreground = GVars.Gray70;
                g_Quest_Range_20.Foreground = GVars.Gray70;
                g_Quest_Avg_20.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_20.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_20.Text = N;
                }
            }
            // Q is now 20, for Cr_13 and the _21 labels.
            Q++;


            // Thirteenth Cr row, still ahead of any TotalRows check.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_13.Visibility = Visibility.Visible;
                g_Quest_Qty_21.Foreground = Brushes.Wheat;
                g_Quest_Name_21.Foreground = Brushes.Wheat;
                g_Quest_Value_21.Foreground = Brushes.Wheat;
                g_Quest_Range_21.Foreground = Brushes.Wheat;
                g_Quest_Avg_21.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 20 for the _21 row.
                CollapseCheckQuest(20);
                g_Quest_Qty_21.Foreground = GVars.Gray70;
                g_Quest_Name_21.Foreground = GVars.Gray70;
                g_Quest_Value_21.Foreground = GVars.Gray70;
                g_Quest_Range_21.Foreground = GVars.Gray70;
                g_Quest_Avg_21.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_21.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_21.Text = N;
                }
            }
            // Q is now 21, for Cr_14 and the _22 labels, the last row processed whatever TotalRows
            // is.
            Q++;


            // Fourteenth Cr row. It is the 22nd row overall and the last one that always runs.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_14.Visibility = Visibility.Visible;
                g_Quest_Qty_22.Foreground = Brushes.Wheat;
                g_Quest_Name_22.Foreground = Brushes.Wheat;
                g_Quest_Value_22.Foreground = Brushes.Wheat;
                g_Quest_Range_22.Foreground = Brushes.Wheat;
                g_Quest_Avg_22.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 21 for the _22 row.
                CollapseCheckQuest(21);
                g_Quest_Qty_22.Foreground = GVars.Gray70;
                g_Quest_Name_22.Foreground = GVars.Gray70;
                g_Quest_Value_22.Foreground = GVars.Gray70;
                g_Quest_Range_22.Foreground = GVars.Gray70;
                g_Quest_Avg_22.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_22.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_22.Text = N;
                }
            }
            // Q is now 22. Every row from here on depends on TotalRows.
            Q++;

            // First early exit. With TotalRows 22, or with any lower value, the method stops after
            // 22 rows, and rows _23 to _26 are neither recoloured nor given range text in this
            // call.
            if (TotalRows < 23)
            {
                // On each early exit the method passes CollapseCheckQuest a value above the 0 to
                // 25 row range, a different one at each exit point (123, 124 or 125), instead of a
                // row index.
                CollapseCheckQuest(123);
                return;
            }

            // Row 23 is reached only when TotalRows is at least 23.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_15.Visibility = Visibility.Visible;
                g_Quest_Qty_23.Foreground = Brushes.Wheat;
                g_Quest_Name_23.Foreground = Brushes.Wheat;
                g_Quest_Value_23.Foreground = Brushes.Wheat;
                g_Quest_Range_23.Foreground = Brushes.Wheat;
                g_Quest_Avg_23.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 22 for the _23 row, the first row behind a TotalRows guard.
                CollapseCheckQuest(22);
                g_Quest_Qty_23.Foreground = GVars.Gray70;
                g_Quest_Name_23.Foreground = GVars.Gray70;
                g_Quest_Value_23.Foreground = GVars.Gray70;
                g_Quest_Range_23.Foreground = GVars.Gray70;
                g_Quest_Avg_23.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_23.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_23.Text = N;
                }
            }
            // Q is now 23.
            Q++;


            // Second exit. With TotalRows exactly 23, rows _01 to _23 are processed, and the
            // method ends here with 124.
            if (TotalRows < 24)
            {
                CollapseCheckQuest(124);
                return;
            }

            // Row 24 runs only when TotalRows is at least 24.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_16.Visibility = Visibility.Visible;
                g_Quest_Qty_24.Foreground = Brushes.Wheat;
                g_Quest_Name_24.Foreground = Brushes.Wheat;
                g_Quest_Value_24.Foreground = Brushes.Wheat;
                g_Quest_Range_24.Foreground = Brushes.Wheat;
                g_Quest_Avg_24.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 23 for the _24 row.
                CollapseCheckQuest(23);
                g_Quest_Qty_24.Foreground = GVars.Gray70;
                g_Quest_Name_24.Foreground = GVars.Gray70;
                g_Quest_Value_24.Foreground = GVars.Gray70;
                g_Quest_Range_24.Foreground = GVars.Gray70;
                g_Quest_Avg_24.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_24.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_24.Text = N;
                }
            }
            // Q is now 24.
            Q++;


            // Third and last exit. With TotalRows exactly 24 the method stops here with 125,
            // leaving rows _25 and _26 as they were.
            if (TotalRows < 25)
            {
                CollapseCheckQuest(125);
                return;
            }

            // Row 25 runs only when TotalRows is at least 25.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_17.Visibility = Visibility.Visible;
                g_Quest_Qty_25.Foreground = Brushes.Wheat;
                g_Quest_Name_25.Foreground = Brushes.Wheat;
                g_Quest_Value_25.Foreground = Brushes.Wheat;
                g_Quest_Range_25.Foreground = Brushes.Wheat;
                g_Quest_Avg_25.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 24 for the _25 row.
                CollapseCheckQuest(24);
                g_Quest_Qty_25.Foreground = GVars.Gray70;
                g_Quest_Name_25.Foreground = GVars.Gray70;
                g_Quest_Value_25.Foreground = GVars.Gray70;
                g_Quest_Range_25.Foreground = GVars.Gray70;
                g_Quest_Avg_25.Foreground = GVars.Gray70;

                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_25.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_25.Text = N;
                }
            }
            // Q is now 25. No TotalRows check follows, so a TotalRows of 25 processes rows _25 and
            // _26 together, just as any larger value does; 26 rows is the most this method
            // handles.
            Q++;


            // Final row, Cr_18 with the _26 labels, index 25, with no guard of its own.
            if (QuestRangesOverlapCheck(Q) == true)
            {
                g_Quest_Grid_Cr_18.Visibility = Visibility.Visible;
                g_Quest_Qty_26.Foreground = Brushes.Wheat;
                g_Quest_Name_26.Foreground = Brushes.Wheat;
                g_Quest_Value_26.Foreground = Brushes.Wheat;
                g_Quest_Range_26.Foreground = Brushes.Wheat;
                g_Quest_Avg_26.Foreground = Brushes.Wheat;
            }
            else
            {
                // Index 25, the highest row index passed to CollapseCheckQuest.
                CollapseCheckQuest(25);
                g_Quest_Qty_26.Foreground = GVars.Gray70;
                g_Quest_Name_26.Foreground = GVars.Gray70;
                g_Quest_Value_26.Foreground = GVars.Gray70;
                g_Quest_Range_26.Foreground = GVars.Gray70;
                g_Quest_Avg_26.Foreground = GVars.Gray70;

                // When this row runs, WQList needs an entry at index 25 for this read.
                if (GLists.WQList[Q].CreatureEligible > 0)
                {
                    g_Quest_Range_26.Text = GVars.Guardian.Eligibility_Range[GLists.WQList[Q].CreatureEligible];
                    g_Quest_Avg_26.Text = N;
                }
            }
            Q++;
        }
    }
}
