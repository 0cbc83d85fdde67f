/*
 * Maps rows of the CZLokatorzyZmiany table to objects and back, each row keyed by kodBudynku,
 * nrDomu, nrLokalu, lpLokatora and dataObowOd and carrying rodzajWpisu, iloscOsob and the three
 * norms. All SQL goes through the static baza handle, and writes stamp the login from the static
 * upr, so SetBaza and SetUprawnienia must run before any other member. Readers either fill a
 * DataSet or DataTable, or take a row and turn it into an object through
 * DataRow2CZLokatorzyZmiany. Date queries find the record in force at a given day. Bulk methods
 * copy or delete every row of a building or flat. Znaczniki_CZLokatorZmiany joins this record with
 * related lookups to fill print markers.
 */
using System;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System.Data;
using Infra.Bazy;
using Faktura;
using SyvaTia;

namespace Infra.Czynsze
{
	[InitDb]
	[InitUpr]
	public class CZLokatorzyZmiany : IKlasaDziedzinowa
	{
		/// <summary>
		/// This field and the next four form the record key used in every where clause and in the
		/// DataTable primary key set by DajWszystko, so changing the key means updating all of
		/// those SQL strings together.
		/// </summary>
		public string kodBudynku;
		public string nrDomu;
		public string nrLokalu;
		public int? lpLokatora;
		public DateTime? dataObowOd;
		/// <summary>
		/// Looked up in CZSlowniki under "LOKATORZYRODZAJWPISU" when print markers are filled; the
		/// looked-up name, not this raw code, is printed.
		/// </summary>
		public string rodzajWpisu;

		/// <summary>
		/// Sent to the database as DbType.Int16, so only values in the Int16 range fit the
		/// parameter.
		/// </summary>
		public int? iloscOsob;
		/// <summary>
		/// Each norm is sent wrapped in Paczka with the arguments 16 and 2 and DbType.Decimal; null
		/// is sent as DBNull.
		/// </summary>
		public decimal? normaZW;
		public decimal? normaCW;
		public decimal? normaCO;

