/*
 * Drives the Pandora rows of the guard page: it fills each row's labels from GLists.WPanList and
 * the creature tables, marks rows active by comparing value ranges, and shows or collapses row and
 * header grids. All methods share GLists.WPanList, whose index is the row (0-3 experience, 4-7
 * gold, 8-12 spell, 13-17 all-sector spell, 18 onward creatures of the native town), and the
 * settings in GVars.Guardian. PandoraRangesOverlapCheck writes each row's Active flag, and
 * HeaderVisibilityCheckPandora reads those flags to decide the section headers, so headers match
 * them only after the checks have run. CollapseAllPandora hides every header when collapsing and
 * then sets each row grid through CollapseCheckPandora, while FillPandoraFirstResults makes all
 * headers visible again.
 */
#region

using System.Windows;
using System.Windows.Controls;

#endregion

namespace h3assist
{
    public partial class PageGuards : Page
    {
        // BEGIN PANDORA COLLAPSE AND CHECKS

        private void CollapseCheckPandora(int Row)
        {
            // Maps a WPanList row index to its own grid. Rows 0 to 35 each have one case that only
            // follows GVars.Guardian.Collapse. The three cases 133, 134 and 135 are not rows: they
            // hide the trailing creature grids that a smaller town does not use. Any other value
            // falls through to default and changes nothing.
            switch (Row)
            {
                // Rows 0 to 3 are the experience rows, shown in grids Exp_01 to Exp_04 (grid
                // number is row plus one).
                case 0:

                    // Only the Collapse setting is read here, not the row's Active flag, so with
                    // Collapse on the row is hidden even if it is active, and with Collapse off it
                    // is shown even if inactive.
                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Exp_01.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Exp_01.Visibility = Visibility.Visible;
                    }

                    break;

                case 1:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Exp_02.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Exp_02.Visibility = Visibility.Visible;
                    }

                    break;

                case 2:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Exp_03.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Exp_03.Visibility = Visibility.Visible;
                    }

                    break;

