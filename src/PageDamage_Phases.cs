/*
 * Works out one exchange between the left (attacking) stack and the right (defending) stack on the
 * damage page, then writes the results straight into the page controls. CalcAttackPhase calls
 * CalcTotalStats first, which leaves each side's effective attack, defense, damage range, health
 * and blind factor in GVars.Damage. It then multiplies bonus and reduction factors into one
 * modifier, shows damage and kill ranges, and returns how many defenders survive.
 * CalcRetaliationPhase takes that count and runs the mirrored calculation for the right stack
 * striking back. It reads AverageAttacker_Damage, which the attack phase writes, so the two phases
 * must run in that order. HandleBmpCount draws a count as four digit bitmaps.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace h3assist
{
    /// <summary>
    /// Interaktionslogik für PageDamage.xaml
    /// </summary>
    public partial class PageDamage : Page
    {
		/// <summary>
		/// Returns the right stack's count after the average kills are subtracted, never below
		/// zero. It parses both upper count boxes with Int32.Parse, so empty or non-numeric text
		/// throws before any output changes.
		/// </summary>
		private int CalcAttackPhase(int LeftId, int RightId)
		{
			// i) Prepare for calculation
			{
				// Hides the death markers left by an earlier run. The retaliation phase shows the
				// small rip marker again when the left stack is wiped out.
				dsLeft_UpperImage_RedOverlay.Visibility = Visibility.Hidden;
				dsLeft_UpperImage_Rip_sm.Visibility = Visibility.Hidden;
			}

			// 1. Auxillary variables
			double attackStatModifier = 0;
			double defenseStatModifier = 0;
			double skillModifier = 0;
			double speedModifier = 0;
			double defenseSkillModifier = 0;
			double defenseSpeedModifier = 0;
			double hateModifier = 0;
			double obstacleModifier = 0;
			double rangePenalty = 0;
			double noMelee = 0;
			double spellModifier = 0;
			double mindImmune = 0;
			double magicImmune = 0;
			// Has no initial value because step 1.6 always assigns it before output reads it.
			double calcDamageModifier;

			// 2. Grab counts
			int leftCount = Int32.Parse(dsLeft_UpperInput.Text);
			int rightCount = Int32.Parse(dsRight_UpperInput.Text);

			// 3. Start calculation
			{
				#region 0.partial stats
				// Must come first: every GVars.Damage total read below is written by this call,
				// including Right_TotalHealth, which the kill counts divide by.
				CalcTotalStats(LeftId, RightId);
				#endregion
				#region 1.base stat calculation
				if (GVars.Damage.Left_TotalAttack > GVars.Damage.Right_TotalDefense)
				{
					// The attack bonus is 5% per point of attack above the defender's defense,
					// capped at 3. For example, 20 against 10 gives 10 × 0.05 = 0.5. The cap is
					// reached at a gap of 60. When the two are equal, neither branch runs and both
					// stat modifiers stay 0.
					attackStatModifier = Math.Min((GVars.Damage.Left_TotalAttack - GVars.Damage.Right_TotalDefense) * 0.05, 3);
				}
				if (GVars.Damage.Left_TotalAttack < GVars.Damage.Right_TotalDefense)
				{
					// The defense reduction is 2.5% per point, capped at 0.7. For example, defense
					// 20 against attack 10 gives 0.25, so damage is multiplied by 0.75. The cap is
					// reached at a gap of 28.
					defenseStatModifier = Math.Min((GVars.Damage.Right_TotalDefense - GVars.Damage.Left_TotalAttack) * 0.025, 0.7);
				}
				#endregion
				#region 1.2. Skill / spell + speed modifier
				// A non-empty Ifranged marks a shooter. GetSkillModifier(2, 0) is the default, and
				// the Center_ShowRanged branch replaces it with the index-0 skill and shows the
				// melee icon.
				if (GLists.CrData[LeftId].Ifranged != "")
				{
					skillModifier = GetSkillModifier(2, 0);
					dsCenter_ranged_atk.Visibility = Visibility.Visible;
					dsCenter_melee_atk.Visibility = Visibility.Hidden;

					if (GVars.Damage.Center_ShowRanged)
					{
						// Clears the range and obstacle toggles and hides their icons, so this
						// strike carries no shooting penalty and the toggles read as off
						// afterwards.
						GVars.Damage.Center_RangePenalty = false;
						dsRangePenalty_Image.Visibility = Visibility.Hidden;
						GVars.Damage.Center_ObsPenalty = false;
						dsObsPenalty_Image.Visibility = Visibility.Hidden;

						// The melee penalty and Shield both enter the product below as (1 −
						// value). GetSpellBonus returns a percentage, so 15 becomes 0.15 and
						// leaves 85% of the damage.
						noMelee = GetRanged_NoMeleePenalty(LeftId);
						skillModifier = GetSkillModifier(0, 0);
						if (GVars.Damage.Right_Shield)
						{
							spellModifier = GetSpellBonus(2, RightId, (int)H3_Abilities.Shield) / 100.0; // x% reduction
						}

						dsCenter_ranged_atk.Visibility = Visibility.Hidden;
						dsCenter_melee_atk.Visibility = Visibility.Visible;
					}
					else
					{
						// The range and obstacle penalties apply only while their toggles are on.
						// Each getter's value is the share of damage lost, so 0 means no loss.
						if (GVars.Damage.Center_RangePenalty)
						{
							rangePenalty = GetRanged_NoRangePenalty(LeftId);
						}
						if(GVars.Damage.Center_ObsPenalty)
						{
							obstacleModifier = GetRanged_NoObstaclePenalty(LeftId);
						}
						if(GVars.Damage.Right_AirShield)
						{
							spellModifier = GetSpellBonus(2, RightId, (int)H3_Abilities.AirShield) / 100.0; // x% reduction
						}
					}

					// Ranged retaliation zeroes the melee penalty even when the show-ranged branch
					// above has just set it.
					if (GVars.Damage.Center_RangedRetal)
					{
						// militia
						noMelee = 0;
					}

					// alt for militia simulation | you can't melee back
					if ((RightId == 151) || (RightId == 152))
					{
						// For right ids 151 and 152 outside sim mode with ranged retaliation on,
						// the right stack fires before the left stack attacks. With retaliation
						// off, or in sim mode, the shooter instead takes noMelee 0.5, which halves
						// its damage.
						if (!GVars.Damage.Center_SimMode) // in sim mode, use appropriate numbers below
						{
							if (GVars.Damage.Center_RangedRetal)
							{
								// For these three left ids, only the count image is redrawn and no
								// strike happens first.
								if ((LeftId == 45) || (LeftId == 64) || (LeftId == 65))
								{
									// doesn't work with these guys
									HandleBmpCount(leftCount, 0);
								}
								else
								{
									// Stores both counts in GVars.Damage before the call, so the
									// shared state holds them during CalcSimAttackDamage and
									// afterwards.
									GVars.Damage.Left_Count = leftCount;
									GVars.Damage.Right_Count = rightCount;

									// The ids are swapped, so the right stack strikes first. Its
									// kills come off leftCount, which means all damage below is
									// computed for the survivors.
									leftCount -= CalcSimAttackDamage(RightId, LeftId, 1, true, false, 0);
									HandleBmpCount(leftCount, 0);

									dsCenter_ranged_atk.Visibility = Visibility.Visible;
									dsCenter_melee_atk.Visibility = Visibility.Hidden;

									// If the first strike wipes out the left stack, the method
									// resets the center and returns rightCount unchanged, skipping
									// every output. leftCount may be negative here, and
									// HandleBmpCount shows it as 0.
									if (leftCount <= 0)
									{
										DmResetCenter();

										return rightCount;
									}
								}
							}
							else
							{
								noMelee = 0.5;
								dsCenter_ranged_atk.Visibility = Visibility.Hidden;
								dsCenter_melee_atk.Visibility = Visibility.Visible;
							}
						}
						else
						{
							noMelee = 0.5;
							dsCenter_ranged_atk.Visibility = Visibility.Hidden;
							dsCenter_melee_atk.Visibility = Visibility.Visible;
						}
					}
				}
				else
				{
					// A melee attacker clears and hides all three shooter toggles, so shooter-only
					// options can never carry over to it.
					GVars.Damage.Center_RangePenalty = false;
					dsRangePenalty_Image.Visibility = Visibility.Hidden;
					GVars.Damage.Center_ObsPenalty = false;
					dsObsPenalty_Image.Visibility = Visibility.Hidden;
					GVars.Damage.Center_ShowRanged = false;
					dsShowRanged_Image.Visibility = Visibility.Hidden;

					skillModifier = GetSkillModifier(0, 0);
					if (GVars.Damage.Right_Shield)
					{
						spellModifier = GetSpellBonus(2, RightId, (int)H3_Abilities.Shield) / 100.0; // x% reduction
					}

					dsCenter_ranged_atk.Visibility = Visibility.Hidden;
					dsCenter_melee_atk.Visibility = Visibility.Visible;
				}
				// Speed specialty adds 5% of the chosen skill value per hero level. For example,
				// skill 0.1 at level 10 gives 0.05.
				if (GVars.Damage.Left_OffSpec)
				{
					speedModifier = 0.05 * skillModifier * GVars.Damage.Left_LevelInput;
				}
				#endregion
				#region 1.3. Hate modifier
				// Sprite and FairyDragon attackers also take the target's mind or magic immunity
				// as a further (1 − value) factor.
				hateModifier = GetHateModifier(LeftId, RightId);
				if (LeftId == (int)H3_sims_Creatures.Sprite) // grom+r3 mindless
				{
					mindImmune = Get_MindImmune(RightId);
				}
				if (LeftId == (int)H3_sims_Creatures.FairyDragon) // grom+r3 magicless
				{
					magicImmune = Get_MagicImmune(RightId);
				}
				#endregion
				#region 1.4. Remaining skills
				// Index 4 is read for the defender's skill, and armor specialty scales it by the
				// right hero's level. Both are subtracted inside one factor.
				defenseSkillModifier = GetSkillModifier(4, 0);
				if (GVars.Damage.Right_ArmSpec)
				{
					defenseSpeedModifier = 0.05 * defenseSkillModifier * GVars.Damage.Right_LevelInput;
				}
				#endregion
				#region 1.5. fix bow sim
				// From round 2 of a simulation, the melee penalty of a ranged attacker is
				// recomputed, overwriting any value set above, including the 0 from ranged
				// retaliation. The icon follows the result: exactly 0.5 shows melee.
				if (GVars.Damage.Center_SimMode && (GVars.Damage.RoundCounter > 1) && (GLists.CrData[LeftId].Ifranged != ""))
				{
					// allow for calculation of remaining bow simulation
					noMelee = GetRanged_NoMeleePenalty(LeftId);
					if (noMelee == 0.5)
					{
						dsCenter_ranged_atk.Visibility = Visibility.Hidden;
						dsCenter_melee_atk.Visibility = Visibility.Visible;
					}
					else
					{
						dsCenter_ranged_atk.Visibility = Visibility.Visible;
						dsCenter_melee_atk.Visibility = Visibility.Hidden;
					}
				}
				#endregion
				#region 1.6. evaluate
				// Bonuses add together inside the first factor, while each reduction is its own
				// multiplier. Two 50% reductions therefore leave 25%, not 0. Example: attack 0.5
				// plus skill 0.1 gives 1.6, and defense skill 0.05 gives 0.95, for a total of
				// 1.52.
				calcDamageModifier = (1 + attackStatModifier + skillModifier + speedModifier + hateModifier) *
					(1 - defenseStatModifier) *
					(1 - defenseSkillModifier - defenseSpeedModifier) *
					(1 - spellModifier) *
					(1 - noMelee) *
					(1 - mindImmune) *
					(1 - magicImmune) *
					(1 - obstacleModifier) *
					(1 - rangePenalty);
				#endregion
			}

			// 4. Output
			{
				#region 1.evaluate total and average damage
				// Damage is count × damage × modifier, floored, with a minimum of 1 even when the
				// count is 0. Example: 10 units with damage 2–3 and modifier 1.52 give
				// floor(30.4)=30 and floor(45.6)=45, shown as "30-45", with average 37.5 shown as
				// 37.
				double LeftMindamage = Math.Max(Math.Floor(leftCount * GVars.Damage.Left_TotalMinDamage * calcDamageModifier), 1);
				double LeftMaxdamage = Math.Max(Math.Floor(leftCount * GVars.Damage.Left_TotalMaxDamage * calcDamageModifier), 1);
				if (LeftMindamage == LeftMaxdamage)
				{
					dsTotalDmg_1.Text = LeftMindamage.ToString();
				}
				else
				{
					dsTotalDmg_1.Text = LeftMindamage.ToString() + "-" + LeftMaxdamage.ToString();
				}
				double AvgDamage1 = (LeftMindamage + LeftMaxdamage) / 2;
				// Floored and kept in GVars for the tower formula in CalcRetaliationPhase.
				GVars.Damage.AverageAttacker_Damage = Math.Floor(AvgDamage1);
				dsTotalDmgAvg_1.Text = GVars.Damage.AverageAttacker_Damage.ToString();
				#endregion
				#region 2.evaluate total and average kills
				// Kills are whole stacks of the target's health. With health 8, 30/8 gives 3 and
				// 45/8 gives 5, shown as "3-5".
				double fKillLeft = Math.Floor(LeftMindamage / GVars.Damage.Right_TotalHealth);
				double fKillRight = Math.Floor(LeftMaxdamage / GVars.Damage.Right_TotalHealth);
				if (fKillLeft == fKillRight)
				{
					dsTotalKills_1.Text = fKillLeft.ToString();
				}
				else
				{
					dsTotalKills_1.Text = fKillLeft.ToString() + "-" + fKillRight.ToString();
				}
				// The average is cut to two decimals. Example: floor(37.5/8 × 100)/100 = 4.68.
				double AvgKill1 = Math.Floor(AvgDamage1 / GVars.Damage.Right_TotalHealth * 100) / 100;
				dsAverageKills_1.Text = AvgKill1.ToString();
				#endregion

				#region result
				// The decimals are truncated before subtracting, so 4.68 kills reduce 20 defenders
				// to 16.
				int dsNewRightCount = Math.Max(rightCount - (int)AvgKill1, 0);
				#endregion
				#region images
				// Redraws the left count too, because the first strike in the militia branch may
				// have lowered it.
				HandleBmpCount(leftCount, 0);
				HandleBmpCount(dsNewRightCount, 1);
				#endregion

				#region defensive round
				return dsNewRightCount;
				#endregion
			}
		}

		/// <summary>
		/// Shows the right stack's counterattack on the left stack. DefendersRemaining is the
		/// survivor count returned by CalcAttackPhase. Each early return clears the second result
		/// row and hides the melee retaliation icon.
		/// </summary>
		private void CalcRetaliationPhase(int LeftId, int RightId, int DefendersRemaining)
		{
			#region preparation
			if (GVars.Damage.Center_RangedRetal)
			{
				// militia return
				dsCenter_ranged_ret.Visibility = Visibility.Visible;
				dsCenter_melee_ret.Visibility = Visibility.Hidden;
			}
			else
			{
				dsCenter_ranged_ret.Visibility = Visibility.Hidden;
				dsCenter_melee_ret.Visibility = Visibility.Visible;
			}

			// Reads the shared Left_Count, not a parsed box, so the value stored by earlier phases
			// decides whether the left stack is already dead.
			if (GVars.Damage.Left_Count == 0)
			{
				dsLeft_UpperImage_Rip_sm.Visibility = Visibility.Visible;
				dsCenter_melee_ret.Visibility = Visibility.Hidden;
				return;
			}
			if (DefendersRemaining == 0)
			{
				dsTotalDmg_2.Text = "";
				dsTotalDmgAvg_2.Text = "";
				dsTotalKills_2.Text = "";
				dsAverageKills_2.Text = "";
				dsRight_UpperImage_Rip_sm.Visibility = Visibility.Visible;
				dsCenter_melee_ret.Visibility = Visibility.Hidden;
				// Right is already dead, can't retaliate
				return;
			}

			dsRight_UpperImage_Rip_sm.Visibility = Visibility.Hidden;

			// A shooter firing without melee, ranged retaliation or sim mode draws no
			// counterattack.
			if (GLists.CrData[LeftId].Ifranged != ""
				&& !GVars.Damage.Center_ShowRanged
				&& !GVars.Damage.Center_RangedRetal
				&& !GVars.Damage.Center_SimMode)
			{
				// left is ranged, show ranged is off, retal is off
				// attacker can't retaliate
				dsTotalDmg_2.Text = "";
				dsTotalDmgAvg_2.Text = "";
				dsTotalKills_2.Text = "";
				dsAverageKills_2.Text = "";
				dsCenter_melee_ret.Visibility = Visibility.Hidden;
				return;
			}

			if (Get_NoRetaliation(LeftId) && !(GVars.Damage.Center_RangedRetal))
			{
				// attacker has no retaliation!
				dsTotalDmg_2.Text = "";
				dsTotalDmgAvg_2.Text = "";
				dsTotalKills_2.Text = "";
				dsAverageKills_2.Text = "";
				dsCenter_melee_ret.Visibility = Visibility.Hidden;
				return;
			}

			// CalcTotalStats sets this to GetSpellBonus(...)/100 while Blind is on, and to 1
			// otherwise. A value of 0 means the blinded stack deals nothing, so there is nothing
			// to show.
			if (GVars.Damage.Right_BlindModifier == 0)
			{
				dsTotalDmg_2.Text = "";
				dsTotalDmgAvg_2.Text = "";
				dsTotalKills_2.Text = "";
				dsAverageKills_2.Text = "";
				dsCenter_melee_ret.Visibility = Visibility.Hidden;
				return;
			}

			dsCenter_melee_ret.Visibility = Visibility.Visible;
			#endregion

			#region 0.prepare

			// 1. Auxillary variables
			double attackStatModifier = 0;
			double defenseStatModifier = 0;
			double skillModifier = 0;
			double speedModifier = 0;
			double defenseSkillModifier = 0;
			double defenseSpeedModifier = 0;
			double hateModifier;
			double noMelee = 0;
			double spellModifier = 0;
			double mindImmune = 0;
			double magicImmune = 0;

			// 2. grab counts
			int dsCount2;
			// Retaliation scales with the survivors, not with the count before the attack.
			int rightDefenders = DefendersRemaining;
			int.Parse(GLists.CrData[RightId].Mindamage);
			int.Parse(GLists.CrData[RightId].Maxdamage);
			int leftHealth = Int32.Parse(GLists.CrData[LeftId].Health);
			#endregion

			#region 1.calculate new results
			// Mirrors the attack phase with the sides swapped, using the same 0.05 rate with cap 3
			// and 0.025 rate with cap 0.7.
			if (GVars.Damage.Right_TotalAttack > GVars.Damage.Left_TotalDefense)
			{
				attackStatModifier = Math.Min((GVars.Damage.Right_TotalAttack - GVars.Damage.Left_TotalDefense) * 0.05, 3);
			}
			if (GVars.Damage.Right_TotalAttack < GVars.Damage.Left_TotalDefense)
			{
				defenseStatModifier = Math.Min((GVars.Damage.Left_TotalDefense - GVars.Damage.Right_TotalAttack) * 0.025, 0.7);
			}

			// A ranged defender uses skill index 5 when ranged retaliation is on. Otherwise it
			// uses melee index 3 and takes its melee penalty.
			if (GLists.CrData[RightId].Ifranged != "")
			{
				if (GVars.Damage.Center_RangedRetal)
				{
					skillModifier = GetSkillModifier(5, 0);
				}
				else
				{
					skillModifier = GetSkillModifier(3, 0);
					noMelee = GetRanged_NoMeleePenalty(RightId);
				}
			}
			else
			{
				skillModifier = GetSkillModifier(3, 0);
			}

			if (GVars.Damage.Right_OffSpec)
			{
				speedModifier = 0.05 * skillModifier * GVars.Damage.Right_LevelInput;
			}

			hateModifier = GetHateModifier(RightId, LeftId);
			if (RightId == 140) // tower
			{
				// calculate tower modifier in this method because it requires damage from attacker defense
				double fMax = 300 * (1 + GVars.Surrender.dsInput[8]);
				// The tower's hate value is rebuilt from the attacker's average damage, with x =
				// Surrender.dsInput[8]. Example: x = 0 and average damage 75 give fMax 300 and
				// fTemp 225, so sqrt(300/225 − 1) ≈ 0.577. The value grows as the damage nears
				// fMax. The formula needs the average damage below fMax, because at or above it
				// Math.Sqrt gets infinity or a negative.
				double fTemp = 300 * GVars.Surrender.dsInput[8] - GVars.Damage.AverageAttacker_Damage + 300;
				hateModifier = Math.Sqrt(fMax / fTemp - 1);
			}

			if (RightId == (int)H3_sims_Creatures.Sprite) // grom
			{
				mindImmune = Get_MindImmune(LeftId);
			}
			if (RightId == (int)H3_sims_Creatures.FairyDragon) // grom
			{
				magicImmune = Get_MagicImmune(LeftId);
			}

			// The left side defends here, so its skill index 1, Shield and armor specialty are
			// used.
			defenseSkillModifier = GetSkillModifier(1, 0);
			if (GVars.Damage.Left_Shield)
			{
				spellModifier = GetSpellBonus(1, LeftId, (int)H3_Abilities.Shield) / 100.0; // x% reduction
			}

			if (GVars.Damage.Left_ArmSpec)
			{
				defenseSpeedModifier = 0.05 * defenseSkillModifier * GVars.Damage.Left_LevelInput;
			}
			#endregion

			#region 2.evaluate total and average damage
			// The blind factor scales the whole product. Unlike the attack phase, there are no
			// obstacle or range factors.
			double calcDamageModifier = GVars.Damage.Right_BlindModifier *
				(1 + attackStatModifier + skillModifier + speedModifier + hateModifier) *
				(1 - defenseStatModifier) *
				(1 - defenseSkillModifier - defenseSpeedModifier) *
				(1 - spellModifier) *
				(1 - noMelee) *
				(1 - mindImmune) *
				(1 - magicImmune);

			// Uses the same flooring and minimum of 1 as the attack phase, with the survivor count
			// as the multiplier.
			double RightMindamage = Math.Max(Math.Floor(rightDefenders * GVars.Damage.Right_TotalMinDamage * calcDamageModifier), 1);
			double RightMaxdamage = Math.Max(Math.Floor(rightDefenders * GVars.Damage.Right_TotalMaxDamage * calcDamageModifier), 1);
			if (RightMindamage == RightMaxdamage)
			{
				dsTotalDmg_2.Text = RightMindamage.ToString();
			}
			else
			{
				dsTotalDmg_2.Text = RightMindamage.ToString() + "-" + RightMaxdamage.ToString();
			}
			double AvgDamage2 = (RightMindamage + RightMaxdamage) / 2;
			dsTotalDmgAvg_2.Text = Math.Floor(AvgDamage2).ToString();
			#endregion

			#region 3.evaluate total and average kills
			double rKillLeft = Math.Floor(RightMindamage / leftHealth);
			double rKillRight = Math.Floor(RightMaxdamage / leftHealth);
			if (rKillLeft == rKillRight)
			{
				dsTotalKills_2.Text = rKillLeft.ToString();
			}
			else
			{
				dsTotalKills_2.Text = rKillLeft.ToString() + "-" + rKillRight.ToString();
			}
			// Worked the same way as the attack phase. With damage 20–30 against health 10, the
			// average 25 gives 2.5 kills, so 2 are removed from Left_Count.
			double AvgKill2 = Math.Floor(AvgDamage2 / leftHealth * 100) / 100;
			dsCount2 = GVars.Damage.Left_Count - (int)AvgKill2;
			// Any count below 1 shows as 0 and brings up the small rip marker.
			if (dsCount2 < 1)
			{
				dsCount2 = 0;
				dsLeft_UpperImage_Rip_sm.Visibility = Visibility.Visible;
			}
			HandleBmpCount(dsCount2, 0);
			dsAverageKills_2.Text = AvgKill2.ToString();
			#endregion
		}

		/// <summary>
		/// Builds the effective stats used by both phases: base values parsed from GLists.CrData,
		/// plus main-window inputs, the native bonus, spells when Center_ShowMagic is set, and then
		/// opponent-dependent scaling. int.Parse throws on any non-numeric creature field.
		/// </summary>
		private void CalcTotalStats(int LeftId, int RightId)
		{
			#region vars

			bool bLeftCantAttack = false;
			// Set for a shooter when show-ranged is off. It decides whether Bloodlust and
			// Precision apply, for both sides.
			if ((GLists.CrData[LeftId].Ifranged != "") && !GVars.Damage.Center_ShowRanged)
			{
				bLeftCantAttack = true;
			}

			int LeftBaseAttack = int.Parse(GLists.CrData[LeftId].Attack);
			int RightBaseAttack = int.Parse(GLists.CrData[RightId].Attack);
			int LeftBaseDefense = int.Parse(GLists.CrData[LeftId].Defense);
			int RightBaseDefense = int.Parse(GLists.CrData[RightId].Defense);
			int LeftBaseMinDam = int.Parse(GLists.CrData[LeftId].Mindamage);
			int LeftBaseMaxDam = int.Parse(GLists.CrData[LeftId].Maxdamage);
			int RightBaseMinDam = int.Parse(GLists.CrData[RightId].Mindamage);
			int RightBaseMaxDam = int.Parse(GLists.CrData[RightId].Maxdamage);
			int LeftBaseHealth = int.Parse(GLists.CrData[LeftId].Health);
			int RightBaseHealth = int.Parse(GLists.CrData[RightId].Health);
			int LeftBaseSpeed = int.Parse(GLists.CrData[LeftId].Speed);
			int RightBaseSpeed = int.Parse(GLists.CrData[RightId].Speed);

			// Cumulative with main window
			int LeftTotalAttack = LeftBaseAttack + GVars.Damage.Left_AttackInput;
			int LeftTotalDefense = LeftBaseDefense + GVars.Damage.Left_DefenseInput;
			int LeftTotalSpeed = LeftBaseSpeed;
			int RightTotalAttack = RightBaseAttack + GVars.Damage.Right_AttackInput;
			int RightTotalDefense = RightBaseDefense + GVars.Damage.Right_DefenseInput;
			int RightTotalSpeed = RightBaseSpeed;

			// Native bonus
			if (GVars.Damage.Left_Native && (GLists.CrData[LeftId].Town != "Neutral"))
			{
				// The native bonus adds 1 to attack, defense and speed, except for creatures whose
				// Town is "Neutral".
				LeftTotalAttack++;
				LeftTotalDefense++;
				LeftTotalSpeed++;
			}
			if (GVars.Damage.Right_Native && (GLists.CrData[RightId].Town != "Neutral"))
			{
				RightTotalAttack++;
				RightTotalDefense++;
				RightTotalSpeed++;
			}
			#endregion

			#region text boxes
			dsLeft_Damage.Text = GLists.CrData[LeftId].Damage;
			dsRight_Damage.Text = GLists.CrData[RightId].Damage;
			// Resets damage to base on every call, so a bless or curse from the previous run does
			// not persist.
			GVars.Damage.Left_TotalMinDamage = LeftBaseMinDam;
			GVars.Damage.Left_TotalMaxDamage = LeftBaseMaxDam;
			GVars.Damage.Right_TotalMinDamage = RightBaseMinDam;
			GVars.Damage.Right_TotalMaxDamage = RightBaseMaxDam;
			if (GVars.Damage.Center_ShowMagic)
			{
				// Bless and Curse replace both minimum and maximum with one value, collapsing the
				// range. Curse is applied after Bless, so it wins when both are on.
				if (GVars.Damage.Left_Bless && !Get_BlessImmune(LeftId))
				{
					int i = GetSpellBonus(1, LeftId, 1);
					GVars.Damage.Left_TotalMinDamage = i;
					GVars.Damage.Left_TotalMaxDamage = i;
					dsLeft_Damage.Text = GLists.CrData[LeftId].Damage + " (" + i.ToString() + ")";
				}
				if (GVars.Damage.Left_Curse && !Get_CurseImmune(LeftId))
				{
					int i = GetSpellBonus(1, LeftId, 2);
					GVars.Damage.Left_TotalMinDamage = i;
					GVars.Damage.Left_TotalMaxDamage = i;
					dsLeft_Damage.Text = GLists.CrData[LeftId].Damage + " (" + i.ToString() + ")";
				}
				if (GVars.Damage.Left_Bloodlust && !bLeftCantAttack)
				{
					// melee only
					LeftTotalAttack += GetSpellBonus(1, LeftId, 3);
				}
				if (GVars.Damage.Left_Precision)
				{
					if (bLeftCantAttack)
					{
						LeftTotalAttack += GetSpellBonus(1, LeftId, 4);
					}
				}
				if (GVars.Damage.Left_Prayer)
				{
					int i = GetSpellBonus(1, LeftId, 5);
					LeftTotalAttack += i;
					LeftTotalDefense += i;
					LeftTotalSpeed += i;
				}
				if (GVars.Damage.Left_Stoneskin)
				{
					LeftTotalDefense += GetSpellBonus(1, LeftId, 6);
				}
				if (GVars.Damage.Left_Weakness)
				{
					LeftTotalAttack -= GetSpellBonus(1, LeftId, 7);
				}
				if (GVars.Damage.Left_DisRay > 0)
				{
					// Left_DisRay counts casts, and each one subtracts the per-cast amount. Three
					// casts of 3 remove 9.
					LeftTotalDefense -= (GetSpellBonus(1, LeftId, 8) * GVars.Damage.Left_DisRay); // disruptive ray
				}
				// Clamped to 0 before Frenzy, so negative defense is never converted into attack.
				LeftTotalAttack = Math.Max(LeftTotalAttack, 0);
				LeftTotalDefense = Math.Max(LeftTotalDefense, 0);
				// Frenzy moves defense into attack with integer division. Defense 7 at 150 adds
				// 1050/100 = 10, and then defense becomes 0.
				if (GVars.Damage.Left_Frenzy)
				{
					// 1,3, or 5% consumption
					LeftTotalAttack += LeftTotalDefense * GetSpellBonus(1, LeftId, 9) / 100;
					LeftTotalDefense = 0;
				}

				if (GVars.Damage.Right_Bless && !Get_BlessImmune(RightId))
				{
					int i = GetSpellBonus(2, RightId, 1);
					GVars.Damage.Right_TotalMinDamage = i;
					GVars.Damage.Right_TotalMaxDamage = i;
					dsRight_Damage.Text = GLists.CrData[RightId].Damage + " (" + i.ToString() + ")";
				}
				if (GVars.Damage.Right_Curse && !Get_CurseImmune(RightId))
				{
					int i = GetSpellBonus(2, RightId, 2);
					GVars.Damage.Right_TotalMinDamage = i;
					GVars.Damage.Right_TotalMaxDamage = i;
					dsRight_Damage.Text = GLists.CrData[RightId].Damage + " (" + i.ToString() + ")";
				}
				if (GVars.Damage.Right_Bloodlust && !bLeftCantAttack)
				{
					RightTotalAttack += GetSpellBonus(2, RightId, 3);
				}
				if (GVars.Damage.Right_Precision)
				{
					if (bLeftCantAttack)
					{// ranged or ranged center attack
						RightTotalAttack += GetSpellBonus(2, RightId, 4);
					}
				}
				if (GVars.Damage.Right_Prayer)
				{
					int i = GetSpellBonus(2, RightId, 5);
					RightTotalAttack += i;
					RightTotalDefense += i;
					RightTotalSpeed += i;
				}
				if (GVars.Damage.Right_Stoneskin)
				{
					RightTotalDefense += GetSpellBonus(2, RightId, 6);
				}
				if (GVars.Damage.Right_Weakness)
				{
					RightTotalAttack -= GetSpellBonus(2, RightId, 7);
				}
				if (GVars.Damage.Right_DisRay > 0)
				{
					RightTotalDefense -= (GetSpellBonus(2, RightId, 8) * GVars.Damage.Right_DisRay); // disruptive ray
				}
				RightTotalAttack = Math.Max(RightTotalAttack, 0);
				RightTotalDefense = Math.Max(RightTotalDefense, 0);
				if (GVars.Damage.Right_Frenzy)
				{
					// 1,3, or 5% consumption
					RightTotalAttack += RightTotalDefense * GetSpellBonus(2, RightId, 9) / 100;
					RightTotalDefense = 0;
				}

				// Blind only works through the magic path. Every other path leaves the factor at
				// 1, which means full retaliation.
				if (GVars.Damage.Right_Blind)
				{
					GVars.Damage.Right_BlindModifier = GetSpellBonus(2, RightId, 12) / 100.0;
				}
				else
				{
					GVars.Damage.Right_BlindModifier = 1;
				}
			}
			else
			{
				GVars.Damage.Right_BlindModifier = 1;
			}
			#endregion

			#region secondary - behemoth/tower rounding
			int L_SecAtk;
			int L_SecDef;
			int R_SecAtk;
			int R_SecDef;

			// Against right ids 137 and 138, the scaled attack is rounded with Math.Round, which
			// rounds midpoints to even (2.5 → 2). Elsewhere it is truncated, so 7.8 gives 8 here
			// and 7 otherwise.
			if ((RightId == 137) || (RightId == 138))
            {
				// behemoth or ogre aa
				L_SecAtk = (int)Math.Round(LeftTotalAttack * GetAttackStatModifier(RightId, LeftId));
			}
			else
            {
				L_SecAtk = (int)(LeftTotalAttack * GetAttackStatModifier(RightId, LeftId));
            }

			// Against ids 96 and 97, FixBehemothRounding is used, so a whole product such as 6.0
			// drops to 5.
			if ((RightId == 96) || (RightId == 97))
            {
				// cavalry or crusader
				L_SecDef = FixBehemothRounding(LeftTotalDefense * GetDefenseStatModifier(RightId, LeftId));
			}
			else
            {
				L_SecDef = (int)(LeftTotalDefense * GetDefenseStatModifier(RightId, LeftId));
			}

			if ((LeftId == 137) || (LeftId == 138))
			{
				// behemoth
				R_SecAtk = (int)Math.Round(RightTotalAttack * GetAttackStatModifier(LeftId, RightId));
			}
			else
			{
				R_SecAtk = (int)(RightTotalAttack * GetAttackStatModifier(LeftId, RightId));
			}

			if ((LeftId == 96) || (LeftId == 97))
			{
				// cavalry or crusader
				R_SecDef = FixBehemothRounding(RightTotalDefense * GetDefenseStatModifier(LeftId, RightId));
			}
			else
			{
				R_SecDef = (int)(RightTotalDefense * GetDefenseStatModifier(LeftId, RightId));
			}

			// Left id 142 overrides the right defense: it is rounded after scaling when
			// show-ranged is off, and left unscaled otherwise.
			if (LeftId == 142)
			{
				if (!GVars.Damage.Center_ShowRanged)
				{
					// if not ranged attack
					R_SecDef = (int)Math.Round(RightTotalDefense * GetDefenseStatModifier(LeftId, RightId));
				}
				else
				{
					R_SecDef = RightTotalDefense;
				}
			}
			#endregion

			#region orders / totals

			// Speed gets only the native and Prayer bonuses. No opponent scaling applies to it.
			int LeftTotalSpeedMod = LeftTotalSpeed;
			int RightTotalSpeedMod = RightTotalSpeed;

			// Each label shows the base value, plus the effective value in parentheses when they
			// differ, for example "10 (12)".
			if (L_SecAtk == LeftBaseAttack) { dsLeft_Attack.Text = LeftBaseAttack.ToString(); }
			else { dsLeft_Attack.Text = LeftBaseAttack.ToString() + " (" + L_SecAtk.ToString() + ")"; }
			if (L_SecDef == LeftBaseDefense) { dsLeft_Defense.Text = LeftBaseDefense.ToString(); }
			else { dsLeft_Defense.Text = LeftBaseDefense.ToString() + " (" + L_SecDef.ToString() + ")"; }
			if (LeftTotalSpeedMod == LeftBaseSpeed) { dsLeft_Speed.Text = LeftBaseSpeed.ToString(); }
			else { dsLeft_Speed.Text = LeftBaseSpeed.ToString() + " (" + LeftTotalSpeedMod.ToString() + ")"; }

			if (R_SecAtk == RightBaseAttack) { dsRight_Attack.Text = RightBaseAttack.ToString(); }
			else { dsRight_Attack.Text = RightBaseAttack.ToString() + " (" + R_SecAtk.ToString() + ")"; }
			if (R_SecDef == RightBaseDefense) { dsRight_Defense.Text = RightBaseDefense.ToString(); }
			else { dsRight_Defense.Text = RightBaseDefense.ToString() + " (" + R_SecDef.ToString() + ")"; }
			if (RightTotalSpeedMod == RightBaseSpeed) { dsRight_Speed.Text = RightBaseSpeed.ToString(); }
			else { dsRight_Speed.Text = RightBaseSpeed.ToString() + " (" + RightTotalSpeedMod.ToString() + ")"; }
			#endregion

			#region totGlobals
			// These are the values both phases compare. Health is always the base value.
			GVars.Damage.Left_TotalAttack = L_SecAtk;
			GVars.Damage.Left_TotalDefense = L_SecDef;
			GVars.Damage.Left_TotalHealth = LeftBaseHealth;
			GVars.Damage.Right_TotalAttack = R_SecAtk;
			GVars.Damage.Right_TotalDefense = R_SecDef;
			GVars.Damage.Right_TotalHealth = RightBaseHealth;
			#endregion

			#region sim results
			string dsSimLeftHp;
			string dsSimRightHp;
			// A positive leftover HP from a simulation is appended after health, for example "30
			// (12)".
			if (GVars.Damage.Right_SimHpRemainder > 0)
			{
				dsSimRightHp = $" ({GVars.Damage.Right_SimHpRemainder})";
			}
			else
			{
				dsSimRightHp = "";
			}
			if (GVars.Damage.Left_SimHpRemainder > 0)
			{
				dsSimLeftHp = $" ({GVars.Damage.Left_SimHpRemainder})";
			}
			else
			{
				dsSimLeftHp = "";
			}
			dsLeft_Health.Text = GLists.CrData[LeftId].Health + dsSimLeftHp;
			dsRight_Health.Text = GLists.CrData[RightId].Health + dsSimRightHp;
			#endregion

			#region show
			dsLeft_Attack.Visibility = Visibility.Visible;
			dsLeft_Defense.Visibility = Visibility.Visible;
			dsLeft_Damage.Visibility = Visibility.Visible;
			dsLeft_Health.Visibility = Visibility.Visible;
			dsLeft_Speed.Visibility = Visibility.Visible;
			dsRight_Attack.Visibility = Visibility.Visible;
			dsRight_Defense.Visibility = Visibility.Visible;
			dsRight_Damage.Visibility = Visibility.Visible;
			dsRight_Health.Visibility = Visibility.Visible;
			dsRight_Speed.Visibility = Visibility.Visible;
			#endregion
		}

		/// <summary>
		/// Clamps negatives to 0 and zero-pads to four digits. Each character minus '0' then
		/// indexes GLists.BmpNums. Example: 42 becomes "0042", so the first two images collapse and
		/// the last two show. Past 9999 the string has five digits and only the first four are
		/// drawn. The fourth image's visibility is never changed here.
		/// </summary>
		private void HandleBmpCount(int Count, int side)
		{
			if (Count < 0) { Count = 0; }

			string s = string.Format("{0:0000}", Count);
			char c1 = s[0];
			char c2 = s[1];
			char c3 = s[2];
			char c4 = s[3];

			switch (side)
			{
				case 0: // left

					dsLeft_UpperImage_Num1.Source = GLists.BmpNums[c1 - '0'];
					dsLeft_UpperImage_Num2.Source = GLists.BmpNums[c2 - '0'];
					dsLeft_UpperImage_Num3.Source = GLists.BmpNums[c3 - '0'];
					dsLeft_UpperImage_Num4.Source = GLists.BmpNums[c4 - '0'];
					bool bShow = false;
					// Leading zeros stay collapsed until the first non-zero digit. After that,
					// zeros are shown so "1005" keeps its inner zeros.
					if (c1 == '0') { dsLeft_UpperImage_Num1.Visibility = Visibility.Collapsed; }
					else { dsLeft_UpperImage_Num1.Visibility = Visibility.Visible; bShow = true; }
					if (c2 == '0') { if (bShow) { dsLeft_UpperImage_Num2.Visibility = Visibility.Visible; } else { dsLeft_UpperImage_Num2.Visibility = Visibility.Collapsed; } }
					else { dsLeft_UpperImage_Num2.Visibility = Visibility.Visible; bShow = true; }
					if (c3 == '0') { if (bShow) { dsLeft_UpperImage_Num3.Visibility = Visibility.Visible; } else { dsLeft_UpperImage_Num3.Visibility = Visibility.Collapsed; } }
					else { dsLeft_UpperImage_Num3.Visibility = Visibility.Visible; ; }

					break;
				case 1: // right

					dsRight_UpperImage_Num1.Source = GLists.BmpNums[c1 - '0'];
					dsRight_UpperImage_Num2.Source = GLists.BmpNums[c2 - '0'];
					dsRight_UpperImage_Num3.Source = GLists.BmpNums[c3 - '0'];
					dsRight_UpperImage_Num4.Source = GLists.BmpNums[c4 - '0'];
					bool bShow2 = false;
					if (c1 == '0') { dsRight_UpperImage_Num1.Visibility = Visibility.Collapsed; }
					else { dsRight_UpperImage_Num1.Visibility = Visibility.Visible; bShow2 = true; }
					if (c2 == '0') { if (bShow2) { dsRight_UpperImage_Num2.Visibility = Visibility.Visible; } else { dsRight_UpperImage_Num2.Visibility = Visibility.Collapsed; } }
					else { dsRight_UpperImage_Num2.Visibility = Visibility.Visible; bShow2 = true; }
					if (c3 == '0') { if (bShow2) { dsRight_UpperImage_Num3.Visibility = Visibility.Visible; } else { dsRight_UpperImage_Num3.Visibility = Visibility.Collapsed; } }
					else { dsRight_UpperImage_Num3.Visibility = Visibility.Visible; ; }

					break;
			}
		}

		/// <summary>
		/// Truncates toward zero, but a whole input drops by one. So 6.0 gives 5 while 6.4 gives 6.
		/// </summary>
		private int FixBehemothRounding(double Input)
		{
			// truncates, but whole numbers drop by one
			if (Input % 1 == 0)
			{
				return (int)(Input - 1);
			}
			else
			{
				return (int)Input;
			}
		}
	}
}
