/*
 * Three WPF binding converters map enum values to bool for check boxes and radio buttons, and map
 * back by parsing member names into the binding's target enum type. BoolConverter uses the fixed
 * members "Yes" and "No". The other two converters take the member names from the converter
 * parameter.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Converters
{
    /// <summary>
    /// Yes/No enum to bool converter
    /// </summary>
    public class BoolConverter : IValueConverter
    {
       
        /// <summary>
        /// Compares the text of the value, so any value whose ToString() is exactly "Yes" gives
        /// true and every other value gives false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString() == "Yes" ? true : false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound control must supply a bool; true parses "Yes" and false parses "No" into
            // targetType, so that enum needs both members.
            bool isOn = (bool)value;
            if (isOn)
            {
                return Enum.Parse(targetType, "Yes");
            }
            return Enum.Parse(targetType, "No");
        }
    }

    /// <summary>
    /// Enum to radio value converter
    /// </summary>
    public class EnumValueConverter:IValueConverter
    {     

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A radio is checked only when the bound value's text equals the parameter text, e.g.
            // value Left with parameter "Left" gives true.
            if (value.ToString() == parameter.ToString())
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {            
            // Only the radio being checked writes back; the parameter names the enum member to
            // store.
            if (!(bool)value)
            {
                return Binding.DoNothing;
            }
            return Enum.Parse(targetType, parameter.ToString());
        }
    }

    /// <summary>
    /// An enum converter that is working with bool types too.
    /// </summary>
    public class BoolEnumValueConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter holds two member names split on '|', e.g. "Top|Bottom"; only the first
            // name counts as checked.
            string[] parameterValue = parameter.ToString().Split('|');
            if (value.ToString() == parameterValue[0])
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // For "Top|Bottom", true parses Top and false parses Bottom, so unlike
            // EnumValueConverter an unchecked box also writes a value.
            string[] parameterValue = parameter.ToString().Split('|');
            if ((bool)value)
            {
                return Enum.Parse(targetType, parameterValue[0]);
            }
            return Enum.Parse(targetType, parameterValue[1]);
        }
    }
}
