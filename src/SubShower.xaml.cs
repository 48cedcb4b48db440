/*
 * Display window that shows the current subtitle, bound to the view model passed in.
 */
using System.Windows;
using System.Windows.Controls;

namespace SubtitlesShower
{
    public partial class SubShower : Window
    {
        public SubShower(ViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
