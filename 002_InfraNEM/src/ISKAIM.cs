/*
 * Maps rows of the ISKAIM table to objects keyed by the triple okresO, syMat and rok, and writes
 * them back. The static DostepBd and Uprawnienia must be set through SetBaza and SetUprawnienia
 * before any database method runs. Readers either fill a caller's DataSet with a three-column
 * primary key or turn a fetched row into an object through DataRow2ISKAIM. Writers pass positional
 * parameters to PolBezW as value, DbType and size triples. Usun wraps an update and a delete in
 * one transaction.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.Raporty;
using System.Windows.Forms;
using Infra.NEM.Wspolne;

namespace Infra.NEM
{
    [InitDb]
    [InitUpr]
    public class ISKAIM : IKlasaDziedzinowa 
    {
        /// <summary>
        /// okresO, syMat and rok together form the key used in every where clause and as the
        /// DataTable primary key.
        /// </summary>
        public Int32? okresO;
        public String syMat;
        public Int32? rok;
        public Int32? syCN;
        public String opisIS;
        public String status;
        public Boolean? aktywny;
        public String oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and null until SetBaza is called, so any database method called
        /// earlier throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        public ISKAIM(Int32? okresO, String syMat, Int32? rok, Int32? syCN, String opisIS, String status, Boolean? aktywny, String oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.syMat = syMat;
            this.rok = rok;
            this.syCN = syCN;
            this.opisIS = opisIS;
            this.status = status;
            this.aktywny = aktywny;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Konstruktor używany do inicjalizacji obiektu klasy przez repozytorium.
        /// </summary>
        public ISKAIM()
        {
        }

        #region Dostep do bazy

        /// <summary>
        /// Zwraca wszystkie materialy.
        /// UWAGA: Wywolujacy musi zadbac o to, zeby wszystko poszlo do jednego DS!!!
        /// </summary>
        /// <param name="ds">Przesylany dataset.</param>
        public static DataSet DajWszystko(DataSet ds)
        {
            // The table is added to the caller's DataSet under the name "ISKAIM". The key columns
            // are then looked up as "OkresO" and similar, which works because DataColumnCollection
            // falls back to a case-insensitive name match.
            baza.PolDajDS_DA("select okresO, syMat, rok, syCN, opisIS, status, aktywny, oper, dataCzas from ISKAIM",
                             "ISKAIM", ds);
            // With this key set, callers can use Rows.Find with the three key values. If the
            // loaded rows held duplicate keys, this assignment would throw.
            ds.Tables["ISKAIM"].PrimaryKey = new[] {
                ds.Tables["ISKAIM"].Columns["OkresO"],
                ds.Tables["ISKAIM"].Columns["SyMat"],
                ds.Tables["ISKAIM"].Columns["Rok"] };
            return ds;
        }

        public static ISKAIM DajObiekt(Int32? okresO, String syMat, Int32? rok)
        {
            // Each parameter is a triple of value, DbType and size. A null becomes DBNull with
            // size 1, integer keys are sent as Int16 with size 2, and a string's size is its
            // length.
            DataTable tabela =
                baza.PolDajDT_DA(@"select okresO, syMat, rok, syCN, opisIS, status, aktywny, oper, dataCzas from ISKAIM where OkresO=@0 AND SyMat=@1 AND Rok=@2",
                                 okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                                 syMat == null ? System.DBNull.Value : (object)syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length,
                                 rok == null ? System.DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2);
            ISKAIM iskaim = null;
            // Only the first row is used, and no match returns null.
            if (tabela.Rows.Count > 0)
                iskaim = DataRow2ISKAIM(tabela.Rows[0]);

            return iskaim;
        }

        public static Boolean CzyIstnieje(Int32? okresO, String syMat, Int32? rok)
        {
            // A null key part becomes DBNull, and "= NULL" does not match under standard SQL null
            // comparison, so such a key yields false.
            return
                (baza.PolDajInt(@"select count(*) from ISKAIM where OkresO=@0 AND SyMat=@1 AND Rok=@2",
                                okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                                syMat == null ? System.DBNull.Value : (object)syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length,
                                 rok == null ? System.DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2) > 0);
        }

        public Boolean Dopisz()
        {
            baza.PolBezW(
                @"insert into ISKAIM(OkresO, SyMat, Rok, SyCN, OpisIS, Status, Aktywny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())",
                okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                syMat == null ? System.DBNull.Value : (object)syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length,
                rok == null ? System.DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2,
                syCN == null ? System.DBNull.Value : (object)syCN, DbType.Int32, syCN == null ? 1 : 4,
                opisIS == null ? System.DBNull.Value : (object)opisIS, DbType.AnsiString, opisIS == null ? 1 : opisIS.Length,
                status == null ? System.DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length,
                aktywny == null ? System.DBNull.Value : (object)aktywny, DbType.Boolean, aktywny == null ? 1 : 1,
                upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public Boolean Modyfikuj()
        {
            // The key is both set (@0 to @2) and matched (@8 to @10) from the same current field
            // values, so this cannot change a row's key. Moving a row to a new key needs a delete
            // and an insert.
            baza.PolBezW(
                @"update ISKAIM set OkresO=@0, SyMat=@1, Rok=@2, SyCN=@3, OpisIS=@4, Status=@5, Aktywny=@6, Oper=@7, DataCzas=GetDate() where OkresO=@8 and SyMat=@9 and Rok=@10",
                okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                syMat == null ? System.DBNull.Value : (object)syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length,
                rok == null ? System.DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2,
                syCN == null ? System.DBNull.Value : (object)syCN, DbType.Int32, syCN == null ? 1 : 4,
                opisIS == null ? System.DBNull.Value : (object)opisIS, DbType.AnsiString, opisIS == null ? 1 : opisIS.Length,
                status == null ? System.DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length,
                aktywny == null ? System.DBNull.Value : (object)aktywny, DbType.Boolean, aktywny == null ? 1 : 1,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                syMat == null ? System.DBNull.Value : (object)syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length,
                rok == null ? System.DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2
            );

            return true;
        }

        /// <summary>
        /// Modyfikuj runs first, so the row's Oper and DataCzas are stamped with the current login
        /// and server time in the same transaction, just before the row is removed.
        /// </summary>
        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // The connection is opened in every case, but commit, rollback and close happen only
            // when this call reports that it opened the transaction. Otherwise they are left to
            // whoever holds it.
            bool otworzona = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;

            try
            {
                Modyfikuj();
                baza.PolBezW(
                    @"delete from ISKAIM where OkresO=@0 and SyMat=@1 and Rok=@2 ",
                    okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                    syMat == null ? System.DBNull.Value : (object)syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length,
                    rok == null ? System.DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2);
                if (otworzona) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex) { if (otworzona) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); } throw ex; }

            return true;
        }

        #endregion

        #region Metody konwersji.

        /// <summary>
        /// Metoda pomocnicza do konwersji wiersza z bazy danych na obiekt DTO.
        /// </summary>
        public static ISKAIM DataRow2ISKAIM(DataRow dr)
        {
            // Each field is parsed in its own try, so a missing column or unparsable value leaves
            // only that field unset. DBNull.ToString() gives "", so Int32.Parse throws and an
            // integer field stays null, while a string field becomes "" rather than null.
            try
            {
                ISKAIM wynik = new ISKAIM();
                try { wynik.okresO = Int32.Parse(dr["OkresO"].ToString()); } catch { }
                try { wynik.syMat = dr["SyMat"].ToString(); } catch { }
                try { wynik.rok = Int32.Parse(dr["Rok"].ToString()); } catch { }
                try { wynik.syCN = Int32.Parse(dr["SyCN"].ToString()); } catch { }
                try { wynik.opisIS = dr["OpisIS"].ToString(); } catch { }
                try { wynik.status = dr["Status"].ToString(); } catch { }
                // Boolean.Parse accepts the "True" and "False" text that a bit column's value
                // produces through ToString.
                try { wynik.aktywny = Boolean.Parse(dr["Aktywny"].ToString()); } catch { }
                try { wynik.oper = dr["Oper"].ToString(); } catch { }
                // The value goes through its string form and back, using the current culture both
                // ways.
                try { wynik.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return wynik;
            }
            catch { return null; }
        }

        #endregion

        #region Operacje na DataTable.

        /// <summary>
        /// Zwraca numer pozycji wiersza w tabeli ISKAIM.
        /// </summary>
        public static int SzukajPozWDT(ISKAIM x, DataTable dt)
        {
            // A null x, or no match, gives -1. Keys are compared as strings: a null okresO or rok
            // gives "" through Nullable ToString, which matches a DBNull cell's "". A null syMat
            // is mapped to "" the same way.
            if (x != null)
            {
                int i = 0;
                // The loop stops at the end of the table or at the first row matching all three
                // key parts. For example, a key 3, "A1", 2024 matches a row whose cells print as
                // "3", "A1", "2024".
                while (!(i >= dt.Rows.Count || (dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["SyMat"].ToString() == (x.syMat ?? "") && dt.Rows[i]["Rok"].ToString() == x.rok.ToString())))
                    i++;
                if (i != dt.Rows.Count) return i;
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Zwraca obiekt z pierwszego wiersza tabeli, w którym
        /// wskazana kolumna ma podaną wartość.
        /// </summary>
        /// <param name="nazwaKolumny"></param>
        /// <param name="wartKolumny"></param>
        public static ISKAIM SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // This is a linear scan comparing each cell's ToString with wartKolumny. An
                // unknown column name or a null dt throws inside the try and yields null.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count) return null;
                return DataRow2ISKAIM(dt.Rows[i]);
            }
            catch { return null; }
        }

        #endregion


        #region IKlasaDziedzinowa Members

        /// <summary>
        /// Each of the four IKlasaDziedzinowa members returns a fixed value, whatever the key:
        /// null, false, "" and "".
        /// </summary>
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

        public static System.Data.DataSet DajWszystkoMod(System.Data.DataSet ds, int okresO)
        {
            // LEFT OUTER JOINs keep ISKAIM rows that have no EMKAIM or lookup match, with null
            // joined columns. The lookup tables join on okresO, but ISCN joins on syCN alone.
            // CN.syJeMi is aliased to syJeMiISCN so it does not clash with K.syJeMi. Rows are
            // filtered to one okresO and ordered by aktywny.
            baza.PolDajDS_DA(@"select I.okresO, I.syMat, I.rok, I.syCN, I.opisIS, I.status, I.aktywny, I.oper, I.dataCzas, K.syRoAs, RA.naRoAs, K.syGrAsort, GA.naGrAsort, K.syTypAs, TA.naTypAs, K.naMat, K.syJeMi, CN.syJeMi AS syJeMiISCN
                               from ISKAIM I LEFT OUTER JOIN EMKAIM K ON I.okresO = K.okresO AND I.syMat = K.syMat 
                                             LEFT OUTER JOIN EMRoAsort RA ON K.syRoAs = RA.syRoAs AND K.okresO = RA.okresO 
                                             LEFT OUTER JOIN EMGrAsort GA ON K.syGrAsort = GA.syGrAsort AND K.okresO = GA.okresO 
                                             LEFT OUTER JOIN EMTypyAsort TA ON K.syTypAs = TA.syTypAs AND K.okresO = TA.okresO
                                             LEFT OUTER JOIN ISCN CN ON I.syCN = CN.syCN
                                WHERE I.okresO=@0
                                ORDER BY I.aktywny",
                            "ISKAIM", ds, okresO, System.Data.DbType.Int16, 2);
            // The same three-column key as in DajWszystko is set, so Rows.Find works the same way
            // on this wider result.
            ds.Tables["ISKAIM"].PrimaryKey = new[] {
                ds.Tables["ISKAIM"].Columns["OkresO"],
                ds.Tables["ISKAIM"].Columns["SyMat"],
                ds.Tables["ISKAIM"].Columns["Rok"] };
            return ds;
        }
    }
}
