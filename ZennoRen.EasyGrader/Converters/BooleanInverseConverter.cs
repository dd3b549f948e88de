/*
 * Inverts a boolean in both binding directions; input passes through System.Convert.ToBoolean, so
 * "True" strings and numbers work, and null counts as false and returns true.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZennoRen.EasyGrader.Converters
{
    /// <summary>
    /// Boolean inverse converter.
    /// </summary>
    public class BooleanInverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !System.Convert.ToBoolean(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !System.Convert.ToBoolean(value);
        }
    }
}