                case 3:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Exp_04.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Exp_04.Visibility = Visibility.Visible;
                    }

                    break;

                // Rows 4 to 7 are the gold rows, grids Gold_01 to Gold_04 (grid number is row
                // minus three).
                case 4:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Gold_01.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Gold_01.Visibility = Visibility.Visible;
                    }

                    break;

                case 5:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Gold_02.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Gold_02.Visibility = Visibility.Visible;
                    }

                    break;

                case 6:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Gold_03.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Gold_03.Visibility = Visibility.Visible;
                    }

                    break;

                case 7:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Gold_04.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Gold_04.Visibility = Visibility.Visible;
                    }

                    break;

                // Rows 8 to 12 are the spell rows, grids Sp_01 to Sp_05 (grid number is row minus
                // seven).
                case 8:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Sp_01.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Sp_01.Visibility = Visibility.Visible;
                    }

                    break;

                case 9:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Sp_02.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Sp_02.Visibility = Visibility.Visible;
                    }

                    break;

                case 10:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Sp_03.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Sp_03.Visibility = Visibility.Visible;
                    }

                    break;

                case 11:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Sp_04.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Sp_04.Visibility = Visibility.Visible;
                    }

                    break;

                case 12:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Sp_05.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Sp_05.Visibility = Visibility.Visible;
                    }

                    break;

                // Rows 13 to 17 are the all-sector spell rows, grids AllSp_01 to AllSp_05 (grid
                // number is row minus twelve).
                case 13:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_AllSp_01.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_AllSp_01.Visibility = Visibility.Visible;
                    }

                    break;

                case 14:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_AllSp_02.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_AllSp_02.Visibility = Visibility.Visible;
                    }

                    break;

                case 15:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_AllSp_03.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_AllSp_03.Visibility = Visibility.Visible;
                    }

                    break;

                case 16:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_AllSp_04.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_AllSp_04.Visibility = Visibility.Visible;
                    }

                    break;

                case 17:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_AllSp_05.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_AllSp_05.Visibility = Visibility.Visible;
                    }

                    break;

                // Rows 18 to 35 are the creature rows, grids Cr_01 to Cr_18, so the grid number is
                // row minus 17; for example row 32 is Cr_15 and row 35 is Cr_18.
                case 18:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_01.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_01.Visibility = Visibility.Visible;
                    }

                    break;

                case 19:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_02.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_02.Visibility = Visibility.Visible;
                    }

                    break;

                case 20:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_03.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_03.Visibility = Visibility.Visible;
                    }

                    break;

                case 21:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_04.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_04.Visibility = Visibility.Visible;
                    }

                    break;

                case 22:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_05.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_05.Visibility = Visibility.Visible;
                    }

                    break;

                case 23:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_06.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_06.Visibility = Visibility.Visible;
                    }

                    break;

                case 24:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_07.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_07.Visibility = Visibility.Visible;
                    }

                    break;

                case 25:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_08.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_08.Visibility = Visibility.Visible;
                    }

                    break;

                case 26:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_09.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_09.Visibility = Visibility.Visible;
                    }

                    break;

                case 27:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_10.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_10.Visibility = Visibility.Visible;
                    }

                    break;

                case 28:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_11.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_11.Visibility = Visibility.Visible;
                    }

                    break;

                case 29:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_12.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_12.Visibility = Visibility.Visible;
                    }

                    break;

                case 30:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_13.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_13.Visibility = Visibility.Visible;
                    }

                    break;

                case 31:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_14.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_14.Visibility = Visibility.Visible;
                    }

                    break;

                case 32:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_15.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_15.Visibility = Visibility.Visible;
                    }

                    break;

                case 33:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_16.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_16.Visibility = Visibility.Visible;
                    }

                    break;

                case 34:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_17.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_17.Visibility = Visibility.Visible;
                    }

                    break;

                case 35:

                    if (GVars.Guardian.Collapse == true)
                    {
                        g_Pandora_Grid_Cr_18.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        g_Pandora_Grid_Cr_18.Visibility = Visibility.Visible;
                    }

                    break;

                // Collapses Cr_15 to Cr_18, which are rows 32 to 35, whatever the Collapse
                // setting; CollapseAllPandora picks this case when fewer than 33 rows are in use.
                case 133:

                    g_Pandora_Grid_Cr_15.Visibility = Visibility.Collapsed;
                    g_Pandora_Grid_Cr_16.Visibility = Visibility.Collapsed;
                    g_Pandora_Grid_Cr_17.Visibility = Visibility.Collapsed;
                    g_Pandora_Grid_Cr_18.Visibility = Visibility.Collapsed;

                    break;

                // Collapses Cr_16 to Cr_18 (rows 33 to 35) regardless of Collapse; chosen when
                // exactly 33 rows are in use, so row 32 keeps the state the row loop gave it.
                case 134:

                    g_Pandora_Grid_Cr_16.Visibility = Visibility.Collapsed;
                    g_Pandora_Grid_Cr_17.Visibility = Visibility.Collapsed;
                    g_Pandora_Grid_Cr_18.Visibility = Visibility.Collapsed;

                    break;

                // Collapses Cr_17 and Cr_18 (rows 34 and 35) regardless of Collapse; chosen when
                // exactly 34 rows are in use.
                case 135:

                    g_Pandora_Grid_Cr_17.Visibility = Visibility.Collapsed;
                    g_Pandora_Grid_Cr_18.Visibility = Visibility.Collapsed;

                    break;

                // Any row outside 0-35 and the three special codes, such as 36 or a negative
                // value, leaves every grid untouched.
                default:

                    break;
            }
        }

        /// <summary>
        /// Sets the five section headers. With Collapse on, a header is shown only if at least one
        /// row in its section has Active set, so the result depends on the flags
        /// PandoraRangesOverlapCheck last wrote. With Collapse off, every header is shown.
        /// </summary>
        private void HeaderVisibilityCheckPandora()
        {
            if (GVars.Guardian.Collapse == true)
            {
                // Experience header: shown if any of rows 0 to 3 is active, collapsed if none is.
                if (GLists.WPanList[0].Active ||
                    GLists.WPanList[1].Active ||
                    GLists.WPanList[2].Active ||
                    GLists.WPanList[3].Active)
                {
                    g_Pandora_Grid_Exp_00.Visibility = Visibility.Visible;
                }
                else
                {
                    g_Pandora_Grid_Exp_00.Visibility = Visibility.Collapsed;
                }

                // Gold header: shown if any of rows 4 to 7 is active.
                if (GLists.WPanList[4].Active ||
                    GLists.WPanList[5].Active ||
                    GLists.WPanList[6].Active ||
                    GLists.WPanList[7].Active)
                {
                    g_Pandora_Grid_Gold_00.Visibility = Visibility.Visible;
                }
                else
                {
                    g_Pandora_Grid_Gold_00.Visibility = Visibility.Collapsed;
                }

                // Spell header: shown if any of rows 8 to 12 is active.
                if (GLists.WPanList[8].Active ||
                    GLists.WPanList[9].Active ||
                    GLists.WPanList[10].Active ||
                    GLists.WPanList[11].Active ||
                    GLists.WPanList[12].Active)
                {
                    g_Pandora_Grid_Sp_00.Visibility = Visibility.Visible;
                }
                else
                {
                    g_Pandora_Grid_Sp_00.Visibility = Visibility.Collapsed;
                }

                // All-sector spell header: shown if any of rows 13 to 17 is active.
                if (GLists.WPanList[13].Active ||
                    GLists.WPanList[14].Active ||
                    GLists.WPanList[15].Active ||
                    GLists.WPanList[16].Active ||
                    GLists.WPanList[17].Active)
                {
                    g_Pandora_Grid_AllSp_00.Visibility = Visibility.Visible;
                }
                else
                {
                    g_Pandora_Grid_AllSp_00.Visibility = Visibility.Collapsed;
                }

                // Creature rows run from index 18 for the native town's creature count; rows past
                // it keep flags from an earlier town. The scan stops at the first active row.
                var ActiveFlag = false;

                // The upper bound is 18 plus the native town's creature count; with 14 creatures
                // it scans rows 18 to 31. With a count of 0 the loop does not run, ActiveFlag
                // stays false and the creature header is collapsed.
                for (var Row = 18; Row < GVars.Guardian.CreaturesInTown[GVars.Guardian.Zone_NativeTownId] + 18; Row++)
                {
                    if (GLists.WPanList[Row].Active)
                    {
                        ActiveFlag = true;
                        break;
                    }
                }

                if (ActiveFlag)
                {
                    g_Pandora_Grid_Cr_00.Visibility = Visibility.Visible;
                }
                else
                {
                    g_Pandora_Grid_Cr_00.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // Without collapsing, every section shows its header, the creature one included.
                g_Pandora_Grid_Exp_00.Visibility = Visibility.Visible;
                g_Pandora_Grid_Gold_00.Visibility = Visibility.Visible;
                g_Pandora_Grid_Sp_00.Visibility = Visibility.Visible;
                g_Pandora_Grid_AllSp_00.Visibility = Visibility.Visible;
                g_Pandora_Grid_Cr_00.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Decides whether one row takes part in the guardian result and records why in WPanList.
        /// It returns true and sets Active only when the row's total value lies inside the guardian
        /// range and its bell range overlaps the creature range. Otherwise it returns false with
        /// Active cleared and CreatureEligible set to 1 (too low), 2 (too high) or 0 (in range but
        /// no overlap).
        /// </summary>
        private bool PandoraRangesOverlapCheck(int Row)
        {
            // Both flags are reset first, so every exit path leaves values from this call and
            // never stale ones from an earlier check of the same row.
            GLists.WPanList[Row].CreatureEligible = 0;
            GLists.WPanList[Row].Active = false;

            // The comparison is strict, so a TotalValue equal to Lower_GuardianRangeValue passes
            // this test; only values below it are marked 1.
            if (GLists.WPanList[Row].TotalValue < GVars.Guardian.Lower_GuardianRangeValue)
            {
                GLists.WPanList[Row].CreatureEligible = 1;
                return false;
            }

            // Also strict: a TotalValue equal to Upper_GuardianRangeValue passes, only larger
            // values are marked 2. This test runs only after the lower bound passed, so a row
            // never gets both codes.
            if (GLists.WPanList[Row].TotalValue > GVars.Guardian.Upper_GuardianRangeValue)
            {
                GLists.WPanList[Row].CreatureEligible = 2;
                return false;
            }

            // Closed-interval overlap test between the creature range [RangeMin_1w, RangeMax_1w]
            // and the row's bell range [Bell_Lower, Bell_Upper]. Example: creature 1000-2000 and
            // bell 1800-2600 overlap because 1000 <= 2600 and 1800 <= 2000; a bell of 2100-2600
            // fails because 2100 > 2000. Ranges that only touch at an end, such as 2000-2600,
            // still count.
            if (GVars.Guardian.Creature_RangeMin_1w <= GLists.WPanList[Row].Bell_Upper &&
                GLists.WPanList[Row].Bell_Lower <= GVars.Guardian.Creature_RangeMax_1w)
            {
                GLists.WPanList[Row].Active = true;
                return true;
            }

            // Reached when the value is inside the guardian range but the ranges do not overlap;
            // CreatureEligible keeps the 0 set at the start.
            return false;
        }

        // END PANDORA COLLAPSE AND CHECKS


        private void CollapseAllPandora(int TotalRows)
        {
            // Go through all rows and hide or show rows as user selected. When collapsing, all headers
            // are hidden first so that headers without active rows stay hidden.

            if (GVars.Guardian.Collapse == true)
            {
                // All five headers are hidden before the row loop, and nothing in this method
                // shows them again, so with Collapse on they stay hidden until other code sets
                // them.
                g_Pandora_Grid_Exp_00.Visibility = Visibility.Collapsed;
                g_Pandora_Grid_Gold_00.Visibility = Visibility.Collapsed;
                g_Pandora_Grid_Sp_00.Visibility = Visibility.Collapsed;
                g_Pandora_Grid_AllSp_00.Visibility = Visibility.Collapsed;
                g_Pandora_Grid_Cr_00.Visibility = Visibility.Collapsed;
            }

            // Each row below TotalRows goes through CollapseCheckPandora, so with Collapse on all
            // of them are collapsed and with Collapse off all are made visible. Rows at or above
            // TotalRows are not touched by this loop.
            for (var Row = 0; Row < TotalRows; Row++)
            {
                // Hides or shows guardian rows based on the user inputs

                CollapseCheckPandora(Row);
            }

            // Hide any rows that due to an city elminiation are not valid

            if (TotalRows < 33)
            {
                // TotalRows below 33, for example 32 (18 bonus rows plus 14 creatures), hides
                // Cr_15 to Cr_18, the grids for rows 32 to 35 that the loop did not reach.
                CollapseCheckPandora(133); //  33 rows
            }
            else if (TotalRows < 34)
            {
                // TotalRows of exactly 33 hides rows 33 to 35; row 32 was already set by the loop.
                CollapseCheckPandora(134); //  34 rows
            }
            else if (TotalRows < 35)
            {
                // TotalRows of exactly 34 hides rows 34 and 35. With 35 or more rows none of these
                // branches runs.
                CollapseCheckPandora(135); //  35 rows
            }
        }

        /// <summary>
        /// Computes the creature rows for the native town and writes every Pandora row's labels.
        /// Creature rows get name, reward quantity and treasure value from the creature tables; the
        /// bonus rows 0 to 17 are only displayed, not computed. All five headers are made visible
        /// first, and Range and Avg columns get a placeholder.
        /// </summary>
        private void FillPandoraFirstResults()
        {
            // Fill Pandora rows with Creature names, approx creature aivalue count of creatures and total worth of all creatures.

            g_Pandora_Grid_Exp_00.Visibility = Visibility.Visible;
            g_Pandora_Grid_Gold_00.Visibility = Visibility.Visible;
            g_Pandora_Grid_Sp_00.Visibility = Visibility.Visible;
            g_Pandora_Grid_AllSp_00.Visibility = Visibility.Visible;
            g_Pandora_Grid_Cr_00.Visibility = Visibility.Visible;

            // Placeholder shown in the Range and Avg columns of every filled row; cleared rows get
            // an empty string instead.
            var infox = "-";
            // The native town id selects both the creature count here and the first creature id in
            // GVars.TownStartingId below.
            var TotalCreatures = GVars.Guardian.CreaturesInTown[GVars.Guardian.Zone_NativeTownId];
            // MaxCreatures is used as the index of the first creature row, not as a limit.
            // RowCount is one past the last creature row; for a town with 14 creatures it is 18 +
            // 14 = 32, so rows 18 to 31 are computed.
            const int MaxCreatures = 18;
            var BaseAiValue = 0.0;
            var RowCount = MaxCreatures + TotalCreatures;

            for (var Row = MaxCreatures; Row < RowCount; Row++)
            {
                // Turns the row into a creature id: the town's first id plus the position within
                // the town. For example, with a starting id of 14, row 20 is position 2 and uses
                // creature 16, which indexes both GLists.CrData and Lang.Creature.
                var Index = GVars.TownStartingId[GVars.Guardian.Zone_NativeTownId] + Row - MaxCreatures;
                // double.Parse uses the current culture and throws FormatException on text it
                // cannot read. It runs before the town check, so the value must parse even when
                // the neutral branch later replaces it.
                BaseAiValue = double.Parse(GLists.CrData[Index].Aivalue);

                GLists.WPanList[Row].Name = Lang.Creature[Index].ShortName;
                // int.Parse throws on non-numeric text; the parsed quantity is stored even for the
                // neutral town, where it does not enter the value.
                GLists.WPanList[Row].RewardQty = int.Parse(GLists.CrData[Index].Pandora_Reward);

                // For town id 11 the value comes from GLists.NeutralFixedValuesList at the
                // creature's position (row minus 18), and the parsed AI value and quantity are not
                // used in the result.
                if (GVars.Guardian.Zone_NativeTownId == 11)
                {
                    // Arena / neutral towns.Fixed values only by user inputs

                    BaseAiValue = GLists.NeutralFixedValuesList[Row - MaxCreatures].Pandora;
                }
                else
                {
                    // Value is AI value times reward quantity times a town factor of one plus the
                    // ratio of native towns to total towns. For example, an AI value of 500 and a
                    // quantity of 10 give 5000, which a factor of exactly 1 leaves unchanged and a
                    // larger factor raises.
                    BaseAiValue = BaseAiValue * GLists.WPanList[Row].RewardQty * (1 + GVars.Guardian.Zone_NativeTowns / GVars.Guardian.Zone_TotalTowns);
                }

                // The cast truncates toward zero, so 5250.9 is stored as 5250.
                GLists.WPanList[Row].TreasureValue = (int)BaseAiValue;
            }

            // Fill Experience bonus rows 1-4

            g_Pandora_Name_01.Text = GLists.WPanList[0].Name;
            // Labels are numbered one above the WPanList index. Rows 0 to 17 show whatever Name
            // and TreasureValue WPanList already holds; the loop above only writes creature rows.
            g_Pandora_Value_01.Text = GLists.WPanList[0].TreasureValue.ToString();
            g_Pandora_Range_01.Text = infox;
            g_Pandora_Avg_01.Text = infox;
            g_Pandora_Name_02.Text = GLists.WPanList[1].Name;
            g_Pandora_Value_02.Text = GLists.WPanList[1].TreasureValue.ToString();
            g_Pandora_Range_02.Text = infox;
            g_Pandora_Avg_02.Text = infox;
            g_Pandora_Name_03.Text = GLists.WPanList[2].Name;
            g_Pandora_Value_03.Text = GLists.WPanList[2].TreasureValue.ToString();
            g_Pandora_Range_03.Text = infox;
            g_Pandora_Avg_03.Text = infox;
            g_Pandora_Name_04.Text = GLists.WPanList[3].Name;
            g_Pandora_Value_04.Text = GLists.WPanList[3].TreasureValue.ToString();
            g_Pandora_Range_04.Text = infox;
            g_Pandora_Avg_04.Text = infox;

            // Fill Gold bonus rows 5-8
            g_Pandora_Name_05.Text = GLists.WPanList[4].Name;
            g_Pandora_Value_05.Text = GLists.WPanList[4].TreasureValue.ToString();
            g_Pandora_Range_05.Text = infox;
            g_Pandora_Avg_05.Text = infox;
            g_Pandora_Name_06.Text = GLists.WPanList[5].Name;
            g_Pandora_Value_06.Text = GLists.WPanList[5].TreasureValue.ToString();
            g_Pandora_Range_06.Text = infox;
            g_Pandora_Avg_06.Text = infox;
            g_Pandora_Name_07.Text = GLists.WPanList[6].Name;
            g_Pandora_Value_07.Text = GLists.WPanList[6].TreasureValue.ToString();
            g_Pandora_Range_07.Text = infox;
            g_Pandora_Avg_07.Text = infox;
            g_Pandora_Name_08.Text = GLists.WPanList[7].Name;
            g_Pandora_Value_08.Text = GLists.WPanList[7].TreasureValue.ToString();
            g_Pandora_Range_08.Text = infox;
            g_Pandora_Avg_08.Text = infox;

            // Fill Spell bonus rows 9-13

            g_Pandora_Name_09.Text = GLists.WPanList[8].Name;
            g_Pandora_Value_09.Text = GLists.WPanList[8].TreasureValue.ToString();
            g_Pandora_Range_09.Text = infox;
            g_Pandora_Avg_09.Text = infox;
            g_Pandora_Name_10.Text = GLists.WPanList[9].Name;
            g_Pandora_Value_10.Text = GLists.WPanList[9].TreasureValue.ToString();
            g_Pandora_Range_10.Text = infox;
            g_Pandora_Avg_10.Text = infox;
            g_Pandora_Name_11.Text = GLists.WPanList[10].Name;
            g_Pandora_Value_11.Text = GLists.WPanList[10].TreasureValue.ToString();
            g_Pandora_Range_11.Text = infox;
            g_Pandora_Avg_11.Text = infox;
            g_Pandora_Name_12.Text = GLists.WPanList[11].Name;
            g_Pandora_Value_12.Text = GLists.WPanList[11].TreasureValue.ToString();
            g_Pandora_Range_12.Text = infox;
            g_Pandora_Avg_12.Text = infox;
            g_Pandora_Name_13.Text = GLists.WPanList[12].Name;
            g_Pandora_Value_13.Text = GLists.WPanList[12].TreasureValue.ToString();
            g_Pandora_Range_13.Text = infox;
            g_Pandora_Avg_13.Text = infox;

            // Fill All Sector Spell Rows 
            g_Pandora_Name_14.Text = GLists.WPanList[13].Name;
            g_Pandora_Value_14.Text = GLists.WPanList[13].TreasureValue.ToString();
            g_Pandora_Range_14.Text = infox;
            g_Pandora_Avg_14.Text = infox;
            g_Pandora_Name_15.Text = GLists.WPanList[14].Name;
            g_Pandora_Value_15.Text = GLists.WPanList[14].TreasureValue.ToString();
            g_Pandora_Range_15.Text = infox;
            g_Pandora_Avg_15.Text = infox;
            g_Pandora_Name_16.Text = GLists.WPanList[15].Name;
            g_Pandora_Value_16.Text = GLists.WPanList[15].TreasureValue.ToString();
            g_Pandora_Range_16.Text = infox;
            g_Pandora_Avg_16.Text = infox;
            g_Pandora_Name_17.Text = GLists.WPanList[16].Name;
            g_Pandora_Value_17.Text = GLists.WPanList[16].TreasureValue.ToString();
            g_Pandora_Range_17.Text = infox;
            g_Pandora_Avg_17.Text = infox;
            g_Pandora_Name_18.Text = GLists.WPanList[17].Name;
            g_Pandora_Value_18.Text = GLists.WPanList[17].TreasureValue.ToString();
            g_Pandora_Range_18.Text = infox;
            g_Pandora_Avg_18.Text = infox;

            // Fill Creatures rows 19-37

            g_Pandora_Qty_19.Text = GLists.WPanList[18].RewardQty.ToString();
            // Creature labels add a quantity column from RewardQty; label 19 shows WPanList[18],
            // the first creature of the native town.
            g_Pandora_Name_19.Text = GLists.WPanList[18].Name;
            g_Pandora_Value_19.Text = GLists.WPanList[18].TreasureValue.ToString();
            g_Pandora_Range_19.Text = infox;
            g_Pandora_Avg_19.Text = infox;
            g_Pandora_Qty_20.Text = GLists.WPanList[19].RewardQty.ToString();
            g_Pandora_Name_20.Text = GLists.WPanList[19].Name;
            g_Pandora_Value_20.Text = GLists.WPanList[19].TreasureValue.ToString();
            g_Pandora_Range_20.Text = infox;
            g_Pandora_Avg_20.Text = infox;
            g_Pandora_Qty_21.Text = GLists.WPanList[20].RewardQty.ToString();
            g_Pandora_Name_21.Text = GLists.WPanList[20].Name;
            g_Pandora_Value_21.Text = GLists.WPanList[20].TreasureValue.ToString();
            g_Pandora_Range_21.Text = infox;
            g_Pandora_Avg_21.Text = infox;
            g_Pandora_Qty_22.Text = GLists.WPanList[21].RewardQty.ToString();
            g_Pandora_Name_22.Text = GLists.WPanList[21].Name;
            g_Pandora_Value_22.Text = GLists.WPanList[21].TreasureValue.ToString();
            g_Pandora_Range_22.Text = infox;
            g_Pandora_Avg_22.Text = infox;
            g_Pandora_Qty_23.Text = GLists.WPanList[22].RewardQty.ToString();
            g_Pandora_Name_23.Text = GLists.WPanList[22].Name;
            g_Pandora_Value_23.Text = GLists.WPanList[22].TreasureValue.ToString();
            g_Pandora_Range_23.Text = infox;
            g_Pandora_Avg_23.Text = infox;
            g_Pandora_Qty_24.Text = GLists.WPanList[23].RewardQty.ToString();
            g_Pandora_Name_24.Text = GLists.WPanList[23].Name;
            g_Pandora_Value_24.Text = GLists.WPanList[23].TreasureValue.ToString();
            g_Pandora_Range_24.Text = infox;
            g_Pandora_Avg_24.Text = infox;
            g_Pandora_Qty_25.Text = GLists.WPanList[24].RewardQty.ToString();
            g_Pandora_Name_25.Text = GLists.WPanList[24].Name;
            g_Pandora_Value_25.Text = GLists.WPanList[24].TreasureValue.ToString();
            g_Pandora_Range_25.Text = infox;
            g_Pandora_Avg_25.Text = infox;
            g_Pandora_Qty_26.Text = GLists.WPanList[25].RewardQty.ToString();
            g_Pandora_Name_26.Text = GLists.WPanList[25].Name;
            g_Pandora_Value_26.Text = GLists.WPanList[25].TreasureValue.ToString();
            g_Pandora_Range_26.Text = infox;
            g_Pandora_Avg_26.Text = infox;
            g_Pandora_Qty_27.Text = GLists.WPanList[26].RewardQty.ToString();
            g_Pandora_Name_27.Text = GLists.WPanList[26].Name;
            g_Pandora_Value_27.Text = GLists.WPanList[26].TreasureValue.ToString();
            g_Pandora_Range_27.Text = infox;
            g_Pandora_Avg_27.Text = infox;
            g_Pandora_Qty_28.Text = GLists.WPanList[27].RewardQty.ToString();
            g_Pandora_Name_28.Text = GLists.WPanList[27].Name;
            g_Pandora_Value_28.Text = GLists.WPanList[27].TreasureValue.ToString();
            g_Pandora_Range_28.Text = infox;
            g_Pandora_Avg_28.Text = infox;
            g_Pandora_Qty_29.Text = GLists.WPanList[28].RewardQty.ToString();
            g_Pandora_Name_29.Text = GLists.WPanList[28].Name;
            g_Pandora_Value_29.Text = GLists.WPanList[28].TreasureValue.ToString();
            g_Pandora_Range_29.Text = infox;
            g_Pandora_Avg_29.Text = infox;
            g_Pandora_Qty_30.Text = GLists.WPanList[29].RewardQty.ToString();
            g_Pandora_Name_30.Text = GLists.WPanList[29].Name;
            g_Pandora_Value_30.Text = GLists.WPanList[29].TreasureValue.ToString();
            g_Pandora_Range_30.Text = infox;
            g_Pandora_Avg_30.Text = infox;
            g_Pandora_Qty_31.Text = GLists.WPanList[30].RewardQty.ToString();
            g_Pandora_Name_31.Text = GLists.WPanList[30].Name;
            g_Pandora_Value_31.Text = GLists.WPanList[30].TreasureValue.ToString();
            g_Pandora_Range_31.Text = infox;
            g_Pandora_Avg_31.Text = infox;
            // Labels 19 to 32 (WPanList 18 to 31) are written whatever the town's creature count,
            // so they always take their text from those WPanList entries.
            g_Pandora_Qty_32.Text = GLists.WPanList[31].RewardQty.ToString();
            g_Pandora_Name_32.Text = GLists.WPanList[31].Name;
            g_Pandora_Value_32.Text = GLists.WPanList[31].TreasureValue.ToString();
            g_Pandora_Range_32.Text = infox;
            g_Pandora_Avg_32.Text = infox;

            // Extra rows for towns with more creatures.

            if (RowCount > 32)
            {
                // Label 33 shows WPanList[32] only when the town has at least 15 creatures. For
                // example, 16 creatures give RowCount 34, filling labels 33 and 34 and blanking 35
                // to 37.
                g_Pandora_Qty_33.Text = GLists.WPanList[32].RewardQty.ToString();
                g_Pandora_Name_33.Text = GLists.WPanList[32].Name;
                g_Pandora_Value_33.Text = GLists.WPanList[32].TreasureValue.ToString();
                g_Pandora_Range_33.Text = infox;
                g_Pandora_Avg_33.Text = infox;
            }
            else
            {
                // Unused trailing rows are blanked with empty strings rather than the placeholder;
                // their grids are hidden separately by CollapseAllPandora.
                g_Pandora_Qty_33.Text = "";
                g_Pandora_Name_33.Text = "";
                g_Pandora_Value_33.Text = "";
                g_Pandora_Range_33.Text = "";
                g_Pandora_Avg_33.Text = "";
            }

            // Label 34 needs at least 16 creatures (RowCount 34 or more).
            if (RowCount > 33)
            {
                g_Pandora_Qty_34.Text = GLists.WPanList[33].RewardQty.ToString();
                g_Pandora_Name_34.Text = GLists.WPanList[33].Name;
                g_Pandora_Value_34.Text = GLists.WPanList[33].TreasureValue.ToString();
                g_Pandora_Range_34.Text = infox;
                g_Pandora_Avg_34.Text = infox;
            }
            else
            {
                g_Pandora_Qty_34.Text = "";
                g_Pandora_Name_34.Text = "";
                g_Pandora_Value_34.Text = "";
                g_Pandora_Range_34.Text = "";
                g_Pandora_Avg_34.Text = "";
            }

            // Label 35 needs at least 17 creatures (RowCount 35 or more).
            if (RowCount > 34)
            {
                g_Pandora_Qty_35.Text = GLists.WPanList[34].RewardQty.ToString();
                g_Pandora_Name_35.Text = GLists.WPanList[34].Name;
                g_Pandora_Value_35.Text = GLists.WPanList[34].TreasureValue.ToString();
                g_Pandora_Range_35.Text = infox;
                g_Pandora_Avg_35.Text = infox;
            }
            else
            {
                g_Pandora_Qty_35.Text = "";
                g_Pandora_Name_35.Text = "";
                g_Pandora_Value_35.Text = "";
                g_Pandora_Range_35.Text = "";
                g_Pandora_Avg_35.Text = "";
            }

            // Label 36 needs at least 18 creatures (RowCount 36 or more).
            if (RowCount > 35)
            {
                g_Pandora_Qty_36.Text = GLists.WPanList[35].RewardQty.ToString();
                g_Pandora_Name_36.Text = GLists.WPanList[35].Name;
                g_Pandora_Value_36.Text = GLists.WPanList[35].TreasureValue.ToString();
                g_Pandora_Range_36.Text = infox;
                g_Pandora_Avg_36.Text = infox;
            }
            else
            {
                g_Pandora_Qty_36.Text = "";
                g_Pandora_Name_36.Text = "";
                g_Pandora_Value_36.Text = "";
                g_Pandora_Range_36.Text = "";
                g_Pandora_Avg_36.Text = "";
            }

            // Label 37 shows WPanList[36] and needs at least 19 creatures. CollapseCheckPandora
            // has cases only up to row 35, so it never sets a grid for this label.
            if (RowCount > 36)
            {
                g_Pandora_Qty_37.Text = GLists.WPanList[36].RewardQty.ToString();
                g_Pandora_Name_37.Text = GLists.WPanList[36].Name;
                g_Pandora_Value_37.Text = GLists.WPanList[36].TreasureValue.ToString();
                g_Pandora_Range_37.Text = infox;
                g_Pandora_Avg_37.Text = infox;
            }
            else
            {
                g_Pandora_Qty_37.Text = "";
                g_Pandora_Name_37.Text = "";
                g_Pandora_Value_37.Text = "";
                g_Pandora_Range_37.Text = "";
                g_Pandora_Avg_37.Text = "";
            }
        }
    }
}
