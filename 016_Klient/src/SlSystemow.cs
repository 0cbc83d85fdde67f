/*
 * Maps the SlSystemow table to objects and reads, checks, inserts, updates and deletes its rows
 * through a static DostepBd. SetBaza and SetUprawnienia must be called before any query, because
 * every method uses the static baza and the operator login in upr. Writes pass each parameter as a
 * value, DbType and size triple, with null turned into DBNull and size 1. DataRow2SlSystemow turns
 * rows into objects, and the search helpers scan a DataTable row by row. The IKlasaDziedzinowa
 * members return fixed empty values.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Infra.Bazy;
using Infra.Standardy;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra;
using GarmeTor;
using XOkresy;

namespace Klient {
/*--------------------------------------------------------------------
------------------ SlSystemow -----------------*/
[InitDb(),InitUpr()]
public class SlSystemow : IKlasaDziedzinowa {
	// kolumny w tabeli
	public String symbolSystemu;
	public String nazwaSystemu;
	/// <summary>
	/// Held as Int32? but bound as DbType.Int16 with size 2 in inserts and updates.
	/// </summary>
	public Int32? nrDlaLicencji;
	public String oper;
	public DateTime? dataCzas;

	/// <summary>
	/// Static, so one connection object is shared by every instance; it stays null until SetBaza.
	/// </summary>
	private static DostepBd baza;
	private static Uprawnienia upr;
	public static void SetBaza(DostepBd baza1) { baza = baza1; }
	public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

	public SlSystemow(String symbolSystemu, String nazwaSystemu, Int32? nrDlaLicencji, String oper, DateTime? dataCzas) {
		this.symbolSystemu = symbolSystemu;
		this.nazwaSystemu = nazwaSystemu;
		this.nrDlaLicencji = nrDlaLicencji;
		this.oper = oper;
		this.dataCzas = dataCzas;
	}
	public SlSystemow() {}

	public static DataSet DajWszystko(DataSet ds) {
		baza.PolDajDS_DA(@"select symbolSystemu, nazwaSystemu, nrDlaLicencji, oper, dataCzas from SlSystemow", "SlSystemow", ds);
		// The primary key on SymbolSystemu lets callers look a row up with Rows.Find by symbol.
		ds.Tables["SlSystemow"].PrimaryKey = new DataColumn[] { ds.Tables["SlSystemow"].Columns["SymbolSystemu"] };
		return ds;
	}

	public static SlSystemow DajObiekt(String symbolSystemu) {
		// Returns null when no row matches the symbol.
		DataTable dt = baza.PolDajDT_DA(@"select symbolSystemu, nazwaSystemu, nrDlaLicencji, oper, dataCzas from SlSystemow where SymbolSystemu=@0", symbolSystemu==null?DBNull.Value:(Object)symbolSystemu, DbType.AnsiString, symbolSystemu==null?1:symbolSystemu.Length);
		SlSystemow r = null;
		if (dt.Rows.Count > 0)
			r = DataRow2SlSystemow(dt.Rows[0]);
		return r;
	}

	public static Boolean CzyIstnieje(String symbolSystemu) {
		return baza.PolDajInt(@"select count(*) from SlSystemow where SymbolSystemu=@0", symbolSystemu==null?DBNull.Value:(Object)symbolSystemu, DbType.AnsiString, symbolSystemu==null?1:symbolSystemu.Length) > 0;
		
	}

	public Boolean Dopisz() {
		// Oper always comes from upr.Login and DataCzas from the server's GetDate(), never from
		// the object's fields; the method returns true whenever the call returns.
		baza.PolBezW(@"insert into SlSystemow(SymbolSystemu, NazwaSystemu, NrDlaLicencji, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())",
symbolSystemu==null?DBNull.Value:(Object)symbolSystemu, DbType.AnsiString, symbolSystemu==null?1:symbolSystemu.Length
, nazwaSystemu==null?DBNull.Value:(Object)nazwaSystemu, DbType.AnsiString, nazwaSystemu==null?1:nazwaSystemu.Length
, nrDlaLicencji==null?DBNull.Value:(Object)nrDlaLicencji, DbType.Int16, nrDlaLicencji==null?1:2
, upr.Login
, DbType.AnsiString, upr.Login.Length
		);
		return true;
	}

