/*
 * Recomputes the experience table from the typed experience total. It parses and caps the input,
 * then takes the current level as the first threshold in GVars.Calc.xData above it and stores it
 * in shared GVars.Calc state. The remaining-experience cells and the level gains for four fixed
 * bonuses are then derived from that level.
 */
using System.Windows.Controls;

namespace h3assist {
    public partial class PageCalc1 : Page {
        private void XCalc_results() {

            // Empty, non-numeric or out-of-range text is ignored and the results are left as they are.
            if (!int.TryParse(this.xCurrentXp.Text, out int parsedXp)) {
                return;
            }
            GVars.Calc.xInput = parsedXp;
            // Totals above the last threshold are capped to it, and the box is rewritten to show
            // the capped value.
            if (GVars.Calc.xInput > GVars.Calc.xData[22]) {
                this.xCurrentXp.Text = GVars.Calc.xData[22].ToString();
                GVars.Calc.xInput = GVars.Calc.xData[22];
                // Rewriting Text moves the caret, so it goes back to the end and typing can
                // continue.
                this.xCurrentXp.CaretIndex = this.xCurrentXp.Text.Length;
            }
            // The level is the index of the first threshold above the total. For example,
            // thresholds 1000 and 2000 at indexes 1 and 2 with 1500 typed give level 2, and
            // exactly reaching the cap gives 23.
            for (int i = 1; i < 23; i++) {
                if (GVars.Calc.xInput < GVars.Calc.xData[i]) {
                    GVars.Calc.xCurrentLevel = i;
                    break;
                } else if (GVars.Calc.xInput == GVars.Calc.xData[22]) {
                    GVars.Calc.xCurrentLevel = 23;
                    break;
                }
            }

            TextBlock[] needExp = {
                this.xNeedExp01, this.xNeedExp02, this.xNeedExp03, this.xNeedExp04, this.xNeedExp05,
                this.xNeedExp06, this.xNeedExp07, this.xNeedExp08, this.xNeedExp09, this.xNeedExp10,
                this.xNeedExp11, this.xNeedExp12, this.xNeedExp13, this.xNeedExp14, this.xNeedExp15,
                this.xNeedExp16, this.xNeedExp17, this.xNeedExp18, this.xNeedExp19, this.xNeedExp20,
                this.xNeedExp21, this.xNeedExp22, this.xNeedExp23
            };
            int currentLevel = GVars.Calc.xCurrentLevel;
            if (currentLevel >= 1 && currentLevel <= 23) {
                this.xRect.SetValue(Grid.RowProperty, currentLevel + 2);
                for (int i = 0; i < needExp.Length; i++) {
                    // Thresholds below the current level show 0, and the rest show the experience
                    // still missing.
                    if (i < currentLevel) {
                        needExp[i].Text = "0";
                    } else {
                        needExp[i].Text = (GVars.Calc.xData[i] - GVars.Calc.xInput).ToString();
                    }
                }
            }

            int[] bonusXp = { 5000, 10000, 15000, 20000 };
            TextBlock[] pandora = { this.xPandora01, this.xPandora02, this.xPandora03, this.xPandora04 };
            for (int p = 0; p < bonusXp.Length; p++) {
                int targetXp = GVars.Calc.xInput + bonusXp[p];
                int targetLevel = 0;
                for (int i = 1; i < 23; i++) {
                    if (targetXp < GVars.Calc.xData[i]) {
                        targetLevel = i;
                        break;
                    } else if (targetXp >= GVars.Calc.xData[22]) {
                        targetLevel = 23;
                        break;
                    }
                }
                pandora[p].Text = (targetLevel - GVars.Calc.xCurrentLevel).ToString();
            }
        }
    }
}
