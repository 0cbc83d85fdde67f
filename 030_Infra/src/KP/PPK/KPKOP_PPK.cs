/*
 * Maps rows of the KPKOP_PPK table to objects with one public field per column, and reads, writes
 * and deletes those rows through a static database accessor shared by all instances. A row is
 * identified by four columns, NrEwid, IdPPK, DataPrzystapieniaZmiany and Zdarzenie, and these four
 * serve as the key in the single-row lookups, in the UPDATE and DELETE filters and in the
 * PrimaryKey set on several returned tables. Every SQL call passes its values as a flat object
 * array of triples (value, DbType, length), in the order of the @0, @1, ... placeholders, and the
 * methods that build SQL at run time keep that numbering in step. SetBaza and SetUprawnienia must
 * be called before any database method, because every query uses the stored accessor and the
 * writes stamp Oper with the stored login. Single rows are turned into objects by
 * DataRow2KPKOP_PPK, and the other readers return DataSets or DataTables.
 */
namespace Infra.KP.PPK {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;

    [InitUpr]
    [InitDb]
    public class KPKOP_PPK: IKlasaDziedzinowa, ICloneable {

        /// <summary>
        /// Each public field matches one table column. nrEwid, idPPK, dataPrzystapieniaZmiany and
        /// zdarzenie together form the row key used by DajObiekt, CzyIstnieje, Modyfikuj, Usun and
        /// SzukajPozWDT.
        /// </summary>
        public Nullable<int> nrEwid;
        public string idPPK;
        public Nullable<DateTime> dataPrzystapieniaZmiany;
        public Nullable<DateTime> dataWystapienia;
        /// <summary>
        /// Per IdPPK, DajOstatniNrEksportu returns the highest value stored in this column, or 0
        /// when no row has one.
        /// </summary>
        public Nullable<int> nrEksportu;
        public Nullable<DateTime> dataEksportu;
        public Nullable<bool> czyIndywWplata;
        /// <summary>
        /// The three decimal fields are sent to the database wrapped in Paczka with the arguments 5
        /// and 2, and are read back with decimal.Parse.
        /// </summary>
        public Nullable<decimal> indywWplataProcent;
        public Nullable<decimal> indywWplataDodatProcent;
        public Nullable<DateTime> data1Naliczenia;
        public Nullable<DateTime> dataAutoWznowienia;
        /// <summary>
        /// Sent as a fixed-length string of length 1. When read back, only the first character of
        /// the column text is kept.
        /// </summary>
        public Nullable<char> przyczynaWystapienia;
        public Nullable<bool> aktywny;
        public Nullable<DateTime> dataZapisuKStale;
        public string rachunekPPK;
        public string idEPPK;
        public string zdarzenie;
        /// <summary>
        /// Several queries filter on Zgloszono = 0 or Zgloszono = 1, and a NULL in this column
        /// matches neither filter.
        /// </summary>
        public Nullable<bool> zgloszono;
        public Nullable<decimal> firmaDodProcent;
        public string firmaDodProcOpis;
        public string kontaktEMail;
        public string kontaktTelefon;
        /// <summary>
        /// Dopisz and Modyfikuj do not send these two fields. They write upr.Login into Oper and
        /// the server's GetDate() into DataCzas instead.
        /// </summary>
        public string oper;
        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// Static and shared by every instance. Both fields stay null until their setters run, and
        /// until then any method that uses them throws a NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        /// <summary>
        /// Stores the accessor used by every query in the class. It replaces the accessor for all
        /// instances at once.
        /// </summary>
        public static void SetBaza(DostepBd baza1) {
            baza = baza1;
        }

        /// <summary>
        /// Stores the permissions object whose Login is written into Oper and is used as a filter
        /// by WpiszIdEPPK and WpiszRachunekPPK.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1) {
            upr = upr1;
        }

        /// <summary>
        /// The defaults assigned first are all overwritten by the arguments that follow, so the
        /// finished object holds exactly the values passed in, including nulls.
        /// </summary>
        public KPKOP_PPK(Nullable<int> nrEwid, string idPPK, Nullable<DateTime> dataPrzystapieniaZmiany, Nullable<DateTime> dataWystapienia, Nullable<int> nrEksportu, Nullable<DateTime> dataEksportu, Nullable<bool> czyIndywWplata, Nullable<decimal> indywWplataProcent, Nullable<decimal> indywWplataDodatProcent, Nullable<DateTime> data1Naliczenia, Nullable<DateTime> dataAutoWznowienia, Nullable<char> przyczynaWystapienia, Nullable<bool> aktywny, Nullable<DateTime> dataZapisuKStale, string rachunekPPK, string idEPPK, string zdarzenie, Nullable<bool> zgloszono, Nullable<decimal> firmaDodProcent, string firmaDodProcOpis, string kontaktEMail, string kontaktTelefon, string oper, Nullable<DateTime> dataCzas) {
            this.nrEwid = 0;
            this.idPPK = "";
            this.dataPrzystapieniaZmiany = DateTime.MinValue;
            this.nrEksportu = 0;
            this.czyIndywWplata = false;
            decimal a;
            a = new decimal();
            this.indywWplataProcent = a;
            a = new decimal();
            this.indywWplataDodatProcent = a;
            this.przyczynaWystapienia = '\0';
            this.aktywny = false;
            this.rachunekPPK = "";
            this.idEPPK = "";
            this.zdarzenie = "";
            this.zgloszono = false;
            a = new decimal();
            this.firmaDodProcent = a;
            this.firmaDodProcOpis = "";
            this.kontaktEMail = "";
            this.kontaktTelefon = "";
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
            this.nrEwid = nrEwid;
            this.idPPK = idPPK;
            this.dataPrzystapieniaZmiany = dataPrzystapieniaZmiany;
            this.dataWystapienia = dataWystapienia;
            this.nrEksportu = nrEksportu;
            this.dataEksportu = dataEksportu;
            this.czyIndywWplata = czyIndywWplata;
            this.indywWplataProcent = indywWplataProcent;
            this.indywWplataDodatProcent = indywWplataDodatProcent;
            this.data1Naliczenia = data1Naliczenia;
            this.dataAutoWznowienia = dataAutoWznowienia;
            this.przyczynaWystapienia = przyczynaWystapienia;
            this.aktywny = aktywny;
            this.dataZapisuKStale = dataZapisuKStale;
            this.rachunekPPK = rachunekPPK;
            this.idEPPK = idEPPK;
            this.zdarzenie = zdarzenie;
            this.zgloszono = zgloszono;
            this.firmaDodProcent = firmaDodProcent;
            this.firmaDodProcOpis = firmaDodProcOpis;
            this.kontaktEMail = kontaktEMail;
            this.kontaktTelefon = kontaktTelefon;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Strings start as "", numbers and the char as zero, flags as false, and two dates as
        /// DateTime.MinValue. dataWystapienia, dataEksportu, data1Naliczenia, dataAutoWznowienia
        /// and dataZapisuKStale stay null. DataRow2KPKOP_PPK relies on these defaults for any
        /// column it cannot read.
        /// </summary>
        public KPKOP_PPK() {
            nrEwid = 0;
            idPPK = "";
            dataPrzystapieniaZmiany = DateTime.MinValue;
            nrEksportu = 0;
            czyIndywWplata = false;
            decimal a;
            a = new decimal();
            indywWplataProcent = a;
            a = new decimal();
            indywWplataDodatProcent = a;
            przyczynaWystapienia = '\0';
            aktywny = false;
            rachunekPPK = "";
            idEPPK = "";
            zdarzenie = "";
            zgloszono = false;
            a = new decimal();
            firmaDodProcent = a;
            firmaDodProcOpis = "";
            kontaktEMail = "";
            kontaktTelefon = "";
            oper = "";
            dataCzas = DateTime.MinValue;
        }

        #region IO na bazie danych

        /// <summary>
        /// Loads every row of the table into the "KPKOP_PPK" table of the given DataSet and returns
        /// that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds) {
            baza.PolDajDS_DA("select nrEwid, idPPK, dataPrzystapieniaZmiany, dataWystapienia, nrEksportu, dataEksportu, czyIndywWplata, indywWplataProcent, indywWplataDodatProcent, data1Naliczenia, dataAutoWznowienia, przyczynaWystapienia, aktywny, dataZapisuKStale, rachunekPPK, idEPPK, zdarzenie, zgloszono, firmaDodProcent, firmaDodProcOpis, kontaktEMail, kontaktTelefon, oper, dataCzas from KPKOP_PPK", "KPKOP_PPK", ds);
            // The four key columns become the primary key, which lets callers use Rows.Find. If
            // the loaded rows repeat a key combination, this assignment throws.
            ds.Tables["KPKOP_PPK"].PrimaryKey = new DataColumn[] 
			{
					ds.Tables["KPKOP_PPK"].Columns["NrEwid"],
					ds.Tables["KPKOP_PPK"].Columns["IdPPK"],
					ds.Tables["KPKOP_PPK"].Columns["DataPrzystapieniaZmiany"],
					ds.Tables["KPKOP_PPK"].Columns["Zdarzenie"],
			};
            return ds;
        }

