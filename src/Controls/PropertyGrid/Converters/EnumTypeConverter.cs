/*
 * Builds the list of choices for an enum value. values[0] is the current value, whose type
 * supplies all of its members, and values[1] is a dictionary of members to hide, keyed by enum
 * type.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Converters;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

public class EnumTypeConverter : IMultiValueConverter {
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
        var hiddenValues = values[1] as Dictionary<Type, List<object>>;
        var enums = Enum.GetValues(values[0].GetType()).Cast<object>().ToList();
        if (hiddenValues.ContainsKey(values[0].GetType())) {
            // Except drops the hidden members by equality and keeps the declared order of the
            // rest.
            enums = enums.Except(hiddenValues[values[0].GetType()]).ToList();
        }

        return enums.ToArray();
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
        throw new NotImplementedException();
    }
}
