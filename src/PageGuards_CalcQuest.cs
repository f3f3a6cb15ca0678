/*
 * Computes, for the guardian creature selected on the page, a guard quantity and a displayed
 * quantity range for each starting-week row and for each creature of the zone's native town, and
 * resets the colours of the Pandora grid labels. CalcQuest reads guardian and zone settings from
 * GVars.Guardian and creature data from GLists.CrData. It writes its results into the shared
 * GLists.WQList rows, then calls FillQuestResults, ColorQuestResults and
 * HeaderVisibilityCheckQuest to show them. WQList rows 0 to 7 hold starting-week entries and rows
 * from 8 onward hold one native-town creature each, so the list must be long enough for both
 * parts. ResetPandoraToGray only changes label colours and computes nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace h3assist
{
    public partial class PageGuards : Page
    {
        /// <summary>
        /// Sets the label brushes of Pandora grid rows 01 to 36 to GVars.Gray70. Rows 01 to 18 have
        /// Name, Value, Range and Avg labels. Rows 19 to 36 also have a Qty label, which is reset
        /// with them. A row added to the page keeps its previous colour unless its labels are added
        /// here.
        /// </summary>
        private void ResetPandoraToGray()
        {
            g_Pandora_Name_01.Foreground = GVars.Gray70;
            g_Pandora_Value_01.Foreground = GVars.Gray70;
            g_Pandora_Range_01.Foreground = GVars.Gray70;
            g_Pandora_Avg_01.Foreground = GVars.Gray70;
            g_Pandora_Name_02.Foreground = GVars.Gray70;
            g_Pandora_Value_02.Foreground = GVars.Gray70;
            g_Pandora_Range_02.Foreground = GVars.Gray70;
            g_Pandora_Avg_02.Foreground = GVars.Gray70;
            g_Pandora_Name_03.Foreground = GVars.Gray70;
            g_Pandora_Value_03.Foreground = GVars.Gray70;
            g_Pandora_Range_03.Foreground = GVars.Gray70;
            g_Pandora_Avg_03.Foreground = GVars.Gray70;
            g_Pandora_Name_04.Foreground = GVars.Gray70;
            g_Pandora_Value_04.Foreground = GVars.Gray70;
            g_Pandora_Range_04.Foreground = GVars.Gray70;
            g_Pandora_Avg_04.Foreground = GVars.Gray70;
            g_Pandora_Name_05.Foreground = GVars.Gray70;
            g_Pandora_Value_05.Foreground = GVars.Gray70;
            g_Pandora_Range_05.Foreground = GVars.Gray70;
            g_Pandora_Avg_05.Foreground = GVars.Gray70;
            g_Pandora_Name_06.Foreground = GVars.Gray70;
            g_Pandora_Value_06.Foreground = GVars.Gray70;
            g_Pandora_Range_06.Foreground = GVars.Gray70;
            g_Pandora_Avg_06.Foreground = GVars.Gray70;
            g_Pandora_Name_07.Foreground = GVars.Gray70;
            g_Pandora_Value_07.Foreground = GVars.Gray70;
            g_Pandora_Range_07.Foreground = GVars.Gray70;
            g_Pandora_Avg_07.Foreground = GVars.Gray70;
            g_Pandora_Name_08.Foreground = GVars.Gray70;
            g_Pandora_Value_08.Foreground = GVars.Gray70;
            g_Pandora_Range_08.Foreground = GVars.Gray70;
            g_Pandora_Avg_08.Foreground = GVars.Gray70;
            g_Pandora_Name_09.Foreground = GVars.Gray70;
            g_Pandora_Value_09.Foreground = GVars.Gray70;
            g_Pandora_Range_09.Foreground = GVars.Gray70;
            g_Pandora_Avg_09.Foreground = GVars.Gray70;
            g_Pandora_Name_10.Foreground = GVars.Gray70;
            g_Pandora_Value_10.Foreground = GVars.Gray70;
            g_Pandora_Range_10.Foreground = GVars.Gray70;
            g_Pandora_Avg_10.Foreground = GVars.Gray70;
            g_Pandora_Name_11.Foreground = GVars.Gray70;
            g_Pandora_Value_11.Foreground = GVars.Gray70;
            g_Pandora_Range_11.Foreground = GVars.Gray70;
            g_Pandora_Avg_11.Foreground = GVars.Gray70;
            g_Pandora_Name_12.Foreground = GVars.Gray70;
            g_Pandora_Value_12.Foreground = GVars.Gray70;
            g_Pandora_Range_12.Foreground = GVars.Gray70;
            g_Pandora_Avg_12.Foreground = GVars.Gray70;
            g_Pandora_Name_13.Foreground = GVars.Gray70;
            g_Pandora_Value_13.Foreground = GVars.Gray70;
            g_Pandora_Range_13.Foreground = GVars.Gray70;
            g_Pandora_Avg_13.Foreground = GVars.Gray70;
            g_Pandora_Name_14.Foreground = GVars.Gray70;
            g_Pandora_Value_14.Foreground = GVars.Gray70;
            g_Pandora_Range_14.Foreground = GVars.Gray70;
            g_Pandora_Avg_14.Foreground = GVars.Gray70;
            g_Pandora_Name_15.Foreground = GVars.Gray70;
            g_Pandora_Value_15.Foreground = GVars.Gray70;
            g_Pandora_Range_15.Foreground = GVars.Gray70;
            g_Pandora_Avg_15.Foreground = GVars.Gray70;
            g_Pandora_Name_16.Foreground = GVars.Gray70;
            g_Pandora_Value_16.Foreground = GVars.Gray70;
            g_Pandora_Range_16.Foreground = GVars.Gray70;
            g_Pandora_Avg_16.Foreground = GVars.Gray70;
            g_Pandora_Name_17.Foreground = GVars.Gray70;
            g_Pandora_Value_17.Foreground = GVars.Gray70;
            g_Pandora_Range_17.Foreground = GVars.Gray70;
            g_Pandora_Avg_17.Foreground = GVars.Gray70;
            g_Pandora_Name_18.Foreground = GVars.Gray70;
            g_Pandora_Value_18.Foreground = GVars.Gray70;
            g_Pandora_Range_18.Foreground = GVars.Gray70;
            g_Pandora_Avg_18.Foreground = GVars.Gray70;
            // From row 19 onward each row also carries a Qty label, so the group of assignments
            // per row grows from four to five.
            g_Pandora_Qty_19.Foreground = GVars.Gray70;
            g_Pandora_Name_19.Foreground = GVars.Gray70;
            g_Pandora_Value_19.Foreground = GVars.Gray70;
            g_Pandora_Range_19.Foreground = GVars.Gray70;
            g_Pandora_Avg_19.Foreground = GVars.Gray70;
            g_Pandora_Qty_20.Foreground = GVars.Gray70;
            g_Pandora_Name_20.Foreground = GVars.Gray70;
            g_Pandora_Value_20.Foreground = GVars.Gray70;
            g_Pandora_Range_20.Foreground = GVars.Gray70;
            g_Pandora_Avg_20.Foreground = GVars.Gray70;
            g_Pandora_Qty_21.Foreground = GVars.Gray70;
            g_Pandora_Name_21.Foreground = GVars.Gray70;
            g_Pandora_Value_21.Foreground = GVars.Gray70;
            g_Pandora_Range_21.Foreground = GVars.Gray70;
            g_Pandora_Avg_21.Foreground = GVars.Gray70;
            g_Pandora_Qty_22.Foreground = GVars.Gray70;
            g_Pandora_Name_22.Foreground = GVars.Gray70;
            g_Pandora_Value_22.Foreground = GVars.Gray70;
            g_Pandora_Range_22.Foreground = GVars.Gray70;
            g_Pandora_Avg_22.Foreground = GVars.Gray70;
            g_Pandora_Qty_23.Foreground = GVars.Gray70;
            g_Pandora_Name_23.Foreground = GVars.Gray70;
            g_Pandora_Value_23.Foreground = GVars.Gray70;
            g_Pandora_Range_23.Foreground = GVars.Gray70;
            g_Pandora_Avg_23.Foreground = GVars.Gray70;
            g_Pandora_Qty_24.Foreground = GVars.Gray70;
            g_Pandora_Name_24.Foreground = GVars.Gray70;
            g_Pandora_Value_24.Foreground = GVars.Gray70;
            g_Pandora_Range_24.Foreground = GVars.Gray70;
            g_Pandora_Avg_24.Foreground = GVars.Gray70;
            g_Pandora_Qty_25.Foreground = GVars.Gray70;
            g_Pandora_Name_25.Foreground = GVars.Gray70;
            g_Pandora_Value_25.Foreground = GVars.Gray70;
            g_Pandora_Range_25.Foreground = GVars.Gray70;
            g_Pandora_Avg_25.Foreground = GVars.Gray70;
            g_Pandora_Qty_26.Foreground = GVars.Gray70;
            g_Pandora_Name_26.Foreground = GVars.Gray70;
            g_Pandora_Value_26.Foreground = GVars.Gray70;
            g_Pandora_Range_26.Foreground = GVars.Gray70;
            g_Pandora_Avg_26.Foreground = GVars.Gray70;
            g_Pandora_Qty_27.Foreground = GVars.Gray70;
            g_Pandora_Name_27.Foreground = GVars.Gray70;
            g_Pandora_Value_27.Foreground = GVars.Gray70;
            g_Pandora_Range_27.Foreground = GVars.Gray70;
            g_Pandora_Avg_27.Foreground = GVars.Gray70;
            g_Pandora_Qty_28.Foreground = GVars.Gray70;
            g_Pandora_Name_28.Foreground = GVars.Gray70;
            g_Pandora_Value_28.Foreground = GVars.Gray70;
            g_Pandora_Range_28.Foreground = GVars.Gray70;
            g_Pandora_Avg_28.Foreground = GVars.Gray70;
            g_Pandora_Qty_29.Foreground = GVars.Gray70;
            g_Pandora_Name_29.Foreground = GVars.Gray70;
            g_Pandora_Value_29.Foreground = GVars.Gray70;
            g_Pandora_Range_29.Foreground = GVars.Gray70;
            g_Pandora_Avg_29.Foreground = GVars.Gray70;
            g_Pandora_Qty_30.Foreground = GVars.Gray70;
            g_Pandora_Name_30.Foreground = GVars.Gray70;
            g_Pandora_Value_30.Foreground = GVars.Gray70;
            g_Pandora_Range_30.Foreground = GVars.Gray70;
            g_Pandora_Avg_30.Foreground = GVars.Gray70;
            g_Pandora_Qty_31.Foreground = GVars.Gray70;
            g_Pandora_Name_31.Foreground = GVars.Gray70;
            g_Pandora_Value_31.Foreground = GVars.Gray70;
            g_Pandora_Range_31.Foreground = GVars.Gray70;
            g_Pandora_Avg_31.Foreground = GVars.Gray70;
            g_Pandora_Qty_32.Foreground = GVars.Gray70;
            g_Pandora_Name_32.Foreground = GVars.Gray70;
            g_Pandora_Value_32.Foreground = GVars.Gray70;
            g_Pandora_Range_32.Foreground = GVars.Gray70;
            g_Pandora_Avg_32.Foreground = GVars.Gray70;
            g_Pandora_Qty_33.Foreground = GVars.Gray70;
            g_Pandora_Name_33.Foreground = GVars.Gray70;
            g_Pandora_Value_33.Foreground = GVars.Gray70;
            g_Pandora_Range_33.Foreground = GVars.Gray70;
            g_Pandora_Avg_33.Foreground = GVars.Gray70;
            g_Pandora_Qty_34.Foreground = GVars.Gray70;
            g_Pandora_Name_34.Foreground = GVars.Gray70;
            g_Pandora_Value_34.Foreground = GVars.Gray70;
            g_Pandora_Range_34.Foreground = GVars.Gray70;
            g_Pandora_Avg_34.Foreground = GVars.Gray70;
            g_Pandora_Qty_35.Foreground = GVars.Gray70;
            g_Pandora_Name_35.Foreground = GVars.Gray70;
            g_Pandora_Value_35.Foreground = GVars.Gray70;
            g_Pandora_Range_35.Foreground = GVars.Gray70;
            g_Pandora_Avg_35.Foreground = GVars.Gray70;
            g_Pandora_Qty_36.Foreground = GVars.Gray70;
            g_Pandora_Name_36.Foreground = GVars.Gray70;
            g_Pandora_Value_36.Foreground = GVars.Gray70;
            g_Pandora_Range_36.Foreground = GVars.Gray70;
            g_Pandora_Avg_36.Foreground = GVars.Gray70;
        }

        /// <summary>
        /// Fills GLists.WQList with guard quantities for the selected guardian and then refreshes
        /// the quest display. If a numeric text field read from CrData is not a number, int.Parse
        /// or double.Parse throws and nothing is displayed.
        /// </summary>
        private void CalcQuest()
        {
            // cntTowns is the exclusive end index into WQList: 8 starting-week rows plus one row
            // per native-town creature. For example, 7 creatures give rows 8 to 14 and cntTowns
            // 15.
            int cntTowns = GVars.Guardian.CreaturesInTown[GVars.Guardian.Zone_NativeTownId] + 8;

            // With no creature selected (negative id), nothing is computed: the first-results view
            // is filled and the quest rows up to cntTowns are collapsed. The early return matters
            // because everything below indexes CrData by this id.
            if (GVars.Guardian.Creature_Id < 0)//Open Quest with empty results
            {
                FillQuestFirstResults();
                CollapseAllQuest(cntTowns);
                return;
            }

            int iTreasureMin;
            int iCreatureTown;
            double avgQuest;

            // The guardian's AI value is the divisor for every quantity computed below.
            int aiGuard = int.Parse(GLists.CrData[GVars.Guardian.Creature_Id].Aivalue);
            // The lower bound is Avg_Qty times the AI value and the upper bound is 100 times it.
            // For example, Avg_Qty 10 and aiGuard 500 give 5000 and 50000.
            GVars.Guardian.Lower_GuardianRangeValue = int.Parse(GLists.CrData[GVars.Guardian.Creature_Id].Avg_Qty) * aiGuard;
            GVars.Guardian.Upper_GuardianRangeValue = aiGuard * 100;

            // Passes the guardian's chosen minimum and maximum through Get1stWeek_Quantity, with 1
            // for the minimum and 2 for the maximum. These results are kept apart from the WQList
            // rows computed below.
            GVars.Guardian.Creature_RangeMin_1w = Get1stWeek_Quantity(GVars.Guardian.Creature_RangeMin, 1);
            GVars.Guardian.Creature_RangeMax_1w = Get1stWeek_Quantity(GVars.Guardian.Creature_RangeMax, 2);

            //Starting Week list

            for (int x = 0; x < 8; x++)
            {
                // Each starting-week row adds its own TreasureValue to GVars.Guardian.GoodieSum,
                // and CalcFinalTreasureValue turns that sum into the row's TotalValue.
                iTreasureMin = GVars.Guardian.GoodieSum + GLists.WQList[x].TreasureValue;
                GLists.WQList[x].TotalValue = CalcFinalTreasureValue(iTreasureMin);

                // The cast to double keeps the fraction before rounding. Math.Round rounds halves
                // to even, so 250/100 = 2.5 gives 2 while 350/100 = 3.5 gives 4.
                double iQty = (double)GLists.WQList[x].TotalValue / aiGuard;
                GLists.WQList[x].Quantity = (int)Math.Round(iQty);
                // Quantity stays the base figure, and Quantity_Current is that figure after
                // GetWeekIncrease.
                GLists.WQList[x].Quantity_Current = GetWeekIncrease(GLists.WQList[x].Quantity);

                // The range spreads a quarter of the quantity, by integer division, to each side.
                // Quantity 25 gives iMid 6, so Bell_Lower is 19 and Bell_Upper is 31. Both ends
                // then go through GetWeekIncrease for display.
                int iMid = GLists.WQList[x].Quantity / 4;
                GLists.WQList[x].Bell_Lower = GLists.WQList[x].Quantity - iMid;
                GLists.WQList[x].Bell_Upper = GLists.WQList[x].Quantity + iMid;

                // Below 4 the quarter is 0 after integer division, so both ends would be equal and
                // a single number is shown instead. Zero and negative quantities also take this
                // branch.
                if (GLists.WQList[x].Quantity < 4)
                {
                    GLists.WQList[x].QuantityRange = string.Format("{0}", GetWeekIncrease(GLists.WQList[x].Quantity));
                }
                else
                {
                    GLists.WQList[x].QuantityRange = string.Format("{0}-{1}", GetWeekIncrease(GLists.WQList[x].Bell_Lower), GetWeekIncrease(GLists.WQList[x].Bell_Upper));
                }
            }

            //Creatures list

            avgQuest = 0;
            // Row i maps to creature id TownStartingId[native town] + (i - 8), so the native
            // town's creatures are read as consecutive ids from its starting id. For example,
            // starting id 14 and i = 10 give id 16.
            for (int i = 8; i < cntTowns; i++)
            {
                iCreatureTown = GVars.TownStartingId[GVars.Guardian.Zone_NativeTownId] + i - 8;
                double aiValue = double.Parse(GLists.CrData[iCreatureTown].Aivalue);
                GLists.WQList[i].Name = Lang.Creature[iCreatureTown].ShortName;
                // Pandora_Reward is parsed with int.Parse, so a non-numeric entry throws
                // FormatException here.
                GLists.WQList[i].RewardQty = int.Parse(GLists.CrData[iCreatureTown].Pandora_Reward);
                // 4000 + 3 * Quest / (2 * (creatureAIValue * pandoraReward) * (1 + neutralSplittingCoefficien)) = guisInWeek_or_average_amount
                if (GVars.Guardian.Zone_NativeTownId == 11) // Neutral Town : remove treasure chest price influence
                {
                    // For town id 11 the Quest value comes from NeutralFixedValuesList at the same
                    // offset (i - 8), so that list needs an entry for every creature row.
                    avgQuest = GLists.NeutralFixedValuesList[i - 8].Quest;
                }
                else
                {
                    // Worked example: aiValue 500, RewardQty 20, 1 native town out of 4. Then 2 ×
                    // 500 × 20 × 1.25 = 25000, minus 4000 is 21000, divided by 3 is 7000. The *
                    // 1.0 makes the town ratio a double; without it 1/4 would be integer 0.
                    // Products below 4000 give a negative value.
                    avgQuest = (2 * aiValue * GLists.WQList[i].RewardQty * (1 + GVars.Guardian.Zone_NativeTowns * 1.0 / GVars.Guardian.Zone_TotalTowns) - 4000) / 3;
                }
                // The (int) cast truncates toward zero, so 7000.67 becomes 7000 and -500.5 becomes
                // -500. The truncated value serves as this row's TreasureValue in the steps that
                // follow.
                GLists.WQList[i].TreasureValue = (int)avgQuest;

                // From here each creature row repeats the starting-week steps: add GoodieSum,
                // apply CalcFinalTreasureValue, divide by aiGuard, round, and build the
                // quarter-spread range.
                iTreasureMin = GVars.Guardian.GoodieSum + GLists.WQList[i].TreasureValue;
                GLists.WQList[i].TotalValue = CalcFinalTreasureValue(iTreasureMin);

                double iQty = (double)GLists.WQList[i].TotalValue / aiGuard;
                GLists.WQList[i].Quantity = (int)Math.Round(iQty);
                GLists.WQList[i].Quantity_Current = GetWeekIncrease(GLists.WQList[i].Quantity);

                int iMid = GLists.WQList[i].Quantity / 4;
                GLists.WQList[i].Bell_Lower = GLists.WQList[i].Quantity - iMid;
                GLists.WQList[i].Bell_Upper = GLists.WQList[i].Quantity + iMid;

                if (GLists.WQList[i].Quantity < 4)
                {
                    GLists.WQList[i].QuantityRange = string.Format("{0}", GetWeekIncrease(GLists.WQList[i].Quantity));
                }
                else
                {
                    GLists.WQList[i].QuantityRange = string.Format("{0}-{1}", GetWeekIncrease(GLists.WQList[i].Bell_Lower), GetWeekIncrease(GLists.WQList[i].Bell_Upper));
                }
            }

            // Display runs only after every row up to cntTowns is filled. ColorQuestResults
            // receives the same cntTowns, so it covers exactly the rows computed above.
            FillQuestResults();
            ColorQuestResults(cntTowns);
            HeaderVisibilityCheckQuest();
        }
    }
}
