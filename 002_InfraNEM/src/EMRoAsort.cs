using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.Refleksja;

namespace Infra.NEM
{
    /// <summary>
    /// Attributes mark the class for setting up its database and permission objects; SetBaza and
    /// SetUprawnienia must run before any method, or the static fields are null.
    /// </summary>
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class EMRoAsort : IKlasaDziedzinowa, IDajWszystko, INazwaPelna, Standardy.INazwaSkr
    {
        // FIELD INIT BLOCK
        public System.Int32? okresO;
        public String syParRoAs;
        public String syRoAs;
        public String sySlow;
        public String naRoAs;
        public String opis;
        public String status;
        public System.Boolean? aktywny;
        public String oper;
        public System.DateTime? dataCzas;

        //klasy-komponenty
        private static DostepBd baza;
        private static Uprawnienia upr;

        // Funkcje inicjalizujace obiekt do operacji na danych
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        // Konstruktor wypelniajacy pola obiektu 
        public EMRoAsort(System.Int32? okresO, String syParRoAs, String syRoAs, String sySlow, String naRoAs, String opis,
                         String status, System.Boolean? aktywny, String oper, System.DateTime? dataCzas)
        {
            this.okresO      = okresO;
            this.syParRoAs   = syParRoAs;
            this.syRoAs      = syRoAs;
            this.sySlow      = sySlow;
            this.naRoAs      = naRoAs;
            this.opis        = opis;
            this.status      = status;
            this.aktywny     = aktywny;
            this.oper        = oper;
            this.dataCzas    = dataCzas;
        }//IKlasaDziedzinowa z konstruktorem

        // Konstruktor domyslny
        public EMRoAsort()
        {
        }//IKlasaDziedzinowa z konstruktorem domyslnym

        // METODA publiczna static z pobieraniem danych do obiektu
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, syParRoAs, syRoAs, sySlow, naRoAs, opis, status, aktywny, oper, dataCzas from EMRoAsort", "EMRoAsort", ds);
            // The key is period plus symbol so rows can be found with Rows.Find and duplicates are
            // rejected in the table.
            ds.Tables["EMRoAsort"].PrimaryKey = new DataColumn[] { ds.Tables["EMRoAsort"].Columns["OkresO"], ds.Tables["EMRoAsort"].Columns["SyRoAs"] };
            return ds;
        }

        #region IKlasaDziedzinowaA12

        // METODA publiczna static z pobieraniem klasy
        public static EMRoAsort DajObiekt(System.Int32? okresO, String syRoAs)
        {
            DataTable dt = baza.PolDajDT_DA("select okresO, syParRoAs, syRoAs, sySlow, naRoAs, opis, status, aktywny, oper, dataCzas from EMRoAsort " +
                                          "where OkresO=@0 AND SyRoAs=@1",
                                          okresO==null ? (Object)DBNull.Value : okresO, DbType.Int16, (okresO == null ? 1 : 2),
                                          syRoAs == null ? (Object)DBNull.Value : syRoAs, DbType.AnsiString, (syRoAs == null ? 1 : syRoAs.Length)
                                          );
        
            EMRoAsort rv = null;
            // Only the first row is used; the key should make it unique.
            if (dt.Rows.Count > 0)
                rv = DataRow2EMRoAsort(dt.Rows[0]);
            return rv;
        }//IKlasaDziedzinowa z metoda DajObiekt

        // METODA publiczna static z testem czy dany wiersz istnieje
        public static Boolean CzyIstnieje(System.Int32? okresO, String syRoAs)
        {
            return baza.PolDajInt("select count(*) from EMRoAsort where OkresO=@0 AND SyRoAs=@1",
                                     okresO == null ? (Object)DBNull.Value : okresO, DbType.Int16, (okresO == null ? 1 : 2),
                                     syRoAs == null ? (Object)DBNull.Value : syRoAs, DbType.AnsiString, (syRoAs == null ? 1 : syRoAs.Length)
                                     ) > 0;
        }//IKlasaDziedzinowa z metoda CzyIstnieje

        #endregion

        #region IKlasaDziedzinowa

