/*
 * Converts a boolean binding into a text flow direction and back: true maps to right-to-left and
 * false maps to left-to-right.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace SubtitlesShower
{
    public class BoolToFlowDirectionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws if the bound value is null or not a bool.
            if ((bool)value) return FlowDirection.RightToLeft;
            else return FlowDirection.LeftToRight;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => (FlowDirection)value == FlowDirection.RightToLeft;
    }
}
