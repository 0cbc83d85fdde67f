/*
 * Maps rows of the PPKKorekty database table to objects and back, and offers static queries and
 * deletes on that table. Every database call goes through the shared static baza, and inserts and
 * updates stamp the operator from the shared static upr, so SetBaza and SetUprawnienia must both
 * run before any other member is used. A row is identified by five columns: IdPPK, NrEwid, Rok,
 * mies and RejestrLP. Instance methods write the object's own field values, while the static
 * methods read into DataSets, DataTables or objects built through DataRow2PPKKorekty. Usun wraps
 * an update and a delete in one transaction, so the row carries the deleting operator just before
 * it is removed.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;


namespace Infra.KP.PPK
{
/// <summary>
/// Each instance holds one table row in public nullable fields. A null field is sent to the
/// database as DBNull.
/// </summary>
[Infra.Formy.InitDb]
[Infra.Formy.InitUpr]

  public class PPKKorekty: Infra.Standardy.IKlasaDziedzinowa
  {
    /// <summary>
    /// idPPK, nrEwid, rok, mies and rejestrLP together form the key used in every WHERE clause of
    /// the instance methods, DajObiekt and CzyIstnieje.
    /// </summary>
    public string idPPK;
    public int? nrEwid;
    public int? rok;
    public int? mies;
    public decimal? skladkaPodZak;
    public decimal? skladkaPodUcz;
    public decimal? skladkaDodZak;
    public decimal? skladkaDodUcz;
    public decimal? podstawaSkladek;
    public DateTime? dataObliczeniaPodatku;
    public DateTime? dataPrzekazaniaPliku;
    /// <summary>
    /// Stored as a one-character fixed-length value. When read back, only the first character of
    /// the column text is kept.
    /// </summary>
    public char? podstSkladkaObnizona;
    public char? rejestrLP;
    /// <summary>
    /// Dopisz and Modyfikuj never send this field; they write upr.Login to the Oper column instead,
    /// and Usun copies the login here before updating.
    /// </summary>
    public string oper;
    /// <summary>
    /// Dopisz and Modyfikuj write DataCzas with the server's GetDate(), so a value set here is only
    /// a local copy and is not stored.
    /// </summary>
    public DateTime? dataCzas;
    

    private static DostepBd baza;
    private static Uprawnienia upr;

    
    /// <summary>
    /// Sets the database access shared by every instance and static method. Until it is called,
    /// baza is null and any query throws.
    /// </summary>
    public static void SetBaza(DostepBd baza1)
    {
      baza = baza1;
    }

    /// <summary>
    /// Sets the permissions object whose Login is written to Oper. Dopisz, Modyfikuj and Usun need
    /// it set first.
    /// </summary>
    public static void SetUprawnienia(Uprawnienia upr1)
    {
      upr = upr1;
    }

    // konstruktory
    public PPKKorekty(string idPPK, 
      int? nrEwid, 
      int? rok, 
      int? mies, 
      decimal? skladkaPodZak, 
      decimal? skladkaPodUcz, 
      decimal? skladkaDodZak, 
      decimal? skladkaDodUcz, 
      decimal? podstawaSkladek, 
      DateTime? dataObliczeniaPodatku, 
      DateTime? dataPrzekazaniaPliku, 
      char? podstSkladkaObnizona, 
      char? rejestrLP, 
      string oper, 
      DateTime? dataCzas)
    {
      this.idPPK = "";
      this.nrEwid = 0;
      this.rok = 0;
      this.mies = 0;
      this.skladkaPodZak = 0;
      this.skladkaPodUcz = 0;
      this.skladkaDodZak = 0;
      this.skladkaDodUcz = 0;
      this.podstawaSkladek = 0;
      this.podstSkladkaObnizona = '\0';
      this.rejestrLP = '\0';
      this.oper = "";
      this.dataCzas = DateTime.MinValue;

      // These assignments replace every default above, so a null argument leaves its field null
      // rather than zero or empty.
      this.idPPK = idPPK;
      this.nrEwid = nrEwid;
      this.rok = rok;
      this.mies = mies;
      this.skladkaPodZak = skladkaPodZak;
      this.skladkaPodUcz = skladkaPodUcz;
      this.skladkaDodZak = skladkaDodZak;
      this.skladkaDodUcz = skladkaDodUcz;
      this.podstawaSkladek = podstawaSkladek;
      this.dataObliczeniaPodatku = dataObliczeniaPodatku;
      this.dataPrzekazaniaPliku = dataPrzekazaniaPliku;
      this.podstSkladkaObnizona = podstSkladkaObnizona;
      this.rejestrLP = rejestrLP;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }

    /// <summary>
    /// Leaves dataObliczeniaPodatku and dataPrzekazaniaPliku null. These defaults remain for any
    /// field that DataRow2PPKKorekty fails to read.
    /// </summary>
    public PPKKorekty()
    {
      this.idPPK = "";
      this.nrEwid = 0;
      this.rok = 0;
      this.mies = 0;
      this.skladkaPodZak = 0;
      this.skladkaPodUcz = 0;
      this.skladkaDodZak = 0;
      this.skladkaDodUcz = 0;
      this.podstawaSkladek = 0;
      this.podstSkladkaObnizona = '\0';
      this.rejestrLP = '\0';
      this.oper = "";
      this.dataCzas = DateTime.MinValue;
    }
    
   
    /// <summary>
    /// Fills the "PPKKorekty" table of the given DataSet and returns that same DataSet, not the
    /// result of the fill call.
    /// </summary>
    public static DataSet DajWszystko(DataSet ds)
    {
      DataSet res = baza.PolDajDS_DA(@"select idPPK, nrEwid, rok, mies, skladkaPodZak, skladkaPodUcz, skladkaDodZak, skladkaDodUcz, podstawaSkladek, dataObliczeniaPodatku, dataPrzekazaniaPliku, podstSkladkaObnizona, rejestrLP, oper, dataCzas from PPKKorekty",
        "PPKKorekty", ds);
      // The five-column primary key lets callers find rows in the table by the same key that the
      // database uses.
      ds.Tables["PPKKorekty"].PrimaryKey = new DataColumn[] {ds.Tables["PPKKorekty"].Columns["IdPPK"], 
        ds.Tables["PPKKorekty"].Columns["NrEwid"], 
        ds.Tables["PPKKorekty"].Columns["Rok"], 
        ds.Tables["PPKKorekty"].Columns["mies"], 
        ds.Tables["PPKKorekty"].Columns["RejestrLP"]};
      return ds;
    }
    
    public static PPKKorekty DajObiekt(string idPPK, int? nrEwid, int? rok, int? mies, char? rejestrLP)
    {
      // Parameters are passed as triples of value, DbType and size. A null value becomes DBNull
      // with size 1, and a string's size is its length.
      DataTable dt = baza.PolDajDT_DA(@"select idPPK, nrEwid, rok, mies, skladkaPodZak, skladkaPodUcz, skladkaDodZak, skladkaDodUcz, podstawaSkladek, dataObliczeniaPodatku, dataPrzekazaniaPliku, podstSkladkaObnizona, rejestrLP, oper, dataCzas from PPKKorekty where " + 
             "IdPPK=@0 AND NrEwid=@1 AND Rok=@2 AND mies=@3 AND RejestrLP=@4",
       idPPK == null ? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null?1:idPPK.Length, nrEwid == null ? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, rok == null ? (object)DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, mies == null ? (object)DBNull.Value : (object)mies, DbType.Int32, mies == null ? 1 : 4, rejestrLP == null ? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1);

      PPKKorekty obiekt = null;
      // Returns only the first matching row. If nothing matches, the result is null. In SQL, a
      // comparison with NULL is never true, so a null key part matches no row.
      if (dt.Rows.Count > 0)
      {
        obiekt = DataRow2PPKKorekty(dt.Rows[0]);
      }
      return obiekt;
    }

    public static bool CzyIstnieje(string idPPK, int? nrEwid, int? rok, int? mies, char? rejestrLP)
    {
      
      // Counts the rows with this key and reports true when there is at least one.
      return baza.PolDajInt(@"select count(*) from PPKKorekty where " + 
             "IdPPK=@0 AND NrEwid=@1 AND Rok=@2 AND mies=@3 AND RejestrLP=@4",
        idPPK == null ? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null?1:idPPK.Length, nrEwid == null ? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, rok == null ? (object)DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, mies == null ? (object)DBNull.Value : (object)mies, DbType.Int32, mies == null ? 1 : 4, rejestrLP == null ? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1) > 0;
    }

    public bool Dopisz()
    {
      // Inserts the object's fields as a new row. Each decimal is wrapped in a Paczka together
      // with 12 and 2, and DataCzas is taken from GetDate(). The method returns true without
      // checking how many rows were written.
      baza.PolBezW(@"insert into PPKKorekty(IdPPK, NrEwid, Rok, mies, SkladkaPodZak, SkladkaPodUcz, SkladkaDodZak, SkladkaDodUcz, PodstawaSkladek, DataObliczeniaPodatku, DataPrzekazaniaPliku, PodstSkladkaObnizona, RejestrLP, Oper, DataCzas) " +
            "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, GetDate())",
        idPPK==null? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null?1:idPPK.Length, nrEwid==null? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid==null? 1 : 4, rok==null? (object)DBNull.Value : (object)rok, DbType.Int32, rok==null? 1 : 4, mies==null? (object)DBNull.Value : (object)mies, DbType.Int32, mies==null? 1 : 4, new Paczka(skladkaPodZak==null? (object)DBNull.Value : (object)skladkaPodZak, 12, 2), DbType.Decimal, 5, new Paczka(skladkaPodUcz==null? (object)DBNull.Value : (object)skladkaPodUcz, 12, 2), DbType.Decimal, 5, new Paczka(skladkaDodZak==null? (object)DBNull.Value : (object)skladkaDodZak, 12, 2), DbType.Decimal, 5, new Paczka(skladkaDodUcz==null? (object)DBNull.Value : (object)skladkaDodUcz, 12, 2), DbType.Decimal, 5, new Paczka(podstawaSkladek==null? (object)DBNull.Value : (object)podstawaSkladek, 12, 2), DbType.Decimal, 5, dataObliczeniaPodatku==null? (object)DBNull.Value : (object)dataObliczeniaPodatku, DbType.DateTime, dataObliczeniaPodatku==null? 1 : 4, dataPrzekazaniaPliku==null? (object)DBNull.Value : (object)dataPrzekazaniaPliku, DbType.DateTime, dataPrzekazaniaPliku==null? 1 : 4, podstSkladkaObnizona==null? (object)DBNull.Value : (object)podstSkladkaObnizona, DbType.StringFixedLength, podstSkladkaObnizona==null? 1 : 1, rejestrLP==null? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP==null? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);
      return true;
    }


    public bool Modyfikuj() 
    {
      // Parameters @0–@13 give the new values, and @14–@18 repeat the same key fields for the
      // WHERE clause. Because both come from the same fields, this method cannot change a row's
      // key. It can only rewrite the non-key columns, Oper and DataCzas.
      baza.PolBezW(@"update PPKKorekty set IdPPK=@0, NrEwid=@1, Rok=@2, mies=@3, SkladkaPodZak=@4, SkladkaPodUcz=@5, SkladkaDodZak=@6, SkladkaDodUcz=@7, PodstawaSkladek=@8, DataObliczeniaPodatku=@9, DataPrzekazaniaPliku=@10, PodstSkladkaObnizona=@11, RejestrLP=@12, Oper=@13, DataCzas=GetDate() where " + 
            "IdPPK=@14 and NrEwid=@15 and Rok=@16 and mies=@17 and RejestrLP=@18",
        idPPK==null? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null?1:idPPK.Length, nrEwid==null? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid==null? 1 : 4, rok==null? (object)DBNull.Value : (object)rok, DbType.Int32, rok==null? 1 : 4, mies==null? (object)DBNull.Value : (object)mies, DbType.Int32, mies==null? 1 : 4, new Paczka(skladkaPodZak==null? (object)DBNull.Value : (object)skladkaPodZak, 12, 2), DbType.Decimal, 5, new Paczka(skladkaPodUcz==null? (object)DBNull.Value : (object)skladkaPodUcz, 12, 2), DbType.Decimal, 5, new Paczka(skladkaDodZak==null? (object)DBNull.Value : (object)skladkaDodZak, 12, 2), DbType.Decimal, 5, new Paczka(skladkaDodUcz==null? (object)DBNull.Value : (object)skladkaDodUcz, 12, 2), DbType.Decimal, 5, new Paczka(podstawaSkladek==null? (object)DBNull.Value : (object)podstawaSkladek, 12, 2), DbType.Decimal, 5, dataObliczeniaPodatku==null? (object)DBNull.Value : (object)dataObliczeniaPodatku, DbType.DateTime, dataObliczeniaPodatku==null? 1 : 4, dataPrzekazaniaPliku==null? (object)DBNull.Value : (object)dataPrzekazaniaPliku, DbType.DateTime, dataPrzekazaniaPliku==null? 1 : 4, podstSkladkaObnizona==null? (object)DBNull.Value : (object)podstSkladkaObnizona, DbType.StringFixedLength, podstSkladkaObnizona==null? 1 : 1, rejestrLP==null? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP==null? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, idPPK==null? (object)DBNull.Value : (object)idPPK, DbType.AnsiString, idPPK==null?1:idPPK.Length, nrEwid==null? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid==null? 1 : 4, rok==null? (object)DBNull.Value : (object)rok, DbType.Int32, rok==null? 1 : 4, mies==null? (object)DBNull.Value : (object)mies, DbType.Int32, mies==null? 1 : 4, rejestrLP==null? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP==null? 1 : 1);
      return true;
    }


    public bool Usun()
    {
      // The connection and transaction must be open before the update so that the update and the
      // delete commit or roll back together.
      baza.OtworzPolaczenie();
      // Only when nf is true does this method commit or roll back and then close the connection.
      // Otherwise both are left to the code that opened the transaction.
      bool nf = baza.OtworzTransakcje();
      oper = upr.Login;
      dataCzas = DateTime.Now;
      try
      {
        // Stamps the row with the current login and server time before it is deleted.
        Modyfikuj();
        string zapytanie = @"delete from PPKKorekty where IdPPK=@0 and NrEwid=@1 and Rok=@2 and mies=@3 and RejestrLP=@4 ";
        baza.PolBezW(zapytanie, idPPK == null ? (object)DBNull.Value : (object)idPPK,
          DbType.AnsiString, idPPK==null?1:idPPK.Length,
          nrEwid == null ? (object)DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4,
          rok == null ? (object)DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4,
          mies == null ? (object)DBNull.Value : (object)mies, DbType.Int32, mies == null ? 1 : 4,
          rejestrLP == null ? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1);
        if (nf)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception e)
      {
        // On any failure the transaction is rolled back (false) and the exception is rethrown to
        // the caller.
        if (nf)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw e;
      }
      return true;
    }

    /// <summary>
    /// Builds an object from a DataRow. Each field is read in its own try block, so a missing
    /// column or an unparseable value leaves the constructor default. For example, a text mies
    /// value of "x" leaves mies at 0, and an empty RejestrLP string leaves '\0'. A DBNull column
    /// gives null.
    /// </summary>
    public static PPKKorekty DataRow2PPKKorekty(DataRow dr)
    {

      try 
        {     
          PPKKorekty obj = new PPKKorekty();
          // Numbers and dates are converted through ToString and Parse, so they depend on the
          // current culture round-tripping the values.
          try {obj.idPPK = dr.IsNull("IdPPK") ? null : dr["IdPPK"].ToString();} catch {}
          try {obj.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString());} catch {}
          try {obj.rok = dr.IsNull("Rok") ? (int?)null : int.Parse(dr["Rok"].ToString());} catch {}
          try {obj.mies = dr.IsNull("mies") ? (int?)null : int.Parse(dr["mies"].ToString());} catch {}
          try {obj.skladkaPodZak = dr.IsNull("SkladkaPodZak") ? (decimal?)null : decimal.Parse(dr["SkladkaPodZak"].ToString());} catch {}
          try {obj.skladkaPodUcz = dr.IsNull("SkladkaPodUcz") ? (decimal?)null : decimal.Parse(dr["SkladkaPodUcz"].ToString());} catch {}
          try {obj.skladkaDodZak = dr.IsNull("SkladkaDodZak") ? (decimal?)null : decimal.Parse(dr["SkladkaDodZak"].ToString());} catch {}
          try {obj.skladkaDodUcz = dr.IsNull("SkladkaDodUcz") ? (decimal?)null : decimal.Parse(dr["SkladkaDodUcz"].ToString());} catch {}
          try {obj.podstawaSkladek = dr.IsNull("PodstawaSkladek") ? (decimal?)null : decimal.Parse(dr["PodstawaSkladek"].ToString());} catch {}
          try {obj.dataObliczeniaPodatku = dr.IsNull("DataObliczeniaPodatku") ? (DateTime?)null : DateTime.Parse(dr["DataObliczeniaPodatku"].ToString());} catch {}
          try {obj.dataPrzekazaniaPliku = dr.IsNull("DataPrzekazaniaPliku") ? (DateTime?)null : DateTime.Parse(dr["DataPrzekazaniaPliku"].ToString());} catch {}
          try {obj.podstSkladkaObnizona = dr.IsNull("PodstSkladkaObnizona") ? (char?)null : dr["PodstSkladkaObnizona"].ToString()[0];} catch {}
          try {obj.rejestrLP = dr.IsNull("RejestrLP") ? (char?)null : dr["RejestrLP"].ToString()[0];} catch {}
          try {obj.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {}
          try {obj.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());} catch {}
          return obj;
        }
      catch 
        {
        return null;
      }

    }

    public static int SzukajPozWDT(PPKKorekty x, DataTable dt)
    {
      if (x != null)
      {
        int i = 0;
        // Scans the rows linearly and compares the five key columns as strings. A null nullable
        // field gives "" and a DBNull cell also gives "", so a null key part matches an empty
        // cell. For example, for rejestrLP 'L' the cell must read "L".
        while (i < dt.Rows.Count && (dt.Rows[i]["IdPPK"].ToString() != x.idPPK.ToString() || dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["mies"].ToString() != x.mies.ToString() || dt.Rows[i]["RejestrLP"].ToString() != x.rejestrLP.ToString()))
        {
          i++;
        }
        // Reaching the end of the table means no row matched, so the method returns -1, the same
        // as for a null x.
        if (i != dt.Rows.Count)
        {
          return i;
        }
        else
        {
          return -1;
        }
      }
      else
      {
        return -1;
      }
    }

    /// <summary>
    /// Returns the object built from the first row whose named column, as text, equals wartKolumny.
    /// If no row matches, it returns null, and an unknown column name also ends in null through the
    /// catch.
    /// </summary>
    public static PPKKorekty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i = 0;
        while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
        {
          i++;
        }
        if (i != dt.Rows.Count)
        {
          return DataRow2PPKKorekty(dt.Rows[i]);
        }
        else
        {
          return null;
        }
      }
      catch
      {
        return null;
      }
    }

  #region IKlasaDziedzinowa Members

  /// <summary>
  /// The interface members here return fixed values: null, false and empty strings, whatever the
  /// key.
  /// </summary>
  public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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
  
  public string I_DajKlucz() { return ""; }

  #endregion
  
    /// <summary>
    /// Deletes every row with this IdPPK, year, month and register, across all NrEwid values. idPPK
    /// must not be null, because its Length is read to size the parameter.
    /// </summary>
    public static void UsunDlaIdPPKRokMiesiacRejestrLp(string idPPK, int rok, int miesiac, char rejestrLp)
    {
      string z = @"delete
from PPKKorekty 
where IdPPK=@0 
AND Rok=@1 
AND Mies=@2
AND RejestrLP=@3";
      baza.PolBezW(z, idPPK, DbType.AnsiString, idPPK.Length, rok, DbType.Int32, 4, miesiac, DbType.Int32, 4, rejestrLp, DbType.AnsiStringFixedLength, 1);
    }

    public static void UsunMiesiacRok(int pRok, int pMies)
    {
      // Removes the given year and month for every IdPPK, NrEwid and register.
      baza.PolBezW("delete from PPKKorekty where Rok=@0 AND mies=@1", pRok, DbType.Int32, 32, pMies, DbType.Int32, 32);
    }

    public static DataSet DajPrzekazaneBezPodatku(string pIdPPK, int pNrEwid, int pMiesPrzekazania, int pRokPrzekazania, DataSet ds)
    {
      // Selects rows whose file-transfer date falls in the given month and year and whose
      // tax-calculation date is still null. The time of day does not matter, since only month()
      // and year() are compared. ds is replaced by whatever the fill returns.
      ds = baza.PolDajDS_DA("select * from PPKKorekty where IdPPK=@0 AND NrEwid=@1 AND month(DataPrzekazaniaPliku)=@2 and year(DataPrzekazaniaPliku)=@3 and DataObliczeniaPodatku is null", "PPKKorekty", ds, pIdPPK, DbType.AnsiString, pIdPPK.Length, pNrEwid, DbType.Int32, 32, pMiesPrzekazania, DbType.Int32, 32, pRokPrzekazania, DbType.Int32, 32);
      return ds;
    }

    /// <summary>
    /// Fills the given DataSet with all columns for this IdPPK, year, month and register, and
    /// returns the same DataSet. idPPK must not be null.
    /// </summary>
    public static DataSet DajWszystkoDlaIdPPKRokMiesiacRejestrLp(string idPPK, int rok, int miesiac, char rejestrLp, DataSet ds)
    {
      string z = @"select * 
from PPKKorekty 
where IdPPK=@0 
AND Rok=@1 
AND Mies=@2
AND RejestrLP=@3";
      baza.PolDajDS_DA(z, "PPKKorekty", ds, idPPK, DbType.AnsiString, idPPK.Length, rok, DbType.Int32, 4, miesiac, DbType.Int32, 4, rejestrLp, DbType.AnsiStringFixedLength, 1);
      return ds;
    }


    public static PPKKorekty DajObiektDlaZamknieciaListyPPK(int nrEwid, char rejestrLp, DateTime dataWyplaty, string nrDokumentu)
    {
      // A row matches when NrEwid and RejestrLp match and either of two conditions holds. The
      // first is that the transfer date and dataWyplaty fall in the same month, since
      // DATEADD/DATEDIFF truncates both to the first day of their month. The second is that Rok
      // and mies, zero-padded to "YYYY/MM", equal nrDokumentu; mies 4 becomes "04" after the
      // slash.
      string z = @"select * 
from PPKKorekty
where 
NrEwid=@0 AND RejestrLp=@1 AND 
((DATEADD(month, DATEDIFF(month, 0, DataPrzekazaniaPliku), 0)=DATEADD(month, DATEDIFF(month, 0, @2), 0)) OR 
    (Right('0000' + cast(Rok as varchar(4)), 4)+'/'+right('00' + cast(mies as varchar(2)), 2)=@3))";
      DataTable dt = baza.PolDajDT_DA(z, nrEwid, DbType.Int32, 4, rejestrLp, DbType.String, 1, dataWyplaty, DbType.DateTime, 4, nrDokumentu, DbType.String, nrDokumentu.Length);
      PPKKorekty obiekt = null;
      // Only the first row is used, and with no ORDER BY the choice among several matches is left
      // to the database.
      if (dt.Rows.Count > 0)
      {
        obiekt = DataRow2PPKKorekty(dt.Rows[0]);
      }
      return obiekt;
    }
  }
}
