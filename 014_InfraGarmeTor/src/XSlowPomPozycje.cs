/*
 * Maps rows of the XSlowPomPozycje table to objects and back, keyed by the three columns Modul,
 * KodSlownika and KodPozycji. Every database call goes through the static DostepBd and Uprawnienia
 * set by SetBaza and SetUprawnienia, so both must be set before any query or write. Insert, update
 * and delete all write the current login into Oper. Static readers fill a DataSet or DataTable and
 * convert rows with DataRow2XSlowPomPozycje. Instance methods write the object's own fields, and
 * two helpers search an already loaded DataTable without touching the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Infra.Bazy;
using Infra;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    [InitUpr]
    [InitDb]
    public class XSlowPomPozycje : IKlasaDziedzinowa
    {
        public string modul = "";
		public string kodSlownika = "";
		public string kodPozycji = "";
		public string pozycja = "";
		public string oper = "";
		/// <summary>
		/// Filled from the row when read; inserts and updates ignore it because the database sets
		/// DataCzas with GetDate().
		/// </summary>
		public DateTime? dataCzas = DateTime.MinValue;
				
		public XSlowPomPozycje(string modul, string kodSlownika, string kodPozycji, string pozycja, string oper, DateTime? dataCzas)
		{
			this.modul = modul;
			this.kodSlownika = kodSlownika;
			this.kodPozycji = kodPozycji;
			this.pozycja = pozycja;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		
		public XSlowPomPozycje()
		{
		}

		/// <summary>
		/// Shared by all instances; nothing here assigns these except the two setters below.
		/// </summary>
		private static DostepBd baza;
		private static Uprawnienia upr;
		
		public static void SetBaza(DostepBd baza1) { baza = baza1; }
		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        
        public static DataSet DajWszystko(DataSet ds)
		{
			
			string poleceniesql;
			
			poleceniesql = "select modul, kodSlownika, kodPozycji, pozycja, oper, dataCzas from XSlowPomPozycje";
			
			baza.PolDajDS_DA(poleceniesql,"XSlowPomPozycje",ds);
			// The three-column key lets callers use Rows.Find and makes the DataTable reject
			// duplicate keys; the "Modul"-style names still match the lower-case select aliases
			// because DataTable column lookup falls back to a case-insensitive match.
			DataColumn[] dcinsp = new DataColumn[3];
			dcinsp[0] = ds.Tables["XSlowPomPozycje"].Columns["Modul"];
			dcinsp[1] = ds.Tables["XSlowPomPozycje"].Columns["KodSlownika"];
			dcinsp[2] = ds.Tables["XSlowPomPozycje"].Columns["KodPozycji"];
			ds.Tables["XSlowPomPozycje"].PrimaryKey = dcinsp;
			return ds;
		}

		public static XSlowPomPozycje DajObiekt(string modul,string kodSlownika,string kodPozycji)
		{
			XSlowPomPozycje x = null;
			DataTable dts;
			DostepBd baz;
			
			baz = baza;
			
			string sqlpol;
			sqlpol = "select modul, kodSlownika, kodPozycji, pozycja, oper, dataCzas from XSlowPomPozycje where Modul=@0 AND KodSlownika=@1 AND KodPozycji=@2";
			// Parameters go as flat triples of value, DbType and size, bound in order to @0, @1,
			// @2; a null value is sent as DBNull with size 1, so modul "AB" becomes ("AB",
			// AnsiString, 2).
			dts = baz.PolDajDT_DA(sqlpol, new object[]{(modul!=null ? (object)modul : DBNull.Value), DbType.AnsiString, (modul!=null ? modul.Length : 1),
				(kodSlownika!=null ? (object)kodSlownika : DBNull.Value), DbType.AnsiString, (kodSlownika!=null ? kodSlownika.Length : 1), 
				(kodPozycji!=null ? (object)kodPozycji : DBNull.Value), DbType.AnsiString, (kodPozycji!=null ? kodPozycji.Length : 1)
});
			
			// Only the first row is converted; no match gives null.
			if (dts.Rows.Count>0) x = XSlowPomPozycje.DataRow2XSlowPomPozycje(dts.Rows[0]);
			return x;
		}
		
		public static bool CzyIstnieje(string modul,string kodSlownika,string kodPozycji)
		{
			DostepBd baz;
			
			baz = baza;
			
			string sqlpol;
			
			sqlpol = "select count(*) from XSlowPomPozycje where Modul=@0 AND KodSlownika=@1 AND KodPozycji=@2";
			return baz.PolDajInt(sqlpol, new object[]{(modul!=null ? (object)modul : DBNull.Value), DbType.AnsiString, (modul!=null ? modul.Length : 1),
				(kodSlownika!=null ? (object)kodSlownika : DBNull.Value), DbType.AnsiString, (kodSlownika!=null ? kodSlownika.Length : 1), 
				(kodPozycji!=null ? (object)kodPozycji : DBNull.Value), DbType.AnsiString, (kodPozycji!=null ? kodPozycji.Length : 1)
}) > 0;
		}
		
        public bool Dopisz()
        {
            DostepBd baz;
            
			baz = baza;
			
			// Five triples fill @0 to @4, with the login as Oper, while DataCzas comes from the
			// server clock.
			string sqlpol = "insert into XSlowPomPozycje(Modul, KodSlownika, KodPozycji, Pozycja, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())";
			baz.PolBezW(sqlpol, new object[]{
				(modul!=null ? (object)modul : DBNull.Value), DbType.AnsiString, (modul!=null ? modul.Length : 1),
				(kodSlownika!=null ? (object)kodSlownika : DBNull.Value), DbType.AnsiString, (kodSlownika!=null ? kodSlownika.Length : 1), 
				(kodPozycji!=null ? (object)kodPozycji : DBNull.Value), DbType.AnsiString, (kodPozycji!=null ? kodPozycji.Length : 1), 
				(pozycja!=null ? (object)pozycja : DBNull.Value), DbType.AnsiString, (pozycja!=null ? pozycja.Length : 1),
				upr.Login, DbType.AnsiString, (upr.Login.Length)});
			return true;

        }
		
		public bool Modyfikuj()
		{
            DostepBd baz;
			
			baz = baza;
			
			// The WHERE clause reuses the object's current key values in @5 to @7, so the row
			// updated is the one whose key equals these fields and the key columns are rewritten
			// to themselves.
			string sqlpol = "update XSlowPomPozycje set Modul=@0, KodSlownika=@1, KodPozycji=@2, Pozycja=@3, Oper=@4, DataCzas=GetDate() " +
				"where Modul=@5 and KodSlownika=@6 and KodPozycji=@7";
			baz.PolBezW(sqlpol, new object[]{
				(modul!=null ? (object)modul : DBNull.Value), DbType.AnsiString, (modul!=null ? modul.Length : 1),
				(kodSlownika!=null ? (object)kodSlownika : DBNull.Value), DbType.AnsiString, (kodSlownika!=null ? kodSlownika.Length : 1), 
				(kodPozycji!=null ? (object)kodPozycji : DBNull.Value), DbType.AnsiString, (kodPozycji!=null ? kodPozycji.Length : 1), 
				(pozycja!=null ? (object)pozycja : DBNull.Value), DbType.AnsiString, (pozycja!=null ? pozycja.Length : 1),
				upr.Login, DbType.AnsiString, (upr.Login.Length),
				(modul!=null ? (object)modul : DBNull.Value), DbType.AnsiString, (modul!=null ? modul.Length : 1),
				(kodSlownika!=null ? (object)kodSlownika : DBNull.Value), DbType.AnsiString, (kodSlownika!=null ? kodSlownika.Length : 1), 
				(kodPozycji!=null ? (object)kodPozycji : DBNull.Value), DbType.AnsiString, (kodPozycji!=null ? kodPozycji.Length : 1)});
			return true;
		}
		
		public bool Usun()
		{
			DostepBd baz;
            bool czyZatwTrans;
            bool zrobilemTransakcje;
			
			baz = baza;

			// The update and the delete run on one connection and, when a transaction is opened
			// here, inside it.
			baza.OtworzPolaczenie();
            czyZatwTrans = baza.OtworzTransakcje();
			// The value from OtworzTransakcje decides whether this method commits or rolls back
			// and closes the connection; when it is false, neither is closed here.
			zrobilemTransakcje = czyZatwTrans;
			
			// Login and current time are set before Modyfikuj, so the row carries who removed it
			// and when just before the delete in the same transaction; the stored time itself
			// comes from GetDate().
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
                Modyfikuj();
				
                string sqlpol = "delete from XSlowPomPozycje where Modul=@0 and KodSlownika=@1 and KodPozycji=@2 ";

			    baz.PolBezW(sqlpol,new object[]{
				    (modul!=null ? (object)modul : DBNull.Value), DbType.AnsiString, (modul!=null ? modul.Length : 1),
				    (kodSlownika!=null ? (object)kodSlownika : DBNull.Value), DbType.AnsiString, (kodSlownika!=null ? kodSlownika.Length : 1), 
				    (kodPozycji!=null ? (object)kodPozycji : DBNull.Value), DbType.AnsiString, (kodPozycji!=null ? kodPozycji.Length : 1)});

                if (zrobilemTransakcje)
                { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
			}
            catch (Exception ex)
            {
                // On failure the work is rolled back only when this method owns the transaction,
                // and the exception is rethrown to the caller.
                if (zrobilemTransakcje)
                { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw (ex);
            }
			return true;
		}

        public static XSlowPomPozycje DataRow2XSlowPomPozycje(DataRow dr)
        {
			try
			{
			    XSlowPomPozycje r= new XSlowPomPozycje();
			    
			    // Each field is read in its own try, so a missing column leaves that field at its
			    // default ("" or DateTime.MinValue) instead of failing the whole conversion.
			    try { r.modul = dr.IsNull("Modul")? null : dr["Modul"].ToString() ; } catch {}
			    try { r.kodSlownika = dr.IsNull("KodSlownika")? null : dr["KodSlownika"].ToString() ; } catch {}
			    try { r.kodPozycji = dr.IsNull("KodPozycji")? null : dr["KodPozycji"].ToString() ; } catch {}
			    try { r.pozycja = dr.IsNull("Pozycja")? null : dr["Pozycja"].ToString() ; } catch {}
			    try { r.oper = dr.IsNull("Oper")? null : dr["Oper"].ToString() ; } catch {}
			    // The value goes through its text form and DateTime.Parse, so it depends on the
			    // current culture reading back what ToString wrote.
			    try { r.dataCzas = (dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString())) ; } catch {}
			    return r;
			}
			catch
			{
				return null;
			}
        }
        
		public static int SzukajPozWDT(XSlowPomPozycje x, DataTable dt)
		{
			if (x!=null)
			{
				int i = 0;
				// Linear scan comparing the three key columns as text; the index of the first
				// match is returned, or -1 when the loop runs to Rows.Count.
				while ( i<dt.Rows.Count && !(dt.Rows[i]["Modul"].ToString()== x.modul.ToString() && dt.Rows[i]["KodSlownika"].ToString()== x.kodSlownika.ToString() && dt.Rows[i]["KodPozycji"].ToString()== x.kodPozycji.ToString()) )
				{ i++; }
				if (i!=dt.Rows.Count) return i; else return -1;
			}
			return -1;
		}
		
		public static XSlowPomPozycje SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				
				while ( i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!= wartKolumny) i++;
				if (i==dt.Rows.Count) return null; else return XSlowPomPozycje.DataRow2XSlowPomPozycje(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}
		
		#region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return fixed values and never use the key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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

		static public DataSet DajWszystkoDlaModulu(string pModul, DataSet ds)
		{
			// Filters only by module and binds it as DbType.String, unlike the AnsiString used
			// elsewhere; pModul must not be null because its Length is read.
			baza.PolDajDS_DA("select * from XSlowPomPozycje where Modul=@0", "XSlowPomPozycje", ds, new object[]{pModul, DbType.String, pModul.Length});
			DataColumn[] dcinsp = new DataColumn[3];
			dcinsp[0] = ds.Tables["XSlowPomPozycje"].Columns["Modul"];
			dcinsp[1] = ds.Tables["XSlowPomPozycje"].Columns["KodSlownika"];
			dcinsp[2] = ds.Tables["XSlowPomPozycje"].Columns["KodPozycji"];
			ds.Tables["XSlowPomPozycje"].PrimaryKey = dcinsp;
			return ds;
		}
		static public DataSet DajWszystkoDlaModuluSlownika(string pModul, string pSlownik, DataSet ds)
		{
			// Same as DajWszystkoDlaModulu but narrowed to one dictionary; both arguments must be
			// non-null for their Length.
			baza.PolDajDS_DA("select * from XSlowPomPozycje where Modul=@0 and KodSlownika=@1", "XSlowPomPozycje", ds, new object[]{pModul, DbType.String, pModul.Length, pSlownik, DbType.String, pSlownik.Length});
			DataColumn[] dcinsp = new DataColumn[3];
			dcinsp[0] = ds.Tables["XSlowPomPozycje"].Columns["Modul"];
			dcinsp[1] = ds.Tables["XSlowPomPozycje"].Columns["KodSlownika"];
			dcinsp[2] = ds.Tables["XSlowPomPozycje"].Columns["KodPozycji"];
			ds.Tables["XSlowPomPozycje"].PrimaryKey = dcinsp;
			return ds;
		}
    }
}
