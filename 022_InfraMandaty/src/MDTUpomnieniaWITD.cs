/*
 * Reads and writes reminder rows of the MDTUpomnieniaWITD table, each tied to a decision through
 * NrDec, and turns them into objects or into tables of a caller-supplied DataSet. Every database
 * call goes through the static baza, and every write takes the operator name from the static upr,
 * so SetBaza and SetUprawnienia must run before any of them. Single rows become objects through
 * DataRow2MDTUpomnieniaWITD, while the list and report methods fill a table named
 * MDTUpomnieniaWITD. Writes stamp Oper with the login and DataCzas with the database server's
 * GetDate(), and Usun runs an update and then a delete inside one transaction.
 */
using System.Linq;

using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Infra.Wydruki;
using ETw.AktNormatywnySelector;
using Syncfusion;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using NFK;
using XOkresy;
using Infra.Struktury;
using NFK.Naliczanie;
using NFK.Odsetki;

namespace Infra.Mandaty
{
    [InitDb()]
    [InitUpr()]
    public class MDTUpomnieniaWITD : IKlasaDziedzinowa
    {
        /// <summary>
        /// Key of the reminder; DajObiekt, CzyIstnieje, Modyfikuj, Usun and SzukajPozWDT all match
        /// rows on it.
        /// </summary>
        public String nrUpomnienia;
        public System.Nullable<System.DateTime> dataWyst;
        public System.Nullable<System.DateTime> dataOtrz;
        public System.Nullable<System.DateTime> dataPlat;
        /// <summary>
        /// Number of the decision the reminder belongs to; the per-decision queries, the sums and
        /// DezaktywujInneUpomnienia filter on it.
        /// </summary>
        public String nrDec;
        public System.Nullable<Decimal> koszt;
        /// <summary>
        /// Active flag. DezaktywujInneUpomnienia clears it on the decision's other reminders, and
        /// the Aktywne lookups only return rows where it is 1.
        /// </summary>
        public System.Nullable<bool> aktywne;
        /// <summary>
        /// Filled in memory only by the readers and by Usun; Dopisz and Modyfikuj write upr.Login
        /// to the Oper column instead of this field.
        /// </summary>
        public String oper;
        public System.Nullable<System.DateTime> dataCzas;

