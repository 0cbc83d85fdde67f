// Plik wygenerowany automatycznie. Edytuj na własną odpowiedzialność.
using System;
using System.Data;
using System.Data.Common;

using Infra;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Typy;
using Infra.Listy;
using Infra.KP;
using Infra.GarmeTor;

namespace Infra.KP.Dziedzinowa
{
  /// <summary>
  /// Maps one row of table KPSzablonyDokPlac, keyed by SymbolSzablonu, to public fields. Reads and
  /// writes go through the static baza and upr, which every instance shares. SetBaza and
  /// SetUprawnienia must run before any query or write, or these calls have nothing to work with.
  /// </summary>
  [InitDb]
  [InitUpr]
  public class KPSzablonyDokPlac : IKlasaDziedzinowa
  {
    // Atrybuty pochodzące z tabeli:
    public string symbolSzablonu;
    public string nazwaSzablonu;
    public bool? czyDokument;
    public string oper;
    public DateTime? dataCzas;

    // Obiekty bazy danych i uprawnień:
    private static DostepBd baza;
    /// <summary>
    /// upr.Login is written as Oper on insert, update and delete, so upr must be set and its Login
    /// must not be null before Dopisz, Modyfikuj or Usun.
    /// </summary>
    private static Uprawnienia upr;
    
    public static void SetBaza(DostepBd baza1)
    {
      baza = baza1;
    }
    
    public static void SetUprawnienia(Uprawnienia upr1)
    {
      KPSzablonyDokPlac.upr = upr1;
    }
    
    // Tworzenie nowego obiektu:
    public KPSzablonyDokPlac(string symbolSzablonu, string nazwaSzablonu, bool? czyDokument, string oper, DateTime? dataCzas)
    {
      this.symbolSzablonu = symbolSzablonu;
      this.nazwaSzablonu = nazwaSzablonu;
      this.czyDokument = czyDokument;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }
    
    public KPSzablonyDokPlac()
    {
    }

    public static DataSet DajWszystko(DataSet ds)
    {
      // Loads every row into the table KPSzablonyDokPlac of ds. The primary key set next makes
      // SymbolSzablonu unique there and lets callers look rows up with Rows.Find by symbol.
      baza.PolDajDS_DA("select symbolSzablonu, nazwaSzablonu, czyDokument, oper, dataCzas from KPSzablonyDokPlac", "KPSzablonyDokPlac", ds);
      ds.Tables["KPSzablonyDokPlac"].PrimaryKey = new DataColumn[] 
        {ds.Tables["KPSzablonyDokPlac"].Columns["SymbolSzablonu"]};

      return ds;
    }
    
    public static KPSzablonyDokPlac DajObiekt(string symbolSzablonu)
    {
      // A null symbol is sent as DBNull with size 1, because a null string has no Length to read.
      // Every string parameter in this class uses the same pattern.
      DataTable tt = baza.PolDajDT_DA(
        "select symbolSzablonu, nazwaSzablonu, czyDokument, oper, dataCzas from KPSzablonyDokPlac where SymbolSzablonu=@0", 
        symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length);
        
      KPSzablonyDokPlac te = null;
      // Only the first returned row is used; when nothing matches, te stays null and null is
      // returned.
      if (tt.Rows.Count > 0) te = DataRow2KPSzablonyDokPlac(tt.Rows[0]);
      
      return te;
    }

    public static bool CzyIstnieje(string symbolSzablonu)
    {
      // True as soon as count(*) reaches 1, false for 0.
      return baza.PolDajInt("select count(*) from KPSzablonyDokPlac where SymbolSzablonu=@0", symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length) > 0;
    }

    // Dodaje to¿same N1 do bazy danych:
    public bool Dopisz()
    {
      // Oper takes upr.Login and DataCzas the server's GetDate(), so the oper and dataCzas fields
      // of this object are not stored. The arguments run in value, DbType, size triples for @0 to
      // @3 in order.
      baza.PolBezW(
        "insert into KPSzablonyDokPlac(SymbolSzablonu, NazwaSzablonu, CzyDokument, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())",
        symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length, nazwaSzablonu == null ? DBNull.Value : (object) nazwaSzablonu, DbType.AnsiString, nazwaSzablonu == null ? 1 : nazwaSzablonu.Length, czyDokument == null ? DBNull.Value : (object) czyDokument, DbType.Boolean, czyDokument == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);
      return true;
    }

