/*
 * Drives the damage page's surrender panel, which prices up to seven creature slots as a surrender
 * cost or as a stat-weighted army value, and formats the luck and morale counters. Each slot pairs
 * a count box (dsInput_1 to dsInput_7), an entry in GVars.Surrender.CreatureSlotId where -1 marks
 * an empty slot, and a result box (dsCost_1 to dsCost_7). Typed counts are checked in
 * DsInput_Changed and copied into GVars.Surrender.dsInput. Diplomacy, artifact and mode clicks
 * update GVars.Surrender and then call CalcSurrender, which either computes the discounted cost or
 * hands off to CalcArmy when Mode is 1. Both calculations re-read the count boxes with Parse, so a
 * filled slot's box must hold a valid number whenever they run.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace h3assist {
    public partial class PageDamage : Page {
        /// <summary>
        /// Copies the eight luck and morale totals from GVars.Damage into their text blocks as
        /// short strings from ShortenNumber3. Any text longer than three characters gets font size
        /// 17 instead of 20 so it still fits: 999 gives "999" at size 20, while 1500 gives "1.5k"
        /// (four characters) at size 17.
        /// </summary>
        private void HandleLuckMoraleStrings() {
            // Each index from 0 to 7 matches exactly one case, so every one of the eight counters
            // is refreshed once per call, in the order good luck, bad luck, good morale, bad
            // morale, with left before right.
            for (int I = 0; I < 8; I++) {
                switch (I) {
                case 0:
                    dSim_LeftGoodluck.Text = ShortenNumber3(GVars.Damage.Left_GoodLuck);
                    if (dSim_LeftGoodluck.Text.Length > 3) {
                        dSim_LeftGoodluck.FontSize = 17;
                    }
                    else {
                        dSim_LeftGoodluck.FontSize = 20;
                    }
                    break;
                case 1:
                    dSim_RightGoodluck.Text = ShortenNumber3(GVars.Damage.Right_GoodLuck);
                    if (dSim_RightGoodluck.Text.Length > 3) {
                        dSim_RightGoodluck.FontSize = 17;
                    }
                    else {
                        dSim_RightGoodluck.FontSize = 20;
                    }
                    break;
                case 2:
                    dSim_LeftBadluck.Text = ShortenNumber3(GVars.Damage.Left_BadLuck);
                    if (dSim_LeftBadluck.Text.Length > 3) {
                        dSim_LeftBadluck.FontSize = 17;
                    }
                    else {
                        dSim_LeftBadluck.FontSize = 20;
                    }
                    break;
                case 3:
                    dSim_RightBadluck.Text = ShortenNumber3(GVars.Damage.Right_BadLuck);
                    if (dSim_RightBadluck.Text.Length > 3) {
                        dSim_RightBadluck.FontSize = 17;
                    }
                    else {
                        dSim_RightBadluck.FontSize = 20;
                    }
                    break;
                case 4:
                    dSim_LeftGoodmorale.Text = ShortenNumber3(GVars.Damage.Left_GoodMorale);
                    if (dSim_LeftGoodmorale.Text.Length > 3) {
                        dSim_LeftGoodmorale.FontSize = 17;
                    }
                    else {
                        dSim_LeftGoodmorale.FontSize = 20;
                    }
                    break;
                case 5:
                    dSim_RightGoodmorale.Text = ShortenNumber3(GVars.Damage.Right_GoodMorale);
                    if (dSim_RightGoodmorale.Text.Length > 3) {
                        dSim_RightGoodmorale.FontSize = 17;
                    }
                    else {
                        dSim_RightGoodmorale.FontSize = 20;
                    }
                    break;
                case 6:
                    dSim_LeftBadmorale.Text = ShortenNumber3(GVars.Damage.Left_BadMorale);
                    if (dSim_LeftBadmorale.Text.Length > 3) {
                        dSim_LeftBadmorale.FontSize = 17;
                    }
                    else {
                        dSim_LeftBadmorale.FontSize = 20;
                    }
                    break;
                case 7:
                    dSim_RightBadmorale.Text = ShortenNumber3(GVars.Damage.Right_BadMorale);
                    if (dSim_RightBadmorale.Text.Length > 3) {
                        dSim_RightBadmorale.FontSize = 17;
                    }
                    else {
                        dSim_RightBadmorale.FontSize = 20;
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Turns a value into text of about three digits for the small luck and morale fields.
        /// Below 1000 the plain number is returned, from 1000 up to 10000 it shows thousands with
        /// one optional decimal, and from 10000 up it shows whole thousands. Formatting follows the
        /// current culture's decimal separator.
        /// </summary>
        private string ShortenNumber3(double number) {
            // Any value below 1000, negative ones included, is returned unshortened, so -2500
            // comes back as "-2500" and not as a "k" form.
            if (number < 1000) { return number.ToString(); }
            else if (number >= 1000 && number < 10000) {
                // 1234 / 1000 = 1.234, and "0.#" turns it into "1.2k". An exact 3000 becomes "3k"
                // because the "#" drops a trailing zero. Rounding can push the text to a fourth
                // digit: 9960 gives 9.96, which shows as "10k".
                double y = number / 1000;
                return y.ToString("0.#") + "k";
            }
            // 25000 / 1000 = 25, giving "25k". 123456 gives "123k", since "0" rounds away all
            // decimals.
            return (number / 1000).ToString("0") + "k";
        }
        /// <summary>
        /// A four-digit version of ShortenNumber3 with thousand, million and billion steps. The
        /// ranges are checked in rising order, and anything at or above 1000000000 drops through to
        /// the billions format.
        /// </summary>
        private string ShortenNumber4(double number) {
            // Values below 10000, negatives included, come back unchanged, so 9999 stays "9999".
            if (number < 10000) { return number.ToString(); }
            // 12345 / 1000 = 12.345, which shows as "12.3k". 99999 rounds up to "100k".
            if (number >= 10000 && number < 100000) {
                double T = number / 1000;
                return T.ToString("0.#") + "k";
            }
            // 456789 / 1000 = 456.789, which rounds to "457k".
            if (number >= 100000 && number < 1000000) {
                double T = number / 1000;
                return T.ToString("0") + "k";
            }
            // 2500000 / 1000000 = 2.5, giving "2.5M". Because this range runs up to 100000000,
            // two-digit millions such as 45600000 also keep a decimal and show as "45.6M".
            if (number >= 1000000 && number < 100000000) {
                double T = number / 1000000;
                return T.ToString("0.#") + "M";
            }
            // 123456789 / 1000000 = 123.46, which shows as "123M" with no decimal.
            if (number >= 100000000 && number < 1000000000) {
                double Y = number / 1000000;
                return Y.ToString("0") + "M";
            }
            // 1500000000 / 1000000000 = 1.5, giving "1.5B".
            double X = number / 1000000000;
            return X.ToString("0.#") + "B";
        }
        /// <summary>
        /// The single entry point for diplomacy and artifact clicks. It only reruns CalcSurrender,
        /// so whichever mode is active recomputes its result.
        /// </summary>
        private void ModifiersChanged() {
            CalcSurrender();
        }
        /// <summary>
        /// Handles edits to the seven count boxes. It finds the box by its Name, keeps only counts
        /// of 1 or more in GVars.Surrender.dsInput, and then always recalculates. The box is not
        /// capped at the 9999 limit that the step buttons use.
        /// </summary>
        private void DsInput_Changed(object sender, RoutedEventArgs e) {
            // While GVars.HideTriggers is set, the edit is ignored entirely: nothing is stored and
            // nothing is recalculated.
            if (GVars.HideTriggers) { return; }
            TextBox TEXT = sender as TextBox;
            // The switch keys on the control's Name, so a box that is renamed in the markup stops
            // matching any case. It would then store nothing, but the recalculation below still
            // runs.
            string Text = TEXT.Name;
            switch (Text) {
            case "dsInput_1":
                // TryParse leaves f at 0 when the text is empty, not numeric or too large for an
                // int. Those cases then fall into the same rejection branch as a typed 0 or a
                // negative number.
                int.TryParse(TEXT.Text, out int f);
                // A rejected entry puts the last stored count back in the box and selects all of
                // it, so the next keystroke replaces the whole text. For example, if the stored
                // count is 12 and the box is cleared, it shows "12" again.
                if (f < 1) {
                    dsInput_1.Text = GVars.Surrender.dsInput[0].ToString();
                    dsInput_1.SelectAll();
                    break;
                }
                // Only values of 1 or more get here, so reading the box again with Parse cannot
                // fail. The same pattern repeats for slots 2 to 7, writing to indices 1 to 6.
                GVars.Surrender.dsInput[0] = int.Parse(dsInput_1.Text);
                break;
            case "dsInput_2":
                int.TryParse(TEXT.Text, out int g);
                if (g < 1) {
                    dsInput_2.Text = GVars.Surrender.dsInput[1].ToString();
                    dsInput_2.SelectAll();
                    break;
                }
                GVars.Surrender.dsInput[1] = int.Parse(dsInput_2.Text);
                break;
            case "dsInput_3":
                int.TryParse(TEXT.Text, out int h);
                if (h < 1) {
                    dsInput_3.Text = GVars.Surrender.dsInput[2].ToString();
                    dsInput_3.SelectAll();
                    break;
                }
                GVars.Surrender.dsInput[2] = int.Parse(dsInput_3.Text);
                break;
            case "dsInput_4":
                int.TryParse(TEXT.Text, out int i);
                if (i < 1) {
                    dsInput_4.Text = GVars.Surrender.dsInput[3].ToString();
                    dsInput_4.SelectAll();
                    break;
                }
                GVars.Surrender.dsInput[3] = int.Parse(dsInput_4.Text);
                break;
            case "dsInput_5":
                int.TryParse(TEXT.Text, out int j);
                if (j < 1) {
                    dsInput_5.Text = GVars.Surrender.dsInput[4].ToString();
                    dsInput_5.SelectAll();
                    break;
                }
                GVars.Surrender.dsInput[4] = int.Parse(dsInput_5.Text);
                break;
            case "dsInput_6":
                int.TryParse(TEXT.Text, out int k);
                if (k < 1) {
                    dsInput_6.Text = GVars.Surrender.dsInput[5].ToString();
                    dsInput_6.SelectAll();
                    break;
                }
                GVars.Surrender.dsInput[5] = int.Parse(dsInput_6.Text);
                break;
            case "dsInput_7":
                int.TryParse(TEXT.Text, out int l);
                if (l < 1) {
                    dsInput_7.Text = GVars.Surrender.dsInput[6].ToString();
                    dsInput_7.SelectAll();
                    break;
                }
                GVars.Surrender.dsInput[6] = int.Parse(dsInput_7.Text);
                break;
            }
            // This runs after both accepted and rejected entries, so the displayed results always
            // match whatever the boxes hold after the handler.
            CalcSurrender();
        }
        /// <summary>
        /// Computes the surrender cost. Every filled slot costs count times the creature's Cost
        /// divided by 2, and a discount percentage comes from diplomacy and artifacts. If Mode is 1
        /// it delegates to CalcArmy instead and shows the army value.
        /// </summary>
        private void CalcSurrender() {
            // Mode is switched by dsSurr_Btn in Left_Click. Returning here keeps the cost boxes
            // and the total from being overwritten by the cost formula in army mode.
            if (GVars.Surrender.Mode == 1) {
                CalcArmy();
                return;
            }
            double BasePercent = 100;
            // Each diplomacy level removes 20 points and each active artifact removes 10. DipLevel
            // runs from 0 to 3 through the dsDip buttons, so the lowest reachable value is 100 -
            // 60 - 30 = 10.
            BasePercent = BasePercent - (GVars.Surrender.DipLevel * 20);
            if (GVars.Surrender.Art1) {
                BasePercent -= 10;
            }
            if (GVars.Surrender.Art2) {
                BasePercent -= 10;
            }
            if (GVars.Surrender.Art3) {
                BasePercent -= 10;
            }
            // Example: DipLevel 2 with only Art1 active gives 100 - 40 - 10 = 50, so percent is
            // 0.5.
            double percent = BasePercent / 100;
            double Sum = 0;
            // Slots whose id is -1 are skipped. They add nothing to Sum, and this method leaves
            // their cost box as it is.
            if (GVars.Surrender.CreatureSlotId[0] > -1) {
                // A double times an int gives a double, so halving keeps fractions. For example, a
                // count of 10 and a Cost of "301" give 1505. Cost is stored as text and parsed on
                // every call.
                double f = double.Parse(dsInput_1.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[0]].Cost) / 2;
                // Each slot's own figure is floored separately. With the 0.5 example above, 1505
                // shows as 752.
                dsCost_1.Text = System.Math.Floor(percent * f).ToString();
                if (dsCost_1.Text.Length > 7) {
                    dsCost_1.FontSize = 19;
                }
                else {
                    dsCost_1.FontSize = 23;
                }
                // Sum collects the undiscounted half-costs, and the discount is applied once at
                // the end. For this reason the total can be higher than the sum of the slot boxes:
                // two slots of 15 at percent 0.7 show 10 each, but the total is floor(0.7 × 30) =
                // 21.
                Sum = Sum + f;
            }
            if (GVars.Surrender.CreatureSlotId[1] > -1) {
                double g = double.Parse(dsInput_2.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[1]].Cost) / 2;
                dsCost_2.Text = System.Math.Floor(percent * g).ToString();
                if (dsCost_2.Text.Length > 7) {
                    dsCost_2.FontSize = 19;
                }
                else {
                    dsCost_2.FontSize = 23;
                }
                Sum = Sum + g;
            }
            if (GVars.Surrender.CreatureSlotId[2] > -1) {
                double h = double.Parse(dsInput_3.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[2]].Cost) / 2;
                dsCost_3.Text = System.Math.Floor(percent * h).ToString();
                if (dsCost_3.Text.Length > 7) {
                    dsCost_3.FontSize = 19;
                }
                else {
                    dsCost_3.FontSize = 23;
                }
                Sum = Sum + h;
            }
            if (GVars.Surrender.CreatureSlotId[3] > -1) {
                double i = double.Parse(dsInput_4.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[3]].Cost) / 2;
                dsCost_4.Text = System.Math.Floor(percent * i).ToString();
                if (dsCost_4.Text.Length > 7) {
                    dsCost_4.FontSize = 19;
                }
                else {
                    dsCost_4.FontSize = 23;
                }
                Sum = Sum + i;
            }
            if (GVars.Surrender.CreatureSlotId[4] > -1) {
                double j = double.Parse(dsInput_5.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[4]].Cost) / 2;
                dsCost_5.Text = System.Math.Floor(percent * j).ToString();
                if (dsCost_5.Text.Length > 7) {
                    dsCost_5.FontSize = 19;
                }
                else {
                    dsCost_5.FontSize = 23;
                }
                Sum = Sum + j;
            }
            if (GVars.Surrender.CreatureSlotId[5] > -1) {
                double k = double.Parse(dsInput_6.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[5]].Cost) / 2;
                dsCost_6.Text = System.Math.Floor(percent * k).ToString();
                if (dsCost_6.Text.Length > 7) {
                    dsCost_6.FontSize = 19;
                }
                else {
                    dsCost_6.FontSize = 23;
                }
                Sum = Sum + k;
            }
            if (GVars.Surrender.CreatureSlotId[6] > -1) {
                double l = double.Parse(dsInput_7.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[6]].Cost) / 2;
                dsCost_7.Text = System.Math.Floor(percent * l).ToString();
                if (dsCost_7.Text.Length > 7) {
                    dsCost_7.FontSize = 19;
                }
                else {
                    dsCost_7.FontSize = 23;
                }
                Sum = Sum + l;
            }
            // The total is floored once from the whole sum. If every slot is empty, Sum stays 0
            // and the total shows "0".
            dsCostResult.Text = System.Math.Floor(percent * Sum).ToString();
            // Totals of eight or more digits drop from font size 40 to 30. The per-slot boxes use
            // the same seven-character threshold with sizes 23 and 19.
            if (dsCostResult.Text.Length > 7) {
                dsCostResult.FontSize = 30;
            }
            else {
                dsCostResult.FontSize = 40;
            }
        }
        /// <summary>
        /// Computes an army value in place of a cost. Each filled slot contributes its count times
        /// the creature's Aivalue, and the sum is scaled by the attack and defense factor and by
        /// the artifact bonus. Diplomacy level plays no part here.
        /// </summary>
        private void CalcArmy() {
            double Val1 = 0;
            double Atk, Def;
            if (GVars.Surrender.CreatureSlotId[0] > -1) {
                // Integer arithmetic is used here, and each slot's product is shown unscaled. The
                // stat and artifact factors below affect only the total, so the slot boxes and the
                // result use different scales.
                int f = int.Parse(dsInput_1.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[0]].Aivalue);
                dsCost_1.Text = f.ToString();
                if (dsCost_1.Text.Length > 7) {
                    dsCost_1.FontSize = 19;
                }
                else {
                    dsCost_1.FontSize = 23;
                }
                Val1 = Val1 + f;
            }
            if (GVars.Surrender.CreatureSlotId[1] > -1) {
                int g = int.Parse(dsInput_2.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[1]].Aivalue);
                dsCost_2.Text = g.ToString();
                if (dsCost_2.Text.Length > 7) {
                    dsCost_2.FontSize = 19;
                }
                else {
                    dsCost_2.FontSize = 23;
                }
                Val1 = Val1 + g;
            }
            if (GVars.Surrender.CreatureSlotId[2] > -1) {
                int h = int.Parse(dsInput_3.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[2]].Aivalue);
                dsCost_3.Text = h.ToString();
                if (dsCost_3.Text.Length > 7) {
                    dsCost_3.FontSize = 19;
                }
                else {
                    dsCost_3.FontSize = 23;
                }
                Val1 = Val1 + h;
            }
            if (GVars.Surrender.CreatureSlotId[3] > -1) {
                int i = int.Parse(dsInput_4.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[3]].Aivalue);
                dsCost_4.Text = i.ToString();
                if (dsCost_4.Text.Length > 7) {
                    dsCost_4.FontSize = 19;
                }
                else {
                    dsCost_4.FontSize = 23;
                }
                Val1 = Val1 + i;
            }
            if (GVars.Surrender.CreatureSlotId[4] > -1) {
                int j = int.Parse(dsInput_5.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[4]].Aivalue);
                dsCost_5.Text = j.ToString();
                if (dsCost_5.Text.Length > 7) {
                    dsCost_5.FontSize = 19;
                }
                else {
                    dsCost_5.FontSize = 23;
                }
                Val1 = Val1 + j;
            }
            if (GVars.Surrender.CreatureSlotId[5] > -1) {
                int k = int.Parse(dsInput_6.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[5]].Aivalue);
                dsCost_6.Text = k.ToString();
                if (dsCost_6.Text.Length > 7) {
                    dsCost_6.FontSize = 19;
                }
                else {
                    dsCost_6.FontSize = 23;
                }
                Val1 = Val1 + k;
            }
            if (GVars.Surrender.CreatureSlotId[6] > -1) {
                int l = int.Parse(dsInput_7.Text) * int.Parse(GLists.CrData[GVars.Surrender.CreatureSlotId[6]].Aivalue);
                dsCost_7.Text = l.ToString();
                if (dsCost_7.Text.Length > 7) {
                    dsCost_7.FontSize = 19;
                }
                else {
                    dsCost_7.FontSize = 23;
                }
                Val1 = Val1 + l;
            }
            // Both stat boxes are parsed with double.Parse on every call, so they must hold
            // numbers whenever army mode recalculates.
            Atk = double.Parse(dsLeft_AtkInput.Text);
            Def = double.Parse(dsLeft_DefInput.Text);
            // This is the geometric mean of the two stat multipliers, each of which grows by 5%
            // per point. Attack 10 and defense 10 give sqrt(1.5 × 1.5) = 1.5, and attack 20 with
            // defense 0 gives sqrt(2 × 1) ≈ 1.414.
            double statImpact = System.Math.Sqrt((Atk * 0.05 + 1) * (Def * 0.05 + 1));
            Val1 = Val1 * statImpact;
            // Army mode has no partial artifact bonus. Only all three together triple the value,
            // and any one or two active have no effect.
            if (GVars.Surrender.Art1 && GVars.Surrender.Art2 && GVars.Surrender.Art3) {
                Val1 = Val1 * 3;
            }
            // Example: one slot with count 10 and Aivalue 100 gives 1000. At stats 10/10 that
            // becomes 1500, and with all three artifacts it becomes 4500.
            dsCostResult.Text = System.Math.Floor(Val1).ToString();
            if (dsCostResult.Text.Length > 7) {
                dsCostResult.FontSize = 30;
            }
            else {
                dsCostResult.FontSize = 40;
            }
        }

        /// <summary>
        /// Left-click handler shared by every button on the panel, dispatched by button Name. The
        /// dsBtnA and dsBtnB cases only rewrite a count box's text and call no calculation
        /// themselves. Diplomacy, artifact and mode clicks update GVars.Surrender and then
        /// recalculate.
        /// </summary>
        private void Left_Click(object sender, MouseButtonEventArgs e) {
            Button BTN = sender as Button;
            string Name = BTN.Name;
            switch (Name) {
            case "dsBtnA_1":
                // A button decrements the count by one. The check compares against the text "1",
                // so it stops at 1 only when the box holds exactly that text. The text must parse
                // as an int or int.Parse will throw.
                if (dsInput_1.Text == "1") { break; }
                int a1 = int.Parse(dsInput_1.Text);
                a1--;
                dsInput_1.Text = a1.ToString();
                break;
            case "dsBtnB_1":
                // B buttons increment by one and stop once the text is exactly "9999".
                if (dsInput_1.Text == "9999") { break; }
                int b1 = int.Parse(dsInput_1.Text);
                b1++;
                dsInput_1.Text = b1.ToString();
                break;
            case "dsBtnA_2":
                if (dsInput_2.Text == "1") { break; }
                int a2 = int.Parse(dsInput_2.Text);
                a2--;
                dsInput_2.Text = a2.ToString();
                break;
            case "dsBtnB_2":
                if (dsInput_2.Text == "9999") { break; }
                int b2 = int.Parse(dsInput_2.Text);
                b2++;
                dsInput_2.Text = b2.ToString();
                break;
            case "dsBtnA_3":
                if (dsInput_3.Text == "1") { break; }
                int a3 = int.Parse(dsInput_3.Text);
                a3--;
                dsInput_3.Text = a3.ToString();
                break;
            case "dsBtnB_3":
                if (dsInput_3.Text == "9999") { break; }
                int b3 = int.Parse(dsInput_3.Text);
                b3++;
                dsInput_3.Text = b3.ToString();
                break;
            case "dsBtnA_4":
                if (dsInput_4.Text == "1") { break; }
                int a4 = int.Parse(dsInput_4.Text);
                a4--;
                dsInput_4.Text = a4.ToString();
                break;
            case "dsBtnB_4":
                if (dsInput_4.Text == "9999") { break; }
                int b4 = int.Parse(dsInput_4.Text);
                b4++;
                dsInput_4.Text = b4.ToString();
                break;
            case "dsBtnA_5":
                if (dsInput_5.Text == "1") { break; }
                int a5 = int.Parse(dsInput_5.Text);
                a5--;
                dsInput_5.Text = a5.ToString();
                break;
            case "dsBtnB_5":
                if (dsInput_5.Text == "9999") { break; }
                int b5 = int.Parse(dsInput_5.Text);
                b5++;
                dsInput_5.Text = b5.ToString();
                break;
            case "dsBtnA_6":
                if (dsInput_6.Text == "1") { break; }
                int a6 = int.Parse(dsInput_6.Text);
                a6--;
                dsInput_6.Text = a6.ToString();
                break;
            case "dsBtnB_6":
                if (dsInput_6.Text == "9999") { break; }
                int b6 = int.Parse(dsInput_6.Text);
                b6++;
                dsInput_6.Text = b6.ToString();
                break;
            case "dsBtnA_7":
                if (dsInput_7.Text == "1") { break; }
                int a7 = int.Parse(dsInput_7.Text);
                a7--;
                dsInput_7.Text = a7.ToString();
                break;
            case "dsBtnB_7":
                if (dsInput_7.Text == "9999") { break; }
                int b7 = int.Parse(dsInput_7.Text);
                b7++;
                dsInput_7.Text = b7.ToString();
                break;
            // Diplomacy buttons 1 to 4 move the marker image to grid rows 1 to 4 and set DipLevel
            // to 0 to 3, which CalcSurrender turns into a 0 to 60 point discount.
            case "dsDip_1":
                dsDip_image.SetValue(Grid.RowProperty, 1);
                GVars.Surrender.DipLevel = 0;
                ModifiersChanged();
                break;
            case "dsDip_2":
                dsDip_image.SetValue(Grid.RowProperty, 2);
                GVars.Surrender.DipLevel = 1;
                ModifiersChanged();
                break;
            case "dsDip_3":
                dsDip_image.SetValue(Grid.RowProperty, 3);
                GVars.Surrender.DipLevel = 2;
                ModifiersChanged();
                break;
            case "dsDip_4":
                dsDip_image.SetValue(Grid.RowProperty, 4);
                GVars.Surrender.DipLevel = 3;
                ModifiersChanged();
                break;
            // Each artifact button toggles its flag and shows or hides its marker image to match,
            // so the on-screen state and GVars.Surrender.Art1 to Art3 stay in step.
            case "dsArts_1":
                if (GVars.Surrender.Art1 == false) {
                    GVars.Surrender.Art1 = true;
                    dsArts_image_1.Visibility = Visibility.Visible;
                }
                else {
                    GVars.Surrender.Art1 = false;
                    dsArts_image_1.Visibility = Visibility.Hidden;
                }
                ModifiersChanged();
                break;
            case "dsArts_2":
                if (GVars.Surrender.Art2 == false) {
                    GVars.Surrender.Art2 = true;
                    dsArts_image_2.Visibility = Visibility.Visible;
                }
                else {
                    GVars.Surrender.Art2 = false;
                    dsArts_image_2.Visibility = Visibility.Hidden;
                }
                ModifiersChanged();
                break;
            case "dsArts_3":
                if (GVars.Surrender.Art3 == false) {
                    GVars.Surrender.Art3 = true;
                    dsArts_image_3.Visibility = Visibility.Visible;
                }
                else {
                    GVars.Surrender.Art3 = false;
                    dsArts_image_3.Visibility = Visibility.Hidden;
                }
                ModifiersChanged();
                break;
            // A click on a slot image opens the picker for that slot, using the zero-based index 0
            // to 6, but only when the popup is hidden. If any popup is already open, the click
            // just closes it.
            case "dsImageBtn_1":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    PreparePopup(0);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_2":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    PreparePopup(1);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_3":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    PreparePopup(2);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_4":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    PreparePopup(3);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_5":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    PreparePopup(4);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_6":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    PreparePopup(5);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_7":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    PreparePopup(6);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            // Switches between Mode 0 (surrender cost) and Mode 1 (army value), changing the panel
            // image and the result title from GLists.MainImageList and Lang.Ui to match.
            case "dsSurr_Btn":
                if (GVars.Surrender.Mode == 1) {
                    GVars.Surrender.Mode = 0;
                    dsSurrImage.Source = GLists.MainImageList[51];
                    Labels_Surr_ResultTitle.Text = Lang.Ui[62];
                }
                else {
                    GVars.Surrender.Mode = 1;
                    dsSurrImage.Source = GLists.MainImageList[50];
                    Labels_Surr_ResultTitle.Text = Lang.Ui[154];
                }
                // CalcSurrender runs after the flip and reads the new Mode to choose between the
                // cost formula and CalcArmy.
                CalcSurrender();
                break;
            }
        }
        /// <summary>
        /// Right-click handler that steps counts by ten, clamped to the range 1 to 9999, and clears
        /// slots. As in Left_Click, the count cases only rewrite the box text.
        /// </summary>
        private void Right_Click(object sender, MouseButtonEventArgs e) {
            Button BTN = sender as Button;
            string Name = BTN.Name;
            switch (Name) {
            case "dsBtnA_1":
                if (dsInput_1.Text == "1") { break; }
                int a1 = int.Parse(dsInput_1.Text);
                // Any value from 2 to 10 snaps to 1 instead of going below it. For example, 7
                // becomes 1 and 25 becomes 15.
                if (a1 < 11) {
                    a1 = 1;
                    dsInput_1.Text = a1.ToString();
                }
                else {
                    a1 = a1 - 10;
                    dsInput_1.Text = a1.ToString();
                }
                break;
            case "dsBtnB_1":
                if (dsInput_1.Text == "9999") { break; }
                int b1 = int.Parse(dsInput_1.Text);
                // Values from 9990 to 9998 snap to 9999. For example, 9995 becomes 9999 and 9980
                // becomes 9990.
                if (b1 > 9989) {
                    b1 = 9999;
                    dsInput_1.Text = b1.ToString();
                }
                else {
                    b1 = b1 + 10;
                    dsInput_1.Text = b1.ToString();
                }
                break;
            case "dsBtnA_2":
                if (dsInput_2.Text == "1") { break; }
                int a2 = int.Parse(dsInput_2.Text);
                if (a2 < 11) {
                    a2 = 1;
                    dsInput_2.Text = a2.ToString();
                }
                else {
                    a2 = a2 - 10;
                    dsInput_2.Text = a2.ToString();
                }
                break;
            case "dsBtnB_2":
                if (dsInput_2.Text == "9999") { break; }
                int b2 = int.Parse(dsInput_2.Text);
                if (b2 > 9989) {
                    b2 = 9999;
                    dsInput_2.Text = b2.ToString();
                }
                else {
                    b2 = b2 + 10;
                    dsInput_2.Text = b2.ToString();
                }
                break;
            case "dsBtnA_3":
                if (dsInput_3.Text == "1") { break; }
                int a3 = int.Parse(dsInput_3.Text);
                if (a3 < 11) {
                    a3 = 1;
                    dsInput_3.Text = a3.ToString();
                }
                else {
                    a3 = a3 - 10;
                    dsInput_3.Text = a3.ToString();
                }
                break;
            case "dsBtnB_3":
                if (dsInput_3.Text == "9999") { break; }
                int b3 = int.Parse(dsInput_3.Text);
                if (b3 > 9989) {
                    b3 = 9999;
                    dsInput_3.Text = b3.ToString();
                }
                else {
                    b3 = b3 + 10;
                    dsInput_3.Text = b3.ToString();
                }
                break;
            case "dsBtnA_4":
                if (dsInput_4.Text == "1") { break; }
                int a4 = int.Parse(dsInput_4.Text);
                if (a4 < 11) {
                    a4 = 1;
                    dsInput_4.Text = a4.ToString();
                }
                else {
                    a4 = a4 - 10;
                    dsInput_4.Text = a4.ToString();
                }
                break;
            case "dsBtnB_4":
                if (dsInput_4.Text == "9999") { break; }
                int b4 = int.Parse(dsInput_4.Text);
                if (b4 > 9989) {
                    b4 = 9999;
                    dsInput_4.Text = b4.ToString();
                }
                else {
                    b4 = b4 + 10;
                    dsInput_4.Text = b4.ToString();
                }
                break;
            case "dsBtnA_5":
                if (dsInput_5.Text == "1") { break; }
                int a5 = int.Parse(dsInput_5.Text);
                if (a5 < 11) {
                    a5 = 1;
                    dsInput_5.Text = a5.ToString();
                }
                else {
                    a5 = a5 - 10;
                    dsInput_5.Text = a5.ToString();
                }
                break;
            case "dsBtnB_5":
                if (dsInput_5.Text == "9999") { break; }
                int b5 = int.Parse(dsInput_5.Text);
                if (b5 > 9989) {
                    b5 = 9999;
                    dsInput_5.Text = b5.ToString();
                }
                else {
                    b5 = b5 + 10;
                    dsInput_5.Text = b5.ToString();
                }
                break;
            case "dsBtnA_6":
                if (dsInput_6.Text == "1") { break; }
                int a6 = int.Parse(dsInput_6.Text);
                if (a6 < 11) {
                    a6 = 1;
                    dsInput_6.Text = a6.ToString();
                }
                else {
                    a6 = a6 - 10;
                    dsInput_6.Text = a6.ToString();
                }
                break;
            case "dsBtnB_6":
                if (dsInput_6.Text == "9999") { break; }
                int b6 = int.Parse(dsInput_6.Text);
                if (b6 > 9989) {
                    b6 = 9999;
                    dsInput_6.Text = b6.ToString();
                }
                else {
                    b6 = b6 + 10;
                    dsInput_6.Text = b6.ToString();
                }
                break;
            case "dsBtnA_7":
                if (dsInput_7.Text == "1") { break; }
                int a7 = int.Parse(dsInput_7.Text);
                if (a7 < 11) {
                    a7 = 1;
                    dsInput_7.Text = a7.ToString();
                }
                else {
                    a7 = a7 - 10;
                    dsInput_7.Text = a7.ToString();
                }
                break;
            case "dsBtnB_7":
                if (dsInput_7.Text == "9999") { break; }
                int b7 = int.Parse(dsInput_7.Text);
                if (b7 > 9989) {
                    b7 = 9999;
                    dsInput_7.Text = b7.ToString();
                }
                else {
                    b7 = b7 + 10;
                    dsInput_7.Text = b7.ToString();
                }
                break;
            // Right-clicking a slot image empties that slot through RemoveSlot with its zero-based
            // index. If a popup is open, the click only closes the popup and the slot is kept.
            case "dsImageBtn_1":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    RemoveSlot(0);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_2":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    RemoveSlot(1);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_3":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    RemoveSlot(2);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_4":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    RemoveSlot(3);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_5":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    RemoveSlot(4);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_6":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    RemoveSlot(5);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            case "dsImageBtn_7":
                if (ds_Popup.Visibility == Visibility.Hidden) {
                    RemoveSlot(6);
                }
                else {
                    ds_Popup.Visibility = Visibility.Hidden;
                }
                break;
            }
        }
        /// <summary>
        /// Toggles the surrender panel. Hiding it clears GVars.Surrender.Active. Showing it sets
        /// Active, turns off the damage page's Center_SimMode, hides that mode's image, calls
        /// ShowSimPanels and recalculates the surrender result.
        /// </summary>
        private void ResetAll(object sender, MouseButtonEventArgs e) {
            // When the panel is being hidden, the handler returns here and does not recalculate.
            if (ds_SurrenderGrid.Visibility == Visibility.Visible) {
                ds_SurrenderGrid.Visibility = Visibility.Hidden;
                GVars.Surrender.Active = false;
                return;
            }
            // This explicit Hidden check means a panel in Collapsed state is not reopened. In that
            // case only the CalcSurrender call below runs.
            if (ds_SurrenderGrid.Visibility == Visibility.Hidden) {
                ds_SurrenderGrid.Visibility = Visibility.Visible;
                GVars.Surrender.Active = true;
                GVars.Damage.Center_SimMode = false;
                dsSimMode_Image.Visibility = Visibility.Hidden;
                ShowSimPanels();
            }
            // Recalculating on open fills in the cost or army result for the current slots and
            // modifiers as soon as the panel appears.
            CalcSurrender();
        }
    }
}