        /// <summary>
        /// Looks up a single row by its four key values. A null argument becomes DBNull, and
        /// because a SQL comparison with NULL is never true, such a lookup finds nothing.
        /// </summary>
        public static KPKOP_PPK DajObiekt(Nullable<int> nrEwid, string idPPK, Nullable<DateTime> dataPrzystapieniaZmiany, string zdarzenie) {
            // In each triple the length is 1 for a null value, 4 for ints and dates, and the
            // string's Length for text.
            DataTable dt = baza.PolDajDT_DA("select nrEwid, idPPK, dataPrzystapieniaZmiany, dataWystapienia, nrEksportu, dataEksportu, czyIndywWplata, indywWplataProcent, indywWplataDodatProcent, data1Naliczenia, dataAutoWznowienia, przyczynaWystapienia, aktywny, dataZapisuKStale, rachunekPPK, idEPPK, zdarzenie, zgloszono, firmaDodProcent, firmaDodProcOpis, kontaktEMail, kontaktTelefon, oper, dataCzas from KPKOP_PPK where NrEwid=@0 AND IdPPK=@1 AND DataPrzystapieniaZmiany=@2 AND Zdarzenie=@3", new object[] {
					nrEwid==null ? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid==null ? 1 : 4,
					idPPK==null ? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null ? 1 : idPPK.Length,
					dataPrzystapieniaZmiany==null ? (object)DBNull.Value : (object)dataPrzystapieniaZmiany, DbType.DateTime, dataPrzystapieniaZmiany==null ? 1 : 4,
					zdarzenie==null ? (object)DBNull.Value : (object)zdarzenie, DbType.AnsiString, zdarzenie==null ? 1 : zdarzenie.Length,
			});
            KPKOP_PPK ret = null;
            // Returns null when no row matches. When several rows match, only the first one
            // returned is used.
            if(dt.Rows.Count > 0) {
                ret = DataRow2KPKOP_PPK(dt.Rows[0]);
            }
            return ret;
        }

        /// <summary>
        /// Uses the same four-column filter as DajObiekt, but only counts the matches. Any count
        /// above zero gives true.
        /// </summary>
        public static bool CzyIstnieje(Nullable<int> nrEwid, string idPPK, Nullable<DateTime> dataPrzystapieniaZmiany, string zdarzenie) {
            return baza.PolDajInt("select count(*) from KPKOP_PPK where NrEwid=@0 AND IdPPK=@1 AND DataPrzystapieniaZmiany=@2 AND Zdarzenie=@3", new object[] {
					nrEwid==null ? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid==null ? 1 : 4,
					idPPK==null ? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null ? 1 : idPPK.Length,
					dataPrzystapieniaZmiany==null ? (object)DBNull.Value : (object)dataPrzystapieniaZmiany, DbType.DateTime, dataPrzystapieniaZmiany==null ? 1 : 4,
					zdarzenie==null ? (object)DBNull.Value : (object)zdarzenie, DbType.AnsiString, zdarzenie==null ? 1 : zdarzenie.Length,
			}) > 0;
        }

