/*
 * Maps two tables to objects and back: KPRaportyTytuly holds report titles keyed by SyRaportu and
 * NrRaportu, and KPRaportyTytulyJez holds per-language titles keyed by SyJezyka, SyRaportu and
 * NrRaportu. Each class keeps a static DostepBd and Uprawnienia, and SetBaza and SetUprawnienia
 * must run before any data method, or the first use of baza or upr throws NullReferenceException.
 * Reads fill a DataSet or DataTable, and DataRow2KPRaportyTytuly or DataRow2KPRaportyTytulyJez
 * turn a row into an object. Writes go through PolBezW, which stamps Oper from upr.Login and
 * DataCzas from the server's GetDate(). Every query parameter is passed as a triple of value,
 * DbType and size, where null becomes DBNull.Value with size 1.
 */
#region using
using System;
using System.Linq;
using System.Text;
using System.Data;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
#endregion

namespace Infra.KP.Dziedzinowa
{
/// <summary>
/// Report title keyed by the pair syRaportu and nrRaportu; its IKlasaDziedzinowa key text is
/// "syRaportu nrRaportu".
/// </summary>
[InitDb]
[InitUpr]
public class KPRaportyTytuly : IKlasaDziedzinowa
   {
   #region ========== FINAL TABLES ==========

public string syRaportu;
/// <summary>
/// Always bound as DbType.Int16 with size 2, so the numbers used here are meant to fit a 16-bit
/// integer.
/// </summary>
public int? nrRaportu;
public string tytulRaportu;
public bool? blokada;
/// <summary>
/// DajWszystkoSyRaportuDlaOperatora shows a row to other operators only when Prywatny = 0.
/// </summary>
public bool? prywatny;
/// <summary>
/// Dopisz and Modyfikuj write upr.Login and GetDate() rather than oper and dataCzas, so these two
/// fields matter only after reading a row.
/// </summary>
public string oper;
public DateTime? dataCzas;

   #endregion

   #region ========== INITDB ==========

/// <summary>
/// Shared by every instance of this class, and null until SetBaza is called.
/// </summary>
private static DostepBd baza;
private static Uprawnienia upr;

public static void SetBaza(DostepBd baza1)
   {
   baza = baza1;
   }

public static void SetUprawnienia(Uprawnienia upr1)
   {
   upr = upr1;
   }

   #endregion

   #region ========== CLASS ==========

public KPRaportyTytuly(string syRaportu, int? nrRaportu, string tytulRaportu, bool? blokada, bool? prywatny, string oper, DateTime? dataCzas)
   {
   this.syRaportu = syRaportu;
   this.nrRaportu = nrRaportu;
   this.tytulRaportu = tytulRaportu;
   this.blokada = blokada;
   this.prywatny = prywatny;
   this.oper = oper;
   this.dataCzas = dataCzas;
   }

public KPRaportyTytuly()
   {
   }

   #endregion

