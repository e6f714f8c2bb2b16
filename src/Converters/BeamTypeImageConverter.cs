using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Rendario.Common.Metadata;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Converters
{
    /// <summary>
    /// Converts a <seealso cref="BeamType"/> to and/or from a relative OS path to its corresponding 
    /// image. If the value provided cannot be converted, null is returned.
    /// </summary>
    [ValueConversion(typeof(BeamType), typeof(String))]
    public class BeamTypeImageConverter : IValueConverter
    {
        /// <summary>
        /// The Electron icon.
        /// </summary>
        public const string ElectronImageSource = "/Rendario.Applications.Perseus.Plugin.SEM.Views;component/Images/Electron.png";
        
        /// <summary>
        /// The Ion icon.
        /// </summary>
        public const string IonImageSource = "/Rendario.Applications.Perseus.Plugin.SEM.Views;component/Images/Ion.png";

        /// <summary>
        /// The infrared icon
        /// </summary>
        public const string InfraredSource = "/Rendario.Applications.Perseus.Plugin.SEM.Views;component/Images/Infrared.png";

        /// <summary>
        /// The optical camera icon
        /// </summary>
        public const string OpticalSource = "/Rendario.Applications.Perseus.Plugin.SEM.Views;component/Images/Optical.png";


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
            // A single beam gives one path string; a sequence of beams is handled next and gives a
            // list.
            if (value != null && value is BeamType)
            {
                return BeamTypeImageConverter.FormatBeamType((BeamType)value);
            }
            else if (value is IEnumerable<BeamType>)
            {
                List<String> paths = new List<string>();
                // Each beam is mapped in order, so the list keeps the order and length of the
                // input, duplicates included.
                foreach (BeamType beam in value as IEnumerable<BeamType>)
                {
                    paths.Add(BeamTypeImageConverter.FormatBeamType(beam));
                }
                return paths;
            }
            else
            {
                // Null or any other type gives null, which the binding treats as no image.
                return null;
            }
        }

        /// <summary>
        /// Formats the beam type.
        /// </summary>
        /// <param name="beam">The beam.</param>
        /// <returns>The formated string</returns>
        public static string FormatBeamType(BeamType beam)
        {
            // Each beam maps to a pack URI of an image resource in this assembly, so renaming the
            // assembly or moving an image breaks these paths.
            if(beam ==  BeamType.Electron)
            {
                return BeamTypeImageConverter.ElectronImageSource;
            }
            else if(beam == BeamType.Ion)
            {
                return BeamTypeImageConverter.IonImageSource;
            }
            else if (beam == BeamType.Infrared)
            {
                return BeamTypeImageConverter.InfraredSource;
            }
            else if (beam == BeamType.Optical)
            {
                return BeamTypeImageConverter.OpticalSource;
            }
            else
            {
                // Any other beam, such as None, gives this plain text instead of a path, and an
                // image bound to it will find no image.
                return "Uknown";
            }
        }

        /// <summary>
        /// Parses the beam type.
        /// </summary>
        /// <param name="beam">The beam.</param>
        /// <returns>The formated BeamType</returns>
        public static BeamType ParseBeamType(string beam)
        {
            // Only an exact match of one of the four paths maps back to a beam; the text returned
            // for an unknown beam and any other string give None.
            switch (beam)
            {
                case BeamTypeImageConverter.ElectronImageSource:
                    return BeamType.Electron;

                case BeamTypeImageConverter.IonImageSource:
                    return BeamType.Ion;

                case BeamTypeImageConverter.InfraredSource:
                    return BeamType.Infrared;

                case BeamTypeImageConverter.OpticalSource:
                    return BeamType.Optical;

                default:
                    return BeamType.None;
            }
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
            if (value != null)
            {
                // A non-string value makes this cast throw an InvalidCastException.
                return BeamTypeImageConverter.ParseBeamType((string)value);
            }
            return BeamType.None;
        }
    }

    /// <summary>
    /// Converter to convert double to text with %-sign.
    /// </summary>
    [ValueConversion(typeof(Double), typeof(String))]
    public class DoubleToStringWithPercentageConverter : IValueConverter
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
            if (value != null)
            {
                // The fraction is scaled to a percentage with the current culture's format, for
                // example 0.25 gives "25%". A value that is not a boxed double makes the cast
                // throw.
                return (100.0*(double)value).ToString() + "%";
            }
            return string.Empty;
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
            if (value != null && value is string)
            {
                NumberFormatInfo numberFormat = CultureInfo.CurrentCulture.NumberFormat;
                // Group separators are turned into decimal separators, so in an en-US culture
                // "1,5%" reads as 1.5; a real thousands separator gives a wrong value.
                string text = ((string)value).Replace(numberFormat.NumberGroupSeparator, numberFormat.NumberDecimalSeparator);
                // Only the leading run of digits and decimal separators is kept, so the "%" sign
                // and any text after it are dropped. A minus sign stops the run, so negative input
                // parses as empty and gives null.
                string number = new string(text.TakeWhile(c => char.IsDigit(c) || numberFormat.NumberDecimalSeparator.IndexOf(c) >= 0).ToArray());
                double newValue;
                if (double.TryParse(number, out newValue))
                {
                    // Turns the percentage back into a fraction, for example "25%" gives 0.25.
                    return newValue / 100.0;
                }
            }
            // Null, non-string or unparseable text gives null, and the binding then uses its null
            // value.
            return null;
        }
    }
}
