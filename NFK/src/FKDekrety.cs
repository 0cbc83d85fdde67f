/*
 * Reads one accounting entry from FKDekrety by its six-part key into an object of public fields.
 * Database access goes through a static DostepBd shared by all instances. SetBaza must run before
 * DajObiekt is called.
 */
using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
    /// <summary>Dekret dowodu księgowego (tabela FKDekrety): konta, kwoty, para rozrachunku i data wystawienia dokumentu.</summary>
    [InitDb]
    public class FKDekrety
    {
        /// <summary>
        /// Null until SetBaza runs; DajObiekt then fails with a NullReferenceException on its first
        /// call.
        /// </summary>
        private static DostepBd baza;

        public int? okresO;
        public int? rok;
        public int? mies;
        public string dowodNr;
        public int? nrPozycjiKs;
        public int? nrDekretu;
        public string kontoWN;
        public string kontoMA;
        public string nrPary;
        public string dekretDokNr;
        public System.DateTime? dekretDokDtWys;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>Dekret o kluczu okresu, roku, miesiąca, numeru dowodu, pozycji księgowania i numeru dekretu albo null.</summary>
        public static FKDekrety DajObiekt(int okresO, int rok, int mies, string dowodNr, int nrPozycjiKs, int nrDekretu)
        {
            // Parameters are passed as value, DbType and size triples; the string's size is
            // dowodNr.Length, so a null dowodNr throws before any query is sent.
            DataTable dt = baza.PolDajDT_DA("select OkresO, Rok, Mies, DowodNr, NrPozycjiKs, NrDekretu, KontoWN, KontoMA, NrPary, DekretDokNr, DekretDokDtWys from FKDekrety " +
                "where OkresO=@0 and Rok=@1 and Mies=@2 and DowodNr=@3 and NrPozycjiKs=@4 and NrDekretu=@5",
                new object[] { okresO, DbType.Int16, 2, rok, DbType.Int16, 2, mies, DbType.Int16, 2, dowodNr, DbType.AnsiString, dowodNr.Length,
                    nrPozycjiKs, DbType.Int32, 4, nrDekretu, DbType.Int32, 4 });
            // No matching row gives null; otherwise only the first row is read.
            if (dt == null || dt.Rows.Count == 0)
                return null;
            DataRow dr = dt.Rows[0];
            FKDekrety x = new FKDekrety();
            // Columns checked with IsNull turn a database NULL into null; the others are converted
            // directly.
            x.okresO = System.Convert.ToInt32(dr["OkresO"]);
            x.rok = dr.IsNull("Rok") ? (int?)null : System.Convert.ToInt32(dr["Rok"]);
            x.mies = dr.IsNull("Mies") ? (int?)null : System.Convert.ToInt32(dr["Mies"]);
            x.dowodNr = dr["DowodNr"].ToString();
            x.nrPozycjiKs = System.Convert.ToInt32(dr["NrPozycjiKs"]);
            x.nrDekretu = System.Convert.ToInt32(dr["NrDekretu"]);
            x.kontoWN = dr.IsNull("KontoWN") ? null : dr["KontoWN"].ToString();
            x.kontoMA = dr.IsNull("KontoMA") ? null : dr["KontoMA"].ToString();
            x.nrPary = dr.IsNull("NrPary") ? null : dr["NrPary"].ToString();
            x.dekretDokNr = dr.IsNull("DekretDokNr") ? null : dr["DekretDokNr"].ToString();
            // The date is converted only when present, so a NULL issue date stays null instead of
            // failing in Convert.
            x.dekretDokDtWys = dr.IsNull("DekretDokDtWys") ? (System.DateTime?)null : System.Convert.ToDateTime(dr["DekretDokDtWys"]);
            return x;
        }
    }
}
