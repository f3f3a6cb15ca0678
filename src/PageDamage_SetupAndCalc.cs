/*
 * Restores the damage page from the shared GVars state and computes the center results. The
 * constructor wires the count and stat boxes to change handlers, then calls SetInitialChoices.
 * SetInitialChoices fills the labels through SetUiStrings, copies saved values into boxes and icon
 * positions while GVars.HideTriggers is true, replays each filled creature slot and runs
 * CalcSurrender, then clears the flag and calls CalcDamage. CalcDamage treats slots 7 and 8 of
 * CreatureSlotId as the left and right creatures. It returns early through DmResetCenter when a
 * side is missing, the left side is blind or a count is zero, and otherwise feeds the attack
 * phase's result into the retaliation phase.
 */
using System;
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
        /// Seeded from the millisecond part of the current time, so the seed always falls in 0 to
        /// 999 and at most a thousand distinct sequences can occur.
        /// </summary>
        Random rnd = new Random(DateTime.Now.Millisecond);

    /// <summary>
    /// The handlers are attached before SetInitialChoices runs, so each Text assignment made during
    /// the restore raises TextChanged on these boxes while GVars.HideTriggers is true.
    /// </summary>
    public PageDamage ()
        {
            InitializeComponent ();


            // Event Handlers für alle Eingaben / Änderung
            dsInput_1.TextChanged += DsInput_Changed;
            dsInput_2.TextChanged += DsInput_Changed;
            dsInput_3.TextChanged += DsInput_Changed;
            dsInput_4.TextChanged += DsInput_Changed;
            dsInput_5.TextChanged += DsInput_Changed;
            dsInput_6.TextChanged += DsInput_Changed;
            dsInput_7.TextChanged += DsInput_Changed;


            // The two upper boxes hold the left and right stack counts that CalcDamage parses.
            // They and the six level, attack and defense boxes share one handler, separate from
            // the seven slot boxes above.
            dsLeft_UpperInput.TextChanged += Damage_Input_Changed;
            dsRight_UpperInput.TextChanged += Damage_Input_Changed;

            dsLeft_LevelInput.TextChanged += Damage_Input_Changed;
            dsLeft_AtkInput.TextChanged += Damage_Input_Changed;
            dsLeft_DefInput.TextChanged += Damage_Input_Changed;

            dsRight_LevelInput.TextChanged += Damage_Input_Changed;
            dsRight_AtkInput.TextChanged += Damage_Input_Changed;
            dsRight_DefInput.TextChanged += Damage_Input_Changed;

            // Array mit den Ausgewählten Kreaturen anwenden
            SetInitialChoices ();

        }

        /// <summary>
        /// Rebuilds the whole page from GVars.Surrender and GVars.Damage. The stat boxes are filled
        /// before the slot replay, HideTriggers is raised for the restore, and it is lowered only
        /// just before the closing CalcDamage call.
        /// </summary>
        private void SetInitialChoices ()
        {

            SetUiStrings ();

            // Shared flag, held true across the whole restore below and cleared only right before
            // CalcDamage at the end of this method.
            GVars.HideTriggers = true;

            int NewDipLevel = GVars.Surrender.DipLevel;
            // Diplomacy levels 0 to 3 move the marker to grid rows 1 to 4, so level 2 lands in row
            // 3. Any other value leaves the marker in the row it already had.
            switch (NewDipLevel)
            {
                case 0:

                    dsDip_image.SetValue(Grid.RowProperty, 1);
                    break;
                case 1:
                    dsDip_image.SetValue(Grid.RowProperty, 2);
                    break;
                case 2:
                    dsDip_image.SetValue(Grid.RowProperty, 3);
                    break;
                case 3:
                    dsDip_image.SetValue(Grid.RowProperty, 4);
                    break;
                default:
                    break;
            }


            // Each of the three artifact flags maps directly to its own icon being shown or
            // hidden.
            if (GVars.Surrender.Art1)
            {
                dsArts_image_1.Visibility = Visibility.Visible;
            }
            else
            {
                dsArts_image_1.Visibility = Visibility.Hidden;
            }

            if (GVars.Surrender.Art2)
            {
                dsArts_image_2.Visibility = Visibility.Visible;
            }
            else
            {
                dsArts_image_2.Visibility = Visibility.Hidden;
            }

            if (GVars.Surrender.Art3)
            {
                dsArts_image_3.Visibility = Visibility.Visible;
            }
            else
            {
                dsArts_image_3.Visibility = Visibility.Hidden;
            }

            // dsInput holds nine entries. Indices 0 to 6 fill the seven slot boxes, and 7 and 8
            // fill the left and right count boxes, matching slots 7 and 8 that CalcDamage treats
            // as left and right.
            dsInput_1.Text = GVars.Surrender.dsInput[0].ToString();
            dsInput_2.Text = GVars.Surrender.dsInput[1].ToString();
            dsInput_3.Text = GVars.Surrender.dsInput[2].ToString();
            dsInput_4.Text = GVars.Surrender.dsInput[3].ToString();
            dsInput_5.Text = GVars.Surrender.dsInput[4].ToString();
            dsInput_6.Text = GVars.Surrender.dsInput[5].ToString();
            dsInput_7.Text = GVars.Surrender.dsInput[6].ToString();

            dsLeft_UpperInput.Text = GVars.Surrender.dsInput[7].ToString();
            dsRight_UpperInput.Text = GVars.Surrender.dsInput[8].ToString();

            // Restored before the slots, because CalcArmy reads the left attack and defense boxes.
            dsLeft_LevelInput.Text = GVars.Damage.Left_LevelInput.ToString();
            dsLeft_AtkInput.Text = GVars.Damage.Left_AttackInput.ToString();
            dsLeft_DefInput.Text = GVars.Damage.Left_DefenseInput.ToString();

            dsRight_LevelInput.Text = GVars.Damage.Right_LevelInput.ToString();
            dsRight_AtkInput.Text = GVars.Damage.Right_AttackInput.ToString();
            dsRight_DefInput.Text = GVars.Damage.Right_DefenseInput.ToString();

            // Replays the selection for every slot whose id is above -1, since -1 marks an empty
            // slot, as CalcDamage also assumes. Sender_Slot is shared state and is set before each
            // check to name the current slot, so after the loop it is left at 8.
            for (int slotIndex = 0; slotIndex < 9; slotIndex++)
            {
                GVars.Surrender.Sender_Slot = slotIndex;
                if (GVars.Surrender.CreatureSlotId[GVars.Surrender.Sender_Slot] > -1)
                {
                    Popup_ReturnSelection(-1);
                }
            }

            ds_SurrenderGrid.Visibility = Bool2vis(GVars.Surrender.Active);

            // Mode 0 keeps image 51 and the title entry 62 that SetUiStrings already set. Any
            // other mode switches to image 50 and overrides the title with entry 154.
            if (GVars.Surrender.Mode == 0)
            {
                dsSurrImage.Source = GLists.MainImageList[51];
                Labels_Surr_ResultTitle.Text = Lang.Ui[62];
            }
            else
            {
                dsSurrImage.Source = GLists.MainImageList[50];
                Labels_Surr_ResultTitle.Text = Lang.Ui[154];
            }

            // Runs only after every slot and every box has been restored.
            CalcSurrender();

            // The count and small rip images start hidden here. CalcDamage makes the counts
            // visible again once both the left and right creatures are present.
            dsLeft_UpperImage_Count.Visibility = Visibility.Hidden;
            dsRight_UpperImage_Count.Visibility = Visibility.Hidden;
            dsLeft_UpperImage_Rip_sm.Visibility = Visibility.Hidden;
            dsRight_UpperImage_Rip_sm.Visibility = Visibility.Hidden;

            // Stored levels start at 0 while the marker grid rows start at 1, so a level is
            // shifted by one: level 0 sits in row 1 and level 2 in row 3.
            dsLeft_Off_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Left_OffLevel + 1));
            dsLeft_Arm_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Left_ArmLevel + 1));
            dsLeft_Arh_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Left_ArhLevel + 1));
            // The three specialty flags share one marker on columns 4 to 6. Each true flag moves
            // it, so if more than one is set the last checked wins: Left_ArhSpec over Left_ArmSpec
            // over Left_OffSpec. With none set, the marker's visibility is not touched here.
            if (GVars.Damage.Left_OffSpec)
            {
                dsLeft_Spec_Image.SetValue(Grid.ColumnProperty, 4);
                dsLeft_Spec_Image.Visibility = Visibility.Visible;
            }
            if (GVars.Damage.Left_ArmSpec)
            {
                dsLeft_Spec_Image.SetValue(Grid.ColumnProperty, 5);
                dsLeft_Spec_Image.Visibility = Visibility.Visible;
            }
            if (GVars.Damage.Left_ArhSpec)
            {
                dsLeft_Spec_Image.SetValue(Grid.ColumnProperty, 6);
                dsLeft_Spec_Image.Visibility = Visibility.Visible;
            }
            // These flags can only turn their icons on. A false flag leaves the icon in whatever
            // state it already has.
            if (GVars.Damage.Left_Arch1)
            {
                dsLeft_Arch1_Image.Visibility = Visibility.Visible;
            }
            if (GVars.Damage.Left_Arch2)
            {
                dsLeft_Arch2_Image.Visibility = Visibility.Visible;
            }
            if (GVars.Damage.Left_Arch3)
            {
                dsLeft_Arch3_Image.Visibility = Visibility.Visible;
            }
            if (GVars.Damage.Left_Native)
            {
                dsLeft_NativeImage.Visibility = Visibility.Visible;
            }


            // Mirrors the left side with the same one-row shift, but the shared specialty marker
            // uses columns 2 to 4 instead of 4 to 6.
            dsRight_Off_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Right_OffLevel + 1));
            dsRight_Arm_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Right_ArmLevel + 1));
            dsRight_Arh_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Right_ArhLevel + 1));
            if (GVars.Damage.Right_OffSpec)
            {
                dsRight_Spec_Image.SetValue(Grid.ColumnProperty, 2);
                dsRight_Spec_Image.Visibility = Visibility.Visible;
            }
            if (GVars.Damage.Right_ArmSpec)
            {
                dsRight_Spec_Image.SetValue(Grid.ColumnProperty, 3);
                dsRight_Spec_Image.Visibility = Visibility.Visible;
            }
            if (GVars.Damage.Right_ArhSpec)
            {
                dsRight_Spec_Image.SetValue(Grid.ColumnProperty, 4);
                dsRight_Spec_Image.Visibility = Visibility.Visible;
            }
            if (GVars.Damage.Right_Arch1)
            {
                dsRight_Arch1_Image.Visibility = Visibility.Visible;
            }
            if (GVars.Damage.Right_Arch2)
            {
                dsRight_Arch2_Image.Visibility = Visibility.Visible;
            }
            if (GVars.Damage.Right_Arch3)
            {
                dsRight_Arch3_Image.Visibility = Visibility.Visible;
            }
            if (GVars.Damage.Right_Native)
            {
                dsRight_NativeImage.Visibility = Visibility.Visible;
            }

            dsRangePenalty_Image.Visibility = Bool2vis(GVars.Damage.Center_RangePenalty);
            dsObsPenalty_Image.Visibility = Bool2vis(GVars.Damage.Center_ObsPenalty);
            dsShowRanged_Image.Visibility = Bool2vis(GVars.Damage.Center_ShowRanged);
            // One flag toggles the magic icon and all four magic and spell grids of both sides
            // together.
            if (GVars.Damage.Center_ShowMagic)
            {
                dsShowMagic_Image.Visibility = Visibility.Visible;
                Grid_Left_Magic.Visibility = Visibility.Visible;
                Grid_Left_Spells.Visibility = Visibility.Visible;
                Grid_Right_Magic.Visibility = Visibility.Visible;
                Grid_Right_Spells.Visibility = Visibility.Visible;
            }
            else
            {
                dsShowMagic_Image.Visibility = Visibility.Hidden;
                Grid_Left_Magic.Visibility = Visibility.Hidden;
                Grid_Left_Spells.Visibility = Visibility.Hidden;
                Grid_Right_Magic.Visibility = Visibility.Hidden;
                Grid_Right_Spells.Visibility = Visibility.Hidden;
            }

            // The same shift by one as the skill levels maps each stored school level to its
            // marker row.
            dsLeft_Air_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Left_Air + 1));
            dsLeft_Earth_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Left_Earth + 1));
            dsLeft_Fire_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Left_Fire + 1));
            dsLeft_Water_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Left_Water + 1));
            // Bless and Curse share one image. Curse is checked second, so with both set the image
            // lands in column 2. With neither set, its visibility is not changed here.
            if (GVars.Damage.Left_Bless)
            {
                dsLeft_BlessCurse_Image.Visibility = Visibility.Visible;
                dsLeft_BlessCurse_Image.SetValue(Grid.ColumnProperty, 1);
            }
            if (GVars.Damage.Left_Curse)
            {
                dsLeft_BlessCurse_Image.Visibility = Visibility.Visible;
                dsLeft_BlessCurse_Image.SetValue(Grid.ColumnProperty, 2);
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

            // The number is shown only when it is positive. Zero or a negative value hides it and
            // leaves its old text in place.
            if (GVars.Damage.Left_DisRay > 0)
            {
                dsLeft_DisRay_Number.Text = GVars.Damage.Left_DisRay.ToString();
                dsLeft_DisRay_Number.Visibility = Visibility.Visible;
            }
            else
            {
                dsLeft_DisRay_Number.Visibility = Visibility.Hidden;
            }


            // Mirrors the left magic block for the right side with the same columns and row shift.
            dsRight_Air_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Right_Air + 1));
            dsRight_Earth_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Right_Earth + 1));
            dsRight_Fire_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Right_Fire + 1));
            dsRight_Water_0_Image.SetValue(Grid.RowProperty, (GVars.Damage.Right_Water + 1));
            if (GVars.Damage.Right_Bless)
            {
                dsRight_BlessCurse_Image.Visibility = Visibility.Visible;
                dsRight_BlessCurse_Image.SetValue(Grid.ColumnProperty, 1);
            }
            if (GVars.Damage.Right_Curse)
            {
                dsRight_BlessCurse_Image.Visibility = Visibility.Visible;
                dsRight_BlessCurse_Image.SetValue(Grid.ColumnProperty, 2);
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

            if (GVars.Damage.AiBar)
            {
                ds_AiGrid.Visibility = Visibility.Visible;
            }
            else
            {
                ds_AiGrid.Visibility = Visibility.Hidden;
            }

            if (GVars.Damage.RandomMoraleLuck)
            {
                dsOption1_Image.Visibility = Visibility.Visible;
            }
            else
            {
                dsOption1_Image.Visibility = Visibility.Hidden;
            }

            if (GVars.Damage.MoraleStreak)
            {
                dsOption2_Image.Visibility = Visibility.Visible;
            }
            else
            {
                dsOption2_Image.Visibility = Visibility.Hidden;
            }
            if (GVars.Damage.HalfDamage)
            {
                dsOption3_Image.Visibility = Visibility.Visible;
            }
            else
            {
                dsOption3_Image.Visibility = Visibility.Hidden;
            }
            if (GVars.Damage.BiggerLogFont)
            {
                dsOption4_Image.Visibility = Visibility.Visible;
            }
            else
            {
                dsOption4_Image.Visibility = Visibility.Hidden;
            }

            ShowLuckMorale(0);
            ShowLuckMorale(1);
            ShowLuckMorale(2);
            ShowLuckMorale(3);

            if (GVars.Damage.Center_SimMode)
            {
                dsSimMode_Image.Visibility = Visibility.Visible;
            }
            else
            {
                dsSimMode_Image.Visibility = Visibility.Hidden;
            }

            // The sim icon and the whole sim grid follow the same flag.
            ds_SimGrid.Visibility = Bool2vis(GVars.Damage.Center_SimMode);

            // Cleared before the closing CalcDamage call, so that call runs with the flag false.
            GVars.HideTriggers = false;

            CalcDamage();
        }

        /// <summary>
        /// Fills every fixed label from Lang.Ui by index, with no range checks, so each index used
        /// must exist. Names ending in 1 belong to the left side and names ending in 2 to the
        /// right, and both sides use the same indices. The skill Advanced labels use entry 126,
        /// while the magic and surrender ones use 9.
        /// </summary>
        private void SetUiStrings ()
        {
            //Magic
            Labels_Damage_MagicBg1.Text = Lang.Ui[53];
            Labels_Damage_SpellsBg1.Text = Lang.Ui[54];
            Labels_Damage_MagicBg2.Text = Lang.Ui[53];
            Labels_Damage_SpellsBg2.Text = Lang.Ui[54];

            // Left
            // Skills

            Labels_Damage_SkillsTitle1.Text = Lang.Ui[48];
            Labels_Damage_None1.Text = Lang.Ui[7];
            Labels_Damage_Basic1.Text = Lang.Ui[8];
            Labels_Damage_Advanced1.Text = Lang.Ui[126];
            Labels_Damage_Expert1.Text = Lang.Ui[10];
            Labels_Damage_Specialty1.Text = Lang.Ui[5];

            // Magic
            Labels_Damage_MagicTitle1.Text = Lang.Ui[53];
            Labels_Damage_MagicNone1.Text = Lang.Ui[7];
            Labels_Damage_MagicBasic1.Text = Lang.Ui[8];
            Labels_Damage_MagicAdvanced1.Text = Lang.Ui[9];
            Labels_Damage_MagicExpert1.Text = Lang.Ui[10];

            // Spells
            Labels_Damage_Bless1.Text = Lang.Ui[110];
            Labels_Damage_Bloodlust1.Text = Lang.Ui[111];
            Labels_Damage_Frenzy1.Text = Lang.Ui[112];
            Labels_Damage_Curse1.Text = Lang.Ui[113];
            Labels_Damage_Precision1.Text = Lang.Ui[114];
            Labels_Damage_Prayer1.Text = Lang.Ui[115];
            Labels_Damage_Shield1.Text = Lang.Ui[116];
            Labels_Damage_Stoneskin1.Text = Lang.Ui[117];
            Labels_Damage_Weakness1.Text = Lang.Ui[118];
            Labels_Damage_Airshield1.Text = Lang.Ui[119];
            Labels_Damage_Blind1.Text = Lang.Ui[120];
            Labels_Damage_Disray1.Text = Lang.Ui[121];

            // Creature Settings
            Labels_Damage_Attack1.Text = Lang.Ui[80];
            Labels_Damage_Defense1.Text = Lang.Ui[81];
            Labels_Damage_HeroLevel1.Text = Lang.Ui[52];
            Labels_Damage_Native1.Text = Lang.Ui[122];

            // Creature Stats
            Labels_Damage_CreatureAttack1.Text = Lang.Ui[80];
            Labels_Damage_CreatureDefense1.Text = Lang.Ui[81];
            Labels_Damage_CreatureDamage1.Text = Lang.Ui[82];
            Labels_Damage_CreatureHealth1.Text = Lang.Ui[83];
            Labels_Damage_CreatureSpeed1.Text = Lang.Ui[84];

            //Right
            //Skills
            Labels_Damage_SkillsTitle2.Text = Lang.Ui[48];
            Labels_Damage_None2.Text = Lang.Ui[7];
            Labels_Damage_Basic2.Text = Lang.Ui[8];
            Labels_Damage_Advanced2.Text = Lang.Ui[126];
            Labels_Damage_Expert2.Text = Lang.Ui[10];
            Labels_Damage_Specialty2.Text = Lang.Ui[5];

            // Magic
            Labels_Damage_MagicTitle2.Text = Lang.Ui[53];
            Labels_Damage_MagicNone2.Text = Lang.Ui[7];
            Labels_Damage_MagicBasic2.Text = Lang.Ui[8];
            Labels_Damage_MagicAdvanced2.Text = Lang.Ui[9];
            Labels_Damage_MagicExpert2.Text = Lang.Ui[10];

            // Spells
            Labels_Damage_Bless2.Text = Lang.Ui[110];
            Labels_Damage_Bloodlust2.Text = Lang.Ui[111];
            Labels_Damage_Frenzy2.Text = Lang.Ui[112];
            Labels_Damage_Curse2.Text = Lang.Ui[113];
            Labels_Damage_Precision2.Text = Lang.Ui[114];
            Labels_Damage_Prayer2.Text = Lang.Ui[115];
            Labels_Damage_Shield2.Text = Lang.Ui[116];
            Labels_Damage_Stoneskin2.Text = Lang.Ui[117];
            Labels_Damage_Weakness2.Text = Lang.Ui[118];
            Labels_Damage_Airshield2.Text = Lang.Ui[119];
            Labels_Damage_Blind2.Text = Lang.Ui[120];
            Labels_Damage_Disray2.Text = Lang.Ui[121];

            // Creature Settings
            Labels_Damage_Attack2.Text = Lang.Ui[80];
            Labels_Damage_Defense2.Text = Lang.Ui[81];
            Labels_Damage_HeroLevel2.Text = Lang.Ui[52];
            Labels_Damage_Native2.Text = Lang.Ui[122];

            // Creature Stats
            Labels_Damage_CreatureAttack2.Text = Lang.Ui[80];
            Labels_Damage_CreatureDefense2.Text = Lang.Ui[81];
            Labels_Damage_CreatureDamage2.Text = Lang.Ui[82];
            Labels_Damage_CreatureHealth2.Text = Lang.Ui[83];
            Labels_Damage_CreatureSpeed2.Text = Lang.Ui[84];

            //Reset Labels
            Labels_Damage_LeftReset.Text = Lang.Ui[79];
            Labels_Damage_RightReset.Text = Lang.Ui[79];

            // Immune Hit Chance
            Labels_Guards_BigAttack.Text = Lang.Ui[49];
            Labels_Guards_BigAttack2.Text = Lang.Ui[49];

            // Center Options
            Labels_Damage_CenterDamage1.Text = Lang.Ui[47];
            Labels_Damage_CenterAvg1.Text = Lang.Ui[42];
            Labels_Damage_CenterKills1.Text = Lang.Ui[55];

            Labels_Guards_BigRetaliation.Text = Lang.Ui[50];
            Labels_Guards_BigRetaliation2.Text = Lang.Ui[50];

            Labels_Damage_CenterDamage2.Text = Lang.Ui[47];
            Labels_Damage_CenterAvg2.Text = Lang.Ui[42];
            Labels_Damage_CenterKills2.Text = Lang.Ui[55];
            Labels_Damage_CenterRangePenalty.Text = Lang.Ui[56];
            Labels_Damage_CenterMelee.Text = Lang.Ui[58];
            Labels_Damage_CenterShowmagic.Text = Lang.Ui[59];
            Labels_Damage_CenterObs.Text = Lang.Ui[57];

            // Surrender
            Labels_Surr_Diplomacy.Text = Lang.Ui[60];
            Labels_Surr_None.Text = Lang.Ui[7];
            Labels_Surr_Basic.Text = Lang.Ui[8];
            Labels_Surr_Advanced.Text = Lang.Ui[9];
            Labels_Surr_Expert.Text = Lang.Ui[10];
            Labels_Surr_Equipped.Text = Lang.Ui[61];
            Labels_Surr_Art1.Text = Lang.Ui[123];
            Labels_Surr_Art2.Text = Lang.Ui[124];
            Labels_Surr_Art3.Text = Lang.Ui[125];
            // SetInitialChoices may override this title with entry 154 when GVars.Surrender.Mode
            // is not 0.
            Labels_Surr_ResultTitle.Text = Lang.Ui[62];

            // Mode Slider
            Labels_Damage_CenterRet.Text = Lang.Ui[151];
            Labels_Damage_CenterSimMode.Text = Lang.Ui[152];

            // Battle Mode
            Labels_dSim_Battle.Text = Lang.Ui[163];
            Labels_dSim_LeftLuck_Text.Text = Lang.Ui[162];
            Labels_dSim_LeftMorale_Text.Text = Lang.Ui[165];
            Labels_dSim_NextRound_Text.Text = Lang.Ui[155];
            Labels_dSim_Winner_Text.Text = Lang.Ui[156];
            Labels_dSim_All_Text.Text = Lang.Ui[157];
            Labels_Dsim_Wins.Text = Lang.Ui[158];
            Labels_Dsim_Kills.Text = Lang.Ui[166];
            Labels_Dsim_Damage.Text = Lang.Ui[159];
            Labels_Dsim_Roll.Text = Lang.Ui[160];
            Labels_Dsim_Maxrolls.Text = Lang.Ui[161];

            Labels_Dsim_Morale.Text = Lang.Ui[165];
            Labels_Dsim_Luck.Text = Lang.Ui[162];
            Labels_dSim_RightLuck_Text.Text = Lang.Ui[162];
            Labels_dSim_RightMorale_Text.Text = Lang.Ui[165];

            Labels_dSim_Options_Text.Text = Lang.Ui[164];
            Labels_Damage_sim_Option1.Text = Lang.Ui[167];
            Labels_Damage_sim_Option2.Text = Lang.Ui[168];
            Labels_Damage_sim_Option3.Text = Lang.Ui[169];
            Labels_Damage_sim_Option4.Text = Lang.Ui[170];

            g_pop_close_tb.Text = Lang.Ui[93];
        }

        /// <summary>
        /// Uses slots 7 and 8 of CreatureSlotId as the left and right creature ids. It returns
        /// early and clears the center when either slot is empty, the left side is blind or either
        /// count is zero. Otherwise the attack phase's result is passed into the retaliation phase.
        /// </summary>
        private void CalcDamage()
        {
            // Daten holen

            int LeftSlotToCalc = GVars.Surrender.CreatureSlotId[7];
            int RightSlotToCalc = GVars.Surrender.CreatureSlotId[8];

            // -1 marks an empty slot. The count images are hidden here because DmResetCenter does
            // not touch them.
            if (LeftSlotToCalc == -1 || RightSlotToCalc == -1)
            {
                DmResetCenter();
                dsLeft_UpperImage_Count.Visibility = Visibility.Hidden;
                dsRight_UpperImage_Count.Visibility = Visibility.Hidden;
                return;
            }

            // A creature counts as ranged whenever its Ifranged text is not empty, and the flag is
            // stored in GVars.Damage. Ranged retaliation is then forced off and its icon hidden
            // unless both sides are ranged.
            if (GLists.CrData[LeftSlotToCalc].Ifranged != "") { GVars.Damage.Left_IsRanged = true; } else { GVars.Damage.Left_IsRanged = false; }
            if (GLists.CrData[RightSlotToCalc].Ifranged != "") { GVars.Damage.Right_IsRanged = true; } else { GVars.Damage.Right_IsRanged = false; }

            dsLeft_UpperImage_Count.Visibility = Visibility.Visible;
            dsRight_UpperImage_Count.Visibility = Visibility.Visible;

            // Rückschlag für Fernkämpfer handeln
            if (GVars.Damage.Left_IsRanged == false || GVars.Damage.Right_IsRanged == false) { GVars.Damage.Center_RangedRetal = false; dsRangedRetal_Image.Visibility = Visibility.Hidden; }

            // Counts and hit points are recomputed only when both sides' hit points are zero. For
            // example, health 10 with a count of 25 gives 250. If either side already has hit
            // points, the boxes are not re-read and the stored counts stay. int.Parse throws
            // FormatException on text that is not a whole number.
            if (GVars.Damage.Left_SimHp == 0 && GVars.Damage.Right_SimHp == 0)
            {
                GVars.Damage.Left_Count = int.Parse(dsLeft_UpperInput.Text);
                GVars.Damage.Right_Count = int.Parse(dsRight_UpperInput.Text);
                GVars.Damage.Left_SimHp = int.Parse(GLists.CrData[LeftSlotToCalc].Health) * GVars.Damage.Left_Count;
                GVars.Damage.Right_SimHp = int.Parse(GLists.CrData[RightSlotToCalc].Health) * GVars.Damage.Right_Count;
            }

            // Reset. The totals and hit points are still set, as the simulator divides by them.
            if (GVars.Damage.Left_Blind) { CalcTotalStats(LeftSlotToCalc, RightSlotToCalc); DmResetCenter(); return; }


            // AI Eval
            UpdateAI(0, LeftSlotToCalc);
            // 0 is the left side and 1 the right, each evaluated with its own creature id.
            UpdateAI(1, RightSlotToCalc);

            // Anzahl 0 ?
            if (GVars.Damage.Left_Count == 0 || GVars.Damage.Right_Count == 0)
            {
                // Reached after UpdateAI has already run for both sides, so the AI values are
                // updated even when a zero count skips the damage phases.
                DmResetCenter();
                return;
            }

            // Calc Attacking phase:
            int was_attacker_killed = CalcAttackPhase(LeftSlotToCalc, RightSlotToCalc);

            // Calc Retaliation Phase
            CalcRetaliationPhase(LeftSlotToCalc, RightSlotToCalc, was_attacker_killed);
        }

        /// <summary>
        /// Blanks the eight result fields for both sides and hides the four attack and retaliation
        /// markers plus the overlay and rip images. The count images are left alone, so callers
        /// that need them hidden must hide them themselves, as the empty-slot branch of CalcDamage
        /// does.
        /// </summary>
        private void DmResetCenter()
        {
            dsTotalDmg_1.Text = "";
            dsTotalDmgAvg_1.Text = "";
            dsTotalKills_1.Text = "";
            dsAverageKills_1.Text = "";

            dsTotalDmg_2.Text = "";
            dsTotalDmgAvg_2.Text = "";
            dsTotalKills_2.Text = "";
            dsAverageKills_2.Text = "";

            dsCenter_ranged_atk.Visibility = Visibility.Hidden;
            dsCenter_melee_atk.Visibility = Visibility.Hidden;
            dsCenter_ranged_ret.Visibility = Visibility.Hidden;
            dsCenter_melee_ret.Visibility = Visibility.Hidden;

            // Images
            dsLeft_UpperImage_RedOverlay.Visibility = Visibility.Hidden;
            dsLeft_UpperImage_Rip.Visibility = Visibility.Hidden;
            dsLeft_UpperImage_Rip_sm.Visibility = Visibility.Hidden;
            dsRight_UpperImage_RedOverlay.Visibility = Visibility.Hidden;
            dsRight_UpperImage_Rip.Visibility = Visibility.Hidden;
            dsRight_UpperImage_Rip_sm.Visibility = Visibility.Hidden;
        }
    }

}
