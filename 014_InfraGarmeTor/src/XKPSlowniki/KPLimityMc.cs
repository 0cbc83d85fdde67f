/*
 * Reads and writes rows of the KPLimityMc table through one static DostepBd connection that
 * SetBaza must supply before any database member runs. A row is identified by table number, change
 * date and Lp. Inserts number the new row as one above the highest Lp for that table and date and
 * store that number in lp. Most lookups return the row in force at a given date (the latest
 * DataZmiany not after it), and every single-row read is mapped through DataRow2KPLimityMc. The
 * search helpers scan DataTables already loaded by DajWszystko or DajWszystkoDlaTabeliIDaty.
 */
using System;

using Infra.GarmeTor.XKP.Pomocnicze;

using Infra.Formy;
using Infra.Bazy;
using Infra.Standardy;
using Infra.GarmeTor.XKP;

using System.Data;

namespace Infra.GarmeTor.XKPSlowniki
{
	[InitDb]
	public class KPLimityMc : KPLimityBase, IKlasaDziedzinowa
	{

		/// <summary>
		/// Dane Pola
		/// </summary>
		public decimal minMc;
		public decimal maxMc;

		/// <summary>
		/// Shared by all instances and static methods, so it stays null until SetBaza is called.
		/// </summary>
		private static DostepBd baza;
		public KPLimityMc(int nrTablicyKP)
		{
			this.nrTablicyKP = nrTablicyKP;
		}

		public override bool DopiszLimit()
		{
			// A change date earlier than XKPConst.DataMinimalna is raised to it before it is used
			// as part of the key.
			if (dataZmiany < XKPConst.DataMinimalna)
			{
				dataZmiany = XKPConst.DataMinimalna;
			};

			int x = MSSQLServerConverter.DateAsSQLvalue(dataZmiany);
			// The trailing batch selects max(lp) for the same table and date after the insert,
			// which is the new row's Lp, and this value is what ends up in lp.
			string y = "execute ('select max(lp) from kplimitymc where NrTablicyKP=" + nrTablicyKP.ToString() + " and DataZmiany= cast(" + x.ToString() + " as datetime)')";

			// Lp is computed inside the insert: with existing Lp 1 and 3 the new row gets 4, and
			// with no rows max is null, so it gets 1. Parameters go as value, DbType and size
			// triples in @ index order, and the last two repeat the key for the WHERE.
			this.lp = baza.PolDajInt("insert into KPLimityMc ( NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Kateg, Stopa, MinMc, MaxMc, Oper, DataCzas ) select @0, @1, isnull(max(Lp), 0) + 1 AS expr_MAXLP, @2, @3, @4, @5, @6, @7, @8 from KPLimityMc where (NrTablicyKP=@9 and DataZmiany=@10) " + y,
			nrTablicyKP, DbType.Int16, 2,
			dataZmiany, DbType.DateTime, 4,
			czyPrzedzial, DbType.Boolean, 1,
			kateg, DbType.AnsiString, kateg.Length,
			new DbParameterPacket(stopa, 10, 2), DbType.Decimal, 5,
			new DbParameterPacket(minMc, 10, 2), DbType.Decimal, 5,
			new DbParameterPacket(maxMc, 10, 2), DbType.Decimal, 5,
			oper, DbType.AnsiString, oper.Length,
			dataCzas, DbType.DateTime, 4,
			nrTablicyKP, DbType.Int16, 2,
			dataZmiany, DbType.DateTime, 4
			);

			return true;
		}

		public override bool DopiszProgres()
		{
			if (dataZmiany < XKPConst.DataMinimalna)
			{
				dataZmiany = XKPConst.DataMinimalna;
			};

			int x = MSSQLServerConverter.DateAsSQLvalue(dataZmiany);
			string y = "execute ('select max(lp) from kplimitymc where NrTablicyKP=" + nrTablicyKP.ToString() + " and DataZmiany= cast(" + x.ToString() + " as datetime)')";

			// Same as DopiszLimit, except Kateg is the text of the new Lp (Lp 4 gives "4"). The
			// kateg field is not sent, so the indexes shift by one, and the in-memory kateg is
			// left unchanged.
			this.lp = baza.PolDajInt("insert into KPLimityMc ( NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Kateg, Stopa, MinMc, MaxMc, Oper, DataCzas ) select @0, @1, isnull(max(Lp), 0) + 1 AS expr_MAXLP, @2, cast (isnull(max(Lp),0)+1 as varchar(7)) AS expr_KATEG , @3, @4, @5, @6, @7 from KPLimityMc where (NrTablicyKP=@8 and DataZmiany=@9) " + y,
			nrTablicyKP, DbType.Int16, 2,
			dataZmiany, DbType.DateTime, 4,
			czyPrzedzial, DbType.Boolean, 1,
			new DbParameterPacket(stopa, 10, 2), DbType.Decimal, 5,
			new DbParameterPacket(minMc, 10, 2), DbType.Decimal, 5,
			new DbParameterPacket(maxMc, 10, 2), DbType.Decimal, 5,
			oper, DbType.AnsiString, oper.Length,
			dataCzas, DbType.DateTime, 4,
			nrTablicyKP, DbType.Int16, 2,
			dataZmiany, DbType.DateTime, 4
			);

			return true;
		}


