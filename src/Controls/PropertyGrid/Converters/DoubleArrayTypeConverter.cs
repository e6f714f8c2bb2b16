namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Converters;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

/// <summary>
/// Shows a double array as comma-separated text and parses edited text back.
/// </summary>
public class DoubleArrayTypeConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
        if (value == null) {
            return string.Empty;
        }
        if (value.GetType() == typeof(double[])) {
            // The invariant culture keeps the decimal point apart from the comma that separates
            // the values, whatever the user's culture. For example, {1.5, 2} gives "1.5, 2".
            IEnumerable<string> stringOutput = ((double[])value).Select((x) => x.ToString(CultureInfo.InvariantCulture));

            return string.Join(", ", stringOutput);
        } else if (value.GetType() == typeof(object[])) {
            string[] stringOutput = ((object[])value).OfType<string>().ToArray();

            return string.Join(", ", stringOutput);
        } else {
            return value;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
        // A null value yields the double 0, not an array.
        if (value == null) {
            return (double)0;
        }

        double[] returnValue = new double[1];
        if (value is String) {
            bool convert = true;
            // Empty segments are dropped: " 1, ,2 " gives {1, 2}. The text is split before
            // parsing, so "1,5" always gives {1, 5}. Each number is read in the invariant culture,
            // as Convert writes it.
            string[] splittedString = ((string)value).Trim().Split(',').Where((x) => x.Trim() != string.Empty).ToArray();
            var number = new List<double>();
            foreach (var str in splittedString) {
                if (str.Trim() != string.Empty)
                    if (double.TryParse(str.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var val)) {
                        number.Add(val);
                    } else {
                        convert = false;
                        break;
                    }
            }

            // A single unparsable segment returns all segments as strings instead of numbers.
            if (convert) {
                return number.ToArray();
            } else {
                return splittedString;
            }
        } else {
            return returnValue;
        }
    }
}
