/*
 * Fills a WPF page with eighteen neutral-creature cards and shows a detail popup for a card while
 * the mouse is held over it. At construction the page reads the global language and town settings
 * once. The language picks the DataTemplate that every card uses, and the town's starting id is
 * the first of eighteen consecutive creature records copied into the cards' text blocks and
 * images. The pointer handlers share one popup. A press, or entering with the right button held,
 * maps the grid's name to an offset from 0 to 17, and LoadPopupData fills and resizes the popup
 * from record 157 plus that offset. A release or a mouse-leave closes it, and moving the pointer
 * keeps the popup 10 pixels below and to the right of it.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System;
using System.Windows;

namespace h3assist
{
	/// <summary>
	/// Interaction logic for PageNeutral.xaml
	/// </summary>
	public partial class PageNeutral : Page
	{
		/// <summary>
		/// Field initializers run before the constructor body, so this reads the global settings
		/// once, when the page instance is created. Later changes to GVars.ActiveTown do not reach
		/// an existing page. ActiveTown is treated as 1-based: a value of 0 would index -1 and
		/// throw. For example, ActiveTown = 3 reads TownStartingId[2].
		/// </summary>
		int TownStart = GVars.TownStartingId[GVars.ActiveTown - 1]; //Assigns correct creatures based on town selection

		public PageNeutral()
		{
			// Creates the named XAML elements; until it runs, fields such as Card_11 and Image_11
			// are null, so it must come before SetInitialChoices.
			this.InitializeComponent();
			SetInitialChoices();
		}

		/// <summary>
		/// Runs once, from the constructor. Nothing here refreshes the cards if the language or
		/// town changes later; that needs a new page instance.
		/// </summary>
		private void SetInitialChoices() //Sets language, creature images and data on app start
		{
			SetLanguage();
			SetCardData();
		}

		/// <summary>
		/// Points all eighteen card presenters at the same DataTemplate instance for the chosen
		/// language, so every card renders with one layout.
		/// </summary>
		private void SetLanguage() //Sets correct card template
		{
			// Only the values 0, 1 and 2 are handled. Any other value matches no case, so the
			// cards keep whatever ContentTemplate the XAML gave them.
			switch (GVars.GameLanguage)
			{
				case 0:
					// FindResource searches this page and its ancestors for the key and throws if
					// the resource is missing, so each language key must exist in a reachable
					// resource dictionary.
					DataTemplate newCard_En = (DataTemplate)FindResource("CreatureCard_En");

					Card_11.ContentTemplate = newCard_En;
					Card_21.ContentTemplate = newCard_En;
					Card_22.ContentTemplate = newCard_En;
					Card_23.ContentTemplate = newCard_En;
					Card_31.ContentTemplate = newCard_En;
					Card_32.ContentTemplate = newCard_En;
					Card_41.ContentTemplate = newCard_En;
					Card_42.ContentTemplate = newCard_En;
					Card_43.ContentTemplate = newCard_En;
					Card_51.ContentTemplate = newCard_En;
					Card_52.ContentTemplate = newCard_En;
					Card_53.ContentTemplate = newCard_En;
					Card_61.ContentTemplate = newCard_En;
					Card_62.ContentTemplate = newCard_En;
					Card_71.ContentTemplate = newCard_En;
					Card_72.ContentTemplate = newCard_En;
					Card_73.ContentTemplate = newCard_En;
					Card_74.ContentTemplate = newCard_En;
					break;
				// Same assignment as case 0, with the template for the second language.
				case 1:
					DataTemplate newCard_Ru = (DataTemplate)FindResource("CreatureCard_Ru");

					Card_11.ContentTemplate = newCard_Ru;
					Card_21.ContentTemplate = newCard_Ru;
					Card_22.ContentTemplate = newCard_Ru;
					Card_23.ContentTemplate = newCard_Ru;
					Card_31.ContentTemplate = newCard_Ru;
					Card_32.ContentTemplate = newCard_Ru;
					Card_41.ContentTemplate = newCard_Ru;
					Card_42.ContentTemplate = newCard_Ru;
					Card_43.ContentTemplate = newCard_Ru;
					Card_51.ContentTemplate = newCard_Ru;
					Card_52.ContentTemplate = newCard_Ru;
					Card_53.ContentTemplate = newCard_Ru;
					Card_61.ContentTemplate = newCard_Ru;
					Card_62.ContentTemplate = newCard_Ru;
					Card_71.ContentTemplate = newCard_Ru;
					Card_72.ContentTemplate = newCard_Ru;
					Card_73.ContentTemplate = newCard_Ru;
					Card_74.ContentTemplate = newCard_Ru;
					break;
				// Same assignment as case 0, with the template for the third language.
				case 2:
					DataTemplate newCard_Pl = (DataTemplate)FindResource("CreatureCard_Pl");

					Card_11.ContentTemplate = newCard_Pl;
					Card_21.ContentTemplate = newCard_Pl;
					Card_22.ContentTemplate = newCard_Pl;
					Card_23.ContentTemplate = newCard_Pl;
					Card_31.ContentTemplate = newCard_Pl;
					Card_32.ContentTemplate = newCard_Pl;
					Card_41.ContentTemplate = newCard_Pl;
					Card_42.ContentTemplate = newCard_Pl;
					Card_43.ContentTemplate = newCard_Pl;
					Card_51.ContentTemplate = newCard_Pl;
					Card_52.ContentTemplate = newCard_Pl;
					Card_53.ContentTemplate = newCard_Pl;
					Card_61.ContentTemplate = newCard_Pl;
					Card_62.ContentTemplate = newCard_Pl;
					Card_71.ContentTemplate = newCard_Pl;
					Card_72.ContentTemplate = newCard_Pl;
					Card_73.ContentTemplate = newCard_Pl;
					Card_74.ContentTemplate = newCard_Pl;
					break;
			}
		}

		/// <summary>
		/// Copies eighteen consecutive creature records into the cards in a fixed visual order: 11,
		/// 21, 22, 23, 31, 32, 41, 42, 43, 51, 52, 53, 61, 62, 71, 72, 73, 74. The record for each
		/// card is TownStart plus its position in that order. For example, with TownStart = 100,
		/// card 11 shows record 100, card 23 shows record 103, and card 74 shows record 117. Both
		/// GLists.CrData and Lang.Creature must therefore hold at least TownStart + 18 entries, or
		/// an index exception is thrown partway through.
		/// </summary>
		private void SetCardData() //Sets neutral creature card data
		{
			// This running index is the only link between a card and its record. Moving, removing
			// or reordering a block below shifts every card after it.
			int CreatureId = TownStart;

			//Creature 11
			Image_11.Source = (GLists.CrData[CreatureId].Image);
			// Cards use the short name; the popup uses the full Name field of the same
			// Lang.Creature entry.
			Name_11.Text = Lang.Creature[CreatureId].ShortName;
			Attack_11.Text = GLists.CrData[CreatureId].Attack;
			Defense_11.Text = GLists.CrData[CreatureId].Defense;
			Damage_11.Text = GLists.CrData[CreatureId].Damage;
			Health_11.Text = GLists.CrData[CreatureId].Health;
			Speed_11.Text = GLists.CrData[CreatureId].Speed;
			Growth_11.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_11.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_11.Text = GLists.CrData[CreatureId].Cost;
			CostRes_11.Text = GLists.CrData[CreatureId].Costres;
			// Costres_image is an index into the shared resource-image list, not an image itself.
			// It must be a valid index into GLists.ResourceImages.
			CostResImage_11.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			// Advances to the next record for the next card. Each block ends this way except the
			// last one.
			CreatureId++;

			//Creature 21
			Image_21.Source = (GLists.CrData[CreatureId].Image);
			Name_21.Text = Lang.Creature[CreatureId].ShortName;
			Attack_21.Text = GLists.CrData[CreatureId].Attack;
			Defense_21.Text = GLists.CrData[CreatureId].Defense;
			Damage_21.Text = GLists.CrData[CreatureId].Damage;
			Health_21.Text = GLists.CrData[CreatureId].Health;
			Speed_21.Text = GLists.CrData[CreatureId].Speed;
			Growth_21.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_21.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_21.Text = GLists.CrData[CreatureId].Cost;
			CostRes_21.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_21.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 22
			Image_22.Source = (GLists.CrData[CreatureId].Image);
			Name_22.Text = Lang.Creature[CreatureId].ShortName;
			Attack_22.Text = GLists.CrData[CreatureId].Attack;
			Defense_22.Text = GLists.CrData[CreatureId].Defense;
			Damage_22.Text = GLists.CrData[CreatureId].Damage;
			Health_22.Text = GLists.CrData[CreatureId].Health;
			Speed_22.Text = GLists.CrData[CreatureId].Speed;
			Growth_22.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_22.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_22.Text = GLists.CrData[CreatureId].Cost;
			CostRes_22.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_22.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 23
			Image_23.Source = (GLists.CrData[CreatureId].Image);
			Name_23.Text = Lang.Creature[CreatureId].ShortName;
			Attack_23.Text = GLists.CrData[CreatureId].Attack;
			Defense_23.Text = GLists.CrData[CreatureId].Defense;
			Damage_23.Text = GLists.CrData[CreatureId].Damage;
			Health_23.Text = GLists.CrData[CreatureId].Health;
			Speed_23.Text = GLists.CrData[CreatureId].Speed;
			Growth_23.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_23.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_23.Text = GLists.CrData[CreatureId].Cost;
			CostRes_23.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_23.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 31
			Image_31.Source = (GLists.CrData[CreatureId].Image);
			Name_31.Text = Lang.Creature[CreatureId].ShortName;
			Attack_31.Text = GLists.CrData[CreatureId].Attack;
			Defense_31.Text = GLists.CrData[CreatureId].Defense;
			Damage_31.Text = GLists.CrData[CreatureId].Damage;
			Health_31.Text = GLists.CrData[CreatureId].Health;
			Speed_31.Text = GLists.CrData[CreatureId].Speed;
			Growth_31.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_31.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_31.Text = GLists.CrData[CreatureId].Cost;
			CostRes_31.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_31.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 32
			Image_32.Source = (GLists.CrData[CreatureId].Image);
			Name_32.Text = Lang.Creature[CreatureId].ShortName;
			Attack_32.Text = GLists.CrData[CreatureId].Attack;
			Defense_32.Text = GLists.CrData[CreatureId].Defense;
			Damage_32.Text = GLists.CrData[CreatureId].Damage;
			Health_32.Text = GLists.CrData[CreatureId].Health;
			Speed_32.Text = GLists.CrData[CreatureId].Speed;
			Growth_32.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_32.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_32.Text = GLists.CrData[CreatureId].Cost;
			CostRes_32.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_32.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 41
			Image_41.Source = (GLists.CrData[CreatureId].Image);
			Name_41.Text = Lang.Creature[CreatureId].ShortName;
			Attack_41.Text = GLists.CrData[CreatureId].Attack;
			Defense_41.Text = GLists.CrData[CreatureId].Defense;
			Damage_41.Text = GLists.CrData[CreatureId].Damage;
			Health_41.Text = GLists.CrData[CreatureId].Health;
			Speed_41.Text = GLists.CrData[CreatureId].Speed;
			Growth_41.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_41.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_41.Text = GLists.CrData[CreatureId].Cost;
			CostRes_41.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_41.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 42
			Image_42.Source = (GLists.CrData[CreatureId].Image);
			Name_42.Text = Lang.Creature[CreatureId].ShortName;
			Attack_42.Text = GLists.CrData[CreatureId].Attack;
			Defense_42.Text = GLists.CrData[CreatureId].Defense;
			Damage_42.Text = GLists.CrData[CreatureId].Damage;
			Health_42.Text = GLists.CrData[CreatureId].Health;
			Speed_42.Text = GLists.CrData[CreatureId].Speed;
			Growth_42.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_42.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_42.Text = GLists.CrData[CreatureId].Cost;
			CostRes_42.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_42.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 43
			Image_43.Source = (GLists.CrData[CreatureId].Image);
			Name_43.Text = Lang.Creature[CreatureId].ShortName;
			Attack_43.Text = GLists.CrData[CreatureId].Attack;
			Defense_43.Text = GLists.CrData[CreatureId].Defense;
			Damage_43.Text = GLists.CrData[CreatureId].Damage;
			Health_43.Text = GLists.CrData[CreatureId].Health;
			Speed_43.Text = GLists.CrData[CreatureId].Speed;
			Growth_43.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_43.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_43.Text = GLists.CrData[CreatureId].Cost;
			CostRes_43.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_43.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 51
			Image_51.Source = (GLists.CrData[CreatureId].Image);
			Name_51.Text = Lang.Creature[CreatureId].ShortName;
			Attack_51.Text = GLists.CrData[CreatureId].Attack;
			Defense_51.Text = GLists.CrData[CreatureId].Defense;
			Damage_51.Text = GLists.CrData[CreatureId].Damage;
			Health_51.Text = GLists.CrData[CreatureId].Health;
			Speed_51.Text = GLists.CrData[CreatureId].Speed;
			Growth_51.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_51.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_51.Text = GLists.CrData[CreatureId].Cost;
			CostRes_51.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_51.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 52
			Image_52.Source = (GLists.CrData[CreatureId].Image);
			Name_52.Text = Lang.Creature[CreatureId].ShortName;
			Attack_52.Text = GLists.CrData[CreatureId].Attack;
			Defense_52.Text = GLists.CrData[CreatureId].Defense;
			Damage_52.Text = GLists.CrData[CreatureId].Damage;
			Health_52.Text = GLists.CrData[CreatureId].Health;
			Speed_52.Text = GLists.CrData[CreatureId].Speed;
			Growth_52.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_52.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_52.Text = GLists.CrData[CreatureId].Cost;
			CostRes_52.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_52.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 53
			Image_53.Source = (GLists.CrData[CreatureId].Image);
			Name_53.Text = Lang.Creature[CreatureId].ShortName;
			Attack_53.Text = GLists.CrData[CreatureId].Attack;
			Defense_53.Text = GLists.CrData[CreatureId].Defense;
			Damage_53.Text = GLists.CrData[CreatureId].Damage;
			Health_53.Text = GLists.CrData[CreatureId].Health;
			Speed_53.Text = GLists.CrData[CreatureId].Speed;
			Growth_53.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_53.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_53.Text = GLists.CrData[CreatureId].Cost;
			CostRes_53.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_53.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 61
			Image_61.Source = (GLists.CrData[CreatureId].Image);
			Name_61.Text = Lang.Creature[CreatureId].ShortName;
			Attack_61.Text = GLists.CrData[CreatureId].Attack;
			Defense_61.Text = GLists.CrData[CreatureId].Defense;
			Damage_61.Text = GLists.CrData[CreatureId].Damage;
			Health_61.Text = GLists.CrData[CreatureId].Health;
			Speed_61.Text = GLists.CrData[CreatureId].Speed;
			Growth_61.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_61.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_61.Text = GLists.CrData[CreatureId].Cost;
			CostRes_61.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_61.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 62
			Image_62.Source = (GLists.CrData[CreatureId].Image);
			Name_62.Text = Lang.Creature[CreatureId].ShortName;
			Attack_62.Text = GLists.CrData[CreatureId].Attack;
			Defense_62.Text = GLists.CrData[CreatureId].Defense;
			Damage_62.Text = GLists.CrData[CreatureId].Damage;
			Health_62.Text = GLists.CrData[CreatureId].Health;
			Speed_62.Text = GLists.CrData[CreatureId].Speed;
			Growth_62.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_62.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_62.Text = GLists.CrData[CreatureId].Cost;
			CostRes_62.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_62.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 71
			Image_71.Source = (GLists.CrData[CreatureId].Image);
			Name_71.Text = Lang.Creature[CreatureId].ShortName;
			Attack_71.Text = GLists.CrData[CreatureId].Attack;
			Defense_71.Text = GLists.CrData[CreatureId].Defense;
			Damage_71.Text = GLists.CrData[CreatureId].Damage;
			Health_71.Text = GLists.CrData[CreatureId].Health;
			Speed_71.Text = GLists.CrData[CreatureId].Speed;
			Growth_71.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_71.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_71.Text = GLists.CrData[CreatureId].Cost;
			CostRes_71.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_71.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 72
			Image_72.Source = (GLists.CrData[CreatureId].Image);
			Name_72.Text = Lang.Creature[CreatureId].ShortName;
			Attack_72.Text = GLists.CrData[CreatureId].Attack;
			Defense_72.Text = GLists.CrData[CreatureId].Defense;
			Damage_72.Text = GLists.CrData[CreatureId].Damage;
			Health_72.Text = GLists.CrData[CreatureId].Health;
			Speed_72.Text = GLists.CrData[CreatureId].Speed;
			Growth_72.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_72.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_72.Text = GLists.CrData[CreatureId].Cost;
			CostRes_72.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_72.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 73
			Image_73.Source = (GLists.CrData[CreatureId].Image);
			Name_73.Text = Lang.Creature[CreatureId].ShortName;
			Attack_73.Text = GLists.CrData[CreatureId].Attack;
			Defense_73.Text = GLists.CrData[CreatureId].Defense;
			Damage_73.Text = GLists.CrData[CreatureId].Damage;
			Health_73.Text = GLists.CrData[CreatureId].Health;
			Speed_73.Text = GLists.CrData[CreatureId].Speed;
			Growth_73.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_73.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_73.Text = GLists.CrData[CreatureId].Cost;
			CostRes_73.Text = GLists.CrData[CreatureId].Costres;
			CostResImage_73.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
			CreatureId++;

			//Creature 74
			Image_74.Source = (GLists.CrData[CreatureId].Image);
			Name_74.Text = Lang.Creature[CreatureId].ShortName;
			Attack_74.Text = GLists.CrData[CreatureId].Attack;
			Defense_74.Text = GLists.CrData[CreatureId].Defense;
			Damage_74.Text = GLists.CrData[CreatureId].Damage;
			Health_74.Text = GLists.CrData[CreatureId].Health;
			Speed_74.Text = GLists.CrData[CreatureId].Speed;
			Growth_74.Text = GLists.CrData[CreatureId].Growth;
			Aivalue_74.Text = GLists.CrData[CreatureId].Aivalue;
			Cost_74.Text = GLists.CrData[CreatureId].Cost;
			CostRes_74.Text = GLists.CrData[CreatureId].Costres;
			// The final card does not increment the index, so exactly eighteen records are read:
			// TownStart through TownStart + 17.
			CostResImage_74.Source = (GLists.ResourceImages[GLists.CrData[CreatureId].Costres_image]);
		}

		/// <summary>
		/// The cast to Grid throws if this handler is attached to any other element type, so it
		/// must be wired only to the ImageGrid_* grids. The name-to-offset table here is the same
		/// as the one in Handle_MouseEntered.
		/// </summary>
		private void HandleButtonDown(object sender, MouseButtonEventArgs e) //Shows popup window when mouse button is pressed
		{
			//Determines which creature was clicked and loads data
			String CreatureControl = ((Grid)sender).Name;
			// The offset follows the card order used in SetCardData. For example, ImageGrid_23 is
			// the fourth card and maps to 3. A grid whose name is not listed loads nothing, and
			// the popup still opens below with the previous creature's data.
			switch (CreatureControl)
			{
				case "ImageGrid_11":
					LoadPopupData(0);
					break;
				case "ImageGrid_21":
					LoadPopupData(1);
					break;
				case "ImageGrid_22":
					LoadPopupData(2);
					break;
				case "ImageGrid_23":
					LoadPopupData(3);
					break;
				case "ImageGrid_31":
					LoadPopupData(4);
					break;
				case "ImageGrid_32":
					LoadPopupData(5);
					break;
				case "ImageGrid_41":
					LoadPopupData(6);
					break;
				case "ImageGrid_42":
					LoadPopupData(7);
					break;
				case "ImageGrid_43":
					LoadPopupData(8);
					break;
				case "ImageGrid_51":
					LoadPopupData(9);
					break;
				case "ImageGrid_52":
					LoadPopupData(10);
					break;
				case "ImageGrid_53":
					LoadPopupData(11);
					break;
				case "ImageGrid_61":
					LoadPopupData(12);
					break;
				case "ImageGrid_62":
					LoadPopupData(13);
					break;
				case "ImageGrid_71":
					LoadPopupData(14);
					break;
				case "ImageGrid_72":
					LoadPopupData(15);
					break;
				case "ImageGrid_73":
					LoadPopupData(16);
					break;
				case "ImageGrid_74":
					LoadPopupData(17);
					break;
			}
			// Opens after LoadPopupData, so the popup is already sized and filled when it appears.
			Creature_Popup.IsOpen = true; //Opens the popup window
		}

		/// <summary>
		/// Closes on release, so the popup stays visible only while the button is held.
		/// </summary>
		private void HandleButtonUp(object sender, MouseButtonEventArgs e) //Hides popup window when mouse button is lifted
		{
			Creature_Popup.IsOpen = false;
		}

		/// <summary>
		/// Covers a release that happens after the pointer has left the card, which this element
		/// would otherwise not see.
		/// </summary>
		private void HandleMouseLeave(object sender, MouseEventArgs e) //If mouse button was left pressed and mouse left the creature card, Popup is closed
		{
			Creature_Popup.IsOpen = false; //Closes the popup window
		}

		/// <summary>
		/// The card offset selects a record at a fixed base of 157, independent of the TownStart
		/// field. For example, offset 5 reads record 162.
		/// </summary>
		private void LoadPopupData(int CreatureId) //Fills up the popup window
		{
			// Both GLists.CrData and Lang.Creature must have an entry at this index.
			int TownCreatureUnit = 157 + CreatureId;
			// Special_count is compared as a string. Each step from "0" to "4" picks the next
			// background image, from index 40 to 44, and makes the popup 41 pixels taller. The
			// dwelling text sits 51 pixels above the bottom and the type grid 114 pixels above it.
			// Worked example for "2": image 42, height 340 + 2 × 41 = 422, dwelling top 422 − 51 =
			// 371, type top 422 − 114 = 308. Any other value matches no case, and the popup keeps
			// the image, height and positions from the previous creature.
			switch (GLists.CrData[TownCreatureUnit].Special_count)
			{
				case "0":
					Pop_PopImg.Source = (GLists.MainImageList[40]); //Load popup background image
					// The image and the canvas get the same height so that the background exactly
					// covers the canvas.
					Pop_PopImg.Height = 340;
					Pop_Canvas.Height = 340;
					Canvas.SetTop(Pop_Dwelling, 289);
					Canvas.SetTop(Pop_Type_Grid, 226);
					break;
				case "1":
					Pop_PopImg.Source = (GLists.MainImageList[41]);
					Pop_PopImg.Height = 381;
					Pop_Canvas.Height = 381;
					Canvas.SetTop(Pop_Dwelling, 330);
					Canvas.SetTop(Pop_Type_Grid, 267);
					break;
				case "2":
					Pop_PopImg.Source = (GLists.MainImageList[42]);
					Pop_PopImg.Height = 422;
					Pop_Canvas.Height = 422;
					Canvas.SetTop(Pop_Dwelling, 371);
					Canvas.SetTop(Pop_Type_Grid, 308);
					break;
				case "3":
					Pop_PopImg.Source = (GLists.MainImageList[43]);
					Pop_PopImg.Height = 463;
					Pop_Canvas.Height = 463;
					Canvas.SetTop(Pop_Dwelling, 412);
					Canvas.SetTop(Pop_Type_Grid, 349);
					break;
				case "4":
					Pop_PopImg.Source = (GLists.MainImageList[44]);
					Pop_PopImg.Height = 504;
					Pop_Canvas.Height = 504;
					Canvas.SetTop(Pop_Dwelling, 453);
					Canvas.SetTop(Pop_Type_Grid, 390);
					break;
			}
			// The popup shows the full Name, while the card shows ShortName.
			Pop_Name.Text = (Lang.Creature[TownCreatureUnit].Name);
			Pop_Image.Source = (GLists.CrData[TownCreatureUnit].Image);
			Pop_Attack.Text = (GLists.CrData[TownCreatureUnit].Attack);
			Pop_Defense.Text = (GLists.CrData[TownCreatureUnit].Defense);
			Pop_Damage.Text = (GLists.CrData[TownCreatureUnit].Damage);
			Pop_Health.Text = (GLists.CrData[TownCreatureUnit].Health);
			Pop_Speed.Text = (GLists.CrData[TownCreatureUnit].Speed);
			Pop_Growth.Text = (GLists.CrData[TownCreatureUnit].Growth);
			Pop_Size.Text = (GLists.CrData[TownCreatureUnit].Size);
			// Movement is compared with the integer 0, and only 0 selects Lang.Ui[89]. Every other
			// value shows Lang.Ui[90].
			if (GLists.CrData[TownCreatureUnit].Movement == 0)
			{
				Pop_Movement.Text = Lang.Ui[89];
			}
			else
			{
				Pop_Movement.Text = (Lang.Ui[90]);
			}
			Pop_Cost.Text = (GLists.CrData[TownCreatureUnit].Cost);
			Pop_CostRes.Text = (GLists.CrData[TownCreatureUnit].Costres);
			Pop_CostResImg.Source = (GLists.ResourceImages[GLists.CrData[TownCreatureUnit].Costres_image]);
			Pop_AiValue.Text = (GLists.CrData[TownCreatureUnit].Aivalue);
			// An empty Ifranged clears the field. This must be set explicitly, because otherwise
			// the previous creature's text would remain. A non-empty value, such as "12", is shown
			// as "12" plus a space and Lang.Ui[92].
			if (GLists.CrData[TownCreatureUnit].Ifranged == "")
			{
				Pop_Ifranged.Text = ("");
			}
			else
			{
				Pop_Ifranged.Text = (GLists.CrData[TownCreatureUnit].Ifranged + " " + Lang.Ui[92]);
			}
			// All four special lines are written whatever Special_count is. Unused slots are
			// overwritten with that record's values, so earlier text never leaks into them.
			Pop_Special1.Text = (Lang.Creature[TownCreatureUnit].Special1);
			Pop_Special1d.Text = (Lang.Creature[TownCreatureUnit].Special1_desc);
			Pop_Special2.Text = (Lang.Creature[TownCreatureUnit].Special2);
			Pop_Special2d.Text = (Lang.Creature[TownCreatureUnit].Special2_desc);
			Pop_Special3.Text = (Lang.Creature[TownCreatureUnit].Special3);
			Pop_Special3d.Text = (Lang.Creature[TownCreatureUnit].Special3_desc);
			Pop_Special4.Text = (Lang.Creature[TownCreatureUnit].Special4);
			Pop_Special4d.Text = (Lang.Creature[TownCreatureUnit].Special4_desc);
			// Type is used as an index into Lang.CrType, so it must be within that array's range.
			Pop_Type.Text = (Lang.CrType[GLists.CrData[TownCreatureUnit].Type]);
			Pop_Dwelling.Text = (Lang.Creature[TownCreatureUnit].Dwelling);
		}

		/// <summary>
		/// Returns immediately. Any left-button event routed here changes nothing.
		/// </summary>
		private void HandleLeftButton(object sender, MouseButtonEventArgs e)
		{
			return;
		}

		private void Handle_MouseMove(object sender, MouseEventArgs e) //Updates popup position whenever mouse pointer is moved over creature card
		{
			// The position is measured relative to the element named myPage. For example, a
			// pointer at (200, 150) gives offsets (210, 160).
			Point r = e.GetPosition(this.myPage);
			// Fires on every move, so the popup follows the pointer for as long as it stays over
			// the card.
			Creature_Popup.HorizontalOffset = r.X + 10;
			Creature_Popup.VerticalOffset = r.Y + 10;
		}

		/// <summary>
		/// Lets the user sweep across cards with the right button held, showing each creature in
		/// turn without pressing again. The offset mapping and the Grid cast match
		/// HandleButtonDown. Entering without the right button pressed closes the popup instead.
		/// </summary>
		private void Handle_MouseEntered(object sender, MouseEventArgs e) //Allows to open popup again just by holding right mouse button and moving pointer over creature card
		{
			// Reads the live button state from the global Mouse class, because a mouse-enter event
			// carries no button transition of its own.
			if (Mouse.RightButton == MouseButtonState.Pressed)
			{
				//Determines which creature was clicked and loads data
				String CreatureControl = ((Grid)sender).Name;
				switch (CreatureControl)
				{
					case "ImageGrid_11":
						LoadPopupData(0);
						break;
					case "ImageGrid_21":
						LoadPopupData(1);
						break;
					case "ImageGrid_22":
						LoadPopupData(2);
						break;
					case "ImageGrid_23":
						LoadPopupData(3);
						break;
					case "ImageGrid_31":
						LoadPopupData(4);
						break;
					case "ImageGrid_32":
						LoadPopupData(5);
						break;
					case "ImageGrid_41":
						LoadPopupData(6);
						break;
					case "ImageGrid_42":
						LoadPopupData(7);
						break;
					case "ImageGrid_43":
						LoadPopupData(8);
						break;
					case "ImageGrid_51":
						LoadPopupData(9);
						break;
					case "ImageGrid_52":
						LoadPopupData(10);
						break;
					case "ImageGrid_53":
						LoadPopupData(11);
						break;
					case "ImageGrid_61":
						LoadPopupData(12);
						break;
					case "ImageGrid_62":
						LoadPopupData(13);
						break;
					case "ImageGrid_71":
						LoadPopupData(14);
						break;
					case "ImageGrid_72":
						LoadPopupData(15);
						break;
					case "ImageGrid_73":
						LoadPopupData(16);
						break;
					case "ImageGrid_74":
						LoadPopupData(17);
						break;
				}
				// As in HandleButtonDown, the popup opens even if the grid's name matched no case,
				// and then it shows the last loaded creature.
				Creature_Popup.IsOpen = true; //Opens the popup window
			}
			else
			{
				// Closes any popup left open, for example after the right button was released
				// outside every card.
				Creature_Popup.IsOpen = false; //Closes the popup window
			}
		}
	}
}
