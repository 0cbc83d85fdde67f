/*
 * Maps one row of the XSlPrzedmUC table (number, description, operator, timestamp) and runs that
 * row's reads and writes. All database work goes through the static baza and upr, which every
 * instance shares, so SetBaza and SetUprawnienia must be called before any query or write. The
 * static methods read rows into DataSets, DataTables or objects through DataRow2XSlPrzedmUC.
 * Dopisz, Modyfikuj and Usun write the instance's own lp and description. Query arguments are
 * passed as flat arrays of value, DbType and size triples, one triple per @n placeholder.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class XSlPrzedmUC : IKlasaDziedzinowa
    {
    	#region pola
        public int? lp;  //pole ID 
        public string przedmUC;
        public string oper;
        public DateTime? dataCzas;
		
        #endregion

        private static DostepBd baza;
        private static Uprawnienia upr;


        public static void SetBaza(DostepBd baza1) { baza = baza1; }

        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        #region Konstruktory

        public XSlPrzedmUC(int? lp, string przedmUC, string oper, DateTime? dataCzas)
        {
            this.lp = lp;
            this.przedmUC = przedmUC;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public XSlPrzedmUC() {}
        
        #endregion

        #region Funkcje metody statyczne
        
        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills or adds a table named XSlPrzedmUC in ds and keys it on Lp, so Rows.Find can
            // locate a row by its number.
            baza.PolDajDS_DA("select lp, przedmUC, oper, dataCzas from XSlPrzedmUC", "XSlPrzedmUC", ds);
            ds.Tables["XSlPrzedmUC"].PrimaryKey =
                new DataColumn[] { ds.Tables["XSlPrzedmUC"].Columns["Lp"] };
            return ds;
        }

        public static XSlPrzedmUC DajObiekt(int? lp)
        {
            DataTable dt = baza.PolDajDT_DA("select lp, przedmUC, oper, dataCzas from XSlPrzedmUC where Lp=@0",
                                            new object[] {(lp==null) ? DBNull.Value : (object)lp, System.Data.DbType.Int16, (lp==null) ? 1 : 2 });
            // Returns the first matching row as an object, or null when no row has this number.
            XSlPrzedmUC x = null;
            if (dt.Rows.Count > 0) {
                x = DataRow2XSlPrzedmUC(dt.Rows[0]);
            }
            return x;
        }

        //sprawdza czy istnieje XSlPrzedmUC o podanym ID (pole PK)
        public static bool CzyIstnieje(int? lp) {
            int ile = baza.PolDajInt("select count(*) from XSlPrzedmUC where Lp=@0", 
                new object[] { (lp == null) ? DBNull.Value : (object)lp, System.Data.DbType.Int16, (lp == null) ? 1 : 2 });
            return ile > 0;
        }
        #endregion


        #region Funkcje metody instancji - PBD

        public bool Dopisz()
        {
            // The timestamp comes from the server's GetDate() and the operator from the current
            // login, so the instance's oper and dataCzas are not written. Each string's size is
            // its length, and a null description is sent as DBNull with size 1.
            baza.PolBezW("insert into XSlPrzedmUC(Lp, PrzedmUC, Oper, DataCzas) values (@0, @1, @2, GetDate())", 
                new object[] {(lp==null) ? DBNull.Value : (object)lp, System.Data.DbType.Int16, (lp==null) ? 1 : 2, 
                (this.przedmUC == null) ?  DBNull.Value : (object)this.przedmUC, System.Data.DbType.AnsiString, (this.przedmUC == null) ? 1 : this.przedmUC.Length,
                upr.Login, System.Data.DbType.AnsiString, upr.Login.Length});
            return true;
        }


        public bool Modyfikuj()
        {
            // Lp is set and matched with the same value, so only the description, the operator and
            // the server timestamp change.
            baza.PolBezW("update XSlPrzedmUC set Lp=@0, PrzedmUC=@1, Oper=@2, DataCzas=GetDate() where Lp=@3",  
               new object[] {(lp==null) ? DBNull.Value : (object)lp, System.Data.DbType.Int16, (lp==null) ? 1 : 2, 
               (this.przedmUC == null) ?  DBNull.Value : (object)this.przedmUC, System.Data.DbType.AnsiString, (this.przedmUC == null) ? 1 : this.przedmUC.Length,
               upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
               (lp==null) ? DBNull.Value : (object)lp, System.Data.DbType.Int16, (lp==null) ? 1 : 2 });
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie ();
            // tt reports whether this call opened a transaction. The commit or rollback, and the
            // closing of the connection, run only when tt is true.
            bool tt = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The row is first stamped with the deleting login and server time, then deleted
                // within the same transaction.
                Modyfikuj();
                baza.PolBezW("delete from XSlPrzedmUC where Lp=@0 ",
                new object[] { (lp == null) ? DBNull.Value : (object)lp, System.Data.DbType.Int16, (lp == null) ? 1 : 2 });
                if ( tt ) {
                    baza.ZamknijTransakcje ( true );
                    baza.ZamknijPolaczenie (); }
            }
            catch (Exception ex)
            {
                if ( tt ) {
                    baza.ZamknijTransakcje ( false ) ;
                    baza.ZamknijPolaczenie (); }
                throw ex;
            }
            return true;
        }
        #endregion

        #region Funkcje przydatne do specyficznych zachowań klasy
        
        /// <summary>
        /// funkcja zwraca obiekt XSlPrzedmUC, jeśli jest OK i null, jeśli jest błąd konwersji
        /// </summary>
        public static XSlPrzedmUC DataRow2XSlPrzedmUC(DataRow dr)
        {
            try
            {
				XSlPrzedmUC x = new XSlPrzedmUC();
      // Each field has its own try, so a missing column or an unparsable value leaves only that
      // field null. Values go through ToString before parsing, so Lp 7 becomes "7" and then 7.
      try { x.lp = (dr.IsNull("Lp") ? null : (int?)int.Parse(dr["Lp"].ToString())); }
             catch { }
      try { x.przedmUC = dr.IsNull("PrzedmUC") ? null : dr["PrzedmUC"].ToString (); }
             catch { }
      try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString (); }
             catch { }
      try { x.dataCzas = (dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString())); }
             catch { }
				return x;
            }
            catch { return null; }
        }

        //Szuka wobj w tabeli dt. Jeśli wobj nie znaleziony, to -1
        public static int SzukajPozWDT(XSlPrzedmUC x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Compares the text forms of the numbers, so lp 5 matches a row holding 5, and a
                // null lp ("") matches a row whose Lp is DBNull.
                while (i < dt.Rows.Count && dt.Rows[i]["Lp"].ToString() != x.lp.ToString()) { i++; }
                if (i != dt.Rows.Count) { return i; }
                return -1;
            }
            else return -1;
        }

        //Szuka w tabeli dt wiersza wg kolumny.
        //Jeśli wobj nie znaleziony, to null, inaczej wobj. Uwaga: to wyszukiwanie z uwzględnieniem case!!!
        public static XSlPrzedmUC SzukajPozWDTPoKolumnie(String nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int i = 0;
                // Uses ordinal string equality on the column's text and returns the first match.
                // An unknown column name throws inside the try and yields null.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) { i++; }
                if (i == dt.Rows.Count) { return null; }
                return DataRow2XSlPrzedmUC(dt.Rows[i]);
            }
            catch { return null; }
        }

        #endregion

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members do no lookup and return fixed values.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }

        public bool I_SprawdzPoprawnosc(string klucz) { return false; }

        public string I_PobierzOpis(string klucz) { return ""; }

        public string I_DajKlucz() { return ""; }

        #endregion


        #region Dodatkowe metody dostępu do danych przechowywanych w bazie danych

        public static int DajNrKolejny()
        {
            // The next number is the largest Lp plus one, for example 13 when the maximum is 12,
            // and 1 on an empty table through IsNull.
            string sql = "SELECT IsNull(max(Lp),0)+1 FROM XSlPrzedmUC";
            return baza.PolDajInt(sql);
        }

        public static bool CzyJestOpis(string s)
        {
            string sql = "SELECT count(*) FROM XSlPrzedmUC WHERE PrzedmUC = @0";
            // s must not be null because its length sets the parameter size. The form calls this
            // only with non-empty text.
            int ile = baza.PolDajInt(sql, new object[] { s, System.Data.DbType.AnsiString, s.Length });
            return ile > 0;
        }
        #endregion
    }
}
