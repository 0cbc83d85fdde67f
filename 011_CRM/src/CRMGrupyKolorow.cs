/*
 * Reads and writes rows of the CRMGrupyKolorow table, keyed by Kod, through a static DostepBd and
 * Uprawnienia shared by the whole class. SetBaza and SetUprawnienia must run before any query
 * method, because every query goes through baza and every write stamps Oper with upr.Login. Static
 * readers return a filled DataSet, a single object or an existence flag, while instance methods
 * insert, update or delete the row matching the object's kod. DataRow2CRMGrupyKolorow turns a
 * fetched row into an object, and the two search helpers scan an already loaded DataTable rather
 * than the database.
 */
using System;
using System.Data;

using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.FUtils;
using Infra.Formy;

namespace CRM
{
    [InitDb]
    [InitUpr]
    public class CRMGrupyKolorow: IKlasaDziedzinowa
    {
      public string kod;
      public string nazwa;
      /// <summary>
      /// Filled only when read from a row; writes take the operator from upr.Login and the time
      /// from GetDate(), not from these fields.
      /// </summary>
      public string oper;
      public DateTime? dataCzas;

      /// <summary>
      /// Null until SetBaza runs, so any database method called earlier fails.
      /// </summary>
      static DostepBd baza;
      static Uprawnienia upr;

      public static void SetBaza(DostepBd baza1) { baza = baza1; }
      public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1;  }

      public CRMGrupyKolorow(string kod, string nazwa, string oper, DateTime? dataCzas)
      {
        this.kod = kod;
        this.nazwa = nazwa;
        this.oper = oper;
        this.dataCzas = dataCzas;
      }

      public CRMGrupyKolorow()
      {
      }

      /// <summary>
      /// Fills the table named CRMGrupyKolorow in ds and makes Kod its primary key, so callers can
      /// use Rows.Find by code; returns the same ds.
      /// </summary>
      public static DataSet DajWszystko(DataSet ds)
      {
        baza.PolDajDS_DA("select kod, nazwa, oper, dataCzas from CRMGrupyKolorow", "CRMGrupyKolorow", ds);
        ds.Tables["CRMGrupyKolorow"].PrimaryKey =
          new DataColumn[] { ds.Tables["CRMGrupyKolorow"].Columns["Kod"] };
        return ds;
      }

      public static CRMGrupyKolorow DajObiekt(string kod)
      {
        // Parameters go as value, DbType, size triples; a null kod is sent as DBNull with size 1.
        // Returns null when no row matches.
        DataTable dt = baza.PolDajDT_DA("select kod, nazwa, oper, dataCzas from CRMGrupyKolorow where Kod=@0", (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length);

        CRMGrupyKolorow crmgrupykolorow = null;
        if (dt.Rows.Count > 0)
          crmgrupykolorow = DataRow2CRMGrupyKolorow(dt.Rows[0]);

        return crmgrupykolorow;
      }

      public static bool CzyIstnieje(string kod)
      {
        return baza.PolDajInt(@"select count(*) from CRMGrupyKolorow where Kod=@0", (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length) > 0;
      }

      public bool Dopisz()
      {
        // Always returns true; database errors surface as exceptions instead.
        baza.PolBezW(@"insert into CRMGrupyKolorow(Kod, Nazwa, Oper, DataCzas) values (@0, @1, @2, GetDate())", (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length, (object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, upr.Login, DbType.AnsiString, upr.Login.Length);

        return true;
      }

      public bool Modyfikuj()
      {
        // The row is found by the same kod it is set to, so this rewrites Nazwa, Oper and DataCzas
        // but cannot move a group to a new code.
        baza.PolBezW(@"update CRMGrupyKolorow set Kod=@0, Nazwa=@1, Oper=@2, DataCzas=GetDate() where Kod=@3", (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length, (object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length);

        return true;
      }

      public bool Usun()
      {
        baza.OtworzPolaczenie();
        bool trans = baza.OtworzTransakcje();

        // Only updates the object so it reflects the deletion; the row itself gets upr.Login and
        // GetDate() through Modyfikuj.
        oper = upr.Login;
        dataCzas = DateTime.Now;

        try
        {
          // The update runs first so the row carries the deleting operator and time when it is
          // removed in the same transaction.
          Modyfikuj();
          baza.PolBezW("delete from CRMGrupyKolorow where Kod=@0 ", (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length);

          // Commit or rollback and closing the connection happen only when OtworzTransakcje
          // returned true.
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

      public static CRMGrupyKolorow DataRow2CRMGrupyKolorow(DataRow dr)
      {
        // imitacja konstruktora na dataset (parametr typu DataRow) 
        try
        {
          CRMGrupyKolorow x = new CRMGrupyKolorow();
          // Each field is read in its own try, so a missing column or bad value leaves just that
          // field null while the rest are still filled.
          try { x.kod = dr.IsNull("Kod") ? null : dr["Kod"].ToString(); }
          catch { }
          try { x.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); }
          catch { }
          try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
          catch { }
          try { x.dataCzas = dr.IsNull("DataCzas") ? null : new DateTime?(DateTime.Parse(dr["DataCzas"].ToString())); }
          catch { }
          return x;
        }
        catch
        {
          return null;
        }
      }

      public static int SzukajPozWDT(CRMGrupyKolorow x, DataTable dt)
      {
        if (x == null)
          return -1;
        int i=0;
        // Linear scan on the Kod text; x.kod must be non-null, as ToString is called on it.
        // Returns the row index or -1.
        for (; i < dt.Rows.Count && dt.Rows[i]["Kod"].ToString() != x.kod.ToString(); i++) ;
        if (i != dt.Rows.Count)
          return i;
        return -1;
      }

      public static CRMGrupyKolorow SzukajPozWDTPoKolumnie(string nazwaKolumny,
        string wartKolumny, DataTable dt)
      {
        try
        {
          int i = 0;
          // Compares text forms, and a DBNull cell reads as "", so wartKolumny "" matches it. A
          // missing column throws and ends as null.
          for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
          if (i == dt.Rows.Count)
            return null;
          return DataRow2CRMGrupyKolorow(dt.Rows[i]);
        }
        catch { return null; }
      }

      #region IKlasaDziedzinowa Members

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
    }
}
