/*
 * Maps rows of the KPCzPBilans table, keyed by eight columns (NrEwid, Rok, Miesiac, PodstDodat,
 * TypUmowy, NrUmowy, NrKal, OkresR), to objects of this class and back. Every data method goes
 * through the static baza. The insert, update and delete paths also read upr.Login, so SetBaza and
 * SetUprawnienia must be called before any of them. Static readers return a whole table, one
 * object by key, or an existence flag, while Dopisz, Modyfikuj and Usun write the current field
 * values, with Usun running Modyfikuj and then a delete between opening and closing one
 * transaction. DataRow2KPCzPBilans turns rows into objects, the SzukajPozWDT methods search loaded
 * tables in memory, and the last two static methods change or delete many rows sharing one nrEwid,
 * typUmowy and nrUmowy.
 */
namespace Infra.KP.Dziedzinowa
{
    using System;
    using System.Data;
    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;
    using System.Linq;


    [InitDb]
    [InitUpr]
    public class KPCzPBilans : IKlasaDziedzinowa
    {
        /// <summary>
        /// The key is nrEwid, rok, miesiac, podstDodat, typUmowy, nrUmowy, nrKal and okresR
        /// together. Any null among them makes the key-based SQL comparisons match no row, since =
        /// against NULL is not true under standard SQL comparison rules.
        /// </summary>
        public int? nrEwid;
        public Int32? rok;
        public Int32? miesiac;
        public Char? podstDodat;
        public Char? typUmowy;
        public String nrUmowy;
        public Int32? okresR;
        public Int32? nrKal;
        public DateTime? okresPracyOd;
        public DateTime? okresPracyDo;
        public Decimal? godzBOOR;
        public Decimal? godzBZORNT;
        public Decimal? godzBZOR;
        public Boolean? zamkniety;
        public Decimal? godzNomMC;
        public Decimal? godzPracyH;
        public Decimal? godzAbsencji;
        public Decimal? godzNadlZaWolneWnPrac;
        public Decimal? godzNadlZaWolneWnZak;
        public Decimal? godzNadlZaWolnePrzel;
        public Decimal? godzNadlPlatne;
        public Decimal? godzWolneZaNadl;
        /// <summary>
        /// oper and dataCzas are only read back from the database. Dopisz and Modyfikuj write
        /// upr.Login and the server's GetDate() instead of these two fields.
        /// </summary>
        public String oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and static methods, and null until SetBaza runs. Each query
        /// method dereferences it.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Its Login is read by Dopisz, Modyfikuj and Usun, so SetUprawnienia must have run before
        /// any write.
        /// </summary>
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// Copies each argument into the field of the same name without checks. Nulls are kept and
        /// later sent to the database as DBNull.
        /// </summary>
        public KPCzPBilans(
            int? nrEwid,
            Int32? rok,
            Int32? miesiac,
            Char? podstDodat,
            Char? typUmowy,
            String nrUmowy,
            Int32? okresR,
            Int32? nrKal,
            DateTime? okresPracyOd,
            DateTime? okresPracyDo,
            Decimal? godzBOOR,
            Decimal? godzBZORNT,
            Decimal? godzBZOR,
            Boolean? zamkniety,
            Decimal? godzNomMC,
            Decimal? godzPracyH,
            Decimal? godzAbsencji,
            Decimal? godzNadlZaWolneWnPrac,
            Decimal? godzNadlZaWolneWnZak,
            Decimal? godzNadlZaWolnePrzel,
            Decimal? godzNadlPlatne,
            Decimal? godzWolneZaNadl,
            String oper,
            DateTime? dataCzas
        )
        {
            this.nrEwid = nrEwid;
            this.rok = rok;
            this.miesiac = miesiac;
            this.podstDodat = podstDodat;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.okresR = okresR;
            this.nrKal = nrKal;
            this.okresPracyOd = okresPracyOd;
            this.okresPracyDo = okresPracyDo;
            this.godzBOOR = godzBOOR;
            this.godzBZORNT = godzBZORNT;
            this.godzBZOR = godzBZOR;
            this.zamkniety = zamkniety;
            this.godzNomMC = godzNomMC;
            this.godzPracyH = godzPracyH;
            this.godzAbsencji = godzAbsencji;
            this.godzNadlZaWolneWnPrac = godzNadlZaWolneWnPrac;
            this.godzNadlZaWolneWnZak = godzNadlZaWolneWnZak;
            this.godzNadlZaWolnePrzel = godzNadlZaWolnePrzel;
            this.godzNadlPlatne = godzNadlPlatne;
            this.godzWolneZaNadl = godzWolneZaNadl;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null. DataRow2KPCzPBilans starts from this state and fills the fields
        /// one by one.
        /// </summary>
        public KPCzPBilans() { }

        // obs³uga metod
        // DajWszystko

        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills the table named KPCzPBilans in the passed DataSet and returns that same
            // DataSet. The select list names columns in lower camel case while the key lookup
            // below uses upper camel case; DataColumnCollection falls back to case-insensitive
            // matching, so both names find the same columns.
            baza.PolDajDS_DA("select nrEwid, rok, miesiac, podstDodat, typUmowy, nrUmowy, okresR, nrKal, okresPracyOd, okresPracyDo, godzBOOR, godzBZORNT, godzBZOR, zamkniety, godzNomMC, godzPracyH, godzAbsencji, godzNadlZaWolneWnPrac, godzNadlZaWolneWnZak, godzNadlZaWolnePrzel, godzNadlPlatne, godzWolneZaNadl, oper, dataCzas from KPCzPBilans", "KPCzPBilans", ds);

            // Setting the eight-column key makes the DataTable reject duplicate keys and nulls in
            // those columns. If the loaded rows already break either rule, this assignment throws.
            ds.Tables["KPCzPBilans"].PrimaryKey = new DataColumn[] { ds.Tables["KPCzPBilans"].Columns["NrEwid"], ds.Tables["KPCzPBilans"].Columns["Rok"], ds.Tables["KPCzPBilans"].Columns["Miesiac"], ds.Tables["KPCzPBilans"].Columns["PodstDodat"], ds.Tables["KPCzPBilans"].Columns["TypUmowy"], ds.Tables["KPCzPBilans"].Columns["NrUmowy"], ds.Tables["KPCzPBilans"].Columns["NrKal"], ds.Tables["KPCzPBilans"].Columns["OkresR"] };

            return ds;
        }

