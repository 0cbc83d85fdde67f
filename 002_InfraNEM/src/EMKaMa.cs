/*
 * Maps rows of the EMKaMa table, keyed by okresO, syMag, syMat and wyrCen, to EMKaMa objects and
 * back through a static DostepBd, and builds read-only DataSets that join the table with related
 * item, warehouse and unit tables. SetBaza and SetUprawnienia must run first: every database
 * method reads the static baza, and each write also reads upr.Login. Static readers fill a
 * DataTable named "EMKaMa" and give it the four-column primary key, or turn one row into an object
 * through DataRow2EMKaMa. Instance writers send every field as a value, DbType and size triple,
 * stamping Oper with the login and DataCzas with the server's GetDate(). Two helpers search an
 * already loaded DataTable in memory without touching the database.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;


namespace Infra.NEM
{
    /// <summary>
    /// One instance holds one EMKaMa row. The sixteen public fields follow the table's columns in
    /// order, and a null field stands for a database NULL.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class EMKaMa : IKlasaDziedzinowa
    {
        /// <summary>
        /// okresO, syMag, syMat and wyrCen together form the key that every WHERE clause and the
        /// DataTable primary key use. Changing one of them on an object makes Modyfikuj and Usun
        /// target a different row.
        /// </summary>
        public Int32? okresO;
        public string syMag;
        public string syMat;
        public Int32? wyrCen;
        public Decimal? cenaEw;
        public Decimal? iBORR;
        public Decimal? wBORR;
        public Decimal? iBORRKor;
        public Decimal? wBORRKor;
        public Decimal? iloRezerw;
        public Boolean? blokada;
        public string opis255;
        public string operOtw;
        public DateTime? dataOtw;
        public string oper;
        public DateTime? dataCzas;
        /// <summary>
        /// Shared by all instances and static methods and read without a null check, so calling any
        /// database method before SetBaza throws a NullReferenceException.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Only its Login is read, by the writers for Oper and OperOtw. Login.Length is also taken,
        /// so a null Login fails every write.
        /// </summary>
        static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1)
        { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1)
        { upr = upr1; }

        /// <summary>
        /// Copies each argument into its field as given, with no checks. The oper and dataCzas
        /// passed here are not what Dopisz or Modyfikuj store, since those write the login and
        /// GetDate().
        /// </summary>
        public EMKaMa(Int32? okresO, string syMag, string syMat, Int32? wyrCen, Decimal? cenaEw, Decimal? iBORR, Decimal? wBORR, Decimal? iBORRKor, Decimal? wBORRKor, Decimal? iloRezerw, Boolean? blokada, string opis255, string operOtw, DateTime? dataOtw, string oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.syMag = syMag;
            this.syMat = syMat;
            this.wyrCen = wyrCen;
            this.cenaEw = cenaEw;
            this.iBORR = iBORR;
            this.wBORR = wBORR;
            this.iBORRKor = iBORRKor;
            this.wBORRKor = wBORRKor;
            this.iloRezerw = iloRezerw;
            this.blokada = blokada;
            this.opis255 = opis255;
            this.operOtw = operOtw;
            this.dataOtw = dataOtw;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2EMKaMa fills it column by column.
        /// </summary>
        public EMKaMa()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row of the table, so the DataSet grows with the whole table. PolDajDS_DA
            // stores the result under the table name "EMKaMa".
            baza.PolDajDS_DA("select okresO, syMag, syMat, wyrCen, cenaEw, iBORR, wBORR, iBORRKor, wBORRKor, iloRezerw, blokada, opis255, operOtw, dataOtw, oper, dataCzas from EMKaMa", "EMKaMa", ds);
            // Column lookup in a DataTable is case-insensitive when the name is unambiguous, so
            // "OkresO" finds the selected column okresO. The key lets callers use Rows.Find.
            // Setting it throws if the loaded rows repeat a key or hold a null in a key column.
            ds.Tables["EMKaMa"].PrimaryKey = new DataColumn[]
                {ds.Tables["EMKaMa"].Columns["OkresO"], 
                ds.Tables["EMKaMa"].Columns["SyMag"], 
                ds.Tables["EMKaMa"].Columns["SyMat"], 
                ds.Tables["EMKaMa"].Columns["WyrCen"]
                };
            return ds;
        }

        public static EMKaMa DajObiekt(Int32? okresO, string syMag, string syMat, Int32? wyrCen)
        {
            // Each parameter is a triple: the value, or DBNull.Value when it is null; the DbType;
            // and a size. The size is the string's Length, 2 for the integer parts, and 1 for any
            // null. A null key part binds DBNull, which "=" never matches under standard NULL
            // comparison, so the result is then null.
            DataTable dt = baza.PolDajDT_DA("select okresO, syMag, syMat, wyrCen, cenaEw, iBORR, wBORR, iBORRKor, wBORRKor, iloRezerw, blokada, opis255, operOtw, dataOtw, oper, dataCzas from EMKaMa where OkresO=@0 AND SyMag=@1 AND SyMat=@2 AND WyrCen=@3", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, syMag == null ? (object)DBNull.Value : syMag, DbType.AnsiString, syMag == null ? 1 : syMag.Length, syMat == null ? (object)DBNull.Value : syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen == null ? (object)DBNull.Value : wyrCen, DbType.Int16, wyrCen == null ? 1 : 2);
            EMKaMa ret = null;
            // When no row comes back the method returns null; otherwise only the first row is
            // converted.
            if (dt.Rows.Count > 0) ret = DataRow2EMKaMa(dt.Rows[0]);
            return ret;
        }

        public static bool CzyIstnieje(Int32? okresO, string syMag, string syMat, Int32? wyrCen)
        {
            // Binds the key the same way as DajObiekt and is true when at least one row has this
            // exact key. A null key part can match no row, so the answer is then false.
            int ile = baza.PolDajInt("select count(*) from EMKaMa where OkresO=@0 AND SyMag=@1 AND SyMat=@2 AND WyrCen=@3", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, syMag == null ? (object)DBNull.Value : syMag, DbType.AnsiString, syMag == null ? 1 : syMag.Length, syMat == null ? (object)DBNull.Value : syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen == null ? (object)DBNull.Value : wyrCen, DbType.Int16, wyrCen == null ? 1 : 2);
            return (ile > 0);
        }

        public bool Dopisz()
        {
            // Binds fifteen parameters, @0 to @14, in column order. Decimals go in a Paczka with
            // the numbers shown for each column, and Blokada has size 1 either way. @14 is
            // upr.Login, so the object's oper and dataCzas fields are not stored; DataCzas comes
            // from the server's GetDate().
            baza.PolBezW("insert into EMKaMa(OkresO, SyMag, SyMat, WyrCen, CenaEw, IBORR, WBORR, IBORRKor, WBORRKor, IloRezerw, Blokada, Opis255, OperOtw, DataOtw, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate())", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, syMag == null ? (object)DBNull.Value : syMag, DbType.AnsiString, syMag == null ? 1 : syMag.Length, syMat == null ? (object)DBNull.Value : syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen == null ? (object)DBNull.Value : wyrCen, DbType.Int16, wyrCen == null ? 1 : 2, new Paczka(cenaEw == null ? (object)DBNull.Value : cenaEw, 10, 5), DbType.Decimal, 5, new Paczka(iBORR == null ? (object)DBNull.Value : iBORR, 10, 3), DbType.Decimal, 5, new Paczka(wBORR == null ? (object)DBNull.Value : wBORR, 10, 2), DbType.Decimal, 5, new Paczka(iBORRKor == null ? (object)DBNull.Value : iBORRKor, 10, 3), DbType.Decimal, 5, new Paczka(wBORRKor == null ? (object)DBNull.Value : wBORRKor, 10, 2), DbType.Decimal, 5, new Paczka(iloRezerw == null ? (object)DBNull.Value : iloRezerw, 10, 3), DbType.Decimal, 5, blokada == null ? (object)DBNull.Value : blokada, DbType.Boolean, blokada == null ? 1 : 1, opis255 == null ? (object)DBNull.Value : opis255, DbType.AnsiString, opis255 == null ? 1 : opis255.Length, operOtw == null ? (object)DBNull.Value : operOtw, DbType.AnsiString, operOtw == null ? 1 : operOtw.Length, dataOtw == null ? (object)DBNull.Value : dataOtw, DbType.DateTime, dataOtw == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length);
            // There is no false path: the method returns true whenever PolBezW returns.
            return true;
        }

        public bool Modyfikuj()
        {
            // The key columns are both set and matched from the same four fields (@0–@3 and
            // @15–@18), so this update never changes a key. It rewrites every other column of the
            // row whose key the object holds, with Oper from upr.Login and DataCzas from
            // GetDate(). If no row has that key, nothing changes and true is still returned.
            baza.PolBezW("update EMKaMa set OkresO=@0, SyMag=@1, SyMat=@2, WyrCen=@3, CenaEw=@4, IBORR=@5, WBORR=@6, IBORRKor=@7, WBORRKor=@8, IloRezerw=@9, Blokada=@10, Opis255=@11, OperOtw=@12, DataOtw=@13, Oper=@14, DataCzas=GetDate() where OkresO=@15 and SyMag=@16 and SyMat=@17 and WyrCen=@18", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, syMag == null ? (object)DBNull.Value : syMag, DbType.AnsiString, syMag == null ? 1 : syMag.Length, syMat == null ? (object)DBNull.Value : syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen == null ? (object)DBNull.Value : wyrCen, DbType.Int16, wyrCen == null ? 1 : 2, new Paczka(cenaEw == null ? (object)DBNull.Value : cenaEw, 10, 5), DbType.Decimal, 5, new Paczka(iBORR == null ? (object)DBNull.Value : iBORR, 10, 3), DbType.Decimal, 5, new Paczka(wBORR == null ? (object)DBNull.Value : wBORR, 10, 2), DbType.Decimal, 5, new Paczka(iBORRKor == null ? (object)DBNull.Value : iBORRKor, 10, 3), DbType.Decimal, 5, new Paczka(wBORRKor == null ? (object)DBNull.Value : wBORRKor, 10, 2), DbType.Decimal, 5, new Paczka(iloRezerw == null ? (object)DBNull.Value : iloRezerw, 10, 3), DbType.Decimal, 5, blokada == null ? (object)DBNull.Value : blokada, DbType.Boolean, blokada == null ? 1 : 1, opis255 == null ? (object)DBNull.Value : opis255, DbType.AnsiString, opis255 == null ? 1 : opis255.Length, operOtw == null ? (object)DBNull.Value : operOtw, DbType.AnsiString, operOtw == null ? 1 : operOtw.Length, dataOtw == null ? (object)DBNull.Value : dataOtw, DbType.DateTime, dataOtw == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length, okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, syMag == null ? (object)DBNull.Value : syMag, DbType.AnsiString, syMag == null ? 1 : syMag.Length, syMat == null ? (object)DBNull.Value : syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen == null ? (object)DBNull.Value : wyrCen, DbType.Int16, wyrCen == null ? 1 : 2);
            return true;
        }

        public bool Usun()
        {
            // The connection is opened unconditionally, before the transaction call.
            baza.OtworzPolaczenie();
            // czyJest decides who ends the transaction. Only when it is true does this method
            // commit or roll back and close the connection; when false, both are left as they are.
            bool czyJest = baza.OtworzTransakcje();

            // These assignments change only the object; Modyfikuj writes upr.Login and GetDate()
            // to the row itself.
            oper = upr.Login; dataCzas = DateTime.Now;
            try
            {
                // The row is first updated with the object's current values and stamps, then
                // deleted by the same key. An error in either statement lands in the catch below,
                // which rolls back only when czyJest is true.
                Modyfikuj();
                baza.PolBezW("delete from EMKaMa where OkresO=@0 and SyMag=@1 and SyMat=@2 and WyrCen=@3 ", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, syMag == null ? (object)DBNull.Value : syMag, DbType.AnsiString, syMag == null ? 1 : syMag.Length, syMat == null ? (object)DBNull.Value : syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen == null ? (object)DBNull.Value : wyrCen, DbType.Int16, wyrCen == null ? 1 : 2);

                if (czyJest)
                {
                    // The commit is reached only after both the update and the delete returned.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (czyJest)
                {
                    // Undoes both the update and the delete, then rethrows so the caller still
                    // sees the failure. When czyJest is false, nothing is rolled back here.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }

                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Each column is read in its own try, so a missing column or a value that fails to parse
        /// leaves only that field null while the rest still load. Values are turned to text and
        /// parsed back, and DBNull gives null. Example: a Blokada bit of 1 prints as "True", which
        /// Boolean.Parse turns into true. The outer catch can only fire if creating the object
        /// itself fails.
        /// </summary>
        public static EMKaMa DataRow2EMKaMa(DataRow dr)
        {
            try
            {
                EMKaMa id = new EMKaMa();
                try { id.okresO = dr.IsNull("OkresO") ? null : (Int32?)Int32.Parse(dr["OkresO"].ToString()); }
                catch { }
                try { id.syMag = (dr.IsNull("SyMag") ? null : dr["SyMag"].ToString()); }
                catch { }
                try { id.syMat = (dr.IsNull("SyMat") ? null : dr["SyMat"].ToString()); }
                catch { }
                try { id.wyrCen = dr.IsNull("WyrCen") ? null : (Int32?)Int32.Parse(dr["WyrCen"].ToString()); }
                catch { }
                try { id.cenaEw = dr.IsNull("CenaEw") ? null : (Decimal?)Decimal.Parse(dr["CenaEw"].ToString()); }
                catch { }
                try { id.iBORR = dr.IsNull("IBORR") ? null : (Decimal?)Decimal.Parse(dr["IBORR"].ToString()); }
                catch { }
                try { id.wBORR = dr.IsNull("WBORR") ? null : (Decimal?)Decimal.Parse(dr["WBORR"].ToString()); }
                catch { }
                try { id.iBORRKor = dr.IsNull("IBORRKor") ? null : (Decimal?)Decimal.Parse(dr["IBORRKor"].ToString()); }
                catch { }
                try { id.wBORRKor = dr.IsNull("WBORRKor") ? null : (Decimal?)Decimal.Parse(dr["WBORRKor"].ToString()); }
                catch { }
                try { id.iloRezerw = dr.IsNull("IloRezerw") ? null : (Decimal?)Decimal.Parse(dr["IloRezerw"].ToString()); }
                catch { }
                try { id.blokada = dr.IsNull("Blokada") ? null : (Boolean?)Boolean.Parse(dr["Blokada"].ToString()); }
                catch { }
                try { id.opis255 = (dr.IsNull("Opis255") ? null : dr["Opis255"].ToString()); }
                catch { }
                try { id.operOtw = (dr.IsNull("OperOtw") ? null : dr["OperOtw"].ToString()); }
                catch { }
                try { id.dataOtw = dr.IsNull("DataOtw") ? null : (DateTime?)DateTime.Parse(dr["DataOtw"].ToString()); }
                catch { }
                try { id.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString()); }
                catch { }
                try { id.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return id;
            }
            catch { return null;}
        }

        /// <summary>
        /// Linear scan comparing the string forms of the four key parts. It returns the row index,
        /// or -1 when x is null or no row matches. A null nullable prints as "" and so does DBNull,
        /// so a null okresO or wyrCen matches a DBNull cell; a null syMag or syMat compares as "" too.
        /// </summary>
        public static int SzukajPozWDT(EMKaMa x, DataTable dt)
        {
            if (x != null)
            {
                int poz = 0;
                while (poz < dt.Rows.Count && (dt.Rows[poz]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[poz]["SyMag"].ToString() != (x.syMag ?? "") || dt.Rows[poz]["SyMat"].ToString() != (x.syMat ?? "") || dt.Rows[poz]["WyrCen"].ToString() != x.wyrCen.ToString())) poz++;
                if (poz != dt.Rows.Count) return(poz);
                else return(-1);
            }
            else return(-1);
        }

        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted by
        /// DataRow2EMKaMa. It returns null when no row matches, and also when the column name does
        /// not exist, because that exception is caught. A DBNull cell prints as "", so a
        /// wartKolumny of "" matches it.
        /// </summary>
        public static EMKaMa SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz = 0;
                while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)poz++;
                if (poz == dt.Rows.Count) return null;
                return DataRow2EMKaMa(dt.Rows[poz]);
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns null for every key without reading any field.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // Returns false for every key.
            return false;
        }

        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        public string I_DajKlucz()
        {
            // Returns an empty string whatever the object's key fields hold.
            return "";
        }

        public bool DopiszDataOtw()
        {
            // Works like Dopisz, but DataOtw and DataCzas both come from GetDate(), and OperOtw
            // and Oper both from upr.Login. Only fourteen parameters (@0 to @13) are bound, and
            // the object's operOtw, dataOtw, oper and dataCzas are ignored.
            baza.PolBezW("insert into EMKaMa(OkresO, SyMag, SyMat, WyrCen, CenaEw, IBORR, WBORR, IBORRKor, WBORRKor, IloRezerw, Blokada, Opis255, OperOtw, DataOtw, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate(), @13, GetDate())", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, syMag == null ? (object)DBNull.Value : syMag, DbType.AnsiString, syMag == null ? 1 : syMag.Length, syMat == null ? (object)DBNull.Value : syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen == null ? (object)DBNull.Value : wyrCen, DbType.Int16, wyrCen == null ? 1 : 2, new Paczka(cenaEw == null ? (object)DBNull.Value : cenaEw, 10, 5), DbType.Decimal, 5, new Paczka(iBORR == null ? (object)DBNull.Value : iBORR, 10, 3), DbType.Decimal, 5, new Paczka(wBORR == null ? (object)DBNull.Value : wBORR, 10, 2), DbType.Decimal, 5, new Paczka(iBORRKor == null ? (object)DBNull.Value : iBORRKor, 10, 3), DbType.Decimal, 5, new Paczka(wBORRKor == null ? (object)DBNull.Value : wBORRKor, 10, 2), DbType.Decimal, 5, new Paczka(iloRezerw == null ? (object)DBNull.Value : iloRezerw, 10, 3), DbType.Decimal, 5, blokada == null ? (object)DBNull.Value : blokada, DbType.Boolean, blokada == null ? 1 : 1, opis255 == null ? (object)DBNull.Value : opis255, DbType.AnsiString, opis255 == null ? 1 : opis255.Length, upr.Login, DbType.AnsiString, upr.Login.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public static DataSet DajWszystkoOkresOMod(DataSet ds, int okresO)
        {

            // The inner JOIN to EMKAIM on okresO and syMat drops any EMKaMa row with no matching
            // item. The left join to ISKAIM keeps rows and gives a null syCN when nothing matches.
            // The four dbo functions are evaluated per row with that row's key. pkwiuOpis splits
            // the code into dotted pairs, so "1234567890" becomes "12.34.56.78.90", and an empty
            // code stays empty.
            baza.PolDajDS_DA(@"SELECT KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, KM.cenaEw, KM.iBORR, KM.wBORR, KM.iBORRKor, KM.wBORRKor, KM.iloRezerw, KM.blokada, KM.opis255, KM.operOtw, KM.dataOtw, KM.oper, KM.dataCzas, KI.NaMat, KI.SyJeMi, dbo.EMStanIloAkt(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen) as stanIloAkt, dbo.EMStanWartAkt(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen) as stanWartAkt, dbo.EMCenaEwAS(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen) as cenaEwAs, dbo.EMStanIloDyspAkt(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen) as stanIloDyspAkt, KI.jeMiW, KI.syRoAs, KI.syGrAsort, KI.syTypAs, KI.procVAT, CASE WHEN KI.pkwiu = '' THEN '' ELSE LEFT(KI.pkwiu, 2) + '.' + LEFT(RIGHT(KI.pkwiu, 8), 2) + '.' + LEFT(RIGHT(KI.pkwiu, 6), 2) + '.' + LEFT(RIGHT(KI.pkwiu, 4), 2) + '.' + RIGHT(KI.pkwiu, 2) END as pkwiuOpis, ISK.syCN, KI.OpisAs, KI.oper AS operKaim, KI.dataCzas AS dataCzasKaim 
FROM EMKaMa KM JOIN EMKAIM KI ON KM.okresO = KI.okresO AND KM.syMat = KI.syMat
    LEFT OUTER JOIN ISKAIM ISK ON KI.okresO = ISK.okresO AND KI.syMat = ISK.syMat
WHERE KM.okresO = @0"
  , "EMKaMa", ds, okresO, DbType.Int16, 2);

            // Uses the same key as DajWszystko. The extra joined and computed columns stay in the
            // table but are not part of the key.
            ds.Tables["EMKaMa"].PrimaryKey = new DataColumn[]
                {ds.Tables["EMKaMa"].Columns["OkresO"], 
                ds.Tables["EMKaMa"].Columns["SyMag"], 
                ds.Tables["EMKaMa"].Columns["SyMat"], 
                ds.Tables["EMKaMa"].Columns["WyrCen"]
                };
            return ds;
        }

        /// <summary>
        /// Unlike DajObiekt, this method does not null-check the strings. syMag.Length and
        /// syMat.Length are read while the parameters are built, so a null throws before any query
        /// runs.
        /// </summary>
        public static DataSet DajDaneMetryczka(DataSet ds, int okresO, string syMag, string syMat, int wyrCen)
        {

            // Every join is left outer, so the EMKaMa row returns even when related rows are
            // missing, with their columns null. Each price column divides a value by its quantity
            // only when the quantity is nonzero, else 0: WBORR 150 with IBORR 10 gives CenaWBORR
            // 15. The EMPrzychod and EMRozchod functions get the months and years of XOkresy's
            // DataOd and DataDo. The BoBoKor sums add IBORR, IBORRKor and a function result, so
            // one NULL makes a sum NULL. MetodaWycenyWyrCen is 'Nie wystepuje' unless metodaWyceny
            // is '1' or '3'; a NULL method gives ''.
            baza.PolDajDS_DA(@"SELECT KM.okresO, 
                                      KM.syMag, 
                                      KM.syMat, 
                                      KM.wyrCen, 
                                      MG.naMag, 
                                      KI.naMat, 
                                      KM.cenaEW AS CenaEw,
                                      CASE WHEN MG.metodaWyceny <> '1' AND MG.metodaWyceny <> '3' THEN 'Nie wystepuje' ELSE '' END AS MetodaWycenyWyrCen,
                                      CASE WHEN MG.metodaWyceny = '2' OR MG.metodaWyceny = '4' OR MG.metodaWyceny = '5' THEN 'Średnia z aktualnego stanu' ELSE '' END AS MetodaWycenyCenaEw,
                                      PRA.SyParRoAs,
                                      PRA.NaParRoAs,
                                      RA.SyRoAs,
                                      RA.NaRoAs,
                                      GA.SyGrAsort,
                                      GA.NaGrAsort,
                                      TA.SyTypAs,
                                      TA.NaTypAs,
                                      KI.SyJeMi,
                                      JM.NaJeMi,
                                      KI.JeMi2,
                                      JM2.NaJeMi AS NaJeMi2,
                                      KI.Przel2,
                                      KI.JeMi3,
                                      JM3.NaJeMi as NaJeMi3,
                                      KI.Przel3,
                                      ISK.SyCn,
                                      ISCN.NaSkroc AS NaSkrocCN,
                                      ISCN.SyJeMi AS SyJeMiCN,
                                      JM4.NaJeMi AS NaJeMiCN,
                                      KM.IBORR,
                                      KM.IBORRKor,
                                      KM.WBORR,
                                      KM.WBORRKor,
                                      CASE WHEN KM.IBORR <> 0 THEN KM.WBORR / KM.IBORR ELSE 0 END AS CenaWBORR,
                                      CASE WHEN KM.IBORRKor <> 0 THEN KM.WBORRKor / KM.IBORRKor ELSE 0 END AS CenaWBORRKor,
                                      dbo.EMPrzychodIloscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) AS EMPrzychodIloscOgolem,
                                      dbo.EMPrzychodWartoscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) AS EMPrzychodWartoscOgolem,
                                      CASE WHEN dbo.EMPrzychodIloscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) <> 0 THEN dbo.EMPrzychodWartoscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) / dbo.EMPrzychodIloscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) ELSE 0 END AS PrzychodOgolemCena,
                                      KM.IBORR + KM.IBORRKor + dbo.EMPrzychodIloscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) AS BoBoKorPrzychIlosc,
                                      KM.WBORR + KM.WBORRKor + dbo.EMPrzychodWartoscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) AS BoBoKorPrzychWartosc,
                                      CASE WHEN (KM.IBORR + KM.IBORRKor + dbo.EMPrzychodIloscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo))) <> 0 THEN (KM.WBORR + KM.WBORRKor + dbo.EMPrzychodWartoscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo))) / (KM.IBORR + KM.IBORRKor + dbo.EMPrzychodIloscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo))) ELSE 0 END AS BoBoKorCena,
                                      dbo.EMRozchodIloscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) AS EMRozchodIloscOgolem,
                                      dbo.EMRozchodWartoscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) AS EMRozchodWartoscOgolem,
                                      CASE WHEN dbo.EMRozchodIloscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) <> 0 THEN dbo.EMRozchodWartoscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) / dbo.EMRozchodIloscOgolem(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen, MONTH(XO.DataOd), YEAR(XO.DataOd), MONTH(XO.DataDo), YEAR(XO.DataDo)) ELSE 0 END AS RozchodOgolemCena,
                                      dbo.EMStanIloAkt(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen) as EMStanIloAkt,
                                      dbo.EMStanWartAkt(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen) as EMStanWartAkt,
                                      CASE WHEN dbo.EMStanIloAkt(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen) <> 0 THEN dbo.EMStanWartAkt(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen) / dbo.EMStanIloAkt(KM.okresO, KM.syMag, KM.syMat, KM.wyrCen) ELSE 0 END AS CenaAkt,
                                      KM.IloRezerw,
                                      KI.JeMiW,
                                      KI.PozVAT,
                                      KI.ProcVAT,
                                      KI.ProcAkcyzy,
                                      CASE WHEN KI.pkwiu = '' THEN '' ELSE LEFT(KI.pkwiu, 2) + '.' + LEFT(RIGHT(KI.pkwiu, 8), 2) + '.' + LEFT(RIGHT(KI.pkwiu, 6), 2) + '.' + LEFT(RIGHT(KI.pkwiu, 4), 2) + '.' + RIGHT(KI.pkwiu, 2) END as PKWiU,
                                      KI.NrKatal,
                                      KI.Norma,
                                      KI.Gatunek,
                                      KI.Aktywny AS AktywnaKaim,
                                      KI.Status AS StatusKaim,
                                      KI.OpisAs AS OpisKaim,
                                      KM.Opis255 AS OpisKama,
                                      ISK.OpisIS,
                                      KI.DataCzasOtw AS DataOtwKaim,
                                      KI.OperOtw AS OperOtwKaim,
                                      KM.DataOtw AS DataOtwKama,
                                      KM.OperOtw AS OperOtwKama,
                                      KM.DataCzas,
                                      KM.Oper
                                FROM EMKaMa KM LEFT OUTER JOIN EMKAIM KI ON KM.okresO = KI.okresO AND KM.syMat = KI.syMat
                                    LEFT OUTER JOIN ISKAIM ISK ON KI.okresO = ISK.okresO AND KI.syMat = ISK.syMat
                                    LEFT OUTER JOIN ISCN ISCN ON ISCN.SyCn = ISK.SyCn
                                    LEFT OUTER JOIN EMMagazyny MG ON MG.SyMag = KM.SyMag AND MG.OkresO = KM.OkresO
                                    LEFT OUTER JOIN EMRoAsort RA ON RA.SyRoAs = KI.SyRoAs AND RA.OkresO = KI.OkresO
                                    LEFT OUTER JOIN EMParRoAsort PRA ON PRA.SyParRoAs = RA.SyParRoAs AND PRA.OkresO = RA.OkresO
                                    LEFT OUTER JOIN EMGrAsort GA ON GA.SyGrAsort = KI.SyGrAsort AND GA.OkresO = KI.OkresO
                                    LEFT OUTER JOIN EMTypyAsort TA ON TA.SyTypAs = KI.SyTypAs AND TA.OkresO = KI.OkresO
                                    LEFT OUTER JOIN XJeMiary JM ON JM.SyJeMi = KI.SyJeMi
                                    LEFT OUTER JOIN XJeMiary JM2 ON JM2.SyJeMi = KI.JeMi2
                                    LEFT OUTER JOIN XJeMiary JM3 ON JM3.SyJeMi = KI.JeMi3
                                    LEFT OUTER JOIN XJeMiary JM4 ON JM4.SyJeMi = ISCN.SyJeMi
                                    LEFT OUTER JOIN XOkresy XO ON XO.okresO = KM.okresO
                                WHERE KM.okresO = @0 AND KM.syMag = @1 AND KM.syMat = @2 AND KM.wyrCen = @3"
  , "EMKaMa", ds, okresO, DbType.Int16, 2, syMag, DbType.AnsiString, syMag.Length, syMat, DbType.AnsiString, syMat.Length, wyrCen, DbType.Int16, 2);

            // Uses the same key as DajWszystko. The WHERE names one full key, so the table holds
            // at most one row unless the joins multiply it, in which case setting the key throws.
            ds.Tables["EMKaMa"].PrimaryKey = new DataColumn[]
                {ds.Tables["EMKaMa"].Columns["OkresO"], 
                ds.Tables["EMKaMa"].Columns["SyMag"], 
                ds.Tables["EMKaMa"].Columns["SyMat"], 
                ds.Tables["EMKaMa"].Columns["WyrCen"]
                };
            return ds;
        }

        public static bool CzySymbolAsortymentuWystepuje(int okresO, string syMat)
        {
            // Counts the rows for this material in the given period across every syMag and wyrCen.
            // A null syMat binds DBNull, which matches no row, so the result is false.
            int ile = baza.PolDajInt("select count(*) from EMKaMa where OkresO=@0 AND SyMat=@1", okresO, DbType.Int16, 2, syMat == null ? (object)DBNull.Value : syMat, DbType.AnsiString, syMat == null ? 1 : syMat.Length);
            return (ile > 0);
        }

        public static int PodpowiedzWyrCen(string syMag, string syMat, int okresO)
        {
            // Proposes the next wyrCen as the highest existing value plus one, or 1 when this
            // warehouse and material have none in the period; existing values 1, 2 and 5 give 6.
            // Nothing is written, and the strings are not null-checked, so a null syMag or syMat
            // throws on Length.
            return baza.PolDajInt("select isnull(max(wyrCen), 0) + 1 from EMKaMa where syMag=@0 and syMat=@1 and okresO=@2", syMag, DbType.AnsiString, syMag.Length, syMat, DbType.AnsiString, syMat.Length, okresO, DbType.Int16, 2);
        }
    }
}
