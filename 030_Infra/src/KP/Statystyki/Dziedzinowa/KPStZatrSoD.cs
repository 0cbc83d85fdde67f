/*
 * Maps rows of the KPStZatrSoD table to objects and back, with rows identified by seven key
 * columns: sySlow, dataStanu, typUmowy, nrEwid, nrUmowy, nrDef and lpPrez. Every data method goes
 * through the static baza and upr handles, so SetBaza and SetUprawnienia must be called first.
 * Reads return a DataSet, a single object or a count, and DataRow2KPStZatrSoD turns table rows
 * into objects. Writes stamp Oper with the login from upr and DataCzas with the server's
 * GetDate(). Both delete paths first run an update that stamps the row, then delete it inside one
 * transaction.
 */
using System;
using System.Linq;
using Infra.Bazy;
using System.Data;
using Infra.Narzedzia;
using System.Windows.Forms;
using Infra.Wydruki;
using Infra.Bezpieczenstwo;
namespace Infra.KP.Statystyki.Dziedzinowa
{
  [Infra.Formy.InitDb, Infra.Formy.InitUpr]
  public class KPStZatrSoD:Infra.Standardy.IKlasaDziedzinowa
  {
     //definicja pol
     public string sySlow;
     /// <summary>
     /// Together with sySlow above, this and the next five fields form the key used in every where
     /// clause; the fields after lpPrez are plain data.
     /// </summary>
     public DateTime? dataStanu;
     public char? typUmowy;
     public int? nrEwid;
     public string nrUmowy;
     public int? nrDef;
     public int? lpPrez;
     public string sySlowElem;
     public string kodElem;
     public string adresPop;
     /// <summary>
     /// Writes never send this value; Dopisz and Modyfikuj put upr.Login into the Oper column
     /// instead.
     /// </summary>
     public string oper;
     /// <summary>
     /// Writes never send this value either, because the SQL fills DataCzas with GetDate() on the
     /// server.
     /// </summary>
     public DateTime? dataCzas;
     //koniec definicji pol

