using System;
using System.Linq;
using System.Data;
using Infra.Standardy;
using Infra.Utils;
using Infra.Formy;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;



namespace Infra.Zentenor
{
	/// <summary>
	/// Each instance holds one row of the AMNKaSTraPolisy table, and the static methods read, test
	/// and change rows there. A row is identified by five columns: Rok, Miesiac, KRST, NrInw and
	/// NumerPolisy. Every parameterised query passes each parameter as three arguments: a value, a
	/// DbType and a size. A null value is sent as DBNull with size 1, an int uses size 4, and a
	/// string uses its own length.
	/// </summary>
	[InitDb]
    [InitUpr]
	public class AMNKaSTraPolisy : IKlasaDziedzinowa
	{
        /// <summary>
        /// rok, miesiac, kRST, nrInw and numerPolisy together make up the key. Lookups, updates and
        /// deletes match on all five, except the per-policy and per-item methods at the end.
        /// </summary>
        public Nullable<int> rok;
        public Nullable<int> miesiac;
        public Nullable<int> kRST;
        public String nrInw;
        public String numerPolisy;
        /// <summary>
        /// When read back, this holds only the first character of the column's text. An empty
        /// column text leaves it null.
        /// </summary>
        public Nullable<char> wskWartUbepieczenia;
        public Nullable<decimal> wartoscUbezpieczenia;
        public Nullable<decimal> wartoscStawki;
        public Nullable<decimal> wartoscUbRazyStawka;
        /// <summary>
        /// oper and dataCzas are filled when a row is read. Dopisz and Modyfikuj ignore both: they
        /// write upr.Login and the server's GetDate() instead.
        /// </summary>
        public String oper;
        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// These statics are shared by all instances. SetBaza and SetUprawnienia must run before
        /// any query method, because every method uses baza and Dopisz, Modyfikuj and Usun also
        /// read upr.Login.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) {baza = baza1;}
        public static void SetUprawnienia(Uprawnienia upr1) {upr = upr1;}

        public AMNKaSTraPolisy(Nullable<int> rok, Nullable<int> miesiac, Nullable<int> kRST, String nrInw, String numerPolisy, Nullable<char> wskWartUbepieczenia, Nullable<decimal> wartoscUbezpieczenia, Nullable<decimal> wartoscStawki, Nullable<decimal> wartoscUbRazyStawka, String oper, Nullable<DateTime> dataCzas)
                //Konstruktor
                {
                this.rok = rok;
                this.miesiac = miesiac;
                this.kRST = kRST;
                this.nrInw = nrInw;
                this.numerPolisy = numerPolisy;
                this.wskWartUbepieczenia = wskWartUbepieczenia;
                this.wartoscUbezpieczenia = wartoscUbezpieczenia;
                this.wartoscStawki = wartoscStawki;
                this.wartoscUbRazyStawka = wartoscUbRazyStawka;
                this.oper = oper;
                this.dataCzas = dataCzas;
                }
        /// <summary>
        /// Used by DataRow2AMNKaSTraPolisy, which fills the fields one by one; any field it cannot
        /// read stays null.
        /// </summary>
        public AMNKaSTraPolisy() { }
	
		#region Obsługa

        public static DataSet DajWszystko(DataSet ds)                
			{
			baza.PolDajDS_DA(
			"select rok, miesiac, kRST, nrInw, numerPolisy, wskWartUbepieczenia, wartoscUbezpieczenia, wartoscStawki, wartoscUbRazyStawka, " 
			+ "oper, dataCzas from AMNKaSTraPolisy"
				, "AMNKaSTraPolisy", ds);

            // The lookups below use "Rok" while the query returns "rok". DataColumnCollection
            // finds names case-insensitively, so they match. Setting the key lets callers use
            // Rows.Find with the five values in this order, and it throws if the loaded rows
            // repeat a key.
            ds.Tables["AMNKaSTraPolisy"].PrimaryKey = new DataColumn[]{
                ds.Tables["AMNKaSTraPolisy"].Columns["Rok"],
                ds.Tables["AMNKaSTraPolisy"].Columns["Miesiac"],
                ds.Tables["AMNKaSTraPolisy"].Columns["KRST"],
                ds.Tables["AMNKaSTraPolisy"].Columns["NrInw"],
                ds.Tables["AMNKaSTraPolisy"].Columns["NumerPolisy"]
            };

			return ds;
			}

