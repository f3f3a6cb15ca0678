/*
 * Code-behind for an about page: it shows one of two images chosen at random on construction,
 * toggles a donate popup, copies text box contents to the clipboard, selects all of a text box's
 * text when it gets focus, and opens hyperlinks by starting a process. The two text box handlers
 * work as a pair, so a first click selects all of the text instead of placing the caret.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;

namespace h3assist
{
    /// <summary>
    /// Interaction logic for PageAbout.xaml
    /// </summary>
    public partial class PageAbout : Page
    {

        public PageAbout()
        {
            InitializeComponent();
            // Field initializers run before this body, so rnd already exists here.
            SetRitoImage();
        }

        /// <summary>
        /// Seeded from the current millisecond (0–999), so only 1000 distinct sequences are
        /// possible.
        /// </summary>
        Random rnd = new Random(DateTime.Now.Millisecond);
        #region Button Click events

        private void Left_Click(object sender, MouseButtonEventArgs e)
        {
            // Dispatches on the clicked button's Name; a name with no case does nothing. Copy1 to
            // Copy7 each copy the text box with the matching number.
            switch ((sender as Button).Name)
            {
                case "Donate":
                    // Any state other than Hidden, including Collapsed, goes to Hidden.
                    if (Popup_Donate.Visibility == Visibility.Hidden)
                       Popup_Donate.Visibility = Visibility.Visible;
                    else
                        Popup_Donate.Visibility = Visibility.Hidden;
                    break;
                case "Copy1":
                    System.Windows.Clipboard.SetText(Tb1.Text);
                    break;
                case "Copy2":
                    System.Windows.Clipboard.SetText(Tb2.Text);
                    break;
                case "Copy3":
                    System.Windows.Clipboard.SetText(Tb3.Text);
                    break;
                case "Copy4":
                    System.Windows.Clipboard.SetText(Tb4.Text);
                    break;
                case "Copy5":
                    System.Windows.Clipboard.SetText(Tb5.Text);
                    break;
                case "Copy6":
                    System.Windows.Clipboard.SetText(Tb6.Text);
                    break;
                case "Copy7":
                    System.Windows.Clipboard.SetText(Tb7.Text);
                    break;

              }

        }

        #endregion

        #region COPYING WITH SELECTION AND WITHOUT
        private void TextField_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox senderedtext = sender as TextBox;

            if (senderedtext != null)
            {
                // Marking the event handled stops it from routing further.
                e.Handled = true;
                senderedtext.Focus();
                senderedtext.SelectAll();
            }
        }

        private void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            TextBox senderedtext = sender as TextBox;

            if (senderedtext != null)
            {
                // Only a click on an unfocused box is swallowed, so the caret is not placed. Focus
                // then raises GotFocus, which selects all; later clicks behave normally.
                if (!senderedtext.IsKeyboardFocusWithin)
                {
                    e.Handled = true;
                    senderedtext.Focus();
                }
            }
        }
        #endregion

        void SetRitoImage()
        {
            // Next(1, 4) returns 1, 2 or 3, so image 55 shows about one time in three and image 56
            // otherwise.
            if (rnd.Next(1, 4) == 1)
                ab_rito.Source = (ImageSource)GLists.MainImageList[55];
            else
                ab_rito.Source = (ImageSource)GLists.MainImageList[56];
        }


        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo(e.Uri.AbsoluteUri);
            Process.Start(sInfo);
            // Handled stops further routing of the request.
            e.Handled = true;
        }
    }
}