    // Modyfikuje w bazie danych dane na podstawie obiektu aktywnego (this):
    public bool Modyfikuj()
    {
      // The WHERE uses the same symbolSzablonu as the SET, so this rewrites the row under its
      // current key and cannot move it to another symbol. Oper and DataCzas are refreshed as in
      // Dopisz.
      baza.PolBezW(
        "update KPSzablonyDokPlac set SymbolSzablonu=@0, NazwaSzablonu=@1, CzyDokument=@2, Oper=@3, DataCzas=GetDate() where SymbolSzablonu=@4",
        symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length, nazwaSzablonu == null ? DBNull.Value : (object) nazwaSzablonu, DbType.AnsiString, nazwaSzablonu == null ? 1 : nazwaSzablonu.Length, czyDokument == null ? DBNull.Value : (object) czyDokument, DbType.Boolean, czyDokument == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length);
      return true;
    }

    // Usuwa z bazy danych dane dotycz¹ce bie¿¹cego obiektu:
    public bool Usun()
    {
      baza.OtworzPolaczenie();
      // nowaTrans tells whether this call began the transaction. Only then does this method commit
      // or roll back and close the connection; otherwise ending the enclosing transaction is left
      // to its owner.
      bool nowaTrans = baza.OtworzTransakcje();

      // Keeps the object in step with the stamp Modyfikuj writes, though dataCzas here is local
      // time while the row gets the server's GetDate().
      oper = KPSzablonyDokPlac.upr.Login;
      dataCzas = DateTime.Now;
      
      try
      {
        // The row is first stamped with the deleting login and time, then deleted, both inside the
        // same transaction.
        Modyfikuj();
        baza.PolBezW("delete from KPSzablonyDokPlac where SymbolSzablonu=@0 ", symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length);
        if (nowaTrans)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception e)
      {
        if (nowaTrans)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        // After a rollback the exception is passed on, so a failed delete never returns true.
        throw e;
      }

      return true;
    }


    public static KPSzablonyDokPlac DataRow2KPSzablonyDokPlac(DataRow dr)
    {
      try
      {
        KPSzablonyDokPlac kPSzablonyDokPlac = new KPSzablonyDokPlac();

        // Each field has its own try, so a missing column or an unparsable value leaves only that
        // field null while the rest still load.
        try {kPSzablonyDokPlac.symbolSzablonu = dr.IsNull("SymbolSzablonu") ? null : dr["SymbolSzablonu"].ToString();} catch {};
        try {kPSzablonyDokPlac.nazwaSzablonu = dr.IsNull("NazwaSzablonu") ? null : dr["NazwaSzablonu"].ToString();} catch {};
        // bool.Parse reads the cell's text, for example "True" from a bit column. DateTime.Parse
        // below likewise reads the cell's text in the current culture.
        try {kPSzablonyDokPlac.czyDokument = dr.IsNull("CzyDokument") ? (bool?) null : bool.Parse(dr["CzyDokument"].ToString());} catch {};
        try {kPSzablonyDokPlac.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {};
        try {kPSzablonyDokPlac.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString());} catch {};  

        return kPSzablonyDokPlac;
      }
      catch
      {
        return null;
      }
    }
    
    public static int SzukajPozWDT(KPSzablonyDokPlac x, DataTable dt)
    {
      if (x != null)
      {
        int i=0;
        // Linear scan comparing the text of SymbolSzablonu. If no row matches, i ends at
        // Rows.Count and -1 is returned, the same result as for a null x.
        for (i=0; i<dt.Rows.Count; i++) if (dt.Rows[i]["SymbolSzablonu"].ToString() == x.symbolSzablonu.ToString())  break;

        if (i!=dt.Rows.Count) return i;
        else return -1;
      }

      return -1;
    }

    public static KPSzablonyDokPlac SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i=0;
        // Any column can be matched by its text. A DBNull cell gives "", so wartKolumny "" finds
        // the first null cell. An unknown column name throws, which is caught and turned into
        // null.
        for (i=0; i<dt.Rows.Count; i++) if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;

        if (i==dt.Rows.Count) return null;
        else return DataRow2KPSzablonyDokPlac(dt.Rows[i]);
      }
      catch
      {
        return null;
      }
    }

    // Interfejs dla ReferencjaPK
    
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
      // These ReferencjaPK members return fixed values whatever the key: no object, false, and
      // empty strings.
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
  }
}
