/*
 * Under the invariant culture no thousands separator appears and the decimal's scale is kept, so
 * 1.50m is written as 1.50.
 */
using System;
using System.Globalization;

namespace Infra.GarmeTor.EInfra.Eksport.Konwersja
{
    public class KonwersjaDecimal : IKonwersja
    {
        public string DajWartoscEksport(Object wartosc)
        {

            string strWartosc;
            //Konwersja na kropkę wymagana przez E-Usługi
            strWartosc = ((decimal)wartosc).ToString(NumberFormatInfo.InvariantInfo);

            return strWartosc;

        }

    }
}
