/*
 * Maps rows of the EMParRoAsort table, keyed by (OkresO, SyParRoAs), to entities and back through
 * a static DostepBd. SetBaza and SetUprawnienia must run before any data call, because every query
 * uses baza and every write stamps upr.Login. Static methods load the whole table, one period or a
 * single key into DataSets or entities. Dopisz, Modyfikuj and Usun write a single row, and Usun
 * runs Modyfikuj inside its transaction before deleting. The I_ methods take a key that is either
 * a bare symbol, read in the company's current period, or a period and a symbol separated by a
 * newline.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.Refleksja;

namespace Infra.NEM {
	 [InitDb]
	 [InitUpr]
	 public class EMParRoAsort : IKlasaDziedzinowa, IDajWszystko, INazwaPelna , INazwaSkr
	 {

  	 /// <summary>
  	 /// okresO together with syParRoAs is the row key used in every WHERE clause and as the
  	 /// DataTable primary key.
  	 /// </summary>
  	 public System.Nullable<int> okresO;
  	 public string syParRoAs;
  	 public string sySlow;
  	 public string naParRoAs;
  	 public string opis;
  	 public string status;
  	 public System.Nullable<bool> aktywny;
  	 /// <summary>
  	 /// The database sets Oper from upr.Login and DataCzas from GetDate() on insert and update, so
  	 /// these two fields are never sent from the object.
  	 /// </summary>
  	 public string oper;
  	 public System.Nullable<System.DateTime> dataCzas;
  	 /// <summary>
  	 /// Shared by all instances; while it is null, any query method throws NullReferenceException.
  	 /// </summary>
  	 private static DostepBd baza = null;
  	 private static Uprawnienia upr = null;

   	 public static void SetBaza(DostepBd baza1)
   	 {
      	baza = baza1;
   	 }

   	 public static void SetUprawnienia(Uprawnienia upr1)
   	 {
      	upr = upr1;
   	 }


   	 public EMParRoAsort(System.Nullable<int> okresO, string syParRoAs, string sySlow, string naParRoAs, string opis, string status, System.Nullable<bool> aktywny, string oper, System.Nullable<System.DateTime> dataCzas)
   	 {
      	this.okresO = okresO;
      	this.syParRoAs = syParRoAs;
      	this.sySlow = sySlow;
      	this.naParRoAs = naParRoAs;
      	this.opis = opis;
      	this.status = status;
      	this.aktywny = aktywny;
      	this.oper = oper;
      	this.dataCzas = dataCzas;

   	 }

   	 public EMParRoAsort()
   	 {
   	 }

   	 //=========NOWE Standardy dziedziny obiektowej======================================
   	 public static DataSet DajWszystko(DataSet ds)
   	 {
      	baza.PolDajDS_DA(@" select okresO, syParRoAs, sySlow, naParRoAs, opis, status, aktywny, oper, dataCzas from EMParRoAsort",
        	 "EMParRoAsort", ds);
      	// The SQL returns okresO/syParRoAs, but DataTable column lookup ignores case, so "OkresO"
      	// and "SyParRoAs" still find those columns for the primary key.
      	ds.Tables["EMParRoAsort"].PrimaryKey = new DataColumn[] { 
        ds.Tables["EMParRoAsort"].Columns["OkresO"],
        ds.Tables["EMParRoAsort"].Columns["SyParRoAs"]
      	};
      	return ds;
   	 }
   	 
   	 public static EMParRoAsort DajObiekt(System.Nullable<int> okresO, string syParRoAs)
   	 {
        // Parameters go in triples of value, DbType and size: a null value becomes DBNull with
        // size 1, the Int16 period has size 2, and a symbol "A12" has size 3.
        DataTable t = baza.PolDajDT_DA(@"select okresO, syParRoAs, sySlow, naParRoAs, opis, status, aktywny, oper, dataCzas from EMParRoAsort where OkresO=@0 AND SyParRoAs=@1"
        , okresO ?? (object)DBNull.Value, System.Data.DbType.Int16, okresO == null ? 1 : 2,
          syParRoAs ?? (object)DBNull.Value, System.Data.DbType.AnsiString, syParRoAs==null?1:syParRoAs.Length);                                                                                                                                                                                         
      	// Returns null when no row has this key.
      	EMParRoAsort ent = null;
      	if(t.Rows.Count>0)
      	{
      	 ent = DataRow2EMParRoAsort(t.Rows[0]);
      	}
      	return ent;
   	 }

   	 public static bool CzyIstnieje(System.Nullable<int> okresO, string syParRoAs)
   	 {
      	return baza.PolDajInt(@"select count(*) from EMParRoAsort where OkresO=@0 AND SyParRoAs=@1"
        , okresO ?? (object)DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2, 
        syParRoAs ?? (object)DBNull.Value, System.Data.DbType.AnsiString, syParRoAs==null?1:syParRoAs.Length) > 0;
   	 }

   	 public bool Dopisz()
   	 {
      	// Nine columns are listed but only eight parameters are passed: DataCzas comes from the
      	// server's GetDate() and @7 is the current login.
      	baza.PolBezW(@"insert into EMParRoAsort(OkresO, SyParRoAs, SySlow, NaParRoAs, Opis, Status, Aktywny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())"
        , okresO ?? (object)DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2, syParRoAs ?? (object)DBNull.Value, System.Data.DbType.AnsiString
        , syParRoAs==null?1:syParRoAs.Length, sySlow ?? (object)DBNull.Value, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length
        , naParRoAs ?? (object)DBNull.Value, System.Data.DbType.AnsiString, naParRoAs==null?1:naParRoAs.Length, opis ?? (object)DBNull.Value
        , System.Data.DbType.AnsiString, opis==null?1:opis.Length, status ?? (object)DBNull.Value, System.Data.DbType.AnsiString, status==null?1:status.Length
        , aktywny ?? (object)DBNull.Value, System.Data.DbType.Boolean, aktywny==null?1:1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);

      	// Any database failure comes back as an exception from PolBezW rather than as false.
      	return true;
   	 }

   	 public bool Usun()
   	 {
      	baza.OtworzPolaczenie();
      	// Only when OtworzTransakcje returns true does this method commit or roll back and close
      	// the connection itself; otherwise the enclosing caller does.
      	bool operacjaWewnetrzna = baza.OtworzTransakcje();
      	// Sets the in-memory stamp; the update below writes upr.Login to Oper, so the row carries
      	// the deleting login just before it is removed.
      	this.oper = upr.Login;
      	this.dataCzas = DateTime.Now;
      	try
      	{
       	 // Modyfikuj runs inside this transaction, so a failure in it or in the delete rolls back
       	 // both.
       	 this.Modyfikuj();
       	 baza.PolBezW(@"delete from EMParRoAsort where OkresO=@0 and SyParRoAs=@1 "
        	 , okresO ?? (object)DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2, syParRoAs ?? (object)DBNull.Value, System.Data.DbType.AnsiString, syParRoAs==null?1:syParRoAs.Length);
       	 if (operacjaWewnetrzna)
       	 {
        	 baza.ZamknijTransakcje(true);
        	 baza.ZamknijPolaczenie();
       	 }
      	}
      	catch (Exception e)
      	{
      	 if (operacjaWewnetrzna)
      	 {
        	 baza.ZamknijTransakcje(false);
        	 baza.ZamknijPolaczenie();
      	 }
      	 throw e;
      	}
      	return true;
   	 }
   	 
   	 public static EMParRoAsort DataRow2EMParRoAsort(DataRow dr)
   	 {
      	// Each column is read in its own try, so a missing column or an unparsable value leaves
      	// just that field at its default while the rest are still filled.
      	try
        {
      	 EMParRoAsort ent = new EMParRoAsort();
      	 try
      	 {
         	 // A DBNull OkresO turns into "", which Int32.Parse rejects, so okresO stays null.
         	 ent.okresO = System.Int32.Parse(dr["OkresO"].ToString());
      	 }
      	 catch
      	 {
      	 }
      	 try
      	 {
         	 // DBNull.ToString() is "", so NULL text columns load as empty strings, not null.
         	 ent.syParRoAs = dr["SyParRoAs"].ToString();
      	 }
      	 catch
      	 {
      	 }
      	 try
      	 {
         	 ent.sySlow = dr["SySlow"].ToString();
      	 }
      	 catch
      	 {
      	 }
      	 try
      	 {
         	 ent.naParRoAs = dr["NaParRoAs"].ToString();
      	 }
      	 catch
      	 {
      	 }
      	 try
      	 {
         	 ent.opis = dr["Opis"].ToString();
      	 }
      	 catch
      	 {
      	 }
      	 try
      	 {
         	 ent.status = dr["Status"].ToString();
      	 }
      	 catch
      	 {
      	 }
      	 try
      	 {
         	 // Boolean.Parse accepts the "True"/"False" text that a bool column gives; DBNull
         	 // gives "", which fails and leaves aktywny null.
         	 ent.aktywny = System.Boolean.Parse(dr["Aktywny"].ToString());
      	 }
      	 catch
      	 {
      	 }
      	 try
      	 {
         	 ent.oper = dr["Oper"].ToString();
      	 }
      	 catch
      	 {
      	 }
      	 try
      	 {
         	 ent.dataCzas = System.DateTime.Parse(dr["DataCzas"].ToString());
      	 }
      	 catch
      	 {
      	 }
      	 return ent;
        }
        catch
        {
      	 return null;
        }
   	 }
   	 public static int SzukajPozWDT(EMParRoAsort x, DataTable dt)
   	 {
      	if (x != null)
      	{
        	 int indeks = 0;
        	 while (indeks < dt.Rows.Count && (dt.Rows[indeks]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[indeks]["SyParRoAs"].ToString() != (x.syParRoAs ?? ""))) indeks++;
        	 if (indeks != dt.Rows.Count)
        	 {
         	 return indeks;
        	 }
        	 else
         	 return -1;
      	}
      	else
         	return -1;
   	 }

   	 public static EMParRoAsort SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
   	 {
      	// An unknown column name makes the row indexer throw ArgumentException, which ends up as a
      	// null result.
      	try
      	{
       	 int indeks = 0;
       	 while (indeks < dt.Rows.Count && dt.Rows[indeks][nazwaKolumny].ToString() != wartKolumny) indeks++;
       	 if (indeks == dt.Rows.Count)
      	 {
         	 return null;
      	 }
      	else
         	return DataRow2EMParRoAsort(dt.Rows[indeks]);
      	}
      	catch
      	{
      	 return null;
      	}
   	 }

   	 public bool Modyfikuj()
   	 {
      	bool czyOperacjaWewnetrzna = false;
      	try
      	{
        	 // A new connection and transaction are opened only when none is already open, e.g.
        	 // when called from Usun the outer transaction is reused.
        	 if (!baza.CzyOtwarta())
        	 {
        	 baza.OtworzPolaczenie();
        	 baza.OtworzTransakcje();
        	 czyOperacjaWewnetrzna = true;
        	 }

        	 // The key columns are set to the same values they are matched on, so this update
        	 // cannot move a row to a different period or symbol.
        	 baza.PolBezW(@"update EMParRoAsort set OkresO=@0, SyParRoAs=@1, SySlow=@2, NaParRoAs=@3, Opis=@4, Status=@5, Aktywny=@6, Oper=@7, DataCzas=GetDate() where OkresO=@8 and SyParRoAs=@9"
           	 , okresO ?? (object)DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2, syParRoAs ?? (object)DBNull.Value, System.Data.DbType.AnsiString, syParRoAs==null?1:syParRoAs.Length
           	 , sySlow ?? (object)DBNull.Value, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length, naParRoAs ?? (object)DBNull.Value, System.Data.DbType.AnsiString, naParRoAs==null?1:naParRoAs.Length
           	 , opis ?? (object)DBNull.Value, System.Data.DbType.AnsiString, opis==null?1:opis.Length, status ?? (object)DBNull.Value, System.Data.DbType.AnsiString, status==null?1:status.Length
           	 , aktywny ?? (object)DBNull.Value, System.Data.DbType.Boolean, aktywny==null?1:1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
           	 , okresO ?? (object)DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2, syParRoAs ?? (object)DBNull.Value, System.Data.DbType.AnsiString, syParRoAs==null?1:syParRoAs.Length);

        	 // When the global parameter 05AktTPK is "True" in this entry's period, the ledger
        	 // analytic names are refreshed in the same transaction.
        	 IParametr parAktTPK = new CntrlRefleksja(upr).DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", okresO ?? Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO);
        	 // The comparison is ordinal, so only the exact text "True" enables the refresh; a
        	 // missing parameter (null) skips it.
        	 if (parAktTPK != null && parAktTPK.DajWartosc() == Boolean.TrueString)
        	 {
         	// Uses this entry's okresO.
         	XTPKOpis.AktualizujNazweAnalityki(okresO ?? Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, sySlow, syParRoAs, DajNazweSkr(), DajNazwePelna());
        	 }

        	 // Commit and close happen only if the connection was opened here; otherwise the
        	 // caller's transaction stays open.
        	 if (czyOperacjaWewnetrzna)
        	 {
         	upr.DajDostepBd().ZamknijTransakcje(true);
         	upr.DajDostepBd().ZamknijPolaczenie();

        	 }
        	 return true;
      	}
      	catch (Exception e)
      	{
        	 if (czyOperacjaWewnetrzna)
        	 {
         	upr.DajDostepBd().ZamknijTransakcje(false);
         	upr.DajDostepBd().ZamknijPolaczenie();
        	 }
        	 throw e;
      	}

   	 }

   	 public static DataSet DajWszystkoDlaOkresu(DataSet ds, int okresO)
   	 {
      	// Same load as DajWszystko but limited to one period.
      	baza.PolDajDS_DA(@" select okresO, syParRoAs, sySlow, naParRoAs, opis, status, aktywny, oper, dataCzas from EMParRoAsort where okresO=@0",
        	 "EMParRoAsort", ds, okresO, System.Data.DbType.Int16, 2);
      	ds.Tables["EMParRoAsort"].PrimaryKey = new DataColumn[] { 
        ds.Tables["EMParRoAsort"].Columns["OkresO"],
        ds.Tables["EMParRoAsort"].Columns["SyParRoAs"]
      	};
      	return ds;
   	 }

   	 /// <summary>
   	 /// Returns one more than the highest numeric symbol in the period, e.g. "9" and "10" give 11.
   	 /// With no rows, or when the top symbol is not numeric ("AB" sorts above "10"), Parse throws,
   	 /// numer stays 0 and the result is 1.
   	 /// </summary>
   	 public static int DajNumerKolejny(int okresO)
   	 {
      	int numer = 0;
      	try
      	{
       	 // Symbols are ordered by length first, so "10" ranks above "9" as a number would.
       	 numer = Int32.Parse(baza.PolDajStr("Select top 1 SyParRoAs from EMParRoAsort where okresO=@0 order by len(SyParRoAs) desc, SyParRoAs desc", okresO, System.Data.DbType.Int16, 2));
      	}
      	catch
      	{
      	}
      	return ++numer;
   	 }
   	 /// <summary>
   	 /// Reads the company's current period rather than this entity's okresO; a null sySlow throws
   	 /// on .Length.
   	 /// </summary>
   	 public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
   	 {
      	baza.PolDajDS_DA(@" select okresO, syParRoAs, sySlow, naParRoAs, opis, status, aktywny, oper, dataCzas from EMParRoAsort where OkresO=@0 AND SySlow=@1",
        	 "EMParRoAsort", ds, CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2, sySlow, System.Data.DbType.String, sySlow.Length);
      	ds.Tables["EMParRoAsort"].PrimaryKey = new DataColumn[] { 
        ds.Tables["EMParRoAsort"].Columns["OkresO"],
        ds.Tables["EMParRoAsort"].Columns["SyParRoAs"]
      	};
      	return ds;
   	 }

   	 //=========== Standardy kluczy obcych ===============

   	 public string DajNazwePelna()
   	 {
      	// Both parts are trimmed and joined by one space, e.g. "Kolor " and " czerwony" give
      	// "Kolor czerwony".
      	return this.naParRoAs.Trim()+" "+this.opis.Trim();
   	 }

   	 public string DajNazweSkr()
   	 {
      	return this.naParRoAs.Trim();
   	 }

     //========= Standardy klasy dziedzinowej
     public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
     {
        // Key "7\nA12" reads period 7, symbol "A12"; key "A12" reads "A12" in the company's
        // current period. A non-numeric period part makes Int32.Parse throw.
        String[] split = klucz.Split('\n');
        if (split.Length == 1)
        {
            return EMParRoAsort.DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
        }
        else
        {
            return EMParRoAsort.DajObiekt(Int32.Parse(split[0]), split[1]);
        }
     }

     public bool I_SprawdzPoprawnosc(string klucz)
     {
        String[] split = klucz.Split('\n');
        if (split.Length == 1)
        {
            // Same key format as I_PobierzObiekt, answered with a count query instead of loading
            // the row.
            return EMParRoAsort.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, klucz);
        }
        else
        {
            return EMParRoAsort.CzyIstnieje(Int32.Parse(split[0]), split[1]);
        }
     }

     public string I_PobierzOpis(string klucz)
     {
        String[] split = klucz.Split('\n');
        if (split.Length == 1)
        {
            EMParRoAsort ent1 = (EMParRoAsort)EMParRoAsort.DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
            // An empty string is returned when no row has the key.
            String naz = "";
            if (ent1 != null)
            {
                naz = ent1.naParRoAs;
            }
          	return naz;
        }
        else
        {
            EMParRoAsort ent2 = (EMParRoAsort)EMParRoAsort.DajObiekt(Int32.Parse(split[0]), split[1]);
          	String naz = "";
            if (ent2 != null)
            {
                naz = ent2.naParRoAs;
            }
          	return naz;
        }
     }

     public string I_DajKlucz()
     {
         // Only the symbol is returned, so passing it back to I_PobierzObiekt resolves it in the
         // company's current period, not in this entity's okresO.
         return syParRoAs;
     }

	}


}
