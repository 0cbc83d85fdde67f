/*
 * Maps rows of the KPStZatrS table to and from KPStZatrS objects, and runs keyed reads, inserts,
 * updates and deletes plus several filtered loads and per-month aggregate queries over that table.
 * Every data method goes through the static DostepBd in baza. Dopisz, Modyfikuj, Usun and
 * UsunNaliczenia also write the login from the static Uprawnienia in upr, so SetBaza and
 * SetUprawnienia must run before those members are used. Single rows are identified by six columns
 * (SySlow, LpNaliczenia, NrEwid, NrUmowy, TypUmowy, DataZmiany), and the keyed methods build their
 * WHERE clauses from the matching fields. Query rows become objects through DataRow2KPStZatrS,
 * which DajObiekt and SzukajPozWDTPoKolumnie share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.KP.Statystyki.Dziedzinowa
{
    /// <summary>
    /// Each instance holds one row's values in public fields. Instance methods write the current
    /// field values to the table; static methods read, delete or aggregate by key or by filter
    /// without needing an instance.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class KPStZatrS : IKlasaDziedzinowa
    {
        /// <summary>
        /// sySlow is the first of the six key fields. With lpNaliczenia, nrEwid, nrUmowy, typUmowy
        /// and dataZmiany it forms the WHERE clause of DajObiekt, CzyIstnieje, Modyfikuj and Usun.
        /// </summary>
        public String sySlow;
        // KLASA_POMOCNICZA
        public Int32? lpNaliczenia;
        /// <summary>
        /// nrEwid is also the column the summing queries use to join KPKOP, and the one the
        /// per-month counts group or count by.
        /// </summary>
        public Int32? nrEwid;
        public String nrUmowy;
        /// <summary>
        /// Char? fields such as typUmowy are sent as one-character fixed-length parameters and read
        /// back as the first character of the column text. The summing queries test TypUmowy
        /// against the text '1'.
        /// </summary>
        public Char? typUmowy;
        /// <summary>
        /// dataZmiany is the last key field. SzukajPozWDT compares it as culture-formatted text, so
        /// only its printed form matters there.
        /// </summary>
        public DateTime? dataZmiany;
        /// <summary>
        /// statusZatrudn is a string here, but the two per-month counting methods take the status
        /// as a Char?, so only one-character statuses can be filtered through them.
        /// </summary>
        public String statusZatrudn;
        public String kodUmowy;
        public String kodZwoln;
        public String zaklad;
        public String komorka;
        public String stanowPr;
        public Char? rodzStanowPr;
        public String sysWynagr;
        public String miejsceWypl;
        public String kodZawiesz;
        public String kodInwal;
        public String kodWykszt;
        public String kodWyksztGus;
        public String kodZawodu;
        public String kodZawoduGus;
        /// <summary>
        /// Like the other Char? fields, statusUmowy round-trips as a single character; longer
        /// column text would be cut to its first character on reading.
        /// </summary>
        public Char? statusUmowy;
        /// <summary>
        /// wiek is read back by Int32.Parse of the column text. A value that fails to parse leaves
        /// the field null instead of raising an error.
        /// </summary>
        public Int32? wiek;
        public Char? plec;
        /// <summary>
        /// The etat-weighted count reads etat as text whose first three characters, divided by its
        /// last three, give a fraction. For example, "001/002" gives 1/2. Empty values and values
        /// ending in /000 are left out of that sum.
        /// </summary>
        public String etat;
        /// <summary>
        /// dniEtatoPrac is the quantity the per-month aggregates add up per person before dividing
        /// by the month's day count. On writes, the decimal fields are wrapped in Paczka, unlike
        /// every other value.
        /// </summary>
        public Decimal? dniEtatoPrac;
        public Char? podstDodat;
        public Decimal? dniEtatoChoroby;
        /// <summary>
        /// dniAbsencjiRobocze is written and loaded by the keyed methods but is not in the column
        /// lists of the two DoSumowania queries. A row loaded there and converted by
        /// DataRow2KPStZatrS leaves this field null.
        /// </summary>
        public Decimal? dniAbsencjiRobocze;
        // KONIEC_KLASA_POMOCNICZA
        public String oper;
        /// <summary>
        /// oper and dataCzas are only filled when reading. Dopisz and Modyfikuj write upr.Login and
        /// the server's GetDate() instead of these field values.
        /// </summary>
        public DateTime? dataCzas;

        /// <summary>
        /// baza is shared by every instance. Each query method dereferences it, so calling any of
        /// them before SetBaza throws a NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// upr supplies the login written to Oper. Dopisz, Modyfikuj, Usun and UsunNaliczenia read
        /// upr.Login and its Length, so SetUprawnienia must run before them.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// SetBaza replaces the single shared DostepBd for all instances at once; there is no
        /// per-object connection.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        // KONSTRUKTOR
        public KPStZatrS(String sySlow, Int32? lpNaliczenia, Int32? nrEwid, String nrUmowy, Char? typUmowy, DateTime? dataZmiany, String statusZatrudn, String kodUmowy, String kodZwoln, String zaklad,
                         String komorka, String stanowPr, Char? rodzStanowPr, String sysWynagr, String miejsceWypl, String kodZawiesz, String kodInwal, String kodWykszt, String kodWyksztGus, String kodZawodu,
                         String kodZawoduGus, Char? statusUmowy, Int32? wiek, Char? plec, String etat, Decimal? dniEtatoPrac, Char? podstDodat, Decimal? dniEtatoChoroby, Decimal ? dniAbsencjiRobocze,
                         String oper, DateTime? dataCzas)
        {
            // The constructor copies all 31 values one to one, in the table's column order. The
            // oper and dataCzas passed here are not sent to the database by Dopisz or Modyfikuj.
            this.sySlow = sySlow;
            this.lpNaliczenia = lpNaliczenia;
            this.nrEwid = nrEwid;
            this.nrUmowy = nrUmowy;
            this.typUmowy = typUmowy;
            this.dataZmiany = dataZmiany;
            this.statusZatrudn = statusZatrudn;
            this.kodUmowy = kodUmowy;
            this.kodZwoln = kodZwoln;
            this.zaklad = zaklad;
            this.komorka = komorka;
            this.stanowPr = stanowPr;
            this.rodzStanowPr = rodzStanowPr;
            this.sysWynagr = sysWynagr;
            this.miejsceWypl = miejsceWypl;
            this.kodZawiesz = kodZawiesz;
            this.kodInwal = kodInwal;
            this.kodWykszt = kodWykszt;
            this.kodWyksztGus = kodWyksztGus;
            this.kodZawodu = kodZawodu;
            this.kodZawoduGus = kodZawoduGus;
            this.statusUmowy = statusUmowy;
            this.wiek = wiek;
            this.plec = plec;
            this.etat = etat;
            this.dniEtatoPrac = dniEtatoPrac;
            this.podstDodat = podstDodat;
            this.dniEtatoChoroby = dniEtatoChoroby;
            this.dniAbsencjiRobocze = dniAbsencjiRobocze;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null. DataRow2KPStZatrS starts from this object and fills it column
        /// by column.
        /// </summary>
        public KPStZatrS()
        {
        }

        // KONIEC_KONSTRUKTOR



        // POBIERZ_WSZYSTKO_AKTUAL
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads the whole table, with no filter, into ds under the table name KPStZatrS. The
            // column list covers every field, so each row converts fully through
            // DataRow2KPStZatrS.
            baza.PolDajDS_DA("select sySlow, lpNaliczenia, nrEwid, nrUmowy, typUmowy, dataZmiany, statusZatrudn, kodUmowy, kodZwoln, zaklad, komorka, stanowPr, rodzStanowPr, sysWynagr, miejsceWypl, kodZawiesz, kodInwal, kodWykszt, kodWyksztGus, kodZawodu, kodZawoduGus, statusUmowy, wiek, plec, etat, dniEtatoPrac, podstDodat, dniEtatoChoroby, dniAbsencjiRobocze, oper, dataCzas from KPStZatrS", 
                            "KPStZatrS", ds);
            // The six-column key is set after the fill so callers can use Rows.Find. The
            // capitalised names still resolve, because DataColumnCollection falls back to a
            // case-insensitive match. The assignment throws if the loaded rows repeat a key or
            // hold nulls in a key column.
            ds.Tables["KPStZatrS"].PrimaryKey = new DataColumn[] { ds.Tables["KPStZatrS"].Columns["SySlow"], ds.Tables["KPStZatrS"].Columns["LpNaliczenia"], ds.Tables["KPStZatrS"].Columns["NrEwid"], ds.Tables["KPStZatrS"].Columns["NrUmowy"], ds.Tables["KPStZatrS"].Columns["TypUmowy"], 
                                                                 ds.Tables["KPStZatrS"].Columns["DataZmiany"]};
            return ds;
        }
        // KONIEC_POBIERZ_WSZYSTKO_AKTUAL

        // POBIERZ_OBIEKT_AKTUAL
        public static KPStZatrS DajObiekt(String sySlow, Int32? lpNaliczenia, Int32? nrEwid, String nrUmowy, Char? typUmowy, DateTime? dataZmiany)
        {
            // After the SQL, the arguments come in groups of three: value, DbType and a length. A
            // null value becomes DBNull with length 1, and a string passes its own Length. An
            // equality test against NULL is never true under default SQL null handling, so a null
            // key part finds no row.
            DataTable dt = baza.PolDajDT_DA("select sySlow, lpNaliczenia, nrEwid, nrUmowy, typUmowy, dataZmiany, statusZatrudn, kodUmowy, kodZwoln, zaklad, komorka, stanowPr, rodzStanowPr, sysWynagr, miejsceWypl, kodZawiesz, kodInwal, kodWykszt, kodWyksztGus, kodZawodu, kodZawoduGus, statusUmowy, wiek, plec, etat, dniEtatoPrac, podstDodat, dniEtatoChoroby, dniAbsencjiRobocze, oper, dataCzas from KPStZatrS where SySlow=@0 AND LpNaliczenia=@1 AND NrEwid=@2 AND NrUmowy=@3 AND TypUmowy=@4 AND DataZmiany=@5", sySlow == null ? (Object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, lpNaliczenia == null ? (Object)DBNull.Value : lpNaliczenia, System.Data.DbType.Int32, lpNaliczenia == null ? 1 : 4, nrEwid == null ? (Object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, nrUmowy == null ? (Object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, typUmowy == null ? (Object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, dataZmiany == null ? (Object)DBNull.Value : dataZmiany, System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4);
            KPStZatrS x = null;
            // No match gives null. If several rows matched, only the first would be converted.
            if (dt.Rows.Count > 0)
                x = DataRow2KPStZatrS(dt.Rows[0]);
            return x;
        }
        // KONIEC_POBIERZ_OBIEKT_AKTUAL

        // IS_PRESENT_AKTUAL
        public static bool CzyIstnieje(String sySlow, Int32? lpNaliczenia, Int32? nrEwid, String nrUmowy, Char? typUmowy, DateTime? dataZmiany)
        {
            // Uses the same key parameters as DajObiekt but only counts rows. Any count above zero
            // gives true, and a null key part gives false because nothing can equal NULL.
            return baza.PolDajInt("select count(*) from KPStZatrS where SySlow=@0 AND LpNaliczenia=@1 AND NrEwid=@2 AND NrUmowy=@3 AND TypUmowy=@4 AND DataZmiany=@5", sySlow == null ? (Object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, lpNaliczenia == null ? (Object)DBNull.Value : lpNaliczenia, System.Data.DbType.Int32, lpNaliczenia == null ? 1 : 4, nrEwid == null ? (Object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, nrUmowy == null ? (Object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, typUmowy == null ? (Object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, dataZmiany == null ? (Object)DBNull.Value : dataZmiany, System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4) > 0;
        }
        // KONIEC_IS_PRESENT_AKTUAL

        // DOPISZ_AKTUAL
        public bool Dopisz()
        {
            // Parameters @0 to @28 come from the fields in column order and @29 is upr.Login.
            // DataCzas is filled by the server's GetDate(), so the instance's oper and dataCzas
            // are not used. The three decimal fields are wrapped in Paczka and passed with a fixed
            // length of 5, while strings pass their own Length.
            baza.PolBezW("insert into KPStZatrS( sySlow, lpNaliczenia, nrEwid, nrUmowy, typUmowy, dataZmiany, statusZatrudn, kodUmowy, kodZwoln, zaklad, komorka, stanowPr, rodzStanowPr, sysWynagr, miejsceWypl, kodZawiesz, kodInwal, kodWykszt, kodWyksztGus, kodZawodu, kodZawoduGus, statusUmowy, wiek, plec, etat, dniEtatoPrac, podstDodat, dniEtatoChoroby, dniAbsencjiRobocze, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, GetDate())",
                                     sySlow == null ? (Object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, lpNaliczenia == null ? (Object)DBNull.Value : lpNaliczenia, System.Data.DbType.Int32, lpNaliczenia == null ? 1 : 4, nrEwid == null ? (Object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, nrUmowy == null ? (Object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, typUmowy == null ? (Object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, dataZmiany == null ? (Object)DBNull.Value : dataZmiany, System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4, statusZatrudn == null ? (Object)DBNull.Value : statusZatrudn, System.Data.DbType.AnsiString, statusZatrudn == null ? 1 : statusZatrudn.Length, kodUmowy == null ? (Object)DBNull.Value : kodUmowy, System.Data.DbType.AnsiString, kodUmowy == null ? 1 : kodUmowy.Length, kodZwoln == null ? (Object)DBNull.Value : kodZwoln, System.Data.DbType.AnsiString, kodZwoln == null ? 1 : kodZwoln.Length, zaklad == null ? (Object)DBNull.Value : zaklad, System.Data.DbType.AnsiString, zaklad == null ? 1 : zaklad.Length, komorka == null ? (Object)DBNull.Value : komorka, System.Data.DbType.AnsiString, komorka == null ? 1 : komorka.Length, stanowPr == null ? (Object)DBNull.Value : stanowPr, System.Data.DbType.AnsiString, stanowPr == null ? 1 : stanowPr.Length, rodzStanowPr == null ? (Object)DBNull.Value : rodzStanowPr, System.Data.DbType.StringFixedLength, rodzStanowPr == null ? 1 : 1, sysWynagr == null ? (Object)DBNull.Value : sysWynagr, System.Data.DbType.AnsiString, sysWynagr == null ? 1 : sysWynagr.Length, miejsceWypl == null ? (Object)DBNull.Value : miejsceWypl, System.Data.DbType.AnsiString, miejsceWypl == null ? 1 : miejsceWypl.Length, kodZawiesz == null ? (Object)DBNull.Value : kodZawiesz, System.Data.DbType.AnsiString, kodZawiesz == null ? 1 : kodZawiesz.Length, kodInwal == null ? (Object)DBNull.Value : kodInwal, System.Data.DbType.AnsiString, kodInwal == null ? 1 : kodInwal.Length, kodWykszt == null ? (Object)DBNull.Value : kodWykszt, System.Data.DbType.AnsiString, kodWykszt == null ? 1 : kodWykszt.Length, kodWyksztGus == null ? (Object)DBNull.Value : kodWyksztGus, System.Data.DbType.AnsiString, kodWyksztGus == null ? 1 : kodWyksztGus.Length, kodZawodu == null ? (Object)DBNull.Value : kodZawodu, System.Data.DbType.AnsiString, kodZawodu == null ? 1 : kodZawodu.Length, kodZawoduGus == null ? (Object)DBNull.Value : kodZawoduGus, System.Data.DbType.AnsiString, kodZawoduGus == null ? 1 : kodZawoduGus.Length, statusUmowy == null ? (Object)DBNull.Value : statusUmowy, System.Data.DbType.StringFixedLength, statusUmowy == null ? 1 : 1, wiek == null ? (Object)DBNull.Value : wiek, System.Data.DbType.Int16, wiek == null ? 1 : 4, plec == null ? (Object)DBNull.Value : plec, System.Data.DbType.StringFixedLength, plec == null ? 1 : 1, etat == null ? (Object)DBNull.Value : etat, System.Data.DbType.AnsiString, etat == null ? 1 : etat.Length, new Paczka(dniEtatoPrac == null ? (Object)DBNull.Value : dniEtatoPrac, 10, 6), System.Data.DbType.Decimal, 5, podstDodat == null ? (Object)DBNull.Value : podstDodat, System.Data.DbType.StringFixedLength, podstDodat == null ? 1 : 1, new Paczka(dniEtatoChoroby == null ? (Object)DBNull.Value : dniEtatoChoroby, 10, 6), System.Data.DbType.Decimal, 5, new Paczka(dniAbsencjiRobocze == null ? (Object)DBNull.Value : dniAbsencjiRobocze, 10, 6), System.Data.DbType.Decimal, 5, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            // The method has no false path. It returns true as soon as PolBezW returns.
            return true;
        }
        // KONIEC_DOPISZ_AKTUAL


        // ZAPISZ_AKTUAL
        public bool Modyfikuj()
        {
            // The SET list also writes the six key columns, but from the same fields that fill the
            // WHERE parameters @30 to @35, so a row cannot be moved to another key through this
            // method. Oper becomes upr.Login and DataCzas becomes GetDate(). Every other column is
            // overwritten with the current field values, and null fields write NULL.
            baza.PolBezW("update KPStZatrS set SySlow=@0, LpNaliczenia=@1, NrEwid=@2, NrUmowy=@3, TypUmowy=@4, DataZmiany=@5, StatusZatrudn=@6, KodUmowy=@7, KodZwoln=@8, Zaklad=@9, Komorka=@10, StanowPr=@11, RodzStanowPr=@12, SysWynagr=@13, MiejsceWypl=@14, KodZawiesz=@15, KodInwal=@16, KodWykszt=@17, KodWyksztGus=@18, KodZawodu=@19, KodZawoduGus=@20, StatusUmowy=@21, Wiek=@22, Plec=@23, Etat=@24, DniEtatoPrac=@25, PodstDodat=@26, DniEtatoChoroby=@27, DniAbsencjiRobocze=@28, Oper=@29, DataCzas=GetDate() where SySlow=@30 and LpNaliczenia=@31 and NrEwid=@32 and NrUmowy=@33 and TypUmowy=@34 and DataZmiany=@35",
                                    sySlow == null ? (Object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, lpNaliczenia == null ? (Object)DBNull.Value : lpNaliczenia, System.Data.DbType.Int32, lpNaliczenia == null ? 1 : 4, nrEwid == null ? (Object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, nrUmowy == null ? (Object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, typUmowy == null ? (Object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, dataZmiany == null ? (Object)DBNull.Value : dataZmiany, System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4, statusZatrudn == null ? (Object)DBNull.Value : statusZatrudn, System.Data.DbType.AnsiString, statusZatrudn == null ? 1 : statusZatrudn.Length, kodUmowy == null ? (Object)DBNull.Value : kodUmowy, System.Data.DbType.AnsiString, kodUmowy == null ? 1 : kodUmowy.Length, kodZwoln == null ? (Object)DBNull.Value : kodZwoln, System.Data.DbType.AnsiString, kodZwoln == null ? 1 : kodZwoln.Length, zaklad == null ? (Object)DBNull.Value : zaklad, System.Data.DbType.AnsiString, zaklad == null ? 1 : zaklad.Length, komorka == null ? (Object)DBNull.Value : komorka, System.Data.DbType.AnsiString, komorka == null ? 1 : komorka.Length, stanowPr == null ? (Object)DBNull.Value : stanowPr, System.Data.DbType.AnsiString, stanowPr == null ? 1 : stanowPr.Length, rodzStanowPr == null ? (Object)DBNull.Value : rodzStanowPr, System.Data.DbType.StringFixedLength, rodzStanowPr == null ? 1 : 1, sysWynagr == null ? (Object)DBNull.Value : sysWynagr, System.Data.DbType.AnsiString, sysWynagr == null ? 1 : sysWynagr.Length, miejsceWypl == null ? (Object)DBNull.Value : miejsceWypl, System.Data.DbType.AnsiString, miejsceWypl == null ? 1 : miejsceWypl.Length, kodZawiesz == null ? (Object)DBNull.Value : kodZawiesz, System.Data.DbType.AnsiString, kodZawiesz == null ? 1 : kodZawiesz.Length, kodInwal == null ? (Object)DBNull.Value : kodInwal, System.Data.DbType.AnsiString, kodInwal == null ? 1 : kodInwal.Length, kodWykszt == null ? (Object)DBNull.Value : kodWykszt, System.Data.DbType.AnsiString, kodWykszt == null ? 1 : kodWykszt.Length, kodWyksztGus == null ? (Object)DBNull.Value : kodWyksztGus, System.Data.DbType.AnsiString, kodWyksztGus == null ? 1 : kodWyksztGus.Length, kodZawodu == null ? (Object)DBNull.Value : kodZawodu, System.Data.DbType.AnsiString, kodZawodu == null ? 1 : kodZawodu.Length, kodZawoduGus == null ? (Object)DBNull.Value : kodZawoduGus, System.Data.DbType.AnsiString, kodZawoduGus == null ? 1 : kodZawoduGus.Length, statusUmowy == null ? (Object)DBNull.Value : statusUmowy, System.Data.DbType.StringFixedLength, statusUmowy == null ? 1 : 1, wiek == null ? (Object)DBNull.Value : wiek, System.Data.DbType.Int16, wiek == null ? 1 : 4, plec == null ? (Object)DBNull.Value : plec, System.Data.DbType.StringFixedLength, plec == null ? 1 : 1, etat == null ? (Object)DBNull.Value : etat, System.Data.DbType.AnsiString, etat == null ? 1 : etat.Length, new Paczka(dniEtatoPrac == null ? (Object)DBNull.Value : dniEtatoPrac, 10, 6), System.Data.DbType.Decimal, 5, podstDodat == null ? (Object)DBNull.Value : podstDodat, System.Data.DbType.StringFixedLength, podstDodat == null ? 1 : 1, new Paczka(dniEtatoChoroby == null ? (Object)DBNull.Value : dniEtatoChoroby, 10, 6), System.Data.DbType.Decimal, 5, new Paczka(dniAbsencjiRobocze == null ? (Object)DBNull.Value : dniAbsencjiRobocze, 10, 6), System.Data.DbType.Decimal, 5, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, sySlow == null ? (Object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, lpNaliczenia == null ? (Object)DBNull.Value : lpNaliczenia, System.Data.DbType.Int32, lpNaliczenia == null ? 1 : 4, nrEwid == null ? (Object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, nrUmowy == null ? (Object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, typUmowy == null ? (Object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, dataZmiany == null ? (Object)DBNull.Value : dataZmiany, System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4);
            // Returns true even when no row matched the key, because the number of affected rows
            // is not checked.
            return true;
        }
        // KONIEC_ZAPISZ_AKTUAL

        // USUN_AKTUAL
        public bool Usun()
        {
            // wstept is true only when this call opened the transaction. Only in that case does
            // this method commit or roll back and close the connection; otherwise it leaves both
            // as they are.
            baza.OtworzPolaczenie();
            bool wstept = baza.OtworzTransakcje();
            // These assignments refresh oper and dataCzas on the object itself; Modyfikuj below
            // still writes upr.Login and the server time to the row.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                
                // The row is first rewritten with the current login and time and then deleted.
                // When this call owns the transaction, both steps are committed together or, after
                // a failure, rolled back together.
                Modyfikuj();
                // Deletes by the same six key fields. A null key part matches nothing, so no row
                // is removed and the method still returns true.
                baza.PolBezW("delete from KPStZatrS where SySlow=@0 and LpNaliczenia=@1 and NrEwid=@2 and NrUmowy=@3 and TypUmowy=@4 and DataZmiany=@5 ",
                                             sySlow == null ? (Object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, lpNaliczenia == null ? (Object)DBNull.Value : lpNaliczenia, System.Data.DbType.Int32, lpNaliczenia == null ? 1 : 4, nrEwid == null ? (Object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, nrUmowy == null ? (Object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, typUmowy == null ? (Object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, dataZmiany == null ? (Object)DBNull.Value : dataZmiany, System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4);
                
                // The commit and close happen only when this call opened the transaction;
                // otherwise its owner decides.
                if (wstept)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // On any failure, the transaction this call opened is rolled back and the
                // connection closed before the exception is passed on to the caller.
                if (wstept)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }
        // KONIEC_USUN_AKTUAL
         
         
        // DATAROW_DO_CLASS
        public static KPStZatrS DataRow2KPStZatrS(DataRow dr)
        {
            // Each field is read in its own try block. A column that is missing from the row, or
            // whose text fails to parse, leaves only that field null while the rest are still
            // filled. The outer catch returns null only if something outside those blocks fails.
            try
            {
                KPStZatrS ret = new KPStZatrS();
                // Values are turned into text with ToString and parsed back, so the result depends
                // on the column's text form. DBNull always gives a null field.
                try { ret.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); }
                catch { }
                try { ret.lpNaliczenia = dr.IsNull("LpNaliczenia") ? (Int32?)null : Int32.Parse(dr["LpNaliczenia"].ToString()); }
                catch { }
                try { ret.nrEwid = dr.IsNull("NrEwid") ? (Int32?)null : Int32.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try { ret.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); }
                catch { }
                // Char fields take the first character of the column text. An empty string throws
                // IndexOutOfRangeException here, which is caught and leaves the field null.
                try { ret.typUmowy = dr.IsNull("TypUmowy") ? (Char?)null : dr["TypUmowy"].ToString()[0]; }
                catch { }
                // DateTime.Parse reads text written by ToString, and both use the current culture.
                // The round trip keeps seconds but drops fractions of a second, so 10:15:30.750
                // comes back as 10:15:30.
                try { ret.dataZmiany = dr.IsNull("DataZmiany") ? (DateTime?)null : DateTime.Parse(dr["DataZmiany"].ToString()); }
                catch { }
                try { ret.statusZatrudn = dr.IsNull("StatusZatrudn") ? null : dr["StatusZatrudn"].ToString(); }
                catch { }
                try { ret.kodUmowy = dr.IsNull("KodUmowy") ? null : dr["KodUmowy"].ToString(); }
                catch { }
                try { ret.kodZwoln = dr.IsNull("KodZwoln") ? null : dr["KodZwoln"].ToString(); }
                catch { }
                try { ret.zaklad = dr.IsNull("Zaklad") ? null : dr["Zaklad"].ToString(); }
                catch { }
                try { ret.komorka = dr.IsNull("Komorka") ? null : dr["Komorka"].ToString(); }
                catch { }
                try { ret.stanowPr = dr.IsNull("StanowPr") ? null : dr["StanowPr"].ToString(); }
                catch { }
                try { ret.rodzStanowPr = dr.IsNull("RodzStanowPr") ? (Char?)null : dr["RodzStanowPr"].ToString()[0]; }
                catch { }
                try { ret.sysWynagr = dr.IsNull("SysWynagr") ? null : dr["SysWynagr"].ToString(); }
                catch { }
                try { ret.miejsceWypl = dr.IsNull("MiejsceWypl") ? null : dr["MiejsceWypl"].ToString(); }
                catch { }
                try { ret.kodZawiesz = dr.IsNull("KodZawiesz") ? null : dr["KodZawiesz"].ToString(); }
                catch { }
                try { ret.kodInwal = dr.IsNull("KodInwal") ? null : dr["KodInwal"].ToString(); }
                catch { }
                try { ret.kodWykszt = dr.IsNull("KodWykszt") ? null : dr["KodWykszt"].ToString(); }
                catch { }
                try { ret.kodWyksztGus = dr.IsNull("KodWyksztGus") ? null : dr["KodWyksztGus"].ToString(); }
                catch { }
                try { ret.kodZawodu = dr.IsNull("KodZawodu") ? null : dr["KodZawodu"].ToString(); }
                catch { }
                try { ret.kodZawoduGus = dr.IsNull("KodZawoduGus") ? null : dr["KodZawoduGus"].ToString(); }
                catch { }
                try { ret.statusUmowy = dr.IsNull("StatusUmowy") ? (Char?)null : dr["StatusUmowy"].ToString()[0]; }
                catch { }
                try { ret.wiek = dr.IsNull("Wiek") ? (Int32?)null : Int32.Parse(dr["Wiek"].ToString()); }
                catch { }
                try { ret.plec = dr.IsNull("Plec") ? (Char?)null : dr["Plec"].ToString()[0]; }
                catch { }
                try { ret.etat = dr.IsNull("Etat") ? null : dr["Etat"].ToString(); }
                catch { }
                // Decimal.Parse uses the current culture, matching the decimal separator that
                // ToString wrote, so 1,5 or 1.5 round-trips on the same machine.
                try { ret.dniEtatoPrac = dr.IsNull("DniEtatoPrac") ? (Decimal?)null : Decimal.Parse(dr["DniEtatoPrac"].ToString()); }
                catch { }
                try { ret.podstDodat = dr.IsNull("PodstDodat") ? (Char?)null : dr["PodstDodat"].ToString()[0]; }
                catch { }
                try { ret.dniEtatoChoroby = dr.IsNull("DniEtatoChoroby") ? (Decimal?)null : Decimal.Parse(dr["DniEtatoChoroby"].ToString()); }
                catch { }
                try { ret.dniAbsencjiRobocze = dr.IsNull("DniAbsencjiRobocze") ? (Decimal?)null : Decimal.Parse(dr["DniAbsencjiRobocze"].ToString()); }
                catch { }
                try { ret.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // dataCzas follows the same text round trip as dataZmiany, so it also loses any
                // fraction of a second.
                try { ret.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                
                return ret;
            }
            catch
            {
                return null;
            }
        } 
            // KONIEC_DATAROW_DO_CLASS


        // FIND_AKTUAL
        // Znajduje pierwszy wiersz w tablicy dt zawierający "samą siebie". 
        // Jeśli taki wiersz nie istnieje, to zwraca (-1).
        public static int SzukajPozWDT(KPStZatrS x, DataTable dt)
        {
            // A null object is never found.
            if (x == null)
                return -1;
            int idx;
            // The loop walks rows until one matches all six key columns by their string forms. A
            // null field and a DBNull cell both print as an empty string, so they count as equal.
            // Dates compare as culture-formatted text, so two times within the same second match.
            for (idx = 0; idx < dt.Rows.Count && 
                                (dt.Rows[idx]["SySlow"].ToString() != x.sySlow.ToString() ||
 (dt.Rows[idx]["LpNaliczenia"].ToString() != x.lpNaliczenia.ToString() ||
 (dt.Rows[idx]["NrEwid"].ToString() != x.nrEwid.ToString() ||
 (dt.Rows[idx]["NrUmowy"].ToString() != x.nrUmowy.ToString() ||
 (dt.Rows[idx]["TypUmowy"].ToString() != x.typUmowy.ToString() ||
 (dt.Rows[idx]["DataZmiany"].ToString() != x.dataZmiany.ToString())))))); idx++)
            {
            }
            // Running past the last row means no match, reported as -1; otherwise the index is the
            // first matching row.
            if(idx != dt.Rows.Count)
                return idx;
            else
                return (-1);
        }
        // KONIEC_FIND_AKTUAL

        // FIND_PO_KOLUMNIE
        // Znajduje pierwszy wiersz w tablicy dt, który ma w polu nazwaKolumny wartość wartKolumny. 
        // Jeśli taki wiersz nie istnieje, to zwraca null.
        public static KPStZatrS SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            // A wrong column name or any conversion error also ends in null, the same result as
            // finding no row, so callers cannot tell these cases apart.
            try
            {
                int idx;
                // The comparison uses ToString of the cell, so wartKolumny must match that text
                // exactly. A DBNull cell matches an empty string, and dates and decimals match in
                // their current-culture form.
                for (idx = 0; idx < dt.Rows.Count && dt.Rows[idx][nazwaKolumny].ToString() != wartKolumny; idx++)
                {
                }
                if (idx == dt.Rows.Count)
                    return null;
                else
                    return DataRow2KPStZatrS(dt.Rows[idx]);
            }
            catch
            {
                return null;
            }
        }
        // KONIEC_FIND_PO_KOLUMNIE

        // POBIERZ_OBIEKT_AS

        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return null;
        }
        // KONIEC_POBIERZ_OBIEKT_AS

        // SPRAWDZ_AS
        public bool I_SprawdzPoprawnosc(String klucz)
        {
            return false;
        }
        // KONIEC_SPRAWDZ_AS

        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        public string I_DajKlucz()
        {
            return "";
        }
        
        // USUN_NALICZENIE
        public static Boolean UsunNaliczenia(string sySlow, int lpNaliczenia)
        {
            // Removes every row with this sySlow and lpNaliczenia, whatever the other four key
            // columns hold. sySlow must not be null, because its Length is read.
            baza.OtworzPolaczenie();
            bool wstept = baza.OtworzTransakcje();
            try
            {

                // All the rows to be deleted are first stamped with the current login and the
                // server time, then removed. With this call owning the transaction, both
                // statements take effect together or not at all.
                baza.PolBezW("update KPStZatrS set Oper=@0, DataCzas=GETDATE() where SySlow=@1 and LpNaliczenia=@2",
                             upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                                             sySlow, System.Data.DbType.AnsiString, sySlow.Length, lpNaliczenia, System.Data.DbType.Int32, 4);
                baza.PolBezW("delete from KPStZatrS where SySlow=@0 and LpNaliczenia=@1",
                                             sySlow, System.Data.DbType.AnsiString, sySlow.Length, lpNaliczenia, System.Data.DbType.Int32, 4);

                // Commit and close happen only when this call started the transaction, as in Usun.
                if (wstept)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // A failed update or delete rolls back the owned transaction before the exception
                // reaches the caller.
                if (wstept)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;

        }

        /// <summary>
        /// ds must already contain a table named KPStZatrS, because its key is cleared before the
        /// fill; otherwise ds.Tables returns null and the call throws. sySlow must not be null,
        /// because its Length is passed.
        /// </summary>
        public static DataSet DajWszystkoDoSumowaniaBezSO(DataSet ds, int lpNaliczenia, string sySlow, string statusZatrudn, bool uwzglednijUmowyCywilnoprawne)
        {
            // Each row is joined to KPKOP on NrEwid to add EmRen, so a person with several KPKOP
            // rows appears several times and one with none drops out. A null statusZatrudn makes
            // @2 IS NULL true and keeps every status. When uwzglednijUmowyCywilnoprawne is true,
            // every TypUmowy is kept; when false, only TypUmowy '1' is kept.
            string sql = @"SELECT    KPStZatrS.sySlow, KPStZatrS.LpNaliczenia, KPStZatrS.nrEwid, KPStZatrS.nrUmowy, KPStZatrS.typUmowy, KPStZatrS.dataZmiany, KPStZatrS.statusZatrudn, KPStZatrS.kodUmowy, KPStZatrS.kodZwoln, KPStZatrS.zaklad, KPStZatrS.komorka, KPStZatrS.stanowPr, KPStZatrS.rodzStanowPr, KPStZatrS.sysWynagr, KPStZatrS.miejsceWypl, KPStZatrS.kodZawiesz, KPStZatrS.kodInwal, KPStZatrS.kodWykszt, KPStZatrS.kodWyksztGUS, KPStZatrS.kodZawodu, KPStZatrS.kodZawoduGUS, KPStZatrS.statusUmowy, KPStZatrS.wiek, KPStZatrS.plec, KPStZatrS.etat, KPStZatrS.dniEtatoPrac, KPStZatrS.podstDodat, KPStZatrS.dniEtatoChoroby, KPStZatrS.oper, KPStZatrS.dataCzas, KPKOP.EmRen 
FROM    KPStZatrS 
INNER JOIN KPKOP 
    ON KPStZatrS.NrEwid = KPKOP.NrEwid
WHERE   KPStZatrS.lpNaliczenia=@0 
    AND KPStZatrS.sySlow=@1 
    AND (@2 IS NULL
        OR KPStZatrS.statusZatrudn=@2)
    AND (@3 = 1
        OR KPStZatrS.TypUmowy = '1')";
            // The key is removed before filling because the joined rows can repeat the six key
            // values, and a key constraint on the table would reject those repeats during the
            // fill.
            ds.Tables["KPStZatrS"].PrimaryKey = new DataColumn[0];
            baza.PolDajDS_DA(
                sql,
                "KPStZatrS",
                ds,
                lpNaliczenia,
                DbType.Int32,
                4,
                sySlow,
                DbType.AnsiString,
                sySlow.Length,
                statusZatrudn == null ? (Object)DBNull.Value : (Object)statusZatrudn,
                DbType.AnsiString,
                statusZatrudn != null ? statusZatrudn.Length : 1,
                uwzglednijUmowyCywilnoprawne,
                DbType.Boolean,
                1);
            return ds;
        }

        /// <summary>
        /// statusZatrudn is required here: its Length is read and it is compared with plain
        /// equality. Passing null throws instead of disabling the filter as in the BezSO variant.
        /// </summary>
        public static DataSet DajWszystkoDoSumowania(DataSet ds, int lpNaliczenia, string sySlow, string statusZatrudn, int nrDef, bool uwzglednijUmowyCywilnoprawne)
        {
            // Joins KPStZatrSoS on all six key columns and keeps only its rows with the given
            // nrDef. Each main row therefore appears once per matching KPStZatrSoS row, and main
            // rows with none are dropped. The KPKOP join and the contract-type switch work as in
            // DajWszystkoDoSumowaniaBezSO.
            string sql = @"SELECT	KPStZatrS.sySlow, KPStZatrS.LpNaliczenia, KPStZatrS.nrEwid, KPStZatrS.nrUmowy, KPStZatrS.typUmowy, KPStZatrS.dataZmiany, KPStZatrS.statusZatrudn, KPStZatrS.kodUmowy, KPStZatrS.kodZwoln, KPStZatrS.zaklad, KPStZatrS.komorka, KPStZatrS.stanowPr, KPStZatrS.rodzStanowPr, KPStZatrS.sysWynagr, KPStZatrS.miejsceWypl, KPStZatrS.kodZawiesz, KPStZatrS.kodInwal, KPStZatrS.kodWykszt, KPStZatrS.kodWyksztGUS, KPStZatrS.kodZawodu, KPStZatrS.kodZawoduGUS, KPStZatrS.statusUmowy, KPStZatrS.wiek, KPStZatrS.plec, KPStZatrS.etat, KPStZatrS.dniEtatoPrac, KPStZatrS.podstDodat, KPStZatrS.dniEtatoChoroby, KPStZatrS.oper, KPStZatrS.dataCzas, KPKOP.EmRen, KPStZatrSoS.LpPrez, KPStZatrSoS.SySlowElem, KPStZatrSoS.KodElem, KPStZatrSoS.AdresPop
FROM	KPStZatrS 
INNER JOIN KPStZatrSoS 
	ON	KPStZatrS.SySlow = KPStZatrSoS.SySlow 
	AND	KPStZatrS.LpNaliczenia = KPStZatrSoS.LpNaliczenia 
	AND KPStZatrS.NrEwid = KPStZatrSoS.NrEwid 
	AND KPStZatrS.NrUmowy = KPStZatrSoS.NrUmowy 
	AND KPStZatrS.TypUmowy = KPStZatrSoS.TypUmowy 
	AND KPStZatrS.DataZmiany = KPStZatrSoS.DataZmiany 
INNER JOIN KPKOP 
	ON KPStZatrS.NrEwid = KPKOP.NrEwid
WHERE	KPStZatrS.lpNaliczenia=@0 
	AND KPStZatrS.sySlow=@1 
	AND KPStZatrS.statusZatrudn=@2 
	AND KPStZatrSoS.nrDef=@3
    AND (@4 = 1
        OR KPStZatrS.TypUmowy = '1')";
            // The key is cleared for the same reason as in the BezSO variant: the two joins can
            // repeat the six key values.
            ds.Tables["KPStZatrS"].PrimaryKey = new DataColumn[0];
            baza.PolDajDS_DA(
                sql,
                "KPStZatrS",
                ds,
                lpNaliczenia,
                DbType.Int32,
                4,
                sySlow,
                DbType.AnsiString,
                sySlow.Length,
                statusZatrudn,
                DbType.AnsiString,
                statusZatrudn.Length,
                nrDef,
                DbType.Int16,
                2,
                uwzglednijUmowyCywilnoprawne,
                DbType.Boolean,
                1);
            return ds;
        }

        public static DataSet DajWszystkoSySlowLpNaliczStatusZatr(DataSet ds, int lpNaliczenia, string sySlow, string statusZatrudn)
        {
            // SELECT * loads every table column, ordered by NrEwid, TypUmowy, NrUmowy so each
            // person's contracts sit together. No primary key is set on the result, and
            // statusZatrudn must not be null.
            string sql = @"SELECT * FROM	KPStZatrS 
WHERE	KPStZatrS.lpNaliczenia=@0 
	AND KPStZatrS.sySlow=@1 
	AND KPStZatrS.statusZatrudn=@2 order by NrEwid, TypUmowy, NrUmowy";
            baza.PolDajDS_DA(
                sql,
                "KPStZatrS",
                ds,
                lpNaliczenia,
                DbType.Int32,
                4,
                sySlow,
                DbType.AnsiString,
                sySlow.Length,
                statusZatrudn,
                DbType.AnsiString,
                statusZatrudn.Length);
            return ds;
        }

        public static void ZmienPodstDodat(Int32 nrEwid, char typUmowy, string nrUmowy, Char podstDodat)
        {
            // Changes PodstDodat on every row with this NrEwid, TypUmowy and NrUmowy, across all
            // sySlow, lpNaliczenia and dataZmiany values. Oper and DataCzas are left unchanged.
            // podstDodat is the fourth value passed and so fills @3, even though @3 is written
            // first in the SQL.
            string sql = @"UPDATE	KPStZatrS
SET		PodstDodat =  @3
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2";
            baza.PolBezW(
                sql,
                nrEwid,
                DbType.Int32,
                4,
                typUmowy,
                DbType.AnsiStringFixedLength,
                1,
                nrUmowy,
                DbType.AnsiString,
                nrUmowy.Length,
                podstDodat,
                DbType.AnsiStringFixedLength,
                1);
            return;
        }

        public static Int32? DajOstatnieLpNaliczenia()
        {
            // The MAX runs over the whole table, not per sySlow. An empty table gives NULL, which
            // leaves ret null.
            string sql = @"SELECT	MAX(LpNaliczenia)
FROM	KPStZatrS";
            Int32? ret = null;

            // The using block disposes the reader even if reading throws.
            using (IDataReader dr = baza.PolDajDataReader(sql))
            {
                if (dr.Read() && !dr.IsDBNull(0))
                    ret = dr.GetInt32(0);
            }
            return ret;
        }

        public static DataSet DajWszystkoLpNaliczeniaNrEwid(String sySlow, Int32 lpNaliczenia, Int32 nrEwid, Char typUmowy, Char podstDodat, DataSet ds)
        {
            // Filters on one person, contract type and PodstDodat within one sySlow and
            // lpNaliczenia, across all of that person's contract numbers and change dates.
            String sql = @"SELECT    *
FROM    KPStZatrS
WHERE   SySlow = @0
    AND LpNaliczenia = @1
    AND NrEwid = @2
    AND TypUmowy = @3
    AND PodstDodat = @4";

            baza.PolDajDS_DA(sql, "KPStZatrS", ds, sySlow, DbType.AnsiString, sySlow.Length, lpNaliczenia, DbType.Int32, 4, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, podstDodat, DbType.AnsiStringFixedLength, 1);
            // The full six-column key is set after the fill, so Rows.Find works on the result. The
            // assignment throws if rows already in the table would repeat a key.
            ds.Tables["KPStZatrS"].PrimaryKey = new DataColumn[] { 
                ds.Tables["KPStZatrS"].Columns["SySlow"], 
                ds.Tables["KPStZatrS"].Columns["LpNaliczenia"], 
                ds.Tables["KPStZatrS"].Columns["NrEwid"], 
                ds.Tables["KPStZatrS"].Columns["NrUmowy"], 
                ds.Tables["KPStZatrS"].Columns["TypUmowy"], 
                ds.Tables["KPStZatrS"].Columns["DataZmiany"]
            };

            return ds;
        }

        public static DataSet DajWszystkoPrzedzialLpNaliczenia(String sySlow, int lpNaliczeniaOd, int lpNaliczeniaDo, DataSet ds)
        {
            // BETWEEN includes both ends, so 202401 to 202403 loads three year-month values. If
            // lpNaliczeniaOd is greater than lpNaliczeniaDo, nothing is loaded.
            string sql = @"SELECT	*
FROM	KPStZatrS
WHERE	SySlow = @0
	AND LpNaliczenia BETWEEN @1 AND @2";
            baza.PolDajDS_DA(sql, "KPStZatrS", ds, sySlow, DbType.AnsiString, sySlow.Length, lpNaliczeniaOd, DbType.Int32, 4, lpNaliczeniaDo, DbType.Int32, 4);
            ds.Tables["KPStZatrS"].PrimaryKey = new DataColumn[] { 
                ds.Tables["KPStZatrS"].Columns["SySlow"], 
                ds.Tables["KPStZatrS"].Columns["LpNaliczenia"], 
                ds.Tables["KPStZatrS"].Columns["NrEwid"], 
                ds.Tables["KPStZatrS"].Columns["NrUmowy"], 
                ds.Tables["KPStZatrS"].Columns["TypUmowy"], 
                ds.Tables["KPStZatrS"].Columns["DataZmiany"]
            };

            return ds;
        }

        public static List<Tuple<int, int>> DajLiczbeOsobDlaPrzedzialuLpNaliczenia(String sySlow, int lpNaliczeniaOd, int lpNaliczeniaDo, Char? statusZatrudn)
        {
            // Counts distinct NrEwid per LpNaliczenia, so a person with several contracts or
            // change rows in one month counts once. Months with no matching rows are missing from
            // the list rather than reported as zero.
            string sql = @"SELECT	LpNaliczenia, COUNT(DISTINCT NrEwid)
FROM	KPStZatrS
WHERE	SySlow = @0
	AND LpNaliczenia BETWEEN @1 AND @2
	AND (@3 IS NULL OR StatusZatrudn = @3)
GROUP BY	LpNaliczenia";

            List<Tuple<int, int>> ret = new List<Tuple<int, int>>();

            // A null statusZatrudn is passed as DBNull, which makes @3 IS NULL true and disables
            // the status filter. Each result row becomes a pair of LpNaliczenia and the person
            // count.
            using (IDataReader dr = baza.PolDajDataReader(sql, sySlow, DbType.AnsiString, sySlow.Length, lpNaliczeniaOd, DbType.Int32, 4, lpNaliczeniaDo, DbType.Int32, 4, statusZatrudn.HasValue ? (Object)statusZatrudn.Value : DBNull.Value, DbType.AnsiStringFixedLength, 1))
                while (dr.Read())
                    ret.Add(new Tuple<int, int>(dr.GetInt32(0), dr.GetInt32(1)));

            return ret;
        }

        public static List<Tuple<int, decimal>> DajLiczbeOsobDlaPrzedzialuLpNaliczenia(String sySlow, int lpNaliczeniaOd, int lpNaliczeniaDo, Char typUmowy, Char? statusZatrudn, bool tylkoNiepelnosprawni = false)
        {
            // Each person's DniEtatoPrac is summed per month, those sums are added, and the total
            // is divided by that month's day count, which is derived from LpNaliczenia. For
            // example, 202402 becomes '20240201' via style 112; adding one month and subtracting
            // one day gives 2024-02-29, so the divisor is 29. Two people with 29 and 14.5 days
            // give 43.5 / 29 = 1.5.
            string sql = @"SELECT LpNaliczenia, SUM(DniEtatoPracy) / DATEPART(DAY, DATEADD(DAY, -1, DATEADD(MONTH, 1, CONVERT(DATE, CONVERT(VARCHAR(6), LpNaliczenia) + '01', 112))))
FROM
(
	SELECT	LpNaliczenia, NrEwid, SUM(DniEtatoPrac) DniEtatoPracy
	FROM	KPStZatrS
	WHERE	SySlow = @0
		AND LpNaliczenia BETWEEN @1 AND @2
		AND (@3 IS NULL OR StatusZatrudn = @3)
		AND TypUmowy = @4
        AND (@5 = 0 OR (KodInwal IS NOT NULL AND KodInwal <> ''))
	GROUP BY	LpNaliczenia, NrEwid
) McEtatoPrac
GROUP BY LpNaliczenia";

            // When tylkoNiepelnosprawni is true, only rows with a non-empty KodInwal count. The
            // default, false, makes @5 = 0 true and keeps every row.
            List<Tuple<int, decimal>> ret = new List<Tuple<int, decimal>>();

            // The six values fill @0 to @5 in order; typUmowy is required, while statusZatrudn may
            // be null.
            using (IDataReader dr = baza.PolDajDataReader(sql, sySlow, DbType.AnsiString, sySlow.Length, lpNaliczeniaOd, DbType.Int32, 4, lpNaliczeniaDo, DbType.Int32, 4, statusZatrudn.HasValue ? (Object)statusZatrudn.Value : DBNull.Value, DbType.AnsiStringFixedLength, 1, typUmowy, DbType.AnsiStringFixedLength, 1, tylkoNiepelnosprawni, DbType.Boolean, 1))
                while (dr.Read())
                    ret.Add(new Tuple<int, decimal>(dr.GetInt32(0), dr.GetDecimal(1)));

            return ret;
        }

        public static List<Tuple<int, decimal>> DajLiczbeEtatowDlaPrzedzialuLpNaliczenia(String sySlow, int lpNaliczeniaOd, int lpNaliczeniaDo, Char typUmowy, Char? statusZatrudn, bool tylkoNiepelnosprawni = false)
        {
            // Each person's days are grouped per distinct Etat text and multiplied by the first
            // three characters divided by the last three. For example, with '001/002' and 29 days
            // in 202402 the product is 14.5, and 14.5 / 29 gives 0.5 for that month. The Etat
            // filters drop empty text and '/000' endings, which would otherwise divide by zero.
            string sql = @"SELECT LpNaliczenia, SUM(DniEtatoPracy * (CONVERT(DECIMAL, LEFT(Etat, 3)) / CONVERT(DECIMAL, RIGHT(Etat, 3)))) / DATEPART(DAY, DATEADD(DAY, -1, DATEADD(MONTH, 1, CONVERT(DATE, CONVERT(VARCHAR(6), LpNaliczenia) + '01', 112))))
FROM
(
	SELECT	LpNaliczenia, NrEwid, Etat, SUM(DniEtatoPrac) DniEtatoPracy
	FROM	KPStZatrS
	WHERE	SySlow = @0
		AND LpNaliczenia BETWEEN @1 AND @2
		AND (@3 IS NULL OR StatusZatrudn = @3)
		AND TypUmowy = @4
        AND (@5 = 0 OR (KodInwal IS NOT NULL AND KodInwal <> ''))
        AND Etat <> ''
        AND Etat NOT LIKE '%/000'
	GROUP BY	LpNaliczenia, NrEwid, Etat
) McEtatoPrac
GROUP BY LpNaliczenia";

            List<Tuple<int, decimal>> ret = new List<Tuple<int, decimal>>();

            // Parameters match the count-of-persons overload, including the optional filters on
            // status and on a non-empty KodInwal.
            using (IDataReader dr = baza.PolDajDataReader(sql, sySlow, DbType.AnsiString, sySlow.Length, lpNaliczeniaOd, DbType.Int32, 4, lpNaliczeniaDo, DbType.Int32, 4, statusZatrudn.HasValue ? (Object)statusZatrudn.Value : DBNull.Value, DbType.AnsiStringFixedLength, 1, typUmowy, DbType.AnsiStringFixedLength, 1, tylkoNiepelnosprawni, DbType.Boolean, 1))
                while (dr.Read())
                    ret.Add(new Tuple<int, decimal>(dr.GetInt32(0), dr.GetDecimal(1)));

            // As with the other aggregates, months with no qualifying rows are absent from the
            // list rather than reported as zero.
            return ret;
        }
    }
}
