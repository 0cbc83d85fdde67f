/*
 * Maps rows of the CRMKolory table to objects and back, through the static database access and
 * permissions objects that every instance shares. SetBaza must be called before any query method,
 * and SetUprawnienia before Dopisz, Modyfikuj or Usun, which stamp the row with upr.Login. Reads
 * fill a DataSet table keyed on Kod or fetch one row, and each row goes through DataRow2CRMKolory.
 * Writes insert and store the generated key in kod, update by kod, or update and then delete
 * inside a transaction. Two search helpers scan a DataTable that is already loaded, without
 * touching the database.
 */
using System;
using System.Linq;
using System.Data;

namespace CRM
{
   /// <summary>
   /// Klasa encji dziedziny problemowej obslugujaca tabele CRMKolory w bazie danych
   /// </summary>
   [Infra.Formy.InitDb]
   [Infra.Formy.InitUpr]
    public class CRMKolory: Infra.Standardy.IKlasaDziedzinowa
    {
       /// <summary>
       /// Table key; stays null on a new object until Dopisz stores the generated identity here,
       /// and Modyfikuj and Usun locate the row by it.
       /// </summary>
       public System.Int32? kod;
       public System.String nazwa;
       public System.Char? atrybut1;
       public System.Char? atrybut2;
       public System.Char? atrybut3;
       public System.Char? atrybut4;
       public System.Char? atrybut5;
       public System.String oper;
       public System.DateTime? dataCzas;

       /// <summary>
       /// Static, so one connection object serves every instance and every static query; it stays
       /// null until SetBaza runs.
       /// </summary>
       private static Infra.Bazy.DostepBd baza;
       private static Infra.Bezpieczenstwo.Uprawnienia upr;

       public static void SetBaza(Infra.Bazy.DostepBd baza1)
       {
           baza = baza1;
       }

       public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
       {
           upr = upr1;
       }


      /// <summary>
      /// konstruktor inicjujacy klase 
      /// </summary>
      /// <param name="kod"></param>
      /// <param name="nazwa"></param>
      /// <param name="atrybut1"></param>
      /// <param name="atrybut2"></param>
      /// <param name="atrybut3"></param>
      /// <param name="atrybut4"></param>
      /// <param name="atrybut5"></param>
      /// <param name="oper"></param>
      /// <param name="dataCzas"></param>
      public CRMKolory(System.Int32? kod, System.String nazwa, System.Char? atrybut1, System.Char? atrybut2, System.Char? atrybut3, System.Char? atrybut4, System.Char? atrybut5, System.String oper, System.DateTime? dataCzas)
       {
           this.kod = kod;
           this.nazwa = nazwa;
           this.atrybut1 = atrybut1;
           this.atrybut2 = atrybut2;
           this.atrybut3 = atrybut3;
           this.atrybut4 = atrybut4;
           this.atrybut5 = atrybut5;
           this.oper = oper;
           this.dataCzas = dataCzas;
       }

      /// <summary>
      /// konstruktor bezargumentowy inicjuje powyzsza klase obiektem nie zawierajacym zadnych wartosci
      /// </summary>
       public CRMKolory()
       {
       }


       /// <summary>
       /// Pobranie z bazy wszystkich krotek tabeli CRMKolory
       /// </summary>
       /// <param name="ds"></param>
       /// <returns>zwraca tabele CRMKolory posortowane po nazwie</returns>
       public static DataSet DajWszystko(DataSet ds)
       {
           // Loads every row into the table named CRMKolory inside the caller's DataSet. The
           // column is selected as kod and looked up below as Kod, which works because
           // DataColumnCollection falls back to a case-insensitive name match.
           baza.PolDajDS_DA("select kod, nazwa, atrybut1, atrybut2, atrybut3, atrybut4, atrybut5, oper, dataCzas from CRMKolory order by Nazwa", "CRMKolory", ds);
           // Setting the key on Kod lets callers find rows with Rows.Find by colour code.
           ds.Tables["CRMKolory"].PrimaryKey = new DataColumn[] { ds.Tables["CRMKolory"].Columns["Kod"] };
           return ds;
       }

