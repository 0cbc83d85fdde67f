/*
 * Maps rows of the MDTWplatySzczegolyWITD table to objects of this class and back, using a static
 * database accessor and a static permissions object. SetBaza and SetUprawnienia must be called
 * before any query or write. Reads either fill a caller's DataSet, with a primary key of (NrDec,
 * NrWplaty, NrWplatyKol), or build single objects through DataRow2MDTWplatySzczegolyWITD. Writes
 * pass every field as a typed parameter and stamp Oper with the current login and DataCzas with
 * the server's GetDate(). Deletes first stamp the rows, then remove them inside one transaction,
 * and static helpers sum Naleznosc or Odsetki for a decision, optionally up to the date of the
 * linked MDTWplatyWITD row.
 */
using System;
using System.Linq;

using System.Data;
using System.Windows.Forms;

using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Okresy;
using Infra.Formy;
using NFK;

namespace Infra.Mandaty
{
    /// <summary>
    /// One instance stands for one row, identified by the triple nrDec, nrWplaty, nrWplatyKol,
    /// which every keyed where clause and PrimaryKey below uses.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class MDTWplatySzczegolyWITD : IKlasaDziedzinowa
    {
        /// <summary>
        /// First part of the row key; it is also the decision number that the static sums filter
        /// on.
        /// </summary>
        public String nrDec;

        /// <summary>
        /// Second part of the key; the joined queries match it against MDTWplatyWITD.NrKol to reach
        /// the payment's date.
        /// </summary>
        public Nullable<Int32> nrWplaty;

        /// <summary>
        /// Third part of the key; it tells apart several detail rows of the same payment.
        /// </summary>
        public Nullable<Int32> nrWplatyKol;

        /// <summary>
        /// DajSumeOdsetekRat counts only rows where this is not null.
        /// </summary>
        public Nullable<Int32> nrRaty;

        /// <summary>
        /// DajWplatySzczegolyDlaUpomnienia selects rows by this value.
        /// </summary>
        public String nrUpomnienia;

        /// <summary>
        /// One-character code sent as StringFixedLength of size 1; the value 'O' selects rows in
        /// CzySaRodzWplatyO and both interest sums.
        /// </summary>
        public Nullable<Char> rodzWplaty;
        /// <summary>
        /// Written with precision 8 and scale 2; DajSumeWplat and DajWartosc add it up.
        /// </summary>
        public Nullable<decimal> naleznosc;

        public Nullable<DateTime> terminPlatnosci;

        /// <summary>
        /// DajWszystkoRodzWplatyO replaces this column with a text label instead of the code.
        /// </summary>
        public Nullable<Char> rodzStawki;
        /// <summary>
        /// Written with precision 6 and scale 4.
        /// </summary>
        public Nullable<Decimal> stawka;

        public Nullable<Int32> iloscDni;

        public Nullable<DateTime> dataOd;
        public Nullable<DateTime> dataDo;

        /// <summary>
        /// Written with precision 8 and scale 4; DajSumeOdsetek, DajSumeOdsetekRat and DajWartosc
        /// read it.
        /// </summary>
        public Nullable<decimal> odsetki;

        /// <summary>
        /// Dopisz and Modyfikuj never send this field; both write upr.Login into Oper, so it only
        /// reflects what was read or set locally.
        /// </summary>
        public String oper;

        /// <summary>
        /// Writes store the server's GetDate() instead of this field, so the stored value never
        /// comes from here.
        /// </summary>
        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// Shared by all instances and static methods; it is null until SetBaza runs, so any
        /// earlier call throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Its Login is read on every write and delete, so it must be set by SetUprawnienia before
        /// them.
        /// </summary>
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        //konstruktor
        public MDTWplatySzczegolyWITD(String nrDec, Nullable<Int32> nrWplaty, Nullable<Int32> nrWplatyKol, Nullable<Int32> nrRaty, String nrUpomnienia, Nullable<Char> rodzWplaty, Nullable<decimal> naleznosc, Nullable<DateTime> terminPlatnosci, Nullable<Char> rodzStawki, Nullable<Decimal> stawka, Nullable<Int32> iloscDni, Nullable<DateTime> dataOd, Nullable<DateTime> dataDo, Nullable<decimal> odsetki, String oper, Nullable<DateTime> dataCzas)
        {
            // These defaults are all overwritten by the assignment line below, so afterwards every
            // field equals its argument, nulls included.
            this.nrDec = "";
            this.nrWplaty = 0;
            this.nrWplatyKol = 0;
            this.rodzWplaty = '\0';
            this.naleznosc = (decimal)0;
            this.rodzStawki = '\0';
            this.stawka = (decimal)0;
            this.iloscDni = 0;
            this.odsetki = (decimal)0;
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
            this.nrDec = nrDec; this.nrWplaty = nrWplaty; this.nrWplatyKol = nrWplatyKol; this.nrRaty = nrRaty; this.nrUpomnienia = nrUpomnienia; this.rodzWplaty = rodzWplaty; this.naleznosc = naleznosc; this.terminPlatnosci = terminPlatnosci; this.rodzStawki = rodzStawki; this.stawka = stawka; this.iloscDni = iloscDni; this.dataOd = dataOd; this.dataDo = dataDo; this.odsetki = odsetki; this.oper = oper; this.dataCzas = dataCzas;
        }

        //konstruktor bezparametrowy
        public MDTWplatySzczegolyWITD()
        {
            // Unlike nrRaty, nrUpomnienia, terminPlatnosci, dataOd and dataDo, which stay null,
            // these fields start non-null; DataRow2MDTWplatySzczegolyWITD keeps them as the
            // fallback when a column cannot be read.
            nrDec = "";
            nrWplaty = 0;
            nrWplatyKol = 0;
            rodzWplaty = '\0';
            naleznosc = (decimal)0;
            rodzStawki = '\0';
            stawka = (decimal)0;
            iloscDni = 0;
            odsetki = (decimal)0;
            oper = "";
            dataCzas = DateTime.MinValue;
        }

        //przekaz wszystkich obiektów z bazy do DataSet
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row into a table named after the class inside the caller's ds and
            // returns that same ds.
            baza.PolDajDS_DA("select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegolyWITD", "MDTWplatySzczegolyWITD", ds);
            // The columns come back as nrDec and so on; Columns["NrDec"] still finds them because
            // DataColumnCollection falls back to a case-insensitive match. The key lets callers
            // use Rows.Find with the triple.
            ds.Tables["MDTWplatySzczegolyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTWplatySzczegolyWITD"].Columns["NrDec"], ds.Tables["MDTWplatySzczegolyWITD"].Columns["NrWplaty"], ds.Tables["MDTWplatySzczegolyWITD"].Columns["NrWplatyKol"] };
            return ds;
        }

        //przekazuje obiekt o podanym kluczu
        public static MDTWplatySzczegolyWITD DajObiekt(String nrDec, Nullable<Int32> nrWplaty, Nullable<Int32> nrWplatyKol)
        {
            // Parameters go as triples of value, DbType and size; a null part becomes DBNull.Value
            // with size 1, strings take their length and Int32 takes 4.
            DataTable tabela = baza.PolDajDT_DA("select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegolyWITD where NrDec=@0 AND NrWplaty=@1 AND NrWplatyKol=@2", nrDec == null ? (object)DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrWplaty == null ? (object)DBNull.Value : (object)nrWplaty, DbType.Int32, nrWplaty == null ? 1 : 4, nrWplatyKol == null ? (object)DBNull.Value : (object)nrWplatyKol, DbType.Int32, nrWplatyKol == null ? 1 : 4);
            MDTWplatySzczegolyWITD wynik = null;
            // Only the first row is converted; the result is null when nothing matched or when the
            // conversion itself returned null.
            if (tabela.Rows.Count > 0) wynik = DataRow2MDTWplatySzczegolyWITD(tabela.Rows[0]);
            return wynik;
        }

        //sprawdza istnienie obiektu o podanym kluczu
        public static bool CzyIstnieje(String nrDec, Nullable<Int32> nrWplaty, Nullable<Int32> nrWplatyKol)
        {
            // True when at least one row has the given triple.
            return baza.PolDajInt("select count(*) from MDTWplatySzczegolyWITD where NrDec=@0 AND NrWplaty=@1 AND NrWplatyKol=@2", nrDec == null ? (object)DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrWplaty == null ? (object)DBNull.Value : (object)nrWplaty, DbType.Int32, nrWplaty == null ? 1 : 4, nrWplatyKol == null ? (object)DBNull.Value : (object)nrWplatyKol, DbType.Int32, nrWplatyKol == null ? 1 : 4) > 0;
        }

        //zapisuje obiekt do bazy
        public bool Dopisz()
        {
            // @14 is upr.Login and DataCzas is the server time. DecimalParameter carries precision
            // and scale for the three decimal fields. The method returns true whenever PolBezW
            // returns, so errors reach the caller only as exceptions.
            baza.PolBezW("insert into MDTWplatySzczegolyWITD(NrDec, NrWplaty, NrWplatyKol, NrRaty, NrUpomnienia, RodzWplaty, Naleznosc, TerminPlatnosci, RodzStawki, Stawka, IloscDni, DataOd, DataDo, Odsetki, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate())", nrDec == null ? (object)DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrWplaty == null ? (object)DBNull.Value : (object)nrWplaty, DbType.Int32, nrWplaty == null ? 1 : 4, nrWplatyKol == null ? (object)DBNull.Value : (object)nrWplatyKol, DbType.Int32, nrWplatyKol == null ? 1 : 4, nrRaty == null ? (object)DBNull.Value : (object)nrRaty, DbType.Int32, nrRaty == null ? 1 : 4, nrUpomnienia == null ? (object)DBNull.Value : (object)nrUpomnienia, DbType.AnsiString, nrUpomnienia == null ? 1 : nrUpomnienia.Length, rodzWplaty == null ? (object)DBNull.Value : (object)rodzWplaty, DbType.StringFixedLength, rodzWplaty == null ? 1 : 1, new DecimalParameter(naleznosc == null ? (object)DBNull.Value : (object)naleznosc, 8, 2), DbType.Decimal, 5, terminPlatnosci == null ? (object)DBNull.Value : (object)terminPlatnosci, DbType.DateTime, terminPlatnosci == null ? 1 : 4, rodzStawki == null ? (object)DBNull.Value : (object)rodzStawki, DbType.StringFixedLength, rodzStawki == null ? 1 : 1, new DecimalParameter(stawka == null ? (object)DBNull.Value : (object)stawka, 6, 4), DbType.Decimal, 5, iloscDni == null ? (object)DBNull.Value : (object)iloscDni, DbType.Int32, iloscDni == null ? 1 : 4, dataOd == null ? (object)DBNull.Value : (object)dataOd, DbType.DateTime, dataOd == null ? 1 : 4, dataDo == null ? (object)DBNull.Value : (object)dataDo, DbType.DateTime, dataDo == null ? 1 : 4, new DecimalParameter(odsetki == null ? (object)DBNull.Value : (object)odsetki, 8, 4), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        //zapisuje zmiany w obiekcie
        public bool Modyfikuj()
        {
            // The where clause reuses the current nrDec, nrWplaty and nrWplatyKol, the same values
            // as @0–@2. So the key cannot be changed here: after changing a key field, this
            // targets the row with the new key, and if no row has it the update touches nothing.
            baza.PolBezW("update MDTWplatySzczegolyWITD set NrDec=@0, NrWplaty=@1, NrWplatyKol=@2, NrRaty=@3, NrUpomnienia=@4, RodzWplaty=@5, Naleznosc=@6, TerminPlatnosci=@7, RodzStawki=@8, Stawka=@9, IloscDni=@10, DataOd=@11, DataDo=@12, Odsetki=@13, Oper=@14, DataCzas=GetDate() where NrDec=@15 and NrWplaty=@16 and NrWplatyKol=@17", nrDec == null ? (object)DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrWplaty == null ? (object)DBNull.Value : (object)nrWplaty, DbType.Int32, nrWplaty == null ? 1 : 4, nrWplatyKol == null ? (object)DBNull.Value : (object)nrWplatyKol, DbType.Int32, nrWplatyKol == null ? 1 : 4, nrRaty == null ? (object)DBNull.Value : (object)nrRaty, DbType.Int32, nrRaty == null ? 1 : 4, nrUpomnienia == null ? (object)DBNull.Value : (object)nrUpomnienia, DbType.AnsiString, nrUpomnienia == null ? 1 : nrUpomnienia.Length, rodzWplaty == null ? (object)DBNull.Value : (object)rodzWplaty, DbType.StringFixedLength, rodzWplaty == null ? 1 : 1, new DecimalParameter(naleznosc == null ? (object)DBNull.Value : (object)naleznosc, 8, 2), DbType.Decimal, 5, terminPlatnosci == null ? (object)DBNull.Value : (object)terminPlatnosci, DbType.DateTime, terminPlatnosci == null ? 1 : 4, rodzStawki == null ? (object)DBNull.Value : (object)rodzStawki, DbType.StringFixedLength, rodzStawki == null ? 1 : 1, new DecimalParameter(stawka == null ? (object)DBNull.Value : (object)stawka, 6, 4), DbType.Decimal, 5, iloscDni == null ? (object)DBNull.Value : (object)iloscDni, DbType.Int32, iloscDni == null ? 1 : 4, dataOd == null ? (object)DBNull.Value : (object)dataOd, DbType.DateTime, dataOd == null ? 1 : 4, dataDo == null ? (object)DBNull.Value : (object)dataDo, DbType.DateTime, dataDo == null ? 1 : 4, new DecimalParameter(odsetki == null ? (object)DBNull.Value : (object)odsetki, 8, 4), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length, nrDec == null ? (object)DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrWplaty == null ? (object)DBNull.Value : (object)nrWplaty, DbType.Int32, nrWplaty == null ? 1 : 4, nrWplatyKol == null ? (object)DBNull.Value : (object)nrWplatyKol, DbType.Int32, nrWplatyKol == null ? 1 : 4);
            return true;
        }

        //usuwa obiekt z bazy
        public bool Usun()
        {
            // The stamping update and the delete share one connection and transaction. Only when
            // OtworzTransakcje returned true does this method commit or roll back and close the
            // connection; otherwise it leaves both to whoever opened them.
            baza.OtworzPolaczenie();
            bool transakcja = baza.OtworzTransakcje();
            // Modyfikuj writes upr.Login and GetDate() regardless of these fields, so the stored
            // stamp comes from there; these lines only update the in-memory object.
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;

            try
            {
                // Rewrites the row with the deleting operator and server time immediately before
                // the delete, inside the same transaction, so both succeed or both roll back.
                this.Modyfikuj();
                baza.PolBezW("delete from MDTWplatySzczegolyWITD where NrDec=@0 and NrWplaty=@1 and NrWplatyKol=@2 ", nrDec == null ? (object)DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrWplaty == null ? (object)DBNull.Value : (object)nrWplaty, DbType.Int32, nrWplaty == null ? 1 : 4, nrWplatyKol == null ? (object)DBNull.Value : (object)nrWplatyKol, DbType.Int32, nrWplatyKol == null ? 1 : 4);

                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any failure the transaction this method opened is rolled back and closed
                // before the exception goes on to the caller.
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        //konwersja DataRow to MDTWplatySzczegolyWITD
        public static MDTWplatySzczegolyWITD DataRow2MDTWplatySzczegolyWITD(DataRow dr)
        {
            // Starts from the parameterless defaults, and each column sits in its own try, so a
            // missing column or an unparsable value leaves just that field at its default while
            // the rest still load. For example, with no NrRaty column nrRaty stays null, and an
            // absent Naleznosc leaves 0. Numbers and dates go through ToString and Parse with the
            // current culture.
            try
            {
                MDTWplatySzczegolyWITD rezultat = new MDTWplatySzczegolyWITD();
                try { rezultat.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString(); }
                catch { }
                try { rezultat.nrWplaty = dr.IsNull("NrWplaty") ? (Nullable<Int32>)null : Int32.Parse(dr["NrWplaty"].ToString()); }
                catch { }
                try { rezultat.nrWplatyKol = dr.IsNull("NrWplatyKol") ? (Nullable<Int32>)null : Int32.Parse(dr["NrWplatyKol"].ToString()); }
                catch { }
                try { rezultat.nrRaty = dr.IsNull("NrRaty") ? (Nullable<Int32>)null : Int32.Parse(dr["NrRaty"].ToString()); }
                catch { }
                try { rezultat.nrUpomnienia = dr.IsNull("NrUpomnienia") ? null : dr["NrUpomnienia"].ToString(); }
                catch { }
                // Takes the first character of the text; an empty string makes [0] throw, and the
                // catch leaves '\0' in place.
                try { rezultat.rodzWplaty = dr.IsNull("RodzWplaty") ? (Nullable<Char>)null : dr["RodzWplaty"].ToString()[0]; }
                catch { }
                try { rezultat.naleznosc = dr.IsNull("Naleznosc") ? (Nullable<decimal>)null : decimal.Parse(dr["Naleznosc"].ToString()); }
                catch { }
                try { rezultat.terminPlatnosci = dr.IsNull("TerminPlatnosci") ? (Nullable<DateTime>)null : DateTime.Parse(dr["TerminPlatnosci"].ToString()); }
                catch { }
                try { rezultat.rodzStawki = dr.IsNull("RodzStawki") ? (Nullable<Char>)null : dr["RodzStawki"].ToString()[0]; }
                catch { }
                try { rezultat.stawka = dr.IsNull("Stawka") ? (Nullable<Decimal>)null : Decimal.Parse(dr["Stawka"].ToString()); }
                catch { }
                try { rezultat.iloscDni = dr.IsNull("IloscDni") ? (Nullable<Int32>)null : Int32.Parse(dr["IloscDni"].ToString()); }
                catch { }
                try { rezultat.dataOd = dr.IsNull("DataOd") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataOd"].ToString()); }
                catch { }
                try { rezultat.dataDo = dr.IsNull("DataDo") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataDo"].ToString()); }
                catch { }
                try { rezultat.odsetki = dr.IsNull("Odsetki") ? (Nullable<decimal>)null : decimal.Parse(dr["Odsetki"].ToString()); }
                catch { }
                try { rezultat.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { rezultat.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                // The outer catch below only returns null if something outside the per-column
                // blocks throws, such as the constructor.
                return rezultat;
            }
            catch { return null; }
        }

        //szuka w DataTable
        public static int SzukajPozWDT(MDTWplatySzczegolyWITD x, DataTable dt)
        {
            // Linear scan comparing the three key columns as text; returns the row index, or -1
            // when x is null or no row matches. A null Nullable and a DBNull cell both render as
            // "", so a null nrWplaty matches an empty cell, and 5 matches a cell holding 5.
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["NrDec"].ToString() != x.nrDec.ToString() || dt.Rows[i]["NrWplaty"].ToString() != x.nrWplaty.ToString() || dt.Rows[i]["NrWplatyKol"].ToString() != x.nrWplatyKol.ToString())) i++;
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        //szuka obiektu w wierszu o konkretnej wartosci kolumny
        public static MDTWplatySzczegolyWITD SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Returns the first row whose column text equals wartKolumny, converted to an object.
            // The result is null when no row matches, the column name is unknown (the exception is
            // caught), or the conversion fails.
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                else
                    return DataRow2MDTWplatySzczegolyWITD(dt.Rows[i]);
            }
            catch { return null; }
        }

        //funkcje dla IKlasaDziedzinowa
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Each IKlasaDziedzinowa member here ignores klucz and returns a constant: null,
            // false, an empty string and an empty string.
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
        public static DataSet DajWszystkoRodzWplatyO(MDTWplatyWITD wplata, DataSet ds)
        {
            // Loads all detail rows of one payment (wplata.nrDec, and wplata.nrKol as nrWplaty)
            // without filtering on rodzWplaty. The rodzStawki column becomes a label: codes P, O,
            // U, M, W and H get their own text; otherwise rodzWplaty 1–3 picks a text, and
            // anything else gives ''. Converting such a row takes the label's first character, so
            // a label chosen from rodzWplaty turns rodzStawki into 'O'.
            baza.PolDajDS_DA(@"select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, 
                case(rodzstawki) 
                    when 'P' then 'P - Podatkowe' 
                    when 'O' then 'O - Obniżone podatkowe' 
                    when 'U' then 'U - Ustawowe' when 'M' then 'M - Maksymalne' 
                    when 'W' then 'W - Wewnętrzne' 
                    when 'H' then 'H - Handlowe' 
                    else 
                        case(rodzWplaty)
                            WHEN '1' THEN 'Opłata komornicza - decyzja'                         
                            WHEN '2' THEN 'Opłata komornicza - odsetki'                         
                            WHEN '3' THEN 'Opłata komornicza - upomnienie'                         
                            ELSE ''
                        end
                    end rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegolyWITD where nrDec = @0 and nrWplaty = @1", "MDTWplatySzczegolyWITD", ds,
                wplata.nrDec, DbType.String, wplata.nrDec.Length, wplata.nrKol, DbType.Int32, 4);
            // Same key as in DajWszystko, so the table can replace or merge with one loaded there.
            ds.Tables["MDTWplatySzczegolyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTWplatySzczegolyWITD"].Columns["NrDec"], ds.Tables["MDTWplatySzczegolyWITD"].Columns["NrWplaty"], ds.Tables["MDTWplatySzczegolyWITD"].Columns["NrWplatyKol"] };
            return ds;
        }
        public static DataTable DajWplatySzczegolyDlaUpomnienia(string nrUpom)
        {
            // select * returns the stored column names; nrUpom must not be null, since its Length
            // is read for the parameter size.
            return baza.PolDajDT_DA("select * from MDTWplatySzczegolyWITD where nrUpomnienia = @0", nrUpom, DbType.String, nrUpom.Length);
        }
        public static bool CzySaRodzWplatyO(MDTWplatyWITD wplata)
        {
            // True when the payment given by wplata.nrDec and wplata.nrKol has at least one detail
            // row with rodzWplaty 'O'.
            return baza.PolDajInt("select count(*) from MDTWplatySzczegolyWITD where nrDec = @0 and nrWplaty = @1 and rodzWplaty = 'O'", wplata.nrDec, DbType.String, wplata.nrDec.Length, wplata.nrKol, DbType.Int32, 4) > 0;
        }
        public static decimal DajWartosc(String nrDec, Nullable<Int32> nrWplaty, String rodzWplaty)
        {
            // A rodzWplaty length of 4 is given even for a one-character code. If naleznosc or
            // odsetki is null, it counts as 0 here. When there is no matching row, the result is 0.
            DataTable tabela = baza.PolDajDT_DA("select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegolyWITD where NrDec=@0 AND NrWplaty=@1 AND rodzWplaty=@2", nrDec == null ? (object)DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrWplaty == null ? (object)DBNull.Value : (object)nrWplaty, DbType.Int32, nrWplaty == null ? 1 : 4, rodzWplaty == null ? (object)DBNull.Value : (object)rodzWplaty, DbType.String, rodzWplaty == null ? 1 : 4);
            MDTWplatySzczegolyWITD wynik = null;
            // Several rows can share nrDec, nrWplaty and rodzWplaty while differing in
            // nrWplatyKol; only the first one returned counts. For example, naleznosc 100.00 with
            // odsetki 2.5000 gives 102.5000, and the same row with null odsetki gives 100.00.
            if (tabela.Rows.Count > 0) wynik = DataRow2MDTWplatySzczegolyWITD(tabela.Rows[0]);
            if (wynik != null)
            return wynik.naleznosc.GetValueOrDefault() + wynik.odsetki.GetValueOrDefault();
            return 0M;
        }

        public static decimal DajSumeWplat(MDTDecyzjeWITD decyzja, string[] rodzaje, DateTime? naDzien = null, bool przesuwaj = false)
        {
            // Builds an SQL list from rodzaje with single quotes doubled, so {"1","O"} becomes
            // ('1','O') after the trailing comma is cut. A null element becomes ''. rodzaje needs
            // at least one element: with none, the text shrinks to just ")".
            string rodzajeString = "(";
            for (int i = 0; i < rodzaje.Length; i++)
            {
                rodzajeString += "'" + (rodzaje[i] == null ? null : rodzaje[i].Replace("'", "''")) + "'";
                rodzajeString += ",";
            }
            rodzajeString = rodzajeString.Substring(0, rodzajeString.Length - 1) + ")";

            DataSet ds = null;
            // Without a day, every matching detail row of the decision is summed, whatever its
            // payment date.
            if (naDzien == null || !naDzien.HasValue)
            {
                ds = baza.PolDajDS_DA("select sum(Naleznosc) from MDTWplatySzczegolyWITD where nrDec = @0 and rodzWplaty in " + rodzajeString,
                    decyzja.nrDec, DbType.String, decyzja.nrDec.Length);
            }
            else
            {
                DateTime poDniu;
                // With przesuwaj the cutoff moves one day back, so for day 10 only payments dated
                // up to day 9 are counted under w.data <= @1.
                if (przesuwaj)
                    poDniu = naDzien.Value.AddDays(-1);
                else
                    poDniu = naDzien.Value;
                // The join ties each detail row to its payment by nrDec and NrWplaty = NrKol, and
                // the date limit uses the payment's own Data.
                ds = baza.PolDajDS_DA("select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD w where ws.nrDec = @0 and ws.rodzWplaty in " + rodzajeString+ " and w.nrdec=ws.nrdec and ws.NrWplaty=w.NrKol and w.data <= @1",
                    decyzja.nrDec, DbType.String, decyzja.nrDec.Length, poDniu, DbType.DateTime, 4);
            }


            // SUM over no rows gives NULL, which is returned as 0.
            if (ds.Tables[0].Rows[0].IsNull(0)) return 0M;
            else return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// Removes every detail row of one payment (all nrWplatyKol for wplata.nrDec and
        /// wplata.nrKol), stamping Oper and DataCzas on them first. The commit, rollback and close
        /// follow the same rule as the instance Usun.
        /// </summary>
        public static bool Usun(MDTWplatyWITD wplata)
        {
            baza.OtworzPolaczenie();
            bool transakcja = baza.OtworzTransakcje();
            try
            {
                baza.PolBezW("update MDTWplatySzczegolyWITD set Oper=@0, DataCzas=GetDate() where NrDec=@1 and NrWplaty=@2", upr.Login, DbType.String, upr.Login.Length, wplata.nrDec == null ? (object)DBNull.Value : (object)wplata.nrDec, DbType.AnsiString, wplata.nrDec == null ? 1 : wplata.nrDec.Length, wplata.nrKol == null ? (object)DBNull.Value : (object)wplata.nrKol, DbType.Int32, wplata.nrKol == null ? 1 : 4);
                baza.PolBezW("delete from MDTWplatySzczegolyWITD where NrDec=@0 and NrWplaty=@1", wplata.nrDec == null ? (object)DBNull.Value : (object)wplata.nrDec, DbType.AnsiString, wplata.nrDec == null ? 1 : wplata.nrDec.Length, wplata.nrKol == null ? (object)DBNull.Value : (object)wplata.nrKol, DbType.Int32, wplata.nrKol == null ? 1 : 4);
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        public static decimal DajKwoteZaleglaNaDzien(MDTDecyzjeWITD decyzja, DateTime doDaty)
        {
            // Adds the decision amount at doDaty from MDTDecAktualnaKwotaNaDzienWITD to the
            // reminder costs issued up to that day (0 when there are none, through COALESCE), then
            // subtracts MDTDecZaplaconoNaDzienWITD. For example, 500 + 20 − 300 = 220. If either
            // function yields NULL the whole expression is NULL, which comes back as 0.
            DataSet ds = baza.PolDajDS_DA("select (dbo.MDTDecAktualnaKwotaNaDzienWITD(@0, @1) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=@0 and u.DataWyst<=@1),0) - dbo.MDTDecZaplaconoNaDzienWITD(@0, @1))", decyzja.nrDec, DbType.String, decyzja.nrDec.Length, doDaty, DbType.DateTime, 4);
            if (ds.Tables[0].Rows[0].IsNull(0)) return 0M;
            else return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        public static decimal DajSumeOdsetek(MDTDecyzjeWITD decyzja, DateTime doDaty)
        {
            // Sums Odsetki over rodzWplaty 'O' rows whose payment is dated on or before doDaty; 0
            // when there are none.
            DataSet ds = baza.PolDajDS_DA("select sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD w where ws.nrDec = @0 and ws.nrWplaty=w.NrKol AND ws.NrDec=w.NrDec and ws.rodzWplaty='O' and w.Data<=@1", decyzja.nrDec, DbType.String, decyzja.nrDec.Length, doDaty, DbType.DateTime, 4);
            if (ds.Tables[0].Rows[0].IsNull(0)) return 0M;
            else return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        public static decimal DajSumeOdsetekRat(MDTDecyzjeWITD decyzja, DateTime doDaty)
        {
            // Same sum as DajSumeOdsetek but only over rows with NrRaty set, so it covers a subset
            // of those rows.
            DataSet ds = baza.PolDajDS_DA("select sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD w where ws.nrDec = @0 and ws.nrWplaty=w.NrKol AND ws.NrDec=w.NrDec and ws.rodzWplaty='O' and w.Data<=@1 AND ws.NrRaty IS NOT NULL", decyzja.nrDec, DbType.String, decyzja.nrDec.Length, doDaty, DbType.DateTime, 4);
            if (ds.Tables[0].Rows[0].IsNull(0)) return 0M;
            else return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        public static DataSet DajWszystkoDlaWplaty(DataSet ds, String tabela, string nrDec, int nrWplaty)
        {
            // Loads all detail rows of one payment into the fixed table name
            // MDTWplatySzczegolyWITD; nrDec must not be null, since its Length is read.
            baza.PolDajDS_DA("select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegolyWITD where nrDec=@0 AND nrWplaty=@1", "MDTWplatySzczegolyWITD", ds, nrDec, DbType.String, nrDec.Length, nrWplaty, DbType.Int32, 4);
            ds.Tables["MDTWplatySzczegolyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTWplatySzczegolyWITD"].Columns["NrDec"], ds.Tables["MDTWplatySzczegolyWITD"].Columns["NrWplaty"], ds.Tables["MDTWplatySzczegolyWITD"].Columns["NrWplatyKol"] };
            return ds;
        }
    }
}
