/*
 * Reads and writes rows of the KPStazKluczOdlicz table, each pairing a seniority type number with
 * a component code, the pair acting as the key. All database access goes through the static baza,
 * which SetBaza must set before any query. Static methods fetch sets, single objects or counts,
 * while instance methods insert, update or delete the row that the fields describe. The
 * IKlasaDziedzinowa members take a text key made of the two values joined by a newline, and the
 * search helpers look rows up in a DataTable that is already loaded.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

using Infra.Bazy;
using Infra.Sys;
using Infra.Const;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using Infra.Komunikaty;

namespace Infra.GarmeTor.XKPSlowniki
//zbiór składników kluczy
{
	[InitDb]
	public class KPStazKluczOdlicz : IKlasaDziedzinowa
	{
		public int rodzStazu = 0;
		public string kodSkl = "";
		public string oper = "";
		public System.DateTime dataCzas = Convert.ToDateTime("1-1-1753");

		static DostepBd baza;
		/// <summary>
		/// Removes every type linked to the code; the controller calls it before reinserting the
		/// current list.
		/// </summary>
		public static void UsunStaze_KodSkl(string kodskl)
		{
			baza.PolBezW("delete from KPStazKluczOdlicz where KodSkl=@0 ",
				kodskl,DbType.AnsiString,kodskl.Length);
		}
		public static DataSet DajWszystko_KodSkl(DataSet ds,string kodskl)
		{
			baza.PolDajDS_DA("select * from KPStazKluczOdlicz where kodskl=@0", "KPStazKluczOdlicz", ds,
				kodskl,DbType.AnsiString,kodskl.Length);
			return ds;
		}
		public static DataSet DajWszystko_RodzStaz(DataSet ds,int rodzStaz)
		{
			baza.PolDajDS_DA("select * from KPStazKluczOdlicz where RodzStazu=@0", "KPStazKluczOdlicz", ds,
				rodzStaz,DbType.Int32,4);
			return ds;
		}
		#region IKlasaDziedzinowa Members

		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// Example: "3\nABC" looks up type 3 with code ABC; a key with no newline or with a
			// non-numeric type ends in the catch and gives null.
			string[] k = klucz.Split('\n');
			try { return DajObiekt(int.Parse(k[0]), k[1]); }
			catch { return null; };
		}
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			string[] k = klucz.Split('\n');
			try { return CzyIstnieje(int.Parse(k[0]), k[1]); }
			catch { return false; };
		}
		public string I_PobierzOpis(string klucz)
		{
			string[] k = klucz.Split('\n');
			try { return DajObiekt(int.Parse(k[0]), k[1]).kodSkl; }
			catch { return ""; };
		}
		/// <summary>
		/// Returns the two-part key, type and code joined by a newline, that the three methods
		/// above expect.
		/// </summary>
		public string I_DajKlucz()
		{ return this.rodzStazu.ToString() + "\n" + this.kodSkl; }
		#endregion

		public static void SetBaza(DostepBd baza1) { baza = baza1; }

		public KPStazKluczOdlicz(int rodzStazu,string kodSkl,string oper,DateTime dataCzas)
		{
			this.rodzStazu=rodzStazu;
			this.kodSkl=kodSkl;
			this.oper=oper;
			this.dataCzas=dataCzas;
		}

		public KPStazKluczOdlicz()
		{
		}

		//DATA BASE 
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select rodzStazu, kodSkl, oper, dataCzas from KPStazKluczOdlicz", "KPStazKluczOdlicz", ds);
			// The type and code pair is made the primary key of the loaded table, matching the key
			// that the other queries use.
			ds.Tables["KPStazKluczOdlicz"].PrimaryKey = new DataColumn[] { 
				ds.Tables["KPStazKluczOdlicz"].Columns["RodzStazu"],
				ds.Tables["KPStazKluczOdlicz"].Columns["KodSkl"] };

			return ds;
		}

		public static KPStazKluczOdlicz DajObiekt(int rodzStazu, string kodSkl)
		{
			DataTable dt = baza.PolDajDT_DA("select rodzStazu, kodSkl, oper, dataCzas from KPStazKluczOdlicz where RodzStazu=@0 AND KodSkl=@1", 
				rodzStazu,DbType.Int16,2, kodSkl,DbType.AnsiString,kodSkl.Length);
			KPStazKluczOdlicz o=null;
			// Only the first row is used; no match gives null.
			if (dt.Rows.Count>0) {o=DataRow2KPStazKluczOdlicz(dt.Rows[0]);}
			return o;
		}

		public static bool CzyIstnieje(int rodzStazu, string kodSkl)
		{
			// Existence means a count of matching rows greater than zero.
			return ((int)baza.PolDajInt("select count(*) from KPStazKluczOdlicz where RodzStazu=@0 AND KodSkl=@1",rodzStazu,DbType.Int16,2, kodSkl,DbType.AnsiString,kodSkl.Length) > 0);
		}

		public bool Dopisz()
		{
			baza.PolBezW("insert into KPStazKluczOdlicz(RodzStazu, KodSkl, Oper, DataCzas) values (@0, @1, @2, @3)", 
				rodzStazu,DbType.Int16,2, kodSkl,DbType.AnsiString,kodSkl.Length,oper,DbType.AnsiString,oper.Length, dataCzas,DbType.DateTime,4);
			return true;
		}

		public bool Modyfikuj()
		{
			// The WHERE clause uses the same field values that are being set, so the key columns
			// keep their values and only Oper and DataCzas actually change.
			baza.PolBezW("update KPStazKluczOdlicz set RodzStazu=@0, KodSkl=@1, Oper=@2, DataCzas=@3 where RodzStazu=@4 and KodSkl=@5",
				rodzStazu,DbType.Int16,2,kodSkl,DbType.AnsiString,kodSkl.Length,oper,DbType.AnsiString,oper.Length,dataCzas,DbType.DateTime,4,
				rodzStazu,DbType.Int16,2,kodSkl,DbType.AnsiString,kodSkl.Length);
			return true;
		}

		public bool Usun()
		{
			baza.PolBezW("delete from KPStazKluczOdlicz where RodzStazu=@0 and KodSkl=@1 ", rodzStazu,DbType.Int16,2,
				kodSkl,DbType.AnsiString,kodSkl.Length);
			return true;
		}

		//DataRow2Obiekt
		public static KPStazKluczOdlicz DataRow2KPStazKluczOdlicz(DataRow dr)
		{
			// Each column is read in its own try, so a missing or unparsable value leaves that
			// field at its default instead of failing the whole conversion. For example, a null
			// DataCzas turns into an empty string, DateTime.Parse throws, and the default date
			// stays.
			try
			{
				KPStazKluczOdlicz kpskOdlicz = new KPStazKluczOdlicz();
				try { kpskOdlicz.rodzStazu	= int.Parse(dr["RodzStazu"].ToString()); } catch { }
				try { kpskOdlicz.kodSkl		= dr["KodSkl"].ToString(); } catch { }
				try { kpskOdlicz.oper		= dr["Oper"].ToString(); } catch { }
				try { kpskOdlicz.dataCzas	= DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
				return kpskOdlicz;

			}
			catch {return null;}
		}
		//WDT
		/// <summary> szuka obiektu w tablicy danych </summary>
		/// <param name="x"> szukany obiekt</param>
		/// <param name="dt"> tablica do przeszukania</param>
		/// <returns> -1 jeżeli nie znaleziono, index w tablicy jeżeli znalezion</returns>
		public static int SzukajPozWDT(KPStazKluczOdlicz x,System.Data.DataTable dt)
		{
			if (x!=null)
			{
				int i=0;
				// A linear scan compares the text forms of both key columns and returns the index
				// of the first match.
				while (i<dt.Rows.Count && 
					(dt.Rows[i]["RodzStazu"].ToString()!=x.rodzStazu.ToString() || 
					 dt.Rows[i]["KodSkl"].ToString()!=x.kodSkl.ToString()))
					i++;

				if (i!=dt.Rows.Count) return i; else return -1;
			} else return -1;
		}

		public static KPStazKluczOdlicz SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt)
		{
			try
			{
				int i=0;
				while (i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny) i++;
				if (i==dt.Rows.Count) return null;
				else return DataRow2KPStazKluczOdlicz(dt.Rows[i]);
			}
			catch {return null;}
		}
	}
}
