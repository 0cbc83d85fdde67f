using System;
using System.Data;

namespace Infra.GarmeTor.XKP.Pomocnicze
{
    public static class DataColumnExpressionBuilder
    {
        /// <summary>
        /// Zwraca datę w stringu w postaci krótkiej za pomocą obcięcia outputu funkcji ConvertToString
        /// </summary>
        public static String ShortDateString(DataColumn datetimecolumn)
        {
            // DataColumn.Expression text: it converts the date to a string, pads it with spaces,
            // and cuts it to the current culture's short-date length. This relies on the default
            // conversion starting with the short date.
            return @"SUBSTRING (CONVERT ([" + datetimecolumn.ColumnName.Replace("\\", "\\\\").Replace("]", "\\]") + "],'System.String')+'"
            + " ".PadLeft(XKPDate.ShortDateStringLength) + "',1," + XKPDate.ShortDateStringLength.ToString() + ")";
        }

    }
}
