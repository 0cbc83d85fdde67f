/*
 * Maps rows of the KPUCRachunki table to objects and holds the queries that read, insert, update
 * and delete them. A row is keyed by NrEwid, TypUmowy, NrUmowy, DataRachunku and NrRachunku, and
 * most queries filter on the first three of these plus some of the rest. Every database call goes
 * through the static baza, and Dopisz, Usun and Modyfikuj also read the login from the static upr.
 * SetBaza must therefore be called before any query, and SetUprawnienia before any write. Each SQL
 * parameter is passed as a triple of value, DbType and size, with null fields sent as DBNull, and
 * result rows are turned into objects by DataRow2KPUCRachunki.
 */
#pragma warning disable 1591

namespace Infra.KP.Dziedzinowa
{
	using System;
	using Infra.Bazy;
	using Infra.Formy;
	using Infra.Bezpieczenstwo;
	using System.Data;
	using System.Collections.Generic;
	using Infra.Standardy;

	/// <summary>
	/// Opis dziedziny obiektu: KPUCRachunki 
	///
	/// Nazwa tabeli w bazie: 'KPUCRachunki'
	///
	/// Data wygenerowania: '17/01/2010 11:03:35' 
	/// </summary>
	[InitDb]
	[InitUpr]
	public class KPUCRachunki : IKlasaDziedzinowa
	{
        /// <summary>
		/// Właściwość: 'NrEwid' 
		/// </summary>
		public System.Nullable<int> nrEwid;
		/// <summary>
		/// Właściwość: 'TypUmowy' 
		/// </summary>
		public System.Nullable<char> typUmowy;
		/// <summary>
		/// Właściwość: 'NrUmowy' 
		/// </summary>
		public string nrUmowy;
		/// <summary>
		/// Właściwość: 'DataRachunku' 
		/// </summary>
		public System.Nullable<System.DateTime> dataRachunku;
		/// <summary>
		/// Właściwość: 'NrRachunku' 
		/// </summary>
		public System.Nullable<int> nrRachunku;
		/// <summary>
		/// Właściwość: 'NrDokumZrodlo' 
		/// </summary>
		public string nrDokumZrodlo;
		/// <summary>
		/// Właściwość: 'WskWyplaty' 
		/// </summary>
		public System.Nullable<bool> wskWyplaty;
		/// <summary>
		/// Właściwość: 'SposobWyplaty' 
		/// </summary>
		public System.Nullable<char> sposobWyplaty;
		/// <summary>
		/// Właściwość: 'KontoBank' 
		/// </summary>
		public string kontoBank;
		/// <summary>
		/// Operacja wykonywana na bazie: 'Oper' 
		/// </summary>
		public string oper;
		/// <summary>
		/// Data dodania rekordu: 'DataCzas' 
		/// </summary>
		public System.Nullable<System.DateTime> dataCzas;

		/// <summary>
		/// One connection object is shared by all instances and all static queries; it stays null
		/// until SetBaza is called, so any query made before that throws a NullReferenceException.
		/// </summary>
		static DostepBd baza;
		public static void SetBaza(DostepBd baza1)
		{
			KPUCRachunki.baza = baza1;
		}

		/// <summary>
		/// Supplies the login that Dopisz and Modyfikuj write into the Oper column; it is shared by
		/// all instances and must be set before any write.
		/// </summary>
		static Uprawnienia upr;
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			KPUCRachunki.upr = upr1;
		}