		public override bool Modyfikuj()
		{
			// When no category is set, the row number is used, the same rule DopiszProgres uses when
			// inserting.
			if (string.IsNullOrEmpty(kateg))
				kateg = lp.ToString();
			// The SET writes the same key values that the WHERE matches, so this changes only the
			// non-key columns of the row named by the current nrTablicyKP, dataZmiany and lp.
			baza.PolBezW("update KPLimityMc set NrTablicyKP=@0, DataZmiany=@1, Lp=@2, CzyPrzedzial=@3, Kateg=@4, Stopa=@5, MinMc=@6, MaxMc=@7, Oper=@8, DataCzas=@9 where NrTablicyKP=@10 and DataZmiany=@11 and Lp=@12",
			nrTablicyKP, DbType.Int16, 2,
			dataZmiany, DbType.DateTime, 4,
			lp, DbType.Int16, 2,
			czyPrzedzial, DbType.Boolean, 1,
			kateg, DbType.AnsiString, kateg.Length,
			new DbParameterPacket(stopa, 10, 2), DbType.Decimal, 5,
			new DbParameterPacket(minMc, 10, 2), DbType.Decimal, 5,
			new DbParameterPacket(maxMc, 10, 2), DbType.Decimal, 5,
			oper, DbType.AnsiString, oper.Length,
			dataCzas, DbType.DateTime, 4,
			nrTablicyKP, DbType.Int16, 2,
			dataZmiany, DbType.DateTime, 4,
			lp, DbType.Int16, 2
			);
			return true;
		}

		public override bool Usun()
		{
			// Removes only the single row that matches all three key fields.
			baza.PolBezW("delete from KPLimityMc where NrTablicyKP=@0 and DataZmiany=@1 and Lp=@2 ",
			nrTablicyKP, DbType.Int16, 2,
			dataZmiany, DbType.DateTime, 4,
			lp, DbType.Int16, 2
			);
			return true;
		}

		public override bool CzyIstniejeZapis(int nrtablicykp, DateTime datazmiany, int lp)
		{
			return CzyIstnieje(nrtablicykp, datazmiany, lp);
		}

		public static KPLimityMc DajObiektNajstarszyDoDaty(int nrTablicyKP, DateTime dataZmiany, int lp)
		{
			// Rows are sorted newest first and only the first is used, so the result is the latest
			// change not after dataZmiany for this Lp, or null when there is none.
			DataTable dt = baza.PolDajDT_DA("select nrTablicyKP, dataZmiany, lp, czyPrzedzial, kateg, stopa, minMc, maxMc, oper, dataCzas from KPLimityMc where NrTablicyKP=@0 AND DataZmiany<=@1 AND Lp=@2 order by DataZmiany desc",
				 nrTablicyKP, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4, lp, DbType.Int16, 2);
			KPLimityMc res = null;
			if (dt.Rows.Count > 0)
			{
				res = DataRow2KPLimityMc(dt.Rows[0]);
			}
			return res;
		}

		public static KPLimityMc DajObiektNajstarszyDoDatyMinLp(int nrTablicyKP, DateTime dataZmiany )
		{
			// Among rows of the latest qualifying date, the lowest Lp wins. If the rows at that
			// date have Lp 2 and 5, Lp 2 is returned.
			DataTable dt = baza.PolDajDT_DA("select TOP(1) nrTablicyKP, dataZmiany, lp, czyPrzedzial, kateg, stopa, minMc, maxMc, oper, dataCzas from KPLimityMc where NrTablicyKP=@0 AND DataZmiany<=@1 order by DataZmiany desc, Lp ASC",
				 nrTablicyKP, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4);
			KPLimityMc res = null;
			if (dt.Rows.Count > 0)
			{
				res = DataRow2KPLimityMc(dt.Rows[0]);
			}
			return res;
		}
		public static KPLimityMc DajObiektNajstarszyDoDaty(int nrTablicyKP, DateTime dataZmiany, string kategoria)
		{
			// kategoria must not be null, because its Length sets the parameter size.
			DataTable dt = baza.PolDajDT_DA("select nrTablicyKP, dataZmiany, lp, czyPrzedzial, kateg, stopa, minMc, maxMc, oper, dataCzas from KPLimityMc where NrTablicyKP=@0 AND DataZmiany<=@1 AND kateg=@2 order by DataZmiany desc",
				 nrTablicyKP, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4, kategoria, DbType.String, kategoria.Length);
			KPLimityMc res = null;
			if (dt.Rows.Count > 0)
			{
				res = DataRow2KPLimityMc(dt.Rows[0]);
			}
			return res;
		}

