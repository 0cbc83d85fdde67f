/*
 * Maps rows of the MDTUpomnienia table to and from objects of this class, and builds the DataSets
 * that grids and printouts read. Every data method runs SQL through the static baza field and
 * stamps writes with the login from the static upr field, so SetBaza and SetUprawnienia must run
 * before any other call. Single rows become objects through DataRow2MDTUpomnienia, which
 * DajObiekt, the lookups by decision and the DataTable searches all share. A small controller at
 * the end opens the payment-details dialog and loads its data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Report;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Mandaty
{
  	/// <summary>
  	/// Static members are shared by all instances, so one database handle and one login serve every
  	/// reminder object in the process.
  	/// </summary>
  	[Infra.Formy.InitDb()]
	[Infra.Formy.InitUpr()]
	public class MDTUpomnienia : IKlasaDziedzinowa
	{
		/// <summary>
		/// The public fields mirror the table columns; Dopisz and Modyfikuj ignore oper and
		/// dataCzas and write the current login and the server's GetDate() instead.
		/// </summary>
		public string nrUpomnienia;
		public DateTime? dataWyst;
		public DateTime? dataOtrz;
		public DateTime? dataPlat;
		public string nrDec;
		public decimal? koszt;
		public bool? aktywne;
		public string oper;
		public DateTime? dataCzas;

        /// <summary>
        /// Left null until SetBaza runs; any query made before that fails on the null reference.
        /// </summary>
        private static DostepBd baza;
		private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		public MDTUpomnienia(string nrUpomnienia, DateTime? dataWyst, DateTime? dataOtrz, 
		                     DateTime? dataPlat, string nrDec, decimal? koszt, bool? aktywne, 
		                     string oper, DateTime? dataCzas)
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

		public MDTUpomnienia()
		{
		}


		/// <summary>
		/// Loads every reminder into table MDTUpomnienia of ds and sets NrUpomnienia as its primary
		/// key, so callers can find rows by number with Rows.Find.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
        {
			baza.PolDajDS_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnienia", "MDTUpomnienia", ds);
			// The query selects nrUpomnienia but the lookup uses NrUpomnienia;
			// DataColumnCollection falls back to a case-insensitive match, so the column is found.
			ds.Tables["MDTUpomnienia"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnienia"].Columns["NrUpomnienia"] };
            return ds;
        }


		public static MDTUpomnienia DajObiekt(string nrUpomnienia)
        {
			// Parameters go in triples of value, DbType and size; a null key is sent as DBNull
			// with size 1, otherwise the size is the string length.
			DataTable tab = baza.PolDajDT_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnienia where NrUpomnienia=@0", new object[] { (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length) });
			MDTUpomnienia res = null;
            // Only the first row is used; with no match the method returns null rather than
            // throwing.
            if (tab.Rows.Count > 0) res = DataRow2MDTUpomnienia(tab.Rows[0]);
            return res;
         }


		public static bool CzyIstnieje(string nrUpomnienia)
        {
		    int n = baza.PolDajInt("select count(*) from MDTUpomnienia where NrUpomnienia=@0", new object[] { (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length) });
            return n > 0;
        }


		/// <summary>
		/// The row is built from the fields, but Oper comes from upr.Login and DataCzas from the
		/// server clock, so values set in oper and dataCzas are not stored.
		/// </summary>
		public bool Dopisz()
		{
			// Dates use size 4, the decimal is wrapped in DecimalParameter with 10 and 2 and size
			// 5, and the boolean always uses size 1, whether null or not.
			baza.PolBezW("insert into MDTUpomnienia(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())", new object[] { (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), (dataWyst == null? (object)DBNull.Value: dataWyst), DbType.DateTime, (dataWyst == null ? 1 : 4), (dataOtrz == null? (object)DBNull.Value: dataOtrz), DbType.DateTime, (dataOtrz == null ? 1 : 4), (dataPlat == null? (object)DBNull.Value: dataPlat), DbType.DateTime, (dataPlat == null ? 1 : 4), (object)nrDec ?? DBNull.Value, DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), new DecimalParameter(koszt == null? (object)DBNull.Value: koszt, 10, 2), DbType.Decimal, 5, (aktywne == null? (object)DBNull.Value: aktywne), DbType.Boolean, (aktywne == null ? 1 : 1), upr.Login, DbType.AnsiString, upr.Login.Length });
			return true;
		 }


		/// <summary>
		/// The WHERE clause matches on the object's own nrUpomnienia, which is also written to the
		/// key column, so this method can change every column except the reminder number itself.
		/// </summary>
		public bool Modyfikuj()
		{
			baza.PolBezW("update MDTUpomnienia set NrUpomnienia=@0, DataWyst=@1, DataOtrz=@2, DataPlat=@3, NrDec=@4, Koszt=@5, Aktywne=@6, Oper=@7, DataCzas=GetDate() where NrUpomnienia=@8", new object[] { (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), (dataWyst == null? (object)DBNull.Value: dataWyst), DbType.DateTime, (dataWyst == null ? 1 : 4), (dataOtrz == null? (object)DBNull.Value: dataOtrz), DbType.DateTime, (dataOtrz == null ? 1 : 4), (dataPlat == null? (object)DBNull.Value: dataPlat), DbType.DateTime, (dataPlat == null ? 1 : 4), (object)nrDec ?? DBNull.Value, DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), new DecimalParameter(koszt == null? (object)DBNull.Value: koszt, 10, 2), DbType.Decimal, 5, (aktywne == null? (object)DBNull.Value: aktywne), DbType.Boolean, (aktywne == null ? 1 : 1), upr.Login, DbType.AnsiString, upr.Login.Length, (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length) });
			return true;
		}

	
		/// <summary>
		/// Writes the row once more with the current login, then deletes it, so the last operator
		/// is recorded just before removal.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// Commit or rollback and closing the connection happen only when OtworzTransakcje
			// returned true; otherwise the connection and transaction are left open.
			bool transAktywna = baza.OtworzTransakcje();
			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;
			try
			{
				// The update and the delete run on the same connection, in one transaction when
				// one was opened above; a failure in either rolls back both before the exception
				// is rethrown.
				Modyfikuj();
				baza.PolBezW("delete from MDTUpomnienia where NrUpomnienia=@0 ", new object[] { (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length) });
				if (transAktywna == true )
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} 
			catch (Exception e)
			{
				if (transAktywna == true )
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}


		/// <summary>
		/// Each column is read in its own try block, so a missing column or a value that fails to
		/// parse leaves just that field null while the others are filled. Values pass through
		/// ToString and Parse, so dates and decimals rely on the current culture reading back its
		/// own output.
		/// </summary>
		public static MDTUpomnienia DataRow2MDTUpomnienia(DataRow dr)
		{
			try
			{
				MDTUpomnienia x = new MDTUpomnienia();
				try { x.nrUpomnienia = dr.IsNull("NrUpomnienia") ? null : dr["NrUpomnienia"].ToString(); } catch { }
				try { x.dataWyst = (dr.IsNull("DataWyst")) ? (DateTime?)null : DateTime.Parse(dr["DataWyst"].ToString()); } catch { }
				try { x.dataOtrz = (dr.IsNull("DataOtrz")) ? (DateTime?)null : DateTime.Parse(dr["DataOtrz"].ToString()); } catch { }
				try { x.dataPlat = (dr.IsNull("DataPlat")) ? (DateTime?)null : DateTime.Parse(dr["DataPlat"].ToString()); } catch { }
				try { x.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString(); } catch { }
				try { x.koszt = (dr.IsNull("Koszt")) ? (decimal?)null : decimal.Parse(dr["Koszt"].ToString()); } catch { }
				try { x.aktywne = (dr.IsNull("Aktywne")) ? (bool?)null : bool.Parse(dr["Aktywne"].ToString()); } catch { }
				try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
				try { x.dataCzas = (dr.IsNull("DataCzas")) ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
				return x;
			}
			catch { return null; }
        }


        /// <summary>
        /// Linear search comparing each row's NrUpomnienia text with x.nrUpomnienia. For rows "A1",
        /// "A2", "A3" and x.nrUpomnienia "A2" the loop stops at i = 1 and returns 1; with no match
        /// i reaches Rows.Count and -1 is returned, as it is for a null x.
        /// </summary>
        public static int SzukajPozWDT(MDTUpomnienia x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i]["NrUpomnienia"].ToString() != x.nrUpomnienia; i++) {}
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }


        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, converted to an object; no
        /// match, an unknown column name or any other exception gives null.
        /// </summary>
        public static MDTUpomnienia SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) { } /* znajdz polozenie wiersza w DataTable */
                if (i == dt.Rows.Count) return null;
                else return MDTUpomnienia.DataRow2MDTUpomnienia(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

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



        /// <summary>
        /// Tells whether the decision has any reminder other than the given one; both arguments
        /// must be non-null, since their Length is read to size the parameters.
        /// </summary>
        public static bool CzySaUpomnienia(string nrDec, string nrUpomnienia)
        {
            int n = baza.PolDajInt("select count(*) from MDTUpomnienia where NrDec=@0 AND NrUpomnienia<>@1", new object[] {nrDec, DbType.String, nrDec.Length, nrUpomnienia, DbType.String,nrUpomnienia.Length});
            return n > 0;
        }


        /// <summary>
        /// Sets Aktywne to 0 on every other reminder of this object's decision, stamping them with
        /// the server time and current login; this reminder is not touched, so it can stay the only
        /// active one.
        /// </summary>
        public void DezaktywujInneUpomnienia()
        {
		    baza.PolBezW("Update MDTUpomnienia set Aktywne=0, DataCzas=GetDate(), Oper=@0 where NrDec=@1 AND NrUpomnienia<>@2", new object[] { upr.Login, DbType.String, upr.Login.Length, nrDec, DbType.String, nrDec.Length, nrUpomnienia, DbType.String, nrUpomnienia.Length });
        }


        /// <summary>
        /// Returns the first active reminder of the decision issued on or before dataDo; the query
        /// has no ORDER BY, so when several match, the one taken is the first row the server
        /// returns.
        /// </summary>
        public static MDTUpomnienia DajAktywneUpomnienieDoDaty(string nrDec, DateTime dataDo)
        {
            DataTable tab = baza.PolDajDT_DA("select * from MDTUpomnienia where nrDec=@0 and dataWyst<=@1 and aktywne=1", new object[] { nrDec, DbType.String, nrDec.Length, dataDo, DbType.DateTime, 4 });
            if (tab.Rows.Count > 0) return DataRow2MDTUpomnienia(tab.Rows[0]);
            else return null;
        }


        /// <summary>
        /// COALESCE turns an empty set into 0: costs 10.00 and 15.50 give 25.50, and a decision
        /// with no reminders gives 0. The result is parsed from text, so it depends on the current
        /// culture.
        /// </summary>
        public static decimal DajSumeKosztowUpomnienia(string nrDec)
        {
            DataTable tab = baza.PolDajDT_DA("select COALESCE(SUM(Koszt), 0) from MDTUpomnienia where nrDec=@0", new object[] { nrDec, DbType.String, nrDec.Length });
            if (tab.Rows.Count > 0) return decimal.Parse(tab.Rows[0][0].ToString());
            else return 0;
        }


        /// <summary>
        /// Same as DajAktywneUpomnienieDoDaty without the date limit: the first active reminder of
        /// the decision, or null.
        /// </summary>
        public static MDTUpomnienia DajAktywneUpomnienie(string nrDec)
        {
            DataTable tab = baza.PolDajDT_DA("select * from MDTUpomnienia where nrDec=@0 and aktywne=1", new object[] { nrDec, DbType.String, nrDec.Length });
            if (tab.Rows.Count > 0) return DataRow2MDTUpomnienia(tab.Rows[0]);
            else return null;
        }


        /// <summary>
        /// Fills table MDTUpomnienia of ds with a single printout row for one reminder, combining
        /// creditor settings, debtor address, amounts and interest. The debtor street falls back to
        /// the city name when Ulica is empty, and the flat number is added after "/" only when
        /// present, so an empty street in town T with house "5" and flat "2" gives "T 5/2".
        /// PocztaDluz likewise falls back to the city, and the decision number and date shown are
        /// the GITD ones whenever nrDecGITD is non-empty.
        /// </summary>
        public static void DajPojedynczeUpomnienieWydruk(DSMDTUpomnieniaWydruk ds, string nrUpomnienia)
        {
            // This text is spliced into the SQL as a quoted literal and returned as column
            // TekstKol; a single quote added to it would break the statement. Odsetki sums the
            // reminder's interest rows, or 0 if there are none, and TypOdsetek turns the
            // one-letter rate kind into a labelled text, with '' for any other value.
            string skladka = "Odsetki za zwłokę z tytułu niezapłacenia należności w terminie naliczane na dzień ";
            // @0 is the company period, used to pick the active creditor address; @1 is the
            // reminder number. KwotaDec takes the amount chosen by the flags, ordered as
            // instalments, then court, then GITD, then the base amount, and subtracts all
            // payments. For example, 500.00 with payments of 120.00 gives 380.00. The
            // interest-rate row is joined by the rate kind in parameter 100Odsetki, limited to
            // DataOd on or before the decision date and not earlier than the latest DataOd before the
            // day after that date. If there is no match, Stawka is null.
            baza.PolDajDS_DA(
"select (select TekstParam from MDTParGlob where SyParam='10Wierz1') WierzL1, \r\n" +
"\t(select TekstParam from MDTParGlob where SyParam='20Wierz2') WierzL2,\r\n" +
"    (select TekstParam from MDTParGlob where SyParam='30Tresc') Tresc, \r\n" +
"    (select TekstParam from MDTParGlob where SyParam='40BankUpom') Bank,\r\n" +
"    (select TekstParam from MDTParGlob where SyParam='50OstrzUp') Ostrz,\r\n" +
"    (select TekstParam from MDTParGlob where SyParam='50TermPlatUp') TermPlat,\r\n" +
"    (select d.NrKonta from MDTDecyzje d where d.NrDec=up.NrDec) NrKonta,\r\n" +
"\t(select KodPoczt from XFirmaCechy where Aktywny=1 and OkresO=@0) KodPocztWierz,\r\n" +
"\t(select m.NMiasta from XFirmaCechy f, XSlMiast m where m.NrMiasta=f.IdMiejscowosc and f.Aktywny=1 and f.OkresO=@0) MiastoWierz,\r\n" +
"\t(select Ulica from XFirmaCechy where Aktywny=1 and OkresO=@0) UlicaWierz,\r\n" +
"\t(select NrDomu from XFirmaCechy where Aktywny=1 and OkresO=@0) NrDomuWierz,\r\n" +
"\t(select NrLokalu from XFirmaCechy where Aktywny=1 and OkresO=@0) NrLokaluWierz,\r\n" +
"\tup.NrUpomnienia,\r\n" +
"\tup.DataWyst,\r\n" +
"    (select dl.Nz1+' '+dl.Nz2+' '+dl.Nz3 from MDTDluznicy dl, MDTDecyzje de where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) NzSkrDluz,\r\n" +
"\t(select dl.Kod from MDTDluznicy dl, MDTDecyzje de where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) KodPocztDluz,\r\n" +
"\t(select m.NMiasta from MDTDecyzje de, MDTDluznicy dl LEFT OUTER JOIN XSlMiast m ON m.NrMiasta=dl.NrMiasta where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) MiastoDluz,\r\n" +
"\t(select (CASE dl.Ulica WHEN '' \r\n" +
"        THEN (select mi.nmiasta from XSlMiast mi where mi.NrMiasta=dl.NrMiasta)\r\n" +
"        ELSE dl.Ulica END) +' '+dl.NrDomu+(CASE dl.NrLokalu WHEN '' THEN '' ELSE '/'+dl.NrLokalu END) from MDTDluznicy dl, MDTDecyzje de where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) UlicaDluz,\r\n" +
"\t(select case \r\n" +
"\t\twhen ec.nrDecGITD<>'' then nrDecGITD\r\n" +
"\t\telse ec.NrDec\r\n" +
"\t\tend NrDec from MDTDecyzje ec where ec.NrDec=up.NrDec) NrDec,\r\n" +
"\t(select case \r\n" +
"\t\twhen ec.nrDecGITD<>'' then dataRozstGITD\r\n" +
"\t\telse ec.DataWystawienia\r\n" +
"\t\tend NrDec from MDTDecyzje ec where ec.NrDec=up.NrDec) DataWystawienia,\r\n" +
"\tup.Koszt,\r\n" +
"\t(select \r\n" +
"\t\t(case \r\n" +
"\t\t\twhen ec.WskGITD=0 and ec.WskSad=0 and ec.WskRaty=0 then ec.KwotaDecyzji\r\n" +
"\t\t\twhen ec.WskGITD=1 and ec.WskSad=0 and ec.WskRaty=0 then ec.KwotaGITD\r\n" +
"\t\t\twhen ec.WskSad=1 and ec.WskRaty=0 then KwotaSad\r\n" +
"\t\t\twhen ec.WskRaty=1 then KwotaRaty\r\n" +
"\t\t\tend) \r\n" +
"\t\t- ISNULL((select SUM(w.Kwota) from MDTWplaty w where ec.NrDec=w.NrDec), 0)  KwotaDec\r\n" +
"\t\tfrom MDTDecyzje ec where ec.NrDec=up.NrDec) KwotaDec,\r\n" +
"    (select (CASE dl.Poczta WHEN '' THEN m.NMiasta ELSE dl.Poczta END) from MDTDecyzje de, MDTDluznicy dl LEFT OUTER JOIN XSlMiast m ON m.NrMiasta=dl.NrMiasta where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) PocztaDluz,\r\n" +
"    COALESCE((select sum(Odsetki) from MDTUpomnieniaOdsetki uo where uo.NrUpomnienia=up.nrUpomnienia), 0) Odsetki,\r\n"+
"    case(par.TekstParam) when 'P' then 'P - Podatkowe' when 'O' then 'O - Obniżone podatkowe' when 'U' then 'U - Ustawowe' when 'M' then 'M - Maksymalne' when 'W' then 'W - Wewnętrzne' when 'H' then 'H - Handlowe' else '' end TypOdsetek,\r\n" +
"\txOds.Stawka,\r\n" +
"    (select TekstParam from MDTParGlob where SyParam='60OstrzUpO') OstrzOds,\r\n" +
"    (select TekstParam from MDTParGlob where SyParam='10NumWITD') NrWITD,\r\n" +
"    (select TekstParam from MDTParGlob where SyParam='20NumTel') NrTel,\r\n" +
"'"+ skladka +"' TekstKol\r\n"+
"from MDTUpomnienia up LEFT OUTER JOIN MDTParGlob par ON SyParam='100Odsetki' \r\n" +
"\tLEFT OUTER JOIN XSlOdsetek xOds\r\n" +
"\t\tON DataOd<=(select case \r\n" +
"\t\t\t\t\t\twhen ec.nrDecGITD<>'' then dataRozstGITD\r\n" +
"\t\t\t\t\t\telse ec.DataWystawienia\r\n" +
"\t\t\t\t\t\tend NrDec \r\n" +
"\t\t\t\t\tfrom MDTDecyzje ec where ec.NrDec=up.NrDec) \r\n" +
"\t\tand DataOd>=(select top(1) DataOd from XSlOdsetek \r\n" +
"\t\t\t\t\t\twhere DataOd<DATEADD(dd,1,(select case \r\n" +
"\t\t\t\t\t\t\t\t\t\t\t\t\t\twhen ec.nrDecGITD<>'' then dataRozstGITD\r\n" +
"\t\t\t\t\t\t\t\t\t\t\t\t\t\telse ec.DataWystawienia\r\n" +
"\t\t\t\t\t\t\t\t\t\t\t\t\t\tend NrDec \r\n" +
"\t\t\t\t\t\t\t\t\t\t\t\t\tfrom MDTDecyzje ec where ec.NrDec=up.NrDec)) \r\n" +
"\t\t\t\t\t\t\tand RodzajStawek=par.TekstParam\r\n" +
"\t\t\t\t\t\torder by DataOd desc)\r\n" +
"\t\tand RodzajStawek=par.TekstParam\r\n" +
"where up.NrUpomnienia=@1",
               "MDTUpomnienia", ds, GarmeTor.CntrlXOkresy.okresFirmy.okresO, DbType.Int32, 4, nrUpomnienia, DbType.String, nrUpomnienia.Length);
        }


        /// <summary>
        /// Like DajWszystko, but with a Druk column fixed at 0 on every row, the decision's
        /// WskOdsetki and the summed interest. The inner join with MdtDecyzje leaves out reminders
        /// whose decision is missing, and Odsetki is null, not 0, when a reminder has no interest
        /// rows.
        /// </summary>
        public static DataSet DajWszystkoPlusKolumnaDruk(DataSet ds)
        {
			baza.PolDajDS_DA("select 0 Druk, u.nrUpomnienia, u.dataWyst, u.dataOtrz, u.dataPlat, u.nrDec, u.koszt, \r\n"+
            "(select sum(uo.Odsetki) from MDTUpomnieniaOdsetki uo where uo.NrUpomnienia=u.NrUpomnienia) Odsetki,\r\n"+
            "u.aktywne, u.oper, u.dataCzas, d.WskOdsetki from MDTUpomnienia u, MdtDecyzje d where u.NrDec=d.NrDec", "MDTUpomnienia", ds);
			ds.Tables["MDTUpomnienia"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnienia"].Columns["NrUpomnienia"] };
            return ds;
        }


        /// <summary>
        /// Same rows as DajWszystkoPlusKolumnaDruk, limited to reminders whose dataOtrz is null, so
        /// only those without a recorded receipt date are listed.
        /// </summary>
        public static DataSet DajWszystkoNiedostarczonePlusKolumnaDruk(DataSet ds)
        {
			baza.PolDajDS_DA("select 0 Druk, u.nrUpomnienia, u.dataWyst, u.dataOtrz, u.dataPlat, u.nrDec, u.koszt, \r\n"+
            "(select sum(uo.Odsetki) from MDTUpomnieniaOdsetki uo where uo.NrUpomnienia = u.NrUpomnienia) Odsetki,\r\n"+
            "u.aktywne, u.oper, u.dataCzas, d.WskOdsetki from MDTUpomnienia u, MdtDecyzje d where u.NrDec=d.NrDec AND u.dataOtrz IS NULL", "MDTUpomnienia", ds);
			ds.Tables["MDTUpomnienia"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnienia"].Columns["NrUpomnienia"] };
            return ds;
        }


        /// <summary>
        /// Lists reminders issued between odDnia and doDnia, both bounds inclusive, numbered by
        /// ROW_NUMBER in reminder-number order, so three reminders give Lp 1, 2 and 3. Kwota is the
        /// decision's base amount, with no payments subtracted. No primary key is set on the table.
        /// </summary>
        public static DataSet DajWszystkoWydrukOkres(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            baza.PolDajDS_DA(
"select ROW_NUMBER() OVER (ORDER BY u.nrUpomnienia ASC) Lp,\r\n" +
"l.Nz1+' '+l.Nz2+' '+l.Nz3 Dluznik,\r\n" +
"d.NrDec Decyzja,\r\n" +
"u.NrUpomnienia Upomnienie,\r\n" +
"d.KwotaDecyzji Kwota\r\n" +
"from MDTUpomnienia u, MDTDecyzje d, MDTDluznicy l\r\n" +
"where u.NrDec=d.NrDec and d.Dluznik=l.Symbol AND u.dataWyst>=@0 AND u.dataWyst<=@1",
                "MDTUpomnienia", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            return ds;
        }


        /// <summary>
        /// Same list as DajWszystkoWydrukOkres with DataWyst added, limited to reminders that have
        /// no dataOtrz.
        /// </summary>
        public static DataSet DajWszystkoNiedWydrukOkres(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            baza.PolDajDS_DA(
"select ROW_NUMBER() OVER (ORDER BY u.nrUpomnienia ASC) Lp,\r\n" +
"l.Nz1+' '+l.Nz2+' '+l.Nz3 Dluznik,\r\n" +
"d.NrDec Decyzja,\r\n" +
"u.DataWyst,\r\n" +
"u.NrUpomnienia Upomnienie,\r\n" +
"d.KwotaDecyzji Kwota\r\n" +
"from MDTUpomnienia u, MDTDecyzje d, MDTDluznicy l\r\n" +
"where u.NrDec=d.NrDec and d.Dluznik=l.Symbol AND u.dataWyst>=@0 AND u.dataWyst<=@1 AND u.dataOtrz IS NULL",
                "MDTUpomnienia", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            return ds;
        }


        /// <summary>
        /// Reminders of one decision, oldest issue date first; decyzja and its nrDec must be
        /// non-null, since the length is read for the parameter size.
        /// </summary>
        public static DataSet DajWszystko(MDTDecyzje decyzja, DataSet ds)
        {
			baza.PolDajDS_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnienia where nrdec=@0 order by datawyst asc",
                "MDTUpomnienia", ds, decyzja.nrDec, DbType.String, decyzja.nrDec.Length);
			ds.Tables["MDTUpomnienia"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnienia"].Columns["NrUpomnienia"] };
            return ds;
        }


        /// <summary>
        /// Active reminders of the decision issued on or before data, oldest first, keyed by
        /// NrUpomnienia like the other loaders.
        /// </summary>
        public static DataSet DajWszystkoAktywne(MDTDecyzje decyzja, DateTime data, DataSet ds)
        {
			baza.PolDajDS_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnienia where nrdec=@0 and aktywne=1 and datawyst<=@1 order by datawyst asc",
                "MDTUpomnienia", ds, decyzja.nrDec, DbType.String, decyzja.nrDec.Length, data, DbType.DateTime, 4);
			ds.Tables["MDTUpomnienia"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnienia"].Columns["NrUpomnienia"] };
            return ds;
        }
	}

    /// <summary>
    /// Opens the payment-details dialog and supplies its data; the form gets this controller so it
    /// can call back into GetData.
    /// </summary>
    public class CntrlMDTWplatySzczegoly
    {
        private Uprawnienia upr;

        public CntrlMDTWplatySzczegoly(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public void Pokaz(MDTWplaty wplata, IWin32Window owner) 
        {
            // The using block disposes the form as soon as the modal dialog closes.
            using (FrmMDTWplatySzczegoly form = new FrmMDTWplatySzczegoly(wplata, this, upr))
            {
                form.ShowDialog(owner);
            }
        }

        public void GetData(MDTWplaty wplata, DataSet ds)
        {
            // Hands the loading to MDTWplatySzczegoly.DajWszystkoRodzWplatyO for the given
            // payment, which fills ds.
            MDTWplatySzczegoly.DajWszystkoRodzWplatyO(wplata, ds);
        }
    }
}
