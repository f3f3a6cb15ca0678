/*
 * Turns left and right mouse clicks on the guardian page's buttons into changes to the shared
 * settings in GVars.Guardian and the lists in GLists, choosing the action by the clicked button's
 * Name. Most branches change a setting, update the matching image, row marker or text, and then
 * call GuardsModifiersChanged as the last step so the results are recomputed from the new state.
 * Zone-count changes first recompute dwelling values with CalcDwellingValues, then refresh search
 * results and goodie blocks. Goodies go into slots through AddGoodie, which reads and resets the
 * Goodie_SenderSlot value that ShowSearch sets.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace h3assist
{
	public partial class PageGuards : Page
	{
		/// <summary>
		/// Left-click dispatcher. It must only be attached to Button elements: the as-cast below
		/// gives null for any other sender, and reading Name then throws. A Name with no matching
		/// case does nothing.
		/// </summary>
		private void Left_Click_FromGuards(object sender, MouseButtonEventArgs e)
        {
			// Read once before the switch. Only the g_Sel cases use it, to check that the search
			// row they index actually exists.
			int GoodieCount = GLists.SearchResultList.Count;
			Button ClickedButton = sender as Button;
            MainWindow mw = (MainWindow)System.Windows.Application.Current.MainWindow;
            switch ( ClickedButton.Name )
			{
				// The four mode buttons differ only in the mode number (0 to 3), the logo, and the
				// header string. The marker image moves to grid row mode + 1, e.g. ModeSelect_3
				// puts it on row 3 with Mode 2.
				case "ModeSelect_1":
					mw.TopLogo.Source = MainWindow.TopLogoGuardians;
					Grid.SetRow(ModeSelect_Image, 1);

					GVars.Guardian.Mode = 0;

					// Shows the result grid that belongs to the mode just stored, so the grid
					// always matches GVars.Guardian.Mode.
					SetVisibleModule(0);
					ResultsHeader.Text = Lang.Ui[26];
					TotalTreasureValue.Text = Lang.Ui[30];

					GuardsModifiersChanged();
					break;

				case "ModeSelect_2":
					mw.TopLogo.Source = MainWindow.TopLogoPandora;
					Grid.SetRow(ModeSelect_Image, 2);

					GVars.Guardian.Mode = 1;

					SetVisibleModule(1);
					ResultsHeader.Text = Lang.Ui[27];
					TotalTreasureValue.Text = Lang.Ui[30];

					GuardsModifiersChanged();
					break;

				case "ModeSelect_3":
					mw.TopLogo.Source = MainWindow.TopLogoQuest;
					Grid.SetRow(ModeSelect_Image, 3);

					GVars.Guardian.Mode = 2;

					SetVisibleModule(2);
					ResultsHeader.Text = Lang.Ui[28];
					TotalTreasureValue.Text = Lang.Ui[30];

					GuardsModifiersChanged();
					break;

				case "ModeSelect_4":
					mw.TopLogo.Source = MainWindow.TopLogoScroll;
					Grid.SetRow(ModeSelect_Image, 4);

					GVars.Guardian.Mode = 3;

					SetVisibleModule(3);
					ResultsHeader.Text = Lang.Ui[29];
					TotalTreasureValue.Text = Lang.Ui[30];

					GuardsModifiersChanged();
					break;

				// A left click passes code 1 or 2 for minus or plus, and a right click passes 3 or
				// 4. This follows the same pattern as SetFixedCreatureCount, where 3 and 4 are the
				// ±10 steps.
				case "NativeZones_Minus":
                    CalcNativeZones(1);
                    // Must run after the zone count changes, because dwelling values are computed
                    // from Zone_NativeTowns and Zone_TotalTowns. The search and goodie blocks are
                    // refreshed afterwards so they show those new values.
                    CalcDwellingValues();
                    Manual_SearchUpdate();
					Update_GoodieBlocks();
					GuardsModifiersChanged();
					break;

				case "NativeZones_Plus":
					CalcNativeZones(2);
					CalcDwellingValues();
					Manual_SearchUpdate();
					Update_GoodieBlocks();
					GuardsModifiersChanged();
					break;

				case "TotalZones_Minus":
					CalcTotalZones(1);
					CalcDwellingValues();
                    Manual_SearchUpdate();
					Update_GoodieBlocks();
					GuardsModifiersChanged();
					break;

				case "TotalZones_Plus":
					CalcTotalZones(2);
					CalcDwellingValues();
                    Manual_SearchUpdate();
					Update_GoodieBlocks();
					GuardsModifiersChanged();
					break;

				// Hides the creature popup before showing the town popup, so only one of the two
				// is open at a time.
				case "NativeTown_ImageBtn":
					ds_Popup.Visibility = Visibility.Hidden;
					Popup_Towns.Visibility = Visibility.Visible;
					break;

				case "Date_Minus":
					CalcDate(1);
					GuardsModifiersChanged();
					break;

				case "Date_Plus":
					CalcDate(2);
					GuardsModifiersChanged();
					break;

                // Strength levels 0 to 2 sit on grid rows 9 to 11, so the marker row is always the
                // strength level + 9.
                case "Strength_1":
					Grid.SetRow(Strength_Image, 9);
					GVars.Guardian.GuardStrength = 0;
					GuardsModifiersChanged();
					break;

                case "Strength_2":
					Grid.SetRow(Strength_Image, 10);
					GVars.Guardian.GuardStrength = 1;
					GuardsModifiersChanged();
					break;

                case "Strength_3":
					Grid.SetRow(Strength_Image, 11);
					GVars.Guardian.GuardStrength = 2;
					GuardsModifiersChanged();
					break;

				// Flips the flag and the check image together, so the image being visible always
				// means the flag is true.
				case "Collapse_Select_Btn":
					if(GVars.Guardian.Collapse == false)
					{
						GVars.Guardian.Collapse = true;
						Collapse_Select_Image.Visibility = Visibility.Visible;
					}
					else
					{
						GVars.Guardian.Collapse = false;
						Collapse_Select_Image.Visibility = Visibility.Hidden;
					}
					GuardsModifiersChanged();
					break;

				case "KSelect_Btn":
					if (GVars.Guardian.K == false)
					{
						GVars.Guardian.K = true;
						KSelect_Image.Visibility = Visibility.Visible;
					}
					else
					{
						GVars.Guardian.K = false;
						KSelect_Image.Visibility = Visibility.Hidden;
					}
					// The K flag changes goodie values, so the common values, fixed buttons,
					// goodie blocks and search results are all rebuilt before the general refresh.
					UpdateCommonGoodieValues();
					Update_FixedButtons();
					Update_GoodieBlocks();
					Manual_SearchUpdate();
					GuardsModifiersChanged();
					break;

				// Opening the bar fills the search box with a localized string. Closing only
				// clears the box and does not hide Common_Bar here.
				case "Common_Btn":
					if(Common_Bar.Visibility == System.Windows.Visibility.Hidden)
					{
						g_Search_Input.Text = Lang.Ui[148];
						Common_Bar.Visibility = Visibility.Visible;
					}
					else
					{
						g_Search_Input.Text = "";
					}
					break;


				// The eight fixed-value buttons pass indices 0 to 7 into
				// GVars.Guardian.FixedValue.
				case "AddFixedValue01":
					AddGoodie("Fixed", 0);
					GuardsModifiersChanged();
					break;

				case "AddFixedValue02":
					AddGoodie("Fixed", 1);
					GuardsModifiersChanged();
					break;

				case "AddFixedValue03":
					AddGoodie("Fixed", 2);
					GuardsModifiersChanged();
					break;

				case "AddFixedValue04":
					AddGoodie("Fixed", 3);
					GuardsModifiersChanged();
					break;

				case "AddFixedValue05":
					AddGoodie("Fixed", 4);
					GuardsModifiersChanged();
					break;

				case "AddFixedValue06":
					AddGoodie("Fixed", 5);
					GuardsModifiersChanged();
					break;

				case "AddFixedValue07":
					AddGoodie("Fixed", 6);
					GuardsModifiersChanged();
					break;

				case "AddFixedValue08":
					AddGoodie("Fixed", 7);
					GuardsModifiersChanged();
					break;





				// Clears the goodie slots, the search text and the common bar, then recomputes
				// results.
				case "ResetGoodiesBtn":
					ResetGoodies();
					g_Search_Input.Text = "";
					HideCommon();
					GuardsModifiersChanged();
					break;

				case "SearchGoodiesBtn":
					// Sender slot 0 tells AddGoodie to pick the first free slot itself instead of
					// a specific slot.
					ShowSearch(0);
					UpdateSearchResults();
					break;




				// Toggles the creature popup. When opening it, the town popup is hidden first and
				// PreparePopup(0) fills the popup.
				case "Creature_Image_Button":
					if(ds_Popup.Visibility == System.Windows.Visibility.Hidden)
					{
						Popup_Towns.Visibility = Visibility.Hidden;
						PreparePopup(0);
					}
					else
                    {
						ds_Popup.Visibility = Visibility.Hidden;
					}
					break;

				// Left click uses codes 1 and 2, which move the fixed count by 1.
				case "Creature_Minus":
					SetFixedCreatureCount(1);
					break;

				case "Creature_Plus":
					SetFixedCreatureCount(2);
					break;

				// The highlight number here is 1-based (1 to 6), while Creature_RangeSelection is
				// 0-based (0 to 5) because it indexes Stack_QtyMin and Stack_QtyMax.
				case "Creature_Stack01":
					ColorRangeButtonText(1);
					GVars.Guardian.Creature_RangeSelection = 0;
					SetSelectedCreatureRange();
					GuardsModifiersChanged();
					break;

				case "Creature_Stack02":
					ColorRangeButtonText(2);
					GVars.Guardian.Creature_RangeSelection = 1;
					SetSelectedCreatureRange();
					GuardsModifiersChanged();
					break;

				case "Creature_Stack03":
					ColorRangeButtonText(3);
					GVars.Guardian.Creature_RangeSelection = 2;
					SetSelectedCreatureRange();
					GuardsModifiersChanged();
					break;

				case "Creature_Stack04":
					ColorRangeButtonText(4);
					GVars.Guardian.Creature_RangeSelection = 3;
					SetSelectedCreatureRange();
					GuardsModifiersChanged();
					break;

				case "Creature_Stack05":
					ColorRangeButtonText(5);
					GVars.Guardian.Creature_RangeSelection = 4;
					SetSelectedCreatureRange();
					GuardsModifiersChanged();
					break;

				case "Creature_Stack06":
					ColorRangeButtonText(6);
					GVars.Guardian.Creature_RangeSelection = 5;
					SetSelectedCreatureRange();
					GuardsModifiersChanged();
					break;

				// Town filters 0 to 11 put the marker on grid row FilterTown + 1. The header image
				// is indexed by FilterTown, so GTownHeaderImageList needs at least 12 entries.
				case "TownForCreature01":
					GVars.Guardian.FilterTown = 0;
					Grid.SetRow(RectForCreatureTowns, 1);
                    g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					// The background label and the foreground label get the same text. Towns 1 to
					// 10 use Lang.Ui 95 to 104.
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[95];
					Labels_Guards_TownHeader.Text = Lang.Ui[95];
					GuardsModifiersChanged();
					break;

				case "TownForCreature02":
					GVars.Guardian.FilterTown = 1;
					Grid.SetRow(RectForCreatureTowns, 2);
                    g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[96];
					Labels_Guards_TownHeader.Text = Lang.Ui[96];
					GuardsModifiersChanged();
					break;

				case "TownForCreature03":
					GVars.Guardian.FilterTown = 2;
					Grid.SetRow(RectForCreatureTowns, 3);
					g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[97];
					Labels_Guards_TownHeader.Text = Lang.Ui[97];
					GuardsModifiersChanged();
					break;

				case "TownForCreature04":
					GVars.Guardian.FilterTown = 3;
					Grid.SetRow(RectForCreatureTowns, 4);
					g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[98];
					Labels_Guards_TownHeader.Text = Lang.Ui[98];
					GuardsModifiersChanged();
					break;

				case "TownForCreature05":
					GVars.Guardian.FilterTown = 4;
					Grid.SetRow(RectForCreatureTowns, 5);
					g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[99];
					Labels_Guards_TownHeader.Text = Lang.Ui[99];
					GuardsModifiersChanged();
					break;

				case "TownForCreature06":
					GVars.Guardian.FilterTown = 5;
					Grid.SetRow(RectForCreatureTowns, 6);
					g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[100];
					Labels_Guards_TownHeader.Text = Lang.Ui[100];
					GuardsModifiersChanged();
					break;

				case "TownForCreature07":
					GVars.Guardian.FilterTown = 6;
					Grid.SetRow(RectForCreatureTowns, 7);
					g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[101];
					Labels_Guards_TownHeader.Text = Lang.Ui[101];
					GuardsModifiersChanged();
					break;

				case "TownForCreature08":
					GVars.Guardian.FilterTown = 7;
					Grid.SetRow(RectForCreatureTowns, 8);
					g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[102];
					Labels_Guards_TownHeader.Text = Lang.Ui[102];
					GuardsModifiersChanged();
					break;

				case "TownForCreature09":
					GVars.Guardian.FilterTown = 8;
					Grid.SetRow(RectForCreatureTowns, 9);
					g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[103];
					Labels_Guards_TownHeader.Text = Lang.Ui[103];
					GuardsModifiersChanged();
					break;

				case "TownForCreature10":
					GVars.Guardian.FilterTown = 9;
					Grid.SetRow(RectForCreatureTowns, 10);
					g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[104];
					Labels_Guards_TownHeader.Text = Lang.Ui[104];
					GuardsModifiersChanged();
					break;

				case "TownForCreature11":
					GVars.Guardian.FilterTown = 10;
					Grid.SetRow(RectForCreatureTowns, 11);
					g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					// The eleventh town takes its label from Lang.Ui[150], not from the 95–105 run
					// used by the others.
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[150];
					Labels_Guards_TownHeader.Text = Lang.Ui[150];
					GuardsModifiersChanged();
					break;

				case "TownForCreature12":
					GVars.Guardian.FilterTown = 11;
					Grid.SetRow(RectForCreatureTowns, 12);
					g_TownHeader.Source = GLists.GTownHeaderImageList[ GVars.Guardian.FilterTown ];
					// The twelfth town's label is Lang.Ui[105].
					Labels_Guards_TownHeaderBg.Text = Lang.Ui[105];
					Labels_Guards_TownHeader.Text = Lang.Ui[105];
					GuardsModifiersChanged();
					break;











				// Row N adds search result N - 1. The count check means a click on a row beyond
				// the current results, e.g. row 5 when only 3 results exist, does nothing.
				case "g_Sel1":
					if( GoodieCount >= 1 )
                    {
                        AddGoodie( "FromSearch", 0 );
						GuardsModifiersChanged();
					}
					break;

				case "g_Sel2":
					if( GoodieCount >= 2 )
                    {
                        AddGoodie( "FromSearch", 1 );
						GuardsModifiersChanged();
					}
					break;

				case "g_Sel3":
					if( GoodieCount >= 3 )
                    {
                        AddGoodie( "FromSearch", 2 );
						GuardsModifiersChanged();
					}
					break;


				case "g_Sel4":
					if( GoodieCount >= 4 )
                    {
                        AddGoodie( "FromSearch", 3 );
						GuardsModifiersChanged();
					}
					break;

				case "g_Sel5":
					if( GoodieCount >= 5 )
                    {
                        AddGoodie( "FromSearch", 4 );
						GuardsModifiersChanged();
					}
					break;

				case "g_Sel6":
					if( GoodieCount >= 6 )
                    {
                        AddGoodie( "FromSearch", 5 );
						GuardsModifiersChanged();
					}
					break;

				case "g_Sel7":
					if( GoodieCount >= 7 )
                    {
                        AddGoodie( "FromSearch", 6 );
						GuardsModifiersChanged();
					}
					break;

				case "g_Sel8":
					if( GoodieCount >= 8 )
                    {
                        AddGoodie( "FromSearch", 7 );
						GuardsModifiersChanged();
					}
					break;

				case "g_Sel9":
					if( GoodieCount >= 9 )
                    {
                        AddGoodie( "FromSearch", 8 );
						GuardsModifiersChanged();
					}
					break;

				case "g_Sel10":
					if( GoodieCount >= 10 )
                    {
                        AddGoodie( "FromSearch", 9 );
						GuardsModifiersChanged();
					}
					break;


				// Buttons 01 to 21 pass indices 0 to 20 into CommonGoodiesList. Unlike the search
				// rows, there is no count check here.
				case "Common_Goodie_Btn_01":
					AddGoodie( "FromCommon", 0 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_02":
					AddGoodie( "FromCommon", 1 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_03":
					AddGoodie( "FromCommon", 2 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_04":
					AddGoodie( "FromCommon", 3 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_05":
					AddGoodie( "FromCommon", 4 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_06":
					AddGoodie( "FromCommon", 5 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_07":
					AddGoodie( "FromCommon", 6 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_08":
					AddGoodie( "FromCommon", 7 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_09":
					AddGoodie( "FromCommon", 8 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_10":
					AddGoodie( "FromCommon", 9 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_11":
					AddGoodie( "FromCommon", 10 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_12":
					AddGoodie( "FromCommon", 11 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_13":
					AddGoodie( "FromCommon", 12 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_14":
					AddGoodie( "FromCommon", 13 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_15":
					AddGoodie( "FromCommon", 14 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_16":
					AddGoodie( "FromCommon", 15 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_17":
					AddGoodie( "FromCommon", 16 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_18":
					AddGoodie( "FromCommon", 17 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_19":
					AddGoodie( "FromCommon", 18 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_20":
					AddGoodie( "FromCommon", 19 );
					GuardsModifiersChanged();
					break;

				case "Common_Goodie_Btn_21":
					AddGoodie( "FromCommon", 20 );
					GuardsModifiersChanged();
					break;





				case "Search_Dwellings":
					// Flips between 1 and 2. Any other stored value becomes 1.
					if( GVars.Guardian.Neutral_dw_toggle == 1)
                    {
						GVars.Guardian.Neutral_dw_toggle = 2;
					}
					else
                    {
						GVars.Guardian.Neutral_dw_toggle = 1;
                    }

					// The box is cleared first so that assigning the string always counts as a
					// change, even if the box already held that exact text. WPF only raises
					// TextChanged when the value actually differs.
					g_Search_Input.Text = "";
					g_Search_Input.Text = Lang.Ui[149];
					break;
			}
		}

		/// <summary>
		/// Right-click dispatcher. For the counters it uses the larger-step codes 3 and 4, and on
		/// goodie images it removes the goodie. It has the same Button-only precondition as the
		/// left-click handler.
		/// </summary>
		private void Right_Click_FromGuards(object sender, MouseButtonEventArgs e)
		{
			switch((sender as Button).Name)
            {
				// Image buttons 01 to 10 remove slots 0 to 9, i.e. the slot index is the button
				// number − 1.
				case "Goodie_ImageBtn_01":
					RemoveGoodie(0);
					GuardsModifiersChanged();
					break;

				case "Goodie_ImageBtn_02":
						RemoveGoodie(1);
					GuardsModifiersChanged();
					break;

				case "Goodie_ImageBtn_03":
						RemoveGoodie(2);
					GuardsModifiersChanged();
					break;

				case "Goodie_ImageBtn_04":
						RemoveGoodie(3);
					GuardsModifiersChanged();
					break;

				case "Goodie_ImageBtn_05":
						RemoveGoodie(4);
					GuardsModifiersChanged();
					break;

				case "Goodie_ImageBtn_06":
						RemoveGoodie(5);
					GuardsModifiersChanged();
					break;

				case "Goodie_ImageBtn_07":
						RemoveGoodie(6);
					GuardsModifiersChanged();
					break;

				case "Goodie_ImageBtn_08":
						RemoveGoodie(7);
					GuardsModifiersChanged();
					break;

				case "Goodie_ImageBtn_09":
						RemoveGoodie(8);
					GuardsModifiersChanged();
					break;

				case "Goodie_ImageBtn_10":
						RemoveGoodie(9);
					GuardsModifiersChanged();
					break;









				// A right click clears creature slot 0 when the popup is closed, and only closes
				// the popup when it is open.
				case "Creature_Image_Button":
					if(ds_Popup.Visibility == System.Windows.Visibility.Hidden)
					{
						RemoveSlot(0);
					}
					else
					{
						ds_Popup.Visibility = Visibility.Hidden;
					}
					break;

				// Codes 3 and 4 move the fixed creature count by 10, clamped to the 1–9999 range.
				case "Creature_Minus":
					SetFixedCreatureCount(3);
					break;

				case "Creature_Plus":
					SetFixedCreatureCount(4);
					break;



				case "Date_Minus":
					CalcDate(3);
					GuardsModifiersChanged();
					break;

				case "Date_Plus":
					CalcDate(4);
					GuardsModifiersChanged();
					break;



				// Uses the same recompute order as the left click: the zone change, then dwelling
				// values, then the search and goodie block refresh.
				case "NativeZones_Minus":
					CalcNativeZones(3);
					CalcDwellingValues();
					Manual_SearchUpdate();
					Update_GoodieBlocks();
					GuardsModifiersChanged();
					break;

				case "NativeZones_Plus":
					CalcNativeZones(4);
					CalcDwellingValues();
					Manual_SearchUpdate();
					Update_GoodieBlocks();
					GuardsModifiersChanged();
					break;

				case "TotalZones_Minus":
					CalcTotalZones(3);
					CalcDwellingValues();
					Manual_SearchUpdate();
					Update_GoodieBlocks();
					GuardsModifiersChanged();
					break;

				case "TotalZones_Plus":
					CalcTotalZones(4);
					CalcDwellingValues();
					Manual_SearchUpdate();
					Update_GoodieBlocks();
					GuardsModifiersChanged();
					break;
			}
		}

		/// <summary>
		/// Sets which goodie slot the next AddGoodie fills and closes both popups. 0 means "first
		/// free slot"; a value k &gt; 0 means slot k − 1.
		/// </summary>
		private void ShowSearch(int Sender_Slot)
        {
			GVars.Guardian.Goodie_SenderSlot = Sender_Slot;
			ds_Popup.Visibility = Visibility.Hidden;
			Popup_Towns.Visibility = Visibility.Hidden;
		}












		/// <summary>
		/// Shows the result grid for mode 0 to 3 and hides the other three. Mode 0 leaves
		/// Grid_GuardResults_Solo's visibility as it is, while modes 1 to 3 hide it. Any other mode
		/// value changes nothing.
		/// </summary>
		private void SetVisibleModule(int Mode)
		{
			switch (Mode)
            {
				case 0:
					Grid_PandoraResults.Visibility = Visibility.Hidden;
					Grid_QuestResults.Visibility = Visibility.Hidden;
					Grid_ScrollResults.Visibility = Visibility.Hidden;
					Grid_GuardResults.Visibility = Visibility.Visible;
					
					break;

				case 1:
					Grid_GuardResults.Visibility = Visibility.Hidden;
					Grid_QuestResults.Visibility = Visibility.Hidden;
					Grid_ScrollResults.Visibility = Visibility.Hidden;
					Grid_PandoraResults.Visibility = Visibility.Visible;
					Grid_GuardResults_Solo.Visibility = Visibility.Hidden;
					
					break;

				case 2:
					Grid_PandoraResults.Visibility = Visibility.Hidden;
					Grid_GuardResults.Visibility = Visibility.Hidden;
					Grid_ScrollResults.Visibility = Visibility.Hidden;
					Grid_QuestResults.Visibility = Visibility.Visible;
					Grid_GuardResults_Solo.Visibility = Visibility.Hidden;
					
					break;

				case 3:
					Grid_PandoraResults.Visibility = Visibility.Hidden;
					Grid_GuardResults.Visibility = Visibility.Hidden;
					Grid_QuestResults.Visibility = Visibility.Hidden;
					Grid_ScrollResults.Visibility = Visibility.Visible;
					Grid_GuardResults_Solo.Visibility = Visibility.Hidden;
					
					break;
			}
		}








		/// <summary>
		/// All six range labels are reset to wheat and regular weight first, so at most one label
		/// is ever highlighted. Passing 0, or any value outside 1 to 6, leaves none highlighted.
		/// </summary>
		private void ColorRangeButtonText(int Button)
		{
			RangeButton_Text01.Foreground = Brushes.Wheat;
			RangeButton_Text01.FontWeight = FontWeights.Regular;
			RangeButton_Text02.Foreground = Brushes.Wheat;
			RangeButton_Text02.FontWeight = FontWeights.Regular;
			RangeButton_Text03.Foreground = Brushes.Wheat;
			RangeButton_Text03.FontWeight = FontWeights.Regular;
			RangeButton_Text04.Foreground = Brushes.Wheat;
			RangeButton_Text04.FontWeight = FontWeights.Regular;
			RangeButton_Text05.Foreground = Brushes.Wheat;
			RangeButton_Text05.FontWeight = FontWeights.Regular;
			RangeButton_Text06.Foreground = Brushes.Wheat;
			RangeButton_Text06.FontWeight = FontWeights.Regular;

			switch(Button)
			{
				default:
					break;

				case 1:
					RangeButton_Text01.Foreground = Brushes.White;
					RangeButton_Text01.FontWeight = FontWeights.Bold;
					break;

				case 2:
					RangeButton_Text02.Foreground = Brushes.White;
					RangeButton_Text02.FontWeight = FontWeights.Bold;
					break;

				case 3:
					RangeButton_Text03.Foreground = Brushes.White;
					RangeButton_Text03.FontWeight = FontWeights.Bold;
					break;

				case 4:
					RangeButton_Text04.Foreground = Brushes.White;
					RangeButton_Text04.FontWeight = FontWeights.Bold;
					break;

				case 5:
					RangeButton_Text05.Foreground = Brushes.White;
					RangeButton_Text05.FontWeight = FontWeights.Bold;
					break;

				case 6:
					RangeButton_Text06.Foreground = Brushes.White;
					RangeButton_Text06.FontWeight = FontWeights.Bold;
					break;
			}
		}

		/// <summary>
		/// Reads the selected stack range from the Stack_QtyMin and Stack_QtyMax tables.
		/// Creature_RangeSelection must be a valid index into both tables.
		/// </summary>
		private void SetSelectedCreatureRange()
		{
			GVars.Guardian.Creature_RangeMin = GVars.Guardian.Stack_QtyMin[ GVars.Guardian.Creature_RangeSelection ];
			GVars.Guardian.Creature_RangeMax = GVars.Guardian.Stack_QtyMax[ GVars.Guardian.Creature_RangeSelection ];

			string RangeText = GVars.Guardian.Creature_RangeMin.ToString() + " - " + GVars.Guardian.Creature_RangeMax.ToString();

			// A longer range text gets a slightly smaller font. For example, "1000 - 2000" is 11
			// characters and uses size 18, while "50 - 100" is 8 characters and uses 19.
			if( RangeText.Length > 9 )
            {
				Creature_Input.FontSize = 18;
			}
			else
            {
				Creature_Input.FontSize = 19;
            }

			Creature_Input.Text = RangeText;
		}

		/// <summary>
		/// Turns the current range into a single fixed count, steps it, and stores it as both min
		/// and max. The range highlight is cleared because a fixed count no longer matches any
		/// preset.
		/// </summary>
		private void SetFixedCreatureCount(int Addition)
        {
			ColorRangeButtonText(0);
			int NewCreatureCount = 0;

			// A range starts from its integer midpoint. For example, min 20 and max 50 gives
			// (70)/2 = 35. A fixed count starts from itself.
			if(GVars.Guardian.Creature_RangeMin != GVars.Guardian.Creature_RangeMax)
            {
				NewCreatureCount = (GVars.Guardian.Creature_RangeMin + GVars.Guardian.Creature_RangeMax) / 2;
			}
			else
            {
				NewCreatureCount = GVars.Guardian.Creature_RangeMin;
            }

			switch (Addition)
            {
				// Single steps stop at the limits: a count of 1 is not decremented and a count of
				// 9999 is not incremented.
				case 1:
					if (NewCreatureCount != 1)
						NewCreatureCount--;
					break;

				case 2:
					if (NewCreatureCount != 9999)
						NewCreatureCount++;
					break;

				// A step of −10 is clamped at 1. For example, 15 becomes 5, while 8 is below 11
				// and becomes 1.
				case 3:
					if (NewCreatureCount < 1 + 10)
						NewCreatureCount = 1;
					else
						NewCreatureCount -= 10;
					break;

				// A step of +10 is clamped at 9999. For example, 9995 is above 9989 and becomes
				// 9999, while 9000 becomes 9010.
				case 4:
					if (NewCreatureCount > 9999 - 10)
						NewCreatureCount = 9999;
					else
						NewCreatureCount += 10;
					break;
			}

			// Setting min and max to the same value makes the next call start from this count
			// directly, instead of from a midpoint.
			GVars.Guardian.Creature_RangeMin = NewCreatureCount;
			GVars.Guardian.Creature_RangeMax = NewCreatureCount;
			Creature_Input.Text = NewCreatureCount.ToString();
		}


		/// <summary>
		/// Recomputes the values of the dwelling goodies in FullGoodiesList from the current native
		/// and total zone counts. It then overrides a few specific entries and refreshes the common
		/// goodie values.
		/// </summary>
		private void CalcDwellingValues()
        {
			double Value = 0;

			// The dwelling entries in FullGoodiesList come right after the GoodiesList entries, so
			// this count is the offset of dwelling i.
			int Dwellings = GLists.GoodiesList.Count;

			// The last 16 entries of DwellingDataList are skipped, so they get no value from this
			// loop.
			for (int i = 0; i < GLists.DwellingDataList.Count - 16; i++)
            {
				// Value = AiValue × Growth × (1 + native/total) + AiValue × native / 2. For
				// example, AiValue 100, Growth 10, native 2 and total 2 give 1000 × 2 + 100 =
				// 2100. If the zone counts are integers, native/total is an integer division.
				Value = ( GLists.DwellingDataList[i].AiValue * GLists.DwellingDataList[i].Growth ) * ( 1 + GVars.Guardian.Zone_NativeTowns / GVars.Guardian.Zone_TotalTowns ) + GLists.DwellingDataList[i].AiValue * GVars.Guardian.Zone_NativeTowns / 2;

				// The (int) cast drops any fractional part of the computed value.
				GLists.FullGoodiesList[ Dwellings + i ].Value = (int)Value;
			}

			// This runs after the loop, so a loop write to the same entry cannot undo the
			// tripling.
			GLists.FullGoodiesList[172].Value = GLists.FullGoodiesList[172].Value * 3;

			// Dragon city calcs

			double Ai_Dragon_city = ( 3661 * ( 1 + GVars.Guardian.Zone_NativeTowns / GVars.Guardian.Zone_TotalTowns ) + 1018 * GVars.Guardian.Zone_NativeTowns / 2 ) * 0.85;

			// Entry 157 gets its own fixed-constant formula, scaled by 0.85, instead of the
			// per-dwelling data.
			GLists.FullGoodiesList[157].Value = (int)Ai_Dragon_city;

			// Entry 202 is computed with the same formula shape from its own constants, but
			// without the 0.85 scale.
			double Ai_Fortress = ( 3535 * ( 1 + GVars.Guardian.Zone_NativeTowns / GVars.Guardian.Zone_TotalTowns ) + 673 * GVars.Guardian.Zone_NativeTowns / 2 );
			GLists.FullGoodiesList[202].Value = (int)Ai_Fortress;
			// The common goodie buttons show values taken from FullGoodiesList, so they are
			// refreshed after every recompute.
			UpdateCommonGoodieValues();

			return;
		}


		
		/// <summary>
		/// Fills one goodie slot with an id and a value, then draws it. A list-backed goodie keeps
		/// its FullGoodiesList index, while a plain value uses id −1. Type must be "Custom",
		/// "Fixed", "FromSearch" or "FromCommon"; any other string changes nothing, although a
		/// targeted sender slot is still reset.
		/// </summary>
		private void AddGoodie(string Type, int Button)
		{
			// Only in automatic mode (sender slot 0) is the first free slot looked up.
			int CurrentSlot = -1;
			if(GVars.Guardian.Goodie_SenderSlot == 0)
			{
				CurrentSlot = GetAvailableSlot();
			}

			// In automatic mode a negative slot means no slot is free, so the goodie is dropped
			// without any message.
			if( ( CurrentSlot < 0 ) && ( GVars.Guardian.Goodie_SenderSlot == 0 ) )
			{
				return;
			}

			// A targeted add uses the 1-based sender slot, e.g. 3 becomes slot 2. It then resets
			// to 0 so later adds go back to picking the first free slot.
			if (GVars.Guardian.Goodie_SenderSlot > 0)
            {
				CurrentSlot = GVars.Guardian.Goodie_SenderSlot-1;
				GVars.Guardian.Goodie_SenderSlot = 0;
            }

			switch( Type )
			{
				case "Custom":
					// int.Parse throws a FormatException if the search box text is not a whole
					// number.
					int Value1 = int.Parse( g_Search_Input.Text );
					GVars.Guardian.GoodieSlotValue[ CurrentSlot ] = Value1;

					// −1 marks the slot as holding a bare value that has no FullGoodiesList entry
					// behind it.
					int GoodieId1 = -1;
					GVars.Guardian.GoodieSlotId[ CurrentSlot ] = GoodieId1;
					Set_GoodieBlock( CurrentSlot, GoodieId1, Value1 );
					break;

				case "Fixed":
					int Value2 = GVars.Guardian.FixedValue[ Button ];
					GVars.Guardian.GoodieSlotValue[ CurrentSlot ] = Value2;

					int GoodieId2 = -1;
					GVars.Guardian.GoodieSlotId[ CurrentSlot ] = GoodieId2;
					Set_GoodieBlock( CurrentSlot, GoodieId2, Value2 );
					break;

				case "FromSearch":
					int FullListIndex = GLists.SearchResultList[ Button ].ResultId;

					GVars.Guardian.GoodieSlotId[ CurrentSlot ] = FullListIndex;

					int Value3;

					// A ResultId of −1 means the search row carries its own value in ResultValue.
					// Otherwise the value is read from the FullGoodiesList entry at ResultId.
					if( FullListIndex == -1 )
					{
						Value3 = GLists.SearchResultList[ Button ].ResultValue;
						string Name = Lang.Ui[147];
					}
					else
                    {
						Value3 = GLists.FullGoodiesList[ GLists.SearchResultList[ Button ].ResultId ].Value;
						string UnusedName = GLists.FullGoodiesList[ FullListIndex ].Name;
					}

					GVars.Guardian.GoodieSlotValue[ CurrentSlot ] = Value3;
					Set_GoodieBlock( CurrentSlot, FullListIndex, Value3 );
					break;

				case "FromCommon":
					// CommonGoodiesList maps a button index to a FullGoodiesList index, and that
					// entry's current value is what the slot receives.
					int CommonListId = GLists.CommonGoodiesList[ Button ];
					GVars.Guardian.GoodieSlotId[ CurrentSlot ] = CommonListId;

					int CommonListValue = GLists.FullGoodiesList[ GLists.CommonGoodiesList[ Button ] ].Value;
					string UnusedName2 = GLists.FullGoodiesList[ CommonListId ].Name;
					GVars.Guardian.GoodieSlotValue[ CurrentSlot ] = CommonListValue;
					Set_GoodieBlock( CurrentSlot, CommonListId, CommonListValue );
					break;
			}
		}

	}
}
