/*
 * Repaints a fixed set of 36 result rows on the page. Each row is tied by position to one entry of
 * GLists.WPanList. A row whose entry passes PandoraRangesOverlapCheck gets its grid made visible
 * and its text drawn in Wheat; every other row goes to CollapseCheckPandora and is drawn in
 * Gray70. The row grids are named in blocks (Exp, Gold, Sp, AllSp and Cr), and only the Cr rows
 * carry an extra Qty element. One counter walks the list in step with the rows, and TotalRows is
 * only read from row 33 on, where a smaller count ends the pass early.
 */
using System.Windows.Controls;
using System.Windows.Media;
using h3assist;
using System.Windows.Threading;


namespace h3assist;

public partial class PageGuards : Page
{
    /// <summary>
    /// Walks rows 1 to 36 in a fixed order, keeping the counter i equal to the row suffix minus
    /// one, so row n always reads WPanList[n - 1]. TotalRows does not gate rows 1 to 32: they are
    /// repainted on every call, so WPanList needs entries at indices 0 to 31 whatever count is
    /// passed. Each row that is reached ends in one of two states: Wheat with its grid visible, or
    /// Gray70 after CollapseCheckPandora. Nothing here sets a grid to Collapsed directly. Being a
    /// WPF page method that sets control properties, it has to run on the page's dispatcher thread.
    /// </summary>
    private void ColorPandoraResults(int TotalRows)
    {
        // Placeholder for the average column of a dimmed row whose entry has a positive
        // CreatureEligible. It never changes, so every such row shows the same dash.
        var Avg = "-";
        // Position in GLists.WPanList. It is advanced once at the end of each row block, so it
        // stays one behind the two-digit row suffix: row 01 reads index 0 and row 36 reads index
        // 35.
        var i = 0;

        #region Pandora_01
        // Only the overlap test on entry i picks the branch. True highlights the row; false dims
        // it and may rewrite its range and average text.
        if (PandoraRangesOverlapCheck(i))
        {
            // Only this branch makes the row's grid visible. It leaves the Range and Avg text
            // alone, so those keep whatever they last held, including a dash written by an earlier
            // dimming pass.
            g_Pandora_Grid_Exp_01.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_01.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_01.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_01.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_01.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // The literal equals i here, so CollapseCheckPandora gets the same index the overlap
            // test used. It runs before the recolouring below, and a later change to the collapse
            // logic sees the old foreground still in place.
            CollapseCheckPandora(0);
            // All four text elements of the row are set to GVars.Gray70, so none of them keeps
            // Wheat from an earlier call in which the same entry overlapped.
            g_Pandora_Name_01.Foreground = GVars.Gray70;
            g_Pandora_Value_01.Foreground = GVars.Gray70;
            g_Pandora_Range_01.Foreground = GVars.Gray70;
            g_Pandora_Avg_01.Foreground = GVars.Gray70;

            // A zero or negative CreatureEligible skips the text rewrite, leaving Range and Avg
            // text as they were; in that case only the foreground changes.
            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                // CreatureEligible is also used as the index into
                // GVars.Guardian.Eligibility_Range, so every positive value it can hold must be a
                // valid index there. For example, a value of 2 shows Eligibility_Range[2].
                g_Pandora_Range_01.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                // The average is set to the dash in the same step, so the range and average
                // columns always change together whenever the range text is rewritten.
                g_Pandora_Avg_01.Text = Avg;
            };
        };

        // Advancing after both branches keeps i aligned with the next row. Moving or dropping any
        // one of these increments would shift every later row onto the wrong list entry.
        i++;
        
        #endregion