       /// <summary>
       /// Pobranie z bazy pojedynczej krotki o podany parametrze
       /// </summary>
       /// <param name="kod"></param>
       /// <returns>zwraca pojedynczą krotkę tabeli CRMKolory o podanej wartości kodu</returns>
       public static CRMKolory DajObiekt(System.Int32? kod)
       {
           CRMKolory tmp = null;
           DataTable dt;

           // Arguments go in triples of value, DbType and size: a null kod is sent as DBNull with
           // size 1, and an int with size 4.
           dt = baza.PolDajDT_DA("select kod, nazwa, atrybut1, atrybut2, atrybut3, atrybut4, atrybut5, oper, dataCzas from CRMKolory where Kod=@0", !kod.HasValue ? DBNull.Value : (object)kod, System.Data.DbType.Int32, !kod.HasValue ? 1 : 4);
           
           // Only the first row is converted, so the method returns null when the query finds
           // nothing.
           if (dt.Rows.Count > 0) tmp = DataRow2CRMKolory(dt.Rows[0]);

           return tmp;
       }

       public static bool CzyIstnieje(System.Int32? kod)
       {
           // Counts matching rows and reports true for any count above zero, using the same
           // parameter triple as DajObiekt.
           return baza.PolDajInt("select count(*) from CRMKolory where Kod=@0", !kod.HasValue ? DBNull.Value : (object)kod, System.Data.DbType.Int32, !kod.HasValue ? 1 : 4) > 0;
       }

       public bool Dopisz()
       {
           // The batch inserts and then reads @@IDENTITY, so the new key comes back in the same
           // call and is stored in kod. Oper comes from upr.Login and DataCzas from the server's
           // GetDate(), so the oper and dataCzas fields are not written. A null nazwa is sent as
           // DBNull with size 1, otherwise its length is the size.
           kod = Convert.ToInt32(baza.PolDajInt("insert into CRMKolory(Nazwa, Atrybut1, Atrybut2, Atrybut3, Atrybut4, Atrybut5, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate()); SELECT @@IDENTITY", (nazwa == null) ? DBNull.Value : (object)nazwa, System.Data.DbType.AnsiString, (nazwa == null) ? 1 : nazwa.Length, !atrybut1.HasValue ? DBNull.Value : (object)atrybut1, System.Data.DbType.StringFixedLength, (!atrybut1.HasValue ? 1 : 1), !atrybut2.HasValue ? DBNull.Value : (object)atrybut2, System.Data.DbType.StringFixedLength, (!atrybut2.HasValue ? 1 : 1), !atrybut3.HasValue ? DBNull.Value : (object)atrybut3, System.Data.DbType.StringFixedLength, (!atrybut3.HasValue ? 1 : 1), !atrybut4.HasValue ? DBNull.Value : (object)atrybut4, System.Data.DbType.StringFixedLength, (!atrybut4.HasValue ? 1 : 1), !atrybut5.HasValue ? DBNull.Value : (object)atrybut5, System.Data.DbType.StringFixedLength, (!atrybut5.HasValue ? 1 : 1), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length));
           // Failures surface as exceptions from baza; the method itself only ever returns true.
           return true;
       }

        public bool Modyfikuj()
       {
           // Same parameter order as Dopisz with kod appended as @7, so Oper and DataCzas are
           // overwritten with the current login and server time on every update.
           baza.PolBezW("update CRMKolory set Nazwa=@0, Atrybut1=@1, Atrybut2=@2, Atrybut3=@3, Atrybut4=@4, Atrybut5=@5, Oper=@6, DataCzas=GetDate() where Kod=@7", (nazwa == null) ? DBNull.Value : (object)nazwa, System.Data.DbType.AnsiString, (nazwa == null) ? 1 : nazwa.Length, !atrybut1.HasValue ? DBNull.Value : (object)atrybut1, System.Data.DbType.StringFixedLength, (!atrybut1.HasValue ? 1 : 1), !atrybut2.HasValue ? DBNull.Value : (object)atrybut2, System.Data.DbType.StringFixedLength, (!atrybut2.HasValue ? 1 : 1), !atrybut3.HasValue ? DBNull.Value : (object)atrybut3, System.Data.DbType.StringFixedLength, (!atrybut3.HasValue ? 1 : 1), !atrybut4.HasValue ? DBNull.Value : (object)atrybut4, System.Data.DbType.StringFixedLength, (!atrybut4.HasValue ? 1 : 1), !atrybut5.HasValue ? DBNull.Value : (object)atrybut5, System.Data.DbType.StringFixedLength, (!atrybut5.HasValue ? 1 : 1), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, !kod.HasValue ? DBNull.Value : (object)kod, System.Data.DbType.Int32, !kod.HasValue ? 1 : 4);
           return true;
       }


