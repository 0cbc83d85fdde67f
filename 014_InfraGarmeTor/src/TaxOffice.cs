/*
 * Maps rows of table XSlUS (a numbered record with two name lines, a short name, postal code,
 * address parts, a code, and the operator and time of the last change) to objects and back. Every
 * static method uses the database access object set by SetBaza, so SetBaza must be called first.
 * Update and Usun also need SetUprawnienia, because they read the user's login from it. Reads
 * either fill a caller's DataSet or turn a DataRow into an object through DataRow2XSlUS. Writes go
 * through Dopisz, Update and Usun, which stamp the login and the server's GetDate() time on the
 * row.
 */
using System;
using Infra.Standardy;
using Infra.Bazy;
using System.Data;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Uklady;
using Infra.GarmeTor.Refleksja;

namespace Infra.GarmeTor
{
  [InitDb]
  [InitUpr]
  public class TaxOffice : IKlasaDziedzinowa, INazwaPelna, INazwaSkr, IDajWszystko
  {
      public String OfficeNumber;
      public String OfficeName1;
      public String OfficeName2;
      public String ShortName;
      public String PostalCode;
      public Int32? nrMiasta;
      public String ulica;
      public String nrDomu;
      public String ApartmentNumber;
      public String OfficeCode;
      public DateTime? dataCzas;

      /// <summary>
      /// Stores the shared database access object used by every query in this class; until it is
      /// set, baza is null and all database calls fail.
      /// </summary>
      public static void SetBaza(DostepBd baza1)
      {
          baza = baza1;
      }

      /// <summary>
      /// Update and Usun read upr.Login without a null check, so this must be set before they run;
      /// Dopisz works without it.
      /// </summary>
      public static void SetUprawnienia(Uprawnienia upr1)
      {
          upr = upr1;
      }

      private static DostepBd baza = null;
      private static Uprawnienia upr = null;

      public String oper = "";
      /// <summary>
      /// Copies each argument into the matching field in order. The dataCzas given here is never
      /// written back, because Dopisz and Update send the server's GetDate() instead.
      /// </summary>
      public TaxOffice(String nrUS, String nzUS1, String nzUS2, String nazwaSkr, String kodPoczt, Int32? nrMiasta, String ulica, String nrDomu, String nrMieszk, String kodEUS, String oper, DateTime? dataCzas)
      {
           this.OfficeNumber = nrUS;
           this.OfficeName1 = nzUS1;
           this.OfficeName2 = nzUS2;
           this.ShortName = nazwaSkr;
           this.PostalCode = kodPoczt;
           this.nrMiasta = nrMiasta;
           this.ulica = ulica;
           this.nrDomu = nrDomu;
           this.ApartmentNumber = nrMieszk;
           this.OfficeCode = kodEUS;
           this.oper = oper;
           this.dataCzas = dataCzas;
      }

      public TaxOffice(){}

      public static DataSet GetAll(DataSet ds)
      {
         // Setting the primary key on NrUS lets callers use Rows.Find by number. The column lookup
         // is case-insensitive, so "NrUS" matches the selected column nrUS.
         baza.PolDajDS_DA("select nrUS, nzUS1, nzUS2, nazwaSkr, kodPoczt, nrMiasta, ulica, nrDomu, nrMieszk, kodEUS, oper, dataCzas from XSlUS", "XSlUS", ds);
         ds.Tables["XSlUS"].PrimaryKey = new DataColumn[] {
            ds.Tables["XSlUS"].Columns["NrUS"]
         };
         return ds;
      }

      public static TaxOffice GetByNumber(String nrUS)
      {
         // Parameters go as triples of value, DbType and size; a null key is sent as DBNull with
         // size 1. The method returns null when no row matches.
         DataTable dt = baza.PolDajDT_DA("select nrUS, nzUS1, nzUS2, nazwaSkr, kodPoczt, nrMiasta, ulica, nrDomu, nrMieszk, kodEUS, oper, dataCzas from XSlUS where NrUS=@0", (object) nrUS ?? DBNull.Value, DbType.AnsiString, nrUS == null ? 1 : nrUS.Length);
         TaxOffice xSlUS = null;
         if (dt.Rows.Count > 0)
             xSlUS = DataRow2XSlUS(dt.Rows[0]);
         return xSlUS;
      }
      public static bool CzyIstnieje(String nrUS)
      {
         return baza.PolDajInt("select count(*) from XSlUS where NrUS=@0", (object) nrUS ?? DBNull.Value, DbType.AnsiString, nrUS == null ? 1 : nrUS.Length) > 0;
      }

