/*
 * Converts between an int array and comma-separated text for editing. Convert joins the values
 * with ", ". ConvertBack splits the text and parses each segment, and it returns an int array only
 * when every segment parses.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Converters;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

public class IntArrayTypeConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
        if (value == null) {
            return string.Empty;
        }
        if (value.GetType() == typeof(int[])) {
            IEnumerable<string> stringOutput = ((int[])value).Select((x) => x.ToString());

            return string.Join(", ", stringOutput);
        } else if (value.GetType() == typeof(object[])) {
            string[] stringOutput = ((object[])value).OfType<string>().ToArray();

            return string.Join(", ", stringOutput);
        } else {
            return value;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
        if (value == null) {
            // Null input gives a boxed int 0, not an array.
            return (int)0;
        }

        int[] returnValue = new int[1];
        if (value is String) {
            bool convert = true;
            // Blank segments are dropped, so " 1, ,2 " gives {1, 2}. Each kept segment keeps its
            // spaces and is trimmed only for parsing.
            string[] splittedString = ((string)value).Trim().Split(',').Where((x) => x.Trim() != string.Empty).ToArray();
            var number = new List<int>();
            foreach (var str in splittedString) {
                if (str.Trim() != string.Empty)
                    if (int.TryParse(str.Trim(), out var val)) {
                        number.Add(val);
                    } else {
                        convert = false;
                        break;
                    }
            }

            if (convert) {
                return number.ToArray();
            } else {
                // At the first segment that fails to parse, the segments come back as a string
                // array, so "1, x" gives {"1", " x"}.
                return splittedString;
            }
        } else {
            // Any input that is not a string gives the one-element array {0}.
            return returnValue;
        }
    }
}
