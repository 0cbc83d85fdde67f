/*
 * Maps rows of the MDTUpomnieniaW table, which holds reminders tied to a decision by NrDec, to and
 * from objects of this class, and runs the reads, writes and print queries for them. Every data
 * method goes through the static baza and upr fields, so SetBaza and SetUprawnienia must be called
 * before any of them. Reads either fill a caller-supplied DataSet under the table name
 * MDTUpomnieniaW or turn a single DataRow into an object through DataRow2MDTUpomnieniaW. Writes
 * stamp Oper with the current login and DataCzas with the server time, whatever those fields hold
 * on the object.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System;
using System.Data;
using System.Linq;

namespace Infra.Mandaty
{
	[InitDb("MDTUpomnieniaW", "Infra.Mandaty-MDTUpomnieniaW")]
	[InitUpr("Infra.Mandaty-MDTUpomnieniaW")]
	public class MDTUpomnieniaW : IKlasaDziedzinowa
	{
		/// <summary>
		/// reminder number, the key: every lookup, update and delete matches rows on it, and the
		/// DataSet methods set it as the table's primary key
		/// </summary>
		public String nrUpomnienia;
		public DateTime? dataWyst;
		public DateTime? dataOtrz;
		public DateTime? dataPlat;
		public String nrDec;
		/// <summary>
		/// sent as a decimal parameter with precision 10 and scale 2
		/// </summary>
		public decimal? koszt;
		public Boolean? aktywne;
		/// <summary>
		/// Dopisz and Modyfikuj ignore this field and the next one; the database stores upr.Login
		/// and GetDate() instead
		/// </summary>
		public String oper;
		public DateTime? dataCzas;

		/// <summary>
		/// shared by all instances and set once through SetBaza; a call to any data method before
		/// that fails on a null reference
		/// </summary>
		private static DostepBd baza;
		private static Uprawnienia upr;

		// konstruktor klasy
		public MDTUpomnieniaW(String nrUpomnienia, DateTime? dataWyst, DateTime? dataOtrz, DateTime? dataPlat, String nrDec, decimal? koszt, Boolean? aktywne, String oper, DateTime? dataCzas)
		{
			this.nrUpomnienia = nrUpomnienia;
			this.dataWyst = dataWyst;
			this.dataOtrz = dataOtrz;
			this.dataPlat = dataPlat;
			this.nrDec = nrDec;
			this.koszt = koszt;
			this.aktywne = aktywne;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		// konstruktor klasy
		public MDTUpomnieniaW()
		{
		}

		// Operacje CRUD nad DataSetem

		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnieniaW", "MDTUpomnieniaW", ds);
			// the column lookup by name falls back to a case-insensitive match, so "NrUpomnienia"
			// finds the selected "nrUpomnienia"; the key lets callers use Rows.Find, and setting
			// it throws if the table already holds duplicate numbers
			ds.Tables["MDTUpomnieniaW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnieniaW"].Columns["NrUpomnienia"] };
			return ds;
		}

		// Operacje CRUD pojedynczego rekordu (brak CRUD na zbiorze)

		public static MDTUpomnieniaW DajObiekt(String nrUpomnienia)
		{
			// a null number is sent as DBNull with size 1, and "= NULL" matches no row, so the
			// result is then null
			DataTable dt = baza.PolDajDT_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnieniaW where NrUpomnienia=@0", (nrUpomnienia != null ? (object)nrUpomnienia : DBNull.Value), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length));
			// only the first row is converted; no match gives null
			MDTUpomnieniaW x = null; if (dt.Rows.Count > 0) x = DataRow2MDTUpomnieniaW(dt.Rows[0]);
			return x;
		}

		// sprawdza czy w bazie istnieje upomnienie o zadanym numerze
		public static bool CzyIstnieje(String nrUpomnienia)
		{
			// true when at least one row has this number; uses the same null handling as DajObiekt
			return baza.PolDajInt("select count(*) from MDTUpomnieniaW where NrUpomnienia=@0", (nrUpomnienia != null ? (object)nrUpomnienia : DBNull.Value), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length)) > 0;
		}

		// metoda dopisuje do bazy zadany obiekt klasy
		public bool Dopisz()
		{
			// string sizes are the current lengths (1 for null), dates use size 4; DataCzas comes
			// from the server's GetDate(), so it does not depend on the client clock
			baza.PolBezW("insert into MDTUpomnieniaW(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())", (nrUpomnienia != null ? (object)nrUpomnienia : DBNull.Value), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), (dataWyst.HasValue ? (object)dataWyst : DBNull.Value), DbType.DateTime, (dataWyst.HasValue ? 4 : 1), (dataOtrz.HasValue ? (object)dataOtrz : DBNull.Value), DbType.DateTime, (dataOtrz.HasValue ? 4 : 1), (dataPlat.HasValue ? (object)dataPlat : DBNull.Value), DbType.DateTime, (dataPlat.HasValue ? 4 : 1), (nrDec != null ? (object)nrDec : DBNull.Value), DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), new DecimalParameter(koszt.HasValue ? (object)koszt : DBNull.Value, 10, 2), DbType.Decimal, 5, (aktywne.HasValue ? (object)aktywne : DBNull.Value), DbType.Boolean, (aktywne.HasValue ? 1 : 1), upr.Login, DbType.AnsiString, upr.Login.Length);
			// returns true once PolBezW returns; any failure surfaces as an exception from that
			// call
			return true;
		}

		// metoda modyfikuje wiersz w bazie zgodnie z wartosciami zadanego obiektu
		public bool Modyfikuj()
		{
			// the WHERE uses the same nrUpomnienia as the SET, so this cannot renumber a reminder:
			// @0 and @8 carry the same value and the row keeps its key
			baza.PolBezW("update MDTUpomnieniaW set NrUpomnienia=@0, DataWyst=@1, DataOtrz=@2, DataPlat=@3, NrDec=@4, Koszt=@5, Aktywne=@6, Oper=@7, DataCzas=GetDate() where NrUpomnienia=@8", (nrUpomnienia != null ? (object)nrUpomnienia : DBNull.Value), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), (dataWyst.HasValue ? (object)dataWyst : DBNull.Value), DbType.DateTime, (dataWyst.HasValue ? 4 : 1), (dataOtrz.HasValue ? (object)dataOtrz : DBNull.Value), DbType.DateTime, (dataOtrz.HasValue ? 4 : 1), (dataPlat.HasValue ? (object)dataPlat : DBNull.Value), DbType.DateTime, (dataPlat.HasValue ? 4 : 1), (nrDec != null ? (object)nrDec : DBNull.Value), DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), new DecimalParameter(koszt.HasValue ? (object)koszt : DBNull.Value, 10, 2), DbType.Decimal, 5, (aktywne.HasValue ? (object)aktywne : DBNull.Value), DbType.Boolean, (aktywne.HasValue ? 1 : 1), upr.Login, DbType.AnsiString, upr.Login.Length, (nrUpomnienia != null ? (object)nrUpomnienia : DBNull.Value), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length));
			return true;
		}

		// usuwa z bazy obiekt klasy
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// when an outer caller already holds a transaction this returns false, and the commit
			// or rollback below is left to that caller
			bool czyOtworzonoTransakcje = baza.OtworzTransakcje(); // otwieram transakcje jesli nikt jeszcze nie otworzyl
			// the in-memory stamps are set for the caller's view of the object; the database
			// values come from Modyfikuj, which writes upr.Login and GetDate()
			oper = upr.Login; dataCzas = DateTime.Now;
			try
			{
				// the row is first rewritten with the current login and server time, and then
				// deleted in the same transaction, so both steps take effect or neither does
				Modyfikuj();
				baza.PolBezW("delete from MDTUpomnieniaW where NrUpomnienia=@0 ", (nrUpomnienia != null ? (object)nrUpomnienia : DBNull.Value), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length));
				if (czyOtworzonoTransakcje) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
			}
			catch (Exception ex)
			{
				// rolls back only a transaction this method opened, then rethrows so the caller
				// still sees the failure
				if (czyOtworzonoTransakcje) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
				throw ex;
			}
			return true;
		}

		// konwertuje wiersz do obiektu klasy
		public static MDTUpomnieniaW DataRow2MDTUpomnieniaW(DataRow dr)
		{
			try
			{
				// each field below is read in its own try block, so a value that fails to parse
				// leaves only that field null and the rest still get filled
				MDTUpomnieniaW x = new MDTUpomnieniaW();

				try
				{
					x.nrUpomnienia = dr.IsNull("NrUpomnienia") ? null : dr["NrUpomnienia"].ToString();
				}
				catch { }
				try
				{
					// DB nulls become empty nullables; other values go through ToString and Parse
					// under the current culture
					x.dataWyst = dr.IsNull("DataWyst") ? new DateTime?() : DateTime.Parse(dr["DataWyst"].ToString());
				}
				catch { }
				try
				{
					x.dataOtrz = dr.IsNull("DataOtrz") ? new DateTime?() : DateTime.Parse(dr["DataOtrz"].ToString());
				}
				catch { }
				try
				{
					x.dataPlat = dr.IsNull("DataPlat") ? new DateTime?() : DateTime.Parse(dr["DataPlat"].ToString());
				}
				catch { }
				try
				{
					x.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString();
				}
				catch { }
				try
				{
					x.koszt = dr.IsNull("Koszt") ? new decimal?() : decimal.Parse(dr["Koszt"].ToString());
				}
				catch { }
				try
				{
					// a bit column converts through ToString to "True" or "False", which
					// Boolean.Parse accepts
					x.aktywne = dr.IsNull("Aktywne") ? new Boolean?() : Boolean.Parse(dr["Aktywne"].ToString());
				}
				catch { }
				try
				{
					x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
				}
				catch { }
				try
				{
					x.dataCzas = dr.IsNull("DataCzas") ? new DateTime?() : DateTime.Parse(dr["DataCzas"].ToString());
				}
				catch { }

				return x;
			}
			catch
			{
				// reached only if something outside the per-field blocks throws
				return null;
			}

		} // MDTUpomnieniaW DataRow2MDTUpomnieniaW(DataRow dr)

		// szuka pozycji w podanej tablicy wiersz
		public static int SzukajPozWDT(MDTUpomnieniaW x, DataTable dt)
		{
			// a linear scan by reminder number, giving the row index or -1; e.g. rows "U1","U2"
			// with x.nrUpomnienia "U2" give 1
			if (x == null) return -1;
			int i = 0;
			// ToString never returns null, so an x with a null number never matches and the result
			// is -1
			for (; i < dt.Rows.Count && dt.Rows[i]["NrUpomnienia"].ToString() != x.nrUpomnienia; i++) ;
			if (i == dt.Rows.Count) return -1;
			else return i;

		} // int SzukajPozWDT(...)

		// szuka wiersza we wskazanej tablicy danych pasujacego laczna wartoscia do kolumny
		public static MDTUpomnieniaW SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				// compares the column's text form with wartKolumny; the first matching row is
				// converted, and a missing column or null table is caught and gives null
				for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
				if (i == dt.Rows.Count) return null;
				else return DataRow2MDTUpomnieniaW(dt.Rows[i]);
			}
			catch { return null; }

		} // MDTUpomnieniaW SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)

		// ---------------- Implementacja IKlasaDziedzinowa ------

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

		public static void SetBaza(DostepBd baza1)
		{
			// all later queries of every instance use this connection object
			MDTUpomnieniaW.baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			// the Login of this object is written into Oper on every insert, update and
			// deactivation
			MDTUpomnieniaW.upr = upr1;
		}



		public static bool CzySaUpomnienia(string nrDec, string nrUpomnienia)
		{
			// true when the decision has any reminder other than the one given; both arguments
			// must be non-null because their Length is read
			return baza.PolDajInt("select count(*) from MDTUpomnieniaW where NrDec=@0 "
					+ "AND NrUpomnienia<>@1", nrDec, DbType.String, nrDec.Length, nrUpomnienia, DbType.String, nrUpomnienia.Length) > 0;
		}

		public void DezaktywujInneUpomnienia()
		{
			// sets Aktywne to 0 on every other reminder of this object's decision and stamps them
			// with the login and server time; this reminder's own row is not touched
			baza.PolBezW("Update MDTUpomnieniaW set Aktywne=0, DataCzas=GetDate(), Oper=@0 where NrDec=@1 "
					+ "AND NrUpomnienia<>@2", upr.Login, DbType.String, upr.Login.Length, nrDec, DbType.String, nrDec.Length, nrUpomnienia, DbType.String, nrUpomnienia.Length);
		}

		public static MDTUpomnieniaW DajAktywneUpomnienieDoDaty(string nrDec, DateTime dataDo)
		{
			// active reminders of the decision issued on or before dataDo; with no ORDER BY, when
			// several match, the one converted depends on the row order the database returns
			DataTable dt = baza.PolDajDT_DA("select * from MDTUpomnieniaW where nrDec=@0 "
				+ "and dataWyst<=@1 and aktywne=1", nrDec, DbType.String, nrDec.Length, dataDo, DbType.DateTime, 4);

			if (dt.Rows.Count > 0)
				return DataRow2MDTUpomnieniaW(dt.Rows[0]);
			else
				return null;
		}

		public static decimal DajSumeKosztowUpomnienia(string nrDec)
		{
			// SUM over no rows is NULL, and COALESCE turns that into 0, so the query always gives
			// one row; e.g. costs 10.50 and 5.00 give 15.50
			DataTable dt = baza.PolDajDT_DA("select COALESCE(SUM(Koszt), 0) "
				+ "from MDTUpomnieniaW where nrDec=@0", nrDec, DbType.String, nrDec.Length);

			if (dt.Rows.Count > 0)
				return decimal.Parse(dt.Rows[0][0].ToString());
			else
				return 0;
		}

		public static MDTUpomnieniaW DajAktywneUpomnienie(string nrDec)
		{
			// same as DajAktywneUpomnienieDoDaty without the date limit; again only the first
			// returned row is used
			DataTable dt = baza.PolDajDT_DA("select * from MDTUpomnieniaW where nrDec=@0 "
				+ "and aktywne=1", nrDec, DbType.String, nrDec.Length);

			if (dt.Rows.Count > 0)
				return DataRow2MDTUpomnieniaW(dt.Rows[0]);
			else
				return null;
		}

		public static void DajPojedynczeUpomnienieWydruk(DSMDTUpomnieniaWWydruk ds, string nrUpomnienia)
		{
            // put into the query as a literal column TekstKol, so the print layout gets this text
            // alongside the row
            String odsetkiZa = "Odsetki za zwłokę z tytułu niezapłacenia należności w terminie naliczane na dzień ";
			// produces one print row for the reminder @1: text parameters from MDTParGlob by
			// SyParam, the creditor address from the active XFirmaCechy row of period @0, and the
			// debtor name and address through the reminder's decision
			baza.PolDajDS_DA("select (select TekstParam from MDTParGlob where SyParam='10Wierz1') WierzL1, \r\n"
			+ "\t(select TekstParam from MDTParGlob where SyParam='20Wierz2') WierzL2,\r\n"
			+ "    (select TekstParam from MDTParGlob where SyParam='30Tresc') Tresc, \r\n"
			+ "    (select TekstParam from MDTParGlob where SyParam='40BankUpom') Bank,\r\n"
			+ "    (select TekstParam from MDTParGlob where SyParam='50OstrzUp') Ostrz,\r\n"
			+ "    (select TekstParam from MDTParGlob where SyParam='50TermPlatUp') TermPlat,\r\n"
			+ "    (select d.NrKonta from MDTDecyzjeW d where d.NrDec=up.NrDec) NrKonta,\r\n"
			+ "\t(select KodPoczt from XFirmaCechy where Aktywny=1 and OkresO=@0) KodPocztWierz,\r\n"
			+ "\t(select m.NMiasta from XFirmaCechy f, XSlMiast m where m.NrMiasta=f.IdMiejscowosc and f.Aktywny=1 and f.OkresO=@0) MiastoWierz,\r\n"
			+ "\t(select Ulica from XFirmaCechy where Aktywny=1 and OkresO=@0) UlicaWierz,\r\n"
			+ "\t(select NrDomu from XFirmaCechy where Aktywny=1 and OkresO=@0) NrDomuWierz,\r\n"
			+ "\t(select NrLokalu from XFirmaCechy where Aktywny=1 and OkresO=@0) NrLokaluWierz,\r\n"
			+ "\tup.NrUpomnienia,\r\n"
			+ "\tup.DataWyst,\r\n"
			+ "    (select dl.Nz1+' '+dl.Nz2+' '+dl.Nz3 from GetMDTDluznicyW dl, MDTDecyzjeW de where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) NzSkrDluz,\r\n"
			+ "\t(select dl.Kod from GetMDTDluznicyW dl, MDTDecyzjeW de where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) KodPocztDluz,\r\n"
			+ "\t(select m.NMiasta from MDTDecyzjeW de, GetMDTDluznicyW dl LEFT OUTER JOIN XSlMiast m ON m.NrMiasta=dl.NrMiasta where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) MiastoDluz,\r\n"
			+ "\t(select (CASE dl.Ulica WHEN '' \r\n"
			+ "        THEN (select mi.nmiasta from XSlMiast mi where mi.NrMiasta=dl.NrMiasta)\r\n"
			+ "        ELSE dl.Ulica END) +' '+dl.NrDomu+(CASE dl.NrLokalu WHEN '' THEN '' ELSE '/'+dl.NrLokalu END) from GetMDTDluznicyW dl, MDTDecyzjeW de where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) UlicaDluz,\r\n"
			+ "\t(select case \r\n"
			+ "\t\twhen ec.nrDecGITD<>'' then nrDecGITD\r\n"
			+ "\t\telse ec.NrDec\r\n"
			+ "\t\tend NrDec from MDTDecyzjeW ec where ec.NrDec=up.NrDec) NrDec,\r\n"
			+ "\t(select case \r\n"
			+ "\t\twhen ec.nrDecGITD<>'' then dataRozstGITD\r\n"
			+ "\t\telse ec.DataWystawienia\r\n"
			+ "\t\tend NrDec from MDTDecyzjeW ec where ec.NrDec=up.NrDec) DataWystawienia,\r\n"
			+ "\tup.Koszt,\r\n"
			+ "\t(select \r\n"
			+ "\t\t(case \r\n"
			+ "\t\t\twhen ec.WskGITD=0 and ec.WskSad=0 and ec.WskRaty=0 then ec.KwotaDecyzji\r\n"
			+ "\t\t\twhen ec.WskGITD=1 and ec.WskSad=0 and ec.WskRaty=0 then ec.KwotaGITD\r\n"
			+ "\t\t\twhen ec.WskSad=1 and ec.WskRaty=0 then KwotaSad\r\n"
			+ "\t\t\twhen ec.WskRaty=1 then KwotaRaty\r\n"
			+ "\t\t\tend) \r\n"
			+ "\t\t- ISNULL((select SUM(w.Kwota) from MDTWplatyW w where ec.NrDec=w.NrDec), 0)  KwotaDec\r\n"
			+ "\t\tfrom MDTDecyzjeW ec where ec.NrDec=up.NrDec) KwotaDec,\r\n"
			+ "    (select (CASE dl.Poczta WHEN '' THEN m.NMiasta ELSE dl.Poczta END) from MDTDecyzjeW de, GetMDTDluznicyW dl LEFT OUTER JOIN XSlMiast m ON m.NrMiasta=dl.NrMiasta where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) PocztaDluz,\r\n"
			+ "    COALESCE((select sum(Odsetki) from MDTUpomnieniaOdsetkiW uo where uo.NrUpomnienia=up.nrUpomnienia), 0) Odsetki,\r\n"
			+ "    case(par.TekstParam) when 'P' then 'P - Podatkowe' when 'O' then 'O - Obniżone podatkowe' when 'U' then 'U - Ustawowe' when 'M' then 'M - Maksymalne' when 'W' then 'W - Wewnętrzne' when 'H' then 'H - Handlowe' else '' end TypOdsetek,\r\n"
			+ "\txOds.Stawka,\r\n"
			+ "    (select TekstParam from MDTParGlob where SyParam='60OstrzUpO') OstrzOds,\r\n"
			+ "    (select TekstParam from MDTParGlob where SyParam='10NumWITD') NrWITD,\r\n"
			+ "    (select TekstParam from MDTParGlob where SyParam='20NumTel') NrTel,\r\n"
			+ "'"+odsetkiZa+"' TekstKol\r\n"
			+ "from MDTUpomnieniaW up LEFT OUTER JOIN MDTParGlob par ON SyParam='100Odsetki' \r\n"
			+ "\tLEFT OUTER JOIN XSlOdsetek xOds\r\n"
			+ "\t\tON DataOd<DATEADD(dd,1,(select case \r\n"
			+ "\t\t\t\t\t\twhen ec.nrDecGITD<>'' then dataRozstGITD\r\n"
			+ "\t\t\t\t\t\telse ec.DataWystawienia\r\n"
			+ "\t\t\t\t\t\tend NrDec \r\n"
			+ "\t\t\t\t\tfrom MDTDecyzjeW ec where ec.NrDec=up.NrDec)) \r\n"
			+ "\t\tand DataOd>=(select top(1) DataOd from XSlOdsetek \r\n"
			+ "\t\t\t\t\t\twhere DataOd<DATEADD(dd,1,(select case \r\n"
			+ "\t\t\t\t\t\t\t\t\t\t\t\t\t\twhen ec.nrDecGITD<>'' then dataRozstGITD\r\n"
			+ "\t\t\t\t\t\t\t\t\t\t\t\t\t\telse ec.DataWystawienia\r\n"
			+ "\t\t\t\t\t\t\t\t\t\t\t\t\t\tend NrDec \r\n"
			+ "\t\t\t\t\t\t\t\t\t\t\t\t\tfrom MDTDecyzjeW ec where ec.NrDec=up.NrDec)) \r\n"
			+ "\t\t\t\t\t\t\tand RodzajStawek=par.TekstParam\r\n"
			+ "\t\t\t\t\t\torder by DataOd desc)\r\n"
			+ "\t\tand RodzajStawek=par.TekstParam\r\n"
			+ "where up.NrUpomnienia=@1", "MDTUpomnieniaW", ds, GarmeTor.CntrlXOkresy.okresFirmy.okresO, DbType.Int32, 4, nrUpomnienia, DbType.String, nrUpomnienia.Length);
		}

		/// <summary>
		/// each row gets a constant Druk column of 0 and its interest summed from
		/// MDTUpomnieniaOdsetkiW; that sum is NULL when a reminder has no interest rows, unlike the
		/// print query, which coalesces it to 0
		/// </summary>
		public static DataSet DajWszystkoPlusKolumnaDruk(DataSet ds)
		{
			// the inner join with MdtDecyzjeW leaves out reminders whose NrDec has no decision
			// row, and adds the decision's WskOdsetki flag
			baza.PolDajDS_DA("select 0 Druk, u.nrUpomnienia, u.dataWyst, u.dataOtrz, u.dataPlat, u.nrDec, u.koszt, \r\n"
				+ "(select sum(uo.Odsetki) from MDTUpomnieniaOdsetkiW uo where uo.NrUpomnienia=u.NrUpomnienia) Odsetki,\r\n"
				+ "u.aktywne, u.oper, u.dataCzas, d.WskOdsetki from MDTUpomnieniaW u, MdtDecyzjeW d where u.NrDec=d.NrDec", "MDTUpomnieniaW", ds);
			ds.Tables["MDTUpomnieniaW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnieniaW"].Columns["NrUpomnienia"] };
			return ds;
		}

		public static DataSet DajWszystkoNiedostarczonePlusKolumnaDruk(DataSet ds)
		{
			// same as DajWszystkoPlusKolumnaDruk, but only reminders with no receipt date
			// (dataOtrz IS NULL)
			baza.PolDajDS_DA("select 0 Druk, u.nrUpomnienia, u.dataWyst, u.dataOtrz, u.dataPlat, u.nrDec, u.koszt, \r\n"
				+ "(select sum(uo.Odsetki) from MDTUpomnieniaOdsetkiW uo where uo.NrUpomnienia = u.NrUpomnienia) Odsetki,\r\n"
				+ "u.aktywne, u.oper, u.dataCzas, d.WskOdsetki from MDTUpomnieniaW u, MdtDecyzjeW d where u.NrDec=d.NrDec AND u.dataOtrz IS NULL", "MDTUpomnieniaW", ds);
			ds.Tables["MDTUpomnieniaW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnieniaW"].Columns["NrUpomnienia"] };
			return ds;
		}

		public static DataSet DajWszystkoWydrukOkres(DataSet ds, DateTime odDnia, DateTime doDnia)
		{
			// Lp numbers the rows 1, 2, 3 in order of reminder number; both range bounds are
			// inclusive, and the amount shown is the decision's KwotaDecyzji
			baza.PolDajDS_DA("select ROW_NUMBER() OVER (ORDER BY u.nrUpomnienia ASC) Lp,\r\n"
			+ "l.Nz1+' '+l.Nz2+' '+l.Nz3 Dluznik,\r\n"
			+ "d.NrDec Decyzja,\r\n"
			+ "u.NrUpomnienia Upomnienie,\r\n"
			+ "d.KwotaDecyzji Kwota\r\n"
			+ "from MDTUpomnieniaW u, MDTDecyzjeW d, GetMDTDluznicyW l\r\n"
			+ "where u.NrDec=d.NrDec and d.Dluznik=l.Symbol AND u.dataWyst>=@0 AND u.dataWyst<=@1", "MDTUpomnieniaW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			return ds;
		}

		public static DataSet DajWszystkoNiedWydrukOkres(DataSet ds, DateTime odDnia, DateTime doDnia)
		{
			// same list as DajWszystkoWydrukOkres plus DataWyst, limited to reminders with no
			// receipt date
			baza.PolDajDS_DA("select ROW_NUMBER() OVER (ORDER BY u.nrUpomnienia ASC) Lp,\r\n"
			+ "l.Nz1+' '+l.Nz2+' '+l.Nz3 Dluznik,\r\n"
			+ "d.NrDec Decyzja,\r\n"
			+ "u.DataWyst,\r\n"
			+ "u.NrUpomnienia Upomnienie,\r\n"
			+ "d.KwotaDecyzji Kwota\r\n"
			+ "from MDTUpomnieniaW u, MDTDecyzjeW d, GetMDTDluznicyW l\r\n"
			+ "where u.NrDec=d.NrDec and d.Dluznik=l.Symbol AND u.dataWyst>=@0 AND u.dataWyst<=@1 AND u.dataOtrz IS NULL", "MDTUpomnieniaW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			return ds;
		}

		public static DataSet DajWszystko(DebtDecisionRecord decyzja, DataSet ds)
		{
			// all reminders of one decision, oldest issue date first; decyzja.nrDec must be
			// non-null
			baza.PolDajDS_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnieniaW where nrdec=@0 order by datawyst asc", "MDTUpomnieniaW", ds, decyzja.nrDec, DbType.String, decyzja.nrDec.Length);
			ds.Tables["MDTUpomnieniaW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnieniaW"].Columns["NrUpomnienia"] };
			return ds;
		}

		public static DataSet DajWszystkoAktywne(DebtDecisionRecord decyzja, DateTime data, DataSet ds)
		{
			// only active reminders of the decision issued on or before data, oldest first, keyed
			// by reminder number like the other lists
			baza.PolDajDS_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnieniaW "
				+ "where nrdec=@0 and aktywne=1 and datawyst<=@1 order by datawyst asc", "MDTUpomnieniaW", ds, decyzja.nrDec, DbType.String, decyzja.nrDec.Length, data, DbType.DateTime, 4);
			ds.Tables["MDTUpomnieniaW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnieniaW"].Columns["NrUpomnienia"] };
			return ds;
		}
	}
}
