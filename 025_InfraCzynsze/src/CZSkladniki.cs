/*
 * Maps rows of the CZSkladniki table to objects of this class and back, through a static DostepBd
 * connection and an Uprawnienia object that both must be set with SetBaza and SetUprawnienia
 * before any data method runs. The DajWszystko* readers fill a table named "CZSkladniki" in a
 * caller-supplied DataSet and key it on KodSkladnika. DajObiekt and the table search helpers turn
 * a DataRow into an object via DataRow2CZSkladniki. Dopisz and Modyfikuj pass each field as a
 * value, DbType and size triple, and stamp Oper from the current login and DataCzas from the
 * server clock. Usun updates and deletes inside a transaction. The Czy* methods test the
 * pipe-separated global conditions stored on a loaded object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Tekst;


namespace Infra.Czynsze
{
    // ---------------------------------------------------------------------

    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class CZSkladniki : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and static method; each query dereferences it, so calling
        /// anything before SetBaza fails with a NullReferenceException.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Only Login is read, as the Oper value written by Dopisz, Modyfikuj and Usun; the
        /// instance field oper is never sent to the database.
        /// </summary>
        static Uprawnienia upr;

        // -------------

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        // -------------

        // nazwy i typy pól muszą być zgodne z tabelą w bazie danych
        public string kodSkladnika = "";
        /// <summary>
        /// The default is the NUL character, not null, so a new object writes a one-character value
        /// rather than DBNull unless the field is set to null explicitly.
        /// </summary>
        public char? typSkladnika = (char?)'\0';
        public string nazwaSkladnika = "";
        /// <summary>
        /// Unlike the other numeric fields this one has no initializer, so a default-constructed
        /// object inserts DBNull here.
        /// </summary>
        public Nullable<int> nrAlgorytmu;
        public string jMiary = "";
        /// <summary>
        /// Written as DbType.Int16 with size 2, although the field holds an int.
        /// </summary>
        public Nullable<int> nrCennika = 0;
        public Nullable<int> czestotliwoscWyliczania = 0;
        public Nullable<Char> rodzajRozrachunku = (char?)'\0';
        public string rodzajNaleznosci = "";
        /// <summary>
        /// Written as DbType.Boolean; read back by bool.Parse of the cell's text, which accepts the
        /// "True"/"False" form a boolean cell produces.
        /// </summary>
        public Nullable<bool> drukowacNaFakt = false;
        public string grupaOplatDoFaktury = "";
        public string grupaOplatDoZawiad = "";
        public string grupaOplatDoKosztow = "";
        public string warGlobTypLokalu = "";
        public string warGlobKodBudynku = "";
        public string warGlobStrefa = "";
        public string sWW = "";
        public string pKWiU = "";
        public string pozVat = "";
        public char? jakLiczycVat = (char?)'\0';
        public string oper = "";
        /// <summary>
        /// Never sent on insert or update, because both statements use the server's GetDate(); the
        /// value only reflects what DataRow2CZSkladniki read or what Usun assigns.
        /// </summary>
        public Nullable<DateTime> dataCzas = DateTime.MinValue;

        // -------------

        public CZSkladniki
            (
            string kodSkladnika,
            Nullable<char> typSkladnika,
            string nazwaSkladnika,
            Nullable<int> nrAlgorytmu,
            string jMiary,
            Nullable<int> nrCennika,
            Nullable<int> czestotliwoscWyliczania,
            Nullable<char> rodzajRozrachunku,
            string rodzajNaleznosci,
            Nullable<bool> drukowacNaFakt,
            string grupaOplatDoFaktury,
            string grupaOplatDoZawiad,
            string grupaOplatDoKosztow,
            string warGlobTypLokalu,
            string warGlobKodBudynku,
            string warGlobStrefa,
            string sWW,
            string pKWiU,
            string pozVat,
            Nullable<char> jakLiczycVat,
            string oper,
            Nullable<DateTime> dataCzas
            )
        {
            // Copies arguments as given with no checks; a null string or nullable stays null and
            // becomes DBNull when the object is written.
            this.kodSkladnika = kodSkladnika;
            this.typSkladnika = typSkladnika;
            this.nazwaSkladnika = nazwaSkladnika;
            this.nrAlgorytmu = nrAlgorytmu;
            this.jMiary = jMiary;
            this.nrCennika = nrCennika;
            this.czestotliwoscWyliczania = czestotliwoscWyliczania;
            this.rodzajRozrachunku = rodzajRozrachunku;
            this.rodzajNaleznosci = rodzajNaleznosci;
            this.drukowacNaFakt = drukowacNaFakt;
            this.grupaOplatDoFaktury = grupaOplatDoFaktury;
            this.grupaOplatDoZawiad = grupaOplatDoZawiad;
            this.grupaOplatDoKosztow = grupaOplatDoKosztow;
            this.warGlobTypLokalu = warGlobTypLokalu;
            this.warGlobKodBudynku = warGlobKodBudynku;
            this.warGlobStrefa = warGlobStrefa;
            this.sWW = sWW;
            this.pKWiU = pKWiU;
            this.pozVat = pozVat;
            this.jakLiczycVat = jakLiczycVat;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        // -------------

        public CZSkladniki() { }

        // -------------

        public static DataSet DajWszystko(DataSet ds)
        {
            // The select names every column explicitly, so the filled table has exactly the
            // columns that DataRow2CZSkladniki reads.
            baza.PolDajDS_DA(@"select kodSkladnika, typSkladnika, nazwaSkladnika, nrAlgorytmu, jMiary, nrCennika, czestotliwoscWyliczania, rodzajRozrachunku, rodzajNaleznosci, drukowacNaFakt, grupaOplatDoFaktury, grupaOplatDoZawiad, grupaOplatDoKosztow, warGlobTypLokalu, warGlobKodBudynku, warGlobStrefa, sWW, pKWiU, pozVat, jakLiczycVat, oper, dataCzas from CZSkladniki",
                             "CZSkladniki", ds);
            // DataColumnCollection falls back to a case-insensitive name match, so "KodSkladnika"
            // finds the kodSkladnika column; setting the key requires the codes in the table to be
            // unique and non-null, otherwise an exception is raised here.
            ds.Tables["CZSkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["CZSkladniki"].Columns["KodSkladnika"] };
            return ds;
        }

        // -------------

        public static CZSkladniki DajObiekt(string kodSkladnika)
        {
            // A null code is sent as DBNull with size 1, so the call does not fail on .Length; for
            // "CZ01" the parameter is AnsiString with size 4.
            var dt = baza.PolDajDT_DA(
                   @"select kodSkladnika, typSkladnika, nazwaSkladnika, nrAlgorytmu, jMiary, nrCennika, czestotliwoscWyliczania, rodzajRozrachunku, rodzajNaleznosci, drukowacNaFakt, grupaOplatDoFaktury, grupaOplatDoZawiad, grupaOplatDoKosztow, warGlobTypLokalu, warGlobKodBudynku, warGlobStrefa, sWW, pKWiU, pozVat, jakLiczycVat, oper, dataCzas from CZSkladniki where KodSkladnika=@0",
                   (kodSkladnika != null) ? kodSkladnika : (object)DBNull.Value, DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length);

            // Stays null when no row matches, so callers must check the result before use.
            CZSkladniki result = null;

            // Only the first matching row is converted; any further rows with the same code are
            // ignored.
            if (dt.Rows.Count > 0)
                result = DataRow2CZSkladniki(dt.Rows[0]);

            return result;
        }

        // -------------

        public static bool CzyIstnieje(string kodSkladnika)
        {

            // Returns true when at least one row has the code, so duplicates also count as
            // existing.
            return baza.PolDajInt(@"select count(*) from CZSkladniki where KodSkladnika=@0",
                (kodSkladnika != null) ? kodSkladnika : (object)DBNull.Value, DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length) > 0;
        }

        // ---------------

        public bool Dopisz()
        {
            // The 21 triples fill @0 to @20 in order; strings use their Length as size, chars size
            // 1, Int16 fields size 2 and the boolean size 1, so nazwaSkladnika "Woda" goes as
            // AnsiString size 4 and nrCennika 3 as Int16 size 2. The last triple is upr.Login, so
            // upr must be set and Login non-null.
            baza.PolBezW(@"insert into CZSkladniki(KodSkladnika, TypSkladnika, NazwaSkladnika, NrAlgorytmu, JMiary, NrCennika, CzestotliwoscWyliczania, RodzajRozrachunku, RodzajNaleznosci, DrukowacNaFakt, GrupaOplatDoFaktury, GrupaOplatDoZawiad, GrupaOplatDoKosztow, WarGlobTypLokalu, WarGlobKodBudynku, WarGlobStrefa, SWW, PKWiU, PozVat, JakLiczycVat, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, GetDate())",
                       (kodSkladnika != null) ? kodSkladnika : (object)DBNull.Value, DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length,
                       (typSkladnika != null) ? typSkladnika : (object)DBNull.Value, DbType.StringFixedLength, typSkladnika == null ? 1 : 1,
                       (nazwaSkladnika != null) ? nazwaSkladnika : (object)DBNull.Value, DbType.AnsiString, nazwaSkladnika == null ? 1 : nazwaSkladnika.Length,
                       (nrAlgorytmu != null) ? nrAlgorytmu : (object)DBNull.Value, DbType.Int16, nrAlgorytmu == null ? 1 : 2,
                       (jMiary != null) ? jMiary : (object)DBNull.Value, DbType.AnsiString, jMiary == null ? 1 : jMiary.Length,
                       (nrCennika != null) ? nrCennika : (object)DBNull.Value, DbType.Int16, nrCennika == null ? 1 : 2,
                       (czestotliwoscWyliczania != null) ? czestotliwoscWyliczania : (object)DBNull.Value, DbType.Int16, czestotliwoscWyliczania == null ? 1 : 2,
                       (rodzajRozrachunku != null) ? rodzajRozrachunku : (object)DBNull.Value, DbType.StringFixedLength, rodzajRozrachunku == null ? 1 : 1,
                       (rodzajNaleznosci != null) ? rodzajNaleznosci : (object)DBNull.Value, DbType.AnsiString, rodzajNaleznosci == null ? 1 : rodzajNaleznosci.Length,
                       (drukowacNaFakt != null) ? drukowacNaFakt : (object)DBNull.Value, DbType.Boolean, drukowacNaFakt == null ? 1 : 1,
                       (grupaOplatDoFaktury != null) ? grupaOplatDoFaktury : (object)DBNull.Value, DbType.AnsiString, grupaOplatDoFaktury == null ? 1 : grupaOplatDoFaktury.Length,
                       (grupaOplatDoZawiad != null) ? grupaOplatDoZawiad : (object)DBNull.Value, DbType.AnsiString, grupaOplatDoZawiad == null ? 1 : grupaOplatDoZawiad.Length,
                       (grupaOplatDoKosztow != null) ? grupaOplatDoKosztow : (object)DBNull.Value, DbType.AnsiString, grupaOplatDoKosztow == null ? 1 : grupaOplatDoKosztow.Length,
                       (warGlobTypLokalu != null) ? warGlobTypLokalu : (object)DBNull.Value, DbType.AnsiString, warGlobTypLokalu == null ? 1 : warGlobTypLokalu.Length,
                       (warGlobKodBudynku != null) ? warGlobKodBudynku : (object)DBNull.Value, DbType.AnsiString, warGlobKodBudynku == null ? 1 : warGlobKodBudynku.Length,
                       (warGlobStrefa != null) ? warGlobStrefa : (object)DBNull.Value, DbType.AnsiString, warGlobStrefa == null ? 1 : warGlobStrefa.Length,
                       (sWW != null) ? sWW : (object)DBNull.Value, DbType.AnsiString, sWW == null ? 1 : sWW.Length,
                       (pKWiU != null) ? pKWiU : (object)DBNull.Value, DbType.AnsiString, pKWiU == null ? 1 : pKWiU.Length,
                       (pozVat != null) ? pozVat : (object)DBNull.Value, DbType.AnsiString, pozVat == null ? 1 : pozVat.Length,
                       (jakLiczycVat != null) ? jakLiczycVat : (object)DBNull.Value, DbType.StringFixedLength, jakLiczycVat == null ? 1 : 1,
                       upr.Login, DbType.AnsiString, upr.Login.Length);
            // Returns true whenever PolBezW returns without throwing; the number of inserted rows
            // is not checked.
            return true;
        }
        // ---------------

        public bool Modyfikuj()
        {
            // The key appears twice, as @0 in the set list and @21 in the where clause, both from
            // the same field, so the row is found by the current kodSkladnika and its code cannot
            // be changed through this method. If no row matches, nothing is updated and true is
            // still returned.
            baza.PolBezW(@"update CZSkladniki set KodSkladnika=@0, TypSkladnika=@1, NazwaSkladnika=@2, NrAlgorytmu=@3, JMiary=@4, NrCennika=@5, CzestotliwoscWyliczania=@6, RodzajRozrachunku=@7, RodzajNaleznosci=@8, DrukowacNaFakt=@9, GrupaOplatDoFaktury=@10, GrupaOplatDoZawiad=@11, GrupaOplatDoKosztow=@12, WarGlobTypLokalu=@13, WarGlobKodBudynku=@14, WarGlobStrefa=@15, SWW=@16, PKWiU=@17, PozVat=@18, JakLiczycVat=@19, Oper=@20, DataCzas=GetDate() where KodSkladnika=@21",
                       (kodSkladnika != null) ? kodSkladnika : (object)DBNull.Value, DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length,
                       (typSkladnika != null) ? typSkladnika : (object)DBNull.Value, DbType.StringFixedLength, typSkladnika == null ? 1 : 1,
                       (nazwaSkladnika != null) ? nazwaSkladnika : (object)DBNull.Value, DbType.AnsiString, nazwaSkladnika == null ? 1 : nazwaSkladnika.Length,
                       (nrAlgorytmu != null) ? nrAlgorytmu : (object)DBNull.Value, DbType.Int16, nrAlgorytmu == null ? 1 : 2,
                       (jMiary != null) ? jMiary : (object)DBNull.Value, DbType.AnsiString, jMiary == null ? 1 : jMiary.Length,
                       (nrCennika != null) ? nrCennika : (object)DBNull.Value, DbType.Int16, nrCennika == null ? 1 : 2,
                       (czestotliwoscWyliczania != null) ? czestotliwoscWyliczania : (object)DBNull.Value, DbType.Int16, czestotliwoscWyliczania == null ? 1 : 2,
                       (rodzajRozrachunku != null) ? rodzajRozrachunku : (object)DBNull.Value, DbType.StringFixedLength, rodzajRozrachunku == null ? 1 : 1,
                       (rodzajNaleznosci != null) ? rodzajNaleznosci : (object)DBNull.Value, DbType.AnsiString, rodzajNaleznosci == null ? 1 : rodzajNaleznosci.Length,
                       (drukowacNaFakt != null) ? drukowacNaFakt : (object)DBNull.Value, DbType.Boolean, drukowacNaFakt == null ? 1 : 1,
                       (grupaOplatDoFaktury != null) ? grupaOplatDoFaktury : (object)DBNull.Value, DbType.AnsiString, grupaOplatDoFaktury == null ? 1 : grupaOplatDoFaktury.Length,
                       (grupaOplatDoZawiad != null) ? grupaOplatDoZawiad : (object)DBNull.Value, DbType.AnsiString, grupaOplatDoZawiad == null ? 1 : grupaOplatDoZawiad.Length,
                       (grupaOplatDoKosztow != null) ? grupaOplatDoKosztow : (object)DBNull.Value, DbType.AnsiString, grupaOplatDoKosztow == null ? 1 : grupaOplatDoKosztow.Length,
                       (warGlobTypLokalu != null) ? warGlobTypLokalu : (object)DBNull.Value, DbType.AnsiString, warGlobTypLokalu == null ? 1 : warGlobTypLokalu.Length,
                       (warGlobKodBudynku != null) ? warGlobKodBudynku : (object)DBNull.Value, DbType.AnsiString, warGlobKodBudynku == null ? 1 : warGlobKodBudynku.Length,
                       (warGlobStrefa != null) ? warGlobStrefa : (object)DBNull.Value, DbType.AnsiString, warGlobStrefa == null ? 1 : warGlobStrefa.Length,
                       (sWW != null) ? sWW : (object)DBNull.Value, DbType.AnsiString, sWW == null ? 1 : sWW.Length,
                       (pKWiU != null) ? pKWiU : (object)DBNull.Value, DbType.AnsiString, pKWiU == null ? 1 : pKWiU.Length,
                       (pozVat != null) ? pozVat : (object)DBNull.Value, DbType.AnsiString, pozVat == null ? 1 : pozVat.Length,
                       (jakLiczycVat != null) ? jakLiczycVat : (object)DBNull.Value, DbType.StringFixedLength, jakLiczycVat == null ? 1 : 1,
                       upr.Login, DbType.AnsiString, upr.Login.Length,
                       (kodSkladnika != null) ? kodSkladnika : (object)DBNull.Value, DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length);

            return true;
        }

        // ---------------

        public bool Usun()
        {
            // The connection is opened here so that the update and delete below run on the same
            // connection.
            baza.OtworzPolaczenie();

            // Commit, rollback and closing the connection are done below only when this call
            // returns true, so a caller that already holds a transaction keeps control of it.
            bool czyTrans = baza.OtworzTransakcje();

            // These assignments change the object only; Modyfikuj sends upr.Login and GetDate()
            // regardless, so the row gets the deleting user's login and the server time just
            // before it is removed.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // Runs before the delete and in the same transaction, so if the delete fails the
                // update is rolled back together with it.
                Modyfikuj();
                baza.PolBezW(@"delete from CZSkladniki where KodSkladnika=@0 ", 
                        (kodSkladnika != null) ? kodSkladnika : (object)DBNull.Value, DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length);

                if (czyTrans)
                {
                    // The argument true ends the transaction after success; the catch branch
                    // passes false for the failure path.
                    baza.ZamknijTransakcje(true);

                    baza.ZamknijPolaczenie();
                }
            }

            catch (Exception err)
            {
                if (czyTrans)
                {
                    baza.ZamknijTransakcje(false);

                    baza.ZamknijPolaczenie();
                }

                // Rethrows after cleanup so the caller still sees the failure; the return true
                // below is reached only on success.
                throw err;
            }
            return true;
        }

        // ---------------

        public static CZSkladniki DataRow2CZSkladniki(DataRow dr)
        {
            // Each field is converted in its own try block, so one bad or missing column leaves
            // that field at its initializer value ("" for most strings, '\0', 0, false,
            // DateTime.MinValue, or null for nrAlgorytmu) while the rest still load.
            try
            {
                CZSkladniki res = new CZSkladniki();

                // A DBNull cell gives null here, not the "" default of the field.
                try {  res.kodSkladnika = dr.IsNull("KodSkladnika") ? null : dr["KodSkladnika"].ToString(); }
                catch { }

                // Takes the first character of the cell's text; an empty string throws inside the
                // try and leaves '\0'.
                try {  res.typSkladnika = dr.IsNull("TypSkladnika") ? (Nullable<Char>) null : dr["TypSkladnika"].ToString()[0]; }
                catch { }

                try {  res.nazwaSkladnika = dr.IsNull("NazwaSkladnika") ? null : dr["NazwaSkladnika"].ToString(); }
                catch { }

                // Parses the cell's text, so any numeric column type works as long as its ToString
                // has no decimal part.
                try {  res.nrAlgorytmu = dr.IsNull("NrAlgorytmu") ? (Nullable<int>) null : int.Parse(dr["NrAlgorytmu"].ToString()); }
                catch { }

                try {  res.jMiary = dr.IsNull("JMiary") ? null : dr["JMiary"].ToString(); }
                catch { }

                try {  res.nrCennika = dr.IsNull("NrCennika") ? (Nullable<int>) null : int.Parse(dr["NrCennika"].ToString()); }
                catch { }

                try {  res.czestotliwoscWyliczania = dr.IsNull("CzestotliwoscWyliczania") ? (Nullable<int>) null : int.Parse(dr["CzestotliwoscWyliczania"].ToString()); }
                catch { }

                try {  res.rodzajRozrachunku = dr.IsNull("RodzajRozrachunku") ? (Nullable<Char>) null : dr["RodzajRozrachunku"].ToString()[0]; }
                catch { }

                try {  res.rodzajNaleznosci = dr.IsNull("RodzajNaleznosci") ? null : dr["RodzajNaleznosci"].ToString(); }
                catch { }

                // Only a text of "True" or "False", in any letter case, parses; anything else
                // leaves the default false.
                try {  res.drukowacNaFakt = dr.IsNull("DrukowacNaFakt") ? (Nullable<bool>) null : bool.Parse(dr["DrukowacNaFakt"].ToString()); }
                catch { }

                try {  res.grupaOplatDoFaktury = dr.IsNull("GrupaOplatDoFaktury") ? null : dr["GrupaOplatDoFaktury"].ToString(); }
                catch { }

                try {  res.grupaOplatDoZawiad = dr.IsNull("GrupaOplatDoZawiad") ? null : dr["GrupaOplatDoZawiad"].ToString(); }
                catch { }

                try {  res.grupaOplatDoKosztow = dr.IsNull("GrupaOplatDoKosztow") ? null : dr["GrupaOplatDoKosztow"].ToString(); }
                catch { }

                try {  res.warGlobTypLokalu = dr.IsNull("WarGlobTypLokalu") ? null : dr["WarGlobTypLokalu"].ToString(); }
                catch { }

                try {  res.warGlobKodBudynku = dr.IsNull("WarGlobKodBudynku") ? null : dr["WarGlobKodBudynku"].ToString(); }
                catch { }

                try {  res.warGlobStrefa = dr.IsNull("WarGlobStrefa") ? null : dr["WarGlobStrefa"].ToString(); }
                catch { }

                try {  res.sWW = dr.IsNull("SWW") ? null : dr["SWW"].ToString(); }
                catch { }

                try {  res.pKWiU = dr.IsNull("PKWiU") ? null : dr["PKWiU"].ToString(); }
                catch { }

                try {  res.pozVat = dr.IsNull("PozVat") ? null : dr["PozVat"].ToString(); }
                catch { }

                try {  res.jakLiczycVat = dr.IsNull("JakLiczycVat") ? (Nullable<Char>) null : dr["JakLiczycVat"].ToString()[0]; }
                catch { }

                try {  res.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }

                // Round-trips through ToString and DateTime.Parse under the current culture; a
                // failed parse leaves DateTime.MinValue.
                try {  res.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>) null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                // With a null dr each inner try catches the NullReferenceException, so the result
                // is a default-filled object, not null.
                return res;
            }
            catch { return null; }
        }

        // -------------

        public static int SzukajPozWDT(CZSkladniki x, DataTable dt)
        {
            // A null object gives -1 without touching the table.
            if (x != null)
            {
                int nr = 0;
                // Linear scan with ordinal string comparison, stopping at the first match; for
                // rows "A","B" and code "B" nr ends at 1. The table must have a KodSkladnika
                // column.
                for (; nr < dt.Rows.Count && dt.Rows[nr]["KodSkladnika"].ToString() != x.kodSkladnika.ToString(); nr++) ;

                // After a full scan nr equals Rows.Count, which is mapped to -1 to mean not found.
                return nr != dt.Rows.Count ? nr : -1;
            }

            return -1;
        }

        // -------------

        public static CZSkladniki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
        // Any failure, such as a null table or a missing column name, is turned into a null
        // result.
        try
            {
                int nr = 0;
                // A DBNull cell converts to "", so an empty wartKolumny matches the first row
                // where that column is null.
                for (; nr < dt.Rows.Count && dt.Rows[nr][nazwaKolumny].ToString() != wartKolumny; nr++) ;

                // Returns the converted first matching row, or null when the scan reaches the end.
                return nr != dt.Rows.Count ? DataRow2CZSkladniki(dt.Rows[nr]) : null;
            }
        catch { return null; }
        }

        // -------------

        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return null;
        }

        // -------------

        public bool I_SprawdzPoprawnosc(String klucz)
        {
            return false;
        }

        // -------------

        public string I_PobierzOpis(String klucz)
        {
            return "";
        }

        // -------------

        public string I_DajKlucz()
        {
            return "";
        }

        // -------------

        public static DataSet DajWszystkoDlaCennika(int pCennik, DataSet ds)
        {
            // Uses select *, so the table also gets any columns beyond those named in DajWszystko.
            baza.PolDajDS_DA("select * from CZSkladniki where NrCennika=@0",
                            "CZSkladniki", ds, pCennik, DbType.Int16, 16);
            // As in DajWszystko, the key requires unique codes among the filtered rows.
            ds.Tables["CZSkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["CZSkladniki"].Columns["KodSkladnika"] };
            return ds;
        }
        // -------------

        public static DataSet DajWszystkoGrupaFakt(string pGrupa, DataSet ds)
        {
            // pGrupa.Length is evaluated before the query, so a null group throws a
            // NullReferenceException instead of matching nulls.
            baza.PolDajDS_DA("select * from CZSkladniki where GrupaOplatDoFaktury=@0",
                            "CZSkladniki", ds, pGrupa, DbType.AnsiString, pGrupa.Length);
            ds.Tables["CZSkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["CZSkladniki"].Columns["KodSkladnika"] };
            return ds;
        }
        // -------------

        public static DataSet DajWszystkoGrupaZawiad(string pGrupa, DataSet ds)
        {
            // Same pattern as the invoice group reader, filtering on GrupaOplatDoZawiad; a null
            // pGrupa fails on .Length.
            baza.PolDajDS_DA("select * from CZSkladniki where GrupaOplatDoZawiad=@0",
                            "CZSkladniki", ds, pGrupa, DbType.AnsiString, pGrupa.Length);
            ds.Tables["CZSkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["CZSkladniki"].Columns["KodSkladnika"] };
            return ds;
        }
        // -------------

        public static DataSet DajWszystkoGrupaKoszt(string pGrupa, DataSet ds)
        {
            // Same pattern again for GrupaOplatDoKosztow; a null pGrupa fails on .Length.
            baza.PolDajDS_DA("select * from CZSkladniki where GrupaOplatDoKosztow=@0",
                            "CZSkladniki", ds, pGrupa, DbType.AnsiString, pGrupa.Length);
            ds.Tables["CZSkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["CZSkladniki"].Columns["KodSkladnika"] };
            return ds;
        }
        // -------------

        public static DataSet DajWszystkoTypSkladnika(string pTypSkladnika, DataSet ds)
        {
            // Sends the value as DbType.String, not AnsiString like the other text filters; the
            // size is the string's length, so a single character gives size 1.
            baza.PolDajDS_DA("select * from CZSkladniki where TypSkladnika=@0",
                            "CZSkladniki", ds, pTypSkladnika, DbType.String, pTypSkladnika.Length);
            ds.Tables["CZSkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["CZSkladniki"].Columns["KodSkladnika"] };
            return ds;
        }
        // -------------

        public static DataSet DajWszystkoKodSkladnika(string pKodSkladnika, DataSet ds)
        {
            // A null code fails on .Length here, while DajObiekt and CzyIstnieje send DBNull
            // instead.
            baza.PolDajDS_DA("select * from CZSkladniki where KodSkladnika=@0",
                            "CZSkladniki", ds, pKodSkladnika, DbType.String, pKodSkladnika.Length);
            ds.Tables["CZSkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["CZSkladniki"].Columns["KodSkladnika"] };
            return ds;
        }

        // -------------

        public static DataSet DajWszystkoICennik(DataSet ds)
        {
            // The left outer join keeps every component and adds NazwaCennika, which is null where
            // NrCennika has no entry in CZCennikiNazwy.
            baza.PolDajDS_DA(@"select CZSkladniki.*, Cenniki.NazwaCennika from CZSkladniki 
                                    LEFT OUTER JOIN CZCennikiNazwy as Cenniki
                                        ON  CZSkladniki.NrCennika = Cenniki.NrCennika
                                        order by CZSkladniki.KodSkladnika, Cenniki.NazwaCennika",
                             "CZSkladniki", ds);
            // The key assignment succeeds only if the join yields at most one row per
            // KodSkladnika, that is, at most one CZCennikiNazwy row per NrCennika.
            ds.Tables["CZSkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["CZSkladniki"].Columns["KodSkladnika"] };
            return ds;
        }
        // -------------
        public bool CzyTypLokalu(string pTypLokalu)
        {
            // Starts true so that an empty or whitespace condition means no restriction and every
            // type matches.
            bool czy = true;

            // A non-empty condition switches to deny-by-default, and the loop then looks for an
            // exact match.
            if (!string.IsNullOrWhiteSpace(warGlobTypLokalu))
            {
                czy = false;
                // Parts are compared exactly, without trimming or case folding: for "M|U", "U"
                // gives true and "L" false, while "M| U" would not match "U".
                var tab = warGlobTypLokalu.Split('|');
                for (int i = 0; i < tab.Length; i++)
                {
                    // The loop runs to the end even after a match; once czy is true the || keeps
                    // it true.
                    czy = czy || tab[i] == pTypLokalu;
                }
            }
            return czy;
        }
        // -------------
        public bool CzyKodBudynku(string pKodBudynku)
        {
            // Same rule as CzyTypLokalu applied to warGlobKodBudynku: an empty condition allows
            // every building.
            bool czy = true;

            if (!string.IsNullOrWhiteSpace(warGlobKodBudynku))
            {
                czy = false;
                // Codes are separated by '|' and compared exactly; an empty part from "A||B"
                // matches only an empty pKodBudynku.
                var tab = warGlobKodBudynku.Split('|');
                for (int i = 0; i < tab.Length; i++)
                {
                    czy = czy || tab[i] == pKodBudynku;
                }
            }
            return czy;
        }
        // -------------
        public bool CzyStrefa(string pStrefa)
        {
            // Same rule applied to warGlobStrefa: an empty or whitespace condition accepts any
            // zone.
            bool czy = true;

            if (!string.IsNullOrWhiteSpace(warGlobStrefa))
            {
                czy = false;
                // The zone is accepted only when it equals one of the '|'-separated parts exactly.
                var tab = warGlobStrefa.Split('|');
                for (int i = 0; i < tab.Length; i++)
                {
                    czy = czy || tab[i] == pStrefa;
                }
            }
            return czy;
        }
    }
}
