/*
 * Keeps the yearly limit brackets in table KPLimityRok: it inserts, updates and deletes rows and
 * reads them back as single objects, arrays or DataSet tables. Each row is keyed by NrTablicyKP,
 * DataZmiany and Lp, and the rows sharing one table number and change date make up one version of
 * the bracket set. InitDataZmiany_ROKwgMC builds a yearly version from the monthly rows in
 * KPLimityMc by multiplying their bounds by twelve. Every database call goes through the static
 * baza field, so SetBaza must run before any other member. Reads turn rows into objects through
 * DataRow2KPLimityRok.
 */
#region using
using System;
using Infra.GarmeTor.XKP;
using Infra.Bazy;
using System.Data;
using System.Data.SqlClient;
using Infra.Standardy;
using System.Windows.Forms;
using System.Data.Common;
using Infra.Formy;
using Infra.GarmeTor.XKPSlowniki;
using System.Linq;

#endregion

namespace Infra.GarmeTor.XKPSlowniki
{
	#region KPLimityRok
	[Infra.Formy.InitDb]
	public class KPLimityRok : KPLimityBase, Infra.Standardy.IKlasaDziedzinowa
	{
		/// <summary>
		/// Lower bound of the yearly bracket, stored in MinRok; InitDataZmiany_ROKwgMC fills it as
		/// twelve times MinMc.
		/// </summary>
		public decimal minRok;
		public decimal maxRok;


		/// <summary>
		/// Shared by every instance and every static method, and null until SetBaza assigns it, so
		/// any query called earlier throws NullReferenceException.
		/// </summary>
		private static Infra.Bazy.DostepBd baza;

		#region operacje logiczne
		/// <summary>
		/// Sets only the table number; the other key parts keep their defaults until assigned.
		/// </summary>
		public KPLimityRok(int nrTablicyKP)
		{
			this.nrTablicyKP = nrTablicyKP;
		}

		/// <summary>
		/// wykorzystywane gdy jest dopiero wprowadzony model limitów wiêcznych w roku kiedy jeszcze nie by³o
		/// limitów wiêcznych... chodzi o to aby nie by³o rozbierzu progów dochodowych wyliczonych wcze¶niejszym
		/// uzale¿nieniem rocznych progów od miesiêcznego modelu limitów prognozy rocznej.
		/// Ka¿dorazowo modyfikacja (dopisanie, poprawa, zmiana modelu limitu miesiêcznego skutkuje górnym
		///	przepisaniem i uzg¼odnieniem w zakresie miesiêcznego modelu opisu limitów rocznych.
		///	Skryptem takim jak ten przygotowano model limitów rocznych na rok 2014 przyjmuj¹c progowe wartoci kwotowe
		///	zadeklarowane w miesi¹¿ku listopadzie roku 2013 jako obowi¹zuj¹ce od 2014-01-01 te same, pozbyto siê równie¿
		///	problemu pilnie wyszukiwania roli cyklu prognostyczno - wyliczeniowego.
		///	datazmiany - jest to dzieñ 1.01.2014 
		/// </summary>
		/// <param name="datazmiany"></param>
		public static void InitDataZmiany_ROKwgMC(int nrtablicykp, DateTime datazmiany, string oper, DateTime dataczas)
		{
			// Copies one version of the monthly brackets into a new yearly version dated
			// datazmiany. The source version is the latest DataZmiany in KPLimityMc for this table
			// within the same calendar year as datazmiany. For example, MinMc 1000 and MaxMc 2500
			// become MinRok 12000 and MaxRok 30000, and Lp, Kateg and Stopa are kept. If that year
			// has no monthly rows, MAX gives NULL, the IN list matches nothing and no rows are
			// inserted. Parameters are passed as value, DbType, size triples in @0..@5 order.
			baza.PolBezW(
			@"INSERT KPLimityRok (NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Kateg, 
				Stopa, MinRok, MaxRok, Oper, DataCzas) SELECT
			NrTablicyKP, @0, Lp, CzyPrzedzial, Kateg,
				Stopa, 12*MinMc, 12*MaxMc, @1, @2
			FROM            KPLimityMc
			WHERE        (NrTablicyKP = @3)
			AND (DataZmiany IN
				(
				SELECT
				MAX(DataZmiany)
				FROM            KPLimityMc AS b
				WHERE        (NrTablicyKP = @4)
				AND	(YEAR(DataZmiany) = @5)
				)
			)"
				,
				datazmiany, DbType.DateTime, 4,
				oper, DbType.AnsiString, oper.Length,
				dataczas, DbType.DateTime, 4,
				nrtablicykp, DbType.Int32, 4,
				nrtablicykp, DbType.Int32, 4,
				datazmiany.Year, DbType.Int32, 4
			);
		}

