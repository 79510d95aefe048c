using System;
using System.Globalization;
using System.Windows.Data;

namespace Quarovan.PipingDoorlatendheidRekentool.app.Converters
{
    /// <summary>
    /// NaN and non-double values show as an empty string; parsing back maps empty or unparsable
    /// text to NaN, which the validation rule then rejects.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class DoubleToStringConverter : IValueConverter
    {
        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //convert function
            var ret = string.Empty;
            try
            {
                var val = (double) value;
                if (!double.IsNaN(val))
                {
                    ret = val.ToString(CultureInfo.CurrentCulture);
                }
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // NumberStyles.Float with the current culture accepts the decimal separator, signs and
            // exponents as the user's locale writes them, but no group separator.
            if (double.TryParse((string) value, NumberStyles.Float, CultureInfo.CurrentCulture, out var d))
            {
                return d;
            }

            return double.NaN;
        }
    }
}
