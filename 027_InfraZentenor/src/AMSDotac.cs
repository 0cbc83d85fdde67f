/*
 * Maps rows of the AMSDotac table, keyed by year and symbol, to objects and DataSets and back.
 * Static readers fill a DataSet or fetch one row, and instance methods insert, update or delete
 * the row matching the object's rok and syDotac. DataRow2AMSDotac turns fetched rows back into
 * objects. Every query goes through the shared static baza, and the write methods read the
 * operator from the shared upr, so both setters must run before any other call.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using C1.Win.C1FlexGrid;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor
{
    [InitUpr]
    [InitDb]
    public class AMSDotac : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances and static methods; it is null until SetBaza runs, so any
        /// earlier query throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Its Login is written to the Oper column by Dopisz and Modyfikuj and copied into oper by
        /// Usun.
        /// </summary>
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
        
        public Int32? rok = 0;
        public String syDotac = "";
        public String naDotac = "";
        public String opis = "";
        public String oper = "";
        public DateTime? dataCzas = DateTime.MinValue;

        public AMSDotac (Int32? rok, String syDotac, String naDotac, String opis, String oper, DateTime? dataCzas)
        {
            this.rok = rok;
            this.syDotac = syDotac;
            this.naDotac = naDotac;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public AMSDotac () { }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(
                 "select rok, syDotac, naDotac, opis, oper, dataCzas from AMSDotac",
                 "AMSDotac",
                 ds);
            // The composite key Rok plus SyDotac lets callers use Rows.Find. The names still
            // resolve against the lower-case select columns because DataColumnCollection falls
            // back to a case-insensitive lookup.
            ds.Tables["AMSDotac"].PrimaryKey = new DataColumn[2] { 
                                     ds.Tables["AMSDotac"].Columns["Rok"], 
                                     ds.Tables["AMSDotac"].Columns["SyDotac"] };
            return ds;
        }

        public static AMSDotac DajObiekt(Int32? rok, String syDotac)
        {
            // Each parameter goes as value, type and size. A null becomes DBNull with size 1, an
            // Int32 has size 4 and a string has its length, so syDotac "AB" is sent as AnsiString
            // of size 2.
            DataTable dt1 = baza.PolDajDT_DA(
                                 "select rok, syDotac, naDotac, opis, oper, dataCzas from AMSDotac where Rok=@0 AND SyDotac=@1",
                                 rok??(Object)DBNull.Value, DbType.Int32, rok==null?1:4,
                                 syDotac??(Object)DBNull.Value, DbType.AnsiString, syDotac==null?1:syDotac.Length);
            AMSDotac result = null;
            // Only the first row is mapped; with no match the result stays null.
            if (dt1.Rows.Count > 0) result = DataRow2AMSDotac(dt1.Rows[0]);
            return result;
        }

        public static bool CzyIstnieje(Int32? rok, String syDotac)
        {
            Int32 zlicz = baza.PolDajInt(
                                 "select count(*) from AMSDotac where Rok=@0 AND SyDotac=@1",
                                 rok??(Object)DBNull.Value, DbType.Int32, rok==null?1:4,
                                 syDotac??(Object)DBNull.Value, DbType.AnsiString, syDotac==null?1:syDotac.Length);
            return (zlicz>0);
        }
        public bool Dopisz()
        {
            // Oper is taken from upr.Login rather than the oper field, and DataCzas comes from the
            // server's GetDate(), so the object's dataCzas is never stored.
            baza.PolBezW(
               "insert into AMSDotac(Rok, SyDotac, NaDotac, Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
                rok??(Object)DBNull.Value, DbType.Int32, rok==null?1:4,
                syDotac??(Object)DBNull.Value, DbType.AnsiString, syDotac==null?1:syDotac.Length,
                naDotac??(Object)DBNull.Value, DbType.AnsiString, naDotac==null?1:naDotac.Length,
                opis??(Object)DBNull.Value, DbType.AnsiString, opis==null?1:opis.Length,
                upr.Login,DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // Parameters @5 and @6 repeat rok and syDotac, so the row is found by the object's own
            // key and the key columns keep their values; only name, description, operator and
            // timestamp change.
            baza.PolBezW(
               "update AMSDotac set Rok=@0, SyDotac=@1, NaDotac=@2, Opis=@3, Oper=@4, DataCzas=GetDate() where Rok=@5 and SyDotac=@6",
                rok??(Object)DBNull.Value, DbType.Int32, rok==null?1:4,
                syDotac??(Object)DBNull.Value, DbType.AnsiString, syDotac==null?1:syDotac.Length,
                naDotac??(Object)DBNull.Value, DbType.AnsiString, naDotac==null?1:naDotac.Length,
                opis??(Object)DBNull.Value, DbType.AnsiString, opis==null?1:opis.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                rok??(Object)DBNull.Value, DbType.Int32, rok==null?1:4,
                syDotac??(Object)DBNull.Value, DbType.AnsiString, syDotac==null?1:syDotac.Length);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The row is first rewritten with the current login and server time and then deleted.
            // Commit or rollback and closing the connection happen only when OtworzTransakcje
            // returned true, so a transaction opened elsewhere is left to its owner.
            bool isTrans = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                this.Modyfikuj();
                baza.PolBezW(
                   "delete from AMSDotac where Rok=@0 and SyDotac=@1 ",
                    rok??(Object)DBNull.Value, DbType.Int32, rok==null?1:4,
                    syDotac??(Object)DBNull.Value, DbType.AnsiString, syDotac==null?1:syDotac.Length);
                if (isTrans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (isTrans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        public static AMSDotac DataRow2AMSDotac(DataRow dr)
        {
            try
            {
                // Each column is read in its own try, so an unreadable value leaves only that
                // field at its initializer default (rok 0, empty strings, DateTime.MinValue). A
                // DBNull column sets the field to null.
                AMSDotac elt = new AMSDotac();
                    try {elt.rok = dr.IsNull("Rok") ? (Int32?) null : Int32.Parse(dr["Rok"].ToString());}
                    catch {}
                    try { elt.syDotac = dr.IsNull("SyDotac") ? null : dr["SyDotac"].ToString(); }
                    catch { }
                    try { elt.naDotac = dr.IsNull("NaDotac") ? null : dr["NaDotac"].ToString(); }
                    catch { }
                    try { elt.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); }
                    catch { }
                    try { elt.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                    catch { }
                    try
                    {
                        elt.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                    }
                    catch { }

                    return elt;
            }
            catch
            {
                return null;
            }
        }
        public static Int32 SzukajPozWDT(AMSDotac x, DataTable dt)
        {
            if (x != null)
            {
                Int32 i = 0;
                // Scans linearly, comparing Rok and SyDotac as text, so rok 5 matches a cell
                // holding 5. Returns the first matching index, or -1 when the loop reaches the
                // end.
                while ((i < dt.Rows.Count) &&
                       !((dt.Rows[i]["Rok"].ToString() == x.rok.ToString()) &&
                       (dt.Rows[i]["SyDotac"].ToString() == x.syDotac.ToString()))) i++;
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        public static AMSDotac SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                Int32 i = 0;
                // Compares the named column's text with wartKolumny and maps the first hit. No
                // hit, or any exception such as an unknown column name, gives null.
                while ((i < dt.Rows.Count) &&
                       (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)) i++;
                if (i == dt.Rows.Count) return null;
                else return DataRow2AMSDotac(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// These IKlasaDziedzinowa members return fixed null, false or empty values whatever klucz
        /// is.
        /// </summary>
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

        public static DataSet DajWszystko(Int32 rok, DataSet ds)
        {
            baza.PolDajDS_DA(
                 "select rok, syDotac, naDotac, opis, oper, dataCzas from AMSDotac where rok=@0",
                 "AMSDotac",
                 ds,
                 rok,DbType.Int32,4);
            ds.Tables["AMSDotac"].PrimaryKey = new DataColumn[2] { 
                                     ds.Tables["AMSDotac"].Columns["Rok"], 
                                     ds.Tables["AMSDotac"].Columns["SyDotac"] };
            return ds;
        }

        public static DataSet DajWszystkoCOpis(Int32 rok, DataSet ds)
        {
            // COpis joins symbol and name for display lists, so "AB" and "Grant" give "AB -
            // Grant".
            baza.PolDajDS_DA(
                 "select rok, syDotac, syDotac+' - '+naDotac as COpis, naDotac, opis, oper, dataCzas from AMSDotac where rok=@0",
                 "AMSDotac",
                 ds,
                 rok, DbType.Int32, 4);
            ds.Tables["AMSDotac"].PrimaryKey = new DataColumn[2] { 
                                     ds.Tables["AMSDotac"].Columns["Rok"], 
                                     ds.Tables["AMSDotac"].Columns["SyDotac"] };
            return ds;
        }
    }//koniec AMSDotac class 

}//koniec Infra.Zentenor
