using System;

namespace Infra.GarmeTor.EInfra.Eksport.Konwersja
{
    public class KonwersjaString : IKonwersja
    {
        public string DajWartoscEksport(Object wartosc)
        {

            string strWartosc;
            // A Char value is not a string, so it is turned into a one-character string here.
            var str = wartosc is char ? wartosc.ToString() : wartosc as string;
            if (str == null)
            {
                strWartosc = "null";
            }
            else
            {
                // Quotes the text and doubles each inner apostrophe. For example, O'Neil becomes
                // 'O''Neil'. Commas and line breaks are written as they are.
                strWartosc = "'"+str.Replace("'", "''")+"'";
            }

            return strWartosc;

        }

    }
}