		public static void DajWszystkoDlaTabeliIDaty(int nrTabeliKP, DateTime dataMax, DataSet ds)
		{
			// The correlated subquery picks the latest DataZmiany not after dataMax for the table.
			// All rows of that date are returned, ordered by MinMc.
			string sql = @"SELECT	Limity.NrTablicyKP, Limity.DataZmiany, Limity.Lp, Limity.CzyPrzedzial, Limity.Kateg, Limity.Stopa, Limity.MinMc, Limity.MaxMc, Limity.Oper, Limity.DataCzas
FROM	KPLimityMc Limity
WHERE	NrTablicyKP = @0
	AND	DataZmiany =	(SELECT	MAX(DataZmiany)
						 FROM	KPLimityMc LimityWew
						 WHERE	LimityWew.NrTablicyKP = Limity.NrTablicyKP
							AND	DataZmiany <= @1) order by Limity.MinMc";
			// Rows are added to the "KPLimityMc" table of ds rather than to a new DataSet.
			baza.PolDajDS_DA(sql, "KPLimityMc", ds,
				nrTabeliKP, DbType.Int16, nrTabeliKP, dataMax, DbType.DateTime, 4);

		}


		/// <summary>
		/// Must run before any read or write, because every database call goes through the static
		/// baza.
		/// </summary>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		public KPLimityMc(int nrTablicyKP, DateTime dataZmiany, int lp, bool czyPrzedzial, string kateg, decimal stopa, decimal minMc, decimal maxMc, string oper, DateTime dataCzas)
		{
			/// Ustawienie pól
			this.nrTablicyKP = nrTablicyKP;
			this.dataZmiany = dataZmiany;
			this.lp = lp;
			this.czyPrzedzial = czyPrzedzial;
			this.kateg = kateg;
			this.stopa = stopa;
			this.minMc = minMc;
			this.maxMc = maxMc;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		public KPLimityMc()
		{
		}

		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select nrTablicyKP, dataZmiany, lp, czyPrzedzial, kateg, stopa, minMc, maxMc, oper, dataCzas from KPLimityMc",
			"KPLimityMc", ds);
			// The three-column primary key allows Rows.Find by key. Column lookup falls back to a
			// case-insensitive match, so the lowercase names in the select still resolve.
			ds.Tables["KPLimityMc"].PrimaryKey = new DataColumn[]{
			ds.Tables["KPLimityMc"].Columns["NrTablicyKP"],
			ds.Tables["KPLimityMc"].Columns["DataZmiany"],
			ds.Tables["KPLimityMc"].Columns["Lp"]};
			return ds;
		}

		public static KPLimityMc DajObiekt(int nrTablicyKP, DateTime dataZmiany, int lp)
		{
			// Exact key match, with no date search.
			DataTable dt = baza.PolDajDT_DA("select nrTablicyKP, dataZmiany, lp, czyPrzedzial, kateg, stopa, minMc, maxMc, oper, dataCzas from KPLimityMc where NrTablicyKP=@0 AND DataZmiany=@1 AND Lp=@2",
				 nrTablicyKP, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4, lp, DbType.Int16, 2);
			KPLimityMc res = null;
			if (dt.Rows.Count > 0)
			{
				res = DataRow2KPLimityMc(dt.Rows[0]);
			}
			return res;
		}

