/*
 * Fills the Pandora results grid on PageGuards from the shared list GLists.WPanList, one row of
 * TextBlocks per entry. GVars.Guardian's creature count for the zone's native town decides how
 * many trailing rows are shown. The method reads only global state and writes only TextBlock.Text,
 * so it must run after WPanList holds the entries for the current guardian, and on the UI thread
 * that owns the controls. Rows 01 to 32 are written unconditionally. Rows 33 to 37 are each either
 * filled or blanked by comparing the computed count against that row's number.
 */
using System.Windows;
using System.Windows.Controls;

namespace h3assist
{
    /// <summary>
    /// Interaction logic for PageGuards.xaml
    /// </summary>
    public partial class PageGuards : Page, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Each row n from 01 to 37 has its own set of TextBlocks, and row n always shows
        /// WPanList[n - 1]. Adding a row means adding its TextBlocks in PageGuards.xaml and its block in
        /// FillPandoraResults, keeping that offset of one.
        /// </summary>
        /// <summary>
        /// Qty fields start at row 19. Rows 1 to 18 have no quantity column and are never given one
        /// in FillPandoraResults.
        /// </summary>

         //updates the pandora grid
 private void FillPandoraResults()  {
            //value is "CreaturesInTown" + 18.
            int num_creatures_in_town = GVars.Guardian.CreaturesInTown[GVars.Guardian.Zone_NativeTownId] + 18;

            // Row 01 reads WPanList[0]. This row and every row through 32 index the list with no
            // bounds check, so WPanList must already hold at least 32 entries whenever this method
            // runs. Otherwise the first missing index throws, and every row after it keeps
            // whatever text it had before.
            g_Pandora_Name_01.Text = GLists.WPanList[0].Name;
            // Name and QuantityRange are assigned as they are, while the numeric fields go through
            // ToString(). Each cell therefore shows what the entry holds at the moment of the
            // call, with no formatting or arithmetic added here.
            g_Pandora_Value_01.Text = GLists.WPanList[0].TreasureValue.ToString();
            g_Pandora_Range_01.Text = GLists.WPanList[0].QuantityRange;
            // The Avg column of each row is fed from Quantity_Current. This method computes
            // nothing for it, so the number shown is whatever the entry carries when the grid is
            // filled.
            g_Pandora_Avg_01.Text = GLists.WPanList[0].Quantity_Current.ToString();

            // Every block repeats the same assignments, with the row suffix one higher than the
            // list index: row 02 uses index 1. A mismatch would put one entry's name beside
            // another entry's numbers and raise no error.
            g_Pandora_Name_02.Text = GLists.WPanList[1].Name;
            g_Pandora_Value_02.Text = GLists.WPanList[1].TreasureValue.ToString();
            g_Pandora_Range_02.Text = GLists.WPanList[1].QuantityRange;
            g_Pandora_Avg_02.Text = GLists.WPanList[1].Quantity_Current.ToString();

            g_Pandora_Name_03.Text = GLists.WPanList[2].Name;
            g_Pandora_Value_03.Text = GLists.WPanList[2].TreasureValue.ToString();
            g_Pandora_Range_03.Text = GLists.WPanList[2].QuantityRange;
            g_Pandora_Avg_03.Text = GLists.WPanList[2].Quantity_Current.ToString();

            g_Pandora_Name_04.Text = GLists.WPanList[3].Name;
            g_Pandora_Value_04.Text = GLists.WPanList[3].TreasureValue.ToString();
            g_Pandora_Range_04.Text = GLists.WPanList[3].QuantityRange;
            g_Pandora_Avg_04.Text = GLists.WPanList[3].Quantity_Current.ToString();
            
            g_Pandora_Name_05.Text = GLists.WPanList[4].Name;
            g_Pandora_Value_05.Text = GLists.WPanList[4].TreasureValue.ToString();
            g_Pandora_Range_05.Text = GLists.WPanList[4].QuantityRange;
            g_Pandora_Avg_05.Text = GLists.WPanList[4].Quantity_Current.ToString();
            
            g_Pandora_Name_06.Text = GLists.WPanList[5].Name;
            g_Pandora_Value_06.Text = GLists.WPanList[5].TreasureValue.ToString();
            g_Pandora_Range_06.Text = GLists.WPanList[5].QuantityRange;
            g_Pandora_Avg_06.Text = GLists.WPanList[5].Quantity_Current.ToString();
            
            g_Pandora_Name_07.Text = GLists.WPanList[6].Name;
            g_Pandora_Value_07.Text = GLists.WPanList[6].TreasureValue.ToString();
            g_Pandora_Range_07.Text = GLists.WPanList[6].QuantityRange;
            g_Pandora_Avg_07.Text = GLists.WPanList[6].Quantity_Current.ToString();
            
            g_Pandora_Name_08.Text = GLists.WPanList[7].Name;
            g_Pandora_Value_08.Text = GLists.WPanList[7].TreasureValue.ToString();
            g_Pandora_Range_08.Text = GLists.WPanList[7].QuantityRange;
            g_Pandora_Avg_08.Text = GLists.WPanList[7].Quantity_Current.ToString();
            
            g_Pandora_Name_09.Text = GLists.WPanList[8].Name;
            g_Pandora_Value_09.Text = GLists.WPanList[8].TreasureValue.ToString();
            g_Pandora_Range_09.Text = GLists.WPanList[8].QuantityRange;
            g_Pandora_Avg_09.Text = GLists.WPanList[8].Quantity_Current.ToString();
            
            g_Pandora_Name_10.Text = GLists.WPanList[9].Name;
            g_Pandora_Value_10.Text = GLists.WPanList[9].TreasureValue.ToString();
            g_Pandora_Range_10.Text = GLists.WPanList[9].QuantityRange;
            g_Pandora_Avg_10.Text = GLists.WPanList[9].Quantity_Current.ToString();

            g_Pandora_Name_11.Text = GLists.WPanList[10].Name;
            g_Pandora_Value_11.Text = GLists.WPanList[10].TreasureValue.ToString();
            g_Pandora_Range_11.Text = GLists.WPanList[10].QuantityRange;
            g_Pandora_Avg_11.Text = GLists.WPanList[10].Quantity_Current.ToString();

            g_Pandora_Name_12.Text = GLists.WPanList[11].Name;
            g_Pandora_Value_12.Text = GLists.WPanList[11].TreasureValue.ToString();
            g_Pandora_Range_12.Text = GLists.WPanList[11].QuantityRange;
            g_Pandora_Avg_12.Text = GLists.WPanList[11].Quantity_Current.ToString();

            g_Pandora_Name_13.Text = GLists.WPanList[12].Name;
            g_Pandora_Value_13.Text = GLists.WPanList[12].TreasureValue.ToString();
            g_Pandora_Range_13.Text = GLists.WPanList[12].QuantityRange;
            g_Pandora_Avg_13.Text = GLists.WPanList[12].Quantity_Current.ToString();
            
            g_Pandora_Name_14.Text = GLists.WPanList[13].Name;
            g_Pandora_Value_14.Text = GLists.WPanList[13].TreasureValue.ToString();
            g_Pandora_Range_14.Text = GLists.WPanList[13].QuantityRange;
            g_Pandora_Avg_14.Text = GLists.WPanList[13].Quantity_Current.ToString();
            
            g_Pandora_Name_15.Text = GLists.WPanList[14].Name;
            g_Pandora_Value_15.Text = GLists.WPanList[14].TreasureValue.ToString();
            g_Pandora_Range_15.Text = GLists.WPanList[14].QuantityRange;
            g_Pandora_Avg_15.Text = GLists.WPanList[14].Quantity_Current.ToString();
            
            g_Pandora_Name_16.Text = GLists.WPanList[15].Name;
            g_Pandora_Value_16.Text = GLists.WPanList[15].TreasureValue.ToString();
            g_Pandora_Range_16.Text = GLists.WPanList[15].QuantityRange;
            g_Pandora_Avg_16.Text = GLists.WPanList[15].Quantity_Current.ToString();
            
            g_Pandora_Name_17.Text = GLists.WPanList[16].Name;
            g_Pandora_Value_17.Text = GLists.WPanList[16].TreasureValue.ToString();
            g_Pandora_Range_17.Text = GLists.WPanList[16].QuantityRange;
            g_Pandora_Avg_17.Text = GLists.WPanList[16].Quantity_Current.ToString();
            
            // Row 18 is the last block with four assignments. From row 19 on, each block adds a
            // fifth for the Qty column, so a row moved across this boundary needs its Qty line
            // added or removed together with its TextBlock.
            g_Pandora_Name_18.Text = GLists.WPanList[17].Name;
            g_Pandora_Value_18.Text = GLists.WPanList[17].TreasureValue.ToString();
            g_Pandora_Range_18.Text = GLists.WPanList[17].QuantityRange;
            g_Pandora_Avg_18.Text = GLists.WPanList[17].Quantity_Current.ToString();
            
            // RewardQty is written first in these blocks, but the five assignments are independent
            // of each other, so their order within a row has no effect.
            g_Pandora_Qty_19.Text = GLists.WPanList[18].RewardQty.ToString();
            g_Pandora_Name_19.Text = GLists.WPanList[18].Name;
            g_Pandora_Value_19.Text = GLists.WPanList[18].TreasureValue.ToString();
            g_Pandora_Range_19.Text = GLists.WPanList[18].QuantityRange;
            g_Pandora_Avg_19.Text = GLists.WPanList[18].Quantity_Current.ToString();
            
            g_Pandora_Qty_20.Text = GLists.WPanList[19].RewardQty.ToString();
            g_Pandora_Name_20.Text = GLists.WPanList[19].Name;
            g_Pandora_Value_20.Text = GLists.WPanList[19].TreasureValue.ToString();
            g_Pandora_Range_20.Text = GLists.WPanList[19].QuantityRange;
            g_Pandora_Avg_20.Text = GLists.WPanList[19].Quantity_Current.ToString();
            
            g_Pandora_Qty_21.Text = GLists.WPanList[20].RewardQty.ToString();
            g_Pandora_Name_21.Text = GLists.WPanList[20].Name;
            g_Pandora_Value_21.Text = GLists.WPanList[20].TreasureValue.ToString();
            g_Pandora_Range_21.Text = GLists.WPanList[20].QuantityRange;
            g_Pandora_Avg_21.Text = GLists.WPanList[20].Quantity_Current.ToString();
            
            g_Pandora_Qty_22.Text = GLists.WPanList[21].RewardQty.ToString();
            g_Pandora_Name_22.Text = GLists.WPanList[21].Name;
            g_Pandora_Value_22.Text = GLists.WPanList[21].TreasureValue.ToString();
            g_Pandora_Range_22.Text = GLists.WPanList[21].QuantityRange;
            g_Pandora_Avg_22.Text = GLists.WPanList[21].Quantity_Current.ToString();
            
            g_Pandora_Qty_23.Text = GLists.WPanList[22].RewardQty.ToString();
            g_Pandora_Name_23.Text = GLists.WPanList[22].Name;
            g_Pandora_Value_23.Text = GLists.WPanList[22].TreasureValue.ToString();
            g_Pandora_Range_23.Text = GLists.WPanList[22].QuantityRange;
            g_Pandora_Avg_23.Text = GLists.WPanList[22].Quantity_Current.ToString();
            
            g_Pandora_Qty_24.Text = GLists.WPanList[23].RewardQty.ToString();
            g_Pandora_Name_24.Text = GLists.WPanList[23].Name;
            g_Pandora_Value_24.Text = GLists.WPanList[23].TreasureValue.ToString();
            g_Pandora_Range_24.Text = GLists.WPanList[23].QuantityRange;
            g_Pandora_Avg_24.Text = GLists.WPanList[23].Quantity_Current.ToString();

            // Rows 19 to 32 always fill their Qty column, whatever the native town's count is.
            // Only rows 33 and up depend on that count.
            g_Pandora_Qty_25.Text = GLists.WPanList[24].RewardQty.ToString();
            g_Pandora_Name_25.Text = GLists.WPanList[24].Name;
            g_Pandora_Value_25.Text = GLists.WPanList[24].TreasureValue.ToString();
            g_Pandora_Range_25.Text = GLists.WPanList[24].QuantityRange;
            g_Pandora_Avg_25.Text = GLists.WPanList[24].Quantity_Current.ToString();

            g_Pandora_Qty_26.Text = GLists.WPanList[25].RewardQty.ToString();
            g_Pandora_Name_26.Text = GLists.WPanList[25].Name;
            g_Pandora_Value_26.Text = GLists.WPanList[25].TreasureValue.ToString();
            g_Pandora_Range_26.Text = GLists.WPanList[25].QuantityRange;
            g_Pandora_Avg_26.Text = GLists.WPanList[25].Quantity_Current.ToString();
              
            g_Pandora_Qty_27.Text = GLists.WPanList[26].RewardQty.ToString();
            g_Pandora_Name_27.Text = GLists.WPanList[26].Name;
            g_Pandora_Value_27.Text = GLists.WPanList[26].TreasureValue.ToString();
            g_Pandora_Range_27.Text = GLists.WPanList[26].QuantityRange;
            g_Pandora_Avg_27.Text = GLists.WPanList[26].Quantity_Current.ToString();
            
            g_Pandora_Qty_28.Text = GLists.WPanList[27].RewardQty.ToString();
            g_Pandora_Name_28.Text = GLists.WPanList[27].Name;
            g_Pandora_Value_28.Text = GLists.WPanList[27].TreasureValue.ToString();
            g_Pandora_Range_28.Text = GLists.WPanList[27].QuantityRange;
            g_Pandora_Avg_28.Text = GLists.WPanList[27].Quantity_Current.ToString();
            
            g_Pandora_Qty_29.Text = GLists.WPanList[28].RewardQty.ToString();
            g_Pandora_Name_29.Text = GLists.WPanList[28].Name;
            g_Pandora_Value_29.Text = GLists.WPanList[28].TreasureValue.ToString();
            g_Pandora_Range_29.Text = GLists.WPanList[28].QuantityRange;
            g_Pandora_Avg_29.Text = GLists.WPanList[28].Quantity_Current.ToString();
            
            g_Pandora_Qty_30.Text = GLists.WPanList[29].RewardQty.ToString();
            g_Pandora_Name_30.Text = GLists.WPanList[29].Name;
            g_Pandora_Value_30.Text = GLists.WPanList[29].TreasureValue.ToString();
            g_Pandora_Range_30.Text = GLists.WPanList[29].QuantityRange;
            g_Pandora_Avg_30.Text = GLists.WPanList[29].Quantity_Current.ToString();
            
            g_Pandora_Qty_31.Text = GLists.WPanList[30].RewardQty.ToString();
            g_Pandora_Name_31.Text = GLists.WPanList[30].Name;
            g_Pandora_Value_31.Text = GLists.WPanList[30].TreasureValue.ToString();
            g_Pandora_Range_31.Text = GLists.WPanList[30].QuantityRange;
            g_Pandora_Avg_31.Text = GLists.WPanList[30].Quantity_Current.ToString();
            
            // Row 32 is the last row written without a check. For the rows below,
            // num_creatures_in_town only matters once it exceeds 32, which happens once the native
            // town's CreaturesInTown reaches 15.
            g_Pandora_Qty_32.Text = GLists.WPanList[31].RewardQty.ToString();
            g_Pandora_Name_32.Text = GLists.WPanList[31].Name;
            g_Pandora_Value_32.Text = GLists.WPanList[31].TreasureValue.ToString();
            g_Pandora_Range_32.Text = GLists.WPanList[31].QuantityRange;
            g_Pandora_Avg_32.Text = GLists.WPanList[31].Quantity_Current.ToString();

            // Row 33 is filled only when the computed value is at least 33, meaning
            // CreaturesInTown for the native town is 15 or more. For example, a count of 16 gives
            // 34, which fills rows 33 and 34 and blanks rows 35 to 37. Whenever the computed value
            // lies between 33 and 37, the last visible row number equals it.
            if (num_creatures_in_town > 32) {
                // When this branch runs, the list must hold an entry at index 32. For every row
                // its condition opens, WPanList has to be at least as long as that row number.
                g_Pandora_Qty_33.Text = GLists.WPanList[32].RewardQty.ToString();
                g_Pandora_Name_33.Text = GLists.WPanList[32].Name;
                g_Pandora_Value_33.Text = GLists.WPanList[32].TreasureValue.ToString();
                g_Pandora_Range_33.Text = GLists.WPanList[32].QuantityRange;
                g_Pandora_Avg_33.Text = GLists.WPanList[32].Quantity_Current.ToString();
            } else { 
                // Every field is blanked, not just the name, because the page may be refilled for
                // a town with fewer creatures. TextBlocks keep their last text, so skipping this
                // would leave the previous call's row 33 on screen.
                g_Pandora_Qty_33.Text = "";
                g_Pandora_Name_33.Text = "";
                g_Pandora_Value_33.Text = "";
                g_Pandora_Range_33.Text = "";
                g_Pandora_Avg_33.Text = "";
                }

            // The same pattern moves one row down. The threshold rises by one with each row, so
            // rows 33 to 37 open in order and a later row is never shown while an earlier one is
            // blank.
            if (num_creatures_in_town > 33) {
                g_Pandora_Qty_34.Text = GLists.WPanList[33].RewardQty.ToString();
                g_Pandora_Name_34.Text = GLists.WPanList[33].Name;
                g_Pandora_Value_34.Text = GLists.WPanList[33].TreasureValue.ToString();
                g_Pandora_Range_34.Text = GLists.WPanList[33].QuantityRange;
                g_Pandora_Avg_34.Text = GLists.WPanList[33].Quantity_Current.ToString();
            } else {
                g_Pandora_Qty_34.Text = "";
                g_Pandora_Name_34.Text = "";
                g_Pandora_Value_34.Text = "";
                g_Pandora_Range_34.Text = "";
                g_Pandora_Avg_34.Text = "";
                }

            // Row 35 needs a computed value above 34, which means CreaturesInTown of 17 or more.
            if (num_creatures_in_town > 34) {
                g_Pandora_Qty_35.Text = GLists.WPanList[34].RewardQty.ToString();
                g_Pandora_Name_35.Text = GLists.WPanList[34].Name;
                g_Pandora_Value_35.Text = GLists.WPanList[34].TreasureValue.ToString();
                g_Pandora_Range_35.Text = GLists.WPanList[34].QuantityRange;
                g_Pandora_Avg_35.Text = GLists.WPanList[34].Quantity_Current.ToString();
            } else {
                g_Pandora_Qty_35.Text = "";
                g_Pandora_Name_35.Text = "";
                g_Pandora_Value_35.Text = "";
                g_Pandora_Range_35.Text = "";
                g_Pandora_Avg_35.Text = "";
                }

            // Row 36 needs a computed value above 35, which means CreaturesInTown of 18 or more.
            if (num_creatures_in_town > 35) {
                g_Pandora_Qty_36.Text = GLists.WPanList[35].RewardQty.ToString();
                g_Pandora_Name_36.Text = GLists.WPanList[35].Name;
                g_Pandora_Value_36.Text = GLists.WPanList[35].TreasureValue.ToString();
                g_Pandora_Range_36.Text = GLists.WPanList[35].QuantityRange;
                g_Pandora_Avg_36.Text = GLists.WPanList[35].Quantity_Current.ToString();
            } else {
                g_Pandora_Qty_36.Text = "";
                g_Pandora_Name_36.Text = "";
                g_Pandora_Value_36.Text = "";
                g_Pandora_Range_36.Text = "";
                g_Pandora_Avg_36.Text = "";
                }

            // Row 37 is the last row the grid has, and it appears once CreaturesInTown reaches 19.
            // A larger count still fills rows only up to here, so entries past WPanList[36] are
            // never displayed.
            if (num_creatures_in_town > 36) { 
                g_Pandora_Qty_37.Text = GLists.WPanList[36].RewardQty.ToString();
                g_Pandora_Name_37.Text = GLists.WPanList[36].Name;
                g_Pandora_Value_37.Text = GLists.WPanList[36].TreasureValue.ToString();
                g_Pandora_Range_37.Text = GLists.WPanList[36].QuantityRange;
                g_Pandora_Avg_37.Text = GLists.WPanList[36].Quantity_Current.ToString();
            } else {
                // As with rows 33 to 36, all five fields are cleared. A count that has fallen
                // below 19 since the last call therefore leaves no stale entry in the final row.
                g_Pandora_Qty_37.Text = "";
                g_Pandora_Name_37.Text = "";
                g_Pandora_Value_37.Text = "";
                g_Pandora_Range_37.Text = "";
                g_Pandora_Avg_37.Text = "";
                }

 }
    }
}
