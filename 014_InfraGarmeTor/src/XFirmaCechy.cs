/*
 * Reads and writes rows of the XFirmaCechy table and maps them to and from objects whose public
 * fields mirror the columns one to one. Each row is identified by the three-part key OkresO,
 * SySlow and SyPodm. All database work goes through a static DostepBd and a static Uprawnienia
 * shared by every instance, so SetBaza must run before any other member, and SetUprawnienia must
 * run before Modyfikuj or Usun. Static readers fill a caller's DataSet, or turn a row into an
 * object through DataRow2XFirmaCechy. Dopisz, Modyfikuj and Usun send every field as a value,
 * DbType and size triplet, and Modyfikuj and Usun open their own connection and transaction only
 * when none is running. Static helpers switch the Aktywny flag and copy the rows of one okresO
 * value into another.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Infra.Bazy;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.Konwersje;
using Infra.Standardy;
using Infra.Formy;
using Infra.Wydruki;

namespace Infra.GarmeTor {
[DbVersion(1, 26), InitDb, InitUpr]
// KLASA Obiektów DOMENY FIRMOWEJ -- GŁÓWNA
    public class XFirmaCechy : IKlasaDziedzinowa {
        public int okresO;
        public int idPocztaMiejsc;
        public int idMiejscowosc;
        public bool placiVAT;
        public bool aktywny;
        /// <summary>
        /// Static, so one DostepBd serves every instance; every query method dereferences it, so a
        /// call made before SetBaza fails with a NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Starts null; Usun reads Login from it and Modyfikuj builds its reflection helper and
        /// ends its own transaction through it, so SetUprawnienia must run before either.
        /// </summary>
        private static Uprawnienia upr = null;
        public static void SetBaza(DostepBd baza1) {
            XFirmaCechy.baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1) {
            XFirmaCechy.upr = upr1;
        }
        /// <summary>
        /// String fields start as "" because every write passes their Length as the parameter size;
        /// a null set through the constructor or directly makes Dopisz and Modyfikuj throw before
        /// any SQL runs.
        /// </summary>
        public string sySlow = "";
        public string syPodm = "";
        /// <summary>
        /// The text 1-1-1753 reads the same whether day or month comes first, and it is the lowest
        /// value SQL Server's datetime type accepts, so a date left at its default can still be
        /// written.
        /// </summary>
        public DateTime dataObowOd = Convert.ToDateTime("1-1-1753");
        public string syKraj = "";
        public string naSkrFirmy = "";
        public string naFirmy1 = "";
        public string naFirmy2 = "";
        public string naFirmy3 = "";
        public string naFirmy4 = "";
        public string kodPoczt = "";
        public string ulica = "";
        public string nrDomu = "";
        public string nrLokalu = "";
        public string syFormyPraw = "";
        public string nIP = "";
        public string nIPKlucz = "";
        public string nIPUE = "";
        public string pESEL = "";
        public string regon = "";
        public string regon2 = "";
        public string regon3 = "";
        public string syWaluty = "";
        /// <summary>
        /// For this field and dataRejestr, writes send any year below 1900, including the 1753
        /// default, as NULL with size 1, so an unset date is stored as NULL rather than 1753.
        /// </summary>
        public DateTime dataRozpDzial = Convert.ToDateTime("1-1-1753");
        public string organRejestr = "";
        public string dokRejestr = "";
        public DateTime dataRejestr = Convert.ToDateTime("1-1-1753");
        public string opisFirmy1 = "";
        public string opisFirmy2 = "";
        public string operOtw = "";
        public DateTime dataOtw = Convert.ToDateTime("1-1-1753");
        public string status = "";
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        // konstruktory
        public XFirmaCechy(int okresO, string sySlow, string syPodm, DateTime dataObowOd, string syKraj, string naSkrFirmy, string naFirmy1, string naFirmy2, string naFirmy3, string naFirmy4, int idPocztaMiejsc, string kodPoczt, int idMiejscowosc, string ulica, string nrDomu, string nrLokalu, string syFormyPraw, bool placiVAT, string nIP, string nIPKlucz, string nIPUE, string pESEL, string regon, string regon2, string regon3, string syWaluty, DateTime dataRozpDzial, string organRejestr, string dokRejestr, DateTime dataRejestr, string opisFirmy1, string opisFirmy2, string operOtw, DateTime dataOtw, bool aktywny, string status, string oper, DateTime dataCzas) {
            // Copies each argument to the field of the same name with no checks; the argument
            // order matches the column order used in the SQL statements below.
            this.okresO = okresO;
            this.sySlow = sySlow;
            this.syPodm = syPodm;
            this.dataObowOd = dataObowOd;
            this.syKraj = syKraj;
            this.naSkrFirmy = naSkrFirmy;
            this.naFirmy1 = naFirmy1;
            this.naFirmy2 = naFirmy2;
            this.naFirmy3 = naFirmy3;
            this.naFirmy4 = naFirmy4;
            this.idPocztaMiejsc = idPocztaMiejsc;
            this.kodPoczt = kodPoczt;
            this.idMiejscowosc = idMiejscowosc;
            this.ulica = ulica;
            this.nrDomu = nrDomu;
            this.nrLokalu = nrLokalu;
            this.syFormyPraw = syFormyPraw;
            this.placiVAT = placiVAT;
            this.nIP = nIP;
            this.nIPKlucz = nIPKlucz;
            this.nIPUE = nIPUE;
            this.pESEL = pESEL;
            this.regon = regon;
            this.regon2 = regon2;
            this.regon3 = regon3;
            this.syWaluty = syWaluty;
            this.dataRozpDzial = dataRozpDzial;
            this.organRejestr = organRejestr;
            this.dokRejestr = dokRejestr;
            this.dataRejestr = dataRejestr;
            this.opisFirmy1 = opisFirmy1;
            this.opisFirmy2 = opisFirmy2;
            this.operOtw = operOtw;
            this.dataOtw = dataOtw;
            this.aktywny = aktywny;
            this.status = status;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field at its initializer (0, false, "" and 1753 dates); DataRow2XFirmaCechy
        /// starts from this and overwrites only the columns it can read and parse.
        /// </summary>
        public XFirmaCechy() { } // konstruktor pusty

        /// <summary>
        /// Zwraca DataSet, którego Primary Key ustawione jest na "" (OkresO, SySlow, SyPodm)
        /// </summary>
        public static DataSet DajWszystko(DataSet ds) {
            // Loads every row, across all okresO values, into the table named XFirmaCechy inside
            // the given DataSet and then gives it the composite key, so callers can use Rows.Find
            // with the three key values. Columns["OkresO"] finds the column selected as okresO
            // because DataColumnCollection falls back to a case-insensitive name match. Setting
            // the key throws if the loaded rows repeat a key.
            baza.PolDajDS_DA("select okresO, sySlow, syPodm, dataObowOd, syKraj, naSkrFirmy, naFirmy1, naFirmy2, naFirmy3, naFirmy4, idPocztaMiejsc, kodPoczt, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pESEL, regon, regon2, regon3, syWaluty, dataRozpDzial, organRejestr, dokRejestr, dataRejestr, opisFirmy1, opisFirmy2, operOtw, dataOtw, aktywny, status, oper, dataCzas from XFirmaCechy", "XFirmaCechy", ds);
            ds.Tables["XFirmaCechy"].PrimaryKey = new DataColumn[] { ds.Tables["XFirmaCechy"].Columns["OkresO"], ds.Tables["XFirmaCechy"].Columns["SySlow"], ds.Tables["XFirmaCechy"].Columns["SyPodm"] };
            return ds;
        }

        /// <summary>
        /// Returns the first matching row as an object, or null when no row matches; the strings
        /// are sized by their Length, so a null sySlow or syPodm throws before the query runs.
        /// </summary>
        public static XFirmaCechy DajObiekt(int okresO, string sySlow, string syPodm) {
            DataTable dt = baza.PolDajDT_DA("select okresO, sySlow, syPodm, dataObowOd, syKraj, naSkrFirmy, naFirmy1, naFirmy2, naFirmy3, naFirmy4, idPocztaMiejsc, kodPoczt, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pESEL, regon, regon2, regon3, syWaluty, dataRozpDzial, organRejestr, dokRejestr, dataRejestr, opisFirmy1, opisFirmy2, operOtw, dataOtw, aktywny, status, oper, dataCzas from XFirmaCechy where OkresO=@0 AND SySlow=@1 AND SyPodm=@2", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length);
            XFirmaCechy x = null;
            if (dt.Rows.Count > 0) x = DataRow2XFirmaCechy(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Zwraca T lub N w zależności czy firma takie klucze zarejestrowała czy nie
        /// </summary>
        public static bool CzyIstnieje(int okresO, string sySlow, string syPodm) {
            // True when at least one row carries all three key values, false when the count is
            // zero.
            return (baza.PolDajInt("select count(*) from XFirmaCechy where OkresO=@0 AND SySlow=@1 AND SyPodm=@2", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length) > 0);
        }

        public bool Dopisz() {
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, DataObowOd, SyKraj, NaSkrFirmy, NaFirmy1, NaFirmy2, NaFirmy3, NaFirmy4, IdPocztaMiejsc, KodPoczt, IdMiejscowosc, Ulica, NrDomu, NrLokalu, SyFormyPraw, PlaciVAT, NIP, NIPKlucz, NIPUE, PESEL, Regon, Regon2, Regon3, SyWaluty, DataRozpDzial, OrganRejestr, DokRejestr, DataRejestr, OpisFirmy1, OpisFirmy2, OperOtw, DataOtw, Aktywny, Status, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37)", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length, dataObowOd, DbType.DateTime, 4, syKraj, DbType.AnsiString, syKraj.Length, naSkrFirmy, DbType.AnsiString, naSkrFirmy.Length, naFirmy1, DbType.AnsiString, naFirmy1.Length, naFirmy2, DbType.AnsiString, naFirmy2.Length, naFirmy3, DbType.AnsiString, naFirmy3.Length, naFirmy4, DbType.AnsiString, naFirmy4.Length, idPocztaMiejsc, DbType.Int16, 2, kodPoczt, DbType.AnsiString, kodPoczt.Length, idMiejscowosc, DbType.Int16, 2, ulica, DbType.AnsiString, ulica.Length, nrDomu, DbType.AnsiString, nrDomu.Length, nrLokalu, DbType.AnsiString, nrLokalu.Length, syFormyPraw, DbType.AnsiString, syFormyPraw.Length, placiVAT, DbType.Boolean, 1, nIP, DbType.AnsiString, nIP.Length, nIPKlucz, DbType.AnsiString, nIPKlucz.Length, nIPUE, DbType.AnsiString, nIPUE.Length, pESEL, DbType.AnsiString, pESEL.Length, regon, DbType.AnsiString, regon.Length, regon2, DbType.AnsiString, regon2.Length, regon3, DbType.AnsiString, regon3.Length, syWaluty, DbType.AnsiString, syWaluty.Length, dataRozpDzial.Year < 1900 ? (object)System.DBNull.Value : dataRozpDzial, DbType.DateTime, dataRozpDzial.Year < 1900 ? 1 : 4, organRejestr, DbType.AnsiString, organRejestr.Length, dokRejestr, DbType.AnsiString, dokRejestr.Length, dataRejestr.Year < 1900 ? (object)System.DBNull.Value : dataRejestr, DbType.DateTime, dataRejestr.Year < 1900 ? 1 : 4, opisFirmy1, DbType.AnsiString, opisFirmy1.Length, opisFirmy2, DbType.AnsiString, opisFirmy2.Length, operOtw, DbType.AnsiString, operOtw.Length, dataOtw, DbType.DateTime, 4, aktywny, DbType.Boolean, 1, status, DbType.AnsiString, status.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
            return true;
        }

        public bool Modyfikuj() {
            // test_prac records whether this call opened the connection and transaction; only then
            // does it commit or roll back and close them. When a caller such as Usun already holds
            // an open connection, the update joins the caller's work and the caller decides the
            // outcome.
            bool test_prac = false;
            try {
                if (!baza.CzyOtwarta()) {
                    baza.OtworzPolaczenie();
                    // byè mo¿e baza by³a ju¿ wczeœniej otwarta i np. trwa³a transakcja
                    baza.OtworzTransakcje();
                    test_prac = true;
                }

                // The key is written in the SET part and also matched in the WHERE part with the
                // same field values (@38 to @40 repeat @0 to @2), so the row is found by its
                // current key and the key never changes; if no row matches, nothing is updated and
                // the method still returns true.
                baza.PolBezW("update XFirmaCechy set OkresO=@0, SySlow=@1, SyPodm=@2, DataObowOd=@3, SyKraj=@4, NaSkrFirmy=@5, NaFirmy1=@6, NaFirmy2=@7, NaFirmy3=@8, NaFirmy4=@9, IdPocztaMiejsc=@10, KodPoczt=@11, IdMiejscowosc=@12, Ulica=@13, NrDomu=@14, NrLokalu=@15, SyFormyPraw=@16, PlaciVAT=@17, NIP=@18, NIPKlucz=@19, NIPUE=@20, PESEL=@21, Regon=@22, Regon2=@23, Regon3=@24, SyWaluty=@25, DataRozpDzial=@26, OrganRejestr=@27, DokRejestr=@28, DataRejestr=@29, OpisFirmy1=@30, OpisFirmy2=@31, OperOtw=@32, DataOtw=@33, Aktywny=@34, Status=@35, Oper=@36, DataCzas=@37 where OkresO=@38 and SySlow=@39 and SyPodm=@40", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length, dataObowOd, DbType.DateTime, 4, syKraj, DbType.AnsiString, syKraj.Length, naSkrFirmy, DbType.AnsiString, naSkrFirmy.Length, naFirmy1, DbType.AnsiString, naFirmy1.Length, naFirmy2, DbType.AnsiString, naFirmy2.Length, naFirmy3, DbType.AnsiString, naFirmy3.Length, naFirmy4, DbType.AnsiString, naFirmy4.Length, idPocztaMiejsc, DbType.Int16, 2, kodPoczt, DbType.AnsiString, kodPoczt.Length, idMiejscowosc, DbType.Int16, 2, ulica, DbType.AnsiString, ulica.Length, nrDomu, DbType.AnsiString, nrDomu.Length, nrLokalu, DbType.AnsiString, nrLokalu.Length, syFormyPraw, DbType.AnsiString, syFormyPraw.Length, placiVAT, DbType.Boolean, 1, nIP, DbType.AnsiString, nIP.Length, nIPKlucz, DbType.AnsiString, nIPKlucz.Length, nIPUE, DbType.AnsiString, nIPUE.Length, pESEL, DbType.AnsiString, pESEL.Length, regon, DbType.AnsiString, regon.Length, regon2, DbType.AnsiString, regon2.Length, regon3, DbType.AnsiString, regon3.Length, syWaluty, DbType.AnsiString, syWaluty.Length, dataRozpDzial.Year < 1900 ? (object)System.DBNull.Value : dataRozpDzial, DbType.DateTime, dataRozpDzial.Year < 1900 ? 1 : 4, organRejestr, DbType.AnsiString, organRejestr.Length, dokRejestr, DbType.AnsiString, dokRejestr.Length, dataRejestr.Year < 1900 ? (object)System.DBNull.Value : dataRejestr, DbType.DateTime, dataRejestr.Year < 1900 ? 1 : 4, opisFirmy1, DbType.AnsiString, opisFirmy1.Length, opisFirmy2, DbType.AnsiString, opisFirmy2.Length, operOtw, DbType.AnsiString, operOtw.Length, dataOtw, DbType.DateTime, 4, aktywny, DbType.Boolean, 1, status, DbType.AnsiString, status.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length);
                // aktualizuj cechę wydruku TPK
                Refleksja.CntrlRefleksja refl = new Refleksja.CntrlRefleksja(upr);
                // Reads parameter 05AktTPK of Infra.NFK.FKParGlob from NFK.dll through reflection,
                // for the okresO held in CntrlXOkresy.okresFirmy rather than this object's okresO;
                // a null result skips the call below.
                IParametr par = refl.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", CntrlXOkresy.okresFirmy.okresO);
                // Only the exact string form of true, "True", triggers the call; the == comparison
                // is ordinal and case-sensitive, so "true" or "1" skips it.
                if (par != null && par.DajWartosc() == true.ToString()) {
                    // Passes naSkrFirmy and naFirmy1 to naFirmy4 joined with single spaces and
                    // trimmed only at the ends; for parts "A", "", "C", "" the text is "A  C" with
                    // two inner spaces, because empty middle parts are not dropped.
                    XTPKOpis.AktualizujNazweAnalityki(CntrlXOkresy.okresFirmy.okresO, sySlow, syPodm, naSkrFirmy, (naFirmy1 + " " + naFirmy2 + " " + naFirmy3 + " " + naFirmy4).Trim());
                }
                if (test_prac) {
                    // Commits with true and closes through the DostepBd returned by upr, not
                    // through the static baza field.
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                return true;

            } catch (Exception e) {
                // On any exception, a transaction opened by this call is rolled back with false
                // and closed before the exception is rethrown; a transaction owned by a caller is
                // left for the caller to end.
                if (test_prac) {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                throw e;
            }
        }

        public bool Usun() {
            // Opens the connection unconditionally; the result of OtworzTransakcje decides whether
            // this call owns the transaction and must therefore end it.
            baza.OtworzPolaczenie();
            bool test_prac = baza.OtworzTransakcje();
            // Stamps the Login and current time on the object; Modyfikuj writes them just before
            // the delete. Because the connection is now open, Modyfikuj opens no transaction of
            // its own, so the stamp and the delete share one unit of work and a failed delete also
            // undoes the stamp. The object keeps the new oper and dataCzas afterwards.
            oper = upr.Login;
            dataCzas = System.DateTime.Now;

            try {
                Modyfikuj();
                // Deletes by the three key fields; the update above left the key unchanged, so the
                // same row is matched.
                baza.PolBezW("delete from XFirmaCechy where OkresO=@0 and SySlow=@1 and SyPodm=@2 ", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length);

                // If OtworzTransakcje returned false, no commit, rollback or close happens here,
                // whether the delete succeeds or fails.
                if (test_prac) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }

            } catch (Exception e) {
                if (test_prac) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Converts one row by reading each column by name and parsing its string form, each field
        /// in its own try block, so a missing column or an unparsable value leaves that field at
        /// its default while the rest still load. A NULL reads as "", which keeps strings empty,
        /// leaves dates at 1753 because DateTime.Parse("") throws, and leaves numbers at 0. Dates
        /// go through ToString and DateTime.Parse in the current culture. A boolean column prints
        /// "True" or "False" and parses, but a value printed as "1" makes bool.Parse throw, which
        /// gives false. Any exception outside the inner blocks returns null.
        /// </summary>
        public static XFirmaCechy DataRow2XFirmaCechy(DataRow dr) {
            try {
                XFirmaCechy zwrot = new XFirmaCechy();
                try { zwrot.okresO = int.Parse(dr["OkresO"].ToString()); } catch { }
                try { zwrot.sySlow = dr["SySlow"].ToString(); } catch { }
                try { zwrot.syPodm = dr["SyPodm"].ToString(); } catch { }
                try { zwrot.dataObowOd = DateTime.Parse(dr["DataObowOd"].ToString()); } catch { }
                try { zwrot.syKraj = dr["SyKraj"].ToString(); } catch { }
                try { zwrot.naSkrFirmy = dr["NaSkrFirmy"].ToString(); } catch { }
                try { zwrot.naFirmy1 = dr["NaFirmy1"].ToString(); } catch { }
                try { zwrot.naFirmy2 = dr["NaFirmy2"].ToString(); } catch { }
                try { zwrot.naFirmy3 = dr["NaFirmy3"].ToString(); } catch { }
                try { zwrot.naFirmy4 = dr["NaFirmy4"].ToString(); } catch { }
                try { zwrot.idPocztaMiejsc = int.Parse(dr["IdPocztaMiejsc"].ToString()); } catch { }
                try { zwrot.kodPoczt = dr["KodPoczt"].ToString(); } catch { }
                try { zwrot.idMiejscowosc = int.Parse(dr["IdMiejscowosc"].ToString()); } catch { }
                try { zwrot.ulica = dr["Ulica"].ToString(); } catch { }
                try { zwrot.nrDomu = dr["NrDomu"].ToString(); } catch { }
                try { zwrot.nrLokalu = dr["NrLokalu"].ToString(); } catch { }
                try { zwrot.syFormyPraw = dr["SyFormyPraw"].ToString(); } catch { }
                try { zwrot.placiVAT = bool.Parse(dr["PlaciVAT"].ToString()); } catch { }
                try { zwrot.nIP = dr["NIP"].ToString(); } catch { }
                try { zwrot.nIPKlucz = dr["NIPKlucz"].ToString(); } catch { }
                try { zwrot.nIPUE = dr["NIPUE"].ToString(); } catch { }
                try { zwrot.pESEL = dr["PESEL"].ToString(); } catch { }
                try { zwrot.regon = dr["Regon"].ToString(); } catch { }
                try { zwrot.regon2 = dr["Regon2"].ToString(); } catch { }
                try { zwrot.regon3 = dr["Regon3"].ToString(); } catch { }
                try { zwrot.syWaluty = dr["SyWaluty"].ToString(); } catch { }
                try { zwrot.dataRozpDzial = DateTime.Parse(dr["DataRozpDzial"].ToString()); } catch { }
                try { zwrot.organRejestr = dr["OrganRejestr"].ToString(); } catch { }
                try { zwrot.dokRejestr = dr["DokRejestr"].ToString(); } catch { }
                try { zwrot.dataRejestr = DateTime.Parse(dr["DataRejestr"].ToString()); } catch { }
                try { zwrot.opisFirmy1 = dr["OpisFirmy1"].ToString(); } catch { }
                try { zwrot.opisFirmy2 = dr["OpisFirmy2"].ToString(); } catch { }
                try { zwrot.operOtw = dr["OperOtw"].ToString(); } catch { }
                try { zwrot.dataOtw = DateTime.Parse(dr["DataOtw"].ToString()); } catch { }
                try { zwrot.aktywny = bool.Parse(dr["Aktywny"].ToString()); } catch { }
                try { zwrot.status = dr["Status"].ToString(); } catch { }
                try { zwrot.oper = dr["Oper"].ToString(); } catch { }
                try { zwrot.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return zwrot;
            } catch {
                return null;
            }
        }


        /// <summary>
        /// Scans rows in order and returns the index of the first whose three key columns, compared
        /// as strings, equal the object's key; it returns -1 when none match or x is null. The
        /// comparison is exact and case-sensitive, so sySlow "ab" does not match a stored "AB". A
        /// null dt is not guarded here.
        /// </summary>
        public static int SzukajPozWDT(XFirmaCechy x, DataTable dt) {
            if (x != null) {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString() || dt.Rows[i]["SyPodm"].ToString() != x.syPodm.ToString())) i++;
                if (i != dt.Rows.Count) return i; else return -1;
            } else return -1;
        }


        /// <summary>
        /// szuka obiektu na podstawie kolumny i wartoœci kolumny t.j. nazwaKolumny mo¿e równaæ siê "IdObiekt" i wartKolumny mo¿e równaæ "45" itp.
        /// </summary>
        public static XFirmaCechy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
            // Returns the first row whose named column, as a string, equals wartKolumny exactly,
            // converted through DataRow2XFirmaCechy. No match gives null, and so do an unknown
            // column name or a null table, since the catch turns any exception into null. For
            // "IdMiejscowosc" and "45", a row storing 45 matches because its ToString gives "45".
            try {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                else return DataRow2XFirmaCechy(dt.Rows[i]);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Returns null for every key, so this type supplies no object through IKlasaDziedzinowa.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
            return null;
        }

        /// <summary>
        /// Returns false for every key.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz) {
            return false;
        }

        /// <summary>
        /// Returns "" for every key, as does I_DajKlucz below.
        /// </summary>
        public string I_PobierzOpis(string klucz) {
            return "";
        }

        public string I_DajKlucz() {
            return "";
        }

        /// <summary>
        /// Zwraca wyłącznie cyfry NIP (myślniki itp usuwane)
        /// </summary>
        public string NipKlucz {
            // Keeps only the characters Char.IsDigit accepts, in their order; nIPKlucz
            // "123-456-32-18" gives "1234563218" and an empty field gives "". Char.IsDigit also
            // accepts decimal digits from other Unicode scripts, and a null nIPKlucz throws.
            get { return string.Join("", nIPKlucz.ToCharArray().Where(c => Char.IsDigit(c)));        }
        }

        public string NazwaPelnaZCzlonow {
            // Passes naFirmy1 to naFirmy4, in that order, to Strings.PolaczTekstyDoNiepustego;
            // Modyfikuj builds its own joined text instead of using this property.
            get { return Strings.PolaczTekstyDoNiepustego(naFirmy1, naFirmy2, naFirmy3, naFirmy4); }
        }

        // ------------------- METODY STATYCZNE --------
        /// <summary>
        /// Zwraca DataSet, którego Primary Key ustawione jest na "" (OkresO, SySlow, SyPodm)
        /// </summary>
        public static DataSet DajWszystkoOkresO(int okresO, DataSet ds) {
            // Works like DajWszystko but for one okresO value. Here okresO is sent as Int32 with
            // size 4, while the other queries send it as Int16 with size 2; the composite key is
            // set the same way.
            baza.PolDajDS_DA("select okresO, sySlow, syPodm, dataObowOd, syKraj, naSkrFirmy, naFirmy1, naFirmy2, naFirmy3, naFirmy4, idPocztaMiejsc, kodPoczt, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pESEL, regon, regon2, regon3, syWaluty, dataRozpDzial, organRejestr, dokRejestr, dataRejestr, opisFirmy1, opisFirmy2, operOtw, dataOtw, aktywny, status, oper, dataCzas from XFirmaCechy where OkresO=@0", "XFirmaCechy", ds, okresO, DbType.Int32, 4);
            ds.Tables["XFirmaCechy"].PrimaryKey = new DataColumn[] { ds.Tables["XFirmaCechy"].Columns["OkresO"], ds.Tables["XFirmaCechy"].Columns["SySlow"], ds.Tables["XFirmaCechy"].Columns["SyPodm"] };
            return ds;
        }

        /// <summary>
        /// Zwraca DataSet do DataGrid
        /// </summary>
        public static DataSet DajWszystkoDlaCechOgolnych(DataSet ds, int okresO) {
            // Comma joins with WHERE act as inner joins, so a row is left out when its
            // IdMiejscowosc or IdPocztaMiejsc has no NrMiasta match in XSlMiast, or its
            // SyFormyPraw has no XFormyPrawne entry. The columns idPocztaMiejsc and idMiejscowosc
            // carry NMiasta values instead of numbers, OsobaPrawna is added, and rows with Aktywny
            // set come first. Passing these rows to DataRow2XFirmaCechy gives 0 for both ids
            // whenever int.Parse fails on the NMiasta text.
            baza.PolDajDS_DA("select c.okresO, c.sySlow, c.syPodm, c.dataObowOd, c.syKraj, c.naSkrFirmy, c.naFirmy1, c.naFirmy2, c.naFirmy3, c.naFirmy4, mp.NMiasta as idPocztaMiejsc, c.kodPoczt, m.NMiasta as idMiejscowosc, c.ulica, c.nrDomu, c.nrLokalu, c.syFormyPraw, f.OsobaPrawna, c.placiVAT, c.nIP, c.nIPKlucz, c.nIPUE, c.pESEL, c.regon, c.regon2, c.regon3, c.syWaluty, c.dataRozpDzial, c.organRejestr, c.dokRejestr, c.dataRejestr, c.opisFirmy1, c.opisFirmy2, c.operOtw, c.dataOtw, c.aktywny, c.status, c.oper, c.dataCzas from XFirmaCechy c, XSlMiast mp, XSlMiast m, XFormyPrawne f WHERE c.IdMiejscowosc=m.NrMiasta AND c.IdPocztaMiejsc=mp.NrMiasta AND c.SyFormyPraw=f.SyFormyPraw AND c.OkresO=@0 ORDER BY Aktywny DESC", "XFirmaCechy", ds, okresO, DbType.Int16, 2);
            ds.Tables["XFirmaCechy"].PrimaryKey = new DataColumn[] { ds.Tables["XFirmaCechy"].Columns["OkresO"], ds.Tables["XFirmaCechy"].Columns["SySlow"], ds.Tables["XFirmaCechy"].Columns["SyPodm"] };
            return ds;
        }

        /// <summary>
        /// Zwraca DataSet, którego Primary Key ustawione jest na "" (OkresO, SySlow, SyPodm) o wybranym SySlow
        /// </summary>
        public static DataSet DajWszystkoDlaSySlow(DataSet ds, string sySlow) {
            // Filters only by SySlow, across all okresO values, so one SyPodm can appear once per
            // okresO; the three-part key still keeps the rows distinct.
            baza.PolDajDS_DA("select okresO, sySlow, syPodm, dataObowOd, syKraj, naSkrFirmy, naFirmy1, naFirmy2, naFirmy3, naFirmy4, idPocztaMiejsc, kodPoczt, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pESEL, regon, regon2, regon3, syWaluty, dataRozpDzial, organRejestr, dokRejestr, dataRejestr, opisFirmy1, opisFirmy2, operOtw, dataOtw, aktywny, status, oper, dataCzas from XFirmaCechy where SySlow=@0", "XFirmaCechy", ds, sySlow, DbType.String, sySlow.Length);
            ds.Tables["XFirmaCechy"].PrimaryKey = new DataColumn[] { ds.Tables["XFirmaCechy"].Columns["OkresO"], ds.Tables["XFirmaCechy"].Columns["SySlow"], ds.Tables["XFirmaCechy"].Columns["SyPodm"] };
            return ds;
        }
        /// <summary>
        /// Zwraca ilość podmiotów w SySlow z okresu
        /// </summary>
        public static int IlePodmiotówWSySlowOkresO(string sySlow, int okresO) {
            // Counts the rows for one SySlow within one okresO value; the result is zero when
            // there are none.
            return baza.PolDajInt("select count(*) from XFirmaCechy where SySlow=@0 AND OkresO=@1", sySlow, DbType.String, sySlow.Length, okresO, DbType.Int16, 2);
        }

        /// <summary>
        /// Ustawia wszystkie firmy aktywne na PC (Aktywny=false)
        /// </summary>
        public static void UstawWszystkieNieaktywne(string sySlow, int okresO) {
            // Clears Aktywny on every row of that SySlow and okresO, whatever its current value;
            // it sets no row active.
            baza.PolBezW("Update XFirmaCechy set Aktywny=0 where SySlow=@0 AND OkresO=@1", sySlow, DbType.String, sySlow.Length, okresO, DbType.Int16, 2);
        }
        /// <summary>
        /// Ustawia wszystkie firmy aktywne na PC (Aktywny=false) a wybrany na Aktywny=true
        /// </summary>
        public static void UstawAktywny(string sySlow, int okresO, string syPodm) {
            // The clear runs first and skips the chosen SyPodm, then the second statement sets
            // that row, so afterwards at most that one row of the SySlow and okresO pair has
            // Aktywny=1. If syPodm has no row, every row ends up inactive.
            baza.PolBezW("Update XFirmaCechy set Aktywny=0 where SySlow=@0 AND OkresO=@1 AND SyPodm<>@2", sySlow, DbType.String, sySlow.Length, okresO, DbType.Int16, 2, syPodm, DbType.String, syPodm.Length);
            baza.PolBezW("Update XFirmaCechy set Aktywny=1 where SySlow=@0 AND OkresO=@1 AND SyPodm=@2", sySlow, DbType.String, sySlow.Length, okresO, DbType.Int16, 2, syPodm, DbType.String, syPodm.Length);
        }
        /// <summary>
        ///  Zwraca (FIRMA Z zestawu aktywnych podmiotów)
        /// </summary>
        public static XFirmaCechy DajObiektAktywny(int okresO, string sySlow) {
            // Selects the rows flagged active for the okresO and SySlow and converts only the
            // first. With several active rows, the order returned by the database decides which
            // one comes back; with none, the result is null.
            DataTable dt = baza.PolDajDT_DA("select okresO, sySlow, syPodm, dataObowOd, syKraj, naSkrFirmy, naFirmy1, naFirmy2, naFirmy3, naFirmy4, idPocztaMiejsc, kodPoczt, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pESEL, regon, regon2, regon3, syWaluty, dataRozpDzial, organRejestr, dokRejestr, dataRejestr, opisFirmy1, opisFirmy2, operOtw, dataOtw, aktywny, status, oper, dataCzas from XFirmaCechy where OkresO=@0 AND SySlow=@1 AND Aktywny=1", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length);
            XFirmaCechy x = null;
            if (dt.Rows.Count > 0) x = DataRow2XFirmaCechy(dt.Rows[0]);
            return x;
        }

        public static string DajWaluteBilansowa(int pOkresO) {
            // Reads the currency of the active record whose SySlow is the fixed value 'XFC'. No
            // record or no currency gives an empty string; a database fault is passed on to the caller.
            return baza.PolDajStr("select COALESCE(SyWaluty, '') from XFirmaCechy where OkresO=@0 and SySlow='XFC' and Aktywny=1", pOkresO, DbType.Int16, 2);
        }

        public static DataSet DajDSAktywny(int okresO, string sySlow, DataSet ds) {
            // Returns whatever PolDajDS_DA returns and, unlike the other DataSet readers, sets no
            // primary key on the table.
            return baza.PolDajDS_DA("select okresO, sySlow, syPodm, dataObowOd, syKraj, naSkrFirmy, naFirmy1, naFirmy2, naFirmy3, naFirmy4, idPocztaMiejsc, kodPoczt, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pESEL, regon, regon2, regon3, syWaluty, dataRozpDzial, organRejestr, dokRejestr, dataRejestr, opisFirmy1, opisFirmy2, operOtw, dataOtw, aktywny, status, oper, dataCzas from XFirmaCechy where OkresO=@0 AND SySlow=@1 AND Aktywny=1", "XFirmaCechy", ds, okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length);
        }

        /// <summary>
        /// Zwraca iloœæ nowych skopiowanych zapisów. Innym nie zmieni wartoœci
        /// </summary>
        public static int KopiujTabeleDoNowegoOkresu(Uprawnienia upr, int okres, int popOkres) {
            // Copies into okres every row of popOkres whose SySlow and SyPodm pair is not already
            // present there: the LEFT OUTER JOIN looks for the same pair under okres, and WHERE
            // keeps only rows without a match. Copied rows keep every column, Aktywny included,
            // except three. OkresO becomes okres, Oper becomes the Login of the upr parameter,
            // which hides the static field, and DataCzas comes from GETDATE().
            StringBuilder deklaracja = new StringBuilder();
            deklaracja.Append("INSERT INTO XFirmaCechy (OkresO, SySlow, SyPodm, DataObowOd, SyKraj, NaSkrFirmy, NaFirmy1, NaFirmy2, NaFirmy3, NaFirmy4, IdPocztaMiejsc, KodPoczt, IdMiejscowosc, Ulica, NrDomu, NrLokalu, SyFormyPraw, PlaciVAT, NIP, NIPKlucz, NIPUE, PESEL, Regon, Regon2, Regon3, SyWaluty, DataRozpDzial, OrganRejestr, DokRejestr, DataRejestr, OpisFIrmy1, OpisFirmy2, OperOtw, DataOtw, Aktywny, Status, Oper, DataCzas)")
            .Append(" SELECT @0, t1.SySlow, t1.SyPodm, t1.DataObowOd, t1.SyKraj, t1.NaSkrFirmy, t1.NaFirmy1, t1.NaFirmy2, t1.NaFirmy3, t1.NaFirmy4, t1.IdPocztaMiejsc, t1.KodPoczt, t1.IdMiejscowosc, t1.Ulica, t1.NrDomu, t1.NrLokalu, t1.SyFormyPraw, t1.PlaciVAT, t1.NIP, t1.NIPKlucz, t1.NIPUE, t1.PESEL, t1.Regon, t1.Regon2, t1.Regon3, t1.SyWaluty, t1.DataRozpDzial, t1.OrganRejestr, t1.DokRejestr, t1.DataRejestr, t1.OpisFIrmy1, t1.OpisFirmy2, t1.OperOtw, t1.DataOtw, t1.Aktywny, t1.Status, @1, GETDATE()")
            .Append(" FROM XFirmaCechy t1 LEFT OUTER JOIN XFirmaCechy t2 ON t1.OkresO = @2 AND t2.OkresO = @0 AND t1.SySlow = t2.SySlow AND t1.SyPodm = t2.SyPodm")
            .Append(" WHERE t1.OkresO = @2 AND t2.OkresO IS NULL")
            .Append(";SELECT @@ROWCOUNT");
            // Parameters bind by position: @0 is okres, @1 the Login and @2 popOkres. The trailing
            // SELECT @@ROWCOUNT returns the number of rows inserted. For example, if popOkres
            // holds pairs (A,1) and (A,2) and okres already has (A,1), only (A,2) is copied and
            // the result is 1; running it again gives 0.
            return baza.PolDajInt(deklaracja.ToString(), okres, DbType.Int16, 2, upr.Login, DbType.AnsiString, upr.Login.Length, popOkres, DbType.Int16, 2);
        }
    }
}
