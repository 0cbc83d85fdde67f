/*
 * Maps rows of the FKEtykietyFunkcjeWyk table to objects that have one public field per column,
 * and runs the table's reads and writes through a static database handle shared by all instances.
 * SetBaza and SetUprawnienia must be called before anything else: every query goes through baza,
 * and the insert, update and delete take the operator login from upr. Reads either fill a DataSet
 * table keyed on period, label group and function code, or fetch one row and turn it into an
 * object through DataRow2FKEtykietyFunkcjeWyk. Each write passes every field as a value, DbType
 * and size triple, with null sent as DBNull. Usun updates the row and then deletes it inside one
 * transaction.
 */
using System;
using Infra.Standardy;
using System.Data;
using Infra.Komunikaty;
using Infra.Bazy;
using Infra.Interakcja;
using System.Windows.Forms;
using Infra.Obsluga;
using Infra.Bezpieczenstwo;
using Infra.Slowniki;
using Infra.Formy;

namespace Infra.Labels
{
	/// <summary>
	/// Instances carry one row's values; the static members hold the shared connection and login
	/// and do the table-wide work, so one SetBaza call serves every instance.
	/// </summary>
	[Infra.Formy.InitDb]
	[Infra.Formy.InitUpr]
    public class FKEtykietyFunkcjeWyk : IKlasaDziedzinowa
    {
        /// <summary> Klasa reprezentująca tablicę FKEtykietyFunkcjeWyk z bazy danych. </summary>

        //------------------------------------
        //          Pola tablicy
        //------------------------------------
        public Nullable<int> okresO;
        /// <summary>
        /// Together with okresO and kodFunkcjiEtykiet this forms the three-part key used by every
        /// where clause and by the DataTable primary key set in DajWszystko.
        /// </summary>
        public string grupaEtykiet;
        public string kodFunkcjiEtykiet;
        public string nzFunkcjiEtykiet;
        /// <summary>
        /// Sent as a one-character StringFixedLength parameter of size 1; when read back, only the
        /// first character of the stored text is kept.
        /// </summary>
        public Nullable<char> typFunkcji;
        /// <summary>
        /// Like okresO and the three nrFunkcji fields, it is sent as Int16 with size 2, so a value
        /// outside the Int16 range cannot be written as it stands.
        /// </summary>
        public Nullable<int> precyzja;
        public string wyborKontSymbDef;
        public string wyborKontOperator;
        public string wyborDokSymbDef;
        public string wyborDokOperator;
        public string wyborObEwSymbDef;
        public string wyborObEwOperator;
        public string funkcjaObrotySalda;
        public string wzrRozrRodz;
        public Nullable<int> nrFunkcjiRozrach;
        public string wzrVatRodz;
        public Nullable<int> nrFunkcjiVat;
        public string wzrPismRodz;
        public Nullable<int> nrFunkcjiPism;
        public string wyrazenie;
        /// <summary>
        /// Dopisz does not send this field: the insert writes upr.Login here and the server time
        /// into dataCzasZaloz. Modyfikuj sends both fields back unchanged from the object.
        /// </summary>
        public string operZaloz;
        public Nullable<DateTime> dataCzasZaloz;
        /// <summary>
        /// Neither the insert nor the update sends this field or dataCzas: both statements write
        /// upr.Login and GetDate() in their place.
        /// </summary>
        public string oper;
        public Nullable<DateTime> dataCzas;




        //---------------------------------
        //  Pola do obsługi rekordu
        //---------------------------------
        private static DostepBd baza;
        /// <summary>
        /// Its Login fills the operator columns on insert, update and delete; a null Login makes
        /// those calls throw at Login.Length before any SQL runs.
        /// </summary>
        private static Uprawnienia upr;
        //---------------------------------
        //  Metody do obsługi rekordu
        //---------------------------------
        public static void SetBaza(DostepBd baza1)
        {
            // Replaces the handle for every instance and every static method at once; no method
            // here checks for null, so a call made before this fails with a
            // NullReferenceException.
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            // Shared the same way as baza, so a change of user takes effect on the next write.
            upr = upr1;
        }

