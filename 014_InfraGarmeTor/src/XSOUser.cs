using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;
using System;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
/// <summary>
/// Klasa obługuje model danych XSOUser oraz komunikacje z baza danych
/// </summary>
[InitDb]
[InitUpr]
public class XSOUser: IKlasaDziedzinowa
{
    /// <summary>
    /// Static connection shared by every instance; SetBaza must run before any query method,
    /// otherwise each call throws on a null reference.
    /// </summary>
    private static DostepBd baza;									//uchwyt do połączenia z bazą danych
    public Nullable<int> okresO;									//Nazwa atrybutu:okresO
    public Nullable<int> nrDef;									//Nazwa atrybutu:nrDef
    public Nullable<char> typModulUser;									//Nazwa atrybutu:typModulUser
    public string symbolModulu;									//Nazwa atrybutu:symbolModulu
    public string oper;									//Nazwa atrybutu:oper
    public Nullable<DateTime> dataCzas;									//Nazwa atrybutu:dataCzas
    /// <summary>
    /// Static rights object; Dopisz, Modyfikuj, Usun and KopiujTabeleDoNowegoOkresu read its Login,
    /// so SetUprawnienia must run first.
    /// </summary>
    private static Uprawnienia upr;

    ///////////////////////  KONSTRUKTORY   ////////////////////

    /// <summary>
    /// Konstrukcja
    /// </summary>
    /// <param name=okresO>Atrybut tabeli XSOUser</param>
    /// <param name=nrDef>Atrybut tabeli XSOUser</param>
    /// <param name=typModulUser>Typ modułu używającego modelu danych : 0 - Model podstawowy, 1 - Model Alternatywny</param>
    /// <param name=symbolModulu>Symbol modułu</param>
    /// <param name=oper>Operator zmian</param>
    /// <param name=dataCzas>Data ostatniej modyfikacji</param>
    public XSOUser(Nullable<int> okresO, Nullable<int> nrDef, Nullable<char> typModulUser, string symbolModulu, string oper, Nullable<DateTime> dataCzas)
    {
         this.okresO = okresO;
         this.nrDef = nrDef;
        this.typModulUser = typModulUser;
        this.symbolModulu = symbolModulu;
        this.oper = oper;
        this.dataCzas = dataCzas;
    }

    /// <summary>
    /// Konstruktor domyślny - ustawia wszystkie pola pustę
    /// </summary>
    public XSOUser()
    {
    }

    ///////////////////////  METODY STATYCZNE   ////////////////////

    /// <summary>
    /// Metoda ustala połączenie do bazy danych
    /// </summary>
    /// <param name=baza1>Połączenie do bazy danych</param>
    public static void SetBaza(DostepBd baza1)  {
        XSOUser.baza=baza1;
     }
    public static void SetUprawnienia(Uprawnienia upr1)  {
       upr=upr1;
     }
    /// <summary>
    /// Metoda pobiera wszystkie rekordy z XSOUser
    /// </summary>
    /// <param name=ds>Dataset do którego dane zostaną wpisane.</param>
    /// <returns>Załadowany dataset.</returns>
    public static DataSet DajWszystko(DataSet ds)
    {
        baza.PolDajDS_DA("select okresO, nrDef, typModulUser, symbolModulu, oper, dataCzas from XSOUser", "XSOUser", ds);
        // The key uses the names OkresO, NrDef and SymbolModulu while the select lists them in
        // lower case; DataColumnCollection lookup by name falls back to a case-insensitive match,
        // so these resolve.
        ds.Tables["XSOUser"].PrimaryKey=new DataColumn[] {ds.Tables["XSOUser"].Columns["OkresO"], ds.Tables["XSOUser"].Columns["NrDef"], ds.Tables["XSOUser"].Columns["SymbolModulu"]};
        return ds;
    }