        // DajObiekt

        public static KPCzPBilans DajObiekt(
            int? nrEwid,
            Int32? rok,
            Int32? miesiac,
            Char? podstDodat,
            Char? typUmowy,
            String nrUmowy,
            Int32? okresR,
            Int32? nrKal
        )
        {
            // Each SQL parameter is passed as a triple of value, DbType and size. A null argument
            // becomes DBNull with size 1; otherwise the size is the type width or the string
            // length. The triples must follow @0 to @7, where @6 is nrKal and @7 is okresR, the
            // reverse of the method's parameter order.
            DataTable dt =
            baza.PolDajDT_DA(@"select nrEwid, rok, miesiac, podstDodat, typUmowy, nrUmowy, okresR, nrKal, okresPracyOd, okresPracyDo, godzBOOR, godzBZORNT, godzBZOR, zamkniety, godzNomMC, godzPracyH, godzAbsencji, godzNadlZaWolneWnPrac, godzNadlZaWolneWnZak, godzNadlZaWolnePrzel, godzNadlPlatne, godzWolneZaNadl, oper, dataCzas from KPCzPBilans where NrEwid=@0 AND Rok=@1 AND Miesiac=@2 AND PodstDodat=@3 AND TypUmowy=@4 AND NrUmowy=@5 AND NrKal=@6 AND OkresR=@7", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int16, miesiac == null ? 1 : 2, podstDodat == null ? DBNull.Value : (object)podstDodat, DbType.StringFixedLength, podstDodat == null ? 1 : 1, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, nrKal == null ? DBNull.Value : (object)nrKal, DbType.Int16, nrKal == null ? 1 : 2, okresR == null ? DBNull.Value : (object)okresR, DbType.Int16, okresR == null ? 1 : 2);

            KPCzPBilans ret = null;
            // No match returns null. Because the filter covers the whole key, the first row is
            // taken as the single result.
            if (dt.Rows.Count > 0)
            {
                ret = DataRow2KPCzPBilans(dt.Rows[0]);
            }
            return ret;
        }