        /// <summary> Inicjalizacja obiektu. </summary>
        public FKEtykietyFunkcjeWyk(Nullable<int> okresO, string grupaEtykiet, string kodFunkcjiEtykiet, string nzFunkcjiEtykiet, Nullable<char> typFunkcji, Nullable<int> precyzja, string wyborKontSymbDef, string wyborKontOperator, string wyborDokSymbDef, string wyborDokOperator, string wyborObEwSymbDef, string wyborObEwOperator, string funkcjaObrotySalda, string wzrRozrRodz, Nullable<int> nrFunkcjiRozrach, string wzrVatRodz, Nullable<int> nrFunkcjiVat, string wzrPismRodz, Nullable<int> nrFunkcjiPism, string wyrazenie, string operZaloz, Nullable<DateTime> dataCzasZaloz, string oper, Nullable<DateTime> dataCzas)
        {
            // Copies each argument into its field without checks; any part of the key may be null,
            // and that null is later sent as DBNull.
            this.okresO = okresO;
            this.grupaEtykiet = grupaEtykiet;
            this.kodFunkcjiEtykiet = kodFunkcjiEtykiet;
            this.nzFunkcjiEtykiet = nzFunkcjiEtykiet;
            this.typFunkcji = typFunkcji;
            this.precyzja = precyzja;
            this.wyborKontSymbDef = wyborKontSymbDef;
            this.wyborKontOperator = wyborKontOperator;
            this.wyborDokSymbDef = wyborDokSymbDef;
            this.wyborDokOperator = wyborDokOperator;
            this.wyborObEwSymbDef = wyborObEwSymbDef;
            this.wyborObEwOperator = wyborObEwOperator;
            this.funkcjaObrotySalda = funkcjaObrotySalda;
            this.wzrRozrRodz = wzrRozrRodz;
            this.nrFunkcjiRozrach = nrFunkcjiRozrach;
            this.wzrVatRodz = wzrVatRodz;
            this.nrFunkcjiVat = nrFunkcjiVat;
            this.wzrPismRodz = wzrPismRodz;
            this.nrFunkcjiPism = nrFunkcjiPism;
            this.wyrazenie = wyrazenie;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }


        //---------------------------------
        //  Metody zwiazane z baza danych
        //---------------------------------
        public FKEtykietyFunkcjeWyk(){}

        /// <summary> Uzupełnia wskazany zbiór danych wszystkimi parametrami przekazywanymi z tej klasy. </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads the whole table into a DataTable named FKEtykietyFunkcjeWyk inside ds, adding
            // to the DataSet the caller passes in rather than creating a new one.
            baza.PolDajDS_DA("select okresO, grupaEtykiet, kodFunkcjiEtykiet, nzFunkcjiEtykiet, typFunkcji, precyzja, wyborKontSymbDef, wyborKontOperator, wyborDokSymbDef, wyborDokOperator, wyborObEwSymbDef, wyborObEwOperator, funkcjaObrotySalda, wzrRozrRodz, nrFunkcjiRozrach, wzrVatRodz, nrFunkcjiVat, wzrPismRodz, nrFunkcjiPism, wyrazenie, operZaloz, dataCzasZaloz, oper, dataCzas from FKEtykietyFunkcjeWyk", "FKEtykietyFunkcjeWyk", ds);
            // The select lists the columns in lower case, while the lookups here use capitalised
            // names; this works because a DataColumnCollection lookup by name falls back to a
            // case-insensitive match. Setting the key makes ds.Tables[...].Rows.Find usable with
            // the three key values, and throws if the loaded rows repeat a key.
            ds.Tables["FKEtykietyFunkcjeWyk"].PrimaryKey = new DataColumn[] { ds.Tables["FKEtykietyFunkcjeWyk"].Columns["OkresO"], ds.Tables["FKEtykietyFunkcjeWyk"].Columns["GrupaEtykiet"], ds.Tables["FKEtykietyFunkcjeWyk"].Columns["KodFunkcjiEtykiet"] };
 
