/*
 * Maps rows of the KPKUPiCDaneUmowy table to objects of this class and back, using a data-access
 * object and a permissions object held in static fields. SetBaza and SetUprawnienia must run
 * before any other method, because every query goes through baza and the writes take the operator
 * login from upr. The triple TypUmowy, NrEwid and NrUmowy is the key in every lookup, update and
 * delete. Rows are read either as a whole DataSet or as one object built by
 * DataRow2KPKUPiCDaneUmowy, which the lookup and search methods share.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infra.Bazy;
using Infra.KP.Dziedzinowa.Walidacja;
using System.Linq;

using Infra.Standardy;
using Infra;

using Infra.Bezpieczenstwo;

using Infra.Formy;


namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPKUPiCDaneUmowy : Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Row fields. The key is typUmowy, nrEwid and nrUmowy. oper and dataCzas hold who last
        /// wrote the row and when, as read back from the database.
        /// </summary>
        public char? typUmowy;
        public int? nrEwid;
        public string nrUmowy;
        public string nrWlasnyUmowy;
        public System.DateTime? dataZawarcia;
        public bool? czyOdInnegoPracodawcy;
        public string nazwaInnegoPracodawcy;
        public System.DateTime? dataZawarciaUInnegoPracodaw;
        public System.DateTime? dataPrzekazOdInnegoPracodaw;
        public string podstawaPrawnaPrzekaz;
        public string oper;
        public System.DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and every static method. It is null until SetBaza is called, so
        /// any query before that throws.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Source of the login written to the Oper column. Dopisz tolerates null here, but
        /// Modyfikuj and Usun read upr.Login directly and need SetUprawnienia to have run.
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

        public KPKUPiCDaneUmowy(char? typUmowy, int? nrEwid, string nrUmowy, string nrWlasnyUmowy, System.DateTime? dataZawarcia, bool? czyOdInnegoPracodawcy, string nazwaInnegoPracodawcy, System.DateTime? dataZawarciaUInnegoPracodaw, System.DateTime? dataPrzekazOdInnegoPracodaw, string podstawaPrawnaPrzekaz, string oper, System.DateTime? dataCzas)
        {
            this.typUmowy = typUmowy;
            this.nrEwid = nrEwid;
            this.nrUmowy = nrUmowy;
            this.nrWlasnyUmowy = nrWlasnyUmowy;
            this.dataZawarcia = dataZawarcia;
            this.czyOdInnegoPracodawcy = czyOdInnegoPracodawcy;
            this.nazwaInnegoPracodawcy = nazwaInnegoPracodawcy;
            this.dataZawarciaUInnegoPracodaw = dataZawarciaUInnegoPracodaw;
            this.dataPrzekazOdInnegoPracodaw = dataPrzekazOdInnegoPracodaw;
            this.podstawaPrawnaPrzekaz = podstawaPrawnaPrzekaz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Used by DataRow2KPKUPiCDaneUmowy, which fills the fields one by one afterwards.
        /// </summary>
        public KPKUPiCDaneUmowy()
        {
        }

        /// <summary>
        /// Odczytuje wszystkie obiekty i zwraca jako DSet
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row into a table named KPKUPiCDaneUmowy inside the caller's DataSet and
            // returns that same DataSet.
            baza.PolDajDS_DA("select typUmowy, nrEwid, nrUmowy, nrWlasnyUmowy, dataZawarcia, czyOdInnegoPracodawcy, nazwaInnegoPracodawcy, dataZawarciaUInnegoPracodaw, dataPrzekazOdInnegoPracodaw, podstawaPrawnaPrzekaz, oper, dataCzas from KPKUPiCDaneUmowy"
                    , "KPKUPiCDaneUmowy", ds);
            // The key is set so callers can use Rows.Find with the three key values. The names
            // differ in case from the select list, which works because DataColumnCollection
            // lookups by name ignore case.
            ds.Tables["KPKUPiCDaneUmowy"].PrimaryKey = new DataColumn[] { ds.Tables["KPKUPiCDaneUmowy"].Columns["TypUmowy"], ds.Tables["KPKUPiCDaneUmowy"].Columns["NrEwid"], ds.Tables["KPKUPiCDaneUmowy"].Columns["NrUmowy"] };
            return ds;
        }

        /// <summary>
        /// Odczytuje obiekt z bazy i zwraca go
        /// </summary> 
        public static KPKUPiCDaneUmowy DajObiekt(char? typUmowy, int? nrEwid, string nrUmowy)
        {
            // Each parameter is passed as a value, DbType and size triple. Null becomes
            // DBNull.Value, Int32 gets size 4, and a string gets its length, or 1 when it is null.
            DataTable dt = baza.PolDajDT_DA("select typUmowy, nrEwid, nrUmowy, nrWlasnyUmowy, dataZawarcia, czyOdInnegoPracodawcy, nazwaInnegoPracodawcy, dataZawarciaUInnegoPracodaw, dataPrzekazOdInnegoPracodaw, podstawaPrawnaPrzekaz, oper, dataCzas from KPKUPiCDaneUmowy where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2"
            , (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1, (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
            KPKUPiCDaneUmowy wynik = null;
            // A missing row gives null rather than an exception. If several rows matched, only the
            // first is used.
            if (dt.Rows.Count > 0)
            {
                wynik = KPKUPiCDaneUmowy.DataRow2KPKUPiCDaneUmowy(dt.Rows[0]);
            }
            return wynik;
        }

        /// <summary>
        /// Czy istnieje obiekt w bazie
        /// </summary> 
        public static bool CzyIstnieje(char? typUmowy, int? nrEwid, string nrUmowy)
        {
            // True when at least one row has the given key. A null key part becomes DBNull.Value,
            // and an equality test against NULL matches no row in SQL.
            return baza.PolDajInt("select count(*) from KPKUPiCDaneUmowy where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2"
            , (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1, (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length) > 0;
        }

        /// <summary>
        /// Dodaje obiekt do bazy
        /// </summary> 
        public bool Dopisz()
        {
            // DataCzas is set by the server's GetDate(), not from the dataCzas field. Oper comes
            // from upr.Login, not from the oper field, and falls back to a single space of size 1
            // when upr is null.
            baza.PolBezW("insert into KPKUPiCDaneUmowy(TypUmowy, NrEwid, NrUmowy, NrWlasnyUmowy, DataZawarcia, CzyOdInnegoPracodawcy, NazwaInnegoPracodawcy, DataZawarciaUInnegoPracodaw, DataPrzekazOdInnegoPracodaw, PodstawaPrawnaPrzekaz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())"
            , (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1, (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, (object)nrWlasnyUmowy ?? DBNull.Value, DbType.AnsiString, nrWlasnyUmowy == null ? 1 : nrWlasnyUmowy.Length, (object)dataZawarcia ?? DBNull.Value, DbType.DateTime, dataZawarcia != null ? 4 : 1, (object)czyOdInnegoPracodawcy ?? DBNull.Value, DbType.Boolean, czyOdInnegoPracodawcy != null ? 1 : 1, (object)nazwaInnegoPracodawcy ?? DBNull.Value, DbType.AnsiString, nazwaInnegoPracodawcy == null ? 1 : nazwaInnegoPracodawcy.Length, (object)dataZawarciaUInnegoPracodaw ?? DBNull.Value, DbType.DateTime, dataZawarciaUInnegoPracodaw != null ? 4 : 1, (object)dataPrzekazOdInnegoPracodaw ?? DBNull.Value, DbType.DateTime, dataPrzekazOdInnegoPracodaw != null ? 4 : 1, (object)podstawaPrawnaPrzekaz ?? DBNull.Value, DbType.AnsiString, podstawaPrawnaPrzekaz == null ? 1 : podstawaPrawnaPrzekaz.Length, upr == null ? " " : upr.Login, DbType.AnsiString, upr == null ? 1 : upr.Login.Length);
            // Returns true whenever PolBezW returns without throwing.
            return true;
        }

        /// <summary>
        /// Modyfikuje obiekt w bazie
        /// </summary> 
        public bool Modyfikuj()
        {
            // The key columns are set to the same values they are matched on (@0-@2 and @11-@13
            // come from the same fields). An object with a changed key therefore updates the row
            // that has the new key and cannot move an existing row to a new key.
            baza.PolBezW("update KPKUPiCDaneUmowy set TypUmowy=@0, NrEwid=@1, NrUmowy=@2, NrWlasnyUmowy=@3, DataZawarcia=@4, CzyOdInnegoPracodawcy=@5, NazwaInnegoPracodawcy=@6, DataZawarciaUInnegoPracodaw=@7, DataPrzekazOdInnegoPracodaw=@8, PodstawaPrawnaPrzekaz=@9, Oper=@10, DataCzas=GetDate() where TypUmowy=@11 and NrEwid=@12 and NrUmowy=@13"
            , (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1, (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, (object)nrWlasnyUmowy ?? DBNull.Value, DbType.AnsiString, nrWlasnyUmowy == null ? 1 : nrWlasnyUmowy.Length, (object)dataZawarcia ?? DBNull.Value, DbType.DateTime, dataZawarcia != null ? 4 : 1, (object)czyOdInnegoPracodawcy ?? DBNull.Value, DbType.Boolean, czyOdInnegoPracodawcy != null ? 1 : 1, (object)nazwaInnegoPracodawcy ?? DBNull.Value, DbType.AnsiString, nazwaInnegoPracodawcy == null ? 1 : nazwaInnegoPracodawcy.Length, (object)dataZawarciaUInnegoPracodaw ?? DBNull.Value, DbType.DateTime, dataZawarciaUInnegoPracodaw != null ? 4 : 1, (object)dataPrzekazOdInnegoPracodaw ?? DBNull.Value, DbType.DateTime, dataPrzekazOdInnegoPracodaw != null ? 4 : 1, (object)podstawaPrawnaPrzekaz ?? DBNull.Value, DbType.AnsiString, podstawaPrawnaPrzekaz == null ? 1 : podstawaPrawnaPrzekaz.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1, (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
            return true;
        }

        /// <summary>
        /// Usuwa obiekt z bazy
        /// </summary> 
        public bool Usun()
        {            

            // The connection is opened before the transaction so that the update and the delete
            // run on it together.
            baza.OtworzPolaczenie();

            // mojaTran tells whether this call began the transaction. Only then does this method
            // commit or roll back and close the connection, leaving a caller's own transaction to
            // the caller.
            bool mojaTran = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {

                // The row is first updated, which stamps Oper with the current login and DataCzas
                // with the server time, and only then deleted. Both steps share the transaction.
                this.Modyfikuj();
                baza.PolBezW("delete from KPKUPiCDaneUmowy where TypUmowy=@0 and NrEwid=@1 and NrUmowy=@2 "
                    , (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1, (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);

                if (mojaTran)
                {

                    // Commits the update and the delete together.
                    baza.ZamknijTransakcje(true);

                    baza.ZamknijPolaczenie();

                }
    
            }
            catch (Exception e)
            {
                if (mojaTran)
                {

                    // Rolls back so that neither the update nor the delete is kept, then rethrows
                    // to the caller.
                    baza.ZamknijTransakcje(false);

                    baza.ZamknijPolaczenie();

                }
                throw e;
            }
            return true;

        }

        /// <summary>
        /// Zwraca instancję klasy wypełnioną wartościami z DataRow.
        /// </summary> 
        public static KPKUPiCDaneUmowy DataRow2KPKUPiCDaneUmowy(DataRow dr)
        {
            try
            {

                KPKUPiCDaneUmowy x = new KPKUPiCDaneUmowy();

                // Each column is read in its own try block, so a missing column or an unparsable
                // value leaves only that field null and the others are still filled. TypUmowy
                // keeps its first character: a value "Z" gives 'Z'.
                try { x.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0]; } catch { }

                // The value goes through text. A stored 123 becomes "123" and then 123.
                try { x.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString()); } catch { }

                try { x.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); } catch { }

                try { x.nrWlasnyUmowy = dr.IsNull("NrWlasnyUmowy") ? null : dr["NrWlasnyUmowy"].ToString(); } catch { }

                // Dates are converted to text and parsed back under the current culture's format
                // settings.
                try { x.dataZawarcia = dr.IsNull("DataZawarcia") ? (DateTime?)null : DateTime.Parse(dr["DataZawarcia"].ToString()); } catch { }

                // Boolean.Parse accepts the "True" and "False" text that a boolean column gives
                // from ToString().
                try { x.czyOdInnegoPracodawcy = dr.IsNull("CzyOdInnegoPracodawcy") ? (bool?)null : 
                      Boolean.Parse(dr["CzyOdInnegoPracodawcy"].ToString()); } catch { }

                try { x.nazwaInnegoPracodawcy = dr.IsNull("NazwaInnegoPracodawcy") ? null : dr["NazwaInnegoPracodawcy"].ToString(); } catch { }

                try { x.dataZawarciaUInnegoPracodaw = dr.IsNull("DataZawarciaUInnegoPracodaw") ? (DateTime?)null : DateTime.Parse(dr["DataZawarciaUInnegoPracodaw"].ToString()); } catch { }

                try { x.dataPrzekazOdInnegoPracodaw = dr.IsNull("DataPrzekazOdInnegoPracodaw") ? (DateTime?)null : DateTime.Parse(dr["DataPrzekazOdInnegoPracodaw"].ToString()); } catch { }

                try { x.podstawaPrawnaPrzekaz = dr.IsNull("PodstawaPrawnaPrzekaz") ? null : dr["PodstawaPrawnaPrzekaz"].ToString(); } catch { }

                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }

                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return x;

            }
            catch
            {

                return null;

            }
        }

        /// <summary>
        /// Szuka pozycji obiektu na podstawie klucza podstawowego i zwraca index. Jeżeli obiekt null lub nie znaleziono zwraca -1
        /// </summary>
        public static int SzukajPozWDT(KPKUPiCDaneUmowy x, DataTable dt)
        {

            // A null x returns -1 without touching the table.
            if (x != null)
            {
                int j = 0;

                // A linear scan that compares the text form of each key column with the object's
                // values and stops at the first match. For example, typUmowy 'Z' and nrEwid 7
                // match cells whose text is "Z" and "7". If no row matches, j ends equal to
                // Rows.Count.
                for (j = 0; j < dt.Rows.Count && !(dt.Rows[j]["TypUmowy"].ToString() == x.typUmowy.ToString() && dt.Rows[j]["NrEwid"].ToString() == x.nrEwid.ToString() && dt.Rows[j]["NrUmowy"].ToString() == x.nrUmowy.ToString()); j++) ;

                if (j != dt.Rows.Count)
                {
                    return j;

                }
                return -1;

            }
            return -1;
        }


        /// <summary>
        /// Szuka obiektu w tabeli na podstawie podanej nazwy i wartości kolumny i zwraca obiekt KPKUPiCDaneUmowy. Jeżeli nie znaleziono zwraca null.
        /// </summary>
        public static KPKUPiCDaneUmowy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int j = 0;

                // Returns the first row whose cell text equals wartKolumny exactly, with case and
                // spaces significant. An unknown column name throws inside the try block and ends
                // as null.
                for (j = 0; j < dt.Rows.Count && dt.Rows[j][nazwaKolumny].ToString() != wartKolumny; j++) ;

                if (j == dt.Rows.Count)
                {
                    return null;
                }else
                    return DataRow2KPKUPiCDaneUmowy(dt.Rows[j]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sprawdza poprawność obiektu z bazy danych. 
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // Returns false for every klucz.
            return false;
        }

        /// <summary>
        /// Zwraca opis do wyświetlenia na drzewie.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            // Returns an empty description for every klucz.
            return "";
        }

        /// <summary>
        /// Zwraca obiekt.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null for every klucz.
            return null;
        }

        /// <summary>
        /// Zwraca klucz. Wykorzystywane przy drzewach i powiązaniach.
        /// </summary>
        public string I_DajKlucz()
        {
            // Returns an empty key for every instance.
            return "";
        }

    }
}