        /// <summary>
        /// Static, so every instance and every static method shares one connection object and one
        /// set of permissions.
        /// </summary>
        private static DostepBd baza;
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// The defaults assigned first are all overwritten by the arguments straight after, so the
        /// object holds exactly what was passed, nulls included.
        /// </summary>
        public MDTUpomnieniaWITD(
            String nrUpomnienia, System.Nullable<System.DateTime> dataWyst, System.Nullable<System.DateTime> dataOtrz, System.Nullable<System.DateTime> dataPlat, String nrDec, System.Nullable<Decimal> koszt, System.Nullable<bool> aktywne, String oper, System.Nullable<System.DateTime> dataCzas)
        {
            this.nrUpomnienia = "";
            this.dataWyst = System.DateTime.MinValue;
            this.nrDec = "";
            this.koszt = new Decimal();
            this.aktywne = false;
            this.oper = "";
            this.dataCzas = System.DateTime.MinValue;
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
        /// <summary>
        /// Only dataOtrz and dataPlat start out null. DataRow2MDTUpomnieniaWITD builds on this
        /// constructor, so a column it fails to read keeps the default set here.
        /// </summary>
        public MDTUpomnieniaWITD()
        {
            nrUpomnienia = "";
            dataWyst = System.DateTime.MinValue;
            nrDec = "";
            koszt = new Decimal();
            aktywne = false;
            oper = "";
            dataCzas = System.DateTime.MinValue;
        }
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnieniaWITD", "MDTUpomnieniaWITD", ds);
            // The column lookup succeeds even though the SELECT spells it nrUpomnienia, because
            // DataColumnCollection falls back to a case-insensitive match; setting the key throws
            // if the filled rows hold duplicate numbers.
            ds.Tables["MDTUpomnieniaWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnieniaWITD"].Columns["NrUpomnienia"] };
            return ds;
        }
        public static MDTUpomnieniaWITD DajObiekt(String nrUpomnienia)
        {
            String s = "select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnieniaWITD where NrUpomnienia=@0";
            // Each parameter is passed as a value, DbType and size triple, and a null string goes
            // in as DBNull with size 1. Under standard SQL comparison NrUpomnienia=NULL matches
            // nothing, so a null key gives null.
            DataTable dt = baza.PolDajDT_DA(s, (object)nrUpomnienia ?? System.DBNull.Value, System.Data.DbType.AnsiString, nrUpomnienia== null?1:nrUpomnienia.Length);
            MDTUpomnieniaWITD ret=null;
            // Only the first row is converted; with no match the result is null.
            if (dt.Rows.Count > 0) ret = DataRow2MDTUpomnieniaWITD(dt.Rows[0]);
            return ret;
        }
        public static bool CzyIstnieje(String nrUpomnienia)
        {
            String co="select count(*) from MDTUpomnieniaWITD where NrUpomnienia=@0";
            return baza.PolDajInt(co, (object)nrUpomnienia ?? System.DBNull.Value, System.Data.DbType.AnsiString, nrUpomnienia== null?1:nrUpomnienia.Length)>0;
        }
        /// <summary>
        /// Oper is taken from upr.Login rather than from the oper field, and DataCzas from the
        /// server clock, so both ignore what the object holds. Date sizes are 4 when a value is
        /// present and 1 when it is DBNull.
        /// </summary>
        public bool Dopisz()
        {
            String co="insert into MDTUpomnieniaWITD(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())";
            baza.PolBezW(co, (object)nrUpomnienia ?? System.DBNull.Value, System.Data.DbType.AnsiString, nrUpomnienia== null?1:nrUpomnienia.Length, !dataWyst.HasValue?System.DBNull.Value:(object)dataWyst, System.Data.DbType.DateTime, !dataWyst.HasValue?1:4, !dataOtrz.HasValue?System.DBNull.Value:(object)dataOtrz, System.Data.DbType.DateTime, !dataOtrz.HasValue?1:4, !dataPlat.HasValue?System.DBNull.Value:(object)dataPlat, System.Data.DbType.DateTime, !dataPlat.HasValue?1:4, (object)nrDec ?? System.DBNull.Value, System.Data.DbType.AnsiString, nrDec== null?1:nrDec.Length, new DecimalParameter (!koszt.HasValue?System.DBNull.Value:(object)koszt, 10, 2), System.Data.DbType.Decimal, 5, !aktywne.HasValue?System.DBNull.Value:(object)aktywne, System.Data.DbType.Boolean, !aktywne.HasValue?1:1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            // The result is always true once PolBezW has returned; any failure can only reach the
            // caller as an exception.
            return true;
        }
        public bool Modyfikuj()
        {
            // Both @0 and @8 are bound to the same nrUpomnienia field, so this update can never
            // change a reminder's key; it only rewrites the other columns of the row with that
            // key.
            String co="update MDTUpomnieniaWITD set NrUpomnienia=@0, DataWyst=@1, DataOtrz=@2, DataPlat=@3, NrDec=@4, Koszt=@5, Aktywne=@6, Oper=@7, DataCzas=GetDate() where NrUpomnienia=@8";
            baza.PolBezW(co, (object)nrUpomnienia ?? System.DBNull.Value, System.Data.DbType.AnsiString, nrUpomnienia== null?1:nrUpomnienia.Length, !dataWyst.HasValue?System.DBNull.Value:(object)dataWyst, System.Data.DbType.DateTime, !dataWyst.HasValue?1:4, !dataOtrz.HasValue?System.DBNull.Value:(object)dataOtrz, System.Data.DbType.DateTime, !dataOtrz.HasValue?1:4, !dataPlat.HasValue?System.DBNull.Value:(object)dataPlat, System.Data.DbType.DateTime, !dataPlat.HasValue?1:4, (object)nrDec ?? System.DBNull.Value, System.Data.DbType.AnsiString, nrDec== null?1:nrDec.Length, new DecimalParameter (!koszt.HasValue?System.DBNull.Value:(object)koszt, 10, 2), System.Data.DbType.Decimal, 5, !aktywne.HasValue?System.DBNull.Value:(object)aktywne, System.Data.DbType.Boolean, !aktywne.HasValue?1:1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (object)nrUpomnienia ?? System.DBNull.Value, System.Data.DbType.AnsiString, nrUpomnienia == null ? 1 : nrUpomnienia.Length);
            return true;
        }
        /// <summary>
        /// Both statements run in one transaction. If OtworzTransakcje returns false, this method
        /// neither commits, rolls back nor closes the connection.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            bool zal=baza.OtworzTransakcje();
            // These two assignments only update the object in memory; the row itself is stamped by
            // Modyfikuj with upr.Login and GetDate().
            oper=upr.Login;
            dataCzas=DateTime.Now;
            try
            {
                // The update runs before the delete, so the row carries the current login and time
                // at the moment it is removed. If the update throws, the delete is skipped and the
                // catch rolls back.
                Modyfikuj();

                baza.PolBezW("delete from MDTUpomnieniaWITD where NrUpomnienia=@0 ", 
                     (object)nrUpomnienia ?? System.DBNull.Value, System.Data.DbType.AnsiString, nrUpomnienia==null?1:nrUpomnienia.Length);
                if( zal )
                {
                    baza.ZamknijTransakcje( true );
                    baza.ZamknijPolaczenie();
                }
            }
            catch( Exception e )
            {
                if( zal )
                {
                    baza.ZamknijTransakcje( false );
                    baza.ZamknijPolaczenie();
                }
                // The exception is rethrown after the rollback, so callers still see the failure
                // and this method's true result is not reached.
                throw e;
            }
            return true;
        }
        /// <summary>
        /// Each column is read in its own try block. A column that is missing or fails to parse
        /// leaves that field at the parameterless-constructor default instead of aborting, so the
        /// other fields are still filled.
        /// </summary>
        public static MDTUpomnieniaWITD DataRow2MDTUpomnieniaWITD( DataRow dr )
        {
            try
            {
                MDTUpomnieniaWITD n=new MDTUpomnieniaWITD();
                try
                {
                    n.nrUpomnienia = dr.IsNull("NrUpomnienia") ? null : dr["NrUpomnienia"].ToString(); 
                }
                catch
                {
                }
                try
                {
                    // Dates are parsed back from their text form in the current culture, so the
                    // value must round-trip through ToString and DateTime.Parse.
                    n.dataWyst = dr.IsNull("DataWyst") ? null : (Nullable<DateTime>)DateTime.Parse(dr["DataWyst"].ToString()); 
                }
                catch
                {
                }
                try
                {
                    n.dataOtrz = dr.IsNull("DataOtrz") ? null : (Nullable<DateTime>)DateTime.Parse(dr["DataOtrz"].ToString()); 
                }
                catch
                {
                }
                try
                {
                    n.dataPlat = dr.IsNull("DataPlat") ? null : (Nullable<DateTime>)DateTime.Parse(dr["DataPlat"].ToString()); 
                }
                catch
                {
                }
                try
                {
                    n.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString(); 
                }
                catch
                {
                }
                try
                {
                    n.koszt = dr.IsNull("Koszt") ? null : (Nullable<decimal>)decimal.Parse( dr["Koszt"].ToString())   ; 
                }
                catch
                {
                }
                try
                {
                    // bool.Parse accepts only the text True or False, so a numeric 1 or 0 in this
                    // column fails to parse and aktywne stays false.
                    n.aktywne = dr.IsNull("Aktywne") ? null : (Nullable<bool>)bool.Parse(dr["Aktywne"].ToString()); 
                }
                catch
                {
                }
                try
                {
                    n.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); 
                }
                catch
                {
                }
                try
                {
                    n.dataCzas = dr.IsNull("DataCzas") ? null : (Nullable<DateTime>)DateTime.Parse(dr["DataCzas"].ToString()); 
                }
                catch
                {
                }
                return n;
            }
            catch( Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// A linear scan over string forms that returns the row index, or -1 for a null x or no
        /// match. For example, with rows U/1, U/2 and U/3 and x.nrUpomnienia U/2, the loop stops at
        /// i = 1.
        /// </summary>
        public static int SzukajPozWDT(MDTUpomnieniaWITD x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                // A DBNull cell compares as the empty string here, so it never matches a non-empty
                // key.
                for (i = 0; i < dt.Rows.Count && dt.Rows[i]["NrUpomnienia"].ToString() != x.nrUpomnienia; i++) ;
                if (i != dt.Rows.Count)
                    return i;
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// Matches the first row whose cell in the named column equals wartKolumny as text. An
        /// unknown column name throws inside the try and gives null, the same result as no match.
        /// </summary>
        public static MDTUpomnieniaWITD SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i == dt.Rows.Count) return null;
                return DataRow2MDTUpomnieniaWITD(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// These interface members return fixed values for any key: null, false and the empty
        /// string.
        /// </summary>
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
        public String I_DajKlucz()
        {
            return "";
        }

        /// <summary>
        /// True when the decision has any reminder other than the given one. Both arguments must be
        /// non-null, because their Length is read before the query runs.
        /// </summary>
        public static bool CzySaUpomnienia(string nrDec, string nrUpomnienia)
        {
            String co="select count(*) from MDTUpomnieniaWITD where NrDec=@0 AND NrUpomnienia<>@1";
            return baza.PolDajInt(co, nrDec, System.Data.DbType.String, nrDec.Length, nrUpomnienia, System.Data.DbType.String, nrUpomnienia.Length) > 0;
        }
        /// <summary>
        /// Sets Aktywne to 0 on every other reminder of this object's decision and stamps them with
        /// the login and server time. This object's own row is not touched, so its Aktywne stays as
        /// last written.
        /// </summary>
        public void DezaktywujInneUpomnienia()
        {
            String kom = "Update MDTUpomnieniaWITD set Aktywne=0, DataCzas=GetDate(), Oper=@0 where NrDec=@1 AND NrUpomnienia<>@2";
            baza.PolBezW(kom, upr.Login, System.Data.DbType.String, upr.Login.Length, nrDec, System.Data.DbType.String, nrDec.Length, nrUpomnienia, System.Data.DbType.String, nrUpomnienia.Length);
        }
        /// <summary>
        /// Only active reminders issued on or before dataDo qualify. The first row returned is
        /// used, and because the query has no ORDER BY, the choice among several matches is left to
        /// the database.
        /// </summary>
        public static MDTUpomnieniaWITD DajAktywneUpomnienieDoDaty(String nrDec, DateTime dataDo)
        {
            String s = "select * from MDTUpomnieniaWITD where nrDec=@0 and dataWyst<=@1 and aktywne=1";
            DataTable dt = baza.PolDajDT_DA(s, nrDec, System.Data.DbType.String, nrDec.Length, dataDo, System.Data.DbType.DateTime, 4);
            if (dt.Rows.Count > 0) return DataRow2MDTUpomnieniaWITD(dt.Rows[0]);
            return null;
        }
        /// <summary>
        /// Adds up Koszt over all reminders of the decision, active or not. For example, costs of
        /// 10.00 and 15.50 give 25.50. COALESCE turns an empty set into 0, and the text is parsed
        /// back in the current culture.
        /// </summary>
        public static decimal DajSumeKosztowUpomnienia(String nrDec)
        {
            String s = "select COALESCE(SUM(Koszt), 0) from MDTUpomnieniaWITD where nrDec=@0";
            DataTable dt = baza.PolDajDT_DA(s, nrDec, System.Data.DbType.String, nrDec.Length);
            // An aggregate without GROUP BY always returns one row, so the decimal.Zero branch
            // below is reached only if the adapter returns no rows at all.
            if (dt.Rows.Count > 0) return decimal.Parse(dt.Rows[0][0].ToString());
            return decimal.Zero;
        }
        /// <summary>
        /// Like DajAktywneUpomnienieDoDaty without the date limit; with several active reminders
        /// the first row returned is taken, in no defined order.
        /// </summary>
        public static MDTUpomnieniaWITD DajAktywneUpomnienie(string nrDec)
        {
            String s = "select * from MDTUpomnieniaWITD where nrDec=@0 and aktywne=1";
            DataTable dt = baza.PolDajDT_DA(s, nrDec, System.Data.DbType.String, nrDec.Length);
            if (dt.Rows.Count > 0) return DataRow2MDTUpomnieniaWITD(dt.Rows[0]);
            return null;
        }

        public static void DajPojedynczeUpomnienieWydruk(DSMDTUpomnieniaWITDWydruk ds, string nrUpomnienia)
        {
            // This text is spliced into the SQL as a quoted literal in the TekstKol column, so it
            // must not contain a single quote.
            String tekstKolumny = "Odsetki za zwłokę z tytułu niezapłacenia należności w terminie naliczane na dzień ";
            // The decision number and date shown come from the GITD fields whenever nrDecGITD is
            // non-empty, and from the decision otherwise. The amount due is picked by the WskGITD,
            // WskSad and WskRaty flags, with installments first, then court, then GITD, and all
            // payments are subtracted from it. For example, with KwotaSad 500 and payments of 120,
            // the amount is 380. The interest rate row is the latest XSlOdsetek entry of the
            // configured type that starts on or before the decision date. For example, with rates
            // starting 1 Jan and 1 Jul and a decision on 15 Jul, the 1 Jul rate is used.
            baza.PolDajDS_DA("select (select TekstParam from MDTParGlob where SyParam='10Wierz1_') WierzL1, \r\n"
            + "\t(select TekstParam from MDTParGlob where SyParam='20Wierz2_') WierzL2,\r\n"
            + "    (select TekstParam from MDTParGlob where SyParam='30Tresc_') Tresc, \r\n"
            + "    (select TekstParam from MDTParGlob where SyParam='40BankUpom_') Bank,\r\n"
            + "    (select TekstParam from MDTParGlob where SyParam='50OstrzUp_') Ostrz,\r\n"
            + "    (select TekstParam from MDTParGlob where SyParam='50TermPlatUp_') TermPlat,\r\n"
            + "    (select d.NrKonta from MDTDecyzjeWITD d where d.NrDec=up.NrDec) NrKonta,\r\n"
            + "\t(select KodPoczt from XFirmaCechy where Aktywny=1 and OkresO=@0) KodPocztWierz,\r\n"
            + "\t(select m.NMiasta from XFirmaCechy f, XSlMiast m where m.NrMiasta=f.IdMiejscowosc and f.Aktywny=1 and f.OkresO=@0) MiastoWierz,\r\n"
            + "\t(select Ulica from XFirmaCechy where Aktywny=1 and OkresO=@0) UlicaWierz,\r\n"
            + "\t(select NrDomu from XFirmaCechy where Aktywny=1 and OkresO=@0) NrDomuWierz,\r\n"
            + "\t(select NrLokalu from XFirmaCechy where Aktywny=1 and OkresO=@0) NrLokaluWierz,\r\n"
            + "\tup.NrUpomnienia,\r\n"
            + "\tup.DataWyst,\r\n"
            + "    (select dl.Nz1+' '+dl.Nz2+' '+dl.Nz3 from GetMDTDluznicyWITD dl, MDTDecyzjeWITD de where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) NzSkrDluz,\r\n"
            + "\t(select dl.Kod from GetMDTDluznicyWITD dl, MDTDecyzjeWITD de where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) KodPocztDluz,\r\n"
            + "\t(select m.NMiasta from MDTDecyzjeWITD de, GetMDTDluznicyWITD dl LEFT OUTER JOIN XSlMiast m ON m.NrMiasta=dl.NrMiasta where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) MiastoDluz,\r\n"
            + "\t(select (CASE dl.Ulica WHEN '' \r\n"
            + "        THEN (select mi.nmiasta from XSlMiast mi where mi.NrMiasta=dl.NrMiasta)\r\n"
            + "        ELSE dl.Ulica END) +' '+dl.NrDomu+(CASE dl.NrLokalu WHEN '' THEN '' ELSE '/'+dl.NrLokalu END) from GetMDTDluznicyWITD dl, MDTDecyzjeWITD de where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) UlicaDluz,\r\n"
            + "\t(select case \r\n"
            + "\t\twhen ec.nrDecGITD<>'' then nrDecGITD\r\n"
            + "\t\telse ec.NrDec\r\n"
            + "\t\tend NrDec from MDTDecyzjeWITD ec where ec.NrDec=up.NrDec) NrDec,\r\n"
            + "\t(select case \r\n"
            + "\t\twhen ec.nrDecGITD<>'' then dataRozstGITD\r\n"
            + "\t\telse ec.DataWystawienia\r\n"
            + "\t\tend NrDec from MDTDecyzjeWITD ec where ec.NrDec=up.NrDec) DataWystawienia,\r\n"
            + "\tup.Koszt,\r\n"
            + "\t(select \r\n"
            + "\t\t(case \r\n"
            + "\t\t\twhen ec.WskGITD=0 and ec.WskSad=0 and ec.WskRaty=0 then ec.KwotaDecyzji\r\n"
            + "\t\t\twhen ec.WskGITD=1 and ec.WskSad=0 and ec.WskRaty=0 then ec.KwotaGITD\r\n"
            + "\t\t\twhen ec.WskSad=1 and ec.WskRaty=0 then KwotaSad\r\n"
            + "\t\t\twhen ec.WskRaty=1 then KwotaRaty\r\n"
            + "\t\t\tend) \r\n"
            + "\t\t- ISNULL((select SUM(w.Kwota) from MDTWplatyWITD w where ec.NrDec=w.NrDec), 0)  KwotaDec\r\n"
            + "\t\tfrom MDTDecyzjeWITD ec where ec.NrDec=up.NrDec) KwotaDec,\r\n"
            + "    (select (CASE dl.Poczta WHEN '' THEN m.NMiasta ELSE dl.Poczta END) from MDTDecyzjeWITD de, GetMDTDluznicyWITD dl LEFT OUTER JOIN XSlMiast m ON m.NrMiasta=dl.NrMiasta where up.NrDec=de.NrDec and de.Dluznik=dl.Symbol) PocztaDluz,\r\n"
            + "    COALESCE((select sum(Odsetki) from MDTUpomnieniaOdsetkiWITD uo where uo.NrUpomnienia=up.nrUpomnienia), 0) Odsetki,\r\n"
            + "    case(par.TekstParam) when 'P' then 'P - Podatkowe' when 'O' then 'O - Obniżone podatkowe' when 'U' then 'U - Ustawowe' when 'M' then 'M - Maksymalne' when 'W' then 'W - Wewnętrzne' when 'H' then 'H - Handlowe' else '' end TypOdsetek,\r\n"
            + "\txOds.Stawka,\r\n"
            + "    (select TekstParam from MDTParGlob where SyParam='60OstrzUpO_') OstrzOds,\r\n"
            + "    (select TekstParam from MDTParGlob where SyParam='10NumWITD_') NrWITD,\r\n"
            + "    (select TekstParam from MDTParGlob where SyParam='20NumTel_') NrTel,\r\n"
            + "'" + tekstKolumny + "' TekstKol\r\n"
            + "from MDTUpomnieniaWITD up LEFT OUTER JOIN MDTParGlob par ON SyParam='100Odsetki' \r\n"
            + "\tLEFT OUTER JOIN XSlOdsetek xOds\r\n"
            + "\t\tON DataOd<DATEADD(dd,1,(select case \r\n"
            + "\t\t\t\t\t\twhen ec.nrDecGITD<>'' then dataRozstGITD\r\n"
            + "\t\t\t\t\t\telse ec.DataWystawienia\r\n"
            + "\t\t\t\t\t\tend NrDec \r\n"
            + "\t\t\t\t\tfrom MDTDecyzjeWITD ec where ec.NrDec=up.NrDec)) \r\n"
            + "\t\tand DataOd>=(select top(1) DataOd from XSlOdsetek \r\n"
            + "\t\t\t\t\t\twhere DataOd<DATEADD(dd,1,(select case \r\n"
            + "\t\t\t\t\t\t\t\t\t\t\t\t\t\twhen ec.nrDecGITD<>'' then dataRozstGITD\r\n"
            + "\t\t\t\t\t\t\t\t\t\t\t\t\t\telse ec.DataWystawienia\r\n"
            + "\t\t\t\t\t\t\t\t\t\t\t\t\t\tend NrDec \r\n"
            + "\t\t\t\t\t\t\t\t\t\t\t\t\tfrom MDTDecyzjeWITD ec where ec.NrDec=up.NrDec)) \r\n"
            + "\t\t\t\t\t\t\tand RodzajStawek=par.TekstParam\r\n"
            + "\t\t\t\t\t\torder by DataOd desc)\r\n"
            + "\t\tand RodzajStawek=par.TekstParam\r\n"
            + "where up.NrUpomnienia=@1", "MDTUpomnieniaWITD", ds, Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int32, 4, nrUpomnienia, System.Data.DbType.String, nrUpomnienia.Length);
        }

        /// <summary>
        /// Every row starts with Druk = 0. The inner join with the decisions drops reminders whose
        /// NrDec has no decision, and Odsetki is null rather than 0 for a reminder with no interest
        /// rows, unlike the coalesced sum in the single printout.
        /// </summary>
        public static DataSet DajWszystkoPlusKolumnaDruk(DataSet ds)
        {
            baza.PolDajDS_DA("select 0 Druk, u.nrUpomnienia, u.dataWyst, u.dataOtrz, u.dataPlat, u.nrDec, u.koszt, \r\n" +
            "(select sum(uo.Odsetki) from MDTUpomnieniaOdsetkiWITD uo where uo.NrUpomnienia=u.NrUpomnienia) Odsetki,\r\n" +
            "u.aktywne, u.oper, u.dataCzas, d.WskOdsetki from MDTUpomnieniaWITD u, MdtDecyzjeWITD d where u.NrDec=d.NrDec", "MDTUpomnieniaWITD", ds);

            ds.Tables["MDTUpomnieniaWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnieniaWITD"].Columns["NrUpomnienia"] };
            return ds;
        }
        /// <summary>
        /// The same columns as DajWszystkoPlusKolumnaDruk, limited to reminders with no receipt
        /// date (dataOtrz IS NULL).
        /// </summary>
        public static DataSet DajWszystkoNiedostarczonePlusKolumnaDruk(DataSet ds)
        {
            baza.PolDajDS_DA("select 0 Druk, u.nrUpomnienia, u.dataWyst, u.dataOtrz, u.dataPlat, u.nrDec, u.koszt, \r\n" +
            "(select sum(uo.Odsetki) from MDTUpomnieniaOdsetkiWITD uo where uo.NrUpomnienia = u.NrUpomnienia) Odsetki,\r\n" +
            "u.aktywne, u.oper, u.dataCzas, d.WskOdsetki from MDTUpomnieniaWITD u, MdtDecyzjeWITD d where u.NrDec=d.NrDec AND u.dataOtrz IS NULL", "MDTUpomnieniaWITD", ds);

            ds.Tables["MDTUpomnieniaWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnieniaWITD"].Columns["NrUpomnienia"] };
            return ds;
        }
        public static DataSet DajWszystkoWydrukOkres(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            // Lp numbers the rows 1, 2, 3 in ascending reminder-number order. Both bounds are
            // inclusive, so a doDnia at midnight leaves out reminders issued later that same day.
            // Kwota is the decision's original amount, with no payments subtracted.
            baza.PolDajDS_DA("select ROW_NUMBER() OVER (ORDER BY u.nrUpomnienia ASC) Lp,\r\n"
            + "l.Nz1+' '+l.Nz2+' '+l.Nz3 Dluznik,\r\n"
            + "d.NrDec Decyzja,\r\n"
            + "u.NrUpomnienia Upomnienie,\r\n"
            + "d.KwotaDecyzji Kwota,\r\n"
            + "u.DataWyst DataUp,\r\n"
            + "l.syAnal NrAnal\r\n"
            + "from MDTUpomnieniaWITD u, MDTDecyzjeWITD d, GetMDTDluznicyWITD l\r\n"
            + "where u.NrDec=d.NrDec and d.Dluznik=l.Symbol AND u.dataWyst>=@0 AND u.dataWyst<=@1", "MDTUpomnieniaWITD", ds, odDnia, System.Data.DbType.DateTime, 4, doDnia, System.Data.DbType.DateTime, 4);
            return ds;
        }

