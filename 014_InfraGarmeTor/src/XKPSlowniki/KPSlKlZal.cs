/*
 * Maps rows of the KPSlKlZal table to objects and back through the shared DostepBd, which SetBaza
 * must set before any query. Static methods read one row, test whether a code exists, load the
 * whole table into a DataSet keyed on KodKlucza, return a raw DataTable, or check whether
 * KPOpisKlZal holds rows for a code. Instance methods insert, update or delete the row named by
 * the object's kodKlucza. An NrTablicyKP below 1 is stored as NULL and read back as 0.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.GarmeTor.XKPSlowniki
{
	[InitDb]
	public class KPSlKlZal : IKlasaDziedzinowa
	{
		public string kodKlucza="";
		public string nazwaSkr="";
		public bool prywatny;
		/// <summary>
		/// Values below 1 mean none: Dopisz and Modyfikuj write them as NULL, and DataRow2KPSlKlZal
		/// reads NULL back as 0. So a stored -5 comes back as 0.
		/// </summary>
		public int nrTablicyKP;
		public string oper = "";
		public DateTime dataCzas=Convert.ToDateTime("1-1-1753");
		private static DostepBd baza;
		/// <summary>
		/// SetUprawnienia sets this field, but no method in this class reads it.
		/// </summary>
		private static Uprawnienia upr;

		// Setery
		public static void SetBaza(DostepBd baza1) { baza=baza1; }
		public static void SetUprawnienia(Uprawnienia upr1) { upr=upr1; }

		// Konstruktory
		public KPSlKlZal(string kodKlucza, string nazwaSkr, bool prywatny, int nrTablicyKP, 
										string oper, DateTime dataCzas)
		{
			this.kodKlucza=kodKlucza;
			this.nazwaSkr=nazwaSkr;
			this.prywatny=prywatny;
			this.nrTablicyKP=nrTablicyKP;
			this.oper=oper;
			this.dataCzas=dataCzas;
		}
		public KPSlKlZal() {}

		// Deklaracje metod
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA(
				"select kodKlucza, nazwaSkr, prywatny, nrTablicyKP, oper, dataCzas from KPSlKlZal",
				"KPSlKlZal",ds);
			// The primary key has the single column KodKlucza, so Rows.Find takes one code and
			// duplicate codes are rejected.
			ds.Tables["KPSlKlZal"].PrimaryKey=
				new DataColumn[1] {ds.Tables["KPSlKlZal"].Columns["KodKlucza"]};

			return ds;
		}
		public static KPSlKlZal DajObiekt(string kodKlucza)
		// Daje KPSlKlZal wczytany z bazy, gdy nie ma w bazie to null
		{
			DataTable dt=baza.PolDajDT_DA(
				"select kodKlucza, nazwaSkr, prywatny, nrTablicyKP, "+
				"oper, dataCzas from KPSlKlZal where KodKlucza=@0",
				kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length);
			KPSlKlZal kpslklzal = null;
			if (dt.Rows.Count>0) kpslklzal=DataRow2KPSlKlZal(dt.Rows[0]);
			return kpslklzal;
		}

		public static bool CzyIstnieje(string kodKlucza)
		// Sprawdza czy KPSlKlZal o podanym kodKlucza istnieje
		{
			return ((int)baza.PolDajInt(
				"select count(*) from KPSlKlZal where KodKlucza=@0",
					kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length))>0;
		}

		public bool Usun()
		{
			// Only the KPSlKlZal row is deleted. Rows in KPOpisKlZal under the same code are not
			// touched here. The method always returns true.
			baza.PolBezW("delete from KPSlKlZal where KodKlucza=@0 ",
					kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length);
			return true;
		}

		// Funkcje dodatkowe
		public static int SzukajPozWDT(KPSlKlZal x, DataTable dt)
		// Szukanie po kluczach obiektu x
		{
			if (x!=null)
			{
				int i=0;
				while(i<dt.Rows.Count && dt.Rows[i]["KodKlucza"].ToString() != x.kodKlucza.ToString()  ) i++; 
				if (i!=dt.Rows.Count) return i;	else return -1;
			}
			else return -1;
		}
		public static KPSlKlZal SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{   // Szukanie po wartosci kolumny o podanej nazwie.
			try
			{	int i=0;
				while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny) i++;
				if (i==dt.Rows.Count) return null;
				return DataRow2KPSlKlZal(dt.Rows[i]);
			}
			catch {return null;}
		}


		// Implementacja I_InterfejsuKontrolki
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return DajObiekt(klucz);
		}
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return CzyIstnieje(klucz);
		}
		public string I_PobierzOpis(string klucz)
		{
			// DajObiekt gives null for an unknown code, so this needs a key that exists.
			return DajObiekt(klucz).nazwaSkr;
		}
		public string I_DajKlucz(){ return kodKlucza;}

		/// <summary>
		/// Sprawdza, czy z danym kluczem powiazany jest jakis opis w tablicy KPOpisKlZal
		/// </summary>
		public static bool PowiazaniaKodKlucza(string kodklucza)
		{
			DataTable dt = null;
			// If the query throws, the key is treated as linked.
			try
			{
				// The inner join also requires the code to exist in KPSlKlZal. TOP 1 is enough
				// because only the presence of a row matters.
				dt = baza.PolDajDT_DA
					(@"SELECT TOP 1 b.KodKlucza
                    FROM KPSlKlZal AS a INNER JOIN
                    KPOpisKlZal AS b ON b.KodKlucza = a.KodKlucza
                    WHERE a.KodKlucza=@0"
					, kodklucza, DbType.AnsiString, kodklucza.Length);
			}
			catch { return true; }
			return ( !DataControlAutomation.NullDataTableVerification(dt) );
		}


		public static DataTable DajDlaKlucza(string kodklucza)
		{
			DataTable dt = null;
			try
			{
				// SELECT * returns every column. Any exception gives null instead of a table, so
				// callers see either null or a table that may be empty.
				dt = baza.PolDajDT_DA
					(@"SELECT * 	FROM KPSlKlZal  WHERE KodKlucza=@0", kodklucza, DbType.AnsiString, kodklucza.Length);
			}
			catch { return null; }

			return dt;
		}

		public bool Dopisz()
		{
			baza.PolBezW(
				"insert into KPSlKlZal(KodKlucza, NazwaSkr, Prywatny, NrTablicyKP, "+
				"Oper, DataCzas) values (@0, @1, @2, @3, @4, @5)",
				kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, 
				nazwaSkr, System.Data.DbType.AnsiString, nazwaSkr.Length,
				prywatny, System.Data.DbType.Boolean, 1,
				nrTablicyKP<1? System.DBNull.Value : (object)nrTablicyKP, 
				System.Data.DbType.Int16, nrTablicyKP<1? 1 : 2, 
				oper, System.Data.DbType.AnsiString, oper.Length, 
				dataCzas, System.Data.DbType.DateTime, 4);
			return true;
		}
		public bool Modyfikuj()
		{
			// The key is both set and matched from the same field, so the row is found by its
			// current code and the code itself cannot change through this method.
			baza.PolBezW(
				"update KPSlKlZal set KodKlucza=@0, NazwaSkr=@1, "
					+"Prywatny=@2, NrTablicyKP=@3, Oper=@4, DataCzas=@5 "
					+"where KodKlucza=@6",
				kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, 
				nazwaSkr, System.Data.DbType.AnsiString, nazwaSkr.Length,
				prywatny, System.Data.DbType.Boolean, 1,
				nrTablicyKP<1? System.DBNull.Value : (object)nrTablicyKP, 
				System.Data.DbType.Int16, nrTablicyKP<1? 1 : 2, 
				oper, System.Data.DbType.AnsiString, oper.Length, 
				dataCzas, System.Data.DbType.DateTime, 4,
				kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length);
			return true;
		}
		public static KPSlKlZal DataRow2KPSlKlZal(DataRow dr)
		{
			try {
				KPSlKlZal x=new KPSlKlZal();
				try{x.kodKlucza=dr["KodKlucza"].ToString();}catch{}
				try{x.nazwaSkr=dr["NazwaSkr"].ToString();}catch{}
				// A boolean cell converts to "True" or "False", which bool.Parse accepts. A DBNull
				// gives an empty string, Parse throws, and prywatny stays false.
				try{x.prywatny=bool.Parse(dr["Prywatny"].ToString());}catch{}
				try{
					// DBNull is tested before parsing, so a NULL column becomes 0 instead of
					// throwing.
					if(dr["NrTablicyKP"] == System.DBNull.Value)
					{
						x.nrTablicyKP = 0;
					}
					else
					{
					  x.nrTablicyKP=Int32.Parse(dr["NrTablicyKP"].ToString());
					}
				}catch{}
				try{x.oper=dr["Oper"].ToString();}catch{}
				try{x.dataCzas=DateTime.Parse(dr["DataCzas"].ToString());}catch{}
				return x;
			}
			catch {return null;}
		}


	}//KPSlKlZal
}//namespace
