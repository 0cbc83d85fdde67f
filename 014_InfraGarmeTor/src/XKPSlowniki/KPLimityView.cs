/*
 * Provides a WinForms user control for picking a limits-table header in nrtablicyProstySlownik and
 * listing that table's rows in a grid, with add, modify and delete actions. UstawWidokKontrolki
 * reads the selected KPLimityNaglowki and switches between four views: empty, plain limits,
 * progression, or categories. In the progression and category views the grid's bindingsource is
 * chained to datazmianyBindingSource through a DataSet relation, so moving the change-date
 * navigator changes which child rows the grid shows. The working mode defaults to TablicaLimitowMC
 * until UstawLimityROK is called. A CtrlKPLimity must be supplied, through the second constructor
 * or UstawLimityMC/UstawLimityROK, before a non-empty table is shown, because the view methods
 * read its KPSlLimityDataSet. Edits open cached KPLimityViewDopiszL/KPLimityViewDopiszP dialogs,
 * deletes and date generation go to CtrlKPLimity, and the host is told about changes through the
 * UserChangedNrTablicyKP and DisableAddModifyDelete events.
 */
namespace Infra.GarmeTor.XKPSlowniki
{
    using Infra.Formy;
    using Infra.Standardy;
    using Infra.GarmeTor.XKP;
    using Infra.GarmeTor.XKP.Kontrolki;
    using Infra.GarmeTor.XKP.Pomocnicze;
    using Infra.GarmeTor.XKP.StrukturyDanychKP;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The control holds no table data of its own; everything it shows comes from the
    /// KPSlLimityDataSet of the CtrlKPLimity it was given, and its state lives in the view and mode
    /// fields below.
    /// </summary>
    public class KPLimityView : UserControl
    {
        /// <summary>
        /// Holds the current view state. Only the Widok* methods set it, and the button handlers
        /// and filters read it to pick dialogs, confirmation texts and filter expressions.
        /// </summary>
        private KPLimityView.WidokKontrolkiEnum widokkontrolki;
        /// <summary>
        /// Holds the MC or ROK working mode. As an unassigned enum field it starts at its first
        /// member, TablicaLimitowMC.
        /// </summary>
        private KPLimityView.TrybPracyKontrolkiEnum trybpracy;
        /// <summary>
        /// Keeps the header value seen on GotFocus or after the last change event; OnTextChange
        /// compares it by reference with the current value to decide whether the user switched
        /// tables.
        /// </summary>
        private KPLimityNaglowki wartoscpoczKPLimityNaglowki;
        /// <summary>
        /// Created on first use with this control as the constructor argument, then kept and reused
        /// for every later plain-limits or category edit.
        /// </summary>
        private KPLimityViewDopiszL refoknoKPLimityViewDopiszL;
        /// <summary>
        /// Created on first use and reused for every progression edit, in both the MC and the ROK
        /// mode.
        /// </summary>
        private KPLimityViewDopiszP refoknoKPLimityViewDopiszP;
        /// <summary>
        /// Set by OnTextChange when the header changed, then consumed and cleared by
        /// RunUserChangedNrTablicyKP, so one change raises UserChangedNrTablicyKP only once.
        /// </summary>
        private bool runeventUserChangedNrTablicyKP;
        private CtrlKPLimity refCtrlKPLimity;
        private IContainer components;
        public GroupBox groupboxTablicaLimitow;
        public Panel panelTabelaNr;
        public ProstySlownikKontrolka nrtablicyProstySlownik;
        public BindingSource bindingsource;
        public FlowLayoutPanel panelKomunikat;
        public Label komunikatLabel;
        public LinkLabel komunikatLink;
        public Label komunikat2Label;
        public InfraFlexGrid grid;
        private Panel panelDataZmiany;
        private BindingNavigator datazmianyBindingNavigator;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private InfraDateEditToolStripItem datazmianyDateEditToolStripItem;
        private ToolStripSeparator datazmianySeparator;
        private BindingSource datazmianyBindingSource;
        private ToolStripButton bindingNavigatorRefreshItem;
        private ToolStripSeparator inicjujSeparator;
        private ToolStripButton inicjujToolStripButton;
        private FlowLayoutPanel panelButtons;
        private Button btnUsun;
        private Button btnZmien;
        private Button btnDopisz;
        private DropDownButton btnDropDopisz;

        /// <summary>
        /// Passed into the XKP message templates; the view methods reassign the same text.
        /// </summary>
        private string nazwaObiektu = "TABLICA LIMITÓW";
        /// <summary>
        /// Passed to the XKP019 delete message; WidokTablicaKategorii, WidokTablicaLimitow and
        /// WidokTablicaProgres overwrite it with a limit or threshold wording for the current mode.
        /// </summary>
        private string elementopisuObiektu = "OPIS LIMITU MIESIĘCZNEGO";

        public CtrlKPLimity RefCtrlKPLimity
        {
            get
            {
                return this.refCtrlKPLimity;
            }
        }

        /// <summary>
        /// Raised with no arguments at the end of every UstawWidokKontrolki, after filters are
        /// applied and before layout resumes.
        /// </summary>
        public event KPLimityView.DisableAddModifyDeleteHandler DisableAddModifyDelete;

        /// <summary>
        /// Returns -1 when no header is selected, otherwise the header's nrTablicyKP. The direct
        /// cast and .Value require the selected value to be a KPLimityNaglowki whose number is set.
        /// </summary>
        private int getNrTablicyKP
        {
            get
            {
                if ((object)this.nrtablicyProstySlownik.Wartosc != null)
                    return ((KPLimityNaglowki)(object)this.nrtablicyProstySlownik.Wartosc).nrTablicyKP.Value;
                else
                    return -1;
            }
        }

        /// <summary>
        /// Exposes the table number as text: a selected header with number 12 gives "12", and an
        /// empty selection gives null. The setter writes the text and rebuilds the whole view
        /// through UstawNrTablicyKP.
        /// </summary>
        public string NrTablicyKP
        {
            get
            {
                int num = this.getNrTablicyKP;
                if (num >= 0)
                    return num.ToString();
                else
                    return (string)null;
            }
            set
            {
                this.UstawNrTablicyKP(value);
            }
        }

