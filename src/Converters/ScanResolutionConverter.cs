using System;
using System.Collections.Generic;
using System.Windows.Data;
using Rendario.Applications.SAL;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Converters
{
    /// <summary>
    /// Converts a <seealso cref="ScanResolution"/> to and from its corresponding 
    /// "width x height" string. If the value provided cannot be converted,
    /// an empty string is returned.
    /// </summary>
    [ValueConversion(typeof(ScanResolution), typeof(String))]
    public class ScanResolutionConverter : IValueConverter
    {
        /// <summary>
        /// the dimension separator.
        /// </summary>
        private const string DimSeparator = "x";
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
            // A single resolution gives one string; a sequence gives a list of strings in the same
            // order.
            if (value is ScanResolution)
            {
                return ScanResolutionConverter.FormatResolution((ScanResolution)value);
            }
            else if (value is IEnumerable<ScanResolution>)
            {
                List<String> formattedResolutions = new List<string>();
                foreach (ScanResolution resolution in value as IEnumerable<ScanResolution>)
                {
                    formattedResolutions.Add(ScanResolutionConverter.FormatResolution(resolution));
                }
                return formattedResolutions;
            }
            // Null and any other type give an empty string, not null.
            return string.Empty;
        }

        /// <summary>
        /// Formats the resolution.
        /// </summary>
        /// <param name="res">The resolution.</param>
        /// <returns>The equivalent sting.</returns>
        private static string FormatResolution(ScanResolution res)
        {
            // The placeholders are ordered width, separator, height, so 1024 by 768 gives "1024 x
            // 768".
            return string.Format("{0} {2} {1}", res.Width, res.Height, ScanResolutionConverter.DimSeparator);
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
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string str = value as string;
            if (str != null)
            {
                try
                {
                    // Splitting on "x" leaves spaces around each part; int.Parse accepts leading
                    // and trailing white space, so "1024 x 768" parses. An uppercase "X" is not a
                    // separator.
                    string[] split = str.Split(new string[] { ScanResolutionConverter.DimSeparator }, StringSplitOptions.RemoveEmptyEntries);
                    // Any count other than two parts, such as "1024" or "1x2x3", gives null.
                    if (split.Length == 2)
                    {
                        // Non-numeric or overflowing parts make int.Parse throw, which the catch
                        // below turns into a null result.
                        return new ScanResolution(int.Parse(split[0]), int.Parse(split[1]));
                    }
                }
                catch
                {
                    // quiet exception.
                }
            }
            return null;
        }
    }
}
