/*
 * Maps rows of the CRMZamow table to objects and back, with static queries that fill DataSets or
 * return single objects, and instance methods that insert, update or delete the row an object
 * describes. All database work goes through the static baza handle, and writes take the operator
 * login from the static upr object, so SetBaza and SetUprawnienia must run first. For format 0,
 * DajNrZamowNumer continues the highest order number stored for the order's year and month. Rows
 * read back become objects through DataRow2CRMZamow, which the single-row lookup and the column
 * search reuse.
 */
using System;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.Narzedzia;
using System.Data;
using System.Windows.Forms;

namespace CRM
{
    [InitDb]
    [InitUpr]
    public class CRMZamow : IKlasaDziedzinowa
    {
        /// <summary>
        /// Stays 0 on a new object until Dopisz stores the identity returned by the insert.
        /// Modyfikuj and Usun use it as the key of the row they touch. A null value is sent as
        /// DBNull, which matches no row in their WHERE clause under SQL Server's default ANSI null
        /// handling.
        /// </summary>
        public Nullable<int> idZamow = 0;
        /// <summary>
        /// For format 0, DajNrZamowNumer builds this as the two-digit year, the month and a
        /// counter, e.g. March 2024 with no earlier order gives 24030001.
        /// </summary>
        public Nullable<int> nrZamowNumer = 0;
        public string nrZamowKth = "";
        /// <summary>
        /// sySlow and syKth have no initializer, so they are null on a fresh object. As a pair they
        /// select the rows returned by DajOtwarteSprawyKth.
        /// </summary>
        public string sySlow;
        public string syKth;
        public string kthIdMedia;
        public string kthIdMediaTel;
        public string opis = "";
        /// <summary>
        /// With this default, DajNrZamowNumer on a fresh object reads year 1 and month 1. If no
        /// order is stored for that year and month, that gives the seed (1*100+1)*10000 = 1010000
        /// plus one.
        /// </summary>
        public Nullable<DateTime> dataZamow = DateTime.MinValue;
        public Nullable<DateTime> terminZamow;
        public string odbiorcaSySlow = "";
        public string odbiorcaSyKth = "";
        /// <summary>
        /// DataRow2CRMZamow keeps this '\0' default when the stored value is an empty string,
        /// because indexing its first character throws and the catch skips the field.
        /// </summary>
        public Nullable<char> odbiorcaTypKth = '\0';
        public string odbiorcaSyKraj = "";
        public string odbiorcaNaSkrKth = "";
        public string odbiorcaNaKth1 = "";
        public string odbiorcaNaKth2 = "";
        public string odbiorcaNaKth3 = "";
        public string odbiorcaNaKth4 = "";
        public string odbiorcaNaKth5 = "";
        public string odbiorcaNaKth6 = "";
        public string odbiorcaKodPoczt = "";
        public string odbiorcaPoczta = "";
        public string odbiorcaMiejscowosc = "";
        public string odbiorcaUlica = "";
        public string odbiorcaNrDomu = "";
        public string odbiorcaNrLokalu = "";
        public string odbiorcaNIP = "";
        public string odbiorcaTel = "";
        public string zlecil = "";
        public string realizuje = "";
        /// <summary>
        /// DajOtwarteSprawyKth lists only rows whose Zakonczona column is 0.
        /// </summary>
        public Nullable<bool> zakonczona = false;
        public Nullable<int> okresO;
        public string zakladRealiz;
        public string syJezyka = "";
        /// <summary>
        /// Neither Dopisz nor Modyfikuj writes this field into the row: both take the login from
        /// upr instead. It is filled when a row is read back and by Usun on the object only.
        /// </summary>
        public string oper = "";
        /// <summary>
        /// Likewise never sent to the database: both writes use the server's GetDate(). The field
        /// only reflects what DataRow2CRMZamow read or what Usun set.
        /// </summary>
        public Nullable<DateTime> dataCzas = DateTime.MinValue;
        /// <summary>
        /// Shared by every instance and static method. It is null until SetBaza runs, and every
        /// query here dereferences it.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Supplies the login that Dopisz and Modyfikuj write into Oper, and that Usun also copies
        /// into the object. Until SetUprawnienia runs it is null, and reading upr.Login then throws
        /// NullReferenceException.
        /// </summary>
        static Uprawnienia upr;

        /// <summary>
        /// Fills table CRMZamow of the given DataSet with the rows of one SySlow/SyKth pair whose
        /// Zakonczona is 0, highest IdZamow first, and returns the same DataSet.
        /// </summary>
        public static DataSet DajOtwarteSprawyKth(string pSySlow, string pSyKth, DataSet ds)
        {
            // select * means the loaded columns follow the table as it stands, unlike the explicit
            // column list in DajWszystko.
            string polecenie = @"Select *
                            from CRMZamow
                            where SySlow=@0 and SyKth=@1 and Zakonczona=0 
                            order by IdZamow desc";
            // Each argument is a triple of value, DbType and size. A string "K01" goes as "K01",
            // AnsiString, 3; a null argument goes as DBNull with size 1. SySlow=NULL then matches
            // no row under default ANSI null handling, so the query returns nothing for that call.
            CRMZamow.baza.PolDajDS_DA(polecenie, "CRMZamow", ds, new object[] { pSySlow == null ? (object)DBNull.Value : (object)pSySlow, System.Data.DbType.AnsiString, pSySlow == null ? 1 : pSySlow.Length, pSyKth == null ? (object)DBNull.Value : (object)pSyKth, System.Data.DbType.AnsiString, pSyKth == null ? 1 : pSyKth.Length });
            // With IdZamow as the primary key, callers can locate rows with Rows.Find. Assigning
            // the key throws if the table already holds two rows with the same IdZamow.
            ds.Tables["CRMZamow"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZamow"].Columns["IdZamow"] };
            return ds;
        }

        /// <summary>
        /// Returns the next order number for zam's month, or 0 whenever the global FORMATZAMOWIENIA
        /// parameter is not exactly 0. Errors while reading or parsing the parameter also yield 0,
        /// so a caller cannot tell a failed lookup from another format. Only format 0 reaches the
        /// counting step.
        /// </summary>
        public static int DajNrZamowNumer(CRMZamow zam)
        {
            int formatZamowien = 0;
            int nrZamowNumer = 0;
            try
            {
                // int.Parse throws on a non-numeric value, and reading wartoscParam throws if
                // DajObiekt yields null. The catch turns each of these into a return of 0.
                formatZamowien = int.Parse(CRMParGlob.DajObiekt("FORMATZAMOWIENIA").wartoscParam);
                if (formatZamowien > 0) return 0;
            }
            catch
            {
                return 0;
            }
            // Negative values fall to the else branch and also return 0. zam.dataZamow must have a
            // value here: reading .Value on a null date throws InvalidOperationException, and that
            // throw is outside the try.
            if (formatZamowien == 0)
                nrZamowNumer = DajOstatniNrWMies(zam.dataZamow.Value.Year, zam.dataZamow.Value.Month) + 1;
            else
                return 0;      //dla innych formatow zamowien

            // Worked example: an order dated March 2024 with a stored maximum of 24030007 gets
            // 24030008. With no order that month, the seed 24030000 gives 24030001.
            return nrZamowNumer;
        }

        /// <summary>
        /// Returns the highest NrZamowNumer among orders dated in pRok/pMies. When there is none,
        /// it returns a seed made of the two-digit year and month followed by four zeros, which
        /// DajNrZamowNumer then raises by one.
        /// </summary>
        public static int DajOstatniNrWMies(int pRok, int pMies)
        {
            int rok = pRok;
            // Years above 1000 are cut to their third and fourth digits, so 2024 becomes "24" and
            // then 24. A year of 1000 or less keeps its full value, so the seed for year 1 and
            // month 5 is (1*100+5)*10000 = 1050000.
            if (rok > 1000) rok = int.Parse(rok.ToString().Substring(2, 2));
            int nrzam = 0;
            try
            {
                // The SQL filter uses the full pRok, not the shortened rok, so the year in the
                // query and the yy in the seed come from the same input in different forms.
                nrzam = baza.PolDajInt("select max(NrZamowNumer) from CRMZamow where year(DataZamow)=@0 and month(DataZamow)=@1", new object[] { pRok, System.Data.DbType.Int32, 32, pMies, System.Data.DbType.Int32, 32 });
            }
            catch
            {      //chyba nie ma zadnych zamowien o takim numerze w miesiacu
            }
            // Any exception from the query leaves nrzam at 0, which leads to the seed just as an
            // empty month does. Example: pRok 2024 and pMies 3 give (24*100+3)*10000 = 24030000.
            if (nrzam == 0)
                return (rok * 100 + pMies) * 10000;
            return nrzam;
        }

        /// <summary>
        /// Must run before any query or write method, since each of them goes through the static
        /// baza.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            CRMZamow.baza = baza1;
        }
        /// <summary>
        /// Sets the permissions object whose Login is recorded as the operator on insert and
        /// update, and that Usun also copies into the object.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            CRMZamow.upr = upr1;
        }