        // CzyIstnieje

        public static Boolean CzyIstnieje(
            int? nrEwid,
            Int32? rok,
            Int32? miesiac,
            Char? podstDodat,
            Char? typUmowy,
            String nrUmowy,
            Int32? okresR,
            Int32? nrKal
        )
        {
            // Counts matching rows instead of loading them. A count of zero, which includes the
            // case where any key argument is null, yields false.
            return
            baza.PolDajInt(@"select count(*) from KPCzPBilans where NrEwid=@0 AND Rok=@1 AND Miesiac=@2 AND PodstDodat=@3 AND TypUmowy=@4 AND NrUmowy=@5 AND NrKal=@6 AND OkresR=@7", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int16, miesiac == null ? 1 : 2, podstDodat == null ? DBNull.Value : (object)podstDodat, DbType.StringFixedLength, podstDodat == null ? 1 : 1, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, nrKal == null ? DBNull.Value : (object)nrKal, DbType.Int16, nrKal == null ? 1 : 2, okresR == null ? DBNull.Value : (object)okresR, DbType.Int16, okresR == null ? 1 : 2) > 0;
        }

        // Dopisz

        public Boolean Dopisz()
        {
            // Parameters @0 to @21 carry the 22 data fields and @22 carries upr.Login, while
            // DataCzas comes from the server's GetDate(). Each decimal value is wrapped in a
            // Paczka with 6 and 2 and sent as DbType.Decimal with size 5. Here @6 is okresR and @7
            // is nrKal, matching the column list, which differs from the order used in the key
            // queries.
            baza.PolBezW(@"insert into KPCzPBilans(NrEwid, Rok, Miesiac, PodstDodat, TypUmowy, NrUmowy, OkresR, NrKal, OkresPracyOd, OkresPracyDo, GodzBOOR, GodzBZORNT, GodzBZOR, Zamkniety, GodzNomMC, GodzPracyH, GodzAbsencji, GodzNadlZaWolneWnPrac, GodzNadlZaWolneWnZak, GodzNadlZaWolnePrzel, GodzNadlPlatne, GodzWolneZaNadl, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, GetDate())", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int16, miesiac == null ? 1 : 2, podstDodat == null ? DBNull.Value : (object)podstDodat, DbType.StringFixedLength, podstDodat == null ? 1 : 1, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, okresR == null ? DBNull.Value : (object)okresR, DbType.Int16, okresR == null ? 1 : 2, nrKal == null ? DBNull.Value : (object)nrKal, DbType.Int16, nrKal == null ? 1 : 2, okresPracyOd == null ? DBNull.Value : (object)okresPracyOd, DbType.DateTime, okresPracyOd == null ? 1 : 4, okresPracyDo == null ? DBNull.Value : (object)okresPracyDo, DbType.DateTime, okresPracyDo == null ? 1 : 4, new Paczka(godzBOOR == null ? DBNull.Value : (object)godzBOOR, 6, 2), DbType.Decimal, 5, new Paczka(godzBZORNT == null ? DBNull.Value : (object)godzBZORNT, 6, 2), DbType.Decimal, 5, new Paczka(godzBZOR == null ? DBNull.Value : (object)godzBZOR, 6, 2), DbType.Decimal, 5, zamkniety == null ? DBNull.Value : (object)zamkniety, DbType.Boolean, zamkniety == null ? 1 : 1, new Paczka(godzNomMC == null ? DBNull.Value : (object)godzNomMC, 6, 2), DbType.Decimal, 5, new Paczka(godzPracyH == null ? DBNull.Value : (object)godzPracyH, 6, 2), DbType.Decimal, 5, new Paczka(godzAbsencji == null ? DBNull.Value : (object)godzAbsencji, 6, 2), DbType.Decimal, 5, new Paczka(godzNadlZaWolneWnPrac == null ? DBNull.Value : (object)godzNadlZaWolneWnPrac, 6, 2), DbType.Decimal, 5, new Paczka(godzNadlZaWolneWnZak == null ? DBNull.Value : (object)godzNadlZaWolneWnZak, 6, 2), DbType.Decimal, 5, new Paczka(godzNadlZaWolnePrzel == null ? DBNull.Value : (object)godzNadlZaWolnePrzel, 6, 2), DbType.Decimal, 5, new Paczka(godzNadlPlatne == null ? DBNull.Value : (object)godzNadlPlatne, 6, 2), DbType.Decimal, 5, new Paczka(godzWolneZaNadl == null ? DBNull.Value : (object)godzWolneZaNadl, 6, 2), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length);
            // Returns true unconditionally once PolBezW has returned.
            return true;
        }

