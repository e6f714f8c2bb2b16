using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Rendario.Applications.Perseus.Base.Types;


namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Converters
{
    /// <summary>
    /// Converts range to string.
    /// </summary>
    public class RangeToStringConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets a value indicating whether [merge same numbers].
        /// </summary>
        /// <value><c>true</c> if [merge same numbers]; otherwise, <c>false</c>.</value>
        public bool MergeSameNumbers
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the separator.
        /// </summary>
        /// <value>The separator.</value>
        public string Separator
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the offset.
        /// </summary>
        /// <value>The offset.</value>
        public int Offset
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the empty value.
        /// </summary>
        /// <value>The empty value.</value>
        public string NoValues
        {
            get;
            set;
        }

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
            // NoValues is shown for null, for a value that is not a sequence of int limits, and
            // for an empty sequence.
            string ret = this.NoValues;

            IEnumerable<Limits<int>> ranges = value as IEnumerable<Limits<int>>;
            if (ranges != null && ranges.Any())
            {
                ret = string.Join(", ", ranges.Select(t =>
                {
                    // With merging on, a range whose ends are equal is shown as one number;
                    // otherwise both ends are shown even when equal.
                    if (!this.MergeSameNumbers || (t.Min != t.Max))
                    {
                        // Offset is added to both ends before display, for example Min 0, Max 4,
                        // Offset 1 and Separator "-" give "1-4". Ranges are joined with ", ".
                        return (t.Min+Offset).ToString() + Separator + (t.Max + Offset).ToString(); 
                    }
                    return (t.Min + Offset).ToString();
                }));
            }
            return ret;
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
