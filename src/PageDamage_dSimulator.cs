/*
 * Simulates a fight between two creature stacks for the damage page. CalcSimAttackDamage turns the
 * attacker's and defender's figures in GVars.Damage into a damage range, a random roll and a kill
 * estimate. SimAttack applies one strike to the defender's pooled hit points and recomputes its
 * count. SimRound plays the left stack and then the right stack, with morale waits and extra
 * strikes, and writes each action to GLists.BattleLog through Create_logEntry. Mode 0 updates the
 * screen after every round, mode 1 (SimBattle) plays one whole battle and then replays its log,
 * and mode 2 (SimAll) runs many battles and sums the whole log at the end. All of these share the
 * mutable GVars.Damage and GLists state, so counts and hit point pools must be set before rounds
 * start.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace h3assist
{
    public partial class PageDamage : Page
    {

        // Damage Simulator Functions Region
        #region Damage Simulator Functions

        //
        // Calculate Sim Attack Damage
        // 

        private int CalcSimAttackDamage(int LeftId, int RightId, int AttackerSide, bool Preemptive, bool PreemptiveDamage, int Luck)
        {
            // Vars
            double CalcDamage, AttPointsBoost = 0, AttPointsPenalty = 0, SkillAttackBoost = 0, SkillDamageBoost = 0, SkillDefendPenalty = 0, SkillShootPenalty = 0, ArrowTowers = 0,
                HateEffect = 0, ArmoredSkillDefend = 0, ArmoredSpell = 0, MindSpell = 0, MagicSpell = 0, ShieldSpell = 0;
            // Left* locals always mean the attacker of this strike and Right* the defender,
            // whichever screen side they come from. With Preemptive the method returns the average
            // kill count cast to int and stores no averages or roll. With PreemptiveDamage it
            // stores the averages and returns one random damage value without recording where that
            // roll fell. Otherwise it also stores the roll percentile in log_DamageRoll and in the
            // side's roll list.
            int LeftHp, LeftCount, RightHp, RightCount, LeftAttack, LeftDefense, RightAttack, RightDefense, AttackBoostLeadership, AttackBoostArchery;
            bool RightShield, RightAirShield, LeftOff, LeftArh, RightArmor;
            int LeftMinDamage, LeftMaxDamage, RightTotalHealth;

            // AttackerSide 0 reads the left stack as attacker; any other value swaps every pair.
            // AttackBoostLeadership takes the attacker's level input and AttackBoostArchery the
            // defender's.
            if (AttackerSide == 0)
            {
                LeftCount = GVars.Damage.Left_Count;
                LeftHp = GVars.Damage.Left_SimHp;
                RightCount = GVars.Damage.Right_Count;
                RightHp = GVars.Damage.Right_SimHp;
                LeftAttack = GVars.Damage.Left_TotalAttack;
                RightAttack = GVars.Damage.Right_TotalAttack;
                LeftDefense = GVars.Damage.Left_TotalDefense;
                RightDefense = GVars.Damage.Right_TotalDefense;
                RightShield = GVars.Damage.Right_Shield;
                RightAirShield = GVars.Damage.Right_AirShield;
                LeftOff = GVars.Damage.Left_OffSpec;
                LeftArh = GVars.Damage.Left_ArhSpec;
                AttackBoostLeadership = GVars.Damage.Left_LevelInput;
                AttackBoostArchery = GVars.Damage.Right_LevelInput;
                RightArmor = GVars.Damage.Right_ArmSpec;
                LeftMinDamage = GVars.Damage.Left_TotalMinDamage;
                LeftMaxDamage = GVars.Damage.Left_TotalMaxDamage;
                RightTotalHealth = GVars.Damage.Right_TotalHealth;
            }
            else
            {
                LeftCount = GVars.Damage.Right_Count;
                LeftHp = GVars.Damage.Right_SimHp;
                RightCount = GVars.Damage.Left_Count;
                RightHp = GVars.Damage.Left_SimHp;
                LeftAttack = GVars.Damage.Right_TotalAttack;
                RightAttack = GVars.Damage.Left_TotalAttack;
                LeftDefense = GVars.Damage.Right_TotalDefense;
                RightDefense = GVars.Damage.Left_TotalDefense;
                RightShield = GVars.Damage.Left_Shield;
                RightAirShield = GVars.Damage.Left_AirShield;
                LeftOff = GVars.Damage.Right_OffSpec;
                LeftArh = GVars.Damage.Right_ArhSpec;
                AttackBoostLeadership = GVars.Damage.Right_LevelInput;
                AttackBoostArchery = GVars.Damage.Left_LevelInput;
                RightArmor = GVars.Damage.Left_ArmSpec;
                LeftMinDamage = GVars.Damage.Right_TotalMinDamage;
                LeftMaxDamage = GVars.Damage.Right_TotalMaxDamage;
                RightTotalHealth = GVars.Damage.Left_TotalHealth;
            }

            // Attack Points modifiers
            if (LeftAttack > RightDefense)
            {
                // Example: attack 20 against defence 10 gives 10 × 0.05 = 0.5, so +50%. The cap of
                // 3 is reached at a gap of 60 points.
                AttPointsBoost = Math.Min((LeftAttack - RightDefense) * 0.05, 3); // +5% of dmg / +1 att pnt, up to +300% max
            }

            if (LeftAttack < RightDefense)
            {
                // Example: attack 10 against defence 30 gives 20 × 0.025 = 0.5. The 0.7 cap is
                // reached at a gap of 28. Equal attack and defence leave both modifiers at 0.
                AttPointsPenalty = Math.Min((RightDefense - LeftAttack) * 0.025, 0.7); // -2.5% of dmg / -1 att pnt, up to -70% max
            }

            // Are we a Shooter or a Fighter?
            if (GLists.CrData[LeftId].Ifranged != "")
            {
                // Any Ifranged text other than empty sends the attacker down this shooter path,
                // which starts from the Archery skill value.
                SkillAttackBoost = GetSkillModifier((int)H3_Heroskills.Archery, AttackerSide); // Get Archery Value

                // With Center_ShowRanged set, the shooter takes the no-melee penalty, its Archery
                // value is replaced by the Attack skill value, and the defender's Shield spell
                // applies instead of AirShield. The range and obstacle toggles are not read on
                // this branch.
                if (GVars.Damage.Center_ShowRanged)
                {
                    SkillShootPenalty = GetRanged_NoMeleePenalty(LeftId); // No Melee Penalty

                    SkillAttackBoost = GetSkillModifier((int)H3_Heroskills.Attack, AttackerSide); // Redo Attack Skill

                    if (RightShield)
                    {
                        // The spell-level selector is FixHealth minus AttackerSide, so it moves
                        // down by one when the right side attacks. The bonus is divided by 100 to
                        // get a fraction, e.g. 30 becomes 0.3.
                        ShieldSpell = GetSpellBonus((int)H3_SpellTypeLevel.FixHealth - AttackerSide, RightId, (int)H3_Abilities.Shield) / 100d; // Shield Spell
                    }
                }
                else
                {
                    // Individual Ranged Penalties

                    if (GVars.Damage.Center_RangePenalty)
                        ArrowTowers = GetRanged_NoRangePenalty(LeftId); // No Range Penalty

                    // Each of these penalties applies only when its own center toggle is on. The
                    // range penalty goes into ArrowTowers and the obstacle penalty into
                    // SkillDefendPenalty, and both enter the final formula as a (1 - value)
                    // factor.
                    if (GVars.Damage.Center_ObsPenalty)
                        SkillDefendPenalty = GetRanged_NoObstaclePenalty(LeftId); // No Obstacle Penalty

                    if (RightAirShield)
                    {
                        // AirShield is checked only on this shooting branch; melee and
                        // Center_ShowRanged strikes check Shield instead.
                        ShieldSpell = GetSpellBonus((int)H3_SpellTypeLevel.FixHealth - AttackerSide, RightId, (int)H3_Abilities.AirShield) / 100d; // AirShield Spell
                    }

                    // No Melee Penalty

                    if (AttackerSide == 0)
                    {
                        // When the left stack shoots, round 1 carries no no-melee penalty and
                        // later rounds do. When the right stack shoots, the penalty applies in
                        // every round.
                        if (GVars.Damage.RoundCounter == 1)
                        {
                            // First round is always with shield down
                            SkillShootPenalty = 0;
                        }
                        else
                        {
                            SkillShootPenalty = GetRanged_NoMeleePenalty(LeftId);
                        }
                    }
                    else
                    {
                        SkillShootPenalty = GetRanged_NoMeleePenalty(LeftId);
                    }

                    // This runs after the round check, so Center_RangedRetal clears the no-melee
                    // penalty for both sides and every round.
                    if (GVars.Damage.Center_RangedRetal)
                    {
                        // overwrite the earlier calc, we don't have penalty, there is no distinction between round 1 and round 2 for the defender
                        SkillShootPenalty = 0;
                    }
                }
            }
            else
            {
                // Melee attackers use the Attack skill as their bonus and are reduced by the
                // Shield spell only.
                SkillAttackBoost = GetSkillModifier((int)H3_Heroskills.Attack, AttackerSide); // Get Attack Value

                if (RightShield)
                {
                    ShieldSpell = GetSpellBonus((int)H3_SpellTypeLevel.FixHealth - AttackerSide, RightId, (int)H3_Abilities.Shield) / 100d; // Shield Spell
                }
            }

            // Off Spec
            if (LeftOff)
            {
                // Example: Attack value 0.3 and level input 10 give 0.05 × 0.3 × 10 = 0.15. This
                // is added to the bonus sum, not multiplied in.
                SkillDamageBoost = 0.05 * SkillAttackBoost * AttackBoostLeadership; // 0.05 okbase x Attack Value x Leadership Level
            }

            // Archer's Bless
            if (LeftArh)
            {
                // If both flags are set, this line overwrites the value above rather than adding
                // to it. It uses the same inputs, so the result is the same.
                SkillDamageBoost = 0.05 * SkillAttackBoost * AttackBoostLeadership; // 0.05 okbase x Archery Value x Leadership Level
            }

            // Hate effect
            HateEffect = GetHateModifier(LeftId, RightId);

            // Sprite Immunity
            if (LeftId == (int)H3_sims_Creatures.Sprite)
                MindSpell = Get_MindImmune(RightId);

            // Fairy Dragon Immunity
            if (LeftId == (int)H3_sims_Creatures.FairyDragon)
                MagicSpell = Get_MagicImmune(RightId);

            // Armored opponent effect
            ArmoredSkillDefend = GetSkillModifier((int)H3_Heroskills.Armorer, AttackerSide); // Get Armorer Value

            // ArmoredSkillDefend is subtracted in the final formula whether or not RightArmor is
            // set. The flag only adds the specialty share below.
            if (RightArmor)
            {
                // Example: Armorer value 0.15 and defender level input 10 give 0.05 × 0.15 × 10 =
                // 0.075, subtracted next to the skill value.
                ArmoredSpell = 0.05 * ArmoredSkillDefend * AttackBoostArchery; // 0.05 okbase x Armorer Value x Defender Level
            }

            // effective luck
            int LuckMod = 0;
            double LuckModBad = 0;

            // Luck -1 halves the final multiplier through (1 - 0.5). Luck 1 adds a full 1.0 to the
            // bonus sum. Any other value, 0 included, is neutral. log_Luck is set here so the
            // Create_logEntry call after the strike records it.
            if (Luck == -1)
            {
                LuckModBad = 0.5;
                GVars.Damage.log_Luck = -1;
            }
            else if (Luck == 1)
            {
                LuckMod = 1;
                GVars.Damage.log_Luck = 1;
            }
            else
            {
                GVars.Damage.log_Luck = 0;
            }

            // These tallies rise on every call, Preemptive and PreemptiveDamage calls included,
            // before any early return.
            if (AttackerSide == 0)
            {
                if (LuckMod == 1)
                {
                    GVars.Damage.Left_GoodLuck++;
                }
                if (LuckModBad == 0.5)
                {
                    GVars.Damage.Left_BadLuck++;
                }
            }
            else
            {
                if (LuckMod == 1)
                {
                    GVars.Damage.Right_GoodLuck++;
                }
                if (LuckModBad == 0.5)
                {
                    GVars.Damage.Right_BadLuck++;
                }
            }

            // Special defenders: all attackers but a few deal half damage
            if (RightId == 151 || RightId == 152)
            {
                // Defender ids 151 and 152 set SkillShootPenalty to 0.5 for every attacker except
                // 45, 64 and 65, replacing any penalty worked out above. Those three attackers
                // keep their earlier value.
                switch (LeftId)
                {
                    case 45:
                    case 64:
                    case 65:
                        break;
                    default:
                        SkillShootPenalty = 0.5;
                        break;
                }
            }

            // Final Damage Formula
            CalcDamage = (1F + AttPointsBoost + SkillAttackBoost + SkillDamageBoost + HateEffect + LuckMod) * (1F - AttPointsPenalty) * (
                    1F - ArmoredSkillDefend - ArmoredSpell) * (
                    1F - ShieldSpell) * (
                    1F - SkillShootPenalty) * (
                    1F - MindSpell) * (
                    1F - MagicSpell) * (
                    1F - SkillDefendPenalty) * (
                    1F - ArrowTowers) * (
                    1F - LuckModBad);

            // Bonuses are summed and each penalty multiplies in as (1 - x). Example: attack gap
            // boost 0.5 plus skill 0.1 and nothing else gives 1.6; 10 creatures with 2–4 damage
            // give floor(32) = 32 and floor(64) = 64. Both ends are raised to at least 1, so a
            // zero or negative multiplier still yields 1.
            double DMGLow = Math.Max(Math.Floor(LeftCount * LeftMinDamage * CalcDamage), 1);
            double DMGHigh = Math.Max(Math.Floor(LeftCount * LeftMaxDamage * CalcDamage), 1);
            // The average uses the floored ends, e.g. 33 and 64 give 48.5.
            double DMGAverage = (DMGLow + DMGHigh) / 2;

            if (!Preemptive)
            {
                GVars.Damage.AverageAttackerSim_Damage = Math.Floor(DMGAverage);
            }

            // Kills are average damage over one creature's health, truncated to two decimals.
            // Example: 48.5 / 20 = 2.425 becomes 2.42.
            double killnumber = Math.Floor(DMGAverage / RightTotalHealth * 100) / 100;

            if (!Preemptive)
            {
                GVars.Damage.AverageAttackerSim_Kills = killnumber;
            }
            else
            {
                // The cast truncates, so 2.42 kills returns 2.
                return (int)killnumber;
            }

            // The averages above are stored before this roll, so they describe the range and not
            // the rolled strike.
            int realdmg = CalcRandomDamage((int)DMGLow, (int)DMGHigh);

            if (PreemptiveDamage)
            {
                return realdmg;
            }

            double realroll;
            // Equal ends leave no spread, so the roll is logged as the midpoint 50 instead of
            // dividing by zero.
            if (DMGLow == DMGHigh)
            {
                realroll = 50;
            }
            else
            {
                // Position of the roll within the range, in percent. Example: low 32, high 64 and
                // roll 56 give 24 / 32 × 100 = 75.
                realroll = ((realdmg - DMGLow) / (DMGHigh - DMGLow)) * 100;
            }

            // SimRound later passes log_DamageRoll to SimRollUpdate, and Create_logEntry copies it
            // into the log. The per-side roll lists feed the averages shown by SimAfterRound.
            GVars.Damage.log_DamageRoll = realroll;

            if (AttackerSide == 0)
            {
                GLists.Sim_LeftRolls.Add(realroll);
            }
            else
            {
                GLists.Sim_RightRolls.Add(realroll);
            }

            return realdmg;
        }

        //
        // Simulation Round functions
        //

        private void SimAfterRound(bool Success)
        {
            // Copies the running counters into the result boxes; kills and damage are shortened by
            // ShortenNumber4 and the other values are shown as plain integers.
            dSim_CurrentBattle.Text = GVars.Damage.BattleCounter.ToString();
            dSim_LeftWins.Text = GVars.Damage.Left_SimWins.ToString();
            dSim_RightWins.Text = GVars.Damage.Right_SimWins.ToString();
            dSim_LeftKills.Text = ShortenNumber4(GVars.Damage.Left_SimKills);
            dSim_RightKills.Text = ShortenNumber4(GVars.Damage.Right_SimKills);
            dSim_LeftDamage.Text = ShortenNumber4(GVars.Damage.Left_SimDamage);
            dSim_RightDamage.Text = ShortenNumber4(GVars.Damage.Right_SimDamage);

            double avgLeft, avgRight;

            // -1 serves as the no-data marker, because the display step below treats any negative
            // average as nothing to show.
            if (GLists.Sim_LeftRolls.Count > 0)
            {
                avgLeft = GLists.Sim_LeftRolls.Average();
            }
            else
            {
                avgLeft = -1;
            }

            if (GLists.Sim_RightRolls.Count > 0)
            {
                avgRight = GLists.Sim_RightRolls.Average();
            }
            else
            {
                avgRight = -1;
            }

            if (avgLeft < 0)
            {
                dSim_LeftRoll.Text = "";
            }
            else
            {
                // Example: an average of 63.456 is shown as 63.46.
                dSim_LeftRoll.Text = (Math.Round(avgLeft, 2)).ToString();
            }

            if (avgRight < 0)
            {
                dSim_RightRoll.Text = ""; ;
            }
            else
            {
                dSim_RightRoll.Text = (Math.Round(avgRight, 2)).ToString();

            }

            // The high-roll counters shown here are the ones SimRollUpdate raises.
            dSim_LeftMaxrolls.Text = GVars.Damage.Left_SimHighRolls.ToString();
            dSim_RightMaxrolls.Text = GVars.Damage.Right_SimHighRolls.ToString();

            // The luck and morale texts are refreshed after all the counters above.
            HandleLuckMoraleStrings();
        }

        /// <summary>
        /// A strike counts as a high roll only when its percentile is strictly above HighRoll_Th.
        /// Callers pass the percentile truncated to int, so with a threshold of 75 a roll of 75.9
        /// becomes 75 and is not counted, while 76.2 is.
        /// </summary>
        private void SimRollUpdate(int AttackerSide, int Roll)
        {
            if (AttackerSide == 0)
            {
                if (Roll > GVars.Damage.HighRoll_Th)
                {
                    GVars.Damage.Left_SimHighRolls++;
                }
            }
            else
            {
                if (Roll > GVars.Damage.HighRoll_Th)
                {
                    GVars.Damage.Right_SimHighRolls++;
                }
            }
        }

        /// <summary>
        /// Applies one strike: Side 0 strikes the right stack and any other value strikes the left.
        /// The striking stack's id must come in as LeftId. The only return is false.
        /// </summary>
        private bool SimAttack(int Mode, int LeftId, int RightId, int Side)
        {
            int Damage;

            // Left attacks / Right defends
            if (Side == 0)
            {
                // Base damage
                int StartingCount = GVars.Damage.Right_Count;
                // Neither estimate flag is set, so the damage call also records the roll
                // percentile and the roll list entry.
                Damage = CalcSimAttackDamage(LeftId, RightId, 0, false, false, GetLuck(0));

                // Halves incoming damage on defence
                if (GVars.Damage.HalfDamage)
                {
                    // Integer division rounds down: 7 becomes 3, and 1 becomes 0 and is raised
                    // back to 1.
                    Damage = (int)(Math.Max((Damage / 2), 1));
                }

                // Damage adds up and affect creature's HP total
                GVars.Damage.Left_SimDamage = GVars.Damage.Left_SimDamage + Damage;
                // Hit points are pooled across the stack, so damage carries over from one creature
                // to the next. The pool can go below zero on overkill.
                GVars.Damage.Right_SimHp = GVars.Damage.Right_SimHp - Damage;

                // Calculate actual count and deaths
                int NewCnt = GVars.Damage.Right_SimHp / GVars.Damage.Right_TotalHealth;
                // Example: 20 health per creature and a pool of 47 give 2 full creatures and
                // remainder 7, so 3 remain with the top one wounded. A pool at or below zero gives
                // a count of 0 or less and a remainder of 0 or less, so there is no round-up and
                // the count is clamped to 0.
                int Remainder = GVars.Damage.Right_SimHp % GVars.Damage.Right_TotalHealth;

                // If there's any more damage left apply it now
                if (Remainder > 0)
                {
                    NewCnt = NewCnt + 1; // Good old round-up
                }
                if (NewCnt < 0)
                {
                    NewCnt = 0;
                }

                // Killed is measured from the count at the start of this strike, so an overkill
                // never counts more creatures than were present.
                int Killed = StartingCount - NewCnt;
                GVars.Damage.Left_SimKills = GVars.Damage.Left_SimKills + Killed;

                // Kills/Damage
                GVars.Damage.Right_Count = NewCnt;

                // HideTriggers stays true while the count box and bitmap are written. Mode 2 skips
                // both writes, so SimAll runs without touching the box.
                GVars.HideTriggers = true;
                if (Mode != 2)
                {
                    dsRight_UpperInput.Text = NewCnt.ToString();
                    HandleBmpCount(NewCnt, (int)H3_Sides.Right);
                }
                GVars.Damage.Right_SimHpRemainder = Remainder;
                GVars.HideTriggers = false;

                // Create_logEntry reads these log_ fields once SimRound calls it after this
                // strike.
                GVars.Damage.log_AttackerDamage = Damage;
                GVars.Damage.log_DefenderKills = Killed;
                // KilledTotal adds up across strikes; SimRound, SimBattle and SimAll reset it at
                // battle start.
                GVars.Damage.Right_KilledTotal = GVars.Damage.Right_KilledTotal + Killed;
            }

            // Right attacks / Left defends
            else
            {
                // Base damage
                int StartingCount = GVars.Damage.Left_Count;
                // SimRound hands the right stack in first here, so LeftId is already the attacker.
                Damage = CalcSimAttackDamage(LeftId, RightId, 1, false, false, GetLuck(1));

                // Halves incoming damage on defense
                if (GVars.Damage.HalfDamage)
                {
                    // This branch mirrors the one above with the sides swapped: the left pool,
                    // count and box take the damage, and the right side's damage and kill totals
                    // grow.
                    Damage = (int)(Math.Max((Damage / 2), 1));
                }

                // Damage adds up and affect creature's HP total
                GVars.Damage.Right_SimDamage = GVars.Damage.Right_SimDamage + Damage;
                GVars.Damage.Left_SimHp = GVars.Damage.Left_SimHp - Damage;

                // Calculate actual count and deaths
                int NewCnt = GVars.Damage.Left_SimHp / GVars.Damage.Left_TotalHealth;
                int Remainder = GVars.Damage.Left_SimHp % GVars.Damage.Left_TotalHealth;

                // If there's any more damage left apply it now)
                if (Remainder > 0)
                {
                    NewCnt = NewCnt + 1; // Good old round-up
                }
                if (NewCnt < 0)
                {
                    NewCnt = 0;
                }

                int Killed = StartingCount - NewCnt;
                GVars.Damage.Right_SimKills = GVars.Damage.Right_SimKills + Killed;

                // Kills/Damage
                GVars.Damage.Left_Count = NewCnt;

                GVars.HideTriggers = true;
                if (Mode != 2)
                {
                    dsLeft_UpperInput.Text = NewCnt.ToString();
                    HandleBmpCount(NewCnt, (int)H3_Sides.Left);
                }
                GVars.Damage.Left_SimHpRemainder = Remainder;
                GVars.HideTriggers = false;

                GVars.Damage.log_AttackerDamage = Damage;
                GVars.Damage.log_DefenderKills = Killed;
                GVars.Damage.Left_KilledTotal = GVars.Damage.Left_KilledTotal + Killed;
            }

            // Callers ignore this value and read the new counts from GVars.Damage.
            return false;
        }

        /// <summary>
        /// Plays one round: the left stack strikes or waits, may strike again on good morale, and
        /// then the right stack does the same. Returns 11 as soon as a stack reaches 0 and returns
        /// 0 otherwise, so callers loop while the result is below 2.
        /// </summary>
        private int SimRound(int Mode)
        {
            // BattleCounter is copied before a possible PrepareBattle call, which advances it, so
            // it is copied again inside that branch.
            GVars.Damage.log_BattleId = GVars.Damage.BattleCounter;

            // Only an interactive round ends a battle (BattleEnded), so the next interactive round
            // or SimBattle starts a new one here. Mode 2 always just advances the round counter,
            // so SimAll has to reset it.
            if (Mode != 2 && GVars.Damage.BattleEnded)
            {
                GVars.Damage.BattleEnded = false;
                PrepareBattle();
                GVars.Damage.Left_KilledTotal = 0;
                GVars.Damage.Right_KilledTotal = 0;
                GVars.Damage.log_BattleId = GVars.Damage.BattleCounter;
            }
            else
            {
                // In mode 2, and in a continuing battle, the round number just goes up by one.
                // After PrepareBattle it stays at 1 for this round.
                GVars.Damage.RoundCounter = GVars.Damage.RoundCounter + 1;
            }

            // Creature ids are read fresh each round from CreatureSlotId entries 7 (left) and 8
            // (right).
            int LeftId = GVars.Surrender.CreatureSlotId[7];
            int RightId = GVars.Surrender.CreatureSlotId[8];

            // The log_ fields must describe the pending action before any Create_logEntry call
            // copies them.
            GVars.Damage.log_Side = 0;

            GVars.Damage.log_RoundId = GVars.Damage.RoundCounter;
            GVars.Damage.log_AttackerId = LeftId;
            GVars.Damage.log_DefenderId = RightId;
            GVars.Damage.log_AttackerCount = GVars.Damage.Left_Count;
            bool DoneLeft = false;

            // A -1 from GetMorale makes the stack wait: no strike this turn, a wait entry in the
            // log, and the good-morale loop below is skipped.
            if (GetMorale(0, LeftId) == -1) // It's a -1
            {
                DoneLeft = true;
                GVars.Damage.log_Morale = -1;

                Create_logEntry(0, 0); // left side
            }
            else // no bad morale
            {
                // The attacker count and the defender's killed total are re-read after the strike
                // so the log entry shows the state after it.
                SimAttack(Mode, LeftId, RightId, 0);
                GVars.Damage.log_Morale = 0;
                GVars.Damage.log_AttackerCount = GVars.Damage.Left_Count;
                GVars.Damage.log_DefendersKilledTotal = GVars.Damage.Right_KilledTotal;
                Create_logEntry(0, 1); // left side
            }

            // Only mode 0 tallies rolls and morale and adds panel lines here. Modes 1 and 2
            // rebuild these later from BattleLog.
            if (Mode == 0)
            {
                // A wait leaves the previous strike's roll in log_DamageRoll; it is not counted again.
                if (GVars.Damage.log_Morale != -1)
                    SimRollUpdate(0, (int)GVars.Damage.log_DamageRoll);

                if (GVars.Damage.log_Morale == -1)
                    GVars.Damage.Left_BadMorale++;

                dSim_Left_LogPanel.Children.Add(Build_logLine(0));
                dsim_Left_ScrollViewer.ScrollToBottom();
            }

            // A wipe-out after the left strike ends the round before the right side acts. The dead
            // side's entry is marked Dead, and the log passes count it as a win for the other
            // side.
            if (GVars.Damage.Right_Count == 0)
            {
                // Increase Left Wins if Right Wiped Out
                Create_logEntry(1, -1); // right side -> empty entry

                // Mode 0 counts the win itself, and BattleEnded makes the next interactive round
                // call PrepareBattle. The other modes leave win counting to the log pass.
                if (Mode == 0)
                {
                    GVars.Damage.Left_SimWins++;

                    dSim_Right_LogPanel.Children.Add(Build_logLine(-1));
                    dsim_Right_ScrollViewer.ScrollToBottom();

                    GVars.Damage.BattleEnded = true;
                    SimAfterRound(true);
                    GVars.HideTriggers = true;
                    Restore_CreatureInputs();
                    GVars.HideTriggers = false;
                }

                // Callers only compare this value with 2.
                return 11; // End Battle!
            }

            // Check for morale only if the unit is not waiting. Then right side creature's turn
            if (!DoneLeft)
            {
                // MoraleStack counts extra strikes in this turn. Example: three good results in a
                // row add 3 to Morales and 1 each to DoubleMorales and TripleMorales. Streaks
                // longer than 5 add only to Morales.
                int MoraleVars;
                int MoraleStack = 0;

                do
                {
                    MoraleVars = GetMorale(0, LeftId); // Left get Morale Result
                    if (MoraleVars == 1) // It's a 1
                    {
                        MoraleStack++;
                        GVars.Damage.Morales = GVars.Damage.Morales + 1; // global stats

                        if (MoraleStack == 2)
                        {
                            GVars.Damage.DoubleMorales = GVars.Damage.DoubleMorales + 1;
                        }
                        if (MoraleStack == 3)
                        {
                            GVars.Damage.TripleMorales = GVars.Damage.TripleMorales + 1;
                        }
                        if (MoraleStack == 4)
                        {
                            GVars.Damage.QuadMorales = GVars.Damage.QuadMorales + 1;
                        }
                        if (MoraleStack == 5)
                        {
                            GVars.Damage.QuintMorales = GVars.Damage.QuintMorales + 1;
                        }

                        GVars.Damage.log_Morale = 1;

                        SimAttack(Mode, LeftId, RightId, 0);
                        GVars.Damage.log_AttackerCount = GVars.Damage.Left_Count;
                        GVars.Damage.log_DefendersKilledTotal = GVars.Damage.Right_KilledTotal;
                        Create_logEntry(0, 1); // left side

                        if (Mode == 0)
                        {
                            SimRollUpdate(0, (int)GVars.Damage.log_DamageRoll);

                            if (GVars.Damage.log_Morale == 1)
                                GVars.Damage.Left_GoodMorale++;

                            dSim_Left_LogPanel.Children.Add(Build_logLine(0));
                            dsim_Left_ScrollViewer.ScrollToBottom();
                        }
                    }

                    // The wipe-out check runs after every morale check, including one that gave no
                    // extra strike.
                    if (GVars.Damage.Right_Count == 0) // If the Right side is wiped out
                    {
                        // Increase Left Wins if Right Wiped Out
                        Create_logEntry(1, -1); // right side -> empty entry

                        if (Mode == 0)
                        {
                            GVars.Damage.Left_SimWins++;
                            dSim_Right_LogPanel.Children.Add(Build_logLine(-1));
                            dsim_Right_ScrollViewer.ScrollToBottom();
                            GVars.Damage.BattleEnded = true;
                            SimAfterRound(true);
                            GVars.HideTriggers = true;
                            Restore_CreatureInputs();
                            GVars.HideTriggers = false;
                        }
                        return 11; // End Battle!
                    }

                    // Any result other than 1 ends the extra strikes. With MoraleStreak off, the
                    // loop also stops after one successful extra strike.
                    if (MoraleVars != 1)
                    {
                        break;
                    }

                } while (GVars.Damage.MoraleStreak);
            }
            else
            {
                // A waiting stack gets no extra strikes, and morale is reset to 0 before the right
                // side's turn.
                GVars.Damage.log_Morale = 0;

            }

            // Right strikes back
            GVars.Damage.log_Side = 1;

            // The right side's turn repeats the left side's logic with ids swapped. SimAttack gets
            // RightId in its LeftId position.
            GVars.Damage.log_RoundId = GVars.Damage.RoundCounter;
            GVars.Damage.log_AttackerId = RightId;
            GVars.Damage.log_DefenderId = LeftId;
            GVars.Damage.log_AttackerCount = GVars.Damage.Right_Count;

            // DoneLeft is reused as the right side's wait flag.
            DoneLeft = false;
            if (GetMorale(1, RightId) == -1) // It's a -1
            {
                DoneLeft = true;
                GVars.Damage.log_Morale = -1;

                Create_logEntry(1, 0); // right
            }
            else // no bad morale
            {
                SimAttack(Mode, RightId, LeftId, 1);
                GVars.Damage.log_Morale = 0;
                GVars.Damage.log_AttackerCount = GVars.Damage.Right_Count;
                GVars.Damage.log_DefendersKilledTotal = GVars.Damage.Left_KilledTotal;
                Create_logEntry(1, 1); // right
            }

            if (Mode == 0)
            {
                // A wait leaves the previous strike's roll in log_DamageRoll; it is not counted again.
                if (GVars.Damage.log_Morale != -1)
                    SimRollUpdate(1, (int)GVars.Damage.log_DamageRoll);

                if (GVars.Damage.log_Morale == -1)
                    GVars.Damage.Right_BadMorale++;

                dSim_Right_LogPanel.Children.Add(Build_logLine(0));
                dsim_Right_ScrollViewer.ScrollToBottom();
            }

            // Right wins here; the left stack's Dead entry carries the left side index.
            if (GVars.Damage.Left_Count == 0)
            {
                // Increase Right Wins if Left Wiped Out
                Create_logEntry(0, -1); // left -> empty entry

                if (Mode == 0)
                {
                    GVars.Damage.Right_SimWins++;
                    dSim_Left_LogPanel.Children.Add(Build_logLine(-1));
                    dsim_Left_ScrollViewer.ScrollToBottom();

                    GVars.Damage.BattleEnded = true;
                    SimAfterRound(true);
                    GVars.HideTriggers = true;
                    Restore_CreatureInputs();
                    GVars.HideTriggers = false;
                }
                return 11; // End Battle!
            }

            // Check for morale only if the unit is not waiting
            if (!DoneLeft)
            {
                // This extra-strike loop mirrors the left one and feeds the same global streak
                // counters.
                int MoraleVars;
                int MoraleStack = 0;

                do
                {
                    MoraleVars = GetMorale(1, RightId);
                    if (MoraleVars == 1) // It's a 1
                    {
                        MoraleStack++;
                        GVars.Damage.Morales = GVars.Damage.Morales + 1; // global stats

                        if (MoraleStack == 2)
                        {
                            GVars.Damage.DoubleMorales = GVars.Damage.DoubleMorales + 1;
                        }
                        if (MoraleStack == 3)
                        {
                            GVars.Damage.TripleMorales = GVars.Damage.TripleMorales + 1;
                        }
                        if (MoraleStack == 4)
                        {
                            GVars.Damage.QuadMorales = GVars.Damage.QuadMorales + 1;
                        }
                        if (MoraleStack == 5)
                        {
                            GVars.Damage.QuintMorales = GVars.Damage.QuintMorales + 1;
                        }

                        GVars.Damage.log_Morale = 1;

                        SimAttack(Mode, RightId, LeftId, 1);
                        GVars.Damage.log_AttackerCount = GVars.Damage.Right_Count;
                        GVars.Damage.log_DefendersKilledTotal = GVars.Damage.Left_KilledTotal;
                        Create_logEntry(1, 1); // right side

                        if (Mode == 0)
                        {
                            SimRollUpdate(1, (int)GVars.Damage.log_DamageRoll);

                            if (GVars.Damage.log_Morale == 1)
                                GVars.Damage.Right_GoodMorale++;

                            dSim_Right_LogPanel.Children.Add(Build_logLine(0));
                            dsim_Right_ScrollViewer.ScrollToBottom();
                        }
                    }

                    if (GVars.Damage.Left_Count == 0)
                    {
                        // Increase Right Wins if Left Wiped Out
                        Create_logEntry(0, -1); // left side -> empty entry

                        if (Mode == 0)
                        {
                            GVars.Damage.Right_SimWins++;
                            dSim_Left_LogPanel.Children.Add(Build_logLine(-1));
                            dsim_Left_ScrollViewer.ScrollToBottom();

                            GVars.Damage.BattleEnded = true;
                            SimAfterRound(true);
                            GVars.HideTriggers = true;
                            Restore_CreatureInputs();
                            GVars.HideTriggers = false;
                        }
                        return 11; // End Battle!
                    }

                    if (MoraleVars != 1)
                    {
                        break;
                    }

                } while (GVars.Damage.MoraleStreak);
            }
            else
            {
                GVars.Damage.log_Morale = 0;
            }

            // Mode 0 refreshes the result boxes after a full round that ended without a wipe-out.
            if (Mode == 0)
            { SimAfterRound(true); }

            if (Mode != 2)
            {
                // Modes 0 and 1 call CalcDamage after every round that ends without a wipe-out;
                // mode 2 never does here.
                CalcDamage();
            }
            return 0;
        }

        private void PrepareBattle()
        {

            // Starts a new battle. Inputs are restored with HideTriggers held true, the pools and
            // remainders are zeroed, BattleCounter goes up and RoundCounter is set to 1.
            // CalcDamage runs last, after those resets.
            GVars.HideTriggers = true;
            Restore_CreatureInputs();
            GVars.HideTriggers = false;

            // Reset Counter Stuff
            GVars.Damage.Left_SimHp = 0;
            GVars.Damage.Right_SimHp = 0;
            GVars.Damage.Left_SimHpRemainder = 0;
            GVars.Damage.Right_SimHpRemainder = 0;
            GVars.Damage.BattleCounter = GVars.Damage.BattleCounter + 1;
            GVars.Damage.RoundCounter = 1;

            CalcDamage();
        }

        private void SimBattle()
        {
            // Clears both panels and plays mode 1 rounds until a wipe-out. The log is replayed for
            // the current BattleCounter before PrepareBattle advances it; reversing these two
            // calls would replay the wrong battle id.
            dSim_Left_LogPanel.Children.Clear();
            dSim_Right_LogPanel.Children.Clear();

            GVars.Damage.Left_KilledTotal = 0;
            GVars.Damage.Right_KilledTotal = 0;

            // Fighting Round
            while (SimRound(1) < 2)
            {
            }

            // Fill stats
            CalcAfterBattleStats(GVars.Damage.BattleCounter);

            PrepareBattle();
            // PrepareBattle leaves round 1 for a round that does not count up; the next round here
            // counts up, so it starts from 0 as after PrepareSim.
            GVars.Damage.RoundCounter = 0;
            // The log id follows the BattleCounter that PrepareBattle just advanced, ready for the
            // next battle.
            GVars.Damage.log_BattleId = GVars.Damage.BattleCounter; // log
        }

        private void SimAll()
        {
            // Nothing runs unless both simulator slots hold a creature id other than -1.
            int LeftId = GVars.Surrender.CreatureSlotId[7];
            int RightId = GVars.Surrender.CreatureSlotId[8];

            if (LeftId == -1 || RightId == -1)
                return;

            // Restore and Reset
            Restore_CreatureInputs();
            PrepareSim();
            CalcDamage();

            // Empty or non-numeric text in the battle count box ends the run without simulating.
            // Damage_Input_Changed keeps a whole number in the two stack count boxes.
            int totalBattles;
            if (!int.TryParse(dSim_BattleInput.Text, out totalBattles))
                return;
            // The start counts are kept so every battle can begin from the same stacks.
            int startCountLeft = int.Parse(dsLeft_UpperInput.Text);
            int startCountRight = int.Parse(dsRight_UpperInput.Text);

            GVars.Damage.Left_Count = startCountLeft;
            GVars.Damage.Right_Count = startCountRight;

            // Fill just needed values
            int HpSum = int.Parse(GLists.CrData[LeftId].Health);
            // Each pool starts at per-creature health times count, e.g. 20 × 10 = 200. Health is
            // parsed from the creature table's text each time.
            GVars.Damage.Left_SimHp = HpSum * GVars.Damage.Left_Count;
            HpSum = int.Parse(GLists.CrData[RightId].Health);
            GVars.Damage.Right_SimHp = HpSum * GVars.Damage.Right_Count;

            // Each battle runs mode 2 rounds until a wipe-out, then counts and pools are rebuilt
            // from the start values. BattleCounter becomes i + 1 after battle i, and SimRound
            // copies it into log_BattleId, so later battles are logged under ids 1, 2 and so on.
            for (int i = 0; i < totalBattles; i++)
            {
                // Battle Loop
                int result = 0;
                GVars.Damage.Left_KilledTotal = 0;
                GVars.Damage.Right_KilledTotal = 0;

                while (result < 2) //Fighting Round
                {
                    result = SimRound(2);
                }

                //Restore One
                GVars.Damage.BattleCounter = i + 1;
                // Mode 2 never calls PrepareBattle, so the 0 here becomes round 1 through
                // SimRound's increment.
                GVars.Damage.RoundCounter = 0;

                // Reset Counter Stuff
                GVars.Damage.Left_SimHp = 0;
                GVars.Damage.Right_SimHp = 0;
                GVars.Damage.Left_SimHpRemainder = 0;
                GVars.Damage.Right_SimHpRemainder = 0;

                //Restore Two
                GVars.Damage.Left_Count = startCountLeft;
                GVars.Damage.Right_Count = startCountRight;
                HpSum = int.Parse(GLists.CrData[LeftId].Health);
                GVars.Damage.Left_SimHp = HpSum * GVars.Damage.Left_Count;
                HpSum = int.Parse(GLists.CrData[RightId].Health);
                GVars.Damage.Right_SimHp = HpSum * GVars.Damage.Right_Count;
                GVars.Damage.log_BattleId = GVars.Damage.BattleCounter; // log
            }

            // Fill all stats
            CalcAllStats();
        }

        /// <summary>
        /// Only kills and damage are zeroed here. Wins, high rolls, morale and luck counters keep
        /// adding onto the values they already hold. Luck is not read from the log, because
        /// CalcSimAttackDamage has already counted it for every strike.
        /// </summary>
        private void CalcAfterBattleStats(int BattleId)
        {
            // Kills and damage are rebuilt only from entries whose BattleId matches, in log order.
            // Each one becomes a panel line through Build_logLine_All: -1 for a death, 0 for a
            // wait and 1 for a strike.
            GVars.Damage.Left_SimKills = 0;
            GVars.Damage.Right_SimKills = 0;
            GVars.Damage.Left_SimDamage = 0;
            GVars.Damage.Right_SimDamage = 0;

            for (int i = 0; i < GLists.BattleLog.Count; i++)
            {

                if (GLists.BattleLog[i].BattleId == BattleId)
                {
                    TextBlock line = new TextBlock();

                    if (GLists.BattleLog[i].Dead)
                    {
                        line = Build_logLine_All(-1, i);
                    }
                    else if (GLists.BattleLog[i].Morale == -1)
                    {
                        line = Build_logLine_All(0, i);
                    }
                    else
                    {
                        line = Build_logLine_All(1, i);
                    }

                    if (GLists.BattleLog[i].Side == 0)
                    {
                        dSim_Left_LogPanel.Children.Add(line);

                        // Wait and death entries store DamageRoll -1, so only strikes reach
                        // SimRollUpdate.
                        if (GLists.BattleLog[i].DamageRoll >= 0)
                        {
                            SimRollUpdate(0, (int)GLists.BattleLog[i].DamageRoll);
                        }

                        // A Dead entry on side 0 records the left stack dying, so it credits a win
                        // to the right side.
                        if (GLists.BattleLog[i].Dead)
                            GVars.Damage.Right_SimWins++;
                        GVars.Damage.Left_SimKills += GLists.BattleLog[i].DefenderKills;
                        GVars.Damage.Left_SimDamage += GLists.BattleLog[i].AttackerDamage;

                        // Morale 1 counts as good and -1 as bad. Death entries store 0 and count
                        // as neither.
                        if (GLists.BattleLog[i].Morale > 0)
                            GVars.Damage.Left_GoodMorale++;
                        else if (GLists.BattleLog[i].Morale < 0)
                            GVars.Damage.Left_BadMorale++;
                    }
                    else
                    {
                        dSim_Right_LogPanel.Children.Add(line);

                        if (GLists.BattleLog[i].DamageRoll >= 0)
                        {
                            SimRollUpdate(1, (int)GLists.BattleLog[i].DamageRoll);
                        }

                        if (GLists.BattleLog[i].Dead)
                            GVars.Damage.Left_SimWins++;
                        GVars.Damage.Right_SimKills += GLists.BattleLog[i].DefenderKills;
                        GVars.Damage.Right_SimDamage += GLists.BattleLog[i].AttackerDamage;

                        if (GLists.BattleLog[i].Morale > 0)
                            GVars.Damage.Right_GoodMorale++;
                        else if (GLists.BattleLog[i].Morale < 0)
                            GVars.Damage.Right_BadMorale++;
                    }
                }
            }

            dsim_Left_ScrollViewer.ScrollToBottom();
            dsim_Right_ScrollViewer.ScrollToBottom();

            SimAfterRound(true);
        }

        private void CalcAllStats()
        {
            // Does the same tally as CalcAfterBattleStats, but over every entry in BattleLog with
            // no BattleId filter and no panel lines.
            GVars.Damage.Left_SimKills = 0;
            GVars.Damage.Right_SimKills = 0;
            GVars.Damage.Left_SimDamage = 0;
            GVars.Damage.Right_SimDamage = 0;

            for (int i = 0; i < GLists.BattleLog.Count; i++)
            {
                if (GLists.BattleLog[i].Side == 0)
                {
                    if (GLists.BattleLog[i].DamageRoll >= 0)
                    {
                        SimRollUpdate(0, (int)GLists.BattleLog[i].DamageRoll);
                    }

                    // As in the per-battle pass, a side 0 death entry is a win for the right side.
                    if (GLists.BattleLog[i].Dead)
                        GVars.Damage.Right_SimWins++;
                    GVars.Damage.Left_SimKills += GLists.BattleLog[i].DefenderKills;
                    GVars.Damage.Left_SimDamage += GLists.BattleLog[i].AttackerDamage;

                    if (GLists.BattleLog[i].Morale > 0)
                        GVars.Damage.Left_GoodMorale++;
                    else if (GLists.BattleLog[i].Morale < 0)
                        GVars.Damage.Left_BadMorale++;
                }
                else
                {
                    if (GLists.BattleLog[i].DamageRoll >= 0)
                    {
                        SimRollUpdate(1, (int)GLists.BattleLog[i].DamageRoll);
                    }

                    // A side 1 death entry is a win for the left side.
                    if (GLists.BattleLog[i].Dead)
                        GVars.Damage.Left_SimWins++;

                    GVars.Damage.Right_SimKills += GLists.BattleLog[i].DefenderKills;
                    GVars.Damage.Right_SimDamage += GLists.BattleLog[i].AttackerDamage;

                    if (GLists.BattleLog[i].Morale > 0)
                        GVars.Damage.Right_GoodMorale++;
                    else if (GLists.BattleLog[i].Morale < 0)
                        GVars.Damage.Right_BadMorale++;
                }
            }

            dsim_Left_ScrollViewer.ScrollToBottom();
            dsim_Right_ScrollViewer.ScrollToBottom();

            // The results are shown once, after the whole log has been summed.
            SimAfterRound(true);
        }

        private void Create_logEntry(int Side, int Mode)
        {
            // Builds one LogValues record from the current log_ fields. Mode -1 is a death entry,
            // mode 0 a wait, and any other value a full strike. Only the death entry takes Side
            // from the argument; the other two take log_Side, so callers set log_Side first.
            if (Mode == -1) // died
            {
                // DefenderId here is the log_DefenderId left by the killing strike. Example: after
                // the left strike wipes out the right stack, it holds RightId.
                GLists.BattleLog.Add(new LogValues
                {
                    Side = Side,
                    BattleId = GVars.Damage.log_BattleId,
                    RoundId = GVars.Damage.log_RoundId,
                    DefenderId = GVars.Damage.log_DefenderId,
                    Morale = 0,
                    DamageRoll = -1,
                    Dead = true
                });

            }
            else if (Mode == 0) // waited
            {
                // The -1 DamageRoll lets the stat passes skip roll tallies for waits.
                GLists.BattleLog.Add(new LogValues
                {
                    Side = GVars.Damage.log_Side,
                    BattleId = GVars.Damage.log_BattleId,
                    RoundId = GVars.Damage.log_RoundId,
                    AttackerId = GVars.Damage.log_AttackerId,
                    AttackerCount = GVars.Damage.log_AttackerCount,
                    Morale = GVars.Damage.log_Morale,
                    DamageRoll = -1,
                    Dead = false
                });

            }
            else
            {
                // Luck and DamageRoll are the values CalcSimAttackDamage left for this strike.
                GLists.BattleLog.Add(new LogValues

                {
                    Side = GVars.Damage.log_Side,
                    BattleId = GVars.Damage.log_BattleId,
                    RoundId = GVars.Damage.log_RoundId,
                    AttackerId = GVars.Damage.log_AttackerId,
                    AttackerCount = GVars.Damage.log_AttackerCount,
                    AttackerDamage = GVars.Damage.log_AttackerDamage,
                    DefenderId = GVars.Damage.log_DefenderId,
                    DefenderKills = GVars.Damage.log_DefenderKills,
                    DefendersKilledTotal = GVars.Damage.log_DefendersKilledTotal,
                    DamageRoll = GVars.Damage.log_DamageRoll,
                    Morale = GVars.Damage.log_Morale,
                    Luck = GVars.Damage.log_Luck,
                    Dead = false
                });

            }

        }

        #endregion
        // Damage Sim-related Functions Ends Here
    }
}
