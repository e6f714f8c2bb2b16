using System;
using System.Windows.Data;
using System.Windows.Media;
using Plugin.SEM.Interfaces.Enums;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Converters
{
    /// <summary>
    /// Converts autofunction result to color.
    /// </summary>
    public class AutofunctionResultToColorConverter : IValueConverter
    {
        /// <summary>
        /// Converts a value. 
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, any other type, and any enum value not listed below all fall through to white.
            if (value != null && value is AutofunctionResult)
            {
                switch ((AutofunctionResult)value)
                {
                    // Undefined shows green, not a neutral colour.
                    case AutofunctionResult.Undefined:
                    {
                        return Brushes.LightGreen;
                    }
                    // UnknownError and Error share the same red, so the colour alone cannot tell
                    // them apart.
                    case AutofunctionResult.UnknownError:
                    {
                        return Brushes.Red;
                    }
                    case AutofunctionResult.Error:
                    {
                        return Brushes.Red;
                    }
                    case AutofunctionResult.Functional:
                    {
                        return Brushes.Orange;
                    }
                    // Missing gives the same white as the fallback, so it looks the same as an
                    // unset or unlisted value.
                    case AutofunctionResult.Missing:
                    {
                        return Brushes.White;
                    }
                    case AutofunctionResult.NotFunctionalOpticsNotHeated:
                    {
                        return Brushes.DodgerBlue;
                    }
                }
            }

            return Brushes.White;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <exception cref="System.NotImplementedException">Always thrown; converting back is not supported.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
