/*
 * Maps rows of the PPParGlob table, keyed by the pair OkresO and SyParam, to objects and back. The
 * static baza and upr must be set through SetBaza and SetUprawnienia before any query or write,
 * because every method reaches the database through baza and each write reads upr.Login. Reads
 * fill a DataSet or DataTable, and DataRow2PPParGlob turns single rows into objects. Writes pass
 * each field as a value, DbType and size triple, binding DBNull for null. Usun wraps an update
 * followed by a delete in one transaction.
 */
#pragma warning disable 1591

using System;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Data;
using Infra.Okresy;
using Infra.Formy;

namespace Infra.PakietPrzewozowy
{


[InitDb]	    
[InitUpr] 	    
public class PPParGlob: IKlasaDziedzinowa
{

    //Pola   
      
    /*<ATRYBUTY>*/
    public int? okresO;
    public string syParam;
    /// <summary>
    /// Holds one character. It is written as StringFixedLength of size 1 and read back as the first
    /// character of the column text.
    /// </summary>
    public char? typ;
    public string naParam;
    public string syGrupy;
    public string naGrupy;
    public string tekstParam;
    public string dodOpisParam;
    public string tabelaListaWartosci;
    public string status;
    /// <summary>
    /// Read back with bool.Parse on the column text, so a value that does not parse as true or
    /// false leaves this null.
    /// </summary>
    public bool? aktywna;
    /// <summary>
    /// Ignored on insert and update, which always write upr.Login into Oper instead.
    /// </summary>
    public string oper;
    /// <summary>
    /// Never sent on insert or update, because those statements set DataCzas from the server's
    /// GetDate().
    /// </summary>
    public DateTime? dataCzas;
    /*</ATRYBUTY>*/


//Metody Statyczne

    static DostepBd baza;
    /// <summary>
    /// Shared by all instances. Dopisz, Modyfikuj and Usun dereference upr.Login, so this must be
    /// set before any of them runs.
    /// </summary>
    static Uprawnienia upr;

    /// <summary>
    /// Static, so one connection object serves every PPParGlob call in the process until it is
    /// replaced.
    /// </summary>
    public static void SetBaza(DostepBd baza1)
    {baza = baza1;}

    public static void SetUprawnienia(Uprawnienia upr1)
    {upr = upr1;}

//Konstruktory

    public PPParGlob(int? okresO, string syParam,
                     char? typ, string naParam, 
                     string syGrupy, string naGrupy,
                     string tekstParam, string dodOpisParam, 
                     string tabelaListaWartosci, string status, 
                     bool? aktywna, string oper, DateTime? dataCzas)
    {
          
        // Copies the arguments only, with no validation, so null keys are accepted here and passed
        // on as DBNull by later writes.
        this.okresO = okresO;
        this.syParam = syParam;
        this.typ = typ;
        this.naParam = naParam;
        this.syGrupy = syGrupy;
        this.naGrupy = naGrupy;
        this.tekstParam = tekstParam;
        this.dodOpisParam = dodOpisParam;
        this.tabelaListaWartosci = tabelaListaWartosci;
        this.status = status;
        this.aktywna = aktywna;
        this.oper = oper;
        this.dataCzas = dataCzas;
    }

    /// <summary>
    /// Used by DataRow2PPParGlob, which fills the fields one by one after construction.
    /// </summary>
    public PPParGlob()
    {
    }

    /// <summary>
    /// Wypełnia podany dataset wszystkimi rekordami
    /// </summary>
    public static DataSet DajWszystko(DataSet ds)
    {
        // Loads every row into a table named PPParGlob inside ds. DataTable column lookup ignores
        // case when no exact match exists, so OkresO finds the okresO column. The two-column
        // primary key lets callers use Rows.Find with both key values.
        baza.PolDajDS_DA("select okresO, syParam, typ, naParam, syGrupy, naGrupy, tekstParam, dodOpisParam, tabelaListaWartosci, status, aktywna, oper, dataCzas from PPParGlob", "PPParGlob", ds);
        ds.Tables["PPParGlob"].PrimaryKey = new DataColumn[] { ds.Tables["PPParGlob"].Columns["OkresO"], ds.Tables["PPParGlob"].Columns["SyParam"] };
        return ds;
    }

