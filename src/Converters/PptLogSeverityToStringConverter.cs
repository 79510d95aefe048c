/*
 * Turns a log severity into the text shown for it in a bound view, taking the words for Info,
 * Error and Warning from the resource strings; it only converts one way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Quarovan.PipingDoorlatendheidRekentool.app.Properties;
using Quarovan.PipingPermeabilityTool.PptKernel.Domain;

namespace Quarovan.PipingDoorlatendheidRekentool.app.Converters
{
    /// <inheritdoc />
    [ValueConversion(typeof(PptLogSeverity), typeof(string))]
    public class PptLogSeverityToStringConverter : IValueConverter
    {
        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value gives null rather than reaching the cast below.
            if (value == null)
            {
                return null;
            }

            switch ((PptLogSeverity) value)
            {
                case PptLogSeverity.Info:
                    return Resources.PptLogSeverityToStringConverter_Convert__Info_;
                case PptLogSeverity.Error:
                    return Resources.PptLogSeverityToStringConverter_Convert__Fout_;
                case PptLogSeverity.Warning:
                    return Resources.PptLogSeverityToStringConverter_Convert__Waarschuwing_;
                // None shows as a blank cell.
                case PptLogSeverity.None:
                    return string.Empty;
                default:
                    // Any other member falls back to its enum name; a number outside the enum
                    // gives null from Enum.GetName.
                    return Enum.GetName(typeof(PptLogSeverity), value);
            }
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Text edited in the view is never turned back into a severity.
            return null;
        }
    }
}
