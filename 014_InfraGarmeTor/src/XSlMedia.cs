/*
 * Maps rows of the XSlMedia table (symbol, name, operator login, timestamp) to objects and back
 * through a database helper and permissions object that are shared statically. SetBaza and
 * SetUprawnienia must run before any query or write, or the static fields are still null and the
 * calls throw NullReferenceException. Reads fill a DataSet or return single objects through
 * DataRow2XSlMedia. Writes take the operator from the shared login and the time from the database
 * server. Usun wraps an update followed by a delete in one transaction. The SzukajPoz helpers scan
 * an already loaded DataTable in memory.
 */
using System;
using System.Data;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Bazy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// definicja klasy XSlMedia
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XSlMedia : Infra.Standardy.IKlasaDziedzinowa
    {
        #region zmienne
        /// <summary>
        /// zmienne
        /// </summary>
        public string syMedia;
        public string naMedia;
        /// <summary>
        /// Dopisz and Modyfikuj do not write this field; they store upr.Login instead.
        /// </summary>
        public string oper;
        /// <summary>
        /// Nullable because DataRow2XSlMedia leaves it null when the stored value cannot be parsed;
        /// the write methods use the server's GetDate() instead of this value.
        /// </summary>
        public DateTime? dataCzas;        
        #endregion

        #region inicjalizacje
        /// <summary>
        /// inicjalizacje
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Static and shared by every instance; its Login is written as the operator on insert,
        /// update and delete.
        /// </summary>
        private static Uprawnienia upr;
        /// <summary>
        /// inicjacja dostępu do bazy danych
        /// </summary>
        /// <param name="baza1"></param>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// inicjacja słownika uprawnień zgodnie z definicją klasy Uprawnienia
        /// </summary>
        /// <param name="upr1"></param>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            XSlMedia.upr = upr1;
        }
        #endregion

        /// <summary>
        /// K01_________________konstruktor_parametryczny_____________
        /// </summary>
        public XSlMedia(
            string syMedia,
            string naMedia,
            string oper,
            DateTime? dataCzas)
        {
            this.syMedia=syMedia;
            this.naMedia=naMedia;
            this.oper=oper;
            this.dataCzas=dataCzas;
            
        }

        /// <summary>
        /// K02_________________konstruktor_bezparametryczny_____________
        /// </summary>
        public XSlMedia()
        {            
        }
      
        /// <summary>
        /// S1______________________pobranie_do_zbioru_danych________________        
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row into a table named "XSlMedia" inside the caller's DataSet.
            baza.PolDajDS_DA("select syMedia, naMedia, oper, dataCzas from XSlMedia", "XSlMedia", ds);
            // The key on SyMedia lets callers use Rows.Find by symbol. The column indexer matches
            // the selected "syMedia" despite the different case because the lookup falls back to a
            // case-insensitive match.
            ds.Tables["XSlMedia"].PrimaryKey = new DataColumn[] { ds.Tables["XSlMedia"].Columns["SyMedia"] }; 
            return ds;
        }       

        /// <summary>
        /// S2______________________pobranie_obiektu_z_bazy_danych____________
        /// </summary>
        /// <param name="syMedia"></param>
        /// <returns></returns>
        public static XSlMedia DajObiekt(string syMedia)
        {
            // Parameters follow a value, DbType, length pattern. A null symbol is sent as DBNull
            // with length 1, and "TEL" is sent with length 3.
            DataTable dt = baza.PolDajDT_DA("select syMedia, naMedia, oper, dataCzas from XSlMedia where SyMedia=@0", 
                (object)syMedia ?? DBNull.Value, DbType.AnsiString, syMedia == null ? 1 : syMedia.Length);
            XSlMedia enZ = null;
            // Only the first row is converted; when nothing matches, the method returns null.
            if (dt.Rows.Count > 0)
            {
                enZ = DataRow2XSlMedia(dt.Rows[0]);
            }
            return enZ;
        }        

        /// <summary>
        /// S3_____________________sprawdzenie_czy_istnieje_____________
        /// </summary>
        /// <param name="syMedia"></param>
        /// <returns></returns>
        public static bool CzyIstnieje(string syMedia)
        {
            // Any count above zero means the symbol exists.
            return baza.PolDajInt("select count(*) from XSlMedia where SyMedia=@0", 
                (object)syMedia ?? DBNull.Value, DbType.AnsiString, syMedia == null ? 1 : syMedia.Length) > 0;
        }
        
        /// <summary>
        /// S4___________________funkcja_Dopisz_______________________
        /// </summary>
        /// <returns></returns>
        public bool Dopisz()
        {
            // DataCzas comes from GetDate() on the server, and Oper comes from the shared login
            // rather than this object's fields; the method returns true unconditionally once the
            // call completes.
            baza.PolBezW("insert into XSlMedia(SyMedia, NaMedia, Oper, DataCzas) values (@0, @1, @2, GetDate())",             
                
                (object)syMedia ?? DBNull.Value, DbType.AnsiString, syMedia == null ? 1 : syMedia.Length,
                (object)naMedia ?? DBNull.Value, DbType.AnsiString, naMedia == null ? 1 : naMedia.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length );
            return true;
        }

        /// <summary>
        /// S5_________________funkcja_Modyfikuj_________________________
        /// </summary>
        /// <returns></returns>
        public bool Modyfikuj()
        {
            // The WHERE clause uses the same syMedia that is being set, so this cannot rename a
            // symbol; only the name, operator and time change.
            baza.PolBezW("update XSlMedia set SyMedia=@0, NaMedia=@1, " +
                "Oper=@2, DataCzas=GetDate() where " + 
                "SyMedia=@3", 
                
                (object)syMedia ?? DBNull.Value, DbType.AnsiString, syMedia == null ? 1 : syMedia.Length,
                (object)naMedia ?? DBNull.Value, DbType.AnsiString, naMedia == null ? 1 : naMedia.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                (object)syMedia ?? DBNull.Value, DbType.AnsiString, syMedia == null ? 1 : syMedia.Length);
            return true;
        }

        /// <summary>
        /// S6_________________funkcja_Usun______________________________
        /// </summary>
        /// <returns></returns>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // otw decides ownership: when OtworzTransakcje returns false, this method neither
            // commits nor closes the connection, leaving both to whoever holds the transaction.
            bool otw = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // The update runs first, so the row carries the deleting login and server time
                // just before it is deleted inside the same transaction.
                this.Modyfikuj();

                baza.PolBezW("delete from XSlMedia where " +
                    "SyMedia=@0 ",
                    (object)syMedia ?? DBNull.Value, DbType.AnsiString, syMedia == null ? 1 : syMedia.Length);

                // Committing and closing happen only when this call opened the transaction.
                if (otw)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // Rollback follows the same ownership rule before the exception is passed on to
                // the caller.
                if (otw)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw(ex);
            }
            return true;
        }        

        /// <summary>
        /// M1______________Funkcja_zwraca_wiersz_tabeli_w_postaci_dostepnej_klasy_DataRow2XSlMedia_______ 
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static XSlMedia DataRow2XSlMedia(DataRow dr)
        {
            try
            {
                XSlMedia x = new XSlMedia();
                // Each column is read in its own try block, so a missing column leaves only that
                // field at its default instead of failing the whole conversion.
                try { x.syMedia = dr["SyMedia"].ToString(); }
                catch { }
                try { x.naMedia = dr["NaMedia"].ToString(); }
                catch { }
                try { x.oper = dr["Oper"].ToString(); }
                catch { }
                // A DBNull value turns into an empty string, DateTime.Parse throws on it, and
                // dataCzas stays null.
                try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// M2_________procedura Szukaj w zadanej tabeli (dt)
        /// Szuka rekordu będącego odzwierciedleniem obiektu x w przekazanej tabeli z danymi (dt)
        /// jeżeli znaleziono to zwraca pozycję, jeżeli nie - zwraca -1
        /// </summary>
        /// <param name="x"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int SzukajPozWDT(XSlMedia x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Linear scan comparing symbols as strings. With rows "A" and "B" and a symbol of
                // "B", the loop stops at i = 1.
                while (i < dt.Rows.Count && dt.Rows[i]["SyMedia"].ToString() != x.syMedia.ToString())
                {
                    i++;
                }
                // Reaching i == Rows.Count means every row was passed without a match.
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Returns the first row whose named column, converted to a string, equals the value. Any
        /// exception, such as an unknown column name, yields null.
        /// </summary>
        public static XSlMedia SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    i++;
                }
                if (i != dt.Rows.Count)
                {
                    return DataRow2XSlMedia(dt.Rows[i]);
                }
                else
                {
                    return null;
                }
            }
            catch { return null; }
        }
        #region implementacja interfejsu IKlasaDziedzinowa
        /// <summary>
        /// funkcje klasy dziedzinowej - na razie nie ma tu nic
        /// </summary>
        /// <param name="klucz"></param>
        /// <returns></returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The interface members ignore the key and return fixed values: null here, false, and
            // empty strings below.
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
        #endregion
    }
}