		public override bool DopiszLimit()
		{
			// Dates before XKPConst.DataMinimalna are raised to it before they are used in the
			// key.
			if (dataZmiany < XKPConst.DataMinimalna)
			{
				dataZmiany = XKPConst.DataMinimalna;
			}
			int dataZmianyAsInt = Infra.GarmeTor.XKP.Pomocnicze.MSSQLServerConverter.DateAsSQLvalue(dataZmiany);
			// A second statement that runs after the insert and selects max(lp) for the same key.
			// The date is put in as an integer cast to datetime. An INSERT ... SELECT returns no
			// rows, so the value PolDajInt gives back comes from this statement.
			string lpExec = "execute ('select max(lp) from KPLimityRok where NrTablicyKP=" + nrTablicyKP.ToString() +
				" and DataZmiany= cast(" +
				dataZmianyAsInt.ToString() + " as datetime)')";

			// Lp is computed inside the insert as the highest Lp for this table and date plus one,
			// or 1 when the version is still empty. With Lp 1..3 present, the new row gets 4. The
			// result is then written back into lp.
			lp = baza.PolDajInt("insert into KPLimityRok " +
				"( NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Kateg, " +
				"Stopa, MinRok, MaxRok, Oper, DataCzas ) " +
				"select @0, @1, " +
				"isnull(max(Lp), 0) + 1 AS expr_MAXLP, @2, @3, " +
				"@4, @5, @6, @7, @8 " +
				"from KPLimityRok where (NrTablicyKP=@9 and DataZmiany=@10) " + lpExec,
				this.nrTablicyKP, DbType.Int16, 2,
				this.dataZmiany, DbType.DateTime, 4,
				this.czyPrzedzial, DbType.Boolean, 1,
				this.kateg, DbType.AnsiString, this.kateg.Length,
				new DbParameterPacket(this.stopa, 10, 2), DbType.Decimal, 5,
				new DbParameterPacket(this.minRok, 10, 2), DbType.Decimal, 5,
				new DbParameterPacket(this.maxRok, 10, 2), DbType.Decimal, 5,
				this.oper, DbType.AnsiString, this.oper.Length,
				this.dataCzas, DbType.DateTime, 4,
				nrTablicyKP, DbType.Int16, 2,
				dataZmiany, DbType.DateTime, 4);
			// Returns true whatever the insert did; a database failure surfaces only as an
			// exception from baza.
			return true;
		}

		public override bool DopiszProgres()
		{
			if (dataZmiany < XKPConst.DataMinimalna)
			{
				dataZmiany = XKPConst.DataMinimalna;
			}
			int dataZmianyAsInt = Infra.GarmeTor.XKP.Pomocnicze.MSSQLServerConverter.DateAsSQLvalue(dataZmiany);
			string lpExec = "execute ('select max(lp) from KPLimityRok where NrTablicyKP=" + nrTablicyKP.ToString() +
				" and DataZmiany= cast(" +
				dataZmianyAsInt.ToString() + " as datetime)')";

			lp = baza.PolDajInt("insert into KPLimityRok " +
				"( NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Kateg, " +
				"Stopa, MinRok, MaxRok, Oper, DataCzas ) " +
				"select @0, @1, " +
				"isnull(max(Lp), 0) + 1 AS expr_MAXLP, @2, cast (isnull(max(Lp),0)+1 as varchar(7)) AS expr_KATEG , " +
				"@3, @4, @5, @6, @7 " +
				"from KPLimityRok where (NrTablicyKP=@8 and DataZmiany=@9) " + lpExec,
				this.nrTablicyKP, DbType.Int16, 2,
				this.dataZmiany, DbType.DateTime, 4,
				this.czyPrzedzial, DbType.Boolean, 1,
				new DbParameterPacket(this.stopa, 10, 2), DbType.Decimal, 5,
				new DbParameterPacket(this.minRok, 10, 2), DbType.Decimal, 5,
				new DbParameterPacket(this.maxRok, 10, 2), DbType.Decimal, 5,
				this.oper, DbType.AnsiString, this.oper.Length,
				this.dataCzas, DbType.DateTime, 4,
				nrTablicyKP, DbType.Int16, 2,
				dataZmiany, DbType.DateTime, 4);

			return true;
		}

