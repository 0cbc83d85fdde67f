/*
 * Maps rows of the KPZasChor table to KPZasChor objects and back, and runs all of the table's
 * queries through the static DostepBd given to SetBaza. Dopisz, Modyfikuj and Usun write the
 * object's own fields, matched on typUmowy, nrEwid and nrZasilku, and stamp each write with the
 * login from the static Uprawnienia given to SetUprawnienia. SetBaza must therefore run before any
 * query, and SetUprawnienia before any write. Reads return DataTables or DataSets for grids and
 * printouts, or pass each DataRow through DataRow2KPZasChor to build objects. The other static
 * queries answer questions about one person's absences: the next number, existence checks, periods
 * and their bounds, and the previous allowance in a basis continuity chain.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Standardy;
using Infra.Bazy;		// używane w operatorach Paczka
using Infra.Formy;
using Infra.Bezpieczenstwo; // obsługa uprawnień
using System.Collections.Generic;


using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Typy;


namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPZasChor : IKlasaDziedzinowa
    {
        #region Dane składowe

        /// <summary>
        /// Together with nrEwid and nrZasilku this forms the composite key that DajObiekt,
        /// CzyIstnieje, Modyfikuj, Usun and SzukajPozWDT match on, and that DajWszystko sets as the
        /// DataTable primary key.
        /// </summary>
        public Char? 
            typUmowy; // ID_Zasilek:TypUmowy, char(1)
        public Int32? 
            nrEwid; // ID_Zasilek:NrEwid, int(10)
        public Int32? 
            nrZasilku; // ID_Zasilek:NrZasilku, int(10)
        public Int32? 
            nrAbsencji; // Absenc:NrAbsencji, int(10)
        public String 
            nrUmowy; 
        public Char? 
            podstDodat; // char(1)
        public DateTime? 
            okrZasOd; // datetime(23)
        public DateTime? 
            okrZasDo; // datetime(23)
        public Int32? 
            dniKalend; // smallint(5)
        /// <summary>
        /// DajNrZasilkuDlaAbsencji reads only rows where this column is 0. DajOkresy_KPUOCHNIEP
        /// also keeps only such rows.
        /// </summary>
        public Boolean? 
            czyKorekta;
        public Int32? 
            dniKorekty; // smallint(5)
        public String 
            kodZasilku; // varchar(6), not null
        public Decimal? 
            podstawaNetto; // pakowany Decimal(10,2)
        public Int32? 
            lMcyZaliczonych; // smallint(5)
        public Int32? 
            procZasilku; // (tyle % chorobowego) smallint(5)
        public Decimal? 
            wyrownanieDoMin; // pakowany Decimal(10,2)
        public Decimal? 
            stawkaDz; // pakowany Decimal(6,2)
        public Decimal? 
            stawkaDzZwalor; // pakowany Decimal(6,2)
        public Decimal? 
            kwotaZasilku; // pakowany Decimal(10,2)
        public Decimal? 
            wskWaloryzacji; // pakowany Decimal(10,4)
        public Decimal? 
            inneWyplatyNetto; // pakowany Decimal(10,2)
        public String 
            rokMcLPAbs; // varchar(6)
        public String 
            rokMcLPZas; // varchar(6)
        public Int32? 
            nrListyAbs; // Pochodzi z tabeli KPAbsenc smallint(5)
        public Int32? 
            nrListyZas; // smallint(5)
        public Int32? 
            lMcyDoPodstawy; // za ile miesięcy uwzględniać podstawę smallint(5)
        public String 
            rokMc1Podstawy; // varchar(6)
        public Int32? 
            nrZasilkuMagic; // odniesienie do tabeli KPAbsenc, która z niej wygenerowała zasilek int(10)
        /// <summary>
        /// Dopisz and Modyfikuj do not send this field or dataCzas. They write upr.Login and the
        /// server's GetDate() instead, so values set here on the object are not stored.
        /// </summary>
        public String 
            oper; // varchar(16)
        public DateTime? 
            dataCzas; // datetime(23)
        #endregion

        #region Metody


        // reset bazy danych
        private static DostepBd baza;
        /// <summary>
        /// The connection is shared by every instance and static method of the class. It is
        /// replaced, not merged, on each call.
        /// </summary>
        public static void SetBaza(Bazy.DostepBd baza1) { baza = baza1; }

        // reset uprawnień
        private static Uprawnienia upr;
        /// <summary>
        /// Only the Login of this object is read. Dopisz, Modyfikuj and Usun all dereference it, so
        /// it must be set before any write.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }


        /// <summary>
        /// Copies every argument into the matching field without checks. Nulls stay null and are
        /// later sent as DBNull by the write methods.
        /// </summary>
        public KPZasChor(Char? typUmowy, Int32? nrEwid, Int32? nrZasilku, Int32? nrAbsencji, String nrUmowy, Char? podstDodat, DateTime? okrZasOd, DateTime? okrZasDo, Int32? dniKalend,
            Boolean? czyKorekta, Int32? dniKorekty, String kodZasilku, Decimal? podstawaNetto, Int32? lMcyZaliczonych, Int32? procZasilku, Decimal? wyrownanieDoMin,
            Decimal? stawkaDz, Decimal? stawkaDzZwalor, Decimal? kwotaZasilku, Decimal? wskWaloryzacji, Decimal? inneWyplatyNetto, String rokMcLPAbs, String rokMcLPZas,
            Int32? nrListyAbs, Int32? nrListyZas, Int32? lMcyDoPodstawy, String rokMc1Podstawy, Int32? nrZasilkuMagic, String oper, DateTime? dataCzas)
        {
            this.typUmowy = typUmowy;
            this.nrEwid = nrEwid;
            this.nrZasilku = nrZasilku;
            this.nrAbsencji = nrAbsencji;
            this.nrUmowy = nrUmowy;
            this.podstDodat = podstDodat;
            this.okrZasOd = okrZasOd;
            this.okrZasDo = okrZasDo;
            this.dniKalend = dniKalend;
            this.czyKorekta = czyKorekta;
            this.dniKorekty = dniKorekty;
            this.kodZasilku = kodZasilku;
            this.podstawaNetto = podstawaNetto;
            this.lMcyZaliczonych = lMcyZaliczonych;
            this.procZasilku = procZasilku;
            this.wyrownanieDoMin = wyrownanieDoMin;
            this.stawkaDz = stawkaDz;
            this.stawkaDzZwalor = stawkaDzZwalor;
            this.kwotaZasilku = kwotaZasilku;
            this.wskWaloryzacji = wskWaloryzacji;
            this.inneWyplatyNetto = inneWyplatyNetto;
            this.rokMcLPAbs = rokMcLPAbs;
            this.rokMcLPZas = rokMcLPZas;
            this.nrListyAbs = nrListyAbs;
            this.nrListyZas = nrListyZas;
            this.lMcyDoPodstawy = lMcyDoPodstawy;
            this.rokMc1Podstawy = rokMc1Podstawy;
            this.nrZasilkuMagic = nrZasilkuMagic;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null. DataRow2KPZasChor starts from this constructor and fills only
        /// the columns it can read.
        /// </summary>
        public KPZasChor()
        { }

        /// <summary>
        /// Fills or refreshes the "KPZasChor" table in the caller's DataSet and returns that same
        /// DataSet instance.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(@"select typUmowy, nrEwid, nrZasilku, nrAbsencji, nrUmowy, podstDodat, okrZasOd, okrZasDo, dniKalend, czyKorekta, dniKorekty, kodZasilku, podstawaNetto, lMcyZaliczonych, procZasilku, wyrownanieDoMin, stawkaDz, stawkaDzZwalor, kwotaZasilku, wskWaloryzacji, inneWyplatyNetto, rokMcLPAbs, rokMcLPZas, nrListyAbs, nrListyZas, lMcyDoPodstawy, rokMc1Podstawy, nrZasilkuMagic, oper, dataCzas from KPZasChor", "KPZasChor", ds);
            // The composite key lets callers use Rows.Find with (TypUmowy, NrEwid, NrZasilku). The
            // select lists the columns in lower camel case, and DataColumnCollection lookup falls
            // back to a case-insensitive match, so "TypUmowy" still finds "typUmowy".
            ds.Tables["KPZasChor"].PrimaryKey = new DataColumn[] 
{
ds.Tables["KPZasChor"].Columns["TypUmowy"]
, ds.Tables["KPZasChor"].Columns["NrEwid"]
, ds.Tables["KPZasChor"].Columns["NrZasilku"]
};
            return ds;
        }

        public static KPZasChor DajObiekt(Char? typUmowy, Int32? nrEwid, Int32? nrZasilku)
        {
            // Parameters are passed as flat triples of value, DbType and size, bound in order to
            // @0, @1 and @2. A null key part is sent as DBNull.Value, and "= NULL" matches no row
            // in SQL, so a null key part yields no object.
            DataTable dt = baza.PolDajDT_DA(@"select typUmowy, nrEwid, nrZasilku, nrAbsencji, nrUmowy, podstDodat, okrZasOd, okrZasDo, dniKalend, czyKorekta, dniKorekty, kodZasilku, podstawaNetto, lMcyZaliczonych, procZasilku, wyrownanieDoMin, stawkaDz, stawkaDzZwalor, kwotaZasilku, wskWaloryzacji, inneWyplatyNetto, rokMcLPAbs, rokMcLPZas, nrListyAbs, nrListyZas, lMcyDoPodstawy, rokMc1Podstawy, nrZasilkuMagic, oper, dataCzas from KPZasChor where TypUmowy=@0 AND NrEwid=@1 AND NrZasilku=@2"
, typUmowy ?? (Object)DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1
, nrEwid ?? (Object)DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1
, nrZasilku ?? (Object)DBNull.Value, DbType.Int32, nrZasilku != null ? 4 : 1
);
            KPZasChor x = null;
            // Only the first row is used. When nothing matches, the method returns null rather
            // than an empty object.
            if (dt.Rows.Count > 0)
                x = DataRow2KPZasChor(dt.Rows[0]);

            return x;
        }

        public static bool CzyIstnieje(Char? typUmowy, Int32? nrEwid, Int32? nrZasilku)
        {
            // True when at least one row has the full key. A null key part gives a count of 0, so
            // the result is false.
            return baza.PolDajInt(@"select count(*) from KPZasChor where TypUmowy=@0 AND NrEwid=@1 AND NrZasilku=@2"
, typUmowy ?? (Object)DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1
, nrEwid ?? (Object)DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1
, nrZasilku ?? (Object)DBNull.Value, DbType.Int32, nrZasilku != null ? 4 : 1
) > 0;
        }

        public Boolean Dopisz()
        {
            // Each column value is bound as a value, DbType and size triple in the order of @0 to
            // @28. Strings use their current length, or 1 when null, as the size. The decimals are
            // wrapped in Paczka with the precision and scale noted on their fields: (10,2), (6,2)
            // or (10,4). DataCzas is GetDate() on the server, not the object's dataCzas.
            baza.PolBezW(@"insert into KPZasChor(TypUmowy, NrEwid, NrZasilku, NrAbsencji, NrUmowy, PodstDodat, OkrZasOd, OkrZasDo, DniKalend, CzyKorekta, DniKorekty, KodZasilku, PodstawaNetto, LMcyZaliczonych, ProcZasilku, WyrownanieDoMin, StawkaDz, StawkaDzZwalor, KwotaZasilku, WskWaloryzacji, InneWyplatyNetto, RokMcLPAbs, RokMcLPZas, NrListyAbs, NrListyZas, LMcyDoPodstawy, RokMc1Podstawy, NrZasilkuMagic, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, GetDate())"
, typUmowy ?? (Object)DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1
, nrEwid ?? (Object)DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1
, nrZasilku ?? (Object)DBNull.Value, DbType.Int32, nrZasilku != null ? 4 : 1
, nrAbsencji ?? (Object)DBNull.Value, DbType.Int32, nrAbsencji != null ? 4 : 1
, nrUmowy ?? (Object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length
, podstDodat ?? (Object)DBNull.Value, DbType.StringFixedLength, podstDodat != null ? 1 : 1
, okrZasOd ?? (Object)DBNull.Value, DbType.DateTime, okrZasOd != null ? 4 : 1
, okrZasDo ?? (Object)DBNull.Value, DbType.DateTime, okrZasDo != null ? 4 : 1
, dniKalend ?? (Object)DBNull.Value, DbType.Int16, dniKalend != null ? 2 : 1
, czyKorekta ?? (Object)DBNull.Value, DbType.Boolean, czyKorekta != null ? 1 : 1
, dniKorekty ?? (Object)DBNull.Value, DbType.Int16, dniKorekty != null ? 2 : 1
, kodZasilku ?? (Object)DBNull.Value, DbType.AnsiString, kodZasilku == null ? 1 : kodZasilku.Length
, new Paczka(podstawaNetto ?? (Object)DBNull.Value, 10, 2), DbType.Decimal, 5
, lMcyZaliczonych ?? (Object)DBNull.Value, DbType.Int16, lMcyZaliczonych != null ? 2 : 1
, procZasilku ?? (Object)DBNull.Value, DbType.Int16, procZasilku != null ? 2 : 1
, new Paczka(wyrownanieDoMin ?? (Object)DBNull.Value, 10, 2), DbType.Decimal, 5
, new Paczka(stawkaDz ?? (Object)DBNull.Value, 6, 2), DbType.Decimal, 5
, new Paczka(stawkaDzZwalor ?? (Object)DBNull.Value, 6, 2), DbType.Decimal, 5
, new Paczka(kwotaZasilku ?? (Object)DBNull.Value, 10, 2), DbType.Decimal, 5
, new Paczka(wskWaloryzacji ?? (Object)DBNull.Value, 10, 4), DbType.Decimal, 5
, new Paczka(inneWyplatyNetto ?? (Object)DBNull.Value, 10, 2), DbType.Decimal, 5
, rokMcLPAbs ?? (Object)DBNull.Value, DbType.AnsiString, rokMcLPAbs == null ? 1 : rokMcLPAbs.Length
, rokMcLPZas ?? (Object)DBNull.Value, DbType.AnsiString, rokMcLPZas == null ? 1 : rokMcLPZas.Length
, nrListyAbs ?? (Object)DBNull.Value, DbType.Int16, nrListyAbs != null ? 2 : 1
, nrListyZas ?? (Object)DBNull.Value, DbType.Int16, nrListyZas != null ? 2 : 1
, lMcyDoPodstawy ?? (Object)DBNull.Value, DbType.Int16, lMcyDoPodstawy != null ? 2 : 1
, rokMc1Podstawy ?? (Object)DBNull.Value, DbType.AnsiString, rokMc1Podstawy == null ? 1 : rokMc1Podstawy.Length
, nrZasilkuMagic ?? (Object)DBNull.Value, DbType.Int32, nrZasilkuMagic != null ? 4 : 1
, upr.Login, DbType.AnsiString, upr.Login.Length
);
            // Returns true whenever PolBezW does not throw. A failed insert, such as a duplicate
            // key, reaches the caller as an exception, not as false.
            return true;
        }

        public Boolean Modyfikuj()
        {
            // Parameters @29 to @31 repeat the key from the object's current fields, so the WHERE
            // clause and the SET clause use the same key values. To change a key column, the row
            // must be deleted and inserted again rather than modified here.
            baza.PolBezW(@"update KPZasChor set TypUmowy=@0, NrEwid=@1, NrZasilku=@2, NrAbsencji=@3, NrUmowy=@4, PodstDodat=@5, OkrZasOd=@6, OkrZasDo=@7, DniKalend=@8, CzyKorekta=@9, DniKorekty=@10, KodZasilku=@11, PodstawaNetto=@12, LMcyZaliczonych=@13, ProcZasilku=@14, WyrownanieDoMin=@15, StawkaDz=@16, StawkaDzZwalor=@17, KwotaZasilku=@18, WskWaloryzacji=@19, InneWyplatyNetto=@20, RokMcLPAbs=@21, RokMcLPZas=@22, NrListyAbs=@23, NrListyZas=@24, LMcyDoPodstawy=@25, RokMc1Podstawy=@26, NrZasilkuMagic=@27, Oper=@28, DataCzas=GetDate() where TypUmowy=@29 and NrEwid=@30 and NrZasilku=@31"
, typUmowy ?? (Object)DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1
, nrEwid ?? (Object)DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1
, nrZasilku ?? (Object)DBNull.Value, DbType.Int32, nrZasilku != null ? 4 : 1
, nrAbsencji ?? (Object)DBNull.Value, DbType.Int32, nrAbsencji != null ? 4 : 1
, nrUmowy ?? (Object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length
, podstDodat ?? (Object)DBNull.Value, DbType.StringFixedLength, podstDodat != null ? 1 : 1
, okrZasOd ?? (Object)DBNull.Value, DbType.DateTime, okrZasOd != null ? 4 : 1
, okrZasDo ?? (Object)DBNull.Value, DbType.DateTime, okrZasDo != null ? 4 : 1
, dniKalend ?? (Object)DBNull.Value, DbType.Int16, dniKalend != null ? 2 : 1
, czyKorekta ?? (Object)DBNull.Value, DbType.Boolean, czyKorekta != null ? 1 : 1
, dniKorekty ?? (Object)DBNull.Value, DbType.Int16, dniKorekty != null ? 2 : 1
, kodZasilku ?? (Object)DBNull.Value, DbType.AnsiString, kodZasilku == null ? 1 : kodZasilku.Length
, new Paczka(podstawaNetto ?? (Object)DBNull.Value, 10, 2), DbType.Decimal, 5
, lMcyZaliczonych ?? (Object)DBNull.Value, DbType.Int16, lMcyZaliczonych != null ? 2 : 1
, procZasilku ?? (Object)DBNull.Value, DbType.Int16, procZasilku != null ? 2 : 1
, new Paczka(wyrownanieDoMin ?? (Object)DBNull.Value, 10, 2), DbType.Decimal, 5
, new Paczka(stawkaDz ?? (Object)DBNull.Value, 6, 2), DbType.Decimal, 5
, new Paczka(stawkaDzZwalor ?? (Object)DBNull.Value, 6, 2), DbType.Decimal, 5
, new Paczka(kwotaZasilku ?? (Object)DBNull.Value, 10, 2), DbType.Decimal, 5
, new Paczka(wskWaloryzacji ?? (Object)DBNull.Value, 10, 4), DbType.Decimal, 5
, new Paczka(inneWyplatyNetto ?? (Object)DBNull.Value, 10, 2), DbType.Decimal, 5
, rokMcLPAbs ?? (Object)DBNull.Value, DbType.AnsiString, rokMcLPAbs == null ? 1 : rokMcLPAbs.Length
, rokMcLPZas ?? (Object)DBNull.Value, DbType.AnsiString, rokMcLPZas == null ? 1 : rokMcLPZas.Length
, nrListyAbs ?? (Object)DBNull.Value, DbType.Int16, nrListyAbs != null ? 2 : 1
, nrListyZas ?? (Object)DBNull.Value, DbType.Int16, nrListyZas != null ? 2 : 1
, lMcyDoPodstawy ?? (Object)DBNull.Value, DbType.Int16, lMcyDoPodstawy != null ? 2 : 1
, rokMc1Podstawy ?? (Object)DBNull.Value, DbType.AnsiString, rokMc1Podstawy == null ? 1 : rokMc1Podstawy.Length
, nrZasilkuMagic ?? (Object)DBNull.Value, DbType.Int32, nrZasilkuMagic != null ? 4 : 1
, upr.Login, DbType.AnsiString, upr.Login.Length
, typUmowy ?? (Object)DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1
, nrEwid ?? (Object)DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1
, nrZasilku ?? (Object)DBNull.Value, DbType.Int32, nrZasilku != null ? 4 : 1
);
            // The method returns true even when no row matched the key, because the affected row
            // count is not checked.
            return true;
        }


        public Boolean Usun()
        {
            // OtworzTransakcje reports through otw whether this call started the transaction.
            // Commit, rollback and closing the connection happen only in that case; otherwise they
            // are left to whoever opened it.
            baza.OtworzPolaczenie();
            Boolean otw = baza.OtworzTransakcje();
            // These assignments change only the object. Modyfikuj writes upr.Login and GetDate()
            // itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update and the delete share one transaction, so a failed delete also rolls
                // back this audit update when this method owns the transaction.
                Modyfikuj(); // zapis kto usuwa oraz w ktorym czasie
                baza.PolBezW("delete from KPZasChor where TypUmowy=@0 and NrEwid=@1 and NrZasilku=@2 ",
typUmowy ?? (Object)DBNull.Value, DbType.StringFixedLength, typUmowy != null ? 1 : 1,
nrEwid ?? (Object)DBNull.Value, DbType.Int32, nrEwid != null ? 4 : 1,
nrZasilku ?? (Object)DBNull.Value, DbType.Int32, nrZasilku != null ? 4 : 1
);
                // Commits with true and closes the connection only when otw is true. When it is
                // false, nothing is committed at this point.
                if (otw) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // Rolls back with false before rethrowing, so the exception still reaches the
                // caller after the transaction is closed.
                if (otw) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from a row of any query on this table. Each column is read by its
        /// PascalCase name, and a name lookup is case-insensitive.
        /// </summary>
        public static KPZasChor DataRow2KPZasChor(DataRow dr)
        {
            try
            {
                KPZasChor x = new KPZasChor();
                // Every field has its own try/catch, so a missing column or text that does not
                // parse leaves just that field null while the rest are filled. For example, rows
                // from DajWiersze have LMcyZaliczonych renamed to lMcy, so lMcyZaliczonych stays
                // null. Char columns take the first character of their text, and an empty string
                // there also leaves null.
                try { x.typUmowy=dr.IsNull("TypUmowy")?null:(Char?)dr["TypUmowy"].ToString()[0]; } catch {}
                try { x.nrEwid=dr.IsNull("NrEwid")?null:(Int32?)Int32.Parse(dr["NrEwid"].ToString()); } catch {}
                try { x.nrZasilku=dr.IsNull("NrZasilku")?null:(Int32?)Int32.Parse(dr["NrZasilku"].ToString()); } catch {}
                try { x.nrAbsencji=dr.IsNull("NrAbsencji")?null:(Int32?)Int32.Parse(dr["NrAbsencji"].ToString()); } catch {}
                try { x.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); } catch { }
                try { x.podstDodat=dr.IsNull("PodstDodat")?null:(Char?)dr["PodstDodat"].ToString()[0]; } catch {}
                // Dates, decimals, integers and booleans are converted through their string form
                // with DateTime.Parse, Decimal.Parse, Int32.Parse and Boolean.Parse. A bit column
                // gives "True" or "False", which Boolean.Parse accepts.
                try { x.okrZasOd=dr.IsNull("OkrZasOd")?null:(DateTime?)DateTime.Parse(dr["OkrZasOd"].ToString()); } catch {}
                try { x.okrZasDo=dr.IsNull("OkrZasDo")?null:(DateTime?)DateTime.Parse(dr["OkrZasDo"].ToString()); } catch {}
                try { x.dniKalend=dr.IsNull("DniKalend")?null:(Int32?)Int32.Parse(dr["DniKalend"].ToString()); } catch {}
                try { x.czyKorekta=dr.IsNull("CzyKorekta")?null:(Boolean?)Boolean.Parse(dr["CzyKorekta"].ToString()); } catch {}
                try { x.dniKorekty=dr.IsNull("DniKorekty")?null:(Int32?)Int32.Parse(dr["DniKorekty"].ToString()); } catch {}
                try { x.kodZasilku = dr.IsNull("KodZasilku") ? null : dr["KodZasilku"].ToString(); } catch { }
                try { x.podstawaNetto=dr.IsNull("PodstawaNetto")?null:(Decimal?)Decimal.Parse(dr["PodstawaNetto"].ToString()); } catch {}
                try { x.lMcyZaliczonych=dr.IsNull("LMcyZaliczonych")?null:(Int32?)Int32.Parse(dr["LMcyZaliczonych"].ToString()); } catch {}
                try { x.procZasilku=dr.IsNull("ProcZasilku")?null:(Int32?)Int32.Parse(dr["ProcZasilku"].ToString()); } catch {}
                try { x.wyrownanieDoMin=dr.IsNull("WyrownanieDoMin")?null:(Decimal?)Decimal.Parse(dr["WyrownanieDoMin"].ToString()); } catch {}
                try { x.stawkaDz=dr.IsNull("StawkaDz")?null:(Decimal?)Decimal.Parse(dr["StawkaDz"].ToString()); } catch {}
                try { x.stawkaDzZwalor=dr.IsNull("StawkaDzZwalor")?null:(Decimal?)Decimal.Parse(dr["StawkaDzZwalor"].ToString()); } catch {}
                try { x.kwotaZasilku=dr.IsNull("KwotaZasilku")?null:(Decimal?)Decimal.Parse(dr["KwotaZasilku"].ToString()); } catch {}
                try { x.wskWaloryzacji=dr.IsNull("WskWaloryzacji")?null:(Decimal?)Decimal.Parse(dr["WskWaloryzacji"].ToString()); } catch {}
                try { x.inneWyplatyNetto=dr.IsNull("InneWyplatyNetto")?null:(Decimal?)Decimal.Parse(dr["InneWyplatyNetto"].ToString()); } catch {}
                try { x.rokMcLPAbs = dr.IsNull("RokMcLPAbs") ? null : dr["RokMcLPAbs"].ToString(); } catch { }
                try { x.rokMcLPZas = dr.IsNull("RokMcLPZas") ? null : dr["RokMcLPZas"].ToString(); } catch { }
                try { x.nrListyAbs=dr.IsNull("NrListyAbs")?null:(Int32?)Int32.Parse(dr["NrListyAbs"].ToString()); } catch {}
                try { x.nrListyZas=dr.IsNull("NrListyZas")?null:(Int32?)Int32.Parse(dr["NrListyZas"].ToString()); } catch {}
                try { x.lMcyDoPodstawy=dr.IsNull("LMcyDoPodstawy")?null:(Int32?)Int32.Parse(dr["LMcyDoPodstawy"].ToString()); } catch {}
                try { x.rokMc1Podstawy = dr.IsNull("RokMc1Podstawy") ? null : dr["RokMc1Podstawy"].ToString(); } catch { }
                try { x.nrZasilkuMagic=dr.IsNull("NrZasilkuMagic")?null:(Int32?)Int32.Parse(dr["NrZasilkuMagic"].ToString()); } catch {}
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { x.dataCzas=dr.IsNull("DataCzas")?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
                return x;
            }
            catch
            {
                // Reached only if creating the object itself fails, because each per-field failure
                // is already caught inside.
                return null;
            }
        }

        /// <summary>
        /// Linear search for the row whose three key columns equal the object's key, compared as
        /// text. Nullable.ToString and DBNull.ToString both give an empty string, so a null key
        /// part matches a DBNull cell.
        /// </summary>
        public static int SzukajPozWDT(KPZasChor x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (
dt.Rows[i]["TypUmowy"].ToString() != x.typUmowy.ToString()||dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString()||dt.Rows[i]["NrZasilku"].ToString() != x.nrZasilku.ToString()))
                    i++;
                // Returns the row index. Returns -1 when no row matches or when x is null.
                if (i != dt.Rows.Count)
                    return i;
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose column text equals wartKolumny exactly, converted by
        /// DataRow2KPZasChor. An unknown column name throws inside the try and gives null, as does
        /// no match.
        /// </summary>
        public static KPZasChor SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2KPZasChor(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region "Metody INTERFEJSU wg 'Standardy_Interfejsow_klasy_dziedzinowe.doc'"

        /// <summary>
        /// Returns null for any key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return null;
        }

        /// <summary>
        /// Returns false for any key.
        /// </summary>
        public Boolean I_SprawdzPoprawnosc(String klucz)
        {
            return false;
        }

        /// <summary>
        /// Returns an empty string for any key.
        /// </summary>
        public String I_PobierzOpis(String klucz)
        {
            return "";
        }

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        public String I_DajKlucz()
        {
            return "";
        }

        #endregion

        #region Metody specyficzne dla aplikacji

        /// <summary>
        /// Returns a person's rows for display. LMcyZaliczonych comes out as lMcy, and
        /// lMcyDoPodstawy, rokMc1Podstawy and nrZasilkuMagic are not selected, so these rows give
        /// DataRow2KPZasChor an incomplete object.
        /// </summary>
        public static DataTable DajWiersze(int nrEwid)
        {
            return baza.PolDajDT_DA(@"select typUmowy, nrEwid, nrZasilku, nrAbsencji, nrUmowy, podstDodat, okrZasOd, okrZasDo, dniKalend, czyKorekta, dniKorekty, kodZasilku, podstawaNetto, LMcyZaliczonych as lMcy, procZasilku, wyrownanieDoMin, stawkaDz, stawkaDzZwalor, kwotaZasilku, wskWaloryzacji, inneWyplatyNetto, rokMcLPAbs, rokMcLPZas, nrListyAbs, nrListyZas, oper, dataCzas from KPZasChor where NrEwid=@0", nrEwid, DbType.Int32, 32);
        }

        // dodatkowa opcja DajWierszeWOkresie
        public static DataTable DajWierszeWOkresie(int nrEwid, DateTime pDataOd, DateTime pDataDo)
        {
            // Keeps periods that overlap [pDataOd, pDataDo] with both ends inclusive. The period
            // must start on or before the range end (@2) and end on or after the range start (@1).
            // For example, a period from day 10 to day 20 matches a range of day 15 to day 25,
            // because 10 <= 25 and 20 >= 15; a period ending on day 14 does not.
            return baza.PolDajDT_DA(@"select * from KPZasChor where NrEwid=@0 and OkrZasOd<=@2 and OkrZasDo>=@1", nrEwid, DbType.Int32, 32, pDataOd, DbType.DateTime, 8, pDataDo, DbType.DateTime, 8);
        }


        // dodatkowa opcja DajWierszeWOkresie
        public static DataTable DajWierszeWOkresie(DateTime pDataOd, DateTime pDataDo)
        {
            // Uses the same inclusive overlap test as the overload above, but across all people.
            // Here @0 is the range start and @1 the range end.
            return baza.PolDajDT_DA(@"select * from KPZasChor where OkrZasOd<=@1 and OkrZasDo>=@0", pDataOd, DbType.DateTime, 8, pDataDo, DbType.DateTime, 8);
        }

        public static KPZasChor[] DajDlaRokMcLpABS(string rokmclpabs, string[] kodyzasilku, int? nrewid = null)
        {            
            // The first triple binds rokmclpabs to @0. Each code then adds its own triple, so with
            // n codes the list holds 3 * (n + 1) items.
            List<object> parametry = new List<object> { rokmclpabs ?? (Object)DBNull.Value, DbType.AnsiString, rokmclpabs == null ? 1 : rokmclpabs.Length };
            // kodyzasilku must be non-null and should hold at least one code, because its Length
            // is read here and its names form the IN list.
            string[] nazwyParam = new string[kodyzasilku.Length];
            for (int i = 0; i < kodyzasilku.Length; i++)
            {
                // Parameter names start at @1 because @0 is taken by rokmclpabs. For example, two
                // codes give nazwyParam "@1" and "@2", and strKody becomes "(@1,@2)".
                nazwyParam[i] = "@" + (i + 1).ToString();
                parametry.Add(kodyzasilku[i] ?? (Object)DBNull.Value);
                parametry.Add(DbType.AnsiString);
                parametry.Add(kodyzasilku[i] == null ? 1 : kodyzasilku[i].Length);
            }
            string strKody = "(" + string.Join(",", nazwyParam) + ")";
            string sql = @"select * from KPZasChor 
                              where rokmclpabs=@0 ";
            sql = sql + " AND kodzasilku in " + strKody;
            // nrewid is an int, so it is appended as literal digits rather than bound as a
            // parameter. When it is null, rows of all people are returned.
            if (nrewid.HasValue) sql = sql + " AND nrewid = " + nrewid.Value.ToString();

            // Every row becomes an object through DataRow2KPZasChor. Because the query uses select
            // *, all columns are available to it.
            return baza.PolDajDT_DA(sql, parametry.ToArray())
                .AsEnumerable().Select(rw => DataRow2KPZasChor(rw)).ToArray();
        }

        public static KPZasChor[] DajDlaRokMcLpZAS(string rokmclpzas, string kodzasilku, int? nrewid = null)
        {
            string sql = @"select * from KPZasChor 
                              where rokmclpzas=@0 and kodzasilku=@1";
            // When nrewid has no value, the filter is left out and rows of every person with this
            // list and code are returned.
            if (nrewid.HasValue) sql = sql + " AND nrewid = " + nrewid.Value.ToString();
            // Sorting by OkrZasDo descending puts the allowance with the latest end date at index
            // 0 of the returned array.
            sql += " ORDER BY OkrZasDo DESC";

            return baza.PolDajDT_DA(sql, rokmclpzas ?? (Object)DBNull.Value, DbType.AnsiString, rokmclpzas == null ? 1 : rokmclpzas.Length, kodzasilku ?? (Object)DBNull.Value, DbType.AnsiString, kodzasilku == null ? 1 : kodzasilku.Length)
                .AsEnumerable().Select(rw => DataRow2KPZasChor(rw)).ToArray();
        }

        /// <summary> Zwraca kolejny numer zasiłku w ramach danej umowy </summary>
        public static int DajNastepnyNrZasilku(TypUmowyEnum typUmowy, int nrEwid)
        {
            // COALESCE makes the first number 1 when the contract has no rows. With an existing
            // maximum of 7, the next number is 8. The value is computed at read time, so two
            // callers that read before either inserts get the same number.
            string sql = @"SELECT	COALESCE( MAX(NrZasilku), 0 ) + 1
FROM	KPZasChor
WHERE	TypUmowy = @0
	AND	NrEwid = @1";
            // Only the first character of the enum's code is bound, as a fixed one-character
            // string, to match the char(1) TypUmowy column.
            return baza.PolDajInt(sql, KPEnumRozszerzenia.DajKod(typUmowy)[0], DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, sizeof(int));
        }

        public static void DajWszystkoDlaOsobyTypUmowyIGrupy(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum grupaUmow, DataSet ds)
        {
            // The INNER JOIN with KPAbsenc drops allowance rows that have no matching absence,
            // while the LEFT JOIN with XSlSkPl keeps rows whose code has no short name.
            // CustDniNarast counts days from DCiagAbsencji to OkrZasDo inclusive: a chain start on
            // day 1 and an end on day 10 gives 9 + 1 = 10, and 0 when a date is null.
            // CustPodstawaNaMc divides the basis by the counted months, for example 3000.00 / 3 =
            // 1000.00, and is NULL when there are 0 months. CustOkresZasIloscDni adds up the
            // inclusive lengths of all absences in the same DCiagOkresZas chain, for example 5 + 3
            // = 8.
            string sql = @"SELECT	Zas.TypUmowy, Zas.NrEwid, Zas.NrZasilku, Zas.NrAbsencji, Zas.NrUmowy, Zas.PodstDodat, Zas.OkrZasOd, Zas.OkrZasDo, Zas.DniKalend, Zas.CzyKorekta, Zas.DniKorekty, Zas.KodZasilku, Zas.PodstawaNetto, Zas.LMcyZaliczonych, Zas.ProcZasilku, Zas.WyrownanieDoMin, Zas.StawkaDz, Zas.StawkaDzZwalor, Zas.KwotaZasilku, Zas.WskWaloryzacji, Zas.InneWyplatyNetto, Zas.RokMcLPAbs, Zas.RokMcLPZas, Zas.NrListyAbs, Zas.NrListyZas, Zas.LMcyDoPodstawy, Zas.RokMc1Podstawy, Zas.Oper, Zas.DataCzas, Absenc.DCiagAbsencji KPAbsencDCiagAbsencji, Absenc.DCiagOkresZas KPAbsencDCiagOkresZas, Absenc.DCiagPodstawy KPAbsencDCiagPodstawy, Absenc.DataOd KPAbsencDataOd, Absenc.DataDo KPAbsencDataDo, SkPlZas.NazwaSkr XSlSkPlNazwaSkr, COALESCE(DATEDIFF(DAY, Absenc.DCiagAbsencji, Zas.OkrZasDo) + 1, 0) CustDniNarast, CASE WHEN LMcyZaliczonych <> 0 THEN ROUND(PodstawaNetto / LMcyZaliczonych, 2) ELSE NULL END CustPodstawaNaMc,
		(SELECT	SUM( COALESCE(DATEDIFF(DAY, AbsencWew.DataOd, AbsencWew.DataDo) + 1, 0 ))
		 FROM	KPAbsenc AbsencWew
		 WHERE	AbsencWew.TypUmowy = Zas.TypUmowy
			AND	AbsencWew.NrEwid = Zas.NrEwid
			AND AbsencWew.DCiagOkresZas = Absenc.DCiagOkresZas) CustOkresZasIloscDni
FROM	KPZasChor Zas
INNER JOIN	KPAbsenc Absenc
	ON	Zas.TypUmowy = Absenc.TypUmowy
	AND	Zas.NrEwid = Absenc.NrEwid
	AND	Zas.NrAbsencji = Absenc.NrAbsencji
LEFT OUTER JOIN XSlSkPl SkPlZas
    ON  SkPlZas.KodSkl = Zas.KodZasilku
WHERE	((@0 = '1' AND Zas.TypUmowy = '1')
        OR  (@0 <> '1' AND Zas.TypUmowy <> '1'))
	AND	Zas.NrEwid = @1
	AND	Zas.PodstDodat = @2
ORDER BY    Zas.OkrZasOd";
            // @0 selects the contract side: code '1' keeps only TypUmowy '1', and any other code
            // keeps every type other than '1'. @2 is the first character of the group's code,
            // compared with PodstDodat. The rows fill the "KPZasChor" table of ds, sorted by
            // OkrZasOd.
            baza.PolDajDS_DA(sql, "KPZasChor", ds, KPEnumRozszerzenia.DajKod(typUmowy)[0], DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, sizeof(int), KPEnumRozszerzenia.DajKod(grupaUmow)[0], DbType.AnsiStringFixedLength, 1);
        }

        public static void DajWszystkoWydruk(int rok, char wariant, int? nrEwid, TypUmowyEnum? typUmowy, TypUmowyOPraceEnum? grupaUmow, DataSet ds)
        {
            // wariant 'A' selects by the year in which the allowance starts, and 'W' by the year
            // of the payment date. With 'W', rows that found no payment in the LEFT JOIN have a
            // NULL date and drop out. RokMcLpZas is split into its first four characters as the
            // year and its last two as the month to find the payment list. Lists numbered 0 are
            // never joined. Rows with contract type '1' are paired with register 'P', and all
            // others with 'C'.
            string sql = @"SELECT	Zas.RokMcLpZas, 
            Zas.TypUmowy, 
            Zas.NrEwid, 
            Zas.NrZasilku, 
            Zas.PodstDodat, 
            Zas.OkrZasOd, 
            Zas.OkrZasDo, 
            Zas.DniKalend, 
            Zas.CzyKorekta, 
            Zas.DniKorekty, 
            Zas.KodZasilku, 
            Zas.PodstawaNetto, 
            Zas.LMcyZaliczonych, 
            Zas.ProcZasilku, 
            Zas.StawkaDz, 
            Zas.StawkaDzZwalor, 
            Zas.KwotaZasilku, 
            Zas.RokMcLPZas, 
            Zas.NrListyZas, 
            Zas.KodZasilku + CASE WHEN SkPl.NazwaSkr IS NOT NULL THEN ' ' + SkPl.NazwaSkr ELSE '' END RodzajZasilkuINazwa, 
            CASE WHEN Zas.TypUmowy = '1' THEN 'P' ELSE 'C' END ZasRejestrLp,
            Wyp.DataWyplaty KPWyplatyRejestrDataWyplaty, 
            XKop.Nazwisko + ' ' + XKop.Imie1 AS XKopNazwiskoImie, 
            CASE WHEN Zas.LMcyZaliczonych <> 0 THEN ROUND(Zas.PodstawaNetto / Zas.LMcyZaliczonych, 2) ELSE NULL END CustPodstawaNaMc
FROM	KPZasChor Zas
LEFT OUTER JOIN	XSlSkPl SkPl
	ON	Zas.KodZasilku = SkPl.KodSkl
LEFT OUTER JOIN	KPWyplatyRejestr Wyp
	ON	Zas.NrListyZas <> 0
    AND CONVERT(INT, LEFT(Zas.RokMcLpZas, 4)) = Wyp.RokObrach
	AND	CONVERT(INT, RIGHT(Zas.RokMcLpZas, 2)) = Wyp.McObrach
	AND	Zas.NrListyZas = Wyp.NrListy
	AND	Wyp.RejestrLp = CASE WHEN Zas.TypUmowy = '1' THEN 'P' ELSE 'C' END
LEFT OUTER JOIN KPKOP Kop
	ON	Zas.NrEwid = Kop.NrEwid
LEFT OUTER JOIN	XKop
	ON Kop.NrEwid = XKop.NrEwid
	AND	Kop.SySlow = XKop.SySlow
WHERE	((@0 = 'A' AND @1 = DATEPART(YEAR, Zas.OkrZasOd))
		OR	(@0 = 'W' AND @1 = DATEPART(YEAR, Wyp.DataWyplaty)))
	AND	(@2 IS NULL
		OR Zas.NrEwid = @2)
	AND	(@3 IS NULL
		OR ((@3 = '1' AND Zas.TypUmowy = '1')
			OR (@3 <> '1' AND Zas.TypUmowy <> '1')))
	AND (@4 IS NULL
		OR @4 = Zas.PodstDodat)
ORDER BY	Zas.NrEwid, 
			CASE WHEN Zas.TypUmowy = '1' THEN 'P' ELSE 'C' END DESC,
			Zas.PodstDodat DESC,
			Zas.KodZasilku";
            // A null nrEwid, typUmowy or grupaUmow is sent as DBNull, and the matching "@n IS
            // NULL" branch then turns that filter off. For example, passing only rok and wariant
            // lists every person, contract type and group for that year.
            baza.PolDajDS_DA(sql, "KPZasChor", ds, wariant, DbType.AnsiStringFixedLength, 1, rok, DbType.Int16, rok, nrEwid.HasValue ? (object)nrEwid.Value : DBNull.Value, DbType.Int32, nrEwid.HasValue ? sizeof(int) : 1,
                typUmowy.HasValue ? (object)KPEnumRozszerzenia.DajKod(typUmowy.Value)[0] : DBNull.Value, DbType.AnsiStringFixedLength, 1,
                grupaUmow.HasValue ? (object)KPEnumRozszerzenia.DajKod(grupaUmow.Value)[0] : DBNull.Value, DbType.AnsiStringFixedLength, 1);
        }

        /// <summary> Czy istnieje wiersz zasiłku dla podanej absencji? </summary>
        public static bool CzyIstniejeDlaAbsencji(char typUmowy, int nrEwid, int nrAbsencji)
        {
            string sql = @"SELECT	COUNT(*)
FROM	KPZasChor
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	NrAbsencji = @2";
            // True when at least one allowance row points to this absence, including correction
            // rows.
            return baza.PolDajInt(sql, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, sizeof(int), nrAbsencji, DbType.Int32, sizeof(int)) > 0;
        }

        /// <summary> Czy istnieje wiersz zasiłku dla podanej nr zasilku magic? </summary>
        public static bool CzyIstniejeDlaNrZasilkuMagic(char typUmowy, int nrEwid, int nrAbsencji, int nrZasilkuMagic)
        {
            string sql = @"SELECT	COUNT(*)
FROM	KPZasChor
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	NrAbsencji = @2
    AND NrZasilkuMagic = @3";
            // Adds NrZasilkuMagic to the absence match, so the result is true only for the row
            // generated with that reference number.
            return baza.PolDajInt(sql, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, sizeof(int), nrAbsencji, DbType.Int32, sizeof(int), nrZasilkuMagic, DbType.Int32, sizeof(int)) > 0;
        }
    
        //MAGIC 
        public static int DajNrZasilkuDlaNrZasilkuMagic(char typUmowy, int nrEwid, int nrAbsencji, int nrZasilkuMagic)
        {
            string sql = @"SELECT	NrZasilku
FROM	KPZasChor
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	NrAbsencji = @2
    AND NrZasilkuMagic = @3";
            int temp = 0;
            try
            {
                // Any exception from the lookup is swallowed, so 0 is returned both when reading
                // fails and when the caller should treat the result as "no allowance".
                temp = baza.PolDajInt(sql, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, sizeof(int), nrAbsencji, DbType.Int32, sizeof(int), nrZasilkuMagic, DbType.Int32, sizeof(int));
            }
            catch { }
            return temp;
        }

        /// <summary> Zwraca NrZasilku dla podanej absencji, czykorekta > 0 nie uwzględniamy, bo będzie mnie niż jeden rekord</summary>
        public static int DajNrZasilkuDlaAbsencji(char typUmowy, int nrEwid, int nrAbsencji)
        {
            string sql = @"SELECT	NrZasilku
FROM	KPZasChor
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	NrAbsencji = @2
    AND czykorekta = 0";
            int temp=0;
            try
            {
                // Only non-correction rows are considered (czykorekta = 0). Any exception is
                // swallowed, so the result is then 0.
                temp = baza.PolDajInt(sql, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, sizeof(int), nrAbsencji, DbType.Int32, sizeof(int));
            }
            catch{ }
            return temp;
        }

        /// <summary> Zwraca wszystkie okresy trwania zasiłków dla danej absencji </summary>
        public static PrzedzialCzasu[] DajOkresyDlaAbsencji(char typUmowy, int nrEwid, int nrAbsencji)
        {
            string sql = @"SELECT	OkrZasOd, OkrZasDo
FROM	KPZasChor
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	NrAbsencji = @2";
            List<PrzedzialCzasu> temp = new List<PrzedzialCzasu>();
            // The reader is closed by the using block. Each row becomes one PrzedzialCzasu, and
            // when no row matches the returned array is empty.
            using (IDataReader dr = baza.PolDajDataReader(sql, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, sizeof(int), nrAbsencji, DbType.Int32, sizeof(int)))
            {
                while (dr.Read())
                {
                    temp.Add(new PrzedzialCzasu(dr.GetDateTime(0), dr.GetDateTime(1)));
                }
            }
            return temp.ToArray();
        }

        /// <summary> Zwraca sumaryczny przedział czasu trwania zasiłków dla danej absencji </summary>
        public static PrzedzialCzasu DajBrzegiOkresowDlaAbsencji(char typUmowy, int nrEwid, int nrAbsencji)
        {
            // The aggregate always returns exactly one row. When the absence has no allowances,
            // both values are NULL and the method returns null. For example, periods from day 1 to
            // day 10 and from day 11 to day 20 give the span from day 1 to day 20.
            string sql = @"SELECT	MIN(OkrZasOd), MAX(OkrZasDo)
FROM	KPZasChor
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	NrAbsencji = @2";
            PrzedzialCzasu zwraca = null;
            using (IDataReader dr = baza.PolDajDataReader(sql, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, sizeof(int), nrAbsencji, DbType.Int32, sizeof(int)))
            {
                if (dr.Read() && !dr.IsDBNull(0) && !dr.IsDBNull(1))
                {
                    zwraca = new PrzedzialCzasu(dr.GetDateTime(0), dr.GetDateTime(1));
                }
            }
            return zwraca;
        }

        /// <summary> Zwraca ostatnią datę rozliczoną dla danej absencji lub null jeżeli nie ma, nie interesują nas anulowania </summary>
        public static DateTime? DajOstatniaDateRozliczonaDlaNrAbsencji(char typUmowy, int nrEwid, int nrAbsencji)
        {
            // MAX over zero rows gives one NULL row, which is returned as null. All rows of the
            // absence are included, correction rows too.
            string sql = @"SELECT	MAX(OkrZasDo)
FROM	KPZasChor
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	NrAbsencji = @2";
            DateTime? zwraca = null;
            using (IDataReader dr = baza.PolDajDataReader(sql, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, sizeof(int), nrAbsencji, DbType.Int32, sizeof(int)))
            {
                if (dr.Read() && !dr.IsDBNull(0))
                {
                    zwraca = dr.GetDateTime(0);
                }
            }
            return zwraca;
        }


        /// <summary> Zwraca zasiłek ostatni dla danej daty ciągłości podstaw przed okrZasOdPrzedData.</summary>
        /// <returns> null - ewentualnie nie znaleziono poprzedniego zasiłku </returns>
        public static KPZasChor DajPoprzedniZasilekDlaDatyCiaglosciPodstaw(int nrEwid, char typUmowy, char podstDodat, DateTime okrZasOdPrzedData, DateTime dataCiaglosciPodstawy)
        {
            // Takes the latest-starting allowance that begins strictly before okrZasOdPrzedData
            // and whose absence has this DCiagPodstawy. An allowance starting exactly on that date
            // is therefore not its own predecessor.
            string sql = @"SELECT TOP(1) Zas.*
FROM KPZasChor  Zas
INNER JOIN  KPAbsenc Absenc
	ON	Zas.TypUmowy= Absenc.TypUmowy
	AND	Zas.NrEwid = Absenc.NrEwid
	AND	Zas.NrAbsencji = Absenc.NrAbsencji
WHERE Zas.NrEwid = @0 
	AND	Zas.TypUmowy = @1
	AND Zas.PodstDodat = @2
	AND Zas.OkrZasOd < @3
	AND Absenc.DCiagPodstawy = @4
ORDER BY OkrZasOd DESC";

            DataTable dt = baza.PolDajDT_DA(sql,
                nrEwid, DbType.Int32, sizeof(int),
                typUmowy, DbType.AnsiStringFixedLength, 1,
                podstDodat, DbType.AnsiStringFixedLength, 1,
                okrZasOdPrzedData, DbType.DateTime, 4,
                dataCiaglosciPodstawy, DbType.DateTime, 4
                );

            KPZasChor zwraca = null;
            // When several rows exist, ORDER BY OkrZasOd DESC with TOP(1) has already reduced them
            // to one. An empty result gives null.
            if (dt.Rows.Count > 0)
                zwraca = KPZasChor.DataRow2KPZasChor(dt.Rows[0]);
            return zwraca;
        }

        /// <summary> Zwraca okresy XOX na potrzeby sprawdzenia występowania 100% na wyjątkach dla KPUOCHNIEP  </summary>
        /// <param name="dataZatrOd">Dola dla okresu podliczania</param>
        /// <param name="dataZatrDo">Góra dla okresu podliczania</param>
        public static DataTable DajOkresy_KPUOCHNIEP(int nrEwid, char podstDodat, DateTime dataZatrOd, DateTime dataZatrDo )
        {
            // Keeps the periods that overlap [dataZatrOd, dataZatrDo] with both ends inclusive (@2
            // is the start, @3 the end). Rows must also have 0 in ProcZasilku, not be corrections,
            // and belong to an absence that is not cancelled. The DATEPART conditions additionally
            // require both ends of the period to fall in the fixed year written in the query.
            string sql = @"SELECT	Zas.OkrZasOd, Zas.OkrZasDo
FROM	KPZasChor Zas
INNER JOIN KPAbsenc Absenc
	ON	Zas.TypUmowy = Absenc.TypUmowy
	AND	Zas.NrEwid = Absenc.NrEwid
	AND	Zas.NrAbsencji = absenc.NrAbsencji
WHERE	
		Zas.NrEwid = @0
	AND	Zas.PodstDodat = @1
	AND	DATEPART(YEAR, Zas.OkrZasOd) = 2003
	AND	DATEPART(YEAR, Zas.OkrZasDo) = 2003
	AND Zas.OkrZasOd <= @3
	AND	Zas.OkrZasDo >= @2
	AND Zas.ProcZasilku = 0
	AND Zas.CzyKorekta = 0
	AND	Absenc.Anulowanie = 0";

            // Parameters bind in order: nrEwid to @0, podstDodat to @1, dataZatrOd to @2 and
            // dataZatrDo to @3. The string "KPZasChor" comes before them in the argument list.
            return baza.PolDajDT_DA(sql, "KPZasChor",
                nrEwid, DbType.Int32, sizeof(int),
                podstDodat, DbType.AnsiStringFixedLength, 1, 
                dataZatrOd, DbType.DateTime, 4,
                dataZatrDo, DbType.DateTime, 4
                );
        }
        #endregion

    }

}
