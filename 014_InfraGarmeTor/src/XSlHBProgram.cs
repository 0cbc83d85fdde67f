/*
 * Maps rows of table XSlHBProgram, keyed by HBProgram, to objects and back, using the static
 * DostepBd and Uprawnienia. SetBaza and SetUprawnienia must run before any database method, since
 * every query goes through baza and every write reads upr.Login. Static readers return the whole
 * table as a DataSet, one object by key, an existence check, the first row, or a key-to-opis
 * dictionary. Instance methods insert, update and delete the object's own row, stamping Oper with
 * the login and DataCzas with the server time. DataRow2XSlHBProgram is the shared row-to-object
 * converter, and the I_ methods answer IKlasaDziedzinowa through the key lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor {
    [InitDb]
    [InitUpr]
    public class XSlHBProgram : IKlasaDziedzinowa {
        /// <summary>
        /// One field per column; hBProgram is the key used by every where clause and by I_DajKlucz.
        /// </summary>
        public string hBProgram;
        public string opis;
        public string wersjaHB;
        public bool? aktywny;
        public string oper;
        public DateTime? dataCzas;

        //----------Instancja dostepu do właściwej bazy danych ------------
        private static DostepBd baza;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }

        //----------Instancja dostepu do Uprawnien -------------------------------
        private static Uprawnienia upr;
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        //------------Konstruktor-------------------------
        public XSlHBProgram(string hBProgram, string opis, string wersjaHB, bool? aktywny, string oper, DateTime? dataCzas) {
            this.hBProgram = hBProgram;
            this.opis = opis;
            this.wersjaHB = wersjaHB;
            this.aktywny = aktywny;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public XSlHBProgram() {
        }

        public static DataSet DajWszystko(DataSet ds) {
            baza.PolDajDS_DA("select hBProgram, opis, wersjaHB, aktywny, oper, dataCzas from XSlHBProgram", "XSlHBProgram", ds);
            // The select returns "hBProgram", but DataColumnCollection falls back to a
            // case-insensitive name match, so "HBProgram" still finds the column. Setting the key
            // lets callers use Rows.Find by program code.
            ds.Tables["XSlHBProgram"].PrimaryKey = new DataColumn[] { ds.Tables["XSlHBProgram"].Columns["HBProgram"] };
            return ds;
        }

        public static XSlHBProgram DajObiekt(string hBProgram) {
            // Each parameter is passed as a triple of value, DbType and size; null becomes DBNull
            // with size 1, and otherwise the size is the string length, e.g. "ABC" gives 3.
            DataTable dt = baza.PolDajDT_DA("select hBProgram, opis, wersjaHB, aktywny, oper, dataCzas from XSlHBProgram where HBProgram=@0", (object)hBProgram ?? DBNull.Value, DbType.AnsiString, hBProgram == null ? 1 : hBProgram.Length);
            XSlHBProgram x = null;
            if (dt.Rows.Count > 0) {
                x = XSlHBProgram.DataRow2XSlHBProgram(dt.Rows[0]);
            }
            return x;
        }

        public static bool CzyIstnieje(string hBProgram) {
            return baza.PolDajInt("select count(*) from XSlHBProgram where HBProgram=@0", (object)hBProgram ?? DBNull.Value, DbType.AnsiString, hBProgram == null ? 1 : hBProgram.Length) > 0;
        }

        public bool Dopisz() {
            // The oper and dataCzas fields are not written: Oper takes upr.Login and DataCzas the
            // server's GetDate(). A null aktywny is sent as DBNull, and its size is 1 in both
            // branches.
            baza.PolBezW("insert into XSlHBProgram(HBProgram, Opis, WersjaHB, Aktywny, Oper, DataCzas) " +
                     "values (@0, @1, @2, @3, @4, GetDate())",
                     (object)hBProgram ?? DBNull.Value, DbType.AnsiString, hBProgram == null ? 1 : hBProgram.Length,
                     (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
                     (object)wersjaHB ?? DBNull.Value, DbType.AnsiString, wersjaHB == null ? 1 : wersjaHB.Length,
                     aktywny == null ? (object)DBNull.Value : aktywny, DbType.Boolean, (aktywny == null) ? 1 : 1,
                     upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj() {
            // HBProgram is both set and matched from the same field, so this only rewrites the
            // other columns of the row whose key the object already holds; it cannot rename the
            // key.
            baza.PolBezW("update XSlHBProgram set HBProgram=@0, Opis=@1, WersjaHB=@2, Aktywny=@3, Oper=@4, DataCzas=GetDate() " +
                "where HBProgram=@5",
                (object)hBProgram ?? DBNull.Value, DbType.AnsiString, hBProgram == null ? 1 : hBProgram.Length,
                (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
                (object)wersjaHB ?? DBNull.Value, DbType.AnsiString, wersjaHB == null ? 1 : wersjaHB.Length,
                aktywny == null ? (object)DBNull.Value : aktywny, DbType.Boolean, (aktywny == null) ? 1 : 1, 
                upr.Login, DbType.AnsiString, upr.Login.Length,
                (object)hBProgram ?? DBNull.Value, DbType.AnsiString, hBProgram == null ? 1 : hBProgram.Length);
            return true;
        }

        public bool Usun() {
            // Runs the stamping update and the delete in one transaction when this call opened it
            // (czyTrans true); only then does it commit or roll back and close the connection
            // here.
            baza.OtworzPolaczenie();
            bool czyTrans = baza.OtworzTransakcje();
            // Modyfikuj writes upr.Login and GetDate() on its own, so these two assignments only
            // change the object in memory.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try {
                this.Modyfikuj();
                baza.PolBezW("delete from XSlHBProgram where HBProgram=@0 ",
                    (object)hBProgram ?? DBNull.Value, DbType.AnsiString, hBProgram == null ? 1 : hBProgram.Length);
                if (czyTrans) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            } catch (Exception e) {
                if (czyTrans) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        public static XSlHBProgram DataRow2XSlHBProgram(DataRow dr) {
            try {
                XSlHBProgram t= new XSlHBProgram();
                // Each column is read inside its own try, so a missing or unparsable column leaves
                // that field null and the rest still load. Aktywny goes through bool.Parse of its
                // text (e.g. "True"), and DataCzas through DateTime.Parse of its text in the
                // current culture.
                try {t.hBProgram = dr.IsNull("HBProgram") ? null : dr["HBProgram"].ToString();} catch { }
                try {t.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString();} catch { }
                try {t.wersjaHB = dr.IsNull("WersjaHB") ? null : dr["WersjaHB"].ToString();} catch { }
                try {t.aktywny = dr.IsNull("Aktywny") ? (bool?)null : bool.Parse(dr["Aktywny"].ToString());} catch { }
                try {t.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch { }
                try {t.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());} catch { }
                return t;
            } catch {
                return null;
            }
        }

        public static int SzukajPozWDT(XSlHBProgram x, DataTable dt) {
            if (x != null) {
                int i = 0;
                while ((i < dt.Rows.Count) && (dt.Rows[i]["HBProgram"].ToString() != x.hBProgram.ToString())) ++i;
                if (i != dt.Rows.Count) return i;
                else return -1;
            } else return -1;
        }

        public static XSlHBProgram SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
            try {
                int i = 0;
                while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)) ++i;
                if (i == dt.Rows.Count) return null;
                return XSlHBProgram.DataRow2XSlHBProgram(dt.Rows[i]);
            }
            catch {
                return null;
            }
        }

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
            return DajObiekt(klucz);
        }

        public bool I_SprawdzPoprawnosc(string klucz) {
            return CzyIstnieje(klucz);
        }

        public string I_PobierzOpis(string klucz) {
            try {
                // DajObiekt returns null for an unknown key, so reading opis throws; the catch
                // turns that into "".
                return DajObiekt(klucz).opis;
            }
            catch { return ""; }
        }

        public string I_DajKlucz() {
            return hBProgram;
        }

        public static XSlHBProgram DajObiektDomyslny() {
            // With no where or order by, the "default" is simply the first row the query returns.
            DataTable dt = baza.PolDajDT_DA("select hBProgram, opis, wersjaHB, aktywny, oper, dataCzas from XSlHBProgram");
            XSlHBProgram x = null;
            if (dt.Rows.Count > 0) {
                x = XSlHBProgram.DataRow2XSlHBProgram(dt.Rows[0]);
            }
            return x;
        }

        public static Dictionary<string, string> DajDictWszystko() {
            DataTable dt = baza.PolDajDT_DA("select hBProgram, opis, wersjaHB, aktywny, oper, dataCzas from XSlHBProgram");
            if (dt.Rows.Count > 0) {
            // Create dictionary from data table
            var dictionary2 = dt.AsEnumerable().ToDictionary(r => r.Field<string>("hBProgram"), r => r.Field<string>("opis"));
            // Add empty entry
            dictionary2.Add("", "");
            return dictionary2.OrderBy(r => r.Key).ToDictionary(r => r.Key, r => r.Value);
            }
            return null;
        }
    }
}
