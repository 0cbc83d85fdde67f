/*
 * Maps rows of the FKEtykietyWyk table, keyed by label group and label code, to and from objects
 * of this class. It relies on a static database accessor and a static permissions object, which
 * SetBaza and SetUprawnienia must set before any query or write. Static methods load the whole
 * table, fetch one object or test whether a key exists. Instance methods insert, update or delete
 * the row that matches the object's key fields. Every SQL parameter is passed as a triple of
 * value, DbType and size, with null sent as DBNull and size 1, and rows become objects through
 * DataRow2FKEtykietyWyk.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.Tekst;
using System.Data.SqlClient;

namespace Infra.Labels {
[InitDb][InitUpr ]public class FKEtykietyWyk : IKlasaDziedzinowa{
	public string grupaEtykiet;
	public string kodEtykiety;
	public string nzEtykiety;
	public string opisEtykiety;
	public string wyrazenie;
	public int? precyzja;
	public string formatWartosci;
	public string operZaloz;
	public DateTime? dataCzasZaloz;
	public string oper;
	public DateTime? dataCzas;

	/// <summary>
	/// Shared by all instances and null until SetBaza runs, so any call made earlier throws a
	/// NullReferenceException.
	/// </summary>
	static DostepBd baza;
	/// <summary>
	/// Supplies the operator login for Dopisz, Modyfikuj and Usun; those methods read
	/// upr.Login.Length, so a null Login throws.
	/// </summary>
	static Uprawnienia upr;

	public static void SetBaza(DostepBd baza1){ baza = baza1; }
	
	public static void SetUprawnienia(Uprawnienia upr1){ upr = upr1; }


	public  FKEtykietyWyk(string grupaEtykiet, string kodEtykiety, string nzEtykiety, 
		string opisEtykiety, string wyrazenie, int? precyzja, string formatWartosci, 
		string operZaloz, DateTime? dataCzasZaloz, string oper, DateTime? dataCzas) {
		this.grupaEtykiet = grupaEtykiet;
		this.kodEtykiety = kodEtykiety;
		this.nzEtykiety = nzEtykiety;
		this.opisEtykiety = opisEtykiety;
		this.wyrazenie = wyrazenie;
		this.precyzja = precyzja;
		this.formatWartosci = formatWartosci;
		this.operZaloz = operZaloz;
		this.dataCzasZaloz = dataCzasZaloz;
		this.oper = oper;
		this.dataCzas = dataCzas;
	}	
	
	public FKEtykietyWyk() {
	}
		
	/// <summary>
	/// Fills the "FKEtykietyWyk" table in the given DataSet, then sets a composite primary key. The
	/// select returns lower-camel column names, and the lookup by "GrupaEtykiet" still finds them
	/// because DataColumnCollection falls back to case-insensitive matching. Setting the key throws
	/// if the loaded rows hold a duplicate pair.
	/// </summary>
	public static DataSet DajWszystko(DataSet ds)  {
		baza.PolDajDS_DA("select grupaEtykiet, kodEtykiety, nzEtykiety, opisEtykiety, wyrazenie, precyzja, formatWartosci, operZaloz, dataCzasZaloz, oper, dataCzas from FKEtykietyWyk", "FKEtykietyWyk", ds);       
		ds.Tables["FKEtykietyWyk"].PrimaryKey = new DataColumn[]{ds.Tables["FKEtykietyWyk"].Columns["GrupaEtykiet"],ds.Tables["FKEtykietyWyk"].Columns["KodEtykiety"]};    
		return ds;
	}	
	
	
	public static FKEtykietyWyk DajObiekt(string grupaEtykiet, string kodEtykiety)
	{
		// Only the first row is used; when nothing matches, the method returns null.
		DataTable dt=baza.PolDajDT_DA(@"select grupaEtykiet, kodEtykiety, nzEtykiety, opisEtykiety, wyrazenie, precyzja, formatWartosci, operZaloz, dataCzasZaloz, oper, dataCzas from FKEtykietyWyk where GrupaEtykiet=@0 AND KodEtykiety=@1",grupaEtykiet == null?DBNull.Value:(object)grupaEtykiet,DbType.AnsiString,grupaEtykiet == null?1:grupaEtykiet.Length,kodEtykiety == null?DBNull.Value:(object)kodEtykiety,DbType.AnsiString,kodEtykiety == null?1:kodEtykiety.Length);       
		FKEtykietyWyk r=null;
		if(dt.Rows.Count>0) r=DataRow2FKEtykietyWyk(dt.Rows[0]);
		return r;
	}
	
	
	public static Boolean CzyIstnieje(string grupaEtykiet, string kodEtykiety)
	{
		// Turns the row count into a flag, so 0 gives false and 1 or more gives true.
		return baza.PolDajInt(@"select count(*) from FKEtykietyWyk where GrupaEtykiet=@0 AND KodEtykiety=@1",grupaEtykiet == null?DBNull.Value:(object)grupaEtykiet,DbType.AnsiString,grupaEtykiet == null?1:grupaEtykiet.Length,kodEtykiety == null?DBNull.Value:(object)kodEtykiety,DbType.AnsiString,kodEtykiety == null?1:kodEtykiety.Length)>0;
	}

	
	public bool Dopisz()
	{
		// The object's operZaloz, dataCzasZaloz, oper and dataCzas are ignored here: both
		// timestamps come from the server's GetDate() and both operator columns take upr.Login.
		// Errors surface only as exceptions, because the method always returns true.
		baza.PolBezW(@"insert into FKEtykietyWyk(GrupaEtykiet, KodEtykiety, NzEtykiety, OpisEtykiety, Wyrazenie, Precyzja, FormatWartosci, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate(), @8, GetDate())",grupaEtykiet == null?DBNull.Value:(object)grupaEtykiet,DbType.AnsiString,grupaEtykiet == null?1:grupaEtykiet.Length,kodEtykiety == null?DBNull.Value:(object)kodEtykiety,DbType.AnsiString,kodEtykiety == null?1:kodEtykiety.Length,nzEtykiety == null?DBNull.Value:(object)nzEtykiety,DbType.AnsiString,nzEtykiety == null?1:nzEtykiety.Length,opisEtykiety == null?DBNull.Value:(object)opisEtykiety,DbType.AnsiString,opisEtykiety == null?1:opisEtykiety.Length,wyrazenie == null?DBNull.Value:(object)wyrazenie,DbType.AnsiString,wyrazenie == null?1:wyrazenie.Length,precyzja == null?DBNull.Value:(object)precyzja,DbType.Int16,precyzja == null?1:2,formatWartosci == null?DBNull.Value:(object)formatWartosci,DbType.AnsiString,formatWartosci == null?1:formatWartosci.Length,upr.Login,DbType.AnsiString,upr.Login.Length,upr.Login,DbType.AnsiString,upr.Login.Length);
		return true;
	}
	
	public bool Modyfikuj()
	{
		// The WHERE clause matches on the same key fields it writes back, so this can't move a row
		// to a new key. Oper and DataCzas are restamped, but the creation fields are written from
		// the object, so an object with null dataCzasZaloz clears that column.
		baza.PolBezW("update FKEtykietyWyk set GrupaEtykiet=@0, KodEtykiety=@1, NzEtykiety=@2, OpisEtykiety=@3, Wyrazenie=@4, Precyzja=@5, FormatWartosci=@6, OperZaloz=@7, DataCzasZaloz=@8, Oper=@9, DataCzas=GetDate() where GrupaEtykiet=@10 and KodEtykiety=@11", grupaEtykiet == null?DBNull.Value:(object)grupaEtykiet,DbType.AnsiString,grupaEtykiet == null?1:grupaEtykiet.Length,kodEtykiety == null?DBNull.Value:(object)kodEtykiety,DbType.AnsiString,kodEtykiety == null?1:kodEtykiety.Length,nzEtykiety == null?DBNull.Value:(object)nzEtykiety,DbType.AnsiString,nzEtykiety == null?1:nzEtykiety.Length,opisEtykiety == null?DBNull.Value:(object)opisEtykiety,DbType.AnsiString,opisEtykiety == null?1:opisEtykiety.Length,wyrazenie == null?DBNull.Value:(object)wyrazenie,DbType.AnsiString,wyrazenie == null?1:wyrazenie.Length,precyzja == null?DBNull.Value:(object)precyzja,DbType.Int16,precyzja == null?1:2,formatWartosci == null?DBNull.Value:(object)formatWartosci,DbType.AnsiString,formatWartosci == null?1:formatWartosci.Length,operZaloz == null?DBNull.Value:(object)operZaloz,DbType.AnsiString,operZaloz == null?1:operZaloz.Length,dataCzasZaloz == null?DBNull.Value:(object)dataCzasZaloz,DbType.DateTime,dataCzasZaloz == null?1:4,upr.Login,DbType.AnsiString,upr.Login.Length,grupaEtykiet == null?DBNull.Value:(object)grupaEtykiet,DbType.AnsiString,grupaEtykiet == null?1:grupaEtykiet.Length,kodEtykiety == null?DBNull.Value:(object)kodEtykiety,DbType.AnsiString,kodEtykiety == null?1:kodEtykiety.Length);
		return true;
	}
	
	public bool Usun()
	{
		// OtworzTransakcje reports whether it started a new transaction. Only in that case does
		// this method commit or roll back and close the connection, which leaves an enclosing
		// transaction in its owner's hands.
		baza.OtworzPolaczenie();
		bool nowaTrans=baza.OtworzTransakcje();
		// These assignments only update the object; the stamp in the row comes from Modyfikuj,
		// which runs inside the same transaction just before the delete.
		oper=upr.Login;
		dataCzas=DateTime.Now;
		try {
			this.Modyfikuj();
			baza.PolBezW("delete from FKEtykietyWyk where GrupaEtykiet=@0 and KodEtykiety=@1 ",grupaEtykiet == null?DBNull.Value:(object)grupaEtykiet,DbType.AnsiString,grupaEtykiet == null?1:grupaEtykiet.Length,kodEtykiety == null?DBNull.Value:(object)kodEtykiety,DbType.AnsiString,kodEtykiety == null?1:kodEtykiety.Length);
			if (nowaTrans){
				baza.ZamknijTransakcje(true); 
				baza.ZamknijPolaczenie();
			}
		}catch(Exception ex){ 
			// Rolls back only a transaction opened here, then rethrows so the caller sees the
			// failure.
			if (nowaTrans){
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
			}
			throw ex; 
		}
		return true;
	}
		
	/// <summary>
	/// Each field is read in its own try with an empty catch. A missing column or an unparsable
	/// value therefore leaves just that field null while the others still fill, and only a failure
	/// outside those blocks makes the method return null. Precyzja and the dates are parsed back
	/// from their ToString text under the current culture.
	/// </summary>
	public static FKEtykietyWyk DataRow2FKEtykietyWyk(DataRow dr) { try {
		FKEtykietyWyk x=new FKEtykietyWyk();
		try {x.grupaEtykiet=dr.IsNull("GrupaEtykiet") ? null : dr["GrupaEtykiet"].ToString();} catch {};
		try {x.kodEtykiety=dr.IsNull("KodEtykiety") ? null : dr["KodEtykiety"].ToString();} catch {};
		try {x.nzEtykiety=dr.IsNull("NzEtykiety") ? null : dr["NzEtykiety"].ToString();} catch {};
		try {x.opisEtykiety=dr.IsNull("OpisEtykiety") ? null : dr["OpisEtykiety"].ToString();} catch {};
		try {x.wyrazenie=dr.IsNull("Wyrazenie") ? null : dr["Wyrazenie"].ToString();} catch {};
		try {x.precyzja=dr.IsNull("Precyzja") ? (int?)null : int.Parse(dr["Precyzja"].ToString());} catch {};
		try {x.formatWartosci=dr.IsNull("FormatWartosci") ? null : dr["FormatWartosci"].ToString();} catch {};
		try {x.operZaloz=dr.IsNull("OperZaloz") ? null : dr["OperZaloz"].ToString();} catch {};
		try {x.dataCzasZaloz=dr.IsNull("DataCzasZaloz") ? (DateTime?)null : DateTime.Parse(dr["DataCzasZaloz"].ToString());} catch {};
		try {x.oper=dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {};
		try {x.dataCzas=dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());} catch {};
		 	return x;
	} catch {return null;}}
	
 	public static int SzukajPozWDT(FKEtykietyWyk x,DataTable dt){
 		// A null search object gives -1, and so does reaching the end of the table without a
 		// match.
 		if (x==null) return -1;
 		int i=0;
		// Compares as strings, ordinal and case-sensitive; a null group or code of the searched
		// object compares as empty text.
		for(;i<dt.Rows.Count && 
				!(dt.Rows[i]["GrupaEtykiet"].ToString() == (x.grupaEtykiet ?? "")  && dt.Rows[i]["KodEtykiety"].ToString() == (x.kodEtykiety ?? "") ); 
			i++);
		if (i!=dt.Rows.Count) return i;
		return -1;
	}
	
	/// <summary>
	/// Returns the first row whose cell text equals wartKolumny, converted to an object. An unknown
	/// column name throws inside the try, giving null. A null wartKolumny never matches, because a
	/// DBNull cell's text is "" and "" != null.
	/// </summary>
	public static FKEtykietyWyk SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny,DataTable dt){
		try{
			int i=0;
			for(; i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);
			if (i==dt.Rows.Count) return null;
			return DataRow2FKEtykietyWyk(dt.Rows[i]);
		} catch { return null; }
	}

	/// <summary>
	/// The interface members return fixed values: null, false and empty strings.
	/// </summary>
	public IKlasaDziedzinowa I_PobierzObiekt(string klucz){
		return null;
	}	
	public bool I_SprawdzPoprawnosc(string klucz){
		return false;
	}
	public string I_PobierzOpis(string klucz){
		return "";
	}
	public string I_DajKlucz(){
		return "";
	}
}}
