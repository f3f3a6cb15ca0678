/*
 * Resets, rolls and displays the state of the battle simulator on the damage page, and turns
 * simulated attacks into formatted log lines. All state is shared through the static-looking
 * holders GVars.Damage and GLists: HandleSimBtns moves each side's luck and morale level within
 * 0–6, GetLuck and GetMorale read those levels and draw through CalcRandomDamage, and
 * ResetSimStats zeroes the counters, the per-attack log fields and the stored battle log.
 * Build_logLine formats the attack currently held in the log_ fields, while Build_logLine_All
 * formats an entry already stored in GLists.BattleLog, so the log_ fields must be filled before
 * Build_logLine is called. ShowSimPanels only switches the simulator grid on or off.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;


namespace h3assist
{
    public partial class PageDamage : Page
    {

		/// <summary>
		/// Puts the simulator back to a blank run: every on-screen tally is set to "0", the
		/// matching numeric counters in GVars.Damage are zeroed, the roll lists are emptied, and
		/// the per-attack log fields and the stored battle log are cleared.
		/// </summary>
		private void ResetSimStats()
        {
            // The text blocks are reset separately from the counters below, so the screen shows
            // zeros at once, without waiting for the counters to be written back to it.
            dSim_LeftWins.Text = "0";
            dSim_RightWins.Text = "0";
            
            dSim_LeftKills.Text = "0";
            dSim_RightKills.Text = "0";
            dSim_LeftDamage.Text = "0";
            dSim_RightDamage.Text = "0";

            dSim_LeftRoll.Text = "0"; 
            dSim_RightRoll.Text = "0";
            dSim_LeftMaxrolls.Text = "0";
            dSim_RightMaxrolls.Text = "0";

            dSim_LeftGoodluck.Text = "0";
            dSim_RightGoodluck.Text = "0";
            dSim_LeftBadluck.Text = "0";
            dSim_RightBadluck.Text = "0";

            dSim_LeftGoodmorale.Text = "0";
            dSim_RightGoodmorale.Text = "0";
            dSim_LeftBadmorale.Text = "0";
            dSim_RightBadmorale.Text = "0";

            // These totals are only zeroed here, so without this call a new run would keep adding
            // to the previous run's wins, kills and damage.
            GVars.Damage.Left_SimWins = 0;
            GVars.Damage.Right_SimWins = 0;
            GVars.Damage.Left_SimKills = 0;
            GVars.Damage.Right_SimKills = 0;
            GVars.Damage.Left_SimDamage = 0;
            GVars.Damage.Right_SimDamage = 0;
            // The roll lists are emptied instead of replaced, so any other code holding a
            // reference to the same list objects sees them empty too.
            GLists.Sim_LeftRolls.Clear();
            GLists.Sim_RightRolls.Clear();

            GVars.Damage.Left_SimHighRolls = 0;
            GVars.Damage.Right_SimHighRolls = 0;

            GVars.Damage.Left_GoodMorale = 0;
            GVars.Damage.Right_GoodMorale = 0;
            GVars.Damage.Left_BadMorale = 0;
            GVars.Damage.Right_BadMorale = 0;

            GVars.Damage.Left_GoodLuck = 0;
            GVars.Damage.Right_GoodLuck = 0;
            GVars.Damage.Left_BadLuck = 0;
            GVars.Damage.Right_BadLuck = 0;

            // log
            GVars.Damage.log_Side = 0;
            GVars.Damage.log_BattleId = 0;
            GVars.Damage.log_RoundId = 0;
            GVars.Damage.log_AttackerId = 0;
            GVars.Damage.log_AttackerCount = 0;
            GVars.Damage.log_AttackerDamage = 0;
            GVars.Damage.log_DefenderId = 0;
            GVars.Damage.log_DefenderKills = 0;
            GVars.Damage.log_DamageRoll = 0.0;
            GVars.Damage.log_Morale = 0;
            GVars.Damage.log_Luck = 0;
            // Once the log is cleared, no Id from an earlier run still refers to a valid entry for
            // Build_logLine_All.
            GLists.BattleLog.Clear();
        }
		/// <summary>
		/// Returns -1 for bad luck, 1 for good luck and 0 for none on one attack. Luck levels run
		/// 0–6 with 3 as neutral, the same scale HandleSimBtns keeps. Below 3 only bad luck can
		/// happen, above 3 only good luck. At exactly 3 the method returns 0 without drawing a
		/// random number.
		/// </summary>
		private int GetLuck(int Side)
        {
            // Only a Side of 0 is the left side; any other value, not just 1, reads the right
            // side's luck.
            if (Side == 0)
            {
                // A draw of 1–1000 passes when it is below LuckChance[level] + 1, that is when it
                // is at most LuckChance[level], so the chance is that entry divided by 1000. If
                // the entry for level 1 were 42, draws 1 to 42 pass, which is 4.2%. The level test
                // comes first, so no number is drawn when it fails.
                if (GVars.Damage.LeftLuck < 3 && CalcRandomDamage(1, 1000) < GVars.Damage.LuckChance[GVars.Damage.LeftLuck] + 1)
                {
                    return -1;
                }
                // Reached only when the bad-luck branch did not return. Because the level cannot
                // be both below and above 3, at most one of these two draws is made per call.
                if (GVars.Damage.LeftLuck > 3 && CalcRandomDamage(1, 1000) < GVars.Damage.LuckChance[GVars.Damage.LeftLuck] + 1)
                {
                    return 1;
                }
            }
            else // RIGHT
            {
                // Mirrors the left-side tests with RightLuck, using the same LuckChance table and
                // the same 1–1000 draw.
                if (GVars.Damage.RightLuck < 3 && CalcRandomDamage(1, 1000) < GVars.Damage.LuckChance[GVars.Damage.RightLuck] + 1)
                {
                    return -1;
                }
                if (GVars.Damage.RightLuck > 3 && CalcRandomDamage(1, 1000) < GVars.Damage.LuckChance[GVars.Damage.RightLuck] + 1)
                {
                    return 1;
                }
            }
            // Also returned when a level is off neutral but its draw failed, so 0 does not mean
            // the level is 3.
            return 0;
        }
        /// <summary>
        /// Works like GetLuck but on the morale levels, with the same -1, 0 and 1 results. The
        /// chances come from the same LuckChance table that GetLuck uses, so luck and morale at the
        /// same level share the same odds.
        /// </summary>
        private int GetMorale(int Side, int Id)
        {
            if (Side == 0)
            {
                // The immunity flag is checked before any draw, so an immune side always gets 0
                // whatever its morale level, and no random number is drawn for it.
                if (GVars.Damage.Left_MoraleImmune)
                {
                    return 0;
                }
                // The table index is the morale level itself, so a level of 0 through 6 must have
                // an entry in LuckChance.
                if (GVars.Damage.LeftMorale < 3 && CalcRandomDamage(1, 1000) < GVars.Damage.LuckChance[GVars.Damage.LeftMorale] + 1)
                {
                    return -1;
                }
                if (GVars.Damage.LeftMorale > 3 && CalcRandomDamage(1, 1000) < GVars.Damage.LuckChance[GVars.Damage.LeftMorale] + 1)
                {
                    return 1;
                }
            }
            else // RIGHT
            {
                if (GVars.Damage.Right_MoraleImmune)
                {
                    return 0;
                }
                if (GVars.Damage.RightMorale < 3 && CalcRandomDamage(1, 1000) < GVars.Damage.LuckChance[GVars.Damage.RightMorale] + 1)
                {
                    return -1;
                }
                if (GVars.Damage.RightMorale > 3 && CalcRandomDamage(1, 1000) < GVars.Damage.LuckChance[GVars.Damage.RightMorale] + 1)
                {
                    return 1;
                }
            }
            return 0;
        }
		/// <summary>
		/// Returns a whole number from Min to Max with both ends included, using the page's shared
		/// rnd generator. GetLuck and GetMorale call it with 1 and 1000.
		/// </summary>
		private int CalcRandomDamage(int Min, int Max)
        {
            // Random.Next excludes its upper bound, so the + 1 makes Max reachable: with 1 and
            // 1000 it calls Next(1, 1001). Max must stay below int.MaxValue, or Max + 1 overflows
            // and the bounds become invalid.
            return rnd.Next(Min, Max + 1);
        }
		/// <summary>
		/// Handles the simulator's small buttons. Mode 0 raises a level by one, mode 1 lowers it,
		/// and btn picks which level (0 left luck, 1 left morale, 2 right luck, 3 right morale).
		/// Mode 2 ignores btn and shows or hides the options panel. Any other mode or btn value
		/// does nothing.
		/// </summary>
		private void HandleSimBtns(int mode, int btn)
        {
            // Each level change updates three things together: the stored level, its icon and its
            // signed text. A change made elsewhere would have to redo all three to keep the screen
            // in step.
            switch (mode)
            {
                case 0:
                    switch (btn) 
                    { 
                        case 0: //dSim_LeftLuck_Up.Click:
                            // Raising stops at 6, so the level never goes past the top of the 0–6
                            // range that GetLuck and GetMorale use to index LuckChance.
                            if (GVars.Damage.LeftLuck < 6)
                            {
                                GVars.Damage.LeftLuck++;
                                // The icon list is indexed by the level itself, so LuckIcons needs
                                // an entry for every level from 0 through 6.
                                dSim_LeftLuck_Icon.Source = GLists.LuckIcons[GVars.Damage.LeftLuck];
                                // The text shows the level minus 3, with a plus sign for good
                                // values: level 5 shows "+2", level 3 shows "0", and level 1 shows
                                // "-2", its minus sign coming from ToString.
                                if (GVars.Damage.LeftLuck > 3)
                                { dSim_LeftLuck_Value.Text = string.Format("+{0}", (GVars.Damage.LeftLuck - 3)); }
                                else
                                { dSim_LeftLuck_Value.Text = (GVars.Damage.LeftLuck - 3).ToString(); }
                                // Going up, the image changes only when the new level is 3 or
                                // above. A step from 1 to 2 keeps the image set by the earlier
                                // lowering.
                                if (GVars.Damage.LeftLuck == 3)
                                {
                                    dSim_LeftLuck.Source = GLists.MainImageList[46];
                                }
                                else if (GVars.Damage.LeftLuck > 3)
                                {
                                    dSim_LeftLuck.Source = GLists.MainImageList[47];
                                }
                            }
                            break;
                        // Same steps as the luck case, but for left morale and with MoraleIcons.
                        case 1: //dSim_LeftMorale_Up.Click:
                            if (GVars.Damage.LeftMorale < 6)
                            {
                                GVars.Damage.LeftMorale++;
                                dSim_LeftMorale_Icon.Source = GLists.MoraleIcons[GVars.Damage.LeftMorale];
                                if (GVars.Damage.LeftMorale > 3)
                                { dSim_LeftMorale_Value.Text = string.Format("+{0}", (GVars.Damage.LeftMorale - 3)); }
                                else
                                { dSim_LeftMorale_Value.Text = (GVars.Damage.LeftMorale - 3).ToString(); }
                                if (GVars.Damage.LeftMorale == 3)
                                {
                                    dSim_LeftMorale.Source = GLists.MainImageList[46];
                                }
                                else if (GVars.Damage.LeftMorale > 3)
                                {
                                    dSim_LeftMorale.Source = GLists.MainImageList[47];
                                }
                            }
                            break;
                        // Right-side copy of the left luck case, writing to the right controls and
                        // RightLuck.
                        case 2: //dSim_RightLuck_Up.Click:
                            if (GVars.Damage.RightLuck < 6)
                            {
                                GVars.Damage.RightLuck++;
                                dSim_RightLuck_Icon.Source = GLists.LuckIcons[GVars.Damage.RightLuck];
                                if (GVars.Damage.RightLuck > 3)
                                { dSim_RightLuck_Value.Text = string.Format("+{0}", (GVars.Damage.RightLuck - 3)); }
                                else
                                { dSim_RightLuck_Value.Text = (GVars.Damage.RightLuck - 3).ToString(); }
                                if (GVars.Damage.RightLuck == 3)
                                {
                                    dSim_RightLuck.Source = GLists.MainImageList[46];
                                }
                                else if (GVars.Damage.RightLuck > 3)
                                {
                                    dSim_RightLuck.Source = GLists.MainImageList[47];
                                }
                            }
                            break;
                        // Right-side copy of the left morale case.
                        case 3: //dSim_RightMorale_Up.Click:
                            if (GVars.Damage.RightMorale < 6)
                            {
                                GVars.Damage.RightMorale++;
                                dSim_RightMorale_Icon.Source = GLists.MoraleIcons[GVars.Damage.RightMorale];
                                if (GVars.Damage.RightMorale > 3)
                                { dSim_RightMorale_Value.Text = string.Format("+{0}", (GVars.Damage.RightMorale - 3)); }
                                else
                                { dSim_RightMorale_Value.Text = (GVars.Damage.RightMorale - 3).ToString(); }
                                if (GVars.Damage.RightMorale == 3)
                                {
                                    dSim_RightMorale.Source = GLists.MainImageList[46];
                                }
                                else if (GVars.Damage.RightMorale > 3)
                                {
                                    dSim_RightMorale.Source = GLists.MainImageList[47];
                                }
                            }
                            break;
                    }
                    break;
                case 1:
                     switch (btn) 
                    { 
                        case 0: //dSim_LeftLuck_Down.Click:
                             // Lowering stops at 0, the bottom of the range, so the icon and
                             // LuckChance lookups never get a negative index.
                             if (GVars.Damage.LeftLuck > 0)
                             {
                                 GVars.Damage.LeftLuck--;
                                 dSim_LeftLuck_Icon.Source = GLists.LuckIcons[GVars.Damage.LeftLuck];
                                 if (GVars.Damage.LeftLuck > 3)
                                 { dSim_LeftLuck_Value.Text = string.Format("+{0}", (GVars.Damage.LeftLuck - 3)); }
                                 else
                                 { dSim_LeftLuck_Value.Text = (GVars.Damage.LeftLuck - 3).ToString(); }
                                 // Going down, the image changes only when the new level is 3 or
                                 // below. A step from 5 to 4 keeps the image set by the earlier
                                 // raising.
                                 if (GVars.Damage.LeftLuck == 3)
                                 {
                                     dSim_LeftLuck.Source = GLists.MainImageList[46];
                                 }
                                 else if (GVars.Damage.LeftLuck < 3)
                                 {
                                     dSim_LeftLuck.Source = GLists.MainImageList[45];
                                 }
                             }
                             break;
                        // Same steps as the left luck case for left morale, clamped at 0.
                        case 1: //dSim_LeftMorale_Down.Click:
                             if (GVars.Damage.LeftMorale > 0)
                             {
                                 GVars.Damage.LeftMorale--;
                                 dSim_LeftMorale_Icon.Source = GLists.MoraleIcons[GVars.Damage.LeftMorale];
                                 if (GVars.Damage.LeftMorale > 3)
                                 { dSim_LeftMorale_Value.Text = string.Format("+{0}", (GVars.Damage.LeftMorale - 3)); }
                                 else
                                 { dSim_LeftMorale_Value.Text = (GVars.Damage.LeftMorale - 3).ToString(); }
                                 if (GVars.Damage.LeftMorale == 3)
                                 {
                                     dSim_LeftMorale.Source = GLists.MainImageList[46];
                                 }
                                 else if (GVars.Damage.LeftMorale < 3)
                                 {
                                     dSim_LeftMorale.Source = GLists.MainImageList[45];
                                 }
                             }
                             break;
                        // Right-side copy of the left luck lowering.
                        case 2: //dSim_RightLuck_Down.Click:
                             if (GVars.Damage.RightLuck > 0)
                             {
                                 GVars.Damage.RightLuck--;
                                 dSim_RightLuck_Icon.Source = GLists.LuckIcons[GVars.Damage.RightLuck];
                                 if (GVars.Damage.RightLuck > 3)
                                 { dSim_RightLuck_Value.Text = string.Format("+{0}", (GVars.Damage.RightLuck - 3)); }
                                 else
                                 { dSim_RightLuck_Value.Text = (GVars.Damage.RightLuck - 3).ToString(); }
                                 if (GVars.Damage.RightLuck == 3)
                                 {
                                     dSim_RightLuck.Source = GLists.MainImageList[46];
                                 }
                                 else if (GVars.Damage.RightLuck < 3)
                                 {
                                     dSim_RightLuck.Source = GLists.MainImageList[45];
                                 }
                             }
                             break;
                        // Right-side copy of the left morale lowering.
                        case 3: //dSim_RightMorale_Down.Click:
                             if (GVars.Damage.RightMorale > 0)
                             {
                                 GVars.Damage.RightMorale--;
                                 dSim_RightMorale_Icon.Source = GLists.MoraleIcons[GVars.Damage.RightMorale];
                                 if (GVars.Damage.RightMorale > 3)
                                 { dSim_RightMorale_Value.Text = string.Format("+{0}", (GVars.Damage.RightMorale - 3)); }
                                 else
                                 { dSim_RightMorale_Value.Text = (GVars.Damage.RightMorale - 3).ToString(); }
                                 if (GVars.Damage.RightMorale == 3)
                                 {
                                     dSim_RightMorale.Source = GLists.MainImageList[46];
                                 }
                                 else if (GVars.Damage.RightMorale < 3)
                                 {
                                     dSim_RightMorale.Source = GLists.MainImageList[45];
                                 }
                             }
                             break;
                    }
                    break;
                // Flips the options panel. Options_Btn records whether the panel is shown now, so
                // each call does the opposite of the last.
                case 2:
                    // When the panel is open it is hidden. The label is moved by one pixel and
                    // gets full opacity, and the flag is cleared so the next call opens it again.
                    if (GVars.Damage.Options_Btn)
                    {
                        dSim_Options.Source = GLists.MainImageList[49];
                        Labels_dSim_Options_Text.Margin = new Thickness(25, 0, 0, 2);
                        Labels_dSim_Options_Text.Opacity = 1.0;
                        GVars.Damage.Options_Btn = false;
                        dsim_Options_Panelgrid.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // Opens the panel, dims the label to 0.7 and shifts it back, and sets the
                        // flag so the next call closes it.
                        dSim_Options.Source = GLists.MainImageList[48];
                        Labels_dSim_Options_Text.Margin = new Thickness(26, 0, 0, 0);
                        Labels_dSim_Options_Text.Opacity = 0.7;
                        GVars.Damage.Options_Btn = true;
                        dsim_Options_Panelgrid.Visibility = Visibility.Visible;
                    }
                    break;
               
            }     
        }

		/// <summary>
		/// Builds one log line as a wrapped TextBlock from the attack currently held in the
		/// GVars.Damage log_ fields. Mode -1 gives the short line that names only the defending
		/// creatures. Otherwise a log_Morale of -1 gives the line for a turn lost to bad morale,
		/// and anything else gives the full attack line with damage, roll and kills.
		/// </summary>
		private TextBlock Build_logLine(int Mode)
        {
           TextBlock temptb = new TextBlock();
           temptb.TextWrapping = TextWrapping.Wrap;
           temptb.Foreground = Brushes.Gray;
           // The font choice also decides the layout further down: with the bigger font, the roll
           // starts a new line and the kills stay on it; with the smaller font, the kills start a
           // new line.
           if (GVars.Damage.BiggerLogFont)
           {
               temptb.FontSize = 15.0;
           }
           else { temptb.FontSize = 12.0; }

           // The plural defender name is always used here, whatever the count, and the text around
           // it comes from LogStrings 0 and 1.
           if (Mode == -1)
           {
               // Every line starts with the battle number over the total typed into the battle
               // box, then the round in brackets. Battle 3 of "100" in round 2 gives "(3/100) [2]
               // ".
               temptb.Inlines.Add(string.Format("({0}/{1}) ", GVars.Damage.log_BattleId.ToString(), dSim_BattleInput.Text));
               temptb.Inlines.Add(string.Format("[{0}] ", GVars.Damage.log_RoundId.ToString()));
               temptb.Inlines.Add(Lang.LogStrings[0]);
               string tStr = Lang.Creature[GVars.Damage.log_DefenderId].Plural;
               temptb.Inlines.Add(tStr);
               temptb.Inlines.Add(Lang.LogStrings[1]);
           }
           else if (GVars.Damage.log_Morale == -1)
           {
               // Bad-morale line: the prefix, an inline image, then LogStrings 2, the attacker
               // count in bold, the creature name and LogStrings 3. No damage or roll is shown
               // because this line stands for an attack that did not happen.
               temptb.Inlines.Add(string.Format("({0}/{1}) ", GVars.Damage.log_BattleId.ToString(), dSim_BattleInput.Text));
               temptb.Inlines.Add(string.Format("[{0}] ", GVars.Damage.log_RoundId.ToString()));
               // The image is wrapped in an InlineUIContainer because a TextBlock's inline list
               // cannot hold a UI element directly. TextTop aligns it with the text around it.
               Image logicon = new Image()
               {
                   Height = 15,
                   Source = GLists.MainImageList[54]
               };
               InlineUIContainer iuic = new InlineUIContainer()
               {
                   BaselineAlignment = BaselineAlignment.TextTop,
                   Child = logicon
               };
               temptb.Inlines.Add(iuic);
               temptb.Inlines.Add(Lang.LogStrings[2]);
               temptb.Inlines.Add(new Run() 
               {
                   Text = string.Format("{0} ", GVars.Damage.log_AttackerCount.ToString()),
                   FontWeight = FontWeights.Bold,
                   Foreground = Brushes.Wheat
               });
               string ttStr;
               // Only counts above 1 use the plural, so both 1 and 0 attackers get the singular
               // name.
               if (GVars.Damage.log_AttackerCount > 1)
               {
                   ttStr = Lang.Creature[GVars.Damage.log_AttackerId].Plural;
               }
               else
               { ttStr = Lang.Creature[GVars.Damage.log_AttackerId].Name; }
               temptb.Inlines.Add(ttStr);
               temptb.Inlines.Add(Lang.LogStrings[3]);
           }
           else
           {
               temptb.Inlines.Add(string.Format("({0}/{1}) ", GVars.Damage.log_BattleId.ToString(), dSim_BattleInput.Text));
               temptb.Inlines.Add(string.Format("[{0}] ", GVars.Damage.log_RoundId.ToString()));
               // Good morale, any value above 0, puts an image before the count. A log_Morale of 0
               // adds no image, and -1 never gets here because the branch above takes it.
               if (GVars.Damage.log_Morale > 0)
               {
                   Image logicon = new Image()
                   {
                       Height = 15,
                       Source = GLists.MainImageList[53]
                   };
                   InlineUIContainer iuic = new InlineUIContainer()
                   {
                       BaselineAlignment = BaselineAlignment.TextTop,
                       Child = logicon
                   };
                   temptb.Inlines.Add(iuic); 
               }                
               temptb.Inlines.Add(new Run() 
               {
                   Text = string.Format("{0} ", GVars.Damage.log_AttackerCount.ToString()),
                   FontWeight = FontWeights.Bold,
                   Foreground = Brushes.Wheat
               });
               string rStr;
               if (GVars.Damage.log_AttackerCount > 1)
               {
                   rStr = Lang.Creature[GVars.Damage.log_AttackerId].Plural;
               }
               else
               { rStr = Lang.Creature[GVars.Damage.log_AttackerId].Name; }
               temptb.Inlines.Add(rStr);
               temptb.Inlines.Add(Lang.LogStrings[4]);
               // The damage number's color follows the luck result: DarkRed for bad luck,
               // DarkGreen for good luck, and Wheat when luck was 0.
               Brush tempColorB = Brushes.Wheat;
               if (GVars.Damage.log_Luck < 0) { tempColorB = Brushes.DarkRed; }
               else if (GVars.Damage.log_Luck > 0) { tempColorB = Brushes.DarkGreen; }
               temptb.Inlines.Add(new Run()
               {
                   Text = GVars.Damage.log_AttackerDamage.ToString(),
                   FontWeight = FontWeights.Bold,
                   Foreground = tempColorB
               });
               temptb.Inlines.Add(". ");
               //  (0-10) darkgray, white(11-35), green(36-59), blue(60-74), purple(75-89), orange(90-100)
               Brush tempColorC = Brushes.DarkGray;
               // The roll is cut down to a whole number before it is bucketed, so 35.9 becomes 35
               // and is WhiteSmoke, not LimeGreen. Anything from 0 to 10, below 0 or above 100
               // matches no case and stays DarkGray.
               int tNum = (int)GVars.Damage.log_DamageRoll;
               switch (tNum) 
               { 
                   case int n when (n >= 11 && n <= 35):
                       tempColorC = Brushes.WhiteSmoke; 
                       break;
                   case int n when (n >= 36 && n <= 59):
                       tempColorC = Brushes.LimeGreen;
                       break;
                   case int n when (n >= 60 && n <= 74):
                       tempColorC = Brushes.RoyalBlue;
                       break;
                   case int n when (n >= 75 && n <= 89):
                       tempColorC = Brushes.MediumOrchid;
                       break;
                   case int n when (n >= 90 && n <= 100):
                       tempColorC = Brushes.Orange;
                       break;
               }
               // The kill share is measured against the other side's stored count: when the left
               // side (log_Side 0) attacks, the right side's count is the total.
               double tempTotal = 0.0;
               if (GVars.Damage.log_Side == 0)
               {
                   tempTotal = GVars.Damage.Stored_Right_Count;
               }
               else
               { tempTotal = GVars.Damage.Stored_Left_Count; }
               // Because tempTotal is a double, the division is not truncated before scaling. With
               // 37 killed out of 120 the result is 30.83, and Math.Floor makes it 30.
               double tempPercentage = Math.Floor((GVars.Damage.log_DefendersKilledTotal / tempTotal) * 100);
               if (GVars.Damage.BiggerLogFont)
               {
                   temptb.Inlines.Add(new LineBreak());
                   temptb.Inlines.Add(Lang.LogStrings[5]);
                   // The roll is rounded to two decimals for display only: 42.456 shows as
                   // "42.46%". The color bucket above still used the truncated whole number.
                   temptb.Inlines.Add(new Run()
                   {
                       Text = string.Format("{0}%", Math.Round(GVars.Damage.log_DamageRoll, 2).ToString()),
                       Foreground = tempColorC
                   });
                   temptb.Inlines.Add(")");
                   // The kill part is added only when this attack killed at least one defender.
                   // With none, the line ends after the roll. With the bigger font the kills
                   // follow on the roll's own line after a comma.
                   if (GVars.Damage.log_DefenderKills > 0)
                   {
                       temptb.Inlines.Add(", ");
                       temptb.Inlines.Add(new Run()
                       {
                           Text = string.Format("{0} ", GVars.Damage.log_DefenderKills.ToString()),
                           FontWeight = FontWeights.Bold,
                           Foreground = Brushes.DarkGray 
                       });
                       string tString;
                       if (GVars.Damage.log_DefenderKills > 1)
                       {
                           tString = Lang.Creature[GVars.Damage.log_DefenderId].Plural;
                       }
                       else
                       { tString = Lang.Creature[GVars.Damage.log_DefenderId].Name; }
                       temptb.Inlines.Add(tString);
                       temptb.Inlines.Add(Lang.LogStrings[6]);
                       // The bracketed percentage is the running total of defenders killed, not
                       // this attack's kills.
                       temptb.Inlines.Add(string.Format("({0}%)", tempPercentage.ToString()));
                   }
               }
               else 
               {
                   // Small-font layout: the roll stays on the first line, and a line break puts
                   // the kill details on a second line instead of after a comma.
                   temptb.Inlines.Add(Lang.LogStrings[5]);
                   temptb.Inlines.Add(new Run()
                    {
                        Text = string.Format("{0}%", Math.Round(GVars.Damage.log_DamageRoll, 2).ToString()),
                        Foreground = tempColorC
                    });
                   temptb.Inlines.Add(")");
                   if (GVars.Damage.log_DefenderKills > 0)
                   {
                       temptb.Inlines.Add(new LineBreak());
                       temptb.Inlines.Add(new Run()
                       {
                           Text = string.Format("{0} ", GVars.Damage.log_DefenderKills.ToString()),
                           FontWeight = FontWeights.Bold,
                           Foreground = Brushes.DarkGray 
                       });
                       string tString;
                       if (GVars.Damage.log_DefenderKills > 1)
                       {
                           tString = Lang.Creature[GVars.Damage.log_DefenderId].Plural;
                       }
                       else
                       { tString = Lang.Creature[GVars.Damage.log_DefenderId].Name; }
                       temptb.Inlines.Add(tString);
                       temptb.Inlines.Add(Lang.LogStrings[6]);
                       temptb.Inlines.Add(string.Format("({0}%)", tempPercentage.ToString()));
                   }
               }
           }
           return temptb;
        }
		/// <summary>
		/// Formats a stored GLists.BattleLog entry at index Id with the same layout and colors as
		/// Build_logLine. Mode picks the form directly: -1 for the defender-only line, 0 for the
		/// bad-morale line and 1 for the full attack line. Any other Mode returns an empty but
		/// styled TextBlock. Id must point to an existing entry.
		/// </summary>
		private TextBlock Build_logLine_All(int Mode, int Id)
        {
            TextBlock temptb = new TextBlock();
            temptb.TextWrapping = TextWrapping.Wrap;
            temptb.Foreground = Brushes.Gray;
            if (GVars.Damage.BiggerLogFont)
            {
                temptb.FontSize = 15.0;
            }
            else { temptb.FontSize = 12.0; }

            // These are separate ifs, not an else-if chain, but the Mode values are different, so
            // at most one block runs.
            if (Mode == -1)
            {
                // All values in this line come from the stored entry, except the total in the
                // prefix, which is read from the battle box now. Text changed since the run
                // therefore shows in replayed lines.
                temptb.Inlines.Add(string.Format("({0}/{1}) ", GLists.BattleLog[Id].BattleId.ToString(), dSim_BattleInput.Text));
                temptb.Inlines.Add(string.Format("[{0}] ", GLists.BattleLog[Id].RoundId.ToString()));
                temptb.Inlines.Add(Lang.LogStrings[0]);
                string tStr = Lang.Creature[GLists.BattleLog[Id].DefenderId].Plural;
                temptb.Inlines.Add(tStr);
                temptb.Inlines.Add(Lang.LogStrings[1]);
            }
            // Unlike Build_logLine, the bad-morale form is chosen by the caller's Mode and not by
            // the entry's Morale value.
            if (Mode == 0)
            {
                temptb.Inlines.Add(string.Format("({0}/{1}) ", GLists.BattleLog[Id].BattleId.ToString(), dSim_BattleInput.Text));
                temptb.Inlines.Add(string.Format("[{0}] ", GLists.BattleLog[Id].RoundId.ToString()));
                Image logicon = new Image()
                {
                    Height = 15,
                    Source = GLists.MainImageList[54]
                };
                InlineUIContainer iuic = new InlineUIContainer()
                {
                    BaselineAlignment = BaselineAlignment.TextTop,
                    Child = logicon
                };
                temptb.Inlines.Add(iuic);
                temptb.Inlines.Add(Lang.LogStrings[2]);
                temptb.Inlines.Add(new Run()
                {
                    Text = string.Format("{0} ", GLists.BattleLog[Id].AttackerCount.ToString()),
                    FontWeight = FontWeights.Bold,
                    Foreground = Brushes.Wheat
                });
                string ttStr;
                if (GLists.BattleLog[Id].AttackerCount > 1)
                {
                    ttStr = Lang.Creature[GLists.BattleLog[Id].AttackerId].Plural;
                }
                else
                { ttStr = Lang.Creature[GLists.BattleLog[Id].AttackerId].Name; }
                temptb.Inlines.Add(ttStr);
                temptb.Inlines.Add(Lang.LogStrings[3]);
            }
            // The full attack line, built the same way as the last branch of Build_logLine but
            // reading each value from the stored entry.
            if (Mode == 1)
            {
                temptb.Inlines.Add(string.Format("({0}/{1}) ", GLists.BattleLog[Id].BattleId.ToString(), dSim_BattleInput.Text));
                temptb.Inlines.Add(string.Format("[{0}] ", GLists.BattleLog[Id].RoundId.ToString()));
                if (GLists.BattleLog[Id].Morale > 0)
                {
                    Image logicon = new Image()
                    {
                        Height = 15,
                        Source = GLists.MainImageList[53]
                    };
                    InlineUIContainer iuic = new InlineUIContainer()
                    {
                        BaselineAlignment = BaselineAlignment.TextTop,
                        Child = logicon
                    };
                    temptb.Inlines.Add(iuic);
                }
                temptb.Inlines.Add(new Run()
                {
                    Text = string.Format("{0} ", GLists.BattleLog[Id].AttackerCount.ToString()),
                    FontWeight = FontWeights.Bold,
                    Foreground = Brushes.Wheat
                });
                string rStr;
                if (GLists.BattleLog[Id].AttackerCount > 1)
                {
                    rStr = Lang.Creature[GLists.BattleLog[Id].AttackerId].Plural;
                }
                else
                { rStr = Lang.Creature[GLists.BattleLog[Id].AttackerId].Name; }
                temptb.Inlines.Add(rStr);
                temptb.Inlines.Add(Lang.LogStrings[4]); 
                Brush tempColorB = Brushes.Wheat;
                // The same luck colors as in Build_logLine, here taken from the entry's stored
                // Luck.
                if (GLists.BattleLog[Id].Luck < 0) { tempColorB = Brushes.DarkRed; }
                else if (GLists.BattleLog[Id].Luck > 0) { tempColorB = Brushes.DarkGreen; }
                temptb.Inlines.Add(new Run()
                {
                    Text = GLists.BattleLog[Id].AttackerDamage.ToString(),
                    FontWeight = FontWeights.Bold,
                    Foreground = tempColorB
                });
                temptb.Inlines.Add(". ");
                //  (0-10) darkgray, white(11-35), green(36-59), blue(60-74), purple(75-89), orange(90-100)
                Brush tempColorC = Brushes.DarkGray;
                // The same truncate-then-bucket rule as in Build_logLine, so the colors match
                // between live and replayed lines.
                int tNum = (int)GLists.BattleLog[Id].DamageRoll;
                switch (tNum)
                {
                    case int n when (n >= 11 && n <= 35):
                        tempColorC = Brushes.WhiteSmoke;
                        break;
                    case int n when (n >= 36 && n <= 59):
                        tempColorC = Brushes.LimeGreen;
                        break;
                    case int n when (n >= 60 && n <= 74):
                        tempColorC = Brushes.RoyalBlue;
                        break;
                    case int n when (n >= 75 && n <= 89):
                        tempColorC = Brushes.MediumOrchid;
                        break;
                    case int n when (n >= 90 && n <= 100):
                        tempColorC = Brushes.Orange;
                        break;
                }
                double tempTotal = 0.0;
                // The entry's own Side is stored, but the totals are the current
                // Stored_Right_Count and Stored_Left_Count. If those change after the entry was
                // logged, the percentage shown changes with them.
                if (GLists.BattleLog[Id].Side == 0)
                {
                    tempTotal = GVars.Damage.Stored_Right_Count;
                }
                else
                { tempTotal = GVars.Damage.Stored_Left_Count; }
                // The stored running total of defenders killed is divided by the opposing side's
                // count and floored; 37 out of 120 again gives 30.
                double tempPercentage = Math.Floor((GLists.BattleLog[Id].DefendersKilledTotal / tempTotal) * 100);
                // The same font-dependent split as in Build_logLine: with the bigger font the roll
                // starts a new line, otherwise the kills do.
                if (GVars.Damage.BiggerLogFont)
                {
                    temptb.Inlines.Add(new LineBreak());
                    temptb.Inlines.Add(Lang.LogStrings[5]);
                    temptb.Inlines.Add(new Run()
                    {
                        Text = string.Format("{0}%", Math.Round(GLists.BattleLog[Id].DamageRoll, 2).ToString()),
                        Foreground = tempColorC
                    });
                    temptb.Inlines.Add(")");
                    if (GLists.BattleLog[Id].DefenderKills > 0)
                    {
                        temptb.Inlines.Add(", ");
                        temptb.Inlines.Add(new Run()
                        {
                            Text = string.Format("{0} ", GLists.BattleLog[Id].DefenderKills.ToString()),
                            FontWeight = FontWeights.Bold,
                            Foreground = Brushes.DarkGray
                        });
                        string tString;
                        if (GLists.BattleLog[Id].DefenderKills > 1)
                        {
                            tString = Lang.Creature[GLists.BattleLog[Id].DefenderId].Plural;
                        }
                        else
                        { tString = Lang.Creature[GLists.BattleLog[Id].DefenderId].Name; }
                        temptb.Inlines.Add(tString);
                        temptb.Inlines.Add(Lang.LogStrings[6]);
                        temptb.Inlines.Add(string.Format("({0}%)", tempPercentage.ToString()));
                    }
                }
                else
                {
                    temptb.Inlines.Add(Lang.LogStrings[5]);
                    temptb.Inlines.Add(new Run()
                    {
                        Text = string.Format("{0}%", Math.Round(GLists.BattleLog[Id].DamageRoll, 2).ToString()),
                        Foreground = tempColorC
                    });
                    temptb.Inlines.Add(")");
                    if (GLists.BattleLog[Id].DefenderKills > 0)
                    {
                        temptb.Inlines.Add(new LineBreak());
                        temptb.Inlines.Add(new Run()
                        {
                            Text = string.Format("{0} ", GLists.BattleLog[Id].DefenderKills.ToString()),
                            FontWeight = FontWeights.Bold,
                            Foreground = Brushes.DarkGray
                        });
                        string tString;
                        if (GLists.BattleLog[Id].DefenderKills > 1)
                        {
                            tString = Lang.Creature[GLists.BattleLog[Id].DefenderId].Plural;
                        }
                        else
                        { tString = Lang.Creature[GLists.BattleLog[Id].DefenderId].Name; }
                        temptb.Inlines.Add(tString);
                        temptb.Inlines.Add(Lang.LogStrings[6]);
                        temptb.Inlines.Add(string.Format("({0}%)", tempPercentage.ToString()));
                    }
                }
            }
            return temptb;
        }
		/// <summary>
		/// Shows the simulator grid when Center_SimMode is set and hides it otherwise. It only
		/// reads the flag, so the flag must be set before calling.
		/// </summary>
		private void ShowSimPanels()
        {
           
            if (GVars.Damage.Center_SimMode)
            {
                ds_SimGrid.Visibility = Visibility.Visible;
            }
            else
            {
                // Hidden, not Collapsed, keeps the grid's layout space, so the rest of the page
                // does not move when the simulator is switched off.
                ds_SimGrid.Visibility = Visibility.Hidden;
            }  
        }
    }
}
