/*
 * Maps rows of the XKOPRodzina table, keyed by SySlow, NrEwid and LpCzR, to and from the public
 * fields of one class. Static methods read rows into DataSets or objects, and instance methods
 * insert, update or delete the row that the fields describe. All SQL goes through the static baza,
 * and writes stamp Oper from the static upr login, so SetBaza and SetUprawnienia must be called
 * before any other member. Values reach baza as flat triples of value, DbType and size, with null
 * sent as DBNull.Value. Two more queries select family members for ZUS registration and
 * deregistration exports into a DSExportZus.
 */
using System;
using System.Linq;
using System.Data;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Bazy;
using Infra.Tekst;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.ExportZUS;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class XKOPRodzina:IKlasaDziedzinowa
    {
        /// <summary>
        /// sySlow, nrEwid and lpCzR together form the composite key used by every lookup, update
        /// and delete below, so they must be set before calling Modyfikuj or Usun.
        /// </summary>
        public string sySlow;
        public int? nrEwid;
        public int? lpCzR;
        public string kodPokrew;
        public string nazwisko;
        public string imie1;
        public string imie2;
        public string pesel;
        public string nIP;
        public DateTime? dataUrodz;
        public string typDokum;
        public string nrDokum;
        public bool? innyAdresZam;
        public string adStKraj;
        public int? adStNrMiasta;
        public int? adStNrPoczta;
        public string adStKod;
        public string adStUlica;
        public string adStNrDomu;
        public string adStNrMiesz;
        /// <summary>
        /// These three single-character flags are written as one-character StringFixedLength
        /// parameters and read back as the first character of the column text.
        /// </summary>
        public char? czyUtrzymOsUbezp;
        public char? czyWspGospDom;
        public char? kodStNiepelnospr;
        public DateTime? dataOdNiepelnospr;
        public DateTime? dataDoNiepelnospr;
        public bool? czyUbezpZUS;
        public DateTime? dataOdZUS;
        public DateTime? dataDoZUS;
        public DateTime? dataDokZglosz;
        public DateTime? dataDokWyrej;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Static and shared by all instances. Every data method dereferences it without a check,
        /// so it must be assigned through SetBaza first.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Supplies Login for the Oper column in Dopisz and Modyfikuj. It must be assigned through
        /// SetUprawnienia before any write, or upr.Login fails.
        /// </summary>
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Copies every argument into the matching field without validation. Nothing is read from
        /// or written to the database here.
        /// </summary>
        public XKOPRodzina(string sySlow, int? nrEwid, int? lpCzR, string kodPokrew, string nazwisko, string imie1, string imie2, string pesel, string nIP, DateTime? dataUrodz, string typDokum, string nrDokum, bool? innyAdresZam, string adStKraj, int? adStNrMiasta, int? adStNrPoczta, string adStKod, string adStUlica, string adStNrDomu, string adStNrMiesz, char? czyUtrzymOsUbezp, char? czyWspGospDom, char? kodStNiepelnospr, DateTime? dataOdNiepelnospr, DateTime? dataDoNiepelnospr, bool? czyUbezpZUS, DateTime? dataOdZUS, DateTime? dataDoZUS, DateTime? dataDokZglosz, DateTime? dataDokWyrej, string oper, DateTime? dataCzas)
        {
            this.sySlow = sySlow;
            this.nrEwid = nrEwid;
            this.lpCzR = lpCzR;
            this.kodPokrew = kodPokrew;
            this.nazwisko = nazwisko;
            this.imie1 = imie1;
            this.imie2 = imie2;
            this.pesel = pesel;
            this.nIP = nIP;
            this.dataUrodz = dataUrodz;
            this.typDokum = typDokum;
            this.nrDokum = nrDokum;
            this.innyAdresZam = innyAdresZam;
            this.adStKraj = adStKraj;
            this.adStNrMiasta = adStNrMiasta;
            this.adStNrPoczta = adStNrPoczta;
            this.adStKod = adStKod;
            this.adStUlica = adStUlica;
            this.adStNrDomu = adStNrDomu;
            this.adStNrMiesz = adStNrMiesz;
            this.czyUtrzymOsUbezp = czyUtrzymOsUbezp;
            this.czyWspGospDom = czyWspGospDom;
            this.kodStNiepelnospr = kodStNiepelnospr;
            this.dataOdNiepelnospr = dataOdNiepelnospr;
            this.dataDoNiepelnospr = dataDoNiepelnospr;
            this.czyUbezpZUS = czyUbezpZUS;
            this.dataOdZUS = dataOdZUS;
            this.dataDoZUS = dataDoZUS;
            this.dataDokZglosz = dataDokZglosz;
            this.dataDokWyrej = dataDokWyrej;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null. DataRow2XKOPRodzina uses this and fills in fields one at a
        /// time.
        /// </summary>
        public XKOPRodzina()
        {
        }

        /// <summary>
        /// Loads the whole table into a table named XKOPRodzina inside ds and returns the same ds.
        /// No filter is applied.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select sySlow, nrEwid, lpCzR, kodPokrew, nazwisko, imie1, imie2, pesel, nIP, dataUrodz, typDokum, nrDokum, innyAdresZam, adStKraj, adStNrMiasta, adStNrPoczta, adStKod, adStUlica, adStNrDomu, adStNrMiesz, czyUtrzymOsUbezp, czyWspGospDom, kodStNiepelnospr, dataOdNiepelnospr, dataDoNiepelnospr, czyUbezpZUS, dataOdZUS, dataDoZUS, dataDokZglosz, dataDokWyrej, oper, dataCzas from XKOPRodzina",
                "XKOPRodzina",ds);
            // Setting the composite primary key lets callers use Rows.Find on the three key
            // columns. DataTable throws if the loaded rows repeat a key or hold null in a key
            // column.
            ds.Tables["XKOPRodzina"].PrimaryKey=new DataColumn[]{ds.Tables["XKOPRodzina"].Columns["SySlow"],ds.Tables["XKOPRodzina"].Columns["NrEwid"],ds.Tables["XKOPRodzina"].Columns["LpCzR"]};
            return ds;
        }    
        
        /// <summary>
        /// Returns the row matching all three key values, or null when none matches. A null key
        /// argument is sent as DBNull, and SQL "=" never matches NULL, so any null key also gives
        /// null.
        /// </summary>
        public static XKOPRodzina DajObiekt(string sySlow, int? nrEwid, int? lpCzR)
        {
            // Each key value travels as a value, DbType and size triple. Strings use their length,
            // Int32 uses 4 and the smallint LpCzR uses 2, and a null value uses size 1. For
            // example, sySlow "XKP" becomes DBNull-free value "XKP", AnsiString, 3.
            DataTable dt=baza.PolDajDT_DA("select sySlow, nrEwid, lpCzR, kodPokrew, nazwisko, imie1, imie2, pesel, nIP, dataUrodz, typDokum, nrDokum, innyAdresZam, adStKraj, adStNrMiasta, adStNrPoczta, adStKod, adStUlica, adStNrDomu, adStNrMiesz, czyUtrzymOsUbezp, czyWspGospDom, kodStNiepelnospr, dataOdNiepelnospr, dataDoNiepelnospr, czyUbezpZUS, dataOdZUS, dataDoZUS, dataDokZglosz, dataDokWyrej, oper, dataCzas from XKOPRodzina where SySlow=@0 AND NrEwid=@1 AND LpCzR=@2",
                sySlow==null? DBNull.Value: (object)sySlow, DbType.AnsiString, sySlow==null? 1: sySlow.Length, nrEwid==null? DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null? 1: 4, lpCzR==null? DBNull.Value: (object)lpCzR, DbType.Int16, lpCzR==null? 1: 2);
            XKOPRodzina x=null;
            // Only the first row is converted. If DataRow2XKOPRodzina fails as a whole, null is
            // returned just as for a missing row.
            if (dt.Rows.Count > 0)
                x=DataRow2XKOPRodzina(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Counts matching rows and reports true for any count above zero. As in DajObiekt, a null
        /// key part can never match, so the result is then false.
        /// </summary>
        public static bool CzyIstnieje(string sySlow, int? nrEwid, int? lpCzR)
        {
            return baza.PolDajInt("select count(*) from XKOPRodzina where SySlow=@0 AND NrEwid=@1 AND LpCzR=@2",
                sySlow==null? DBNull.Value: (object)sySlow, DbType.AnsiString, sySlow==null? 1: sySlow.Length, nrEwid==null? DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null? 1: 4, lpCzR==null? DBNull.Value: (object)lpCzR, DbType.Int16, lpCzR==null? 1: 2)>0;
        }
        
        public bool Dopisz()
        {
            // DataCzas is set by the server through GetDate(), so the dataCzas field is ignored on
            // insert. Each Boolean and char parameter is given size 1, and each DateTime is given
            // size 4.
            baza.PolBezW("insert into XKOPRodzina(SySlow, NrEwid, LpCzR, KodPokrew, Nazwisko, Imie1, Imie2, Pesel, NIP, DataUrodz, TypDokum, NrDokum, InnyAdresZam, AdStKraj, AdStNrMiasta, AdStNrPoczta, AdStKod, AdStUlica, AdStNrDomu, AdStNrMiesz, CzyUtrzymOsUbezp, CzyWspGospDom, KodStNiepelnospr, DataOdNiepelnospr, DataDoNiepelnospr, CzyUbezpZUS, DataOdZUS, DataDoZUS, DataDokZglosz, DataDokWyrej, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, GetDate())",
                sySlow==null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow==null ? 1 : sySlow.Length, nrEwid==null? DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null? 1: 4, lpCzR==null? DBNull.Value: (object)lpCzR, DbType.Int16, lpCzR==null? 1: 2, kodPokrew==null ? DBNull.Value : (object)kodPokrew, DbType.AnsiString, kodPokrew==null ? 1 : kodPokrew.Length, nazwisko==null ? DBNull.Value : (object)nazwisko, DbType.AnsiString, nazwisko==null ? 1 : nazwisko.Length, imie1==null ? DBNull.Value : (object)imie1, DbType.AnsiString, imie1==null ? 1 : imie1.Length, imie2==null ? DBNull.Value : (object)imie2, DbType.AnsiString, imie2==null ? 1 : imie2.Length, pesel==null ? DBNull.Value : (object)pesel, DbType.AnsiString, pesel==null ? 1 : pesel.Length, nIP==null ? DBNull.Value : (object)nIP, DbType.AnsiString, nIP==null ? 1 : nIP.Length, dataUrodz==null? DBNull.Value: (object)dataUrodz, DbType.DateTime, dataUrodz==null? 1: 4, typDokum==null ? DBNull.Value : (object)typDokum, DbType.AnsiString, typDokum==null ? 1 : typDokum.Length, nrDokum==null ? DBNull.Value : (object)nrDokum, DbType.AnsiString, nrDokum==null ? 1 : nrDokum.Length, innyAdresZam==null? DBNull.Value: (object)innyAdresZam, DbType.Boolean, innyAdresZam==null? 1: 1, adStKraj==null ? DBNull.Value : (object)adStKraj, DbType.AnsiString, adStKraj==null ? 1 : adStKraj.Length, adStNrMiasta==null? DBNull.Value: (object)adStNrMiasta, DbType.Int16, adStNrMiasta==null? 1: 2, adStNrPoczta==null? DBNull.Value: (object)adStNrPoczta, DbType.Int16, adStNrPoczta==null? 1: 2, adStKod==null ? DBNull.Value : (object)adStKod, DbType.AnsiString, adStKod==null ? 1 : adStKod.Length, adStUlica==null ? DBNull.Value : (object)adStUlica, DbType.AnsiString, adStUlica==null ? 1 : adStUlica.Length, adStNrDomu==null ? DBNull.Value : (object)adStNrDomu, DbType.AnsiString, adStNrDomu==null ? 1 : adStNrDomu.Length, adStNrMiesz==null ? DBNull.Value : (object)adStNrMiesz, DbType.AnsiString, adStNrMiesz==null ? 1 : adStNrMiesz.Length, czyUtrzymOsUbezp==null? DBNull.Value: (object)czyUtrzymOsUbezp, DbType.StringFixedLength, czyUtrzymOsUbezp==null? 1: 1, czyWspGospDom==null? DBNull.Value: (object)czyWspGospDom, DbType.StringFixedLength, czyWspGospDom==null? 1: 1, kodStNiepelnospr==null? DBNull.Value: (object)kodStNiepelnospr, DbType.StringFixedLength, kodStNiepelnospr==null? 1: 1, dataOdNiepelnospr==null? DBNull.Value: (object)dataOdNiepelnospr, DbType.DateTime, dataOdNiepelnospr==null? 1: 4, dataDoNiepelnospr==null? DBNull.Value: (object)dataDoNiepelnospr, DbType.DateTime, dataDoNiepelnospr==null? 1: 4, czyUbezpZUS==null? DBNull.Value: (object)czyUbezpZUS, DbType.Boolean, czyUbezpZUS==null? 1: 1, dataOdZUS==null? DBNull.Value: (object)dataOdZUS, DbType.DateTime, dataOdZUS==null? 1: 4, dataDoZUS==null? DBNull.Value: (object)dataDoZUS, DbType.DateTime, dataDoZUS==null? 1: 4, dataDokZglosz==null? DBNull.Value: (object)dataDokZglosz, DbType.DateTime, dataDokZglosz==null? 1: 4, dataDokWyrej==null? DBNull.Value: (object)dataDokWyrej, DbType.DateTime, dataDokWyrej==null? 1: 4, upr.Login, DbType.AnsiString, upr.Login.Length);
            // The method reaches this line only when PolBezW returns normally, so any failure
            // shows up as an exception rather than false.
            return true;
        }
    
        public bool Modyfikuj()
        {            
            // Oper again comes from upr.Login and DataCzas from GetDate(). If no row matches the
            // key, the statement affects nothing and the method still returns true.
            baza.PolBezW("update XKOPRodzina set SySlow=@0, NrEwid=@1, LpCzR=@2, KodPokrew=@3, Nazwisko=@4, Imie1=@5, Imie2=@6, Pesel=@7, NIP=@8, DataUrodz=@9, TypDokum=@10, NrDokum=@11, InnyAdresZam=@12, AdStKraj=@13, AdStNrMiasta=@14, AdStNrPoczta=@15, AdStKod=@16, AdStUlica=@17, AdStNrDomu=@18, AdStNrMiesz=@19, CzyUtrzymOsUbezp=@20, CzyWspGospDom=@21, KodStNiepelnospr=@22, DataOdNiepelnospr=@23, DataDoNiepelnospr=@24, CzyUbezpZUS=@25, DataOdZUS=@26, DataDoZUS=@27, DataDokZglosz=@28, DataDokWyrej=@29, Oper=@30, DataCzas=GetDate() where SySlow=@31 and NrEwid=@32 and LpCzR=@33",
                sySlow==null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow==null ? 1 : sySlow.Length, nrEwid==null? DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null? 1: 4, lpCzR==null? DBNull.Value: (object)lpCzR, DbType.Int16, lpCzR==null? 1: 2, kodPokrew==null ? DBNull.Value : (object)kodPokrew, DbType.AnsiString, kodPokrew==null ? 1 : kodPokrew.Length, nazwisko==null ? DBNull.Value : (object)nazwisko, DbType.AnsiString, nazwisko==null ? 1 : nazwisko.Length, imie1==null ? DBNull.Value : (object)imie1, DbType.AnsiString, imie1==null ? 1 : imie1.Length, imie2==null ? DBNull.Value : (object)imie2, DbType.AnsiString, imie2==null ? 1 : imie2.Length, pesel==null ? DBNull.Value : (object)pesel, DbType.AnsiString, pesel==null ? 1 : pesel.Length, nIP==null ? DBNull.Value : (object)nIP, DbType.AnsiString, nIP==null ? 1 : nIP.Length, dataUrodz==null? DBNull.Value: (object)dataUrodz, DbType.DateTime, dataUrodz==null? 1: 4, typDokum==null ? DBNull.Value : (object)typDokum, DbType.AnsiString, typDokum==null ? 1 : typDokum.Length, nrDokum==null ? DBNull.Value : (object)nrDokum, DbType.AnsiString, nrDokum==null ? 1 : nrDokum.Length, innyAdresZam==null? DBNull.Value: (object)innyAdresZam, DbType.Boolean, innyAdresZam==null? 1: 1, adStKraj==null ? DBNull.Value : (object)adStKraj, DbType.AnsiString, adStKraj==null ? 1 : adStKraj.Length, adStNrMiasta==null? DBNull.Value: (object)adStNrMiasta, DbType.Int16, adStNrMiasta==null? 1: 2, adStNrPoczta==null? DBNull.Value: (object)adStNrPoczta, DbType.Int16, adStNrPoczta==null? 1: 2, adStKod==null ? DBNull.Value : (object)adStKod, DbType.AnsiString, adStKod==null ? 1 : adStKod.Length, adStUlica==null ? DBNull.Value : (object)adStUlica, DbType.AnsiString, adStUlica==null ? 1 : adStUlica.Length, adStNrDomu==null ? DBNull.Value : (object)adStNrDomu, DbType.AnsiString, adStNrDomu==null ? 1 : adStNrDomu.Length, adStNrMiesz==null ? DBNull.Value : (object)adStNrMiesz, DbType.AnsiString, adStNrMiesz==null ? 1 : adStNrMiesz.Length, czyUtrzymOsUbezp==null? DBNull.Value: (object)czyUtrzymOsUbezp, DbType.StringFixedLength, czyUtrzymOsUbezp==null? 1: 1, czyWspGospDom==null? DBNull.Value: (object)czyWspGospDom, DbType.StringFixedLength, czyWspGospDom==null? 1: 1, kodStNiepelnospr==null? DBNull.Value: (object)kodStNiepelnospr, DbType.StringFixedLength, kodStNiepelnospr==null? 1: 1, dataOdNiepelnospr==null? DBNull.Value: (object)dataOdNiepelnospr, DbType.DateTime, dataOdNiepelnospr==null? 1: 4, dataDoNiepelnospr==null? DBNull.Value: (object)dataDoNiepelnospr, DbType.DateTime, dataDoNiepelnospr==null? 1: 4, czyUbezpZUS==null? DBNull.Value: (object)czyUbezpZUS, DbType.Boolean, czyUbezpZUS==null? 1: 1, dataOdZUS==null? DBNull.Value: (object)dataOdZUS, DbType.DateTime, dataOdZUS==null? 1: 4, dataDoZUS==null? DBNull.Value: (object)dataDoZUS, DbType.DateTime, dataDoZUS==null? 1: 4, dataDokZglosz==null? DBNull.Value: (object)dataDokZglosz, DbType.DateTime, dataDokZglosz==null? 1: 4, dataDokWyrej==null? DBNull.Value: (object)dataDokWyrej, DbType.DateTime, dataDokWyrej==null? 1: 4, upr.Login, DbType.AnsiString, upr.Login.Length, sySlow==null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow==null ? 1 : sySlow.Length, nrEwid==null? DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null? 1: 4, lpCzR==null? DBNull.Value: (object)lpCzR, DbType.Int16, lpCzR==null? 1: 2);
            return true;
        }

        /// <summary>
        /// Runs an update and then a delete inside one transaction. This way the row is stamped
        /// with the current login and server time just before it is removed.
        /// </summary>
        public bool Usun()
        {
            bool war=false;
            // war records what OtworzTransakcje reports. Only when it is true does this method
            // later commit or roll back and close the connection; otherwise neither is closed
            // here.
            baza.OtworzPolaczenie();
            war=baza.OtworzTransakcje();
            // These assignments change only the instance. Modyfikuj itself writes upr.Login and
            // GetDate() to the database.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update must come before the delete, because once the row is gone the update
                // would match nothing and the stamp would be lost.
                Modyfikuj();
                baza.PolBezW("delete from XKOPRodzina where SySlow=@0 and NrEwid=@1 and LpCzR=@2 ",
                sySlow==null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow==null ? 1 : sySlow.Length, nrEwid==null? DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null? 1: 4, lpCzR==null? DBNull.Value: (object)lpCzR, DbType.Int16, lpCzR==null? 1: 2);
                // Commit happens only after both statements have succeeded.
                if (war)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
                
            }
            catch(Exception e)
            {
                // On any failure the transaction is rolled back when this method owns it, and the
                // exception is rethrown so the caller sees it.
                if (war)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                    
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from a row by column name. Each field has its own try/catch, so a
        /// missing column or an unparsable value leaves just that field null while the rest still
        /// fill in. Values are converted through ToString and Parse. For example, a smallint LpCzR
        /// of 3 becomes "3" and then int 3, and a bit column becomes "True" for bool.Parse.
        /// </summary>
        public static XKOPRodzina DataRow2XKOPRodzina(DataRow dr)
        {
            try
            {
                XKOPRodzina x=new XKOPRodzina();
                try
                {x.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();}catch{}
                // The column name lookup is case-insensitive in DataRow, so the lower-case aliases
                // in the select lists still resolve here.
                try
                {x.nrEwid = dr.IsNull("NrEwid") ? null : (int?)(int.Parse(dr["NrEwid"].ToString()));}catch{}
                try
                {x.lpCzR = dr.IsNull("LpCzR") ? null : (int?)(int.Parse(dr["LpCzR"].ToString()));}catch{}
                try
                {x.kodPokrew = dr.IsNull("KodPokrew") ? null : dr["KodPokrew"].ToString();}catch{}
                try
                {x.nazwisko = dr.IsNull("Nazwisko") ? null : dr["Nazwisko"].ToString();}catch{}
                try
                {x.imie1 = dr.IsNull("Imie1") ? null : dr["Imie1"].ToString();}catch{}
                try
                {x.imie2 = dr.IsNull("Imie2") ? null : dr["Imie2"].ToString();}catch{}
                try
                {x.pesel = dr.IsNull("Pesel") ? null : dr["Pesel"].ToString();}catch{}
                try
                {x.nIP = dr.IsNull("NIP") ? null : dr["NIP"].ToString();}catch{}
                // DateTime.Parse reads the text that DateTime.ToString produced, so both use the
                // current culture's format.
                try
                {x.dataUrodz = dr.IsNull("DataUrodz") ? null : (DateTime?)(DateTime.Parse(dr["DataUrodz"].ToString()));}catch{}
                try
                {x.typDokum = dr.IsNull("TypDokum") ? null : dr["TypDokum"].ToString();}catch{}
                try
                {x.nrDokum = dr.IsNull("NrDokum") ? null : dr["NrDokum"].ToString();}catch{}
                try
                {x.innyAdresZam = dr.IsNull("InnyAdresZam") ? null : (bool?)(bool.Parse(dr["InnyAdresZam"].ToString()));}catch{}
                try
                {x.adStKraj = dr.IsNull("AdStKraj") ? null : dr["AdStKraj"].ToString();}catch{}
                try
                {x.adStNrMiasta = dr.IsNull("AdStNrMiasta") ? null : (int?)(int.Parse(dr["AdStNrMiasta"].ToString()));}catch{}
                try
                {x.adStNrPoczta = dr.IsNull("AdStNrPoczta") ? null : (int?)(int.Parse(dr["AdStNrPoczta"].ToString()));}catch{}
                try
                {x.adStKod = dr.IsNull("AdStKod") ? null : dr["AdStKod"].ToString();}catch{}
                try
                {x.adStUlica = dr.IsNull("AdStUlica") ? null : dr["AdStUlica"].ToString();}catch{}
                try
                {x.adStNrDomu = dr.IsNull("AdStNrDomu") ? null : dr["AdStNrDomu"].ToString();}catch{}
                try
                {x.adStNrMiesz = dr.IsNull("AdStNrMiesz") ? null : dr["AdStNrMiesz"].ToString();}catch{}
                // The first character of the text is taken. An empty string throws on [0], the
                // inner catch swallows it, and the field stays null.
                try
                {x.czyUtrzymOsUbezp = dr.IsNull("CzyUtrzymOsUbezp") ? null : (char?)(dr["CzyUtrzymOsUbezp"].ToString()[0]);}catch{}
                try
                {x.czyWspGospDom = dr.IsNull("CzyWspGospDom") ? null : (char?)(dr["CzyWspGospDom"].ToString()[0]);}catch{}
                try
                {x.kodStNiepelnospr = dr.IsNull("KodStNiepelnospr") ? null : (char?)(dr["KodStNiepelnospr"].ToString()[0]);}catch{}
                try
                {x.dataOdNiepelnospr = dr.IsNull("DataOdNiepelnospr") ? null : (DateTime?)(DateTime.Parse(dr["DataOdNiepelnospr"].ToString()));}catch{}
                try
                {x.dataDoNiepelnospr = dr.IsNull("DataDoNiepelnospr") ? null : (DateTime?)(DateTime.Parse(dr["DataDoNiepelnospr"].ToString()));}catch{}
                try
                {x.czyUbezpZUS = dr.IsNull("CzyUbezpZUS") ? null : (bool?)(bool.Parse(dr["CzyUbezpZUS"].ToString()));}catch{}
                try
                {x.dataOdZUS = dr.IsNull("DataOdZUS") ? null : (DateTime?)(DateTime.Parse(dr["DataOdZUS"].ToString()));}catch{}
                try
                {x.dataDoZUS = dr.IsNull("DataDoZUS") ? null : (DateTime?)(DateTime.Parse(dr["DataDoZUS"].ToString()));}catch{}
                try
                {x.dataDokZglosz = dr.IsNull("DataDokZglosz") ? null : (DateTime?)(DateTime.Parse(dr["DataDokZglosz"].ToString()));}catch{}
                try
                {x.dataDokWyrej = dr.IsNull("DataDokWyrej") ? null : (DateTime?)(DateTime.Parse(dr["DataDokWyrej"].ToString()));}catch{}
                try
                {x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();}catch{}
                try
                {x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)(DateTime.Parse(dr["DataCzas"].ToString()));}catch{}
                // The outer catch only guards object creation and the return, since every field
                // read handles its own errors.
                return x;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Returns the index of the first row whose key columns match x, comparing their text
        /// forms, or -1 when x is null or no row matches. A null nrEwid gives "" from ToString,
        /// which equals the "" that a DBNull cell gives, so null keys match DBNull cells.
        /// </summary>
        public static int SzukajPozWDT(XKOPRodzina x, DataTable dt)
        {
            if (x != null)
            {
                int poz;
                // The loop body is empty. The condition both advances poz and stops at the first
                // match, so after the loop poz equals Rows.Count exactly when nothing matched.
                for (poz=0;poz<dt.Rows.Count && !(dt.Rows[poz]["SySlow"].ToString()==x.sySlow.ToString() && dt.Rows[poz]["NrEwid"].ToString()==x.nrEwid.ToString() && dt.Rows[poz]["LpCzR"].ToString()==x.lpCzR.ToString());poz++);
                if (poz!=dt.Rows.Count)
                    return poz;
                else
                    return -1;
            }
            else
                return -1;
        
        }
        
        /// <summary>
        /// Scans for the first row whose named column, as text, equals wartKolumny and converts it.
        /// It returns null when nothing matches or when anything throws, for example an unknown
        /// column name. A DBNull cell compares as "", so passing "" finds the first row with a null
        /// in that column.
        /// </summary>
        public static XKOPRodzina SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz;
                // The comparison is ordinal and case-sensitive, so "xkp" does not match "XKP".
                for (poz = 0; poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny; poz++) ;
                if (poz == dt.Rows.Count)
                    return null;
                else
                    return DataRow2XKOPRodzina(dt.Rows[poz]);
            }
            catch
            {
                return null;
            }
        }

        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return null;            
        }
        public bool I_SprawdzPoprawnosc(String klucz)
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

        /// <summary>
        /// Loads only the family rows of one sySlow and nrEwid pair into ds, sets the same
        /// composite primary key as DajWszystko, and then fills a readable relationship description
        /// per row.
        /// </summary>
        public static DataSet DajWszystkoNrEwid(DataSet ds, string sySlow, int? nrEwid)
        {
            baza.PolDajDS_DA("select sySlow, nrEwid, lpCzR, kodPokrew, nazwisko, imie1, imie2, pesel, nIP, dataUrodz, typDokum, nrDokum, innyAdresZam, adStKraj, adStNrMiasta, adStNrPoczta, adStKod, adStUlica, adStNrDomu, adStNrMiesz, czyUtrzymOsUbezp, czyWspGospDom, kodStNiepelnospr, dataOdNiepelnospr, dataDoNiepelnospr, czyUbezpZUS, dataOdZUS, dataDoZUS, dataDokZglosz, dataDokWyrej, oper, dataCzas from XKOPRodzina"
            + " where SySlow=@0 AND NrEwid=@1"
            , "XKOPRodzina", ds, sySlow == null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4);
            ds.Tables["XKOPRodzina"].PrimaryKey = new DataColumn[] { ds.Tables["XKOPRodzina"].Columns["SySlow"], ds.Tables["XKOPRodzina"].Columns["NrEwid"], ds.Tables["XKOPRodzina"].Columns["LpCzR"] };
            // The query returns no KodPokrewStr column, so the XKOPRodzina table in ds must
            // already define it. Otherwise the DataRow indexer throws on assignment.
            foreach (DataRow dw in ds.Tables["XKOPRodzina"].Rows)
            {
                // A DBNull KodPokrew becomes "" through ToString before it is passed to
                // Pokrewienstwo.
                Pokrewienstwo pokrew = new Pokrewienstwo(dw["KodPokrew"].ToString());
                dw["KodPokrewStr"] = KPEnumRozszerzenia.DajOpisKod(pokrew);
            }
            return ds;
        }

        /// <summary>
        /// Returns the first family row of the given sySlow and nrEwid whose dataUrodz equals
        /// dataUr, or null. The comparison is exact, so a dataUr that carries a time of day only
        /// matches a stored value with that same time.
        /// </summary>
        public static XKOPRodzina DajObiektDataUrodz(string sySlow, int? nrEwid, DateTime dataUr)
        {
            DataTable dt = baza.PolDajDT_DA("select sySlow, nrEwid, lpCzR, kodPokrew, nazwisko, imie1, imie2, pesel, nIP, dataUrodz, typDokum, nrDokum, innyAdresZam, adStKraj, adStNrMiasta, adStNrPoczta, adStKod, adStUlica, adStNrDomu, adStNrMiesz, czyUtrzymOsUbezp, czyWspGospDom, kodStNiepelnospr, dataOdNiepelnospr, dataDoNiepelnospr, czyUbezpZUS, dataOdZUS, dataDoZUS, dataDokZglosz, dataDokWyrej, oper, dataCzas from XKOPRodzina where SySlow=@0 AND NrEwid=@1 AND dataUrodz=@2",
                sySlow == null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, dataUr, DbType.DateTime, 4);
            XKOPRodzina x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2XKOPRodzina(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Fills ds.RetListaOsob with family rows due for registration. A row qualifies when
        /// DataOdZUS is in the range, CzyUtrzymOsUbezp is 'T' or 'X', CzyUbezpZUS is true, and
        /// DataDokZglosz is still empty. Only SySlow 'XKP' is read.
        /// </summary>
        public static DSExportZus DajRodzineDoZarejestrowania_ExportZus121(DSExportZus ds, DateTime dataUbZusOd, DateTime dataUbZusDo)
        {
            // The left join adds the matching XKOP person's names, aliased as Nazwisko, Imie1 and
            // Imie2, next to the family member's names suffixed CZR. A family row with no XKOP
            // match is kept with null person names. The constant zaznaczenie column starts every
            // row as 'TRUE'.
            String sql = @"SELECT      XRodz.SySlow, XRodz.NrEwid, XRodz.LpCzR, XRodz.KodPokrew, XRodz.Nazwisko AS NazwiskoCZR, XRodz.Imie1 AS Imie1CZR, XRodz.Imie2 AS Imie2CZR, XRodz.CzyUbezpZUS, XRodz.DataOdZUS, XRodz.DataDoZUS, XRodz.DataDokZglosz, 
                              XRodz.DataDokWyrej, XRodz.CzyUtrzymOsUbezp,
                              xkop.Nazwisko AS Nazwisko, xkop.Imie1 AS Imie1, xkop.Imie2 AS Imie2, 'TRUE' as zaznaczenie

              FROM            XKOPRodzina AS XRodz
              LEFT OUTER JOIN
              XKOP AS xkop ON xkop.NrEwid = XRodz.NrEwid AND xkop.SySlow = 'XKP'
              WHERE      xRodz.SySlow = 'XKP' AND (XRodz.DataOdZUS>=@0) AND (XRodz.DataOdZUS<=@1) AND ((XRodz.CzyUtrzymOsUbezp= 'T') OR (XRodz.CzyUtrzymOsUbezp= 'X')) AND(XRodz.DataDokZglosz IS NULL) AND CzyUbezpZUS = 'TRUE'";
            try
            {
                // The lower bound is truncated to midnight through .Date, but the upper bound is
                // passed as given. So if dataUbZusDo is itself a midnight value, rows later on
                // that day fall outside the range.
                baza.PolDajDS_DA(sql, ds.RetListaOsob.TableName, ds, dataUbZusOd.Date, DbType.DateTime, 4, dataUbZusDo, DbType.DateTime, 4);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }

        /// <summary>
        /// Fills ds.RetListaOsob with family rows due for deregistration. A row qualifies when
        /// DataDoZUS is in the range, CzyUtrzymOsUbezp is 'T' or 'X', a registration document date
        /// exists, and no deregistration document date exists yet. Unlike the registration query,
        /// CzyUbezpZUS is not tested.
        /// </summary>
        public static DSExportZus DajRodzineDoWyrejestrowania_ExportZus122(DSExportZus ds, DateTime dataUbZusOd, DateTime dataUbZusDo)
        {
            String sql = @"SELECT      XRodz.SySlow, XRodz.NrEwid, XRodz.LpCzR, XRodz.KodPokrew, XRodz.Nazwisko AS NazwiskoCZR, XRodz.Imie1 AS Imie1CZR, XRodz.Imie2 AS Imie2CZR, XRodz.CzyUbezpZUS, XRodz.DataOdZUS, XRodz.DataDoZUS, XRodz.DataDokZglosz, 
                              XRodz.DataDokWyrej, XRodz.CzyUtrzymOsUbezp,
                              xkop.Nazwisko AS Nazwisko, xkop.Imie1 AS Imie1, xkop.Imie2 AS Imie2, 'TRUE' as zaznaczenie

              FROM            XKOPRodzina AS XRodz
              LEFT OUTER JOIN
              XKOP AS xkop ON xkop.NrEwid = XRodz.NrEwid AND xkop.SySlow = 'XKP'
              WHERE      xRodz.SySlow = 'XKP' AND (XRodz.DataDoZUS>=@0) AND (XRodz.DataDoZUS<=@1) AND ((XRodz.CzyUtrzymOsUbezp= 'T') OR (XRodz.CzyUtrzymOsUbezp= 'X')) AND (XRodz.DataDokZglosz IS NOT NULL) AND (XRodz.DataDokWyrej IS NULL)";
            try
            {
                // The bounds are handled as in the registration query. The lower bound is cut to
                // midnight and the upper bound keeps its time, and both rows and columns are
                // merged into the same RetListaOsob table.
                baza.PolDajDS_DA(sql, ds.RetListaOsob.TableName, ds, dataUbZusOd.Date, DbType.DateTime, 4, dataUbZusDo, DbType.DateTime, 4);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }
    
    }
}
