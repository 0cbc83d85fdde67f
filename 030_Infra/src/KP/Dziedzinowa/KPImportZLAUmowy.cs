/*
 * Maps rows of the KPImportZLAUmowy table to objects of this class and back. Reads go through the
 * static database handle: DajWszystko and DajWszystkoStatusZarejestrowane fill a DataSet table
 * keyed on Seria, Numer, Pesel and NrUmowy, while DajObiekt and the search helpers turn a DataRow
 * into an object through DataRow2KPImportZLAUmowy. Writes (Dopisz, Modyfikuj, Usun) send
 * parameterised SQL built from the instance fields and stamp Oper with the current login and
 * DataCzas with the server clock. SetBaza and SetUprawnienia must run before any of these, because
 * the database methods read those shared static fields.
 */
namespace Infra.KP.Dziedzinowa {
  using System;
  using System.Text;
  using System.Data;
  using Infra.Standardy;
  using Infra.Bazy;
  using Infra.Formy;
  using Infra.Bezpieczenstwo;

  /// <summary>
  /// klasa KPImportZLAUmowy dziedzinowa, dostęp do bazy danych
  /// </summary>
  [InitDb]
  [InitUpr]
  public class KPImportZLAUmowy : IKlasaDziedzinowa {
    #region method get, set
    /// <summary>
    /// Together with numer, pesel and nrUmowy this forms the four-part key used in every where
    /// clause, in the DataTable primary key and in SzukajPozWDT.
    /// </summary>
    public string seria;

    public string numer;

    public string pesel;

    public string nrUmowy;

    /// <summary>
    /// Written as a one-character fixed-length value and read back as the first character of the
    /// column's text.
    /// </summary>
    public char? typUmowy;

    public char? podstDodat;

    public bool? zakonczona;

    public string typAbsencji;

    public string kodAbsencjiLimit;

    public string kodAbsSzpitalLimit;

    public string kodAbsNast;

    public string kodAbsSzpitalNast;

    public DateTime? dataRejestracji;

    public string operRejestruje;

    /// <summary>
    /// Ignored on insert and update, which write upr.Login instead; Usun sets it only on the
    /// in-memory object.
    /// </summary>
    public string oper;

    /// <summary>
    /// Ignored on insert and update, where the server's GetDate() is written instead.
    /// </summary>
    public DateTime? dataCzas;

    #endregion
    /// <summary>
    /// Shared by every instance and every static method, so one SetBaza call switches the
    /// connection for the whole class; it is null until set.
    /// </summary>
    private static Infra.Bazy.DostepBd baza;
    /// <summary>
    /// Supplies the Login written to Oper; Dopisz, Modyfikuj and Usun read upr.Login.Length, so it
    /// must be set and Login non-null before any write.
    /// </summary>
    private static Infra.Bezpieczenstwo.Uprawnienia upr;

    public static void SetBaza(Infra.Bazy.DostepBd baza1) {
      KPImportZLAUmowy.baza = baza1;
    }

    public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) {
      KPImportZLAUmowy.upr = upr1;
    }

    #region konstruktor
    /// <summary>
    /// Copies all sixteen values as given, with no checks; oper and dataCzas are overwritten by the
    /// database on the next save.
    /// </summary>
    public KPImportZLAUmowy(string seria, string numer, string pesel, string nrUmowy, char? typUmowy
      , char? podstDodat, bool? zakonczona, string typAbsencji, string kodAbsencjiLimit, string kodAbsSzpitalLimit
      , string kodAbsNast, string kodAbsSzpitalNast, DateTime? dataRejestracji, string operRejestruje, string oper, DateTime? dataCzas) {
      this.seria = seria;
      this.numer = numer;
      this.pesel = pesel;
      this.nrUmowy = nrUmowy;
      this.typUmowy = typUmowy;
      this.podstDodat = podstDodat;
      this.zakonczona = zakonczona;
      this.typAbsencji = typAbsencji;
      this.kodAbsencjiLimit = kodAbsencjiLimit;
      this.kodAbsSzpitalLimit = kodAbsSzpitalLimit;
      this.kodAbsNast = kodAbsNast;
      this.kodAbsSzpitalNast = kodAbsSzpitalNast;
      this.dataRejestracji = dataRejestracji;
      this.operRejestruje = operRejestruje;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }

    /// <summary>
    /// Leaves every field null; DataRow2KPImportZLAUmowy starts from this and fills columns one by
    /// one.
    /// </summary>
    public KPImportZLAUmowy() { }

    #endregion;

    #region metody dostepu do BD

    /// <summary>
    /// metoda ogólnego pobierania z bazy danych
    /// </summary>
    /// <param name="ds">DataSet</param>
    public static DataSet DajWszystko(DataSet ds)
    {
      // Fills, or adds to, the table named KPImportZLAUmowy in the caller's DataSet, so the same
      // DataSet can carry other tables.
      KPImportZLAUmowy.baza.PolDajDS_DA("select seria, numer, pesel, nrUmowy, typUmowy, podstDodat, zakonczona, typAbsencji, kodAbsencjiLimit, kodAbsSzpitalLimit, kodAbsNast, kodAbsSzpitalNast, dataRejestracji, operRejestruje, oper, dataCzas from KPImportZLAUmowy", "KPImportZLAUmowy", ds);
      // The key lets callers use Rows.Find with the four key values and makes the table reject
      // duplicate keys; the columns were selected in lower case but DataTable column lookup by
      // name falls back to a case-insensitive match, so they still resolve.
      ds.Tables["KPImportZLAUmowy"].PrimaryKey = new DataColumn[] {ds.Tables["KPImportZLAUmowy"].Columns["Seria"]
        , ds.Tables["KPImportZLAUmowy"].Columns["Numer"], ds.Tables["KPImportZLAUmowy"].Columns["Pesel"], ds.Tables["KPImportZLAUmowy"].Columns["NrUmowy"]};
      return ds;
    }