    public static PPParGlob DajObiekt(int? okresO, string syParam)
    {

        // Each parameter is passed as value, DbType, size. For example, syParam "ABC" is bound as
        // AnsiString of size 3, a null syParam as DBNull of size 1, and okresO as Int16 of size 2.
        DataTable dt = baza.PolDajDT_DA(
"select okresO, syParam, typ, naParam, syGrupy, naGrupy, tekstParam, dodOpisParam, tabelaListaWartosci, status, aktywna, oper, dataCzas from PPParGlob where OkresO=@0 AND SyParam=@1", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length
            );

        PPParGlob x = null;

        // Returns null when no row matches. If several rows match, only the first is converted.
        if (dt.Rows.Count > 0)
        {
            x = DataRow2PPParGlob(dt.Rows[0]);
        }

        return x;
    }


    public static bool CzyIstnieje(int? okresO, string syParam)
    {

        // Counts matching rows with the same key binding as DajObiekt, and reports true for any
        // count above zero.
        return baza.PolDajInt(
"select count(*) from PPParGlob where OkresO=@0 AND SyParam=@1", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length
         ) > 0;
    }

//Metody
    public bool Dopisz()
    {
        // Binds twelve parameters, @0 to @11. The last one is upr.Login, not the oper field.
        // DataCzas comes from GetDate(), so the in-memory dataCzas is not written.
        baza.PolBezW("insert into PPParGlob(OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, DodOpisParam, TabelaListaWartosci, Status, Aktywna, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, GetDate())", 
      okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, 
      syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length, 
      typ == null ? (object)DBNull.Value : typ, DbType.StringFixedLength, typ == null ? 1 : 1, 
      naParam == null ? (object)DBNull.Value : naParam, DbType.AnsiString, naParam == null ? 1 : naParam.Length, 
      syGrupy == null ? (object)DBNull.Value : syGrupy, DbType.AnsiString, syGrupy == null ? 1 : syGrupy.Length, 
      naGrupy == null ? (object)DBNull.Value : naGrupy, DbType.AnsiString, naGrupy == null ? 1 : naGrupy.Length, 
      tekstParam == null ? (object)DBNull.Value : tekstParam, DbType.AnsiString, tekstParam == null ? 1 : tekstParam.Length, 
      dodOpisParam == null ? (object)DBNull.Value : dodOpisParam, DbType.AnsiString, dodOpisParam == null ? 1 : dodOpisParam.Length, 
      tabelaListaWartosci == null ? (object)DBNull.Value : tabelaListaWartosci, DbType.AnsiString, tabelaListaWartosci == null ? 1 : tabelaListaWartosci.Length, 
      status == null ? (object)DBNull.Value : status, DbType.AnsiString, status == null ? 1 : status.Length, 
      aktywna == null ? (object)DBNull.Value : aktywna, DbType.Boolean, aktywna == null ? 1 : 1, 
      upr.Login, DbType.AnsiString, upr.Login.Length

        );
        // Always returns true, so the result says nothing about whether a row was inserted.
        return true;
    }

