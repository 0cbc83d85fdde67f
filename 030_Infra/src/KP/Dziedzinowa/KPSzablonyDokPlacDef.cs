// Plik wygenerowany automatycznie. Edytuj na własną odpowiedzialność.
using System;
using System.Text;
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
  /// Maps one row of KPSzablonyDokPlacDef, keyed by the pair SymbolSzablonu and KodSkl, so one
  /// template symbol can own many KodSkl rows. The static baza and upr are shared by all instances
  /// and must be set through SetBaza and SetUprawnienia first.
  /// </summary>
  [InitDb]
  [InitUpr]
  public class KPSzablonyDokPlacDef : IKlasaDziedzinowa
  {
    // Atrybuty pochodzące z tabeli:
    public string symbolSzablonu;
    public string kodSkl;
    public string oper;
    public DateTime? dataCzas;

    // Obiekty bazy danych i uprawnień:
    private static DostepBd baza;
    /// <summary>
    /// upr.Login becomes Oper on every insert, update and delete, so it must be set and must not be
    /// null.
    /// </summary>
    private static Uprawnienia upr;
    
    public static void SetBaza(DostepBd baza1)
    {
      baza = baza1;
    }
    
    public static void SetUprawnienia(Uprawnienia upr1)
    {
      KPSzablonyDokPlacDef.upr = upr1;
    }
    
    // Tworzenie nowego obiektu:
    public KPSzablonyDokPlacDef(string symbolSzablonu, string kodSkl, string oper, DateTime? dataCzas)
    {
      this.symbolSzablonu = symbolSzablonu;
      this.kodSkl = kodSkl;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }
    
    public KPSzablonyDokPlacDef()
    {
    }

    public static DataSet DajWszystko(DataSet ds)
    {
      baza.PolDajDS_DA("select symbolSzablonu, kodSkl, oper, dataCzas from KPSzablonyDokPlacDef", "KPSzablonyDokPlacDef", ds);
      // The two-column primary key makes the pair unique in ds. Rows.Find then needs both values
      // in key order, symbol first, for example new object[] { symbol, kod }.
      ds.Tables["KPSzablonyDokPlacDef"].PrimaryKey = new DataColumn[] 
        {ds.Tables["KPSzablonyDokPlacDef"].Columns["SymbolSzablonu"], ds.Tables["KPSzablonyDokPlacDef"].Columns["KodSkl"]};

      return ds;
    }
    
    public static KPSzablonyDokPlacDef DajObiekt(string symbolSzablonu, string kodSkl)
    {
      // Both key parts must match. A null part is sent as DBNull with size 1, since a null string
      // has no Length.
      DataTable tt = baza.PolDajDT_DA(
        "select symbolSzablonu, kodSkl, oper, dataCzas from KPSzablonyDokPlacDef where SymbolSzablonu=@0 AND KodSkl=@1", 
        symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length, kodSkl == null ? DBNull.Value : (object) kodSkl, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length);
        
      KPSzablonyDokPlacDef te = null;
      // Only the first row is used; when no pair matches, null is returned.
      if (tt.Rows.Count > 0) te = DataRow2KPSzablonyDokPlacDef(tt.Rows[0]);
      
      return te;
    }

    public static bool CzyIstnieje(string symbolSzablonu, string kodSkl)
    {
      return baza.PolDajInt("select count(*) from KPSzablonyDokPlacDef where SymbolSzablonu=@0 AND KodSkl=@1", symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length, kodSkl == null ? DBNull.Value : (object) kodSkl, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length) > 0;
    }

    // Dodaje to¿same N1 do bazy danych:
    public bool Dopisz()
    {
      // Only the key pair is inserted from the fields. Oper comes from upr.Login and DataCzas from
      // the server clock, not from oper and dataCzas.
      baza.PolBezW(
        "insert into KPSzablonyDokPlacDef(SymbolSzablonu, KodSkl, Oper, DataCzas) values (@0, @1, @2, GetDate())",
        symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length, kodSkl == null ? DBNull.Value : (object) kodSkl, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
      return true;
    }

    // Modyfikuje w bazie danych dane na podstawie obiektu aktywnego (this):
    public bool Modyfikuj()
    {
      // @0 and @1 set the same pair that @3 and @4 match, so only Oper and DataCzas really change.
      // Moving a row to another key takes a delete and an insert.
      baza.PolBezW(
        "update KPSzablonyDokPlacDef set SymbolSzablonu=@0, KodSkl=@1, Oper=@2, DataCzas=GetDate() where SymbolSzablonu=@3 and KodSkl=@4",
        symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length, kodSkl == null ? DBNull.Value : (object) kodSkl, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length, upr.Login, DbType.AnsiString, upr.Login.Length, symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length, kodSkl == null ? DBNull.Value : (object) kodSkl, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length);
      return true;
    }

    // Usuwa z bazy danych dane dotycz¹ce bie¿¹cego obiektu:
    public bool Usun()
    {
      baza.OtworzPolaczenie();
      // The transaction is ended and the connection closed only when this call began the
      // transaction, as nowaTrans reports.
      bool nowaTrans = baza.OtworzTransakcje();

      oper = KPSzablonyDokPlacDef.upr.Login;
      dataCzas = DateTime.Now;
      
      try
      {
        // The stamp from Modyfikuj and the delete that follows run in the same transaction.
        Modyfikuj();
        baza.PolBezW("delete from KPSzablonyDokPlacDef where SymbolSzablonu=@0 and KodSkl=@1 ", symbolSzablonu == null ? DBNull.Value : (object) symbolSzablonu, DbType.AnsiString, symbolSzablonu == null ? 1 : symbolSzablonu.Length, kodSkl == null ? DBNull.Value : (object) kodSkl, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length);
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
        // After a rollback the exception is rethrown to the caller.
        throw e;
      }

      return true;
    }


    public static KPSzablonyDokPlacDef DataRow2KPSzablonyDokPlacDef(DataRow dr)
    {
      try
      {
        KPSzablonyDokPlacDef kPSzablonyDokPlacDef = new KPSzablonyDokPlacDef();

        // Each field is read in its own try, so one bad or missing column leaves only that field
        // null.
        try {kPSzablonyDokPlacDef.symbolSzablonu = dr.IsNull("SymbolSzablonu") ? null : dr["SymbolSzablonu"].ToString();} catch {};
        try {kPSzablonyDokPlacDef.kodSkl = dr.IsNull("KodSkl") ? null : dr["KodSkl"].ToString();} catch {};
        try {kPSzablonyDokPlacDef.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {};
        try {kPSzablonyDokPlacDef.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString());} catch {};  

        return kPSzablonyDokPlacDef;
      }
      catch
      {
        return null;
      }
    }
    
    public static int SzukajPozWDT(KPSzablonyDokPlacDef x, DataTable dt)
    {
      if (x != null)
      {
        int i=0;
        // A row is found only when both key columns match as text; -1 means no match or a null x.
        for (i=0; i<dt.Rows.Count; i++) if (dt.Rows[i]["SymbolSzablonu"].ToString() == x.symbolSzablonu.ToString() && dt.Rows[i]["KodSkl"].ToString() == x.kodSkl.ToString())  break;

        if (i!=dt.Rows.Count) return i;
        else return -1;
      }

      return -1;
    }

    public static KPSzablonyDokPlacDef SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i=0;
        // Matches the text of any named column. A DBNull cell reads as "", and an unknown column
        // name throws, which is caught as null.
        for (i=0; i<dt.Rows.Count; i++) if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;

        if (i==dt.Rows.Count) return null;
        else return DataRow2KPSzablonyDokPlacDef(dt.Rows[i]);
      }
      catch
      {
        return null;
      }
    }

    // Interfejs dla ReferencjaPK
    
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
      // These ReferencjaPK members return fixed values whatever the key: null, false and empty
      // strings.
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
    
    /////////////////////////////////////
    // Dalsza czêœæ - pozosta³e metody //
    /////////////////////////////////////
    
    public static void DajWszystkoMod(DataSet ds)
    {
      // The inner join with XSlSkPl adds the component's short name as XSlSkPlNazwaSkr, and drops
      // any row whose KodSkl has no match in XSlSkPl. Unlike DajWszystko, no primary key is set,
      // though the rows go into the same table name, KPSzablonyDokPlacDef.
      string sql = 
@"SELECT	Szablon.SymbolSzablonu, Szablon.KodSkl, Szablon.Oper, Szablon.DataCzas, SkPl.NazwaSkr XSlSkPlNazwaSkr
FROM	KPSzablonyDokPlacDef Szablon
INNER JOIN XSlSkPl SkPl
	ON	Szablon.KodSkl = SkPl.KodSkl";
      
      baza.PolDajDS_DA(sql, "KPSzablonyDokPlacDef", ds);
    }
    
    public static void UsunSkladnikiSzablonu(string symbolSzablonu)
    {
      string sql = 
@"DELETE    FROM    KPSzablonyDokPlacDef
WHERE   SymbolSzablonu = @0";
          
      // Removes every component row of the template at once, whatever its KodSkl. The symbol is
      // passed without the DBNull mapping, so it must not be null, because its Length is read.
      baza.PolBezW(sql,         symbolSzablonu, DbType.AnsiString, symbolSzablonu.Length);
    }

    
    public static KodOpis[] DajSkladnikiSzablonu(string symbolSzablonu)
    {
      string sql = 
@"SELECT	Def.KodSkl, SkPl.NazwaSkr
FROM	KPSzablonyDokPlacDef Def
INNER JOIN XSlSkPl SkPl
	ON	Def.KodSkl = SkPl.KodSkl
WHERE	Def.SymbolSzablonu = @0";
          
      System.Collections.Generic.List<KodOpis> lista = new System.Collections.Generic.List<KodOpis>();
      // symbolSzablonu must not be null here either. Each reader row becomes a KodOpis of code and
      // short name, in the order the reader returns them. The using block disposes the reader even
      // if reading fails.
      using (IDataReader dr = baza.PolDajDataReader(sql, symbolSzablonu, DbType.AnsiString, symbolSzablonu.Length))
      {
        while (dr.Read())
        {
          lista.Add(new KodOpis(dr.GetString(0), dr.GetString(1)));
        }
      }
      
      // A template with no components, or whose codes are all absent from XSlSkPl, yields an empty
      // array rather than null.
      return lista.ToArray();
    }
  }
}