    /// <summary>
    /// metoda dająca obiekt klasy KPImportZLAUmowy z pojedyńczego wiersza
    /// </summary>
    /// <param name="seria">klucz: </param>
    /// <param name="numer">klucz: </param>
    /// <param name="pesel">klucz: </param>
    /// <param name="nrUmowy">klucz: </param>
    public static KPImportZLAUmowy DajObiekt(string seria, string numer, string pesel, string nrUmowy) {
      // Each string key is passed as AnsiString with its own length as the parameter size, or
      // DBNull with size 1 when null.
      DataTable dt = KPImportZLAUmowy.baza.PolDajDT_DA("select seria, numer, pesel, nrUmowy, typUmowy, podstDodat, zakonczona, typAbsencji, kodAbsencjiLimit, kodAbsSzpitalLimit, kodAbsNast, kodAbsSzpitalNast, dataRejestracji, operRejestruje, oper, dataCzas from KPImportZLAUmowy where Seria=@0 AND Numer=@1 AND Pesel=@2 AND NrUmowy=@3", (object)seria ?? DBNull.Value, DbType.AnsiString, seria == null ? 1 : seria.Length, (object)numer ?? DBNull.Value, DbType.AnsiString, numer == null ? 1 : numer.Length, (object)pesel ?? DBNull.Value, DbType.AnsiString, pesel == null ? 1 : pesel.Length, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
      KPImportZLAUmowy kp = null;
      // With no matching row the method returns null; if more than one row came back only the
      // first would be used.
      if (dt.Rows.Count > 0) {
        kp = DataRow2KPImportZLAUmowy(dt.Rows[0]);
      }
      return kp;
    }

    /// <summary>
    /// czy istnieje klucz w bazie danych
    /// </summary>
    /// <param name="seria">klucz: String</param>
    /// <param name="numer">klucz: String</param>
    /// <param name="pesel">klucz: String</param>
    /// <param name="nrUmowy">klucz: String</param>
    public static bool CzyIstnieje(string seria, string numer, string pesel, string nrUmowy)
    {
      // Counts instead of loading the row; any count above zero means the key exists.
      return (KPImportZLAUmowy.baza.PolDajInt("select count(*) from KPImportZLAUmowy where Seria=@0 AND Numer=@1 AND Pesel=@2 AND NrUmowy=@3", (object)seria ?? DBNull.Value, DbType.AnsiString, seria == null ? 1 : seria.Length, (object)numer ?? DBNull.Value, DbType.AnsiString, numer == null ? 1 : numer.Length, (object)pesel ?? DBNull.Value, DbType.AnsiString, pesel == null ? 1 : pesel.Length, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length) > 0);
    }

    /// <summary>
    /// metoda dopisująca obiekt do bazy danych dziedzinowej (insert)
    /// </summary>
    public bool Dopisz() {
      // The last parameter, @14, is the current login, so whatever is in oper is not saved;
      // DataCzas comes from the server clock, not from dataCzas.
      KPImportZLAUmowy.baza.PolBezW("insert into KPImportZLAUmowy(Seria, Numer, Pesel, NrUmowy, TypUmowy, PodstDodat, Zakonczona, TypAbsencji, KodAbsencjiLimit, KodAbsSzpitalLimit, KodAbsNast, KodAbsSzpitalNast, DataRejestracji, OperRejestruje, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate())", (object)seria ?? DBNull.Value, DbType.AnsiString, seria == null ? 1 : seria.Length, (object)numer ?? DBNull.Value, DbType.AnsiString, numer == null ? 1 : numer.Length, (object)pesel ?? DBNull.Value, DbType.AnsiString, pesel == null ? 1 : pesel.Length, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, typUmowy == null ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, podstDodat == null ? (object)DBNull.Value : podstDodat, DbType.StringFixedLength, podstDodat == null ? 1 : 1, zakonczona == null ? (object)DBNull.Value : zakonczona, DbType.Boolean, zakonczona == null ? 1 : 1, (object)typAbsencji ?? DBNull.Value, DbType.AnsiString, typAbsencji == null ? 1 : typAbsencji.Length, (object)kodAbsencjiLimit ?? DBNull.Value, DbType.AnsiString, kodAbsencjiLimit == null ? 1 : kodAbsencjiLimit.Length, (object)kodAbsSzpitalLimit ?? DBNull.Value, DbType.AnsiString, kodAbsSzpitalLimit == null ? 1 : kodAbsSzpitalLimit.Length, (object)kodAbsNast ?? DBNull.Value, DbType.AnsiString, kodAbsNast == null ? 1 : kodAbsNast.Length, (object)kodAbsSzpitalNast ?? DBNull.Value, DbType.AnsiString, kodAbsSzpitalNast == null ? 1 : kodAbsSzpitalNast.Length, dataRejestracji == null ? (object)DBNull.Value : dataRejestracji, DbType.DateTime, dataRejestracji == null ? 1 : 4, (object)operRejestruje ?? DBNull.Value, DbType.AnsiString, operRejestruje == null ? 1 : operRejestruje.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
      // Returns true without looking at how many rows were affected.
      return true;
    }

    
    /// <summary>
    /// metoda modyfikująca obiekt w bazie danych dziedzinowej (update)
    /// </summary>
    public bool Modyfikuj() {
      // The SET values and the WHERE key (@15 to @18) come from the same four fields, so this can
      // update the non-key columns of an existing row but never move a row to a new key.
      KPImportZLAUmowy.baza.PolBezW("update KPImportZLAUmowy set Seria=@0, Numer=@1, Pesel=@2, NrUmowy=@3, TypUmowy=@4, PodstDodat=@5, Zakonczona=@6, TypAbsencji=@7, KodAbsencjiLimit=@8, KodAbsSzpitalLimit=@9, KodAbsNast=@10, KodAbsSzpitalNast=@11, DataRejestracji=@12, OperRejestruje=@13, Oper=@14, DataCzas=GetDate() where Seria=@15 and Numer=@16 and Pesel=@17 and NrUmowy=@18", (object)seria ?? DBNull.Value, DbType.AnsiString, seria == null ? 1 : seria.Length, (object)numer ?? DBNull.Value, DbType.AnsiString, numer == null ? 1 : numer.Length, (object)pesel ?? DBNull.Value, DbType.AnsiString, pesel == null ? 1 : pesel.Length, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, typUmowy == null ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, podstDodat == null ? (object)DBNull.Value : podstDodat, DbType.StringFixedLength, podstDodat == null ? 1 : 1, zakonczona == null ? (object)DBNull.Value : zakonczona, DbType.Boolean, zakonczona == null ? 1 : 1, (object)typAbsencji ?? DBNull.Value, DbType.AnsiString, typAbsencji == null ? 1 : typAbsencji.Length, (object)kodAbsencjiLimit ?? DBNull.Value, DbType.AnsiString, kodAbsencjiLimit == null ? 1 : kodAbsencjiLimit.Length, (object)kodAbsSzpitalLimit ?? DBNull.Value, DbType.AnsiString, kodAbsSzpitalLimit == null ? 1 : kodAbsSzpitalLimit.Length, (object)kodAbsNast ?? DBNull.Value, DbType.AnsiString, kodAbsNast == null ? 1 : kodAbsNast.Length, (object)kodAbsSzpitalNast ?? DBNull.Value, DbType.AnsiString, kodAbsSzpitalNast == null ? 1 : kodAbsSzpitalNast.Length, dataRejestracji == null ? (object)DBNull.Value : dataRejestracji, DbType.DateTime, dataRejestracji == null ? 1 : 4, (object)operRejestruje ?? DBNull.Value, DbType.AnsiString, operRejestruje == null ? 1 : operRejestruje.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)seria ?? DBNull.Value, DbType.AnsiString, seria == null ? 1 : seria.Length, (object)numer ?? DBNull.Value, DbType.AnsiString, numer == null ? 1 : numer.Length, (object)pesel ?? DBNull.Value, DbType.AnsiString, pesel == null ? 1 : pesel.Length, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
      return true;
    }

    /// <summary>
    /// metoda usuwająca rekord o kluczu: seria, numer, pesel, nrUmowy z bazy danych dziedzinowej (delete)
    /// </summary>
    public bool Usun() {
      // Opening the connection first lets the update and the delete below run on it inside one
      // transaction.
      KPImportZLAUmowy.baza.OtworzPolaczenie();
      // The result decides whether this method later commits or rolls back and closes the
      // connection.
      bool t = KPImportZLAUmowy.baza.OtworzTransakcje();
      this.oper = upr.Login;this.dataCzas = DateTime.Now;
      try {
        // Writes the current login and server time into the row before it is removed, inside the
        // same transaction as the delete.
        this.Modyfikuj();
        KPImportZLAUmowy.baza.PolBezW("delete from KPImportZLAUmowy where Seria=@0 and Numer=@1 and Pesel=@2 and NrUmowy=@3 ", (object)seria ?? DBNull.Value, DbType.AnsiString, seria == null ? 1 : seria.Length, (object)numer ?? DBNull.Value, DbType.AnsiString, numer == null ? 1 : numer.Length, (object)pesel ?? DBNull.Value, DbType.AnsiString, pesel == null ? 1 : pesel.Length, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
        // Commit and close happen only when OtworzTransakcje returned true.
        if (t) {KPImportZLAUmowy.baza.ZamknijTransakcje(true);KPImportZLAUmowy.baza.ZamknijPolaczenie();}
      } catch (Exception x) {
        // On any failure the update and delete are rolled back, again only when this method opened
        // the transaction, and the exception is passed on to the caller.
        if (t) {KPImportZLAUmowy.baza.ZamknijTransakcje(false);KPImportZLAUmowy.baza.ZamknijPolaczenie();}
        throw x;
      }
      return true;
    }
    #endregion

    #region method DataRow2KPImportZLAUmowy
    /// <summary>
    /// metoda przepisująca DataRow do właściwości klasy KPImportZLAUmowy
    /// </summary>
    /// <param name="dr">DataRow, obiekt DataRow </param>
    public static KPImportZLAUmowy DataRow2KPImportZLAUmowy(DataRow dr) {
      // The outer catch returns null on a failure outside the per-column blocks; each column read
      // has its own try so a missing or unreadable column leaves only that field null and the rest
      // still fill.
      try {
        KPImportZLAUmowy kp = new KPImportZLAUmowy();
        try {kp.seria = dr.IsNull("Seria") ? null : dr["Seria"].ToString();} catch {};
        try {kp.numer = dr.IsNull("Numer") ? null : dr["Numer"].ToString();} catch {};
        try {kp.pesel = dr.IsNull("Pesel") ? null : dr["Pesel"].ToString();} catch {};
        try {kp.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString();} catch {};
        // Takes the first character of the text; an empty string throws inside the try and leaves
        // typUmowy null.
        try { kp.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0] ; } catch { }
        try { kp.podstDodat = dr.IsNull("PodstDodat") ? (char?)null : dr["PodstDodat"].ToString()[0] ; } catch { }
        // bool.Parse accepts the text "True" or "False" in any case, so a bit column read as a
        // bool converts, while other text leaves the field null.
        try { kp.zakonczona = dr.IsNull("Zakonczona") ? (bool?)null : bool.Parse(dr["Zakonczona"].ToString()) ; } catch { }
        try {kp.typAbsencji = dr.IsNull("TypAbsencji") ? null : dr["TypAbsencji"].ToString();} catch {};
        try {kp.kodAbsencjiLimit = dr.IsNull("KodAbsencjiLimit") ? null : dr["KodAbsencjiLimit"].ToString();} catch {};
        try {kp.kodAbsSzpitalLimit = dr.IsNull("KodAbsSzpitalLimit") ? null : dr["KodAbsSzpitalLimit"].ToString();} catch {};
        try {kp.kodAbsNast = dr.IsNull("KodAbsNast") ? null : dr["KodAbsNast"].ToString();} catch {};
        try {kp.kodAbsSzpitalNast = dr.IsNull("KodAbsSzpitalNast") ? null : dr["KodAbsSzpitalNast"].ToString();} catch {};
        // The value goes through its text form and back with DateTime.Parse under the current
        // culture; text that does not parse leaves the field null.
        try {kp.dataRejestracji = dr.IsNull("DataRejestracji") ? (DateTime?)null : DateTime.Parse(dr["DataRejestracji"].ToString());} catch {};
        try {kp.operRejestruje = dr.IsNull("OperRejestruje") ? null : dr["OperRejestruje"].ToString();} catch {};
        try {kp.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {};
        try {kp.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());} catch {};
        return kp;
      } catch { return null; };
    }
    #endregion

    #region method dla TrueDBGrid
    /// <summary>
    /// metoda szukajaca pozycji w DataTable na podstawie fizycznej zawartości obiektu
    /// </summary>
    /// <param name="x">tu podajemy szukany Obiekt</param>
    /// <param name="dt">tu podajemy DataTable w którym szukamy</param>
    public static int SzukajPozWDT(KPImportZLAUmowy x, DataTable dt) {
      // Returns the index of the first row whose four key columns match x as text, or -1 when x is
      // null or nothing matches.
      if (x != null) { // jeżeli instancja Obiektu nie jest równa null
        int i = 0;
        // Linear scan; the key fields of x must be non-null because ToString is called on each of
        // them.
        while (i < dt.Rows.Count &&
             (dt.Rows[i]["Seria"].ToString()!=x.seria.ToString() || dt.Rows[i]["Numer"].ToString()!=x.numer.ToString() || dt.Rows[i]["Pesel"].ToString()!=x.pesel.ToString() || dt.Rows[i]["NrUmowy"].ToString()!=x.nrUmowy.ToString())
         ) i++;
        // Reaching the end of the rows means no match, for example 5 rows scanned with i ending at
        // 5 gives -1.
        if (i != dt.Rows.Count)
          return i; // zwróć pozycje
        else
          return -1;
      } else //jeżeli instancja Obiektu jest równa NULL
        return -1;        
    }

    /// <summary>
    /// metoda szukajaca pozycji w DataTable z KPImportZLAUmowy, na podstawie wskazanej kolumny i tekstu
    /// </summary>
    /// <param name="nazwaKolumny">tu podajemy nazwe kolumny wyszukiwania</param>
    /// <param name="wartKolumny">tu podajemy wartość kolumny wyszukiwania</param>
    /// <param name="dt">tu podajemy DataSource/DataTable w którym szukamy</param>
    public static KPImportZLAUmowy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
      // Returns the first row whose named column, as text, equals wartKolumny exactly, converted
      // to an object.
      try {
        int i = 0;
        while (i < dt.Rows.Count &&
             dt.Rows[i][nazwaKolumny].ToString() != wartKolumny
         ) i++;
        if (i != dt.Rows.Count)
            return KPImportZLAUmowy.DataRow2KPImportZLAUmowy(dt.Rows[i]); // zwróć pozycje
        else
          return null;
      } catch {
          // Any exception, such as an unknown column name, also gives null, so null means either
          // no match or a failed search.
          return null;
      }        
    }
    #endregion 

    #region metody IKlasaDziedzinowa
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {return null;}
    public bool I_SprawdzPoprawnosc(string klucz) {return false;}
    public string I_PobierzOpis(string klucz) {return "";}
    public string I_DajKlucz() {return "";}
    #endregion

    #region metody dostepu do BD

    /// <summary>
    /// Same result table as DajWszystko, but only rows of KPImportZLAUmowy that have a KPImportZLA
    /// row with the same Seria and Numer; czyZarejestrowane null applies no registration filter.
    /// </summary>
    public static DataSet DajWszystkoStatusZarejestrowane(DataSet ds, bool? czyZarejestrowane) {
      StringBuilder sb = new StringBuilder();
      sb.Append(@"SELECT     u.Seria, u.Numer, u.Pesel, u.NrUmowy, u.TypUmowy, u.PodstDodat, u.Zakonczona, u.TypAbsencji, u.KodAbsencjiLimit, u.KodAbsSzpitalLimit, u.KodAbsNast, 
                      u.KodAbsSzpitalNast, u.DataRejestracji, u.OperRejestruje, u.Oper, u.DataCzas
                      FROM         KPImportZLAUmowy AS u INNER JOIN
                      KPImportZLA AS a ON a.Seria = u.Seria AND a.Numer = u.Numer");
      // The condition goes into the join itself, so true gives " AND a.Zarejestrowany = 1" and
      // false gives "= 0", and only rows joined to a KPImportZLA row with that flag are returned.
      if (czyZarejestrowane != null) sb.AppendFormat(" AND a.Zarejestrowany = {0}", czyZarejestrowane.Value?1:0);
      KPImportZLAUmowy.baza.PolDajDS_DA(sb.ToString(), "KPImportZLAUmowy", ds);
      // Setting the same four-column key as DajWszystko lets callers use Rows.Find and the search
      // helpers the same way on either result.
      ds.Tables["KPImportZLAUmowy"].PrimaryKey = new DataColumn[] {ds.Tables["KPImportZLAUmowy"].Columns["Seria"]
        , ds.Tables["KPImportZLAUmowy"].Columns["Numer"], ds.Tables["KPImportZLAUmowy"].Columns["Pesel"], ds.Tables["KPImportZLAUmowy"].Columns["NrUmowy"]};
      return ds;
    }
    #endregion
    
  }
}
