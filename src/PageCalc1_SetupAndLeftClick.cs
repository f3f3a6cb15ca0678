/*
 * Loads this calculator page's controls from the shared GVars.Calc state and turns left clicks on
 * named buttons into state changes. SetInitialChoices sets GVars.HideTriggers while it writes text
 * boxes, the market marker and the victim display. It clears the flag again only just before
 * running the four result calculations, so those run once on the fully loaded page. Left_Click
 * switches on the clicked button's Name: block toggles flip GVars.Calc.mVisible together with two
 * controls, steppers only rewrite a text box's Text, and market buttons store mk_UpperSelection
 * and recalculate at once.
 */
using System;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using static System.Math;

namespace h3assist
{
  public partial class PageCalc1 : Page
  {
    /// <summary>
    /// Fills every control from GVars.Calc. The order is fixed: labels first, then movement inputs
    /// and block visibility, experience, markets and demon inputs, and the result calculations
    /// last. GVars.HideTriggers stays true for all of the control writes and is false only from the
    /// first *_results call onward.
    /// </summary>
    private void SetInitialChoices()
    {
      // Set before any Text is assigned, so every assignment below happens with the flag raised.
      GVars.HideTriggers = true;
      SetUiStrings();
      MFill_values();
      // mInput holds two values per block for nine blocks, 18 in all. The index is (block − 1) × 2
      // + (slot − 1), so mInput05_2 reads index 9 and mInput09_2 reads index 17.
      mInput01_1.Text = GVars.Calc.mInput[0].ToString();
      mInput01_2.Text = GVars.Calc.mInput[1].ToString();
      mInput02_1.Text = GVars.Calc.mInput[2].ToString();
      mInput02_2.Text = GVars.Calc.mInput[3].ToString();
      mInput03_1.Text = GVars.Calc.mInput[4].ToString();
      mInput03_2.Text = GVars.Calc.mInput[5].ToString();
      mInput04_1.Text = GVars.Calc.mInput[6].ToString();
      mInput04_2.Text = GVars.Calc.mInput[7].ToString();
      mInput05_1.Text = GVars.Calc.mInput[8].ToString();
      mInput05_2.Text = GVars.Calc.mInput[9].ToString();
      mInput06_1.Text = GVars.Calc.mInput[10].ToString();
      mInput06_2.Text = GVars.Calc.mInput[11].ToString();
      mInput07_1.Text = GVars.Calc.mInput[12].ToString();
      mInput07_2.Text = GVars.Calc.mInput[13].ToString();
      mInput08_1.Text = GVars.Calc.mInput[14].ToString();
      mInput08_2.Text = GVars.Calc.mInput[15].ToString();
      mInput09_1.Text = GVars.Calc.mInput[16].ToString();
      mInput09_2.Text = GVars.Calc.mInput[17].ToString();
      mInput_hero.Text = GVars.Calc.mHero.ToString();
      // Runs after the movement inputs are written and before the experience boxes.
      MSet_Block_Vis();
      // The 23 xData entries map one to one onto xExp01 to xExp23, with index = box number − 1
      // (xExp23 reads xData[22]).
      xExp01.Text = GVars.Calc.xData[0].ToString();
      xExp02.Text = GVars.Calc.xData[1].ToString();
      xExp03.Text = GVars.Calc.xData[2].ToString();
      xExp04.Text = GVars.Calc.xData[3].ToString();
      xExp05.Text = GVars.Calc.xData[4].ToString();
      xExp06.Text = GVars.Calc.xData[5].ToString();
      xExp07.Text = GVars.Calc.xData[6].ToString();
      xExp08.Text = GVars.Calc.xData[7].ToString();
      xExp09.Text = GVars.Calc.xData[8].ToString();
      xExp10.Text = GVars.Calc.xData[9].ToString();
      xExp11.Text = GVars.Calc.xData[10].ToString();
      xExp12.Text = GVars.Calc.xData[11].ToString();
      xExp13.Text = GVars.Calc.xData[12].ToString();
      xExp14.Text = GVars.Calc.xData[13].ToString();
      xExp15.Text = GVars.Calc.xData[14].ToString();
      xExp16.Text = GVars.Calc.xData[15].ToString();
      xExp17.Text = GVars.Calc.xData[16].ToString();
      xExp18.Text = GVars.Calc.xData[17].ToString();
      xExp19.Text = GVars.Calc.xData[18].ToString();
      xExp20.Text = GVars.Calc.xData[19].ToString();
      xExp21.Text = GVars.Calc.xData[20].ToString();
      xExp22.Text = GVars.Calc.xData[21].ToString();
      xExp23.Text = GVars.Calc.xData[22].ToString();
      xCurrentXp.Text = GVars.Calc.xInput.ToString();
      Markets_Input.Text = GVars.Calc.mk_Owned.ToString();
      // Maps the stored market choice to a grid cell for Upper_Rect. Values 0 to 2 give row 1 at
      // columns 1, 3 and 5; values 3 to 5 give row 3 at the same columns; 6 gives row 5, column 5.
      // Any other value leaves the rectangle where it already is. This table must match the
      // mk_upper_btn cases in Left_Click.
      switch (GVars.Calc.mk_UpperSelection)
      {
        case 0:
          Grid.SetColumn(Upper_Rect, 1);
          Grid.SetRow(Upper_Rect, 1);
          break;
        case 1:
          Grid.SetColumn(Upper_Rect, 3);
          Grid.SetRow(Upper_Rect, 1);
          break;
        case 2:
          Grid.SetColumn(Upper_Rect, 5);
          Grid.SetRow(Upper_Rect, 1);
          break;
        case 3:
          Grid.SetColumn(Upper_Rect, 1);
          Grid.SetRow(Upper_Rect, 3);
          break;
        case 4:
          Grid.SetColumn(Upper_Rect, 3);
          Grid.SetRow(Upper_Rect, 3);
          break;
        case 5:
          Grid.SetColumn(Upper_Rect, 5);
          Grid.SetRow(Upper_Rect, 3);
          break;
        case 6:
          Grid.SetColumn(Upper_Rect, 5);
          Grid.SetRow(Upper_Rect, 5);
          break;
      }
      // dInput holds three values in order: pit lords, victims and victim health.
      dInput_Pitlords.Text = GVars.Calc.dInput[0].ToString();
      dInput_Victims.Text = GVars.Calc.dInput[1].ToString();
      dInput_Victim_health.Text = GVars.Calc.dInput[2].ToString();
      // A Creature_Id of −1 or below means no victim is chosen and the image and name stay as they
      // are. Otherwise the id indexes both GLists.CrData and Lang.Creature, so both lists must
      // share one ordering.
      if (GVars.Calc.Creature_Id > -1)
      {
        dVictim_Image.Source = GLists.CrData[GVars.Calc.Creature_Id].Image;
        dVictim_Image.Visibility = Visibility.Visible;
        dName.Visibility = Visibility.Visible;
        dName.Text = Lang.Creature[GVars.Calc.Creature_Id].Name;
        // Overwrites the health text written from dInput[2] just above. For example, a stored 5 is
        // replaced by the creature's own Health string, such as "40".
        dInput_Victim_health.Text = GLists.CrData[GVars.Calc.Creature_Id].Health;
      }
      // Cleared only now, so the calculations below run with the flag off.
      GVars.HideTriggers = false;
      // All four calculations run after every control is filled, so each reads the final loaded
      // values.
      MCalc_results();
      XCalc_results();
      Mk_Calc_results();
      DCalc_results();
    }
    /// <summary>
    /// Fills the labels from Lang.Ui by fixed indices that do not follow label order. For example,
    /// the block toggle text uses 127, the MP label uses 128, and the speed label uses 69, set
    /// last. Reordering Lang.Ui changes which text each label shows.
    /// </summary>
    private void SetUiStrings()
    {
      Labels_Movement_Offroad.Text = Lang.Ui[63];
      Labels_Movement_Road.Text = Lang.Ui[64];
      Labels_Movement_Fly.Text = Lang.Ui[65];
      Labels_Movement_HeroMp.Text = Lang.Ui[66];
      Labels_Movement_TotalMp.Text = Lang.Ui[67];
      Labels_Movement_Remaining.Text = Lang.Ui[68];
      mToggle_block01_Text.Text = Lang.Ui[127];
      Labels_Exp_Current.Text = Lang.Ui[70];
      Labels_Exp_Needed.Text = Lang.Ui[71];
      Labels_Exp_XpTable.Text = Lang.Ui[72];
      Labels_Markets.Text = Lang.Ui[73];
      Labels_Demon_Pitlords.Text = Lang.Ui[74];
      Labels_Demon_Reset.Text = Lang.Ui[79];
      Labels_Demon_Sacrificed.Text = Lang.Ui[75];
      Labels_Demon_Health.Text = Lang.Ui[76];
      Labels_Demon_Required.Text = Lang.Ui[77];
      Labels_Demon_Surplus.Text = Lang.Ui[78];
      Labels_Movement_Speed.Text = Lang.Ui[69];
      Labels_Movement_MP.Text = Lang.Ui[128];
    }

