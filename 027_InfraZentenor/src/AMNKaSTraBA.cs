/*
 * Binds the inherited AMNKaSTra row logic to the AMNKaSTraBA table: lookup, existence check and
 * listing pass this table name to the base helpers, and rows become AMNKaSTraBA objects filled by
 * the base Wypelnij. Objects can also be reached through a four-part key separated by newlines.
 */
using System.Data;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Zentenor
{
    /// <summary>
    /// Środek trwały bez obsługi ZENTENOR (tabela AMNKaSTraBA, kolumny jak AMNKaSTra): wprowadzany,
    /// zmieniany i usuwany w kartotece środków trwałych systemu.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class AMNKaSTraBA : AMNKaSTra
    {
        protected override string Tabela { get { return "AMNKaSTraBA"; } }

        /// <summary>
        /// Declared with new, so it hides the base lookup only when called through this type; it
        /// returns null when no row matches.
        /// </summary>
        public static new AMNKaSTraBA DajObiekt(int rok, int miesiac, int kRST, string nrInw)
        {
            DataTable dt = DajWiersz("AMNKaSTraBA", rok, miesiac, kRST, nrInw);
            return dt.Rows.Count > 0 ? DataRow2AMNKaSTraBA(dt.Rows[0]) : null;
        }

        public static new bool CzyIstnieje(int rok, int miesiac, int kRST, string nrInw)
        {
            return CzyIstnieje("AMNKaSTraBA", rok, miesiac, kRST, nrInw);
        }

        /// <summary>Dokłada środki miesiąca z ZENTENOR = 0 do tabeli kartoteki.</summary>
        public static new DataSet DajWszystkoKartSrTr(int rok, int miesiac, string tabela, DataSet ds)
        {
            return DajWszystkoKartSrTr("AMNKaSTraBA", 0, rok, miesiac, tabela, ds);
        }

        public static AMNKaSTraBA DataRow2AMNKaSTraBA(DataRow dr)
        {
            AMNKaSTraBA x = new AMNKaSTraBA();
            Wypelnij(x, dr);
            return x;
        }

        public override IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            string[] a = string.IsNullOrEmpty(klucz) ? new string[0] : klucz.Split('\n');
            // A null or empty key, or one without exactly four parts, gives null; "1\n2\n3\nX"
            // reads year 1, month 2, KRST 3 and number X, and a non-numeric value among the first
            // three parts makes int.Parse throw.
            return a.Length == 4 ? DajObiekt(int.Parse(a[0]), int.Parse(a[1]), int.Parse(a[2]), a[3]) : null;
        }

        public override bool I_SprawdzPoprawnosc(string klucz)
        {
            string[] a = string.IsNullOrEmpty(klucz) ? new string[0] : klucz.Split('\n');
            // The && skips the lookup when the part count is wrong, so that case returns false
            // without touching the database.
            return a.Length == 4 && CzyIstnieje(int.Parse(a[0]), int.Parse(a[1]), int.Parse(a[2]), a[3]);
        }
    }
}
