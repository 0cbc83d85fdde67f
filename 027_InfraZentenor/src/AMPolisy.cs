/*
 * Maps rows of the AMPolisy table to AMPolisy objects and back, through the static DostepBd and
 * Uprawnienia that SetBaza and SetUprawnienia must set before any query or write. Reads fill a
 * DataSet or DataTable, and DataRow2AMPolisy turns a row into an object field by field. Writes
 * pass positional parameters @0, @1 and so on as triples of value, DbType and size, with null sent
 * as DBNull. Oper is always written from upr.Login and DataCzas from the server's GetDate(), so
 * those two instance fields only reflect what was read back. Usun stamps the row with an update
 * before deleting it, inside a transaction.
 */
using System;
using System.Data;
using Infra;
using Infra.Bazy;
using Infra.Sql;
using Infra.Zentenor;
using Infra.Standardy;
using Infra.Zentenor;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>
    /// Each public field mirrors one column of AMPolisy, and numer is the key that every lookup,
    /// update and delete matches on.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class AMPolisy:IKlasaDziedzinowa
    {
        public string numer;
        public DateTime? dataOd;
        public DateTime? dataDo;
        public string tU;
        public string nazwa;
        public string opis;
        /// <summary>
        /// Written wrapped in Paczka with 10 and 2 as its extra arguments.
        /// </summary>
        public decimal? skladka;
        /// <summary>
        /// Holds a single character; when reading, only the first character of the column's string
        /// value is kept.
        /// </summary>
        public char? wskWartUbepieczenia;
        public char? wskStawki;
        /// <summary>
        /// Written wrapped in Paczka with 14 and 6 as its extra arguments.
        /// </summary>
        public decimal? wartoscStawki;
        /// <summary>
        /// Not sent by any write: Dopisz and both Modyfikuj overloads pass upr.Login instead, so
        /// setting this field has no effect on the database.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;	



        /// <summary>
        /// Shared by every instance; until SetBaza is called it is null, and any query or write
        /// throws NullReferenceException.
        /// </summary>
        static DostepBd baza;
        static public void SetBaza(DostepBd baza1) { baza = baza1; }
        /// <summary>
        /// Read by every write for Login; a null upr or null Login throws before the SQL runs,
        /// because Login.Length is evaluated while the arguments are built.
        /// </summary>
        static Uprawnienia upr;
        static public void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// Copies every value as given; the oper and dataCzas passed here are not what Dopisz
        /// stores.
        /// </summary>
        public AMPolisy(string numer, DateTime? dataOd, DateTime? dataDo, string tU, string nazwa, string opis, decimal? skladka, char? wskWartUbepieczenia, char? wskStawki, decimal? wartoscStawki, string oper, DateTime? dataCzas) 
        { 
            this.numer = numer; 
            this.dataOd = dataOd; 
            this.dataDo = dataDo; 
            this.tU = tU; 
            this.nazwa = nazwa; 
            this.opis = opis; 
            this.skladka = skladka; 
            this.wskWartUbepieczenia = wskWartUbepieczenia; 
            this.wskStawki = wskStawki; 
            this.wartoscStawki = wartoscStawki; 
            this.oper = oper; 
            this.dataCzas = dataCzas; 
        }

        /// <summary>
        /// Used by DataRow2AMPolisy, which fills the fields one at a time.
        /// </summary>
        public AMPolisy()
        { }






#region Podstawowe_CRUD


        /// <summary>
        /// Zwraca wszystkie obiekty DataTable AMPolisy
        /// </summary>
        static public DataSet DajWszystko(DataSet ds)
        {
            // Loads the whole table into ds under the table name "AMPolisy".
            baza.PolDajDS_DA(@"select numer, dataOd, dataDo, tU, nazwa, opis, skladka, wskWartUbepieczenia, wskStawki, wartoscStawki, oper, dataCzas from AMPolisy", "AMPolisy", ds);
            // The key makes Rows.Find by number possible; DataColumnCollection falls back to a
            // case-insensitive name match, so "Numer" finds the selected "numer" column, and
            // duplicate numbers would make this assignment throw.
            ds.Tables["AMPolisy"].PrimaryKey = new DataColumn[] { ds.Tables["AMPolisy"].Columns["Numer"] };
            return ds;
        }

        /// <summary>
        /// Zwraca obiekt AMPolisy o zadanym kluczu lub null
        /// </summary>
        static public AMPolisy DajObiekt(string numer)
        {
            // The size argument is the string length, or 1 when numer is null and DBNull is sent
            // instead.
            DataTable dtTmp = baza.PolDajDT_DA("select numer, dataOd, dataDo, tU, nazwa, opis, skladka, wskWartUbepieczenia, wskStawki, wartoscStawki, oper, dataCzas from AMPolisy where Numer=@0",  numer == null ? (object)DBNull.Value : (object)numer, System.Data.DbType.AnsiString, numer == null ? 1 : numer.Length);
			AMPolisy AMPolisyTmp = null;
			// Only the first row is converted; with numer as the key at most one row is expected,
			// and no row leaves the result null.
			if (dtTmp.Rows.Count > 0) 
				AMPolisyTmp = DataRow2AMPolisy(dtTmp.Rows[0]);
            return AMPolisyTmp;
        }

        /// <summary>
        /// Z klucza podstawowego - sprawdza czy istnieje
        /// </summary>
        /// <returns>
        /// true - istnieje
        /// false - nie istnieje
        /// </returns>
        static public bool CzyIstnieje(string numer)
        {
            // True when count(*) is at least one row.
            return baza.PolDajInt("select count(*) from AMPolisy where Numer=@0",  numer == null ? (object)DBNull.Value : (object)numer, System.Data.DbType.AnsiString, numer == null ? 1 : numer.Length)>0;
        }

        /// <summary>
        /// Dopisuje do bazy
        /// </summary>
        public bool Dopisz()
        {
            // Eleven parameters fill @0 to @10, and DataCzas comes from GetDate(); DateTime values
            // are sized 4, the char flags are StringFixedLength of size 1, and the decimals go
            // through Paczka with size 5. The method returns true once PolBezW returns.
            baza.PolBezW("insert into AMPolisy(Numer, DataOd, DataDo, TU, Nazwa, Opis, Skladka, WskWartUbepieczenia, WskStawki, WartoscStawki, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())",numer == null ? (object)DBNull.Value : (object)numer, System.Data.DbType.AnsiString, numer == null ? 1 : numer.Length,dataOd == null ? (object)DBNull.Value : (object)dataOd, System.Data.DbType.DateTime, dataOd == null ? 1 : 4,dataDo == null ? (object)DBNull.Value : (object)dataDo, System.Data.DbType.DateTime, dataDo == null ? 1 : 4,tU == null ? (object)DBNull.Value : (object)tU, System.Data.DbType.AnsiString, tU == null ? 1 : tU.Length,nazwa == null ? (object)DBNull.Value : (object)nazwa, System.Data.DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,opis == null ? (object)DBNull.Value : (object)opis, System.Data.DbType.AnsiString, opis == null ? 1 : opis.Length,new Paczka(skladka == null ? (object)DBNull.Value : (object)skladka, 10, 2), System.Data.DbType.Decimal, 5,wskWartUbepieczenia == null ? (object)DBNull.Value : (object)wskWartUbepieczenia, System.Data.DbType.StringFixedLength, wskWartUbepieczenia == null ? 1 : 1,wskStawki == null ? (object)DBNull.Value : (object)wskStawki, System.Data.DbType.StringFixedLength, wskStawki == null ? 1 : 1,new Paczka(wartoscStawki == null ? (object)DBNull.Value : (object)wartoscStawki, 14, 6), System.Data.DbType.Decimal, 5,upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// Modyfikuje odpowiadający rekord w bazie
        /// </summary>
        public bool Modyfikuj()
        {
            // The WHERE uses the current numer as @11, so the row is found by the same number it
            // is set to and the key cannot change here; Modyfikuj(string) handles renaming.
            baza.PolBezW("update AMPolisy set Numer=@0, DataOd=@1, DataDo=@2, TU=@3, Nazwa=@4, Opis=@5, Skladka=@6, WskWartUbepieczenia=@7, WskStawki=@8, WartoscStawki=@9, Oper=@10, DataCzas=GetDate() where Numer=@11",numer == null ? (object)DBNull.Value : (object)numer, System.Data.DbType.AnsiString, numer == null ? 1 : numer.Length,dataOd == null ? (object)DBNull.Value : (object)dataOd, System.Data.DbType.DateTime, dataOd == null ? 1 : 4,dataDo == null ? (object)DBNull.Value : (object)dataDo, System.Data.DbType.DateTime, dataDo == null ? 1 : 4,tU == null ? (object)DBNull.Value : (object)tU, System.Data.DbType.AnsiString, tU == null ? 1 : tU.Length,nazwa == null ? (object)DBNull.Value : (object)nazwa, System.Data.DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,opis == null ? (object)DBNull.Value : (object)opis, System.Data.DbType.AnsiString, opis == null ? 1 : opis.Length,new Paczka(skladka == null ? (object)DBNull.Value : (object)skladka, 10, 2), System.Data.DbType.Decimal, 5,wskWartUbepieczenia == null ? (object)DBNull.Value : (object)wskWartUbepieczenia, System.Data.DbType.StringFixedLength, wskWartUbepieczenia == null ? 1 : 1,wskStawki == null ? (object)DBNull.Value : (object)wskStawki, System.Data.DbType.StringFixedLength, wskStawki == null ? 1 : 1,new Paczka(wartoscStawki == null ? (object)DBNull.Value : (object)wartoscStawki, 14, 6), System.Data.DbType.Decimal, 5,upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,numer == null ? (object)DBNull.Value : (object)numer, System.Data.DbType.AnsiString, numer == null ? 1 : numer.Length);
            return true;
        }

        /// <summary>
        /// Usuwa odpowiednik obiektu z bazy danych (rollback gdy nie można usunąć)
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Whether a transaction was opened here decides, below, whether this method commits or
            // rolls back and closes the connection.
            bool transakcja = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs first so the row carries the deleting user's login and a fresh
                // GetDate() just before the delete, both inside the same transaction.
                Modyfikuj();
                baza.PolBezW("delete from AMPolisy where Numer=@0 ",numer == null ? (object)DBNull.Value : (object)numer, System.Data.DbType.AnsiString, numer == null ? 1 : numer.Length);
                // When transakcja is false, committing and closing are left to the code that owns
                // the transaction.
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (transakcja) 
                {
                    // Rolls back both the stamping update and the delete, then rethrows so the
                    // caller still sees the failure.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        #endregion Podstawowe_CRUD

        /// <summary>
        /// Every field has its own try, so a failing column leaves that field at null and the rest
        /// still load. For example, a missing DataCzas column makes IsNull throw and dataCzas stays
        /// null, and an empty WskStawki string makes [0] throw and wskStawki stays null. Dates and
        /// decimals go through ToString and Parse, so they depend on the current culture.
        /// </summary>
        public static AMPolisy DataRow2AMPolisy(DataRow dr)
        {
            try
            {
            AMPolisy AMPolisytmp = new AMPolisy();
            try
            {
                  AMPolisytmp.numer=(dr.IsNull("Numer")?null:dr["Numer"].ToString());
            }
            catch { }
            try
            {
      AMPolisytmp.dataOd=(dr.IsNull("DataOd")?new DateTime?():DateTime.Parse(dr["DataOd"].ToString()));
            }
            catch { }
            try
            {
      AMPolisytmp.dataDo=(dr.IsNull("DataDo")?new DateTime?():DateTime.Parse(dr["DataDo"].ToString()));
            }
            catch { }
            try
            {
                  AMPolisytmp.tU=(dr.IsNull("TU")?null:dr["TU"].ToString());
            }
            catch { }
            try
            {
                  AMPolisytmp.nazwa=(dr.IsNull("Nazwa")?null:dr["Nazwa"].ToString());
            }
            catch { }
            try
            {
                  AMPolisytmp.opis=(dr.IsNull("Opis")?null:dr["Opis"].ToString());
            }
            catch { }
            try
            {
      AMPolisytmp.skladka=(dr.IsNull("Skladka")?new decimal?():decimal.Parse(dr["Skladka"].ToString()));
            }
            catch { }
            try
            {
      AMPolisytmp.wskWartUbepieczenia=(dr.IsNull("WskWartUbepieczenia")?new char?():dr["WskWartUbepieczenia"].ToString()[0]);
            }
            catch { }
            try
            {
      AMPolisytmp.wskStawki=(dr.IsNull("WskStawki")?new char?():dr["WskStawki"].ToString()[0]);
            }
            catch { }
            try
            {
      AMPolisytmp.wartoscStawki=(dr.IsNull("WartoscStawki")?new decimal?():decimal.Parse(dr["WartoscStawki"].ToString()));
            }
            catch { }
            try
            {
                  AMPolisytmp.oper=(dr.IsNull("Oper")?null:dr["Oper"].ToString());
            }
            catch { }
            try
            {
      AMPolisytmp.dataCzas=(dr.IsNull("DataCzas")?new DateTime?():DateTime.Parse(dr["DataCzas"].ToString()));
            }
            catch { }
            return AMPolisytmp;
            }
            catch { return null; }
        }

        /// <summary>
        /// Scans linearly and compares the Numer column's string form with x.numer, returning the
        /// first matching index or -1. A DBNull Numer turns into "", which does not equal a null
        /// numer.
        /// </summary>
        public static int SzukajPozWDT(AMPolisy x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["Numer"].ToString() != x.numer); i++) ;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Returns the first row whose column, as a string, equals wartKolumny, converted to an
        /// object. No match, or any exception such as an unknown column name, gives null.
        /// </summary>
        public static AMPolisy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int i;
                for (i = 0; i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++)
                { }
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2AMPolisy(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

#region IKlasaDziedzinowa_Members

        /// <summary>
        /// Returns null for any key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        /// <summary>
        /// Returns false for any key.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// Returns an empty string for any key.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Returns an empty string whatever numer holds.
        /// </summary>
        public string I_DajKlucz()
        {
            return "";
        }


#endregion
    





        /// <summary>
        /// Zwraca obiekty DataTable AMPolisy obowiązujące w zadanym roku
        /// </summary>
        static public DataSet DajWszystko(int rok, DataSet ds)
        {
            // Keeps rows whose validity years span rok. For example, dataOd 2022-07-01 and dataDo
            // 2024-03-31 match rok 2022, 2023 and 2024. A null dataOd or dataDo makes BETWEEN
            // unknown, so such rows are left out.
            baza.PolDajDS_DA(
@"select numer, dataOd, dataDo, tU, nazwa, opis, skladka, wskWartUbepieczenia, wskStawki, wartoscStawki, oper, dataCzas from AMPolisy
where @0 between DATEPART(YYYY, dataOd) and DATEPART(YYYY, dataDo)",
"AMPolisy", ds, rok, DbType.Int32, 4);
            ds.Tables["AMPolisy"].PrimaryKey = new DataColumn[] { ds.Tables["AMPolisy"].Columns["Numer"] };
            return ds;
        }
        /// <summary>
        /// staryNumer finds the row and numer supplies its new value, so this overload can rename
        /// the key. For example, staryNumer "A1" and numer "A2" moves the row to "A2"; if "A1" is
        /// missing, nothing is updated and the method still returns true.
        /// </summary>
        public bool Modyfikuj(string staryNumer)
        {
            baza.PolBezW("update AMPolisy set Numer=@0, DataOd=@1, DataDo=@2, TU=@3, Nazwa=@4, Opis=@5, Skladka=@6, wskWartUbepieczenia=@7, wskStawki=@8, wartoscStawki=@9, Oper=@10, DataCzas=GetDate() where Numer=@11",
numer == null ? (object)DBNull.Value : (object)numer, System.Data.DbType.AnsiString, numer == null ? 1 : numer.Length,
dataOd == null ? (object)DBNull.Value : (object)dataOd, System.Data.DbType.DateTime, dataOd == null ? 1 : 4,
dataDo == null ? (object)DBNull.Value : (object)dataDo, System.Data.DbType.DateTime, dataDo == null ? 1 : 4,
tU == null ? (object)DBNull.Value : (object)tU, System.Data.DbType.AnsiString, tU == null ? 1 : tU.Length,
nazwa == null ? (object)DBNull.Value : (object)nazwa, System.Data.DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
opis == null ? (object)DBNull.Value : (object)opis, System.Data.DbType.AnsiString, opis == null ? 1 : opis.Length,
new Paczka(skladka == null ? (object)DBNull.Value : (object)skladka, 10, 2),System.Data.DbType.Decimal, 5,
wskWartUbepieczenia == null ? (object)DBNull.Value : (object)wskWartUbepieczenia, System.Data.DbType.StringFixedLength, wskWartUbepieczenia == null ? 1 : 1,
wskStawki == null ? (object)DBNull.Value : (object)wskStawki, System.Data.DbType.StringFixedLength, wskStawki == null ? 1 : 1,
new Paczka(wartoscStawki == null ? (object)DBNull.Value : (object)wartoscStawki, 14, 6),System.Data.DbType.Decimal, 5,
upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
staryNumer == null ? (object)DBNull.Value : (object)staryNumer, System.Data.DbType.AnsiString, staryNumer == null ? 1 : staryNumer.Length);
            return true;
        }

    }
}
