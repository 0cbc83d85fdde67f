/*
 * Unboxes to float, so only boxed Single values are accepted; very small values are written in
 * exponent form, e.g. 1E-07.
 */
using System;
using System.Globalization;

namespace Infra.GarmeTor.EInfra.Eksport.Konwersja
{
    public class KonwersjaSingle : IKonwersja
    {
        public string DajWartoscEksport(Object wartosc)
        {

            string strWartosc;
            //Konwersja na kropkę wymagana przez E-Usługi
            strWartosc = ((float)wartosc).ToString(NumberFormatInfo.InvariantInfo);

            return strWartosc;

        }

    }
}