    public bool Modyfikuj()
    {
        // The key columns are set from the same values used in the where clause, because @12 and
        // @13 repeat okresO and syParam. The row is therefore found by the object's current key
        // and the key itself cannot change here. For example, okresO 5 with syParam "X" updates
        // only row (5, "X").
        baza.PolBezW("update PPParGlob set OkresO=@0, SyParam=@1, Typ=@2, NaParam=@3, SyGrupy=@4, NaGrupy=@5, TekstParam=@6, DodOpisParam=@7, TabelaListaWartosci=@8, Status=@9, Aktywna=@10, Oper=@11, DataCzas=GetDate() where OkresO=@12 and SyParam=@13", 
      okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, 
      syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length, 
      typ == null ? (object)DBNull.Value : typ, DbType.StringFixedLength, typ == null ? 1 : 1, 
      naParam == null ? (object)DBNull.Value : naParam, DbType.AnsiString, naParam == null ? 1 : naParam.Length, 
      syGrupy == null ? (object)DBNull.Value : syGrupy, DbType.AnsiString, syGrupy == null ? 1 : syGrupy.Length, 
      naGrupy == null ? (object)DBNull.Value : naGrupy, DbType.AnsiString, naGrupy == null ? 1 : naGrupy.Length, 
      tekstParam == null ? (object)DBNull.Value : tekstParam, DbType.AnsiString, tekstParam == null ? 1 : tekstParam.Length, 
      dodOpisParam == null ? (object)DBNull.Value : dodOpisParam, DbType.AnsiString, dodOpisParam == null ? 1 : dodOpisParam.Length, 
      tabelaListaWartosci == null ? (object)DBNull.Value : tabelaListaWartosci, DbType.AnsiString, tabelaListaWartosci == null ? 1 : tabelaListaWartosci.Length, 
      status == null ? (object)DBNull.Value : status, DbType.AnsiString, status == null ? 1 : status.Length, 
      aktywna == null ? (object)DBNull.Value : aktywna, DbType.Boolean, aktywna == null ? 1 : 1, 
      upr.Login, DbType.AnsiString, upr.Login.Length,
      okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, 
      syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length
        );
        // Always returns true, even if the where clause matched no row.
        return true;
    }

    public bool Usun()
    {
        // Opens the connection before the transaction so that the update and the delete share it.
        baza.OtworzPolaczenie();
        // Records whether this call opened the transaction, which decides below whether this
        // method commits or rolls back.
        bool czyOtwieracTr = baza.OtworzTransakcje();
        // These assignments change only the object in memory. Modyfikuj writes upr.Login and
        // GetDate() on its own.
        oper = upr.Login;
        dataCzas = DateTime.Now;
        try
        {
            // Writes the current login and server time onto the row just before it is deleted,
            // inside the same transaction.
            Modyfikuj();
            baza.PolBezW("delete from PPParGlob where OkresO=@0 and SyParam=@1 ", 
            okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, 
            syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length
                );
            // Commits and closes only when this call opened the transaction. Otherwise the
            // enclosing caller ends it.
            if (czyOtwieracTr)
            {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
        }
        catch(Exception e)
        {
            if (czyOtwieracTr)
            {
                // Rolls back only a transaction this call opened, then the exception propagates to
                // the caller.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
            }
            throw e;
        }

        return true;
    }

//Konwersje

   public static PPParGlob DataRow2PPParGlob(DataRow dr)
   {
       // Each field is converted inside its own try, so a bad or missing column leaves only that
       // field null. For example, an empty Typ string makes the index [0] throw, and typ stays
       // null while the other fields are still filled.
       try
       {
        PPParGlob x = new PPParGlob();
    /*<CONV_DATAROW2OBJ>*/
        try {x.okresO = dr.IsNull("OkresO") ? (int?)null : int.Parse(dr["OkresO"].ToString());} catch { }
        try {x.syParam = dr.IsNull("SyParam") ? (string)null : dr["SyParam"].ToString();} catch { }
        try {x.typ = dr.IsNull("Typ") ? (char?)null : dr["Typ"].ToString()[0];} catch { }
        try {x.naParam = dr.IsNull("NaParam") ? (string)null : dr["NaParam"].ToString();} catch { }
        try {x.syGrupy = dr.IsNull("SyGrupy") ? (string)null : dr["SyGrupy"].ToString();} catch { }
        try {x.naGrupy = dr.IsNull("NaGrupy") ? (string)null : dr["NaGrupy"].ToString();} catch { }
        try {x.tekstParam = dr.IsNull("TekstParam") ? (string)null : dr["TekstParam"].ToString();} catch { }
        try {x.dodOpisParam = dr.IsNull("DodOpisParam") ? (string)null : dr["DodOpisParam"].ToString();} catch { }
        try {x.tabelaListaWartosci = dr.IsNull("TabelaListaWartosci") ? (string)null : dr["TabelaListaWartosci"].ToString();} catch { }
        try {x.status = dr.IsNull("Status") ? (string)null : dr["Status"].ToString();} catch { }
        try {x.aktywna = dr.IsNull("Aktywna") ? (bool?)null : bool.Parse(dr["Aktywna"].ToString());} catch { }
        try {x.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();} catch { }
        // DateTime.Parse reads the text produced by ToString() under the current culture.
        try {x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());} catch { }
        /*</CONV_DATAROW2OBJ>*/
        return x;
            
       }
       catch
       {
         return null;  
       }
   }

