/*
 * Reads and writes rows of the XMedia table, contact entries whose GrMedia code puts them in a
 * group (the constants name e-mail, mobile and landline groups) and whose key is the triple
 * SySlow, SyKlucz, IdMedia. All database work goes through the static baza, and the writing
 * methods read the operator login from the static upr, so SetBaza and SetUprawnienia must run
 * before any other member is used. The static Daj* methods load rows by one scope or another into
 * a table of the caller's DataSet, and most of them set the composite key on that table. The
 * DajNumer* methods compute the next IdMedia within the same scopes. The instance methods Dopisz,
 * Modyfikuj and Usun write the object's own fields back, and DataRow2XMedia turns a loaded row
 * into an object.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Narzedzia;
using Infra.Xml;

namespace Infra.GarmeTor
{
    /// <summary>
    /// One instance holds one XMedia row; the static members query and search, and the instance
    /// members write that row.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XMedia : IKlasaDziedzinowa
    {
        #region Atrybuty

        /// <summary>
        /// Each field holds the table column of the same name, and null stands for a database NULL;
        /// sySlow, syKlucz and idMedia together pick out one row.
        /// </summary>
        public string sySlow;
        public string syKlucz;
        public string idMedia;
        public string syMedia;
        public string kategoriaM;
        public string grMedia;
        public string naMedia;
        public string stanowisko;
        public string nazwisko;
        public string imie;
        public string zawartosc;
        /// <summary>
        /// Nullable, so a missing flag is written as DBNull rather than as false.
        /// </summary>
        public bool? poufny;
        public string syKth;
        public string nrBanku;
        public string syPodm;
        /// <summary>
        /// Nullable; when it has no value it is sent as DBNull with size 1 instead of as an Int32
        /// of size 4.
        /// </summary>
        public int? nrEwid;
        public string nrUS;
        public string opis;
        public string operPoufny;
        public string oper;
        /// <summary>
        /// Dopisz and Modyfikuj never send this field; the server stamps DataCzas with GetDate(),
        /// and the field only receives that value when a row is read back.
        /// </summary>
        public DateTime? dataCzas;

        /// <summary>
        /// Exact GrMedia codes compared with "=" by the e-mail and phone queries;
        /// DajNumerTelefonuDom and DajAdresEmail match only on a two-digit prefix instead.
        /// </summary>
        private const string grMediaEmail = "40EMAIL";
        private const string grMediaTelefonKom = "30TelKom";
        private const string grMediaTelefonStcj = "10TelStacj";

        #endregion

        #region Metody sady XMedia z parametrem

        /// <summary>
        /// Loads every entry of one SyPodm, with the Typ column taken from XMediaInstal, into the
        /// "XMedia" table of ds and returns ds.
        /// </summary>
        public static DataSet DajWszystkoXFirmaCechy(DataSet ds, string syPodm)
        {
            // This is an inner join on GrMedia, so an entry whose group has no XMediaInstal row is
            // left out. The parameters follow as value, type and size triples for @0, @1 and so
            // on, and syPodm.Length throws when syPodm is null.
            baza.PolDajDS_DA("select m.sySlow, m.syKlucz, m.idMedia, m.syMedia, m.kategoriaM, m.grMedia, " + 
                        "i.TypMedia as Typ, m.naMedia, m.stanowisko, m.nazwisko, m.imie, m.zawartosc, m.poufny, m.syKth, m.nrBanku, m.syPodm, m.nrEwid, " +
                        "m.nrUS, m.opis, m.operPoufny, m.oper, m.dataCzas from XMedia m, XMediaInstal i WHERE i.GrMedia=m.GrMedia AND m.SyPodm=@0",
                        "XMedia", ds, syPodm, DbType.String, syPodm.Length);

            // A DataTable key lets callers use Rows.Find and merge rows by key, but it throws if
            // the loaded rows repeat a key. The name lookups such as "SySlow" still find the
            // lower-case "sySlow" column because DataColumnCollection matches names
            // case-insensitively when the match is unique.
            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"], ds.Tables["XMedia"].Columns["SyKlucz"], ds.Tables["XMedia"].Columns["IdMedia"]};
            return ds;
        }

        /// <summary>
        /// Gives the next free IdMedia within one SyPodm as text. Call it before Dopisz so the new
        /// row gets a free third key part.
        /// </summary>
        public static string DajNumerXFirmaCechy(string syPodm)
        {
            try
            {
                // IdMedia is text, so it is converted to int before max, which makes "10" beat
                // "9". For stored values "1", "2" and "7", max+1 is 8, and str() right-aligns that
                // to width 10 ("         8"), which is why Trim is needed. A non-numeric IdMedia
                // makes the conversion fail on the server.
                return baza.PolDajStr("select str(max(convert(int, idMedia))+1) from XMedia WHERE SyPodm=@0", syPodm, DbType.String, syPodm.Length).Trim();
            }
            catch
            {
                // Any exception, whether from the query, the conversion or the Trim, becomes "0",
                // so the caller cannot tell a failure apart from a real number.
                return "0";
            }
        }       

        /// <summary>
        /// Same load as DajWszystkoXFirmaCechy, but scoped to SySlow and NrEwid. nrEwid arrives as
        /// text and int.Parse throws on a non-numeric or empty value before any query runs.
        /// </summary>
        public static DataSet DajWszystkoXKOP(DataSet ds, string sySlow, string nrEwid)
        {
            baza.PolDajDS_DA("select m.sySlow, m.syKlucz, m.idMedia,m.syMedia, m.kategoriaM, m.grMedia, " +
                "i.TypMedia as Typ, m.naMedia, m.stanowisko, m.nazwisko, m.imie, m.zawartosc, m.poufny, m.syKth, m.nrBanku, m.syPodm, m.nrEwid, " +
                "m.nrUS, m.opis, m.operPoufny, m.oper, m.dataCzas from XMedia m, XMediaInstal i WHERE i.GrMedia=m.GrMedia AND m.SySlow=@0 AND m.NrEwid=@1", 
                "XMedia", ds, sySlow, DbType.String, sySlow.Length, int.Parse(nrEwid), DbType.Int32, 4); 
            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"], ds.Tables["XMedia"].Columns["SyKlucz"], ds.Tables["XMedia"].Columns["IdMedia"]};
            return ds;
        }

        /// <summary>
        /// Next IdMedia within SySlow and NrEwid. Here a non-numeric nrEwid fails inside the try
        /// and so also yields "0".
        /// </summary>
        public static string DajNumerXKOP(string sySlow, string nrEwid)
        {
            try
            {
                return baza.PolDajStr("select str(max(convert(int, idMedia))+1) from XMedia WHERE SySlow=@0 AND NrEwid=@1", sySlow, DbType.String, sySlow.Length, int.Parse(nrEwid), DbType.Int32, 4).Trim();
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Same load, scoped only to NrBanku, so rows of any SySlow with that bank number are
        /// included.
        /// </summary>
        public static DataSet DajWszystkoXSlBank(DataSet ds, string nrBanku)
        {
            baza.PolDajDS_DA("select m.sySlow, m.syKlucz, m.idMedia, m.syMedia, m.kategoriaM, m.grMedia, " +
                        "i.TypMedia as Typ, m.naMedia, m.stanowisko, m.nazwisko, m.imie, m.zawartosc, m.poufny, m.syKth, m.nrBanku, m.syPodm, m.nrEwid, " +
                        "m.nrUS, m.opis, m.operPoufny, m.oper, m.dataCzas from XMedia m, XMediaInstal i WHERE i.GrMedia=m.GrMedia AND m.NrBanku=@0",
                        "XMedia", ds, nrBanku, DbType.String, nrBanku.Length);

            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"], ds.Tables["XMedia"].Columns["SyKlucz"], ds.Tables["XMedia"].Columns["IdMedia"]};
            return ds;
        }

        /// <summary>
        /// Next IdMedia among all rows with this NrBanku.
        /// </summary>
        public static string DajNumerXSlBank(string nrBanku)
        {
            try
            {
                // Same next-number rule, scoped to NrBanku, which is compared as text.
                return baza.PolDajStr("select str(max(convert(int, idMedia))+1) from XMedia WHERE NrBanku=@0", nrBanku, DbType.String, nrBanku.Length).Trim();
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Returns the Zawartosc of a 'dom' category phone entry, with GrMedia starting with the
        /// same digits as grMediaTelefonStcj or grMediaTelefonKom, for one SySlow and NrEwid. Any
        /// exception gives "0".
        /// </summary>
        public static string DajNumerTelefonuDom(string sySlow, int nrEwid)
        {
            try
            {
                // The AND/OR grouping is bracketed so that both LIKE prefixes stay under the
                // SySlow, NrEwid and KategoriaM conditions; without the parentheses the OR would
                // escape them.
                string sql = "SELECT        Zawartosc"
                    + "\r\n                    FROM            XMedia"
                    + "\r\n                    WHERE        (SySlow = @0) AND (GrMedia LIKE '10%' OR"
                    + "\r\n                         GrMedia LIKE '30%') AND (NrEwid = @1) AND (KategoriaM = 'dom')";
                
                // Nothing in the query orders or limits the rows, so which value comes back when
                // several phones match depends on PolDajStr and the server.
                return baza.PolDajStr(sql, sySlow, DbType.String, sySlow.Length, nrEwid, DbType.Int32, 4).Trim();
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Returns the Zawartosc of an entry whose GrMedia starts with "40" for one SySlow and
        /// NrEwid, so any code with that prefix counts, not only grMediaEmail. Any exception gives
        /// "0".
        /// </summary>
        public static string DajAdresEmail(string sySlow, int nrEwid)
        {
            try
            {
                string sql = "SELECT        Zawartosc"
                    + "\r\n                    FROM            XMedia"
                    + "\r\n                    WHERE        (SySlow = @0) AND (NrEwid = @1) AND (GrMedia LIKE '40%') ";

                return baza.PolDajStr(sql, sySlow, DbType.String, sySlow.Length, nrEwid, DbType.Int32, 4).Trim();
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Same joined load, scoped to SySlow and SyKth; syKth.Length throws when syKth is null.
        /// </summary>
        public static DataSet DajWszystkoXSlKth(DataSet ds, string sySlow, string syKth)
        {
            baza.PolDajDS_DA("select m.sySlow, m.syKlucz, m.idMedia, m.syMedia, m.kategoriaM, m.grMedia, " +
                        "i.TypMedia as Typ, m.naMedia, m.stanowisko, m.nazwisko, m.imie, m.zawartosc, m.poufny, m.syKth, m.nrBanku, m.syPodm, m.nrEwid, " +
                        "m.nrUS, m.opis, m.operPoufny, m.oper, m.dataCzas from XMedia m, XMediaInstal i WHERE i.GrMedia=m.GrMedia AND m.SySlow=@0 AND m.SyKth=@1",
                        "XMedia", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);

            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"], ds.Tables["XMedia"].Columns["SyKlucz"], ds.Tables["XMedia"].Columns["IdMedia"]};
            return ds;
        }

        /// <summary>
        /// Next IdMedia within SySlow and SyKth, with "0" on any exception.
        /// </summary>
        public static string DajNumerXSlKth(string sySlow, string syKth)
        {
            try
            {
                return baza.PolDajStr("select str(max(convert(int, idMedia))+1) from XMedia WHERE SySlow=@0 AND SyKth=@1", sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length).Trim();
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Same joined load, scoped only to NrUS.
        /// </summary>
        public static DataSet DajWszystkoXSlUS(DataSet ds, string nrUS)
        {
            baza.PolDajDS_DA("select m.sySlow, m.syKlucz, m.idMedia, m.syMedia, m.kategoriaM, m.grMedia, " +
                        "i.TypMedia as Typ, m.naMedia, m.stanowisko, m.nazwisko, m.imie, m.zawartosc, m.poufny, m.syKth, m.nrBanku, m.syPodm, m.nrEwid, " +
                        "m.nrUS, m.opis, m.operPoufny, m.oper, m.dataCzas from XMedia m, XMediaInstal i WHERE i.GrMedia=m.GrMedia AND m.NrUS=@0",
                        "XMedia", ds, nrUS, DbType.String, nrUS.Length);

            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"], ds.Tables["XMedia"].Columns["SyKlucz"], ds.Tables["XMedia"].Columns["IdMedia"]};
            return ds;
        }

        /// <summary>
        /// Next IdMedia among all rows with this NrUS, with "0" on any exception.
        /// </summary>
        public static string DajNumerXSlUS(string nrUS)
        {
            try
            {
                return baza.PolDajStr("select str(max(convert(int, idMedia))+1) from XMedia WHERE NrUS=@0", nrUS, DbType.String, nrUS.Length).Trim();
            }
            catch
            {
                return "0";
            }
        }

        //----Metody przybliżone do raportów -------

        public static DataSet DajWszystkoXSlKthMetryczka(DataSet ds, string sySlow, string syKth)
        {
            // A narrower column set for reports: TypMedia keeps its own name, and Nazwisko and
            // Imie are joined with a space into NazwiskoImie. With string '+' on the server, a
            // NULL in either part usually makes the whole NazwiskoImie NULL. Because GrMedia and
            // several other columns are not selected, DataRow2XMedia leaves those fields null for
            // these rows.
            baza.PolDajDS_DA("select m.sySlow, m.syKlucz, m.idMedia, m.syMedia, i.TypMedia, m.kategoriaM, m.naMedia, m.stanowisko, m.nazwisko + ' ' + m.imie as NazwiskoImie, "+
                        "m.zawartosc, m.poufny, m.operPoufny from "+
                        "XMedia m, XMediaInstal i WHERE i.GrMedia=m.GrMedia AND m.SySlow=@0 AND m.SyKth=@1",
                        "XMedia", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);

            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"], ds.Tables["XMedia"].Columns["SyKlucz"], ds.Tables["XMedia"].Columns["IdMedia"]};
            return ds;
        }

        /// <summary>
        /// Metoda specjalna na potrzeby KOP
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="sySlow"></param>
        /// <param name="nrEwid"></param>
        /// <returns></returns>
        public static System.Data.DataSet DajWszystkoXKOPEWOSDataSet(System.Data.DataSet ds, string sySlow, int nrEwid)
        {
            // Adds the XMediaInstal NaSkrMed column under the alias XMediaInstalNaSkrMed. The JOIN
            // drops entries whose group is missing from XMediaInstal.
            string sql = "SELECT XM.SySlow, XM.SyKlucz, XM.IdMedia, XM.SyMedia, XM.KategoriaM, XM.GrMedia, XM.NaMedia, XM.Stanowisko, XM.Nazwisko, XM.Imie, XM.Zawartosc, XM.Poufny, XM.SyKth, XM.NrBanku, XM.SyPodm, XM.NrEwid, XM.NrUS, XM.Opis, XM.OperPoufny, XM.Oper, XM.DataCzas, XMediaInstal.NaSkrMed XMediaInstalNaSkrMed"
                + "\r\nFROM XMedia XM"
                + "\r\n\tJOIN XMediaInstal ON XM.GrMedia = XMediaInstal.GrMedia"
                + "\r\nWHERE SySlow = @0"
                + "\r\n\tAND NrEwid = @1";
            // sySlow is sent as AnsiString here, unlike the String used by DajWszystkoXKOP for the
            // same filter.
            baza.PolDajDS_DA(sql, "XMedia", ds, sySlow, DbType.AnsiString, sySlow.Length, nrEwid, DbType.Int32, 4);
            // No primary key is set on this table, so Rows.Find cannot be used on it and rows that
            // repeat a key do not throw.
            return ds;
        }
        /// <summary>
        /// Returns one e-mail Zawartosc for a SySlow whose SyKlucz holds the decimal text of
        /// nrEwid.
        /// </summary>
        public static string DajDowolnyEMailPracownika(string sySlow, int nrEwid)
        {
            // TOP(1) with no ORDER BY returns whichever matching row the server yields first.
            string sql = "SELECT\tTOP(1) Zawartosc"
                + "\r\nFROM\tXMedia"
                + "\r\nWHERE\tGrMedia = @0"
                + "\r\n\tAND\tSySlow = @1"
                + "\r\n\tAND\tSyKlucz = @2";
            // SyKlucz is compared as text, so nrEwid 123 is matched against "123"; a stored value
            // with leading zeros such as "0123" would not match.
            string nrEwidZnacznik = nrEwid.ToString();
            // Unlike the other lookups here there is no try, so database errors reach the caller.
            return baza.PolDajStr(sql, grMediaEmail, DbType.AnsiString, grMediaEmail.Length, sySlow, DbType.AnsiString, sySlow.Length, nrEwidZnacznik, DbType.AnsiString, nrEwidZnacznik.Length);
        }

        //-------------- uworzone w trakcie prac nad pakietem emaile i funkcjami do xml ----------------- 
        public static DataSet DajWszystkoSySlowSyKth(DataSet ds, string sySlow, string syKth)
        {
            // Plain load of one SySlow and SyKth with no join, so entries whose group is missing
            // from XMediaInstal are kept and there is no Typ column.
            baza.PolDajDS_DA("select sySlow, syKlucz, idMedia, syMedia, kategoriaM, grMedia, " +
                        "naMedia, stanowisko, nazwisko, imie, zawartosc, poufny, syKth, nrBanku, syPodm, nrEwid, " +
                        "nrUS, opis, operPoufny, oper, dataCzas from XMedia WHERE SySlow=@0 AND SyKth=@1",
                        "XMedia", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);

            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"], ds.Tables["XMedia"].Columns["SyKlucz"], ds.Tables["XMedia"].Columns["IdMedia"]};
            return ds;
        }

        //---------------------------------------------------

        public static DataSet DajEmaile(DataSet ds)
        {
            // Every row with exactly the grMediaEmail code, across all SySlow values.
            baza.PolDajDS_DA("select * from XMedia WHERE GrMedia = @0",
                        "XMedia", ds, grMediaEmail, DbType.AnsiString, grMediaEmail.Length);
            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"], ds.Tables["XMedia"].Columns["SyKlucz"], ds.Tables["XMedia"].Columns["IdMedia"] };
            return ds;
        }
               
        /// <summary>
        /// The e-mail entries of one SySlow and SyKth. This method takes ds as its last parameter,
        /// where the older methods take it first.
        /// </summary>
        public static DataSet DajEmaileDlaSySlowSyKth(string pSySlow, string pSyKth, DataSet ds)
        {
            baza.PolDajDS_DA("select * from XMedia WHERE GrMedia = @0 and SySlow=@1 and SyKth=@2",
                        "XMedia", ds, grMediaEmail, DbType.String, grMediaEmail.Length, pSySlow, DbType.String, pSySlow.Length, pSyKth, DbType.String, pSyKth.Length);
            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"], ds.Tables["XMedia"].Columns["SyKlucz"], ds.Tables["XMedia"].Columns["IdMedia"] };
            return ds;
        }
        /// <summary>
        /// All e-mail, mobile and landline entries in the table, picked by the three exact codes.
        /// </summary>
        public static DataSet DajEmaileTelefony(DataSet ds)
        {
            baza.PolDajDS_DA("select * from XMedia WHERE GrMedia = @0 or GrMedia = @1 or GrMedia = @2",
                        "XMedia", ds, grMediaEmail, DbType.AnsiString, grMediaEmail.Length
                        , grMediaTelefonKom, DbType.AnsiString, grMediaTelefonKom.Length
                        , grMediaTelefonStcj, DbType.AnsiString, grMediaTelefonStcj.Length);
            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"]
                , ds.Tables["XMedia"].Columns["SyKlucz"]
                , ds.Tables["XMedia"].Columns["IdMedia"] };
            return ds;
        }

        /// <summary>
        /// The same three groups limited to one SySlow and SyKth. pTableName lets the caller load
        /// them into a differently named table of the same DataSet, for example next to an existing
        /// "XMedia" table.
        /// </summary>
        public static DataSet DajEmaileTelefonyDlaSySlowSyKth(string pSySlow, string pSyKth, DataSet ds, string pTableName = "XMedia")
        {
            baza.PolDajDS_DA("select * from XMedia WHERE (GrMedia = @0 or GrMedia = @1 or GrMedia = @2) and SySlow=@3 and SyKth=@4",
                        pTableName, ds, grMediaEmail, DbType.AnsiString, grMediaEmail.Length
                        , grMediaTelefonKom, DbType.AnsiString, grMediaTelefonKom.Length
                        , grMediaTelefonStcj, DbType.AnsiString, grMediaTelefonStcj.Length
                        , pSySlow, DbType.String, pSySlow.Length
                        , pSyKth, DbType.String, pSyKth.Length);
            // The key is set on pTableName, the table that was just filled, not on "XMedia".
            ds.Tables[pTableName].PrimaryKey = new DataColumn[] { ds.Tables[pTableName].Columns["SySlow"]
                , ds.Tables[pTableName].Columns["SyKlucz"]
                , ds.Tables[pTableName].Columns["IdMedia"] };
            return ds;
        }

        public static bool CzyIstniejeZawartosc(string sySlow, string syKlucz, string pZawartosc)
        {
            // A null sySlow or syKlucz is sent as DBNull, and under the usual ANSI NULL rules "=
            // NULL" matches nothing, so the count is 0. A null pZawartosc throws at ToUpper.
            return baza.PolDajInt("select count(*) from XMedia where SySlow=@0 AND SyKlucz=@1 AND upper(Zawartosc)=@2"
                , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                , (object)syKlucz ?? DBNull.Value, DbType.AnsiString, syKlucz == null ? 1 : syKlucz.Length
                , pZawartosc.ToUpper(), DbType.AnsiString, pZawartosc.Length) > 0;
        }

        /// <summary>
        /// Overload that returns the rows themselves: every entry of one SySlow whose content
        /// matches without regard to case, under any SyKlucz.
        /// </summary>
        public static DataSet CzyIstniejeZawartosc(string sySlow, string pZawartosc, DataSet ds)
        {
            baza.PolDajDS_DA("select * from XMedia where SySlow=@0 AND upper(Zawartosc)=@1", "XMedia", ds
                , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                , pZawartosc.ToUpper(), DbType.AnsiString, pZawartosc.Length);

            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"], ds.Tables["XMedia"].Columns["SyKlucz"],  ds.Tables["XMedia"].Columns["IdMedia"]};
            return ds;
        }
        /// <summary>
        /// Returns the first entry of SySlow and SyKlucz whose content matches without regard to
        /// case, or null when none matches.
        /// </summary>
        public static XMedia DajObiektSySlowSyKluczZawartosc(string sySlow, string syKlucz, string pZawartosc)
        {
            DataTable dt = baza.PolDajDT_DA("select * from XMedia where SySlow=@0 AND SyKlucz=@1 AND upper(Zawartosc)=@2"
                , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                , (object)syKlucz ?? DBNull.Value, DbType.AnsiString, syKlucz == null ? 1 : syKlucz.Length
                , pZawartosc.ToUpper(), DbType.AnsiString, pZawartosc.Length);
            XMedia wyn = null;
            // When several rows match, which one is first is up to the server because the query
            // has no ORDER BY.
            if (dt.Rows.Count > 0)
            {
                wyn = DataRow2XMedia(dt.Rows[0]);
            }
            return wyn;
        }

        /// <summary>
        /// Checks whether a row with this object's own three key fields exists; same query as the
        /// static CzyIstnieje.
        /// </summary>
        public bool CzyIstnieje()
        {
            return baza.PolDajInt("select count(*) from XMedia where SySlow=@0 AND SyKlucz=@1 AND IdMedia=@2"
                , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                , (object)syKlucz ?? DBNull.Value, DbType.AnsiString, syKlucz == null ? 1 : syKlucz.Length
                , (object)idMedia ?? DBNull.Value, DbType.AnsiString, idMedia == null ? 1 : idMedia.Length) > 0;
        }

        /// <summary>
        /// Every entry of one SySlow and SyKlucz with all columns. No key is set on the table and
        /// null arguments throw at Length.
        /// </summary>
        public static DataSet DajDaneSySlowSyKlucz(string sySlow, string syKlucz, DataSet ds)
        {
            string sql = "SELECT\t*"
                + "\r\nFROM\tXMedia"
                + "\r\nWHERE\tSySlow = @0"
                + "\r\n\tAND\tSyKlucz = @1";
            // The filtered rows go into the "XMedia" table of ds, and ds itself is returned.
            baza.PolDajDS_DA(sql, "XMedia", ds, sySlow, DbType.AnsiString, sySlow.Length, syKlucz, DbType.AnsiString, syKlucz.Length);

            return ds;
        }

        /// <summary>
        /// As DajDaneSySlowSyKlucz, with an exact GrMedia filter added; DajMaileSySlowSyKlucz and
        /// DajTelefonySySlowSyKlucz build on it.
        /// </summary>
        public static DataSet DajDaneSySlowSyKluczGrMedia(string sySlow, string syKlucz, string grMedia, DataSet ds)
        {
            string sql = "SELECT\t*"
                + "\r\nFROM\tXMedia"
                + "\r\nWHERE\tSySlow = @0"
                + "\r\n\tAND\tSyKlucz = @1"
                + "\r\n\tAND\tGrMedia = @2";
            baza.PolDajDS_DA(sql, "XMedia", ds, sySlow, DbType.AnsiString, sySlow.Length, syKlucz, DbType.AnsiString, syKlucz.Length, grMedia, DbType.AnsiString, grMedia.Length);

            return ds;
        }

        /// <summary>
        /// As DajDaneSySlowSyKlucz, with an exact SyMedia filter added.
        /// </summary>
        public static DataSet DajDaneSySlowSyKluczSyMedia(string sySlow, string syKlucz, string syMedia, DataSet ds)
        {
            string sql = "SELECT\t*"
                + "\r\nFROM\tXMedia"
                + "\r\nWHERE\tSySlow = @0"
                + "\r\n\tAND\tSyKlucz = @1"
                + "\r\n\tAND\tSyMedia = @2";
            baza.PolDajDS_DA(sql, "XMedia", ds, sySlow, DbType.AnsiString, sySlow.Length, syKlucz, DbType.AnsiString, syKlucz.Length, syMedia, DbType.AnsiString, syMedia.Length);

            return ds;
        }

        /// <summary>
        /// The e-mail entries of one SySlow and SyKlucz, by way of the exact grMediaEmail code.
        /// </summary>
        public static DataSet DajMaileSySlowSyKlucz(string sySlow, string syKlucz, DataSet ds)
        {
            return DajDaneSySlowSyKluczGrMedia(sySlow, syKlucz, grMediaEmail, ds);
        }

        /// <summary>
        /// The phone entries of one SySlow and SyKlucz, loaded in two passes because
        /// DajDaneSySlowSyKluczGrMedia takes a single code.
        /// </summary>
        public static DataSet DajTelefonySySlowSyKlucz(string sySlow, string syKlucz, DataSet ds)
        {
            // Both passes target the "XMedia" table of the same ds, mobile rows first and then
            // landline rows.
            DajDaneSySlowSyKluczGrMedia(sySlow, syKlucz, grMediaTelefonKom, ds);
            DajDaneSySlowSyKluczGrMedia(sySlow, syKlucz, grMediaTelefonStcj, ds);

            return ds;
        }
        #endregion

        /// <summary>
        /// Copies every value as given with no checks; the key fields must be set before
        /// CzyIstnieje, Dopisz, Modyfikuj or Usun can find the row.
        /// </summary>
        public XMedia(string sySlow, string syKlucz, string idMedia, string syMedia, string kategoriaM, string grMedia, string naMedia, string stanowisko, string nazwisko, string imie, string zawartosc, bool? poufny, string syKth, string nrBanku, string syPodm, int? nrEwid, string nrUS, string opis, string operPoufny, string oper, DateTime? dataCzas)
        {
            this.sySlow = sySlow;
            this.syKlucz = syKlucz;
            this.idMedia = idMedia;
            this.syMedia = syMedia;
            this.kategoriaM = kategoriaM;
            this.grMedia = grMedia;
            this.naMedia = naMedia;
            this.stanowisko = stanowisko;
            this.nazwisko = nazwisko;
            this.imie = imie;
            this.zawartosc = zawartosc;
            this.poufny = poufny;
            this.syKth = syKth;
            this.nrBanku = nrBanku;
            this.syPodm = syPodm;
            this.nrEwid = nrEwid;
            this.nrUS = nrUS;
            this.opis = opis;
            this.operPoufny = operPoufny;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2XMedia starts from this and fills what the row
        /// provides.
        /// </summary>
        public XMedia()
        {

        }
        /// <summary>
        /// Shared by every call and every instance; until SetBaza has run, any query method throws
        /// NullReferenceException.
        /// </summary>
        static Infra.Bazy.DostepBd baza;

        /// <summary>
        /// Replaces the connection for the whole class, including calls already holding references
        /// through other instances.
        /// </summary>
        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            baza = baza1;
        }

        //-------------------------------------------------------
        static Uprawnienia upr;
        //==========================================================

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            // Dopisz, Modyfikuj and Usun read upr.Login for the Oper column, so this must run
            // before any write.
            upr = upr1;
        }
        //==========================================================
        /// <summary>
        /// Metoda pobierająca całą tabelę z bazy danych
        /// </summary>
        /// <param name="ds">DataSet, w którym zostanie zwrócona tabela</param>
        /// <returns></returns>

        public static DataSet DajWszystko(DataSet ds)
        {
            // The whole table with no filter and no join, so entries of every group are included
            // and there is no Typ column.
            baza.PolDajDS_DA("select sySlow, syKlucz, idMedia, syMedia, kategoriaM, grMedia, naMedia, stanowisko, nazwisko, imie, zawartosc, poufny, syKth, nrBanku, syPodm, nrEwid, nrUS, opis, operPoufny, oper, dataCzas from XMedia",
                        "XMedia", ds);
            // Loading the whole table makes a repeated key in the database an immediate error at
            // this line.
            ds.Tables["XMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XMedia"].Columns["SySlow"], ds.Tables["XMedia"].Columns["SyKlucz"], ds.Tables["XMedia"].Columns["IdMedia"]};
            return ds;
        }
        //==========================================================
        /// <summary>
        /// Metoda pobierająca obiekt z bazy danych
        /// </summary>
        /// <returns></returns>
        public static XMedia DajObiekt(string sySlow, string syKlucz, string idMedia)
        {
            // Each null key part is sent as DBNull, which the "=" comparison does not match under
            // the usual ANSI NULL rules, so a null key part gives null as the result.
            DataTable dt = baza.PolDajDT_DA("select sySlow, syKlucz, idMedia, syMedia, kategoriaM, grMedia, naMedia, stanowisko, nazwisko, imie, zawartosc, poufny, syKth, nrBanku, syPodm, nrEwid, nrUS, opis, operPoufny, oper, dataCzas from XMedia where SySlow=@0 AND SyKlucz=@1 AND IdMedia=@2"
                , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                , (object)syKlucz ?? DBNull.Value, DbType.AnsiString, syKlucz == null ? 1 : syKlucz.Length
                , (object)idMedia ?? DBNull.Value, DbType.AnsiString, idMedia == null ? 1 : idMedia.Length);
            // Stays null unless the query returned a row; with a unique key at most one row can
            // match.
            XMedia wyn = null;

            if (dt.Rows.Count > 0)
            {
                wyn = DataRow2XMedia(dt.Rows[0]);
            }
            return wyn;
        }

        //==========================================================
        /// <summary>
        /// Metoda sprawdzająca istnienie obiektu w bazie danych
        /// </summary>
        /// <returns></returns>
        public static bool CzyIstnieje(string sySlow, string syKlucz, string idMedia)
        {
            // Static form of the existence check; for example, it is true when ("A", "B", "3") is
            // already stored.
            return baza.PolDajInt("select count(*) from XMedia where SySlow=@0 AND SyKlucz=@1 AND IdMedia=@2"
                , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                , (object)syKlucz ?? DBNull.Value, DbType.AnsiString, syKlucz == null ? 1 : syKlucz.Length
                , (object)idMedia ?? DBNull.Value, DbType.AnsiString, idMedia == null ? 1 : idMedia.Length) > 0;
        }


        //==========================================================
        /// <summary>
        /// Metoda dokonująca dopisania obiektu do bazy danych
        /// </summary>
        public bool Dopisz()
        {
            // The oper and dataCzas fields are not used: Oper takes upr.Login and DataCzas takes
            // the server's GetDate(). Every other field goes in as is, with null sent as DBNull of
            // size 1. idMedia usually comes from one of the DajNumer* methods.
            baza.PolBezW("insert into XMedia(SySlow, SyKlucz, IdMedia, SyMedia, KategoriaM, GrMedia, NaMedia, Stanowisko, Nazwisko, Imie, Zawartosc, Poufny, SyKth, NrBanku, SyPodm, NrEwid, NrUS, Opis, OperPoufny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, GetDate())"
                , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                , (object)syKlucz ?? DBNull.Value, DbType.AnsiString, syKlucz == null ? 1 : syKlucz.Length
                , (object)idMedia ?? DBNull.Value, DbType.AnsiString, idMedia == null ? 1 : idMedia.Length
                , (object)syMedia ?? DBNull.Value, DbType.AnsiString, syMedia == null ? 1 : syMedia.Length
                , (object)kategoriaM ?? DBNull.Value, DbType.AnsiString, kategoriaM == null ? 1 : kategoriaM.Length
                , (object)grMedia ?? DBNull.Value, DbType.AnsiString, grMedia == null ? 1 : grMedia.Length
                , (object)naMedia ?? DBNull.Value, DbType.AnsiString, naMedia == null ? 1 : naMedia.Length
                , (object)stanowisko ?? DBNull.Value, DbType.AnsiString, stanowisko == null ? 1 : stanowisko.Length
                , (object)nazwisko ?? DBNull.Value, DbType.AnsiString, nazwisko == null ? 1 : nazwisko.Length
                , (object)imie ?? DBNull.Value, DbType.AnsiString, imie == null ? 1 : imie.Length
                , (object)zawartosc ?? DBNull.Value, DbType.AnsiString, zawartosc == null ? 1 : zawartosc.Length
                , poufny.HasValue ? (object)poufny : DBNull.Value, DbType.Boolean, 1
                , (object)syKth ?? DBNull.Value, DbType.AnsiString, syKth == null ? 1 : syKth.Length
                , (object)nrBanku ?? DBNull.Value, DbType.AnsiString, nrBanku == null ? 1 : nrBanku.Length
                , (object)syPodm ?? DBNull.Value, DbType.AnsiString, syPodm == null ? 1 : syPodm.Length
                , nrEwid.HasValue ? (object)nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1
                , (object)nrUS ?? DBNull.Value, DbType.AnsiString, nrUS == null ? 1 : nrUS.Length
                , (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length
                , (object)operPoufny ?? DBNull.Value, DbType.AnsiString, operPoufny == null ? 1 : operPoufny.Length
                , upr.Login, DbType.AnsiString, upr.Login.Length);
            // Always true; a failed insert, such as a repeated key, can only show up as an
            // exception from PolBezW.
            return true;
        }

        //==========================================================
        /// <summary>
        /// Metoda dokonująca modyfikowania obiektu w bazie danych
        /// </summary>
        public bool Modyfikuj()
        {
            // The WHERE clause uses the same current key fields as the SET clause, so the key is
            // written back unchanged and this method cannot move a row to a new key. Oper and
            // DataCzas are restamped from upr.Login and GetDate().
            baza.PolBezW("update XMedia set SySlow=@0, SyKlucz=@1, IdMedia=@2, SyMedia=@3, KategoriaM=@4, GrMedia=@5, NaMedia=@6, Stanowisko=@7, Nazwisko=@8, Imie=@9, Zawartosc=@10, Poufny=@11, SyKth=@12, NrBanku=@13, SyPodm=@14, NrEwid=@15, NrUS=@16, Opis=@17, OperPoufny=@18, Oper=@19, DataCzas=GetDate() where SySlow=@20 and SyKlucz=@21 and IdMedia=@22"
                , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                , (object)syKlucz ?? DBNull.Value, DbType.AnsiString, syKlucz == null ? 1 : syKlucz.Length
                , (object)idMedia ?? DBNull.Value, DbType.AnsiString, idMedia == null ? 1 : idMedia.Length
                , (object)syMedia ?? DBNull.Value, DbType.AnsiString, syMedia == null ? 1 : syMedia.Length
                , (object)kategoriaM ?? DBNull.Value, DbType.AnsiString, kategoriaM == null ? 1 : kategoriaM.Length
                , (object)grMedia ?? DBNull.Value, DbType.AnsiString, grMedia == null ? 1 : grMedia.Length
                , (object)naMedia ?? DBNull.Value, DbType.AnsiString, naMedia == null ? 1 : naMedia.Length
                , (object)stanowisko ?? DBNull.Value, DbType.AnsiString, stanowisko == null ? 1 : stanowisko.Length
                , (object)nazwisko ?? DBNull.Value, DbType.AnsiString, nazwisko == null ? 1 : nazwisko.Length
                , (object)imie ?? DBNull.Value, DbType.AnsiString, imie == null ? 1 : imie.Length
                , (object)zawartosc ?? DBNull.Value, DbType.AnsiString, zawartosc == null ? 1 : zawartosc.Length
                , poufny.HasValue ? (object)poufny : DBNull.Value, DbType.Boolean, 1
                , (object)syKth ?? DBNull.Value, DbType.AnsiString, syKth == null ? 1 : syKth.Length
                , (object)nrBanku ?? DBNull.Value, DbType.AnsiString, nrBanku == null ? 1 : nrBanku.Length
                , (object)syPodm ?? DBNull.Value, DbType.AnsiString, syPodm == null ? 1 : syPodm.Length
                , nrEwid.HasValue ? (object)nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1
                , (object)nrUS ?? DBNull.Value, DbType.AnsiString, nrUS == null ? 1 : nrUS.Length
                , (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length
                , (object)operPoufny ?? DBNull.Value, DbType.AnsiString, operPoufny == null ? 1 : operPoufny.Length
                , upr.Login, DbType.AnsiString, upr.Login.Length
                , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                , (object)syKlucz ?? DBNull.Value, DbType.AnsiString, syKlucz == null ? 1 : syKlucz.Length
                , (object)idMedia ?? DBNull.Value, DbType.AnsiString, idMedia == null ? 1 : idMedia.Length);
            // Always true, even when no row matched the key and nothing was updated.
            return true;
        }

        //==========================================================
        /// <summary>
        /// Metoda dokonująca usunięcia obiektu z bazy danych
        /// </summary>
        public bool Usun()
        {
            // The connection and transaction are opened here so that the stamping update and the
            // delete run as one unit.
            baza.OtworzPolaczenie();
            // True only when this call started the transaction; when a caller already holds one,
            // the commit or rollback and the close are left to that caller.
            bool StartTr = baza.OtworzTransakcje();
            // Only the object keeps these two values; Modyfikuj sends upr.Login and GetDate()
            // itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The row is first updated with the current login and server time, and then
                // deleted in the same transaction.
                Modyfikuj();
                baza.PolBezW("delete from XMedia where SySlow=@0 and SyKlucz=@1 and IdMedia=@2 "
                    , (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length
                    , (object)syKlucz ?? DBNull.Value, DbType.AnsiString, syKlucz == null ? 1 : syKlucz.Length
                    , (object)idMedia ?? DBNull.Value, DbType.AnsiString, idMedia == null ? 1 : idMedia.Length);
                // Commit happens only if this call owns the transaction.
                if (StartTr)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On failure the transaction is rolled back only if this call owns it, and the
                // exception is thrown again.
                if (StartTr)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        //==========================================================
        /// <summary>
        /// Metoda konwertująca DataRow na XMedia
        /// </summary>
        /// <param name="dr">DataRow do przekonwertowania</param>
        /// <returns>Obiekt XMedia</returns>
        public static XMedia DataRow2XMedia(DataRow dr)
        {
            try
            {
                // Every column is read in its own try, so a column the query did not select, or a
                // value that cannot be parsed, leaves just that field null while the others are
                // still filled.
                XMedia wyn = new XMedia();
                // A DBNull cell gives null; any other value is taken through ToString.
                try { wyn.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); }
                catch { }
                try { wyn.syKlucz = dr.IsNull("SyKlucz") ? null : dr["SyKlucz"].ToString(); }
                catch { }
                try { wyn.idMedia = dr.IsNull("IdMedia") ? null : dr["IdMedia"].ToString(); }
                catch { }
                try { wyn.syMedia = dr.IsNull("SyMedia") ? null : dr["SyMedia"].ToString(); }
                catch { }
                try { wyn.kategoriaM = dr.IsNull("KategoriaM") ? null : dr["KategoriaM"].ToString(); }
                catch { }
                try { wyn.grMedia = dr.IsNull("GrMedia") ? null : dr["GrMedia"].ToString(); }
                catch { }
                try { wyn.naMedia = dr.IsNull("NaMedia") ? null : dr["NaMedia"].ToString(); }
                catch { }
                try { wyn.stanowisko = dr.IsNull("Stanowisko") ? null : dr["Stanowisko"].ToString(); }
                catch { }
                try { wyn.nazwisko = dr.IsNull("Nazwisko") ? null : dr["Nazwisko"].ToString(); }
                catch { }
                try { wyn.imie = dr.IsNull("Imie") ? null : dr["Imie"].ToString(); }
                catch { }
                try { wyn.zawartosc = dr.IsNull("Zawartosc") ? null : dr["Zawartosc"].ToString(); }
                catch { }
                // bool.Parse accepts only "True" or "False" text, which is what a bit column gives
                // through ToString; other text such as "1" leaves poufny null.
                try { wyn.poufny = dr.IsNull("Poufny") ? (bool?)null : bool.Parse(dr["Poufny"].ToString()); }
                catch { }
                try { wyn.syKth = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString(); }
                catch { }
                try { wyn.nrBanku = dr.IsNull("NrBanku") ? null : dr["NrBanku"].ToString(); }
                catch { }
                try { wyn.syPodm = dr.IsNull("SyPodm") ? null : dr["SyPodm"].ToString(); }
                catch { }
                // Goes through ToString and int.Parse, so a value that is not a whole number
                // leaves nrEwid null instead of failing the whole conversion.
                try { wyn.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try { wyn.nrUS = dr.IsNull("NrUS") ? null : dr["NrUS"].ToString(); }
                catch { }
                try { wyn.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); }
                catch { }
                try { wyn.operPoufny = dr.IsNull("OperPoufny") ? null : dr["OperPoufny"].ToString(); }
                catch { }
                try { wyn.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // The value goes through ToString and DateTime.Parse, both of which use the
                // current culture, so the time round-trips to the precision that ToString keeps,
                // which is whole seconds.
                try { wyn.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return wyn;
            }
            catch
            {
                // The inner catches absorb every per-field failure, even a null dr, which gives an
                // object with all fields null rather than a null result.
                return null;
            }
        }

        //==========================================================
        /// <summary>
        /// Metoda szukająca obiektu XMedia w DataTable
        /// </summary>
        /// <param name="x">Obiekt do znalezienia</param>
        /// <param name="dt">DataTable, w którym ma być szukany obiekt</param>
        /// <returns>Pozycja znalezionego obiektu. W przypadku braku znalezienia poiekta zwraca -1</returns>
        public static int SzukajPozWDT(XMedia x, DataTable dt)
        {
            // -1 stays the result when x is null.
            int poz = -1;
            // x's key fields must not be null, because ToString on them would throw
            // NullReferenceException.
            if (x != null)
            {
                // Linear scan with exact, case-sensitive text comparison of all three key parts;
                // it stops at the first matching row.
                for (poz = 0; poz < dt.Rows.Count; poz++)
                    if ((dt.Rows[poz]["SySlow"].ToString() == x.sySlow.ToString()) && (dt.Rows[poz]["SyKlucz"].ToString() == x.syKlucz.ToString()) && (dt.Rows[poz]["IdMedia"].ToString() == x.idMedia.ToString()))
                        break;
                // When the loop ran to the end, nothing matched, so the result is -1; otherwise it
                // is the row index.
                if (poz == dt.Rows.Count)
                    return -1;
                else
                    return poz;
            }
            return poz;
        }

        //==========================================================
        /// <summary>
        /// Metoda szukająca obiektu XMedia w DataTable
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny, po której ma być szukany obiekt</param>
        /// <param name="wartKolumny">Szukana wartość kolumny</param>
        /// <param name="dt">DataTable, w którym ma być szukany obiekt</param>
        /// <returns>Znaleziony obiekt. W przypadku braku znalezienia obiektu zwraca null</returns>
        public static XMedia SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Returns the first row whose named column, as text, equals wartKolumny; a DBNull cell
            // compares as "".
            try
            {
                int poz = -1;
                // Linear scan that stops at the first match.
                for (poz = 0; poz < dt.Rows.Count; poz++)
                    if (dt.Rows[poz][nazwaKolumny].ToString() == wartKolumny)
                        break;
                // When the scan reaches the end, no row matched and the result is null.
                if (poz == dt.Rows.Count)
                    return null;
                else
                    return DataRow2XMedia(dt.Rows[poz]);
            }
            catch
            {
                // An unknown column name or a null dt ends up here and also gives null, the same
                // result as no match.
                return null;
            }
        }
        // Metody interfejsu IKlasaDziedzinowa:
        #region IKlasaDziedzinowa Members

        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null for every key.
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // Returns false for every key.
            return false;
        }

        public string I_PobierzOpis(string klucz)
        {
            // Returns an empty description for every key.
            return "";
        }

        public string I_DajKlucz()
        {
            // Returns an empty key for every instance.
            return "";
        }


        #endregion
    }
}
