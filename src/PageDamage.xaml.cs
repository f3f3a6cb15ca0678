/*
 * Code-behind for a WPF page whose constructor builds the page's content from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Security.Cryptography;
using h3assist.ClassLib;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using Storyboard = System.Windows.Media.Animation.Storyboard;
using DoubleAnimation = System.Windows.Media.Animation.DoubleAnimation;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;

namespace h3assist
{
    /// <summary>
    /// PageDamage.xaml에 대한 상호 작용 논리
    /// </summary>

    public partial class PageDamage : Page
    {
        public PageDamage()
        {
            // Named elements from the markup are assigned during this call, so any constructor
            // code that uses them must come after it.
            InitializeComponent();
        }
    }
}
