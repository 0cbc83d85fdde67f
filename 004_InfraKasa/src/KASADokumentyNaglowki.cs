/*
 * Maps rows of the KASADokumentyNaglowki table to objects of this class and back, with each row
 * identified by four key columns: okresO, syRejestru, nrKolejnyRK and lpPozycjiRaportu. Read
 * methods fill a DataSet or DataTable through the static DostepBd, and
 * DataRow2KASADokumentyNaglowki turns a row into an object. Write methods (Dopisz, Modyfikuj,
 * Usun, ModyfikujLpPozycjiRK) send the object's fields as parameters and stamp the row with the
 * login from the static Uprawnienia. The two static references are shared by every instance, so
 * SetBaza and SetUprawnienia must run before any query. Helper queries report existence or the
 * highest position or document number within a register.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Kasa
{
    [InitDb]
    [InitUpr]
    public class KASADokumentyNaglowki : IKlasaDziedzinowa
    {
        /// <summary>
        /// These four fields form the row key: every lookup, update and delete filters on them, and
        /// DataSets returned here use them as the DataTable primary key.
        /// </summary>
        public Int32? okresO;
        public String syRejestru;
        public Int32? nrKolejnyRK;
        public Int32? lpPozycjiRaportu;
        public String sySlowObEw;
        public String syAnalObEw;
        public String syRodzDokumentu;
        public Int32? nrDokumentu;
        public DateTime? dataOperacji;
        public Char? dzialanie;
        public String sySlowKthOsoby;
        public String syKth;
        public Int32? nrEwidOsoby;
        public String nazwaKthOsoby;
        public String adresKthOsoby;
        public Decimal? kwotaWn;
        public Decimal? kwotaMa;
        public Boolean? wskaznikDekretacji;
        public Boolean? wskaznikDrukowania;
        public DateTime? dataKursuWaluty;
        public Decimal? kursWaluty;
        public Decimal? kwotaOperacjiPLN;
        public DateTime? dataPrzeliczeniaPLN;
        public String nazwiskoImieKlienta;
        public String rodzDokIdKlienta;
        public String nrDokIdKlienta;
        public String organWydajacyDokId;
        public String operKasjer;
        public String nazwiskoImieKasjera;
        public Boolean? blokadaEdycji;
        /// <summary>
        /// oper and dataCzas are filled when reading, but Dopisz and Modyfikuj never send these
        /// fields. They write upr.Login and the server's GetDate() instead, so assigning them
        /// before a save has no effect on the stored row.
        /// </summary>
        public String oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Static and shared by all instances and callers. If SetBaza or SetUprawnienia has not
        /// been called first, any data method dereferences null and throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// Copies every column value into the matching field without checks, so a caller can build
        /// an object for Dopisz without touching the database.
        /// </summary>
        public KASADokumentyNaglowki(Int32? okresO, String syRejestru, Int32? nrKolejnyRK, Int32? lpPozycjiRaportu, String sySlowObEw, String syAnalObEw, String syRodzDokumentu, Int32? nrDokumentu, DateTime? dataOperacji, Char? dzialanie, String sySlowKthOsoby, String syKth, Int32? nrEwidOsoby, String nazwaKthOsoby, String adresKthOsoby, Decimal? kwotaWn, Decimal? kwotaMa, Boolean? wskaznikDekretacji, Boolean? wskaznikDrukowania, DateTime? dataKursuWaluty, Decimal? kursWaluty, Decimal? kwotaOperacjiPLN, DateTime? dataPrzeliczeniaPLN, String nazwiskoImieKlienta, String rodzDokIdKlienta, String nrDokIdKlienta, String organWydajacyDokId, String operKasjer, String nazwiskoImieKasjera, Boolean? blokadaEdycji, String oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.syRejestru = syRejestru;
            this.nrKolejnyRK = nrKolejnyRK;
            this.lpPozycjiRaportu = lpPozycjiRaportu;
            this.sySlowObEw = sySlowObEw;
            this.syAnalObEw = syAnalObEw;
            this.syRodzDokumentu = syRodzDokumentu;
            this.nrDokumentu = nrDokumentu;
            this.dataOperacji = dataOperacji;
            this.dzialanie = dzialanie;
            this.sySlowKthOsoby = sySlowKthOsoby;
            this.syKth = syKth;
            this.nrEwidOsoby = nrEwidOsoby;
            this.nazwaKthOsoby = nazwaKthOsoby;
            this.adresKthOsoby = adresKthOsoby;
            this.kwotaWn = kwotaWn;
            this.kwotaMa = kwotaMa;
            this.wskaznikDekretacji = wskaznikDekretacji;
            this.wskaznikDrukowania = wskaznikDrukowania;
            this.dataKursuWaluty = dataKursuWaluty;
            this.kursWaluty = kursWaluty;
            this.kwotaOperacjiPLN = kwotaOperacjiPLN;
            this.dataPrzeliczeniaPLN = dataPrzeliczeniaPLN;
            this.nazwiskoImieKlienta = nazwiskoImieKlienta;
            this.rodzDokIdKlienta = rodzDokIdKlienta;
            this.nrDokIdKlienta = nrDokIdKlienta;
            this.organWydajacyDokId = organWydajacyDokId;
            this.operKasjer = operKasjer;
            this.nazwiskoImieKasjera = nazwiskoImieKasjera;
            this.blokadaEdycji = blokadaEdycji;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null. DataRow2KASADokumentyNaglowki uses it and then fills the fields
        /// one at a time.
        /// </summary>
        public KASADokumentyNaglowki() { }

        /// <summary>
        /// Loads the whole table into ds under the table name KASADokumentyNaglowki, then sets the
        /// four key columns as its primary key. After that, DataTable.Rows.Find accepts the four
        /// key values in key order.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, syRejestru, nrKolejnyRK, lpPozycjiRaportu, sySlowObEw, syAnalObEw, syRodzDokumentu, nrDokumentu, dataOperacji, dzialanie, sySlowKthOsoby, syKth, nrEwidOsoby, nazwaKthOsoby, adresKthOsoby, kwotaWn, kwotaMa, wskaznikDekretacji, wskaznikDrukowania, dataKursuWaluty, kursWaluty, kwotaOperacjiPLN, dataPrzeliczeniaPLN, nazwiskoImieKlienta, rodzDokIdKlienta, nrDokIdKlienta, organWydajacyDokId, operKasjer, nazwiskoImieKasjera, blokadaEdycji, oper, dataCzas from KASADokumentyNaglowki", "KASADokumentyNaglowki", ds);
            // The query returns lower-case column names such as okresO, but the lookups use
            // OkresO. DataColumnCollection matches names case-insensitively when no two columns
            // differ only by case, so both refer to the same column.
            ds.Tables["KASADokumentyNaglowki"].PrimaryKey=new DataColumn[] { ds.Tables["KASADokumentyNaglowki"].Columns["OkresO"], ds.Tables["KASADokumentyNaglowki"].Columns["SyRejestru"], ds.Tables["KASADokumentyNaglowki"].Columns["NrKolejnyRK"], ds.Tables["KASADokumentyNaglowki"].Columns["LpPozycjiRaportu"] } ;
            return ds;
        }

        /// <summary>
        /// Reads at most one row by the full key and returns null when no row matches. If the query
        /// yields several rows, only the first is converted.
        /// </summary>
        public static KASADokumentyNaglowki DajObiekt(Int32? okresO, String syRejestru, Int32? nrKolejnyRK, Int32? lpPozycjiRaportu)
        {
            // Parameters go to PolDajDT_DA as flat triples of value, DbType and size, in the order
            // of @0, @1 and so on. A null value becomes DBNull.Value with size 1. For example,
            // okresO 7 gives (7, Int16, 2), and a syRejestru of "KA" gives ("KA", AnsiString, 2).
            DataTable dt = baza.PolDajDT_DA("select okresO, syRejestru, nrKolejnyRK, lpPozycjiRaportu, sySlowObEw, syAnalObEw, syRodzDokumentu, nrDokumentu, dataOperacji, dzialanie, sySlowKthOsoby, syKth, nrEwidOsoby, nazwaKthOsoby, adresKthOsoby, kwotaWn, kwotaMa, wskaznikDekretacji, wskaznikDrukowania, dataKursuWaluty, kursWaluty, kwotaOperacjiPLN, dataPrzeliczeniaPLN, nazwiskoImieKlienta, rodzDokIdKlienta, nrDokIdKlienta, organWydajacyDokId, operKasjer, nazwiskoImieKasjera, blokadaEdycji, oper, dataCzas from KASADokumentyNaglowki where OkresO=@0 AND SyRejestru=@1 AND NrKolejnyRK=@2 AND LpPozycjiRaportu=@3", new Object[]{(object)okresO ?? DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, (object)nrKolejnyRK ?? DBNull.Value, System.Data.DbType.Int32, nrKolejnyRK==null?1:4, (object)lpPozycjiRaportu ?? DBNull.Value, System.Data.DbType.Int32, lpPozycjiRaportu==null?1:4});
            KASADokumentyNaglowki x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2KASADokumentyNaglowki(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// True when count(*) for the full key is above zero. Null key values are sent as
        /// DBNull.Value, and an equality test against NULL matches no row in SQL, so a null key
        /// part always yields false.
        /// </summary>
        public static Boolean CzyIstnieje(Int32? okresO, String syRejestru, Int32? nrKolejnyRK, Int32? lpPozycjiRaportu)
        {
            return baza.PolDajInt("select count(*) from KASADokumentyNaglowki where OkresO=@0 AND SyRejestru=@1 AND NrKolejnyRK=@2 AND LpPozycjiRaportu=@3", new Object[]{(object)okresO ?? DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, (object)nrKolejnyRK ?? DBNull.Value, System.Data.DbType.Int32, nrKolejnyRK==null?1:4, (object)lpPozycjiRaportu ?? DBNull.Value, System.Data.DbType.Int32, lpPozycjiRaportu==null?1:4}) > 0;
        }

        public Boolean Dopisz()
        {
            // The decimal amounts are not passed raw. Each is wrapped in a Paczka with the numbers
            // 15 and 2 (9 and 4 for kursWaluty) and a size of 5, unlike the other columns, whose
            // size follows the value.
            baza.PolBezW("insert into KASADokumentyNaglowki(OkresO, SyRejestru, NrKolejnyRK, LpPozycjiRaportu, SySlowObEw, SyAnalObEw, SyRodzDokumentu, NrDokumentu, DataOperacji, Dzialanie, SySlowKthOsoby, SyKth, NrEwidOsoby, NazwaKthOsoby, AdresKthOsoby, KwotaWn, KwotaMa, WskaznikDekretacji, WskaznikDrukowania, DataKursuWaluty, KursWaluty, KwotaOperacjiPLN, DataPrzeliczeniaPLN, NazwiskoImieKlienta, RodzDokIdKlienta, NrDokIdKlienta, OrganWydajacyDokId, OperKasjer, NazwiskoImieKasjera, BlokadaEdycji, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, GetDate())", new Object[]{(object)okresO ?? DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, (object)nrKolejnyRK ?? DBNull.Value, System.Data.DbType.Int32, nrKolejnyRK==null?1:4, (object)lpPozycjiRaportu ?? DBNull.Value, System.Data.DbType.Int32, lpPozycjiRaportu==null?1:4, (object)sySlowObEw ?? DBNull.Value, System.Data.DbType.AnsiString, sySlowObEw==null?1:sySlowObEw.Length, (object)syAnalObEw ?? DBNull.Value, System.Data.DbType.AnsiString, syAnalObEw==null?1:syAnalObEw.Length, (object)syRodzDokumentu ?? DBNull.Value, System.Data.DbType.AnsiString, syRodzDokumentu==null?1:syRodzDokumentu.Length, (object)nrDokumentu ?? DBNull.Value, System.Data.DbType.Int32, nrDokumentu==null?1:4, (object)dataOperacji ?? DBNull.Value, System.Data.DbType.DateTime, dataOperacji==null?1:4, (object)dzialanie ?? DBNull.Value, System.Data.DbType.StringFixedLength, dzialanie==null?1:1, (object)sySlowKthOsoby ?? DBNull.Value, System.Data.DbType.AnsiString, sySlowKthOsoby==null?1:sySlowKthOsoby.Length, (object)syKth ?? DBNull.Value, System.Data.DbType.AnsiString, syKth==null?1:syKth.Length, (object)nrEwidOsoby ?? DBNull.Value, System.Data.DbType.Int32, nrEwidOsoby==null?1:4, (object)nazwaKthOsoby ?? DBNull.Value, System.Data.DbType.AnsiString, nazwaKthOsoby==null?1:nazwaKthOsoby.Length, (object)adresKthOsoby ?? DBNull.Value, System.Data.DbType.AnsiString, adresKthOsoby==null?1:adresKthOsoby.Length, new Paczka((object)kwotaWn ?? DBNull.Value,15,2), System.Data.DbType.Decimal, 5, new Paczka((object)kwotaMa ?? DBNull.Value,15,2), System.Data.DbType.Decimal, 5, (object)wskaznikDekretacji ?? DBNull.Value, System.Data.DbType.Boolean, wskaznikDekretacji==null?1:1, (object)wskaznikDrukowania ?? DBNull.Value, System.Data.DbType.Boolean, wskaznikDrukowania==null?1:1, (object)dataKursuWaluty ?? DBNull.Value, System.Data.DbType.DateTime, dataKursuWaluty==null?1:4, new Paczka((object)kursWaluty ?? DBNull.Value,9,4), System.Data.DbType.Decimal, 5, new Paczka((object)kwotaOperacjiPLN ?? DBNull.Value,15,2), System.Data.DbType.Decimal, 5, (object)dataPrzeliczeniaPLN ?? DBNull.Value, System.Data.DbType.DateTime, dataPrzeliczeniaPLN==null?1:4, (object)nazwiskoImieKlienta ?? DBNull.Value, System.Data.DbType.AnsiString, nazwiskoImieKlienta==null?1:nazwiskoImieKlienta.Length, (object)rodzDokIdKlienta ?? DBNull.Value, System.Data.DbType.AnsiString, rodzDokIdKlienta==null?1:rodzDokIdKlienta.Length, (object)nrDokIdKlienta ?? DBNull.Value, System.Data.DbType.AnsiString, nrDokIdKlienta==null?1:nrDokIdKlienta.Length, (object)organWydajacyDokId ?? DBNull.Value, System.Data.DbType.AnsiString, organWydajacyDokId==null?1:organWydajacyDokId.Length, (object)operKasjer ?? DBNull.Value, System.Data.DbType.AnsiString, operKasjer==null?1:operKasjer.Length, (object)nazwiskoImieKasjera ?? DBNull.Value, System.Data.DbType.AnsiString, nazwiskoImieKasjera==null?1:nazwiskoImieKasjera.Length, (object)blokadaEdycji ?? DBNull.Value, System.Data.DbType.Boolean, blokadaEdycji==null?1:1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length });
            return true;
        }

        public Boolean Modyfikuj()
        {
            // The parameter array must stay in @-number order. The first 31 triples set the
            // columns, @30 is the login, and the last four triples repeat the key for the WHERE
            // clause.
            baza.PolBezW("update KASADokumentyNaglowki set OkresO=@0, SyRejestru=@1, NrKolejnyRK=@2, LpPozycjiRaportu=@3, SySlowObEw=@4, SyAnalObEw=@5, SyRodzDokumentu=@6, NrDokumentu=@7, DataOperacji=@8, Dzialanie=@9, SySlowKthOsoby=@10, SyKth=@11, NrEwidOsoby=@12, NazwaKthOsoby=@13, AdresKthOsoby=@14, KwotaWn=@15, KwotaMa=@16, WskaznikDekretacji=@17, WskaznikDrukowania=@18, DataKursuWaluty=@19, KursWaluty=@20, KwotaOperacjiPLN=@21, DataPrzeliczeniaPLN=@22, NazwiskoImieKlienta=@23, RodzDokIdKlienta=@24, NrDokIdKlienta=@25, OrganWydajacyDokId=@26, OperKasjer=@27, NazwiskoImieKasjera=@28, BlokadaEdycji=@29, Oper=@30, DataCzas=GetDate() where OkresO=@31 and SyRejestru=@32 and NrKolejnyRK=@33 and LpPozycjiRaportu=@34", new Object[]{(object)okresO ?? DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, (object)nrKolejnyRK ?? DBNull.Value, System.Data.DbType.Int32, nrKolejnyRK==null?1:4, (object)lpPozycjiRaportu ?? DBNull.Value, System.Data.DbType.Int32, lpPozycjiRaportu==null?1:4, (object)sySlowObEw ?? DBNull.Value, System.Data.DbType.AnsiString, sySlowObEw==null?1:sySlowObEw.Length, (object)syAnalObEw ?? DBNull.Value, System.Data.DbType.AnsiString, syAnalObEw==null?1:syAnalObEw.Length, (object)syRodzDokumentu ?? DBNull.Value, System.Data.DbType.AnsiString, syRodzDokumentu==null?1:syRodzDokumentu.Length, (object)nrDokumentu ?? DBNull.Value, System.Data.DbType.Int32, nrDokumentu==null?1:4, (object)dataOperacji ?? DBNull.Value, System.Data.DbType.DateTime, dataOperacji==null?1:4, (object)dzialanie ?? DBNull.Value, System.Data.DbType.StringFixedLength, dzialanie==null?1:1, (object)sySlowKthOsoby ?? DBNull.Value, System.Data.DbType.AnsiString, sySlowKthOsoby==null?1:sySlowKthOsoby.Length, (object)syKth ?? DBNull.Value, System.Data.DbType.AnsiString, syKth==null?1:syKth.Length, (object)nrEwidOsoby ?? DBNull.Value, System.Data.DbType.Int32, nrEwidOsoby==null?1:4, (object)nazwaKthOsoby ?? DBNull.Value, System.Data.DbType.AnsiString, nazwaKthOsoby==null?1:nazwaKthOsoby.Length, (object)adresKthOsoby ?? DBNull.Value, System.Data.DbType.AnsiString, adresKthOsoby==null?1:adresKthOsoby.Length, new Paczka((object)kwotaWn ?? DBNull.Value,15,2), System.Data.DbType.Decimal, 5, new Paczka((object)kwotaMa ?? DBNull.Value,15,2), System.Data.DbType.Decimal, 5, (object)wskaznikDekretacji ?? DBNull.Value, System.Data.DbType.Boolean, wskaznikDekretacji==null?1:1, (object)wskaznikDrukowania ?? DBNull.Value, System.Data.DbType.Boolean, wskaznikDrukowania==null?1:1, (object)dataKursuWaluty ?? DBNull.Value, System.Data.DbType.DateTime, dataKursuWaluty==null?1:4, new Paczka((object)kursWaluty ?? DBNull.Value,9,4), System.Data.DbType.Decimal, 5, new Paczka((object)kwotaOperacjiPLN ?? DBNull.Value,15,2), System.Data.DbType.Decimal, 5, (object)dataPrzeliczeniaPLN ?? DBNull.Value, System.Data.DbType.DateTime, dataPrzeliczeniaPLN==null?1:4, (object)nazwiskoImieKlienta ?? DBNull.Value, System.Data.DbType.AnsiString, nazwiskoImieKlienta==null?1:nazwiskoImieKlienta.Length, (object)rodzDokIdKlienta ?? DBNull.Value, System.Data.DbType.AnsiString, rodzDokIdKlienta==null?1:rodzDokIdKlienta.Length, (object)nrDokIdKlienta ?? DBNull.Value, System.Data.DbType.AnsiString, nrDokIdKlienta==null?1:nrDokIdKlienta.Length, (object)organWydajacyDokId ?? DBNull.Value, System.Data.DbType.AnsiString, organWydajacyDokId==null?1:organWydajacyDokId.Length, (object)operKasjer ?? DBNull.Value, System.Data.DbType.AnsiString, operKasjer==null?1:operKasjer.Length, (object)nazwiskoImieKasjera ?? DBNull.Value, System.Data.DbType.AnsiString, nazwiskoImieKasjera==null?1:nazwiskoImieKasjera.Length, (object)blokadaEdycji ?? DBNull.Value, System.Data.DbType.Boolean, blokadaEdycji==null?1:1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (object)okresO ?? DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, (object)nrKolejnyRK ?? DBNull.Value, System.Data.DbType.Int32, nrKolejnyRK==null?1:4, (object)lpPozycjiRaportu ?? DBNull.Value, System.Data.DbType.Int32, lpPozycjiRaportu==null?1:4 });
            return true;
        }

        /// <summary>
        /// Deletes the row by key inside a transaction. It first rewrites the row through Modyfikuj
        /// so that Oper holds the deleting login right before the delete runs. It always returns
        /// true or rethrows.
        /// </summary>
        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // Only when OtworzTransakcje returns true does this method commit or roll back and
            // close the connection. Otherwise both are left for the code that opened them.
            Boolean czy_rozp = baza.OtworzTransakcje();
            oper=upr.Login;
            // Modyfikuj sends GetDate() for DataCzas, so this local time only changes the
            // in-memory object, not the stored value.
            dataCzas=DateTime.Now;
            try
            {
                // The update and the delete share one transaction, so a failed delete also undoes
                // the update when this method owns the transaction.
                Modyfikuj();
                baza.PolBezW("delete from KASADokumentyNaglowki where OkresO=@0 and SyRejestru=@1 and NrKolejnyRK=@2 and LpPozycjiRaportu=@3 ", new Object[]{(object)okresO ?? DBNull.Value, System.Data.DbType.Int16, okresO==null?1:2, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, (object)nrKolejnyRK ?? DBNull.Value, System.Data.DbType.Int32, nrKolejnyRK==null?1:4, (object)lpPozycjiRaportu ?? DBNull.Value, System.Data.DbType.Int32, lpPozycjiRaportu==null?1:4});
                if (czy_rozp)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // On any failure the transaction is rolled back only if this method started it,
                // and then the exception is rethrown to the caller.
                if (czy_rozp)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

    /// <summary>
    /// Builds an object from a DataRow by converting each column's ToString() text with the
    /// matching Parse. Each field has its own try, so a missing column or unparsable text leaves
    /// just that field null while the rest are still filled. The outer catch can only turn a
    /// failure outside those blocks into a null result.
    /// </summary>
    public static KASADokumentyNaglowki DataRow2KASADokumentyNaglowki(DataRow dr)
    {
        try
        {
            KASADokumentyNaglowki x = new KASADokumentyNaglowki();
            // DBNull cells become null through IsNull. Otherwise the text is parsed back, so a
            // cell holding 7 becomes "7" and then 7.
            try { x.okresO = dr.IsNull("OkresO") ? (Int32?)null : Int32.Parse(dr["OkresO"].ToString()); } catch { }
            try { x.syRejestru = dr.IsNull("SyRejestru") ? null : dr["SyRejestru"].ToString(); } catch { }
            try { x.nrKolejnyRK = dr.IsNull("NrKolejnyRK") ? (Int32?)null : Int32.Parse(dr["NrKolejnyRK"].ToString()); } catch { }
            try { x.lpPozycjiRaportu = dr.IsNull("LpPozycjiRaportu") ? (Int32?)null : Int32.Parse(dr["LpPozycjiRaportu"].ToString()); } catch { }
            try { x.sySlowObEw = dr.IsNull("SySlowObEw") ? null : dr["SySlowObEw"].ToString(); } catch { }
            try { x.syAnalObEw = dr.IsNull("SyAnalObEw") ? null : dr["SyAnalObEw"].ToString(); } catch { }
            try { x.syRodzDokumentu = dr.IsNull("SyRodzDokumentu") ? null : dr["SyRodzDokumentu"].ToString(); } catch { }
            try { x.nrDokumentu = dr.IsNull("NrDokumentu") ? (Int32?)null : Int32.Parse(dr["NrDokumentu"].ToString()); } catch { }
            // DateTime and Decimal values make a round trip through text in the current culture.
            // Formatting and parsing under the same culture give back the value.
            try { x.dataOperacji = dr.IsNull("DataOperacji") ? (DateTime?)null : DateTime.Parse(dr["DataOperacji"].ToString()); } catch { }
            // Only the first character of the text is kept. An empty string throws inside the try,
            // so dzialanie stays null.
            try { x.dzialanie = dr.IsNull("Dzialanie") ? (Char?)null : dr["Dzialanie"].ToString()[0]; } catch { }
            try { x.sySlowKthOsoby = dr.IsNull("SySlowKthOsoby") ? null : dr["SySlowKthOsoby"].ToString(); } catch { }
            try { x.syKth = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString(); } catch { }
            try { x.nrEwidOsoby = dr.IsNull("NrEwidOsoby") ? (Int32?)null : Int32.Parse(dr["NrEwidOsoby"].ToString()); } catch { }
            try { x.nazwaKthOsoby = dr.IsNull("NazwaKthOsoby") ? null : dr["NazwaKthOsoby"].ToString(); } catch { }
            try { x.adresKthOsoby = dr.IsNull("AdresKthOsoby") ? null : dr["AdresKthOsoby"].ToString(); } catch { }
            try { x.kwotaWn = dr.IsNull("KwotaWn") ? (Decimal?)null : Decimal.Parse(dr["KwotaWn"].ToString()); } catch { }
            try { x.kwotaMa = dr.IsNull("KwotaMa") ? (Decimal?)null : Decimal.Parse(dr["KwotaMa"].ToString()); } catch { }
            // A boolean cell prints as "True" or "False", which Boolean.Parse accepts. Any other
            // text, such as "1", fails and leaves the field null.
            try { x.wskaznikDekretacji = dr.IsNull("WskaznikDekretacji") ? (Boolean?)null : Boolean.Parse(dr["WskaznikDekretacji"].ToString()); } catch { }
            try { x.wskaznikDrukowania = dr.IsNull("WskaznikDrukowania") ? (Boolean?)null : Boolean.Parse(dr["WskaznikDrukowania"].ToString()); } catch { }
            try { x.dataKursuWaluty = dr.IsNull("DataKursuWaluty") ? (DateTime?)null : DateTime.Parse(dr["DataKursuWaluty"].ToString()); } catch { }
            try { x.kursWaluty = dr.IsNull("KursWaluty") ? (Decimal?)null : Decimal.Parse(dr["KursWaluty"].ToString()); } catch { }
            try { x.kwotaOperacjiPLN = dr.IsNull("KwotaOperacjiPLN") ? (Decimal?)null : Decimal.Parse(dr["KwotaOperacjiPLN"].ToString()); } catch { }
            try { x.dataPrzeliczeniaPLN = dr.IsNull("DataPrzeliczeniaPLN") ? (DateTime?)null : DateTime.Parse(dr["DataPrzeliczeniaPLN"].ToString()); } catch { }
            try { x.nazwiskoImieKlienta = dr.IsNull("NazwiskoImieKlienta") ? null : dr["NazwiskoImieKlienta"].ToString(); } catch { }
            try { x.rodzDokIdKlienta = dr.IsNull("RodzDokIdKlienta") ? null : dr["RodzDokIdKlienta"].ToString(); } catch { }
            try { x.nrDokIdKlienta = dr.IsNull("NrDokIdKlienta") ? null : dr["NrDokIdKlienta"].ToString(); } catch { }
            try { x.organWydajacyDokId = dr.IsNull("OrganWydajacyDokId") ? null : dr["OrganWydajacyDokId"].ToString(); } catch { }
            try { x.operKasjer = dr.IsNull("OperKasjer") ? null : dr["OperKasjer"].ToString(); } catch { }
            try { x.nazwiskoImieKasjera = dr.IsNull("NazwiskoImieKasjera") ? null : dr["NazwiskoImieKasjera"].ToString(); } catch { }
            try { x.blokadaEdycji = dr.IsNull("BlokadaEdycji") ? (Boolean?)null : Boolean.Parse(dr["BlokadaEdycji"].ToString()); } catch { }
            try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
            try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
            return x;
        }
        catch
        {
            return null;
        }
        }

        /// <summary>
        /// Compares the four key columns as text against the object's values; returns the index of
        /// the first matching row, or -1 when x is null or nothing matches. A null syRejestru on x
        /// matches a null column.
        /// </summary>
        public static Int32 SzukajPozWDT(KASADokumentyNaglowki x, DataTable dt)
        {
            // A null x returns -1 before the table is touched.
            if (x == null)
                return (-1);
            // Linear scan from row 0. The loop stops at the first row whose four key columns all
            // equal the object's values as text. A Nullable<int> with no value prints as "", the
            // same as a DBNull cell, so null int key parts also match null cells.
            Int32 i = 0;
            while (i<dt.Rows.Count && ((dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()) || (dt.Rows[i]["SyRejestru"].ToString() != (x.syRejestru ?? "")) || (dt.Rows[i]["NrKolejnyRK"].ToString() != x.nrKolejnyRK.ToString()) || (dt.Rows[i]["LpPozycjiRaportu"].ToString() != x.lpPozycjiRaportu.ToString()))) i++;
            if (i != dt.Rows.Count)
                return (i);
            else
                return (-1);
        }

        /// <summary>
        /// Returns the first row whose given column, read as text, equals wartKolumny, converted to
        /// an object. It returns null when nothing matches or when the scan throws, for example
        /// because nazwaKolumny names no column in dt.
        /// </summary>
        public static KASADokumentyNaglowki SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
            int i=0;
            while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny) i++;
            if(i==dt.Rows.Count)
                return null;
            return DataRow2KASADokumentyNaglowki(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return fixed values and read no field or database data: null,
        /// false, "" and "" respectively.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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
        /// Checks whether any row exists for this period, register and document kind, ignoring the
        /// report and position numbers. syRodzDokumentu must not be null, because its Length is
        /// read while building the parameters and would throw first. A null syRejestru is sent as
        /// DBNull, which matches no row.
        /// </summary>
        public static Boolean CzyIstnieje(int okresO, string syRejestru, string syRodzDokumentu)
        {
            return baza.PolDajInt("select count(*) from KASADokumentyNaglowki where OkresO=@0 AND SyRejestru=@1 AND SyRodzDokumentu=@2", new Object[] { okresO, System.Data.DbType.Int16, 2, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length, syRodzDokumentu, System.Data.DbType.AnsiString, syRodzDokumentu.Length }) > 0;
        }

        /// <summary>
        /// Counts rows of one document kind across all periods and registers. A null argument
        /// throws when its Length is read.
        /// </summary>
        public static Boolean CzyIstniejeSyRodzDokumentu(string syRodzDokumentu)
        {
            return baza.PolDajInt("select count(*) from KASADokumentyNaglowki where SyRodzDokumentu=@0", new Object[] { syRodzDokumentu, System.Data.DbType.AnsiString, syRodzDokumentu.Length }) > 0;
        }

        /// <summary>
        /// Returns the largest LpPozycjiRaportu within one period, register and report, by sorting
        /// descending and taking the top row. For example, positions 1, 2 and 5 give 5. Any
        /// exception from the query is swallowed and gives 0.
        /// </summary>
        public static Int32 DajOstatniLpPozycji(int okresO, string syRejestru, int nrKolejmyRK)
        {
            Int32 ret = 0;
            try
            {
                ret = baza.PolDajInt("select top 1 LpPozycjiRaportu from KASADokumentyNaglowki where OkresO=@0 AND SyRejestru=@1 AND NrKolejnyRK=@2 order by LpPozycjiRaportu desc", new Object[] { okresO, System.Data.DbType.Int16, 2, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length, nrKolejmyRK, System.Data.DbType.Int32, 32 });
            }
            catch
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Returns the largest NrDokumentu among rows of one period, register and document kind. If
        /// the query throws, the caller's pNrZRodzajeDokGdyBrak is returned instead, and nothing
        /// else on that path changes the result.
        /// </summary>
        public static Int32 DajOstatniNrDokumentu(int okresO, string syRejestru, string syRodzDokumentu, int pNrZRodzajeDokGdyBrak)
        {
            Int32 ret = 0;
            try
            {
                ret = baza.PolDajInt("select top 1 NrDokumentu from KASADokumentyNaglowki where OkresO=@0 AND SyRejestru=@1 AND SyRodzDokumentu=@2 order by NrDokumentu desc", new Object[] { okresO, System.Data.DbType.Int16, 2, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length, syRodzDokumentu, System.Data.DbType.AnsiString, syRodzDokumentu.Length });
            }
            catch
            {
                ret = pNrZRodzajeDokGdyBrak;
            }
            return ret;
        }

        /// <summary>
        /// Like DajOstatniNrDokumentu, but the scope is period, register and the dzialanie
        /// character, so document numbers are shared by all document kinds with the same dzialanie.
        /// On any exception it returns pNrDokGdyBrak.
        /// </summary>
        public static Int32 DajOstatniNrDokumentuWspolnaNumeracja(int okresO, string syRejestru, char dzialanie, int pNrDokGdyBrak)
        {
            Int32 ret = 0;
            try
            {
                // dzialanie is sent as a one-character StringFixedLength, matching how Dopisz and
                // Modyfikuj write that column.
                ret = baza.PolDajInt("select top 1 NrDokumentu from KASADokumentyNaglowki where OkresO=@0 AND SyRejestru=@1 AND Dzialanie=@2 order by NrDokumentu desc", new Object[] { okresO, System.Data.DbType.Int16, 2, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length, dzialanie, System.Data.DbType.StringFixedLength, 1 });
            }
            catch
            {
                ret = pNrDokGdyBrak;
            }
            return ret;
        }

        /// <summary>
        /// Fills ds with all rows of one report, ordered by position number, then sets the
        /// four-column primary key on the filled table. pSyRejestru must not be null, since its
        /// Length is read while the parameters are built.
        /// </summary>
        public static DataSet DajDokumentyRaportu(int pOkresO, string pSyRejestru, int pNrKolejnyRK, DataSet ds)
        {
            baza.PolDajDS_DA("select * from KASADokumentyNaglowki where OkresO=@0 and SyRejestru=@1 and NrKolejnyRK=@2 order by LpPozycjiRaportu", "KASADokumentyNaglowki", ds,
                new Object[] { pOkresO, System.Data.DbType.Int16, 16, pSyRejestru, System.Data.DbType.AnsiString, pSyRejestru.Length, pNrKolejnyRK, System.Data.DbType.Int32, 32 });
            // The primary key is set after the fill, so if ds already held a table with this name
            // and the new rows duplicate existing keys, setting the key throws.
            ds.Tables["KASADokumentyNaglowki"].PrimaryKey = new DataColumn[] { ds.Tables["KASADokumentyNaglowki"].Columns["OkresO"], ds.Tables["KASADokumentyNaglowki"].Columns["SyRejestru"], ds.Tables["KASADokumentyNaglowki"].Columns["NrKolejnyRK"], ds.Tables["KASADokumentyNaglowki"].Columns["LpPozycjiRaportu"] } ;
            return ds;

        }


        /// <summary>
        /// Moves one row from position oldLpPozycjiRaportu to the object's current
        /// lpPozycjiRaportu. The caller must therefore assign the new number to the field before
        /// calling. The other key parts come from the object's fields, and Oper and DataCzas are
        /// restamped as in Modyfikuj.
        /// </summary>
        public bool ModyfikujLpPozycjiRK(int oldLpPozycjiRaportu)
        {
            // Triples are listed in @-number order, not in the order the placeholders appear in
            // the SQL text: @3 is the old position and @4 the new one. Swapping them would search
            // for the new number and write the old one.
            baza.PolBezW("update KASADokumentyNaglowki set LpPozycjiRaportu=@4, Oper=@5, DataCzas=GetDate() where OkresO=@0 and SyRejestru=@1 and NrKolejnyRK=@2 and LpPozycjiRaportu=@3", 
                new Object[] { (object)okresO ?? DBNull.Value, System.Data.DbType.Int16, okresO == null ? 1 : 2, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length, (object)nrKolejnyRK ?? DBNull.Value, System.Data.DbType.Int32, nrKolejnyRK == null ? 1 : 4, oldLpPozycjiRaportu, System.Data.DbType.Int32, 32, (object)lpPozycjiRaportu ?? DBNull.Value, System.Data.DbType.Int32, lpPozycjiRaportu == null ? 1 : 4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length  });
            return true;
        }

        /// <summary>
        /// Fills ds with the single row matching all four key values and sets the same primary key
        /// as the other loaders. Unlike DajDokumentyRaportu, the register code is sent as
        /// DbType.String here, and a null pSyRejestru throws when its Length is read.
        /// </summary>
        public static DataSet DajNaglowekDokumentu(int pOkreso, string pSyRejestru, int pNrKolejnyRK, int pLpPozycjiRaportu, DataSet ds)
        {
            baza.PolDajDS_DA("select * from KASADokumentyNaglowki where OkresO=@0 and SyRejestru=@1 and NrKolejnyRK=@2 and LpPozycjiRaportu=@3", "KASADokumentyNaglowki", ds,
                new Object[] { pOkreso, System.Data.DbType.Int16, 16, pSyRejestru, System.Data.DbType.String, pSyRejestru.Length, pNrKolejnyRK, System.Data.DbType.Int32, 32, pLpPozycjiRaportu, System.Data.DbType.Int32, 32 });
            ds.Tables["KASADokumentyNaglowki"].PrimaryKey = new DataColumn[] { ds.Tables["KASADokumentyNaglowki"].Columns["OkresO"], ds.Tables["KASADokumentyNaglowki"].Columns["SyRejestru"], ds.Tables["KASADokumentyNaglowki"].Columns["NrKolejnyRK"], ds.Tables["KASADokumentyNaglowki"].Columns["LpPozycjiRaportu"] };
            return ds;
        }
    }
}
