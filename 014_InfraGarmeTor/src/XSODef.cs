/*
 * Maps rows of the XSODef table to objects with nullable fields and reads, inserts, updates,
 * deletes and copies them. A row is keyed by period, model number and position number. All
 * database access goes through the static baza and upr, which SetBaza and SetUprawnienia must set
 * first. Within one period and model the rows form a tree: a row's path is its AdresPop followed
 * by SySlowSegm and KodElem padded to seven characters, and its children carry that path as their
 * AdresPop, which the leaf queries rely on. Every write stamps Oper with a login and DataCzas with
 * the server clock, and the deleting methods stamp their rows before deleting them in one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
	[InitDb]
	[InitUpr]
	public class XSODef : IKlasaDziedzinowa
	{
		#region Składowe
		/// <summary>
		/// OkresO, NrDef and LpPoz together form the key used by the single-row lookup, existence
		/// check, update and delete; each is sent to the database as a two-byte integer.
		/// </summary>
		public int? okresO;
		public int? nrDef;
		public int? lpPoz;
		public int? nrSegmPop;
		public string sySlowPop;
		public string kodPop;
		/// <summary>
		/// SySlowSegm followed by KodElem padded to seven characters is this row's own step in the
		/// tree; appended to AdresPop it gives the AdresPop that child rows carry.
		/// </summary>
		public string sySlowSegm;
		public string kodElem;
		/// <summary>
		/// Rows below a given row have an AdresPop that starts with that row's own path, which is
		/// how the leaf queries select a branch.
		/// </summary>
		public string adresPop;
		public DateTime? odDnia;
		public DateTime? doDnia;
		public int? lpPrez;
		public decimal? iloscEtatow;
		/// <summary>
		/// Dopisz and Modyfikuj do not write these two fields: they send the current login and the
		/// server clock instead. The fields are filled only when read from the database or set by
		/// Usun.
		/// </summary>
		public string oper;
		public DateTime? dataCzas;
		#endregion
		#region Stałe
		public static readonly DateTime NullData = Convert.ToDateTime("1-1-1753");
		public const int DlugoscSySlow = 3;
		/// <summary>
		/// Equals the width 7 to which the leaf queries pad KodElem with SPACE.
		/// </summary>
		public const int DlugoscKod = 7;
		#endregion
		#region Atrybuty statyczne
		/// <summary>
		/// Shared by all instances and static methods. SetBaza and SetUprawnienia must run before
		/// any method that queries, because those dereference baza and the writing ones also read
		/// upr.Login.
		/// </summary>
		static DostepBd baza;
		static Uprawnienia upr;
		#endregion
		#region Ustawianie atrybutów statycznych
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}
		#endregion
		#region Konstruktory
		public XSODef(int? okresO, int? nrDef, int? lpPoz, int? nrSegmPop, string sySlowPop, string kodPop, string sySlowSegm, string kodElem, string adresPop, DateTime? odDnia, DateTime? doDnia, int? lpPrez, decimal? iloscEtatow, string oper, DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.nrDef = nrDef;
			this.lpPoz = lpPoz;
			this.nrSegmPop = nrSegmPop;
			this.sySlowPop = sySlowPop;
			this.kodPop = kodPop;
			this.sySlowSegm = sySlowSegm;
			this.kodElem = kodElem;
			this.adresPop = adresPop;
			this.odDnia = odDnia;
			this.doDnia = doDnia;
			this.lpPrez = lpPrez;
			this.iloscEtatow = iloscEtatow;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		public XSODef()
		{
		}
		#endregion
		#region Metody statyczne klasy
		/// <summary>
		/// Fills a table named XSODef inside ds, which must not be null, then sets its primary key.
		/// The query selects lowercase names while the key lookup uses capitalised ones; this works
		/// because DataColumnCollection falls back to a case-insensitive match. The key lets
		/// callers use Rows.Find with the three values, and the table then rejects rows that
		/// duplicate a key.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, nrDef, lpPoz, nrSegmPop, sySlowPop, kodPop, sySlowSegm, kodElem, adresPop, odDnia, doDnia, lpPrez, iloscEtatow, oper, dataCzas from XSODef", "XSODef", ds);
			ds.Tables["XSODef"].PrimaryKey = new DataColumn[]{ds.Tables["XSODef"].Columns["OkresO"],
															  ds.Tables["XSODef"].Columns["NrDef"],
															  ds.Tables["XSODef"].Columns["LpPoz"]};
			return ds;
		}

		public static XSODef DajObiekt(int? okresO, int? nrDef, int? lpPoz)
		{
			// Each parameter is a value, DbType, size triple. A null key part becomes DBNull with
			// size 1, and because column = NULL is not true under default ANSI null handling, such
			// a call finds no row and returns null.
			DataTable dt = baza.PolDajDT_DA("select okresO, nrDef, lpPoz, nrSegmPop, sySlowPop, kodPop, sySlowSegm, kodElem, adresPop, odDnia, doDnia, lpPrez, iloscEtatow, oper, dataCzas from XSODef where OkresO=@0 AND NrDef=@1 AND LpPoz=@2", okresO==null?(object)DBNull.Value:okresO,
																																																							   		  DbType.Int16,
																																																							 		  okresO==null?1:2,
																																																							   		  nrDef==null?(object)DBNull.Value:nrDef,
																																																							   		  DbType.Int16,
																																																							 		  nrDef==null?1:2,
																																																							   		  lpPoz==null?(object)DBNull.Value:lpPoz,
																																																							   		  DbType.Int16,
																																																							 		  lpPoz==null?1:2
);
			XSODef wynik = null;
			// Returns null when nothing matches; otherwise only the first row is mapped.
			if (dt.Rows.Count > 0)
			{
				
				wynik = DataRow2XSODef(dt.Rows[0]);
			}
			return wynik;
		}

		public static Boolean CzyIstnieje(int? okresO, int? nrDef, int? lpPoz)
		{
		    // Reports whether at least one row has the key; as in DajObiekt, a null key part
		    // compares as NULL and yields false.
		    string sql = "select count(*) from XSODef where OkresO=@0 AND NrDef=@1 AND LpPoz=@2";
			return (int)(baza.PolDajInt(sql, okresO==null?(object)DBNull.Value:okresO,
										     DbType.Int16,
										     okresO==null?1:2,
										     nrDef==null?(object)DBNull.Value:nrDef,
										     DbType.Int16,
										     nrDef==null?1:2,
										     lpPoz==null?(object)DBNull.Value:lpPoz,
										     DbType.Int16,
										     lpPoz==null?1:2)) > 0; 
		}
		#endregion
		#region Metody klasy
		public Boolean Dopisz()
		{
			baza.PolBezW("insert into XSODef(OkresO, NrDef, LpPoz, NrSegmPop, SySlowPop, KodPop, SySlowSegm, KodElem, AdresPop, OdDnia, DoDnia, LpPrez, IloscEtatow, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, GetDate())", okresO==null?(object)DBNull.Value:okresO,
																																																																				  						 																				  						   DbType.Int16,
																																																																																																							okresO==null?1:2,
																																																																				  						 																			      nrDef==null?(object)DBNull.Value:nrDef,
																																																																				  						 																				  						   DbType.Int16,
																																																																																																							nrDef==null?1:2,
																																																																				  						 																			      lpPoz==null?(object)DBNull.Value:lpPoz,
																																																																				  						 																				  						   DbType.Int16,
																																																																																																							lpPoz==null?1:2,
																																																																				  						 																			      nrSegmPop==null?(object)DBNull.Value:nrSegmPop,
																																																																				  						 																				  						   DbType.Int16,
																																																																																																							nrSegmPop==null?1:2,
																																																																				  						 																			      sySlowPop==null?(object)DBNull.Value:sySlowPop,
																																																																				  						 																				  						   DbType.AnsiString,
																																																																				  						 																				  					 	   sySlowPop==null?1:sySlowPop.Length,
																																																																				  						 																			      kodPop==null?(object)DBNull.Value:kodPop,
																																																																				  						 																				  						   DbType.AnsiString,
																																																																				  						 																				  					 	   kodPop==null?1:kodPop.Length,
																																																																				  						 																			      sySlowSegm==null?(object)DBNull.Value:sySlowSegm,
																																																																				  						 																				  						   DbType.AnsiString,
																																																																				  						 																				  					 	   sySlowSegm==null?1:sySlowSegm.Length,
																																																																				  						 																			      kodElem==null?(object)DBNull.Value:kodElem,
																																																																				  						 																				  						   DbType.AnsiString,
																																																																				  						 																				  					 	   kodElem==null?1:kodElem.Length,
																																																																				  						 																			      adresPop==null?(object)DBNull.Value:adresPop,
																																																																				  						 																				  						   DbType.AnsiString,
																																																																				  						 																				  					 	   adresPop==null?1:adresPop.Length,
																																																																				  						 																			      odDnia==null?(object)DBNull.Value:odDnia,
																																																																				  						 																				  						   DbType.DateTime,
																																																																				  						 																				  						   odDnia==null?1:4,
																																																																				  						 																			      doDnia==null?(object)DBNull.Value:doDnia,
																																																																				  						 																				  						   DbType.DateTime,
																																																																				  						 																				  						   doDnia==null?1:4,
																																																																				  						 																			      lpPrez==null?(object)DBNull.Value:lpPrez,
																																																																				  						 																				  						   DbType.Int16,
																																																																																																							lpPrez==null?1:2,
																																																																				  						 																			      new DbParameterPacket(iloscEtatow==null?(object)DBNull.Value:iloscEtatow,10,2),
																																																																				  						 																				  						   DbType.Decimal,
																																																																				  						 																				  						   5,
																																																																				 						 																			      upr.Login,
																																																																				  						 																				  						   DbType.AnsiString,
																																																																				  						 																				  					 	   upr.Login.Length
);
			return true;
		}

		public Boolean Modyfikuj()
		{
			baza.PolBezW("update XSODef set OkresO=@0, NrDef=@1, LpPoz=@2, NrSegmPop=@3, SySlowPop=@4, KodPop=@5, SySlowSegm=@6, KodElem=@7, AdresPop=@8, OdDnia=@9, DoDnia=@10, LpPrez=@11, IloscEtatow=@12, Oper=@13, DataCzas=GetDate() where OkresO=@14 and NrDef=@15 and LpPoz=@16", okresO==null?(object)DBNull.Value:okresO,
																																																																				 					 																				   DbType.Int16,
																																																																																																					okresO==null?1:2,
																																																																				 					 					 	   nrDef==null?(object)DBNull.Value:nrDef,
																																																																				 					 					 						   DbType.Int16,
																																																																																																					nrDef==null?1:2,
																																																																				 					 					 	   lpPoz==null?(object)DBNull.Value:lpPoz,
																																																																				 					 					 						   DbType.Int16,
																																																																																																					lpPoz==null?1:2,
																																																																				 					 					 	   nrSegmPop==null?(object)DBNull.Value:nrSegmPop,
																																																																				 					 					 						   DbType.Int16,
																																																																																																					nrSegmPop==null?1:2,
																																																																				 					 					 	   sySlowPop==null?(object)DBNull.Value:sySlowPop,
																																																																				 					 					 						   DbType.AnsiString,
																																																																				 					 					 					   sySlowPop==null?1:sySlowPop.Length,
																																																																				 					 					 	   kodPop==null?(object)DBNull.Value:kodPop,
																																																																				 					 					 						   DbType.AnsiString,
																																																																				 					 					 					   kodPop==null?1:kodPop.Length,
																																																																				 					 					 	   sySlowSegm==null?(object)DBNull.Value:sySlowSegm,
																																																																				 					 					 						   DbType.AnsiString,
																																																																				 					 					 					   sySlowSegm==null?1:sySlowSegm.Length,
																																																																				 					 					 	   kodElem==null?(object)DBNull.Value:kodElem,
																																																																				 					 					 						   DbType.AnsiString,
																																																																				 					 					 					   kodElem==null?1:kodElem.Length,
																																																																				 					 					 	   adresPop==null?(object)DBNull.Value:adresPop,
																																																																				 					 					 						   DbType.AnsiString,
																																																																				 					 					 					   adresPop==null?1:adresPop.Length,
																																																																				 					 					 	   odDnia==null?(object)DBNull.Value:odDnia,
																																																																				 					 					 						   DbType.DateTime,
																																																																				 					 					 						   odDnia==null?1:4,
																																																																				 					 					 	   doDnia==null?(object)DBNull.Value:doDnia,
																																																																				 					 					 						   DbType.DateTime,
																																																																				 					 					 						   doDnia==null?1:4,
																																																																				 					 					 	   lpPrez==null?(object)DBNull.Value:lpPrez,
																																																																				 					 					 						   DbType.Int16,
																																																																																																					lpPrez==null?1:2,
																																																																				 					 					 	   new DbParameterPacket(iloscEtatow==null?(object)DBNull.Value:iloscEtatow,10,2),
																																																																				 					 					 						   DbType.Decimal,
																																																																				 					 					 						   5,
																																																																				 					 					 	   upr.Login,
																																																																				 					 					 						   DbType.AnsiString,
																																																																				 					 					 					   upr.Login.Length,
																																																																				 					 					 	   okresO==null?(object)DBNull.Value:okresO,
																																																																				 					 					 						   DbType.Int16,
																																																																																																					okresO==null?1:2,
																																																																				 					 					 	   nrDef==null?(object)DBNull.Value:nrDef,
																																																																				 					 					 						   DbType.Int16,
																																																																																																					nrDef==null?1:2,
																																																																				 					 					 	   lpPoz==null?(object)DBNull.Value:lpPoz,
																																																																				 					 					 						   DbType.Int16,
																																																																																																					lpPoz==null?1:2
);
			return true;
		}

		/// <summary>
		/// Stamps this row through Modyfikuj and then deletes it, so both statements commit or roll
		/// back together and the row carries the deleting login and time just before removal.
		/// </summary>
		public Boolean Usun()
		{
			baza.OtworzPolaczenie();
			// Only when OtworzTransakcje returns true does this method commit or roll back and
			// close the connection; otherwise it leaves them as it found them.
			Boolean tr=baza.OtworzTransakcje();
			// This refreshes only the in-memory object, since Modyfikuj writes upr.Login and
			// GetDate() on its own.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// The update must come before the delete: afterwards no row would remain to stamp.
				Modyfikuj();
				baza.PolBezW("delete from XSODef where OkresO=@0 and NrDef=@1 and LpPoz=@2 ", okresO==null?(object)DBNull.Value:okresO,
																							   DbType.Int16,
																							   okresO==null?1:2,
																							   nrDef==null?(object)DBNull.Value:nrDef,
																							   DbType.Int16,
																							   nrDef==null?1:2,
																							   lpPoz==null?(object)DBNull.Value:lpPoz,
																							   DbType.Int16,
																							   lpPoz==null?1:2);
				if (tr)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				// On any failure, a transaction owned here is rolled back, which also undoes the
				// stamp, and the exception goes back to the caller.
				if (tr)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}

		/// <summary>
		/// Converts each column value to text and parses it back, so DateTime and decimal parsing
		/// follow the current culture. Every column has its own try, so a missing column or an
		/// unparsable value leaves just that field null while the rest still load. For example, a
		/// row without an Oper column yields oper null. A null dr makes every field fail the same
		/// way and gives an all-null object, not null.
		/// </summary>
		public static XSODef DataRow2XSODef(DataRow dr)
		{
			try
			{
				XSODef x = new XSODef();
				try{x.okresO = !dr.IsNull("OkresO") ? int.Parse(dr["OkresO"].ToString()) : (int?)null;}catch{}
				try{x.nrDef = !dr.IsNull("NrDef") ? int.Parse(dr["NrDef"].ToString()) : (int?)null;}catch{}
				try{x.lpPoz = !dr.IsNull("LpPoz") ? int.Parse(dr["LpPoz"].ToString()) : (int?)null;}catch{}
				try{x.nrSegmPop = !dr.IsNull("NrSegmPop") ? int.Parse(dr["NrSegmPop"].ToString()) : (int?)null;}catch{}
				try{x.sySlowPop = dr.IsNull("SySlowPop") ? null : dr["SySlowPop"].ToString();}catch{}
				try{x.kodPop = dr.IsNull("KodPop") ? null : dr["KodPop"].ToString();}catch{}
				try{x.sySlowSegm = dr.IsNull("SySlowSegm") ? null : dr["SySlowSegm"].ToString();}catch{}
				try{x.kodElem = dr.IsNull("KodElem") ? null : dr["KodElem"].ToString();}catch{}
				try{x.adresPop = dr.IsNull("AdresPop") ? null : dr["AdresPop"].ToString();}catch{}
				try{x.odDnia = !dr.IsNull("OdDnia") ? DateTime.Parse(dr["OdDnia"].ToString()) : (DateTime?)null;}catch{}
				try{x.doDnia = !dr.IsNull("DoDnia") ? DateTime.Parse(dr["DoDnia"].ToString()) : (DateTime?)null;}catch{}
				try{x.lpPrez = !dr.IsNull("LpPrez") ? int.Parse(dr["LpPrez"].ToString()) : (int?)null;}catch{}
				try{x.iloscEtatow = !dr.IsNull("IloscEtatow") ? decimal.Parse(dr["IloscEtatow"].ToString()) : (decimal?)null;}catch{}
				try{x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();}catch{}
				try{x.dataCzas = !dr.IsNull("DataCzas") ? DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null;}catch{}
				return x;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Linear search for x's key, comparing the text of the three key cells with the fields'
		/// ToString. A null field and a DBNull cell both give an empty string, so they match each
		/// other, and a short 12 in the table matches an int 12 because both print as "12". Returns
		/// the row index, or -1 when x is null or nothing matches.
		/// </summary>
		public static int SzukajPozWDT(XSODef x, DataTable dt)
		{
			if (x != null)
			{
				int i;
				for (i = 0; i < dt.Rows.Count && 
							!(dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && 
							  dt.Rows[i]["NrDef"].ToString() == x.nrDef.ToString() && 
							  dt.Rows[i]["LpPoz"].ToString() == x.lpPoz.ToString()); i++);
				// The loop stops at a match or at Rows.Count, so reaching Rows.Count means no
				// match.
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			else
				return -1;
		}

		/// <summary>
		/// Returns the first row whose cell in nazwaKolumny has exactly the text wartKolumny,
		/// mapped through DataRow2XSODef. A null wartKolumny never matches, and an unknown column
		/// or a null table is caught and gives null, the same as a miss.
		/// </summary>
		public static XSODef SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				for (i = 0; i < dt.Rows.Count && 
							!(dt.Rows[i][nazwaKolumny].ToString() == wartKolumny); i++)
					;
				if (i != dt.Rows.Count)
					return DataRow2XSODef(dt.Rows[i]);
				else
					return null;
			}
			catch
			{
				return null;
			}
		}

		public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
		{
		    return null;
		}

		public Boolean I_SprawdzPoprawnosc(String klucz)
		{
		    return false;
		}

		public String I_PobierzOpis(String klucz)
		{
		    return "";
		}

		public String I_DajKlucz()
		{
		    return "";
		}
		
		/// <summary>
		/// Metoda sprawdza poprzedni użyty numer LpPoz w XSODef dla numeru definicji i numeru okresu podanych jako argumenty
		/// </summary>
		/// <param name="nrDef">Numer definicji modelu</param>
		/// <param name="okresO">Numer okresu</param>
		/// <returns>Numer kolejnego wolnego LpPoz</returns>
		public static int DajNumerKolejny(int nrDef, int okresO)
		{
			// If the query throws, the exception is swallowed and 0 remains, so the result is 1.
			// Gaps are not reused: with LpPoz 1, 2 and 5 present the result is 6.
			int poprzedniNumer = 0;
			try
			{
				poprzedniNumer = baza.PolDajInt("SELECT MAX(LpPoz) FROM XSODef WHERE okresO=@0 AND nrDef=@1", 
					okresO, DbType.Int16, 2,
					nrDef, DbType.Int16, 2);
			}
			catch { }
			return poprzedniNumer + 1;
		}

		/// <summary>
		/// Parses each trimmed comma-separated item as int and re-formats it, so the NOT IN text
		/// holds only integers. For " 3, 7 ,12" it returns "3, 7, 12". A null or empty list, an
		/// empty item as in "1,,2", or any non-number throws ArgumentException.
		/// </summary>
		private static string PrzygotujListeLiczb(string lista)
		{
			List<string> liczby = new List<string>();
			foreach (string element in (lista ?? String.Empty).Split(','))
			{
				int liczba;
				if (!int.TryParse(element.Trim(), out liczba))
					throw new ArgumentException("Nieprawidłowa lista numerów pozycji.", "lista");
				liczby.Add(liczba.ToString());
			}
			return String.Join(", ", liczby.ToArray());
		}
		
		/// <summary>
		/// Deletes every row of one model in one period whose LpPoz is not in listaLpPoz, stamping
		/// those rows first, with the same transaction ownership as Usun.
		/// </summary>
		public static void UsunWezlyNieNaLiscie(int nrDef, int okresO, string listaLpPoz)
		{
			baza.OtworzPolaczenie();
			Boolean tr=baza.OtworzTransakcje();
			try
			{
				// Validation runs after the transaction is opened, so a bad list goes through the
				// catch, rolls back an owned transaction and rethrows the ArgumentException.
				string listaBezpieczna = PrzygotujListeLiczb(listaLpPoz);
				// The update and the delete share the same WHERE, so exactly the rows about to be
				// deleted are stamped first.
				baza.PolBezW("update XSODef set Oper=@0, DataCzas=GETDATE() where okresO=@1 AND nrDef=@2 AND lpPoz NOT IN(" + listaBezpieczna + ")", 	upr.Login, DbType.String, upr.Login.Length,
																																					okresO, DbType.Int16, 2,
																																					nrDef, DbType.Int16, 2);			

				baza.PolBezW("DELETE FROM XSODef WHERE okresO=@0 AND nrDef=@1 AND lpPoz NOT IN(" + listaBezpieczna + ")", 	okresO, DbType.Int16, 2,
																														nrDef, DbType.Int16, 2);
				if (tr)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (tr)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
		}
		/// <summary>
		/// Stamps and then deletes all rows of one model in one period, with the same transaction
		/// ownership as Usun.
		/// </summary>
		public static void UsunDefinicjeDrzewa(int nrDef, int okresO)
		{
			baza.OtworzPolaczenie();
			Boolean tr=baza.OtworzTransakcje();
			try
			{
				baza.PolBezW("update XSODef set Oper=@0, DataCzas=GETDATE() WHERE okresO=@1 AND nrDef=@2", 	upr.Login, DbType.String, upr.Login.Length,
																															okresO, DbType.Int16, 2,
																															nrDef, DbType.Int16, 2);			

				baza.PolBezW("DELETE FROM XSODef WHERE okresO=@0 AND nrDef=@1", okresO, DbType.Int16, 2,
																					nrDef, DbType.Int16, 2);
				if (tr)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (tr)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
		}

		/// <summary>
		/// Lists the paths of a model's leaves, or of one branch's leaves when lpPoz is given. A
		/// row is a leaf when the self-join finds no row whose AdresPop equals that row's own path.
		/// </summary>
		public static string[] DajAdresyLisciGaleziModelu(int okresO, int nrDef, int? lpPoz)
		{
			// Wrapping KodElem in '|' makes LEN count its trailing spaces, which LEN alone leaves
			// out. For 'AB', LEN('|AB|') - 2 = 2, so SPACE(5) fills the code to 7 characters. With
			// @2 NULL every leaf of the model is returned; otherwise only the row with LpPoz @2
			// and rows whose AdresPop starts with its path qualify. If no row has LpPoz @2, the
			// subquery yields NULL, LIKE NULL is never true, and the result is empty.
			string zapytanieAdresyLisci = @"SELECT	Def.AdresPop + Def.SySlowSegm + Def.KodElem + SPACE(7 - (LEN('|' + Def.KodElem + '|') - 2))
FROM	XSODef Def
LEFT OUTER JOIN	XSODef Nast
	ON	Def.OkresO = Nast.OkresO
	AND	Def.NrDef = Nast.NrDef
	AND	Def.AdresPop + Def.SySlowSegm + Def.KodElem + SPACE(7 - (LEN('|' + Def.KodElem + '|') - 2)) = Nast.AdresPop
WHERE	Def.OkresO = @0
	AND	Def.NrDef = @1
	AND	(@2 IS NULL
		OR	Def.LpPoz = @2
		OR	Def.AdresPop LIKE (	
					SELECT	Wew.AdresPop + Wew.SySlowSegm + Wew.KodElem + SPACE(7 - (LEN('|' + Wew.KodElem + '|') - 2)) + '%'
					FROM	XSODef Wew
					WHERE	Wew.OkresO = @0
						AND	Wew.NrDef = @1
						AND	Wew.LpPoz = @2))
	AND Nast.LpPoz IS NULL";
			List<string> lisciAdresy = new List<string>();
			// An absent lpPoz goes as DBNull with size 1, which the @2 IS NULL test turns into
			// whole-model mode; using closes the reader even if reading fails.
			using (IDataReader idrLisciAdresy = baza.PolDajDataReader(zapytanieAdresyLisci, okresO, DbType.Int32, 4, nrDef, DbType.Int32, 4,
				lpPoz.HasValue ? (object)lpPoz.Value : DBNull.Value, DbType.Int32, lpPoz.HasValue ? 4 : 1))
			{
				while (idrLisciAdresy.Read())
					lisciAdresy.Add(idrLisciAdresy.GetString(0));
			}
			return lisciAdresy.ToArray();
		}

		/// <summary>
		/// Runs the same leaf search as DajAdresyLisciGaleziModelu but returns LpPoz values.
		/// GetInt16 requires the column to come back as a two-byte integer, which is then widened
		/// to int.
		/// </summary>
		public static int[] DajLiscieGaleziModelu(int okresO, int nrDef, int? lpPoz)
		{
			// Here the pad width comes from LEN(KodElem), which leaves out trailing spaces; for a
			// code without trailing spaces, such as 'AB', both leaf queries pad it to 7
			// characters.
			string sqlLinie = @"SELECT	Def.LpPoz
FROM	XSODef Def
LEFT OUTER JOIN	XSODef Nast
	ON	Def.OkresO = Nast.OkresO
	AND	Def.NrDef = Nast.NrDef
	AND	Def.AdresPop + Def.SySlowSegm + Def.KodElem + SPACE(7 - LEN(Def.KodElem)) = Nast.AdresPop
WHERE	Def.OkresO = @0
	AND	Def.NrDef = @1
	AND	(@2 IS NULL
		OR	Def.LpPoz = @2
		OR	Def.AdresPop LIKE (	
					SELECT	Wew.AdresPop + Wew.SySlowSegm + Wew.KodElem + SPACE(7 - LEN(Wew.KodElem)) + '%'
					FROM	XSODef Wew
					WHERE	Wew.OkresO = @0
						AND	Wew.NrDef = @1
						AND	Wew.LpPoz = @2))
	AND Nast.LpPoz IS NULL";
			List<int> lisci = new List<int>();
			using (IDataReader idrLisci = baza.PolDajDataReader(sqlLinie, okresO, DbType.Int32, 4, nrDef, DbType.Int32, 4,
				lpPoz.HasValue ? (object)lpPoz.Value : DBNull.Value, DbType.Int32, lpPoz.HasValue ? 4 : 1))
			{
				while (idrLisci.Read())
					lisci.Add((int)idrLisci.GetInt16(0));
			}
			return lisci.ToArray();
		}

		/// <summary>
		/// Works like DajWszystko but is limited to one period and model and ordered by NrSegmPop
		/// then LpPrez, so the table rows arrive grouped by NrSegmPop and in LpPrez order within
		/// each group.
		/// </summary>
		public static DataSet DajWszystkoDlaModeluPoNrSegmPopLpPrez(int okresO, int nrDef, DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, nrDef, lpPoz, nrSegmPop, sySlowPop, kodPop, sySlowSegm, kodElem, adresPop, odDnia, doDnia, lpPrez, iloscEtatow, oper, dataCzas from XSODef WHERE okresO=@0 AND nrDef=@1 ORDER BY nrSegmPop, lpPrez", "XSODef", ds, okresO, DbType.Int16, 2,  nrDef, DbType.Int16, 2);
			ds.Tables["XSODef"].PrimaryKey = new DataColumn[]{ds.Tables["XSODef"].Columns["OkresO"],
															  ds.Tables["XSODef"].Columns["NrDef"],
															  ds.Tables["XSODef"].Columns["LpPoz"]};
			return ds;
		}

		/// <summary>
		/// Copies every row of period popOkres into period okres, keeping NrDef, LpPoz and the
		/// other columns and stamping the login and server time. Oper comes from the upr argument,
		/// which hides the static field. Models in wykluczoneModele are skipped; an empty array
		/// copies all of them, and a null one throws NullReferenceException.
		/// </summary>
		public static int KopiujTabeleDoNowegoOkresu(Uprawnienia upr, int okres, int popOkres, short[] wykluczoneModele)
		{
			string doklejWykluczenie = String.Empty;
			if (wykluczoneModele.Length > 0)
			{
				// The values are formatted from shorts, so the clause holds only digits, minus
				// signs and separators; {3, 8} gives " AND t1.NrDef NOT IN ( 3, 8 )".
				string[] wykluczone = Array.ConvertAll(wykluczoneModele, delegate(short wejscie) { return wejscie.ToString(); });
				doklejWykluczenie = String.Format(" AND t1.NrDef NOT IN ( {0} )", String.Join(", ", wykluczone));
			}

			// @@ROWCOUNT right after the INSERT is the number of rows copied, and the method
			// returns it through PolDajInt.
			string polecenieXSO = @"INSERT INTO XSODef (OkresO, NrDef, LpPoz, NrSegmPop, SySlowPop, KodPop, SySlowSegm, KodElem, AdresPop, OdDnia, DoDnia, LpPrez, IloscEtatow, Oper, DataCzas)
 SELECT @0, t1.NrDef, t1.LpPoz, t1.NrSegmPop, t1.SySlowPop, t1.KodPop, t1.SySlowSegm, t1.KodElem, t1.AdresPop, t1.OdDnia, t1.DoDnia, t1.LpPrez, t1.IloscEtatow, @1, GETDATE()
 FROM XSODef t1
 WHERE t1.OkresO = @2" + doklejWykluczenie + ";SELECT @@ROWCOUNT;";

			return baza.PolDajInt(polecenieXSO, okres, DbType.Int16, 2, upr.Login,
				DbType.AnsiString, upr.Login.Length, popOkres, DbType.Int16, 2);
		}

		/// <summary>
		/// Metoda znajduje definicje na strukturze, które są oddzielnymi jednostkami organizacyjnymi, ale ich prezentacja znajduje się w oczekiwanej komórce w okresie
		/// </summary>
		/// <param name="nrDef">Numer definicji drzewa</param>
		/// <param name="okresO">Numer okresu</param>
		/// <param name="komorka">Komórka, której przynależność definiowana jest przez obecność ciągu "XSK:komorka:XST"</param>
		/// <returns>Obiekt definicji spełniającej podane kryteria</returns>
		public static XSODef DajObiektNrDefiSySlowSegmXSKiSySlowPopXSTdlaKomorki(int nrDef, int okresO, string komorka)
		{
			// Returns the first row with SySlowSegm 'XSK', SySlowPop 'XST' and KodElem equal to
			// komorka, or null. A null komorka throws at komorka.Length before the query runs.
			DataTable dt = baza.PolDajDT_DA("select okresO, nrDef, lpPoz, nrSegmPop, sySlowPop, kodPop, sySlowSegm, kodElem, adresPop, odDnia, doDnia, lpPrez, iloscEtatow, oper, dataCzas from XSODef where OkresO=@0 and NrDef=@1 and syslowsegm='XSK' and syslowpop='XST' and KodElem = @2",
				okresO, DbType.Int16, 2, nrDef, DbType.Int16, 2, komorka, DbType.String, komorka.Length);
			XSODef wynik = null;
			if (dt.Rows.Count > 0)
			{
				
				wynik = DataRow2XSODef(dt.Rows[0]);
			}
			return wynik;
		}

		#endregion
	}
}
