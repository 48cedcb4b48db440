using System.Windows;

namespace SubtitlesShower
{
    public partial class App : Application
    {
    }
}
