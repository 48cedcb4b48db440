/*
 * Display settings with their defaults: a vertical fraction of 0.1, a centred horizontal fraction
 * of 0.5, and a font size of 50.
 */
namespace SubtitlesShower
{
    public class ViewSettings
    {
        public double VerticalAlignment { get; set; }
        public double HorizontalAlignment { get; set; }
        public int FontSize { get; set; }

        public ViewSettings()
        {
            VerticalAlignment = 0.1;
            HorizontalAlignment = 0.5;
            FontSize = 50;
        }
    }
}
