/*
 * Maps rows of the MDTUpomnieniaAnulowaneW table to objects and back, keyed by nrUpomnienia.
 * Static readers query through the shared baza, and DataRow2MDTUpomnieniaAnulowaneW turns a row
 * into an instance. Instance writers send the public fields as typed parameters, with DBNull for
 * empty values. SetBaza and SetUprawnienia must run before any database call, since every query
 * uses baza and every write stamps upr.Login.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty
{
    [InitDb]
    [InitUpr]
    public class MDTUpomnieniaAnulowaneW : IKlasaDziedzinowa
    {
        /// <summary>
        /// Record key: every where clause, the DataTable primary key and SzukajPozWDT match on it.
        /// </summary>
        public string nrUpomnienia;
        public DateTime? dataWyst;
        public DateTime? dataOtrz;
        public DateTime? dataPlat;
        public string nrDec;
        public decimal? koszt;
        public bool? aktywne;
        public DateTime? dataAnulowania;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and static method, and null until SetBaza runs, so any query
        /// before that throws NullReferenceException.
        /// </summary>
        static DostepBd baza = null;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }

        /// <summary>
        /// Its Login is written as Oper by every write, so it must be set before Dopisz, Modyfikuj
        /// or Usun.
        /// </summary>
        static Uprawnienia upr = null;
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
        /// <summary>
        /// Defaults are assigned first and then every field is overwritten by its argument, so the
        /// result holds exactly the arguments, nulls included.
        /// </summary>
        public MDTUpomnieniaAnulowaneW(string nrUpomnienia, DateTime? dataWyst, DateTime? dataOtrz, DateTime? dataPlat, string nrDec, decimal? koszt, bool? aktywne, DateTime? dataAnulowania, string oper, DateTime? dataCzas)
        {
            this.nrUpomnienia = "";
            this.dataWyst = DateTime.MinValue;
            this.nrDec = "";
            decimal i1 = new decimal();
            this.koszt = i1;
            this.aktywne = false;
            this.dataAnulowania = DateTime.MinValue;
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
            this.nrUpomnienia = nrUpomnienia;
            this.dataWyst = dataWyst;
            this.dataOtrz = dataOtrz;
            this.dataPlat = dataPlat;
            this.nrDec = nrDec;
            this.koszt = koszt;
            this.aktywne = aktywne;
            this.dataAnulowania = dataAnulowania;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Gives empty strings, DateTime.MinValue, zero cost and false instead of nulls, while
        /// dataOtrz and dataPlat stay null; DataRow2MDTUpomnieniaAnulowaneW falls back on these.
        /// </summary>
        public MDTUpomnieniaAnulowaneW()
        {
            nrUpomnienia = "";
            dataWyst = DateTime.MinValue;
            nrDec = "";
            decimal i1 = new decimal();
            koszt = i1;
            aktywne = false;
            dataAnulowania = DateTime.MinValue;
            oper = "";
            dataCzas = DateTime.MinValue;

        }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(@"select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, dataAnulowania, oper, dataCzas from MDTUpomnieniaAnulowaneW", "MDTUpomnieniaAnulowaneW", ds);
            // The column is selected as nrUpomnienia and looked up as NrUpomnienia, which
            // DataColumnCollection resolves case-insensitively; setting the key needs the loaded
            // numbers to be unique.
            ds.Tables["MDTUpomnieniaAnulowaneW"].PrimaryKey = new DataColumn[] {ds.Tables["MDTUpomnieniaAnulowaneW"].Columns["NrUpomnienia"]};
            return ds;
        }

        public static MDTUpomnieniaAnulowaneW DajObiekt(string nrUpomnienia)
        {
            // Each parameter goes as value, DbType and size: a null number becomes DBNull with
            // size 1, otherwise the size is the string length, e.g. "U/12" gives 4. Only the first
            // matching row is converted, and no match returns null.
            DataTable dt = baza.PolDajDT_DA(@"select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, dataAnulowania, oper, dataCzas from MDTUpomnieniaAnulowaneW where NrUpomnienia=@0", nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia, System.Data.DbType.AnsiString, nrUpomnienia==null ? 1 : nrUpomnienia.Length);
            MDTUpomnieniaAnulowaneW obj = null;
            if (dt.Rows.Count > 0) obj = DataRow2MDTUpomnieniaAnulowaneW(dt.Rows[0]);
            return obj;
        }


        public static bool CzyIstnieje(string nrUpomnienia)
        {
            // A null number is sent as DBNull, and SQL's "= NULL" matches no row, so the count is
            // 0 and the result false.
            return baza.PolDajInt(@"select count(*) from MDTUpomnieniaAnulowaneW where NrUpomnienia=@0", nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia, System.Data.DbType.AnsiString, nrUpomnienia==null ? 1 : nrUpomnienia.Length) > 0;
        }
        public bool Dopisz()
        {
            // The oper and dataCzas fields are not sent: @8 is always upr.Login and DataCzas comes
            // from the server's GetDate(). Koszt goes as a DecimalParameter of precision 10 and
            // scale 2; true is returned whenever the call returns.
            baza.PolBezW(@"insert into MDTUpomnieniaAnulowaneW(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne, DataAnulowania, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia, System.Data.DbType.AnsiString, nrUpomnienia==null ? 1 : nrUpomnienia.Length, !dataWyst.HasValue ? (object)DBNull.Value : dataWyst, DbType.DateTime, !dataWyst.HasValue ? 1 : 4, !dataOtrz.HasValue ? (object)DBNull.Value : dataOtrz, DbType.DateTime, !dataOtrz.HasValue ? 1 : 4, !dataPlat.HasValue ? (object)DBNull.Value : dataPlat, DbType.DateTime, !dataPlat.HasValue ? 1 : 4, nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec==null ? 1 : nrDec.Length, new DecimalParameter(!koszt.HasValue ? (object)DBNull.Value : koszt, 10, 2), DbType.Decimal, 5, !aktywne.HasValue ? (object)DBNull.Value : aktywne, DbType.Boolean, !aktywne.HasValue ? 1 : 1, !dataAnulowania.HasValue ? (object)DBNull.Value : dataAnulowania, DbType.DateTime, !dataAnulowania.HasValue ? 1 : 4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // The row is found by the current nrUpomnienia (@9) and the same value is written back
            // as @0, so a record cannot be renamed here; Oper and DataCzas are overwritten as in
            // Dopisz.
            baza.PolBezW(@"update MDTUpomnieniaAnulowaneW set NrUpomnienia=@0, DataWyst=@1, DataOtrz=@2, DataPlat=@3, NrDec=@4, Koszt=@5, Aktywne=@6, DataAnulowania=@7, Oper=@8, DataCzas=GetDate() where NrUpomnienia=@9", nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia, System.Data.DbType.AnsiString, nrUpomnienia==null ? 1 : nrUpomnienia.Length, !dataWyst.HasValue ? (object)DBNull.Value : dataWyst, DbType.DateTime, !dataWyst.HasValue ? 1 : 4, !dataOtrz.HasValue ? (object)DBNull.Value : dataOtrz, DbType.DateTime, !dataOtrz.HasValue ? 1 : 4, !dataPlat.HasValue ? (object)DBNull.Value : dataPlat, DbType.DateTime, !dataPlat.HasValue ? 1 : 4, nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec==null ? 1 : nrDec.Length, new DecimalParameter(!koszt.HasValue ? (object)DBNull.Value : koszt, 10, 2), DbType.Decimal, 5, !aktywne.HasValue ? (object)DBNull.Value : aktywne, DbType.Boolean, !aktywne.HasValue ? 1 : 1, !dataAnulowania.HasValue ? (object)DBNull.Value : dataAnulowania, DbType.DateTime, !dataAnulowania.HasValue ? 1 : 4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia, System.Data.DbType.AnsiString, nrUpomnienia==null ? 1 : nrUpomnienia.Length);
            return true;
        }

        public bool Usun()
        {

  // Opening the connection and transaction here lets Modyfikuj and the delete share them, so when
  // zTr is true both commit or roll back together. The oper and dataCzas assignments below change
  // only the object.
  baza.OtworzPolaczenie();
  bool zTr = baza.OtworzTransakcje();
  oper = upr.Login;
  dataCzas = DateTime.Now;
  try
  {
   // Updating before deleting writes the current login and server time to the row within the same
   // transaction as the delete.
   Modyfikuj();
   baza.PolBezW(@"delete from MDTUpomnieniaAnulowaneW where NrUpomnienia=@0 ", nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia, System.Data.DbType.AnsiString, nrUpomnienia==null ? 1 : nrUpomnienia.Length);
   // Commit and close happen only when zTr is true; otherwise nothing is closed here.
   if(zTr) { baza.ZamknijTransakcje(true);  baza.ZamknijPolaczenie();}
  }
  catch(Exception e)
  {
   // When zTr is true, the update and the delete are both rolled back before the exception is
   // rethrown.
   if(zTr)
   {
    baza.ZamknijTransakcje(false);
    baza.ZamknijPolaczenie();
   }
   throw e;
  }
            return true;

        }

        public static MDTUpomnieniaAnulowaneW DataRow2MDTUpomnieniaAnulowaneW(DataRow dr)
        {
            try
            {

                // Starts from the parameterless defaults, so a field whose column is missing or
                // fails to parse keeps its default, e.g. an unparsable DataWyst stays
                // DateTime.MinValue.
                MDTUpomnieniaAnulowaneW x = new MDTUpomnieniaAnulowaneW();
                try { x.nrUpomnienia = dr.IsNull("NrUpomnienia") ? null : dr["NrUpomnienia"].ToString(); } catch { }
                try { x.dataWyst = !dr.IsNull("DataWyst") ? (DateTime?)DateTime.Parse(dr["DataWyst"].ToString()) : null; } catch { }
                try { x.dataOtrz = !dr.IsNull("DataOtrz") ? (DateTime?)DateTime.Parse(dr["DataOtrz"].ToString()) : null; } catch { }
                try { x.dataPlat = !dr.IsNull("DataPlat") ? (DateTime?)DateTime.Parse(dr["DataPlat"].ToString()) : null; } catch { }
                try { x.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString(); } catch { }
                // Values go through ToString and Parse in the current culture: a Koszt of 12.50
                // becomes "12.50" and parses back to 12.50m.
                try { x.koszt = !dr.IsNull("Koszt") ? (decimal?)decimal.Parse(dr["Koszt"].ToString()) : null; } catch { }
                try { x.aktywne = !dr.IsNull("Aktywne") ? (bool?)bool.Parse(dr["Aktywne"].ToString()) : null; } catch { }
                try { x.dataAnulowania = !dr.IsNull("DataAnulowania") ? (DateTime?)DateTime.Parse(dr["DataAnulowania"].ToString()) : null; } catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = !dr.IsNull("DataCzas") ? (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()) : null; } catch { }
                return x;
            }
            catch { return null; }
        }


        /// <summary>
        /// Linear scan returning the index of the first row whose NrUpomnienia text equals
        /// x.nrUpomnienia, else -1; e.g. a match in the third row gives 2. A DBNull cell reads as
        /// "", so it matches only an empty number, and a null x returns -1.
        /// </summary>
        public static int SzukajPozWDT(MDTUpomnieniaAnulowaneW x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i] ["NrUpomnienia"].ToString() != x.nrUpomnienia) i++;
                if (i != dt.Rows.Count) return i;
                return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// The same scan over any named column, comparing its text with wartKolumny; returns the
        /// first match as an object, or null when nothing matches or any exception occurs, such as
        /// an unknown column name.
        /// </summary>
        public static MDTUpomnieniaAnulowaneW SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                return DataRow2MDTUpomnieniaAnulowaneW(dt.Rows[i]);
            }
            catch { return null; }
        }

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
    }
}