       public bool Usun()
       {
           baza.OtworzPolaczenie();
           // czyTrans decides whether this method commits and closes below; when it is false, the
           // transaction and connection are left as they are.
           bool czyTrans = baza.OtworzTransakcje();

           // These set only the in-memory object; the row's Oper and DataCzas come from upr.Login
           // and GetDate() inside Modyfikuj.
           oper = upr.Login;
           dataCzas = DateTime.Now;

           // The update and the delete run in one transaction, so the row is stamped with the
           // deleting user just before it is removed, or neither step persists.
           try
           {
               //krok 1 - modyfikacja obiektu
               Modyfikuj();

               //krok 2 - usuniecie z tabeli (tabela CRMKolory nie ma tabeli historycznej)
               baza.PolBezW("delete from CRMKolory where Kod=@0 ", !kod.HasValue ? DBNull.Value : (object)kod, System.Data.DbType.Int32, !kod.HasValue ? 1 : 4);

               if (czyTrans)
               {
                   baza.ZamknijTransakcje(true);
                   baza.ZamknijPolaczenie();
               }
           }
           catch (Exception ex)
           {
               // On failure the owned transaction is rolled back with false before the exception
               // is rethrown to the caller.
               if (czyTrans)
               {
                   baza.ZamknijTransakcje(false);
                   baza.ZamknijPolaczenie();
               }
               throw ex;
           }

           return true;
       }
       