     //dostep do danych
     static DostepBd baza;
     /// <summary>
     /// Its Login is read on every write; it is null until SetUprawnienia runs.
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
     //koniec dostepu do danych
     //konstruktory
     public KPStZatrSoD(string sySlow,DateTime? dataStanu,char? typUmowy,int? nrEwid,string nrUmowy,int? nrDef,int? lpPrez,string sySlowElem,string kodElem,string adresPop,string oper,DateTime? dataCzas)
     {
         this.sySlow = sySlow;
         this.dataStanu = dataStanu;
         this.typUmowy = typUmowy;
         this.nrEwid = nrEwid;
         this.nrUmowy = nrUmowy;
         this.nrDef = nrDef;
         this.lpPrez = lpPrez;
         this.sySlowElem = sySlowElem;
         this.kodElem = kodElem;
         this.adresPop = adresPop;
         this.oper = oper;
         this.dataCzas = dataCzas;
     }
     /// <summary>
     /// Leaves every field null; DataRow2KPStZatrSoD fills the fields one by one after calling it.
     /// </summary>
     public KPStZatrSoD()
     {
     }
     //koniec konstruktorów
     //operacje statyczne
     //funkcja zwraca wszystkie wiersze z tabeli
     public static DataSet DajWszystko(DataSet ds)
     {
        // Loads the whole table into the caller's DataSet under the table name "KPStZatrSoD" and
        // returns that same DataSet.
        baza.PolDajDS_DA("select sySlow, dataStanu, typUmowy, nrEwid, nrUmowy, nrDef, lpPrez, sySlowElem, kodElem, adresPop, oper, dataCzas from KPStZatrSoD", "KPStZatrSoD", ds);
        // The key columns are looked up by names whose first letter differs in case from the
        // select list; this works because DataColumnCollection falls back to a case-insensitive
        // match. The key lets callers use Rows.Find on the seven values.
        ds.Tables["KPStZatrSoD"].PrimaryKey = new DataColumn[]{ 
            ds.Tables["KPStZatrSoD"].Columns["SySlow"],ds.Tables["KPStZatrSoD"].Columns["DataStanu"],ds.Tables["KPStZatrSoD"].Columns["TypUmowy"],ds.Tables["KPStZatrSoD"].Columns["NrEwid"],ds.Tables["KPStZatrSoD"].Columns["NrUmowy"],ds.Tables["KPStZatrSoD"].Columns["NrDef"],ds.Tables["KPStZatrSoD"].Columns["LpPrez"]};
        return ds;
     }
     //funkcja zwraca obiekt KPStZatrSoD o polach wypelnionych wartoscia lub null jesli obiekt nie istnieje
     public static KPStZatrSoD DajObiekt(string sySlow,DateTime? dataStanu,char? typUmowy,int? nrEwid,string nrUmowy,int? nrDef,int? lpPrez)
     {
        // Parameters come in triples of value, DbType and size. A null field becomes DBNull, and a
        // string's size is its length, so "AB" gives 2. Because the query compares with "=", a
        // null key part matches no row under standard SQL null semantics.
        DataTable dt = baza.PolDajDT_DA("select sySlow, dataStanu, typUmowy, nrEwid, nrUmowy, nrDef, lpPrez, sySlowElem, kodElem, adresPop, oper, dataCzas from KPStZatrSoD where SySlow=@0 AND DataStanu=@1 AND TypUmowy=@2 AND NrEwid=@3 AND NrUmowy=@4 AND NrDef=@5 AND LpPrez=@6",
        (sySlow!=null)?(object)sySlow:System.DBNull.Value,DbType.AnsiString,sySlow==null?1:sySlow.Length,
        (dataStanu.HasValue)?(object)dataStanu:System.DBNull.Value,DbType.DateTime,dataStanu.HasValue?1:4,
        (typUmowy.HasValue)?(object)typUmowy:System.DBNull.Value,DbType.StringFixedLength,typUmowy.HasValue?1:1,
        (nrEwid.HasValue)?(object)nrEwid:System.DBNull.Value,DbType.Int32,nrEwid.HasValue?1:4,
        (nrUmowy!=null)?(object)nrUmowy:System.DBNull.Value,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,
        (nrDef.HasValue)?(object)nrDef:System.DBNull.Value,DbType.Int16,nrDef.HasValue?1:2,
        (lpPrez.HasValue)?(object)lpPrez:System.DBNull.Value,DbType.Int16,lpPrez.HasValue?1:2);
        KPStZatrSoD kPStZatrSoD = null;
        // Only the first returned row is converted; with no rows the method returns null.
        if (dt.Rows.Count > 0)
        {
           kPStZatrSoD = DataRow2KPStZatrSoD(dt.Rows[0]);
        }
        return kPStZatrSoD;
     }
     //sprawdza czy dany obiekt istnieje
     public static bool CzyIstnieje(string sySlow,DateTime? dataStanu,char? typUmowy,int? nrEwid,string nrUmowy,int? nrDef,int? lpPrez)
     {
        // The count of matching rows is compared with zero, so true means at least one row has all
        // seven key values.
        return (int)baza.PolDajInt("select count(*) from KPStZatrSoD where SySlow=@0 AND DataStanu=@1 AND TypUmowy=@2 AND NrEwid=@3 AND NrUmowy=@4 AND NrDef=@5 AND LpPrez=@6",
        (sySlow!=null)?(object)sySlow:System.DBNull.Value,DbType.AnsiString,sySlow==null?1:sySlow.Length,
        (dataStanu.HasValue)?(object)dataStanu:System.DBNull.Value,DbType.DateTime,dataStanu.HasValue?1:4,
        (typUmowy.HasValue)?(object)typUmowy:System.DBNull.Value,DbType.StringFixedLength,typUmowy.HasValue?1:1,
        (nrEwid.HasValue)?(object)nrEwid:System.DBNull.Value,DbType.Int32,nrEwid.HasValue?1:4,
        (nrUmowy!=null)?(object)nrUmowy:System.DBNull.Value,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,
        (nrDef.HasValue)?(object)nrDef:System.DBNull.Value,DbType.Int16,nrDef.HasValue?1:2,
        (lpPrez.HasValue)?(object)lpPrez:System.DBNull.Value,DbType.Int16,lpPrez.HasValue?1:2) > 0;
     }
     //funkcja dopisuje obiekt do bazy
     //wartosc parametru oper jest zaciagana z uprawnien przy nawiazywaniu polaczenia
     public bool Dopisz()
     {
        // Eleven parameters fill @0 to @10, with @10 taken from upr.Login; the method returns true
        // whenever PolBezW returns, so the result says nothing about how many rows were written.
        baza.PolBezW("insert into KPStZatrSoD(SySlow, DataStanu, TypUmowy, NrEwid, NrUmowy, NrDef, LpPrez, SySlowElem, KodElem, AdresPop, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())",
        (sySlow!=null)?(object)sySlow:System.DBNull.Value,DbType.AnsiString,sySlow==null?1:sySlow.Length,
        (dataStanu.HasValue)?(object)dataStanu:System.DBNull.Value,DbType.DateTime,dataStanu.HasValue?1:4,
        (typUmowy.HasValue)?(object)typUmowy:System.DBNull.Value,DbType.StringFixedLength,typUmowy.HasValue?1:1,
        (nrEwid.HasValue)?(object)nrEwid:System.DBNull.Value,DbType.Int32,nrEwid.HasValue?1:4,
        (nrUmowy!=null)?(object)nrUmowy:System.DBNull.Value,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,
        (nrDef.HasValue)?(object)nrDef:System.DBNull.Value,DbType.Int16,nrDef.HasValue?1:2,
        (lpPrez.HasValue)?(object)lpPrez:System.DBNull.Value,DbType.Int16,lpPrez.HasValue?1:2,
        (sySlowElem!=null)?(object)sySlowElem:System.DBNull.Value,DbType.AnsiString,sySlowElem==null?1:sySlowElem.Length,
        (kodElem!=null)?(object)kodElem:System.DBNull.Value,DbType.AnsiString,kodElem==null?1:kodElem.Length,
        (adresPop!=null)?(object)adresPop:System.DBNull.Value,DbType.AnsiString,adresPop==null?1:adresPop.Length,
        upr.Login,DbType.AnsiString,upr.Login.Length);
        return true;
     }
     //funkcja modyfikuje wiersz skojarzony z obiektem
     //wartosc parametru oper jest zaciagana z uprawnien przy nawiazywaniu polaczenia
     public bool Modyfikuj()
     {
        // Both the SET values and the WHERE key come from the same fields, so key columns keep
        // their values and only SySlowElem, KodElem, AdresPop, Oper and DataCzas actually change.
        // If no row matches, nothing is updated and true is still returned.
        baza.PolBezW("update KPStZatrSoD set SySlow=@0, DataStanu=@1, TypUmowy=@2, NrEwid=@3, NrUmowy=@4, NrDef=@5, LpPrez=@6, SySlowElem=@7, KodElem=@8, AdresPop=@9, Oper=@10, DataCzas=GetDate() where SySlow=@11 and DataStanu=@12 and TypUmowy=@13 and NrEwid=@14 and NrUmowy=@15 and NrDef=@16 and LpPrez=@17",
        (sySlow!=null)?(object)sySlow:System.DBNull.Value,DbType.AnsiString,sySlow==null?1:sySlow.Length,
        (dataStanu.HasValue)?(object)dataStanu:System.DBNull.Value,DbType.DateTime,dataStanu.HasValue?1:4,
        (typUmowy.HasValue)?(object)typUmowy:System.DBNull.Value,DbType.StringFixedLength,typUmowy.HasValue?1:1,
        (nrEwid.HasValue)?(object)nrEwid:System.DBNull.Value,DbType.Int32,nrEwid.HasValue?1:4,
        (nrUmowy!=null)?(object)nrUmowy:System.DBNull.Value,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,
        (nrDef.HasValue)?(object)nrDef:System.DBNull.Value,DbType.Int16,nrDef.HasValue?1:2,
        (lpPrez.HasValue)?(object)lpPrez:System.DBNull.Value,DbType.Int16,lpPrez.HasValue?1:2,
        (sySlowElem!=null)?(object)sySlowElem:System.DBNull.Value,DbType.AnsiString,sySlowElem==null?1:sySlowElem.Length,
        (kodElem!=null)?(object)kodElem:System.DBNull.Value,DbType.AnsiString,kodElem==null?1:kodElem.Length,
        (adresPop!=null)?(object)adresPop:System.DBNull.Value,DbType.AnsiString,adresPop==null?1:adresPop.Length,
        upr.Login,DbType.AnsiString,upr.Login.Length,
        (sySlow!=null)?(object)sySlow:System.DBNull.Value,DbType.AnsiString,sySlow==null?1:sySlow.Length,
        (dataStanu.HasValue)?(object)dataStanu:System.DBNull.Value,DbType.DateTime,dataStanu.HasValue?1:4,
        (typUmowy.HasValue)?(object)typUmowy:System.DBNull.Value,DbType.StringFixedLength,typUmowy.HasValue?1:1,
        (nrEwid.HasValue)?(object)nrEwid:System.DBNull.Value,DbType.Int32,nrEwid.HasValue?1:4,
        (nrUmowy!=null)?(object)nrUmowy:System.DBNull.Value,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,
        (nrDef.HasValue)?(object)nrDef:System.DBNull.Value,DbType.Int16,nrDef.HasValue?1:2,
        (lpPrez.HasValue)?(object)lpPrez:System.DBNull.Value,DbType.Int16,lpPrez.HasValue?1:2);
        return true;
     }
     //funkcja usuwa wiersz skojarzony z obiektem
     //wartosc parametru oper jest zaciagana z uprawnien przy nawiazywaniu polaczenia
     public bool Usun()
     {
        baza.OtworzPolaczenie();
        // lok records what OtworzTransakcje reported; the commit or rollback below runs only when
        // it is true.
        bool lok=baza.OtworzTransakcje();
        // These two assignments only update the object in memory; Modyfikuj sends upr.Login and
        // GetDate() regardless.
        oper=upr.Login;
        dataCzas=DateTime.Now;
        try
        {
            // Stamps the row with the deleting login and server time before it is removed, within
            // the same transaction as the delete.
            Modyfikuj();
            baza.PolBezW("delete from KPStZatrSoD where SySlow=@0 and DataStanu=@1 and TypUmowy=@2 and NrEwid=@3 and NrUmowy=@4 and NrDef=@5 and LpPrez=@6 ",
            (sySlow!=null)?(object)sySlow:System.DBNull.Value,DbType.AnsiString,sySlow==null?1:sySlow.Length,
            (dataStanu.HasValue)?(object)dataStanu:System.DBNull.Value,DbType.DateTime,dataStanu.HasValue?1:4,
            (typUmowy.HasValue)?(object)typUmowy:System.DBNull.Value,DbType.StringFixedLength,typUmowy.HasValue?1:1,
            (nrEwid.HasValue)?(object)nrEwid:System.DBNull.Value,DbType.Int32,nrEwid.HasValue?1:4,
            (nrUmowy!=null)?(object)nrUmowy:System.DBNull.Value,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,
            (nrDef.HasValue)?(object)nrDef:System.DBNull.Value,DbType.Int16,nrDef.HasValue?1:2,
            (lpPrez.HasValue)?(object)lpPrez:System.DBNull.Value,DbType.Int16,lpPrez.HasValue?1:2);
            // With lok false, the transaction and connection are left open for whoever holds them;
            // on an exception the catch rolls back under the same condition and rethrows.
            if (lok){ baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie();}
        }
        catch (Exception ex) {if (lok){ baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie();} throw ex;}
        return true;
     }
     //funkcja tworzy obiekt z wiersza tabeli
     public static KPStZatrSoD DataRow2KPStZatrSoD(DataRow dr)
     {
        // The outer catch returns null only if something outside the per-field tries fails.
        try
        {
           KPStZatrSoD kPStZatrSoD = new KPStZatrSoD();
           // Each field is read in its own try, so a missing column or an unparsable value leaves
           // just that field null instead of failing the whole row.
           try { kPStZatrSoD.sySlow = (dr.IsNull("SySlow"))?null:dr["SySlow"].ToString(); } catch {}
           // The date goes through ToString and DateTime.Parse, both using the current culture, so
           // the round trip relies on that culture staying the same.
           try { kPStZatrSoD.dataStanu = (!dr.IsNull("DataStanu"))?new DateTime?(DateTime.Parse(dr["DataStanu"].ToString())):null; } catch {}
           // Takes only the first character; an empty string throws IndexOutOfRangeException,
           // which is swallowed, and typUmowy stays null.
           try { kPStZatrSoD.typUmowy = (!dr.IsNull("TypUmowy"))?new char?(dr["TypUmowy"].ToString()[0]):null; } catch {}
           try { kPStZatrSoD.nrEwid = (!dr.IsNull("NrEwid"))?new int?(int.Parse(dr["NrEwid"].ToString())):null; } catch {}
           try { kPStZatrSoD.nrUmowy = (dr.IsNull("NrUmowy"))?null:dr["NrUmowy"].ToString(); } catch {}
           // Parameters bind nrDef as Int16, but the value is parsed into a full int here, as it
           // is for lpPrez.
           try { kPStZatrSoD.nrDef = (!dr.IsNull("NrDef"))?new int?(int.Parse(dr["NrDef"].ToString())):null; } catch {}
           try { kPStZatrSoD.lpPrez = (!dr.IsNull("LpPrez"))?new int?(int.Parse(dr["LpPrez"].ToString())):null; } catch {}
           try { kPStZatrSoD.sySlowElem = (dr.IsNull("SySlowElem"))?null:dr["SySlowElem"].ToString(); } catch {}
           try { kPStZatrSoD.kodElem = (dr.IsNull("KodElem"))?null:dr["KodElem"].ToString(); } catch {}
           try { kPStZatrSoD.adresPop = (dr.IsNull("AdresPop"))?null:dr["AdresPop"].ToString(); } catch {}
           try { kPStZatrSoD.oper = (dr.IsNull("Oper"))?null:dr["Oper"].ToString(); } catch {}
           try { kPStZatrSoD.dataCzas = (!dr.IsNull("DataCzas"))?new DateTime?(DateTime.Parse(dr["DataCzas"].ToString())):null; } catch {}
           return kPStZatrSoD;
        }
        catch { return null;}
     }
     //funkcja zwraca indeks obiektu KPStZatrSoD w wierszu tabeli
     public static int SzukajPozWDT(KPStZatrSoD x,DataTable dt)
     {
        // A null object gives -1 without touching the table.
        if (x != null)
        {
            int i;
            // Linear scan comparing each key column's text with the field's text; a null nullable
            // field and a DBNull cell both give "", so they match. sySlow and nrUmowy must be
            // non-null, because ToString is called on them directly. For example, nrEwid 5
            // compares "5" with "5".
            for (i=0;i<dt.Rows.Count&&!(dt.Rows[i]["SySlow"].ToString()==x.sySlow.ToString()&&dt.Rows[i]["DataStanu"].ToString()==x.dataStanu.ToString()&&dt.Rows[i]["TypUmowy"].ToString()==x.typUmowy.ToString()&&dt.Rows[i]["NrEwid"].ToString()==x.nrEwid.ToString()&&dt.Rows[i]["NrUmowy"].ToString()==x.nrUmowy.ToString()&&dt.Rows[i]["NrDef"].ToString()==x.nrDef.ToString()&&dt.Rows[i]["LpPrez"].ToString()==x.lpPrez.ToString());i++) ;
            // Returns the index of the first matching row, or -1 when the loop ran past the last
            // row.
            if (i != dt.Rows.Count) return i; else return -1;
        }
        else return -1;
     }
     //funkcja zwraca obiekt KPStZatrSoD w wierszu o szukanej wartosci kolumny
     public static KPStZatrSoD SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt)
     {
        try
        {
            int i;
            // Stops at the first row whose cell text equals wartKolumny exactly; the comparison is
            // ordinal and case-sensitive.
            for (i=0;i<dt.Rows.Count&&dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny;i++);
            // An unknown column name throws inside the loop, and the catch turns that into null as
            // well.
            if (i == dt.Rows.Count ) { return null; } else { 
            return DataRow2KPStZatrSoD(dt.Rows[i]);}
         }
        catch{return null;}
     }
     //koniec operacji statycznych
     //interface Infra.Standardy.IKlasaDziedzinowa
     
