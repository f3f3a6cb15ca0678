/*
 * Exchanges, randomizes and redraws the two creature stacks compared on the damage page. The
 * stacks are held in slots 7 and 8 of GVars.Surrender.CreatureSlotId and dsInput, paired with the
 * Left_/Right_ fields of GVars.Damage. SwapIds swaps all of that shared state between the sides,
 * repaints every indicator from the swapped values, then recalculates through DmgModifiersChanged.
 * AllRandom picks two creatures, puts the faster one on the left, sizes both stacks from their AI
 * values, then calls PrepareSim and CalcDamage in that order. Both raise GVars.HideTriggers while
 * they write controls and lower it before any recalculation starts.
 */
using System.Windows;
using System.Windows.Controls;

namespace h3assist
{
    /// <summary>
    /// Interaction logic for PageDamage.xaml
    /// </summary>
    public partial class PageDamage : Page
    {
        /// <summary>
        /// Swaps the left and right stacks along with every modifier tied to them, then repaints
        /// both sides entirely from GVars rather than by moving controls. The body runs in a fixed
        /// order: creature slots, the upper name and count widgets, the Damage fields, then the
        /// indicator layout. Stored counts and the recalculation come last, so they see the swapped
        /// state.
        /// </summary>
        void SwapIds ()
        {
            // Raised for the duration of the control writes and lowered just before
            // DmgModifiersChanged runs, so the recalculation happens once, on the finished state.
            GVars.HideTriggers = true;

            // A slot id of -1 marks an empty side. When either side is empty, the stat rows of
            // both sides are hidden. The test is symmetric, so running it before the swap gives
            // the same answer as running it after. No branch in this method shows these rows
            // again.
            if ((GVars.Surrender.CreatureSlotId [7] == -1) || (GVars.Surrender.CreatureSlotId [8] == -1))
            {
                dsLeft_Attack.Visibility = Visibility.Hidden;
                dsLeft_Defense.Visibility = Visibility.Hidden;
                dsLeft_Damage.Visibility = Visibility.Hidden;
                dsLeft_Health.Visibility = Visibility.Hidden;
                dsLeft_Speed.Visibility = Visibility.Hidden;

                dsRight_Attack.Visibility = Visibility.Hidden;
                dsRight_Defense.Visibility = Visibility.Hidden;
                dsRight_Damage.Visibility = Visibility.Hidden;
                dsRight_Health.Visibility = Visibility.Hidden;
                dsRight_Speed.Visibility = Visibility.Hidden;
            }

            // A plain three-assignment swap through temporaries. The id and its count move
            // together, so a count always stays with its own creature.
            int SwapID = GVars.Surrender.CreatureSlotId[7];
            int SwapInput = GVars.Surrender.dsInput[7];
            GVars.Surrender.CreatureSlotId[7] = GVars.Surrender.CreatureSlotId[8];
            GVars.Surrender.dsInput[7] = GVars.Surrender.dsInput[8];
            GVars.Surrender.CreatureSlotId[8] = SwapID;
            GVars.Surrender.dsInput[8] = SwapInput;

            // Any negative id is treated as empty here and hides the left upper widgets. Otherwise
            // the id is used directly as an index into Lang.Creature and GLists.CrData, so it has
            // to be a valid index into both lists.
            if (GVars.Surrender.CreatureSlotId[7] < 0)
            {         
                dsLeft_UpperName.Visibility = Visibility.Hidden;
                dsLeft_UpperBtnA.Visibility = Visibility.Hidden;
                dsLeft_UpperInput.Visibility = Visibility.Hidden;
                dsLeft_UpperBtnB.Visibility = Visibility.Hidden;
                dsLeft_UpperImage.Visibility = Visibility.Hidden;
            }
            else
            {              
                dsLeft_UpperName.Visibility = Visibility.Visible;
                dsLeft_UpperName.Text = Lang.Creature [GVars.Surrender.CreatureSlotId[7]].Name;
                dsLeft_UpperInput.Text = GVars.Surrender.dsInput[7].ToString();
                dsLeft_UpperImage.Source = GLists.CrData[GVars.Surrender.CreatureSlotId[7]].Image;
                dsLeft_UpperImage.Visibility = Visibility.Visible;
                dsLeft_UpperBtnA.Visibility = Visibility.Visible;
                dsLeft_UpperInput.Visibility = Visibility.Visible;
                dsLeft_UpperBtnB.Visibility = Visibility.Visible;
            }

            // Mirrors the left branch for slot 8, which now holds the former left creature.
            if (GVars.Surrender.CreatureSlotId[8] < 0)
            {               
                dsRight_UpperName.Visibility = Visibility.Hidden;
                dsRight_UpperBtnA.Visibility = Visibility.Hidden;
                dsRight_UpperInput.Visibility = Visibility.Hidden;
                dsRight_UpperBtnB.Visibility = Visibility.Hidden;
                dsRight_UpperImage.Visibility = Visibility.Hidden;
            }
            else
            {                
                dsRight_UpperName.Visibility = Visibility.Visible;
                dsRight_UpperName.Text = Lang.Creature[GVars.Surrender.CreatureSlotId[8]].Name;
                dsRight_UpperInput.Text = GVars.Surrender.dsInput[8].ToString();
                dsRight_UpperImage.Source = GLists.CrData[GVars.Surrender.CreatureSlotId[8]].Image;
                dsRight_UpperImage.Visibility = Visibility.Visible;
                dsRight_UpperBtnA.Visibility = Visibility.Visible;
                dsRight_UpperInput.Visibility = Visibility.Visible;
                dsRight_UpperBtnB.Visibility = Visibility.Visible;
            }          

            //DamageInfo
            // Swap 
            int LeftOffLevel = GVars.Damage.Left_OffLevel;
            int LeftArmLevel = GVars.Damage.Left_ArmLevel;
            int LeftArhLevel = GVars.Damage.Left_ArhLevel;
            int LeftAir = GVars.Damage.Left_Air;
            int LeftEarth = GVars.Damage.Left_Earth;
            int LeftFire = GVars.Damage.Left_Fire;
            int LeftWater = GVars.Damage.Left_Water;
            bool LeftOffSpec = GVars.Damage.Left_OffSpec;
            bool LeftArmSpec = GVars.Damage.Left_ArmSpec;
            bool LeftArhSpec = GVars.Damage.Left_ArhSpec;
            bool LeftArch1 = GVars.Damage.Left_Arch1;
            bool LeftArch2 = GVars.Damage.Left_Arch2;
            bool LeftArch3 = GVars.Damage.Left_Arch3;
            int LeftLevelInput = GVars.Damage.Left_LevelInput;
            int LeftAttackInput = GVars.Damage.Left_AttackInput;
            int LeftDefenseInput = GVars.Damage.Left_DefenseInput;
            int LeftTotalAttack = GVars.Damage.Left_TotalAttack;
            int LeftTotalDefense = GVars.Damage.Left_TotalDefense;
            int LeftTotalMinDamage = GVars.Damage.Left_TotalMinDamage;
            int LeftTotalMaxDamage = GVars.Damage.Left_TotalMaxDamage;
            int LeftTotalHealth = GVars.Damage.Left_TotalHealth;
            int LeftTotalSpeed = GVars.Damage.Left_TotalSpeed;
            bool LeftNative = GVars.Damage.Left_Native;
            bool LeftBless = GVars.Damage.Left_Bless;
            bool LeftCurse = GVars.Damage.Left_Curse;
            bool LeftBloodlust = GVars.Damage.Left_Bloodlust;
            bool LeftPrecision = GVars.Damage.Left_Precision;
            bool LeftFrenzy = GVars.Damage.Left_Frenzy;
            bool LeftPrayer = GVars.Damage.Left_Prayer;
            bool LeftShield = GVars.Damage.Left_Shield;
            bool LeftAirShield = GVars.Damage.Left_AirShield;
            bool LeftStoneskin = GVars.Damage.Left_Stoneskin;
            bool LeftBlind = GVars.Damage.Left_Blind;
            bool LeftWeakness = GVars.Damage.Left_Weakness;
            int LeftDisRay = GVars.Damage.Left_DisRay;

            // Swap in three passes: each left value was snapshotted into a local above, right is
            // copied into left here, and the snapshot is written into right below. A new
            // Left_/Right_ field pair must be added to all three passes, or it will stay on its
            // old side while everything else moves.
            GVars.Damage.Left_OffLevel = GVars.Damage.Right_OffLevel;
            GVars.Damage.Left_ArmLevel = GVars.Damage.Right_ArmLevel;
            GVars.Damage.Left_ArhLevel = GVars.Damage.Right_ArhLevel;
            GVars.Damage.Left_Air = GVars.Damage.Right_Air;
            GVars.Damage.Left_Earth = GVars.Damage.Right_Earth;
            GVars.Damage.Left_Fire = GVars.Damage.Right_Fire;
            GVars.Damage.Left_Water = GVars.Damage.Right_Water;
            GVars.Damage.Left_OffSpec = GVars.Damage.Right_OffSpec;
            GVars.Damage.Left_ArmSpec = GVars.Damage.Right_ArmSpec;
            GVars.Damage.Left_ArhSpec = GVars.Damage.Right_ArhSpec;
            GVars.Damage.Left_Arch1 = GVars.Damage.Right_Arch1;
            GVars.Damage.Left_Arch2 = GVars.Damage.Right_Arch2;
            GVars.Damage.Left_Arch3 = GVars.Damage.Right_Arch3;
            GVars.Damage.Left_LevelInput = GVars.Damage.Right_LevelInput;
            GVars.Damage.Left_AttackInput = GVars.Damage.Right_AttackInput;
            GVars.Damage.Left_DefenseInput = GVars.Damage.Right_DefenseInput;
            GVars.Damage.Left_TotalAttack = GVars.Damage.Right_TotalAttack;
            GVars.Damage.Left_TotalDefense = GVars.Damage.Right_TotalDefense;
            GVars.Damage.Left_TotalMinDamage = GVars.Damage.Right_TotalMinDamage;
            GVars.Damage.Left_TotalMaxDamage = GVars.Damage.Right_TotalMaxDamage;
            GVars.Damage.Left_TotalHealth = GVars.Damage.Right_TotalHealth;
            GVars.Damage.Left_TotalSpeed = GVars.Damage.Right_TotalSpeed;
            GVars.Damage.Left_Native = GVars.Damage.Right_Native;
            GVars.Damage.Left_Bless = GVars.Damage.Right_Bless;
            GVars.Damage.Left_Curse = GVars.Damage.Right_Curse;
            GVars.Damage.Left_Bloodlust = GVars.Damage.Right_Bloodlust;
            GVars.Damage.Left_Precision = GVars.Damage.Right_Precision;
            GVars.Damage.Left_Frenzy = GVars.Damage.Right_Frenzy;
            GVars.Damage.Left_Prayer = GVars.Damage.Right_Prayer;
            GVars.Damage.Left_Shield = GVars.Damage.Right_Shield;
            GVars.Damage.Left_AirShield = GVars.Damage.Right_AirShield;
            GVars.Damage.Left_Stoneskin = GVars.Damage.Right_Stoneskin;
            GVars.Damage.Left_Blind = GVars.Damage.Right_Blind;
            GVars.Damage.Left_Weakness = GVars.Damage.Right_Weakness;
            GVars.Damage.Left_DisRay = GVars.Damage.Right_DisRay;

            GVars.Damage.Right_OffLevel = LeftOffLevel;
            GVars.Damage.Right_ArmLevel = LeftArmLevel;
            GVars.Damage.Right_ArhLevel = LeftArhLevel;
            GVars.Damage.Right_Air = LeftAir;
            GVars.Damage.Right_Earth = LeftEarth;
            GVars.Damage.Right_Fire = LeftFire;
            GVars.Damage.Right_Water = LeftWater;
            GVars.Damage.Right_OffSpec = LeftOffSpec;
            GVars.Damage.Right_ArmSpec = LeftArmSpec;
            GVars.Damage.Right_ArhSpec = LeftArhSpec;
            GVars.Damage.Right_Arch1 = LeftArch1;
            GVars.Damage.Right_Arch2 = LeftArch2;
            GVars.Damage.Right_Arch3 = LeftArch3;
            GVars.Damage.Right_LevelInput = LeftLevelInput;
            GVars.Damage.Right_AttackInput = LeftAttackInput;
            GVars.Damage.Right_DefenseInput = LeftDefenseInput;
            GVars.Damage.Right_TotalAttack = LeftTotalAttack;
            GVars.Damage.Right_TotalDefense = LeftTotalDefense;
            GVars.Damage.Right_TotalMinDamage = LeftTotalMinDamage;
            GVars.Damage.Right_TotalMaxDamage = LeftTotalMaxDamage;
            GVars.Damage.Right_TotalHealth = LeftTotalHealth;
            GVars.Damage.Right_TotalSpeed = LeftTotalSpeed;
            GVars.Damage.Right_Native = LeftNative;
            GVars.Damage.Right_Bless = LeftBless;
            GVars.Damage.Right_Curse = LeftCurse;
            GVars.Damage.Right_Bloodlust = LeftBloodlust;
            GVars.Damage.Right_Precision = LeftPrecision;
            GVars.Damage.Right_Frenzy = LeftFrenzy;
            GVars.Damage.Right_Prayer = LeftPrayer;
            GVars.Damage.Right_Shield = LeftShield;
            GVars.Damage.Right_AirShield = LeftAirShield;
            GVars.Damage.Right_Stoneskin = LeftStoneskin;
            GVars.Damage.Right_Blind = LeftBlind;
            GVars.Damage.Right_Weakness = LeftWeakness;
            GVars.Damage.Right_DisRay = LeftDisRay;

            // Left                       
            Grid.SetRow(dsLeft_Off_0_Image, (GVars.Damage.Left_OffLevel) + 1);
            // Skill markers are positioned by grid row, one row below the level: level 0 puts the
            // marker in row 1, and level 3 puts it in row 4. The offence marker above follows the
            // same rule.
            Grid.SetRow(dsLeft_Arm_0_Image, (GVars.Damage.Left_ArmLevel) + 1);
            Grid.SetRow(dsLeft_Arh_0_Image, (GVars.Damage.Left_ArhLevel) + 1);

            // The three checks are independent, so if more than one spec flag is set, the last
            // true one decides the column: with both OffSpec and ArhSpec set, the image ends up in
            // column 6. The left side uses columns 4 to 6.
            if(GVars.Damage.Left_OffSpec==true)
            {
                Grid.SetColumn(dsLeft_Spec_Image, 4);
            }

            if (GVars.Damage.Left_ArmSpec == true)
            {
                Grid.SetColumn(dsLeft_Spec_Image, 5);
            }

            if (GVars.Damage.Left_ArhSpec == true)
            {
                Grid.SetColumn(dsLeft_Spec_Image, 6);
            }

            // The column chosen above is kept, but the image is shown only when at least one spec
            // flag is set.
            if((GVars.Damage.Left_OffSpec==false)&&(GVars.Damage.Left_ArmSpec==false)&&(GVars.Damage.Left_ArhSpec==false))
            {
                dsLeft_Spec_Image.Visibility = Visibility.Hidden;
            }
            else
            {
                dsLeft_Spec_Image.Visibility = Visibility.Visible;
            }

            // Bool2vis maps true to Visible and false to Hidden, so each of these images simply
            // mirrors its flag.
            dsLeft_Arch1_Image.Visibility = Bool2vis(GVars.Damage.Left_Arch1);
            dsLeft_Arch2_Image.Visibility = Bool2vis(GVars.Damage.Left_Arch2);
            dsLeft_Arch3_Image.Visibility = Bool2vis(GVars.Damage.Left_Arch3);

            // The stack's level, attack and defence inputs are written back as text from the
            // swapped integer fields.
            dsLeft_LevelInput.Text = GVars.Damage.Left_LevelInput.ToString();           
            dsLeft_AtkInput.Text = GVars.Damage.Left_AttackInput.ToString();
            dsLeft_DefInput.Text = GVars.Damage.Left_DefenseInput.ToString();
            dsLeft_NativeImage.Visibility = Bool2vis(GVars.Damage.Left_Native);

            // Magic school levels use the same row rule as the skills: the stored level plus one.
            Grid.SetRow(dsLeft_Air_0_Image, (GVars.Damage.Left_Air) + 1);
            Grid.SetRow(dsLeft_Earth_0_Image, (GVars.Damage.Left_Earth) + 1);
            Grid.SetRow(dsLeft_Fire_0_Image, (GVars.Damage.Left_Fire) + 1);
            Grid.SetRow(dsLeft_Water_0_Image, (GVars.Damage.Left_Water) + 1);

            // Bless and Curse share a single image. Bless wins when both are set and uses column
            // 1. Curse alone uses column 2, and with neither set the image is hidden.
            if (GVars.Damage.Left_Bless == true)
            {
                dsLeft_BlessCurse_Image.Visibility = Visibility.Visible;
                Grid.SetColumn(dsLeft_BlessCurse_Image, 1);
            }
            else
            {
                if (GVars.Damage.Left_Curse == true)
                {
                    dsLeft_BlessCurse_Image.Visibility = Visibility.Visible;
                    Grid.SetColumn(dsLeft_BlessCurse_Image, 2);
                }
                else
                {
                    dsLeft_BlessCurse_Image.Visibility = Visibility.Hidden;
                }
            }

            dsLeft_Bloodlust_Image.Visibility = Bool2vis(GVars.Damage.Left_Bloodlust);
            dsLeft_Precision_Image.Visibility = Bool2vis(GVars.Damage.Left_Precision);
            dsLeft_Frenzy_Image.Visibility = Bool2vis(GVars.Damage.Left_Frenzy);
            dsLeft_Prayer_Image.Visibility = Bool2vis(GVars.Damage.Left_Prayer);
            dsLeft_Shield_Image.Visibility = Bool2vis(GVars.Damage.Left_Shield);
            dsLeft_AirShield_Image.Visibility = Bool2vis(GVars.Damage.Left_AirShield);
            dsLeft_Stoneskin_Image.Visibility = Bool2vis(GVars.Damage.Left_Stoneskin);
            dsLeft_Blind_Image.Visibility = Bool2vis(GVars.Damage.Left_Blind);
            dsLeft_Weakness_Image.Visibility = Bool2vis(GVars.Damage.Left_Weakness);

            // The counter is shown only for a positive value. For zero or less, the text is left
            // unchanged and only hidden.
            if(GVars.Damage.Left_DisRay>0)
            {
                dsLeft_DisRay_Number.Text = GVars.Damage.Left_DisRay.ToString();
                dsLeft_DisRay_Number.Visibility = Visibility.Visible;
            }
            else
            {
                dsLeft_DisRay_Number.Visibility = Visibility.Hidden;
            }

            // Right
            Grid.SetRow(dsRight_Off_0_Image, (GVars.Damage.Right_OffLevel) + 1);
            // The right side repeats the left logic, but its spec columns are 2 to 4 instead of 4
            // to 6. The same last-true-wins rule applies when several spec flags are set.
            Grid.SetRow(dsRight_Arm_0_Image, (GVars.Damage.Right_ArmLevel) + 1);
            Grid.SetRow(dsRight_Arh_0_Image, (GVars.Damage.Right_ArhLevel) + 1);

            if (GVars.Damage.Right_OffSpec == true)
            {
                Grid.SetColumn(dsRight_Spec_Image, 2);
            }

            if (GVars.Damage.Right_ArmSpec == true)
            {
                Grid.SetColumn(dsRight_Spec_Image, 3);
            }

            if (GVars.Damage.Right_ArhSpec == true)
            {
                Grid.SetColumn(dsRight_Spec_Image, 4);
            }

            if ((GVars.Damage.Right_OffSpec == false) && (GVars.Damage.Right_ArmSpec == false) && (GVars.Damage.Right_ArhSpec == false))
            {
                dsRight_Spec_Image.Visibility = Visibility.Hidden;
            }
            else
            {
                dsRight_Spec_Image.Visibility = Visibility.Visible;
            }

            dsRight_Arch1_Image.Visibility = Bool2vis(GVars.Damage.Right_Arch1);
            dsRight_Arch2_Image.Visibility = Bool2vis(GVars.Damage.Right_Arch2);
            dsRight_Arch3_Image.Visibility = Bool2vis(GVars.Damage.Right_Arch3);

            dsRight_LevelInput.Text = GVars.Damage.Right_LevelInput.ToString();
            dsRight_AtkInput.Text = GVars.Damage.Right_AttackInput.ToString();
            dsRight_DefInput.Text = GVars.Damage.Right_DefenseInput.ToString();
            dsRight_NativeImage.Visibility = Bool2vis(GVars.Damage.Right_Native);

            Grid.SetRow(dsRight_Air_0_Image, (GVars.Damage.Right_Air) + 1);
            Grid.SetRow(dsRight_Earth_0_Image, (GVars.Damage.Right_Earth) + 1);
            Grid.SetRow(dsRight_Fire_0_Image, (GVars.Damage.Right_Fire) + 1);
            Grid.SetRow(dsRight_Water_0_Image, (GVars.Damage.Right_Water) + 1);

            // Same precedence as the left side: Bless wins over Curse, and the image is hidden
            // when neither is set.
            if (GVars.Damage.Right_Bless == true)
            {
                dsRight_BlessCurse_Image.Visibility = Visibility.Visible;
                Grid.SetColumn(dsRight_BlessCurse_Image, 1);
            }
            else
            {
                if (GVars.Damage.Right_Curse == true)
                {
                    dsRight_BlessCurse_Image.Visibility = Visibility.Visible;
                    Grid.SetColumn(dsRight_BlessCurse_Image, 2);
                }
                else
                {
                    dsRight_BlessCurse_Image.Visibility = Visibility.Hidden;
                }
            }

            dsRight_Bloodlust_Image.Visibility = Bool2vis(GVars.Damage.Right_Bloodlust);
            dsRight_Precision_Image.Visibility = Bool2vis(GVars.Damage.Right_Precision);
            dsRight_Frenzy_Image.Visibility = Bool2vis(GVars.Damage.Right_Frenzy);
            dsRight_Prayer_Image.Visibility = Bool2vis(GVars.Damage.Right_Prayer);
            dsRight_Shield_Image.Visibility = Bool2vis(GVars.Damage.Right_Shield);
            dsRight_AirShield_Image.Visibility = Bool2vis(GVars.Damage.Right_AirShield);
            dsRight_Stoneskin_Image.Visibility = Bool2vis(GVars.Damage.Right_Stoneskin);
            dsRight_Blind_Image.Visibility = Bool2vis(GVars.Damage.Right_Blind);
            dsRight_Weakness_Image.Visibility = Bool2vis(GVars.Damage.Right_Weakness);

            if (GVars.Damage.Right_DisRay > 0)
            {
                dsRight_DisRay_Number.Text = GVars.Damage.Right_DisRay.ToString();
                dsRight_DisRay_Number.Visibility = Visibility.Visible;
            }
            else
            {
                dsRight_DisRay_Number.Visibility = Visibility.Hidden;
            }

            // The stored counts are taken from dsInput after the swap, so they follow their
            // creatures to the new sides. Restore_CreatureInputs later writes these values back
            // into the count boxes.
            GVars.Damage.Stored_Left_Count= GVars.Surrender.dsInput[7];
            GVars.Damage.Stored_Right_Count = GVars.Surrender.dsInput[8];

            // The flag is lowered before the recalculation, in the same order AllRandom uses
            // before PrepareSim and CalcDamage.
            GVars.HideTriggers = false;
            DmgModifiersChanged();
        }