    /// <summary>
    /// Metoda pobiera rekord o wskazanym identyfikatorze z bazy danych (lub NULL gdy nie znajdzie danych)
    /// </summary>
    /// <param name=okresO>Wartość atrybutu OkresO</param>
    /// <param name=nrDef>Wartość atrybutu NrDef</param>
    /// <param name=symbolModulu>Wartość atrybutu SymbolModulu</param>
    /// <returns>Obiekt</returns>
    public static XSOUser DajObiekt(Nullable<int> okresO, Nullable<int> nrDef, string symbolModulu)
    {
        // Each parameter is passed as value, type and size; a null key goes in as DBNull with size
        // 1, and the string size is its actual length. A null key column never equals DBNull in
        // SQL, so a null key finds no row.
        DataTable dt=baza.PolDajDT_DA("select okresO, nrDef, typModulUser, symbolModulu, oper, dataCzas from XSOUser where OkresO=@0 AND NrDef=@1 AND SymbolModulu=@2", (object)okresO ?? DBNull.Value, DbType.Int16, (okresO==null)?1:2, (object)nrDef ?? DBNull.Value, DbType.Int16, (nrDef==null)?1:2, (object)symbolModulu ?? DBNull.Value, DbType.AnsiString, (symbolModulu==null)?1:symbolModulu.Length);
        XSOUser x=null;
        // Only the first row is used; the three columns form the key, so at most one row is
        // expected.
        if (dt.Rows.Count>0) x=DataRow2XSOUser(dt.Rows[0]);
        return x;
    }

    /// <summary>
    /// Metoda sprawdza, czy rekord o wskazanych identyfikatorach istnieje.
    /// </summary>
    /// <param name=okresO>Wartość atrybutu OkresO</param>
    /// <param name=nrDef>Wartość atrybutu NrDef</param>
    /// <param name=symbolModulu>Wartość atrybutu SymbolModulu</param>
    /// <returns>True gdy istnieje</returns>
    public static bool CzyIstnieje(Nullable<int> okresO, Nullable<int> nrDef, string symbolModulu)
    {
        // Same parameter layout as DajObiekt; true when at least one row matches the full key.
        return (baza.PolDajInt("select count(*) from XSOUser where OkresO=@0 AND NrDef=@1 AND SymbolModulu=@2", (object)okresO ?? DBNull.Value, DbType.Int16, (okresO==null)?1:2, (object)nrDef ?? DBNull.Value, DbType.Int16, (nrDef==null)?1:2, (object)symbolModulu ?? DBNull.Value, DbType.AnsiString, (symbolModulu==null)?1:symbolModulu.Length)>0);
    }

    /// <summary>
    /// Metoda dopisuje rekord do bazy
    /// </summary>
    /// <returns>True gdy sie udalo</returns>
    public bool Dopisz()
    {
        // Oper is always taken from the current login rather than the oper field, and DataCzas is
        // set on the server by GetDate(), so values held in the object are ignored. Returns true
        // in every case; failures surface only as exceptions.
        baza.PolBezW("insert into XSOUser(OkresO, NrDef, TypModulUser, SymbolModulu, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", (object)okresO ?? DBNull.Value, DbType.Int16, (okresO==null)?1:2, (object)nrDef ?? DBNull.Value, DbType.Int16, (nrDef==null)?1:2, (object)typModulUser ?? DBNull.Value, DbType.StringFixedLength, (typModulUser==null)?1:1, (object)symbolModulu ?? DBNull.Value, DbType.AnsiString, (symbolModulu==null)?1:symbolModulu.Length, upr.Login,DbType.AnsiString,upr.Login.Length);
        return true;
    }

    /// <summary>
    /// Metoda modyfikuje istniejący  rekord
    /// </summary>
    /// <returns>True gdy się udało</returns>
    public bool Modyfikuj()
    {
        // Parameters @5 to @7 repeat the current key, so the key columns are set to the values
        // they are matched on; this call cannot move a record to another key. Oper and DataCzas
        // are again replaced by the login and server time.
        baza.PolBezW("update XSOUser set OkresO=@0, NrDef=@1, TypModulUser=@2, SymbolModulu=@3, Oper=@4, DataCzas=GetDate() where OkresO=@5 and NrDef=@6 and SymbolModulu=@7", (object)okresO ?? DBNull.Value, DbType.Int16, (okresO==null)?1:2, (object)nrDef ?? DBNull.Value, DbType.Int16, (nrDef==null)?1:2, (object)typModulUser ?? DBNull.Value, DbType.StringFixedLength, (typModulUser==null)?1:1, (object)symbolModulu ?? DBNull.Value, DbType.AnsiString, (symbolModulu==null)?1:symbolModulu.Length, upr.Login,DbType.AnsiString,upr.Login.Length, (object)okresO ?? DBNull.Value, DbType.Int16, (okresO==null)?1:2, (object)nrDef ?? DBNull.Value, DbType.Int16, (nrDef==null)?1:2, (object)symbolModulu ?? DBNull.Value, DbType.AnsiString, (symbolModulu==null)?1:symbolModulu.Length);
        return true;
    }