		public static AMNKaSTraPolisy DajObiekt(Nullable<int> rok, Nullable<int> miesiac, Nullable<int> kRST, String nrInw, String numerPolisy)
			{
			// A null key part is sent as DBNull, so its "=" comparison does not match under
			// standard SQL null rules. In that case no row comes back and the method returns null.
			DataTable dt = baza.PolDajDT_DA(
			"select rok, miesiac, kRST, nrInw, numerPolisy, wskWartUbepieczenia, wartoscUbezpieczenia, wartoscStawki, wartoscUbRazyStawka, " 
			+ "oper, dataCzas from AMNKaSTraPolisy where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3 AND NumerPolisy=@4",
                (object)rok ?? DBNull.Value, DbType.Int32, rok == null ? 1 : 4, 
                (object)miesiac ?? DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4, 
                (object)kRST ?? DBNull.Value, DbType.Int32, kRST == null ? 1 : 4, 
                (object)nrInw ?? DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length, 
                (object)numerPolisy ?? DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length);
			AMNKaSTraPolisy x = null;
            // Only the first row is used, and the method returns null when there is no match.
            if (dt.Rows.Count > 0)
				x = DataRow2AMNKaSTraPolisy(dt.Rows[0]);
			return x;
			}

        public static bool CzyIstnieje(Nullable<int> rok, Nullable<int> miesiac, Nullable<int> kRST, String nrInw, String numerPolisy)
			{
			// True when the count is at least 1. As in DajObiekt, a null key part gives false.
			return baza.PolDajInt(
			"select count(*) from AMNKaSTraPolisy where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3 AND NumerPolisy=@4",
                (object)rok ?? DBNull.Value, DbType.Int32, rok == null ? 1 : 4, 
                (object)miesiac ?? DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4, 
                (object)kRST ?? DBNull.Value, DbType.Int32, kRST == null ? 1 : 4, 
                (object)nrInw ?? DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length, 
                (object)numerPolisy ?? DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length) > 0;
			}

