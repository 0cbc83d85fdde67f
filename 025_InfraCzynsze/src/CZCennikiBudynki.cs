/*
 * Reads and writes rows of the CZCennikiBudynki table, each keyed by the four columns NrCennika,
 * KodBudynku, KodSkladnika and DataCeny, through a shared static DostepBd connection. The static
 * setters must run before any query, since every method reads the static baza and the write
 * methods also read upr. Lookups fill a DataSet or DataTable, and single rows become objects
 * through DataRow2CZCennikiBudynki. Dopisz, Modyfikuj and Usun write the object's own fields back,
 * stamping the current login and the server time. Usun wraps an update and a delete in one
 * transaction.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Czynsze
{
    [InitDb]
    [InitUpr]
    public class CZCennikiBudynki : Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// The first of the four key fields. DajObiekt, CzyIstnieje, Modyfikuj and Usun all match
        /// rows on nrCennika, kodBudynku, kodSkladnika and dataCeny together.
        /// </summary>
        public int? nrCennika;
        public string kodBudynku;
        public string kodSkladnika;
        public DateTime? dataCeny;
        public string jM;
        public decimal? cenaNetto;
        public string stawkaVat;
        public decimal? procVat;
        public decimal? cenaBrutto;
        /// <summary>
        /// Login of the user who last wrote the row. Dopisz and Modyfikuj take it from upr.Login,
        /// not from this field.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;
        
        /// <summary>
        /// Shared by every instance and static method. It stays null until SetBaza is called, so
        /// any query made before then throws a NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies the Login stamped into Oper. It must be set before Dopisz, Modyfikuj or Usun,
        /// or those throw on upr.Login.
        /// </summary>
        private static Uprawnienia upr;
        
        public static void SetBaza(DostepBd baza1) 
        {
            baza=baza1; 
        }
        public static void SetUprawnienia(Uprawnienia upr1) 
        {
            upr=upr1; 
        }

        public CZCennikiBudynki(int? nrCennika, string kodBudynku, string kodSkladnika, DateTime? dataCeny, string jM, decimal? cenaNetto, string stawkaVat, decimal? procVat, decimal? cenaBrutto, string oper, DateTime? dataCzas)
        {
            this.nrCennika=nrCennika;
            this.kodBudynku=kodBudynku;
            this.kodSkladnika=kodSkladnika;
            this.dataCeny=dataCeny;
            this.jM=jM;
            this.cenaNetto=cenaNetto;
            this.stawkaVat=stawkaVat;
            this.procVat=procVat;
            this.cenaBrutto=cenaBrutto;
            this.oper=oper;
            this.dataCzas=dataCzas;
        }
        public CZCennikiBudynki()
        {
        }

        /// <summary>
        /// Fills (or refills) the CZCennikiBudynki table in the given DataSet with every row. It
        /// then sets the four-column key so callers can use Rows.Find. Setting that key throws if
        /// two loaded rows share all four values.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds) 
        {
            baza.PolDajDS_DA("select nrCennika, kodBudynku, kodSkladnika, dataCeny, jM, cenaNetto, stawkaVat, procVat, cenaBrutto, oper, dataCzas from CZCennikiBudynki", "CZCennikiBudynki", ds);
            // Columns are looked up by capitalised names while the query returns lower-case ones.
            // DataColumnCollection falls back to a case-insensitive match when no exact match
            // exists, so both refer to the same columns.
            ds.Tables["CZCennikiBudynki"].PrimaryKey = new DataColumn[] { ds.Tables["CZCennikiBudynki"].Columns["NrCennika"], ds.Tables["CZCennikiBudynki"].Columns["KodBudynku"], ds.Tables["CZCennikiBudynki"].Columns["KodSkladnika"], ds.Tables["CZCennikiBudynki"].Columns["DataCeny"] };
            return ds;
         }

        /// <summary>
        /// Returns the row with exactly this four-part key, or null when none matches. Each
        /// parameter is passed as a value, DbType and size triple, with DBNull standing in for a
        /// null argument and size 1 in that case.
        /// </summary>
        public static CZCennikiBudynki DajObiekt(int? nrCennika, string kodBudynku, string kodSkladnika, DateTime? dataCeny) 
        {
            DataTable dt;
                dt=baza.PolDajDT_DA("select nrCennika, kodBudynku, kodSkladnika, dataCeny, jM, cenaNetto, stawkaVat, procVat, cenaBrutto, oper, dataCzas from CZCennikiBudynki where NrCennika=@0 AND KodBudynku=@1 AND KodSkladnika=@2 AND DataCeny=@3", 
                nrCennika==null?System.DBNull.Value:(object)nrCennika, 
                DbType.Int16,
                nrCennika==null?1:2,
                kodBudynku==null?System.DBNull.Value:(object)kodBudynku, 
                DbType.AnsiString,
                kodBudynku==null?1:kodBudynku.Length,
                kodSkladnika==null?System.DBNull.Value:(object)kodSkladnika, 
                DbType.AnsiString,
                kodSkladnika==null?1:kodSkladnika.Length,
                dataCeny==null?System.DBNull.Value:(object)dataCeny, 
                DbType.DateTime,
                dataCeny==null?1:4);
            CZCennikiBudynki obiekt=null;
            // When the query returns more than one row, only the first is converted.
            if (dt.Rows.Count>0) 
            {
                obiekt=DataRow2CZCennikiBudynki(dt.Rows[0]);
            }
            return obiekt;
        }
		
        /// <summary>
        /// Counts rows matching the full key instead of loading them. Any count above zero means
        /// the key exists.
        /// </summary>
        public static bool CzyIstnieje(int? nrCennika, string kodBudynku, string kodSkladnika, DateTime? dataCeny) 
        {
            int liczba;
                liczba=baza.PolDajInt("select count(*) from CZCennikiBudynki where NrCennika=@0 AND KodBudynku=@1 AND KodSkladnika=@2 AND DataCeny=@3", 
                                                            nrCennika==null?System.DBNull.Value:(object)nrCennika, 
                                                            DbType.Int16,
                                                            nrCennika==null?1:2,
                                                            kodBudynku==null?System.DBNull.Value:(object)kodBudynku, 
                                                            DbType.AnsiString,
                                                            kodBudynku==null?1:kodBudynku.Length,
                                                            kodSkladnika==null?System.DBNull.Value:(object)kodSkladnika, 
                                                            DbType.AnsiString,
                                                            kodSkladnika==null?1:kodSkladnika.Length,
                                                            dataCeny==null?System.DBNull.Value:(object)dataCeny, 
                                                            DbType.DateTime,
                                                            dataCeny==null?1:4);
            return liczba>0; 
        }
         
        /// <summary>
        /// Inserts the object's fields as a new row. DataCzas comes from the server's GetDate()
        /// rather than from the dataCzas field, and Oper comes from the current login. The method
        /// returns true whenever PolBezW returns.
        /// </summary>
        public  bool Dopisz() 
        {
           baza.PolBezW("insert into CZCennikiBudynki(NrCennika, KodBudynku, KodSkladnika, DataCeny, JM, CenaNetto, StawkaVat, ProcVat, CenaBrutto, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())", 
                    nrCennika==null?System.DBNull.Value:(object)nrCennika, 
                    DbType.Int16,
                    nrCennika==null?1:2,
                    kodBudynku==null?System.DBNull.Value:(object)kodBudynku, 
                    DbType.AnsiString,
                    kodBudynku==null?1:kodBudynku.Length,
                    kodSkladnika==null?System.DBNull.Value:(object)kodSkladnika, 
                    DbType.AnsiString,
                    kodSkladnika==null?1:kodSkladnika.Length,
                    dataCeny==null?System.DBNull.Value:(object)dataCeny, 
                    DbType.DateTime,
                    dataCeny==null?1:4,
                    jM==null?System.DBNull.Value:(object)jM, 
                    DbType.AnsiString,
                    jM==null?1:jM.Length,
                    new Paczka(cenaNetto==null?System.DBNull.Value:(object)cenaNetto,10,2), 
                    DbType.Decimal,
                    5,
                    stawkaVat==null?System.DBNull.Value:(object)stawkaVat, 
                    DbType.AnsiString,
                    stawkaVat==null?1:stawkaVat.Length,
                    new Paczka(procVat==null?System.DBNull.Value:(object)procVat,5,2), 
                    DbType.Decimal,
                    5,
                    new Paczka(cenaBrutto==null?System.DBNull.Value:(object)cenaBrutto,10,2), 
                    DbType.Decimal,
                    5,
                    upr.Login, 
                    DbType.AnsiString,
                    upr.Login.Length);
           return true;
         }

        public  bool Modyfikuj() 
        {
            
            baza.PolBezW("update CZCennikiBudynki set NrCennika=@0, KodBudynku=@1, KodSkladnika=@2, DataCeny=@3, JM=@4, CenaNetto=@5, StawkaVat=@6, ProcVat=@7, CenaBrutto=@8, Oper=@9, DataCzas=GetDate() where NrCennika=@10 and KodBudynku=@11 and KodSkladnika=@12 and DataCeny=@13", 
                nrCennika==null?System.DBNull.Value:(object)nrCennika, 
                DbType.Int16,
                nrCennika==null?1:2,
                kodBudynku==null?System.DBNull.Value:(object)kodBudynku, 
                DbType.AnsiString,
                kodBudynku==null?1:kodBudynku.Length,
                kodSkladnika==null?System.DBNull.Value:(object)kodSkladnika, 
                DbType.AnsiString,
                kodSkladnika==null?1:kodSkladnika.Length,
                dataCeny==null?System.DBNull.Value:(object)dataCeny, 
                DbType.DateTime,
                dataCeny==null?1:4,
                jM==null?System.DBNull.Value:(object)jM, 
                DbType.AnsiString,
                jM==null?1:jM.Length,
                new Paczka(cenaNetto==null?System.DBNull.Value:(object)cenaNetto,10,2), 
                DbType.Decimal,
                5,
                stawkaVat==null?System.DBNull.Value:(object)stawkaVat, 
                DbType.AnsiString,
                stawkaVat==null?1:stawkaVat.Length,
                new Paczka(procVat==null?System.DBNull.Value:(object)procVat,5,2), 
                DbType.Decimal,
                5,
                 new Paczka(cenaBrutto==null?System.DBNull.Value:(object)cenaBrutto,10,2), 
                DbType.Decimal,
                5,
                upr.Login, 
                DbType.AnsiString,
                upr.Login.Length, 
                nrCennika==null?System.DBNull.Value:(object)nrCennika, 
                DbType.Int16,
                nrCennika==null?1:2,
                kodBudynku==null?System.DBNull.Value:(object)kodBudynku, 
                DbType.AnsiString,
                kodBudynku==null?1:kodBudynku.Length,
                kodSkladnika==null?System.DBNull.Value:(object)kodSkladnika, 
                DbType.AnsiString,
                kodSkladnika==null?1:kodSkladnika.Length,
                dataCeny==null?System.DBNull.Value:(object)dataCeny, 
                DbType.DateTime,
                dataCeny==null?1:4);
            return true;
        }
        
        /// <summary>
        /// Runs an update and then a delete of the same key inside one transaction. The row first
        /// receives the current login and server time before it is removed. If either statement
        /// fails, the exception is rethrown after a rollback.
        /// </summary>
        public  bool Usun() 
        {
            baza.OtworzPolaczenie();
            // Only when this returns true does the method commit or roll back and close the
            // connection itself. Otherwise the transaction and connection are left open after both
            // the success and the failure paths.
            bool zewnetrzna=baza.OtworzTransakcje();
            // Keeps the in-memory object in step with the Oper and DataCzas values that Modyfikuj
            // writes.
            oper=upr.Login;
            dataCzas=DateTime.Now;
            try
            {
                 Modyfikuj();
                    baza.PolBezW("delete from CZCennikiBudynki where NrCennika=@0 and KodBudynku=@1 and KodSkladnika=@2 and DataCeny=@3 ", 
                nrCennika==null?System.DBNull.Value:(object)nrCennika, 
                DbType.Int16,
                nrCennika==null?1:2,
                kodBudynku==null?System.DBNull.Value:(object)kodBudynku, 
                DbType.AnsiString,
                kodBudynku==null?1:kodBudynku.Length,
                kodSkladnika==null?System.DBNull.Value:(object)kodSkladnika, 
                DbType.AnsiString,
                kodSkladnika==null?1:kodSkladnika.Length,
                dataCeny==null?System.DBNull.Value:(object)dataCeny, 
                DbType.DateTime,
                dataCeny==null?1:4);
                    if (zewnetrzna) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch(Exception exp)
            {
                    if (zewnetrzna) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                    throw exp;
            }

            return true;
        }

        /// <summary>
        /// Builds an object from any DataRow that has these column names. Each field is read in its
        /// own try block. A missing column or an unparsable value leaves only that field null, and
        /// the other fields are still filled. The outer catch returns null if even creating the
        /// object fails.
        /// </summary>
        public static CZCennikiBudynki DataRow2CZCennikiBudynki(DataRow dr)
        {
            try 
            {
                CZCennikiBudynki obiekt=new CZCennikiBudynki();
                                try 
                {
                    // Numbers and dates go through ToString and Parse, so the conversion depends
                    // on the current culture matching the format ToString produced.
                    obiekt.nrCennika=(dr.IsNull("NrCennika"))? (int?) null : (int?) int.Parse(dr["NrCennika"].ToString());
                } catch {}
                try 
                {
                    obiekt.kodBudynku=dr.IsNull("KodBudynku")? null : (string) dr["KodBudynku"].ToString();
                } catch {}
                try 
                {
                    obiekt.kodSkladnika=dr.IsNull("KodSkladnika")? null : (string) dr["KodSkladnika"].ToString();
                } catch {}
                try 
                {
                    obiekt.dataCeny=(dr.IsNull("DataCeny"))? (DateTime?) null : (DateTime?) DateTime.Parse(dr["DataCeny"].ToString());
                } catch {}
                try 
                {
                    obiekt.jM=dr.IsNull("JM")? null : (string) dr["JM"].ToString();
                } catch {}
                try 
                {
                    obiekt.cenaNetto=(dr.IsNull("CenaNetto"))? (decimal?) null : (decimal?) decimal.Parse(dr["CenaNetto"].ToString());
                } catch {}
                try 
                {
                    obiekt.stawkaVat=dr.IsNull("StawkaVat")? null : (string) dr["StawkaVat"].ToString();
                } catch {}
                try 
                {
                    obiekt.procVat=(dr.IsNull("ProcVat"))? (decimal?) null : (decimal?) decimal.Parse(dr["ProcVat"].ToString());
                } catch {}
                try 
                {
                    obiekt.cenaBrutto=(dr.IsNull("CenaBrutto"))? (decimal?) null : (decimal?) decimal.Parse(dr["CenaBrutto"].ToString());
                } catch {}
                try 
                {
                    obiekt.oper=dr.IsNull("Oper")? null : (string) dr["Oper"].ToString();
                } catch {}
                try 
                {
                    obiekt.dataCzas=(dr.IsNull("DataCzas"))? (DateTime?) null : (DateTime?) DateTime.Parse(dr["DataCzas"].ToString());
                } catch {}
                return obiekt;
            } catch {return null;}
            }

        /// <summary>
        /// Returns the index of the first row in dt whose four key columns, compared as strings,
        /// equal x's key fields. It returns -1 when x is null or no row matches. For example, with
        /// key rows at indexes 0 to 4 and a match at index 2, the loop stops at 2 and returns 2.
        /// </summary>
        public static int SzukajPozWDT(CZCennikiBudynki x,DataTable dt)
        {
            if(x!=null)
            {
                int index=0;
                while(index<dt.Rows.Count)
                {
                    if(
(dt.Rows[index]["NrCennika"].ToString()==x.nrCennika.ToString())
&& (dt.Rows[index]["KodBudynku"].ToString()==x.kodBudynku.ToString())
&& (dt.Rows[index]["KodSkladnika"].ToString()==x.kodSkladnika.ToString())
&& (dt.Rows[index]["DataCeny"].ToString()==x.dataCeny.ToString()))
                        break;
                    index++;
                }
                // The loop ends with index equal to Rows.Count only when no row matched.
                if(index!=dt.Rows.Count) return index;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted to an
        /// object. It returns null when no row matches, or when anything throws, for example an
        /// unknown column name.
        /// </summary>
        public static CZCennikiBudynki SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt)
        {
            try
            {
                int index=0;
                while(index<dt.Rows.Count)
                {
                    if(dt.Rows[index][nazwaKolumny].ToString()==wartKolumny)
                        break;
                    index++;
                }
                if(index!=dt.Rows.Count) return DataRow2CZCennikiBudynki(dt.Rows[index]);
                else return null;
            }
            catch
            {
                return null;
            }
        }

     #region IKlasaDziedzinowa Members
      /// <summary>
      /// The IKlasaDziedzinowa members return fixed values and do not touch the table.
      /// </summary>
      public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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
      /// True if any row, in any price list or building, uses this component code. Passing null
      /// throws on kodSkladnika.Length.
      /// </summary>
      public static bool CzyIstnieje(string kodSkladnika)
      {
          return baza.PolDajInt("select count(*) from CZCennikiBudynki where KodSkladnika=@0", kodSkladnika, DbType.AnsiString, kodSkladnika.Length)>0;
      }

      /// <summary>
      /// Loads every row plus NazwaSkladnika from CZSkladniki. Because the join is inner, rows
      /// whose KodSkladnika has no match in CZSkladniki are left out. The key is set as in
      /// DajWszystko.
      /// </summary>
      public static DataSet DajWszystkoNazwaSkladnika(DataSet ds)
      {
          baza.PolDajDS_DA(@"select CZCennikiBudynki.*,CZSkladniki.NazwaSkladnika from CZCennikiBudynki
                                  inner join CZSkladniki on CZCennikiBudynki.KodSkladnika=CZSkladniki.KodSkladnika", "CZCennikiBudynki", ds);
          ds.Tables["CZCennikiBudynki"].PrimaryKey = new DataColumn[] { ds.Tables["CZCennikiBudynki"].Columns["NrCennika"], ds.Tables["CZCennikiBudynki"].Columns["KodBudynku"], ds.Tables["CZCennikiBudynki"].Columns["KodSkladnika"], ds.Tables["CZCennikiBudynki"].Columns["DataCeny"] };

          return ds;       
      }

      /// <summary>
      /// Loads the rows with DataCeny between pDataOd and pDataDo, both ends included. Each row
      /// carries the component's name and type, and the rows are sorted by type, then date, then
      /// name.
      /// </summary>
      public static DataSet DajWszystkoNazwaSkladnikaOdDo(DateTime pDataOd, DateTime pDataDo, DataSet ds)
      {
          baza.PolDajDS_DA(@"select CZCennikiBudynki.*,CZSkladniki.NazwaSkladnika, CZSkladniki.TypSkladnika from CZCennikiBudynki
                                  inner join CZSkladniki on CZCennikiBudynki.KodSkladnika=CZSkladniki.KodSkladnika
                                where CZCennikiBudynki.DataCeny>=@0 and CZCennikiBudynki.DataCeny<=@1
                                order by CZSkladniki.TypSkladnika, CZCennikiBudynki.DataCeny, CZSkladniki.NazwaSkladnika
                ", "CZCennikiBudynki", ds, pDataOd, DbType.DateTime, 10,  pDataDo, DbType.DateTime, 10);
          ds.Tables["CZCennikiBudynki"].PrimaryKey = new DataColumn[] { ds.Tables["CZCennikiBudynki"].Columns["NrCennika"], ds.Tables["CZCennikiBudynki"].Columns["KodBudynku"], ds.Tables["CZCennikiBudynki"].Columns["KodSkladnika"], ds.Tables["CZCennikiBudynki"].Columns["DataCeny"] };

          return ds;
      }

      /// <summary>
      /// Loads the rows of one price list for one building, joined with all CZSkladniki columns,
      /// into a table named by pNazwaTabeli. This lets one DataSet hold several such results under
      /// different names. The price list number is sent as Int16.
      /// </summary>
      public static DataSet DajWszystkoDlaCennikaBudynku(int pNrCennika, string pKodBudynku, DataSet ds, string pNazwaTabeli = "CZCennikiBudynki")
      {
          baza.PolDajDS_DA(@"select CZCennikiBudynki.*,CZSkladniki.* from CZSkladniki
                                  inner join CZCennikiBudynki on CZCennikiBudynki.KodSkladnika=CZSkladniki.KodSkladnika
                                where CZCennikiBudynki.NrCennika=@0 and CZCennikiBudynki.KodBudynku=@1", pNazwaTabeli, ds, pNrCennika, DbType.Int16, 16,
                                pKodBudynku==null?System.DBNull.Value:(object)pKodBudynku, DbType.AnsiString, pKodBudynku==null?1:pKodBudynku.Length);

          // The key is set on the table named by pNazwaTabeli. If that name differs from the table
          // the load actually filled, this lookup returns null and throws.
          ds.Tables[pNazwaTabeli].PrimaryKey = new DataColumn[] { ds.Tables[pNazwaTabeli].Columns["NrCennika"], 
                                              ds.Tables[pNazwaTabeli].Columns["KodBudynku"], ds.Tables[pNazwaTabeli].Columns["KodSkladnika"], 
                                              ds.Tables[pNazwaTabeli].Columns["DataCeny"] };

          return ds;
      }

      /// <summary>
      /// Szuka aktualnego ceniku budynku na podana date
      /// </summary>
      public static CZCennikiBudynki DajObiektData(int nrCennika, string kodBudynku, string kodSkladnika, DateTime dataCeny)
      {
          DataTable dt;
          // Takes rows dated on or before dataCeny, newest first, so row 0 is the price in force
          // on that date. For example, with rows dated day 10 and day 20, asking for day 15
          // selects day 10, and asking for day 5 returns null.
          dt = baza.PolDajDT_DA("select * from CZCennikiBudynki where NrCennika=@0 AND KodBudynku=@1 AND \r\n                                                  " +
                                                  "KodSkladnika=@2 AND DataCeny<=@3  order by DataCeny desc",
                                                  nrCennika, DbType.Int16, 16, kodBudynku, DbType.String, kodBudynku.Length, 
                                                  kodSkladnika, DbType.String, kodSkladnika.Length, dataCeny, DbType.DateTime, 10);
          CZCennikiBudynki obiekt = null;
          if (dt.Rows.Count > 0)
          {
              obiekt = DataRow2CZCennikiBudynki(dt.Rows[0]);
          }
          return obiekt;
      }


      /// <summary>
      /// Copies every row with KodBudynku equal to oldKod under newKod, keeping all other columns,
      /// including Oper and DataCzas. The rows under oldKod remain in place.
      /// </summary>
      public static void ZmienKodBudynku(string oldKod, string newKod)
      {
          // The parameters map as @0 = oldKod, used in WHERE, and @1 = newKod, placed in the
          // selected column list.
          baza.PolBezW(@"insert into CZCennikiBudynki select nrCennika, @1, kodSkladnika, dataCeny, jM, cenaNetto, stawkaVat, procVat, cenaBrutto, oper, dataCzas from CZCennikiBudynki where KodBudynku=@0",
                                             oldKod, DbType.String,oldKod.Length, newKod, DbType.String,newKod.Length);
      }

       /// <summary>
       /// Deletes every row for the building code, across all price lists and dates.
       /// </summary>
       public static void UsunKodBudynku(string pKod)
      {
          baza.PolBezW(@"delete from CZCennikiBudynki  where KodBudynku=@0",
                                             pKod, DbType.String, pKod.Length);
      }

    }
}
