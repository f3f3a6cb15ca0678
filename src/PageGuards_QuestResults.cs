/*
 * Fills the quest and scroll result grids of the guards page from shared lists and guardian state
 * held in GVars and GLists. The quest part copies WQList entries into fixed, numbered text cells
 * and shows up to five extra rows depending on a count taken from the native town. A separate
 * routine resets those cells' foreground to the shared gray brush. The scroll part computes its
 * own values: it derives the guardian's value bounds and first-week quantities, then turns each of
 * six scroll entries' treasure value into a creature count and a count range. Only after that does
 * it hand off to the fill, color and header routines.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Media;

namespace h3assist
{
    public partial class PageGuards : Page
    {
        #region QUESTS
        /// <summary>
        /// Copies WQList entries one-to-one into the numbered cells, with row NN always reading
        /// index NN-1, so rows 01 to 22 need at least 22 entries. Rows 01 to 08 have no quantity
        /// cell; from row 09 on, each row also shows RewardQty. Only text is written here;
        /// foreground colors are left untouched, so ResetQuestToGray or other coloring must be
        /// applied separately.
        /// </summary>
        private void FillQuestResults()
        {
            // Rows 23 to 27 are shown only while this count exceeds 22 to 26 respectively.
            // Example: 16 creatures in the native town give 24, so rows 23 and 24 are filled and
            // rows 25 to 27 are blanked. Nineteen or more creatures fill all five rows. The list
            // must hold an entry for every row that gets filled, up to WQList[26] for row 27.
            int _goodieSum = GVars.Guardian.CreaturesInTown[GVars.Guardian.Zone_NativeTownId] + 8;
            // COLUMN  1
            g_Quest_Name_01.Text = GLists.WQList[0].Name;           // NAME
            // The Value and Avg cells get TreasureValue and Quantity_Current converted with
            // ToString. The Range cell takes QuantityRange, which is already a string, as is.
            g_Quest_Value_01.Text = GLists.WQList[0].TreasureValue.ToString();     //// VALUE
            g_Quest_Range_01.Text = GLists.WQList[0].QuantityRange;            // COUNT
            g_Quest_Avg_01.Text = GLists.WQList[0].Quantity_Current.ToString();       // BELL
            g_Quest_Name_02.Text = GLists.WQList[1].Name;           // NAME
            g_Quest_Value_02.Text = GLists.WQList[1].TreasureValue.ToString();     //// VALUE
            g_Quest_Range_02.Text = GLists.WQList[1].QuantityRange;            // COUNT
            g_Quest_Avg_02.Text = GLists.WQList[1].Quantity_Current.ToString();       // BELL
            g_Quest_Name_03.Text = GLists.WQList[2].Name;           // NAME
            g_Quest_Value_03.Text = GLists.WQList[2].TreasureValue.ToString();     //// VALUE
            g_Quest_Range_03.Text = GLists.WQList[2].QuantityRange;            // COUNT
            g_Quest_Avg_03.Text = GLists.WQList[2].Quantity_Current.ToString();       // BELL
            g_Quest_Name_04.Text = GLists.WQList[3].Name;           // NAME
            g_Quest_Value_04.Text = GLists.WQList[3].TreasureValue.ToString();     //// VALUE
            g_Quest_Range_04.Text = GLists.WQList[3].QuantityRange;            // COUNT
            g_Quest_Avg_04.Text = GLists.WQList[3].Quantity_Current.ToString();       // BELL
            g_Quest_Name_05.Text = GLists.WQList[4].Name;           // NAME
            g_Quest_Value_05.Text = GLists.WQList[4].TreasureValue.ToString();     //// VALUE
            g_Quest_Range_05.Text = GLists.WQList[4].QuantityRange;            // COUNT
            g_Quest_Avg_05.Text = GLists.WQList[4].Quantity_Current.ToString();       // BELL
            g_Quest_Name_06.Text = GLists.WQList[5].Name;           // NAME
            g_Quest_Value_06.Text = GLists.WQList[5].TreasureValue.ToString();     //// VALUE
            g_Quest_Range_06.Text = GLists.WQList[5].QuantityRange;            // COUNT
            g_Quest_Avg_06.Text = GLists.WQList[5].Quantity_Current.ToString();       // BELL
            g_Quest_Name_07.Text = GLists.WQList[6].Name;           // NAME
            g_Quest_Value_07.Text = GLists.WQList[6].TreasureValue.ToString();     //// VALUE
            g_Quest_Range_07.Text = GLists.WQList[6].QuantityRange;            // COUNT
            g_Quest_Avg_07.Text = GLists.WQList[6].Quantity_Current.ToString();       // BELL
            g_Quest_Name_08.Text = GLists.WQList[7].Name;           // NAME
            g_Quest_Value_08.Text = GLists.WQList[7].TreasureValue.ToString();     //// VALUE
            g_Quest_Range_08.Text = GLists.WQList[7].QuantityRange;            // COUNT
            g_Quest_Avg_08.Text = GLists.WQList[7].Quantity_Current.ToString();       // BELL
            // COLUMN  2
            g_Quest_Qty_09.Text = GLists.WQList[8].RewardQty.ToString();
            // The second column starts the rows that carry a Qty cell, filled from RewardQty just
            // before the name. The index still runs one behind the row number, so row 09 reads
            // WQList[8].
            g_Quest_Name_09.Text = GLists.WQList[8].Name;           // NAME
            g_Quest_Value_09.Text = GLists.WQList[8].TreasureValue.ToString();     //// VALUE
            g_Quest_Range_09.Text = GLists.WQList[8].QuantityRange;            // COUNT
            g_Quest_Avg_09.Text = GLists.WQList[8].Quantity_Current.ToString();       // BELL
            g_Quest_Qty_10.Text = GLists.WQList[9].RewardQty.ToString();
            g_Quest_Name_10.Text = GLists.WQList[9].Name;           // NAME
            g_Quest_Value_10.Text = GLists.WQList[9].TreasureValue.ToString();     //// VALUE
            g_Quest_Range_10.Text = GLists.WQList[9].QuantityRange;            // COUNT
            g_Quest_Avg_10.Text = GLists.WQList[9].Quantity_Current.ToString();       // BELL
            g_Quest_Qty_11.Text = GLists.WQList[10].RewardQty.ToString();
            g_Quest_Name_11.Text = GLists.WQList[10].Name;           // NAME
            g_Quest_Value_11.Text = GLists.WQList[10].TreasureValue.ToString();     //// VALUE
            g_Quest_Range_11.Text = GLists.WQList[10].QuantityRange;            // COUNT
            g_Quest_Avg_11.Text = GLists.WQList[10].Quantity_Current.ToString();       // BELL
            g_Quest_Qty_12.Text = GLists.WQList[11].RewardQty.ToString();
            g_Quest_Name_12.Text = GLists.WQList[11].Name;          // NAME
            g_Quest_Value_12.Text = GLists.WQList[11].TreasureValue.ToString();    //// VALUE
            g_Quest_Range_12.Text = GLists.WQList[11].QuantityRange;           // COUNT
            g_Quest_Avg_12.Text = GLists.WQList[11].Quantity_Current.ToString();      // BELL
            g_Quest_Qty_13.Text = GLists.WQList[12].RewardQty.ToString();
            g_Quest_Name_13.Text = GLists.WQList[12].Name;          // NAME
            g_Quest_Value_13.Text = GLists.WQList[12].TreasureValue.ToString();    //// VALUE
            g_Quest_Range_13.Text = GLists.WQList[12].QuantityRange;           // COUNT
            g_Quest_Avg_13.Text = GLists.WQList[12].Quantity_Current.ToString();      // BELL
            g_Quest_Qty_14.Text = GLists.WQList[13].RewardQty.ToString();
            g_Quest_Name_14.Text = GLists.WQList[13].Name;          // NAME
            g_Quest_Value_14.Text = GLists.WQList[13].TreasureValue.ToString();    //// VALUE
            g_Quest_Range_14.Text = GLists.WQList[13].QuantityRange;           // COUNT
            g_Quest_Avg_14.Text = GLists.WQList[13].Quantity_Current.ToString();      // BELL
            g_Quest_Qty_15.Text = GLists.WQList[14].RewardQty.ToString();
            g_Quest_Name_15.Text = GLists.WQList[14].Name;          // NAME
            g_Quest_Value_15.Text = GLists.WQList[14].TreasureValue.ToString();    //// VALUE
            g_Quest_Range_15.Text = GLists.WQList[14].QuantityRange;           // COUNT
            g_Quest_Avg_15.Text = GLists.WQList[14].Quantity_Current.ToString();      // BELL
            g_Quest_Qty_16.Text = GLists.WQList[15].RewardQty.ToString();
            g_Quest_Name_16.Text = GLists.WQList[15].Name;          // NAME
            g_Quest_Value_16.Text = GLists.WQList[15].TreasureValue.ToString();    //// VALUE
            g_Quest_Range_16.Text = GLists.WQList[15].QuantityRange;           // COUNT
            g_Quest_Avg_16.Text = GLists.WQList[15].Quantity_Current.ToString();      // BELL
            // COLUMN  3
            g_Quest_Qty_17.Text = GLists.WQList[16].RewardQty.ToString();
            // In the third column, rows 17 to 22 are filled unconditionally like the rows before
            // them; only rows 23 to 27 below depend on the town count.
            g_Quest_Name_17.Text = GLists.WQList[16].Name;          // NAME
            g_Quest_Value_17.Text = GLists.WQList[16].TreasureValue.ToString();    //// VALUE
            g_Quest_Range_17.Text = GLists.WQList[16].QuantityRange;           // COUNT
            g_Quest_Avg_17.Text = GLists.WQList[16].Quantity_Current.ToString();      // BELL
            g_Quest_Qty_18.Text = GLists.WQList[17].RewardQty.ToString();
            g_Quest_Name_18.Text = GLists.WQList[17].Name;          // NAME
            g_Quest_Value_18.Text = GLists.WQList[17].TreasureValue.ToString();    //// VALUE
            g_Quest_Range_18.Text = GLists.WQList[17].QuantityRange;           // COUNT
            g_Quest_Avg_18.Text = GLists.WQList[17].Quantity_Current.ToString();      // BELL
            g_Quest_Qty_19.Text = GLists.WQList[18].RewardQty.ToString();
            g_Quest_Name_19.Text = GLists.WQList[18].Name;          // NAME
            g_Quest_Value_19.Text = GLists.WQList[18].TreasureValue.ToString();    //// VALUE
            g_Quest_Range_19.Text = GLists.WQList[18].QuantityRange;           // COUNT
            g_Quest_Avg_19.Text = GLists.WQList[18].Quantity_Current.ToString();      // BELL
            g_Quest_Qty_20.Text = GLists.WQList[19].RewardQty.ToString();
            g_Quest_Name_20.Text = GLists.WQList[19].Name;          // NAME
            g_Quest_Value_20.Text = GLists.WQList[19].TreasureValue.ToString();    //// VALUE
            g_Quest_Range_20.Text = GLists.WQList[19].QuantityRange;           // COUNT
            g_Quest_Avg_20.Text = GLists.WQList[19].Quantity_Current.ToString();      // BELL
            g_Quest_Qty_21.Text = GLists.WQList[20].RewardQty.ToString();
            g_Quest_Name_21.Text = GLists.WQList[20].Name;          // NAME
            g_Quest_Value_21.Text = GLists.WQList[20].TreasureValue.ToString();    //// VALUE
            g_Quest_Range_21.Text = GLists.WQList[20].QuantityRange;           // COUNT
            g_Quest_Avg_21.Text = GLists.WQList[20].Quantity_Current.ToString();      // BELL
            g_Quest_Qty_22.Text = GLists.WQList[21].RewardQty.ToString();
            g_Quest_Name_22.Text = GLists.WQList[21].Name;          // NAME
            g_Quest_Value_22.Text = GLists.WQList[21].TreasureValue.ToString();    //// VALUE
            g_Quest_Range_22.Text = GLists.WQList[21].QuantityRange;           // COUNT
            g_Quest_Avg_22.Text = GLists.WQList[21].Quantity_Current.ToString();      // BELL
            // Each optional row has its own threshold and is tested independently. Because the
            // thresholds rise by one per row, the filled rows always form an unbroken run starting
            // at row 23, and the blank rows follow them.
            if (_goodieSum > 22)
            {
                g_Quest_Qty_23.Text = GLists.WQList[22].RewardQty.ToString();
                g_Quest_Name_23.Text = GLists.WQList[22].Name;          // NAME
                g_Quest_Value_23.Text = GLists.WQList[22].TreasureValue.ToString();    //// VALUE
                g_Quest_Range_23.Text = GLists.WQList[22].QuantityRange;           // COUNT
                g_Quest_Avg_23.Text = GLists.WQList[22].Quantity_Current.ToString();      // BELL
            }
            else
            {
                // Blanking is needed because the text blocks keep their previous text between
                // calls. Without it, a row filled for a larger count would stay visible with stale
                // data after the count drops.
                g_Quest_Qty_23.Text = "";
                g_Quest_Name_23.Text = "";          // NAME
                g_Quest_Value_23.Text = "";    //// VALUE
                g_Quest_Range_23.Text = "";           // COUNT
                g_Quest_Avg_23.Text = "";      // BELL
            }
            if (_goodieSum > 23)
            {
                g_Quest_Qty_24.Text = GLists.WQList[23].RewardQty.ToString();
                g_Quest_Name_24.Text = GLists.WQList[23].Name;          // NAME
                g_Quest_Value_24.Text = GLists.WQList[23].TreasureValue.ToString();    //// VALUE
                g_Quest_Range_24.Text = GLists.WQList[23].QuantityRange;           // COUNT
                g_Quest_Avg_24.Text = GLists.WQList[23].Quantity_Current.ToString();      // BELL
            }
            else
            {
                g_Quest_Qty_24.Text = "";
                g_Quest_Name_24.Text = "";          // NAME
                g_Quest_Value_24.Text = "";    //// VALUE
                g_Quest_Range_24.Text = "";           // COUNT
                g_Quest_Avg_24.Text = "";      // BELL
            }
            if (_goodieSum > 24)
            {
                g_Quest_Qty_25.Text = GLists.WQList[24].RewardQty.ToString();
                g_Quest_Name_25.Text = GLists.WQList[24].Name;          // NAME
                g_Quest_Value_25.Text = GLists.WQList[24].TreasureValue.ToString();    //// VALUE
                g_Quest_Range_25.Text = GLists.WQList[24].QuantityRange;           // COUNT
                g_Quest_Avg_25.Text = GLists.WQList[24].Quantity_Current.ToString();      // BELL
            }
            else
            {
                g_Quest_Qty_25.Text = "";
                g_Quest_Name_25.Text = "";          // NAME
                g_Quest_Value_25.Text = "";    //// VALUE
                g_Quest_Range_25.Text = "";           // COUNT
                g_Quest_Avg_25.Text = "";      // BELL
            }
            if (_goodieSum > 25)
            {
                g_Quest_Qty_26.Text = GLists.WQList[25].RewardQty.ToString();
                g_Quest_Name_26.Text = GLists.WQList[25].Name;          // NAME
                g_Quest_Value_26.Text = GLists.WQList[25].TreasureValue.ToString();    //// VALUE
                g_Quest_Range_26.Text = GLists.WQList[25].QuantityRange;           // COUNT
                g_Quest_Avg_26.Text = GLists.WQList[25].Quantity_Current.ToString();      // BELL
            }
            else
            {
                g_Quest_Qty_26.Text = "";
                g_Quest_Name_26.Text = "";          // NAME
                g_Quest_Value_26.Text = "";    //// VALUE
                g_Quest_Range_26.Text = "";           // COUNT
                g_Quest_Avg_26.Text = "";      // BELL
            }
            // Row 27 reads WQList[26] and appears only when the count is 27 or more, which means
            // at least 19 creatures in the native town.
            if (_goodieSum > 26)
            {
                g_Quest_Qty_27.Text = GLists.WQList[26].RewardQty.ToString();
                g_Quest_Name_27.Text = GLists.WQList[26].Name;          // NAME
                g_Quest_Value_27.Text = GLists.WQList[26].TreasureValue.ToString();    //// VALUE
                g_Quest_Range_27.Text = GLists.WQList[26].QuantityRange;           // COUNT
                g_Quest_Avg_27.Text = GLists.WQList[26].Quantity_Current.ToString();      // BELL
            }
            else
            {
                g_Quest_Qty_27.Text = "";
                g_Quest_Name_27.Text = "";          // NAME
                g_Quest_Value_27.Text = "";    //// VALUE
                g_Quest_Range_27.Text = "";           // COUNT
                g_Quest_Avg_27.Text = "";      // BELL
            }
        }
        /// <summary>
        /// Sets the foreground of the quest cells of rows 01 to 26 to the shared Gray70 brush,
        /// including Qty cells only from row 09, where they exist. No text is changed, so the call
        /// order relative to FillQuestResults does not matter for the text. Any other foreground
        /// set earlier on these cells is replaced.
        /// </summary>
        private void ResetQuestToGray()
        {
            g_Quest_Name_01.Foreground = GVars.Gray70;
            g_Quest_Value_01.Foreground = GVars.Gray70;
            g_Quest_Range_01.Foreground = GVars.Gray70;
            g_Quest_Avg_01.Foreground = GVars.Gray70;
            g_Quest_Name_02.Foreground = GVars.Gray70;
            g_Quest_Value_02.Foreground = GVars.Gray70;
            g_Quest_Range_02.Foreground = GVars.Gray70;
            g_Quest_Avg_02.Foreground = GVars.Gray70;
            g_Quest_Name_03.Foreground = GVars.Gray70;
            g_Quest_Value_03.Foreground = GVars.Gray70;
            g_Quest_Range_03.Foreground = GVars.Gray70;
            g_Quest_Avg_03.Foreground = GVars.Gray70;
            g_Quest_Name_04.Foreground = GVars.Gray70;
            g_Quest_Value_04.Foreground = GVars.Gray70;
            g_Quest_Range_04.Foreground = GVars.Gray70;
            g_Quest_Avg_04.Foreground = GVars.Gray70;
            g_Quest_Name_05.Foreground = GVars.Gray70;
            g_Quest_Value_05.Foreground = GVars.Gray70;
            g_Quest_Range_05.Foreground = GVars.Gray70;
            g_Quest_Avg_05.Foreground = GVars.Gray70;
            g_Quest_Name_06.Foreground = GVars.Gray70;
            g_Quest_Value_06.Foreground = GVars.Gray70;
            g_Quest_Range_06.Foreground = GVars.Gray70;
            g_Quest_Avg_06.Foreground = GVars.Gray70;
            g_Quest_Name_07.Foreground = GVars.Gray70;
            g_Quest_Value_07.Foreground = GVars.Gray70;
            g_Quest_Range_07.Foreground = GVars.Gray70;
            g_Quest_Avg_07.Foreground = GVars.Gray70;
            g_Quest_Name_08.Foreground = GVars.Gray70;
            g_Quest_Value_08.Foreground = GVars.Gray70;
            g_Quest_Range_08.Foreground = GVars.Gray70;
            g_Quest_Avg_08.Foreground = GVars.Gray70;
            // Qty cells begin at row 09, matching the layout used by FillQuestResults.
            g_Quest_Qty_09.Foreground = GVars.Gray70;
            g_Quest_Name_09.Foreground = GVars.Gray70;
            g_Quest_Value_09.Foreground = GVars.Gray70;
            g_Quest_Range_09.Foreground = GVars.Gray70;
            g_Quest_Avg_09.Foreground = GVars.Gray70;
            g_Quest_Qty_10.Foreground = GVars.Gray70;
            g_Quest_Name_10.Foreground = GVars.Gray70;
            g_Quest_Value_10.Foreground = GVars.Gray70;
            g_Quest_Range_10.Foreground = GVars.Gray70;
            g_Quest_Avg_10.Foreground = GVars.Gray70;
            g_Quest_Qty_11.Foreground = GVars.Gray70;
            g_Quest_Name_11.Foreground = GVars.Gray70;
            g_Quest_Value_11.Foreground = GVars.Gray70;
            g_Quest_Range_11.Foreground = GVars.Gray70;
            g_Quest_Avg_11.Foreground = GVars.Gray70;
            g_Quest_Qty_12.Foreground = GVars.Gray70;
            g_Quest_Name_12.Foreground = GVars.Gray70;
            g_Quest_Value_12.Foreground = GVars.Gray70;
            g_Quest_Range_12.Foreground = GVars.Gray70;
            g_Quest_Avg_12.Foreground = GVars.Gray70;
            g_Quest_Qty_13.Foreground = GVars.Gray70;
            g_Quest_Name_13.Foreground = GVars.Gray70;
            g_Quest_Value_13.Foreground = GVars.Gray70;
            g_Quest_Range_13.Foreground = GVars.Gray70;
            g_Quest_Avg_13.Foreground = GVars.Gray70;
            g_Quest_Qty_14.Foreground = GVars.Gray70;
            g_Quest_Name_14.Foreground = GVars.Gray70;
            g_Quest_Value_14.Foreground = GVars.Gray70;
            g_Quest_Range_14.Foreground = GVars.Gray70;
            g_Quest_Avg_14.Foreground = GVars.Gray70;
            g_Quest_Qty_15.Foreground = GVars.Gray70;
            g_Quest_Name_15.Foreground = GVars.Gray70;
            g_Quest_Value_15.Foreground = GVars.Gray70;
            g_Quest_Range_15.Foreground = GVars.Gray70;
            g_Quest_Avg_15.Foreground = GVars.Gray70;
            g_Quest_Qty_16.Foreground = GVars.Gray70;
            g_Quest_Name_16.Foreground = GVars.Gray70;
            g_Quest_Value_16.Foreground = GVars.Gray70;
            g_Quest_Range_16.Foreground = GVars.Gray70;
            g_Quest_Avg_16.Foreground = GVars.Gray70;
            g_Quest_Qty_17.Foreground = GVars.Gray70;
            g_Quest_Name_17.Foreground = GVars.Gray70;
            g_Quest_Value_17.Foreground = GVars.Gray70;
            g_Quest_Range_17.Foreground = GVars.Gray70;
            g_Quest_Avg_17.Foreground = GVars.Gray70;
            g_Quest_Qty_18.Foreground = GVars.Gray70;
            g_Quest_Name_18.Foreground = GVars.Gray70;
            g_Quest_Value_18.Foreground = GVars.Gray70;
            g_Quest_Range_18.Foreground = GVars.Gray70;
            g_Quest_Avg_18.Foreground = GVars.Gray70;
            g_Quest_Qty_19.Foreground = GVars.Gray70;
            g_Quest_Name_19.Foreground = GVars.Gray70;
            g_Quest_Value_19.Foreground = GVars.Gray70;
            g_Quest_Range_19.Foreground = GVars.Gray70;
            g_Quest_Avg_19.Foreground = GVars.Gray70;
            g_Quest_Qty_20.Foreground = GVars.Gray70;
            g_Quest_Name_20.Foreground = GVars.Gray70;
            g_Quest_Value_20.Foreground = GVars.Gray70;
            g_Quest_Range_20.Foreground = GVars.Gray70;
            g_Quest_Avg_20.Foreground = GVars.Gray70;
            g_Quest_Qty_21.Foreground = GVars.Gray70;
            g_Quest_Name_21.Foreground = GVars.Gray70;
            g_Quest_Value_21.Foreground = GVars.Gray70;
            g_Quest_Range_21.Foreground = GVars.Gray70;
            g_Quest_Avg_21.Foreground = GVars.Gray70;
            g_Quest_Qty_22.Foreground = GVars.Gray70;
            g_Quest_Name_22.Foreground = GVars.Gray70;
            g_Quest_Value_22.Foreground = GVars.Gray70;
            g_Quest_Range_22.Foreground = GVars.Gray70;
            g_Quest_Avg_22.Foreground = GVars.Gray70;
            g_Quest_Qty_23.Foreground = GVars.Gray70;
            g_Quest_Name_23.Foreground = GVars.Gray70;
            g_Quest_Value_23.Foreground = GVars.Gray70;
            g_Quest_Range_23.Foreground = GVars.Gray70;
            g_Quest_Avg_23.Foreground = GVars.Gray70;
            g_Quest_Qty_24.Foreground = GVars.Gray70;
            g_Quest_Name_24.Foreground = GVars.Gray70;
            g_Quest_Value_24.Foreground = GVars.Gray70;
            g_Quest_Range_24.Foreground = GVars.Gray70;
            g_Quest_Avg_24.Foreground = GVars.Gray70;
            g_Quest_Qty_25.Foreground = GVars.Gray70;
            g_Quest_Name_25.Foreground = GVars.Gray70;
            g_Quest_Value_25.Foreground = GVars.Gray70;
            g_Quest_Range_25.Foreground = GVars.Gray70;
            g_Quest_Avg_25.Foreground = GVars.Gray70;
            g_Quest_Qty_26.Foreground = GVars.Gray70;
            g_Quest_Name_26.Foreground = GVars.Gray70;
            g_Quest_Value_26.Foreground = GVars.Gray70;
            g_Quest_Range_26.Foreground = GVars.Gray70;
            g_Quest_Avg_26.Foreground = GVars.Gray70;
        }
        #endregion
        #region SCROLLS
        /// <summary>
        /// Derives the guardian's value bounds and, for each of the six scroll entries, a total
        /// value, a creature count, a current count and a count range. It stores them on
        /// GVars.Guardian and GLists.WScList rather than returning them. Because of this, all
        /// fields are set before FillScrollResults, ColorScrollResults and
        /// HeaderVisibilityCheckScroll are called at the end.
        /// </summary>
        private void CalcScroll()
        {
            // The same value is passed to CollapseAllScroll on the early path and to
            // ColorScrollResults on the normal path. It equals the number of scroll entries the
            // loop below processes.
            int _collapse = 6;
            // A negative Creature_Id takes an early path that fills the initial scroll results and
            // collapses the rows without any calculation. CrData is therefore never indexed with a
            // negative id.
            if (GVars.Guardian.Creature_Id < 0)
            {
                FillScrollFirstResults();
                CollapseAllScroll(_collapse);
                return;
            }
            int _totalValue;
            // ------------------------------------------------------------------------------------
            int weeklyValue = int.Parse(GLists.CrData[GVars.Guardian.Creature_Id].Aivalue);
            // Example: Avg_Qty 20 and weeklyValue 50 give a lower guardian range value of 1000 and
            // an upper value of 5000, since the upper bound is always 100 times weeklyValue.
            GVars.Guardian.Lower_GuardianRangeValue = int.Parse(GLists.CrData[GVars.Guardian.Creature_Id].Avg_Qty) * weeklyValue;
            GVars.Guardian.Upper_GuardianRangeValue = weeklyValue * 100;
            // Both first-week quantities are stored on GVars.Guardian before the loop, so they are
            // already in place when the result routines run after it.
            GVars.Guardian.Creature_RangeMin_1w = Get1stWeek_Quantity(GVars.Guardian.Creature_RangeMin, 1);
            GVars.Guardian.Creature_RangeMax_1w = Get1stWeek_Quantity(GVars.Guardian.Creature_RangeMax, 2);
            for (int i = 0; i < 6; i++)
            {
                // The shared GoodieSum is added to each scroll's own treasure value, and
                // CalcFinalTreasureValue adjusts the sum. The adjusted result is stored as
                // TotalValue and is the value divided for the count.
                _totalValue = GVars.Guardian.GoodieSum + GLists.WScList[i].TreasureValue;
                GLists.WScList[i].TotalValue = CalcFinalTreasureValue(_totalValue);     // TOTAL VALUE

                // The cast to double keeps the fraction so it can be rounded, whereas integer
                // division would simply truncate. Math.Round uses round-half-to-even by default: a
                // TotalValue of 2500 over weeklyValue 1000 gives 2.5, which rounds to 2, while
                // 3500 over 1000 gives 3.5, which rounds to 4.
                double _res = (double)GLists.WScList[i].TotalValue / weeklyValue;
                GLists.WScList[i].Quantity = (int)Math.Round(_res);                     // COUNT
                // Quantity stays the unadjusted rounded count used for the bell. Quantity_Current
                // holds the same count after GetWeekIncrease.
                GLists.WScList[i].Quantity_Current = GetWeekIncrease(GLists.WScList[i].Quantity);    // CURRENT
                // _div is a quarter of the count under integer division, giving a band of roughly
                // plus or minus 25 percent. Example: Quantity 10 gives _div 2 and a bell of 8 to
                // 12, and Quantity 7 gives _div 1 and a bell of 6 to 8.
                int _div = GLists.WScList[i].Quantity / 4;
                GLists.WScList[i].Bell_Lower = GLists.WScList[i].Quantity - _div;
                GLists.WScList[i].Bell_Upper = GLists.WScList[i].Quantity + _div;
                // Below 4, _div is 0, so both bell ends would equal Quantity. A single value is
                // shown instead of a range with identical ends.
                if (GLists.WScList[i].Quantity < 4)
                {
                    GLists.WScList[i].QuantityRange = $"{GetWeekIncrease(GLists.WScList[i].Quantity)}";
                }
                else
                {
                    // Each bell end passes through GetWeekIncrease separately, the same step that
                    // produced Quantity_Current. The range text and the current count are
                    // therefore adjusted the same way.
                    GLists.WScList[i].QuantityRange = $"{GetWeekIncrease(GLists.WScList[i].Bell_Lower)}-{GetWeekIncrease(GLists.WScList[i].Bell_Upper)}";
                }
            }
            // The fill, color and header steps run only after all six entries are updated.
            // ColorScrollResults receives the same entry count as the loop.
            FillScrollResults();
            ColorScrollResults(_collapse);
            HeaderVisibilityCheckScroll();
        }       
        #endregion
    }
}