    /// <summary>
    /// Handles every left click on this page by the sender's Name. The sender is cast with as, so a
    /// sender that is not a Button gives null and reading Name throws NullReferenceException. A
    /// name that matches no case does nothing.
    /// </summary>
    private void Left_Click(object sender, MouseButtonEventArgs e)
    {
      var sender_btn = sender as Button;
      var name = sender_btn.Name;
      switch (name)
      {
        // Each block toggle follows one pattern: mVisible[n − 1] is flipped, and true shows
        // mBlock0n and hides mShade0n while false does the reverse. Hidden keeps both controls'
        // layout space, so the block and its shade can sit in the same place.
        case "mToggle_block01_Button":
          if (!GVars.Calc.mVisible[0])
          {
            GVars.Calc.mVisible[0] = true;
            mBlock01.Visibility = Visibility.Visible;
            mShade01.Visibility = Visibility.Hidden;
          }
          else
          {
            GVars.Calc.mVisible[0] = false;
            mBlock01.Visibility = Visibility.Hidden;
            mShade01.Visibility = Visibility.Visible;
          }
          break;
        // Same toggle for block 2 with mVisible[1].
        case "mToggle_block02_Button":
          if (!GVars.Calc.mVisible[1])
          {
            GVars.Calc.mVisible[1] = true;
            mBlock02.Visibility = Visibility.Visible;
            mShade02.Visibility = Visibility.Hidden;
          }
          else
          {
            GVars.Calc.mVisible[1] = false;
            mBlock02.Visibility = Visibility.Hidden;
            mShade02.Visibility = Visibility.Visible;
          }
          break;
        case "mToggle_block03_Button":
          if (!GVars.Calc.mVisible[2])
          {
            GVars.Calc.mVisible[2] = true;
            mBlock03.Visibility = Visibility.Visible;
            mShade03.Visibility = Visibility.Hidden;
          }
          else
          {
            GVars.Calc.mVisible[2] = false;
            mBlock03.Visibility = Visibility.Hidden;
            mShade03.Visibility = Visibility.Visible;
          }
          break;
        case "mToggle_block04_Button":
          if (!GVars.Calc.mVisible[3])
          {
            GVars.Calc.mVisible[3] = true;
            mBlock04.Visibility = Visibility.Visible;
            mShade04.Visibility = Visibility.Hidden;
          }
          else
          {
            GVars.Calc.mVisible[3] = false;
            mBlock04.Visibility = Visibility.Hidden;
            mShade04.Visibility = Visibility.Visible;
          }
          break;
        case "mToggle_block05_Button":
          if (!GVars.Calc.mVisible[4])
          {
            GVars.Calc.mVisible[4] = true;
            mBlock05.Visibility = Visibility.Visible;
            mShade05.Visibility = Visibility.Hidden;
          }
          else
          {
            GVars.Calc.mVisible[4] = false;
            mBlock05.Visibility = Visibility.Hidden;
            mShade05.Visibility = Visibility.Visible;
          }
          break;
        // Same toggle for block 6 with mVisible[5].
        case "mToggle_block06_Button":
          if (!GVars.Calc.mVisible[5])
          {
            GVars.Calc.mVisible[5] = true;
            mBlock06.Visibility = Visibility.Visible;
            mShade06.Visibility = Visibility.Hidden;
          }
          else
          {
            GVars.Calc.mVisible[5] = false;
            mBlock06.Visibility = Visibility.Hidden;
            mShade06.Visibility = Visibility.Visible;
          }
          break;
        case "mToggle_block07_Button":
          if (!GVars.Calc.mVisible[6])
          {
            GVars.Calc.mVisible[6] = true;
            mBlock07.Visibility = Visibility.Visible;
            mShade07.Visibility = Visibility.Hidden;
          }
          else
          {
            GVars.Calc.mVisible[6] = false;
            mBlock07.Visibility = Visibility.Hidden;
            mShade07.Visibility = Visibility.Visible;
          }
          break;
        case "mToggle_block08_Button":
          if (!GVars.Calc.mVisible[7])
          {
            GVars.Calc.mVisible[7] = true;
            mBlock08.Visibility = Visibility.Visible;
            mShade08.Visibility = Visibility.Hidden;
          }
          else
          {
            GVars.Calc.mVisible[7] = false;
            mBlock08.Visibility = Visibility.Hidden;
            mShade08.Visibility = Visibility.Visible;
          }
          break;
        // Last toggle: block 9 uses mVisible[8], the end of the nine-entry range.
        case "mToggle_block09_Button":
          if (!GVars.Calc.mVisible[8])
          {
            GVars.Calc.mVisible[8] = true;
            mBlock09.Visibility = Visibility.Visible;
            mShade09.Visibility = Visibility.Hidden;
          }
          else
          {
            GVars.Calc.mVisible[8] = false;
            mBlock09.Visibility = Visibility.Hidden;
            mShade09.Visibility = Visibility.Visible;
          }
          break;
        // Stepper names read mBtnBB_SD. BB is the block, S is the input slot (1 or 2), and D is 1
        // to decrement or 2 to increment mInputBB_S. The limits are exact string tests against "0"
        // and "99": at "0" minus does nothing, and at "99" plus does nothing. int.Parse throws
        // FormatException if the box holds text that is not an integer. Only Text changes here;
        // GVars.Calc.mInput is not written in this method.
        case "mBtn01_11":
          if (mInput01_1.Text != "0")
            mInput01_1.Text = (int.Parse(mInput01_1.Text) - 1).ToString();
          break;
        case "mBtn01_12":
          if (mInput01_1.Text != "99")
            mInput01_1.Text = (int.Parse(mInput01_1.Text) + 1).ToString();
          break;
        case "mBtn01_21":
          if (mInput01_2.Text != "0")
            mInput01_2.Text = (int.Parse(mInput01_2.Text) - 1).ToString();
          break;
        case "mBtn01_22":
          if (mInput01_2.Text != "99")
            mInput01_2.Text = (int.Parse(mInput01_2.Text) + 1).ToString();
          break;
        case "mBtn02_11":
          if (mInput02_1.Text != "0")
            mInput02_1.Text = (int.Parse(mInput02_1.Text) - 1).ToString();
          break;
        case "mBtn02_12":
          if (mInput02_1.Text != "99")
            mInput02_1.Text = (int.Parse(mInput02_1.Text) + 1).ToString();
          break;
        case "mBtn02_21":
          if (mInput02_2.Text != "0")
            mInput02_2.Text = (int.Parse(mInput02_2.Text) - 1).ToString();
          break;
        case "mBtn02_22":
          if (mInput02_2.Text != "99")
            mInput02_2.Text = (int.Parse(mInput02_2.Text) + 1).ToString();
          break;
        case "mBtn03_11":
          if (mInput03_1.Text != "0")
            mInput03_1.Text = (int.Parse(mInput03_1.Text) - 1).ToString();
          break;
        case "mBtn03_12":
          if (mInput03_1.Text != "99")
            mInput03_1.Text = (int.Parse(mInput03_1.Text) + 1).ToString();
          break;
        case "mBtn03_21":
          if (mInput03_2.Text != "0")
            mInput03_2.Text = (int.Parse(mInput03_2.Text) - 1).ToString();
          break;
        case "mBtn03_22":
          if (mInput03_2.Text != "99")
            mInput03_2.Text = (int.Parse(mInput03_2.Text) + 1).ToString();
          break;
        // Block 4 steppers follow the same pattern and limits.
        case "mBtn04_11":
          if (mInput04_1.Text != "0")
            mInput04_1.Text = (int.Parse(mInput04_1.Text) - 1).ToString();
          break;
        case "mBtn04_12":
          if (mInput04_1.Text != "99")
            mInput04_1.Text = (int.Parse(mInput04_1.Text) + 1).ToString();
          break;
        case "mBtn04_21":
          if (mInput04_2.Text != "0")
            mInput04_2.Text = (int.Parse(mInput04_2.Text) - 1).ToString();
          break;
        case "mBtn04_22":
          if (mInput04_2.Text != "99")
            mInput04_2.Text = (int.Parse(mInput04_2.Text) + 1).ToString();
          break;
        case "mBtn05_11":
          if (mInput05_1.Text != "0")
            mInput05_1.Text = (int.Parse(mInput05_1.Text) - 1).ToString();
          break;
        case "mBtn05_12":
          if (mInput05_1.Text != "99")
            mInput05_1.Text = (int.Parse(mInput05_1.Text) + 1).ToString();
          break;
        case "mBtn05_21":
          if (mInput05_2.Text != "0")
            mInput05_2.Text = (int.Parse(mInput05_2.Text) - 1).ToString();
          break;
        case "mBtn05_22":
          if (mInput05_2.Text != "99")
            mInput05_2.Text = (int.Parse(mInput05_2.Text) + 1).ToString();
          break;
        case "mBtn06_11":
          if (mInput06_1.Text != "0")
            mInput06_1.Text = (int.Parse(mInput06_1.Text) - 1).ToString();
          break;
        case "mBtn06_12":
          if (mInput06_1.Text != "99")
            mInput06_1.Text = (int.Parse(mInput06_1.Text) + 1).ToString();
          break;
        case "mBtn06_21":
          if (mInput06_2.Text != "0")
            mInput06_2.Text = (int.Parse(mInput06_2.Text) - 1).ToString();
          break;
        case "mBtn06_22":
          if (mInput06_2.Text != "99")
            mInput06_2.Text = (int.Parse(mInput06_2.Text) + 1).ToString();
          break;
        case "mBtn07_11":
          if (mInput07_1.Text != "0")
            mInput07_1.Text = (int.Parse(mInput07_1.Text) - 1).ToString();
          break;
        case "mBtn07_12":
          if (mInput07_1.Text != "99")
            mInput07_1.Text = (int.Parse(mInput07_1.Text) + 1).ToString();
          break;
        case "mBtn07_21":
          if (mInput07_2.Text != "0")
            mInput07_2.Text = (int.Parse(mInput07_2.Text) - 1).ToString();
          break;
        case "mBtn07_22":
          if (mInput07_2.Text != "99")
            mInput07_2.Text = (int.Parse(mInput07_2.Text) + 1).ToString();
          break;
        case "mBtn08_11":
          if (mInput08_1.Text != "0")
            mInput08_1.Text = (int.Parse(mInput08_1.Text) - 1).ToString();
          break;
        case "mBtn08_12":
          if (mInput08_1.Text != "99")
            mInput08_1.Text = (int.Parse(mInput08_1.Text) + 1).ToString();
          break;
        case "mBtn08_21":
          if (mInput08_2.Text != "0")
            mInput08_2.Text = (int.Parse(mInput08_2.Text) - 1).ToString();
          break;
        case "mBtn08_22":
          if (mInput08_2.Text != "99")
            mInput08_2.Text = (int.Parse(mInput08_2.Text) + 1).ToString();
          break;
        // Block 9 steppers are the last movement inputs, for mInput09_1 and mInput09_2.
        case "mBtn09_11":
          if (mInput09_1.Text != "0")
            mInput09_1.Text = (int.Parse(mInput09_1.Text) - 1).ToString();
          break;
        case "mBtn09_12":
          if (mInput09_1.Text != "99")
            mInput09_1.Text = (int.Parse(mInput09_1.Text) + 1).ToString();
          break;
        case "mBtn09_21":
          if (mInput09_2.Text != "0")
            mInput09_2.Text = (int.Parse(mInput09_2.Text) - 1).ToString();
          break;
        case "mBtn09_22":
          if (mInput09_2.Text != "99")
            mInput09_2.Text = (int.Parse(mInput09_2.Text) + 1).ToString();
          break;
        // Resets the movement blocks through ResetBlocks with argument 0.
        case "mBtn_resetAll":
          ResetBlocks(0);
          break;
        // Demon steppers follow the same text-compare pattern with a wider range, "0" to "999",
        // for pit lords, victims and victim health.
        case "dBtn11":
          if (dInput_Pitlords.Text != "0")
            dInput_Pitlords.Text = (int.Parse(dInput_Pitlords.Text) - 1).ToString();
          break;
        case "dBtn12":
          if (dInput_Pitlords.Text != "999")
            dInput_Pitlords.Text = (int.Parse(dInput_Pitlords.Text) + 1).ToString();
          break;
        case "dBtn21":
          if (dInput_Victims.Text != "0")
            dInput_Victims.Text = (int.Parse(dInput_Victims.Text) - 1).ToString();
          break;
        case "dBtn22":
          if (dInput_Victims.Text != "999")
            dInput_Victims.Text = (int.Parse(dInput_Victims.Text) + 1).ToString();
          break;
        // Steps the health box directly, even when a creature is selected and its health was
        // loaded from CrData.
        case "dBtn31":
          if (dInput_Victim_health.Text != "0")
            dInput_Victim_health.Text = (int.Parse(dInput_Victim_health.Text) - 1).ToString();
          break;
        case "dBtn32":
          if (dInput_Victim_health.Text != "999")
            dInput_Victim_health.Text = (int.Parse(dInput_Victim_health.Text) + 1).ToString();
          break;
        // Zeroes only the pit lord count. Victims, health and the chosen creature are left as they
        // are, unlike Demon_Reset below.
        case "dHidden_Reset":
          dInput_Pitlords.Text = "0";
          break;
        case "Demon_Reset":
          // Demon_Reset hands the whole demon section to DResetAll.
          DResetAll();
          break;
        // Opens the victim selection through PreparePopup. The chosen creature is not applied in
        // this method.
        case "dSelect_Victim":
          PreparePopup();
          break;
        // The market count steps between "1" and "9", so minus stops at one owned market and never
        // reaches zero.
        case "Markets_Minus":
          if (Markets_Input.Text != "1")
            Markets_Input.Text = (int.Parse(Markets_Input.Text) - 1).ToString();
          break;
        case "Markets_Plus":
          if (Markets_Input.Text != "9")
            Markets_Input.Text = (int.Parse(Markets_Input.Text) + 1).ToString();
          break;
        // Market selection buttons mk_upper_btn0N store N − 1 in mk_UpperSelection and move
        // Upper_Rect to the same cell SetInitialChoices uses for that value. For example, button
        // 05 stores 4 and places the rectangle at row 3, column 3. Unlike the steppers, each case
        // recalculates the market results at once.
        case "mk_upper_btn01":
          Grid.SetColumn(Upper_Rect, 1);
          Grid.SetRow(Upper_Rect, 1);
          GVars.Calc.mk_UpperSelection = 0;
          Mk_Calc_results();
          break;
        case "mk_upper_btn02":
          Grid.SetColumn(Upper_Rect, 3);
          Grid.SetRow(Upper_Rect, 1);
          GVars.Calc.mk_UpperSelection = 1;
          Mk_Calc_results();
          break;
        case "mk_upper_btn03":
          Grid.SetColumn(Upper_Rect, 5);
          Grid.SetRow(Upper_Rect, 1);
          GVars.Calc.mk_UpperSelection = 2;
          Mk_Calc_results();
          break;
        // Button 04 starts the second row, at row 3 and column 1, with value 3.
        case "mk_upper_btn04":
          Grid.SetColumn(Upper_Rect, 1);
          Grid.SetRow(Upper_Rect, 3);
          GVars.Calc.mk_UpperSelection = 3;
          Mk_Calc_results();
          break;
        case "mk_upper_btn05":
          Grid.SetColumn(Upper_Rect, 3);
          Grid.SetRow(Upper_Rect, 3);
          GVars.Calc.mk_UpperSelection = 4;
          Mk_Calc_results();
          break;
        case "mk_upper_btn06":
          Grid.SetColumn(Upper_Rect, 5);
          Grid.SetRow(Upper_Rect, 3);
          GVars.Calc.mk_UpperSelection = 5;
          Mk_Calc_results();
          break;
        // The seventh choice sits alone at row 5, column 5, not at column 1. This matches value 6
        // in the load-time table.
        case "mk_upper_btn07":
          Grid.SetColumn(Upper_Rect, 5);
          Grid.SetRow(Upper_Rect, 5);
          GVars.Calc.mk_UpperSelection = 6;
          Mk_Calc_results();
          break;
      }
    }

  }
}