   #region ========== DAODAODAODAODAODAODAODAODAODAO ==========

/// <summary>
/// Loads the whole table into the DataSet table "KPRaportyTytuly" and sets its two-column primary
/// key, so Rows.Find works on it. Looking up "SyRaportu" finds the "syRaportu" column because
/// DataColumnCollection falls back to a case-insensitive name match.
/// </summary>
public static DataSet DajWszystko(DataSet ds)
   {
   baza.PolDajDS_DA("select syRaportu, nrRaportu, tytulRaportu, blokada, prywatny, oper, dataCzas from KPRaportyTytuly"
      , "KPRaportyTytuly", ds);
   // ustaw klucz
   ds.Tables["KPRaportyTytuly"].PrimaryKey = new DataColumn[] 
      {
      ds.Tables["KPRaportyTytuly"].Columns["SyRaportu"]
      ,ds.Tables["KPRaportyTytuly"].Columns["NrRaportu"]
      };
   return ds;
   }

/// <summary>
/// Returns the first matching row as an object, or null when the query returns no rows.
/// </summary>
public static KPRaportyTytuly DajObiekt(string syRaportu, int? nrRaportu)
   {
   // Each parameter is value, DbType, size: a string passes its length (for example "AB" gives 2),
   // null passes 1, and the Int16 number passes 2.
   DataTable tab = baza.PolDajDT_DA( @"select syRaportu, nrRaportu, tytulRaportu, blokada, prywatny, oper, dataCzas from KPRaportyTytuly where SyRaportu=@0 AND NrRaportu=@1",
      syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length, nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2
      );
   KPRaportyTytuly x = null;
   if (tab.Rows.Count > 0)
      x = DataRow2KPRaportyTytuly(tab.Rows[0]);
   return x;
   }

/// <summary>
/// Same filter as DajObiekt, but it only counts rows, so no object is built.
/// </summary>
public static bool CzyIstnieje(string syRaportu, int? nrRaportu)
   {
   int n = baza.PolDajInt("select count(*) from KPRaportyTytuly where SyRaportu=@0 AND NrRaportu=@1",
      syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length, nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2
      );
   return n > 0;
   }

/// <summary>
/// Inserts the current field values. Oper comes from upr.Login, which must not be null because its
/// Length is read. The method returns true whenever PolBezW returns.
/// </summary>
public bool Dopisz()
   {
   baza.PolBezW("insert into KPRaportyTytuly(SyRaportu, NrRaportu, TytulRaportu, Blokada, Prywatny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())",
      syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length, nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2, 
         tytulRaportu == null ? (object)DBNull.Value : tytulRaportu, System.Data.DbType.AnsiString, tytulRaportu == null ? 1 : tytulRaportu.Length, blokada == null ? (object)DBNull.Value : blokada, System.Data.DbType.Boolean, blokada == null ? 1 : 1, 
         prywatny == null ? (object)DBNull.Value : prywatny, System.Data.DbType.Boolean, prywatny == null ? 1 : 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
   return true;
   }

public bool Modyfikuj()
   {
   baza.PolBezW(@"update KPRaportyTytuly set SyRaportu=@0, NrRaportu=@1, TytulRaportu=@2, Blokada=@3, Prywatny=@4, Oper=@5, DataCzas=GetDate() where SyRaportu=@6 and NrRaportu=@7",
      syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length, nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2, 
         tytulRaportu == null ? (object)DBNull.Value : tytulRaportu, System.Data.DbType.AnsiString, tytulRaportu == null ? 1 : tytulRaportu.Length, blokada == null ? (object)DBNull.Value : blokada, System.Data.DbType.Boolean, blokada == null ? 1 : 1, 
         prywatny == null ? (object)DBNull.Value : prywatny, System.Data.DbType.Boolean, prywatny == null ? 1 : 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, 
         syRaportu == null ? 1 : syRaportu.Length, nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2);
   return true;
   }

/// <summary>
/// First stamps Oper and DataCzas on the row through Modyfikuj, then deletes it, both inside one
/// transaction when this call opened it.
/// </summary>
public bool Usun()
   {
   baza.OtworzPolaczenie();
   // When trans is false, this method neither commits, rolls back nor closes the connection.
   bool trans = baza.OtworzTransakcje();
   // Records on the object the operator and the local time of deletion. The row itself gets
   // upr.Login and the server's GetDate() through Modyfikuj.
   oper = upr.Login;
   dataCzas = DateTime.Now;
   try
      {
      Modyfikuj();
      baza.PolBezW("delete from KPRaportyTytuly where SyRaportu=@0 and NrRaportu=@1 "
      , syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length
      , nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2
      );
      // Commit comes before closing the connection, so both statements take effect together.
      if (trans)
         {
         baza.ZamknijTransakcje(true);
         baza.ZamknijPolaczenie();
         }
      }
   catch (Exception ex)
      {
      // On any failure both the update and the delete are rolled back, then the exception goes on
      // to the caller.
      if (trans)
         {
         baza.ZamknijTransakcje(false);
         baza.ZamknijPolaczenie();
         }
      throw ex;
      }
   return true;
   }

/// <summary>
/// Each column is read in its own try, so a missing column or an unparsable value leaves only that
/// field null while the others are still filled. The outer catch returns null.
/// </summary>
public static KPRaportyTytuly DataRow2KPRaportyTytuly(DataRow dr)
   {
   try
      {
      KPRaportyTytuly x = new KPRaportyTytuly();
      try
         {
         x.syRaportu = dr.IsNull("SyRaportu") ? null : dr["SyRaportu"].ToString();
         }
      catch
         {
         }
      try
         {
         // Goes through text: a smallint 5 becomes "5" and then 5.
         x.nrRaportu = dr.IsNull("NrRaportu") ? (int?)null : int.Parse(dr["NrRaportu"].ToString());
         }
      catch
         {
         }
      try
         {
         x.tytulRaportu = dr.IsNull("TytulRaportu") ? null : dr["TytulRaportu"].ToString();
         }
      catch
         {
         }
      try
         {
         // A bit column becomes "True" or "False", which bool.Parse accepts.
         x.blokada = dr.IsNull("Blokada") ? (bool?)null : bool.Parse(dr["Blokada"].ToString());
         }
      catch
         {
         }
      try
         {
         x.prywatny = dr.IsNull("Prywatny") ? (bool?)null : bool.Parse(dr["Prywatny"].ToString());
         }
      catch
         {
         }
      try
         {
         x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
         }
      catch
         {
         }
      try
         {
         // The round trip through DateTime.ToString() uses the current culture and the general
         // format, which has no fractional seconds, so milliseconds are lost.
         x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
         }
      catch
         {
         }
      return x;
      }
   catch
      {
      return null;
      }
   }

/// <summary>
/// Linear search that compares the key as text and returns the row index, or -1 when x is null or
/// no row matches. A null nrRaportu gives "", which equals the text of a DBNull cell.
/// </summary>
public static int SzukajPozWDT(KPRaportyTytuly x, DataTable dt)
   {
   if (x == null)
      return -1;
   int i;
   for (i = 0; i < dt.Rows.Count
      && (dt.Rows[i]["SyRaportu"].ToString() != x.syRaportu.ToString()
      || dt.Rows[i]["NrRaportu"].ToString() != x.nrRaportu.ToString())
      ; i++)
      ;
   if (i != dt.Rows.Count)
      return i;
   return -1;
   }

/// <summary>
/// Returns the first row whose nazwaKolumny cell text equals wartKolumny, converted to an object.
/// It returns null when no row matches or when anything throws, such as an unknown column name.
/// </summary>
public static KPRaportyTytuly SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
   {
   try
      {
      int i;
      for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++)
         ;
      if (i == dt.Rows.Count)
         return null;
      return DataRow2KPRaportyTytuly(dt.Rows[i]);
      }
   catch 
      {
      return null;
      }
   }
   #endregion