        public bool Dopisz() {
            // Boolean flags always pass length 1, whether or not they are null, while the decimals
            // always pass 5 together with the Paczka wrapper.
            baza.PolBezW("insert into KPKOP_PPK(NrEwid, IdPPK, DataPrzystapieniaZmiany, DataWystapienia, NrEksportu, DataEksportu, CzyIndywWplata, IndywWplataProcent, IndywWplataDodatProcent, Data1Naliczenia, DataAutoWznowienia, PrzyczynaWystapienia, Aktywny, DataZapisuKStale, RachunekPPK, IdEPPK, Zdarzenie, Zgloszono, FirmaDodProcent, FirmaDodProcOpis, KontaktEMail, KontaktTelefon, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, GetDate())", new object[] {
					nrEwid==null ? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid==null ? 1 : 4,
					idPPK==null ? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null ? 1 : idPPK.Length,
					dataPrzystapieniaZmiany==null ? (object)DBNull.Value : (object)dataPrzystapieniaZmiany, DbType.DateTime, dataPrzystapieniaZmiany==null ? 1 : 4,
					dataWystapienia==null ? (object)DBNull.Value : (object)dataWystapienia, DbType.DateTime, dataWystapienia==null ? 1 : 4,
					nrEksportu==null ? (object)DBNull.Value : (object)nrEksportu, DbType.Int32, nrEksportu==null ? 1 : 4,
					dataEksportu==null ? (object)DBNull.Value : (object)dataEksportu, DbType.DateTime, dataEksportu==null ? 1 : 4,
					czyIndywWplata==null ? (object)DBNull.Value : (object)czyIndywWplata, DbType.Boolean, czyIndywWplata==null ? 1 : 1,
					new Paczka( indywWplataProcent==null ? (object)DBNull.Value : (object)indywWplataProcent, 5, 2 ), DbType.Decimal, 5,
					new Paczka( indywWplataDodatProcent==null ? (object)DBNull.Value : (object)indywWplataDodatProcent, 5, 2 ), DbType.Decimal, 5,
					data1Naliczenia==null ? (object)DBNull.Value : (object)data1Naliczenia, DbType.DateTime, data1Naliczenia==null ? 1 : 4,
					dataAutoWznowienia==null ? (object)DBNull.Value : (object)dataAutoWznowienia, DbType.DateTime, dataAutoWznowienia==null ? 1 : 4,
					przyczynaWystapienia==null ? (object)DBNull.Value : (object)przyczynaWystapienia, DbType.StringFixedLength, przyczynaWystapienia==null ? 1 : 1,
					aktywny==null ? (object)DBNull.Value : (object)aktywny, DbType.Boolean, aktywny==null ? 1 : 1,
					dataZapisuKStale==null ? (object)DBNull.Value : (object)dataZapisuKStale, DbType.DateTime, dataZapisuKStale==null ? 1 : 4,
					rachunekPPK==null ? (object)DBNull.Value : (object)rachunekPPK, DbType.AnsiString, rachunekPPK==null ? 1 : rachunekPPK.Length,
					idEPPK==null ? (object)DBNull.Value : (object)idEPPK, DbType.AnsiString, idEPPK==null ? 1 : idEPPK.Length,
					zdarzenie==null ? (object)DBNull.Value : (object)zdarzenie, DbType.AnsiString, zdarzenie==null ? 1 : zdarzenie.Length,
					zgloszono==null ? (object)DBNull.Value : (object)zgloszono, DbType.Boolean, zgloszono==null ? 1 : 1,
					new Paczka( firmaDodProcent==null ? (object)DBNull.Value : (object)firmaDodProcent, 5, 2 ), DbType.Decimal, 5,
					firmaDodProcOpis==null ? (object)DBNull.Value : (object)firmaDodProcOpis, DbType.AnsiString, firmaDodProcOpis==null ? 1 : firmaDodProcOpis.Length,
					kontaktEMail==null ? (object)DBNull.Value : (object)kontaktEMail, DbType.AnsiString, kontaktEMail==null ? 1 : kontaktEMail.Length,
					kontaktTelefon==null ? (object)DBNull.Value : (object)kontaktTelefon, DbType.AnsiString, kontaktTelefon==null ? 1 : kontaktTelefon.Length,
					upr.Login, DbType.AnsiString, upr.Login.Length,
			});
            // Returns true whenever PolBezW returns without throwing. No row count is checked.
            return true;
        }

        /// <summary>
        /// Overwrites every column of the row selected by the key, stamping Oper with the login and
        /// DataCzas with GetDate().
        /// </summary>
        public bool Modyfikuj() {
            // The WHERE clause reuses the object's current key fields (@23 to @26). Changing a key
            // field before calling this therefore targets the row that has the new key, not the
            // row the object was loaded from.
            baza.PolBezW("update KPKOP_PPK set NrEwid=@0, IdPPK=@1, DataPrzystapieniaZmiany=@2, DataWystapienia=@3, NrEksportu=@4, DataEksportu=@5, CzyIndywWplata=@6, IndywWplataProcent=@7, IndywWplataDodatProcent=@8, Data1Naliczenia=@9, DataAutoWznowienia=@10, PrzyczynaWystapienia=@11, Aktywny=@12, DataZapisuKStale=@13, RachunekPPK=@14, IdEPPK=@15, Zdarzenie=@16, Zgloszono=@17, FirmaDodProcent=@18, FirmaDodProcOpis=@19, KontaktEMail=@20, KontaktTelefon=@21, Oper=@22, DataCzas=GetDate() where NrEwid=@23 and IdPPK=@24 and DataPrzystapieniaZmiany=@25 and Zdarzenie=@26", new object[] {
					nrEwid==null ? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid==null ? 1 : 4,
					idPPK==null ? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null ? 1 : idPPK.Length,
					dataPrzystapieniaZmiany==null ? (object)DBNull.Value : (object)dataPrzystapieniaZmiany, DbType.DateTime, dataPrzystapieniaZmiany==null ? 1 : 4,
					dataWystapienia==null ? (object)DBNull.Value : (object)dataWystapienia, DbType.DateTime, dataWystapienia==null ? 1 : 4,
					nrEksportu==null ? (object)DBNull.Value : (object)nrEksportu, DbType.Int32, nrEksportu==null ? 1 : 4,
					dataEksportu==null ? (object)DBNull.Value : (object)dataEksportu, DbType.DateTime, dataEksportu==null ? 1 : 4,
					czyIndywWplata==null ? (object)DBNull.Value : (object)czyIndywWplata, DbType.Boolean, czyIndywWplata==null ? 1 : 1,
					new Paczka( indywWplataProcent==null ? (object)DBNull.Value : (object)indywWplataProcent, 5, 2 ), DbType.Decimal, 5,
					new Paczka( indywWplataDodatProcent==null ? (object)DBNull.Value : (object)indywWplataDodatProcent, 5, 2 ), DbType.Decimal, 5,
					data1Naliczenia==null ? (object)DBNull.Value : (object)data1Naliczenia, DbType.DateTime, data1Naliczenia==null ? 1 : 4,
					dataAutoWznowienia==null ? (object)DBNull.Value : (object)dataAutoWznowienia, DbType.DateTime, dataAutoWznowienia==null ? 1 : 4,
					przyczynaWystapienia==null ? (object)DBNull.Value : (object)przyczynaWystapienia, DbType.StringFixedLength, przyczynaWystapienia==null ? 1 : 1,
					aktywny==null ? (object)DBNull.Value : (object)aktywny, DbType.Boolean, aktywny==null ? 1 : 1,
					dataZapisuKStale==null ? (object)DBNull.Value : (object)dataZapisuKStale, DbType.DateTime, dataZapisuKStale==null ? 1 : 4,
					rachunekPPK==null ? (object)DBNull.Value : (object)rachunekPPK, DbType.AnsiString, rachunekPPK==null ? 1 : rachunekPPK.Length,
					idEPPK==null ? (object)DBNull.Value : (object)idEPPK, DbType.AnsiString, idEPPK==null ? 1 : idEPPK.Length,
					zdarzenie==null ? (object)DBNull.Value : (object)zdarzenie, DbType.AnsiString, zdarzenie==null ? 1 : zdarzenie.Length,
					zgloszono==null ? (object)DBNull.Value : (object)zgloszono, DbType.Boolean, zgloszono==null ? 1 : 1,
					new Paczka( firmaDodProcent==null ? (object)DBNull.Value : (object)firmaDodProcent, 5, 2 ), DbType.Decimal, 5,
					firmaDodProcOpis==null ? (object)DBNull.Value : (object)firmaDodProcOpis, DbType.AnsiString, firmaDodProcOpis==null ? 1 : firmaDodProcOpis.Length,
					kontaktEMail==null ? (object)DBNull.Value : (object)kontaktEMail, DbType.AnsiString, kontaktEMail==null ? 1 : kontaktEMail.Length,
					kontaktTelefon==null ? (object)DBNull.Value : (object)kontaktTelefon, DbType.AnsiString, kontaktTelefon==null ? 1 : kontaktTelefon.Length,
					upr.Login, DbType.AnsiString, upr.Login.Length,
					nrEwid==null ? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid==null ? 1 : 4,
					idPPK==null ? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null ? 1 : idPPK.Length,
					dataPrzystapieniaZmiany==null ? (object)DBNull.Value : (object)dataPrzystapieniaZmiany, DbType.DateTime, dataPrzystapieniaZmiany==null ? 1 : 4,
					zdarzenie==null ? (object)DBNull.Value : (object)zdarzenie, DbType.AnsiString, zdarzenie==null ? 1 : zdarzenie.Length,
			});
            return true;
        }