		public override bool Modyfikuj()
		{
			// Rewrites every column of the row found by the current key. The key columns are set
			// to the same values they are looked up by, so this cannot move a row to another key.
			// When no row matches, nothing changes and true is still returned.
			baza.PolBezW("update KPLimityRok set NrTablicyKP=@0, DataZmiany=@1, Lp=@2, CzyPrzedzial=@3, Kateg=@4, " +
			"Stopa=@5, MinRok=@6, MaxRok=@7, Oper=@8, DataCzas=@9 " +
			"where NrTablicyKP=@10 and DataZmiany=@11 and Lp=@12",
			nrTablicyKP, DbType.Int16, 2,
			dataZmiany, DbType.DateTime, 4,
			lp, DbType.Int16, 2,
			czyPrzedzial, DbType.Boolean, 1,
			kateg, DbType.AnsiString, kateg.Length,
			new DbParameterPacket(stopa, 10, 2), DbType.Decimal, 5,
			new DbParameterPacket(minRok, 10, 2), DbType.Decimal, 5,
			new DbParameterPacket(maxRok, 10, 2), DbType.Decimal, 5,
			oper, DbType.AnsiString, oper.Length,
			dataCzas, DbType.DateTime, 4,
			nrTablicyKP, DbType.Int16, 2,
			dataZmiany, DbType.DateTime, 4,
			lp, DbType.Int16, 2);
			return true;
		}

		public override bool Usun()
		{
			// Removes only the single row matching the three-part key; returns true even if no row
			// matched.
			baza.PolBezW("delete from KPLimityRok "
				+ "where NrTablicyKP=@0 and DataZmiany=@1 and Lp=@2 ",
							nrTablicyKP, DbType.Int16, 2,
							dataZmiany, DbType.DateTime, 4,
							lp, DbType.Int16, 2);
			return true;
		}

		/// <summary>
		/// kolejny wolny LP
		/// </summary>
		/// <returns></returns>
		public int KolejnyLP()
		{
			int wL = 0;
			// wL is 0 when it is passed as @0, so an empty version yields 1. The number is only
			// read, not reserved, so two callers can get the same value.
			wL = baza.PolDajInt("select isnull(max(lp),@0)+1 from KPLimityRok where NrTablicyKP=@1 and DataZmiany=@2",
				wL, DbType.Int16, 2,
				nrTablicyKP, DbType.Int16, 2,
				dataZmiany, DbType.DateTime, 4);
			return wL;
		}

		#endregion

		#region statyka i metody do przerobki
		public static void DajTabliceDataZmiany(DataSet ds, int nrTablicyKP, DateTime dataZmiany)
		{
			baza.PolDajDS_DA("select * from KPLimityRok where NrTablicyKP=@0 AND DataZmiany=@1", "KPLimityRok", ds,
				nrTablicyKP, DbType.Int16, 2,
				dataZmiany, DbType.DateTime, 4);
		}
		public static KPLimityRok[] DajObiektyDataZmiany(int nrTablicyKP, DateTime dataZmiany)
		{
			DataTable dane = baza.PolDajDT_DA("select * from KPLimityRok where NrTablicyKP=@0 AND DataZmiany=@1", "KPLimityRok",
				nrTablicyKP, DbType.Int16, 2,
				dataZmiany, DbType.DateTime, 4);
			// An empty result gives null rather than an empty array, so callers must check for
			// null.
			if (dane.Rows.Count == 0)
			{
				return null;
			}
			return dane.AsEnumerable().Select(rw => DataRow2KPLimityRok(rw)).ToArray();
		}

		public override bool CzyIstniejeZapis(int nrtablicykp, DateTime datazmiany, int lp)
		{
			// Ignores the instance's own key and checks the passed key through the static
			// CzyIstnieje.
			return CzyIstnieje(nrtablicykp, datazmiany, lp);
		}


		public static KPLimityRok DajObiektNajstarszyDoDaty(int nrTablicyKP, DateTime dataZmiany, int lp)
		{
			// Picks the row with this Lp whose DataZmiany is the most recent one not later than
			// the given date, that is, the version in force on that date; null when there is none.
			string sqlExec = @"SELECT	TOP(1) NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Kateg, Stopa, MinRok, MaxRok, Oper, DataCzas
FROM	KPLimityRok
WHERE	NrTablicyKP = @0
	AND	DataZmiany <= @1
	AND	Lp = @2
ORDER BY	DataZmiany DESC";
			DataTable dt = baza.PolDajDT_DA(sqlExec,
						nrTablicyKP, DbType.Int16, 2,
						dataZmiany, DbType.DateTime, 4,
						lp, DbType.Int16, 2);
			KPLimityRok wL = null;
			if (dt.Rows.Count > 0)
			{
				wL = DataRow2KPLimityRok(dt.Rows[0]);
			}
			return wL;
		}

