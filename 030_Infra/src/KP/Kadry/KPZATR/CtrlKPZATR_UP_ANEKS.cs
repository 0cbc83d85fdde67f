/*
 * Drives the UP_ANEKS windows for one selected umowa, the KPKUPiC held in referencjaKPKUPiC. It
 * keeps a KPZATRUPANEKSDataSet, the chosen KPKHP record and the pay-condition date being edited,
 * and passes itself to each window it opens so the window reads that state back through the public
 * properties. The Wywolanie_ methods set the references and the selection, then open
 * KPZATR_UP_ANEKS, KPZATR_ANEKS_DATA or KPZATR_ANGAZ_DATA. WczytanieDanychDoUmowyDataSet has to
 * succeed before editing, because it loads the umowa's KPKHP and KPKUPlace rows once. Pay
 * conditions are staged in ROBKPKUPlace and then either merged into KPKUPlace or written to the
 * database, while KPKHP records are saved to the database and to both the local and the outer
 * CtrlKPZATR datasets. Deleting a KPKHP record reverses its effects on the umowa and on absence
 * limits inside one transaction.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Bazowe;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Klasa interakcji z okien - obs³uga uk³adu okien (XXX = UP_ANEKS)
    /// </summary>
    public class CtrlKPZATR_UP_ANEKS : CtrlOknoWybranaUmowaXKOP
    {
        #region Sk³adowe sk³adnika
        // Zbiory danych
        private KPZATRUPANEKSDataSet dataset;

        // Wybrane zbiory danych
        private KPKHP wybranyZapisKPKHP;

        // Otwarte okna
        private OknoEdycjaDanychXKOPUmowa oknoedycji;
        /// <summary>
        /// Cached window instances. Each Wywolanie_ method builds a new window only when the cached
        /// one is null, is disposing or cannot take focus; otherwise it reuses the existing one.
        /// </summary>
        private KPZATR_ANEKS_DATA okno_KPZATR_ANEKS_DATA;
        private KPZATR_ANGAZ_DATA okno_KPZATR_ANGAZ_DATA;

        // Zmiana w KPKUPlace
        private DateTime datazmianyWarWynagr = XKPConst.DataMinimalna;

        #endregion

        #region Publiczne
        /// <summary>
        /// Konstruktor do argumentów wejœciowych kontrolki zewnêtrznej
        /// </summary>
        /// <param name="ctrlkpzatr">Kontrolka zewnêtrzna</param>
        public CtrlKPZATR_UP_ANEKS(CtrlKPZATR ctrlkpzatr) : base(ctrlkpzatr)
        {
            // Each controller owns its own dataset, and both constructors create a new one.
            dataset = new KPZATRUPANEKSDataSet();

            // Rozszerzona s³ownikowoœæ/enumeratywnoœæ do KPKHP
            TypZmianyHistoriaPracyList typzmspr = new TypZmianyHistoriaPracyList();
            // Computed column: the description is derived from the TypZmiany column through the
            // expression that TypZmianyHistoriaPracyList builds. Rows therefore need no stored
            // description.
            dataset.KPKHP._TypZmianyOpisColumn.Expression = typzmspr.WyrazenieColumnExpression(dataset.KPKHP.TypZmianyColumn.ColumnName);

            // Rozszerzona s³ownikowoœæ KPKUPlace
            dataset.KPKUPlace._SymbolOpisColumn.Expression = "Parent(XSlSkPl_KPKUPlace).NazwaSkr";
            // Parent(relation) looks up NazwaSkr from the related XSlSkPl row. A row with no
            // parent gets DBNull in this column rather than an error.
            dataset.ROBKPKUPlace._SymbolOpisColumn.Expression = "Parent(XSlSkPl_ROBKPKUPlace).NazwaSkr";

            // A null DataWazn is replaced by 0001-01-01 (DateTime.MinValue), which is always <=
            // DataMinimalna, so both null and minimal dates show as null in _DataWaznNULL. Only
            // later dates pass through. Example: a DataWazn equal to DataMinimalna yields null.
            string datawazn = "IIF(ISNULL(DataWazn,#01-01-0001#)<=#" + XKPCustomFormat.ShortDate4Expression(XKPConst.DataMinimalna) + "#,null,DataWazn)";
            // The same expression string is applied to the working table ROBKPKUPlace and to
            // KPKUPlace, so both show validity dates the same way.
            dataset.KPKUPlace._DataWaznNULLColumn.Expression = datawazn;
            dataset.ROBKPKUPlace._DataWaznNULLColumn.Expression = datawazn;
        }

        /// <summary>
        /// Konstruktor do argumentów wejœciowych wewnêtrznej kontrolki
        /// </summary>
        /// <param name="ctrl">Wewnêtrzna kontrolka</param>
        public CtrlKPZATR_UP_ANEKS(CtrlKPZATR_UP ctrl) : base(ctrl.CtrlKontekstowa)
        {
            // Unlike the other constructor, this one sets only the KPKHP description expression.
            // The _SymbolOpis and _DataWaznNULL expressions are left unset here.
            dataset = new KPZATRUPANEKSDataSet();

            // Takes the references from the inner control so that loading and saving methods can
            // run without first going through Wywolanie_Okna.
            referencjaXKOP = ctrl.ReferencjaXKOP;
            referencjaKPKUPiC = ctrl.ReferencjaKPKUPiC;

            // Rozszerzona s³ownikowoœæ/enumeratywnoœæ do KPKHP
            var typzmspr = new TypZmianyHistoriaPracyList();
            dataset.KPKHP._TypZmianyOpisColumn.Expression = typzmspr.WyrazenieColumnExpression(dataset.KPKHP.TypZmianyColumn.ColumnName);
        }

        /// <summary>
        /// Dataset kontrolki
        /// </summary>
        public KPZATRUPANEKSDataSet ZATRANEKSDataSet
        {
            get { return dataset; }
        }

        /// <summary>
        /// Wybrany zapis KPZATR_ANEKS_DATA
        /// </summary>
        public KPKHP WybranyZapisKPKHP
        {
            get { return wybranyZapisKPKHP; }
        }

        /// <summary>
        /// Data zmiany warunków wynagrodzeñ
        /// </summary>
        public DateTime DataZmianyWarWynagr
        {
            get { return datazmianyWarWynagr; }
        }
        #endregion

        #region Obs³uga okien
        /// <summary>
        /// Otwieranie okna z edycj¹
        /// </summary>
        /// <param name="oknowywolujace">Okno wywo³uj¹ce</param>
        /// <param name="ctrloknowybranaumowa">Kontrolka zewnêtrzna okna z wybranym wariantem umowy</param>
        public void Wywolanie_Okna(Form oknowywolujace, ICtrlOknoWybranaUmowaXKOP ctrloknowybranaumowa)
        {
            // Dictionaries are reloaded only together with a fresh window. A reused window keeps
            // the dictionary rows already in the dataset.
            if (oknoedycji == null || oknoedycji.Disposing || !oknoedycji.CanFocus) {
                oknoedycji = new KPZATR_UP_ANEKS();
                WczytanieDanychSlownikiDataSet();
            }
            // Both references must be set before WczytanieDanychDoUmowyDataSet, because it reads
            // them.
            referencjaXKOP = ctrloknowybranaumowa.ReferencjaXKOP;
            referencjaKPKUPiC = ctrloknowybranaumowa.ReferencjaKPKUPiC;

            // The window opens only when loading succeeds. Loading fails when a reference is null,
            // when the umowa row is absent from the KPKUPiC table, or when a load throws.
            if (WczytanieDanychDoUmowyDataSet()) {
                oknoedycji.OtworzOknoDoEdycji(oknowywolujace, this);
            }
            // Runs even when the window did not open, passing back referencjaKPKUPiC as it stands
            // after loading or editing.
            ctrloknowybranaumowa.AktualizujDaneKPKUPiC(referencjaKPKUPiC);
        }

        /// <summary>
        /// Otwarcie okna edycji zaœwiadczeñ i za³¹czników - data zmiany
        /// </summary>
        /// <param name="oknowywolujace">Okno wywo³uj¹ce</param>
        public void Wywolanie_KPZATR_ANEKS_DATA_Dopisywanie(Form oknowywolujace)
        {
            // Builds a new record keyed on the current umowa, with the present moment as its
            // change date. It relies on referencjaKPKUPiC having been set by an earlier call such
            // as Wywolanie_Okna.
            wybranyZapisKPKHP = new KPKHP(referencjaKPKUPiC.nrEwid, referencjaKPKUPiC.typUmowy, referencjaKPKUPiC.nrUmowy, DateTime.Now);
            if (okno_KPZATR_ANEKS_DATA == null || okno_KPZATR_ANEKS_DATA.Disposing || !okno_KPZATR_ANEKS_DATA.CanFocus) {
                okno_KPZATR_ANEKS_DATA = new KPZATR_ANEKS_DATA();
            }
            // Fills the new record from the latest earlier conditions matching MaskaAPU, including
            // typZmiany. If none exist, the record keeps the values it was constructed with. The
            // overload returns the same object it was given.
            wybranyZapisKPKHP = WczytaniePoprzWarZatrudnienia(wybranyZapisKPKHP.dataZmiany, wybranyZapisKPKHP, TypZmianyHistoriaPracy.MaskaAPU);
            okno_KPZATR_ANEKS_DATA.OtworzOknoDopisywanie(oknowywolujace, this);
        }

        /// <summary>
        /// Otwarcie okna edycji zaœwiadczeñ i za³¹czników - modyfikacja daty zmiany
        /// </summary>
        /// <param name="oknowywolujace">Okno wywo³uj¹ce</param>
        /// <param name="ctrloknowybranaumowa">Kontrolka zewnêtrzna okna z wybranym wariantem umowy</param>
        /// <param name="referencjaKPKHP">referencja do wybranego rekordu</param>
        public void Wywolanie_KPZATR_ANEKS_DATA_Modyfikacja(Form oknowywolujace, ICtrlOknoWybranaUmowaXKOP ctrloknowybranaumowa, KPKHP referencjaKPKHP)
        {
            referencjaXKOP = ctrloknowybranaumowa.ReferencjaXKOP;
            referencjaKPKUPiC = ctrloknowybranaumowa.ReferencjaKPKUPiC;
            // The window edits this same KPKHP object, which it reaches through WybranyZapisKPKHP.
            wybranyZapisKPKHP = referencjaKPKHP;
            if (okno_KPZATR_ANEKS_DATA == null || okno_KPZATR_ANEKS_DATA.Disposing || !okno_KPZATR_ANEKS_DATA.CanFocus) {
                okno_KPZATR_ANEKS_DATA = new KPZATR_ANEKS_DATA();
            }
            okno_KPZATR_ANEKS_DATA.OtworzOknoModyfikacja(oknowywolujace, this);
        }

        /// <summary>
        /// Otwarcie okna edycji zaœwiadczeñ i za³¹czników - przegl¹danie istniej¹cego rekordu 
        /// </summary>
        /// <param name="oknowywolujace">Okno wywo³uj¹ce</param>
        /// <param name="referencjaKPKHP">referencja do istniej¹cego rekordu</param>
        public void Wywolanie_KPZATR_ANEKS_DATA_Przegladanie(Form oknowywolujace, KPKHP referencjaKPKHP)
        {
            // Unlike Modyfikacja, browsing leaves referencjaXKOP and referencjaKPKUPiC as they
            // are.
            wybranyZapisKPKHP = referencjaKPKHP;
            if (okno_KPZATR_ANEKS_DATA == null || okno_KPZATR_ANEKS_DATA.Disposing || !okno_KPZATR_ANEKS_DATA.CanFocus) {
                okno_KPZATR_ANEKS_DATA = new KPZATR_ANEKS_DATA();
            }
            okno_KPZATR_ANEKS_DATA.OtworzOknoPrzegladanie(oknowywolujace, this);
        }

        /// <summary>
        /// Usuwanie - zaœwiadczeñ i za³¹czników - dla ANEKSU
        /// </summary>
        /// <param name="oknowywolujace">Okno wywo³uj¹ce</param>
        /// <param name="referencjaKPKHP">referencja do istniej¹cego rekordu</param>
        public bool Wywolanie_KPZATR_ANEKS_USUN(Form oknowywolujace, KPKHP referencjaKPKHP)
        {
            // All umowa changes go to kpkupic, which replaces referencjaKPKUPiC only after the
            // transaction commits. After a failure the reference stays as it was.
            var kpkupic = new KPKUPiC(referencjaKPKUPiC);
            wybranyZapisKPKHP = referencjaKPKHP;
            DataTable limityTabela = null;
            // In-memory limit rows deleted below are collected here so that RejectChanges can
            // restore them if anything throws.
            var usunieteLimity = new System.Collections.Generic.List<DataRow>();
            // One connection and transaction cover every database delete and modify in this
            // method. The catch rolls them all back.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try {
                // Runs only when the umowa has an end date. For every area "A" dictionary entry of
                // type "W", it removes the limit record for that end date's year whose marker is
                // "U" followed by the record's typZmiany character.
                if (kpkupic.dataZakoncz > XKPConst.DataMinimalna) {

                    DataSet zbior = new DataSet();
                    zbior = XSlSkPl.DajObszarSlownika("A", zbior);
                    string wskW = "";
                    foreach (DataRow wiersz in zbior.Tables[0].Rows) {
                        XSlSkPl XSlSkPl_pomocniczy = XSlSkPl.DataRow2XSlSkPl(wiersz);
                        if (XSlSkPl_pomocniczy.typSkPl == "W") {
                            wskW = XSlSkPl_pomocniczy.kodSkl;
                            // A null result means there is no limit for that component, and that
                            // entry is skipped.
                            var kpLimityAbsPrac = KPLimityAbsPrac.DajObiekt(kpkupic.nrEwid, kpkupic.dataZakoncz.Year, kpkupic.typUmowy, kpkupic.podstDodat, wskW, kpkupic.dataZakoncz, "U" + wybranyZapisKPKHP.typZmiany.ToString());
                            if (kpLimityAbsPrac != null) {
                                kpLimityAbsPrac.Usun();
                            }
                        }
                    }
                }
                // typZmiany is a char, so it is compared with the first character of the enum's
                // symbol. This branch undoes an umowa ending.
                if (wybranyZapisKPKHP.typZmiany == ((SymbolOpis)TypZmianyHistoriaPracy.ZakonczenieUmowy).Symbol[0]) {
                    // The newest KPKUPiCUZUS entry is reopened by clearing okresDo, but only when
                    // its okresDo equals the end date being removed.
                    var kpkupicuzus = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(kpkupic.typUmowy, kpkupic.nrEwid, kpkupic.nrUmowy, "P", kpkupic.dataZakoncz, "");
                    if (kpkupicuzus != null) {
                        if (kpkupicuzus.okresDo == kpkupic.dataZakoncz) {
                            kpkupicuzus.okresDo = null;
                            kpkupicuzus.Modyfikuj();
                        }
                    }
                    // These lines reset the end-of-umowa fields: the end code, the end date (set
                    // to DataZerowa), the leave-equivalent flag and its basis.
                    kpkupic.kodZakoncz = null;
                    kpkupic.dataZakoncz = XKPConst.DataZerowa;
                    kpkupic.skOkWyp = false;
                    kpkupic.skOkWypPodst = "";
                    // Existing certificates are removed only when nrUmSwiadPr is neither empty nor
                    // "0". The number is cleared either way.
                    if (kpkupic.nrUmSwiadPr != "" && kpkupic.nrUmSwiadPr != "0") {
                        KPKUPiC.UsunSwiadectwaPracy(kpkupic.typUmowy, kpkupic.nrEwid, kpkupic.podstDodat, kpkupic.nrUmSwiadPr);
                    }
                    kpkupic.nrUmSwiadPr = "";
                    kpkupic.Modyfikuj();
                }
                else if (wybranyZapisKPKHP.typZmiany == ((SymbolOpis)TypZmianyHistoriaPracy.Aneks).Symbol[0]) {
                    // The annex branch removes the annex's limit entries from the database, then
                    // deletes the matching rows from the limits control's in-memory table.
                    KPLimityAbsPrac.UsunWpisyDlaAneksu(wybranyZapisKPKHP.nrEwid, wybranyZapisKPKHP.typUmowy, wybranyZapisKPKHP.nrUmowy, wybranyZapisKPKHP.dataZmiany);
                    // CtrlKontekstowa must be a CtrlKPZATR with a limits control attached. If it
                    // is not, the resulting exception is caught and the deletion rolls back.
                    var limityabsdataset = (CtrlKontekstowa as CtrlKPZATR).RefCtrlKPZATR_LIMITYABS.ZATRLIMITYABSDataSet.KPLimityAbsPrac;
                    // ToArray takes a snapshot first, because deleting a row that was only added
                    // removes it from the table during enumeration.
                    foreach (KPZATRLIMITYABSDataSet.KPLimityAbsPracRow row in limityabsdataset.Cast<KPZATRLIMITYABSDataSet.KPLimityAbsPracRow>().ToArray()) {
                        // Matches every in-memory row of this umowa marked "UA", whatever its
                        // date.
                        if (row.NrEwid == wybranyZapisKPKHP.nrEwid && row.TypUmowy[0] == wybranyZapisKPKHP.typUmowy && row.NrUmowy == wybranyZapisKPKHP.nrUmowy && row.Akcja3 == "UA") {
                            usunieteLimity.Add(row);
                            row.Delete();
                        }
                    }
                    // After the commit, AcceptChanges makes the deleted rows leave the in-memory
                    // table instead of waiting as pending deletions.
                    limityTabela = limityabsdataset;
                }

                // After the database delete, the record is removed from the local KPKHP table and
                // the local KPKUPiC row is refreshed from kpkupic.
                wybranyZapisKPKHP.Usun();
                ZATRANEKSDataSet.KPKHP.UsunZapis(wybranyZapisKPKHP.nrEwid, wybranyZapisKPKHP.typUmowy.ToString(), wybranyZapisKPKHP.nrUmowy, wybranyZapisKPKHP.dataZmiany);//z KPKHP
                ZATRANEKSDataSet.KPKUPiC.AktualizujRekord(kpkupic); // z KPKUPiC
            } catch (Exception) {
                // Rollback path: close the transaction without committing, close the connection,
                // restore the deleted limit rows and report failure.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                foreach (DataRow usuniety in usunieteLimity) {
                    usuniety.RejectChanges();
                }
                return false;
            }
            referencjaKPKUPiC = kpkupic;
            // Commit happens only after every step above has succeeded.
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            if (limityTabela != null) {
                limityTabela.AcceptChanges();
            }
            return true;
        }

        /// <summary>
        /// Otwarcie okna edycji warunków wynagrodzenia - dopisywanie
        /// </summary>
        /// <param name="oknowywolujace">Okno wywo³uj¹ce</param>
        public void Wywolanie_KPZATR_ANGAZ_DATA_Dopisywanie(Form oknowywolujace, DateTime datazmiany)
        {
            // The window reads this date back through DataZmianyWarWynagr, so it must be stored
            // before the window opens.
            datazmianyWarWynagr = datazmiany;
            if (okno_KPZATR_ANGAZ_DATA == null || okno_KPZATR_ANGAZ_DATA.Disposing || !okno_KPZATR_ANGAZ_DATA.CanFocus) {
                okno_KPZATR_ANGAZ_DATA = new KPZATR_ANGAZ_DATA();
            }
            okno_KPZATR_ANGAZ_DATA.OtworzOknoDopisywanie(oknowywolujace, this);
        }

        /// <summary>
        /// Otwarcie okna edycji warunków wynagrodzenia - modyfikacja istniej¹cego rekordu
        /// </summary>
        /// <param name="oknowywolujace">Okno wywo³uj¹ce</param>
        /// <param name="ctrloknowybranaumowa">Kontrolka zewnêtrzna okna z wybranym wariantem umowy</param>
        /// <param name="datazmiany">referencja do istniej¹cych warunków wynagrodzenia - data zmiany</param>
        public void Wywolanie_KPZATR_ANGAZ_DATA_Modyfikacja(Form oknowywolujace, ICtrlOknoWybranaUmowaXKOP ctrloknowybranaumowa, DateTime datazmiany)
        {
            // Modyfikacja refreshes both references from the caller. Dopisywanie and Przegladanie
            // use the references already held.
            referencjaXKOP = ctrloknowybranaumowa.ReferencjaXKOP;
            referencjaKPKUPiC = ctrloknowybranaumowa.ReferencjaKPKUPiC;

            datazmianyWarWynagr = datazmiany;
            if (okno_KPZATR_ANGAZ_DATA == null || okno_KPZATR_ANGAZ_DATA.Disposing || !okno_KPZATR_ANGAZ_DATA.CanFocus) {
                okno_KPZATR_ANGAZ_DATA = new KPZATR_ANGAZ_DATA();
            }
            okno_KPZATR_ANGAZ_DATA.OtworzOknoModyfikacja(oknowywolujace, this);
        }

        /// <summary>
        /// Otwarcie okna edycji warunków wynagrodzenia - przegl¹danie istniej¹cego rekordu
        /// </summary>
        /// <param name="oknowywolujace">Okno wywo³uj¹ce</param>
        /// <param name="datazmiany">referencja do istniej¹cych warunków wynagrodzenia - data zmiany</param>
        public void Wywolanie_KPZATR_ANGAZ_DATA_Przegladanie(Form oknowywolujace, DateTime datazmiany)
        {
            datazmianyWarWynagr = datazmiany;
            if (okno_KPZATR_ANGAZ_DATA == null || okno_KPZATR_ANGAZ_DATA.Disposing || !okno_KPZATR_ANGAZ_DATA.CanFocus) {
                okno_KPZATR_ANGAZ_DATA = new KPZATR_ANGAZ_DATA();
            }
            okno_KPZATR_ANGAZ_DATA.OtworzOknoPrzegladanie(oknowywolujace, this);
        }

        /// <summary>
        /// Usuwanie - warunków wynagradzania - dla ANEKSU
        /// </summary>
        /// <param name="oknowywolujace">Okno wywo³uj¹ce</param>
        /// <param name="datazmiany">referencja do istniej¹cych warunków wynagrodzenia - data zmiany</param>
        public bool Wywolanie_KPZATR_ANGAZ_USUN(Form oknowywolujace, DateTime datazmiany)
        {
            datazmianyWarWynagr = datazmiany;
            return true;
        }
        #endregion

        #region metody do rozgrywania

        /// <summary>
        /// Wczytanie poprzednich warunków zatrudnienia
        /// </summary>
        /// <param name="datazmiany">data bie¿¹cego zapisu - data zmiany</param>
        public KPKHP WczytaniePoprzWarZatrudnienia(DateTime datazmiany, string typzmiany_maska)
        {
            // The splash window is closed whether or not the query returns normally.
            var spl = new SplashDialog("Proszę czekać", "Wczytanie poprzednich warunków zatrudnienia");
            // The splash is shown before the query, and the finally block closes it on both return
            // and exception.
            spl.Show();
            try {
                // nrEwid comes from ReferencjaXKOP, while typUmowy and podstDodat come from
                // referencjaKPKUPiC, so both must be set. The result can be null when no earlier
                // record exists.
                KPKHP po2 = KPKHP.PoprzednieWarunkiZatrudnienia(((XKOPBase)ReferencjaXKOP).nrEwid, datazmiany, referencjaKPKUPiC.typUmowy, referencjaKPKUPiC.podstDodat, typzmiany_maska);
                return po2;
            } finally {
                spl.Close();
            }
        }

        /// <summary>
        /// Wczytanie poprzednich warunków zatrudnienia - gdy podample do istniej¹cego obiektu
        /// </summary>
        /// <param name="datazmiany">data bie¿¹cego zapisu - data zmiany</param>
        /// <param name="kpkhp_par">rekord do wype³nienia</param>
        public KPKHP WczytaniePoprzWarZatrudnienia(DateTime datazmiany, KPKHP kpkhp_par, string typzmiany_maska)
        {
            //wczytujê poprzednie warunki z bazy
            KPKHP kpkhp = WczytaniePoprzWarZatrudnienia(datazmiany, typzmiany_maska);
            //przepisujê dane do obiektu
            if (kpkhp != null) { //gdy nie by³o wczeœniejszego zapisu nie ma czego przepisywaæ
                // Copies the condition fields only. Key fields and dataZmiany of kpkhp_par stay
                // unchanged, so the record keeps its own umowa and date.
                kpkhp_par.typZmiany = kpkhp.typZmiany;
                kpkhp_par.etat = kpkhp.etat;
                kpkhp_par.kalendarz = kpkhp.kalendarz;
                kpkhp_par.komorka = kpkhp.komorka;
                kpkhp_par.miejscePracy = kpkhp.miejscePracy;
                kpkhp_par.miejsceWypl = kpkhp.miejsceWypl;
                kpkhp_par.stanowPr = kpkhp.stanowPr;
                kpkhp_par.sysWynagr = kpkhp.sysWynagr;
                kpkhp_par.zaklad = kpkhp.zaklad;
            }
            // Returns the object it was given, so callers may either reassign it or ignore the
            // return value.
            return kpkhp_par;
        }

        /// <summary>
        /// Wczytanie warunków wynagradzania dla danej umowy
        /// </summary>
        /// <param name="datazmiany">data bie¿¹cego zapisu - data zmiany</param>
        /// <param name="zasadnicza_wg_syswynagr">czy wyliczyæ zasadniczy wynagrodzenie</param>
        public void WczytanieWarWynagrROBKPKUPlace(DateTime datazmiany, bool zasadnicza_wg_syswynagr)
        {
            // The working table is emptied first. The rows for datazmiany are then loaded with the
            // same date as both source and target.
            ZATRANEKSDataSet.ROBKPKUPlace.Clear();
            ZATRANEKSDataSet.WczytanieROBKPKUPlaceDoUmowy(
                        referencjaKPKUPiC.nrEwid,
                        referencjaKPKUPiC.typUmowy.ToString(),
                        referencjaKPKUPiC.nrUmowy,
                        datazmiany,
                        datazmiany);
            // When requested, the base pay is filled in afterwards, by
            // WczytanieROBKPKUPlaceZasadnicza for the same date.
            if (zasadnicza_wg_syswynagr) {
                ZATRANEKSDataSet.WczytanieROBKPKUPlaceZasadnicza(referencjaKPKUPiC.nrEwid, referencjaKPKUPiC.typUmowy.ToString(), referencjaKPKUPiC.nrUmowy, datazmiany);
            }
        }

        /// <summary>
        /// Wczytanie warunków wynagradzania dla danej umowy - na podstawie poprzednio zapisanych warunków
        /// </summary>
        /// <param name="datazmiany">data bie¿¹cego zapisu - data zmiany</param>
        /// <param name="zasadnicza_wg_syswynagr">czy wyliczyæ zasadniczy wynagrodzenie</param>
        public void WczytaniePoprzWarWynagrROBKPKUPlace(DateTime datazmiany, bool zasadnicza_wg_syswynagr)
        {
            // Instead of clearing the working table, this trims it with UsunPozaDataSpecjalnaKP
            // before copying.
            ZATRANEKSDataSet.ROBKPKUPlace.UsunPozaDataSpecjalnaKP();
            // Gets the KPKUPlace row that FindNrEwidTypUmowyMAXDataZmiany returns for datazmiany.
            // Its DataZmiany is the source date for the copy, and datazmiany is the target.
            KPZATRUPANEKSDataSet.KPKUPlaceRow kpkuplace = ZATRANEKSDataSet.KPKUPlace.FindNrEwidTypUmowyNrUmowyMAXDataZmiany(referencjaKPKUPiC.nrEwid, referencjaKPKUPiC.typUmowy.ToString(), referencjaKPKUPiC.nrUmowy, datazmiany);
            // When no such row exists, nothing is copied. Only the base pay, if requested, is
            // added.
            if (kpkuplace != null) {
                ZATRANEKSDataSet.WczytanieROBKPKUPlaceDoUmowy(
                                                    referencjaKPKUPiC.nrEwid,
                                                    referencjaKPKUPiC.typUmowy.ToString(),
                                                    referencjaKPKUPiC.nrUmowy,
                                                    kpkuplace.DataZmiany,
                                                    datazmiany);
            }
            if (zasadnicza_wg_syswynagr) {
                ZATRANEKSDataSet.WczytanieROBKPKUPlaceZasadnicza(referencjaKPKUPiC.nrEwid, referencjaKPKUPiC.typUmowy.ToString(), referencjaKPKUPiC.nrUmowy, datazmiany);
            }
        }

        /// <summary>
        /// Wczytanie danych dla wybranej osoby
        /// </summary>
        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            throw new NotImplementedException("Celowo bez implementacji - metoda nie uzywana");
        }

        /// <summary>
        /// Ustawienie daty zmiany dla danej - uzywane przy drugiej odmianie kopiowania
        /// </summary>
        /// <param name="datazmiany">nowa data zmiany</param>
        public void UstawDataZmianyROBKPKUPlace(DateTime datazmiany)
        {
            // Rewrites DataZmiany of the working rows through the dataset method, so copied
            // conditions take the new date.
            ZATRANEKSDataSet.UstawROBKPKUPlaceDataZmiany(datazmiany);
        }

        /// <summary>
        ///  Aktualizacja danych KPKUPiC - nieobslugiwana, wyswietlenie komunikatu
        /// </summary>
        /// <param name="kpkupic">nowa wartoœæ referencji</param>
        public override void AktualizujDaneKPKUPiC(KPKUPiC kpkupic)
        {
            // Overridden to show a message only. referencjaKPKUPiC is not changed by this call.
            OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP011);
        }

        #endregion
        #region Obs³uga zbiorów danych

        /// <summary>
        /// Wczytanie danych do datasetu slownikowego dla sk³adnika
        /// </summary>
        public void WczytanieDanychSlownikiDataSet()
        {
            // Each dictionary load swallows its own errors, so a failure in the first does not
            // stop the second. The window then opens with whatever was loaded.
            try { KPSlSysPl.DajObszarSlownika(XKPConst.SymbolSlSysPl, ZATRANEKSDataSet); } catch { }
            try{ XSlSkPl.DajWszystkoSkrocony(ZATRANEKSDataSet);}catch{}
        }

        /// <summary>
        /// Wczytanie danych do datasetu slownikowego dla sk³adnika
        /// </summary>
        public override bool WczytanieDanychDoUmowyDataSet()
        {
            #region wczytanie umowy z bazy danych

            // wszelka niepoprawnoœæ referencji do umowy
            XKOP xkop = ReferencjaXKOP;             
            // Both references are required. (object) forces a reference comparison for xkop.
            KPKUPiC kpkupic = ReferencjaKPKUPiC;    
            if ((object)xkop == null || kpkupic == null) {
                return false;
            }

            // dodanie umowy w za³¹czonym zbiorze datasetu, lecz sczyta umowy wczeœniejsze
            if (ZATRANEKSDataSet == null) {
                return false;
            }
            // The umowa row must already exist in the local KPKUPiC table. This method does not
            // add it.
            KPZATRUPANEKSDataSet.KPKUPiCRow umowa = ZATRANEKSDataSet.KPKUPiC.PobierzRekord(kpkupic.typUmowy.ToString(), ((XKOPBase)xkop).nrEwid, kpkupic.nrUmowy);
            if (umowa == null) {
                return false;
            }
            #endregion
            #region wczytanie danych umowy cywilnoprawnej - jeœli jeszcze nie zosta³o wykonane

            //rekordy wczytywane jednorazowo, inne s¹ wczytywane podczas uruchomienia okna
            #region wczytanie historii zatrudnienia

            bool mozezapisac = false;   // mo¿na zapisaæ dataset do bazy danych
            // The _KPKHP_Loaded flag on the umowa row makes this load happen once. Existing rows
            // for the umowa are removed first, so a reload does not duplicate them.
            if (!umowa._KPKHP_Loaded) {
                try {
                    ZATRANEKSDataSet.KPKHP.UsunZapisyUmowy(((XKOPBase)xkop).nrEwid, kpkupic.typUmowy.ToString(), kpkupic.nrUmowy);
                    KPKHP.ZapisyHistoriaUmowy(((XKOPBase)xkop).nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, ZATRANEKSDataSet);
                    umowa._KPKHP_Loaded = true;
                    mozezapisac = true;
                } catch (Exception) {
                    OknaDialogowe.ErrorSzablon(KomunikatyKP.KPZATR.KP007);
                    return false;
                }
            }
            #endregion
            #region wczytanie warunków wynagradzania

            // Pay conditions follow the same load-once pattern, with their own flag and error
            // message.
            if (!umowa._KPKUPlace_Loaded) {
                try {
                    ZATRANEKSDataSet.KPKUPlace.UsunZapisyUmowy(((XKOPBase)xkop).nrEwid, kpkupic.typUmowy.ToString(), kpkupic.nrUmowy);
                    KPKUPlace.WarunkiWynagrDoUmowy(((XKOPBase)xkop).nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, ZATRANEKSDataSet);
                    umowa._KPKUPlace_Loaded = true;
                    mozezapisac = true;
                } catch (Exception) {
                    OknaDialogowe.ErrorSzablon(KomunikatyKP.KPZATR.KP008);
                    return false;
                }
            }
            #endregion
            #region zmodyfikuj stan danych

            // Accepts only the umowa row, so the changed load flags do not remain as pending
            // modifications. This happens only when something was loaded.
            if (mozezapisac) {
                umowa.AcceptChanges();
            }
            #endregion
            #endregion
           return true;
        }

        /// <summary>
        /// Wykonanie zapamiêtania danych wed³ug kontekstu kontrolki
        /// </summary>
        public override bool ZapamietanieDanychDataSet()
        {
            // Overridden to show a message and refuse. Saving goes through the KPKHP and KPKUPlace
            // specific methods below.
            OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP010);
            return false;
        }
        
        /// <summary>
        /// Zapamiêtanie zbioru danych historii zatrudnienia
        /// </summary>
        public bool ZapamietanieKPKHPDataSet()
        {
            // A selected record is required. Nothing is saved without one.
            if (WybranyZapisKPKHP == null) {
                return false;
            }
            try {
                // The local dataset is updated first. If that fails, false is returned before the
                // outer control is touched.
                ZATRANEKSDataSet.KPKHP.AktualizujRekord(WybranyZapisKPKHP);
            } catch {
                return false;
            }
            // The record is then written to the outer CtrlKPZATR dataset and accepted there.
            CtrlKPZATR ctrlpoz = (CtrlKontekstowa as CtrlKPZATR);
            ctrlpoz.ZATRDataSet.KPKHP.AktualizujRekord(WybranyZapisKPKHP);
            ctrlpoz.ZATRDataSet.KPKHP.AcceptChanges();

            // Without a limits control the method stops here, before the person's data is reloaded
            // and before any limit recalculation.
            if (ctrlpoz == null || ctrlpoz.RefCtrlKPZATR_LIMITYABS==null) {
                return true;
            }

            ZATRANEKSDataSet.AcceptChanges();
            // Reloads the outer control's data for this nrEwid, then writes and accepts the record
            // again in its KPKHP table.
            CtrlKontekstowa.WczytanieNrEwidWYBOROSOBDataSet(((XKOPBase)ReferencjaXKOP).nrEwid);
            ctrlpoz.ZATRDataSet.KPKHP.AktualizujRekord(WybranyZapisKPKHP);
            ctrlpoz.ZATRDataSet.KPKHP.AcceptChanges();

            if (WybranyZapisKPKHP.typZmiany == ((SymbolOpis)TypZmianyHistoriaPracy.Aneks).Symbol[0]) {
                // Limits are recalculated only for changes dated within the last two calendar
                // years. Example: if today falls in year Y, change years Y-2 and later qualify,
                // and Y-3 does not.
                if (WybranyZapisKPKHP.dataZmiany.Year >= DateTime.Today.Year - 2) {
                    ctrlpoz.RefCtrlKPZATR_LIMITYABS.Oblicz_KP_URLOP_PRZYS(WybranyZapisKPKHP.dataZmiany, ReferencjaKPKUPiC, TypZmianyLimityAbsencji.Aneks);
                }
            }


            ctrlpoz.ZATRDataSet.KPKHP.AktualizujRekord(WybranyZapisKPKHP);
            ctrlpoz.ZATRDataSet.KPKHP.AcceptChanges();

            // The same two-year rule applies to records of type Umowa, which are recalculated with
            // TypZmianyLimityAbsencji.Umowa.
            if (WybranyZapisKPKHP.typZmiany == ((SymbolOpis)TypZmianyHistoriaPracy.Umowa).Symbol[0]) {
                if (WybranyZapisKPKHP.dataZmiany.Year >= DateTime.Today.Year - 2) {
                    ctrlpoz.RefCtrlKPZATR_LIMITYABS.Oblicz_KP_URLOP_PRZYS(WybranyZapisKPKHP.dataZmiany, ReferencjaKPKUPiC, TypZmianyLimityAbsencji.Umowa);
                }
            }
            return true;
        }

        /// <summary>
        /// Zapamiêtanie zbioru danych historii zatrudnienia
        /// </summary>
        /// <param name="zapiskpkhp">Obiekt referencyjny zapisu historii umowy</param>
        public bool ZapamietanieKPKHPDataSet(KPKHP zapiskpkhp)
        {
            var rezultat = false;
            if (zapiskpkhp != null) {
                // Saves only when the given record differs from the current selection according to
                // Equals. Passing the already selected record returns false and saves nothing. A
                // null argument also returns false.
                if (wybranyZapisKPKHP == null || !wybranyZapisKPKHP.Equals(zapiskpkhp)) {
                    wybranyZapisKPKHP = zapiskpkhp;
                    rezultat = ZapamietanieKPKHPDataSet();
                }
            }
            return rezultat;
        }

        /// <summary>
        /// Zapamiêtanie zbioru danych historii zatrudnienia
        /// </summary>
        /// <param name="zapiskpkhp">Obiekt referencyjny zapisu historii umowy</param>
        /// <param name="datazmiany">Data zmiany</param>
        public bool ZapamietanieKPKHPDataSet(KPKHP zapiskpkhp, DateTime datazmiany)
        {
            // datazmiany is not used. The call behaves exactly like the one-argument overload.
            return ZapamietanieKPKHPDataSet(zapiskpkhp);
        }

        /// <summary>
        /// Zapamiêtywanie pozosta³ych danych (niezbêdne ze wzglêdów technicznych)
        /// </summary>
        /// <param name="datazmianywarwynagr">Data zmiany</param>
        /// <param name="dopisywanie">Czy dopisywanie zmian</param>
        public bool ZapamietanieKPKUPlaceDataSet(DateTime datazmianywarwynagr, bool dopisywanie)
        {
            bool rez = false;
            // Without a umowa reference there is nothing to merge, and false is returned.
            if (referencjaKPKUPiC == null) {
                return false;
            }
            try {
                #region KPKUPlace DataSet
                // Usuniêcie wszelkich zapisów ju¿ istniej¹cych w bazie dla tej daty i tego KOP,
                ZATRANEKSDataSet.KPKUPlace.UsunZapisyUmowyDataZmiany(referencjaKPKUPiC.nrEwid, referencjaKPKUPiC.typUmowy.ToString(), referencjaKPKUPiC.nrUmowy, datazmianywarwynagr);
                // przypisanie wszystkich znalezionych WAR na zgodnosc daty zmiany i ustaweinie uchwyconej daty
                var rows = ZATRANEKSDataSet.ROBKPKUPlace.Select(KPKUPlaceInfraTable.WyrazenieSELECTNrUmowy(ZATRANEKSDataSet.ROBKPKUPlace, referencjaKPKUPiC.nrEwid, referencjaKPKUPiC.typUmowy.ToString(), referencjaKPKUPiC.nrUmowy));
                // Only working rows of this umowa are moved. In add mode SetAdded makes Merge
                // bring them in as new rows. SetAdded throws unless the row is Unchanged, and that
                // exception leaves the method after the finally block runs.
                foreach (KPZATRUPANEKSDataSet.ROBKPKUPlaceRow datarow in rows.Cast<KPZATRUPANEKSDataSet.ROBKPKUPlaceRow>()) {
                    if (dopisywanie) {
                        datarow.SetAdded();
                    }
                    // Only the date part is stored, so a time of day on the argument does not leak
                    // into the key.
                    datarow.DataZmiany = datazmianywarwynagr.Date;
                }
                // przerzucenie "stolika" do docelowego dataset'a
                ZATRANEKSDataSet.KPKUPlace.Merge(ZATRANEKSDataSet.ROBKPKUPlace);
                // The working table is emptied once its rows have been merged into KPKUPlace.
                ZATRANEKSDataSet.ROBKPKUPlace.Clear();
                #endregion

                rez = true;
            } finally {
                // DataBiezaca2DataSpecjalnaKP always runs on KPKUPlace, including when an
                // exception is leaving the method. There is no catch, so errors reach the caller
                // and false is returned only for a missing reference.
                ZATRANEKSDataSet.KPKUPlace.DataBiezaca2DataSpecjalnaKP();
            }
            return rez;
        }

        #endregion

        #region Obs³uga bazy danych

        /// <summary>
        /// Wykonywanie wybranego zapisywania danych
        /// </summary>
        public override bool ZapisanieDanychDoBazy()
        {
            // Overridden to refuse generic saving. Records are written through
            // ZapisanieKPKHPDoBazy and ZapisanieKPKUPlaceDoBazy.
            OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP010);
            return false;
        }

        /// <summary>
        /// Zapisywanie danych
        /// </summary>
        /// <param name="poprzedniaDataZmiany">Wartoœæ poprzedniej daty (jeœli zmienianoj) - uzywane przy modyfikacji</param>
        public bool ZapisanieKPKHPDoBazy(DateTime? poprzedniaDataZmiany)
        {
            if (WybranyZapisKPKHP == null) {
                return false;
            }
            // The timestamp and the operator login are stamped before the write. The operator is
            // set only when permissions are present.
            wybranyZapisKPKHP.dataCzas = DateTime.Now;
            if (CtrlKontekstowa.UprawnieniaOperatora != null) {
                wybranyZapisKPKHP.oper = (string)CtrlKontekstowa.UprawnieniaOperatora.Login;
            }
            var rez = false;

            try {
                // Commit is requested only after Modyfikuj or Dopisz returns. An exception skips
                // that request and makes the method return false.
                using (var trans = IoC.DajObiekt<ITransakcjaBD>()) {
                    // Modification needs a previous date whose record still exists. Example: with
                    // poprzedniaDataZmiany null, or with no record at that date, the record is
                    // inserted instead.
                    if (poprzedniaDataZmiany.HasValue && KPKHP.CzyIstnieje(wybranyZapisKPKHP.nrEwid, wybranyZapisKPKHP.typUmowy, wybranyZapisKPKHP.nrUmowy, poprzedniaDataZmiany.Value)) {
                        // The old date identifies the stored row, so a modification can move the
                        // record to a new dataZmiany.
                        rez = wybranyZapisKPKHP.Modyfikuj(poprzedniaDataZmiany.Value);
                    } else {
                        rez = wybranyZapisKPKHP.Dopisz();
                    }
                    // Called whatever value rez holds, so a false result from Modyfikuj or Dopisz
                    // is still followed by the commit request.
                    trans.ZatwierdzPrzyDispose();
                }
            } catch (Exception) {
                return false;
            }
            return rez;
        }

        /// <summary>
        /// Zapisywanie danych warunków wynagrodzeñ
        /// </summary>
        /// <param name="datazmianywarwynagr">Data zmiany</param>
        /// <param name="modyfikacjaDataWazn">Czy nast¹pi³o modyfikowanie daty wa¿noœci</param>
        public bool ZapisanieKPKUPlaceDoBazy(DateTime datazmianywarwynagr, out bool modyfikacjaDataWazn)
        {
            modyfikacjaDataWazn = false;
            if (referencjaKPKUPiC == null) {
                // Shows the KP005 text with a note that nothing will be written, and returns
                // false.
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP005 + " Zapis zmian w bazie danych nie zostanie wykonany.");
                return false;
            }
            bool rez = false;
            // One transaction covers removing every stored pay row for the date and inserting the
            // working rows in their place. The catch rolls back both steps.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            #region przepisanie zmian do bazy danych
            KPKUPlace kpkuplace_nowa = null;
            string sql = "";
            try {
                // Usuniêcie wszelkich zapisów ju¿ istniej¹cych w bazie dla tej daty i tego KOP,
                KPKUPlace.UsunDateZmiany(referencjaKPKUPiC.nrEwid, referencjaKPKUPiC.typUmowy, referencjaKPKUPiC.nrUmowy, datazmianywarwynagr);
                // The filter selects working rows of this umowa whose DataZmiany equals the given
                // date, written as a #...# literal through ShortDate4Expression.
                foreach (DataRow datarow in ZATRANEKSDataSet.ROBKPKUPlace.Select(
                    "NrEwid=" + referencjaKPKUPiC.nrEwid.ToString() +
                    "and TypUmowy='" + referencjaKPKUPiC.typUmowy.ToString() + "'" +
                    "and NrUmowy='" + referencjaKPKUPiC.nrUmowy + "'" +
                    "and DataZmiany=#" + XKPCustomFormat.ShortDate4Expression(datazmianywarwynagr) + "#")) {
                    // Each matching row is converted to a KPKUPlace object, stamped with the
                    // current time and the operator when known, and inserted.
                    kpkuplace_nowa = KPKUPlace.DataRow2KPKUPlace(datarow);
                    kpkuplace_nowa.dataCzas = (DateTime?)DateTime.Now;
                    if (CtrlKontekstowa.UprawnieniaOperatora != null) {
                        kpkuplace_nowa.oper = CtrlKontekstowa.UprawnieniaOperatora.Login;
                    }
                    kpkuplace_nowa.Dopisz();
                }
                rez = true;
            } catch (Exception) {
                // On any failure the delete and the inserts roll back together, the connection
                // closes and false is returned.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }
            // Commit happens only after every row has been inserted.
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            #endregion

            #region wykonanie innych operacji logicznych
            modyfikacjaDataWazn = false;
            if (sql.Length > 0) {
                KPZATRUPANEKSDataSet.KPKUPiCRow kpkupiCRow = ZATRANEKSDataSet.KPKUPiC.PobierzRekord(referencjaKPKUPiC.typUmowy.ToString(), referencjaKPKUPiC.nrEwid, referencjaKPKUPiC.nrUmowy);
                kpkupiCRow._KPKUPlace_Loaded = false;
                kpkupiCRow.AcceptChanges();
                modyfikacjaDataWazn = true;
            }
            #endregion
            return rez;
        }

        #endregion
    }
}
