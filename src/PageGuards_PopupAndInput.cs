/*
 * Drives the guards page's creature picker popup and the page's text box input. Popup_TownChanged
 * fills the popup's image slots from GLists.CrData for the group in GVars.Surrender.TownInPopup,
 * and shows extra slots and buttons for groups 9 to 11. Popup_ReturnSelection turns a picked slot
 * into a creature index through GetSelectedId, or uses a random or the stored creature. It writes
 * that index and a default range into GVars.Guardian, refreshes the page controls, hides the popup
 * and recalculates. Popup_TownChanged and GetSelectedId must agree on which index sits in which
 * slot. The remaining handlers format numbers with a k suffix, make text boxes select all and
 * accept only digits, and act on Enter in the search box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace h3assist
{
    public partial class PageGuards : Page
    {

        /// <summary>
        /// Lays the popup out for the group in GVars.Surrender.TownInPopup. Groups 0-8 show 14
        /// images from a block of 14 per group. Groups 9, 10 and 11 show 15, 16 and 18 images
        /// starting at 126, 141 and 157. The value -1 and any group above 11 leave the popup
        /// unchanged.
        /// </summary>
        private void Popup_TownChanged()
        {
            switch (GVars.Surrender.TownInPopup)
            {
                case -1:
                    return;
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    // For groups 0-11 the group number is used directly as the grid row of the
                    // highlight.
                    this.HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    this.HighlightRect.Visibility = Visibility.Visible;
                    // Groups 0-8 hide the optional slots 41, 44 and 51-53 and the cover
                    // rectangles, and disable buttons 41, 44, 51 and 52, so only the fourteen
                    // fixed slots stay clickable.
                    this.pop_Creature_41.Visibility = Visibility.Collapsed;
                    this.pop_Creature_44.Visibility = Visibility.Collapsed;
                    this.pop_Creature_51.Visibility = Visibility.Collapsed;
                    this.pop_Creature_52.Visibility = Visibility.Collapsed;
                    this.pop_Creature_53.Visibility = Visibility.Collapsed;
                    this.CoveRect1.Visibility = Visibility.Collapsed;
                    this.CoveRect2.Visibility = Visibility.Collapsed;
                    this.CoveRect3.Visibility = Visibility.Collapsed;
                    this.pop_Creature_Btn_41.IsEnabled = false;
                    this.pop_Creature_Btn_44.IsEnabled = false;
                    this.pop_Creature_Btn_51.IsEnabled = false;
                    this.pop_Creature_Btn_52.IsEnabled = false;
                    int x;
                    // The 0 branch gives the same result as the multiplication. For example, group
                    // 2 starts at 28 and fills 28-41, with 40 and 41 going to slots 42 and 43
                    // while slot 41 stays hidden.
                    if (GVars.Surrender.TownInPopup == 0) { x = 0; } else { x = (GVars.Surrender.TownInPopup * 14); }
                    this.pop_Creature_11.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_12.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_13.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_14.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_21.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_22.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_23.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_24.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_31.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_32.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_33.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_34.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_42.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_43.Source = GLists.CrData[x].Image;
                    return;
                case 9:
                    this.HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    this.HighlightRect.Visibility = Visibility.Visible;
                    // Group 9 also shows slot 41 with its button, and it is the only group that
                    // makes the three cover rectangles visible.
                    this.pop_Creature_41.Visibility = Visibility.Visible;
                    this.pop_Creature_44.Visibility = Visibility.Collapsed;
                    this.pop_Creature_51.Visibility = Visibility.Collapsed;
                    this.pop_Creature_52.Visibility = Visibility.Collapsed;
                    this.pop_Creature_53.Visibility = Visibility.Collapsed;
                    this.CoveRect1.Visibility = Visibility.Visible;
                    this.CoveRect2.Visibility = Visibility.Visible;
                    this.CoveRect3.Visibility = Visibility.Visible;
                    this.pop_Creature_Btn_41.IsEnabled = true;
                    this.pop_Creature_Btn_44.IsEnabled = false;
                    this.pop_Creature_Btn_51.IsEnabled = false;
                    this.pop_Creature_Btn_52.IsEnabled = false;
                    // Group 9 loads 126-140 out of slot order. 126-131 go to slots 11-22, 132 to
                    // slot 41, 133-138 to slots 23-34, and 139-140 to slots 42 and 43.
                    // GetSelectedId reverses this order.
                    x = 126;
                    this.pop_Creature_11.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_12.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_13.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_14.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_21.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_22.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_41.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_23.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_24.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_31.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_32.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_33.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_34.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_42.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_43.Source = GLists.CrData[x].Image;
                    return;
                case 10:
                    this.HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    this.HighlightRect.Visibility = Visibility.Visible;
                    this.pop_Creature_41.Visibility = Visibility.Visible;
                    this.pop_Creature_44.Visibility = Visibility.Visible;
                    this.pop_Creature_51.Visibility = Visibility.Collapsed;
                    this.pop_Creature_52.Visibility = Visibility.Collapsed;
                    this.pop_Creature_53.Visibility = Visibility.Collapsed;
                    this.CoveRect1.Visibility = Visibility.Collapsed;
                    this.CoveRect2.Visibility = Visibility.Collapsed;
                    this.CoveRect3.Visibility = Visibility.Collapsed;
                    this.pop_Creature_Btn_41.IsEnabled = true;
                    this.pop_Creature_Btn_44.IsEnabled = true;
                    this.pop_Creature_Btn_51.IsEnabled = false;
                    this.pop_Creature_Btn_52.IsEnabled = false;
                    // Group 10 fills sixteen slots, including 41 and 44, with 141-156 in row
                    // order.
                    x = 141;
                    this.pop_Creature_11.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_12.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_13.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_14.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_21.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_22.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_23.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_24.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_31.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_32.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_33.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_34.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_41.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_42.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_43.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_44.Source = GLists.CrData[x].Image;
                    return;
                case 11:
                    this.HighlightRect.SetValue(Grid.RowProperty, GVars.Surrender.TownInPopup);
                    this.HighlightRect.Visibility = Visibility.Visible;
                    this.pop_Creature_41.Visibility = Visibility.Visible;
                    this.pop_Creature_44.Visibility = Visibility.Visible;
                    this.pop_Creature_51.Visibility = Visibility.Visible;
                    this.pop_Creature_52.Visibility = Visibility.Visible;
                    this.CoveRect1.Visibility = Visibility.Collapsed;
                    this.CoveRect2.Visibility = Visibility.Collapsed;
                    this.CoveRect3.Visibility = Visibility.Collapsed;
                    this.pop_Creature_Btn_41.IsEnabled = true;
                    this.pop_Creature_Btn_44.IsEnabled = true;
                    this.pop_Creature_Btn_51.IsEnabled = true;
                    this.pop_Creature_Btn_52.IsEnabled = true;
                    // Group 11 shows slots 41, 44, 51 and 52 and loads 157-174. Index 174 is the
                    // highest one any group puts in the popup.
                    x = 157;
                    this.pop_Creature_11.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_12.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_13.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_14.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_21.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_22.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_23.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_24.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_31.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_32.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_33.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_34.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_41.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_42.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_43.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_44.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_51.Source = GLists.CrData[x].Image; x += 1;
                    this.pop_Creature_52.Source = GLists.CrData[x].Image;
                    return;
                // Any other group number leaves the popup as it was.
                default:
                    return;
            }
        }


        /// <summary>
        /// Applies a popup choice. Selection -1 re-shows the creature already stored in
        /// GVars.Guardian with its stored range and range button. Selection 99 picks a random
        /// creature. Any other value becomes an index through GetSelectedId for the open group. A
        /// new choice resets the range to 20-49 and RangeSelection to 3, which is shown as range
        /// button 4 because of the +1.
        /// </summary>
        private void Popup_ReturnSelection(int Selection)
        {
            // With no group open (-1), only the random choice gets through, because -1 and slot
            // numbers need a group to map against.
            if ((GVars.Surrender.TownInPopup == -1) && (Selection != 99))
                return;

            int x;
            if (Selection == -1) {
                x = GVars.Guardian.Creature_Id;
                this.Creature_Input.Text = GVars.Guardian.Creature_RangeMin + " - " + GVars.Guardian.Creature_RangeMax;
                this.ColorRangeButtonText(GVars.Guardian.Creature_RangeSelection + 1);
            }
            else
            {
                // This branch also runs for 99. It briefly stores GetSelectedId's result, and the
                // block below then overwrites it with the random id.
                x = GetSelectedId(Selection);
                GVars.Guardian.Creature_Id = x;
                GVars.Guardian.Creature_RangeMin = 20;
                GVars.Guardian.Creature_RangeMax = 49;
                this.Creature_Input.Text = GVars.Guardian.Creature_RangeMin + " - " + GVars.Guardian.Creature_RangeMax;
                GVars.Guardian.Creature_RangeSelection = 3;
                this.ColorRangeButtonText(3 + 1);
            }

            if(Selection == 99) {
                x = GetRandomId();
                GVars.Guardian.Creature_Id = x;
                GVars.Guardian.Creature_RangeMin = 20;
                GVars.Guardian.Creature_RangeMax = 49;
                this.Creature_Input.Text = GVars.Guardian.Creature_RangeMin + " - " + GVars.Guardian.Creature_RangeMax;
                GVars.Guardian.Creature_RangeSelection = 3;
                this.ColorRangeButtonText(3 + 1);
            }

            this.Creature_Image.Visibility = Visibility.Visible;
            this.Creature_Name.Visibility = Visibility.Visible;
            // x indexes both Lang.Creature and GLists.CrData, so both must use the same creature
            // order and hold that index.
            this.Creature_Name.Text = Lang.Creature[x].Name;
            this.Creature_Image.Source = GLists.CrData[x].Image;
            this.Creature_Minus.Visibility = Visibility.Visible;
            this.Creature_Input.Visibility = Visibility.Visible;
            this.Creature_Plus.Visibility = Visibility.Visible;
            this.Grid_RangeButton1.Visibility = Visibility.Visible;
            this.Grid_RangeButton2.Visibility = Visibility.Visible;
            this.Grid_RangeButton3.Visibility = Visibility.Visible;
            this.Grid_RangeButton4.Visibility = Visibility.Visible;
            this.Grid_RangeButton5.Visibility = Visibility.Visible;
            this.Grid_RangeButton6.Visibility = Visibility.Visible;

            // CalcGuardians runs last, once GVars.Guardian already holds the new id and range and
            // the page shows them.
            this.ds_Popup.Visibility = Visibility.Hidden;

            this.CalcGuardians();
        }


        /// <summary>
        /// Reverses the layout of Popup_TownChanged: it maps a slot number to the CrData index of
        /// the image placed there. For groups 0-8, 0-11 map straight through, while 13 and 14 drop
        /// by one because slot 41 is empty there. For example, group 2 with selection 13 gives
        /// 28+12 = 40, the image in slot 42.
        /// </summary>
        private int GetSelectedId(int Selection)
        {
            int Base;
            switch (GVars.Surrender.TownInPopup)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    if (GVars.Surrender.TownInPopup == 0) { Base = 0; } else { Base = GVars.Surrender.TownInPopup * 14; }
                    if ((Selection == 13) || (Selection == 14)) { return Base + Selection - 1; }
                    return Base + Selection;
                case 9:
                    Base = 126;
                    // In group 9, selection 12 is slot 41 with image 132. This test must come
                    // before the >5 test, which would otherwise return 139. Selections 13 and 14
                    // give 139 and 140, 6-11 skip past 132 (7 gives 134), and 0-5 give 126-131.
                    if (Selection == 12) { return 132; }
                    if ((Selection == 13) || (Selection == 14)) { return Base + Selection; }
                    if (Selection > 5) { return Base + Selection + 1; }
                    return Base + Selection;
                case 10:
                    Base = 141;
                    // Groups 10 and 11 load in slot order, so the selection is a plain offset from
                    // the group start, e.g. 3 in group 11 gives 160.
                    return Base + Selection;
                case 11:
                    Base = 157;
                    return Base + Selection;
                default:
                    // With no group open (-1) or an unknown group number, the result is creature
                    // 0.
                    return 0;
            }
        }

        /// <summary>
        /// Seeds a new Random with the current millisecond (0-999) and returns 0-174 inclusive.
        /// That is the same contiguous span the popup groups cover: 0-125 for groups 0-8, then
        /// 126-174 for groups 9-11.
        /// </summary>
        private int GetRandomId() {
            var x = new System.Random(System.DateTime.Now.Millisecond);
            return x.Next(0,175);
        }


        private void Right_Click_Inside_Popup(object sender, MouseButtonEventArgs e)
        {
        }


        /// <summary>
        /// With GVars.Guardian.K set, drops the ones digit and shows thousands with a k suffix. For
        /// example, 12345 becomes 1234.5, floored to 1234, times 10 is 12340, divided by 1000 gives
        /// 12.34k, and 7 gives 0k. Zero always returns a bare 0. The separator follows the current
        /// culture because ToString gets no format provider.
        /// </summary>
        private string ConvertToK(int Number)
        {
            if (Number == 0) { return "0"; }
            if (GVars.Guardian.K)
                return ((System.Math.Floor(Number / 10d) * 10) / 1000).ToString() + "k";

            return Number.ToString();
        }


        /// <summary>
        /// Selects the whole text when a box gains focus, so typing replaces it. Marking the event
        /// handled stops it from routing further.
        /// </summary>
        private void TextField_GotFocus(object sender, RoutedEventArgs e)
        {
            var txt = sender as TextBox;
            if (txt == null)
                return;
            e.Handled = true;
            txt.Focus();
            txt.SelectAll();
        }


        /// <summary>
        /// Works with TextField_GotFocus. A click on a box without keyboard focus is consumed and
        /// focus is set in code, so the press does not place a caret over the select-all. Once the
        /// box has focus, clicks pass through and position the caret as usual.
        /// </summary>
        private void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            var txt = sender as TextBox;
            if (txt == null || txt.IsKeyboardFocusWithin)
                return;
            e.Handled = true;
            txt.Focus();
        }


        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled discards the typed text whenever it contains any character outside
            // 0-9. For example, "5" goes through, while "5a" or "-" is dropped whole.
            e.Handled = System.Text.RegularExpressions.Regex.IsMatch(e.Text, "[^0-9]+");
        }

        /// <summary>
        /// Enter in g_Search_Input adds from the search results only when at least one result
        /// exists; otherwise the key does nothing. After adding, the search text is selected again
        /// so the next typing replaces it, and GuardsModifiersChanged runs after AddGoodie.
        /// </summary>
        private void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            if (((sender as TextBox).Name == "g_Search_Input") && (e.Key == Key.Return))
            {
                if (GLists.SearchResultList.Count >= 1)
                {
                    this.AddGoodie("FromSearch", 0);
                    this.g_Search_Input.SelectAll();
                    this.GuardsModifiersChanged();
                }
            }
        }

    }

}
