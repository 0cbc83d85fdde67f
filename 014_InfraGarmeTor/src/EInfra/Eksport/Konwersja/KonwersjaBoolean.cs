/*
 * Writes true as 1 and false as 0; the value must be a boxed bool, since the cast throws for any
 * other type.
 */
using System;

namespace Infra.GarmeTor.EInfra.Eksport.Konwersja
{
    public class KonwersjaBoolean : IKonwersja
    {
        public string DajWartoscEksport(Object wartosc)
        {
            string strWartosc;
            if ((bool)wartosc)
            {
                strWartosc = "1";
            }
            else
            {
                strWartosc = "0";
            }

            return strWartosc;
        }
    }
}
