/*
 * Maps rows of the XSZlec table to objects with public fields and back, through a static database
 * access object and permission object that SetBaza and SetUprawnienia must set before any query or
 * write runs. Reads fill a DataSet table keyed on OkresO plus SyZlec, or load one row that
 * DataRow2XSZlec converts into an instance. Writes bind each field as a value, DbType and size
 * triple, with DBNull and size 1 for a null. Dopisz and DopiszDataOtw insert. Modyfikuj updates by
 * key and may refresh names elsewhere. Usun runs Modyfikuj and then deletes inside one
 * transaction. The interface members resolve keys written either as "period\nsymbol" or as a bare
 * symbol in the current company period.
 */
using System;
using System.Text;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Data;

namespace Infra.GarmeTor
{
    [Formy.InitDb]
    [Formy.InitUpr]
    public class XSZlec : Standardy.IKlasaDziedzinowa, Standardy.INazwaSkr, Standardy.INazwaPelna
    {


        /// <summary>
        /// First half of the composite key; bound as DbType.Int16 with size 2 in every statement.
        /// </summary>
        public Nullable<int> okresO;
        /// <summary>
        /// Second half of the composite key; Modyfikuj writes it back unchanged, because the same
        /// value is used in the WHERE clause.
        /// </summary>
        public string syZlec;
        public string sySlow;
        public string syZak;
        public string naZlec;
        public string syGrZlec;
        public string syStan;
        public Nullable<DateTime> dzOtw;
        public Nullable<DateTime> dzZam;
        public Nullable<DateTime> dzTerminWyk;
        /// <summary>
        /// In DajWszystkoOkresOMod, 0 takes the ordering party from XStanKosz; any other value,
        /// including NULL, takes it from XSlKth.
        /// </summary>
        public Nullable<Boolean> dawca;
        public string sySlowKth;
        public string syKth;
        public string opis;
        public string status;
        /// <summary>
        /// Insert and update statements do not bind oper; they take upr.Login for Oper, and the
        /// database's GetDate() for DataCzas.
        /// </summary>
        public string operOtw;
        public Nullable<DateTime> dataOtw;
        public string oper;
        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// Shared by every instance and static method; it stays null until SetBaza is called.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies Login for the Oper and OperOtw columns; Modyfikuj also closes its own
        /// transaction through upr.DajDostepBd().
        /// </summary>
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// Copies all nineteen values as given, with no checks; the key pair can be null and is
        /// then sent as DBNull.
        /// </summary>
        public XSZlec(
            Nullable<int> okresO, string syZlec, string sySlow, string syZak, string naZlec, string syGrZlec, string syStan, Nullable<DateTime> dzOtw, Nullable<DateTime> dzZam, Nullable<DateTime> dzTerminWyk, Nullable<Boolean> dawca, string sySlowKth, string syKth, string opis, string status, string operOtw, Nullable<DateTime> dataOtw, string oper, Nullable<DateTime> dataCzas)
        {
            this.okresO = okresO;
            this.syZlec = syZlec;
            this.sySlow = sySlow;
            this.syZak = syZak;
            this.naZlec = naZlec;
            this.syGrZlec = syGrZlec;
            this.syStan = syStan;
            this.dzOtw = dzOtw;
            this.dzZam = dzZam;
            this.dzTerminWyk = dzTerminWyk;
            this.dawca = dawca;
            this.sySlowKth = sySlowKth;
            this.syKth = syKth;
            this.opis = opis;
            this.status = status;
            this.operOtw = operOtw;
            this.dataOtw = dataOtw;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }


        /// <summary>
        /// Leaves every field null; DataRow2XSZlec starts from this and fills the columns it can
        /// read.
        /// </summary>
        public XSZlec()
        {
        }


        /// <summary>
        /// Loads rows from every period, with no filter, into the table named "XSZlec" of the given
        /// DataSet, and returns that same DataSet.
        /// </summary>
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, syZlec, sySlow, syZak, naZlec, syGrZlec, syStan, dzOtw, dzZam, dzTerminWyk, dawca, sySlowKth, syKth, opis, status, operOtw, dataOtw, oper, dataCzas from XSZlec", "XSZlec", ds);
            // The primary key allows Rows.Find on the pair. The query returns "okresO" and
            // "syZlec" in lower case, and the column indexer falls back to a case-insensitive
            // match, so "OkresO" and "SyZlec" still resolve.
            ds.Tables["XSZlec"].PrimaryKey = new DataColumn[] { ds.Tables["XSZlec"].Columns["OkresO"], ds.Tables["XSZlec"].Columns["SyZlec"] };
            return ds;
        }


