/*
 * Maps rows of table XIDokObceKwoty to objects and back; a row is identified by six columns:
 * OkresO, GrupaDokRodzSystemu, PodgrupaNrSystemu, OdDnia, NaglCzyPozycja and NrKwoty. Static
 * readers either fill a DataSet table that carries that six-column primary key, or fetch single
 * rows and turn them into instances through DataRow2XIDokObceKwoty. Instance writes insert, update
 * or delete the row named by the object's own key fields. All database work goes through the
 * shared static baza, and writes read the login from the shared upr, so SetBaza and then
 * SetUprawnienia must run first. The Find helpers search an already loaded DataTable in memory.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb][InitUpr]
  public class XIDokObceKwoty : IKlasaDziedzinowa
  {
    /// <summary>
    /// Maps column PozEwVat. Unlike the fields below it has no initializer, so it stays null on a
    /// default-constructed object.
    /// </summary>
    public string VatRegisterPosition;
    static Infra.Bazy.DostepBd baza;
    static Infra.Bezpieczenstwo.Uprawnienia upr;
    /// <summary>
    /// Static, so one connection object serves every instance; until this is called, every static
    /// or instance method that touches baza throws NullReferenceException.
    /// </summary>
    public static void SetBaza(DostepBd baza1) { baza = baza1; }
    /// <summary>
    /// Dopisz, Update and Usun read upr.Login, so they fail until this has been set with a non-null
    /// login.
    /// </summary>
    public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }
    //-------------------------------------------------
    public  int? okresO=0;								//OkresO
    public  char? grupaDokRodzSystemu='\0';								//GrupaDokRodzSystemu
    public  char? podgrupaNrSystemu='\0';								//PodgrupaNrSystemu
    public  DateTime? FromDate=DateTime.MinValue;								//OdDnia
    public  char? HeaderOrItem='\0';								//NaglCzyPozycja
    public  int? nrKwoty=0;								//NrKwoty
    public  string opisKwoty="";								//OpisKwoty
    public  string PostingAmountFK="";								//KwotaDoDekretacjiFK
    public  string ClassificationSymbolFK="";								//SyKlasyfikacjiKwotyFK
    public  string oper="";								//Oper
    public  DateTime? dataCzas=DateTime.MinValue;								//DataCzas
    //-------------------------------------------------
      public XIDokObceKwoty(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, char? naglCzyPozycja, int? nrKwoty, string opisKwoty, string kwotaDoDekretacjiFK, string syKlasyfikacjiKwotyFK, string pozEwVat, string oper, DateTime? dataCzas) {
          this.okresO=okresO;
          this.grupaDokRodzSystemu=grupaDokRodzSystemu;
          this.podgrupaNrSystemu=podgrupaNrSystemu;
          this.FromDate=odDnia;
          this.HeaderOrItem=naglCzyPozycja;
          this.nrKwoty=nrKwoty;
          this.opisKwoty=opisKwoty;
          this.PostingAmountFK=kwotaDoDekretacjiFK;
          this.ClassificationSymbolFK=syKlasyfikacjiKwotyFK;
          this.VatRegisterPosition=pozEwVat;
          this.oper=oper;
          this.dataCzas=dataCzas;
      }
      public XIDokObceKwoty() { }
      /// <summary>
      /// Loads every row of the table into ds under the table name "XIDokObceKwoty" and returns the
      /// same DataSet.
      /// </summary>
      public  static DataSet GetAll(DataSet ds) {
          baza.PolDajDS_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, naglCzyPozycja, nrKwoty, opisKwoty, kwotaDoDekretacjiFK, syKlasyfikacjiKwotyFK, pozEwVat, oper, dataCzas from XIDokObceKwoty", "XIDokObceKwoty", ds);
          // The select lists lower-case names, and DataTable column lookup falls back to a
          // case-insensitive match, so "OkresO" finds "okresO". The six-column key lets callers
          // use Rows.Find with all six values; setting it throws if two loaded rows share a key.
          ds.Tables["XIDokObceKwoty"].PrimaryKey=new DataColumn[] { ds.Tables["XIDokObceKwoty"].Columns["OkresO"], ds.Tables["XIDokObceKwoty"].Columns["GrupaDokRodzSystemu"], ds.Tables["XIDokObceKwoty"].Columns["PodgrupaNrSystemu"], ds.Tables["XIDokObceKwoty"].Columns["OdDnia"], ds.Tables["XIDokObceKwoty"].Columns["NaglCzyPozycja"], ds.Tables["XIDokObceKwoty"].Columns["NrKwoty"] };
          return ds;
      }
      public static XIDokObceKwoty GetObject(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, char? naglCzyPozycja, int? nrKwoty) {
          // Each key value is passed as a triple: the value or DBNull, a DbType, and a number that
          // is 1 for a null and otherwise the width (2 for Int16, 4 for the date, 1 for a char).
          // Because okresO and nrKwoty are bound as Int16, they must fit in -32768..32767.
          DataTable dt1=baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, naglCzyPozycja, nrKwoty, opisKwoty, kwotaDoDekretacjiFK, syKlasyfikacjiKwotyFK, pozEwVat, oper, dataCzas from XIDokObceKwoty where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3 AND NaglCzyPozycja=@4 AND NrKwoty=@5", okresO==null?(object)DBNull.Value:(object)okresO, DbType.Int16, okresO==null?1:2, grupaDokRodzSystemu==null?(object)DBNull.Value:(object)grupaDokRodzSystemu, DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1, podgrupaNrSystemu==null?(object)DBNull.Value:(object)podgrupaNrSystemu, DbType.StringFixedLength, podgrupaNrSystemu==null?1:1, odDnia==null?(object)DBNull.Value:(object)odDnia, DbType.DateTime, odDnia==null?1:4, naglCzyPozycja==null?(object)DBNull.Value:(object)naglCzyPozycja, DbType.StringFixedLength, naglCzyPozycja==null?1:1, nrKwoty==null?(object)DBNull.Value:(object)nrKwoty, DbType.Int16, nrKwoty==null?1:2);
          XIDokObceKwoty r=null;
          // Only the first matching row is converted. With no match the result is null, and so it
          // is whenever any key argument is null, because a NULL parameter never satisfies "=".
          if (dt1.Rows.Count>0) r=DataRow2XIDokObceKwoty(dt1.Rows[0]);
          return r;
      }
      public  static bool CzyIstnieje(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, char? naglCzyPozycja, int? nrKwoty) {
          // Counts instead of fetching, so it returns true exactly when at least one row carries
          // the six given key values.
          return baza.PolDajInt("select count(*) from XIDokObceKwoty where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3 AND NaglCzyPozycja=@4 AND NrKwoty=@5", okresO==null?(object)DBNull.Value:(object)okresO, DbType.Int16, okresO==null?1:2, grupaDokRodzSystemu==null?(object)DBNull.Value:(object)grupaDokRodzSystemu, DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1, podgrupaNrSystemu==null?(object)DBNull.Value:(object)podgrupaNrSystemu, DbType.StringFixedLength, podgrupaNrSystemu==null?1:1, odDnia==null?(object)DBNull.Value:(object)odDnia, DbType.DateTime, odDnia==null?1:4, naglCzyPozycja==null?(object)DBNull.Value:(object)naglCzyPozycja, DbType.StringFixedLength, naglCzyPozycja==null?1:1, nrKwoty==null?(object)DBNull.Value:(object)nrKwoty, DbType.Int16, nrKwoty==null?1:2)>0;
      }
      public bool Dopisz() {
          // Oper is taken from upr.Login and DataCzas from the server clock, not from the object's
          // oper and dataCzas fields. String columns are bound as AnsiString with their current
          // length, and a null string is sent as DBNull.
          baza.PolBezW("insert into XIDokObceKwoty(OkresO, GrupaDokRodzSystemu, PodgrupaNrSystemu, OdDnia, NaglCzyPozycja, NrKwoty, OpisKwoty, KwotaDoDekretacjiFK, SyKlasyfikacjiKwotyFK, PozEwVat, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())"
	           , okresO==null?(object)DBNull.Value:(object)okresO, DbType.Int16, okresO==null?1:2
	           , grupaDokRodzSystemu==null?(object)DBNull.Value:(object)grupaDokRodzSystemu, DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1
	           , podgrupaNrSystemu==null?(object)DBNull.Value:(object)podgrupaNrSystemu, DbType.StringFixedLength, podgrupaNrSystemu==null?1:1
	           , FromDate==null?(object)DBNull.Value:(object)FromDate, DbType.DateTime, FromDate==null?1:4
	           , HeaderOrItem==null?(object)DBNull.Value:(object)HeaderOrItem, DbType.StringFixedLength, HeaderOrItem==null?1:1
	           , nrKwoty==null?(object)DBNull.Value:(object)nrKwoty, DbType.Int16, nrKwoty==null?1:2
	           , opisKwoty==null?(object)DBNull.Value:(object)opisKwoty, DbType.AnsiString, opisKwoty==null?1:opisKwoty.Length
	           , PostingAmountFK==null?(object)DBNull.Value:(object)PostingAmountFK, DbType.AnsiString, PostingAmountFK==null?1:PostingAmountFK.Length
	           , ClassificationSymbolFK==null?(object)DBNull.Value:(object)ClassificationSymbolFK, DbType.AnsiString, ClassificationSymbolFK==null?1:ClassificationSymbolFK.Length
	           , VatRegisterPosition==null?(object)DBNull.Value:(object)VatRegisterPosition, DbType.AnsiString, VatRegisterPosition==null?1:VatRegisterPosition.Length
	           , upr.Login, DbType.AnsiString, upr.Login.Length);
          // True is returned whenever PolBezW returns; the statement's row count is not read, so a
          // failure can only surface as an exception from PolBezW.
          return true;
      }
      public bool Update() { 
           // The SET and WHERE halves bind the same six key fields, so key columns are rewritten
           // with their own values and a key can never change here. If no row has that key,
           // nothing is written and the method still returns true. As in Dopisz, Oper and DataCzas
           // become the login and server time.
           baza.PolBezW("update XIDokObceKwoty set OkresO=@0, GrupaDokRodzSystemu=@1, PodgrupaNrSystemu=@2, OdDnia=@3, NaglCzyPozycja=@4, NrKwoty=@5, OpisKwoty=@6, KwotaDoDekretacjiFK=@7, SyKlasyfikacjiKwotyFK=@8, PozEwVat=@9, Oper=@10, DataCzas=GetDate() where OkresO=@11 and GrupaDokRodzSystemu=@12 and PodgrupaNrSystemu=@13 and OdDnia=@14 and NaglCzyPozycja=@15 and NrKwoty=@16"
	           , okresO==null?(object)DBNull.Value:(object)okresO, DbType.Int16, okresO==null?1:2
	           , grupaDokRodzSystemu==null?(object)DBNull.Value:(object)grupaDokRodzSystemu, DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1
	           , podgrupaNrSystemu==null?(object)DBNull.Value:(object)podgrupaNrSystemu, DbType.StringFixedLength, podgrupaNrSystemu==null?1:1
	           , FromDate==null?(object)DBNull.Value:(object)FromDate, DbType.DateTime, FromDate==null?1:4
	           , HeaderOrItem==null?(object)DBNull.Value:(object)HeaderOrItem, DbType.StringFixedLength, HeaderOrItem==null?1:1
	           , nrKwoty==null?(object)DBNull.Value:(object)nrKwoty, DbType.Int16, nrKwoty==null?1:2
	           , opisKwoty==null?(object)DBNull.Value:(object)opisKwoty, DbType.AnsiString, opisKwoty==null?1:opisKwoty.Length
	           , PostingAmountFK==null?(object)DBNull.Value:(object)PostingAmountFK, DbType.AnsiString, PostingAmountFK==null?1:PostingAmountFK.Length
	           , ClassificationSymbolFK==null?(object)DBNull.Value:(object)ClassificationSymbolFK, DbType.AnsiString, ClassificationSymbolFK==null?1:ClassificationSymbolFK.Length
	           , VatRegisterPosition==null?(object)DBNull.Value:(object)VatRegisterPosition, DbType.AnsiString, VatRegisterPosition==null?1:VatRegisterPosition.Length
	           , upr.Login, DbType.AnsiString, upr.Login.Length
	           , okresO==null?(object)DBNull.Value:(object)okresO, DbType.Int16, okresO==null?1:2
	           , grupaDokRodzSystemu==null?(object)DBNull.Value:(object)grupaDokRodzSystemu, DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1
	           , podgrupaNrSystemu==null?(object)DBNull.Value:(object)podgrupaNrSystemu, DbType.StringFixedLength, podgrupaNrSystemu==null?1:1
	           , FromDate==null?(object)DBNull.Value:(object)FromDate, DbType.DateTime, FromDate==null?1:4
	           , HeaderOrItem==null?(object)DBNull.Value:(object)HeaderOrItem, DbType.StringFixedLength, HeaderOrItem==null?1:1
	           , nrKwoty==null?(object)DBNull.Value:(object)nrKwoty, DbType.Int16, nrKwoty==null?1:2
	           ) ;
          return true;
      }
      /// <summary>
      /// Deletes this object's row inside a transaction, first rewriting it through Update so that
      /// the row carries the current login and server time at the moment it is removed.
      /// </summary>
      public  bool Usun() {
          baza.OtworzPolaczenie();
          // Commit, rollback and closing happen in this method only when OtworzTransakcje returns
          // true; otherwise this method neither commits nor closes.
          bool rozpoczetaTransakcja=baza.OtworzTransakcje();
          // These assignments change only the in-memory object; the Update call below writes
          // upr.Login and GetDate() on its own.
          oper=upr.Login; dataCzas=DateTime.Now;
          try {
              // Runs in the same transaction as the delete below, so if the delete throws, the
              // stamp is rolled back with it.
              Update();
	           baza.PolBezW("delete from XIDokObceKwoty where OkresO=@0 and GrupaDokRodzSystemu=@1 and PodgrupaNrSystemu=@2 and OdDnia=@3 and NaglCzyPozycja=@4 and NrKwoty=@5 "
		           , okresO==null?(object)DBNull.Value:(object)okresO, DbType.Int16, okresO==null?1:2
		           , grupaDokRodzSystemu==null?(object)DBNull.Value:(object)grupaDokRodzSystemu, DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1
		           , podgrupaNrSystemu==null?(object)DBNull.Value:(object)podgrupaNrSystemu, DbType.StringFixedLength, podgrupaNrSystemu==null?1:1
		           , FromDate==null?(object)DBNull.Value:(object)FromDate, DbType.DateTime, FromDate==null?1:4
		           , HeaderOrItem==null?(object)DBNull.Value:(object)HeaderOrItem, DbType.StringFixedLength, HeaderOrItem==null?1:1
		           , nrKwoty==null?(object)DBNull.Value:(object)nrKwoty, DbType.Int16, nrKwoty==null?1:2
		           );
              if (rozpoczetaTransakcja)   {
                  baza.ZamknijTransakcje(true);
                  baza.ZamknijPolaczenie();
              }
          } catch(Exception e)  {
            	  // On any exception the transaction is rolled back and the connection closed
            	  // (when this method opened the transaction), and the exception is raised again
            	  // to the caller.
            	  if (rozpoczetaTransakcja) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
              throw e;
          }
          return true;
      }
      /// <summary>
      /// Each column is converted in its own try, so one bad value leaves that field at its initial
      /// value while the other fields still fill. A DBNull column becomes null. An empty string in
      /// a char column makes [0] throw, which leaves '\0'.
      /// </summary>
      public  static XIDokObceKwoty DataRow2XIDokObceKwoty(DataRow dr) {
          try {
              XIDokObceKwoty t=new XIDokObceKwoty();
              try {t.okresO=dr.IsNull("OkresO")?(int?)null:int.Parse(dr["OkresO"].ToString());} catch {}
              // Only the first character of the column text is kept; with "AB" the field gets 'A'.
              try {t.grupaDokRodzSystemu=dr.IsNull("GrupaDokRodzSystemu")?(char?)null:dr["GrupaDokRodzSystemu"].ToString()[0];} catch {}
              try {t.podgrupaNrSystemu=dr.IsNull("PodgrupaNrSystemu")?(char?)null:dr["PodgrupaNrSystemu"].ToString()[0];} catch {}
              // The date goes through ToString and DateTime.Parse, so it round-trips through the
              // current culture's format.
              try {t.FromDate=dr.IsNull("OdDnia")?(DateTime?)null:DateTime.Parse(dr["OdDnia"].ToString());} catch {}
              try {t.HeaderOrItem=dr.IsNull("NaglCzyPozycja")?(char?)null:dr["NaglCzyPozycja"].ToString()[0];} catch {}
              try {t.nrKwoty=dr.IsNull("NrKwoty")?(int?)null:int.Parse(dr["NrKwoty"].ToString());} catch {}
              try {t.opisKwoty=dr.IsNull("OpisKwoty")?(string)null:dr["OpisKwoty"].ToString();} catch {}
              try {t.PostingAmountFK=dr.IsNull("KwotaDoDekretacjiFK")?(string)null:dr["KwotaDoDekretacjiFK"].ToString();} catch {}
              try {t.ClassificationSymbolFK=dr.IsNull("SyKlasyfikacjiKwotyFK")?(string)null:dr["SyKlasyfikacjiKwotyFK"].ToString();} catch {}
              try {t.VatRegisterPosition=dr.IsNull("PozEwVat")?(string)null:dr["PozEwVat"].ToString();} catch {}
              try {t.oper=dr.IsNull("Oper")?(string)null:dr["Oper"].ToString();} catch {}
              try {t.dataCzas=dr.IsNull("DataCzas")?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString());} catch {}
              return t;
          } catch(Exception) { return null; }
      }
      /// <summary>
      /// Linear scan that returns the index of the first row whose six key columns, compared as
      /// strings, equal the object's key fields; it returns -1 when there is no such row or when x
      /// is null.
      /// </summary>
      public static int FindPositionInTable(XIDokObceKwoty x, DataTable dt) {
          if (x!=null) {
             int i;
             // Both DBNull and a null nullable print as "", so a missing key part in the row
             // matches a null field. Dates match only when both sides print identically, for
             // example "2024-03-01 00:00:00" on each.
             for (i=0;i<dt.Rows.Count;i++)
             	  if (!(dt.Rows[i]["OkresO"].ToString()!=x.okresO.ToString()  ||  dt.Rows[i]["GrupaDokRodzSystemu"].ToString()!=x.grupaDokRodzSystemu.ToString()  ||  dt.Rows[i]["PodgrupaNrSystemu"].ToString()!=x.podgrupaNrSystemu.ToString()  ||  dt.Rows[i]["OdDnia"].ToString()!=x.FromDate.ToString()  ||  dt.Rows[i]["NaglCzyPozycja"].ToString()!=x.HeaderOrItem.ToString()  ||  dt.Rows[i]["NrKwoty"].ToString()!=x.nrKwoty.ToString())) break;
             // The loop leaves i equal to Rows.Count only when no break happened, which is the
             // not-found case.
             return i==dt.Rows.Count? -1 : i;
          }
          else return -1;
      }
      /// <summary>
      /// Returns the first row whose named column, as text, equals wartKolumny, converted to an
      /// object. An unknown column name throws inside the try, so it yields null just like no
      /// match.
      /// </summary>
      public static XIDokObceKwoty FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt){
          try {
              int i;
              for (i=0;i<dt.Rows.Count;i++) 
    	             if (dt.Rows[i][nazwaKolumny].ToString()==wartKolumny) break;
              if (i==dt.Rows.Count) return null;
              else return DataRow2XIDokObceKwoty(dt.Rows[i]);
          } catch { return null; }
      }
      public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
      public bool I_SprawdzPoprawnosc(string klucz) { return false; }
      public string I_PobierzOpis(string klucz) { return "";}
      /// <summary>
      /// Delegates to GetKey, which returns an empty string for every object.
      /// </summary>
      public string I_DajKlucz() { return GetKey(); }
      public string GetKey() { return "";}
      /// <summary>
      /// Same rows as DajWszystkoWOkresie, but okresO is bound as Int32 with width 4 rather than
      /// Int16.
      /// </summary>
      public static DataSet DajWszystkoOkresO(DataSet ds, int okresO) {
          baza.PolDajDS_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, naglCzyPozycja, nrKwoty, opisKwoty, kwotaDoDekretacjiFK, syKlasyfikacjiKwotyFK, pozEwVat, oper, dataCzas from XIDokObceKwoty where OkresO=@0"
	           , "XIDokObceKwoty", ds, okresO, DbType.Int32, 4);
          ds.Tables["XIDokObceKwoty"].PrimaryKey=new DataColumn[] { ds.Tables["XIDokObceKwoty"].Columns["OkresO"], ds.Tables["XIDokObceKwoty"].Columns["GrupaDokRodzSystemu"], ds.Tables["XIDokObceKwoty"].Columns["PodgrupaNrSystemu"], ds.Tables["XIDokObceKwoty"].Columns["OdDnia"], ds.Tables["XIDokObceKwoty"].Columns["NaglCzyPozycja"], ds.Tables["XIDokObceKwoty"].Columns["NrKwoty"] };
          return ds;
      }
      /// <summary>
      /// Fills ds with every row of one period and puts the same six-column primary key on the
      /// table as GetAll.
      /// </summary>
      public static DataSet DajWszystkoWOkresie(int okresO, DataSet ds)
      {
          baza.PolDajDS_DA(@"select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, naglCzyPozycja, nrKwoty, opisKwoty, kwotaDoDekretacjiFK, syKlasyfikacjiKwotyFK, pozEwVat, oper, dataCzas from XIDokObceKwoty
            WHERE okresO = @0"
            , "XIDokObceKwoty", ds
            , okresO, DbType.Int16, 2
            );
          ds.Tables["XIDokObceKwoty"].PrimaryKey = new DataColumn[] { ds.Tables["XIDokObceKwoty"].Columns["OkresO"], ds.Tables["XIDokObceKwoty"].Columns["GrupaDokRodzSystemu"], ds.Tables["XIDokObceKwoty"].Columns["PodgrupaNrSystemu"], ds.Tables["XIDokObceKwoty"].Columns["OdDnia"], ds.Tables["XIDokObceKwoty"].Columns["NaglCzyPozycja"], ds.Tables["XIDokObceKwoty"].Columns["NrKwoty"] };
          return ds;
      }
      
      /// <summary>
      /// Returns every amount row sharing the group's first four key parts, across all
      /// NaglCzyPozycja and NrKwoty values; a null pGrupa throws before any query runs.
      /// </summary>
      public static DataSet DajWszystkoDlaGrupy(XIDokObceGrupy pGrupa, DataSet ds)
      {
          // These casts read the four key parts of the group object before the query binds them as
          // non-null parameters.
          int okresO = (int)pGrupa.okresO;
          char grupaDokRodzSystemu = (char)pGrupa.grupaDokRodzSystemu;
          char podgrupaNrSystemu = (char)pGrupa.podgrupaNrSystemu;
          DateTime odDnia = (DateTime)pGrupa.FromDate;

          baza.PolDajDS_DA(@"select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, naglCzyPozycja, nrKwoty, opisKwoty, kwotaDoDekretacjiFK, syKlasyfikacjiKwotyFK, pozEwVat, oper, dataCzas from XIDokObceKwoty
            WHERE okresO = @0 AND grupaDokRodzSystemu = @1 AND podgrupaNrSystemu = @2 AND odDnia = @3"
            , "XIDokObceKwoty", ds
            , okresO, DbType.Int16, 2
            , grupaDokRodzSystemu, DbType.StringFixedLength, 1
            , podgrupaNrSystemu, DbType.StringFixedLength, 1
            , odDnia, DbType.DateTime, 4
            );

          ds.Tables["XIDokObceKwoty"].PrimaryKey = new DataColumn[] { ds.Tables["XIDokObceKwoty"].Columns["OkresO"], ds.Tables["XIDokObceKwoty"].Columns["GrupaDokRodzSystemu"], ds.Tables["XIDokObceKwoty"].Columns["PodgrupaNrSystemu"]
                                                                         , ds.Tables["XIDokObceKwoty"].Columns["OdDnia"], ds.Tables["XIDokObceKwoty"].Columns["NaglCzyPozycja"], ds.Tables["XIDokObceKwoty"].Columns["NrKwoty"] };
          return ds;
      }
      
      public static XIDokObceKwoty DajObiektMaxOdDnia(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? maxOdDnia, char? naglCzyPozycja, int? nrKwoty)
      {
          // OdDnia<=@3 matches every definition that started on or before maxOdDnia. The rows
          // come latest start first, so the first one is the definition in force on maxOdDnia.
          // With starts on 1 Jan and 1 Jul and maxOdDnia 15 Mar, only the 1 Jan row qualifies.
          // Any null argument binds DBNull, and "=" or "<=" against NULL matches nothing, so the
          // result is null.
          DataTable dt1=baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, naglCzyPozycja, nrKwoty, opisKwoty, kwotaDoDekretacjiFK, syKlasyfikacjiKwotyFK, pozEwVat, oper, dataCzas from XIDokObceKwoty where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia<=@3 AND NaglCzyPozycja=@4 AND NrKwoty=@5 order by OdDnia DESC", okresO==null?(object)DBNull.Value:(object)okresO, DbType.Int16, okresO==null?1:2, grupaDokRodzSystemu==null?(object)DBNull.Value:(object)grupaDokRodzSystemu, DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1, podgrupaNrSystemu==null?(object)DBNull.Value:(object)podgrupaNrSystemu, DbType.StringFixedLength, podgrupaNrSystemu==null?1:1, maxOdDnia==null?(object)DBNull.Value:(object)maxOdDnia, DbType.DateTime, maxOdDnia==null?1:4, naglCzyPozycja==null?(object)DBNull.Value:(object)naglCzyPozycja, DbType.StringFixedLength, naglCzyPozycja==null?1:1, nrKwoty==null?(object)DBNull.Value:(object)nrKwoty, DbType.Int16, nrKwoty==null?1:2);
          XIDokObceKwoty r=null;
          // The first row of the descending OdDnia order is the one converted; when there are no
          // rows the result is null.
          if (dt1.Rows.Count>0) r=DataRow2XIDokObceKwoty(dt1.Rows[0]);
          return r;
      }
      
  }
}
