/*
 * Maps rows of the KPWyplatyOsoby table, keyed by eight columns from OkresO through TypUmowy, to
 * objects and runs the SQL built around that table. Instance methods Dopisz, Modyfikuj and Usun
 * write the current field values back, stamping the login from the shared Uprawnienia and the
 * server's GetDate(). Static methods read single rows, filtered tables, counts and scalar values.
 * Every query goes through the static DostepBd, so SetBaza, and SetUprawnienia for the writing
 * methods, must be called before any other member. The larger queries fill selection tables for a
 * payroll list and the per-person header tables for payslips, joining contract, job-history,
 * cost-station and segment tables as of a cutoff derived from the settlement month.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Typy;
using Infra.KP.ListaPlac.Rejestr;
using Infra.KP.ListaPlac.Wydruki;

namespace Infra.KP.Dziedzinowa
{
[Infra.Formy.InitDb]
[Infra.Formy.InitUpr]
public class KPWyplatyOsoby: IKlasaDziedzinowa
{




    #region zmienne

    /// <summary>
    /// The first six fields plus nrUmowyWyplaty and typUmowy form the row key, and DajObiekt,
    /// CzyIstnieje, Modyfikuj, Usun and SzukajPozWDT all match on exactly these eight. Nullable
    /// types let a field carry a database NULL, which DataRow2KPWyplatyOsoby stores as null. The
    /// initializers only survive on objects made with the parameterless constructor and on fields
    /// whose column fails to convert.
    /// </summary>
    public Int32? okresO = 0;
    /// <summary>
    /// This is a single-character code: reading keeps only the first character of the column text,
    /// and writing sends it as a fixed-length parameter of size 1.
    /// </summary>
    public Char? rejestrLP = '\x0';
    public Int32? rokObrach = 0;
    public Int32? mcObrach = 0;
    public Int32? nrListy = 0;
    public Int32? nrEwid = 0;
    public String nrUmowyWyplaty ="";
    public Char? typUmowy = '\x0';
    /// <summary>
    /// The grupaUmow filter of DajOsobyDoWyboruDoListyPlacWgListyPlac is compared against this
    /// column. ZmienPodstDodat rewrites it for a whole contract at once.
    /// </summary>
    public Char? podsDodat = '\x0';
    public String miejsceWypl ="";
    public String zaklad ="";
    public String komorka ="";
    public Int32? nrDefSO = 0;
    public Int32? lpPozSO = 0;
    /// <summary>
    /// This is a text column. DajMaksymalnyEtapDlaRejestru takes its MAX as a string, and
    /// DajWszystkoDlaRejestru can replace it in its result with a value derived from
    /// KPWyplatySkladniki.
    /// </summary>
    public String etap = "";
    public String nzMiejsceWypl = "";
    public String nazwiskoImie = "";
    /// <summary>
    /// Dopisz and Modyfikuj do not send this field; both write upr.Login into the Oper column
    /// instead. A value assigned here only lives in memory until the row is read again.
    /// </summary>
    public String oper = "";
    /// <summary>
    /// This field is not sent either: the stored DataCzas comes from the server's GetDate() at
    /// insert or update time. DateTime.MinValue remains only on an object whose DataCzas was never
    /// read successfully.
    /// </summary>
    public DateTime? dataCzas = DateTime.MinValue;

    #endregion


    #region Konstruktory



    /// <summary>
    /// Copies every argument as given, nulls included, with no validation. A key component left
    /// null makes the equality lookups and the update and delete match no row.
    /// </summary>
    public KPWyplatyOsoby(
        Int32? okresO, 
        Char? rejestrLP, 
        Int32? rokObrach, 
        Int32? mcObrach, 
        Int32? nrListy, 
        Int32? nrEwid, 
        String nrUmowyWyplaty, 
        Char? typUmowy, 
        Char? podsDodat, 
        String miejsceWypl, 
        String zaklad, 
        String komorka, 
        Int32? nrDefSO, 
        Int32? lpPozSO, 
        String etap, 
        String nzMiejsceWypl, 
        String nazwiskoImie, 
        String oper, 
        DateTime? dataCzas
    )
    {
        this.okresO = okresO;
        this.rejestrLP = rejestrLP;
        this.rokObrach = rokObrach;
        this.mcObrach = mcObrach;
        this.nrListy = nrListy;
        this.nrEwid = nrEwid;
        this.nrUmowyWyplaty = nrUmowyWyplaty;
        this.typUmowy = typUmowy;
        this.podsDodat = podsDodat;
        this.miejsceWypl = miejsceWypl;
        this.zaklad = zaklad;
        this.komorka = komorka;
        this.nrDefSO = nrDefSO;
        this.lpPozSO = lpPozSO;
        this.etap = etap;
        this.nzMiejsceWypl = nzMiejsceWypl;
        this.nazwiskoImie = nazwiskoImie;
        this.oper = oper;
        this.dataCzas = dataCzas;
    }
    /// <summary>
    /// Leaves every field at its initializer. DataRow2KPWyplatyOsoby starts from this state and
    /// overwrites each field whose column converts.
    /// </summary>
    public KPWyplatyOsoby()
    {
    }
    #endregion

    /// <summary>
    /// This field is shared by all instances and all static methods and is set only through
    /// SetBaza. Until it is set, every data method throws a NullReferenceException on its first
    /// call into the database.
    /// </summary>
    static DostepBd baza;
    /// <summary>
    /// Dopisz, Modyfikuj and Usun read its Login for the Oper column, and they also need its Length
    /// for the parameter size, so the login must not be null when writing.
    /// </summary>
    static Uprawnienia upr;


    public static void SetBaza(DostepBd baza1) { baza = baza1; }


    public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

    #region Metody



    /// <summary>
    /// Loads the whole table into ds under the name KPWyplatyOsoby, then declares the eight key
    /// columns as the DataTable primary key. That enables Rows.Find and makes the table reject
    /// later rows with a duplicate key. The key list spells the column names with different case
    /// than the select list. DataColumnCollection falls back to a case-insensitive match when no
    /// exact name exists, so the lookup still finds them.
    /// </summary>
    public static DataSet DajWszystko(DataSet ds)
	{		
		baza.PolDajDS_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, nrEwid, nrUmowyWyplaty, typUmowy, podsDodat, miejsceWypl, zaklad, komorka, nrDefSO, lpPozSO, etap, nzMiejsceWypl, nazwiskoImie, oper, dataCzas from KPWyplatyOsoby",	"KPWyplatyOsoby", ds);			ds.Tables["KPWyplatyOsoby"].PrimaryKey = new DataColumn[]{ ds.Tables["KPWyplatyOsoby"].Columns["OkresO"], 			ds.Tables["KPWyplatyOsoby"].Columns["RejestrLP"], 			ds.Tables["KPWyplatyOsoby"].Columns["RokObrach"], 			ds.Tables["KPWyplatyOsoby"].Columns["McObrach"], 			ds.Tables["KPWyplatyOsoby"].Columns["NrListy"], 			ds.Tables["KPWyplatyOsoby"].Columns["NrEwid"], 			ds.Tables["KPWyplatyOsoby"].Columns["NrUmowyWyplaty"], 			ds.Tables["KPWyplatyOsoby"].Columns["TypUmowy"], 			}; 
		return ds;
	}		
    /// <summary>
    /// Reads one row by the full eight-column key. A null argument becomes DBNull.Value with size
    /// 1; non-null Int16 keys use size 2, NrEwid uses 4 and text uses its own length. The WHERE
    /// clause compares with =, so a null argument is compared with NULL and, under standard SQL
    /// comparison, matches no row, and the method returns null. Only the first returned row is
    /// converted.
    /// </summary>
    public static KPWyplatyOsoby DajObiekt(Int32? okresO, Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrListy, Int32? nrEwid, String nrUmowyWyplaty, Char? typUmowy)
	{		
        DataTable dt = baza.PolDajDT_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, nrEwid, nrUmowyWyplaty, typUmowy, podsDodat, miejsceWypl, zaklad, komorka, nrDefSO, lpPozSO, etap, nzMiejsceWypl, nazwiskoImie, oper, dataCzas from KPWyplatyOsoby where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND NrEwid=@5 AND NrUmowyWyplaty=@6 AND TypUmowy=@7", new object[] { okresO == null ? (object)DBNull.Value : okresO			, DbType.Int16, okresO == null ? 1 : 2			, rejestrLP == null ? (object)DBNull.Value : rejestrLP			, DbType.StringFixedLength, rejestrLP == null ? 1 : 1			, rokObrach == null ? (object)DBNull.Value : rokObrach			, DbType.Int16, rokObrach == null ? 1 : 2			, mcObrach == null ? (object)DBNull.Value : mcObrach			, DbType.Int16, mcObrach == null ? 1 : 2			, nrListy == null ? (object)DBNull.Value : nrListy			, DbType.Int16, nrListy == null ? 1 : 2			, nrEwid == null ? (object)DBNull.Value : nrEwid			, DbType.Int32, nrEwid == null ? 1 : 4			, nrUmowyWyplaty == null ? (object)DBNull.Value : nrUmowyWyplaty			, DbType.AnsiString, nrUmowyWyplaty == null ? 1 : nrUmowyWyplaty.Length			, typUmowy == null ? (object)DBNull.Value : typUmowy			, DbType.StringFixedLength, typUmowy == null ? 1 : 1			});
	    KPWyplatyOsoby obj = null;
        // The result is null both when no row matches and when the conversion returns null, so
        // callers cannot tell these two cases apart.
        if (dt.Rows.Count > 0) obj = DataRow2KPWyplatyOsoby(dt.Rows[0]);
        return obj;
	}		
    /// <summary>
    /// Uses the same key match and parameter triples as DajObiekt but only tests whether COUNT(*)
    /// is above zero. Because of the same comparison rule, any null key part yields false.
    /// </summary>
    public static Boolean CzyIstnieje(Int32? okresO, Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrListy, Int32? nrEwid, String nrUmowyWyplaty, Char? typUmowy)
    {		
        return baza.PolDajInt("select count(*) from KPWyplatyOsoby where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND NrEwid=@5 AND NrUmowyWyplaty=@6 AND TypUmowy=@7", new object[] { okresO == null ? (object)DBNull.Value : okresO			, DbType.Int16, okresO == null ? 1 : 2			, rejestrLP == null ? (object)DBNull.Value : rejestrLP			, DbType.StringFixedLength, rejestrLP == null ? 1 : 1			, rokObrach == null ? (object)DBNull.Value : rokObrach			, DbType.Int16, rokObrach == null ? 1 : 2			, mcObrach == null ? (object)DBNull.Value : mcObrach			, DbType.Int16, mcObrach == null ? 1 : 2			, nrListy == null ? (object)DBNull.Value : nrListy			, DbType.Int16, nrListy == null ? 1 : 2			, nrEwid == null ? (object)DBNull.Value : nrEwid			, DbType.Int32, nrEwid == null ? 1 : 4			, nrUmowyWyplaty == null ? (object)DBNull.Value : nrUmowyWyplaty			, DbType.AnsiString, nrUmowyWyplaty == null ? 1 : nrUmowyWyplaty.Length			, typUmowy == null ? (object)DBNull.Value : typUmowy			, DbType.StringFixedLength, typUmowy == null ? 1 : 1			}) > 0;
    }
    public Boolean Dopisz() 
    {		
        baza.PolBezW("insert into KPWyplatyOsoby(OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, NrUmowyWyplaty, TypUmowy, PodsDodat, MiejsceWypl, Zaklad, Komorka, NrDefSO, LpPozSO, Etap, NzMiejsceWypl, NazwiskoImie, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, GetDate())", new object[] { okresO == null ? (object)DBNull.Value : okresO			, DbType.Int16, okresO == null ? 1 : 2			, rejestrLP == null ? (object)DBNull.Value : rejestrLP			, DbType.StringFixedLength, rejestrLP == null ? 1 : 1			, rokObrach == null ? (object)DBNull.Value : rokObrach			, DbType.Int16, rokObrach == null ? 1 : 2			, mcObrach == null ? (object)DBNull.Value : mcObrach			, DbType.Int16, mcObrach == null ? 1 : 2			, nrListy == null ? (object)DBNull.Value : nrListy			, DbType.Int16, nrListy == null ? 1 : 2			, nrEwid == null ? (object)DBNull.Value : nrEwid			, DbType.Int32, nrEwid == null ? 1 : 4			, nrUmowyWyplaty == null ? (object)DBNull.Value : nrUmowyWyplaty			, DbType.AnsiString, nrUmowyWyplaty == null ? 1 : nrUmowyWyplaty.Length			, typUmowy == null ? (object)DBNull.Value : typUmowy			, DbType.StringFixedLength, typUmowy == null ? 1 : 1			, podsDodat == null ? (object)DBNull.Value : podsDodat			, DbType.StringFixedLength, podsDodat == null ? 1 : 1			, miejsceWypl == null ? (object)DBNull.Value : miejsceWypl			, DbType.AnsiString, miejsceWypl == null ? 1 : miejsceWypl.Length			, zaklad == null ? (object)DBNull.Value : zaklad			, DbType.AnsiString, zaklad == null ? 1 : zaklad.Length			, komorka == null ? (object)DBNull.Value : komorka			, DbType.AnsiString, komorka == null ? 1 : komorka.Length			, nrDefSO == null ? (object)DBNull.Value : nrDefSO			, DbType.Int16, nrDefSO == null ? 1 : 2			, lpPozSO == null ? (object)DBNull.Value : lpPozSO			, DbType.Int16, lpPozSO == null ? 1 : 2			, etap == null ? (object)DBNull.Value : etap			, DbType.AnsiString, etap == null ? 1 : etap.Length			, nzMiejsceWypl == null ? (object)DBNull.Value : nzMiejsceWypl			, DbType.AnsiString, nzMiejsceWypl == null ? 1 : nzMiejsceWypl.Length			, nazwiskoImie == null ? (object)DBNull.Value : nazwiskoImie			, DbType.AnsiString, nazwiskoImie == null ? 1 : nazwiskoImie.Length			, upr.Login, DbType.AnsiString, upr.Login.Length			});
        return true;
    }		
    public Boolean Modyfikuj() 
    {		
        baza.PolBezW("update KPWyplatyOsoby set OkresO=@0, RejestrLP=@1, RokObrach=@2, McObrach=@3, NrListy=@4, NrEwid=@5, NrUmowyWyplaty=@6, TypUmowy=@7, PodsDodat=@8, MiejsceWypl=@9, Zaklad=@10, Komorka=@11, NrDefSO=@12, LpPozSO=@13, Etap=@14, NzMiejsceWypl=@15, NazwiskoImie=@16, Oper=@17, DataCzas=GetDate() where OkresO=@18 and RejestrLP=@19 and RokObrach=@20 and McObrach=@21 and NrListy=@22 and NrEwid=@23 and NrUmowyWyplaty=@24 and TypUmowy=@25", new object[] { okresO == null ? (object)DBNull.Value : okresO			, DbType.Int16, okresO == null ? 1 : 2			, rejestrLP == null ? (object)DBNull.Value : rejestrLP			, DbType.StringFixedLength, rejestrLP == null ? 1 : 1			, rokObrach == null ? (object)DBNull.Value : rokObrach			, DbType.Int16, rokObrach == null ? 1 : 2			, mcObrach == null ? (object)DBNull.Value : mcObrach			, DbType.Int16, mcObrach == null ? 1 : 2			, nrListy == null ? (object)DBNull.Value : nrListy			, DbType.Int16, nrListy == null ? 1 : 2			, nrEwid == null ? (object)DBNull.Value : nrEwid			, DbType.Int32, nrEwid == null ? 1 : 4			, nrUmowyWyplaty == null ? (object)DBNull.Value : nrUmowyWyplaty			, DbType.AnsiString, nrUmowyWyplaty == null ? 1 : nrUmowyWyplaty.Length			, typUmowy == null ? (object)DBNull.Value : typUmowy			, DbType.StringFixedLength, typUmowy == null ? 1 : 1			, podsDodat == null ? (object)DBNull.Value : podsDodat			, DbType.StringFixedLength, podsDodat == null ? 1 : 1			, miejsceWypl == null ? (object)DBNull.Value : miejsceWypl			, DbType.AnsiString, miejsceWypl == null ? 1 : miejsceWypl.Length			, zaklad == null ? (object)DBNull.Value : zaklad			, DbType.AnsiString, zaklad == null ? 1 : zaklad.Length			, komorka == null ? (object)DBNull.Value : komorka			, DbType.AnsiString, komorka == null ? 1 : komorka.Length			, nrDefSO == null ? (object)DBNull.Value : nrDefSO			, DbType.Int16, nrDefSO == null ? 1 : 2			, lpPozSO == null ? (object)DBNull.Value : lpPozSO			, DbType.Int16, lpPozSO == null ? 1 : 2			, etap == null ? (object)DBNull.Value : etap			, DbType.AnsiString, etap == null ? 1 : etap.Length			, nzMiejsceWypl == null ? (object)DBNull.Value : nzMiejsceWypl			, DbType.AnsiString, nzMiejsceWypl == null ? 1 : nzMiejsceWypl.Length			, nazwiskoImie == null ? (object)DBNull.Value : nazwiskoImie			, DbType.AnsiString, nazwiskoImie == null ? 1 : nazwiskoImie.Length			, upr.Login, DbType.AnsiString, upr.Login.Length			, okresO == null ? (object)DBNull.Value : okresO			, DbType.Int16, okresO == null ? 1 : 2			, rejestrLP == null ? (object)DBNull.Value : rejestrLP			, DbType.StringFixedLength, rejestrLP == null ? 1 : 1			, rokObrach == null ? (object)DBNull.Value : rokObrach			, DbType.Int16, rokObrach == null ? 1 : 2			, mcObrach == null ? (object)DBNull.Value : mcObrach			, DbType.Int16, mcObrach == null ? 1 : 2			, nrListy == null ? (object)DBNull.Value : nrListy			, DbType.Int16, nrListy == null ? 1 : 2			, nrEwid == null ? (object)DBNull.Value : nrEwid			, DbType.Int32, nrEwid == null ? 1 : 4			, nrUmowyWyplaty == null ? (object)DBNull.Value : nrUmowyWyplaty			, DbType.AnsiString, nrUmowyWyplaty == null ? 1 : nrUmowyWyplaty.Length			, typUmowy == null ? (object)DBNull.Value : typUmowy			, DbType.StringFixedLength, typUmowy == null ? 1 : 1			});
        return true;
    }		
    /// <summary>
    /// Deletes the row with the current key inside a transaction. It first runs Modyfikuj, so that
    /// Oper and DataCzas on the row show the deleting login and the server time at the moment of
    /// removal. The result of OtworzTransakcje tells whether this call started the transaction.
    /// Only in that case does Usun commit or roll back and close the connection, which leaves an
    /// already open transaction to the code that opened it.
    /// </summary>
    public Boolean Usun()
    {
        baza.OtworzPolaczenie();
        bool czyTransakcjaOtworzona = baza.OtworzTransakcje();
        // These assignments keep the object in step with what the update writes. Modyfikuj itself
        // sends upr.Login and GetDate(), so they affect only the in-memory object.
        oper = upr.Login;
        dataCzas = DateTime.Now;
        try {
            // This runs before the delete, in the same transaction. If it throws, the delete is
            // never attempted and the catch block takes over.
            Modyfikuj();
        baza.PolBezW("delete from KPWyplatyOsoby where OkresO=@0 and RejestrLP=@1 and RokObrach=@2 and McObrach=@3 and NrListy=@4 and NrEwid=@5 and NrUmowyWyplaty=@6 and TypUmowy=@7 ", new object[] { okresO == null ? (object)DBNull.Value : okresO			, DbType.Int16, okresO == null ? 1 : 2			, rejestrLP == null ? (object)DBNull.Value : rejestrLP			, DbType.StringFixedLength, rejestrLP == null ? 1 : 1			, rokObrach == null ? (object)DBNull.Value : rokObrach			, DbType.Int16, rokObrach == null ? 1 : 2			, mcObrach == null ? (object)DBNull.Value : mcObrach			, DbType.Int16, mcObrach == null ? 1 : 2			, nrListy == null ? (object)DBNull.Value : nrListy			, DbType.Int16, nrListy == null ? 1 : 2			, nrEwid == null ? (object)DBNull.Value : nrEwid			, DbType.Int32, nrEwid == null ? 1 : 4			, nrUmowyWyplaty == null ? (object)DBNull.Value : nrUmowyWyplaty			, DbType.AnsiString, nrUmowyWyplaty == null ? 1 : nrUmowyWyplaty.Length			, typUmowy == null ? (object)DBNull.Value : typUmowy			, DbType.StringFixedLength, typUmowy == null ? 1 : 1			});
            // When a transaction was already open before this call, nothing is committed here and
            // the connection is left open.
            if (czyTransakcjaOtworzona)
            {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
        }
        catch (Exception e)
        {
            // Rolls back only a transaction that this call opened, then rethrows so the caller
            // still sees the failure. Inside an outer transaction nothing is undone at this point.
            if (czyTransakcjaOtworzona)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
            }

            throw 
	 e;
        }
        return true;
    }		
    #region funkcje konwersji wierszy na obiekty klasy i odwrotnie
    /// <summary>
    /// Builds an object from a row whose column names match the table. Each field is converted in
    /// its own try block, so a missing column or an unparsable value leaves that field at its
    /// initializer instead of losing the whole row: a row without NrDefSO gives nrDefSO = 0. DBNull
    /// becomes null. Numbers go through ToString and Int32.Parse, so a smallint 12 becomes "12" and
    /// then 12. Char fields take the first character, so an empty string throws and the field keeps
    /// '\x0'. DataCzas is parsed from its text form using the current culture.
    /// </summary>
    public static KPWyplatyOsoby DataRow2KPWyplatyOsoby (DataRow dr)
    
    {
        try
        {
            KPWyplatyOsoby x= new KPWyplatyOsoby();
            try{x.okresO = dr.IsNull("OkresO")  ? (Int32?)null : Int32.Parse(dr["OkresO"].ToString());}catch{}
            try{x.rejestrLP = dr.IsNull("RejestrLP")  ? (Char?)null : dr["RejestrLP"].ToString()[0];}catch{}
            try{x.rokObrach = dr.IsNull("RokObrach")  ? (Int32?)null : Int32.Parse(dr["RokObrach"].ToString());}catch{}
            try{x.mcObrach = dr.IsNull("McObrach")  ? (Int32?)null : Int32.Parse(dr["McObrach"].ToString());}catch{}
            try{x.nrListy = dr.IsNull("NrListy")  ? (Int32?)null : Int32.Parse(dr["NrListy"].ToString());}catch{}
            try{x.nrEwid = dr.IsNull("NrEwid")  ? (Int32?)null : Int32.Parse(dr["NrEwid"].ToString());}catch{}
            try{x.nrUmowyWyplaty = dr.IsNull("NrUmowyWyplaty")  ? (String)null : dr["NrUmowyWyplaty"].ToString();}catch{}
            try{x.typUmowy = dr.IsNull("TypUmowy")  ? (Char?)null : dr["TypUmowy"].ToString()[0];}catch{}
            try{x.podsDodat = dr.IsNull("PodsDodat")  ? (Char?)null : dr["PodsDodat"].ToString()[0];}catch{}
            try{x.miejsceWypl = dr.IsNull("MiejsceWypl")  ? (String)null : dr["MiejsceWypl"].ToString();}catch{}
            try{x.zaklad = dr.IsNull("Zaklad")  ? (String)null : dr["Zaklad"].ToString();}catch{}
            try{x.komorka = dr.IsNull("Komorka")  ? (String)null : dr["Komorka"].ToString();}catch{}
            try{x.nrDefSO = dr.IsNull("NrDefSO")  ? (Int32?)null : Int32.Parse(dr["NrDefSO"].ToString());}catch{}
            try{x.lpPozSO = dr.IsNull("LpPozSO")  ? (Int32?)null : Int32.Parse(dr["LpPozSO"].ToString());}catch{}
            try{x.etap = dr.IsNull("Etap")  ? (String)null : dr["Etap"].ToString();}catch{}
            try{x.nzMiejsceWypl = dr.IsNull("NzMiejsceWypl")  ? (String)null : dr["NzMiejsceWypl"].ToString();}catch{}
            try{x.nazwiskoImie = dr.IsNull("NazwiskoImie")  ? (String)null : dr["NazwiskoImie"].ToString();}catch{}
            try{x.oper = dr.IsNull("Oper")  ? (String)null : dr["Oper"].ToString();}catch{}
            try{x.dataCzas = dr.IsNull("DataCzas")  ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());}catch{}
            return x;
        } catch{return null;}
    }				
    /// <summary>
    /// Returns the index of the first row of dt whose eight key columns equal the key of x, or -1
    /// when x is null or no row matches. The comparison uses text forms on both sides. A null field
    /// on x prints as an empty string, as does a DBNull cell, so null and NULL match each other.
    /// Example: okresO = 3 gives "3", and a cell holding the short value 3 also prints "3", so they
    /// match.
    /// </summary>
    public static Int32 SzukajPozWDT(KPWyplatyOsoby x, DataTable dt)
    {
        if (x == null) return -1;
        int i = 0;
        for(; i < dt.Rows.Count; i++)
            if (dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() 
			&& dt.Rows[i]["RejestrLP"].ToString() == x.rejestrLP.ToString() 
			&& dt.Rows[i]["RokObrach"].ToString() == x.rokObrach.ToString() 
			&& dt.Rows[i]["McObrach"].ToString() == x.mcObrach.ToString() 
			&& dt.Rows[i]["NrListy"].ToString() == x.nrListy.ToString() 
			&& dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString() 
			&& dt.Rows[i]["NrUmowyWyplaty"].ToString() == x.nrUmowyWyplaty.ToString() 
			&& dt.Rows[i]["TypUmowy"].ToString() == x.typUmowy.ToString() 
			)
                break;
        // The loop ends with i equal to Rows.Count only when no break happened. That distinguishes
        // a miss from a match on the last row.
        if (i != dt.Rows.Count) return i; else return -1;
    }
    /// <summary>
    /// Scans dt for the first row whose column nazwaKolumny, as text, equals wartKolumny by ordinal
    /// string equality, so a DBNull cell matches an empty string. An unknown column name throws
    /// inside the try block and returns null, the same result as no match, and so does a failed
    /// conversion.
    /// </summary>
    public static KPWyplatyOsoby SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
    {
        try
        {
            int i = 0;
            for (; i < dt.Rows.Count; i++)
                if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;
            if (i == dt.Rows.Count) return null;
            return DataRow2KPWyplatyOsoby(dt.Rows[i]);
        }
        catch
        {
            return null;
        }
    }
    #endregion
    #region funkcje z interfejsu IKlasadziedzinowa
    public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
    {
        return null;
    }
    public Boolean I_SprawdzPoprawnosc(String klucz)
    {
        return false;
    }
    public String I_PobierzOpis(String klucz)
    {
        return "";
    }
    public String I_DajKlucz()
    {
        return "";
    }
    #endregion

    /// <summary>
    /// Works like DajObiekt without the TypUmowy condition, so several rows can match when one
    /// contract number appears under different contract types. The query has no ORDER BY, so which
    /// of them arrives as the first row is up to the database.
    /// </summary>
    public static KPWyplatyOsoby DajObiektBezTypuUmowy(Int32? okresO, Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrListy, Int32? nrEwid, String nrUmowyWyplaty)
    {
        DataTable dt = baza.PolDajDT_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, nrEwid, nrUmowyWyplaty, typUmowy, podsDodat, miejsceWypl, zaklad, komorka, nrDefSO, lpPozSO, etap, nzMiejsceWypl, nazwiskoImie, oper, dataCzas from KPWyplatyOsoby where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND NrEwid=@5 AND NrUmowyWyplaty=@6",
            new object[] { 
                okresO == null ? (object)DBNull.Value : okresO	, DbType.Int16, okresO == null ? 1 : 2	
                , rejestrLP == null ? (object)DBNull.Value : rejestrLP	, DbType.StringFixedLength, rejestrLP == null ? 1 : 1	
                , rokObrach == null ? (object)DBNull.Value : rokObrach	, DbType.Int16, rokObrach == null ? 1 : 2	
                , mcObrach == null ? (object)DBNull.Value : mcObrach	, DbType.Int16, mcObrach == null ? 1 : 2	
                , nrListy == null ? (object)DBNull.Value : nrListy	, DbType.Int16, nrListy == null ? 1 : 2	
                , nrEwid == null ? (object)DBNull.Value : nrEwid	, DbType.Int32, nrEwid == null ? 1 : 4	
                , nrUmowyWyplaty == null ? (object)DBNull.Value : nrUmowyWyplaty, DbType.AnsiString, nrUmowyWyplaty == null ? 1 : nrUmowyWyplaty.Length	
            });
        KPWyplatyOsoby obj = null;
        if (dt.Rows.Count > 0) obj = DataRow2KPWyplatyOsoby(dt.Rows[0]);
        return obj;
    }

    /// <summary>
    /// Returns every row of one person on one list, across contracts and types, each converted
    /// separately. When nothing matches, the result is null rather than an empty array, so callers
    /// must check for null before iterating.
    /// </summary>
    public static KPWyplatyOsoby[] DajObiektBezTypuUmowyiNrUmowyWyplaty(Int32? okresO, Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrListy, Int32? nrEwid)
    {
        DataTable dt = baza.PolDajDT_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, nrEwid, nrUmowyWyplaty, typUmowy, podsDodat, miejsceWypl, zaklad, komorka, nrDefSO, lpPozSO, etap, nzMiejsceWypl, nazwiskoImie, oper, dataCzas from KPWyplatyOsoby where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND NrEwid=@5",
            new object[] 
            {
                okresO == null ? (object)DBNull.Value : okresO	, DbType.Int16, okresO == null ? 1 : 2	
                , rejestrLP == null ? (object)DBNull.Value : rejestrLP	, DbType.StringFixedLength, rejestrLP == null ? 1 : 1	
                , rokObrach == null ? (object)DBNull.Value : rokObrach	, DbType.Int16, rokObrach == null ? 1 : 2	
                , mcObrach == null ? (object)DBNull.Value : mcObrach	, DbType.Int16, mcObrach == null ? 1 : 2	
                , nrListy == null ? (object)DBNull.Value : nrListy	, DbType.Int16, nrListy == null ? 1 : 2	
                , nrEwid == null ? (object)DBNull.Value : nrEwid	, DbType.Int32, nrEwid == null ? 1 : 4	
            });
        KPWyplatyOsoby[] obj = null;
        if (dt.Rows.Count > 0) 
            obj = 
                (from rw in dt.AsEnumerable()
                    select DataRow2KPWyplatyOsoby(rw)
                ).ToArray();
        return obj;
    }

    /// <summary>
    /// Returns raw rows with all columns for one person in a register and settlement month. There
    /// is no OkresO or NrListy condition, so rows from every OkresO and every list of that month
    /// come back. Null arguments follow the same NULL-comparison rule as the key lookups and give
    /// an empty table.
    /// </summary>
    public static DataTable DajWierszeRejestrRokMcNrEwid(Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrEwid)
    {
        return
            baza.PolDajDT_DA(@"select * from KPWyplatyOsoby where RejestrLP=@0 AND RokObrach=@1 AND  McObrach=@2 AND NrEwid=@3",
            new object[]
            {
                rejestrLP == null ? (object)DBNull.Value : rejestrLP
                , DbType.StringFixedLength, rejestrLP == null ? 1 : 1	
                
                , rokObrach == null ? (object)DBNull.Value : rokObrach	
                , DbType.Int16, rokObrach == null ? 1 : 2	
                
                , mcObrach == null ? (object)DBNull.Value : mcObrach
                , DbType.Int16, mcObrach == null ? 1 : 2

                , nrEwid == null ? (object)DBNull.Value : nrEwid	
                , DbType.Int32, nrEwid == null ? 1 : 4	
            }
            );
    }

    /// <summary>
    /// Adds the list number to the DajWierszeRejestrRokMcNrEwid filter. pNrListy is a plain int, so
    /// it is always sent as a value and never as DBNull.
    /// </summary>
    public static DataTable DajWierszeRejestrRokMcNrEwidNrListy(Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrEwid, int pNrListy)
    {
        return
            baza.PolDajDT_DA(@"select * from KPWyplatyOsoby where RejestrLP=@0 AND RokObrach=@1 AND  McObrach=@2 AND NrEwid=@3 and NrListy=@4",
            new object[]
            {
                rejestrLP == null ? (object)DBNull.Value : rejestrLP
                , DbType.StringFixedLength, rejestrLP == null ? 1 : 1	
                
                , rokObrach == null ? (object)DBNull.Value : rokObrach	
                , DbType.Int16, rokObrach == null ? 1 : 2	
                
                , mcObrach == null ? (object)DBNull.Value : mcObrach
                , DbType.Int16, mcObrach == null ? 1 : 2

                , nrEwid == null ? (object)DBNull.Value : nrEwid	
                , DbType.Int32, nrEwid == null ? 1 : 4	
                
                , pNrListy                
                , DbType.Int16, 16
            }
            );
    }

    /// <summary>
    /// Narrows DajWierszeRejestrRokMcNrEwidNrListy to one contract number. The Length of
    /// nrUmowyWyplaty is read while the argument array is built, so a null contract number throws a
    /// NullReferenceException before any query runs.
    /// </summary>
    public static DataTable DajWierszeRejestrRokMcNrEwidNrUmowyNrListy(Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrEwid,
                    string nrUmowyWyplaty, int pNrListy)
    {
        return
            baza.PolDajDT_DA(@"select * from KPWyplatyOsoby where RejestrLP=@0 AND RokObrach=@1 AND  McObrach=@2 AND NrEwid=@3 and NrUmowyWyplaty = @4 and NrListy=@5",
            new object[]
            {
                rejestrLP == null ? (object)DBNull.Value : rejestrLP
                , DbType.StringFixedLength, rejestrLP == null ? 1 : 1	
                
                , rokObrach == null ? (object)DBNull.Value : rokObrach	
                , DbType.Int16, rokObrach == null ? 1 : 2	
                
                , mcObrach == null ? (object)DBNull.Value : mcObrach
                , DbType.Int16, mcObrach == null ? 1 : 2

                , nrEwid == null ? (object)DBNull.Value : nrEwid	
                , DbType.Int32, nrEwid == null ? 1 : 4,
                
                nrUmowyWyplaty, DbType.AnsiString, nrUmowyWyplaty.Length,

                pNrListy,
                DbType.Int16, 16
            }
            );
    }

    public static void ZmienPodstDodat(int nrEwid, char typUmowy, string nrUmowy, char podstDodat)
    {
        const string sqlZmienPodstDodat = 
        @"UPDATE	KPWyplatyOsoby
SET		PodsDodat =  @3
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowyWyplaty = @2";

        baza.PolBezW(sqlZmienPodstDodat,
            nrEwid, DbType.Int32, 4,
            typUmowy, DbType.AnsiStringFixedLength, 1,
            nrUmowy, DbType.AnsiString, nrUmowy.Length,
            podstDodat, DbType.AnsiStringFixedLength, 1);
    }

    /// <summary>
    /// Returns the largest Etap on one payroll list, or null when the list has no rows. MAX on a
    /// text column compares strings by the column collation, not numerically, so "9" ranks above
    /// "10".
    /// </summary>
    public static string DajMaksymalnyEtapDlaRejestru(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy)
    {
        const string sqlMaxEtap =
            @"SELECT	MAX(Etap)
FROM	KPWyplatyOsoby Os
WHERE	Os.OkresO = @0
    AND	Os.RejestrLP = @1
	AND	Os.RokObrach = @2
	AND	Os.McObrach = @3
	AND	Os.NrListy = @4";

        string maxEtap = null;
        using (IDataReader rd = baza.PolDajDataReader(sqlMaxEtap,
            okresO, DbType.Int16, 2,
            rejestr, DbType.AnsiStringFixedLength, 1,
            rokMiesiac.Rok, DbType.Int16, 2,
            rokMiesiac.Miesiac, DbType.Int16, 2,
            nrListy, DbType.Int16, 2))
        {
            // An aggregate with no GROUP BY always returns exactly one row, which holds NULL when
            // nothing matched. The IsDBNull check turns that case into a null result instead of
            // letting GetString fail.
            if (rd.Read() && !rd.IsDBNull(0))
            {
                maxEtap = rd.GetString(0);
            }
        }
        return maxEtap;
    }

    /// <summary>
    /// Returns the person's most recent row, ordered by settlement year, month and list number, all
    /// descending. NrEwid in the ORDER BY is constant under the WHERE clause, so it has no effect
    /// on the order. When several rows share the top year, month and list, for example different
    /// contracts or registers, the query does not fix which one comes first. Returns null when the
    /// person has no rows.
    /// </summary>
    public static KPWyplatyOsoby DajOstatniaWyplate(int pNrEwid)
    {
        const string sqlOstatniaWyplata =
            @"SELECT	top(1) *
                        FROM	KPWyplatyOsoby
                        WHERE	NrEwid=@0 
                        order by NrEwid, RokObrach desc, McObrach desc, NrListy desc";
        DataTable dt = baza.PolDajDT_DA(sqlOstatniaWyplata, pNrEwid, System.Data.DbType.Int32, 32);
        // A null table and an empty one are both treated as no payment.
        if (dt == null || dt.Rows.Count == 0) return null;
        return DataRow2KPWyplatyOsoby(dt.Rows[0]);
    }

    /// <summary>
    /// Deletes every person row of one payroll list in a single statement. Unlike Usun, it opens no
    /// transaction of its own and does not stamp Oper or DataCzas before deleting.
    /// </summary>
    public static void UsunWszystkieOsobyListyPlac(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy)
    {
        const string sqlUsunOsoby =
            @"DELETE FROM   KPWyplatyOsoby
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4";
        baza.PolBezW(sqlUsunOsoby,
            okresO, DbType.Int16, 2,
            rejestr, DbType.AnsiStringFixedLength, 1,
            rokMiesiac.Rok, DbType.Int16, 2,
            rokMiesiac.Miesiac, DbType.Int16, 2,
            nrListy, DbType.Int16, 2);
    }

    public static void DajWszystkoDlaRejestru(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy, bool etapZeSkladnikow, DataSet ds)
    {
        const string sqlWszystko =
            @"SELECT	Os.OkresO, Os.RejestrLP, Os.RokObrach, Os.McObrach, Os.NrListy, Os.NrEwid, Os.NrUmowyWyplaty, Os.TypUmowy, Os.PodsDodat, Os.MiejsceWypl, Os.Zaklad, Os.Komorka, Os.NrDefSO, Os.LpPozSO, 
            CASE WHEN @5 = 0
                THEN Os.Etap 
                ELSE (SELECT    COALESCE(MAX(Skl.PochodzenieEtap), '')
                      FROM      KPWyplatySkladniki Skl
                      WHERE     Skl.OkresO = Os.OkresO
                            AND Skl.RejestrLP = Os.RejestrLP
                            AND Skl.RokObrach = Os.RokObrach
                            AND Skl.McObrach = Os.McObrach
                            AND Skl.NrListy = Os.NrListy
                            AND Skl.NrEwid = Os.NrEwid
                            AND Skl.NrUmowyWyplaty = Os.NrUmowyWyplaty
                            AND Skl.TypUmowy = Os.TypUmowy)
            END as Etap, 
            Os.Oper, Os.DataCzas
FROM	KPWyplatyOsoby Os
WHERE	Os.OkresO = @0
	AND	Os.RejestrLP = @1
	AND	Os.RokObrach = @2
	AND	Os.McObrach = @3
	AND Os.NrListy = @4
ORDER BY Etap";
        // The boolean goes in last as @5 even though the SQL reads it first, inside the CASE,
        // because numbering follows only the order of the triples.
        baza.PolDajDS_DA(sqlWszystko, "KPWyplatyOsoby", ds,
            okresO, DbType.Int16, 2,
            rejestr, DbType.AnsiStringFixedLength, 1,
            rokMiesiac.Rok, DbType.Int16, 2,
            rokMiesiac.Miesiac, DbType.Int16, 2,
            nrListy, DbType.Int16, 2, 
            etapZeSkladnikow, DbType.Boolean, 1);
    }

    /// <summary>
    /// Uses the same list filter as DajWszystkoDlaRejestru but returns all columns as a new
    /// DataTable, with the stored Etap and no ordering.
    /// </summary>
    public static DataTable DajWiersze(int okresO, char rejestrLP, int rokObrach, int mcObrach, int nrListy)
    {
        return
            baza.PolDajDT_DA("select * from KPWyplatyOsoby where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4",
            new object[]{
            okresO, DbType.Int16, 16
            , rejestrLP, DbType.StringFixedLength, 1
            , rokObrach, DbType.Int16, 16
            , mcObrach, DbType.Int16, 16
            , nrListy, DbType.Int16, 16
            }
        );
    }

    public static DataSet DajRejestrOkresRokMiesNrListy(char rejestrLP, int okresO, int rokObrach, int mcObrach, int nrListy, DataSet ds)
    {
        baza.PolDajDS_DA(
            "select * from KPWyplatyOsoby where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4",
            "KPWyplatyOsoby", ds,
            new object[]{
            okresO, DbType.Int16, 16
            , rejestrLP, DbType.StringFixedLength, 1
            , rokObrach, DbType.Int16, 16
            , mcObrach, DbType.Int16, 16
            , nrListy, DbType.Int16, 16
            }
            );
        ds.Tables["KPWyplatyOsoby"].PrimaryKey = new DataColumn[]{
            ds.Tables["KPWyplatyOsoby"].Columns["OkresO"], 
			ds.Tables["KPWyplatyOsoby"].Columns["RejestrLP"], 
			ds.Tables["KPWyplatyOsoby"].Columns["RokObrach"], 
			ds.Tables["KPWyplatyOsoby"].Columns["McObrach"], 
			ds.Tables["KPWyplatyOsoby"].Columns["NrListy"], 
			ds.Tables["KPWyplatyOsoby"].Columns["NrEwid"], 
			ds.Tables["KPWyplatyOsoby"].Columns["NrUmowyWyplaty"], 
			ds.Tables["KPWyplatyOsoby"].Columns["TypUmowy"]
        }; 
        return ds;
    }

    /// <summary>
    /// Counts one person's rows on one list. A result above 1 means the person appears on that list
    /// under more than one contract number or contract type.
    /// </summary>
    public static int IleRejestrOkresRokMiesNrListyDlaNrEwid(char rejestrLP, int okresO, int rokObrach, int mcObrach, int nrListy, int nrEwid)
    {
        return baza.PolDajInt(
            "select count(*) from KPWyplatyOsoby where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 and NrEwid=@5",
            new object[]{
            okresO, DbType.Int16, 16
            , rejestrLP, DbType.StringFixedLength, 1
            , rokObrach, DbType.Int16, 16
            , mcObrach, DbType.Int16, 16
            , nrListy, DbType.Int16, 16
            , nrEwid, DbType.Int32, 4
            }
            );
    }

    /// <summary>
    /// Returns true when COUNT(*) over the five list columns is above zero, meaning at least one
    /// person row exists on the list.
    /// </summary>
    public static bool CzyIstniejaOsoby(int okresO, char rejestrLP, RokMiesiac rokMiesiac, int nrListy)
    {
        const string sql =
            @"SELECT	COUNT(*)
FROM	KPWyplatyOsoby
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4";
        return baza.PolDajInt(sql, 
            okresO, DbType.Int16, 2,
            rejestrLP, DbType.AnsiString, 1,
            rokMiesiac.Rok, DbType.Int16, 2,
            rokMiesiac.Miesiac, DbType.Int16, 2,
            nrListy, DbType.Int16, 2) > 0;
    }

    /// <summary>
    /// Checks whether the person appears on any list of the register in the given settlement year
    /// and OkresO, whatever the month and list number.
    /// </summary>
    public static bool CzyIstniejeWyplata(int okresO, char rejestrLP, int rokOb, int nrEwid)
    {
        const string sql =
            @"SELECT	COUNT(*)
FROM	KPWyplatyOsoby
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	NrEwid = @3";
        return baza.PolDajInt(sql,
            okresO, DbType.Int16, 2,
            rejestrLP, DbType.AnsiString, 1,
            rokOb, DbType.Int16, 2,
            nrEwid, DbType.Int32, 2) > 0;
    }

    /// <summary>
    /// Fills dt with the people already on one payroll list, adding their contract status, the
    /// job-history entry and the cost station valid at the month cutoff. dt must belong to a
    /// DataSet, because the fill goes through dt.DataSet and dt.TableName. Each optional filter is
    /// switched off by passing NULL: grupaUmow is checked against PodsDodat, statusZatrudnienia
    /// against the contract status, and operPlac drives the access rule. A komorkaFiltr that is
    /// blank or only whitespace is also sent as NULL.
    /// </summary>
    public static void DajOsobyDoWyboruDoListyPlacWgListyPlac(int okresO, char rejestrLP, RokMiesiac rokMiesiac,
        int nrListy,
        char? grupaUmow, char? statusZatrudnienia, string operPlac,
        string[] uprawnioneKomorki, string komorkaFiltr, DataTable dt)
    {
        // StatusZatrudn gets '/Z' appended when the person has at least one contract of type '1'
        // and none of those contracts has a NULL DataZakoncz. For example, two type '1' contracts
        // that both have an end date give the status plus '/Z', while one still open gives the
        // plain status. The cutoff is one day before one month after dbo.DataZRokMcDz(year, month,
        // 1). Job-history rows are limited to change types 'U' and 'A' and take the latest change
        // on or before the cutoff. Cost stations take the same latest change and, among equal
        // change dates, the highest OkresO.
        string sql =
            @"SELECT	Wyp.NrEwid, 
            Kop.SySlow, 
            Wyp.TypUmowy, 
            Wyp.NrUmowyWyplaty AS NrUmowy, 
            Wyp.PodsDodat AS PodstDodat, 
            XKop.Nazwisko, 
            XKop.Imie1, 
            Kupic.StatusZatrudn + 
                CASE WHEN
			    (	
					    SELECT	COUNT(*)
		            FROM	KPKUPiC Wew
		            WHERE	Wew.NrEwid = Wyp.NrEwid
			            AND	Wew.TypUmowy = '1'
			    ) > 0
					    AND 
			    (
					    SELECT	COUNT(*)
		            FROM	KPKUPiC Wew
		            WHERE	Wew.NrEwid = Wyp.NrEwid
			            AND	Wew.TypUmowy = '1'
			            AND	Wew.DataZakoncz IS NULL
			    ) = 0 
			    THEN '/Z' ELSE '' END StatusZatrudn,
            Wyp.Komorka, 
            KHP.StanowPr, 
            KHP.NzStanowPr, 
            KHP.Etat, 
            Wyp.MiejsceWypl, 
            Wyp.NrDefSO, 
            Wyp.LpPozSO,
            StKosz.SyStan, 
            StKosz.KontoKosztow
FROM	KPWyplatyOsoby Wyp
LEFT OUTER JOIN KPKUPiC Kupic
	ON	Kupic.NrEwid = Wyp.NrEwid
	AND	Kupic.TypUmowy = Wyp.TypUmowy
	AND	Kupic.NrUmowy = Wyp.NrUmowyWyplaty
LEFT OUTER JOIN KPKUPiCStKosz StKosz
	ON	StKosz.NrEwid = Wyp.NrEwid
	AND	StKosz.TypUmowy = Wyp.TypUmowy
	AND	StKosz.NrUmowy = Wyp.NrUmowyWyplaty
    AND	StKosz.DataZmiany = (SELECT	Max(StKoszWew.DataZmiany)
							FROM	KPKUPiCStKosz StKoszWew
							WHERE	StKoszWew.NrEwid = StKosz.NrEwid
								AND	StKoszWew.TypUmowy = StKosz.TypUmowy
								AND	StKoszWew.NrUmowy = StKosz.NrUmowy
								AND	StKoszWew.DataZmiany <= dateadd(day, -1, dateadd(month, 1, dbo.DataZRokMcDz(Wyp.RokObrach, Wyp.McObrach, 1))))
AND StKosz.OkresO = (SELECT MAX(OkresO)
                     FROM	KPKUPiCStKosz StKoszWewO
                     WHERE	StKosz.NrEwid = StKoszWewO.NrEwid
						AND	StKosz.TypUmowy = StKoszWewO.TypUmowy
						AND	StKosz.NrUmowy = StKoszWewO.NrUmowy 
						AND StKosz.DataZmiany = StKoszWewO.DataZmiany)

LEFT OUTER JOIN	KPKHP KHP
	ON	KHP.NrEwid = Wyp.NrEwid
	AND	KHP.TypUmowy = Wyp.TypUmowy
	AND	KHP.NrUmowy = Wyp.NrUmowyWyplaty
	AND	KHP.DataZmiany = (SELECT	MAX(KHPWew.DataZmiany)
						FROM	KPKHP KHPWew
						WHERE	KHPWew.NrEwid = KHP.NrEwid
							AND	KHPWew.TypUmowy = KHP.TypUmowy
							AND	KHPWew.NrUmowy = KHP.NrUmowy
							AND	KHPWew.DataZmiany <= dateadd(day, -1, dateadd(month, 1, dbo.DataZRokMcDz(Wyp.RokObrach, Wyp.McObrach, 1)))
							AND	KHPWew.TypZmiany IN ('U', 'A'))
INNER JOIN KPKOP Kop
	ON	Kop.NrEwid = Wyp.NrEwid
INNER JOIN	XKop
	ON	XKop.NrEwid = Kop.NrEwid
	AND	XKop.SySlow = Kop.SySlow
WHERE	Wyp.OkresO = @0
	AND	Wyp.RejestrLP = @1
	AND	Wyp.RokObrach = @2
	AND	Wyp.McObrach = @3
	AND	Wyp.NrListy = @4
	AND (@5 IS NULL
		OR	Wyp.PodsDodat = @5)
	AND (@6 IS NULL
		OR Kupic.StatusZatrudn = @6)
	AND (@7 IS NULL
		OR Kop.OperPlac = @7
		OR Wyp.Komorka IN ('" + string.Join("', '", uprawnioneKomorki.Select(k => k == null ? null : k.Replace("'", "''"))) + @"'))
    AND (@8 IS NULL
        OR Wyp.Komorka = @8)
ORDER BY    XKop.Nazwisko, XKop.Imie1";
        // The access condition on @7 lets a row through when operPlac is NULL, when the person's
        // OperPlac equals it, or when the row's Komorka is in uprawnioneKomorki. That list is
        // pasted into the SQL text with each single quote doubled, so uprawnioneKomorki must not
        // be null. A null element turns into an empty string inside the IN list.
        baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
            okresO, DbType.Int16, 2,
            rejestrLP, DbType.AnsiStringFixedLength, 1,
            rokMiesiac.Rok, DbType.Int16, 2,
            rokMiesiac.Miesiac, DbType.Int16, 2,
            nrListy, DbType.Int16, 2,
            grupaUmow == null ? (object)DBNull.Value : grupaUmow.Value, DbType.AnsiStringFixedLength, 1,
            statusZatrudnienia == null ? (object)DBNull.Value : statusZatrudnienia.Value, DbType.AnsiStringFixedLength, 1,
            operPlac == null ? (object)DBNull.Value : operPlac, DbType.AnsiString, operPlac == null ? 1 : operPlac.Length,
            string.IsNullOrWhiteSpace(komorkaFiltr) ? (object)DBNull.Value : komorkaFiltr, DbType.AnsiString, string.IsNullOrWhiteSpace(komorkaFiltr) ? 1 : komorkaFiltr.Length);
    }

    /// <summary>
    /// Fills dt with candidates for a payroll list taken from the contracts rather than from the
    /// list, so people not yet on it appear too. For register 'P' it offers type '1' contracts and
    /// keeps, per person and PodstDodat value, the contract with the latest start on or before the
    /// cutoff. For other registers it offers contracts of other types that started by the cutoff
    /// and end in the settlement month or later. Access and cell filters work as in
    /// DajOsobyDoWyboruDoListyPlacWgListyPlac, but here Komorka and MiejsceWypl come from the job
    /// history.
    /// </summary>
    public static void DajOsobyDoWyboruDoListyPlacWgKupic(char rejestrLP, RokMiesiac rokMiesiac,
        char? grupaUmow, char? statusZatrudnienia, string operPlac,
        string[] uprawnioneKomorki, string komorkaFiltr, int okresO, int nrListy, DataTable dt)
    {
        // The OUTER APPLY looks for any component row of this person on the list given by @7 and
        // @8, and a hit marks the person as already on it. That choice decides where the status
        // comes from: KPKUPiC for listed people, XKop.Status for the rest. It also lets listed
        // people pass the final filter even when XKop.Status starts with 'A'. The end-month test
        // compares year*100+month. For settlement month 3 of year Y the value is Y*100+3, and a
        // contract ending in month 5 of Y gives Y*100+5, which passes. A NULL DataUmowyDo makes
        // the comparison unknown, so that contract is left out.
        string sql =
            @"SELECT	Kop.NrEwid, 
            Kop.SySlow, 
            Kupic.TypUmowy, 
            Kupic.NrUmowy, 
            Kupic.PodstDodat, 
            XKop.Nazwisko, 
            XKop.Imie1, 
            --status zatrudnionych ma byc taki jak w liscie plac jezeli osoba z listy lub taki jak w xkop jezeli osoba spoza listy 
            --oraz informacja czy aktualnie ma zakonczona umowe
            CASE WHEN Wyplaty.NrEwid IS NOT NULL
            THEN    Kupic.StatusZatrudn --osoba z listy plac - status z KPKUPiC
            ELSE    XKop.Status         --osoba spoza listy - status z XKOP
            END
                + CASE WHEN -- plus informacja czy aktualnie ma wazna umowe
			    (	
					    SELECT	COUNT(*)
		            FROM	KPKUPiC Wew
		            WHERE	Wew.NrEwid = Kop.NrEwid
			            AND	Wew.TypUmowy = '1'
			    ) > 0
					    AND 
			    (
					    SELECT	COUNT(*)
		            FROM	KPKUPiC Wew
		            WHERE	Wew.NrEwid = Kop.NrEwid
			            AND	Wew.TypUmowy = '1'
			            AND	Wew.DataZakoncz IS NULL
			    ) = 0 
			    THEN '/Z' ELSE '' END StatusZatrudn,
            KHP.Komorka, 
            KHP.StanowPr, 
            KHP.NzStanowPr, 
            KHP.Etat, 
            KHP.MiejsceWypl, 
            NULL AS NrDefSO, 
            NULL AS LpPozSO, 
            StKosz.SyStan, 
            StKosz.KontoKosztow
FROM	KPKUPiC Kupic
LEFT OUTER JOIN	KPKUPiC KupicNajnowszy
	ON	Kupic.NrEwid = KupicNajnowszy.NrEwid
	AND	KupicNajnowszy.TypUmowy = '1'
	AND	KupicNajnowszy.NrUmowy = 
		(	
			SELECT	TOP(1) Wew.NrUmowy
			FROM	KPKUPiC Wew
			WHERE	Wew.NrEwid = KupicNajnowszy.NrEwid
				AND	Wew.TypUmowy = KupicNajnowszy.TypUmowy
			ORDER BY	Wew.DataUmowyOd DESC
		)
INNER JOIN	KPKOP Kop
	ON	Kupic.NrEwid = Kop.NrEwid
INNER JOIN	XKop
	ON	XKop.NrEwid = Kop.NrEwid
	AND	XKop.SySlow = Kop.SySlow
LEFT OUTER JOIN	KPKHP KHP
	ON	KHP.NrEwid = Kupic.NrEwid
	AND	KHP.TypUmowy = Kupic.TypUmowy
	AND	KHP.NrUmowy = Kupic.NrUmowy
	AND	KHP.DataZmiany = (SELECT	MAX(KHPWew.DataZmiany)
						FROM	KPKHP KHPWew
						WHERE	KHPWew.NrEwid = KHP.NrEwid
							AND	KHPWew.TypUmowy = KHP.TypUmowy
							AND	KHPWew.NrUmowy = KHP.NrUmowy
							AND	KHPWew.DataZmiany <= dateadd(day, -1, dateadd(month, 1, dbo.DataZRokMcDz(@1, @2, 1)))
							AND	KHPWew.TypZmiany IN ('U', 'A'))
LEFT OUTER JOIN KPKUPiCStKosz StKosz
	ON	StKosz.NrEwid = Kupic.NrEwid
	AND	StKosz.TypUmowy = Kupic.TypUmowy
	AND	StKosz.NrUmowy = Kupic.NrUmowy
	AND	StKosz.DataZmiany = (SELECT	Max(StKoszWew.DataZmiany)
							FROM	KPKUPiCStKosz StKoszWew
							WHERE	StKoszWew.NrEwid = StKosz.NrEwid
								AND	StKoszWew.TypUmowy = StKosz.TypUmowy
								AND	StKoszWew.NrUmowy = StKosz.NrUmowy
								AND	StKoszWew.DataZmiany <= dateadd(day, -1, dateadd(month, 1, dbo.DataZRokMcDz(@1, @2, 1))))
OUTER APPLY
(
	SELECT  TOP(1) *
    FROM    KPWyplatySkladniki Wew
    WHERE   Wew.OkresO = @7
        AND Wew.RejestrLP = @0
        AND Wew.RokObrach = @1
        AND Wew.McObrach = @2
        AND Wew.NrListy = @8
        AND Wew.NrEwid = Kop.NrEwid
) Wyplaty
WHERE	((@0 = 'P'
		AND	Kupic.TypUmowy = '1'
		AND Kupic.DataUmowyOd IN (SELECT MAX(DataUmowyOd)
								FROM KPKupic KupicWew
								WHERE	KupicWew.NrEwid = Kupic.NrEwid
									AND	KupicWew.TypUmowy = Kupic.TypUmowy
									AND KupicWew.DataUmowyOd <= dateadd(day, -1, dateadd(month, 1, dbo.DataZRokMcDz(@1, @2, 1)))
								GROUP BY NrEwid, PodstDodat)
		AND (@3 IS NULL
			OR	Kupic.PodstDodat = @3)
		AND (@4 IS NULL
			OR Kupic.StatusZatrudn = @4))
	OR	(@0 <> 'P'
		AND	Kupic.TypUmowy <> '1'
		AND Kupic.DataUmowyOd <= dateadd(day, -1, dateadd(month, 1, dbo.DataZRokMcDz(@1, @2, 1)))
		AND	(@1 * 100 + @2) <= (datepart(year, Kupic.DataUmowyDo) * 100 + datepart(month, Kupic.DataUmowyDo))))
	AND	(@5 IS NULL
		OR Kop.OperPlac = @5
		OR KHP.Komorka IN ('" + string.Join("', '", uprawnioneKomorki.Select(k => k == null ? null : k.Replace("'", "''"))) + @"'))
    AND (@6 IS NULL
        OR KHP.Komorka = @6)
    AND (Wyplaty.NrEwid IS NOT NULL --jezeli osoby nie ma na liscie to nie pokazuj jezeli jest w archiwum
		OR NOT XKOP.Status LIKE 'A%')
ORDER BY    XKop.Nazwisko, XKop.Imie1";
        // Parameter numbers follow this argument order, which differs from the signature: @0
        // register, @1 year, @2 month, @3 group, @4 status, @5 operPlac, @6 cell, @7 okresO and @8
        // list number. A new SQL parameter needs its triple inserted at the matching position.
        baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
            rejestrLP, DbType.AnsiStringFixedLength, 1,
            rokMiesiac.Rok, DbType.Int16, 2,
            rokMiesiac.Miesiac, DbType.Int16, 2,
            grupaUmow == null ? (object)DBNull.Value : grupaUmow.Value, DbType.AnsiStringFixedLength, 1,
            statusZatrudnienia == null ? (object)DBNull.Value : statusZatrudnienia.Value, DbType.AnsiStringFixedLength, 1,
            operPlac == null ? (object)DBNull.Value : operPlac, DbType.AnsiString, operPlac == null ? 1 : operPlac.Length,
            string.IsNullOrWhiteSpace(komorkaFiltr) ? (object)DBNull.Value : komorkaFiltr, DbType.AnsiString, string.IsNullOrWhiteSpace(komorkaFiltr) ? 1 : komorkaFiltr.Length,
            okresO, DbType.Int16, 2,
            nrListy, DbType.Int16, 2);
    }

    /// <summary>
    /// Fills dt with people who have no contract of a type other than '1' that is either open or
    /// ends on or after PoczatekMiesiaca of the given month. People whose XKop.Status starts with
    /// 'A' are skipped. The NULL columns give the result the same column names as the other two
    /// selection queries, so all three can fill the same table. Passing a null operPlac disables
    /// the operator filter.
    /// </summary>
    public static void DajOsobyDoWyboruDoListyPlacBezUmowyCywil(RokMiesiac rokMiesiac, string operPlac, System.Data.DataTable dt)
    {
        const string sql =
            @"SELECT	Kop.NrEwid, Kop.SySlow, NULL AS TypUmowy, NULL AS NrUmowy, NULL AS PodstDodat, XKop.Nazwisko, XKop.Imie1, XKOP.Status AS StatusZatrudn, NULL AS Komorka, NULL AS StanowPr, NULL AS NzStanowPr, NULL AS Etat, NULL AS MiejsceWypl, NULL AS NrDefSO, NULL AS LpPozSO, NULL AS SyStan, NULL AS KontoKosztow
FROM	KPKOP Kop
INNER JOIN	XKop
	ON	XKop.NrEwid = Kop.NrEwid
	AND	XKop.SySlow = Kop.SySlow
WHERE	NOT EXISTS(SELECT	*
					FROM	KPKUPiC
					WHERE	NrEwid = Kop.NrEwid
						AND	TypUmowy <> '1'
						AND (DataZakoncz IS NULL
							OR DataZakoncz >= @0))
	AND	(@1 IS NULL
		OR Kop.OperPlac = @1)
    AND NOT (XKop.Status LIKE 'A%')
ORDER BY    XKop.Nazwisko, XKop.Imie1";
        baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
            rokMiesiac.PoczatekMiesiaca, DbType.DateTime, 4,
            operPlac == null ? (object)DBNull.Value : operPlac, DbType.AnsiString, operPlac == null ? 1 : operPlac.Length);
    }

    /// <summary>
    /// Fills the typed payslip header table for one list, joining personal data, the contract,
    /// dictionary names, the health-fund code, the cost station and one structure segment. Dated
    /// tables are read as of the date dbo.KoniecMc gives for the settlement month. The ZUS row must
    /// have UbPodstDodat 'P' and the latest OkresOd up to that date. The cost station takes the
    /// latest DataZmiany and then the highest OkresO. The segment row is read at dbo.KPMinDate of
    /// the contract end (DataZakoncz, else DataUmowyDo) and that date.
    /// </summary>
    public static void DajOsobyDoWydrukuPaskaListyPlac(int okresO, char rejestrLP, RokMiesiac rokMiesiac,
        int nrListy, int nrDefModelu, int nrSegmentu, DSWydrukListyPlac.OsobyDoPaskaDataTable dt)
    {
        // LEN('|' + AdresPop + '|') - 2 gives the length of AdresPop including trailing spaces,
        // which LEN alone would drop. When nrSegmentu is not 99, the address must be nrSegmentu*10
        // characters long, so 2 selects addresses of length 20. The value 99 selects the longest
        // address present for the same SySlow, date, contract, person and NrDef.
        const string sql =
            @"SELECT	WypOs.NrEwid,
		XKOP.Nazwisko,
		XKOP.Imie1,
        XKOP.Imie2,
		XKOP.PESEL,
		XKOP.NIP,
		WypOs.NrUmowyWyplaty,
		WypOs.TypUmowy,
		KPSlUmowy.Nazwa NazwaUmowy,
		WypOs.Komorka,
		KPSlKOrg.NazwaSkr NazwaKomorki,
		WypOs.MiejsceWypl,
		KPSlMWyp.NazwaSkr NazwaMiejscaWypl,
		KPKUPiCUZUS.KodNFZ,
		StKosz.SyStan,
		XStanKosz.NaStan NazwaSyStan,
		KPStZatrSoD.SySlowElem SySlowSegmentuSO,
		KPStZatrSoD.KodElem WartoscSegmentuSO,
		ObEw.NzSlow NazwaSlowSegmentuSO
FROM	KPWyplatyOsoby WypOs
INNER JOIN	KPKOP
	ON	WypOs.NrEwid = KPKOP.NrEwid
INNER JOIN XKOP
	ON	KPKOP.NrEwid = XKOP.NrEwid
	AND	KPKOP.SySlow = XKOP.SySlow
INNER JOIN	KPKUPiC
	ON	WypOs.NrEwid = KPKUPiC.NrEwid
	AND	WypOs.TypUmowy = KPKUPiC.TypUmowy
	AND	WypOs.NrUmowyWyplaty = KPKUPiC.NrUmowy
LEFT OUTER JOIN KPSlUmowy
	ON	KPKUPiC.TypUmowy = KPSlUmowy.TypUmowy
	AND	KPKUPiC.KodUmowy = KPSlUmowy.Kod
LEFT OUTER JOIN	KPSlKOrg
	ON KPSlKOrg.Kod = WypOs.Komorka
LEFT OUTER JOIN KPSlMWyp
	ON	KPSlMWyp.NrMWyp = WypOs.MiejsceWypl
LEFT OUTER JOIN KPKUPiCUZUS
	ON	KPKUPiC.NrEwid = KPKUPiCUZUS.NrEwid
	AND	KPKUPiC.TypUmowy = KPKUPiCUZUS.TypUmowy
	AND	KPKUPiC.NrUmowy = KPKUPiCUZUS.NrUmowy
	AND KPKUPiCUZUS.UbPodstDodat = 'P'
	AND	KPKUPiCUZUS.OkresOd =	(SELECT	MAX(OkresOd)
								 FROM	KPKUPiCUZUS ZusWew
								 WHERE	KPKUPiCUZUS.NrEwid = ZusWew.NrEwid
									AND	KPKUPiCUZUS.TypUmowy = ZusWew.TypUmowy
									AND	KPKUPiCUZUS.NrUmowy = ZusWew.NrUmowy
									AND ZusWew.UbPodstDodat = 'P'
									AND	OkresOd <= dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
LEFT OUTER JOIN KPKUPiCStKosz StKosz
	ON	StKosz.NrEwid = KPKUPiC.NrEwid
	AND	StKosz.TypUmowy = KPKUPiC.TypUmowy
	AND	StKosz.NrUmowy = KPKUPiC.NrUmowy
	AND StKosz.DataZmiany = 	(SELECT	MAX(DataZmiany)
								 FROM	KPKUPiCStKosz StKoszWew
								 WHERE	StKosz.NrEwid = StKoszWew.NrEwid
									AND	StKosz.TypUmowy = StKoszWew.TypUmowy
									AND	StKosz.NrUmowy = StKoszWew.NrUmowy
									AND	DataZmiany <= dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
    AND StKosz.OkresO = (SELECT MAX(OkresO)
                     FROM	KPKUPiCStKosz StKoszWewO
                     WHERE	StKosz.NrEwid = StKoszWewO.NrEwid
						AND	StKosz.TypUmowy = StKoszWewO.TypUmowy
						AND	StKosz.NrUmowy = StKoszWewO.NrUmowy 
						AND StKosz.DataZmiany = StKoszWewO.DataZmiany)
LEFT OUTER JOIN	XStanKosz
	ON	StKosz.OkresO = XStanKosz.OkresO
	AND	StKosz.SyStan = XStanKosz.SyStan
LEFT OUTER JOIN KPStZatrSoD
	ON	KPStZatrSoD.DataStanu = dbo.KPMinDate(COALESCE(KPKUPiC.DataZakoncz, KPKUPiC.DataUmowyDo), 
								dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
	AND	KPStZatrSoD.TypUmowy = WypOs.TypUmowy
	AND	KPStZatrSoD.NrUmowy = WypOs.NrUmowyWyplaty
	AND	KPStZatrSoD.NrEwid = WypOs.NrEwid
	AND	KPStZatrSoD.NrDef = @5
	AND	LEN('|' + KPStZatrSoD.AdresPop + '|') - 2 = CASE WHEN @6 <> 99 
													THEN @6 * 10 ELSE 
													(SELECT	MAX( LEN('|' + SoDWew.AdresPop + '|') - 2 )
													 FROM	KPStZatrSoD SoDWew
													 WHERE	SoDWew.SySlow = KPStZatrSoD.SySlow
														AND	SoDWew.DataStanu = KPStZatrSoD.DataStanu
														AND	SoDWew.TypUmowy = KPStZatrSoD.TypUmowy
														AND	SoDWew.NrEwid = KPStZatrSoD.NrEwid
														AND	SoDWew.NrUmowy = KPStZatrSoD.NrUmowy
														AND	SoDWew.NrDef = KPStZatrSoD.NrDef) END
LEFT OUTER JOIN XNagObEw ObEw
	ON	ObEw.SySlow = KPStZatrSoD.SySlowElem
WHERE	WypOs.OkresO = @0
	AND	WypOs.RejestrLP = @1
	AND	WypOs.RokObrach = @2
	AND	WypOs.McObrach = @3
	AND	WypOs.NrListy = @4";
        // The triples give @0 OkresO, @1 register, @2 year, @3 month, @4 list number, @5 model
        // NrDef and @6 segment level.
        baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
            okresO, DbType.Int16, 2,
            rejestrLP, DbType.AnsiStringFixedLength, 1,
            rokMiesiac.Rok, DbType.Int16, 2,
            rokMiesiac.Miesiac, DbType.Int16, 2,
            nrListy, DbType.Int16, 2,
            nrDefModelu, DbType.Int16, 2,
            nrSegmentu, DbType.Int16, 2);
    }

    /// <summary>
    /// Returns the distinct Komorka values found on one list, in whatever order the database
    /// delivers them.
    /// </summary>
    public static string[] DajKomorkiOrganizacyjnePracownikowZListy(int okresO, char rejestrLP, RokMiesiac rokMiesiac,
        int nrListy)
    {
        const string sql =
            @"SELECT	DISTINCT Komorka
FROM	KPWyplatyOsoby
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4";
        List<string> lsKomorki = new List<string>();
        using (IDataReader rd = baza.PolDajDataReader(sql,
            okresO, DbType.Int16, 2,
            rejestrLP, DbType.AnsiStringFixedLength, 1,
            rokMiesiac.Rok, DbType.Int16, 2,
            rokMiesiac.Miesiac, DbType.Int16, 2,
            nrListy, DbType.Int16, 2))
        {
            while (rd.Read())
            {
                lsKomorki.Add(rd.GetString(0));
            }
        }
        return lsKomorki.ToArray();
    }

    /// <summary>
    /// Fills the payslip header table from all lists of one register paid on dataWyplaty, excluding
    /// list 0. Unless uzyjWalutyBilansowej is true, only lists in currency syWalutyLP count. Each
    /// person is taken from their latest such list, ranked by RokObrach*100000 + McObrach*1000 +
    /// NrListy; year Y, month 3, list 2 ranks as Y*100000+3002. This ranking keeps the right order
    /// only while list numbers stay below 1000. All of the person's rows on that list are returned,
    /// one for each contract.
    /// </summary>
    public static void DajOsobyDoWydrukuPaskaSkumulowanego(char rejestrLP, DateTime dataWyplaty, bool uzyjWalutyBilansowej, string syWalutyLP,
        int nrDefModelu, int nrSegmentu, ListaPlacId[] wybraneListyPlac, DSWydrukListyPlac.OsobyDoPaskaDataTable dt)
    {
        string sql =
                    @"SELECT    WypOs.NrEwid,
		XKOP.Nazwisko,
		XKOP.Imie1,
        XKOP.Imie2,
		XKOP.PESEL,
		XKOP.NIP,
		WypOs.NrUmowyWyplaty,
		WypOs.TypUmowy,
		KPSlUmowy.Nazwa NazwaUmowy,
		WypOs.Komorka,
		KPSlKOrg.NazwaSkr NazwaKomorki,
		WypOs.MiejsceWypl,
		KPSlMWyp.NazwaSkr NazwaMiejscaWypl,
		KPKUPiCUZUS.KodNFZ,
		StKosz.SyStan,
		XStanKosz.NaStan NazwaSyStan,
		KPStZatrSoD.SySlowElem SySlowSegmentuSO,
		KPStZatrSoD.KodElem WartoscSegmentuSO,
		ObEw.NzSlow NazwaSlowSegmentuSO
FROM	KPWyplatyOsoby WypOs
INNER JOIN	KPKOP
	ON	WypOs.NrEwid = KPKOP.NrEwid
INNER JOIN XKOP
	ON	KPKOP.NrEwid = XKOP.NrEwid
	AND	KPKOP.SySlow = XKOP.SySlow
INNER JOIN	KPKUPiC
	ON	WypOs.NrEwid = KPKUPiC.NrEwid
	AND	WypOs.TypUmowy = KPKUPiC.TypUmowy
	AND	WypOs.NrUmowyWyplaty = KPKUPiC.NrUmowy
LEFT OUTER JOIN KPSlUmowy
	ON	KPKUPiC.TypUmowy = KPSlUmowy.TypUmowy
	AND	KPKUPiC.KodUmowy = KPSlUmowy.Kod
LEFT OUTER JOIN	KPSlKOrg
	ON KPSlKOrg.Kod = WypOs.Komorka
LEFT OUTER JOIN KPSlMWyp
	ON	KPSlMWyp.NrMWyp = WypOs.MiejsceWypl
LEFT OUTER JOIN KPKUPiCUZUS
	ON	KPKUPiC.NrEwid = KPKUPiCUZUS.NrEwid
	AND	KPKUPiC.TypUmowy = KPKUPiCUZUS.TypUmowy
	AND	KPKUPiC.NrUmowy = KPKUPiCUZUS.NrUmowy
	AND KPKUPiCUZUS.UbPodstDodat = 'P'
	AND	KPKUPiCUZUS.OkresOd =	(SELECT	MAX(OkresOd)
								 FROM	KPKUPiCUZUS ZusWew
								 WHERE	KPKUPiCUZUS.NrEwid = ZusWew.NrEwid
									AND	KPKUPiCUZUS.TypUmowy = ZusWew.TypUmowy
									AND	KPKUPiCUZUS.NrUmowy = ZusWew.NrUmowy
									AND ZusWew.UbPodstDodat = 'P'
									AND	OkresOd <= dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
LEFT OUTER JOIN KPKUPiCStKosz StKosz
	ON	StKosz.NrEwid = KPKUPiC.NrEwid
	AND	StKosz.TypUmowy = KPKUPiC.TypUmowy
	AND	StKosz.NrUmowy = KPKUPiC.NrUmowy
	AND StKosz.DataZmiany = 	(SELECT	MAX(DataZmiany)
								 FROM	KPKUPiCStKosz StKoszWew
								 WHERE	StKosz.NrEwid = StKoszWew.NrEwid
									AND	StKosz.TypUmowy = StKoszWew.TypUmowy
									AND	StKosz.NrUmowy = StKoszWew.NrUmowy
									AND	DataZmiany <= dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
    AND StKosz.OkresO = (SELECT MAX(OkresO)
                     FROM	KPKUPiCStKosz StKoszWewO
                     WHERE	StKosz.NrEwid = StKoszWewO.NrEwid
						AND	StKosz.TypUmowy = StKoszWewO.TypUmowy
						AND	StKosz.NrUmowy = StKoszWewO.NrUmowy 
						AND StKosz.DataZmiany = StKoszWewO.DataZmiany)
LEFT OUTER JOIN	XStanKosz
	ON	StKosz.OkresO = XStanKosz.OkresO
	AND	StKosz.SyStan = XStanKosz.SyStan
LEFT OUTER JOIN KPStZatrSoD
	ON	KPStZatrSoD.DataStanu = dbo.KPMinDate(COALESCE(KPKUPiC.DataZakoncz, KPKUPiC.DataUmowyDo), 
								dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
	AND	KPStZatrSoD.TypUmowy = WypOs.TypUmowy
	AND	KPStZatrSoD.NrUmowy = WypOs.NrUmowyWyplaty
	AND	KPStZatrSoD.NrEwid = WypOs.NrEwid
	AND	KPStZatrSoD.NrDef = @4
	AND	LEN('|' + KPStZatrSoD.AdresPop + '|') - 2 = CASE WHEN @5 <> 99 
													THEN @5 * 10 ELSE 
													(SELECT	MAX( LEN('|' + SoDWew.AdresPop + '|') - 2 )
													 FROM	KPStZatrSoD SoDWew
													 WHERE	SoDWew.SySlow = KPStZatrSoD.SySlow
														AND	SoDWew.DataStanu = KPStZatrSoD.DataStanu
														AND	SoDWew.TypUmowy = KPStZatrSoD.TypUmowy
														AND	SoDWew.NrEwid = KPStZatrSoD.NrEwid
														AND	SoDWew.NrUmowy = KPStZatrSoD.NrUmowy
														AND	SoDWew.NrDef = KPStZatrSoD.NrDef) END
LEFT OUTER JOIN XNagObEw ObEw
	ON	ObEw.SySlow = KPStZatrSoD.SySlowElem
INNER JOIN	KPWyplatyRejestr Rej
	ON	WypOs.OkresO = Rej.OkresO
	AND	WypOs.RejestrLP = Rej.RejestrLP
	AND	WypOs.RokObrach = Rej.RokObrach
	AND WypOs.McObrach = Rej.McObrach
	AND	WypOs.NrListy = Rej.NrListy
WHERE	WypOs.NrListy <> 0
    AND WypOs.RejestrLP = @0
	AND	Rej.DataWyplaty = @1
	AND (@2 = 1
		OR	Rej.SyWaluty = @3)
	AND	(WypOs.RokObrach * 100000 + WypOs.McObrach * 1000 + WypOs.NrListy) 
							= (SELECT	MAX(RejWew.RokObrach * 100000 + RejWew.McObrach * 1000 + OsWew.NrListy)
								FROM	KPWyplatyOsoby OsWew
								INNER JOIN	KPWyplatyRejestr RejWew
									ON	OsWew.OkresO = RejWew.OkresO
									AND	OsWew.RejestrLP = RejWew.RejestrLP
									AND	OsWew.RokObrach = RejWew.RokObrach
									AND	OsWew.McObrach = RejWew.McObrach
									AND OsWew.NrListy = RejWew.NrListy
								WHERE	OsWew.RejestrLP = WypOs.RejestrLP
									AND	OsWew.NrEwid = WypOs.NrEwid
									AND	RejWew.DataWyplaty = @1
									AND (@2 = 1
										OR	RejWew.SyWaluty = @3))";


        // When wybraneListyPlac is given, a person is kept only if they also appear, in the same
        // OkresO and register, on at least one chosen list. The chosen list ranks are computed in
        // C# with the same formula and written into the SQL as integer literals. A null array
        // leaves this condition out.
        if (wybraneListyPlac != null) sql +=
        @"
	AND	EXISTS(	SELECT	*
				FROM	KPWyplatyOsoby OsWew
				WHERE	OsWew.OkresO = WypOs.OkresO
					AND OsWew.RejestrLP = WypOs.RejestrLP
					AND	OsWew.NrEwid = WypOs.NrEwid
					AND	OsWew.RokObrach * 100000 + OsWew.McObrach * 1000 + OsWew.NrListy IN (" + 
        string.Join(", ", wybraneListyPlac.Select(l => l.RokObrach * 100000 + l.McObrach * 1000 + l.NrListy)) + "))";

        // The triples give @0 register, @1 payment date, @2 flag, @3 currency (NULL when
        // syWalutyLP is null), @4 model NrDef and @5 segment level.
        baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet, 
        rejestrLP, DbType.AnsiStringFixedLength, 1,
        dataWyplaty, DbType.DateTime, 4,
        uzyjWalutyBilansowej, DbType.Boolean, 1,
        syWalutyLP ?? (object)DBNull.Value, DbType.AnsiString, syWalutyLP == null ? 1 : syWalutyLP.Length,
        nrDefModelu, DbType.Int16, 2,
        nrSegmentu, DbType.Int16, 2);
    }

    /// <summary>
    /// Works like DajOsobyDoWydrukuPaskaSkumulowanego but selects lists by settlement year and
    /// month instead of payment date. It keeps the highest NrListy per person and contract number,
    /// so a person paid under two contracts on different lists of that month gets a row from each.
    /// </summary>
    public static void DajOsobyDoWydrukuPaskaZbiorczoZaMiesiacObrach(char rejestrLP, RokMiesiac rokMiesiacObrach,
        bool uzyjWalutyBilansowej, string syWalutyLP, int nrDefModelu, int nrSegmentu, ListaPlacId[] wybraneListyPlac,
        DSWydrukListyPlac.OsobyDoPaskaDataTable dt)
    {
        string sql =
        @"SELECT    WypOs.NrEwid,
		XKOP.Nazwisko,
		XKOP.Imie1,
        XKOP.Imie2,
		XKOP.PESEL,
		XKOP.NIP,
		WypOs.NrUmowyWyplaty,
		WypOs.TypUmowy,
		KPSlUmowy.Nazwa NazwaUmowy,
		WypOs.Komorka,
		KPSlKOrg.NazwaSkr NazwaKomorki,
		WypOs.MiejsceWypl,
		KPSlMWyp.NazwaSkr NazwaMiejscaWypl,
		KPKUPiCUZUS.KodNFZ,
		StKosz.SyStan,
		XStanKosz.NaStan NazwaSyStan,
		KPStZatrSoD.SySlowElem SySlowSegmentuSO,
		KPStZatrSoD.KodElem WartoscSegmentuSO,
		ObEw.NzSlow NazwaSlowSegmentuSO
FROM	KPWyplatyOsoby WypOs
INNER JOIN	KPKOP
	ON	WypOs.NrEwid = KPKOP.NrEwid
INNER JOIN XKOP
	ON	KPKOP.NrEwid = XKOP.NrEwid
	AND	KPKOP.SySlow = XKOP.SySlow
INNER JOIN	KPKUPiC
	ON	WypOs.NrEwid = KPKUPiC.NrEwid
	AND	WypOs.TypUmowy = KPKUPiC.TypUmowy
	AND	WypOs.NrUmowyWyplaty = KPKUPiC.NrUmowy
LEFT OUTER JOIN KPSlUmowy
	ON	KPKUPiC.TypUmowy = KPSlUmowy.TypUmowy
	AND	KPKUPiC.KodUmowy = KPSlUmowy.Kod
LEFT OUTER JOIN	KPSlKOrg
	ON KPSlKOrg.Kod = WypOs.Komorka
LEFT OUTER JOIN KPSlMWyp
	ON	KPSlMWyp.NrMWyp = WypOs.MiejsceWypl
LEFT OUTER JOIN KPKUPiCUZUS
	ON	KPKUPiC.NrEwid = KPKUPiCUZUS.NrEwid
	AND	KPKUPiC.TypUmowy = KPKUPiCUZUS.TypUmowy
	AND	KPKUPiC.NrUmowy = KPKUPiCUZUS.NrUmowy
	AND KPKUPiCUZUS.UbPodstDodat = 'P'
	AND	KPKUPiCUZUS.OkresOd =	(SELECT	MAX(OkresOd)
								 FROM	KPKUPiCUZUS ZusWew
								 WHERE	KPKUPiCUZUS.NrEwid = ZusWew.NrEwid
									AND	KPKUPiCUZUS.TypUmowy = ZusWew.TypUmowy
									AND	KPKUPiCUZUS.NrUmowy = ZusWew.NrUmowy
									AND ZusWew.UbPodstDodat = 'P'
									AND	OkresOd <= dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
LEFT OUTER JOIN KPKUPiCStKosz StKosz
	ON	StKosz.NrEwid = KPKUPiC.NrEwid
	AND	StKosz.TypUmowy = KPKUPiC.TypUmowy
	AND	StKosz.NrUmowy = KPKUPiC.NrUmowy
	AND StKosz.DataZmiany = 	(SELECT	MAX(DataZmiany)
								 FROM	KPKUPiCStKosz StKoszWew
								 WHERE	StKosz.NrEwid = StKoszWew.NrEwid
									AND	StKosz.TypUmowy = StKoszWew.TypUmowy
									AND	StKosz.NrUmowy = StKoszWew.NrUmowy
									AND	DataZmiany <= dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
    AND StKosz.OkresO = (SELECT MAX(OkresO)
                     FROM	KPKUPiCStKosz StKoszWewO
                     WHERE	StKosz.NrEwid = StKoszWewO.NrEwid
						AND	StKosz.TypUmowy = StKoszWewO.TypUmowy
						AND	StKosz.NrUmowy = StKoszWewO.NrUmowy 
						AND StKosz.DataZmiany = StKoszWewO.DataZmiany)
LEFT OUTER JOIN	XStanKosz
	ON	StKosz.OkresO = XStanKosz.OkresO
	AND	StKosz.SyStan = XStanKosz.SyStan
LEFT OUTER JOIN KPStZatrSoD
	ON	KPStZatrSoD.DataStanu = dbo.KPMinDate(COALESCE(KPKUPiC.DataZakoncz, KPKUPiC.DataUmowyDo), 
								dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
	AND	KPStZatrSoD.TypUmowy = WypOs.TypUmowy
	AND	KPStZatrSoD.NrUmowy = WypOs.NrUmowyWyplaty
	AND	KPStZatrSoD.NrEwid = WypOs.NrEwid
	AND	KPStZatrSoD.NrDef = @5
	AND	LEN('|' + KPStZatrSoD.AdresPop + '|') - 2 = CASE WHEN @6 <> 99 
													THEN @6 * 10 ELSE 
													(SELECT	MAX( LEN('|' + SoDWew.AdresPop + '|') - 2 )
													 FROM	KPStZatrSoD SoDWew
													 WHERE	SoDWew.SySlow = KPStZatrSoD.SySlow
														AND	SoDWew.DataStanu = KPStZatrSoD.DataStanu
														AND	SoDWew.TypUmowy = KPStZatrSoD.TypUmowy
														AND	SoDWew.NrEwid = KPStZatrSoD.NrEwid
														AND	SoDWew.NrUmowy = KPStZatrSoD.NrUmowy
														AND	SoDWew.NrDef = KPStZatrSoD.NrDef) END
LEFT OUTER JOIN XNagObEw ObEw
	ON	ObEw.SySlow = KPStZatrSoD.SySlowElem
INNER JOIN	KPWyplatyRejestr Rej
	ON	WypOs.OkresO = Rej.OkresO
	AND	WypOs.RejestrLP = Rej.RejestrLP
	AND	WypOs.RokObrach = Rej.RokObrach
	AND WypOs.McObrach = Rej.McObrach
	AND	WypOs.NrListy = Rej.NrListy
WHERE	WypOs.NrListy <> 0
    AND WypOs.RejestrLP = @0
	AND	Rej.RokObrach = @1
	AND	Rej.McObrach = @2
	AND (@3 = 1
		OR	Rej.SyWaluty = @4)
	AND	WypOs.NrListy
							= (SELECT	MAX(OsWew.NrListy)
								FROM	KPWyplatyOsoby OsWew
								INNER JOIN	KPWyplatyRejestr RejWew
									ON	OsWew.OkresO = RejWew.OkresO
									AND	OsWew.RejestrLP = RejWew.RejestrLP
									AND	OsWew.RokObrach = RejWew.RokObrach
									AND	OsWew.McObrach = RejWew.McObrach
									AND OsWew.NrListy = RejWew.NrListy
								WHERE	OsWew.RejestrLP = WypOs.RejestrLP
									AND	OsWew.NrEwid = WypOs.NrEwid
									AND	RejWew.RokObrach = @1
                                    AND RejWew.McObrach = @2
                                    AND	OsWew.NrUmowyWyplaty = WypOs.NrUmowyWyplaty
									AND (@3 = 1
										OR	RejWew.SyWaluty = @4))";


        // This is the same optional chosen-lists condition as in the cumulative payslip query,
        // again written in as literal ranks.
        if (wybraneListyPlac != null) sql +=
        @"
	AND	EXISTS(	SELECT	*
				FROM	KPWyplatyOsoby OsWew
				WHERE	OsWew.OkresO = WypOs.OkresO
					AND OsWew.RejestrLP = WypOs.RejestrLP
					AND	OsWew.NrEwid = WypOs.NrEwid
					AND	OsWew.RokObrach * 100000 + OsWew.McObrach * 1000 + OsWew.NrListy IN (" + 
                    string.Join(", ", wybraneListyPlac.Select(l => l.RokObrach * 100000 + l.McObrach * 1000 + l.NrListy)) + "))";

        // The triples give @0 register, @1 year, @2 month, @3 flag, @4 currency, @5 model NrDef
        // and @6 segment level.
        baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
            rejestrLP, DbType.AnsiStringFixedLength, 1,
            rokMiesiacObrach.Rok, DbType.Int16, 2,
            rokMiesiacObrach.Miesiac, DbType.Int16, 2,
            uzyjWalutyBilansowej, DbType.Boolean, 1,
            syWalutyLP ?? (object)DBNull.Value, DbType.AnsiString, syWalutyLP == null ? 1 : syWalutyLP.Length,
            nrDefModelu, DbType.Int16, 2,
            nrSegmentu, DbType.Int16, 2);
    }

    /// <summary>
    /// Selects lists by the year and month of DataWyplaty and keeps, per person and contract
    /// number, the highest NrListy among them. The rows are first loaded into the OsobyDoPaska_ROB
    /// working table of dt's DataSet. They are then copied into dt, skipping any NrEwid, TypUmowy
    /// and NrUmowyWyplaty combination already present there.
    /// </summary>
    public static void DajOsobyDoWydrukuPaskaZbiorczoZaMiesiacWyplaty(char rejestrLP, RokMiesiac rokMiesiacWyplaty,
        bool uzyjWalutyBilansowej, string syWalutyLP, int nrDefModelu, int nrSegmentu, ListaPlacId[] wybraneListyPlac,
        DSWydrukListyPlac.OsobyDoPaskaDataTable dt)
    {
        string sql =
        @"SELECT    WypOs.NrEwid,
		XKOP.Nazwisko,
		XKOP.Imie1,
        XKOP.Imie2,
		XKOP.PESEL,
		XKOP.NIP,
		WypOs.NrUmowyWyplaty,
		WypOs.TypUmowy,
		KPSlUmowy.Nazwa NazwaUmowy,
		WypOs.Komorka,
		KPSlKOrg.NazwaSkr NazwaKomorki,
		WypOs.MiejsceWypl,
		KPSlMWyp.NazwaSkr NazwaMiejscaWypl,
		KPKUPiCUZUS.KodNFZ,
		StKosz.SyStan,
		XStanKosz.NaStan NazwaSyStan,
		KPStZatrSoD.SySlowElem SySlowSegmentuSO,
		KPStZatrSoD.KodElem WartoscSegmentuSO,
		ObEw.NzSlow NazwaSlowSegmentuSO
FROM	KPWyplatyOsoby WypOs
INNER JOIN	KPKOP
	ON	WypOs.NrEwid = KPKOP.NrEwid
INNER JOIN XKOP
	ON	KPKOP.NrEwid = XKOP.NrEwid
	AND	KPKOP.SySlow = XKOP.SySlow
INNER JOIN	KPKUPiC
	ON	WypOs.NrEwid = KPKUPiC.NrEwid
	AND	WypOs.TypUmowy = KPKUPiC.TypUmowy
	AND	WypOs.NrUmowyWyplaty = KPKUPiC.NrUmowy
LEFT OUTER JOIN KPSlUmowy
	ON	KPKUPiC.TypUmowy = KPSlUmowy.TypUmowy
	AND	KPKUPiC.KodUmowy = KPSlUmowy.Kod
LEFT OUTER JOIN	KPSlKOrg
	ON KPSlKOrg.Kod = WypOs.Komorka
LEFT OUTER JOIN KPSlMWyp
	ON	KPSlMWyp.NrMWyp = WypOs.MiejsceWypl
LEFT OUTER JOIN KPKUPiCUZUS
	ON	KPKUPiC.NrEwid = KPKUPiCUZUS.NrEwid
	AND	KPKUPiC.TypUmowy = KPKUPiCUZUS.TypUmowy
	AND	KPKUPiC.NrUmowy = KPKUPiCUZUS.NrUmowy
	AND KPKUPiCUZUS.UbPodstDodat = 'P'
	AND	KPKUPiCUZUS.OkresOd =	(SELECT	MAX(OkresOd)
								 FROM	KPKUPiCUZUS ZusWew
								 WHERE	KPKUPiCUZUS.NrEwid = ZusWew.NrEwid
									AND	KPKUPiCUZUS.TypUmowy = ZusWew.TypUmowy
									AND	KPKUPiCUZUS.NrUmowy = ZusWew.NrUmowy
									AND ZusWew.UbPodstDodat = 'P'
									AND	OkresOd <= dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
LEFT OUTER JOIN KPKUPiCStKosz StKosz
	ON	StKosz.NrEwid = KPKUPiC.NrEwid
	AND	StKosz.TypUmowy = KPKUPiC.TypUmowy
	AND	StKosz.NrUmowy = KPKUPiC.NrUmowy
	AND StKosz.DataZmiany = 	(SELECT	MAX(DataZmiany)
								 FROM	KPKUPiCStKosz StKoszWew
								 WHERE	StKosz.NrEwid = StKoszWew.NrEwid
									AND	StKosz.TypUmowy = StKoszWew.TypUmowy
									AND	StKosz.NrUmowy = StKoszWew.NrUmowy
									AND	DataZmiany <= dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
    AND StKosz.OkresO = (SELECT MAX(OkresO)
                     FROM	KPKUPiCStKosz StKoszWewO
                     WHERE	StKosz.NrEwid = StKoszWewO.NrEwid
						AND	StKosz.TypUmowy = StKoszWewO.TypUmowy
						AND	StKosz.NrUmowy = StKoszWewO.NrUmowy 
						AND StKosz.DataZmiany = StKoszWewO.DataZmiany)
LEFT OUTER JOIN	XStanKosz
	ON	StKosz.OkresO = XStanKosz.OkresO
	AND	StKosz.SyStan = XStanKosz.SyStan
LEFT OUTER JOIN KPStZatrSoD
	ON	KPStZatrSoD.DataStanu = dbo.KPMinDate(COALESCE(KPKUPiC.DataZakoncz, KPKUPiC.DataUmowyDo), 
								dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
	AND	KPStZatrSoD.TypUmowy = WypOs.TypUmowy
	AND	KPStZatrSoD.NrUmowy = WypOs.NrUmowyWyplaty
	AND	KPStZatrSoD.NrEwid = WypOs.NrEwid
	AND	KPStZatrSoD.NrDef = @5
	AND	LEN('|' + KPStZatrSoD.AdresPop + '|') - 2 = CASE WHEN @6 <> 99 
													THEN @6 * 10 ELSE 
													(SELECT	MAX( LEN('|' + SoDWew.AdresPop + '|') - 2 )
													 FROM	KPStZatrSoD SoDWew
													 WHERE	SoDWew.SySlow = KPStZatrSoD.SySlow
														AND	SoDWew.DataStanu = KPStZatrSoD.DataStanu
														AND	SoDWew.TypUmowy = KPStZatrSoD.TypUmowy
														AND	SoDWew.NrEwid = KPStZatrSoD.NrEwid
														AND	SoDWew.NrUmowy = KPStZatrSoD.NrUmowy
														AND	SoDWew.NrDef = KPStZatrSoD.NrDef) END
LEFT OUTER JOIN XNagObEw ObEw
	ON	ObEw.SySlow = KPStZatrSoD.SySlowElem
INNER JOIN	KPWyplatyRejestr Rej
	ON	WypOs.OkresO = Rej.OkresO
	AND	WypOs.RejestrLP = Rej.RejestrLP
	AND	WypOs.RokObrach = Rej.RokObrach
	AND WypOs.McObrach = Rej.McObrach
	AND	WypOs.NrListy = Rej.NrListy
WHERE	WypOs.NrListy <> 0
    AND WypOs.RejestrLP = @0
	AND	DATEPART(YEAR, Rej.DataWyplaty) = @1
	AND	DATEPART(MONTH, Rej.DataWyplaty) = @2
	AND (@3 = 1
		OR	Rej.SyWaluty = @4)
	AND	WypOs.NrListy
							= (SELECT	MAX(OsWew.NrListy)
								FROM	KPWyplatyOsoby OsWew
								INNER JOIN	KPWyplatyRejestr RejWew
									ON	OsWew.OkresO = RejWew.OkresO
									AND	OsWew.RejestrLP = RejWew.RejestrLP
									AND	OsWew.RokObrach = RejWew.RokObrach
									AND	OsWew.McObrach = RejWew.McObrach
									AND OsWew.NrListy = RejWew.NrListy
								WHERE	OsWew.RejestrLP = WypOs.RejestrLP
									AND	OsWew.NrEwid = WypOs.NrEwid
									AND	DATEPART(YEAR, RejWew.DataWyplaty) = @1
                                    AND DATEPART(MONTH, RejWew.DataWyplaty) = @2
                                    AND OsWew.NrUmowyWyplaty = WypOs.NrUmowyWyplaty
									AND (@3 = 1
										OR	RejWew.SyWaluty = @4))";


        if (wybraneListyPlac != null) sql +=
        @"
	AND	EXISTS(	SELECT	*
				FROM	KPWyplatyOsoby OsWew
				WHERE	OsWew.OkresO = WypOs.OkresO
					AND OsWew.RejestrLP = WypOs.RejestrLP
					AND	OsWew.NrEwid = WypOs.NrEwid
					AND	OsWew.RokObrach * 100000 + OsWew.McObrach * 1000 + OsWew.NrListy IN (" +
                    string.Join(", ", wybraneListyPlac.Select(l => l.RokObrach * 100000 + l.McObrach * 1000 + l.NrListy)) + "))";

        // This instance is only used for its TableName. The next statement replaces it with the
        // table of that name in dt.DataSet, so that DataSet must contain a typed OsobyDoPaska_ROB
        // table or the cast fails.
        DSWydrukListyPlac.OsobyDoPaska_ROBDataTable tempOsobyDoPaskaRok =
            new DSWydrukListyPlac.OsobyDoPaska_ROBDataTable();

        tempOsobyDoPaskaRok =
            (DSWydrukListyPlac.OsobyDoPaska_ROBDataTable)dt.DataSet.Tables[tempOsobyDoPaskaRok.TableName];
        // Clears rows left by an earlier call, so that only this query's rows get merged into dt.
        tempOsobyDoPaskaRok.Clear();

        baza.PolDajDS_DA(sql, tempOsobyDoPaskaRok.TableName, tempOsobyDoPaskaRok.DataSet,
            rejestrLP, DbType.AnsiStringFixedLength, 1,
            rokMiesiacWyplaty.Rok, DbType.Int16, 2,
            rokMiesiacWyplaty.Miesiac, DbType.Int16, 2,
            uzyjWalutyBilansowej, DbType.Boolean, 1,
            syWalutyLP ?? (object)DBNull.Value, DbType.AnsiString, syWalutyLP == null ? 1 : syWalutyLP.Length,
            nrDefModelu, DbType.Int16, 2,
            nrSegmentu, DbType.Int16, 2);

        // dt is not cleared, so rows already in it stay, and for each key the first row met wins.
        // Later query rows with the same NrEwid, TypUmowy and NrUmowyWyplaty are dropped, for
        // example rows from lists of two settlement months that share the highest NrListy. The
        // query has no ORDER BY, so which of those rows comes first is up to the database.
        foreach (DSWydrukListyPlac.OsobyDoPaska_ROBRow roboczyRow in tempOsobyDoPaskaRok)
        {
            if(dt.FindByNrEwidTypUmowyNrUmowyWyplaty(roboczyRow.NrEwid, roboczyRow.TypUmowy, roboczyRow.NrUmowyWyplaty) == null)
            {
                dt.ImportRow(roboczyRow);
            }
        }
    }

    /// <summary>
    /// Returns the distinct statistics dates for one list. Each is dbo.KPMinDate of the contract
    /// end (DataZakoncz, else DataUmowyDo) and the dbo.KoniecMc date of the settlement month, the
    /// same expression DajOsobyDoWydrukuPaskaListyPlac uses to pick KPStZatrSoD.DataStanu.
    /// </summary>
    public static DateTime[] DajDatyNaliczeniaStatystykDoWydrukuPaskaListyPlac(int okresO, char rejestrLP, RokMiesiac rokMiesiac,
        int nrListy)
    {
        const string sql =
            @"SELECT	DISTINCT dbo.KPMinDate(COALESCE(KPKUPiC.DataZakoncz, KPKUPiC.DataUmowyDo), 
	dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
FROM	KPWyplatyOsoby WypOs
INNER JOIN	KPKUPiC
	ON	WypOs.NrEwid = KPKUPiC.NrEwid
	AND	WypOs.TypUmowy = KPKUPiC.TypUmowy
	AND	WypOs.NrUmowyWyplaty = KPKUPiC.NrUmowy
WHERE	WypOs.OkresO = @0
	AND	WypOs.RejestrLP = @1
	AND	WypOs.RokObrach = @2
	AND	WypOs.McObrach = @3
	AND	WypOs.NrListy = @4";
        List<DateTime> lsDtNaliczenia = new List<DateTime>();
        using (IDataReader rd = baza.PolDajDataReader(sql,
            okresO, DbType.Int16, 2,
            rejestrLP, DbType.AnsiStringFixedLength, 1,
            rokMiesiac.Rok, DbType.Int16, 2,
            rokMiesiac.Miesiac, DbType.Int16, 2,
            nrListy, DbType.Int16, 2))
        {
            while (rd.Read())
            {
                lsDtNaliczenia.Add(rd.GetDateTime(0));
            }
        }
        return lsDtNaliczenia.ToArray();
    }

    /// <summary>
    /// Returns the same dates for the cumulative payslip, with the list selection of
    /// DajOsobyDoWydrukuPaskaSkumulowanego: the payment date, the currency unless the flag is set,
    /// and only the latest list per person by the composite rank. The chosen-lists condition is not
    /// part of this query.
    /// </summary>
    public static DateTime[] DajDatyNaliczeniaStatystykDoWydrukuPaskaSkumulowanego(char rejestrLP, DateTime dataWyplaty, 
        bool uzyjWalutyBilansowej, string syWalutyLP)
    {
        const string sql =
        @"SELECT	DISTINCT dbo.KPMinDate(COALESCE(KPKUPiC.DataZakoncz, KPKUPiC.DataUmowyDo), 
	dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
FROM	KPWyplatyOsoby WypOs
INNER JOIN	KPKUPiC
	ON	WypOs.NrEwid = KPKUPiC.NrEwid
	AND	WypOs.TypUmowy = KPKUPiC.TypUmowy
	AND	WypOs.NrUmowyWyplaty = KPKUPiC.NrUmowy
INNER JOIN	KPWyplatyRejestr Rej
	ON	WypOs.OkresO = Rej.OkresO
	AND	WypOs.RejestrLP = Rej.RejestrLP
	AND	WypOs.RokObrach = Rej.RokObrach
	AND WypOs.McObrach = Rej.McObrach
	AND	WypOs.NrListy = Rej.NrListy
WHERE	WypOs.NrListy <> 0
    AND WypOs.RejestrLP = @0
	AND	Rej.DataWyplaty = @1
	AND (@2 = 1
		OR	Rej.SyWaluty = @3)
	AND	(WypOs.RokObrach * 100000 + WypOs.McObrach * 1000 + WypOs.NrListy) 
							= (SELECT	MAX(RejWew.RokObrach * 100000 + RejWew.McObrach * 1000 + OsWew.NrListy)
								FROM	KPWyplatyOsoby OsWew
								INNER JOIN	KPWyplatyRejestr RejWew
									ON	OsWew.OkresO = RejWew.OkresO
									AND	OsWew.RejestrLP = RejWew.RejestrLP
									AND	OsWew.RokObrach = RejWew.RokObrach
									AND	OsWew.McObrach = RejWew.McObrach
									AND OsWew.NrListy = RejWew.NrListy
								WHERE	OsWew.RejestrLP = WypOs.RejestrLP
									AND	OsWew.NrEwid = WypOs.NrEwid
									AND	RejWew.DataWyplaty = @1
									AND (@2 = 1
										OR	RejWew.SyWaluty = @3))";
        List<DateTime> lsDtNaliczenia = new List<DateTime>();
        using (IDataReader rd = baza.PolDajDataReader(sql, 
        rejestrLP, DbType.AnsiStringFixedLength, 1,
        dataWyplaty, DbType.DateTime, 4,
        uzyjWalutyBilansowej, DbType.Boolean, 1,
        syWalutyLP ?? (object)DBNull.Value, DbType.AnsiString, syWalutyLP == null ? 1 : syWalutyLP.Length))
        {
            while (rd.Read())
            {
                lsDtNaliczenia.Add(rd.GetDateTime(0));
            }
        }
        return lsDtNaliczenia.ToArray();
    }

    /// <summary>
    /// Returns the dates for the settlement-month payslip. Here the latest list per person is
    /// chosen by the composite rank across all of that person's contracts, not per contract number
    /// as in DajOsobyDoWydrukuPaskaZbiorczoZaMiesiacObrach.
    /// </summary>
    public static DateTime[] DajDatyNaliczeniaStatystykDoWydrukuPaskaZbiorczegoZaMcObrach(char rejestrLP, RokMiesiac rokMiesiacObrach, 
        bool uzyjWalutyBilansowej, string syWalutyLP)
    {
        const string sql =
        @"SELECT	DISTINCT dbo.KPMinDate(COALESCE(KPKUPiC.DataZakoncz, KPKUPiC.DataUmowyDo), 
	dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
FROM	KPWyplatyOsoby WypOs
INNER JOIN	KPKUPiC
	ON	WypOs.NrEwid = KPKUPiC.NrEwid
	AND	WypOs.TypUmowy = KPKUPiC.TypUmowy
	AND	WypOs.NrUmowyWyplaty = KPKUPiC.NrUmowy
INNER JOIN	KPWyplatyRejestr Rej
	ON	WypOs.OkresO = Rej.OkresO
	AND	WypOs.RejestrLP = Rej.RejestrLP
	AND	WypOs.RokObrach = Rej.RokObrach
	AND WypOs.McObrach = Rej.McObrach
	AND	WypOs.NrListy = Rej.NrListy
WHERE	WypOs.NrListy <> 0
    AND WypOs.RejestrLP = @0
	AND	Rej.RokObrach = @1
	AND	Rej.McObrach = @2
	AND (@3 = 1
		OR	Rej.SyWaluty = @4)
	AND	(WypOs.RokObrach * 100000 + WypOs.McObrach * 1000 + WypOs.NrListy) 
							= (SELECT	MAX(RejWew.RokObrach * 100000 + RejWew.McObrach * 1000 + OsWew.NrListy)
								FROM	KPWyplatyOsoby OsWew
								INNER JOIN	KPWyplatyRejestr RejWew
									ON	OsWew.OkresO = RejWew.OkresO
									AND	OsWew.RejestrLP = RejWew.RejestrLP
									AND	OsWew.RokObrach = RejWew.RokObrach
									AND	OsWew.McObrach = RejWew.McObrach
									AND OsWew.NrListy = RejWew.NrListy
								WHERE	OsWew.RejestrLP = WypOs.RejestrLP
									AND	OsWew.NrEwid = WypOs.NrEwid
									AND	RejWew.RokObrach = @1
									AND	RejWew.McObrach = @2
									AND (@3 = 1
										OR	RejWew.SyWaluty = @4))";
        List<DateTime> lsDtNaliczenia = new List<DateTime>();
        using (IDataReader rd = baza.PolDajDataReader(sql,
        rejestrLP, DbType.AnsiStringFixedLength, 1,
        rokMiesiacObrach.Rok, DbType.Int16, 2,
        rokMiesiacObrach.Miesiac, DbType.Int16, 2,
        uzyjWalutyBilansowej, DbType.Boolean, 1,
        syWalutyLP ?? (object)DBNull.Value, DbType.AnsiString, syWalutyLP == null ? 1 : syWalutyLP.Length))
        {
            while (rd.Read())
            {
                lsDtNaliczenia.Add(rd.GetDateTime(0));
            }
        }
        return lsDtNaliczenia.ToArray();
    }

    /// <summary>
    /// Returns the dates for the payment-month payslip, with lists selected by the year and month
    /// of DataWyplaty and the latest list per person chosen by the composite rank across all of
    /// that person's contracts.
    /// </summary>
    public static DateTime[] DajDatyNaliczeniaStatystykDoWydrukuPaskaZbiorczegoZaMcWyplaty(char rejestrLP, RokMiesiac rokMiesiacWyp,
        bool uzyjWalutyBilansowej, string syWalutyLP)
    {
        const string sql =
            @"SELECT	DISTINCT dbo.KPMinDate(COALESCE(KPKUPiC.DataZakoncz, KPKUPiC.DataUmowyDo), 
	dbo.KoniecMc(dbo.DataZRokMcDz(WypOs.RokObrach, WypOs.McObrach, 1)))
FROM	KPWyplatyOsoby WypOs
INNER JOIN	KPKUPiC
	ON	WypOs.NrEwid = KPKUPiC.NrEwid
	AND	WypOs.TypUmowy = KPKUPiC.TypUmowy
	AND	WypOs.NrUmowyWyplaty = KPKUPiC.NrUmowy
INNER JOIN	KPWyplatyRejestr Rej
	ON	WypOs.OkresO = Rej.OkresO
	AND	WypOs.RejestrLP = Rej.RejestrLP
	AND	WypOs.RokObrach = Rej.RokObrach
	AND WypOs.McObrach = Rej.McObrach
	AND	WypOs.NrListy = Rej.NrListy
WHERE	WypOs.NrListy <> 0
    AND WypOs.RejestrLP = @0
	AND	DATEPART(YEAR, Rej.DataWyplaty) = @1
	AND	DATEPART(MONTH, Rej.DataWyplaty) = @2
	AND (@3 = 1
		OR	Rej.SyWaluty = @4)
	AND	(WypOs.RokObrach * 100000 + WypOs.McObrach * 1000 + WypOs.NrListy) 
							= (SELECT	MAX(RejWew.RokObrach * 100000 + RejWew.McObrach * 1000 + OsWew.NrListy)
								FROM	KPWyplatyOsoby OsWew
								INNER JOIN	KPWyplatyRejestr RejWew
									ON	OsWew.OkresO = RejWew.OkresO
									AND	OsWew.RejestrLP = RejWew.RejestrLP
									AND	OsWew.RokObrach = RejWew.RokObrach
									AND	OsWew.McObrach = RejWew.McObrach
									AND OsWew.NrListy = RejWew.NrListy
								WHERE	OsWew.RejestrLP = WypOs.RejestrLP
									AND	OsWew.NrEwid = WypOs.NrEwid
									AND	DATEPART(YEAR, RejWew.DataWyplaty) = @1
									AND	DATEPART(MONTH, RejWew.DataWyplaty) = @2
									AND (@3 = 1
										OR	RejWew.SyWaluty = @4))";
        List<DateTime> lsDtNaliczenia = new List<DateTime>();
        using (IDataReader rd = baza.PolDajDataReader(sql,
        rejestrLP, DbType.AnsiStringFixedLength, 1,
        rokMiesiacWyp.Rok, DbType.Int16, 2,
        rokMiesiacWyp.Miesiac, DbType.Int16, 2,
        uzyjWalutyBilansowej, DbType.Boolean, 1,
        syWalutyLP ?? (object)DBNull.Value, DbType.AnsiString, syWalutyLP == null ? 1 : syWalutyLP.Length))
        {
            while (rd.Read())
            {
                lsDtNaliczenia.Add(rd.GetDateTime(0));
            }
        }
        return lsDtNaliczenia.ToArray();
    }

    /// <summary>
    /// Loads the distinct NrEwid values for one settlement month and OkresO into the ds table
    /// NrEwids. There is no year or register condition, so a month number covers every year and
    /// register recorded under that OkresO.
    /// </summary>
    public static DataSet DajNrEwidsDlaMiesiaca(int mies,int okresO, DataSet ds)
    {
        baza.PolDajDS_DA("select distinct(NrEwid) from KPWyplatyOsoby where okresO=@0 AND McObrach=@1",
        "NrEwids", ds,
        okresO, DbType.Int32, 4,
        mies, DbType.Int32, 4
        );
        return ds;
    }
    #endregion
}
}