   #region ========== INNE ==========

/// <summary>
/// Numbering restarts for each SyRaportu: with rows "A"/1 and "A"/2 the result is 3, and for a code
/// with no rows COALESCE turns the NULL maximum into 0, giving 1. syRaportu must not be null
/// because its Length is read.
/// </summary>
public static int DajNastepnyNrRaportu(string syRaportu)
   {
   // Metoda resetuje kolejny numer raportu przy kazdym jego SyRaportu
   string cb = @"SELECT	COALESCE( MAX(NrRaportu), 0) + 1
FROM	KPRaportyTytuly
WHERE	SyRaportu = @0";
   return baza.PolDajInt (cb, syRaportu, System.Data.DbType.AnsiString, syRaportu.Length);
   }

public static void DajWszystkoSyRaportuDlaOperatora(string syRaportu, string oper, DataSet ds)
   {
   string cb =
@"SELECT	*
FROM	KPRaportyTytuly
WHERE	(@0 IS NULL
		OR  SyRaportu = @0)
    AND (Prywatny = 0
        OR  Oper = @1)
ORDER BY	SyRaportu, NrRaportu";
   baza.PolDajDS_DA( cb, "KPRaportyTytuly", ds, 
      syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length,
      oper, System.Data.DbType.AnsiString, oper.Length);
   }

/// <summary>
/// Returns the title of the matching row, or null when there is none.
/// </summary>
public static string DajTytulRaportu(string syRaportu, int nrRaportu)
   {
   string cb =
@"SELECT	TytulRaportu
FROM	KPRaportyTytuly
WHERE	SyRaportu = @0
	AND	NrRaportu = @1";
   string nazwaRaportu = null;
   using (IDataReader idr = baza.PolDajDataReader (cb, syRaportu, DbType.AnsiString, syRaportu.Length, nrRaportu, DbType.Int16, 2))
      {
      if (idr.Read ())
         nazwaRaportu = idr.GetString (0);
      }
   return nazwaRaportu;
   }

