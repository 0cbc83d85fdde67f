/*
 * Maps rows of the KPLimityV2 table to objects and back. Static readers fill a DataSet or return
 * one object found by the four-column key (NrTablicyKP, OkresLimitu, DataZmiany, Lp), and instance
 * methods insert, update or delete the row that the object's own key points to. SetBaza and
 * SetUprawnienia must be called before anything else, because every query goes through the static
 * baza and every write puts upr.Login into Oper. DataRow2KPLimityV2 turns a fetched row into an
 * object for DajObiekt and SzukajPozWDTPoKolumnie. Other readers list the change dates for a table
 * and period, load the limits in force before a given date, and give the next ordinal number.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor.XKPSlowniki {
   [InitDb]
   [InitUpr]
   public class KPLimityV2 : IKlasaDziedzinowa {
      /// <summary>
      /// These four fields form the key used in every where clause. They are sent as Int16 (size
      /// 2), a one-character fixed string, DateTime (size 4) and Int16 (size 2). A null key part is
      /// sent as DBNull with size 1.
      /// </summary>
      public int? nrTablicyKP;
      public char? okresLimitu;
      public DateTime? dataZmiany;
      public int? lp;
      public bool? czyPrzedzial;
      /// <summary>
      /// Sent as AnsiString sized to its current length, or size 1 when null.
      /// </summary>
      public string kateg;
      /// <summary>
      /// Sent as a decimal with precision 15 and scale 4. The six limit fields below use precision
      /// 10 and scale 4.
      /// </summary>
      public decimal? stopa;
      public decimal? limitOd;
      public decimal? limitDo;
      public decimal? wynikLimitOd;
      public decimal? wynikLimitDo;
      public decimal? ulgaLimitOd;
      public decimal? ulgaLimitDo;
      /// <summary>
      /// Dopisz and Modyfikuj do not write these two values from the object: Oper always gets
      /// upr.Login and DataCzas gets the server's GetDate().
      /// </summary>
      public string oper;
      public DateTime? dataCzas;

      /// <summary>
      /// Static, so every instance and every static method uses the same connection object and the
      /// same login.
      /// </summary>
      private static DostepBd baza;
      private static Uprawnienia upr;
      public static void SetBaza(Infra.Bazy.DostepBd baza1) {
         baza = baza1;
      }
      public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) {
         upr = upr1;
      }
      public KPLimityV2(int? nrTablicyKP, char? okresLimitu, DateTime? dataZmiany, int? lp, bool? czyPrzedzial, string kateg, decimal? stopa, decimal? limitOd, decimal? limitDo, decimal? wynikLimitOd, decimal? wynikLimitDo, decimal? ulgaLimitOd, decimal? ulgaLimitDo, string oper, DateTime? dataCzas) {
         this.nrTablicyKP = nrTablicyKP;
         this.okresLimitu = okresLimitu;
         this.dataZmiany = dataZmiany;
         this.lp = lp;
         this.czyPrzedzial = czyPrzedzial;
         this.kateg = kateg;
         this.stopa = stopa;
         this.limitOd = limitOd;
         this.limitDo = limitDo;
         this.wynikLimitOd = wynikLimitOd;
         this.wynikLimitDo = wynikLimitDo;
         this.ulgaLimitOd = ulgaLimitOd;
         this.ulgaLimitDo = ulgaLimitDo;
         this.oper = oper;
         this.dataCzas = dataCzas;
      }
      public KPLimityV2() {}
      /// <summary>
      /// Loads the whole table into a table named "KPLimityV2" inside ds. It then sets the four key
      /// columns as that table's primary key, so callers can use Rows.Find with (NrTablicyKP,
      /// OkresLimitu, DataZmiany, Lp). Column lookup by name in a DataTable falls back to a
      /// case-insensitive match, so "NrTablicyKP" finds the selected nrTablicyKP column.
      /// </summary>
      public static DataSet DajWszystko(DataSet ds) {
         baza.PolDajDS_DA("select nrTablicyKP, okresLimitu, dataZmiany, lp, czyPrzedzial, kateg, stopa, limitOd, limitDo, wynikLimitOd, wynikLimitDo, ulgaLimitOd, ulgaLimitDo, oper, dataCzas from KPLimityV2", "KPLimityV2", ds);
         ds.Tables["KPLimityV2"].PrimaryKey = new DataColumn[] { ds.Tables["KPLimityV2"].Columns["NrTablicyKP"], ds.Tables["KPLimityV2"].Columns["OkresLimitu"], ds.Tables["KPLimityV2"].Columns["DataZmiany"], ds.Tables["KPLimityV2"].Columns["Lp"] };
         return ds;
      }
      public static KPLimityV2 DajObiekt(int? nrTablicyKP, char? okresLimitu, DateTime? dataZmiany, int? lp) {
         // The arguments come in groups of three: value, DbType and size. The @0..@3 placeholders
         // take the groups in order.
         DataTable dt = baza.PolDajDT_DA("select nrTablicyKP, okresLimitu, dataZmiany, lp, czyPrzedzial, kateg, stopa, limitOd, limitDo, wynikLimitOd, wynikLimitDo, ulgaLimitOd, ulgaLimitDo, oper, dataCzas from KPLimityV2 where NrTablicyKP=@0 AND OkresLimitu=@1 AND DataZmiany=@2 AND Lp=@3", nrTablicyKP ?? (object)DBNull.Value, DbType.Int16, (!nrTablicyKP.HasValue) ? 1:2, okresLimitu ?? (object)DBNull.Value, DbType.StringFixedLength, (!okresLimitu.HasValue) ? 1:1, dataZmiany ?? (object)DBNull.Value, DbType.DateTime, (!dataZmiany.HasValue) ? 1:4, lp ?? (object)DBNull.Value, DbType.Int16, (!lp.HasValue) ? 1:2);
         KPLimityV2 res = null;
         // Only the first matching row is used. The result stays null when nothing matches.
         if(dt.Rows.Count > 0)
            res = DataRow2KPLimityV2(dt.Rows[0]); 
         return res;
      }
      public static bool CzyIstnieje(int? nrTablicyKP, char? okresLimitu, DateTime? dataZmiany, int? lp) {
         // True when at least one row has this key. No data is loaded.
         return baza.PolDajInt("select count(*) from KPLimityV2 where NrTablicyKP=@0 AND OkresLimitu=@1 AND DataZmiany=@2 AND Lp=@3", nrTablicyKP ?? (object)DBNull.Value, DbType.Int16, (!nrTablicyKP.HasValue) ? 1:2, okresLimitu ?? (object)DBNull.Value, DbType.StringFixedLength, (!okresLimitu.HasValue) ? 1:1, dataZmiany ?? (object)DBNull.Value, DbType.DateTime, (!dataZmiany.HasValue) ? 1:4, lp ?? (object)DBNull.Value, DbType.Int16, (!lp.HasValue) ? 1:2) > 0;
      }
      public bool Dopisz() {
         // Placeholders @0..@13 follow the argument groups in order, and @13 is the login. A
         // decimal value travels inside a DbParameterPacket together with its precision and scale.
         // The method returns true whenever PolBezW returns.
         baza.PolBezW("insert into KPLimityV2(NrTablicyKP, OkresLimitu, DataZmiany, Lp, CzyPrzedzial, Kateg, Stopa, LimitOd, LimitDo, WynikLimitOd, WynikLimitDo, UlgaLimitOd, UlgaLimitDo, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, GetDate())", nrTablicyKP ?? (object)DBNull.Value, DbType.Int16, (!nrTablicyKP.HasValue) ? 1:2, okresLimitu ?? (object)DBNull.Value, DbType.StringFixedLength, (!okresLimitu.HasValue) ? 1:1, dataZmiany ?? (object)DBNull.Value, DbType.DateTime, (!dataZmiany.HasValue) ? 1:4, lp ?? (object)DBNull.Value, DbType.Int16, (!lp.HasValue) ? 1:2, czyPrzedzial ?? (object)DBNull.Value, DbType.Boolean, (!czyPrzedzial.HasValue) ? 1:1, kateg ?? (object) DBNull.Value, DbType.AnsiString, kateg == null ? 1 : kateg.Length, new DbParameterPacket( stopa ?? (object)DBNull.Value, 15, 4), DbType.Decimal, 5, new DbParameterPacket( limitOd ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, new DbParameterPacket( limitDo ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, new DbParameterPacket( wynikLimitOd ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, new DbParameterPacket( wynikLimitDo ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, new DbParameterPacket( ulgaLimitOd ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, new DbParameterPacket( ulgaLimitDo ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length);
         return true;
      }
      public bool Modyfikuj() {
         // The key columns are set to the same values the where clause (@14..@17) searches for,
         // because both come from the same fields. So this method cannot change a row's key;
         // moving a row to another key means Usun followed by Dopisz.
         baza.PolBezW("update KPLimityV2 set NrTablicyKP=@0, OkresLimitu=@1, DataZmiany=@2, Lp=@3, CzyPrzedzial=@4, Kateg=@5, Stopa=@6, LimitOd=@7, LimitDo=@8, WynikLimitOd=@9, WynikLimitDo=@10, UlgaLimitOd=@11, UlgaLimitDo=@12, Oper=@13, DataCzas=GetDate() where NrTablicyKP=@14 and OkresLimitu=@15 and DataZmiany=@16 and Lp=@17", nrTablicyKP ?? (object)DBNull.Value, DbType.Int16, (!nrTablicyKP.HasValue) ? 1:2, okresLimitu ?? (object)DBNull.Value, DbType.StringFixedLength, (!okresLimitu.HasValue) ? 1:1, dataZmiany ?? (object)DBNull.Value, DbType.DateTime, (!dataZmiany.HasValue) ? 1:4, lp ?? (object)DBNull.Value, DbType.Int16, (!lp.HasValue) ? 1:2, czyPrzedzial ?? (object)DBNull.Value, DbType.Boolean, (!czyPrzedzial.HasValue) ? 1:1, kateg ?? (object) DBNull.Value, DbType.AnsiString, kateg == null ? 1 : kateg.Length, new DbParameterPacket( stopa ?? (object)DBNull.Value, 15, 4), DbType.Decimal, 5, new DbParameterPacket( limitOd ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, new DbParameterPacket( limitDo ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, new DbParameterPacket( wynikLimitOd ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, new DbParameterPacket( wynikLimitDo ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, new DbParameterPacket( ulgaLimitOd ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, new DbParameterPacket( ulgaLimitDo ?? (object)DBNull.Value, 10, 4), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length, nrTablicyKP ?? (object)DBNull.Value, DbType.Int16, (!nrTablicyKP.HasValue) ? 1:2, okresLimitu ?? (object)DBNull.Value, DbType.StringFixedLength, (!okresLimitu.HasValue) ? 1:1, dataZmiany ?? (object)DBNull.Value, DbType.DateTime, (!dataZmiany.HasValue) ? 1:4, lp ?? (object)DBNull.Value, DbType.Int16, (!lp.HasValue) ? 1:2);
         return true;
      }
      public bool Usun() {
         // The connection and transaction are opened before the update and delete, so both
         // statements run under one transaction.
         baza.OtworzPolaczenie();
         // Commit or rollback and closing happen below only when czyZew is true. Otherwise the
         // connection and transaction are left open for the caller to finish.
         bool czyZew = baza.OtworzTransakcje();
         this.oper = upr.Login;
         // The row is first rewritten by Modyfikuj, which stamps Oper with upr.Login and DataCzas
         // with the server time, and is then deleted. The same login is also copied into the
         // object.
         this.dataCzas = DateTime.Now;

         try {
            Modyfikuj();
            baza.PolBezW("delete from KPLimityV2 where NrTablicyKP=@0 and OkresLimitu=@1 and DataZmiany=@2 and Lp=@3 " , nrTablicyKP ?? (object)DBNull.Value, DbType.Int16, (!nrTablicyKP.HasValue) ? 1:2, okresLimitu ?? (object)DBNull.Value, DbType.StringFixedLength, (!okresLimitu.HasValue) ? 1:1, dataZmiany ?? (object)DBNull.Value, DbType.DateTime, (!dataZmiany.HasValue) ? 1:4, lp ?? (object)DBNull.Value, DbType.Int16, (!lp.HasValue) ? 1:2);
            if(czyZew) {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
         } catch (Exception e) {
             // On any failure the transaction is rolled back only when this call opened it, and
             // the exception is then thrown again to the caller.
             if(czyZew) {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
             }
             throw e;
         }
         return true;
      }
      /// <summary>
      /// Each field is read in its own try block, so a missing column or a value that fails to
      /// parse leaves only that field null while the rest are still filled. Values go through
      /// ToString and Parse, so they must round-trip under the current culture. For example,
      /// OkresLimitu "M" becomes 'M', but an empty string throws on [0] and leaves okresLimitu
      /// null. The outer catch returns null only if something outside those blocks fails.
      /// </summary>
      public static KPLimityV2 DataRow2KPLimityV2(DataRow dr) {
         try {
             KPLimityV2 k = new KPLimityV2();
             try { k.nrTablicyKP=!dr.IsNull("NrTablicyKP") ? (int ?)int.Parse(dr["NrTablicyKP"].ToString()) : (int ?)null; } catch {}
             try { k.okresLimitu=!dr.IsNull("OkresLimitu") ? (char ?)dr["OkresLimitu"].ToString()[0] : (char ?)null; } catch {}
             try { k.dataZmiany=!dr.IsNull("DataZmiany") ? (DateTime ?)DateTime.Parse(dr["DataZmiany"].ToString()) : (DateTime ?)null; } catch {}
             try { k.lp=!dr.IsNull("Lp") ? (int ?)int.Parse(dr["Lp"].ToString()) : (int ?)null; } catch {}
             try { k.czyPrzedzial=!dr.IsNull("CzyPrzedzial") ? (bool ?)bool.Parse(dr["CzyPrzedzial"].ToString()) : (bool ?)null; } catch {}
             try { k.kateg=dr.IsNull("Kateg") ? null : dr["Kateg"].ToString(); } catch {}
             try { k.stopa=!dr.IsNull("Stopa") ? (decimal ?)decimal.Parse(dr["Stopa"].ToString()) : (decimal ?)null; } catch {}
             try { k.limitOd=!dr.IsNull("LimitOd") ? (decimal ?)decimal.Parse(dr["LimitOd"].ToString()) : (decimal ?)null; } catch {}
             try { k.limitDo=!dr.IsNull("LimitDo") ? (decimal ?)decimal.Parse(dr["LimitDo"].ToString()) : (decimal ?)null; } catch {}
             try { k.wynikLimitOd=!dr.IsNull("WynikLimitOd") ? (decimal ?)decimal.Parse(dr["WynikLimitOd"].ToString()) : (decimal ?)null; } catch {}
             try { k.wynikLimitDo=!dr.IsNull("WynikLimitDo") ? (decimal ?)decimal.Parse(dr["WynikLimitDo"].ToString()) : (decimal ?)null; } catch {}
             try { k.ulgaLimitOd=!dr.IsNull("UlgaLimitOd") ? (decimal ?)decimal.Parse(dr["UlgaLimitOd"].ToString()) : (decimal ?)null; } catch {}
             try { k.ulgaLimitDo=!dr.IsNull("UlgaLimitDo") ? (decimal ?)decimal.Parse(dr["UlgaLimitDo"].ToString()) : (decimal ?)null; } catch {}
             try { k.oper=dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
             try { k.dataCzas=!dr.IsNull("DataCzas") ? (DateTime ?)DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime ?)null; } catch {}
            return k;
         } catch { return null; }
      }

      /// <summary>
      /// Does a linear scan and returns the index of the first row whose four key columns, compared
      /// as strings, equal the object's key; otherwise it returns -1, and it also returns -1 for a
      /// null object. A null key field and a DBNull cell both give "", so they count as equal.
      /// DataZmiany matches only when both sides format the date the same way.
      /// </summary>
      public static int SzukajPozWDT(KPLimityV2 x, DataTable dt) {
	  if(x != null) {
	     int i=0;
	     while (i<dt.Rows.Count &&(dt.Rows[i]["NrTablicyKP"].ToString() != x.nrTablicyKP.ToString() 
         || dt.Rows[i]["OkresLimitu"].ToString() != x.okresLimitu.ToString() 
         || dt.Rows[i]["DataZmiany"].ToString() != x.dataZmiany.ToString() 
         || dt.Rows[i]["Lp"].ToString() != x.lp.ToString() )) i++;
	     if(i != dt.Rows.Count) return i;
	     return -1;
	  } else return -1;
      }
      /// <summary>
      /// Returns the first row whose named column, as a string, equals wartKolumny, converted to an
      /// object. It returns null when no row matches or when the lookup throws, for example because
      /// the column name is not in dt.
      /// </summary>
      public static KPLimityV2 SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
	  try {
	     int i=0;
	     while (i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
	     if(i == dt.Rows.Count) return null;
	     return (DataRow2KPLimityV2(dt.Rows[i]));
	  } catch { return null; }
      }
	  
      #region IKlasaDziedzinowa Members

      /// <summary>
      /// These interface members return fixed values (null, false or "") and never read klucz.
      /// </summary>
      public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
         return null;
      }
      public bool I_SprawdzPoprawnosc(string klucz) {
         return false;
      }
      public string I_PobierzOpis(string klucz) {
         return "";
      }
      public string I_DajKlucz() {
         return "";
      }

      #endregion IKlasaDziedzinowa Members

      /// <summary>
      /// Pobiera wszystkie daty zmiany dla danej tablicy KP
      /// </summary>
      /// <param name="nrTablicy"></param>
      /// <param name="ds"></param>
      /// <returns></returns>
      public static DataSet DajDatyZmiany(int nrTablicy, char okresLimitu, string tabela, DataSet ds)
      {
         // Gives each distinct change date for one table and period, newest first, in the table
         // named by tabela. The method returns whatever PolDajDS_DA returns.
         return baza.PolDajDS_DA("SELECT DISTINCT(DataZmiany) DataZmiany FROM KPLimityV2 WHERE NrTablicyKP=@0 AND OkresLimitu=@1 ORDER BY DataZmiany DESC", tabela, ds, nrTablicy, DbType.Int32, 4, okresLimitu, DbType.String, 1);
      }

      /// <summary>
      /// Pobiera limity z ostatniej daty zmiany wcześniejszej niż podana, dla danej tablicy KP i okresu limitu
      /// </summary>
      /// <param name="ds"></param>
      /// <param name="orderBy">Pole słúżące do określenia sortowania wyników</param>
      /// <returns></returns>
      public static DataSet DajWszystko(int nrTablicy, char okresLimitu, DateTime maxDataZmiany, DataSet ds, string orderBy = "")
      {
          // orderBy is used only when it is non-empty and made solely of letters, digits,
          // underscore, dot, comma and space; anything else falls back to "order by lp". For
          // example, "stopa desc" gives "order by stopa desc", while "lp--" or null gives "order
          // by lp".
          string sortowanie = (orderBy == "" || !Regex.IsMatch(orderBy ?? "", @"^[A-Za-z0-9_., ]+$")) ? "order by lp" : "order by " + orderBy;
          // For each row, the correlated subquery finds the latest DataZmiany of the same table
          // and period that is strictly earlier than maxDataZmiany, and keeps only rows with that
          // date. For example, with change dates D1 < D2 < D3 and maxDataZmiany equal to D3, only
          // the D2 rows come back; with maxDataZmiany at or before D1, no rows come back.
          baza.PolDajDS_DA("select l1.nrTablicyKP, l1.okresLimitu, l1.dataZmiany, l1.lp, l1.czyPrzedzial, l1.kateg, l1.stopa, l1.limitOd, l1.limitDo, l1.wynikLimitOd, l1.wynikLimitDo, l1.ulgaLimitOd, l1.ulgaLimitDo, l1.oper, l1.dataCzas \r\n" +
                                                      "from KPLimityV2 l1\r\n" +
                                                      "where\r\n" +
                                                      "l1.DataZmiany = (select MAX(l2.DataZmiany) From KPLimityV2 l2 where l1.NrTablicyKP = l2.NrTablicyKP AND l1.OkresLimitu = l2.OkresLimitu AND l2.DataZmiany < @0)\r\n" +
                                                      "AND l1.NrTablicyKP=@1 AND l1.OkresLimitu=@2 " + sortowanie, 
                                                      "KPLimityV2", 
                                                      ds, 
                                                      maxDataZmiany, DbType.DateTime, 4, 
                                                      nrTablicy, DbType.Int32, 4,
                                                      okresLimitu, DbType.String, 1);
         // The rows are in ds under the table name "KPLimityV2". Unlike the other DajWszystko, no
         // primary key is set on that table.
         return ds;
      }

      /// <summary>
      /// Pobranie następnego numeru porządkowego z max(LP) dla danej tablicy i wybranej daty.
      /// </summary>
      /// <param name="nrTablicy"></param>
      /// <returns></returns>
      public static int DajNastLP(int nrTablicy, char okresLimitu, DateTime dataZmiany) {
         try 
         {
            // Returns the highest lp for that table, period and date plus one, so existing numbers
            // 1, 2 and 3 give 4. Any exception from the query makes the method return 1 instead.
            return baza.PolDajInt("select max(lp) from KPLimityV2 where DataZmiany = @0 AND NrTablicyKP=@1 AND OkresLimitu=@2", dataZmiany, DbType.DateTime, 4, nrTablicy, DbType.Int32, 4, okresLimitu, DbType.String, 1) + 1;
         } catch {
            return 1;
         }
      } 

   }
}
