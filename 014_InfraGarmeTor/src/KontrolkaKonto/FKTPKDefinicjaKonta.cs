using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
    /// <summary>
    /// Definicja konta planu kont, z której KontrolkaKonto czyta budowę następnego segmentu:
    /// słownik analityk konta (sySlow, pusty - dalej są konta planu), rodzaj symboli tego słownika
    /// (typSymb, 'N' - numeryczne) i obraz symbolu (obraz). Konto i słownik z XTPKOpis, rodzaj
    /// i obraz z nagłówka słownika XNagObEw.
    /// </summary>
    [InitDb]
    public class FKTPKDefinicjaKonta
    {
        public string sySlow = "";
        public char typSymb = ' ';
        public string obraz = "";

        private static DostepBd baza;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>Definicja konta w okresie albo null, jeżeli konta nie ma w planie.</summary>
        public static FKTPKDefinicjaKonta DajObiekt(int okresO, string konto)
        {
            DataTable dt = baza.PolDajDT_DA(
                "select o.SySlow, n.TypSymb, n.Obraz from XTPKOpis o left join XNagObEw n on n.SySlow = o.SySlow " +
                "where o.OkresO=@0 and o.Konto=@1",
                okresO, DbType.Int16, 2, konto, DbType.AnsiString, konto.Length);
            if (dt.Rows.Count == 0)
                return null;
            DataRow dr = dt.Rows[0];
            FKTPKDefinicjaKonta d = new FKTPKDefinicjaKonta();
            d.sySlow = Convert.ToString(dr["SySlow"]).Trim();
            string typ = Convert.ToString(dr["TypSymb"]);
            if (typ.Length > 0)
                d.typSymb = typ[0];
            d.obraz = Convert.ToString(dr["Obraz"]);
            return d;
        }
    }
}