        // METODA publiczna z dopisywaniem rekordu
        public Boolean Dopisz()
        {
            // DataCzas is set by the server with GetDate(), so the object's dataCzas is not
            // written; Oper always takes the current login.
            baza.PolBezW("insert into EMRoAsort(OkresO, SyParRoAs, SyRoAs, SySlow, NaRoAs, Opis, Status, Aktywny, Oper, DataCzas) " +
                         "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())",
                         okresO==null ? (Object)DBNull.Value : okresO, DbType.Int16,  (okresO ==null ? 1 : 2),
                         syParRoAs == null ? (Object)DBNull.Value : syParRoAs, DbType.AnsiString, (syParRoAs == null ? 1 : syParRoAs.Length),
                         syRoAs == null ? (Object)DBNull.Value : syRoAs, DbType.AnsiString, (syRoAs == null ? 1 : syRoAs.Length),
                         sySlow == null ? (Object)DBNull.Value : sySlow, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length),
                         naRoAs == null ? (Object)DBNull.Value : naRoAs, DbType.AnsiString, (naRoAs == null ? 1 : naRoAs.Length),
                         opis == null ? (Object)DBNull.Value : opis, DbType.AnsiString, (opis == null ? 1 : opis.Length),
                         status == null ? (Object)DBNull.Value : status, DbType.AnsiString, (status == null ? 1 : status.Length),
                         aktywny == null ? (Object)DBNull.Value : aktywny, DbType.Boolean, (aktywny == null ? 1 : 1), 
                         upr.Login, DbType.AnsiString, upr.Login.Length
                         );
            return true;
        }//IKlasaDziedzinowa z metoda Dopisz

        // METODA publiczna z modyfikowaniem rekordu
        public Boolean Modyfikuj()
        {
            Boolean tymczasowe = false;
            try
            {
                // A connection and transaction are opened here only when none is open yet;
                // tymczasowe marks that this call owns them and must close them, so a caller's
                // transaction is left untouched.
                if (!baza.CzyOtwarta())
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    tymczasowe = true;
                } //if

                // The key is matched with the object's current okresO and syRoAs, so setting
                // OkresO and SyRoAs to the same values leaves the key unchanged; a key change
                // cannot be made through this method.
                baza.PolBezW("update EMRoAsort set OkresO=@0, SyParRoAs=@1, SyRoAs=@2, SySlow=@3, NaRoAs=@4, Opis=@5, " +
                             "Status=@6, Aktywny=@7, Oper=@8, DataCzas=GetDate() where OkresO=@9 and SyRoAs=@10",
                             okresO==null ? (Object)DBNull.Value : okresO, 
                             DbType.Int16, (okresO == null ? 1 : 2),
                             syParRoAs == null ? (Object)DBNull.Value : syParRoAs, DbType.AnsiString, (syParRoAs == null ? 1 : syParRoAs.Length),
                             syRoAs == null ? (Object)DBNull.Value : syRoAs, DbType.AnsiString, (syRoAs == null ? 1 : syRoAs.Length),
                             sySlow == null ? (Object)DBNull.Value : sySlow, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length),
                             naRoAs == null ? (Object)DBNull.Value : naRoAs, DbType.AnsiString, (naRoAs == null ? 1 : naRoAs.Length),
                             opis == null ? (Object)DBNull.Value : opis, DbType.AnsiString, (opis == null ? 1 : opis.Length),
                             status == null ? (Object)DBNull.Value : status, DbType.AnsiString, (status == null ? 1 : status.Length),
                             aktywny == null ? (Object)DBNull.Value : aktywny, DbType.Boolean, (aktywny == null ? 1 : 1), 
                             upr.Login, DbType.AnsiString, upr.Login.Length,
                             okresO==null ? (Object)DBNull.Value : okresO, DbType.Int16, (okresO == null ? 1 : 2),
                             syRoAs == null ? (Object)DBNull.Value : syRoAs, DbType.AnsiString, (syRoAs == null ? 1 : syRoAs.Length)
                             );

                //zaktualizuj pole NazwaSkr we wszystkich identycznych transakcjach
                IParametr parametr = new CntrlRefleksja(upr).DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", okresO ?? CntrlXOkresy.okresFirmy.okresO);
                // The analytic description sync runs only when the global setting compares equal
                // to Boolean.TrueString ("True"), and inside the same transaction as the update,
                // so a failure there rolls the update back too when this call owns the
                // transaction.
                if (parametr != null && parametr.DajWartosc() == Boolean.TrueString)
                    XTPKOpis.AktualizujNazweAnalityki(okresO ?? CntrlXOkresy.okresFirmy.okresO, sySlow, syRoAs, DajNazweSkr(), DajNazwePelna());

                if (tymczasowe)
                {
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                } //if
            
                return true;
            } //try
            catch (Exception ex) 
            {
                if (tymczasowe)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                } //if
                // Rethrows after the rollback so the caller still sees the failure.
                throw ex;
            }
        }//IKlasaDziedzinowa z metoda Modyfikuj

        // METODA publiczna z usuwaniem rekordu z bazy danych
        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // The returned flag tells whether this call started the transaction; only then does it
            // commit or roll back here, otherwise the outer caller owns it.
            Boolean zamknijTransakcje = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;

            try
            {
                // Logs the current login and time on the row before it is deleted; nested inside
                // the transaction opened here, so Modyfikuj sees an open connection and does not
                // commit on its own.
                this.Modyfikuj();
                //usuniecie
                baza.PolBezW("delete from EMRoAsort where OkresO=@0 and SyRoAs=@1 ",
                    okresO == null ? (Object)DBNull.Value : okresO, DbType.Int16, (okresO == null ? 1 : 2),
                    syRoAs == null ? (Object)DBNull.Value : syRoAs, DbType.AnsiString, (syRoAs == null ? 1 : syRoAs.Length)
                    );

                if (zamknijTransakcje)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                } //if
            } //try
            catch (Exception ex)
            {
                if (zamknijTransakcje)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }//IKlasaDziedzinowa z metoda Usun

        // METODA publiczna static z pobieraniem klasy z wiersza DataRow
        public static EMRoAsort DataRow2EMRoAsort(DataRow dr)
        {
            try
            {
                EMRoAsort EMRoAsort1 = new EMRoAsort();
                // Each field is read on its own so a missing column or a value that fails to parse
                // leaves only that field null instead of dropping the whole row.
                try { EMRoAsort1.okresO       = Int32.Parse(dr["OkresO"].ToString()); } catch { }
                try { EMRoAsort1.syParRoAs    = dr["SyParRoAs"].ToString(); } catch { }
                try { EMRoAsort1.syRoAs       = dr["SyRoAs"].ToString(); } catch { }
                try { EMRoAsort1.sySlow       = dr["SySlow"].ToString(); } catch { }
                try { EMRoAsort1.naRoAs       = dr["NaRoAs"].ToString(); } catch { }
                try { EMRoAsort1.opis         = dr["Opis"].ToString(); } catch { }
                try { EMRoAsort1.status       = dr["Status"].ToString(); } catch { }
                try { EMRoAsort1.aktywny      = Boolean.Parse(dr["Aktywny"].ToString()); } catch { }
                try { EMRoAsort1.oper         = dr["Oper"].ToString(); } catch { }
                try { EMRoAsort1.dataCzas     = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return EMRoAsort1;
            } //try
            catch 
            {
              return null;
            } //catch
        }//IKlasaDziedzinowa z metoda DataRow2EMRoAsort

        // METODA publiczna static z pozycjonowaniem sie na klasie
        public static Int32 SzukajPozWDT(EMRoAsort x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                // Compares both key columns as text; a null x.syRoAs compares as "". The loop
                // stops at the first match or at Rows.Count.
                for (i = 0; (i < dt.Rows.Count) && !(dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["SyRoAs"].ToString() == (x.syRoAs ?? "")); i++) ;
                if (i != dt.Rows.Count)
                    return i;
                else // nie znaleziono
                    return -1;
            } //if
            else
                return -1;
        }//IKlasaDziedzinowa z metoda SzukajPozWDT

        // METODA publiczna static z pozycjonowaniem sie na klasie po podaniu nazwy kolumny i wartosci kolumny
        public static EMRoAsort SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                // The first row whose column text equals wartKolumny wins; an unknown column name
                // raises inside the try and yields null.
                for (i = 0; (i < dt.Rows.Count) && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny; i++) ;
                if (i != dt.Rows.Count)
                    return DataRow2EMRoAsort(dt.Rows[i]);
                else // nie znaleziono
                    return null;
            } //try
            catch
            {
                return null;
            } //catch
        }//IKlasaDziedzinowa z metoda SzukajPozWDTPoKolumnie

        #endregion

        #region IKlasaDziedzinowaA12n

        // METODA publiczna static z pobieraniem danych do obiektu
        public static DataSet DajWszystkoDlaOkresu(DataSet ds, int okresO)
        {
            baza.PolDajDS_DA("select okresO, syParRoAs, syRoAs, sySlow, naRoAs, opis, status, aktywny, oper, dataCzas " +
                             "from EMRoAsort where okresO=@0",
                             "EMRoAsort", ds, okresO, DbType.Int16, 2);
            ds.Tables["EMRoAsort"].PrimaryKey = new DataColumn[] { ds.Tables["EMRoAsort"].Columns["OkresO"],
                                                                   ds.Tables["EMRoAsort"].Columns["SyRoAs"] };
            return ds;
        }// IKlasaDziedzinowaA12n

        public static int DajNumerKolejnySyRoAs(int okresO)
        {
            int x = 0;
            try
            {
                // Symbols are ordered by length and then as text, so "10" ranks above "9"; if the
                // result is null or not a number the parse fails and 0 is used, giving 1 as the
                // first symbol.
                x = int.Parse(baza.PolDajStr("Select top 1 SyRoAs from EMRoAsort where okresO=@0 order by len(SyRoAs) desc, SyRoAs desc", okresO, DbType.Int16, 2));
            }
            catch
            {

            }
            // For example, a maximum of "41" gives 42.
            return x+1;
        }

        // METODA publiczna z pobieraniem danych do obiektu
        public DataSet DajWszystkoOkresO(DataSet ds, String sySlow)
        {
            baza.PolDajDS_DA("select okresO, syParRoAs, syRoAs, sySlow, naRoAs, opis, status, aktywny, oper, dataCzas " +
                             "from EMRoAsort WHERE OkresO=@0 AND SySlow=@1",
                             "EMRoAsort", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, sySlow, DbType.String, sySlow.Length
                             );
            ds.Tables["EMRoAsort"].PrimaryKey = new DataColumn[] { ds.Tables["EMRoAsort"].Columns["OkresO"],
                                                                   ds.Tables["EMRoAsort"].Columns["SyRoAs"] };
            return ds;
        }// IKlasaDziedzinowaA12n

        #endregion IKlasaDziedzinowaA12n

        #region IKlasaDziedzinowaPodrzedna

        public String DajNazwePelna()
        {
            // naRoAs and opis must be non-null, else Trim throws; for example "Food " and " dry"
            // give "Food dry".
            return this.naRoAs.Trim() + " " + opis.Trim();
        }//metoda DajNazwePelna

        public String DajNazweSkr()
        {
            return this.naRoAs.Trim();
        }//metoda DajNazweSkr

        #endregion IKlasaDziedzinowaPodrzedna

        #region IAnalityka

        // metoda publiczna z pobieraniem klasy na podstawie klucza (stringowego) konta
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            // A key holding a newline carries "period\nsymbol"; without one it is a symbol in the
            // company's current period.
            String[] dane = klucz.Split('\n'); 
            if (dane.Length == 1)
                return DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
            else
                return DajObiekt(int.Parse(dane[0]), dane[1]); // skrajny przypadek: slownik ma koszty wspolne w innym okresie lub takie o ktorych EM nie wie nic
        }//metoda I_PobierzObiekt

        // metoda publiczna sprawdzajaca dostepnosc klasy na podstawie klucza (stringowego) konta
        public Boolean I_SprawdzPoprawnosc(String klucz)
        {
            String[] dane = klucz.Split('\n');
            if (dane.Length == 1)
                return CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, klucz);
            else
                return CzyIstnieje(int.Parse(dane[0]), dane[1]); // skrajny przypadek: slownik ma koszty wspolne w innym okresie lub takie o ktorych EM nie wie nic
        }//metoda I_SprawdzPoprawnosc

        // metoda publiczna zwracajaca opis analityki na podstawie klucza (stringowego) konta
        public String I_PobierzOpis(String klucz)
        {
            String[] dane = klucz.Split('\n');
            EMRoAsort obiekt;
            if (dane.Length == 1)
                obiekt = DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
            else
                obiekt = DajObiekt(int.Parse(dane[0]), dane[1]); // skrajny przypadek: slownik ma koszty wspolne w innym okresie lub takie o ktorych EM nie wie nic
            return obiekt == null ? null : obiekt.naRoAs;
        }//metoda I_PobierzOpis

        // metoda publiczna zwracajaca klucz na podstawie obiektu (odwrotnosc I_PobierzObiekt)
        public String I_DajKlucz()
        {
            return this.syRoAs;
        }//metoda I_DajKlucz

        #endregion

    } //klasa EMRoAsort
} //namespace
