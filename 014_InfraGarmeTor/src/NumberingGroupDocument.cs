/*
 * Stores rows of table XGrNrDok as objects, one per row, keyed by the pair okresO and GroupCode
 * (column SyGrNr). Static methods read the table into a DataSet or a single object, count matches
 * for a key, or scan an already loaded DataTable. Instance methods insert, update or delete the
 * row for the object's own key, stamping the row with the login from upr and the server time. All
 * database work goes through the static baza and upr, which SetBaza and SetUprawnienia must set
 * before any query runs. The IKlasaDziedzinowa methods resolve a group code within the period held
 * in CntrlXOkresy.okresFirmy.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class NumberingGroupDocument : IKlasaDziedzinowa
    {
        /// <summary>
        /// Sets the connection object that every static and instance query in this class uses;
        /// until it is set, any query throws NullReferenceException.
        /// </summary>
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        /// <summary>
        /// Sets the permissions object whose Login Dopisz, Update and Usun write into the Oper
        /// column; it must be set, with a non-null Login, before those methods run.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
        /// <summary>
        /// Static, so one connection is shared by all instances and static methods.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        /// <summary>
        /// Maps to column OkresO; together with GroupCode it forms the row key used by Find,
        /// CzyIstnieje, Update, Usun and the DataTable primary keys.
        /// </summary>
        public Nullable<Int32> okresO;
        public String GroupCode;
        /// <summary>
        /// Maps to NrTyp; the description queries label 'A' and 'N' and leave any other code as
        /// NULL.
        /// </summary>
        public Nullable<Char> NumberType;
        public Nullable<Boolean> nrAuto;
        public Nullable<Char> Cycle;
        public Nullable<Char> FreeNumberPosition;
        /// <summary>
        /// NumberPart, YearPart, nrMies, FunctionPart and nrCiag hold positions.
        /// DajWszystkoDrukOkresO matches them against 1 to 5, and DajWszystkoOpisOkresO shows 0 as
        /// an empty label.
        /// </summary>
        public Nullable<Int32> nrDlug;
        public Nullable<Int32> NumberPart;
        public Nullable<Int32> YearPart;
        public Nullable<Int32> nrMies;
        public Nullable<Int32> FunctionPart;
        /// <summary>
        /// Maps to NrFunkcjaWar; the description queries give labels only to 'SyMag', 'SyStan' and
        /// 'SyZak'.
        /// </summary>
        public String FunctionValue;
        public Nullable<Int32> nrCiag;
        public String nrCiagWar;
        public Nullable<Char> SeparatorChar;
        public Nullable<Char> nrStosPodmiot;
        public String opis;
        public Nullable<Boolean> Active;
        public String status;
        /// <summary>
        /// Filled from the Oper column on reads; Dopisz and Update write upr.Login to that column
        /// instead of this field.
        /// </summary>
        public String oper;
        /// <summary>
        /// Filled from DataCzas on reads; writes set that column with the server's GetDate(), not
        /// from this field.
        /// </summary>
        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// Parameter names follow the column names, not the field names: for example syGrNr goes to
        /// GroupCode and nrNr goes to NumberPart.
        /// </summary>
        public NumberingGroupDocument(Nullable<Int32> okresO, String syGrNr, Nullable<Char> nrTyp,
            Nullable<Boolean> nrAuto, Nullable<Char> nrCykl, Nullable<Char> nrPOWolny, Nullable<Int32> nrDlug,
            Nullable<Int32> nrNr, Nullable<Int32> nrRok, Nullable<Int32> nrMies, Nullable<Int32> nrFunkcja,
            String nrFunkcjaWar, Nullable<Int32> nrCiag, String nrCiagWar, Nullable<Char> nrZnakRozdz, Nullable<Char> nrStosPodmiot,
            String opis, Nullable<Boolean> aktywny, String status, String oper, Nullable<DateTime> dataCzas)
        {
            this.okresO = okresO;
            this.GroupCode = syGrNr;
            this.NumberType = nrTyp;
            this.nrAuto = nrAuto;
            this.Cycle = nrCykl;
            this.FreeNumberPosition = nrPOWolny;
            this.nrDlug = nrDlug;
            this.NumberPart = nrNr;
            this.YearPart = nrRok;
            this.nrMies = nrMies;
            this.FunctionPart = nrFunkcja;
            this.FunctionValue = nrFunkcjaWar;
            this.nrCiag = nrCiag;
            this.nrCiagWar = nrCiagWar;
            this.SeparatorChar = nrZnakRozdz;
            this.nrStosPodmiot = nrStosPodmiot;
            this.opis = opis;
            this.Active = aktywny;
            this.status = status;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Leaves every field null; DataRow2XGrNrDok starts from this and fills whatever it can
        /// parse.
        /// </summary>
        public NumberingGroupDocument()
        {
        }

        /// <summary>
        /// Loads all periods' rows into the table named "XGrNrDok" in ds and returns the same
        /// DataSet.
        /// </summary>
        public static DataSet LoadAll(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, syGrNr, nrTyp, nrAuto, nrCykl, nrPOWolny, nrDlug, nrNr, nrRok, nrMies, nrFunkcja, "
+ "nrFunkcjaWar, nrCiag, nrCiagWar, nrZnakRozdz, nrStosPodmiot, opis, aktywny, status, oper, dataCzas "
+ "from XGrNrDok", "XGrNrDok", ds);
            // DataColumnCollection lookups ignore case when no exact match exists, so "OkresO"
            // finds the selected column okresO. The key allows DataTable.Rows.Find by period and
            // code.
            ds.Tables["XGrNrDok"].PrimaryKey = new DataColumn[] { ds.Tables["XGrNrDok"].Columns["OkresO"], ds.Tables["XGrNrDok"].Columns["SyGrNr"] };
            return ds;
        }

        /// <summary>
        /// Returns the row for the given period and code, or null when no row matches.
        /// </summary>
        public static NumberingGroupDocument Find(Nullable<Int32> okresO, String syGrNr)
        {
            // Each parameter is passed as a triple of value, DbType and size. A null value becomes
            // DBNull with size 1. A string's size is its length, so "ABC" is sent as AnsiString of
            // size 3.
            DataTable dt = baza.PolDajDT_DA("select okresO, syGrNr, nrTyp, nrAuto, nrCykl, nrPOWolny, nrDlug, nrNr, nrRok, "
+ "nrMies, nrFunkcja, nrFunkcjaWar, nrCiag, nrCiagWar, nrZnakRozdz, nrStosPodmiot, opis, aktywny, status, oper, dataCzas "
+ "from XGrNrDok where OkresO=@0 AND SyGrNr=@1",
okresO.HasValue? (object)okresO: DBNull.Value, DbType.Int16, okresO.HasValue? 2: 1, syGrNr?? (object)DBNull.Value,
DbType.AnsiString, syGrNr == null?1: syGrNr.Length
);
            NumberingGroupDocument x = null;
            // The key is the table's primary key in loaded DataSets, so at most the first row is
            // used.
            if (dt.Rows.Count > 0)
                x = DataRow2XGrNrDok(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Counts matching rows instead of loading them; any count above 0 gives true.
        /// </summary>
        public static Boolean CzyIstnieje(Nullable<Int32> okresO, String syGrNr)
        {
            return baza.PolDajInt("select count(*) from XGrNrDok where OkresO=@0 AND SyGrNr=@1",
okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, syGrNr ?? (object)DBNull.Value,
                DbType.AnsiString, syGrNr == null ? 1 : syGrNr.Length
) > 0;
        }

        /// <summary>
        /// Inserts one row from the fields. Oper comes from upr.Login and DataCzas from the server
        /// clock, and the method returns true whenever PolBezW returns.
        /// </summary>
        public Boolean Dopisz()
        {
            // Wykonanie polecenia SQL INSERT INTO.
            baza.PolBezW("insert into XGrNrDok(OkresO, SyGrNr, NrTyp, NrAuto, NrCykl, NrPOWolny, NrDlug, NrNr, NrRok, NrMies, " +
                 "NrFunkcja, NrFunkcjaWar, NrCiag, NrCiagWar, NrZnakRozdz, NrStosPodmiot, Opis, Aktywny, Status, Oper, DataCzas) " +
                 "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, GetDate())",
okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, GroupCode ?? (object)DBNull.Value,
                DbType.AnsiString, GroupCode == null ? 1 : GroupCode.Length,
NumberType.HasValue ? (object)NumberType : DBNull.Value, DbType.StringFixedLength, NumberType.HasValue ? 1 : 1,
nrAuto.HasValue ? (object)nrAuto : DBNull.Value, DbType.Boolean, nrAuto.HasValue ? 1 : 1,
Cycle.HasValue ? (object)Cycle : DBNull.Value, DbType.StringFixedLength, Cycle.HasValue ? 1 : 1,
FreeNumberPosition.HasValue ? (object)FreeNumberPosition : DBNull.Value, DbType.StringFixedLength, FreeNumberPosition.HasValue ? 1 : 1,
nrDlug.HasValue ? (object)nrDlug : DBNull.Value, DbType.Int16, nrDlug.HasValue ? 2 : 1,
NumberPart.HasValue ? (object)NumberPart : DBNull.Value, DbType.Int16, NumberPart.HasValue ? 2 : 1,
YearPart.HasValue ? (object)YearPart : DBNull.Value, DbType.Int16, YearPart.HasValue ? 2 : 1,
nrMies.HasValue ? (object)nrMies : DBNull.Value, DbType.Int16, nrMies.HasValue ? 2 : 1,
FunctionPart.HasValue ? (object)FunctionPart : DBNull.Value, DbType.Int16, FunctionPart.HasValue ? 2 : 1,
FunctionValue ?? (object)DBNull.Value, DbType.AnsiString, FunctionValue == null ? 1 : FunctionValue.Length,
nrCiag.HasValue ? (object)nrCiag : DBNull.Value, DbType.Int16, nrCiag.HasValue ? 2 : 1,
nrCiagWar ?? (object)DBNull.Value, DbType.AnsiString, nrCiagWar == null ? 1 : nrCiagWar.Length,
SeparatorChar.HasValue ? (object)SeparatorChar : DBNull.Value, DbType.StringFixedLength, SeparatorChar.HasValue ? 1 : 1,
nrStosPodmiot.HasValue ? (object)nrStosPodmiot : DBNull.Value, DbType.StringFixedLength, nrStosPodmiot.HasValue ? 1 : 1,
opis ?? (object)DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
Active.HasValue ? (object)Active : DBNull.Value, DbType.Boolean, Active.HasValue ? 1 : 1,
status ?? (object)DBNull.Value, DbType.AnsiString, status == null ? 1 : status.Length,
upr.Login, DbType.AnsiString, upr.Login.Length);
            // There is no other return; a failed insert can only surface as an exception from
            // PolBezW.
            return true;
        }

        /// <summary>
        /// Rewrites every column of the row found by the object's current okresO and GroupCode. The
        /// WHERE clause uses the same values as the SET clause, so the key columns keep their
        /// values.
        /// </summary>
        public Boolean Update()
        {
            baza.PolBezW("update XGrNrDok set OkresO=@0, SyGrNr=@1, NrTyp=@2, NrAuto=@3, NrCykl=@4, NrPOWolny=@5, NrDlug=@6, NrNr=@7, NrRok=@8," +
                 " NrMies=@9, NrFunkcja=@10, NrFunkcjaWar=@11, NrCiag=@12, NrCiagWar=@13, " +
                 "NrZnakRozdz=@14, NrStosPodmiot=@15, Opis=@16, Aktywny=@17, Status=@18, Oper=@19, DataCzas=GetDate() " +
                 "where OkresO=@20 and SyGrNr=@21",
okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, GroupCode ?? (object)DBNull.Value,
                DbType.AnsiString, GroupCode == null ? 1 : GroupCode.Length,
NumberType.HasValue ? (object)NumberType : DBNull.Value, DbType.StringFixedLength, NumberType.HasValue ? 1 : 1,
nrAuto.HasValue ? (object)nrAuto : DBNull.Value, DbType.Boolean, nrAuto.HasValue ? 1 : 1,
Cycle.HasValue ? (object)Cycle : DBNull.Value, DbType.StringFixedLength, Cycle.HasValue ? 1 : 1,
FreeNumberPosition.HasValue ? (object)FreeNumberPosition : DBNull.Value, DbType.StringFixedLength, FreeNumberPosition.HasValue ? 1 : 1,
nrDlug.HasValue ? (object)nrDlug : DBNull.Value, DbType.Int16, nrDlug.HasValue ? 2 : 1,
NumberPart.HasValue ? (object)NumberPart : DBNull.Value, DbType.Int16, NumberPart.HasValue ? 2 : 1,
YearPart.HasValue ? (object)YearPart : DBNull.Value, DbType.Int16, YearPart.HasValue ? 2 : 1,
nrMies.HasValue ? (object)nrMies : DBNull.Value, DbType.Int16, nrMies.HasValue ? 2 : 1,
FunctionPart.HasValue ? (object)FunctionPart : DBNull.Value, DbType.Int16, FunctionPart.HasValue ? 2 : 1,
FunctionValue ?? (object)DBNull.Value, DbType.AnsiString, FunctionValue == null ? 1 : FunctionValue.Length,
nrCiag.HasValue ? (object)nrCiag : DBNull.Value, DbType.Int16, nrCiag.HasValue ? 2 : 1,
nrCiagWar ?? (object)DBNull.Value, DbType.AnsiString, nrCiagWar == null ? 1 : nrCiagWar.Length,
SeparatorChar.HasValue ? (object)SeparatorChar : DBNull.Value, DbType.StringFixedLength, SeparatorChar.HasValue ? 1 : 1,
nrStosPodmiot.HasValue ? (object)nrStosPodmiot : DBNull.Value, DbType.StringFixedLength, nrStosPodmiot.HasValue ? 1 : 1,
opis ?? (object)DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
Active.HasValue ? (object)Active : DBNull.Value, DbType.Boolean, Active.HasValue ? 1 : 1,
status ?? (object)DBNull.Value, DbType.AnsiString, status == null ? 1 : status.Length,
upr.Login, DbType.AnsiString, upr.Login.Length,
okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, GroupCode ?? (object)DBNull.Value,
                DbType.AnsiString, GroupCode == null ? 1 : GroupCode.Length
);
            // Like Dopisz, returns true whenever PolBezW returns.
            return true;
        }

        /// <summary>
        /// Deletes this object's row inside a transaction, first running Update so the row carries
        /// the current login and server time before it is removed.
        /// </summary>
        public Boolean Usun()
        {
            // Otworzenie połączenia i transakcji.
            baza.OtworzPolaczenie();
            // A true result means this call opened the transaction, and only then does this method
            // commit or roll it back and close the connection. On false it does none of these.
            Boolean trans = baza.OtworzTransakcje();
            // Sets the in-memory fields as well; Update writes upr.Login and GetDate() regardless
            // of these values.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // Wykonanie polecenia SQL DELETE FROM.
                Update();
                // Runs in the same transaction as the preceding Update, so a rollback undoes both
                // statements together.
                baza.PolBezW("delete from XGrNrDok where OkresO=@0 and SyGrNr=@1 ",
okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, GroupCode ?? (object)DBNull.Value,
                DbType.AnsiString, GroupCode == null ? 1 : GroupCode.Length);

                // Zamknięcie transakcji i połączenia.
                if (trans)
                {
                    // Commits only after both the update and the delete succeeded.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // Zamknięcie transakcji i połączenia.
                if (trans)
                {
                    // Rolls back, then rethrows the caught exception to the caller.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Converts one DataRow into an object, with each column read in its own try so that one
        /// bad value leaves only that field null.
        /// </summary>
        public static NumberingGroupDocument DataRow2XGrNrDok(DataRow dr)
        {
            try
            {
                NumberingGroupDocument x = new NumberingGroupDocument();

                // A NULL column becomes DBNull, whose ToString is "", and Int32.Parse("") throws,
                // so okresO stays null.
                try { x.okresO = (Nullable<Int32>)Int32.Parse(dr["OkresO"].ToString()); } catch { }
                // String columns get no such null: DBNull.ToString() gives "", so a NULL SyGrNr
                // yields GroupCode "" rather than null.
                try { x.GroupCode = dr["SyGrNr"].ToString(); }
                catch { }
                // Takes the first character of the text. An empty or NULL column makes [0] throw,
                // and the field stays null.
                try { x.NumberType = (Nullable<Char>)(Char)dr["NrTyp"].ToString()[0]; } catch { }
                // A bit column's value is a Boolean whose ToString is "True" or "False", which
                // Boolean.Parse accepts.
                try { x.nrAuto = (Nullable<Boolean>)Boolean.Parse(dr["NrAuto"].ToString()); } catch { }
                try { x.Cycle = (Nullable<Char>)(Char)dr["NrCykl"].ToString()[0]; } catch { }
                try { x.FreeNumberPosition = (Nullable<Char>)(Char)dr["NrPOWolny"].ToString()[0]; } catch { }
                try { x.nrDlug = (Nullable<Int32>)Int32.Parse(dr["NrDlug"].ToString());; } catch { }
                try { x.NumberPart = (Nullable<Int32>)Int32.Parse(dr["NrNr"].ToString());; } catch { }
                try { x.YearPart = (Nullable<Int32>)Int32.Parse(dr["NrRok"].ToString());; } catch { }
                try { x.nrMies = (Nullable<Int32>)Int32.Parse(dr["NrMies"].ToString());; } catch { }
                try { x.FunctionPart = (Nullable<Int32>)Int32.Parse(dr["NrFunkcja"].ToString());; } catch { }
                try { x.FunctionValue = dr["NrFunkcjaWar"].ToString(); }
                catch { }
                try { x.nrCiag = (Nullable<Int32>)Int32.Parse(dr["NrCiag"].ToString());; } catch { }
                try { x.nrCiagWar = dr["NrCiagWar"].ToString(); }
                catch { }
                try { x.SeparatorChar = (Nullable<Char>)(Char)dr["NrZnakRozdz"].ToString()[0]; } catch { }
                try { x.nrStosPodmiot = (Nullable<Char>)(Char)dr["NrStosPodmiot"].ToString()[0]; } catch { }
                try { x.opis = dr["Opis"].ToString(); }
                catch { }
                try { x.Active = (Nullable<Boolean>)Boolean.Parse(dr["Aktywny"].ToString()); } catch { }
                try { x.status = dr["Status"].ToString(); }
                catch { }
                try { x.oper = dr["Oper"].ToString(); }
                catch { }
                // Parses the text form of the DateTime with the current culture, the same culture
                // ToString produced it with.
                try { x.dataCzas = (Nullable<DateTime>)DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return x;
            }
            catch
            {
                // The inner tries swallow every field error, so this path is reached only if the
                // object cannot be created.
                return null;
            }
        }

        /// <summary>
        /// Returns the index of the row in dt whose OkresO and SyGrNr text match x's key, or -1
        /// when x is null or no row matches.
        /// </summary>
        public static Int32 FindPositionInTable(NumberingGroupDocument x, DataTable dt)
        {
            if (x != null)
            {
                Int32 i = 0;
                // The comparison is on strings. A null okresO gives "", which matches a NULL
                // OkresO cell, since DBNull.ToString() is also "".
                while (i < dt.Rows.Count &&
((dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()) || 
(dt.Rows[i]["SyGrNr"].ToString() != Convert.ToString(x.GroupCode)))
) i++;
                // The loop ends early only on a match, so i equal to Rows.Count means no row
                // matched.
                if (i != dt.Rows.Count) return i;
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row of dt whose named column's text equals wartKolumny, converted to
        /// an object, or null when none matches.
        /// </summary>
        public static NumberingGroupDocument FindPositionByColumn(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            // An unknown column name makes the row indexer throw, and the catch turns that into
            // null as well.
            try
            {
                Int32 i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                return DataRow2XGrNrDok(dt.Rows[i]);
            }
            catch { return null; }
        }

        /// <summary>
        /// Looks the code up in the current company period from CntrlXOkresy.okresFirmy and returns
        /// null when absent.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return Find(CntrlXOkresy.okresFirmy.okresO, klucz);
        }

        /// <summary>
        /// Checks the same period as I_PobierzObiekt, by counting rows instead of loading one.
        /// </summary>
        public bool I_SprawdzPoprawnosc(String klucz) { return CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, klucz); }
        public String I_PobierzOpis(String klucz)
        {
            // The key is appended with no separator: key "ABC" gives "Grupa numeracjiABC".
            return "Grupa numeracji" + klucz;
        }
        public string I_DajKlucz() { return GetKey(); }
        /// <summary>
        /// Returns only the group code, since the interface methods supply the period themselves.
        /// </summary>
        public String GetKey() { return this.GroupCode; }

        /// <summary>
        /// Loads one period's rows plus label columns computed in SQL into table "XGrNrDok" in ds,
        /// with the same two-column primary key as LoadAll.
        /// </summary>
        public static DataSet DajWszystkoOpisOkresO(DataSet ds, int okresO)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select okresO, syGrNr, nrTyp, nrAuto, nrCykl, nrPOWolny, nrDlug, nrNr, nrRok, nrMies, nrFunkcja, "
  + "nrFunkcjaWar, nrCiag, nrCiagWar, nrZnakRozdz, nrStosPodmiot, opis, aktywny, status, oper, dataCzas, ");
            // A CASE without ELSE returns NULL for any code not listed, so an unknown nrTyp gets a
            // NULL NrTypOpis.
            sb.Append("CASE nrTyp");
            sb.Append(" WHEN '").Append("A").Append("' THEN '").Append("Alfanumeryk").Append("'");
            sb.Append(" WHEN '").Append("N").Append("' THEN '").Append("Numeryk").Append("'");
            sb.Append(" END as NrTypOpis, ");
            sb.Append("CASE nrStosPodmiot");
            // A single space stands for a row with no subject and gets its own label.
            sb.Append(" WHEN '").Append(" ").Append("' THEN '").Append("Bez podmiotu").Append("'");
            sb.Append(" WHEN '").Append("M").Append("' THEN '").Append("Magazyn").Append("'");
            sb.Append(" WHEN '").Append("S").Append("' THEN '").Append("Stanowisko").Append("'");
            sb.Append(" WHEN '").Append("Z").Append("' THEN '").Append("Zakład").Append("'");
            sb.Append(" END as NrStosPodmiotOpis, ");
            sb.Append("CASE nrPOWolny");
            sb.Append(" WHEN '").Append("O").Append("' THEN '").Append("Ostatni").Append("'");
            sb.Append(" WHEN '").Append("P").Append("' THEN '").Append("Pierwszy").Append("'");
            sb.Append(" END as NrPOWolnyOpis, ");

            // Position 0 shows as an empty string. Any other value n gives 'Człon n', so nrNr 2
            // gives 'Człon 2'. A NULL nrNr falls to ELSE, and under SQL Server's default settings
            // 'Człon ' + NULL gives NULL.
            sb.Append("CASE nrNr");
            sb.Append(" WHEN 0 THEN ''");
            sb.Append(" ELSE 'Człon ' + CAST(nrNr as varchar)");
            sb.Append(" END as NrNrOpis, ");
            sb.Append("CASE nrRok");
            sb.Append(" WHEN 0 THEN ''");
            sb.Append(" ELSE 'Człon ' + CAST(nrRok as varchar)");
            sb.Append(" END as NrRokOpis, ");
            sb.Append("CASE nrFunkcja");
            sb.Append(" WHEN 0 THEN ''");
            sb.Append(" ELSE 'Człon ' + CAST(nrFunkcja as varchar)");
            sb.Append(" END as NrFunkcjaOpis, ");
            sb.Append("CASE nrFunkcjaWar");
            sb.Append(" WHEN '").Append("SyMag").Append("' THEN '").Append("Magazyn").Append("'");
            sb.Append(" WHEN '").Append("SyStan").Append("' THEN '").Append("St. kosztów").Append("'");
            sb.Append(" WHEN '").Append("SyZak").Append("' THEN '").Append("Zakład").Append("'");
            sb.Append(" END as NrFunkcjaWarOpis, ");
            sb.Append("CASE nrCiag");
            sb.Append(" WHEN 0 THEN ''");
            sb.Append(" ELSE 'Człon ' + CAST(nrCiag as varchar)");
            sb.Append(" END as NrCiagOpis, ");
            sb.Append("CASE nrCykl");
            sb.Append(" WHEN '").Append("C").Append("' THEN '").Append("Ciągła").Append("'");
            sb.Append(" WHEN '").Append("M").Append("' THEN '").Append("Miesięczna").Append("'");
            sb.Append(" WHEN '").Append("O").Append("' THEN '").Append("Okresowa").Append("'");
            sb.Append(" WHEN '").Append("R").Append("' THEN '").Append("Roczna").Append("'");
            sb.Append(" END as NrCyklOpis, ");
            sb.Append("CASE nrMies");
            sb.Append(" WHEN 0 THEN ''");
            sb.Append(" ELSE 'Człon ' + CAST(nrMies as varchar)");
            sb.Append(" END as NrMiesOpis ");

            sb.Append("from XGrNrDok ");
            // The period is the only parameter. The CASE codes and labels are literals in the SQL
            // text, so no user input enters the string.
            sb.Append("where okresO=@0");
            // Passes okresO as Int16 with size 2, like the other methods do for the period.
            baza.PolDajDS_DA(sb.ToString(), "XGrNrDok", ds, okresO, DbType.Int16, 2);
            ds.Tables["XGrNrDok"].PrimaryKey = new DataColumn[] { ds.Tables["XGrNrDok"].Columns["OkresO"], ds.Tables["XGrNrDok"].Columns["SyGrNr"] };
            return ds;
        }

        /// <summary>
        /// Loads one period for printing. Besides the code labels, it turns the five position
        /// fields into columns Czlon1 to Czlon5, each naming the part placed at that position.
        /// </summary>
        public static DataSet DajWszystkoDrukOkresO(DataSet ds, int okresO)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select okresO, syGrNr, nrTyp, nrAuto, nrCykl, nrPOWolny, nrDlug, nrNr, nrRok, nrMies, nrFunkcja, "
  + "nrFunkcjaWar, nrCiag, nrCiagWar, nrZnakRozdz, nrStosPodmiot, opis, aktywny, status, oper, dataCzas, ");
            sb.Append("CASE nrTyp");
            sb.Append(" WHEN '").Append("A").Append("' THEN 'Alfanumeryk'");
            sb.Append(" WHEN '").Append("N").Append("' THEN 'Numeryk'");
            sb.Append(" END as NrTypOpis, ");
            sb.Append("CASE nrStosPodmiot");
            sb.Append(" WHEN '").Append(" ").Append("' THEN '").Append("Bez podmiotu").Append("'");
            sb.Append(" WHEN '").Append("M").Append("' THEN '").Append("Magazyn").Append("'");
            sb.Append(" WHEN '").Append("S").Append("' THEN '").Append("Stanowisko").Append("'");
            sb.Append(" WHEN '").Append("Z").Append("' THEN '").Append("Zakład").Append("'");
            sb.Append(" END as NrStosPodmiotOpis, ");
            sb.Append("CASE nrPOWolny");
            sb.Append(" WHEN '").Append("O").Append("' THEN '").Append("Ostatni").Append("'");
            sb.Append(" WHEN '").Append("P").Append("' THEN '").Append("Pierwszy").Append("'");
            sb.Append(" END as NrPOWolnyOpis, ");
            sb.Append("CASE nrFunkcjaWar");
            sb.Append(" WHEN '").Append("SyMag").Append("' THEN '").Append("Magazyn").Append("'");
            sb.Append(" WHEN '").Append("SyStan").Append("' THEN '").Append("St. kosztów").Append("'");
            sb.Append(" WHEN '").Append("SyZak").Append("' THEN '").Append("Zakład").Append("'");
            sb.Append(" END as NrFunkcjaWarOpis, ");
            sb.Append("CASE nrCykl");
            sb.Append(" WHEN '").Append("C").Append("' THEN '").Append("Ciągła").Append("'");
            sb.Append(" WHEN '").Append("M").Append("' THEN '").Append("Miesięczna").Append("'");
            sb.Append(" WHEN '").Append("O").Append("' THEN '").Append("Okresowa").Append("'");
            sb.Append(" WHEN '").Append("R").Append("' THEN '").Append("Roczna").Append("'");
            sb.Append(" END as NrCyklOpis, ");
            // WHEN branches are tested in order, so if two parts share a position the earlier one
            // wins. For nrNr 1 and nrRok 1, Czlon1 is 'Numer'.
            sb.Append("CASE WHEN nrNr = 1 THEN '").Append("Numer").Append("'");
            sb.Append(" WHEN nrRok = 1 THEN '").Append("Rok").Append("'");
            sb.Append(" WHEN nrMies = 1 THEN '").Append("Miesiąc").Append("'");
            sb.Append(" WHEN nrFunkcja = 1 THEN '").Append("Funkcja").Append("'");
            sb.Append(" WHEN nrCiag = 1 THEN '").Append("Ciąg").Append("'");
            // A position no part uses is labeled 'Vacat'. With nrNr 1, nrRok 2 and all other
            // positions 0, Czlon1 is 'Numer', Czlon2 is 'Rok' and Czlon3 to Czlon5 are 'Vacat'.
            sb.Append(" ELSE '").Append("Vacat").Append("'");
            sb.Append(" END as Czlon1, ");
            sb.Append("CASE WHEN nrNr = 2 THEN '").Append("Numer").Append("'");
            sb.Append(" WHEN nrRok = 2 THEN '").Append("Rok").Append("'");
            sb.Append(" WHEN nrMies = 2 THEN '").Append("Miesiąc").Append("'");
            sb.Append(" WHEN nrFunkcja = 2 THEN '").Append("Funkcja").Append("'");
            sb.Append(" WHEN nrCiag = 2 THEN '").Append("Ciąg").Append("'");
            sb.Append(" ELSE '").Append("Vacat").Append("'");
            sb.Append(" END as Czlon2, ");
            sb.Append("CASE WHEN nrNr = 3 THEN '").Append("Numer").Append("'");
            sb.Append(" WHEN nrRok = 3 THEN '").Append("Rok").Append("'");
            sb.Append(" WHEN nrMies = 3 THEN '").Append("Miesiąc").Append("'");
            sb.Append(" WHEN nrFunkcja = 3 THEN '").Append("Funkcja").Append("'");
            sb.Append(" WHEN nrCiag = 3 THEN '").Append("Ciąg").Append("'");
            sb.Append(" ELSE '").Append("Vacat").Append("'");
            sb.Append(" END as Czlon3, ");
            sb.Append("CASE WHEN nrNr = 4 THEN '").Append("Numer").Append("'");
            sb.Append(" WHEN nrRok = 4 THEN '").Append("Rok").Append("'");
            sb.Append(" WHEN nrMies = 4 THEN '").Append("Miesiąc").Append("'");
            sb.Append(" WHEN nrFunkcja = 4 THEN '").Append("Funkcja").Append("'");
            sb.Append(" WHEN nrCiag = 4 THEN '").Append("Ciąg").Append("'");
            sb.Append(" ELSE '").Append("Vacat").Append("'");
            sb.Append(" END as Czlon4, ");
            // Only positions 1 to 5 get a column, so a part set to 6 or higher appears in none of
            // them.
            sb.Append("CASE WHEN nrNr = 5 THEN '").Append("Numer").Append("'");
            sb.Append(" WHEN nrRok = 5 THEN '").Append("Rok").Append("'");
            sb.Append(" WHEN nrMies = 5 THEN '").Append("Miesiąc").Append("'");
            sb.Append(" WHEN nrFunkcja = 5 THEN '").Append("Funkcja").Append("'");
            sb.Append(" WHEN nrCiag = 5 THEN '").Append("Ciąg").Append("'");
            sb.Append(" ELSE '").Append("Vacat").Append("'");
            sb.Append(" END as Czlon5 ");

            sb.Append("from XGrNrDok ");
            sb.Append("where okresO=@0");
            baza.PolDajDS_DA(sb.ToString(), "XGrNrDok", ds, okresO, DbType.Int16, 2);
            // Sets the same primary key as the other loaders, so code that finds rows by key works
            // on either DataSet.
            ds.Tables["XGrNrDok"].PrimaryKey = new DataColumn[] { ds.Tables["XGrNrDok"].Columns["OkresO"], ds.Tables["XGrNrDok"].Columns["SyGrNr"] };
            return ds;
        }
    }
}
