/*
 * Maps rows of the AMPolisaNaMce table to objects and back, running SQL through the shared static
 * baza and stamping changes with the login held in the static upr. Both must be set through
 * SetBaza and SetUprawnienia before any database method is called. Numer, Rok, Miesiac and Skladka
 * together form the key that every lookup, update and delete matches on. DataRow2AMPolisaNaMce is
 * the one path from a row to an object, used by DajObiekt and the DataTable search helpers.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
using System;
using System.Data;
using Infra.Zentenor;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Dzienniki;
using Infra.Formy;
using Infra.Wspóldzielone;
using Infralib.Obsluga;
using XOkresy;
using Infra.Narzedzia;
using Infra.Narzedzia.TłumaczenieParametrów;
using Infra.Standardy;

namespace Infra.Zentenor {
[InitDb]
[InitUpr]
public class AMPolisaNaMce : IKlasaDziedzinowa 
{
    /// <summary>
    /// Together with rok, miesiac and skladka this field is the key; oper and dataCzas are not used
    /// to find rows.
    /// </summary>
    public string numer;
    public int? rok;
    public int? miesiac;
    public decimal? skladka;
    public string oper;
    public DateTime? dataCzas;
    /// <summary>
    /// Static, so every instance and every static method shares one connection object and one login
    /// source.
    /// </summary>
    static DostepBd baza = null;
    static Uprawnienia upr = null;
    public static void SetBaza( DostepBd baza1 ) { baza = baza1; }
    public static void SetUprawnienia( Uprawnienia upr1 ) { upr = upr1; }
    public AMPolisaNaMce( string numer, int? rok, int? miesiac, decimal? skladka, string oper, DateTime? dataCzas )
    {
        this.numer = numer; this.rok = rok; this.miesiac = miesiac; this.skladka = skladka; this.oper = oper; this.dataCzas = dataCzas;
    }
    public AMPolisaNaMce(  ){ }
    public static DataSet DajWszystko( DataSet ds ) {
        // Fills the AMPolisaNaMce table inside the caller's DataSet, so the same DataSet comes
        // back to the caller.
        baza.PolDajDS_DA( "select numer, rok, miesiac, skladka, oper, dataCzas from AMPolisaNaMce", "AMPolisaNaMce", ds );
        // Column lookup in a DataColumnCollection ignores case, so "Numer" finds the "numer"
        // column of the select.
        ds.Tables["AMPolisaNaMce"].PrimaryKey =  new DataColumn[] { ds.Tables["AMPolisaNaMce"].Columns["Numer"],ds.Tables["AMPolisaNaMce"].Columns["Rok"],ds.Tables["AMPolisaNaMce"].Columns["Miesiac"],ds.Tables["AMPolisaNaMce"].Columns["Skladka"] };
        return ds;
    }
    public static AMPolisaNaMce DajObiekt( string numer, int? rok, int? miesiac, decimal? skladka ) {
        // Each parameter is a value, DbType and size triple: null becomes DBNull with size 1, ints
        // use size 4, strings their length, and skladka is wrapped with 10 and 2 and size 5.
        DataTable dt = baza.PolDajDT_DA( "select numer, rok, miesiac, skladka, oper, dataCzas from AMPolisaNaMce where Numer=@0 AND Rok=@1 AND Miesiac=@2 AND Skladka=@3", numer == null ? DBNull.Value : (object)numer, DbType.AnsiString, numer==null?1:numer.Length, rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok==null?1:4, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int32, miesiac==null?1:4, new Paczka( skladka == null ? DBNull.Value : (object)skladka, 10, 2 ), DbType.Decimal, 5 );
        AMPolisaNaMce x = null;
        // Returns null when no row matches; with several matches only the first row is used.
        if( dt.Rows.Count > 0 ) x = DataRow2AMPolisaNaMce( dt.Rows[0] );
        return x;
    }
    public static bool CzyIstnieje( string numer, int? rok, int? miesiac, decimal? skladka ) {
        return baza.PolDajInt( "select count(*) from AMPolisaNaMce where Numer=@0 AND Rok=@1 AND Miesiac=@2 AND Skladka=@3", numer == null ? DBNull.Value : (object)numer, DbType.AnsiString, numer==null?1:numer.Length, rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok==null?1:4, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int32, miesiac==null?1:4, new Paczka( skladka == null ? DBNull.Value : (object)skladka, 10, 2 ), DbType.Decimal, 5 ) > 0;
    }
    public bool Dopisz( ) {
        // Oper comes from upr.Login and DataCzas from the server's GetDate(), not from the oper
        // and dataCzas fields.
        baza.PolBezW( "insert into AMPolisaNaMce(Numer, Rok, Miesiac, Skladka, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", numer == null ? DBNull.Value : (object)numer, DbType.AnsiString, numer==null?1:numer.Length, rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok==null?1:4, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int32, miesiac==null?1:4, new Paczka( skladka == null ? DBNull.Value : (object)skladka, 10, 2 ), DbType.Decimal, 5,upr.Login, DbType.AnsiString,upr.Login.Length );
        return true;
    }
    public bool Modyfikuj( ) {
        // The set values equal the where values, so a row keeps its key and only Oper and DataCzas
        // change; the key cannot be edited here.
        baza.PolBezW( "update AMPolisaNaMce set Numer=@0, Rok=@1, Miesiac=@2, Skladka=@3, Oper=@4, DataCzas=GetDate() where Numer=@5 and Rok=@6 and Miesiac=@7 and Skladka=@8", numer == null ? DBNull.Value : (object)numer, DbType.AnsiString, numer==null?1:numer.Length, rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok==null?1:4, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int32, miesiac==null?1:4, new Paczka( skladka == null ? DBNull.Value : (object)skladka, 10, 2 ), DbType.Decimal, 5,upr.Login, DbType.AnsiString,upr.Login.Length , numer == null ? DBNull.Value : (object)numer, DbType.AnsiString, numer==null?1:numer.Length, rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok==null?1:4, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int32, miesiac==null?1:4, new Paczka( skladka == null ? DBNull.Value : (object)skladka, 10, 2 ), DbType.Decimal, 5 );
        return true;
    }
    public bool Usun( ) {
        baza.OtworzPolaczenie();
        // modeT records whether this call opened the transaction; only then does this method close
        // it and the connection.
        bool modeT = baza.OtworzTransakcje();
        oper = upr.Login;
        dataCzas = DateTime.Now;
        try {
            // Stamps Oper and DataCzas on the row before it is deleted, within the same
            // transaction when one was opened.
            Modyfikuj();
            baza.PolBezW( "delete from AMPolisaNaMce where Numer=@0 and Rok=@1 and Miesiac=@2 and Skladka=@3 ", numer == null ? DBNull.Value : (object)numer, DbType.AnsiString, numer==null?1:numer.Length, rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok==null?1:4, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int32, miesiac==null?1:4, new Paczka( skladka == null ? DBNull.Value : (object)skladka, 10, 2 ), DbType.Decimal, 5 );
            if( modeT ) {
                baza.ZamknijTransakcje( true );
                baza.ZamknijPolaczenie();
            }
        }
        catch( Exception exc ) {
            if( modeT ) {
                baza.ZamknijTransakcje( false );
                baza.ZamknijPolaczenie();
            }
            // The exception is passed on after the transaction is closed with false.
            throw exc;
        }
        return true;
    }
    /// <summary>
    /// Each column is read in its own try, so one bad value leaves just that field null; for
    /// example a Rok of "abc" gives rok null while the other fields still fill.
    /// </summary>
    public static AMPolisaNaMce DataRow2AMPolisaNaMce( DataRow dr ) {
        try {
            AMPolisaNaMce x = new AMPolisaNaMce();
            try {
                x.numer = dr.IsNull( "Numer" ) ? (string) null : dr["Numer"].ToString();
            }
            catch { }
            try {
                x.rok = dr.IsNull( "Rok" ) ? (int?) null : int.Parse( dr["Rok"].ToString() );
            }
            catch { }
            try {
                x.miesiac = dr.IsNull( "Miesiac" ) ? (int?) null : int.Parse( dr["Miesiac"].ToString() );
            }
            catch { }
            try {
                x.skladka = dr.IsNull( "Skladka" ) ? (decimal?) null : decimal.Parse( dr["Skladka"].ToString() );
            }
            catch { }
            try {
                x.oper = dr.IsNull( "Oper" ) ? (string) null : dr["Oper"].ToString();
            }
            catch { }
            try {
                x.dataCzas = dr.IsNull( "DataCzas" ) ? (DateTime?) null : DateTime.Parse( dr["DataCzas"].ToString() );
            }
            catch { }
            return x;
        }
        catch {   }
        return null;
    }
    /// <summary>
    /// Compares by string form, so a row matches when "Numer", "Rok", "Miesiac" and "Skladka" all
    /// print the same as x's fields; returns the first matching index, or -1 for null x or no
    /// match.
    /// </summary>
    public static int SzukajPozWDT( AMPolisaNaMce x, DataTable dt ) {
        if( x != null ) {
            int pos = 0;
            while( pos < dt.Rows.Count && (dt.Rows[pos]["Numer"].ToString()!=x.numer.ToString() || dt.Rows[pos]["Rok"].ToString()!=x.rok.ToString() || dt.Rows[pos]["Miesiac"].ToString()!=x.miesiac.ToString() || dt.Rows[pos]["Skladka"].ToString()!=x.skladka.ToString()) ) pos++;
            if( pos != dt.Rows.Count ) return pos;
            return -1;
        }
        return -1;
    }
    /// <summary>
    /// Returns the first row whose named column prints as wartKolumny, converted to an object; a
    /// missing column throws inside the try and gives null.
    /// </summary>
    public static AMPolisaNaMce SzukajPozWDTPoKolumnie( string nazwaKolumny, string wartKolumny, DataTable dt ) {
        try {
            int pos = 0;
            while( pos < dt.Rows.Count && dt.Rows[pos][nazwaKolumny].ToString()!=wartKolumny ) ++pos;
            if( pos == dt.Rows.Count ) return null;
            else {
                return DataRow2AMPolisaNaMce( dt.Rows[pos] );
            }
        }
        catch { return null; }
    }
    /// <summary>
    /// The interface members below return fixed values: null, false and empty strings.
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt( string klucz ) {
        return null; 
    }
    public bool I_SprawdzPoprawnosc( string klucz ) {
        return false; 
    }
    public string I_PobierzOpis( string klucz ) {
        return "";
    }
    public string I_DajKlucz() {
        return "";
    }

}
}
#pragma warning restore 109, 114, 219, 429, 168, 162
