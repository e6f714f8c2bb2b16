/*
 * Converts between a long array and comma-separated text, using the same steps as the int version.
 * Values are joined with ", " for display. The text is split on commas and parsed back, and the
 * result is an array only if every segment parses.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Converters;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

public class LongArrayTypeConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
        if (value == null) {
            return string.Empty;
        }
        if (value.GetType() == typeof(long[])) {
            IEnumerable<string> stringOutput = ((long[])value).Select((x) => x.ToString());

            return string.Join(", ", stringOutput);
        } else if (value.GetType() == typeof(object[])) {
            // Only the string elements of an object array are joined, and other elements are
            // skipped.
            string[] stringOutput = ((object[])value).OfType<string>().ToArray();

            return string.Join(", ", stringOutput);
        } else {
            return value;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
        if (value == null) {
            // Null gives a boxed int 0, not a long or an array.
            return (int)0;
        }

        // Input that is not a string gets this one-element array {0}.
        long[] returnValue = new long[1];
        if (value is String) {
            bool convert = true;
            // Blank segments vanish, so "9000000000,,1" gives {9000000000, 1}. The first value is
            // above the int range and is kept as a long.
            string[] splittedString = ((string)value).Trim().Split(',').Where((x) => x.Trim() != string.Empty).ToArray();
            var number = new List<long>();
            foreach (var str in splittedString) {
                if (str.Trim() != string.Empty)
                    if (long.TryParse(str.Trim(), out var val)) {
                        number.Add(val);
                    } else {
                        convert = false;
                        break;
                    }
            }

            if (convert) {
                return number.ToArray();
            } else {
                // If any segment fails to parse, such as in "1,a", the result is the segments
                // {"1", "a"}.
                return splittedString;
            }
        } else {
            return returnValue;
        }
    }
}
