/*
 * Maps rows of the FAGOperac table, keyed by Rok, Numer, SymbDok and NrDokum, to objects and back,
 * through a static DostepBd connection and Uprawnienia set by SetBaza and SetUprawnienia, both of
 * which must run before any query because the methods dereference them directly. Static readers
 * fill DataSets or build single objects through DataRow2FAGOperac, and instance methods Dopisz,
 * Modyfikuj and Usun write the current field values. Every SQL parameter is passed as a triple of
 * value, DbType and size: null becomes DBNull with size 1, integers and dates get size 4, and
 * strings get their length. Two year-wide updates reset and recompute the WystawionaFaktura flag
 * from invoice positions.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Faktura.FendaRo {
    [InitDb]
    [InitUpr]
    public class FAGOperac : IKlasaDziedzinowa
    {

        /// <summary>
        /// Each public field mirrors one table column; null stands for a database NULL and is sent
        /// as DBNull.
        /// </summary>
        public int? rok;
        public int? numer;
        public string symbDok;
        public int? nrDokum;
        public int? ilosc;
        public decimal? cena;
        public string sySlow;
        public string syKth;
        public string wystawilSymbol;
        public string wystawilNazwa;
        public DateTime? dataWystaw;
        public DateTime? dataZwrotu;
        public bool? wystawionaFaktura;
        public int? iloscZwrot;
        public string odbieraWZ;

        /// <summary>
        /// On insert and update the stored Oper comes from upr.Login and DataCzas from the server's
        /// GetDate(), not from these two fields.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Static, so one connection object serves every instance and every caller of the static
        /// methods.
        /// </summary>
        private static DostepBd baza;

        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1) {
            upr = upr1;
        }

        /// <summary>
        /// Copies all seventeen values as given, without any checks.
        /// </summary>
        public FAGOperac(
            int? rok, int? numer, string symbDok, int? nrDokum, int? ilosc, decimal? cena, string sySlow, string syKth, 
            string wystawilSymbol, string wystawilNazwa, DateTime? dataWystaw, DateTime? dataZwrotu, bool? wystawionaFaktura,
            int? iloscZwrot, string odbieraWZ, string oper, DateTime? dataCzas)
        {
            this.rok = rok;
            this.numer = numer;
            this.symbDok = symbDok;
            this.nrDokum = nrDokum;
            this.ilosc = ilosc;
            this.cena = cena;
            this.sySlow = sySlow;
            this.syKth = syKth;
            this.wystawilSymbol = wystawilSymbol;
            this.wystawilNazwa = wystawilNazwa;
            this.dataWystaw = dataWystaw;
            this.dataZwrotu = dataZwrotu;
            this.wystawionaFaktura = wystawionaFaktura;
            this.iloscZwrot = iloscZwrot;
            this.odbieraWZ = odbieraWZ;

            this.oper = oper; this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Gives non-null defaults (zeros, empty strings, DateTime.MinValue) to all fields except
        /// dataZwrotu, which stays null.
        /// </summary>
        public FAGOperac() {
            rok = 0;
            numer = 0;
            symbDok = "";
            nrDokum = 0;
            ilosc = 0;
            decimal _cena = 0;
            cena = _cena;
            sySlow = "";
            syKth = "";
            wystawilSymbol = "";
            wystawilNazwa = "";
            dataWystaw = DateTime.MinValue;
            wystawionaFaktura = false;
            iloscZwrot = 0;
            odbieraWZ = "";

            oper = ""; dataCzas = DateTime.MinValue;
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select rok, numer, symbDok, nrDokum, ilosc, cena, sySlow, syKth, wystawilSymbol, wystawilNazwa, dataWystaw, dataZwrotu, wystawionaFaktura, iloscZwrot, odbieraWZ, oper, dataCzas from FAGOperac", "FAGOperac", ds);

            // The key lets callers use Rows.Find on the table; column lookup by name ignores case
            // here, so "Rok" finds the selected "rok" column.
            ds.Tables["FAGOperac"].PrimaryKey = new DataColumn[] { ds.Tables["FAGOperac"].Columns["Rok"], ds.Tables["FAGOperac"].Columns["Numer"], ds.Tables["FAGOperac"].Columns["SymbDok"], ds.Tables["FAGOperac"].Columns["NrDokum"] };
            return ds;
        }


        /// <summary>
        /// Returns the object for the first matching row, or null when no row matches the four key
        /// values.
        /// </summary>
        public static FAGOperac DajObiekt(int? rok, int? numer, string symbDok, int? nrDokum)
        {
			DostepBd odb = baza;
			DataTable dt = odb.PolDajDT_DA("select rok, numer, symbDok, nrDokum, ilosc, cena, sySlow, syKth, " +
                "wystawilSymbol, wystawilNazwa, dataWystaw, dataZwrotu, wystawionaFaktura, iloscZwrot, odbieraWZ, " +
				"oper, dataCzas from FAGOperac where Rok=@0 AND Numer=@1 AND SymbDok=@2 AND NrDokum=@3", rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4, numer == null ? DBNull.Value : (object)numer,
                System.Data.DbType.Int32, numer == null ? 1 : 4, (object)symbDok ?? DBNull.Value, System.Data.DbType.AnsiString, symbDok == null ? 1 : symbDok.Length,
                nrDokum == null ? DBNull.Value : (object)nrDokum, System.Data.DbType.Int32, nrDokum == null ? 1 : 4);
            FAGOperac ret = null;
            if (dt.Rows.Count > 0)
                ret = DataRow2FAGOperac(dt.Rows[0]);
            return ret;
        }

        public static bool CzyIstnieje(int? rok, int? numer, string symbDok, int? nrDokum)
        {
			DostepBd odb = baza;
			// Counts rows with the full four-part key; any count above zero means the record
			// exists.
			int iloscKlientow = odb.PolDajInt("select count(*) from FAGOperac where Rok=@0 AND Numer=@1 AND SymbDok=@2 AND NrDokum=@3", rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4, numer == null ? DBNull.Value : (object)numer,
                System.Data.DbType.Int32, numer == null ? 1 : 4, (object)symbDok ?? DBNull.Value, System.Data.DbType.AnsiString, symbDok == null ? 1 : symbDok.Length,
                nrDokum == null ? DBNull.Value : (object)nrDokum, System.Data.DbType.Int32, nrDokum == null ? 1 : 4);

            if (iloscKlientow > 0)
                return true;
            else
                return false;
        }

        public bool Dopisz()
        {
			DostepBd odb = baza;
			odb.PolBezW("insert into FAGOperac(Rok, Numer, SymbDok, NrDokum, Ilosc, " +
                "Cena, SySlow, SyKth, WystawilSymbol, " +
                "WystawilNazwa, DataWystaw, DataZwrotu, WystawionaFaktura, IloscZwrot, OdbieraWZ, " +
                "Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15" +
                ", GetDate())",
                rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,  numer == null ? DBNull.Value : (object)numer, System.Data.DbType.Int32, numer == null ? 1 : 4, 
                (object)symbDok ?? DBNull.Value, System.Data.DbType.AnsiString, symbDok == null ? 1 : symbDok.Length,
                nrDokum == null ? DBNull.Value : (object)nrDokum, System.Data.DbType.Int32, nrDokum == null ? 1 : 4, ilosc == null ? DBNull.Value : (object)ilosc, System.Data.DbType.Int32, ilosc == null ? 1 : 4, new Paczka(cena == null ? DBNull.Value : (object)cena, 14, 5), System.Data.DbType.Decimal, 5, 
                (object)sySlow ?? DBNull.Value, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, 
                (object)syKth ?? DBNull.Value, System.Data.DbType.AnsiString, syKth == null ? 1 : syKth.Length,
                (object)wystawilSymbol ?? DBNull.Value, System.Data.DbType.AnsiString, wystawilSymbol == null ? 1 : wystawilSymbol.Length,
                (object)wystawilNazwa ?? DBNull.Value, System.Data.DbType.AnsiString, wystawilNazwa == null ? 1 : wystawilNazwa.Length,
                dataWystaw == null ? DBNull.Value : (object)dataWystaw, System.Data.DbType.DateTime, dataWystaw == null ? 1 : 4,  dataZwrotu == null ? DBNull.Value : (object)dataZwrotu,
                System.Data.DbType.DateTime, dataZwrotu == null ? 1 : 4,  wystawionaFaktura == null ? DBNull.Value : (object)wystawionaFaktura, System.Data.DbType.Boolean,
                wystawionaFaktura == null ? 1 : 1,  iloscZwrot == null ? DBNull.Value : (object)iloscZwrot, System.Data.DbType.Int32, iloscZwrot == null ? 1 : 4,  (object)odbieraWZ ?? DBNull.Value, 
                System.Data.DbType.AnsiString, odbieraWZ == null ? 1 : odbieraWZ.Length,
                upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);

            return true;
        }
        public bool Modyfikuj()
        {
			DostepBd odb = baza;
            odb.PolBezW("update FAGOperac set Rok=@0, Numer=@1, SymbDok=@2, NrDokum=@3, Ilosc=@4, " +
                "Cena=@5, SySlow=@6, SyKth=@7, WystawilSymbol=@8, WystawilNazwa=@9, DataWystaw=@10, DataZwrotu=@11, " +
                "WystawionaFaktura=@12, IloscZwrot=@13, OdbieraWZ=@14, Oper=@15, DataCzas=GetDate() " + 
                " where Rok=@16 and Numer=@17 and SymbDok=@18 and NrDokum=@19",
                rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,  numer == null ? DBNull.Value : (object)numer, System.Data.DbType.Int32, numer == null ? 1 : 4, 
                (object)symbDok ?? DBNull.Value, System.Data.DbType.AnsiString, symbDok == null ? 1 : symbDok.Length,
                nrDokum == null ? DBNull.Value : (object)nrDokum, System.Data.DbType.Int32, nrDokum == null ? 1 : 4, ilosc == null ? DBNull.Value : (object)ilosc, System.Data.DbType.Int32, ilosc == null ? 1 : 4, new Paczka(cena == null ? DBNull.Value : (object)cena, 14, 5), System.Data.DbType.Decimal, 5, 
                (object)sySlow ?? DBNull.Value, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, 
                (object)syKth ?? DBNull.Value, System.Data.DbType.AnsiString, syKth == null ? 1 : syKth.Length,
                (object)wystawilSymbol ?? DBNull.Value, System.Data.DbType.AnsiString, wystawilSymbol == null ? 1 : wystawilSymbol.Length,
                (object)wystawilNazwa ?? DBNull.Value, System.Data.DbType.AnsiString, wystawilNazwa == null ? 1 : wystawilNazwa.Length,
                dataWystaw == null ? DBNull.Value : (object)dataWystaw, System.Data.DbType.DateTime, dataWystaw == null ? 1 : 4,  dataZwrotu == null ? DBNull.Value : (object)dataZwrotu, System.Data.DbType.DateTime, dataZwrotu == null ? 1 : 4,  
                wystawionaFaktura == null ? DBNull.Value : (object)wystawionaFaktura, System.Data.DbType.Boolean, wystawionaFaktura == null ? 1 : 1,  iloscZwrot == null ? DBNull.Value : (object)iloscZwrot, System.Data.DbType.Int32, iloscZwrot == null ? 1 : 4,  (object)odbieraWZ ?? DBNull.Value, 
                System.Data.DbType.AnsiString, odbieraWZ == null ? 1 : odbieraWZ.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,  numer == null ? DBNull.Value : (object)numer, 
                System.Data.DbType.Int32, numer == null ? 1 : 4, 
                
                (object)symbDok ?? DBNull.Value, System.Data.DbType.AnsiString, symbDok == null ? 1 : symbDok.Length, nrDokum == null ? DBNull.Value : (object)nrDokum, System.Data.DbType.Int32, nrDokum == null ? 1 : 4);
            return true;
        }

        public bool Usun()
        {
            // Opens the connection and notes whether a transaction was started here, so that only
            // this method ends a transaction it began itself.
            baza.OtworzPolaczenie(); bool otwTran = baza.OtworzTransakcje();
            
            // These in-memory values do not reach the database, because Modyfikuj writes upr.Login
            // and GetDate() instead.
            oper = upr.Login; dataCzas = DateTime.Now;

            try
            {
                // Stamps the row with the current login and server time before deleting it, both
                // within the same transaction when one was opened here.
                this.Modyfikuj();

                DostepBd odb = baza;
                odb.PolBezW("delete from FAGOperac where Rok=@0 and Numer=@1 and SymbDok=@2 and NrDokum=@3 ", rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4, numer == null ? DBNull.Value : (object)numer,
                    System.Data.DbType.Int32, numer == null ? 1 : 4, (object)symbDok ?? DBNull.Value, System.Data.DbType.AnsiString, symbDok == null ? 1 : symbDok.Length, nrDokum == null ? DBNull.Value : (object)nrDokum, System.Data.DbType.Int32, nrDokum == null ? 1 : 4);

                if (otwTran) {
                    baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie();
                }
            }
            catch (Exception exc)
            {
                // Rolls back only a transaction opened by this call; otherwise the caller's
                // transaction and connection are left as they were, and the exception is passed
                // on.
                if (otwTran) {
                    baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie();
                }
                throw exc;
            }
            return true;
        }

        /// <summary>
        /// Starts from the default constructor, so any column that is missing or fails to parse
        /// leaves that field at its default (0, "", MinValue, or null for dataZwrotu) instead of
        /// aborting. Values go through ToString and Parse, so dates and decimals rely on the
        /// current culture in both directions.
        /// </summary>
        public static FAGOperac DataRow2FAGOperac(DataRow dr)
        {
            try
            {
                FAGOperac fag = new FAGOperac();
                try { fag.rok = dr.IsNull("Rok") ? (int?)null : (int?)int.Parse(dr["Rok"].ToString()); }
                catch { }
                try { fag.numer = dr.IsNull("Numer") ? (int?)null : (int?)int.Parse(dr["Numer"].ToString()); }
                catch { }
                try { fag.symbDok = dr.IsNull("SymbDok") ? null : dr["SymbDok"].ToString(); }
                catch { }
                try { fag.nrDokum = dr.IsNull("NrDokum") ? (int?)null : (int?)int.Parse(dr["NrDokum"].ToString()); }
                catch { }
                try { fag.ilosc = dr.IsNull("Ilosc") ? (int?)null : (int?)int.Parse(dr["Ilosc"].ToString()); }
                catch { }
                try { fag.cena = dr.IsNull("Cena") ? (decimal?)null : (decimal?)decimal.Parse(dr["Cena"].ToString()); }
                catch { }
                try { fag.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); }
                catch { }
                try { fag.syKth = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString(); }
                catch { }
                try { fag.wystawilSymbol = dr.IsNull("WystawilSymbol") ? null : dr["WystawilSymbol"].ToString(); }
                catch { }
                try { fag.wystawilNazwa = dr.IsNull("WystawilNazwa") ? null : dr["WystawilNazwa"].ToString(); }
                catch { }
                try { fag.dataWystaw = dr.IsNull("DataWystaw") ? (DateTime?)null : (DateTime?)DateTime.Parse(dr["DataWystaw"].ToString()); }
                catch { }
                try { fag.dataZwrotu = dr.IsNull("DataZwrotu") ? (DateTime?)null : (DateTime?)DateTime.Parse(dr["DataZwrotu"].ToString()); }
                catch { }
                try { fag.wystawionaFaktura = dr.IsNull("WystawionaFaktura") ? (bool?)null : (bool?)bool.Parse(dr["WystawionaFaktura"].ToString()); }
                catch { }
                try { fag.iloscZwrot = dr.IsNull("IloscZwrot") ? (int?)null : (int?)int.Parse(dr["IloscZwrot"].ToString()); }
                catch { }
                try { fag.odbieraWZ = dr.IsNull("OdbieraWZ") ? null : dr["OdbieraWZ"].ToString(); }
                catch { }
                try { fag.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { fag.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return fag;
            }
            catch { return null; }
        }

		/// <summary>
		/// Scans rows linearly, comparing string forms of the four key fields, and returns the
		/// first matching index or -1. Because DBNull and a null int? both give "" and a null
		/// symbDok is compared as "", a null key part matches a NULL cell. Example: rok 5 matches a
		/// cell holding 5, since both print "5".
		/// </summary>
		public static int SzukajPozWDT(FAGOperac x, DataTable dt) {
			if (x != null) {
				int inx;
				for (inx = 0; (inx < dt.Rows.Count) &&
					(dt.Rows[inx]["Rok"].ToString() != x.rok.ToString() || dt.Rows[inx]["Numer"].ToString() != x.numer.ToString() ||
					dt.Rows[inx]["SymbDok"].ToString() != (x.symbDok ?? "") || dt.Rows[inx]["NrDokum"].ToString() != x.nrDokum.ToString()); inx++) ;

				if (inx != dt.Rows.Count)
					return inx;
				return -1;
			}
			return -1;
		}

		/// <summary>
		/// Returns the first row whose named column prints exactly as wartKolumny, converted to an
		/// object, or null when none matches or the column does not exist.
		/// </summary>
		public static FAGOperac SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
			try {
				int inx;
				for (inx = 0; (inx < dt.Rows.Count) &&
					(dt.Rows[inx][nazwaKolumny].ToString() != wartKolumny); inx++) ;

				if (inx == dt.Rows.Count)
					return null;
				return DataRow2FAGOperac(dt.Rows[inx]);
			}
			catch {
				return null;
			}
		}


		#region IKlasaDziedzinowa Members

		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
			return null;
		}

		public bool I_SprawdzPoprawnosc(string klucz) {
			return false;
		}

		public string I_PobierzOpis(string klucz) {
			return "";
		}

		public string I_DajKlucz() {
			return "";
		}

		#endregion
		/// <summary>
		/// Checks for any row with this year and number, whatever its SymbDok and NrDokum.
		/// </summary>
		public static bool CzyIstniejeNumer(int rok, int numer)
		{
			int iloscKlientow = baza.PolDajInt("select count(*) from FAGOperac where Rok=@0 AND Numer=@1", rok, System.Data.DbType.Int32, 32, numer, System.Data.DbType.Int32, 32);
			if (iloscKlientow > 0)
				return true;
			else
				return false;
		}

        public static DataSet DajWszystkoSySlowSyKth(string pSySlow, string pSyKth, DataSet ds)
		{
			// Rows come newest first by year, then by number; both filters must be non-null
			// because their Length is read.
			baza.PolDajDS_DA("select * from FAGOperac where SySlow=@0 and SyKth=@1 order by Rok desc, Numer desc", "FAGOperac", ds, pSySlow, System.Data.DbType.String, pSySlow.Length,
				pSyKth, System.Data.DbType.String, pSyKth.Length);
			return ds;
		}

		public static DataSet DajWszystkoDlaRok(int pRok, DataSet ds)
		{
			string q = "select * from FAGOperac ";
			// When pRok is 0 or less, no WHERE clause is added and every row is loaded; the
			// parameter is still passed, but the query then has no @0.
			if (pRok > 0)
				q += " where rok=@0";
			baza.PolDajDS_DA(q, "FAGOperac", ds, pRok, System.Data.DbType.Int32, 32);
			return ds;
		}
		/// <summary>
		/// Returns the highest NrDokum for this year and symbol, plus 1. If no rows are found, the
		/// result is 1. Two callers asking at the same moment can get the same
		/// number.
		/// </summary>
		public static int DajNastNrDok(int pRok, string pSyDok)
		{
			int r = baza.PolDajInt("select isnull(max(NrDokum),0) from FAGOperac where Rok=@0 and SymbDok=@1", pRok, System.Data.DbType.Int32, 32, pSyDok, System.Data.DbType.String, pSyDok.Length);
			return r + 1;
		}
		/// <summary>
		/// Clears the flag on every row of the year. Calling this and then UstawWskWystFakt for the
		/// same year leaves the flag set only on rows that have a matching invoice position.
		/// </summary>
		public static void ZerujWskWystFakt(int pRok)
		{
			baza.PolBezW("update FAGOperac set WystawionaFaktura=0 where Rok=@0", pRok, System.Data.DbType.Int32, 32);
		}

		public static void UstawWskWystFakt(int pRok)
		{

			// Sets the flag on rows of the year that have an FAFaktPoz position with the same
			// RokSprzedazy and a SyMat that encodes the key at fixed positions. SyMat is padded
			// with twenty spaces so that substring never runs short. Characters 1–4 hold the year,
			// 5–8 the number, 9–13 the symbol and 14–19 the document number, each trimmed before
			// comparison. Example: SyMat "1234  17WZ       45" matches Rok 1234, Numer 17, SymbDok
			// "WZ", NrDokum 45. A zero-padded "000045" would not match, because convert gives
			// "45".
			baza.PolBezW("update FAGOperac set WystawionaFaktura=1 where Rok=@0 and " +
				"exists (select * from FAFaktPoz where FAFaktPoz.RokSprzedazy=FAGOperac.Rok and " +
						"rtrim(ltrim(substring(FAFaktPoz.SyMat+'                    ',1,4)))=convert(varchar,FAGOperac.Rok) and " +
						"rtrim(ltrim(substring(FAFaktPoz.SyMat+'                    ',5,4)))=convert(varchar,FAGOperac.Numer) and " +
						"rtrim(ltrim(substring(FAFaktPoz.SyMat+'                    ',9,5)))=ltrim(rtrim(FAGOperac.SymbDok)) and " +
						"rtrim(ltrim(substring(FAFaktPoz.SyMat+'                    ',14,6)))=convert(varchar,FAGOperac.NrDokum))"
				, pRok, System.Data.DbType.Int32, 32);

		}
    }
}
