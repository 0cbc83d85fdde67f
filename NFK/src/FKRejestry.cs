using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Standardy;

namespace Infra.NFK
{
    /// <summary>
    /// Rejestr dowodów księgowych okresu (tabela FKRejestry): symbol, nazwa, konto i waluta
    /// rejestru. Jako klasa dziedzinowa pól wyboru rejestru: klucz to okres i symbol rozdzielone
    /// znakiem nowej linii (człon przed - okres), sam symbol oznacza okres firmy; klucz obiektu to
    /// symbol, opis to nazwa.
    /// </summary>
    [InitDb]
    public class FKRejestry : IKlasaDziedzinowa
    {
        public int? okresO;
        public string syRejestru = "";
        public string nzRejestru = "";
        public string konto;
        public string syWaluty = "";

        private static DostepBd baza;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public FKRejestry()
        {
        }

        /// <summary>Rejestr o symbolu syRejestru w okresie okresO albo null.</summary>
        public static FKRejestry DajObiekt(int? okresO, string syRejestru)
        {
            DataTable dt = baza.PolDajDT_DA("select OkresO, SyRejestru, NzRejestru, Konto, SyWaluty from FKRejestry where OkresO=@0 AND SyRejestru=@1",
                okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, 2, syRejestru, DbType.AnsiString, syRejestru.Length);
            if (dt.Rows.Count == 0)
                return null;
            DataRow dr = dt.Rows[0];
            FKRejestry r = new FKRejestry();
            r.okresO = Convert.ToInt32(dr["OkresO"]);
            r.syRejestru = dr["SyRejestru"].ToString();
            r.nzRejestru = dr["NzRejestru"].ToString();
            r.konto = dr.IsNull("Konto") ? null : dr["Konto"].ToString();
            r.syWaluty = dr["SyWaluty"].ToString();
            return r;
        }

        private static FKRejestry ZKlucza(string klucz)
        {
            string[] czlony = (klucz ?? "").Split(KlasaDziedzinowa.SeparatorKlucza);
            return czlony.Length > 1
                ? DajObiekt(Int32.Parse(czlony[0]), czlony[1])
                : DajObiekt(CntrlXOkresy.okresFirmy.okresO, czlony[0]);
        }

        #region IKlasaDziedzinowa
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return ZKlucza(klucz);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return ZKlucza(klucz) != null;
        }

        public string I_PobierzOpis(string klucz)
        {
            FKRejestry r = ZKlucza(klucz);
            return r == null ? "" : r.nzRejestru;
        }

        public string I_DajKlucz()
        {
            return syRejestru;
        }
        #endregion
    }
}