    /// <summary>
    /// Metoda usuwa jeden rekord
    /// </summary>
    /// <returns>True gdy sie udalo</returns>
    public bool Usun()
    {
        // Connection and transaction are opened here so that the update and the delete run as one
        // unit.
        baza.OtworzPolaczenie();
        // przezw is true only when this call opened the transaction; when a caller already holds
        // one, commit, rollback and closing are left to that caller.
        bool przezw=baza.OtworzTransakcje();
        oper=upr.Login;
        dataCzas=DateTime.Now;
        try
        {
            // The row is updated first so the deleting login and time are written to it before
            // removal, which leaves them visible to anything that reacts to the update.
            Modyfikuj();
            baza.PolBezW("delete from XSOUser where OkresO=@0 and NrDef=@1 and SymbolModulu=@2 ", (object)okresO ?? DBNull.Value, DbType.Int16, (okresO==null)?1:2, (object)nrDef ?? DBNull.Value, DbType.Int16, (nrDef==null)?1:2, (object)symbolModulu ?? DBNull.Value, DbType.AnsiString, (symbolModulu==null)?1:symbolModulu.Length);

            if (przezw) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
        }
        catch (Exception blad)
        {
            if (przezw) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
            // Rethrowing with "throw blad" resets the stack trace to this line.
            throw blad;
        }
        return true;
    }

    /// <summary>
    /// Konwersja wiersza danych na obiekt
    /// </summary>
    /// <param name=dr>Wiersz do konwersji</param>
    /// <returns>Obiekt</returns>
    public static XSOUser DataRow2XSOUser(DataRow dr)
    {
        try
        {
            XSOUser za=new XSOUser();
            // Each field is read in its own try, so a column that is missing or fails to parse
            // leaves only that field null and the rest of the object is still filled.
            try { za.okresO=(dr.IsNull("OkresO"))?null:(Nullable<int>)int.Parse(dr["OkresO"].ToString()); } catch { }
            try { za.nrDef=(dr.IsNull("NrDef"))?null:(Nullable<int>)int.Parse(dr["NrDef"].ToString()); } catch { }
            // Only the first character of the stored text is kept, for example "1" gives '1'.
            try { za.typModulUser=(dr.IsNull("TypModulUser"))?null:(Nullable<char>)dr["TypModulUser"].ToString()[0]; } catch { }
            try { za.symbolModulu=(dr.IsNull("SymbolModulu"))?null:dr["SymbolModulu"].ToString(); } catch { }
            try { za.oper=(dr.IsNull("Oper"))?null:dr["Oper"].ToString(); } catch { }
            try { za.dataCzas=(dr.IsNull("DataCzas"))?null:(Nullable<DateTime>)DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
            return za;
        }
        catch { return null; }
    }

    ///////////////////////  METODY OPERUJĄCE NA DATATABLE   ////////////////////

    /// <summary>
    /// Szuka pozycji na podstawie wartości kluczy
    /// </summary>
    /// <param name=x>Obiekt do znalezienia</param>
    /// <param name=dt>Datatable w którym szukamy</param>
    /// <returns>Numer pozycji w przypadku znalezienia, -1 inaczej</returns>
    public static int SzukajPozWDT(XSOUser x, DataTable dt)
    {
        if (x!=null)
        {
            int i;
            // Rows are compared as text against ToString() of the key fields; a null okresO gives
            // "", which matches a DBNull cell. A null symbolModulu throws NullReferenceException.
            for (i=0; i<dt.Rows.Count && !(dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["NrDef"].ToString() == x.nrDef.ToString() && dt.Rows[i]["SymbolModulu"].ToString() == x.symbolModulu.ToString()); i++);
            // -1 also comes back for a null x.
            if (i!=dt.Rows.Count) return i; else return -1;
        }
        else return -1;
    }

    /// <summary>
    /// Funkcja tworzy obiekt z pierwszego wiersza z data table jeżeli wartość wskazanego pola jest równa podanej wartości. Null gdy nie ma wiersza spełniającego podane kryteria
    /// </summary>
    /// <param name=nazwaKolumny>Nazwa szukanej kolumny</param>
    /// <param name=wartKolumny>Wartość szukana w danej kolumnie</param>
    /// <param name=dt>Datatable w którym pojawiają się rekordy opisujące ten typ obiektu</param>
    /// <returns>XSOUser jeżeli znalazł lub null gdy nie znalazł</returns>
    public static XSOUser SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
        try
        {
            int i;
            // Linear scan by text comparison; an unknown column name throws and is turned into
            // null by the catch below.
            for (i=0; i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);
            if (i==dt.Rows.Count) return null;
            return XSOUser.DataRow2XSOUser(dt.Rows[i]);
        }
        catch { return null; }
    }
    #region Implementacja IKlasaDziedzinowa

