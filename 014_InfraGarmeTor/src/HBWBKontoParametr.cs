/*
 * Maps rows of the HBWBKontoParametr table to objects and back, keyed by the pair OkresO and
 * KontoKlucz. The static database and permissions handles must be set through SetBaza and
 * SetUprawnienia before any query runs, because every static and instance method reads them. Reads
 * fill a DataSet or DataTable, and DataRow2HBWBKontoParametr turns a row into an object. Writes
 * stamp the current login and the server time on the row. Usun combines an update and a delete in
 * one transaction.
 */
using System; 
using System.Data; 
using Infra.Standardy; 
using Infra.Texty; 
using Infra.Bazy; 
using Infra.Bezpieczenstwo; 
using Infra.Helpery; 
using Infra.Formy;
using System.Windows.Forms; 
  
namespace Infra.GarmeTor 
{ 
  /// <summary>
  /// Each instance holds one table row: the public fields mirror the columns one to one, and okresO
  /// with kontoKlucz identify the row in every query here.
  /// </summary>
  [InitDb]
  [InitUpr]
  public class HBWBKontoParametr : IKlasaDziedzinowa 
  { 
   public int? okresO; 
   public string kontoKlucz = null; 
   public string rejestr = null; 
   public string kontoKsiegowe = null; 
   public string listaSySlowKthDost = null; 
   public string listaSySlowKthOdb = null; 
   public string algKthDost = null; 
   public string algKthOdb = null; 
   public string symbolDokParyDost = null; 
   public string symbolDokParyOdb = null; 
   public string algNrParyDost = null; 
   public string algNrParyOdb = null; 
   public string folderImportu = null; 
   public string maskaNazwyPliku = null; 
   public bool? wskRozdzielUznObc; 
   public string oper = null; 
   public DateTime? dataCzas = null; 

   /// <summary>
   /// Shared by all instances and set once through SetBaza; a query run before that call
   /// dereferences null.
   /// </summary>
   private static DostepBd baza;
   /// <summary>
   /// Supplies Login for the Oper column on insert, update and delete; set through SetUprawnienia.
   /// </summary>
   private static Uprawnienia upr;
  
   public static void SetBaza(DostepBd baza1) {
     baza = baza1;
   }

   public static void SetUprawnienia(Uprawnienia upr1) {
     upr = upr1;
   }

   /// <summary>
   /// Copies every column value as given, including oper and dataCzas, although Dopisz and
   /// Modyfikuj write the login and server time instead of these two fields.
   /// </summary>
   public HBWBKontoParametr(int? okresO, string kontoKlucz, string rejestr, string kontoKsiegowe, string listaSySlowKthDost, string listaSySlowKthOdb, string algKthDost, string algKthOdb, string symbolDokParyDost, string symbolDokParyOdb, string algNrParyDost, string algNrParyOdb, string folderImportu, string maskaNazwyPliku, bool? wskRozdzielUznObc, string oper, DateTime? dataCzas) {
       this.okresO = okresO;
       this.kontoKlucz = kontoKlucz;
       this.rejestr = rejestr;
       this.kontoKsiegowe = kontoKsiegowe;
       this.listaSySlowKthDost = listaSySlowKthDost;
       this.listaSySlowKthOdb = listaSySlowKthOdb;
       this.algKthDost = algKthDost;
       this.algKthOdb = algKthOdb;
       this.symbolDokParyDost = symbolDokParyDost;
       this.symbolDokParyOdb = symbolDokParyOdb;
       this.algNrParyDost = algNrParyDost;
       this.algNrParyOdb = algNrParyOdb;
       this.folderImportu = folderImportu;
       this.maskaNazwyPliku = maskaNazwyPliku;
       this.wskRozdzielUznObc = wskRozdzielUznObc;
       this.oper = oper;
       this.dataCzas = dataCzas;
   }

   public HBWBKontoParametr() {
   }
  