		public static KPLimityRok DajObiektNajnowszyDoDatyMinLP(int nrTablicyKP, DateTime dataZmiany)
		{
			// Takes the newest version not later than the date, and within it the row with the
			// lowest Lp.
			string sqlExec = @"SELECT	TOP(1) NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Kateg, Stopa, MinRok, MaxRok, Oper, DataCzas
FROM	KPLimityRok
WHERE	NrTablicyKP = @0
	AND	DataZmiany <= @1
ORDER BY	DataZmiany DESC, Lp ASC";
			DataTable dt = baza.PolDajDT_DA(sqlExec,
						nrTablicyKP, DbType.Int16, 2,
						dataZmiany, DbType.DateTime, 4);
			KPLimityRok wL = null;
			if (dt.Rows.Count > 0)
			{
				wL = DataRow2KPLimityRok(dt.Rows[0]);
			}
			return wL;
		}

		public static KPLimityRok DajObiektNajmlodszyDoDatyMinStopa(int nrTablicyKP, int rokZmiany)
		{
			// The query returns YEAR(DataZmiany) as rok and no DataZmiany column. The lookup of
			// dr["DataZmiany"] in DataRow2KPLimityRok therefore throws and is swallowed, and the
			// returned object keeps DateTime.MinValue. Rows from the latest year not after
			// rokZmiany win, and among them the lowest Stopa.
			string sqlExec = @"SELECT        TOP (1) NrTablicyKP, YEAR(DataZmiany) AS rok, Lp, CzyPrzedzial, Kateg, Stopa, MinRok, MaxRok, Oper, DataCzas
            FROM            KPLimityRok
            WHERE        (NrTablicyKP = @0) AND (YEAR(DataZmiany) <= @1)
            ORDER BY rok DESC, Stopa ASC";
			DataTable dt = baza.PolDajDT_DA(sqlExec,
						nrTablicyKP, DbType.Int16, 2,
						rokZmiany, DbType.Int16, 2);
			KPLimityRok wL = null;
			if (dt.Rows.Count > 0)
			{
				wL = DataRow2KPLimityRok(dt.Rows[0]);
			}
			return wL;
		}

		public static void DajWszystkoDlaTabeliIDaty(int nrTabeliKP, DateTime dataMax, DataSet ds)
		{
			// The correlated subquery finds, for this table, the latest DataZmiany not after
			// dataMax. Only that version's rows are loaded, ordered by MinRok ascending.
			string sqlExec = @"SELECT	Limity.NrTablicyKP, Limity.DataZmiany, Limity.Lp, Limity.CzyPrzedzial, Limity.Kateg, Limity.Stopa, Limity.MinRok, Limity.MaxRok, Limity.Oper, Limity.DataCzas
FROM	KPLimityRok Limity
WHERE	NrTablicyKP = @0
	AND	DataZmiany =	(SELECT	MAX(DataZmiany)
						 FROM	KPLimityRok LimityWew
						 WHERE	LimityWew.NrTablicyKP = Limity.NrTablicyKP
							AND	DataZmiany <= @1) order by Limity.MinRok";
			baza.PolDajDS_DA(sqlExec, "KPLimityRok", ds,
		nrTabeliKP, DbType.Int16, nrTabeliKP,
		dataMax, DbType.DateTime, 4
		);
		}

		public static void SetBaza(Infra.Bazy.DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>
		/// Full constructor: the argument order mirrors the column order used in the INSERT
		/// statements.
		/// </summary>
		public KPLimityRok(int nrTablicyKP, DateTime dataZmiany, int lp, bool czyPrzedzial, string kateg, decimal stopa, decimal minRok,
		decimal maxRok, string oper, DateTime dataCzas)
		{
			this.nrTablicyKP = nrTablicyKP;
			this.dataZmiany = dataZmiany;
			this.lp = lp;
			this.czyPrzedzial = czyPrzedzial;
			this.kateg = kateg;
			this.stopa = stopa;
			this.minRok = minRok;
			this.maxRok = maxRok;
			this.oper = oper;
			this.dataCzas = dataCzas;

		}
		/// <summary>
		/// Used by DataRow2KPLimityRok, which fills the fields one by one.
		/// </summary>
		public KPLimityRok()
		{
		}

		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select nrTablicyKP, dataZmiany, lp, czyPrzedzial, kateg, stopa, minRok, maxRok, oper, dataCzas from KPLimityRok", "KPLimityRok", ds);
			// The key lets callers use Rows.Find on the three columns. The capitalised names still
			// resolve against the lower-case SELECT aliases, because DataColumnCollection falls
			// back to a case-insensitive lookup.
			ds.Tables["KPLimityRok"].PrimaryKey = new DataColumn[] {
				ds.Tables["KPLimityRok"].Columns["NrTablicyKP"],
				ds.Tables["KPLimityRok"].Columns["DataZmiany"],
				ds.Tables["KPLimityRok"].Columns["Lp"]};
			return ds;
		}

