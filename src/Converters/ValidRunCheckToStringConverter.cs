/*
 * Shows a boolean run outcome as the resource text for passed or failed; a null value gives an
 * empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Quarovan.PipingDoorlatendheidRekentool.app.Properties;

namespace Quarovan.PipingDoorlatendheidRekentool.app.Converters
{
    [ValueConversion(typeof(bool), typeof(string))]
    public class ValidRunCheckToStringConverter : IValueConverter
    {
        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // ViewResult uses the same two resource strings for its copied text, so the screen and
            // the clipboard agree.
            return (bool) value ? Resources.ValidRunCheckToStringConverter_Convert_Geslaagd : Resources.ValidRunCheckToStringConverter_Convert_Mislukt;
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
