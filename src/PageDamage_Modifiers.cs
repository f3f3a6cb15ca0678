/*******************************************************************************
*                                                                              *
*   PageDamage_Modifiers.cs -                                                  *
*                                                                              *
*   Desc: Source code for the 'PageDamage' class. This page handles all of the *
*   damage calculation for both sides of the field in the damage section of    *
*   the program. This page utilizes many helper functions.                     *
*                                                                              *
*******************************************************************************/

using System;
using System.Windows;
using System.Windows.Controls;


namespace h3assist
{
    public partial class PageDamage : Page
    {

        #region Misc Methods for Handling Damage Calculations

        /// <summary>
        /// Returns a fractional bonus for one skill and one side, read from GVars.Damage. For
        /// skills 0 to 2, side 0 reads the Left_ fields and any other side value reads the Right_
        /// fields. Skills 3 to 5 repeat the same tables but read the opposite side's fields. Any
        /// Skill outside 0 to 5, and any level outside the cases listed, leaves the result at 0.
        /// </summary>
        private double GetSkillModifier(int Skill, int side)
        {
            // Stays 0 when no case below assigns it, so an unknown skill or an out-of-range level
            // yields no bonus rather than an error.
            double value = 0;

            switch (Skill)
            {
                case 0:
                    int Leveloffensive;
                    if (side == 0)
                    {
                        Leveloffensive = GVars.Damage.Left_OffLevel;
                    }
                    else
                    {
                        Leveloffensive = GVars.Damage.Right_OffLevel;
                    }

                    // Each level adds 0.10, so level 2 returns 0.20 and level 3 returns 0.30. A
                    // level outside 0 to 3 matches no case and the result stays 0.
                    switch (Leveloffensive)
                    {
                        case 0: value = 0;
                            break;

                        case 1: value = .1;
                            break;

                        case 2: value = .20;
                            break;

                        case 3: value = .30;
                            break;
                    }
                    break;

                // Skill 1 reads the ArmLevel fields into ArcheryLevel and uses a smaller table
                // that steps by 0.05 per level, topping out at 0.15 for level 3.
                case 1:
                    int ArcheryLevel;
                    if (side == 0)
                    {
                        ArcheryLevel = GVars.Damage.Left_ArmLevel;
                    }
                    else
                    {
                        ArcheryLevel = GVars.Damage.Right_ArmLevel;
                    }

                    switch (ArcheryLevel)
                    {
                        case 0: value = 0;
                            break;

                        case 1: value = .05;
                            break;

                        case 2: value = .10;
                            break;

                        case 3: value = .15;
                            break;
                    }
                    break;

                // Skill 2 builds its result from three parts: a base value chosen by ArhLevel, an
                // optional scaling by the side's LevelInput, and flat bonuses from the three Arch
                // flags.
                case 2:

                    bool arch1;
                    bool arch2;
                    bool arch3;
                    int ArchLevel;

                    if (side == 0)
                    {
                        arch1 = GVars.Damage.Left_Arch1;
                        arch2 = GVars.Damage.Left_Arch2;
                        arch3 = GVars.Damage.Left_Arch3;
                        ArchLevel = GVars.Damage.Left_ArhLevel;
                    }
                    else
                    {
                        arch1 = GVars.Damage.Right_Arch1;
                        arch2 = GVars.Damage.Right_Arch2;
                        arch3 = GVars.Damage.Right_Arch3;
                        ArchLevel = GVars.Damage.Right_ArhLevel;
                    }

                    // The three flags add independently of each other. With all three set the
                    // total is 0.05 + 0.10 + 0.15 = 0.30, and with only Arch2 set it is 0.10.
                    double ArchTotalBonus = 0;
                    if (arch1) ArchTotalBonus += 0.05;
                    if (arch2) ArchTotalBonus += 0.10;
                    if (arch3) ArchTotalBonus += 0.15;

                    // With ArhLevel 0 or below this whole block is skipped, so the flag bonuses
                    // are never added and the result stays 0 even when flags are set.
                    if (ArchLevel > 0)
                    {
                        switch (ArchLevel)
                        {
                            case 1:
                                value = .10;
                                break;

                            case 2:
                                value = .25;
                                break;

                            case 3:
                                value = .50;
                                break;
                        }

                        // When the side's ArhSpec flag is on, the base value grows by 5% per point
                        // of that side's LevelInput. For example, level 3 gives a base of 0.50;
                        // with LevelInput 10 it becomes 0.50 * 1.5 = 0.75, and with all three
                        // flags set the total is 1.05. The flag bonus is added after scaling, so
                        // it is never multiplied.
                        if (side == 0 ? GVars.Damage.Left_ArhSpec : GVars.Damage.Right_ArhSpec) value *= (1 + .05 * (side == 0 ? GVars.Damage.Left_LevelInput : GVars.Damage.Right_LevelInput));
                        value += ArchTotalBonus;
                    }
                    Console.WriteLine(value);
                    break;

                // Skill 3 uses the same 0.10-per-level table as skill 0 but swaps sides: side 0
                // reads Right_OffLevel and any other side reads Left_OffLevel.
                case 3:
                    int LevelOffensive;
                    if (side == 0)
                    {
                        LevelOffensive = GVars.Damage.Right_OffLevel;
                    }
                    else
                    {
                        LevelOffensive = GVars.Damage.Left_OffLevel;

                    }

                    switch (LevelOffensive)
                    {
                        case 0: value = 0;
                            break;

                        case 1: value = .1;
                            break;

                        case 2: value = .20;
                            break;

                        case 3: value = .30;
                            break;
                    }
                    break;

                // Skill 4 mirrors skill 1 with the sides swapped, so side 0 gets the
                // 0.05-per-level value of Right_ArmLevel.
                case 4:
                    int ArForcLevel;
                    if (side == 0)
                    {
                        ArForcLevel = GVars.Damage.Right_ArmLevel;
                    }
                    else
                    {
                        ArForcLevel = GVars.Damage.Left_ArmLevel;
                    }

                    switch (ArForcLevel)
                    {
                        case 0: value = 0;
                            break;

                        case 1: value = .05;
                            break;

                        case 2: value = .10;
                            break;

                        case 3: value = .15;
                            break;
                    }
                    break;

                // Skill 5 mirrors skill 2 with the sides swapped: side 0 reads the Right_ Arch
                // flags and Right_ArhLevel.
                case 5:

                    bool archforc1;
                    bool archforc2;
                    bool archforc3;
                    int ArchforcLevel;

                    if (side == 0)
                    {
                        archforc1 = GVars.Damage.Right_Arch1;
                        archforc2 = GVars.Damage.Right_Arch2;
                        archforc3 = GVars.Damage.Right_Arch3;
                        ArchforcLevel = GVars.Damage.Right_ArhLevel;
                    }
                    else
                    {
                        archforc1 = GVars.Damage.Left_Arch1;
                        archforc2 = GVars.Damage.Left_Arch2;
                        archforc3 = GVars.Damage.Left_Arch3;
                        ArchforcLevel = GVars.Damage.Left_ArhLevel;
                    }

                    double ArchTotal = 0;
                    if (archforc1) ArchTotal += 0.05;
                    if (archforc2) ArchTotal += 0.10;
                    if (archforc3) ArchTotal += 0.15;

                    if (ArchforcLevel > 0)
                    {
                        switch (ArchforcLevel)
                        {
                            case 1:
                                value = .10;
                                break;

                            case 2:
                                value = .25;
                                break;

                            case 3:
                                value = .50;
                                break;
                        }

                        // Unlike skill 2, the LevelInput scaling here needs both the opposite
                        // side's ArhSpec flag and GVars.Damage.Center_RangedRetal. When
                        // Center_RangedRetal is off, the base table value is used unscaled before
                        // the flag bonus is added; for example, level 2 with Arch1 set gives 0.25
                        // + 0.05 = 0.30.
                        if ((side == 0 ? GVars.Damage.Right_ArhSpec : GVars.Damage.Left_ArhSpec) && GVars.Damage.Center_RangedRetal) value *= (1 + .05 * (side == 0 ? GVars.Damage.Right_LevelInput : GVars.Damage.Left_LevelInput));
                        value += ArchTotal;
                    }
                    break;

            }
            return value;
        }

