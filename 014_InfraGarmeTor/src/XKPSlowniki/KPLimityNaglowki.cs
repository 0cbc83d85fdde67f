using System;
using System.Data;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.GarmeTor.XKPSlowniki
{
 /// <summary>
 /// Nagłówki słownikowych tablic kwot podstawowych (limitów)
 /// </summary>
[InitDb]
[InitUpr]
public class KPLimityNaglowki : IKlasaDziedzinowa {
  public Nullable<Int32> nrTablicyKP;
  public String nazwaSkr;
  public Nullable<Boolean> kalendarzowo;
  public Nullable<Boolean> razyEtat;
  public Nullable<Boolean> czyKategorie;
  public Nullable<Boolean> czyProgresja;
  public String opis255;
  public String nazwaKryteriumProgresji;
  public Nullable<char> typWielkościWyniku;
  public String nazwaWielkościWyniku;
  public Nullable<char> sposobObliczaniaStpyProgresji;
  public String oper;
  public Nullable<DateTime> dataCzas;

  #region Baza+Uprawnienia
  private static Infra.Bazy.DostepBd baza;
  private static Infra.Bezpieczenstwo.Uprawnienia upr;
  public static void SetBaza(Infra.Bazy.DostepBd baza1) { baza=baza1; }
  /// <summary>
  /// Both static members are shared by every instance and must be set before any database method is
  /// called, or those calls throw on null.
  /// </summary>
  public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
  {
   upr=upr1;
  }
  #endregion Baza+Uprawnienia

  /// <summary>
  /// Konstruktor obiektu z wartościami wszystkich pól
  /// </summary>
  /// <param name="nrTablicyKP">Nr słownikowej tablicy kwot podstawowych</param>
  /// <param name="nazwaSkr">Nazwa wyświetlana słownikowej tablicy kwot podstawowych</param>
  /// <param name="kalendarzowo">Czy limity zdefiniowane w Ob80 kalendarzowo</param>
  /// <param name="razyEtat">Czy limity zdefiniowane w Ob80 razy etat</param>
  /// <param name="czyKategorie">Czy limity zdefiniowane w Ob80 z pogrupowaniem na kategorie</param>
  /// <param name="czyProgresja">Czy limity zdefiniowane w Ob80 progresywnie</param>
  /// <param name="opis255">Opis słownikowej tablicy kwot podstawowych w nawiasach z tyn</param>
  /// <param name="nazwaKryteriumProgresji">Nazwa kryterium ilościowego progresji ogólnej</param>
  /// <param name="typWielkościWyniku">Typ wielkości wyniku progresji</param>
  /// <param name="nazwaWielkościWyniku">Nazwa wyświetlana wielkości kwoty wyniku progresji</param>
  /// <param name="sposobObliczaniaStpyProgresji">Sposób obliczanie stopy progresji</param>
  /// <param name="oper">Ostatni operator</param>
  /// <param name="dataCzas">Czas ostatniej modyfikacji</param>
  public KPLimityNaglowki( Nullable<Int32> nrTablicyKP, String nazwaSkr, Nullable<Boolean> kalendarzowo, Nullable<Boolean> razyEtat, Nullable<Boolean> czyKategorie, Nullable<Boolean> czyProgresja, String opis255, String nazwaKryteriumProgresji, Nullable<char> typWielkościWyniku, String nazwaWielkościWyniku, Nullable<char> sposobObliczaniaStpyProgresji, String oper, Nullable<DateTime> dataCzas) {
   this.nrTablicyKP =nrTablicyKP;
   this.nazwaSkr =nazwaSkr;
   this.kalendarzowo =kalendarzowo;
   this.razyEtat =razyEtat;
   this.czyKategorie =czyKategorie;
   this.czyProgresja =czyProgresja;
   this.opis255 =opis255;
   this.nazwaKryteriumProgresji =nazwaKryteriumProgresji;
   this.typWielkościWyniku =typWielkościWyniku;
   this.nazwaWielkościWyniku =nazwaWielkościWyniku;
   this.sposobObliczaniaStpyProgresji =sposobObliczaniaStpyProgresji;
   this.oper =oper;
   this.dataCzas =dataCzas;
  }
  /// <summary>
  /// Konstruktor obiektu tylko z wartościami domyślnymi
  /// </summary>
  public KPLimityNaglowki() {
  }
  /// <summary>
  /// Pobranie do obiektu DataSet wszystkich wierszy z tabelki
  /// </summary>
  /// <param name="ds">DataSet do którego pobieramy wszystkie wiersze tabelki</param>
  /// <returns>DataSet z dopisaną tabelką</returns>
  public static DataSet DajWszystko(DataSet ds)
  {
   baza.PolDajDS_DA(@"select nrTablicyKP, nazwaSkr, kalendarzowo, razyEtat, czyKategorie, czyProgresja, opis255, nazwaKryteriumProgresji, typWielkościWyniku, nazwaWielkościWyniku, sposobObliczaniaStpyProgresji, oper, dataCzas from KPLimityNaglowki",
                    "KPLimityNaglowki", ds);
   // The key is set on the in-memory table so callers can use Rows.Find by NrTablicyKP; the lookup
   // here uses the column name spelled with a capital N, matching by DataColumn's case-insensitive
   // rule.
   ds.Tables["KPLimityNaglowki"].PrimaryKey=new DataColumn[] { ds.Tables["KPLimityNaglowki"].Columns["NrTablicyKP"] };
   return ds;
  }

  /// <summary>
  /// Pobranie jednego wiersza z tablicy na obiekt ze wskazanym kluczem
  /// </summary>
  /// <param name="nrTablicyKP">Nr słownikowej tablicy kwot podstawowych</param>
  /// <returns>Obiekt dopasowujący się do warunków selecta</returns>
  public static KPLimityNaglowki DajObiekt(Nullable<Int32> nrTablicyKP)
  {
   DataTable dt=baza.PolDajDT_DA(@"select nrTablicyKP, nazwaSkr, kalendarzowo, razyEtat, czyKategorie, czyProgresja, opis255, nazwaKryteriumProgresji, typWielkościWyniku, nazwaWielkościWyniku, sposobObliczaniaStpyProgresji, oper, dataCzas from KPLimityNaglowki where NrTablicyKP=@0",
     nrTablicyKP??(object)DBNull.Value, System.Data.DbType.Int16, nrTablicyKP==null?1:2);
   KPLimityNaglowki kpLimityNaglowki=null;
   // Returns null when no row matches; a null key compares as NrTablicyKP = NULL, which matches no
   // row.
   if( dt.Rows.Count>0 )
    kpLimityNaglowki=DataRow2KPLimityNaglowki(dt.Rows[0]);
    return kpLimityNaglowki;
  }
  /// <summary>
  /// Sprawdzenie istnienia wiersza wskazanego kluczem
  /// </summary>
  /// <param name="nrTablicyKP">Nr słownikowej tablicy kwot podstawowych</param>
  /// <returns>true jeżeli wiersz istnieje</returns>
  public static bool CzyIstnieje(Nullable<Int32> nrTablicyKP)
  {
   return baza.PolDajInt(@"select count(*) from KPLimityNaglowki where NrTablicyKP=@0",
    nrTablicyKP??(object)DBNull.Value, System.Data.DbType.Int16, nrTablicyKP==null?1:2)>0;
  }
  #region Modyfikuj, Usun
  /// <summary>
  /// Modyfikacja wiersza w KPLimityNaglowki
  /// </summary>
  /// <returns>true</returns>
  public bool Modyfikuj()
  {
   // The key appears twice: @0 sets NrTablicyKP and @12 locates the row, both from the same field,
   // so this update cannot renumber a table. DataCzas is always taken from the server clock, never
   // from the object.
   baza.PolBezW(@"update KPLimityNaglowki set NrTablicyKP=@0, NazwaSkr=@1, Kalendarzowo=@2, RazyEtat=@3, CzyKategorie=@4, CzyProgresja=@5, Opis255=@6, NazwaKryteriumProgresji=@7, TypWielkościWyniku=@8, NazwaWielkościWyniku=@9, SposobObliczaniaStpyProgresji=@10, Oper=@11, DataCzas=GetDate() where NrTablicyKP=@12",
     nrTablicyKP??(object)DBNull.Value, System.Data.DbType.Int16, nrTablicyKP==null?1:2,
     nazwaSkr??(object)DBNull.Value, System.Data.DbType.AnsiString, nazwaSkr==null?1:nazwaSkr.Length,
     kalendarzowo??(object)DBNull.Value, System.Data.DbType.Boolean, kalendarzowo==null?1:1,
     razyEtat??(object)DBNull.Value, System.Data.DbType.Boolean, razyEtat==null?1:1,
     czyKategorie??(object)DBNull.Value, System.Data.DbType.Boolean, czyKategorie==null?1:1,
     czyProgresja??(object)DBNull.Value, System.Data.DbType.Boolean, czyProgresja==null?1:1,
     opis255??(object)DBNull.Value, System.Data.DbType.AnsiString, opis255==null?1:opis255.Length,
     nazwaKryteriumProgresji??(object)DBNull.Value, System.Data.DbType.AnsiString, nazwaKryteriumProgresji==null?1:nazwaKryteriumProgresji.Length,
     typWielkościWyniku??(object)DBNull.Value, System.Data.DbType.StringFixedLength, typWielkościWyniku==null?1:1,
     nazwaWielkościWyniku??(object)DBNull.Value, System.Data.DbType.AnsiString, nazwaWielkościWyniku==null?1:nazwaWielkościWyniku.Length,
     sposobObliczaniaStpyProgresji??(object)DBNull.Value, System.Data.DbType.StringFixedLength, sposobObliczaniaStpyProgresji==null?1:1,
     upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
     nrTablicyKP??(object)DBNull.Value, System.Data.DbType.Int16, nrTablicyKP==null?1:2);
   return true;
  }
  
  /// <summary>
  /// Usunięcie wiersza w KPLimityNaglowki
  /// </summary>
  /// <returns>true</returns>
  public bool Usun()
  {
   bool transakcja;
   baza.OtworzPolaczenie();
   // OtworzTransakcje reports whether this call started the transaction; only then does this
   // method commit or roll back, otherwise an enclosing transaction keeps control.
   transakcja=baza.OtworzTransakcje();
   oper=upr.Login;
   // Overwritten on the database side, since the update in Modyfikuj sets DataCzas with GetDate().
   this.dataCzas=DateTime.Now;
   try 
   {
    // Writes the current login and a fresh DataCzas onto the row before it is deleted, so that
    // change is recorded under the deleting operator; this call must stay before the delete.
    Modyfikuj(); // dla sladu zmiennych
    baza.PolBezW(@"delete from KPLimityNaglowki where NrTablicyKP=@0 ", nrTablicyKP??(object)DBNull.Value, System.Data.DbType.Int16, nrTablicyKP==null?1:2);
    if(transakcja)
    {
     baza.ZamknijTransakcje(true);
     baza.ZamknijPolaczenie();
     // transakcja commit
    }
   }
   catch (Exception e)
   {
    if(transakcja)
    {
     baza.ZamknijTransakcje(false);
     baza.ZamknijPolaczenie();
    }
    // Rethrowing with "throw e" resets the exception's stack trace to this line.
    throw e;
   }
   return true;
  }
 #endregion Modyfikuj, Usun
 /// <summary>
 /// Przepisanie wiersza z DataRow do obiektu KPLimityNaglowki
 /// 
 /// </summary>
 /// <param name="dr">wiersz DataRow z DataTable</param>
 /// <returns>KPLimityNaglowki lub null</returns>
 public static KPLimityNaglowki DataRow2KPLimityNaglowki(DataRow dr)
 {
  try
  {
   KPLimityNaglowki kpLimityNaglowki=new KPLimityNaglowki();
   // Each field is read in its own try so one bad value leaves only that field at its default and
   // the rest still load.
   try { kpLimityNaglowki.nrTablicyKP=(dr.IsNull("NrTablicyKP"))?null:(Int32?)Int32.Parse(dr["NrTablicyKP"].ToString()); } catch {}
   try { kpLimityNaglowki.nazwaSkr=(dr.IsNull("NazwaSkr"))?null:dr["NazwaSkr"].ToString(); } catch {}
   try { kpLimityNaglowki.kalendarzowo=(dr.IsNull("Kalendarzowo"))?null:(Boolean?)Boolean.Parse(dr["Kalendarzowo"].ToString()); } catch {}
   try { kpLimityNaglowki.razyEtat=(dr.IsNull("RazyEtat"))?null:(Boolean?)Boolean.Parse(dr["RazyEtat"].ToString()); } catch {}
   try { kpLimityNaglowki.czyKategorie=(dr.IsNull("CzyKategorie"))?null:(Boolean?)Boolean.Parse(dr["CzyKategorie"].ToString()); } catch {}
   try { kpLimityNaglowki.czyProgresja=(dr.IsNull("CzyProgresja"))?null:(Boolean?)Boolean.Parse(dr["CzyProgresja"].ToString()); } catch {}
   try { kpLimityNaglowki.opis255=(dr.IsNull("Opis255"))?null:dr["Opis255"].ToString(); } catch {}
   try { kpLimityNaglowki.nazwaKryteriumProgresji=(dr.IsNull("NazwaKryteriumProgresji"))?null:dr["NazwaKryteriumProgresji"].ToString(); } catch {}
   // Takes only the first character of a one-character column; an empty string throws and leaves
   // the field null.
   try { kpLimityNaglowki.typWielkościWyniku=(dr.IsNull("TypWielkościWyniku"))?null:(Char?)dr["TypWielkościWyniku"].ToString()[0]; } catch {}
   try { kpLimityNaglowki.nazwaWielkościWyniku=(dr.IsNull("NazwaWielkościWyniku"))?null:dr["NazwaWielkościWyniku"].ToString(); } catch {}
   try { kpLimityNaglowki.sposobObliczaniaStpyProgresji=(dr.IsNull("SposobObliczaniaStpyProgresji"))?null:(Char?)dr["SposobObliczaniaStpyProgresji"].ToString()[0]; } catch {}
   try { kpLimityNaglowki.oper=(dr.IsNull("Oper"))?null:dr["Oper"].ToString(); } catch {}
   try { kpLimityNaglowki.dataCzas=(dr.IsNull("DataCzas"))?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
   return kpLimityNaglowki;
  }
  catch
  {
   return null;
  }
 }
 /// <summary>
 /// Znajduje pozycję obiektu w kolekcji rzędów DataTable
 /// </summary>
 /// <param name="x">obiekt poszukiwany w DataTable</param>
 /// <param name="dt">DataTable w którym szukamy</param>
 /// <returns>pozycja w DataTable</returns>
 public static int SzukajPozWDT(KPLimityNaglowki x, DataTable dt)
 {
        if( x!=null )
        {
            int i=0;
            // Compares by text, so a null nrTablicyKP becomes "" and only matches rows with an
            // empty key; returns -1 when nothing matches.
            for(i=0; i<dt.Rows.Count 
             && dt.Rows[i]["NrTablicyKP"].ToString()!=x.nrTablicyKP.ToString(); i++ );
             if( i!=dt.Rows.Count )
              return i;
             else
              return -1;
        }
        else
         return -1;
 }
 /// <summary>
 /// Znajduje pozycję obiektu w DataTable na podstawie kolumny i jej wartości
 /// </summary>
 /// <param name="nazwaKolumny">nazwa DataSetowej kolumny tabeli</param>
 /// <param name="wartKolumny">wartoś szukana w tej kolumnie</param>
 /// <param name="dt">DataTable w którym szukamy</param>
 /// <returns></returns>
 public static KPLimityNaglowki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
 {
  try
  {
   int i=0;
   // An unknown column name throws inside the try, which turns into null just like no match.
   for(i=0; i<dt.Rows.Count
    && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny; i++ );
   if( i==dt.Rows.Count )
    return null;
   else
    return DataRow2KPLimityNaglowki(dt.Rows[i]);
  }
  catch
  {
   return null;
  }
 }
        #region implementacja metod :
        /// <summary>
        /// Wirtualna stała
        ///    minimalne wartości zdefiniongwane przez użytkownika dla DataSet - Kwot Podstawowych
        /// </summary>
        public static int MINUSERDEF_NrTablicyKP { get { return 200; } }
        /// <summary>
        /// Powiązania nrTablicyKP dla KPLimityNaglowki
        /// </summary>
        public static bool PowiazaniaNrTablicyKP(int nrtablicykp)
        {
            DataTable dt = null;
            try
            {
                // TOP 1 with LEFT joins returns one row whenever the header exists, dependants or
                // not, so the verification helper decides from the joined columns; any query error
                // leaves dt null and the error is swallowed.
                dt = baza.PolDajDT_DA(@"SELECT TOP 1 b.NrTablicyKP, c.NrTablicyKP, d.NrTablicyKP, e.NrTablicyKP, f.NrTablicyKP FROM KPLimityNaglowki AS a LEFT OUTER JOIN KPLimityMc AS b ON b.NrTablicyKP = a.NrTablicyKP LEFT OUTER JOIN KPLimityRok AS c ON c.NrTablicyKP = a.NrTablicyKP LEFT OUTER JOIN KPSlKlZal AS d ON d.NrTablicyKP = a.NrTablicyKP LEFT OUTER JOIN KPSlTypSkPl AS e ON e.NrTablicyKP = a.NrTablicyKP LEFT OUTER JOIN XSlSkPl AS f ON f.NrTablicyKP = a.NrTablicyKP WHERE a.NrTablicyKP=@0",
                    nrtablicykp, System.Data.DbType.Int16, 2);
            }
            catch
            {
            }
            // True means some dependant row refers to this number in one of the five joined
            // tables.
            return !DataControlAutomation.NullDataTableVerification(dt);
        }
        /// <summary>
        /// Pobranie kolejnego wolnego numeru NrTablicyKP 
        /// </summary>
        public static int NowyNrTablicyKP()
        { 
            int minVal = 0;
            minVal = MINUSERDEF_NrTablicyKP - 1;
            // The seed passed to isnull is 199, so an empty table yields 200; otherwise the result
            // is max+1, e.g. 450 gives 451.
            minVal = baza.PolDajInt("select isnull(max(NrTablicyKP),@0)+1 from KPLimityNaglowki", minVal

                    , System.Data.DbType.Int16, 2);
            // Raises any result below 200 to 200, so a table holding only numbers under 199 still
            // hands out 200 rather than a value inside the range reserved below
            // MINUSERDEF_NrTablicyKP.
            if (minVal < MINUSERDEF_NrTablicyKP)
                minVal = 200;
            return minVal;
        }
        /// <summary>
        /// Pobranie kolejnego wolnego numeru NrTablicyKP
        /// </summary>
        public static int KolejnyNrTablicyKP()
        {
            int minVal = 0;
            // Seed is 0 here, so an empty table yields 1 and no floor of 200 applies; unlike
            // NowyNrTablicyKP this can return a number below 200.
            minVal = baza.PolDajInt("select isnull(max(NrTablicyKP),@0)+1 from KPLimityNaglowki", minVal

                    , System.Data.DbType.Int16, 2);
            return minVal;
        }
        /// <summary>
        /// Walidacja istnienia obiektu o wskazanych parametrach
        /// </summary>
        /// <param name="nazwaSkr">Nazwa wyświetlana słownikowej tablicy kwot podstawowych</param>
        /// <returns>decyzja logiczna</returns>
        public static bool CzyIstnieje(string nazwaSkr)
        {
            return baza.PolDajInt(
                 "select count(*) from KPLimityNaglowki where nazwaSkr=@0 AND oper='POBRANIE'", 
                    nazwaSkr, System.Data.DbType.AnsiString, nazwaSkr.Length) > 0;
        }
        /// <summary>
        /// Dopisanie wiersza w KPLimityNaglowki
        ///     jeżeli NrTablicyKP przyjmuje wartości ponizej 1 to obiekt otrzyma nowy numer >=200
        /// </summary>
        /// <returns>true</returns>
        public bool Dopisz()
        {
            // A null nrTablicyKP compares false here, so it is inserted as DBNull rather than
            // given a new number; only values of 0 or less are replaced.
            if (nrTablicyKP < 1)
                nrTablicyKP = NowyNrTablicyKP();
            baza.PolBezW(
                 "insert into KPLimityNaglowki"
                 + "(NrTablicyKP, NazwaSkr, Kalendarzowo, RazyEtat, CzyKategorie, CzyProgresja, Opis255, NazwaKryteriumProgresji, TypWielkościWyniku, NazwaWielkościWyniku, SposobObliczaniaStpyProgresji, Oper, DataCzas) "
                 + " values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, GetDate())",
                 nrTablicyKP ?? (object)DBNull.Value, System.Data.DbType.Int16, nrTablicyKP == null ? 1 : 2,
                 nazwaSkr ?? (object)DBNull.Value, System.Data.DbType.AnsiString, nazwaSkr == null ? 1 : nazwaSkr.Length,
                 kalendarzowo ?? (object)DBNull.Value, System.Data.DbType.Boolean, kalendarzowo == null ? 1 : 1,
                 razyEtat ?? (object)DBNull.Value, System.Data.DbType.Boolean, razyEtat == null ? 1 : 1,
                 czyKategorie ?? (object)DBNull.Value, System.Data.DbType.Boolean, czyKategorie == null ? 1 : 1,
                 czyProgresja ?? (object)DBNull.Value, System.Data.DbType.Boolean, czyProgresja == null ? 1 : 1,
                 opis255 ?? (object)DBNull.Value, System.Data.DbType.AnsiString, opis255 == null ? 1 : opis255.Length,
                 nazwaKryteriumProgresji ?? (object)DBNull.Value, System.Data.DbType.AnsiString, nazwaKryteriumProgresji == null ? 1 : nazwaKryteriumProgresji.Length,
                 typWielkościWyniku ?? (object)DBNull.Value, System.Data.DbType.StringFixedLength, typWielkościWyniku == null ? 1 : 1,
                 nazwaWielkościWyniku ?? (object)DBNull.Value, System.Data.DbType.AnsiString, nazwaWielkościWyniku == null ? 1 : nazwaWielkościWyniku.Length,
                 sposobObliczaniaStpyProgresji ?? (object)DBNull.Value, System.Data.DbType.StringFixedLength, sposobObliczaniaStpyProgresji == null ? 1 : 1,
                 upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }
        /// <summary>
        /// Sprawdzenie, czy tablica o wskazanym numerze ma kategorie
        /// </summary>
        /// <param name="nrTablicyKP">Nr słownikowej tablicy kwot podstawowych</param>
        /// <returns>decyzja logiczna</returns>
        public static bool CzyTabelaMaKategorie(int nrTablicyKP)
        {
            string sql = @"SELECT	CzyKategorie
FROM	KPLimityNaglowki
WHERE	NrTablicyKP = @0";
            bool czyKategorie = false;
            using (IDataReader dr = baza.PolDajDataReader(
                        sql, nrTablicyKP, System.Data.DbType.Int16, 2))
            {
                // A missing row gives false; a NULL column value makes GetBoolean throw.
                if (dr.Read())
                    czyKategorie = dr.GetBoolean(0);
            }
            return czyKategorie;
        }
        
        /// <summary>
        /// Returns the CzyProgresja flag of the given table, false when no row has that number.
        /// </summary>
        public static bool CzyTabelaProgresywna(int nrTablicyKP)
        {
            string sql = @"SELECT	CzyProgresja
FROM	KPLimityNaglowki
WHERE	NrTablicyKP = @0";
            // Holds CzyProgresja despite the variable name; false when the row is missing.
            bool czyKategorie = false;
            using (IDataReader dr = baza.PolDajDataReader(
                        sql, nrTablicyKP, System.Data.DbType.Int16, 2))
            {
                if (dr.Read())
                    czyKategorie = dr.GetBoolean(0);
            }
            return czyKategorie;
        }

        /// <summary>
        /// Returns the Kalendarzowo flag of the given table, false when no row has that number.
        /// </summary>
        public static bool DajCzyKalendarzowo(int nrTablicyKP)
        {
            string sql = @"SELECT	Kalendarzowo
FROM	KPLimityNaglowki
WHERE	NrTablicyKP = @0";
            bool czyKalendarzowo = false;
            using (IDataReader dr = baza.PolDajDataReader(
                        sql, nrTablicyKP, System.Data.DbType.Int16, 2))
            {
                if (dr.Read())
                    czyKalendarzowo = dr.GetBoolean(0);
            }
            return czyKalendarzowo;
        }

        #region InterfaceIKlasaDziedzinowa
        /// <summary>
        /// Pobranie obiektu Klasy Dziedzinowej
        /// </summary>
        /// <param name="klucz">klucz obiektu zapisany ciągiem znaków</param>
        /// <returns>obiekt klasy dziedzinowej lub null</returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            KPLimityNaglowki knh=null;
            int t=-1;
            try
            {
                t=int.Parse(klucz);
                // Reuses this instance when the key matches its own number, avoiding a database
                // read; a key that does not parse returns null.
                if(t==this.nrTablicyKP)
                 knh=this;
                else
                 knh=DajObiekt(t);
            }
            catch
            {}
            return knh;
        }
        /// <summary>
        /// Sprawdzenie poprawności obiektu Klasy Dziedzinowej o wskazanym kluczu
        /// </summary>
        /// <param name="klucz">klucz obiektu zapisany ciągiem znaków</param>
        /// <returns>true-jeżeli istnieje taki i wskazuje na dobry obiekt</returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            int t=-1;
            try
            {
                // A key that does not parse leaves t at -1, so the existence check then looks for
                // -1.
                t=int.Parse(klucz);
            }
            catch
            {}
            return CzyIstnieje(t);
        }
        /// <summary>
        /// Pobranie krótkiego opisu obiektu Klasy Dziedzinowej o wskazanym kluczu
        /// </summary>
        /// <param name="klucz">klucz obiektu zapisany ciągiem znaków</param>
        /// <returns>opis lub null</returns>
        public string I_PobierzOpis(string klucz)
        {
            return ((KPLimityNaglowki)this.I_PobierzObiekt(klucz))?.nazwaSkr;
        }
        /// <summary>
        /// Daj klucz obiektu jako napis
        /// </summary>
        /// <returns>klucz</returns>
        public string I_DajKlucz()
        {
            // Throws if nrTablicyKP is null. The format pads to at least two digits, e.g. 5
            // becomes "05" and 201 stays "201".
            return ((Int32)nrTablicyKP).ToString("0#");
        }
        #endregion InterfaceIKlasaDziedzinowa

        #endregion implementacja metod

 }
}
