/*
 * Maps rows of the AMNKaSTraPolisaNaMce table to objects and back; a row is identified by rok,
 * miesiac, kRST, nrInw and numerPolisy. Every database call goes through the static baza. Dopisz,
 * Modyfikuj and Usun also read the login from the static upr, so SetBaza and SetUprawnienia must
 * run before them. Reads come back as a filled DataSet or DataTable, or as objects built by
 * DataRow2AMNKaSTraPolisaNaMce. Writes stamp Oper with the login and DataCzas with the server's
 * GetDate(). Usun runs an update and a delete in one transaction; the other static methods query,
 * delete or total rows for one policy number or one AMNKaSTra entry.
 */
using System;
using System.Linq;
using System.Data;

using Infra.Standardy;
using Infra.Atrybuty;
using Infra.Sporzadzenie;
using Infra.Bazy;
using Infra.Zentenor.Dziedzina;
using Infra.Zentenor.Atrybuty;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Zentenor
{
[InitDb]
[InitUpr]
public class AMNKaSTraPolisaNaMce : IKlasaDziedzinowa
    {
    /// <summary>
    /// The fields mirror the table columns one to one; the first five form the key that DajObiekt,
    /// CzyIstnieje, Modyfikuj and Usun match on.
    /// </summary>
    public Int32? rok;
    public Int32? miesiac;
    public Int32? kRST;
    public String nrInw;
    public String numerPolisy;
    public Int32? iloscDni;
    public Decimal? skladka;
    /// <summary>
    /// These two are filled when a row is read, but Dopisz and Modyfikuj write upr.Login and
    /// GetDate() in their place.
    /// </summary>
    public String oper;
    public DateTime? dataCzas;


    /// <summary>
    /// Shared by all instances and static methods and null until SetBaza runs, so any database
    /// method called earlier throws NullReferenceException.
    /// </summary>
    static DostepBd baza;
    static Uprawnienia upr;

    public static void SetBaza(DostepBd baza1) { baza = baza1; }
    public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

    /// <summary>
    /// Only copies the values into the fields; nothing is read from or written to the database.
    /// </summary>
    public AMNKaSTraPolisaNaMce(Int32? rok,
                                Int32? miesiac,
                                Int32? kRST,
                                String nrInw,
                                String numerPolisy,
                                Int32? iloscDni,
                                Decimal? skladka,
                                String oper,
                                DateTime? dataCzas)
	{
	this.rok = rok;
	this.miesiac = miesiac;
	this.kRST = kRST;
	this.nrInw = nrInw;
	this.numerPolisy = numerPolisy;
	this.iloscDni = iloscDni;
	this.skladka = skladka;
	this.oper = oper;
	this.dataCzas = dataCzas;
	}

    public AMNKaSTraPolisaNaMce()
        {
        }

    public static DataSet DajWszystko(DataSet ds)
        {
        baza.PolDajDS_DA("select rok, miesiac, kRST, nrInw, numerPolisy, iloscDni, skladka, oper, dataCzas from AMNKaSTraPolisaNaMce", "AMNKaSTraPolisaNaMce", ds);
        // The query returns lowercase column names such as "rok", and the lookup by "Rok" still
        // finds them because DataColumnCollection falls back to a case-insensitive match. Once the
        // key is set, the table rejects rows with duplicate key values.
        ds.Tables["AMNKaSTraPolisaNaMce"].PrimaryKey = new DataColumn[] { ds.Tables["AMNKaSTraPolisaNaMce"].Columns["Rok"], ds.Tables["AMNKaSTraPolisaNaMce"].Columns["Miesiac"], ds.Tables["AMNKaSTraPolisaNaMce"].Columns["KRST"], ds.Tables["AMNKaSTraPolisaNaMce"].Columns["NrInw"], ds.Tables["AMNKaSTraPolisaNaMce"].Columns["NumerPolisy"] };
        return ds;
        }

    public static AMNKaSTraPolisaNaMce DajObiekt(Int32? rok,
                   Int32? miesiac,
                   Int32? kRST,
                   String nrInw,
                   String numerPolisy)
        {
        // Each parameter is passed as a value, a DbType and a length. A null becomes DBNull with
        // length 1, an Int32 uses 4, and a string uses its Length. Under standard SQL comparison a
        // null key never equals anything, so a null key field finds no row.
        DataTable dt = baza.PolDajDT_DA("select rok, miesiac, kRST, nrInw, numerPolisy, iloscDni, skladka, oper, dataCzas from AMNKaSTraPolisaNaMce where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3 AND NumerPolisy=@4"
                    , rok ?? (object)DBNull.Value, DbType.Int32, rok == null ? 1 : 4
                    , miesiac ?? (object)DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4
                    , kRST ?? (object)DBNull.Value, DbType.Int32, kRST == null ? 1 : 4
                    , nrInw ?? (object)DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length
                    , numerPolisy ?? (object)DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length
                    );
        AMNKaSTraPolisaNaMce o = null;
        // Only the first row is used, and null is returned when nothing matches.
        if (dt.Rows.Count > 0)
            o = DataRow2AMNKaSTraPolisaNaMce(dt.Rows[0]);
        return o;
        }

    //jest identyczne z wyzszym jesli nie liczy sie zwracanie obiektu
    public static Boolean CzyIstnieje(Int32? rok,
                   Int32? miesiac,
                   Int32? kRST,
                   String nrInw,
                   String numerPolisy)
        {
        // Uses the same key match as DajObiekt but only counts rows, so no object is built.
        Int32 i = baza.PolDajInt("select count(*) from AMNKaSTraPolisaNaMce where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3 AND NumerPolisy=@4"
                    , rok ?? (object)DBNull.Value, DbType.Int32, rok == null ? 1 : 4
                    , miesiac ?? (object)DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4
                    , kRST ?? (object)DBNull.Value, DbType.Int32, kRST == null ? 1 : 4
                    , nrInw ?? (object)DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length
                    , numerPolisy ?? (object)DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length
                    );
        return (i > 0);
        }

    public Boolean Dopisz()
        {
        // DataCzas comes from the database server's clock through GetDate(), not from the dataCzas
        // field.
        baza.PolBezW("insert into AMNKaSTraPolisaNaMce(Rok, Miesiac, KRST, NrInw, NumerPolisy, IloscDni, Skladka, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())"
                    , rok ?? (object)DBNull.Value, DbType.Int32, rok == null ? 1 : 4
                    , miesiac ?? (object)DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4
                    , kRST ?? (object)DBNull.Value, DbType.Int32, kRST == null ? 1 : 4
                    , nrInw ?? (object)DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length
                    , numerPolisy ?? (object)DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length
                    , iloscDni ?? (object)DBNull.Value, DbType.Int32, iloscDni == null ? 1 : 4
                    , new Paczka(skladka ?? (object)DBNull.Value, 10, 2), DbType.Decimal, 5
                    , upr.Login, DbType.AnsiString, upr.Login.Length
                    );
        // Returns true whenever PolBezW returns without throwing.
        return true;
        }


    public Boolean Modyfikuj()
        {
        // Parameters @8 to @12 repeat the object's current key values. The row updated is
        // therefore the one whose key equals the fields now, and the key columns are rewritten
        // with the same values.
        baza.PolBezW("update AMNKaSTraPolisaNaMce set Rok=@0, Miesiac=@1, KRST=@2, NrInw=@3, NumerPolisy=@4, IloscDni=@5, Skladka=@6, Oper=@7, DataCzas=GetDate() where Rok=@8 and Miesiac=@9 and KRST=@10 and NrInw=@11 and NumerPolisy=@12"

                    , rok ?? (object)DBNull.Value, DbType.Int32, rok == null ? 1 : 4
                    , miesiac ?? (object)DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4
                    , kRST ?? (object)DBNull.Value, DbType.Int32, kRST == null ? 1 : 4
                    , nrInw ?? (object)DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length
                    , numerPolisy ?? (object)DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length
                    , iloscDni ?? (object)DBNull.Value, DbType.Int32, iloscDni == null ? 1 : 4
                    , new Paczka(skladka ?? (object)DBNull.Value, 10, 2), DbType.Decimal, 5
                    , upr.Login, DbType.AnsiString, upr.Login.Length

                    , rok ?? (object)DBNull.Value, DbType.Int32, rok == null ? 1 : 4
                    , miesiac ?? (object)DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4
                    , kRST ?? (object)DBNull.Value, DbType.Int32, kRST == null ? 1 : 4
                    , nrInw ?? (object)DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length
                    , numerPolisy ?? (object)DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length

                    );
        return true;
        }

    public Boolean Usun()
        {
        baza.OtworzPolaczenie();
        // przejal is what decides whether this method commits or rolls back and closes the
        // connection below; when it is false, both are left to whoever opened the transaction.
        Boolean przejal = baza.OtworzTransakcje();

        oper = upr.Login;
        dataCzas = DateTime.Now;

        try
            {
            // The update stamps Oper and DataCzas on the row before it is deleted, and both
            // statements run in the same transaction.
            Modyfikuj();

            baza.PolBezW("delete from AMNKaSTraPolisaNaMce where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3 and NumerPolisy=@4 "
                        , rok ?? (object)DBNull.Value, DbType.Int32, rok == null ? 1 : 4
                        , miesiac ?? (object)DBNull.Value, DbType.Int32, miesiac == null ? 1 : 4
                        , kRST ?? (object)DBNull.Value, DbType.Int32, kRST == null ? 1 : 4
                        , nrInw ?? (object)DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length
                        , numerPolisy ?? (object)DBNull.Value, DbType.AnsiString, numerPolisy == null ? 1 : numerPolisy.Length
                        );


            if (przejal)
                {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
                }
            }
        catch (Exception wyj)
            {
            // The update and the delete are rolled back together, and the exception is passed on
            // to the caller.
            if (przejal)
                {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                }
            throw wyj;
            }
        return true;
        }

    public static AMNKaSTraPolisaNaMce DataRow2AMNKaSTraPolisaNaMce(DataRow dr)
        {
        // Each column is read in its own try block, so a value that fails to parse leaves only
        // that field null and the rest are still filled.
        try
            {
            AMNKaSTraPolisaNaMce opop = new AMNKaSTraPolisaNaMce();
            try { opop.rok = dr.IsNull("Rok") ? (Int32?)null : Int32.Parse(dr["Rok"].ToString()); }
            catch { }
            try { opop.miesiac = dr.IsNull("Miesiac") ? (Int32?)null : Int32.Parse(dr["Miesiac"].ToString()); }
            catch { }
            try { opop.kRST = dr.IsNull("KRST") ? (Int32?)null : Int32.Parse(dr["KRST"].ToString()); }
            catch { }
            try { opop.nrInw = dr.IsNull("NrInw") ? (String)null : dr["NrInw"].ToString(); }
            catch { }
            try { opop.numerPolisy = dr.IsNull("NumerPolisy") ? (String)null : dr["NumerPolisy"].ToString(); }
            catch { }
            try { opop.iloscDni = dr.IsNull("IloscDni") ? (Int32?)null : Int32.Parse(dr["IloscDni"].ToString()); }
            catch { }
            try { opop.skladka = dr.IsNull("Skladka") ? (Decimal?)null : Decimal.Parse(dr["Skladka"].ToString()); }
            catch { }
            try { opop.oper = dr.IsNull("Oper") ? (String)null : dr["Oper"].ToString(); }
            catch { }
            // The value goes through ToString and DateTime.Parse in the current culture, and the
            // default format drops the fraction of a second.
            try { opop.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
            catch { }
            return opop;
            }
        catch
            {
            return null;
            }
        }

    public static Int32 SzukajPozWDT(AMNKaSTraPolisaNaMce x, DataTable dt)
        {
        if (x != null)
            {
            Int32 ix = 0;
            for (ix = 0; ix < dt.Rows.Count; ix++)
                {
                // Values are compared as text, so a null key field matches an empty cell. A null
                // nrInw or numerPolisy matches no row.
                if (dt.Rows[ix]["Rok"].ToString() == x.rok.ToString() &&
                dt.Rows[ix]["Miesiac"].ToString() == x.miesiac.ToString() &&
                dt.Rows[ix]["KRST"].ToString() == x.kRST.ToString() &&
                dt.Rows[ix]["NrInw"].ToString() == x.nrInw &&
                dt.Rows[ix]["NumerPolisy"].ToString() == x.numerPolisy
                )
                    break;
                }
            // ix equals Rows.Count only when the loop ran to the end without a break, which means
            // no row matched.
            if (ix != dt.Rows.Count)
                return ix;
            else
                return -1;
            }
        return -1;
        }

    public static AMNKaSTraPolisaNaMce SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
        try
            {
            Int32 ix = 0;
            for (ix = 0; ix < dt.Rows.Count; ix++)
                {
                // The cell is compared as text, so 5 matches "5" and a DBNull cell matches "". An
                // unknown column name or a null dt throws, and the catch turns that into null.
                if (dt.Rows[ix][nazwaKolumny].ToString() == wartKolumny
                )
                    break;
                }
            if (ix != dt.Rows.Count)
                return AMNKaSTraPolisaNaMce.DataRow2AMNKaSTraPolisaNaMce(dt.Rows[ix]);
            else
                return null;
            }
        catch
            {
            return null;
            }
        }

    /// <summary>
    /// These four return fixed values whatever klucz is.
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt(String klucz) { return null; }
    public Boolean I_SprawdzPoprawnosc(String klucz) { return false; }
    public String I_PobierzOpis(String klucz) { return ""; }
    public String I_DajKlucz() { return ""; }


    public static void UsunWszystkoDlaPolisy(String numerPolisy)
        {
        String txt = @"DELETE FROM AMNKaSTraPolisaNaMce
WHERE   NumerPolisy = @0";
        // A null numerPolisy throws at Length before any query runs.
        baza.PolBezW(txt, numerPolisy
                    , DbType.AnsiString, numerPolisy.Length);
        }

    public static void DajRozlicznieDlaPolisy(String numerPolisy, DataSet ds)
        {
        // The left join keeps policy rows that have no matching AMNKaSTra entry and gives them a
        // null AMNKaSTraNazwa. The join uses each row's own rok, miesiac, kRST and nrInw.
        String txt = @"SELECT    p.*, k.Nazwa AS AMNKaSTraNazwa
FROM    AMNKaSTraPolisaNaMce p
LEFT OUTER JOIN AMNKaSTra k
    ON  K.Rok = p.Rok
    AND K.Miesiac = p.Miesiac
    AND K.KRST = p.KRST
    AND K.NrInw = p.NrInw
WHERE   p.NumerPolisy = @0";
        baza.PolDajDS_DA(txt, "AMNKaSTraPolisaNaMce", ds, numerPolisy
                    , DbType.AnsiString, numerPolisy.Length);
        }


    public static void DajRozlicznieDlaPolisy(String numerPolisy, Int32 rokKastra, Int32 miesiacKastra, DataSet ds)
        {
        // Unlike the overload above, the name is looked up for the given rokKastra and
        // miesiacKastra. Each row of the policy is labelled with the AMNKaSTra name from that
        // period, whatever period the row itself has.
        String txt = @"SELECT    p.*, k.Nazwa AS AMNKaSTraNazwa
FROM    AMNKaSTraPolisaNaMce p
LEFT OUTER JOIN AMNKaSTra k
    ON  K.Rok = @1
    AND K.Miesiac = @2
    AND K.KRST = p.KRST
    AND K.NrInw = p.NrInw
WHERE   p.NumerPolisy = @0";
        // The parameter triples follow the @ numbers: numerPolisy is @0, rokKastra is @1 and
        // miesiacKastra is @2.
        baza.PolDajDS_DA(txt, "AMNKaSTraPolisaNaMce", ds, numerPolisy
                    , DbType.AnsiString, numerPolisy.Length, rokKastra, DbType.Int32, 4, miesiacKastra, DbType.Int32, 4);
        }


    public static decimal SumujPolisy(AMNKaSTra am)
        {
        // Sums skladka over all policies for one AMNKaSTra entry. am.rok, am.miesiac and am.kRST
        // must have values, because .Value on a null throws InvalidOperationException.
        DataTable dt = baza.PolDajDT_DA(
            @"select sum(skladka) skladka from AMNKaSTraPolisaNaMce where rok=@0 and miesiac=@1 and krst=@2 and nrinw=@3",
                    am.rok.Value, DbType.Int32, 32,
                    am.miesiac.Value, DbType.Int32, 32,
                    am.kRST.Value, DbType.Int32, 32,
                    am.nrInw, DbType.String, am.nrInw.Length
                    );
        
        Decimal suma = 0;
        // SUM over no rows returns one row holding NULL, which becomes "". TryParse then fails and
        // sets suma to 0, so an entry with no policies totals 0.
        Decimal.TryParse(dt.Rows[0]["skladka"].ToString(), out suma);
        return suma;
        }
    }//class AMNKaSTraPolisaNaMce
}//namespace
