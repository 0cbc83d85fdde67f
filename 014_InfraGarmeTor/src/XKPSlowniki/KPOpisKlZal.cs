/*
 * Maps rows of the KPOpisKlZal table to objects and back. Each row pairs a KodKlucza with a KodSkl
 * and carries an operator and a timestamp. Every static method reads through the shared DostepBd,
 * so SetBaza must be called before any query. The instance methods Dopisz, Modyfikuj and Usun
 * write the object's own fields and find the row by its KodKlucza–KodSkl pair. Other static
 * methods load rows into a DataSet with that pair as primary key, list the codes linked to one key
 * or one KodSkl, copy one key's KodSkl set onto another key, or pass XML to stored procedures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor.XKPSlowniki
{
	[InitDb]
	public class KPOpisKlZal : IKlasaDziedzinowa
	{
		public string kodKlucza = "";
		public string kodSkl = "";
		public string oper = "";
		/// <summary>
		/// This default stays until a constructor or DataRow2KPOpisKlZal sets the field.
		/// Convert.ToDateTime parses the text with the current culture.
		/// </summary>
		public DateTime dataCzas=Convert.ToDateTime("1-1-1753");
		/// <summary>
		/// Every member shares this field. It is null until SetBaza runs.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// SetUprawnienia sets this field, but no method in this class reads it.
		/// </summary>
		private static Uprawnienia upr;

		// Setery
		public static void SetBaza(DostepBd baza1) { baza=baza1; }
		public static void SetUprawnienia(Uprawnienia upr1) { upr=upr1; }

		// Konstruktory
		public KPOpisKlZal(string kodKlucza, string kodSkl, string oper, DateTime dataCzas)
		{
			this.kodKlucza=kodKlucza;
			this.kodSkl=kodSkl;
			this.oper=oper;
			this.dataCzas=dataCzas;
		}
		public KPOpisKlZal() {}

		// Deklaracje metod
		public static KPOpisKlZal DajObiekt(string kodKlucza, string kodSkl)
		// Daje KPOpisKlZal wczytany z bazy, gdy nie ma w bazie to null
		{
			DataTable dt=baza.PolDajDT_DA(
				"select kodKlucza, kodSkl, oper, dataCzas from KPOpisKlZal "
					+"where KodKlucza=@0 AND KodSkl=@1",
				kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length,
				kodSkl, System.Data.DbType.AnsiString, kodSkl.Length);
			// Only the first returned row is converted. An empty result gives null.
			if (dt.Rows.Count>0) return DataRow2KPOpisKlZal(dt.Rows[0]);
			return null;
		} 

		public static bool CzyIstnieje(string kodKlucza, string kodSkl)
		// Sprawdza czy KPOpisKlZal o podanym kodKlucza, kodSkl istnieje
		{
			// The row count is cast to int and compared with zero, so a count of 1 or more gives
			// true.
			return ((int)baza.PolDajInt(
				"select count(*) from KPOpisKlZal "
					+"where KodKlucza=@0 AND KodSkl=@1",
				kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length,
				kodSkl, System.Data.DbType.AnsiString, kodSkl.Length))>0;
		}

		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA(
				"select kodKlucza, kodSkl, oper, dataCzas from KPOpisKlZal",
				"KPOpisKlZal",ds);
			// The table gets a composite primary key, so Rows.Find works with a (KodKlucza,
			// KodSkl) pair. The names differ in case from the select list, but DataTable column
			// lookup ignores case when the name is unique.
			ds.Tables["KPOpisKlZal"].PrimaryKey=
				new DataColumn[2] {ds.Tables["KPOpisKlZal"].Columns["KodKlucza"],
																	ds.Tables["KPOpisKlZal"].Columns["KodSkl"]};
			return ds;
		}
		/// <summary>
		/// The four fields are inserted as they are. The method always returns true, so the return
		/// value says nothing about the outcome.
		/// </summary>
		public bool Dopisz()
		{
			baza.PolBezW(
				"insert into KPOpisKlZal(KodKlucza, KodSkl, Oper, "
					+"DataCzas) values (@0, @1, @2, @3)",
				kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, 
				kodSkl, System.Data.DbType.AnsiString, kodSkl.Length,
				oper, System.Data.DbType.AnsiString, oper.Length, 
				dataCzas, System.Data.DbType.DateTime, 4);
			return true;
		}
		public bool Modyfikuj()
		{
			// Parameters @4 and @5 repeat the object's own key. The row is therefore found by its
			// current pair, and the SET writes the same key back, so in effect only Oper and
			// DataCzas change.
			baza.PolBezW(
				"update KPOpisKlZal set KodKlucza=@0, KodSkl=@1, "
					+"Oper=@2, DataCzas=@3 where KodKlucza=@4 and KodSkl=@5",
				kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, 
				kodSkl, System.Data.DbType.AnsiString, kodSkl.Length,
				oper, System.Data.DbType.AnsiString, oper.Length, 
				dataCzas, System.Data.DbType.DateTime, 4,
				kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, 
				kodSkl, System.Data.DbType.AnsiString, kodSkl.Length);
			return true;
		}
		public bool Usun()
		{
			// The row is deleted by the pair. The method returns true whether or not a row
			// matched.
			baza.PolBezW(
				"delete from KPOpisKlZal where KodKlucza=@0 and KodSkl=@1 ",
				kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, 
				kodSkl, System.Data.DbType.AnsiString, kodSkl.Length);
			return true;
		}

		// Funkcje dodatkowe
		public static KPOpisKlZal DataRow2KPOpisKlZal(DataRow dr)
		{
			// Each field has its own try block. A missing column or an unparsable DataCzas leaves
			// only that field at its default, and the rest are still filled. DateTime.Parse
			// follows the current culture.
			try {
				KPOpisKlZal x=new KPOpisKlZal();
				try{x.kodKlucza=dr["KodKlucza"].ToString();}catch{}
				try{x.kodSkl=dr["KodSkl"].ToString();}catch{}
				try{x.oper=dr["Oper"].ToString();}catch{}
				try{x.dataCzas=DateTime.Parse(dr["DataCzas"].ToString());}catch{}
				return x;
			}
			catch {return null;}
		}
		public static int SzukajPozWDT(KPOpisKlZal x, DataTable dt)
			// Szukanie po kluczach obiektu x
		{
			// A null x gives -1 without scanning.
			if (x!=null)
			{
				int i=0;
				while(i<dt.Rows.Count && (dt.Rows[i]["KodKlucza"].ToString() != x.kodKlucza.ToString() || dt.Rows[i]["KodSkl"].ToString() != x.kodSkl.ToString())  ) i++; 
				if (i!=dt.Rows.Count) return i;	else return -1;
			}
			else return -1;
		}
		public static KPOpisKlZal SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{   // Szukanie po wartosci kolumny o podanej nazwie.
			// Cells are compared through ToString, so a DBNull cell matches only an empty string.
			// An unknown column name throws inside the try and gives null, the same as no match.
			try
			{	int i=0;
				while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny) i++;
				if (i==dt.Rows.Count) return null;
				return DataRow2KPOpisKlZal(dt.Rows[i]);
			}
			catch {return null;}
		}


		// Implementacja I_InterfejsuKontrolki
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// All four I_ members of this class return fixed values: no object, false, empty text
			// and an empty key, whatever klucz is.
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
		public string I_DajKlucz() { return "";}

		public KPOpisKlZal(string kodKlucza) {
			this.kodKlucza = kodKlucza;
		}

		public static DataSet DajWszystkoKodKlucza(DataSet ds, string kodKlucza)
		{
			// The query matches DajOpisKlucza, but here the parameter is sent as DbType.String
			// instead of AnsiString, and the arguments come in the other order.
			baza.PolDajDS_DA(
				"select kodKlucza, kodSkl, oper, dataCzas "+
				"from KPOpisKlZal where KodKlucza=@0",
				"KPOpisKlZal",ds, kodKlucza, System.Data.DbType.String, kodKlucza.Length);
			ds.Tables["KPOpisKlZal"].PrimaryKey=
				new DataColumn[2] {ds.Tables["KPOpisKlZal"].Columns["KodKlucza"],
																	ds.Tables["KPOpisKlZal"].Columns["KodSkl"]};
			return ds;
		}

		public static DataSet DajOpisKlucza(string kodklucza, DataSet ds)
		{
			baza.PolDajDS_DA(
				"select kodKlucza, kodSkl, oper, dataCzas "+
				"from KPOpisKlZal where KodKlucza=@0",
				"KPOpisKlZal",ds, kodklucza, System.Data.DbType.AnsiString, kodklucza.Length);
			ds.Tables["KPOpisKlZal"].PrimaryKey=
				new DataColumn[2] {ds.Tables["KPOpisKlZal"].Columns["KodKlucza"],
																	ds.Tables["KPOpisKlZal"].Columns["KodSkl"]};
			return ds;
		}
		public static string DajKodKluczaDla12345(string kodSkl)
		{
			try
			{
				// Only the five listed KodKlucza codes are searched for the given KodSkl. Any
				// exception gives an empty string.
				string query = @"SELECT KodKlucza 
									from KPOpisKlZal 
									where KodKlucza in ('0000001', '0000002', '0000003', '0000004', '0000005') and KodSkl=@0";

				return baza.PolDajStr(query, kodSkl, DbType.AnsiString, kodSkl.Length);
			}
			catch { return ""; }
		}

		public static bool KopiujOpisKlucza(KPSlKlZal kpsl_new, KPSlKlZal kpsl_base)
		{
			// All KodSkl rows of the base key are copied under the new key, with the new key's
			// Oper and DataCzas. KodSkl values the new key already has are skipped, since @0 and
			// @4 both carry the new key. For example, if the base key has A, B and C and the new
			// key has B, then A and C are inserted. The method always returns true.
			baza.PolBezW
				(
				"insert into KPOpisKlZal "
				+"( KodKlucza, KodSkl, Oper, DataCzas) "
				+" select @0, KodSkl, @2, @3 "
				+"FROM KPOpisKlZal "
				+" where (KodKlucza = @1) AND (not (KodSkl in (select KodSkl from KPOpisKlZal AS b where (KodKlucza = @4))))",
				kpsl_new.kodKlucza , System.Data.DbType.AnsiString, kpsl_new.kodKlucza.Length, 
				kpsl_base.kodKlucza, System.Data.DbType.AnsiString, kpsl_base.kodKlucza.Length,
				kpsl_new.oper, System.Data.DbType.AnsiString, kpsl_new.oper.Length, 
				kpsl_new.dataCzas, System.Data.DbType.DateTime, 4,
				kpsl_new.kodKlucza , System.Data.DbType.AnsiString, kpsl_new.kodKlucza.Length
				);
				
				return true;
		}
		public static DataSet PelnyOpisKlucza(DataSet dataset, string kodklucza, string opiskluczaXML, string oper)
		{
			 // The stored procedure gets the key, the XML text, the operator and the current time.
			 // Its result is loaded into the KPOpisKlZal table of the given dataset, and the same
			 // dataset object is returned.
			 baza.ProcDajDS("KPOpisKlZal_PelnyOpisKlucza", "KPOpisKlZal", dataset, 
												kodklucza, DbType.AnsiString, kodklucza.Length,
												opiskluczaXML, DbType.AnsiString, opiskluczaXML.Length,
												oper, DbType.AnsiString, oper.Length,
												System.DateTime.Now, DbType.DateTime, 4);
			return dataset;
		}

		public static DataSet SkladnikOpisujacyKlucze(DataSet dataset, string kodskl, string zestawkluczyXML, string oper)
		{
			// This mirrors PelnyOpisKlucza, with one KodSkl and an XML set of keys. Unlike the
			// DajWszystko methods, it sets no primary key on the table.
			baza.ProcDajDS("KPOpisKlZal_SkladnikOpisujacyKlucze", "KPOpisKlZal", dataset,
					kodskl, DbType.AnsiString, kodskl.Length,
					zestawkluczyXML, DbType.AnsiString, zestawkluczyXML.Length,
				oper, DbType.AnsiString, oper.Length,
				DateTime.Now, DbType.DateTime, 4);
			return dataset;

		}

		/// <summary>
		/// Pobiera listę kodów składników dla danego klucza zaliczenia.
		/// </summary>
		public static string[] DajKodySkladnikowDlaKlZal( string kodKlucza )
		{
			const string query
				=
				"SELECT    KodSkl\r\n" +
				"FROM    KPOpisKlZal\r\n" +
				"WHERE   KodKlucza = @0";

			List<string> result = new List<string>();
			// The using block disposes the reader even if reading throws. Codes are added
			// untrimmed, in whatever order the query returns them, since there is no ORDER BY.
			using ( System.Data.IDataReader reader = baza.PolDajDataReader( query, kodKlucza, DbType.AnsiString, kodKlucza.Length ) )
			{
				while ( reader.Read() )
				{
					result.Add( reader.GetString( 0 ) );
				}
			}
			
			return result.ToArray();
		}

		/// <summary>
		/// Pobiera listę kodów kluczy dla danego składnika.
		/// </summary>
		public static string[] DajKodyKluczyDlaSkladnika( string kodSkladnika )
		{
			const string query
				=
				"SELECT    KodKlucza\r\n" +
				"FROM    KPOpisKlZal\r\n" +
				"WHERE   KodSkl = @0";

			List<string> result = new List<string>();
			// This is the same reader pattern as DajKodySkladnikowDlaKlZal, but it filters on
			// KodSkl and collects KodKlucza values.
			using ( System.Data.IDataReader reader = baza.PolDajDataReader( query, kodSkladnika, DbType.AnsiString, kodSkladnika.Length ) )
			{
				while ( reader.Read() )
				{
					result.Add( reader.GetString( 0 ) );
				}
			}

			return result.ToArray();
		}

		/// <summary>
		/// Pobiera zestaw kodów składników dla podanego klucza zaliczenia wraz z ich rodzajami miar ewidencyjnych.
		/// </summary>
		/// <param name="kodKlucza">Kod klucza zaliczenia.</param>
		/// <returns>Zestaw kodów składników.</returns>
		public static Dictionary<string, char> DajKodySkladnikowDlaKlZalWrazZMiaraEwid( string kodKlucza )
		{
			const string query
				=
				"SELECT    KPOpisKlZal.KodSkl, SkPl.RodzajMiaryEw\r\n" +
				"FROM    KPOpisKlZal\r\n" +
				"LEFT OUTER JOIN XSlSkPl SkPl\r\n" +
				"    ON  KPOpisKlZal.KodSkl = SkPl.KodSkl\r\n" +
				"WHERE   KPOpisKlZal.KodKlucza = @0";

            Dictionary<string, char> result = new Dictionary<string, char>();
            // The LEFT OUTER JOIN keeps codes that have no XSlSkPl row. Their RodzajMiaryEw is
            // null, and ToString turns it into an empty string.
            var dt = baza.PolDajDT_DA(query, kodKlucza, DbType.AnsiString, kodKlucza.Length);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Codes are trimmed before use as keys, so "A1  " and "A1" collide and Add throws
                // on the second. The value is the first character of RodzajMiaryEw, or '\0' when it is empty.
                string rodzajMiary = dt.Rows[i][1].ToString();
                result.Add(dt.Rows[i][0].ToString().Trim(), rodzajMiary.Length > 0 ? rodzajMiary[0] : default(char));
            }

            return result;
		}

        /// <summary>
        /// Pobiera listę kodów składników ze wszystkich kluczy numerowanych od 1 do 5.
        /// </summary>
        /// <returns>Lista stringów z kodami składników.</returns>
        public static string[] DajSkladnikiWKluczach1do5()
        {
            // Passing "X" as the excluded key removes no code inside the '0000001'–'0000005'
            // range, so every key in that range counts.
            return DajSkladnikiWKluczach1do5OproczKlucza("X");
        }

        /// <summary>
        /// Pobiera listę kodów składników ze wszystkich kluczy numerowanych od 1 do 5 z pominięciem podanego klucza.
        /// </summary>
        /// <returns>Lista stringów z kodami składników.</returns>
        public static string[] DajSkladnikiWKluczach1do5OproczKlucza(string kluczDoWykluczenia)
        {
            // KodKlucza is compared as text, so '0000003' falls between the bounds. There is no
            // DISTINCT, so a KodSkl linked to two keys in the range is returned twice.
            const string queryKlZal
                =
                "SELECT\tKodSkl\r\n" +
                "FROM\tKPOpisKlZal\r\n" +
                "WHERE\tKodKlucza <> @0\r\n" +
                "\tAND\tKodKlucza BETWEEN '0000001' AND '0000005'";

            List<string> skladniki = new List<string>();
            using (System.Data.IDataReader reader = baza.PolDajDataReader(queryKlZal, kluczDoWykluczenia, DbType.AnsiString, kluczDoWykluczenia.Length))
            {
                while (reader.Read())
                {
                    skladniki.Add(reader.GetString(0));
                }
            }

            return skladniki.ToArray();
        }

    }//KPOpisKlZal                     
}//namespace
