/*
 * Fills a fixed grid of 28 skill rows on the heroes page for the hero class in
 * GVars.Heroes.CurrentClass. Each row is an image, a short name and a chance text. FillSkillList
 * first copies the class's skills into BasicSkill records, taking WaterChance or Chance depending
 * on GVars.Heroes.MapType. It then reorders that list by GVars.Heroes.Sort and picks a number
 * format from GVars.Heroes.Precision. Row k shows the k-th record of the ordered list, and a final
 * pass sets each row's opacity from the record's Good flag or resets every row to fully opaque.
 * All inputs come from shared state in GVars, GLists and Lang, so those must be filled before the
 * method is called.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace h3assist
{
    public partial class PageHeroes : Page
    {      
        /// <summary>
        /// Each call rebuilds every row from scratch out of the current shared state. Nothing from
        /// an earlier call is reused except the controls themselves and whatever property values
        /// this method overwrites.
        /// </summary>
        private void FillSkillList()
        {           
            // type is both the index into GHeroClassesList and the only selector of which class's
            // skills are shown, so it must be a valid index into that list.
            int type = GVars.Heroes.CurrentClass;
            // allSkills bounds every loop below. The row filling further down reads tempSkills[0]
            // through tempSkills[27], so the class needs at least 28 skills or those reads go out
            // of range.
            int allSkills = GLists.GHeroClassesList[type].Skills.Count();
            // Working copy that is reordered without touching the class data in GLists. Id keeps
            // each record's index in the class, so names can still be looked up after sorting.
            List<BasicSkill> tempSkills = new List<BasicSkill>();

            #region Find icon file name and hightlight

            // MapType picks which chance field is copied: true takes WaterChance, false takes
            // Chance. Both loops keep the class's skill order, so Id equals list position until
            // the sort below.
            if (GVars.Heroes.MapType)
            {
                // i serves as both the source index into Skills and the record's Id.
                for (int i = 0; i < allSkills; i++)
                {
                    tempSkills.Add(new BasicSkill()
                    {
                        Id = i,
                        Name = GLists.GHeroClassesList[type].Skills[i].Name,
                        FileName = GLists.GHeroClassesList[type].Skills[i].FileName,
                        Chance = GLists.GHeroClassesList[type].Skills[i].WaterChance,
                        Good = GLists.GHeroClassesList[type].Skills[i].Good,
                    });
                }
            }
            else
            {
                // Same copy as the branch above but with Chance; Name, FileName and Good are taken
                // identically in both branches.
                for (int i = 0; i < allSkills; i++)
                {
                    tempSkills.Add(new BasicSkill()
                    {
                        Id = i,
                        Name = GLists.GHeroClassesList[type].Skills[i].Name,
                        FileName = GLists.GHeroClassesList[type].Skills[i].FileName,
                        Chance = GLists.GHeroClassesList[type].Skills[i].Chance,
                        Good = GLists.GHeroClassesList[type].Skills[i].Good,
                    });
                }
            }
            #endregion

            #region Sorting

            // Reorders tempSkills. A Sort value not handled here, or case 2 with a GameLanguage
            // other than 1, leaves the list in class order (Id 0, 1, 2, ...).
            switch (GVars.Heroes.Sort)
            {
                case 0:
                    // LINQ ordering is stable, so equal chances keep their Id order. Example:
                    // chances 3, 5, 3 for Ids 0, 1, 2 give Ids 1, 0, 2.
                    tempSkills = tempSkills.OrderByDescending(o => o.Chance).ToList();
                    break;
                case 1:
                    // Ascending, with the same stable tie rule: the example above gives Ids 0, 2,
                    // 1.
                    tempSkills = tempSkills.OrderBy(o => o.Chance).ToList();
                    break;
                case 2:
                    // Only with GameLanguage 1 is a fixed order applied. In that case the list is
                    // rebuilt from the class data instead of sorting tempSkills.
                    if (GVars.GameLanguage == 1)
                    {
                        // A new list is built rather than permuting tempSkills in place, because
                        // each record is created straight from GLists at index RusSkillSort[i].
                        List<BasicSkill> temp = new List<BasicSkill>();
                        // RusSkillSort must hold at least allSkills entries, each a valid skill
                        // index for this class. Position i of the result is the skill at
                        // RusSkillSort[i]; for example, if RusSkillSort[0] is 4, row 0 shows skill
                        // 4 with Id 4.
                        for (int i = 0; i < allSkills; i++)
                        {
                            // Chance repeats the MapType rule from the first region, so this fixed
                            // order shows the same numbers the other orders would.
                            temp.Add(new BasicSkill()
                            {
                                Id = GVars.RusSkillSort[i],
                                Name = GLists.GHeroClassesList[type].Skills[GVars.RusSkillSort[i]].Name,
                                FileName = GLists.GHeroClassesList[type].Skills[GVars.RusSkillSort[i]].FileName,
                                Chance = GVars.Heroes.MapType
                                    ? GLists.GHeroClassesList[type].Skills[GVars.RusSkillSort[i]].WaterChance
                                    : GLists.GHeroClassesList[type].Skills[GVars.RusSkillSort[i]].Chance,
                                Good = GLists.GHeroClassesList[type].Skills[GVars.RusSkillSort[i]].Good,
                            });
                        }
                        // Replaces the list built in the first region; those records are dropped.
                        tempSkills = temp;
                    }
                    break;
            }

            #endregion

            #region Percent precision

            // n2 is the fallback, so a Precision value outside 0..2 shows two decimals.
            string p = "n2";
            // Precision maps directly to the decimal count of the standard N format, which also
            // inserts group separators for the current culture. Example: a chance of 7.46 shows as
            // 7, 7.5 or 7.46 for Precision 0, 1 or 2.
            switch (GVars.Heroes.Precision)
            {
                case 0:
                    p = "n0";
                    break;
                case 1:
                    p = "n1";
                    break;
                case 2:
                    p = "n2";
                    break;
            }
            #endregion

            #region Set source

            // s is the position in the ordered list. Row k gets tempSkills[k], so the on-screen
            // order is exactly the order chosen above.
            int s = 0;
            // The icon is looked up in GLists.SkillIcons by the record's FileName, which travels
            // with the record when the list is reordered.
            Heroes_SkillsImage_0.Source = GLists.SkillIcons[tempSkills[s].FileName];
            // The name is taken from Lang.SkillName_Short by Id, the skill's index in the class,
            // not by row. This keeps a sorted row's name matched to its skill, and it requires
            // Lang.SkillName_Short to have an entry for each Id.
            Heroes_SkillsName_0.Text = Lang.SkillName_Short[tempSkills[s].Id];
            // Every row is formatted with the same p, so all chances share one precision.
            Heroes_SkillsChance_0.Text = tempSkills[s].Chance.ToString(p);
            // s advances after each row. Each following block repeats the same three assignments
            // for the next row's controls.
            s++;

            Heroes_SkillsImage_1.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_1.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_1.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_2.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_2.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_2.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_3.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_3.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_3.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_4.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_4.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_4.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_5.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_5.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_5.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_6.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_6.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_6.Text = tempSkills[s].Chance.ToString(p);
            s++;

            // No loop is used here because each row is a separately named control. Adding a row
            // therefore means adding a block here and another in the opacity region below.
            Heroes_SkillsImage_7.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_7.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_7.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_8.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_8.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_8.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_9.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_9.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_9.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_10.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_10.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_10.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_11.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_11.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_11.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_12.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_12.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_12.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_13.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_13.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_13.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_14.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_14.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_14.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_15.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_15.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_15.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_16.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_16.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_16.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_17.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_17.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_17.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_18.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_18.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_18.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_19.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_19.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_19.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_20.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_20.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_20.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_21.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_21.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_21.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_22.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_22.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_22.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_23.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_23.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_23.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_24.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_24.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_24.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_25.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_25.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_25.Text = tempSkills[s].Chance.ToString(p);
            s++;

            Heroes_SkillsImage_26.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_26.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_26.Text = tempSkills[s].Chance.ToString(p);
            s++;

            // Row 27 is the last row. s is not advanced after it because it is reset before the
            // opacity pass.
            Heroes_SkillsImage_27.Source = GLists.SkillIcons[tempSkills[s].FileName];
            Heroes_SkillsName_27.Text = Lang.SkillName_Short[tempSkills[s].Id];
            Heroes_SkillsChance_27.Text = tempSkills[s].Chance.ToString(p);
            #endregion

            #region Opacity

            // Resetting s restarts the walk at tempSkills[0], so each row's opacity comes from the
            // same record whose text it shows.
            s = 0;
          
            // With Good on, each row's opacity follows its record's Good value through
            // GetSkillOpacity. With Good off, every row is set back to 1.
            if (GVars.Heroes.Good)
            {
                // t is computed once per row and applied to the image, the name and the chance
                // alike, so the three parts of a row always share one opacity.
                double t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_0.Opacity = t;
                Heroes_SkillsName_0.Opacity = t;
                Heroes_SkillsChance_0.Opacity = t;
                s++;

                // From here to row 27 the same step repeats, one record per row, with s kept equal
                // to the row number.
                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_1.Opacity = t;
                Heroes_SkillsName_1.Opacity = t;
                Heroes_SkillsChance_1.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_2.Opacity = t;
                Heroes_SkillsName_2.Opacity = t;
                Heroes_SkillsChance_2.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_3.Opacity = t;
                Heroes_SkillsName_3.Opacity = t;
                Heroes_SkillsChance_3.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_4.Opacity = t;
                Heroes_SkillsName_4.Opacity = t;
                Heroes_SkillsChance_4.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_5.Opacity = t;
                Heroes_SkillsName_5.Opacity = t;
                Heroes_SkillsChance_5.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_6.Opacity = t;
                Heroes_SkillsName_6.Opacity = t;
                Heroes_SkillsChance_6.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_7.Opacity = t;
                Heroes_SkillsName_7.Opacity = t;
                Heroes_SkillsChance_7.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_8.Opacity = t;
                Heroes_SkillsName_8.Opacity = t;
                Heroes_SkillsChance_8.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_9.Opacity = t;
                Heroes_SkillsName_9.Opacity = t;
                Heroes_SkillsChance_9.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_10.Opacity = t;
                Heroes_SkillsName_10.Opacity = t;
                Heroes_SkillsChance_10.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_11.Opacity = t;
                Heroes_SkillsName_11.Opacity = t;
                Heroes_SkillsChance_11.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_12.Opacity = t;
                Heroes_SkillsName_12.Opacity = t;
                Heroes_SkillsChance_12.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_13.Opacity = t;
                Heroes_SkillsName_13.Opacity = t;
                Heroes_SkillsChance_13.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_14.Opacity = t;
                Heroes_SkillsName_14.Opacity = t;
                Heroes_SkillsChance_14.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_15.Opacity = t;
                Heroes_SkillsName_15.Opacity = t;
                Heroes_SkillsChance_15.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_16.Opacity = t;
                Heroes_SkillsName_16.Opacity = t;
                Heroes_SkillsChance_16.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_17.Opacity = t;
                Heroes_SkillsName_17.Opacity = t;
                Heroes_SkillsChance_17.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_18.Opacity = t;
                Heroes_SkillsName_18.Opacity = t;
                Heroes_SkillsChance_18.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_19.Opacity = t;
                Heroes_SkillsName_19.Opacity = t;
                Heroes_SkillsChance_19.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_20.Opacity = t;
                Heroes_SkillsName_20.Opacity = t;
                Heroes_SkillsChance_20.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_21.Opacity = t;
                Heroes_SkillsName_21.Opacity = t;
                Heroes_SkillsChance_21.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_22.Opacity = t;
                Heroes_SkillsName_22.Opacity = t;
                Heroes_SkillsChance_22.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_23.Opacity = t;
                Heroes_SkillsName_23.Opacity = t;
                Heroes_SkillsChance_23.Opacity = t;
                s++;
               
                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_24.Opacity = t;
                Heroes_SkillsName_24.Opacity = t;
                Heroes_SkillsChance_24.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_25.Opacity = t;
                Heroes_SkillsName_25.Opacity = t;
                Heroes_SkillsChance_25.Opacity = t;
                s++;

                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_26.Opacity = t;
                Heroes_SkillsName_26.Opacity = t;
                Heroes_SkillsChance_26.Opacity = t;
                s++;

                // Last row of this branch; like the text region, it reads tempSkills[27].
                t = GetSkillOpacity(tempSkills[s].Good);
                Heroes_SkillsImage_27.Opacity = t;
                Heroes_SkillsName_27.Opacity = t;
                Heroes_SkillsChance_27.Opacity = t;
                s++;
            }
            else
            {
                // Opacity set by an earlier call with Good on stays on the controls. This branch
                // therefore resets every row explicitly to clear any earlier fading.
                double o = 1;
                Heroes_SkillsImage_0.Opacity = o;
                Heroes_SkillsName_0.Opacity = o;
                Heroes_SkillsChance_0.Opacity = o;

                Heroes_SkillsImage_1.Opacity = o;
                Heroes_SkillsName_1.Opacity = o;
                Heroes_SkillsChance_1.Opacity = o;

                Heroes_SkillsImage_2.Opacity = o;
                Heroes_SkillsName_2.Opacity = o;
                Heroes_SkillsChance_2.Opacity = o;

                Heroes_SkillsImage_3.Opacity = o;
                Heroes_SkillsName_3.Opacity = o;
                Heroes_SkillsChance_3.Opacity = o;

                Heroes_SkillsImage_4.Opacity = o;
                Heroes_SkillsName_4.Opacity = o;
                Heroes_SkillsChance_4.Opacity = o;

                Heroes_SkillsImage_5.Opacity = o;
                Heroes_SkillsName_5.Opacity = o;
                Heroes_SkillsChance_5.Opacity = o;

                Heroes_SkillsImage_6.Opacity = o;
                Heroes_SkillsName_6.Opacity = o;
                Heroes_SkillsChance_6.Opacity = o;

                Heroes_SkillsImage_7.Opacity = o;
                Heroes_SkillsName_7.Opacity = o;
                Heroes_SkillsChance_7.Opacity = o;

                Heroes_SkillsImage_8.Opacity = o;
                Heroes_SkillsName_8.Opacity = o;
                Heroes_SkillsChance_8.Opacity = o;

                Heroes_SkillsImage_9.Opacity = o;
                Heroes_SkillsName_9.Opacity = o;
                Heroes_SkillsChance_9.Opacity = o;

                Heroes_SkillsImage_10.Opacity = o;
                Heroes_SkillsName_10.Opacity = o;
                Heroes_SkillsChance_10.Opacity = o;

                Heroes_SkillsImage_11.Opacity = o;
                Heroes_SkillsName_11.Opacity = o;
                Heroes_SkillsChance_11.Opacity = o;

                Heroes_SkillsImage_12.Opacity = o;
                Heroes_SkillsName_12.Opacity = o;
                Heroes_SkillsChance_12.Opacity = o;

                Heroes_SkillsImage_13.Opacity = o;
                Heroes_SkillsName_13.Opacity = o;
                Heroes_SkillsChance_13.Opacity = o;

                Heroes_SkillsImage_14.Opacity = o;
                Heroes_SkillsName_14.Opacity = o;
                Heroes_SkillsChance_14.Opacity = o;

                Heroes_SkillsImage_15.Opacity = o;
                Heroes_SkillsName_15.Opacity = o;
                Heroes_SkillsChance_15.Opacity = o;

                Heroes_SkillsImage_16.Opacity = o;
                Heroes_SkillsName_16.Opacity = o;
                Heroes_SkillsChance_16.Opacity = o;

                Heroes_SkillsImage_17.Opacity = o;
                Heroes_SkillsName_17.Opacity = o;
                Heroes_SkillsChance_17.Opacity = o;

                Heroes_SkillsImage_18.Opacity = o;
                Heroes_SkillsName_18.Opacity = o;
                Heroes_SkillsChance_18.Opacity = o;

                Heroes_SkillsImage_19.Opacity = o;
                Heroes_SkillsName_19.Opacity = o;
                Heroes_SkillsChance_19.Opacity = o;

                Heroes_SkillsImage_20.Opacity = o;
                Heroes_SkillsName_20.Opacity = o;
                Heroes_SkillsChance_20.Opacity = o;

                Heroes_SkillsImage_21.Opacity = o;
                Heroes_SkillsName_21.Opacity = o;
                Heroes_SkillsChance_21.Opacity = o;

                Heroes_SkillsImage_22.Opacity = o;
                Heroes_SkillsName_22.Opacity = o;
                Heroes_SkillsChance_22.Opacity = o;

                Heroes_SkillsImage_23.Opacity = o;
                Heroes_SkillsName_23.Opacity = o;
                Heroes_SkillsChance_23.Opacity = o;

                Heroes_SkillsImage_24.Opacity = o;
                Heroes_SkillsName_24.Opacity = o;
                Heroes_SkillsChance_24.Opacity = o;

                Heroes_SkillsImage_24.Opacity = o;
                Heroes_SkillsName_24.Opacity = o;
                Heroes_SkillsChance_24.Opacity = o;

                Heroes_SkillsImage_25.Opacity = o;
                Heroes_SkillsName_25.Opacity = o;
                Heroes_SkillsChance_25.Opacity = o;

                Heroes_SkillsImage_26.Opacity = o;
                Heroes_SkillsName_26.Opacity = o;
                Heroes_SkillsChance_26.Opacity = o;

                // Row 27 finishes the reset, matching the 28 rows filled above.
                Heroes_SkillsImage_27.Opacity = o;
                Heroes_SkillsName_27.Opacity = o;
                Heroes_SkillsChance_27.Opacity = o;
            }

            #endregion
        }
    }
}
