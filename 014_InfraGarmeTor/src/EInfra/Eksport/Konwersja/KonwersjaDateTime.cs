/*
 * Writes a date as year/month/day inside single quotes; the slashes are literal, not the culture's
 * separator, and the time is dropped.
 */
using System;

namespace Infra.GarmeTor.EInfra.Eksport.Konwersja
{
    public class KonwersjaDateTime : IKonwersja
    {
        public const string FormatDatyEInfra = "\"'\"yyyy'/'MM'/'dd\"'\"";
        public string DajWartoscEksport(Object wartosc)
        {

            string strWartosc;
            strWartosc = ((DateTime)wartosc).ToString(FormatDatyEInfra);
            return strWartosc;

        }

    }
}