    /// <summary>
    /// Implementacja interfejsu IKlasaDziedzinowa - zawsze zwraca null
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
        return null;
    }

    /// <summary>
    /// Implementacja interfejsu IKlasaDziedzinowa - zawsze zwraca false
    /// </summary>
    public bool I_SprawdzPoprawnosc(string klucz)
    {
        return false;
    }

    /// <summary>
    /// Implementacja interfejsu IKlasaDziedzinowa - zawsze zwraca pusty napis
    /// </summary>
    public string I_PobierzOpis(string klucz)
    {
        return "";
    }

    /// <summary>
    /// Implementacja interfejsu IKlasaDziedzinowa - zawsze zwraca pusty napis
    /// </summary>
    public string I_DajKlucz()
    {
        return "";
    }

    #endregion

#region kod szkieletu:public static bool CzyIstnieje(int okresO, string symbolModulu, char typModulu)
    /// <summary>
    /// sprawdza czy istnieje przypisanie
    /// </summary>
    /// <param name="okresO">okres obrachunkowy</param>
    /// <param name="symbolModulu">symbol modułu</param>
    /// <param name="typModulu">typ modułu - getall daj typ</param>
    /// <returns>true, jeżeli istnieje</returns>
    public static bool CzyIstnieje(int okresO, string symbolModulu, char typModulu)
    {
        // Unlike the full-key overload, NrDef is not filtered, so this answers whether the module
        // has any model of the given type in the period. A null symbolModulu throws before the
        // query runs.
        return baza.PolDajInt("select count(*) from XSOUser where OkresO=@0 AND SymbolModulu=@1 AND TypModulUser=@2",
            okresO, DbType.Int16, 2,
            symbolModulu, DbType.AnsiString, symbolModulu.Length,
            typModulu, DbType.StringFixedLength, 1
            ) > 0;
    }
#endregion

