/*
 * Code-behind for the main window; it creates the view model that also drives the display window.
 */
using System.Windows;
using System.Windows.Controls;

namespace SubtitlesShower
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = new ViewModel();
        }
    }
}
