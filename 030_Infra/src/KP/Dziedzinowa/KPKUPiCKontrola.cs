/*
 * Maps rows of the KPKUPiCKontrola table to objects and back through the static DostepBd and
 * Uprawnienia, which SetBaza and SetUprawnienia must install before any query or write runs. Reads
 * come in two shapes: whole tables or joined views loaded into a caller's DataSet with a
 * five-column primary key, and single objects built from a DataRow by DataRow2KPKUPiCKontrola.
 * Writes pass positional @n parameters to PolBezW as value, DbType and size triples, stamping Oper
 * with the current login and DataCzas with the server's GetDate(). Each of the three delete
 * methods first runs an update that stamps those two columns on the rows it then deletes; Usun and
 * UsunNrEwidencyjny wrap both steps in a transaction.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using System.Linq;

namespace Infra.KP.Dziedzinowa
{
  /*
    PARAMETRY (zdefiniowane z definicji wielofunkcyjnej klasy)
    =======================================================================
    DEFINICJA: DateTime dataZapisu
    NULLABLE DataZapisu
    =======================================================================
    DEFINICJA: int nrEwid
    NULLABLE NrEwid
    =======================================================================
    DEFINICJA: char typUmowy
    NULLABLE TypUmowy
    =======================================================================
    DEFINICJA: string nrUmowy
    =======================================================================
    DEFINICJA: int nrProcedury
    NULLABLE NrProcedury
    =======================================================================
    DEFINICJA: char podstDodat
    NULLABLE PodstDodat
    =======================================================================
    DEFINICJA: string komentarz256
    =======================================================================
    DEFINICJA: int ileDniPoTerminie
    NULLABLE IleDniPoTerminie
    =======================================================================
    DEFINICJA: string operKadr
    =======================================================================
    DEFINICJA: string operPlac
    =======================================================================
    DEFINICJA: string oper
    =======================================================================
    DEFINICJA: DateTime dataCzas
    NULLABLE DataCzas
    =======================================================================
  */
  [InitDb]
  [InitUpr]
  public class KPKUPiCKontrola : IKlasaDziedzinowa
  {
    /// <summary>
    /// dataZapisu, nrEwid, typUmowy, nrUmowy and nrProcedury together form the key that every where
    /// clause here uses and that the loaded DataTables get as their primary key.
    /// </summary>
    public DateTime? dataZapisu;
    public int? nrEwid;
    public char? typUmowy;
    public string nrUmowy;
    public int? nrProcedury;
    public char? podstDodat;
    public string komentarz256;
    public int? ileDniPoTerminie;
    public string operKadr;
    public string operPlac;
    /// <summary>
    /// Dopisz and Modyfikuj never send oper or dataCzas from the object; they write upr.Login and
    /// GetDate() instead, so these fields only reflect the database after a fresh read.
    /// </summary>
    public string oper;
    public DateTime? dataCzas;

    /// <summary>
    /// Static and shared by every instance; if SetBaza has not been called, each query or write
    /// method fails with a null reference.
    /// </summary>
    static DostepBd baza;
    /// <summary>
    /// Supplies Login to every write, so it must be set through SetUprawnienia before Dopisz,
    /// Modyfikuj or any delete method runs.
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
    /// Copies the arguments as given, with no checks; a null key part later turns into DBNull in
    /// every query.
    /// </summary>
    public KPKUPiCKontrola(DateTime? dataZapisu, int? nrEwid, char? typUmowy, string nrUmowy, int? nrProcedury, char? podstDodat, string komentarz256, int? ileDniPoTerminie, string operKadr, string operPlac, string oper, DateTime? dataCzas)
    {
      this.dataZapisu = dataZapisu;
      this.nrEwid = nrEwid;
      this.typUmowy = typUmowy;
      this.nrUmowy = nrUmowy;
      this.nrProcedury = nrProcedury;
      this.podstDodat = podstDodat;
      this.komentarz256 = komentarz256;
      this.ileDniPoTerminie = ileDniPoTerminie;
      this.operKadr = operKadr;
      this.operPlac = operPlac;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }
    /// <summary>
    /// Leaves every field null; DataRow2KPKUPiCKontrola starts from this and fills in whatever
    /// columns it can read.
    /// </summary>
    public KPKUPiCKontrola()
    {
    }



    public static DataSet DajWszystko(DataSet ds)
    {
      // The aliases come back lower-case (dataZapisu), yet the primary key below looks columns up
      // as DataZapisu; DataColumnCollection falls back to a case-insensitive match, which is what
      // makes this work.
      String zapytanieSQL = "select " +
                            "dataZapisu, nrEwid, typUmowy, nrUmowy, nrProcedury, podstDodat, komentarz256, ileDniPoTerminie, operKadr, operPlac, oper, dataCzas " +
                            "from KPKUPiCKontrola";
 
      baza.PolDajDS_DA(zapytanieSQL, "KPKUPiCKontrola", ds);
      // Setting the five-column key enables Rows.Find on the loaded table and throws if the loaded
      // rows hold duplicate keys.
      ds.Tables["KPKUPiCKontrola"].PrimaryKey = new DataColumn[]{
                ds.Tables["KPKUPiCKontrola"].Columns["DataZapisu"], ds.Tables["KPKUPiCKontrola"].Columns["NrEwid"], ds.Tables["KPKUPiCKontrola"].Columns["TypUmowy"], ds.Tables["KPKUPiCKontrola"].Columns["NrUmowy"], ds.Tables["KPKUPiCKontrola"].Columns["NrProcedury"]
      };
      return ds;
    }

    public static KPKUPiCKontrola DajObiekt(DateTime? dataZapisu, int? nrEwid, char? typUmowy, string nrUmowy, int? nrProcedury)
    {
      String zapytanieSQL = "select " +
                            "dataZapisu, nrEwid, typUmowy, nrUmowy, nrProcedury, podstDodat, komentarz256, ileDniPoTerminie, operKadr, operPlac, oper, dataCzas " +
                            "from KPKUPiCKontrola " +
                            "where DataZapisu=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3 AND NrProcedury=@4";
      // Each key part is passed as value, DbType and size, bound in order to @0..@4; a null value
      // becomes DBNull with size 1, a string uses its length, so nrUmowy "AB12" goes with size 4.
      // Because the query compares with "=", a null key part cannot match under standard SQL null
      // comparison, and the method then returns null.
      DataTable dt = baza.PolDajDT_DA(zapytanieSQL,
                            dataZapisu==null?DBNull.Value:(object)dataZapisu, DbType.DateTime, dataZapisu==null?1:4,
                            nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
                            typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,
                            nrUmowy==null?DBNull.Value:(object)nrUmowy, DbType.AnsiString, nrUmowy==null?1:nrUmowy.Length,
                            nrProcedury==null?DBNull.Value:(object)nrProcedury, DbType.Int16, nrProcedury==null?1:2);
      KPKUPiCKontrola x = null;
      // Only the first row is converted; with no match the result stays null.
      if(dt.Rows.Count > 0) x = DataRow2KPKUPiCKontrola(dt.Rows[0]);

      return x;
    }

    public static bool CzyIstnieje(DateTime? dataZapisu, int? nrEwid, char? typUmowy, string nrUmowy, int? nrProcedury)
    {
      String zapytanieSQL = "select count(*) " +
                            "from KPKUPiCKontrola " +
                            "where DataZapisu=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3 AND NrProcedury=@4";

      // Same key binding as DajObiekt; any count above zero means the key exists, so a null key
      // part gives false.
      if (baza.PolDajInt(zapytanieSQL, dataZapisu==null?DBNull.Value:(object)dataZapisu, DbType.DateTime, dataZapisu==null?1:4,
                                       nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
                                       typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,
                                       nrUmowy==null?DBNull.Value:(object)nrUmowy, DbType.AnsiString, nrUmowy==null?1:nrUmowy.Length,
                                       nrProcedury==null?DBNull.Value:(object)nrProcedury, DbType.Int16, nrProcedury==null?1:2) > 0) return true;

      return false;
    }

    public bool Dopisz()
    {
      // Only @0..@10 are bound: DataCzas takes the server time from GetDate(), and @10 receives
      // upr.Login rather than the oper field.
      String zapytanieSQL = "insert into KPKUPiCKontrola(" +
                  "DataZapisu, NrEwid, TypUmowy, NrUmowy, NrProcedury, PodstDodat, Komentarz256, IleDniPoTerminie, OperKadr, OperPlac, Oper, DataCzas" +
                  ") values (" +
                  "@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate()" +
                  ")";

      // The eleven triples must stay in the same order as the column list; moving one shifts every
      // later value into the wrong column.
      baza.PolBezW(zapytanieSQL,
dataZapisu==null?DBNull.Value:(object)dataZapisu, DbType.DateTime, dataZapisu==null?1:4,
nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,
nrUmowy==null?DBNull.Value:(object)nrUmowy, DbType.AnsiString, nrUmowy==null?1:nrUmowy.Length,
nrProcedury==null?DBNull.Value:(object)nrProcedury, DbType.Int16, nrProcedury==null?1:2,
podstDodat==null?DBNull.Value:(object)podstDodat, DbType.StringFixedLength, podstDodat==null?1:1,
komentarz256==null?DBNull.Value:(object)komentarz256, DbType.AnsiString, komentarz256==null?1:komentarz256.Length,
ileDniPoTerminie==null?DBNull.Value:(object)ileDniPoTerminie, DbType.Int16, ileDniPoTerminie==null?1:2,
operKadr==null?DBNull.Value:(object)operKadr, DbType.AnsiString, operKadr==null?1:operKadr.Length,
operPlac==null?DBNull.Value:(object)operPlac, DbType.AnsiString, operPlac==null?1:operPlac.Length,
upr.Login, DbType.AnsiString, upr.Login.Length);
    // Returns true whenever PolBezW does not throw; the result does not show whether a row was
    // written.
    return true;
    }

    public bool Modyfikuj()
    {
      // @0..@10 set the new values and @11..@15 find the row by the same key fields, so the key
      // columns are rewritten with their own values and a changed key would match no row.
      String zapytanieSQL = "update KPKUPiCKontrola set " +
                  "DataZapisu=@0, NrEwid=@1, TypUmowy=@2, NrUmowy=@3, NrProcedury=@4, PodstDodat=@5, Komentarz256=@6, IleDniPoTerminie=@7, OperKadr=@8, OperPlac=@9, Oper=@10, DataCzas=GetDate() " +
                  "where DataZapisu=@11 and NrEwid=@12 and TypUmowy=@13 and NrUmowy=@14 and NrProcedury=@15";

      // The first eleven triples mirror Dopisz; the last five repeat the key for the where clause.
      baza.PolBezW(zapytanieSQL,
                   dataZapisu==null?DBNull.Value:(object)dataZapisu, DbType.DateTime, dataZapisu==null?1:4,
                   nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
                   typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,
                   nrUmowy==null?DBNull.Value:(object)nrUmowy, DbType.AnsiString, nrUmowy==null?1:nrUmowy.Length,
                   nrProcedury==null?DBNull.Value:(object)nrProcedury, DbType.Int16, nrProcedury==null?1:2,
                   podstDodat==null?DBNull.Value:(object)podstDodat, DbType.StringFixedLength, podstDodat==null?1:1,
                   komentarz256==null?DBNull.Value:(object)komentarz256, DbType.AnsiString, komentarz256==null?1:komentarz256.Length,
                   ileDniPoTerminie==null?DBNull.Value:(object)ileDniPoTerminie, DbType.Int16, ileDniPoTerminie==null?1:2,
                   operKadr==null?DBNull.Value:(object)operKadr, DbType.AnsiString, operKadr==null?1:operKadr.Length,
                   operPlac==null?DBNull.Value:(object)operPlac, DbType.AnsiString, operPlac==null?1:operPlac.Length,
                   upr.Login, DbType.AnsiString, upr.Login.Length,
                   dataZapisu==null?DBNull.Value:(object)dataZapisu, DbType.DateTime, dataZapisu==null?1:4,
                   nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
                   typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,
                   nrUmowy==null?DBNull.Value:(object)nrUmowy, DbType.AnsiString, nrUmowy==null?1:nrUmowy.Length,
                   nrProcedury==null?DBNull.Value:(object)nrProcedury, DbType.Int16, nrProcedury==null?1:2);
      return true;
    }

    public bool Usun()
    {
      // OtworzTransakcje reports through t whether this call began the transaction; only then does
      // this method commit or roll back and close the connection.
      baza.OtworzPolaczenie();
      bool t = baza.OtworzTransakcje();
      // Setting oper and dataCzas here keeps the object consistent with what Modyfikuj is about to
      // stamp on the row.
      oper = upr.Login;
      dataCzas = DateTime.Now;
      try
      {
        // The update runs first so that Oper and DataCzas on the row carry the deleting user and
        // time before the row is deleted in the same transaction.
        Modyfikuj();
        String zapytanieSQL = "delete " +
                  "from KPKUPiCKontrola " +
                  "where DataZapisu=@0 and NrEwid=@1 and TypUmowy=@2 and NrUmowy=@3 and NrProcedury=@4 ";

        baza.PolBezW(zapytanieSQL,
                     dataZapisu==null?DBNull.Value:(object)dataZapisu, DbType.DateTime, dataZapisu==null?1:4,
                     nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
                     typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,
                     nrUmowy==null?DBNull.Value:(object)nrUmowy, DbType.AnsiString, nrUmowy==null?1:nrUmowy.Length,
                     nrProcedury==null?DBNull.Value:(object)nrProcedury, DbType.Int16, nrProcedury==null?1:2
                    );
	      if (t) { baza.ZamknijTransakcje(true);  baza.ZamknijPolaczenie(); }
      }
      catch(Exception ex)
      {
        // On any failure the update and the delete are rolled back together, provided this call
        // opened the transaction, and the exception is passed on to the caller.
        if (t) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
        throw ex;	// Przerzuccenie wyjątku do warsty prezentacji
      }

      return true;
    }

    public static KPKUPiCKontrola DataRow2KPKUPiCKontrola(DataRow dr)
    {
      // The outer catch returns null only if creating the object fails; everything else is
      // absorbed by the per-field handlers below.
      try
      {
        KPKUPiCKontrola tmp = new KPKUPiCKontrola();
        // Each field has its own try, so a missing column, a failed parse or an empty string
        // leaves only that field null and the rest still fill; rows from DajWszystkoView lack
        // PodstDodat and the others, yet still convert.
        try { tmp.dataZapisu = dr.IsNull("DataZapisu") ? (DateTime?)null : DateTime.Parse(dr["DataZapisu"].ToString()); } catch {}
        try { tmp.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString()); } catch {}
        // Only the first character is kept; an empty TypUmowy makes [0] throw and leaves typUmowy
        // null.
        try { tmp.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0]; } catch {}
        try { tmp.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); } catch {}
        try { tmp.nrProcedury = dr.IsNull("NrProcedury") ? (int?)null : int.Parse(dr["NrProcedury"].ToString()); } catch {}
        try { tmp.podstDodat = dr.IsNull("PodstDodat") ? (char?)null : dr["PodstDodat"].ToString()[0]; } catch {}
        try { tmp.komentarz256 = dr.IsNull("Komentarz256") ? null : dr["Komentarz256"].ToString(); } catch {}
        try { tmp.ileDniPoTerminie = dr.IsNull("IleDniPoTerminie") ? (int?)null : int.Parse(dr["IleDniPoTerminie"].ToString()); } catch {}
        try { tmp.operKadr = dr.IsNull("OperKadr") ? null : dr["OperKadr"].ToString(); } catch {}
        try { tmp.operPlac = dr.IsNull("OperPlac") ? null : dr["OperPlac"].ToString(); } catch {}
        try { tmp.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
        try { tmp.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch {}

        return tmp;
      }
      catch
      {
        return null;
      }
    }

    // Szuka odpowiedniego wiersza w podanej tabeli i zwraca jego indeks. Jeśli wiersz taki nie zostanie znaleziony,
    // zwracana będzie liczba -1. Jeśli parametr x==null, zawsze zwracana będzie -1.
    //   !!! UWAGA !!!
    // Ta metoda działa w oparciu o sprawdzenie różnych wartości zapewne kluczowych dla tej klasy dziedzinowej.
    // Jeśli wynik sprawdzania zwróci 'true', to jest to szukany obiekt.
    // Jeśli ta metoda lub metoda pokrewna DataRow2... zwróci -1, to znaczy, że nie znaleziono szukanego obiektu w żaden sposób.
    // Jeśli ta metoda zwraca inną wartość niż -1, to w zdecydowanej większości przypadków będzie zgodna z wynikami zwracanymi przez
    // procedury DataRow2... itp.
    public static int SzukajPozWDT(KPKUPiCKontrola x, DataTable dt)
    {
      // A null x skips the search and gives -1.
      if(x != null)
      {
        int i=0;
        for(; i<dt.Rows.Count ; i++)
        {
          // Every key part is compared as text: a DBNull cell and a null field both give "", so a
          // missing NrUmowy matches a null nrUmowy, and dates match only when both sides format
          // the same way.
          if(  dt.Rows[i]["DataZapisu"].ToString() == x.dataZapisu.ToString()
            && dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString()
            && dt.Rows[i]["TypUmowy"].ToString() == x.typUmowy.ToString()
            && dt.Rows[i]["NrUmowy"].ToString() == (x.nrUmowy ?? "")
            && dt.Rows[i]["NrProcedury"].ToString() == x.nrProcedury.ToString()
            ) break;
        }
        // Reaching the end of the loop means no row matched; otherwise i is the index of the first
        // match.
        if(i!=dt.Rows.Count) return i;
      }
      return -1;
    }
    public static KPKUPiCKontrola SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i=0;
        for(; i<dt.Rows.Count ; i++)
        {
          // Compares the column's text with wartKolumny and stops at the first equal row; a column
          // name the table lacks throws and is turned into null by the catch.
          if(dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;
        }
        if(i==dt.Rows.Count) return null;
        return DataRow2KPKUPiCKontrola(dt.Rows[i]);
      }
      catch
      {
        return null;
      }
    }

    #region IKlasaDziedzinowa Members

    /// <summary>
    /// These interface members return fixed values and do not consult any field or the database.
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

    public string I_DajKlucz()
    {
      return "";
    }

    #endregion

    public static DateTime MaxDataZapisu()
    {
      // Starts from XKPConst.DataMinimalna and returns whatever PolDajDateTime gives back for
      // max(DataZapisu).
      DateTime dt = XKPConst.DataMinimalna;
      dt = baza.PolDajDateTime("select max(DataZapisu) from KPKUPiCKontrola", dt, DbType.DateTime, 4);
      return dt;
    }

    public static bool UsunNrEwidencyjny(int nrEwid)
    {
      baza.OtworzPolaczenie();
      bool t = baza.OtworzTransakcje();
      try
      {
        // Bound in order: nrEwid is @0 and the login is @1; every row of that nrEwid is stamped
        // before the delete below removes them all.
        baza.PolBezW("update KPKUPiCKontrola set Oper=@1, DataCzas=GetDate() where NrEwid=@0", nrEwid, DbType.Int32, 4, upr.Login, DbType.AnsiString, upr.Login.Length);
        baza.PolBezW("delete from KPKUPiCKontrola where NrEwid=@0", nrEwid, DbType.Int32, 4);
	      // Both statements commit together only when this call opened the transaction; on failure
	      // both are rolled back and the exception is passed on.
	      if (t) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
      }
      catch(Exception ex)
      {
        if (t) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
        throw ex;	// Przerzuccenie wyjątku do warsty prezentacji
      }

      return true;
    }

    public static void UsunWszystkieZapisy()
    {
      // Stamps and deletes every row in one command text of two statements; no transaction is
      // opened here, and the login is the only parameter.
      String zapytanieSQL = "update KPKUPICKontrola set Oper = @0, DataCzas = GETDATE()\r\n" + 
                            "delete from KPKUPICKontrola";

      baza.PolBezW(zapytanieSQL, upr.Login, DbType.AnsiString, upr.Login.Length);
    }

    public static DataSet DajWszystkoView(DataSet ds)
    {
      String tableName = "KPKUPiCKontrolaView";
      // The inner join keeps only rows whose NrEwid has an XKOP row with SySlow 'XKP', so records
      // without such a row are absent from the view.
      String zapytanieSQL = "SELECT KPKUPiCKontrola.DataZapisu, KPKUPiCKontrola.NrEwid, KPKUPiCKontrola.TypUmowy, KPKUPiCKontrola.NrUmowy, KPKUPiCKontrola.NrProcedury, KPKUPiCKontrola.Komentarz256, XKOP.Nazwisko, XKOP.Imie1, XKOP.Imie2 FROM KPKUPiCKontrola INNER JOIN XKOP ON KPKUPiCKontrola.NrEwid = XKOP.NrEwid AND XKOP.SySlow = 'XKP'";
      baza.PolDajDS_DA(zapytanieSQL, tableName, ds);
      // Same five-column key as DajWszystko, so Rows.Find works on the view as well.
      ds.Tables[tableName].PrimaryKey = new DataColumn[] { ds.Tables[tableName].Columns["DataZapisu"], ds.Tables[tableName].Columns["NrEwid"], ds.Tables[tableName].Columns["TypUmowy"], ds.Tables[tableName].Columns["NrUmowy"], ds.Tables[tableName].Columns["NrProcedury"] };
      return ds;
    }

    public static DataSet DajNrEwidView(DataSet ds, int nrEwid)
    {
      string tableName = "KPKUPiCKontrolaView";
      // Unlike DajWszystkoView, this join has no SySlow condition and instead limits rows to the
      // given nrEwid bound as @0.
      string zapytanieSQL = "SELECT KPKUPiCKontrola.DataZapisu, KPKUPiCKontrola.NrEwid, KPKUPiCKontrola.TypUmowy, KPKUPiCKontrola.NrUmowy, KPKUPiCKontrola.NrProcedury, KPKUPiCKontrola.Komentarz256, XKOP.Nazwisko, XKOP.Imie1, XKOP.Imie2 FROM KPKUPiCKontrola INNER JOIN XKOP ON KPKUPiCKontrola.NrEwid = XKOP.NrEwid WHERE        (KPKUPiCKontrola.NrEwid = @0)";
      baza.PolDajDS_DA(zapytanieSQL, tableName, ds, nrEwid, DbType.Int32, 4);
      ds.Tables[tableName].PrimaryKey = new DataColumn[] { ds.Tables[tableName].Columns["DataZapisu"], ds.Tables[tableName].Columns["NrEwid"], ds.Tables[tableName].Columns["TypUmowy"], ds.Tables[tableName].Columns["NrUmowy"], ds.Tables[tableName].Columns["NrProcedury"] };
      return ds;
    }

    public static DataTable DajUnikalneNrEwid(bool tabelaView)
    {
      // With tabelaView true, the name KPKUPiCKontrolaView is read from the database, not from a
      // DataSet filled by the View methods.
      string zapytanieSQL = "SELECT DISTINCT nrewid from KPKUPiCKontrola" + (tabelaView?"View":"");
      return baza.PolDajDT_DA(zapytanieSQL);
    }
  }
}