   /// <summary>
   /// Fills the HBWBKontoParametr table of the given DataSet with all rows and returns that same
   /// DataSet.
   /// </summary>
   public static DataSet DajWszystko(DataSet ds) { 
      HBWBKontoParametr.baza.PolDajDS_DA("select okresO, kontoKlucz, rejestr, kontoKsiegowe, listaSySlowKthDost, listaSySlowKthOdb, algKthDost, algKthOdb, symbolDokParyDost, symbolDokParyOdb, algNrParyDost, algNrParyOdb, folderImportu, maskaNazwyPliku, wskRozdzielUznObc, oper, dataCzas from HBWBKontoParametr", "HBWBKontoParametr", ds); 

       // The composite key lets callers use Rows.Find with a period and account key pair; loading
       // duplicate pairs would make setting this key throw.
       ds.Tables["HBWBKontoParametr"].PrimaryKey = new DataColumn[] { ds.Tables["HBWBKontoParametr"].Columns["OkresO"], ds.Tables["HBWBKontoParametr"].Columns["KontoKlucz"] }; 
  
      return ds; 
   } 
  
   /// <summary>
   /// Returns the row matching both key parts, or null when none matches.
   /// </summary>
   public static HBWBKontoParametr DajObiekt(int? okresO, string kontoKlucz) { 
       // Parameters go as value, DbType and size triples: a null becomes DBNull with size 1, the
       // Int16 period has size 2, and a string has its own length, so "ABC" is sent with size 3.
       DataTable dt = HBWBKontoParametr.baza.PolDajDT_DA("select okresO, kontoKlucz, rejestr, kontoKsiegowe, listaSySlowKthDost, listaSySlowKthOdb, algKthDost, algKthOdb, symbolDokParyDost, symbolDokParyOdb, algNrParyDost, algNrParyOdb, folderImportu, maskaNazwyPliku, wskRozdzielUznObc, oper, dataCzas from HBWBKontoParametr where OkresO=@0 AND KontoKlucz=@1", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)kontoKlucz ?? DBNull.Value, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length); 

       HBWBKontoParametr x = null;
       if (dt.Rows.Count > 0)
            x = DataRow2HBWBKontoParametr(dt.Rows[0]);
  
      return x; 
   } 
  