        /// <summary>
        /// Builds a random match-up. Two creatures are drawn, the faster is placed on the left, and
        /// the stack counts are chosen so that count times AI value comes out about equal on both
        /// sides. Optionally, luck and morale are randomized too, and a fresh simulation is
        /// prepared and calculated.
        /// </summary>
        void AllRandom()
        {
            // The two draws are independent, so both sides can get the same creature id.
            int LeftID = GetRandomId();
            int RightID = GetRandomId();

            // 30 and 100 are passed to CalcRandomDamage as its two bounds. Its result becomes the
            // base count for the weaker-valued stack, before any scaling or clamping.
            int LeftInput = 30;
            int RightInput = 100;

            int RandomRef = CalcRandomDamage(LeftInput, RightInput);

            int FastID;
            int SlowID;

            // Speed is stored as text and parsed with int.Parse. On a tie, the left draw stays
            // fast and goes to the left side.
            if (int.Parse(GLists.CrData[RightID].Speed) > int.Parse(GLists.CrData[LeftID].Speed))
            {
                FastID = RightID;
                SlowID = LeftID;
            }
            else
            {
                FastID = LeftID;
                SlowID = RightID;
            }

            // The ratio is computed in double, fast creature's AI value over slow creature's, so a
            // fractional ratio is kept.
            double AIratio = double.Parse (GLists.CrData[FastID].Aivalue) / double.Parse(GLists.CrData[SlowID].Aivalue);
            int AdjustedLeftInput;
            int AdjustedRightInput;

            // The stack with the lower AI value is scaled up so the totals match. With fast 500
            // and slow 1000, AIratio is 0.5, and a base of 60 gives left 120 and right 60: 120×500
            // equals 60×1000. With fast 2000 and slow 1000, AIratio is 2, and 60 gives left 60 and
            // right 120. The int casts truncate, so the match is only approximate.
            if (AIratio < 1)
            {
                AdjustedLeftInput = (int)(RandomRef * 1d / AIratio);
                AdjustedRightInput = RandomRef;
            }
            else
            {
                if (AIratio == 1)
                {
                    AdjustedLeftInput = RandomRef;
                    AdjustedRightInput = RandomRef;
                }
                else
                {
                    AdjustedLeftInput = RandomRef;
                    AdjustedRightInput = (int)(AIratio * RandomRef);
                }
            }

            // Each count is capped at 9999 separately. A capped side no longer balances the other
            // side's AI total.
            if (AdjustedLeftInput > 9999)
            {
                AdjustedLeftInput = 9999;
            }

            if (AdjustedRightInput > 9999)
            {
                AdjustedRightInput = 9999;
            }

            // Each of the four values is drawn with bounds 0 and 6 on a scale where 3 is neutral,
            // and its display is refreshed right away. ShowLuckMorale modes 0 to 3 map to left
            // luck, right luck, left morale and right morale.
            if (GVars.Damage.RandomMoraleLuck == true)
            {
                GVars.Damage.LeftLuck = CalcRandomDamage(0, 6);
                ShowLuckMorale(0);
                GVars.Damage.RightLuck = CalcRandomDamage(0, 6);
                ShowLuckMorale(1);
                GVars.Damage.LeftMorale = CalcRandomDamage(0, 6);
                ShowLuckMorale(2);
                GVars.Damage.RightMorale = CalcRandomDamage(0, 6);
                ShowLuckMorale(3);
            }

            // The ids and count boxes are written with the flag raised. The text boxes are filled
            // before UpdateAI is called with each side's new id.
            GVars.HideTriggers = true;

            GVars.Surrender.CreatureSlotId[7] = FastID;
            GVars.Surrender.CreatureSlotId[8] = SlowID;
            dsLeft_UpperInput.Text = AdjustedLeftInput.ToString();
            dsRight_UpperInput.Text = AdjustedRightInput.ToString();
            UpdateAI(0, FastID);
            UpdateAI(1, SlowID);
            // The same adjusted counts go to the stored copies and to dsInput, keeping the values
            // that Restore_CreatureInputs and SwapIds read consistent with what is shown.
            GVars.Damage.Stored_Left_Count = AdjustedLeftInput;
            GVars.Damage.Stored_Right_Count = AdjustedRightInput;
            GVars.Surrender.dsInput[7] = AdjustedLeftInput;
            GVars.Surrender.dsInput[8] = AdjustedRightInput;

            // The new ids are always valid draws, so both upper panels are made visible
            // unconditionally instead of going through the negative-id test SwapIds uses.
            dsLeft_UpperName.Visibility = Visibility.Visible;
            dsLeft_UpperName.Text = Lang.Creature[FastID].Name;           
            dsLeft_UpperImage.Source = GLists.CrData[FastID].Image;
            dsLeft_UpperImage.Visibility = Visibility.Visible;
            dsLeft_UpperBtnA.Visibility = Visibility.Visible;
            dsLeft_UpperInput.Visibility = Visibility.Visible;
            dsLeft_UpperBtnB.Visibility = Visibility.Visible;

            dsRight_UpperName.Visibility = Visibility.Visible;
            dsRight_UpperName.Text = Lang.Creature[SlowID].Name;
            dsRight_UpperImage.Source = GLists.CrData[SlowID].Image;
            dsRight_UpperImage.Visibility = Visibility.Visible;
            dsRight_UpperBtnA.Visibility = Visibility.Visible;
            dsRight_UpperInput.Visibility = Visibility.Visible;
            dsRight_UpperBtnB.Visibility = Visibility.Visible;

            GVars.HideTriggers = false;

            // PrepareSim reads slots 7 and 8, so it has to run after the new ids are stored. It
            // resets all simulation state before CalcDamage works on the new pair.
            PrepareSim();
            CalcDamage();
        }