        #region Pandora_02
        // Row 2 repeats the row 1 pattern on index 1. From here on, each block differs only in its
        // control names and the literal passed to CollapseCheckPandora.
        if (PandoraRangesOverlapCheck(i))
        {
            // Rows 1 to 4 form the block whose grids are named Exp_01 to Exp_04. A grid is
            // numbered by its position in its block, which matches the row number only in this
            // first block.
            g_Pandora_Grid_Exp_02.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_02.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_02.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_02.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_02.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // The literal 1 equals i, but it is written out rather than taken from the counter. If
            // a row block is inserted or reordered, this literal has to be changed by hand to stay
            // on the same entry.
            CollapseCheckPandora(1);
            g_Pandora_Name_02.Foreground = GVars.Gray70;
            g_Pandora_Value_02.Foreground = GVars.Gray70;
            g_Pandora_Range_02.Foreground = GVars.Gray70;
            g_Pandora_Avg_02.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_02.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_02.Text = Avg;
            };
        };

        // i becomes 2, the entry read by row 3.
        i++;
        
        #endregion

        #region Pandora_03
        // Row 3 reads WPanList[2] and shows grid Exp_03 when the test passes.
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Exp_03.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_03.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_03.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_03.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_03.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // The literal 2 keeps this collapse call on row 3's list index.
            CollapseCheckPandora(2);
            g_Pandora_Name_03.Foreground = GVars.Gray70;
            g_Pandora_Value_03.Foreground = GVars.Gray70;
            g_Pandora_Range_03.Foreground = GVars.Gray70;
            g_Pandora_Avg_03.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_03.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_03.Text = Avg;
            };
        };

        // i becomes 3 for the last row of the Exp block.
        i++;
        
        #endregion

        #region Pandora_04
        // Row 4 reads WPanList[3] and closes the Exp block of four rows.
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Exp_04.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_04.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_04.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_04.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_04.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 3 is passed for row 4, again matching i.
            CollapseCheckPandora(3);
            g_Pandora_Name_04.Foreground = GVars.Gray70;
            g_Pandora_Value_04.Foreground = GVars.Gray70;
            g_Pandora_Range_04.Foreground = GVars.Gray70;
            g_Pandora_Avg_04.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_04.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_04.Text = Avg;
            };
        };

        // i becomes 4. The next row starts the Gold block, but the list index carries on without
        // resetting.
        i++;
        
        #endregion

        #region Pandora_05
        // Row 5 is the first Gold row. Its text controls use suffix 05 while its grid is Gold_01,
        // so row numbers and grid numbers differ from here on.
        if (PandoraRangesOverlapCheck(i))
        {
            // Gold_01 belongs to list index 4. When wiring a new grid, take the list index from i,
            // not from the grid's number.
            g_Pandora_Grid_Gold_01.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_05.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_05.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_05.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_05.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // The collapse index 4 follows the list index, not the grid's number 01.
            CollapseCheckPandora(4);
            g_Pandora_Name_05.Foreground = GVars.Gray70;
            g_Pandora_Value_05.Foreground = GVars.Gray70;
            g_Pandora_Range_05.Foreground = GVars.Gray70;
            g_Pandora_Avg_05.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_05.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_05.Text = Avg;
            };
        };

        // i becomes 5 for row 6 and grid Gold_02.
        i++;
        
        #endregion

        #region Pandora_06
        // Row 6 reads WPanList[5].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Gold_02.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_06.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_06.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_06.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_06.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 5 matches i for row 6.
            CollapseCheckPandora(5);
            g_Pandora_Name_06.Foreground = GVars.Gray70;
            g_Pandora_Value_06.Foreground = GVars.Gray70;
            g_Pandora_Range_06.Foreground = GVars.Gray70;
            g_Pandora_Avg_06.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_06.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_06.Text = Avg;
            };
        };

        // i becomes 6.
        i++;
        
        #endregion

        #region Pandora_07
        // Row 7, with grid Gold_03, reads WPanList[6].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Gold_03.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_07.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_07.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_07.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_07.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 6 matches i for row 7.
            CollapseCheckPandora(6);
            g_Pandora_Name_07.Foreground = GVars.Gray70;
            g_Pandora_Value_07.Foreground = GVars.Gray70;
            g_Pandora_Range_07.Foreground = GVars.Gray70;
            g_Pandora_Avg_07.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_07.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_07.Text = Avg;
            };
        };

        // i becomes 7.
        i++;
        
        #endregion

        #region Pandora_08
        // Row 8, with grid Gold_04, reads WPanList[7] and ends the Gold block of four rows.
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Gold_04.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_08.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_08.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_08.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_08.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 7 matches i for row 8.
            CollapseCheckPandora(7);
            g_Pandora_Name_08.Foreground = GVars.Gray70;
            g_Pandora_Value_08.Foreground = GVars.Gray70;
            g_Pandora_Range_08.Foreground = GVars.Gray70;
            g_Pandora_Avg_08.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_08.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_08.Text = Avg;
            };
        };

        // i becomes 8. The Sp block that follows has five rows, covering indices 8 to 12.
        i++;
        
        #endregion

        #region Pandora_09
        // Row 9 opens the Sp block, with grid Sp_01 on WPanList[8].
        if (PandoraRangesOverlapCheck(i))
        {
            // As in every block, visibility is only switched on here. Hiding is left to
            // CollapseCheckPandora in the other branch, so a grid shown on one call is hidden on a
            // later call only through that method.
            g_Pandora_Grid_Sp_01.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_09.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_09.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_09.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_09.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 8 matches i for row 9.
            CollapseCheckPandora(8);
            g_Pandora_Name_09.Foreground = GVars.Gray70;
            g_Pandora_Value_09.Foreground = GVars.Gray70;
            g_Pandora_Range_09.Foreground = GVars.Gray70;
            g_Pandora_Avg_09.Foreground = GVars.Gray70;

            // As for the other rows, a non-positive CreatureEligible leaves this row's range and
            // average text untouched.
            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_09.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_09.Text = Avg;
            }

        };

        // i becomes 9.
        i++;
        
        #endregion

        #region Pandora_10
        // Row 10, with grid Sp_02, reads WPanList[9].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Sp_02.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_10.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_10.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_10.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_10.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 9 matches i for row 10.
            CollapseCheckPandora(9);
            g_Pandora_Name_10.Foreground = GVars.Gray70;
            g_Pandora_Value_10.Foreground = GVars.Gray70;
            g_Pandora_Range_10.Foreground = GVars.Gray70;
            g_Pandora_Avg_10.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_10.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_10.Text = Avg;
            };
        };

        // i becomes 10.
        i++;
        
        #endregion

        #region Pandora_11
        // Row 11, with grid Sp_03, reads WPanList[10].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Sp_03.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_11.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_11.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_11.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_11.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 10 matches i for row 11.
            CollapseCheckPandora(10);
            g_Pandora_Name_11.Foreground = GVars.Gray70;
            g_Pandora_Value_11.Foreground = GVars.Gray70;
            g_Pandora_Range_11.Foreground = GVars.Gray70;
            g_Pandora_Avg_11.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_11.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_11.Text = Avg;
            };
        };

        // i becomes 11.
        i++;
        
        #endregion

        #region Pandora_12
        // Row 12, with grid Sp_04, reads WPanList[11].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Sp_04.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_12.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_12.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_12.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_12.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 11 matches i for row 12.
            CollapseCheckPandora(11);
            g_Pandora_Name_12.Foreground = GVars.Gray70;
            g_Pandora_Value_12.Foreground = GVars.Gray70;
            g_Pandora_Range_12.Foreground = GVars.Gray70;
            g_Pandora_Avg_12.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_12.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_12.Text = Avg;
            };
        };

        // i becomes 12.
        i++;
        
        #endregion

        #region Pandora_13
        // Row 13, with grid Sp_05, reads WPanList[12] and closes the Sp block.
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Sp_05.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_13.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_13.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_13.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_13.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 12 matches i for row 13.
            CollapseCheckPandora(12);
            g_Pandora_Name_13.Foreground = GVars.Gray70;
            g_Pandora_Value_13.Foreground = GVars.Gray70;
            g_Pandora_Range_13.Foreground = GVars.Gray70;
            g_Pandora_Avg_13.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_13.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_13.Text = Avg;
            };
        };

        // i becomes 13. The AllSp block that follows has five rows, covering indices 13 to 17.
        i++;
        
        #endregion

        #region Pandora_14
        // Row 14 opens the AllSp block, with grid AllSp_01 on WPanList[13].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_AllSp_01.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_14.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_14.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_14.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_14.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 13 matches i for row 14.
            CollapseCheckPandora(13);
            g_Pandora_Name_14.Foreground = GVars.Gray70;
            g_Pandora_Value_14.Foreground = GVars.Gray70;
            g_Pandora_Range_14.Foreground = GVars.Gray70;
            g_Pandora_Avg_14.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_14.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_14.Text = Avg;
            };
        };

        // i becomes 14.
        i++;
        
        #endregion

        #region Pandora_15
        // Row 15, with grid AllSp_02, reads WPanList[14].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_AllSp_02.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_15.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_15.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_15.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_15.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 14 matches i for row 15.
            CollapseCheckPandora(14);
            g_Pandora_Name_15.Foreground = GVars.Gray70;
            g_Pandora_Value_15.Foreground = GVars.Gray70;
            g_Pandora_Range_15.Foreground = GVars.Gray70;
            g_Pandora_Avg_15.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_15.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_15.Text = Avg;
            };
        };

        // i becomes 15.
        i++;
        
        #endregion

        #region Pandora_16
        // Row 16, with grid AllSp_03, reads WPanList[15].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_AllSp_03.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_16.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_16.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_16.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_16.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 15 matches i for row 16.
            CollapseCheckPandora(15);
            g_Pandora_Name_16.Foreground = GVars.Gray70;
            g_Pandora_Value_16.Foreground = GVars.Gray70;
            g_Pandora_Range_16.Foreground = GVars.Gray70;
            g_Pandora_Avg_16.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_16.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_16.Text = Avg;
            };
        };

        // i becomes 16.
        i++;
        
        #endregion

        #region Pandora_17
        // Row 17, with grid AllSp_04, reads WPanList[16].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_AllSp_04.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_17.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_17.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_17.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_17.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 16 matches i for row 17.
            CollapseCheckPandora(16);
            g_Pandora_Name_17.Foreground = GVars.Gray70;
            g_Pandora_Value_17.Foreground = GVars.Gray70;
            g_Pandora_Range_17.Foreground = GVars.Gray70;
            g_Pandora_Avg_17.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_17.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_17.Text = Avg;
            };
        };

        // i becomes 17.
        i++;
        
        #endregion

        #region Pandora_18
        // Row 18, with grid AllSp_05, reads WPanList[17] and closes the AllSp block.
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_AllSp_05.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Name_18.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_18.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_18.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_18.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 17 matches i for row 18.
            CollapseCheckPandora(17);
            g_Pandora_Name_18.Foreground = GVars.Gray70;
            g_Pandora_Value_18.Foreground = GVars.Gray70;
            g_Pandora_Range_18.Foreground = GVars.Gray70;
            g_Pandora_Avg_18.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_18.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_18.Text = Avg;
            };
        };

        // i becomes 18. The remaining rows, 19 to 36, all belong to the Cr block of eighteen
        // grids.
        i++;
        
        #endregion

        #region Pandora_19
        // Row 19 opens the Cr block, with grid Cr_01 on WPanList[18]. Cr rows have a fifth text
        // element, Qty, which is recoloured along with the other four.
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_01.Visibility = System.Windows.Visibility.Visible;
            // Qty gets the same brush as the rest of the row, so a highlighted Cr row is Wheat
            // across all five columns.
            g_Pandora_Qty_19.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_19.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_19.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_19.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_19.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 18 matches i for row 19.
            CollapseCheckPandora(18);
            // Qty is dimmed too, so no column of a non-overlapping Cr row stays Wheat from an
            // earlier pass.
            g_Pandora_Qty_19.Foreground = GVars.Gray70;
            g_Pandora_Name_19.Foreground = GVars.Gray70;
            g_Pandora_Value_19.Foreground = GVars.Gray70;
            g_Pandora_Range_19.Foreground = GVars.Gray70;
            g_Pandora_Avg_19.Foreground = GVars.Gray70;

            // Qty text is not rewritten in this branch; only the Range and Avg text change when
            // CreatureEligible is positive.
            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_19.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_19.Text = Avg;
            };
        };

        // i becomes 19.
        i++;
        
        #endregion

        #region Pandora_20
        // Row 20, with grid Cr_02, reads WPanList[19].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_02.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_20.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_20.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_20.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_20.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_20.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 19 matches i for row 20.
            CollapseCheckPandora(19);
            g_Pandora_Qty_20.Foreground = GVars.Gray70;
            g_Pandora_Name_20.Foreground = GVars.Gray70;
            g_Pandora_Value_20.Foreground = GVars.Gray70;
            g_Pandora_Range_20.Foreground = GVars.Gray70;
            g_Pandora_Avg_20.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_20.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_20.Text = Avg;
            };
        };

        // i becomes 20.
        i++;
        
        #endregion

        #region Pandora_21
        // Row 21, with grid Cr_03, reads WPanList[20].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_03.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_21.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_21.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_21.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_21.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_21.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 20 matches i for row 21.
            CollapseCheckPandora(20);
            g_Pandora_Qty_21.Foreground = GVars.Gray70;
            g_Pandora_Name_21.Foreground = GVars.Gray70;
            g_Pandora_Value_21.Foreground = GVars.Gray70;
            g_Pandora_Range_21.Foreground = GVars.Gray70;
            g_Pandora_Avg_21.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_21.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_21.Text = Avg;
            };
        };

        i++;
        
        #endregion

        #region Pandora_22
        // Row 22, with grid Cr_04, reads WPanList[21].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_04.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_22.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_22.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_22.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_22.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_22.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 21 matches i for row 22.
            CollapseCheckPandora(21);
            g_Pandora_Qty_22.Foreground = GVars.Gray70;
            g_Pandora_Name_22.Foreground = GVars.Gray70;
            g_Pandora_Value_22.Foreground = GVars.Gray70;
            g_Pandora_Range_22.Foreground = GVars.Gray70;
            g_Pandora_Avg_22.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_22.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_22.Text = Avg;
            };
        };

        i++;
        
        #endregion

        #region Pandora_23
        // Row 23, with grid Cr_05, reads WPanList[22].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_05.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_23.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_23.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_23.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_23.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_23.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 22 matches i for row 23.
            CollapseCheckPandora(22);
            g_Pandora_Qty_23.Foreground = GVars.Gray70;
            g_Pandora_Name_23.Foreground = GVars.Gray70;
            g_Pandora_Value_23.Foreground = GVars.Gray70;
            g_Pandora_Range_23.Foreground = GVars.Gray70;
            g_Pandora_Avg_23.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_23.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_23.Text = Avg;
            };
        };

        i++;
        
        #endregion

        #region Pandora_24
        // Row 24, with grid Cr_06, reads WPanList[23].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_06.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_24.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_24.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_24.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_24.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_24.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 23 matches i for row 24.
            CollapseCheckPandora(23);
            g_Pandora_Qty_24.Foreground = GVars.Gray70;
            g_Pandora_Name_24.Foreground = GVars.Gray70;
            g_Pandora_Value_24.Foreground = GVars.Gray70;
            g_Pandora_Range_24.Foreground = GVars.Gray70;
            g_Pandora_Avg_24.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_24.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_24.Text = Avg;
            };
        };

        i++;
        
        #endregion

        #region Pandora_25
        // Row 25, with grid Cr_07, reads WPanList[24].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_07.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_25.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_25.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_25.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_25.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_25.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 24 matches i for row 25.
            CollapseCheckPandora(24);
            g_Pandora_Qty_25.Foreground = GVars.Gray70;
            g_Pandora_Name_25.Foreground = GVars.Gray70;
            g_Pandora_Value_25.Foreground = GVars.Gray70;
            g_Pandora_Range_25.Foreground = GVars.Gray70;
            g_Pandora_Avg_25.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_25.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_25.Text = Avg;
            };
        };

        i++;
        
        #endregion

        #region Pandora_26
        // Row 26, with grid Cr_08, reads WPanList[25].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_08.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_26.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_26.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_26.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_26.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_26.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 25 matches i for row 26.
            CollapseCheckPandora(25);
            g_Pandora_Qty_26.Foreground = GVars.Gray70;
            g_Pandora_Name_26.Foreground = GVars.Gray70;
            g_Pandora_Value_26.Foreground = GVars.Gray70;
            g_Pandora_Range_26.Foreground = GVars.Gray70;
            g_Pandora_Avg_26.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_26.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_26.Text = Avg;
            };
        };

        i++;
        
        #endregion

        #region Pandora_27
        // Row 27, with grid Cr_09, reads WPanList[26].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_09.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_27.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_27.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_27.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_27.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_27.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 26 matches i for row 27.
            CollapseCheckPandora(26);
            g_Pandora_Qty_27.Foreground = GVars.Gray70;
            g_Pandora_Name_27.Foreground = GVars.Gray70;
            g_Pandora_Value_27.Foreground = GVars.Gray70;
            g_Pandora_Range_27.Foreground = GVars.Gray70;
            g_Pandora_Avg_27.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_27.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_27.Text = Avg;
            };
        };

        i++;
        
        #endregion

        #region Pandora_28
        // Row 28, with grid Cr_10, reads WPanList[27].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_10.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_28.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_28.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_28.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_28.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_28.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 27 matches i for row 28.
            CollapseCheckPandora(27);
            g_Pandora_Qty_28.Foreground = GVars.Gray70;
            g_Pandora_Name_28.Foreground = GVars.Gray70;
            g_Pandora_Value_28.Foreground = GVars.Gray70;
            g_Pandora_Range_28.Foreground = GVars.Gray70;
            g_Pandora_Avg_28.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_28.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_28.Text = Avg;
            };
        };

        i++;
        
        #endregion

        #region Pandora_29
        // Row 29, with grid Cr_11, reads WPanList[28].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_11.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_29.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_29.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_29.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_29.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_29.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 28 matches i for row 29.
            CollapseCheckPandora(28);
            g_Pandora_Qty_29.Foreground = GVars.Gray70;
            g_Pandora_Name_29.Foreground = GVars.Gray70;
            g_Pandora_Value_29.Foreground = GVars.Gray70;
            g_Pandora_Range_29.Foreground = GVars.Gray70;
            g_Pandora_Avg_29.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_29.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_29.Text = Avg;
            };
        };

        i++;
        
        #endregion

        #region Pandora_30
        // Row 30, with grid Cr_12, reads WPanList[29].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_12.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_30.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_30.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_30.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_30.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_30.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 29 matches i for row 30.
            CollapseCheckPandora(29);
            g_Pandora_Qty_30.Foreground = GVars.Gray70;
            g_Pandora_Name_30.Foreground = GVars.Gray70;
            g_Pandora_Value_30.Foreground = GVars.Gray70;
            g_Pandora_Range_30.Foreground = GVars.Gray70;
            g_Pandora_Avg_30.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_30.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_30.Text = Avg;
            };
        };

        i++;
        
        #endregion

        #region Pandora_31
        // Row 31, with grid Cr_13, reads WPanList[30].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_13.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_31.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_31.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_31.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_31.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_31.Foreground = System.Windows.Media.Brushes.Wheat;


        }
        else
        {
            // Index 30 matches i for row 31.
            CollapseCheckPandora(30);
            g_Pandora_Qty_31.Foreground = GVars.Gray70;
            g_Pandora_Name_31.Foreground = GVars.Gray70;
            g_Pandora_Value_31.Foreground = GVars.Gray70;
            g_Pandora_Range_31.Foreground = GVars.Gray70;
            g_Pandora_Avg_31.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_31.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_31.Text = Avg;
            };
        };

        i++;
        
        #endregion

        #region Pandora_32
        // Row 32, with grid Cr_14, reads WPanList[31]. It is the last row repainted whatever
        // TotalRows holds.
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_14.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_32.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_32.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_32.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_32.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_32.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 31 matches i for row 32.
            CollapseCheckPandora(31);
            g_Pandora_Qty_32.Foreground = GVars.Gray70;
            g_Pandora_Name_32.Foreground = GVars.Gray70;
            g_Pandora_Value_32.Foreground = GVars.Gray70;
            g_Pandora_Range_32.Foreground = GVars.Gray70;
            g_Pandora_Avg_32.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_32.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_32.Text = Avg;
            };
        };

        // i becomes 32. From here on, whether a row is reached depends on TotalRows.
        i++;
        
        #endregion

        #region Pandora_33
        // This is the first place TotalRows is read. With fewer than 33 rows, the pass ends before
        // row 33. A count of 32 and a count of 20 both stop here, because rows 1 to 32 have
        // already been repainted in either case.
        if (TotalRows < 33)
        {
            // The literal 133 is passed here instead of a row index, just before the early return.
            CollapseCheckPandora(133);
            
            // Returning here leaves rows 33 to 36 with whatever brushes, visibility and text they
            // already had from earlier calls.
            return;
        };
        
        // Reached only when TotalRows is at least 33. Row 33, with grid Cr_15, reads WPanList[32],
        // so the list needs that entry in this case.
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_15.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_33.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_33.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_33.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_33.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_33.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 32 matches i for row 33.
            CollapseCheckPandora(32);
            g_Pandora_Qty_33.Foreground = GVars.Gray70;
            g_Pandora_Name_33.Foreground = GVars.Gray70;
            g_Pandora_Value_33.Foreground = GVars.Gray70;
            g_Pandora_Range_33.Foreground = GVars.Gray70;
            g_Pandora_Avg_33.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_33.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_33.Text = Avg;
            };
        };

        // i becomes 33.
        i++;
        
        #endregion

        #region Pandora_34
        // A count of exactly 33 stops here: row 33 has been painted, and rows 34 to 36 are left
        // alone.
        if (TotalRows < 34)
        {
            // As with 133 above, the literal 134 is passed just before the early return.
            CollapseCheckPandora(134);
            
            // Leaves rows 34 to 36 unchanged from earlier calls.
            return;
        };
        
        // Reached only when TotalRows is at least 34. Row 34, with grid Cr_16, reads WPanList[33].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_16.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_34.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_34.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_34.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_34.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_34.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 33 matches i for row 34.
            CollapseCheckPandora(33);
            g_Pandora_Qty_34.Foreground = GVars.Gray70;
            g_Pandora_Name_34.Foreground = GVars.Gray70;
            g_Pandora_Value_34.Foreground = GVars.Gray70;
            g_Pandora_Range_34.Foreground = GVars.Gray70;
            g_Pandora_Avg_34.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_34.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_34.Text = Avg;
            };
        };

        // i becomes 34.
        i++;
        
        #endregion

        #region Pandora_35
        // This is the last count check. A count of 34 stops here after row 34 has been painted.
        if (TotalRows < 35)
        {
            // The literal 135 is passed just before the early return.
            CollapseCheckPandora(135);
            
            // Leaves rows 35 and 36 unchanged from earlier calls.
            return;
        };
        
        // Reached only when TotalRows is at least 35. Row 35, with grid Cr_17, reads WPanList[34].
        if (PandoraRangesOverlapCheck(i))
        {
            g_Pandora_Grid_Cr_17.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_35.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_35.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_35.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_35.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_35.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 34 matches i for row 35.
            CollapseCheckPandora(34);
            g_Pandora_Qty_35.Foreground = GVars.Gray70;
            g_Pandora_Name_35.Foreground = GVars.Gray70;
            g_Pandora_Value_35.Foreground = GVars.Gray70;
            g_Pandora_Range_35.Foreground = GVars.Gray70;
            g_Pandora_Avg_35.Foreground = GVars.Gray70;

            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_35.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_35.Text = Avg;
            };
        };

        // i becomes 35.
        i++;
        
        #endregion

        #region Pandora_36
        // Row 36 has no count check of its own: any TotalRows that passed the check for 35 also
        // repaints this row. A count of 35 and a count of 40 both paint all 36 rows, so WPanList
        // then needs an entry at index 35.
        if (PandoraRangesOverlapCheck(i))
        {
            // Cr_18 is the last grid: eighteen Cr rows plus the eighteen rows of the earlier
            // blocks make up the 36 rows of the page.
            g_Pandora_Grid_Cr_18.Visibility = System.Windows.Visibility.Visible;
            g_Pandora_Qty_36.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Name_36.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Value_36.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Range_36.Foreground = System.Windows.Media.Brushes.Wheat;
            g_Pandora_Avg_36.Foreground = System.Windows.Media.Brushes.Wheat;

        }
        else
        {
            // Index 35 matches i for row 36.
            CollapseCheckPandora(35);
            g_Pandora_Qty_36.Foreground = GVars.Gray70;
            g_Pandora_Name_36.Foreground = GVars.Gray70;
            g_Pandora_Value_36.Foreground = GVars.Gray70;
            g_Pandora_Range_36.Foreground = GVars.Gray70;
            g_Pandora_Avg_36.Foreground = GVars.Gray70;

            // This is the last lookup into Eligibility_Range, with the same rule that a positive
            // CreatureEligible must be a valid index there.
            if (GLists.WPanList[i].CreatureEligible > 0)
            {
                g_Pandora_Range_36.Text = GVars.Guardian.Eligibility_Range[GLists.WPanList[i].CreatureEligible];
                g_Pandora_Avg_36.Text = Avg;
            };
        };

        // This final increment leaves i at 36, and nothing reads it afterward.
        i++;
        
        #endregion

    }
}