   #endregion

   #region ========== IKlasaDziedzinowa Members ==========

/// <summary>Pobierz obiekt pasujacy do klucza
/// <param name="klucz">Tekst klucza</param>
/// </summary>
/// <returns>Obiekt klasy IKlasaDziedzinowa, jesli taki istnieje</returns>
public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
   {
   try
      {
      // Split() with no arguments breaks on each whitespace character: "A 3" gives ["A","3"], but
      // "A  3" gives ["A","","3"], so int.Parse("") throws and the method returns null.
      string[] skl = klucz.Split();
      return KPRaportyTytuly.DajObiekt(skl[0], int.Parse(skl[1]));
      }
   catch { return null; }
   }

/// <summary>Sprawdz, czy istnieje jakies pasujace poprawne wyrazenie
/// <param name="klucz">Tekst klucza</param>
/// </summary>
/// <returns>Czy istnieje</returns>
public bool I_SprawdzPoprawnosc(string klucz)
   {
   try
      {
      string[] skl = klucz.Split();
      // Reads the key the same way as I_PobierzObiekt; a malformed or null key gives false.
      return KPRaportyTytuly.CzyIstnieje(skl[0], int.Parse(skl[1]));
      }
   catch { return false; }
   }

/// <summary>Pobierz opis odpowiadajacy podanemu kluczowi
/// <param name="klucz">Tekst klucza</param>
/// </summary>
/// <returns>Opis obiektu</returns>
public string I_PobierzOpis(string klucz)
   {
   try
      {
      string[] skl = klucz.Split();
      // When no row exists, DajObiekt returns null, and reading tytulRaportu throws into the
      // catch, so the result is "".
      return KPRaportyTytuly.DajObiekt(skl[0], int.Parse(skl[1])).tytulRaportu;
      }
   catch { return ""; }
   }

/// <summary>Pobierz klucz unikalny odpowiadajacy temu obiektowi
/// <returns>Klucz unikalny</returns>
/// </summary>
public string I_DajKlucz()
   {
   // The key is "syRaportu nrRaportu", the same form that I_PobierzObiekt splits and reads back.
   return syRaportu + " " + nrRaportu.ToString();
   }

   #endregion
   }

/// <summary>
/// Translated report title, keyed by language code plus the report key of KPRaportyTytuly; its data
/// methods follow the same patterns with one more key column.
/// </summary>
[InitDb]
[InitUpr]
public class KPRaportyTytulyJez : IKlasaDziedzinowa
   {
   #region ========== FINAL TABLES ==========

/// <summary>
/// First key column in every where clause and in the DataSet primary key.
/// </summary>
public string syJezyka;
public string syRaportu;
public int? nrRaportu;
public string tytulRaportu;
public string oper;
public DateTime? dataCzas;

   #endregion

   #region ========== INITDB ==========

private static DostepBd baza;
private static Uprawnienia upr;

public static void SetBaza(DostepBd baza1)
   {
   baza = baza1;
   }

public static void SetUprawnienia(Uprawnienia upr1)
   {
   upr = upr1;
   }

   #endregion

   #region ========== CLASS ==========

public KPRaportyTytulyJez(string syJezyka, string syRaportu, int? nrRaportu, string tytulRaportu, string oper, DateTime? dataCzas)
   {
   this.syJezyka = syJezyka;
   this.syRaportu = syRaportu;
   this.nrRaportu = nrRaportu;
   this.tytulRaportu = tytulRaportu;
   this.oper = oper;
   this.dataCzas = dataCzas;
   }

public KPRaportyTytulyJez()
   {
   }

   #endregion