        /// <summary>
        /// Stamps the row with the current login and time, then deletes it. Both statements run
        /// inside one transaction when this call opens one.
        /// </summary>
        public bool Usun() {
            baza.OtworzPolaczenie();
            // The transaction and connection are closed here only when OtworzTransakcje returned
            // true. When it returned false, both are left open on return or on error.
            bool jest = baza.OtworzTransakcje();
            // These assignments change only the object in memory. The UPDATE issued by Modyfikuj
            // takes Oper from upr.Login and DataCzas from GetDate() itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try {
                // The update runs before the delete, so Oper and DataCzas are stamped on the row
                // just before it is removed, inside the same transaction.
                Modyfikuj();
                baza.PolBezW("delete from KPKOP_PPK where NrEwid=@0 and IdPPK=@1 and DataPrzystapieniaZmiany=@2 and Zdarzenie=@3 ", new object[] {
						nrEwid==null ? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid==null ? 1 : 4,
						idPPK==null ? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null ? 1 : idPPK.Length,
						dataPrzystapieniaZmiany==null ? (object)DBNull.Value : (object)dataPrzystapieniaZmiany, DbType.DateTime, dataPrzystapieniaZmiany==null ? 1 : 4,
						zdarzenie==null ? (object)DBNull.Value : (object)zdarzenie, DbType.AnsiString, zdarzenie==null ? 1 : zdarzenie.Length,
				});
                // Commits and closes only after both statements succeeded.
                if (jest) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e) {
                // Rolls back the update and the delete together before the exception is passed on
                // to the caller.
                if (jest) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        #endregion

        #region IO konwerters

        /// <summary>
        /// Builds an object from a DataRow whose columns are named as in the table. Each value is
        /// converted through ToString and then Parse.
        /// </summary>
        public static KPKOP_PPK DataRow2KPKOP_PPK(DataRow dr) {
            try {
                KPKOP_PPK x = new KPKOP_PPK();
                // Each field has its own try/catch. A missing column, which makes IsNull throw, or
                // a value that fails to parse leaves that field at the default from the
                // parameterless constructor, while the remaining fields are still filled.
                try { x.nrEwid = (dr.IsNull("NrEwid") ? null : new Nullable<int>(int.Parse(dr["NrEwid"].ToString()))); }
                catch { }
                try { x.idPPK = ((String)(dr.IsNull("IdPPK") ? null : dr["IdPPK"].ToString())); }
                catch { }
                try { x.dataPrzystapieniaZmiany = (dr.IsNull("DataPrzystapieniaZmiany") ? null : new Nullable<DateTime>(DateTime.Parse(dr["DataPrzystapieniaZmiany"].ToString()))); }
                catch { }
                try { x.dataWystapienia = (dr.IsNull("DataWystapienia") ? null : new Nullable<DateTime>(DateTime.Parse(dr["DataWystapienia"].ToString()))); }
                catch { }
                try { x.nrEksportu = (dr.IsNull("NrEksportu") ? null : new Nullable<int>(int.Parse(dr["NrEksportu"].ToString()))); }
                catch { }
                try { x.dataEksportu = (dr.IsNull("DataEksportu") ? null : new Nullable<DateTime>(DateTime.Parse(dr["DataEksportu"].ToString()))); }
                catch { }
                try { x.czyIndywWplata = (dr.IsNull("CzyIndywWplata") ? null : new Nullable<bool>(bool.Parse(dr["CzyIndywWplata"].ToString()))); }
                catch { }
                try { x.indywWplataProcent = (dr.IsNull("IndywWplataProcent") ? null : new Nullable<decimal>(decimal.Parse(dr["IndywWplataProcent"].ToString()))); }
                catch { }
                try { x.indywWplataDodatProcent = (dr.IsNull("IndywWplataDodatProcent") ? null : new Nullable<decimal>(decimal.Parse(dr["IndywWplataDodatProcent"].ToString()))); }
                catch { }
                try { x.data1Naliczenia = (dr.IsNull("Data1Naliczenia") ? null : new Nullable<DateTime>(DateTime.Parse(dr["Data1Naliczenia"].ToString()))); }
                catch { }
                try { x.dataAutoWznowienia = (dr.IsNull("DataAutoWznowienia") ? null : new Nullable<DateTime>(DateTime.Parse(dr["DataAutoWznowienia"].ToString()))); }
                catch { }
                // An empty string in this column makes the [0] index throw. The catch then keeps
                // the default '\0'.
                try { x.przyczynaWystapienia = (dr.IsNull("PrzyczynaWystapienia") ? null : new Nullable<char>(dr["PrzyczynaWystapienia"].ToString()[0])); }
                catch { }
                try { x.aktywny = (dr.IsNull("Aktywny") ? null : new Nullable<bool>(bool.Parse(dr["Aktywny"].ToString()))); }
                catch { }
                try { x.dataZapisuKStale = (dr.IsNull("DataZapisuKStale") ? null : new Nullable<DateTime>(DateTime.Parse(dr["DataZapisuKStale"].ToString()))); }
                catch { }
                try { x.rachunekPPK = ((String)(dr.IsNull("RachunekPPK") ? null : dr["RachunekPPK"].ToString())); }
                catch { }
                try { x.idEPPK = ((String)(dr.IsNull("IdEPPK") ? null : dr["IdEPPK"].ToString())); }
                catch { }
                try { x.zdarzenie = ((String)(dr.IsNull("Zdarzenie") ? null : dr["Zdarzenie"].ToString())); }
                catch { }
                try { x.zgloszono = (dr.IsNull("Zgloszono") ? null : new Nullable<bool>(bool.Parse(dr["Zgloszono"].ToString()))); }
                catch { }
                try { x.firmaDodProcent = (dr.IsNull("FirmaDodProcent") ? null : new Nullable<decimal>(decimal.Parse(dr["FirmaDodProcent"].ToString()))); }
                catch { }
                try { x.firmaDodProcOpis = ((String)(dr.IsNull("FirmaDodProcOpis") ? null : dr["FirmaDodProcOpis"].ToString())); }
                catch { }
                try { x.kontaktEMail = ((String)(dr.IsNull("KontaktEMail") ? null : dr["KontaktEMail"].ToString())); }
                catch { }
                try { x.kontaktTelefon = ((String)(dr.IsNull("KontaktTelefon") ? null : dr["KontaktTelefon"].ToString())); }
                catch { }
                try { x.oper = ((String)(dr.IsNull("Oper") ? null : dr["Oper"].ToString())); }
                catch { }
                try { x.dataCzas = (dr.IsNull("DataCzas") ? null : new Nullable<DateTime>(DateTime.Parse(dr["DataCzas"].ToString()))); }
                catch { }
                return x;
            }
            catch {
                return null;
            }
        }

        /// <summary>
        /// Scans the table row by row and returns the index of the first row whose four key
        /// columns, compared as strings, equal x's key fields. It returns -1 when there is no match
        /// or x is null.
        /// </summary>
        public static int SzukajPozWDT(KPKOP_PPK x, DataTable dt) {
            if (x != null) {
                int i = 0;
                while (i < dt.Rows.Count) {
                    // A null Nullable field gives "" from ToString, as DBNull does, so a NULL key
                    // column matches a null field. If idPPK or zdarzenie is null, however, the
                    // ToString call on it throws.
                    if (dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString() && dt.Rows[i]["IdPPK"].ToString() == x.idPPK.ToString() && dt.Rows[i]["DataPrzystapieniaZmiany"].ToString() == x.dataPrzystapieniaZmiany.ToString() && dt.Rows[i]["Zdarzenie"].ToString() == x.zdarzenie.ToString()) {
                        break;
                    }
                    else {
                        i++;
                    }
                }
                // i equals Rows.Count only when the loop ran to the end without a break.
                if (i != dt.Rows.Count) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted to an
        /// object.
        /// </summary>
        public static KPKOP_PPK SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
            try {
                int i = 0;
                while (i < dt.Rows.Count) {
                    // The comparison is ordinal and case-sensitive. A DBNull cell compares as "".
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) {
                        break;
                    }
                    else {
                        i++;
                    }
                }
                if (i == dt.Rows.Count) {
                    return null;
                }
                return DataRow2KPKOP_PPK(dt.Rows[i]);
            }
            catch {
                // An unknown column name throws inside the loop and ends up here, so the caller
                // gets null just as for "not found".
                return null;
            }
        }

        #endregion

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These four interface members return fixed values (null, false, "" and ""), so any lookup
        /// through IKlasaDziedzinowa gives no data for this class.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz) {
            return null;
        }

