/*
 * Maps one row of CRMKoloryJez to an object, keyed by the pair of the numeric Kod and the Jezyk
 * string. Static methods read rows into DataSets or objects. Instance methods Dopisz, Modyfikuj
 * and Usun write through the shared database handle and stamp the current login. A DataRow
 * converter is reused by the lookup and the searches. The static database and permissions handles
 * must be set through SetBaza and SetUprawnienia before any data method runs. The methods after
 * the interface region act on all rows of one Kod at once, whatever their Jezyk.
 */
using System;
using System.Data;

namespace CRM
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class CRMKoloryJez:Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// First part of the composite key. It is nullable and is sent as DBNull when null.
        /// </summary>
        public System.Nullable<int> kod;
        public string jezyk;
        public string nazwa;
        public string oper;
        public System.Nullable<System.DateTime> dataCzas;
        private static Infra.Bazy.DostepBd baza;
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        public static void SetBaza(Infra.Bazy.DostepBd baza1){baza = baza1;}
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1){upr = upr1;}

        public CRMKoloryJez(System.Nullable<int> kod, string jezyk, string nazwa, string oper, System.Nullable<System.DateTime> dataCzas)
        {
            this.kod = kod;
            this.jezyk = jezyk;
            this.nazwa = nazwa;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public CRMKoloryJez(){}
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA("select kod, jezyk, nazwa, oper, dataCzas from CRMKoloryJez", "CRMKoloryJez", ds);
            // Both columns form the DataTable key, so Rows.Find needs an array holding a Kod and a
            // Jezyk value, in that order.
            ds.Tables["CRMKoloryJez"].PrimaryKey = new DataColumn[]{ds.Tables["CRMKoloryJez"].Columns["Kod"], 
                                                  ds.Tables["CRMKoloryJez"].Columns["Jezyk"]};
            return ds;
        }
        public static CRMKoloryJez DajObiekt(System.Nullable<int> kod, string jezyk)
        {//Metoda pobiera z bazy i zwraca obiekt wyszukany po kluczu głównym
        
            // Parameters are triples of value, DbType and size. Kod goes as Int32 of size 4, or as
            // DBNull with size 1 when null. Jezyk goes as AnsiString sized by its length, so "EN"
            // has size 2.
            System.Data.DataTable dt = baza.PolDajDT_DA("select kod, jezyk, nazwa, oper, dataCzas from CRMKoloryJez where Kod=@0 AND Jezyk=@1", 
                                     new object[]{(kod==null)?DBNull.Value:(object)kod, System.Data.DbType.Int32, (kod==null)?1:4, (object)jezyk ?? DBNull.Value, System.Data.DbType.AnsiString, (jezyk==null)?1:jezyk.Length});
            CRMKoloryJez ent = null;
            if (dt.Rows.Count > 0)
                ent = DataRow2CRMKoloryJez(dt.Rows[0]);
            return ent;
        }
        public static bool CzyIstnieje(System.Nullable<int> kod, string jezyk)
        {//Metoda sprawdza czy istnieją pozycje z daymi wart. kluczy głównych
            return baza.PolDajInt("select count(*) from CRMKoloryJez where Kod=@0 AND Jezyk=@1", 
                                  new object[]{(kod==null)?DBNull.Value:(object)kod, System.Data.DbType.Int32, (kod==null)?1:4, (object)jezyk ?? DBNull.Value, System.Data.DbType.AnsiString, (jezyk==null)?1:jezyk.Length}) > 0;
        }
        public bool Dopisz()
        {
            // Oper always gets the current login and DataCzas the server time from GetDate(); the
            // oper and dataCzas fields are not read.
            baza.PolBezW("insert into CRMKoloryJez(Kod, Jezyk, Nazwa, Oper, DataCzas) values " +
            "(@0, @1, @2, @3, GetDate())",
                  new object[] {(kod==null)?DBNull.Value:(object)kod, System.Data.DbType.Int32, (kod==null)?1:4, (object)jezyk ?? DBNull.Value, System.Data.DbType.AnsiString, (jezyk==null)?1:jezyk.Length,  
              (object)nazwa ?? DBNull.Value, System.Data.DbType.AnsiString, (nazwa==null)?1:nazwa.Length,  upr.Login, System.Data.DbType.AnsiString, upr.Login.Length});
            return true;
        }
        public bool Modyfikuj()
        {
             // @4 and @5 repeat kod and jezyk, so the row is located by its current key and the
             // key columns are rewritten with the same values.
             baza.PolBezW("update CRMKoloryJez set Kod=@0, Jezyk=@1, Nazwa=@2, Oper=@3, DataCzas=GetDate() where Kod=@4 and Jezyk=@5",
                  new object[]{(kod==null)?DBNull.Value:(object)kod, System.Data.DbType.Int32, (kod==null)?1:4, (object)jezyk ?? DBNull.Value, System.Data.DbType.AnsiString, (jezyk==null)?1:jezyk.Length,  
              (object)nazwa ?? DBNull.Value, System.Data.DbType.AnsiString, (nazwa==null)?1:nazwa.Length,  upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,  (kod==null)?DBNull.Value:(object)kod, System.Data.DbType.Int32, (kod==null)?1:4,  (object)jezyk ?? DBNull.Value, System.Data.DbType.AnsiString, (jezyk==null)?1:jezyk.Length});
            return true;
        }
        public bool Usun()
        {//Metoda usuwa pozycję o danych wartościach kluczy głównych
            baza.OtworzPolaczenie();
            // Commit or rollback and closing the connection happen here only when this call's
            // OtworzTransakcje returned true; otherwise both are left as they are.
            bool czyTransakcja = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try{
                // The update stamps login and server time inside the transaction before the
                // delete; any exception rolls both back and is rethrown.
                Modyfikuj();
                baza.PolBezW("delete from CRMKoloryJez where Kod=@0 and Jezyk=@1 ",
                      new object[]{(kod==null)?DBNull.Value:(object)kod, System.Data.DbType.Int32, (kod==null)?1:4, (object)jezyk ?? DBNull.Value, System.Data.DbType.AnsiString, (jezyk==null)?1:jezyk.Length});
                if (czyTransakcja){
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }catch(Exception e){  
                if (czyTransakcja){
                   baza.ZamknijTransakcje(false); 
                   baza.ZamknijPolaczenie();
                }
                throw e;  
            }
            return true;
        }
        public static CRMKoloryJez DataRow2CRMKoloryJez(System.Data.DataRow dr)
        {//Metoda tworzy obiekt na podstawie DataRow
            try
            {
                CRMKoloryJez obiekt = new CRMKoloryJez();
                // Each column is read separately, so one bad value leaves just that field null.
                // Kod makes a round trip through text, so a stored 7 becomes "7" and then 7.
                try{obiekt.kod = dr.IsNull("Kod") ? new Nullable<int>() : new Nullable<int>(int.Parse(dr["Kod"].ToString()));}  catch{}
                try{obiekt.jezyk = dr.IsNull("Jezyk") ? null : dr["Jezyk"].ToString();}  catch{}
                try{obiekt.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString();}  catch{}
                try{obiekt.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();}  catch{}
                try{obiekt.dataCzas = dr.IsNull("DataCzas") ? new Nullable<DateTime>() : new Nullable<DateTime>(DateTime.Parse(dr["DataCzas"].ToString()));}  catch{}
                return obiekt;
            }catch
            {
                return null;     
            }
        }
        public static int SzukajPozWDT(CRMKoloryJez x, System.Data.DataTable dt)
        {//Metoda zwraca nr pozycji obiektu x w tabeli dt. Wraca -1 w przypadku niepowodzenia.
            if (x != null)
            {
                int idx = 0;
                // A row is skipped while either key part differs. With x = (7, "EN"), rows (7,
                // "PL") and (7, "EN") stop the scan at idx 1. Both parts are compared as strings,
                // so Kod 7 matches "7".
                for (; idx < dt.Rows.Count && 
                      (dt.Rows[idx]["Kod"].ToString() != x.kod.ToString() ||
                      dt.Rows[idx]["Jezyk"].ToString() != x.jezyk.ToString()); idx++);
                if (idx != dt.Rows.Count)
                    return idx;
                else
                    return -1;
            }
            else return -1;
        }
        public static CRMKoloryJez SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {//Metoda zwraca obiekt na podstawie wartości jednej z kolumn tabeli 
            try{
                int idx = 0;
                // Only the first row whose column text equals wartKolumny is returned. An unknown
                // column name or any other exception gives null.
                for (; idx < dt.Rows.Count && 
                      dt.Rows[idx][nazwaKolumny].ToString() != wartKolumny; idx++);
                if (idx == dt.Rows.Count)
                    return null;
                else 
                    return DataRow2CRMKoloryJez(dt.Rows[idx]);
            }catch{
                return null;
            }
        }
        #region IKlasaDziedzinowa Members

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
        //********* PODRZĘDNE ***************
        
        public static System.Data.DataSet DajWszystkoDlaKoloru(System.Data.DataSet ds, int pKod)
        {//Metoda pobiera jezyki dla danego koloru
           // Unlike DajWszystko, this selects all columns but only rows with the given Kod, adding
           // them to the CRMKoloryJez table of ds. Callers wanting only this colour clear the
           // table first, as GetDataJez does.
           baza.PolDajDS_DA("select * from CRMKoloryJez where Kod=@0", "CRMKoloryJez", ds, 
                            new object[]{pKod, System.Data.DbType.Int32, pKod});
            ds.Tables["CRMKoloryJez"].PrimaryKey = new DataColumn[]{ds.Tables["CRMKoloryJez"].Columns["Kod"], 
                                                  ds.Tables["CRMKoloryJez"].Columns["Jezyk"]};
            return ds;
        }
        
        public static void UsunWszystkoDlaKoloru(int pKod)
        {//Metoda usuwa wszystkie jezyki dla danego koloru
            // Removes every Jezyk row of the colour in one statement, without the stamping update
            // that Usun performs first.
            baza.PolDajDS_DA("delete from CRMKoloryJez where Kod=@0", 
                            new object[]{pKod, System.Data.DbType.Int32, pKod});
        }
        
    }
}
