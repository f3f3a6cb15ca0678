/*
 * Restores the heroes settings page from the shared GVars.Heroes values once its controls exist.
 * Boolean options show or hide their own check mark. Numbered options move a single check mark
 * onto the grid row of the chosen entry. The stored class is then passed to ClassSelected.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace h3assist
{
    public partial class PageHeroes : Page
    {
        readonly string[] heroSpeeds = new[] { "1500", "1560", "1578", "1630", "1641", "1700", "1711", "1760", "1848" };

        public PageHeroes()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because it reads the named XAML controls,
            // which are only created there.
            this.SetInitialChoices();
        }

        void SetInitialChoices()
        {
            this.SetUiStrings();

            if (GVars.Heroes.MapType)
                H_MapType_Check.Visibility = Visibility.Visible;
            else
                H_MapType_Check.Visibility = Visibility.Hidden;

            // Sort values 0 to 2 map to rows 3 to 5, so 1 puts the mark on row 4; any other value
            // leaves the mark's row unchanged.
            switch (GVars.Heroes.Sort)
            {
                case 0: Grid.SetRow(H_Sort_Check, 3); break;
                case 1: Grid.SetRow(H_Sort_Check, 4); break;
                case 2: Grid.SetRow(H_Sort_Check, 5); break;
            }

            if (GVars.Heroes.Good) // Good is true
                H_Good_Check.Visibility = Visibility.Visible;
            else                  // Good is false
                H_Good_Check.Visibility = Visibility.Hidden;

            // Precision uses the same mapping offset to rows 9 to 11, so 2 gives row 11.
            switch (GVars.Heroes.Precision)
            {
                case 0: Grid.SetRow(H_Precision_Check, 9); break;
                case 1: Grid.SetRow(H_Precision_Check, 10); break;
                case 2: Grid.SetRow(H_Precision_Check, 11); break;
            }
            ClassSelected(GVars.Heroes.CurrentClass);
        }

    }
}
