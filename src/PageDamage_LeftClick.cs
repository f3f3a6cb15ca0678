/*
 * A single mouse-button handler serves the buttons on the damage page and picks its action from
 * the clicked button's Name. Most cases flip or set a value in GVars.Damage for the left side, the
 * right side or the centre. They then move or show an indicator image in the page's grids so it
 * mirrors that value, and call DmgModifiersChanged so the figures are recomputed from the new
 * state. The left and right branches mirror each other and differ only in field names and some
 * grid columns. Some cases only edit a text box, and some start simulation steps, which IdCheck
 * gates.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace h3assist
{
    /// <summary>
    /// PageDamage.xaml
    /// </summary>
    public partial class PageDamage : Page
    {

        /// <summary>
        /// Handles a click from any button wired to it and routes on the button's Name through one
        /// switch. Each case finishes with break, so exactly one action runs per click, and unknown
        /// names fall to default and do nothing. Cases that change a damage modifier call
        /// DmgModifiersChanged last, after GVars.Damage and the images are both updated. Cases that
        /// only edit a text box, or that set simulation options, call nothing further here.
        /// </summary>
        private void Left_Click_FromDamage(object sender, MouseButtonEventArgs e)
        {
            // The as-cast gives null for a sender that is not a Button, and the b.Name read below
            // would then throw. So the handler must only be attached to Button elements.
            Button b = sender as Button;
            // Both ids are read on every click, but only the dsRangedRetal case uses them. There a
            // negative id in slot 7 or slot 8 stops ranged retaliation from being turned on.
            int LeftId = GVars.Surrender.CreatureSlotId[7];
            int RightId = GVars.Surrender.CreatureSlotId[8];
            // The switch matches the exact XAML Name string. Renaming a button in markup without
            // changing its case label here sends its clicks silently to default.
            string s = b.Name;

            switch (s)
            {
                // The four Off buttons map level n to grid row n + 1, so one image marks the
                // chosen level. For example, clicking dsLeft_Off_2 stores level 2 and moves the
                // marker to row 3. Row 0 is never used by these cases.
                case "dsLeft_Off_0":
                    Grid.SetRow(dsLeft_Off_0_Image, 1);
                    GVars.Damage.Left_OffLevel = 0;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Off_1":
                    // The image named with _0 is the one marker for all four Off buttons. Each
                    // case moves that same element rather than showing a separate one, so only one
                    // level can appear selected.
                    Grid.SetRow(dsLeft_Off_0_Image, 2);
                    GVars.Damage.Left_OffLevel = 1;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Off_2":
                    Grid.SetRow(dsLeft_Off_0_Image, 3);
                    GVars.Damage.Left_OffLevel = 2;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Off_3":
                    Grid.SetRow(dsLeft_Off_0_Image, 4);
                    GVars.Damage.Left_OffLevel = 3;
                    DmgModifiersChanged();
                    break;
                // The Arm level follows the same row = level + 1 rule as Off, with its own marker.
                // dsLeft_Arm_3, for example, stores 3 and puts the marker on row 4.
                case "dsLeft_Arm_0":
                    Grid.SetRow(dsLeft_Arm_0_Image, 1);
                    GVars.Damage.Left_ArmLevel = 0;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Arm_1":
                    Grid.SetRow(dsLeft_Arm_0_Image, 2);
                    GVars.Damage.Left_ArmLevel = 1;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Arm_2":
                    Grid.SetRow(dsLeft_Arm_0_Image, 3);
                    GVars.Damage.Left_ArmLevel = 2;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Arm_3":
                    Grid.SetRow(dsLeft_Arm_0_Image, 4);
                    GVars.Damage.Left_ArmLevel = 3;
                    DmgModifiersChanged();
                    break;
                // The Arh level uses the same four-row pattern: level 0 to row 1, up to level 3 to
                // row 4. Each click recalculates at once.
                case "dsLeft_Arh_0":
                    Grid.SetRow(dsLeft_Arh_0_Image, 1);
                    GVars.Damage.Left_ArhLevel = 0;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Arh_1":
                    Grid.SetRow(dsLeft_Arh_0_Image, 2);
                    GVars.Damage.Left_ArhLevel = 1;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Arh_2":
                    Grid.SetRow(dsLeft_Arh_0_Image, 3);
                    GVars.Damage.Left_ArhLevel = 2;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Arh_3":
                    Grid.SetRow(dsLeft_Arh_0_Image, 4);
                    GVars.Damage.Left_ArhLevel = 3;
                    DmgModifiersChanged();
                    break;
                // The three Left spec flags are mutually exclusive, and one image shows which is
                // set by moving between columns. Turning one on clears the other two, so at most
                // one of Left_OffSpec, Left_ArmSpec and Left_ArhSpec is true after any of these
                // three cases.
                case "dsLeft_Off_Spec":
                    if (!GVars.Damage.Left_OffSpec)
                    {
                        GVars.Damage.Left_OffSpec = true;
                        GVars.Damage.Left_ArmSpec = false;
                        GVars.Damage.Left_ArhSpec = false;
                        dsLeft_Spec_Image.Visibility = Visibility.Visible;
                        // On the left panel the Off spec marker sits in column 4, Arm in column 5
                        // and Arh in column 6. The right panel uses columns 2 to 4 for the same
                        // three.
                        Grid.SetColumn(dsLeft_Spec_Image, 4);
                    }
                    else
                    {
                        // Clicking the active spec again turns it off and hides the shared image.
                        // The other two flags need no change, since turning this one on already
                        // cleared them.
                        GVars.Damage.Left_OffSpec = false;
                        dsLeft_Spec_Image.Visibility = Visibility.Hidden;
                    }
                    // The recalculation runs in both branches, so turning a spec off updates the
                    // figures as well as turning it on.
                    DmgModifiersChanged();
                    break;
                // Selecting the Arm spec clears Off and Arh and moves the shared left marker to
                // column 5. A second click on it hides the marker.
                case "dsLeft_Arm_Spec":
                    if (!GVars.Damage.Left_ArmSpec)
                    {
                        GVars.Damage.Left_OffSpec = false;
                        GVars.Damage.Left_ArmSpec = true;
                        GVars.Damage.Left_ArhSpec = false;
                        dsLeft_Spec_Image.Visibility = Visibility.Visible;
                        Grid.SetColumn(dsLeft_Spec_Image, 5);
                    }
                    else
                    {
                        GVars.Damage.Left_ArmSpec = false;
                        dsLeft_Spec_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Selecting the Arh spec clears the other two specs and moves the marker to column
                // 6. Clicking it again only clears Left_ArhSpec and hides the image.
                case "dsLeft_Arh_Spec":
                    if (!GVars.Damage.Left_ArhSpec)
                    {
                        GVars.Damage.Left_OffSpec = false;
                        GVars.Damage.Left_ArmSpec = false;
                        GVars.Damage.Left_ArhSpec = true;
                        dsLeft_Spec_Image.Visibility = Visibility.Visible;
                        Grid.SetColumn(dsLeft_Spec_Image, 6);
                    }
                    else
                    {
                        GVars.Damage.Left_ArhSpec = false;
                        dsLeft_Spec_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Unlike the spec buttons, the three Arch toggles are independent. Any mix of
                // Left_Arch1, Left_Arch2 and Left_Arch3 can be on together, each with its own
                // image.
                case "dsLeft_Arch1":
                    if (!GVars.Damage.Left_Arch1)
                    {
                        GVars.Damage.Left_Arch1 = true;
                        dsLeft_Arch1_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Arch1 = false;
                        dsLeft_Arch1_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Independent toggle. The flag and the visibility of dsLeft_Arch2_Image always
                // change together, then the figures are recalculated.
                case "dsLeft_Arch2":
                    if (!GVars.Damage.Left_Arch2)
                    {
                        GVars.Damage.Left_Arch2 = true;
                        dsLeft_Arch2_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Arch2 = false;
                        dsLeft_Arch2_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Third independent Arch toggle, built the same way. Its state does not affect
                // Arch1 or Arch2.
                case "dsLeft_Arch3":
                    if (!GVars.Damage.Left_Arch3)
                    {
                        GVars.Damage.Left_Arch3 = true;
                        dsLeft_Arch3_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Arch3 = false;
                        dsLeft_Arch3_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // The guard compares the box text with the literal "1". Only that exact text stops
                // the decrement, which keeps the level from going below 1 when the step buttons
                // are used.
                case "dsLeft_LevelA":
                    if (dsLeft_LevelInput.Text == "1")
                        break;
                    // int.Parse needs the box to hold a plain integer. The result is written back
                    // as text only, with no GVars.Damage field or recalculation touched in this
                    // case.
                    int iLeftLevelA = int.Parse(dsLeft_LevelInput.Text);
                    iLeftLevelA--;
                    dsLeft_LevelInput.Text = iLeftLevelA.ToString();
                    break;
                // The increment stops when the text is exactly "99", so stepping from 98 gives 99
                // and a further click does nothing.
                case "dsLeft_LevelB":
                    if (dsLeft_LevelInput.Text == "99")
                        break;
                    int iLeftLevelB = int.Parse(dsLeft_LevelInput.Text);
                    iLeftLevelB++;
                    dsLeft_LevelInput.Text = iLeftLevelB.ToString();
                    break;
                // Attack steps down to 0 rather than 1. Text "0" ends the case, and any other
                // integer text is parsed, lowered by one and written back.
                case "dsLeft_AtkA":
                    if (dsLeft_AtkInput.Text == "0")
                        break;
                    int iLeftAtkA = int.Parse(dsLeft_AtkInput.Text);
                    iLeftAtkA--;
                    dsLeft_AtkInput.Text = iLeftAtkA.ToString();
                    break;
                // Attack steps up to "99", matching the level ceiling. Only the text box changes.
                case "dsLeft_AtkB":
                    if (dsLeft_AtkInput.Text == "99")
                        break;
                    int iLeftAtkB = int.Parse(dsLeft_AtkInput.Text);
                    iLeftAtkB++;
                    dsLeft_AtkInput.Text = iLeftAtkB.ToString();
                    break;
                // Defence uses the same 0 lower bound as attack. For example, "5" becomes "4", and
                // "0" stays as it is.
                case "dsLeft_DefA":
                    if (dsLeft_DefInput.Text == "0")
                        break;
                    int iLeftDefA = int.Parse(dsLeft_DefInput.Text);
                    iLeftDefA--;
                    dsLeft_DefInput.Text = iLeftDefA.ToString();
                    break;
                // Defence steps up until the text reads "99".
                case "dsLeft_DefB":
                    if (dsLeft_DefInput.Text == "99")
                        break;
                    int iLeftDefB = int.Parse(dsLeft_DefInput.Text);
                    iLeftDefB++;
                    dsLeft_DefInput.Text = iLeftDefB.ToString();
                    break;
                // The Upper box steps down to a floor of 1, like level. Text "1" leaves it
                // unchanged.
                case "dsLeft_UpperBtnA":
                    if (dsLeft_UpperInput.Text == "1")
                        break;
                    int dsLeft_UpperA = int.Parse(dsLeft_UpperInput.Text);
                    dsLeft_UpperA--;
                    dsLeft_UpperInput.Text = dsLeft_UpperA.ToString();
                    break;
                // The Upper box has a wider ceiling of 9999, so "9998" becomes "9999" and the next
                // click does nothing.
                case "dsLeft_UpperBtnB":
                    if (dsLeft_UpperInput.Text == "9999")
                        break;
                    int dsLeft_UpperB = int.Parse(dsLeft_UpperInput.Text);
                    dsLeft_UpperB++;
                    dsLeft_UpperInput.Text = dsLeft_UpperB.ToString();
                    break;
                // The Native toggle keeps Left_Native and dsLeft_NativeImage in step and
                // recalculates on both on and off.
                case "dsLeft_NativeImageBtn":
                    if (!GVars.Damage.Left_Native)
                    {
                        GVars.Damage.Left_Native = true;
                        dsLeft_NativeImage.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Native = false;
                        dsLeft_NativeImage.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // The Air, Earth, Fire and Water levels reuse the marker-row rule of the Off, Arm
                // and Arh groups: value n moves the _0 marker to row n + 1.
                case "dsLeft_Air_0":
                    Grid.SetRow(dsLeft_Air_0_Image, 1);
                    GVars.Damage.Left_Air = 0;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Air_1":
                    Grid.SetRow(dsLeft_Air_0_Image, 2);
                    GVars.Damage.Left_Air = 1;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Air_2":
                    Grid.SetRow(dsLeft_Air_0_Image, 3);
                    GVars.Damage.Left_Air = 2;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Air_3":
                    Grid.SetRow(dsLeft_Air_0_Image, 4);
                    GVars.Damage.Left_Air = 3;
                    DmgModifiersChanged();
                    break;
                // Earth level 0 to 3 goes to Left_Earth, with its marker placed on rows 1 to 4.
                case "dsLeft_Earth_0":
                    Grid.SetRow(dsLeft_Earth_0_Image, 1);
                    GVars.Damage.Left_Earth = 0;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Earth_1":
                    Grid.SetRow(dsLeft_Earth_0_Image, 2);
                    GVars.Damage.Left_Earth = 1;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Earth_2":
                    Grid.SetRow(dsLeft_Earth_0_Image, 3);
                    GVars.Damage.Left_Earth = 2;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Earth_3":
                    Grid.SetRow(dsLeft_Earth_0_Image, 4);
                    GVars.Damage.Left_Earth = 3;
                    DmgModifiersChanged();
                    break;
                // Fire level follows the same mapping. dsLeft_Fire_1, for example, stores 1 and
                // selects row 2.
                case "dsLeft_Fire_0":
                    Grid.SetRow(dsLeft_Fire_0_Image, 1);
                    GVars.Damage.Left_Fire = 0;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Fire_1":
                    Grid.SetRow(dsLeft_Fire_0_Image, 2);
                    GVars.Damage.Left_Fire = 1;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Fire_2":
                    Grid.SetRow(dsLeft_Fire_0_Image, 3);
                    GVars.Damage.Left_Fire = 2;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Fire_3":
                    Grid.SetRow(dsLeft_Fire_0_Image, 4);
                    GVars.Damage.Left_Fire = 3;
                    DmgModifiersChanged();
                    break;
                // Water level is the last of the four element groups on the left. Each button sets
                // the value and recalculates.
                case "dsLeft_Water_0":
                    Grid.SetRow(dsLeft_Water_0_Image, 1);
                    GVars.Damage.Left_Water = 0;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Water_1":
                    Grid.SetRow(dsLeft_Water_0_Image, 2);
                    GVars.Damage.Left_Water = 1;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Water_2":
                    Grid.SetRow(dsLeft_Water_0_Image, 3);
                    GVars.Damage.Left_Water = 2;
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Water_3":
                    Grid.SetRow(dsLeft_Water_0_Image, 4);
                    GVars.Damage.Left_Water = 3;
                    DmgModifiersChanged();
                    break;
                // Bless and Curse are mutually exclusive and share one image, placed in column 1
                // for Bless and column 2 for Curse. Turning Bless on always clears Curse.
                case "dsLeft_Bless":
                    if (!GVars.Damage.Left_Bless)
                    {
                        GVars.Damage.Left_Bless = true;
                        GVars.Damage.Left_Curse = false;
                        dsLeft_BlessCurse_Image.Visibility = Visibility.Visible;
                        Grid.SetColumn(dsLeft_BlessCurse_Image, 1);
                    }
                    else
                    {
                        // Turning Bless off clears both flags, not just Bless. This leaves neither
                        // effect active and hides the shared image.
                        GVars.Damage.Left_Bless = false;
                        GVars.Damage.Left_Curse = false;
                        dsLeft_BlessCurse_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Turning Curse on clears Bless and moves the shared marker to column 2. For
                // example, with Bless on, one Curse click switches the marker from column 1 to
                // column 2 in a single step.
                case "dsLeft_Curse":
                    if (!GVars.Damage.Left_Curse)
                    {
                        GVars.Damage.Left_Curse = true;
                        GVars.Damage.Left_Bless = false;
                        dsLeft_BlessCurse_Image.Visibility = Visibility.Visible;
                        Grid.SetColumn(dsLeft_BlessCurse_Image, 2);
                    }
                    else
                    {
                        // As with Bless, the off branch resets both flags so the pair can never
                        // end up with both set.
                        GVars.Damage.Left_Bless = false;
                        GVars.Damage.Left_Curse = false;
                        dsLeft_BlessCurse_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Bloodlust and the toggles after it down to Weakness are independent on/off
                // flags. Each has its own image, so any combination may be active at once.
                case "dsLeft_Bloodlust":
                    if (!GVars.Damage.Left_Bloodlust)
                    {
                        GVars.Damage.Left_Bloodlust = true;
                        dsLeft_Bloodlust_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Bloodlust = false;
                        dsLeft_Bloodlust_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Independent toggle for Left_Precision. It recalculates whether it is being
                // turned on or off.
                case "dsLeft_Precision":
                    if (!GVars.Damage.Left_Precision)
                    {
                        GVars.Damage.Left_Precision = true;
                        dsLeft_Precision_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Precision = false;
                        dsLeft_Precision_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Independent toggle for Left_Frenzy. It has no link to the Bloodlust or Precision
                // flags in this handler.
                case "dsLeft_Frenzy":
                    if (!GVars.Damage.Left_Frenzy)
                    {
                        GVars.Damage.Left_Frenzy = true;
                        dsLeft_Frenzy_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Frenzy = false;
                        dsLeft_Frenzy_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Independent toggle for Left_Prayer and its indicator.
                case "dsLeft_Prayer":
                    if (!GVars.Damage.Left_Prayer)
                    {
                        GVars.Damage.Left_Prayer = true;
                        dsLeft_Prayer_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Prayer = false;
                        dsLeft_Prayer_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Shield, AirShield and Stoneskin each toggle separately. Enabling one does not
                // clear the others in this handler.
                case "dsLeft_Shield":
                    if (!GVars.Damage.Left_Shield)
                    {
                        GVars.Damage.Left_Shield = true;
                        dsLeft_Shield_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Shield = false;
                        dsLeft_Shield_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsLeft_AirShield":
                    if (!GVars.Damage.Left_AirShield)
                    {
                        GVars.Damage.Left_AirShield = true;
                        dsLeft_AirShield_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_AirShield = false;
                        dsLeft_AirShield_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Stoneskin":
                    if (!GVars.Damage.Left_Stoneskin)
                    {
                        GVars.Damage.Left_Stoneskin = true;
                        dsLeft_Stoneskin_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Stoneskin = false;
                        dsLeft_Stoneskin_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Blind and Weakness are further independent toggles. Each sets its flag and image
                // together, then triggers the recalculation.
                case "dsLeft_Blind":
                    if (!GVars.Damage.Left_Blind)
                    {
                        GVars.Damage.Left_Blind = true;
                        dsLeft_Blind_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Blind = false;
                        dsLeft_Blind_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsLeft_Weakness":
                    if (!GVars.Damage.Left_Weakness)
                    {
                        GVars.Damage.Left_Weakness = true;
                        dsLeft_Weakness_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Left_Weakness = false;
                        dsLeft_Weakness_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // DisRay is a counter, not a toggle, and each click adds one up to 9. There is no
                // decrement in this handler.
                case "dsLeft_DisRay":
                    if (GVars.Damage.Left_DisRay == 0)
                    {
                        // The number label is shown only on the first click, while the count is
                        // still 0. After that it stays visible, since nothing here hides it.
                        dsLeft_DisRay_Number.Visibility = Visibility.Visible;
                    }
                    // At 9 the case ends before DmgModifiersChanged, so extra clicks neither
                    // change the count nor recalculate.
                    if (GVars.Damage.Left_DisRay == 9)
                        break;
                    // For example, a count of 0 shows the label, becomes 1, and writes "1" into
                    // the label. Eight more clicks reach 9, and later clicks stop at the check
                    // above.
                    GVars.Damage.Left_DisRay++;
                    dsLeft_DisRay_Number.Text = GVars.Damage.Left_DisRay.ToString();
                    DmgModifiersChanged();
                    break;
                // The centre reset and swap buttons delegate to their helpers and then
                // recalculate. The recalculation must follow, so the figures reflect the state the
                // helper leaves.
                case "dsCenter_LeftReset_Button":
                    ResetLeft();
                    DmgModifiersChanged();
                    break;
                // SwapIds runs before the recalculation so the figures use the swapped sides.
                case "dsCenter_Swap_Button":
                    SwapIds();
                    DmgModifiersChanged();
                    break;
                case "dsCenter_RightReset_Button":
                    ResetRight();
                    DmgModifiersChanged();
                    break;
                // RangePenalty is a plain centre toggle kept in step with its image.
                case "dsRangePenalty":
                    if (!GVars.Damage.Center_RangePenalty)
                    {
                        GVars.Damage.Center_RangePenalty = true;
                        dsRangePenalty_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Center_RangePenalty = false;
                        dsRangePenalty_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // ObsPenalty is a separate centre toggle. It is independent of RangePenalty in
                // this handler.
                case "dsObsPenalty":
                    if (!GVars.Damage.Center_ObsPenalty)
                    {
                        GVars.Damage.Center_ObsPenalty = true;
                        dsObsPenalty_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Center_ObsPenalty = false;
                        dsObsPenalty_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // ShowRanged and RangedRetal are mutually exclusive. Turning ShowRanged on always
                // clears RangedRetal and hides its image.
                case "dsShowRanged":
                    if (!GVars.Damage.Center_ShowRanged)
                    {
                        GVars.Damage.Center_ShowRanged = true;
                        dsShowRanged_Image.Visibility = Visibility.Visible;
                        GVars.Damage.Center_RangedRetal = false;
                        dsRangedRetal_Image.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // Turning ShowRanged off leaves RangedRetal off. It does not bring back
                        // any earlier RangedRetal state.
                        GVars.Damage.Center_ShowRanged = false;
                        dsShowRanged_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // RangedRetal can only be turned on when both sides are ranged and both slot ids
                // are non-negative. Turning it off is always allowed.
                case "dsRangedRetal":
                    if (!GVars.Damage.Center_RangedRetal)
                    {
                        // If any condition fails, break leaves the switch at once, so nothing
                        // changes and DmgModifiersChanged is skipped. For example, LeftId of -1
                        // ignores the click even when both sides are ranged.
                        if (!GVars.Damage.Left_IsRanged || !GVars.Damage.Right_IsRanged || LeftId < 0 || RightId < 0)
                        {
                            break;
                        }
                        else
                        {
                            GVars.Damage.Center_RangedRetal = true;
                            dsRangedRetal_Image.Visibility = Visibility.Visible;
                            // Once retaliation is enabled, ShowRanged is cleared to keep the two
                            // flags exclusive, mirroring the dsShowRanged case.
                            GVars.Damage.Center_ShowRanged = false;
                            dsShowRanged_Image.Visibility = Visibility.Hidden;
                        }
                    }
                    else
                    {
                        GVars.Damage.Center_RangedRetal = false;
                        dsRangedRetal_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // The ShowMagic toggle changes which panels are shown as well as the flag.
                case "dsShowMagic":
                    if (!GVars.Damage.Center_ShowMagic)
                    {
                        GVars.Damage.Center_ShowMagic = true;
                        dsShowMagic_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Center_ShowMagic = false;
                        dsShowMagic_Image.Visibility = Visibility.Hidden;
                    }
                    // ShowMagicPanels runs after the flag is set and before the recalculation, in
                    // both branches. It therefore reads the new Center_ShowMagic value.
                    ShowMagicPanels();
                    DmgModifiersChanged();
                    break;
                // Entering sim mode hides the surrender grid and sets GVars.Surrender.Active to
                // false. Leaving sim mode turns neither back on.
                case "dsSimMode":
                    if (!GVars.Damage.Center_SimMode)
                    {
                        GVars.Damage.Center_SimMode = true;
                        dsSimMode_Image.Visibility = Visibility.Visible;
                        ds_SurrenderGrid.Visibility = Visibility.Hidden;
                        GVars.Surrender.Active = false;
                    }
                    else
                    {
                        GVars.Damage.Center_SimMode = false;
                        dsSimMode_Image.Visibility = Visibility.Hidden;
                    }
                    // ShowSimPanels runs on every click of this button, after Center_SimMode has
                    // its new value. It therefore sees the mode being entered or left.
                    ShowSimPanels();
                    DmgModifiersChanged();
                    break;
                // The AiBar toggle only shows or hides ds_AiGrid. It calls no recalculation,
                // because it changes no damage modifier here.
                case "dsAiGrid_btn":
                    if (!GVars.Damage.AiBar)
                    {
                        GVars.Damage.AiBar = true;
                        ds_AiGrid.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.AiBar = false;
                        ds_AiGrid.Visibility = Visibility.Hidden;
                    }
                    break;
                // AllRandom does its own work. This case adds no recalculation after it.
                case "dsAllRandom":
                    AllRandom();
                    break;
                // The four sim luck and morale buttons all call HandleSimBtns with first argument
                // 0. The second argument picks which one: 0 left luck, 1 left morale, 2 right
                // luck, 3 right morale.
                case "dSim_LeftLuck_Btn":
                    HandleSimBtns(0, 0);
                    break;
                case "dSim_LeftMorale_Btn":
                    HandleSimBtns(0, 1);
                    break;
                case "dSim_RightLuck_Btn":
                    HandleSimBtns(0, 2);
                    break;
                case "dSim_RightMorale_Btn":
                    HandleSimBtns(0, 3);
                    break;
                // The options button uses first argument 2, separating it from the luck and morale
                // group that uses 0.
                case "dSim_Options_Btn":
                    HandleSimBtns(2, 0);
                    break;
                // The four option toggles only set a GVars.Damage flag and its tick image. Unlike
                // the modifier toggles, none of them calls DmgModifiersChanged.
                case "dsOption1_Btn":
                    if (!GVars.Damage.RandomMoraleLuck)
                    {
                        GVars.Damage.RandomMoraleLuck = true;
                        dsOption1_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.RandomMoraleLuck = false;
                        dsOption1_Image.Visibility = Visibility.Hidden;
                    }
                    break;
                // Option 2 toggles MoraleStreak with no recalculation.
                case "dsOption2_Btn":
                    if (!GVars.Damage.MoraleStreak)
                    {
                        GVars.Damage.MoraleStreak = true;
                        dsOption2_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.MoraleStreak = false;
                        dsOption2_Image.Visibility = Visibility.Hidden;
                    }
                    break;
                // Option 3 toggles HalfDamage with no recalculation in this case.
                case "dsOption3_Btn":
                    if (!GVars.Damage.HalfDamage)
                    {
                        GVars.Damage.HalfDamage = true;
                        dsOption3_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.HalfDamage = false;
                        dsOption3_Image.Visibility = Visibility.Hidden;
                    }
                    break;
                // Option 4 toggles BiggerLogFont and its image.
                case "dsOption4_Btn":
                    if (!GVars.Damage.BiggerLogFont)
                    {
                        GVars.Damage.BiggerLogFont = true;
                        dsOption4_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.BiggerLogFont = false;
                        dsOption4_Image.Visibility = Visibility.Hidden;
                    }
                    break;
                // Each of the three simulation runs first calls IdCheck and does nothing when it
                // returns false. Only the run method differs: SimRound(0), SimBattle or SimAll.
                case "dSim_NextRound_Btn":
                    if (!IdCheck())
                        break;
                    SimRound(0);
                    break;
                // SimBattle is reached only after the same IdCheck gate.
                case "dSim_Winner_Btn":
                    if (!IdCheck())
                        break;
                    SimBattle();
                    break;
                // SimAll is also gated by IdCheck. A false result ends the case with nothing run.
                case "dSim_All_Btn":
                    if (!IdCheck())
                        break;
                    SimAll();
                    break;
                // Restore runs three steps in order: restore the creature inputs, prepare the
                // simulation from them, and recompute damage. This case has no IdCheck gate.
                case "dSim_Restore_Btn":
                    Restore_CreatureInputs();
                    PrepareSim();
                    CalcDamage();
                    break;
                // The right Off level mirrors the left: level n puts dsRight_Off_0_Image on row n
                // + 1 and recalculates.
                case "dsRight_Off_0":
                    Grid.SetRow(dsRight_Off_0_Image, 1);
                    GVars.Damage.Right_OffLevel = 0;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Off_1":
                    Grid.SetRow(dsRight_Off_0_Image, 2);
                    GVars.Damage.Right_OffLevel = 1;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Off_2":
                    Grid.SetRow(dsRight_Off_0_Image, 3);
                    GVars.Damage.Right_OffLevel = 2;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Off_3":
                    Grid.SetRow(dsRight_Off_0_Image, 4);
                    GVars.Damage.Right_OffLevel = 3;
                    DmgModifiersChanged();
                    break;
                // The right Arm level uses the same four-row mapping.
                case "dsRight_Arm_0":
                    Grid.SetRow(dsRight_Arm_0_Image, 1);
                    GVars.Damage.Right_ArmLevel = 0;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Arm_1":
                    Grid.SetRow(dsRight_Arm_0_Image, 2);
                    GVars.Damage.Right_ArmLevel = 1;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Arm_2":
                    Grid.SetRow(dsRight_Arm_0_Image, 3);
                    GVars.Damage.Right_ArmLevel = 2;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Arm_3":
                    Grid.SetRow(dsRight_Arm_0_Image, 4);
                    GVars.Damage.Right_ArmLevel = 3;
                    DmgModifiersChanged();
                    break;
                // The right Arh level uses rows 1 to 4 for levels 0 to 3.
                case "dsRight_Arh_0":
                    Grid.SetRow(dsRight_Arh_0_Image, 1);
                    GVars.Damage.Right_ArhLevel = 0;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Arh_1":
                    Grid.SetRow(dsRight_Arh_0_Image, 2);
                    GVars.Damage.Right_ArhLevel = 1;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Arh_2":
                    Grid.SetRow(dsRight_Arh_0_Image, 3);
                    GVars.Damage.Right_ArhLevel = 2;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Arh_3":
                    Grid.SetRow(dsRight_Arh_0_Image, 4);
                    GVars.Damage.Right_ArhLevel = 3;
                    DmgModifiersChanged();
                    break;
                // The right spec flags are exclusive like the left ones, but their shared marker
                // uses columns 2, 3 and 4 instead of 4, 5 and 6. Turning one on clears the other
                // two.
                case "dsRight_Off_Spec":
                    if (!GVars.Damage.Right_OffSpec)
                    {
                        GVars.Damage.Right_OffSpec = true;
                        GVars.Damage.Right_ArmSpec = false;
                        GVars.Damage.Right_ArhSpec = false;
                        dsRight_Spec_Image.Visibility = Visibility.Visible;
                        Grid.SetColumn(dsRight_Spec_Image, 2);
                    }
                    else
                    {
                        GVars.Damage.Right_OffSpec = false;
                        dsRight_Spec_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Right Arm spec moves the shared right marker to column 3. A second click clears
                // only Right_ArmSpec and hides the image.
                case "dsRight_Arm_Spec":
                    if (!GVars.Damage.Right_ArmSpec)
                    {
                        GVars.Damage.Right_OffSpec = false;
                        GVars.Damage.Right_ArmSpec = true;
                        GVars.Damage.Right_ArhSpec = false;
                        dsRight_Spec_Image.Visibility = Visibility.Visible;
                        Grid.SetColumn(dsRight_Spec_Image, 3);
                    }
                    else
                    {
                        GVars.Damage.Right_ArmSpec = false;
                        dsRight_Spec_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Right Arh spec uses column 4 on the right panel, the same column number as the
                // left Off spec.
                case "dsRight_Arh_Spec":
                    if (!GVars.Damage.Right_ArhSpec)
                    {
                        GVars.Damage.Right_OffSpec = false;
                        GVars.Damage.Right_ArmSpec = false;
                        GVars.Damage.Right_ArhSpec = true;
                        dsRight_Spec_Image.Visibility = Visibility.Visible;
                        Grid.SetColumn(dsRight_Spec_Image, 4);
                    }
                    else
                    {
                        GVars.Damage.Right_ArhSpec = false;
                        dsRight_Spec_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // The three right Arch toggles are independent of each other, as on the left side.
                case "dsRight_Arch1":
                    if (!GVars.Damage.Right_Arch1)
                    {
                        GVars.Damage.Right_Arch1 = true;
                        dsRight_Arch1_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Arch1 = false;
                        dsRight_Arch1_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsRight_Arch2":
                    if (!GVars.Damage.Right_Arch2)
                    {
                        GVars.Damage.Right_Arch2 = true;
                        dsRight_Arch2_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Arch2 = false;
                        dsRight_Arch2_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsRight_Arch3":
                    if (!GVars.Damage.Right_Arch3)
                    {
                        GVars.Damage.Right_Arch3 = true;
                        dsRight_Arch3_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Arch3 = false;
                        dsRight_Arch3_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // The right level steps down to a floor of "1". The case only rewrites the box
                // text.
                case "dsRight_LevelA":
                    if (dsRight_LevelInput.Text == "1")
                        break;
                    int dsRight_LevelA = int.Parse(dsRight_LevelInput.Text);
                    dsRight_LevelA--;
                    dsRight_LevelInput.Text = dsRight_LevelA.ToString();
                    break;
                // The right level ceiling is "99", checked against the exact text.
                case "dsRight_LevelB":
                    if (dsRight_LevelInput.Text == "99")
                        break;
                    int dsRight_LevelB = int.Parse(dsRight_LevelInput.Text);
                    dsRight_LevelB++;
                    dsRight_LevelInput.Text = dsRight_LevelB.ToString();
                    break;
                // Right attack steps down to "0" and up to "99", mirroring the left bounds.
                case "dsRight_AtkA":
                    if (dsRight_AtkInput.Text == "0")
                        break;
                    int dsRight_AtkA = int.Parse(dsRight_AtkInput.Text);
                    dsRight_AtkA--;
                    dsRight_AtkInput.Text = dsRight_AtkA.ToString();
                    break;
                case "dsRight_AtkB":
                    if (dsRight_AtkInput.Text == "99")
                        break;
                    int dsRight_AtkB = int.Parse(dsRight_AtkInput.Text);
                    dsRight_AtkB++;
                    dsRight_AtkInput.Text = dsRight_AtkB.ToString();
                    break;
                // Right defence uses the same 0 to 99 stepping as the left side.
                case "dsRight_DefA":
                    if (dsRight_DefInput.Text == "0")
                        break;
                    int dsRight_DefA = int.Parse(dsRight_DefInput.Text);
                    dsRight_DefA--;
                    dsRight_DefInput.Text = dsRight_DefA.ToString();
                    break;
                case "dsRight_DefB":
                    if (dsRight_DefInput.Text == "99")
                        break;
                    int dsRight_DefB = int.Parse(dsRight_DefInput.Text);
                    dsRight_DefB++;
                    dsRight_DefInput.Text = dsRight_DefB.ToString();
                    break;
                // The right Upper box steps within 1 to 9999, like the left one.
                case "dsRight_UpperBtnA":
                    if (dsRight_UpperInput.Text == "1")
                        break;
                    int dsRightUpperA = int.Parse(dsRight_UpperInput.Text);
                    dsRightUpperA--;
                    dsRight_UpperInput.Text = dsRightUpperA.ToString();
                    break;
                case "dsRight_UpperBtnB":
                    if (dsRight_UpperInput.Text == "9999")
                        break;
                    int dsRightUpperB = int.Parse(dsRight_UpperInput.Text);
                    dsRightUpperB++;
                    dsRight_UpperInput.Text = dsRightUpperB.ToString();
                    break;
                // Native toggle for the right side. It recalculates in both branches.
                case "dsRight_NativeImageBtn":
                    if (!GVars.Damage.Right_Native)
                    {
                        GVars.Damage.Right_Native = true;
                        dsRight_NativeImage.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Native = false;
                        dsRight_NativeImage.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // The right Air, Earth, Fire and Water groups each map value n to marker row n +
                // 1, as on the left.
                case "dsRight_Air_0":
                    Grid.SetRow(dsRight_Air_0_Image, 1);
                    GVars.Damage.Right_Air = 0;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Air_1":
                    Grid.SetRow(dsRight_Air_0_Image, 2);
                    GVars.Damage.Right_Air = 1;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Air_2":
                    Grid.SetRow(dsRight_Air_0_Image, 3);
                    GVars.Damage.Right_Air = 2;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Air_3":
                    Grid.SetRow(dsRight_Air_0_Image, 4);
                    GVars.Damage.Right_Air = 3;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Earth_0":
                    Grid.SetRow(dsRight_Earth_0_Image, 1);
                    GVars.Damage.Right_Earth = 0;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Earth_1":
                    Grid.SetRow(dsRight_Earth_0_Image, 2);
                    GVars.Damage.Right_Earth = 1;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Earth_2":
                    Grid.SetRow(dsRight_Earth_0_Image, 3);
                    GVars.Damage.Right_Earth = 2;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Earth_3":
                    Grid.SetRow(dsRight_Earth_0_Image, 4);
                    GVars.Damage.Right_Earth = 3;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Fire_0":
                    Grid.SetRow(dsRight_Fire_0_Image, 1);
                    GVars.Damage.Right_Fire = 0;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Fire_1":
                    Grid.SetRow(dsRight_Fire_0_Image, 2);
                    GVars.Damage.Right_Fire = 1;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Fire_2":
                    Grid.SetRow(dsRight_Fire_0_Image, 3);
                    GVars.Damage.Right_Fire = 2;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Fire_3":
                    Grid.SetRow(dsRight_Fire_0_Image, 4);
                    GVars.Damage.Right_Fire = 3;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Water_0":
                    Grid.SetRow(dsRight_Water_0_Image, 1);
                    GVars.Damage.Right_Water = 0;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Water_1":
                    Grid.SetRow(dsRight_Water_0_Image, 2);
                    GVars.Damage.Right_Water = 1;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Water_2":
                    Grid.SetRow(dsRight_Water_0_Image, 3);
                    GVars.Damage.Right_Water = 2;
                    DmgModifiersChanged();
                    break;
                case "dsRight_Water_3":
                    Grid.SetRow(dsRight_Water_0_Image, 4);
                    GVars.Damage.Right_Water = 3;
                    DmgModifiersChanged();
                    break;
                // The right Bless and Curse share one image in columns 1 and 2 and stay mutually
                // exclusive. Turning either one off clears both flags.
                case "dsRight_Bless":
                    if (!GVars.Damage.Right_Bless)
                    {
                        GVars.Damage.Right_Bless = true;
                        GVars.Damage.Right_Curse = false;
                        dsRight_BlessCurse_Image.Visibility = Visibility.Visible;
                        Grid.SetColumn(dsRight_BlessCurse_Image, 1);
                    }
                    else
                    {
                        GVars.Damage.Right_Bless = false;
                        GVars.Damage.Right_Curse = false;
                        dsRight_BlessCurse_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // Turning right Curse on clears right Bless and moves the marker to column 2.
                case "dsRight_Curse":
                    if (!GVars.Damage.Right_Curse)
                    {
                        GVars.Damage.Right_Curse = true;
                        GVars.Damage.Right_Bless = false;
                        dsRight_BlessCurse_Image.Visibility = Visibility.Visible;
                        Grid.SetColumn(dsRight_BlessCurse_Image, 2);
                    }
                    else
                    {
                        GVars.Damage.Right_Bless = false;
                        GVars.Damage.Right_Curse = false;
                        dsRight_BlessCurse_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // The right independent effect toggles, from Bloodlust through Weakness, mirror
                // the left ones one for one.
                case "dsRight_Bloodlust":
                    if (!GVars.Damage.Right_Bloodlust)
                    {
                        GVars.Damage.Right_Bloodlust = true;
                        dsRight_Bloodlust_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Bloodlust = false;
                        dsRight_Bloodlust_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsRight_Precision":
                    if (!GVars.Damage.Right_Precision)
                    {
                        GVars.Damage.Right_Precision = true;
                        dsRight_Precision_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Precision = false;
                        dsRight_Precision_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsRight_Frenzy":
                    if (!GVars.Damage.Right_Frenzy)
                    {
                        GVars.Damage.Right_Frenzy = true;
                        dsRight_Frenzy_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Frenzy = false;
                        dsRight_Frenzy_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsRight_Prayer":
                    if (!GVars.Damage.Right_Prayer)
                    {
                        GVars.Damage.Right_Prayer = true;
                        dsRight_Prayer_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Prayer = false;
                        dsRight_Prayer_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsRight_Shield":
                    if (!GVars.Damage.Right_Shield)
                    {
                        GVars.Damage.Right_Shield = true;
                        dsRight_Shield_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Shield = false;
                        dsRight_Shield_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsRight_AirShield":
                    if (!GVars.Damage.Right_AirShield)
                    {
                        GVars.Damage.Right_AirShield = true;
                        dsRight_AirShield_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_AirShield = false;
                        dsRight_AirShield_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsRight_Stoneskin":
                    if (!GVars.Damage.Right_Stoneskin)
                    {
                        GVars.Damage.Right_Stoneskin = true;
                        dsRight_Stoneskin_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Stoneskin = false;
                        dsRight_Stoneskin_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsRight_Blind":
                    if (!GVars.Damage.Right_Blind)
                    {
                        GVars.Damage.Right_Blind = true;
                        dsRight_Blind_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Blind = false;
                        dsRight_Blind_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                case "dsRight_Weakness":
                    if (!GVars.Damage.Right_Weakness)
                    {
                        GVars.Damage.Right_Weakness = true;
                        dsRight_Weakness_Image.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        GVars.Damage.Right_Weakness = false;
                        dsRight_Weakness_Image.Visibility = Visibility.Hidden;
                    }
                    DmgModifiersChanged();
                    break;
                // The right DisRay counter works like the left one. It shows its label on the
                // first click, counts 1 to 9, and ignores clicks at 9 without recalculating.
                case "dsRight_DisRay":
                    if (GVars.Damage.Right_DisRay == 0)
                    {
                        dsRight_DisRay_Number.Visibility = Visibility.Visible;
                    }
                    if (GVars.Damage.Right_DisRay == 9)
                        break;
                    GVars.Damage.Right_DisRay++;
                    dsRight_DisRay_Number.Text = GVars.Damage.Right_DisRay.ToString();
                    DmgModifiersChanged();
                    break;
                // The Upper image buttons open or close one shared popup. If ds_Popup is hidden,
                // the popup is prepared for this side, and otherwise the click only hides it.
                case "dsLeft_UpperImageBtn":
                    if (ds_Popup.Visibility == Visibility.Hidden)
                    {
                        // The argument 7 is the same index used above to read LeftId from
                        // CreatureSlotId.
                        PreparePopup(7);
                    }
                    else
                    {
                        ds_Popup.Visibility = Visibility.Hidden;
                    }
                    break;
                // The right Upper image button uses the same shared popup. A click while the popup
                // is open, from either side, closes it.
                case "dsRight_UpperImageBtn":
                    if (ds_Popup.Visibility == Visibility.Hidden)
                    {
                        // The argument 8 matches the CreatureSlotId index used above for RightId.
                        PreparePopup(8);
                    }
                    else
                    {
                        ds_Popup.Visibility = Visibility.Hidden;
                    }
                    break;
                // A button whose Name matches no case reaches here and the click has no effect.
                default:
                    break;
            }
        }
    }
}