      public bool Dopisz()
      {
         // Without a permissions object, oper keeps its current value; it must not be null,
         // because its Length is read as the parameter size below.
         if (upr != null)
            this.oper = upr.Login;
         // DataCzas is filled by the server's GetDate(), not from the object. nrMiasta is sent as
         // Int16 with size 2.
         baza.PolBezW("insert into XSlUS(NrUS, NzUS1, NzUS2, NazwaSkr, KodPoczt, NrMiasta, Ulica, NrDomu, NrMieszk, KodEUS, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())",
                    (object) this.OfficeNumber ?? DBNull.Value, DbType.AnsiString, this.OfficeNumber == null ? 1 : this.OfficeNumber.Length,
                    (object) this.OfficeName1 ?? DBNull.Value, DbType.AnsiString, this.OfficeName1 == null ? 1 : this.OfficeName1.Length,
                    (object) this.OfficeName2 ?? DBNull.Value, DbType.AnsiString, this.OfficeName2 == null ? 1 : this.OfficeName2.Length,
                    (object) this.ShortName ?? DBNull.Value, DbType.AnsiString, this.ShortName == null ? 1 : this.ShortName.Length,
                    (object) this.PostalCode ?? DBNull.Value, DbType.AnsiString, this.PostalCode == null ? 1 : this.PostalCode.Length,
                    this.nrMiasta == null ? (object) DBNull.Value : (object) this.nrMiasta, DbType.Int16, this.nrMiasta == null ? 1 : 2,
                    (object) this.ulica ?? DBNull.Value, DbType.AnsiString, this.ulica == null ? 1 : this.ulica.Length,
                    (object) this.nrDomu ?? DBNull.Value, DbType.AnsiString, this.nrDomu == null ? 1 : this.nrDomu.Length,
                    (object) this.ApartmentNumber ?? DBNull.Value, DbType.AnsiString, this.ApartmentNumber == null ? 1 : this.ApartmentNumber.Length,
                    (object) this.OfficeCode ?? DBNull.Value, DbType.AnsiString, this.OfficeCode == null ? 1 : this.OfficeCode.Length,
                    this.oper, DbType.AnsiString, this.oper.Length);
          // Returns true whenever PolBezW returns; database errors reach the caller as exceptions.
          return true;
      }

      public bool Usun()
      {
         // OtworzTransakcje reports whether this call started the transaction, and only then does
         // Usun commit or roll back and close the connection.
         baza.OtworzPolaczenie();
         bool otwartoTrans = baza.OtworzTransakcje();

        this.oper = upr.Login;
        // This local timestamp is not what gets stored, because Update writes GetDate().
        this.dataCzas = DateTime.Now;
        try
        {  
            // Runs the update first, so Oper and DataCzas hold the deleting user and time before
            // the delete in the same transaction. Since the connection is already open, Update
            // does not start its own transaction.
            Update();
            baza.PolBezW("delete from XSlUS where NrUS=@0 ", (object) this.OfficeNumber ?? DBNull.Value, DbType.AnsiString, this.OfficeNumber == null ? 1 : this.OfficeNumber.Length);

          if (otwartoTrans)
          {
             baza.ZamknijTransakcje(true);
             baza.ZamknijPolaczenie();
           }
        }
        catch (Exception e)
        {
          if (otwartoTrans)
          {
             baza.ZamknijTransakcje(false);
             baza.ZamknijPolaczenie();
          }
          throw e;
        }
        return true;
      }

