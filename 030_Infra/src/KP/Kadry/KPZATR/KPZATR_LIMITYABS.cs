/*
 * Shows one selected person's yearly absence limit rows, filtered by contract group, year and
 * absence symbol, and lets the operator add, change or delete them and run the entitlement,
 * opening-balance and equivalent computations. The constructor chains three binding sources over
 * the control's dataset: person, then that person's limit rows, then the contract row of the
 * current limit. WczytanieDanychWybranejOsoby reloads the person and restores the selection from
 * the control's initial-values object. Any selection change runs WarunkiSelekcji, which filters
 * the grid, writes the selection back to the control, refreshes the limit summary and recomputes
 * button states. A handler on two static events refreshes the summary when absences or limits
 * change elsewhere; it is added in the constructor and removed on close.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.KP.Exceptions;
using Infra.KP.Kadry.KPEKP;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.Komunikaty;
using Infra.Obliczenia;
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Exceptions;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Komponent.KPZATR;

namespace Infra.KP.Kadry.KPZATR
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
    public partial class KPZATR_LIMITYABS : Infra.GarmeTor.XKP.OknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Operator permissions taken from the context control; they are passed to CtrlWyliczUrlop
        /// when the entitlement is computed.
        /// </summary>
        Uprawnienia uprawnienia;

        /// <summary>
        /// Copied from the control in OtworzOknoDoEdycji before data is loaded; while it is null,
        /// WczytanieDanychWybranejOsoby leaves the selection controls unchanged.
        /// OdswiezInformacjeOLimicie reads it whenever an absence symbol is chosen and the person
        /// has contracts.
        /// </summary>
        CtrlKPZATR_LIMITYABS.WartosciPoczOknaEdycjiLimitow refWartPoczOknaEdycjiLimitow = null;
        CtrlKPZATR_LIMITYABS referencjaCtrl = null;

        /// <summary>
        /// Replaced in the constructor by the control's dataset, so the binding sources, the grid
        /// and the control all work on the same tables.
        /// </summary>
        KPZATRLIMITYABSDataSet dataset = null;

        KPLimitAbsStan LimitAbsStan = null;

        #region ValueChanged management - aktualizacja informacji o limicie - synchronizacja

        /// <summary>
        /// True while bindings or data are being rebuilt; bindingsourceXKOP_Table1_CurrentChanged_1
        /// skips button recomputation during that time, because position changes fire while the
        /// rows are being rebound.
        /// </summary>
        bool blokadaBindingSource = false;
        /// <summary>
        /// Keeps the one delegate instance added to both static events, so that exactly that
        /// instance can be removed again in KPZATR_LIMITYABS_FormClosed.
        /// </summary>
        EventHandler m_OdswiezInformacjeOLimicie_Handler = null;
        #endregion

        #region struktury

        /// <summary>
        /// Domain objects converted from the current grid row by
        /// PrzeksztalcenieDoObiektuDziedzinowej: the limit row and the contract-terms row related
        /// to it.
        /// </summary>
        internal class WartosciBiezace
        {
            public KPKUPiC kpkupic = null;
            public KPLimityAbsPrac kplimityabsprac = null;
        }

        WartosciBiezace wartosciBiezace = null;
        WybranaOsobaUmowa wybranaOsobaUmowa = null;

        #endregion

        /// <summary>
        /// The order matters: controls first, then the person's data, then bindings, then handlers.
        /// The blocking flag stays set until all of them are wired.
        /// </summary>
        public KPZATR_LIMITYABS(CtrlKPZATR_LIMITYABS ctrl)
            : base(ctrl)
        {
            InitializeComponent();

            blokadaBindingSource = true;

            referencjaCtrl = ctrl;
            // Without a context dataset the constructor stops here, so no handlers are attached
            // and blokadaBindingSource stays true.
            if (ctrl == null || ctrl.CtrlKontekstowa == null || ctrl.CtrlKontekstowa.DataSetKontekstowej == null) return;

            wartosciBiezace = new WartosciBiezace();
            wybranaOsobaUmowa = new WybranaOsobaUmowa();
            panelBiezacaUmowa.AlternateMessage_NieWskazanoUmowy = KomunikatyKP.KPZATR.KP019;

            wyborosobDataSet = referencjaCtrl.WyborOsobKontekst.WyborOsobDataSet;
            dataset = referencjaCtrl.ZATRLIMITYABSDataSet;

            uprawnienia = referencjaCtrl.CtrlKontekstowa.UprawnieniaOperatora;

            // Sets the combo's item list, the year range and the contract panels, which
            // InitDataBindings and later selection refreshes rely on.
            InitControls();
            // The person's row is read first (as KPZATR_UP does): Mono's BindingSource gives a relation of an empty
            // parent table a list without the child's columns, on which the limits' Sort throws.
            referencjaCtrl.WczytanieDanychWybranejOsobyDataSet();
            InitDataBindings();

            // The filter checkbox acts on this grid.
            filterCheckBox.Grid = grid;
            // Owner drawing is needed so grid_OwnerDrawCell can replace the text of the hour
            // columns.
            grid.DrawMode = DrawModeEnum.OwnerDraw;
            grid.OwnerDrawCell += new OwnerDrawCellEventHandler(grid_OwnerDrawCell);

            absencjaProstySlownik.OnSzukajClick += absencjaProstySlownik_OnSzukajClick;
            absencjaProstySlownik.OnTextChange += absencjaProstySlownik_OnTextChange;

            buttonBO.Click += new EventHandler(buttonBO_Click);
            buttonDopisz.Click += Button_DopiszClick;
            buttonZmien.Click += Button_ZmienClick;
            buttonUsun.Click += Button_UsunClick;
            buttonWymiar.Click += buttonWymiar_Click;
            buttonEkwiwalent.Click += new EventHandler(buttonEkwiwalent_Click);
            buttonWymiar.EnabledChanged += new EventHandler(buttonWymiar_EnabledChanged);

            rokNumeric.ValueChanged += rokNumeric_ValueChanged;
            absencjaProstySlownik.Validated += new EventHandler(absencjaProstySlownik_Validated);
            grumowCombo.SelectionChangeCommitted += grumowCombo_SelectionChangeCommitted;

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Okno_FormClosing);
            this.FormClosed += new FormClosedEventHandler(KPZATR_LIMITYABS_FormClosed);
            this.Load += new EventHandler(KPZATR_LIMITYABS_Load);

            // The null check keeps the handler from being added to the static events more than
            // once.
            if (m_OdswiezInformacjeOLimicie_Handler == null)
            {
                m_OdswiezInformacjeOLimicie_Handler = new EventHandler(OdswiezInformacjeOLimicie_Handler);

                CtrlKPEKP_ABSENC.Modyfikacja_KPAbsenc_StaticEvent += m_OdswiezInformacjeOLimicie_Handler;
                CtrlKPZATR_LIMITYABS.Modyfikacja_KPLimityAbsPrac_StaticEvent += m_OdswiezInformacjeOLimicie_Handler;
            }


            blokadaBindingSource = false;
            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Removes the same delegate from both static events and clears the field, so any later
        /// call finds nothing to remove.
        /// </summary>
        void KPZATR_LIMITYABS_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_OdswiezInformacjeOLimicie_Handler != null)
            {
                CtrlKPEKP_ABSENC.Modyfikacja_KPAbsenc_StaticEvent -= m_OdswiezInformacjeOLimicie_Handler;
                CtrlKPZATR_LIMITYABS.Modyfikacja_KPLimityAbsPrac_StaticEvent -= m_OdswiezInformacjeOLimicie_Handler;
                m_OdswiezInformacjeOLimicie_Handler = null;
            }
        }

        /// <summary>
        /// Zdarzenie sygnalizuje zmianę możliwości wyliczenia wymiaru lub liczby godzin - zmiana w aktualnym wierszu lub w pozycji skladnika.
        /// </summary>
        void buttonWymiar_EnabledChanged(object sender, EventArgs e)
        {
        }

        #region grid - teksty dla godzin i normy dobowej

        /// <summary>
        /// Grid column indexes whose cells hold decimal hour values. They are shown through
        /// PrzeksztalceniaXKPTime.DecimalTimeInTimeString instead of as raw numbers.
        /// </summary>
        readonly int NormaDobowaCol = 4;
        readonly int LimitGodzCol = 7;

        void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Row 0 is skipped. In every other row, only the two hour columns get their drawn text
            // replaced; the cell value itself is left as it is.
            if (e.Row < 1) return;
            if (e.Col == NormaDobowaCol || e.Col == LimitGodzCol)
            {
                tmp_v = grid[e.Row, e.Col];
                if (tmp_v == null) return;
                tmp_d = default(decimal);
                // If the text does not parse, tmp_d stays 0, so the cell shows zero time rather
                // than the stored text.
                decimal.TryParse(tmp_v.ToString(), out tmp_d);
                e.Text = PrzeksztalceniaXKPTime.DecimalTimeInTimeString(tmp_d);
            }
        }
        /// <summary>
        /// Scratch values shared by every owner-draw call; they carry nothing meaningful from one
        /// call to the next.
        /// </summary>
        decimal tmp_d;
        object tmp_v;
        #endregion

        /// <summary>
        /// All three selection controls lead to the same refresh through WarunkiSelekcji_Changed.
        /// </summary>
        void grumowCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WarunkiSelekcji_Changed();
        }
        void absencjaProstySlownik_Validated(object sender, EventArgs e)
        {
            WarunkiSelekcji_Changed();
        }
        void rokNumeric_ValueChanged(object sender, EventArgs e)
        {
            WarunkiSelekcji_Changed();
        }

        void WarunkiSelekcji_Changed()
        {
            // Does nothing while the form is hidden, so values set during loading do not trigger
            // lookups; the Load handler calls it once the form is being shown.
            if (Visible == false) return;
            WarunkiSelekcji();
        }

        /// <summary>
        /// A missing contract-group selection only shows a message and changes nothing else.
        /// </summary>
        void WarunkiSelekcji()
        {
            TypUmowyOPrace typUmowyOPrace = grumowCombo.SelectedItem as TypUmowyOPrace;
            if (typUmowyOPrace == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008("TYP UMOWY O PRACĘ"));
                return;
            }

            Int32 rokPracy = Convert.ToInt32(rokNumeric.Value);

            KPKUPiC kpkupic = null;
            // The last contract of the chosen group that falls in the selected year. It may be
            // null, and it is passed to SetOsobaUmowa either way.
            kpkupic = CtrlKPZATR.FindOstatniaUmowaOkres(((XKOPBase)referencjaCtrl.XKop).nrEwid, typUmowyOPrace.Symbol.ToString(),
                XKPDate.PoczatekRoku(rokPracy), XKPDate.KoniecRoku(rokPracy), dataset.KPKUPiC);

            this.SuspendLayout();

            WybranaOsobaUmowa wybranaOsobaUmowa = new WybranaOsobaUmowa();
            wybranaOsobaUmowa.SetOsobaUmowa(referencjaCtrl.XKop, kpkupic);

            // A fresh WybranaOsobaUmowa is built on each refresh. Button_DopiszClick reads its
            // RefKPKUPiC as the contract for a new limit.
            panelBiezacaUmowa.RefWybranaOsobaUmowa = wybranaOsobaUmowa;

            // One filter string combines year, absence symbol text and contract group. It is given
            // both to grid.OriginalFilter and to the limit binding source.
            string filtrRokSymbolPodstDodat = referencjaCtrl.ZATRLIMITYABSDataSet.GetFilter_Rok_KodSkl_PodstDodat(
                    Convert.ToInt32(rokNumeric.Value), absencjaProstySlownik.Text, typUmowyOPrace);

            grid.OriginalFilter = filtrRokSymbolPodstDodat;
            bindingsourceXKOP_Table1.Filter = filtrRokSymbolPodstDodat;

            // Stores the current selection on the control; OtworzOknoDoEdycji copies this object
            // back, so reopening the window restores these values.
            referencjaCtrl.RefWartosciPoczOknaEdycjiLimitow.UstawNoweWartosci(
                typUmowyOPrace.Symbol,
                Convert.ToInt32(rokNumeric.Value),
                absencjaProstySlownik.Text
                );

            // The summary is refreshed first and the button states afterwards, because the button
            // states read the current row under the new filter. The hours column is filled last.
            OdswiezInformacjeOLimicie_Handler(this, new System.EventArgs());
            WlaczWylaczPrzyciskWymiar();
            WlaczWylaczPrzyciskBO();
            OdswiezGodzinyWykNarastGrid();

            this.ResumeLayout();
        }


        #region zdefiniowane standardy okna

        private void KPZATR_LIMITYABS_Load(object sender, EventArgs e)
        {
            WarunkiSelekcji_Changed();
        }

        void Okno_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Clears the sorts set in InitDataBindings on the person and limit sources before the
            // form closes.
            bindingsourceXKOP.Sort = "";
            bindingsourceXKOP_Table1.Sort = "";
        }
        #endregion

        #region inicjalizacja okna
        /// <summary>
        /// Sets the window title, makes the name fields read-only and sets up the selection
        /// controls and both contract panels from the context dataset.
        /// </summary>
        private void InitControls()
        {
            this.Text = "Indywidualne, roczne limity absencji";

            nazwiskoTextBox.ReadOnly = true;
            imie1TextBox.ReadOnly = true;
            imie2TextBox.ReadOnly = true;

            bindingNavigator.Stretch = true;

            absencjaProstySlownik.CharacterCasing = CharacterCasing.Upper;
            // Symbols are upper-cased and limited to the dictionary's symbol length.
            absencjaProstySlownik.MaxLength = GarmeTor.XKP.XKPConst.DlugoscSymboluSkladnikaXSlSkPl;

            // The items are TypUmowyOPrace objects. SelectedItem is cast to that type, and
            // SelectedValue yields its Symbol.
            grumowCombo.DataSource = new TypUmowyOPraceList();
            grumowCombo.DisplayMember = "Opis";
            grumowCombo.ValueMember = "Symbol";

            // This range also bounds the year restored in WczytanieDanychWybranejOsoby.
            rokNumeric.Minimum = 1900;
            rokNumeric.Maximum = 2100;

            grid.ExtendLastCol = false;

            panelBiezacaUmowa.InicjowanieKomponentu(referencjaCtrl.CtrlKontekstowa.ZATRDataSet);
            panelWarunkiUmowy.InicjowanieKomponentu(referencjaCtrl.CtrlKontekstowa.ZATRDataSet);
        }

        private void InitDataBindings()
        {

            this.bindingsourceXKOP.DataSource = this.dataset;
            this.bindingsourceXKOP.DataMember = "XKOP";
            // The view and the source are both sorted by NrEwid. This lets DefaultView.Find in
            // WczytanieDanychWybranejOsoby return an index that matches the source's position.
            dataset.XKOP.DefaultView.Sort = this.bindingsourceXKOP.Sort = this.dataset.XKOP.NrEwidColumn.ColumnName;

            // The limit rows of the current person, reached through the relation and sorted by
            // DataUprawn. This is the source the grid shows and the filter applies to.
            this.bindingsourceXKOP_Table1.DataSource = this.bindingsourceXKOP;
            this.bindingsourceXKOP_Table1.DataMember = this.dataset.RelationXKOP_KPLimityAbsPrac.RelationName;
            this.bindingsourceXKOP_Table1.Sort = this.dataset.KPLimityAbsPrac.DataUprawnColumn.ColumnName;
            this.bindingsourceXKOP_Table1.CurrentChanged += new EventHandler(bindingsourceXKOP_Table1_CurrentChanged);

            // The contract row belonging to the current limit row;
            // PrzeksztalcenieDoObiektuDziedzinowej reads its Current.
            this.bindingsourceTable1_Table2.DataSource = this.bindingsourceXKOP_Table1;
            this.bindingsourceTable1_Table2.DataMember = this.dataset.RelationKPKUPiC_KPLimityAbsPrac.RelationName;

            // Existing Text bindings are cleared first, because adding a second binding for the
            // same property throws.
            this.nrewidTextBox.DataBindings.Clear();
            this.nazwiskoTextBox.DataBindings.Clear();
            this.imie1TextBox.DataBindings.Clear();
            this.imie2TextBox.DataBindings.Clear();

            this.nrewidTextBox.DataBindings.Add(
                "Text",
                this.bindingsourceWybraneOsoby,
                this.wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.NrEwidColumn.ColumnName);

            this.nazwiskoTextBox.DataBindings.Add(
                    "Text",
                    this.bindingsourceWybraneOsoby,
                    this.wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.NazwiskoColumn.ColumnName);

            this.imie1TextBox.DataBindings.Add(
                    "Text",
                    this.bindingsourceWybraneOsoby,
                    this.wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.Imie1Column.ColumnName);

            this.imie2TextBox.DataBindings.Add(
                    "Text",
                    this.bindingsourceWybraneOsoby,
                    this.wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.Imie2Column.ColumnName);

            // The grid shows the filtered, sorted limit rows, so the grid's current record follows
            // bindingsourceXKOP_Table1.Current.
            this.grid.SetDataBinding(this.bindingsourceXKOP_Table1, "");

            // The lower contract panel follows the contract key column of the current limit row.
            Binding binding = new Binding("SySlowNrEwidTypUmowyNrUmowy_Text", this.bindingsourceXKOP_Table1, "_SySlowNrEwidTypUmowyNrUmowy");
            panelWarunkiUmowy.DataBindings.Clear();
            panelWarunkiUmowy.DataBindings.Add(binding);

            // One-way binding from the Akcja3 column to Enabled; ButtonEkwiwalentEnableDisable
            // turns the action symbol into a bool.
            binding = new Binding("Enabled", this.bindingsourceXKOP_Table1, dataset.KPLimityAbsPrac.Akcja3Column.ColumnName, false, DataSourceUpdateMode.Never);
            binding.Format += new ConvertEventHandler(ButtonEkwiwalentEnableDisable);

            this.buttonEkwiwalent.DataBindings.Clear();
            this.buttonEkwiwalent.DataBindings.Add(binding);
        }
        #endregion

        void bindingsourceXKOP_Table1_CurrentChanged(object sender, EventArgs e)
        {
        }
        void bindingsourceTable1_Table2_CurrentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// True only when the panel reports that the person has contracts and a contract of the
        /// selected group falls inside the selected year.
        /// </summary>
        bool CzyWaznaUmowaWRoku()
        {
            bool result = panelBiezacaUmowa.CzyOsobaPosiadaUmowy;

            if (result)
                result = null != CtrlKPZATR.FindOstatniaUmowaOkres(WybranaOsoba.NrEwid, grumowCombo.SelectedValue.ToString(),
                    XKPDate.PoczatekRoku(Convert.ToInt32(rokNumeric.Value)), XKPDate.KoniecRoku(Convert.ToInt32(rokNumeric.Value)), dataset.KPKUPiC);

            return result;
        }

        /// <summary>
        /// For holiday-type absences, shows the cumulative hours-used column and fills it for each
        /// filtered limit row; for any other symbol it hides the column.
        /// </summary>
        private void OdswiezGodzinyWykNarastGrid()
        {
            XSlSkPl skladnik = absencjaProstySlownik.Wartosc as XSlSkPl;
            if (skladnik != null && skladnik.typSkPl == TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy.MaskaTypu)
            {
                grid.Cols[dataset.KPLimityAbsPrac._GodzWykNarastColumn.ColumnName].Visible = true;

                ICntrlAbsencje cntrlAbsencje = Testy.IoC.DajObiekt<Infra.KP.Kadry.KPEKP.Logika.ICntrlAbsencje>();

                foreach (System.Data.DataRowView rowview in bindingsourceXKOP_Table1)
                {
                    // Iterating the binding source visits only the rows that pass the current
                    // filter, so only those rows get _GodzWykNarast computed.
                    KPZATRLIMITYABSDataSet.KPLimityAbsPracRow r = (KPZATRLIMITYABSDataSet.KPLimityAbsPracRow)rowview.Row;

                    // dane
                    DateTime rok = new DateTime(r.Rok, 1, 1);
                    // The counted period runs from January 1 of the row's year up to the day
                    // before DataUprawn. A right that starts on the first of a month counts up to
                    // the last day of the month before.
                    DateTime data = r.DataUprawn.AddDays(-1);

                    KPAbsenc[] tabAbsencji = cntrlAbsencje.DajAbsencjeWOkresie(
                        r.KodSkl,
                        r.NrEwid,
                        r.TypUmowy[0], r.PodstDodat[0],
                        rok, data, false
                       );

                    WymiarCzasuHMS hMS = WymiarCzasuHMS.Zero;
                    // Day-based absences are converted to working hours for their part inside the
                    // period. Hour-based absences add their recorded working hours directly.
                    foreach (KPAbsenc absns in tabAbsencji)
                        if (absns.godzinowa.Value == false)
                        {
                            UmowaIdentyfikator umowa_IDENTYFIKATOR = new UmowaIdentyfikator(absns.nrEwid.Value, absns.typUmowy.Value, absns.nrUmowy);
                            DniGodzUrlopowe dniGodzUrlopowe;
                            // Each absence is clipped to the period. For example, an absence that
                            // begins in the previous year starts counting on January 1, and one
                            // that ends after the period end stops counting at the period end.
                            cntrlAbsencje.KPKalCzasUrlop(
                                absns.dataOd.Value < rok ? rok : absns.dataOd.Value,
                                Math2.Min(data, absns.dataDo.Value),
                                null, umowa_IDENTYFIKATOR, r.KodSkl,
                                out dniGodzUrlopowe);

                            hMS += dniGodzUrlopowe.GodzinyRobocze;
                        }
                        else
                        {
                            hMS += WymiarCzasuHMS.FromInfraSqlHM(absns.godzRobocze.Value);
                        }

                    // Writing the sum into the row's column makes the grid show it.
                    r._GodzWykNarast = hMS.InfraSqlHM;
                }
            }
            else
                grid.Cols[dataset.KPLimityAbsPrac._GodzWykNarastColumn.ColumnName].Visible = false;
        }

        /// <summary>
        /// Opening-balance computation is offered only when a holiday-type absence symbol is
        /// selected.
        /// </summary>
        private void WlaczWylaczPrzyciskBO()
        {
            buttonBO.Enabled = CzyWybranoAbsencjeTypuW();
        }

        /// <summary>
        /// Needs a contract in the year and a holiday-type absence symbol. If a current limit row
        /// exists, an empty action disables the button. A BOroku action also disables it when a
        /// Staz entry already exists on January 1 of the same year for that person, contract type,
        /// base/additional flag and symbol. With no current row, only the first two conditions
        /// apply.
        /// </summary>
        private void WlaczWylaczPrzyciskWymiar()
        {
            bool czyWlaczyc = CzyWaznaUmowaWRoku() && CzyWybranoAbsencjeTypuW();

            if (PrzeksztalcenieDoObiektuDziedzinowej(false))
            {
                if (String.IsNullOrEmpty(wartosciBiezace.kplimityabsprac.akcja3))
                    czyWlaczyc = false;
                else if (wartosciBiezace.kplimityabsprac.akcja3 == TypZmianyLimityAbsencji.BOroku.Symbol)
                {
                    if (KPLimityAbsPrac.CzyIstnieje(wartosciBiezace.kplimityabsprac.nrEwid, wartosciBiezace.kplimityabsprac.rok,
                        wartosciBiezace.kplimityabsprac.typUmowy, wartosciBiezace.kplimityabsprac.podstDodat, wartosciBiezace.kplimityabsprac.kodSkl,
                        new DateTime(wartosciBiezace.kplimityabsprac.rok, 1, 1), TypZmianyLimityAbsencji.Staz.Symbol))
                        czyWlaczyc = false;
                }
            }

            buttonWymiar.Enabled = czyWlaczyc;
        }

        private bool CzyWybranoAbsencjeTypuW()
        {
            XSlSkPl skladnik = absencjaProstySlownik.Wartosc as XSlSkPl;
            return (skladnik != null && skladnik.typSkPl == TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy.MaskaTypu);
        }

        /// <summary>
        /// Format handler for the Enabled binding; it only converts string or DBNull values into a
        /// bool. DBNull becomes "NONE", which never matches, so the button is enabled only for the
        /// contract-termination action.
        /// </summary>
        private void ButtonEkwiwalentEnableDisable(object sender, ConvertEventArgs cevent)
        {
            Type TypOczekiwany = cevent.DesiredType;
            Type TypZrodla = cevent.Value.GetType();

            if ((TypOczekiwany != typeof(Boolean)) || ((TypZrodla != typeof(String)) && TypZrodla != typeof(DBNull))) return;
            string akcjaSymbol = "NONE";
            if (TypZrodla != typeof(DBNull)) akcjaSymbol = cevent.Value.ToString();

            bool czyAktywny = false;

            if (akcjaSymbol == TypZmianyLimityAbsencji.ZakonczenieUmowy.Symbol)
                czyAktywny = true;

            cevent.Value = czyAktywny;
        }

        /// <summary>
        /// Reloads the person's data with bindings blocked, restores the saved selection, positions
        /// the person source on the selected person and enables the panels only if the person has
        /// contracts. It then runs the selection refresh once.
        /// </summary>
        public override void WczytanieDanychWybranejOsoby()
        {
            this.SuspendLayout();
            blokadaBindingSource = true;

            referencjaCtrl.WczytanieDanychWybranejOsobyDataSet();
            // Both contract panels point at the same XKOP object of the control.
            panelWarunkiUmowy.RefXKOP = panelBiezacaUmowa.RefXKOP = referencjaCtrl.XKop;

            if (refWartPoczOknaEdycjiLimitow != null)
            {
                grumowCombo.SelectedValue = refWartPoczOknaEdycjiLimitow.SymbolGrupaUmow;

                // A saved year below the numeric minimum, such as 0, is raised to 1900 so that
                // setting Value does not throw for it.
                rokNumeric.Value = refWartPoczOknaEdycjiLimitow.Rok < rokNumeric.Minimum ? rokNumeric.Minimum : refWartPoczOknaEdycjiLimitow.Rok ;
                absencjaProstySlownik.Text = refWartPoczOknaEdycjiLimitow.SymbolAbsencji;
            }

            bindingsourceXKOP.Position = dataset.XKOP.DefaultView.Find(referencjaCtrl.WybranaOsoba.NrEwid);

            bool czyOsobaPosiadaUmowy = 0 < referencjaCtrl.CtrlKontekstowa.UmowyOPraceWybranejOsoby(
                referencjaCtrl.WybranaOsoba.NrEwid).Length;
            groupboxKPLimitAbsStan.Enabled = panelWarunkiUmowy.Enabled = panelSelekcja.Enabled = panelPrzyciski.Enabled = czyOsobaPosiadaUmowy;

            // The block is released before the selection refresh, so the refresh's position
            // changes update the buttons again.
            blokadaBindingSource = false;
            WarunkiSelekcji_Changed();

            this.ResumeLayout();
        }

        #region przekształcanie grida

        /// <summary>
        /// Converts the current limit row and its contract row into wartosciBiezace. It returns
        /// true only if both conversions succeed. Callers should read wartosciBiezace only after a
        /// true result, because after a failure on the second row kplimityabsprac can already be
        /// set.
        /// </summary>
        private bool PrzeksztalcenieDoObiektuDziedzinowej(bool pokazOstrzezenieBrakLimitu = true)
        {
            // No current record: the button handlers pass true to show a warning, while the state
            // recomputation passes false to stay silent.
            if (grid._BiezacyRekordIndeks < 0)
            {
                if (pokazOstrzezenieBrakLimitu)
                    OknaDialogowe.AsteriskSzablon(GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP015("DEFINICJE LIMITÓW ABSENCJI"));
                return false;
            }

            System.Data.DataRow dataRow = null;

            wartosciBiezace.kpkupic = null;
            wartosciBiezace.kplimityabsprac = null;

            try
            {
                // If Current is null or is not a DataRowView, the cast throws; the exception is
                // swallowed and reported as false, with no message.
                dataRow = ((System.Data.DataRowView)(bindingsourceXKOP_Table1.Current)).Row;
                if (dataRow == null) return false;
            }
            catch { return false; }
            try
            {
                wartosciBiezace.kplimityabsprac = KPLimityAbsPrac.DataRow2KPLimityAbsPrac(dataRow);
            }
            catch
            {
                OknaDialogowe.ErrorSzablon(KomunikatyKP.KP.KP003("OPIS LIMITU ABSENCJI"));
                return false;
            }

            try
            {
                // The contract row comes from the child source of the limit row, so it depends on
                // the relation between limits and contracts.
                dataRow = ((System.Data.DataRowView)(bindingsourceTable1_Table2.Current)).Row;
                if (dataRow == null) return false;
            }
            catch { return false; }
            try
            {
                wartosciBiezace.kpkupic = KPKUPiC.DataRow2KPKUPiC(dataRow);
            }
            catch
            {
                OknaDialogowe.ErrorSzablon(KomunikatyKP.KP.KP003("WARUNKI UMOWY W OKNIE LIMITÓW ABSENCJI"));
                return false;
            }

            return true;
        }

        #endregion

        #region aktualizacja informacji o limicie

        /// <summary>
        /// Refreshes the limit summary group box for the selected person, contract group, year and
        /// absence symbol. When no symbol is resolved or the person has no contracts, it shows an
        /// empty summary instead.
        /// </summary>
        void OdswiezInformacjeOLimicie()
        {
            TypUmowyOPrace typUmowyOPrace = grumowCombo.SelectedItem as TypUmowyOPrace;
            if (typUmowyOPrace == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008("TYP UMOWY O PRACĘ"));
                return;
            }

            XSlSkPl skladnik = absencjaProstySlownik.Wartosc as XSlSkPl;
            if (skladnik == null || !panelBiezacaUmowa.CzyOsobaPosiadaUmowy)
            {
                groupboxKPLimitAbsStan.UstawPusteKPLimitAbsStan();
            }
            else
            {
                // Trailing spaces are trimmed from the symbol before it is passed on. The contract
                // type is taken from the saved initial values, while the group comes from the
                // combo.
                groupboxKPLimitAbsStan.OdswiezInformacjeOLimicie(
                    WybranaOsoba.NrEwid, refWartPoczOknaEdycjiLimitow.SymbolTypUmowy.ToString(), typUmowyOPrace.Symbol.ToString(), skladnik.kodSkl.TrimEnd(), Convert.ToInt32(rokNumeric.Value), referencjaCtrl);
            }

        }


        /// <summary>
        /// The static events may be raised on another thread, so the refresh is run synchronously
        /// on the UI thread through Invoke. An already disposed form is skipped, because Invoke on
        /// it would fail.
        /// </summary>
        void OdswiezInformacjeOLimicie_Handler(object sender, System.EventArgs e)
        {
            if (IsDisposed)
                return;

            if (InvokeRequired)
            {
                Invoke(new Action(OdswiezInformacjeOLimicie));
                return;
            }
            OdswiezInformacjeOLimicie();
        }

        #endregion

        /// <summary>
        /// Opens modeless, hidden from the taskbar, with the menu enabled.
        /// </summary>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            OtworzOknoDoEdycji(oknowywolujace, false, false, false);
        }
        /// <summary>
        /// Loads the person and selection before the window is shown, so the first Load-time
        /// refresh works on current data.
        /// </summary>
        public override void OtworzOknoDoEdycji(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            // Prztwarzanie ww danych do ponizszych, są potrzebne przy otwarciu okna
            refWartPoczOknaEdycjiLimitow = referencjaCtrl.RefWartosciPoczOknaEdycjiLimitow;
            WczytanieDanychWybranejOsoby();

            TrybPracyOkna = Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum.PracaSprawdzanie;

            if (this.MainMenuStrip != null)
            {
                // The caller's menu is merged into this window's menu only once; AllowMerge is
                // then cleared so a later reopening does not merge it again.
                if (this.MainMenuStrip.AllowMerge && oknowywolujace != null && oknowywolujace.MainMenuStrip != null)
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, this.MainMenuStrip);
                this.MainMenuStrip.AllowMerge = false;
            }

            // An already visible window is only activated; the show flags apply only when it is
            // opened for the first time.
            if (Visible)
            {
                Activate();
            }
            else
            {
                this.ShowInTaskbar = showInTaskbar;
                this.MainMenuStrip.Enabled = !ukryjMenu;

                if (dialog)
                    ShowDialog(oknowywolujace);
                else
                    Show(oknowywolujace);
            }

        }
        
        /// <summary>
        /// Attached by the designer. Recomputes the state of the entitlement button on each row
        /// change unless bindings are being rebuilt.
        /// </summary>
        void bindingsourceXKOP_Table1_CurrentChanged_1(object sender, EventArgs e)
        {
            if (false == blokadaBindingSource)
            {
                WlaczWylaczPrzyciskWymiar();
            }
        }
        #region EventHandlery od kontrolek

        /// <summary>
        /// Opens the absence dictionary for the accounting period that contains January 1 of the
        /// selected year. Putting a chosen symbol into the text field triggers OnTextChange and,
        /// through it, the selection refresh.
        /// </summary>
        void absencjaProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            CtrlXSlSkPl ctrlSlownikaSymboliSkladnika = referencjaCtrl.Ctrl_XSlSkPl;
            if (ctrlSlownikaSymboliSkladnika == null)
            {
                OknaDialogowe.AsteriskSzablon(GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP001("SŁOWNIKA SYMBOLI ABSENCJI (SKŁADNIKÓW PŁAC)"));
                return;
            }
            DateTime ostatniaChwilaRokuProdukcyjnego = new DateTime(Convert.ToInt32(rokNumeric.Value), 1, 1);
            OkresObrachKP okres = ctrlSlownikaSymboliSkladnika.OkresyObrachKP.WybierzOkresObrachNaDzien(ostatniaChwilaRokuProdukcyjnego);
            if (okres == null)
            {
                OknaDialogowe.AsteriskSzablon(GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP037(ostatniaChwilaRokuProdukcyjnego));
                return;
            }

            XSlSkPl skladnik = ctrlSlownikaSymboliSkladnika.WywolaniePomocAbsencje(
                okres.IdOkresO, absencjaProstySlownik.Wartosc as XSlSkPl, this);

            if (skladnik != null)
                absencjaProstySlownik.Text = skladnik.kodSkl;
        }

        /// <summary>
        /// Notes whether the symbol field had focus before the refresh, because the refresh can
        /// move the selection. If it had focus, the caret is put back at the end of the text
        /// afterwards.
        /// </summary>
        void absencjaProstySlownik_OnTextChange(object sender, EventArgs args)
        {

            Control c = toolStripContainer.ActiveControl;
            // Clearing the grid row before refiltering keeps button states from being computed
            // against a row from the previous filter.
            grid.Row = -1;
            WarunkiSelekcji_Changed();

            if (c == absencjaProstySlownik)
            {
                absencjaProstySlownik.SelectPoleTekstowe();
                absencjaProstySlownik.SelectPoleTekstowe(absencjaProstySlownik.Text.Length, 0);
            }
        }

        /// <summary>
        /// Runs the opening-balance computation as of January 1 of the selected year. A null result
        /// shows a message. Otherwise the limit table is reloaded and the filter is applied again.
        /// Any exception is reported with a single generic message.
        /// </summary>
        void buttonBO_Click(object sender, EventArgs e)
        {
            DateTime ostatniaChwilaRokuProdukcyjnego = XKPDate.PoczatekRoku(Convert.ToInt32(rokNumeric.Value));
            ICntrlAbsencje cntrlAbsencje = IoC.DajObiekt<ICntrlAbsencje>();
            try
            {
                if (cntrlAbsencje.KP_URLOP_BO(
                    ostatniaChwilaRokuProdukcyjnego,
                    absencjaProstySlownik.Text,
                    WybranaOsoba.NrEwid, KPEnumParser.DajTypUmowyOPrace(grumowCombo.SelectedValue.ToString())
                    ) == null)
                    OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP017(ostatniaChwilaRokuProdukcyjnego, KPEnumRozszerzenia.DajOpis(TypUmowyEnum.OPrace), grumowCombo.SelectedText));
                else
                {
                    // The table is cleared before reloading, so rows removed by the computation do
                    // not remain.
                    dataset.KPLimityAbsPrac.Clear();
                    referencjaCtrl.WczytanieDanychWybranejOsobyDataSet();
                    WarunkiSelekcji_Changed();
                }
            }
            catch
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP016);
            }
        }

        void Button_DopiszClick(object sender, EventArgs e)
        {
            string means = "";

            // The trailing space makes means[0] the first character of the group symbol. With no
            // selection means is empty, so indexing it throws and the catch reports the add as
            // failed.
            if (grumowCombo.SelectedValue != null) means = grumowCombo.SelectedValue.ToString() + " ";

            try
            {
                referencjaCtrl.Wywolanie_Dopisz(
                    this, Convert.ToInt32(rokNumeric.Value), means[0], absencjaProstySlownik.Text, panelBiezacaUmowa.RefWybranaOsobaUmowa.RefKPKUPiC);
            }
            catch (Exception ex) { OknaDialogowe.DodawanieNiePowiodloSie(this, ex); }
        }

        void Button_ZmienClick(object sender, EventArgs e)
        {
            // Change and delete act on the converted current row, and a missing row stops them
            // with a warning.
            if (false == PrzeksztalcenieDoObiektuDziedzinowej(true)) return;

            try
            {
                referencjaCtrl.Wywolanie_Zmien(
                    this, wartosciBiezace.kplimityabsprac);
            }
            catch (Exception ex) { OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex); }
        }

        void Button_UsunClick(object sender, EventArgs e)
        {
            if (false == PrzeksztalcenieDoObiektuDziedzinowej(true)) return;


            // Deletion happens only after the operator answers Yes.
            if (OknaDialogowe.QuestionSzablon("Czy usunąć ?") != DialogResult.Yes) return;

            referencjaCtrl.Wywolanie_Usun(this, wartosciBiezace.kplimityabsprac);
        }

        /// <summary>
        /// Computes the entitlement either from the selected year's first contract or from the
        /// current limit row, then refreshes the data.
        /// </summary>
        void buttonWymiar_Click(object sender, EventArgs e)
        {
            DateTime data = DateTime.Now;
            string kodskl = "";
            KPKUPiC kPKUPiC = null;
            TypZmianyLimityAbsencji typZmiany = null;

            bool czyOkPrzeksztalenieDoObiektuDziedzinowej = PrzeksztalcenieDoObiektuDziedzinowej(false);

            // The contract-based path is used when the grid is empty or when the current row is an
            // opening-balance entry.
            if (grid._LiczbaRekordow < 1 ||
                (czyOkPrzeksztalenieDoObiektuDziedzinowej && wartosciBiezace.kplimityabsprac.akcja3 == TypZmianyLimityAbsencji.BOroku.Symbol)
                )
            {
                Int32 rokProdukcyjny = Convert.ToInt32(rokNumeric.Value);

                XSlSkPl skladnik = absencjaProstySlownik.Wartosc as XSlSkPl;
                if (skladnik == null)
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKPSERWIS.XKPSERWIS003("SYMBOL ABSENCJI", "" ));
                    return;
                }

                kodskl = skladnik.kodSkl;

                kPKUPiC = CtrlKPZATR.FindPierwszaUmowaOkres(WybranaOsoba.NrEwid, grumowCombo.SelectedValue.ToString(),
                    XKPDate.PoczatekRoku(rokProdukcyjny), XKPDate.KoniecRoku(rokProdukcyjny), dataset.KPKUPiC);
                if (kPKUPiC == null)
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP019);
                    return;
                }

                // A contract that started on or before January 1 gives a Staz change dated January
                // 1. A contract that started later in the year gives an Umowa change dated on its
                // start day.
                if (kPKUPiC.dataUmowyOd <= XKPDate.PoczatekRoku(rokProdukcyjny))
                {
                    typZmiany = TypZmianyLimityAbsencji.Staz;
                    data = XKPDate.PoczatekRoku(rokProdukcyjny);
                }
                else
                {
                    typZmiany = TypZmianyLimityAbsencji.Umowa;
                    data = kPKUPiC.dataUmowyOd;
                }




            }
            else if (false == PrzeksztalcenieDoObiektuDziedzinowej(true)) return;
            else
            {
                typZmiany = TypZmianyLimityAbsencji.TypSymbolu(wartosciBiezace.kplimityabsprac.akcja3);
                data = wartosciBiezace.kplimityabsprac.dataUprawn;
                kodskl = wartosciBiezace.kplimityabsprac.kodSkl;
                kPKUPiC = wartosciBiezace.kpkupic;

            }
            // Wyliczenie limitu - wymiaru - urlopu przysługującego.
            try
            {
                // Only the three missing-object exceptions are turned into messages; other
                // exceptions pass to the caller.
                CtrlWyliczUrlop cntrlWyliczUrlop = new CtrlWyliczUrlop(uprawnienia);
                cntrlWyliczUrlop.KP_URLOP_PRZYS(
                    data, kPKUPiC.podstDodat, kPKUPiC.nrUmowy, typZmiany.Symbol, kodskl, kPKUPiC,
                    true);
                OdswiezDane();
            }
            catch (Exception_NieokreslonyKPKalenNorRok ex)
            {
                OknaDialogowe.AsteriskSzablon(ex.Message);
            }
            catch (Exception_NieokreslonyObiektUmowy ex)
            {
                OknaDialogowe.AsteriskSzablon(ex.Message);
            }
            catch (Exception_NieokreslonyObiektKPKHP ex)
            {
                OknaDialogowe.AsteriskSzablon(ex.Message);
            }
        }

        void buttonEkwiwalent_Click(object sender, EventArgs e)
        {
            if (false == PrzeksztalcenieDoObiektuDziedzinowej(true)) return;

            // The equivalent is computed only for contract-termination rows; for any other action
            // a message is shown instead.
            if (wartosciBiezace.kplimityabsprac.akcja3 != TypZmianyLimityAbsencji.ZakonczenieUmowy.Symbol)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP018);
            }
            else
            {
                try
                {
                    ICntrlAbsencje cntrlAbsencje = IoC.DajObiekt<ICntrlAbsencje>();
                    // The contract identifier is built from the limit row, with the contract type
                    // parsed from its stored character.
                    UmowaIdentyfikator umowa_IDENTYFIKATOR = new UmowaIdentyfikator(wartosciBiezace.kplimityabsprac.nrEwid,
                        KPEnumParser.DajTypUmowy(wartosciBiezace.kplimityabsprac.typUmowy.ToString()), wartosciBiezace.kplimityabsprac.nrUmowy);

                    cntrlAbsencje.KP_URLOP_EKW(umowa_IDENTYFIKATOR, wartosciBiezace.kplimityabsprac.dataUprawn,
                        wartosciBiezace.kplimityabsprac.kodSkl);
                    // After the computation the limit table is cleared and reloaded, and the
                    // selection is refreshed so the grid shows the new rows.
                    dataset.KPLimityAbsPrac.Clear();
                    referencjaCtrl.WczytanieDanychWybranejOsobyDataSet();
                    WarunkiSelekcji_Changed();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon(GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP030("WYLICZENIE EKWIWALENTU"), ex);
                }
            }
        }

        #endregion
    }
}