		/// <summary>
		/// Obsługuje tworzenie obiektu klasy KPUCRachunki.
		/// </summary>
		public KPUCRachunki(System.Nullable<int> nrEwid, System.Nullable<char> typUmowy, string nrUmowy, System.Nullable<System.DateTime> dataRachunku, System.Nullable<int> nrRachunku, string nrDokumZrodlo, System.Nullable<bool> wskWyplaty, System.Nullable<char> sposobWyplaty, string kontoBank, string oper, System.Nullable<System.DateTime> dataCzas)
		{
			// Copies every argument into its field as given, with no checks or defaults applied.
			this.nrEwid = nrEwid;
			this.typUmowy = typUmowy;
			this.nrUmowy = nrUmowy;
			this.dataRachunku = dataRachunku;
			this.nrRachunku = nrRachunku;
			this.nrDokumZrodlo = nrDokumZrodlo;
			this.wskWyplaty = wskWyplaty;
			this.sposobWyplaty = sposobWyplaty;
			this.kontoBank = kontoBank;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Konstruktor umożliwiający tworzenie pustego obiektu.
		/// </summary>
		public KPUCRachunki()
		{
		}

		/// <summary>
		/// Grupa funkcji służących do obsługi bazy danych. 
		/// </summary>
		#region Metody_bazodanowe

		/// <summary>
		/// Funkcja pobierająca wszystkie rekordy
		/// </summary>
		public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
		{
			// Fills ds with the whole table under the name KPUCRachunki, then declares the five
			// key columns as its primary key. The second step relies on that table being present
			// in ds after the fill. Column lookup by name falls back to a case-insensitive match,
			// so "NrEwid" finds the selected nrEwid column.
			baza.PolDajDS_DA("select nrEwid, typUmowy, nrUmowy, dataRachunku, nrRachunku, nrDokumZrodlo, wskWyplaty, sposobWyplaty, kontoBank, oper, dataCzas from KPUCRachunki", "KPUCRachunki", ds);
			ds.Tables["KPUCRachunki"].PrimaryKey = new DataColumn[] {ds.Tables["KPUCRachunki"].Columns["NrEwid"], ds.Tables["KPUCRachunki"].Columns["TypUmowy"], ds.Tables["KPUCRachunki"].Columns["NrUmowy"], ds.Tables["KPUCRachunki"].Columns["DataRachunku"], ds.Tables["KPUCRachunki"].Columns["NrRachunku"]};
			return ds;
		}

		/// <summary>
		/// Pobiera obiekt z bazy o zadanym
		/// </summary>
		public static KPUCRachunki DajObiekt(System.Nullable<int> nrEwid, System.Nullable<char> typUmowy, string nrUmowy, System.Nullable<System.DateTime> dataRachunku, System.Nullable<int> nrRachunku)
		{
			// Looks a row up by its full five-part key, sending any null key part as DBNull. Only
			// the first returned row becomes an object, and null is returned when nothing matches.
			DataTable dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataRachunku, nrRachunku, nrDokumZrodlo, wskWyplaty, sposobWyplaty, kontoBank, oper, dataCzas from KPUCRachunki where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataRachunku=@3 AND NrRachunku=@4", nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, DbType.StringFixedLength, (object)typUmowy != null ? 1 : 1, nrUmowy != null ? (object)nrUmowy : (object)System.DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1, dataRachunku.HasValue ? (object)dataRachunku : System.DBNull.Value, DbType.DateTime, (object)dataRachunku != null ? 4 : 1, nrRachunku.HasValue ? (object)nrRachunku : System.DBNull.Value, DbType.Int16, (object)nrRachunku != null ? 2 : 1);
			KPUCRachunki ret = null;
			if(dt.Rows.Count > 0)
			{
				ret = DataRow2KPUCRachunki(dt.Rows[0]);
			}
			return ret;
		}

		/// <summary>
		/// Sprawdza czy istnieje obiekt w bazie
		/// </summary>
		public static bool CzyIstnieje(System.Nullable<int> nrEwid, System.Nullable<char> typUmowy, string nrUmowy, System.Nullable<System.DateTime> dataRachunku, System.Nullable<int> nrRachunku)
		{
			// Uses the same key filter as DajObiekt but counts the matches on the server instead
			// of loading the row, so any count above zero means the row exists.
			int ret = baza.PolDajInt("select count(*) from KPUCRachunki where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataRachunku=@3 AND NrRachunku=@4", nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, DbType.StringFixedLength, (object)typUmowy != null ? 1 : 1, nrUmowy != null ? (object)nrUmowy : (object)System.DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1, dataRachunku.HasValue ? (object)dataRachunku : System.DBNull.Value, DbType.DateTime, (object)dataRachunku != null ? 4 : 1, nrRachunku.HasValue ? (object)nrRachunku : System.DBNull.Value, DbType.Int16, (object)nrRachunku != null ? 2 : 1);
			return (ret > 0);
		}

		/// <summary>
		/// Obsługuje dopisywanie obiektu do Bazy Danych
		/// </summary>
		public bool Dopisz()
		{
			// Oper and DataCzas are not taken from the object. Oper is bound to upr.Login and
			// DataCzas comes from the server's GetDate(), so any values placed in those two fields
			// are ignored.
			const string SQL1 = "insert into KPUCRachunki(NrEwid, TypUmowy, NrUmowy, DataRachunku, NrRachunku, NrDokumZrodlo, WskWyplaty, SposobWyplaty, KontoBank, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())";

			baza.PolBezW(SQL1, nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, DbType.StringFixedLength, (object)typUmowy != null ? 1 : 1, nrUmowy != null ? (object)nrUmowy : (object)System.DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1, dataRachunku.HasValue ? (object)dataRachunku : System.DBNull.Value, DbType.DateTime, (object)dataRachunku != null ? 4 : 1, nrRachunku.HasValue ? (object)nrRachunku : System.DBNull.Value, DbType.Int16, (object)nrRachunku != null ? 2 : 1,nrDokumZrodlo != null ? (object)nrDokumZrodlo : (object)System.DBNull.Value, DbType.AnsiString, nrDokumZrodlo != null ? nrDokumZrodlo.Length : 1, wskWyplaty.HasValue ? (object)wskWyplaty : System.DBNull.Value, DbType.Boolean, (object)wskWyplaty != null ? 1 : 1, sposobWyplaty.HasValue ? (object)sposobWyplaty : System.DBNull.Value, DbType.StringFixedLength, (object)sposobWyplaty != null ? 1 : 1, kontoBank != null ? (object)kontoBank : (object)System.DBNull.Value, DbType.AnsiString, kontoBank != null ? kontoBank.Length : 1, upr.Login, DbType.AnsiString, upr.Login.Length);
			
			// Returns true whenever PolBezW returns; exceptions from the insert are not caught
			// here.
			return true;
		}

		/// <summary>
		/// Funkcja usuwająca obiekt o konkretnym kluczu
		/// </summary>
		public bool Usun()
		{
            

			// The transaction is committed or rolled back, and the connection closed, only when
			// OtworzTransakcje returned true; otherwise ending them is left to the caller.
			baza.OtworzPolaczenie();
			bool otwart = baza.OtworzTransakcje();
			// These two assignments only change the object in memory; Modyfikuj below writes the
			// login and the server time to the row itself.
			this.oper = upr.Login;
			this.dataCzas = new Nullable<DateTime>(DateTime.Now);
			try
			{

				// Rewrites the row under its own key, since the old number and date passed equal
				// the current ones. This stamps Oper and DataCzas inside the same transaction just
				// before the delete. If the number or the date is null, .Value throws and control
				// goes to the catch before anything is written.
				Modyfikuj(this.nrRachunku.Value,
						  this.dataRachunku.Value);


				// Deletes by the same five-part key that Modyfikuj has just matched.
				const string SQL1 = "delete from KPUCRachunki where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and DataRachunku=@3 and NrRachunku=@4 ";
				baza.PolBezW(SQL1, nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, DbType.StringFixedLength, (object)typUmowy != null ? 1 : 1, nrUmowy != null ? (object)nrUmowy : (object)System.DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1, dataRachunku.HasValue ? (object)dataRachunku : System.DBNull.Value, DbType.DateTime, (object)dataRachunku != null ? 4 : 1, nrRachunku.HasValue ? (object)nrRachunku : System.DBNull.Value, DbType.Int16, (object)nrRachunku != null ? 2 : 1);

				if(otwart)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception ex)
			{
				if(otwart)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// The exception is rethrown after the optional rollback, so Usun returns true only
				// when both statements ran without error.
				throw ex;
			}
			return true;
		}
	
		#endregion

		/// <summary>
		/// Przekształca DataRow na Obiekt klasy
		/// </summary>
		public static KPUCRachunki DataRow2KPUCRachunki(DataRow dr)
		{
			// Each column is read in its own try block. A missing column or an unparsable value
			// leaves just that field null while the others are still filled. Even a null dr yields
			// an object with every field null, because each inner catch swallows the
			// NullReferenceException.
			try
			{
				KPUCRachunki d = new KPUCRachunki();
				try{d.nrEwid = dr.IsNull("NrEwid") ? (System.Nullable<int>)null : int.Parse(dr["NrEwid"].ToString());}
				catch{}
				// Keeps only the first character of the text; an empty string throws inside the
				// try and leaves typUmowy null.
				try{d.typUmowy = dr.IsNull("TypUmowy") ? (System.Nullable<char>)null : dr["TypUmowy"].ToString()[0];}
				catch{}
				try{d.nrUmowy = dr.IsNull("NrUmowy") ? (string)null : dr["NrUmowy"].ToString();}
				catch{}
				// The value goes through ToString and DateTime.Parse with the current culture; the
				// default text form has whole seconds only, so any milliseconds are lost.
				try{d.dataRachunku = dr.IsNull("DataRachunku") ? (System.Nullable<System.DateTime>)null : System.DateTime.Parse(dr["DataRachunku"].ToString());}
				catch{}
				try{d.nrRachunku = dr.IsNull("NrRachunku") ? (System.Nullable<int>)null : int.Parse(dr["NrRachunku"].ToString());}
				catch{}
				try{d.nrDokumZrodlo = dr.IsNull("NrDokumZrodlo") ? (string)null : dr["NrDokumZrodlo"].ToString();}
				catch{}
				// A bit column reads as "True" or "False", which bool.Parse turns back into true
				// or false.
				try{d.wskWyplaty = dr.IsNull("WskWyplaty") ? (System.Nullable<bool>)null : bool.Parse(dr["WskWyplaty"].ToString());}
				catch{}
				try{d.sposobWyplaty = dr.IsNull("SposobWyplaty") ? (System.Nullable<char>)null : dr["SposobWyplaty"].ToString()[0];}
				catch{}
				try{d.kontoBank = dr.IsNull("KontoBank") ? (string)null : dr["KontoBank"].ToString();}
				catch{}
				try{d.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();}
				catch{}
				try{d.dataCzas = dr.IsNull("DataCzas") ? (System.Nullable<System.DateTime>)null : System.DateTime.Parse(dr["DataCzas"].ToString());}
				catch{}
				return d;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Funkcja służąca do znalezienia pozycji w tabeli danych
		/// </summary>
		public static int SzukajPozWDT(KPUCRachunki x, DataTable dt)
		{
			// Returns -1 for a null x, an empty table or no matching row, and otherwise the index
			// of the first match. A null nullable field prints as an empty string, the same text
			// as a DBNull cell, so it matches an empty key cell.
			if (x != null)
			{
				int i = 0;
				// The loop stops at the first row where every key part equals the object's value
				// (any one != test holding continues the search). Values are compared as text, so
				// date formatting on both sides must agree.
				while ((i < dt.Rows.Count)
						&& (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString()
						|| dt.Rows[i]["TypUmowy"].ToString() != x.typUmowy.ToString()
						|| dt.Rows[i]["NrUmowy"].ToString() != x.nrUmowy.ToString()
						|| dt.Rows[i]["DataRachunku"].ToString() != x.dataRachunku.ToString()
						|| dt.Rows[i]["NrRachunku"].ToString() != x.nrRachunku.ToString()))
					i++;
				if (i == dt.Rows.Count)
					return -1;
				return i;
			}
			return -1;
		}
		/// <summary>
		/// Funkcja służąca do wyszukania obiektu w DataTable po podanej wartości w kolumnie
		/// </summary>
		public static KPUCRachunki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			// Scans the rows in order and compares each cell's text with wartKolumny. A DBNull
			// cell reads as "", so passing "" finds the first empty cell. An unknown column name
			// throws, and the catch turns that into null, the same result as no match.
			try
			{
				int i = 0;
				while ((i < dt.Rows.Count) && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
					i++;
				if (i == dt.Rows.Count)
					return null;
				return DataRow2KPUCRachunki(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		#region IKlasaDziedzinowa Members

		/// <summary>
		/// Ignores klucz and returns null; the three members below likewise return fixed values:
		/// false, an empty string and an empty string.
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
		/// Counts the rows with this NrEwid, NrUmowy and TypUmowy that have WskWyplaty = 1, over
		/// all dates and numbers, and returns true for one or more. The int from PolDajInt is boxed
		/// into ret and unboxed for the comparison.
		/// </summary>
		public static bool SprawdzCzySaWyplaty(int nrEwid, string nrUmowy, char typUmowy)
		{
			object ret = baza.PolDajInt("select count (*) from KPUCRachunki where NrEwid=@0 and NrUmowy=@1 and TypUmowy=@2 and WskWyplaty=1",
							  nrEwid, DbType.Int32, 4,nrUmowy, DbType.String, nrUmowy.Length,typUmowy.ToString(), DbType.String, 1);
			return ((int)ret > 0);
		}

		/// <summary>
		/// Returns the rows sharing NrEwid, TypUmowy and NrUmowy whose DataRachunku lies between
		/// the two dates, both ends included, with NrRachunku above 0 and WskWyplaty = 0. They come
		/// in whatever order the database returns, and the array is empty when none match. If
		/// DataRachunku holds a time of day, an end date at midnight excludes rows later that same
		/// day.
		/// </summary>
		public static KPUCRachunki[] DajRachunkiPracownikaDlaOkresu(int pNrEwid, char pTypUmowy, string pNrUmowy, DateTime pDataRachunkuOD, DateTime pDataRachunkuDO)
		{
			List<KPUCRachunki> rach = new List<KPUCRachunki>();
			string sqlStr = "select * from KPUCRachunki where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and DataRachunku>=@3 and DataRachunku<=@4 and NrRachunku>0 and WskWyplaty=0";
			DataTable dtRachunki = baza.PolDajDT_DA(sqlStr,pNrEwid  , DbType.Int32, 32, pTypUmowy, DbType.StringFixedLength, 1,
														   pNrUmowy, DbType.AnsiString, pNrUmowy.Length,
														   pDataRachunkuOD, DbType.DateTime, 10,
														   pDataRachunkuDO, DbType.DateTime, 10);
			foreach(DataRow dr in dtRachunki.Rows)
				rach.Add(DataRow2KPUCRachunki(dr));

			return rach.ToArray();
		}

		/// <summary>
		/// Reads every row sharing NrEwid, NrUmowy and TypUmowy, ordered by DataRachunku from
		/// oldest to newest, into an array sized to the row count; no rows give an empty array.
		/// </summary>
		public static KPUCRachunki[] DajRachunkiDlaUmowy(int nrEwid, string nrUmowy, char typUmowy)
		{
			DataTable rach = baza.PolDajDT_DA("select * from KPUCRachunki where NrEwid=@0 and NrUmowy=@1 and TypUmowy=@2 order by DataRachunku asc",
												nrEwid, DbType.Int32, 4, nrUmowy, DbType.String, nrUmowy.Length, typUmowy.ToString(), DbType.String, 1);
			KPUCRachunki[] items = new KPUCRachunki[rach.Rows.Count];
			for (int i = 0; i < rach.Rows.Count; i++)
				items[i] = DataRow2KPUCRachunki(rach.Rows[i]);
			return items;
		}

		/// <summary>
		/// True when at least one row with this NrEwid, NrUmowy and TypUmowy has NrRachunku above
		/// zero; rows numbered 0 or below are not counted.
		/// </summary>
		public static bool CzySaRachunkiDlaUmowyZRachunkiemWiekszymOdZera(int nrEwid, string nrUmowy, char typUmowy)
		{
			object ret = baza.PolDajInt("select count(*) from KPUCRachunki where NrEwid=@0 and NrUmowy=@1 and TypUmowy=@2 and NrRachunku>0",
							  nrEwid, DbType.Int32, 4, nrUmowy, DbType.String, nrUmowy.Length, typUmowy.ToString(), DbType.String, 1);
			return ((int)ret > 0);
		}

		public static DataSet DajTabRachunkiDlaUmowy(int nrEwid, string nrUmowy, char typUmowy, DataSet ds)
		{
			// KwotaRaty sums the rows of KPUCRachSkl in 'PLN' that share the row's NrEwid,
			// TypUmowy, NrUmowy and NrRachunku and whose KodSkladn is mapped in KPOpisKlZal to key
			// '0000002'. The WHERE test on tmp.KodKlucza drops unmapped components, so the outer
			// join acts like an inner one, and a row with no such component gets NULL. NrListy is
			// always empty, and any SposobWyplaty other than 'P', including NULL, shows as
			// Gotówka.
			string sqlStr = @"select r.DataRachunku, 
	                                        (select SUM(rs.Wartosc)
	                                            from KPUCRachSkl rs 
                                                    left outer join 
                                                        (SELECT 
                                                            o.KodKlucza, 
                                                            o.KodSkl 
                                                        from 
                                                            KPOpisKlZal o 
                                                        where 
                                                            o.KodKlucza in ('0000001', '0000002', '0000003', '0000004', '0000005')) as tmp 
                                                        on 
                                                            tmp.KodSkl=rs.KodSkladn
	                                            where   rs.Waluta='PLN' and
		                                                rs.NrEwid=r.NrEwid and
		                                                rs.TypUmowy=r.TypUmowy and
		                                                rs.NrUmowy=r.NrUmowy and
		                                                rs.NrRachunku=r.NrRachunku and
                                                        tmp.KodKlucza='0000002') 
                                            as KwotaRaty,
	                                        r.NrRachunku,
	                                        '' as NrListy,
	                                        case(r.SposobWyplaty) when 'P' then 'Przelew' else 'Gotówka' end as Przelew,
	                                        r.KontoBank as KontoBankowe,
                                            r.WskWyplaty
                                        from KPUCRachunki r
                                        where r.NrEwid=@0 and
		                                    r.TypUmowy=@1 and
		                                    r.NrUmowy=@2";
			return baza.PolDajDS_DA(sqlStr,"Rachunki", ds ,
										nrEwid, DbType.Int32, 4 , typUmowy.ToString(), DbType.String, 1 , nrUmowy, DbType.String, nrUmowy.Length);
		}

		/// <summary>
		/// Numbers are counted per NrEwid, TypUmowy and NrUmowy group, not per date.
		/// </summary>
		public static int DajNastNrRach(int nrEwid, string nrUmowy, char typUmowy)
		{
			// With no bills MAX returns NULL, which ISNULL turns into 0, so the first bill number
			// is 1. Example: existing numbers 1, 2 and 5 give 6.
			int nast = baza.PolDajInt(@"select ISNULL(MAX(NrRachunku), 0) from KPUCRachunki
                                        where NrEwid=@0 and
		                                      TypUmowy=@1 and
		                                      NrUmowy=@2",
							nrEwid, DbType.Int32, 4, typUmowy.ToString(), DbType.String, 1, nrUmowy, DbType.String, nrUmowy.Length);
			return nast + 1;
		}

		/// <summary>
		/// Finds a row by NrEwid, TypUmowy, NrUmowy and NrRachunku, without the date. If several
		/// rows match, the first one the database returns is used, and null is returned when none
		/// match.
		/// </summary>
		public static KPUCRachunki DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, int? nrRachunku)
		{
			DataTable dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataRachunku, nrRachunku, nrDokumZrodlo, wskWyplaty, sposobWyplaty, kontoBank, oper, dataCzas from KPUCRachunki where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND NrRachunku=@3", nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, DbType.StringFixedLength, (object)typUmowy != null ? 1 : 1, nrUmowy != null ? (object)nrUmowy : (object)System.DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1, nrRachunku.HasValue ? (object)nrRachunku : System.DBNull.Value, DbType.Int16, (object)nrRachunku != null ? 2 : 1);
			KPUCRachunki ret = null;
			if (dt.Rows.Count > 0)
			{
				ret = DataRow2KPUCRachunki(dt.Rows[0]);
			}
			return ret;
		}

		/// <summary>
		/// Finds a row in the group by NrDokumZrodlo, which is bound here as DbType.String rather
		/// than AnsiString. The first returned row is used, or null when there is none.
		/// </summary>
		public static KPUCRachunki DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, string nrDokumZrodlo)
		{
			DataTable dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataRachunku, nrRachunku, nrDokumZrodlo, wskWyplaty, sposobWyplaty, kontoBank, oper, dataCzas from KPUCRachunki where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND NrDokumZrodlo=@3", nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, DbType.StringFixedLength, (object)typUmowy != null ? 1 : 1, nrUmowy != null ? (object)nrUmowy : (object)System.DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1, nrDokumZrodlo != null ? (object)nrDokumZrodlo : (object)System.DBNull.Value, DbType.String, nrDokumZrodlo != null ? nrDokumZrodlo.Length : 1);
			KPUCRachunki ret = null;
			if (dt.Rows.Count > 0)
			{
				ret = DataRow2KPUCRachunki(dt.Rows[0]);
			}
			return ret;
		}

		/// <summary>
		/// Finds a row in the group by an exact DataRachunku, ignoring the number. The whole
		/// date-and-time value must be equal, and the first returned row is used.
		/// </summary>
		public static KPUCRachunki DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataRachunku)
		{
			DataTable dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataRachunku, nrRachunku, nrDokumZrodlo, wskWyplaty, sposobWyplaty, kontoBank, oper, dataCzas from KPUCRachunki where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataRachunku=@3", nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, DbType.StringFixedLength, (object)typUmowy != null ? 1 : 1, nrUmowy != null ? (object)nrUmowy : (object)System.DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1, dataRachunku.HasValue ? (object)dataRachunku : System.DBNull.Value, DbType.DateTime, (object)dataRachunku != null ? 4 : 1);
			KPUCRachunki ret = null;
			if (dt.Rows.Count > 0)
			{
				ret = DataRow2KPUCRachunki(dt.Rows[0]);
			}
			return ret;
		}

		/// <summary>
		/// Returns the row with the latest DataRachunku in the group, or null if the group is
		/// empty. Rows sharing that latest date come back in no set order, so which of them is
		/// picked is not fixed.
		/// </summary>
		public static KPUCRachunki DajOstatniRachunekDlaUmowy(int? nrEwid, char? typUmowy, string nrUmowy)
		{
			DataTable dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataRachunku, nrRachunku, nrDokumZrodlo, wskWyplaty, sposobWyplaty, kontoBank, oper, dataCzas from KPUCRachunki where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 order by DataRachunku desc", nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, DbType.StringFixedLength, (object)typUmowy != null ? 1 : 1, nrUmowy != null ? (object)nrUmowy : (object)System.DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1);
			KPUCRachunki ret = null;
			if (dt.Rows.Count > 0)
			{
				ret = DataRow2KPUCRachunki(dt.Rows[0]);
			}
			return ret;
		}

		/// <summary>
		/// Updates the row found by the current NrEwid, TypUmowy and NrUmowy together with the old
		/// date and number, so the date and number can be changed. For example, to renumber row 3
		/// to 4, set nrRachunku to 4 and call Modyfikuj(3, its old date). The first three key parts
		/// are matched on their current values, so they cannot be changed this way.
		/// </summary>
		public bool Modyfikuj(int staryNrRach, DateTime staraDataRach)
		{
			// Parameters @0 to @9 carry the new values, with @9 the current login, and @10 to @14
			// identify the existing row; DataCzas is set by the server's GetDate().
			const string SQL1 = "update KPUCRachunki set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataRachunku=@3, NrRachunku=@4, NrDokumZrodlo=@5, WskWyplaty=@6, SposobWyplaty=@7, KontoBank=@8, Oper=@9, DataCzas=GetDate() where NrEwid=@10 and TypUmowy=@11 and NrUmowy=@12 and DataRachunku=@13 and NrRachunku=@14";

			baza.PolBezW(SQL1,
				nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, DbType.StringFixedLength, (object)typUmowy != null ? 1 : 1, nrUmowy != null ? (object)nrUmowy : (object)System.DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1, dataRachunku.HasValue ? (object)dataRachunku : System.DBNull.Value, DbType.DateTime, (object)dataRachunku != null ? 4 : 1, nrRachunku.HasValue ? (object)nrRachunku : System.DBNull.Value, DbType.Int16, (object)nrRachunku != null ? 2 : 1,
				nrDokumZrodlo != null ? (object)nrDokumZrodlo : (object)System.DBNull.Value, DbType.AnsiString, nrDokumZrodlo != null ? nrDokumZrodlo.Length : 1, wskWyplaty.HasValue ? (object)wskWyplaty : System.DBNull.Value, DbType.Boolean, (object)wskWyplaty != null ? 1 : 1, sposobWyplaty.HasValue ? (object)sposobWyplaty : System.DBNull.Value, DbType.StringFixedLength, (object)sposobWyplaty != null ? 1 : 1, kontoBank != null ? (object)kontoBank : (object)System.DBNull.Value, DbType.AnsiString, kontoBank != null ? kontoBank.Length : 1, upr.Login, DbType.AnsiString, upr.Login.Length,
				nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, DbType.StringFixedLength, (object)typUmowy != null ? 1 : 1, nrUmowy != null ? (object)nrUmowy : (object)System.DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1, staraDataRach, DbType.DateTime, 4, staryNrRach, DbType.Int16, 2
			);
			// Returns true even when no row matched, since the result of PolBezW is not checked.
			return true;
		}
	}
	#pragma warning restore 1591
}