            return ds;
        }


        /// <summary> Pobiera ze źródła danych obiekt do tablicy FKEtykietyFunkcjeWyk spełniający warunek ( okresO == @okresO AND grupaEtykiet == @grupaEtykiet AND kodFunkcjiEtykiet == @kodFunkcjiEtykiet ). </summary>
        public static FKEtykietyFunkcjeWyk DajObiekt(Nullable<int> okresO, string grupaEtykiet, string kodFunkcjiEtykiet)
        {
            // Each key part goes in as value, type, size: for okresO 5 that is (5, Int16, 2); for
            // grupaEtykiet "AB" it is ("AB", AnsiString, 2); a null part becomes (DBNull, type,
            // 1). Under ANSI null comparison a null key part matches no row.
            DataTable t = baza.PolDajDT_DA("select okresO, grupaEtykiet, kodFunkcjiEtykiet, nzFunkcjiEtykiet, typFunkcji, precyzja, wyborKontSymbDef, wyborKontOperator, wyborDokSymbDef, wyborDokOperator, wyborObEwSymbDef, wyborObEwOperator, funkcjaObrotySalda, wzrRozrRodz, nrFunkcjiRozrach, wzrVatRodz, nrFunkcjiVat, wzrPismRodz, nrFunkcjiPism, wyrazenie, operZaloz, dataCzasZaloz, oper, dataCzas from FKEtykietyFunkcjeWyk where OkresO=@0 AND GrupaEtykiet=@1 AND KodFunkcjiEtykiet=@2", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaEtykiet == null ? (object)DBNull.Value : grupaEtykiet, System.Data.DbType.AnsiString, grupaEtykiet == null ? 1 : grupaEtykiet.Length, kodFunkcjiEtykiet == null ? (object)DBNull.Value : kodFunkcjiEtykiet, System.Data.DbType.AnsiString, kodFunkcjiEtykiet == null ? 1 : kodFunkcjiEtykiet.Length);
            FKEtykietyFunkcjeWyk wy = null;
            // With the full key this returns at most one row in practice; when none matches, the
            // result stays null.
            if (t.Rows.Count > 0) wy = DataRow2FKEtykietyFunkcjeWyk(t.Rows[0]);
            return wy;
        }


        /// <summary> Sprawdza istnienie w źródle danych obiektu do tablicy FKEtykietyFunkcjeWyk spełniającego warunek ( okresO == @okresO AND grupaEtykiet == @grupaEtykiet AND kodFunkcjiEtykiet == @kodFunkcjiEtykiet ). </summary>
        public static bool CzyIstnieje(Nullable<int> okresO, string grupaEtykiet, string kodFunkcjiEtykiet)
        {
            // The same three key parameters as DajObiekt; the count is only compared with zero, so
            // it answers whether the key exists without loading the row.
            return baza.PolDajInt("select count(*) from FKEtykietyFunkcjeWyk where OkresO=@0 AND GrupaEtykiet=@1 AND KodFunkcjiEtykiet=@2", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaEtykiet == null ? (object)DBNull.Value : grupaEtykiet, System.Data.DbType.AnsiString, grupaEtykiet == null ? 1 : grupaEtykiet.Length, kodFunkcjiEtykiet == null ? (object)DBNull.Value : kodFunkcjiEtykiet, System.Data.DbType.AnsiString, kodFunkcjiEtykiet == null ? 1 : kodFunkcjiEtykiet.Length) > 0;
        }

        /// <summary> Dopisuje do źródła danych nowy obiekt i zwraca true = udało się. </summary>
       
