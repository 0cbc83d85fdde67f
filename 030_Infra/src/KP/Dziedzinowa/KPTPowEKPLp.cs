/*
 * Maps rows of the KPTPowEKPLp table, each keyed by a single character rodzajGodzin and carrying
 * seventeen code strings plus the operator login and a timestamp. Static methods read the table
 * into a DataSet, fetch or test one row by key, and turn DataRows into objects. Instance methods
 * insert, update and delete the row for the object's key. Every database call goes through the
 * static baza and upr, so SetBaza and SetUprawnienia must run before any of them. The public
 * properties raise PropertyChanged for data binding.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.ComponentModel;

namespace Infra.KP.Dziedzinowa
{
/// <summary>
/// One instance stands for one table row; the fields mirror the columns in the order the SQL
/// statements list them.
/// </summary>
[Infra.Formy.InitDb]
[Infra.Formy.InitUpr]
public class KPTPowEKPLp : IKlasaDziedzinowa, INotifyPropertyChanged
{

    
    /// <summary>
    /// Primary key of the table; every lookup, update and delete filters on this single character,
    /// sent as a fixed-length string of size 1.
    /// </summary>
    public char? rodzajGodzin;
    public string kodGodz0;
    public string kodGodz1_50;
    public string kodGodz1_100;
    public string kodGodz1_Noc;
    public string kodGodz2;
    public string kodGodz3;
    public string kodGodzWolne;
    public string kodGodzSIN;
    public string kodGodzSwBranz;
    public string kodGodz2ZM;
    public string kodGodz3Zm;
    public string kodGodzSzk1;
    public string kodGodzSzk2;
    public string kodGodzSzk3;
    public string kodGodzSzk4;
    public string kodGodzNiebezp;
    /// <summary>
    /// Filled from the row on read, but Dopisz and Modyfikuj ignore both fields and write upr.Login
    /// and the server's GetDate() instead.
    /// </summary>
    public string oper;
    public DateTime? dataCzas;

    /// <summary>
    /// Static, so every instance and static method shares one connection object and one permission
    /// set; until the setters below run, any database method throws NullReferenceException.
    /// </summary>
    static DostepBd baza;
    static Uprawnienia upr;

    public static void SetBaza(DostepBd baza1)
    {
        baza = baza1;
    }

    public static void SetUprawnienia(Uprawnienia upr1)
    {
        upr = upr1;
    }

    public KPTPowEKPLp(char? rodzajGodzin, string kodGodz0,string kodGodz1_50,string kodGodz1_100,string kodGodz1_Noc,string kodGodz2,string kodGodz3,string kodGodzWolne,string kodGodzSIN,string kodGodzSwBranz,string kodGodz2ZM,string kodGodz3Zm,string kodGodzSzk1,string kodGodzSzk2,string kodGodzSzk3,string kodGodzSzk4,string kodGodzNiebezp, string oper, DateTime? dataCzas)
    {
        this.rodzajGodzin = rodzajGodzin;
        this.kodGodz0 = kodGodz0;
        this.kodGodz1_50 = kodGodz1_50;
        this.kodGodz1_100 = kodGodz1_100;
        this.kodGodz1_Noc = kodGodz1_Noc;
        this.kodGodz2 = kodGodz2;
        this.kodGodz3 = kodGodz3;
        this.kodGodzWolne = kodGodzWolne;
        this.kodGodzSIN = kodGodzSIN;
        this.kodGodzSwBranz = kodGodzSwBranz;
        this.kodGodz2ZM = kodGodz2ZM;
        this.kodGodz3Zm = kodGodz3Zm;
        this.kodGodzSzk1 = kodGodzSzk1;
        this.kodGodzSzk2 = kodGodzSzk2;
        this.kodGodzSzk3 = kodGodzSzk3;
        this.kodGodzSzk4 = kodGodzSzk4;
        this.kodGodzNiebezp = kodGodzNiebezp;
        this.oper = oper;
        this.dataCzas = dataCzas;
    }

    public KPTPowEKPLp() { }

    public static DataSet DajWszystko(DataSet ds)
    {
        baza.PolDajDS_DA(@"select rodzajGodzin, kodGodz0, kodGodz1_50, kodGodz1_100, kodGodz1_Noc, kodGodz2, kodGodz3, kodGodzWolne, kodGodzSIN, kodGodzSwBranz, kodGodz2ZM, kodGodz3Zm, kodGodzSzk1, kodGodzSzk2, kodGodzSzk3, kodGodzSzk4, kodGodzNiebezp, oper, dataCzas from KPTPowEKPLp", "KPTPowEKPLp", ds);
        ds.Tables["KPTPowEKPLp"].PrimaryKey = new DataColumn[] {ds.Tables["KPTPowEKPLp"].Columns["RodzajGodzin"]}; 
        return ds;
    }

    public static KPTPowEKPLp DajObiekt(char? rodzajGodzin)
    {
        // The parameter size is 1 on both branches of the conditional, so a null key is sent as
        // DBNull with size 1; an SQL comparison with NULL matches no row, so that yields null.
        DataTable dt = baza.PolDajDT_DA(@"select rodzajGodzin, kodGodz0, kodGodz1_50, kodGodz1_100, kodGodz1_Noc, kodGodz2, kodGodz3, kodGodzWolne, kodGodzSIN, kodGodzSwBranz, kodGodz2ZM, kodGodz3Zm, kodGodzSzk1, kodGodzSzk2, kodGodzSzk3, kodGodzSzk4, kodGodzNiebezp, oper, dataCzas from KPTPowEKPLp where RodzajGodzin=@0", rodzajGodzin.HasValue ? (object)rodzajGodzin : (object)DBNull.Value , DbType.StringFixedLength, rodzajGodzin.HasValue ? 1 : 1);
        KPTPowEKPLp x = null;
        // No matching row, or a row that cannot be converted, leaves x null; only the first row is
        // used.
        if (dt.Rows.Count > 0)
        {
            x = KPTPowEKPLp.DataRow2KPTPowEKPLp(dt.Rows[0]);
        }
        return x;
    }

    public static bool CzyIstnieje(char? rodzajGodzin)
    {
        // Counts matching rows on the server rather than loading them; any count above zero means
        // the key is present.
        if (baza.PolDajInt("select count(*) from KPTPowEKPLp where RodzajGodzin=@0", rodzajGodzin.HasValue ? (object)rodzajGodzin : (object)DBNull.Value, DbType.StringFixedLength, rodzajGodzin.HasValue ? 1 : 1) > 0)
        { return true; }
        else
        { return false; }
    }

    public bool Dopisz()
    {
        baza.PolBezW(@"insert into KPTPowEKPLp(RodzajGodzin, KodGodz0, KodGodz1_50, KodGodz1_100, KodGodz1_Noc, KodGodz2, KodGodz3, KodGodzWolne, KodGodzSIN, KodGodzSwBranz, KodGodz2ZM, KodGodz3Zm, KodGodzSzk1, KodGodzSzk2, KodGodzSzk3, KodGodzSzk4, KodGodzNiebezp, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, GetDate())", rodzajGodzin.HasValue ? (object)rodzajGodzin : (object)DBNull.Value , DbType.StringFixedLength, rodzajGodzin.HasValue ? 1 : 1 , kodGodz0 != null ? (object)kodGodz0 : (object)DBNull.Value , DbType.AnsiString, kodGodz0 != null ? kodGodz0.Length : 1 , kodGodz1_50 != null ? (object)kodGodz1_50 : (object)DBNull.Value , DbType.AnsiString, kodGodz1_50 != null ? kodGodz1_50.Length : 1 , kodGodz1_100 != null ? (object)kodGodz1_100 : (object)DBNull.Value , DbType.AnsiString, kodGodz1_100 != null ? kodGodz1_100.Length : 1 , kodGodz1_Noc != null ? (object)kodGodz1_Noc : (object)DBNull.Value , DbType.AnsiString, kodGodz1_Noc != null ? kodGodz1_Noc.Length : 1 , kodGodz2 != null ? (object)kodGodz2 : (object)DBNull.Value , DbType.AnsiString, kodGodz2 != null ? kodGodz2.Length : 1 , kodGodz3 != null ? (object)kodGodz3 : (object)DBNull.Value , DbType.AnsiString, kodGodz3 != null ? kodGodz3.Length : 1 , kodGodzWolne != null ? (object)kodGodzWolne : (object)DBNull.Value , DbType.AnsiString, kodGodzWolne != null ? kodGodzWolne.Length : 1 , kodGodzSIN != null ? (object)kodGodzSIN : (object)DBNull.Value , DbType.AnsiString, kodGodzSIN != null ? kodGodzSIN.Length : 1 , kodGodzSwBranz != null ? (object)kodGodzSwBranz : (object)DBNull.Value , DbType.AnsiString, kodGodzSwBranz != null ? kodGodzSwBranz.Length : 1 , kodGodz2ZM != null ? (object)kodGodz2ZM : (object)DBNull.Value , DbType.AnsiString, kodGodz2ZM != null ? kodGodz2ZM.Length : 1 , kodGodz3Zm != null ? (object)kodGodz3Zm : (object)DBNull.Value , DbType.AnsiString, kodGodz3Zm != null ? kodGodz3Zm.Length : 1 , kodGodzSzk1 != null ? (object)kodGodzSzk1 : (object)DBNull.Value , DbType.AnsiString, kodGodzSzk1 != null ? kodGodzSzk1.Length : 1 , kodGodzSzk2 != null ? (object)kodGodzSzk2 : (object)DBNull.Value , DbType.AnsiString, kodGodzSzk2 != null ? kodGodzSzk2.Length : 1 , kodGodzSzk3 != null ? (object)kodGodzSzk3 : (object)DBNull.Value , DbType.AnsiString, kodGodzSzk3 != null ? kodGodzSzk3.Length : 1 , kodGodzSzk4 != null ? (object)kodGodzSzk4 : (object)DBNull.Value , DbType.AnsiString, kodGodzSzk4 != null ? kodGodzSzk4.Length : 1 , kodGodzNiebezp != null ? (object)kodGodzNiebezp : (object)DBNull.Value , DbType.AnsiString, kodGodzNiebezp != null ? kodGodzNiebezp.Length : 1 , upr.Login , DbType.AnsiString, upr.Login.Length);
        return true;
    }

    public bool Modyfikuj()
    {
        // Every column is rewritten, the key included, but @0 and @18 are both bound from
        // rodzajGodzin, so the key is set to its own value and cannot change here; to move a row
        // to another key, delete it and insert it again. Oper becomes the current login, DataCzas
        // the server time. A key with no row updates nothing and still returns true.
        baza.PolBezW(@"update KPTPowEKPLp set RodzajGodzin=@0, KodGodz0=@1, KodGodz1_50=@2, KodGodz1_100=@3, KodGodz1_Noc=@4, KodGodz2=@5, KodGodz3=@6, KodGodzWolne=@7, KodGodzSIN=@8, KodGodzSwBranz=@9, KodGodz2ZM=@10, KodGodz3Zm=@11, KodGodzSzk1=@12, KodGodzSzk2=@13, KodGodzSzk3=@14, KodGodzSzk4=@15, KodGodzNiebezp=@16, Oper=@17, DataCzas=GetDate() where RodzajGodzin=@18", rodzajGodzin.HasValue ? (object)rodzajGodzin : (object)DBNull.Value , DbType.StringFixedLength, rodzajGodzin.HasValue ? 1 : 1 , kodGodz0 != null ? (object)kodGodz0 : (object)DBNull.Value , DbType.AnsiString, kodGodz0 != null ? kodGodz0.Length : 1 , kodGodz1_50 != null ? (object)kodGodz1_50 : (object)DBNull.Value , DbType.AnsiString, kodGodz1_50 != null ? kodGodz1_50.Length : 1 , kodGodz1_100 != null ? (object)kodGodz1_100 : (object)DBNull.Value , DbType.AnsiString, kodGodz1_100 != null ? kodGodz1_100.Length : 1 , kodGodz1_Noc != null ? (object)kodGodz1_Noc : (object)DBNull.Value , DbType.AnsiString, kodGodz1_Noc != null ? kodGodz1_Noc.Length : 1 , kodGodz2 != null ? (object)kodGodz2 : (object)DBNull.Value , DbType.AnsiString, kodGodz2 != null ? kodGodz2.Length : 1 , kodGodz3 != null ? (object)kodGodz3 : (object)DBNull.Value , DbType.AnsiString, kodGodz3 != null ? kodGodz3.Length : 1 , kodGodzWolne != null ? (object)kodGodzWolne : (object)DBNull.Value , DbType.AnsiString, kodGodzWolne != null ? kodGodzWolne.Length : 1 , kodGodzSIN != null ? (object)kodGodzSIN : (object)DBNull.Value , DbType.AnsiString, kodGodzSIN != null ? kodGodzSIN.Length : 1 , kodGodzSwBranz != null ? (object)kodGodzSwBranz : (object)DBNull.Value , DbType.AnsiString, kodGodzSwBranz != null ? kodGodzSwBranz.Length : 1 , kodGodz2ZM != null ? (object)kodGodz2ZM : (object)DBNull.Value , DbType.AnsiString, kodGodz2ZM != null ? kodGodz2ZM.Length : 1 , kodGodz3Zm != null ? (object)kodGodz3Zm : (object)DBNull.Value , DbType.AnsiString, kodGodz3Zm != null ? kodGodz3Zm.Length : 1 , kodGodzSzk1 != null ? (object)kodGodzSzk1 : (object)DBNull.Value , DbType.AnsiString, kodGodzSzk1 != null ? kodGodzSzk1.Length : 1 , kodGodzSzk2 != null ? (object)kodGodzSzk2 : (object)DBNull.Value , DbType.AnsiString, kodGodzSzk2 != null ? kodGodzSzk2.Length : 1 , kodGodzSzk3 != null ? (object)kodGodzSzk3 : (object)DBNull.Value , DbType.AnsiString, kodGodzSzk3 != null ? kodGodzSzk3.Length : 1 , kodGodzSzk4 != null ? (object)kodGodzSzk4 : (object)DBNull.Value , DbType.AnsiString, kodGodzSzk4 != null ? kodGodzSzk4.Length : 1 , kodGodzNiebezp != null ? (object)kodGodzNiebezp : (object)DBNull.Value , DbType.AnsiString, kodGodzNiebezp != null ? kodGodzNiebezp.Length : 1 , upr.Login , DbType.AnsiString, upr.Login.Length , rodzajGodzin.HasValue ? (object)rodzajGodzin : (object)DBNull.Value , DbType.StringFixedLength, rodzajGodzin.HasValue ? 1 : 1);
        return true;
    }
    
    public bool Usun()
    {
        // The connection is opened first so the update and the delete below run on it.
        baza.OtworzPolaczenie();
        // trans is true only when this call opened the transaction; only then does this method
        // commit or roll back and close the connection.
        bool trans = baza.OtworzTransakcje();
        oper = upr.Login;
        dataCzas = DateTime.Now;
        try
        {
            // The row is first rewritten with the current login and server time, then deleted in
            // the same transaction, so a rollback undoes both steps together.
            Modyfikuj();
            baza.PolBezW("delete from KPTPowEKPLp where RodzajGodzin=@0 ", rodzajGodzin.HasValue ? (object)rodzajGodzin : (object)DBNull.Value , DbType.StringFixedLength, rodzajGodzin.HasValue ? 1 : 1);
            if (trans)
            {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
        }
        catch (Exception e)
        {
            if (trans)
            {
                // Rolls back with false before rethrowing, so neither the update nor the delete
                // stays when either fails.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
            }
            throw e;
        }
        return true;
    }

    public static KPTPowEKPLp DataRow2KPTPowEKPLp(DataRow dr)
    {
        // Each column is copied in its own try block, so a missing column or a bad value leaves
        // only that field at its default of null and the rest still load.
        try
        {
            KPTPowEKPLp x = new KPTPowEKPLp();
            // Takes the first character of the column's string form; an empty string throws
            // IndexOutOfRangeException, which is caught, leaving the key null.
            try { x.rodzajGodzin = !dr.IsNull("RodzajGodzin") ? (char?)dr["RodzajGodzin"].ToString()[0]:(char?)null;} catch {}
            try { x.kodGodz0 = dr.IsNull("KodGodz0") ? null : dr["KodGodz0"].ToString();} catch{} 
            try { x.kodGodz1_50 = dr.IsNull("KodGodz1_50") ? null : dr["KodGodz1_50"].ToString();} catch{} 
            try { x.kodGodz1_100 = dr.IsNull("KodGodz1_100") ? null : dr["KodGodz1_100"].ToString();} catch{} 
            try { x.kodGodz1_Noc = dr.IsNull("KodGodz1_Noc") ? null : dr["KodGodz1_Noc"].ToString();} catch{} 
            try { x.kodGodz2 = dr.IsNull("KodGodz2") ? null : dr["KodGodz2"].ToString();} catch{} 
            try { x.kodGodz3 = dr.IsNull("KodGodz3") ? null : dr["KodGodz3"].ToString();} catch{} 
            try { x.kodGodzWolne = dr.IsNull("KodGodzWolne") ? null : dr["KodGodzWolne"].ToString();} catch{} 
            try { x.kodGodzSIN = dr.IsNull("KodGodzSIN") ? null : dr["KodGodzSIN"].ToString();} catch{} 
            try { x.kodGodzSwBranz = dr.IsNull("KodGodzSwBranz") ? null : dr["KodGodzSwBranz"].ToString();} catch{} 
            try { x.kodGodz2ZM = dr.IsNull("KodGodz2ZM") ? null : dr["KodGodz2ZM"].ToString();} catch{} 
            try { x.kodGodz3Zm = dr.IsNull("KodGodz3Zm") ? null : dr["KodGodz3Zm"].ToString();} catch{} 
            try { x.kodGodzSzk1 = dr.IsNull("KodGodzSzk1") ? null : dr["KodGodzSzk1"].ToString();} catch{} 
            try { x.kodGodzSzk2 = dr.IsNull("KodGodzSzk2") ? null : dr["KodGodzSzk2"].ToString();} catch{} 
            try { x.kodGodzSzk3 = dr.IsNull("KodGodzSzk3") ? null : dr["KodGodzSzk3"].ToString();} catch{} 
            try { x.kodGodzSzk4 = dr.IsNull("KodGodzSzk4") ? null : dr["KodGodzSzk4"].ToString();} catch{} 
            try { x.kodGodzNiebezp = dr.IsNull("KodGodzNiebezp") ? null : dr["KodGodzNiebezp"].ToString();} catch{} 
            try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch{} 
            // Round-trips the value through ToString and DateTime.Parse, both of which use the
            // current culture; a string that fails to parse leaves dataCzas null.
            try { x.dataCzas = !dr.IsNull("DataCzas") ? DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null;} catch{} 
            return x;
        }
        catch
        {
            // Reached only if creating the object itself throws, since every field assignment
            // catches its own errors.
            return null;
        }
    }

    public static int SzukajPozWDT(KPTPowEKPLp x, DataTable dt)
    {
        // Scans linearly and returns the index of the first row whose RodzajGodzin text equals the
        // object's key text, or -1 for a null object or no match.
        if (x != null)
        {
            int i = 0;
            while (i < dt.Rows.Count && dt.Rows[i]["RodzajGodzin"].ToString() != x.rodzajGodzin.ToString()) i++;
            if (i != dt.Rows.Count) { return i; }
            return -1;
        }
        else
        { return -1; }
    } 

    public static KPTPowEKPLp SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
        // Returns the first row whose column text equals wartKolumny under exact ordinal string
        // comparison, converted through DataRow2KPTPowEKPLp.
        try
        {
            int i = 0;
            while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
            // No match returns null, the same value as a failure, so callers cannot tell the two
            // cases apart.
            if (i == dt.Rows.Count)
            { return null; }
            return DataRow2KPTPowEKPLp(dt.Rows[i]);
        }
        catch
        {
            // An unknown column name throws inside the loop and ends up here, also as null.
            return null;
        }
    }
    
    /// <summary>
    /// Ignores klucz and returns null every time.
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
        return null;
    }

    /// <summary>
    /// Returns false for every key.
    /// </summary>
    public bool I_SprawdzPoprawnosc(string klucz)
    {
        return false;
    }

    /// <summary>
    /// Returns an empty string for every key.
    /// </summary>
    public string I_PobierzOpis(string klucz)
    {
       return "";
    }

    /// <summary>
    /// Returns an empty string rather than the rodzajGodzin value.
    /// </summary>
    public string I_DajKlucz()
    {
        return "";
    }
    /// <summary>
    /// Setters store the value, then raise PropertyChanged with the property's own name; assigning
    /// the public field directly skips the notification, and rodzajGodzin, oper and dataCzas have
    /// no property at all.
    /// </summary>
    public string KodGodz0
    {
        get { return kodGodz0; }
        set { kodGodz0 = value; OnPropertyChanged("KodGodz0"); }
    }
    public string KodGodz1_50
    {
        get { return kodGodz1_50; }
        set { kodGodz1_50 = value; OnPropertyChanged("KodGodz1_50"); }
    }
    public string KodGodz1_100
    {
        get { return kodGodz1_100; }
        set { kodGodz1_100 = value; OnPropertyChanged("KodGodz1_100"); }
    }
    public string KodGodz1_Noc
    {
        get { return kodGodz1_Noc; }
        set { kodGodz1_Noc = value; OnPropertyChanged("KodGodz1_Noc"); }
    }
    public string KodGodz2
    {
        get { return kodGodz2; }
        set { kodGodz2 = value; OnPropertyChanged("KodGodz2"); }
    }
    public string KodGodz3
    {
        get { return kodGodz3; }
        set { kodGodz3 = value; OnPropertyChanged("KodGodz3"); }
    }
    public string KodGodzWolne
    {
        get { return kodGodzWolne; }
        set { kodGodzWolne = value; OnPropertyChanged("KodGodzWolne"); }
    }
    public string KodGodzSIN
    {
        get { return kodGodzSIN; }
        set { kodGodzSIN = value; OnPropertyChanged("KodGodzSIN"); }
    }
    public string KodGodzSwBranz
    {
        get { return kodGodzSwBranz; }
        set { kodGodzSwBranz = value; OnPropertyChanged("KodGodzSwBranz"); }
    }
    public string KodGodz2ZM
    {
        get { return kodGodz2ZM; }
        set { kodGodz2ZM = value; OnPropertyChanged("KodGodz2ZM"); }
    }
    public string KodGodz3Zm
    {
        get { return kodGodz3Zm; }
        set { kodGodz3Zm = value; OnPropertyChanged("KodGodz3Zm"); }
    }
    public string KodGodzSzk1
    {
        get { return kodGodzSzk1; }
        set { kodGodzSzk1 = value; OnPropertyChanged("KodGodzSzk1"); }
    }
    public string KodGodzSzk2
    {
        get { return kodGodzSzk2; }
        set { kodGodzSzk2 = value; OnPropertyChanged("KodGodzSzk2"); }
    }
    public string KodGodzSzk3
    {
        get { return kodGodzSzk3; }
        set { kodGodzSzk3 = value; OnPropertyChanged("KodGodzSzk3"); }
    }
    public string KodGodzSzk4
    {
        get { return kodGodzSzk4; }
        set { kodGodzSzk4 = value; OnPropertyChanged("KodGodzSzk4"); }
    }
    public string KodGodzNiebezp
    {
        get { return kodGodzNiebezp; }
        set { kodGodzNiebezp = value; OnPropertyChanged("KodGodzNiebezp"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// With no subscribers the event is null and the call does nothing; the handler is read twice,
    /// so it must not be removed on another thread between the check and the call.
    /// </summary>
    void OnPropertyChanged(string propName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propName));
    }

}
}
