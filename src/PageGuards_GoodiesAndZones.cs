/*
 * Drives the goodie, date and town-zone controls of a WPF page, keeping each value in
 * GVars.Guardian and copying it into named controls. Ten goodie slots are held as two parallel
 * arrays, GoodieSlotId and GoodieSlotValue, where a negative value marks a free slot and -2 marks
 * a removed one; GetAvailableSlot finds a free slot, Set_GoodieBlock fills a slot's controls,
 * RemoveGoodie clears it, and Update_GoodieBlocks redraws all ten from the arrays. A second, fixed
 * bar of 21 goodies is built from GLists.CommonGoodiesList, either fully or values only. The week
 * and zone counters step by 1 or by a larger jump and clamp to their ranges before redisplaying.
 * Clicks inside the popups are routed by button name to town-tab changes, creature choices or
 * native-town choices, and town or slot changes end in CalcGuardians.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace h3assist
{
    public partial class PageGuards : Page
    {
        /// <summary>
        /// Redraws all ten goodie slots from GVars.Guardian, first refreshing the stored value of
        /// any slot whose id falls in the last DwellingsCount entries of the goodie list, so those
        /// slots pick up the current list value instead of the value saved when they were filled.
        /// </summary>
        private void Update_GoodieBlocks()   // 10 blocks
        {
            for (int i = 0; i < 10; i++)
            {
                int sgoods = 0;
                int egoods = 0;
                // The window is bounded by two exclusive ends: sgoods = GoodiesCount -
                // DwellingsCount - 1 and egoods = GoodiesCount; with GoodiesCount 50 and
                // DwellingsCount 8 this gives 41 and 50, so ids 42 to 49 qualify.
                sgoods = GVars.GoodiesCount - GVars.DwellingsCount - 1;
                egoods = sgoods + GVars.DwellingsCount + 1;

                // Both ends are exclusive, so an id equal to sgoods or egoods is treated like any
                // other id; removed slots (id -2) fall below the window whenever sgoods is -2 or
                // more.
                if (GVars.Guardian.GoodieSlotId[i] > sgoods && GVars.Guardian.GoodieSlotId[i] < egoods)
                {
                    // The stored value is overwritten first so GoodieSlotValue stays in step with
                    // what the block is about to show.
                    GVars.Guardian.GoodieSlotValue[i] = GLists.FullGoodiesList[GVars.Guardian.GoodieSlotId[i]].Value;
                    Set_GoodieBlock(i, GVars.Guardian.GoodieSlotId[i], GLists.FullGoodiesList[GVars.Guardian.GoodieSlotId[i]].Value);
                }
                else
                {
                    // Every other slot is shown with the value it already holds, including removed
                    // slots, which Set_GoodieBlock then leaves untouched because of their -2 id.
                    Set_GoodieBlock(i, GVars.Guardian.GoodieSlotId[i], GVars.Guardian.GoodieSlotValue[i]);
                }
            }
        }

        /// <summary>
        /// Fills and shows one of the ten goodie blocks, chosen by AvailableSlot 0 to 9, with an
        /// image, a title and a value formatted by ConvertToK; the ten cases differ only in which
        /// named controls they write.
        /// </summary>
        private void Set_GoodieBlock(int AvailableSlot, int Id, int Value)
        {
            switch (AvailableSlot)
            {
                case 0:
                    // Only ids of -1 or more are drawn, so a slot holding -2 keeps whatever the
                    // block showed before and is not made visible here.
                    if (Id >= -1)
                    {
                        // Id -1 is drawn with MainImageList entry 13 and UI string 147 instead of
                        // an entry from the goodie lists, so it never indexes GoodieImageList or
                        // FullGoodiesList.
                        if (Id == -1)
                        {
                            Goodie_Image_01.Source = GLists.MainImageList[13];
                            // Title is a member of the page, not a local, so each call also leaves
                            // the last drawn title in that member.
                            Title = Lang.Ui[147];
                        }
                        else
                        {
                            // GoodieImageList and FullGoodiesList are indexed with the same id, so
                            // the two lists must stay aligned entry for entry and hold at least Id
                            // + 1 entries.
                            Goodie_Image_01.Source = GLists.GoodieImageList[Id];
                            Title = GLists.FullGoodiesList[Id].Name;
                        }
                        // Each value and title goes to a pair of text blocks, the Bg one and the
                        // plain one, and the plain one is copied from the Bg one so both always
                        // show the same text.
                        Goodie_ValueBg_01.Text = ConvertToK(Value);
                        Goodie_Value_01.Text = Goodie_ValueBg_01.Text;
                        Goodie_TitleBg_01.Text = Title;
                        Goodie_Title_01.Text = Goodie_TitleBg_01.Text;
                        // The block is made visible only after all its text and image are set.
                        Goodie_Block01.Visibility = Visibility.Visible;
                    }
                    break;

                // Cases 1 to 9 repeat case 0 for controls 02 to 10; any change to one case has to
                // be made in all ten to keep the slots alike.
                case 1:
                    if (Id >= -1)
                    {
                        if (Id == -1)
                        {
                            Goodie_Image_02.Source = GLists.MainImageList[13];
                            Title = Lang.Ui[147];
                        }
                        else
                        {
                            Goodie_Image_02.Source = GLists.GoodieImageList[Id];
                            Title = GLists.FullGoodiesList[Id].Name;
                        }
                        Goodie_ValueBg_02.Text = ConvertToK(Value);
                        Goodie_Value_02.Text = Goodie_ValueBg_02.Text;
                        Goodie_TitleBg_02.Text = Title;
                        Goodie_Title_02.Text = Goodie_TitleBg_02.Text;
                        Goodie_Block02.Visibility = Visibility.Visible;
                    }
                    break;

                case 2:
                    if (Id >= -1)
                    {
                        if (Id == -1)
                        {
                            Goodie_Image_03.Source = GLists.MainImageList[13];
                            Title = Lang.Ui[147];
                        }
                        else
                        {
                            Goodie_Image_03.Source = GLists.GoodieImageList[Id];
                            Title = GLists.FullGoodiesList[Id].Name;
                        }
                        Goodie_ValueBg_03.Text = ConvertToK(Value);
                        Goodie_Value_03.Text = Goodie_ValueBg_03.Text;
                        Goodie_TitleBg_03.Text = Title;
                        Goodie_Title_03.Text = Goodie_TitleBg_03.Text;
                        Goodie_Block03.Visibility = Visibility.Visible;
                    }
                    break;

                case 3:
                    if (Id >= -1)
                    {
                        if (Id == -1)
                        {
                            Goodie_Image_04.Source = GLists.MainImageList[13];
                            Title = Lang.Ui[147];
                        }
                        else
                        {
                            Goodie_Image_04.Source = GLists.GoodieImageList[Id];
                            Title = GLists.FullGoodiesList[Id].Name;
                        }
                        Goodie_ValueBg_04.Text = ConvertToK(Value);
                        Goodie_Value_04.Text = Goodie_ValueBg_04.Text;
                        Goodie_TitleBg_04.Text = Title;
                        Goodie_Title_04.Text = Goodie_TitleBg_04.Text;
                        Goodie_Block04.Visibility = Visibility.Visible;
                    }
                    break;

                case 4:
                    if (Id >= -1)
                    {
                        if (Id == -1)
                        {
                            Goodie_Image_05.Source = GLists.MainImageList[13];
                            Title = Lang.Ui[147];
                        }
                        else
                        {
                            Goodie_Image_05.Source = GLists.GoodieImageList[Id];
                            Title = GLists.FullGoodiesList[Id].Name;
                        }
                        Goodie_ValueBg_05.Text = ConvertToK(Value);
                        Goodie_Value_05.Text = Goodie_ValueBg_05.Text;
                        Goodie_TitleBg_05.Text = Title;
                        Goodie_Title_05.Text = Goodie_TitleBg_05.Text;
                        Goodie_Block05.Visibility = Visibility.Visible;
                    }
                    break;

                case 5:
                    if (Id >= -1)
                    {
                        if (Id == -1)
                        {
                            Goodie_Image_06.Source = GLists.MainImageList[13];
                            Title = Lang.Ui[147];
                        }
                        else
                        {
                            Goodie_Image_06.Source = GLists.GoodieImageList[Id];
                            Title = GLists.FullGoodiesList[Id].Name;
                        }
                        Goodie_ValueBg_06.Text = ConvertToK(Value);
                        Goodie_Value_06.Text = Goodie_ValueBg_06.Text;
                        Goodie_TitleBg_06.Text = Title;
                        Goodie_Title_06.Text = Goodie_TitleBg_06.Text;
                        Goodie_Block06.Visibility = Visibility.Visible;
                    }
                    break;

                case 6:
                    if (Id >= -1)
                    {
                        if (Id == -1)
                        {
                            Goodie_Image_07.Source = GLists.MainImageList[13];
                            Title = Lang.Ui[147];
                        }
                        else
                        {
                            Goodie_Image_07.Source = GLists.GoodieImageList[Id];
                            Title = GLists.FullGoodiesList[Id].Name;
                        }
                        Goodie_ValueBg_07.Text = ConvertToK(Value);
                        Goodie_Value_07.Text = Goodie_ValueBg_07.Text;
                        Goodie_TitleBg_07.Text = Title;
                        Goodie_Title_07.Text = Goodie_TitleBg_07.Text;
                        Goodie_Block07.Visibility = Visibility.Visible;
                    }
                    break;

                case 7:
                    if (Id >= -1)
                    {
                        if (Id == -1)
                        {
                            Goodie_Image_08.Source = GLists.MainImageList[13];
                            Title = Lang.Ui[147];
                        }
                        else
                        {
                            Goodie_Image_08.Source = GLists.GoodieImageList[Id];
                            Title = GLists.FullGoodiesList[Id].Name;
                        }
                        Goodie_ValueBg_08.Text = ConvertToK(Value);
                        Goodie_Value_08.Text = Goodie_ValueBg_08.Text;
                        Goodie_TitleBg_08.Text = Title;
                        Goodie_Title_08.Text = Goodie_TitleBg_08.Text;
                        Goodie_Block08.Visibility = Visibility.Visible;
                    }
                    break;

                case 8:
                    if (Id >= -1)
                    {
                        if (Id == -1)
                        {
                            Goodie_Image_09.Source = GLists.MainImageList[13];
                            Title = Lang.Ui[147];
                        }
                        else
                        {
                            Goodie_Image_09.Source = GLists.GoodieImageList[Id];
                            Title = GLists.FullGoodiesList[Id].Name;
                        }
                        Goodie_ValueBg_09.Text = ConvertToK(Value);
                        Goodie_Value_09.Text = Goodie_ValueBg_09.Text;
                        Goodie_TitleBg_09.Text = Title;
                        Goodie_Title_09.Text = Goodie_TitleBg_09.Text;
                        Goodie_Block09.Visibility = Visibility.Visible;
                    }
                    break;

                case 9:
                    if (Id >= -1)
                    {
                        if (Id == -1)
                        {
                            Goodie_Image_10.Source = GLists.MainImageList[13];
                            Title = Lang.Ui[147];
                        }
                        else
                        {
                            Goodie_Image_10.Source = GLists.GoodieImageList[Id];
                            Title = GLists.FullGoodiesList[Id].Name;
                        }
                        Goodie_ValueBg_10.Text = ConvertToK(Value);
                        Goodie_Value_10.Text = Goodie_ValueBg_10.Text;
                        Goodie_TitleBg_10.Text = Title;
                        Goodie_Title_10.Text = Goodie_TitleBg_10.Text;
                        Goodie_Block10.Visibility = Visibility.Visible;
                    }
                    break;
                // A slot number outside 0 to 9, such as the -1 that GetAvailableSlot returns when
                // every slot is taken, changes nothing.
                default:
                    return;
            }
        }

        /// <summary>
        /// Clears one goodie slot in both the state arrays and the page.
        /// </summary>
        private void RemoveGoodie(int SenderSlot)
        {
            // Setting both arrays to -2 makes the slot count as free for GetAvailableSlot (value
            // below 0) and keeps Set_GoodieBlock from redrawing it (id below -1).
            GVars.Guardian.GoodieSlotValue[SenderSlot] = -2;
            GVars.Guardian.GoodieSlotId[SenderSlot] = -2;

            switch (SenderSlot)
            {
                case 0:
                    // Visibility.Hidden keeps the block's layout space, so the remaining blocks do
                    // not shift when one is removed.
                    Goodie_Block01.Visibility = Visibility.Hidden;
                    break;

                case 1:
                    Goodie_Block02.Visibility = Visibility.Hidden;
                    break;

                case 2:
                    Goodie_Block03.Visibility = Visibility.Hidden;
                    break;

                case 3:
                    Goodie_Block04.Visibility = Visibility.Hidden;
                    break;

                case 4:
                    Goodie_Block05.Visibility = Visibility.Hidden;
                    break;

                case 5:
                    Goodie_Block06.Visibility = Visibility.Hidden;
                    break;

                case 6:
                    Goodie_Block07.Visibility = Visibility.Hidden;
                    break;

                case 7:
                    Goodie_Block08.Visibility = Visibility.Hidden;
                    break;

                case 8:
                    Goodie_Block09.Visibility = Visibility.Hidden;
                    break;

                case 9:
                    Goodie_Block10.Visibility = Visibility.Hidden;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Clears all ten slots through RemoveGoodie, leaving every id and value at -2 and every
        /// block hidden.
        /// </summary>
        private void ResetGoodies()
        {
            for (int i = 0; i < 10; i++)
            {
                RemoveGoodie(i);
            }
        }

        /// <summary>
        /// Hides only the Common_Bar element; the common goodie images and values stay as they were
        /// set.
        /// </summary>
        private void HideCommon()
        {
            Common_Bar.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Returns the index of the first goodie slot whose stored value is negative, scanning from
        /// slot 0, or -1 when all ten are in use.
        /// </summary>
        private int GetAvailableSlot()
        {
            int AvailableSlot = -1;

            for (int i = 0; i < 10; i++)
            {
                // Only GoodieSlotValue is checked; a slot with value 0 counts as taken, while both
                // -1 and -2 count as free.
                if (GVars.Guardian.GoodieSlotValue[i] < 0)
                {
                    AvailableSlot = i;
                    break;
                }
            }

            // For values [500, -2, 300, ...] the scan stops at i = 1; for ten non-negative values
            // it stays -1.
            return AvailableSlot;
        }

        /// <summary>
        /// Steps GVars.Guardian.TotalWeeks by one of four moves and shows it as a month and a week
        /// within that month; Addition 1 and 2 move one week back or forward, 3 and 4 move four
        /// weeks back or forward, and any other value only redraws.
        /// </summary>
        private void CalcDate(int Addition)   // 1 = desc 1
        {
            int Weeks = GVars.Guardian.TotalWeeks;

            switch (Addition)
            {
                case 1:
                    // The single steps stop exactly at 1 and 36, so the range 1 to 36 holds only
                    // as long as TotalWeeks starts inside it.
                    if (Weeks != 1)
                    {
                        Weeks--;
                    }
                    break;
                case 2:
                    if (Weeks != 36)
                    {
                        Weeks++;
                    }
                    break;
                case 3:
                    // The four-week step back floors at 1: from week 3 it gives 1, from week 10 it
                    // gives 6.
                    if (Weeks < 5)
                    {
                        Weeks = 1;
                    }
                    else
                    {
                        Weeks = Weeks - 4;
                    }
                    break;
                case 4:
                    // The four-week step forward caps at 36: week 33 would become 37 and is set to
                    // 36, while week 32 moves to 36 normally.
                    if (Weeks > 32)
                    {
                        Weeks = 36;
                    }
                    else
                    {
                        Weeks = Weeks + 4;
                    }
                    break;
                default:
                    break;
            }

            // The new week count is saved before the month and week are derived from it.
            GVars.Guardian.TotalWeeks = Weeks;
            // Weeks are grouped in blocks of four: week 10 gives 1 + 9 / 4 = 3, and week 36 gives
            // 9.
            int iMonths = 1 + ((Weeks - 1) / 4);
            int iWeeks;
            // Both branches give the same result for weeks 1 to 4, since ((Weeks - 1) % 4) + 1
            // equals Weeks there; week 10 gives 9 % 4 + 1 = 2, so week 10 reads as month 3, week
            // 2.
            if (Weeks < 5)
            {
                iWeeks = Weeks;
            }
            else
            {
                iWeeks = ((Weeks - 1) % 4) + 1;
            }
            Month_Count.Text = iMonths.ToString();
            Week_Count.Text = iWeeks.ToString();
        }
        /// <summary>
        /// Steps GVars.Guardian.Zone_NativeTowns by 1 (Addition 1 and 2) or by 10 (Addition 3 and
        /// 4), then clamps it to the range 1 to Zone_TotalTowns and redisplays it.
        /// </summary>
        private void CalcNativeZones(int Addition)   // 1 = desc 1
        {
            switch (Addition)
            {
                case 1:
                    if (GVars.Guardian.Zone_NativeTowns != 1)
                    {
                        GVars.Guardian.Zone_NativeTowns--;
                    }
                    break;
                case 2:
                    if (GVars.Guardian.Zone_NativeTowns != GVars.Guardian.Zone_TotalTowns)
                    {
                        GVars.Guardian.Zone_NativeTowns++;
                    }
                    break;
                case 3:
                    // The jump of ten may overshoot; the clamp below repairs it, so from 5 a step
                    // back gives -5 and then 1.
                    if (GVars.Guardian.Zone_NativeTowns != 1)
                    {
                        GVars.Guardian.Zone_NativeTowns = GVars.Guardian.Zone_NativeTowns - 10;
                    }
                    break;
                case 4:
                    if (GVars.Guardian.Zone_NativeTowns != GVars.Guardian.Zone_TotalTowns)
                    {
                        // From 5 with 12 total towns this gives 15, which the clamp below lowers
                        // to 12.
                        GVars.Guardian.Zone_NativeTowns = GVars.Guardian.Zone_NativeTowns + 10;
                    }
                    break;
                default:
                    break;
            }
            // The lower clamp runs first, so if Zone_TotalTowns were below 1 the upper clamp would
            // win and the count would end at Zone_TotalTowns.
            if (GVars.Guardian.Zone_NativeTowns < 1)
            {
                GVars.Guardian.Zone_NativeTowns = 1;
            }
            if (GVars.Guardian.Zone_NativeTowns > GVars.Guardian.Zone_TotalTowns)
            {
                GVars.Guardian.Zone_NativeTowns = GVars.Guardian.Zone_TotalTowns;
            }
            NativeZones_Count.Text = GVars.Guardian.Zone_NativeTowns.ToString();
        }

        /// <summary>
        /// Steps GVars.Guardian.Zone_TotalTowns by 1 or 10 the same way, keeping it at most 99 and
        /// never below Zone_NativeTowns, then redisplays it.
        /// </summary>
        private void CalcTotalZones(int Addition)   // 1 = desc 1
        {
            switch (Addition)
            {
                case 1:
                    // A single step down is refused when the total already equals the native
                    // count, so the total can never fall under it by one step.
                    if ((GVars.Guardian.Zone_TotalTowns != 1) && (GVars.Guardian.Zone_TotalTowns != GVars.Guardian.Zone_NativeTowns))
                    {
                        GVars.Guardian.Zone_TotalTowns--;
                    }
                    break;
                case 2:
                    if (GVars.Guardian.Zone_TotalTowns != 99)
                    {
                        GVars.Guardian.Zone_TotalTowns++;
                    }
                    break;
                case 3:
                    if (GVars.Guardian.Zone_TotalTowns != 1)
                    {
                        // The jump of ten may go below the native count or below 1; with total 12
                        // and native 5 it gives 2, which the check below raises back to 5.
                        GVars.Guardian.Zone_TotalTowns = GVars.Guardian.Zone_TotalTowns - 10;
                    }
                    break;
                case 4:
                    if (GVars.Guardian.Zone_TotalTowns != 99)
                    {
                        GVars.Guardian.Zone_TotalTowns = GVars.Guardian.Zone_TotalTowns + 10;
                    }
                    break;
                default:
                    break;
            }
            // Total 95 plus ten gives 105, which is cut back to 99.
            if (GVars.Guardian.Zone_TotalTowns > 99)
            {
                GVars.Guardian.Zone_TotalTowns = 99;
            }
            // Zone_NativeTowns is the lower bound here, so the total is at least 1 only while the
            // native count is, which CalcNativeZones enforces.
            if (GVars.Guardian.Zone_TotalTowns < GVars.Guardian.Zone_NativeTowns)
            {
                GVars.Guardian.Zone_TotalTowns = GVars.Guardian.Zone_NativeTowns;
            }
            TotalZones_Count.Text = GVars.Guardian.Zone_TotalTowns.ToString();
        }

        /// <summary>
        /// Fills the 21 common goodie controls in order from the first 21 entries of
        /// GLists.CommonGoodiesList, each entry being an index used in both GoodieImageList and
        /// FullGoodiesList.
        /// </summary>
        private void SetCommonGoodies()
        {
            int i = 0;

            // The counter i advances after each pair, so control n reads list entry n - 1;
            // CommonGoodiesList must hold at least 21 entries or the later lines throw.
            Common_Goodie_Image_01.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_01.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_02.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_02.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_03.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_03.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_04.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_04.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_05.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_05.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_06.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_06.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_07.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_07.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_08.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_08.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_09.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_09.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_10.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_10.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_11.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_11.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_12.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_12.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_13.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_13.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_14.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_14.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_15.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_15.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_16.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_16.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_17.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_17.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_18.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_18.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_19.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_19.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_20.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_20.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Image_21.Source = GLists.GoodieImageList[GLists.CommonGoodiesList[i]];
            Common_Goodie_Value_21.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;
        }

        /// <summary>
        /// Rewrites only the 21 common value texts from FullGoodiesList, leaving the images set by
        /// SetCommonGoodies untouched, so the same entry-to-control order must hold in both
        /// methods.
        /// </summary>
        private void UpdateCommonGoodieValues()
        {
            int i = 0;

            Common_Goodie_Value_01.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_02.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_03.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_04.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_05.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_06.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_07.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_08.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_09.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_10.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_11.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_12.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_13.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_14.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_15.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_16.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_17.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_18.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_19.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_20.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;

            Common_Goodie_Value_21.Text = ConvertToK(GLists.FullGoodiesList[GLists.CommonGoodiesList[i]].Value);
            i++;
        }

        /// <summary>
        /// Records which slot opened the popup, refreshes the popup for the town currently chosen
        /// in it, and then shows it.
        /// </summary>
        private void PreparePopup(int Slot)
        {
            // The slot is saved in GVars.Guardian.Sender_Slot before the refresh and display, so
            // it is already set by the time the popup is visible.
            GVars.Guardian.Sender_Slot = Slot;
            Popup_TownChanged();
            ds_Popup.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Clears a slot and recalculates guardians; only slot 0 has clearing steps, and every
        /// other slot number goes straight to CalcGuardians.
        /// </summary>
        private void RemoveSlot(int Slot)
        {
            if (Slot == 0)
            {
                // Creature id -1 marks no creature chosen; the pandora, quest and scroll controls
                // are reset to gray alongside it.
                GVars.Guardian.Creature_Id = -1;
                ResetPandoraToGray();
                ResetQuestToGray();
                ResetScrollToGray();

                Creature_Image.Visibility = Visibility.Hidden;
                Creature_Name.Visibility = Visibility.Hidden;

                Creature_Name.Text = "";
                // The input text is rebuilt from the stored range even though the input is hidden
                // just below, so it is already correct when it is shown again.
                string range = GVars.Guardian.Creature_RangeMin.ToString() + " - " + GVars.Guardian.Creature_RangeMax.ToString();
                // Longer ranges get a smaller font: "100 - 200" has 9 characters and gets 19,
                // while "1000 - 2000" has 11 and gets 18.
                if (range.Length > 9)
                {
                    Creature_Input.FontSize = 18;
                }
                else
                {
                    Creature_Input.FontSize = 19;
                }
                Creature_Input.Text = range;

                // The minus, input and plus controls and all six range buttons are hidden with the
                // creature.
                Creature_Minus.Visibility = Visibility.Hidden;
                Creature_Input.Visibility = Visibility.Hidden;
                Creature_Plus.Visibility = Visibility.Hidden;

                Grid_RangeButton1.Visibility = Visibility.Hidden;
                Grid_RangeButton2.Visibility = Visibility.Hidden;
                Grid_RangeButton3.Visibility = Visibility.Hidden;
                Grid_RangeButton4.Visibility = Visibility.Hidden;
                Grid_RangeButton5.Visibility = Visibility.Hidden;
                Grid_RangeButton6.Visibility = Visibility.Hidden;
            }

            // Runs for every slot value, including those with no clearing steps above.
            CalcGuardians();
        }

        /// <summary>
        /// Handles left clicks on every popup button by switching on the button's Name, so a
        /// renamed button in the markup stops working until its case here is renamed too.
        /// </summary>
        private void Left_Click_Inside_Popup(object sender, MouseButtonEventArgs e)
        {
            // The sender must be a Button; for any other sender the cast yields null and reading
            // Name throws.
            switch ((sender as Button).Name)
            {
                // The twelve town tabs map pop_TownN to the zero-based index N - 1, stored in
                // GVars.Surrender.TownInPopup, and then redraw the popup's contents.
                case "pop_Town1":
                    GVars.Surrender.TownInPopup = 0;
                    Popup_TownChanged();
                    break;
                case "pop_Town2":
                    GVars.Surrender.TownInPopup = 1;
                    Popup_TownChanged();
                    break;
                case "pop_Town3":
                    GVars.Surrender.TownInPopup = 2;
                    Popup_TownChanged();
                    break;
                case "pop_Town4":
                    GVars.Surrender.TownInPopup = 3;
                    Popup_TownChanged();
                    break;
                case "pop_Town5":
                    GVars.Surrender.TownInPopup = 4;
                    Popup_TownChanged();
                    break;
                case "pop_Town6":
                    GVars.Surrender.TownInPopup = 5;
                    Popup_TownChanged();
                    break;
                case "pop_Town7":
                    GVars.Surrender.TownInPopup = 6;
                    Popup_TownChanged();
                    break;
                case "pop_Town8":
                    GVars.Surrender.TownInPopup = 7;
                    Popup_TownChanged();
                    break;
                case "pop_Town9":
                    GVars.Surrender.TownInPopup = 8;
                    Popup_TownChanged();
                    break;
                case "pop_Town10":
                    GVars.Surrender.TownInPopup = 9;
                    Popup_TownChanged();
                    break;
                case "pop_Town11":
                    GVars.Surrender.TownInPopup = 10;
                    Popup_TownChanged();
                    break;
                case "pop_Town12":
                    GVars.Surrender.TownInPopup = 11;
                    Popup_TownChanged();
                    break;
                // Creature button names end in a row digit and a column digit; rows 1 to 4 with
                // columns 1 to 4, then row 5 with columns 1 and 2, give the indexes 0 to 17 in
                // row-major order.
                case "pop_Creature_Btn_11":
                    Popup_ReturnSelection(0);
                    break;
                case "pop_Creature_Btn_12":
                    Popup_ReturnSelection(1);
                    break;
                case "pop_Creature_Btn_13":
                    Popup_ReturnSelection(2);
                    break;
                case "pop_Creature_Btn_14":
                    Popup_ReturnSelection(3);
                    break;
                case "pop_Creature_Btn_21":
                    Popup_ReturnSelection(4);
                    break;
                case "pop_Creature_Btn_22":
                    Popup_ReturnSelection(5);
                    break;
                case "pop_Creature_Btn_23":
                    Popup_ReturnSelection(6);
                    break;
                case "pop_Creature_Btn_24":
                    Popup_ReturnSelection(7);
                    break;
                case "pop_Creature_Btn_31":
                    Popup_ReturnSelection(8);
                    break;
                case "pop_Creature_Btn_32":
                    Popup_ReturnSelection(9);
                    break;
                case "pop_Creature_Btn_33":
                    Popup_ReturnSelection(10);
                    break;
                case "pop_Creature_Btn_34":
                    Popup_ReturnSelection(11);
                    break;
                case "pop_Creature_Btn_41":
                    Popup_ReturnSelection(12);
                    break;
                case "pop_Creature_Btn_42":
                    Popup_ReturnSelection(13);
                    break;
                case "pop_Creature_Btn_43":
                    Popup_ReturnSelection(14);
                    break;
                case "pop_Creature_Btn_44":
                    Popup_ReturnSelection(15);
                    break;
                case "pop_Creature_Btn_51":
                    Popup_ReturnSelection(16);
                    break;
                case "pop_Creature_Btn_52":
                    Popup_ReturnSelection(17);
                    break;
                // Button 53 passes 99 instead of continuing the sequence at 18.
                case "pop_Creature_Btn_53":
                    Popup_ReturnSelection(99);
                    break;
                // Button 54 only hides the popup; no selection is returned and Sender_Slot stays
                // as it was.
                case "pop_Creature_Btn_54":
                    ds_Popup.Visibility = Visibility.Hidden;
                    break;
                // The native-town buttons map Popup_Towns_NN to the zero-based town id NN - 1.
                case "Popup_Towns_01":
                    Popup_TownSelected(0);
                    break;
                case "Popup_Towns_02":
                    Popup_TownSelected(1);
                    break;
                case "Popup_Towns_03":
                    Popup_TownSelected(2);
                    break;
                case "Popup_Towns_04":
                    Popup_TownSelected(3);
                    break;
                case "Popup_Towns_05":
                    Popup_TownSelected(4);
                    break;
                case "Popup_Towns_06":
                    Popup_TownSelected(5);
                    break;
                case "Popup_Towns_07":
                    Popup_TownSelected(6);
                    break;
                case "Popup_Towns_08":
                    Popup_TownSelected(7);
                    break;
                case "Popup_Towns_09":
                    Popup_TownSelected(8);
                    break;
                case "Popup_Towns_10":
                    Popup_TownSelected(9);
                    break;
                case "Popup_Towns_11":
                    Popup_TownSelected(10);
                    break;
                case "Popup_Towns_12":
                    Popup_TownSelected(11);
                    break;
                // Closing hides only the town popup; the stored native town is left as it was.
                case "Popup_Towns_Close":
                    Popup_Towns.Visibility = Visibility.Hidden;
                    break;
                // Names with no case are ignored.
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores the chosen native town, shows its image from GTownImageList, then runs
        /// Manual_SearchUpdate followed by CalcGuardians.
        /// </summary>
        private void Popup_TownSelected(int TownId)
        {
            GVars.Guardian.Zone_NativeTownId = TownId;
            NativeTown_Image.Source = GLists.GTownImageList[TownId];
            NativeTown_Image.Visibility = Visibility.Visible;
            // Manual_SearchUpdate runs before CalcGuardians, so both see the new
            // Zone_NativeTownId, which is stored first.
            Manual_SearchUpdate();
            CalcGuardians();
        }
    }
}