		public static KPLimityRok DajObiekt(int nrTablicyKP, DateTime dataZmiany, int lp)
		{
			DataTable dane = baza.PolDajDT_DA("select nrTablicyKP, dataZmiany, lp, czyPrzedzial, kateg, stopa, minRok, maxRok, oper, dataCzas from KPLimityRok "
				+ "where NrTablicyKP=@0 AND DataZmiany=@1 AND Lp=@2",
				nrTablicyKP, DbType.Int16, 2,
				dataZmiany, DbType.DateTime, 4,
				lp, DbType.Int16, 2);
			KPLimityRok wL = null;
			// Returns null when no row has this key.
			if (dane.Rows.Count > 0)
			{
				wL = DataRow2KPLimityRok(dane.Rows[0]);
			}
			return wL;
		}

		public static bool CzyIstnieje(int nrTablicyKP, DateTime dataZmiany, int lp)
		{
			return baza.PolDajInt("select count(*) from KPLimityRok" +
				" where NrTablicyKP=@0 AND DataZmiany=@1 AND Lp=@2",
				nrTablicyKP, DbType.Int16, 2,
				dataZmiany, DbType.DateTime, 4,
				lp, DbType.Int16, 2) > 0;
		}

		public static KPLimityRok DataRow2KPLimityRok(DataRow dr)
		{
			if (dr == null)
			{
				return null;
			}
			try
			{

				// Each column is read through ToString and Parse in its own try block. A missing
				// column or DBNull leaves that field at its default (0, false, DateTime.MinValue
				// or null) without aborting the others. Kateg and Oper become "" for DBNull, since
				// DBNull.ToString() returns an empty string.
				KPLimityRok wynik = new KPLimityRok();

				try
				{
					wynik.nrTablicyKP = Int32.Parse(dr["NrTablicyKP"].ToString());
				}
				catch { }

				try
				{
					wynik.dataZmiany = DateTime.Parse(dr["DataZmiany"].ToString());
				}
				catch
				{
				}

				try
				{
					wynik.lp = Int32.Parse(dr["Lp"].ToString());
				}
				catch { }

				try
				{
					wynik.czyPrzedzial = bool.Parse(dr["CzyPrzedzial"].ToString());
				}
				catch { }

				try
				{
					wynik.kateg = dr["Kateg"].ToString();
				}
				catch { }

				try
				{
					wynik.stopa = decimal.Parse(dr["Stopa"].ToString());
				}
				catch { }

				try
				{
					wynik.minRok = decimal.Parse(dr["MinRok"].ToString());
				}
				catch { }

				try
				{
					wynik.maxRok = decimal.Parse(dr["MaxRok"].ToString());
				}
				catch { }
				try
				{
					wynik.oper = dr["Oper"].ToString();
				}
				catch { }

				try
				{
					wynik.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
				}
				catch { }

				return wynik;
			}
			catch { return null; }
		}
		public static int SzukajPozWDT(KPLimityRok x, DataTable dt)
		{
			if (x != null)
			{
				int i = 0;
				// Linear scan comparing the three key columns as strings. Dates match only when
				// both sides format the same under the current culture. Returns the row index, or
				// -1 when there is no match or x is null.
				for (; i < dt.Rows.Count && (dt.Rows[i]["NrTablicyKP"].ToString() != x.nrTablicyKP.ToString()
					|| dt.Rows[i]["DataZmiany"].ToString() != x.dataZmiany.ToString()
					|| dt.Rows[i]["Lp"].ToString() != x.lp.ToString()); i++) ;
				if (i != dt.Rows.Count)
				{
					return i;
				}
				return -1;
			}
			else
			{
				return -1;
			}
		}

		public static KPLimityRok SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				// Returns the first row whose column text equals wartKolumny. An unknown column
				// name throws inside the try and yields null, the same as no match.
				for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
				if (i == dt.Rows.Count) return null;
				return DataRow2KPLimityRok(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		#endregion


		public override Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}

		public override bool I_SprawdzPoprawnosc(string klucz)
		{
			// Reports every key as invalid.
			return false;
		}

		public override string I_PobierzOpis(string klucz)
		{
			return "";
		}

		public override string I_DajKlucz()
		{
			return "";
		}
	}
	#endregion
}
