/*
 * Invariant formatting adds no thousands separators; very small or large values come out in
 * exponent form, such as 1E-05.
 */
using System;
using System.Globalization;

namespace Infra.GarmeTor.EInfra.Eksport.Konwersja
{
    public class KonwersjaDouble : IKonwersja
    {
        public string DajWartoscEksport(Object wartosc)
        {

            string strWartosc;
            //Konwersja na kropkę wymagana przez E-Usługi
            strWartosc = ((double)wartosc).ToString(NumberFormatInfo.InvariantInfo);

            return strWartosc;

        }

    }
}