        public bool I_SprawdzPoprawnosc(String klucz) {
            return false;
        }

        public string I_PobierzOpis(String klucz) {
            return "";
        }

        public string I_DajKlucz() {
            return "";
        }

        #endregion

        /// <summary>
        /// COALESCE turns "no rows" or "all NrEksportu NULL" into 0. For example, an IdPPK with
        /// stored numbers 3 and 7 returns 7, and one with no rows returns 0.
        /// </summary>
        public static int DajOstatniNrEksportu(string idPPK) {
            string sql = @"SELECT	COALESCE(MAX(NrEksportu), 0)
FROM	KPKOP_PPK
WHERE   IdPPK=@0";
            int nrEksportu = 0;
            using (IDataReader dr = baza.PolDajDataReader(sql, new object[] { 
				idPPK, DbType.AnsiString, idPPK.Length }))
            {
                // The aggregate always returns exactly one row. The check only guards the read.
                if (dr.Read())
                {
                    nrEksportu = dr.GetInt32(0);
                }
            }
            return nrEksportu;
        }

        /// <summary>
        /// Returns the rows of one IdPPK with two computed columns. NazwiskoImie joins the surname
        /// and both first names with spaces. Wiek is the count of month boundaries since DataUrodz
        /// divided by 12, so 365 months gives 30, anything over 100 years gives 0, and a missing
        /// DataUrodz gives 0.
        /// </summary>
        public static DataSet DajWszystkoDlaIdPPK(string pIdPPK, DataSet ds) {
            string sql = @"select p.*, 
k.Nazwisko+' '+k.Imie1+' '+Imie2 NazwiskoImie, 
case when coalesce(datediff(month, DataUrodz, getdate()), 0)/12>100 then 0 else coalesce(datediff(month, DataUrodz, getdate()), 0)/12 end Wiek 
from KPKOP_PPK p 
LEFT OUTER JOIN XKOP k 
    ON k.NrEwid = p.NrEwid 
where   IdPPK=@0 
    and k.SySlow='XKP'";
            // Because k.SySlow is tested in the WHERE clause, KPKOP_PPK rows with no matching XKOP
            // row have a NULL there and are dropped, as with an inner join.
            baza.PolDajDS_DA(sql, "KPKOP_PPK", ds, new object[]
			{
					pIdPPK, DbType.String, pIdPPK.Length,
			});
            return ds;
        }

        public static DataSet DajWszystkoDlaIdPPKNrEksportuDataEksportu(string pIdPPK, int? nrEksportu, DateTime? dataEksportuOd, DateTime? dataEksportuDo, DataSet ds)
        {
            string sql = @"select p.*, 
k.Nazwisko+' '+k.Imie1+' '+Imie2 NazwiskoImie, 
case when coalesce(datediff(month, DataUrodz, getdate()), 0)/12>100 then 0 else coalesce(datediff(month, DataUrodz, getdate()), 0)/12 end Wiek 
from KPKOP_PPK p 
LEFT OUTER JOIN XKOP k 
    ON k.NrEwid = p.NrEwid 
where   IdPPK=@0 
    and k.SySlow='XKP'";
            // Holds the next placeholder number. @0 is taken by pIdPPK, and each optional filter
            // takes the next one and adds its triple in the same order.
            int lYear = 1;
            List<object> lCzynniki = new List<object>();
            lCzynniki.AddRange(new object[]{pIdPPK, DbType.String, pIdPPK.Length});

            if (nrEksportu.HasValue)
            {
                // For example, with nrEksportu set and only dataEksportuDo set, the SQL gets
                // "NrEksportu = @1" and "DataEksportu < @2", with three triples in the list.
                sql += " AND NrEksportu = @" + lYear.ToString();
                lYear++;
                lCzynniki.AddRange(new object[] { nrEksportu.Value, DbType.Int32, 4 });
            }

            if (dataEksportuOd.HasValue)
            {
                sql += " AND DataEksportu >= @" + lYear.ToString();
                lYear++;
                lCzynniki.AddRange(new object[] { dataEksportuOd.Value, DbType.DateTime, 4 });
            }

            if (dataEksportuDo.HasValue)
            {
                // The upper bound is midnight of the day after dataEksportuDo, used with "<", so
                // every time on that last day is included whatever the time part passed in.
                sql += " AND DataEksportu < @" + lYear.ToString();
                lYear++;
                lCzynniki.AddRange(new object[] { dataEksportuDo.Value.Date.AddDays(1), DbType.DateTime, 4 });
            }

            baza.PolDajDS_DA(sql, "KPKOP_PPK", ds, lCzynniki.ToArray());
            return ds;
        }

