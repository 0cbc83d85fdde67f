/*
 * Manages building-manager records for the rent module. A controller checks permissions, opens the
 * dictionary, search and add/edit dialogs, and fills typed DataSets. The CZZarzadcy entity maps
 * one row of table CZZarzadcy, keyed by building code, and runs its own reads and writes. All
 * database work goes through the static baza and upr fields of CZZarzadcy. SetBaza and
 * SetUprawnienia must therefore be called before any query, insert, update or delete, or those
 * calls fail on a null reference. Inserts and updates stamp Oper with the current login and
 * DataCzas with the server clock, ignoring the object's own oper and dataCzas.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infra.Standardy;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Zamrazarki;

using Infra.GarmeTor;
using Infra.Czynsze;

namespace Infra.Czynsze
{

/// <summary>
/// Controller for the dictionary. Each public method either builds a fresh dialog bound to this
/// controller and its stored permissions, or clears and refills one table of a DataSet the caller
/// supplies.
/// </summary>
[InfraExecutable("CZM","Czynsze")]
[DbVersion(2,81)]
public class CntrlCZZarzadcy
{
	public CZZarzadcy czZarzadcy;
	public string kodBudynku = "";
	public string sySlowZarzadca = "";
	
	/// <summary>
	/// Holds the dictionary window most recently opened by PokazSlownik; each call replaces it with
	/// a new one.
	/// </summary>
	private FrmCZZarzadcy frmMain;
	private Uprawnienia upr;

	/// <summary>
	/// Stores the permissions that PokazSlownik checks and that every dialog created here receives.
	/// </summary>
	public CntrlCZZarzadcy ( Uprawnienia pUpr )
	{
		upr = pUpr;
	}

	static public CntrlCZZarzadcy DajUchwyt ( Uprawnienia pUpr )
	{
		return new Infra.Czynsze.CntrlCZZarzadcy(pUpr);
	}

	[InfraExecutable("CZM","Czynsze: Zarządcy")]
    [InfraPerm("CZYNSZE","SLOWNIKI","WIDOK")]
	public void PokazSlownik ()
	{
		// Without the CZYNSZE/SLOWNIKI/WIDOK right the dialog is never created, and the user gets
		// only the no-permission message.
		if ( upr.CzyUprawniony("CZYNSZE","SLOWNIKI","WIDOK") )
		{
			frmMain = new FrmCZZarzadcy ( upr, this );
			frmMain.ShowDialog();
		}
		else OknaDialogowe.BrakUprawnieniaDoFunkcji();
	}
	
	// Funkcja pokazujaca modalne okno slownika
	// Argumenty:
	// oknoRodzica - referencja do okna, ktore wywoluje funkcje
	public void PokazSlownik ( IWin32Window oknoRodzica )
	{
		if ( upr.CzyUprawniony("CZYNSZE","SLOWNIKI","WIDOK") )
		{
			frmMain = new FrmCZZarzadcy ( upr, this );
			// Same check as the parameterless overload, but the dialog is modal to the given owner
			// window.
			frmMain.ShowDialog( oknoRodzica );
		}
		else OknaDialogowe.BrakUprawnieniaDoFunkcji();
	}

	public DSCZZarzadcy GetData ( DSCZZarzadcy ds )
	{
		// Clearing first means the table holds only what this load returns, not rows left from an
		// earlier call on the same DataSet.
		ds.CZZarzadcy.Clear();
		CZZarzadcy.DajWszystko(ds);
		return ds;
	}

	public DSCZZarzadcy DajBudynki ( DSCZZarzadcy ds )
	{
		// Same clear-then-fill pattern, for the buildings table.
		ds.CZBudynki.Clear();
		BuildingRecord.DajWszystko(ds);
		return ds;
	}
	
	public CZZarzadcy Dodaj ( IWin32Window oknoRodzica )
	{
		// Delegates to a fresh add/edit form and returns whatever entity that form produces.
		FrmCZZarzadcyDM frmDM = new FrmCZZarzadcyDM(upr, this);
		return frmDM.Dodaj(oknoRodzica);
	}

	public CZZarzadcy Modyfikuj ( CZZarzadcy ent, IWin32Window oknoRodzica)
	{
		FrmCZZarzadcyDM frmDM = new FrmCZZarzadcyDM(upr, this);
		return frmDM.Modyfikuj(ent, oknoRodzica);
	}
	
	public CZZarzadcy Szukaj ( IWin32Window oknoRodzica )
	{
		// Reuses the dictionary form in search mode and returns the manager record it yields.
		FrmCZZarzadcy frmS = new FrmCZZarzadcy ( upr, this );
		return frmS.Szukaj( oknoRodzica );
	}

	public DSLokatorzy DajKontrahentow(DSLokatorzy ds)
	{
		// Both contractor tables are emptied before the refill, so the DataSet reflects only this
		// load.
		ds.XNagObEw.Clear();
		ds.XSlKth.Clear();
		XNagObEw.DajWszystkoSingleTable(ds);
		XSlKth.DajWszystko(ds);

		return ds;

	}
	
}

/// <summary>
/// One manager assignment per building. kodBudynku is the key used by every lookup, update and
/// delete below.
/// </summary>
[InitDb]
[InitUpr()]
public class CZZarzadcy : IKlasaDziedzinowa
{
    public string kodBudynku;
    public string zarzadcaSySlow;
    public string zarzadcaSyKth;
    public string zarzadcaNazwa;
    public string zarzadcaKonto;
    /// <summary>
    /// Nullable values are written as SQL NULL and come back as null when the column is NULL.
    /// </summary>
    public Nullable<System.DateTime> dataRozpoczecia;
    public Nullable<System.DateTime> dataZakonczenia;
    public Nullable<bool> wspolnota;
    public string wspolnotaKonto;
    public string wspolnotaKontoFunuszRemontowy;
    public Nullable<bool> wspolnotaPlaciVAT;
    public string wspolnotaNIP;
    /// <summary>
    /// Dopisz and Modyfikuj stamp these columns from the login and server time, not from these
    /// fields.
    /// </summary>
    public string oper;
    public Nullable<System.DateTime> dataCzas;

	/// <summary>
	/// Shared by all instances and static methods; set through SetBaza and SetUprawnienia.
	/// </summary>
	static DostepBd baza;
	static Uprawnienia upr;

    public CZZarzadcy(string kodBudynku, string zarzadcaSySlow, string zarzadcaSyKth, string zarzadcaNazwa, string zarzadcaKonto, Nullable<System.DateTime> dataRozpoczecia, Nullable<System.DateTime> dataZakonczenia, Nullable<bool> wspolnota, string wspolnotaKonto, string wspolnotaKontoFunuszRemontowy, Nullable<bool> wspolnotaPlaciVAT, string wspolnotaNIP, 
        string oper, Nullable<System.DateTime> dataCzas)
	{
		this.kodBudynku = kodBudynku;
		this.zarzadcaSySlow = zarzadcaSySlow;
		this.zarzadcaSyKth = zarzadcaSyKth;
		this.zarzadcaNazwa = zarzadcaNazwa;
		this.zarzadcaKonto = zarzadcaKonto;
		this.dataRozpoczecia = dataRozpoczecia;
		this.dataZakonczenia = dataZakonczenia;
		this.wspolnota = wspolnota;
		this.wspolnotaKonto = wspolnotaKonto;
		this.wspolnotaKontoFunuszRemontowy = wspolnotaKontoFunuszRemontowy;
		this.wspolnotaPlaciVAT = wspolnotaPlaciVAT;
		this.wspolnotaNIP = wspolnotaNIP;
		this.oper = oper;
		this.dataCzas = dataCzas;
    }

    /// <summary>
    /// Leaves every field null; DataRow2CZZarzadcy fills the fields in afterwards.
    /// </summary>
    public CZZarzadcy()
    {
    
    }

#region Database

	public static void SetBaza ( DostepBd baza1 )
	{
		baza = baza1;
	}

	public static void SetUprawnienia ( Uprawnienia upr1 )
	{
		upr = upr1;
	}

	static public DataSet DajWszystko(DataSet ds)
	{
		baza.PolDajDS_DA("select kodBudynku, zarzadcaSySlow, zarzadcaSyKth, zarzadcaNazwa, zarzadcaKonto, dataRozpoczecia, dataZakonczenia, wspolnota, wspolnotaKonto, wspolnotaKontoFunuszRemontowy, wspolnotaPlaciVAT, wspolnotaNIP, oper, dataCzas from CZZarzadcy","CZZarzadcy",ds) ;

		// Makes KodBudynku the primary key so rows can be found by building code.
		// DataColumnCollection matches the lower-case selected column because its name lookup
		// ignores case. Setting the key throws if the loaded table holds a duplicate or null code.
		ds.Tables["CZZarzadcy"].PrimaryKey = new DataColumn[1] { ds.Tables["CZZarzadcy"].Columns["KodBudynku"] };
		
		return ds;
	}


	public static CZZarzadcy DajObiekt ( string kodBudynku )
	{
		// Each string parameter is sized to its length, or to 1 when it is null. A null code is
		// sent as DBNull, and under standard SQL null comparison it matches no row.
		DataTable dt = baza.PolDajDT_DA("select kodBudynku, zarzadcaSySlow, zarzadcaSyKth, zarzadcaNazwa, zarzadcaKonto, dataRozpoczecia, dataZakonczenia, wspolnota, wspolnotaKonto, wspolnotaKontoFunuszRemontowy, wspolnotaPlaciVAT, wspolnotaNIP, oper, dataCzas from CZZarzadcy where KodBudynku=@0", (object)kodBudynku ?? DBNull.Value, DbType.AnsiString, kodBudynku != null ? (kodBudynku).Length : 1);

		CZZarzadcy ent = null;
		
		// Only the first row is used; an empty result gives null.
		if ( dt.Rows.Count > 0 )
			ent = DataRow2CZZarzadcy(dt.Rows[0]);

		return ent;

	}

	public static bool CzyIstnieje ( string kodBudynku )
	{
		int ilosc = baza.PolDajInt("select count(*) from CZZarzadcy where KodBudynku=@0", (object)kodBudynku ?? DBNull.Value, DbType.AnsiString, kodBudynku != null ? (kodBudynku).Length : 1);
		return ilosc>0;
	}


	public bool Dopisz()
	{
		// Parameters come in triples of value, type and size. @0 to @11 are the fields in column
		// order, and @12 is the current login. DataCzas comes from the server's GetDate().
		// DateTime sizes are passed as 4 and Boolean sizes as 1, whether or not the value is null.
		baza.PolBezW("insert into CZZarzadcy(KodBudynku, ZarzadcaSySlow, ZarzadcaSyKth, ZarzadcaNazwa, ZarzadcaKonto, DataRozpoczecia, DataZakonczenia, Wspolnota, WspolnotaKonto, WspolnotaKontoFunuszRemontowy, WspolnotaPlaciVAT, WspolnotaNIP, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate())",
						(object)kodBudynku ?? DBNull.Value, DbType.AnsiString, kodBudynku != null ? (kodBudynku).Length : 1
						, (object)zarzadcaSySlow ?? DBNull.Value, DbType.AnsiString, zarzadcaSySlow != null ? (zarzadcaSySlow).Length : 1
						, (object)zarzadcaSyKth ?? DBNull.Value, DbType.AnsiString, zarzadcaSyKth != null ? (zarzadcaSyKth).Length : 1
						, (object)zarzadcaNazwa ?? DBNull.Value, DbType.AnsiString, zarzadcaNazwa != null ? (zarzadcaNazwa).Length : 1
						, (object)zarzadcaKonto ?? DBNull.Value, DbType.AnsiString, zarzadcaKonto != null ? (zarzadcaKonto).Length : 1
						, dataRozpoczecia == null ? DBNull.Value : (object)(dataRozpoczecia), DbType.DateTime, dataRozpoczecia == null ? 1 : 4
						, dataZakonczenia == null ? DBNull.Value : (object)(dataZakonczenia), DbType.DateTime, dataZakonczenia == null ? 1 : 4
						, wspolnota == null ? DBNull.Value : (object)(wspolnota), DbType.Boolean, wspolnota == null ? 1 : 1
						, (object)wspolnotaKonto ?? DBNull.Value, DbType.AnsiString, wspolnotaKonto != null ? (wspolnotaKonto).Length : 1
						, (object)wspolnotaKontoFunuszRemontowy ?? DBNull.Value, DbType.AnsiString, wspolnotaKontoFunuszRemontowy != null ? (wspolnotaKontoFunuszRemontowy).Length : 1
						, wspolnotaPlaciVAT == null ? DBNull.Value : (object)(wspolnotaPlaciVAT), DbType.Boolean, wspolnotaPlaciVAT == null ? 1 : 1
						, (object)wspolnotaNIP ?? DBNull.Value, DbType.AnsiString, wspolnotaNIP != null ? (wspolnotaNIP).Length : 1
						, upr.Login, DbType.AnsiString,  upr.Login.Length
						);
		
		// Returns true unconditionally; nothing here inspects the outcome of PolBezW.
		return true;
	}

	public bool Modyfikuj()
	{
		// The key is both set and matched from the same kodBudynku (@0 and @13), so this update
		// can never move a row to another building code. ZmienKodBudynku copies rows under a new
		// code instead.
		baza.PolBezW("update CZZarzadcy set KodBudynku=@0, ZarzadcaSySlow=@1, ZarzadcaSyKth=@2, ZarzadcaNazwa=@3, ZarzadcaKonto=@4, DataRozpoczecia=@5, DataZakonczenia=@6, Wspolnota=@7, WspolnotaKonto=@8, WspolnotaKontoFunuszRemontowy=@9, WspolnotaPlaciVAT=@10, WspolnotaNIP=@11, Oper=@12, DataCzas=GetDate() where KodBudynku=@13",
						(object)kodBudynku ?? DBNull.Value, DbType.AnsiString, kodBudynku != null ? (kodBudynku).Length : 1
						, (object)zarzadcaSySlow ?? DBNull.Value, DbType.AnsiString, zarzadcaSySlow != null ? (zarzadcaSySlow).Length : 1
						, (object)zarzadcaSyKth ?? DBNull.Value, DbType.AnsiString, zarzadcaSyKth != null ? (zarzadcaSyKth).Length : 1
						, (object)zarzadcaNazwa ?? DBNull.Value, DbType.AnsiString, zarzadcaNazwa != null ? (zarzadcaNazwa).Length : 1
						, (object)zarzadcaKonto ?? DBNull.Value, DbType.AnsiString, zarzadcaKonto != null ? (zarzadcaKonto).Length : 1
						, dataRozpoczecia == null ? DBNull.Value : (object)(dataRozpoczecia), DbType.DateTime, dataRozpoczecia == null ? 1 : 4
						, dataZakonczenia == null ? DBNull.Value : (object)(dataZakonczenia), DbType.DateTime, dataZakonczenia == null ? 1 : 4
						, wspolnota == null ? DBNull.Value : (object)(wspolnota), DbType.Boolean, wspolnota == null ? 1 : 1
						, (object)wspolnotaKonto ?? DBNull.Value, DbType.AnsiString, wspolnotaKonto != null ? (wspolnotaKonto).Length : 1
						, (object)wspolnotaKontoFunuszRemontowy ?? DBNull.Value, DbType.AnsiString, wspolnotaKontoFunuszRemontowy != null ? (wspolnotaKontoFunuszRemontowy).Length : 1
						, wspolnotaPlaciVAT == null ? DBNull.Value : (object)(wspolnotaPlaciVAT), DbType.Boolean, wspolnotaPlaciVAT == null ? 1 : 1
						, (object)wspolnotaNIP ?? DBNull.Value, DbType.AnsiString, wspolnotaNIP != null ? (wspolnotaNIP).Length : 1
						, upr.Login, DbType.AnsiString,  upr.Login.Length
						, (object)kodBudynku ?? DBNull.Value, DbType.AnsiString, kodBudynku != null ? (kodBudynku).Length : 1
						
						);

		return true;
	}

	public bool Usun()
	{
		
		// The stamping update and the delete share one transaction, so the update is rolled back
		// if the delete fails.
		baza.OtworzPolaczenie();
		// tr is the value OtworzTransakcje returns. Commit, rollback and closing the connection
		// happen here only when it is true; otherwise this method neither commits nor closes.
		bool tr = baza.OtworzTransakcje();;

		// Keeps the object's own stamp fields in step with what Modyfikuj writes to the row.
		oper = upr.Login;
		dataCzas = DateTime.Now;

		try
		{
			// Writes the deleting operator's login and the server time onto the row just before it
			// is removed.
			Modyfikuj();
			baza.PolBezW("delete from CZZarzadcy where KodBudynku=@0 ", (object)kodBudynku ?? DBNull.Value, DbType.AnsiString, kodBudynku != null ? (kodBudynku).Length : 1);
			if ( tr )
			{
				baza.ZamknijTransakcje(true);
				baza.ZamknijPolaczenie();
			}
		}
		catch( Exception exc )
		{
			// Rolls back both the update and the delete, then rethrows to the caller.
			if ( tr )
			{
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
			}
			throw exc;
		}
		return true;
	}


	/// <summary>
	/// Each field is read in its own try, so a missing column or an unparsable value leaves only
	/// that field null. For example, a row whose DataRozpoczecia cannot be parsed still yields an
	/// entity with every other field filled. The outer catch returns null.
	/// </summary>
	static public CZZarzadcy DataRow2CZZarzadcy ( DataRow dr )
	{
		try
		{
			CZZarzadcy ent = new CZZarzadcy();
			try { ent.kodBudynku = dr.IsNull("KodBudynku") ? null : dr["KodBudynku"].ToString(); } catch {}
			try { ent.zarzadcaSySlow = dr.IsNull("ZarzadcaSySlow") ? null : dr["ZarzadcaSySlow"].ToString(); } catch {}
			try { ent.zarzadcaSyKth = dr.IsNull("ZarzadcaSyKth") ? null : dr["ZarzadcaSyKth"].ToString(); } catch {}
			try { ent.zarzadcaNazwa = dr.IsNull("ZarzadcaNazwa") ? null : dr["ZarzadcaNazwa"].ToString(); } catch {}
			try { ent.zarzadcaKonto = dr.IsNull("ZarzadcaKonto") ? null : dr["ZarzadcaKonto"].ToString(); } catch {}
			// Dates pass through ToString and DateTime.Parse, so they round-trip through the
			// current culture's text format.
			try { ent.dataRozpoczecia = dr.IsNull("DataRozpoczecia") ? (DateTime?)null : System.DateTime.Parse(dr["DataRozpoczecia"].ToString()); } catch {}
			try { ent.dataZakonczenia = dr.IsNull("DataZakonczenia") ? (DateTime?)null : System.DateTime.Parse(dr["DataZakonczenia"].ToString()); } catch {}
			// A bit value becomes "True" or "False" as text, which Boolean.Parse turns back into a
			// bool.
			try { ent.wspolnota = dr.IsNull("Wspolnota") ? (bool?)null : System.Boolean.Parse(dr["Wspolnota"].ToString()); } catch {}
			try { ent.wspolnotaKonto = dr.IsNull("WspolnotaKonto") ? null : dr["WspolnotaKonto"].ToString(); } catch {}
			try { ent.wspolnotaKontoFunuszRemontowy = dr.IsNull("WspolnotaKontoFunuszRemontowy") ? null : dr["WspolnotaKontoFunuszRemontowy"].ToString(); } catch {}
			try { ent.wspolnotaPlaciVAT = dr.IsNull("WspolnotaPlaciVAT") ? (bool?)null : System.Boolean.Parse(dr["WspolnotaPlaciVAT"].ToString()); } catch {}
			try { ent.wspolnotaNIP = dr.IsNull("WspolnotaNIP") ? null : dr["WspolnotaNIP"].ToString(); } catch {}
			try { ent.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
			try { ent.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : System.DateTime.Parse(dr["DataCzas"].ToString()); } catch {}


			return ent;
		}
		catch
		{
			return null;
		}
	}

	/// <summary>
	/// Linear scan comparing each row's KodBudynku as text. With rows A, B, C and x.kodBudynku B,
	/// it stops at p = 1 and returns 1; a code not present runs p to Rows.Count and gives -1.
	/// x.kodBudynku must be non-null, since ToString is called on it.
	/// </summary>
	static public int SzukajPozWDT ( CZZarzadcy x, DataTable dt )
	{
		if ( x != null )
		{
			int p;
			for ( p = 0; p<dt.Rows.Count && ( ( dt.Rows[p]["KodBudynku"] ).ToString() != x.kodBudynku.ToString() ); p++);
			if ( p != dt.Rows.Count ) return p;
			else return -1;
		}
		else return -1;
	}

	/// <summary>
	/// Converts the first row whose named column, as text, equals wartKolumny. No match gives null,
	/// and so does any exception, such as one from an unknown column name.
	/// </summary>
	static public CZZarzadcy SzukajPozWDTPoKolumnie ( string nazwaKolumny, string wartKolumny, DataTable dt )
	{
		try
		{
			int p;
			for ( p = 0; p<dt.Rows.Count && ( ( dt.Rows[p][nazwaKolumny] ).ToString() != wartKolumny ); p++);
			if ( p != dt.Rows.Count ) 
				return DataRow2CZZarzadcy(dt.Rows[p]);
			else 
				return null;
		}
		catch
		{
			return null;
		}
	}

#endregion
	
#region interfejs IKlasaDziedzinowa
	/// <summary>
	/// The interface members ignore the key and return null, false or an empty string.
	/// </summary>
	public IKlasaDziedzinowa I_PobierzObiekt ( string klucz )
	{	return null;	}

	public bool I_SprawdzPoprawnosc ( string klucz )
	{	return false;	}

	public string I_PobierzOpis ( string klucz )
	{
		return "";
	}
	public string I_DajKlucz ()
	{	return "";	}
#endregion

	public static void ZmienKodBudynku(string oldKod, string newKod)
	{
		baza.PolBezW("insert into CZZarzadcy select @1, zarzadcaSySlow, zarzadcaSyKth, zarzadcaNazwa, zarzadcaKonto, dataRozpoczecia, dataZakonczenia, wspolnota, wspolnotaKonto, wspolnotaKontoFunuszRemontowy, wspolnotaPlaciVAT, wspolnotaNIP, oper, dataCzas from CZZarzadcy where KodBudynku=@0", oldKod, DbType.String, oldKod.Length, newKod, DbType.String, newKod.Length);
	}

	public static void UsunKodBudynku(string pKod)
	{
		// Deletes directly, without the login stamp or the transaction that Usun uses; pKod must
		// be non-null.
		baza.PolBezW("delete from CZZarzadcy  where KodBudynku=@0", pKod, DbType.String, pKod.Length);
	}
}

}