		/// <summary>
		/// Inserts and updates write upr.Login to the Oper column, not this field, so setting it
		/// has no effect on what is stored.
		/// </summary>
		public string oper;
		/// <summary>
		/// Inserts and updates write the server's GetDate() to DataCzas; this field only reflects
		/// what was read back.
		/// </summary>
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by every instance and static method; until SetBaza runs it is null and any query
		/// call fails.
		/// </summary>
		static DostepBd baza;
		/// <summary>
		/// Only its Login is used, as the operator stamped on insert, update and delete.
		/// </summary>
		static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		/// <summary>
		/// Copies arguments as given with no checks; null key parts later become DBNull parameters.
		/// </summary>
		public CZLokatorzyZmiany(string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora, DateTime? dataObowOd, string rodzajWpisu, 
			int? iloscOsob, 
			decimal? normaZW,
			decimal? normaCW,
			decimal? normaCO,
			string oper, DateTime? dataCzas)
		{
			this.kodBudynku = kodBudynku;
			this.nrDomu = nrDomu;
			this.nrLokalu = nrLokalu;
			this.lpLokatora = lpLokatora;
			this.dataObowOd = dataObowOd;
			this.rodzajWpisu = rodzajWpisu;

			this.iloscOsob = iloscOsob;
			this.normaZW = normaZW;
			this.normaCW = normaCW;
			this.normaCO = normaCO;

			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		// konstruktor dla pustego obiektu
		public CZLokatorzyZmiany()
		{
			// Defaults are empty strings, zeros and DateTime.MinValue rather than null;
			// DataRow2CZLokatorzyZmiany starts from this object, so a column it cannot read keeps
			// these values.
			kodBudynku = "";
			nrDomu = "";
			nrLokalu = "";
			lpLokatora = 0;
			dataObowOd = DateTime.MinValue;
			rodzajWpisu = "";

			iloscOsob = 0;
			normaZW = 0;
			normaCW = 0;
			normaCO = 0;

			oper = "";
			dataCzas = DateTime.MinValue;
		}

		// wczytuje wszystkie obiekty do DataTable
		public static DataSet DajWszystko(DataSet ds)
		{
			// Setting the five-column PrimaryKey lets callers use Rows.Find on the full key; if
			// the loaded rows contain a duplicate or null key part, setting the key throws.
			baza.PolDajDS_DA("select kodBudynku, nrDomu, nrLokalu, lpLokatora, dataObowOd, rodzajWpisu, iloscOsob, normaZW, normaCW, normaCO, oper, dataCzas from CZLokatorzyZmiany", "CZLokatorzyZmiany", ds);
			ds.Tables["CZLokatorzyZmiany"].PrimaryKey = new DataColumn[] {ds.Tables["CZLokatorzyZmiany"].Columns["KodBudynku"], ds.Tables["CZLokatorzyZmiany"].Columns["NrDomu"], ds.Tables["CZLokatorzyZmiany"].Columns["NrLokalu"], ds.Tables["CZLokatorzyZmiany"].Columns["LpLokatora"], ds.Tables["CZLokatorzyZmiany"].Columns["DataObowOd"]};
			return ds;
		}

		// pobiera pojedynczy obiekt z bazy dla podanego klucza
		public static CZLokatorzyZmiany DajObiekt(string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora, DateTime? dataObowOd)
		{
			// Parameters are passed as triples of value, DbType and size: null becomes DBNull with
			// size 1, strings use their length, Int16 uses 2 and DateTime 4. Because the where
			// clause uses =, a null key part matches no row under standard SQL comparison, and the
			// method returns null.
			DataTable dt =  baza.PolDajDT_DA("select kodBudynku, nrDomu, nrLokalu, lpLokatora, dataObowOd, rodzajWpisu, iloscOsob, normaZW, normaCW, normaCO, oper, dataCzas from CZLokatorzyZmiany where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND LpLokatora=@3 AND DataObowOd=@4", kodBudynku ?? (object) DBNull.Value, DbType.AnsiString, kodBudynku == null ? 1 : kodBudynku.Length, nrDomu ?? (object) DBNull.Value, DbType.AnsiString, nrDomu == null ? 1 : nrDomu.Length, nrLokalu ?? (object) DBNull.Value, DbType.AnsiString, nrLokalu == null ? 1 : nrLokalu.Length, lpLokatora ?? (object) DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2, dataObowOd ?? (object) DBNull.Value, DbType.DateTime, dataObowOd == null ? 1 : 4);
			CZLokatorzyZmiany x=null;
			// Only the first row is converted; the five-part key is expected to identify at most
			// one row, and no row gives null.
			if(dt.Rows.Count>0)
				x = DataRow2CZLokatorzyZmiany(dt.Rows[0]);
			return x;
		}

		// sprawdza czy podany obiekt istnieje
		public static bool CzyIstnieje(string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora, DateTime? dataObowOd)
		{
			// True when at least one row matches the full key, including the exact time part of
			// dataObowOd.
			return baza.PolDajInt("select count(*) from CZLokatorzyZmiany where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND LpLokatora=@3 AND DataObowOd=@4", kodBudynku ?? (object) DBNull.Value, DbType.AnsiString, kodBudynku == null ? 1 : kodBudynku.Length, nrDomu ?? (object) DBNull.Value, DbType.AnsiString, nrDomu == null ? 1 : nrDomu.Length, nrLokalu ?? (object) DBNull.Value, DbType.AnsiString, nrLokalu == null ? 1 : nrLokalu.Length, lpLokatora ?? (object) DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2, dataObowOd ?? (object) DBNull.Value, DbType.DateTime, dataObowOd == null ? 1 : 4) > 0;
		}

		// funkcja dopisuje jeden obiekt do bazy, oczekuje się, że pojedynczy klucz jest unikalny w bazie
		public bool Dopisz()
		{
			// Returns true regardless of outcome; it does not check whether a row was inserted,
			// and Oper and DataCzas come from upr.Login and GetDate() rather than the object.
			baza.PolBezW("insert into CZLokatorzyZmiany(KodBudynku, NrDomu, NrLokalu, LpLokatora, DataObowOd, RodzajWpisu, IloscOsob, NormaZW, NormaCW, NormaCO, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())", 
				 kodBudynku ?? (object) DBNull.Value, DbType.AnsiString, kodBudynku == null ? 1 : kodBudynku.Length, 
				 nrDomu ?? (object) DBNull.Value, DbType.AnsiString, nrDomu == null ? 1 : nrDomu.Length, 
				 nrLokalu ?? (object) DBNull.Value, DbType.AnsiString, nrLokalu == null ? 1 : nrLokalu.Length,
				 lpLokatora ?? (object) DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2, 
				 dataObowOd ?? (object) DBNull.Value, DbType.DateTime, dataObowOd == null ? 1 : 4, 
				 rodzajWpisu ?? (object)DBNull.Value, DbType.AnsiString, rodzajWpisu == null ? 1 : rodzajWpisu.Length,
				 iloscOsob ?? (object) DBNull.Value, DbType.Int16, iloscOsob == null ? 1 : 2, 
				 new Paczka(normaZW ?? (object) DBNull.Value, 16, 2), DbType.Decimal, 5, 
				 new Paczka(normaCW ?? (object) DBNull.Value, 16, 2), DbType.Decimal, 5, 
				 new Paczka(normaCO ?? (object) DBNull.Value, 16, 2), DbType.Decimal, 5, 
				 upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}

		// funkcja modyfikuje jeden obiekt w bazie
		public bool Modyfikuj()
		{
			// The key columns are set to the same values they are searched by, so this update can
			// never move a row to a new key; renaming a building or flat goes through the copy and
			// delete methods instead.
			baza.PolBezW("update CZLokatorzyZmiany set KodBudynku=@0, NrDomu=@1, NrLokalu=@2, LpLokatora=@3, DataObowOd=@4, RodzajWpisu=@5, IloscOsob=@6, NormaZW=@7, NormaCW=@8, NormaCO=@9, Oper=@10, DataCzas=GetDate() where KodBudynku=@11 and NrDomu=@12 and NrLokalu=@13 and LpLokatora=@14 and DataObowOd=@15",
				 kodBudynku ?? (object) DBNull.Value, DbType.AnsiString, kodBudynku == null ? 1 : kodBudynku.Length, 
				 nrDomu ?? (object) DBNull.Value, DbType.AnsiString, nrDomu == null ? 1 : nrDomu.Length, 
				 nrLokalu ?? (object) DBNull.Value, DbType.AnsiString, nrLokalu == null ? 1 : nrLokalu.Length,
				 lpLokatora ?? (object) DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2, 
				 dataObowOd ?? (object) DBNull.Value, DbType.DateTime, dataObowOd == null ? 1 : 4, 
				 rodzajWpisu ?? (object)DBNull.Value, DbType.AnsiString, rodzajWpisu == null ? 1 : rodzajWpisu.Length,
				 iloscOsob ?? (object) DBNull.Value, DbType.Int16, iloscOsob == null ? 1 : 2, 
				 new Paczka(normaZW ?? (object) DBNull.Value, 16, 2), DbType.Decimal, 5, 
				 new Paczka(normaCW ?? (object) DBNull.Value, 16, 2), DbType.Decimal, 5, 
				 new Paczka(normaCO ?? (object) DBNull.Value, 16, 2), DbType.Decimal, 5, 
				 upr.Login, DbType.AnsiString, upr.Login.Length, kodBudynku ?? (object) DBNull.Value, DbType.AnsiString, kodBudynku == null ? 1 : kodBudynku.Length,
				 nrDomu ?? (object) DBNull.Value, DbType.AnsiString, nrDomu == null ? 1 : nrDomu.Length, 
				 nrLokalu ?? (object) DBNull.Value, DbType.AnsiString, nrLokalu == null ? 1 : nrLokalu.Length,
				 lpLokatora ?? (object) DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2, 
				 dataObowOd ?? (object) DBNull.Value, DbType.DateTime, dataObowOd == null ? 1 : 4);
			return true;
		}

		// funkcja usuwa z bazy aktualny obiekt
		public bool Usun()
		{
			// Commit or rollback and closing the connection happen here only when OtworzTransakcje
			// returned true; when it returned false, closing is left to whoever opened the outer
			// transaction.
			baza.OtworzPolaczenie();
			bool transakcja = baza.OtworzTransakcje();

			// Modyfikuj runs first in the same transaction, so the row gets Oper set to the
			// deleting login and DataCzas set to server time just before it is deleted; if the
			// delete fails, the rollback also undoes that update.
			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;
			try
			{
				this.Modyfikuj();
				baza.PolBezW("delete from CZLokatorzyZmiany where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 and DataObowOd=@4 ",
					 kodBudynku ?? (object) DBNull.Value, DbType.AnsiString, kodBudynku == null ? 1 : kodBudynku.Length, 
					 nrDomu ?? (object) DBNull.Value, DbType.AnsiString, nrDomu == null ? 1 : nrDomu.Length, 
					 nrLokalu ?? (object) DBNull.Value, DbType.AnsiString, nrLokalu == null ? 1 : nrLokalu.Length,
					 lpLokatora ?? (object) DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2, 
					 dataObowOd ?? (object) DBNull.Value, DbType.DateTime, dataObowOd == null ? 1 : 4);
				if(transakcja)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception ex)
			{
				if(transakcja)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}

		// funkcja konwertuje DataRow na obiekt w dziedzinie (CZLokatorzyZmiany)
		public static CZLokatorzyZmiany DataRow2CZLokatorzyZmiany(DataRow dr)
		{
			// Each field is read in its own try, so a missing column or a failed parse leaves only
			// that field at the empty-object default instead of dropping the row, while DBNull
			// gives null. Numbers and dates go through ToString and Parse in the current culture,
			// so a value like 2.50 round-trips as long as both steps use the same culture.
			try
			{
			   CZLokatorzyZmiany x =  new CZLokatorzyZmiany();
			   try { x.kodBudynku = dr.IsNull("KodBudynku") ? null : dr["KodBudynku"].ToString(); } catch {}
			   try { x.nrDomu = dr.IsNull("NrDomu") ? null : dr["NrDomu"].ToString(); } catch {}
			   try { x.nrLokalu = dr.IsNull("NrLokalu") ? null : dr["NrLokalu"].ToString(); } catch {}
			   try { x.lpLokatora = dr.IsNull("LpLokatora") ? (int?) null : int.Parse(dr["LpLokatora"].ToString()); } catch {}
			   try { x.dataObowOd = dr.IsNull("DataObowOd") ? (DateTime?) null : DateTime.Parse(dr["DataObowOd"].ToString()); } catch {}
			   try { x.rodzajWpisu = dr.IsNull("RodzajWpisu") ? null : dr["RodzajWpisu"].ToString(); } catch {}
				try { x.iloscOsob = dr.IsNull("IloscOsob") ? (int?) null : int.Parse(dr["IloscOsob"].ToString()); } catch {}
				try { x.normaZW = dr.IsNull("NormaZW") ? (decimal?) null: decimal.Parse(dr["NormaZW"].ToString()); } catch {}
				try { x.normaCW = dr.IsNull("NormaCW") ? (decimal?) null: decimal.Parse(dr["NormaCW"].ToString()); } catch {}
				try { x.normaCO = dr.IsNull("NormaCO") ? (decimal?) null: decimal.Parse(dr["NormaCO"].ToString()); } catch {}
			   try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
			   try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
			   return x;
			}
			catch
			{
				return null;
			}
		}

		// funkcja szuka obiektu w tablicy
		public static int SzukajPozWDT(CZLokatorzyZmiany x, DataTable dt)
		{
			// Compares the string forms of all five key parts and returns the index of the first
			// matching row, or -1 when x is null or nothing matches. Dates match only if the cell
			// and dataObowOd format to the same text, which includes the time part.
			if(x!=null)
			{
				int p=0;
				for(; p<dt.Rows.Count; p++)
					if(dt.Rows[p]["KodBudynku"].ToString() == x.kodBudynku.ToString() && dt.Rows[p]["NrDomu"].ToString() == x.nrDomu.ToString() && dt.Rows[p]["NrLokalu"].ToString() == x.nrLokalu.ToString() && dt.Rows[p]["LpLokatora"].ToString() == x.lpLokatora.ToString() && dt.Rows[p]["DataObowOd"].ToString() == x.dataObowOd.ToString())
						break;
				if(p!=dt.Rows.Count)
					return p;
			}
			return -1;
		}

		// funkcja szuka obiektu w tablicy poprzez wartość kolumny
		public static CZLokatorzyZmiany SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				// Linear scan for the first row whose cell text equals wartKolumny exactly; no
				// match, or any exception such as an unknown column name, gives null.
				int p=0;
				for(; p<dt.Rows.Count; p++)
					if(dt.Rows[p][nazwaKolumny].ToString() == wartKolumny)
						break;
				return (p==dt.Rows.Count) ? null : DataRow2CZLokatorzyZmiany(dt.Rows[p]);
			}
			catch
			{
				return null;
			}
		}

		// metody interfejsu
		#region Metody interfejsu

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

		// inne funkcje
		/// <summary>
		/// Czy jest już taka zmiana dla lokatora
		/// </summary>
		/// <param name="kodBudynku"></param>
		/// <param name="nrDomu"></param>
		/// <param name="nrLokalu"></param>
		/// <param name="lpLokatora"></param>
		/// <returns></returns>
		public static bool CzyIstniejeDlaLokatora(string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora)
		{
			// Same count as CzyIstnieje but without the date, so it is true when the tenant key
			// has any change at all.
			return baza.PolDajInt("select count(*) from CZLokatorzyZmiany where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND LpLokatora=@3", kodBudynku ?? (object) DBNull.Value, DbType.AnsiString, kodBudynku == null ? 1 : kodBudynku.Length, nrDomu ?? (object) DBNull.Value, DbType.AnsiString, nrDomu == null ? 1 : nrDomu.Length, nrLokalu ?? (object) DBNull.Value, DbType.AnsiString, nrLokalu == null ? 1 : nrLokalu.Length, lpLokatora ?? (object) DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2) > 0;
		}


		public static DateTime DajOstDateZmiany(string pKodBudynku, string pNrDomu, string pNrLokalu, int pLpLokatora)
		{
			try
			{
				// Sorting by DataObowOd descending with top(1) gives the newest change. Any
				// exception is swallowed, including the NullReferenceException from a null string
				// argument's Length, so callers must test for DateTime.MinValue rather than null.
				return baza.PolDajDateTime(
			  @"select top(1) DataObowOd from CZLokatorzyZmiany 
						where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 
						order by DataObowOd desc",
			  pKodBudynku, DbType.String, pKodBudynku.Length,
			  pNrDomu, DbType.String, pNrDomu.Length,
			  pNrLokalu, DbType.String, pNrLokalu.Length,
			  pLpLokatora, DbType.Int16, 16);
			}
			catch   // nie ma żadnych zmian
			{
			}
			return DateTime.MinValue;
		}


		/// <summary>
		/// Funkcja zwraca datę ostatniej zmiany przed podaną datą włącznie, jak nie ma to null
		/// </summary>
		/// <param name="pKodBudynku"></param>
		/// <param name="pNrDomu"></param>
		/// <param name="pNrLokalu"></param>
		/// <param name="pLpLokatora"></param>
		/// <param name="pDataZmiany"></param>
		/// <returns></returns>
		public static DateTime DajOstDateZmianyPrzedData(string pKodBudynku, string pNrDomu, string pNrLokalu, int pLpLokatora, DateTime pDataZmiany)
		{
			try
			{
				// pDataZmiany.Date drops the time and is sent as DbType.Date, so a change dated on
				// the same day counts: for a query at 14:30 on day 15, a row with DataObowOd at
				// 00:00 on day 15 qualifies. When nothing qualifies or the call throws, the result
				// is DateTime.MinValue.
				return baza.PolDajDateTime(
			  @"select top(1) DataObowOd from CZLokatorzyZmiany 
						where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 and DataObowOd<=@4
						order by DataObowOd desc",
			  pKodBudynku, DbType.String, pKodBudynku.Length,
			  pNrDomu, DbType.String, pNrDomu.Length,
			  pNrLokalu, DbType.String, pNrLokalu.Length,
			  pLpLokatora, DbType.Int16, 16,
			  pDataZmiany.Date, DbType.Date, 10);
			}
			catch   // nie ma żadnych zmian
			{
			}
			return DateTime.MinValue;
		}

		public static DataSet DajDatyZmiany(string pKodBudynku, string pNrDomu, string pNrLokalu, int pLpLokatora, DataSet ds, string pTabela = "DatyLokatora")
		{
			// Returns each distinct effective date once, newest first, under the column name
			// DataZmianyWymiaru in table pTabela of ds, which defaults to "DatyLokatora".
			string q = @"select distinct DataObowOd as DataZmianyWymiaru from CZLokatorzyZmiany 
						where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 
						order by DataObowOd desc";
			baza.PolDajDS_DA(q, pTabela, ds, 
				pKodBudynku, DbType.String, pKodBudynku.Length,
				pNrDomu, DbType.String, pNrDomu.Length,
				pNrLokalu, DbType.String, pNrLokalu.Length,
				pLpLokatora, DbType.Int16, 16 );
			return ds;
		}

		public static CZLokatorzyZmiany DajObiektDoDaty(string kodBudynku, string nrDomu, string nrLokalu, int lpLokatora, DateTime dataObowOd)
		{
			// The first row of this descending, <= query is the change in force on dataObowOd:
			// with changes on day 1 and day 20, a query for day 10 returns the day 1 record.
			// Unlike DajOstDateZmianyPrzedData, the time part is not truncated here.
			DataTable dt = baza.PolDajDT_DA(@"select * from CZLokatorzyZmiany where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND 
                                                    LpLokatora=@3 AND DataObowOd<=@4 order by DataObowOd desc",
					kodBudynku, DbType.String, kodBudynku.Length, 
					nrDomu, DbType.String, nrDomu.Length,
					nrLokalu, DbType.String, nrLokalu.Length,
					lpLokatora, DbType.Int16, 16,
					dataObowOd, DbType.DateTime, 10);
			CZLokatorzyZmiany x=null;
			if(dt.Rows.Count>0)
				x = DataRow2CZLokatorzyZmiany(dt.Rows[0]);
			return x;
		}

		// pobiera od podanej daty
		public static DataTable DajObiektOdDaty(string kodBudynku, string nrDomu, string nrLokalu, int lpLokatora, DateTime dataObowOd)
		{
			// Returns all changes from dataObowOd onward in ascending date order as a raw
			// DataTable; a time part on dataObowOd excludes earlier changes on the same day.
			return baza.PolDajDT_DA(@"select * from CZLokatorzyZmiany where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND 
                                                    LpLokatora=@3 AND DataObowOd>=@4 order by DataObowOd",
					kodBudynku, DbType.String, kodBudynku.Length,
					nrDomu, DbType.String, nrDomu.Length,
					nrLokalu, DbType.String, nrLokalu.Length,
					lpLokatora, DbType.Int16, 16,
					dataObowOd, DbType.DateTime, 10);
		}

		/// <summary>
		/// Czy istnieje zmiana na podany dzień
		/// </summary>
		/// <param name="pKodBudynku"></param>
		/// <param name="pNrDomu"></param>
		/// <param name="pNrLokalu"></param>
		/// <param name="pLpLokatora"></param>
		/// <param name="pDataObowOd"></param>
		/// <returns></returns>
		public static bool CzyIstniejeData(string pKodBudynku, string pNrDomu, string pNrLokalu, int pLpLokatora, DateTime pDataObowOd)
		{
			string q = @"select count(*) from CZLokatorzyZmiany 
						where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 and DataObowOd=@4";
			// Exact equality on DataObowOd, so a time part in pDataObowOd that differs from the
			// stored value gives false.
			return baza.PolDajInt(q, pKodBudynku, DbType.String, pKodBudynku.Length,
				pNrDomu, DbType.String, pNrDomu.Length,
				pNrLokalu, DbType.String, pNrLokalu.Length,
				pLpLokatora, DbType.Int16, 16,
				pDataObowOd, DbType.DateTime, 10) > 0;
		}



		/// <summary>
		/// Funkcja kopiuje wszystkie rekordy budynku pod nowy kod budynku
		/// </summary>
		/// <param name="oldKod"></param>
		/// <param name="newKod"></param>
		public static void ZmienKodBudynku(string oldKod, string newKod)
		{
			// Copies every row of oldKod under newKod and leaves the originals in place;
			// UsunKodBudynku must run afterward to finish a rename, and running it first would
			// lose the data. The insert has no column list, so the select list must match the
			// table's column order. Oper and DataCzas are copied unchanged rather than re-stamped.
			baza.PolBezW("insert into CZLokatorzyZmiany select @1, nrDomu, nrLokalu, lpLokatora, dataObowOd, rodzajWpisu, iloscOsob, normaZW, normaCW, normaCO, oper, dataCzas from CZLokatorzyZmiany where KodBudynku=@0",
				oldKod, DbType.String, oldKod.Length,
				newKod, DbType.String, newKod.Length);
		}

		/// <summary>
		/// Funkcja usuwa wszystkie rekordy z danym kodem budynku
		/// </summary>
		/// <param name="pKod"></param>
		public static void UsunKodBudynku(string pKod)
		{
			// Deletes every row of the building across all houses, flats, tenants and dates.
			baza.PolBezW("delete from CZLokatorzyZmiany  where KodBudynku=@0",
				pKod, DbType.String, pKod.Length);
		}


		/// <summary>
		/// Funkcja kopiuje wszystkie rekordy lokalu pod nowy numer lokalu
		/// </summary>
		public static void ZmienNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu, string newNrLokalu)
		{
			// Same copy pattern as ZmienKodBudynku, scoped to one flat: rows keep every column
			// except NrLokalu, the old rows stay, and UsunNrLokalu removes them afterward.
			baza.PolBezW("insert into CZLokatorzyZmiany select KodBudynku, nrDomu, @3, lpLokatora, dataObowOd, rodzajWpisu, iloscOsob, normaZW, normaCW, normaCO, oper, dataCzas from CZLokatorzyZmiany where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2",
				oldKodBudynku, DbType.String, oldKodBudynku.Length,
				oldNrDomu, DbType.String, oldNrDomu.Length,
				oldNrLokalu, DbType.String, oldNrLokalu.Length,
				newNrLokalu, DbType.String, newNrLokalu.Length);
		}
		/// <summary>
		/// Funkcja usuwa wszystkie rekordy danego lokalu
		/// </summary>
		public static void UsunNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu)
		{
			// Deletes every row of the flat, for all tenants and dates.
			baza.PolBezW("delete from CZLokatorzyZmiany  where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2",
				oldKodBudynku, DbType.String, oldKodBudynku.Length,
				oldNrDomu, DbType.String, oldNrDomu.Length,
				oldNrLokalu, DbType.String, oldNrLokalu.Length);
		}