       /// <summary>
       /// Sposob na uniknięcie wyjątku if(dr.IsNull != null)
       /// </summary>
       /// <param name="dr"></param>
       /// <returns></returns>
       public static CRMKolory DataRow2CRMKolory(System.Data.DataRow dr)
       {
           // Each field is read in its own try with an empty catch, so a missing column or an
           // unparseable value leaves just that field null and the rest still load. Example: a Kod
           // of "12" parses to 12, and an empty Atrybut1 string throws on [0], which leaves
           // atrybut1 null.
           try
           {
                CRMKolory tmp = new CRMKolory();
                try { tmp.kod = dr.IsNull("Kod") ? null : (System.Int32?)int.Parse(dr["Kod"].ToString()); } catch { }
                try { tmp.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); } catch { }
                try { tmp.atrybut1 = dr.IsNull("Atrybut1") ? (char?)null : dr["Atrybut1"].ToString()[0]; } catch { }//robi wyjatek jakby bylo w kodzie: dr.IsNull(...) ? null : dr[...]
                try { tmp.atrybut2 = dr.IsNull("Atrybut2") ? (char?)null : dr["Atrybut2"].ToString()[0]; } catch { }
                try { tmp.atrybut3 = dr.IsNull("Atrybut3") ? (char?)null : dr["Atrybut3"].ToString()[0]; } catch { }
                try { tmp.atrybut4 = dr.IsNull("Atrybut4") ? (char?)null : dr["Atrybut4"].ToString()[0]; } catch { }
                try { tmp.atrybut5 = dr.IsNull("Atrybut5") ? (char?)null : dr["Atrybut5"].ToString()[0]; } catch { }
                try { tmp.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                // The value goes through ToString and back through DateTime.Parse, so it depends
                // on the current culture's date format.
                try { tmp.dataCzas = dr.IsNull("DataCzas") ? null : (System.DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return tmp;
           }
           catch 
           { 
               return null;
           }
           
       }

       public static int SzukajPozWDT(CRMKolory x, System.Data.DataTable dt)
       {
            // Returns a row index or -1, comparing Kod by string form. A null x.kod gives "",
            // which equals DBNull's ToString, so it matches the first row whose Kod is null.
            if(x == null) return -1;
                
            int i = 0;
            while(i < dt.Rows.Count && dt.Rows[i]["Kod"].ToString() != x.kod.ToString()) i++;
            if(i != dt.Rows.Count) return i;
            else return -1;
       }

       /// <summary>
       /// Matches on the string form of any named column and converts the first hit; a missing
       /// column makes the indexer throw, and the catch turns that into null.
       /// </summary>
       public static CRMKolory SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
       {
           try
           {
               int i = 0;
               while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
               if (i == dt.Rows.Count) return null;
               else return DataRow2CRMKolory(dt.Rows[i]);
           }
           catch { return null; }
       }

       #region metody interfejsu IKlasaDziedzinowa
       /// <summary>
       /// The IKlasaDziedzinowa members return fixed values (null, false, empty strings) without
       /// reading any field.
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

       //przeciazenia

       public static CRMKolory DajObiekt(String pNazwa, Char pAtrybut1, Char pAtrybut2, Char pAtrybut3, Char pAtrybut4, Char pAtrybut5)
       {
           CRMKolory tmp = null;
           DataTable dt;
           
           // Looks up a colour by its name and all five attributes; pNazwa.Length is read before
           // the query runs, so a null name throws instead of querying.
           dt = baza.PolDajDT_DA("select * from CRMKolory "
                                 +"where Nazwa=@0 and Atrybut1=@1 and Atrybut2=@2 and Atrybut3=@3 and Atrybut4=@4 and Atrybut5=@5 ",
                                 pNazwa, DbType.AnsiString, pNazwa.Length, pAtrybut1, DbType.AnsiStringFixedLength, 1,
                                 pAtrybut2, DbType.AnsiStringFixedLength, 1, pAtrybut3, DbType.AnsiStringFixedLength, 1,
                                 pAtrybut4, DbType.AnsiStringFixedLength, 1, pAtrybut5, DbType.AnsiStringFixedLength, 1);

           // As in the key-based DajObiekt, only the first matching row is converted, and null
           // means no match.
           if (dt.Rows.Count > 0) tmp = DataRow2CRMKolory(dt.Rows[0]);
           return tmp;
       }

       public static bool CzyIstnieje(String pNazwa, Char pAtrybut1, Char pAtrybut2, Char pAtrybut3, Char pAtrybut4, Char pAtrybut5)
       {
           // Runs the same lookup as the DajObiekt overload above and reports whether it returned
           // at least one row.
           return (baza.PolDajDT_DA("select * from CRMKolory "
                                 + "where Nazwa=@0 and Atrybut1=@1 and Atrybut2=@2 and Atrybut3=@3 and Atrybut4=@4 and Atrybut5=@5 ",
                                 pNazwa, DbType.AnsiString, pNazwa.Length, pAtrybut1, DbType.AnsiStringFixedLength, 1,
                                 pAtrybut2, DbType.AnsiStringFixedLength, 1, pAtrybut3, DbType.AnsiStringFixedLength, 1,
                                 pAtrybut4, DbType.AnsiStringFixedLength, 1, pAtrybut5, DbType.AnsiStringFixedLength, 1)).Rows.Count > 0;
       }

       public static DataSet DajWszystkoGrupa(DataSet ds, string pGrupa)
       {
           // Only colours in group pGrupa, sorted by name; group entries with no matching colour
           // are skipped.
           baza.PolDajDS_DA("select CRMKolory.* "
                               + "from CRMGrupyKolorow_Kolory "
                               + "inner join CRMKolory on CRMGrupyKolorow_Kolory.KodKoloru=CRMKolory.Kod "
                               + "where CRMGrupyKolorow_Kolory.KodGrupy=@0 "
                               + "order by CRMKolory.Nazwa", "CRMKolory",
                                            ds, pGrupa, System.Data.DbType.AnsiString, pGrupa.Length);
           // The joined rows land in the same CRMKolory table and get the same Kod key as
           // DajWszystko, so callers can treat both results alike.
           ds.Tables["CRMKolory"].PrimaryKey = new DataColumn[] { ds.Tables["CRMKolory"].Columns["Kod"] };
           return ds;
       }

    }
}
