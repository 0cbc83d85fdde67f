/*
 * Maps one row of the CRMGrupyProduktow table, keyed by the text column Kod, to an object and
 * back. Static methods read data: the whole table into a DataSet, one object by key, or an
 * existence count. Instance methods insert, update and delete. All of them go through the shared
 * static database handle and stamp Oper with the login from the shared permissions object. Rows
 * become objects through DataRow2CRMGrupyProduktow, which the lookup and table-search helpers
 * reuse. The interface members at the end expose lookup by Kod to generic code.
 */
using System;
using System.Data;

namespace CRM
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class CRMGrupyProduktow:Infra.Standardy.IKlasaDziedzinowa
    {
        public string kod;
        public System.Nullable<int> kodNum;
        public string nazwa;
        public string oper;
        public System.Nullable<System.DateTime> dataCzas;
        /// <summary>
        /// Shared by all instances and null until SetBaza is called, so every data method needs
        /// SetBaza (and SetUprawnienia for writes) to run first.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        public static void SetBaza(Infra.Bazy.DostepBd baza1){baza = baza1;}
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1){upr = upr1;}

        public CRMGrupyProduktow(string kod, int kodNum, string nazwa, string oper, System.Nullable<System.DateTime> dataCzas)
        {
            this.kod = kod;
            this.kodNum = kodNum;
            this.nazwa = nazwa;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public CRMGrupyProduktow(){}
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA("select kod, kodNum, nazwa, oper, dataCzas from CRMGrupyProduktow", "CRMGrupyProduktow", ds);
            // Setting the key on the Kod column lets callers use Rows.Find(kod); the column lookup
            // is case-insensitive, so it matches the selected kod column. The DataSet passed in is
            // filled and returned.
            ds.Tables["CRMGrupyProduktow"].PrimaryKey = new DataColumn[]{ds.Tables["CRMGrupyProduktow"].Columns["Kod"]};
            return ds;
        }
        public static CRMGrupyProduktow DajObiekt(string kod)
        {//Metoda pobiera z bazy i zwraca obiekt wyszukany po kluczu głównym
        
            // Each parameter is passed as three entries: value, DbType and size. A null key
            // becomes DBNull with size 1; otherwise the size is the string length, so kod "AB"
            // gives size 2. Only the first row becomes an object, and no row gives null.
            System.Data.DataTable dt = baza.PolDajDT_DA("select kod, kodNum, nazwa, oper, dataCzas from CRMGrupyProduktow where Kod=@0", 
                                     new object[]{(object)kod ?? DBNull.Value, System.Data.DbType.AnsiString, (kod==null)?1:kod.Length});
            CRMGrupyProduktow ent = null;
            if (dt.Rows.Count > 0)
                ent = DataRow2CRMGrupyProduktow(dt.Rows[0]);
            return ent;
        }
        public static bool CzyIstnieje(string kod)
        {//Metoda sprawdza czy istnieją pozycje z daymi wart. kluczy głównych
            return baza.PolDajInt("select count(*) from CRMGrupyProduktow where Kod=@0", 
                                  new object[]{(object)kod ?? DBNull.Value, System.Data.DbType.AnsiString, (kod==null)?1:kod.Length}) > 0;
        }
        public bool Dopisz()
        {
            // The oper and dataCzas fields are not sent: Oper always gets the current login and
            // DataCzas the server time from GetDate(). A null kodNum goes as DBNull, otherwise as
            // Int32 of size 4.
            baza.PolBezW("insert into CRMGrupyProduktow(Kod, KodNum, Nazwa, Oper, DataCzas) values " +
            "(@0, @1, @2, @3, GetDate())",
                  new object[] {(object)kod ?? DBNull.Value, System.Data.DbType.AnsiString, (kod==null)?1:kod.Length,  (kodNum==null)?DBNull.Value:(object)kodNum, System.Data.DbType.Int32, (kodNum==null)?1:4,
              (object)nazwa ?? DBNull.Value, System.Data.DbType.AnsiString, (nazwa==null)?1:nazwa.Length,  upr.Login, System.Data.DbType.AnsiString, upr.Login.Length});
            return true;
        }
        public bool Modyfikuj()
        {
            // The WHERE key @4 is the same kod field as @0, so the row is found by its current key
            // and the key keeps its value; in effect only KodNum, Nazwa, Oper and DataCzas change.
            baza.PolBezW("update CRMGrupyProduktow set Kod=@0, KodNum=@1, Nazwa=@2, Oper=@3, DataCzas=GetDate() where Kod=@4",
                  new object[]{(object)kod ?? DBNull.Value, System.Data.DbType.AnsiString, (kod==null)?1:kod.Length,  (kodNum==null)?DBNull.Value:(object)kodNum, System.Data.DbType.Int32, (kodNum==null)?1:4,
              (object)nazwa ?? DBNull.Value, System.Data.DbType.AnsiString, (nazwa==null)?1:nazwa.Length,  upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,  (object)kod ?? DBNull.Value, System.Data.DbType.AnsiString, (kod==null)?1:kod.Length});
            return true;
        }
        public bool Usun()
        {//Metoda usuwa pozycję o danych wartościach kluczy głównych
            baza.OtworzPolaczenie();
            // The transaction is committed or rolled back, and the connection closed, here only
            // when OtworzTransakcje returns true; otherwise both are left as they are.
            bool czyTransakcja = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try{
                // The update runs first, inside the same transaction, so the row carries the
                // deleting login and time just before it is removed; any failure rolls both back
                // and the exception is rethrown.
                Modyfikuj();
                baza.PolBezW("delete from CRMGrupyProduktow where Kod=@0 ",
                      new object[]{(object)kod ?? DBNull.Value, System.Data.DbType.AnsiString, (kod==null)?1:kod.Length});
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
        public static CRMGrupyProduktow DataRow2CRMGrupyProduktow(System.Data.DataRow dr)
        {//Metoda tworzy obiekt na podstawie DataRow
            try
            {
                CRMGrupyProduktow obiekt = new CRMGrupyProduktow();
                // Each field is read in its own try block, so a missing column or an unparseable
                // value leaves only that field null instead of dropping the whole object.
                try{obiekt.kod = dr.IsNull("Kod") ? null : dr["Kod"].ToString();}  catch{}
                // Values go through ToString and back: a stored 12 becomes "12" and then 12.
                // DateTime.Parse below uses the current culture.
                try{obiekt.kodNum = dr.IsNull("KodNum") ? new Nullable<int>() : new Nullable<int>(int.Parse(dr["KodNum"].ToString()));}  catch{}
                try{obiekt.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString();}  catch{}
                try{obiekt.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();}  catch{}
                try{obiekt.dataCzas = dr.IsNull("DataCzas") ? new Nullable<DateTime>() : new Nullable<DateTime>(DateTime.Parse(dr["DataCzas"].ToString()));}  catch{}
                return obiekt;
            }catch
            {
                return null;     
            }
        }
        public static int SzukajPozWDT(CRMGrupyProduktow x, System.Data.DataTable dt)
        {//Metoda zwraca nr pozycji obiektu x w tabeli dt. Wraca -1 w przypadku niepowodzenia.
            if (x != null)
            {
                int idx = 0;
                // Linear scan comparing the string forms of Kod. With rows "A" and "B" and x.kod
                // "B", it stops at idx 1; when no row matches, idx reaches Rows.Count and -1 is
                // returned.
                for (; idx < dt.Rows.Count && 
                      dt.Rows[idx]["Kod"].ToString() != x.kod.ToString(); idx++);
                if (idx != dt.Rows.Count)
                    return idx;
                else
                    return -1;
            }
            else return -1;
        }
        public static CRMGrupyProduktow SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {//Metoda zwraca obiekt na podstawie wartości jednej z kolumn tabeli 
            try{
                int idx = 0;
                // Only the first matching row is converted. An unknown column name throws, and the
                // catch turns that into null, the same as no match.
                for (; idx < dt.Rows.Count && 
                      dt.Rows[idx][nazwaKolumny].ToString() != wartKolumny; idx++);
                if (idx == dt.Rows.Count)
                    return null;
                else 
                    return DataRow2CRMGrupyProduktow(dt.Rows[idx]);
            }catch{
                return null;
            }
        }
#region IKlasaDziedzinowa Members

        /// <summary>
        /// The interface members let generic code fetch, validate and describe a product group by
        /// its Kod string.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return DajObiekt(klucz);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstnieje(klucz);
        }

        public string I_PobierzOpis(string klucz)
        {
            // If the key does not exist, DajObiekt returns null and so does this method.
            CRMGrupyProduktow obiekt = DajObiekt(klucz);
            return (obiekt == null) ? null : obiekt.nazwa;
        }

        public string I_DajKlucz()
        {
            return this.kod;
        }

#endregion
    }
}
