/*
 * Maps rows of the KPSlAlgorytm table to objects holding an algorithm number, a name, eight
 * parameter triples (one-character type, format, description), an operator login and a timestamp.
 * Every query goes through the static DostepBd set by SetBaza, and writes take the login from the
 * static Uprawnienia set by SetUprawnienia, so both setters must run before any data method. Reads
 * (DajWszystko, DajObiekt, the lookup helpers) turn rows into objects through
 * DataRow2KPSlAlgorytm. Writes go through Dopisz and Modyfikuj, and Usun runs Modyfikuj and then a
 * delete inside one transaction. The I_ methods serve IKlasaDziedzinowa by parsing a string key as
 * an int and passing it to DajObiekt or CzyIstnieje.
 */
namespace Infra.KP.Slowniki { 
using System;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;
using System.Xml.Serialization;
using System.Windows.Forms;


[InitDb()]
[InitUpr()]
public class KPSlAlgorytm : IKlasaDziedzinowa
{
    //--------------------------  pola, konstruktory

    public int? nrAlgorytmu;
    public string nazwaAlgorytmu;
    /// <summary>
    /// The eight parameter type fields are single characters, sent to the database as
    /// StringFixedLength with size 1 and read back as the first character of the column text. The
    /// first one is spelled par1_typ and the other seven parN_Typ.
    /// </summary>
    public char? par1_typ;
    public string par1_Format;
    public string par1_Opis;
    public char? par2_Typ;
    public string par2_Format;
    public string par2_Opis;
    public char? par3_Typ;
    public string par3_Format;
    public string par3_Opis;
    public char? par4_Typ;
    public string par4_Format;
    public string par4_Opis;
    public char? par5_Typ;
    public string par5_Format;
    public string par5_Opis;
    public char? par6_Typ;
    public string par6_Format;
    public string par6_Opis;
    public char? par7_Typ;
    public string par7_Format;
    public string par7_Opis;
    public char? par8_Typ;
    public string par8_Format;
    public string par8_Opis;
    /// <summary>
    /// Dopisz and Modyfikuj never send these two fields: Oper is written from upr.Login and
    /// DataCzas from the server's GetDate(), so values set here only live in memory until the row
    /// is read back.
    /// </summary>
    public string oper;
    public DateTime? dataCzas;

    //---------------- pola dostepu do bazyDanych

    static private DostepBd baza;
    static private Uprawnienia upr;
    /// <summary>
    /// Until this is called, baza is null and every query method in the class fails with a
    /// NullReferenceException.
    /// </summary>
    static public void SetBaza(DostepBd baza1) { baza=baza1;  }


    /// <summary>
    /// Dopisz, Modyfikuj and Usun read upr.Login, so this must be set before any write as well.
    /// </summary>
    static public void SetUprawnienia(Uprawnienia upr1) { upr=upr1;}


