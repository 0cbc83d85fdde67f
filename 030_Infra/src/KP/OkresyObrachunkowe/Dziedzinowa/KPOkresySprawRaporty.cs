/*
 * Maps rows of the KPOkresySprawRaporty table to objects and back through a database helper and a
 * permissions object. Both are held in static fields and must be set with SetBaza and
 * SetUprawnienia before any query or write. Rows are keyed by OkresO, Rok, Mies, Etap and
 * LpZapisu. The readers either load whole or filtered sets into a DataSet carrying that key, or
 * fetch one row and turn it into an object through DataRow2KPOkresySprawRaporty. Writes take their
 * values from the instance fields, except Oper, which comes from the current login, and DataCzas,
 * which comes from the server clock.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Infra.KP.OkresyObrachunkowe.Dziedzinowa
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class KPOkresySprawRaporty : IKlasaDziedzinowa
    {
        /// <summary>
        /// The first five fields form the row key used by DajObiekt, CzyIstnieje, Modyfikuj, Usun
        /// and SzukajPozWDT; the rest are payload.
        /// </summary>
        public int? okresO;
        public int? rok;
        public int? mies;
        public string etap;
        public int? lpZapisu;
        public string komentarz256;
        public int? nrBledu;
        public char? rejestrLp;
        public int? nrListy;
        public int? nrEwid;
        public string nrUmowy;
        public string nazwisko;
        public string idPozycjiLp;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and static method; any data method called before SetBaza has
        /// run hits a null reference here.
        /// </summary>
        static DostepBd baza;
        public static void SetBaza(DostepBd baza1)
        {
          baza = baza1;
        }

        /// <summary>
        /// Dopisz, Modyfikuj and Usun read upr.Login, so SetUprawnienia must run before any write.
        /// </summary>
        static Infra.Bezpieczenstwo.Uprawnienia upr;
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
          upr = upr1;
        }

        /// <summary>
        /// Copies each argument into its field without checks; nothing is read from or written to
        /// the database here.
        /// </summary>
        public KPOkresySprawRaporty(int? okresO, int? rok, int? mies, string etap, int? lpZapisu, string komentarz256, int? nrBledu, char? rejestrLp, int? nrListy, 
                                    int? nrEwid, string nrUmowy, string nazwisko, string idPozycjiLp, string oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.rok = rok;
            this.mies = mies;
            this.etap = etap;
            this.lpZapisu = lpZapisu;
            this.komentarz256 = komentarz256;
            this.nrBledu = nrBledu;
            this.rejestrLp = rejestrLp;
            this.nrListy = nrListy;
            this.nrEwid = nrEwid;
            this.nrUmowy = nrUmowy;
            this.nazwisko = nazwisko;
            this.idPozycjiLp = idPozycjiLp;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPOkresySprawRaporty()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(@"select okresO, rok, mies, etap, lpZapisu, komentarz256, nrBledu, rejestrLp, nrListy, nrEwid, nrUmowy, nazwisko, idPozycjiLp, oper, dataCzas from KPOkresySprawRaporty", "KPOkresySprawRaporty", ds);
            // Setting a five-column key throws if the loaded rows hold a duplicate key or a null
            // in a key column. The names are written with capitals while the SELECT uses lower
            // case, and the lookup still works because DataColumnCollection falls back to a
            // case-insensitive match.
            ds.Tables["KPOkresySprawRaporty"].PrimaryKey = new DataColumn[] {ds.Tables["KPOkresySprawRaporty"].Columns["OkresO"],ds.Tables["KPOkresySprawRaporty"].Columns["Rok"],ds.Tables["KPOkresySprawRaporty"].Columns["Mies"],ds.Tables["KPOkresySprawRaporty"].Columns["Etap"],ds.Tables["KPOkresySprawRaporty"].Columns["LpZapisu"]};
            return ds;
        }
        public static DataSet DajWszystkoFiltr(DataSet ds, int okresO, int rok, int miesiac)
        {
            // Each argument is passed as a triple of value, DbType and size, in @0, @1, @2 order.
            // Rows come back sorted by DataCzas, oldest first.
            baza.PolDajDS_DA(@"select okresO, rok, mies, etap, lpZapisu, komentarz256, nrBledu, rejestrLp, nrListy, nrEwid, nrUmowy, nazwisko, idPozycjiLp, oper, dataCzas from KPOkresySprawRaporty WHERE okresO = @0 AND rok = @1 AND mies = @2 order by dataCzas", "KPOkresySprawRaporty", ds,
            okresO,
            DbType.Int16, 2,
            rok,
            DbType.Int16, 2,
            miesiac,
            DbType.Int16, 2);
            ds.Tables["KPOkresySprawRaporty"].PrimaryKey = new DataColumn[] { ds.Tables["KPOkresySprawRaporty"].Columns["OkresO"], ds.Tables["KPOkresySprawRaporty"].Columns["Rok"], ds.Tables["KPOkresySprawRaporty"].Columns["Mies"], ds.Tables["KPOkresySprawRaporty"].Columns["Etap"], ds.Tables["KPOkresySprawRaporty"].Columns["LpZapisu"] };
            return ds;
        }

        public static DataSet DajWszystkoFiltr(DataSet ds, int okresO, int rok, int miesiac, char rejestrLp, int nrListy)
        {
            // Same as the three-argument filter plus RejestrLp and NrListy. RejestrLp is sent as a
            // one-character fixed ANSI string.
            baza.PolDajDS_DA(@"select okresO, rok, mies, etap, lpZapisu, komentarz256, nrBledu, rejestrLp, nrListy, nrEwid, nrUmowy, nazwisko, idPozycjiLp, oper, dataCzas from KPOkresySprawRaporty WHERE okresO = @0 AND rok = @1 AND mies = @2 AND rejestrLp = @3 AND nrListy = @4 order by dataCzas", "KPOkresySprawRaporty", ds,
            okresO,
            DbType.Int16, 2,
            rok,
            DbType.Int16, 2,
            miesiac,
            DbType.Int16, 2,
            rejestrLp,
            DbType.AnsiStringFixedLength, 1,
            nrListy,
            DbType.Int16, 2);
            ds.Tables["KPOkresySprawRaporty"].PrimaryKey = new DataColumn[] { ds.Tables["KPOkresySprawRaporty"].Columns["OkresO"], ds.Tables["KPOkresySprawRaporty"].Columns["Rok"], ds.Tables["KPOkresySprawRaporty"].Columns["Mies"], ds.Tables["KPOkresySprawRaporty"].Columns["Etap"], ds.Tables["KPOkresySprawRaporty"].Columns["LpZapisu"] };
            return ds;
        }



public static KPOkresySprawRaporty DajObiekt(int? okresO, int? rok, int? mies, string etap, int? lpZapisu)
{
	// A null key part is sent as DBNull with size 1. Under standard SQL, "= NULL" is never true,
	// so a null key part finds no row. Strings are sized by their own length; for example, etap
	// "AB" gives size 2.
	DataTable dt = baza.PolDajDT_DA(@"select okresO, rok, mies, etap, lpZapisu, komentarz256, nrBledu, rejestrLp, nrListy, nrEwid, nrUmowy, nazwisko, idPozycjiLp, oper, dataCzas from KPOkresySprawRaporty where OkresO=@0 AND Rok=@1 AND Mies=@2 AND Etap=@3 AND LpZapisu=@4", (okresO == null ? (object)DBNull.Value : okresO), DbType.Int16, (okresO == null ? 1 : 2), (rok == null ? (object)DBNull.Value : rok), DbType.Int16, (rok == null ? 1 : 2), (mies == null ? (object)DBNull.Value : mies), DbType.Int16, (mies == null ? 1 : 2), (etap==null ? (object)DBNull.Value : etap), DbType.AnsiString, (etap==null ? 1 : etap.Length), (lpZapisu == null ? (object)DBNull.Value : lpZapisu), DbType.Int32, (lpZapisu == null ? 1 : 4) );

	KPOkresySprawRaporty KPOkresySprawRaporty = null;
	// Only the first row is used; with no match the method returns null.
	if(dt.Rows.Count > 0)
		KPOkresySprawRaporty = DataRow2KPOkresySprawRaporty(dt.Rows[0]);

	return KPOkresySprawRaporty;
}
public static bool CzyIstnieje(int? okresO, int? rok, int? mies, string etap, int? lpZapisu)
{
	object ret = baza.PolDajInt(@"select count(*) from KPOkresySprawRaporty where OkresO=@0 AND Rok=@1 AND Mies=@2 AND Etap=@3 AND LpZapisu=@4", (okresO == null ? (object)DBNull.Value : okresO), DbType.Int16, (okresO == null ? 1 : 2), (rok == null ? (object)DBNull.Value : rok), DbType.Int16, (rok == null ? 1 : 2), (mies == null ? (object)DBNull.Value : mies), DbType.Int16, (mies == null ? 1 : 2), (etap==null ? (object)DBNull.Value : etap), DbType.AnsiString, (etap==null ? 1 : etap.Length), (lpZapisu == null ? (object)DBNull.Value : lpZapisu), DbType.Int32, (lpZapisu == null ? 1 : 4) );
	// The count arrives as an object and is unboxed to int, so PolDajInt must return a boxed int.
	if((int)ret > 0)
		return true;
	else
		return false;
}
public bool Dopisz()
{

	// There are fourteen parameters for fifteen columns, because DataCzas is filled by the server
	// with GetDate(). The @13 value is upr.Login, so the oper and dataCzas fields are never sent.
	string sql = "insert into KPOkresySprawRaporty(OkresO, Rok, Mies, Etap, LpZapisu, Komentarz256, NrBledu, RejestrLp, NrListy, NrEwid, NrUmowy, Nazwisko, IdPozycjiLp, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, GetDate())";

	// The size expression for rejestrLp yields 1 either way, matching its one-character column.
	baza.PolBezW(sql,
	(okresO == null ? (object)DBNull.Value : okresO), DbType.Int16, (okresO == null ? 1 : 2), (rok == null ? (object)DBNull.Value : rok), DbType.Int16, (rok == null ? 1 : 2), (mies == null ? (object)DBNull.Value : mies), DbType.Int16, (mies == null ? 1 : 2), (etap==null ? (object)DBNull.Value : etap), DbType.AnsiString, (etap==null ? 1 : etap.Length), (lpZapisu == null ? (object)DBNull.Value : lpZapisu), DbType.Int32, (lpZapisu == null ? 1 : 4), (komentarz256==null ? (object)DBNull.Value : komentarz256), DbType.AnsiString, (komentarz256==null ? 1 : komentarz256.Length), (nrBledu == null ? (object)DBNull.Value : nrBledu), DbType.Int16, (nrBledu == null ? 1 : 2), (rejestrLp == null ? (object)DBNull.Value : rejestrLp), DbType.StringFixedLength, (rejestrLp == null ? 1 : 1), (nrListy == null ? (object)DBNull.Value : nrListy), DbType.Int16, (nrListy == null ? 1 : 2), (nrEwid == null ? (object)DBNull.Value : nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4), (nrUmowy==null ? (object)DBNull.Value : nrUmowy), DbType.AnsiString, (nrUmowy==null ? 1 : nrUmowy.Length), (nazwisko==null ? (object)DBNull.Value : nazwisko), DbType.AnsiString, (nazwisko==null ? 1 : nazwisko.Length), (idPozycjiLp==null ? (object)DBNull.Value : idPozycjiLp), DbType.AnsiString, (idPozycjiLp==null ? 1 : idPozycjiLp.Length), upr.Login, DbType.AnsiString, upr.Login.Length);
	// Returns true unconditionally once PolBezW returns; any failure shows up only as an exception
	// from that call.
	return true;
}
public bool Modyfikuj()
{

	// The WHERE clause gets the same field values as the SET clause, so the row is found by the
	// object's current key. If a key field is changed before the call, the update targets the row
	// with the new key rather than moving the old row.
	string sql = "update KPOkresySprawRaporty set OkresO=@0, Rok=@1, Mies=@2, Etap=@3, LpZapisu=@4, Komentarz256=@5, NrBledu=@6, RejestrLp=@7, NrListy=@8, NrEwid=@9, NrUmowy=@10, Nazwisko=@11, IdPozycjiLp=@12, Oper=@13, DataCzas=GetDate() where OkresO=@14 and Rok=@15 and Mies=@16 and Etap=@17 and LpZapisu=@18";

	baza.PolBezW(sql,
	(okresO == null ? (object)DBNull.Value : okresO), DbType.Int16, (okresO == null ? 1 : 2), (rok == null ? (object)DBNull.Value : rok), DbType.Int16, (rok == null ? 1 : 2), (mies == null ? (object)DBNull.Value : mies), DbType.Int16, (mies == null ? 1 : 2), (etap==null ? (object)DBNull.Value : etap), DbType.AnsiString, (etap==null ? 1 : etap.Length), (lpZapisu == null ? (object)DBNull.Value : lpZapisu), DbType.Int32, (lpZapisu == null ? 1 : 4), (komentarz256==null ? (object)DBNull.Value : komentarz256), DbType.AnsiString, (komentarz256==null ? 1 : komentarz256.Length), (nrBledu == null ? (object)DBNull.Value : nrBledu), DbType.Int16, (nrBledu == null ? 1 : 2), (rejestrLp == null ? (object)DBNull.Value : rejestrLp), DbType.StringFixedLength, (rejestrLp == null ? 1 : 1), (nrListy == null ? (object)DBNull.Value : nrListy), DbType.Int16, (nrListy == null ? 1 : 2), (nrEwid == null ? (object)DBNull.Value : nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4), (nrUmowy==null ? (object)DBNull.Value : nrUmowy), DbType.AnsiString, (nrUmowy==null ? 1 : nrUmowy.Length), (nazwisko==null ? (object)DBNull.Value : nazwisko), DbType.AnsiString, (nazwisko==null ? 1 : nazwisko.Length), (idPozycjiLp==null ? (object)DBNull.Value : idPozycjiLp), DbType.AnsiString, (idPozycjiLp==null ? 1 : idPozycjiLp.Length), upr.Login, DbType.AnsiString, upr.Login.Length, (okresO == null ? (object)DBNull.Value : okresO), DbType.Int16, (okresO == null ? 1 : 2), (rok == null ? (object)DBNull.Value : rok), DbType.Int16, (rok == null ? 1 : 2), (mies == null ? (object)DBNull.Value : mies), DbType.Int16, (mies == null ? 1 : 2), (etap==null ? (object)DBNull.Value : etap), DbType.AnsiString, (etap==null ? 1 : etap.Length), (lpZapisu == null ? (object)DBNull.Value : lpZapisu), DbType.Int32, (lpZapisu == null ? 1 : 4) );
	return true;
}
	public bool Usun()
{
	baza.OtworzPolaczenie();

	// OtworzTransakcje reports whether this call opened the transaction. Only then does Usun
	// commit or roll back and close, leaving an outer transaction to its owner.
	bool otworzylemTrans = baza.OtworzTransakcje();
	// The SQL in Modyfikuj takes Oper from upr.Login and DataCzas from GetDate(), so these two
	// assignments change only the in-memory object.
	oper = upr.Login;
	dataCzas = DateTime.Now;

	try
	{
		// The row is first updated so that Oper and DataCzas record the deleting user and time.
		// The update and the delete then run inside the same transaction.
		Modyfikuj();
		string sql = "delete from KPOkresySprawRaporty where OkresO=@0 and Rok=@1 and Mies=@2 and Etap=@3 and LpZapisu=@4 ";

		baza.PolBezW(sql, (okresO == null ? (object)DBNull.Value : okresO), DbType.Int16, (okresO == null ? 1 : 2), (rok == null ? (object)DBNull.Value : rok), DbType.Int16, (rok == null ? 1 : 2), (mies == null ? (object)DBNull.Value : mies), DbType.Int16, (mies == null ? 1 : 2), (etap == null ? (object)DBNull.Value : etap), DbType.AnsiString, (etap == null ? 1 : etap.Length), (lpZapisu == null ? (object)DBNull.Value : lpZapisu), DbType.Int32, (lpZapisu == null ? 1 : 4));
		if (otworzylemTrans)
		{
			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();
		}
	}
	catch (Exception ex)
	{
		if (otworzylemTrans)
		{
			// On failure the transaction opened here is rolled back before the exception is passed
			// on.
			baza.ZamknijTransakcje(false);
			baza.ZamknijPolaczenie();
		}
		throw ex;
	}
	return true;
}


/// <summary>
/// Reads columns by their capitalised names. Because DataRow lookup is case-insensitive, tables
/// loaded by this class's lower-case SELECTs also work.
/// </summary>
public static KPOkresySprawRaporty DataRow2KPOkresySprawRaporty(DataRow dr)
{

    try
    {
        KPOkresySprawRaporty KPOkresySprawRaporty = new KPOkresySprawRaporty();
        // Each field has its own try block, so a missing column or a failed parse leaves only that
        // field null while the others still fill.
        try { KPOkresySprawRaporty.okresO = (dr.IsNull("OkresO") == false ? int.Parse(dr["OkresO"].ToString()) : (int?)null); } catch {}
        try { KPOkresySprawRaporty.rok = (dr.IsNull("Rok") == false ? int.Parse(dr["Rok"].ToString()) : (int?)null); } catch {}
        try { KPOkresySprawRaporty.mies = (dr.IsNull("Mies") == false ? int.Parse(dr["Mies"].ToString()) : (int?)null); } catch {}
        try { KPOkresySprawRaporty.etap = (dr.IsNull("Etap") == false ? dr["Etap"].ToString() : (string)null); } catch {}
        try { KPOkresySprawRaporty.lpZapisu = (dr.IsNull("LpZapisu") == false ? int.Parse(dr["LpZapisu"].ToString()) : (int?)null); } catch {}
        try { KPOkresySprawRaporty.komentarz256 = (dr.IsNull("Komentarz256") == false ? dr["Komentarz256"].ToString() : (string)null); } catch {}
        try { KPOkresySprawRaporty.nrBledu = (dr.IsNull("NrBledu") == false ? int.Parse(dr["NrBledu"].ToString()) : (int?)null); } catch {}
        // Only the first character is kept; an empty string throws inside the try and leaves
        // rejestrLp null.
        try { KPOkresySprawRaporty.rejestrLp = (dr.IsNull("RejestrLp") == false ? dr["RejestrLp"].ToString()[0] : (char?)null); } catch {}
        try { KPOkresySprawRaporty.nrListy = (dr.IsNull("NrListy") == false ? int.Parse(dr["NrListy"].ToString()) : (int?)null); } catch {}
        try { KPOkresySprawRaporty.nrEwid = (dr.IsNull("NrEwid") == false ? int.Parse(dr["NrEwid"].ToString()) : (int?)null); } catch {}
        try { KPOkresySprawRaporty.nrUmowy = (dr.IsNull("NrUmowy") == false ? dr["NrUmowy"].ToString() : (string)null); } catch {}
        try { KPOkresySprawRaporty.nazwisko = (dr.IsNull("Nazwisko") == false ? dr["Nazwisko"].ToString() : (string)null); } catch {}
        try { KPOkresySprawRaporty.idPozycjiLp = (dr.IsNull("IdPozycjiLp") == false ? dr["IdPozycjiLp"].ToString() : (string)null); } catch {}
        try { KPOkresySprawRaporty.oper = (dr.IsNull("Oper") == false ? dr["Oper"].ToString() : (string)null); } catch {}
        // The value goes through ToString and DateTime.Parse, so it round-trips through the
        // current culture's date format.
        try { KPOkresySprawRaporty.dataCzas = (dr.IsNull("DataCzas") == false ? DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null); } catch {}
        return KPOkresySprawRaporty;
    }
    catch {}
    // Reached only if something outside the per-field blocks throws.
    return null;
}


/// <summary>
/// Returns the index of the first row whose key columns match x, or -1 when x is null or nothing
/// matches.
/// </summary>
public static int SzukajPozWDT(KPOkresySprawRaporty x, DataTable dt)
{
	if(x != null)
	{
	int i;
	// Matching compares string forms. A null int? field gives "", as does DBNull, so a null key
	// field matches a DBNull cell; for example, okresO null equals an empty OkresO. A null x.etap
	// throws here.
	for(i=0;i<dt.Rows.Count;i++)
		if( dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["Rok"].ToString() == x.rok.ToString() && dt.Rows[i]["Mies"].ToString() == x.mies.ToString() && dt.Rows[i]["Etap"].ToString() == x.etap.ToString() && dt.Rows[i]["LpZapisu"].ToString() == x.lpZapisu.ToString() )
			break;
	if(i != dt.Rows.Count)
		return i;
	else // nie znaleziono danego wiersza
		return -1;
	}
	else // nie znaleziono danego wiersza
		return -1;
}


/// <summary>
/// Returns the first row whose named column, as text, equals wartKolumny, converted to an object.
/// With no match, an unknown column or any other exception, it returns null.
/// </summary>
public static KPOkresySprawRaporty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
{
    try
    {
        int i;
        for (i = 0; i < dt.Rows.Count; i++)
            if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                break;
        if (i != dt.Rows.Count)
            return DataRow2KPOkresySprawRaporty(dt.Rows[i]);
        else
            return null;
    }
    catch
    {
        return null;
    }
}
    #region IKlasaDziedzinowa Members

    /// <summary>
    /// All four interface members ignore klucz and return fixed values: null, false, and two empty
    /// strings.
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
        return null;
    }
    public bool I_SprawdzPoprawnosc(string klucz)
    {
        return false;
    }
    public string I_PobierzOpis(string klucz)
    {
        return "";
    }
    public string I_DajKlucz()
    {
        return "";
    }

#endregion


/// <summary>
/// Returns the next LpZapisu within one period, year, month and stage, as MAX + 1. Example: if
/// entries 1 to 7 exist, the result is 8; with no entries MAX is NULL and the result is 1. If the
/// read throws, the exception is passed to the caller. Two callers reading at the same time can get
/// the same number.
/// </summary>
public static int DajNumerKolejnyLpZapisu(int okresO, int rok, int miesiac, string etap)
{
    int nr = 0;
    // etap.Length is read before the query runs, so a null etap throws here.
    DataTable dt = baza.PolDajDT_DA(@"SELECT MAX(LpZapisu) FROM KPOkresySprawRaporty WHERE OkresO = @0 AND Rok = @1 AND Mies = @2 AND Etap=@3",
    okresO, DbType.Int16, 2,
    rok, DbType.Int16, 2,
    miesiac, DbType.Int16, 2,
    etap, DbType.AnsiString, etap.Length);
    // The aggregate always yields one row. Its cell is DBNull when no entry exists, and
    // Convert.ToInt32 accepts whatever integer type MAX comes back as.
    if (dt.Rows.Count > 0 && !dt.Rows[0].IsNull(0))
        nr = Convert.ToInt32(dt.Rows[0][0]);
	return nr + 1;
}
}
}
