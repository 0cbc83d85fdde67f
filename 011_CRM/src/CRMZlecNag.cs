/*
 * Holds one row of the CRMZlecNag table in public fields, keyed by NrZlec, and moves it between
 * the table and the object. Static readers fill a caller's DataSet or return a DataTable, and
 * DataRow2CRMZlecNag turns a row into an object. Dopisz, Modyfikuj and Usun send the fields back
 * as numbered parameters, stamping the row with the login from the shared permissions and the
 * server time. The shared database access and the permissions must both be set before any of this
 * runs. Further static helpers build the monthly NrZlecNumer from a global parameter and count
 * rows linked to one pIdZamow. ZnacznikiWord hands the fields to a Druk object as named markers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using C1.Win.C1Input;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.Raporty;
using Infra.Uchwyty;
using Infra.GarmeTor;
using SyvaTia;
using XOkresy;
using C1.Win.C1FlexGrid.Util;
using C1.Win.C1List;
using InfraEmail;
using NFK;

namespace CRM
{
    [InitDb]
    [InitUpr]
    public class CRMZlecNag : IKlasaDziedzinowa
    {
        /// <summary>
        /// Key of the row: every lookup, update and delete matches NrZlec against this value, and
        /// the DataSet loaders make its column the primary key.
        /// </summary>
        public string nrZlec;
        /// <summary>
        /// Filled by DajNrZlecNumer and laid out by DajOstatniNrWMies as two year digits, two month
        /// digits, two digits of the numeric group code and a four-digit sequence; the
        /// parameterless constructor starts it at 0.
        /// </summary>
        public Int64? nrZlecNumer;
        public string kodGrupyProduktow;
        public DateTime? dataZlec;
        public DateTime? dataRealizacji;
        public string symbolZaplaty;
        public DateTime? terminZaplaty;
        public string realizuje;
        public string statusRealizacji;
        /// <summary>
        /// Held as Int32, but Dopisz and Modyfikuj send it typed as Int16.
        /// </summary>
        public Int32? okresO;
        public string zakladRealiz;
        public string platnikSySlow;
        public string platnikSyKth;
        public string platnikIdMedia;
        public string platnikIdMediaTel;
        public Boolean? zaplacono;
        public string uwagi;
        public string uwagiFakt;
        public string zrodlo;
        public string zrodloNick;
        public string odbiorcaSySlow;
        public string odbiorcaSyKth;
        /// <summary>
        /// A single character, sent as a fixed-length string of size 1; the parameterless
        /// constructor sets '\0', which is not null and so is written as a character rather than as
        /// NULL.
        /// </summary>
        public char? odbiorcaTypKth;
        public string odbiorcaSyKraj;
        public string odbiorcaNaSkrKth;
        public string odbiorcaNaKth1;
        public string odbiorcaNaKth2;
        public string odbiorcaNaKth3;
        public string odbiorcaNaKth4;
        public string odbiorcaNaKth5;
        public string odbiorcaNaKth6;
        public string odbiorcaKodPoczt;
        public string odbiorcaPoczta;
        public string odbiorcaMiejscowosc;
        public string odbiorcaUlica;
        public string odbiorcaNrDomu;
        public string odbiorcaNrLokalu;
        public string odbiorcaNIP;
        public string odbiorcaTel;
        public string syWaluty;
        /// <summary>
        /// Passed to the database inside a Paczka wrapper rather than as a bare value; a null value
        /// is placed in that wrapper as DBNull.
        /// </summary>
        public decimal? wartoscZlec;
        public string kategoriaKolor;
        public string syJezyka;
        /// <summary>
        /// DajIleZlecenZDataRealizacji counts a row only while this is null; the parameterless
        /// constructor leaves it null.
        /// </summary>
        public string rejestrFaktur;
        public Int32? miesiacSprzedazy;
        public Int32? nrFaktury;
        public Int32? rokSprzedazy;
        /// <summary>
        /// Dopisz and Modyfikuj write upr.Login to the Oper column, not this field, so after a
        /// write it matches the stored row only once the row is reloaded.
        /// </summary>
        public string oper;
        /// <summary>
        /// The writes fill DataCzas with the server's GetDate(), so this field shows the stored
        /// time only after a reload; the parameterless constructor starts it at DateTime.MinValue.
        /// </summary>
        public DateTime? dataCzas;

        /// <summary>
        /// Database access used by every query and write in the class; SetBaza must run first,
        /// otherwise each call fails on a null reference.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Permissions whose Login is stamped into Oper by Dopisz, Modyfikuj and Usun;
        /// SetUprawnienia must run before any of those writes.
        /// </summary>
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// The chained parameterless constructor runs first, but every field is then reassigned
        /// from the arguments, so none of its defaults survive and a null argument leaves its field
        /// null, which the writes store as NULL.
        /// </summary>
        public CRMZlecNag(string nrZlec, Int64? nrZlecNumer, string kodGrupyProduktow, DateTime? dataZlec, DateTime? dataRealizacji, string symbolZaplaty, DateTime? terminZaplaty, string realizuje, string statusRealizacji, Int32? okresO, string zakladRealiz, string platnikSySlow, string platnikSyKth, string platnikIdMedia, string platnikIdMediaTel, Boolean? zaplacono, string uwagi, string uwagiFakt, string zrodlo, string zrodloNick, string odbiorcaSySlow, string odbiorcaSyKth, char? odbiorcaTypKth, string odbiorcaSyKraj, string odbiorcaNaSkrKth, string odbiorcaNaKth1, string odbiorcaNaKth2, string odbiorcaNaKth3, string odbiorcaNaKth4, string odbiorcaNaKth5, string odbiorcaNaKth6, string odbiorcaKodPoczt, string odbiorcaPoczta, string odbiorcaMiejscowosc, string odbiorcaUlica, string odbiorcaNrDomu, string odbiorcaNrLokalu, string odbiorcaNIP, string odbiorcaTel, string syWaluty, decimal? wartoscZlec, string kategoriaKolor, string syJezyka, string rejestrFaktur, Int32? miesiacSprzedazy, Int32? nrFaktury, Int32? rokSprzedazy, string oper, DateTime? dataCzas)
            : this()
        {
            this.nrZlec = nrZlec;
            this.nrZlecNumer = nrZlecNumer;
            this.kodGrupyProduktow = kodGrupyProduktow;
            this.dataZlec = dataZlec;
            this.dataRealizacji = dataRealizacji;
            this.symbolZaplaty = symbolZaplaty;
            this.terminZaplaty = terminZaplaty;
            this.realizuje = realizuje;
            this.statusRealizacji = statusRealizacji;
            this.okresO = okresO;
            this.zakladRealiz = zakladRealiz;
            this.platnikSySlow = platnikSySlow;
            this.platnikSyKth = platnikSyKth;
            this.platnikIdMedia = platnikIdMedia;
            this.platnikIdMediaTel = platnikIdMediaTel;
            this.zaplacono = zaplacono;
            this.uwagi = uwagi;
            this.uwagiFakt = uwagiFakt;
            this.zrodlo = zrodlo;
            this.zrodloNick = zrodloNick;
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
            this.syWaluty = syWaluty;
            this.wartoscZlec = wartoscZlec;
            this.kategoriaKolor = kategoriaKolor;
            this.syJezyka = syJezyka;
            this.rejestrFaktur = rejestrFaktur;
            this.miesiacSprzedazy = miesiacSprzedazy;
            this.nrFaktury = nrFaktury;
            this.rokSprzedazy = rokSprzedazy;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Strings start empty, nrZlecNumer and wartoscZlec zero, zaplacono false, odbiorcaTypKth
        /// '\0' and dataCzas DateTime.MinValue. dataZlec, dataRealizacji, symbolZaplaty,
        /// terminZaplaty, okresO, zakladRealiz, both platnikIdMedia fields, rejestrFaktur,
        /// miesiacSprzedazy, nrFaktury and rokSprzedazy stay null. These are the values a field
        /// keeps in DataRow2CRMZlecNag when its column cannot be read.
        /// </summary>
        public CRMZlecNag()
        {
            nrZlec = "";
            nrZlecNumer = 0;
            kodGrupyProduktow = "";
            realizuje = "";
            statusRealizacji = "";
            platnikSySlow = "";
            platnikSyKth = "";
            zaplacono = false;
            uwagi = "";
            uwagiFakt = "";
            zrodlo = "";
            zrodloNick = "";
            odbiorcaSySlow = "";
            odbiorcaSyKth = "";
            odbiorcaTypKth = '\0';
            odbiorcaSyKraj = "";
            odbiorcaNaSkrKth = "";
            odbiorcaNaKth1 = "";
            odbiorcaNaKth2 = "";
            odbiorcaNaKth3 = "";
            odbiorcaNaKth4 = "";
            odbiorcaNaKth5 = "";
            odbiorcaNaKth6 = "";
            odbiorcaKodPoczt = "";
            odbiorcaPoczta = "";
            odbiorcaMiejscowosc = "";
            odbiorcaUlica = "";
            odbiorcaNrDomu = "";
            odbiorcaNrLokalu = "";
            odbiorcaNIP = "";
            odbiorcaTel = "";
            syWaluty = "";
            wartoscZlec = (decimal)0;
            kategoriaKolor = "";
            syJezyka = "";
            oper = "";
            dataCzas = DateTime.MinValue;
        }

        /// <summary>
        /// Loads every row, all listed columns, into a table named CRMZlecNag in the caller's
        /// DataSet and returns that same DataSet. The column is found as NrZlec although the select
        /// names it nrZlec, because the column collection falls back to a case-insensitive match.
        /// The key then allows Rows.Find by NrZlec, and it requires the loaded NrZlec values to be
        /// unique.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrZlec, nrZlecNumer, kodGrupyProduktow, dataZlec, dataRealizacji, symbolZaplaty, terminZaplaty, realizuje, statusRealizacji, okresO, zakladRealiz, platnikSySlow, platnikSyKth, platnikIdMedia, platnikIdMediaTel, zaplacono, uwagi, uwagiFakt, zrodlo, zrodloNick, odbiorcaSySlow, odbiorcaSyKth, odbiorcaTypKth, odbiorcaSyKraj, odbiorcaNaSkrKth, odbiorcaNaKth1, odbiorcaNaKth2, odbiorcaNaKth3, odbiorcaNaKth4, odbiorcaNaKth5, odbiorcaNaKth6, odbiorcaKodPoczt, odbiorcaPoczta, odbiorcaMiejscowosc, odbiorcaUlica, odbiorcaNrDomu, odbiorcaNrLokalu, odbiorcaNIP, odbiorcaTel, syWaluty, wartoscZlec, kategoriaKolor, syJezyka, rejestrFaktur, miesiacSprzedazy, nrFaktury, rokSprzedazy, oper, dataCzas from CRMZlecNag", "CRMZlecNag", ds);
            ds.Tables["CRMZlecNag"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZlecNag"].Columns["NrZlec"] };
            return ds;
        }

        /// <summary>
        /// Returns the first row with the given key as an object, or null when no row matches.
        /// Parameters are passed as triples of value, DbType and size; a null key is sent as DBNull
        /// with size 1.
        /// </summary>
        public static CRMZlecNag DajObiekt(string nrZlec)
        {
            DostepBd db = baza;
            System.Data.DataTable dobj = db.PolDajDT_DA("select nrZlec, nrZlecNumer, kodGrupyProduktow, dataZlec, dataRealizacji, symbolZaplaty, terminZaplaty, realizuje, statusRealizacji, okresO, zakladRealiz, platnikSySlow, platnikSyKth, platnikIdMedia, platnikIdMediaTel, zaplacono, uwagi, uwagiFakt, zrodlo, zrodloNick, odbiorcaSySlow, odbiorcaSyKth, odbiorcaTypKth, odbiorcaSyKraj, odbiorcaNaSkrKth, odbiorcaNaKth1, odbiorcaNaKth2, odbiorcaNaKth3, odbiorcaNaKth4, odbiorcaNaKth5, odbiorcaNaKth6, odbiorcaKodPoczt, odbiorcaPoczta, odbiorcaMiejscowosc, odbiorcaUlica, odbiorcaNrDomu, odbiorcaNrLokalu, odbiorcaNIP, odbiorcaTel, syWaluty, wartoscZlec, kategoriaKolor, syJezyka, rejestrFaktur, miesiacSprzedazy, nrFaktury, rokSprzedazy, oper, dataCzas from CRMZlecNag where NrZlec=@0", nrZlec==null?(object)DBNull.Value:nrZlec, System.Data.DbType.AnsiString, nrZlec==null?1:nrZlec.Length);
            CRMZlecNag ret=null;
            if (dobj.Rows.Count > 0)
                ret = DataRow2CRMZlecNag(dobj.Rows[0]);
            return ret;
        }

        /// <summary>
        /// Counts the rows carrying the key and turns a count of one or more into true, without
        /// loading or mapping any columns.
        /// </summary>
        public static Boolean CzyIstnieje(string nrZlec)
        {
            DostepBd db = baza;
            return db.PolDajInt("select count(*) from CRMZlecNag where NrZlec=@0", nrZlec==null?(object)DBNull.Value:nrZlec, System.Data.DbType.AnsiString, nrZlec==null?1:nrZlec.Length) > 0 ? true : false;
        }

        public Boolean Dopisz()
        {
            DostepBd db = baza;
            db.PolBezW("insert into CRMZlecNag(NrZlec, NrZlecNumer, KodGrupyProduktow, DataZlec, DataRealizacji, SymbolZaplaty, TerminZaplaty, Realizuje, StatusRealizacji, OkresO, ZakladRealiz, PlatnikSySlow, PlatnikSyKth, PlatnikIdMedia, PlatnikIdMediaTel, Zaplacono, Uwagi, UwagiFakt, Zrodlo, ZrodloNick, OdbiorcaSySlow, OdbiorcaSyKth, OdbiorcaTypKth, OdbiorcaSyKraj, OdbiorcaNaSkrKth, OdbiorcaNaKth1, OdbiorcaNaKth2, OdbiorcaNaKth3, OdbiorcaNaKth4, OdbiorcaNaKth5, OdbiorcaNaKth6, OdbiorcaKodPoczt, OdbiorcaPoczta, OdbiorcaMiejscowosc, OdbiorcaUlica, OdbiorcaNrDomu, OdbiorcaNrLokalu, OdbiorcaNIP, OdbiorcaTel, SyWaluty, WartoscZlec, KategoriaKolor, SyJezyka, RejestrFaktur, MiesiacSprzedazy, NrFaktury, RokSprzedazy, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, @40, @41, @42, @43, @44, @45, @46, @47, GetDate())"
            ,nrZlec==null?(object)DBNull.Value:nrZlec, System.Data.DbType.AnsiString, nrZlec==null?1:nrZlec.Length
            ,nrZlecNumer==null?(object)DBNull.Value:(object)nrZlecNumer, System.Data.DbType.Int64, nrZlecNumer==null?1:sizeof(Int64)
            ,kodGrupyProduktow==null?(object)DBNull.Value:kodGrupyProduktow, System.Data.DbType.AnsiString, kodGrupyProduktow==null?1:kodGrupyProduktow.Length
            ,dataZlec==null?(object)DBNull.Value:(object)dataZlec, System.Data.DbType.DateTime, dataZlec==null?1:4
            ,dataRealizacji==null?(object)DBNull.Value:(object)dataRealizacji, System.Data.DbType.DateTime, dataRealizacji==null?1:4
            ,symbolZaplaty==null?(object)DBNull.Value:symbolZaplaty, System.Data.DbType.AnsiString, symbolZaplaty==null?1:symbolZaplaty.Length
            ,terminZaplaty==null?(object)DBNull.Value:(object)terminZaplaty, System.Data.DbType.DateTime, terminZaplaty==null?1:4
            ,realizuje==null?(object)DBNull.Value:realizuje, System.Data.DbType.AnsiString, realizuje==null?1:realizuje.Length
            ,statusRealizacji==null?(object)DBNull.Value:statusRealizacji, System.Data.DbType.AnsiString, statusRealizacji==null?1:statusRealizacji.Length
            ,okresO==null?(object)DBNull.Value:(object)okresO, System.Data.DbType.Int16, okresO==null?1:sizeof(Int16)
            ,zakladRealiz==null?(object)DBNull.Value:zakladRealiz, System.Data.DbType.AnsiString, zakladRealiz==null?1:zakladRealiz.Length
            ,platnikSySlow==null?(object)DBNull.Value:platnikSySlow, System.Data.DbType.AnsiString, platnikSySlow==null?1:platnikSySlow.Length
            ,platnikSyKth==null?(object)DBNull.Value:platnikSyKth, System.Data.DbType.AnsiString, platnikSyKth==null?1:platnikSyKth.Length
            ,platnikIdMedia==null?(object)DBNull.Value:platnikIdMedia, System.Data.DbType.AnsiString, platnikIdMedia==null?1:platnikIdMedia.Length
            ,platnikIdMediaTel==null?(object)DBNull.Value:platnikIdMediaTel, System.Data.DbType.AnsiString, platnikIdMediaTel==null?1:platnikIdMediaTel.Length
            ,zaplacono==null?(object)DBNull.Value:(object)zaplacono, System.Data.DbType.Boolean, zaplacono==null?1:sizeof(Boolean)
            ,uwagi==null?(object)DBNull.Value:uwagi, System.Data.DbType.AnsiString, uwagi==null?1:uwagi.Length
            ,uwagiFakt==null?(object)DBNull.Value:uwagiFakt, System.Data.DbType.AnsiString, uwagiFakt==null?1:uwagiFakt.Length
            ,zrodlo==null?(object)DBNull.Value:zrodlo, System.Data.DbType.AnsiString, zrodlo==null?1:zrodlo.Length
            ,zrodloNick==null?(object)DBNull.Value:zrodloNick, System.Data.DbType.AnsiString, zrodloNick==null?1:zrodloNick.Length
            ,odbiorcaSySlow==null?(object)DBNull.Value:odbiorcaSySlow, System.Data.DbType.AnsiString, odbiorcaSySlow==null?1:odbiorcaSySlow.Length
            ,odbiorcaSyKth==null?(object)DBNull.Value:odbiorcaSyKth, System.Data.DbType.AnsiString, odbiorcaSyKth==null?1:odbiorcaSyKth.Length
            ,odbiorcaTypKth==null?(object)DBNull.Value:(object)odbiorcaTypKth, System.Data.DbType.StringFixedLength, 1
            ,odbiorcaSyKraj==null?(object)DBNull.Value:odbiorcaSyKraj, System.Data.DbType.AnsiString, odbiorcaSyKraj==null?1:odbiorcaSyKraj.Length
            ,odbiorcaNaSkrKth==null?(object)DBNull.Value:odbiorcaNaSkrKth, System.Data.DbType.AnsiString, odbiorcaNaSkrKth==null?1:odbiorcaNaSkrKth.Length
            ,odbiorcaNaKth1==null?(object)DBNull.Value:odbiorcaNaKth1, System.Data.DbType.AnsiString, odbiorcaNaKth1==null?1:odbiorcaNaKth1.Length
            ,odbiorcaNaKth2==null?(object)DBNull.Value:odbiorcaNaKth2, System.Data.DbType.AnsiString, odbiorcaNaKth2==null?1:odbiorcaNaKth2.Length
            ,odbiorcaNaKth3==null?(object)DBNull.Value:odbiorcaNaKth3, System.Data.DbType.AnsiString, odbiorcaNaKth3==null?1:odbiorcaNaKth3.Length
            ,odbiorcaNaKth4==null?(object)DBNull.Value:odbiorcaNaKth4, System.Data.DbType.AnsiString, odbiorcaNaKth4==null?1:odbiorcaNaKth4.Length
            ,odbiorcaNaKth5==null?(object)DBNull.Value:odbiorcaNaKth5, System.Data.DbType.AnsiString, odbiorcaNaKth5==null?1:odbiorcaNaKth5.Length
            ,odbiorcaNaKth6==null?(object)DBNull.Value:odbiorcaNaKth6, System.Data.DbType.AnsiString, odbiorcaNaKth6==null?1:odbiorcaNaKth6.Length
            ,odbiorcaKodPoczt==null?(object)DBNull.Value:odbiorcaKodPoczt, System.Data.DbType.AnsiString, odbiorcaKodPoczt==null?1:odbiorcaKodPoczt.Length
            ,odbiorcaPoczta==null?(object)DBNull.Value:odbiorcaPoczta, System.Data.DbType.AnsiString, odbiorcaPoczta==null?1:odbiorcaPoczta.Length
            ,odbiorcaMiejscowosc==null?(object)DBNull.Value:odbiorcaMiejscowosc, System.Data.DbType.AnsiString, odbiorcaMiejscowosc==null?1:odbiorcaMiejscowosc.Length
            ,odbiorcaUlica==null?(object)DBNull.Value:odbiorcaUlica, System.Data.DbType.AnsiString, odbiorcaUlica==null?1:odbiorcaUlica.Length
            ,odbiorcaNrDomu==null?(object)DBNull.Value:odbiorcaNrDomu, System.Data.DbType.AnsiString, odbiorcaNrDomu==null?1:odbiorcaNrDomu.Length
            ,odbiorcaNrLokalu==null?(object)DBNull.Value:odbiorcaNrLokalu, System.Data.DbType.AnsiString, odbiorcaNrLokalu==null?1:odbiorcaNrLokalu.Length
            ,odbiorcaNIP==null?(object)DBNull.Value:odbiorcaNIP, System.Data.DbType.AnsiString, odbiorcaNIP==null?1:odbiorcaNIP.Length
            ,odbiorcaTel==null?(object)DBNull.Value:odbiorcaTel, System.Data.DbType.AnsiString, odbiorcaTel==null?1:odbiorcaTel.Length
            ,syWaluty==null?(object)DBNull.Value:syWaluty, System.Data.DbType.AnsiString, syWaluty==null?1:syWaluty.Length
            ,new Paczka(wartoscZlec==null?(object)DBNull.Value:(object)wartoscZlec, 12, 2), System.Data.DbType.Decimal, 5
            ,kategoriaKolor==null?(object)DBNull.Value:kategoriaKolor, System.Data.DbType.AnsiString, kategoriaKolor==null?1:kategoriaKolor.Length
            ,syJezyka==null?(object)DBNull.Value:syJezyka, System.Data.DbType.AnsiString, syJezyka==null?1:syJezyka.Length
            ,rejestrFaktur==null?(object)DBNull.Value:rejestrFaktur, System.Data.DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length
            ,miesiacSprzedazy==null?(object)DBNull.Value:(object)miesiacSprzedazy, System.Data.DbType.Int32, miesiacSprzedazy==null?1:sizeof(Int32)
            ,nrFaktury==null?(object)DBNull.Value:(object)nrFaktury, System.Data.DbType.Int32, nrFaktury==null?1:sizeof(Int32)
            ,rokSprzedazy==null?(object)DBNull.Value:(object)rokSprzedazy, System.Data.DbType.Int32, rokSprzedazy==null?1:sizeof(Int32)
            ,upr.Login,System.Data.DbType.AnsiString,upr.Login.Length);

            return true;
        }

        public Boolean Modyfikuj()
        {
            DostepBd db = baza;
            db.PolBezW("update CRMZlecNag set NrZlec=@0, NrZlecNumer=@1, KodGrupyProduktow=@2, DataZlec=@3, DataRealizacji=@4, SymbolZaplaty=@5, TerminZaplaty=@6, Realizuje=@7, StatusRealizacji=@8, OkresO=@9, ZakladRealiz=@10, PlatnikSySlow=@11, PlatnikSyKth=@12, PlatnikIdMedia=@13, PlatnikIdMediaTel=@14, Zaplacono=@15, Uwagi=@16, UwagiFakt=@17, Zrodlo=@18, ZrodloNick=@19, OdbiorcaSySlow=@20, OdbiorcaSyKth=@21, OdbiorcaTypKth=@22, OdbiorcaSyKraj=@23, OdbiorcaNaSkrKth=@24, OdbiorcaNaKth1=@25, OdbiorcaNaKth2=@26, OdbiorcaNaKth3=@27, OdbiorcaNaKth4=@28, OdbiorcaNaKth5=@29, OdbiorcaNaKth6=@30, OdbiorcaKodPoczt=@31, OdbiorcaPoczta=@32, OdbiorcaMiejscowosc=@33, OdbiorcaUlica=@34, OdbiorcaNrDomu=@35, OdbiorcaNrLokalu=@36, OdbiorcaNIP=@37, OdbiorcaTel=@38, SyWaluty=@39, WartoscZlec=@40, KategoriaKolor=@41, SyJezyka=@42, RejestrFaktur=@43, MiesiacSprzedazy=@44, NrFaktury=@45, RokSprzedazy=@46, Oper=@47, DataCzas=GetDate() where NrZlec=@48"
            ,nrZlec==null?(object)DBNull.Value:nrZlec, System.Data.DbType.AnsiString, nrZlec==null?1:nrZlec.Length
            ,nrZlecNumer==null?(object)DBNull.Value:(object)nrZlecNumer, System.Data.DbType.Int64, nrZlecNumer==null?1:sizeof(Int64)
            ,kodGrupyProduktow==null?(object)DBNull.Value:kodGrupyProduktow, System.Data.DbType.AnsiString, kodGrupyProduktow==null?1:kodGrupyProduktow.Length
            ,dataZlec==null?(object)DBNull.Value:(object)dataZlec, System.Data.DbType.DateTime, dataZlec==null?1:4
            ,dataRealizacji==null?(object)DBNull.Value:(object)dataRealizacji, System.Data.DbType.DateTime, dataRealizacji==null?1:4
            ,symbolZaplaty==null?(object)DBNull.Value:symbolZaplaty, System.Data.DbType.AnsiString, symbolZaplaty==null?1:symbolZaplaty.Length
            ,terminZaplaty==null?(object)DBNull.Value:(object)terminZaplaty, System.Data.DbType.DateTime, terminZaplaty==null?1:4
            ,realizuje==null?(object)DBNull.Value:realizuje, System.Data.DbType.AnsiString, realizuje==null?1:realizuje.Length
            ,statusRealizacji==null?(object)DBNull.Value:statusRealizacji, System.Data.DbType.AnsiString, statusRealizacji==null?1:statusRealizacji.Length
            ,okresO==null?(object)DBNull.Value:(object)okresO, System.Data.DbType.Int16, okresO==null?1:sizeof(Int16)
            ,zakladRealiz==null?(object)DBNull.Value:zakladRealiz, System.Data.DbType.AnsiString, zakladRealiz==null?1:zakladRealiz.Length
            ,platnikSySlow==null?(object)DBNull.Value:platnikSySlow, System.Data.DbType.AnsiString, platnikSySlow==null?1:platnikSySlow.Length
            ,platnikSyKth==null?(object)DBNull.Value:platnikSyKth, System.Data.DbType.AnsiString, platnikSyKth==null?1:platnikSyKth.Length
            ,platnikIdMedia==null?(object)DBNull.Value:platnikIdMedia, System.Data.DbType.AnsiString, platnikIdMedia==null?1:platnikIdMedia.Length
            ,platnikIdMediaTel==null?(object)DBNull.Value:platnikIdMediaTel, System.Data.DbType.AnsiString, platnikIdMediaTel==null?1:platnikIdMediaTel.Length
            ,zaplacono==null?(object)DBNull.Value:(object)zaplacono, System.Data.DbType.Boolean, zaplacono==null?1:sizeof(Boolean)
            ,uwagi==null?(object)DBNull.Value:uwagi, System.Data.DbType.AnsiString, uwagi==null?1:uwagi.Length
            ,uwagiFakt==null?(object)DBNull.Value:uwagiFakt, System.Data.DbType.AnsiString, uwagiFakt==null?1:uwagiFakt.Length
            ,zrodlo==null?(object)DBNull.Value:zrodlo, System.Data.DbType.AnsiString, zrodlo==null?1:zrodlo.Length
            ,zrodloNick==null?(object)DBNull.Value:zrodloNick, System.Data.DbType.AnsiString, zrodloNick==null?1:zrodloNick.Length
            ,odbiorcaSySlow==null?(object)DBNull.Value:odbiorcaSySlow, System.Data.DbType.AnsiString, odbiorcaSySlow==null?1:odbiorcaSySlow.Length
            ,odbiorcaSyKth==null?(object)DBNull.Value:odbiorcaSyKth, System.Data.DbType.AnsiString, odbiorcaSyKth==null?1:odbiorcaSyKth.Length
            ,odbiorcaTypKth==null?(object)DBNull.Value:(object)odbiorcaTypKth, System.Data.DbType.StringFixedLength, 1
            ,odbiorcaSyKraj==null?(object)DBNull.Value:odbiorcaSyKraj, System.Data.DbType.AnsiString, odbiorcaSyKraj==null?1:odbiorcaSyKraj.Length
            ,odbiorcaNaSkrKth==null?(object)DBNull.Value:odbiorcaNaSkrKth, System.Data.DbType.AnsiString, odbiorcaNaSkrKth==null?1:odbiorcaNaSkrKth.Length
            ,odbiorcaNaKth1==null?(object)DBNull.Value:odbiorcaNaKth1, System.Data.DbType.AnsiString, odbiorcaNaKth1==null?1:odbiorcaNaKth1.Length
            ,odbiorcaNaKth2==null?(object)DBNull.Value:odbiorcaNaKth2, System.Data.DbType.AnsiString, odbiorcaNaKth2==null?1:odbiorcaNaKth2.Length
            ,odbiorcaNaKth3==null?(object)DBNull.Value:odbiorcaNaKth3, System.Data.DbType.AnsiString, odbiorcaNaKth3==null?1:odbiorcaNaKth3.Length
            ,odbiorcaNaKth4==null?(object)DBNull.Value:odbiorcaNaKth4, System.Data.DbType.AnsiString, odbiorcaNaKth4==null?1:odbiorcaNaKth4.Length
            ,odbiorcaNaKth5==null?(object)DBNull.Value:odbiorcaNaKth5, System.Data.DbType.AnsiString, odbiorcaNaKth5==null?1:odbiorcaNaKth5.Length
            ,odbiorcaNaKth6==null?(object)DBNull.Value:odbiorcaNaKth6, System.Data.DbType.AnsiString, odbiorcaNaKth6==null?1:odbiorcaNaKth6.Length
            ,odbiorcaKodPoczt==null?(object)DBNull.Value:odbiorcaKodPoczt, System.Data.DbType.AnsiString, odbiorcaKodPoczt==null?1:odbiorcaKodPoczt.Length
            ,odbiorcaPoczta==null?(object)DBNull.Value:odbiorcaPoczta, System.Data.DbType.AnsiString, odbiorcaPoczta==null?1:odbiorcaPoczta.Length
            ,odbiorcaMiejscowosc==null?(object)DBNull.Value:odbiorcaMiejscowosc, System.Data.DbType.AnsiString, odbiorcaMiejscowosc==null?1:odbiorcaMiejscowosc.Length
            ,odbiorcaUlica==null?(object)DBNull.Value:odbiorcaUlica, System.Data.DbType.AnsiString, odbiorcaUlica==null?1:odbiorcaUlica.Length
            ,odbiorcaNrDomu==null?(object)DBNull.Value:odbiorcaNrDomu, System.Data.DbType.AnsiString, odbiorcaNrDomu==null?1:odbiorcaNrDomu.Length
            ,odbiorcaNrLokalu==null?(object)DBNull.Value:odbiorcaNrLokalu, System.Data.DbType.AnsiString, odbiorcaNrLokalu==null?1:odbiorcaNrLokalu.Length
            ,odbiorcaNIP==null?(object)DBNull.Value:odbiorcaNIP, System.Data.DbType.AnsiString, odbiorcaNIP==null?1:odbiorcaNIP.Length
            ,odbiorcaTel==null?(object)DBNull.Value:odbiorcaTel, System.Data.DbType.AnsiString, odbiorcaTel==null?1:odbiorcaTel.Length
            ,syWaluty==null?(object)DBNull.Value:syWaluty, System.Data.DbType.AnsiString, syWaluty==null?1:syWaluty.Length
            ,new Paczka(wartoscZlec==null?(object)DBNull.Value:(object)wartoscZlec, 12, 2), System.Data.DbType.Decimal, 5
            ,kategoriaKolor==null?(object)DBNull.Value:kategoriaKolor, System.Data.DbType.AnsiString, kategoriaKolor==null?1:kategoriaKolor.Length
            ,syJezyka==null?(object)DBNull.Value:syJezyka, System.Data.DbType.AnsiString, syJezyka==null?1:syJezyka.Length
            ,rejestrFaktur==null?(object)DBNull.Value:rejestrFaktur, System.Data.DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length
            ,miesiacSprzedazy==null?(object)DBNull.Value:(object)miesiacSprzedazy, System.Data.DbType.Int32, miesiacSprzedazy==null?1:sizeof(Int32)
            ,nrFaktury==null?(object)DBNull.Value:(object)nrFaktury, System.Data.DbType.Int32, nrFaktury==null?1:sizeof(Int32)
            ,rokSprzedazy==null?(object)DBNull.Value:(object)rokSprzedazy, System.Data.DbType.Int32, rokSprzedazy==null?1:sizeof(Int32)
            ,upr.Login,System.Data.DbType.AnsiString,upr.Login.Length
            ,nrZlec==null?(object)DBNull.Value:nrZlec, System.Data.DbType.AnsiString, nrZlec==null?1:nrZlec.Length);            


            return true;
        }

        /// <summary>
        /// Deletes this object's row: it first writes the object back through Modyfikuj, which
        /// stamps Oper with the current login and DataCzas with the server time, and only then
        /// deletes by nrZlec.
        /// </summary>
        public Boolean Usun()
        {
            DostepBd db = baza;
            db.OtworzPolaczenie();
            // Only when this returns true does the method itself commit or roll back and close the
            // connection; otherwise ending the transaction is left to whoever opened it.
            bool lokalnaTransakcja = baza.OtworzTransakcje();

            // These update only the object in memory; the update sent by Modyfikuj takes upr.Login
            // and GetDate() directly.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // If this update or the delete throws, the catch rolls back a transaction opened
                // here, closes the connection and rethrows to the caller.
                Modyfikuj();
                db.PolBezW("delete from CRMZlecNag where NrZlec=@0 "
                ,nrZlec==null?(object)DBNull.Value:nrZlec, System.Data.DbType.AnsiString, nrZlec==null?1:nrZlec.Length);
                if (lokalnaTransakcja){ baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie();}
            }
            catch (Exception ex)
            {
                if (lokalnaTransakcja){ baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from a row whose columns carry the table's names. It starts from the
        /// parameterless constructor and fills each field in its own try block, so a missing column
        /// or a value that fails to convert leaves that field at its constructor default instead of
        /// failing the whole row, while a database null sets the field to null. Non-string values
        /// go through ToString and then Parse, both in the current culture, which is what lets them
        /// convert back.
        /// </summary>
        public static CRMZlecNag DataRow2CRMZlecNag(DataRow dr)
        {
            try
            {
                CRMZlecNag ret = new CRMZlecNag();
                try { ret.nrZlec = dr.IsNull("NrZlec") ? null : dr["NrZlec"].ToString(); } catch { }
                try { ret.nrZlecNumer = dr.IsNull("NrZlecNumer") ? (Int64?)null : (Int64?)Int64.Parse(dr["NrZlecNumer"].ToString()); } catch { }
                try { ret.kodGrupyProduktow = dr.IsNull("KodGrupyProduktow") ? null : dr["KodGrupyProduktow"].ToString(); } catch { }
                try { ret.dataZlec = dr.IsNull("DataZlec") ? (DateTime?)null : (DateTime?)DateTime.Parse(dr["DataZlec"].ToString()); } catch { }
                try { ret.dataRealizacji = dr.IsNull("DataRealizacji") ? (DateTime?)null : (DateTime?)DateTime.Parse(dr["DataRealizacji"].ToString()); } catch { }
                try { ret.symbolZaplaty = dr.IsNull("SymbolZaplaty") ? null : dr["SymbolZaplaty"].ToString(); } catch { }
                try { ret.terminZaplaty = dr.IsNull("TerminZaplaty") ? (DateTime?)null : (DateTime?)DateTime.Parse(dr["TerminZaplaty"].ToString()); } catch { }
                try { ret.realizuje = dr.IsNull("Realizuje") ? null : dr["Realizuje"].ToString(); } catch { }
                try { ret.statusRealizacji = dr.IsNull("StatusRealizacji") ? null : dr["StatusRealizacji"].ToString(); } catch { }
                // Parsed as Int32 to match the field, although the writes send the value typed as
                // Int16.
                try { ret.okresO = dr.IsNull("OkresO") ? (Int32?)null : (Int32?)Int32.Parse(dr["OkresO"].ToString()); } catch { }
                try { ret.zakladRealiz = dr.IsNull("ZakladRealiz") ? null : dr["ZakladRealiz"].ToString(); } catch { }
                try { ret.platnikSySlow = dr.IsNull("PlatnikSySlow") ? null : dr["PlatnikSySlow"].ToString(); } catch { }
                try { ret.platnikSyKth = dr.IsNull("PlatnikSyKth") ? null : dr["PlatnikSyKth"].ToString(); } catch { }
                try { ret.platnikIdMedia = dr.IsNull("PlatnikIdMedia") ? null : dr["PlatnikIdMedia"].ToString(); } catch { }
                try { ret.platnikIdMediaTel = dr.IsNull("PlatnikIdMediaTel") ? null : dr["PlatnikIdMediaTel"].ToString(); } catch { }
                // A bit column prints as True or False, which Boolean.Parse accepts.
                try { ret.zaplacono = dr.IsNull("Zaplacono") ? (Boolean?)null : (Boolean?)Boolean.Parse(dr["Zaplacono"].ToString()); } catch { }
                try { ret.uwagi = dr.IsNull("Uwagi") ? null : dr["Uwagi"].ToString(); } catch { }
                try { ret.uwagiFakt = dr.IsNull("UwagiFakt") ? null : dr["UwagiFakt"].ToString(); } catch { }
                try { ret.zrodlo = dr.IsNull("Zrodlo") ? null : dr["Zrodlo"].ToString(); } catch { }
                try { ret.zrodloNick = dr.IsNull("ZrodloNick") ? null : dr["ZrodloNick"].ToString(); } catch { }
                try { ret.odbiorcaSySlow = dr.IsNull("OdbiorcaSySlow") ? null : dr["OdbiorcaSySlow"].ToString(); } catch { }
                try { ret.odbiorcaSyKth = dr.IsNull("OdbiorcaSyKth") ? null : dr["OdbiorcaSyKth"].ToString(); } catch { }
                // Takes the first character of the text; an empty string throws on [0], so the
                // field keeps '\0'.
                try { ret.odbiorcaTypKth = dr.IsNull("OdbiorcaTypKth") ? (char?)null : (char?)dr["OdbiorcaTypKth"].ToString()[0]; } catch { }
                try { ret.odbiorcaSyKraj = dr.IsNull("OdbiorcaSyKraj") ? null : dr["OdbiorcaSyKraj"].ToString(); } catch { }
                try { ret.odbiorcaNaSkrKth = dr.IsNull("OdbiorcaNaSkrKth") ? null : dr["OdbiorcaNaSkrKth"].ToString(); } catch { }
                try { ret.odbiorcaNaKth1 = dr.IsNull("OdbiorcaNaKth1") ? null : dr["OdbiorcaNaKth1"].ToString(); } catch { }
                try { ret.odbiorcaNaKth2 = dr.IsNull("OdbiorcaNaKth2") ? null : dr["OdbiorcaNaKth2"].ToString(); } catch { }
                try { ret.odbiorcaNaKth3 = dr.IsNull("OdbiorcaNaKth3") ? null : dr["OdbiorcaNaKth3"].ToString(); } catch { }
                try { ret.odbiorcaNaKth4 = dr.IsNull("OdbiorcaNaKth4") ? null : dr["OdbiorcaNaKth4"].ToString(); } catch { }
                try { ret.odbiorcaNaKth5 = dr.IsNull("OdbiorcaNaKth5") ? null : dr["OdbiorcaNaKth5"].ToString(); } catch { }
                try { ret.odbiorcaNaKth6 = dr.IsNull("OdbiorcaNaKth6") ? null : dr["OdbiorcaNaKth6"].ToString(); } catch { }
                try { ret.odbiorcaKodPoczt = dr.IsNull("OdbiorcaKodPoczt") ? null : dr["OdbiorcaKodPoczt"].ToString(); } catch { }
                try { ret.odbiorcaPoczta = dr.IsNull("OdbiorcaPoczta") ? null : dr["OdbiorcaPoczta"].ToString(); } catch { }
                try { ret.odbiorcaMiejscowosc = dr.IsNull("OdbiorcaMiejscowosc") ? null : dr["OdbiorcaMiejscowosc"].ToString(); } catch { }
                try { ret.odbiorcaUlica = dr.IsNull("OdbiorcaUlica") ? null : dr["OdbiorcaUlica"].ToString(); } catch { }
                try { ret.odbiorcaNrDomu = dr.IsNull("OdbiorcaNrDomu") ? null : dr["OdbiorcaNrDomu"].ToString(); } catch { }
                try { ret.odbiorcaNrLokalu = dr.IsNull("OdbiorcaNrLokalu") ? null : dr["OdbiorcaNrLokalu"].ToString(); } catch { }
                try { ret.odbiorcaNIP = dr.IsNull("OdbiorcaNIP") ? null : dr["OdbiorcaNIP"].ToString(); } catch { }
                try { ret.odbiorcaTel = dr.IsNull("OdbiorcaTel") ? null : dr["OdbiorcaTel"].ToString(); } catch { }
                try { ret.syWaluty = dr.IsNull("SyWaluty") ? null : dr["SyWaluty"].ToString(); } catch { }
                // The text written by ToString is read back by decimal.Parse in the same culture,
                // so its decimal separator matches.
                try { ret.wartoscZlec = dr.IsNull("WartoscZlec") ? (decimal?)null : (decimal?)decimal.Parse(dr["WartoscZlec"].ToString()); } catch { }
                try { ret.kategoriaKolor = dr.IsNull("KategoriaKolor") ? null : dr["KategoriaKolor"].ToString(); } catch { }
                try { ret.syJezyka = dr.IsNull("SyJezyka") ? null : dr["SyJezyka"].ToString(); } catch { }
                try { ret.rejestrFaktur = dr.IsNull("RejestrFaktur") ? null : dr["RejestrFaktur"].ToString(); } catch { }
                try { ret.miesiacSprzedazy = dr.IsNull("MiesiacSprzedazy") ? (Int32?)null : (Int32?)Int32.Parse(dr["MiesiacSprzedazy"].ToString()); } catch { }
                try { ret.nrFaktury = dr.IsNull("NrFaktury") ? (Int32?)null : (Int32?)Int32.Parse(dr["NrFaktury"].ToString()); } catch { }
                try { ret.rokSprzedazy = dr.IsNull("RokSprzedazy") ? (Int32?)null : (Int32?)Int32.Parse(dr["RokSprzedazy"].ToString()); } catch { }
                try { ret.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { ret.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return ret;
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns the index of the first row of dt whose NrZlec, as text, equals x.nrZlec, or -1
        /// when x is null or no row matches; the scan is linear and an empty table gives -1 at
        /// once.
        /// </summary>
        public static int SzukajPozWDT(CRMZlecNag x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // The loop has an empty body: its condition does the comparing, so i stops on the
                // first match or at Rows.Count.
                for (; i < dt.Rows.Count && dt.Rows[i]["NrZlec"].ToString() != x.nrZlec.ToString(); i++) ;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }
        /// <summary>
        /// Returns the first row of dt whose column nazwaKolumny, as text, equals wartKolumny,
        /// mapped through DataRow2CRMZlecNag, or null when nothing matches. An unknown column name
        /// throws inside the try and so also yields null. Example: with rows whose Zrodlo is A, B
        /// and B, searching Zrodlo for B maps the second row.
        /// </summary>
        public static CRMZlecNag SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i != dt.Rows.Count)
                {
                    System.Data.DataRow dr = dt.Rows[i];
                    return CRMZlecNag.DataRow2CRMZlecNag(dr);
                }
                else
                    return null;
            }
            catch { return null; }
        }

        #region IKlasaDziedzinowa Members
        /// <summary>
        /// These interface members return constant results whatever key is passed: no object, false
        /// and empty strings.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }
        public string I_PobierzOpis(string klucz) { return ""; }
        public string I_DajKlucz() { return ""; }
        #endregion

        /// <summary>
        /// Tells whether stat is one of the values listed in global parameter STATUSFAKT, which is
        /// split on '|'; matching is exact and case-sensitive. Example: for the value A|B|C and
        /// stat B, the first pass sets jest false, the second sets it true, and the loop then
        /// stops.
        /// </summary>
        public static bool CzyStatusFaktura(string stat)
        {
            string [] StatFaktura = new string[10];
            StatFaktura = CRM.CRMParGlob.DajObiekt("STATUSFAKT").wartoscParam.Split('|');
            bool jest = false;
            // The increment part does the work: it compares entry i and then advances i, and the
            // condition ends the loop once jest is true or the list runs out.
            for (int i = 0; i < StatFaktura.Length && !jest;jest = StatFaktura[i] == stat,i++);
            return jest;
        }

        /// <summary>
        /// Loads only the row with key pNrZlec, all columns, into the caller's DataSet under the
        /// name CRMZlecNag and keys it on NrZlec. pNrZlec must not be null, because its Length is
        /// read for the parameter size.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds,string pNrZlec)
        {
            baza.PolDajDS_DA("select * from CRMZlecNag where NrZlec=@0","CRMZlecNag",ds,pNrZlec,System.Data.DbType.AnsiString,pNrZlec.Length);
            ds.Tables["CRMZlecNag"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZlecNag"].Columns["NrZlec"] };
            return ds;
        }
        
        /// <summary>
        /// Returns all rows whose DataZlec lies between the two limits, both ends included. Both
        /// limits are cut to midnight by .Date, so a DataZlec on the end day with a later time of
        /// day falls outside the range.
        /// </summary>
        public static DataTable DajZPrzedzialuDat(DateTime pDataOd,DateTime pDataDo)
        {
            DataTable ret = new DataTable();
            ret = baza.PolDajDT_DA("select * from CRMZlecNag where DataZlec>=@0 and DataZlec<=@1",pDataOd.Date,System.Data.DbType.DateTime,10,pDataDo.Date,System.Data.DbType.DateTime,10);
            return ret;
        }

        /// <summary>
        /// Fills the caller's DataSet with the distinct values of Zrodlo under the table name
        /// pTableName and keys that table on Zrodlo; distinct keeps the key values unique.
        /// </summary>
        public static DataSet DajZrodla(DataSet ds, string pTableName)
        {
            baza.PolDajDS_DA("select distinct zrodlo from CRMZlecNag", pTableName, ds);
            ds.Tables[pTableName].PrimaryKey = new DataColumn[] { ds.Tables[pTableName].Columns["Zrodlo"] };
            return ds;
        }

        /// <summary>
        /// Proposes the next NrZlecNumer for a row dated pDataZlec with code pKodGrupyProduktow.
        /// Global parameter FORMATZLECENIA picks the scheme: if reading or parsing it fails, or its
        /// value is above 0, the result is 0. Exactly 0 gives the highest number so far in that
        /// month and code plus one, while a negative value passes both checks and also returns 0.
        /// </summary>
        public static Int64 DajNrZlecNumer(DateTime pDataZlec,Int32 pKodGrupyProdNum,string pKodGrupyProduktow)
        {
            Int32 StrategiaZast = 0;
            Int64 NrZlecNumer = 0;
            try
            {
                StrategiaZast = Int32.Parse(CRM.CRMParGlob.DajObiekt("FORMATZLECENIA").wartoscParam);
                if (StrategiaZast > 0)
                    return 0;
            }
            catch { return 0; }
            if (StrategiaZast == 0)
                NrZlecNumer =  DajOstatniNrWMies(pDataZlec.Year, pDataZlec.Month,pKodGrupyProdNum,pKodGrupyProduktow) + 1;
            return NrZlecNumer;
        }

        /// <summary>
        /// Builds the highest number so far in month pMies of year pRok for one code. The query
        /// matches the text code pKodGrupyProduktow, while the result is laid out from the numeric
        /// pKodGrupyProdNum, so the caller passes both forms of the same code.
        /// </summary>
        public static  Int64 DajOstatniNrWMies(Int32 pRok,Int32 pMies,Int32 pKodGrupyProdNum,string pKodGrupyProduktow)
        {
            Int64 rr = pRok;
            // A year above 1000 keeps only its third and fourth digits, so 1234 becomes 34; a
            // smaller value is used as it is.
            if (rr > 1000)
                rr = Int64.Parse(rr.ToString().Substring(2,2));
            Int32 OstatniNrZlec = 0;
            DataTable dtNumerZlec = new DataTable();
            // Rows are selected by the full pRok, not the shortened rr.
            dtNumerZlec = baza.PolDajDT_DA("select NrZlecNumer from CRMZlecNag where year(DataZlec)=@0 and month(DataZlec)=@1 and KodGrupyProduktow=@2",pRok,System.Data.DbType.Int32,32,pMies,System.Data.DbType.Int32,32,pKodGrupyProduktow,System.Data.DbType.AnsiString,pKodGrupyProduktow.Length);
            for (int i = 0; i < dtNumerZlec.Rows.Count; i++)
            {
                // The last four digits of each stored number (the number modulo 10000) are
                // read as the sequence; a shorter number counts whole and an empty one is
                // skipped.
                if (dtNumerZlec.Rows[i].IsNull("NrZlecNumer")) continue;
                int NrZlec = (int)(Convert.ToInt64(dtNumerZlec.Rows[i]["NrZlecNumer"]) % 10000);
                if (NrZlec > OstatniNrZlec)
                    OstatniNrZlec = NrZlec;
            }
            // The layout is (rr*100+month)*100*10000 + code*10000 + sequence. Example: rr 34,
            // month 5, code 7 and highest sequence 12 give 3405*1000000 = 3405000000, plus 70000,
            // plus 12 = 3405070012. With no numbered rows the sequence is 0 and the number ends in
            // 0000. The code must stay below 100 and the sequence below 10000 to keep their
            // places; 9999 plus the caller's 1 carries into the code digits.
            if (OstatniNrZlec == 0)
                return (rr * 100 + pMies) * 100 * 10000+pKodGrupyProdNum * 10000;
            else
                return (rr * 100 + pMies) * 100 * 10000 + pKodGrupyProdNum*10000 + OstatniNrZlec;
        }

        /// <summary>
        /// Counts the rows linked to pIdZamow whose dataRealizacji equals pDataRealizacji exactly,
        /// time of day included, and whose rejestrFaktur is null. It loads the links through
        /// CRMZamow_Zlec.DajWszystkoDlaZamowienia and then each row by its key, one query per link;
        /// every linked key must exist, since the object returned by DajObiekt is read without a
        /// null check.
        /// </summary>
        public static int DajIleZlecenZDataRealizacji(int pIdZamow, DateTime pDataRealizacji)
        {
            int il = 0;
            DataSet dsZlec = new DataSet();
            CRMZamow_Zlec.DajWszystkoDlaZamowienia(pIdZamow, dsZlec);
            for (int i = 0; i < dsZlec.Tables[0].Rows.Count; i++)
            {
                CRMZlecNag zlec = CRM.CRMZlecNag.DajObiekt(dsZlec.Tables[0].Rows[i]["NrZlec"].ToString());
                if (zlec.dataRealizacji != null && zlec.rejestrFaktur == null && zlec.dataRealizacji.Value == pDataRealizacji )
                    il = il + 1;
            }
            return il;
        }
        /// <summary>
        /// Returns how many rows CRMZamow_Zlec.DajWszystkoDlaZamowienia puts into the first table
        /// of a new DataSet for pIdZamow.
        /// </summary>
        public static int DajIleZlecen(int pIdZamow)
        {
            DataSet dsZlec = new DataSet();
            CRMZamow_Zlec.DajWszystkoDlaZamowienia(pIdZamow, dsZlec);
            return dsZlec.Tables[0].Rows.Count;
        }
        //Zapisz znaczniki dotyczące pól zlecenia
        public void ZnacznikiWord(decimal sumaIlosci, Druk obDruk,string jezyk = "PL")
        {
            // Each marker is set inside its own try, and the catch sets the same marker to an
            // empty string, so a failing lookup or conversion for one marker does not stop the
            // ones after it.
            Infra.GarmeTor.XMedia med;
            string NrDomu;
            // Formats sumaIlosci with three decimals and drops a trailing ',000', which appears
            // when the current culture writes a comma as its decimal separator: 12 becomes 12,
            // while 12.5 stays 12,500.
            try { String ilsz = sumaIlosci.ToString("n3"); if (ilsz.LastIndexOf(",000") > 0) ilsz = ilsz.Substring(0, ilsz.LastIndexOf(",000")); obDruk.ZapamietajZnacznik("CRMZNILO", ilsz); }
            catch { obDruk.ZapamietajZnacznik("CRMZNILO", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNNRZL", nrZlec); } catch { obDruk.ZapamietajZnacznik("CRMZNNRZL", ""); }
            // CRMZNNRZLN and CRMZNNRZBK both receive nrZlecNumer; a null value prints as an empty
            // string, because Nullable ToString returns empty when there is no value.
            try { obDruk.ZapamietajZnacznik("CRMZNNRZLN", nrZlecNumer.ToString()); } catch { obDruk.ZapamietajZnacznik("CRMZNNRZLN", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNNRZBK", nrZlecNumer.ToString()); } catch { obDruk.ZapamietajZnacznik("CRMZNNRZBK", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNKGP", kodGrupyProduktow); } catch { obDruk.ZapamietajZnacznik("CRMZNKGP", ""); }
            // If the lookup returns null, reading nazwa throws and the marker is left empty.
            try { obDruk.ZapamietajZnacznik("CRMZNNGP", CRM.CRMGrupyProduktow.DajObiekt(kodGrupyProduktow).nazwa); } catch { obDruk.ZapamietajZnacznik("CRMZNNGP", ""); }
            // Quoted slashes in the format keep them whatever the culture's date separator is; a
            // null date throws on .Value and leaves the marker empty.
            try { obDruk.ZapamietajZnacznik("CRMZNDZ", dataZlec.Value.ToString("dd'/'MM'/'yyyy")); } catch { obDruk.ZapamietajZnacznik("CRMZNDZ", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNDR", dataRealizacji.Value.ToString("dd'/'MM'/'yyyy")); } catch { obDruk.ZapamietajZnacznik("CRMZNDR", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNSZ", symbolZaplaty); } catch { obDruk.ZapamietajZnacznik("CRMZNSZ", ""); }
            try
            {
                // For a language other than PL the name comes from the language table first; when
                // that row is missing or its name is empty the base status name is used, and PL
                // always reads the base table.
                string nazwaStat = "";
                if (jezyk != "PL")
                {
                    CRM.CRMStatusyRealizacjiJez statusrealJez = CRM.CRMStatusyRealizacjiJez.DajObiekt(statusRealizacji, jezyk);
                    if (statusrealJez!=null)
                        nazwaStat = statusrealJez.nazwa;
                }
                if (nazwaStat == "")
                    nazwaStat = CRM.CRMStatusyRealizacji.DajObiekt(statusRealizacji).nazwa;
                obDruk.ZapamietajZnacznik("CRMZNSR", nazwaStat);
            }
            catch { obDruk.ZapamietajZnacznik("CRMZNSR", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNUWAGI", uwagi); } catch { obDruk.ZapamietajZnacznik("CRMZNUWAGI", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNZROD", zrodlo); } catch { obDruk.ZapamietajZnacznik("CRMZNZROD", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNZRODN", zrodloNick); } catch { obDruk.ZapamietajZnacznik("CRMZNZRODN", ""); }
            // Both XMedia lookups run outside any try, so only reading zawartosc is guarded: a
            // null result empties the marker, while an exception from DajObiekt itself leaves the
            // method with the remaining markers unset.
            med = Infra.GarmeTor.XMedia.DajObiekt(platnikSySlow, platnikSyKth, platnikIdMedia);
            try { obDruk.ZapamietajZnacznik("CRMZNEMAIL", med.zawartosc); } catch { obDruk.ZapamietajZnacznik("CRMZNEMAIL", ""); }
            med = Infra.GarmeTor.XMedia.DajObiekt(platnikSySlow, platnikSyKth, platnikIdMediaTel);
            try { obDruk.ZapamietajZnacznik("CRMZNTEL", med.zawartosc); } catch { obDruk.ZapamietajZnacznik("CRMZNTEL", ""); }
            //Ile jest wszystkich zleceń zapisanych w zamówieniu
            try
            {
                // Finds the link row for this nrZlec; without one the marker is empty, otherwise
                // it receives a sentence with the count only when more than one row is linked to
                // the same idZamow. A null idZamow throws on .Value and also empties the marker.
                CRM.CRMZamow_Zlec zamZlec = CRM.CRMZamow_Zlec.DajObiekt(nrZlec);
                if (zamZlec==null)
                    obDruk.ZapamietajZnacznik("CRMILEZLEC", "");
                else
                {
                    int ileZlec = CRMZlecNag.DajIleZlecen(zamZlec.idZamow.Value);
                    if (ileZlec>1)
                        obDruk.ZapamietajZnacznik("CRMILEZLEC", " Klient ma otwartych jednocześnie: "+ileZlec+" zleceń");
                    else
                       obDruk.ZapamietajZnacznik("CRMILEZLEC", "");
            }            
            }
            catch { obDruk.ZapamietajZnacznik("CRMILEZLEC", ""); }
            // odbiorca
            try { obDruk.ZapamietajZnacznik("CRMZNOSYSL", odbiorcaSySlow); } catch { obDruk.ZapamietajZnacznik("CRMZNOSYSL", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNOSYKT", odbiorcaSyKth); } catch { obDruk.ZapamietajZnacznik("CRMZNOSYKT", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNOKRAJ", odbiorcaSyKraj); } catch { obDruk.ZapamietajZnacznik("CRMZNOKRAJ", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNONSKR", odbiorcaNaSkrKth); } catch { obDruk.ZapamietajZnacznik("CRMZNONSKR", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNONAZ1", odbiorcaNaKth1); } catch { obDruk.ZapamietajZnacznik("CRMZNONAZ1", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNONAZ2", odbiorcaNaKth2); } catch { obDruk.ZapamietajZnacznik("CRMZNONAZ2", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNONAZ3", odbiorcaNaKth3); } catch { obDruk.ZapamietajZnacznik("CRMZNONAZ3", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNONAZ4", odbiorcaNaKth4); } catch { obDruk.ZapamietajZnacznik("CRMZNONAZ4", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNONAZ5", odbiorcaNaKth5); } catch { obDruk.ZapamietajZnacznik("CRMZNONAZ5", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNONAZ6", odbiorcaNaKth6); } catch { obDruk.ZapamietajZnacznik("CRMZNONAZ6", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNOKODP", odbiorcaKodPoczt); } catch { obDruk.ZapamietajZnacznik("CRMZNOKODP", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNOPOCZ", odbiorcaPoczta); } catch { obDruk.ZapamietajZnacznik("CRMZNOPOCZ", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNOMIAS", odbiorcaMiejscowosc); } catch { obDruk.ZapamietajZnacznik("CRMZNOMIAS", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNOULIC", odbiorcaUlica); } catch { obDruk.ZapamietajZnacznik("CRMZNOULIC", ""); }
            // Joins house and flat numbers with a slash only when a flat number exists: 12 and 3
            // give 12/3, 12 and an empty value give 12, and a null house number adds nothing to
            // the text.
            NrDomu = odbiorcaNrDomu + (!string.IsNullOrEmpty(odbiorcaNrLokalu) ? "/" : "") + odbiorcaNrLokalu;
            try { obDruk.ZapamietajZnacznik("CRMZNONRDO", NrDomu); } catch { obDruk.ZapamietajZnacznik("CRMZNONRDO", ""); }
            try { obDruk.ZapamietajZnacznik("CRMZNOTEL", odbiorcaTel); } catch { obDruk.ZapamietajZnacznik("CRMZNOTEL", ""); }
        }
    }
}