   /// <summary>
   /// Zwraca pozycję lub -1, szuka w DataTable
   /// Sprawdza po wszystkich kolumnach klucza
   /// </summary>
   public static int SzukajPozWDT(PPParGlob x, DataTable dt)
   {
       // A null object yields -1, the same as not found.
       if (x != null)
       {
           int i = 0;
           // Scans rows in order and compares the string forms of both key columns. A Nullable
           // with no value and a DBNull both give an empty string, so a null okresO matches a null
           // OkresO cell. The loop stops at the first match.
           for (; (i < dt.Rows.Count) &&
               !(
                   (dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString()
    ) && (
                   (dt.Rows[i]["SyParam"].ToString() == x.syParam.ToString()
    )));
           i++) { };

           // Reaching the end of the rows means no match was found.
           if (i != dt.Rows.Count)
               return i;
           else
               return -1;
       }
       else
           return -1; //gorzej, ale ma zwrócić jakąś wartość...
   }

   /// <summary>
   /// Zwraca obiekt lub null, szuka w DataTable po wartości w podanej kolumnie kolumnie
   /// </summary>
   public static PPParGlob SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
   {
       // A missing column name makes the row indexer throw, and the catch turns that into null.
       try
       {
           int i = 0;
           // Compares the text of the named column with wartKolumny, so a number must be given in
           // its ToString form, for example "5". Stops at the first matching row.
           for (; (i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++) { };

           if (i == dt.Rows.Count)
               return null;

           // Converts only the first matching row.
           return DataRow2PPParGlob(dt.Rows[i]);
       }
       catch
       {
           return null;
       }
   }

    //metody interfejsu Standardy.IKlasaDziedzinowa
       public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
           // Always returns null, whatever klucz is.
           return null;
        }

        ///<summary>
        ///Sprawdza czy identyfikator Opis jest identyfikatorem istniejącego obiektu, tutaj zawsze zwróci wartość false
        ///</summary>
        ///<param name="klucz">identyfikator, jako napis a nie string (zawsze poprawny)</param>
        public bool I_SprawdzPoprawnosc(String klucz)
        {
           return false;
        }


        ///<summary>
        ///Tekstowy opis identyfikatora, tutaj zwraca napis pusty ""
        ///</summary>
        ///<param name="klucz">identyfikator, jako napis a nie string (zawsze poprawny)</param>
        public String I_PobierzOpis(String klucz)
        {
           return "";
        }
        ///<summary>
        ///Klucz jako napis, tutaj zawsze zwraca napis pusty ""
        ///</summary>
        public String I_DajKlucz()
        {
            return "";
        }

   /// <summary>
   /// Unlike the other queries, this binds okresO as a non-nullable Int32 of size 4. It selects all
   /// columns into a table named XParGlob and sets the same two-column primary key on it.
   /// </summary>
   public static DataSet DajWszystkoJakoXParGlob(int okresO, DataSet ds)
   {
        baza.PolDajDS_DA("select * from PPParGlob where OkresO = @0", "XParGlob", ds, okresO, DbType.Int32, 4);
        ds.Tables["XParGlob"].PrimaryKey = new DataColumn[] { ds.Tables["XParGlob"].Columns["OkresO"], ds.Tables["XParGlob"].Columns["SyParam"] };
        return ds;
   }

}
}
