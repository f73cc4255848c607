/*
 * Binding converter that turns a code value into its display name by looking it up in the shared
 * dictionary. It returns an empty string when the value is null, empty or unmatched, and
 * converting back is not supported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;

namespace ZalvaVel.Epc.EpcMain.Converter
{
    public class UnitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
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
            // The value's ToString() text is compared with CodeId by exact string equality, so an
            // int 3 matches only CodeId "3". If several entries share a code, the first in the
            // dictionary's order wins.
            IEnumerable<DictCodeDesc> entities = CommonGlobal.Instance.Dict.Where(d => d.CodeId == vStr);
            if (entities != null && entities.Any())
            {
                return entities.ElementAt(0).Name;
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
