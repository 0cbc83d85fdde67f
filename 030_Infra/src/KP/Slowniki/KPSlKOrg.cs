/*
 * Maps rows of the KPSlKOrg table, keyed by the pair SySlow and Kod, to objects and back, and
 * serves them through the domain-class interfaces. Static methods read lists, single rows or a
 * dictionary's entries into DataSets or objects through the shared static baza handle, so SetBaza
 * must run before any of them. Instance methods Dopisz, Modyfikuj and Usun write the object's
 * fields back by the same key. Modyfikuj may also push the changed names into analytics, reading a
 * parameter through the static upr set by SetUprawnienia. The I_ methods take one composite key
 * string and split it into its two parts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// A dictionary entry identified by sySlow and kod; baza and upr are static, so every instance
    /// and every static method shares the same database handle and permissions.
    /// </summary>
    [Formy.InitDb]
    [Formy.InitUpr]
    public class KPSlKOrg : IKlasaDziedzinowa, INazwaSkr, INazwaPelna, IDajWszystko
    {
        private static DostepBd baza;
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1)
        {
            KPSlKOrg.baza = baza1;
        }

        /// <summary>
        /// Together with kod this forms the key used in every WHERE clause of this class.
        /// </summary>
        public String sySlow = "";
        public String kod = "";
        public String nazwa = "";
        public String nazwaSkr = "";
        public String lokalizacja = "";
        /// <summary>
        /// Defaults to 1 January 1753; with day and month both 1 the date is the same in any
        /// culture's order.
        /// </summary>
        public DateTime odDnia = Convert.ToDateTime("1-1-1753");
        public DateTime doDnia = Convert.ToDateTime("1-1-1753");
        public String oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        public KPSlKOrg(String sySlow, String kod, String nazwa, String nazwaSkr, String lokalizacja, DateTime odDnia, DateTime doDnia, String oper, DateTime dataCzas)
        {
            this.sySlow = sySlow;
            this.kod = kod;
            this.nazwa = nazwa;
            this.nazwaSkr = nazwaSkr;
            this.lokalizacja = lokalizacja;
            this.odDnia = odDnia;
            this.doDnia = doDnia;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPSlKOrg() { }

        /// <summary>
        /// After the fill, the primary key on (SySlow, Kod) lets callers use Rows.Find on the
        /// returned table.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select sySlow, kod, nazwa, nazwaSkr, lokalizacja, odDnia, doDnia, oper, dataCzas from KPSlKOrg",
                "KPSlKOrg", ds);
            ds.Tables["KPSlKOrg"].PrimaryKey = 
                new DataColumn[] { ds.Tables["KPSlKOrg"].Columns["SySlow"], ds.Tables["KPSlKOrg"].Columns["Kod"] };
            return ds;
        }

        /// <summary>
        /// Returns null when no row matches; otherwise only the first returned row is converted.
        /// </summary>
        public static KPSlKOrg DajObiekt(String sySlow, String kod)
        {
            DataTable dt = baza.PolDajDT_DA("select sySlow, kod, nazwa, nazwaSkr, lokalizacja, odDnia, doDnia, oper, dataCzas from KPSlKOrg where SySlow=@0 AND Kod=@1", sySlow, System.Data.DbType.AnsiString, sySlow.Length, kod, System.Data.DbType.AnsiString, kod.Length);
            KPSlKOrg x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2KPSlKOrg(dt.Rows[0]);
            return x;
        }

        public static bool CzyIstnieje(String sySlow, String kod)
        {
            return (int)baza.PolDajInt("select count(*) from KPSlKOrg where SySlow=@0 AND Kod=@1", sySlow, System.Data.DbType.AnsiString, sySlow.Length, kod, System.Data.DbType.AnsiString, kod.Length) > 0;
        }

        public Boolean Usun()
        {
            baza.PolBezW("delete from KPSlKOrg where SySlow=@0 and Kod=@1 ", this.sySlow, System.Data.DbType.AnsiString, this.sySlow.Length, this.kod, System.Data.DbType.AnsiString, this.kod.Length);
            return true;
        }

        /// <summary>
        /// Linear scan that stops at the first row whose SySlow and Kod both equal the object's,
        /// compared as strings. Example: rows (A,1),(A,2) and x=(A,2) give 1; no match or a null x
        /// gives -1.
        /// </summary>
        public static int SzukajPozWDT(KPSlKOrg x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count && (dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString()
                    || dt.Rows[i]["Kod"].ToString() != x.kod.ToString()); i++) ;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Compares the named column's string form with the given value and converts the first
        /// match. Any exception, such as an unknown column name, is swallowed and yields null, as
        /// does no match.
        /// </summary>
        public static KPSlKOrg SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++) ;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2KPSlKOrg(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            KPSlKOrg.upr = upr1;
        }

        public String Kod
        {
            get { return kod; }
            set { kod = value; }
        }

        public String Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }

        public String NazwaSkr
        {
            get { return nazwaSkr; }
            set { nazwaSkr = value; }
        }

        /// <summary>
        /// Selects every column of one dictionary's entries.
        /// </summary>
        public static DataSet DajObszarSlownika(String syslow, DataSet ds)
        {
            baza.PolDajDS_DA("select * from KPSlKOrg where SySlow=@0", "KPSlKOrg",
                ds, syslow, System.Data.DbType.AnsiString, syslow.Length);
            ds.Tables["KPSlKOrg"].PrimaryKey =
                new DataColumn[] { ds.Tables["KPSlKOrg"].Columns["SySlow"], ds.Tables["KPSlKOrg"].Columns["Kod"] };
            return ds;
        }

        /// <summary>
        /// Returns just the code and short name of each entry in the dictionary, read by position:
        /// column 0 is Kod, column 1 is NazwaSkr.
        /// </summary>
        public static SymbolOpis[] DajObszarSlownikaSkrot(string syslow)
        {
            string result = @"SELECT	Kod, NazwaSkr
FROM	KPSlKOrg
WHERE	SySlow = @0";
            DataTable dt = baza.PolDajDT_DA(result, syslow, System.Data.DbType.AnsiString, syslow.Length);

            List<SymbolOpis> sl = new List<SymbolOpis>();
            foreach (DataRow dr in dt.Rows)
                sl.Add(new SymbolOpis(((string)dr[0]), ((string)dr[1])));
            return sl.ToArray();
        }

        /// <summary>
        /// Same filter as DajObszarSlownika, but only the key columns and short name, still keyed
        /// for Rows.Find.
        /// </summary>
        public static DataSet DajNazwyObszarSlownika(String syslow, DataSet ds)
        {
            baza.PolDajDS_DA("select SySlow, Kod, NazwaSkr from KPSlKOrg where SySlow=@0", "KPSlKOrg",
                ds, syslow, System.Data.DbType.AnsiString, syslow.Length);
            ds.Tables["KPSlKOrg"].PrimaryKey =
                new DataColumn[] { ds.Tables["KPSlKOrg"].Columns["SySlow"], ds.Tables["KPSlKOrg"].Columns["Kod"] };
            return ds;
        }

        /// <summary>
        /// A validity date at or before XKPConst.DataMinimalna is stored as NULL with size 1; other
        /// dates go as DateTime with size 4. dataCzas is always sent as a value.
        /// </summary>
        public Boolean Dopisz()
        {
            baza.PolBezW("insert into KPSlKOrg(SySlow, Kod, Nazwa, NazwaSkr, Lokalizacja, OdDnia, DoDnia, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8)",
                this.sySlow, System.Data.DbType.AnsiString, this.sySlow.Length,
                this.kod, System.Data.DbType.AnsiString, this.kod.Length, this.nazwa, System.Data.DbType.AnsiString, this.nazwa.Length, this.nazwaSkr, System.Data.DbType.AnsiString, this.nazwaSkr.Length,
                this.lokalizacja, System.Data.DbType.AnsiString, this.lokalizacja.Length, (this.odDnia <= XKPConst.DataMinimalna) ? DBNull.Value : (object)this.odDnia, System.Data.DbType.DateTime, this.odDnia <= XKPConst.DataMinimalna ? 1 : 4,
                (this.doDnia <= XKPConst.DataMinimalna) ? DBNull.Value : (object)this.doDnia, System.Data.DbType.DateTime, this.doDnia <= XKPConst.DataMinimalna ? 1 : 4, this.oper, System.Data.DbType.AnsiString, this.oper.Length, this.dataCzas, System.Data.DbType.DateTime, 4);
            return true;
        }


        /// <summary>
        /// Opens its own connection and transaction only when none is open, so a caller's open
        /// transaction is reused and left for the caller to finish.
        /// </summary>
        public Boolean Modyfikuj()
        {
            bool transakcja = false;
            try
            {
                if (!baza.CzyOtwarta())
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    transakcja = true;
                }

            // The key in the WHERE clause comes from the current fields, so the SET of SySlow and
            // Kod rewrites them to the same values; changing the key this way would find no row.
            baza.PolBezW("update KPSlKOrg set SySlow=@0, Kod=@1, Nazwa=@2, NazwaSkr=@3, Lokalizacja=@4, " +
                "OdDnia=@5, DoDnia=@6, Oper=@7, DataCzas=@8 where SySlow=@9 and Kod=@10",
                this.sySlow, System.Data.DbType.AnsiString, this.sySlow.Length,
                this.kod, System.Data.DbType.AnsiString, this.kod.Length, this.nazwa, System.Data.DbType.AnsiString, this.nazwa.Length, this.nazwaSkr, System.Data.DbType.AnsiString, this.nazwaSkr.Length,
                this.lokalizacja, System.Data.DbType.AnsiString, this.lokalizacja.Length, (this.odDnia <= XKPConst.DataMinimalna) ? DBNull.Value : (object)this.odDnia, System.Data.DbType.DateTime, this.odDnia <= XKPConst.DataMinimalna ? 1 : 4,
                (this.doDnia <= XKPConst.DataMinimalna) ? DBNull.Value : (object)this.doDnia, System.Data.DbType.DateTime, this.doDnia <= XKPConst.DataMinimalna ? 1 : 4, this.oper, System.Data.DbType.AnsiString, this.oper.Length, this.dataCzas, System.Data.DbType.DateTime, 4,
                this.sySlow, System.Data.DbType.AnsiString, this.sySlow.Length, this.kod, System.Data.DbType.AnsiString, this.kod.Length);

            //powiązanie analityki w GarmeTorTPK
            IParametr par = new GarmeTor.Refleksja.CntrlRefleksja(upr).DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", GarmeTor.CntrlXOkresy.okresFirmy.okresO);
            // Only when the parameter's value equals bool.TrueString are the trimmed short and
            // full names passed on; this runs before the commit so both writes share one
            // transaction.
            if(par!=null && par.DajWartosc()==bool.TrueString)
                GarmeTor.XTPKOpis.AktualizujNazweAnalityki(GarmeTor.CntrlXOkresy.okresFirmy.okresO, this.sySlow, this.kod, this.DajNazweSkr(), this.DajNazwePelna());

            if (transakcja)
            {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }

            return true;
            }
            catch (Exception ex)
            {
                // On failure the transaction this method opened is rolled back and closed before
                // the exception is rethrown.
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Each field is read in its own try, so a column missing from the row leaves that field at
        /// its default. Example: a table filled by DajNazwyObszarSlownika lacks Nazwa, so nazwa
        /// stays "". A NULL OdDnia or DoDnia becomes XKPConst.DataZerowa, while a NULL DataCzas
        /// fails to parse and keeps the 1753 default.
        /// </summary>
        public static KPSlKOrg DataRow2KPSlKOrg(DataRow dr)
        {
            try
            {
                KPSlKOrg k = new KPSlKOrg();
                try {k.sySlow = dr["SySlow"].ToString();} catch {;}
                try {k.kod = dr["Kod"].ToString();} catch {; }
                try {k.nazwa = dr["Nazwa"].ToString();} catch {; }
                try {k.nazwaSkr = dr["NazwaSkr"].ToString();} catch {;} 
                try {k.lokalizacja = dr["Lokalizacja"].ToString();} catch {;}  
                try { if (dr["OdDnia"] == DBNull.Value) k.odDnia = XKPConst.DataZerowa; else k.odDnia = DateTime.Parse(dr["OdDnia"].ToString()); } catch { ; }
                try { if (dr["DoDnia"] == DBNull.Value) k.doDnia = XKPConst.DataZerowa; else k.doDnia = DateTime.Parse(dr["DoDnia"].ToString()); } catch { ; }
                try {k.oper = dr["Oper"].ToString();} catch {; }
                try {k.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());} catch {; }

                return k;
            }
            catch
            {
                return null;
            }

        }

        public static DataSet DajOpisyElementowDlaModelu(Int32 okresO, String sySlow, DataSet ds)
        {
            // An entry is returned when the period's start date falls within OdDnia..DoDnia
            // inclusive; a NULL validity date leaves that side of the range open.
            baza.PolDajDS_DA(@"SELECT KP.Kod Kod, KP.NazwaSkr Nazwa from KpSlKOrg KP, XOkresy XO WHERE XO.okresO = @0 AND KP.SySlow = @1
            AND (KP.OdDnia is null OR KP.OdDnia <= XO.DataOd) AND (KP.DoDnia is null OR XO.DataOd <= KP.DoDnia)", "Elementy", ds, okresO, System.Data.DbType.Int16, 2, sySlow, System.Data.DbType.AnsiString, sySlow.Length);

            return ds;
        }

        /// <summary>
        /// Single-code variant of the query above; the result table is still named Elementy and its
        /// Nazwa column holds the short name.
        /// </summary>
        public static DataSet DajOpisElementuDlaModelu(Int32 okresO, String sySlow, String kod, DataSet ds)
        {
            baza.PolDajDS_DA(@"SELECT KP.Kod Kod, KP.NazwaSkr Nazwa from KpSlKOrg KP, XOkresy XO WHERE XO.okresO = @0 AND KP.SySlow = @1 AND KP.Kod = @2
            AND (KP.OdDnia is null OR KP.OdDnia <= XO.DataOd) AND (KP.DoDnia is null OR XO.DataOd <= KP.DoDnia)", "Elementy", ds, okresO, System.Data.DbType.Int16, 2, sySlow, System.Data.DbType.AnsiString, sySlow.Length, kod, System.Data.DbType.AnsiString, kod.Length);

            return ds;
        }

        /// <summary>
        /// Compares every field except dataCzas, so two copies differing only in modification time
        /// are equal.
        /// </summary>
        override public bool Equals(Object obj)
        {
            KPSlKOrg kl = obj as KPSlKOrg;
            return kl != null && kl.doDnia == this.doDnia && kl.kod == this.kod && kl.lokalizacja == this.lokalizacja
                && kl.nazwa == this.nazwa && kl.nazwaSkr == this.nazwaSkr && kl.odDnia == this.odDnia && kl.oper == this.oper
                && this.sySlow == kl.sySlow;
        }

        /// <summary>
        /// Built only from sySlow and kod, which Equals also compares, so equal objects always give
        /// equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return this.sySlow.GetHashCode() + this.kod.GetHashCode();
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public static string CzlonPrzed(string symbolXNagObEw)
        {
            return symbolXNagObEw;
        }
        /// <summary>
        /// Holds only kod, not sySlow.
        /// </summary>
        private String KluczObiektu
        {
            get
            {
                return this.kod;
            }
        }

        /// <summary>
        /// Splits on XKPConst.ZnakiCzlonyKluczaPSK into at most three parts; the first part is the
        /// dictionary symbol. Example: "S", separator, "K", separator, "X" gives "S", and
        /// KodZKlucza gives "K".
        /// </summary>
        private String SySlowZKlucza(String klucz)
        {
            String[] ss = klucz.Split(GarmeTor.XKP.XKPConst.ZnakiCzlonyKluczaPSK, 3, StringSplitOptions.None);
            if (ss.Length >= 1)
                return ss[0];
            else
                return "";
        }

        /// <summary>
        /// A key without a separator yields one part, so the code returned is "".
        /// </summary>
        private String KodZKlucza(String klucz)
        {
            String[] ss = klucz.Split(GarmeTor.XKP.XKPConst.ZnakiCzlonyKluczaPSK, 3, StringSplitOptions.None);
            if (ss.Length >= 2)
                return ss[1];
            else
                return "";
        }

        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return KPSlKOrg.DajObiekt(SySlowZKlucza(klucz), KodZKlucza(klucz));
        }

        public bool I_SprawdzPoprawnosc(String klucz)
        {
            return KPSlKOrg.CzyIstnieje(SySlowZKlucza(klucz), KodZKlucza(klucz));
        }

        /// <summary>
        /// Returns the untrimmed full name, or "" when no entry matches the key.
        /// </summary>
        public String I_PobierzOpis(String klucz)
        {
            KPSlKOrg ks = KPSlKOrg.DajObiekt(SySlowZKlucza(klucz), KodZKlucza(klucz));
            String s = "";
            if (ks != null)
                s = ks.nazwa;
            return s;
        }

        public String I_DajKlucz()
        {
            return this.KluczObiektu;
        }

        public string DajNazweSkr()
        {
            return this.nazwaSkr.Trim();
        }
        public string DajNazwePelna()
        {
            return this.nazwa.Trim();
        }

        /// <summary>
        /// Same result as DajObszarSlownika with an explicit column list and the same primary key.
        /// </summary>
        public DataSet DajWszystkoOkresO(DataSet ds, String sySlow)
        {
            baza.PolDajDS_DA("select sySlow, kod, nazwa, nazwaSkr, lokalizacja, odDnia, doDnia, oper, dataCzas from KPSlKOrg WHERE SySlow=@0",
                "KPSlKOrg", ds, sySlow, System.Data.DbType.String, sySlow.Length);
            ds.Tables["KPSlKOrg"].PrimaryKey =
                new DataColumn[] { ds.Tables["KPSlKOrg"].Columns["SySlow"], ds.Tables["KPSlKOrg"].Columns["Kod"] };
            return ds;
        }

    }
}
