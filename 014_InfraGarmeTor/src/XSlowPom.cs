/*
 * Reads and writes dictionary header rows of table XSlowPom, keyed by Modul plus KodSlownika.
 * Static methods load rows into DataSets or objects through a static DostepBd connection. Instance
 * methods write the object's fields back. SetBaza must run before any query. SetUprawnienia must
 * run before any write, because Dopisz, Modyfikuj and Usun take Oper from upr.Login. Usun stamps
 * the row with Modyfikuj and then deletes it, inside a transaction it owns only if it opened one.
 * The IKlasaDziedzinowa members return empty values for any key.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Bazy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
	[InitDb]
	[InitUpr]
	public class XSlowPom : IKlasaDziedzinowa
	{
		/// <summary>
		/// Shared by every method and null until SetBaza is called.
		/// </summary>
		private static DostepBd baza;
		private static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)  { baza = baza1; }
		public static void SetUprawnienia(Uprawnienia upr1)  { upr = upr1; }

		/*================================================================================== Konstruktory ==*/
		public XSlowPom(string modul, string kodSlownika, string slownik, string oper, DateTime? dataCzas)
		{
			this.modul = modul;
			this.kodSlownika = kodSlownika;
			this.slownik = slownik;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public XSlowPom() { }
		/*========================================================================== Pola z Bazy Danych ==*/
		public string modul = "";
		public string kodSlownika = "";
		public string slownik = "";
		public string oper = "";
		/// <summary>
		/// Starts as DateTime.MinValue. DataRow2XSlowPom turns a database null into a null value.
		/// </summary>
		public DateTime? dataCzas = DateTime.MinValue;

		/*=============================================================================== Wszystkie słowniki ==*/
		public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
		{
            string sqlZapytanie = "select modul, kodSlownika, slownik, oper, dataCzas from XSlowPom";

            baza.PolDajDS_DA(sqlZapytanie, "XSlowPom", ds);  
			// Keys the table on both key columns so Rows.Find can locate a dictionary.
			// DataColumnCollection falls back to a case-insensitive name match, so the lower-case
			// select names still resolve.
			ds.Tables["XSlowPom"].PrimaryKey = new DataColumn[] {	
				ds.Tables["XSlowPom"].Columns["Modul"], 
				ds.Tables["XSlowPom"].Columns["KodSlownika"]
			};

			return ds;
		}

		public static XSlowPom DajObiekt(string modul, string kodSlownika)
		{
			// Parameters are passed as triples of value, DbType and size, matching @0 and @1 in
			// order. For example, modul "ABC" gives "ABC", AnsiString, 3, while null gives DBNull
			// with size 1.
			System.Data.DataTable dt = baza.PolDajDT_DA(
				"select modul, kodSlownika, slownik, oper, dataCzas from XSlowPom where Modul=@0 AND KodSlownika=@1"
				, new object[] {						
                    (object)modul ?? DBNull.Value, DbType.AnsiString, modul == null ? 1 : modul.Length,
					(object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length
				}
				);

			XSlowPom xSlowPom = null;
			// Only the first matching row is used, and null is returned when nothing matches.
			if(dt.Rows.Count > 0) xSlowPom = XSlowPom.DataRow2XSlowPom( dt.Rows[0] );

			return xSlowPom;
		}

        public static bool CzyIstnieje(string modul, string kodSlownika)
        {
            int ile = baza.PolDajInt("select count(*) from XSlowPom where Modul=@0 AND KodSlownika=@1"
                , new object[] {						
                    (object)modul ?? DBNull.Value, DbType.AnsiString, modul == null ? 1 : modul.Length,
					(object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length
				}
				);
            return (ile > 0);
        }
	
		/*======================================================================================== Dopisz ==*/
		public bool Dopisz()
		//----------------------------------------- Dopisz
		{
			// DataCzas comes from the database GetDate() and Oper from upr.Login. The object's
			// oper and dataCzas fields are not sent.
			baza.PolBezW("insert into XSlowPom(Modul, KodSlownika, Slownik, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())"

				, new object[]	{
					(object)modul ?? DBNull.Value, DbType.AnsiString, modul == null ? 1 : modul.Length,
					(object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length,
					(object)slownik ?? DBNull.Value, DbType.AnsiString, slownik == null ? 1 : slownik.Length,
					upr.Login, DbType.AnsiString, upr.Login.Length 
				}

				);

			return true;
		}

		/*======================================================================================== Zapisz ==*/
		public bool Modyfikuj()
		//-------------------- Zapisz
		{
		 
			// The WHERE uses the same modul and kodSlownika as the SET. The row is therefore found
			// by the object's current key, so changing those fields targets a different row rather
			// than renaming one.
			baza.PolBezW("update XSlowPom set Modul=@0, KodSlownika=@1, Slownik=@2, Oper=@3, DataCzas=GetDate() where Modul=@4 and KodSlownika=@5" 

				, new object[]	{
					(object)modul ?? DBNull.Value, DbType.AnsiString, modul == null ? 1 : modul.Length,
					(object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length,
					(object)slownik ?? DBNull.Value, DbType.AnsiString, slownik == null ? 1 : slownik.Length,
					upr.Login, DbType.AnsiString, upr.Login.Length,
					(object)modul ?? DBNull.Value, DbType.AnsiString, modul == null ? 1 : modul.Length,
					(object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length
				}

				);

			return true;
		}

		/*======================================================================================== Usuń ==*/
		public bool Usun()
		//-------------------- Usuń
		{
			baza.OtworzPolaczenie();
		    // True only when this call began the transaction. Only then does it commit or roll
		    // back and close the connection.
		    bool czyWlasnaTransakcja = baza.OtworzTransakcje();

			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;

			try 
			{ 
				// Writes the current login and database time onto the row inside the same
				// transaction, immediately before deleting it.
				Modyfikuj();
				baza.PolBezW("delete from XSlowPom where Modul=@0 and KodSlownika=@1 "
					, new object[]	{
						(object)modul ?? DBNull.Value, DbType.AnsiString, modul == null ? 1 : modul.Length,
						(object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length
					}

					);
				
				if(czyWlasnaTransakcja)
				{
                    baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception wyj) 
			{
                if (czyWlasnaTransakcja)
				{
                    baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw(wyj);

			}

			return true;
		}

		/*================================================================================ DataRow2XSlowPom ==*/
		public static XSlowPom DataRow2XSlowPom(DataRow dr) 
		//----------------------------------------- DataRow2XSlowPom
		{ try {
				XSlowPom ent = new XSlowPom();

				// Each column is copied on its own. A missing column leaves the field's default
				// (""), and a database null becomes null.
				try {ent.modul = dr.IsNull("Modul")? (string)null : dr["Modul"].ToString();} catch{}
				try {ent.kodSlownika = dr.IsNull("KodSlownika")? (string)null : dr["KodSlownika"].ToString();} catch{}
				try {ent.slownik = dr.IsNull("Slownik")? (string)null : dr["Slownik"].ToString();} catch{}
				try {ent.oper = dr.IsNull("Oper")? (string)null : dr["Oper"].ToString();} catch{}
				// The date is parsed from its string form. A parse failure leaves
				// DateTime.MinValue.
				try {ent.dataCzas = dr.IsNull("DataCzas")? new DateTime?() : DateTime.Parse(dr["DataCzas"].ToString());} catch{}
							
				return ent;
			} catch{ return null; }

		}

		/*================================================================================ Szukaj w DataTable ==*/
		/* Zwraca -1 lub indeks pozycji */
		public static int SzukajPozWDT(XSlowPom x, DataTable dt)
		{
			if(x==null) return -1;
			int i;
			// Linear scan comparing both key columns as text. With rows (A,1) and (A,2) and x =
			// (A,2), the loop stops at i = 1.
			for(i=0;i<dt.Rows.Count && !(
				dt.Rows[i]["Modul"].ToString()==x.modul.ToString() && dt.Rows[i]["KodSlownika"].ToString()==x.kodSlownika.ToString());i++);		
			
			if(i==dt.Rows.Count)
				return -1;
			else
				return i;
		}
		
		public static XSlowPom SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try 
			{
				int i;
				// Stops at the first row whose column text equals wartKolumny. Any exception, such
				// as from an unknown column name, yields null.
				for(i=0;i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny ;i++);				
			
				if(i==dt.Rows.Count)
					return null;
				else
					return DataRow2XSlowPom(dt.Rows[i]);
			} 
			catch { return null; }

		}		

        /* do kontrolki */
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





        public static System.Data.DataSet DajWszystkoDlaModulu(string pModul, System.Data.DataSet ds)
        {
            // Slownik is returned as code plus a space plus name. For example, KodSlownika "KR"
            // and Slownik "Kraje" give "KR Kraje". The module is bound as DbType.String with its
            // length as the size.
            baza.PolDajDS_DA("select Modul, KodSlownika, KodSlownika+' '+Slownik Slownik, Oper, DataCzas from XSlowPom where modul=@0", "XSlowPom", ds
                            , pModul, System.Data.DbType.String, pModul.Length);
            ds.Tables["XSlowPom"].PrimaryKey = new System.Data.DataColumn[] {	
				ds.Tables["XSlowPom"].Columns["Modul"], 
				ds.Tables["XSlowPom"].Columns["KodSlownika"]
			};

            return ds;
        }
 
    }//XSlowPom
}
