/*
 * Maps one row of the FARejFakt table to an object and reads and writes that table through a
 * static database handle and permission object, which SetBaza and SetUprawnienia must set before
 * any query or write runs. Reads come in two shapes: static methods that fill a DataSet table
 * named FARejFakt keyed by RejestrFaktur, and DajObiekt, which turns the first matching row into
 * an object via DataRow2FARejFakt. Dopisz, Modyfikuj and Usun write the object back, stamping the
 * current login and the server's GetDate() time. Each parameter goes to the database layer as a
 * value, DbType and size triple.
 */
using System;
using System.Collections.Generic;
using Infra.Bazy;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Faktura
{
	/// <summary>
	/// Invoice series
	/// </summary>
	[InitUpr]
	[InitDb]
	public class FARejFakt : Infra.Standardy.IKlasaDziedzinowa
	{

		/// <summary>
		/// Key of the register; every where clause in this class matches on it, and DataSet tables
		/// built here use it as primary key.
		/// </summary>
		public string rejestrFaktur;
		public string nazwa;
		public string sposobNumeracji;
		public string formatNumeruFaktury;
		public string znakRozdzielenia;
		public Nullable<bool> rejFiskal;
		public Nullable<bool> odBrutto;
		public Nullable<bool> rejWalut;
		public Nullable<bool> zaliczki;
		public Nullable<bool> rejKorekt;
		public Nullable<bool> nrWlasny;
		public Nullable<int> ileNaWskaznik;
		public Nullable<bool> wspolnaNumeracja;
		public string trescDoFK;
		/// <summary>
		/// Dopisz and Modyfikuj never send this field or dataCzas; they write upr.Login and the
		/// server's GetDate() instead, so these two only reflect the database after a reload.
		/// </summary>
		public string oper;
		public Nullable<DateTime> dataCzas;

		/// <summary>
		/// Zestaw wszystek pól konstruktora musi być zgodny z kolejnością pól w tabeli
		/// </summary>
		/// <param name="rejestrFaktur"></param>
		/// <param name="nazwa"></param>
		/// <param name="sposobNumeracji"></param>
		/// <param name="formatNumeruFaktury"></param>
		/// <param name="znakRozdzielenia"></param>
		/// <param name="rejFiskal"></param>
		/// <param name="odBrutto"></param>
		/// <param name="rejWalut"></param>
		/// <param name="zaliczki"></param>
		/// <param name="rejKorekt"></param>
		/// <param name="nrWlasny"></param>
		/// <param name="ileNaWskaznik"></param>
		/// <param name="wspolnaNumeracja"></param>
		/// <param name="trescDoFK"></param>
		/// <param name="oper"></param>
		/// <param name="dataCzas"></param>
		public FARejFakt(string rejestrFaktur, string nazwa, string sposobNumeracji, string formatNumeruFaktury, string znakRozdzielenia, Nullable<bool> rejFiskal, Nullable<bool> odBrutto, Nullable<bool> rejWalut, Nullable<bool> zaliczki, Nullable<bool> rejKorekt, Nullable<bool> nrWlasny, Nullable<int> ileNaWskaznik, Nullable<bool> wspolnaNumeracja, string trescDoFK, string oper, Nullable<DateTime> dataCzas)
		{
			this.rejestrFaktur = rejestrFaktur;
			this.nazwa = nazwa;
			this.sposobNumeracji = sposobNumeracji;
			this.formatNumeruFaktury = formatNumeruFaktury;
			this.znakRozdzielenia = znakRozdzielenia;
			this.rejFiskal = rejFiskal;
			this.odBrutto = odBrutto;
			this.rejWalut = rejWalut;
			this.zaliczki = zaliczki;
			this.rejKorekt = rejKorekt;
			this.nrWlasny = nrWlasny;
			this.ileNaWskaznik = ileNaWskaznik;
			this.wspolnaNumeracja = wspolnaNumeracja;
			this.trescDoFK = trescDoFK;
			this.oper = oper;
			this.dataCzas = dataCzas;
		} //FARejFakt

		/// <summary>
		/// Konstruktor używany do tworzenia obiektów przeznaczonych dla operacji dodawania lub szukania (gdzie obiekt potrzebny jest tylko jako zbiór
		/// pól do wypełnienie przez użytkownika i nie stanowliłby Prawidłowego obiektu ST właśnie z uwagi na pola, które musi wypełnić użytkownik.
		/// </summary>
		public FARejFakt()
		{
		} //FARejFakt

        /// <summary>
        /// Stores the handle in a static field shared by every FARejFakt method, so it must run
        /// before the first query; until then any database call fails on a null handle.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Supplies the login written to the Oper column by Dopisz, Modyfikuj and Usun; like
        /// SetBaza it is static and must run before any write.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }


        #region Korzystaj¹ce z bazy

        static DostepBd baza;
        static Uprawnienia upr;

        /// <summary>
        /// Pobiera wszystkie dane z tabeli FARejFakt
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills a table named FARejFakt inside the given DataSet, so the caller picks the
            // DataSet and may reuse it across calls.
            baza.PolDajDS_DA("select rejestrFaktur, nazwa, sposobNumeracji, formatNumeruFaktury, znakRozdzielenia, rejFiskal, odBrutto, rejWalut, zaliczki, rejKorekt, nrWlasny, ileNaWskaznik, wspolnaNumeracja, trescDoFK, oper, dataCzas from FARejFakt", "FARejFakt", ds);
            // The query returns rejestrFaktur in lower camel case while this looks up
            // RejestrFaktur; DataColumnCollection falls back to a case-insensitive name match, so
            // both find the same column. The key lets callers use Rows.Find on the register code.
            ds.Tables["FARejFakt"].PrimaryKey = new DataColumn[] { ds.Tables["FARejFakt"].Columns["RejestrFaktur"] };
            return ds;
        }

        public static FARejFakt DajObiekt(string rejestrFaktur)
        {
            // A null code is sent as DBNull with size 1; otherwise the size is the string length,
            // e.g. "FV" goes as AnsiString of size 2. Since comparing with NULL in SQL matches no
            // row, a null code yields an empty table.
            DataTable dt = baza.PolDajDT_DA("select rejestrFaktur, nazwa, sposobNumeracji, formatNumeruFaktury, znakRozdzielenia, rejFiskal, odBrutto, rejWalut, zaliczki, rejKorekt, nrWlasny, ileNaWskaznik, wspolnaNumeracja, trescDoFK, oper, dataCzas from FARejFakt where RejestrFaktur=@0", rejestrFaktur == null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length);
            FARejFakt ret = null;
            // No row means the method returns null; with several matches only the first row is
            // converted.
            if (dt.Rows.Count > 0)
            {
                ret = DataRow2FARejFakt(dt.Rows[0]);
            }
            return ret;
        }

        public static bool CzyIstnieje(string rejestrFaktur)
        {
            // Returns true for one or more rows with the code, false for none; a null code counts
            // zero rows, as in DajObiekt.
            return baza.PolDajInt("select count(*) from FARejFakt where RejestrFaktur=@0", rejestrFaktur == null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length) > 0;
        }

        public bool Dopisz()
        {
            // Parameters @0 to @14 follow the column order; booleans go with size 1 and the int
            // with size 4, and any null nullable becomes DBNull. Oper takes the login from upr and
            // DataCzas is set by the server, not from this object's fields.
            baza.PolBezW("insert into FARejFakt(RejestrFaktur, Nazwa, SposobNumeracji, FormatNumeruFaktury, ZnakRozdzielenia, RejFiskal, OdBrutto, RejWalut, Zaliczki, RejKorekt, NrWlasny, IleNaWskaznik, WspolnaNumeracja, TrescDoFK, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate())",
                rejestrFaktur == null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length,
                nazwa == null ? (object)DBNull.Value : nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                sposobNumeracji == null ? (object)DBNull.Value : sposobNumeracji, DbType.AnsiString, sposobNumeracji == null ? 1 : sposobNumeracji.Length,
                formatNumeruFaktury == null ? (object)DBNull.Value : formatNumeruFaktury, DbType.AnsiString, formatNumeruFaktury == null ? 1 : formatNumeruFaktury.Length,
                znakRozdzielenia == null ? (object)DBNull.Value : znakRozdzielenia, DbType.AnsiString, znakRozdzielenia == null ? 1 : znakRozdzielenia.Length,
                rejFiskal == null ? (object)DBNull.Value : rejFiskal, DbType.Boolean, rejFiskal == null ? 1 : 1,
                odBrutto == null ? (object)DBNull.Value : odBrutto, DbType.Boolean, odBrutto == null ? 1 : 1,
                rejWalut == null ? (object)DBNull.Value : rejWalut, DbType.Boolean, rejWalut == null ? 1 : 1,
                zaliczki == null ? (object)DBNull.Value : zaliczki, DbType.Boolean, zaliczki == null ? 1 : 1,
                rejKorekt == null ? (object)DBNull.Value : rejKorekt, DbType.Boolean, rejKorekt == null ? 1 : 1,
                nrWlasny == null ? (object)DBNull.Value : nrWlasny, DbType.Boolean, nrWlasny == null ? 1 : 1,
                ileNaWskaznik == null ? (object)DBNull.Value : ileNaWskaznik, DbType.Int32, ileNaWskaznik == null ? 1 : 4,
                wspolnaNumeracja == null ? (object)DBNull.Value : wspolnaNumeracja, DbType.Boolean, wspolnaNumeracja == null ? 1 : 1,
                trescDoFK == null ? (object)DBNull.Value : trescDoFK, DbType.AnsiString, trescDoFK == null ? 1 : trescDoFK.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length
                );
            // Returns true once PolBezW has come back; failures surface only as whatever PolBezW
            // throws.
            return true;
        } //Dopisz

        public bool Modyfikuj()
        {
            // @0 and @15 carry the same value, so the key column is rewritten with itself and the
            // row matched is the one whose key equals this object's current rejestrFaktur; an
            // object whose key was edited in memory updates the row with the new key, not the old
            // one.
            baza.PolBezW("update FARejFakt set RejestrFaktur=@0, Nazwa=@1, SposobNumeracji=@2, FormatNumeruFaktury=@3, ZnakRozdzielenia=@4, RejFiskal=@5, OdBrutto=@6, RejWalut=@7, Zaliczki=@8, RejKorekt=@9, NrWlasny=@10, IleNaWskaznik=@11, WspolnaNumeracja=@12, TrescDoFK=@13, Oper=@14, DataCzas=GetDate() where RejestrFaktur=@15",
                rejestrFaktur == null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length,
                nazwa == null ? (object)DBNull.Value : nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                sposobNumeracji == null ? (object)DBNull.Value : sposobNumeracji, DbType.AnsiString, sposobNumeracji == null ? 1 : sposobNumeracji.Length,
                formatNumeruFaktury == null ? (object)DBNull.Value : formatNumeruFaktury, DbType.AnsiString, formatNumeruFaktury == null ? 1 : formatNumeruFaktury.Length,
                znakRozdzielenia == null ? (object)DBNull.Value : znakRozdzielenia, DbType.AnsiString, znakRozdzielenia == null ? 1 : znakRozdzielenia.Length,
                rejFiskal == null ? (object)DBNull.Value : rejFiskal, DbType.Boolean, rejFiskal == null ? 1 : 1,
                odBrutto == null ? (object)DBNull.Value : odBrutto, DbType.Boolean, odBrutto == null ? 1 : 1,
                rejWalut == null ? (object)DBNull.Value : rejWalut, DbType.Boolean, rejWalut == null ? 1 : 1,
                zaliczki == null ? (object)DBNull.Value : zaliczki, DbType.Boolean, zaliczki == null ? 1 : 1,
                rejKorekt == null ? (object)DBNull.Value : rejKorekt, DbType.Boolean, rejKorekt == null ? 1 : 1,
                nrWlasny == null ? (object)DBNull.Value : nrWlasny, DbType.Boolean, nrWlasny == null ? 1 : 1,
                ileNaWskaznik == null ? (object)DBNull.Value : ileNaWskaznik, DbType.Int32, ileNaWskaznik == null ? 1 : 4,
                wspolnaNumeracja == null ? (object)DBNull.Value : wspolnaNumeracja, DbType.Boolean, wspolnaNumeracja == null ? 1 : 1,
                trescDoFK == null ? (object)DBNull.Value : trescDoFK, DbType.AnsiString, trescDoFK == null ? 1 : trescDoFK.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                rejestrFaktur == null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length
                );
            // As with Dopisz, true means only that PolBezW returned.
            return true;

        } //Modyfikuj

        public bool Usun()
        {
            // Opens the connection before the transaction so that the update and delete below run
            // on it together.
            baza.OtworzPolaczenie();
            // LFlag keeps what OtworzTransakcje returned; commit, rollback and closing the
            // connection below happen only when it is true.
            bool LFlag = baza.OtworzTransakcje();
            // These in-memory stamps are not what Modyfikuj sends; it writes upr.Login and
            // GetDate() itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Writes the current login and server time onto the row before it is deleted,
                // inside the same transaction as the delete.
                Modyfikuj();
                // The delete matches on the same key as the preceding update, so both touch the
                // same row.
                baza.PolBezW("delete from FARejFakt where RejestrFaktur=@0 ", rejestrFaktur == null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length);
                if (LFlag)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any failure the transaction is rolled back when LFlag is true, and the
                // exception is then raised again to the caller.
                if (LFlag)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        } //Usun

        /// <summary>
        /// Produkuje obiekt z datarecord
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static FARejFakt DataRow2FARejFakt(DataRow dr)
        {
            // The outer catch returns null only if something outside the per-field blocks fails,
            // such as creating the object.
            try
            {
                FARejFakt ret = new FARejFakt();
                // Each field sits in its own try, so a missing column or a failed parse leaves
                // that field null and the rest still load; IsNull throws for an unknown column
                // name, which is caught here.
                try { ret.rejestrFaktur = (dr.IsNull("RejestrFaktur") ? null : dr["RejestrFaktur"].ToString()); }
                catch { }
                try { ret.nazwa = (dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString()); }
                catch { }
                try { ret.sposobNumeracji = (dr.IsNull("SposobNumeracji") ? null : dr["SposobNumeracji"].ToString()); }
                catch { }
                try { ret.formatNumeruFaktury = (dr.IsNull("FormatNumeruFaktury") ? null : dr["FormatNumeruFaktury"].ToString()); }
                catch { }
                try { ret.znakRozdzielenia = (dr.IsNull("ZnakRozdzielenia") ? null : dr["ZnakRozdzielenia"].ToString()); }
                catch { }
                // Boolean values are read through their text: a true bit gives "True", which
                // Boolean.Parse turns back into true.
                try { ret.rejFiskal = (dr.IsNull("RejFiskal") ? (bool?)null : Boolean.Parse(dr["RejFiskal"].ToString())); }
                catch { }
                try { ret.odBrutto = (dr.IsNull("OdBrutto") ? (bool?)null : Boolean.Parse(dr["OdBrutto"].ToString())); }
                catch { }
                try { ret.rejWalut = (dr.IsNull("RejWalut") ? (bool?)null : Boolean.Parse(dr["RejWalut"].ToString())); }
                catch { }
                try { ret.zaliczki = (dr.IsNull("Zaliczki") ? (bool?)null : Boolean.Parse(dr["Zaliczki"].ToString())); }
                catch { }
                try { ret.rejKorekt = (dr.IsNull("RejKorekt") ? (bool?)null : Boolean.Parse(dr["RejKorekt"].ToString())); }
                catch { }
                try { ret.nrWlasny = (dr.IsNull("NrWlasny") ? (bool?)null : Boolean.Parse(dr["NrWlasny"].ToString())); }
                catch { }
                // A stored 12 becomes "12" and parses to 12; text that is not an integer leaves
                // ileNaWskaznik null.
                try { ret.ileNaWskaznik = (dr.IsNull("IleNaWskaznik") ? (int?)null : int.Parse(dr["IleNaWskaznik"].ToString())); }
                catch { }
                try { ret.wspolnaNumeracja = (dr.IsNull("WspolnaNumeracja") ? (bool?)null : Boolean.Parse(dr["WspolnaNumeracja"].ToString())); }
                catch { }
                try { ret.trescDoFK = (dr.IsNull("TrescDoFK") ? null : dr["TrescDoFK"].ToString()); }
                catch { }
                try { ret.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString()); }
                catch { }
                // DateTime.Parse reads the value's text form under the current culture, so the
                // round trip depends on the same culture on both sides.
                try { ret.dataCzas = (dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString())); }
                catch { }
                return ret;
            }
            catch { return null; }
        } //DataRow2FARejFakt
        #endregion

        #region Pozostałe metody
        /// <summary>
        /// Returns the row index whose RejestrFaktur text equals x.rejestrFaktur, or -1 when x is
        /// null or no row matches.
        /// </summary>
        public static int SzukajPozWDT(FARejFakt x,DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Linear scan with an empty loop body: i stops at the first match or at
                // Rows.Count. With rows "A", "B", "C" and x keyed "C", i ends at 2. The comparison
                // is case-sensitive.
                for (; i < dt.Rows.Count && (dt.Rows[i]["RejestrFaktur"].ToString() != x.rejestrFaktur.ToString()); i++) ;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;

            }
            return -1;
        }


        /// <summary>
        /// Returns the first row whose named column text equals wartKolumny, converted to an
        /// object, or null when nothing matches.
        /// </summary>
        public static FARejFakt SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny, DataTable dt)
        {
            // Any exception, such as an unknown column name, ends in null, the same result as no
            // match.
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny ); i++) ;
                if (i == dt.Rows.Count)
                    return null ;
                else
                    return DataRow2FARejFakt(dt.Rows[i]);

            }
            catch { return null; }
        }
        #endregion
        #region IWytworca Members

        /// <summary>
        /// These four interface members return fixed values: null, false and empty strings,
        /// whatever the key.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        public string I_DajKlucz()
        {
            return "";
        }

        #endregion
        /// <summary>
		/// Pobiera z tabeli FARejFakt rejestry walutowe lub niewalutowe
		/// </summary>
		/// <param name="pWalutowy"></param>
		/// <param name="ds"></param>
		/// <returns></returns>
		public static DataSet DajWszystko(bool pWalutowy,DataSet ds)
        {
            // Uses select *, so the table gets every column the database has, not only the list in
            // the parameterless DajWszystko.
            baza.PolDajDS_DA("select * from FARejFakt where RejWalut=@0", "FARejFakt", ds, pWalutowy, DbType.Boolean, 1);
            ds.Tables["FARejFakt"].PrimaryKey = new DataColumn[] { ds.Tables["FARejFakt"].Columns["RejestrFaktur"] };
            return ds;
        }

        public static DataSet DajWszystko(string pRejestr, DataSet ds)
        {
            string zap= "select * from FARejFakt where RejestrFaktur=@0";
            // The code "*" switches to the unfiltered query; the parameter is still passed though
            // that query has no @0. Here the type is DbType.String, not AnsiString as elsewhere.
            if(pRejestr=="*")
                zap= "select * from FARejFakt";
            baza.PolDajDS_DA(zap, "FARejFakt", ds, pRejestr, DbType.String, pRejestr.Length);
            ds.Tables["FARejFakt"].PrimaryKey = new DataColumn[] { ds.Tables["FARejFakt"].Columns["RejestrFaktur"] };
            return ds;
        }


        /// <summary>
        /// Builds a NOT-IN style filter from one &lt;&gt; condition per non-blank code, so an empty
        /// or all-blank array returns every row.
        /// </summary>
        public static DataSet DajWszystkoBezWskazanych(string[] pRejestry, DataSet ds)
        {
            // The "1=1" start lets every condition begin with "and" whatever the count.
            string zap = "select * from FARejFakt where 1=1  ";
            List<object> parametry = new List<object>();
            int nrParametru = 0;
            for (int i = 0; i < pRejestry.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(pRejestry[i]))
                {
                    // Numbers come from nrParametru, not i, so blanks leave no gaps: for {"A", "",
                    // "B"} the query gets RejestrFaktur<>@0 and RejestrFaktur<>@1.
                    zap = zap + " and RejestrFaktur<>@" + nrParametru + " ";
                    // The list holds a flat value, type, size triple per parameter, the same shape
                    // the other calls pass inline.
                    parametry.Add(pRejestry[i]);
                    parametry.Add(DbType.AnsiString);
                    parametry.Add(pRejestry[i].Length);
                    nrParametru++;
                }
            }
            baza.PolDajDS_DA(zap, "FARejFakt", ds, parametry.ToArray());
            ds.Tables["FARejFakt"].PrimaryKey = new DataColumn[] { ds.Tables["FARejFakt"].Columns["RejestrFaktur"] };
            return ds;
        }

        public static DataSet DajTylkoFaktury(DataSet ds)
        {
            // Rows whose RejKorekt is NULL match neither this query nor DajTylkoKorekty, since
            // comparing NULL with 0 or 1 is never true in SQL.
            baza.PolDajDS_DA("select * from FARejFakt where RejKorekt=0", "FARejFakt", ds);
            ds.Tables["FARejFakt"].PrimaryKey = new DataColumn[] { ds.Tables["FARejFakt"].Columns["RejestrFaktur"] };
            return ds;
        }

        public static DataTable DajRejestryFakturWspolnaNumeracja( DataTable dt)
        {
            // The returned table comes from this query; the contents of the dt argument are not
            // read or filled.
            dt = baza.PolDajDT_DA("select * from FARejFakt where RejKorekt=0 and WspolnaNumeracja=1", "FARejFakt");
            return dt;
        }

        public static DataSet DajTylkoKorekty(DataSet ds)
        {
            // Counterpart of DajTylkoFaktury: only rows with RejKorekt set to 1, keyed by
            // RejestrFaktur the same way.
            baza.PolDajDS_DA("select * from FARejFakt where RejKorekt=1", "FARejFakt", ds);
            ds.Tables["FARejFakt"].PrimaryKey = new DataColumn[] { ds.Tables["FARejFakt"].Columns["RejestrFaktur"] };
            return ds;
        }

    } //FARejFakt
} //Faktura
