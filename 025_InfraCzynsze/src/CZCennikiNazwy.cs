/*
 * Maps rows of the CZCennikiNazwy table to objects and back. Static methods read the whole table
 * into a DataSet, one row by number, whether a number exists and the highest number, while
 * instance methods insert, update and delete the row for their own number. All database work goes
 * through the static DostepBd given to SetBaza, and writes stamp the operator from the static
 * Uprawnienia given to SetUprawnienia, so both must be set before any call. DataRow2CZCennikiNazwy
 * turns rows into objects, and the I_ methods reach the same lookups through a numeric string key.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

using Infra.Formy;
using Infra.Reguly;
using Infra.Standardy;

namespace Infra.Czynsze
{
  [InitDb]
  [InitUpr]
  public class CZCennikiNazwy : Infra.Standardy.IKlasaDziedzinowa
  {
    public int? nrCennika;
    public string nazwaCennika;
    public char? jakLiczycVat;
    public string oper;
    public DateTime? dataCzas;

    /// <summary>
    /// Shared by every instance and static method; null until SetBaza is called.
    /// </summary>
    private static DostepBd baza;
    /// <summary>
    /// Supplies Login, which every write stores in the Oper column in place of the oper field.
    /// </summary>
    private static Uprawnienia upr;

    public static void SetBaza(DostepBd baza1)
    {
      baza = baza1;
    }

    public static void SetUprawnienia(Uprawnienia upr1)
    {
      upr = upr1;
    }

    public CZCennikiNazwy(int? nrCennika, string nazwaCennika, char? jakLiczycVat, string oper, DateTime? dataCzas)
    {
      this.nrCennika = nrCennika;
      this.nazwaCennika = nazwaCennika;
      this.jakLiczycVat = jakLiczycVat;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }

    public CZCennikiNazwy()
    {
    }

  
    /// <summary>
    /// Fills table "CZCennikiNazwy" in the given DataSet and makes NrCennika its primary key, so
    /// rows can be found with Rows.Find; the same DataSet is returned.
    /// </summary>
    public static DataSet DajWszystko(DataSet ds)
    {
      baza.PolDajDS_DA(
         "select nrCennika, nazwaCennika, jakLiczycVat, oper, dataCzas " +
         "from CZCennikiNazwy", "CZCennikiNazwy", ds);
      ds.Tables["CZCennikiNazwy"].PrimaryKey =
        new DataColumn[1] { ds.Tables["CZCennikiNazwy"].Columns["NrCennika"] };
      return ds;
    }

    /// <summary>
    /// Parameters go to the database as triples of value, DbType and size: a null number is sent as
    /// DBNull with size 1, otherwise as Int16 with size 2. Returns the first matching row as an
    /// object, or null when there is none.
    /// </summary>
    public static CZCennikiNazwy DajObiekt(int? nrCennika)
    {
      DataTable dt = baza.PolDajDT_DA(
        "select nrCennika, nazwaCennika, jakLiczycVat, oper, dataCzas " +
        "from CZCennikiNazwy " +
        "where NrCennika=@0", 
        (nrCennika == null ? (object) DBNull.Value : (object) nrCennika), DbType.Int16, (nrCennika == null ? 1 : 2)
      );
      CZCennikiNazwy x = null;
      if (dt.Rows.Count > 0)
        x = DataRow2CZCennikiNazwy(dt.Rows[0]);
      return x;
    }

    public static bool CzyIstnieje(int? nrCennika)
    {
      return (baza.PolDajInt(
        "select count(*) " +
        "from CZCennikiNazwy " +
        "where NrCennika=@0", 
        (nrCennika == null ? (object) DBNull.Value : (object) nrCennika), DbType.Int16, (nrCennika == null ? 1 : 2)
      ) > 0);
    }

    /// <summary>
    /// DataCzas comes from the server's GetDate(), so the dataCzas field is not written; the name's
    /// size is its own length. Returns true on every path that reaches the end.
    /// </summary>
    public bool Dopisz()
    {
      baza.PolBezW(
        "insert into CZCennikiNazwy(NrCennika, NazwaCennika, JakLiczycVat, Oper, DataCzas) " +
        "values (@0, @1, @2, @3, GetDate())", 
          (nrCennika == null ? (object) DBNull.Value : (object) nrCennika), DbType.Int16, (nrCennika == null ? 1 : 2), 
          (nazwaCennika == null ? (object) DBNull.Value : (object) nazwaCennika), DbType.AnsiString, (nazwaCennika == null ? 1 : nazwaCennika.Length),
          (jakLiczycVat == null ? (object) DBNull.Value : (object) jakLiczycVat), DbType.StringFixedLength, (jakLiczycVat == null ? 1 : 1),
          upr.Login, DbType.AnsiString, upr.Login.Length
      );
      return true;
    }

    /// <summary>
    /// The WHERE clause uses the same nrCennika that is written, so this cannot renumber a row;
    /// only name, VAT mode, operator and time change.
    /// </summary>
    public bool Modyfikuj()
    {
      baza.PolBezW(
        "update CZCennikiNazwy " +
        "set NrCennika=@0, NazwaCennika=@1, JakLiczycVat=@2, Oper=@3, DataCzas=GetDate() " +
        "where NrCennika=@4", 
          (nrCennika == null ? (object) DBNull.Value : (object) nrCennika), DbType.Int16, (nrCennika == null ? 1 : 2), 
          (nazwaCennika == null ? (object) DBNull.Value : (object) nazwaCennika), DbType.AnsiString, (nazwaCennika == null ? 1 : nazwaCennika.Length),
          (jakLiczycVat == null ? (object) DBNull.Value : (object) jakLiczycVat), DbType.StringFixedLength, (jakLiczycVat == null ? 1 : 1),
          upr.Login, DbType.AnsiString, upr.Login.Length,
          (nrCennika == null ? (object) DBNull.Value : (object) nrCennika), DbType.Int16, (nrCennika == null ? 1 : 2)
      );
      return true;
    }

    /// <summary>
    /// First rewrites the row with the current login and server time, then deletes it, both in one
    /// transaction when OtworzTransakcje returns true. When it returns false, nothing is committed
    /// or closed here, leaving that to whoever opened the transaction.
    /// </summary>
    public bool Usun()
    {
      baza.OtworzPolaczenie();
      bool czyTransakcja = baza.OtworzTransakcje();

      // These assignments only update the object; Modyfikuj takes the operator from upr.Login and
      // the time from GetDate() itself.
      oper = upr.Login;
      dataCzas = DateTime.Now;

      try
      {
      
        Modyfikuj();
        baza.PolBezW(
          "delete from CZCennikiNazwy " +
          "where NrCennika=@0 ", 
          (nrCennika == null ? (object) DBNull.Value : (object) nrCennika), DbType.Int16, (nrCennika == null ? 1 : 2)
        );


        if (czyTransakcja)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception ex)
      {
        if (czyTransakcja)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw(ex);
      }
      return true;
    }

    /// <summary>
    /// Each column is copied in its own try, so a bad value leaves just that field null. For
    /// example, an empty JakLiczycVat string makes [0] throw and jakLiczycVat stays null. DataCzas
    /// is re-parsed from its string form, so it follows the current culture.
    /// </summary>
    public static CZCennikiNazwy DataRow2CZCennikiNazwy(DataRow dr)
    {
      try
      {
        CZCennikiNazwy x = new CZCennikiNazwy();
        try { x.nrCennika = (dr.IsNull("NrCennika") ? (int? ) null : int.Parse(dr["NrCennika"].ToString())); } catch { }
        try { x.nazwaCennika = (dr.IsNull("NazwaCennika") ? (string) null : dr["NazwaCennika"].ToString()); } catch { }
        try { x.jakLiczycVat = (dr.IsNull("JakLiczycVat") ? (char? ) null : dr["JakLiczycVat"].ToString()[0]); } catch { }
        try { x.oper = (dr.IsNull("Oper") ? (string) null : dr["Oper"].ToString()); } catch { }
        try { x.dataCzas = (dr.IsNull("DataCzas") ? (DateTime? ) null : DateTime.Parse(dr["DataCzas"].ToString())); } catch { }
        
        return x;
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Compares numbers as strings; a null nrCennika becomes "" and so matches a row whose
    /// NrCennika is DBNull. Returns the row index, or -1 when nothing matches or x is null.
    /// </summary>
    public static int SzukajPozWDT(CZCennikiNazwy x, DataTable dt)
    {
      if (x != null)
      {
        int i = 0;
        while (i < dt.Rows.Count &&
          dt.Rows[i]["NrCennika"].ToString() != x.nrCennika.ToString()
          )
          i++;

        if (i != dt.Rows.Count)
          return i;
        else
          return -1;
      }
      return -1;
    }

    /// <summary>
    /// Linear scan comparing the string form of any column; a missing column throws and is caught,
    /// giving null.
    /// </summary>
    public static CZCennikiNazwy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i = 0;
        while (i < dt.Rows.Count &&
          dt.Rows[i][nazwaKolumny].ToString() != wartKolumny
          )
          i++;

        if (i == dt.Rows.Count)
          return null;
        else
          return DataRow2CZCennikiNazwy(dt.Rows[i]);
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// int.Parse throws on a key that is not an integer; nothing here catches it.
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
      return DajObiekt(int.Parse(klucz));
    }

    public bool I_SprawdzPoprawnosc(string klucz)
    {
      return CzyIstnieje(int.Parse(klucz));
    }

    public string I_PobierzOpis(string klucz)
    {
      CZCennikiNazwy x = DajObiekt(int.Parse(klucz));
      return (x == null ? null : x.nazwaCennika);
    }

    /// <summary>
    /// Throws InvalidOperationException when nrCennika is null.
    /// </summary>
    public string I_DajKlucz()
    {
      return nrCennika.Value.ToString();
    }

    /// <summary>
    /// Any exception from the query or the conversion, including on an empty table, yields 0.
    /// </summary>
    public static short DajMaxNrCennika()
    {
      short x = 0;
      try
      {
        x = (short) baza.PolDajInt(
          "select max(NrCennika) " +
          "from CZCennikiNazwy"
        );
      }
      catch
      {
        x = 0;
      }
      return x;
    }

    /// <summary>
    /// Like DajWszystko but selects every column and leaves out rows whose NrCennika is zero or
    /// negative.
    /// </summary>
    public static DataSet DajWszystkoBezZerowego(DataSet ds)
    {
      baza.PolDajDS_DA(
         "select * " +
         "from CZCennikiNazwy " +
         "where NrCennika>0", "CZCennikiNazwy", ds);
      ds.Tables["CZCennikiNazwy"].PrimaryKey =
        new DataColumn[1] { ds.Tables["CZCennikiNazwy"].Columns["NrCennika"] };
      return ds;
    }
  }
}