        /// <summary>
        /// Copies each argument into the matching field exactly as given and does not touch the
        /// database. A null argument replaces the field's initializer, so a null opis stays null
        /// and Dopisz then sends DBNull for it.
        /// </summary>
        public CRMZamow(Nullable<int> idZamow, Nullable<int> nrZamowNumer, string nrZamowKth, string sySlow, string syKth, string kthIdMedia, string kthIdMediaTel, string opis, Nullable<DateTime> dataZamow, Nullable<DateTime> terminZamow, string odbiorcaSySlow, string odbiorcaSyKth, Nullable<char> odbiorcaTypKth, string odbiorcaSyKraj, string odbiorcaNaSkrKth, string odbiorcaNaKth1, string odbiorcaNaKth2, string odbiorcaNaKth3, string odbiorcaNaKth4, string odbiorcaNaKth5, string odbiorcaNaKth6, string odbiorcaKodPoczt, string odbiorcaPoczta, string odbiorcaMiejscowosc, string odbiorcaUlica, string odbiorcaNrDomu, string odbiorcaNrLokalu, string odbiorcaNIP, string odbiorcaTel, string zlecil, string realizuje, Nullable<bool> zakonczona, Nullable<int> okresO, string zakladRealiz, string syJezyka, string oper, Nullable<DateTime> dataCzas)
        {
            this.idZamow = idZamow;
            this.nrZamowNumer = nrZamowNumer;
            this.nrZamowKth = nrZamowKth;
            this.sySlow = sySlow;
            this.syKth = syKth;
            this.kthIdMedia = kthIdMedia;
            this.kthIdMediaTel = kthIdMediaTel;
            this.opis = opis;
            this.dataZamow = dataZamow;
            this.terminZamow = terminZamow;
            this.odbiorcaSySlow = odbiorcaSySlow;
            this.odbiorcaSyKth = odbiorcaSyKth;
            this.odbiorcaTypKth = odbiorcaTypKth;
            this.odbiorcaSyKraj = odbiorcaSyKraj;
            this.odbiorcaNaSkrKth = odbiorcaNaSkrKth;
            this.odbiorcaNaKth1 = odbiorcaNaKth1;
            this.odbiorcaNaKth2 = odbiorcaNaKth2;
            this.odbiorcaNaKth3 = odbiorcaNaKth3;
            this.odbiorcaNaKth4 = odbiorcaNaKth4;
            this.odbiorcaNaKth5 = odbiorcaNaKth5;
            this.odbiorcaNaKth6 = odbiorcaNaKth6;
            this.odbiorcaKodPoczt = odbiorcaKodPoczt;
            this.odbiorcaPoczta = odbiorcaPoczta;
            this.odbiorcaMiejscowosc = odbiorcaMiejscowosc;
            this.odbiorcaUlica = odbiorcaUlica;
            this.odbiorcaNrDomu = odbiorcaNrDomu;
            this.odbiorcaNrLokalu = odbiorcaNrLokalu;
            this.odbiorcaNIP = odbiorcaNIP;
            this.odbiorcaTel = odbiorcaTel;
            this.zlecil = zlecil;
            this.realizuje = realizuje;
            this.zakonczona = zakonczona;
            this.okresO = okresO;
            this.zakladRealiz = zakladRealiz;
            this.syJezyka = syJezyka;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Leaves every field at its initializer: idZamow 0, empty strings for most text fields,
        /// and null for sySlow, syKth, kthIdMedia, kthIdMediaTel, terminZamow, okresO and
        /// zakladRealiz. DataRow2CRMZamow starts from this state.
        /// </summary>
        public CRMZamow()
        {
        }

        /// <summary>
        /// Loads every row of CRMZamow, using the explicit column list, into table CRMZamow of ds
        /// and returns ds. There is no filter, so the whole table is read.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select idZamow, nrZamowNumer, nrZamowKth, sySlow, syKth, kthIdMedia, kthIdMediaTel, opis, dataZamow, terminZamow, odbiorcaSySlow, odbiorcaSyKth, odbiorcaTypKth, odbiorcaSyKraj, odbiorcaNaSkrKth, odbiorcaNaKth1, odbiorcaNaKth2, odbiorcaNaKth3, odbiorcaNaKth4, odbiorcaNaKth5, odbiorcaNaKth6, odbiorcaKodPoczt, odbiorcaPoczta, odbiorcaMiejscowosc, odbiorcaUlica, odbiorcaNrDomu, odbiorcaNrLokalu, odbiorcaNIP, odbiorcaTel, zlecil, realizuje, zakonczona, okresO, zakladRealiz, syJezyka, oper, dataCzas from CRMZamow", "CRMZamow", ds);
            // The column is selected as idZamow but looked up as IdZamow. DataColumnCollection's
            // name lookup falls back to a case-insensitive match, so the key lands on that column.
            ds.Tables["CRMZamow"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZamow"].Columns["IdZamow"] };
            return ds;
        }

        /// <summary>
        /// Returns the object for one IdZamow, or null when no row matches. That includes a null
        /// idZamow, which is sent as DBNull.
        /// </summary>
        public static CRMZamow DajObiekt(Nullable<int> idZamow)
        {
            // The size in an integer triple is 4 for an Int32 value and 1 for DBNull; every
            // integer parameter in this class uses the same convention.
            DataTable dt = baza.PolDajDT_DA("select idZamow, nrZamowNumer, nrZamowKth, sySlow, syKth, kthIdMedia, kthIdMediaTel, opis, dataZamow, terminZamow, odbiorcaSySlow, odbiorcaSyKth, odbiorcaTypKth, odbiorcaSyKraj, odbiorcaNaSkrKth, odbiorcaNaKth1, odbiorcaNaKth2, odbiorcaNaKth3, odbiorcaNaKth4, odbiorcaNaKth5, odbiorcaNaKth6, odbiorcaKodPoczt, odbiorcaPoczta, odbiorcaMiejscowosc, odbiorcaUlica, odbiorcaNrDomu, odbiorcaNrLokalu, odbiorcaNIP, odbiorcaTel, zlecil, realizuje, zakonczona, okresO, zakladRealiz, syJezyka, oper, dataCzas from CRMZamow where IdZamow=@0", new object[] { (!(idZamow.HasValue)) ? (object)DBNull.Value : (object)idZamow, System.Data.DbType.Int32, (!(idZamow.HasValue)) ? 1 : 4 });
            CRMZamow crmZamow = null;
            if (dt.Rows.Count > 0)
            {
                // Only the first returned row is used. Conversion errors in single fields are
                // absorbed inside DataRow2CRMZamow rather than surfacing here.
                crmZamow = CRMZamow.DataRow2CRMZamow(dt.Rows[0]);
            }
            return crmZamow;
        }

        /// <summary>
        /// True when at least one row has this IdZamow. A null id is sent as DBNull and counts no
        /// rows.
        /// </summary>
        public static bool CzyIstnieje(Nullable<int> idZamow)
        {
            return baza.PolDajInt("select count(*) from CRMZamow where IdZamow=@0", new object[] { (!(idZamow.HasValue)) ? (object)DBNull.Value : (object)idZamow, System.Data.DbType.Int32, (!(idZamow.HasValue)) ? 1 : 4 }) > 0;
        }

        /// <summary>
        /// Inserts the object as a new row and stores the identity the database returns into
        /// idZamow. A second call on the same object therefore inserts another row rather than
        /// updating. Parameters are built from the fields as they are at call time; Oper comes from
        /// upr.Login and DataCzas from the server clock. Returns true once PolDajInt returns.
        /// </summary>
        public bool Dopisz()
        {
            // thisCRMZamow is simply this, and the local baza holds the same reference as the
            // static field.
            CRMZamow thisCRMZamow = this;
            DostepBd baza = CRMZamow.baza;
            // 35 placeholders, @0 to @34, plus GetDate() for DataCzas. IdZamow is absent from the
            // column list, so the database supplies it. The trailing SELECT @@IDENTITY makes the
            // batch return the last identity value generated in the session, which is read back as
            // an int.
            string polecenie = @"insert into CRMZamow(NrZamowNumer, NrZamowKth, SySlow, SyKth, KthIdMedia, KthIdMediaTel, Opis, DataZamow, TerminZamow, OdbiorcaSySlow, OdbiorcaSyKth, OdbiorcaTypKth, OdbiorcaSyKraj, OdbiorcaNaSkrKth, OdbiorcaNaKth1, OdbiorcaNaKth2, OdbiorcaNaKth3, OdbiorcaNaKth4, OdbiorcaNaKth5, OdbiorcaNaKth6, OdbiorcaKodPoczt, OdbiorcaPoczta, OdbiorcaMiejscowosc, OdbiorcaUlica, OdbiorcaNrDomu, OdbiorcaNrLokalu, OdbiorcaNIP, OdbiorcaTel, Zlecil, Realizuje, Zakonczona, OkresO, ZakladRealiz, SyJezyka, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, GetDate()); SELECT @@IDENTITY";
            // Placeholder k uses slots 3k, 3k+1 and 3k+2 for value, DbType and size, so 35
            // placeholders need 105 slots. A new column needs its placeholder and three slots at
            // the same position, or every later parameter shifts.
            object[] objArray = new object[105];
            int num = 0;
            object obj;
            // nrZamowNumer is Nullable<int>, so comparing it with null tests HasValue. A value is
            // sent with size 4; DBNull with size 1.
            if (nrZamowNumer == null)
                obj = ((object)DBNull.Value);
            else
                obj = ((object)nrZamowNumer);
            objArray[num] = obj;
            objArray[1] = ((object)System.Data.DbType.Int32);
            objArray[2] = ((object)(nrZamowNumer == null ? 1 : 4));
            int index1 = 3;
            object obj2;
            // Each text parameter follows this pattern: DBNull with size 1 for null, otherwise the
            // string with its own Length. An empty string is sent as "" with size 0, not as
            // DBNull, so fields initialised to "" are stored as empty strings.
            if (nrZamowKth == null)
            {
                obj2 = ((object)DBNull.Value);
            }
            else
            {
                obj2 = ((object)nrZamowKth);
            }
            objArray[index1] = obj2;
            objArray[4] = ((object)System.Data.DbType.AnsiString);
            objArray[5] = ((object)(nrZamowKth == null ? 1 : nrZamowKth.Length));
            int index2 = 6;
            object obj3;
            if (sySlow == null)
            {
                obj3 = ((object)DBNull.Value);
            }
            else
            {
                obj3 = ((object)sySlow);
            }
            objArray[index2] = obj3;
            objArray[7] = ((object)System.Data.DbType.AnsiString);
            objArray[8] = ((object)(sySlow == null ? 1 : sySlow.Length));
            int index3 = 9;
            object obj4;
            if (syKth == null)
            {
                obj4 = ((object)DBNull.Value);
            }
            else
            {
                obj4 = ((object)syKth);
            }
            objArray[index3] = obj4;
            objArray[10] = ((object)System.Data.DbType.AnsiString);
            objArray[11] = ((object)(syKth == null ? 1 : syKth.Length));
            int index4 = 12;
            object obj5;
            if (kthIdMedia == null)
            {
                obj5 = ((object)DBNull.Value);
            }
            else
            {
                obj5 = ((object)kthIdMedia);
            }
            objArray[index4] = obj5;
            objArray[13] = ((object)System.Data.DbType.AnsiString);
            objArray[14] = ((object)(kthIdMedia == null ? 1 : kthIdMedia.Length));
            int index5 = 15;
            object obj6;
            if (kthIdMediaTel == null)
            {
                obj6 = ((object)DBNull.Value);
            }
            else
            {
                obj6 = ((object)kthIdMediaTel);
            }
            objArray[index5] = obj6;
            objArray[16] = ((object)System.Data.DbType.AnsiString);
            objArray[17] = ((object)(kthIdMediaTel == null ? 1 : kthIdMediaTel.Length));
            int index6 = 18;
            object obj7;
            if (opis == null)
            {
                obj7 = ((object)DBNull.Value);
            }
            else
            {
                obj7 = ((object)opis);
            }
            objArray[index6] = obj7;
            objArray[19] = ((object)System.Data.DbType.AnsiString);
            objArray[20] = ((object)(opis == null ? 1 : opis.Length));
            // Dates go as DbType.DateTime with size 4 for a value and 1 for DBNull. A dataZamow
            // left at its DateTime.MinValue default has a value, so that date is sent rather than
            // DBNull.
            objArray[21] = ((object)(!(dataZamow.HasValue) ? (object)DBNull.Value : (object)dataZamow));
            objArray[22] = ((object)System.Data.DbType.DateTime);
            objArray[23] = ((object)(!(dataZamow.HasValue) ? 1 : 4));
            // terminZamow has no initializer, so on a fresh object it goes as DBNull.
            objArray[24] = ((object)(!(terminZamow.HasValue) ? (object)DBNull.Value : (object)terminZamow));
            objArray[25] = ((object)System.Data.DbType.DateTime);
            objArray[26] = ((object)(!(terminZamow.HasValue) ? 1 : 4));
            int index7 = 27;
            object obj8;
            if (odbiorcaSySlow == null)
            {
                obj8 = ((object)DBNull.Value);
            }
            else
            {
                obj8 = ((object)odbiorcaSySlow);
            }
            objArray[index7] = obj8;
            objArray[28] = ((object)System.Data.DbType.AnsiString);
            objArray[29] = ((object)(odbiorcaSySlow == null ? 1 : odbiorcaSySlow.Length));
            int index8 = 30;
            object obj9;
            if (odbiorcaSyKth == null)
            {
                obj9 = ((object)DBNull.Value);
            }
            else
            {
                obj9 = ((object)odbiorcaSyKth);
            }
            objArray[index8] = obj9;
            objArray[31] = ((object)System.Data.DbType.AnsiString);
            objArray[32] = ((object)(odbiorcaSyKth == null ? 1 : odbiorcaSyKth.Length));
            // The nullable char goes as StringFixedLength with size 1 in both branches. The
            // default '\0' has a value, so that character is sent rather than DBNull.
            objArray[33] = ((object)(!(odbiorcaTypKth.HasValue) ? (object)DBNull.Value : (object)odbiorcaTypKth));
            objArray[34] = ((object)System.Data.DbType.StringFixedLength);
            objArray[35] = ((object)(!(odbiorcaTypKth.HasValue) ? 1 : 1));
            int index9 = 36;
            object obj10;
            if (odbiorcaSyKraj == null)
            {
                obj10 = ((object)DBNull.Value);
            }
            else
            {
                obj10 = ((object)odbiorcaSyKraj);
            }
            objArray[index9] = obj10;
            objArray[37] = ((object)System.Data.DbType.AnsiString);
            objArray[38] = ((object)(odbiorcaSyKraj == null ? 1 : odbiorcaSyKraj.Length));
            int index10 = 39;
            object obj11;
            if (odbiorcaNaSkrKth == null)
            {
                obj11 = ((object)DBNull.Value);
            }
            else
            {
                obj11 = ((object)odbiorcaNaSkrKth);
            }
            objArray[index10] = obj11;
            objArray[40] = ((object)System.Data.DbType.AnsiString);
            objArray[41] = ((object)(odbiorcaNaSkrKth == null ? 1 : odbiorcaNaSkrKth.Length));
            int index11 = 42;
            object obj12;
            if (odbiorcaNaKth1 == null)
            {
                obj12 = ((object)DBNull.Value);
            }
            else
            {
                obj12 = ((object)odbiorcaNaKth1);
            }
            objArray[index11] = obj12;
            objArray[43] = ((object)System.Data.DbType.AnsiString);
            objArray[44] = ((object)(odbiorcaNaKth1 == null ? 1 : odbiorcaNaKth1.Length));
            int index12 = 45;
            object obj13;
            if (odbiorcaNaKth2 == null)
            {
                obj13 = ((object)DBNull.Value);
            }
            else
            {
                obj13 = ((object)odbiorcaNaKth2);
            }
            objArray[index12] = obj13;
            objArray[46] = ((object)System.Data.DbType.AnsiString);
            objArray[47] = ((object)(odbiorcaNaKth2 == null ? 1 : odbiorcaNaKth2.Length));
            int index13 = 48;
            object obj14;
            if (odbiorcaNaKth3 == null)
            {
                obj14 = ((object)DBNull.Value);
            }
            else
            {
                obj14 = ((object)odbiorcaNaKth3);
            }
            objArray[index13] = obj14;
            objArray[49] = ((object)System.Data.DbType.AnsiString);
            objArray[50] = ((object)(odbiorcaNaKth3 == null ? 1 : odbiorcaNaKth3.Length));
            int index14 = 51;
            object obj15;
            if (odbiorcaNaKth4 == null)
            {
                obj15 = ((object)DBNull.Value);
            }
            else
            {
                obj15 = ((object)odbiorcaNaKth4);
            }
            objArray[index14] = obj15;
            objArray[52] = ((object)System.Data.DbType.AnsiString);
            objArray[53] = ((object)(odbiorcaNaKth4 == null ? 1 : odbiorcaNaKth4.Length));
            int index15 = 54;
            object obj16;
            if (odbiorcaNaKth5 == null)
            {
                obj16 = ((object)DBNull.Value);
            }
            else
            {
                obj16 = ((object)odbiorcaNaKth5);
            }
            objArray[index15] = obj16;
            objArray[55] = ((object)System.Data.DbType.AnsiString);
            objArray[56] = ((object)(odbiorcaNaKth5 == null ? 1 : odbiorcaNaKth5.Length));
            int index16 = 57;
            object obj17;
            if (odbiorcaNaKth6 == null)
            {
                obj17 = ((object)DBNull.Value);
            }
            else
            {
                obj17 = ((object)odbiorcaNaKth6);
            }
            objArray[index16] = obj17;
            objArray[58] = ((object)System.Data.DbType.AnsiString);
            objArray[59] = ((object)(odbiorcaNaKth6 == null ? 1 : odbiorcaNaKth6.Length));
            int index17 = 60;
            object obj18;
            if (odbiorcaKodPoczt == null)
            {
                obj18 = ((object)DBNull.Value);
            }
            else
            {
                obj18 = ((object)odbiorcaKodPoczt);
            }
            objArray[index17] = obj18;
            objArray[61] = ((object)System.Data.DbType.AnsiString);
            objArray[62] = ((object)(odbiorcaKodPoczt == null ? 1 : odbiorcaKodPoczt.Length));
            int index18 = 63;
            object obj19;
            if (odbiorcaPoczta == null)
            {
                obj19 = ((object)DBNull.Value);
            }
            else
            {
                obj19 = ((object)odbiorcaPoczta);
            }
            objArray[index18] = obj19;
            objArray[64] = ((object)System.Data.DbType.AnsiString);
            objArray[65] = ((object)(odbiorcaPoczta == null ? 1 : odbiorcaPoczta.Length));
            int index19 = 66;
            object obj20;
            if (odbiorcaMiejscowosc == null)
            {
                obj20 = ((object)DBNull.Value);
            }
            else
            {
                obj20 = ((object)odbiorcaMiejscowosc);
            }
            objArray[index19] = obj20;
            objArray[67] = ((object)System.Data.DbType.AnsiString);
            objArray[68] = ((object)(odbiorcaMiejscowosc == null ? 1 : odbiorcaMiejscowosc.Length));
            int index20 = 69;
            object obj21;
            if (odbiorcaUlica == null)
            {
                obj21 = ((object)DBNull.Value);
            }
            else
            {
                obj21 = ((object)odbiorcaUlica);
            }
            objArray[index20] = obj21;
            objArray[70] = ((object)System.Data.DbType.AnsiString);
            objArray[71] = ((object)(odbiorcaUlica == null ? 1 : odbiorcaUlica.Length));
            int index21 = 72;
            object obj22;
            if (odbiorcaNrDomu == null)
            {
                obj22 = ((object)DBNull.Value);
            }
            else
            {
                obj22 = ((object)odbiorcaNrDomu);
            }
            objArray[index21] = obj22;
            objArray[73] = ((object)System.Data.DbType.AnsiString);
            objArray[74] = ((object)(odbiorcaNrDomu == null ? 1 : odbiorcaNrDomu.Length));
            int index22 = 75;
            object obj23;
            if (odbiorcaNrLokalu == null)
            {
                obj23 = ((object)DBNull.Value);
            }
            else
            {
                obj23 = ((object)odbiorcaNrLokalu);
            }
            objArray[index22] = obj23;
            objArray[76] = ((object)System.Data.DbType.AnsiString);
            objArray[77] = ((object)(odbiorcaNrLokalu == null ? 1 : odbiorcaNrLokalu.Length));
            int index23 = 78;
            object obj24;
            if (odbiorcaNIP == null)
            {
                obj24 = ((object)DBNull.Value);
            }
            else
            {
                obj24 = ((object)odbiorcaNIP);
            }
            objArray[index23] = obj24;
            objArray[79] = ((object)System.Data.DbType.AnsiString);
            objArray[80] = ((object)(odbiorcaNIP == null ? 1 : odbiorcaNIP.Length));
            int index24 = 81;
            object obj25;
            if (odbiorcaTel == null)
            {
                obj25 = ((object)DBNull.Value);
            }
            else
            {
                obj25 = ((object)odbiorcaTel);
            }
            objArray[index24] = obj25;
            objArray[82] = ((object)System.Data.DbType.AnsiString);
            objArray[83] = ((object)(odbiorcaTel == null ? 1 : odbiorcaTel.Length));
            int index25 = 84;
            object obj26;
            if (zlecil == null)
            {
                obj26 = ((object)DBNull.Value);
            }
            else
            {
                obj26 = ((object)zlecil);
            }
            objArray[index25] = obj26;
            objArray[85] = ((object)System.Data.DbType.AnsiString);
            objArray[86] = ((object)(zlecil == null ? 1 : zlecil.Length));
            int index26 = 87;
            object obj27;
            if (realizuje == null)
            {
                obj27 = ((object)DBNull.Value);
            }
            else
            {
                obj27 = ((object)realizuje);
            }
            objArray[index26] = obj27;
            objArray[88] = ((object)System.Data.DbType.AnsiString);
            objArray[89] = ((object)(realizuje == null ? 1 : realizuje.Length));
            // zakonczona is sent as DbType.Boolean with size 1 in both branches; its default false
            // has a value, so it is never DBNull on a fresh object.
            objArray[90] = ((object)(!(zakonczona.HasValue) ? (object)DBNull.Value : (object)zakonczona));
            objArray[91] = ((object)System.Data.DbType.Boolean);
            objArray[92] = ((object)(!(zakonczona.HasValue) ? 1 : 1));
            // okresO is an int field but is sent as DbType.Int16, with size 2 for a value and 1
            // for DBNull.
            objArray[93] = ((object)(!(okresO.HasValue) ? (object)DBNull.Value : (object)okresO));
            objArray[94] = ((object)System.Data.DbType.Int16);
            objArray[95] = ((object)(!(okresO.HasValue) ? 1 : 2));
            int index27 = 96;
            object obj28;
            if (zakladRealiz == null)
            {
                obj28 = ((object)DBNull.Value);
            }
            else
            {
                obj28 = ((object)zakladRealiz);
            }
            objArray[index27] = obj28;
            objArray[97] = ((object)System.Data.DbType.AnsiString);
            objArray[98] = ((object)(zakladRealiz == null ? 1 : zakladRealiz.Length));
            int index28 = 99;
            object obj29;
            if (syJezyka == null)
            {
                obj29 = ((object)DBNull.Value);
            }
            else
            {
                obj29 = ((object)syJezyka);
            }
            objArray[index28] = obj29;
            objArray[100] = ((object)System.Data.DbType.AnsiString);
            objArray[101] = ((object)(syJezyka == null ? 1 : syJezyka.Length));
            // Placeholder @34 (Oper) takes upr.Login, not the oper field. A null upr or null Login
            // throws here, before anything is sent to the database.
            objArray[102] = ((object)upr.Login);
            objArray[103] = ((object)System.Data.DbType.AnsiString);
            objArray[104] = ((object)upr.Login.Length);
            object[] p = objArray;
            // The returned identity becomes the object's key, so from here on Modyfikuj and Usun
            // address the newly inserted row.
            thisCRMZamow.idZamow = new Nullable<int>(baza.PolDajInt(polecenie, p));
            return true;
        }

        /// <summary>
        /// Rewrites every column of the row whose IdZamow equals idZamow, using the current field
        /// values. Oper is stamped with upr.Login and DataCzas with GetDate(). Fields that are null
        /// become NULL in the row. Returns true after PolBezW returns, whether or not any row
        /// matched.
        /// </summary>
        public bool Modyfikuj()
        {
            DostepBd baza = CRMZamow.baza;
            // @0 to @34 match the column order of Dopisz, so slots 0 to 104 are built by the same
            // steps. Only @35, the key in the WHERE clause, is extra.
            string polecenie = @"update CRMZamow set NrZamowNumer=@0, NrZamowKth=@1, SySlow=@2, SyKth=@3, KthIdMedia=@4, KthIdMediaTel=@5, Opis=@6, DataZamow=@7, TerminZamow=@8, OdbiorcaSySlow=@9, OdbiorcaSyKth=@10, OdbiorcaTypKth=@11, OdbiorcaSyKraj=@12, OdbiorcaNaSkrKth=@13, OdbiorcaNaKth1=@14, OdbiorcaNaKth2=@15, OdbiorcaNaKth3=@16, OdbiorcaNaKth4=@17, OdbiorcaNaKth5=@18, OdbiorcaNaKth6=@19, OdbiorcaKodPoczt=@20, OdbiorcaPoczta=@21, OdbiorcaMiejscowosc=@22, OdbiorcaUlica=@23, OdbiorcaNrDomu=@24, OdbiorcaNrLokalu=@25, OdbiorcaNIP=@26, OdbiorcaTel=@27, Zlecil=@28, Realizuje=@29, Zakonczona=@30, OkresO=@31, ZakladRealiz=@32, SyJezyka=@33, Oper=@34, DataCzas=GetDate() where IdZamow=@35";
            // 36 placeholders times 3 slots gives 108. Slots 105 to 107 carry idZamow for the
            // WHERE clause.
            object[] objArray = new object[108];
            int num = 0;
            object obj;
            if (nrZamowNumer == null)
                obj = ((object)DBNull.Value);
            else
                obj = ((object)nrZamowNumer);
            objArray[num] = obj;
            objArray[1] = ((object)System.Data.DbType.Int32);
            objArray[2] = ((object)(nrZamowNumer == null ? 1 : 4));
            int index1 = 3;
            object obj2;
            if (nrZamowKth == null)
            {
                obj2 = ((object)DBNull.Value);
            }
            else
            {
                obj2 = ((object)nrZamowKth);
            }
            objArray[index1] = obj2;
            objArray[4] = ((object)System.Data.DbType.AnsiString);
            objArray[5] = ((object)(nrZamowKth == null ? 1 : nrZamowKth.Length));
            int index2 = 6;
            object obj3;
            if (sySlow == null)
            {
                obj3 = ((object)DBNull.Value);
            }
            else
            {
                obj3 = ((object)sySlow);
            }
            objArray[index2] = obj3;
            objArray[7] = ((object)System.Data.DbType.AnsiString);
            objArray[8] = ((object)(sySlow == null ? 1 : sySlow.Length));
            int index3 = 9;
            object obj4;
            if (syKth == null)
            {
                obj4 = ((object)DBNull.Value);
            }
            else
            {
                obj4 = ((object)syKth);
            }
            objArray[index3] = obj4;
            objArray[10] = ((object)System.Data.DbType.AnsiString);
            objArray[11] = ((object)(syKth == null ? 1 : syKth.Length));
            int index4 = 12;
            object obj5;
            if (kthIdMedia == null)
            {
                obj5 = ((object)DBNull.Value);
            }
            else
            {
                obj5 = ((object)kthIdMedia);
            }
            objArray[index4] = obj5;
            objArray[13] = ((object)System.Data.DbType.AnsiString);
            objArray[14] = ((object)(kthIdMedia == null ? 1 : kthIdMedia.Length));
            int index5 = 15;
            object obj6;
            if (kthIdMediaTel == null)
            {
                obj6 = ((object)DBNull.Value);
            }
            else
            {
                obj6 = ((object)kthIdMediaTel);
            }
            objArray[index5] = obj6;
            objArray[16] = ((object)System.Data.DbType.AnsiString);
            objArray[17] = ((object)(kthIdMediaTel == null ? 1 : kthIdMediaTel.Length));
            int index6 = 18;
            object obj7;
            if (opis == null)
            {
                obj7 = ((object)DBNull.Value);
            }
            else
            {
                obj7 = ((object)opis);
            }
            objArray[index6] = obj7;
            objArray[19] = ((object)System.Data.DbType.AnsiString);
            objArray[20] = ((object)(opis == null ? 1 : opis.Length));
            objArray[21] = ((object)(!(dataZamow.HasValue) ? (object)DBNull.Value : (object)dataZamow));
            objArray[22] = ((object)System.Data.DbType.DateTime);
            objArray[23] = ((object)(!(dataZamow.HasValue) ? 1 : 4));
            objArray[24] = ((object)(!(terminZamow.HasValue) ? (object)DBNull.Value : (object)terminZamow));
            objArray[25] = ((object)System.Data.DbType.DateTime);
            objArray[26] = ((object)(!(terminZamow.HasValue) ? 1 : 4));
            int index7 = 27;
            object obj8;
            if (odbiorcaSySlow == null)
            {
                obj8 = ((object)DBNull.Value);
            }
            else
            {
                obj8 = ((object)odbiorcaSySlow);
            }
            objArray[index7] = obj8;
            objArray[28] = ((object)System.Data.DbType.AnsiString);
            objArray[29] = ((object)(odbiorcaSySlow == null ? 1 : odbiorcaSySlow.Length));
            int index8 = 30;
            object obj9;
            if (odbiorcaSyKth == null)
            {
                obj9 = ((object)DBNull.Value);
            }
            else
            {
                obj9 = ((object)odbiorcaSyKth);
            }
            objArray[index8] = obj9;
            objArray[31] = ((object)System.Data.DbType.AnsiString);
            objArray[32] = ((object)(odbiorcaSyKth == null ? 1 : odbiorcaSyKth.Length));
            objArray[33] = ((object)(!(odbiorcaTypKth.HasValue) ? (object)DBNull.Value : (object)odbiorcaTypKth));
            objArray[34] = ((object)System.Data.DbType.StringFixedLength);
            objArray[35] = ((object)(!(odbiorcaTypKth.HasValue) ? 1 : 1));
            int index9 = 36;
            object obj10;
            if (odbiorcaSyKraj == null)
            {
                obj10 = ((object)DBNull.Value);
            }
            else
            {
                obj10 = ((object)odbiorcaSyKraj);
            }
            objArray[index9] = obj10;
            objArray[37] = ((object)System.Data.DbType.AnsiString);
            objArray[38] = ((object)(odbiorcaSyKraj == null ? 1 : odbiorcaSyKraj.Length));
            int index10 = 39;
            object obj11;
            if (odbiorcaNaSkrKth == null)
            {
                obj11 = ((object)DBNull.Value);
            }
            else
            {
                obj11 = ((object)odbiorcaNaSkrKth);
            }
            objArray[index10] = obj11;
            objArray[40] = ((object)System.Data.DbType.AnsiString);
            objArray[41] = ((object)(odbiorcaNaSkrKth == null ? 1 : odbiorcaNaSkrKth.Length));
            int index11 = 42;
            object obj12;
            if (odbiorcaNaKth1 == null)
            {
                obj12 = ((object)DBNull.Value);
            }
            else
            {
                obj12 = ((object)odbiorcaNaKth1);
            }
            objArray[index11] = obj12;
            objArray[43] = ((object)System.Data.DbType.AnsiString);
            objArray[44] = ((object)(odbiorcaNaKth1 == null ? 1 : odbiorcaNaKth1.Length));
            int index12 = 45;
            object obj13;
            if (odbiorcaNaKth2 == null)
            {
                obj13 = ((object)DBNull.Value);
            }
            else
            {
                obj13 = ((object)odbiorcaNaKth2);
            }
            objArray[index12] = obj13;
            objArray[46] = ((object)System.Data.DbType.AnsiString);
            objArray[47] = ((object)(odbiorcaNaKth2 == null ? 1 : odbiorcaNaKth2.Length));
            int index13 = 48;
            object obj14;
            if (odbiorcaNaKth3 == null)
            {
                obj14 = ((object)DBNull.Value);
            }
            else
            {
                obj14 = ((object)odbiorcaNaKth3);
            }
            objArray[index13] = obj14;
            objArray[49] = ((object)System.Data.DbType.AnsiString);
            objArray[50] = ((object)(odbiorcaNaKth3 == null ? 1 : odbiorcaNaKth3.Length));
            int index14 = 51;
            object obj15;
            if (odbiorcaNaKth4 == null)
            {
                obj15 = ((object)DBNull.Value);
            }
            else
            {
                obj15 = ((object)odbiorcaNaKth4);
            }
            objArray[index14] = obj15;
            objArray[52] = ((object)System.Data.DbType.AnsiString);
            objArray[53] = ((object)(odbiorcaNaKth4 == null ? 1 : odbiorcaNaKth4.Length));
            int index15 = 54;
            object obj16;
            if (odbiorcaNaKth5 == null)
            {
                obj16 = ((object)DBNull.Value);
            }
            else
            {
                obj16 = ((object)odbiorcaNaKth5);
            }
            objArray[index15] = obj16;
            objArray[55] = ((object)System.Data.DbType.AnsiString);
            objArray[56] = ((object)(odbiorcaNaKth5 == null ? 1 : odbiorcaNaKth5.Length));
            int index16 = 57;
            object obj17;
            if (odbiorcaNaKth6 == null)
            {
                obj17 = ((object)DBNull.Value);
            }
            else
            {
                obj17 = ((object)odbiorcaNaKth6);
            }
            objArray[index16] = obj17;
            objArray[58] = ((object)System.Data.DbType.AnsiString);
            objArray[59] = ((object)(odbiorcaNaKth6 == null ? 1 : odbiorcaNaKth6.Length));
            int index17 = 60;
            object obj18;
            if (odbiorcaKodPoczt == null)
            {
                obj18 = ((object)DBNull.Value);
            }
            else
            {
                obj18 = ((object)odbiorcaKodPoczt);
            }
            objArray[index17] = obj18;
            objArray[61] = ((object)System.Data.DbType.AnsiString);
            objArray[62] = ((object)(odbiorcaKodPoczt == null ? 1 : odbiorcaKodPoczt.Length));
            int index18 = 63;
            object obj19;
            if (odbiorcaPoczta == null)
            {
                obj19 = ((object)DBNull.Value);
            }
            else
            {
                obj19 = ((object)odbiorcaPoczta);
            }
            objArray[index18] = obj19;
            objArray[64] = ((object)System.Data.DbType.AnsiString);
            objArray[65] = ((object)(odbiorcaPoczta == null ? 1 : odbiorcaPoczta.Length));
            int index19 = 66;
            object obj20;
            if (odbiorcaMiejscowosc == null)
            {
                obj20 = ((object)DBNull.Value);
            }
            else
            {
                obj20 = ((object)odbiorcaMiejscowosc);
            }
            objArray[index19] = obj20;
            objArray[67] = ((object)System.Data.DbType.AnsiString);
            objArray[68] = ((object)(odbiorcaMiejscowosc == null ? 1 : odbiorcaMiejscowosc.Length));
            int index20 = 69;
            object obj21;
            if (odbiorcaUlica == null)
            {
                obj21 = ((object)DBNull.Value);
            }
            else
            {
                obj21 = ((object)odbiorcaUlica);
            }
            objArray[index20] = obj21;
            objArray[70] = ((object)System.Data.DbType.AnsiString);
            objArray[71] = ((object)(odbiorcaUlica == null ? 1 : odbiorcaUlica.Length));
            int index21 = 72;
            object obj22;
            if (odbiorcaNrDomu == null)
            {
                obj22 = ((object)DBNull.Value);
            }
            else
            {
                obj22 = ((object)odbiorcaNrDomu);
            }
            objArray[index21] = obj22;
            objArray[73] = ((object)System.Data.DbType.AnsiString);
            objArray[74] = ((object)(odbiorcaNrDomu == null ? 1 : odbiorcaNrDomu.Length));
            int index22 = 75;
            object obj23;
            if (odbiorcaNrLokalu == null)
            {
                obj23 = ((object)DBNull.Value);
            }
            else
            {
                obj23 = ((object)odbiorcaNrLokalu);
            }
            objArray[index22] = obj23;
            objArray[76] = ((object)System.Data.DbType.AnsiString);
            objArray[77] = ((object)(odbiorcaNrLokalu == null ? 1 : odbiorcaNrLokalu.Length));
            int index23 = 78;
            object obj24;
            if (odbiorcaNIP == null)
            {
                obj24 = ((object)DBNull.Value);
            }
            else
            {
                obj24 = ((object)odbiorcaNIP);
            }
            objArray[index23] = obj24;
            objArray[79] = ((object)System.Data.DbType.AnsiString);
            objArray[80] = ((object)(odbiorcaNIP == null ? 1 : odbiorcaNIP.Length));
            int index24 = 81;
            object obj25;
            if (odbiorcaTel == null)
            {
                obj25 = ((object)DBNull.Value);
            }
            else
            {
                obj25 = ((object)odbiorcaTel);
            }
            objArray[index24] = obj25;
            objArray[82] = ((object)System.Data.DbType.AnsiString);
            objArray[83] = ((object)(odbiorcaTel == null ? 1 : odbiorcaTel.Length));
            int index25 = 84;
            object obj26;
            if (zlecil == null)
            {
                obj26 = ((object)DBNull.Value);
            }
            else
            {
                obj26 = ((object)zlecil);
            }
            objArray[index25] = obj26;
            objArray[85] = ((object)System.Data.DbType.AnsiString);
            objArray[86] = ((object)(zlecil == null ? 1 : zlecil.Length));
            int index26 = 87;
            object obj27;
            if (realizuje == null)
            {
                obj27 = ((object)DBNull.Value);
            }
            else
            {
                obj27 = ((object)realizuje);
            }
            objArray[index26] = obj27;
            objArray[88] = ((object)System.Data.DbType.AnsiString);
            objArray[89] = ((object)(realizuje == null ? 1 : realizuje.Length));
            objArray[90] = ((object)(!(zakonczona.HasValue) ? (object)DBNull.Value : (object)zakonczona));
            objArray[91] = ((object)System.Data.DbType.Boolean);
            objArray[92] = ((object)(!(zakonczona.HasValue) ? 1 : 1));
            objArray[93] = ((object)(!(okresO.HasValue) ? (object)DBNull.Value : (object)okresO));
            objArray[94] = ((object)System.Data.DbType.Int16);
            objArray[95] = ((object)(!(okresO.HasValue) ? 1 : 2));
            int index27 = 96;
            object obj28;
            if (zakladRealiz == null)
            {
                obj28 = ((object)DBNull.Value);
            }
            else
            {
                obj28 = ((object)zakladRealiz);
            }
            objArray[index27] = obj28;
            objArray[97] = ((object)System.Data.DbType.AnsiString);
            objArray[98] = ((object)(zakladRealiz == null ? 1 : zakladRealiz.Length));
            int index28 = 99;
            object obj29;
            if (syJezyka == null)
            {
                obj29 = ((object)DBNull.Value);
            }
            else
            {
                obj29 = ((object)syJezyka);
            }
            objArray[index28] = obj29;
            objArray[100] = ((object)System.Data.DbType.AnsiString);
            objArray[101] = ((object)(syJezyka == null ? 1 : syJezyka.Length));
            objArray[102] = ((object)upr.Login);
            objArray[103] = ((object)System.Data.DbType.AnsiString);
            objArray[104] = ((object)upr.Login.Length);
            // A null idZamow becomes DBNull, and IdZamow=NULL updates no row.
            objArray[105] = ((object)(!(idZamow.HasValue) ? (object)DBNull.Value : (object)idZamow));
            objArray[106] = ((object)System.Data.DbType.Int32);
            objArray[107] = ((object)(!(idZamow.HasValue) ? 1 : 4));
            object[] p = objArray;
            // PolBezW is called for its effect only; nothing it returns is used, and the method
            // reports true afterwards.
            baza.PolBezW(polecenie, p);
            return true;
        }

        /// <summary>
        /// Deletes this object's row after first rewriting it through Modyfikuj, so in the moment
        /// before the delete the row carries the current login and server time. Both statements run
        /// on the connection and transaction opened here. Returns true on success; on failure the
        /// exception is rethrown after any rollback this call owns.
        /// </summary>
        public bool Usun()
        {
            CRMZamow.baza.OtworzPolaczenie();
            // flaga decides who finishes the work. Commit, rollback and closing the connection
            // happen here only when OtworzTransakcje returned true; otherwise this method leaves
            // the transaction and connection as they are. OtworzPolaczenie runs in every case.
            bool flaga = CRMZamow.baza.OtworzTransakcje();
            // These two assignments change only the in-memory object. Modyfikuj sends upr.Login
            // and GetDate() to the database, not these fields.
            oper = CRMZamow.upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update has to come before the delete: once the row is gone, the update would
                // match nothing.
                Modyfikuj();
                // The same key rule as Modyfikuj applies: a null idZamow deletes nothing and
                // raises no error at this point.
                CRMZamow.baza.PolBezW("delete from CRMZamow where IdZamow=@0 ", new object[] { (!(idZamow.HasValue)) ? (object)DBNull.Value : (object)idZamow, System.Data.DbType.Int32, (!(idZamow.HasValue)) ? 1 : 4 });
                if (flaga)
                {
                    // true commits both the update and the delete together, then the connection
                    // opened above is closed.
                    CRMZamow.baza.ZamknijTransakcje(true);
                    CRMZamow.baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any exception, the transaction is rolled back through
                // ZamknijTransakcje(false) and the connection closed, but only if this call opened
                // the transaction. The exception is then rethrown so the caller sees the failure.
                if (flaga)
                {
                    CRMZamow.baza.ZamknijTransakcje(false);
                    CRMZamow.baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from one DataRow, field by field. Each field has its own try, so a
        /// missing column or a value that fails to parse leaves that field at its constructor
        /// default while the rest are still filled. A DBNull value sets the field to null,
        /// replacing defaults such as "" or 0. Column lookups tolerate the lower-case names
        /// selected by DajWszystko and DajObiekt.
        /// </summary>
        public static CRMZamow DataRow2CRMZamow(DataRow dr)
        {
            // A null dr does not reach the outer catch: each dr.IsNull call throws inside its own
            // try, so the result is an object holding only default values. The outer catch covers
            // failures outside the per-field blocks.
            try
            {
                CRMZamow crmZamow = new CRMZamow();
                try
                {
                    // Integers go through ToString and int.Parse, so a value outside the Int32
                    // range throws and leaves the default 0.
                    crmZamow.idZamow = !dr.IsNull("IdZamow") ? (Nullable<int>)int.Parse(dr["IdZamow"].ToString()) : new Nullable<int>();
                }
                catch
                {
                }
                try
                {
                    crmZamow.nrZamowNumer = !dr.IsNull("NrZamowNumer") ? (Nullable<int>)int.Parse(dr["NrZamowNumer"].ToString()) : new Nullable<int>();
                }
                catch
                {
                }
                try
                {
                    // Text fields take ToString of whatever the column holds, so a numeric column
                    // would arrive as its culture-formatted text.
                    crmZamow.nrZamowKth = dr.IsNull("NrZamowKth") ? (string)null : dr["NrZamowKth"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.sySlow = dr.IsNull("SySlow") ? (string)null : dr["SySlow"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.syKth = dr.IsNull("SyKth") ? (string)null : dr["SyKth"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.kthIdMedia = dr.IsNull("KthIdMedia") ? (string)null : dr["KthIdMedia"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.kthIdMediaTel = dr.IsNull("KthIdMediaTel") ? (string)null : dr["KthIdMediaTel"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.opis = dr.IsNull("Opis") ? (string)null : dr["Opis"].ToString();
                }
                catch
                {
                }
                try
                {
                    // Dates make a round trip through text. ToString and DateTime.Parse both use
                    // the current culture, and the default format drops milliseconds, so the field
                    // loses sub-second precision. If parsing fails, dataZamow stays at
                    // DateTime.MinValue.
                    crmZamow.dataZamow = dr.IsNull("DataZamow") ? (Nullable<DateTime>)null : (Nullable<DateTime>)DateTime.Parse(dr["DataZamow"].ToString());
                }
                catch
                {
                }
                try
                {
                    // terminZamow has no initializer, so a parse failure here leaves it null
                    // rather than at a sentinel date.
                    crmZamow.terminZamow = dr.IsNull("TerminZamow") ? (Nullable<DateTime>)null : (Nullable<DateTime>)DateTime.Parse(dr["TerminZamow"].ToString());
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaSySlow = dr.IsNull("OdbiorcaSySlow") ? (string)null : dr["OdbiorcaSySlow"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaSyKth = dr.IsNull("OdbiorcaSyKth") ? (string)null : dr["OdbiorcaSyKth"].ToString();
                }
                catch
                {
                }
                try
                {
                    // Only the first character of the stored text is kept. An empty string makes
                    // [0] throw, and the field stays '\0'.
                    crmZamow.odbiorcaTypKth = dr.IsNull("OdbiorcaTypKth") ? (Nullable<char>)null : new Nullable<char>(dr["OdbiorcaTypKth"].ToString()[0]);
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaSyKraj = dr.IsNull("OdbiorcaSyKraj") ? (string)null : dr["OdbiorcaSyKraj"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaNaSkrKth = dr.IsNull("OdbiorcaNaSkrKth") ? (string)null : dr["OdbiorcaNaSkrKth"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaNaKth1 = dr.IsNull("OdbiorcaNaKth1") ? (string)null : dr["OdbiorcaNaKth1"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaNaKth2 = dr.IsNull("OdbiorcaNaKth2") ? (string)null : dr["OdbiorcaNaKth2"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaNaKth3 = dr.IsNull("OdbiorcaNaKth3") ? (string)null : dr["OdbiorcaNaKth3"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaNaKth4 = dr.IsNull("OdbiorcaNaKth4") ? (string)null : dr["OdbiorcaNaKth4"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaNaKth5 = dr.IsNull("OdbiorcaNaKth5") ? (string)null : dr["OdbiorcaNaKth5"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaNaKth6 = dr.IsNull("OdbiorcaNaKth6") ? (string)null : dr["OdbiorcaNaKth6"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaKodPoczt = dr.IsNull("OdbiorcaKodPoczt") ? (string)null : dr["OdbiorcaKodPoczt"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaPoczta = dr.IsNull("OdbiorcaPoczta") ? (string)null : dr["OdbiorcaPoczta"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaMiejscowosc = dr.IsNull("OdbiorcaMiejscowosc") ? (string)null : dr["OdbiorcaMiejscowosc"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaUlica = dr.IsNull("OdbiorcaUlica") ? (string)null : dr["OdbiorcaUlica"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaNrDomu = dr.IsNull("OdbiorcaNrDomu") ? (string)null : dr["OdbiorcaNrDomu"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaNrLokalu = dr.IsNull("OdbiorcaNrLokalu") ? (string)null : dr["OdbiorcaNrLokalu"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaNIP = dr.IsNull("OdbiorcaNIP") ? (string)null : dr["OdbiorcaNIP"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.odbiorcaTel = dr.IsNull("OdbiorcaTel") ? (string)null : dr["OdbiorcaTel"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.zlecil = dr.IsNull("Zlecil") ? (string)null : dr["Zlecil"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.realizuje = dr.IsNull("Realizuje") ? (string)null : dr["Realizuje"].ToString();
                }
                catch
                {
                }
                try
                {
                    // bool.Parse accepts "True" or "False" in any case, and a bit column read as
                    // bool prints as exactly one of those. Numeric text such as "0" throws and
                    // leaves the default false.
                    crmZamow.zakonczona = dr.IsNull("Zakonczona") ? (Nullable<bool>)null : new Nullable<bool>(bool.Parse(dr["Zakonczona"].ToString()));
                }
                catch
                {
                }
                try
                {
                    // okresO has no initializer, so a parse failure here leaves it null, unlike
                    // idZamow and nrZamowNumer, which stay 0.
                    crmZamow.okresO = !dr.IsNull("OkresO") ? (Nullable<int>)int.Parse(dr["OkresO"].ToString()) : new Nullable<int>();
                }
                catch
                {
                }
                try
                {
                    crmZamow.zakladRealiz = dr.IsNull("ZakladRealiz") ? (string)null : dr["ZakladRealiz"].ToString();
                }
                catch
                {
                }
                try
                {
                    crmZamow.syJezyka = dr.IsNull("SyJezyka") ? (string)null : dr["SyJezyka"].ToString();
                }
                catch
                {
                }
                try
                {
                    // Holds whatever login the last insert or update stored in the row.
                    crmZamow.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();
                }
                catch
                {
                }
                try
                {
                    // Holds the server time written by the last insert or update, subject to the
                    // same text round trip as dataZamow. A failure leaves DateTime.MinValue.
                    crmZamow.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : (Nullable<DateTime>)DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                }
                // The object is returned even if every field block failed, so callers get defaults
                // rather than null for a row that does not match this layout.
                return crmZamow;
            }
            catch
            {
                // Returns null only when a failure escapes the per-field blocks.
                return (CRMZamow)null;
            }
        }

        /// <summary>
        /// Returns the index of the first row of dt whose IdZamow text equals the text of
        /// x.idZamow, or -1 when x is null or no row matches. The comparison is on strings: id 15
        /// matches a row whose IdZamow prints as "15". A null idZamow prints as "" and so matches a
        /// row whose IdZamow is DBNull.
        /// </summary>
        public static int SzukajPozWDT(CRMZamow x, DataTable dt)
        {
            if (x != null)
            {
                int idx = 0;
                while (idx < dt.Rows.Count && !(dt.Rows[idx]["IdZamow"].ToString() == x.idZamow.ToString())) idx++;
                // idx equal to Rows.Count means the loop ran past the last row without a match; an
                // empty table gives -1 at once.
                if (idx != dt.Rows.Count)
                {
                    return idx;
                }
                else return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Returns an object built from the first row of dt whose column nazwaKolumny prints
        /// exactly as wartKolumny, or null when no row does. The match is ordinal and
        /// case-sensitive on text; a DBNull cell prints as "", so a wartKolumny of "" finds it. An
        /// unknown column name throws inside the loop, and the catch turns that into null as well.
        /// </summary>
        public static CRMZamow SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int idx = 0;
                while (idx < dt.Rows.Count && !(dt.Rows[idx][nazwaKolumny].ToString() == wartKolumny)) idx++;
                // Reaching Rows.Count means no row matched. An empty table returns null without
                // reading any column, so an unknown nazwaKolumny goes unnoticed there.
                if (idx == dt.Rows.Count)
                    return null;
                else
                    return CRMZamow.DataRow2CRMZamow(dt.Rows[idx]);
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

    } // koniec definicji klasy CRMZamow

}  // koniec definicji namespace CRM
