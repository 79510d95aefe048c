/*
 * Checks that a bound parameter holds a number other than NaN, so text that
 * DoubleToStringConverter could not parse, which comes back as NaN, fails with a resource message.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using Quarovan.PipingDoorlatendheidRekentool.app.Properties;

namespace Quarovan.PipingDoorlatendheidRekentool.app.UserControls
{
    public class PptParameterValidation: ValidationRule
    {
        /// <inheritdoc />
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var val = GetBoundValue(value);
            try
            {
                // A null or non-double value makes this cast throw; the empty catch lets it fall
                // through to the failure result.
                if (!double.IsNaN((double)val))
                {
                    return ValidationResult.ValidResult;
                }
            }
            catch (Exception)
            {
            }

            return new ValidationResult(false,
                Resources.PptParameterValidation_Validate_Ongeldige_invoer__dit_moet_een_getal_zijn_);
        }

        private object GetBoundValue(object value)
        {
            // When given a BindingExpression, the value is read again from the source object's
            // property named by the binding path, using reflection; a missing data item or
            // property gives null, which fails.
            if (value is BindingExpression binding)
            {
                var dataItem = binding.DataItem;
                var name = binding.ParentBinding.Path.Path;
                return dataItem?.GetType().GetProperty(name)?.GetValue(dataItem, null); 
            }
            return value;
        }
    }
}