        // Modyfikuj

        public Boolean Modyfikuj()
        {
            // The SET list writes the key columns with the same field values that the WHERE clause
            // (@23 to @30) uses to find the row. So the key cannot be changed through this method;
            // it only rewrites the other columns of the row whose key equals the current fields.
            // If no row matches, no row changes and true is still returned.
            baza.PolBezW(@"update KPCzPBilans set NrEwid=@0, Rok=@1, Miesiac=@2, PodstDodat=@3, TypUmowy=@4, NrUmowy=@5, OkresR=@6, NrKal=@7, OkresPracyOd=@8, OkresPracyDo=@9, GodzBOOR=@10, GodzBZORNT=@11, GodzBZOR=@12, Zamkniety=@13, GodzNomMC=@14, GodzPracyH=@15, GodzAbsencji=@16, GodzNadlZaWolneWnPrac=@17, GodzNadlZaWolneWnZak=@18, GodzNadlZaWolnePrzel=@19, GodzNadlPlatne=@20, GodzWolneZaNadl=@21, Oper=@22, DataCzas=GetDate() where NrEwid=@23 and Rok=@24 and Miesiac=@25 and PodstDodat=@26 and TypUmowy=@27 and NrUmowy=@28 and NrKal=@29 and OkresR=@30", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int16, miesiac == null ? 1 : 2, podstDodat == null ? DBNull.Value : (object)podstDodat, DbType.StringFixedLength, podstDodat == null ? 1 : 1, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, okresR == null ? DBNull.Value : (object)okresR, DbType.Int16, okresR == null ? 1 : 2, nrKal == null ? DBNull.Value : (object)nrKal, DbType.Int16, nrKal == null ? 1 : 2, okresPracyOd == null ? DBNull.Value : (object)okresPracyOd, DbType.DateTime, okresPracyOd == null ? 1 : 4, okresPracyDo == null ? DBNull.Value : (object)okresPracyDo, DbType.DateTime, okresPracyDo == null ? 1 : 4, new Paczka(godzBOOR == null ? DBNull.Value : (object)godzBOOR, 6, 2), DbType.Decimal, 5, new Paczka(godzBZORNT == null ? DBNull.Value : (object)godzBZORNT, 6, 2), DbType.Decimal, 5, new Paczka(godzBZOR == null ? DBNull.Value : (object)godzBZOR, 6, 2), DbType.Decimal, 5, zamkniety == null ? DBNull.Value : (object)zamkniety, DbType.Boolean, zamkniety == null ? 1 : 1, new Paczka(godzNomMC == null ? DBNull.Value : (object)godzNomMC, 6, 2), DbType.Decimal, 5, new Paczka(godzPracyH == null ? DBNull.Value : (object)godzPracyH, 6, 2), DbType.Decimal, 5, new Paczka(godzAbsencji == null ? DBNull.Value : (object)godzAbsencji, 6, 2), DbType.Decimal, 5, new Paczka(godzNadlZaWolneWnPrac == null ? DBNull.Value : (object)godzNadlZaWolneWnPrac, 6, 2), DbType.Decimal, 5, new Paczka(godzNadlZaWolneWnZak == null ? DBNull.Value : (object)godzNadlZaWolneWnZak, 6, 2), DbType.Decimal, 5, new Paczka(godzNadlZaWolnePrzel == null ? DBNull.Value : (object)godzNadlZaWolnePrzel, 6, 2), DbType.Decimal, 5, new Paczka(godzNadlPlatne == null ? DBNull.Value : (object)godzNadlPlatne, 6, 2), DbType.Decimal, 5, new Paczka(godzWolneZaNadl == null ? DBNull.Value : (object)godzWolneZaNadl, 6, 2), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int16, miesiac == null ? 1 : 2, podstDodat == null ? DBNull.Value : (object)podstDodat, DbType.StringFixedLength, podstDodat == null ? 1 : 1, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, nrKal == null ? DBNull.Value : (object)nrKal, DbType.Int16, nrKal == null ? 1 : 2, okresR == null ? DBNull.Value : (object)okresR, DbType.Int16, okresR == null ? 1 : 2);
            return true;
        }