    //--------------- konstruktory

    
    public KPSlAlgorytm(int? nrAlgorytmu, string nazwaAlgorytmu, char? par1_typ, string par1_Format, string par1_Opis, char? par2_Typ, string par2_Format, string par2_Opis, char? par3_Typ, string par3_Format, string par3_Opis, char? par4_Typ, string par4_Format, string par4_Opis, char? par5_Typ, string par5_Format, string par5_Opis, char? par6_Typ, string par6_Format, string par6_Opis, char? par7_Typ, string par7_Format, string par7_Opis, char? par8_Typ, string par8_Format, string par8_Opis, string oper, DateTime? dataCzas)
    {
        // Arguments come in the same order as the columns in the select and insert lists, so a new
        // column has to be added in the same position in all of them.
        this.nrAlgorytmu = nrAlgorytmu;
        this.nazwaAlgorytmu = nazwaAlgorytmu;
        this.par1_typ = par1_typ;
        this.par1_Format = par1_Format;
        this.par1_Opis = par1_Opis;
        this.par2_Typ = par2_Typ;
        this.par2_Format = par2_Format;
        this.par2_Opis = par2_Opis;
        this.par3_Typ = par3_Typ;
        this.par3_Format = par3_Format;
        this.par3_Opis = par3_Opis;
        this.par4_Typ = par4_Typ;
        this.par4_Format = par4_Format;
        this.par4_Opis = par4_Opis;
        this.par5_Typ = par5_Typ;
        this.par5_Format = par5_Format;
        this.par5_Opis = par5_Opis;
        this.par6_Typ = par6_Typ;
        this.par6_Format = par6_Format;
        this.par6_Opis = par6_Opis;
        this.par7_Typ = par7_Typ;
        this.par7_Format = par7_Format;
        this.par7_Opis = par7_Opis;
        this.par8_Typ = par8_Typ;
        this.par8_Format = par8_Format;
        this.par8_Opis = par8_Opis;
        this.oper = oper;
        this.dataCzas = dataCzas;
    }    
    /// <summary>
    /// DataRow2KPSlAlgorytm starts from this empty object and fills its fields one at a time.
    /// </summary>
    public KPSlAlgorytm()
    {}
    //--------------- metody literowe z tabeli : klasa KPSlAlgorytm
    
    static public DataSet DajWszystko(DataSet ds)
    {
        // Fills (or adds) a DataTable named "KPSlAlgorytm" inside the caller's DataSet and returns
        // that same DataSet rather than a new one.
        baza.PolDajDS_DA("select nrAlgorytmu, nazwaAlgorytmu, par1_typ, par1_Format, par1_Opis, par2_Typ, par2_Format, par2_Opis, par3_Typ, par3_Format, par3_Opis, par4_Typ, par4_Format, par4_Opis, par5_Typ, par5_Format, par5_Opis, par6_Typ, par6_Format, par6_Opis, par7_Typ, par7_Format, par7_Opis, par8_Typ, par8_Format, par8_Opis, oper, dataCzas from KPSlAlgorytm",
                    "KPSlAlgorytm", ds);
        // The key column is looked up as "NrAlgorytmu" while the select returns "nrAlgorytmu".
        // DataColumnCollection falls back to a case-insensitive match, so this still finds the
        // column and lets callers use Rows.Find on the number.
        ds.Tables["KPSlAlgorytm"].PrimaryKey= new DataColumn[] {ds.Tables["KPSlAlgorytm"].Columns["NrAlgorytmu"]};
        return ds;
    }

    static public KPSlAlgorytm DajObiekt(int? nrAlgorytmu)
    {
        // Each query parameter is passed as a triple: value (DBNull when null), DbType, and size.
        // For the key that is Int16 with size 2, or size 1 for a null key.
        DataTable dt= baza.PolDajDT_DA("select nrAlgorytmu, nazwaAlgorytmu, par1_typ, par1_Format, par1_Opis, par2_Typ, par2_Format, par2_Opis, par3_Typ, par3_Format, par3_Opis, par4_Typ, par4_Format, par4_Opis, par5_Typ, par5_Format, par5_Opis, par6_Typ, par6_Format, par6_Opis, par7_Typ, par7_Format, par7_Opis, par8_Typ, par8_Format, par8_Opis, oper, dataCzas from KPSlAlgorytm where NrAlgorytmu=@0",
     nrAlgorytmu ?? (object) System.DBNull.Value,System.Data.DbType.Int16,nrAlgorytmu==null? 1:2);
        KPSlAlgorytm kPSlAlgorytm =null;
        // Only the first matching row is used. When nothing matches, the method returns null
        // instead of throwing.
        if (dt.Rows.Count > 0)
           kPSlAlgorytm= DataRow2KPSlAlgorytm(dt.Rows[0]);
        return kPSlAlgorytm;
    }

