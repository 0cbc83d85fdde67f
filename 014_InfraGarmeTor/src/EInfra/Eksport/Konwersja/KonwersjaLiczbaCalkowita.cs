/*
 * Relies on the value's own ToString, which writes integers as plain digits without group
 * separators.
 */
namespace Infra.GarmeTor.EInfra.Eksport.Konwersja
{
    public class KonwersjaLiczbaCalkowita : IKonwersja
    {
        public string DajWartoscEksport(object wartosc)
        {

            string strWartosc;
            strWartosc = wartosc.ToString();

            return strWartosc;

        }
    }
}