     public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
     {
         // The interface members return fixed values whatever klucz is: null here, then false and
         // two empty strings.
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
     
     //koniec interface Infra.Standardy.IKlasaDziedzinowa
     public static bool UsunNaliczenia(string sySlow, DateTime data)
     {
         // Removes every row with the given sySlow and date, whatever its other five key parts
         // are.
         baza.OtworzPolaczenie();
         bool lok = baza.OtworzTransakcje();
         try
         {
             // The stamping update runs before the delete, as in Usun; a null sySlow throws on
             // Length inside the try, so the transaction is rolled back when lok is true and the
             // exception is rethrown.
             baza.PolBezW("update KPStZatrSoD set Oper=@0, DataCzas=GETDATE() where SySlow=@1 and DataStanu=@2", upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, sySlow, System.Data.DbType.AnsiString, sySlow.Length, data, System.Data.DbType.DateTime, 4);
             baza.PolBezW("delete from KPStZatrSoD where SySlow=@0 and DataStanu=@1", sySlow, System.Data.DbType.AnsiString, sySlow.Length, data, System.Data.DbType.DateTime, 4);

             // Commit and close happen only when lok is true, matching the rule in Usun.
             if (lok) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
         }
         catch (Exception ex) { if (lok) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); } throw ex; }
         return true;
     }
  }
}