        /// <summary>
        /// Same query and computed columns as the one-argument overload, narrowed to a single
        /// NrEwid.
        /// </summary>
        public static DataSet DajWszystkoDlaIdPPK(string pIdPPK, int nrEwid, DataSet ds) {
            string sql = @"select p.*, 
k.Nazwisko+' '+k.Imie1+' '+Imie2 NazwiskoImie, 
case when coalesce(datediff(month, DataUrodz, getdate()), 0)/12>100 then 0 else coalesce(datediff(month, DataUrodz, getdate()), 0)/12 end Wiek 
from KPKOP_PPK p 
LEFT OUTER JOIN XKOP k 
    ON k.NrEwid = p.NrEwid 
where   IdPPK=@0 
    and k.SySlow='XKP'
    AND p.NrEwid = @1";
            baza.PolDajDS_DA(sql, "KPKOP_PPK", ds, new object[]
			{
					pIdPPK, DbType.String, pIdPPK.Length,
                    nrEwid, DbType.Int32, 4
			});
            // Makes the four key columns the primary key. A repeated key combination among the
            // loaded rows makes this assignment throw.
            ds.Tables["KPKOP_PPK"].PrimaryKey = new DataColumn[] 
			{
					ds.Tables["KPKOP_PPK"].Columns["NrEwid"],
					ds.Tables["KPKOP_PPK"].Columns["IdPPK"],
					ds.Tables["KPKOP_PPK"].Columns["DataPrzystapieniaZmiany"],
					ds.Tables["KPKOP_PPK"].Columns["Zdarzenie"],
			};
            return ds;
        }

        /// <summary>
        /// For each person in the IdPPK, keeps only the rows dated at that person's latest
        /// DataPrzystapieniaZmiany within the same IdPPK.
        /// </summary>
        public static DataSet DajOstatnieWpisyDlaIdPPK(string pIdPPK, DataSet ds) {
            // Several rows of one person can come back when different Zdarzenie values share the
            // latest date. The primary key below still keeps them apart through the Zdarzenie
            // column.
            baza.PolDajDS_DA(@"
select p.*, k.Nazwisko+' '+k.Imie1+' '+Imie2 NazwiskoImie, 
   case when coalesce(datediff(month, DataUrodz, getdate()), 0)/12>100 then 0 else coalesce(datediff(month, DataUrodz, getdate()), 0)/12 end Wiek 
from KPKOP_PPK p 
    LEFT OUTER JOIN XKOP k ON k.NrEwid = p.NrEwid 
where IdPPK=@0 and k.SySlow='XKP' and 
      DataPrzystapieniaZmiany=(select max(DataPrzystapieniaZmiany) from KPKOP_PPK where NrEwid=p.NrEwid and IdPPK=p.IdPPK)", "KPKOP_PPK", ds, new object[]
			{
					pIdPPK, DbType.String, pIdPPK.Length,
			});
            ds.Tables["KPKOP_PPK"].PrimaryKey = new DataColumn[] 
			{
					ds.Tables["KPKOP_PPK"].Columns["NrEwid"],
					ds.Tables["KPKOP_PPK"].Columns["IdPPK"],
					ds.Tables["KPKOP_PPK"].Columns["DataPrzystapieniaZmiany"],
					ds.Tables["KPKOP_PPK"].Columns["Zdarzenie"],
			};
            return ds;
        }

        /// <summary>
        /// Loads all rows of one person in one IdPPK with the given Zdarzenie, with no extra
        /// columns and no primary key.
        /// </summary>
        public static DataSet DajWszystkoDlaOsobyZdarzenia(string pIdPPK, int nrEwid, string pZdarzenie, DataSet ds) {
            baza.PolDajDS_DA("select * from KPKOP_PPK where IdPPK=@0 AND NrEwid = @1 AND Zdarzenie=@2", "KPKOP_PPK", ds, new object[] 
			{
					pIdPPK,	DbType.String, pIdPPK.Length,
                    nrEwid, DbType.Int32, 4,
					pZdarzenie, DbType.String, pZdarzenie.Length
			});
            return ds;
        }

        /// <summary>
        /// Same as above, but for every person in the IdPPK.
        /// </summary>
        public static DataSet DajWszystkoDlaZdarzenia(string pIdPPK, string pZdarzenie, DataSet ds) {
            baza.PolDajDS_DA("select * from KPKOP_PPK where IdPPK=@0 AND Zdarzenie=@1", "KPKOP_PPK", ds, new object[] 
			{
					pIdPPK,	DbType.String, pIdPPK.Length,
					pZdarzenie, DbType.String, pZdarzenie.Length
			});
            return ds;
        }

        /// <summary>
        /// Selects rows with Zgloszono exactly 0, so NULL and 1 are both excluded. The DataTable
        /// created on the first line is replaced by the one the query returns.
        /// </summary>
        public static DataTable DajWszystkoDlaZdarzeniaNieZgloszone(string pIdPPK, string pZdarzenie) {
            DataTable dt = new DataTable();
            dt = baza.PolDajDT_DA("select * from KPKOP_PPK where IdPPK=@0 AND Zdarzenie=@1 and Zgloszono=0", new object[] 
			{
					pIdPPK,	DbType.String, pIdPPK.Length,
					pZdarzenie, DbType.String, pZdarzenie.Length
			});
            // The key is set so that callers can locate rows with Rows.Find.
            dt.PrimaryKey = new DataColumn[] {
                dt.Columns["NrEwid"],
                dt.Columns["IdPPK"],
                dt.Columns["DataPrzystapieniaZmiany"],
                dt.Columns["Zdarzenie"],
            };
            return dt;

        }


        /// <summary>
        /// Counts the not-yet-reported rows whose DataPrzystapieniaZmiany falls within the range,
        /// with BETWEEN including both ends. Calling it with no event names counts every event
        /// type.
        /// </summary>
        public static int DajIleWierszyDlaIdPPKDatyZmianyNieZgloszone(string idPPK, DateTime dataZmianyOd, DateTime dataZmianyDo,
            params string[] rodzajZdarzen)
        {
            string sql = @"SELECT COUNT(*)
FROM KPKOP_PPK
WHERE   IdPPK=@0
    AND DataPrzystapieniaZmiany BETWEEN @1 AND @2
    AND Zgloszono = 0";
            List<object> czynniki = new List<object>(new object[]
			{
					idPPK, DbType.AnsiString, idPPK.Length,
                    dataZmianyOd, DbType.DateTime, 4, dataZmianyDo, DbType.DateTime, 4
            });
            // A null or empty array skips the Zdarzenie filter altogether. It does not produce an
            // empty IN list.
            if (rodzajZdarzen != null && rodzajZdarzen.Length > 0)
            {
                sql += " AND Zdarzenie IN (" + DodajParametryZdarzen(rodzajZdarzen, czynniki) + ")";
            }
            int ileOsob = 0;
            using (IDataReader dr = baza.PolDajDataReader(sql, czynniki.ToArray()))
            {
                // COUNT(*) always yields a row, so the result stays 0 only when there are no
                // matches.
                if (dr.Read() && !dr.IsDBNull(0))
                {
                    ileOsob = dr.GetInt32(0);
                }
            }
            return ileOsob;
        }

