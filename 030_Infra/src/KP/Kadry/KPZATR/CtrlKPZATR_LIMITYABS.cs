/*
 * Keeps the KPLimityAbsPrac records of the person selected in a CtrlKPZATR context and opens the
 * windows that show and edit them. WczytanieDanychWybranejOsobyDataSet loads the person's rows
 * into a private KPZATRLIMITYABSDataSet. The edit methods write to the database through the static
 * baza in a transaction and then mirror the change in that dataset. Successful deletes and dataset
 * updates raise a static event. SetBaza must be called before any method that uses baza, because
 * the field starts as null. The Oblicz_ methods derive cumulative, proportional and earned limits
 * from rows in the dataset, seniority tables and contract data.
 */
#region using

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Ogolne;
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Formy;

#endregion

namespace Infra.KP.Kadry.KPZATR
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
    /// <summary>
    /// Holds per-person state shared by the windows it opens: the dataset, the context CtrlKPZATR,
    /// the start values from WARPOCZ_GRUMROKSLSKPL, and cached windows that are reused while they
    /// can still take focus.
    /// </summary>
    [InitDb]
    public class CtrlKPZATR_LIMITYABS : CtrlOknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Static, so a handler subscribed once is notified of changes made through any instance of
        /// this controller.
        /// </summary>
        public static event EventHandler Modyfikacja_KPLimityAbsPrac_StaticEvent;

        /// <summary>
        /// Calls every subscriber with this instance as sender. If no handler is attached, nothing
        /// runs and the result is true. If a handler throws, a message naming the event is shown
        /// and the result is false.
        /// </summary>
        public bool Run_Modyfikacja_KPLimityAbsPrac_StaticEvent()
        {
            try {
                if (Modyfikacja_KPLimityAbsPrac_StaticEvent != null) {
                    Modyfikacja_KPLimityAbsPrac_StaticEvent(this, new EventArgs());
                }
            } catch {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKPSERWIS.XKPSERWIS002("Modyfikacja_KPLimityAbsPrac_StaticEvent"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Set on each run of WywolanieWARPOCZ_GRUMROKSLSKPL and null when the start dialog
        /// produced no values. WywolanieKPZATR_URLOP reads it before opening the limits window.
        /// </summary>
        WartosciPoczOknaEdycjiLimitow wartpoczOknaEdycjiLimitow;
        public WartosciPoczOknaEdycjiLimitow RefWartosciPoczOknaEdycjiLimitow {
            get { return wartpoczOknaEdycjiLimitow; }
        }

        /// <summary>
        /// Shared by all instances and null until SetBaza runs. Wywolanie_Usun,
        /// ZapisanieDanychDoBazy and UsunZapisyUmowy dereference it whenever they manage their own
        /// transaction.
        /// </summary>
        static Bazy.DostepBd baza = null;
        static public void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        CtrlKPZATR ctrlkontekstowa;
        public CtrlKPZATR CtrlKontekstowa {
            get { return ctrlkontekstowa; }
        }

        /// <summary>
        /// Readonly and not set in the constructor, so it keeps this value.
        /// WczytanieDanychWybranejOsobyDataSet only loads data when its Typ is UmowaOPrace.
        /// </summary>
        public readonly TypUmowy typUmowy = TypUmowy.UmowaOPrace;

        KPZATRLIMITYABSDataSet dataset;
        public KPZATRLIMITYABSDataSet ZATRLIMITYABSDataSet {
            get { return dataset; }
        }

        CtrlXSlSkPl ctrl_XSlSkPl;
        public CtrlXSlSkPl Ctrl_XSlSkPl {
            // Created lazily on first access from the context's operator rights, and its dataset
            // is loaded once. It therefore needs ctrlkontekstowa, which the constructor assigns.
            get {
                if (ctrl_XSlSkPl == null) {
                    ctrl_XSlSkPl = CtrlXSlSkPl.DajUchwyt(ctrlkontekstowa.UprawnieniaOperatora);
                    ctrl_XSlSkPl.WczytanieDanychKPSKLPLDataSet();
                }
                return ctrl_XSlSkPl;
            }
        }

        /// <summary>
        /// Builds the dataset and sets its computed column expressions before anything reads the
        /// rows, then takes the context and its selected person.
        /// </summary>
        public CtrlKPZATR_LIMITYABS(CtrlKPZATR ctrlkpzatr)
            : base(ctrlkpzatr)
        {
            dataset = new KPZATRLIMITYABSDataSet();
            TypZmianyLimityAbsencjiList t = new TypZmianyLimityAbsencjiList();
            // The description column is computed by an expression over Akcja3 that
            // TypZmianyLimityAbsencjiList builds, so it follows Akcja3 without any code copying
            // values.
            dataset.KPLimityAbsPrac._AkcjaOpisColumn.Expression = t.WyrazenieColumnExpression(dataset.KPLimityAbsPrac.Akcja3Column.ColumnName);
            // Joins the parent XKOP row's SySlow (through RelationXKOP_KPLimityAbsPrac) with
            // NrEwid, TypUmowy and NrUmowy, separated by '|'. For example, SySlow S, NrEwid 12,
            // TypUmowy T and NrUmowy 3 give "S|12|T|3". The XKOP parent row added in
            // WczytanieDanychWybranejOsobyDataSet supplies the first part.
            dataset.KPLimityAbsPrac._SySlowNrEwidTypUmowyNrUmowyColumn.Expression = "Parent(" + dataset.RelationXKOP_KPLimityAbsPrac.RelationName + ").SySlow + '|' + "
                + dataset.KPLimityAbsPrac.NrEwidColumn.ColumnName + " + '|' + "
                + dataset.KPLimityAbsPrac.TypUmowyColumn.ColumnName + " + '|' + "
                + dataset.KPLimityAbsPrac.NrUmowyColumn.ColumnName;
            ctrlkontekstowa = ctrlkpzatr;
            // Only a starting value: every window call reads WybranaOsoba from the context again.
            base.wybranaosobaXKOP = ctrlkontekstowa.WybranaOsoba;
        }

        #region IOKNAWYBRANAOSOBAXKOPChange_IEmployeeInfo Members

        /// <summary>
        /// Okno edycji otwierane przez kontrolkę.
        /// </summary>
        OknoWybranaOsobaXKOP oknoedycji;
        /// <summary>
        /// Takes the current person from the context and rebuilds its selection collection from the
        /// WyborOsobKontekst dataset. It then opens the generic person window, reusing the cached
        /// one unless it is null, being disposed or unable to take focus.
        /// </summary>
        public void Wywolanie_Okna(Form oknowywolujace)
        {
            wybranaosobaXKOP = CtrlKontekstowa.WybranaOsoba;
            wybranaosobaXKOP.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            // oknoedycji is shared with WywolanieKPZATR_URLOP, so a window that can still take
            // focus is reused whichever of the two methods created it.
            if (oknoedycji == null || oknoedycji.Disposing || !oknoedycji.CanFocus)
                oknoedycji = new OknoWybranaOsobaXKOP(this);
            oknoedycji.OtworzOknoDoEdycji(oknowywolujace);
        }

        /// <summary>
        /// Same as the four-flag overload with all flags false; the selection collection is
        /// rebuilt.
        /// </summary>
        public void WywolanieKPZATR_URLOP(Form oknowywolujace)
        {
            WywolanieKPZATR_URLOP(oknowywolujace, false, false, false);
        }

        /// <summary>
        /// Public entry that always rebuilds the selection collection before showing the limits
        /// window.
        /// </summary>
        public void WywolanieKPZATR_URLOP(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            WywolanieKPZATR_URLOP(oknowywolujace, true, showInTaskbar, dialog, ukryjMenu);
        }

        /// <summary>
        /// The steps run in this order: refresh the person, optionally rebuild the collection, run
        /// the start-conditions dialog, check its values, then create or reuse the window. If the
        /// dialog result is anything other than OK, the method stops before any window is opened.
        /// </summary>
        private void WywolanieKPZATR_URLOP(Form oknowywolujace, bool rekonstrukcjadanych, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            wybranaosobaXKOP = CtrlKontekstowa.WybranaOsoba;
            if (rekonstrukcjadanych)
                wybranaosobaXKOP.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            if (WywolanieWARPOCZ_GRUMROKSLSKPL(oknowywolujace) != DialogResult.OK)
                return;
            // Null when the dialog handed back no values. The flag is copied from the dialog's
            // interface, so an OK result with incomplete values still stops here with a message.
            if (wartpoczOknaEdycjiLimitow == null || !wartpoczOknaEdycjiLimitow.ObiektPrawidlowoWypelniony) {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP021("OKNO PREZENTACJI LIMITÓW ABSENCJI"));
                return;
            }
            if (oknoedycji == null || oknoedycji.Disposing || !oknoedycji.CanFocus)
                oknoedycji = new KPZATR_LIMITYABS(this);
            oknoedycji.OtworzOknoDoEdycji(oknowywolujace, showInTaskbar, dialog, ukryjMenu);
        }
        #endregion

        #region Okna edycji
        /// <summary>
        /// Wywołanie okna, odpowiedzialnego za wstępne warunki prezentacji.
        /// </summary>
        WARPOCZ_GRUMROKSLSKPL oknowarpocz;
        /// <param name="oknoRodzica">Ściśle określone okno rodzica.</param>
        /// <returns>Funkcja zwraca wybrane (lub nie wybrane) wartości dla warunków wstępnych (rok i symbol absencji).</returns>
        private DialogResult WywolanieWARPOCZ_GRUMROKSLSKPL(IWin32Window oknoRodzica)
        {
            // The dialog is created once. The default SymbolAbsencji is set only on this first
            // call, so later calls keep whatever the dialog last held.
            if (oknowarpocz == null) {
                //Załadowanie danych do listy wyboru symboli z KPSKLPLDataSet (dataSet, ktory wczytuje dane z Kadrowej tab: XSlSkPl)
                oknowarpocz = new WARPOCZ_GRUMROKSLSKPL(Ctrl_XSlSkPl);
                //Załadowanie domyślnego rekordu z KPSKLPLDataSet (dataSet, ktory wczytuje dane z Kadrowej tab: XSlSkPl)
                KPSKLPLDataSet.XSlSkPlRow row_XSlSkPl_UW = null;
                // The first dictionary row of type UrlopWypoczynkowy becomes the default symbol.
                // If there is no such row, the dialog keeps its own default.
                System.Data.DataRow[] selrows = Ctrl_XSlSkPl.WyszukajWgTypu(
                    TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy);
                if (selrows.Length > 0) {
                    row_XSlSkPl_UW = selrows[0] as KPSKLPLDataSet.XSlSkPlRow;
                    oknowarpocz.SymbolAbsencji = row_XSlSkPl_UW.KodSkl;
                }
            }
            IWARPOCZ_GRUMROKSLSKPL iwarpocz;
            // iwarpocz comes back through the out parameter. Its values are copied into a new
            // holder, so later edits in the reused dialog do not change wartpoczOknaEdycjiLimitow.
            // The dialog result is returned unchanged in both branches.
            DialogResult dialogResult = oknowarpocz.OtworzWarunkiPocz_KPZATR_LIMITYABS(out iwarpocz, oknoRodzica);
            if (iwarpocz == null) {
                wartpoczOknaEdycjiLimitow = null;
                return dialogResult;
            }
            wartpoczOknaEdycjiLimitow = new WartosciPoczOknaEdycjiLimitow(iwarpocz);
            return dialogResult;
        }

        /// <summary>
        /// Holds the start values for the limits window. SymbolTypUmowy is fixed at
        /// UmowaOPrace.Symbol and has no setter. Only the copy constructor and the property setter
        /// change ObiektPrawidlowoWypelniony.
        /// </summary>
        public class WartosciPoczOknaEdycjiLimitow : IWARPOCZ_GRUMROKSLSKPL
        {
            /// <summary>
            /// Defaults to false. Objects made with the parameterless or three-argument constructor
            /// therefore fail the check in WywolanieKPZATR_URLOP unless the property is set.
            /// </summary>
            bool obiektok;
            public bool ObiektPrawidlowoWypelniony {
                get { return obiektok; }
                set { obiektok = value; }
            }

            char typumowy = TypUmowy.UmowaOPrace.Symbol;
            public char SymbolTypUmowy {
                get { return typumowy; }
            }

            char grupaumow = TypUmowyOPrace.Podstawowa.Symbol;
            public char SymbolGrupaUmow {
                get { return grupaumow; }
                set { grupaumow = value; }
            }

            int rok = 0;
            public int Rok {
                get { return rok; }
                set { rok = value; }
            }

            string symbolabsencji = "";
            public string SymbolAbsencji {
                get { return symbolabsencji; }
                set { symbolabsencji = value; }
            }

            public WartosciPoczOknaEdycjiLimitow()
            {
                // Replaces the field initializer's Podstawowa symbol with a space, so a
                // default-built object has no contract group.
                grupaumow = ' ';
                rok = 0;
                symbolabsencji = "";
            }
            public WartosciPoczOknaEdycjiLimitow(char grupaumow, int rok, string symbol)
            {
                this.grupaumow = grupaumow;
                this.rok = rok;
                symbolabsencji = symbol;
            }

            public WartosciPoczOknaEdycjiLimitow(IWARPOCZ_GRUMROKSLSKPL iwarpocz)
            {
                // Throws on null. WywolanieWARPOCZ_GRUMROKSLSKPL checks for null before calling
                // this constructor.
                if (iwarpocz == null)
                    throw new Exception(KomunikatyGARMETOR.XKP.XKP021("OKNO EDYCJI LIMITÓW"));
                obiektok = iwarpocz.ObiektPrawidlowoWypelniony;
                grupaumow = iwarpocz.SymbolGrupaUmow;
                rok = iwarpocz.Rok;
                symbolabsencji = iwarpocz.SymbolAbsencji;
            }

            /// <summary>
            /// Replaces only the group, year and symbol. The filled flag and the contract type stay
            /// as they were.
            /// </summary>
            public void UstawNoweWartosci(char grupaumow, int rok, string symbol)
            {
                this.grupaumow = grupaumow;
                this.rok = rok;
                symbolabsencji = symbol;
            }
        }
        /// <summary>
        /// Created on first need by Wywolanie_Dopisz or Wywolanie_Zmien and then reused by both,
        /// without a check on its disposed or focus state.
        /// </summary>
        KPZATR_LIMITYABS_Dopisz okno_KPZATR_LIMITYABS_Dopisz;

        #endregion

        #region KPZATR_LIMITYABS

        #region metody CtrlKPZATR_LIMITYABS
        /// <summary>
        /// Filled by WczytanieDanychWybranejOsobyDataSet from the context's XKOP row for the
        /// selected person.
        /// </summary>
        public XKOP XKop {
            get { return xKop; }
            set { xKop = value; }
        }
        XKOP xKop;

        /// <summary>
        /// <para>Wywołanie formy umożliwiającej dopisanie limitu absencji.</para>
        /// </summary>
        public void Wywolanie_Dopisz(Form oknowywolujace, int rok, char um_podstdodatk, string kodskladn, KPKUPiC kpkupic)
        {
            // The branch depends on the component type of kodskladn. A UrlopWypoczynkowy code
            // opens the cached add window on a new record for the selected person's NrEwid. Any
            // other code opens a modal correction dialog built from kpkupic's NrEwid and contract
            // group.
            if (IoC.DajObiekt<ICntrlHarmonogramy>().DajSkladnikPlac(kodskladn).typSkPl ==
                TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy.MaskaTypu) {
                if (okno_KPZATR_LIMITYABS_Dopisz == null)
                    okno_KPZATR_LIMITYABS_Dopisz = new KPZATR_LIMITYABS_Dopisz(this);
                KPLimityAbsPrac kplimityabsprac = new KPLimityAbsPrac(
                    this.WybranaOsoba.NrEwid, rok, TypUmowy.UmowaOPrace.Symbol, um_podstdodatk, kodskladn, DateTime.Now, 0
                    );
                okno_KPZATR_LIMITYABS_Dopisz.OtworzDoEdycji(kplimityabsprac, TrybPracyDopiszModyfikujEnum.Dopisz, oknowywolujace);
            } else {
                ICntrlAbsencje icntrlabsencje = IoC.DajObiekt<ICntrlAbsencje>();

                KPZATR_LIMITYABS_Dopisz_Kor okno = new KPZATR_LIMITYABS_Dopisz_Kor(
                    this.CtrlKontekstowa.UprawnieniaOperatora,
                    kpkupic.nrEwid, kodskladn, rok, KPEnumParser.DajTypUmowyOPrace(kpkupic.podstDodat.ToString()));

                // The dataset is updated only after the database write in its own transaction
                // succeeds. A failed write shows a message and leaves the dataset untouched.
                if (okno.ShowDialog(oknowywolujace) == DialogResult.OK) {
                    if (ZapisanieDanychDoBazy(okno.DaneWprowadzone, true)) {
                        ZapamietanieDanychDataSet(okno.DaneWprowadzone);
                    } else {
                        OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020("ROCZNY LIMIT ABSENCJI"));
                    }
                }
            }
        }
        /// <summary>
        /// <para>Wywołanie formy umożliwiającej edycję limitów absencji.</para>
        /// <para>Ponieważ forma limitów absencji nie powstała, wywołanie następuje w przypadku okna edycji limitów absencji.</para>
        /// </summary>
        public void Wywolanie_Zmien(Form oknowywolujace, KPLimityAbsPrac kplimityabsprac)
        {/*Do edycji wykorzystano okno Wywolanie_Dopisz, ze względu na możliwość formatowania wpisywanego wymiaru w przypadku limitu rocznego*/
            // Records with the BOroku, Ekwiwalent or Inne action go to the modal correction
            // dialog, which starts from the existing record. Every other action reopens the cached
            // add window in Modyfikuj mode.
            if (kplimityabsprac.akcja3 == TypZmianyLimityAbsencji.BOroku.Symbol
                || kplimityabsprac.akcja3 == TypZmianyLimityAbsencji.Ekwiwalent.Symbol
                || kplimityabsprac.akcja3 == TypZmianyLimityAbsencji.Inne.Symbol) {
                ICntrlHarmonogramy icntrlharminogramy = IoC.DajObiekt<ICntrlHarmonogramy>();
                ICntrlAbsencje icntrlabsencje = IoC.DajObiekt<ICntrlAbsencje>();
                XSlSkPl dane_skladnika = icntrlharminogramy.DajSkladnikPlac(kplimityabsprac.kodSkl);
                KPZATR_LIMITYABS_Dopisz_Kor okno = new KPZATR_LIMITYABS_Dopisz_Kor(
                    this.CtrlKontekstowa.UprawnieniaOperatora,
                    kplimityabsprac.nrEwid, kplimityabsprac.kodSkl, kplimityabsprac.rok,
                    KPEnumParser.DajTypUmowyOPrace(kplimityabsprac.podstDodat.ToString())
                    );
                okno.DaneWprowadzone = kplimityabsprac;
                if (okno.ShowDialog(oknowywolujace) == DialogResult.OK) {
                    // As in Wywolanie_Dopisz, the dataset is updated only after the record is
                    // written to the database.
                    if (ZapisanieDanychDoBazy(okno.DaneWprowadzone, true)) {
                        ZapamietanieDanychDataSet(okno.DaneWprowadzone);
                    } else {
                        OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020("ROCZNY LIMIT ABSENCJI"));
                    }
                }
            } else {
                if (okno_KPZATR_LIMITYABS_Dopisz == null)
                    okno_KPZATR_LIMITYABS_Dopisz = new KPZATR_LIMITYABS_Dopisz(this);
                okno_KPZATR_LIMITYABS_Dopisz.OtworzDoEdycji(kplimityabsprac, TrybPracyDopiszModyfikujEnum.Modyfikuj, oknowywolujace);
            }
        }

        /// <summary>
        /// Stamps the time and, when operator rights are known, the operator login before deleting.
        /// A failed delete or any exception rolls back, closes the connection and returns false
        /// without raising the event. The event is raised only after the commit.
        /// </summary>
        public bool Wywolanie_Usun(Form oknowywolujace, KPLimityAbsPrac kplimityabsprac)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try {
                kplimityabsprac.dataCzas = DateTime.Now;
                if (CtrlKontekstowa.UprawnieniaOperatora != null) {
                    kplimityabsprac.oper = CtrlKontekstowa.UprawnieniaOperatora.Login;
                }
                //WAŻNE UsunZapis musi byc po usunięciu z bazy
                if (kplimityabsprac.Usun()) {
                    // The dataset row is removed only after the database delete reports success,
                    // and before the commit.
                    KPLimityAbsPracInfraTable.UsunZapis(kplimityabsprac, dataset.KPLimityAbsPrac);
                } else {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                    return false;
                }
            } catch (Exception) {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            Run_Modyfikacja_KPLimityAbsPrac_StaticEvent();
            return true;
        }

        /// <summary>
        /// <para>Wczytuje dane niezbędne do prezentacji limitów.</para>
        /// </summary>
        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            // Contracts and work history are loaded into the context first. Because of the &&
            // short-circuit, the work history is not loaded if loading the contracts fails.
            bool wczytaj_dane = false;
            if (typUmowy.Typ == TypUmowyEnum.UmowaOPrace) {
                wczytaj_dane = CtrlKontekstowa.WczytanieDanychWybranejOsobyDataSet_Umowy()
                               && CtrlKontekstowa.WczytanieDanychWybranejOsobyDataSet_HistoriaPracy();
            }
            if (!wczytaj_dane) return false;

            // Every lookup below must succeed; a missing XKOP row or a failed conversion returns
            // false before the private dataset is touched.
            KPZATRDataSet.XKOPRow rowXKOP = CtrlKontekstowa.ZATRDataSet.XKOP.PobierzRekord(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            if (rowXKOP == null) {
                return false;
            }
            XKop = XKOP.DataRow2XKOP(rowXKOP);
            if (XKop == null) {
                return false;
            }

            // Finds or adds the person's XKOP row, keyed by NrEwid and SySlow. This row is the
            // parent whose SySlow feeds the computed key column of KPLimityAbsPrac.
            KPZATRLIMITYABSDataSet.XKOPRow row = ZATRLIMITYABSDataSet.XKOP.FindByNrEwidSySlow(XKop.nrEwid, XKop.sySlow);
            if (row == null) {//rekord nie istnieje
                row = ZATRLIMITYABSDataSet.XKOP.NewXKOPRow();
                row.NrEwid = XKop.nrEwid;
                row.Status = XKop.status;
                row.SySlow = XKop.sySlow;
                ZATRLIMITYABSDataSet.XKOP.Rows.Add(row);
            }
            // The block is skipped when _Loaded is already true, so repeated calls reuse what the
            // dataset holds instead of reloading.
            if (!row._Loaded) {//rekord nie został wczytany z bazy danych
                // The person's old limit and contract rows are cleared first, so the copy and the
                // load below do not duplicate rows left from an earlier load.
                ZATRLIMITYABSDataSet.KPLimityAbsPrac.UsunZapisyOsoby(row.NrEwid);
                ZATRLIMITYABSDataSet.KPKUPiC.UsunZapisyOsoby(row.NrEwid);

                //Skopiowanie ZATRDataSet.KPKUPiC -> ZATRLIMITYABSDataSet.KPKUPiC  
                //Cel: obejście faktu, że ZATRLIMITYABSDataSet nie jest wypełniane w takim zakresie jak ZATRDataSet
                //Użycie: wykorzystanie tegoż KPKUPiC do przetwarzania danych (wyliczanie urlopów dla umów przeterminowanych - tylko dla tych umów)
                ZATRLIMITYABSDataSet.KPKUPiC.KopiujZapisyOsoby(row.NrEwid, CtrlKontekstowa.ZATRDataSet.KPKUPiC);

                // Loads all of the person's limit rows into this dataset. Afterwards the KPEKP
                // controller loads the absences for the same XKOP.
                KPLimityAbsPrac.DajWszystkoNrEwid(row.NrEwid, ZATRLIMITYABSDataSet);

                CtrlKontekstowa.RefCtrlKPEKP.WczytanieDanychWybranejOsoby_KPAbsenc(XKop);
            }
            return true;
        }
        /// <summary>
        /// <para>
        /// Zapamiętuje zmiany dokonane w tabeli KPLimityAbsPrac.</para>
        /// </summary>
        public bool ZapamietanieDanychDataSet(KPLimityAbsPrac kplimityabsprac)
        {
            // A null record returns false. dataUprawn is cut to its date, so a value with time
            // 14:30 becomes midnight of that day, matching what ZapisanieDanychDoBazy writes.
            if (kplimityabsprac == null)
                return false;
            kplimityabsprac.dataUprawn = kplimityabsprac.dataUprawn.Date;
            try {
                ZATRLIMITYABSDataSet.KPLimityAbsPrac.AktualizujRekord(kplimityabsprac);
                // AcceptChanges runs on the whole dataset, so pending changes in all its tables
                // are marked as unchanged, not only this record.
                ZATRLIMITYABSDataSet.AcceptChanges();
            } catch {
                return false;
            }
            Run_Modyfikacja_KPLimityAbsPrac_StaticEvent();
            return true;
        }

        /// <summary>
        /// <para>Zapisuje dane obiektu KPLimityAbsPrac w bazie danych.</para>
        /// </summary>
        public bool ZapisanieDanychDoBazy(KPLimityAbsPrac kplimityabsprac, bool obslugatransakcji)
        {
            // With obslugatransakcji true, the method opens and closes its own connection and
            // transaction and turns errors into false. With false, the caller owns the transaction
            // and exceptions are rethrown to it.
            if (obslugatransakcji) {
                baza.OtworzPolaczenie();
                baza.OtworzTransakcje();
            }
            try {
                // Cutting the time off happens before CzyIstnieje, so the existence check and any
                // new lpZapisu use the date-only value.
                kplimityabsprac.dataUprawn = kplimityabsprac.dataUprawn.Date;
                kplimityabsprac.dataCzas = DateTime.Now;
                if (CtrlKontekstowa.UprawnieniaOperatora != null) {
                    kplimityabsprac.oper = CtrlKontekstowa.UprawnieniaOperatora.Login;
                }
                // Both branches end in Modyfikuj. A record not yet present first gets a new
                // lpZapisu computed from its key fields, its date and the operator.
                if (KPLimityAbsPrac.CzyIstnieje(kplimityabsprac)) {
                    kplimityabsprac.Modyfikuj();
                } else {
                    kplimityabsprac.lpZapisu = KPLimityAbsPrac.NowyLpZapisu(kplimityabsprac.nrEwid, kplimityabsprac.rok, kplimityabsprac.typUmowy,
                        kplimityabsprac.podstDodat, kplimityabsprac.nrUmowy, kplimityabsprac.kodSkl, kplimityabsprac.dataUprawn, kplimityabsprac.oper);
                    kplimityabsprac.Modyfikuj();
                }
            } catch (Exception e) {
                if (obslugatransakcji) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                } else {
                    throw e;
                }
                return false;
            }
            if (obslugatransakcji) {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            return true;
        }

        /// <summary>
        /// Usuwa wszystkie zapisy dotyczące wskazanej umowy
        /// </summary>
        public bool UsunZapisyUmowy(KPKUPiC kpkupic, bool obslugatransakcji)
        {
            // Uses the same transaction pattern as ZapisanieDanychDoBazy. It deletes in the
            // database only: the dataset keeps its rows and no event is raised.
            if (obslugatransakcji) {
                baza.OtworzPolaczenie();
                baza.OtworzTransakcje();
            }
            try {
                KPLimityAbsPrac.UsunZapisyUmowy(kpkupic);
            } catch (Exception e) {
                if (obslugatransakcji) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                } else {
                    throw e;
                }
                return false;
            }
            if (obslugatransakcji) {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            return true;
        }
        #endregion

        #region Metody wyliczające limity
        /// <summary>
        /// Oblicza limit KP_LIMIT_NARAST.
        /// </summary>
        /// <param name="kpkupic">Umowa pracownika.</param>
        /// <param name="datakonc">Data obowiązywania.</param>
        /// <param name="wylaczBO">Czy pominąć zapisy bilansu otwarcia.</param>
        /// <returns></returns>
        public KPLimitNarastajaco Oblicz_KP_LIMIT_NARAST(KPKUPiC kpkupic, DateTime datakonc, bool wylaczBO)
        {
            // Takes the rows that WybierzLimityDataUprawn picks from this dataset for the
            // contract's NrEwid, type and group up to datakonc.
            DataRow[] rows = KPLimityAbsPracInfraTable.WybierzLimityDataUprawn(kpkupic.nrEwid, kpkupic.typUmowy.ToString(), 
                    kpkupic.podstDodat.ToString(), datakonc, dataset.KPLimityAbsPrac);
            KPLimitNarastajaco rekord = new KPLimitNarastajaco();
            WymiarCzasuHMS LimitGodzWHMS = new WymiarCzasuHMS();
            WymiarCzasuHMS LimitSumWHMS = new WymiarCzasuHMS();
            foreach (IKPLimityAbsPracRow limit in rows) {
                // With wylaczBO true, rows whose Akcja3 is BOroku are skipped. For example, rows
                // of 26 days (BOroku) and 4 days give 30 days with wylaczBO false and 4 with
                // wylaczBO true.
                if (!wylaczBO || limit.Akcja3 != TypZmianyLimityAbsencji.BOroku.Symbol) {
                    rekord.LimitPrzyslDni += limit.LimitDni;
                    // The hours pass through LimitGodzWHMS and are accumulated in LimitSumWHMS
                    // through its DecimalHM property. The total is copied to LimitPrzyslGodziny
                    // after the loop.
                    LimitSumWHMS.DecimalHM += (LimitGodzWHMS.DecimalHM = limit.LimitGodz);
                }
            }
            rekord.LimitPrzyslGodziny.DecimalHM = LimitSumWHMS.DecimalHM;
            return rekord;
        }

        /// <summary>
        /// Oblicza limit, określony wzorem: limit / 12 * miesiąc
        /// </summary>
        /// <returns>Limit proporcjonalny zaokrąglony do dwóch miejsc po przecinku.</returns>
        public decimal Oblicz_KP_URLOP_PROP(DateTime dataod, DateTime datado, decimal limit)
        {
            // Multiplies before dividing and then rounds to two places with Math.Round's default
            // to-even rule. For example, a limit of 26 over 7 months gives 182 / 12 = 15.1666…,
            // which becomes 15.17.
            int liczbaMiesiecy = PrzeksztalceniaLMD.ObliczenieLMD(dataod, datado).MiesiaceZRoku;
            return Math.Round(limit * liczbaMiesiecy / 12, 2);
        }

        /// <summary>
        /// <para>Metoda służy do sprawdzenia i wprowadzenie nowego urlopu, w przypadku gdy na pracowniku wykonywane jest ciągłe zatrudnienie,
        /// a nie nastąpiło zatrudnienie w kolejnym roku.</para>
        /// <para>Jeżeli przeindeksowane zostanie zatrudnienie sprzed lat, wówczas system wyliczy limit, opierając się na jego wyliczeniu</para>
        /// </summary>
        /// <param name="datazmiany">Data od której obowiązuje planowana/prezentowana zmiana.</param>
        /// <returns></returns>
        public KPUrlopNabyty Oblicz_KP_URLOP_NABYTY(
            DateTime datazmiany,
            string kodskl,
            KPKUPiC kpkupic, KPKHP kpkhp, KPUPStaz kpupstaz, bool czyZaokraglacWymNabytyEtat)
        {
            // Without a kpupstaz, one is built from the contract with the seniority kind from
            // XKPConst.LimityAbsencji.RodzStazuDoWymiaru.
            if (kpupstaz == null) {
                kpupstaz = new KPUPStaz(kpkupic, XKPConst.LimityAbsencji.RodzStazuDoWymiaru);
            }

            // Seniority runs from dataCiagl to datazmiany as a years-and-months value. The table
            // number comes from datazmiany's year.
            WymiarCzasuLMD wsstaz = new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuLMD(kpupstaz.dataCiagl, datazmiany);
            decimal stazPrzypisany = wsstaz.DecimalLM;
            int nrTabl = CtrlKPZATR_STAZ.Oblicz_NrTablicySt(datazmiany.Year, kpkupic, kpupstaz);
            decimal wymiar = 0;
            WymiarCzasuLMD stazNastepny = new WymiarCzasuLMD();
            DateTime dataStazNastepny = new DateTime();
            KPStazTWymiary stazTWymiary = CtrlKontekstowa.RefCtrlKPZATR_STAZ.Oblicz_WymiarDlaStazu(kodskl, kpupstaz.rodzStazu, nrTabl, stazPrzypisany);
            // When a table entry matches, it gives the entitlement and the next threshold. The
            // next threshold's date is dataCiagl plus the threshold's years and months; a
            // threshold of 10 years 0 months falls ten years after dataCiagl. With no match, the
            // next date stays at DateTime.MinValue.
            if (stazTWymiary != null) {
                wymiar = stazTWymiary.wymiar;
                stazNastepny.DecimalLM = stazTWymiary.stazMax;
                dataStazNastepny = kpupstaz.dataCiagl.AddYears(stazNastepny.Lata).AddMonths(stazNastepny.Miesiace);
            }

            // This fallback replaces wymiar even when a table entry was found. It uses the latest
            // earlier limit, ignoring BO and WE actions, and searches the previous year's limits
            // when datazmiany is 1 January. If there is none, it takes MaxRok for the year, or 0
            // when reading MaxRok throws.
            if (wsstaz.DecimalLM == 0 || nrTabl == 0) {
                //Nie ma wypełnionych stażów lub dzień inny niż najbliższy limit - wtedy uwzględnij wymiar ostatni wymiar
                ICntrlAbsencje icntrlabsencje = IoC.DajObiekt<ICntrlAbsencje>();
                KPLimityAbsPrac limityostatni = icntrlabsencje.DajLimityAbsencjiRokDlaUmowySkaldnika(
                    kpkupic.nrEwid, datazmiany == new DateTime(datazmiany.Year, 1, 1) ? datazmiany.Year - 1 : datazmiany.Year,
                    KPEnumParser.DajTypUmowyOPrace(kpkupic.podstDodat.ToString()), kodskl).Where(
                    l => l.dataUprawn < datazmiany
                        && l.akcja3 != "BO"
                        && l.akcja3 != "WE").OrderByDescending(l => l.dataUprawn).FirstOrDefault();
                if (limityostatni != null)
                    wymiar = limityostatni.wymNabytyStaz;
                else {
                    DSAbsencje.KPLimityRokRow limity = icntrlabsencje.KPDaj_LimitS_Rok(datazmiany.Year, kodskl);
                    try {
                        wymiar = limity.MaxRok;
                    } catch {
                        wymiar = 0;
                    }
                }
            }

            stazPrzypisany = wsstaz.DecimalLM;
            // The etat string is parsed into a fraction. The earned days scale by it: 26 days at
            // half time give 13, and 26 at 0.75 give 19.5, which becomes 20 when rounding up is
            // requested.
            WymiarEtatu wymEtatu = new WymiarEtatu().FromString00L00M(kpkhp.etat);
            decimal etatulamek = wymEtatu.DecimalEtat;

            KPUrlopNabyty urlopNabyty = new KPUrlopNabyty();
            urlopNabyty.NrTablicySt = nrTabl;
            urlopNabyty.RodzStazu = kpupstaz.rodzStazu;
            urlopNabyty.WymEtatu = kpkhp.etat;
            urlopNabyty.Staz = stazPrzypisany;
            urlopNabyty.WymNabytyStaz = wymiar;
            urlopNabyty.WymNabytyEtat = wymiar * etatulamek;
            if (czyZaokraglacWymNabytyEtat) {
                urlopNabyty.WymNabytyEtat = Math.Ceiling(urlopNabyty.WymNabytyEtat);
            }
            urlopNabyty.StazNast = stazNastepny.DecimalLM;
            urlopNabyty.StazNastData = dataStazNastepny;
            return urlopNabyty;
        }

        public void Oblicz_KP_URLOP_PRZYS(DateTime datazmiany, KPKUPiC kpkupic, TypZmianyLimityAbsencji akcja)
        {
            TypSkladnikaPlacy skladnik = TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy;
            // Runs the per-code calculation once for each dictionary code of type
            // UrlopWypoczynkowy, so every such code gets its own entry.
            foreach (KPSKLPLDataSet.XSlSkPlRow row in Ctrl_XSlSkPl.WyszukajWgTypu(skladnik)) {
                Oblicz_KP_URLOP_PRZYS(datazmiany, row.KodSkl, kpkupic, akcja);
            }
        }

        /// <summary>
        /// <para>Metoda służy do wyliczenia przysługującego urlopu oraz zapisania niezbędnej informacji o obliczeniu.</para>
        /// <para>W celu uzyskania rekordu KPKHP:</para>
        /// new KPKHP(CtrlKontekstowa.WybranaOsoba.NrEwid, "U")
        /// </summary>
        /// <param name="datazmiany">Data od której obowiązuje planowana/prezentowana zmiana.</param>
        public void Oblicz_KP_URLOP_PRZYS(DateTime datazmiany, string kodskl, KPKUPiC kpkupic, TypZmianyLimityAbsencji akcja)
        {
            // The code is trimmed before delegating. A new CtrlWyliczUrlop, built from the
            // operator rights, performs the calculation and recording on each call.
            kodskl = kodskl.Trim();
            CtrlWyliczUrlop ctrlwyliczurlop = new CtrlWyliczUrlop(CtrlKontekstowa.UprawnieniaOperatora);
            ctrlwyliczurlop.KP_URLOP_PRZYS(datazmiany, kpkupic.podstDodat, kpkupic.nrUmowy, akcja.Symbol, kodskl, kpkupic, false);
        }

        /// <summary>
        /// <para>Poprawienie limitu na podstawie zmiany umowy.</para>
        /// </summary>
        public void Przelicz_KPLimityAbsPrac(DateTime datazmiany, string kodskl, KPKUPiC kpkupic, TypZmianyLimityAbsencji akcja)
        {
            // Recalculates at datazmiany with the given action. If the next limit in this dataset
            // falls later in the same calendar year, it recalculates once more at that limit's
            // date with the Staz action. Later limits beyond that one are not revisited.
            DateTime onbr = datazmiany;
            TypZmianyLimityAbsencji nbr = akcja;
            Oblicz_KP_URLOP_PRZYS(onbr, kodskl, kpkupic, nbr);
            KPLimityAbsPrac limitnastepny = LimitNastepny(kpkupic.nrEwid, kpkupic.typUmowy.ToString(), kpkupic.podstDodat.ToString(), kodskl, onbr);
            if (limitnastepny.dataUprawn.Year == datazmiany.Year && limitnastepny.dataUprawn > datazmiany) {
                onbr = limitnastepny.dataUprawn;
                nbr = TypZmianyLimityAbsencji.Staz;
                Oblicz_KP_URLOP_PRZYS(onbr, kodskl, kpkupic, nbr);
            }
        }

        /// <summary>
        /// <para>Zwraca rekord KPLimityAbsPrac o poprzedzającej dacie uprawnienia.</para>
        /// </summary>
        /// <returns>Jeżeli rekord nie zostanie znaleziony, wówczas zwrócony zostanie obiekt: new KPLimityAbsPrac()</returns>
        public KPLimityAbsPrac LimitPoprzedni(int nrewid, string typumowy, string podstdodat, string kodskl, DateTime datazmiany)
        {
            // Looks up the row with the preceding dataUprawn in this dataset. When no row matches,
            // callers get new KPLimityAbsPrac() instead of null.
            DataRow rowlimit = dataset.KPLimityAbsPrac.FindPoprzedDataUprawn(nrewid, typumowy, podstdodat, kodskl, datazmiany) as DataRow;
            KPLimityAbsPrac inputlimit = KPLimityAbsPrac.DataRow2KPLimityAbsPrac(rowlimit);
            if (rowlimit == null) {
                inputlimit = new KPLimityAbsPrac();
            }
            return inputlimit;
        }

        /// <summary>
        /// <para>Zwraca rekord KPLimityAbsPrac o następującej dacie uprawnienia.</para>
        /// </summary>
        /// <returns>Jeżeli rekord nie zostanie znaleziony, wówczas zwrócony zostanie: new KPLimityAbsPrac()</returns>
        public KPLimityAbsPrac LimitNastepny(int nrewid, string typumowy, string podstdodat, string kodskl, DateTime datazmiany)
        {
            // Looks up the row with the following dataUprawn. When no row matches, callers get new
            // KPLimityAbsPrac() instead of null; Przelicz_KPLimityAbsPrac then compares that
            // object's dataUprawn.
            DataRow rowlimit = dataset.KPLimityAbsPrac.FindNastepnDataUprawn(nrewid, typumowy, podstdodat, kodskl, datazmiany) as DataRow;
            KPLimityAbsPrac inputlimit = KPLimityAbsPrac.DataRow2KPLimityAbsPrac(rowlimit);
            if (rowlimit == null) {
                inputlimit = new KPLimityAbsPrac();
            }
            return inputlimit;
        }

        #endregion
        #endregion

        /// <summary>
        /// Static values that the IDElementKolekcji and OPISMENUElementKolekcji overrides return,
        /// readable without an instance.
        /// </summary>
        public static readonly string idElementKolekcji = "KPZATR_LIMITYABS";
        public static readonly string opismenuElementKolekcji = "Indywidualne limity absencji";

        public override string IDElementKolekcji {
            get { return idElementKolekcji; }
        }
        public override string OPISMENUElementKolekcji {
            get { return opismenuElementKolekcji; }
        }

        /// <summary>
        /// Opens the limits window without rebuilding the selection collection, with showInTaskbar,
        /// dialog and ukryjMenu all false. It still runs the start-conditions dialog first.
        /// </summary>
        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            WywolanieKPZATR_URLOP(oknowywolania, false, false, false, false);
        }
    }
}
