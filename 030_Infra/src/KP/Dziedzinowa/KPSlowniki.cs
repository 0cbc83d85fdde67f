/*
 * Maps rows of the KPSlowniki table, keyed by SymbSlow, to objects with one public field per
 * column, and back. It uses the same static DostepBd and Uprawnienia setup and the value, DbType
 * and size parameter triples as the other domain classes. Static readers load the whole table, a
 * slice filtered by a LIKE pattern, or the highest symbol matching a pattern. Instance methods
 * insert, update or delete the row whose SymbSlow equals the object's field.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa {
    [InitDb]
    [InitUpr]
    public class KPSlowniki : IKlasaDziedzinowa {
	    /// <summary>
	    /// Shared by all instances and static methods; it must be set through SetBaza before any
	    /// query runs.
	    /// </summary>
	    private static DostepBd baza;
	    private static Uprawnienia upr;
	    public static void SetBaza(DostepBd baza1) {
		    baza = baza1;
	    }
	    public static void SetUprawnienia(Uprawnienia upr1) {
		    upr = upr1;
	    }
	
	    // deklaracje atrybutow
	    public string symbSlow;
	    public string nazwa;
	    public Nullable<bool> klasyfGus;
	    public Nullable<bool> klasyfZus;
	    public Nullable<char> typKoduDostepu;
	    public string oper;
	    public Nullable<DateTime> dataCzas;


	    public KPSlowniki(string symbSlow, string nazwa, Nullable<bool> klasyfGus, Nullable<bool> klasyfZus, Nullable<char> typKoduDostepu, string oper, Nullable<DateTime> dataCzas) {
		    this.symbSlow = symbSlow;
		    this.nazwa = nazwa;
		    this.klasyfGus = klasyfGus;
		    this.klasyfZus = klasyfZus;
		    this.typKoduDostepu = typKoduDostepu;
		    this.oper = oper;
		    this.dataCzas = dataCzas;
	    }

	    public KPSlowniki(){
		
	    }

	    /// <summary>
	    /// Loads every row into the KPSlowniki table of ds and makes SymbSlow its primary key, so
	    /// rows can be found by symbol.
	    /// </summary>
	    public static DataSet DajWszystko(DataSet ds) {
		    baza.PolDajDS_DA("select symbSlow, nazwa, klasyfGus, klasyfZus, typKoduDostepu, oper, dataCzas from KPSlowniki"
			    , "KPSlowniki", ds);
		    ds.Tables["KPSlowniki"].PrimaryKey = new DataColumn [] {
			    ds.Tables["KPSlowniki"].Columns["SymbSlow"]
		    };
		    return ds;
	    }

	    /// <summary>
	    /// Returns the row with this SymbSlow converted to an object, or null when none exists.
	    /// </summary>
	    public static KPSlowniki DajObiekt(string symbSlow) {
		    DataTable dt = baza.PolDajDT_DA(
			    "select symbSlow, nazwa, klasyfGus, klasyfZus, typKoduDostepu, oper, dataCzas from KPSlowniki where SymbSlow=@0"
				    , symbSlow==null?(object)DBNull.Value:symbSlow,DbType.AnsiString, symbSlow==null?1:symbSlow.Length			    );
		    KPSlowniki res=null;
		    if (dt.Rows.Count > 0) {
			    res=DataRow2KPSlowniki(dt.Rows[0]);
		    }
		    return res;
	    }

	    public static bool CzyIstnieje(string symbSlow) {
		    return baza.PolDajInt(
			    "select count(*) from KPSlowniki where SymbSlow=@0"
				    , symbSlow==null?(object)DBNull.Value:symbSlow,DbType.AnsiString, symbSlow==null?1:symbSlow.Length) > 0;
	    }

	    /// <summary>
	    /// Oper comes from upr.Login and DataCzas from GetDate(), so the object's own oper and
	    /// dataCzas are not stored. Returns true unless PolBezW throws.
	    /// </summary>
	    public bool Dopisz() {
		    baza.PolBezW(
			    "insert into KPSlowniki(SymbSlow, Nazwa, KlasyfGus, KlasyfZus, TypKoduDostepu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())",
				    symbSlow==null?(object)DBNull.Value:symbSlow,DbType.AnsiString, symbSlow==null?1:symbSlow.Length,
				    nazwa==null?(object)DBNull.Value:nazwa,DbType.AnsiString, nazwa==null?1:nazwa.Length,
				    klasyfGus==null?(object)DBNull.Value:klasyfGus,DbType.Boolean, klasyfGus==null?1:1,
				    klasyfZus==null?(object)DBNull.Value:klasyfZus,DbType.Boolean, klasyfZus==null?1:1,
				    typKoduDostepu==null?(object)DBNull.Value:typKoduDostepu,DbType.StringFixedLength, typKoduDostepu==null?1:1,
				    upr.Login, DbType.AnsiString, upr.Login.Length);
		    return true;
	    }



	    /// <summary>
	    /// SymbSlow is both written and used in the WHERE clause, so the symbol itself is unchanged
	    /// by this update.
	    /// </summary>
	    public bool Modyfikuj() {
		    baza.PolBezW(
			    "update KPSlowniki set SymbSlow=@0, Nazwa=@1, KlasyfGus=@2, KlasyfZus=@3, TypKoduDostepu=@4, Oper=@5, DataCzas=GetDate() where SymbSlow=@6" ,
				    symbSlow==null?(object)DBNull.Value:symbSlow,DbType.AnsiString, symbSlow==null?1:symbSlow.Length,
				    nazwa==null?(object)DBNull.Value:nazwa,DbType.AnsiString, nazwa==null?1:nazwa.Length,
				    klasyfGus==null?(object)DBNull.Value:klasyfGus,DbType.Boolean, klasyfGus==null?1:1,
				    klasyfZus==null?(object)DBNull.Value:klasyfZus,DbType.Boolean, klasyfZus==null?1:1,
				    typKoduDostepu==null?(object)DBNull.Value:typKoduDostepu,DbType.StringFixedLength, typKoduDostepu==null?1:1,
				    upr.Login, DbType.AnsiString, upr.Login.Length,
				    symbSlow==null?(object)DBNull.Value:symbSlow,DbType.AnsiString, symbSlow==null?1:symbSlow.Length			    );
		    return true;
	    }

	    /// <summary>
	    /// The row is updated first so Oper and DataCzas record who deleted it and when, then it is
	    /// deleted. Commit, rollback and closing the connection happen only if this call opened the
	    /// transaction.
	    /// </summary>
	    public bool Usun() {
		    baza.OtworzPolaczenie();
		    bool transOtwarta = baza.OtworzTransakcje();
		    this.oper = upr.Login;
		    this.dataCzas = DateTime.Now;
		    try{
			    this.Modyfikuj();
			    baza.PolBezW(
				    "delete from KPSlowniki where SymbSlow=@0 " ,
					    symbSlow==null?(object)DBNull.Value:symbSlow,DbType.AnsiString, symbSlow==null?1:symbSlow.Length				    );
			    if(transOtwarta){
				    baza.ZamknijTransakcje(true);
				    baza.ZamknijPolaczenie();
			    }
		    }catch(Exception ex){
			    if(transOtwarta){
				    baza.ZamknijTransakcje(false);
				    baza.ZamknijPolaczenie();
			    }
			    throw ex;
		    }
		    return true;
	    }

	    /// <summary>
	    /// Fields are filled one by one, and a failure on any column leaves only that field null.
	    /// KlasyfGus and KlasyfZus go through bool.Parse of the column's string form.
	    /// </summary>
	    public static KPSlowniki DataRow2KPSlowniki(DataRow dr) {
		    try{
			    KPSlowniki itNew = new KPSlowniki();
			    try {itNew.symbSlow = dr.IsNull("SymbSlow") ? (string)null : dr["SymbSlow"].ToString();} catch {}
			    try {itNew.nazwa = dr.IsNull("Nazwa") ? (string)null : dr["Nazwa"].ToString();} catch {}
			    try {itNew.klasyfGus = dr.IsNull("KlasyfGus") ? (Nullable<bool>)null : bool.Parse(dr["KlasyfGus"].ToString());} catch {}
			    try {itNew.klasyfZus = dr.IsNull("KlasyfZus") ? (Nullable<bool>)null : bool.Parse(dr["KlasyfZus"].ToString());} catch {}
			    try {itNew.typKoduDostepu = dr.IsNull("TypKoduDostepu") ? (Nullable<char>)null : dr["TypKoduDostepu"].ToString()[0];} catch {}
			    try {itNew.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();} catch {}
			    try {itNew.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzas"].ToString());} catch {}
			    return itNew;
		    }catch{
			    return null;
		    }
	    }

	    /// <summary>
	    /// Returns the index of the first row whose SymbSlow string equals x.symbSlow, or -1. A
	    /// null x, and also a null symbSlow (no row string equals null), give -1.
	    /// </summary>
	    public static int SzukajPozWDT(KPSlowniki x, DataTable dt) {
		    if(x != null){
			    int i;
			    for (i = 0;
				    i < dt.Rows.Count &&  dt.Rows[i]["SymbSlow"].ToString() != x.symbSlow; 
				    i++) ;
			    if(i != dt.Rows.Count)
				    return i;
			    return -1;
		    }
		    return -1;
	    }
	    /// <summary>
	    /// Returns the first row whose column string equals wartKolumny as an object. An unknown
	    /// column throws inside the try and yields null, like no match.
	    /// </summary>
	    public static KPSlowniki SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt){
		    try{
			    int i;
			    for (i = 0;
				    i < dt.Rows.Count &&  dt.Rows[i][nazwaKolumny].ToString() !=wartKolumny; 
				    i++) ;
			    if(i != dt.Rows.Count)
				    return DataRow2KPSlowniki(dt.Rows[i]);
			    return null;
		    }catch{
			    return null;
		    }
	    }

	    #region IKlasaDziedzinowa Members

	    public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { 
		    return null;
	    }

	    public bool I_SprawdzPoprawnosc(string klucz) { 
		    return false;
	    }

	    public string I_PobierzOpis(string klucz) {
		    return "";
	    } 

	    public string I_DajKlucz() {
		    return "";
	    }

	    #endregion
        #region Metody_Widoczne_Poza_Pakietem
        /// <summary>
        /// Loads rows whose symbol does not start with ZS into the KPSlowniki table. Unlike
        /// DajWszystko, no primary key is set here.
        /// </summary>
        public static void DajWszystkoBezZS(DataSet ds)
        {
            string query = @"SELECT SymbSlow, Nazwa, KlasyfGus, KlasyfZus, TypKoduDostepu, Oper, DataCzas
FROM KPSLOWNIKI
WHERE SymbSlow NOT LIKE 'ZS%'";
            baza.PolDajDS_DA(query, "KPSlowniki", ds);
        }

        /// <summary>
        /// maska is used as a LIKE pattern, so the caller supplies any wildcards, e.g. "AB%" to
        /// load symbols starting with AB. maska must not be null, since its Length is read.
        /// </summary>
        public static void DajWszystkoDlaMaski(DataSet ds, string maska)
        {
            string query = @"SELECT SymbSlow, Nazwa, KlasyfGus, KlasyfZus, TypKoduDostepu, Oper, DataCzas
FROM KPSLOWNIKI
WHERE SymbSlow LIKE @0";
            baza.PolDajDS_DA(query, "KPSlowniki", ds, maska, DbType.AnsiString, maska.Length);
        }

        /// <summary>
        /// Returns the greatest SymbSlow matching the LIKE pattern, compared as strings. With AB01,
        /// AB07 and AB10 and the mask "AB%", it returns AB10, but AB9 would outrank AB10.
        /// </summary>
        public static string DajOstatniSymbolSlownikaMaska(string maska)
        {
            string query = @"SELECT MAX(SymbSlow)
FROM KPSlowniki
WHERE SymbSlow LIKE @0";
            DataTable dt = baza.PolDajDT_DA(query, maska, DbType.AnsiString, maska.Length);
            string ret = null;
            // MAX over no matching rows still yields one row holding NULL, so that case returns
            // null rather than a string.
            if (dt.Rows.Count == 1 && !dt.Rows[0].IsNull(0))
            {
                ret =(string)dt.Rows[0][0];
            }
            return ret;
        }
        #endregion
    }
}