#region kod szkieletu:public static int DajNrDef(int okreso, string symbolmodulu, char typmodulu)
    /// <summary>
    /// zwraca wartość nr_def dla parametrów
    /// </summary>
    /// <param name="okreso">okres obrachunkowy</param>
    /// <param name="symbolmodulu">symbol modułu</param>
    /// <param name="typmodulu">typ modułu - getall daj typ</param>
    /// <returns>nr_def, jeżeli istnieje</returns>
    public static int DajNrDef(int okreso, string symbolmodulu, char typmodulu)
    {
        // -1 is returned when no row matches; an error from the query is passed on to the caller.
        // "top (1)" without ORDER BY picks an arbitrary row when several definitions match;
        // isnull turns a missing row into -1.
        return XSOUser.baza.PolDajInt("select isnull ((select top (1) NrDef from XSOUser " +
            "where OkresO=@0 AND SymbolModulu=@1 AND TypModulUser=@2), " +
            "- 1)",
            okreso, DbType.Int16, 2,
            symbolmodulu, DbType.AnsiString, symbolmodulu.Length,
            typmodulu, DbType.StringFixedLength, 1);
    }
    #endregion

    #region kody szkieletu
    /// <summary>Tablica zawierająca nazwy typów modelu</summary>
    public static readonly string[] TypModeluNapisy = { "Podstawowy", "Alternatywny" };

    #endregion

    /// <summary>
    /// Pobiera z bazy dane użytkowania dla podanej struktury organizacyjnej.
    /// </summary>
    /// <param name="nrDef">Numer definicji</param>
    /// <param name="okresO">Numer okresu obrachunkowego</param>
    /// <param name="ds">Wypełniane DataSet - nie może być null</param>
    /// <returns>Załadowany DataSet</returns>
    public static DataSet DajModulyUzywajaceModel(int nrDef, int okresO, DataSet ds)
    {
        // The primary key is set after loading, so the table must end up with the OkresO, NrDef
        // and SymbolModulu columns.
        baza.PolDajDS_DA("select okresO, nrDef, typModulUser, symbolModulu, oper, dataCzas from XSOUser where nrDef=@0 and okresO=@1",
            "XSOUser", ds, nrDef, DbType.Int16, 2, okresO, DbType.Int16, 2);
        ds.Tables["XSOUser"].PrimaryKey = new DataColumn[] { ds.Tables["XSOUser"].Columns["OkresO"], ds.Tables["XSOUser"].Columns["NrDef"], ds.Tables["XSOUser"].Columns["SymbolModulu"] };
        return ds;
    }

    /// <summary>
    /// Pobiera z bazy danych listę XSOUser z wybranego okresu i o podanym symbolu modułu, z właściwości (XSOWykaz) symbolModZal, nzDefSO i status
    /// </summary>
    /// <param name="okresO">Numer okresu</param>
    /// <param name="symbolModulu">Symbol modułu</param>
    /// <param name="ds">Wypełniany dataset (nie może mieć wartości null)</param>
    /// <returns>Załadowany dataset</returns>
    public static DataSet DajUzytkowaneModele(int okresO, string symbolModulu, DataSet ds)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("SELECT u.okresO, u.nrDef, u.typModulUser, u.symbolModulu, u.oper, u.dataCzas, w.symbolModZal, w.nzDefSO, w.status,");
        sb.Append("CASE u.typModulUser WHEN '0' THEN 'Podstawowy' WHEN '1' THEN 'Alternatywny' END AS TypSlownie,");
        sb.Append("CASE w.status WHEN 'R' THEN 'Roboczy' WHEN 'S' THEN 'Skończony' END AS StatusSlownie ");
        sb.Append("FROM XSOUser u, XSOWykaz w ");
        // The join to XSOWykaz on period and definition number drops XSOUser rows that have no
        // matching list entry. The CASE expressions yield NULL for codes other than '0'/'1' and
        // 'R'/'S'.
        sb.Append("WHERE u.symbolModulu=@0 AND u.okresO=@1 AND u.okresO=w.okresO AND u.nrDef=w.nrDef");
        baza.PolDajDS_DA(sb.ToString(), "XSOUser", ds, symbolModulu, DbType.AnsiString, symbolModulu.Length, okresO, DbType.Int16, 2);
        ds.Tables["XSOUser"].PrimaryKey = new DataColumn[] { ds.Tables["XSOUser"].Columns["OkresO"], ds.Tables["XSOUser"].Columns["NrDef"], ds.Tables["XSOUser"].Columns["SymbolModulu"] };
        return ds;
    }

    /// <summary>
    /// Zwraca informację o słownikach używających danego modułu i mających segment
    /// </summary>
    /// <param name="okresO">Okres obrachunkowy</param>
    /// <param name="symbolModulu">Symbol modułu</param>
    /// <param name="sySlowSegm">Symbol słownika segmentu</param>
    /// <param name="ds">Wypełniany dataset - nie może mieć wartości null</param>
    /// <returns>Załadowany dataset</returns>
    public static DataSet DajUzytkowaneModeleZSegmentem(int okresO, string symbolModulu, String sySlowSegm, DataSet ds)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("SELECT u.okresO, u.nrDef, u.typModulUser, u.symbolModulu, u.oper, u.dataCzas, w.symbolModZal, w.nzDefSO, w.status,");
        sb.Append(" CASE u.typModulUser WHEN '0' THEN 'Podstawowy' WHEN '1' THEN 'Alternatywny' END AS TypSlownie,");
        sb.Append(" CASE w.status WHEN 'R' THEN 'Roboczy' WHEN 'S' THEN 'Skończony' END AS StatusSlownie");
        sb.Append(" FROM XSOUser u INNER JOIN XSOWykaz w ON u.okresO = w.okresO AND u.nrDef = w.nrDef");
        sb.Append(" WHERE u.symbolModulu=@0 AND u.okresO=@1 AND EXISTS(");
        sb.Append(" SELECT * FROM XSOModel model");
        sb.Append(" WHERE model.okresO = u.okresO AND model.nrDef = u.nrDef AND model.SySlowSegm=@2)");
        // A null symbolModulu or sySlowSegm throws when its Length is read. EXISTS keeps each user
        // row once, however many XSOModel rows match.
        baza.PolDajDS_DA(sb.ToString(), "XSOUser", ds, symbolModulu, DbType.AnsiString, symbolModulu.Length, okresO, DbType.Int16, 2, sySlowSegm, DbType.AnsiString, sySlowSegm.Length);
        ds.Tables["XSOUser"].PrimaryKey = new DataColumn[] { ds.Tables["XSOUser"].Columns["OkresO"], ds.Tables["XSOUser"].Columns["NrDef"], ds.Tables["XSOUser"].Columns["SymbolModulu"] };
        return ds;
    }

    /// <summary>
    /// Kopiuje modele dla wskazanego okresu z innego okresu, modyfikujac operatorów i daty
    /// </summary>
    /// <param name="upr">Uprawnienia użytkownika</param>
    /// <param name="okres">Okres do którego kopiujemy</param>
    /// <param name="popOkres">Okres źródłowy</param>
    /// <returns>Liczba zmodyfikowanych wpisów</returns>
    public static int KopiujTabeleDoNowegoOkresu(Uprawnienia upr, int okres, int popOkres)
    {
        // Rows from the source period @2 are copied into @0 only where the same NrDef and
        // SymbolModulu is not already present in @0, the anti-join t2.OkresO IS NULL, so repeated
        // runs add nothing twice. When the module already has a type 0 entry in the target period,
        // a copied row is stored as type 1, which keeps a single basic model per module.
        string sql = @"INSERT INTO XSOUser (OkresO, NrDef, TypModulUser, SymbolModulu, Oper, DataCzas)
 SELECT @0, 
	t1.NrDef, 
	CASE WHEN EXISTS 
		(
			SELECT NrDef 
			FROM XSOUser tTest 
			WHERE tTest.OkresO = @0
				AND tTest.SymbolModulu = t1.SymbolModulu
				AND tTest.TypModulUser = 0
		) THEN 1 ELSE t1.TypModulUser END ""TypModulUser"",
	t1.SymbolModulu, 
	@1, 
	GETDATE()
 FROM XSOUser t1 LEFT OUTER JOIN XSOUser t2 ON t1.OkresO = @2 AND t2.OkresO = @0 AND t1.NrDef = t2.NrDef AND t1.SymbolModulu = t2.SymbolModulu
 WHERE t1.OkresO = @2 AND t2.OkresO IS NULL
;SELECT @@ROWCOUNT";

        // The method's upr parameter hides the static field, so the login comes from the caller.
        // SELECT @@ROWCOUNT returns the number of inserted rows; 0 means nothing was left to copy.
        return baza.PolDajInt(sql, okres, DbType.Int16, 2, upr.Login, DbType.AnsiString, upr.Login.Length, popOkres, DbType.Int16, 2);
    }

}
}