      /// <summary>
      /// Each field is read in its own try, so a missing column or a failed parse leaves only that
      /// field at its default. For example, a row without an Oper column still gives an object with
      /// oper "". The outer catch returns null if the object itself cannot be built.
      /// </summary>
      public static TaxOffice DataRow2XSlUS(DataRow dr)
      {
          try
          {
              var rwXSlUS = new TaxOffice();
              try { rwXSlUS.OfficeNumber = (dr.IsNull("NrUS") ? null : dr["NrUS"].ToString());} catch{}
              try { rwXSlUS.OfficeName1 = (dr.IsNull("NzUS1") ? null : dr["NzUS1"].ToString());} catch{}
              try { rwXSlUS.OfficeName2 = (dr.IsNull("NzUS2") ? null : dr["NzUS2"].ToString());} catch{}
              try { rwXSlUS.ShortName = (dr.IsNull("NazwaSkr") ? null : dr["NazwaSkr"].ToString());} catch{}
              try { rwXSlUS.PostalCode = (dr.IsNull("KodPoczt") ? null : dr["KodPoczt"].ToString());} catch{}
              try { rwXSlUS.nrMiasta = (!dr.IsNull("NrMiasta") ? Int32.Parse(dr["NrMiasta"].ToString()) : (Int32?)null);} catch{}
              try { rwXSlUS.ulica = (dr.IsNull("Ulica") ? null : dr["Ulica"].ToString());} catch{}
              try { rwXSlUS.nrDomu = (dr.IsNull("NrDomu") ? null : dr["NrDomu"].ToString());} catch{}
              try { rwXSlUS.ApartmentNumber = (dr.IsNull("NrMieszk") ? null : dr["NrMieszk"].ToString());} catch{}
              try { rwXSlUS.OfficeCode = (dr.IsNull("KodEUS") ? null : dr["KodEUS"].ToString());} catch{}
              try { rwXSlUS.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString());} catch{}
              try { rwXSlUS.dataCzas = (!dr.IsNull("DataCzas") ? DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null);} catch{}
            
              return rwXSlUS;
          }
          catch
          {
              return null;
          }
      }

      /// <summary>
      /// Scans rows in order and compares the text of NrUS with x.OfficeNumber, returning the first
      /// matching index or -1. OfficeNumber must not be null.
      /// </summary>
      static public int FindRowIndex(TaxOffice x, DataTable dt)
      {
         if (x == null)
            return -1;
         for (int i = 0; i < dt.Rows.Count; i++)
            if (dt.Rows[i]["NrUS"].ToString().Equals(x.OfficeNumber.ToString()))
                  return i;
         return -1;
      }

      /// <summary>
      /// Linear scan by string equality on any column. It returns null when nothing matches or when
      /// the column does not exist, since the exception is caught.
      /// </summary>
      static public TaxOffice FindByColumn(String nazwaKolumny, String wartKolumny, DataTable dt)
      {
          try
          {
              int i;
              for (i = 0; i < dt.Rows.Count; i++)
                  if (dt.Rows[i][nazwaKolumny].ToString().Equals(wartKolumny))
                      break;
              if (i == dt.Rows.Count)
                  return null;

              return TaxOffice.DataRow2XSlUS(dt.Rows[i]);
          }
          catch {
              return null;
          }
         
      }

      #region IKlasaDziedzinowa Members

      public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
      {
         // Returns null for an unknown key.
         return TaxOffice.GetByNumber(klucz);
      }

      public bool I_SprawdzPoprawnosc(string klucz)
      {
          return TaxOffice.CzyIstnieje(klucz);
      }

      public string I_PobierzOpis(string klucz)
      {
          // The key must exist, because the result of GetByNumber is dereferenced without a check.
          return GetByNumber(klucz).ShortName;
      }

      public string I_DajKlucz()
      {
          return OfficeNumber;
      }
      #endregion

