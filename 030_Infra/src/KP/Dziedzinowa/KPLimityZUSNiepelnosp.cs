/*
 * Maps rows of the KPLimityZUSNiepelnosp table, one per RrrrMM month, to objects and back. The
 * class holds that month's staffing limits and computed values. Static methods read rows through
 * the shared DostepBd connection, either the whole table into a DataSet or a single row by key.
 * Instance methods insert, update or delete the row matching the object's rokMiesiac. Inserts and
 * updates stamp the operator login from the shared Uprawnienia object and the server time. SetBaza
 * and SetUprawnienia must run before any query or write, because every database call and login
 * stamp goes through those two static fields.
 */
using System;
using System.Data;
using System.Collections; // Umożliwia posługiwanie się klasami kontenerowymi (ArrayList, Queue, Stack...)
using System.Globalization; // Umożliwia kulturę krajów
using System.Reflection; // Umożliwia inspekcję kodu
using System.Threading; // Umożliwia obsługę wielowątkowości
using System.Text; // Umożliwia kodowania
using System.Windows.Forms;
using System.Text.RegularExpressions; // Umożliwia obsługę wyrażeń regularnych
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;

using Infra.Standardy;


namespace Infra.KP.Dziedzinowa
{
	[InitDb]
	[InitUpr]
	public class KPLimityZUSNiepelnosp : IKlasaDziedzinowa
	{

/****************** pola (atrybuty) klasy ************************/
		public Nullable<int>	rokMiesiac;
		/* Rok i miesiąc wskaźnika w postaci RrrrMM, np. 201312 to grudzień 2013 rok. */
	
		public Nullable<decimal>	stanZatrAllEtatyMcLimit;
		/* Limit stanu zatrudnienia (na pełne etaty) wszystkich pracowników w miesiącu, na podstawie którego zostanie obliczony wskaźnik zatrudnienia inwalidów. */
	
		public Nullable<decimal>	stanZatrAllEtatyMcReal;
		/* Wyliczony stan zatrudnienia (na pełne etaty) wszystkich pracowników w miesiącu, na podstawie którego zostanie obliczony wskaźnik zatrudnienia inwalidów. */
	
		public Nullable<decimal>	stanZatrInwalEtatyMcReal;
		/* Wyliczony stan zatrudnienia (na pełne etaty) pracowników niepełnosprawnych w miesiącu, na podstawie którego zostanie obliczony wskaźnik zatrudnienia inwalidów. */
	
		public Nullable<decimal>	wskZatrInwalMcLimit;
		/* Limit wskaźnika zatrudnienia (w procentach) inwalidów w firmie w procentach, na podstawie którego zostanie naliczone dofinansowanie niepelnosprawności dla firmy. */
	
		public Nullable<decimal>	wskZatrInwalMcReal;
		/* Wyliczony wskaźnik zatrudnienia (w procentach) inwalidów w firmie w procentach, na podstawie którego zostanie naliczone dofinansowanie niepelnosprawności dla firmy. */
	
		public string	oper;
		/* Login operatora wykonującego daną czynnośc, kto wykonał modyfikację tego wiersza. */
	