        /// <summary>
        /// Uses the same filters as DajIleWierszyDlaIdPPKDatyZmianyNieZgloszone, but loads the
        /// matching rows into the DataSet instead of counting them.
        /// </summary>
        public static DataSet DajWszystkoDlaIdPPKDatyZmianyNieZgloszone(string idPPK, DateTime dataZmianyOd, DateTime dataZmianyDo,
            string[] rodzajZdarzen, DataSet ds)
        {
            string sql = @"SELECT * 
FROM KPKOP_PPK
WHERE   IdPPK=@0
    AND DataPrzystapieniaZmiany BETWEEN @1 AND @2
    AND Zgloszono = 0";
            List<object> czynniki = new List<object>(new object[]
			{
					idPPK, DbType.AnsiString, idPPK.Length,
                    dataZmianyOd, DbType.DateTime, 4, dataZmianyDo, DbType.DateTime, 4
			});
            if (rodzajZdarzen != null && rodzajZdarzen.Length > 0)
            {
                sql += " AND Zdarzenie IN (" + DodajParametryZdarzen(rodzajZdarzen, czynniki) + ")";
            }
            baza.PolDajDS_DA(sql, "KPKOP_PPK", ds, czynniki.ToArray());
            return ds;
        }

        /// <summary>
        /// Appends one parameter triple per event name to czynniki and returns the matching
        /// placeholder list for an IN clause. The caller must place the result after all
        /// placeholders already in the list.
        /// </summary>
        private static string DodajParametryZdarzen(string[] rodzajZdarzen, List<object> czynniki)
        {
            // The next free placeholder number is the number of triples already present. For
            // example, with three leading triples, Count is 9, so two event names become "@3, @4".
            int nrParametru = czynniki.Count / 3;
            List<string> nazwy = new List<string>();
            foreach (string rodzajZdarzenia in rodzajZdarzen)
            {
                // A null name is sent as "". Its length is raised to 1, because every triple needs
                // a non-zero length.
                string rodzaj = rodzajZdarzenia ?? "";
                nazwy.Add("@" + nrParametru.ToString());
                nrParametru++;
                czynniki.AddRange(new object[] { rodzaj, DbType.AnsiString, rodzaj.Length == 0 ? 1 : rodzaj.Length });
            }
            return string.Join(", ", nazwy);
        }

        /// <summary>
        /// Deletes every row of the IdPPK in one statement, with no transaction of its own and no
        /// Oper stamp.
        /// </summary>
        public static void UsunDlaIdPPK(string pIdPPK) {
            baza.PolBezW("delete from KPKOP_PPK where IdPPK=@0", new object[] 
			{
					pIdPPK,	DbType.String, pIdPPK.Length
			});
        }


        /// <summary>
        /// True when the person has any row at all, in any IdPPK. A null nrEwid compares as NULL
        /// and gives false.
        /// </summary>
        public static bool CzyIstnieje(Nullable<int> nrEwid) {
            return baza.PolDajInt("select count(*) from KPKOP_PPK where NrEwid=@0",
                new object[] { nrEwid == null ? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4 }) > 0;
        }

        /// <summary>
        /// Returns the person's newest row within the IdPPK, or null when there is none.
        /// </summary>
        public static KPKOP_PPK DajOstatniaZmiane(Nullable<int> nrEwid, string idPPK) {
            // On equal dates, rows with Zgloszono 0 sort before those with 1, and SQL Server sorts
            // a NULL Zgloszono before both. The unreported entry of the latest date is therefore
            // preferred.
            DataTable dt = baza.PolDajDT_DA("select * from KPKOP_PPK where NrEwid=@0 AND IdPPK=@1 order by DataPrzystapieniaZmiany desc, Zgloszono ASC",
                new object[] {
					nrEwid==null ? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid==null ? 1 : 4,
					idPPK==null ? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null ? 1 : idPPK.Length,
			});
            KPKOP_PPK ret = null;
            if (dt.Rows.Count > 0)
            {
                ret = DataRow2KPKOP_PPK(dt.Rows[0]);
            }
            return ret;
        }

        /// <summary>
        /// Returns the oldest row of the IdPPK with Zgloszono = 0, across all persons, or null.
        /// </summary>
        public static KPKOP_PPK DajPierwszyNiezgloszony(string idPPK)
        {
            DataTable dt = baza.PolDajDT_DA(@"select * from KPKOP_PPK where IdPPK=@0 and Zgloszono = 0 order by DataPrzystapieniaZmiany asc",
                new object[]
                {
                    idPPK==null ? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null ? 1 : idPPK.Length,
			    });
            KPKOP_PPK ret = null;
            if(dt.Rows.Count>0)
            {
                ret = DataRow2KPKOP_PPK(dt.Rows[0]);
            }
            return ret;
        }

        /// <summary>
        /// Returns the newest reported row of the person up to dataDo whose Zdarzenie is one of the
        /// two values listed in the SQL, or null.
        /// </summary>
        public static KPKOP_PPK DajOstatniaZgloszonaZmianeDeklaracji(string idPPK, int nrEwid, DateTime dataDo)
        {
            string sql = @"SELECT TOP(1) *
FROM    KPKOP_PPK
WHERE   IdPPK = @0
    AND NrEwid = @1
    AND DataPrzystapieniaZmiany <= @2
    AND Zgloszono = 1
    AND Zdarzenie IN ('REJESTRACJA', 'ZMIANA')
ORDER BY DataPrzystapieniaZmiany DESC";
            // dataDo is sent as DbType.Date, so its time part does not widen the <= bound.
            DataTable dt = baza.PolDajDT_DA(sql, new object[] { 
                    idPPK, DbType.AnsiString, idPPK.Length,
                    nrEwid, DbType.Int32, 32, dataDo, DbType.Date, 4});
            KPKOP_PPK ret = null;
            if (dt.Rows.Count > 0)
            {
                ret = DataRow2KPKOP_PPK(dt.Rows[0]);
            }
            return ret;
        }

        /// <summary>
        /// Returns the person's most recent row that had started by pData, had not ended by pData,
        /// and whose Data1Naliczenia is earlier than pDataWyplaty. Null when nothing qualifies.
        /// </summary>
        public static KPKOP_PPK DajNrEwidData(int nrEwid, DateTime pData, DateTime pDataWyplaty) {
            // pData is passed twice because @1 and @2 are separate placeholders. A NULL
            // DataWystapienia counts as still active, while a NULL Data1Naliczenia fails the "<"
            // test and excludes the row.
            DataTable dt = baza.PolDajDT_DA("select * from KPKOP_PPK where NrEwid=@0 and DataPrzystapieniaZmiany<=@1 and (DataWystapienia is null or DataWystapienia>@2) and Data1Naliczenia<@3 order by DataPrzystapieniaZmiany desc",
                new object[] { nrEwid, DbType.Int32, 32, pData, DbType.Date, 10, pData, DbType.Date, 10, pDataWyplaty, DbType.Date, 10 });
            KPKOP_PPK ret = null;
            if (dt.Rows.Count > 0) { ret = DataRow2KPKOP_PPK(dt.Rows[0]); }
            return ret;
        }