        /// <summary>
        /// Returns an integer tied to one spell id, chosen by the matching magic-school level of
        /// one side. Side 1 reads the Left_ fields and any other Side reads the Right_ fields, the
        /// reverse of the convention in GetSkillModifier. Levels 0 and 1 always give the same
        /// result. Any level outside 0 to 3, and any SpellId outside 1 to 12, returns 0.
        /// </summary>
        private int GetSpellBonus(int Side, int Id, int SpellId)
        {
            int Level = 0;

            switch (SpellId)
            {
                case 1:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Water;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Water;
                    }

                    // Spell 1 works from the creature's Maxdamage text in GLists.CrData, indexed
                    // by Id. Levels 0 and 1 return it unchanged and levels 2 and 3 return it plus
                    // 1, so a maximum of 5 becomes 6. int.Parse throws if the stored text is not
                    // an integer.
                    switch (Level)
                    {
                        case 0:
                            return int.Parse(GLists.CrData[Id].Maxdamage);
                        case 1:
                            return int.Parse(GLists.CrData[Id].Maxdamage);
                        case 2:
                            return int.Parse(GLists.CrData[Id].Maxdamage) + 1;
                        case 3:
                            return int.Parse(GLists.CrData[Id].Maxdamage) + 1;
                        default:
                            return 0;
                    }//swich

                case 2:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Fire;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Fire;
                    }

