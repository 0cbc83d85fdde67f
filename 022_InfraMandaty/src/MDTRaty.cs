using System;
using Infra.Standardy;
using Infra.Bazy;
using System.Data;
using Infra.Bezpieczenstwo;
using System.Linq;
 

namespace Infra.Mandaty
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]    
    public class MDTRaty : IKlasaDziedzinowa
    {
        /// <summary>
        /// Metoda ustawia obiekt bazy dla opcji. 
        /// </summary>    
        /// <param name="baza1">Obiekt dostępu do bazy.</param>
        static public void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        static private DostepBd baza;

        /// <summary>
        /// Metoda ustawia uprawnienia dla opcji.
        /// </summary>
        /// <param name="upr1">Uprawnienia.</param>
        static public void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        static private Uprawnienia upr;

        public string nrDec;
        public Nullable<int> nrRaty;
        public Nullable<decimal> kwotaRaty;
        public Nullable<DateTime> dataRaty;
        public string oper;
        public Nullable<DateTime> dataCzas;
        

    //------------------------------------ Konstruktory --------------------------------------------------------

        /// <summary>
        /// Metoda tworzy nowy obiekt klasy MDTRaty.
        /// </summary>
        /// <param name="nrDec"></param>
        /// <param name="nrRaty"></param>
        /// <param name="kwotaRaty"></param>
        /// <param name="dataRaty"></param>
        /// <param name="oper"></param>
        /// <param name="dataCzas"></param>
        /// <returns>Nowy obiekt.</returns>        
        public MDTRaty(string nrDec, Nullable<Int32> nrRaty, Nullable<decimal> kwotaRaty, Nullable<DateTime> dataRaty, string oper, Nullable<DateTime> dataCzas)
        {
            this.nrDec = nrDec;
            this.nrRaty = nrRaty;
            this.kwotaRaty = kwotaRaty;
            this.dataRaty = dataRaty;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Metoda tworzy nowy obiekt klasy MDTRaty.
        /// </summary>
        public MDTRaty()
        {
        }

        /// <summary>
        /// Metoda odczytuje z bazy wszystkie dane z tabeli MDTRaty i wpisuje je do datasetu ds.
        /// </summary>
        /// <param name="ds">Dataset, do którego mają trafić dane.</param>
        /// <returns>Zwraca tak samo dataset ds - niezbędne dla odczytania danych przez klasę formularza.</returns>
        static public DataSet GetAll(DataSet ds)
        {
            baza.PolDajDS_DA("select nrDec, nrRaty, kwotaRaty, dataRaty, oper, dataCzas from MDTRaty",
                "MDTRaty", ds);
            // The primary key is set on (NrDec, NrRaty) so that the form can use Rows.Find and
            // detect duplicates on this pair.
            ds.Tables["MDTRaty"].PrimaryKey = new DataColumn[] { ds.Tables["MDTRaty"].Columns["NrDec"], 
				ds.Tables["MDTRaty"].Columns["NrRaty"]};
            return ds;
        }

        /// <summary>
        /// Metoda pobiera z bazy dane dotyczące obiektu klasy MDTRaty, określonego poprzez podane klucze (pola) i zwraca je w postaci nowego obiektu klasy MDTRaty.
        /// </summary>
        /// <param name="nrDec">Pole szukanego obiektu.</param>
        /// <param name="nrRaty">Pole szukanego obiektu.</param>
        /// <returns>Nowy obiekt wygenerowany na podstawie danych z bazy lub null.</returns>
        static public MDTRaty GetByKey(string nrDec, Nullable<Int32> nrRaty)
        {
			// Nulls are sent as DBNull. An "= NULL" comparison matches no row, so a null key part
			// always gives null here.
			DataTable dt = baza.PolDajDT_DA("select nrDec, nrRaty, kwotaRaty, dataRaty, oper, dataCzas from MDTRaty where NrDec=@0 AND NrRaty=@1", (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrRaty.HasValue ? DBNull.Value : (object)nrRaty, DbType.Int32, !nrRaty.HasValue ? 1 : 4);
			MDTRaty r = null;
			if (dt.Rows.Count > 0) r = DataRow2MDTRaty(dt.Rows[0]);
            return r;
        }

        /// <summary>
        /// Metoda sprawdza, czy istnieje w bazie obiekt klasy MDTRaty o podanych kluczach (polach) i zwraca true, jeśli istnieje, false - jeśli nie.
        /// </summary>
        /// <param name="nrDec">Pole szukanego obiektu.</param>
        /// <param name="nrRaty">Pole szukanego obiektu.</param>
        /// <returns>True, jeśli istnieje w bazie obiekt klasy MDTRaty o danych kluczach lub false.</returns>
        static public bool CzyIstnieje(string nrDec, Nullable<Int32> nrRaty)
        {
			// The same null rule as GetByKey applies: a null nrDec or nrRaty always gives false.
			int lr = baza.PolDajInt("select count(*) from MDTRaty where NrDec=@0 AND NrRaty=@1", (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrRaty.HasValue ? DBNull.Value : (object)nrRaty, DbType.Int32, !nrRaty.HasValue ? 1 : 4);
			return lr > 0;
        }

        /// <summary>
        /// Metoda dopisuje obiekt klasy MDTRaty do bazy. Używa do tego pól składowych obiektu.
        /// </summary>
        /// <returns>Zwraca true lub rzuca i propaguje wyjątek.</returns>
        public bool Dopisz()
        {
            // DataCzas is always set by the database clock through GetDate(), and Oper always
            // comes from the current login, so the object's own oper and dataCzas fields are
            // ignored. KwotaRaty is sent as decimal(10,2).
            baza.PolBezW("insert into MDTRaty(NrDec, NrRaty, KwotaRaty, DataRaty, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrRaty.HasValue ? DBNull.Value : (object)nrRaty, DbType.Int32, !nrRaty.HasValue ? 1 : 4, new DecimalParameter(!kwotaRaty.HasValue ? DBNull.Value : (object)kwotaRaty, 10, 2), DbType.Decimal, 5, !dataRaty.HasValue ? DBNull.Value : (object)dataRaty, DbType.DateTime, !dataRaty.HasValue ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// Metoda modyfikuje obiekt klasy MDTRaty w bazie.
        /// </summary>
        /// <returns>Zwraca true lub rzuca i propaguje wyjątek.</returns>
        public bool Update()
        {
            // The key columns are set from the same values they are matched on, so this update can
            // never move a row to another key. Changing nrDec or nrRaty therefore needs a delete
            // and a new insert.
            baza.PolBezW("update MDTRaty set NrDec=@0, NrRaty=@1, KwotaRaty=@2, DataRaty=@3, Oper=@4, DataCzas=GetDate() where NrDec=@5 and NrRaty=@6", (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrRaty.HasValue ? DBNull.Value : (object)nrRaty, DbType.Int32, !nrRaty.HasValue ? 1 : 4, new DecimalParameter(!kwotaRaty.HasValue ? DBNull.Value : (object)kwotaRaty, 10, 2), DbType.Decimal, 5, !dataRaty.HasValue ? DBNull.Value : (object)dataRaty, DbType.DateTime, !dataRaty.HasValue ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length, (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrRaty.HasValue ? DBNull.Value : (object)nrRaty, DbType.Int32, !nrRaty.HasValue ? 1 : 4);
            return true;
        }

        /// <summary>
        /// Metoda usuwa obiekt z bazy. Używa danych z pól składowych obiektu.
        /// </summary>
        /// <returns>Zwraca true lub rzuca i propaguje wyjątek.</returns>
        public bool Usun()
        {
            // The row is first updated so that Oper and DataCzas record who deleted it and when,
            // and then it is deleted. Both steps share one transaction, so they succeed or fail
            // together.
            baza.OtworzPolaczenie();
            bool mamTransakcje = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Update();
                baza.PolBezW("delete from MDTRaty where NrDec=@0 and NrRaty=@1 ", (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrRaty.HasValue ? DBNull.Value : (object)nrRaty, DbType.Int32, !nrRaty.HasValue ? 1 : 4);
                // The transaction is committed and the connection closed only when this method
                // opened the transaction. An outer caller that already owns a transaction keeps
                // control of it.
                if (mamTransakcje)
                {
                    //jeśli obiekt DostepBD.otworzPolaczenie otworzył transakcję, to niech ją zamknie
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (mamTransakcje)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrowing with "throw e" resets the stack trace to this line.
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Metoda służąca do tworzenia obiektu klasy MDTRaty na podstawie danych z wiersza tabeli.
        /// </summary>
        /// <param name="dr">Wiersz tabeli.</param>
        /// <returns>Zwraca nowy obiekt lub null i nie rzuca wyjątku w razie problemu.</returns>
        static public MDTRaty DataRow2MDTRaty(DataRow dr)
        {
            try
            {
                MDTRaty x = new MDTRaty();
                try
                {
                    x.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString();
                }
                catch
                {
                }
                try
                {
                    x.nrRaty = !dr.IsNull("NrRaty") ? (Int32?)Int32.Parse(dr["NrRaty"].ToString()) : null;
                }
                catch
                {
                }
                try
                {
                    x.kwotaRaty = !dr.IsNull("KwotaRaty") ? (decimal?)decimal.Parse(dr["KwotaRaty"].ToString()) : null;
                }
                catch
                {
                }
                try
                {
                    x.dataRaty = !dr.IsNull("DataRaty") ? (DateTime?)DateTime.Parse(dr["DataRaty"].ToString()) : null;
                }
                catch
                {
                }
                try
                {
                    x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch
                {
                }
                try
                {
                    x.dataCzas = !dr.IsNull("DataCzas") ? (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()) : null;
                }
                catch
                {
                }
                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Metoda szuka obiektu klasy MDTRaty, odpowiadającego obiektowi x, w tabeli dt. Jeśli znajdzie zgodny wiersz w tabeli (po kluczu), zwraca jego indeks.
        ///	</summary>
        ///	<param name="x">Obiekt do znalezienia w tabeli.</param>
        ///	<param name="dt">Tabela do przeszukania.</param>
        /// <returns>Indeks w tabeli wiersza, odpowiadającego podanemu obiektowi lub -1, jeśli takiego nie ma w tabeli.</returns>
        static public int FindIndexInTable(MDTRaty x, DataTable dt) 
        {
            if (x != null) 
			{
                int i;
				// Rows are compared as text on both key parts. x.nrDec must not be null, or
				// ToString throws.
				for(i = 0; (i < dt.Rows.Count && !(String.Equals(dt.Rows[i]["NrDec"].ToString(), x.nrDec.ToString()) && String.Equals(dt.Rows[i]["NrRaty"].ToString(), x.nrRaty.ToString()))); i++);
				if (i != dt.Rows.Count) return i; 
				return -1;
			}
            return -1;
        }

        /// <summary>
        /// Metoda szuka po wskazanej nazwie kolumny oraz wskazanej wartości w tabeli wiersza go reprezentującego i zwraca obiekt. 
        ///	</summary>
        ///	<param name="nazwaKolumny">Nazwa kolumny do przeszukania.</param>
        ///	<param name="wartKolumny">Szukana wartość kolumny.</param>
        ///	<param name="dt">Tabela do przeszukania.</param>
        /// <returns>Obiekt lub null.</returns>
        static public MDTRaty FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                // This is a text comparison against the column's ToString value. It returns the
                // first matching row, and null when there is no match or the column name is not
                // valid.
                for (i = 0; (i < dt.Rows.Count && (!String.Equals(dt.Rows[i][nazwaKolumny].ToString(), wartKolumny))); i++) ;
                if (i == dt.Rows.Count) 
                   return null;
                return DataRow2MDTRaty(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }
		
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// The IKlasaDziedzinowa members are stubs: no object, always invalid, and empty text.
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
 
		/// <summary>
		/// Loads the instalments of one decision in nrRaty order and shows how much of the
		/// decision's paid amount falls on each one. The order matters because payment is assigned
		/// to the earliest instalments first. nrDec must not be null, since its Length is read.
		/// </summary>
		static public DataSet GetAllForDecision(DataSet ds, string nrDec)
		{
			// The constant decimal column "Zaplacono" adds a writable Zaplacono column to the table. The
			// loop below fills it in, and it is never stored back to MDTRaty.
			baza.PolDajDS_DA("select nrDec, nrRaty, kwotaRaty, dataRaty, oper, dataCzas, cast(0 as decimal(10,2)) Zaplacono from MDTRaty where NrDec=@0 order by nrRaty",
				"MDTRaty", ds, nrDec, DbType.String, nrDec.Length);
			ds.Tables["MDTRaty"].PrimaryKey = new DataColumn[] { ds.Tables["MDTRaty"].Columns["NrDec"], 
				ds.Tables["MDTRaty"].Columns["NrRaty"]};
			// Relies on the decision existing: dec is dereferenced right away, with no null check.
			MDTDecyzje dec = MDTDecyzje.DajObiekt(nrDec);
			decimal poz = dec.Zaplacono();
			for (int j = 0; j < ds.Tables["MDTRaty"].Rows.Count; j++)
			{
				// Each instalment takes the smaller of what is left of the paid amount and its own
				// amount, in nrRaty order. Example: paid 150, instalments 100, 100, 100 give 100,
				// 50, 0.
				ds.Tables["MDTRaty"].Rows[j]["Zaplacono"] = Math.Max(0m, Math.Min(poz, (decimal)ds.Tables["MDTRaty"].Rows[j]["KwotaRaty"]));
				// The remainder is reduced by the full instalment amount, so it can go negative. A
				// negative remainder is shown as 0, so every row after the last covered one gets
				// 0.
				poz -= (decimal)ds.Tables["MDTRaty"].Rows[j]["KwotaRaty"];
			}
			return ds;
		}

		/// <summary>
		/// Returns the latest instalment due date on or before data for the decision. If there is
		/// none, or the query fails, it returns the current time instead, so callers cannot tell
		/// "no instalment yet" apart from a real date.
		/// </summary>
		static public DateTime DajDateRatyDoDaty(DateTime data, string nrDec)
		{
			try
			{
				DateTime d = baza.PolDajDateTime("SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE r.DataRaty<=@0 AND r.NrDec=@1", data, DbType.DateTime, 4, nrDec, DbType.String, nrDec.Length);
				return d;
			}
			catch
			{
				return DateTime.Now;
			}
		}

		/// <summary>
		/// Returns the sum of the instalments due on or before data. If no instalment matches, SUM
		/// gives NULL, parsing the empty text fails, and the method returns -1. The same -1 comes
		/// back on any other error, so callers must treat -1 as "no amount", not as a total.
		/// </summary>
		static public decimal DajKwoteRatDoDaty(DateTime data, string nrDec)
		{
			try
			{
				return decimal.Parse(baza.PolDajDT_DA("SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE r.DataRaty<=@0 AND r.NrDec=@1", data, DbType.DateTime, 4, nrDec, DbType.String, nrDec.Length).Rows[0][0].ToString());
			}
			catch
			{
				return -1;
			}
		}

		static public bool UsunRatyDecyzji(string nrDec)
		{
			baza.OtworzPolaczenie();
			bool mamTransakcje = baza.OtworzTransakcje();
			try
			{
				// Stamps Oper and DataCzas on every instalment of the decision before deleting
				// them all, in the same way as Usun. The method follows the same rule for
				// committing only a transaction it opened itself.
				baza.PolBezW("update MDTRaty set Oper=@0, DataCzas=GetDate() where NrDec=@1", 
					upr.Login, DbType.AnsiString, upr.Login.Length, (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length);
				baza.PolBezW("delete from MDTRaty where NrDec=@0", (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length);
				if (mamTransakcje) 
				{ //jeśli obiekt DostepBD.otworzPolaczenie otworzył transakcję, to niech ją zamknie
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} 
			catch (Exception e)
			{
				if (mamTransakcje) 
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}

		#region Napraw()
		/// <summary>
		/// Does nothing; the city-specific repair lives in NaprawSyralia.
		/// </summary>
		static public void Napraw()
		{
		}

		/// <summary>
		/// Runs only when the global parameter 50Miasto contains SYRALIA, in any letter case. It
		/// moves every stored due date on decisions, instalments, reminders, payment details and
		/// interest reminders onto the payment day that DajDatePlatnosci returns.
		/// </summary>
		static public void NaprawSyralia()
		{
			// This throws if the parameter 50Miasto does not exist, because its result is
			// dereferenced directly.
			if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("SYRALIA"))
			{
				Odsetki.CntrlOdsetki odsetki = new Odsetki.CntrlOdsetki(upr);
				OdsetkiWITD.CntrlOdsetkiWITD oditd = new OdsetkiWITD.CntrlOdsetkiWITD(upr);
				DSNaprawa ds = new DSNaprawa();
				MDTDecyzje.DajWszystko(ds);
				DebtDecisionRecord.GetAll(ds);
				MDTDecyzjeWITD.GetAll(ds);
				MDTRaty.GetAll(ds);
				MDTRatyW.DajWszystko(ds);
				MDTRatyWITD.DajWszystko(ds);
				MDTUpomnienia.DajWszystko(ds);
				MDTUpomnieniaW.DajWszystko(ds);
				MDTUpomnieniaWITD.DajWszystko(ds);
				MDTWplatySzczegoly.DajWszystko(ds);
				PaymentDetail.GetAll(ds);
				MDTWplatySzczegolyWITD.DajWszystko(ds);
				MDTUpomnieniaOdsetki.DajWszystko(ds);
				MDTUpomnieniaOdsetkiW.DajWszystko(ds);
				MDTUpomnieniaOdsetkiWITD.DajWszystko(ds);

				for (int i = 0; i < ds.MDTDecyzje.Count; i++)
				{
					MDTDecyzje d = MDTDecyzje.DataRow2MDTDecyzje(ds.MDTDecyzje[i]);
					bool czyzmiana = false;
					// Dates in year 1900 or earlier are skipped, so placeholder dates are never
					// moved.
					if (d.terminPlatnosci != null)
						if (d.terminPlatnosci.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.terminPlatnosci.Value, false);
							if (d.terminPlatnosci.Value != nowa) { d.terminPlatnosci = nowa; czyzmiana = true; } 
						}
					if (d.dataGITD != null)
						if (d.dataGITD.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.dataGITD.Value, false);
							if (d.dataGITD.Value != nowa) { d.dataGITD = nowa; czyzmiana = true; } 
						}
					if (d.dataSad != null)
						if (d.dataSad.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.dataSad.Value, false);
							if (d.dataSad.Value != nowa) { d.dataSad = nowa; czyzmiana = true; } 
						}
					// Only records that actually changed are written back, so running the repair a
					// second time saves nothing new.
					if (czyzmiana) d.Modyfikuj();
				}

				for (int i = 0; i < ds.MDTDecyzjeW.Count; i++)
				{
					DebtDecisionRecord d = DebtDecisionRecord.DataRow2MDTDecyzjeW(ds.MDTDecyzjeW[i]);
					bool czyzmiana = false;
					if (d.terminPlatnosci != null)
						if (d.terminPlatnosci.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.terminPlatnosci.Value, false);
							if (d.terminPlatnosci.Value != nowa) { d.terminPlatnosci = nowa; czyzmiana = true; } 
						}
					if (d.dataGITD != null)
						if (d.dataGITD.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.dataGITD.Value, false);
							if (d.dataGITD.Value != nowa) { d.dataGITD = nowa; czyzmiana = true; } 
						}
					if (d.dataSad != null)
						if (d.dataSad.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.dataSad.Value, false);
							if (d.dataSad.Value != nowa) { d.dataSad = nowa; czyzmiana = true; } 
						}
					if (czyzmiana) d.Modyfikuj();
				}

				for (int i = 0; i < ds.MDTDecyzjeWITD.Count; i++)
				{
					MDTDecyzjeWITD d = MDTDecyzjeWITD.DataRow2MDTDecyzjeWITD(ds.MDTDecyzjeWITD[i]);
					bool czyzmiana = false;
					if (d.terminPlatnosci != null)
						if (d.terminPlatnosci.Value.Year > 1900)
						{
							// WITD decisions use the WITD payment-day rule, while every other
							// table, including the WITD instalments and reminders below, uses the
							// standard rule.
							DateTime nowa = oditd.DajDatePlatnosci(d.terminPlatnosci.Value, false);
							if (d.terminPlatnosci.Value != nowa) { d.terminPlatnosci = nowa; czyzmiana = true; } 
						}
					if (d.dataGITD != null)
						if (d.dataGITD.Value.Year > 1900)
						{
							DateTime nowa = oditd.DajDatePlatnosci(d.dataGITD.Value, false);
							if (d.dataGITD.Value != nowa) { d.dataGITD = nowa; czyzmiana = true; } 
						}
					if (d.dataSad != null)
						if (d.dataSad.Value.Year > 1900)
						{
							DateTime nowa = oditd.DajDatePlatnosci(d.dataSad.Value, false);
							if (d.dataSad.Value != nowa) { d.dataSad = nowa; czyzmiana = true; } 
						}
					if (czyzmiana) d.Modyfikuj();
				}

				for (int i = 0; i < ds.MDTRaty.Count; i++)
				{
					MDTRaty d = MDTRaty.DataRow2MDTRaty(ds.MDTRaty[i]);
					if (d.dataRaty != null)
						if (d.dataRaty.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.dataRaty.Value, false);
							// MDTRaty.Update also overwrites Oper and DataCzas with the current
							// login and the database time.
							if (d.dataRaty.Value != nowa) { d.dataRaty = nowa; d.Update(); } 
						}
				}

				for (int i = 0; i < ds.MDTRatyW.Count; i++)
				{
					MDTRatyW d = MDTRatyW.DataRow2MDTRatyW(ds.MDTRatyW[i]);
					if (d.dataRaty != null)
						if (d.dataRaty.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.dataRaty.Value, false);
							if (d.dataRaty.Value != nowa) { d.dataRaty = nowa; d.Modyfikuj(); } 
						}
				}

				for (int i = 0; i < ds.MDTRatyWITD.Count; i++)
				{
					MDTRatyWITD d = MDTRatyWITD.DataRow2MDTRatyWITD(ds.MDTRatyWITD[i]);
					if (d.dataRaty != null)
						if (d.dataRaty.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.dataRaty.Value, false);
							if (d.dataRaty.Value != nowa) { d.dataRaty = nowa; d.Modyfikuj(); } 
						}
				}

				for (int i = 0; i < ds.MDTUpomnienia.Count; i++)
				{
					MDTUpomnienia d = MDTUpomnienia.DataRow2MDTUpomnienia(ds.MDTUpomnienia[i]);
					if (d.dataPlat != null)
						if (d.dataPlat.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.dataPlat.Value, false);
							if (d.dataPlat.Value != nowa) { d.dataPlat = nowa; d.Modyfikuj(); } 
						}
				}

				for (int i = 0; i < ds.MDTUpomnieniaW.Count; i++)
				{
					MDTUpomnieniaW d = MDTUpomnieniaW.DataRow2MDTUpomnieniaW(ds.MDTUpomnieniaW[i]);
					if (d.dataPlat != null)
						if (d.dataPlat.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.dataPlat.Value, false);
							if (d.dataPlat.Value != nowa) { d.dataPlat = nowa; d.Modyfikuj(); } 
						}
				}

				for (int i = 0; i < ds.MDTUpomnieniaWITD.Count; i++)
				{
					MDTUpomnieniaWITD d = MDTUpomnieniaWITD.DataRow2MDTUpomnieniaWITD(ds.MDTUpomnieniaWITD[i]);
					if (d.dataPlat != null)
						if (d.dataPlat.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.dataPlat.Value, false);
							if (d.dataPlat.Value != nowa) { d.dataPlat = nowa; d.Modyfikuj(); } 
						}
				}

				for (int i = 0; i < ds.MDTWplatySzczegoly.Count; i++)
				{
					MDTWplatySzczegoly d = MDTWplatySzczegoly.DataRow2MDTWplatySzczegoly(ds.MDTWplatySzczegoly[i]);
					if (d.terminPlatnosci != null)
						if (d.terminPlatnosci.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.terminPlatnosci.Value, false);
							if (d.terminPlatnosci.Value != nowa) { d.terminPlatnosci = nowa; d.Modyfikuj(); } 
						}
				}

				for (int i = 0; i < ds.MDTWplatySzczegolyW.Count; i++)
				{
					PaymentDetail d = PaymentDetail.DataRow2MDTWplatySzczegolyW(ds.MDTWplatySzczegolyW[i]);
					if (d.terminPlatnosci != null)
						if (d.terminPlatnosci.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.terminPlatnosci.Value, false);
							if (d.terminPlatnosci.Value != nowa){ d.terminPlatnosci = nowa; d.Update(); } 
						}
				}

				for (int i = 0; i < ds.MDTWplatySzczegolyWITD.Count; i++)
				{
					MDTWplatySzczegolyWITD d = MDTWplatySzczegolyWITD.DataRow2MDTWplatySzczegolyWITD(ds.MDTWplatySzczegolyWITD[i]);
					if (d.terminPlatnosci != null)
						if (d.terminPlatnosci.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.terminPlatnosci.Value, false);
							if (d.terminPlatnosci.Value != nowa) { d.terminPlatnosci = nowa; d.Modyfikuj(); } 
						}
				}

				for (int i = 0; i < ds.MDTUpomnieniaOdsetki.Count; i++)
				{
					MDTUpomnieniaOdsetki d = MDTUpomnieniaOdsetki.DataRow2MDTUpomnieniaOdsetki(ds.MDTUpomnieniaOdsetki[i]);
					if (d.terminPlatnosci != null)
						if (d.terminPlatnosci.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.terminPlatnosci.Value, false);
							if (d.terminPlatnosci.Value != nowa) { d.terminPlatnosci = nowa; d.Modyfikuj(); } 
						}
				}

				for (int i = 0; i < ds.MDTUpomnieniaOdsetkiW.Count; i++)
				{
					MDTUpomnieniaOdsetkiW d = MDTUpomnieniaOdsetkiW.DataRow2MDTUpomnieniaOdsetkiW(ds.MDTUpomnieniaOdsetkiW[i]);
					if (d.terminPlatnosci != null)
						if (d.terminPlatnosci.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.terminPlatnosci.Value, false);
							if (d.terminPlatnosci.Value != nowa) { d.terminPlatnosci = nowa; d.Modyfikuj(); } 
						}
				}

				for (int i = 0; i < ds.MDTUpomnieniaOdsetkiWITD.Count; i++)
				{
					MDTUpomnieniaOdsetkiWITD d = MDTUpomnieniaOdsetkiWITD.DataRow2MDTUpomnieniaOdsetkiWITD(ds.MDTUpomnieniaOdsetkiWITD[i]);
					if (d.terminPlatnosci != null)
						if (d.terminPlatnosci.Value.Year > 1900)
						{
							DateTime nowa = odsetki.DajDatePlatnosci(d.terminPlatnosci.Value, false);
							if (d.terminPlatnosci.Value != nowa) { d.terminPlatnosci = nowa; d.Modyfikuj(); } 
						}
				}
			}
		}
		#endregion

	}
}