   #region ========== DAODAODAODAODAODAODAODAODAODAO ==========

/// <summary>
/// Same as the base class, but the primary key here has three columns.
/// </summary>
public static DataSet DajWszystko(DataSet ds)
   {
   baza.PolDajDS_DA("select syJezyka, syRaportu, nrRaportu, tytulRaportu, oper, dataCzas from KPRaportyTytulyJez"
      , "KPRaportyTytulyJez", ds);
   // ustaw klucz
   ds.Tables["KPRaportyTytulyJez"].PrimaryKey = new DataColumn[] 
      {
      ds.Tables["KPRaportyTytulyJez"].Columns["SyJezyka"]
      ,ds.Tables["KPRaportyTytulyJez"].Columns["SyRaportu"]
      ,ds.Tables["KPRaportyTytulyJez"].Columns["NrRaportu"]
      };
   return ds;
   }

/// <summary>
/// Filters on all three key columns and returns the first row, or null.
/// </summary>
public static KPRaportyTytulyJez DajObiekt(string syJezyka, string syRaportu, int? nrRaportu)
   {
   DataTable tab = baza.PolDajDT_DA( @"select syJezyka, syRaportu, nrRaportu, tytulRaportu, oper, dataCzas from KPRaportyTytulyJez where SyJezyka=@0 AND SyRaportu=@1 AND NrRaportu=@2",
      syJezyka == null ? (object)DBNull.Value : syJezyka, System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length, nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2
      );
   KPRaportyTytulyJez x = null;
   if (tab.Rows.Count > 0)
      x = DataRow2KPRaportyTytulyJez(tab.Rows[0]);
   return x;
   }

/// <summary>
/// Counts the rows that match all three key columns.
/// </summary>
public static bool CzyIstnieje(string syJezyka, string syRaportu, int? nrRaportu)
   {
   int n = baza.PolDajInt("select count(*) from KPRaportyTytulyJez where SyJezyka=@0 AND SyRaportu=@1 AND NrRaportu=@2",
      syJezyka == null ? (object)DBNull.Value : syJezyka, System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length, nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2
      );
   return n > 0;
   }

/// <summary>
/// Inserts with Oper from upr.Login and DataCzas from GetDate(), ignoring oper and dataCzas.
/// </summary>
public bool Dopisz()
   {
   baza.PolBezW("insert into KPRaportyTytulyJez(SyJezyka, SyRaportu, NrRaportu, TytulRaportu, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
      syJezyka == null ? (object)DBNull.Value : syJezyka, System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length, nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2, tytulRaportu == null ? (object)DBNull.Value : tytulRaportu, System.Data.DbType.AnsiString, tytulRaportu == null ? 1 : tytulRaportu.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
   return true;
   }

public bool Modyfikuj()
   {
   baza.PolBezW(@"update KPRaportyTytulyJez set SyJezyka=@0, SyRaportu=@1, NrRaportu=@2, TytulRaportu=@3, Oper=@4, DataCzas=GetDate() where SyJezyka=@5 and SyRaportu=@6 and NrRaportu=@7",
      syJezyka == null ? (object)DBNull.Value : syJezyka, System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length, nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2, tytulRaportu == null ? (object)DBNull.Value : tytulRaportu, System.Data.DbType.AnsiString, tytulRaportu == null ? 1 : tytulRaportu.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, syJezyka == null ? (object)DBNull.Value : syJezyka, 
         System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length, nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2);
   return true;
   }

/// <summary>
/// Update-then-delete inside a transaction, committed or rolled back only when this call opened it.
/// </summary>
public bool Usun()
   {
   baza.OtworzPolaczenie();
   bool trans = baza.OtworzTransakcje();
   oper = upr.Login;
   dataCzas = DateTime.Now;
   try
      {
      Modyfikuj();
      baza.PolBezW("delete from KPRaportyTytulyJez where SyJezyka=@0 and SyRaportu=@1 and NrRaportu=@2 "
      , syJezyka == null ? (object)DBNull.Value : syJezyka, System.Data.DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length
      , syRaportu == null ? (object)DBNull.Value : syRaportu, System.Data.DbType.AnsiString, syRaportu == null ? 1 : syRaportu.Length
      , nrRaportu == null ? (object)DBNull.Value : nrRaportu, System.Data.DbType.Int16, nrRaportu == null ? 1 : 2
      );
      if (trans)
         {
         baza.ZamknijTransakcje(true);
         baza.ZamknijPolaczenie();
         }
      }
   catch (Exception ex)
      {
      if (trans)
         {
         baza.ZamknijTransakcje(false);
         baza.ZamknijPolaczenie();
         }
      throw ex;
      }
   return true;
   }

/// <summary>
/// Per-field try blocks: a bad column leaves that field null, and the object is still returned.
/// </summary>
public static KPRaportyTytulyJez DataRow2KPRaportyTytulyJez(DataRow dr)
   {
   try
      {
      KPRaportyTytulyJez x = new KPRaportyTytulyJez();
      try
         {
         x.syJezyka = dr.IsNull("SyJezyka") ? null : dr["SyJezyka"].ToString();
         }
      catch
         {
         }
      try
         {
         x.syRaportu = dr.IsNull("SyRaportu") ? null : dr["SyRaportu"].ToString();
         }
      catch
         {
         }
      try
         {
         x.nrRaportu = dr.IsNull("NrRaportu") ? (int?)null : int.Parse(dr["NrRaportu"].ToString());
         }
      catch
         {
         }
      try
         {
         x.tytulRaportu = dr.IsNull("TytulRaportu") ? null : dr["TytulRaportu"].ToString();
         }
      catch
         {
         }
      try
         {
         x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
         }
      catch
         {
         }
      try
         {
         x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
         }
      catch
         {
         }
      return x;
      }
   catch
      {
      return null;
      }
   }

/// <summary>
/// Matches on all three key values as text, returning the index or -1.
/// </summary>
public static int SzukajPozWDT(KPRaportyTytulyJez x, DataTable dt)
   {
   if (x == null)
      return -1;
   int i;
   for (i = 0; i < dt.Rows.Count
      && (dt.Rows[i]["SyJezyka"].ToString() != x.syJezyka.ToString()
      || dt.Rows[i]["SyRaportu"].ToString() != x.syRaportu.ToString()
      || dt.Rows[i]["NrRaportu"].ToString() != x.nrRaportu.ToString())
      ; i++)
      ;
   if (i != dt.Rows.Count)
      return i;
   return -1;
   }

/// <summary>
/// Text match on any column, returning null when there is no match or on any exception.
/// </summary>
public static KPRaportyTytulyJez SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
   {
   try
      {
      int i;
      for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++)
         ;
      if (i == dt.Rows.Count)
         return null;
      return DataRow2KPRaportyTytulyJez(dt.Rows[i]);
      }
   catch 
      {
      return null;
      }
   }
   #endregion