		public bool Dopisz( )
        {
            // Of the 24 columns, 22 take parameters: @20 and @21 are both upr.Login, for OperZaloz
            // and Oper, and both timestamps come from the server's GetDate(). The object's own
            // operZaloz, dataCzasZaloz, oper and dataCzas are therefore not stored, and the object
            // is not refreshed with what the server wrote.
            baza.PolBezW("insert into FKEtykietyFunkcjeWyk(OkresO, GrupaEtykiet, KodFunkcjiEtykiet, NzFunkcjiEtykiet, TypFunkcji, Precyzja, WyborKontSymbDef, WyborKontOperator, WyborDokSymbDef, WyborDokOperator, WyborObEwSymbDef, WyborObEwOperator, FunkcjaObrotySalda, WzrRozrRodz, NrFunkcjiRozrach, WzrVatRodz, NrFunkcjiVat, WzrPismRodz, NrFunkcjiPism, Wyrazenie, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, GetDate(), @21, GetDate())", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaEtykiet == null ? (object)DBNull.Value : grupaEtykiet, System.Data.DbType.AnsiString, grupaEtykiet == null ? 1 : grupaEtykiet.Length, kodFunkcjiEtykiet == null ? (object)DBNull.Value : kodFunkcjiEtykiet, System.Data.DbType.AnsiString, kodFunkcjiEtykiet == null ? 1 : kodFunkcjiEtykiet.Length, nzFunkcjiEtykiet == null ? (object)DBNull.Value : nzFunkcjiEtykiet, System.Data.DbType.AnsiString, nzFunkcjiEtykiet == null ? 1 : nzFunkcjiEtykiet.Length, typFunkcji == null ? (object)DBNull.Value : typFunkcji, System.Data.DbType.StringFixedLength, typFunkcji == null ? 1 : 1, precyzja == null ? (object)DBNull.Value : precyzja, System.Data.DbType.Int16, precyzja == null ? 1 : 2, wyborKontSymbDef == null ? (object)DBNull.Value : wyborKontSymbDef, System.Data.DbType.AnsiString, wyborKontSymbDef == null ? 1 : wyborKontSymbDef.Length, wyborKontOperator == null ? (object)DBNull.Value : wyborKontOperator, System.Data.DbType.AnsiString, wyborKontOperator == null ? 1 : wyborKontOperator.Length, wyborDokSymbDef == null ? (object)DBNull.Value : wyborDokSymbDef, System.Data.DbType.AnsiString, wyborDokSymbDef == null ? 1 : wyborDokSymbDef.Length, wyborDokOperator == null ? (object)DBNull.Value : wyborDokOperator, System.Data.DbType.AnsiString, wyborDokOperator == null ? 1 : wyborDokOperator.Length, wyborObEwSymbDef == null ? (object)DBNull.Value : wyborObEwSymbDef, System.Data.DbType.AnsiString, wyborObEwSymbDef == null ? 1 : wyborObEwSymbDef.Length, wyborObEwOperator == null ? (object)DBNull.Value : wyborObEwOperator, System.Data.DbType.AnsiString, wyborObEwOperator == null ? 1 : wyborObEwOperator.Length, funkcjaObrotySalda == null ? (object)DBNull.Value : funkcjaObrotySalda, System.Data.DbType.AnsiString, funkcjaObrotySalda == null ? 1 : funkcjaObrotySalda.Length, wzrRozrRodz == null ? (object)DBNull.Value : wzrRozrRodz, System.Data.DbType.AnsiString, wzrRozrRodz == null ? 1 : wzrRozrRodz.Length, nrFunkcjiRozrach == null ? (object)DBNull.Value : nrFunkcjiRozrach, System.Data.DbType.Int16, nrFunkcjiRozrach == null ? 1 : 2, wzrVatRodz == null ? (object)DBNull.Value : wzrVatRodz, System.Data.DbType.AnsiString, wzrVatRodz == null ? 1 : wzrVatRodz.Length, nrFunkcjiVat == null ? (object)DBNull.Value : nrFunkcjiVat, System.Data.DbType.Int16, nrFunkcjiVat == null ? 1 : 2, wzrPismRodz == null ? (object)DBNull.Value : wzrPismRodz, System.Data.DbType.AnsiString, wzrPismRodz == null ? 1 : wzrPismRodz.Length, nrFunkcjiPism == null ? (object)DBNull.Value : nrFunkcjiPism, System.Data.DbType.Int16, nrFunkcjiPism == null ? 1 : 2, wyrazenie == null ? (object)DBNull.Value : wyrazenie, System.Data.DbType.AnsiString, wyrazenie == null ? 1 : wyrazenie.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            // Returns true whenever PolBezW returns; a duplicate key or other database error comes
            // out as whatever PolBezW throws, not as false.
            return true;
        }

        /// <summary> Modyfikuje obiekt w źródle danych i zwraca true = udało się. </summary>

        public bool Modyfikuj( )
        {
            // The where clause (@23 to @25) and the set clause (@0 to @2) both take the current
            // key fields, so this can never change a key. If the key fields are edited on the
            // object, the update targets the row with the new key, or no row at all. Oper always
            // gets upr.Login and DataCzas the server time, while OperZaloz and DataCzasZaloz are
            // written back from the object.
            baza.PolBezW("update FKEtykietyFunkcjeWyk set OkresO=@0, GrupaEtykiet=@1, KodFunkcjiEtykiet=@2, NzFunkcjiEtykiet=@3, TypFunkcji=@4, Precyzja=@5, WyborKontSymbDef=@6, WyborKontOperator=@7, WyborDokSymbDef=@8, WyborDokOperator=@9, WyborObEwSymbDef=@10, WyborObEwOperator=@11, FunkcjaObrotySalda=@12, WzrRozrRodz=@13, NrFunkcjiRozrach=@14, WzrVatRodz=@15, NrFunkcjiVat=@16, WzrPismRodz=@17, NrFunkcjiPism=@18, Wyrazenie=@19, OperZaloz=@20, DataCzasZaloz=@21, Oper=@22, DataCzas=GetDate() where OkresO=@23 and GrupaEtykiet=@24 and KodFunkcjiEtykiet=@25", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaEtykiet == null ? (object)DBNull.Value : grupaEtykiet, System.Data.DbType.AnsiString, grupaEtykiet == null ? 1 : grupaEtykiet.Length, kodFunkcjiEtykiet == null ? (object)DBNull.Value : kodFunkcjiEtykiet, System.Data.DbType.AnsiString, kodFunkcjiEtykiet == null ? 1 : kodFunkcjiEtykiet.Length, nzFunkcjiEtykiet == null ? (object)DBNull.Value : nzFunkcjiEtykiet, System.Data.DbType.AnsiString, nzFunkcjiEtykiet == null ? 1 : nzFunkcjiEtykiet.Length, typFunkcji == null ? (object)DBNull.Value : typFunkcji, System.Data.DbType.StringFixedLength, typFunkcji == null ? 1 : 1, precyzja == null ? (object)DBNull.Value : precyzja, System.Data.DbType.Int16, precyzja == null ? 1 : 2, wyborKontSymbDef == null ? (object)DBNull.Value : wyborKontSymbDef, System.Data.DbType.AnsiString, wyborKontSymbDef == null ? 1 : wyborKontSymbDef.Length, wyborKontOperator == null ? (object)DBNull.Value : wyborKontOperator, System.Data.DbType.AnsiString, wyborKontOperator == null ? 1 : wyborKontOperator.Length, wyborDokSymbDef == null ? (object)DBNull.Value : wyborDokSymbDef, System.Data.DbType.AnsiString, wyborDokSymbDef == null ? 1 : wyborDokSymbDef.Length, wyborDokOperator == null ? (object)DBNull.Value : wyborDokOperator, System.Data.DbType.AnsiString, wyborDokOperator == null ? 1 : wyborDokOperator.Length, wyborObEwSymbDef == null ? (object)DBNull.Value : wyborObEwSymbDef, System.Data.DbType.AnsiString, wyborObEwSymbDef == null ? 1 : wyborObEwSymbDef.Length, wyborObEwOperator == null ? (object)DBNull.Value : wyborObEwOperator, System.Data.DbType.AnsiString, wyborObEwOperator == null ? 1 : wyborObEwOperator.Length, funkcjaObrotySalda == null ? (object)DBNull.Value : funkcjaObrotySalda, System.Data.DbType.AnsiString, funkcjaObrotySalda == null ? 1 : funkcjaObrotySalda.Length, wzrRozrRodz == null ? (object)DBNull.Value : wzrRozrRodz, System.Data.DbType.AnsiString, wzrRozrRodz == null ? 1 : wzrRozrRodz.Length, nrFunkcjiRozrach == null ? (object)DBNull.Value : nrFunkcjiRozrach, System.Data.DbType.Int16, nrFunkcjiRozrach == null ? 1 : 2, wzrVatRodz == null ? (object)DBNull.Value : wzrVatRodz, System.Data.DbType.AnsiString, wzrVatRodz == null ? 1 : wzrVatRodz.Length, nrFunkcjiVat == null ? (object)DBNull.Value : nrFunkcjiVat, System.Data.DbType.Int16, nrFunkcjiVat == null ? 1 : 2, wzrPismRodz == null ? (object)DBNull.Value : wzrPismRodz, System.Data.DbType.AnsiString, wzrPismRodz == null ? 1 : wzrPismRodz.Length, nrFunkcjiPism == null ? (object)DBNull.Value : nrFunkcjiPism, System.Data.DbType.Int16, nrFunkcjiPism == null ? 1 : 2, wyrazenie == null ? (object)DBNull.Value : wyrazenie, System.Data.DbType.AnsiString, wyrazenie == null ? 1 : wyrazenie.Length, operZaloz == null ? (object)DBNull.Value : operZaloz, System.Data.DbType.AnsiString, operZaloz == null ? 1 : operZaloz.Length, dataCzasZaloz == null ? (object)DBNull.Value : dataCzasZaloz, System.Data.DbType.DateTime, dataCzasZaloz == null ? 1 : 4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaEtykiet == null ? (object)DBNull.Value : grupaEtykiet, System.Data.DbType.AnsiString, grupaEtykiet == null ? 1 : grupaEtykiet.Length, kodFunkcjiEtykiet == null ? (object)DBNull.Value : kodFunkcjiEtykiet, System.Data.DbType.AnsiString, kodFunkcjiEtykiet == null ? 1 : kodFunkcjiEtykiet.Length);
            return true;
        }

        /// <summary> Usuwa obiekt ze źródła danych i zwraca true = udało się. </summary>

        public bool Usun()
        {
            // The connection is opened before the transaction, so the update and the delete below
            // share both.
            baza.OtworzPolaczenie();
            // Only when this returns true does Usun commit or roll back and close the connection
            // itself; when it returns false, both are left open.
            bool inTransaction = baza.OtworzTransakcje();
            // These two assignments only change the object in memory: Modyfikuj writes upr.Login
            // and GetDate() to the row itself.
            this.oper = upr.Login;
            this.dataCzas = System.DateTime.Now;
            try
            {
                // The row is updated first, so just before it is deleted it carries the deleting
                // operator's login and the current server time. Both statements run in the same
                // transaction.
                Modyfikuj();
                // Deletes by the same three key parameters; if no row has that key, nothing is
                // deleted and no error is raised here.
                baza.PolBezW("delete from FKEtykietyFunkcjeWyk where OkresO=@0 and GrupaEtykiet=@1 and KodFunkcjiEtykiet=@2 ", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaEtykiet == null ? (object)DBNull.Value : grupaEtykiet, System.Data.DbType.AnsiString, grupaEtykiet == null ? 1 : grupaEtykiet.Length, kodFunkcjiEtykiet == null ? (object)DBNull.Value : kodFunkcjiEtykiet, System.Data.DbType.AnsiString, kodFunkcjiEtykiet == null ? 1 : kodFunkcjiEtykiet.Length);
                if (inTransaction)
                {
                    // Commits the update and the delete together.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (inTransaction)
                {
                    // Rolls back the update together with the failed delete, so a failure leaves
                    // the row as it was, then rethrows to the caller.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            // Reached only when both statements succeeded; every failure leaves through the throw
            // above.
            return true;
        }



        //-----------------------------
        //  Metody "techniczne"
        //-----------------------------

        /// <summary> Tworzy obiekt z wybranego wiersza w wybranej tabeli. </summary>

        public static FKEtykietyFunkcjeWyk DataRow2FKEtykietyFunkcjeWyk(DataRow dr)
        {
            // Each column is read in its own try block, so a missing column or a value that cannot
            // be parsed leaves that one field null and the rest are still filled.
            try
            {
                FKEtykietyFunkcjeWyk x = new FKEtykietyFunkcjeWyk();
                // Goes through the text form of the cell: a cell holding 7 gives "7" and then 7,
                // while text such as "7.5" fails to parse and leaves okresO null.
                try { x.okresO = dr.IsNull("OkresO") ? (Nullable<int>)null : int.Parse(dr["OkresO"].ToString()); } catch { }
                try { x.grupaEtykiet = dr.IsNull("GrupaEtykiet") ? null : dr["GrupaEtykiet"].ToString(); } catch { }
                try { x.kodFunkcjiEtykiet = dr.IsNull("KodFunkcjiEtykiet") ? null : dr["KodFunkcjiEtykiet"].ToString(); } catch { }
                try { x.nzFunkcjiEtykiet = dr.IsNull("NzFunkcjiEtykiet") ? null : dr["NzFunkcjiEtykiet"].ToString(); } catch { }
                // Keeps only the first character of the text; an empty string throws inside the
                // try block and the field stays null.
                try { x.typFunkcji = dr.IsNull("TypFunkcji") ? (Nullable<char>)null : dr["TypFunkcji"].ToString()[0]; } catch { }
                try { x.precyzja = dr.IsNull("Precyzja") ? (Nullable<int>)null : int.Parse(dr["Precyzja"].ToString()); } catch { }
                try { x.wyborKontSymbDef = dr.IsNull("WyborKontSymbDef") ? null : dr["WyborKontSymbDef"].ToString(); } catch { }
                try { x.wyborKontOperator = dr.IsNull("WyborKontOperator") ? null : dr["WyborKontOperator"].ToString(); } catch { }
                try { x.wyborDokSymbDef = dr.IsNull("WyborDokSymbDef") ? null : dr["WyborDokSymbDef"].ToString(); } catch { }
                try { x.wyborDokOperator = dr.IsNull("WyborDokOperator") ? null : dr["WyborDokOperator"].ToString(); } catch { }
                try { x.wyborObEwSymbDef = dr.IsNull("WyborObEwSymbDef") ? null : dr["WyborObEwSymbDef"].ToString(); } catch { }
                try { x.wyborObEwOperator = dr.IsNull("WyborObEwOperator") ? null : dr["WyborObEwOperator"].ToString(); } catch { }
                try { x.funkcjaObrotySalda = dr.IsNull("FunkcjaObrotySalda") ? null : dr["FunkcjaObrotySalda"].ToString(); } catch { }
                try { x.wzrRozrRodz = dr.IsNull("WzrRozrRodz") ? null : dr["WzrRozrRodz"].ToString(); } catch { }
                try { x.nrFunkcjiRozrach = dr.IsNull("NrFunkcjiRozrach") ? (Nullable<int>)null : int.Parse(dr["NrFunkcjiRozrach"].ToString()); } catch { }
                try { x.wzrVatRodz = dr.IsNull("WzrVatRodz") ? null : dr["WzrVatRodz"].ToString(); } catch { }
                try { x.nrFunkcjiVat = dr.IsNull("NrFunkcjiVat") ? (Nullable<int>)null : int.Parse(dr["NrFunkcjiVat"].ToString()); } catch { }
                try { x.wzrPismRodz = dr.IsNull("WzrPismRodz") ? null : dr["WzrPismRodz"].ToString(); } catch { }
                try { x.nrFunkcjiPism = dr.IsNull("NrFunkcjiPism") ? (Nullable<int>)null : int.Parse(dr["NrFunkcjiPism"].ToString()); } catch { }
                try { x.wyrazenie = dr.IsNull("Wyrazenie") ? null : dr["Wyrazenie"].ToString(); } catch { }
                try { x.operZaloz = dr.IsNull("OperZaloz") ? null : dr["OperZaloz"].ToString(); } catch { }
                // The date is turned into text and parsed back with the current culture on both
                // sides, so the round trip keeps the value to the second but drops any fraction of
                // a second.
                try { x.dataCzasZaloz = dr.IsNull("DataCzasZaloz") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzasZaloz"].ToString()); } catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                // The object is returned even if every field stayed null, for example for a row
                // from a table with none of these columns.
                return x;
            }
            catch
            {
                // Reached only if something outside the per-field guards throws, such as creating
                // the object; callers must still handle a null result.
                return null;
            }
        }

        /// <summary>
        /// The method returns the index of the first row whose three key columns match x, or -1
        /// when x is null or no row matches. Comparison is by string form. A null okresO becomes an
        /// empty string, which equals the string form of a DBNull cell; so does a null group or code.
        /// </summary>
        public static int SzukajPozWDT(FKEtykietyFunkcjeWyk x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Scans rows in order and stops at the first row where all three string forms are
                // equal; if the loop runs to the end, i equals Rows.Count, which the test after it
                // turns into -1.
                while (i < dt.Rows.Count
                    && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()
|| dt.Rows[i]["GrupaEtykiet"].ToString() != (x.grupaEtykiet ?? "")
|| dt.Rows[i]["KodFunkcjiEtykiet"].ToString() != (x.kodFunkcjiEtykiet ?? ""))
) i++; if (i != dt.Rows.Count) return i; else return -1;
            }
            else return -1;

        }

        /// <summary>
        /// Finds the first row whose named column, in its string form, equals wartKolumny, and
        /// turns that row into an object. It returns null when no row matches, when wartKolumny is
        /// null (a cell's string form is never null), or when the column name or the table is
        /// invalid, since any exception becomes null.
        /// </summary>
        public static FKEtykietyFunkcjeWyk SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;

                if (i == dt.Rows.Count)
                    return null;
                // Only the first matching row is returned; later rows with the same value are
                // ignored.
                return DataRow2FKEtykietyFunkcjeWyk(dt.Rows[i]);
            }
            catch { return null; }
        }

		/// <summary>
		/// Returns null whatever the key; the four interface members below give fixed results and
		/// do not touch the database.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}

		/// <summary>
		/// Returns false for every key.
		/// </summary>
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return false;
		}

		/// <summary>
		/// Returns an empty description for every key.
		/// </summary>
		public string I_PobierzOpis(string klucz)
		{
			return "";
		}

		/// <summary>
		/// Returns an empty key for every instance, whatever its key fields hold.
		/// </summary>
		public string I_DajKlucz()
		{
			return "";
		}

        /// <summary>
        /// Fills a table named GrupyEtykiet in the given DataSet with each label group once, sorted
        /// ascending, and keys it on that column so rows can be found by group with Rows.Find.
        /// </summary>
        public static DataSet DajGrupyEtykiet(DataSet ds)
        {
            baza.PolDajDS_DA("select distinct (grupaEtykiet) from FKEtykietyFunkcjeWyk order by grupaEtykiet asc", "GrupyEtykiet", ds);
            // The column is named grupaEtykiet in the select and GrupaEtykiet here; the name
            // lookup falls back to a case-insensitive match, as in DajWszystko.
            ds.Tables["GrupyEtykiet"].PrimaryKey = new DataColumn[] { ds.Tables["GrupyEtykiet"].Columns["GrupaEtykiet"] };

            return ds;
        }

    }
}
