/*
 * Turns a tree item's nesting level into an indent of 15 per level, so level 2 gives 30, and any
 * value that is not an int counts as level 0.
 */
using System;
using System.Windows.Data;

namespace MailChat
{
    public class LevelToMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int iLevel = 0;

            if (value is int)
                iLevel = (int)value;

            return iLevel * 15;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