   #region ========== IKlasaDziedzinowa Members ==========

/// <summary>Pobierz obiekt pasujacy do klucza
/// <param name="klucz">Tekst klucza</param>
/// </summary>
/// <returns>Obiekt klasy IKlasaDziedzinowa, jesli taki istnieje</returns>
public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
   {
   // These interface members return fixed values (null, false, "" and ""), so lookups through
   // IKlasaDziedzinowa never find these objects.
   return null;
   }

/// <summary>Sprawdz, czy istnieje jakies pasujace poprawne wyrazenie
/// <param name="klucz">Tekst klucza</param>
/// </summary>
/// <returns>Czy istnieje</returns>
public bool I_SprawdzPoprawnosc(string klucz)
   {
   return false;
   }

/// <summary>Pobierz opis odpowiadajacy podanemu kluczowi
/// <param name="klucz">Tekst klucza</param>
/// </summary>
/// <returns>Opis obiektu</returns>
public string I_PobierzOpis(string klucz)
   {
   return "";
   }

/// <summary>Pobierz klucz unikalny odpowiadajacy temu obiektowi
/// <returns>Klucz unikalny</returns>
/// </summary>
public string I_DajKlucz()
   {
   return "";
   }

   #endregion

   #region ========== INNE ==========

public static void DajWszystkoDlaJezyka(string pSyJezyka, DataSet ds)
   {
   string cb = 
@"SELECT	@0 as SyJezyka, KPRaportyTytulyJez.TytulRaportu,
            KPRaportyTytuly.SyRaportu, KPRaportyTytuly.NrRaportu,
            KPRaportyTytuly.TytulRaportu as PLTytulRaportu 
FROM	KPRaportyTytuly 
        left outer join KPRaportyTytulyJez
            on  KPRaportyTytulyJez.SyJezyka=@0 and 
                KPRaportyTytuly.SyRaportu=KPRaportyTytulyJez.SyRaportu and
                KPRaportyTytuly.NrRaportu=KPRaportyTytulyJez.NrRaportu";
   // The result goes into the table "KPRaportyTytulyJez" of ds. pSyJezyka must not be null because
   // its Length is read.
   baza.PolDajDS_DA( cb, "KPRaportyTytulyJez", ds, 
      pSyJezyka, System.Data.DbType.AnsiString, pSyJezyka.Length);
   }

   #endregion
   }
}