		public Boolean Dopisz()
			{
			// The return value is always true and does not depend on the outcome of the insert, so
			// only an exception from PolBezW signals a failure.
			baza.PolBezW(
			"insert into AMNKaSTraPolisy(Rok, Miesiac, KRST, NrInw, NumerPolisy, WskWartUbepieczenia, WartoscUbezpieczenia, " +
			"WartoscStawki, WartoscUbRazyStawka, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",
                (object)rok ?? DBNull.Value, DbType.Int32, rok == null ? 1 : 4, 
                (object)miesiac ?? DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4, 
                (object)kRST ?? DBNull.Value, DbType.Int32, kRST == null ? 1 : 4, 
                (object)nrInw ?? DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length, 
                (object)numerPolisy ?? DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length, 
                (object)wskWartUbepieczenia ?? DBNull.Value, DbType.StringFixedLength, wskWartUbepieczenia == null ? 1 : 1, 
                new Paczka((object)wartoscUbezpieczenia ?? DBNull.Value, 10, 2), DbType.Decimal, 5, 
                new Paczka((object)wartoscStawki ?? DBNull.Value, 14, 6), DbType.Decimal, 5, 
                new Paczka((object)wartoscUbRazyStawka ?? DBNull.Value, 12, 4), DbType.Decimal, 5, 
                upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
			}

		public Boolean Modyfikuj()
			{
			// The key columns are set from the same field values that the where clause matches.
			// Because of that, this update cannot move a row to a different key. Parameters
			// @10–@14 repeat the first five in the same order.
			baza.PolBezW("update AMNKaSTraPolisy set Rok=@0, Miesiac=@1, KRST=@2, NrInw=@3, NumerPolisy=@4, WskWartUbepieczenia=@5, WartoscUbezpieczenia=@6, " +
			"WartoscStawki=@7, WartoscUbRazyStawka=@8, Oper=@9, DataCzas=GetDate() " +
			  "where Rok=@10 and Miesiac=@11 and KRST=@12 and NrInw=@13 and NumerPolisy=@14",
                (object)rok ?? DBNull.Value, DbType.Int32, rok == null ? 1 : 4, 
                (object)miesiac ?? DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4, 
                (object)kRST ?? DBNull.Value, DbType.Int32, kRST == null ? 1 : 4, 
                (object)nrInw ?? DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length, 
                (object)numerPolisy ?? DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length, 
                (object)wskWartUbepieczenia ?? DBNull.Value, DbType.StringFixedLength, wskWartUbepieczenia == null ? 1 : 1, 
                new Paczka((object)wartoscUbezpieczenia ?? DBNull.Value, 10, 2), DbType.Decimal, 5, 
                new Paczka((object)wartoscStawki ?? DBNull.Value, 14, 6), DbType.Decimal, 5, 
                new Paczka((object)wartoscUbRazyStawka ?? DBNull.Value, 12, 4), DbType.Decimal, 5, 
                upr.Login, DbType.AnsiString, upr.Login.Length, 
                (object)rok ?? DBNull.Value, DbType.Int32, rok == null ? 1 : 4, 
                (object)miesiac ?? DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4, 
                (object)kRST ?? DBNull.Value, DbType.Int32, kRST == null ? 1 : 4, 
                (object)nrInw ?? DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length, 
                (object)numerPolisy ?? DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length);
			return true;
			}

		public Boolean Usun()
			{
            // OtworzTransakcje reports whether this call started its own transaction. Only in that
            // case does Usun commit or roll back and close the connection. Otherwise the caller's
            // transaction decides the outcome.
            baza.OtworzPolaczenie();
            bool tylkoWlasnaTransakcja = baza.OtworzTransakcje();


            // These two lines change only this object. Modyfikuj writes upr.Login and GetDate() to
            // the row by itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;


            try
			    {
                // The row is first stamped with the current login and server time, then deleted.
                // Both steps happen inside the same transaction, so a failed delete also undoes
                // the stamp when the transaction is Usun's own.
                Modyfikuj();

			    baza.PolBezW(
			    "delete from AMNKaSTraPolisy where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3 and NumerPolisy=@4 ",
                    (object)rok ?? DBNull.Value, DbType.Int32, rok == null ? 1 : 4, 
                    (object)miesiac ?? DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4, 
                    (object)kRST ?? DBNull.Value, DbType.Int32, kRST == null ? 1 : 4, 
                    (object)nrInw ?? DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length, 
                    (object)numerPolisy ?? DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length);

                if (tylkoWlasnaTransakcja)
                    {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                    }

                }
            catch (Exception ex)
                {
                // The rollback and close happen only for a transaction Usun opened. The exception
                // is then rethrown, so the true result is reached only on success.
                if (tylkoWlasnaTransakcja)
                    {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                    }
                throw ex;
                }

			return true;
			}

		public static AMNKaSTraPolisy DataRow2AMNKaSTraPolisy(DataRow dr)
			{
			try{
			    AMNKaSTraPolisy x = new AMNKaSTraPolisy();
				// Each field is read in its own try, so a bad value leaves only that field null
				// and the rest are still read. For example, an empty WskWartUbepieczenia text
				// throws on [0], and the other ten fields are kept.
				try{x.rok = dr.IsNull("Rok") ? (int?)null : int.Parse(dr["Rok"].ToString());}catch{}
				try{x.miesiac = dr.IsNull("Miesiac") ? (int?)null : int.Parse(dr["Miesiac"].ToString());}catch{}
				try{x.kRST = dr.IsNull("KRST") ? (int?)null : int.Parse(dr["KRST"].ToString());}catch{}
				try{x.nrInw = dr.IsNull("NrInw") ? null : dr["NrInw"].ToString();}catch{}
				try{x.numerPolisy = dr.IsNull("NumerPolisy") ? null : dr["NumerPolisy"].ToString();}catch{}
				try{x.wskWartUbepieczenia = dr.IsNull("WskWartUbepieczenia") ? (char?)null : dr["WskWartUbepieczenia"].ToString()[0];}catch{}
				try{x.wartoscUbezpieczenia = dr.IsNull("WartoscUbezpieczenia") ? (decimal?)null : decimal.Parse(dr["WartoscUbezpieczenia"].ToString());}catch{}
				try{x.wartoscStawki = dr.IsNull("WartoscStawki") ? (decimal?)null : decimal.Parse(dr["WartoscStawki"].ToString());}catch{}
				try{x.wartoscUbRazyStawka = dr.IsNull("WartoscUbRazyStawka") ? (decimal?)null : decimal.Parse(dr["WartoscUbRazyStawka"].ToString());}catch{}
				try{x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();}catch{}
				try{x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());}catch{}
				return x;
				}
			 catch{
			 return null;
			 }
			}

