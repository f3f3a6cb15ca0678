/*
 * Builds and shows the quest table of the guard page from the shared GLists.WQList entries, where
 * entries 0 to 3 are Exp, 4 to 7 are Gold and 8 onward are the native town's creatures.
 * FillQuestFirstResults works out each creature entry's name, reward quantity and treasure value,
 * then writes the text cells of every row. QuestRangesOverlapCheck tests one entry against the
 * guardian limits in GVars.Guardian and either marks it Active or records why it failed.
 * HeaderVisibilityCheckQuest reads those Active flags, so its result reflects them only after the
 * range checks have run. CollapseCheckQuest and CollapseAllQuest hide or show rows according to
 * the Collapse setting.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace h3assist {
/// <summary>
/// Logica di interazione per PageGuards.xaml
/// </summary>
public partial class PageGuards : Page {
#region NewWQ
        /// <summary>
        /// Maps a WQList row index to its grid row: 0 to 3 are Exp_01 to Exp_04, 4 to 7 are Gold_01
        /// to Gold_04, and 8 to 25 are Cr_01 to Cr_18, so Cr_N is row N + 7. Each of those rows is
        /// hidden when Collapse is on and shown when it is off, without looking at the entry's
        /// Active flag. The codes 123, 124 and 125 hide the last creature rows whatever Collapse
        /// is. Any other value matches no case and changes nothing.
        /// </summary>
        void CollapseCheckQuest(int Row)
        {
            // collapse for easier view
            switch (Row)
            {
                case 0:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Exp_01.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Exp_01.Visibility = Visibility.Visible;
                    break;
                case 1:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Exp_02.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Exp_02.Visibility = Visibility.Visible;
                    break;
                case 2:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Exp_03.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Exp_03.Visibility = Visibility.Visible;
                    break;
                case 3:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Exp_04.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Exp_04.Visibility = Visibility.Visible;
                    break;
                case 4:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Gold_01.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Gold_01.Visibility = Visibility.Visible;
                    break;
                case 5:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Gold_02.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Gold_02.Visibility = Visibility.Visible;
                    break;
                case 6:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Gold_03.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Gold_03.Visibility = Visibility.Visible;
                    break;
                case 7:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Gold_04.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Gold_04.Visibility = Visibility.Visible;
                    break;
                // Creature rows begin at 8 here, the same index where creature entries begin in
                // WQList in the other methods.
                case 8:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_01.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_01.Visibility = Visibility.Visible;
                    break;
                case 9:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_02.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_02.Visibility = Visibility.Visible;
                    break;
                case 10:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_03.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_03.Visibility = Visibility.Visible;
                    break;
                case 11:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_04.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_04.Visibility = Visibility.Visible;
                    break;
                case 12:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_05.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_05.Visibility = Visibility.Visible;
                    break;
                case 13:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_06.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_06.Visibility = Visibility.Visible;
                    break;
                case 14:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_07.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_07.Visibility = Visibility.Visible;
                    break;
                case 15:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_08.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_08.Visibility = Visibility.Visible;
                    break;
                case 16:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_09.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_09.Visibility = Visibility.Visible;
                    break;
                case 17:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_10.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_10.Visibility = Visibility.Visible;
                    break;
                case 18:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_11.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_11.Visibility = Visibility.Visible;
                    break;
                case 19:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_12.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_12.Visibility = Visibility.Visible;
                    break;
                case 20:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_13.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_13.Visibility = Visibility.Visible;
                    break;
                case 21:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_14.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_14.Visibility = Visibility.Visible;
                    break;
                case 22:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_15.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_15.Visibility = Visibility.Visible;
                    break;
                case 23:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_16.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_16.Visibility = Visibility.Visible;
                    break;
                case 24:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_17.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_17.Visibility = Visibility.Visible;
                    break;
                case 25:
                    if (GVars.Guardian.Collapse)
                        g_Quest_Grid_Cr_18.Visibility = Visibility.Collapsed;
                    else
                        g_Quest_Grid_Cr_18.Visibility = Visibility.Visible;
                    break;
                // Hides Cr_15 to Cr_18, which are rows 22 to 25. None of the three trim codes ever
                // sets a row Visible, so they can only remove rows that the per-row cases showed.
                case 123:
                    g_Quest_Grid_Cr_15.Visibility = Visibility.Collapsed;
                    g_Quest_Grid_Cr_16.Visibility = Visibility.Collapsed;
                    g_Quest_Grid_Cr_17.Visibility = Visibility.Collapsed;
                    g_Quest_Grid_Cr_18.Visibility = Visibility.Collapsed;
                    break;
                // Hides Cr_16 to Cr_18 (rows 23 to 25) and leaves Cr_15 as the per-row call set
                // it.
                case 124:
                    g_Quest_Grid_Cr_16.Visibility = Visibility.Collapsed;
                    g_Quest_Grid_Cr_17.Visibility = Visibility.Collapsed;
                    g_Quest_Grid_Cr_18.Visibility = Visibility.Collapsed;
                    break;
                // Hides only Cr_17 and Cr_18 (rows 24 and 25).
                case 125:
                    g_Quest_Grid_Cr_17.Visibility = Visibility.Collapsed;
                    g_Quest_Grid_Cr_18.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// With Collapse on, each header is shown only if at least one entry in its group is
        /// Active: Exp covers entries 0 to 3, Gold covers 4 to 7, and creatures cover the native
        /// town's entries from 8.
        /// </summary>
        void HeaderVisibilityCheckQuest()
        {
            if (GVars.Guardian.Collapse)
            {
                // expert
                if (GLists.WQList[0].Active || GLists.WQList[1].Active || GLists.WQList[2].Active || GLists.WQList[3].Active)
                    g_Quest_Grid_Exp_00.Visibility = Visibility.Visible;
                else
                    g_Quest_Grid_Exp_00.Visibility = Visibility.Collapsed;
                // gold
                if (GLists.WQList[4].Active || GLists.WQList[5].Active || GLists.WQList[6].Active || GLists.WQList[7].Active)
                    g_Quest_Grid_Gold_00.Visibility = Visibility.Visible;
                else
                    g_Quest_Grid_Gold_00.Visibility = Visibility.Collapsed;
                // creatures
                bool AtLeastOne = false;
                // Only the native town's rows; rows past them keep flags from an earlier town.
                for (int i = 8; i < GVars.Guardian.CreaturesInTown[GVars.Guardian.Zone_NativeTownId] + 8; i++)
                {
                    // One Active row is enough, so the loop stops at the first one. If the town's
                    // creature count is zero, the loop never runs and the creature header is
                    // collapsed.
                    if (GLists.WQList[i].Active)
                    {
                        AtLeastOne = true;
                        break;
                    }
                }
                if (AtLeastOne)
                    g_Quest_Grid_Cr_00.Visibility = Visibility.Visible;
                else
                    g_Quest_Grid_Cr_00.Visibility = Visibility.Collapsed;
            }
            else
            {
                // expert
                g_Quest_Grid_Exp_00.Visibility = Visibility.Visible;
                // gold
                g_Quest_Grid_Gold_00.Visibility = Visibility.Visible;
                // With Collapse off, all three headers show even when no entry in a group is
                // Active.
                g_Quest_Grid_Cr_00.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Classifies one WQList entry against the guardian limits and records the result on the
        /// entry itself. CreatureEligible 1 means the total is below Lower_GuardianRangeValue, 2
        /// means it is above Upper_GuardianRangeValue, and 0 means it lies inside the limits. The
        /// method returns true, and sets Active, only when the total is inside the limits and the
        /// entry's bell range overlaps the creature search range.
        /// </summary>
        bool QuestRangesOverlapCheck(int Row)
        {
            // tell that something has been added to the session (reset values if overlap does not happen)
            GLists.WQList[Row].CreatureEligible = 0;
            // Both flags are cleared first, so a row that was Active, or out of range, in an
            // earlier check does not keep that state when it now fails a later test.
            GLists.WQList[Row].Active = false;
            // min over min allowed tot
            if (GLists.WQList[Row].TotalValue < GVars.Guardian.Lower_GuardianRangeValue)
            {
                // A total equal to Lower_GuardianRangeValue passes this test. The low check runs
                // first, so a row that fails both bounds (possible only when Lower exceeds Upper)
                // gets 1.
                GLists.WQList[Row].CreatureEligible = 1;
                return false;
            }
            // max over max allowed tot
            if (GLists.WQList[Row].TotalValue > GVars.Guardian.Upper_GuardianRangeValue)
            {
                // A total equal to the upper limit also passes, so the allowed total range is
                // closed at both ends.
                GLists.WQList[Row].CreatureEligible = 2;
                return false;
            }
            // max per creature
            // creature needs to be included in the search range
            if (GVars.Guardian.Creature_RangeMin_1w <= GLists.WQList[Row].Bell_Upper && GLists.WQList[Row].Bell_Lower <= GVars.Guardian.Creature_RangeMax_1w)
            {
                // Two closed intervals overlap when each one starts no later than the other ends.
                // Example: a bell of 100 to 200 against a search range of 150 to 300 gives 150 <=
                // 200 and 100 <= 300, so the entry becomes Active. A range of 201 to 300 fails 201
                // <= 200. A range of 200 to 300 touches at 200 and still counts.
                GLists.WQList[Row].Active = true;
                return true;
            }
            // The total is inside the limits but the ranges don't overlap. CreatureEligible stays
            // 0 and Active stays false, so this case differs from the two out-of-total cases only
            // by its code of 0.
            return false;
        }

        /// <summary>
        /// Applies the Collapse setting to the first TotalRows rows of the table, then hides
        /// trailing creature rows that lie past TotalRows. This method never makes a header
        /// Visible; HeaderVisibilityCheckQuest and FillQuestFirstResults are the shown code that
        /// do.
        /// </summary>
        void CollapseAllQuest(int TotalRows)
        {
            // only collapsing (else: ShowAll)
            if (GVars.Guardian.Collapse)
            {
                // With Collapse off, the headers are left as they are, not made Visible.
                g_Quest_Grid_Exp_00.Visibility = Visibility.Collapsed;
                g_Quest_Grid_Gold_00.Visibility = Visibility.Collapsed;
                g_Quest_Grid_Cr_00.Visibility = Visibility.Collapsed;
            }
            // Rows at 26 or above match no case in CollapseCheckQuest and stay untouched, so a
            // larger TotalRows only adds calls that do nothing.
            for (int Row = 0; Row < TotalRows; Row++)
                CollapseCheckQuest(Row);
            // The trims run after the loop so they win over any Visible set for those rows, even
            // with Collapse off. For example, TotalRows 22 first runs the loop and then hides
            // Cr_15 to Cr_18. At 25 or more, no row is trimmed.
            if (TotalRows < 23)
                CollapseCheckQuest(123); // range for 23-8 = 15 cr
            else if (TotalRows < 24)
                CollapseCheckQuest(124); // range for 24-8 = 16 cr
            else if (TotalRows < 25)
                CollapseCheckQuest(125); // range for 25-8 = 17 cr
        }

        /// <summary>
        /// Works out the name, reward quantity and treasure value of each native-town creature into
        /// WQList rows 8 and up. Then it writes the name and value, plus placeholder range and
        /// average text, for every table row. Rows 0 to 7 are not recomputed here; their Name and
        /// TreasureValue reach the grid as WQList already holds them.
        /// </summary>
        void FillQuestFirstResults()
        {
            // All three headers are made Visible unconditionally, which undoes any collapse
            // applied before this call.
            g_Quest_Grid_Exp_00.Visibility = Visibility.Visible;
            g_Quest_Grid_Gold_00.Visibility = Visibility.Visible;
            g_Quest_Grid_Cr_00.Visibility = Visibility.Visible;
            // unitary values fixed per entry (wont change)
            const string Void = "-";
            // Index is the creature's position in the global CrData and Lang.Creature tables, not
            // the table row.
            int Index;
            double TempAI;
            double TempValue = 0;
            // Totals is one past the last creature row. For a town with 14 creatures it is 22, so
            // rows 8 to 21 are filled.
            int Totals = 8 + GVars.Guardian.CreaturesInTown[GVars.Guardian.Zone_NativeTownId];
            for (int Row = 8; Row < Totals; Row++) // skip non creatures
            {
                // Row 8 maps to the town's first creature at TownStartingId, row 9 to the next,
                // and so on. For example, a start id of 42 gives Index 42 for row 8 and Index 45
                // for row 11.
                Index = GVars.TownStartingId[GVars.Guardian.Zone_NativeTownId] + Row - 8;
                // Double.Parse here and Int32.Parse below use the current culture. They throw
                // FormatException if the stored text is not a number, which stops the fill part
                // way through the rows.
                TempAI = Double.Parse(GLists.CrData[Index].Aivalue);
                GLists.WQList[Row].Name = Lang.Creature[Index].ShortName;
                GLists.WQList[Row].RewardQty = Int32.Parse(GLists.CrData[Index].Pandora_Reward);
                // Town id 11 takes a fixed quest value per creature slot instead of the formula.
                // That value is indexed by slot (Row - 8), not by the global creature index.
                if (GVars.Guardian.Zone_NativeTownId == 11)
                { // neutral towns
                    TempValue = GLists.NeutralFixedValuesList[Row - 8].Quest;
                }
                else
                {
                    // Example with AI value 500, reward quantity 20 and Zone_NativeTowns 0: (2 *
                    // 500 * 20 * 1 - 4000) / 3 = 16000 / 3 = 5333.33. When AI value times quantity
                    // is small, the subtraction of 4000 makes the result negative.
                    TempValue = (2 * TempAI * GLists.WQList[Row].RewardQty * (1 + GVars.Guardian.Zone_NativeTowns / GVars.Guardian.Zone_TotalTowns) - 4000) / 3;
                }
                // The cast truncates toward zero, so 5333.33 becomes 5333 and -333.33 becomes
                // -333.
                GLists.WQList[Row].TreasureValue = (int)TempValue;
            }
            // update values, always written but maybe will remain void
            g_Quest_Name_01.Text = GLists.WQList[0].Name;
            g_Quest_Value_01.Text = GLists.WQList[0].TreasureValue.ToString();
            // Range and average cells start as the dash placeholder; this method never puts
            // numbers in them.
            g_Quest_Range_01.Text = Void;
            g_Quest_Avg_01.Text = Void;
            g_Quest_Name_02.Text = GLists.WQList[1].Name;
            g_Quest_Value_02.Text = GLists.WQList[1].TreasureValue.ToString();
            g_Quest_Range_02.Text = Void;
            g_Quest_Avg_02.Text = Void;
            g_Quest_Name_03.Text = GLists.WQList[2].Name;
            g_Quest_Value_03.Text = GLists.WQList[2].TreasureValue.ToString();
            g_Quest_Range_03.Text = Void;
            g_Quest_Avg_03.Text = Void;
            g_Quest_Name_04.Text = GLists.WQList[3].Name;
            g_Quest_Value_04.Text = GLists.WQList[3].TreasureValue.ToString();
            g_Quest_Range_04.Text = Void;
            g_Quest_Avg_04.Text = Void;
            g_Quest_Name_05.Text = GLists.WQList[4].Name;
            g_Quest_Value_05.Text = GLists.WQList[4].TreasureValue.ToString();
            g_Quest_Range_05.Text = Void;
            g_Quest_Avg_05.Text = Void;
            g_Quest_Name_06.Text = GLists.WQList[5].Name;
            g_Quest_Value_06.Text = GLists.WQList[5].TreasureValue.ToString();
            g_Quest_Range_06.Text = Void;
            g_Quest_Avg_06.Text = Void;
            g_Quest_Name_07.Text = GLists.WQList[6].Name;
            g_Quest_Value_07.Text = GLists.WQList[6].TreasureValue.ToString();
            g_Quest_Range_07.Text = Void;
            g_Quest_Avg_07.Text = Void;
            g_Quest_Name_08.Text = GLists.WQList[7].Name;
            g_Quest_Value_08.Text = GLists.WQList[7].TreasureValue.ToString();
            g_Quest_Range_08.Text = Void;
            g_Quest_Avg_08.Text = Void;
            // From display row 09 on, a Qty cell is filled too. Display row NN always shows WQList
            // entry NN - 1.
            g_Quest_Qty_09.Text = GLists.WQList[8].RewardQty.ToString();
            g_Quest_Name_09.Text = GLists.WQList[8].Name;
            g_Quest_Value_09.Text = GLists.WQList[8].TreasureValue.ToString();
            g_Quest_Range_09.Text = Void;
            g_Quest_Avg_09.Text = Void;
            g_Quest_Qty_10.Text = GLists.WQList[9].RewardQty.ToString();
            g_Quest_Name_10.Text = GLists.WQList[9].Name;
            g_Quest_Value_10.Text = GLists.WQList[9].TreasureValue.ToString();
            g_Quest_Range_10.Text = Void;
            g_Quest_Avg_10.Text = Void;
            g_Quest_Qty_11.Text = GLists.WQList[10].RewardQty.ToString();
            g_Quest_Name_11.Text = GLists.WQList[10].Name;
            g_Quest_Value_11.Text = GLists.WQList[10].TreasureValue.ToString();
            g_Quest_Range_11.Text = Void;
            g_Quest_Avg_11.Text = Void;
            g_Quest_Qty_12.Text = GLists.WQList[11].RewardQty.ToString();
            g_Quest_Name_12.Text = GLists.WQList[11].Name;
            g_Quest_Value_12.Text = GLists.WQList[11].TreasureValue.ToString();
            g_Quest_Range_12.Text = Void;
            g_Quest_Avg_12.Text = Void;
            g_Quest_Qty_13.Text = GLists.WQList[12].RewardQty.ToString();
            g_Quest_Name_13.Text = GLists.WQList[12].Name;
            g_Quest_Value_13.Text = GLists.WQList[12].TreasureValue.ToString();
            g_Quest_Range_13.Text = Void;
            g_Quest_Avg_13.Text = Void;
            g_Quest_Qty_14.Text = GLists.WQList[13].RewardQty.ToString();
            g_Quest_Name_14.Text = GLists.WQList[13].Name;
            g_Quest_Value_14.Text = GLists.WQList[13].TreasureValue.ToString();
            g_Quest_Range_14.Text = Void;
            g_Quest_Avg_14.Text = Void;
            g_Quest_Qty_15.Text = GLists.WQList[14].RewardQty.ToString();
            g_Quest_Name_15.Text = GLists.WQList[14].Name;
            g_Quest_Value_15.Text = GLists.WQList[14].TreasureValue.ToString();
            g_Quest_Range_15.Text = Void;
            g_Quest_Avg_15.Text = Void;
            g_Quest_Qty_16.Text = GLists.WQList[15].RewardQty.ToString();
            g_Quest_Name_16.Text = GLists.WQList[15].Name;
            g_Quest_Value_16.Text = GLists.WQList[15].TreasureValue.ToString();
            g_Quest_Range_16.Text = Void;
            g_Quest_Avg_16.Text = Void;
            g_Quest_Qty_17.Text = GLists.WQList[16].RewardQty.ToString();
            g_Quest_Name_17.Text = GLists.WQList[16].Name;
            g_Quest_Value_17.Text = GLists.WQList[16].TreasureValue.ToString();
            g_Quest_Range_17.Text = Void;
            g_Quest_Avg_17.Text = Void;
            g_Quest_Qty_18.Text = GLists.WQList[17].RewardQty.ToString();
            g_Quest_Name_18.Text = GLists.WQList[17].Name;
            g_Quest_Value_18.Text = GLists.WQList[17].TreasureValue.ToString();
            g_Quest_Range_18.Text = Void;
            g_Quest_Avg_18.Text = Void;
            g_Quest_Qty_19.Text = GLists.WQList[18].RewardQty.ToString();
            g_Quest_Name_19.Text = GLists.WQList[18].Name;
            g_Quest_Value_19.Text = GLists.WQList[18].TreasureValue.ToString();
            g_Quest_Range_19.Text = Void;
            g_Quest_Avg_19.Text = Void;
            g_Quest_Qty_20.Text = GLists.WQList[19].RewardQty.ToString();
            g_Quest_Name_20.Text = GLists.WQList[19].Name;
            g_Quest_Value_20.Text = GLists.WQList[19].TreasureValue.ToString();
            g_Quest_Range_20.Text = Void;
            g_Quest_Avg_20.Text = Void;
            g_Quest_Qty_21.Text = GLists.WQList[20].RewardQty.ToString();
            g_Quest_Name_21.Text = GLists.WQList[20].Name;
            g_Quest_Value_21.Text = GLists.WQList[20].TreasureValue.ToString();
            g_Quest_Range_21.Text = Void;
            g_Quest_Avg_21.Text = Void;
            // Display rows 09 to 22 are written whatever Totals is. For a town with fewer than 14
            // creatures, they show whatever the WQList entries past the town's last creature
            // already hold.
            g_Quest_Qty_22.Text = GLists.WQList[21].RewardQty.ToString();
            g_Quest_Name_22.Text = GLists.WQList[21].Name;
            g_Quest_Value_22.Text = GLists.WQList[21].TreasureValue.ToString();
            g_Quest_Range_22.Text = Void;
            g_Quest_Avg_22.Text = Void;
            // From display row 23 on, a row is filled only if its WQList entry is a creature of
            // this town; Totals > 22 means entry 22, the 15th creature, exists. Otherwise all five
            // cells are set to empty text instead of the dash, so absent rows read blank rather
            // than pending.
            if (Totals > 22)
            {
                g_Quest_Qty_23.Text = GLists.WQList[22].RewardQty.ToString();
                g_Quest_Name_23.Text = GLists.WQList[22].Name;
                g_Quest_Value_23.Text = GLists.WQList[22].TreasureValue.ToString();
                g_Quest_Range_23.Text = Void;
                g_Quest_Avg_23.Text = Void;
            }
            else
            {
                g_Quest_Qty_23.Text = "";
                g_Quest_Name_23.Text = "";
                g_Quest_Value_23.Text = "";
                g_Quest_Range_23.Text = "";
                g_Quest_Avg_23.Text = "";
            }
            if (Totals > 23)
            {
                g_Quest_Qty_24.Text = GLists.WQList[23].RewardQty.ToString();
                g_Quest_Name_24.Text = GLists.WQList[23].Name;
                g_Quest_Value_24.Text = GLists.WQList[23].TreasureValue.ToString();
                g_Quest_Range_24.Text = Void;
                g_Quest_Avg_24.Text = Void;
            }
            else
            {
                g_Quest_Qty_24.Text = "";
                g_Quest_Name_24.Text = "";
                g_Quest_Value_24.Text = "";
                g_Quest_Range_24.Text = "";
                g_Quest_Avg_24.Text = "";
            }
            if (Totals > 24)
            {
                g_Quest_Qty_25.Text = GLists.WQList[24].RewardQty.ToString();
                g_Quest_Name_25.Text = GLists.WQList[24].Name;
                g_Quest_Value_25.Text = GLists.WQList[24].TreasureValue.ToString();
                g_Quest_Range_25.Text = Void;
                g_Quest_Avg_25.Text = Void;
            }
            else
            {
                g_Quest_Qty_25.Text = "";
                g_Quest_Name_25.Text = "";
                g_Quest_Value_25.Text = "";
                g_Quest_Range_25.Text = "";
                g_Quest_Avg_25.Text = "";
            }
            // Totals > 25 needs at least 18 creatures in the native town.
            if (Totals > 25)
            {
                g_Quest_Qty_26.Text = GLists.WQList[25].RewardQty.ToString();
                g_Quest_Name_26.Text = GLists.WQList[25].Name;
                g_Quest_Value_26.Text = GLists.WQList[25].TreasureValue.ToString();
                g_Quest_Range_26.Text = Void;
                g_Quest_Avg_26.Text = Void;
            }
            else
            {
                g_Quest_Qty_26.Text = "";
                g_Quest_Name_26.Text = "";
                g_Quest_Value_26.Text = "";
                g_Quest_Range_26.Text = "";
                g_Quest_Avg_26.Text = "";
            }
            // Display row 27 is entry 26, the 19th creature, and it is the last row written.
            // Creatures past the 19th are computed into WQList but never shown.
            if (Totals > 26)
            {
                g_Quest_Qty_27.Text = GLists.WQList[26].RewardQty.ToString();
                g_Quest_Name_27.Text = GLists.WQList[26].Name;
                g_Quest_Value_27.Text = GLists.WQList[26].TreasureValue.ToString();
                g_Quest_Range_27.Text = Void;
                g_Quest_Avg_27.Text = Void;
            }
            else
            {
                g_Quest_Qty_27.Text = "";
                g_Quest_Name_27.Text = "";
                g_Quest_Value_27.Text = "";
                g_Quest_Range_27.Text = "";
                g_Quest_Avg_27.Text = "";
            }
        }

#endregion NewWQ
            }
}