   /// <summary>
   /// Counts matching rows and reports true for one or more, without loading any columns.
   /// </summary>
   public static bool CzyIstnieje(int? okresO, string kontoKlucz) { 
       return HBWBKontoParametr.baza.PolDajInt("select count(*) from HBWBKontoParametr where OkresO=@0 AND KontoKlucz=@1", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)kontoKlucz ?? DBNull.Value, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length) > 0; 
   } 
  
   /// <summary>
   /// Returns true whenever the insert call returns, so a failure can only show up as whatever
   /// PolBezW raises.
   /// </summary>
   public bool Dopisz() { 
       // Oper is taken from upr.Login rather than from the oper field, and DataCzas comes from the
       // server's GetDate(), so both stamp columns reflect who and when regardless of the object's
       // values. The boolean's size is 1 in both branches.
       HBWBKontoParametr.baza.PolBezW("insert into HBWBKontoParametr(OkresO, KontoKlucz, Rejestr, KontoKsiegowe, ListaSySlowKthDost, ListaSySlowKthOdb, AlgKthDost, AlgKthOdb, SymbolDokParyDost, SymbolDokParyOdb, AlgNrParyDost, AlgNrParyOdb, FolderImportu, MaskaNazwyPliku, WskRozdzielUznObc, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate())", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)kontoKlucz ?? DBNull.Value, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length, (object)rejestr ?? DBNull.Value, DbType.AnsiString, rejestr == null ? 1 : rejestr.Length, (object)kontoKsiegowe ?? DBNull.Value, DbType.AnsiString, kontoKsiegowe == null ? 1 : kontoKsiegowe.Length, (object)listaSySlowKthDost ?? DBNull.Value, DbType.AnsiString, listaSySlowKthDost == null ? 1 : listaSySlowKthDost.Length, (object)listaSySlowKthOdb ?? DBNull.Value, DbType.AnsiString, listaSySlowKthOdb == null ? 1 : listaSySlowKthOdb.Length, (object)algKthDost ?? DBNull.Value, DbType.AnsiString, algKthDost == null ? 1 : algKthDost.Length, (object)algKthOdb ?? DBNull.Value, DbType.AnsiString, algKthOdb == null ? 1 : algKthOdb.Length, (object)symbolDokParyDost ?? DBNull.Value, DbType.AnsiString, symbolDokParyDost == null ? 1 : symbolDokParyDost.Length, (object)symbolDokParyOdb ?? DBNull.Value, DbType.AnsiString, symbolDokParyOdb == null ? 1 : symbolDokParyOdb.Length, (object)algNrParyDost ?? DBNull.Value, DbType.AnsiString, algNrParyDost == null ? 1 : algNrParyDost.Length, (object)algNrParyOdb ?? DBNull.Value, DbType.AnsiString, algNrParyOdb == null ? 1 : algNrParyOdb.Length, (object)folderImportu ?? DBNull.Value, DbType.AnsiString, folderImportu == null ? 1 : folderImportu.Length, (object)maskaNazwyPliku ?? DBNull.Value, DbType.AnsiString, maskaNazwyPliku == null ? 1 : maskaNazwyPliku.Length, (object)wskRozdzielUznObc ?? DBNull.Value, DbType.Boolean, wskRozdzielUznObc == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length); 

      return true; 
   } 
  
   public bool Modyfikuj() { 
       HBWBKontoParametr.baza.PolBezW("update HBWBKontoParametr set OkresO=@0, KontoKlucz=@1, Rejestr=@2, KontoKsiegowe=@3, ListaSySlowKthDost=@4, ListaSySlowKthOdb=@5, AlgKthDost=@6, AlgKthOdb=@7, SymbolDokParyDost=@8, SymbolDokParyOdb=@9, AlgNrParyDost=@10, AlgNrParyOdb=@11, FolderImportu=@12, MaskaNazwyPliku=@13, WskRozdzielUznObc=@14, Oper=@15, DataCzas=GetDate() where OkresO=@16 and KontoKlucz=@17", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)kontoKlucz ?? DBNull.Value, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length, (object)rejestr ?? DBNull.Value, DbType.AnsiString, rejestr == null ? 1 : rejestr.Length, (object)kontoKsiegowe ?? DBNull.Value, DbType.AnsiString, kontoKsiegowe == null ? 1 : kontoKsiegowe.Length, (object)listaSySlowKthDost ?? DBNull.Value, DbType.AnsiString, listaSySlowKthDost == null ? 1 : listaSySlowKthDost.Length, (object)listaSySlowKthOdb ?? DBNull.Value, DbType.AnsiString, listaSySlowKthOdb == null ? 1 : listaSySlowKthOdb.Length, (object)algKthDost ?? DBNull.Value, DbType.AnsiString, algKthDost == null ? 1 : algKthDost.Length, (object)algKthOdb ?? DBNull.Value, DbType.AnsiString, algKthOdb == null ? 1 : algKthOdb.Length, (object)symbolDokParyDost ?? DBNull.Value, DbType.AnsiString, symbolDokParyDost == null ? 1 : symbolDokParyDost.Length, (object)symbolDokParyOdb ?? DBNull.Value, DbType.AnsiString, symbolDokParyOdb == null ? 1 : symbolDokParyOdb.Length, (object)algNrParyDost ?? DBNull.Value, DbType.AnsiString, algNrParyDost == null ? 1 : algNrParyDost.Length, (object)algNrParyOdb ?? DBNull.Value, DbType.AnsiString, algNrParyOdb == null ? 1 : algNrParyOdb.Length, (object)folderImportu ?? DBNull.Value, DbType.AnsiString, folderImportu == null ? 1 : folderImportu.Length, (object)maskaNazwyPliku ?? DBNull.Value, DbType.AnsiString, maskaNazwyPliku == null ? 1 : maskaNazwyPliku.Length, (object)wskRozdzielUznObc ?? DBNull.Value, DbType.Boolean, wskRozdzielUznObc == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)kontoKlucz ?? DBNull.Value, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length); 

      return true; 
   } 
  
   /// <summary>
   /// Opens the connection and a transaction, stamps the row, then deletes it. The method only
   /// commits or rolls back when it started the transaction itself.
   /// </summary>
   public bool Usun() { 
       baza.OtworzPolaczenie();
       // True only if this call began a new transaction. When a caller already holds one, commit,
       // rollback and closing are left to that caller.
       bool jestLocalTransaction = baza.OtworzTransakcje();

       // These assignments only change the in-memory object. Modyfikuj still writes upr.Login and
       // GetDate() to the row.
       oper = upr.Login;
       dataCzas = DateTime.Now;

       try
       {
           // Writes the deleting login and time onto the row just before it is removed. Both
           // statements run in the same transaction, so both take effect or neither does.
           this.Modyfikuj();

           HBWBKontoParametr.baza.PolBezW("delete from HBWBKontoParametr where OkresO=@0 and KontoKlucz=@1 ", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)kontoKlucz ?? DBNull.Value, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length); 
           if (jestLocalTransaction)
           {
               baza.ZamknijTransakcje(true);
               baza.ZamknijPolaczenie();
           }
       }
       catch (Exception exc)
       {
           // On any failure the local transaction is rolled back, which also undoes the stamping
           // update, and the exception is passed on to the caller.
           if (jestLocalTransaction)
           {
               baza.ZamknijTransakcje(false);
               baza.ZamknijPolaczenie();
           }
           throw exc;
       }

      return true; 

   } 
  
   /// <summary>
   /// Builds an object from a row by reading each column by name through its text form. Each column
   /// has its own try, so a missing column or a value that does not parse leaves just that field
   /// null. The outer catch returns null if building the object itself fails.
   /// </summary>
   public static HBWBKontoParametr DataRow2HBWBKontoParametr(DataRow dr) { 
      try 
        { 
         HBWBKontoParametr x = new HBWBKontoParametr();
         // Parses the text form, so a stored 12 becomes "12" and then 12.
         try { x.okresO = dr.IsNull("OkresO") ? (int?)null : int.Parse(dr["OkresO"].ToString()); } catch {}
         try { x.kontoKlucz = dr.IsNull("KontoKlucz") ? (string)null : dr["KontoKlucz"].ToString(); } catch {}
         try { x.rejestr = dr.IsNull("Rejestr") ? (string)null : dr["Rejestr"].ToString(); } catch {}
         try { x.kontoKsiegowe = dr.IsNull("KontoKsiegowe") ? (string)null : dr["KontoKsiegowe"].ToString(); } catch {}
         try { x.listaSySlowKthDost = dr.IsNull("ListaSySlowKthDost") ? (string)null : dr["ListaSySlowKthDost"].ToString(); } catch {}
         try { x.listaSySlowKthOdb = dr.IsNull("ListaSySlowKthOdb") ? (string)null : dr["ListaSySlowKthOdb"].ToString(); } catch {}
         try { x.algKthDost = dr.IsNull("AlgKthDost") ? (string)null : dr["AlgKthDost"].ToString(); } catch {}
         try { x.algKthOdb = dr.IsNull("AlgKthOdb") ? (string)null : dr["AlgKthOdb"].ToString(); } catch {}
         try { x.symbolDokParyDost = dr.IsNull("SymbolDokParyDost") ? (string)null : dr["SymbolDokParyDost"].ToString(); } catch {}
         try { x.symbolDokParyOdb = dr.IsNull("SymbolDokParyOdb") ? (string)null : dr["SymbolDokParyOdb"].ToString(); } catch {}
         try { x.algNrParyDost = dr.IsNull("AlgNrParyDost") ? (string)null : dr["AlgNrParyDost"].ToString(); } catch {}
         try { x.algNrParyOdb = dr.IsNull("AlgNrParyOdb") ? (string)null : dr["AlgNrParyOdb"].ToString(); } catch {}
         try { x.folderImportu = dr.IsNull("FolderImportu") ? (string)null : dr["FolderImportu"].ToString(); } catch {}
         try { x.maskaNazwyPliku = dr.IsNull("MaskaNazwyPliku") ? (string)null : dr["MaskaNazwyPliku"].ToString(); } catch {}
         // bool.Parse accepts "True" or "False", which is what a boolean column value yields
         // through ToString().
         try { x.wskRozdzielUznObc = dr.IsNull("WskRozdzielUznObc") ? (bool?)null : bool.Parse(dr["WskRozdzielUznObc"].ToString()); } catch {}
         try { x.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString(); } catch {}
         // The date is parsed back from its culture-formatted text, so any part the text omits,
         // such as fractions of a second, is lost.
         try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
  
         return x; 
      } 
      catch
      { 
         return null; 
      } 
   } 
  
   /// <summary>
   /// Linear scan that returns the index of the first row whose OkresO and KontoKlucz text equal
   /// the object's values, or -1 when there is no match or x is null.
   /// </summary>
   public static int SzukajPozWDT(HBWBKontoParametr x, DataTable dt) {
     if (x != null) { 
       int i = 0;
       // Compares text, not typed values. A null okresO gives "" and a DBNull cell also gives "",
       // so an object with no period matches a row with an empty period.
       while (i < dt.Rows.Count && !(dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["KontoKlucz"].ToString() == x.kontoKlucz.ToString())) 
         i++; 
       if (i != dt.Rows.Count)
         return i; 
       else
         return -1;
     }
     else 
       return -1; 
   } 
  
   /// <summary>
   /// Returns the first row whose given column, read as text, equals wartKolumny, converted to an
   /// object. It returns null when no row matches.
   /// </summary>
   public static HBWBKontoParametr SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {  
     try { 
       int i = 0;
       // A column name the table lacks throws here, and the catch below turns that into null as
       // well.
       while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) 
         i++; 
       if (i == dt.Rows.Count)
         return null; 
       else
         return DataRow2HBWBKontoParametr(dt.Rows[i]);
     } 
     catch { 
       return null; 
     } 
   } 
   
   /// <summary>
   /// Interface member that always returns null for any key.
   /// </summary>
   public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
     return null;
   }

   /// <summary>
   /// Always reports false, whatever key is passed.
   /// </summary>
   public bool I_SprawdzPoprawnosc(string klucz) {
     return false;
   }

   /// <summary>
   /// Always returns an empty description.
   /// </summary>
   public string I_PobierzOpis(string klucz) {
     return "";
   }

   /// <summary>
   /// Always returns an empty key.
   /// </summary>
   public string I_DajKlucz() {
     return "";
   }
  
  /// <summary>
  /// Like DajWszystko, but loads only one period's rows into the same table name. The period is
  /// sent as Int32 with size 4 here, instead of the Int16 and size 2 used by the key lookups.
  /// </summary>
  public static DataSet DajWszystkoOkresO(int okresO, DataSet ds) {
    baza.PolDajDS_DA("select OkresO, KontoKlucz, Rejestr, KontoKsiegowe, ListaSySlowKthDost, ListaSySlowKthOdb, AlgKthDost, AlgKthOdb, SymbolDokParyDost, SymbolDokParyOdb, AlgNrParyDost, AlgNrParyOdb, FolderImportu, MaskaNazwyPliku, WskRozdzielUznObc, Oper, DataCzas from HBWBKontoParametr where okresO = @0", "HBWBKontoParametr", ds, okresO, DbType.Int32, 4);
    ds.Tables["HBWBKontoParametr"].PrimaryKey = new DataColumn[] { ds.Tables["HBWBKontoParametr"].Columns["OkresO"], ds.Tables["HBWBKontoParametr"].Columns["KontoKlucz"] }; 
    return ds; 
  }

  /// <summary>
  /// Deletes every row of the period in one statement. Unlike Usun, it writes no Oper or DataCzas
  /// stamp first and opens no transaction of its own.
  /// </summary>
  public static void UsunWszystkoOkresO(int okresO) {
    string sqlc = @"DELETE FROM HBWBKontoParametr
WHERE OkresO = @0";
    baza.PolBezW(sqlc, okresO, DbType.Int32, 4);
  }
     } 
  }
