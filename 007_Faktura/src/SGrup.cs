/*
 * Maps rows of the SGrup table to objects of this class and back. A single static DostepBd, set
 * through SetBaza, serves every query, so it must be set before any read or write. Reads either
 * fill a DataSet with the whole table or fetch one row by its SyGrup key and turn it into an
 * object through DataRow2SGrup. Writes insert, update or delete the row whose key equals the
 * object's syGrup, passing each field as a positional parameter with a type and a size. Helper
 * methods search a DataTable that is already loaded in memory.
 */
using System;
using System.Data;
using Infra;
using Infra.Bazy;
using Infra.Standardy;

namespace Faktura {
  /// <summary>
  /// Each object mirrors one row. syGrup is the key used by every lookup, update and delete, so
  /// changing it on an object points those calls at a different row.
  /// </summary>
  public class SGrup: IKlasaDziedzinowa {
    #region Fields
    public string syGrup;
    public string naGrup;
    /// <summary>
    /// The nullable fields stand for nullable columns: a null value is written as DBNull, and a
    /// database NULL reads back as null.
    /// </summary>
    public decimal? numeric_3;
    public decimal? numeric_4;
    public decimal? numeric_5;
    public string date_6;
    public string date_7;
    public string date_8;
    public bool? logical_9;
    public bool? logical_10;
    public bool? logical_11;
    public char? alpha_12;
    public char? alpha_13;
    public char? alpha_14;
    public string alpha_15;
    public string alpha_16;
    public string alpha_17;
    public string alpha_18;
    public string alpha_19;
    public string alpha_20;
    public string alpha_21;
    public string alpha_22;
    public string alpha_23;
    public string alpha_24;
    #endregion
    #region Baza
    /// <summary>
    /// Shared by all instances and static methods. While it is null, every database call here
    /// throws NullReferenceException.
    /// </summary>
    private static DostepBd baza;
    public static void SetBaza(DostepBd baza1){baza=baza1;}
    #endregion
    #region Constructors
    /// <summary>
    /// Assigns each argument to the field of the same name, nulls included, so a null argument
    /// becomes a NULL column on Dopisz or Modyfikuj.
    /// </summary>
    public SGrup(string syGrup, string naGrup, decimal? numeric_3, decimal? numeric_4, decimal? numeric_5, string date_6, string date_7, string date_8, bool? logical_9, bool? logical_10, bool? logical_11, char? alpha_12, char? alpha_13, char? alpha_14, string alpha_15, string alpha_16, string alpha_17, string alpha_18, string alpha_19, string alpha_20, string alpha_21, string alpha_22, string alpha_23, string alpha_24) {
      this.syGrup = syGrup;
      this.naGrup = naGrup;
      this.numeric_3 = numeric_3;
      this.numeric_4 = numeric_4;
      this.numeric_5 = numeric_5;
      this.date_6 = date_6;
      this.date_7 = date_7;
      this.date_8 = date_8;
      this.logical_9 = logical_9;
      this.logical_10 = logical_10;
      this.logical_11 = logical_11;
      this.alpha_12 = alpha_12;
      this.alpha_13 = alpha_13;
      this.alpha_14 = alpha_14;
      this.alpha_15 = alpha_15;
      this.alpha_16 = alpha_16;
      this.alpha_17 = alpha_17;
      this.alpha_18 = alpha_18;
      this.alpha_19 = alpha_19;
      this.alpha_20 = alpha_20;
      this.alpha_21 = alpha_21;
      this.alpha_22 = alpha_22;
      this.alpha_23 = alpha_23;
      this.alpha_24 = alpha_24;

}
    /// <summary>
    /// Starts every field at an empty or zero value instead of null. An unchanged new object
    /// therefore inserts empty strings, 0, false and '\0' rather than NULLs. DataRow2SGrup also
    /// falls back on these values when a conversion fails.
    /// </summary>
    public SGrup() {
     syGrup="";
     naGrup="";
     numeric_3=0;
     numeric_4=0;
     numeric_5=0;
     date_6="";
     date_7="";
     date_8="";
     logical_9=false;
     logical_10=false;
     logical_11=false;
     alpha_12='\0';
     alpha_13='\0';
     alpha_14='\0';
     alpha_15="";
     alpha_16="";
     alpha_17="";
     alpha_18="";
     alpha_19="";
     alpha_20="";
     alpha_21="";
     alpha_22="";
     alpha_23="";
     alpha_24="";

     }
    #endregion
    #region Public statics
    /// <summary>
    /// Loads the full table into the given DataSet under the table name SGrup and returns that same
    /// DataSet.
    /// </summary>
    public static DataSet DajWszystko(System.Data.DataSet ds) {
      string sql ="select syGrup, naGrup, numeric_3, numeric_4, numeric_5, date_6, date_7, date_8, logical_9, logical_10, logical_11, alpha_12, alpha_13, alpha_14, alpha_15, alpha_16, alpha_17, alpha_18, alpha_19, alpha_20, alpha_21, alpha_22, alpha_23, alpha_24 from SGrup";
      baza.PolDajDS_DA(sql, "SGrup", ds);
    // Makes SyGrup the primary key so rows can be found with Rows.Find. The name differs only in
    // case from the selected syGrup column, and DataColumnCollection resolves that
    // case-insensitively. Duplicate keys in the loaded rows would make this assignment throw.
    ds.Tables["SGrup"].PrimaryKey=new DataColumn[] {ds.Tables["SGrup"].Columns["SyGrup"]};
    return ds;
    }
    public static SGrup DajObiekt(string syGrup)
    {
      string sql="select syGrup, naGrup, numeric_3, numeric_4, numeric_5, date_6, date_7, date_8, logical_9, logical_10, logical_11, alpha_12, alpha_13, alpha_14, alpha_15, alpha_16, alpha_17, alpha_18, alpha_19, alpha_20, alpha_21, alpha_22, alpha_23, alpha_24 from SGrup where SyGrup=@0";
      // The parameter size is the key's length, or 1 for a null key sent as DBNull; for "AB" the
      // size is 2. An = comparison with NULL matches no row, so a null key yields null.
      DataTable dt=baza.PolDajDT_DA(sql, (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup==null ? 1 : syGrup.Length);
      SGrup ox=null;
      // Only the first row is used; with no rows the method returns null.
      if (dt.Rows.Count>0) ox=DataRow2SGrup(dt.Rows[0]);
      return ox;
    }
    public static bool CzyIstnieje(string syGrup)
    {
      string sql="select count(*) from SGrup where SyGrup=@0";
      // True when at least one row has the key. For a missing key the count is 0, which gives
      // false.
      return baza.PolDajInt(sql, (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup==null ? 1 : syGrup.Length) > 0;
    }
    #endregion
    #region Operacje
    public bool Dopisz()
    {
      // Parameters @0 to @23 are bound by position, so the value, type and size triples in the
      // call must stay in the same order as this column list.
      string sql="insert into SGrup(SyGrup, NaGrup, Numeric_3, Numeric_4, Numeric_5, Date_6, Date_7, Date_8, Logical_9, Logical_10, Logical_11, Alpha_12, Alpha_13, Alpha_14, Alpha_15, Alpha_16, Alpha_17, Alpha_18, Alpha_19, Alpha_20, Alpha_21, Alpha_22, Alpha_23, Alpha_24) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23)";
      // Strings pass their own length as the size. Decimals are wrapped in Paczka with 18 and 2
      // and a fixed size of 5. Bool and char fields pass size 1 on either branch. Any failure in
      // PolBezW propagates, and every path that gets past it returns true.
      baza.PolBezW(sql, (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup==null ? 1 : syGrup.Length, (object)naGrup ?? DBNull.Value, DbType.AnsiString, naGrup==null ? 1 : naGrup.Length, new Paczka(numeric_3==null ? DBNull.Value : (object)numeric_3, 18, 2), DbType.Decimal, 5, new Paczka(numeric_4==null ? DBNull.Value : (object)numeric_4, 18, 2), DbType.Decimal, 5, new Paczka(numeric_5==null ? DBNull.Value : (object)numeric_5, 18, 2), DbType.Decimal, 5, (object)date_6 ?? DBNull.Value, DbType.AnsiString, date_6==null ? 1 : date_6.Length, (object)date_7 ?? DBNull.Value, DbType.AnsiString, date_7==null ? 1 : date_7.Length, (object)date_8 ?? DBNull.Value, DbType.AnsiString, date_8==null ? 1 : date_8.Length, logical_9==null ? DBNull.Value : (object)logical_9, DbType.Boolean, logical_9==null ? 1 : 1, logical_10==null ? DBNull.Value : (object)logical_10, DbType.Boolean, logical_10==null ? 1 : 1, logical_11==null ? DBNull.Value : (object)logical_11, DbType.Boolean, logical_11==null ? 1 : 1, alpha_12==null ? DBNull.Value : (object)alpha_12, DbType.StringFixedLength, alpha_12==null ? 1 : 1, alpha_13==null ? DBNull.Value : (object)alpha_13, DbType.StringFixedLength, alpha_13==null ? 1 : 1, alpha_14==null ? DBNull.Value : (object)alpha_14, DbType.StringFixedLength, alpha_14==null ? 1 : 1, (object)alpha_15 ?? DBNull.Value, DbType.AnsiString, alpha_15==null ? 1 : alpha_15.Length, (object)alpha_16 ?? DBNull.Value, DbType.AnsiString, alpha_16==null ? 1 : alpha_16.Length, (object)alpha_17 ?? DBNull.Value, DbType.AnsiString, alpha_17==null ? 1 : alpha_17.Length, (object)alpha_18 ?? DBNull.Value, DbType.AnsiString, alpha_18==null ? 1 : alpha_18.Length, (object)alpha_19 ?? DBNull.Value, DbType.AnsiString, alpha_19==null ? 1 : alpha_19.Length, (object)alpha_20 ?? DBNull.Value, DbType.AnsiString, alpha_20==null ? 1 : alpha_20.Length, (object)alpha_21 ?? DBNull.Value, DbType.AnsiString, alpha_21==null ? 1 : alpha_21.Length, (object)alpha_22 ?? DBNull.Value, DbType.AnsiString, alpha_22==null ? 1 : alpha_22.Length, (object)alpha_23 ?? DBNull.Value, DbType.AnsiString, alpha_23==null ? 1 : alpha_23.Length, (object)alpha_24 ?? DBNull.Value, DbType.AnsiString, alpha_24==null ? 1 : alpha_24.Length);
      return true;
    }
    public bool Modyfikuj()
    {
      // The key is set to itself and is also used in the where clause as @24. This rewrites all
      // other columns of the row that has the object's current key, and it cannot rename a row.
      string sql="update SGrup set SyGrup=@0, NaGrup=@1, Numeric_3=@2, Numeric_4=@3, Numeric_5=@4, Date_6=@5, Date_7=@6, Date_8=@7, Logical_9=@8, Logical_10=@9, Logical_11=@10, Alpha_12=@11, Alpha_13=@12, Alpha_14=@13, Alpha_15=@14, Alpha_16=@15, Alpha_17=@16, Alpha_18=@17, Alpha_19=@18, Alpha_20=@19, Alpha_21=@20, Alpha_22=@21, Alpha_23=@22, Alpha_24=@23 where SyGrup=@24";
      // The triples follow the same order as in Dopisz, with the key appended once more for @24.
      baza.PolBezW(sql, (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup==null ? 1 : syGrup.Length, (object)naGrup ?? DBNull.Value, DbType.AnsiString, naGrup==null ? 1 : naGrup.Length, new Paczka(numeric_3==null ? DBNull.Value : (object)numeric_3, 18, 2), DbType.Decimal, 5, new Paczka(numeric_4==null ? DBNull.Value : (object)numeric_4, 18, 2), DbType.Decimal, 5, new Paczka(numeric_5==null ? DBNull.Value : (object)numeric_5, 18, 2), DbType.Decimal, 5, (object)date_6 ?? DBNull.Value, DbType.AnsiString, date_6==null ? 1 : date_6.Length, (object)date_7 ?? DBNull.Value, DbType.AnsiString, date_7==null ? 1 : date_7.Length, (object)date_8 ?? DBNull.Value, DbType.AnsiString, date_8==null ? 1 : date_8.Length, logical_9==null ? DBNull.Value : (object)logical_9, DbType.Boolean, logical_9==null ? 1 : 1, logical_10==null ? DBNull.Value : (object)logical_10, DbType.Boolean, logical_10==null ? 1 : 1, logical_11==null ? DBNull.Value : (object)logical_11, DbType.Boolean, logical_11==null ? 1 : 1, alpha_12==null ? DBNull.Value : (object)alpha_12, DbType.StringFixedLength, alpha_12==null ? 1 : 1, alpha_13==null ? DBNull.Value : (object)alpha_13, DbType.StringFixedLength, alpha_13==null ? 1 : 1, alpha_14==null ? DBNull.Value : (object)alpha_14, DbType.StringFixedLength, alpha_14==null ? 1 : 1, (object)alpha_15 ?? DBNull.Value, DbType.AnsiString, alpha_15==null ? 1 : alpha_15.Length, (object)alpha_16 ?? DBNull.Value, DbType.AnsiString, alpha_16==null ? 1 : alpha_16.Length, (object)alpha_17 ?? DBNull.Value, DbType.AnsiString, alpha_17==null ? 1 : alpha_17.Length, (object)alpha_18 ?? DBNull.Value, DbType.AnsiString, alpha_18==null ? 1 : alpha_18.Length, (object)alpha_19 ?? DBNull.Value, DbType.AnsiString, alpha_19==null ? 1 : alpha_19.Length, (object)alpha_20 ?? DBNull.Value, DbType.AnsiString, alpha_20==null ? 1 : alpha_20.Length, (object)alpha_21 ?? DBNull.Value, DbType.AnsiString, alpha_21==null ? 1 : alpha_21.Length, (object)alpha_22 ?? DBNull.Value, DbType.AnsiString, alpha_22==null ? 1 : alpha_22.Length, (object)alpha_23 ?? DBNull.Value, DbType.AnsiString, alpha_23==null ? 1 : alpha_23.Length, (object)alpha_24 ?? DBNull.Value, DbType.AnsiString, alpha_24==null ? 1 : alpha_24.Length, (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup==null ? 1 : syGrup.Length);
      return true;
    }
    public bool Usun ()
    {
      // Opens the connection and a transaction so that the update and the delete below succeed or
      // fail together.
      baza.OtworzPolaczenie ();
      // This method commits or rolls back and closes the connection only when OtworzTransakcje
      // returned true. When it returned false, this method neither ends the transaction nor closes
      // the connection.
      bool bylaT = baza.OtworzTransakcje ();
      try {
        // Writes the object's current field values to the row just before that row is deleted,
        // inside the same transaction.
        Modyfikuj ();
        string sql="delete from SGrup where SyGrup=@0 ";
        baza.PolBezW(sql, (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup==null ? 1 : syGrup.Length);
        if (bylaT) {
          baza.ZamknijTransakcje (true);
          baza.ZamknijPolaczenie ();
        }
      }
      catch(Exception wyj) {
      if (bylaT) {
        baza.ZamknijTransakcje (false);
        baza.ZamknijPolaczenie ();
      }
        // Rethrows after the rollback so the caller still sees the failure; the stack trace then
        // starts from this line.
        throw wyj;
      }
      return true;
    }
    /// <summary>
    /// Builds a default object, then overwrites each field from its column, each inside its own
    /// try. A missing column or a value that fails to convert leaves that field at its constructor
    /// default instead of aborting the whole row. A database NULL becomes null.
    /// </summary>
    public static SGrup DataRow2SGrup(System.Data.DataRow dr) {
        try {
          SGrup x= new SGrup();
          try{x.syGrup=dr.IsNull("SyGrup") ? null : dr["SyGrup"].ToString();}catch{}
          try{x.naGrup=dr.IsNull("NaGrup") ? null : dr["NaGrup"].ToString();}catch{}
          // Converts through the current-culture string form. A decimal column round-trips because
          // ToString and Parse use the same culture.
          try{x.numeric_3=dr.IsNull("Numeric_3") ? (decimal?)null : decimal.Parse(dr["Numeric_3"].ToString());}catch{}
          try{x.numeric_4=dr.IsNull("Numeric_4") ? (decimal?)null : decimal.Parse(dr["Numeric_4"].ToString());}catch{}
          try{x.numeric_5=dr.IsNull("Numeric_5") ? (decimal?)null : decimal.Parse(dr["Numeric_5"].ToString());}catch{}
          try{x.date_6=dr.IsNull("Date_6") ? null : dr["Date_6"].ToString();}catch{}
          try{x.date_7=dr.IsNull("Date_7") ? null : dr["Date_7"].ToString();}catch{}
          try{x.date_8=dr.IsNull("Date_8") ? null : dr["Date_8"].ToString();}catch{}
          // bool.Parse accepts only text such as True or False. A value that reads as 1 throws,
          // and the field stays false.
          try{x.logical_9=dr.IsNull("Logical_9") ? (bool?)null : bool.Parse(dr["Logical_9"].ToString());}catch{}
          try{x.logical_10=dr.IsNull("Logical_10") ? (bool?)null : bool.Parse(dr["Logical_10"].ToString());}catch{}
          try{x.logical_11=dr.IsNull("Logical_11") ? (bool?)null : bool.Parse(dr["Logical_11"].ToString());}catch{}
          // Keeps only the first character. An empty string throws on [0] and leaves the field at
          // '\0'.
          try{x.alpha_12=dr.IsNull("Alpha_12") ? (char?)null : dr["Alpha_12"].ToString()[0];}catch{}
          try{x.alpha_13=dr.IsNull("Alpha_13") ? (char?)null : dr["Alpha_13"].ToString()[0];}catch{}
          try{x.alpha_14=dr.IsNull("Alpha_14") ? (char?)null : dr["Alpha_14"].ToString()[0];}catch{}
          try{x.alpha_15=dr.IsNull("Alpha_15") ? null : dr["Alpha_15"].ToString();}catch{}
          try{x.alpha_16=dr.IsNull("Alpha_16") ? null : dr["Alpha_16"].ToString();}catch{}
          try{x.alpha_17=dr.IsNull("Alpha_17") ? null : dr["Alpha_17"].ToString();}catch{}
          try{x.alpha_18=dr.IsNull("Alpha_18") ? null : dr["Alpha_18"].ToString();}catch{}
          try{x.alpha_19=dr.IsNull("Alpha_19") ? null : dr["Alpha_19"].ToString();}catch{}
          try{x.alpha_20=dr.IsNull("Alpha_20") ? null : dr["Alpha_20"].ToString();}catch{}
          try{x.alpha_21=dr.IsNull("Alpha_21") ? null : dr["Alpha_21"].ToString();}catch{}
          try{x.alpha_22=dr.IsNull("Alpha_22") ? null : dr["Alpha_22"].ToString();}catch{}
          try{x.alpha_23=dr.IsNull("Alpha_23") ? null : dr["Alpha_23"].ToString();}catch{}
          try{x.alpha_24=dr.IsNull("Alpha_24") ? null : dr["Alpha_24"].ToString();}catch{}
          return x;
        } catch { return null; }
    }
    
    /// <summary>
    /// Scans the rows in order, comparing the text of the SyGrup column with x.syGrup. It returns
    /// the first matching index, or -1 when x is null or nothing matches. For rows with keys A, B,
    /// C and x.syGrup B, the result is 1.
    /// </summary>
    public static int SzukajPozWDT(SGrup x, DataTable dt) {
        if (x != null) {
            int i = 0;
            while (i < dt.Rows.Count && dt.Rows[i]["SyGrup"].ToString() != x.syGrup.ToString()) ++ i;
            if (i != dt.Rows.Count) return i;
            else return -1;
        } else return -1;
    }
    /// <summary>
    /// Works like SzukajPozWDT but matches any named column by exact, case-sensitive text and
    /// returns the converted object instead of an index. A missing column or any other exception
    /// gives null, the same result as no match.
    /// </summary>
    public static SGrup SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
      try {
        int i = 0;
        while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) ++ i;
        if (i == dt.Rows.Count) return null;
        return SGrup.DataRow2SGrup(dt.Rows[i]);
      } catch {
        return null;
      }
    }
    /// <summary>
    /// These IKlasaDziedzinowa members return fixed values whatever key is given: no object, false,
    /// and empty strings.
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
      return null;      
    }
    public bool I_SprawdzPoprawnosc( string klucz) {
      return false;      
    }
    public string I_PobierzOpis(string klucz) {
      return "";      
    }
    public string I_DajKlucz() {
      return "";      
    }
    #endregion
  }
}
