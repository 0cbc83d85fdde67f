/*
 * Maps rows of the KPKalenNorOkres table, one per calendar number, year and period number, to
 * objects and back. Every query goes through the static baza, so SetBaza must run before any other
 * member touches the database. Reads run SQL into a DataTable or DataSet, and
 * DataRow2KPKalenNorOkres turns rows into objects. Dopisz inserts a row and lets SQL pick the next
 * period number, Modyfikuj rewrites a row by its key, and Kopiuj duplicates all periods of one
 * calendar under another. The instance helpers return a daily norm by weekday and fill norms,
 * shift times and breaks from a template calendar.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Kalendarze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKPSlowniki
{
	/// <summary>
	/// One instance mirrors one table row, keyed by nrKal, rok and okresNormy; the
	/// IKlasaDziedzinowa members only return fixed empty values.
	/// </summary>
	[InitDb]
	public class KPKalenNorOkres : IKlasaDziedzinowa
	{
		const string TABELA = "KPKalenNorOkres";
		/// <summary>
		/// Shared by every instance and static method; it stays null until SetBaza is called, so
		/// any query before then throws NullReferenceException.
		/// </summary>
		private static DostepBd baza;
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public int nrKal;
		public int rok;
		/// <summary>
		/// Third part of the key; Dopisz overwrites it with the number the database assigns.
		/// </summary>
		public int okresNormy;
		public DateTime okresNOd = Convert.ToDateTime("1-1-1753");
		public DateTime okresNDo = Convert.ToDateTime("1-1-1753");
		public bool czyNDPodstawowa;
		public decimal ilGodzPrzerw;
		/// <summary>
		/// The seven daily norms map to columns ND1 to ND7 in order, Monday first.
		/// </summary>
		public decimal DailyNormMonday;
		public decimal DailyNormTuesday;
		public decimal DailyNormWednesday;
		public decimal DailyNormThursday;
		public decimal DailyNormFriday;
		public decimal DailyNormSaturday;
		public decimal DailyNormSunday;
        public string oper = "";
		public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
		/// <summary>
		/// On save, any of these four times at or below XKPConst.DataMinimalna is written as NULL
		/// rather than as a date.
		/// </summary>
		public DateTime gRoz1Zm = XKPConst.DataZerowa;
		public DateTime gRoz2Zm = XKPConst.DataZerowa;
		public DateTime gRoz3Zm = XKPConst.DataZerowa;
		public DateTime grozNoc = XKPConst.DataZerowa;

		/// <summary>
		/// nD1 to nD7 are taken in Monday-to-Sunday order, matching ND1 to ND7.
		/// </summary>
		public KPKalenNorOkres(int nrKal, int rok, int okresNormy, DateTime okresNOd, DateTime okresNDo, bool czyNDPodstawowa, decimal ilGodzPrzerw, DateTime gRoz1Zm, DateTime gRoz2Zm, DateTime gRoz3Zm, DateTime grozNoc, decimal nD1, decimal nD2, decimal nD3, decimal nD4, decimal nD5, decimal nD6, decimal nD7, string oper, DateTime dataCzas)
		{
			this.nrKal = nrKal;
			this.rok = rok;
			this.okresNormy = okresNormy;
			this.okresNOd = okresNOd;
			this.okresNDo = okresNDo;
			this.czyNDPodstawowa = czyNDPodstawowa;
			this.ilGodzPrzerw = ilGodzPrzerw;
			this.gRoz1Zm = gRoz1Zm;
			this.gRoz2Zm = gRoz2Zm;
			this.gRoz3Zm = gRoz3Zm;
			this.grozNoc = grozNoc;
			this.DailyNormMonday = nD1;
			this.DailyNormTuesday = nD2;
			this.DailyNormWednesday = nD3;
			this.DailyNormThursday = nD4;
			this.DailyNormFriday = nD5;
			this.DailyNormSaturday = nD6;
			this.DailyNormSunday = nD7;
			this.oper = oper;
			this.dataCzas = dataCzas;

		}

		public KPKalenNorOkres()
		{ }

		/// <summary>
		/// Loads the whole table into ds under the name TABELA, then sets the three-column primary
		/// key so later Find or Merge calls match rows by key; DataColumnCollection name lookup
		/// falls back to case-insensitive, so "NrKal" finds the selected nrKal column.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("SELECT nrKal, rok, okresNormy, okresNOd, okresNDo, czyNDPodstawowa, ilGodzPrzerw, gRoz1Zm, gRoz2Zm, gRoz3Zm, grozNoc, nD1, nD2, nD3, nD4, nD5, nD6, nD7, oper, dataCzas FROM " + TABELA, TABELA, ds);
			ds.Tables[TABELA].PrimaryKey = new[] { ds.Tables[TABELA].Columns["NrKal"], ds.Tables[TABELA].Columns["Rok"], ds.Tables[TABELA].Columns["OkresNormy"] };
			return ds;
		}

		public static KPKalenNorOkres DajObiekt(int nrKal, int rok, int okresNormy)
		{
			// Returns the first row matching the full key as an object, or null when there is
			// none.
			DataTable dt = baza.PolDajDT_DA("SELECT nrKal, rok, okresNormy, okresNOd, okresNDo, czyNDPodstawowa, ilGodzPrzerw, gRoz1Zm, gRoz2Zm, gRoz3Zm, grozNoc, nD1, nD2, nD3, nD4, nD5, nD6, nD7, oper, dataCzas FROM " + TABELA + " WHERE NrKal=@0 AND Rok=@1 AND OkresNormy=@2", nrKal, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2, okresNormy, System.Data.DbType.Int16, 2);
			KPKalenNorOkres x = null;
			if (dt.Rows.Count > 0)
			{
				x = DataRow2KPKalenNorOkres(dt.Rows[0]);
			}
			return x;
		}

		public static bool CzyIstnieje(int nrKal, int rok, int okresNormy)
		{
			if (baza.PolDajInt("SELECT count(*) FROM " + TABELA + " WHERE NrKal=@0 AND Rok=@1 AND OkresNormy=@2", nrKal, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2, okresNormy, System.Data.DbType.Int16, 2) > 0)
			{
				return (true);
			}
			return (false);
		}

		public bool Usun()
		{
			// Deletes the row with this object's key and returns true whether or not a row was
			// removed.
			baza.PolBezW("DELETE FROM " + TABELA + " WHERE NrKal=@0 and Rok=@1 and OkresNormy=@2 ", nrKal, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2, okresNormy, System.Data.DbType.Int16, 2);
			return (true);
		}

		/// <summary>
		/// Linear scan that compares the text of each key column with the text of the object's
		/// fields, so an int 5 matches a cell holding 5. Returns the row index, or -1 when x is
		/// null or nothing matches.
		/// </summary>
		public static int SzukajPozWDT(KPKalenNorOkres x, DataTable dt)
		{
			if (x != null)
			{
				int i = 0;
				while (i < dt.Rows.Count && !(dt.Rows[i]["NrKal"].ToString() == x.nrKal.ToString() && dt.Rows[i]["Rok"].ToString() == x.rok.ToString() && dt.Rows[i]["OkresNormy"].ToString() == x.okresNormy.ToString()))
					i++;
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			return -1;
		}

		/// <summary>
		/// Returns the first row whose chosen column text equals wartKolumny, converted to an
		/// object. Returns null when nothing matches or when any exception occurs, such as an
		/// unknown column name.
		/// </summary>
		public static KPKalenNorOkres SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
				{
					i++;
				}
				if (i == dt.Rows.Count)
				{
					return (null);
				}
				return (DataRow2KPKalenNorOkres(dt.Rows[i]));
			}
			catch
			{
				return (null);
			}
		}

		/// <summary>
		/// This overload is true if the calendar has at least one period in any year.
		/// </summary>
		public static bool CzyIstnieje(int nrkal)
		{
			if (baza.PolDajInt("SELECT count(*) FROM " + TABELA + " WHERE NrKal=@0", nrkal, System.Data.DbType.Int16, 2) > 0)
				return (true);
			return (false);
		}

		/// <summary>
		/// Removes every period of the calendar in all years; the overload below limits the delete
		/// to one year.
		/// </summary>
		public static bool UsunNrKal(int nrkal)
		{
			baza.PolBezW("DELETE FROM dbo." + TABELA + " WHERE NrKal=@0", nrkal, System.Data.DbType.Int16, 2);
			return(true);
		}

		public static bool UsunNrKal(int nrkal, int rok)
		{
			baza.PolBezW("DELETE FROM dbo." + TABELA + " WHERE (NrKal=@0 and Rok=@1)", nrkal, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2);
			return(true);
		}
		/// <summary>
		/// BETWEEN includes both ends, so a date equal to OkresNDo still finds that period. If
		/// periods overlap, the first row the server returns is used, and the query sets no order.
		/// </summary>
		public static KPKalenNorOkres DajObiekt(int nrKal, DateTime data)
		{
			DataTable dt = baza.PolDajDT_DA("SELECT nrKal, rok, okresNormy, okresNOd, okresNDo, czyNDPodstawowa, ilGodzPrzerw, gRoz1Zm, gRoz2Zm, gRoz3Zm, grozNoc, nD1, nD2, nD3, nD4, nD5, nD6, nD7, oper, dataCzas FROM " + TABELA + " WHERE NrKal=@0 AND @1 BETWEEN OkresNOd AND OkresNDo", nrKal, System.Data.DbType.Int16, 2, data, System.Data.DbType.DateTime, 4);
			KPKalenNorOkres x = null;
			if (dt.Rows.Count > 0)
			{
				x = DataRow2KPKalenNorOkres(dt.Rows[0]);
			}
			return x;
		}

		/// <summary>
		/// Values not listed in the switch leave the norm at 0.
		/// </summary>
		public decimal NormaDobowa_DzienTygodnia(DniTygodniaEnum dzientygodnia)
		{
			decimal norma = 0;
			switch (dzientygodnia)
			{
				case DniTygodniaEnum.Poniedzialek:
					norma = DailyNormMonday;
					break;
				case DniTygodniaEnum.Wtorek:
					norma = DailyNormTuesday;
					break;
				case DniTygodniaEnum.Sroda:
					norma = DailyNormWednesday;
					break;
				case DniTygodniaEnum.Czwartek:
					norma = DailyNormThursday;
					break;
				case DniTygodniaEnum.Piatek:
					norma = DailyNormFriday;
					break;
				case DniTygodniaEnum.Sobota:
					norma = DailyNormSaturday;
					break;
				case DniTygodniaEnum.Niedziela:
					norma = DailyNormSunday;
					break;
				default:
					break;
			}
			return(norma);
		}
		/// <summary>
		/// Picks the norm by the weekday of data; a date falling on a Saturday returns
		/// DailyNormSaturday. The time of day has no effect.
		/// </summary>
		public decimal NormaDobowaData(DateTime data)
		{
			decimal norma = 0;
			switch (data.DayOfWeek)
			{
				case DayOfWeek.Monday:
					norma = DailyNormMonday;
					break;
				case DayOfWeek.Tuesday:
					norma = DailyNormTuesday;
					break;
				case DayOfWeek.Wednesday:
					norma = DailyNormWednesday;
					break;
				case DayOfWeek.Thursday:
					norma = DailyNormThursday;
					break;
				case DayOfWeek.Friday:
					norma = DailyNormFriday;
					break;
				case DayOfWeek.Saturday:
					norma = DailyNormSaturday;
					break;
				case DayOfWeek.Sunday:
					norma = DailyNormSunday;
					break;
				default:
					break;
			}
			return (norma);
		}

		/// <summary>
		/// The key literals are built from ints and used twice: to scope the max in the insert and
		/// to scope the read-back select.
		/// </summary>
		public bool Dopisz()
		{
			var nrKalLiteral = nrKal.ToString();
			var rokLiteral = rok.ToString();
			var warunekBazowy = "where NrKal=" + nrKalLiteral + " and Rok=" + rokLiteral;

			// The insert takes OkresNormy as isnull(max,0)+1 within the same NrKal and Rok.
			// Existing periods 1 and 2 give 3, and no periods give 1. Max without GROUP BY yields
			// one row even on an empty set, so exactly one row is inserted. The executed select
			// then reads back the new maximum, which PolDajInt returns. okresNormy is not passed
			// in, so @2 onward are the dates, flag, breaks, shift times and norms.
			var nowyKlucz = baza.PolDajInt(@"
insert into KPKalenNorOkres(NrKal, Rok, OkresNormy, OkresNOd, OkresNDo, CzyNDPodstawowa, IlGodzPrzerw, GRoz1Zm, GRoz2Zm, GRoz3Zm, GrozNoc, ND1, ND2, ND3, ND4, ND5, ND6, ND7, Oper, DataCzas) 
select @0, @1, (isnull(max(OkresNormy),0)+1), @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18 from KPKalenNorOkres " + warunekBazowy
+ " execute ('select max(OkresNormy) from KPKalenNorOkres " + warunekBazowy + "')",
				nrKal, DbType.Int16, 2
				, rok, DbType.Int16, 2
				, okresNOd, DbType.DateTime, 4
				, okresNDo, DbType.DateTime, 4
				, czyNDPodstawowa, System.Data.DbType.Boolean, 1
				, new DbParameterPacket(ilGodzPrzerw, 4, 2), DbType.Decimal, 5
				, gRoz1Zm <= XKPConst.DataMinimalna ? DBNull.Value : (object) gRoz1Zm
				, DbType.DateTime, gRoz1Zm <= XKPConst.DataMinimalna ? 1 : 4
				, gRoz2Zm <= XKPConst.DataMinimalna ? DBNull.Value : (object) gRoz2Zm
				, DbType.DateTime, gRoz2Zm <= XKPConst.DataMinimalna ? 1 : 4
				, gRoz3Zm <= XKPConst.DataMinimalna ? DBNull.Value : (object) gRoz3Zm
				, DbType.DateTime, gRoz3Zm <= XKPConst.DataMinimalna ? 1 : 4
				, grozNoc <= XKPConst.DataMinimalna ? DBNull.Value : (object) grozNoc
				, DbType.DateTime, grozNoc <= XKPConst.DataMinimalna ? 1 : 4
				, new DbParameterPacket(DailyNormMonday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormTuesday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormWednesday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormThursday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormFriday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormSaturday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormSunday, 4, 2), DbType.Decimal, 5
				, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);

			// Storing the assigned number lets a later Modyfikuj or Usun on this object reach the
			// inserted row.
			okresNormy = nowyKlucz;

			return (true);
		}

		public bool Modyfikuj()
		{
			baza.PolBezW(@"update KPKalenNorOkres 
set NrKal=@0, Rok=@1, OkresNormy=@2, OkresNOd=@3, OkresNDo=@4, CzyNDPodstawowa=@5, IlGodzPrzerw=@6, GRoz1Zm=@7
, GRoz2Zm=@8, GRoz3Zm=@9, GrozNoc=@10, ND1=@11, ND2=@12, ND3=@13, ND4=@14, ND5=@15, ND6=@16, ND7=@17, Oper=@18, DataCzas=@19
where NrKal=@20 and Rok=@21 and OkresNormy=@22", nrKal, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2, okresNormy, System.Data.DbType.Int16, 2
				, okresNOd, DbType.DateTime, 4
				, okresNDo, DbType.DateTime, 4
				, czyNDPodstawowa, System.Data.DbType.Boolean, 1
				, new DbParameterPacket(ilGodzPrzerw, 4, 2), DbType.Decimal, 5
				, gRoz1Zm <= XKPConst.DataMinimalna ? DBNull.Value : (object)gRoz1Zm
				, DbType.DateTime, gRoz1Zm <= XKPConst.DataMinimalna ? 1 : 4
				, gRoz2Zm <= XKPConst.DataMinimalna ? DBNull.Value : (object)gRoz2Zm
				, DbType.DateTime, gRoz2Zm <= XKPConst.DataMinimalna ? 1 : 4
				, gRoz3Zm <= XKPConst.DataMinimalna ? DBNull.Value : (object)gRoz3Zm
				, DbType.DateTime, gRoz3Zm <= XKPConst.DataMinimalna ? 1 : 4
				, grozNoc <= XKPConst.DataMinimalna ? DBNull.Value : (object)grozNoc
				, DbType.DateTime, grozNoc <= XKPConst.DataMinimalna ? 1 : 4
				, new DbParameterPacket(DailyNormMonday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormTuesday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormWednesday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormThursday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormFriday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormSaturday, 4, 2), DbType.Decimal, 5
				, new DbParameterPacket(DailyNormSunday, 4, 2), DbType.Decimal, 5
				, oper, DbType.AnsiString, oper.Length, dataCzas, 
				DbType.DateTime, 4, nrKal, System.Data.DbType.Int16, 2, rok, 
				System.Data.DbType.Int16, 2, okresNormy, System.Data.DbType.Int16, 2);
			return (true);
		}

		/// <summary>
		/// Copies every period of nrkal to nrkalNEW, keeping year, period number, dates, norms and
		/// shift times, and stamping oper and dataczas. The executed select then returns all rows
		/// now under nrkalNEW.
		/// </summary>
		public static DataSet Kopiuj(int nrkal, int nrkalNEW, DateTime dataczas, string oper, DataSet ds)
		{
			var warunekBazowy = "where NrKal=" + nrkalNEW.ToString();

			var dt2 = baza.PolDajDT_DA(@"insert into dbo.KPKalenNorOkres (NrKal, Rok, OkresNormy, OkresNOd, OkresNDo, CzyNDPodstawowa, IlGodzPrzerw, GRoz1Zm, GRoz2Zm, GRoz3Zm, GrozNoc, ND1, ND2, ND3, ND4, ND5, ND6, ND7, Oper, DataCzas) (select @0, Rok, OkresNormy, OkresNOd, OkresNDo, CzyNDPodstawowa, IlGodzPrzerw, GRoz1Zm, GRoz2Zm, GRoz3Zm, GrozNoc, ND1, ND2, ND3, ND4, ND5, ND6, ND7, @1, @2 from dbo.KPKalenNorOkres where (NrKal=@3)) execute('select * from dbo.KPKalenNorOkres " + warunekBazowy + "')", nrkalNEW, DbType.Int16, 2, oper, DbType.AnsiString, oper.Length, dataczas, DbType.DateTime, 4, nrkal, DbType.Int16, 2, nrkalNEW, DbType.Int16, 2);

			// The new rows are merged only when ds already holds the table, for example from
			// DajWszystko, whose primary key lets Merge match rows. Otherwise ds is returned
			// unchanged.
			if (ds.Tables.Contains(TABELA))
			{
				ds.Tables[TABELA].Merge(dt2);
			}
			return (ds);
		}



		//funkcje statyczne
		public static KPKalenNorOkres DataRow2KPKalenNorOkres(DataRow dr)
		{
			if (dr == null)
			{
				return null;
			}
			try
			{
				// Each column is parsed in its own try, so one bad value leaves only that field at
				// its default. A NULL GRoz1Zm becomes an empty string, DateTime.Parse throws, and
				// gRoz1Zm keeps XKPConst.DataZerowa.
				KPKalenNorOkres x = new KPKalenNorOkres();
				try
				{
					x.nrKal = Int32.Parse(dr["NrKal"].ToString());
				}
				catch
				{
				}
				try
				{
					x.rok = Int32.Parse(dr["Rok"].ToString());
				}
				catch
				{
				}
				try
				{
					x.okresNormy = Int32.Parse(dr["OkresNormy"].ToString());
				}
				catch
				{
				}
				try
				{
					x.okresNOd = DateTime.Parse(dr["OkresNOd"].ToString());
				}
				catch
				{
				}
				try
				{
					x.okresNDo = DateTime.Parse(dr["OkresNDo"].ToString());
				}
				catch
				{
				}
				try
				{
					// Boolean.Parse takes the text the bit column produces, True or False; NULL
					// leaves false.
					x.czyNDPodstawowa = Boolean.Parse(dr["CzyNDPodstawowa"].ToString());
				}
				catch
				{
				}
				try
				{
					x.ilGodzPrzerw = decimal.Parse(dr["IlGodzPrzerw"].ToString());
				}
				catch
				{
				}
				try
				{
					x.gRoz1Zm = DateTime.Parse(dr["GRoz1Zm"].ToString());
				}
				catch
				{
				}
				try
				{
					x.gRoz2Zm = DateTime.Parse(dr["GRoz2Zm"].ToString());
				}
				catch
				{
				}
				try
				{
					x.gRoz3Zm = DateTime.Parse(dr["GRoz3Zm"].ToString());
				}
				catch
				{
				}
				try
				{
					x.grozNoc = DateTime.Parse(dr["GrozNoc"].ToString());
				}
				catch
				{
				}
				try
				{
					x.DailyNormMonday = decimal.Parse(dr["ND1"].ToString());
				}
				catch
				{
				}
				try
				{
					x.DailyNormTuesday = decimal.Parse(dr["ND2"].ToString());
				}
				catch
				{
				}
				try
				{
					x.DailyNormWednesday = decimal.Parse(dr["ND3"].ToString());
				}
				catch
				{
				}
				try
				{
					x.DailyNormThursday = decimal.Parse(dr["ND4"].ToString());
				}
				catch
				{
				}
				try
				{
					x.DailyNormFriday = decimal.Parse(dr["ND5"].ToString());
				}
				catch
				{
				}
				try
				{
					x.DailyNormSaturday = decimal.Parse(dr["ND6"].ToString());
				}
				catch
				{
				}
				try
				{
					x.DailyNormSunday = decimal.Parse(dr["ND7"].ToString());
				}
				catch
				{
				}
				try
				{
					// A NULL Oper becomes an empty string, because DBNull's text is empty.
					x.oper = dr["Oper"].ToString();
				}
				catch
				{
				}
				try
				{
					x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
				}
				catch
				{
				}
				return x;
			}
			catch
			{
				// Returns null if anything outside the per-field tries throws.
				return (null);
			}
		}



		#region IKlasaDziedzinowa Members

		/// <summary>
		/// These interface members return null, false or an empty string for any key.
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

		/// <summary>
		/// Gives all seven days the same norm, then zeroes only the day whose SymbolIndex equals
		/// wolnydt. With normadobowa 8 and wolnydt equal to Sobota's index, Saturday gets 0 and the
		/// other days get 8. An index matching no day leaves all seven at the norm.
		/// </summary>
		public void UstawNormyDobowe(decimal normadobowa, int wolnydt)
		{
			DailyNormMonday = DailyNormTuesday = DailyNormWednesday = DailyNormThursday = DailyNormFriday = DailyNormSaturday = DailyNormSunday = normadobowa;
			if (wolnydt == DniTygodniaPL.Poniedzialek.SymbolIndex) DailyNormMonday = default(decimal);
			else if (wolnydt == DniTygodniaPL.Wtorek.SymbolIndex) DailyNormTuesday = default(decimal);
			else if (wolnydt == DniTygodniaPL.Sroda.SymbolIndex) DailyNormWednesday = default(decimal);
			else if (wolnydt == DniTygodniaPL.Czwartek.SymbolIndex) DailyNormThursday = default(decimal);
			else if (wolnydt == DniTygodniaPL.Piatek.SymbolIndex) DailyNormFriday = default(decimal);
			else if (wolnydt == DniTygodniaPL.Sobota.SymbolIndex) DailyNormSaturday = default(decimal);
			else if (wolnydt == DniTygodniaPL.Niedziela.SymbolIndex) DailyNormSunday = default(decimal);
		}

		/// <summary>
		/// Returns without changes when the template or its year record is missing.
		/// </summary>
		public void UstawNormeWgWzoru(KalendarzWzorcowy kalendarzwzorcowy)
		{
			if (kalendarzwzorcowy == null)
			{
				return;
			}
			if (kalendarzwzorcowy.RefKPKalenNorRok == null)
			{
				return;
			}
			// Norms come from the year record before the period rows are checked, so a template
			// with no period rows still changes the norms but not the shift times or break hours.
			UstawNormyDobowe(kalendarzwzorcowy.RefKPKalenNorRok.srNorDobPelnyWym, kalendarzwzorcowy.RefKPKalenNorRok.wolnyDT);
			DataRow[] drow = kalendarzwzorcowy.ZestawKPKalenNorOkres();
			if (drow.Length == 0)
			{
				return;
			}
			// Only the template's first period row supplies the shift times and break hours.
			KPKalenNorOkres kn = DataRow2KPKalenNorOkres(drow[0]);
			gRoz1Zm = kn.gRoz1Zm;
			gRoz2Zm = kn.gRoz2Zm;
			gRoz3Zm = kn.gRoz3Zm;
			grozNoc = kn.grozNoc;
			ilGodzPrzerw = kn.ilGodzPrzerw;
		}

		/// <summary>
		/// Each out value starts as midnight of data and is replaced only by a non-NULL column.
		/// TOP(1) returns at most one row, so the count check only tells found from not found.
		/// </summary>
		public static void DajGodzinyZmian(int nrKal, DateTime data, out DateTime gRoz1Zm, out DateTime gRoz2Zm, out DateTime gRoz3Zm)
		{
			// Domyślnie przyjmujemy zerowe godzin zmian
			gRoz1Zm = gRoz2Zm = gRoz3Zm = data.Date;
			
			// Szukamy okresu normy
			string sql = "SELECT\tTOP(1) GRoz1Zm, GRoz2Zm, GRoz3Zm\r\nFROM\tKPKalenNorOkres\r\nWHERE\tNrKal = @0\r\n\tAND\t@1 BETWEEN OkresNOd AND OkresNDo";
			DataTable dt = baza.PolDajDT_DA(sql, nrKal, DbType.Int16, 2, data, DbType.DateTime, 4);
			if(dt.Rows.Count == 1)
			{
				DataRow dr = dt.Rows[0];
				if (!dr.IsNull(0))
				{
					gRoz1Zm = (DateTime)dr[0];
				}
				if (!dr.IsNull(1))
				{
					gRoz2Zm = (DateTime)dr[1];
				}
				if (!dr.IsNull(2))
				{
					gRoz3Zm = (DateTime)dr[2];
				}
			}
		}

		/// <summary>
		/// Same lookup as DajGodzinyZmian, limited to the first shift time.
		/// </summary>
		public static void DajGodzine1Zm(int nrKal, DateTime data, out DateTime gRoz1Zm)
		{
			// Domyślnie przyjmujemy zerowe godzin zmian
			gRoz1Zm = data.Date;

			// Szukamy okresu normy
			string sql = "SELECT\tTOP(1) GRoz1Zm\r\nFROM\tKPKalenNorOkres\r\nWHERE\tNrKal = @0\r\n\tAND\t@1 BETWEEN OkresNOd AND OkresNDo";
			DataTable dt = baza.PolDajDT_DA(sql, nrKal, DbType.Int16, 2, data, DbType.DateTime, 4);
			if (dt.Rows.Count == 1)
			{
				DataRow dr = dt.Rows[0];
				if (!dr.IsNull(0))
				{
					gRoz1Zm = (DateTime)dr[0];
				}
			}
		}

		/// <summary>
		/// Finds periods missing the first-shift time or the night time that overlap the range
		/// dataOd to dataDo. The four BETWEEN tests match a period that starts in the range, ends
		/// in it, or contains either range end. For example, a period spanning a quarter and a
		/// query for one month inside it match on the third test.
		/// </summary>
		public static KPKanelNorOkresIdentyfikator[] DajNormyKalendarzaBezGRoz1ZmGRozNoc(DateTime dataOd, DateTime dataDo)
		{
			// Szukamy okresu normy
			string sql = "SELECT\tNrKal, Rok, OkresNormy\r\nFROM\tKPKalenNorOkres\r\nWHERE\t(GRoz1Zm IS NULL\r\n\t\tOR\tGRozNoc IS NULL)\r\n    AND (OkresNOd BETWEEN @0 AND @1\r\n\t\tOR\tOkresNDo BETWEEN @0 AND @1\r\n\t\tOR  @0 BETWEEN OkresNOd AND OkresNDo\r\n\t\tOR\t@1 BETWEEN OkresNOd AND OkresNDo)";
			DataTable dt = baza.PolDajDT_DA(sql, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
			int rowCount = dt.Rows.Count;
			KPKanelNorOkresIdentyfikator[] ret = new KPKanelNorOkresIdentyfikator[rowCount];
			for (int i = 0; i < rowCount; i++)
			{
				DataRow dr = dt.Rows[i];
				var nko = new KPKanelNorOkresIdentyfikator
					{
						NrKal = (short)dr[0],
						Rok = (short)dr[1],
						OkresNormy = (short)dr[2]
					};
				ret[i] = nko;
			}
			// When no period matches, the array is empty, not null.
			return ret;
		}
	}
}
