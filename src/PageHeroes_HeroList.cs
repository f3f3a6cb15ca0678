/*
 * Fills the nine hero slots of the heroes page for the currently selected hero class, and holds
 * the helpers that choose images, visibility and opacity for those slots. FillHeroesList reads the
 * class index from GVars.Heroes.CurrentClass and takes hero ids from that class's Heroes list in
 * order. For each hero it reads the matching GHeroesList entry and writes it into the numbered
 * controls of one slot. GetSpecImage, GetSkillVis and FindIndex turn raw ids and text into images
 * and visibility. Handle_RightDown sends right-clicks on grids and images to SelectPopup by
 * control name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace h3assist
{
    public partial class PageHeroes : Page
    {
		// Heroes

		private void FillHeroesList()
		{
			// The class index is read once, so every slot comes from the same class even if
			// GVars.Heroes.CurrentClass changes while the page is being filled.
			int CurClass = GVars.Heroes.CurrentClass;
			// Running position in the class's Heroes list. It goes up by one after each slot, so
			// slot N shows Heroes[N-1]. After slot 8 it is 8, which is the index the ninth slot
			// reads.
			int cH = 0;
			// Slots 1 to 8 read Heroes[0] to Heroes[7] with no count check, so the selected class
			// must list at least eight heroes.
			int curHeroId = GLists.GHeroClassesList[CurClass].Heroes[cH];

			// Each slot follows the same steps: portrait, localized name, movement text and arrow,
			// specialty, two skills, three troops with their range texts, and an optional spell.
			// curHeroId indexes GHeroesList and Lang.HeroName in the same way, so both lists must
			// be in the same hero order.
			H_Hero_1.Source = GLists.GHeroesList[curHeroId].Portrait;
			Heroes_Name_1.Text = Lang.HeroName[curHeroId];
			// MP is text. It is shown as-is and also passed to FindIndex to pick the speed arrow.
			H_MP_1.Text = GLists.GHeroesList[curHeroId].MP;
			// FindIndex must return an index inside SpeedArrows for every MP value a hero can
			// have.
			H_Arrow_1.Source = GLists.SpeedArrows[FindIndex(GLists.GHeroesList[curHeroId].MP)];
			// The specialty id goes through GetSpecImage. An id with no case of its own still gets
			// an image from the default branch instead of failing.
			H_Spec_1.Source = GetSpecImage(GLists.GHeroesList[curHeroId].Spec);
			// Skill1 is used without a check, so every hero needs a valid SkillIcons index here.
			// Only the second skill may be missing.
			H_SkillA_1.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill1];
			// A negative Skill2 hides the icon. The Source is set only when Skill2 is -1 or more,
			// because -1 is not a valid index. When the second skill is missing, the old image
			// stays in place but is hidden.
			H_SkillB_1.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Skill2);
			if (GLists.GHeroesList[curHeroId].Skill2 > -1)
			{
				H_SkillB_1.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill2];
			}
			// The three troop ids have no guard and index CrData directly, so each hero must carry
			// three valid creature indexes.
			H_TroopA_1.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop1].Image;
			Heroes_RangeA_1.Text = GLists.GHeroesList[curHeroId].Range1;
			H_TroopB_1.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop2].Image;
			Heroes_RangeB_1.Text = GLists.GHeroesList[curHeroId].Range2;
			H_TroopC_1.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop3].Image;
			Heroes_RangeC_1.Text = GLists.GHeroesList[curHeroId].Range3;
			// The spell follows the same pattern as Skill2. The whole spell grid is hidden for a
			// negative id, and the image is replaced only when a spell exists.
			Heroes_SpellGrid_1.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Spell);
			if (GLists.GHeroesList[curHeroId].Spell > -1)
			{
				H_Spell_1.Source = GLists.GSpellImageList[GLists.GHeroesList[curHeroId].Spell];
			}
			cH++;

			

			// Slot 2 repeats slot 1's steps with cH = 1. Slots 3 to 8 do the same with cH = 2 to
			// 7.
			curHeroId = GLists.GHeroClassesList[CurClass].Heroes[cH];

			H_Hero_2.Source = GLists.GHeroesList[curHeroId].Portrait;
			Heroes_Name_2.Text = Lang.HeroName[curHeroId];
			H_MP_2.Text = GLists.GHeroesList[curHeroId].MP;
			H_Arrow_2.Source = GLists.SpeedArrows[FindIndex(GLists.GHeroesList[curHeroId].MP)];
			H_Spec_2.Source = GetSpecImage(GLists.GHeroesList[curHeroId].Spec);
			H_SkillA_2.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill1];
			H_SkillB_2.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Skill2);
			if(GLists.GHeroesList[curHeroId].Skill2 > -1)
			{
				H_SkillB_2.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill2];
			}
			H_TroopA_2.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop1].Image;
			Heroes_RangeA_2.Text = GLists.GHeroesList[curHeroId].Range1;
			H_TroopB_2.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop2].Image;
			Heroes_RangeB_2.Text = GLists.GHeroesList[curHeroId].Range2;
			H_TroopC_2.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop3].Image;
			Heroes_RangeC_2.Text = GLists.GHeroesList[curHeroId].Range3;
			Heroes_SpellGrid_2.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Spell);
			if (GLists.GHeroesList[curHeroId].Spell > -1)
			{
				H_Spell_2.Source = GLists.GSpellImageList[GLists.GHeroesList[curHeroId].Spell];
			}
			cH++;

			

			curHeroId = GLists.GHeroClassesList[CurClass].Heroes[cH];

			H_Hero_3.Source = GLists.GHeroesList[curHeroId].Portrait;
			Heroes_Name_3.Text = Lang.HeroName[curHeroId];
			H_MP_3.Text = GLists.GHeroesList[curHeroId].MP;
			H_Arrow_3.Source = GLists.SpeedArrows[FindIndex(GLists.GHeroesList[curHeroId].MP)];
			H_Spec_3.Source = GetSpecImage(GLists.GHeroesList[curHeroId].Spec);
			H_SkillA_3.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill1];
			H_SkillB_3.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Skill2);
			if (GLists.GHeroesList[curHeroId].Skill2 > -1)
			{
				H_SkillB_3.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill2];
			}
			H_TroopA_3.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop1].Image;
			Heroes_RangeA_3.Text = GLists.GHeroesList[curHeroId].Range1;
			H_TroopB_3.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop2].Image;
			Heroes_RangeB_3.Text = GLists.GHeroesList[curHeroId].Range2;
			H_TroopC_3.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop3].Image;
			Heroes_RangeC_3.Text = GLists.GHeroesList[curHeroId].Range3;
			Heroes_SpellGrid_3.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Spell);
			if (GLists.GHeroesList[curHeroId].Spell > -1)
			{
				H_Spell_3.Source = GLists.GSpellImageList[GLists.GHeroesList[curHeroId].Spell];
			}
			cH++;


			

			curHeroId = GLists.GHeroClassesList[CurClass].Heroes[cH];

			H_Hero_4.Source = GLists.GHeroesList[curHeroId].Portrait;
			Heroes_Name_4.Text = Lang.HeroName[curHeroId];
			H_MP_4.Text = GLists.GHeroesList[curHeroId].MP;
			H_Arrow_4.Source = GLists.SpeedArrows[FindIndex(GLists.GHeroesList[curHeroId].MP)];
			H_Spec_4.Source = GetSpecImage(GLists.GHeroesList[curHeroId].Spec);
			H_SkillA_4.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill1];
			H_SkillB_4.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Skill2);
			if (GLists.GHeroesList[curHeroId].Skill2 > -1)
			{
				H_SkillB_4.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill2];
			}
			H_TroopA_4.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop1].Image;
			Heroes_RangeA_4.Text = GLists.GHeroesList[curHeroId].Range1;
			H_TroopB_4.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop2].Image;
			Heroes_RangeB_4.Text = GLists.GHeroesList[curHeroId].Range2;
			H_TroopC_4.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop3].Image;
			Heroes_RangeC_4.Text = GLists.GHeroesList[curHeroId].Range3;
			Heroes_SpellGrid_4.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Spell);
			if (GLists.GHeroesList[curHeroId].Spell > -1)
			{
				H_Spell_4.Source = GLists.GSpellImageList[GLists.GHeroesList[curHeroId].Spell];
			}
			cH++;


			
			curHeroId = GLists.GHeroClassesList[CurClass].Heroes[cH];

			H_Hero_5.Source = GLists.GHeroesList[curHeroId].Portrait;
			Heroes_Name_5.Text = Lang.HeroName[curHeroId];
			H_MP_5.Text = GLists.GHeroesList[curHeroId].MP;
			H_Arrow_5.Source = GLists.SpeedArrows[FindIndex(GLists.GHeroesList[curHeroId].MP)];
			H_Spec_5.Source = GetSpecImage(GLists.GHeroesList[curHeroId].Spec);
			H_SkillA_5.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill1];
			H_SkillB_5.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Skill2);
			if (GLists.GHeroesList[curHeroId].Skill2 > -1)
			{
				H_SkillB_5.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill2];
			}
			H_TroopA_5.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop1].Image;
			Heroes_RangeA_5.Text = GLists.GHeroesList[curHeroId].Range1;
			H_TroopB_5.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop2].Image;
			Heroes_RangeB_5.Text = GLists.GHeroesList[curHeroId].Range2;
			H_TroopC_5.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop3].Image;
			Heroes_RangeC_5.Text = GLists.GHeroesList[curHeroId].Range3;
			Heroes_SpellGrid_5.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Spell);
			if (GLists.GHeroesList[curHeroId].Spell > -1)
			{
				H_Spell_5.Source = GLists.GSpellImageList[GLists.GHeroesList[curHeroId].Spell];
			}
			cH++;


			
			curHeroId = GLists.GHeroClassesList[CurClass].Heroes[cH];

			H_Hero_6.Source = GLists.GHeroesList[curHeroId].Portrait;
			Heroes_Name_6.Text = Lang.HeroName[curHeroId];
			H_MP_6.Text = GLists.GHeroesList[curHeroId].MP;
			H_Arrow_6.Source = GLists.SpeedArrows[FindIndex(GLists.GHeroesList[curHeroId].MP)];
			H_Spec_6.Source = GetSpecImage(GLists.GHeroesList[curHeroId].Spec);
			H_SkillA_6.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill1];
			H_SkillB_6.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Skill2);
			if (GLists.GHeroesList[curHeroId].Skill2 > -1)
			{
				H_SkillB_6.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill2];
			}
			H_TroopA_6.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop1].Image;
			Heroes_RangeA_6.Text = GLists.GHeroesList[curHeroId].Range1;
			H_TroopB_6.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop2].Image;
			Heroes_RangeB_6.Text = GLists.GHeroesList[curHeroId].Range2;
			H_TroopC_6.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop3].Image;
			Heroes_RangeC_6.Text = GLists.GHeroesList[curHeroId].Range3;
			Heroes_SpellGrid_6.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Spell);
			if (GLists.GHeroesList[curHeroId].Spell > -1)
			{
				H_Spell_6.Source = GLists.GSpellImageList[GLists.GHeroesList[curHeroId].Spell];
			}
			cH++;



			curHeroId = GLists.GHeroClassesList[CurClass].Heroes[cH];

			H_Hero_7.Source = GLists.GHeroesList[curHeroId].Portrait;
			Heroes_Name_7.Text = Lang.HeroName[curHeroId];
			H_MP_7.Text = GLists.GHeroesList[curHeroId].MP;
			H_Arrow_7.Source = GLists.SpeedArrows[FindIndex(GLists.GHeroesList[curHeroId].MP)];
			H_Spec_7.Source = GetSpecImage(GLists.GHeroesList[curHeroId].Spec);
			H_SkillA_7.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill1];
			H_SkillB_7.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Skill2);
			if (GLists.GHeroesList[curHeroId].Skill2 > -1)
			{
				H_SkillB_7.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill2];
			}
			H_TroopA_7.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop1].Image;
			Heroes_RangeA_7.Text = GLists.GHeroesList[curHeroId].Range1;
			H_TroopB_7.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop2].Image;
			Heroes_RangeB_7.Text = GLists.GHeroesList[curHeroId].Range2;
			H_TroopC_7.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop3].Image;
			Heroes_RangeC_7.Text = GLists.GHeroesList[curHeroId].Range3;
			Heroes_SpellGrid_7.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Spell);
			if (GLists.GHeroesList[curHeroId].Spell > -1)
			{
				H_Spell_7.Source = GLists.GSpellImageList[GLists.GHeroesList[curHeroId].Spell];
			}
			cH++;



			curHeroId = GLists.GHeroClassesList[CurClass].Heroes[cH];

			H_Hero_8.Source = GLists.GHeroesList[curHeroId].Portrait;
			Heroes_Name_8.Text = Lang.HeroName[curHeroId];
			H_MP_8.Text = GLists.GHeroesList[curHeroId].MP;
			H_Arrow_8.Source = GLists.SpeedArrows[FindIndex(GLists.GHeroesList[curHeroId].MP)];
			H_Spec_8.Source = GetSpecImage(GLists.GHeroesList[curHeroId].Spec);
			H_SkillA_8.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill1];
			H_SkillB_8.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Skill2);
			if (GLists.GHeroesList[curHeroId].Skill2 > -1)
			{
				H_SkillB_8.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill2];
			}
			H_TroopA_8.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop1].Image;
			Heroes_RangeA_8.Text = GLists.GHeroesList[curHeroId].Range1;
			H_TroopB_8.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop2].Image;
			Heroes_RangeB_8.Text = GLists.GHeroesList[curHeroId].Range2;
			H_TroopC_8.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop3].Image;
			Heroes_RangeC_8.Text = GLists.GHeroesList[curHeroId].Range3;
			Heroes_SpellGrid_8.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Spell);
			if (GLists.GHeroesList[curHeroId].Spell > -1)
			{
				H_Spell_8.Source = GLists.GSpellImageList[GLists.GHeroesList[curHeroId].Spell];
			}
			cH++;



			// The ninth slot is filled only when the class has exactly nine heroes. With eight
			// heroes, or with ten or more, it is hidden and the list stops at Heroes[7].
			if (GLists.GHeroClassesList[CurClass].Heroes.Count == 9)
			{
				// The grid is made visible again here because an earlier call for an eight-hero
				// class may have hidden it.
				H_MainGrid_9.Visibility = Visibility.Visible;

				// cH is 8 at this point, so this reads the ninth hero, Heroes[8].
				curHeroId = GLists.GHeroClassesList[CurClass].Heroes[cH];

				H_Hero_9.Source = GLists.GHeroesList[curHeroId].Portrait;
				Heroes_Name_9.Text = Lang.HeroName[curHeroId];
				H_MP_9.Text = GLists.GHeroesList[curHeroId].MP;
				H_Arrow_9.Source = GLists.SpeedArrows[FindIndex(GLists.GHeroesList[curHeroId].MP)];
				H_Spec_9.Source = GetSpecImage(GLists.GHeroesList[curHeroId].Spec);
				H_SkillA_9.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill1];
				H_SkillB_9.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Skill2);
				if (GLists.GHeroesList[curHeroId].Skill2 > -1)
				{
					H_SkillB_9.Source = GLists.SkillIcons[GLists.GHeroesList[curHeroId].Skill2];
				}
				H_TroopA_9.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop1].Image;
				Heroes_RangeA_9.Text = GLists.GHeroesList[curHeroId].Range1;
				H_TroopB_9.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop2].Image;
				Heroes_RangeB_9.Text = GLists.GHeroesList[curHeroId].Range2;
				H_TroopC_9.Source = GLists.CrData[GLists.GHeroesList[curHeroId].Troop3].Image;
				Heroes_RangeC_9.Text = GLists.GHeroesList[curHeroId].Range3;
				Heroes_SpellGrid_9.Visibility = GetSkillVis(GLists.GHeroesList[curHeroId].Spell);
				if (GLists.GHeroesList[curHeroId].Spell > -1)
				{
					H_Spell_9.Source = GLists.GSpellImageList[GLists.GHeroesList[curHeroId].Spell];
				}
			}
			else
			{
				// Hidden, unlike Collapsed, keeps the grid's layout space. The other slots
				// therefore stay in place when a class has only eight heroes. Its controls keep
				// whatever the last nine-hero class put in them.
				H_MainGrid_9.Visibility = Visibility.Hidden;
			}
		}


		private BitmapImage GetCrownImage(int Id)
		{
			// Maps a small id to an image in MainImageList. An id of -1 and any id without a case
			// both return entry 36. For example, Id 2 gives entry 38, and Id 7 falls through to
			// entry 36.
			switch (Id)
			{
				case -1:
					return GLists.MainImageList[36];
				case 0:
					return GLists.MainImageList[34];
				case 1:
					return GLists.MainImageList[35];
				case 2:
					return GLists.MainImageList[38];
				case 3:
					return GLists.MainImageList[39];
				default:
					return GLists.MainImageList[36];
			}
		}


		/// <summary>
		/// Maps a hero's specialty id to one image taken from one of four lists: SkillIcons, the
		/// Image of a CrData creature, GSpellImageList or MainImageList. The id alone decides which
		/// list is used, so adding a specialty means adding a case that points to an index that
		/// exists in that list. Some ids share one image: 93 and 115 both return CrData[149], and
		/// 54 and 95 both return CrData[66].
		/// </summary>
		private BitmapImage GetSpecImage(int Id)
		{
			switch (Id)
			{
				// For example, Id 0 returns SkillIcons[3], Id 9 returns GSpellImageList[41], and
				// Id 15 returns MainImageList[29].
				case 0:
					return GLists.SkillIcons[3];
				case 1:
					return GLists.CrData[2].Image;
				case 2:
					return GLists.CrData[4].Image;
				case 3:
					return GLists.SkillIcons[15];
				case 4:
					return GLists.SkillIcons[39];
				case 5:
					return GLists.CrData[6].Image;
				case 6:
					return GLists.CrData[175].Image;
				case 7:
					return GLists.CrData[10].Image;
				case 8:
					return GLists.SkillIcons[78];
				case 9:
					return GLists.GSpellImageList[41];
				case 10:
					return GLists.GSpellImageList[45];
				case 11:
					return GLists.GSpellImageList[20];
				case 12:
					return GLists.CrData[8].Image;
				case 13:
					return GLists.SkillIcons[33];
				case 14:
					return GLists.GSpellImageList[48];
				case 15:
					return GLists.MainImageList[29];
				case 16:
					return GLists.SkillIcons[69];
				case 17:
					return GLists.CrData[16].Image;
				case 18:
					return GLists.CrData[22].Image;
				case 20:
					return GLists.CrData[18].Image;
				case 21:
					return GLists.CrData[24].Image;
				case 22:
					return GLists.SkillIcons[6];
				case 23:
					return GLists.GSpellImageList[55];
				case 24:
					return GLists.GSpellImageList[37];
				case 25:
					return GLists.SkillIcons[72];
				case 26:
					return GLists.GSpellImageList[51];
				case 27:
					return GLists.GSpellImageList[16];
				case 28:
					return GLists.CrData[20].Image;
				case 29:
					return GLists.CrData[30].Image;
				case 30:
					return GLists.CrData[36].Image;
				case 31:
					return GLists.CrData[32].Image;
				case 32:
					return GLists.CrData[38].Image;
				case 33:
					return GLists.MainImageList[32];
				case 34:
					return GLists.GSpellImageList[59];
				case 35:
					return GLists.SkillIcons[24];
				case 36:
					return GLists.CrData[34].Image;
				case 37:
					return GLists.GSpellImageList[19];
				case 38:
					return GLists.GSpellImageList[53];
				case 39:
					return GLists.CrData[46].Image;
				case 40:
					return GLists.CrData[52].Image;
				case 41:
					return GLists.CrData[48].Image;
				case 42:
					return GLists.CrData[42].Image;
				case 43:
					return GLists.CrData[44].Image;
				case 44:
					return GLists.CrData[50].Image;
				case 45:
					return GLists.GSpellImageList[22];
				case 46:
					return GLists.MainImageList[33];
				case 47:
					return GLists.GSpellImageList[43];
				case 48:
					return GLists.SkillIcons[75];
				case 49:
					return GLists.GSpellImageList[21];
				case 50:
					return GLists.CrData[58].Image;
				case 51:
					return GLists.CrData[62].Image;
				case 52:
					return GLists.CrData[64].Image;
				case 53:
					return GLists.CrData[60].Image;
				case 54:
					return GLists.CrData[66].Image;
				case 55:
					return GLists.SkillIcons[36];
				case 56:
					return GLists.CrData[56].Image;
				case 57:
					return GLists.GSpellImageList[24];
				case 58:
					return GLists.GSpellImageList[23];
				case 59:
					return GLists.GSpellImageList[39];
				case 60:
					return GLists.GSpellImageList[46];
				case 61:
					return GLists.CrData[72].Image;
				case 62:
					return GLists.CrData[78].Image;
				case 63:
					return GLists.CrData[74].Image;
				case 64:
					return GLists.CrData[80].Image;
				case 65:
					return GLists.CrData[70].Image;
				case 66:
					return GLists.GSpellImageList[38];
				case 67:
					return GLists.MainImageList[30];
				case 68:
					return GLists.CrData[94].Image;
				case 69:
					return GLists.CrData[88].Image;
				case 70:
					return GLists.CrData[92].Image;
				case 71:
					return GLists.CrData[84].Image;
				case 72:
					return GLists.CrData[90].Image;
				case 73:
					return GLists.SkillIcons[66];
				case 74:
					return GLists.CrData[86].Image;
				case 75:
					return GLists.GSpellImageList[44];
				case 76:
					return GLists.MainImageList[31];
				case 77:
					return GLists.CrData[104].Image;
				case 78:
					return GLists.CrData[98].Image;
				case 79:
					return GLists.CrData[100].Image;
				case 80:
					return GLists.CrData[106].Image;
				case 81:
					return GLists.CrData[102].Image;
				case 82:
					return GLists.CrData[108].Image;
				case 83:
					return GLists.CrData[122].Image;
				case 84:
					return GLists.CrData[120].Image;
				case 85:
					return GLists.CrData[118].Image;
				case 86:
					return GLists.CrData[116].Image;
				case 87:
					return GLists.GSpellImageList[13];
				case 88:
					return GLists.GSpellImageList[15];
				case 89:
					return GLists.GSpellImageList[47];
				case 91:
					return GLists.SkillIcons[42];
				case 92:
					return GLists.CrData[155].Image;
				case 93:
					return GLists.CrData[149].Image;
				case 94:
					return GLists.CrData[96].Image;
				case 95:
					return GLists.CrData[66].Image;
				case 96:
					return GLists.MainImageList[28];
				case 97:
					return GLists.CrData[54].Image;
				case 98:
					return GLists.SkillIcons[9];
				case 99:
					return GLists.SkillIcons[81];
				case 100:
					return GLists.SkillIcons[63];
				case 101:
					return GLists.CrData[176].Image;
				case 102:
					return GLists.CrData[133].Image;
				case 103:
					return GLists.CrData[135].Image;
				case 104:
					return GLists.CrData[128].Image;
				case 105:
					return GLists.GSpellImageList[64];
				case 106:
					return GLists.GSpellImageList[60];
				case 107:
					return GLists.CrData[130].Image;
				case 108:
					return GLists.GSpellImageList[28];
				case 109:
					return GLists.CrData[126].Image;
				case 110:
					return GLists.CrData[141].Image;
				case 111:
					return GLists.CrData[143].Image;
				case 112:
					return GLists.CrData[151].Image;
				case 113:
					return GLists.CrData[145].Image;
				case 114:
					return GLists.CrData[147].Image;
				case 115:
					return GLists.CrData[149].Image;
				case 116:
					return GLists.GSpellImageList[56];
				case 117:
					return GLists.GSpellImageList[17];
				case 118:
					return GLists.GSpellImageList[11];
				case 119:
					return GLists.SkillIcons[12];
				// Any id without a case gets CrData[2]. This covers negative ids, ids above 119,
				// and the gaps at 19 and 90. The result is the same image as Id 1, so an unknown
				// specialty still shows something.
				default:
					return GLists.CrData[2].Image;
			}
		}


		private Visibility GetSkillVis(int Id)
		{
			// Only negative ids count as missing, so 0 is a real skill or spell and is shown.
			// Hidden keeps the control's layout space, so the row does not shift when a hero lacks
			// a second skill or a spell.
			if (Id < 0)
			{
				return Visibility.Hidden;
			}

			return Visibility.Visible;
		}

		private double GetSkillOpacity(bool Good)
		{
			// Gives full opacity for true and 0.3 for false. A control set from this stays visible
			// but is dimmed instead of hidden.
			if(Good)
			{
				return 1;
			}

			return 0.3;
		}



		private void SetSacrificeImages(int SacrificeMode)
		{
			// Each mode sets both sacrifice images together. Mode 0 uses entries 25 and 26, and
			// mode 1 uses 24 and 27. Mode 2 combines the first image of mode 0 (25) with the
			// second image of mode 1 (27).
			switch (SacrificeMode)
			{
				case 0:
					H_sacrifice1.Source = GLists.MainImageList[25];
					H_sacrifice2.Source = GLists.MainImageList[26];
					break;
				case 1:
					H_sacrifice1.Source = GLists.MainImageList[24];
					H_sacrifice2.Source = GLists.MainImageList[27];
					break;
				case 2:
					H_sacrifice1.Source = GLists.MainImageList[25];
					H_sacrifice2.Source = GLists.MainImageList[27];
					break;
				// Any other mode changes neither image, so both keep whatever the last valid mode
				// set.
				default:
					break;
			}
		}



		/// <summary>
		/// Shared right-button handler. It passes the clicked control's Name to SelectPopup, so the
		/// x:Name of each control wired to it decides which popup opens.
		/// </summary>
		private void Handle_RightDown(object sender, MouseButtonEventArgs e)
		{
			// This compares the exact runtime type name. A control derived from Grid or Image has
			// a different name and matches neither branch, and such a click does nothing.
			if (sender.GetType().Name == "Grid")
			{
				// The cast cannot be null here because the type name has just matched Grid.
				Grid G = sender as Grid;
				SelectPopup(G.Name);
			}
			// The two checks are independent. A sender that is neither a Grid nor an Image falls
			// through both, and SelectPopup is not called.
			if (sender.GetType().Name == "Image")
			{
				Image Img = sender as Image;
				SelectPopup(Img.Name);
			}
		}
    }
}
