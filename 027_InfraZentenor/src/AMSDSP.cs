/*
 * Maps rows of the AMSDSP table, keyed by rok, kRST and dSP, to objects and back. Static members
 * share one database handle and one permission set, which SetBaza and SetUprawnienia must supply
 * before any query runs. The static readers fill a DataSet, a single object or a count. The
 * instance methods Dopisz, Modyfikuj and Usun each write inside a connection and transaction they
 * open only when none is active. After each write they refresh the wDSP flag on the matching
 * AMSKRST row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using C1.Win.C1FlexGrid;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor
{
	/// <summary>
	/// Klasa odpowiada tabeli AMSDSP.
	/// </summary>
	[Infra.Formy.InitDb]
	[Infra.Formy.InitUpr]
	public class AMSDSP: Infra.Standardy.IKlasaDziedzinowa
	{
		/// <summary>
		/// Shared by every instance and static method; it stays null until SetBaza is called.
		/// </summary>
		private static DostepBd baza;

		/// <summary>
		/// Metoda ustala bazę danych dla klasy.
		/// </summary>
		/// <param name="baza1">Baza danych</param>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		/// <summary>
		/// Supplies the Login written into Oper on insert, update and delete.
		/// </summary>
		private static Uprawnienia upr;

		/// <summary>
		/// Metoda ustala uprawnienia dla klasy.
		/// </summary>
		/// <param name="upr1">Uprawnienia</param>
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}


    /// <summary>
    /// Field initializers are the values a DataRow2AMSDSP result keeps when a column is missing or
    /// fails to parse, e.g. rok 0, empty strings and DateTime.MinValue.
    /// </summary>
    public System.Nullable<Int32> rok = 0;
    public System.Nullable<Int32> kRST = 0;
    public string dSP = "";
    public string naDSP = "";
    public string oper = "";
    public System.Nullable<DateTime> dataCzas = new System.Nullable<DateTime>(System.DateTime.MinValue);


  /// <summary>
	/// Konstruktor klasy AMSDSP.
	/// </summary>
  public AMSDSP(System.Nullable<Int32> rok, System.Nullable<Int32> kRST, string dSP, string naDSP, string oper, System.Nullable<DateTime> dataCzas)
  {
    this.rok = rok;
    this.kRST = kRST;
    this.dSP = dSP;
    this.naDSP = naDSP;
    this.oper = oper;
    this.dataCzas = dataCzas;
  }

	/// <summary>
	/// Konstruktor klasy AMSDSP.
	/// </summary>
    public AMSDSP()
    {
    }

    public static DataSet DajWszystko(DataSet ds)
    {
      // Fills or merges into the "AMSDSP" table of the given DataSet. The key columns are found by
      // "Rok", "KRST" and "DSP" even though the select uses other casing, because DataTable column
      // lookup ignores case.
      baza.PolDajDS_DA("select rok, kRST, dSP, naDSP, oper, dataCzas from AMSDSP", "AMSDSP", ds);
        ds.Tables["AMSDSP"].PrimaryKey = new DataColumn[] { ds.Tables["AMSDSP"].Columns["Rok"], ds.Tables["AMSDSP"].Columns["KRST"], ds.Tables["AMSDSP"].Columns["DSP"] };
      return ds;
    }

    public static AMSDSP DajObiekt(System.Nullable<Int32> rok, System.Nullable<Int32> kRST, string dSP)
    {
      // Each parameter is passed as a triple of value, DbType and size: a null becomes DBNull with
      // size 1, an Int32 has size 4 and a string has its length, so dSP "A1" has size 2.
      DataTable tab = baza.PolDajDT_DA("select rok, kRST, dSP, naDSP, oper, dataCzas from AMSDSP where Rok=@0 AND KRST=@1 AND DSP=@2", 
		rok == null ? DBNull.Value : (object)(rok) , System.Data.DbType.Int32, rok == null ? 1 : 4,
		kRST == null ? DBNull.Value : (object)(kRST) , System.Data.DbType.Int32, kRST == null ? 1 : 4,
		(dSP != null) ? (object)(dSP) : DBNull.Value , System.Data.DbType.AnsiString, dSP == null ? 1 : dSP.Length );
      
      AMSDSP obj = null;
      // No matching row gives null rather than an exception.
      if(tab.Rows.Count > 0)
        obj = DataRow2AMSDSP(tab.Rows[0]);
      return obj;
    }

    public static bool CzyIstnieje(System.Nullable<Int32> rok, System.Nullable<Int32> kRST, string dSP)
    {
      // Uses the same key triples as DajObiekt but only counts rows, so no object is built.
      int ilosc = baza.PolDajInt("select count(*) from AMSDSP where Rok=@0 AND KRST=@1 AND DSP=@2", 
		rok == null ? DBNull.Value : (object)(rok) , System.Data.DbType.Int32, rok == null ? 1 : 4,
		kRST == null ? DBNull.Value : (object)(kRST) , System.Data.DbType.Int32, kRST == null ? 1 : 4,
		(dSP != null) ? (object)(dSP) : DBNull.Value , System.Data.DbType.AnsiString, dSP == null ? 1 : dSP.Length );

        return ilosc > 0;
    }
    
    public static AMSDSP DataRow2AMSDSP(DataRow dr)
    {
      try
      {
        AMSDSP obj = new AMSDSP();
		// Each column is read in its own try so that one missing or unparsable column leaves only
		// that field at its initializer value while the others are still filled.
		try
		{
			// Integers and dates go through ToString and Parse, so the column may hold any type
			// whose text form parses.
			obj.rok = dr.IsNull("Rok") ? default(System.Nullable<Int32>) : Int32.Parse(dr["Rok"].ToString());
		}
		catch{}
		try
		{
			obj.kRST = dr.IsNull("KRST") ? default(System.Nullable<Int32>) : Int32.Parse(dr["KRST"].ToString());
		}
		catch{}
		try
		{
			obj.dSP = dr.IsNull("DSP") ? null : (string)(dr["DSP"].ToString());
		}
		catch{}
		try
		{
			obj.naDSP = dr.IsNull("NaDSP") ? null : (string)(dr["NaDSP"].ToString());
		}
		catch{}
		try
		{
			obj.oper = dr.IsNull("Oper") ? null : (string)(dr["Oper"].ToString());
		}
		catch{}
		try
		{
			obj.dataCzas = dr.IsNull("DataCzas") ? default(System.Nullable<DateTime>) : DateTime.Parse(dr["DataCzas"].ToString());
		}
		catch{}
        return obj;
      }
      catch
      {
        return null;
      }
    }

    public static int SzukajPozWDT(AMSDSP x, DataTable dt)
    {
      if(x == null) return -1;

      int i = 0;
      // Compares text forms, so rok 1, kRST 7 and dSP "A1" match a row holding "1", "7" and "A1".
      // A null rok gives "", which equals the text of a DBNull cell.
      while(i < dt.Rows.Count && (dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["KRST"].ToString() != x.kRST.ToString() || dt.Rows[i]["DSP"].ToString() != x.dSP.ToString()) ) 
      i++;
      // Returns the row index of the first match, or -1 when the scan ran past the last row.
      if(i != dt.Rows.Count)
      return i;
      else
      return -1;
    }
    
	public static AMSDSP SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
	{
	  // Any exception, such as an unknown column name, yields null, which callers cannot tell
	  // apart from no match.
	  try
	  {
		int i = 0;
		while(i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) 
		i++;
		if(i != dt.Rows.Count)
		return AMSDSP.DataRow2AMSDSP(dt.Rows[i]);
		
		return null;
	  }
	  catch
	  {
		return null;
	  }
	}
	#region IKlasaDziedzinowa Members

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
    public static DataSet DajWszystko(int rok, DataSet ds)
    {
      // Same as the unfiltered DajWszystko but loads only rows of the given year.
      baza.PolDajDS_DA("select rok, kRST, dSP, naDSP, oper, dataCzas from AMSDSP where rok=@0", 
        "AMSDSP", ds, rok, DbType.Int32, 4);
      ds.Tables["AMSDSP"].PrimaryKey = new DataColumn[] { ds.Tables["AMSDSP"].Columns["Rok"], ds.Tables["AMSDSP"].Columns["KRST"], ds.Tables["AMSDSP"].Columns["DSP"] };
      return ds;
    }
    public static DataSet DajWszystkoCOpis(int rok, DataSet ds)
    {
      // Adds a computed COpis column joining code and name, e.g. dSP "A1" and naDSP "X" give "A1 -
      // X", for display next to the key.
      baza.PolDajDS_DA("select rok, kRST, dSP, dSP+' - '+naDSP as COpis, naDSP, oper, dataCzas from AMSDSP where rok=@0", 
        "AMSDSP", ds, rok, DbType.Int32, 4);
      ds.Tables["AMSDSP"].PrimaryKey = new DataColumn[] { ds.Tables["AMSDSP"].Columns["Rok"], ds.Tables["AMSDSP"].Columns["KRST"], ds.Tables["AMSDSP"].Columns["DSP"] };
      return ds;
    }

	public static int IleDSP(System.Nullable<Int32> rok, System.Nullable<Int32> kRST)
	{
		// Counts the dSP rows under one rok and kRST pair, and the write methods use this count to
		// set the parent's wDSP flag.
		return baza.PolDajInt("select count(*) from AMSDSP where Rok=@0 AND KRST=@1", 
			rok == null ? DBNull.Value : (object)(rok) , System.Data.DbType.Int32, rok == null ? 1 : 4,
			kRST == null ? DBNull.Value : (object)(kRST) , System.Data.DbType.Int32, kRST == null ? 1 : 4
			);
	}

    /// <summary>
    /// Metoda dopisuje to AMSDSP do bazy danych.
    /// </summary>
    public bool Dopisz()
    {
      // Remembers whether the connection was already open so that only a connection opened here is
      // closed again.
      bool byloOtwarte = baza.CzyOtwarta();
      if (!byloOtwarte)
        baza.OtworzPolaczenie();

      // The returned flag decides whether this call commits or rolls back, so a caller's outer
      // transaction is left to that caller.
      bool byloTransakcja = baza.OtworzTransakcje();
      try
      {
        // Oper is taken from upr.Login rather than the oper field, and DataCzas comes from the
        // server clock via GetDate().
        baza.PolBezW("insert into AMSDSP(Rok, KRST, DSP, NaDSP, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
		rok == null ? DBNull.Value : (object)(rok) , System.Data.DbType.Int32, rok == null ? 1 : 4,
		kRST == null ? DBNull.Value : (object)(kRST) , System.Data.DbType.Int32, kRST == null ? 1 : 4,
		(dSP != null) ? (object)(dSP) : DBNull.Value , System.Data.DbType.AnsiString, dSP == null ? 1 : dSP.Length, 
		(naDSP != null) ? (object)(naDSP) : DBNull.Value , System.Data.DbType.AnsiString, naDSP == null ? 1 : naDSP.Length, 
		upr.Login, System.Data.DbType.AnsiString , upr.Login.Length
          
          );
        
		// Runs after the insert so that IleDSP counts the new row and wDSP becomes true.
		AMSKRST objAMSKRST = AMSKRST.DajObiekt(rok, kRST);
        objAMSKRST.wDSP = (IleDSP(rok, kRST) > 0);
        objAMSKRST.oper = oper;
        objAMSKRST.dataCzas = dataCzas;
        objAMSKRST.Modyfikuj();
        

        if (byloTransakcja)
            baza.ZamknijTransakcje(true);
        if (!byloOtwarte)
            baza.ZamknijPolaczenie();

      }
      catch (Exception ex)
      {
        // Rolls back only a transaction opened here, closes only a connection opened here, then
        // rethrows.
        if (byloTransakcja)
          baza.ZamknijTransakcje(false);
        if (!byloOtwarte)
          baza.ZamknijPolaczenie();


        throw ex;
      }
	  return true;
    }

    /// <summary>
    /// Metoda modyfikuje AMSDSP w bazie danych.
    /// </summary>
    public bool Modyfikuj()
    {
      bool byloOtwarte = baza.CzyOtwarta();
      if (!byloOtwarte)
        baza.OtworzPolaczenie();

      bool byloTransakcja = baza.OtworzTransakcje();
      try
      {
        // The WHERE keys are the same rok, kRST and dSP values as the SET list, so the row is
        // found by its current key and in effect only NaDSP, Oper and DataCzas change.
        baza.PolBezW("update AMSDSP set Rok=@0, KRST=@1, DSP=@2, NaDSP=@3, Oper=@4, DataCzas=GetDate() where Rok=@5 and KRST=@6 and DSP=@7",
		rok == null ? DBNull.Value : (object)(rok) , System.Data.DbType.Int32, rok == null ? 1 : 4,
		kRST == null ? DBNull.Value : (object)(kRST) , System.Data.DbType.Int32, kRST == null ? 1 : 4,
		(dSP != null) ? (object)(dSP) : DBNull.Value , System.Data.DbType.AnsiString, dSP == null ? 1 : dSP.Length, 
		(naDSP != null) ? (object)(naDSP) : DBNull.Value , System.Data.DbType.AnsiString, naDSP == null ? 1 : naDSP.Length, 
		upr.Login, System.Data.DbType.AnsiString , upr.Login.Length,
		rok == null ? DBNull.Value : (object)(rok) , System.Data.DbType.Int32, rok == null ? 1 : 4,
		kRST == null ? DBNull.Value : (object)(kRST) , System.Data.DbType.Int32, kRST == null ? 1 : 4,
		(dSP != null) ? (object)(dSP) : DBNull.Value , System.Data.DbType.AnsiString, dSP == null ? 1 : dSP.Length
          
          );
        
		// Refreshes the parent's wDSP flag just as Dopisz does.
		AMSKRST objAMSKRST = AMSKRST.DajObiekt(rok, kRST);
        objAMSKRST.wDSP = (IleDSP(rok, kRST) > 0);
        objAMSKRST.oper = oper;
        objAMSKRST.dataCzas = dataCzas;
        objAMSKRST.Modyfikuj();

        if (byloTransakcja)
            baza.ZamknijTransakcje(true);
        if (!byloOtwarte)
            baza.ZamknijPolaczenie();

      }
      catch (Exception ex)
      {
        if (byloTransakcja)
          baza.ZamknijTransakcje(false);
        if (!byloOtwarte)
          baza.ZamknijPolaczenie();


        throw ex;
      }
        return true;
    }

    /// <summary>
    /// Metoda usuwa AMSDSP z bazy danych.
    /// </summary>
    public bool Usun()
    {
      bool byloOtwarte = baza.CzyOtwarta();
      if (!byloOtwarte)
        baza.OtworzPolaczenie();

      bool byloTransakcja = baza.OtworzTransakcje();
	  // These stamps are set before the transaction work so that Modyfikuj and the AMSKRST update
	  // below both carry the current login and time.
	  oper = upr.Login;
	  dataCzas = DateTime.Now;
      try
      {
		// Writes the Oper stamp onto the row before it is deleted, inside the connection and
		// transaction opened above.
		Modyfikuj();
        baza.PolBezW("delete from AMSDSP where Rok=@0 and KRST=@1 and DSP=@2 ",
		rok == null ? DBNull.Value : (object)(rok) , System.Data.DbType.Int32, rok == null ? 1 : 4,
		kRST == null ? DBNull.Value : (object)(kRST) , System.Data.DbType.Int32, kRST == null ? 1 : 4,
		(dSP != null) ? (object)(dSP) : DBNull.Value , System.Data.DbType.AnsiString, dSP == null ? 1 : dSP.Length
          
          );
        
		// Runs after the delete, so removing the last dSP of a rok and kRST pair sets wDSP to
		// false.
		AMSKRST objAMSKRST = AMSKRST.DajObiekt(rok, kRST);
        objAMSKRST.wDSP = (IleDSP(rok, kRST) > 0);
        objAMSKRST.oper = oper;
        objAMSKRST.dataCzas = dataCzas;
        objAMSKRST.Modyfikuj();
		
        if (byloTransakcja)
            baza.ZamknijTransakcje(true);
        if (!byloOtwarte)
            baza.ZamknijPolaczenie();

      }
      catch (Exception ex)
      {
        if (byloTransakcja)
          baza.ZamknijTransakcje(false);
        if (!byloOtwarte)
          baza.ZamknijPolaczenie();


        throw ex;
      }
     
        return true;
    }
  }
}
