/*
 * Maps debtor rows of the MDTDluznicy table to objects and back, using the static DostepBd and
 * Uprawnienia that SetBaza and SetUprawnienia store; both setters must run before any query or
 * write. Static readers fill a DataSet keyed on Symbol, load one debtor by symbol or by short
 * name, or count matches, and each loaded row is turned into an object by DataRow2MDTDluznicy.
 * Instance writers pass every field as a triple of value, DbType and size, and stamp Oper with the
 * current login and DataCzas with the server clock. Usun and UsunWszystko run their statements in
 * a transaction that they close only if they opened it, and the IKlasaDziedzinowa members repeat
 * the lookups with the symbol given as text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
namespace Infra.Mandaty
{
[InitDb][InitUpr]
public class MDTDluznicy : IKlasaDziedzinowa
{
	static public void SetBaza(DostepBd baza1) {baza = baza1;}
	static public void SetUprawnienia(Uprawnienia upr1) {upr = upr1;}
	public string nrUS;
	public int? nrMiasta;

	/// <summary>
	/// Shared by every instance and used by every method that talks to the database, so it is empty
	/// until SetBaza has run.
	/// </summary>
	private static DostepBd baza;
	/// <summary>
	/// Only Login is read from it, by Dopisz, Modyfikuj and Usun, which store it in the Oper
	/// column.
	/// </summary>
	private static Uprawnienia upr;
	/// <summary>
	/// Key of the row: every write, lookup and search in a DataTable matches on this value.
	/// </summary>
	public int? symbol=0;   // int
	public string nIP="";
	public string nzSkr="";   // nvarchar(10)
	public char? rodzPlat='\0';   // nchar(1)
	public string NamePart1="";   // nvarchar
	public string NamePart2="";   // nvarchar
	public string NamePart3="";   // nvarchar
	public string ulica="";   // nvarchar
	public string nrDomu="";   // nvarchar
	public string nrLokalu="";   // nvarchar
	public string kod="";   // nvarchar
	public string poczta="";   // nvarchar
	public string regon="";   // nvarchar
	public string oper="";
	public DateTime? dataCzas=DateTime.MinValue;   // datetime
	/// <summary>
	/// The nz1, nz2 and nz3 arguments fill NamePart1 to NamePart3, which are stored in the Nz1 to
	/// Nz3 columns.
	/// </summary>
	public MDTDluznicy(int? symbol, string nIP, string nzSkr, char? rodzPlat, string nrUS, int? nrMiasta, string nz1, string nz2, string nz3, string ulica, string nrDomu, string nrLokalu, string kod, string poczta, string regon, string oper, DateTime? dataCzas)
	{
		this.symbol = symbol;
		this.nIP = nIP;
		this.nzSkr = nzSkr;
		this.rodzPlat = rodzPlat;
		this.nrUS = nrUS;
		this.nrMiasta = nrMiasta;
		this.NamePart1 = nz1;
		this.NamePart2 = nz2;
		this.NamePart3 = nz3;
		this.ulica = ulica;
		this.nrDomu = nrDomu;
		this.nrLokalu = nrLokalu;
		this.kod = kod;
		this.poczta = poczta;
		this.regon = regon;
		this.oper = oper;
		this.dataCzas = dataCzas;
	}
	public MDTDluznicy() {}
	public static DataSet DajWszystko(DataSet ds)
	{
	// The column list is the same one used by DajObiekt, so that DataRow2MDTDluznicy finds every
	// column it reads.
	baza.PolDajDS_DA("select symbol, nIP, nzSkr, rodzPlat, nrUS, nrMiasta, nz1, nz2, nz3, ulica, nrDomu, nrLokalu, kod, poczta, regon, oper, dataCzas from MDTDluznicy",
			"MDTDluznicy",ds);
		// Makes Symbol the primary key of the filled table, so rows in it can be found by symbol.
		ds.Tables["MDTDluznicy"].PrimaryKey=new DataColumn[] {ds.Tables["MDTDluznicy"].Columns["Symbol"]};
		return ds;
	}
	/// <summary>
	/// Zwraca dla podanych parametrów referencje do obiektu
	/// </summary>
	public static MDTDluznicy DajObiekt(int? symbol)
	{
		// A null symbol is sent as DBNull with size 1, and a value is sent as Int32 with size 4;
		// the same pattern is used for every parameter in the document.
		DataTable dt=baza.PolDajDT_DA("select symbol, nIP, nzSkr, rodzPlat, nrUS, nrMiasta, nz1, nz2, nz3, ulica, nrDomu, nrLokalu, kod, poczta, regon, oper, dataCzas from MDTDluznicy where Symbol=@0",symbol==null?DBNull.Value:(object)symbol,System.Data.DbType.Int32,symbol==null?1:4);
		MDTDluznicy Wt = null;
		// Only the first row is used, and no match gives null.
		if (dt.Rows.Count > 0) Wt = DataRow2MDTDluznicy(dt.Rows[0]);
		return Wt;
	}
	/// <summary>
	/// Sprawdza czy obiekt o podanych atrybutach identyfikujących istnieje
	/// </summary>
	public static bool CzyIstnieje(int? symbol)
	{
		return (baza.PolDajInt("select count(*) from MDTDluznicy where Symbol=@0",symbol==null?DBNull.Value:(object)symbol,System.Data.DbType.Int32,symbol==null?1:4) > 0);
	}

	/// <summary>
	/// Dopisuje obiekt do bazy
	/// </summary>
	public bool Dopisz()
	{
		// Each parameter is a triple: value (null becomes DBNull), DbType, and size, which is the
		// string length or 1 for null. The object's oper and dataCzas fields are not sent: Oper
		// takes upr.Login and DataCzas takes the server's GetDate().
		baza.PolBezW("insert into MDTDluznicy(Symbol, NIP, NzSkr, RodzPlat, NrUS, NrMiasta, Nz1, Nz2, Nz3, Ulica, NrDomu, NrLokalu, Kod, Poczta, Regon, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate())",
symbol==null?DBNull.Value:(object)symbol,System.Data.DbType.Int32,symbol==null?1:4,(object)nIP??DBNull.Value,System.Data.DbType.AnsiString,nIP==null?1:nIP.Length,(object)nzSkr??DBNull.Value,System.Data.DbType.AnsiString,nzSkr==null?1:nzSkr.Length,rodzPlat==null?DBNull.Value:(object)rodzPlat,System.Data.DbType.StringFixedLength,rodzPlat==null?1:1,(object)nrUS??DBNull.Value,System.Data.DbType.AnsiString,nrUS==null?1:nrUS.Length,nrMiasta==null?DBNull.Value:(object)nrMiasta,System.Data.DbType.Int16,nrMiasta==null?1:2,(object)NamePart1??DBNull.Value,System.Data.DbType.AnsiString,NamePart1==null?1:NamePart1.Length,(object)NamePart2??DBNull.Value,System.Data.DbType.AnsiString,NamePart2==null?1:NamePart2.Length,(object)NamePart3??DBNull.Value,System.Data.DbType.AnsiString,NamePart3==null?1:NamePart3.Length,(object)ulica??DBNull.Value,System.Data.DbType.AnsiString,ulica==null?1:ulica.Length,(object)nrDomu??DBNull.Value,System.Data.DbType.AnsiString,nrDomu==null?1:nrDomu.Length,(object)nrLokalu??DBNull.Value,System.Data.DbType.AnsiString,nrLokalu==null?1:nrLokalu.Length,(object)kod??DBNull.Value,System.Data.DbType.AnsiString,kod==null?1:kod.Length,(object)poczta??DBNull.Value,System.Data.DbType.AnsiString,poczta==null?1:poczta.Length,(object)regon??DBNull.Value,System.Data.DbType.AnsiString,regon==null?1:regon.Length,upr.Login,System.Data.DbType.AnsiString,upr.Login.Length);
		// Returns true whenever PolBezW returns.
		return true;
	}
	/// <summary>
	/// Modyfikuje obiekt w bazie
	/// </summary>
	public bool Modyfikuj()
	{
		// Symbol is set from the same field that the where clause matches (@0 and @16), so this
		// update cannot change the key of a row.
		baza.PolBezW("update MDTDluznicy set Symbol=@0, NIP=@1, NzSkr=@2, RodzPlat=@3, NrUS=@4, NrMiasta=@5, Nz1=@6, Nz2=@7, Nz3=@8, Ulica=@9, NrDomu=@10, NrLokalu=@11, Kod=@12, Poczta=@13, Regon=@14, Oper=@15, DataCzas=GetDate() where Symbol=@16",
symbol==null?DBNull.Value:(object)symbol,System.Data.DbType.Int32,symbol==null?1:4,(object)nIP??DBNull.Value,System.Data.DbType.AnsiString,nIP==null?1:nIP.Length,(object)nzSkr??DBNull.Value,System.Data.DbType.AnsiString,nzSkr==null?1:nzSkr.Length,rodzPlat==null?DBNull.Value:(object)rodzPlat,System.Data.DbType.StringFixedLength,rodzPlat==null?1:1,(object)nrUS??DBNull.Value,System.Data.DbType.AnsiString,nrUS==null?1:nrUS.Length,nrMiasta==null?DBNull.Value:(object)nrMiasta,System.Data.DbType.Int16,nrMiasta==null?1:2,(object)NamePart1??DBNull.Value,System.Data.DbType.AnsiString,NamePart1==null?1:NamePart1.Length,(object)NamePart2??DBNull.Value,System.Data.DbType.AnsiString,NamePart2==null?1:NamePart2.Length,(object)NamePart3??DBNull.Value,System.Data.DbType.AnsiString,NamePart3==null?1:NamePart3.Length,(object)ulica??DBNull.Value,System.Data.DbType.AnsiString,ulica==null?1:ulica.Length,(object)nrDomu??DBNull.Value,System.Data.DbType.AnsiString,nrDomu==null?1:nrDomu.Length,(object)nrLokalu??DBNull.Value,System.Data.DbType.AnsiString,nrLokalu==null?1:nrLokalu.Length,(object)kod??DBNull.Value,System.Data.DbType.AnsiString,kod==null?1:kod.Length,(object)poczta??DBNull.Value,System.Data.DbType.AnsiString,poczta==null?1:poczta.Length,(object)regon??DBNull.Value,System.Data.DbType.AnsiString,regon==null?1:regon.Length,upr.Login,System.Data.DbType.AnsiString,upr.Login.Length,symbol==null?DBNull.Value:(object)symbol,System.Data.DbType.Int32,symbol==null?1:4);
		return true;
	}
	/// <summary>
	/// Usuwa obiekt z bazy
	/// Jeśli wystąpi jakikolwiek błąd podczas wykonywania operacji usunięcia, 
	/// nastąpi wycofanie cofanie operacji
	/// </summary>
	public bool Usun()
	{
		// The connection is opened before the transaction starts, and both are closed again only
		// on the paths where nt is true.
		baza.OtworzPolaczenie();
		bool nt=baza.OtworzTransakcje();
		// Keeps the object in step with the row, which Modyfikuj below stamps with the same login
		// and with the server time.
		oper=upr.Login;
		dataCzas=DateTime.Now;
		try {
			// The row is first rewritten so that its Oper and DataCzas show the login that deletes
			// it, inside the same transaction as the delete.
			Modyfikuj();
			baza.PolBezW("delete from MDTDluznicy where Symbol=@0 ",symbol==null?DBNull.Value:(object)symbol,System.Data.DbType.Int32,symbol==null?1:4);
			// Only a transaction opened by this call is committed here; if nt is false, the
			// transaction is left to whoever opened it.
			if (nt) {
				baza.ZamknijTransakcje(true);
				baza.ZamknijPolaczenie();
			}
		} catch (Exception ex) {
			if (nt) {
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
			}
			// The error is passed on after the rollback, so the caller still sees the failure.
			throw ex;
		}
		return true;
	}
	/// <summary>
	/// Konstruuje obiekt klasy na podstawie obiektu DataRow
	/// </summary>
	public static MDTDluznicy DataRow2MDTDluznicy(DataRow dr)
	{
		try {
			MDTDluznicy Wt = new MDTDluznicy();
			// Each field has its own try, so a missing column or a value that fails to parse
			// leaves that field's initial value, for example symbol stays 0 and nIP stays "". A
			// DBNull prints as "", which gives null.
			try { Wt.symbol = (dr["Symbol"].ToString() == ""?(int?)null:int.Parse(dr["Symbol"].ToString())); } catch{}
			try { Wt.nIP =  (dr["NIP"] == DBNull.Value)?null:dr["NIP"].ToString(); } catch{}
			try { Wt.nzSkr =  (dr["NzSkr"] == DBNull.Value)?null:dr["NzSkr"].ToString(); } catch{}
			// Only the first character is kept, and an empty string throws, which leaves rodzPlat
			// as '\0'.
			try { Wt.rodzPlat = (dr["RodzPlat"] == DBNull.Value?(char?)null:dr["RodzPlat"].ToString()[0]); } catch{}
			try { Wt.nrUS =  (dr["NrUS"] == DBNull.Value)?null:dr["NrUS"].ToString(); } catch{}
			try { Wt.nrMiasta = (dr["NrMiasta"].ToString() == ""?(int?)null:int.Parse(dr["NrMiasta"].ToString())); } catch{}
			try { Wt.NamePart1 =  (dr["Nz1"] == DBNull.Value)?null:dr["Nz1"].ToString(); } catch{}
			try { Wt.NamePart2 =  (dr["Nz2"] == DBNull.Value)?null:dr["Nz2"].ToString(); } catch{}
			try { Wt.NamePart3 =  (dr["Nz3"] == DBNull.Value)?null:dr["Nz3"].ToString(); } catch{}
			try { Wt.ulica =  (dr["Ulica"] == DBNull.Value)?null:dr["Ulica"].ToString(); } catch{}
			try { Wt.nrDomu =  (dr["NrDomu"] == DBNull.Value)?null:dr["NrDomu"].ToString(); } catch{}
			try { Wt.nrLokalu =  (dr["NrLokalu"] == DBNull.Value)?null:dr["NrLokalu"].ToString(); } catch{}
			try { Wt.kod =  (dr["Kod"] == DBNull.Value)?null:dr["Kod"].ToString(); } catch{}
			try { Wt.poczta =  (dr["Poczta"] == DBNull.Value)?null:dr["Poczta"].ToString(); } catch{}
			try { Wt.regon =  (dr["Regon"] == DBNull.Value)?null:dr["Regon"].ToString(); } catch{}
			try { Wt.oper =  (dr["Oper"] == DBNull.Value)?null:dr["Oper"].ToString(); } catch{}
			// For example, a DBNull DataCzas prints as "", so dataCzas becomes null.
			try { Wt.dataCzas = (dr["DataCzas"].ToString() == ""?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString())); } catch{}
			return Wt;
		}catch {
			return null;
		}
	}
	/// <summary>
	/// Szuka indeksu danego obiektu w DataTable
	/// </summary>
	public static int SzukajPozWDT(MDTDluznicy x, DataTable dt)
	{
		// Returns -1 when x is null or when no row matches.
		if (x==null) return -1;
		int i=0;
		while (i < dt.Rows.Count && dt.Rows[i]["Symbol"].ToString()!=x.symbol.ToString()) i++;
		if (i != dt.Rows.Count) return i;
		return -1;
	}
	public static MDTDluznicy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
	{
		// Returns the first row whose named column prints as wartKolumny, and null when there is
		// no match or when the column does not exist.
		try {
			int i = 0;
			while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
			if (i == dt.Rows.Count) return null;
			return DataRow2MDTDluznicy(dt.Rows[i]);
		} catch { return null; }
	}
	/// <summary>
	/// Copies a DebtorRecord field by field, mapping TaxId, ShortName, TaxOfficeNumber, Name1 to
	/// Name3, PostalCode and PostOffice onto the matching fields here.
	/// </summary>
	public MDTDluznicy(DebtorRecord d)
	{
		symbol= d.symbol;
		nIP= d.TaxId;
		nzSkr= d.ShortName;
		rodzPlat= d.rodzPlat;
		nrUS= d.TaxOfficeNumber;
		nrMiasta= d.nrMiasta;
		NamePart1= d.Name1;
		NamePart2= d.Name2;
		NamePart3= d.Name3;
		ulica= d.ulica;
		nrDomu= d.nrDomu;
		nrLokalu= d.nrLokalu;
		kod= d.PostalCode;
		poczta= d.PostOffice;
		regon= d.regon;
		oper= d.oper;
		dataCzas= d.dataCzas;
	}
	/// <summary>
	/// Copies an MDTDluznicyWITD, whose fields have the same names except that nz1 to nz3 map to
	/// NamePart1 to NamePart3.
	/// </summary>
	public MDTDluznicy(MDTDluznicyWITD d)
	{
		symbol= d.symbol;
		nIP= d.nIP;
		nzSkr= d.nzSkr;
		rodzPlat= d.rodzPlat;
		nrUS= d.nrUS;
		nrMiasta= d.nrMiasta;
		NamePart1= d.nz1;
		NamePart2= d.nz2;
		NamePart3= d.nz3;
		ulica= d.ulica;
		nrDomu= d.nrDomu;
		nrLokalu= d.nrLokalu;
		kod= d.kod;
		poczta= d.poczta;
		regon= d.regon;
		oper= d.oper;
		dataCzas= d.dataCzas;
	}

	/// <summary>
	/// Adds the display columns RodzPlatOpis ('0' or '1' described, anything else empty), NzUS,
	/// NzMiasta and a DaneDodatkowe column that is the constant 1 in every row.
	/// </summary>
	public static DataSet DajWszystkoFrmMDTDluznicy(DataSet ds)
	{
		// NzUS is taken from the joined XSlUS row's NazwaSkr.
		// Left outer joins keep debtors that have no matching tax office or city.
		baza.PolDajDS_DA(@"select d.symbol, d.nIP, d.nzSkr, d.rodzPlat, CASE d.RodzPlat WHEN '0' THEN 'Osoba fizyczna' WHEN '1' THEN 'Podmiot niebędący osobą fizyczną' ELSE '' END RodzPlatOpis, 1 DaneDodatkowe, d.nrUS, u.NazwaSkr NzUS, d.nrMiasta, m.NMiasta NzMiasta, d.nz1, d.nz2, d.nz3, d.ulica, d.NrDomu, d.NrLokalu, d.kod, d.poczta, d.regon, d.oper, d.dataCzas from MDTDluznicy d left outer join XSlUS u on d.NrUS=u.NrUS left outer join XSlMiast m on d.NrMiasta=m.NrMiasta",
			"MDTDluznicy",ds);
		// The primary key is set on Symbol, as in DajWszystko.
		ds.Tables["MDTDluznicy"].PrimaryKey=new DataColumn[] {ds.Tables["MDTDluznicy"].Columns["Symbol"]};
		return ds;
	}
	public static int DajMaxSymbol() {
		// Any exception from the query gives 0.
		try { return baza.PolDajInt("select max(symbol) from MDTDluznicy"); }
		catch { return 0; }
	}
/// <summary>
///  Dekoduje opis do wartosci - pol indeksowanych
/// </summary>
public static MDTDluznicy DajObiekt(string nzSkr)
{
	// Looks up by short name instead of symbol, sending the value as DbType.String; with
	// duplicates, the first row returned is used.
	DataTable dt=baza.PolDajDT_DA("select symbol, nIP, nzSkr, rodzPlat, nrUS, nrMiasta, nz1, nz2, nz3, ulica, nrDomu, nrLokalu, kod, poczta, regon, oper, dataCzas from MDTDluznicy where NzSkr=@0",(object)nzSkr??DBNull.Value,System.Data.DbType.String,nzSkr==null?1:nzSkr.Length);
	MDTDluznicy Wt = null;
	if (dt.Rows.Count > 0) Wt = DataRow2MDTDluznicy(dt.Rows[0]);
	return Wt;
}
public static bool UsunWszystko()
	{
		baza.OtworzPolaczenie();
		// Same transaction handling as Usun, but here the delete has no where clause, so every
		// debtor row is removed in one statement.
		bool nt=baza.OtworzTransakcje();
		try {
			baza.PolBezW("delete from MDTDluznicy");
			if (nt) {
				baza.ZamknijTransakcje(true);
				baza.ZamknijPolaczenie();
			}
		} catch (Exception ex) {
			if (nt) {
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
			}
			throw ex;
		}
		return true;
	}
	#region IKlasaDziedzinowa Members
	public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
	{
		// The key must be a whole number: int.Parse throws on other text, and an unknown number
		// gives null.
		return DajObiekt(int.Parse(klucz));
	}

	public bool I_SprawdzPoprawnosc(string klucz)
	{
		// Unlike I_PobierzObiekt, a key that is not a number gives false instead of throwing.
		try { return CzyIstnieje(int.Parse(klucz)); } catch { return false; }
	}

	public string I_PobierzOpis(string klucz)
	{
		// An unknown key makes DajObiekt return null, and then no description is returned.
		MDTDluznicy o = DajObiekt(int.Parse(klucz));
		return o == null ? null : o.nzSkr;
	}

	public string I_DajKlucz()
	{
		// Throws when symbol is null, because Value is read without a check.
		return symbol.Value.ToString();
	}
	#endregion IKlasaDziedzinowa Members
}
}
