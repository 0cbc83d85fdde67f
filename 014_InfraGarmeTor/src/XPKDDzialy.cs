/*
 * Maps one row of the XPKDDzialy table, keyed by Rok and SyPKDDzial, to an object, with static
 * reads by key or by year and instance insert, update and delete. Database access and permissions
 * are static and shared, so SetBaza and SetUprawnienia must run before any call. Every query
 * parameter is passed as a value, DbType and size triple; a null value is sent as DBNull with size
 * 1. Usun stamps the row through Modyfikuj and then deletes it within a transaction when it can
 * open one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Integracja;
using Infra.Testy;
using Infra.Walidacja;
using Infra.Wydruki;
using Infra.Bazy;
using Infra.Standardy;
using Infralib;
using Wydruki;
using C1.Win.C1Preview;
using C1.Win.C1Report;
using System.Data.SqlTypes;

namespace Infra.GarmeTor
{
	[InitDb]
	[InitUpr]
	public class XPKDDzialy : IKlasaDziedzinowa
	{
		#region pola
		//klucze
		public System.Nullable<int> rok;
		public System.Nullable<int> syPKDDzial;
		public string naPKDDzial;
		public string oper;
		public System.Nullable<DateTime> dataCzas;

		/// <summary>
		/// Shared by every instance; until set, any query or write throws a NullReferenceException.
		/// </summary>
		static DostepBd baza;
		static Uprawnienia upr;

		#endregion

		#region inicjalizacje
		public static void SetBaza(DostepBd baza1) { baza = baza1; }

		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

		#endregion

		#region konstruktory
		public XPKDDzialy(System.Nullable<int> rok, System.Nullable<int> syPKDDzial, string naPKDDzial, string oper, System.Nullable<DateTime> dataCzas)
		{
			this.rok = rok;
			this.syPKDDzial = syPKDDzial;
			this.naPKDDzial = naPKDDzial;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		public XPKDDzialy()
		{
		}
		#endregion konstruktory

		#region metody
		static public DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select rok, syPKDDzial, naPKDDzial, oper, dataCzas from XPKDDzialy", "XPKDDzialy",  ds );
            // The two-column primary key lets callers find rows in the filled table by Rok and
            // SyPKDDzial.
            ds.Tables["XPKDDzialy"].PrimaryKey = new DataColumn[] { ds.Tables["XPKDDzialy"].Columns["Rok"], ds.Tables["XPKDDzialy"].Columns["SyPKDDzial"] };

			return ds;
		}

		public static XPKDDzialy DajObiekt(System.Nullable<int> rok, System.Nullable<int> syPKDDzial)
		{
			// Non-null Int16 values are sent with size 2. When no row matches, the method returns
			// null rather than throwing.
			DataTable dt= baza.PolDajDT_DA("select rok, syPKDDzial, naPKDDzial, oper, dataCzas from XPKDDzialy where Rok=@0 AND SyPKDDzial=@1",
				rok == null ? (object) DBNull.Value : rok, DbType.Int16, (rok == null) ? 1 : 2, 
				syPKDDzial == null ? (object) DBNull.Value : syPKDDzial, DbType.Int16, (syPKDDzial == null) ? 1 : 2);

			XPKDDzialy x = null;
			if (dt.Rows.Count > 0)
				x = DataRow2XPKDDzialy(dt.Rows[0]);

			return x;
		}

		public static bool CzyIstnieje(System.Nullable<int> rok, System.Nullable<int> syPKDDzial)
		{
			// True when at least one row has this key.
			return (baza.PolDajInt("select count(*) from XPKDDzialy where Rok=@0 AND SyPKDDzial=@1",
				rok == null ? (object) DBNull.Value : rok, DbType.Int16, (rok == null) ? 1 : 2, 
				syPKDDzial == null ? (object) DBNull.Value : syPKDDzial, DbType.Int16, (syPKDDzial == null) ? 1 : 2) > 0);
		}


		public bool Dopisz()
		{
			// The server's GetDate() sets DataCzas and upr.Login sets Oper; the dataCzas and oper
			// fields are not sent.
			baza.PolBezW("insert into XPKDDzialy(Rok, SyPKDDzial, NaPKDDzial, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())",
				rok == null ? (object) DBNull.Value : rok, DbType.Int16, (rok == null) ? 1 : 2, 
				syPKDDzial == null ? (object) DBNull.Value : syPKDDzial, DbType.Int16, (syPKDDzial == null) ? 1 : 2, 
                naPKDDzial == null ? (object) DBNull.Value : naPKDDzial, DbType.AnsiString, naPKDDzial == null ? 1 : naPKDDzial.Length, 
                upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}


		public bool Modyfikuj()
		{
            // The key is both set and matched with the same values, so only NaPKDDzial, Oper and
            // DataCzas can change; a changed key matches no row and updates nothing.
            baza.PolBezW("update XPKDDzialy set Rok=@0, SyPKDDzial=@1, NaPKDDzial=@2, Oper=@3, DataCzas=GetDate() where Rok=@4 and SyPKDDzial=@5",
				rok == null ? (object) DBNull.Value : rok, DbType.Int16, (rok == null) ? 1 : 2, 
				syPKDDzial == null ? (object) DBNull.Value : syPKDDzial, DbType.Int16, (syPKDDzial == null) ? 1 : 2, 
                naPKDDzial == null ? (object) DBNull.Value : naPKDDzial, DbType.AnsiString, naPKDDzial == null ? 1 : naPKDDzial.Length, 

                upr.Login, DbType.AnsiString, upr.Login.Length,
				rok == null ? (object) DBNull.Value : rok, DbType.Int16, (rok == null) ? 1 : 2, 
				syPKDDzial == null ? (object) DBNull.Value : syPKDDzial, DbType.Int16, (syPKDDzial == null) ? 1 : 2);
			return true;
		}


		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// Only when this returns true does the method itself commit or roll back and close the
			// connection.
			bool czyTransakcja = baza.OtworzTransakcje();
			oper = upr.Login;
			// Modyfikuj writes GetDate() to the row, so this local time changes only the object.
			dataCzas = System.DateTime.Now;

			try
			{
				// Stamps the deleting login and time onto the row inside the same transaction
				// before the delete.
				Modyfikuj();

				baza.PolBezW("delete from XPKDDzialy where Rok=@0 and SyPKDDzial=@1 ",
					rok == null ? (object) DBNull.Value : rok, DbType.Int16, (rok == null) ? 1 : 2, 
					syPKDDzial == null ? (object) DBNull.Value : syPKDDzial, DbType.Int16, (syPKDDzial == null) ? 1 : 2);

				if (czyTransakcja)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (System.Exception e)
			{
				if (czyTransakcja)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}
		#endregion


		//funkcje statyczne
		#region funkcje_helpery


		public static XPKDDzialy DataRow2XPKDDzialy(DataRow dr)
		{
			// Each field is parsed in its own try, so a missing or unparsable column leaves only
			// that field null; for example, DBNull in Rok gives "", Parse throws, and rok stays
			// null.
			try
			{
				XPKDDzialy tmp = new XPKDDzialy();

				try{ tmp.rok = Int32.Parse(dr["Rok"].ToString()); } catch { }
				try{ tmp.syPKDDzial = Int32.Parse(dr["SyPKDDzial"].ToString()); } catch { }
				try{ tmp.naPKDDzial = dr["NaPKDDzial"].ToString(); } catch { }
				try{ tmp.oper = dr["Oper"].ToString(); } catch { }
				try{ tmp.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

				return tmp;
			}
			catch { return null; }
		}

		public static int SzukajPozWDT(XPKDDzialy x, DataTable dt)
		{
			if (x != null)
			{
				int i;
				// Matching is by string form, so a null rok ("") matches a DBNull Rok ("").
				// Returns the first matching index, or -1 when there is no match or x is null.
				for (i = 0; (i < dt.Rows.Count) && ((dt.Rows[i]["Rok"].ToString() != x.rok.ToString()) || (dt.Rows[i]["SyPKDDzial"].ToString() != x.syPKDDzial.ToString())); i++) { }
				if (i != dt.Rows.Count) return i;
				return -1;
			}
			return -1;
		}

		public static XPKDDzialy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				// A missing column name throws inside the try, so the method returns null, the
				// same as for no match.
				for (i = 0; (i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++) { }
				if (i == dt.Rows.Count) return null;
				return DataRow2XPKDDzialy(dt.Rows[i]);
			}
			catch { return null; }
		}




		#region [I_KlasaDziedzinowa_Members]
		/// <summary>
		/// These interface members return fixed empty results whatever key is passed.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}

		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return (false);
		}

		public string I_PobierzOpis(string klucz)
		{
			return ("");
		}

		public string I_DajKlucz()
		{
			return ("");
		}
		#endregion [I_KlasaDziedzinowa_Members]

		#endregion funkcje_helpery

		public static DataSet DajWszystkoRok(DataSet ds, string modul)
		{
			XOkresyModuly okr = XOkresyModuly.DajOkres(CntrlXOkresy.okresFirmy.okresO, modul);
			// A missing period or a status other than "O" shows a warning, but only a missing
			// period stops the load; a closed period still loads its year's rows.
			if (okr == null || okr.status != "O")
				OknaDialogowe.AsteriskSzablon("Moduł " + modul + " nie otwarty w okresie " + CntrlXOkresy.okresFirmy.okresO.ToString() + ". Proszę otworzyć.");
			if (okr == null)
				return ds;

			// The year is sent as Int32 with size 4, unlike the Int16 keys elsewhere in the class.
			baza.PolDajDS_DA("select rok, syPKDDzial, naPKDDzial, oper, dataCzas from XPKDDzialy where Rok=@0" , "XPKDDzialy", ds, okr.rok, DbType.Int32, 4);
			ds.Tables["XPKDDzialy"].PrimaryKey = new DataColumn[] { ds.Tables["XPKDDzialy"].Columns["Rok"], ds.Tables["XPKDDzialy"].Columns["SyPKDDzial"] };

			return ds;
		}
	}
}