      /// <summary>
      /// Opens a connection and transaction only when none is open, so a caller such as Usun can
      /// include this update in its own transaction.
      /// </summary>
      public bool Update()
      {
          bool otwartoTrans = false;
          try
          {
              if (!baza.CzyOtwarta())
              {
                  baza.OtworzPolaczenie();
                  baza.OtworzTransakcje();
                  otwartoTrans = true;
              }
              // Both @0 and @11 carry OfficeNumber, so NrUS is set to the value it is matched by
              // and the key itself does not change. Oper comes from upr.Login rather than from
              // this.oper.
              baza.PolBezW("update XSlUS set NrUS=@0, NzUS1=@1, NzUS2=@2, NazwaSkr=@3, KodPoczt=@4, NrMiasta=@5, Ulica=@6, NrDomu=@7, NrMieszk=@8, KodEUS=@9, Oper=@10, DataCzas=GetDate() where NrUS=@11",
                  (object)this.OfficeNumber ?? DBNull.Value, DbType.AnsiString, this.OfficeNumber == null ? 1 : this.OfficeNumber.Length,
                  (object)this.OfficeName1 ?? DBNull.Value, DbType.AnsiString, this.OfficeName1 == null ? 1 : this.OfficeName1.Length,
                  (object)this.OfficeName2 ?? DBNull.Value, DbType.AnsiString, this.OfficeName2 == null ? 1 : this.OfficeName2.Length,
                  (object)this.ShortName ?? DBNull.Value, DbType.AnsiString, this.ShortName == null ? 1 : this.ShortName.Length,
                  (object)this.PostalCode ?? DBNull.Value, DbType.AnsiString, this.PostalCode == null ? 1 : this.PostalCode.Length,
                  this.nrMiasta == null ? (object)DBNull.Value : (object)this.nrMiasta, DbType.Int16, this.nrMiasta == null ? 1 : 2,
                  (object)this.ulica ?? DBNull.Value, DbType.AnsiString, this.ulica == null ? 1 : this.ulica.Length,
                  (object)this.nrDomu ?? DBNull.Value, DbType.AnsiString, this.nrDomu == null ? 1 : this.nrDomu.Length,
                  (object)this.ApartmentNumber ?? DBNull.Value, DbType.AnsiString, this.ApartmentNumber == null ? 1 : this.ApartmentNumber.Length,
                  (object)this.OfficeCode ?? DBNull.Value, DbType.AnsiString, this.OfficeCode == null ? 1 : this.OfficeCode.Length,           
                  upr.Login, DbType.AnsiString, upr.Login.Length,
                  (object)this.OfficeNumber ?? DBNull.Value, DbType.AnsiString, this.OfficeNumber == null ? 1 : this.OfficeNumber.Length);

              // Reads the 05AktTPK setting for the current company period through reflection. When
              // its text equals Boolean.TrueString ("True"), it also refreshes the short and full
              // names under key "XUS" in XTPKOpis. On that path ShortName, OfficeName1 and
              // OfficeName2 must not be null, because they are trimmed.
              CntrlRefleksja cntrlRefl = new CntrlRefleksja(upr);
              IParametr par = cntrlRefl.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", CntrlXOkresy.okresFirmy.okresO);
              if (par != null && ((string)par.DajWartosc()) == Boolean.TrueString)
              {
                  XTPKOpis.AktualizujNazweAnalityki(CntrlXOkresy.okresFirmy.okresO, "XUS", this.OfficeNumber, GetShortName(), DajNazwePelna());
              }   

              if (otwartoTrans)
              {
                  // Commit and close go through the permissions object's database access rather
                  // than through baza.
                  upr.DajDostepBd().ZamknijTransakcje(true);
                  upr.DajDostepBd().ZamknijPolaczenie();
              }
              return true;
          }
          catch (Exception e)
          {
              if (otwartoTrans)
              {
                  upr.DajDostepBd().ZamknijTransakcje(false);
                  upr.DajDostepBd().ZamknijPolaczenie();
              }
              throw e;
          }
      }

      public static DataSet GetAllIntoTable(DataSet ds, String nazwatabeli)
      {
          // Imports every row into the caller's existing table named nazwatabeli; ImportRow fills
          // the columns whose names match.
          DataTable dt = baza.PolDajDT_DA("select * from XSlUS");
          foreach (DataRow dataRow in dt.Rows)
              ds.Tables[nazwatabeli].ImportRow(dataRow);
          return ds;
      }

