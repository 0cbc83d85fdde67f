/*
 * Reads and writes rows of the KPSlTytUZUSDef table as objects keyed by the triple kodUbZUS,
 * typSkladki and odDnia. Static lookups send parameterised SQL through the shared DostepBd and
 * turn each returned DataRow into an object with DataRow2KPSlTytUZUSDef, while instance methods
 * insert, update or delete the row matching the object's own key fields. The database object and
 * the Uprawnienia object are static and shared, so SetBaza and SetUprawnienia must run before any
 * other member, and every write reads upr.Login. Each SQL argument goes as a value, DbType and
 * size, with null sent as DBNull.
 */
using System;
using System.Linq;
using System.Data;

using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;

namespace Infra.KP.Slowniki
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class KPSlTytUZUSDef: Infra.Standardy.IKlasaDziedzinowa
    {
      /// <summary>
      /// Together, kodUbZUS, typSkladki and odDnia form the key used by every single-row query here
      /// and by the primary key that DajWszystko sets.
      /// </summary>
      public string kodUbZUS;
      public string typSkladki;
      public DateTime? odDnia;
      public string kodProcSklPlatnik;
      public string kodProcSklUbezp;
      public string kluczPodstawy;
      public string kodSklPlatnik;
      public string kodSklUbezp;
      public string kodDniUbezp;
      /// <summary>
      /// Filled when a row is read; Dopisz and Modyfikuj do not write these two fields but store
      /// upr.Login and the server's GetDate() instead.
      /// </summary>
      public string oper;
      public DateTime? dataCzas;


      /// <summary>
      /// Shared by all instances and static methods; every query dereferences baza, and Dopisz,
      /// Modyfikuj and Usun read upr.Login, so both must be set first.
      /// </summary>
      private static DostepBd baza;
      private static Uprawnienia upr;
      public static void SetBaza(DostepBd baza1) { KPSlTytUZUSDef.baza = baza1; }
      public static void SetUprawnienia(Uprawnienia upr1) { KPSlTytUZUSDef.upr = upr1; }

      public KPSlTytUZUSDef(string kodUbZUS, string typSkladki, DateTime? odDnia, string kodProcSklPlatnik, string kodProcSklUbezp, string kluczPodstawy, string kodSklPlatnik, string kodSklUbezp, string kodDniUbezp, string oper, DateTime? dataCzas)
      {
        this.kodUbZUS = kodUbZUS;
        this.typSkladki = typSkladki;
        this.odDnia = odDnia;
        this.kodProcSklPlatnik = kodProcSklPlatnik;
        this.kodProcSklUbezp = kodProcSklUbezp;
        this.kluczPodstawy = kluczPodstawy;
        this.kodSklPlatnik = kodSklPlatnik;
        this.kodSklUbezp = kodSklUbezp;
        this.kodDniUbezp = kodDniUbezp;
        this.oper = oper;
        this.dataCzas = dataCzas;
      }

      /// <summary>
      /// Used by DataRow2KPSlTytUZUSDef, which fills the fields one at a time.
      /// </summary>
      public KPSlTytUZUSDef() { }


      /// <summary>
      /// Returns the row whose three key columns equal the arguments exactly, or null when the
      /// query returns no row.
      /// </summary>
      public static KPSlTytUZUSDef DajObiekt(string kodUbZUS, string typSkladki, DateTime? odDnia)
        {
          // Parameters bind in order to @0..@2: each string goes as AnsiString sized to its
          // length, or DBNull with size 1 when null, and the date goes as DateTime with size 4, or
          // DBNull with size 1 when it has no value.
          DataTable dt = baza.PolDajDT_DA("select kodUbZUS, typSkladki, odDnia, kodProcSklPlatnik, kodProcSklUbezp, kluczPodstawy, kodSklPlatnik, kodSklUbezp, kodDniUbezp, oper, dataCzas from KPSlTytUZUSDef where KodUbZUS=@0 AND TypSkladki=@1 AND OdDnia=@2", kodUbZUS==null?(object)DBNull.Value:kodUbZUS,DbType.AnsiString,kodUbZUS==null?1:kodUbZUS.Length, typSkladki==null?(object)DBNull.Value:typSkladki,DbType.AnsiString,typSkladki==null?1:typSkladki.Length, (!odDnia.HasValue)?(DBNull.Value):((object)odDnia),DbType.DateTime,(!odDnia.HasValue)?(1):(4));          
          KPSlTytUZUSDef ret = null;
                if (dt.Rows.Count > 0)
                {
                    ret = KPSlTytUZUSDef.DataRow2KPSlTytUZUSDef(dt.Rows[0]);
                }
            return ret;
        }

      /// <summary>
      /// Returns the entry in force on the given date: the latest OdDnia not after it. With rows
      /// dated 1 Jan and 1 Jul, asking for 15 Mar gives the 1 Jan row, asking for 1 Jul gives the 1
      /// Jul row, and asking for a date before 1 Jan gives null.
      /// </summary>
      public static KPSlTytUZUSDef DajObiektDoDaty(string kodUbZUS, string typSkladki, DateTime? odDnia)
        {
          DataTable dt = baza.PolDajDT_DA("select top 1 kodUbZUS, typSkladki, odDnia, kodProcSklPlatnik, kodProcSklUbezp, kluczPodstawy, kodSklPlatnik, kodSklUbezp, kodDniUbezp, oper, dataCzas from KPSlTytUZUSDef where KodUbZUS=@0 AND TypSkladki=@1 AND OdDnia<=@2 order by OdDnia desc", kodUbZUS==null?(object)DBNull.Value:kodUbZUS,DbType.AnsiString,kodUbZUS==null?1:kodUbZUS.Length, typSkladki==null?(object)DBNull.Value:typSkladki,DbType.AnsiString,typSkladki==null?1:typSkladki.Length, (!odDnia.HasValue)?(DBNull.Value):((object)odDnia),DbType.DateTime,(!odDnia.HasValue)?(1):(4));          
          KPSlTytUZUSDef ret = null;
                if (dt.Rows.Count > 0)
                {
                    ret = KPSlTytUZUSDef.DataRow2KPSlTytUZUSDef(dt.Rows[0]);
                }
            return ret;
        }

      /// <summary>
      /// Counts rows with the exact three-part key, so a true result means Dopisz with the same key
      /// would add a second row of that key.
      /// </summary>
      public static bool CzyIstnieje(string kodUbZUS, string typSkladki, DateTime? odDnia)
        {
            return baza.PolDajInt("select count(*) from KPSlTytUZUSDef where KodUbZUS=@0 AND TypSkladki=@1 AND OdDnia=@2", kodUbZUS==null?(object)DBNull.Value:kodUbZUS,DbType.AnsiString,kodUbZUS==null?1:kodUbZUS.Length, typSkladki==null?(object)DBNull.Value:typSkladki,DbType.AnsiString,typSkladki==null?1:typSkladki.Length, (!odDnia.HasValue)?(DBNull.Value):((object)odDnia),DbType.DateTime,(!odDnia.HasValue)?(1):(4))>0;
        }


      /// <summary>
      /// Inserts the current field values; Oper comes from upr.Login and DataCzas from the server
      /// clock, so this needs upr set. It returns true whenever PolBezW returns normally.
      /// </summary>
      public bool Dopisz()
        {
            baza.PolBezW("insert into KPSlTytUZUSDef(KodUbZUS, TypSkladki, OdDnia, KodProcSklPlatnik, KodProcSklUbezp, KluczPodstawy, KodSklPlatnik, KodSklUbezp, KodDniUbezp, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())", kodUbZUS==null?(object)DBNull.Value:kodUbZUS,DbType.AnsiString,kodUbZUS==null?1:kodUbZUS.Length, typSkladki==null?(object)DBNull.Value:typSkladki,DbType.AnsiString,typSkladki==null?1:typSkladki.Length, (!odDnia.HasValue)?(DBNull.Value):((object)odDnia),DbType.DateTime,(!odDnia.HasValue)?(1):(4), kodProcSklPlatnik==null?(object)DBNull.Value:kodProcSklPlatnik,DbType.AnsiString,kodProcSklPlatnik==null?1:kodProcSklPlatnik.Length, kodProcSklUbezp==null?(object)DBNull.Value:kodProcSklUbezp,DbType.AnsiString,kodProcSklUbezp==null?1:kodProcSklUbezp.Length, kluczPodstawy==null?(object)DBNull.Value:kluczPodstawy,DbType.AnsiString,kluczPodstawy==null?1:kluczPodstawy.Length, kodSklPlatnik==null?(object)DBNull.Value:kodSklPlatnik,DbType.AnsiString,kodSklPlatnik==null?1:kodSklPlatnik.Length, kodSklUbezp==null?(object)DBNull.Value:kodSklUbezp,DbType.AnsiString,kodSklUbezp==null?1:kodSklUbezp.Length, kodDniUbezp==null?(object)DBNull.Value:kodDniUbezp,DbType.AnsiString,kodDniUbezp==null?1:kodDniUbezp.Length, upr.Login,DbType.AnsiString,upr.Login.Length);
            return true;
        }

      public bool Modyfikuj()
        {
            baza.PolBezW("update KPSlTytUZUSDef set KodUbZUS=@0, TypSkladki=@1, OdDnia=@2, KodProcSklPlatnik=@3, KodProcSklUbezp=@4, KluczPodstawy=@5, KodSklPlatnik=@6, KodSklUbezp=@7, KodDniUbezp=@8, Oper=@9, DataCzas=GetDate() where KodUbZUS=@10 and TypSkladki=@11 and OdDnia=@12", kodUbZUS==null?(object)DBNull.Value:kodUbZUS,DbType.AnsiString,kodUbZUS==null?1:kodUbZUS.Length, typSkladki==null?(object)DBNull.Value:typSkladki,DbType.AnsiString,typSkladki==null?1:typSkladki.Length, (!odDnia.HasValue)?(DBNull.Value):((object)odDnia),DbType.DateTime,(!odDnia.HasValue)?(1):(4), kodProcSklPlatnik==null?(object)DBNull.Value:kodProcSklPlatnik,DbType.AnsiString,kodProcSklPlatnik==null?1:kodProcSklPlatnik.Length, kodProcSklUbezp==null?(object)DBNull.Value:kodProcSklUbezp,DbType.AnsiString,kodProcSklUbezp==null?1:kodProcSklUbezp.Length, kluczPodstawy==null?(object)DBNull.Value:kluczPodstawy,DbType.AnsiString,kluczPodstawy==null?1:kluczPodstawy.Length, kodSklPlatnik==null?(object)DBNull.Value:kodSklPlatnik,DbType.AnsiString,kodSklPlatnik==null?1:kodSklPlatnik.Length, kodSklUbezp==null?(object)DBNull.Value:kodSklUbezp,DbType.AnsiString,kodSklUbezp==null?1:kodSklUbezp.Length, kodDniUbezp==null?(object)DBNull.Value:kodDniUbezp,DbType.AnsiString,kodDniUbezp==null?1:kodDniUbezp.Length, upr.Login,DbType.AnsiString,upr.Login.Length, kodUbZUS==null?(object)DBNull.Value:kodUbZUS,DbType.AnsiString,kodUbZUS==null?1:kodUbZUS.Length, typSkladki==null?(object)DBNull.Value:typSkladki,DbType.AnsiString,typSkladki==null?1:typSkladki.Length, (!odDnia.HasValue)?(DBNull.Value):((object)odDnia),DbType.DateTime,(!odDnia.HasValue)?(1):(4));
          return true;
        }
 
      public bool Usun()
      {
          // The connection is opened unconditionally, but it is closed here only when this call
          // also opened the transaction.
          baza.OtworzPolaczenie();
          // otw tells whether this call started the transaction; when it is false, commit,
          // rollback and closing are left to the caller.
          bool otw = baza.OtworzTransakcje();
          oper = upr.Login;
          dataCzas = DateTime.Now;
            try
            {
                // The row is first rewritten with the current login and server time, then deleted,
                // both inside the same transaction, so a failing delete also rolls back this
                // update when otw is true.
                Modyfikuj();
                baza.PolBezW("delete from KPSlTytUZUSDef where KodUbZUS=@0 and TypSkladki=@1 and OdDnia=@2 ", kodUbZUS==null?(object)DBNull.Value:kodUbZUS,DbType.AnsiString,kodUbZUS==null?1:kodUbZUS.Length, typSkladki==null?(object)DBNull.Value:typSkladki,DbType.AnsiString,typSkladki==null?1:typSkladki.Length, (!odDnia.HasValue)?(DBNull.Value):((object)odDnia),DbType.DateTime,(!odDnia.HasValue)?(1):(4));
                if (otw) { baza.ZamknijTransakcje(true);  baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex)
            {
                // Rolls back only a transaction this call opened, then rethrows so the caller sees
                // the failure.
                if (otw) { baza.ZamknijTransakcje(false);  baza.ZamknijPolaczenie(); }
                throw ex;
            }
            return true;
      }

        /// <summary>
        /// Builds an object from any row that carries these column names. Each field is read in its
        /// own try, so a missing column or a value that fails to convert leaves just that field
        /// null. DataRow column lookup ignores case, so the lowercase aliases in the SELECTs still
        /// match.
        /// </summary>
        public static KPSlTytUZUSDef DataRow2KPSlTytUZUSDef(DataRow dr)
        {
            try
            {
                KPSlTytUZUSDef ret = new KPSlTytUZUSDef();
                try { ret.kodUbZUS = dr.IsNull("KodUbZUS") ? null : dr["KodUbZUS"].ToString(); }
                catch { }
                try { ret.typSkladki = dr.IsNull("TypSkladki") ? null : dr["TypSkladki"].ToString(); }
                catch { }
                // Dates are read through their string form and DateTime.Parse, so parsing follows
                // the current culture's date format.
                try { ret.odDnia = (dr.IsNull("OdDnia")) ? ((DateTime?)null) : DateTime.Parse(dr["OdDnia"].ToString()); }
                catch { }
                try { ret.kodProcSklPlatnik = dr.IsNull("KodProcSklPlatnik") ? null : dr["KodProcSklPlatnik"].ToString(); }
                catch { }
                try { ret.kodProcSklUbezp = dr.IsNull("KodProcSklUbezp") ? null : dr["KodProcSklUbezp"].ToString(); }
                catch { }
                try { ret.kluczPodstawy = dr.IsNull("KluczPodstawy") ? null : dr["KluczPodstawy"].ToString(); }
                catch { }
                try { ret.kodSklPlatnik = dr.IsNull("KodSklPlatnik") ? null : dr["KodSklPlatnik"].ToString(); }
                catch { }
                try { ret.kodSklUbezp = dr.IsNull("KodSklUbezp") ? null : dr["KodSklUbezp"].ToString(); }
                catch { }
                try { ret.kodDniUbezp = dr.IsNull("KodDniUbezp") ? null : dr["KodDniUbezp"].ToString(); }
                catch { }
                try { ret.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { ret.dataCzas = (dr.IsNull("DataCzas")) ? ((DateTime?)null) : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return ret;
            }
            catch { return null; }
        }


      /// <summary>
      /// Returns the index in dt of the first row whose KodUbZUS, TypSkladki and OdDnia match x
      /// when all are compared as strings, or -1 when x is null or no row matches.
      /// </summary>
      public static int SzukajPozWDT(KPSlTytUZUSDef x, DataTable dt)
      {
        if (x != null)
        {
          int i = 0;
          while (i < dt.Rows.Count && (dt.Rows[i]["KodUbZUS"].ToString()!=x.kodUbZUS.ToString() || dt.Rows[i]["TypSkladki"].ToString()!=x.typSkladki.ToString() || dt.Rows[i]["OdDnia"].ToString()!=x.odDnia.ToString())) i++;
          // Reaching Rows.Count means the loop scanned every row without a match.
          if (i != dt.Rows.Count) return i;
          return -1;
        }
        return -1;
      }


      /// <summary>
      /// Returns the first row of dt whose named column, as a string, equals wartKolumny, converted
      /// to an object. It returns null when nothing matches or when anything throws, for example an
      /// unknown column name.
      /// </summary>
      public static KPSlTytUZUSDef SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                return KPSlTytUZUSDef.DataRow2KPSlTytUZUSDef(dt.Rows[i]);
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


      /// <summary>
      /// True when some entry's KodSklPlatnik matches a KodSkl in KPOpisKlZal rows with the given
      /// KodKlucza. The key is passed as DbType.String, not AnsiString as elsewhere, and its Length
      /// is read, so klucz must not be null.
      /// </summary>
      public static bool CzyIstniejaWierszeDlaKluczaKosztow(string klucz)
        {
            return baza.PolDajInt("SELECT COUNT(*) from KPSlTytUZUSDef d, KPOpisKlZal o where o.KodKlucza=@0 and d.KodSklPlatnik=o.KodSkl", klucz, DbType.String, klucz.Length)>0;
        }



      /// <summary>
      /// Existence check on the code alone, over any type and date.
      /// </summary>
      public static bool CzyIstnieje(string kodUbZUS)
      {
          return baza.PolDajInt("select count(*) from KPSlTytUZUSDef where KodUbZUS=@0 ", kodUbZUS==null?(object)DBNull.Value:kodUbZUS,DbType.AnsiString,kodUbZUS==null?1:kodUbZUS.Length)>0;
      }
      

      /// <summary>
      /// Returns the latest OdDnia for the code, or 1999-01-01 when the code has no rows; the
      /// existence check keeps the max query from running when there is no row for it.
      /// </summary>
      public static DateTime DajMaxData(string kodUbZUS)
      {
          if(!CzyIstnieje(kodUbZUS))
              return new DateTime(1999,1,1);

          return baza.PolDajDateTime("select max(OdDnia) from KPSlTytUZusDef where KodUbZUS=@0", kodUbZUS==null?(object)DBNull.Value:kodUbZUS,DbType.AnsiString,kodUbZUS==null?1:kodUbZUS.Length);
      }


      /// <summary>
      /// Returns every row for the code in the order the database returns them; with no rows the
      /// result is null, not an empty array.
      /// </summary>
      public static KPSlTytUZUSDef[] DajObiekty( string kodUbZUS)
        {
          DataTable dt = baza.PolDajDT_DA("select kodUbZUS, typSkladki, odDnia, kodProcSklPlatnik, kodProcSklUbezp, kluczPodstawy, kodSklPlatnik, kodSklUbezp, kodDniUbezp, oper, dataCzas from KPSlTytUZUSDef where KodUbZUS=@0 ", kodUbZUS==null?(object)DBNull.Value:kodUbZUS,DbType.AnsiString,kodUbZUS==null?1:kodUbZUS.Length);          
          // The array is sized to the row count and filled in row order by the index i.
          KPSlTytUZUSDef[] ret = new KPSlTytUZUSDef[dt.Rows.Count];
            if (dt.Rows.Count > 0)
            {
                int i = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    ret[i++] = KPSlTytUZUSDef.DataRow2KPSlTytUZUSDef(dr);
                }
                return ret;
            }
            else return null;
        }


      /// <summary>
      /// Prefix search: "12" becomes the LIKE pattern "12%", and a value that already ends in % is
      /// used unchanged. Other % or _ characters inside the prefix still act as wildcards. Like
      /// DajObiekty, it returns null when nothing matches.
      /// </summary>
      public static KPSlTytUZUSDef[] DajObiekty_KodUbZusZaczynaSieOd_TypSkladki(string poczatekKodUbZUS, string typSkladki)
        {
            string kod= poczatekKodUbZUS.EndsWith("%") ? poczatekKodUbZUS : poczatekKodUbZUS + "%";

            DataTable dt = baza.PolDajDT_DA("select kodUbZUS, typSkladki, odDnia, kodProcSklPlatnik, kodProcSklUbezp, kluczPodstawy, kodSklPlatnik, kodSklUbezp, kodDniUbezp, oper, dataCzas from KPSlTytUZUSDef where KodUbZUS like @0 AND TypSkladki=@1", kod==null?(object)DBNull.Value:kod,DbType.AnsiString,kod==null?1:kod.Length,typSkladki,DbType.AnsiString,typSkladki.Length);          
          KPSlTytUZUSDef[] ret = new KPSlTytUZUSDef[dt.Rows.Count];
            if (dt.Rows.Count > 0)
            {
                int i = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    ret[i++] = KPSlTytUZUSDef.DataRow2KPSlTytUZUSDef(dr);
                }
                return ret;
            }
            else return null;
        }



      /// <summary>
      /// Matches on code and date with any type. When several types share that key, the first row
      /// returned is used, and without ORDER BY the database decides which one that is.
      /// </summary>
      public static KPSlTytUZUSDef DajObiektBezTypu(string kodUbZUS, DateTime? odDnia)
        {
          DataTable dt = baza.PolDajDT_DA("select kodUbZUS, typSkladki, odDnia, kodProcSklPlatnik, kodProcSklUbezp, kluczPodstawy, kodSklPlatnik, kodSklUbezp, kodDniUbezp, oper, dataCzas from KPSlTytUZUSDef where KodUbZUS=@0 AND OdDnia=@1", kodUbZUS==null?(object)DBNull.Value:kodUbZUS,DbType.AnsiString,kodUbZUS==null?1:kodUbZUS.Length, (!odDnia.HasValue)?(DBNull.Value):((object)odDnia),DbType.DateTime,(!odDnia.HasValue)?(1):(4));          
          KPSlTytUZUSDef ret = null;
                if (dt.Rows.Count > 0)
                {
                    ret = KPSlTytUZUSDef.DataRow2KPSlTytUZUSDef(dt.Rows[0]);
                }
            return ret;
        }

      /// <summary>
      /// SELECT * still maps correctly because DataRow2KPSlTytUZUSDef reads columns by name;
      /// typSkladki must not be null because its Length is read. It returns null when nothing
      /// matches.
      /// </summary>
      public static KPSlTytUZUSDef[] DajObiektyDlaTypuSkladki(string typSkladki )
        {
            DataTable dt = baza.PolDajDT_DA("select * from KPSlTytUZUSDef where TypSkladki=@0 ", typSkladki,DbType.AnsiString,typSkladki.Length);
            KPSlTytUZUSDef[] ret = new KPSlTytUZUSDef[dt.Rows.Count];
            if (dt.Rows.Count > 0)
            {
                int i = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    ret[i++] = KPSlTytUZUSDef.DataRow2KPSlTytUZUSDef(dr);
                }
                return ret;
            }
            else return null;
        }

      /// <summary>
      /// Fills or refreshes the table named KPSlTytUZUSDef inside the caller's DataSet and returns
      /// that same DataSet. The inner join drops entries whose TypSkladki has no KPSlTypSkPl row,
      /// and Typ_NazwaSkr joins the type code and its short name with a space, e.g. "A" and "Xyz"
      /// give "A Xyz".
      /// </summary>
      public static DataSet DajWszystko(DataSet  ds)
      {
          baza.PolDajDS_DA(@"SELECT        KPSlTytUZUSDef.KodUbZUS, KPSlTytUZUSDef.TypSkladki, KPSlTytUZUSDef.OdDnia, KPSlTytUZUSDef.KodProcSklPlatnik, 
                         KPSlTytUZUSDef.KodProcSklUbezp, KPSlTytUZUSDef.KluczPodstawy, KPSlTytUZUSDef.KodSklPlatnik, KPSlTytUZUSDef.KodSklUbezp, 
                         KPSlTytUZUSDef.KodDniUbezp, KPSlTytUZUSDef.Oper, KPSlTytUZUSDef.DataCzas, 
                         KPSlTytUZUSDef.TypSkladki + ' ' + KPSlTypSkPl.NazwaSkr AS Typ_NazwaSkr
                         FROM            KPSlTytUZUSDef INNER JOIN
                         KPSlTypSkPl ON KPSlTytUZUSDef.TypSkladki = KPSlTypSkPl.TypSkPl"
                                     ,"KPSlTytUZUSDef", ds);
          
          // The three-column primary key lets Rows.Find locate a row by its full key and makes the
          // DataTable reject duplicate keys.
          ds.Tables["KPSlTytUZUSDef"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlTytUZUSDef"].Columns["KodUbZUS"] , 
            ds.Tables["KPSlTytUZUSDef"].Columns["TypSkladki"], ds.Tables["KPSlTytUZUSDef"].Columns["OdDnia"]}; 
          return ds;
      }



    }
}
