/*
 * Holds two one-way WPF binding converters, and calling ConvertBack on either throws
 * NotSupportedException. The first shows an element only when it is bound to a non-empty string.
 * The second formats a TimeSpan as a duration text, with options supplied through a
 * semicolon-separated ConverterParameter.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Converters
{
    [ValueConversion(typeof (string), typeof (System.Windows.Visibility))]
    public class StringToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, an empty string and any non-string value all give Hidden, which keeps the
            // element's layout space, unlike Collapsed.
            if (value is string && !string.IsNullOrEmpty(value as string))
                return System.Windows.Visibility.Visible;
            return System.Windows.Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    public class TimeSpanToStringConverter : IValueConverter
    {
        /// <summary>
        /// These settings are overwritten by any Convert call that passes a parameter and keep
        /// their values otherwise, so a later binding on the same instance without a parameter uses
        /// the last ones set.
        /// </summary>
        private string undefinedValueString = "--:--:--";
        private int minSeconds;

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // TimeSpan -> String
            var p = parameter as string;
            // Expected form is "MinSeconds=30;UndefinedValueString=n/a". An unknown key, a
            // repeated key, a pair without '=' or a non-integer MinSeconds throws instead of
            // converting.
            if (p != null)
                foreach (var x in p.Split(';').Select(x => x.Split('=')).ToDictionary(x => x[0], x => x[1]))
                    switch (x.Key)
                    {
                        case "MinSeconds":
                            minSeconds = int.Parse(x.Value);
                            break;
                        case "UndefinedValueString":
                            undefinedValueString = x.Value;
                            break;
                        default:
                            throw new ArgumentException("Unknown converter parameter " + x.Key);
                    }
            TimeSpan ts;
            if (value is TimeSpan)
                ts = (TimeSpan) value;
            else
                return undefinedValueString;
            // TimeSpan.MaxValue, like a non-TimeSpan value, is shown as the undefined text.
            if (ts == TimeSpan.MaxValue)
                return undefinedValueString;
            // With MinSeconds 30, a 12-second span gives "less than 30 s"; the default of 0 lets
            // every non-negative span through.
            if (ts.TotalSeconds < minSeconds)
                return $"less than {minSeconds} s";
            // Any span of at least one whole day is shown in days with one decimal, e.g. 36 hours
            // gives "1.5 days".
            if (ts.Days > 0)
                return $"{ts.TotalDays:0.0} days";
            // Shorter spans are rounded to whole seconds first, e.g. 1:02:03.6 gives "01:02:04".
            return TimeSpan.FromSeconds(Math.Round(ts.TotalSeconds)).ToString("hh\\:mm\\:ss");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