                    // Spell 2 lowers Mindamage by 1 at levels 2 and 3, but a minimum of exactly 1
                    // is returned unchanged. For example, a minimum of 3 returns 2 and a minimum
                    // of 1 stays 1. Like spell 1, this reads CrData by Id and parses the text with
                    // int.Parse.
                    int dmgmin = int.Parse(GLists.CrData[Id].Mindamage);
                    switch (Level)
                    {
                        case 0: return dmgmin;
                        case 1: return dmgmin;
                        case 2: if (dmgmin == 1) return dmgmin;
                            return dmgmin - 1;
                        case 3: if (dmgmin == 1) return dmgmin;
                            return dmgmin - 1;
                        default: return 0;
                    }//switch

                case 3:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Fire;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Fire;
                    }

                    // Spells 3 to 7 return flat values that double from levels 0 and 1 to levels 2
                    // and 3. Each case picks the Fire, Air, Water or Earth level shown in its own
                    // branch; for example, spell 5 returns 2 or 4 from the Water level.
                    switch (Level)
                    {
                        case 0: return 3;
                        case 1: return 3;
                        case 2: return 6;
                        case 3: return 6;
                        default: return 0;
                    }//switch

                case 4:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Air;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Air;
                    }
                    switch (Level)
                    {
                        case 0: return 3;
                        case 1: return 3;
                        case 2: return 6;
                        case 3: return 6;
                        default: return 0;
                    }//switch

                case 5:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Water;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Water;
                    }
                    switch (Level)
                    {
                        case 0: return 2;
                        case 1: return 2;
                        case 2: return 4;
                        case 3: return 4;
                        default: return 0;
                    }//switch

                case 6:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Earth;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Earth;
                    }
                    switch (Level)
                    {
                        case 0: return 3;
                        case 1: return 3;
                        case 2: return 6;
                        case 3: return 6;
                        default: return 0;
                    }//switch

                case 7:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Water;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Water;
                    }

                    switch (Level)
                    {
                        case 0: return 3;
                        case 1: return 3;
                        case 2: return 6;
                        case 3: return 6;
                        default: return 0;
                    }//switch

                case 8:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Air;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Air;
                    }
                    // Spell 8 rises by one per level above 1, giving 3, 3, 4 and 5 for levels 0 to
                    // 3.
                    switch (Level)
                    {
                        case 0: return 3;
                        case 1: return 3;
                        case 2: return 4;
                        case 3: return 5;
                        default: return 0;
                    }//switch

                case 9:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Fire;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Fire;
                    }
                    // Spell 9 is read from the Fire level and rises to 150 at level 2 and 200 at
                    // level 3, so level 3 doubles the level 0 value of 100.
                    switch (Level)
                    {
                        case 0: return 100;
                        case 1: return 100;
                        case 2: return 150;
                        case 3: return 200;
                        default: return 0;
                    }//switch

                case 10:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Earth;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Earth;
                    }
                    // Spell 10 follows the doubling pattern on the Earth level: 15 for levels 0
                    // and 1, 30 for levels 2 and 3.
                    switch (Level)
                    {
                        case 0: return 15;
                        case 1: return 15;
                        case 2: return 30;
                        case 3: return 30;
                        default: return 0;
                    }//switch

                case 11:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Air;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Air;
                    }
                    // Spell 11 doubles on the Air level from 25 to 50 at level 2 and above.
                    switch (Level)
                    {
                        case 0: return 25;
                        case 1: return 25;
                        case 2: return 50;
                        case 3: return 50;
                        default: return 0;
                    }//switch

                case 12:
                    if (Side == 1)
                    {
                        Level = GVars.Damage.Left_Fire;
                    }
                    else
                    {
                        Level = GVars.Damage.Right_Fire;
                    }
                    // Spell 12 is the only table that falls as the level rises: 50 at levels 0 and
                    // 1, 25 at level 2 and 0 at level 3.
                    switch (Level)
                    {
                        case 0: return 50;
                        case 1: return 50;
                        case 2: return 25;
                        case 3: return 0;
                        default: return 0;
                    }//switch

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Linear search of ExLists.StrikesTwiceList. Returns true as soon as any entry's Id equals
        /// AttackerId, and false when there is no match or the list is empty.
        /// </summary>
        private bool Get_StrikesTwice(int AttackerId)
        {
            for (int i = 0; i < ExLists.StrikesTwiceList.Count; i++)
            {
                if (AttackerId == ExLists.StrikesTwiceList[i].Id)
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Only the first HateList entry whose Id matches the attacker and whose HatesId matches
        /// the defender counts; its Effect is returned divided by 100, so an Effect of 50 gives
        /// 0.5. With no matching pair the result is 0.
        /// </summary>
        private double GetHateModifier(int AttackerId, int DefenderId)
        {
            double FinalMultiplier = 0;
            for (int i = 0; i < ExLists.HateList.Count; i++)
            {
                if (AttackerId == ExLists.HateList[i].Id && DefenderId == ExLists.HateList[i].HatesId)
                {
                    FinalMultiplier = ExLists.HateList[i].Effect;
                    return (FinalMultiplier / 100);
                }
            }
            return FinalMultiplier;
        }

        // Returns a multipler that will be applied on the attack calculation
        private double GetAttackStatModifier(int AttackerId, int DefenderId)
        {
            // Starts at 100, a multiplier of 1.0 once divided. The loop does not stop on a match,
            // so when several entries share AttackerId, the last one in ReducesAttackList wins.
            double AttackStat = 100; // Modified by handlers
            for (int i = 0; i < ExLists.ReducesAttackList.Count; i++)
            {
                if (AttackerId == ExLists.ReducesAttackList[i].Id)
                {
                    AttackStat = ExLists.ReducesAttackList[i].Effect;
                }
            }
            // An Effect of 80 gives 0.8, and with no match the result is 1.0.
            return AttackStat / 100;
        }

        // Returns a multipler that will be applied on the defense calculation
        private double GetDefenseStatModifier(int AttackerId, int DefenderId)
        {
            // Same lookup as GetAttackStatModifier over ReducesDefenseList, also keyed on
            // AttackerId. The last matching entry wins, and no match gives 1.0.
            double DefenseStat = 100; // Modified by handlers
            for (int i = 0; i < ExLists.ReducesDefenseList.Count; i++)
            {
                if (AttackerId == ExLists.ReducesDefenseList[i].Id)
                {
                    DefenseStat = ExLists.ReducesDefenseList[i].Effect;
                }
            }
            return DefenseStat / 100;
        }

        /// <summary>
        /// Linear search of NoRetaliationList by AttackerId. Returns true on the first match, and
        /// false for an empty list or no match.
        /// </summary>
        private bool Get_NoRetaliation(int AttackerId)
        {
            for (int i = 0; i < ExLists.NoRetaliationList.Count; i++)
            {
                if (AttackerId == ExLists.NoRetaliationList[i].Id)
                {
                    return true;
                }
            }
            return false;
        }

        // Handles whether or not a Ranged attacker incurs a penalty from Melee retaliation
        private double GetRanged_NoMeleePenalty(int AttackerId)
        {
            // Lookup order matters here. A listed attacker returns its entry's Effect as stored
            // before Center_RangedRetal is checked, so the flag only affects attackers not in the
            // list. An unlisted attacker returns 0 when the flag is set, and 50 / 100 = 0.5
            // otherwise.
            double Effect = 50; // default 

            for (int i = 0; i < ExLists.Ranged_NoMeleePenaltyList.Count; i++)
            {
                if (AttackerId == ExLists.Ranged_NoMeleePenaltyList[i].Id)
                {
                    Effect = ExLists.Ranged_NoMeleePenaltyList[i].Effect; // Takes as parameter
                    return Effect;
                }
            }

            if (GVars.Damage.Center_RangedRetal) // Handle retaliation changing
            {
                return 0;
            }

            return (Effect / 100); // Normal
        }

        // Handles whether or not a Ranged attacker incurs a penalty from obstacle
        private double GetRanged_NoObstaclePenalty(int AttackerId)
        {
            // A listed attacker returns the first matching entry's Effect as stored. Any other
            // attacker gets the default 50 / 100 = 0.5. No GVars flag is consulted here.
            double Effect = 50; // default 

            for (int i = 0; i < ExLists.Ranged_NoObstaclePenaltyList.Count; i++)
            {
                if (AttackerId == ExLists.Ranged_NoObstaclePenaltyList[i].Id)
                {
                    Effect = ExLists.Ranged_NoObstaclePenaltyList[i].Effect; // Takes as parameter
                    return Effect;
                }
            }
            return (Effect / 100); // Normal
        }

        // Handles whether or not a Ranged attacker incurs a penalty from range
        private double GetRanged_NoRangePenalty(int AttackerId)
        {
            // Same pattern as the obstacle lookup, over Ranged_NoRangePenaltyList: a listed
            // attacker gets its stored Effect, and everyone else gets 0.5.
            double Effect = 50; // default 

            for (int i = 0; i < ExLists.Ranged_NoRangePenaltyList.Count; i++)
            {
                if (AttackerId == ExLists.Ranged_NoRangePenaltyList[i].Id)
                {
                    Effect = ExLists.Ranged_NoRangePenaltyList[i].Effect; // Takes as parameter
                    return Effect;
                }
            }
            return (Effect / 100); // Normal
        }

        /// <summary>
        /// Returns the first matching MindImmuneList entry's Effect divided by 100, so an Effect of
        /// 100 gives 1.0. Returns 0 when DefenderId is not listed.
        /// </summary>
        private double Get_MindImmune(int DefenderId)
        {
            double MindImmuneValue = 0;
            for (int i = 0; i < ExLists.MindImmuneList.Count; i++)
            {
                if (DefenderId == ExLists.MindImmuneList[i].Id)
                {
                    MindImmuneValue = ExLists.MindImmuneList[i].Effect;
                    return (MindImmuneValue / 100);
                }
            }
            return MindImmuneValue;
        }

        /// <summary>
        /// Same lookup as Get_MindImmune over MagicImmuneList: the first match gives Effect / 100,
        /// and an unlisted defender gives 0.
        /// </summary>
        private double Get_MagicImmune(int DefenderId)
        {
            double MagicResistanceValue = 0;
            for (int i = 0; i < ExLists.MagicImmuneList.Count; i++)
            {
                if (DefenderId == ExLists.MagicImmuneList[i].Id)
                {
                    MagicResistanceValue = ExLists.MagicImmuneList[i].Effect;
                    return (MagicResistanceValue / 100);
                }
            }
            return MagicResistanceValue;
        }

        // Checks to see if the creature retaliates
        private bool Get_Revenge(int DefenderId)
        {
            // Keyed on DefenderId, not the attacker. Stops at the first match, and an empty
            // RevengeList gives false.
            for (int i = 0; i < ExLists.RevengeList.Count; i++)
            {
                if (DefenderId == ExLists.RevengeList[i].Id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when DefenderId appears anywhere in BlessImmuneList, and false for an empty
        /// list.
        /// </summary>
        private bool Get_BlessImmune(int DefenderId)
        {
            for (int i = 0; i < ExLists.BlessImmuneList.Count; i++)
            {
                if (DefenderId == ExLists.BlessImmuneList[i].Id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same membership test as Get_BlessImmune, against CurseImmuneList.
        /// </summary>
        private bool Get_CurseImmune(int DefenderId)
        {
            for (int i = 0; i < ExLists.CurseImmuneList.Count; i++)
            {
                if (DefenderId == ExLists.CurseImmuneList[i].Id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes any creature id, not only a defender, and tests it against the Id of each
        /// NoMoraleList entry.
        /// </summary>
        private bool GetMoraleImmune(int Id)
        {
            for (int i = 0; i < ExLists.NoMoraleList.Count; i++)
            {
                if (Id == ExLists.NoMoraleList[i].Id) return true;
            }
            return false;
        }

        #endregion

        #region Handlers for Input Elements
        /// <summary>
        /// Recomputes after a modifier change in the same order Damage_Input_Changed uses:
        /// PrepareSim first, then CalcDamage. This path skips CalcSurrender.
        /// </summary>
        private void DmgModifiersChanged()
        {
            PrepareSim();
            CalcDamage();
        }

        /// <summary>
        /// Shared handler for the damage page's text boxes, dispatched on the sender's Name. Each
        /// case checks the text with int.TryParse and a lower bound. On success it stores the value
        /// in GVars; otherwise it restores the last stored value into the box and selects it. The
        /// recalculation at the end runs in both outcomes.
        /// </summary>
        private void Damage_Input_Changed(object sender, RoutedEventArgs e)
        {
            // While HideTriggers is set, the handler returns before reading the sender, so no
            // value is stored and nothing is recalculated.
            if (GVars.HideTriggers) return;

            // Slot 7 pairs with the left count and slot 8 with the right count, matching the
            // dsInput indexes used below.
            int CenterA = GVars.Surrender.CreatureSlotId[7];
            int CenterB = GVars.Surrender.CreatureSlotId[8];

            // The as-cast yields null for a sender that is not a TextBox, and reading Name then
            // throws NullReferenceException.
            TextBox ModifiedTextBox = sender as TextBox;
            string TextBoxName = ModifiedTextBox.Name;
            switch (TextBoxName)
            {
                case "dsLeft_UpperInput":
                    bool isTextNumericLeftBmpCount; int LeftBmpCount;
                    isTextNumericLeftBmpCount = int.TryParse(ModifiedTextBox.Text, out LeftBmpCount);
                    // The non-short-circuit & evaluates both operands. When TryParse fails,
                    // LeftBmpCount is 0, so the check fails either way. Counts must be at least 1.
                    if (LeftBmpCount >= 1 & isTextNumericLeftBmpCount)
                    {
                        // Since the sender is this same box, parsing its text again gives
                        // LeftBmpCount. The count is stored in dsInput[7], passed to
                        // HandleBmpCount for side 0, and copied into Stored_Left_Count. UpdateAI
                        // then runs for side 0 with the slot 7 creature.
                        GVars.Surrender.dsInput[7] = int.Parse(dsLeft_UpperInput.Text);
                        HandleBmpCount(GVars.Surrender.dsInput[7], 0);
                        GVars.Damage.Stored_Left_Count = GVars.Surrender.dsInput[7];
                        UpdateAI(0, CenterA);
                    }
                    else
                    {

                        // Non-numeric, zero or negative text is replaced with the last accepted
                        // count. The text is selected so the next keystroke overwrites it; for
                        // example, typing abc or 0 brings back the previous count.
                        dsLeft_UpperInput.Text = GVars.Surrender.dsInput[7].ToString();
                        dsLeft_UpperInput.SelectAll();
                    }
                    break;
                case "dsRight_UpperInput":
                    bool isTextNumericRightBmpCount; int RightBmpCount;
                    isTextNumericRightBmpCount = int.TryParse(ModifiedTextBox.Text, out RightBmpCount);
                    // Mirrors the left count: the value must be at least 1 and goes to dsInput[8],
                    // HandleBmpCount side 1, Stored_Right_Count, and UpdateAI for side 1 with the
                    // slot 8 creature.
                    if (RightBmpCount >= 1 & isTextNumericRightBmpCount)
                    {
                        GVars.Surrender.dsInput[8] = int.Parse(dsRight_UpperInput.Text);
                        HandleBmpCount(GVars.Surrender.dsInput[8], 1);
                        GVars.Damage.Stored_Right_Count = GVars.Surrender.dsInput[8];
                        UpdateAI(1, CenterB);
                    }
                    else
                    {
                        dsRight_UpperInput.Text = GVars.Surrender.dsInput[8].ToString();
                        dsRight_UpperInput.SelectAll();
                    }
                    break;
                case "dsLeft_LevelInput":
                    bool isTextNumericLeftLevel; int LeftLevel;
                    isTextNumericLeftLevel = int.TryParse(ModifiedTextBox.Text, out LeftLevel);
                    // Levels must be at least 1. This LevelInput is the value GetSkillModifier
                    // multiplies by 0.05 when ArhSpec is set.
                    if (LeftLevel >= 1 & isTextNumericLeftLevel)
                    {
                        GVars.Damage.Left_LevelInput = int.Parse(dsLeft_LevelInput.Text);
                    }
                    else
                    {
                        dsLeft_LevelInput.Text = GVars.Damage.Left_LevelInput.ToString();
                        dsLeft_LevelInput.SelectAll();
                    }
                    break;
                case "dsLeft_AtkInput":
                    bool isTextNumericLeftAttack; int LeftAttack;
                    isTextNumericLeftAttack = int.TryParse(ModifiedTextBox.Text, out LeftAttack);
                    // Attack and defense accept 0 and up, unlike counts and levels, which need at
                    // least 1. Negative or non-numeric text restores the stored value.
                    if (LeftAttack >= 0 & isTextNumericLeftAttack)
                    {
                        GVars.Damage.Left_AttackInput = int.Parse(dsLeft_AtkInput.Text);
                    }
                    else
                    {
                        dsLeft_AtkInput.Text = GVars.Damage.Left_AttackInput.ToString();
                        dsLeft_AtkInput.SelectAll();
                    }
                    break;
                case "dsLeft_DefInput":
                    bool isTextNumericLeftDefense; int LeftDefense;
                    isTextNumericLeftDefense = int.TryParse(ModifiedTextBox.Text, out LeftDefense);
                    if (LeftDefense >= 0 & isTextNumericLeftDefense)
                    {
                        GVars.Damage.Left_DefenseInput = int.Parse(dsLeft_DefInput.Text);
                    }
                    else
                    {
                        dsLeft_DefInput.Text = GVars.Damage.Left_DefenseInput.ToString();
                        dsLeft_DefInput.SelectAll();
                    }
                    break;
                case "dsRight_LevelInput":
                    bool isTextNumericRightLevel; int RightLevel;
                    isTextNumericRightLevel = int.TryParse(ModifiedTextBox.Text, out RightLevel);
                    // Same rule as the left level: at least 1. This value feeds the Right_ side of
                    // the LevelInput scaling in GetSkillModifier.
                    if (RightLevel >= 1 & isTextNumericRightLevel)
                    {
                        GVars.Damage.Right_LevelInput = int.Parse(dsRight_LevelInput.Text);
                    }
                    else
                    {
                        dsRight_LevelInput.Text = GVars.Damage.Right_LevelInput.ToString();
                        dsRight_LevelInput.SelectAll();
                    }
                    break;
                case "dsRight_AtkInput":
                    bool isTextNumericRightAttack; int RightAttack;
                    isTextNumericRightAttack = int.TryParse(ModifiedTextBox.Text, out RightAttack);
                    if (RightAttack >= 0 & isTextNumericRightAttack)
                    {
                        GVars.Damage.Right_AttackInput = int.Parse(dsRight_AtkInput.Text);
                    }
                    else
                    {
                        dsRight_AtkInput.Text = GVars.Damage.Right_AttackInput.ToString();
                        dsRight_AtkInput.SelectAll();
                    }
                    break;
                case "dsRight_DefInput":
                    bool isTextNumericRightDefense; int RightDefense;
                    isTextNumericRightDefense = int.TryParse(ModifiedTextBox.Text, out RightDefense);
                    if (RightDefense >= 0 & isTextNumericRightDefense)
                    {
                        GVars.Damage.Right_DefenseInput = int.Parse(dsRight_DefInput.Text);
                    }
                    else
                    {
                        dsRight_DefInput.Text = GVars.Damage.Right_DefenseInput.ToString();
                        dsRight_DefInput.SelectAll();
                    }
                    break;
            }

            // Recalculation runs after every change that gets past the HideTriggers check,
            // including rejected input and names matching no case. PrepareSim runs first and
            // CalcSurrender runs last.
            PrepareSim();
            CalcDamage();
            CalcSurrender();
        }
        #endregion
    }
}
