/*
 * Fills the heroes page's fixed labels from the language tables and handles left clicks on its
 * buttons. SetUiStrings copies localized text into the labels. Left_Click branches on the clicked
 * button's Name: it either picks a hero class through ClassSelected, or it changes a map-type,
 * sort, highlight or precision option stored in GVars.Heroes. Every option case moves or toggles
 * its check mark and then rebuilds the skill list with FillSkillList. ClassSelected records the
 * class, shows that class's data from GLists.GHeroClassesList, and then refills both lists.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Markup;

namespace h3assist
{
    /// <summary>
    /// Interaction logic for PageHeroes.xaml
    /// </summary>
    public partial class PageHeroes : Page
    {
		private void SetUiStrings()
		{
			// Extra Labels:
			int i = 0;
			// The counter i walks Lang.HClass in order, so the label pairs FactionN1 and FactionN2
			// receive entries 0 through 21, and Lang.HClass needs at least 22 entries. This order
			// matches the ids Left_Click passes to ClassSelected: Faction32 gets entry 5, and
			// FactionSelect_32 selects class 5.
			Labels_Heroes_Faction11.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction12.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction21.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction22.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction31.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction32.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction41.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction42.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction51.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction52.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction61.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction62.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction71.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction72.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction81.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction82.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction91.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction92.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction101.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction102.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction111.Text = Lang.HClass[i]; i++;
			Labels_Heroes_Faction112.Text = Lang.HClass[i]; i++;
			// The Lang.Ui indexes do not follow the order of the labels. Level uses 132 and Best
			// uses 146, so each label is tied only to its own index.
			Labels_Heroes_MagicRollTitle.Text = Lang.Ui[129];
			Labels_Heroes_SacrificeTitle.Text = Lang.Ui[133];
			Labels_Heroes_PrimaryTitle.Text = Lang.Ui[134];
			Labels_Heroes_Level.Text = Lang.Ui[132];
			Labels_Heroes_SecondaryTitle.Text = Lang.Ui[135];
			Labels_Heroes_MapType.Text = Lang.Ui[136];
			Labels_Heroes_Water.Text = Lang.Ui[137];
			Labels_Heroes_Sort.Text = Lang.Ui[138];
			Labels_Heroes_Highlight.Text = Lang.Ui[139];
			Labels_Heroes_Best.Text = Lang.Ui[146];
			Labels_Heroes_Precision.Text = Lang.Ui[140];
			Labels_Heroes_HeroesTitle.Text = Lang.Ui[141];
			Labels_Heroes_SpecTitle.Text = Lang.Ui[142];
			Labels_Heroes_SkillsTitle.Text = Lang.Ui[143];
			Labels_Heroes_TroopsTitle.Text = Lang.Ui[144];
			Labels_Heroes_SpellTitle.Text = Lang.Ui[145];
			PopLabel_Attack.Text = Lang.Ui[80];
			PopLabel_Defense.Text = Lang.Ui[81];
			PopLabel_Damage.Text = Lang.Ui[82];
			PopLabel_Health.Text = Lang.Ui[83];
			PopLabel_Speed.Text = Lang.Ui[84];
			PopLabel_Growth.Text = Lang.Ui[85];
			PopLabel_Size.Text = Lang.Ui[87];
			PopLabel_Movement.Text = Lang.Ui[88];
			PopLabel_Cost.Text = Lang.Ui[91];
		}
		//---------------------- Click -------------------------
		private void Left_Click(object sender, MouseEventArgs e)
		{
			// The cast requires every sender wired to this handler to be a Button. A Name that
			// matches no case does nothing.
			switch (((Button)sender).Name)
			{
				// This case only scrolls the skill list back to its top and does not rebuild it.
				case "Heroes_ListUpBtn":
					Heroes_SkillList.ScrollToHome();
					break;
				// FactionSelect_XY maps to class id 2*(X-1)+(Y-1). For example, FactionSelect_61
				// gives 2*5+0 = 10. ClassSelected uses that same id to index Lang.HClass and
				// GLists.GHeroClassesList.
				case "FactionSelect_11":
					ClassSelected(0);
					break;
				case "FactionSelect_12":
					ClassSelected(1);
					break;
				case "FactionSelect_21":
					ClassSelected(2);
					break;
				case "FactionSelect_22":
					ClassSelected(3);
					break;
				case "FactionSelect_31":
					ClassSelected(4);
					break;
				case "FactionSelect_32":
					ClassSelected(5);
					break;
				case "FactionSelect_41":
					ClassSelected(6);
					break;
				case "FactionSelect_42":
					ClassSelected(7);
					break;
				case "FactionSelect_51":
					ClassSelected(8);
					break;
				case "FactionSelect_52":
					ClassSelected(9);
					break;
				case "FactionSelect_61":
					ClassSelected(10);
					break;
				case "FactionSelect_62":
					ClassSelected(11);
					break;
				case "FactionSelect_71":
					ClassSelected(12);
					break;
				case "FactionSelect_72":
					ClassSelected(13);
					break;
				case "FactionSelect_81":
					ClassSelected(14);
					break;
				case "FactionSelect_82":
					ClassSelected(15);
					break;
				case "FactionSelect_91":
					ClassSelected(16);
					break;
				case "FactionSelect_92":
					ClassSelected(17);
					break;
				case "FactionSelect_101":
					ClassSelected(18);
					break;
				case "FactionSelect_102":
					ClassSelected(19);
					break;
				case "FactionSelect_111":
					ClassSelected(20);
					break;
				case "FactionSelect_112":
					ClassSelected(21);
					break;
				case "H_MapType_Select":
					// This flips MapType so that the check mark is visible exactly when the flag
					// is true. The list is rebuilt for the new setting and then scrolled to its
					// top.
					if (GVars.Heroes.MapType)
					{
						H_MapType_Check.Visibility = Visibility.Hidden;
						GVars.Heroes.MapType = false;
						FillSkillList();
						Heroes_SkillList.ScrollToHome();
					}
					else
					{
						H_MapType_Check.Visibility = Visibility.Visible;
						GVars.Heroes.MapType = true;
						FillSkillList();
						Heroes_SkillList.ScrollToHome();
					}
					break;
				// Sort values 0 to 2 move the check mark to grid rows 3 to 5, so the row is Sort +
				// 3. Each choice also rebuilds the list and scrolls it to its top.
				case "H_Sort_Select0":
					GVars.Heroes.Sort = 0;
					Grid.SetRow(H_Sort_Check, 3);
					FillSkillList();
					Heroes_SkillList.ScrollToHome();
					break;
				case "H_Sort_Select1":
					GVars.Heroes.Sort = 1;
					Grid.SetRow(H_Sort_Check, 4);
					FillSkillList();
					Heroes_SkillList.ScrollToHome();
					break;
				case "H_Sort_Select2":
					GVars.Heroes.Sort = 2;
					Grid.SetRow(H_Sort_Check, 5);
					FillSkillList();
					Heroes_SkillList.ScrollToHome();
					break;
				case "H_Good_Select":
					// This toggles the same way as MapType, but after the rebuild the list is not
					// scrolled back to its top.
					if (GVars.Heroes.Good)
					{
						H_Good_Check.Visibility = Visibility.Hidden;
						GVars.Heroes.Good = false;
						FillSkillList();
					}
					else
					{
						H_Good_Check.Visibility = Visibility.Visible;
						GVars.Heroes.Good = true;
						FillSkillList();
					}
					break;
				// Precision values 0 to 2 put the check mark on grid rows 9 to 11, so the row is
				// Precision + 9. The list is rebuilt without scrolling.
				case "H_Precision_Select0":
					GVars.Heroes.Precision = 0;
					Grid.SetRow(H_Precision_Check, 9);
					FillSkillList();
					break;
				case "H_Precision_Select1":
					GVars.Heroes.Precision = 1;
					Grid.SetRow(H_Precision_Check, 10);
					FillSkillList();
					break;
				case "H_Precision_Select2":
					GVars.Heroes.Precision = 2;
					Grid.SetRow(H_Precision_Check, 11);
					FillSkillList();
					break;
			}
		}
		//------------------------ Class Selected ------------------------
		private void ClassSelected(int ClassId)
		{
			//Faction_Image (Title)
			Grid.SetRow(FactionSelect_Image, ClassId);
			// The class image grid is moved to row ClassId just above, so it uses the same 0 to 21
			// numbering that is stored here in GVars.Heroes.CurrentClass.
			GVars.Heroes.CurrentClass = ClassId;

			// The title uses the same Lang.HClass entry that SetUiStrings placed on the matching
			// faction label.
			Labels_Heroes_FactionTitle.Text = Lang.HClass[ClassId];

			//Heroes_HeroBf
			Heroes_HeroBf.Source = GLists.GHeroClassesList[ClassId].HeroBf;

			//Heroes_AirChance
			Heroes_AirChance.Text = GLists.GHeroClassesList[ClassId].AirChance.ToString();
			//Heroes_EarthChance
			Heroes_EarthChance.Text = GLists.GHeroClassesList[ClassId].EarthChance.ToString();
			//Heroes_FireChance
			Heroes_FireChance.Text = GLists.GHeroClassesList[ClassId].FireChance.ToString();
			//Heroes_WaterChance
			Heroes_WaterChance.Text = GLists.GHeroClassesList[ClassId].WaterChance.ToString();
			//Heroes_GuaranteedMagic
			H_GuaranteedMagic.Text = GLists.GHeroClassesList[ClassId].GuarantMagic;
			//Heroes_GuaranteedWisdom
			H_GuaranteedWisdom.Text = GLists.GHeroClassesList[ClassId].GuarantWisdom;
			//Heroes_Sacrifice_Image
			SetSacrificeImages(GLists.GHeroClassesList[ClassId].Sacrifice);

			//Heroes_Attack1
			Heroes_Attack1.Text = GLists.GHeroClassesList[ClassId].Attack;
			//Heroes_Defense1
			Heroes_Defense1.Text = GLists.GHeroClassesList[ClassId].Defense;
			//Heroes_SpellPower1
			Heroes_SpellPower1.Text = GLists.GHeroClassesList[ClassId].Power;
			//Heroes_Knowledge1
			Heroes_Knowledge1.Text = GLists.GHeroClassesList[ClassId].Knowledge;
			//Heroes_Attack9
			Heroes_Attack9.Text = GLists.GHeroClassesList[ClassId].Attack9.ToString();
			//Heroes_Defense9
			Heroes_Defense9.Text = GLists.GHeroClassesList[ClassId].Defense9.ToString();
			//Heroes_SpellPower9
			Heroes_SpellPower9.Text = GLists.GHeroClassesList[ClassId].Power9.ToString();
			//Heroes_Knowledge9
			Heroes_Knowledge9.Text = GLists.GHeroClassesList[ClassId].Knowledge9.ToString();
			//Heroes_Attack10
			Heroes_Attack10.Text = GLists.GHeroClassesList[ClassId].Attack10.ToString();
			//Heroes_Defense10
			Heroes_Defense10.Text = GLists.GHeroClassesList[ClassId].Defense10.ToString();
			//Heroes_SpellPower10
			Heroes_SpellPower10.Text = GLists.GHeroClassesList[ClassId].Power10.ToString();
			//Heroes_Knowledge10
			Heroes_Knowledge10.Text = GLists.GHeroClassesList[ClassId].Knowledge10.ToString();

			// Both lists are rebuilt last, after CurrentClass and all of the class's fields on the
			// page have been set.
			FillSkillList();
			FillHeroesList();
		}
    }
}