        public static XSZlec DajObiekt(Nullable<int> okresO, string syZlec)
        {
            // Returns null when no row matches. When rows do match, only the first returned row is
            // converted.
            DataTable dt = baza.PolDajDT_DA("select okresO, syZlec, sySlow, syZak, naZlec, syGrZlec, syStan, dzOtw, dzZam, dzTerminWyk, dawca, sySlowKth, syKth, opis, status, operOtw, dataOtw, oper, dataCzas from XSZlec where OkresO=@0 AND SyZlec=@1", okresO.HasValue ? (Object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, syZlec == null ? DBNull.Value : (Object)syZlec, DbType.AnsiString, syZlec == null ? 1 : syZlec.Length);
            XSZlec x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2XSZlec(dt.Rows[0]);
            return x;
        }


        public static bool CzyIstnieje(Nullable<int> okresO, string syZlec)
        {
            // True when at least one row matches the pair; a null part is bound as DBNull.
            return baza.PolDajInt("select count(*) from XSZlec where OkresO=@0 AND SyZlec=@1", okresO.HasValue ? (Object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, syZlec == null ? DBNull.Value : (Object)syZlec, DbType.AnsiString, syZlec == null ? 1 : syZlec.Length) > 0 ? true : false;
        }


        public bool Dopisz()
        {
            // Binds eighteen parameters: @17 is upr.Login for Oper, and DataCzas comes from
            // GetDate(). The true result does not confirm that a row was written.
            baza.PolBezW("insert into XSZlec(OkresO, SyZlec, SySlow, SyZak, NaZlec, SyGrZlec, SyStan, DzOtw, DzZam, DzTerminWyk, Dawca, SySlowKth, SyKth, Opis, Status, OperOtw, DataOtw, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, GetDate())", okresO.HasValue ? (Object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, syZlec == null ? DBNull.Value : (Object)syZlec, DbType.AnsiString, syZlec == null ? 1 : syZlec.Length, sySlow == null ? DBNull.Value : (Object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syZak == null ? DBNull.Value : (Object)syZak, DbType.AnsiString, syZak == null ? 1 : syZak.Length, naZlec == null ? DBNull.Value : (Object)naZlec, DbType.AnsiString, naZlec == null ? 1 : naZlec.Length, syGrZlec == null ? DBNull.Value : (Object)syGrZlec, DbType.AnsiString, syGrZlec == null ? 1 : syGrZlec.Length, syStan == null ? DBNull.Value : (Object)syStan, DbType.AnsiString, syStan == null ? 1 : syStan.Length, dzOtw.HasValue ? (Object)dzOtw : DBNull.Value, DbType.DateTime, dzOtw.HasValue ? 4 : 1, dzZam.HasValue ? (Object)dzZam : DBNull.Value, DbType.DateTime, dzZam.HasValue ? 4 : 1, dzTerminWyk.HasValue ? (Object)dzTerminWyk : DBNull.Value, DbType.DateTime, dzTerminWyk.HasValue ? 4 : 1, dawca.HasValue ? (Object)dawca : DBNull.Value, DbType.Boolean, dawca.HasValue ? 1 : 1, sySlowKth == null ? DBNull.Value : (Object)sySlowKth, DbType.AnsiString, sySlowKth == null ? 1 : sySlowKth.Length, syKth == null ? DBNull.Value : (Object)syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length, opis == null ? DBNull.Value : (Object)opis, DbType.AnsiString, opis == null ? 1 : opis.Length, status == null ? DBNull.Value : (Object)status, DbType.AnsiString, status == null ? 1 : status.Length, operOtw == null ? DBNull.Value : (Object)operOtw, DbType.AnsiString, operOtw == null ? 1 : operOtw.Length, dataOtw.HasValue ? (Object)dataOtw : DBNull.Value, DbType.DateTime, dataOtw.HasValue ? 4 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }


        public bool Usun()
        {
            // The connection is opened here, before the transaction, so the update and the delete
            // below share it.
            baza.OtworzPolaczenie();
            // Only when this call reports that it opened the transaction does this method commit
            // or roll back; otherwise the outer owner of the transaction decides.
            bool otwartaTrans = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Writes the current field values, with the operator and the database time, to the
                // row just before it is deleted. It can also refresh names through XTPKOpis.
                Modyfikuj();
                // The delete matches the same key pair that the update has just written.
                baza.PolBezW("delete from XSZlec where OkresO=@0 and SyZlec=@1 ", okresO.HasValue ? (Object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, syZlec == null ? DBNull.Value : (Object)syZlec, DbType.AnsiString, syZlec == null ? 1 : syZlec.Length);
                if (otwartaTrans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // A failed update or delete rolls back both steps, but only if this call started
                // the transaction; the exception is then raised again.
                if (otwartaTrans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Each column is read in its own try block. A missing column or a value that cannot be
        /// parsed leaves only that field null, and the other fields still load.
        /// </summary>
        public static XSZlec DataRow2XSZlec(DataRow dr)
        {
            try
            {
                XSZlec x = new XSZlec();
                try
                {
                    // The value goes through ToString and int.Parse; for example, a cell holding 5
                    // becomes "5" and then 5.
                    x.okresO = (Nullable<int>)(dr.IsNull("OkresO") ? (Nullable<int>)null : (Nullable<int>)int.Parse(dr["OkresO"].ToString()));
                }
                catch { }
                try
                {
                    x.syZlec = dr.IsNull("SyZlec") ? null : (string)dr["SyZlec"].ToString();
                }
                catch { }
                try
                {
                    x.sySlow = dr.IsNull("SySlow") ? null : (string)dr["SySlow"].ToString();
                }
                catch { }
                try
                {
                    x.syZak = dr.IsNull("SyZak") ? null : (string)dr["SyZak"].ToString();
                }
                catch { }
                try
                {
                    x.naZlec = dr.IsNull("NaZlec") ? null : (string)dr["NaZlec"].ToString();
                }
                catch { }
                try
                {
                    x.syGrZlec = dr.IsNull("SyGrZlec") ? null : (string)dr["SyGrZlec"].ToString();
                }
                catch { }
                try
                {
                    x.syStan = dr.IsNull("SyStan") ? null : (string)dr["SyStan"].ToString();
                }
                catch { }
                try
                {
                    // Dates go through ToString and DateTime.Parse in the current culture, which
                    // drops the milliseconds that the default format does not print.
                    x.dzOtw = (Nullable<DateTime>)(dr.IsNull("DzOtw") ? (Nullable<DateTime>)null : (Nullable<DateTime>)DateTime.Parse(dr["DzOtw"].ToString()));
                }
                catch { }
                try
                {
                    x.dzZam = (Nullable<DateTime>)(dr.IsNull("DzZam") ? (Nullable<DateTime>)null : (Nullable<DateTime>)DateTime.Parse(dr["DzZam"].ToString()));
                }
                catch { }
                try
                {
                    x.dzTerminWyk = (Nullable<DateTime>)(dr.IsNull("DzTerminWyk") ? (Nullable<DateTime>)null : (Nullable<DateTime>)DateTime.Parse(dr["DzTerminWyk"].ToString()));
                }
                catch { }
                try
                {
                    // A bit cell prints as "True" or "False", which Boolean.Parse reads back into
                    // true or false.
                    x.dawca = (Nullable<Boolean>)(dr.IsNull("Dawca") ? (Nullable<Boolean>)null : (Nullable<Boolean>)Boolean.Parse(dr["Dawca"].ToString()));
                }
                catch { }
                try
                {
                    x.sySlowKth = dr.IsNull("SySlowKth") ? null : (string)dr["SySlowKth"].ToString();
                }
                catch { }
                try
                {
                    x.syKth = dr.IsNull("SyKth") ? null : (string)dr["SyKth"].ToString();
                }
                catch { }
                try
                {
                    x.opis = dr.IsNull("Opis") ? null : (string)dr["Opis"].ToString();
                }
                catch { }
                try
                {
                    x.status = dr.IsNull("Status") ? null : (string)dr["Status"].ToString();
                }
                catch { }
                try
                {
                    x.operOtw = dr.IsNull("OperOtw") ? null : (string)dr["OperOtw"].ToString();
                }
                catch { }
                try
                {
                    x.dataOtw = (Nullable<DateTime>)(dr.IsNull("DataOtw") ? (Nullable<DateTime>)null : (Nullable<DateTime>)DateTime.Parse(dr["DataOtw"].ToString()));
                }
                catch { }
                try
                {
                    x.oper = dr.IsNull("Oper") ? null : (string)dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    x.dataCzas = (Nullable<DateTime>)(dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : (Nullable<DateTime>)DateTime.Parse(dr["DataCzas"].ToString()));
                }
                catch { }
                // The outer catch only covers failures outside the per-column blocks, and returns
                // null.
                return x;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// A linear scan for the row index whose key pair equals that of x; returns -1 when x is
        /// null or no row matches.
        /// </summary>
        public static int SzukajPozWDT(XSZlec x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Both sides are compared as strings. For example, okresO 5 matches a cell
                // printing "5", and a null okresO prints "" just like a DBNull cell.
                while (i < dt.Rows.Count &&
                       (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() ||
                        dt.Rows[i]["SyZlec"].ToString() != x.syZlec.ToString())) i++;
                if (i != dt.Rows.Count)
                    return i;
                return -1;
            }
            else
                return -1;
        }


        /// <summary>
        /// Returns the first row whose named column, as a string, equals wartKolumny. A DBNull cell
        /// prints as "", so an empty value matches null cells. An unknown column name throws, and
        /// the catch turns that into null.
        /// </summary>
        public static XSZlec SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                return DataRow2XSZlec(dt.Rows[i]);
            }
            catch { return null; }
        }


        #region IKlasaDziedzinowa Members

        /// <summary>
        /// For a key such as "5\nZ01" this returns 5; a first part that is not a number throws
        /// FormatException.
        /// </summary>
        private int DajOkresklucza(string klucz)
        {
            return int.Parse(klucz.Split('\n')[0]);
        }


        /// <summary>
        /// For "5\nZ01" this returns "Z01"; anything after a second newline is ignored.
        /// </summary>
        private string DajKluczklucza(string klucz)
        {
            return klucz.Split('\n')[1];
        }


        /// <summary>
        /// A key with a newline carries its own period; a bare symbol is looked up in the period
        /// held by CntrlXOkresy.okresFirmy. The result is null when nothing matches.
        /// </summary>
        public Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            if (klucz.Contains("\n"))
                return XSZlec.DajObiekt(DajOkresklucza(klucz), DajKluczklucza(klucz));
            return XSZlec.DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
        }


        /// <summary>
        /// Uses the same two key forms as I_PobierzObiekt, but only counts rows instead of loading
        /// one.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            if (klucz.Contains("\n"))
                return XSZlec.CzyIstnieje(DajOkresklucza(klucz), DajKluczklucza(klucz));
            return XSZlec.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, klucz);
        }


        /// <summary>
        /// DajObiekt returns null when no row matches, and the description is then null as well.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            XSZlec x;
            if (klucz.Contains("\n"))
                x = XSZlec.DajObiekt(DajOkresklucza(klucz), DajKluczklucza(klucz));
            else
                x = XSZlec.DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
            // The description is naZlec, the same value that DajNazweSkr and DajNazwePelna return.
            return x == null ? null : x.naZlec;
        }


        /// <summary>
        /// Returns only the symbol, without the period, so the other interface members resolve it
        /// against the current company period.
        /// </summary>
        public string I_DajKlucz()
        {
            return this.syZlec;
        }


        #endregion


        public bool Modyfikuj()
        {
            // Only a transaction opened here is committed or rolled back here. When baza is
            // already open, for example inside Usun, the outer caller keeps control.
            bool otwartaTrans = false;
            try
            {
                if (!baza.CzyOtwarta())
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    otwartaTrans = true;
                }
                // Sets all columns, including OkresO and SyZlec, from the fields, and matches on
                // the same pair in @18 and @19, so this update cannot move a row to a new key.
                // Oper gets upr.Login and DataCzas gets GetDate().
                baza.PolBezW("update XSZlec set OkresO=@0, SyZlec=@1, SySlow=@2, SyZak=@3, NaZlec=@4, SyGrZlec=@5, SyStan=@6, DzOtw=@7, DzZam=@8, DzTerminWyk=@9, Dawca=@10, SySlowKth=@11, SyKth=@12, Opis=@13, Status=@14, OperOtw=@15, DataOtw=@16, Oper=@17, DataCzas=GetDate() where OkresO=@18 and SyZlec=@19", okresO.HasValue ? (Object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, syZlec == null ? DBNull.Value : (Object)syZlec, DbType.AnsiString, syZlec == null ? 1 : syZlec.Length, sySlow == null ? DBNull.Value : (Object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syZak == null ? DBNull.Value : (Object)syZak, DbType.AnsiString, syZak == null ? 1 : syZak.Length, naZlec == null ? DBNull.Value : (Object)naZlec, DbType.AnsiString, naZlec == null ? 1 : naZlec.Length, syGrZlec == null ? DBNull.Value : (Object)syGrZlec, DbType.AnsiString, syGrZlec == null ? 1 : syGrZlec.Length, syStan == null ? DBNull.Value : (Object)syStan, DbType.AnsiString, syStan == null ? 1 : syStan.Length, dzOtw.HasValue ? (Object)dzOtw : DBNull.Value, DbType.DateTime, dzOtw.HasValue ? 4 : 1, dzZam.HasValue ? (Object)dzZam : DBNull.Value, DbType.DateTime, dzZam.HasValue ? 4 : 1, dzTerminWyk.HasValue ? (Object)dzTerminWyk : DBNull.Value, DbType.DateTime, dzTerminWyk.HasValue ? 4 : 1, dawca.HasValue ? (Object)dawca : DBNull.Value, DbType.Boolean, dawca.HasValue ? 1 : 1, sySlowKth == null ? DBNull.Value : (Object)sySlowKth, DbType.AnsiString, sySlowKth == null ? 1 : sySlowKth.Length, syKth == null ? DBNull.Value : (Object)syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length, opis == null ? DBNull.Value : (Object)opis, DbType.AnsiString, opis == null ? 1 : opis.Length, status == null ? DBNull.Value : (Object)status, DbType.AnsiString, status == null ? 1 : status.Length, operOtw == null ? DBNull.Value : (Object)operOtw, DbType.AnsiString, operOtw == null ? 1 : operOtw.Length, dataOtw.HasValue ? (Object)dataOtw : DBNull.Value, DbType.DateTime, dataOtw.HasValue ? 4 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, okresO.HasValue ? (Object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, syZlec == null ? DBNull.Value : (Object)syZlec, DbType.AnsiString, syZlec == null ? 1 : syZlec.Length);

                Refleksja.CntrlRefleksja cr = new Refleksja.CntrlRefleksja(upr);
                // Reads the parameter "05AktTPK" of Infra.NFK.FKParGlob from NFK.dll for the
                // current company period, not for this row's okresO.
                Standardy.IParametr par = cr.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", CntrlXOkresy.okresFirmy.okresO);
                // The comparison is exact and case-sensitive against "True", so a value of "true"
                // or "1" skips the name refresh.
                if (par != null && par.DajWartosc() == bool.TrueString)
                {
                    // Passes naZlec as both the short name and the full name, because DajNazweSkr
                    // and DajNazwePelna return the same field.
                    XTPKOpis.AktualizujNazweAnalityki(CntrlXOkresy.okresFirmy.okresO, sySlow, syZlec, DajNazweSkr(), DajNazwePelna());

                }
                // Commits through the access object that upr returns, only when this call opened
                // the transaction.
                if (otwartaTrans)
                {
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                return true;
            }
            catch (Exception ex)
            {
                // On any failure, including one in the parameter lookup or the name refresh, a
                // transaction opened here is rolled back before the exception is raised again.
                if (otwartaTrans)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                throw ex;
            }
        }


        #region Metody opisane ze zleceniem w id id.677

        /// <summary>
        /// Tworzy nowy wiersz w tabeli XSZlec i w kolumnie DataOtw wstawia getdate()
        /// </summary>
        public bool DopiszDataOtw()
        {
            // Unlike Dopisz, the fields operOtw and dataOtw are not bound: @15 (OperOtw) and @16
            // (Oper) both take upr.Login, so the opening operator and the last operator start out
            // equal.
            baza.PolBezW("insert into XSZlec(OkresO, SyZlec, SySlow, SyZak, NaZlec, SyGrZlec, SyStan, DzOtw, DzZam, DzTerminWyk, Dawca, SySlowKth, SyKth, Opis, Status, OperOtw, DataOtw, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate(), @16, GetDate())", 
                okresO.HasValue ? (Object)okresO : DBNull.Value, 
                DbType.Int16, okresO.HasValue ? 2 : 1, 
                syZlec == null ? DBNull.Value : (Object)syZlec, 
                DbType.AnsiString, syZlec == null ? 1 : syZlec.Length, 
                sySlow == null ? DBNull.Value : (Object)sySlow, 
                DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, 
                syZak == null ? DBNull.Value : (Object)syZak, 
                DbType.AnsiString, syZak == null ? 1 : syZak.Length, 
                naZlec == null ? DBNull.Value : (Object)naZlec, 
                DbType.AnsiString, naZlec == null ? 1 : naZlec.Length, 
                syGrZlec == null ? DBNull.Value : (Object)syGrZlec, 
                DbType.AnsiString, syGrZlec == null ? 1 : syGrZlec.Length, 
                syStan == null ? DBNull.Value : (Object)syStan, 
                DbType.AnsiString, syStan == null ? 1 : syStan.Length, 
                dzOtw.HasValue ? (Object)dzOtw : DBNull.Value, 
                DbType.DateTime, dzOtw.HasValue ? 4 : 1, 
                dzZam.HasValue ? (Object)dzZam : DBNull.Value, 
                DbType.DateTime, dzZam.HasValue ? 4 : 1, 
                dzTerminWyk.HasValue ? (Object)dzTerminWyk : DBNull.Value, 
                DbType.DateTime, dzTerminWyk.HasValue ? 4 : 1, 
                dawca.HasValue ? (Object)dawca : DBNull.Value, 
                DbType.Boolean, dawca.HasValue ? 1 : 1, 
                sySlowKth == null ? DBNull.Value : (Object)sySlowKth, 
                DbType.AnsiString, sySlowKth == null ? 1 : sySlowKth.Length, 
                syKth == null ? DBNull.Value : (Object)syKth, 
                DbType.AnsiString, syKth == null ? 1 : syKth.Length, 
                opis == null ? DBNull.Value : (Object)opis, 
                DbType.AnsiString, opis == null ? 1 : opis.Length, 
                status == null ? DBNull.Value : (Object)status, 
                DbType.AnsiString, status == null ? 1 : status.Length, 
                upr.Login, 
                DbType.AnsiString, upr.Login.Length, 
                upr.Login, 
                DbType.AnsiString, upr.Login.Length);
            // Always true; a failed insert can only surface as an exception from PolBezW.
            return true;
        }

        #endregion

        public static int IloscWierszy(int okresO)
        {
            // Counts the rows of one period; the int is bound as Int16 with size 2.
            return baza.PolDajInt("select count(*) from XSZlec where OkresO=@0", okresO, DbType.Int16, 2);
        }

        public static bool CzyIstniejeFragmentXSZlec(string syZlec, int okresO, int odZnaku)
        {
            bool czyIstnieje = false;

            // The trailing % lets any characters follow the fragment. A % or _ inside syZlec also
            // acts as a LIKE wildcard.
            string sySzukaj = syZlec + '%';
            // Each leading _ matches exactly one character. For example, syZlec "AB" with odZnaku
            // 3 gives "__AB%", which matches symbols with AB at positions 3 and 4; with odZnaku 1
            // or 0 the pattern stays "AB%", a plain prefix match.
            sySzukaj = sySzukaj.PadLeft(sySzukaj.Length + (odZnaku - 1), '_');

            czyIstnieje = baza.PolDajInt("select count(*) from XSZlec where OkresO=@0 AND SyZlec LIKE @1", okresO, DbType.Int16, 2, sySzukaj == null ? DBNull.Value : (Object)sySzukaj, DbType.AnsiString, sySzukaj == null ? 1 : sySzukaj.Length) > 0 ? true : false;
            return czyIstnieje;
        }

        /// <summary>
        /// Metoda pobierająca wszystkie wiersze z tabeli XSZlec z podanego 
        /// okresu księgowego wraz z nazwą głównej grupy zleceń, 
        /// opisem stanu kosztów oraz 
        /// opisem słownika odbiorcy (nazwa komórki organizacyjnej klienta dla zlecenia odbiorcy) 
        /// </summary>
        public static System.Data.DataSet DajWszystkoOkresOMod(System.Data.DataSet ds, int okresO)
        {
            StringBuilder zapytanieSQL = new StringBuilder();
            // Adds to the base columns the group name NaGrZlec, taken through a join on
            // XSZlecGrupy.
            zapytanieSQL.Append("select Z.okresO, Z.syZlec, Z.sySlow, Z.syZak, Z.naZlec, Z.syGrZlec, Z.syStan, Z.dzOtw, Z.dzZam, Z.dzTerminWyk, Z.dawca, Z.sySlowKth, Z.syKth , Z.opis, Z.status, Z.operOtw, Z.dataOtw, Z.oper, Z.dataCzas, ZG.NaGrZlec, ");
            // When dawca is 0, dawcaSlow is the literal 'XZL'. Otherwise it is SySlowKth, and a
            // NULL dawca also falls to ELSE, because it does not equal 0.
            zapytanieSQL.Append("CASE Z.dawca");
            zapytanieSQL.Append(" WHEN 0 THEN '").Append("XZL").Append("'");
            zapytanieSQL.Append(" ELSE Z.SySlowKth");
            zapytanieSQL.Append(" END AS dawcaSlow, ");
            // When dawca is 0, dawcaSymb and nazwaZleceniodawcy come from the row's syStan and
            // from XStanKosz; otherwise they come from syKth and XSlKth. The outer joins keep
            // every order, with NULL names where no match exists.
            zapytanieSQL.Append("CASE Z.dawca\r\n                         WHEN 0 THEN Z.syStan\r\n\t\t                 ELSE Z.SyKth\r\n                         END AS dawcaSymb,\r\n\t                    CASE Z.dawca\r\n\t\t                 WHEN 0 THEN SK.naStan\r\n                         ELSE K.naSkrKth\r\n                         END AS nazwaZleceniodawcy\r\n                        FROM XSZlec Z LEFT OUTER JOIN XStanKosz SK ON Z.syStan = SK.syStan AND Z.okresO = SK.okresO\r\n\t\t\t\t\t\t\t\t\t  LEFT OUTER JOIN XSlKth K ON Z.sySlowKth = K.sySlow AND Z.syKth = K.syKth\r\n                                      LEFT OUTER JOIN XSZlecGrupy ZG ON Z.SyGrZlec = ZG.SyGrZlec AND ZG.okresO = Z.okresO\r\n                        WHERE Z.okresO = @0");
            // The period is bound as @0 with DbType.Int16 and size 2, which limits the result to
            // one period.
            baza.PolDajDS_DA(zapytanieSQL.ToString(), "XSZlec", ds, okresO, DbType.Int16, 2);
            ds.Tables["XSZlec"].PrimaryKey = new DataColumn[] { ds.Tables["XSZlec"].Columns["OkresO"], ds.Tables["XSZlec"].Columns["SyZlec"] };
            return ds;
        }

        /// <summary>
        /// Both arguments must be non-null, because their Length is read. The sySlow argument is
        /// matched against the sySlowKth column, across all periods.
        /// </summary>
        public static DataSet DajWszystkoSySlowSyKth(DataSet ds, string sySlow, string syKth)
        {
            // Both values are bound as DbType.String, unlike the AnsiString used by the other
            // queries in this class.
            baza.PolDajDS_DA("select okresO, syZlec, sySlow, syZak, naZlec, syGrZlec, syStan, dzOtw, dzZam, dzTerminWyk, dawca, sySlowKth, syKth, opis, status, operOtw, dataOtw, oper, dataCzas from XSZlec where sySlowKth=@0 and syKth=@1",
                "XSZlec", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);
            ds.Tables["XSZlec"].PrimaryKey = new DataColumn[] { ds.Tables["XSZlec"].Columns["OkresO"], ds.Tables["XSZlec"].Columns["SyZlec"] };
            return ds;
        }

        /// <summary>
        /// Returns the same naZlec as DajNazwePelna, so the short name and the full name never
        /// differ.
        /// </summary>
        public string DajNazweSkr()
        {
            return this.naZlec;
        }

        /// <summary>
        /// Used together with DajNazweSkr when Modyfikuj refreshes names through XTPKOpis.
        /// </summary>
        public string DajNazwePelna()
        {
            return this.naZlec;
        }
    }

}