        /// <summary>
        /// Returns Hidden, not Collapsed, so a hidden indicator keeps its place in the grid and the
        /// other indicators do not shift.
        /// </summary>
        Visibility Bool2vis(bool Condition)
        {
            if (Condition == true)
            {
                return Visibility.Visible;
            }

            return Visibility.Hidden;
        }

        /// <summary>
        /// Reports whether both stacks are filled. Only the exact value -1 counts as empty here,
        /// while SwapIds' name and image branches treat every negative id as empty.
        /// </summary>
        bool IdCheck()
        {
            if ((GVars.Surrender.CreatureSlotId[7] == -1) || (GVars.Surrender.CreatureSlotId[8] == -1))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Luck and morale are stored on a 0-based scale where 3 is neutral. The raw value indexes
        /// the icon list. The shown number is the value minus 3, with a plus sign when positive: 5
        /// shows "+2", 3 shows "0", 1 shows "-2". The three ifs are mutually exclusive, so exactly
        /// one of the Bad, Neutral or Good frames is set. Mode values other than 0 to 3 change
        /// nothing.
        /// </summary>
        void ShowLuckMorale (int Mode)
        {
            switch(Mode)
            {
                case 0:                                      
                    // The raw value is used as a list index, so it has to lie within
                    // GLists.LuckIcons.
                    dSim_LeftLuck_Icon.Source = GLists.LuckIcons[GVars.Damage.LeftLuck];

                    if (GVars.Damage.LeftLuck>3)
                    {
                        dSim_LeftLuck_Value.Text = string.Format("+{0}", GVars.Damage.LeftLuck-3);
                    }
                    else
                    {
                        // Non-positive offsets need no explicit sign, because ToString already
                        // writes "-" for negative numbers and "0" for neutral.
                        dSim_LeftLuck_Value.Text = (GVars.Damage.LeftLuck - 3).ToString();
                    }

                    if (GVars.Damage.LeftLuck<3)
                    {
                        dSim_LeftLuck.Source = GLists.MainImageList [(int)ImageMainEnum.Bad];
                    }

                    if (GVars.Damage.LeftLuck == 3)
                    {
                        dSim_LeftLuck.Source = GLists.MainImageList[(int)ImageMainEnum.Neutral];
                    }

                    if (GVars.Damage.LeftLuck > 3)
                    {
                        dSim_LeftLuck.Source = GLists.MainImageList[(int)ImageMainEnum.Good];
                    }
                    break;

                case 1:                    
                    // Right luck uses the same scale and formatting as case 0.
                    dSim_RightLuck_Icon.Source = GLists.LuckIcons[GVars.Damage.RightLuck];

                    if (GVars.Damage.RightLuck > 3)
                    {
                        dSim_RightLuck_Value.Text = string.Format("+{0}", GVars.Damage.RightLuck - 3);
                    }
                    else
                    {
                        dSim_RightLuck_Value.Text = (GVars.Damage.RightLuck - 3).ToString();
                    }

                    if (GVars.Damage.RightLuck < 3)
                    {
                        dSim_RightLuck.Source = GLists.MainImageList[(int)ImageMainEnum.Bad];
                    }

                    if (GVars.Damage.RightLuck == 3)
                    {
                        dSim_RightLuck.Source = GLists.MainImageList[(int)ImageMainEnum.Neutral];
                    }

                    if (GVars.Damage.RightLuck > 3)
                    {
                        dSim_RightLuck.Source = GLists.MainImageList[(int)ImageMainEnum.Good];
                    }
                    break;

                case 2:                   
                    // Morale icons come from their own list, GLists.MoraleIcons, indexed by the
                    // same 0-based value.
                    dSim_LeftMorale_Icon.Source = GLists.MoraleIcons[GVars.Damage.LeftMorale];

                    if (GVars.Damage.LeftMorale>3)
                    {
                        dSim_LeftMorale_Value.Text = string.Format("+{0}", GVars.Damage.LeftMorale - 3);
                    }
                    else
                    {
                        dSim_LeftMorale_Value.Text = (GVars.Damage.LeftMorale - 3).ToString();
                    }

                    if (GVars.Damage.LeftMorale < 3)
                    {
                        dSim_LeftMorale.Source = GLists.MainImageList[(int)ImageMainEnum.Bad];
                    }

                    if (GVars.Damage.LeftMorale == 3)
                    {
                        dSim_LeftMorale.Source = GLists.MainImageList[(int)ImageMainEnum.Neutral];
                    }

                    if (GVars.Damage.LeftMorale > 3)
                    {
                        dSim_LeftMorale.Source = GLists.MainImageList[(int)ImageMainEnum.Good];
                    }
                    break;

                case 3:
                    // Right morale uses the same scale and formatting as case 2.
                    dSim_RightMorale_Icon.Source = GLists.MoraleIcons[GVars.Damage.RightMorale];

                    if (GVars.Damage.RightMorale > 3)
                    {
                        dSim_RightMorale_Value.Text = string.Format("+{0}", GVars.Damage.RightMorale - 3);
                    }
                    else
                    {
                        dSim_RightMorale_Value.Text = (GVars.Damage.RightMorale - 3).ToString();
                    }

                    if (GVars.Damage.RightMorale < 3)
                    {
                        dSim_RightMorale.Source = GLists.MainImageList[(int)ImageMainEnum.Bad];
                    }

                    if (GVars.Damage.RightMorale == 3)
                    {
                        dSim_RightMorale.Source = GLists.MainImageList[(int)ImageMainEnum.Neutral];
                    }

                    if (GVars.Damage.RightMorale > 3)
                    {
                        dSim_RightMorale.Source = GLists.MainImageList[(int)ImageMainEnum.Good];
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the stored stack counts back into the two count boxes, then calls UpdateAI for
        /// each side with the creature currently in its slot. Unlike SwapIds and AllRandom, it does
        /// not raise GVars.HideTriggers around these writes.
        /// </summary>
        void Restore_CreatureInputs ()
        {
            dsLeft_UpperInput.Text = GVars.Damage.Stored_Left_Count.ToString();
            dsRight_UpperInput.Text = GVars.Damage.Stored_Right_Count.ToString();
            UpdateAI(0, GVars.Surrender.CreatureSlotId[7]);
            UpdateAI(1, GVars.Surrender.CreatureSlotId[8]);
        }

        /// <summary>
        /// Resets all per-simulation state for the creatures currently in slots 7 and 8, so it must
        /// run after those ids are set.
        /// </summary>
        void PrepareSim ()
        {
            int LeftId = GVars.Surrender.CreatureSlotId[7];
            int RightId = GVars.Surrender.CreatureSlotId[8];

            // Morale immunity is looked up for each creature and cached in GVars.Damage, to be
            // read during the simulation.
            GVars.Damage.Left_MoraleImmune = GetMoraleImmune(LeftId);
            GVars.Damage.Right_MoraleImmune = GetMoraleImmune (RightId);

            // Hit points and their remainders start at zero on both sides, and ResetSimStats
            // clears the rest of the statistics.
            GVars.Damage.Left_SimHp = 0;
            GVars.Damage.Right_SimHp = 0;
            GVars.Damage.Left_SimHpRemainder = 0;
            GVars.Damage.Right_SimHpRemainder = 0;
            ResetSimStats();
            // The battle counter starts at 1 and the round counter at 0. The battle counter is
            // also written to the display right below.
            GVars.Damage.BattleEnded = false;
            GVars.Damage.BattleCounter = 1;
            GVars.Damage.RoundCounter = 0;
            GVars.Damage.Left_KilledTotal = 0;
            GVars.Damage.Right_KilledTotal = 0;

            dSim_CurrentBattle.Text = GVars.Damage.BattleCounter.ToString();

            // Both log panels are emptied, so entries from the previous pair do not mix with the
            // new run.
            dSim_Left_LogPanel.Children.Clear();
            dSim_Right_LogPanel.Children.Clear();
        }
    }
}
