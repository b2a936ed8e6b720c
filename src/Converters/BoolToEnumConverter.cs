/*
 * Compares a bool with the bool parsed from the converter parameter, so the binding yields true
 * only when the two match, in both directions.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace SkuGenerator.Converters
{
    public class BoolToEnumConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter must be text such as "True" or "false", because bool.Parse throws on
            // anything else.
            var param = bool.Parse(parameter.ToString());

            if (value == null)
            {
                return false;
            }

            return ((bool)value == param);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                  CultureInfo culture)
        {
            var param = bool.Parse(parameter.ToString());

            return ((bool)value == param);
        }

        #endregion
    }
}
