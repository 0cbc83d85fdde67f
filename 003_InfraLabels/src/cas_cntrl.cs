/*
 * Maps rows of the FKEtykietyParamDef table to objects and adds a dictionary controller that opens
 * a window. Static methods read the table: all rows into a data set, one row by its four-part key,
 * or a count by that key. Instance methods insert, update or delete the row named by the object's
 * own key fields, and each write stamps the operator login and the server time. All database calls
 * go through one static connection object, and the writes read one static permissions object, so
 * both must be set before any call. Rows turn back into objects through
 * DataRow2FKEtykietyParamDef, which the search helpers also use.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Infra.Labels
{
#region  --------------------  PODSTAWOWE KONTROLERY SŁOWNIKÓW  --------------------

  // SŁOWNIK 1
  public class CntrlFKEtykietyParamDef
  {
    #region  =====  KONSTRUKTORY  =====

    public CntrlFKEtykietyParamDef()
    {
    }

    #endregion  =====  KONSTRUKTORY  =====

    #region  =====  PODPIĘCIA  POD  FUNKCJONALNOŚĆ="NFK - CAS - Parametry - wartości domyślne etykiet"  =====

    #endregion  =====  PODPIĘCIA  POD  FUNKCJONALNOŚĆ="NFK - CAS - Parametry - wartości domyślne etykiet"  =====
  }  // SŁOWNIK 1

#endregion  --------------------  PODSTAWOWE KONTROLERY SŁOWNIKÓW  --------------------

#region  --------------------  KLASY  KOLEKCJI  --------------------

  #region  --------------------  CLASS  FKEtykietyParamDef  - Słownik 1  --------------------
    /// <summary>
    /// One object mirrors one table row. grupaEtykiet, kodEtykiety, typFunkcji and symbParam form
    /// the key used by every lookup, update and delete. oper and dataCzas mirror the operator and
    /// timestamp columns.
    /// </summary>
    [Infra.Formy.InitDb]  // atrybut wstawienia bazy do klasy (potrzebny, gdy klasa odwołuje się do bazy i nie ma konstruktora z parametrem)
    [Infra.Formy.InitUpr]  // atrybut wstawienia uprawnień do klasy (potrzebny, gdy klasa odwołuje się do uprawnień i nie ma konstruktora z parametrem)
    public class FKEtykietyParamDef: Infra.Standardy.IKlasaDziedzinowa
  {
    #region  ===================  POLA  klasy  ===================

    public string grupaEtykiet;
    public string kodEtykiety;
    /// <summary>
    /// typFunkcji and typParam travel as one-character fixed-length parameters, and a null becomes
    /// DBNull.
    /// </summary>
    public char? typFunkcji;
    public string symbParam;
    public string wartParam;
    public char? typParam;
    public string oper;
    public DateTime? dataCzas;
    #endregion  ===================  POLA  klasy  ===================

    #region  =====  BAZA  =====
    /// <summary>
    /// Shared by every object of the class, so one SetBaza call changes the connection for all of
    /// them. Every database method dereferences it, so a call made before SetBaza throws
    /// NullReferenceException.
    /// </summary>
    private static Bazy.DostepBd baza;  // baza uzywana w każdej kolekcji
    public static void SetBaza(Bazy.DostepBd baza1) { baza = baza1; }
    #endregion  =====  BAZA  =====

    #region  =====  UPRAWNIENIA  =====
    /// <summary>
    /// Dopisz, Modyfikuj and Usun read upr.Login as the operator, so SetUprawnienia must run before
    /// any write.
    /// </summary>
    private static Bezpieczenstwo.Uprawnienia upr;  // uprawnienia uzywane w każdej kolekcji
    public static void SetUprawnienia(Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }
    #endregion  =====  UPRAWNIENIA  =====

    #region  =====  KONSTRUKTORY  =====

    /// <summary>
    /// Copies the values without checks. The oper and dataCzas given here are not written by Dopisz
    /// or Modyfikuj, which use upr.Login and the server's GetDate() instead.
    /// </summary>
    public FKEtykietyParamDef(
        string grupaEtykiet, 
        string kodEtykiety, 
        char? typFunkcji, 
        string symbParam, 
        string wartParam, 
        char? typParam, 
        string oper, 
        DateTime? dataCzas)
    {
        this.grupaEtykiet = grupaEtykiet;
        this.kodEtykiety = kodEtykiety;
        this.typFunkcji = typFunkcji;
        this.symbParam = symbParam;
        this.wartParam = wartParam;
        this.typParam = typParam;
        this.oper = oper;
        this.dataCzas = dataCzas;
    }
    public FKEtykietyParamDef()
    {
    }

    #endregion  =====  KONSTRUKTORY  =====

    #region  =====  METODY KLASOWE = TO LISTA MOŻLIWOŚCI  =====

    /// <summary>
    /// Loads the whole table into the caller's data set under the table name FKEtykietyParamDef and
    /// returns that same instance. The key names differ in case from the selected columns;
    /// DataColumnCollection resolves them case-insensitively when only one column matches. Once the
    /// four-column primary key is set, Rows.Find works on the table and a second row with the same
    /// key is rejected.
    /// </summary>
    public static DataSet DajWszystko(DataSet ds)
    {
      baza.PolDajDS_DA("select grupaEtykiet, kodEtykiety, typFunkcji, symbParam, wartParam, typParam, oper, dataCzas from FKEtykietyParamDef", "FKEtykietyParamDef", ds);
      // USTAWIENIE KLUCZY
      ds.Tables["FKEtykietyParamDef"].PrimaryKey = new DataColumn[] { ds.Tables["FKEtykietyParamDef"].Columns["GrupaEtykiet"], ds.Tables["FKEtykietyParamDef"].Columns["KodEtykiety"], ds.Tables["FKEtykietyParamDef"].Columns["TypFunkcji"], ds.Tables["FKEtykietyParamDef"].Columns["SymbParam"] }; 
      return ds;
    }

    public static FKEtykietyParamDef DajObiekt(
        string grupaEtykiet,
        string kodEtykiety,
        char? typFunkcji,
        string symbParam)
    {
      Bazy.DostepBd db = baza;
      string select = "select grupaEtykiet, kodEtykiety, typFunkcji, symbParam, wartParam, typParam, oper, dataCzas from FKEtykietyParamDef where GrupaEtykiet=@0 AND KodEtykiety=@1 AND TypFunkcji=@2 AND SymbParam=@3";
// Parameters go in as triples of value, DbType and size for @0 to @3. For example, grupaEtykiet
// "AB" gives "AB", AnsiString, 2. A null string gives DBNull with size 1, and the char key always
// has size 1.
object[] param = new object[12] {
            (object)grupaEtykiet ?? System.DBNull.Value, System.Data.DbType.AnsiString, grupaEtykiet == null ? 1 : grupaEtykiet.Length,
            (object)kodEtykiety ?? System.DBNull.Value, System.Data.DbType.AnsiString, kodEtykiety == null ? 1 : kodEtykiety.Length,
            typFunkcji == null ? System.DBNull.Value : (object)typFunkcji, System.Data.DbType.StringFixedLength, typFunkcji == null ? 1 : 1,
            (object)symbParam ?? System.DBNull.Value, System.Data.DbType.AnsiString, symbParam == null ? 1 : symbParam.Length            };


      // Only the first returned row is used. With no rows the method returns null, and a row that
      // fails conversion also yields null.
      DataTable dt = db.PolDajDT_DA(select, param);
      if (dt.Rows.Count > 0)
        return DataRow2FKEtykietyParamDef(dt.Rows[0]);
      return null;
    }

    public static bool CzyIstnieje(
        string grupaEtykiet,
        string kodEtykiety,
        char? typFunkcji,
        string symbParam)
    {
        Bazy.DostepBd db = baza;
        string select = "select count(*) from FKEtykietyParamDef where GrupaEtykiet=@0 AND KodEtykiety=@1 AND TypFunkcji=@2 AND SymbParam=@3";
        object[] param = new object[12] {
            (object)grupaEtykiet ?? System.DBNull.Value, System.Data.DbType.AnsiString, grupaEtykiet == null ? 1 : grupaEtykiet.Length,
            (object)kodEtykiety ?? System.DBNull.Value, System.Data.DbType.AnsiString, kodEtykiety == null ? 1 : kodEtykiety.Length,
            typFunkcji == null ? System.DBNull.Value : (object)typFunkcji, System.Data.DbType.StringFixedLength, typFunkcji == null ? 1 : 1,
            (object)symbParam ?? System.DBNull.Value, System.Data.DbType.AnsiString, symbParam == null ? 1 : symbParam.Length            };

        // Any count above zero counts as existing. This runs a query and does not load the row.
        int czyIstnieje = db.PolDajInt(select, param);

        return (czyIstnieje>0);        
    }

    #endregion  =====  METODY KLASOWE = TO LISTA MOŻLIWOŚCI  =====

    #region  =====  METODY OBIEKTOWE = TO OPERACJE NA POLACH OBIEKTU  =====
    
    public bool Dopisz()
    {
      Bazy.DostepBd db = baza;
      string insert = "insert into FKEtykietyParamDef(GrupaEtykiet, KodEtykiety, TypFunkcji, SymbParam, WartParam, TypParam, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate())";
      db.PolBezW(insert, (object)this.grupaEtykiet ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.grupaEtykiet == null ? 1 : this.grupaEtykiet.Length,
            (object)this.kodEtykiety ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.kodEtykiety == null ? 1 : this.kodEtykiety.Length,
            this.typFunkcji == null ? System.DBNull.Value : (object)this.typFunkcji, System.Data.DbType.StringFixedLength, this.typFunkcji == null ? 1 : 1,
            (object)this.symbParam ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.symbParam == null ? 1 : this.symbParam.Length,
(object)this.wartParam ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.wartParam == null ? 1 : this.wartParam.Length,
            this.typParam == null ? System.DBNull.Value : (object)this.typParam, System.Data.DbType.StringFixedLength, this.typParam == null ? 1 : 1,
            upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
      return true;
    }

    public bool Modyfikuj()
    {
      Bazy.DostepBd db = baza;
      // Both the SET values @0 to @6 and the WHERE key @7 to @10 come from the same fields.
      // Changing a key field on the object therefore changes which row is updated; it cannot move
      // a row to a new key.
      string update = "update FKEtykietyParamDef set GrupaEtykiet=@0, KodEtykiety=@1, TypFunkcji=@2, SymbParam=@3, WartParam=@4, TypParam=@5, Oper=@6, DataCzas=GetDate() where GrupaEtykiet=@7 and KodEtykiety=@8 and TypFunkcji=@9 and SymbParam=@10";
      db.PolBezW(update, (object)this.grupaEtykiet ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.grupaEtykiet == null ? 1 : this.grupaEtykiet.Length,
            (object)this.kodEtykiety ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.kodEtykiety == null ? 1 : this.kodEtykiety.Length,
            this.typFunkcji == null ? System.DBNull.Value : (object)this.typFunkcji, System.Data.DbType.StringFixedLength, this.typFunkcji == null ? 1 : 1,
            (object)this.symbParam ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.symbParam == null ? 1 : this.symbParam.Length,
            (object)this.wartParam ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.wartParam == null ? 1 : this.wartParam.Length,
            this.typParam == null ? System.DBNull.Value : (object)this.typParam, System.Data.DbType.StringFixedLength, this.typParam == null ? 1 : 1,
            upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
            (object)this.grupaEtykiet ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.grupaEtykiet == null ? 1 : this.grupaEtykiet.Length,
            (object)this.kodEtykiety ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.kodEtykiety == null ? 1 : this.kodEtykiety.Length,
            this.typFunkcji == null ? System.DBNull.Value : (object)this.typFunkcji, System.Data.DbType.StringFixedLength, this.typFunkcji == null ? 1 : 1,
            (object)this.symbParam ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.symbParam == null ? 1 : this.symbParam.Length);
      return true;
    }

    public bool Usun()
    {
      // OtworzTransakcje reports whether this call opened the transaction. jestTr then decides
      // whether this method commits, rolls back and closes, or leaves that to whoever opened the
      // transaction.
      baza.OtworzPolaczenie();
      bool jestTr = baza.OtworzTransakcje();
      this.oper = upr.Login;
      this.dataCzas = DateTime.Now;
      try
      {
        // The update writes the current login and server time into the row before it is deleted.
        // When jestTr is true, both statements run in one transaction.
        Modyfikuj();
        Bazy.DostepBd db = baza;
        string delete = "delete from FKEtykietyParamDef where GrupaEtykiet=@0 and KodEtykiety=@1 and TypFunkcji=@2 and SymbParam=@3 ";
        db.PolBezW(delete, (object)this.grupaEtykiet ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.grupaEtykiet == null ? 1 : this.grupaEtykiet.Length,
            (object)this.kodEtykiety ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.kodEtykiety == null ? 1 : this.kodEtykiety.Length,
            this.typFunkcji == null ? System.DBNull.Value : (object)this.typFunkcji, System.Data.DbType.StringFixedLength, this.typFunkcji == null ? 1 : 1,
            (object)this.symbParam ?? System.DBNull.Value, System.Data.DbType.AnsiString, this.symbParam == null ? 1 : this.symbParam.Length);
        // The commit and the connection close happen only when this call opened the transaction.
        // Otherwise the work stays pending in the outer transaction.
        if( jestTr )
        {
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
        }
      }
      catch( Exception e )
      {
        // Rolls back only a transaction this call opened, then rethrows so the caller sees the
        // failure.
        if( jestTr )
        {
            baza.ZamknijTransakcje(false);
            baza.ZamknijPolaczenie();
        }
        throw e;
      }
      return true;
    }
    
    #endregion  =====  METODY OBIEKTOWE = TO OPERACJE NA POLACH OBIEKTU  =====

    #region  =====  METODY STATYCZNE = NP. METODY KONWERTUJĄCE  =====
    
    /// <summary>
    /// Tworzy obiekt na podstawie rekordu bazy
    /// </summary>
    /// <param name="dr">Wiersz z bazy</param>
    /// <returns>Słownik FKEtykietyParamDef</returns>
    public static FKEtykietyParamDef DataRow2FKEtykietyParamDef(DataRow dr)
    {
        try
        {
            FKEtykietyParamDef x = new FKEtykietyParamDef();
            // Each field has its own try block, so a missing column or a bad value leaves only
            // that field at its default null. For example, an empty TypFunkcji string makes [0]
            // throw, and typFunkcji stays null while the other fields are still filled.
            try { x.grupaEtykiet = dr.IsNull("GrupaEtykiet") ? null : (dr["GrupaEtykiet"].ToString()); }  catch  {}
            try { x.kodEtykiety = dr.IsNull("KodEtykiety") ? null : (dr["KodEtykiety"].ToString()); }  catch  {}
            try { x.typFunkcji = dr.IsNull("TypFunkcji") ? null : (char?)(dr["TypFunkcji"].ToString()[0]); }  catch  {}
            try { x.symbParam = dr.IsNull("SymbParam") ? null : (dr["SymbParam"].ToString()); }  catch  {}
            try { x.wartParam = dr.IsNull("WartParam") ? null : (dr["WartParam"].ToString()); }  catch  {}
            try { x.typParam = dr.IsNull("TypParam") ? null : (char?)(dr["TypParam"].ToString()[0]); }  catch  {}
            try { x.oper = dr.IsNull("Oper") ? null : (dr["Oper"].ToString()); }  catch  {}
            // The date goes through a string and DateTime.Parse, so parsing follows the current
            // culture's date format.
            try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)(DateTime.Parse(dr["DataCzas"].ToString())); }  catch  {}
            
            return x;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Linear search by the four key fields. Returns the row index, or -1 when x is null or nothing
    /// matches. A null key field of x compares as "", and so does a DBNull cell.
    /// </summary>
    public static int SzukajPozWDT(FKEtykietyParamDef x, DataTable dt)
    {
        if (x != null)
        {
            int i = 0;
            while (
                (i < dt.Rows.Count) && ((dt.Rows[i]["GrupaEtykiet"].ToString() != (x.grupaEtykiet ?? "")) || (dt.Rows[i]["KodEtykiety"].ToString() != (x.kodEtykiety ?? "")) || (dt.Rows[i]["TypFunkcji"].ToString() != x.typFunkcji.ToString()) || (dt.Rows[i]["SymbParam"].ToString() != (x.symbParam ?? ""))))
                i += 1;

            // i reaches Rows.Count only when no row matched. For rows (G,K,A,S1) and (G,K,A,S2)
            // and x with key (G,K,A,S2), the loop stops at i=1. With duplicate keys, the earliest
            // index is returned.
            if (i != dt.Rows.Count)
                return i;
            else
                return -1;
        }
        return -1;
    }
    public static FKEtykietyParamDef SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
        try
        {
            int i = 0;
            // A DBNull cell reads as "", so wartKolumny "" matches null cells, while a null
            // wartKolumny never matches. An unknown column name throws, and the catch turns that
            // into null.
            while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
                i += 1;

            if (i == dt.Rows.Count) return null;
            return DataRow2FKEtykietyParamDef(dt.Rows[i]);
        }
        catch
        {
            return null;
        }
    }

    #endregion  =====  METODY STATYCZNE = NP. METODY KONWERTUJĄCE  =====

  #region  =====  METODY INTERFEJSOWE  =====
    public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
        // nie ma zaimplementowane w ogóle
        return null;
    }  //        Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)

    public bool I_SprawdzPoprawnosc(string klucz)
    {
        // nie ma zaimplementowane
        return false;
    }  //        bool I_SprawdzPoprawnosc(string klucz)

    public string I_PobierzOpis(string klucz)
    {
        // nie ma zaimplementowane
        return "";
    }  //        string I_PobierzOpis(string klucz)

    public string I_DajKlucz()
    {
        // nie ma zaimplementowane
        return "";
    }  //        string I_DajKlucz()

    #endregion  =====  METODY INTERFEJSOWE  =====

  }  // CLASS  FKEtykietyParamDef  - Słownik 1

  #endregion  --------------------  CLASS  FKEtykietyParamDef  - Słownik 1  --------------------

#endregion  --------------------  KLASY  KOLEKCJI  --------------------

#region  --------------------  KONTROLERY SŁOWNIKÓW  --------------------

  // SŁOWNIK 1
  [Infra.Formy.InfraExecutable("Infra", "FKEtykietyParamWyk")]
  public class CntrlFKEtykietyParamWyk
  {
    #region  =====  POLA  =====
    Uprawnienia upr;
    #endregion  =====  POLA  =====

    #region  =====  KONSTRUKTORY UZYSKANIA UCHWYTU DLA KONTROLERA  =====

    public CntrlFKEtykietyParamWyk(Uprawnienia upr)
    {
      this.upr = upr;
    }

    /// <summary>
    /// Builds a new controller on every call; no instance is cached.
    /// </summary>
    public static CntrlFKEtykietyParamWyk DajUchwyt(Uprawnienia upr)
    {
      return new CntrlFKEtykietyParamWyk(upr);
    }

    #endregion  =====  KONSTRUKTORY UZYSKANIA UCHWYTU DLA KONTROLERA  =====

    #region  =====  WYWOŁANIA DLA OBIEKTU CntrlFKEtykietyParamWyk  =====

    [Infra.Formy.InfraExecutable("NFK", "CAS - Parametry - wartości domyślne etykiet")]
    public void PokazSlownik()
    {
      // Passes this controller to the dialog, so the window reloads data through the same object.
      // The dialog is modal and is disposed once it closes.
      using (FrmFKEtykietyParamWyk f = new FrmFKEtykietyParamWyk(upr, this))
      {
        f.ShowDialog();
      }
    }
    internal void GetData(DSFKEtykietyParamWyk ds)
    {
        // Empties the table first, so after the call it holds only what GetAll loads.
        ds.FKEtykietyParamWyk.Clear();
        FKEtykietyParamWyk.GetAll(ds);
    }

    #endregion  =====  WYWOŁANIA DLA OBIEKTU CntrlFKEtykietyParamWyk  =====
  }  // SŁOWNIK

#endregion  --------------------  KONTROLERY SŁOWNIKÓW  --------------------
} // namespace Infra.Labels