		// zapamiętuje znaczniki wydruku dla obiektu
		public void Znaczniki_CZLokatorZmiany(Druk obDruk)
		{
			// The CZLokatorzy record for this key must exist, because its fields are read below
			// outside any try.
			CZLokatorzy lok = CZLokatorzy.DajObiekt(kodBudynku,nrDomu,nrLokalu,lpLokatora);
			CZLokale.GetObject(lok.kodBudynku, lok.nrDomu, lok.nrLokalu);
			BuildingRecord.DajObiekt(lok.kodBudynku);
			CZFormyWlasnosci fw = CZFormyWlasnosci.DajObiekt(lok.kodFormyWlasnosci);
			// Each marker is written in its own try, so a missing lookup, a null object or a null
			// nullable's .Value writes an empty string for that marker only. Dates print as
			// dd-MM-yyyy, and amounts with "n2" give two decimals and culture-dependent grouping,
			// such as 1234.5 printing as 1,234.50 under en-US.
			try { obDruk.ZapamietajZnacznik("CZOTYTULP", fw.nazwaFormyWlasnosci); }
			catch { obDruk.ZapamietajZnacznik("CZOTYTULP", ""); }
			try { obDruk.ZapamietajZnacznik("CZONRUMOWY", lok.nrUmowy); }
			catch { obDruk.ZapamietajZnacznik("CZONRUMOWY", ""); }
			try { obDruk.ZapamietajZnacznik("CZODTZASDL", lok.dataZasiedlenia.Value.ToString("dd-MM-yyyy")); }
			catch { obDruk.ZapamietajZnacznik("CZODTZASDL", ""); }
			try { obDruk.ZapamietajZnacznik("CZODTUMOWY", lok.dataUmowy.Value.ToString("dd-MM-yyyy")); }
			catch { obDruk.ZapamietajZnacznik("CZODTUMOWY", ""); }
			// This marker is the only date taken from this record rather than from the CZLokatorzy
			// record.
			try { obDruk.ZapamietajZnacznik("CZODTANEKS", dataObowOd.Value.ToString("dd-MM-yyyy")); }
			catch { obDruk.ZapamietajZnacznik("CZODTANEKS", ""); }
			try { obDruk.ZapamietajZnacznik("CZODTWYKUP", lok.dataWykupu.Value.ToString("dd-MM-yyyy")); }
			catch { obDruk.ZapamietajZnacznik("CZODTWYKUP", ""); }
			try { obDruk.ZapamietajZnacznik("CZOKAUCJA", lok.kwotaKaucji.Value.ToString("n2")); }
			catch { obDruk.ZapamietajZnacznik("CZOKAUCJA", ""); }
			try { obDruk.ZapamietajZnacznik("CZONORMAZW", normaZW.Value.ToString("n2")); }
			catch { obDruk.ZapamietajZnacznik("CZONORMAZW", ""); }
			try { obDruk.ZapamietajZnacznik("CZONORMACW", normaCW.Value.ToString("n2")); }
			catch { obDruk.ZapamietajZnacznik("CZONORMACW", ""); }
			try { obDruk.ZapamietajZnacznik("CZONORMACO", normaCO.Value.ToString("n2")); }
			catch { obDruk.ZapamietajZnacznik("CZONORMACO", ""); }
			try { obDruk.ZapamietajZnacznik("CZOILEOSOB", iloscOsob.Value.ToString()); }
			catch { obDruk.ZapamietajZnacznik("CZOILEOSOB", ""); }
			// The printed text is the dictionary entry's nazwa for rodzajWpisu; if the lookup or
			// its nazwa fails, the marker is empty.
			try
			{ CZSlowniki s = CZSlowniki.DajObiekt("LOKATORZYRODZAJWPISU", rodzajWpisu); obDruk.ZapamietajZnacznik("CZOTYTANEK", s.nazwa); }
			catch { obDruk.ZapamietajZnacznik("CZOTYTANEK",""); }
		}
	}
}
