/*
 * Fills and shows the result rows of a guard gamble page and computes the values behind its
 * Pandora rows. Inputs and results pass through the shared GVars.Guardian settings and the
 * GLists.WGList and GLists.WPanList row lists; the methods here mostly copy those list entries
 * into the page's numbered text blocks and grids. CalcPandora works out every WPanList row first
 * and only then calls the fill, color and header routines, so those routines see finished values.
 * Guard rows 1 to 14 are always filled, while rows 15 to 19 show data only when the selected town
 * has more creatures than the row's zero-based index and are blanked otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

#pragma warning disable 1634, 1691 // For deprecation warnings.

namespace h3assist
{
    public partial class PageGuards : Page
    {
        //Guard Gamble Row Collapsing
        private void CollapseCheck(int Row)
        {
            // Values 0 to 18 each toggle one grid, value n driving grid n+1, using the shared
            // Collapse flag. 114, 115 and 116 collapse a fixed tail of grids, and 200 collapses
            // grids 01 through 18. Any other value matches no case and leaves every grid
            // unchanged.
            switch(Row)
             {
	            // Only Collapse equal to true hides the row; false shows it again, so calling this
	            // after the flag flips makes the grid match the flag.
	            case  0 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_01.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_01.Visibility = Visibility.Visible; }
		                    break; }
	            case  1 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_02.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_02.Visibility = Visibility.Visible; }
		                    break; }
	            case  2 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_03.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_03.Visibility = Visibility.Visible; }
		                    break; }
	            case  3 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_04.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_04.Visibility = Visibility.Visible; }
		                    break; }
	            case  4 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_05.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_05.Visibility = Visibility.Visible; }
		                    break; }
	            case  5 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_06.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_06.Visibility = Visibility.Visible; }
		                    break; }
	            case  6 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_07.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_07.Visibility = Visibility.Visible; }
		                    break; }
	            case  7 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_08.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_08.Visibility = Visibility.Visible; }
		                    break; }
	            case  8 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_09.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_09.Visibility = Visibility.Visible; }
		                    break; }
	            case  9 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_10.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_10.Visibility = Visibility.Visible; }
		                    break; }
	            case 10 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_11.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_11.Visibility = Visibility.Visible; }
		                    break; }
	            case 11 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_12.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_12.Visibility = Visibility.Visible; }
		                    break; }
	            case 12 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_13.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_13.Visibility = Visibility.Visible; }
		                    break; }
	            case 13 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_14.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_14.Visibility = Visibility.Visible; }
		                    break; }
	            case 14 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_15.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_15.Visibility = Visibility.Visible; }
		                    break; }
	            case 15 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_16.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_16.Visibility = Visibility.Visible; }
		                    break; }
	            case 16 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_17.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_17.Visibility = Visibility.Visible; }
		                    break; }
	            case 17 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_18.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_18.Visibility = Visibility.Visible; }
		                    break; }
	            case 18 : { if (GVars.Guardian.Collapse == true) { g_Guards_Grid_19.Visibility = Visibility.Collapsed; }
		                    else { g_Guards_Grid_19.Visibility = Visibility.Visible; }
		                    break; }
	            // Collapses grids 15 to 18 unconditionally, whatever the Collapse flag holds; a
	            // later case 0–18 call is needed to show any of them again.
	            case 114: { g_Guards_Grid_15.Visibility = Visibility.Collapsed; g_Guards_Grid_16.Visibility = Visibility.Collapsed;
	                        g_Guards_Grid_17.Visibility = Visibility.Collapsed; g_Guards_Grid_18.Visibility = Visibility.Collapsed; break; }
             	// Starts one grid later than 114, collapsing grids 16 to 18.
             	case 115: { g_Guards_Grid_16.Visibility = Visibility.Collapsed; g_Guards_Grid_17.Visibility = Visibility.Collapsed;
             	            g_Guards_Grid_18.Visibility = Visibility.Collapsed; break; }
             	// Collapses only grids 17 and 18.
             	case 116: { g_Guards_Grid_17.Visibility = Visibility.Collapsed; g_Guards_Grid_18.Visibility = Visibility.Collapsed; break; }
                // Hides grids 01 through 18 in one call, ignoring the Collapse flag; grid 19 keeps
                // its current visibility.
                case 200: { g_Guards_Grid_01.Visibility = Visibility.Collapsed; g_Guards_Grid_02.Visibility = Visibility.Collapsed;
			                g_Guards_Grid_03.Visibility = Visibility.Collapsed; g_Guards_Grid_04.Visibility = Visibility.Collapsed;
			                g_Guards_Grid_05.Visibility = Visibility.Collapsed; g_Guards_Grid_06.Visibility = Visibility.Collapsed;
			                g_Guards_Grid_07.Visibility = Visibility.Collapsed; g_Guards_Grid_08.Visibility = Visibility.Collapsed;
			                g_Guards_Grid_09.Visibility = Visibility.Collapsed; g_Guards_Grid_10.Visibility = Visibility.Collapsed;
			                g_Guards_Grid_11.Visibility = Visibility.Collapsed; g_Guards_Grid_12.Visibility = Visibility.Collapsed;
			                g_Guards_Grid_13.Visibility = Visibility.Collapsed; g_Guards_Grid_14.Visibility = Visibility.Collapsed;
			                g_Guards_Grid_15.Visibility = Visibility.Collapsed; g_Guards_Grid_16.Visibility = Visibility.Collapsed;
			                g_Guards_Grid_17.Visibility = Visibility.Collapsed; g_Guards_Grid_18.Visibility = Visibility.Collapsed;
			                break; }
		    }
        }

        //Guard Gamble FillGuardFirstResults_Solo
        private void FillGuardFirstResults_Solo()
        {
            // Indexes Lang.Creature directly by Creature_Id, so the id must be a valid index
            // before this runs.
            g_Guards_Solo_Name_01.Text        = Lang.Creature[GVars.Guardian.Creature_Id].Name;
            // Puts "-" placeholders in the single average, range and actual cells until real
            // figures are computed.
            g_Guards_Solo_Avg_01.Text         = "-"; g_Guards_Solo_Range_01.Text = "-"; g_Guards_Solo_Actual_01.Text = "-";
            // Grays the placeholders so they read as empty rather than as results.
            g_Guards_Solo_Avg_01.Foreground   = GVars.Gray70; g_Guards_Solo_Range_01.Foreground = GVars.Gray70; g_Guards_Solo_Actual_01.Foreground = GVars.Gray70;
        }

        //Guard Gamble FillGuardFirstResults
        private void FillGuardFirstResults()
        {
            // Placeholder text for range and average cells before any result exists.
            string Reset = "-";
            int TempInt;

            // Number of creatures of the filtered town; it bounds the name loop below and decides
            // which of rows 15 to 19 get content.
            int CrInTown = GVars.Guardian.CreaturesInTown[GVars.Guardian.FilterTown];
            // Overwrites only the first CrInTown list entries with this town's names; entries past
            // that count keep whatever names they already held.
            for (int Row = 0; Row < CrInTown; ++Row)
            {
                // Town creatures sit in consecutive ids from the town's starting id, so row r maps
                // to start + r; for a start id of 14, row 3 reads creature 17.
                TempInt = GVars.TownStartingId[GVars.Guardian.FilterTown] + Row;
                // Stores the short name in the shared row list, so FillGuardResults later shows
                // the same names without looking them up again.
                GLists.WGList[Row].Name = Lang.Creature[TempInt].ShortName;
            }

            // Rows 1 to 14 are filled with no count check and read list entries 0 to 13, so WGList
            // must hold at least 14 entries.
            g_Guards_Name_01.Text = GLists.WGList[0].Name; g_Guards_Range_01.Text = Reset; g_Guards_Avg_01.Text = Reset;
            g_Guards_Name_02.Text = GLists.WGList[1].Name; g_Guards_Range_02.Text = Reset; g_Guards_Avg_02.Text = Reset;
            g_Guards_Name_03.Text = GLists.WGList[2].Name; g_Guards_Range_03.Text = Reset; g_Guards_Avg_03.Text = Reset;
            g_Guards_Name_04.Text = GLists.WGList[3].Name; g_Guards_Range_04.Text = Reset; g_Guards_Avg_04.Text = Reset;
            g_Guards_Name_05.Text = GLists.WGList[4].Name; g_Guards_Range_05.Text = Reset; g_Guards_Avg_05.Text = Reset;
            g_Guards_Name_06.Text = GLists.WGList[5].Name; g_Guards_Range_06.Text = Reset; g_Guards_Avg_06.Text = Reset;
            g_Guards_Name_07.Text = GLists.WGList[6].Name; g_Guards_Range_07.Text = Reset; g_Guards_Avg_07.Text = Reset;
            g_Guards_Name_08.Text = GLists.WGList[7].Name; g_Guards_Range_08.Text = Reset; g_Guards_Avg_08.Text = Reset;
            g_Guards_Name_09.Text = GLists.WGList[8].Name; g_Guards_Range_09.Text = Reset; g_Guards_Avg_09.Text = Reset;
            g_Guards_Name_10.Text = GLists.WGList[9].Name; g_Guards_Range_10.Text = Reset; g_Guards_Avg_10.Text = Reset;
            g_Guards_Name_11.Text = GLists.WGList[10].Name; g_Guards_Range_11.Text = Reset; g_Guards_Avg_11.Text = Reset;
            g_Guards_Name_12.Text = GLists.WGList[11].Name; g_Guards_Range_12.Text = Reset; g_Guards_Avg_12.Text = Reset;
            g_Guards_Name_13.Text = GLists.WGList[12].Name; g_Guards_Range_13.Text = Reset; g_Guards_Avg_13.Text = Reset;
            g_Guards_Name_14.Text = GLists.WGList[13].Name; g_Guards_Range_14.Text = Reset; g_Guards_Avg_14.Text = Reset;
            // Row 15 holds entry 14, which exists for this town only when it has more than 14
            // creatures; otherwise all three cells are set to empty text rather than "-".
            if (CrInTown > 14)
            {
                g_Guards_Name_15.Text = GLists.WGList[14].Name; g_Guards_Range_15.Text = Reset; g_Guards_Avg_15.Text = Reset;
            } else {g_Guards_Name_15.Text = ""; g_Guards_Range_15.Text = ""; g_Guards_Avg_15.Text = "";}
            // Same test shifted by one: row 16 needs a 16th creature, i.e. index 15.
            if (CrInTown > 15)
            {
                g_Guards_Name_16.Text = GLists.WGList[15].Name; g_Guards_Range_16.Text = Reset; g_Guards_Avg_16.Text = Reset ;
            } else {g_Guards_Name_16.Text = ""; g_Guards_Range_16.Text = ""; g_Guards_Avg_16.Text = "";}
            // Row 17 needs index 16, so more than 16 creatures.
            if (CrInTown > 16)
            {
                g_Guards_Name_17.Text = GLists.WGList[16].Name; g_Guards_Range_17.Text = Reset; g_Guards_Avg_17.Text = Reset ;
            } else {g_Guards_Name_17.Text = ""; g_Guards_Range_17.Text = ""; g_Guards_Avg_17.Text = "";}
            // Row 18 needs index 17, so more than 17 creatures.
            if (CrInTown > 17)
            {
                g_Guards_Name_18.Text = GLists.WGList[17].Name; g_Guards_Range_18.Text = Reset; g_Guards_Avg_18.Text = Reset ;
            } else {g_Guards_Name_18.Text = ""; g_Guards_Range_18.Text = ""; g_Guards_Avg_18.Text = "";}
            // Row 19 needs index 18, so more than 18 creatures.
            if (CrInTown > 18)
            {
                g_Guards_Name_19.Text = GLists.WGList[18].Name; g_Guards_Range_19.Text = Reset; g_Guards_Avg_19.Text = Reset ;
            } else {g_Guards_Name_19.Text = ""; g_Guards_Range_19.Text = ""; g_Guards_Avg_19.Text = "";}
        }

        //Guard Gamble FillGuardResults
        private void FillGuardResults()
        {
            // Recomputed from the same town filter as FillGuardFirstResults, so both methods fill
            // and blank the same set of rows.
            int CrInTown = GVars.Guardian.CreaturesInTown[GVars.Guardian.FilterTown];
            // Copies computed results into the row; QuantityRange is shown as stored, and Quantity
            // is turned into text with the current culture's number format.
            g_Guards_Name_01.Text = GLists.WGList[0].Name; g_Guards_Range_01.Text = GLists.WGList[0].QuantityRange; g_Guards_Avg_01.Text = GLists.WGList[0].Quantity.ToString();
            g_Guards_Name_02.Text = GLists.WGList[1].Name; g_Guards_Range_02.Text = GLists.WGList[1].QuantityRange; g_Guards_Avg_02.Text = GLists.WGList[1].Quantity.ToString();
            g_Guards_Name_03.Text = GLists.WGList[2].Name; g_Guards_Range_03.Text = GLists.WGList[2].QuantityRange; g_Guards_Avg_03.Text = GLists.WGList[2].Quantity.ToString();
            g_Guards_Name_04.Text = GLists.WGList[3].Name; g_Guards_Range_04.Text = GLists.WGList[3].QuantityRange; g_Guards_Avg_04.Text = GLists.WGList[3].Quantity.ToString();
            g_Guards_Name_05.Text = GLists.WGList[4].Name; g_Guards_Range_05.Text = GLists.WGList[4].QuantityRange; g_Guards_Avg_05.Text = GLists.WGList[4].Quantity.ToString();
            g_Guards_Name_06.Text = GLists.WGList[5].Name; g_Guards_Range_06.Text = GLists.WGList[5].QuantityRange; g_Guards_Avg_06.Text = GLists.WGList[5].Quantity.ToString();
            g_Guards_Name_07.Text = GLists.WGList[6].Name; g_Guards_Range_07.Text = GLists.WGList[6].QuantityRange; g_Guards_Avg_07.Text = GLists.WGList[6].Quantity.ToString();
            g_Guards_Name_08.Text = GLists.WGList[7].Name; g_Guards_Range_08.Text = GLists.WGList[7].QuantityRange; g_Guards_Avg_08.Text = GLists.WGList[7].Quantity.ToString();
            g_Guards_Name_09.Text = GLists.WGList[8].Name; g_Guards_Range_09.Text = GLists.WGList[8].QuantityRange; g_Guards_Avg_09.Text = GLists.WGList[8].Quantity.ToString();
            g_Guards_Name_10.Text = GLists.WGList[9].Name; g_Guards_Range_10.Text = GLists.WGList[9].QuantityRange; g_Guards_Avg_10.Text = GLists.WGList[9].Quantity.ToString();
            g_Guards_Name_11.Text = GLists.WGList[10].Name; g_Guards_Range_11.Text = GLists.WGList[10].QuantityRange; g_Guards_Avg_11.Text = GLists.WGList[10].Quantity.ToString();
            g_Guards_Name_12.Text = GLists.WGList[11].Name; g_Guards_Range_12.Text = GLists.WGList[11].QuantityRange; g_Guards_Avg_12.Text = GLists.WGList[11].Quantity.ToString();
            g_Guards_Name_13.Text = GLists.WGList[12].Name; g_Guards_Range_13.Text = GLists.WGList[12].QuantityRange; g_Guards_Avg_13.Text = GLists.WGList[12].Quantity.ToString();
            g_Guards_Name_14.Text = GLists.WGList[13].Name; g_Guards_Range_14.Text = GLists.WGList[13].QuantityRange; g_Guards_Avg_14.Text = GLists.WGList[13].Quantity.ToString();
            // As in the first-results fill, rows 15 to 19 show data only when the town has a
            // creature at that index and are emptied otherwise, so old values from a larger town
            // don't linger.
            if (CrInTown > 14)
            {
                // Entry 14 is read only inside this branch, so a town with 14 creatures never
                // reaches it.
                g_Guards_Name_15.Text = GLists.WGList[14].Name; g_Guards_Range_15.Text = GLists.WGList[14].QuantityRange; g_Guards_Avg_15.Text = GLists.WGList[14].Quantity.ToString();
            } else {g_Guards_Name_15.Text = ""; g_Guards_Range_15.Text = ""; g_Guards_Avg_15.Text = "";}
            if (CrInTown > 15)
            {
                g_Guards_Name_16.Text = GLists.WGList[15].Name; g_Guards_Range_16.Text = GLists.WGList[15].QuantityRange; g_Guards_Avg_16.Text = GLists.WGList[15].Quantity.ToString();
            } else {g_Guards_Name_16.Text = ""; g_Guards_Range_16.Text = ""; g_Guards_Avg_16.Text = "";}
            if (CrInTown > 16)
            {
                g_Guards_Name_17.Text = GLists.WGList[16].Name; g_Guards_Range_17.Text = GLists.WGList[16].QuantityRange; g_Guards_Avg_17.Text = GLists.WGList[16].Quantity.ToString();
            } else {g_Guards_Name_17.Text = ""; g_Guards_Range_17.Text = ""; g_Guards_Avg_17.Text = "";}
            if (CrInTown > 17)
            {
                g_Guards_Name_18.Text = GLists.WGList[17].Name; g_Guards_Range_18.Text = GLists.WGList[17].QuantityRange; g_Guards_Avg_18.Text = GLists.WGList[17].Quantity.ToString();
            } else {g_Guards_Name_18.Text = ""; g_Guards_Range_18.Text = ""; g_Guards_Avg_18.Text = "";}
            if (CrInTown > 18)
            {
                // The last guard row; index 18 is the highest WGList entry this method reads.
                g_Guards_Name_19.Text = GLists.WGList[18].Name; g_Guards_Range_19.Text = GLists.WGList[18].QuantityRange; g_Guards_Avg_19.Text = GLists.WGList[18].Quantity.ToString();
            } else {g_Guards_Name_19.Text = ""; g_Guards_Range_19.Text = ""; g_Guards_Avg_19.Text = "";}
        }

        //Guard Gamble GuardEligibilityCheck
        private bool GuardEligibilityCheck(int Row)
        {
            // Clears the row's status first, so a passing check leaves it at 0 instead of an
            // earlier result.
            GLists.WGList[Row].CreatureEligible = 0;

            // Totals under 2000 fail for every row before the row ranges are looked at, and are
            // marked with status 1.
            if (GVars.Guardian.TotalTreasureValue < 2000)
            {
                GLists.WGList[Row].CreatureEligible = 1;
                return false;
            }

            // A total below the row's lower bound also gets status 1, the same as too little
            // treasure overall. For example, with bounds 3000 to 8000, a total of 2500 ends here.
            if (GVars.Guardian.TotalTreasureValue < GLists.WGList[Row].Lower_GuardianRangeValue)
            {
                GLists.WGList[Row].CreatureEligible = 1;
                return false;
            }

            // Only a total above the upper bound gets status 2; with bounds 3000 to 8000, a total
            // of 9000 returns false with status 2, and 5000 falls through to true with status 0.
            if (GVars.Guardian.TotalTreasureValue > GLists.WGList[Row].Upper_GuardianRangeValue)
            {
                GLists.WGList[Row].CreatureEligible = 2;
                return false;
            }

            // Both bounds are inclusive: a total equal to the lower or the upper bound passes.
            return true;
        }

        //Guard Gamble ResetGuardToGray
        private void ResetGuardToGray()
        {
            // Sets all 19 rows to the same gray, including rows 15 to 19 that may be blank, so
            // later coloring starts from one known state.
            g_Guards_Name_01.Foreground = GVars.Gray70; g_Guards_Range_01.Foreground = GVars.Gray70; g_Guards_Avg_01.Foreground = GVars.Gray70;
            g_Guards_Name_02.Foreground = GVars.Gray70; g_Guards_Range_02.Foreground = GVars.Gray70; g_Guards_Avg_02.Foreground = GVars.Gray70;
            g_Guards_Name_03.Foreground = GVars.Gray70; g_Guards_Range_03.Foreground = GVars.Gray70; g_Guards_Avg_03.Foreground = GVars.Gray70;
            g_Guards_Name_04.Foreground = GVars.Gray70; g_Guards_Range_04.Foreground = GVars.Gray70; g_Guards_Avg_04.Foreground = GVars.Gray70;
            g_Guards_Name_05.Foreground = GVars.Gray70; g_Guards_Range_05.Foreground = GVars.Gray70; g_Guards_Avg_05.Foreground = GVars.Gray70;
            g_Guards_Name_06.Foreground = GVars.Gray70; g_Guards_Range_06.Foreground = GVars.Gray70; g_Guards_Avg_06.Foreground = GVars.Gray70;
            g_Guards_Name_07.Foreground = GVars.Gray70; g_Guards_Range_07.Foreground = GVars.Gray70; g_Guards_Avg_07.Foreground = GVars.Gray70;
            g_Guards_Name_08.Foreground = GVars.Gray70; g_Guards_Range_08.Foreground = GVars.Gray70; g_Guards_Avg_08.Foreground = GVars.Gray70;
            g_Guards_Name_09.Foreground = GVars.Gray70; g_Guards_Range_09.Foreground = GVars.Gray70; g_Guards_Avg_09.Foreground = GVars.Gray70;
            g_Guards_Name_10.Foreground = GVars.Gray70; g_Guards_Range_10.Foreground = GVars.Gray70; g_Guards_Avg_10.Foreground = GVars.Gray70;
            g_Guards_Name_11.Foreground = GVars.Gray70; g_Guards_Range_11.Foreground = GVars.Gray70; g_Guards_Avg_11.Foreground = GVars.Gray70;
            g_Guards_Name_12.Foreground = GVars.Gray70; g_Guards_Range_12.Foreground = GVars.Gray70; g_Guards_Avg_12.Foreground = GVars.Gray70;
            g_Guards_Name_13.Foreground = GVars.Gray70; g_Guards_Range_13.Foreground = GVars.Gray70; g_Guards_Avg_13.Foreground = GVars.Gray70;
            g_Guards_Name_14.Foreground = GVars.Gray70; g_Guards_Range_14.Foreground = GVars.Gray70; g_Guards_Avg_14.Foreground = GVars.Gray70;
            g_Guards_Name_15.Foreground = GVars.Gray70; g_Guards_Range_15.Foreground = GVars.Gray70; g_Guards_Avg_15.Foreground = GVars.Gray70;
            g_Guards_Name_16.Foreground = GVars.Gray70; g_Guards_Range_16.Foreground = GVars.Gray70; g_Guards_Avg_16.Foreground = GVars.Gray70;
            g_Guards_Name_17.Foreground = GVars.Gray70; g_Guards_Range_17.Foreground = GVars.Gray70; g_Guards_Avg_17.Foreground = GVars.Gray70;
            g_Guards_Name_18.Foreground = GVars.Gray70; g_Guards_Range_18.Foreground = GVars.Gray70; g_Guards_Avg_18.Foreground = GVars.Gray70;
            g_Guards_Name_19.Foreground = GVars.Gray70; g_Guards_Range_19.Foreground = GVars.Gray70; g_Guards_Avg_19.Foreground = GVars.Gray70;
        }

        //Pandora Gamble CalcPandora
        private void CalcPandora()
        {
            // The Pandora list keeps 18 fixed neutral rows first, then one row per creature of the
            // zone's native town; for a town with 14 creatures, LastRow is 32 and rows 18 to 31
            // are used.
            int LastRow = GVars.Guardian.CreaturesInTown[GVars.Guardian.Zone_NativeTownId] + 18;

            // A negative Creature_Id means no creature has been picked, so placeholder results are
            // shown, the rows up to LastRow are collapsed and no values are computed.
            if (GVars.Guardian.Creature_Id < 0)
            {
                FillPandoraFirstResults();
                CollapseAllPandora(LastRow);
                return;
            }

            // From here on Creature_Id is a valid CrData index.
            int Aivalue, FinalValue;
            double TotalValue;
            double PMod0;
            int Value;
            // The creature's AI value is stored as text; int.Parse throws if it is not an integer
            // string, so CrData entries must hold plain numbers.
            Aivalue = int.Parse(GLists.CrData[GVars.Guardian.Creature_Id].Aivalue);
            // The guardian range lower bound is the creature's average quantity times its AI
            // value; for an average of 20 and an AI value of 100 it is 2000.
            GVars.Guardian.Lower_GuardianRangeValue = int.Parse(GLists.CrData[GVars.Guardian.Creature_Id].Avg_Qty) * Aivalue;
            // The upper bound is the value of 100 creatures; with an AI value of 100 it is 10000.
            GVars.Guardian.Upper_GuardianRangeValue = Aivalue * 100;

            // First-week figures for the range ends; the second argument tells Get1stWeek_Quantity
            // which end it is handling, 1 for the minimum and 2 for the maximum.
            GVars.Guardian.Creature_RangeMin_1w = Get1stWeek_Quantity(GVars.Guardian.Creature_RangeMin, 1); //QuantRange update
            // Same conversion for the maximum, with mode 2.
            GVars.Guardian.Creature_RangeMax_1w = Get1stWeek_Quantity(GVars.Guardian.Creature_RangeMax, 2);

            //Calc values for Neutrals
            for (int Row = 0; Row < 18; Row++) //18 is the neutral/none creatures
            {
                // These 18 rows keep the TreasureValue they already carry; the shared GoodieSum is
                // added before CalcFinalTreasureValue adjusts the sum.
                FinalValue = GVars.Guardian.GoodieSum + GLists.WPanList[Row].TreasureValue;
                // The adjusted total is stored so later coloring and display read the same figure
                // this loop divides.
                GLists.WPanList[Row].TotalValue = CalcFinalTreasureValue(FinalValue); //QuantRange update
                // Double division keeps the fraction for rounding; a total of 1250 with an AI
                // value of 100 gives 12.5.
                TotalValue = (double)GLists.WPanList[Row].TotalValue / Aivalue;
                // Math.Round by default rounds halves to the even neighbor, so 12.5 becomes 12 and
                // 13.5 becomes 14.
                GLists.WPanList[Row].Quantity = (int)Math.Round(TotalValue);
                // The raw quantity is kept and the figure from GetWeekIncrease is stored next to
                // it, so both stay available.
                GLists.WPanList[Row].Quantity_Current = GetWeekIncrease(GLists.WPanList[Row].Quantity); //QuantRange update
                //Temp value for average calc
                int temp_bell = GLists.WPanList[Row].Quantity / 4;
                // The spread is a quarter of the quantity, by integer division; a quantity of 12
                // gives 3, so the bounds are 9 and 15.
                GLists.WPanList[Row].Bell_Lower = GLists.WPanList[Row].Quantity - temp_bell;
                // The upper bound is symmetric with the lower, so the range is centered on the
                // rounded quantity.
                GLists.WPanList[Row].Bell_Upper = GLists.WPanList[Row].Quantity + temp_bell;
                //QuantRange begin
                if (GLists.WPanList[Row].Quantity < 4)
                {
                    // Below 4 the quarter spread is 0, since 3 / 4 is 0, so a single number is
                    // shown instead of a range like "3-3".
                    GLists.WPanList[Row].QuantityRange = String.Format("{0}", GetWeekIncrease(GLists.WPanList[Row].Quantity));
                }
                else
                {
                    // From 4 up the spread is at least 1; a quantity of 4 gives bounds 3 and 5,
                    // each passed through GetWeekIncrease before formatting as "low-high".
                    GLists.WPanList[Row].QuantityRange = String.Format("{0}-{1}", GetWeekIncrease(GLists.WPanList[Row].Bell_Lower), GetWeekIncrease(GLists.WPanList[Row].Bell_Upper));
                }
                //QuantRange end
            }

            //Calc values for all movable rows
            PMod0 = 0.0; int InTown;
            // Rows 18 and up belong to the native town's creatures, one per creature, ending just
            // before LastRow.
            for (int Row = 18; Row < LastRow; Row++)
            {
                // Row 18 maps to the town's first creature id, and each later row to the next id;
                // with a start id of 14, row 20 is creature 16.
                InTown = GVars.TownStartingId[GVars.Guardian.Zone_NativeTownId] + Row - 18;
                // The row creature's own AI value is the starting point for its treasure value,
                // unless the town-11 branch below replaces it.
                PMod0 = double.Parse(GLists.CrData[InTown].Aivalue);
                // Name and reward count are refreshed on every call, since the native town and so
                // the creatures in these rows can change.
                GLists.WPanList[Row].Name = Lang.Creature[InTown].ShortName;
                // int.Parse throws if the reward text is not an integer string.
                GLists.WPanList[Row].RewardQty = int.Parse(GLists.CrData[InTown].Pandora_Reward);
                // Town id 11 takes fixed values from NeutralFixedValuesList, indexed from 0 by Row
                // - 18, instead of the formula.
                if (GVars.Guardian.Zone_NativeTownId == 11)
                {
                    // Replaces the parsed AI value completely, so for this town CrData's AI value
                    // is used only for the name and reward lookups.
                    PMod0 = GLists.NeutralFixedValuesList[Row - 18].Pandora;
                }
                else
                {
                    // Otherwise the treasure value is the AI value times the reward count, scaled
                    // by the factor that the native-town and total-town counts give in this
                    // expression.
                    PMod0 = PMod0 * GLists.WPanList[Row].RewardQty * (1 + GVars.Guardian.Zone_NativeTowns / GVars.Guardian.Zone_TotalTowns);
                }

                // The cast drops any fraction rather than rounding; 1234.9 is stored as 1234.
                GLists.WPanList[Row].TreasureValue = (int)PMod0;
                // From here the row gets the same math as the neutral rows: add GoodieSum, adjust,
                // divide by the chosen creature's AI value and round.
                FinalValue = GVars.Guardian.GoodieSum + GLists.WPanList[Row].TreasureValue;
                GLists.WPanList[Row].TotalValue = CalcFinalTreasureValue(FinalValue); //QuantRange update
                // The divisor is still the chosen guardian's AI value, not this row's creature, so
                // the quantity counts guardians the row's total treasure would pay for.
                TotalValue = (double)GLists.WPanList[Row].TotalValue / Aivalue;

                // Halves round to even here as above, for example 7.5 to 8 and 6.5 to 6.
                Value = (int)Math.Round(TotalValue);
                GLists.WPanList[Row].Quantity = Value;
                // As for the neutral rows, the raw quantity and the GetWeekIncrease figure are
                // both stored.
                GLists.WPanList[Row].Quantity_Current = GetWeekIncrease(GLists.WPanList[Row].Quantity); //QuantRange update
                //Temp value for average calc
                int temp_bell = GLists.WPanList[Row].Quantity / 4;
                // Quarter spread by integer division; a quantity of 20 gives 5, so the bounds are
                // 15 and 25.
                GLists.WPanList[Row].Bell_Lower = GLists.WPanList[Row].Quantity - temp_bell;
                // Centered on the quantity like the neutral rows, so both row groups show ranges
                // built the same way.
                GLists.WPanList[Row].Bell_Upper = GLists.WPanList[Row].Quantity + temp_bell;
                //QuantRange begin
                if (GLists.WPanList[Row].Quantity < 4)
                {
                    // Small counts show one number, since their quarter spread rounds down to 0.
                    GLists.WPanList[Row].QuantityRange = String.Format("{0}", GetWeekIncrease(GLists.WPanList[Row].Quantity));
                }
                else
                {
                    // Each bound goes through GetWeekIncrease on its own, so the displayed ends
                    // are the adjusted figures, not the raw bell bounds.
                    GLists.WPanList[Row].QuantityRange = String.Format("{0}-{1}", GetWeekIncrease(GLists.WPanList[Row].Bell_Lower), GetWeekIncrease(GLists.WPanList[Row].Bell_Upper));
                }
                //QuantRange end
            }

            // Called only after every row up to LastRow is computed, so the display never mixes
            // new and stale rows.
            FillPandoraResults();
            // Coloring takes the same LastRow, so it covers exactly the rows filled above.
            ColorPandoraResults(LastRow);
            // The header check runs last, after the rows have their values and colors.
            HeaderVisibilityCheckPandora();
        }
    }
}
