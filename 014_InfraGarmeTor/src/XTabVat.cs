/*
 * Maps rows of table XTabVat, VAT positions keyed by period and position code, to XTabVat objects
 * and back. Static readers fill a caller's DataSet or DataTable through the shared DostepBd in
 * baza and then set the (OkresO, PozVat) primary key. Single-object readers convert the first
 * returned row with DataRow2XTabVat. Several readers, and the IKlasaDziedzinowa members, take the
 * period from CntrlXOkresy.okresFirmy instead of a parameter, so that shared value must be set
 * before they run. Dopisz, Modyfikuj and Usun write the instance's fields, and Usun pairs an audit
 * update with the delete in one transaction.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Klasa XTabVat odpowiada tabeli XTabVat
    /// </summary>
    [InitDb]
    [DbVersion(1, 28)]
    [InitUpr]
    public class XTabVat : IKlasaDziedzinowa
    {
        /// <summary>
        /// Period number. Together with pozVat it forms the key used by every lookup, update and
        /// delete here.
        /// </summary>
        public int okresO;
        public string pozVat = "";
        public string nzPozVat = "";
        public int lpPrezentacji;
        /// <summary>
        /// The VAT rate is written to the database as DbType.Single through a DbParameterPacket, so
        /// precision beyond a float is not kept.
        /// </summary>
        public double procVat;
        public bool pozAktywnaSprzedaz;
        public bool pozAktywnaZakup;
        public bool czyEdycjaVat;
        public string opis255 = "";
        public bool blokada;
        public bool czyWpisInstalacyjny;
        public string operZaloz = "";
        /// <summary>
        /// The default is 1 January 1753. DataRow2XTabVat keeps it when the column cannot be
        /// parsed.
        /// </summary>
        public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Static and shared, so SetBaza has to be called before any method that queries. upr is
        /// read only by Usun.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public XTabVat()
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>        
        public XTabVat(int okresO, string pozVat, string nzPozVat, int lpPrezentacji, double procVat, bool pozAktywnaSprzedaz, bool pozAktywnaZakup, bool czyEdycjaVat, string opis255, bool blokada, bool czyWpisInstalacyjny, string operZaloz, DateTime dataCzasZaloz, string oper, DateTime dataCzas)
        {
            this.okresO = okresO;
            this.pozVat = pozVat;
            this.nzPozVat = nzPozVat;
            this.lpPrezentacji = lpPrezentacji;
            this.procVat = procVat;
            this.pozAktywnaSprzedaz = pozAktywnaSprzedaz;
            this.pozAktywnaZakup = pozAktywnaZakup;
            this.czyEdycjaVat = czyEdycjaVat;
            this.opis255 = opis255;
            this.blokada = blokada;
            this.czyWpisInstalacyjny = czyWpisInstalacyjny;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Tworzy i zwraca DataSet znajdujący wszystkie obiekty
        /// </summary>
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            // This reads every period with no filter. Setting the two-column key lets callers use
            // Rows.Find(period, position). The assignment fails if two loaded rows share a key.
            baza.PolDajDS_DA("select okresO, pozVat, nzPozVat, lpPrezentacji, procVat, pozAktywnaSprzedaz, pozAktywnaZakup, czyEdycjaVat, opis255, blokada, czyWpisInstalacyjny, operZaloz, dataCzasZaloz, oper, dataCzas from XTabVat", "XTabVat", ds);
            ds.Tables["XTabVat"].PrimaryKey = new DataColumn[] { 
                ds.Tables["XTabVat"].Columns["OkresO"],
                ds.Tables["XTabVat"].Columns["PozVat"]                } ;
            return ds;
        }

        /// <summary>
        /// Zwraca obiekt XTabVat na podstawie klucza
        /// </summary>
        public static XTabVat DajObiekt(int okresO, string pozVat)
        {
            // The size of pozVat is its current length, so pozVat must not be null. A missing row
            // gives null.
            System.Data.DataTable dt =
                baza.PolDajDT_DA("select okresO, pozVat, nzPozVat, lpPrezentacji, procVat, pozAktywnaSprzedaz, pozAktywnaZakup, czyEdycjaVat, opis255, blokada, czyWpisInstalacyjny, operZaloz, dataCzasZaloz, oper, dataCzas from XTabVat where OkresO=@0 AND PozVat=@1", okresO, DbType.Int16, 2,pozVat, DbType.AnsiString, pozVat.Length);
            
            XTabVat obXTabVat=null;
            if (dt.Rows.Count > 0)
            {
                obXTabVat = DataRow2XTabVat(dt.Rows[0]);
            }
            return obXTabVat;
        }

        /// <summary>
        /// Sprawdza istnienie obiektu XTabVat o podanym kluczu
        /// </summary>
        public static bool CzyIstnieje(int okresO, string pozVat)
        {
            return (baza.PolDajInt("select count(*) from XTabVat where OkresO=@0 AND PozVat=@1", okresO, DbType.Int16,2, pozVat, DbType.AnsiString, pozVat.Length) > 0);
        }

        /// <summary>
        /// Dopisuje obiekt XTabVat do bazy
        /// </summary>
        public bool Dopisz()
        {
            // The arguments come in value, DbType and size groups, in the order @0 to @14. procVat
            // is wrapped in a DbParameterPacket with 24 and 0. It is sent as DbType.Single with
            // size 5, and lpPrezentacji is sent as Int16.
            baza.PolBezW("insert into XTabVat(OkresO, PozVat, NzPozVat, LpPrezentacji, ProcVat, PozAktywnaSprzedaz, PozAktywnaZakup, CzyEdycjaVat, Opis255, Blokada, CzyWpisInstalacyjny, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14)", okresO, DbType.Int16,2, pozVat, DbType.AnsiString, pozVat.Length, nzPozVat, DbType.AnsiString, nzPozVat.Length, lpPrezentacji, DbType.Int16,2, new DbParameterPacket(procVat,24,0), DbType.Single,5, pozAktywnaSprzedaz, DbType.Boolean,1, pozAktywnaZakup, DbType.Boolean,1, czyEdycjaVat, DbType.Boolean,1, opis255, DbType.AnsiString, opis255.Length, blokada, DbType.Boolean,1, czyWpisInstalacyjny, DbType.Boolean,1, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime,4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime,4);
            // This always returns true when PolBezW returns.
            return true;
        }

        /// <summary>
        /// Modyfikuje obiekt XTabVat
        /// </summary>
        public bool Modyfikuj()
        {
            // @15 and @16 repeat the in-memory key. If pozVat is changed on the object first, the
            // update targets the row with the new code, not the one it was read from.
            baza.PolBezW("update XTabVat set OkresO=@0, PozVat=@1, NzPozVat=@2, LpPrezentacji=@3, ProcVat=@4, PozAktywnaSprzedaz=@5, PozAktywnaZakup=@6, CzyEdycjaVat=@7, Opis255=@8, Blokada=@9, CzyWpisInstalacyjny=@10, OperZaloz=@11, DataCzasZaloz=@12, Oper=@13, DataCzas=@14 where OkresO=@15 and PozVat=@16", okresO, DbType.Int16,2, pozVat, DbType.AnsiString, pozVat.Length, nzPozVat, DbType.AnsiString, nzPozVat.Length, lpPrezentacji, DbType.Int16,2, new DbParameterPacket(procVat,24,0), DbType.Single,5, pozAktywnaSprzedaz, DbType.Boolean,1, pozAktywnaZakup, DbType.Boolean,1, czyEdycjaVat, DbType.Boolean,1, opis255, DbType.AnsiString, opis255.Length, blokada, DbType.Boolean,1, czyWpisInstalacyjny, DbType.Boolean,1, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime,4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime,4, okresO, DbType.Int16,2, pozVat, DbType.AnsiString, pozVat.Length);
            return true;
        }

        /// <summary>
        /// Usuwa obiekt XTabVat
        /// </summary>
        public bool Usun()
        {
            // oper and dataCzas are overwritten with the login and the current time. Modyfikuj
            // then writes them to the row before the delete runs in the same transaction.
            baza.OtworzPolaczenie();
            bool zatw = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;                                    
            try
            {
                this.Modyfikuj();
                baza.PolBezW("delete from XTabVat where OkresO=@0 and PozVat=@1 ", okresO, DbType.Int16,2, pozVat, DbType.AnsiString, pozVat.Length);                
                // The transaction is committed and closed only when OtworzTransakcje returned
                // true.
                if (zatw)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception w)
            {
                // On error the transaction is rolled back only when this method opened it, and
                // then the exception is rethrown.
                if (zatw)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw w;
            }
            return true;
        }

        /// <summary>
        /// Zwraca obiekt XTabVat spod wskazanego wiersza wskazanej tablicy
        /// </summary>       
        public static XTabVat DataRow2XTabVat(DataRow dr)
        {
            try
            {
                XTabVat obXTabVat = new XTabVat();
                // Every field is parsed in its own try. A DBNull becomes "", Int32.Parse("")
                // throws, and okresO stays 0. In the same way, a null boolean stays false and a
                // null date stays at 1753.
                try { obXTabVat.okresO = Int32.Parse(dr["OkresO"].ToString()); }
                catch { }
                try { obXTabVat.pozVat = dr["PozVat"].ToString(); }
                catch { }
                try { obXTabVat.nzPozVat = dr["NzPozVat"].ToString(); }
                catch { }
                try { obXTabVat.lpPrezentacji = Int32.Parse(dr["LpPrezentacji"].ToString()); }
                catch { }
                // The rate goes through ToString and double.Parse in the same culture. For
                // example, a stored 23 gives "23" and then 23.0.
                try { obXTabVat.procVat = double.Parse(dr["ProcVat"].ToString()); }
                catch { }
                try {
                    // A boolean DataRow value prints as "True" or "False", which bool.Parse
                    // accepts.
                    obXTabVat.pozAktywnaSprzedaz = bool.Parse(dr["PozAktywnaSprzedaz"].ToString());                    
                    }
                catch { }
                try
                {
                    obXTabVat.pozAktywnaZakup = bool.Parse(dr["PozAktywnaZakup"].ToString());                    
                }
                catch { }
                try
                {
                    obXTabVat.czyEdycjaVat = bool.Parse(dr["CzyEdycjaVat"].ToString());                    
                }
                catch { }
                try { obXTabVat.opis255 = dr["Opis255"].ToString(); }
                catch { }
                try
                {
                    obXTabVat.blokada = bool.Parse(dr["Blokada"].ToString());                    
                }
                catch { }
                try
                {
                    obXTabVat.czyWpisInstalacyjny = bool.Parse(dr["CzyWpisInstalacyjny"].ToString());                    
                }
                catch { }
                try { obXTabVat.operZaloz = dr["OperZaloz"].ToString(); }
                catch { }
                try { obXTabVat.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString()); }
                catch { }
                try { obXTabVat.oper = dr["Oper"].ToString(); }
                catch { }
                try { obXTabVat.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return obXTabVat;                        
            }
            catch
            {
                return null;
            }            
        }

        /// <summary>
        /// Zwraca indeks obiektu XTabVat w DataTable
        /// </summary>
        public static int SzukajPozWDT(XTabVat x, System.Data.DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Rows are compared on the string forms of OkresO and PozVat. For example, period
                // 3 with position "23" matches a row only if both columns print as "3" and "23".
                // The first match wins.
                while ((i < dt.Rows.Count) && ((dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()) || (dt.Rows[i]["PozVat"].ToString() != x.pozVat.ToString())))
                    i++;
                // When no row matches, i ends at Rows.Count, and the method returns -1. A null x
                // also returns -1.
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Zwraca obiekt XTabVat w DataTable na podstawie nazwy i wartości pola 
        /// </summary>
        public static XTabVat SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int i = 0;
                // The value is compared as text. An unknown column name or a null table throws,
                // which is caught and turned into null.
                while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
                    i++;
                if (i != dt.Rows.Count)
                    return DataRow2XTabVat(dt.Rows[i]);
                else
                    return null;
            }
            catch
            {
                return null;
            }            
        }


        //funkcje własne:
        /// <summary>
        /// Tworzy i zwraca DataSet znajdujący wszystkie obiekty w danym okresie
        /// </summary>
        public static System.Data.DataSet DajWszystkoOkresO(int okresO, System.Data.DataSet ds)
        {
            // The rows come sorted from the highest rate down. This overload binds the period as
            // Int32 with size 4.
            baza.PolDajDS_DA("select okresO, pozVat, nzPozVat, lpPrezentacji, procVat, pozAktywnaSprzedaz, pozAktywnaZakup, czyEdycjaVat, opis255, blokada, czyWpisInstalacyjny, operZaloz, dataCzasZaloz, oper, dataCzas from XTabVat where OkresO=@0 order by ProcVat desc", "XTabVat", ds, okresO, DbType.Int32, 4);
            ds.Tables["XTabVat"].PrimaryKey = new DataColumn[] { 
                ds.Tables["XTabVat"].Columns["OkresO"],
                ds.Tables["XTabVat"].Columns["PozVat"]                } ;
            return ds;
        }
        /// <summary>
        /// Tworzy i zwraca DataSet znajdujący wszystkie obiekty w obecnym okresie
        /// </summary>
        public static System.Data.DataSet DajWszystkoFrmXTabVatOkresO(System.Data.DataSet ds)
        {            
            // The period comes from CntrlXOkresy.okresFirmy rather than a parameter, and the rows
            // are ordered by LpPrezentacji.
            baza.PolDajDS_DA("select okresO, pozVat, nzPozVat, lpPrezentacji, procVat, pozAktywnaSprzedaz, pozAktywnaZakup, czyEdycjaVat, opis255, blokada, czyWpisInstalacyjny, operZaloz, dataCzasZaloz, oper, dataCzas from XTabVat where OkresO=@0 ORDER BY LpPrezentacji", "XTabVat", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2);
            ds.Tables["XTabVat"].PrimaryKey = new DataColumn[] { 
                ds.Tables["XTabVat"].Columns["OkresO"],
                ds.Tables["XTabVat"].Columns["PozVat"]                } ;
            return ds;
        }
        /// <summary>
        /// Tworzy i zwraca DataSet znajdujący wszystkie obiekty
        /// </summary>
        public static System.Data.DataSet DajWszystkoFrmXTabVatOkresOPozAktywnaSprzedazBlokada(System.Data.DataSet ds, bool pozAktywnaSprzedaz, bool blokada)
        {
            // Both flags are compared exactly. For example, true and false returns only
            // sales-active, unblocked positions of the current period.
            baza.PolDajDS_DA("select okresO, pozVat, nzPozVat, lpPrezentacji, procVat, pozAktywnaSprzedaz, pozAktywnaZakup, czyEdycjaVat, opis255, blokada, czyWpisInstalacyjny, operZaloz, dataCzasZaloz, oper, dataCzas from XTabVat where OkresO=@0 AND PozAktywnaSprzedaz=@1 AND Blokada=@2 ORDER BY LpPrezentacji", "XTabVat", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, pozAktywnaSprzedaz, DbType.Boolean, 1, blokada, DbType.Boolean, 1);
            
            ds.Tables["XTabVat"].PrimaryKey = new DataColumn[] { 
                ds.Tables["XTabVat"].Columns["OkresO"],
                ds.Tables["XTabVat"].Columns["PozVat"]                } ;
            return ds;
        }
        /// <summary>
        /// Tworzy i zwraca DataSet znajdujący wszystkie obiekty
        /// </summary>
        public static System.Data.DataSet DajWszystkoFrmXTabVatOkresOPozAktywnaZakupBlokada(System.Data.DataSet ds, bool pozAktywnaZakup, bool blokada)
        {
            // This works the same as the sales variant but filters on PozAktywnaZakup.
            baza.PolDajDS_DA("select okresO, pozVat, nzPozVat, lpPrezentacji, procVat, pozAktywnaSprzedaz, pozAktywnaZakup, czyEdycjaVat, opis255, blokada, czyWpisInstalacyjny, operZaloz, dataCzasZaloz, oper, dataCzas from XTabVat where OkresO=@0 AND PozAktywnaZakup=@1 AND Blokada=@2 ORDER BY LpPrezentacji", "XTabVat", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, pozAktywnaZakup, DbType.Boolean, 1, blokada, DbType.Boolean, 1);

            ds.Tables["XTabVat"].PrimaryKey = new DataColumn[] { 
                ds.Tables["XTabVat"].Columns["OkresO"],
                ds.Tables["XTabVat"].Columns["PozVat"]                } ;
            return ds;
        }

        /// <summary>
        /// Tworzy i zwraca DataSet znajdujący wszystkie aktywne dla sprzedaży obiekty w wybranym okresie
        /// </summary>
        public static System.Data.DataSet DajWszystkoOkresSprzedaz(System.Data.DataSet ds, int pOkresO)
        {
            // This uses select *, so the table gets whatever columns XTabVat has. The flags are
            // fixed in the SQL to sales-active and not blocked, and the period is given by
            // pOkresO.
            baza.PolDajDS_DA("select * from XTabVat where OkresO=@0 AND PozAktywnaSprzedaz=1 AND Blokada=0 ORDER BY LpPrezentacji", "XTabVat", ds, pOkresO, DbType.Int16, 2);
            ds.Tables["XTabVat"].PrimaryKey = new DataColumn[] { 
                ds.Tables["XTabVat"].Columns["OkresO"],
                ds.Tables["XTabVat"].Columns["PozVat"]                } ;            
            return ds;
        }

        /// <summary>
        /// Zwraca maksymalną stawkę VAT w danym okresie
        /// </summary>
        public static XTabVat DajMaxStawkeOkres(int pOkresO)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            // Sorting by ProcVat descending puts the highest rate first. For equal rates,
            // whichever row the server returns first is used.
            baza.PolDajDS_DA("select * from XTabVat where OkresO=@0 ORDER BY ProcVat desc", "XTabVat", ds, pOkresO, DbType.Int16, 2);
            ds.Tables["XTabVat"].PrimaryKey = new DataColumn[] { 
                ds.Tables["XTabVat"].Columns["OkresO"],
                ds.Tables["XTabVat"].Columns["PozVat"]                } ;
            // If the period has no positions, the result is null.
            if (ds.Tables[0].Rows.Count == 0)
                return null;
            XTabVat obXTabVat=DataRow2XTabVat(ds.Tables[0].Rows[0]);
            return obXTabVat;
        }
        /// <summary>
        /// Zwraca obiekt XTabVat na podstawie klucza
        /// </summary>
        public static XTabVat DajObiekt(int okresO, float procVat)
        {
            // The row is matched by exact equality of ProcVat with the float sent as Single. Only
            // the first of several positions with that rate is returned.
            System.Data.DataTable dt =
                baza.PolDajDT_DA("select okresO, pozVat, nzPozVat, lpPrezentacji, procVat, pozAktywnaSprzedaz, pozAktywnaZakup, czyEdycjaVat, opis255, blokada, czyWpisInstalacyjny, operZaloz, dataCzasZaloz, oper, dataCzas from XTabVat where OkresO=@0 AND ProcVat=@1", okresO, DbType.Int16, 2, new DbParameterPacket(procVat,24,0), DbType.Single, 5);

            XTabVat obXTabVat = null;
            if (dt.Rows.Count > 0)
            {
                obXTabVat = DataRow2XTabVat(dt.Rows[0]);
            }
            return obXTabVat;
        }


        /// <summary>
        /// Zwraca obiekt XTabVat na podstawie klucza
        /// </summary>
        public static XTabVat DajObiektSprzedaz(int okresO, float procVat)
        {
            // This adds the sales-active condition. Blokada is not checked, so a blocked position
            // can be returned.
            System.Data.DataTable dt =
                baza.PolDajDT_DA("select okresO, pozVat, nzPozVat, lpPrezentacji, procVat, pozAktywnaSprzedaz, pozAktywnaZakup, czyEdycjaVat, opis255, blokada, czyWpisInstalacyjny, operZaloz, dataCzasZaloz, oper, dataCzas from XTabVat where OkresO=@0 AND ProcVat=@1 AND pozAktywnaSprzedaz=1", okresO, DbType.Int16, 2, new DbParameterPacket(procVat, 24, 0), DbType.Single, 5);

            XTabVat obXTabVat = null;
            if (dt.Rows.Count > 0)
            {
                obXTabVat = DataRow2XTabVat(dt.Rows[0]);
            }
            return obXTabVat;
        }

        /// <summary>
        /// Zwraca obiekt XTabVat na podstawie klucza
        /// </summary>
        public static XTabVat DajObiektZakup(int okresO, float procVat)
        {
            // This adds the purchase-active condition, and like the sales variant it does not
            // check Blokada.
            System.Data.DataTable dt =
                baza.PolDajDT_DA("select okresO, pozVat, nzPozVat, lpPrezentacji, procVat, pozAktywnaSprzedaz, pozAktywnaZakup, czyEdycjaVat, opis255, blokada, czyWpisInstalacyjny, operZaloz, dataCzasZaloz, oper, dataCzas from XTabVat where OkresO=@0 AND ProcVat=@1 AND pozAktywnaZakup=1", okresO, DbType.Int16, 2, new DbParameterPacket(procVat, 24, 0), DbType.Single, 5);

            XTabVat obXTabVat = null;
            if (dt.Rows.Count > 0)
            {
                obXTabVat = DataRow2XTabVat(dt.Rows[0]);
            }
            return obXTabVat;
        }

        /// <summary>
        /// Tworzy i zwraca DataSet znajdujący wszystkie aktywne obiekty wg kryteriów z parametrów w bieżącym okresie
        /// </summary>
        public static System.Data.DataSet DajWszystkoOkresO(bool? pozAktywnaSprzedaz, bool? pozAktywnaZakup, bool? blokada, System.Data.DataSet ds)
        {
            // Each nullable filter is sent as DBNull when it has no value, which makes "@n IS
            // NULL" true and turns that condition off. For example, (true, null, false) returns
            // sales-active, unblocked rows whatever their purchase flag.
            string sql = @"select okresO, pozVat, nzPozVat, lpPrezentacji, procVat, pozAktywnaSprzedaz, pozAktywnaZakup, czyEdycjaVat, opis255, blokada, czyWpisInstalacyjny, operZaloz, dataCzasZaloz, oper, dataCzas 
from XTabVat 
where	OkresO=@0 
	AND	(@1 IS NULL
		OR PozAktywnaSprzedaz = @1)
	AND	(@2 IS NULL
		OR PozAktywnaZakup = @2)
	AND (@3 IS NULL
		OR Blokada = @3)
ORDER BY LpPrezentacji";
            // The period is always the current one from CntrlXOkresy.okresFirmy, because this
            // overload has no period parameter.
            baza.PolDajDS_DA(sql, "XTabVat", ds, CntrlXOkresy.okresFirmy.okresO,
                DbType.Int16, 2,
                pozAktywnaSprzedaz.HasValue ? pozAktywnaSprzedaz.Value : (object)DBNull.Value,
                DbType.Boolean, 1,
                pozAktywnaZakup.HasValue ? pozAktywnaZakup.Value : (object)DBNull.Value,
                DbType.Boolean, 1,
                blokada.HasValue ? blokada.Value : (object)DBNull.Value,
                DbType.Boolean, 1);
            ds.Tables["XTabVat"].PrimaryKey = new DataColumn[] { 
                ds.Tables["XTabVat"].Columns["OkresO"],
                ds.Tables["XTabVat"].Columns["PozVat"]                } ;

            return ds;
        }

        #region IKlasaDziedzinowa Members

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The key is either "period\nposition" or a bare position code. For example, "3\n23"
            // reads period 3, position "23", while "23" alone uses the current period. A first
            // part that is not a number makes int.Parse throw.
            string[] keys = klucz.Split('\n');
            // A key that splits into three or more parts is not taken apart. The whole string is
            // used as the position code in the current period.
            if (keys.Length == 2)
                return DajObiekt(int.Parse(keys[0]), keys[1]);
            else
                return XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
        }

        /// <summary>
        /// The key is split the same way as in I_PobierzObiekt, then passed to CzyIstnieje.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            string[] keys = klucz.Split('\n');
            if (keys.Length == 2)
                return XTabVat.CzyIstnieje(int.Parse(keys[0]), keys[1]);
            else
                return XTabVat.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, klucz);
        }

        public string I_PobierzOpis(string klucz)
        {
            string[] keys = klucz.Split('\n');
            XTabVat obXTabVat;
            if (keys.Length == 2)
                obXTabVat = XTabVat.DajObiekt(int.Parse(keys[0]), keys[1]);
            else
                obXTabVat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
            // The description is the position's name, or "" when no row matches.
            return obXTabVat != null ? obXTabVat.nzPozVat : "";

        }

        /// <summary>
        /// Only the position code is returned, without the period, so feeding it back into
        /// I_PobierzObiekt resolves against the current period.
        /// </summary>
        public System.String I_DajKlucz()
        {
            return this.pozVat;
        }

        #endregion
    }
}
