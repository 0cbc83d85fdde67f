/*
 * Maps rows of the AMCzSkl table to objects with one public field per column. All reads and writes
 * go through a static DostepBd set by SetBaza, and the writes also need an Uprawnienia set by
 * SetUprawnienia; both are shared by every instance and must be set before the first database
 * call. Reads either fill a DataSet table named AMCzSkl and give it a five-column primary key, or
 * turn one row into an object through DataRow2AMCzSkl. Dopisz, Modyfikuj and Usun pass each field
 * as a value, DbType and size triple, turning null into DBNull.Value, and stamp Oper with the
 * current login and DataCzas with the server time. Helpers find a row in an already loaded
 * DataTable, either by key or by one column's text.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using System.Windows.Forms;
using System.Data;
using Infra.Formy;

namespace Infra.Zentenor 
{
  [InitDb]
  [InitUpr]
  public class AMCzSkl : IKlasaDziedzinowa
  {
     
    /// <summary>
    /// rok, miesiac, kRST, nrInw and nrCzSkl together form the record key. It is used in every
    /// WHERE clause, in the PrimaryKey set on the filled tables and in SzukajPozWDT, so these five
    /// must be set before DajObiekt, Modyfikuj or Usun can find a row.
    /// </summary>
    public Int32? rok;
  
    public Int32? miesiac;
  
    public Int32? kRST;
  
    public String dSP;
  
    public String nrInw;
  
    public Int32? nrCzSkl;
  
    public String nazwa;
  
    public Int32? ilo;
  
    public Decimal? cena;
  
    public Decimal? wPBrutto;
  
    public Decimal? umNarast;
  
    public Int32? syDost;
  
    public Boolean? wskRozchCa;
  
    public String dzZakup;
  
    public String dzPrzych;
  
    public String dzRozch;
  
    public String dzEkspl;
  
    public Int32? rokProd;
  
    public Int32? mcProd;
  
    public String nrFabr;
  
    public String opis1;
  
    public String opis2;
  
    /// <summary>
    /// Dopisz and Modyfikuj write upr.Login and GetDate() into Oper and DataCzas instead of these
    /// two fields, so values assigned here do not reach the database. They only come back through
    /// DataRow2AMCzSkl.
    /// </summary>
    public String oper;
  
    public DateTime? dataCzas;


    #region NieImplementowaneWKlasieBazowej
    /// <summary>
    /// Shared by all instances and by the static methods. Until SetBaza has been called, every
    /// method that queries or writes dereferences null.
    /// </summary>
    static private DostepBd baza;
    // Tabelaryczna Baza Danych
    static public void SetBaza(DostepBd baza1) { baza = baza1; }
  
    /// <summary>
    /// Read only by the writing methods, for upr.Login. Dopisz, Modyfikuj and Usun need
    /// SetUprawnienia to have been called first.
    /// </summary>
    static Uprawnienia upr;
    static public void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
  
    #endregion NieImplementowaneWKlasieBazowej
  
  
  	#region InicjacjaZerowa
    public AMCzSkl(
  
			Int32? rok,
  
			Int32? miesiac,
  
			Int32? kRST,
  
			String dSP,
  
			String nrInw,
  
			Int32? nrCzSkl,
  
			String nazwa,
  
			Int32? ilo,
  
			Decimal? cena,
  
			Decimal? wPBrutto,
  
			Decimal? umNarast,
  
			Int32? syDost,
  
			Boolean? wskRozchCa,
  
			String dzZakup,
  
			String dzPrzych,
  
			String dzRozch,
  
			String dzEkspl,
  
			Int32? rokProd,
  
			Int32? mcProd,
  
			String nrFabr,
  
			String opis1,
  
			String opis2,
  
			String oper,
  
			DateTime? dataCzas
  
    )
	{
  
			// Arguments are copied as given, with no null checks, so a null here stays null and is
			// later sent as DBNull.Value.
			this.rok=rok;
  
			this.miesiac=miesiac;
  
			this.kRST=kRST;
  
			this.dSP=dSP;
  
			this.nrInw=nrInw;
  
			this.nrCzSkl=nrCzSkl;
  
			this.nazwa=nazwa;
  
			this.ilo=ilo;
  
			this.cena=cena;
  
			this.wPBrutto=wPBrutto;
  
			this.umNarast=umNarast;
  
			this.syDost=syDost;
  
			this.wskRozchCa=wskRozchCa;
  
			this.dzZakup=dzZakup;
  
			this.dzPrzych=dzPrzych;
  
			this.dzRozch=dzRozch;
  
			this.dzEkspl=dzEkspl;
  
			this.rokProd=rokProd;
  
			this.mcProd=mcProd;
  
			this.nrFabr=nrFabr;
  
			this.opis1=opis1;
  
			this.opis2=opis2;
  
			this.oper=oper;
  
			this.dataCzas=dataCzas;
  

	}

      


    // Ustawia wartości wg wzorca ,,z palca''

    public AMCzSkl()
    {
  		// Fills every field with zero, empty text, false or DateTime.MinValue instead of null.
  		// DataRow2AMCzSkl builds on this, so a column that cannot be read leaves these defaults
  		// while a database NULL becomes null.
  		rok = 0;
  		miesiac = 0;
  		kRST = 0;
  		dSP = "";
  		nrInw = "";
  		nrCzSkl = 0;
  		nazwa = "";
  		ilo = 0;
  		cena = 0;
  		wPBrutto = 0;
  		umNarast = 0;
  		syDost = 0;
  		wskRozchCa = false;
  		dzZakup = "";
  		dzPrzych = "";
  		dzRozch = "";
  		dzEkspl = "";
  		rokProd = 0;
  		mcProd = 0;
  		nrFabr = "";
  		opis1 = "";
  		opis2 = "";
  		oper = "";
  		dataCzas = DateTime.MinValue;

    }
    #endregion InicjacjaZerowa

    #region InicjacjaTabeliWPamieci
    // fabryki DataTable
 

    static public DataSet DajWszystko(DataSet ds)
    {
      // Reads every row without a filter. The lines below assume the call leaves a table named
      // "AMCzSkl" in ds and will throw if it is missing.
      baza.PolDajDS_DA
      (
        "select rok, miesiac, kRST, dSP, nrInw, nrCzSkl, nazwa, ilo, cena, wPBrutto, umNarast, syDost, wskRozchCa, dzZakup, dzPrzych, dzRozch, dzEkspl, rokProd, mcProd, nrFabr, opis1, opis2, oper, dataCzas from AMCzSkl",
    
   
        "AMCzSkl", ds
      );

			    
   
      // The SELECT uses lower-case names such as rok, but the column indexer also matches names
      // that differ only in case, so "Rok" finds it. Setting the key fails if the loaded rows
      // already contain two with the same five values.
      ds.Tables["AMCzSkl"].PrimaryKey = new DataColumn[] {

				ds.Tables["AMCzSkl"].Columns["Rok"], 

				ds.Tables["AMCzSkl"].Columns["Miesiac"], 

				ds.Tables["AMCzSkl"].Columns["KRST"], 

				ds.Tables["AMCzSkl"].Columns["NrInw"], 

				ds.Tables["AMCzSkl"].Columns["NrCzSkl"] 

      };
          
      return ds;
    }

    static public AMCzSkl DajObiekt(
  
			Int32? rok,
  
			Int32? miesiac,
  
			Int32? kRST,
  
			String nrInw,
  
			Int32? nrCzSkl
  
    )
    {
      // Parameters follow the @0..@4 order of the WHERE clause. A null key part is sent as
      // DBNull.Value, and under standard SQL NULL comparison Column=NULL is never true, so such a
      // call gets no row.
      DataTable dt = baza.PolDajDT_DA(
        "select rok, miesiac, kRST, dSP, nrInw, nrCzSkl, nazwa, ilo, cena, wPBrutto, umNarast, syDost, wskRozchCa, dzZakup, dzPrzych, dzRozch, dzEkspl, rokProd, mcProd, nrFabr, opis1, opis2, oper, dataCzas from AMCzSkl where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3 AND NrCzSkl=@4",
  
     rok.HasValue ? (object)rok : DBNull.Value,DbType.Int32,(rok.HasValue)? 1 : 4,
 		miesiac.HasValue ? (object)miesiac : DBNull.Value,DbType.Int32,(miesiac.HasValue)? 1 : 4,
 		kRST.HasValue ? (object)kRST : DBNull.Value,DbType.Int32,(kRST.HasValue)? 1 : 4,
 		nrInw!=null ? (object)nrInw : DBNull.Value,DbType.AnsiString,(nrInw==null ? 1 : nrInw.Length),
 		nrCzSkl.HasValue ? (object)nrCzSkl : DBNull.Value,DbType.Int32,(nrCzSkl.HasValue)? 1 : 4 );

      AMCzSkl x = null;
      // Only the first row is used. With no match the method returns null instead of throwing.
      if( dt.Rows.Count > 0 )
      {
        x = DataRow2AMCzSkl(dt.Rows[0]);
      }
      
      return x;
    }


    // sprawdza czy istnieje obiekt o danym kluczu
    public static bool CzyIstnieje (
  
			Int32? rok,
  
			Int32? miesiac,
  
			Int32? kRST,
  
			String nrInw,
  
			Int32? nrCzSkl
  
    )
    {
      // Uses the same key binding as DajObiekt but only counts rows. Any count above zero is true,
      // so a key present twice still gives true.
      return baza.PolDajInt( 
        "select count(*) from AMCzSkl where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3 AND NrCzSkl=@4" 
     ,rok.HasValue ? (object)rok : DBNull.Value,DbType.Int32,(rok.HasValue)? 1 : 4,
 		miesiac.HasValue ? (object)miesiac : DBNull.Value,DbType.Int32,(miesiac.HasValue)? 1 : 4,
 		kRST.HasValue ? (object)kRST : DBNull.Value,DbType.Int32,(kRST.HasValue)? 1 : 4,
 		nrInw!=null ? (object)nrInw : DBNull.Value,DbType.AnsiString,(nrInw==null ? 1 : nrInw.Length),
 		nrCzSkl.HasValue ? (object)nrCzSkl : DBNull.Value,DbType.Int32,(nrCzSkl.HasValue)? 1 : 4 ) > 0;
    }
    #endregion InicjacjaTabeliWPamieci

    #region FunkcjeSklepowa
    public bool Dopisz()
    {      
      // The 23 triples match @0..@22 in column order. DataCzas is not a parameter: the server's
      // GetDate() fills it, and Oper comes from upr.Login, not the oper field. The three money
      // fields are wrapped in Paczka objects with 11 and 2 and sent as DbType.Decimal with size 5.
      baza.PolBezW(
        "insert into AMCzSkl(Rok, Miesiac, KRST, DSP, NrInw, NrCzSkl, Nazwa, Ilo, Cena, WPBrutto, UmNarast, SyDost, WskRozchCa, DzZakup, DzPrzych, DzRozch, DzEkspl, RokProd, McProd, NrFabr, Opis1, Opis2, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, GetDate())",
   	rok.HasValue ? (object)rok : DBNull.Value,DbType.Int32,(rok.HasValue)? 1 : 4,
 		miesiac.HasValue ? (object)miesiac : DBNull.Value,DbType.Int32,(miesiac.HasValue)? 1 : 4,
 		kRST.HasValue ? (object)kRST : DBNull.Value,DbType.Int32,(kRST.HasValue)? 1 : 4,
 		dSP!=null ? (object)dSP : DBNull.Value,DbType.AnsiString,(dSP==null ? 1 : dSP.Length),
 		nrInw!=null ? (object)nrInw : DBNull.Value,DbType.AnsiString,(nrInw==null ? 1 : nrInw.Length),
 		nrCzSkl.HasValue ? (object)nrCzSkl : DBNull.Value,DbType.Int32,(nrCzSkl.HasValue)? 1 : 4,
 		nazwa!=null ? (object)nazwa : DBNull.Value,DbType.AnsiString,(nazwa==null ? 1 : nazwa.Length),
 		ilo.HasValue ? (object)ilo : DBNull.Value,DbType.Int32,(ilo.HasValue)? 1 : 4
	,	new Paczka(cena.HasValue ? (object)cena : DBNull.Value ,11,2),DbType.Decimal,5
	,	new Paczka(wPBrutto.HasValue ? (object)wPBrutto : DBNull.Value ,11,2),DbType.Decimal,5
	,	new Paczka(umNarast.HasValue ? (object)umNarast : DBNull.Value ,11,2),DbType.Decimal,5,
 
			syDost.HasValue ? (object)syDost : DBNull.Value,DbType.Int32,(syDost.HasValue)? 1 : 4,
		wskRozchCa.HasValue ? (object)wskRozchCa : DBNull.Value,DbType.Boolean,(wskRozchCa.HasValue)? 1 : 1,
		dzZakup!=null ? (object)dzZakup : DBNull.Value,DbType.AnsiString,(dzZakup==null ? 1 : dzZakup.Length),
		dzPrzych!=null ? (object)dzPrzych : DBNull.Value,DbType.AnsiString,(dzPrzych==null ? 1 : dzPrzych.Length),
		dzRozch!=null ? (object)dzRozch : DBNull.Value,DbType.AnsiString,(dzRozch==null ? 1 : dzRozch.Length),
		dzEkspl!=null ? (object)dzEkspl : DBNull.Value,DbType.AnsiString,(dzEkspl==null ? 1 : dzEkspl.Length),
		rokProd.HasValue ? (object)rokProd : DBNull.Value,DbType.Int32,(rokProd.HasValue)? 1 : 4,
		mcProd.HasValue ? (object)mcProd : DBNull.Value,DbType.Int32,(mcProd.HasValue)? 1 : 4,
		nrFabr!=null ? (object)nrFabr : DBNull.Value,DbType.AnsiString,(nrFabr==null ? 1 : nrFabr.Length),
		opis1!=null ? (object)opis1 : DBNull.Value,DbType.AnsiString,(opis1==null ? 1 : opis1.Length),
		opis2!=null ? (object)opis2 : DBNull.Value,DbType.AnsiString,(opis2==null ? 1 : opis2.Length),
        upr.Login,DbType.AnsiString,upr.Login.Length
            );
      // Reaching this line means PolBezW returned without throwing. No result from it is checked.
      return true;  // operacja wykonana prawidłowo
    }
  

    public bool Modyfikuj()
    {
      // The SET list rewrites the key columns with the same current field values that the WHERE
      // clause (@23..@27) searches for. For example, rok=2020, miesiac=3 updates the row with
      // Rok=2020 and Miesiac=3 and sets Rok=2020 again. The key therefore cannot be changed here;
      // only the other columns, Oper and DataCzas change.
      baza.PolBezW(
        "update AMCzSkl set Rok=@0, Miesiac=@1, KRST=@2, DSP=@3, NrInw=@4, NrCzSkl=@5, Nazwa=@6, Ilo=@7, Cena=@8, WPBrutto=@9, UmNarast=@10, SyDost=@11, WskRozchCa=@12, DzZakup=@13, DzPrzych=@14, DzRozch=@15, DzEkspl=@16, RokProd=@17, McProd=@18, NrFabr=@19, Opis1=@20, Opis2=@21, Oper=@22, DataCzas=GetDate() where Rok=@23 and Miesiac=@24 and KRST=@25 and NrInw=@26 and NrCzSkl=@27",
   	rok.HasValue ? (object)rok : DBNull.Value,DbType.Int32,(rok.HasValue)? 1 : 4,
 		miesiac.HasValue ? (object)miesiac : DBNull.Value,DbType.Int32,(miesiac.HasValue)? 1 : 4,
 		kRST.HasValue ? (object)kRST : DBNull.Value,DbType.Int32,(kRST.HasValue)? 1 : 4,
 		dSP!=null ? (object)dSP : DBNull.Value,DbType.AnsiString,(dSP==null ? 1 : dSP.Length),
 		nrInw!=null ? (object)nrInw : DBNull.Value,DbType.AnsiString,(nrInw==null ? 1 : nrInw.Length),
 		nrCzSkl.HasValue ? (object)nrCzSkl : DBNull.Value,DbType.Int32,(nrCzSkl.HasValue)? 1 : 4,
 		nazwa!=null ? (object)nazwa : DBNull.Value,DbType.AnsiString,(nazwa==null ? 1 : nazwa.Length),
 		ilo.HasValue ? (object)ilo : DBNull.Value,DbType.Int32,(ilo.HasValue)? 1 : 4
	,	new Paczka(cena.HasValue ? (object)cena : DBNull.Value ,11,2),DbType.Decimal,5
	,	new Paczka(wPBrutto.HasValue ? (object)wPBrutto : DBNull.Value ,11,2),DbType.Decimal,5
	,	new Paczka(umNarast.HasValue ? (object)umNarast : DBNull.Value ,11,2),DbType.Decimal,5,
 
			syDost.HasValue ? (object)syDost : DBNull.Value,DbType.Int32,(syDost.HasValue)? 1 : 4,
		wskRozchCa.HasValue ? (object)wskRozchCa : DBNull.Value,DbType.Boolean,(wskRozchCa.HasValue)? 1 : 1,
		dzZakup!=null ? (object)dzZakup : DBNull.Value,DbType.AnsiString,(dzZakup==null ? 1 : dzZakup.Length),
		dzPrzych!=null ? (object)dzPrzych : DBNull.Value,DbType.AnsiString,(dzPrzych==null ? 1 : dzPrzych.Length),
		dzRozch!=null ? (object)dzRozch : DBNull.Value,DbType.AnsiString,(dzRozch==null ? 1 : dzRozch.Length),
		dzEkspl!=null ? (object)dzEkspl : DBNull.Value,DbType.AnsiString,(dzEkspl==null ? 1 : dzEkspl.Length),
		rokProd.HasValue ? (object)rokProd : DBNull.Value,DbType.Int32,(rokProd.HasValue)? 1 : 4,
		mcProd.HasValue ? (object)mcProd : DBNull.Value,DbType.Int32,(mcProd.HasValue)? 1 : 4,
		nrFabr!=null ? (object)nrFabr : DBNull.Value,DbType.AnsiString,(nrFabr==null ? 1 : nrFabr.Length),
		opis1!=null ? (object)opis1 : DBNull.Value,DbType.AnsiString,(opis1==null ? 1 : opis1.Length),
		opis2!=null ? (object)opis2 : DBNull.Value,DbType.AnsiString,(opis2==null ? 1 : opis2.Length),
        upr.Login,DbType.AnsiString,upr.Login.Length,
   	rok.HasValue ? (object)rok : DBNull.Value,DbType.Int32,(rok.HasValue)? 1 : 4,
 		miesiac.HasValue ? (object)miesiac : DBNull.Value,DbType.Int32,(miesiac.HasValue)? 1 : 4,
 		kRST.HasValue ? (object)kRST : DBNull.Value,DbType.Int32,(kRST.HasValue)? 1 : 4,
 		nrInw!=null ? (object)nrInw : DBNull.Value,DbType.AnsiString,(nrInw==null ? 1 : nrInw.Length),
 		nrCzSkl.HasValue ? (object)nrCzSkl : DBNull.Value,DbType.Int32,(nrCzSkl.HasValue)? 1 : 4 	  
    	);
      return true;  // operacja wykonana prawidłowo
    }

    public bool Usun()
    {
      // The update and the delete below are meant to run as one unit. Commit or rollback and
      // closing happen only when this call's OtworzTransakcje returned true. Otherwise both are
      // left as they are, while OtworzPolaczenie is still called each time.
      baza.OtworzPolaczenie();
      bool tranOtw = baza.OtworzTransakcje();
      oper = upr.Login;
      dataCzas = DateTime.Now;
      try
      {
        // Runs before the delete, so the row carries the current login in Oper at the moment it is
        // removed. Without it, Oper would still hold whoever last edited the row.
        Modyfikuj();  // zaznaczenie osoby usuwającej rekord
        baza.PolBezW(
        "delete from AMCzSkl where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3 and NrCzSkl=@4 ",
   	rok.HasValue ? (object)rok : DBNull.Value,DbType.Int32,(rok.HasValue)? 1 : 4,
 		miesiac.HasValue ? (object)miesiac : DBNull.Value,DbType.Int32,(miesiac.HasValue)? 1 : 4,
 		kRST.HasValue ? (object)kRST : DBNull.Value,DbType.Int32,(kRST.HasValue)? 1 : 4,
 		nrInw!=null ? (object)nrInw : DBNull.Value,DbType.AnsiString,(nrInw==null ? 1 : nrInw.Length),
 		nrCzSkl.HasValue ? (object)nrCzSkl : DBNull.Value,DbType.Int32,(nrCzSkl.HasValue)? 1 : 4 	  
    	);
        // Committing here only after both statements succeeded keeps the stamp and the delete
        // together.
        if (tranOtw)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception ex)
      {
        // Rolls back the Oper stamp as well, so a failed delete leaves the row unchanged, then
        // passes the exception on to the caller.
        if (tranOtw)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw ex;
      }
      return true;
    }
    #endregion FunkcjeSklepowe

    #region Pozostale
	// Konstruuje obiekt klasy DataRow
    public static AMCzSkl DataRow2AMCzSkl(DataRow dr)
    {
      try
      {
				// Each column is read in its own try block, so one missing or unparsable column
				// leaves that field at its constructor default and does not stop the rest. Values
				// go through ToString() and then Parse.
				AMCzSkl x = new AMCzSkl() ;
  					try 
       				{ 
						// Example: a NULL Rok cell gives null. A table without a Rok column makes
						// dr.IsNull throw, which is caught, so rok stays 0.
						x.rok = dr.IsNull("Rok") ? (Int32?) null :  Int32.Parse(dr["Rok"].ToString()) ;
					} catch {} 
  					try 
       				{ 
						x.miesiac = dr.IsNull("Miesiac") ? (Int32?) null :  Int32.Parse(dr["Miesiac"].ToString()) ;
					} catch {} 
  					try 
       				{ 
						x.kRST = dr.IsNull("KRST") ? (Int32?) null :  Int32.Parse(dr["KRST"].ToString()) ;
					} catch {} 
   					try 
       				{ 
						x.dSP = dr.IsNull("DSP") ? null : dr["DSP"].ToString() ;
					} catch {} 
   					try 
       				{ 
						x.nrInw = dr.IsNull("NrInw") ? null : dr["NrInw"].ToString() ;
					} catch {} 
  					try 
       				{ 
						x.nrCzSkl = dr.IsNull("NrCzSkl") ? (Int32?) null :  Int32.Parse(dr["NrCzSkl"].ToString()) ;
					} catch {} 
   					try 
       				{ 
						x.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString() ;
					} catch {} 
  					try 
       				{ 
						x.ilo = dr.IsNull("Ilo") ? (Int32?) null :  Int32.Parse(dr["Ilo"].ToString()) ;
					} catch {}
                
  					try 
       				{ 
						// Decimal.Parse reads the text produced by the cell's ToString(), and both
						// use the current culture, so a decimal cell round-trips unchanged within
						// one culture.
						x.cena = dr.IsNull("Cena") ? (Decimal?) null :  Decimal.Parse(dr["Cena"].ToString()) ;
					} catch {}
                
  					try 
       				{ 
						x.wPBrutto = dr.IsNull("WPBrutto") ? (Decimal?) null :  Decimal.Parse(dr["WPBrutto"].ToString()) ;
					} catch {}
                
  					try 
       				{ 
						x.umNarast = dr.IsNull("UmNarast") ? (Decimal?) null :  Decimal.Parse(dr["UmNarast"].ToString()) ;
					} catch {}
                
  					try 
       				{ 
						x.syDost = dr.IsNull("SyDost") ? (Int32?) null :  Int32.Parse(dr["SyDost"].ToString()) ;
					} catch {} 
  					try 
       				{ 
						// Boolean.Parse only accepts text such as "True" or "False", which a bool
						// cell produces. A numeric cell giving "1" fails and leaves false.
						x.wskRozchCa = dr.IsNull("WskRozchCa") ? (Boolean?) null :  Boolean.Parse(dr["WskRozchCa"].ToString()) ;
					} catch {} 
   					try 
       				{ 
						x.dzZakup = dr.IsNull("DzZakup") ? null : dr["DzZakup"].ToString() ;
					} catch {} 
   					try 
       				{ 
						x.dzPrzych = dr.IsNull("DzPrzych") ? null : dr["DzPrzych"].ToString() ;
					} catch {} 
   					try 
       				{ 
						x.dzRozch = dr.IsNull("DzRozch") ? null : dr["DzRozch"].ToString() ;
					} catch {} 
   					try 
       				{ 
						x.dzEkspl = dr.IsNull("DzEkspl") ? null : dr["DzEkspl"].ToString() ;
					} catch {} 
  					try 
       				{ 
						x.rokProd = dr.IsNull("RokProd") ? (Int32?) null :  Int32.Parse(dr["RokProd"].ToString()) ;
					} catch {} 
  					try 
       				{ 
						x.mcProd = dr.IsNull("McProd") ? (Int32?) null :  Int32.Parse(dr["McProd"].ToString()) ;
					} catch {} 
   					try 
       				{ 
						x.nrFabr = dr.IsNull("NrFabr") ? null : dr["NrFabr"].ToString() ;
					} catch {} 
   					try 
       				{ 
						x.opis1 = dr.IsNull("Opis1") ? null : dr["Opis1"].ToString() ;
					} catch {} 
   					try 
       				{ 
						x.opis2 = dr.IsNull("Opis2") ? null : dr["Opis2"].ToString() ;
					} catch {} 
   					try 
       				{ 
						x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString() ;
					} catch {} 
  					try 
       				{ 
						x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null :  DateTime.Parse(dr["DataCzas"].ToString()) ;
					} catch {}
                return x ;
      }
      catch
      {
        return null;
      }
    }

    // Szuka obiektu w DataTable, którego klucz jest taki, jak w obiekcie klasy AMCzSkl
    public static int SzukajPozWDT(AMCzSkl  x, DataTable  dt)
    {
      // A null object gives -1 straight away, the same as not found.
      if (x != null)
      {
        int lp = 0;
  		// Key columns are compared as strings. A null key field, nrInw included, gives "", so
  		// it matches a NULL cell.
  		while (( lp < dt.Rows.Count ) && 
  		 ( ( dt.Rows[lp]["Rok"].ToString() != x.rok.ToString() ) ||
  
  			( dt.Rows[lp]["Miesiac"].ToString() != x.miesiac.ToString() ) ||
  
  			( dt.Rows[lp]["KRST"].ToString() != x.kRST.ToString() ) ||
  
  			( dt.Rows[lp]["NrInw"].ToString() != (x.nrInw ?? "") ) ||
  
  			( dt.Rows[lp]["NrCzSkl"].ToString() != x.nrCzSkl.ToString() )))
		    { lp++; }
        // When the loop stops before the end, lp is the index of the first matching row. For
        // example, if row 2 of 5 matches, 2 is returned; if none matches, lp equals Count and -1
        // is returned.
        if (lp != dt.Rows.Count)
          return lp;
        else
          return -1;
      }
      else
        return -1;
    }
    
    // Szuka obiektu w DataTable, w którym kolumna o nazwie nazwaKolumny ma wartość wartKolumny
    // Szukaną kolumną nie może być kolumna typu DataTime lub Blob
    static public AMCzSkl SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int lp = 0;
        // Compares the cell's text with wartKolumny, stopping at the first equal row. A NULL cell
        // gives "" and so matches an empty wartKolumny.
        while (lp < dt.Rows.Count)
        {
          if (dt.Rows[lp][nazwaKolumny].ToString() != wartKolumny)
            lp++;
          else
            break; // skok bo znaleziony szukany obiekt
        }
        // A column name missing from dt throws inside the loop. The catch turns that into null
        // too, so "not found" and "no such column" look the same to the caller.
        if (lp == dt.Rows.Count)
          return null; // nie znaleziono żądanego obiekktu
        return DataRow2AMCzSkl(dt.Rows[lp]);
      }
      catch
      {
        return null;
      }
    }

    #endregion Pozostale

	#region Implementacje
	// implementacje interfejsu wymaganego przez Węzeł drzewa, które nie są używane dla powyższej klasy danych
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null ;}
    /// <summary>
    /// These fixed results mean lookups by key text through the interface never find, validate or
    /// describe an AMCzSkl.
    /// </summary>
    public bool I_SprawdzPoprawnosc(string klucz) { return false; }
    public string I_PobierzOpis(string klucz) { return ""; }
    public string I_DajKlucz() { return ""; }
	#endregion Implementacje

	#region TestujNieużywane
    // wszystkie obiekty klasy AMCzSkl (rekordy w bazie) dla ustalonych pol klasy, ktore nie sa null
    static public DataSet DajWszystko(int rok, int krst, string  nrInw, DataSet ds)
    {
      // Filters only by year, KRST and nrInw, so rows from every month come back. nrInw must not
      // be null, since its Length is read to size the parameter.
      baza.PolDajDS_DA(
        "select rok, miesiac, kRST, dSP, nrInw, nrCzSkl, nazwa, ilo, cena, wPBrutto, umNarast, syDost, wskRozchCa, dzZakup, dzPrzych, dzRozch, dzEkspl, rokProd, mcProd, nrFabr, opis1, opis2, oper, dataCzas from AMCzSkl where rok=@0 and kRST=@1 and nrInw=@2",
        "AMCzSkl", ds,
        rok, DbType.Int32, 4,krst, DbType.Int32, 4,nrInw, DbType.String, nrInw.Length
         );
      
      ds.Tables["AMCzSkl"].PrimaryKey = new DataColumn[] {

				ds.Tables["AMCzSkl"].Columns["Rok"], 

				ds.Tables["AMCzSkl"].Columns["Miesiac"], 

				ds.Tables["AMCzSkl"].Columns["KRST"], 

				ds.Tables["AMCzSkl"].Columns["NrInw"], 

				ds.Tables["AMCzSkl"].Columns["NrCzSkl"] 

      };
      
      return ds;
    }
   
  
    // wszystkie obiekty klasy AMCzSkl (rekordy w bazie) dla ustalonych pol klasy, ktore nie sa null
 
    static public DataSet DajRokMiesKRSTDSPNrInw(
  
			Int32? rok,
  
			Int32? miesiac,
  
			Int32? kRST,
  
			String nrInw,
  
          DataSet ds
  
    )
    {
      // With select * the table gets whatever columns AMCzSkl has. The key below needs at least
      // the five key columns. It returns every nrCzSkl for one year, month, KRST and nrInw.
      baza.PolDajDS_DA("select * from AMCzSkl where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3", "AMCzSkl", ds, 
        rok.HasValue ? (object)rok : DBNull.Value,DbType.Int32,(rok.HasValue)? 1 : 4,
 		miesiac.HasValue ? (object)miesiac : DBNull.Value,DbType.Int32,(miesiac.HasValue)? 1 : 4,
 		kRST.HasValue ? (object)kRST : DBNull.Value,DbType.Int32,(kRST.HasValue)? 1 : 4,
 		nrInw!=null ? (object)nrInw : DBNull.Value,DbType.AnsiString,(nrInw==null ? 1 : nrInw.Length)  	
        );
      
      ds.Tables["AMCzSkl"].PrimaryKey = new DataColumn[] {

				ds.Tables["AMCzSkl"].Columns["Rok"], 

				ds.Tables["AMCzSkl"].Columns["Miesiac"], 

				ds.Tables["AMCzSkl"].Columns["KRST"], 

				ds.Tables["AMCzSkl"].Columns["NrInw"], 

				ds.Tables["AMCzSkl"].Columns["NrCzSkl"] 

      };

      return ds;
    }

    // usuwa obiekty dla ustalonych pol klasy, ktore nie sa null
    static public void UsunRokMiesKRSTDSPNrInw(
  
			Int32? rok,
  
			Int32? miesiac,
  
			Int32? kRST,
  
			String nrInw
  
      )
    {
      // Removes every nrCzSkl for the given four key parts in a single statement. It stamps no
      // Oper and opens no transaction of its own, unlike Usun.
      baza.PolBezW("delete from AMCzSkl where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3",
        rok.HasValue ? (object)rok : DBNull.Value,DbType.Int32,(rok.HasValue)? 1 : 4,
 		miesiac.HasValue ? (object)miesiac : DBNull.Value,DbType.Int32,(miesiac.HasValue)? 1 : 4,
 		kRST.HasValue ? (object)kRST : DBNull.Value,DbType.Int32,(kRST.HasValue)? 1 : 4,
 		nrInw!=null ? (object)nrInw : DBNull.Value,DbType.AnsiString,(nrInw==null ? 1 : nrInw.Length)  	
       );
    }
    #endregion Testuj
  }

}