		public Nullable<DateTime>	dataCzas;
        /* Aktualna data i czas serwera bazy danych w momencie wykonania modyfikacji tego wiersza w KPLimityZUSNiepelnosp. */

/***** pola (atrybuty) statyczne klasy - dostępne globalnie z całej aplikacji *****/
        static Infra.Bazy.DostepBd baza;
        /// <summary>
        /// The connection is stored in a static field, so one call serves every instance and every
        /// static method of this class; until it is set, every query method dereferences a null
        /// field.
        /// </summary>
        public static void SetBaza(Infra.Bazy.DostepBd baza1) { baza = baza1; }
        static Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Dopisz, Modyfikuj and Usun read upr.Login and its Length for the operator column, so
        /// this must be set before any write.
        /// </summary>
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }

/****************** konstruktory klasy ***********************/
		public KPLimityZUSNiepelnosp(Nullable<int> rokMiesiac, Nullable<decimal> stanZatrAllEtatyMcLimit, Nullable<decimal> stanZatrAllEtatyMcReal, Nullable<decimal> stanZatrInwalEtatyMcReal, Nullable<decimal> wskZatrInwalMcLimit, Nullable<decimal> wskZatrInwalMcReal, string oper, Nullable<DateTime> dataCzas)
		{
			this.rokMiesiac = rokMiesiac;
			this.stanZatrAllEtatyMcLimit = stanZatrAllEtatyMcLimit;
			this.stanZatrAllEtatyMcReal = stanZatrAllEtatyMcReal;
			this.stanZatrInwalEtatyMcReal = stanZatrInwalEtatyMcReal;
			this.wskZatrInwalMcLimit = wskZatrInwalMcLimit;
			this.wskZatrInwalMcReal = wskZatrInwalMcReal;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		
		public KPLimityZUSNiepelnosp()
		{
		}

/*********************** metody statyczne klasy *********************/
        public static DataSet DajWszystko(DataSet ds)
        {
            // The query fills a table named KPLimityZUSNiepelnosp inside the caller's DataSet, and
            // the next line looks the table up by that same name.
            baza.PolDajDS_DA("select rokMiesiac, stanZatrAllEtatyMcLimit, stanZatrAllEtatyMcReal, stanZatrInwalEtatyMcReal, wskZatrInwalMcLimit, wskZatrInwalMcReal, oper, dataCzas from KPLimityZUSNiepelnosp", "KPLimityZUSNiepelnosp", ds);
            // The select lists the column as rokMiesiac, but DataColumnCollection falls back to a
            // case-insensitive match, so "RokMiesiac" finds it. Making it the primary key lets
            // callers use Rows.Find, and the table then rejects two rows for the same month.
            ds.Tables["KPLimityZUSNiepelnosp"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["KPLimityZUSNiepelnosp"].Columns["RokMiesiac"] };
            return ds;
        }
		

/*********************** KLUCZE OBCE **************************/

		public static KPLimityZUSNiepelnosp DajObiekt(Nullable<int> rokMiesiac)
		{
            // A null key is sent as DBNull.Value rather than left out of the filter. The size
            // argument is 1 for DBNull and 2 otherwise, the same convention used in every other
            // call in this file.
            DataTable dt = baza.PolDajDT_DA("select rokMiesiac, stanZatrAllEtatyMcLimit, stanZatrAllEtatyMcReal, stanZatrInwalEtatyMcReal, wskZatrInwalMcLimit, wskZatrInwalMcReal, oper, dataCzas from KPLimityZUSNiepelnosp where RokMiesiac=@0"
				, rokMiesiac==null ? (object)System.DBNull.Value : rokMiesiac, System.Data.DbType.Int32, rokMiesiac==null ? 1 : 2
				);
			KPLimityZUSNiepelnosp kpLimityZUSNiepelnosp = null;
			// Only the first row is converted; an empty result returns null instead of an empty
			// object.
			if (dt.Rows.Count!=0)
			{
				kpLimityZUSNiepelnosp = DataRow2KPLimityZUSNiepelnosp(dt.Rows[0]);
				return kpLimityZUSNiepelnosp;
			}
			return null;
		}

		public static bool CzyIstnieje(Nullable<int> rokMiesiac)
		{
			// The row count is compared with zero, so the result is true when one or more rows
			// match the key.
			return baza.PolDajInt("select count(*) from KPLimityZUSNiepelnosp where RokMiesiac=@0"
				, rokMiesiac==null ? (object)System.DBNull.Value : rokMiesiac, System.Data.DbType.Int32, rokMiesiac==null ? 1 : 2
				) > 0;
		}

		public bool Dopisz()
		{
            // DataCzas is not taken from the object; the insert sets it to the server's GetDate()
            // and Oper to the current login. The three staffing values are wrapped with 10, 3 and
            // the two ratios with 5, 2, and each is passed as DbType.Decimal with size 5.
            baza.PolBezW("insert into KPLimityZUSNiepelnosp(RokMiesiac, StanZatrAllEtatyMcLimit, StanZatrAllEtatyMcReal, StanZatrInwalEtatyMcReal, WskZatrInwalMcLimit, WskZatrInwalMcReal, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate())"
				, rokMiesiac==null ? (object)System.DBNull.Value : rokMiesiac
				, System.Data.DbType.Int32, rokMiesiac==null ? 1 : 2
				, new Infra.Bazy.Paczka(stanZatrAllEtatyMcLimit==null ? (object)System.DBNull.Value : stanZatrAllEtatyMcLimit , 10, 3 )

				, DbType.Decimal, 5
				, new Infra.Bazy.Paczka(stanZatrAllEtatyMcReal==null ? (object)System.DBNull.Value : stanZatrAllEtatyMcReal , 10, 3 )

				, DbType.Decimal, 5
				, new Infra.Bazy.Paczka(stanZatrInwalEtatyMcReal==null ? (object)System.DBNull.Value : stanZatrInwalEtatyMcReal , 10, 3 )

				, DbType.Decimal, 5
				, new Infra.Bazy.Paczka(wskZatrInwalMcLimit==null ? (object)System.DBNull.Value : wskZatrInwalMcLimit , 5, 2 )

				, DbType.Decimal, 5
				, new Infra.Bazy.Paczka(wskZatrInwalMcReal==null ? (object)System.DBNull.Value : wskZatrInwalMcReal , 5, 2 )

				, DbType.Decimal, 5
				, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
				);
			// The result is fixed at true; any failure in PolBezW reaches the caller as an
			// exception.
			return true;
		}

		public bool Modyfikuj()
		{
            // The key appears twice, as @0 in SET and @7 in WHERE, and both come from the same
            // rokMiesiac. This rewrites the row in place and cannot move it to a different month;
            // Oper and DataCzas are restamped on every update.
            baza.PolBezW("update KPLimityZUSNiepelnosp set RokMiesiac=@0, StanZatrAllEtatyMcLimit=@1, StanZatrAllEtatyMcReal=@2, StanZatrInwalEtatyMcReal=@3, WskZatrInwalMcLimit=@4, WskZatrInwalMcReal=@5, Oper=@6, DataCzas=GetDate() where RokMiesiac=@7"
				, rokMiesiac==null ? (object)System.DBNull.Value : rokMiesiac
				, System.Data.DbType.Int32, rokMiesiac==null ? 1 : 2
				, new Infra.Bazy.Paczka(stanZatrAllEtatyMcLimit==null ? (object)System.DBNull.Value : stanZatrAllEtatyMcLimit , 10, 3 )

				, DbType.Decimal, 5
				, new Infra.Bazy.Paczka(stanZatrAllEtatyMcReal==null ? (object)System.DBNull.Value : stanZatrAllEtatyMcReal , 10, 3 )

				, DbType.Decimal, 5
				, new Infra.Bazy.Paczka(stanZatrInwalEtatyMcReal==null ? (object)System.DBNull.Value : stanZatrInwalEtatyMcReal , 10, 3 )

				, DbType.Decimal, 5
				, new Infra.Bazy.Paczka(wskZatrInwalMcLimit==null ? (object)System.DBNull.Value : wskZatrInwalMcLimit , 5, 2 )

				, DbType.Decimal, 5
				, new Infra.Bazy.Paczka(wskZatrInwalMcReal==null ? (object)System.DBNull.Value : wskZatrInwalMcReal , 5, 2 )

				, DbType.Decimal, 5
				, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
				, rokMiesiac==null ? (object)System.DBNull.Value : rokMiesiac, System.Data.DbType.Int32, rokMiesiac==null ? 1 : 2);
			return true;
		}

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // OtworzTransakcje's result decides whether this method commits or rolls back and
            // closes the connection itself. When it is false, none of that happens here.
            bool mozna_wycofac = baza.OtworzTransakcje();
            // These assignments change only the in-memory object. The Modyfikuj call below writes
            // upr.Login and GetDate() directly rather than these fields.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The row is first updated with the deleting operator and the server time, then
                // deleted, both inside the same transaction. A failure in either step goes to the
                // rollback branch.
                Modyfikuj();
                baza.PolBezW("delete from KPLimityZUSNiepelnosp where RokMiesiac=@0 "
                    , rokMiesiac==null ? (object)System.DBNull.Value : rokMiesiac,System.Data.DbType.Int32, rokMiesiac==null ? 1 : 2
                    );
                if (mozna_wycofac)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // The transaction is rolled back only when this method opened it, and the
                // exception is rethrown in either case, so the caller never sees true after a
                // failure.
                if (mozna_wycofac)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

		/// <summary>
		/// Converts a DataRow into an object. Every column is read inside its own try block, so a
		/// missing column or an unparsable value leaves that one field null and the rest are still
		/// filled. Values are parsed from their ToString() text using the current culture.
		/// </summary>
		public static KPLimityZUSNiepelnosp DataRow2KPLimityZUSNiepelnosp(DataRow dr)
		{
			try
			{
				KPLimityZUSNiepelnosp kpLimityZUSNiepelnosp   = new KPLimityZUSNiepelnosp();
				try{kpLimityZUSNiepelnosp.rokMiesiac			= dr.IsNull("RokMiesiac")			? (Nullable<int>)      null	: int     .Parse(dr["RokMiesiac"]			.ToString());}catch(System.Exception){}
				try{kpLimityZUSNiepelnosp.stanZatrAllEtatyMcLimit	= dr.IsNull("StanZatrAllEtatyMcLimit")	? (Nullable<decimal>)  null	: decimal .Parse(dr["StanZatrAllEtatyMcLimit"]	.ToString());}catch(System.Exception){}
				try{kpLimityZUSNiepelnosp.stanZatrAllEtatyMcReal	= dr.IsNull("StanZatrAllEtatyMcReal")	? (Nullable<decimal>)  null	: decimal .Parse(dr["StanZatrAllEtatyMcReal"]	.ToString());}catch(System.Exception){}
				try{kpLimityZUSNiepelnosp.stanZatrInwalEtatyMcReal= dr.IsNull("StanZatrInwalEtatyMcReal")	? (Nullable<decimal>)  null	: decimal .Parse(dr["StanZatrInwalEtatyMcReal"]	.ToString());}catch(System.Exception){}
				try{kpLimityZUSNiepelnosp.wskZatrInwalMcLimit		= dr.IsNull("WskZatrInwalMcLimit")	? (Nullable<decimal>)  null	: decimal .Parse(dr["WskZatrInwalMcLimit"]		.ToString());}catch(System.Exception){}
				try{kpLimityZUSNiepelnosp.wskZatrInwalMcReal		= dr.IsNull("WskZatrInwalMcReal")	? (Nullable<decimal>)  null	: decimal .Parse(dr["WskZatrInwalMcReal"]		.ToString());}catch(System.Exception){}
				try{kpLimityZUSNiepelnosp.oper						= dr.IsNull("Oper")					? (string)             null	: dr["Oper"]						.ToString();			}catch(System.Exception){}
				try{kpLimityZUSNiepelnosp.dataCzas					= dr.IsNull("DataCzas")				? (Nullable<DateTime>) null	: DateTime.Parse(dr["DataCzas"]					.ToString());			}catch(System.Exception){}
				return kpLimityZUSNiepelnosp;
			}
			catch(System.Exception)
			{
				// The per-field catches absorb every parse error, so this outer branch covers only
				// failures outside them.
				return null;
			}
		}

		// szuka obiektu w datatable
		// zwraca wiersz (row) w datatable
		public static int SzukajPozWDT(KPLimityZUSNiepelnosp x, DataTable dt)
		{
			// A null object gives -1, the same as "not found".
			if (x!=null)
			{
			    int i;
			    // The loop compares text forms. A null rokMiesiac gives "", and
			    // DBNull.Value.ToString() is also "", so a null key matches the first row whose
			    // RokMiesiac is null. For 201312, the loop stops at the first row whose text is
			    // "201312".
			    for (i = 0; (i < dt.Rows.Count) && (dt.Rows[i]["RokMiesiac"].ToString()!=x.rokMiesiac.ToString()); i++);
			    if (i != dt.Rows.Count)
			        return i;
	
				return -1;
			}
			return -1;
		}
		
		// szuka obiektu w datatable po wybranej kolumnie
		// zwraca obiekt
		public static KPLimityZUSNiepelnosp SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
		    try
		    {
                int i;
                // The column is chosen by name and its text is compared exactly, so the search is
                // case-sensitive and returns only the first matching row. A bad column name throws
                // inside the try, and the method then returns null exactly as if nothing had been
                // found.
                for (i = 0; (i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++) ;
                if (i == dt.Rows.Count) return null;
                return DataRow2KPLimityZUSNiepelnosp(dt.Rows[i]);
		    }
		    catch (System.Exception) { return null; }
		}

/*********************** I_IKlasaDziedzinowa ***********************/
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // All four interface members return fixed values (null, false, ""), so generic code
            // that goes through IKlasaDziedzinowa gets no object, validation or key from this
            // class.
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
	}
}
