/*
 * Right-clicks on the damage page's buttons are dispatched by button name. Number boxes step by 10
 * and are clamped to their range, disrupting-ray counters count down, a right-click on a side's
 * upper image either closes the popup or clears that side's slot, and the luck and morale buttons
 * are handed to HandleSimBtns. Two further methods keep the page in step with the shared
 * GVars.Damage state. ShowMagicPanels shows or hides the four magic grids together. ResetLeft and
 * ResetRight set one side's fields back to defaults and then redraw that side's controls from
 * those fields, with GVars.HideTriggers set to true for the whole run.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using Button = System.Windows.Controls.Button;

namespace h3assist
{
    public partial class PageDamage : Page
    { 
        //buttons definition
        private void Right_Click_FromDamage(object sender, MouseButtonEventArgs e)
        {
            // The button's Name is the switch key, so each case string must match the control name
            // exactly. The sender must be a Button: any other sender makes the cast yield null,
            // and reading Name then throws.
            string buttonpressed = (sender as Button).Name;

            // A name with no matching case falls through the switch and changes nothing.
            switch (buttonpressed)
            {
                // The A button of the left upper count steps down by 10 with a floor of 1. For
                // example, 25 becomes 15, 11 becomes 1 by plain subtraction, and 7 is snapped to
                // 1.
                case "dsLeft_UpperBtnA": 
                    // Comparing the text with "1" skips parsing when the box is already at the
                    // floor. Any other text goes to int.Parse, which throws on empty or
                    // non-numeric input.
                    if (dsLeft_UpperInput.Text != "1")
                    {
                        int value = int.Parse(dsLeft_UpperInput.Text);
                        // Any value below 11 would land under 1 after subtracting 10, so it is set
                        // straight to the floor instead.
                        if (value < 11)
                        {
                            value = 1;
                            dsLeft_UpperInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value - 10;
                            dsLeft_UpperInput.Text = value.ToString();
                        }
                    }
                    break;
                // The B button steps the left upper count up by 10 with a ceiling of 9999. For
                // example, 120 becomes 130, 9989 becomes 9999 by addition, and 9995 is snapped to
                // 9999.
                case "dsLeft_UpperBtnB": 
                    if (dsLeft_UpperInput.Text != "9999")
                    {
                        int value = int.Parse(dsLeft_UpperInput.Text);
                        // Any value above 9989 would pass 9999 after adding 10, so it is clamped
                        // to the ceiling.
                        if (value > 9989)
                        {
                            value = 9999;
                            dsLeft_UpperInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value + 10;
                            dsLeft_UpperInput.Text = value.ToString();
                        }
                    }
                    break;
                // This mirrors the left A case for the right upper count: step down by 10, floor
                // 1.
                case "dsRight_UpperBtnA": 
                    if (dsRight_UpperInput.Text != "1")
                    {
                        int value = int.Parse(dsRight_UpperInput.Text);
                        if (value < 11)
                        {
                            value = 1;
                            dsRight_UpperInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value - 10;
                            dsRight_UpperInput.Text = value.ToString();
                        }
                    }
                    break;
                // This mirrors the left B case for the right upper count: step up by 10, ceiling
                // 9999.
                case "dsRight_UpperBtnB": 
                    if (dsRight_UpperInput.Text != "9999")
                    {
                        int value = int.Parse(dsRight_UpperInput.Text);
                        if (value > 9989)
                        {
                            value = 9999;
                            dsRight_UpperInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value + 10;
                            dsRight_UpperInput.Text = value.ToString();
                        }
                    }
                    break;
                // Attack steps down by 10 with a floor of 0, not 1. For example, 23 becomes 13, 10
                // becomes 0 by subtraction, and 4 is snapped to 0.
                case "dsLeft_AtkA": 
                    if (dsLeft_AtkInput.Text != "0")
                    {
                        int value = int.Parse(dsLeft_AtkInput.Text);
                        // The threshold is 10 rather than 11 because the floor here is 0.
                        if (value < 10)
                        {
                            value = 0;
                            dsLeft_AtkInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value - 10;
                            dsLeft_AtkInput.Text = value.ToString();
                        }
                    }
                    break;
                // Attack steps up by 10 with a ceiling of 99. For example, 85 becomes 95, and 92
                // is clamped to 99.
                case "dsLeft_AtkB": 
                    if (dsLeft_AtkInput.Text != "99")
                    {
                        int value = int.Parse(dsLeft_AtkInput.Text);
                        // Any value above 89 would go past 99 after adding 10.
                        if (value > 89)
                        {
                            value = 99;
                            dsLeft_AtkInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value + 10;
                            dsLeft_AtkInput.Text = value.ToString();
                        }
                    }
                    break;
                // Defense uses the same 0 to 99 range and step of 10 as attack.
                case "dsLeft_DefA": 
                    if (dsLeft_DefInput.Text != "0")
                    {
                        int value = int.Parse(dsLeft_DefInput.Text);
                        if (value < 10)
                        {
                            value = 0;
                            dsLeft_DefInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value - 10;
                            dsLeft_DefInput.Text = value.ToString();
                        }
                    }
                    break;
                // This raises defense by 10, capped at 99 in the same way as attack.
                case "dsLeft_DefB": 
                    if (dsLeft_DefInput.Text != "99")
                    {
                        int value = int.Parse(dsLeft_DefInput.Text);
                        if (value > 89)
                        {
                            value = 99;
                            dsLeft_DefInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value + 10;
                            dsLeft_DefInput.Text = value.ToString();
                        }
                    }
                    break;
                // Level mixes the two patterns: its floor of 1 matches the upper count, while its
                // ceiling of 99 matches attack and defense. The range is therefore 1 to 99.
                case "dsLeft_LevelA": 
                    if (dsLeft_LevelInput.Text != "1")
                    {
                        int value = int.Parse(dsLeft_LevelInput.Text);
                        // For example, 12 becomes 2, and 9 is snapped to 1.
                        if (value < 11)
                        {
                            value = 1;
                            dsLeft_LevelInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value - 10;
                            dsLeft_LevelInput.Text = value.ToString();
                        }
                    }
                    break;
                // This raises the level by 10, clamped to 99. For example, 95 becomes 99.
                case "dsLeft_LevelB": 
                    if (dsLeft_LevelInput.Text != "99")
                    {
                        int value = int.Parse(dsLeft_LevelInput.Text);
                        if (value > 89)
                        {
                            value = 99;
                            dsLeft_LevelInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value + 10;
                            dsLeft_LevelInput.Text = value.ToString();
                        }
                    }
                    break;
                // A right-click removes one disrupting ray from the left side. The counter never
                // drops below 0, and DmgModifiersChanged runs only when the count actually
                // changed.
                case "dsLeft_DisRay": 
                    // The test runs before the decrement, so the number is hidden on the step from
                    // 1 to 0. This matches ResetLeft, which shows the number only when the count
                    // is above 0.
                    if (GVars.Damage.Left_DisRay == 1)
                        dsLeft_DisRay_Number.Visibility = System.Windows.Visibility.Hidden;

                    // At 0 nothing changes, so repeated right-clicks cannot make the count
                    // negative or trigger a recalculation.
                    if (GVars.Damage.Left_DisRay != 0)
                    {
                        GVars.Damage.Left_DisRay--;
                        dsLeft_DisRay_Number.Text = GVars.Damage.Left_DisRay.ToString();
                        DmgModifiersChanged();
                    }
                    break;
                // This is the right-side copy of the disrupting-ray decrement, with the same
                // hide-at-zero order.
                case "dsRight_DisRay": 
                    if (GVars.Damage.Right_DisRay == 1)
                        dsRight_DisRay_Number.Visibility = System.Windows.Visibility.Hidden;

                    if (GVars.Damage.Right_DisRay != 0)
                    {
                        GVars.Damage.Right_DisRay--;
                        dsRight_DisRay_Number.Text = GVars.Damage.Right_DisRay.ToString();
                        DmgModifiersChanged();
                    }
                    break;
                // Right attack follows the same rules as left attack: step down by 10, floor 0.
                case "dsRight_AtkA": 
                    if (dsRight_AtkInput.Text != "0")
                    {
                        int value = int.Parse(dsRight_AtkInput.Text);
                        if (value < 10)
                        {
                            value = 0;
                            dsRight_AtkInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value - 10;
                            dsRight_AtkInput.Text = value.ToString();
                        }
                    }
                    break;
                // Right attack steps up by 10, ceiling 99.
                case "dsRight_AtkB": 
                    if (dsRight_AtkInput.Text != "99")
                    {
                        int value = int.Parse(dsRight_AtkInput.Text);
                        if (value > 89)
                        {
                            value = 99;
                            dsRight_AtkInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value + 10;
                            dsRight_AtkInput.Text = value.ToString();
                        }
                    }
                    break;
                // Right defense steps down by 10, floor 0.
                case "dsRight_DefA": 
                    if (dsRight_DefInput.Text != "0")
                    {
                        int value = int.Parse(dsRight_DefInput.Text);
                        if (value < 10)
                        {
                            value = 0;
                            dsRight_DefInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value - 10;
                            dsRight_DefInput.Text = value.ToString();
                        }
                    }
                    break;
                // Right defense steps up by 10, ceiling 99.
                case "dsRight_DefB": 
                    if (dsRight_DefInput.Text != "99")
                    {
                        int value = int.Parse(dsRight_DefInput.Text);
                        if (value > 89)
                        {
                            value = 99;
                            dsRight_DefInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value + 10;
                            dsRight_DefInput.Text = value.ToString();
                        }
                    }
                    break;
                // Right level steps down by 10, floor 1.
                case "dsRight_LevelA":
                    if (dsRight_LevelInput.Text != "1")
                    {
                        int value = int.Parse(dsRight_LevelInput.Text);
                        if (value < 11)
                        {
                            value = 1;
                            dsRight_LevelInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value - 10;
                            dsRight_LevelInput.Text = value.ToString();
                        }
                    }
                    break;
                // Right level steps up by 10, ceiling 99.
                case "dsRight_LevelB": 
                    if (dsRight_LevelInput.Text != "99")
                    {
                        int value = int.Parse(dsRight_LevelInput.Text);
                        if (value > 89)
                        {
                            value = 99;
                            dsRight_LevelInput.Text = value.ToString();
                        }
                        else
                        {
                            value = value + 10;
                            dsRight_LevelInput.Text = value.ToString();
                        }
                    }
                    break;
                // If ds_Popup is in any state other than Hidden (Collapsed counts), the first
                // right-click only hides it and recalculates. The slot is cleared only when the
                // popup is already hidden, using slot 7, the same slot ResetLeft clears.
                case "dsLeft_UpperImageBtn": 
                    if (ds_Popup.Visibility != System.Windows.Visibility.Hidden)
                    {
                        ds_Popup.Visibility = System.Windows.Visibility.Hidden;
                        DmgModifiersChanged();
                    }
                    else
                        RemoveSlot(7);
                    break;
                // The right side works the same way, but clears slot 8, matching ResetRight.
                case "dsRight_UpperImageBtn":
                    if (ds_Popup.Visibility != System.Windows.Visibility.Hidden)
                    {
                        ds_Popup.Visibility = System.Windows.Visibility.Hidden;
                        DmgModifiersChanged();
                    }
                    else
                        RemoveSlot(8);
                    break;
                // Every right-click simulator case passes 1 as the first argument to
                // HandleSimBtns. The second argument picks the control: 0 left luck, 1 left
                // morale, 2 right luck, 3 right morale.
                case "dSim_LeftLuck_Btn":
                    HandleSimBtns(1, 0);
                    break;
                case "dSim_LeftMorale_Btn":
                    HandleSimBtns(1, 1);
                    break;
                case "dSim_RightLuck_Btn":
                    HandleSimBtns(1, 2);
                    break;
                case "dSim_RightMorale_Btn":
                    HandleSimBtns(1, 3);
                    break;
            }

        }
        
        //DAMAGE METHODS

        private void ShowMagicPanels()
        {
            // All four grids follow the single Center_ShowMagic flag, so the two sides can never
            // differ. Hidden keeps their layout space reserved, unlike Collapsed.
            if (GVars.Damage.Center_ShowMagic)
            {
                Grid_Left_Magic.Visibility = System.Windows.Visibility.Visible;
                Grid_Left_Spells.Visibility = System.Windows.Visibility.Visible;
                Grid_Right_Magic.Visibility = System.Windows.Visibility.Visible;
                Grid_Right_Spells.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                Grid_Left_Magic.Visibility = System.Windows.Visibility.Hidden;
                Grid_Left_Spells.Visibility = System.Windows.Visibility.Hidden;
                Grid_Right_Magic.Visibility = System.Windows.Visibility.Hidden;
                Grid_Right_Spells.Visibility = System.Windows.Visibility.Hidden;
            }
        }
        
        /// <summary>
        /// Resetting happens in two phases. First slot 7 is cleared and every left field in
        /// GVars.Damage is set to its default. Then each left control is rewritten from those
        /// fields, so the screen is redrawn from the model rather than set directly.
        /// </summary>
        private void ResetLeft()
        {
            // The flag is raised before any control is touched and lowered only after the last one
            // is rewritten.
            GVars.HideTriggers = true;

            // The slot is cleared before the fields are reset, so the defaults below are the final
            // values whatever RemoveSlot itself writes.
            RemoveSlot(7);

            GVars.Damage.Left_OffLevel = 0;
            GVars.Damage.Left_ArmLevel = 0;
            GVars.Damage.Left_ArhLevel = 0;

            GVars.Damage.Left_Air = 0;
            GVars.Damage.Left_Earth = 0;
            GVars.Damage.Left_Fire = 0;
            GVars.Damage.Left_Water = 0;

            GVars.Damage.Left_OffSpec = false;
            GVars.Damage.Left_ArmSpec = false;
            GVars.Damage.Left_ArhSpec = false;

            GVars.Damage.Left_Arch1 = false;
            GVars.Damage.Left_Arch2 = false;
            GVars.Damage.Left_Arch3 = false;

            // These defaults match the floors enforced by the right-click steps: level 1, attack
            // 0, defense 0.
            GVars.Damage.Left_LevelInput = 1;
            GVars.Damage.Left_AttackInput = 0;
            GVars.Damage.Left_DefenseInput = 0;

            GVars.Damage.Left_TotalAttack = 0;
            GVars.Damage.Left_TotalDefense = 0;
            GVars.Damage.Left_TotalMinDamage = 0;
            GVars.Damage.Left_TotalMaxDamage = 0;
            GVars.Damage.Left_TotalHealth = 0;
            GVars.Damage.Left_TotalSpeed = 0;

            GVars.Damage.Left_Native = false;

            GVars.Damage.Left_Bless = false;
            GVars.Damage.Left_Curse = false;
            GVars.Damage.Left_Bloodlust = false;
            GVars.Damage.Left_Precision = false;
            GVars.Damage.Left_Frenzy = false;
            GVars.Damage.Left_Prayer = false;
            GVars.Damage.Left_Shield = false;
            GVars.Damage.Left_AirShield = false;
            GVars.Damage.Left_Stoneskin = false;
            GVars.Damage.Left_Blind = false;
            GVars.Damage.Left_Weakness = false;
            GVars.Damage.Left_DisRay = 0;

            // Each skill marker's grid row is its level plus one. After the reset every level is
            // 0, so each marker sits in row 1.
            Grid.SetRow(dsLeft_Off_0_Image, GVars.Damage.Left_OffLevel + 1);
            Grid.SetRow(dsLeft_Arm_0_Image, GVars.Damage.Left_ArmLevel + 1);
            Grid.SetRow(dsLeft_Arh_0_Image, GVars.Damage.Left_ArhLevel + 1);

            // Specialty columns are 4 (Off), 5 (Arm) and 6 (Arh). If more than one flag were set,
            // the last assignment, Arh, would win.
            if (GVars.Damage.Left_OffSpec)
                Grid.SetColumn(dsLeft_Spec_Image, 4);

            if (GVars.Damage.Left_ArmSpec)
                Grid.SetColumn(dsLeft_Spec_Image, 5);

            if (GVars.Damage.Left_ArhSpec)
                Grid.SetColumn(dsLeft_Spec_Image, 6);

            // The specialty image is shown only when at least one specialty flag is true. After
            // the reset none is, so it ends up hidden.
            if (!GVars.Damage.Left_OffSpec && !GVars.Damage.Left_ArmSpec && !GVars.Damage.Left_ArhSpec)
                dsLeft_Spec_Image.Visibility = System.Windows.Visibility.Hidden;
            else
                dsLeft_Spec_Image.Visibility = System.Windows.Visibility.Visible;

            // Bool2vis turns each archery-style flag into a visibility value, so the three images
            // follow the fields just cleared.
            dsLeft_Arch1_Image.Visibility = Bool2vis(GVars.Damage.Left_Arch1);
            dsLeft_Arch2_Image.Visibility = Bool2vis(GVars.Damage.Left_Arch2);
            dsLeft_Arch3_Image.Visibility = Bool2vis(GVars.Damage.Left_Arch3);

            // The text boxes are refilled from the model fields, which puts the level box back at
            // 1 and the attack and defense boxes at 0.
            dsLeft_LevelInput.Text = GVars.Damage.Left_LevelInput.ToString();
            dsLeft_AtkInput.Text = GVars.Damage.Left_AttackInput.ToString();
            dsLeft_DefInput.Text = GVars.Damage.Left_DefenseInput.ToString();

            dsLeft_NativeImage.Visibility = Bool2vis(GVars.Damage.Left_Native);

            // Magic school markers use the same level-plus-one row rule as the skill markers.
            Grid.SetRow(dsLeft_Air_0_Image, GVars.Damage.Left_Air + 1);
            Grid.SetRow(dsLeft_Earth_0_Image, GVars.Damage.Left_Earth + 1);
            Grid.SetRow(dsLeft_Fire_0_Image, GVars.Damage.Left_Fire + 1);
            Grid.SetRow(dsLeft_Water_0_Image, GVars.Damage.Left_Water + 1);

            // Bless and Curse share a single image: column 1 marks Bless and column 2 marks Curse.
            if (GVars.Damage.Left_Bless)
            {
                dsLeft_BlessCurse_Image.Visibility = System.Windows.Visibility.Visible;
                Grid.SetColumn(dsLeft_BlessCurse_Image, 1);
            }
            else
                dsLeft_BlessCurse_Image.Visibility = System.Windows.Visibility.Hidden;

            if (GVars.Damage.Left_Curse)
            {
                dsLeft_BlessCurse_Image.Visibility = System.Windows.Visibility.Visible;
                Grid.SetColumn(dsLeft_BlessCurse_Image, 2);
            }
            else
                dsLeft_BlessCurse_Image.Visibility = System.Windows.Visibility.Hidden;

            // Each spell flag drives its own image through Bool2vis.
            dsLeft_Bloodlust_Image.Visibility = Bool2vis(GVars.Damage.Left_Bloodlust);
            dsLeft_Precision_Image.Visibility = Bool2vis(GVars.Damage.Left_Precision);
            dsLeft_Frenzy_Image.Visibility = Bool2vis(GVars.Damage.Left_Frenzy);
            dsLeft_Prayer_Image.Visibility = Bool2vis(GVars.Damage.Left_Prayer);
            dsLeft_Shield_Image.Visibility = Bool2vis(GVars.Damage.Left_Shield);
            dsLeft_AirShield_Image.Visibility = Bool2vis(GVars.Damage.Left_AirShield);
            dsLeft_Stoneskin_Image.Visibility = Bool2vis(GVars.Damage.Left_Stoneskin);
            dsLeft_Blind_Image.Visibility = Bool2vis(GVars.Damage.Left_Blind);
            dsLeft_Weakness_Image.Visibility = Bool2vis(GVars.Damage.Left_Weakness);

            // The number is shown only for a positive count, the same rule the right-click
            // decrement follows. After a reset the count is 0, so it is hidden.
            if (GVars.Damage.Left_DisRay > 0)
            {
                dsLeft_DisRay_Number.Text = GVars.Damage.Left_DisRay.ToString();
                dsLeft_DisRay_Number.Visibility = System.Windows.Visibility.Visible;
            }
            else
                dsLeft_DisRay_Number.Visibility = System.Windows.Visibility.Hidden;

            // The flag is lowered only after all left controls match the reset model.
            GVars.HideTriggers = false;
        }

        /// <summary>
        /// This mirrors ResetLeft for the right side. It clears slot 8, resets every Right_ field,
        /// and redraws the right controls while GVars.HideTriggers is true.
        /// </summary>
        private void ResetRight()
        {
            GVars.HideTriggers = true;
            // Clearing the slot first lets the field defaults below stand as the final values.
            RemoveSlot(8);

            GVars.Damage.Right_OffLevel = 0;
            GVars.Damage.Right_ArmLevel = 0;
            GVars.Damage.Right_ArhLevel = 0;

            GVars.Damage.Right_Air = 0;
            GVars.Damage.Right_Earth = 0;
            GVars.Damage.Right_Fire = 0;
            GVars.Damage.Right_Water = 0;

            GVars.Damage.Right_OffSpec = false;
            GVars.Damage.Right_ArmSpec = false;
            GVars.Damage.Right_ArhSpec = false;

            GVars.Damage.Right_Arch1 = false;
            GVars.Damage.Right_Arch2 = false;
            GVars.Damage.Right_Arch3 = false;

            // The right defaults are level 1, attack 0 and defense 0, matching the floors of the
            // right step buttons.
            GVars.Damage.Right_LevelInput = 1;
            GVars.Damage.Right_AttackInput = 0;
            GVars.Damage.Right_DefenseInput = 0;

            GVars.Damage.Right_TotalAttack = 0;
            GVars.Damage.Right_TotalDefense = 0;
            GVars.Damage.Right_TotalMinDamage = 0;
            GVars.Damage.Right_TotalMaxDamage = 0;
            GVars.Damage.Right_TotalHealth = 0;
            GVars.Damage.Right_TotalSpeed = 0;

            GVars.Damage.Right_Native = false;

            GVars.Damage.Right_Bless = false;
            GVars.Damage.Right_Curse = false;
            GVars.Damage.Right_Bloodlust = false;
            GVars.Damage.Right_Precision = false;
            GVars.Damage.Right_Frenzy = false;
            GVars.Damage.Right_Prayer = false;
            GVars.Damage.Right_Shield = false;
            GVars.Damage.Right_AirShield = false;
            GVars.Damage.Right_Stoneskin = false;
            GVars.Damage.Right_Blind = false;
            GVars.Damage.Right_Weakness = false;

            // A disrupting-ray count of 0 makes the redraw below hide the right number.
            GVars.Damage.Right_DisRay = 0;

            

            // Each right skill marker goes to its level plus one, which is row 1 after the reset.
            Grid.SetRow(dsRight_Off_0_Image, GVars.Damage.Right_OffLevel + 1);
            Grid.SetRow(dsRight_Arm_0_Image, GVars.Damage.Right_ArmLevel + 1);
            Grid.SetRow(dsRight_Arh_0_Image, GVars.Damage.Right_ArhLevel + 1);

            // Right specialty columns are 4, 5 and 6, with the Arh check applied last.
            if (GVars.Damage.Right_OffSpec)
                Grid.SetColumn(dsRight_Spec_Image, 4);
            
            if (GVars.Damage.Right_ArmSpec)
                Grid.SetColumn(dsRight_Spec_Image, 5);
            
            if (GVars.Damage.Right_ArhSpec)
                Grid.SetColumn(dsRight_Spec_Image, 6);

            // The right specialty image stays hidden unless some specialty flag is true.
            if (!GVars.Damage.Right_OffSpec && !GVars.Damage.Right_ArmSpec && !GVars.Damage.Right_ArhSpec)
                dsRight_Spec_Image.Visibility = System.Windows.Visibility.Hidden;
            else
                dsRight_Spec_Image.Visibility = System.Windows.Visibility.Visible;

            dsRight_Arch1_Image.Visibility = Bool2vis(GVars.Damage.Right_Arch1);
            dsRight_Arch2_Image.Visibility = Bool2vis(GVars.Damage.Right_Arch2);
            dsRight_Arch3_Image.Visibility = Bool2vis(GVars.Damage.Right_Arch3);

            // The right text boxes are rewritten from the reset model values.
            dsRight_LevelInput.Text = GVars.Damage.Right_LevelInput.ToString();
            dsRight_AtkInput.Text = GVars.Damage.Right_AttackInput.ToString();
            dsRight_DefInput.Text = GVars.Damage.Right_DefenseInput.ToString();

            dsRight_NativeImage.Visibility = Bool2vis(GVars.Damage.Right_Native);

            // Right magic school markers use the level-plus-one row rule.
            Grid.SetRow(dsRight_Air_0_Image, GVars.Damage.Right_Air + 1);
            Grid.SetRow(dsRight_Earth_0_Image, GVars.Damage.Right_Earth + 1);
            Grid.SetRow(dsRight_Fire_0_Image, GVars.Damage.Right_Fire + 1);
            Grid.SetRow(dsRight_Water_0_Image, GVars.Damage.Right_Water + 1);

            // The shared right Bless/Curse image uses column 1 for Bless and column 2 for Curse.
            if (GVars.Damage.Right_Bless)
            {
                dsRight_BlessCurse_Image.Visibility = System.Windows.Visibility.Visible;
                Grid.SetColumn(dsRight_BlessCurse_Image, 1);
            }
            else
                dsRight_BlessCurse_Image.Visibility = System.Windows.Visibility.Hidden;

            if (GVars.Damage.Right_Curse)
            {
                dsRight_BlessCurse_Image.Visibility = System.Windows.Visibility.Visible;
                Grid.SetColumn(dsRight_BlessCurse_Image, 2);
            }
            else
                dsRight_BlessCurse_Image.Visibility = System.Windows.Visibility.Hidden;

            // Each right spell image follows its own flag through Bool2vis.
            dsRight_Bloodlust_Image.Visibility = Bool2vis(GVars.Damage.Right_Bloodlust);
            dsRight_Precision_Image.Visibility = Bool2vis(GVars.Damage.Right_Precision);
            dsRight_Frenzy_Image.Visibility = Bool2vis(GVars.Damage.Right_Frenzy);
            dsRight_Prayer_Image.Visibility = Bool2vis(GVars.Damage.Right_Prayer);
            dsRight_Shield_Image.Visibility = Bool2vis(GVars.Damage.Right_Shield);
            dsRight_AirShield_Image.Visibility = Bool2vis(GVars.Damage.Right_AirShield);
            dsRight_Stoneskin_Image.Visibility = Bool2vis(GVars.Damage.Right_Stoneskin);
            dsRight_Blind_Image.Visibility = Bool2vis(GVars.Damage.Right_Blind);
            dsRight_Weakness_Image.Visibility = Bool2vis(GVars.Damage.Right_Weakness);

            // The right number is shown only for a positive count.
            if (GVars.Damage.Right_DisRay > 0)
            {
                dsRight_DisRay_Number.Text = GVars.Damage.Right_DisRay.ToString();
                dsRight_DisRay_Number.Visibility = System.Windows.Visibility.Visible;
            }
            else
                dsRight_DisRay_Number.Visibility = System.Windows.Visibility.Hidden;

            // The flag is lowered once every right control matches the model.
            GVars.HideTriggers = false;
        }
    }
}
