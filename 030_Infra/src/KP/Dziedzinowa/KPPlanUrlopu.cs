/*
 * Maps rows of the KPPlanUrlopu table, keyed by NrEwid, PodstDodat and OkresOd, to objects with
 * one nullable public field per column, and back. Static readers fill a DataSet, fetch one object
 * by key, or test whether a key exists. Instance methods insert, update or delete the row matching
 * the object's current key. Every database call goes through the static DostepBd and writes the
 * login from the static Uprawnienia, so SetBaza and SetUprawnienia must run before any other
 * member. Parameters are passed as triples of value, DbType and size, with null values sent as
 * DBNull of size 1.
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
    public class KPPlanUrlopu : IKlasaDziedzinowa {
	    /// <summary>
	    /// Shared by every instance and static method and dereferenced by each data method, so
	    /// SetBaza must have been called first.
	    /// </summary>
	    private static DostepBd baza;
	    /// <summary>
	    /// Supplies the Login written to Oper by Dopisz, Modyfikuj and Usun; it must be set before
	    /// those run, since its Length is read.
	    /// </summary>
	    private static Uprawnienia upr;
	    public static void SetBaza(DostepBd baza1) {
		    baza = baza1;
	    }
	    public static void SetUprawnienia(Uprawnienia upr1) {
		    upr = upr1;
	    }
	
	    // deklaracje atrybutow
	    public Nullable<int> nrEwid;
	    public Nullable<char> podstDodat;
	    public Nullable<DateTime> okresOd;
	    public Nullable<DateTime> okresDo;
	    public string kodAbsencji;
	    public Nullable<char> typUmowy;
	    public string nrUmowy;
	    public Nullable<int> nrAbsencji;
	    public string oper;
	    public Nullable<DateTime> dataCzas;


	    public KPPlanUrlopu(Nullable<int> nrEwid, Nullable<char> podstDodat, Nullable<DateTime> okresOd, Nullable<DateTime> okresDo, string kodAbsencji, Nullable<char> typUmowy, string nrUmowy, Nullable<int> nrAbsencji, string oper, Nullable<DateTime> dataCzas) {
		    this.nrEwid = nrEwid;
		    this.podstDodat = podstDodat;
		    this.okresOd = okresOd;
		    this.okresDo = okresDo;
		    this.kodAbsencji = kodAbsencji;
		    this.typUmowy = typUmowy;
		    this.nrUmowy = nrUmowy;
		    this.nrAbsencji = nrAbsencji;
		    this.oper = oper;
		    this.dataCzas = dataCzas;
	    }

	    public KPPlanUrlopu(){
		
	    }

	    /// <summary>
	    /// Fills a table named KPPlanUrlopu in the caller's DataSet, then gives it the three-column
	    /// composite key. Code that uses Rows.Find on the table relies on that key, and it is the
	    /// same DataSet that is returned.
	    /// </summary>
	    public static DataSet DajWszystko(DataSet ds) {
		    baza.PolDajDS_DA("select nrEwid, podstDodat, okresOd, okresDo, kodAbsencji, typUmowy, nrUmowy, nrAbsencji, oper, dataCzas from KPPlanUrlopu"
			    , "KPPlanUrlopu", ds);
		    ds.Tables["KPPlanUrlopu"].PrimaryKey = new DataColumn [] {
			    ds.Tables["KPPlanUrlopu"].Columns["NrEwid"], 
			    ds.Tables["KPPlanUrlopu"].Columns["PodstDodat"], 
			    ds.Tables["KPPlanUrlopu"].Columns["OkresOd"]
		    };
		    return ds;
	    }

	    /// <summary>
	    /// Returns the first matching row converted by DataRow2KPPlanUrlopu, or null when no row
	    /// matches the three key values.
	    /// </summary>
	    public static KPPlanUrlopu DajObiekt(Nullable<int> nrEwid, Nullable<char> podstDodat, Nullable<DateTime> okresOd) {
		    DataTable dt = baza.PolDajDT_DA(
			    "select nrEwid, podstDodat, okresOd, okresDo, kodAbsencji, typUmowy, nrUmowy, nrAbsencji, oper, dataCzas from KPPlanUrlopu where NrEwid=@0 AND PodstDodat=@1 AND OkresOd=@2"
				    , nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32, nrEwid==null?1:4,
				    podstDodat==null?(object)DBNull.Value:podstDodat,DbType.StringFixedLength, podstDodat==null?1:1,
				    okresOd==null?(object)DBNull.Value:okresOd,DbType.DateTime, okresOd==null?1:4			    );
		    KPPlanUrlopu res=null;
		    if (dt.Rows.Count > 0) {
			    res=DataRow2KPPlanUrlopu(dt.Rows[0]);
		    }
		    return res;
	    }

	    /// <summary>
	    /// Counts the rows matching the full key and reports true for any count above zero.
	    /// </summary>
	    public static bool CzyIstnieje(Nullable<int> nrEwid, Nullable<char> podstDodat, Nullable<DateTime> okresOd) {
		    return baza.PolDajInt(
			    "select count(*) from KPPlanUrlopu where NrEwid=@0 AND PodstDodat=@1 AND OkresOd=@2"
				    , nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32, nrEwid==null?1:4,
				    podstDodat==null?(object)DBNull.Value:podstDodat,DbType.StringFixedLength, podstDodat==null?1:1,
				    okresOd==null?(object)DBNull.Value:okresOd,DbType.DateTime, okresOd==null?1:4) > 0;
	    }

	    /// <summary>
	    /// Oper is always taken from upr.Login and DataCzas from the server's GetDate(), so the
	    /// object's oper and dataCzas fields are not written. Returns true once PolBezW returns;
	    /// any failure can only surface as an exception.
	    /// </summary>
	    public bool Dopisz() {
		    baza.PolBezW(
			    "insert into KPPlanUrlopu(NrEwid, PodstDodat, OkresOd, OkresDo, KodAbsencji, TypUmowy, NrUmowy, NrAbsencji, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())",
				    nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32, nrEwid==null?1:4,
				    podstDodat==null?(object)DBNull.Value:podstDodat,DbType.StringFixedLength, podstDodat==null?1:1,
				    okresOd==null?(object)DBNull.Value:okresOd,DbType.DateTime, okresOd==null?1:4,
				    okresDo==null?(object)DBNull.Value:okresDo,DbType.DateTime, okresDo==null?1:4,
				    kodAbsencji==null?(object)DBNull.Value:kodAbsencji,DbType.AnsiString, kodAbsencji==null?1:kodAbsencji.Length,
				    typUmowy==null?(object)DBNull.Value:typUmowy,DbType.StringFixedLength, typUmowy==null?1:1,
				    nrUmowy==null?(object)DBNull.Value:nrUmowy,DbType.AnsiString, nrUmowy==null?1:nrUmowy.Length,
				    nrAbsencji==null?(object)DBNull.Value:nrAbsencji,DbType.Int32, nrAbsencji==null?1:4,
				    upr.Login, DbType.AnsiString, upr.Login.Length);
		    return true;
	    }



	    /// <summary>
	    /// The WHERE clause reuses the object's current key fields, so the row updated is the one
	    /// whose key already equals them, and the key columns are rewritten with the same values.
	    /// Oper and DataCzas are refreshed from the login and server clock as in Dopisz.
	    /// </summary>
	    public bool Modyfikuj() {
		    baza.PolBezW(
			    "update KPPlanUrlopu set NrEwid=@0, PodstDodat=@1, OkresOd=@2, OkresDo=@3, KodAbsencji=@4, TypUmowy=@5, NrUmowy=@6, NrAbsencji=@7, Oper=@8, DataCzas=GetDate() where NrEwid=@9 and PodstDodat=@10 and OkresOd=@11" ,
				    nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32, nrEwid==null?1:4,
				    podstDodat==null?(object)DBNull.Value:podstDodat,DbType.StringFixedLength, podstDodat==null?1:1,
				    okresOd==null?(object)DBNull.Value:okresOd,DbType.DateTime, okresOd==null?1:4,
				    okresDo==null?(object)DBNull.Value:okresDo,DbType.DateTime, okresDo==null?1:4,
				    kodAbsencji==null?(object)DBNull.Value:kodAbsencji,DbType.AnsiString, kodAbsencji==null?1:kodAbsencji.Length,
				    typUmowy==null?(object)DBNull.Value:typUmowy,DbType.StringFixedLength, typUmowy==null?1:1,
				    nrUmowy==null?(object)DBNull.Value:nrUmowy,DbType.AnsiString, nrUmowy==null?1:nrUmowy.Length,
				    nrAbsencji==null?(object)DBNull.Value:nrAbsencji,DbType.Int32, nrAbsencji==null?1:4,
				    upr.Login, DbType.AnsiString, upr.Login.Length,
				    nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32, nrEwid==null?1:4,
				    podstDodat==null?(object)DBNull.Value:podstDodat,DbType.StringFixedLength, podstDodat==null?1:1,
				    okresOd==null?(object)DBNull.Value:okresOd,DbType.DateTime, okresOd==null?1:4			    );
		    return true;
	    }

	    /// <summary>
	    /// Deletes in two steps: the row is first updated so Oper and DataCzas hold the current
	    /// login and server time, and only then removed. Both statements run under the transaction
	    /// from OtworzTransakcje.
	    /// </summary>
	    public bool Usun() {
		    baza.OtworzPolaczenie();
		    // Commit, rollback and closing the connection happen only when this call reports that
		    // it opened the transaction. Otherwise they are left to whoever holds it.
		    bool transOtwarta = baza.OtworzTransakcje();
		    // These assignments change only the object; the stored DataCzas comes from GetDate()
		    // inside Modyfikuj.
		    this.oper = upr.Login;
		    this.dataCzas = DateTime.Now;
		    try{
			    this.Modyfikuj();
			    baza.PolBezW(
				    "delete from KPPlanUrlopu where NrEwid=@0 and PodstDodat=@1 and OkresOd=@2 " ,
					    nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32, nrEwid==null?1:4,
					    podstDodat==null?(object)DBNull.Value:podstDodat,DbType.StringFixedLength, podstDodat==null?1:1,
					    okresOd==null?(object)DBNull.Value:okresOd,DbType.DateTime, okresOd==null?1:4				    );
			    if(transOtwarta){
				    baza.ZamknijTransakcje(true);
				    baza.ZamknijPolaczenie();
			    }
		    }catch(Exception ex){
			    // On any failure an owned transaction is rolled back, so the audit update is
			    // undone together with the delete, and the exception is rethrown.
			    if(transOtwarta){
				    baza.ZamknijTransakcje(false);
				    baza.ZamknijPolaczenie();
			    }
			    throw ex;
		    }
		    return true;
	    }

	    /// <summary>
	    /// Each column is read in its own try block, so a missing column or a value that fails to
	    /// parse leaves just that field null while the rest are still filled. Char fields take the
	    /// first character of the column's string, so an empty string also leaves the field null.
	    /// </summary>
	    public static KPPlanUrlopu DataRow2KPPlanUrlopu(DataRow dr) {
		    try{
			    KPPlanUrlopu itNew = new KPPlanUrlopu();
			    try {itNew.nrEwid = dr.IsNull("NrEwid") ? (Nullable<int>)null : int.Parse(dr["NrEwid"].ToString());} catch {}
			    try {itNew.podstDodat = dr.IsNull("PodstDodat") ? (Nullable<char>)null : dr["PodstDodat"].ToString()[0];} catch {}
			    try {itNew.okresOd = dr.IsNull("OkresOd") ? (Nullable<DateTime>)null : DateTime.Parse(dr["OkresOd"].ToString());} catch {}
			    try {itNew.okresDo = dr.IsNull("OkresDo") ? (Nullable<DateTime>)null : DateTime.Parse(dr["OkresDo"].ToString());} catch {}
			    try {itNew.kodAbsencji = dr.IsNull("KodAbsencji") ? (string)null : dr["KodAbsencji"].ToString();} catch {}
			    try {itNew.typUmowy = dr.IsNull("TypUmowy") ? (Nullable<char>)null : dr["TypUmowy"].ToString()[0];} catch {}
			    try {itNew.nrUmowy = dr.IsNull("NrUmowy") ? (string)null : dr["NrUmowy"].ToString();} catch {}
			    try {itNew.nrAbsencji = dr.IsNull("NrAbsencji") ? (Nullable<int>)null : int.Parse(dr["NrAbsencji"].ToString());} catch {}
			    try {itNew.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();} catch {}
			    try {itNew.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzas"].ToString());} catch {}
			    return itNew;
		    }catch{
			    return null;
		    }
	    }

	    /// <summary>
	    /// Scans rows in order and returns the index of the first whose NrEwid, PodstDodat and
	    /// OkresOd strings equal those of x, or -1 when x is null or nothing matches. Because
	    /// values are compared as strings, a DateTime key matches only if both sides format
	    /// identically.
	    /// </summary>
	    public static int SzukajPozWDT(KPPlanUrlopu x, DataTable dt) {
		    if(x != null){
			    int i;
			    for (i = 0;
				    i < dt.Rows.Count && (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["PodstDodat"].ToString() != x.podstDodat.ToString() || dt.Rows[i]["OkresOd"].ToString() != x.okresOd.ToString()); 
				    i++) ;
			    if(i != dt.Rows.Count)
				    return i;
			    return -1;
		    }
		    return -1;
	    }
	    /// <summary>
	    /// Returns the first row whose named column, as a string, equals wartKolumny, converted to
	    /// an object. An unknown column name throws inside the try and yields null, the same as no
	    /// match.
	    /// </summary>
	    public static KPPlanUrlopu SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt){
		    try{
			    int i;
			    for (i = 0;
				    i < dt.Rows.Count &&  dt.Rows[i][nazwaKolumny].ToString() !=wartKolumny; 
				    i++) ;
			    if(i != dt.Rows.Count)
				    return DataRow2KPPlanUrlopu(dt.Rows[i]);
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
        /// Sets PodstDodat on every row of one employee and contract, regardless of OkresOd.
        /// nrUmowy must not be null, since its Length is read for the parameter size.
        /// </summary>
        public static void ZmienPodstDodat(int nrEwid, char typUmowy, string nrUmowy, char podstDodat)
        {
            string query = @"UPDATE	KPPlanUrlopu
SET		PodstDodat =  @3
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2";
            baza.PolBezW(query,
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                podstDodat, DbType.AnsiStringFixedLength, 1);
        }

        /// <summary>
        /// Keeps only rows lying wholly inside okresOd..okresDo for the given employee and
        /// contract. For example, with a range from day 5 to day 20, a row from 3 to 10 is deleted,
        /// 6 to 12 is kept, and 18 to 25 is deleted. A row with a NULL OkresDo is deleted only if
        /// its OkresOd is before the range.
        /// </summary>
        public static void UsunWpisyNieWOkresie(int nrEwid, char typUmowy, string nrUmowy, DateTime okresOd, DateTime okresDo)
        {
            string query = @"DELETE FROM KPPlanUrlopu
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND (OkresOd < @3 OR OkresDo > @4)";
            baza.PolBezW(query,
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                okresOd, DbType.DateTime, 4,
                okresDo, DbType.DateTime, 4);
        }
          #endregion
    }
}