    static  public bool CzyIstnieje(int? nrAlgorytmu)
   {
        // Counts matching rows rather than loading them. Any count above zero means the number
        // exists.
        return (baza.PolDajInt("select count(*) from KPSlAlgorytm where NrAlgorytmu=@0",
     nrAlgorytmu ?? (object) System.DBNull.Value,System.Data.DbType.Int16,nrAlgorytmu==null? 1:2) > 0);
    }

    public bool Dopisz()
    {
        // Binds @0–@25 from the fields and @26 from upr.Login. String sizes are their lengths, for
        // example a name "ABC" gets size 3, and null values get DBNull with size 1. Returns true
        // whenever PolBezW returns; the number of affected rows is not checked.
        baza.PolBezW("insert into KPSlAlgorytm(NrAlgorytmu, NazwaAlgorytmu, Par1_typ, Par1_Format, Par1_Opis, Par2_Typ, Par2_Format, Par2_Opis, Par3_Typ, Par3_Format, Par3_Opis, Par4_Typ, Par4_Format, Par4_Opis, Par5_Typ, Par5_Format, Par5_Opis, Par6_Typ, Par6_Format, Par6_Opis, Par7_Typ, Par7_Format, Par7_Opis, Par8_Typ, Par8_Format, Par8_Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, GetDate())",
     
     nrAlgorytmu ?? (object) System.DBNull.Value,System.Data.DbType.Int16,nrAlgorytmu==null? 1:2,    nazwaAlgorytmu ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, nazwaAlgorytmu==null? 1:nazwaAlgorytmu.Length,    par1_typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par1_typ==null? 1:1,    par1_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par1_Format==null? 1:par1_Format.Length,    par1_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par1_Opis==null? 1:par1_Opis.Length,    par2_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par2_Typ==null? 1:1,    par2_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par2_Format==null? 1:par2_Format.Length,    par2_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par2_Opis==null? 1:par2_Opis.Length,    par3_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par3_Typ==null? 1:1,    par3_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par3_Format==null? 1:par3_Format.Length,    par3_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par3_Opis==null? 1:par3_Opis.Length,    par4_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par4_Typ==null? 1:1,    par4_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par4_Format==null? 1:par4_Format.Length,    par4_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par4_Opis==null? 1:par4_Opis.Length,    par5_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par5_Typ==null? 1:1,    par5_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par5_Format==null? 1:par5_Format.Length,    par5_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par5_Opis==null? 1:par5_Opis.Length,    par6_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par6_Typ==null? 1:1,    par6_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par6_Format==null? 1:par6_Format.Length,    par6_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par6_Opis==null? 1:par6_Opis.Length,    par7_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par7_Typ==null? 1:1,    par7_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par7_Format==null? 1:par7_Format.Length,    par7_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par7_Opis==null? 1:par7_Opis.Length,    par8_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par8_Typ==null? 1:1,    par8_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par8_Format==null? 1:par8_Format.Length,    par8_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par8_Opis==null? 1:par8_Opis.Length,    upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
        return true;
    }

    public bool Modyfikuj()
    {
        // The key is sent both as @0 in the SET list and as @27 in the WHERE clause with the same
        // value, so this can rewrite every other column but never changes the number. If no row
        // has that number, nothing is updated and true is still returned.
        baza.PolBezW("update KPSlAlgorytm set NrAlgorytmu=@0, NazwaAlgorytmu=@1, Par1_typ=@2, Par1_Format=@3, Par1_Opis=@4, Par2_Typ=@5, Par2_Format=@6, Par2_Opis=@7, Par3_Typ=@8, Par3_Format=@9, Par3_Opis=@10, Par4_Typ=@11, Par4_Format=@12, Par4_Opis=@13, Par5_Typ=@14, Par5_Format=@15, Par5_Opis=@16, Par6_Typ=@17, Par6_Format=@18, Par6_Opis=@19, Par7_Typ=@20, Par7_Format=@21, Par7_Opis=@22, Par8_Typ=@23, Par8_Format=@24, Par8_Opis=@25, Oper=@26, DataCzas=GetDate() where NrAlgorytmu=@27",
     
     nrAlgorytmu ?? (object) System.DBNull.Value,System.Data.DbType.Int16,nrAlgorytmu==null? 1:2,    nazwaAlgorytmu ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, nazwaAlgorytmu==null? 1:nazwaAlgorytmu.Length,    par1_typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par1_typ==null? 1:1,    par1_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par1_Format==null? 1:par1_Format.Length,    par1_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par1_Opis==null? 1:par1_Opis.Length,    par2_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par2_Typ==null? 1:1,    par2_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par2_Format==null? 1:par2_Format.Length,    par2_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par2_Opis==null? 1:par2_Opis.Length,    par3_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par3_Typ==null? 1:1,    par3_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par3_Format==null? 1:par3_Format.Length,    par3_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par3_Opis==null? 1:par3_Opis.Length,    par4_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par4_Typ==null? 1:1,    par4_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par4_Format==null? 1:par4_Format.Length,    par4_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par4_Opis==null? 1:par4_Opis.Length,    par5_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par5_Typ==null? 1:1,    par5_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par5_Format==null? 1:par5_Format.Length,    par5_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par5_Opis==null? 1:par5_Opis.Length,    par6_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par6_Typ==null? 1:1,    par6_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par6_Format==null? 1:par6_Format.Length,    par6_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par6_Opis==null? 1:par6_Opis.Length,    par7_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par7_Typ==null? 1:1,    par7_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par7_Format==null? 1:par7_Format.Length,    par7_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par7_Opis==null? 1:par7_Opis.Length,    par8_Typ ?? (object) System.DBNull.Value, System.Data.DbType.StringFixedLength, par8_Typ==null? 1:1,    par8_Format ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par8_Format==null? 1:par8_Format.Length,    par8_Opis ?? (object) System.DBNull.Value, System.Data.DbType.AnsiString, par8_Opis==null? 1:par8_Opis.Length,    upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,     nrAlgorytmu ?? (object) System.DBNull.Value,System.Data.DbType.Int16,nrAlgorytmu==null? 1:2);
        return true;
    }
    
    public bool Usun()
    {
 	// Only when OtworzTransakcje returns true does this method commit or roll back and close the
 	// connection. When it returns false, both are left as they are after the call.
 	baza.OtworzPolaczenie();
	bool transakcja = baza.OtworzTransakcje( );
        // These two assignments only change the in-memory object. The stamp the database receives
        // comes from Modyfikuj, which writes upr.Login and GetDate() itself.
        oper = upr.Login ;
        dataCzas=DateTime.Now;
	try {
		// The update runs before the delete inside the same transaction, so the row's Oper and
		// DataCzas are rewritten to the deleting login and server time just before the row is
		// removed.
		Modyfikuj();
		baza.PolBezW("delete from KPSlAlgorytm where NrAlgorytmu=@0 ",     nrAlgorytmu ?? (object) System.DBNull.Value,System.Data.DbType.Int16,nrAlgorytmu==null? 1:2);
		if (transakcja) 
		{ 
			// Commit comes before closing the connection, because closing first would leave the
			// transaction unresolved.
			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();
		}
	}
	catch (Exception e) {
		if (transakcja)
		{
			// On failure, both the stamping update and the delete are rolled back together when
			// this method owns the transaction.
			baza.ZamknijTransakcje(false);
			baza.ZamknijPolaczenie();
		}
		// The exception still reaches the caller after the rollback, so Usun never reports false;
		// it either returns true or throws.
		throw(e); 
	}
        return true;
    }

    
    //-------------- metoda konwersji wiersza dominujacej tabeli 

    static public KPSlAlgorytm DataRow2KPSlAlgorytm(DataRow dr)
    {
        // Each column is copied inside its own try block. A missing or unconvertible column leaves
        // just that field null, and the rest are still filled. The outer catch returns null only
        // if something outside those blocks fails.
        try {
             KPSlAlgorytm kpSlAlgorytm=new KPSlAlgorytm();
             // The number goes through its text form, for example a cell holding 12 becomes "12"
             // and then 12. A non-numeric value is swallowed and leaves the field null.
             try { kpSlAlgorytm.nrAlgorytmu=(dr.IsNull("NrAlgorytmu") ? null :(int?) int.Parse(dr["NrAlgorytmu"].ToString())); } catch {}
             try { kpSlAlgorytm.nazwaAlgorytmu=(dr.IsNull("NazwaAlgorytmu") ? null :dr["NazwaAlgorytmu"].ToString()); } catch {}
             // Takes the first character of the cell text. An empty string throws
             // IndexOutOfRangeException, which is caught, so the field stays null rather than
             // getting a blank character.
             try { kpSlAlgorytm.par1_typ=(dr.IsNull("Par1_typ") ? null :(char?) dr["Par1_typ"].ToString()[0]); } catch {}
             try { kpSlAlgorytm.par1_Format=(dr.IsNull("Par1_Format") ? null :dr["Par1_Format"].ToString()); } catch {}
             try { kpSlAlgorytm.par1_Opis=(dr.IsNull("Par1_Opis") ? null :dr["Par1_Opis"].ToString()); } catch {}
             try { kpSlAlgorytm.par2_Typ=(dr.IsNull("Par2_Typ") ? null :(char?) dr["Par2_Typ"].ToString()[0]); } catch {}
             try { kpSlAlgorytm.par2_Format=(dr.IsNull("Par2_Format") ? null :dr["Par2_Format"].ToString()); } catch {}
             try { kpSlAlgorytm.par2_Opis=(dr.IsNull("Par2_Opis") ? null :dr["Par2_Opis"].ToString()); } catch {}
             try { kpSlAlgorytm.par3_Typ=(dr.IsNull("Par3_Typ") ? null :(char?) dr["Par3_Typ"].ToString()[0]); } catch {}
             try { kpSlAlgorytm.par3_Format=(dr.IsNull("Par3_Format") ? null :dr["Par3_Format"].ToString()); } catch {}
             try { kpSlAlgorytm.par3_Opis=(dr.IsNull("Par3_Opis") ? null :dr["Par3_Opis"].ToString()); } catch {}
             try { kpSlAlgorytm.par4_Typ=(dr.IsNull("Par4_Typ") ? null :(char?) dr["Par4_Typ"].ToString()[0]); } catch {}
             try { kpSlAlgorytm.par4_Format=(dr.IsNull("Par4_Format") ? null :dr["Par4_Format"].ToString()); } catch {}
             try { kpSlAlgorytm.par4_Opis=(dr.IsNull("Par4_Opis") ? null :dr["Par4_Opis"].ToString()); } catch {}
             try { kpSlAlgorytm.par5_Typ=(dr.IsNull("Par5_Typ") ? null :(char?) dr["Par5_Typ"].ToString()[0]); } catch {}
             try { kpSlAlgorytm.par5_Format=(dr.IsNull("Par5_Format") ? null :dr["Par5_Format"].ToString()); } catch {}
             try { kpSlAlgorytm.par5_Opis=(dr.IsNull("Par5_Opis") ? null :dr["Par5_Opis"].ToString()); } catch {}
             try { kpSlAlgorytm.par6_Typ=(dr.IsNull("Par6_Typ") ? null :(char?) dr["Par6_Typ"].ToString()[0]); } catch {}
             try { kpSlAlgorytm.par6_Format=(dr.IsNull("Par6_Format") ? null :dr["Par6_Format"].ToString()); } catch {}
             try { kpSlAlgorytm.par6_Opis=(dr.IsNull("Par6_Opis") ? null :dr["Par6_Opis"].ToString()); } catch {}
             try { kpSlAlgorytm.par7_Typ=(dr.IsNull("Par7_Typ") ? null :(char?) dr["Par7_Typ"].ToString()[0]); } catch {}
             try { kpSlAlgorytm.par7_Format=(dr.IsNull("Par7_Format") ? null :dr["Par7_Format"].ToString()); } catch {}
             try { kpSlAlgorytm.par7_Opis=(dr.IsNull("Par7_Opis") ? null :dr["Par7_Opis"].ToString()); } catch {}
             try { kpSlAlgorytm.par8_Typ=(dr.IsNull("Par8_Typ") ? null :(char?) dr["Par8_Typ"].ToString()[0]); } catch {}
             try { kpSlAlgorytm.par8_Format=(dr.IsNull("Par8_Format") ? null :dr["Par8_Format"].ToString()); } catch {}
             try { kpSlAlgorytm.par8_Opis=(dr.IsNull("Par8_Opis") ? null :dr["Par8_Opis"].ToString()); } catch {}
             try { kpSlAlgorytm.oper=(dr.IsNull("Oper") ? null :dr["Oper"].ToString()); } catch {}
             // The date is converted to text and parsed back using the current culture. If that
             // text does not parse, the field stays null.
             try { kpSlAlgorytm.dataCzas=(dr.IsNull("DataCzas") ? null :(DateTime?) DateTime.Parse(dr["DataCzas"].ToString())); } catch {}
            return kpSlAlgorytm;
        } catch { return null; }    
    }

    /// <summary>
    /// Linear scan comparing the text forms of the numbers, returning the row index or -1. A null x
    /// also returns -1. If x has a null number, its text is "", which matches a row whose
    /// NrAlgorytmu is DBNull, because DBNull's text is also "".
    /// </summary>
    static  public int SzukajPozWDT(KPSlAlgorytm x, DataTable dt)
    {
        if (x!=null)
        {int i=0; while (i<dt.Rows.Count && dt.Rows[i]["NrAlgorytmu"].ToString()!=x.nrAlgorytmu.ToString()) i++;
         if (i != dt.Rows.Count) return i; else return -1; 
       }
       else return -1;
    }

    /// <summary>
    /// Returns the converted object rather than a position. The match is on exact text of the named
    /// column. An unknown column name throws inside the loop, and the catch turns that into null.
    /// </summary>
    static public KPSlAlgorytm SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
        try {
            int i=0; while (i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny) i++;
         if (i == dt.Rows.Count) return null; 
         // Only the first matching row is converted. A row that fails conversion also yields null.
         return DataRow2KPSlAlgorytm(dt.Rows[i]); 
        } catch { return null; }
    }