        /// <summary>
        /// This uses the filter of DajWszystkoWydrukOkres, limited to reminders with no receipt
        /// date, with a different column set for the report.
        /// </summary>
        public static DataSet DajWszystkoNiedWydrukOkres(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            baza.PolDajDS_DA("select ROW_NUMBER() OVER (ORDER BY u.nrUpomnienia ASC) Lp,\r\n"
            + "l.Nz1+' '+l.Nz2+' '+l.Nz3 Dluznik,\r\n"
            + "d.NrDec Decyzja,\r\n"
            + "u.DataWyst,\r\n"
            + "u.NrUpomnienia Upomnienie,\r\n"
            + "d.KwotaDecyzji Kwota\r\n"
            + "from MDTUpomnieniaWITD u, MDTDecyzjeWITD d, GetMDTDluznicyWITD l\r\n"
            + "where u.NrDec=d.NrDec and d.Dluznik=l.Symbol AND u.dataWyst>=@0 AND u.dataWyst<=@1 AND u.dataOtrz IS NULL", "MDTUpomnieniaWITD", ds, odDnia, System.Data.DbType.DateTime, 4, doDnia, System.Data.DbType.DateTime, 4);
            return ds;
        }

        /// <summary>
        /// Lists every reminder of the given decision, oldest issue date first. decyzja and its
        /// nrDec must be non-null, because nrDec.Length is read for the parameter size.
        /// </summary>
        public static DataSet DajWszystko(MDTDecyzjeWITD decyzja, DataSet ds)
        {
            String s = "select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnieniaWITD where nrdec=@0 order by datawyst asc";
            baza.PolDajDS_DA(s, "MDTUpomnieniaWITD", ds, decyzja.nrDec, System.Data.DbType.String, decyzja.nrDec.Length);
            ds.Tables["MDTUpomnieniaWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnieniaWITD"].Columns["NrUpomnienia"] };
            return ds;
        }

        /// <summary>
        /// Keeps only active reminders issued on or before data, in ascending issue-date order. For
        /// example, with active reminders of 1 March and 1 May and data set to 15 April, only the
        /// March reminder is returned.
        /// </summary>
        public static DataSet DajWszystkoAktywne(MDTDecyzjeWITD decyzja, DateTime data, DataSet ds)
        {
            String s = "select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, oper, dataCzas from MDTUpomnieniaWITD where nrdec=@0 and aktywne=1 and datawyst<=@1 order by datawyst asc";
            baza.PolDajDS_DA(s, "MDTUpomnieniaWITD", ds, decyzja.nrDec, System.Data.DbType.String, decyzja.nrDec.Length, data, DbType.DateTime, 4);
            ds.Tables["MDTUpomnieniaWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTUpomnieniaWITD"].Columns["NrUpomnienia"] };
            return ds;
        }
    }
}