        public static int SzukajPozWDT(AMNKaSTraPolisy x, DataTable dt)
        {
            if (x != null)
            {
                int wp = 0;
                // This is a linear scan that compares text forms. An int key of 12 compares as
                // "12", and a null int? gives "", which matches a DBNull cell. A null nrInw or
                // numerPolisy never matches, because a DBNull cell gives "" and not null.
                while (wp < dt.Rows.Count &&
                    !(dt.Rows[wp]["Rok"].ToString() == x.rok.ToString() &&
                      dt.Rows[wp]["Miesiac"].ToString() == x.miesiac.ToString() &&
                      dt.Rows[wp]["KRST"].ToString() == x.kRST.ToString() &&
                      dt.Rows[wp]["NrInw"].ToString() == x.nrInw &&
                      dt.Rows[wp]["NumerPolisy"].ToString() == x.numerPolisy)
                       ) wp++;
                // The result is the row index of the first match, or -1 when no row matches or x
                // is null.
                if (wp != dt.Rows.Count) return wp;

                return -1;
            }
            else
                return -1;

        }

        public static AMNKaSTraPolisy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int pozWDT = 0;
                while (pozWDT < dt.Rows.Count && dt.Rows[pozWDT][nazwaKolumny].ToString() != wartKolumny) pozWDT++;
                if (pozWDT == dt.Rows.Count) return null;
                return AMNKaSTraPolisy.DataRow2AMNKaSTraPolisy(dt.Rows[pozWDT]);
            }
            catch
            {
                // An unknown column name throws inside the loop and ends here as null, the same
                // result as no match.
                return null;
            }
        }



		#endregion

        #region IKlasaDziedzinowa Members
        //------------- implementacja interfejsu IKlasaDziedzinowa, wywoływanego ogólną procedurą wyszukiwania (TestForm) ----------------------
        // Pobierz referencję na obiekt

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null for every key, so generic search code gets no object from this class.
            return null;
        }

        // SPrawdź poprawność danych

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }
        // Pobierz opis obiektu

        public string I_PobierzOpis(string klucz)
        {
            return "";
        }
        // Daj klucz w postaci tekstu

        public string I_DajKlucz()
        {
            return "";
        }
        #endregion
    //-------------
		#region dodatkowe metody
        
        
        //CzyIstniejePolisaDlaST
        //DajWszystkoDlaPolisy
        //UsunWszystkoDlaPolisy
		
        public static Boolean CzyIstniejePolisaDlaST(int rok, int miesiac, int kRST, string nrInw)
        {
            // True if any row exists for this year, month, KRST and item, whatever its policy
            // number. The parameters are not nullable, and a null nrInw throws on .Length before
            // the query runs.
            return baza.PolDajInt(
			"select count(*) from AMNKaSTraPolisy where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3",
                    rok, DbType.Int32, 4, 
                    miesiac, DbType.Int32, 4, 
                    kRST, DbType.Int32, 4, 
                    nrInw, DbType.AnsiString, nrInw.Length) > 0;
        }
        

        public static DataSet DajWszystkoDlaPolisy(String numerPolisy, DataSet ds)
        {
            // This selects every column of all rows with the given policy number, across all
            // periods and items. A null numerPolisy throws on .Length.
            String sql = "SELECT    *\r\nFROM    AMNKaSTraPolisy\r\nWHERE   numerPolisy = @0";

            baza.PolDajDS_DA(sql, "AMNKaSTraPolisy", ds,
                    numerPolisy, DbType.AnsiString, numerPolisy.Length);

            // The same five-column key as in DajWszystko, so rows loaded by either method can be
            // looked up with Rows.Find in the same way.
            ds.Tables["AMNKaSTraPolisy"].PrimaryKey = new DataColumn[]{
                ds.Tables["AMNKaSTraPolisy"].Columns["Rok"],
                ds.Tables["AMNKaSTraPolisy"].Columns["Miesiac"],
                ds.Tables["AMNKaSTraPolisy"].Columns["KRST"],
                ds.Tables["AMNKaSTraPolisy"].Columns["NrInw"],
                ds.Tables["AMNKaSTraPolisy"].Columns["NumerPolisy"]
            };

            return ds;
        }
        
        public static void UsunWszystkoDlaPolisy(String numer)
        {
            // This removes every row with this policy number in one statement. It does not open a
            // transaction and does not stamp Oper or DataCzas first, unlike Usun.
            String sql = "DELETE FROM AMNKaSTraPolisy\r\nWHERE   NumerPolisy = @0";
            baza.PolBezW(sql, numer, DbType.AnsiString, numer.Length);
        }

        #endregion
		
	}
}
