using System.Windows;

namespace h3assist
{
    public partial class App : Application
    {
    }
}
