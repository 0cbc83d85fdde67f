/*
 * Maps rows of the MDTKorespondencja table to and from this class. Each row is a correspondence
 * entry keyed by a decision number plus a sequence number. All work goes through a static database
 * handle and a static permissions object, and both must be set with SetBaza and SetUprawnienia
 * before any call. Readers fill a DataSet or DataTable, and rows are turned into objects by
 * DataRow2MDTKorespondencja. The instance writers insert, update or delete using the current field
 * values and stamp the login and server time. DajNrKol, DajPodmioty and DajPodsumowanie give the
 * next sequence number, the distinct parties and a count text for one decision.
 */
using System;
using System.Data;

using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Mandaty
{
   [InitDb]
   [InitUpr]
   public class MDTKorespondencja : IKlasaDziedzinowa
   {
      //Pole trzymające bazę danych
      private static DostepBd baza;
      /// <summary>
      /// Supplies Login, which Dopisz, Modyfikuj and Usun write into Oper, so those calls throw if
      /// it was never set.
      /// </summary>
      private static Uprawnienia upr;

      public static void SetBaza(DostepBd baza1)
      {
         baza = baza1;
      }

      public static void SetUprawnienia(Uprawnienia upr1)
      {
         upr = upr1;
      }

      /// <summary>
      /// Defaults are non-null placeholders (empty string, zero, DateTime.MinValue, char.MinValue),
      /// while null stands for database NULL and is sent as DBNull by the writers.
      /// </summary>
      public string nrDec = "";
      public int? nrKol = 0;
      public string podmiot = "";
      public DateTime? data = DateTime.MinValue;
      public char? kierunek = char.MinValue;
      public string temat = "";
      public string tekst = "";
      public DateTime? dataCzas = DateTime.MinValue;
      public string oper = "";

      public MDTKorespondencja(string nrDec, int? nrKol, string podmiot, DateTime? data, char? kierunek, string temat, string tekst, DateTime? dataCzas, string oper)
      {
         this.nrDec = nrDec;
         this.nrKol = nrKol;
         this.podmiot = podmiot;
         this.data = data;
         this.kierunek = kierunek;
         this.temat = temat;
         this.tekst = tekst;
         this.dataCzas = dataCzas;
         this.oper = oper;
      }

      public MDTKorespondencja()
      {
      }

      // Pobranie wszystkich obiektów
      public static DataSet DajWszystko(DataSet ds)
      {
         // Loads every row, unfiltered, into a table named MDTKorespondencja. The composite key
         // set afterwards lets callers use Rows.Find with an (NrDec, NrKol) pair.
         baza.PolDajDS_DA("select nrDec, nrKol, podmiot, data, kierunek, temat, tekst, dataCzas, oper " +
            "from MDTKorespondencja", "MDTKorespondencja", ds);
         ds.Tables["MDTKorespondencja"].PrimaryKey = new DataColumn[] {ds.Tables["MDTKorespondencja"].Columns["NrDec"],
                                                                       ds.Tables["MDTKorespondencja"].Columns["NrKol"]};
         return ds;
      }

      // Pobiera obiekt o podanym kluczu
      public static MDTKorespondencja DajObiekt(string nrDec, int? nrKol)
      {
         // Odczytanie danych z bazy
         DataTable dt = baza.PolDajDT_DA("select nrDec, nrKol, podmiot, data, kierunek, temat, tekst, dataCzas, oper " +
                 "from MDTKorespondencja where NrDec=@0 AND NrKol=@1", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, (nrKol == null) ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4);
         // Stays null when no row has this key, so callers must check the result.
         MDTKorespondencja mdtKor = null;

         // Jeżeli istnieje taki rekord
         if (dt.Rows.Count > 0)
            mdtKor = DataRow2MDTKorespondencja(dt.Rows[0]);

         //Zwrócenie gotowego obiektu
         return mdtKor;
      }

      // Sprawdzanie czy dany rekord istnieje w bazie danych
        public static bool CzyIstnieje(string nrDec, int? nrKol)
      {
         // Each parameter is passed as a value, DbType and size triple, and a null key part goes
         // as DBNull with size 1. Under standard SQL null comparison, such a key never matches, so
         // the result is false.
         return (int)baza.PolDajInt("select count(*) from MDTKorespondencja where NrDec=@0 AND NrKol=@1", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, (nrKol == null) ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4) > 0;
      }

      // Dodaje rekord do bazy danych na podstawie bierzącego obiektu
      public bool Dopisz()
      {
         // DataCzas comes from the server's GetDate() and Oper from the logged-in user, so the
         // object's dataCzas and oper are not sent. kierunek goes as a one-character fixed-length
         // value.
         baza.PolBezW("insert into MDTKorespondencja(NrDec, NrKol, Podmiot, Data, Kierunek, Temat, Tekst, DataCzas, Oper) values " +
            "(@0, @1, @2, @3, @4, @5, @6, GetDate(), @7)", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, (nrKol == null) ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4, podmiot == null ? DBNull.Value : (object)podmiot, DbType.AnsiString, podmiot == null ? 1 : podmiot.Length, (data == null) ? (object)DBNull.Value : data, DbType.DateTime, data == null ? 1 : 4, (kierunek == null) ? (object)DBNull.Value : kierunek, DbType.StringFixedLength, kierunek == null ? 1 : 1, temat == null ? DBNull.Value : (object)temat, DbType.AnsiString, temat == null ? 1 : temat.Length, tekst == null ? DBNull.Value : (object)tekst, DbType.AnsiString, tekst == null ? 1 : tekst.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
         // Always true; the value does not report whether a row was inserted.
         return true;
      }

      // Modyfikuje rekord w bazie danych na podstawie bierzącego obiektu
      public bool Modyfikuj()
      {
         // The WHERE clause uses the same nrDec and nrKol that are being set, so the key cannot be
         // changed here, and an object whose key has no row updates nothing.
         baza.PolBezW("update MDTKorespondencja set NrDec=@0, NrKol=@1, Podmiot=@2, Data=@3, Kierunek=@4, Temat=@5, Tekst=@6, DataCzas=GetDate(), Oper=@7 " +
            "where NrDec=@8 and NrKol=@9", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, (nrKol == null) ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4, podmiot == null ? DBNull.Value : (object)podmiot, DbType.AnsiString, podmiot == null ? 1 : podmiot.Length, (data == null) ? (object)DBNull.Value : data, DbType.DateTime, data == null ? 1 : 4, (kierunek == null) ? (object)DBNull.Value : kierunek, DbType.StringFixedLength, kierunek == null ? 1 : 1, temat == null ? DBNull.Value : (object)temat, DbType.AnsiString, temat == null ? 1 : temat.Length, tekst == null ? DBNull.Value : (object)tekst, DbType.AnsiString, tekst == null ? 1 : tekst.Length, upr.Login, DbType.AnsiString, upr.Login.Length, nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, (nrKol == null) ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4);
         return true;
      }

      // Usuwa rekord w bazie danych na podstawie bierzącego obiektu
      public bool Usun()
      {
         baza.OtworzPolaczenie();
         // Only when OtworzTransakcje returns true does this method commit or roll back and close
         // the connection. Otherwise both are left for the caller.
         bool PrzerwaEwid = baza.OtworzTransakcje();

         // The stored DataCzas comes from GetDate() in Modyfikuj, so DateTime.Now changes only the
         // object. The row is rewritten with the current login just before it is deleted, inside
         // the same transaction.
         oper = upr.Login;
         dataCzas = DateTime.Now;

         try
         {
            Modyfikuj();

            baza.PolBezW("delete from MDTKorespondencja where NrDec=@0 and NrKol=@1 ", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, (nrKol == null) ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4);

            if (PrzerwaEwid)
            {
               baza.ZamknijTransakcje(true);
               baza.ZamknijPolaczenie();
            }
         }
         catch (Exception ex)
         {
            // On failure the transaction opened here is rolled back and the exception is rethrown.
            if (PrzerwaEwid)
            {
               baza.ZamknijTransakcje(false);
               baza.ZamknijPolaczenie();
            }
            throw ex;
         }
         return true;
      }

      // Zamiana wiersza tablicy DataRow na obiekt MDTKorespondencja
      public static MDTKorespondencja DataRow2MDTKorespondencja(DataRow dr)
      {
         // Each field is read in its own try block, so a missing column or an unparsable value
         // leaves that one field at its default, and DBNull becomes null. Example: Kierunek "P"
         // with Data NULL gives kierunek 'P' and data null, while an empty Kierunek throws on [0]
         // and leaves char.MinValue.
         try
         {
            MDTKorespondencja x = new MDTKorespondencja();

            try { x.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString(); }
            catch { }
            try { x.nrKol = dr.IsNull("NrKol") ? (int?)null : Int32.Parse(dr["NrKol"].ToString()); }
            catch { }
            try { x.podmiot = dr.IsNull("Podmiot") ? null : dr["Podmiot"].ToString(); }
            catch { }
            try { x.data = dr.IsNull("Data") ? (DateTime?)null : DateTime.Parse(dr["Data"].ToString()); }
            catch { }
            try { x.kierunek = dr.IsNull("Kierunek") ? (char?)null : dr["Kierunek"].ToString()[0]; }
            catch { }
            try { x.temat = dr.IsNull("Temat") ? null : dr["Temat"].ToString(); }
            catch { }
            try { x.tekst = dr.IsNull("Tekst") ? null : dr["Tekst"].ToString(); }
            catch { }
            try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
            catch { }
            try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
            catch { }
            return x;
         }
         catch { return null; }
      }

      // Znajdowanie obiektu w dostarczonej tablicy na podstawie klucza obiektu w postaci nrDec i nrKol
      public static int SzukajPozWDT(MDTKorespondencja x, DataTable dt)
      {
         // Scans rows linearly, comparing NrDec and NrKol as text, and returns the first matching
         // index or -1. A null nrKol becomes "" and so matches rows whose NrKol is DBNull. A null
         // nrDec throws once the table has rows.
         if (x != null)
         {
            int i = 0;
            while (i < dt.Rows.Count && (dt.Rows[i]["NrDec"].ToString() != x.nrDec.ToString() || dt.Rows[i]["NrKol"].ToString() != x.nrKol.ToString())) i++;
            if (i != dt.Rows.Count)
               return i;
            else
               return -1;
         }
         else
            return -1;
      }

      // Znajdowanie obiektu w dostarczonej tablicy na podstawie nazwy kolumny i zawartości
      public static MDTKorespondencja SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
      {
         // Returns the first row whose column text equals wartKolumny exactly, converted to an
         // object. No match, an unknown column or any other exception gives null.
         try
         {
            int i = 0;
            // Szukaj dopóki nie zostanie dotarte do ostatniego wiersza tabeli lub znajdziesz obiekt o zadanym kluczu
            while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
            // Sprawdz czy szukany wiersz istnieje w tabeli
            if (i == dt.Rows.Count)
               return null;
            else
               return DataRow2MDTKorespondencja(dt.Rows[i]);
         }
         catch { return null; }
      }

      // Metoda pochodząca z interfejsu IKlasaDziedzinowa
      public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
      {
         // The interface members return fixed results whatever key is passed: null, false or an
         // empty string.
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
      /// <summary>
      /// Loads only the rows for one decision, ordered by nrKol, with the same table name and
      /// composite key. The print form uses this overload, and nrDec must not be null because its
      /// Length sizes the parameter.
      /// </summary>
      public static DataSet DajWszystko(DataSet ds, string nrDec)
      {
         baza.PolDajDS_DA("select nrDec, nrKol, podmiot, data, kierunek, temat, tekst, dataCzas, oper " +
            "from MDTKorespondencja where nrDec=@0 order by nrkol", "MDTKorespondencja", ds, nrDec, DbType.String, nrDec.Length);
         ds.Tables["MDTKorespondencja"].PrimaryKey = new DataColumn[] {ds.Tables["MDTKorespondencja"].Columns["NrDec"],
                                                                       ds.Tables["MDTKorespondencja"].Columns["NrKol"]};
         return ds;
      }
      public static int DajNrKol(string nrDec)
      {
         try
         {
            // Adds one to the highest sequence number for the decision, so existing 1, 2 and 5
            // give 6. Any exception, including one from a null nrDec, yields 0.
            return baza.PolDajInt("select max(nrkol) from MDTKorespondencja " +
                                  "where nrDec=@0", nrDec, DbType.String, nrDec.Length) + 1;
         }
         catch
         {
            return 0;
         }
      }
      public static string[] DajPodmioty()
      {
         // DISTINCT returns each party once. A NULL party, if present, comes back as one row that
         // ToString turns into an empty string.
         DataTable dt = baza.PolDajDT_DA("select distinct(podmiot) from MDTKorespondencja");

         // Callers get null, not an empty array, when the table has no rows.
         if (dt == null || dt.Rows.Count == 0)
            return null;

         string[] wynik = new string[dt.Rows.Count];

         for(int i = 0; i < dt.Rows.Count; i++)
            wynik[i] = dt.Rows[i][0].ToString();

         return wynik;
      }
      public static string DajPodsumowanie(string nrDec)
      {
         // Three rows for the decision give "Ilość korespondencji: 3", and none gives "Brak
         // korespondencji".
         int iloscKorespondencji = baza.PolDajInt("select count(*) from MDTKorespondencja where nrDec=@0", nrDec, DbType.String, nrDec.Length);

         if (iloscKorespondencji == 0)
            return "Brak korespondencji";

         return string.Format("Ilość korespondencji: {0}", iloscKorespondencji);
      }
   }
}
