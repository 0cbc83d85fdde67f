/*
 * Reads and writes the rows of the XTPKProjekty table, where each row is one account (Konto)
 * inside a project (SymbolProjektu), and converts them to and from XTPKProjekty objects. Every
 * database call goes through the static DostepBd set by SetBaza. The deleting methods also read
 * the login from the static Uprawnienia set by SetUprawnienia, so both setters must run before
 * use. The static query methods fill a caller's DataSet or return single objects and counts. The
 * instance methods Dopisz, Modyfikuj, Usun and ModyfikujSubkontaSyntetyki write the object's
 * current field values back. Split, KontoDoPoziomu and NazwaZlozonaKonta break an account number
 * into its levels and rebuild its prefixes.
 */
using System;
using System.Collections.Generic;
using Infra.Bazy;
using System.Data;
using Infra.Bezpieczenstwo;
using C1.Win.C1TrueDBGrid;
using Infra.Standardy;
using Infra.Formy;
using C1.Win.C1List;




namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class XTPKProjekty : Standardy.IKlasaDziedzinowa
    {
		/// <summary>
		/// Stored in the SymbolProjektu column, but every select aliases that column as OkresO, and
		/// DataRow2XTPKOpis reads it back from OkresO.
		/// </summary>
		public int symbolProjektu;
		public int poziom;
		public int statusDopisaniaInt;
		public bool ksiegowalny;
		/// <summary>
		/// The char fields typsalda, jakieSaldo, kartotekaRozr and rodzRozrach are written as
		/// one-character fixed-length strings. When read back, only the first character of the
		/// column text is kept.
		/// </summary>
		public char typsalda;
		public char jakieSaldo;
		public bool walutowe;
		public char kartotekaRozr;
		public bool rozrachunkowe;
		public char rodzRozrach;
		public bool blokada;
		public string konto = "";
		public string nzKonta = "";
		public string nzPelnaKonta = "";
		public string kontoParent = "";
		public string sySlow = "";
		/// <summary>
		/// Stored in the Analityka column and aliased as syAnal in selects. This is a different
		/// column from sySlow.
		/// </summary>
		public string syAnal = "";
		public string tpKonta = "";
		public string rdKonta = "";
		public string stronaSalda = "";
		public string komentarz512 = "";
		public string operZaloz = "";
		/// <summary>
		/// "1-1-1753" has day and month both equal to 1, so the culture's day/month order does not
		/// change the parsed date.
		/// </summary>
		public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
		public string oper = "";
		public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Shared by all instances and all static methods. It is null until SetBaza runs, and every
        /// DAL method dereferences it.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Read only for Login in Usun and UsunKontaProjektu.
        /// </summary>
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

		/// <summary>
		/// Copies every argument into the field of the same name. No value is checked, so null
		/// strings passed here make Dopisz and Modyfikuj fail when they read .Length.
		/// </summary>
		public XTPKProjekty(int symbolProjektu, int poziom, string konto, string nzKonta, string nzPelnaKonta, string kontoParent, string sySlow, string syAnal, int statusDopisaniaInt, bool ksiegowalny, string tpKonta, string rdKonta,
								string stronaSalda, char typsalda, char jakieSaldo, bool walutowe, char kartotekaRozr, bool rozrachunkowe, char rodzRozrach, bool blokada, string komentarz512, string operZaloz, DateTime dataCzasZaloz,
								string oper, DateTime dataCzas)
        {
			this.symbolProjektu = symbolProjektu;
			this.poziom = poziom;
			this.konto = konto;
			this.nzKonta = nzKonta;
			this.nzPelnaKonta = nzPelnaKonta;
			this.kontoParent = kontoParent;
			this.sySlow = sySlow;
			this.syAnal = syAnal;
			this.statusDopisaniaInt = statusDopisaniaInt;
			this.ksiegowalny = ksiegowalny;
			this.tpKonta = tpKonta;
			this.rdKonta = rdKonta;
			this.stronaSalda = stronaSalda;
			this.typsalda = typsalda;
			this.jakieSaldo = jakieSaldo;
			this.walutowe = walutowe;
			this.kartotekaRozr = kartotekaRozr;
			this.rozrachunkowe = rozrachunkowe;
			this.rodzRozrach = rodzRozrach;
			this.blokada = blokada;
			this.komentarz512 = komentarz512;
			this.operZaloz = operZaloz;
			this.dataCzasZaloz = dataCzasZaloz;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Leaves every field at its initializer: strings "", numbers 0, bools false, chars '\0'
		/// and both dates at 1-1-1753.
		/// </summary>
		public XTPKProjekty()
        {

        }
        #region Metody DAL
        public static DataSet DajWszystko(System.Data.DataSet ds)
        {

            // Parameters to PolDajDS_DA in this file follow the SQL text, the table name and the
            // DataSet as triples of value, DbType and size, bound in order to @0, @1 and so on.
            // This query has no parameters and loads every project.
            baza.PolDajDS_DA("select SymbolProjektu OkresO, poziom, konto, nzKonta, nzPelnaKonta, sySlow, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKProjekty", "XTPKOpis", ds);

            // Setting a two-column key on (OkresO, Konto) lets callers use Rows.Find with both
            // values. It also means duplicate pairs in the loaded rows would make this assignment
            // throw.
            ds.Tables["XTPKOpis"].PrimaryKey = new DataColumn[]{ds.Tables["XTPKOpis"].Columns["OkresO"],
            ds.Tables["XTPKOpis"].Columns["Konto"]};

            return ds;
        }
        public static DataSet DajWszystkoStatusDopisaniaMniejszyRownyZeroKontaPrzeciwstawne(System.Data.DataSet ds, int symbolProjektu, string tabela)
        {

            // Loads only level-0 accounts into the caller-named table, with no primary key set.
            // The project symbol is bound as Int16, so values outside the Int16 range cannot be
            // passed.
            baza.PolDajDS_DA("select konto, \r\n" +
                            "nzKonta \r\n" +
                            "from XTPKProjekty where StatusDopisaniaInt <=0 and SymbolProjektu=@0 and Poziom=0", tabela, ds
            , symbolProjektu, System.Data.DbType.Int16, 2);

            return ds;
        }

        public static DataSet DajWszystkoStatusDopisaniaMniejszyRownyZero(System.Data.DataSet ds, int symbolProjektu)
        {

            // The CASE expressions turn stored codes into display labels. For example, TpKonta 'B'
            // becomes 'Bilansowe', while an unlisted code such as 'X' is passed through unchanged.
            // Typsalda, Walutowe, KartotekaRozr, Rozrachunkowe and RodzRozrach become '' for
            // unlisted values. Because these rows hold labels rather than codes, converting them
            // with DataRow2XTPKOpis would store, for example, 'S' from 'Statystyczne' in typsalda.
            baza.PolDajDS_DA("select x.SymbolProjektu OkresO, \r\n" +
                            "x.poziom, \r\n" +
                            "x.konto, \r\n" +
                            "x.nzKonta, \r\n" +
                            "x.nzPelnaKonta, \r\n" +
                            "x.sySlow, \r\n" +
                            "x.Analityka syAnal, \r\n" +
                            "x.statusDopisaniaInt, \r\n" +
                            "x.ksiegowalny, \r\n" +
                            "CASE (x.tpKonta) \r\n" +
                            "WHEN 'B' THEN 'Bilansowe'\r\n" +
                            "WHEN 'W' THEN 'Wynikowe'\r\n" +
                            "WHEN 'T' THEN 'Techniczne'\r\n" +
                            "WHEN 'P' THEN 'Pozabilansowe'\r\n" +
                            "ELSE x.TpKonta\r\n" +
                            "END as TpKonta, \r\n" +
                            "CASE (x.rdKonta)\r\n" +
                            "WHEN 'A' THEN 'Aktywne'\r\n" +
                            "WHEN 'P' THEN 'Pasywne'\r\n" +
                            "WHEN 'AP' THEN 'Aktywno Pasywne'\r\n" +
                            "WHEN 'W+' THEN 'Wynikowe przychodowe'\r\n" +
                            "WHEN 'W-' THEN 'Wynikowe kosztowe'\r\n" +
                            "WHEN 'NN' THEN ''\r\n" +
                            "ELSE x.RdKonta\r\n" +
                            "END as RdKonta, \r\n" +
                            "CASE (x.stronaSalda)\r\n" +
                            "WHEN 'WM' THEN 'WN : MA'\r\n" +
                            "ELSE x.StronaSalda\r\n" +
                            "END as StronaSalda, \r\n" +
                            "CASE (x.typsalda)\r\n" +
                            "WHEN 'P' THEN 'Statystyczne'\r\n" +
                            "ELSE ''\r\n" +
                            "END as Typsalda, \r\n" +
                            "CASE (x.jakieSaldo)\r\n" +
                            "WHEN 'D' THEN 'D Dwustronne'\r\n" +
                            "WHEN 'P' THEN 'P Persaldo'\r\n" +
                            "ELSE x.JakieSaldo\r\n" +
                            "END as JakieSaldo, \r\n" +
                            "CASE (x.walutowe)\r\n" +
                            "WHEN 1 THEN 'Walutowe'\r\n" +
                            "ELSE ''\r\n" +
                            "END as Walutowe, \r\n" +
                            "CASE (x.kartotekaRozr)\r\n" +
                            "WHEN 'G' THEN 'G Główna'\r\n" +
                            "WHEN 'P' THEN 'P Podrzędna'\r\n" +
                            "WHEN 'B' THEN 'B Bez rozrachunku'\r\n" +
                            "ELSE ''\r\n" +
                            "END as KartotekaRozr, \r\n" +
                            "CASE (x.rozrachunkowe)\r\n" +
                            "WHEN 1 THEN 'Rozrachunkowe'\r\n" +
                            "ELSE ''\r\n" +
                            "END as Rozrachunkowe, \r\n" +
                            "CASE (x.rodzRozrach)\r\n" +
                            "WHEN 'P' THEN 'P Pełny'\r\n" +
                            "WHEN 'U' THEN 'U Uproszczony'\r\n" +
                            "ELSE ''\r\n" +
                            "END as RodzRozrach, \r\n" +
                            "x.blokada, \r\n" +
                            "x.komentarz512, \r\n" +
                            "x.operZaloz, \r\n" +
                            "x.dataCzasZaloz, \r\n" +
                            "x.oper, \r\n" +
                            "x.dataCzas,\r\n" +
                            "0 as DU\r\n" +
                            "from XTPKProjekty x\r\n" +
                            "where x.StatusDopisaniaInt<=0 \r\n" +
                            "and x.SymbolProjektu=@0", "XTPKOpis", ds,
            symbolProjektu, System.Data.DbType.Int16, 2);

            // No primary key is set on this table, unlike the other XTPKOpis loaders, and each row
            // carries an extra constant column DU = 0.
            return ds;
        }

        public static DataSet DajWszystkoTPKProjekt(System.Data.DataSet ds, int symbolProjektu)
        {
            // Selects the same columns as DajWszystkoSymbolProjektu except that it leaves out
            // sySlow, and it adds the StatusDopisaniaInt <= 0 filter.
            baza.PolDajDS_DA("select SymbolProjektu OkresO, poziom, konto, nzKonta, nzPelnaKonta, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKProjekty where SymbolProjektu=@0 and StatusDopisaniaInt<=0", "XTPKOpis", ds,
            symbolProjektu, System.Data.DbType.Int16, 2);

            ds.Tables["XTPKOpis"].PrimaryKey = new DataColumn[]{ds.Tables["XTPKOpis"].Columns["OkresO"],
            ds.Tables["XTPKOpis"].Columns["Konto"]};

            return ds;
        }

        public static DataSet DajWszystkoStatusDopisaniaMniejszyRownyZeroZNazwaTabeli(DataSet ds,
            int okresO, string tabela, int poziom)
        {
            // Here poziom is bound as Int32 with size 4, while the project symbol stays Int16.
            baza.PolDajDS_DA("select konto, KontoParent, NzKonta, NzPelnaKonta, Komentarz512 from XTPKProjekty " +
                "where StatusDopisaniaInt<=0 and SymbolProjektu=@0 and Poziom=@1", tabela, ds
            , okresO, System.Data.DbType.Int16, 2, poziom, System.Data.DbType.Int32, 4);
            
            // The key is Konto alone. This is enough because all loaded rows share one project
            // symbol.
            ds.Tables[tabela].PrimaryKey = new DataColumn[]{ds.Tables[tabela].Columns["Konto"]};
            return ds;
        }

        public static DataSet DajWszystkoSymbolProjektu(System.Data.DataSet ds, int symbolProjektu)
        {

            // Loads every row of one project whatever its StatusDopisaniaInt, into the fixed table
            // name XTPKOpis.
            baza.PolDajDS_DA("select SymbolProjektu OkresO, poziom, konto, nzKonta, nzPelnaKonta, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKProjekty where SymbolProjektu=@0", "XTPKOpis", ds
            , symbolProjektu, System.Data.DbType.Int16, 2);

            ds.Tables["XTPKOpis"].PrimaryKey = new DataColumn[]{ds.Tables["XTPKOpis"].Columns["OkresO"],
            ds.Tables["XTPKOpis"].Columns["Konto"]};

            return ds;

        }

        /// <summary>
        /// Returns null when no row matches. When rows exist, only the first row is converted. A
        /// null konto throws at konto.Length before any query runs.
        /// </summary>
        public static XTPKProjekty DajObiekt(int symbolProjektu, string konto)
        {

            // This select includes KontoParent and sySlow, so the returned object has every field
            // filled.
            DataTable dt = baza.PolDajDT_DA("select SymbolProjektu OkresO, poziom, konto, nzKonta, nzPelnaKonta, KontoParent, sySlow, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKProjekty where SymbolProjektu=@0 AND Konto=@1"
            , symbolProjektu, System.Data.DbType.Int16, 2,
            konto, System.Data.DbType.AnsiString, konto.Length);

            XTPKProjekty xTPKOpis = null;

            if (dt.Rows.Count > 0)
            {
                xTPKOpis = DataRow2XTPKOpis(dt.Rows[0]);
            }
            return xTPKOpis;
        }

        public static bool CzyIstnieje(int symbolProjektu, string konto)
        {

            // Returns true when at least one row has this project and exact account number.
            return (baza.PolDajInt("select count(*) from XTPKProjekty where SymbolProjektu=@0 AND Konto=@1"
            , symbolProjektu, System.Data.DbType.Int16, 2,
            konto, System.Data.DbType.AnsiString, konto.Length) > 0);
        }

        /// <summary>
        /// Returns "" when no row qualifies. Otherwise it returns the text "account - name" of the
        /// last qualifying row in the query's ascending order.
        /// </summary>
        public static string DajOstatniSymbol(int symbolProjektu, string konto, char znakR, char znakSepOtw, char znakSepZam)
        {
            // The LIKE pattern is konto followed by "%", so it also returns the account itself and
            // any account whose text merely starts with konto.
            DataTable dt = baza.PolDajDT_DA("select konto Konto, nzkonta NzKonta from XTPKProjekty where SymbolProjektu=@0 AND Konto like @1 order by konto asc"
            , symbolProjektu, System.Data.DbType.Int16, 2,
            konto + "%", System.Data.DbType.AnsiString, konto.Length + 1);
            //przeszukanie kont dt i wybranie ostatniej pozycji z 1 +

            int poziom = XTPKOpis.Split(konto, znakR, znakSepOtw, znakSepZam).Length + 1;

            // Rows arrive sorted ascending by number. The loop keeps the last row that has exactly
            // poziom parts. Rows are split on znakR only, without
            // the bracket handling of Split, so a separator inside brackets counts here as a level
            // break.
            string ostKonto = "";

            // Example with separator '-': konto "201" splits into 1 part, so poziom is 2. Among
            // the rows "201", "201-1", "201-2" and "201-2-1", only "201-1" and "201-2" have 2
            // parts, and "201-2" is the one kept.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["Konto"].ToString().Split(znakR).Length != poziom)
                {
                    continue;
                }
                ostKonto = dt.Rows[i]["Konto"].ToString() + " - " + dt.Rows[i]["NzKonta"].ToString();
            }

            return ostKonto;
        }

        /// <summary>
        /// Zwraca konto w postaci tablicy Stringów - poszczególnych plansz.
        /// </summary>
        /// <param name="konto">Konto do rozbicia na tablicę.</param>
        /// <param name="znakRozdzielajacy">Znak oddzielajacy poszczególne plansze.</param>
        /// <param name="znakSeparatoraOtw">Znak creujący początek skrótu.</param>
        /// <param name="znakSeparatoraZam">Znak creujący koniec skrótu.</param>
        /// <returns>Tablica Stringów - poszczególne skróty w koncie (plansze).</returns>
        public static string[] Split(string konto, char znakRozdzielajacy, char znakSeparatoraOtw, char znakSeparatoraZam)
        {

            // The result array is grown by one element per part through copying. A string with no
            // separator outside brackets therefore yields a single element.
            string[] kont = new string[0];

            int poz = 0;
            bool robicKomentarz = false;

            for (int i = 0; i < konto.Length; i++)
            {
                // An opening mark sets the flag and a closing mark clears it. There is no nesting
                // count, so one closing mark ends any number of earlier openings.
                if (konto[i] == znakSeparatoraOtw)
                {
                    robicKomentarz = true;
                }
                if (konto[i] == znakSeparatoraZam)
                {
                    robicKomentarz = false;
                }
                // Example with '-', '(' and ')': "201-1(a-b)-3" gives "201", "1(a-b)" and "3". The
                // '-' inside the brackets does not split.
                if (konto[i] == znakRozdzielajacy && !robicKomentarz)
                {
                    string[] temp = kont;
                    kont = new string[kont.Length + 1];
                    temp.CopyTo(kont, 0);
                    kont[kont.Length - 1] = konto.Substring(poz, i - poz);
                    poz = i + 1;
                }
            }

            // The text after the last split point always becomes the final element. For that
            // reason "" yields { "" } and a trailing separator yields a final "".
            string[] tmp = kont;
            kont = new string[kont.Length + 1];
            tmp.CopyTo(kont, 0);
            kont[kont.Length - 1] = konto.Substring(poz, konto.Length - poz);

            return kont;
        }

        public bool Dopisz()
        {

            // Inserts all 25 fields in column order. The values are not escaped into the SQL; each
            // one travels as a value/DbType/size triple.
            baza.PolBezW("insert into XTPKProjekty(SymbolProjektu, Poziom, Konto, NzKonta, NzPelnaKonta, KontoParent, SySlow, Analityka, StatusDopisaniaInt, Ksiegowalny, TpKonta, RdKonta, StronaSalda, Typsalda, JakieSaldo, Walutowe, KartotekaRozr, Rozrachunkowe, RodzRozrach, Blokada, Komentarz512, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24)",
                symbolProjektu, System.Data.DbType.Int16, 2,
                poziom, System.Data.DbType.Int16, 2,
                konto, System.Data.DbType.AnsiString, konto.Length,
                nzKonta, System.Data.DbType.AnsiString, nzKonta.Length,

                nzPelnaKonta, System.Data.DbType.AnsiString, nzPelnaKonta.Length,
                kontoParent, System.Data.DbType.String, kontoParent.Length,
                (sySlow == "" ? (object)DBNull.Value : sySlow), System.Data.DbType.String, (sySlow == "" ? (int)1 : sySlow.Length),
                syAnal, System.Data.DbType.AnsiString, syAnal.Length,
                statusDopisaniaInt, System.Data.DbType.Int16, 2,
                ksiegowalny, System.Data.DbType.Boolean, 1,
                tpKonta, System.Data.DbType.AnsiString, tpKonta.Length,
                rdKonta, System.Data.DbType.AnsiString, rdKonta.Length,

                stronaSalda, System.Data.DbType.AnsiString, stronaSalda.Length,
                typsalda, System.Data.DbType.StringFixedLength, 1,
                jakieSaldo, System.Data.DbType.StringFixedLength, 1,
                walutowe, System.Data.DbType.Boolean, 1,
                kartotekaRozr, System.Data.DbType.StringFixedLength, 1,
                rozrachunkowe, System.Data.DbType.Boolean, 1,
                rodzRozrach, System.Data.DbType.StringFixedLength, 1,
                blokada, System.Data.DbType.Boolean, 1,
                komentarz512, System.Data.DbType.AnsiString, komentarz512.Length,
                operZaloz, System.Data.DbType.AnsiString, operZaloz.Length,

                dataCzasZaloz, System.Data.DbType.DateTime, 4,
                oper, System.Data.DbType.AnsiString, oper.Length,
                dataCzas, System.Data.DbType.DateTime, 4);

            // Returns true whenever PolBezW returns. This method never reports failure through its
            // result.
            return true;
        }

        public bool Modyfikuj()
        {

            // The row is located by the object's current symbolProjektu and konto (@25, @26), and
            // those same values are written back into the key columns. This method therefore
            // cannot move a row to a new key. If the key fields were changed, it targets the row
            // with the new key instead.
            baza.PolBezW("update XTPKProjekty set SymbolProjektu=@0, Poziom=@1, Konto=@2, NzKonta=@3, NzPelnaKonta=@4, KontoParent=@5, SySlow=@6, Analityka=@7, StatusDopisaniaInt=@8, Ksiegowalny=@9, TpKonta=@10, RdKonta=@11, StronaSalda=@12, Typsalda=@13, JakieSaldo=@14, Walutowe=@15, KartotekaRozr=@16, Rozrachunkowe=@17, RodzRozrach=@18, Blokada=@19, Komentarz512=@20, OperZaloz=@21, DataCzasZaloz=@22, Oper=@23, DataCzas=@24 where SymbolProjektu=@25 and Konto=@26",
                symbolProjektu, System.Data.DbType.Int16, 2,
                poziom, System.Data.DbType.Int16, 2,
                konto, System.Data.DbType.AnsiString, konto.Length,
                nzKonta, System.Data.DbType.AnsiString, nzKonta.Length,

                nzPelnaKonta, System.Data.DbType.AnsiString, nzPelnaKonta.Length,
                kontoParent, System.Data.DbType.String, kontoParent.Length,
                (sySlow == "" ? (object)DBNull.Value : sySlow), System.Data.DbType.String, (sySlow == "" ? (int)1 : sySlow.Length),
                syAnal, System.Data.DbType.AnsiString, syAnal.Length,
                statusDopisaniaInt, System.Data.DbType.Int16, 2,
                ksiegowalny, System.Data.DbType.Boolean, 1,
                tpKonta, System.Data.DbType.AnsiString, tpKonta.Length,
                rdKonta, System.Data.DbType.AnsiString, rdKonta.Length,

                stronaSalda, System.Data.DbType.AnsiString, stronaSalda.Length,
                typsalda, System.Data.DbType.StringFixedLength, 1,
                jakieSaldo, System.Data.DbType.StringFixedLength, 1,
                walutowe, System.Data.DbType.Boolean, 1,
                kartotekaRozr, System.Data.DbType.StringFixedLength, 1,
                rozrachunkowe, System.Data.DbType.Boolean, 1,
                rodzRozrach, System.Data.DbType.StringFixedLength, 1,
                blokada, System.Data.DbType.Boolean, 1,
                komentarz512, System.Data.DbType.AnsiString, komentarz512.Length,
                operZaloz, System.Data.DbType.AnsiString, operZaloz.Length,

                dataCzasZaloz, System.Data.DbType.DateTime, 4,
                oper, System.Data.DbType.AnsiString, oper.Length,
                dataCzas, System.Data.DbType.DateTime, 4,
                symbolProjektu, System.Data.DbType.Int16, 2,
                konto, System.Data.DbType.AnsiString, konto.Length);

            return true;
        }

        public bool Usun()
        {

            // The connection is opened before the transaction starts. Commit or rollback and
            // closing happen only when OtworzTransakcje returned true. When it returned false,
            // this method leaves both open.
            baza.OtworzPolaczenie();
            bool trans = baza.OtworzTransakcje();

            // Stamps the current login and time on the object. Modyfikuj then writes them to the
            // row inside the same transaction, just before the delete removes it.
            oper = upr.Login;
            dataCzas = System.DateTime.Now;

            try
            {
                Modyfikuj();
                baza.PolBezW("delete from XTPKProjekty where SymbolProjektu=@0 and Konto=@1 ",

                symbolProjektu, System.Data.DbType.Int16, 2,
                konto, System.Data.DbType.AnsiString, konto.Length);

                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }

            return true;
        }

        /// <summary>
        /// Ta metoda konwertuje DataRow na obiekt XTPKProjekty.
        /// </summary>
        /// <param name="dr">wiersz tabeli z kolumnami odpowiadającymi polom klasy</param>
        /// <returns>wypełniona klasa</returns>
        public static XTPKProjekty DataRow2XTPKOpis(DataRow dr)
        {
            try
            {
                // Each field is read in its own try block. A missing column or an unparsable value
                // leaves that field at its default, and the remaining fields are still read.
                XTPKProjekty xTPKOpis = new XTPKProjekty();
                // Reads the project symbol from the alias OkresO. A row holding only a
                // SymbolProjektu column leaves symbolProjektu at 0.
                try { xTPKOpis.symbolProjektu = Int32.Parse(dr["OkresO"].ToString()); } catch { }
                // DataTable column lookups fall back to a case-insensitive match, so "Poziom" also
                // finds the selected "poziom".
                try { xTPKOpis.poziom = Int32.Parse(dr["Poziom"].ToString()); } catch { }
                try { xTPKOpis.konto = dr["Konto"].ToString(); } catch { }
                try { xTPKOpis.nzKonta = dr["NzKonta"].ToString(); } catch { }
                try { xTPKOpis.nzPelnaKonta = dr["NzPelnaKonta"].ToString(); } catch { }
                try { xTPKOpis.kontoParent = dr["KontoParent"].ToString(); } catch { }
                try { xTPKOpis.sySlow = dr["SySlow"].ToString(); } catch { }
                try { xTPKOpis.syAnal = dr["SyAnal"].ToString(); } catch { }
                try { xTPKOpis.statusDopisaniaInt = Int32.Parse(dr["StatusDopisaniaInt"].ToString()); } catch { }
                try { xTPKOpis.ksiegowalny = Boolean.Parse(dr["Ksiegowalny"].ToString()); } catch { }
                try { xTPKOpis.tpKonta = dr["TpKonta"].ToString(); } catch { }
                try { xTPKOpis.rdKonta = dr["RdKonta"].ToString(); } catch { }
                try { xTPKOpis.stronaSalda = dr["StronaSalda"].ToString(); } catch { }
                // An empty or NULL column gives "" here, and indexing [0] throws. The catch keeps
                // '\0' in that case.
                try { xTPKOpis.typsalda = dr["Typsalda"].ToString()[0]; } catch { }
                try { xTPKOpis.jakieSaldo = dr["JakieSaldo"].ToString()[0]; } catch { }
                try { xTPKOpis.walutowe = Boolean.Parse(dr["Walutowe"].ToString()); } catch { }
                try { xTPKOpis.kartotekaRozr = dr["KartotekaRozr"].ToString()[0]; } catch { }
                try { xTPKOpis.rozrachunkowe = Boolean.Parse(dr["Rozrachunkowe"].ToString()); } catch { }
                try { xTPKOpis.rodzRozrach = dr["RodzRozrach"].ToString()[0]; } catch { }
                try { xTPKOpis.blokada = Boolean.Parse(dr["Blokada"].ToString()); } catch { }
                try { xTPKOpis.komentarz512 = dr["Komentarz512"].ToString(); } catch { }
                try { xTPKOpis.operZaloz = dr["OperZaloz"].ToString(); } catch { }
                // DateTime.Parse uses the current culture on the column's text form. A NULL date
                // gives "" and keeps the 1-1-1753 default.
                try { xTPKOpis.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString()); } catch { }
                try { xTPKOpis.oper = dr["Oper"].ToString(); } catch { }
                try { xTPKOpis.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return xTPKOpis;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the index of the first row whose SymbolProjektu and Konto texts equal the
        /// object's fields. It returns -1 for a null object or when no row matches.
        /// </summary>
        public static int SzukajPozWDT(XTPKProjekty x, System.Data.DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count; i++)
                {
                    // Both sides are compared as strings, so 5 matches the text "5" but not "05".
                    if (dt.Rows[i]["SymbolProjektu"].ToString() == x.symbolProjektu.ToString() &&
                    dt.Rows[i]["Konto"].ToString() == x.konto.ToString())
                        break;
                }
                // Reaching Rows.Count means the loop ended without a break, that is, no row
                // matched.
                if (i != dt.Rows.Count)
                    return i;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted by
        /// DataRow2XTPKOpis. It returns null when nothing matches or when anything throws, for
        /// example on an unknown column name.
        /// </summary>
        public static XTPKProjekty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;
                }
                if (i != dt.Rows.Count)
                    return DataRow2XTPKOpis(dt.Rows[i]);
                else return null;
            }
            catch { return null; }
        }
        #endregion
        #region IKlasaDziedzinowa Members

        /// <summary>
        /// Returns the same constant whatever the key: null here, false from I_SprawdzPoprawnosc
        /// and "" from the two string members.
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

       
        #region GarmetorMetody
        /// <summary>
        /// Metoda służy do przerobienia tablicy na numery kont do budowanego poziomu.
        /// </summary>
        /// <param name="konto">Tablica stringów z return metody Split.</param>
        /// <param name="poziom">Poziom dla którego liczymy.</param>
        /// <param name="c10ZnakR">Znak oddzielający.</param>
        /// <returns>reprezentacja budowanego poziomu konta XTPKOpisy.Split</returns>
        public static string KontoDoPoziomu(string[] konto, int poziom, char c10ZnakR)
        {
            // zawartoscP makes the separator go between parts only, never before the first one.
            string kontoDoPoziomu = "";
            bool zawartoscP = false;

            // Joins parts 0 through poziom inclusive. Example: { "201", "1", "3" } with poziom 1
            // and '-' gives "201-1". The value of poziom must be below the array length, otherwise
            // konto[i] throws.
            for (int i = 0; i <= poziom; i++)
            {
                if (zawartoscP)
                    kontoDoPoziomu += c10ZnakR;

                kontoDoPoziomu += konto[i];
                zawartoscP = true;
            }

            return kontoDoPoziomu;
        }
        /// <summary>
        /// Przygotowuje złożoną nazwę konta.
        /// </summary>
        /// <param name="konto">Poszukiwane konto.</param>
        /// <param name="znakRozdzielajacy">Znak opdzielający.</param>
        /// <param name="znakSeparatoraOtw">Znak otwarcia komentarza.</param>
        /// <param name="znakSeparatoraZam">Znak zamknięcia komentarza.</param>
        /// <returns>Zwraca tablicę z wylicznzymi kontami i ich nazwami.</returns>
        public static DataTable NazwaZlozonaKonta(string konto,
            char znakRozdzielajacy, char znakSeparatoraOtw, char znakSeparatoraZam, int symbolProjektu)
        {
            // Splitting and prefix building are delegated to XTPKOpis, not to the Split and
            // KontoDoPoziomu methods shown here.
            string[] kont = XTPKOpis.Split(konto, znakRozdzielajacy, znakSeparatoraOtw, znakSeparatoraZam);

            DataTable dt = new DataTable("Konta");
            dt.Columns.Add("Poziom");
            dt.Columns.Add("Konto");
            dt.Columns.Add("Nazwa");

            // Adds one row per level, and each level costs one DajObiekt query. Example: "201-1-3"
            // produces the rows for "201", "201-1" and "201-1-3".
            for (int i = 0; i < kont.Length; i++)
            {
                string testKonto = XTPKOpis.KontoDoPoziomu(kont, i, znakRozdzielajacy);

                XTPKProjekty xTPKOpis = XTPKProjekty.DajObiekt(symbolProjektu, testKonto);

                // Levels with no stored account still get a row, with an empty name.
                dt.Rows.Add("Poziom = " + i.ToString(), testKonto, xTPKOpis == null ? "" : xTPKOpis.nzKonta);

            }

            return dt;
        }

        /// <summary>
        /// Zwraca ilość kont występujących poniżej podanego konta.
        /// </summary>
        /// <param name="konto">Konto położone o jeden poziom wyżej od szukanych kont.</param>
        /// <returns></returns>
        public static int IleKontPodrzednych(string konto, int symbolProjektu)
        {
            try
            {
                // The pattern counts the account itself plus every account whose text starts with
                // it. Subtracting 1 removes the account itself. Example: "201", "201-1" and
                // "201-2" give 3 - 1 = 2. If the account itself is absent, the count is one short.
                string _konto = konto + "%";

                return baza.PolDajInt("select count(*) from XTPKProjekty where Konto like @0 and SymbolProjektu=@1",
                _konto, System.Data.DbType.String, _konto.Length,
                symbolProjektu, System.Data.DbType.Int16, 2) - 1;
            }
            catch
            {
                // Any failure, including a null baza or konto, is reported as 0 subordinate
                // accounts.
                return 0;
            }
        }
        /// <summary>
        /// Zwraca dataset z aktualnymi pozycjami w XTPKProjekty.
        /// </summary>
        /// <param name="konto">Konta matki.</param>
        /// <param name="symbolProjektu">Symbol projektu.</param>
        /// <param name="ds">Dataset jako brak wartosci w Konto (wtedy tworzy sobie sam, podając referencję)</param>
        /// <returns></returns>
        public static DataSet DajKontaPodrzedne(string konto, int symbolProjektu, DataSet ds)
        {
            // The result includes the account itself. Rows come in descending Konto order, and no
            // primary key is set on the table.
            string _konto = konto + "%";

            // This method returns whatever PolDajDS_DA returns, while the other loaders return the
            // ds passed in.
            return baza.PolDajDS_DA("select SymbolProjektu OkresO, poziom, konto, nzKonta, nzPelnaKonta, KontoParent, sySlow, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKProjekty where Konto like @0 and SymbolProjektu=@1 ORDER BY Konto DESC",
            "XTPKOpis", ds, _konto, System.Data.DbType.String, _konto.Length, symbolProjektu, System.Data.DbType.Int16, 2);
        }

        /// <summary>
        /// Zwraca ilość kont w danym projekcie.
        /// </summary>
        /// <param name="symbolProjektu"></param>
        /// <returns></returns>
        public static int IleKontWProjekcie(int symbolProjektu)
        {
            return baza.PolDajInt("select count(*) from XTPKProjekty where SymbolProjektu=@0", symbolProjektu, System.Data.DbType.Int16, 2);
        }

        /// <summary>
        /// Usuwa konta wyszczególnionego projektu.
        /// </summary>
        /// <param name="symbolProjektu"></param>
        public static void UsunKontaProjektu(int symbolProjektu)
        {

            baza.OtworzPolaczenie();
            bool trans = baza.OtworzTransakcje();

            try
            {

                // Stamps every row of the project with the current login and time before deleting
                // them all, in the same transaction as the delete.
                baza.PolBezW("update XTPKProjekty set Oper=@0, DataCzas=@1 where SymbolProjektu=@2",
                upr.Login, System.Data.DbType.String, upr.Login.Length,
                System.DateTime.Now, System.Data.DbType.DateTime, 4,
                symbolProjektu, System.Data.DbType.Int16, 2);

                // The delete has no level or status filter, so it removes every row of the
                // project.
                baza.PolBezW("delete from XTPKProjekty where SymbolProjektu=@0",
                symbolProjektu, System.Data.DbType.Int16, 2);

                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
        }
        /// <summary>
        /// Modyfikuje konta podrzędne w przypadku edycji typsaldaKonta.
        /// </summary>
        /// <returns>Prawda o ile wygenerowanie powiodło się.</returns>
        public bool ModyfikujSubkontaSyntetyki()
        {
            string _konto = konto + "%";
            // Copies rdKonta, stronaSalda, typsalda, oper and dataCzas from this object onto every
            // row of the project whose Konto starts with konto, including the row itself. The
            // method does not set oper or dataCzas, so the caller must set them first. An empty
            // konto matches every row of the project.
            baza.PolBezW("update XTPKProjekty set RdKonta=@0, StronaSalda=@1, Typsalda=@2, Oper=@3, DataCzas=@4 where SymbolProjektu=@5 and Konto like @6",
                rdKonta, System.Data.DbType.AnsiString, rdKonta.Length,
                stronaSalda, System.Data.DbType.AnsiString, stronaSalda.Length,
                typsalda, System.Data.DbType.StringFixedLength, 1,
                oper,
                System.Data.DbType.AnsiString, oper.Length,
                dataCzas,
                System.Data.DbType.DateTime, 4,
                symbolProjektu, System.Data.DbType.Int16, 2,
                _konto, System.Data.DbType.AnsiString, _konto.Length);

            // Returns true whenever PolBezW returns, whether or not any row was updated.
            return true;
        }
        #endregion
    }
}
