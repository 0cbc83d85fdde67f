/*
 * Maps rows of the XJezyki table to Language objects and back. The static database and permission
 * objects are shared by every instance and must be set through SetBaza and SetUprawnienia before
 * any query or Usun runs. Static readers run SQL into a DataSet or DataTable and turn rows into
 * objects through DataRow2XJezyki. Instance methods insert, update or delete the row keyed by
 * syJezyka. The IKlasaDziedzinowa members route key-based lookups to the static readers.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;


namespace Infra.GarmeTor
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class Language : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances and null until SetBaza is called, so every database method
        /// depends on that call coming first.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        public Language(string syJezyka, string nazwa, string oper, DateTime dataCzas)
        {
            this.syJezyka = syJezyka; this.nazwa = nazwa;
            this.oper = oper; this.dataCzas = dataCzas;
        }

        public Language() {}

        public string syJezyka = "";
        public string nazwa  = "";
        public string oper = "";
        /// <summary>
        /// Day and month are both 1, so the culture's date order does not change the parsed value.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(
                "select syJezyka, nazwa, " +
                "oper, dataCzas " +
                "from XJezyki",
                "XJezyki", ds);

            // The DataColumnCollection lookup ignores case, so "SyJezyka" finds the syJezyka
            // column. The key lets callers use Rows.Find by language code, and setting it throws
            // if the loaded codes repeat.
            ds.Tables["XJezyki"].PrimaryKey =
              new DataColumn[] { ds.Tables["XJezyki"].Columns["SyJezyka"] };

            return ds;
        }

        public static DataSet DajWszystkoBezPL(DataSet ds)
        {
            // Same as DajWszystko except that the row with code 'PL' is filtered out in SQL.
            baza.PolDajDS_DA(
                "select syJezyka, nazwa, " +
                "oper, dataCzas " +
                "from XJezyki where SyJezyka <> 'PL'",
                "XJezyki", ds);

            ds.Tables["XJezyki"].PrimaryKey =
              new DataColumn[] { ds.Tables["XJezyki"].Columns["SyJezyka"] };

            return ds;
        }

        public static Language DajObiekt(string syJezyka)
        {
            // The parameter size is the key's own length, so a null key fails before the query
            // runs. Only the first matching row is used, and null is returned when none match.
            DataTable dt = baza.PolDajDT_DA(
                "select syJezyka, nazwa, " +
                "oper, dataCzas " +
                "from XJezyki where SyJezyka=@0", syJezyka,
                DbType.AnsiString, syJezyka.Length);

            Language xJezyki = null;
            if (dt.Rows.Count > 0)
                xJezyki = DataRow2XJezyki(dt.Rows[0]);

            return xJezyki;
        }

        public static Language DajObiektPoNazwie(string nazwa)
        {
            DataTable dt = baza.PolDajDT_DA(
                "select syJezyka, nazwa, " +
                "oper, dataCzas " +
                "from XJezyki where nazwa=@0", nazwa,
                DbType.AnsiString, nazwa.Length);

            Language xJezyki = null;
            if (dt.Rows.Count > 0)
                xJezyki = DataRow2XJezyki(dt.Rows[0]);

            return xJezyki;
        }

        public static bool CzyIstnieje(string syJezyka)
        {
            return baza.PolDajInt(
            "select count(*) from XJezyki " +
            "where SyJezyka=@0", syJezyka,
            DbType.AnsiString, syJezyka.Length) > 0;
        }

        public bool Dopisz()
        {
            // The DateTime parameter is given size 4. The result is true whenever PolBezW returns.
            baza.PolBezW(
                "insert into XJezyki(" +
                    "SyJezyka, Nazwa, Oper, DataCzas) " +
                    "values (@0, @1, @2, @3)",
                    syJezyka, DbType.AnsiString, syJezyka.Length,
                    nazwa, DbType.AnsiString, nazwa.Length,
                    oper, DbType.AnsiString, oper.Length,
                    dataCzas, DbType.DateTime, 4
            );

            return true;
        }

        public bool Modyfikuj()
        {
            // SyJezyka is set to the same value it is matched on, so only Nazwa, Oper and DataCzas
            // actually change; this cannot rename a language.
            baza.PolBezW(
            "update XJezyki set " +
            "SyJezyka=@0, Nazwa=@1, Oper=@2, DataCzas=@3 " +
            "where SyJezyka=@4", syJezyka, DbType.AnsiString,
            syJezyka.Length, nazwa, DbType.AnsiString,
            nazwa.Length, oper, DbType.AnsiString,
            oper.Length, dataCzas, DbType.DateTime, 4,
            syJezyka, DbType.AnsiString, syJezyka.Length);

            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // czyRozp records whether this call began the transaction. Only then does Usun commit
            // or roll back, leaving an enclosing transaction to its owner.
            bool czyRozp = baza.OtworzTransakcje();
            // The row is first stamped with the current login and time through Modyfikuj and
            // deleted afterwards, both inside the same transaction.
            oper = upr.Login; dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW(
                    "delete from XJezyki where " +
                    "SyJezyka=@0 ",
                    syJezyka, DbType.AnsiString,
                    syJezyka.Length
                );
                if (czyRozp)
                { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex)
            {
                if (czyRozp)
                { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw ex;
            }
            return true;
        }

        public static Language DataRow2XJezyki(DataRow dr)
        {
            try
            {
                Language xJezyki = new Language();

                // Each column is read in its own try, so a missing column leaves that field at its
                // default instead of failing the whole row.
                try { xJezyki.syJezyka = dr["SyJezyka"].ToString(); }
                catch { }
                try { xJezyki.nazwa = dr["Nazwa"].ToString(); }
                catch { }
                try { xJezyki.oper = dr["Oper"].ToString(); }
                catch { }
                // The date is converted to text and parsed back using the current culture; if
                // parsing fails, the default date stays.
                try
                { xJezyki.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return xJezyki;
            }
            catch { return null; }
        }

        /// <summary>
        /// Linear search on the SyJezyka text that returns the row index, or -1 when there is no
        /// match or x is null. For example, with rows "PL" and "EN" and x.syJezyka = "EN", the loop
        /// stops at i = 1.
        /// </summary>
        public static int SzukajPozWDT(Language x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count &&
                       dt.Rows[i]["SyJezyka"].ToString() !=
                       x.syJezyka.ToString()) i++;
                if (i != dt.Rows.Count) return i; else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// An unknown column name throws inside the loop and yields null, the same result as no
        /// match.
        /// </summary>
        public static Language SzukajPozWDTPoKolumnie(
            string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count &&
                    dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;

                if (i == dt.Rows.Count) return null;
                else return Language.DataRow2XJezyki(dt.Rows[i]);
            }
            catch
            { return null; }
        }

        #region IKlasaDziedzinowa Members

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return Language.DajObiekt(klucz);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return Language.CzyIstnieje(klucz);
        }

        public string I_PobierzOpis(string klucz)
        {
            return DajObiekt(klucz).nazwa;
        }

        public string I_DajKlucz()
        {
            return syJezyka;
        }

        #endregion
    }
}