      /// <summary>
      /// Returns one more than the largest NrUS taken as a number. For example, keys "3" and "7"
      /// give 8. If any key cannot be converted, for example "A1" and "7", the row count plus one
      /// is used instead, which gives 3. If both queries fail, the result is 1.
      /// </summary>
      public int DajNumerKolejny()
      {
          int numerKolejny = 0;
          try
          {
              try
              { numerKolejny = baza.PolDajInt("SELECT MAX(CONVERT(INT, NrUS)) FROM XSlUS"); }
              catch
              { numerKolejny = baza.PolDajInt("Select count(NrUS) from XSlUS"); }
          }
          catch
          { }
         
          return ++numerKolejny;

      }

      public static DataSet DajWszystkoMiasto(DataSet ds)
      {
          // The inner join on NrMiasta leaves out rows whose NrMiasta is null or has no match in
          // XSlMiast, and adds the NMiasta column.
          baza.PolDajDS_DA("select u.nrUS, u.nzUS1, u.nzUS2, u.nazwaSkr, u.kodPoczt, u.nrMiasta, u.ulica, u.nrDomu, u.nrMieszk, u.kodeus, u.oper, u.dataCzas, m.NMiasta from XSlUS u, XSlMiast m where m.NrMiasta=u.NrMiasta", "XSlUS", ds);
          ds.Tables["XSlUS"].PrimaryKey = new DataColumn[] {
            ds.Tables["XSlUS"].Columns["NrUS"]
          };
          return ds;
      }

        public static bool CzyIstniejeDlaKodEUS(String kodEUS)
        {
            DataSet ds = new DataSet();
            // kodEUS must not be null, because its Length is used as the parameter size. The
            // result is true when at least one row has this code.
            baza.PolDajDS_DA("select * from XSlUS where KodEUS=@0", "XSlUS", ds, kodEUS, DbType.AnsiString, kodEUS.Length);
            ds.Tables["XSlUS"].PrimaryKey = new DataColumn[] {ds.Tables["XSlUS"].Columns["NrUS"]};
            return ds.Tables[0].Rows.Count > 0;
        }

        public String DajNazwePelna() 
        {
            // Trims each part and then the joined result. For example, "North " and "" give "North
            // " before the last Trim and "North" after it. Both parts must not be null.
            return (OfficeName1.Trim() + " " + OfficeName2.Trim()).Trim();
        }
        public static DataSet DajWszystkoSymbolNazwaFrmDokumenty(DataSet ds)
        {
            // Aliases the key and the short name as Symbol and Nazwa in a table named "Analityka".
            baza.PolDajDS_DA("select nrUS Symbol, nazwaSkr Nazwa from XSlUS", "Analityka", ds);
            return ds;
        }

        public string DajNazweSkr() { return GetShortName(); }

        public String GetShortName() 
        {
            // ShortName must not be null, because Trim is called on it.
            return ShortName.Trim();
        }

        public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
        {
            // Loads the same columns as GetAll and sets the same primary key on NrUS.
            baza.PolDajDS_DA("select nrUS, nzUS1, nzUS2, nazwaSkr, kodPoczt, nrMiasta, ulica, nrDomu, nrMieszk, kodeus, oper, dataCzas from XSlUS",
                             "XSlUS", ds);
            ds.Tables["XSlUS"].PrimaryKey = new DataColumn[] {
            ds.Tables["XSlUS"].Columns["NrUS"]
            };
            return ds;
        }
        public static String FindNumberByAddress(String kodPoczt, String ulica, String nrDomu)
        {
            // Hyphens are removed before matching, so "12-345" is compared as "12345". All three
            // arguments must not be null.
            kodPoczt=kodPoczt.Replace("-","");
            DataTable dt = baza.PolDajDT_DA("select nrUS, kodpoczt,ulica,nrdomu from XSlUs where KodPoczt=@0 and ulica=@1 and nrdomu=@2",
               kodPoczt, DbType.AnsiString, kodPoczt.Length, ulica, DbType.AnsiString, ulica.Length, nrDomu, DbType.AnsiString, nrDomu.Length);
            // Returns the NrUS of the first matching row, or an empty string when no row matches.
            String nrUS = "";
            if (dt.Rows.Count > 0)
                nrUS = dt.Rows[0][0].ToString();
            return nrUS;
        }
  }
}