		public static KPLimityMc DajObiekt(int nrTablicyKP, DateTime dataZmiany)
		{
			// Ordered by date only, so when the latest date has several rows, the query does not
			// fix which Lp is returned.
			DataTable dt = baza.PolDajDT_DA("select top 1 nrTablicyKP, dataZmiany, lp, czyPrzedzial, kateg, stopa, minMc, maxMc, oper, dataCzas from KPLimityMc where NrTablicyKP=@0 AND DataZmiany<=@1 order by DataZmiany desc",
				 nrTablicyKP, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4);
			KPLimityMc res = null;
			if (dt.Rows.Count > 0)
			{
				res = DataRow2KPLimityMc(dt.Rows[0]);
			}
			return res;
		}
		public static KPLimityMc DajObiektMinLp(int nrTablicyKP, DateTime dataZmiany)
		{
			DataTable dt = baza.PolDajDT_DA("select top 1 nrTablicyKP, dataZmiany, lp, czyPrzedzial, kateg, stopa, minMc, maxMc, oper, dataCzas from KPLimityMc where NrTablicyKP=@0 AND DataZmiany<=@1 order by DataZmiany desc, Lp ASC",
				 nrTablicyKP, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4);
			KPLimityMc res = null;
			if (dt.Rows.Count > 0)
			{
				res = DataRow2KPLimityMc(dt.Rows[0]);
			}
			return res;
		}

		public static KPLimityMc DajObiekt(int nrTablicyKP, string pKateg, DateTime dataZmiany)
		{
			DataTable dt = baza.PolDajDT_DA("select top 1 nrTablicyKP, dataZmiany, lp, czyPrzedzial, kateg, stopa, minMc, maxMc, oper, dataCzas from KPLimityMc where NrTablicyKP=@0 AND Kateg=@1 and DataZmiany<=@2 order by DataZmiany desc",
				 nrTablicyKP, DbType.Int16, 2, pKateg, DbType.AnsiString, pKateg.Length, dataZmiany, DbType.DateTime, 4);
			KPLimityMc res = null;
			if (dt.Rows.Count > 0)
			{
				res = DataRow2KPLimityMc(dt.Rows[0]);
			}
			return res;
		}

		/// <summary>
		/// Returns true when at least one row has exactly this key.
		/// </summary>
		public static bool CzyIstnieje(int nrTablicyKP, DateTime dataZmiany, int lp)
		{
			int i = baza.PolDajInt("select count(*) from KPLimityMc where NrTablicyKP=@0 AND DataZmiany=@1 AND Lp=@2",
				 nrTablicyKP, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4, lp, DbType.Int16, 2);
			return i > 0;
		}

		public static KPLimityMc DataRow2KPLimityMc(DataRow dr)
		{
			try
			{
				KPLimityMc res = new KPLimityMc();
				// Each field is parsed in its own try, so a bad or DBNull value keeps the field's
				// default. A null Stopa leaves 0, a null date keeps the initial date, and a null
				// Kateg becomes "", because DBNull converts to an empty string.
				try { res.nrTablicyKP = int.Parse(dr["NrTablicyKP"].ToString()); }
				catch { } try { res.dataZmiany = DateTime.Parse(dr["DataZmiany"].ToString()); }
				catch { } try { res.lp = int.Parse(dr["Lp"].ToString()); }
				catch { } try { res.czyPrzedzial = bool.Parse(dr["CzyPrzedzial"].ToString()); }
				catch { } try { res.kateg = dr["Kateg"].ToString(); }
				catch { } try { res.stopa = decimal.Parse(dr["Stopa"].ToString()); }
				catch { } try { res.minMc = decimal.Parse(dr["MinMc"].ToString()); }
				catch { } try { res.maxMc = decimal.Parse(dr["MaxMc"].ToString()); }
				catch { } try { res.oper = dr["Oper"].ToString(); }
				catch { } try { res.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
				catch { }
				return res;
			}
			catch
			{
				return null;
			}
		}

		public static int SzukajPozWDT(KPLimityMc x, DataTable dt)
		{
			if (x != null)
			{
				int i = 0;
				// Compares the string forms of the three key columns. The date must render the
				// same way in the table as in x for a match. A match at the third row gives 2.
				for (; (i < dt.Rows.Count) &&
					((dt.Rows[i]["NrTablicyKP"].ToString() != x.nrTablicyKP.ToString()) ||
					(dt.Rows[i]["DataZmiany"].ToString() != x.dataZmiany.ToString()) || (dt.Rows[i]["Lp"].ToString() != x.lp.ToString()));
					i++)
				{ };
				// Falling off the end means no match, and -1 is also returned when x is null.
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			else
				return -1;
		}

		public static KPLimityMc SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				// Returns the first row whose column text equals wartKolumny. An unknown column
				// name throws inside the try and yields null.
				for (; (i < dt.Rows.Count) &&
					(dt.Rows[i][nazwaKolumny].ToString() != wartKolumny);
					 i++)
				{ };
				if (i == dt.Rows.Count)
					return null;
				else
					return DataRow2KPLimityMc(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// These interface members return fixed null, false or empty results and do not touch the
		/// database.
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
	}
}