        // Usun

        public Boolean Usun()
        {
            // OtworzTransakcje's result decides who finishes the work. Only when trans is true are
            // the transaction and connection closed here, with true on success and false on
            // failure; otherwise both are left as they are for the caller.
            baza.OtworzPolaczenie();
            var trans = baza.OtworzTransakcje();
            // These assignments only change this object. The Oper and DataCzas values that
            // Modyfikuj writes come from upr.Login and GetDate().
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs first, so the row carries the current login and server time just
                // before it is deleted. Both statements sit between opening and closing the
                // transaction, so a failure in either reaches the catch below.
                Modyfikuj();
                baza.PolBezW(@"delete from KPCzPBilans where NrEwid=@0 and Rok=@1 and Miesiac=@2 and PodstDodat=@3 and TypUmowy=@4 and NrUmowy=@5 and NrKal=@6 and OkresR=@7 ", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2, miesiac == null ? DBNull.Value : (object)miesiac, DbType.Int16, miesiac == null ? 1 : 2, podstDodat == null ? DBNull.Value : (object)podstDodat, DbType.StringFixedLength, podstDodat == null ? 1 : 1, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, nrKal == null ? DBNull.Value : (object)nrKal, DbType.Int16, nrKal == null ? 1 : 2, okresR == null ? DBNull.Value : (object)okresR, DbType.Int16, okresR == null ? 1 : 2);
                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (trans)
                {
                    // Closes with false and closes the connection before rethrowing, but only when
                    // this method opened its own transaction.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }


        // DataRow2KPCzPBilans
        public static KPCzPBilans DataRow2KPCzPBilans(DataRow dr)
        {
            // Each field is read in its own try block. A missing column, an unparsable value or an
            // empty char cell therefore leaves only that field null while the rest are still
            // filled. Values go through ToString and then a Parse; for example, a Miesiac cell
            // holding 3 becomes "3" and then 3, and a bit cell for Zamkniety becomes "True" and
            // then true.
            try
            {
                KPCzPBilans ret = new KPCzPBilans();
                try { ret.nrEwid = dr.IsNull("NrEwid") ? (int?)null : Int32.Parse(dr["NrEwid"].ToString()); }
                catch {}

                try { ret.rok = dr.IsNull("Rok") ? (int?)null : Int32.Parse(dr["Rok"].ToString()); }
                catch {}

                try { ret.miesiac = dr.IsNull("Miesiac") ? (int?)null : Int32.Parse(dr["Miesiac"].ToString()); }
                catch {}

                // Only the first character of the text is kept. An empty string throws
                // IndexOutOfRangeException, which the empty catch turns into a null field.
                try { ret.podstDodat = dr.IsNull("PodstDodat") ? (char?)null : dr["PodstDodat"].ToString()[0]; }
                catch {}

                try { ret.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0]; }
                catch {}

                try { ret.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); }
                catch {}

                try { ret.okresR = dr.IsNull("OkresR") ? (int?)null : Int32.Parse(dr["OkresR"].ToString()); }
                catch {}

                try { ret.nrKal = dr.IsNull("NrKal") ? (int?)null : Int32.Parse(dr["NrKal"].ToString()); }
                catch {}

                // DateTime.Parse reads text produced by ToString, and both steps use the current
                // culture, so they agree on the date format.
                try { ret.okresPracyOd = dr.IsNull("OkresPracyOd") ? (DateTime?)null : DateTime.Parse(dr["OkresPracyOd"].ToString()); }
                catch {}

                try { ret.okresPracyDo = dr.IsNull("OkresPracyDo") ? (DateTime?)null : DateTime.Parse(dr["OkresPracyDo"].ToString()); }
                catch {}

                // decimal.Parse also uses the current culture, so it accepts the decimal separator
                // that ToString produced.
                try { ret.godzBOOR = dr.IsNull("GodzBOOR") ? (decimal?)null : decimal.Parse(dr["GodzBOOR"].ToString()); }
                catch {}

                try { ret.godzBZORNT = dr.IsNull("GodzBZORNT") ? (decimal?)null : decimal.Parse(dr["GodzBZORNT"].ToString()); }
                catch {}

                try { ret.godzBZOR = dr.IsNull("GodzBZOR") ? (decimal?)null : decimal.Parse(dr["GodzBZOR"].ToString()); }
                catch {}

                try { ret.zamkniety = dr.IsNull("Zamkniety") ? (Boolean?)null : Boolean.Parse(dr["Zamkniety"].ToString()); }
                catch {}

                try { ret.godzNomMC = dr.IsNull("GodzNomMC") ? (decimal?)null : decimal.Parse(dr["GodzNomMC"].ToString()); }
                catch {}

                try { ret.godzPracyH = dr.IsNull("GodzPracyH") ? (decimal?)null : decimal.Parse(dr["GodzPracyH"].ToString()); }
                catch {}

                try { ret.godzAbsencji = dr.IsNull("GodzAbsencji") ? (decimal?)null : decimal.Parse(dr["GodzAbsencji"].ToString()); }
                catch {}

                try { ret.godzNadlZaWolneWnPrac = dr.IsNull("GodzNadlZaWolneWnPrac") ? (decimal?)null : decimal.Parse(dr["GodzNadlZaWolneWnPrac"].ToString()); }
                catch {}

                try { ret.godzNadlZaWolneWnZak = dr.IsNull("GodzNadlZaWolneWnZak") ? (decimal?)null : decimal.Parse(dr["GodzNadlZaWolneWnZak"].ToString()); }
                catch {}

                try { ret.godzNadlZaWolnePrzel = dr.IsNull("GodzNadlZaWolnePrzel") ? (decimal?)null : decimal.Parse(dr["GodzNadlZaWolnePrzel"].ToString()); }
                catch {}

                try { ret.godzNadlPlatne = dr.IsNull("GodzNadlPlatne") ? (decimal?)null : decimal.Parse(dr["GodzNadlPlatne"].ToString()); }
                catch {}

                try { ret.godzWolneZaNadl = dr.IsNull("GodzWolneZaNadl") ? (decimal?)null : decimal.Parse(dr["GodzWolneZaNadl"].ToString()); }
                catch {}

                try { ret.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch {}

                try { ret.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch {}

                return ret;
            }
            catch
            {
                return null;
            }
        }

        // szukanie pozycji w DataTable
        public static int SzukajPozWDT(KPCzPBilans x, DataTable dt)
        {
            // A null object returns -1, the same result as finding no match.
            if (x == null) { return -1; }
            Int32 i = 0;
            // Scans rows in order and compares the eight key columns as strings; the || chain
            // moves on to the next row at the first column that differs. A null nullable field
            // gives an empty string, as DBNull does, so a null field matches a DBNull cell. For
            // example, with three rows and a match in the second, the loop stops at i = 1 and
            // returns 1; with no match, i reaches 3 and the method returns -1.
            while (i < dt.Rows.Count &&
                   (
                       dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() ||
                       dt.Rows[i]["Rok"].ToString() != x.rok.ToString() ||
                       dt.Rows[i]["Miesiac"].ToString() != x.miesiac.ToString() ||
                       dt.Rows[i]["PodstDodat"].ToString() != x.podstDodat.ToString() ||
                       dt.Rows[i]["TypUmowy"].ToString() != x.typUmowy.ToString() ||
                       dt.Rows[i]["NrUmowy"].ToString() != x.nrUmowy.ToString() ||
                       dt.Rows[i]["NrKal"].ToString() != x.nrKal.ToString() ||
                       dt.Rows[i]["OkresR"].ToString() != x.okresR.ToString()
                   )
                  ) { i++; }
            if (i != dt.Rows.Count) { return i; }
            return -1;
        }

        public static KPCzPBilans SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                Int32 i = 0;
                // Returns the first row whose named column, as text, equals wartKolumny, converted
                // through DataRow2KPCzPBilans. An empty table or no match returns null. An unknown
                // column name throws inside the try when the first row is read, which also yields
                // null.
                while (i < dt.Rows.Count &&
                           dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                { i++; }
                if (i == dt.Rows.Count) { return null; }
                return DataRow2KPCzPBilans(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        // IKlasaDziedzinowa
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        /// <summary>
        /// These interface members ignore klucz and return fixed values: no object, false, and
        /// empty strings.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }
        public String I_PobierzOpis(string klucz) { return ""; }
        public String I_DajKlucz() { return ""; }

        // operacje hurtowe
        // ZmienPodstDodat
        public static void ZmienPodstDodat(Int32 nrEwid, Char typUmowy, String nrUmowy, Char podstDodat)
        {
            // Sets PodstDodat on every row with the given nrEwid, typUmowy and nrUmowy, across all
            // years, months and periods. Because PodstDodat is one of the eight key columns,
            // objects or DataSet rows loaded before this call no longer match those rows by key.
            var sql =
            @"UPDATE	KPCzPBilans
SET		PodstDodat =  @3
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2";

            // Values bind by number: @0 nrEwid, @1 typUmowy, @2 nrUmowy, @3 podstDodat. So this
            // argument order follows the numbering, not the order in which the names appear in the
            // SQL text.
            baza.PolBezW(sql, nrEwid, DbType.Int32, 4,
                              typUmowy, DbType.AnsiStringFixedLength, 1,
                              nrUmowy, DbType.AnsiString, nrUmowy.Length,
                              podstDodat, DbType.AnsiStringFixedLength, 1);
        }

        // UsunWpisyPrzedData

        public static void UsunWpisyPrzedData(Int32 nrEwid, Char typUmowy, String nrUmowy, DateTime dataUmowy)
        {
            // Rok * 100 + Miesiac keeps the month in the two lowest digits, so one integer
            // comparison orders by year first and then by month. For a dataUmowy in month 3 of
            // year Y, the limit is Y*100+3: rows for months 2 and 3 of Y are deleted, month 4 is
            // kept, and every earlier year is deleted because its largest value, (Y-1)*100+12, is
            // below Y*100+1.
            var sql =
            @"DELETE FROM KPCzPBilans
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND (Rok * 100 + Miesiac) <= DATEPART(YEAR, @3) * 100 + DATEPART(MONTH, @3)";

            // Only the year and month of dataUmowy take part in the comparison. Its day and time
            // do not change which rows are deleted, and the month of dataUmowy itself is included.
            baza.PolBezW(sql, nrEwid, DbType.Int32, 4,
                              typUmowy, DbType.AnsiStringFixedLength, 1,
                              nrUmowy, DbType.AnsiString, nrUmowy.Length,
                              dataUmowy, DbType.DateTime, 4);
        }
    }
}
