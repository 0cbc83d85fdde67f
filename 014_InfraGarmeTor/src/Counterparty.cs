/*
 * Maps rows of the XSlKth table to and from objects of this class and offers static queries over
 * that table. The static fields baza and upr are shared by every instance and are read by nearly
 * every method, so SetBaza and SetUprawnienia must run before anything else. Dopisz, Update and
 * Usun write the object's fields as parameters of insert, update and delete statements and stamp
 * the operator and time from upr. Reads come back through GetObject and DataRow2XSlKth, which turn
 * a row into an object. Most static queries fill a caller-supplied DataSet and set a composite key
 * of SySlow and SyKth on the table, and DajSymbolDlaSySlow computes the next free numeric symbol
 * within one sySlow.
 */
using System;
using Infra.FrameworkExtensions.StringExtensions;
using System.Data;

using Infra.Bazy;
using Infra.Narzedzia;

using Infra.Formy;

using Infra.Standardy;
using Infra.Standardy.DAO;
using Infra.GarmeTor.Refleksja;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class Counterparty : INazwaPelna, INazwaSkr, IDajWszystko, IKlasaDziedzinowa
    {        
        #region Pola
        /// <summary>
        /// Together with Symbol, this is the key in the where clause of Update, Usun, GetObject and
        /// CzyIstnieje, so the pair must name exactly one XSlKth row.
        /// </summary>
        public string sySlow = "";
        public string Symbol = "";
        /// <summary>
        /// Written as a one-character fixed-length string. DataRow2XSlKth takes the first character
        /// of TypKth, and an empty value leaves the default '\0'. GetRegistryDetails turns 'O', 'D'
        /// and 'W' into text labels and passes any other value through unchanged.
        /// </summary>
        public char CounterpartyType;
        /// <summary>
        /// Dopisz and Update write an empty string here as DBNull rather than '', so a stored NULL
        /// reads back as "" through DataRow2XSlKth.
        /// </summary>
        public string CountryCode = "";
        public string ShortName = "";
        public string FullNameLine1 = "";
        public string FullNameLine2 = "";
        public string FullNameLine3 = "";
        public string FullNameLine4 = "";
        public string FullNameLine5 = "";
        public string FullNameLine6 = "";
        public string PostalCode = "";
        /// <summary>
        /// Zero or a negative value is written as DBNull. Queries join this id to XSlMiast.NrMiasta
        /// to get a city name, and DajAdres looks the name up itself.
        /// </summary>
        public int PostOfficeCityId = 0;
        /// <summary>
        /// Stored the same way as PostOfficeCityId: a value of zero or below becomes DBNull. The
        /// locality queries and DajWszystkoDlaAdresu use this id, not the post-office one.
        /// </summary>
        public int idMiejscowosc = 0;
        public string ulica = "";
        public string nrDomu = "";
        public string nrLokalu = "";
        /// <summary>
        /// Like CountryCode, an empty value is written as DBNull. GetRegistryDetails joins it to
        /// XFormyPrawne for the name and the OsobaPrawna flag.
        /// </summary>
        public string syFormyPraw = "";
        public bool placiVAT = false;
        /// <summary>
        /// Stored as given. GetByNip matches it exactly, and GetByAnyNip also compares it with its
        /// dashes removed.
        /// </summary>
        public string Nip = "";
        public string NipKey = "";
        public string nIPUE = "";
        public string pesel = "";
        public string regon = "";
        public string operOtw = "";
        /// <summary>
        /// Holds this starting value until Dopisz stamps the creation time or DataRow2XSlKth reads
        /// DataOtw from a row.
        /// </summary>
        public DateTime dataOtw = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        /// <summary>
        /// Overwritten with the current time by Dopisz, Update and Usun before they write, so a
        /// value set by the caller never reaches the table.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
        #endregion Pola

        #region Uchwyt do bazy danych, uprawnien
        /// <summary>
        /// A single connection handle shared by all instances and every static query. It stays null
        /// until SetBaza runs.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Replaces the handle for the whole class, so every instance uses the new one afterwards.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        /// <summary>
        /// Supplies Login for the operator stamps and DajDostepBd for closing in Update. It is also
        /// handed to CntrlRefleksja when a global parameter is read.
        /// </summary>
        private static Bezpieczenstwo.Uprawnienia upr;
        public static void SetUprawnienia(Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }        
        #endregion

        #region Konstruktory
        #region Counterparty
        /// <summary>
        /// Each parameter lands in one field, in the column order of XSlKth: syKth goes to Symbol,
        /// typKth to CounterpartyType and nIPKlucz to NipKey. Nothing is checked here. String
        /// arguments must not be null, because Dopisz, Update and Usun read their Length when they
        /// build parameters.
        /// </summary>
        public Counterparty(string sySlow, string syKth, char typKth, string syKraj, string naSkrKth, string naKth1, string naKth2, string naKth3, string naKth4, string naKth5, string naKth6, string kodPoczt, int idPocztaMiejsc, int idMiejscowosc, string ulica, string nrDomu, string nrLokalu, string syFormyPraw, bool placiVAT, string nIP, string nIPKlucz, string nIPUE, string pesel, string regon, string operOtw, DateTime dataOtw, string oper, DateTime dataCzas)
        {
            this.sySlow = sySlow;
            this.Symbol = syKth;
            this.CounterpartyType = typKth;
            this.CountryCode = syKraj;
            this.ShortName = naSkrKth;
            this.FullNameLine1 = naKth1;
            this.FullNameLine2 = naKth2;
            this.FullNameLine3 = naKth3;
            this.FullNameLine4 = naKth4;
            this.FullNameLine5 = naKth5;
            this.FullNameLine6 = naKth6;
            this.PostalCode = kodPoczt;
            this.PostOfficeCityId = idPocztaMiejsc;
            this.idMiejscowosc = idMiejscowosc;
            this.ulica = ulica;
            this.nrDomu = nrDomu;
            this.nrLokalu = nrLokalu;
            this.syFormyPraw = syFormyPraw;
            this.placiVAT = placiVAT;
            this.Nip = nIP;
            this.NipKey = nIPKlucz;
            this.nIPUE = nIPUE;
            this.pesel = pesel;
            this.regon = regon;
            this.operOtw = operOtw;
            this.dataOtw = dataOtw;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        #endregion

        #region Counterparty 
        /// <summary>
        /// Leaves every field at its declared default: empty strings, zero ids, false, and the 1753
        /// dates. DataRow2XSlKth starts from this state and fills only the columns it can read.
        /// </summary>
        public Counterparty() { }
        #endregion
        #endregion

        #region Update
        /// <summary>
        /// Writes every field back to the row whose SySlow and SyKth match this object. If the
        /// caller has no connection open, the method opens one, runs the statement in its own
        /// transaction, then commits and closes. Otherwise it runs inside the caller's work and
        /// leaves commit or rollback to the caller, which is how Usun uses it. It returns true, and
        /// any error goes back to the caller after any rollback this method owns.
        /// </summary>
        public bool Update()
        {
            // The stamp is set before the statement is built, so the row and the object both
            // record this user and time.
            dataCzas = System.DateTime.Now;
            oper = upr.Login;

            // Records whether this call opened the connection and transaction. Only then may it
            // commit, roll back or close them.
            bool lokalnaOperacja = false;
            try
            {
                // When a connection is already open, the update joins the caller's transaction.
                // Opening another one here would commit or roll back independently of the caller.
                if (!baza.CzyOtwarta())
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    lokalnaOperacja = true;
                }

                // Each parameter is a triple of value, DbType and size. @0 to @27 follow the SET
                // order, and @28 and @29 repeat sySlow and Symbol for the where clause. Because
                // the key fields also appear in SET with the same values, changing sySlow or
                // Symbol on the object does not rename the row. The statement then targets
                // whatever row has the new key. Empty CountryCode and syFormyPraw, and ids of zero
                // or below, go in as DBNull with size 1.
                baza.PolBezW(
				    "update XSlKth set " +
                        "SySlow=@0, " +
                        "SyKth=@1, " +
                        "TypKth=@2, " +
                        "SyKraj=@3, " +
                        "NaSkrKth=@4, " +
                        "NaKth1=@5, " +
                        "NaKth2=@6, " +
                        "NaKth3=@7, " +
                        "NaKth4=@8, " +                        
                        "NaKth5=@9, " +                        
                        "NaKth6=@10, " +
                        "KodPoczt=@11, " +
                        "IdPocztaMiejsc=@12, " +
                        "IdMiejscowosc=@13, " +
                        "Ulica=@14, " +
                        "NrDomu=@15, " +
                        "NrLokalu=@16, " +
                        "SyFormyPraw=@17, " +
                        "PlaciVAT=@18, " +
                        "NIP=@19, " +
		                "NIPKlucz=@20, " +
		                "NIPUE=@21, " +
                        "Pesel=@22, " +
                        "Regon=@23, " +
                        "OperOtw=@24, " +
                        "DataOtw=@25, " +
                        "Oper=@26, " +
                        "DataCzas=@27 " +
					"where SySlow=@28 and SyKth=@29",
                    sySlow, System.Data.DbType.AnsiString, sySlow.Length,
                    Symbol, System.Data.DbType.AnsiString, Symbol.Length,
                    CounterpartyType, System.Data.DbType.StringFixedLength, 1,
                    CountryCode == "" ? (object)System.DBNull.Value : CountryCode, System.Data.DbType.String, CountryCode == "" ? 1 : CountryCode.Length,
                    ShortName, System.Data.DbType.AnsiString, ShortName.Length,
                    FullNameLine1, System.Data.DbType.AnsiString, FullNameLine1.Length,
                    FullNameLine2, System.Data.DbType.AnsiString, FullNameLine2.Length,
                    FullNameLine3, System.Data.DbType.AnsiString, FullNameLine3.Length,
                    FullNameLine4, System.Data.DbType.AnsiString, FullNameLine4.Length,
                    FullNameLine5, System.Data.DbType.AnsiString, FullNameLine5.Length,
                    FullNameLine6, System.Data.DbType.AnsiString, FullNameLine6.Length,
                    PostalCode, System.Data.DbType.AnsiString, PostalCode.Length,
                    PostOfficeCityId <= 0 ? (object)System.DBNull.Value : PostOfficeCityId, System.Data.DbType.Int16, PostOfficeCityId <= 0 ? 1 : 2,
                    idMiejscowosc <= 0 ? (object)System.DBNull.Value : idMiejscowosc, System.Data.DbType.Int16, idMiejscowosc <= 0 ? 1 : 2,
                    ulica, System.Data.DbType.AnsiString, ulica.Length,
                    nrDomu, System.Data.DbType.AnsiString, nrDomu.Length,
                    nrLokalu, System.Data.DbType.AnsiString, nrLokalu.Length,
                    syFormyPraw == "" ? (object)System.DBNull.Value : syFormyPraw, System.Data.DbType.String, syFormyPraw == "" ? 1 : syFormyPraw.Length,
                    placiVAT, System.Data.DbType.Boolean, 1,
                    Nip, System.Data.DbType.AnsiString, Nip.Length,
                    NipKey, System.Data.DbType.AnsiString, NipKey.Length,
                    nIPUE, System.Data.DbType.AnsiString, nIPUE.Length,
                    pesel, System.Data.DbType.AnsiString, pesel.Length,
                    regon, System.Data.DbType.AnsiString, regon.Length,
                    operOtw, System.Data.DbType.AnsiString, operOtw.Length,
                    dataOtw, System.Data.DbType.DateTime, 4,
                    oper, System.Data.DbType.AnsiString, oper.Length,
                    dataCzas, System.Data.DbType.DateTime, 4,
                    sySlow, System.Data.DbType.AnsiString, sySlow.Length,
                    Symbol, System.Data.DbType.AnsiString, Symbol.Length
				);

                // After the row is written, a global setting is read through CntrlRefleksja from
                // the FKParGlob type in NFK.dll, under the given key and for the current firm
                // period.
                CntrlRefleksja un = new CntrlRefleksja(upr);
                IParametr par = un.DajParametr(
                    "NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK",
                    CntrlXOkresy.okresFirmy.okresO
                    );
                // Only a value that equals Boolean.TrueString ("True", compared case-sensitively)
                // triggers the follow-up. A null parameter skips it.
                if (par != null && par.DajWartosc() == System.Boolean.TrueString)
                {
                    // Pushes the key and the trimmed short and full names to XTPKOpis for the
                    // current period. The full name goes through Substr(0, 120) first. It runs
                    // inside the same transaction, so a failure here also rolls back the update
                    // when this call owns the transaction.
                    XTPKOpis.AktualizujNazweAnalityki(CntrlXOkresy.okresFirmy.okresO, sySlow, Symbol, this.GetShortName(), this.DajNazwePelna().Substr(0, 120));
                }

                // Commits and closes only the work this call opened. A caller-owned transaction is
                // left open for the caller.
                if (lokalnaOperacja)
                {
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                return true;
            }
            catch (Exception e)
            {
                // Rolls back only when this call opened the transaction, then rethrows. A caller
                // such as Usun sees the exception and does its own rollback.
                if (lokalnaOperacja)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                throw e;
            }
        }
        #endregion
        
        /// <summary>
        /// Returns the greatest SyKth by text comparison, so "9" ranks above "10". Any error yields
        /// "", the same result the caller gets for other empty outcomes.
        /// </summary>
        public static string DajOstatniSymbolDlaSySlow(string sySlow)
        {
            try
            {
                return baza.PolDajStr("select max(SyKth) from XSlKth where SySlow=@0", sySlow, System.Data.DbType.String, sySlow.Length);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Smallest SyKth by text comparison, so "10" ranks below "9". Errors come back as "".
        /// </summary>
        public static string DajPierwszySymbolDlaSySlow(string sySlow)
        {
            try
            {
                return baza.PolDajStr("select min(SyKth) from XSlKth where SySlow=@0", sySlow, System.Data.DbType.String, sySlow.Length);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Any failure is turned into 0, so a caller cannot tell a failed query from a sySlow with
        /// no rows.
        /// </summary>
        public static int DajIloscPozycjiDlaSySlow(string sySlow)
        {
            int ret = 0;
            try
            {
                ret = baza.PolDajInt("select count(*) from XSlKth where SySlow=@0", sySlow, System.Data.DbType.String, sySlow.Length);
            }
            catch
            {
                ret = 0;
            }
            return ret;
        }
        
        #region DajWszystkoPrezentacjaDlaSySlows
        public static System.Data.DataSet DajWszystkoPrezentacjaDlaSySlows(System.Data.DataSet ds, string[] sySlows, string SyKraj)
        {
            string SySlowStr= "";
            // The flag puts ", " before every placeholder except the first.
            bool pierwszy = false;
            System.Collections.Generic.List<object> parametry = new System.Collections.Generic.List<object>();
            for (int i = 0; i < sySlows.Length; i++)
            {
                if (pierwszy)
                    SySlowStr += ", ";
                pierwszy = true;
                // A null entry is sent as an empty string parameter, so it matches rows whose
                // SySlow is ''.
                string wartosc = sySlows[i] ?? "";
                SySlowStr += "@" + i;
                parametry.AddRange(new object[] { wartosc, System.Data.DbType.String, wartosc.Length });
            }
            // With no entries, the list becomes ('%'). IN does not treat '%' as a wildcard, so
            // only a SySlow literally equal to '%' matches.
            if (SySlowStr.Length == 0)
                SySlowStr = "'%'";
            SySlowStr = "(" + SySlowStr + ")";

            string warunekKraj = "";
            if (SyKraj != "")
            {
                string kraj = SyKraj ?? "";
                // The country placeholder's index equals the number of sySlows, so it comes right
                // after the IN placeholders. With three entries it is @3, after @0 to @2.
                warunekKraj = " and x.syKraj=@" + sySlows.Length;
                parametry.AddRange(new object[] { kraj, System.Data.DbType.String, kraj.Length });
            }

            // NaKthPelna joins the six name lines with single spaces. UlicaNrDomu appends "
            // nrDomu" and "/nrLokalu" only when they are non-empty, so street "Long", house "5"
            // and flat "2" give "Long 5/2". The left joins keep rows whose city ids have no
            // XSlMiast match, with a null city name.
            baza.PolDajDS_DA(
                "select x.sySlow" +
                        "\r\n, x.syKth" +
                        "\r\n, x.typKth AS TypKth" +
                        "\r\n, x.syKraj" +
                        "\r\n, x.naSkrKth" +
                        "\r\n, x.naKth1" +
                        "\r\n, x.naKth2" +
                        "\r\n, x.naKth3" +
                        "\r\n, x.naKth4" +
                        "\r\n, x.naKth5" +
                        "\r\n, x.naKth6" +
                        "\r\n, x.naKth1+' '+x.naKth2+' '+x.naKth3+' '+x.naKth4+' '+x.naKth5+' '+x.naKth6 as NaKthPelna" +
                        "\r\n, x.kodPoczt" +
                        "\r\n, m1.NMiasta AS PocztaMiejsc" +
                        "\r\n, m2.NMiasta AS Miejscowosc" +
                        "\r\n, x.ulica" +
                        "\r\n, x.nrDomu" +
                        "\r\n, x.nrLokalu" +
                        "\r\n, x.ulica"+"+case x.nrDomu when '' then '' else ' '+x.nrDomu end"+"+case x.nrLokalu when '' then '' else '/'+x.nrLokalu end as UlicaNrDomu" +
                        "\r\n, x.syFormyPraw" +
                        "\r\n, x.placiVAT" +
                        "\r\n, x.nIP" +
                        "\r\n, x.nIPKlucz" +
                        "\r\n, x.nIPUE" +
                        "\r\n, x.pesel" +
                        "\r\n, x.regon" +
                        "\r\n, x.operOtw" +
                        "\r\n, x.dataOtw" +
                        "\r\n, x.oper" +
                        "\r\n, x.dataCzas " +
                "\r\nfrom XSlKth x" +
                "\r\nLEFT OUTER JOIN XSlMiast as m1 ON x.IdPocztaMiejsc = m1.NrMiasta" +
                "\r\nLEFT OUTER JOIN XSlMiast as m2 ON x.IdMiejscowosc = m2.NrMiasta" +
                "\r\nWHERE" +
                " x.SySlow in " + SySlowStr
                + warunekKraj
                , "XSlKth", ds, parametry.ToArray());

            // The two-column key lets callers find a row with Rows.Find(new object[] { sySlow,
            // syKth }).
            ds.Tables["XSlKth"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["XSlKth"].Columns["SySlow"], ds.Tables["XSlKth"].Columns["SyKth"] };
            return ds;
        }
        #endregion

        #region DajWszystkoSymbolNazwaFrmDokumenty
        /// <summary>
        /// Fills a table named "Analityka" with just two columns, renamed Symbol and Nazwa, for one
        /// sySlow. No primary key is set on it.
        /// </summary>
        public static System.Data.DataSet DajWszystkoSymbolNazwaFrmDokumenty(int okres, string sySlow, System.Data.DataSet ds)
        {
            baza.PolDajDS_DA(
                "select syKth Symbol, naSkrKth Nazwa from XSlKth where SySlow=@0",
                "Analityka", ds,
                sySlow, System.Data.DbType.String, sySlow.Length
                );
            return ds;
        }
        #endregion
        #region DajWszystkoDlaSySlows
        /// <summary>
        /// Builds its placeholders the same way as DajWszystkoPrezentacjaDlaSySlows, but returns
        /// the raw city ids instead of joined names and has no country filter.
        /// </summary>
        public static System.Data.DataSet DajWszystkoDlaSySlows(System.Data.DataSet ds, string[] sySlows)
        {
            string SySlowStr = "";
            bool pierwszy = false;
            System.Collections.Generic.List<object> parametry = new System.Collections.Generic.List<object>();
            for (int i = 0; i < sySlows.Length; i++)
            {
                if (pierwszy)
                    SySlowStr += ", ";
                pierwszy = true;
                string wartosc = sySlows[i] ?? "";
                SySlowStr += "@" + i;
                parametry.AddRange(new object[] { wartosc, System.Data.DbType.String, wartosc.Length });
            }
            // An empty array leaves "()" here. The query text then swaps it for ('%').
            SySlowStr = "(" + SySlowStr + ")";
            
            baza.PolDajDS_DA(
                "select x.sySlow, x.syKth, x.typKth AS TypKth, x.syKraj, x.naSkrKth, x.naKth1, x.naKth2, x.naKth3, x.naKth4, x.naKth5, x.naKth6, x.kodPoczt, x.IdPocztaMiejsc, x.IdMiejscowosc, x.ulica, x.nrDomu, x.nrLokalu, x.syFormyPraw, x.placiVAT, x.nIP, x.nIPKlucz, x.nIPUE, x.pesel, x.regon, x.operOtw, x.dataOtw, x.oper, x.dataCzas from XSlKth x WHERE x.SySlow in " + (SySlowStr == "()" ? "('%')" : SySlowStr)
                , "XSlKth", ds, parametry.ToArray());

            ds.Tables["XSlKth"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["XSlKth"].Columns["SySlow"], ds.Tables["XSlKth"].Columns["SyKth"] };
            return ds;
        }
        #endregion

        #region DajWszystkoDlaSySlowSyKth
        /// <summary>
        /// pTableName lets one DataSet hold single-row lookups under several table names. The key
        /// is set on the table that was actually filled.
        /// </summary>
        public static System.Data.DataSet DajWszystkoDlaSySlowSyKth(string pSySlow, string pSyKth, System.Data.DataSet ds, string pTableName = "XSlKth")
        {
            baza.PolDajDS_DA(
                "select * from XSlKth WHERE SySlow=@0 and SyKth=@1",
                pTableName,
                ds,
                pSySlow, System.Data.DbType.String, pSySlow.Length,
                pSyKth, System.Data.DbType.String, pSyKth.Length
                );

            ds.Tables[pTableName].PrimaryKey = new System.Data.DataColumn[] { ds.Tables[pTableName].Columns["SySlow"], ds.Tables[pTableName].Columns["SyKth"] };
            return ds;
        }
        #endregion

        /// <summary>
        /// Finds rows of the same sySlow with the same country and locality id and the same street,
        /// house and flat numbers. Both sides are upper-cased, so "long" matches "LONG", but spaces
        /// are not trimmed, so "Long " does not match "Long". PostOfficeCityId and the names play
        /// no part.
        /// </summary>
        public static System.Data.DataSet DajWszystkoDlaAdresu(System.Data.DataSet ds, Counterparty pXSlKth)
        {
            baza.PolDajDS_DA(
                "select * from XSlKth x WHERE SySlow=@0 and SyKraj=@1 and IdMiejscowosc=@2 and upper(Ulica)=@3 and upper(NrDomu)=@4 and upper(NrLokalu)=@5",
                "XSlKth",
                ds,
                pXSlKth.sySlow, System.Data.DbType.AnsiString, pXSlKth.sySlow.Length,
                pXSlKth.CountryCode, System.Data.DbType.AnsiString, pXSlKth.CountryCode.Length,
                pXSlKth.idMiejscowosc, System.Data.DbType.Int32, 32,
                pXSlKth.ulica.ToUpper(), System.Data.DbType.AnsiString, pXSlKth.ulica.Length,
                pXSlKth.nrDomu.ToUpper(), System.Data.DbType.AnsiString, pXSlKth.nrDomu.Length,
                pXSlKth.nrLokalu.ToUpper(), System.Data.DbType.AnsiString, pXSlKth.nrLokalu.Length
                );

            ds.Tables["XSlKth"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["XSlKth"].Columns["SySlow"], ds.Tables["XSlKth"].Columns["SyKth"] };
            return ds;
        }

        #region DajDoGridaNazwaAdres
        public static System.Data.DataSet DajDoGridaNazwaAdres(System.Data.DataSet ds, string[] sySlows, bool pTylkoZDecyzjami, string wybraneZRejestruGruntów, DateTime dataRejestracjiOd, DateTime dataRejestracjiDo, string dodOpcjeWhere, bool pOplatyTylkoNastOkres)
        {
            System.Collections.Generic.List<object> parametry = new System.Collections.Generic.List<object>
            {
                CntrlXOkresy.okresFirmy.dataOd, System.Data.DbType.DateTime, 10,
                CntrlXOkresy.okresFirmy.dataDo, System.Data.DbType.DateTime, 10,
                dataRejestracjiOd, System.Data.DbType.DateTime, 10,
                dataRejestracjiDo, System.Data.DbType.DateTime, 10
            };
            string SySlowStr = "";
            bool pierwszy = false;
            for (int i = 0; i < sySlows.Length; i++)
            {
                if (pierwszy)
                    SySlowStr += ", ";
                pierwszy = true;
                string wartosc = sySlows[i] ?? "";
                // Placeholders start at @4 because the four date parameters come first. Two
                // sySlows give "(@4, @5)".
                SySlowStr += "@" + (4 + i);
                parametry.AddRange(new object[] { wartosc, System.Data.DbType.String, wartosc.Length });
            }
            SySlowStr = "(" + SySlowStr + ")";

            string sql;
            // Adres is the city name (or ''), then ", " when the street is non-empty, then street,
            // house and "/flat". For example, "Alpha, Long 5/2". Nazwa is NaKth1 and NaKth2 on one
            // line. Each pair NaKth3/NaKth4 and NaKth5/NaKth6 is added on a new CRLF line only
            // when the pair is not entirely empty.
            sql = @"select x.*, 
                coalesce(m.NMiasta,'') + 
                case ulica when '' then '' else ', ' end + 
                x.Ulica + case x.nrDomu when '' then '' else ' ' + x.nrDomu end + case x.nrLokalu when '' then '' else '/'+x.nrLokalu end as Adres,
                NaKth1 + ' ' + NaKth2 + ' ' +
                case NaKth3 + NaKth4 when '' then '' else char(13) + char(10) + NaKth3 + ' ' + NaKth4 end + 
                case NaKth5 + NaKth6 when '' then '' else char(13) + char(10) + NaKth5 + ' ' + NaKth6 end as Nazwa
                from XSlKth x 
                LEFT OUTER JOIN XSlMiast as m ON x.IdPocztaMiejsc = m.NrMiasta";

            sql += "   WHERE ";
            sql += " x.SySlow in " + SySlowStr + " ";

            // Appended verbatim right after the IN condition. It must be empty or start with a
            // connector such as "and".
            sql +=" "+ dodOpcjeWhere + " ";

            // wybraneZRejestruGruntów must be a select over FKGruntyRejestr. The code correlates
            // it to the current row by appending its own condition inside exists(...).
            if (pTylkoZDecyzjami)
            {
                sql += "and exists(" + wybraneZRejestruGruntów;
                // The filter is detected only as lowercase " where " at a position after 0.
                // Without it, the code appends " where " and otherwise appends " and ", so a
                // subquery written with uppercase WHERE gets a second where clause.
                if (wybraneZRejestruGruntów.IndexOf(" where ")>0)
                    sql += " and ";
                else
                    sql += " where ";
                sql +=
                    "FKGruntyRejestr.Sykth=x.Sykth and FKGruntyRejestr.SySlow=x.Syslow ) ";
            }
            if (pOplatyTylkoNastOkres)
            {
                // Keeps only rows that have an FKGruntyOplaty entry whose RokOplatyOd is later
                // than the year of @3, the end of the registration range.
                sql += " and exists(select * from FKGruntyOplaty where FKGruntyOplaty.RokOplatyOd > year(@3) and FKGruntyOplaty.SySlow=x.SySlow and FKGruntyOplaty.SyKth=x.SyKth ) ";
            }

            sql += " order by x.SySlow, x.SyKth";

            baza.PolDajDS_DA(sql, "XSlKth", ds, parametry.ToArray());
            return ds;
        }
        #endregion

        /// <summary>
        /// VIP is 1 only when the joined XSlKthInfo row for this counterparty and the given SyInfo
        /// has Info1War equal to TRUE in any case. Rows without such an entry get 0. Miejscowosc
        /// comes from IdMiejscowosc, with '' when nothing matches.
        /// </summary>
        public static System.Data.DataSet DajWszystkoMiejscowosc(System.Data.DataSet ds)
        {
            string sql = @"select x.*, 
                coalesce(m.NMiasta,'') Miejscowosc,
                convert(bit, coalesce(case when upper(info.Info1War)='TRUE' then 1 else 0 end, 0)) VIP
                from XSlKth x 
                LEFT OUTER JOIN XSlKthInfo as info ON x.SySlow = info.SySlow and x.SyKth=info.SyKth and SyInfo='220VIP'
                LEFT OUTER JOIN XSlMiast as m ON x.IdMiejscowosc = m.NrMiasta";
            baza.PolDajDS_DA(sql, "XSlKth", ds);

            ds.Tables["XSlKth"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["XSlKth"].Columns["SySlow"], ds.Tables["XSlKth"].Columns["SyKth"] };
            return ds;
        }

        /// <summary>
        /// Returns only counterparties referenced as a tenant in CZLokatorzy. VIP is the constant
        /// 0. NrUmowy is taken from the tenant row with the latest DataZasiedlenia.
        /// </summary>
        public static System.Data.DataSet DajWszystkoMiejscowoscWystepujeWCzynszach(System.Data.DataSet ds)
        {
            string sql = @"select x.*, 
                coalesce(m.NMiasta,'') Miejscowosc, 0 as VIP,
                (select top(1) NrUmowy from CZLokatorzy L where l.NajemcaSySlow=x.SySlow and l.NajemcaSyKth= x.SyKth order by DataZasiedlenia desc) as NrUmowy 
                from XSlKth x 
                LEFT OUTER JOIN XSlKthInfo as info ON x.SySlow = info.SySlow and x.SyKth=info.SyKth and SyInfo='220VIP'
                LEFT OUTER JOIN XSlMiast as m ON x.IdMiejscowosc = m.NrMiasta
                where exists(select * from CZLokatorzy where CZLokatorzy.NajemcaSySlow=x.SySlow and CZLokatorzy.NajemcaSyKth= x.SyKth)
";
            baza.PolDajDS_DA(sql, "XSlKth", ds);

            ds.Tables["XSlKth"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["XSlKth"].Columns["SySlow"], ds.Tables["XSlKth"].Columns["SyKth"] };
            return ds;
        }

        /// <summary>
        /// Returns all rows with the same VIP flag as DajWszystkoMiejscowosc, but without the city
        /// name.
        /// </summary>
        public static System.Data.DataSet DajWszystkoVIP(System.Data.DataSet ds)
        {
            string sql = @"select x.*, 
                convert(bit, coalesce(case when upper(info.Info1War)='TRUE' then 1 else 0 end, 0)) VIP
                from XSlKth x 
                LEFT OUTER JOIN XSlKthInfo as info ON x.SySlow = info.SySlow and x.SyKth=info.SyKth and SyInfo='220VIP'";
            baza.PolDajDS_DA(sql, "XSlKth", ds);

            ds.Tables["XSlKth"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["XSlKth"].Columns["SySlow"], ds.Tables["XSlKth"].Columns["SyKth"] };
            return ds;
        }

        #region DajWszystkoJakoKontrahent
        /// <summary>
        /// The CTE gathers each counterparty's distinct XMedia e-mail entries and numbers them
        /// within the counterparty. It pivots the first five into columns and joins them with ", ",
        /// so three addresses a, b and c give "a, b, c" and any sixth is dropped. A counterparty
        /// with no e-mail still gets a row, with '' for the list. Each result row becomes a
        /// Kontrahent with upper-case copies of its text fields.
        /// </summary>
        public static Infra.Standardy.KatalogKth.Kontrahent[] DajWszystkoJakoKontrahent(string filtrSySlow)
        {
            string sql = @"WITH AdresyEMail_CTE
AS
(
	SELECT SySlow, SyKth, COALESCE([1], '') 
						+ CASE WHEN [2] IS NOT NULL THEN ', ' + [2] + 
							  CASE WHEN [3] IS NOT NULL THEN ', ' + [3] + 
								CASE WHEN [4] IS NOT NULL THEN ', ' + [4] + 
									CASE WHEN [5] IS NOT NULL THEN ', ' + [5]
									ELSE '' END
								ELSE '' END
							  ELSE '' END
						  ELSE '' END AdresyEMail,
	[1], [2], [3], [4], [5]
	FROM
	(
		SELECT ROW_NUMBER() OVER (PARTITION BY KthMail.SySlow, KthMail.SyKth ORDER BY KthMail.SySlow) Numer, KthMail.SySlow, KthMail.SyKth, KthMail.EMail
		FROM 
		(
			SELECT DISTINCT XSlKth.SySlow, XSlKth.SyKth, XMedia.Zawartosc EMail
			FROM XSlKth
			LEFT OUTER JOIN XMedia
				ON	XSlKth.SySlow = XMedia.SySlow
				AND	XSLKTH.SyKth = XMedia.SyKlucz
				AND	XMedia.GrMedia = '40EMAIL'
		) KthMail
	) Test
	PIVOT
	(
		MIN(EMail)
		FOR Numer IN ([1], [2], [3], [4], [5])
	) AS PivotTable
)
SELECT	Kth.SySlow,
		Kth.SyKth,
		Kth.Nip,
		Kth.NaSkrKth,
		LTRIM(RTRIM(kth.NaKth1 + ' ' + kth.NaKth2 + ' ' + kth.NaKth3 + ' ' + kth.NaKth4 + ' ' + kth.NaKth5 + ' ' + kth.NaKth6)) AS NaPelnaKth,
		dbo.AdresJakoTekst(kth.Ulica, kthMiasto.NMiasta, kthPoczta.NMiasta, kth.KodPoczt, kth.NrDomu, kth.NrLokalu, kth.SyKraj, kthPanstwo.NaPl, ', ') AS AdresKth,
		AdresyEMail_CTE.AdresyEMail
FROM	XSlKth kth
LEFT OUTER JOIN XSlMiast kthMiasto
	ON	kth.IdMiejscowosc = kthMiasto.NrMiasta
LEFT OUTER JOIN XSlMiast kthPoczta
	ON	kth.IdPocztaMiejsc = kthPoczta.NrMiasta
LEFT OUTER JOIN XPanstwa kthPanstwo
	ON	kth.Sykraj = kthPanstwo.SyKraj
LEFT OUTER JOIN AdresyEMail_CTE
	ON	Kth.SySlow = AdresyEMail_CTE.SySlow
	AND	Kth.SyKth = AdresyEMail_CTE.SyKth";

            // With a null or empty filter, no WHERE is added and every row of XSlKth is returned.
            object[] parametry = new object[0];
            if (!string.IsNullOrEmpty(filtrSySlow)) 
            {
                // Appended after the last join, so it filters the outer select, not the CTE.
                sql += " WHERE kth.SySlow = @0";
                parametry = new object[] { filtrSySlow, System.Data.DbType.AnsiString, filtrSySlow.Length };
            }

            System.Collections.Generic.List<Infra.Standardy.KatalogKth.Kontrahent> kontrahenci = new System.Collections.Generic.List<Infra.Standardy.KatalogKth.Kontrahent>();
            // The using block disposes the reader even though the array is returned from inside
            // it.
            using (IDataReader reader = baza.PolDajDataReader(sql, parametry))
            {
                while (reader.Read())
                {
                    Infra.Standardy.KatalogKth.Kontrahent k = new Infra.Standardy.KatalogKth.Kontrahent();
                    k.SySlow = reader.GetString(0);
                    // Each text value is stored next to an upper-case copy made with the current
                    // culture.
                    k.SySlowUpper = k.SySlow.ToUpper();
                    k.SyKth = reader.GetString(1);
                    k.SyKthUpper = k.SyKth.ToUpper();
                    // Dashes are removed from the tax number, so "123-456-78" becomes "12345678".
                    // The other fields are kept as read.
                    k.NIP = reader.GetString(2).Replace("-", "");
                    k.NazwaSkr = reader.GetString(3);
                    k.NazwaSkrUpper = k.NazwaSkr.ToUpper();
                    k.NazwaPelna = reader.GetString(4);
                    k.NazwaPelnaUpper = k.NazwaPelna.ToUpper();
                    k.Adres = reader.GetString(5);
                    k.AdresUpper = k.Adres.ToUpper();
                    k.AdresyEMail = reader.GetString(6);
                    k.AdresyEMailUpper = k.AdresyEMail.ToUpper();
                    kontrahenci.Add(k);
                }
                return kontrahenci.ToArray();
            }
        }
        #endregion

        /// <summary>
        /// The aliases share the value of Sequential, so a switch on TrybAuto can have only one
        /// case for all four. ToString on any of them may print any of these names.
        /// </summary>
        public enum TrybAuto
        {
            Sequential,
            /// <summary>
            /// Numbers within the range that XKthPrzedzialyNumeracji defines for a numbering group.
            /// </summary>
            WgPrzedzialow,
            // the name the modules (Faktura) use for Sequential
            ciagla = Sequential,
            // the name InfraErp uses: the next symbol padded to the user symbol length (dlSymbUzyt)
            WGDlSymbUzyt = Sequential,
            // the name CRM (FrmZamowDM) uses for Sequential
            KolejnyWolny = Sequential
        }

        /// <summary>
        /// Returns the next free numeric symbol for a sySlow, raised to the header's ZakresOd and
        /// passed with dlSymbUzyt to DopZerami. grupaNumeracji is used only in the range mode. When
        /// no range is defined, or the range is exhausted, the result is "" and the caller gets no
        /// symbol.
        /// </summary>
        public static string DajSymbolDlaSySlow(string grupaNumeracji, string sySlow, TrybAuto tryb, string bezNumeru = "")
        {
            switch(tryb)
            {
                case TrybAuto.Sequential:
                    int kolejny = 0;
                    // The header supplies ZakresOd as the lowest allowed number and dlSymbUzyt as
                    // the symbol length for the final text.
                    DictionaryHeader nagObEw = DictionaryHeader.DajXNagObEw(sySlow);
                    try
                    {
                        // Only digit-only symbols count toward the maximum. With "001", "002" and
                        // "ABC", the maximum is 2 and the result is 3. Given bezNumeru "002", that
                        // symbol is left out, the maximum is 1 and the result is 2.
                        if (string.IsNullOrWhiteSpace(bezNumeru))
                            kolejny = baza.PolDajInt("SELECT MAX (CASE WHEN SyKth<>'' AND SyKth NOT LIKE '%[^0-9]%' THEN CONVERT(INT, SyKth) END) FROM XSlKth WHERE SySlow=@0", sySlow, System.Data.DbType.String, sySlow.Length);
                        else
                            kolejny = baza.PolDajInt("SELECT MAX (CASE WHEN SyKth<>'' AND SyKth NOT LIKE '%[^0-9]%' THEN CONVERT(INT, SyKth) END) FROM XSlKth WHERE SySlow=@0 and SyKth<>@1", sySlow, System.Data.DbType.String, sySlow.Length, bezNumeru, System.Data.DbType.String, bezNumeru.Length);
                    }
                    catch
                    {
                        // Symbols that are not made of digits are left out of the maximum. If the
                        // query fails, numbering starts again from 1, subject to ZakresOd.
                        kolejny = 0;
                    }
                    kolejny++;

                    try
                    {
                        // Raises the number to the header's lower bound. With ZakresOd "100" and a
                        // maximum of 5, the next value 6 becomes 100. A ZakresOd that is not an
                        // integer throws, and the catch keeps the unraised value.
                        if (kolejny < int.Parse(nagObEw.ZakresOd))
                            kolejny = int.Parse(nagObEw.ZakresOd);
                    }
                    catch
                    {
                    }

                    return Konwersje.Strings.DopZerami((kolejny).ToString(), nagObEw.dlSymbUzyt);
                case TrybAuto.WgPrzedzialow:
                    // Without a range for this sySlow and group, no symbol is produced.
                    XKthPrzedzialyNumeracji przedzial = XKthPrzedzialyNumeracji.DajObiektGrupa(sySlow, grupaNumeracji);
                    if (przedzial == null)
                        return "";
                    int kolejnyPrzedzial = 0;
                    DictionaryHeader nagObEwPrzedzaial = DictionaryHeader.DajXNagObEw(sySlow);
                    try
                    {
                        // Takes the largest symbol inside [przedzialOd, przedzialDo] and adds one.
                        // If the query throws, numbering restarts at przedzialOd itself.
                        kolejnyPrzedzial = baza.PolDajInt("SELECT MAX (CONVERT(INT, SyKth)) FROM XSlKth WHERE SySlow=@0 AND (CONVERT(INT, SyKth))>=@1 AND (CONVERT(INT, SyKth))<=@2", sySlow, System.Data.DbType.String, sySlow.Length, int.Parse(przedzial.przedzialOd), System.Data.DbType.Int32, 4, int.Parse(przedzial.przedzialDo), System.Data.DbType.Int32, 4);
                        kolejnyPrzedzial++;
                    }
                    catch (System.Exception)
                    {
                        kolejnyPrzedzial = int.Parse(przedzial.przedzialOd);
                    }
                    try
                    {
                        if (kolejnyPrzedzial < int.Parse(nagObEwPrzedzaial.ZakresOd))
                            kolejnyPrzedzial = int.Parse(nagObEwPrzedzaial.ZakresOd);
                    }
                    catch
                    {
                    }
                    // A value that reaches przedzialDo counts as exhausted. For a range of 100 to
                    // 199 with a maximum of 150, the next value is 151. A maximum of 198 gives
                    // 199, which returns "".
                    if (kolejnyPrzedzial >= int.Parse(przedzial.przedzialDo))
                        return "";
                    return Konwersje.Strings.DopZerami((kolejnyPrzedzial).ToString(), nagObEwPrzedzaial.dlSymbUzyt);
                // Only a value cast to TrybAuto outside its two distinct values reaches this
                // branch.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Matches the NIP column exactly, with no removal of dashes or spaces, and returns the
        /// matches as a keyed DataTable.
        /// </summary>
        public static DataTable GetByNip(string nip)
        {
            DataTable dt = baza.PolDajDT_DA(
                "select sySlow, syKth, typKth, syKraj, naSkrKth, naKth1, naKth2, naKth3, naKth4, naKth5, naKth6, kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pesel, regon, operOtw, dataOtw, oper, dataCzas from XSlKth WHERE NIP=@0"
                , nip, System.Data.DbType.String, nip.Length
                );

            dt.PrimaryKey = new DataColumn[] { dt.Columns["SySlow"], dt.Columns["SyKth"] };
            return dt;
        }

        /// <summary>
        /// Same as GetByNip, but matches the NIPKlucz column exactly.
        /// </summary>
        public static System.Data.DataTable GetByNipKey(string nip)
        {
            DataTable dt = baza.PolDajDT_DA(
                "select sySlow, syKth, typKth, syKraj, naSkrKth, naKth1, naKth2, naKth3, naKth4, naKth5, naKth6, kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pesel, regon, operOtw, dataOtw, oper, dataCzas from XSlKth WHERE NIPKlucz=@0"
                , nip, System.Data.DbType.String, nip.Length
                );

            dt.PrimaryKey = new DataColumn[] { dt.Columns["SySlow"], dt.Columns["SyKth"] };
            return dt;
        }

        /// <summary>
        /// Same as GetByNip, but matches the NIPUE column exactly.
        /// </summary>
        public static System.Data.DataTable GetByNipEu(string nip)
        {
            DataTable dt = baza.PolDajDT_DA(
                "select sySlow, syKth, typKth, syKraj, naSkrKth, naKth1, naKth2, naKth3, naKth4, naKth5, naKth6, kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pesel, regon, operOtw, dataOtw, oper, dataCzas from XSlKth WHERE NIPUE=@0"
                , nip, System.Data.DbType.String, nip.Length
                );

            dt.PrimaryKey = new DataColumn[] { dt.Columns["SySlow"], dt.Columns["SyKth"] };
            return dt;
        }

        public static System.Data.DataTable GetByAnyNip(string nip, string sySlow = null)
        {
            string sql = @"SELECT *
FROM XSlKth
WHERE   (NIP = @0
	OR REPLACE(NIP, '-', '') = @0
	OR NIPKlucz = @0
	OR NIPUE = @0)
AND (@1 IS NULL OR SySlow = @1)";

            DataTable dt = baza.PolDajDT_DA(sql
                , nip, System.Data.DbType.String, nip.Length
                , sySlow == null ? (object)System.DBNull.Value : sySlow, System.Data.DbType.String, sySlow != null ? sySlow.Length : 1
            );

            dt.PrimaryKey = new DataColumn[] { dt.Columns["SySlow"], dt.Columns["SyKth"] };
            return dt;
        }

        /// <summary>
        /// Returns true as soon as any table whose foreign key points at XSlKth has a row for this
        /// pair. Otherwise it returns false. DajFKDoTabeli supplies the list as pairs of items,
        /// read two at a time.
        /// </summary>
        public static bool SprawdzReferencje(string sySlow, string syKth)
        {
            // pobierz liste tabel posiadajacych klucze obce i sprawdz czy istenieja referencje z nich do podanego klienta
            AnalizaBazySql abd = new AnalizaBazySql(baza);
            System.Collections.ArrayList fkXliste = abd.DajFKDoTabeli("XSlKth", true);
            bool wynik = false;
            KluczeObce kluczeObce;
            KluczeObce kluczeObceReferencyjne;
            int count = 0;
            // Items are read two at a time, so an unpaired last item is never read.
            for (int i = 0; i + 1 < fkXliste.Count; i += 2)
            {
                kluczeObce = (KluczeObce)fkXliste[i];
                kluczeObceReferencyjne = (KluczeObce)fkXliste[i + 1];

                // SySlow i SyKth
                try
                {
                    // Table and column names come from the key metadata and are joined into the
                    // text. Only the two values are parameters.
                    count = baza.PolDajInt("SELECT COUNT(*) FROM " + kluczeObce.tabela + " WHERE " + kluczeObce.pole + "=@0 AND " + kluczeObceReferencyjne.pole + "=@1", sySlow, System.Data.DbType.String, sySlow.Length, syKth, System.Data.DbType.String, syKth.Length);
                }
                catch { }

                // A failed query leaves count at its previous value. That value is 0 here, because
                // any positive count has already returned.
                if (count > 0)
                {
                    wynik = true;
                    return wynik;
                }

                //SyKth i SySlow
                try
                {
                    // The same check with the values swapped, so a match is found whichever column
                    // of the pair holds sySlow.
                    count = baza.PolDajInt("SELECT COUNT(*) FROM " + kluczeObce.tabela + " WHERE " + kluczeObce.pole + "=@0 AND " + kluczeObceReferencyjne.pole + "=@1", syKth, System.Data.DbType.String, syKth.Length, sySlow, System.Data.DbType.String, sySlow.Length);
                }
                catch { }

                if (count > 0)
                {
                    wynik = true;
                    return wynik;
                }
            }

            return wynik;
        }

        #region GetRegistryDetails
        /// <summary>
        /// Loads one row with readable extras: TypKth as a label, the country name (NaPL), both
        /// city names, the legal form name and its OsobaPrawna flag. It is keyed like the other
        /// lookups.
        /// </summary>
        public static System.Data.DataSet GetRegistryDetails(System.Data.DataSet ds, string sySlow, string syKth)
        {
            baza.PolDajDS_DA(
"select x.sySlow" +
"\r\n, x.syKth" +
"\r\n, CASE X.TypKth WHEN 'O' THEN 'Odbiorca' WHEN 'D' THEN 'Dostawca' WHEN 'W' THEN 'Dostawca i Odbiorca' ELSE x.TypKth END AS TypKth" +
"\r\n, x.syKraj" +
"\r\n, k.NaPL AS Kraj" +
"\r\n, x.naSkrKth" +
"\r\n, x.naKth1" +
"\r\n, x.naKth2" +
"\r\n, x.naKth3" +
"\r\n, x.naKth4" +
"\r\n, x.naKth5" +
"\r\n, x.naKth6" +
"\r\n, x.kodPoczt" +
"\r\n, x.IdPocztaMiejsc" +
"\r\n, m1.NMiasta AS PocztaMiejsc" +
"\r\n, x.IdMiejscowosc" +
"\r\n, m2.NMiasta AS Miejscowosc" +
"\r\n, x.ulica" +
"\r\n, x.nrDomu" +
"\r\n, x.nrLokalu" +
"\r\n, x.syFormyPraw" +
"\r\n, p.Nazwa AS NazwaFormyPrawnej" +
"\r\n, p.OsobaPrawna AS OsobaPrawna" +
"\r\n, x.placiVAT" +
"\r\n, x.nIP" +
"\r\n, x.nIPKlucz" +
"\r\n, x.nIPUE" +
"\r\n, x.pesel" +
"\r\n, x.regon" +
"\r\n, x.operOtw" +
"\r\n, x.dataOtw" +
"\r\n, x.oper" +
"\r\n, x.dataCzas " +
"\r\nfrom XSlKth x" +
"\r\nLEFT OUTER JOIN XSlMiast as m1 ON x.IdPocztaMiejsc = m1.NrMiasta" +
"\r\nLEFT OUTER JOIN XSlMiast as m2 ON x.IdMiejscowosc = m2.NrMiasta " +
"\r\nLEFT OUTER JOIN XPanstwa as k ON x.SyKraj=k.SyKraj " +
"\r\nLEFT OUTER JOIN XFormyPrawne as p ON x.SyFormyPraw=p.SyFormyPraw " +
                "WHERE x.SySlow=@0 AND x.SyKth=@1",
                "XSlKth", ds,
                sySlow, System.Data.DbType.String, sySlow.Length,
                syKth, System.Data.DbType.String, syKth.Length
                );

            ds.Tables["XSlKth"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["XSlKth"].Columns["SySlow"], ds.Tables["XSlKth"].Columns["SyKth"] };
            return ds;
        }
        #endregion

        /// <summary>
        /// Sprawdzanie dni terminu zapaty dla kontrahenta (domylnie)
        /// Jeli nie znaleziono domylnej pozycji sprawdzana zostanie ta firmowa.
        /// Ostateczna wartosc domylna to 14
        /// </summary>
        public static int DajDniTerminZaplaty(string pSySlow, string pSyKth)
        {
            // A counterparty's own entry wins only if it parses to a positive number. Text, zero
            // or a negative value falls through to the firm-wide setting.
            XSlKthInfo xSlKthInfo = XSlKthInfo.DajObiekt(pSySlow, pSyKth, "100TerminZaplat");
            if (xSlKthInfo != null)
            {
                try
                {
                    int dniTerminZaplaty = int.Parse(xSlKthInfo.info1War);
                    if (dniTerminZaplaty > 0)
                        return dniTerminZaplaty;
                }
                catch { }
            }

            // sprawdz firmowy parametr
            CntrlRefleksja un = new CntrlRefleksja(upr);
            // If the parameter is missing, DajWartosc on null throws and the catch moves on to the
            // default. This value is returned without the positive check applied to the
            // counterparty entry.
            IParametr par = un.DajParametr(
                "NFK.dll", "Infra.NFK.FKParGlob", "100IlDniN",
                CntrlXOkresy.okresFirmy.okresO
                );
            try
            {
                return int.Parse(par.DajWartosc());
            }
            catch { }

            return 14;
        }

        #region DajAdres
        /// <summary>
        /// Builds a single line of text from the fields. Take PostalCode "12-345", post office
        /// "Alpha", a different locality "Beta", street "Long", house "5" and flat "2". The steps
        /// give "12-345 Alpha", then "12-345 Alpha,", then "12-345 Alpha, Beta", and finally
        /// "12-345 Alpha, Beta Long 5/2". A locality of 0, or one equal to the post office, is not
        /// repeated, giving "12-345 Alpha, Long 5/2".
        /// </summary>
        public string DajAdres()
        {
            string adr = "";
            adr = PostalCode;
            XSlMiast sm = XSlMiast.GetByNumber(PostOfficeCityId);
            if(sm!=null)
            {
                adr = adr + (adr.Length > 0 ? " " : "") + sm.nMiasta;
            }
            // The comma is always added, even when there is no postal code or city. An empty
            // PostalCode with no city makes the address start with ",".
            adr += ",";
            if (idMiejscowosc != 0 && idMiejscowosc != PostOfficeCityId)
            {
                sm = XSlMiast.GetByNumber(idMiejscowosc);
                if (sm != null)
                {
                    adr = adr + " " + sm.nMiasta;
                }
            }
            adr += " "+ulica+" "+nrDomu;
            if (nrLokalu.Length > 0)
                adr += "/" + nrLokalu;
            return adr;
        }
        #endregion


        
        /// <summary>
        /// Lists one sySlow's rows with short column aliases and a composed street. Cena is the
        /// FAGCeny price with the latest RokWydaniaNumeru and then Numer. It defaults to 0, is cast
        /// to decimal(10,2), and no key is set on the table.
        /// </summary>
        public static System.Data.DataSet DajWszystkoGazety(string pSySlow, System.Data.DataSet ds)
        {
            baza.PolDajDS_DA(
"select x.sySlow " +
        ", x.syKth" +
        ", x.naSkrKth as NzSkr" +
        ", x.naKth1 as Nz1" +
        ", x.naKth2 as Nz2" +
        ", x.naKth3 as Nz3" +
        ", x.kodPoczt as KodPoczt" +
        ", m1.NMiasta AS Poczta" +
        ", m2.NMiasta AS Miasto" +
        ", x.ulica + case when x.NrDomu='' then '' else ' ' + x.nrDomu end + case when trim(x.nrLokalu)='' then '' else '/' + x.nrLokalu end as Ulica" +
        ", x.nIP" +
        ", k.NaPL as Panstwo" +
        ", x.nIPUE" +
        ", convert(decimal(10,2),coalesce((select top 1 Cena from FAGCeny c where x.SySlow=c.SySlow and x.SyKth=c.SyKth order by c.RokWydaniaNumeru desc, c.Numer desc), 0)) Cena " +
" from XSlKth x"+
"\r\n                LEFT OUTER JOIN XSlMiast as m1 ON x.IdPocztaMiejsc = m1.NrMiasta" +
"\r\n                LEFT OUTER JOIN XSlMiast as m2 ON x.IdMiejscowosc = m2.NrMiasta" +
"\r\n                LEFT OUTER JOIN XPanstwa as k ON x.SyKraj = k.SyKraj                " +
                "\r\n            WHERE" +
                "\r\n             x.SySlow=@0",
                "XSlKth", ds,
                pSySlow, System.Data.DbType.String, pSySlow.Length
                );
            return ds;
        }

        #region DajNazwePelna
        /// <summary>
        /// Each line is trimmed and joined with single spaces, and then the ends are trimmed. Empty
        /// middle lines still leave their spaces, so "A", "" and "B" give "A  B".
        /// </summary>
        public string DajNazwePelna()
        {
            string result = FullNameLine1.Trim() + " " + FullNameLine2.Trim() + " " + FullNameLine3.Trim() + " " + FullNameLine4.Trim() + " " + FullNameLine5.Trim() + " " + FullNameLine6.Trim();
            return result.Trim();
        }
        #endregion
        #region GetShortName
        /// <summary>
        /// Same result as GetShortName. It serves the name the interfaces expect.
        /// </summary>
        public string DajNazweSkr() { return GetShortName(); }
        public string GetShortName()
        {
            return ShortName.Trim();
        }
        #endregion
        /// <summary>
        /// Fills XSlKth with every row of one sySlow and sets the usual two-column key. It reads
        /// only the shared handle and no instance field.
        /// </summary>
        public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
        {
            baza.PolDajDS_DA(
                "select sySlow, syKth, typKth, syKraj, naSkrKth, naKth1, naKth2, naKth3, naKth4, naKth5, naKth6, kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pesel, regon, operOtw, dataOtw, oper, dataCzas from XSlKth where SySlow=@0",
                "XSlKth", ds,
                sySlow, System.Data.DbType.String, sySlow.Length
                );

            ds.Tables["XSlKth"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["XSlKth"].Columns["SySlow"], ds.Tables["XSlKth"].Columns["SyKth"] };
            return ds;
        }

        #region IKlasaDziedzinowa

        /// <summary>
        /// The key text holds SyKth, then a newline, then sySlow. "0007\nABC" looks up SySlow "ABC"
        /// and SyKth "0007". A key without a newline throws IndexOutOfRangeException.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            string[] kluczTabl = klucz.Split('\n');
            return GetObject(kluczTabl[1], kluczTabl[0]);
        }

        /// <summary>
        /// Uses the same SyKth-newline-sySlow layout as I_PobierzObiekt and answers with
        /// CzyIstnieje instead of loading the row.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {            
            string[] kluczTabl = klucz.Split('\n');
            return CzyIstnieje(kluczTabl[1], kluczTabl[0]);
        }

        /// <summary>
        /// Returns null for a null or empty key or an unknown pair. Otherwise it returns the short
        /// name as stored, untrimmed.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            string result = null;
            if (!string.IsNullOrEmpty(klucz))
            {
                string[] kluczTabl = klucz.Split('\n');
                Counterparty obiekt = GetObject(kluczTabl[1], kluczTabl[0]);
                if (obiekt != null)
                {
                    result = obiekt.ShortName;
                }
            }
            return result;
        }

        public string I_DajKlucz() { return GetKey(); }
        /// <summary>
        /// Returns only Symbol, without sySlow or a newline.
        /// </summary>
        public string GetKey()
        {
            return Symbol;
        }
        #endregion

        #region DAO

        /// <summary>
        /// Loads every row of XSlKth with no filter and sets the two-column key.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select sySlow, syKth, typKth, syKraj, naSkrKth, naKth1, naKth2, naKth3, naKth4, naKth5, naKth6, kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pesel, regon, operOtw, dataOtw, oper, dataCzas from XSlKth", "XSlKth", ds);

            ds.Tables["XSlKth"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["XSlKth"].Columns["SySlow"], ds.Tables["XSlKth"].Columns["SyKth"] };
            return ds;
        }

        /// <summary>
        /// Returns null when no row matches, and builds the object from the first row otherwise.
        /// </summary>
        public static Counterparty GetObject(string sySlow, string syKth)
        {
            DataTable dt = baza.PolDajDT_DA("select sySlow, syKth, typKth, syKraj, naSkrKth, naKth1, naKth2, naKth3, naKth4, naKth5, naKth6, kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pesel, regon, operOtw, dataOtw, oper, dataCzas from XSlKth where SySlow=@0 AND SyKth=@1", sySlow, System.Data.DbType.AnsiString, sySlow.Length, syKth, System.Data.DbType.AnsiString, syKth.Length);
            Counterparty obiekt = null;
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2XSlKth(dt.Rows[0]);
            }
            return obiekt;
        }

        /// <summary>
        /// True when at least one row has this exact pair.
        /// </summary>
        public static bool CzyIstnieje(string sySlow, string syKth)
        {
            return (baza.PolDajInt("select count(*) from XSlKth where SySlow=@0 AND SyKth=@1", sySlow, System.Data.DbType.AnsiString, sySlow.Length, syKth, System.Data.DbType.AnsiString, syKth.Length) > 0);
        }

        /// <summary>
        /// Inserts the object as a new row and stamps both the creation and modification fields
        /// with the current time and login, replacing any values set before. It opens no connection
        /// or transaction of its own, so it runs in whatever state baza is in. Errors are rethrown
        /// to the caller.
        /// </summary>
        public bool Dopisz()
        {
            try
            {
                dataCzas = System.DateTime.Now;
                oper = upr.Login;
                dataOtw = System.DateTime.Now;
                operOtw = upr.Login;
                

                // The placeholders @0 to @27 follow the column list and use the same null rules as
                // Update. Empty CountryCode and syFormyPraw, and ids of zero or below, become
                // DBNull.
                baza.PolBezW(
				    "insert into XSlKth(SySlow, SyKth, TypKth, SyKraj, NaSkrKth, NaKth1, NaKth2, NaKth3, NaKth4, NaKth5, NaKth6, KodPoczt, IdPocztaMiejsc, IdMiejscowosc, Ulica, NrDomu, NrLokalu, SyFormyPraw, PlaciVAT, NIP, NIPKlucz, NIPUE, Pesel, Regon, OperOtw, DataOtw, Oper, DataCzas) values (" +
						"@0, " +
						"@1, " +
						"@2, " +
						"@3, " +
						"@4, " +
						"@5, " +
						"@6, " +
                        "@7, " +
						"@8, " +
                        "@9, " +
                        "@10, " +
                        "@11, " +
                        "@12, " +
                        "@13, " +
                        "@14, " +
                        "@15, " +
                        "@16, " +
                        "@17, " +
                        "@18, " +
                        "@19, " +
                        "@20, " +
                        "@21, " +
                        "@22, " +
                        "@23, " +
                        "@24, " +
                        "@25, " +
                        "@26, " +
                        "@27)",
                    sySlow, System.Data.DbType.AnsiString, sySlow.Length,
                    Symbol, System.Data.DbType.AnsiString, Symbol.Length,
                    CounterpartyType, System.Data.DbType.StringFixedLength, 1,
                    CountryCode == "" ? (object)System.DBNull.Value : CountryCode, System.Data.DbType.String, CountryCode == "" ? 1 : CountryCode.Length,
                    ShortName, System.Data.DbType.AnsiString, ShortName.Length,
                    FullNameLine1, System.Data.DbType.AnsiString, FullNameLine1.Length,
                    FullNameLine2, System.Data.DbType.AnsiString, FullNameLine2.Length,
                    FullNameLine3, System.Data.DbType.AnsiString, FullNameLine3.Length,
                    FullNameLine4, System.Data.DbType.AnsiString, FullNameLine4.Length,
                    FullNameLine5, System.Data.DbType.AnsiString, FullNameLine5.Length,
                    FullNameLine6, System.Data.DbType.AnsiString, FullNameLine6.Length,
                    PostalCode, System.Data.DbType.AnsiString, PostalCode.Length,
                    PostOfficeCityId<=0 ? (object)System.DBNull.Value : PostOfficeCityId, System.Data.DbType.Int16, PostOfficeCityId<=0 ? 1 : 2,
                    idMiejscowosc <= 0 ? (object)System.DBNull.Value : idMiejscowosc, System.Data.DbType.Int16, idMiejscowosc <= 0 ? 1 : 2,
                    ulica, System.Data.DbType.AnsiString, ulica.Length,
                    nrDomu, System.Data.DbType.AnsiString, nrDomu.Length,
                    nrLokalu, System.Data.DbType.AnsiString, nrLokalu.Length,
                    syFormyPraw == "" ? (object)System.DBNull.Value : syFormyPraw, System.Data.DbType.String, syFormyPraw == "" ? 1 : syFormyPraw.Length,
                    placiVAT, System.Data.DbType.Boolean, 1,
                    Nip, System.Data.DbType.AnsiString, Nip.Length,
                    NipKey, System.Data.DbType.AnsiString, NipKey.Length,
                    nIPUE, System.Data.DbType.AnsiString, nIPUE.Length,
                    pesel, System.Data.DbType.AnsiString, pesel.Length,
                    regon, System.Data.DbType.AnsiString, regon.Length,
                    operOtw, System.Data.DbType.AnsiString, operOtw.Length,
                    dataOtw, System.Data.DbType.DateTime, 4,
                    oper, System.Data.DbType.AnsiString, oper.Length,
                    dataCzas, System.Data.DbType.DateTime, 4
                );
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Opens a connection and transaction every time. The return value of OtworzTransakcje
        /// decides whether this call commits and closes, and if it is false, neither happens here.
        /// The row is first rewritten through Update with the new operator stamp, then deleted
        /// within the same transaction. Because the connection is already open, Update neither
        /// commits nor rolls back on its own.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            bool lokalnaOperacja = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = System.DateTime.Now;
            try
            {
                Update();
                baza.PolBezW("delete from XSlKth where SySlow=@0 and SyKth=@1 ", sySlow, System.Data.DbType.AnsiString, sySlow.Length, Symbol, System.Data.DbType.AnsiString, Symbol.Length);
                if (lokalnaOperacja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // Rolls back both the stamping update and the delete when this call owns the
                // transaction, then rethrows.
                if (lokalnaOperacja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Each column is read in its own try, so a missing column or an unparsable value leaves
        /// the default and the rest still load. For example, a row from DajWszystkoVIP maps fully
        /// and its extra VIP column is ignored. The outer catch returns null, and only the
        /// constructor could reach it.
        /// </summary>
        public static Counterparty DataRow2XSlKth(DataRow dr)
        {
            try
            {
                Counterparty obiekt = new Counterparty();
                try
                {
                    obiekt.sySlow = dr["SySlow"].ToString();
                }
                catch { }
                try
                {
                    obiekt.Symbol = dr["SyKth"].ToString();
                }
                catch { }
                try
                {
                    // An empty TypKth makes the index throw, and the char stays '\0'.
                    obiekt.CounterpartyType = dr["TypKth"].ToString()[0];
                }
                catch { }
                try
                {
                    obiekt.CountryCode = dr["SyKraj"].ToString();
                }
                catch { }
                try
                {
                    obiekt.ShortName = dr["NaSkrKth"].ToString();
                }
                catch { }
                try
                {
                    obiekt.FullNameLine1 = dr["NaKth1"].ToString();
                }
                catch { }
                try
                {
                    obiekt.FullNameLine2 = dr["NaKth2"].ToString();
                }
                catch { }
                try
                {
                    obiekt.FullNameLine3 = dr["NaKth3"].ToString();
                }
                catch { }
                try
                {
                    obiekt.FullNameLine4 = dr["NaKth4"].ToString();
                }
                catch { }
                try
                {
                    obiekt.FullNameLine5 = dr["NaKth5"].ToString();
                }
                catch { }
                try
                {
                    obiekt.FullNameLine6 = dr["NaKth6"].ToString();
                }
                catch { }
                try
                {
                    obiekt.PostalCode = dr["KodPoczt"].ToString();
                }
                catch { }
                try
                {
                    // A NULL id becomes "", which int.Parse rejects, so the field stays 0. That
                    // round-trips with Update, which writes 0 as NULL.
                    obiekt.PostOfficeCityId = int.Parse(dr["IdPocztaMiejsc"].ToString());
                }
                catch { }
                try
                {
                    obiekt.idMiejscowosc = int.Parse(dr["IdMiejscowosc"].ToString());
                }
                catch { }
                try
                {
                    obiekt.ulica = dr["Ulica"].ToString();
                }
                catch { }
                try
                {
                    obiekt.nrDomu = dr["NrDomu"].ToString();
                }
                catch { }
                try
                {
                    obiekt.nrLokalu = dr["NrLokalu"].ToString();
                }
                catch { }
                try
                {
                    obiekt.syFormyPraw = dr["SyFormyPraw"].ToString();
                }
                catch { }
                try
                {
                    // A bit column prints as "True" or "False", which bool.Parse accepts. NULL
                    // leaves false.
                    obiekt.placiVAT = bool.Parse(dr["PlaciVAT"].ToString());
                }
                catch { }
                try
                {
                    obiekt.Nip = dr["NIP"].ToString();
                }
                catch { }
                try
                {
                    obiekt.NipKey = dr["NIPKlucz"].ToString();
                }
                catch { }
                try
                {
                    obiekt.nIPUE = dr["NIPUE"].ToString();
                }
                catch { }
                try
                {
                    obiekt.pesel = dr["Pesel"].ToString();
                }
                catch { }
                try
                {
                    obiekt.regon = dr["Regon"].ToString();
                }
                catch { }
                try
                {
                    obiekt.operOtw = dr["OperOtw"].ToString();
                }
                catch { }
                try
                {
                    // Parses the text form of the value in the current culture. NULL or unparsable
                    // text leaves the 1753 default.
                    obiekt.dataOtw = DateTime.Parse(dr["DataOtw"].ToString());
                }
                catch { }
                try
                {
                    obiekt.oper = dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    obiekt.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return obiekt;
            }
            catch
            {
                return null;
            }
        }

        #region FindPositionInTable
        /// <summary>
        /// Scans rows in order and returns the index of the first whose SySlow and SyKth text equal
        /// this object's, comparing with exact case. It returns -1 when none matches or x is null.
        /// With rows ("A","1") and ("A","2"), an object keyed ("A","2") gives 1.
        /// </summary>
        public static int FindPositionInTable(Counterparty x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while(i < dt.Rows.Count &&
                      (dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString() || dt.Rows[i]["SyKth"].ToString() != x.Symbol.ToString()))
                {
                    i++;
                }

                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, mapped through
        /// DataRow2XSlKth. DBNull prints as "", so an empty value matches NULL cells. No match, or
        /// any exception such as an unknown column name, gives null.
        /// </summary>
        public static Counterparty FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count &&
                      dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    i++;
                }

                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2XSlKth(dt.Rows[i]);
            }
            catch { return null; }
        }
        #endregion
        #endregion
    }
}