        /// <summary>
        /// Sets IdEPPK only on rows of this person and IdPPK whose Oper is the current login and
        /// whose DataCzas equals the value GETDATE() returns while this UPDATE runs.
        /// </summary>
        public static void WpiszIdEPPK(int nrEwid, string idPPK, string pIdEPPK) {
            baza.PolBezW("update KPKOP_PPK set IdEPPK=@0 where NrEwid=@1 AND IdPPK=@2 AND Oper=@3 AND DataCzas=GETDATE()", new object[] {
					pIdEPPK, DbType.String, pIdEPPK.Length,
					nrEwid, DbType.Int32, 32,
                    idPPK, DbType.AnsiString, idPPK.Length,
                    upr.Login, DbType.AnsiString, upr.Login.Length
			});
        }

        /// <summary>
        /// Uses the same row filter as WpiszIdEPPK, writing RachunekPPK instead.
        /// </summary>
        public static void WpiszRachunekPPK(int nrEwid, string idPPK, string pRachunekPPK)
        {
            baza.PolBezW("update KPKOP_PPK set RachunekPPK=@0 where NrEwid=@1 AND IdPPK=@2 AND Oper=@3 AND DataCzas=GETDATE()", new object[] {
					pRachunekPPK, DbType.String, pRachunekPPK.Length,
					nrEwid, DbType.Int32, 32,
                    idPPK, DbType.AnsiString, idPPK.Length,
                    upr.Login, DbType.AnsiString, upr.Login.Length
			});
        }

        /// <summary>
        /// Sums, per IdPPK, person and component code, the positive WartoscLP of the given
        /// settlement year and month, for persons whose newest KPKOP_PPK row is active. Only the
        /// four KodSkPl codes listed count.
        /// </summary>
        public static DataSet DajSkladkiDlaRokMies(int pRokObrach, int pMiesObrach, DataSet ds) {
            // The DISTINCT subquery collapses rows that differ only in Zdarzenie. Without it, two
            // events on the person's latest date would join each payment row twice and double the
            // sum. The max-date subquery looks across all of the person's IdPPK values.
            string sql = @"SELECT ppk.IdPPK, ppk.NrEwid, w.KodSkPl, sum(w.WartoscLP) WartoscLP FROM (select distinct IdPPK, NrEwid, Aktywny, DataPrzystapieniaZmiany from KPKOP_PPK) ppk, KPWyplatySkladniki w  
                    where w.nrEwid=ppk.nrEwid and
                          w.RokObrach=@0 and w.McObrach=@1 and
                          (w.KodSkPl='S3PPK1' or w.KodSkPl='S3PPK2' or w.KodSkPl='S3PPK3' or w.KodSkPl='S3PPK4') and 
                          w.WartoscLP>0 and
                          ppk.Aktywny=1 and ppk.dataPrzystapieniaZmiany=
                          (select max(DataPrzystapieniaZmiany) from KPKOP_PPK where nrEwid=ppk.NrEwid)
                          group by ppk.IdPPK, ppk.NrEwid, w.KodSkPl
                          order by ppk.IdPPK, ppk.NrEwid, w.KodSkPl";
            // The result goes to a separate "KPKOP_PPK_Skladki" table, so it does not mix with a
            // KPKOP_PPK table already in the DataSet.
            baza.PolDajDS_DA(sql, "KPKOP_PPK_Skladki", ds, new object[]{
                pRokObrach, DbType.Int32, 32, pMiesObrach, DbType.Int32, 32
            });
            return ds;
        }

        /// <summary>
        /// Counterpart of DajSkladkiDlaRokMies for one IdPPK that keeps only negative WartoscLP
        /// values and groups by person and code.
        /// </summary>
        public static DataSet DajKorektyDlaIdPPKRokMies(string pIdPPK, int pRokObrach, int pMiesObrach, DataSet ds) {
            string sql = @"SELECT ppk.NrEwid, w.KodSkPl, sum(w.WartoscLP) WartoscLP FROM (select distinct IdPPK, NrEwid, Aktywny, DataPrzystapieniaZmiany from KPKOP_PPK) ppk, KPWyplatySkladniki w  
                    where ppk.IdPPK=@0 and
                          w.nrEwid=ppk.nrEwid and
                          w.RokObrach=@1 and w.McObrach=@2 and
                          (w.KodSkPl='S3PPK1' or w.KodSkPl='S3PPK2' or w.KodSkPl='S3PPK3' or w.KodSkPl='S3PPK4') and 
                          w.WartoscLP<0 and
                          ppk.Aktywny=1 and ppk.dataPrzystapieniaZmiany=
                          (select max(DataPrzystapieniaZmiany) from KPKOP_PPK where nrEwid=ppk.NrEwid)
                          group by ppk.NrEwid, w.KodSkPl
                          order by ppk.NrEwid, w.KodSkPl";
            baza.PolDajDS_DA(sql, "KPKOP_PPK_Korekty", ds, new object[]{
                pIdPPK, DbType.String, pIdPPK.Length, pRokObrach, DbType.Int32, 32, pMiesObrach, DbType.Int32, 32
            });
            return ds;
        }

        /// <summary>
        /// Returns the person's newest row that started on or before data and whose Data1Naliczenia
        /// is on or before data, provided a KPKUPiC row with the given contract type and number
        /// exists for that person.
        /// </summary>
        public static KPKOP_PPK DajKPKOP_PPKWarunekNaliczaniaUC(int nrEwid, char typUmowy, string nrUmowy, DateTime data)
        {
            // The join with KPKUPiC acts only as a filter. Several matching contract rows repeat
            // the same p rows, and TOP(1) after the sort still returns just one.
            DataTable dt = baza.PolDajDT_DA(@"SELECT TOP(1) p.*
FROM KPKOP_PPK p, KPKUPiC k
WHERE p.NrEwid=@0 AND p.NrEwid=k.NrEwid AND k.TypUmowy=@1 AND k.NrUmowy=@2 AND
p.DataPrzystapieniaZmiany<=@3 and p.Data1Naliczenia<=@3
ORDER BY DataPrzystapieniaZmiany DESC",
                new object[] { nrEwid, DbType.Int32, 4, typUmowy, DbType.StringFixedLength, 1,
                               nrUmowy==null ?(object)DBNull.Value:(object)nrUmowy, DbType.AnsiString, nrUmowy==null ?1:nrUmowy.Length,
                               data, DbType.DateTime, 4});
            KPKOP_PPK ret = null;
            if (dt.Rows.Count > 0) { ret = DataRow2KPKOP_PPK(dt.Rows[0]); }
            return ret;
        }

        #region ICloneable Members

        /// <summary>
        /// Zwraca płytką kopię obiektu
        /// </summary>
        /// <returns></returns>
        public object Clone() {
            // Every field is a string or a Nullable value type, so changing a field on the copy
            // never changes the original. The static accessor and permissions are not copied but
            // shared.
            return MemberwiseClone();
        }

        #endregion
    }
}