        /// <summary>
        /// The getter reflects only the dictionary control. The setter also disables the
        /// change-date navigator and the button panel, so a read-only control allows neither
        /// navigation nor editing.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.nrtablicyProstySlownik.ReadOnly;
            }
            set
            {
                this.nrtablicyProstySlownik.ReadOnly = value;
                this.datazmianyBindingNavigator.Enabled = !value;
                this.panelButtons.Enabled = !value;
            }
        }

        /// <summary>
        /// Raised by RunUserChangedNrTablicyKP with the newly selected header, which may be null
        /// when the selection was cleared.
        /// </summary>
        public event KPLimityView.UserChangedNrTablicyKPHandler UserChangedNrTablicyKP;

        /// <summary>
        /// Returns DateTime.MinValue when the date editor is empty. Callers pass this value
        /// straight into Find, filters and new rows, so MinValue acts as the "no date" value.
        /// </summary>
        private DateTime AktualnaDataZmiany
        {
            get
            {
                if (this.datazmianyDateEditToolStripItem.RefInfraDateEdit.ValueIsDbNull)
                    return DateTime.MinValue;
                else
                    return this.datazmianyDateEditToolStripItem.RefInfraDateEdit.Value;
            }
        }

        /// <summary>
        /// Used when the control edits by itself: the add, modify and delete buttons are shown and
        /// wired. The header-change handlers are not attached here, and refCtrlKPLimity stays null
        /// until UstawLimityMC or UstawLimityROK supplies it.
        /// </summary>
        public KPLimityView()
        {
            this.InitializeComponent();
            this.panelButtons.Visible = true;
            this.btnDopisz.Click += new EventHandler(this.btnDopisz_Click);
            this.btnZmien.Click += new EventHandler(this.btnZmien_Click);
            this.btnUsun.Click += new EventHandler(this.btnUsun_Click);
            this.btnDropDopisz.CommandClick += new DropDownButton.DropDownClick(this.btnDropDopisz_CommandClick);
            this.datazmianyDateEditToolStripItem.Leave += new EventHandler(this.datazmianyDateEditToolStripItem_Leave);
            this.datazmianyDateEditToolStripItem.ValueChanged += new EventHandler(this.datazmianyDateEditToolStripItem_ValueChanged);
            // Lets the date editor stay empty without a validation error; AktualnaDataZmiany then
            // yields MinValue.
            this.datazmianyDateEditToolStripItem.RefInfraDateEdit._Wymagane = false;
            this.bindingNavigatorRefreshItem.Click += new EventHandler(this.bindingNavigatorRefreshItem_Click);
            this.inicjujToolStripButton.Click += new EventHandler(this.inicjujToolStripButton_Click);
        }

        /// <summary>
        /// Used when a CtrlKPLimity hosts the control. The button panel is hidden and its clicks
        /// are not wired, while the header dictionary is made editable and tracked through
        /// GotFocus, OnTextChange and OnSzukajClick so user changes reach UserChangedNrTablicyKP.
        /// </summary>
        public KPLimityView(CtrlKPLimity ctrlkplimity)
        {
            this.InitializeComponent();
            this.nrtablicyProstySlownik.ReadOnly = false;
            this.refCtrlKPLimity = ctrlkplimity;
            this.panelButtons.Visible = false;
            this.datazmianyDateEditToolStripItem.Leave += new EventHandler(this.datazmianyDateEditToolStripItem_Leave);
            this.datazmianyDateEditToolStripItem.ValueChanged += new EventHandler(this.datazmianyDateEditToolStripItem_ValueChanged);
            this.bindingNavigatorRefreshItem.Click += new EventHandler(this.bindingNavigatorRefreshItem_Click);
            // Snapshots the header on focus so that OnTextChange can tell a real switch from text
            // that leads back to the same value.
            this.GotFocus += new EventHandler(this.KPLimityView_GotFocus);
            this.komunikatLink.Click += new EventHandler(this.komunikatLink_Click);
            this.nrtablicyProstySlownik.OnSzukajClick += new Szukaj(this.nrtablicyProstySlownik_OnSzukajClick);
            this.nrtablicyProstySlownik.Validated += new EventHandler(this.nrtablicyProstySlownik_Validated);
            this.nrtablicyProstySlownik.OnTextChange += new TextChange(this.nrtablicyProstySlownik_OnTextChange);
            this.inicjujToolStripButton.Click += new EventHandler(this.inicjujToolStripButton_Click);
        }

        /// <summary>
        /// Commits the typed date text, then looks for a navigator row whose DataZmiany matches it.
        /// When one is found, moving Position raises CurrentChanged, which writes that row's date
        /// back into the editor. When no row matches, the position stays where it was.
        /// </summary>
        private void bindingNavigatorRefreshItem_Click(object sender, EventArgs e)
        {
            this.datazmianyDateEditToolStripItem.RefInfraDateEdit.UpdateValueWithCurrentText();
            int num = this.datazmianyBindingSource.Find("DataZmiany", (object)this.datazmianyDateEditToolStripItem.RefInfraDateEdit.Text);
            if (num < 0)
                return;
            this.datazmianyBindingSource.Position = num;
        }

        /// <summary>
        /// Every date change rebuilds the grid filter for the new date and rechecks whether the
        /// inicjuj button may be enabled.
        /// </summary>
        private void datazmianyDateEditToolStripItem_ValueChanged(object sender, EventArgs e)
        {
            this.UstawFiltryKontrolki();
            this.UstawInicjujButton();
        }

        /// <summary>
        /// On leaving the date editor, typed text is committed only when it does not match an
        /// existing navigator row. Focus then moves to the grid if this control has focus. Any
        /// exception from these steps is caught and ignored.
        /// </summary>
        private void datazmianyDateEditToolStripItem_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.datazmianyBindingSource.Find("DataZmiany", (object)this.datazmianyDateEditToolStripItem.RefInfraDateEdit.Text) < 0)
                    this.datazmianyDateEditToolStripItem.RefInfraDateEdit.UpdateValueWithCurrentText();
                if (!this.Focused)
                    return;
                ((Control)this.grid).Select();
            }
            catch
            {
            }
        }

        private void datazmiany_Validated(object sender, EventArgs e)
        {
        }

        private void inicjujToolStripButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dispatches on the working mode; every other case of the mode does nothing.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC)
                this.UsuwanieLimituMC();
            else if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK)
                this.UsuwanieLimituROK();
        }

        /// <summary>
        /// Opens the edit dialog for the current grid row; when no row is selected,
        /// PrzeksztalcenieDoKPLimity shows a message and nothing opens.
        /// </summary>
        private void btnZmien_Click(object sender, EventArgs e)
        {
            if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC)
                this.OtwarcieOknaEdycjiLimituMC(TrybPracyDopiszModyfikujEnum.Modyfikuj);
            else if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK)
                this.OtwarcieOknaEdycjiLimituROK(TrybPracyDopiszModyfikujEnum.Modyfikuj);
        }

        /// <summary>
        /// Offers a shortcut only in the progression view. When the chosen date has no row in the
        /// navigator but CzySelect_NrTablicyKP_DataZmiany reports data for this table and date, the
        /// user gets a yes/no question. Answering yes builds the date through the controller
        /// instead of opening a dialog, and any other case opens the normal add dialog.
        /// </summary>
        private void btnDopisz_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = DialogResult.No;
            int num = this.getNrTablicyKP;
            DateTime aktualnaDataZmiany = this.AktualnaDataZmiany;
            // AktualnaDataZmiany is MinValue for an empty editor, so an empty date is looked up
            // and checked as MinValue.
            if (this.widokkontrolki == KPLimityView.WidokKontrolkiEnum.TablicaProgres && this.datazmianyBindingSource.Find("DataZmiany", (object)aktualnaDataZmiany) < 0 && this.RefCtrlKPLimity.KPSlLimityDataSet.KPLimityMc.CzySelect_NrTablicyKP_DataZmiany(num, aktualnaDataZmiany))
                dialogResult = OknaDialogowe.TakNie("Czy utworzyć progi roczne z progów miesięcznych ?");
            if (dialogResult == DialogResult.Yes)
            {
                // After the controller builds the rows, the date is written back and the refresh
                // handler moves the navigator onto the new date so its rows appear in the grid.
                this.RefCtrlKPLimity.InitDataZmiany_ROKwgMC(num, aktualnaDataZmiany);
                this.datazmianyDateEditToolStripItem.RefInfraDateEdit.Value = aktualnaDataZmiany;
                this.bindingNavigatorRefreshItem_Click(sender, e);
            }
            else if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC)
                this.OtwarcieOknaEdycjiLimituMC(TrybPracyDopiszModyfikujEnum.Dopisz);
            else if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK)
                this.OtwarcieOknaEdycjiLimituROK(TrybPracyDopiszModyfikujEnum.Dopisz);
        }

        /// <summary>
        /// Akcja 0 with rows present, or any action on an empty grid, opens the add dialog for the
        /// current mode. Any other action while rows exist asks for a new change date and generates
        /// rows for it.
        /// </summary>
        private void btnDropDopisz_CommandClick(object sender, DropDownClickEventArgs args)
        {
            int num = this.getNrTablicyKP;
            DateTime aktualnaDataZmiany = this.AktualnaDataZmiany;
            if (args.Akcja == 0 && this.bindingsource.Count > 0)
            {
                if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC)
                    this.OtwarcieOknaEdycjiLimituMC(TrybPracyDopiszModyfikujEnum.Dopisz);
                else if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK)
                    this.OtwarcieOknaEdycjiLimituROK(TrybPracyDopiszModyfikujEnum.Dopisz);
            }
            else if (this.bindingsource.Count == 0)
            {
                if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC)
                    this.OtwarcieOknaEdycjiLimituMC(TrybPracyDopiszModyfikujEnum.Dopisz);
                else if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK)
                    this.OtwarcieOknaEdycjiLimituROK(TrybPracyDopiszModyfikujEnum.Dopisz);
            }
            else
            {
                // The dialog's validation rejects dates that already exist, so
                // GenerujLimityPoprzDataZmiany only receives new dates.
                FrmWyborDaty frmWyborDaty = new FrmWyborDaty();
                frmWyborDaty._CustomValidation += new ValidateControl(this.frmWyborDaty__CustomValidation);
                DateTime? nullable = frmWyborDaty.PokazOkno("Nowa data zmiany limitów", "Podaj datę zmiany limitów");
                // A null result stops here without generating anything.
                if (!nullable.HasValue)
                    return;
                this.GenerujLimityPoprzDataZmiany(nullable.Value);
            }
        }

        /// <summary>
        /// An empty date passes this check. A date found among the navigator rows is marked as a
        /// critical error, which keeps the date dialog from accepting it.
        /// </summary>
        private void frmWyborDaty__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            InfraDateEdit infraDateEdit = (InfraDateEdit)sender;
            if (infraDateEdit.ValueIsDbNull || this.datazmianyBindingSource.Find("DataZmiany", (object)infraDateEdit.Value) < 0)
                return;
            e.CriticalError = true;
            e.ErrorMessage = "Podana data już istnieje";
        }

        private void KPLimityView_GotFocus(object sender, EventArgs e)
        {
            this.wartoscpoczKPLimityNaglowki = this.nrtablicyProstySlownik.Wartosc as KPLimityNaglowki;
        }

        /// <summary>
        /// A change counts as a user change only when the value object differs from the snapshot
        /// and a child of this control is active. Either way the view is rebuilt, the event is
        /// raised if flagged, and editing resumes at the caret. Exceptions are caught and ignored.
        /// </summary>
        private void nrtablicyProstySlownik_OnTextChange(object sender, EventArgs args)
        {
            if ((object)this.wartoscpoczKPLimityNaglowki != (object)this.nrtablicyProstySlownik.Wartosc && this.ActiveControl != null)
                this.runeventUserChangedNrTablicyKP = true;
            try
            {
                this.UstawWidokKontrolki();
                this.RunUserChangedNrTablicyKP();
                this.nrtablicyProstySlownik.ResumeEditingInLastPosiition();
            }
            catch
            {
            }
        }

        private void nrtablicyProstySlownik_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Without a controller, only the XKP001 message is shown. Otherwise numeric text seeds the
        /// lookup key through DajObiekt; non-numeric text passes a null key. A null result from the
        /// lookup keeps the current value. The view is then rebuilt, and the event fires only if
        /// OnTextChange has set the flag.
        /// </summary>
        private void nrtablicyProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            if (this.refCtrlKPLimity == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP001(this.nazwaObiektu));
            }
            else
            {
                KPLimityNaglowki key = (KPLimityNaglowki)null;
                int slownikakty;
                if (int.TryParse(this.nrtablicyProstySlownik.Text, out slownikakty))
                    key = KPLimityNaglowki.DajObiekt(new int?(slownikakty));
                KPLimityNaglowki kplimityNaglowki = this.refCtrlKPLimity.WywolanieSlLimityNaglowkiPomocZPelnaObsluga(key, (IWin32Window)this);
                if (kplimityNaglowki != null)
                    this.nrtablicyProstySlownik.Wartosc = (IKlasaDziedzinowa)kplimityNaglowki;
            }
            this.UstawWidokKontrolki();
            this.RunUserChangedNrTablicyKP();
        }

        /// <summary>
        /// Opens the full header dictionary through the controller, or shows the XKP001 message
        /// when no controller has been set.
        /// </summary>
        private void komunikatLink_Click(object sender, EventArgs e)
        {
            if (this.refCtrlKPLimity == null)
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP001(this.nazwaObiektu));
            else
                this.refCtrlKPLimity.WywolanieSlLimityNaglowkiPelnaObsluga();
        }

        /// <summary>
        /// Converts the grid's current row to KPLimityMc or KPLimityRok. It returns default(T),
        /// which is null for these classes, when no row is current (index -1), when conversion
        /// throws, or when T is neither type. The message is shown only in the no-row case and only
        /// if czykomunikat is true.
        /// </summary>
        private T PrzeksztalcenieDoKPLimity<T>(bool czykomunikat) where T : KlasaDziedzinowa
        {
            T obj = default(T);
            if (this.grid._BiezacyRekordIndeks == -1)
            {
                if (czykomunikat)
                    OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015(""), "Uwaga!");
                return obj;
            }
            else
            {
                DataRow biezacyRekord = this.grid._BiezacyRekord;
                try
                {
                    // Compares exact types, so a subclass of KPLimityMc or KPLimityRok does not
                    // match either branch.
                    if ((object)typeof(T) == (object)typeof(KPLimityMc))
                        return (object)KPLimityMc.DataRow2KPLimityMc(biezacyRekord) as T;
                    else if ((object)typeof(T) == (object)typeof(KPLimityRok))
                        return (object)KPLimityRok.DataRow2KPLimityRok(biezacyRekord) as T;
                }
                catch
                {
                    return obj;
                }

                return obj;

            }
        }

        /// <summary>
        /// Updates the snapshot before raising, so the handler and later text changes compare
        /// against the new header. The flag is cleared afterwards, even when no handler is
        /// attached.
        /// </summary>
        private void RunUserChangedNrTablicyKP()
        {
            if (!this.runeventUserChangedNrTablicyKP)
                return;
            this.wartoscpoczKPLimityNaglowki = this.nrtablicyProstySlownik.Wartosc as KPLimityNaglowki;
            if (this.UserChangedNrTablicyKP != null)
                this.UserChangedNrTablicyKP((KPLimityView.UserChangedNrTablicyKPEventArgs)new KPLimityView.UserChangedNrTablicyKPEventArgs(this.wartoscpoczKPLimityNaglowki));
            this.runeventUserChangedNrTablicyKP = false;
        }

        /// <summary>
        /// Works only in the category view. The button is enabled when no DataZmiany row exists for
        /// the table and date, or when that row has no child rows through the mode's relation. For
        /// example, a date with three child rows disables it, and a date with none enables it.
        /// </summary>
        private void UstawInicjujButton()
        {
            bool flag = true;
            DataRow dataRow = (DataRow)null;
            string relationName = "";
            if (this.widokkontrolki != KPLimityView.WidokKontrolkiEnum.TablicaKategorii)
                return;
            DateTime aktualnaDataZmiany = this.AktualnaDataZmiany;
            // Convert.ToInt16 turns a null NrTablicyKP into 0, so a missing selection looks up
            // table 0.
            short index = Convert.ToInt16(this.NrTablicyKP);
            KPSKLPLDataSet slLimityDataSet = this.RefCtrlKPLimity.KPSlLimityDataSet;
            if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC)
            {
                dataRow = (DataRow)slLimityDataSet.KPLimityMcDataZmiany.FindByNrTablicyKPDataZmiany(index, aktualnaDataZmiany);
                relationName = slLimityDataSet.Relation_KPLimityMcDataZmiany_KPLimityMc.RelationName;
            }
            else
            {
                dataRow = (DataRow)slLimityDataSet.KPLimityRokDataZmiany.FindByNrTablicyKPDataZmiany(index, aktualnaDataZmiany);
                relationName = slLimityDataSet.Relation_KPLimityRokDataZmiany_KPLimityRok.RelationName;
            }
            if (dataRow != null)
                flag = dataRow.GetChildRows(relationName).Length < 1;
            this.inicjujToolStripButton.Enabled = flag;
        }

        /// <summary>
        /// Builds one filter for the change-date source and one for the grid, depending on the
        /// view. For table 7, the plain-limits view filters rows by "NrTablicyKP=7". The
        /// progression and category views filter the dates by "NrTablicyKP=7" and the grid by
        /// "DataZmiany=#…#" for the current date. The handler call at the end then copies the
        /// current date row into the editor.
        /// </summary>
        private void UstawFiltryKontrolki()
        {
            string str1 = "";
            switch (this.widokkontrolki)
            {
                case KPLimityView.WidokKontrolkiEnum.PustaTablica:
                    // The empty view clears both filters.
                    string str2 = this.datazmianyBindingSource.Filter = "";
                    str1 = str2;
                    break;
                case KPLimityView.WidokKontrolkiEnum.TablicaLimitow:
                    this.datazmianyBindingSource.Filter = "";
                    // Uses the raw dictionary text, so the filter expression depends on that text
                    // being a plain number.
                    str1 = "NrTablicyKP=" + this.nrtablicyProstySlownik.Text;
                    break;
                case KPLimityView.WidokKontrolkiEnum.TablicaProgres:
                case KPLimityView.WidokKontrolkiEnum.TablicaKategorii:
                    // Empty dictionary text becomes "0", which keeps the filter expression valid.
                    string str3 = !string.IsNullOrEmpty(this.nrtablicyProstySlownik.Text) ? this.nrtablicyProstySlownik.Text : "0";
                    this.datazmianyBindingSource.Filter = "NrTablicyKP=" + str3;
                    str1 = "DataZmiany=#" + XKPCustomFormat.ShortDate4Expression(this.AktualnaDataZmiany) + "#";
                    break;
            }
            // The same expression goes to the grid's OriginalFilter and to the binding source.
            this.grid.OriginalFilter = str1;
            this.bindingsource.Filter = str1;
            this.datazmianyBindingSource_CurrentChanged((object)this.datazmianyBindingSource, EventArgs.Empty);
        }

        /// <summary>
        /// If writing the text throws, the dictionary is cleared instead. Either way the view is
        /// rebuilt from whatever value the dictionary ends up holding.
        /// </summary>
        private void UstawNrTablicyKP(string nrtablicykp)
        {
            try
            {
                this.nrtablicyProstySlownik.Text = nrtablicykp;
            }
            catch
            {
                this.nrtablicyProstySlownik.Text = "";
            }
            this.UstawWidokKontrolki();
        }

        /// <summary>
        /// Rebuilds the whole control for the selected header. Filters are cleared first so that no
        /// expression from the previous table is applied while data sources are swapped. A set
        /// czyProgresja flag wins over czyKategorie, a header with neither flag shows plain limits,
        /// and a null or non-header value shows the empty view. Layout is suspended around the
        /// rebinding.
        /// </summary>
        private void UstawWidokKontrolki()
        {
            this.SuspendLayout();
            string str = "";
            this.bindingsource.Filter = this.datazmianyBindingSource.Filter = str;
            this.grid.OriginalFilter = str;
            this.bindingsource.Filter = str;
            if (this.nrtablicyProstySlownik.Wartosc == null)
            {
                this.WidokPustaTablica();
            }
            else
            {
                KPLimityNaglowki kplimityNaglowki = (KPLimityNaglowki)null;
                try
                {
                    kplimityNaglowki = this.nrtablicyProstySlownik.Wartosc as KPLimityNaglowki;
                }
                catch
                {
                }
                if (kplimityNaglowki == null)
                    this.WidokPustaTablica();
                else if (kplimityNaglowki.czyProgresja.Value)
                    this.WidokTablicaProgres();
                else if (kplimityNaglowki.czyKategorie.Value)
                    this.WidokTablicaKategorii();
                else
                    this.WidokTablicaLimitow();
            }
            // Filters are applied after the view has bound its sources, because the chosen view
            // decides which expressions are valid.
            this.UstawFiltryKontrolki();
            if (this.DisableAddModifyDelete != null)
                this.DisableAddModifyDelete();
            this.ResumeLayout();
            // Runs after ResumeLayout so the check sees the current navigator date.
            this.UstawInicjujButton();
            this.datazmianyDateEditToolStripItem.Enabled = true;
        }

        /// <summary>
        /// Unbinds both sources and shows the message panel with the dictionary link in place of
        /// the grid and navigator.
        /// </summary>
        private void WidokPustaTablica()
        {
            this.widokkontrolki = KPLimityView.WidokKontrolkiEnum.PustaTablica;
            this.btnDropDopisz.Visible = false;
            this.btnDopisz.Visible = true;
            switch (this.trybpracy)
            {
                case KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC:
                    this.groupboxTablicaLimitow.Text = "Wybór tablicy limitów (progów) miesięcznych";
                    break;
                case KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK:
                    this.groupboxTablicaLimitow.Text = "Wybór tablicy limitów (progów) rocznych";
                    break;
            }
            this.panelDataZmiany.Visible = false;
            ((Control)this.grid).Visible = false;
            this.panelKomunikat.Visible = true;
            this.datazmianyBindingSource.DataMember = "";
            this.datazmianyBindingSource.DataSource = (object)null;
            this.bindingsource.DataMember = "";
            this.bindingsource.DataSource = (object)null;
        }

        /// <summary>
        /// Chains the two sources: datazmianyBindingSource lists the mode's DataZmiany rows, and
        /// bindingsource shows their child rows through the relation, so the grid follows the
        /// navigator. Binding is suspended while the data source is swapped, and MoveLast then
        /// selects the last date row. Offers the drop-down add button.
        /// </summary>
        private void WidokTablicaKategorii()
        {
            this.widokkontrolki = KPLimityView.WidokKontrolkiEnum.TablicaKategorii;
            this.nazwaObiektu = "TABLICA LIMITÓW";
            this.btnDropDopisz.Visible = true;
            this.btnDopisz.Visible = false;
            this.datazmianyBindingSource.DataMember = "";
            // bindingsource takes the date source as its parent before its DataMember is set to
            // the relation name.
            this.bindingsource.DataSource = (object)this.datazmianyBindingSource;
            this.datazmianyBindingSource.SuspendBinding();
            switch (this.trybpracy)
            {
                case KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC:
                    this.elementopisuObiektu = "OPIS LIMITU MIESIĘCZNEGO";
                    this.groupboxTablicaLimitow.Text = "Tablica limitów miesięcznych";
                    this.datazmianyBindingSource.DataSource = (object)this.RefCtrlKPLimity.KPSlLimityDataSet.KPLimityMcDataZmiany;
                    this.bindingsource.DataMember = this.RefCtrlKPLimity.KPSlLimityDataSet.Relation_KPLimityMcDataZmiany_KPLimityMc.RelationName;
                    break;
                case KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK:
                    this.elementopisuObiektu = "OPIS LIMITU ROCZNEGO";
                    this.groupboxTablicaLimitow.Text = "Tablicy limitów rocznych";
                    this.datazmianyBindingSource.DataSource = (object)this.RefCtrlKPLimity.KPSlLimityDataSet.KPLimityRokDataZmiany;
                    this.bindingsource.DataMember = this.RefCtrlKPLimity.KPSlLimityDataSet.Relation_KPLimityRokDataZmiany_KPLimityRok.RelationName;
                    break;
            }
            this.panelKomunikat.Visible = false;
            this.panelDataZmiany.Visible = true;
            // The category view shows the DataZmiany and Kateg columns and hides Stopa.
            this.grid.Cols["DataZmiany"].Visible = true;
            this.grid.Cols["Kateg"].Visible = true;
            this.grid.Cols["Stopa"].Visible = false;
            this.grid.ExtendLastCol = true;
            ((Control)this.grid).Visible = true;
            this.datazmianyBindingSource.ResumeBinding();
            // Moving to the last date raises CurrentChanged, which fills the date editor.
            this.datazmianyBindingSource.MoveLast();
        }

        /// <summary>
        /// Binds the grid straight to the mode's table without a change-date navigator.
        /// UstawFiltryKontrolki then limits the rows to the selected table number.
        /// </summary>
        private void WidokTablicaLimitow()
        {
            this.widokkontrolki = KPLimityView.WidokKontrolkiEnum.TablicaLimitow;
            this.btnDropDopisz.Visible = false;
            this.btnDopisz.Visible = true;
            this.nazwaObiektu = "TABLICA LIMITÓW";
            // Unbinds the date source, so the navigator and its CurrentChanged handler have no
            // rows in this view.
            this.datazmianyBindingSource.DataMember = "";
            this.datazmianyBindingSource.DataSource = (object)null;
            this.bindingsource.DataMember = "";
            switch (this.trybpracy)
            {
                case KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC:
                    this.elementopisuObiektu = "OPIS LIMITU MIESIĘCZNEGO";
                    this.groupboxTablicaLimitow.Text = "Tablica limitów miesięcznych";
                    this.bindingsource.DataSource = (object)this.RefCtrlKPLimity.KPSlLimityDataSet.KPLimityMc;
                    break;
                case KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK:
                    this.elementopisuObiektu = "OPIS LIMITU ROCZNEGO";
                    this.groupboxTablicaLimitow.Text = "Tablicy limitów rocznych";
                    this.bindingsource.DataSource = (object)this.RefCtrlKPLimity.KPSlLimityDataSet.KPLimityRok;
                    break;
            }
            this.panelDataZmiany.Visible = false;
            this.panelKomunikat.Visible = false;
            this.grid.Cols["DataZmiany"].Visible = true;
            this.grid.Cols["Kateg"].Visible = false;
            this.grid.Cols["Stopa"].Visible = false;
            this.grid.ExtendLastCol = true;
            ((Control)this.grid).Visible = true;
        }

        /// <summary>
        /// Uses the same relation chaining as the category view, but shows the Stopa column instead
        /// of DataZmiany and Kateg, and turns off ExtendLastCol. The add action uses the single
        /// button, which is where the threshold shortcut in btnDopisz_Click applies.
        /// </summary>
        private void WidokTablicaProgres()
        {
            this.widokkontrolki = KPLimityView.WidokKontrolkiEnum.TablicaProgres;
            this.nazwaObiektu = "TABLICA LIMITÓW";
            this.btnDropDopisz.Visible = false;
            this.btnDopisz.Visible = true;
            this.datazmianyBindingSource.DataMember = "";
            this.bindingsource.DataSource = (object)this.datazmianyBindingSource;
            this.datazmianyBindingSource.SuspendBinding();
            switch (this.trybpracy)
            {
                case KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC:
                    this.elementopisuObiektu = "OPIS PROGU MIESIĘCZNEGO";
                    this.groupboxTablicaLimitow.Text = "Tablica progów miesięcznych";
                    this.datazmianyBindingSource.DataSource = (object)this.RefCtrlKPLimity.KPSlLimityDataSet.KPLimityMcDataZmiany;
                    this.bindingsource.DataMember = this.RefCtrlKPLimity.KPSlLimityDataSet.Relation_KPLimityMcDataZmiany_KPLimityMc.RelationName;
                    break;
                case KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK:
                    this.elementopisuObiektu = "OPIS PROGU ROCZNEGO";
                    this.groupboxTablicaLimitow.Text = "Tablica progów rocznych";
                    this.datazmianyBindingSource.DataSource = (object)this.RefCtrlKPLimity.KPSlLimityDataSet.KPLimityRokDataZmiany;
                    this.bindingsource.DataMember = this.RefCtrlKPLimity.KPSlLimityDataSet.Relation_KPLimityRokDataZmiany_KPLimityRok.RelationName;
                    break;
            }
            this.panelKomunikat.Visible = false;
            this.panelDataZmiany.Visible = true;
            this.grid.Cols["DataZmiany"].Visible = false;
            this.grid.Cols["Kateg"].Visible = false;
            this.grid.Cols["Stopa"].Visible = true;
            this.grid.ExtendLastCol = false;
            ((Control)this.grid).Visible = true;
            this.datazmianyBindingSource.ResumeBinding();
            this.datazmianyBindingSource.MoveLast();
        }

        /// <summary>
        /// The mode and the controller are stored before the rebuild, because the view methods read
        /// both.
        /// </summary>
        public void UstawLimityMC(CtrlKPLimity ctrlkplimity)
        {
            this.trybpracy = KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC;
            this.komunikatLabel.Text = "Niezdefiniowana tablica limitów (lub progów) miesięcznych - by wybrać istniejącą lub założyć nową uruchom";
            this.refCtrlKPLimity = ctrlkplimity;
            this.UstawWidokKontrolki();
        }

        /// <summary>
        /// Same sequence as UstawLimityMC, with the ROK mode and its message text.
        /// </summary>
        public void UstawLimityROK(CtrlKPLimity ctrlkplimity)
        {
            this.trybpracy = KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK;
            this.komunikatLabel.Text = "Niezdefiniowana tablica limitów (lub progów) rocznych - by wybrać istniejącą lub założyć nową uruchom";
            this.refCtrlKPLimity = ctrlkplimity;
            this.UstawWidokKontrolki();
        }

        /// <summary>
        /// In Modyfikuj mode the current row is edited, and a missing row shows a message and
        /// stops. In Dopisz mode a new row is built for the selected table, taking dataZmiany from
        /// the current row or MinValue when there is none; without a header nothing opens. The
        /// progression view uses the P dialog, and all other views use the L dialog.
        /// </summary>
        public void OtwarcieOknaEdycjiLimituMC(TrybPracyDopiszModyfikujEnum trybpracyokna)
        {
            KPLimityMc kplimityMc1 = (KPLimityMc)null;
            // The no-row message is requested only when modifying; adding proceeds silently
            // without a current row.
            KPLimityMc kplimityMc2 = this.PrzeksztalcenieDoKPLimity<KPLimityMc>(trybpracyokna == TrybPracyDopiszModyfikujEnum.Modyfikuj);
            if (trybpracyokna == TrybPracyDopiszModyfikujEnum.Modyfikuj)
                kplimityMc1 = kplimityMc2;
            else if (trybpracyokna == TrybPracyDopiszModyfikujEnum.Dopisz)
            {
                if ((object)this.nrtablicyProstySlownik.Wartosc == null)
                    kplimityMc1 = (KPLimityMc)null;
                else if ((object)kplimityMc2 != null)
                {
                    kplimityMc1 = new KPLimityMc(((KPLimityNaglowki)(object)this.nrtablicyProstySlownik.Wartosc).nrTablicyKP.Value);
                    kplimityMc1.dataZmiany = kplimityMc2.dataZmiany;
                }
                else
                {
                    kplimityMc1 = new KPLimityMc(((KPLimityNaglowki)(object)this.nrtablicyProstySlownik.Wartosc).nrTablicyKP.Value);
                    kplimityMc1.dataZmiany = DateTime.MinValue;
                }
            }
            if (kplimityMc1 == null)
                return;
            if (this.widokkontrolki == KPLimityView.WidokKontrolkiEnum.TablicaProgres)
            {
                // In the progression view the navigator's date replaces any inherited date, so the
                // new or edited threshold belongs to the displayed date.
                kplimityMc1.dataZmiany = this.AktualnaDataZmiany;
                if (this.refoknoKPLimityViewDopiszP == null)
                    this.refoknoKPLimityViewDopiszP = new KPLimityViewDopiszP(this);
                this.refoknoKPLimityViewDopiszP.OtworzMiesieczneDoEdycji(kplimityMc1, trybpracyokna, this);
                // After the dialog call returns, the navigator is moved to that date if it now
                // exists, which refreshes the grid for it.
                int pozycjaMc = this.datazmianyBindingSource.Find("DataZmiany", (object)kplimityMc1.dataZmiany);
                if (pozycjaMc >= 0)
                    this.datazmianyBindingSource.Position = pozycjaMc;
            }
            else
            {
                if (this.refoknoKPLimityViewDopiszL == null)
                    this.refoknoKPLimityViewDopiszL = new KPLimityViewDopiszL(this);
                this.refoknoKPLimityViewDopiszL.OtworzMiesieczneDoEdycji(kplimityMc1, trybpracyokna, this);
            }
        }

        /// <summary>
        /// Follows the same logic as OtwarcieOknaEdycjiLimituMC, but passes the hosting form from
        /// FindForm to the dialog instead of this control.
        /// </summary>
        public void OtwarcieOknaEdycjiLimituROK(TrybPracyDopiszModyfikujEnum trybpracyokna)
        {
            KPLimityRok kplimityRok1 = (KPLimityRok)null;
            KPLimityRok kplimityRok2 = this.PrzeksztalcenieDoKPLimity<KPLimityRok>(trybpracyokna == TrybPracyDopiszModyfikujEnum.Modyfikuj);
            if (trybpracyokna == TrybPracyDopiszModyfikujEnum.Modyfikuj)
                kplimityRok1 = kplimityRok2;
            else if (trybpracyokna == TrybPracyDopiszModyfikujEnum.Dopisz)
            {
                if ((object)this.nrtablicyProstySlownik.Wartosc == null)
                    kplimityRok1 = (KPLimityRok)null;
                else if ((object)kplimityRok2 != null)
                {
                    kplimityRok1 = new KPLimityRok(((KPLimityNaglowki)(object)this.nrtablicyProstySlownik.Wartosc).nrTablicyKP.Value);
                    kplimityRok1.dataZmiany = kplimityRok2.dataZmiany;
                }
                else
                {
                    kplimityRok1 = new KPLimityRok(((KPLimityNaglowki)(object)this.nrtablicyProstySlownik.Wartosc).nrTablicyKP.Value);
                    kplimityRok1.dataZmiany = DateTime.MinValue;
                }
            }
            if (kplimityRok1 == null)
                return;
            if (this.widokkontrolki == KPLimityView.WidokKontrolkiEnum.TablicaProgres)
            {
                kplimityRok1.dataZmiany = this.AktualnaDataZmiany;
                if (this.refoknoKPLimityViewDopiszP == null)
                    this.refoknoKPLimityViewDopiszP = new KPLimityViewDopiszP(this);
                this.refoknoKPLimityViewDopiszP.OtworzRoczneDoEdycji(kplimityRok1, trybpracyokna, this.FindForm());
                int pozycjaRok = this.datazmianyBindingSource.Find("DataZmiany", (object)kplimityRok1.dataZmiany);
                if (pozycjaRok >= 0)
                    this.datazmianyBindingSource.Position = pozycjaRok;
            }
            else
            {
                if (this.refoknoKPLimityViewDopiszL == null)
                    this.refoknoKPLimityViewDopiszL = new KPLimityViewDopiszL(this);
                this.refoknoKPLimityViewDopiszL.OtworzRoczneDoEdycji(kplimityRok1, trybpracyokna, this.FindForm());
            }
        }

        /// <summary>
        /// The condition short-circuits. It stops when the user answers No to the question that
        /// matches the view, or when UsuniecieZapisu returns true. XKP019 is shown only when the
        /// deletion returns false. In the empty view none of the three questions applies, so the
        /// deletion runs without asking.
        /// </summary>
        public void UsuwanieLimituMC()
        {
            KPLimityMc kpLimityObj = this.PrzeksztalcenieDoKPLimity<KPLimityMc>(true);
            if ((object)kpLimityObj == null)
                return;
            // The progression question quotes the row's stopa, and the plain-limits question
            // quotes its dataZmiany.
            if (this.widokkontrolki == KPLimityView.WidokKontrolkiEnum.TablicaKategorii && OknaDialogowe.QuestionSzablon("Czy usunąć zmianę limitu miesięcznego ?", "Usuwanie limitu miesięcznego") == DialogResult.No || this.widokkontrolki == KPLimityView.WidokKontrolkiEnum.TablicaLimitow && OknaDialogowe.QuestionSzablon("Czy usunąć zmianę limitu miesięcznego z dnia " + kpLimityObj.dataZmiany.ToShortDateString() + " ?", "Usuwanie limitu miesięcznego") == DialogResult.No || this.widokkontrolki == KPLimityView.WidokKontrolkiEnum.TablicaProgres && OknaDialogowe.QuestionSzablon("Czy usunąć zmianę progu miesięcznego o wartości stopy " + kpLimityObj.stopa.ToString() + " ?", "Usuwanie progu miesięcznego") == DialogResult.No || this.refCtrlKPLimity.UsuniecieZapisu<KPLimityMc>(kpLimityObj, (IWin32Window)this))
                return;
            OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP019(this.elementopisuObiektu));
        }

        /// <summary>
        /// Same flow as UsuwanieLimituMC for the ROK mode and its texts.
        /// </summary>
        public void UsuwanieLimituROK()
        {
            KPLimityRok kpLimityObj = this.PrzeksztalcenieDoKPLimity<KPLimityRok>(true);
            if ((object)kpLimityObj == null)
                return;
            this.AktualnaDataZmiany.ToShortDateString();
            if (this.widokkontrolki == KPLimityView.WidokKontrolkiEnum.TablicaKategorii && OknaDialogowe.QuestionSzablon("Czy usunąć zmianę limitu rocznego?", "Usuwanie limitu rocznego") == DialogResult.No || this.widokkontrolki == KPLimityView.WidokKontrolkiEnum.TablicaLimitow && OknaDialogowe.QuestionSzablon("Czy usunąć zmianę limitu rocznego z dnia " + kpLimityObj.dataZmiany.ToShortDateString() + " ?", "Usuwanie limitu rocznego") == DialogResult.No || this.widokkontrolki == KPLimityView.WidokKontrolkiEnum.TablicaProgres && OknaDialogowe.QuestionSzablon("Czy usunąć zmianę progu rocznego o wartości stopy " + kpLimityObj.stopa.ToString() + " ?", "Usuwanie progu rocznego") == DialogResult.No || this.refCtrlKPLimity.UsuniecieZapisu<KPLimityRok>(kpLimityObj, (IWin32Window)this))
                return;
            OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP019(this.elementopisuObiektu));
        }

        /// <summary>
        /// Acts only in the category view. The controller generates rows for the new date from the
        /// previous date's rows. On success the navigator moves to the new date and the data is
        /// saved. If saving returns false, the XKP020 message is shown and the hosting form, if
        /// any, is closed. A failed or skipped generation does nothing.
        /// </summary>
        public void GenerujLimityPoprzDataZmiany(DateTime nowaDataZmiany)
        {
            KPLimityNaglowki kplimityNaglowki = (KPLimityNaglowki)null;
            try
            {
                kplimityNaglowki = this.nrtablicyProstySlownik.Wartosc as KPLimityNaglowki;
            }
            catch
            {
            }
            if (kplimityNaglowki == null)
                return;
            bool flag = false;
            if (this.widokkontrolki == KPLimityView.WidokKontrolkiEnum.TablicaKategorii)
            {
                if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC)
                    flag = this.refCtrlKPLimity.GenPoprzLimityMCDataZmiany(kplimityNaglowki.nrTablicyKP.Value, nowaDataZmiany);
                else if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK)
                    flag = this.refCtrlKPLimity.GenPoprzLimityROKDataZmiany(kplimityNaglowki.nrTablicyKP.Value, nowaDataZmiany);
            }
            if (!flag)
                return;
            this.datazmianyBindingSource.Position = this.datazmianyBindingSource.Find("DataZmiany", (object)nowaDataZmiany);
            // The last argument tells the save whether the mode is MC.
            if (this.RefCtrlKPLimity.ZapisanieDanychDoBazy_TablicaKategorii(kplimityNaglowki.nrTablicyKP.Value, nowaDataZmiany, this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC))
                return;
            OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(this.nazwaObiektu));
            if (this.FindForm() == null)
                return;
            this.FindForm().Close();
        }

        /// <summary>
        /// Copies the DataZmiany of the current navigator row into the date editor, which raises
        /// ValueChanged and refilters the grid. The row is cast to the typed row of the current
        /// mode. With no current row, or when the cast throws, the editor is emptied instead.
        /// </summary>
        private void datazmianyBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (this.datazmianyBindingSource.Current != null)
            {
                try
                {
                    if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowMC)
                    {
                        this.datazmianyDateEditToolStripItem.RefInfraDateEdit.Value = ((KPSKLPLDataSet.KPLimityMcDataZmianyRow)((DataRowView)this.datazmianyBindingSource.Current).Row).DataZmiany;
                        return;
                    }
                    else if (this.trybpracy == KPLimityView.TrybPracyKontrolkiEnum.TablicaLimitowROK)
                    {
                        this.datazmianyDateEditToolStripItem.RefInfraDateEdit.Value = ((KPSKLPLDataSet.KPLimityRokDataZmianyRow)((DataRowView)this.datazmianyBindingSource.Current).Row).DataZmiany;
                        return;
                    }
                }
                catch
                {
                    this.datazmianyDateEditToolStripItem.RefInfraDateEdit.ValueIsDbNull = true;
                    return;
                }
            }
            this.datazmianyDateEditToolStripItem.RefInfraDateEdit.ValueIsDbNull = true;
        }

        /// <summary>
        /// Disposes the designer container, which owns both binding sources and the navigator.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, binds the grid to bindingsource and the navigator to
        /// datazmianyBindingSource, and hooks CurrentChanged. The refresh button, the inicjuj
        /// button and btnDropDopisz start hidden, and the dictionary accepts at most four
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer)new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(KPLimityView));
            this.groupboxTablicaLimitow = new GroupBox();
            this.grid = new InfraFlexGrid();
            this.bindingsource = new BindingSource(this.components);
            this.panelDataZmiany = new Panel();
            this.datazmianyBindingNavigator = new BindingNavigator(this.components);
            this.datazmianyBindingSource = new BindingSource(this.components);
            this.datazmianyDateEditToolStripItem = new InfraDateEditToolStripItem();
            this.bindingNavigatorRefreshItem = new ToolStripButton();
            this.datazmianySeparator = new ToolStripSeparator();
            this.bindingNavigatorMoveFirstItem = new ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new ToolStripButton();
            this.bindingNavigatorSeparator = new ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new ToolStripButton();
            this.bindingNavigatorMoveLastItem = new ToolStripButton();
            this.inicjujSeparator = new ToolStripSeparator();
            this.inicjujToolStripButton = new ToolStripButton();
            this.panelKomunikat = new FlowLayoutPanel();
            this.komunikatLabel = new Label();
            this.komunikat2Label = new Label();
            this.komunikatLink = new LinkLabel();
            this.panelTabelaNr = new Panel();
            this.nrtablicyProstySlownik = new ProstySlownikKontrolka();
            this.panelButtons = new FlowLayoutPanel();
            this.btnUsun = new Button();
            this.btnZmien = new Button();
            this.btnDopisz = new Button();
            this.btnDropDopisz = new DropDownButton();
            this.groupboxTablicaLimitow.SuspendLayout();
            ((ISupportInitialize)this.grid).BeginInit();
            ((ISupportInitialize)this.bindingsource).BeginInit();
            this.panelDataZmiany.SuspendLayout();
            this.datazmianyBindingNavigator.BeginInit();
            this.datazmianyBindingNavigator.SuspendLayout();
            ((ISupportInitialize)this.datazmianyBindingSource).BeginInit();
            this.panelKomunikat.SuspendLayout();
            this.panelTabelaNr.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            this.groupboxTablicaLimitow.Controls.Add((Control)this.grid);
            this.groupboxTablicaLimitow.Controls.Add((Control)this.panelDataZmiany);
            this.groupboxTablicaLimitow.Controls.Add((Control)this.panelKomunikat);
            this.groupboxTablicaLimitow.Controls.Add((Control)this.panelTabelaNr);
            this.groupboxTablicaLimitow.Controls.Add((Control)this.panelButtons);
            this.groupboxTablicaLimitow.Dock = DockStyle.Fill;
            this.groupboxTablicaLimitow.Location = new System.Drawing.Point(0, 0);
            this.groupboxTablicaLimitow.Name = "groupboxTablicaLimitow";
            this.groupboxTablicaLimitow.Size = new Size(344, 354);
            this.groupboxTablicaLimitow.TabIndex = 0;
            this.groupboxTablicaLimitow.TabStop = false;
            this.groupboxTablicaLimitow.Text = "Tablica limitów";
            this.grid.AutoSearchDelay = 5.0;
            this.grid.ColumnInfo = componentResourceManager.GetString("grid.ColumnInfo");
            this.grid.DataSource = (object)this.bindingsource;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.grid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.grid.Location = new System.Drawing.Point(3, 131);
            this.grid.Name = "grid";
            this.grid.OriginalFilter = "";
            this.grid.Rows.Count = 2;
            this.grid.Rows.DefaultSize = 17;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new Size(338, 190);
            this.grid.StyleInfo = componentResourceManager.GetString("grid.StyleInfo");
            this.grid.TabIndex = 7;
            this.bindingsource.Filter = "";
            this.panelDataZmiany.Controls.Add((Control)this.datazmianyBindingNavigator);
            this.panelDataZmiany.Dock = DockStyle.Top;
            this.panelDataZmiany.Location = new System.Drawing.Point(3, 103);
            this.panelDataZmiany.Name = "panelDataZmiany";
            this.panelDataZmiany.Size = new Size(338, 28);
            this.panelDataZmiany.TabIndex = 6;
            this.datazmianyBindingNavigator.AddNewItem = (ToolStripItem)null;
            this.datazmianyBindingNavigator.AllowMerge = false;
            this.datazmianyBindingNavigator.BindingSource = this.datazmianyBindingSource;
            this.datazmianyBindingNavigator.CanOverflow = false;
            this.datazmianyBindingNavigator.CountItem = (ToolStripItem)null;
            this.datazmianyBindingNavigator.DeleteItem = (ToolStripItem)null;
            this.datazmianyBindingNavigator.Dock = DockStyle.Bottom;
            this.datazmianyBindingNavigator.GripStyle = ToolStripGripStyle.Hidden;
            this.datazmianyBindingNavigator.Items.AddRange(new ToolStripItem[10]
            {
                (ToolStripItem) this.datazmianyDateEditToolStripItem,
                (ToolStripItem) this.bindingNavigatorRefreshItem,
                (ToolStripItem) this.datazmianySeparator,
                (ToolStripItem) this.bindingNavigatorMoveFirstItem,
                (ToolStripItem) this.bindingNavigatorMovePreviousItem,
                (ToolStripItem) this.bindingNavigatorSeparator,
                (ToolStripItem) this.bindingNavigatorMoveNextItem,
                (ToolStripItem) this.bindingNavigatorMoveLastItem,
                (ToolStripItem) this.inicjujSeparator,
                (ToolStripItem) this.inicjujToolStripButton
            });
            this.datazmianyBindingNavigator.Location = new System.Drawing.Point(0, 3);
            this.datazmianyBindingNavigator.MoveFirstItem = (ToolStripItem)this.bindingNavigatorMoveFirstItem;
            this.datazmianyBindingNavigator.MoveLastItem = (ToolStripItem)this.bindingNavigatorMoveLastItem;
            this.datazmianyBindingNavigator.MoveNextItem = (ToolStripItem)this.bindingNavigatorMoveNextItem;
            this.datazmianyBindingNavigator.MovePreviousItem = (ToolStripItem)this.bindingNavigatorMovePreviousItem;
            this.datazmianyBindingNavigator.Name = "datazmianyBindingNavigator";
            this.datazmianyBindingNavigator.Padding = new Padding(20, 0, 1, 0);
            this.datazmianyBindingNavigator.PositionItem = (ToolStripItem)null;
            this.datazmianyBindingNavigator.Size = new Size(338, 25);
            this.datazmianyBindingNavigator.TabIndex = 0;
            this.datazmianyBindingNavigator.Text = "bindingNavigator";
            this.datazmianyBindingSource.CurrentChanged += new EventHandler(this.datazmianyBindingSource_CurrentChanged);
            this.datazmianyDateEditToolStripItem.AutoSize = false;
            this.datazmianyDateEditToolStripItem.AutoToolTip = true;
            this.datazmianyDateEditToolStripItem.BackColor = SystemColors.Control;
            this.datazmianyDateEditToolStripItem.ForeColor = SystemColors.WindowText;
            this.datazmianyDateEditToolStripItem.Name = "dateedit";
            this.datazmianyDateEditToolStripItem.Overflow = ToolStripItemOverflow.Never;
            this.datazmianyDateEditToolStripItem.ReadOnly = true;
            this.datazmianyDateEditToolStripItem.Size = new Size(65, 22);
            this.datazmianyDateEditToolStripItem.ToolTipText = "Data zmiany";
            this.bindingNavigatorRefreshItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorRefreshItem.Image = (Image)Infra.GarmeTor.Properties.Resources.refresh;
            this.bindingNavigatorRefreshItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bindingNavigatorRefreshItem.Name = "bindingNavigatorRefreshItem";
            this.bindingNavigatorRefreshItem.Size = new Size(23, 22);
            this.bindingNavigatorRefreshItem.Text = "Refresh";
            this.bindingNavigatorRefreshItem.ToolTipText = "Wykaz progów obowiązujących od wskazanej daty";
            this.bindingNavigatorRefreshItem.Visible = false;
            this.datazmianySeparator.Name = "datazmianySeparator";
            this.datazmianySeparator.Overflow = ToolStripItemOverflow.Never;
            this.datazmianySeparator.Size = new Size(6, 25);
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMoveFirstItem.Image");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwsza data zmiany";
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMovePreviousItem.Image");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzednia data zmiany";
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new Size(6, 25);
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMoveNextItem.Image");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Następna data zmiany";
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMoveLastItem.Image");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatnia data zmiany";
            this.inicjujSeparator.Name = "inicjujSeparator";
            this.inicjujSeparator.Size = new Size(6, 25);
            this.inicjujToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.inicjujToolStripButton.Image = (Image)componentResourceManager.GetObject("inicjujToolStripButton.Image");
            this.inicjujToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.inicjujToolStripButton.Name = "inicjujToolStripButton";
            this.inicjujToolStripButton.Size = new Size(118, 22);
            this.inicjujToolStripButton.Text = "wg poprzedniej daty";
            this.inicjujToolStripButton.Visible = false;
            this.panelKomunikat.Controls.Add((Control)this.komunikatLabel);
            this.panelKomunikat.Controls.Add((Control)this.komunikat2Label);
            this.panelKomunikat.Controls.Add((Control)this.komunikatLink);
            this.panelKomunikat.Dock = DockStyle.Top;
            this.panelKomunikat.Location = new System.Drawing.Point(3, 56);
            this.panelKomunikat.Name = "panelKomunikat";
            this.panelKomunikat.Size = new Size(338, 47);
            this.panelKomunikat.TabIndex = 5;
            this.komunikatLabel.AutoSize = true;
            this.panelKomunikat.SetFlowBreak((Control)this.komunikatLabel, true);
            this.komunikatLabel.Location = new System.Drawing.Point(3, 0);
            this.komunikatLabel.Name = "komunikatLabel";
            this.komunikatLabel.Size = new Size(317, 26);
            this.komunikatLabel.TabIndex = 0;
            this.komunikatLabel.Text = "Niezdefiniowana tablica limitów - by wybrać istniejącą lub założyć nową uruchom";
            this.komunikat2Label.AutoSize = true;
            this.komunikat2Label.Location = new System.Drawing.Point(3, 26);
            this.komunikat2Label.Name = "komunikat2Label";
            this.komunikat2Label.Size = new Size(0, 13);
            this.komunikat2Label.TabIndex = 2;
            this.komunikatLink.AutoSize = true;
            this.komunikatLink.Location = new System.Drawing.Point(9, 26);
            this.komunikatLink.Name = "komunikatLink";
            this.komunikatLink.Size = new Size(211, 13);
            this.komunikatLink.TabIndex = 1;
            this.komunikatLink.TabStop = true;
            this.komunikatLink.Text = "słownik definicji tabel limitów i wskaźników ";
            this.panelTabelaNr.Controls.Add((Control)this.nrtablicyProstySlownik);
            this.panelTabelaNr.Dock = DockStyle.Top;
            this.panelTabelaNr.Location = new System.Drawing.Point(3, 16);
            this.panelTabelaNr.Name = "panelTabelaNr";
            this.panelTabelaNr.Size = new Size(338, 40);
            this.panelTabelaNr.TabIndex = 3;
            this.nrtablicyProstySlownik._MaskaInfra = false;
            this.nrtablicyProstySlownik._NazwaPola = "Tablica limitów";
            this.nrtablicyProstySlownik.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.nrtablicyProstySlownik.CharacterCasing = CharacterCasing.Normal;
            this.nrtablicyProstySlownik.CzlonPo = "";
            this.nrtablicyProstySlownik.CzlonPrzed = "";
            this.nrtablicyProstySlownik.EditMask = (string)null;
            this.nrtablicyProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPLimityNaglowki";
            this.nrtablicyProstySlownik.Location = new System.Drawing.Point(1, 10);
            this.nrtablicyProstySlownik.MaxLength = 4;
            this.nrtablicyProstySlownik.Name = "nrtablicyProstySlownik";
            this.nrtablicyProstySlownik.NullText = (string)null;
            this.nrtablicyProstySlownik.PlikDLL = "garmetor.dll";
            this.nrtablicyProstySlownik.Size = new Size(333, 20);
            this.nrtablicyProstySlownik.StosunekDlugosci = new Decimal(new int[4]
            {
                3,
                0,
                0,
                0
            });
            this.nrtablicyProstySlownik.StronaOpisu = StronaWyswietlania.Prawa;
            this.nrtablicyProstySlownik.TabIndex = 1;
            this.nrtablicyProstySlownik.Wartosc = (IKlasaDziedzinowa)null;
            this.nrtablicyProstySlownik.Wymagane = false;
            this.panelButtons.Controls.Add((Control)this.btnUsun);
            this.panelButtons.Controls.Add((Control)this.btnZmien);
            this.panelButtons.Controls.Add((Control)this.btnDopisz);
            this.panelButtons.Controls.Add((Control)this.btnDropDopisz);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.panelButtons.Location = new System.Drawing.Point(3, 321);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(338, 30);
            this.panelButtons.TabIndex = 8;
            this.btnUsun.Image = (Image)Infra.GarmeTor.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(260, 3);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new Size(75, 23);
            this.btnUsun.TabIndex = 2;
            this.btnUsun.Text = "&Usuń";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnZmien.Image = (Image)Infra.GarmeTor.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(179, 3);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new Size(75, 23);
            this.btnZmien.TabIndex = 1;
            this.btnZmien.Text = "&Zmień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnDopisz.Image = (Image)Infra.GarmeTor.Properties.Resources.Dopisywanie;
            this.btnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisz.Location = new System.Drawing.Point(98, 3);
            this.btnDopisz.Name = "btnDopisz";
            this.btnDopisz.Size = new Size(75, 23);
            this.btnDopisz.TabIndex = 3;
            this.btnDopisz.Text = "&Dopisz";
            this.btnDopisz.UseVisualStyleBackColor = true;
            this.btnDropDopisz.ButtonText = "&Dopisz";
            this.btnDropDopisz.Commands = new string[2]
            {
                "Nowa kategoria",
                "Nowa data zmiany"
            };
            this.btnDropDopisz.Image = (Image)Infra.GarmeTor.Properties.Resources.Dopisywanie;
            this.btnDropDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDropDopisz.Location = new System.Drawing.Point(7, 3);
            this.btnDropDopisz.Name = "btnDropDopisz";
            this.btnDropDopisz.Size = new Size(85, 23);
            this.btnDropDopisz.TabIndex = 0;
            this.btnDropDopisz.Text = "&Dopisz";
            this.btnDropDopisz.UseVisualStyleBackColor = true;
            this.btnDropDopisz.Visible = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.groupboxTablicaLimitow);
            this.Name = "KPLimityView";
            this.Size = new Size(344, 354);
            this.groupboxTablicaLimitow.ResumeLayout(false);
            ((ISupportInitialize)this.grid).EndInit();
            ((ISupportInitialize)this.bindingsource).EndInit();
            this.panelDataZmiany.ResumeLayout(false);
            this.panelDataZmiany.PerformLayout();
            this.datazmianyBindingNavigator.EndInit();
            this.datazmianyBindingNavigator.ResumeLayout(false);
            this.datazmianyBindingNavigator.PerformLayout();
            ((ISupportInitialize)this.datazmianyBindingSource).EndInit();
            this.panelKomunikat.ResumeLayout(false);
            this.panelKomunikat.PerformLayout();
            this.panelTabelaNr.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Selects which pair of tables, DataZmiany tables and relations every method uses.
        /// </summary>
        private enum TrybPracyKontrolkiEnum
        {
            TablicaLimitowMC,
            TablicaLimitowROK,
        }

        /// <summary>
        /// Listed in the order the view methods check; PustaTablica is also the field's starting
        /// value.
        /// </summary>
        public enum WidokKontrolkiEnum
        {
            PustaTablica,
            TablicaLimitow,
            TablicaProgres,
            TablicaKategorii,
        }

        /// <summary>
        /// The only public constructor requires the header, which may be null when the selection
        /// was cleared.
        /// </summary>
        public class UserChangedNrTablicyKPEventArgs : EventArgs
        {
            public readonly KPLimityNaglowki RefKPLimityNaglowki;

            private UserChangedNrTablicyKPEventArgs()
            {
            }

            public UserChangedNrTablicyKPEventArgs(KPLimityNaglowki refkplimitynaglowki)
            {
                this.RefKPLimityNaglowki = refkplimitynaglowki;
            }
        }

        public delegate void DisableAddModifyDeleteHandler();

        public delegate void EnableAddModifyDeleteHandler();

        public delegate void UserChangedNrTablicyKPHandler(KPLimityView.UserChangedNrTablicyKPEventArgs e);
    }
}
