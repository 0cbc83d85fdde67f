/*
 * Maps rows of the KPAlgorytmy table to objects that hold one public nullable field per column,
 * and provides static queries plus instance insert, update and delete. All database work goes
 * through the static DostepBd in baza, and the login written to Oper comes from the static
 * Uprawnienia in upr. SetBaza and SetUprawnienia must therefore run before any member that uses
 * them. Reads return DataSets, DataTables, arrays of ids or codes, or objects built row by row by
 * DataRow2KPAlgorytmy. That method leaves a field null when its column is missing or cannot be
 * parsed. Writes pass each field as a value, DbType and size triple and stamp DataCzas with the
 * server clock.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Infra;
using Infra.KP.Slowniki;

namespace Infra.KP.Slowniki { 
    /// <summary>
    /// Klasa udostępniania dane na temat rekordów w tabeli KPAlgorytmy. Klasa jest wygenerowana automatycznie.
    /// </summary>
	[Formy.InitDb()]
	[Formy.InitUpr()]
	public class KPAlgorytmy: Standardy.IKlasaDziedzinowa 
	{
		// Atrybuty pól.
		/// <summary>
		/// idAlgorytmu. 
		/// </summary>
		public Int32? idAlgorytmu;
		/// <summary>
		/// kodSkladn. 
		/// </summary>
		public String kodSkladn;
		/// <summary>
		/// sysWynagr. 
		/// </summary>
		public String sysWynagr;
		/// <summary>
		/// kodSklPodstawy. 
		/// </summary>
		public String kodSklPodstawy;
		/// <summary>
		/// nrAlgorytmu. 
		/// </summary>
		public Int32? nrAlgorytmu;
		/// <summary>
		/// kodSklIlosc. 
		/// </summary>
		public String kodSklIlosc;
		/// <summary>
		/// wart_Par1. 
		/// </summary>
		public String wart_Par1;
		/// <summary>
		/// wart_Par2. 
		/// </summary>
		public String wart_Par2;
		/// <summary>
		/// wart_Par3. 
		/// </summary>
		public String wart_Par3;
		/// <summary>
		/// wart_Par4. 
		/// </summary>
		public String wart_Par4;
		/// <summary>
		/// wart_Par5. 
		/// </summary>
		public String wart_Par5;
		/// <summary>
		/// wart_Par6. 
		/// </summary>
		public String wart_Par6;
		/// <summary>
		/// wart_Par7. 
		/// </summary>
		public String wart_Par7;
		/// <summary>
		/// wart_Par8. 
		/// </summary>
		public String wart_Par8;
		/// <summary>
		/// wagaOpis. 
		/// </summary>
		public String wagaOpis;
		/// <summary>
		/// wagaWyrazenie. 
		/// </summary>
		public String wagaWyrazenie;
		/// <summary>
		/// iloscMcyWstecz. 
		/// </summary>
		public Int32? iloscMcyWstecz;
		/// <summary>
		/// mcStartowyPrzesun. 
		/// </summary>
		public Int32? mcStartowyPrzesun;
		/// <summary>
		/// kontrolujWynik. 
		/// </summary>
		public Boolean? kontrolujWynik;
		/// <summary>
		/// okresKontrolny. 
		/// </summary>
		public Char? okresKontrolny;
		/// <summary>
		/// sklZakresuWyniku. 
		/// </summary>
		public String sklZakresuWyniku;
		/// <summary>
		/// sposobSumowania. 
		/// </summary>
		public Char? sposobSumowania;
		/// <summary>
		/// sklPodstawyJestMnoznikiem. 
		/// </summary>
		public Boolean? sklPodstawyJestMnoznikiem;
		/// <summary>
		/// aktywny. 
		/// </summary>
		public Boolean? aktywny;
		/// <summary>
		/// oper. 
		/// </summary>
		public String oper;
		/// <summary>
		/// dataCzas. 
		/// </summary>
		public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and every static method. It stays null until SetBaza runs, so
        /// any query made before then fails with a NullReferenceException.
        /// </summary>
        private static Bazy.DostepBd baza;
        /// <summary>
        /// Supplies the Login that Dopisz, Modyfikuj and Usun write into Oper. It must be set
        /// through SetUprawnienia before any write, because upr.Login is dereferenced directly.
        /// </summary>
        private static Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Replaces the shared connection object for the whole class, not for one instance. A later
        /// call redirects every subsequent query, including queries already holding a reference to
        /// the class.
        /// </summary>
        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            KPAlgorytmy.baza = baza1;
        }
        /// <summary>
        /// Sets the shared permissions object whose Login is stamped on inserted, updated and
        /// deleted rows.
        /// </summary>
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            KPAlgorytmy.upr = upr1;
        }
        #region Konstruktory

        /// <summary>
        /// Copies all 26 column values into the fields in declaration order and performs no
        /// validation. Dopisz and Modyfikuj do not send the oper and dataCzas given here; they use
        /// the current login and GetDate() instead.
        /// </summary>
        public KPAlgorytmy(Int32? idAlgorytmu, String kodSkladn, String sysWynagr, String kodSklPodstawy, Int32? nrAlgorytmu, String kodSklIlosc, String wart_Par1, String wart_Par2, String wart_Par3, String wart_Par4, String wart_Par5, String wart_Par6, String wart_Par7, String wart_Par8, String wagaOpis, String wagaWyrazenie, Int32? iloscMcyWstecz, Int32? mcStartowyPrzesun, Boolean? kontrolujWynik, Char? okresKontrolny, String sklZakresuWyniku, Char? sposobSumowania, Boolean? sklPodstawyJestMnoznikiem, Boolean? aktywny, String oper, DateTime? dataCzas)
        {
            this.idAlgorytmu = idAlgorytmu;
            this.kodSkladn = kodSkladn;
            this.sysWynagr = sysWynagr;
            this.kodSklPodstawy = kodSklPodstawy;
            this.nrAlgorytmu = nrAlgorytmu;
            this.kodSklIlosc = kodSklIlosc;
            this.wart_Par1 = wart_Par1;
            this.wart_Par2 = wart_Par2;
            this.wart_Par3 = wart_Par3;
            this.wart_Par4 = wart_Par4;
            this.wart_Par5 = wart_Par5;
            this.wart_Par6 = wart_Par6;
            this.wart_Par7 = wart_Par7;
            this.wart_Par8 = wart_Par8;
            this.wagaOpis = wagaOpis;
            this.wagaWyrazenie = wagaWyrazenie;
            this.iloscMcyWstecz = iloscMcyWstecz;
            this.mcStartowyPrzesun = mcStartowyPrzesun;
            this.kontrolujWynik = kontrolujWynik;
            this.okresKontrolny = okresKontrolny;
            this.sklZakresuWyniku = sklZakresuWyniku;
            this.sposobSumowania = sposobSumowania;
            this.sklPodstawyJestMnoznikiem = sklPodstawyJestMnoznikiem;
            this.aktywny = aktywny;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null. DataRow2KPAlgorytmy relies on this: any column it cannot read
        /// simply stays null.
        /// </summary>
        public KPAlgorytmy() { }

        #endregion

        #region Metody operujace na rekordach (odczyt, dopisywanie, modyfikacja, usuwanie)

        /// <summary>
        /// Loads every row of the table into the DataSet passed in, under a table named
        /// KPAlgorytmy, and returns that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(System.Data.DataSet ds)
        {            
            baza.PolDajDS_DA("select idAlgorytmu, kodSkladn, sysWynagr, kodSklPodstawy, nrAlgorytmu, kodSklIlosc, "
            + "wart_Par1, wart_Par2, wart_Par3, wart_Par4, wart_Par5, wart_Par6, wart_Par7, wart_Par8, wagaOpis, wagaWyrazenie, "
            + "iloscMcyWstecz, mcStartowyPrzesun, kontrolujWynik, okresKontrolny, sklZakresuWyniku, "
            + "sposobSumowania, sklPodstawyJestMnoznikiem, aktywny, oper, dataCzas from KPAlgorytmy", "KPAlgorytmy", ds);
            // Declaring IdAlgorytmu as the primary key lets callers use Rows.Find with an id and
            // makes the DataTable reject duplicate ids. The lookup uses "IdAlgorytmu" while the
            // select list says idAlgorytmu; DataColumnCollection resolves names case-insensitively
            // when only one column matches.
            ds.Tables["KPAlgorytmy"].PrimaryKey = new DataColumn[] { ds.Tables["KPAlgorytmy"].Columns["IdAlgorytmu"] };
            return ds;
        }

        /// <summary>
        /// Returns the row whose IdAlgorytmu equals the argument, or null when none exists. For a
        /// null id the parameter is DBNull, and "= NULL" matches no row, so the result is null.
        /// </summary>
        public static KPAlgorytmy DajObiekt(Int32? idAlgorytmu)
        {
            // Parameters follow the pattern used throughout the class: value, DbType, size, once
            // for each @n in order. A null value becomes DBNull.Value with size 1; integers are
            // declared Int16 with size 2.
            System.Data.DataTable tabelaWyn = baza.PolDajDT_DA("select idAlgorytmu, kodSkladn, sysWynagr, kodSklPodstawy, nrAlgorytmu, kodSklIlosc, "
            + "wart_Par1, wart_Par2, wart_Par3, wart_Par4, wart_Par5, wart_Par6, wart_Par7, wart_Par8, wagaOpis, wagaWyrazenie, "
            + "iloscMcyWstecz, mcStartowyPrzesun, kontrolujWynik, okresKontrolny, sklZakresuWyniku, "
            + "sposobSumowania, sklPodstawyJestMnoznikiem, aktywny, oper, dataCzas from KPAlgorytmy "
            + "where IdAlgorytmu=@0", idAlgorytmu == null ? DBNull.Value : (object)idAlgorytmu, DbType.Int16, idAlgorytmu == null ? 1 : 2);
            KPAlgorytmy x = null;
            // If several rows shared an id, only the first returned row would be converted.
            if (tabelaWyn.Rows.Count > 0)
            {
                x = DataRow2KPAlgorytmy(tabelaWyn.Rows[0]);
            }
            return x;
        }

        /// <summary>
        /// True when COUNT(*) for the id is above zero. A null id counts no rows, so the result is
        /// false.
        /// </summary>
        public static bool CzyIstnieje(Int32? idAlgorytmu)
        {
            return baza.PolDajInt("select count(*) from KPAlgorytmy where IdAlgorytmu=@0", idAlgorytmu == null ? DBNull.Value : (object)idAlgorytmu, DbType.Int16, idAlgorytmu == null ? 1 : 2) > 0;
        }

        public bool Dopisz()
        {
            // String sizes are taken from each value's Length, so an empty string is sent with
            // size 0. Booleans and single characters are sent with size 1 whether or not they are
            // null.
            baza.PolBezW("insert into KPAlgorytmy(IdAlgorytmu, KodSkladn, SysWynagr, KodSklPodstawy, NrAlgorytmu, KodSklIlosc, Wart_Par1, Wart_Par2, Wart_Par3, Wart_Par4, Wart_Par5, Wart_Par6, Wart_Par7, Wart_Par8, WagaOpis, WagaWyrazenie, IloscMcyWstecz, McStartowyPrzesun, KontrolujWynik, OkresKontrolny, SklZakresuWyniku, SposobSumowania, SklPodstawyJestMnoznikiem, Aktywny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, GetDate())",
                    idAlgorytmu == null ? DBNull.Value : (object)idAlgorytmu, DbType.Int16, idAlgorytmu == null ? 1 : 2,
                    kodSkladn == null ? DBNull.Value : (object)kodSkladn, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length,
                    sysWynagr == null ? DBNull.Value : (object)sysWynagr, DbType.AnsiString, sysWynagr == null ? 1 : sysWynagr.Length,
                    kodSklPodstawy == null ? DBNull.Value : (object)kodSklPodstawy, DbType.AnsiString, kodSklPodstawy == null ? 1 : kodSklPodstawy.Length,
                    nrAlgorytmu == null ? DBNull.Value : (object)nrAlgorytmu, DbType.Int16, nrAlgorytmu == null ? 1 : 2,
                    kodSklIlosc == null ? DBNull.Value : (object)kodSklIlosc, DbType.AnsiString, kodSklIlosc == null ? 1 : kodSklIlosc.Length,
                    wart_Par1 == null ? DBNull.Value : (object)wart_Par1, DbType.AnsiString, wart_Par1 == null ? 1 : wart_Par1.Length,
                    wart_Par2 == null ? DBNull.Value : (object)wart_Par2, DbType.AnsiString, wart_Par2 == null ? 1 : wart_Par2.Length,
                    wart_Par3 == null ? DBNull.Value : (object)wart_Par3, DbType.AnsiString, wart_Par3 == null ? 1 : wart_Par3.Length,
                    wart_Par4 == null ? DBNull.Value : (object)wart_Par4, DbType.AnsiString, wart_Par4 == null ? 1 : wart_Par4.Length,
                    wart_Par5 == null ? DBNull.Value : (object)wart_Par5, DbType.AnsiString, wart_Par5 == null ? 1 : wart_Par5.Length,
                    wart_Par6 == null ? DBNull.Value : (object)wart_Par6, DbType.AnsiString, wart_Par6 == null ? 1 : wart_Par6.Length,
                    wart_Par7 == null ? DBNull.Value : (object)wart_Par7, DbType.AnsiString, wart_Par7 == null ? 1 : wart_Par7.Length,
                    wart_Par8 == null ? DBNull.Value : (object)wart_Par8, DbType.AnsiString, wart_Par8 == null ? 1 : wart_Par8.Length,
                    wagaOpis == null ? DBNull.Value : (object)wagaOpis, DbType.AnsiString, wagaOpis == null ? 1 : wagaOpis.Length,
                    wagaWyrazenie == null ? DBNull.Value : (object)wagaWyrazenie, DbType.AnsiString, wagaWyrazenie == null ? 1 : wagaWyrazenie.Length,
                    iloscMcyWstecz == null ? DBNull.Value : (object)iloscMcyWstecz, DbType.Int16, iloscMcyWstecz == null ? 1 : 2,
                    mcStartowyPrzesun == null ? DBNull.Value : (object)mcStartowyPrzesun, DbType.Int16, mcStartowyPrzesun == null ? 1 : 2,
                    kontrolujWynik == null ? DBNull.Value : (object)kontrolujWynik, DbType.Boolean, kontrolujWynik == null ? 1 : 1,
                    okresKontrolny == null ? DBNull.Value : (object)okresKontrolny, DbType.StringFixedLength, okresKontrolny == null ? 1 : 1,
                    sklZakresuWyniku == null ? DBNull.Value : (object)sklZakresuWyniku, DbType.AnsiString, sklZakresuWyniku == null ? 1 : sklZakresuWyniku.Length,
                    sposobSumowania == null ? DBNull.Value : (object)sposobSumowania, DbType.StringFixedLength, sposobSumowania == null ? 1 : 1,
                    sklPodstawyJestMnoznikiem == null ? DBNull.Value : (object)sklPodstawyJestMnoznikiem, DbType.Boolean, sklPodstawyJestMnoznikiem == null ? 1 : 1,
                    aktywny == null ? DBNull.Value : (object)aktywny, DbType.Boolean, aktywny == null ? 1 : 1,
                    upr.Login, DbType.AnsiString, upr.Login.Length);
            // The result is true whenever the insert call returns normally, so it says nothing
            // about how many rows were written.
            return true;
        }

        public bool Modyfikuj()
        {
            baza.PolBezW("update KPAlgorytmy set IdAlgorytmu=@0, KodSkladn=@1, SysWynagr=@2, KodSklPodstawy=@3, NrAlgorytmu=@4, KodSklIlosc=@5, Wart_Par1=@6, Wart_Par2=@7, Wart_Par3=@8, Wart_Par4=@9, Wart_Par5=@10, Wart_Par6=@11, Wart_Par7=@12, Wart_Par8=@13, WagaOpis=@14, WagaWyrazenie=@15, IloscMcyWstecz=@16, McStartowyPrzesun=@17, KontrolujWynik=@18, OkresKontrolny=@19, SklZakresuWyniku=@20, SposobSumowania=@21, SklPodstawyJestMnoznikiem=@22, Aktywny=@23, Oper=@24, DataCzas=GetDate() where IdAlgorytmu=@25",
                    idAlgorytmu == null ? DBNull.Value : (object)idAlgorytmu, DbType.Int16, idAlgorytmu == null ? 1 : 2,
                    kodSkladn == null ? DBNull.Value : (object)kodSkladn, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length,
                    sysWynagr == null ? DBNull.Value : (object)sysWynagr, DbType.AnsiString, sysWynagr == null ? 1 : sysWynagr.Length,
                    kodSklPodstawy == null ? DBNull.Value : (object)kodSklPodstawy, DbType.AnsiString, kodSklPodstawy == null ? 1 : kodSklPodstawy.Length,
                    nrAlgorytmu == null ? DBNull.Value : (object)nrAlgorytmu, DbType.Int16, nrAlgorytmu == null ? 1 : 2,
                    kodSklIlosc == null ? DBNull.Value : (object)kodSklIlosc, DbType.AnsiString, kodSklIlosc == null ? 1 : kodSklIlosc.Length,
                    wart_Par1 == null ? DBNull.Value : (object)wart_Par1, DbType.AnsiString, wart_Par1 == null ? 1 : wart_Par1.Length,
                    wart_Par2 == null ? DBNull.Value : (object)wart_Par2, DbType.AnsiString, wart_Par2 == null ? 1 : wart_Par2.Length,
                    wart_Par3 == null ? DBNull.Value : (object)wart_Par3, DbType.AnsiString, wart_Par3 == null ? 1 : wart_Par3.Length,
                    wart_Par4 == null ? DBNull.Value : (object)wart_Par4, DbType.AnsiString, wart_Par4 == null ? 1 : wart_Par4.Length,
                    wart_Par5 == null ? DBNull.Value : (object)wart_Par5, DbType.AnsiString, wart_Par5 == null ? 1 : wart_Par5.Length,
                    wart_Par6 == null ? DBNull.Value : (object)wart_Par6, DbType.AnsiString, wart_Par6 == null ? 1 : wart_Par6.Length,
                    wart_Par7 == null ? DBNull.Value : (object)wart_Par7, DbType.AnsiString, wart_Par7 == null ? 1 : wart_Par7.Length,
                    wart_Par8 == null ? DBNull.Value : (object)wart_Par8, DbType.AnsiString, wart_Par8 == null ? 1 : wart_Par8.Length,
                    wagaOpis == null ? DBNull.Value : (object)wagaOpis, DbType.AnsiString, wagaOpis == null ? 1 : wagaOpis.Length,
                    wagaWyrazenie == null ? DBNull.Value : (object)wagaWyrazenie, DbType.AnsiString, wagaWyrazenie == null ? 1 : wagaWyrazenie.Length,
                    iloscMcyWstecz == null ? DBNull.Value : (object)iloscMcyWstecz, DbType.Int16, iloscMcyWstecz == null ? 1 : 2,
                    mcStartowyPrzesun == null ? DBNull.Value : (object)mcStartowyPrzesun, DbType.Int16, mcStartowyPrzesun == null ? 1 : 2,
                    kontrolujWynik == null ? DBNull.Value : (object)kontrolujWynik, DbType.Boolean, kontrolujWynik == null ? 1 : 1,
                    okresKontrolny == null ? DBNull.Value : (object)okresKontrolny, DbType.StringFixedLength, okresKontrolny == null ? 1 : 1,
                    sklZakresuWyniku == null ? DBNull.Value : (object)sklZakresuWyniku, DbType.AnsiString, sklZakresuWyniku == null ? 1 : sklZakresuWyniku.Length,
                    sposobSumowania == null ? DBNull.Value : (object)sposobSumowania, DbType.StringFixedLength, sposobSumowania == null ? 1 : 1,
                    sklPodstawyJestMnoznikiem == null ? DBNull.Value : (object)sklPodstawyJestMnoznikiem, DbType.Boolean, sklPodstawyJestMnoznikiem == null ? 1 : 1,
                    aktywny == null ? DBNull.Value : (object)aktywny, DbType.Boolean, aktywny == null ? 1 : 1,
                    upr.Login, DbType.AnsiString, upr.Login.Length,
                    idAlgorytmu == null ? DBNull.Value : (object)idAlgorytmu, DbType.Int16, idAlgorytmu == null ? 1 : 2);
       return true;
        }

        /// <summary>
        /// Deletes the row with this object's id. It first stamps the row through Modyfikuj with
        /// the deleting login and server time, in the same transaction as the delete. The object
        /// keeps its field values afterward; only oper and dataCzas change in memory.
        /// </summary>
        public bool Usun()
        {
            // The connection is opened before the transaction so that both statements below run on
            // the same connection.
            baza.OtworzPolaczenie();
            // b records whether this call started the transaction. Only in that case does this
            // method commit or roll back; otherwise the enclosing owner decides.
            bool b = baza.OtworzTransakcje();
            // Setting oper and dataCzas in memory keeps the object consistent with what is
            // written. Modyfikuj itself sends upr.Login and GetDate(), not these fields.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update must run before the delete. Running it afterward would find no row to
                // stamp.
                this.Modyfikuj();
                baza.PolBezW("delete from KPAlgorytmy where IdAlgorytmu=@0 ",
                              idAlgorytmu == null ? DBNull.Value : (object)idAlgorytmu, DbType.Int16, idAlgorytmu == null ? 1 : 2);
                // Commits both the audit update and the delete together when this call owns the
                // transaction.
                if (b)
                {
                  baza.ZamknijTransakcje(true);
                  baza.ZamknijPolaczenie();
                }
            }
            catch (Exception blad)
            {
                // On any failure the owned transaction is rolled back, so the stamp and the delete
                // are undone together before the exception is thrown on to the caller.
                if (b)
                {
                   baza.ZamknijTransakcje(false);
                   baza.ZamknijPolaczenie();
                }
                throw blad;
            }
            return true;
        }


        /// <summary>
        /// Builds an object from any DataRow whose column names match the table's. Each column is
        /// read in its own try block. A column that is absent from the row, as happens with the
        /// narrower grid queries, or that fails to parse, leaves only that field null and does not
        /// abort the whole conversion. The outer catch returns null only if something outside those
        /// blocks fails.
        /// </summary>
        public static KPAlgorytmy DataRow2KPAlgorytmy(DataRow dr)
        {
            try
            {
            KPAlgorytmy tmp = new KPAlgorytmy();
            try {
                // Integers are parsed from the column's text form. A value such as "12" becomes
                // 12, while a non-numeric text leaves the field null.
                tmp.idAlgorytmu = dr.IsNull("IdAlgorytmu")?null:(Int32?)int.Parse(dr["IdAlgorytmu"].ToString());
            } catch { }
            try {
                tmp.kodSkladn = dr.IsNull("KodSkladn")?null:dr["KodSkladn"].ToString();
            } catch { }
            try {
                tmp.sysWynagr = dr.IsNull("SysWynagr")?null:dr["SysWynagr"].ToString();
            } catch { }
            try {
                tmp.kodSklPodstawy = dr.IsNull("KodSklPodstawy")?null:dr["KodSklPodstawy"].ToString();
            } catch { }
            try {
                tmp.nrAlgorytmu = dr.IsNull("NrAlgorytmu")?null:(Int32?)int.Parse(dr["NrAlgorytmu"].ToString());
            } catch { }
            try {
                tmp.kodSklIlosc = dr.IsNull("KodSklIlosc")?null:dr["KodSklIlosc"].ToString();
            } catch { }
            try {
                tmp.wart_Par1 = dr.IsNull("Wart_Par1")?null:dr["Wart_Par1"].ToString();
            } catch { }
            try {
                tmp.wart_Par2 = dr.IsNull("Wart_Par2")?null:dr["Wart_Par2"].ToString();
            } catch { }
            try {
                tmp.wart_Par3 = dr.IsNull("Wart_Par3")?null:dr["Wart_Par3"].ToString();
            } catch { }
            try {
                tmp.wart_Par4 = dr.IsNull("Wart_Par4")?null:dr["Wart_Par4"].ToString();
            } catch { }
            try {
                tmp.wart_Par5 = dr.IsNull("Wart_Par5")?null:dr["Wart_Par5"].ToString();
            } catch { }
            try {
                tmp.wart_Par6 = dr.IsNull("Wart_Par6")?null:dr["Wart_Par6"].ToString();
            } catch { }
            try {
                tmp.wart_Par7 = dr.IsNull("Wart_Par7")?null:dr["Wart_Par7"].ToString();
            } catch { }
            try {
                tmp.wart_Par8 = dr.IsNull("Wart_Par8")?null:dr["Wart_Par8"].ToString();
            } catch { }
            try {
                tmp.wagaOpis = dr.IsNull("WagaOpis")?null:dr["WagaOpis"].ToString();
            } catch { }
            try {
                tmp.wagaWyrazenie = dr.IsNull("WagaWyrazenie")?null:dr["WagaWyrazenie"].ToString();
            } catch { }
            try {
                tmp.iloscMcyWstecz = dr.IsNull("IloscMcyWstecz")?null:(Int32?)int.Parse(dr["IloscMcyWstecz"].ToString());
            } catch { }
            try {
                tmp.mcStartowyPrzesun = dr.IsNull("McStartowyPrzesun")?null:(Int32?)int.Parse(dr["McStartowyPrzesun"].ToString());
            } catch { }
            try {
                // bool.Parse accepts only "True" or "False", ignoring case and surrounding spaces.
                // A Boolean column's ToString gives exactly those, but a value delivered as "1"
                // would throw and leave the field null.
                tmp.kontrolujWynik = dr.IsNull("KontrolujWynik")?null:(Boolean?)bool.Parse(dr["KontrolujWynik"].ToString());
            } catch { }
            try {
                // Only the first character of the column text is kept. An empty string throws
                // IndexOutOfRangeException, which is caught, so the field stays null.
                tmp.okresKontrolny = dr.IsNull("OkresKontrolny")?null:(Char?)dr["OkresKontrolny"].ToString()[0];
            } catch { }
            try {
                tmp.sklZakresuWyniku = dr.IsNull("SklZakresuWyniku")?null:dr["SklZakresuWyniku"].ToString();
            } catch { }
            try {
                tmp.sposobSumowania = dr.IsNull("SposobSumowania")?null:(Char?)dr["SposobSumowania"].ToString()[0];
            } catch { }
            try {
                tmp.sklPodstawyJestMnoznikiem = dr.IsNull("SklPodstawyJestMnoznikiem")?null:(Boolean?)bool.Parse(dr["SklPodstawyJestMnoznikiem"].ToString());
            } catch { }
            try {
                tmp.aktywny = dr.IsNull("Aktywny")?null:(Boolean?)bool.Parse(dr["Aktywny"].ToString());
            } catch { }
            try {
                tmp.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString();
            } catch { }
            try {
                // DateTime.Parse reads the text using the current culture's format. This works for
                // the string that the same culture's DateTime.ToString produced.
                tmp.dataCzas = dr.IsNull("DataCzas")?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
            } catch { }
            return tmp;
            }
            catch
            {
             return null;
            }
        }


        /// <summary>
        /// Linear search that returns the index of the first row whose IdAlgorytmu text equals the
        /// object's id text, or -1. For example, with an id of 7 and rows holding 3 and 7, it
        /// returns 1. A null object returns -1. A null id compares as an empty string, so it
        /// matches only rows where IdAlgorytmu is DBNull.
        /// </summary>
        public static int SzukajPozWDT(KPAlgorytmy x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // The empty loop body is intentional. The loop only advances i until a match is
                // found or the rows run out.
                for (; i < dt.Rows.Count && dt.Rows[i]["IdAlgorytmu"].ToString() != x.idAlgorytmu.ToString(); i++) ;
                if (i != dt.Rows.Count)
                    return i;
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row, converted to an object, whose named column's text equals the
        /// given value, or null. Comparison is on ToString(), so a DBNull cell compares as an empty
        /// string. A null search value never equals any cell text and always yields null. A missing
        /// column throws inside the try and also yields null.
        /// </summary>
        public static KPAlgorytmy SzukajPozWDTPoKolumnie(string nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
            int i=0;
            for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
            if (i == dt.Rows.Count)
                return null;
            return KPAlgorytmy.DataRow2KPAlgorytmy(dt.Rows[i]);
            }
            catch
            {
              return null;
            }
        }

        #endregion

        #region KlasyImplementacji

        public Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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
        /// Zwraca obiekt KPAlgorytmy pasujący do podanych wartości dla pól KodSkladn, KodSklPodstawy i SysWynagr
        /// </summary>
        public static KPAlgorytmy DajObiektDlaWarunkow(string kodskladn, string kodsklpodstawy, string syswynagr, string sqlWarunek)
        {
            // Counts array slots as three per parameter: 6 for kodSkladn and kodSklPodstawy, plus
            // 3 more when sysWynagr takes part. The array length must match exactly what is filled
            // below.
            int numerPola = 6;
            // This select list includes sposobSumowania and sklPodstawyJestMnoznikiem, so every
            // field of the returned object is filled from the row.
            string sql = "select idAlgorytmu, kodSkladn, sysWynagr, kodSklPodstawy, nrAlgorytmu, kodSklIlosc, "
                    + "wart_Par1, wart_Par2, wart_Par3, wart_Par4, wart_Par5, wart_Par6, wart_Par7, wart_Par8, "
                    + "aktywny, wagaOpis, wagaWyrazenie, iloscMcyWstecz, mcStartowyPrzesun, kontrolujWynik, okresKontrolny, "
                    + "sklZakresuWyniku, sposobSumowania, sklPodstawyJestMnoznikiem, oper, dataCzas from KPAlgorytmy "
                    + "where kodSkladn=@0 AND kodSklPodstawy = @1";

            // A null syswynagr drops the sysWynagr condition entirely, so any wage system matches.
            // This differs from passing DBNull, which would match nothing.
            if (syswynagr != null)
            {
                sql += " AND sysWynagr = @2";
                numerPola += 3;
            }

            // The extra condition is appended as raw SQL text after AND and is not parameterised.
            // Any values it needs must already be written into the string.
            if (sqlWarunek != null)
            {
                sql += " AND " + sqlWarunek;
            }

            object[] argumenty = new object[numerPola];
            // A null kodskladn or kodsklpodstawy is sent as DBNull. "= NULL" never holds, so such
            // a call returns null.
            argumenty[0] = kodskladn == null ? DBNull.Value : (object)kodskladn; argumenty[1] = DbType.AnsiString; argumenty[2] = kodskladn == null ? 1 : kodskladn.Length;
            argumenty[3] = kodsklpodstawy == null ? DBNull.Value : (object)kodsklpodstawy; argumenty[4] = DbType.AnsiString; argumenty[5] = kodsklpodstawy == null ? 1 : kodsklpodstawy.Length;
            if (syswynagr != null)
            {
                argumenty[6] = syswynagr == null ? DBNull.Value : (object)syswynagr; argumenty[7] = DbType.AnsiString; argumenty[8] = syswynagr == null ? 1 : syswynagr.Length;
            }

            DataTable tabelaWyn = baza.PolDajDT_DA(sql, argumenty);
            KPAlgorytmy x = null;
            if (tabelaWyn.Rows.Count > 0)
            {
                // Select() with no filter returns the rows in table order, and the last one is
                // converted. With no ORDER BY in the query, which matching row comes last depends
                // on the order the server returned them.
                x = DataRow2KPAlgorytmy(tabelaWyn.Select()[tabelaWyn.Rows.Count - 1]);
            }
            return x;
        }

        /// <summary>
        /// Returns the raw rows, with all columns, matching the base component, wage system and
        /// active flag. Both strings must be non-null, because their Length is read to size the
        /// parameters.
        /// </summary>
        public static DataTable DajWierszeDlaKodSklPodstawySysWynAktywny(string pKodSklPodstawy, string pSysWynagr, bool pAktywny)
        {
            string sql = @"SELECT * FROM KPAlgorytmy
                            WHERE	KodSklPodstawy = @0 AND	SysWynagr = @1 AND Aktywny=@2";

            return baza.PolDajDT_DA(sql,
                pKodSklPodstawy, DbType.AnsiString, pKodSklPodstawy.Length,
                pSysWynagr, DbType.AnsiString, pSysWynagr.Length, 
                pAktywny, DbType.Boolean, 1);
        }

        /// <summary>
        /// Zwraca obiekt KPAlgorytmy pasujący do podanych wartości pól KodSkladn i SysWynagr
        /// </summary>
        public static KPAlgorytmy DajObiektDlaKodSklSysWynagr(string kodSkladnika, string sysWynagr)
        {
            string sql = @"SELECT	TOP(1) IdAlgorytmu, KodSkladn, SysWynagr, KodSklPodstawy, NrAlgorytmu, KodSklIlosc, Wart_Par1, Wart_Par2, Wart_Par3, Wart_Par4, Wart_Par5, Wart_Par6, Wart_Par7, Wart_Par8, WagaOpis, WagaWyrazenie, IloscMcyWstecz, McStartowyPrzesun, KontrolujWynik, OkresKontrolny, SklZakresuWyniku, SposobSumowania, SklPodstawyJestMnoznikiem, Aktywny, Oper, DataCzas
FROM	KPAlgorytmy
WHERE	KodSkladn = @0
	AND	SysWynagr = @1";

            DataTable tabelaWyn = baza.PolDajDT_DA(sql, kodSkladnika, DbType.AnsiString, kodSkladnika.Length, sysWynagr, DbType.AnsiString, sysWynagr.Length);
            KPAlgorytmy x = null;
            if (tabelaWyn.Rows.Count > 0)
            {
                x = DataRow2KPAlgorytmy(tabelaWyn.Rows[0]);
            }
            return x;
        }

        /// <summary>
        /// Zwraca obiekt KPAlgorytmy pasujący do podanych wartości pól KodSkladn i SysWynagr, przy czym obiekt musi być aktywny
        /// </summary>
        public static KPAlgorytmy DajObiektDlaKodSklSysWynagrAktywny(string kodSkladnika, string sysWynagr)
        {
            string sql = @"SELECT	TOP(1) IdAlgorytmu, KodSkladn, SysWynagr, KodSklPodstawy, NrAlgorytmu, KodSklIlosc, Wart_Par1, Wart_Par2, Wart_Par3, Wart_Par4, Wart_Par5, Wart_Par6, Wart_Par7, Wart_Par8, WagaOpis, WagaWyrazenie, IloscMcyWstecz, McStartowyPrzesun, KontrolujWynik, OkresKontrolny, SklZakresuWyniku, SposobSumowania, SklPodstawyJestMnoznikiem, Aktywny, Oper, DataCzas
FROM	KPAlgorytmy
WHERE	Aktywny=1 and KodSkladn = @0
	AND	SysWynagr = @1";

            DataTable tabelaWyn = baza.PolDajDT_DA(sql, kodSkladnika, DbType.AnsiString, kodSkladnika.Length, sysWynagr, DbType.AnsiString, sysWynagr.Length);
            KPAlgorytmy x = null;
            if (tabelaWyn.Rows.Count > 0)
            {
                x = DataRow2KPAlgorytmy(tabelaWyn.Rows[0]);
            }
            return x;
        }

        /// <summary>
        /// Returns the highest IdAlgorytmu, or 0 for an empty table because of COALESCE. For
        /// example, an empty table gives 0, so max + 1 is 1.
        /// </summary>
        public static int DajMaxWartoscIdAlg()
        {
            string sql = @"SELECT COALESCE( MAX(IdAlgorytmu), 0 ) AS max
                       FROM KPAlgorytmy";
            return baza.PolDajInt(sql);
        }

        /// <summary>
        /// Fills dt's own DataSet, under dt.TableName, with a grid view of the rows. dt must
        /// already belong to a DataSet. The inner join drops any row whose NrAlgorytmu has no
        /// KPSlAlgorytm entry. The left join keeps rows without a KPSlSysPl match, and their
        /// KPSlSysPlNazwaSkr is then null.
        /// </summary>
        public static void DajWszystkoSiatka(DataTable dt)
        {
            string sql = @"SELECT	KPAlg.IdAlgorytmu, KPAlg.KodSkladn, KPAlg.SysWynagr, KPAlg.KodSklPodstawy, KPAlg.NrAlgorytmu, SlAlg.NazwaAlgorytmu KPSlAlgorytmNazwaAlgorytmu, SysPl.NazwaSkr KPSlSysPlNazwaSkr
FROM	KPAlgorytmy KPAlg
INNER JOIN KPSlAlgorytm SlAlg 
	ON	KPAlg.NrAlgorytmu = SlAlg.NrAlgorytmu
LEFT OUTER JOIN KPSlSysPl SysPl
	ON	KPAlg.SysWynagr = SysPl.Kod
	AND	SysPl.SySlow = 'XSW'";

            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet);
        }

        /// <summary>
        /// Same grid as DajWszystkoSiatka, restricted to rows whose KodSkladn equals kodSkl. kodSkl
        /// must be non-null because its Length sizes the parameter.
        /// </summary>
        public static void DajWszystkoSiatkaDlaSkladnika(string kodSkl, DataTable dt)
        {
            string sql = @"SELECT	KPAlg.IdAlgorytmu, KPAlg.KodSkladn, KPAlg.SysWynagr, KPAlg.KodSklPodstawy, KPAlg.NrAlgorytmu, SlAlg.NazwaAlgorytmu KPSlAlgorytmNazwaAlgorytmu, SysPl.NazwaSkr KPSlSysPlNazwaSkr
FROM	KPAlgorytmy KPAlg
INNER JOIN KPSlAlgorytm SlAlg 
	ON	KPAlg.NrAlgorytmu = SlAlg.NrAlgorytmu
LEFT OUTER JOIN KPSlSysPl SysPl
	ON	KPAlg.SysWynagr = SysPl.Kod
	AND	SysPl.SySlow = 'XSW'
WHERE KodSkladn = @0";

            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet, kodSkl, DbType.AnsiString, kodSkl.Length);
        }
        /// <summary>
        /// Zawraca tablicę IdAlgorytmu dla istniejących algorytmów w KPAlgorytmy, które
        /// będą wymagały przeliczenia składnika o podanym kodzie.
        /// Ustalenie czy algorytmy są wymagane do przerliczenia jest obliczone na podstawie definicji algorytmu z tabeli KPSlAlgorytm.
        /// </summary>
        public static int[] DajAlgorytmyZalezneOdSkladnika(string kodSkl)
        {
            // A row counts as dependent when the component is its base, when it is the minimum or
            // maximum of the result range while KontrolujWynik = 1 (SklZakresuWyniku is "min;max",
            // see FrmKPAlgorytmyDM), or when it appears as a parameter typed 'S', or through a key
            // typed 'K' in KPOpisKlZal.
            string sql = @"SELECT	Alg.IdAlgorytmu
FROM	KPAlgorytmy Alg
INNER JOIN	KPSlAlgorytm SlAlg
	ON	Alg.NrAlgorytmu = SlAlg.NrAlgorytmu
WHERE	Alg.KodSklPodstawy = @0
    OR  (KontrolujWynik = 1
        AND (REPLACE(SklZakresuWyniku, ' ', '') LIKE (RTRIM(LTRIM(@0)) + ';%')
	            OR  REPLACE(SklZakresuWyniku, ' ', '') LIKE ('%;' + RTRIM(LTRIM(@0)))))
	OR	(SlAlg.Par1_Typ = 'S' AND Alg.Wart_Par1 = @0)
	OR	(SlAlg.Par2_Typ = 'S' AND Alg.Wart_Par2 = @0)
	OR	(SlAlg.Par3_Typ = 'S' AND Alg.Wart_Par3 = @0)
	OR	(SlAlg.Par4_Typ = 'S' AND Alg.Wart_Par4 = @0)
	OR	(SlAlg.Par5_Typ = 'S' AND Alg.Wart_Par5 = @0)
	OR	(SlAlg.Par6_Typ = 'S' AND Alg.Wart_Par6 = @0)
	OR	(SlAlg.Par7_Typ = 'S' AND Alg.Wart_Par7 = @0)
	OR	(SlAlg.Par8_Typ = 'S' AND Alg.Wart_Par8 = @0)
	
	OR	(SlAlg.Par1_Typ = 'K' AND EXISTS(SELECT	* 
										FROM KPOpisKlZal 
										WHERE	KodSkl = @0 
											AND KodKlucza = Alg.Wart_Par1))
	OR	(SlAlg.Par2_Typ = 'K' AND EXISTS(SELECT	* 
										FROM KPOpisKlZal 
										WHERE	KodSkl = @0 
											AND KodKlucza = Alg.Wart_Par2))
	OR	(SlAlg.Par3_Typ = 'K' AND EXISTS(SELECT	* 
										FROM KPOpisKlZal 
										WHERE	KodSkl = @0 
											AND KodKlucza = Alg.Wart_Par3))
	OR	(SlAlg.Par4_Typ = 'K' AND EXISTS(SELECT	* 
										FROM KPOpisKlZal 
										WHERE	KodSkl = @0 
											AND KodKlucza = Alg.Wart_Par4))
	OR	(SlAlg.Par5_Typ = 'K' AND EXISTS(SELECT	* 
										FROM KPOpisKlZal 
										WHERE	KodSkl = @0 
											AND KodKlucza = Alg.Wart_Par5))
	OR	(SlAlg.Par6_Typ = 'K' AND EXISTS(SELECT	* 
										FROM KPOpisKlZal 
										WHERE	KodSkl = @0 
											AND KodKlucza = Alg.Wart_Par6))
	OR	(SlAlg.Par7_Typ = 'K' AND EXISTS(SELECT	* 
										FROM KPOpisKlZal 
										WHERE	KodSkl = @0 
											AND KodKlucza = Alg.Wart_Par7))
	OR	(SlAlg.Par8_Typ = 'K' AND EXISTS(SELECT	* 
										FROM KPOpisKlZal 
										WHERE	KodSkl = @0 
											AND KodKlucza = Alg.Wart_Par8))";

            // Collects the ids in reader order. The using block closes the reader even if reading
            // fails part way.
            List<Int32> l = new List<int>();
            using (IDataReader rrr = baza.PolDajDataReader(sql, kodSkl, DbType.AnsiString, kodSkl.Length))
            {
                while (rrr.Read())
                {
                    // The id column is read with GetInt16, so it must come back from the server as
                    // a 16-bit value.
                    l.Add( rrr.GetInt16(0) );
                }
            }

            return l.ToArray();
        }

        /// <summary>
        /// Zawraca tablicę IdAlgorytmu dla istniejących algorytmów w KPAlgorytmy, które
        /// wyliczają (zwracają wynik) specyficzny składnik dla wszystkich (!!!) pracowników
        /// uwaga: NIE może być: SYSWYNAGR = NULL
        /// </summary>
        public static int[] DajAlgorytmyWyliczajaceSkladnik(string kodSkl)
        {
            string sql = @"SELECT	Alg.IdAlgorytmu
FROM	KPAlgorytmy Alg
WHERE	Alg.KodSkladn = @0";

            List<Int32> l = new List<int>();
            using (IDataReader rrr = baza.PolDajDataReader(sql, kodSkl, DbType.AnsiString, kodSkl.Length))
            {
                while (rrr.Read())
                {
                    l.Add( rrr.GetInt16(0) );
                }
            }

            return l.ToArray();
        }


        /// <summary>
        /// Zwraca tablicę obiektów algorytmów dla algorytmu o podanym numerze, podanego kodu skł. podst.
        /// </summary>
        public static KPAlgorytmy[] DajAlgorytmyDlaNrAlgKodPodstSysWynagr(int nrAlgorytmu, string kodSklPodstawy, string sysWynagr)
        {
            string sql = @"SELECT	*
FROM	KPAlgorytmy
WHERE	NrAlgorytmu = @0
	AND	KodSklPodstawy = @1
	AND	SysWynagr = @2";

            // nrAlgorytmu is declared Int16 with size 2, the same as the id parameters elsewhere
            // in the class.
            DataTable tabelaWyn = baza.PolDajDT_DA(sql, nrAlgorytmu, DbType.Int16, 2, kodSklPodstawy, DbType.AnsiString, kodSklPodstawy.Length, sysWynagr, DbType.AnsiString, sysWynagr.Length);
            KPAlgorytmy[] retval = new KPAlgorytmy[tabelaWyn.Rows.Count];
            for (int i = 0; i < retval.Length; i++)
            {
                retval[i] = DataRow2KPAlgorytmy(tabelaWyn.Rows[i]);
            }

            return retval;
        }


        /// <summary>
        /// Zwraca tablicę wierszy w postaci obiektów algorytmów dla nrAlgorytmu przekazanego jak arg.
        /// Nie zależy od innych pól tabeli; uzywane do zwrócenia wszystkich 'komórek'/wierszy z definicją algorytmu.
        /// </summary>
        public static KPAlgorytmy[] DajAlgorytmyDlaNrAlg(int nrAlgorytmu)
        {
            string sql = @"SELECT	*
FROM	KPAlgorytmy
WHERE	NrAlgorytmu = @0";

            DataTable tabelaWyn = baza.PolDajDT_DA(sql, nrAlgorytmu, DbType.Int16, 2 );
            KPAlgorytmy[] retval = new KPAlgorytmy[tabelaWyn.Rows.Count];
            for (int i = 0; i < retval.Length; i++)
            {
                retval[i] = DataRow2KPAlgorytmy(tabelaWyn.Rows[i]);
            }

            return retval;
        }


        /// <summary>
        /// Dla podanego numeru algorytmu zwraca obiekt algorytmu pasujący dla podanego kodu skł.; brak sprawdzenia kodu skł. podstawy!
        /// </summary>
        public static KPAlgorytmy DajAlgorytmDlaNrAlgKodSkladnikaSysWynagr(int nrAlgorytmu, string kodSkladnika, string sysWynagr)
        {
            string sql = @"SELECT	TOP(1) *
FROM	KPAlgorytmy
WHERE	NrAlgorytmu = @0
	AND	KodSkladn = @1
	AND	SysWynagr = @2";

            DataTable tabelaWyn = baza.PolDajDT_DA(sql, nrAlgorytmu, DbType.Int16, 2, kodSkladnika, DbType.AnsiString, kodSkladnika.Length, sysWynagr, DbType.AnsiString, sysWynagr.Length);
            KPAlgorytmy retval = null;
            if (tabelaWyn.Rows.Count == 1)
            {
                retval = DataRow2KPAlgorytmy(tabelaWyn.Rows[0]);
            }

            return retval;
        }

        /// <summary>
        /// Dla podanego numeru algorytmu zwraca obiekt algorytmu pasujący dla podanego kodu skł. i kodu skł. podstawy
        /// </summary>
        public static KPAlgorytmy DajAlgorytmDlaNrAlgKodSklKodSklPodstawy(int nrAlgorytmu, string kodSkladnika, string kodSklPodstawy)
        {
            string sql = @"SELECT	TOP(1) *
FROM	KPAlgorytmy
WHERE	NrAlgorytmu = @0
	AND	KodSkladn = @1
	AND	KodSklPodstawy = @2";

            DataTable tabelaWyn = baza.PolDajDT_DA(sql, nrAlgorytmu, DbType.Int16, 2, kodSkladnika, DbType.AnsiString, kodSkladnika.Length, kodSklPodstawy, DbType.AnsiString, kodSklPodstawy.Length);
            KPAlgorytmy retval = null;
            if (tabelaWyn.Rows.Count == 1)
            {
                retval = DataRow2KPAlgorytmy(tabelaWyn.Rows[0]);
            }

            return retval;
        }

        /// <summary>
        /// True when at least one row, active or not, has KodSkladn equal to kodSkl.
        /// </summary>
        public static bool CzyIstniejeAlgorytmDlaSkladnika(string kodSkl)
        {
            string sql = @"SELECT	COUNT(*)
FROM	KPAlgorytmy
WHERE	KodSkladn = @0";
            return baza.PolDajInt(sql, kodSkl, DbType.AnsiString, kodSkl.Length) > 0;
        }

        /// <summary>
        /// True when a row exists with both the given algorithm number and component code.
        /// </summary>
        public static bool CzyIstniejeAlgorytmONumerzeDlaSkladnika(int nrAlgorytmu, string kodSkl)
        {
            string sql = @"SELECT	COUNT(*)
FROM	KPAlgorytmy
WHERE	NrAlgorytmu = @0
    AND KodSkladn = @1";
            return baza.PolDajInt(sql, nrAlgorytmu, DbType.Int16, 2, kodSkl, DbType.AnsiString, kodSkl.Length) > 0;
        }

        /// <summary>
        /// True when a row exists for the component within the given wage system. Both strings must
        /// be non-null.
        /// </summary>
        public static bool CzyIstniejeAlgorytmDlaSkladnikaISysWynagr(string kodSkl, string sysWynagr)
        {
            string sql = @"SELECT	COUNT(*)
FROM	KPAlgorytmy
WHERE	KodSkladn = @0
    AND SysWynagr = @1";
            return baza.PolDajInt(sql, kodSkl, DbType.AnsiString, kodSkl.Length, sysWynagr, DbType.AnsiString, sysWynagr.Length) > 0;
        }

        /// <summary>
        /// True when any row uses kodSklPodstawy as its base component within the given wage
        /// system.
        /// </summary>
        public static bool CzyIstniejeAlgorytmDlaSkladnikaPodstISysWynagr(string kodSklPodstawy, string sysWynagr)
        {
            string sql = @"SELECT	COUNT(*)
FROM	KPAlgorytmy
WHERE	KodSklPodstawy = @0
    AND SysWynagr = @1";
            return baza.PolDajInt(sql, kodSklPodstawy, DbType.AnsiString, kodSklPodstawy.Length, sysWynagr, DbType.AnsiString, sysWynagr.Length) > 0;
        }

        /// <summary>
        /// Lists the result component codes of every row with the given base component and wage
        /// system, in reader order. There is no DISTINCT, so a code appears once for each row that
        /// produces it.
        /// </summary>
        public static string[] DajSkladnikiWynikoweDlaSklPodstISysWynagr(string kodSklPodst, string sysWynagr)
        {
            string sql = @"SELECT	KodSkladn
FROM	KPAlgorytmy
WHERE	KodSklPodstawy = @0
    AND SysWynagr = @1";

            List<string> l = new List<string>();
            using (IDataReader rrr = baza.PolDajDataReader(sql, kodSklPodst, DbType.AnsiString, kodSklPodst.Length, sysWynagr, DbType.AnsiString, sysWynagr.Length))
            {
                while (rrr.Read())
                {
                    l.Add(rrr.GetString(0));
                }
            }
            return l.ToArray();
        }
    }
}