    /// <summary>
    /// A key such as "12" loads number 12 from the database. A key that is not an int, such as
    /// "abc" or "", returns null without running any query.
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
        KPSlAlgorytm rob = null;
        int i;
        bool powodzenie= int.TryParse(klucz, out i);
        if (powodzenie)
            rob = DajObiekt(i);
        return rob; 
    }

    /// <summary>
    /// Unparsable keys give false without a query. Otherwise, the result is whether at least one
    /// row has that number.
    /// </summary>
    public bool I_SprawdzPoprawnosc(string klucz)
    {
        bool znaleziono = false;
        int i;
        bool powodzenie= int.TryParse(klucz, out i);
        if (powodzenie)
            znaleziono = CzyIstnieje(i);
        return znaleziono; 
    }

    /// <summary>
    /// The description is the algorithm name. An unknown or unparsable key gives an empty string,
    /// and a found row with a null name gives null.
    /// </summary>
    public string I_PobierzOpis(string klucz)
    {
        string opis = string.Empty;
        KPSlAlgorytm obiekt = I_PobierzObiekt(klucz) as KPSlAlgorytm;
        if (obiekt != null)
            opis = obiekt.nazwaAlgorytmu;
        return opis;
    }

    public string I_DajKlucz()
    {
        // Reading Value throws InvalidOperationException when nrAlgorytmu is null, so this should
        // only be called on an object with a number set.
        return (this.nrAlgorytmu.Value).ToString();
    }


}

}
