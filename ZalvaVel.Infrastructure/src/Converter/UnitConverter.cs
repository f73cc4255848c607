/*
 * WPF one-way binding converter that turns a dictionary code into its display name by looking it
 * up in the shared Global.Instance.Dict list.
 */
using ZalvaVel.Common.Views.Modules;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
namespace ZalvaVel.Infrastructure.Converter
{
    public class UnitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }
            string vStr = value.ToString();
            if (string.IsNullOrEmpty(vStr))
            {
                return string.Empty;
            }
            // Compares the code's string form against CodeId and takes the first match's Name; a
            // null, empty or unmatched code shows as an empty string.
            var l = Global.Instance.Dict.Where<DictCodeDesc>(d => d.CodeId == vStr);
            //根据Code获取对应的内容
            if (l != null && l.Any())
            {
                return l.ElementAt(0).Name;
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
