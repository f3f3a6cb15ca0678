/*
 * Computes how many creatures of a kind would guard a treasure worth the summed goodie value, and
 * shows the result on the guards page either for one chosen creature or for every creature of the
 * filtered town. CalcGuard turns GoodieSum into TotalTreasureValue through CalcFinalTreasureValue,
 * divides it by each creature's parsed Aivalue and passes the centre count and its two bounds
 * through GetWeekIncrease. In solo mode the figures go straight into the solo text blocks; in town
 * mode they are written into GLists.WGList rows, after which FillGuardResults and then
 * ColorGuardResults display and colour them. ColorGuardResults reads CreatureEligible from those
 * same rows, so the rows must be filled before it runs. GVars.Guardian carries the inputs and
 * receives the computed total.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace h3assist {
    /// <summary>
    /// Interaction logic for PageGuards.xaml
    /// </summary>
    public partial class PageGuards : Page {
        /// <summary>
        /// Uses the solo layout when a single creature is selected and the town list otherwise, and
        /// calculates only when GoodieSum is non-zero; with a zero sum it falls back to the
        /// first-results fillers. For each creature the count is the treasure value divided by the
        /// creature's Aivalue and rounded, with a spread of a quarter of that count on each side,
        /// and all three numbers are passed through GetWeekIncrease.
        /// </summary>
        private void CalcGuard() {
            // These ints are shared by both branches; the GuarderPoint and Bell names hold
            // creature counts, while VarLowerRangeValue and VarUpperRangeValue hold treasure
            // values.
            int Index, i, VarLowerRangeValue, VarUpperRangeValue, VarRange_LowerPoint, VarStartingGuarderPoint, VarStartingGuarderPointMIN, VarStartingGuarderPointMAX, VarForLower, VarForUpper, VarQuantityBell, VarQuantityBellLower, VarQuantityBellUpper;
            string VarHelpString;
            // Read once before the branch, but only the solo branch uses these limits to clamp the
            // displayed count.
            int CreatureRangeMin = GVars.Guardian.Creature_RangeMin;
            int CreatureRangeMax = GVars.Guardian.Creature_RangeMax;

            // A Creature_Id of -1 or below means no single creature is picked, so the whole town
            // is listed instead.
            if (GVars.Guardian.Creature_Id > -1) {
                Grid_GuardResults.Visibility = Visibility.Hidden;
                Grid_GuardResults_Solo.Visibility = Visibility.Visible;

                if (GVars.Guardian.GoodieSum != 0) {// there are goodies, calc based on them.
                    // Stored back into GVars.Guardian so the status checks further down compare
                    // against the final value rather than the raw GoodieSum.
                    GVars.Guardian.TotalTreasureValue = CalcFinalTreasureValue(GVars.Guardian.GoodieSum);
                    Index = GVars.Guardian.Creature_Id;

                    // Both fields are held as strings and parsed on every call with the current
                    // culture; a value that is not a number throws FormatException here.
                    double Weekly_Value = double.Parse(GLists.CrData[Index].Aivalue);
                    int Starting_Quantity = int.Parse(GLists.CrData[Index].Avg_Qty);
                    // Lower treasure threshold: the average starting quantity times the value,
                    // with the value truncated to an int first. Example: Aivalue 100 and Avg_Qty
                    // 20 give 2000.
                    VarLowerRangeValue = Starting_Quantity * (int)Weekly_Value;
                    // Upper treasure threshold, a hundred times the truncated value; with Aivalue
                    // 100 this is 10000.
                    VarUpperRangeValue = (int)Weekly_Value * 100;

                    // Count of creatures whose combined value matches the treasure, rounded by
                    // Math.Round's default to-even rule at .5. Example: a total of 5000 against
                    // Aivalue 100 gives 50.
                    VarStartingGuarderPoint = (int)System.Math.Round(GVars.Guardian.TotalTreasureValue / Weekly_Value);
                    // Integer division, so the spread is a quarter of the count rounded down: 50
                    // gives 12, and any count below 4 gives 0, which collapses the range onto the
                    // centre.
                    VarQuantityBell = VarStartingGuarderPoint / 4;

                    // With the example the bounds are 38 and 62. VarStartingGuarderPointMAX holds
                    // the raw upper bound here and is overwritten with the clamped upper value
                    // further down.
                    VarRange_LowerPoint = VarStartingGuarderPoint - VarQuantityBell;
                    VarStartingGuarderPointMAX = VarStartingGuarderPoint + VarQuantityBell;
                    // From here Weekly_Value holds the adjusted count for the centre point, not
                    // the creature's value. VarLowerRangeValue, VarUpperRangeValue and VarStartingGuarderPoint were
                    // taken from the value before this overwrite, and the later displays show the
                    // count.
                    Weekly_Value = GetWeekIncrease(VarStartingGuarderPoint);
                    // Each bound goes through GetWeekIncrease separately, just as the centre does,
                    // so the shown spread is the spread of adjusted counts.
                    VarForLower = GetWeekIncrease(VarRange_LowerPoint);
                    VarForUpper = GetWeekIncrease(VarStartingGuarderPointMAX);
                    VarHelpString = "";
                    // Below 4 only the single adjusted count is shown. From 4 upward the text is
                    // the adjusted lower and upper bounds joined by a dash, such as "38-62" if
                    // GetWeekIncrease left the example bounds unchanged.
                    if (Weekly_Value < 4) {
                        VarHelpString = $"{Weekly_Value}";
                    } else {
                        VarHelpString = $"{VarForLower}-{VarForUpper}";
                    }

                    //if the Range_LowerPoint is lower than the Base_Range_Lower, then use the real lower limit.
                    if (VarForLower <= CreatureRangeMin) { VarStartingGuarderPointMIN = CreatureRangeMin; }
                    else { VarStartingGuarderPointMIN = VarForLower; }

                    // Clamps the upper bound to the creature's maximum. With limits 10 and 20,
                    // bounds 8 and 14 become 10-14, and bounds 15 and 26 become 15-20.
                    if (VarForUpper >= CreatureRangeMax) { VarStartingGuarderPointMAX = CreatureRangeMax; }
                    else { VarStartingGuarderPointMAX = VarForUpper; }

                    // The two checks below undo the clamping when the whole range lies outside the
                    // limits, so that the raw bounds are shown instead of an inverted pair. With
                    // limits 10 and 20, bounds 25 and 35 would clamp to 25 and 20, and this check
                    // restores 25-35.
                    if (VarForLower > CreatureRangeMax) {//this checks if the conversion is outside the Hi limit
                        VarStartingGuarderPointMIN = VarForLower;
                        VarStartingGuarderPointMAX = VarForUpper;
                    }
                    // In the same way, bounds 2 and 6 with limits 10 and 20 would clamp to 10 and
                    // 6, and this check restores 2-6.
                    if (VarForUpper < CreatureRangeMin) {//this checks if the conversion is outside the Low limit
                        VarStartingGuarderPointMIN = VarForLower;
                        VarStartingGuarderPointMAX = VarForUpper;
                    }


                    // These four texts are written first and are replaced below whenever the
                    // status turns out to be 1 or 2.
                    g_Guards_Solo_Name_01.Text = Lang.Creature[Index].ShortName;
                    g_Guards_Solo_Avg_01.Text = Weekly_Value.ToString();
                    g_Guards_Solo_Range_01.Text = VarHelpString.ToString();
                    // A single number is shown when clamping or GetWeekIncrease brought both ends
                    // to the same count.
                    if (VarStartingGuarderPointMIN == VarStartingGuarderPointMAX) {
                        g_Guards_Solo_Actual_01.Text = $"{VarStartingGuarderPointMIN}";
                    } else {
                        g_Guards_Solo_Actual_01.Text = $"{VarStartingGuarderPointMIN}-{VarStartingGuarderPointMAX}";
                    }

                    // Status 0 shows the figures, 1 means the treasure is too small for a guard
                    // and 2 means it is too large. The checks run in order and a later match
                    // overrides an earlier one, so a total above the upper threshold yields 2 even
                    // when it is also under 2000.
                    i = 0;
                    if (GVars.Guardian.TotalTreasureValue < 2000) {
                        i = 1;//if the foe have less then 2k total value, will not award a guard.
                    }
                    if (GVars.Guardian.TotalTreasureValue < VarLowerRangeValue) {
                        i = 1;// the minimum size the creatures will need to appear.
                    }
                    if (GVars.Guardian.TotalTreasureValue > VarUpperRangeValue) {
                        i = 2;// too big to have guard
                    }

                    // Every case sets the colour of all three result texts, so grey or wheat
                    // colouring from a previous call never carries over.
                    switch (i) {
                        case 0:
                            g_Guards_Solo_Avg_01.Foreground = Brushes.Wheat;
                            g_Guards_Solo_Range_01.Foreground = Brushes.Wheat;
                            g_Guards_Solo_Actual_01.Foreground = Brushes.Wheat;
                            g_Guards_Solo_Avg_01.Text = Weekly_Value.ToString();
                            g_Guards_Solo_Range_01.Text = VarHelpString.ToString();
                            break;
                        case 1:
                            g_Guards_Solo_Avg_01.Foreground = GVars.Gray70;
                            g_Guards_Solo_Range_01.Foreground = GVars.Gray70;
                            g_Guards_Solo_Actual_01.Foreground = GVars.Gray70;
                            // The calculated figures are replaced with dashes, and the Actual text
                            // is replaced with a localized message taken from Lang.Ui.
                            g_Guards_Solo_Avg_01.Text = "-";
                            g_Guards_Solo_Range_01.Text = "-";
                            g_Guards_Solo_Actual_01.Text = Lang.Ui[107];
                            break;
                        case 2:
                            g_Guards_Solo_Avg_01.Foreground = GVars.Gray70;
                            g_Guards_Solo_Range_01.Foreground = GVars.Gray70;
                            g_Guards_Solo_Actual_01.Foreground = GVars.Gray70;
                            g_Guards_Solo_Avg_01.Text = "-";
                            g_Guards_Solo_Range_01.Text = "-";
                            // Same grey styling as case 1, but with a different Lang.Ui message
                            // for the too-large status.
                            g_Guards_Solo_Actual_01.Text = Lang.Ui[108]; ;
                            break;
                    }
                    //its not fill-up day, so no result.
                } else { FillGuardFirstResults_Solo(); }
            } else {
                // In town mode the solo panel is hidden and the multi-row grid is shown.
                Grid_GuardResults_Solo.Visibility = Visibility.Hidden;
                Grid_GuardResults.Visibility = Visibility.Visible;

                if (GVars.Guardian.GoodieSum != 0) {// there are goodies, calc based on them.
                    GVars.Guardian.TotalTreasureValue = CalcFinalTreasureValue(GVars.Guardian.GoodieSum);
                    // Number of creatures listed for the filtered town. It bounds the loop and is
                    // also the row count handed to ColorGuardResults.
                    int CreaturesInTown = GVars.Guardian.CreaturesInTown[GVars.Guardian.FilterTown];
                    // Row z of WGList pairs with creature TownStartingId[FilterTown] + z, so a
                    // town's creatures are read as a contiguous run of CrData. Only rows 0 to
                    // CreaturesInTown-1 are rewritten; later rows keep whatever they held.
                    for (int z = 0; z < CreaturesInTown; z++) {
                        // show the operation on the right side of the result listing
                        Index = GVars.TownStartingId[GVars.Guardian.FilterTown] + z;

                        double Weekly_Value = double.Parse(GLists.CrData[Index].Aivalue);
                        int Starting_Quantity = int.Parse(GLists.CrData[Index].Avg_Qty);
                        GLists.WGList[z].Name = Lang.Creature[Index].ShortName;
                        // Same thresholds as the solo branch, but they are stored on the row
                        // instead of being compared here.
                        GLists.WGList[z].Lower_GuardianRangeValue = Starting_Quantity * (int)Weekly_Value;
                        GLists.WGList[z].Upper_GuardianRangeValue = (int)Weekly_Value * 100;
                        // Same centre and quarter spread as the solo case. For example, a total of
                        // 3000 against Aivalue 250 gives 12 with a spread of 3, so the bounds are
                        // 9 and 15.
                        VarStartingGuarderPoint = (int)System.Math.Round(GVars.Guardian.TotalTreasureValue / Weekly_Value);
                        VarQuantityBell = VarStartingGuarderPoint / 4;
                        VarQuantityBellLower = VarStartingGuarderPoint - VarQuantityBell;
                        VarQuantityBellUpper = VarStartingGuarderPoint + VarQuantityBell;
                        // Unlike the solo branch, no clamping to the creature's range limits is
                        // applied, so Quantity, Bell_Lower and Bell_Upper keep the GetWeekIncrease
                        // results unchanged.
                        GLists.WGList[z].Quantity = GetWeekIncrease(VarStartingGuarderPoint);
                        GLists.WGList[z].Bell_Lower = GetWeekIncrease(VarQuantityBellLower);
                        GLists.WGList[z].Bell_Upper = GetWeekIncrease(VarQuantityBellUpper);
                        // Same display rule as the solo branch: a single number below 4, otherwise
                        // "lower-upper".
                        if (GLists.WGList[z].Quantity < 4) {
                            GLists.WGList[z].QuantityRange = $"{GLists.WGList[z].Quantity}";
                        } else {
                            GLists.WGList[z].QuantityRange = $"{GLists.WGList[z].Bell_Lower}-{GLists.WGList[z].Bell_Upper}";
                        }
                    }
                    // Runs only after every row has been filled; the colouring pass that follows
                    // reads the same rows and takes the count so it knows how many rows exist.
                    FillGuardResults();
                    ColorGuardResults(CreaturesInTown);
                } else { CollapseCheck(200); ResetGuardToGray(); FillGuardFirstResults(); }
            }
        }

        /// <summary>
        /// Styles the nineteen fixed rows in turn, with row 01 using WGList[0] and so on up to row
        /// 19 using WGList[18]. An eligible row is made visible with wheat text. Otherwise
        /// CollapseCheck gets the index, the texts turn grey, and a positive CreatureEligible swaps
        /// the range text for the matching Eligibility_Range entry and the average for a dash. Rows
        /// 01 to 14 are always processed, while rows 15, 16, 17 and 19 first compare TotalRows and
        /// may end the method early.
        /// </summary>
        private void ColorGuardResults(int TotalRows) {
            // Dash put in place of the average on ineligible rows whose CreatureEligible is above
            // 0.
            string Avg_Placeholder = "-";

            //first list
            int i = 0;
            // Visibility is set only on the eligible path; the other path calls CollapseCheck with
            // the row index instead.
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_01.Visibility = Visibility.Visible;
                g_Guards_Name_01.Foreground = Brushes.Wheat;
                g_Guards_Range_01.Foreground = Brushes.Wheat;
                g_Guards_Avg_01.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_01.Foreground = GVars.Gray70;
                g_Guards_Range_01.Foreground = GVars.Gray70;
                g_Guards_Avg_01.Foreground = GVars.Gray70;
                // A CreatureEligible of 0 leaves the range and average texts as they are and only
                // greys them. A positive value is used as an index into Eligibility_Range, so it
                // must lie within that collection.
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_01.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_01.Text = Avg_Placeholder;
                }
            }

            //second list
            i = i + 1;
            // Rows 02 to 14 repeat the row 01 pattern, each with its own controls and the next
            // WGList index.
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_02.Visibility = Visibility.Visible;
                g_Guards_Name_02.Foreground = Brushes.Wheat;
                g_Guards_Range_02.Foreground = Brushes.Wheat;
                g_Guards_Avg_02.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_02.Foreground = GVars.Gray70;
                g_Guards_Range_02.Foreground = GVars.Gray70;
                g_Guards_Avg_02.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_02.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_02.Text = Avg_Placeholder;
                }
            }

            //third list
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_03.Visibility = Visibility.Visible;
                g_Guards_Name_03.Foreground = Brushes.Wheat;
                g_Guards_Range_03.Foreground = Brushes.Wheat;
                g_Guards_Avg_03.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_03.Foreground = GVars.Gray70;
                g_Guards_Range_03.Foreground = GVars.Gray70;
                g_Guards_Avg_03.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_03.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_03.Text = Avg_Placeholder;
                }
            }

            //fourth list
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_04.Visibility = Visibility.Visible;
                g_Guards_Name_04.Foreground = Brushes.Wheat;
                g_Guards_Range_04.Foreground = Brushes.Wheat;
                g_Guards_Avg_04.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_04.Foreground = GVars.Gray70;
                g_Guards_Range_04.Foreground = GVars.Gray70;
                g_Guards_Avg_04.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_04.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_04.Text = Avg_Placeholder;
                }
            }

            //fifth list 5
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_05.Visibility = Visibility.Visible;
                g_Guards_Name_05.Foreground = Brushes.Wheat;
                g_Guards_Range_05.Foreground = Brushes.Wheat;
                g_Guards_Avg_05.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_05.Foreground = GVars.Gray70;
                g_Guards_Range_05.Foreground = GVars.Gray70;
                g_Guards_Avg_05.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_05.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_05.Text = Avg_Placeholder;
                }
            }

            //sixth list 6
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_06.Visibility = Visibility.Visible;
                g_Guards_Name_06.Foreground = Brushes.Wheat;
                g_Guards_Range_06.Foreground = Brushes.Wheat;
                g_Guards_Avg_06.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_06.Foreground = GVars.Gray70;
                g_Guards_Range_06.Foreground = GVars.Gray70;
                g_Guards_Avg_06.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_06.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_06.Text = Avg_Placeholder;
                }
            }

            //seventh list 7
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_07.Visibility = Visibility.Visible;
                g_Guards_Name_07.Foreground = Brushes.Wheat;
                g_Guards_Range_07.Foreground = Brushes.Wheat;
                g_Guards_Avg_07.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_07.Foreground = GVars.Gray70;
                g_Guards_Range_07.Foreground = GVars.Gray70;
                g_Guards_Avg_07.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_07.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_07.Text = Avg_Placeholder;
                }
            }

            //eighth list 8
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_08.Visibility = Visibility.Visible;
                g_Guards_Name_08.Foreground = Brushes.Wheat;
                g_Guards_Range_08.Foreground = Brushes.Wheat;
                g_Guards_Avg_08.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_08.Foreground = GVars.Gray70;
                g_Guards_Range_08.Foreground = GVars.Gray70;
                g_Guards_Avg_08.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_08.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_08.Text = Avg_Placeholder;
                }
            }

            //ninth list 9
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_09.Visibility = Visibility.Visible;
                g_Guards_Name_09.Foreground = Brushes.Wheat;
                g_Guards_Range_09.Foreground = Brushes.Wheat;
                g_Guards_Avg_09.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_09.Foreground = GVars.Gray70;
                g_Guards_Range_09.Foreground = GVars.Gray70;
                g_Guards_Avg_09.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_09.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_09.Text = Avg_Placeholder;
                }
            }

            //10th list
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_10.Visibility = Visibility.Visible;
                g_Guards_Name_10.Foreground = Brushes.Wheat;
                g_Guards_Range_10.Foreground = Brushes.Wheat;
                g_Guards_Avg_10.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_10.Foreground = GVars.Gray70;
                g_Guards_Range_10.Foreground = GVars.Gray70;
                g_Guards_Avg_10.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_10.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_10.Text = Avg_Placeholder;
                }
            }

            //11th list
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_11.Visibility = Visibility.Visible;
                g_Guards_Name_11.Foreground = Brushes.Wheat;
                g_Guards_Range_11.Foreground = Brushes.Wheat;
                g_Guards_Avg_11.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_11.Foreground = GVars.Gray70;
                g_Guards_Range_11.Foreground = GVars.Gray70;
                g_Guards_Avg_11.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_11.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_11.Text = Avg_Placeholder;
                }
            }

            //12th list
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_12.Visibility = Visibility.Visible;
                g_Guards_Name_12.Foreground = Brushes.Wheat;
                g_Guards_Range_12.Foreground = Brushes.Wheat;
                g_Guards_Avg_12.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_12.Foreground = GVars.Gray70;
                g_Guards_Range_12.Foreground = GVars.Gray70;
                g_Guards_Avg_12.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_12.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_12.Text = Avg_Placeholder;
                }
            }

            //13th list
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_13.Visibility = Visibility.Visible;
                g_Guards_Name_13.Foreground = Brushes.Wheat;
                g_Guards_Range_13.Foreground = Brushes.Wheat;
                g_Guards_Avg_13.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_13.Foreground = GVars.Gray70;
                g_Guards_Range_13.Foreground = GVars.Gray70;
                g_Guards_Avg_13.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_13.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_13.Text = Avg_Placeholder;
                }
            }

            //14th list
            i = i + 1;
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_14.Visibility = Visibility.Visible;
                g_Guards_Name_14.Foreground = Brushes.Wheat;
                g_Guards_Range_14.Foreground = Brushes.Wheat;
                g_Guards_Avg_14.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_14.Foreground = GVars.Gray70;
                g_Guards_Range_14.Foreground = GVars.Gray70;
                g_Guards_Avg_14.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_14.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_14.Text = Avg_Placeholder;
                }
            }

            //15th list
            i = i + 1;
            // From row 15 on, TotalRows is checked before the row is touched. With fewer than 15
            // creatures, CollapseCheck gets 114, which is 100 above the current index, and the
            // method returns without styling rows 15 to 19.
            if (TotalRows < 15) {
                CollapseCheck(114);
                return;
            }
            // Reached only when TotalRows is at least 15, so index 14 is below the row count
            // passed in.
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_15.Visibility = Visibility.Visible;
                g_Guards_Name_15.Foreground = Brushes.Wheat;
                g_Guards_Range_15.Foreground = Brushes.Wheat;
                g_Guards_Avg_15.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_15.Foreground = GVars.Gray70;
                g_Guards_Range_15.Foreground = GVars.Gray70;
                g_Guards_Avg_15.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_15.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_15.Text = Avg_Placeholder;
                }
            }

            //16th list
            i = i + 1;
            // With exactly 15 rows this passes 115 and returns after row 15 has been styled.
            if (TotalRows < 16) {
                CollapseCheck(115);
                return;
            }
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_16.Visibility = Visibility.Visible;
                g_Guards_Name_16.Foreground = Brushes.Wheat;
                g_Guards_Range_16.Foreground = Brushes.Wheat;
                g_Guards_Avg_16.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_16.Foreground = GVars.Gray70;
                g_Guards_Range_16.Foreground = GVars.Gray70;
                g_Guards_Avg_16.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_16.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_16.Text = Avg_Placeholder;
                }
            }

            //17th list
            i = i + 1;
            // With exactly 16 rows this passes 116 and returns after row 16 has been styled.
            if (TotalRows < 17) {
                CollapseCheck(116);
                return;
            }
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_17.Visibility = Visibility.Visible;
                g_Guards_Name_17.Foreground = Brushes.Wheat;
                g_Guards_Range_17.Foreground = Brushes.Wheat;
                g_Guards_Avg_17.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_17.Foreground = GVars.Gray70;
                g_Guards_Range_17.Foreground = GVars.Gray70;
                g_Guards_Avg_17.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_17.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_17.Text = Avg_Placeholder;
                }
            }

            //18th list
            i = i + 1;
            // Row 18 has no TotalRows check of its own, so it is styled whenever the row 17 check
            // passed, that is for any TotalRows of 17 or more.
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_18.Visibility = Visibility.Visible;
                g_Guards_Name_18.Foreground = Brushes.Wheat;
                g_Guards_Range_18.Foreground = Brushes.Wheat;
                g_Guards_Avg_18.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_18.Foreground = GVars.Gray70;
                g_Guards_Range_18.Foreground = GVars.Gray70;
                g_Guards_Avg_18.Foreground = GVars.Gray70;
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_18.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_18.Text = Avg_Placeholder;
                }
            }

            //19th list
            i = i + 1;
            // With 17 or 18 rows this passes 118 and returns, so row 19 is styled only when
            // TotalRows is 19 or more.
            if (TotalRows < 19) {
                CollapseCheck(118);
                return;
            }
            if (GuardEligibilityCheck(i) == true) {
                g_Guards_Grid_19.Visibility = Visibility.Visible;
                g_Guards_Name_19.Foreground = Brushes.Wheat;
                g_Guards_Range_19.Foreground = Brushes.Wheat;
                g_Guards_Avg_19.Foreground = Brushes.Wheat;
            } else {
                CollapseCheck(i);
                g_Guards_Name_19.Foreground = GVars.Gray70;
                g_Guards_Range_19.Foreground = GVars.Gray70;
                g_Guards_Avg_19.Foreground = GVars.Gray70;
                // As on the other rows, only a positive CreatureEligible replaces the range text.
                // The last row ends the method with no further collapse call.
                if (GLists.WGList[i].CreatureEligible > 0) {
                    g_Guards_Range_19.Text = GVars.Guardian.Eligibility_Range[GLists.WGList[i].CreatureEligible];
                    g_Guards_Avg_19.Text = Avg_Placeholder;
                }
            }
        }
    }
}