	public Boolean Modyfikuj() {
		// The key in the where clause is the same symbolSystemu that is set, so this method cannot
		// rename a symbol.
		baza.PolBezW(@"update SlSystemow set SymbolSystemu=@0, NazwaSystemu=@1, NrDlaLicencji=@2, Oper=@3, DataCzas=GetDate() where SymbolSystemu=@4",
symbolSystemu==null?DBNull.Value:(Object)symbolSystemu, DbType.AnsiString, symbolSystemu==null?1:symbolSystemu.Length
, nazwaSystemu==null?DBNull.Value:(Object)nazwaSystemu, DbType.AnsiString, nazwaSystemu==null?1:nazwaSystemu.Length
, nrDlaLicencji==null?DBNull.Value:(Object)nrDlaLicencji, DbType.Int16, nrDlaLicencji==null?1:2
, upr.Login
, DbType.AnsiString, upr.Login.Length
, symbolSystemu==null?DBNull.Value:(Object)symbolSystemu, DbType.AnsiString, symbolSystemu==null?1:symbolSystemu.Length
		);
		return true;
	}

	public Boolean Usun() {
		baza.OtworzPolaczenie();
		// Commit or rollback and closing the connection happen only when this call opened the
		// transaction.
		Boolean OtwartoTransakcje = baza.OtworzTransakcje();
		oper = upr.Login;
		dataCzas = DateTime.Now;
		try {
			// The update runs before the delete so the row is stamped with the current login and
			// server time; the oper and dataCzas values set above do not reach the SQL, because
			// Modyfikuj uses upr.Login and GetDate().
			Modyfikuj();
			baza.PolBezW(@"delete from SlSystemow where SymbolSystemu=@0 ",
symbolSystemu==null?DBNull.Value:(Object)symbolSystemu, DbType.AnsiString, symbolSystemu==null?1:symbolSystemu.Length
		);
			if (OtwartoTransakcje) {
				baza.ZamknijTransakcje(true);
				baza.ZamknijPolaczenie();
			}
		}
		catch (Exception e) {
			// On failure the transaction is rolled back if this call opened it, and the exception
			// is thrown again.
			if (OtwartoTransakcje) {
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
			}
			throw e;
		}
		return true;
	}

	public static SlSystemow DataRow2SlSystemow(DataRow dr) {
		try {
			SlSystemow o = new SlSystemow();
			// Each field has its own try, so a missing or unparsable column leaves only that field
			// null; for example, a DataCzas that cannot be parsed gives dataCzas null and the
			// other fields are still filled.
			try { o.symbolSystemu = dr.IsNull("SymbolSystemu") ? null : (String)dr["SymbolSystemu"].ToString(); } catch { }
			try { o.nazwaSystemu = dr.IsNull("NazwaSystemu") ? null : (String)dr["NazwaSystemu"].ToString(); } catch { }
			try { o.nrDlaLicencji = dr.IsNull("NrDlaLicencji") ? (Int32?)null : Int32.Parse(dr["NrDlaLicencji"].ToString()); } catch { }
			try { o.oper = dr.IsNull("Oper") ? null : (String)dr["Oper"].ToString(); } catch { }
			try { o.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
			return o;
		} catch {
			return null;
		}
	}

	public static int SzukajPozWDT(SlSystemow x, DataTable dt) {
		if (x != null) {
			int poz=0;
			// Compares the SymbolSystemu of each row as a string and returns the first matching
			// index, or -1 when nothing matches or x is null.
			for (; poz<dt.Rows.Count && dt.Rows[poz]["SymbolSystemu"].ToString() != x.symbolSystemu.ToString(); poz++);
			if (poz != dt.Rows.Count)
				return poz;
			else
				return -1;
		} else
			return -1;
	}
	/// <summary>
	/// Returns null when no row matches and also on any exception, such as an unknown column name.
	/// </summary>
	public static SlSystemow SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt) {
		try {
			int poz=0;
			for (; poz<dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny; poz++);
			if (poz == dt.Rows.Count)
				return null;
			else
				return DataRow2SlSystemow(dt.Rows[poz]);
		} catch {
			return null;
		}
	}

	/// <summary>
	/// These interface members return constants: null, false and two empty strings.
	/// </summary>
	public IKlasaDziedzinowa I_PobierzObiekt(String klucz) {return null;}
	public Boolean I_SprawdzPoprawnosc (String klucz) {return false;}
	public String I_PobierzOpis(String klucz) {return "";}
	public String I_DajKlucz() {return "";}
}
} // namespace
