/*
 * A base window that shows one person from a selection set (registration number, surname and two
 * first names) and lets the user step through the set with a binding navigator. The constructor
 * takes a controller that supplies the selected-person object, the data set and the binding
 * source. InicjowanieKontrolek binds that binding source to the selected-persons table, adds a
 * window-list menu item and hooks CurrentChanged. Each navigator move passes the new position to
 * the selected-person object and reloads the text boxes from the person table by registration
 * number. The working mode is applied to the form's controls through reflection, and closing
 * reverts the menu merge and unhooks the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Narzedzia;

using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.Formy;
using Infra.Lacza;
using Infra.Lacza.Wydruki;
using Infra.Formy.Wydruki;

using Infra.GarmeTor.XKP.Wspolne.Model;

namespace Infra.GarmeTor.XKP {
    public class OknoWybranaOsobaXKOP : Form {
        /// <summary>
        /// Passed to the XKP001–XKP004 messages so they name this window when a setup step finds
        /// something missing.
        /// </summary>
        private static string NazwaObiektu = "OknoWybranaOsobaXKOP";

        /// <summary>
        /// Supplies the selected person, the selection context and the window-list calls; set only
        /// by the public constructor.
        /// </summary>
        private ICtrlOknoWybranaOsobaXKOP ctrlokno;
        /// <summary>
        /// Created once, on the first InicjowanieKontrolek call, and then reused.
        /// </summary>
        private WywolaniaOkienToolStripMenuItem wykazokienToolStripMenuItem;

        #region Właściwości

        /// <summary>
        /// Taken from the controller's selection context; while it is null,
        /// WczytanieDanychWybranejOsoby does nothing.
        /// </summary>
        protected IWYBOROSOBDataSet wyborosobDataSet;

        #endregion

        /// <summary>
        /// Obsługa nawigatora BD, włącza i wyłancza przyciski poprzedni/następny
        /// </summary>
        protected bool AktywnaObslugaNastPoprz;

        /// <summary>
        /// Starts as false, so the window is in edit mode until TrybPracyOkna is set to ReadOnly.
        /// </summary>
        private bool trybReadOnly;
        #region Kontrolki

        protected System.Windows.Forms.GroupBox groupNazwiskoImiona;
        protected System.Windows.Forms.Label labelNrEwid;
        protected System.Windows.Forms.Label labelImiona;
        protected System.Windows.Forms.Label labelNazwisko;
        protected System.Windows.Forms.ColorDialog colorDialog;
        protected System.Windows.Forms.ToolStripContainer toolStripContainer;
        protected System.Windows.Forms.Panel panelNazwiskoImiona;
        protected System.Windows.Forms.Panel panelFormularz;
        protected InfraFormExtender infraFormExtender;
        protected InfraBindingNavigator bindingNavigator;
        protected System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem1;
        protected System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator3;
        protected System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem1;
        protected System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator4;
        protected System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator5;
        protected System.Windows.Forms.ToolStripLabel labelKolejnoscOpis;
        protected System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem1;
        protected System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem1;
        protected System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem1;
        protected System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem1;
        protected BindingSource bindingsourceWybraneOsoby;
        protected MenuStrip menuStrip;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TextBox nrewidTextBox;
        protected System.Windows.Forms.TextBox nazwiskoTextBox;
        protected System.Windows.Forms.TextBox imie1TextBox;
        protected System.Windows.Forms.TextBox imie2TextBox;
        protected InfraWordExcelToolStrip infraWordExcelToolStrip1;
        #endregion
        #region właściwości
        /// <summary>
        /// Zwraca wybraną osobę używaną w programie
        /// </summary>
        public IWybranaOsobaXKOP WybranaOsoba {
            get {
                return ctrlokno.WybranaOsoba;
            }
        }

        public bool TrybReadOnly {
            get { return trybReadOnly; }
        }
        /// <summary>
        /// Maps the boolean flag to the two enum values and back.
        /// </summary>
        public GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum TrybPracyOkna {
            get { 
                if (trybReadOnly) {
                    return GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum.ReadOnly;
                } else {
                    return GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum.Edycja;
                }
            }
            // Any value other than Edycja or ReadOnly leaves the flag unchanged, but the current
            // mode is still applied again below.
            set {
                switch (value) {
                    case GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum.Edycja:
                        this.trybReadOnly = false;
                        break;
                    case GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum.ReadOnly:
                        this.trybReadOnly = true;
                        break;
                    default:
                        break;
                }
                this.TrybPracyOknaZmiana();
            }
        }
        #endregion
        protected OknoWybranaOsobaXKOP() {
            //Ta kzasa jest tylko dla kompatyblności z projektancie Formularzy
            //żeby załadował/zapisał właściwe atrybuty
            InitializeComponent();
            Infra.Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer.TopToolStripPanel);
        }
        /// <summary>
        /// Setup order matters: the components are built first, then the controller is stored,
        /// because InicjowanieKontrolek and WybranaOsoba both read ctrlokno.
        /// </summary>
        public OknoWybranaOsobaXKOP(ICtrlOknoWybranaOsobaXKOP ctrl) {
            InitializeComponent();
            Infra.Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer.TopToolStripPanel);
            this.ShowInTaskbar = false;
            ctrlokno = ctrl;
            // When a setup step fails, a message is shown and construction carries on, so the
            // window opens with the designer's binding source.
            this.InicjowanieKontrolek();

            if (WybranaOsoba == null) {
                return;
            }
            // An empty Sort string means records run by registration number. Otherwise brackets
            // and underscores are stripped for display, e.g. "[NAZWISKO], [IMIE_1]" becomes
            // "NAZWISKO, IMIE1".
            if (WybranaOsoba.Sort.Length < 1) {
                this.labelKolejnoscOpis.Text = "Kolejność przetwarzania wg numerów ewidencyjnych";
            } else {
                this.labelKolejnoscOpis.Text = "Kolejność przetwarzania wg [" + WybranaOsoba.Sort.Replace("[", "").Replace("]", "").Replace("_", "") + "]";
            }
            // Previous/next handling is switched on only when more than one person is selected;
            // with 0 or 1 it stays false.
            this.AktywnaObslugaNastPoprz = WybranaOsoba.LiczbaWybranychOsob > 1;
        }

        #region Otwieranie okien
        /// <summary>
        /// Both overloads only show message XKP005; a derived window has to override them to open
        /// anything.
        /// </summary>
        public virtual void OtworzOknoDoEdycji(System.Windows.Forms.Form oknowywolujace) {
            Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP005);
        }
        public virtual void OtworzOknoDoEdycji(System.Windows.Forms.Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu) {
            Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP005);
        }
        #endregion
        #region Zachowanie się podczas ładowania okna

        #region Inicjowanie polączeń z bazami
        /// <summary>
        /// Each check shows its own message and returns, so the binding, colour, menu item and
        /// event hook are skipped for every step after the first failure.
        /// </summary>
        private void InicjowanieKontrolek() {
            if (this.ctrlokno == null) {
                Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP001(NazwaObiektu));
                return;
            }
            if (ctrlokno.WyborOsobKontekst == null) {
                Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP002(NazwaObiektu));
                return;
            }
            this.wyborosobDataSet = ctrlokno.WyborOsobKontekst.WyborOsobDataSet;
            if (this.wyborosobDataSet == null) {
                Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP003(NazwaObiektu));
                return;
            }
            if (ctrlokno.WyborOsobKontekst.WyborOsobBindingSource == null) {
                Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP004(NazwaObiektu));
                return;
            }
            this.bindingsourceWybraneOsoby = ctrlokno.WyborOsobKontekst.WyborOsobBindingSource;
            // DataMember is the name of the selected-persons table, so the navigator walks that
            // list, while names are read from the person table.
            this.bindingsourceWybraneOsoby.DataSource = wyborosobDataSet;
            this.bindingsourceWybraneOsoby.DataMember = wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.TableName;
            this.bindingNavigator.BindingSource = bindingsourceWybraneOsoby;
            if (ParametryKP.KolorEWOSTN) {
                groupNazwiskoImiona.BackColor = ParametryKP.KolorEWOS;
            }
            if (wykazokienToolStripMenuItem == null) {
                wykazokienToolStripMenuItem = new WywolaniaOkienToolStripMenuItem();
                wykazokienToolStripMenuItem.InicjowanieObiektu(ctrlokno.WywolaniaOkienWyborOsob);
            }
            // The item is added on every call; this method is called only from the constructor.
            menuStrip.Items.Add(wykazokienToolStripMenuItem.ZestawToolStripItem);
            // Hooked last, so the DataSource and DataMember assignments above do not reach the
            // handler.
            this.bindingsourceWybraneOsoby.CurrentChanged += new System.EventHandler(WybraneOsoby_CurrentChanged);
        }
        #endregion
        #endregion

        #region Wykonanie niektórych metod tak żeby ustawić ReadOnly
        /// <summary>
        /// These members use new, not override, so a call made through a Form reference goes
        /// straight to Form.Show and skips the mode update; only the parameterless Show applies the
        /// mode first.
        /// </summary>
        protected new void Show() {
            this.TrybPracyOknaZmiana();
            base.Show();
        }
        protected new void Show(IWin32Window owner) {
            base.Show(owner);
        }
        protected new DialogResult ShowDialog() {
            return base.ShowDialog();
        }
        protected new DialogResult ShowDialog(IWin32Window owner) {
            return base.ShowDialog(owner);
        }
        #endregion
        #region Zachowania okna

        #region Zdarzenia Bidning Source

        /// <summary>
        /// Zmiana danych wybranej osoby na podstawie indeksu w iteratorze
        /// </summary>
        protected virtual void WybraneOsoby_CurrentChanged(object sender, EventArgs e) {
            // Position is -1 when the list is empty, so there is no person to select.
            if (bindingsourceWybraneOsoby.Position < 0) return;
            // Mono's BindingSource.EndInit resets its list even when nothing changed, so the derived
            // window's InitializeComponent raises this before the window is set up (.NET does not).
            if (!Created) return;
            if (WybranaOsoba == null) return;
            // The selected-person object is moved first, because WczytanieDanychWybranejOsoby
            // reads its NrEwid.
            WybranaOsoba.WyborOsobyIndeks(bindingsourceWybraneOsoby.Position, false);
            this.WczytanieDanychWybranejOsoby();
        }
        #endregion

        /// <summary>
        /// Odświeżenie ekranu
        /// </summary>
        protected virtual void OdswiezDane() {
            this.WczytanieDanychWybranejOsoby();
        }

        /// <summary>
        /// Indywidualne dane wybranej osoby
        /// </summary>
        public virtual void WczytanieDanychWybranejOsoby() {
            // Returns in the designer, where there is no controller or data.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || this.DesignMode) {
                return;
            }
            if (this.wyborosobDataSet == null || WybranaOsoba == null) return;
            var daneOsoby = this.wyborosobDataSet.XKOPforWYBOROSOB;
            if (daneOsoby == null) return;
            // If no row matches the registration number, the method returns and the text boxes
            // keep the previous person's values.
            var dataRow = daneOsoby.FindByNREWID(WybranaOsoba.NrEwid);
            if (dataRow == null) return;
            // A DBNull value gives null through "as string", and setting a TextBox's Text to null
            // shows an empty box.
            var imie1 = dataRow[daneOsoby.Imie1Column] as string;
            var imie2 = dataRow[daneOsoby.Imie2Column] as string;
            var nazwisko = dataRow[daneOsoby.NazwiskoColumn] as string;
            var nrewidText = WybranaOsoba.NrEwid.ToString();
            nrewidTextBox.Text = nrewidText;
            imie1TextBox.Text = imie1;
            imie2TextBox.Text = imie2;
            nazwiskoTextBox.Text = nazwisko;
        }

        /// <summary>
        /// Only the form's direct children are visited (here the tool strip container and the menu
        /// strip), not nested controls such as the text boxes in the group box. Those text boxes
        /// are set read-only in InitializeComponent.
        /// </summary>
        public virtual void TrybReadOnlyZmiana() {
            System.Reflection.PropertyInfo prop = null;
            foreach (Control ctrl in this.Controls) {
                // The lookup covers public instance properties; when it returns null the control
                // is left untouched.
                prop = ctrl.GetType().GetProperty("ReadOnly", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty);
                if (!(prop == null)) {
                    prop.SetValue(ctrl, this.trybReadOnly, null);
                }
            }
        }

        /// <summary>
        /// The single place where the mode is applied, used by the TrybPracyOkna setter and by
        /// Show.
        /// </summary>
        protected void TrybPracyOknaZmiana() {
            TrybReadOnlyZmiana();
        }


        #endregion
        /// <summary>
        /// An empty menu bar is hidden at run time but stays visible in the designer so it can be
        /// edited.
        /// </summary>
        private void OknoWybranaOsobaXKOP_Shown(object sender, EventArgs e) {
            if (menuStrip != null) {
                menuStrip.Visible = menuStrip.Items.Count > 0 || (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || this.DesignMode);
            }
        }
        #region Zamykanie okna

        private void OknoWybranaOsobaXKOP_FormClosing(object sender, FormClosingEventArgs e) {
            // This reverses any merge of this form's main menu into another strip, so the items do
            // not stay behind after the window closes.
            // Mono throws for a menu that was never merged, where .NET returns false.
            try { ToolStripManager.RevertMerge(this.MainMenuStrip); } catch (ArgumentNullException) { }
            // Delegates compare by target and method, so this removes the handler added in
            // InicjowanieKontrolek. If that method returned before hooking it, the removal does
            // nothing.
            this.bindingsourceWybraneOsoby.CurrentChanged -= new System.EventHandler(WybraneOsoby_CurrentChanged);
        }

        #endregion

        /// <summary>
        /// The refresh button on the Word/Excel strip reloads the current person's fields.
        /// </summary>
        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender) {
            this.OdswiezDane();
        }
        #region Generowanie kontrolek
        /// <summary>
        /// Disposes the components container, which owns the extender and the designer's binding
        /// source.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Protected so that derived windows can be built by the designer; the controller-specific
        /// wiring happens afterwards in InicjowanieKontrolek.
        /// </summary>
        protected void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OknoWybranaOsobaXKOP));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.panelFormularz = new System.Windows.Forms.Panel();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panelNazwiskoImiona = new System.Windows.Forms.Panel();
            this.groupNazwiskoImiona = new System.Windows.Forms.GroupBox();
            this.imie2TextBox = new System.Windows.Forms.TextBox();
            this.imie1TextBox = new System.Windows.Forms.TextBox();
            this.nazwiskoTextBox = new System.Windows.Forms.TextBox();
            this.nrewidTextBox = new System.Windows.Forms.TextBox();
            this.labelNrEwid = new System.Windows.Forms.Label();
            this.labelImiona = new System.Windows.Forms.Label();
            this.labelNazwisko = new System.Windows.Forms.Label();
            this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            this.bindingNavigator = new Infra.Formy.InfraBindingNavigator();
            this.bindingsourceWybraneOsoby = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigatorCountItem1 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem1 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.labelKolejnoscOpis = new System.Windows.Forms.ToolStripLabel();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.groupNazwiskoImiona.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            this.bindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelFormularz);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelNazwiskoImiona);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(532, 370);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(532, 395);
            this.toolStripContainer.TabIndex = 0;
            this.toolStripContainer.Text = "toolStripContainer1";
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.bindingNavigator);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.infraFormExtender);
            this.panelFormularz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFormularz.Location = new System.Drawing.Point(0, 100);
            this.panelFormularz.Name = "panelFormularz";
            this.panelFormularz.Size = new System.Drawing.Size(532, 270);
            this.panelFormularz.TabIndex = 4;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(3, 245);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 0;
            this.infraFormExtender.TabStop = false;
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Controls.Add(this.groupNazwiskoImiona);
            this.panelNazwiskoImiona.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNazwiskoImiona.Location = new System.Drawing.Point(0, 0);
            this.panelNazwiskoImiona.Name = "panelNazwiskoImiona";
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(532, 100);
            this.panelNazwiskoImiona.TabIndex = 2;
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Controls.Add(this.imie2TextBox);
            this.groupNazwiskoImiona.Controls.Add(this.imie1TextBox);
            this.groupNazwiskoImiona.Controls.Add(this.nazwiskoTextBox);
            this.groupNazwiskoImiona.Controls.Add(this.nrewidTextBox);
            this.groupNazwiskoImiona.Controls.Add(this.labelNrEwid);
            this.groupNazwiskoImiona.Controls.Add(this.labelImiona);
            this.groupNazwiskoImiona.Controls.Add(this.labelNazwisko);
            this.groupNazwiskoImiona.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupNazwiskoImiona.Location = new System.Drawing.Point(0, 0);
            this.groupNazwiskoImiona.Name = "groupNazwiskoImiona";
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(532, 100);
            this.groupNazwiskoImiona.TabIndex = 1;
            this.groupNazwiskoImiona.TabStop = false;
            // 
            // imie2TextBox
            // 
            this.imie2TextBox.Location = new System.Drawing.Point(306, 71);
            this.imie2TextBox.Name = "imie2TextBox";
            this.imie2TextBox.ReadOnly = true;
            this.imie2TextBox.Size = new System.Drawing.Size(195, 20);
            this.imie2TextBox.TabIndex = 24;
            this.imie2TextBox.TabStop = false;
            this.imie2TextBox.Text = "imie2TextBox";
            // 
            // imie1TextBox
            // 
            this.imie1TextBox.Location = new System.Drawing.Point(105, 71);
            this.imie1TextBox.Name = "imie1TextBox";
            this.imie1TextBox.ReadOnly = true;
            this.imie1TextBox.Size = new System.Drawing.Size(195, 20);
            this.imie1TextBox.TabIndex = 23;
            this.imie1TextBox.TabStop = false;
            this.imie1TextBox.Text = "imie1TextBox";
            // 
            // nazwiskoTextBox
            // 
            this.nazwiskoTextBox.Location = new System.Drawing.Point(105, 45);
            this.nazwiskoTextBox.Name = "nazwiskoTextBox";
            this.nazwiskoTextBox.ReadOnly = true;
            this.nazwiskoTextBox.Size = new System.Drawing.Size(396, 20);
            this.nazwiskoTextBox.TabIndex = 22;
            this.nazwiskoTextBox.TabStop = false;
            this.nazwiskoTextBox.Text = "nazwiskoTextBox";
            // 
            // nrewidTextBox
            // 
            this.nrewidTextBox.Location = new System.Drawing.Point(105, 21);
            this.nrewidTextBox.Name = "nrewidTextBox";
            this.nrewidTextBox.ReadOnly = true;
            this.nrewidTextBox.Size = new System.Drawing.Size(100, 20);
            this.nrewidTextBox.TabIndex = 21;
            this.nrewidTextBox.TabStop = false;
            this.nrewidTextBox.Text = "nrewidTextBox";
            // 
            // labelNrEwid
            // 
            this.labelNrEwid.AutoSize = true;
            this.labelNrEwid.Location = new System.Drawing.Point(13, 24);
            this.labelNrEwid.Name = "labelNrEwid";
            this.labelNrEwid.Size = new System.Drawing.Size(79, 13);
            this.labelNrEwid.TabIndex = 16;
            this.labelNrEwid.Text = "Nr ewidencyjny";
            // 
            // labelImiona
            // 
            this.labelImiona.AutoSize = true;
            this.labelImiona.Location = new System.Drawing.Point(13, 74);
            this.labelImiona.Name = "labelImiona";
            this.labelImiona.Size = new System.Drawing.Size(38, 13);
            this.labelImiona.TabIndex = 15;
            this.labelImiona.Text = "Imiona";
            // 
            // labelNazwisko
            // 
            this.labelNazwisko.AutoSize = true;
            this.labelNazwisko.Location = new System.Drawing.Point(13, 49);
            this.labelNazwisko.Name = "labelNazwisko";
            this.labelNazwisko.Size = new System.Drawing.Size(53, 13);
            this.labelNazwisko.TabIndex = 14;
            this.labelNazwisko.Text = "Nazwisko";
            // 
            // infraWordExcelToolStrip1
            // 
            this.infraWordExcelToolStrip1._Grid = null;
            this.infraWordExcelToolStrip1.BtnExcelWidoczny = false;
            this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 0);
            this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.SeparatorExcelWidoczny = false;
            this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(35, 25);
            this.infraWordExcelToolStrip1.TabIndex = 0;
            this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.AddNewItem = null;
            this.bindingNavigator.BindingSource = this.bindingsourceWybraneOsoby;
            this.bindingNavigator.CountItem = this.bindingNavigatorCountItem1;
            this.bindingNavigator.DeleteItem = null;
            this.bindingNavigator.Dock = System.Windows.Forms.DockStyle.None;
            this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem1,
            this.bindingNavigatorMovePreviousItem1,
            this.bindingNavigatorSeparator3,
            this.bindingNavigatorPositionItem1,
            this.bindingNavigatorCountItem1,
            this.bindingNavigatorSeparator4,
            this.bindingNavigatorMoveNextItem1,
            this.bindingNavigatorMoveLastItem1,
            this.bindingNavigatorSeparator5,
            this.labelKolejnoscOpis});
            this.bindingNavigator.Location = new System.Drawing.Point(38, 0);
            this.bindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem1;
            this.bindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem1;
            this.bindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem1;
            this.bindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem1;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.PositionItem = this.bindingNavigatorPositionItem1;
            this.bindingNavigator.Size = new System.Drawing.Size(342, 25);
            this.bindingNavigator.TabIndex = 1;
            // 
            // bindingNavigatorCountItem1
            // 
            this.bindingNavigatorCountItem1.Name = "bindingNavigatorCountItem1";
            this.bindingNavigatorCountItem1.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem1.Text = "of {0}";
            this.bindingNavigatorCountItem1.ToolTipText = "Całkowita ilość rekordów";
            // 
            // bindingNavigatorMoveFirstItem1
            // 
            this.bindingNavigatorMoveFirstItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem1.Image")));
            this.bindingNavigatorMoveFirstItem1.Name = "bindingNavigatorMoveFirstItem1";
            this.bindingNavigatorMoveFirstItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem1.Text = "Move first";
            this.bindingNavigatorMoveFirstItem1.ToolTipText = "Pierwszy rekord";
            // 
            // bindingNavigatorMovePreviousItem1
            // 
            this.bindingNavigatorMovePreviousItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem1.Image")));
            this.bindingNavigatorMovePreviousItem1.Name = "bindingNavigatorMovePreviousItem1";
            this.bindingNavigatorMovePreviousItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem1.Text = "Move previous";
            this.bindingNavigatorMovePreviousItem1.ToolTipText = "Poprzedni rekord";
            // 
            // bindingNavigatorSeparator3
            // 
            this.bindingNavigatorSeparator3.Name = "bindingNavigatorSeparator3";
            this.bindingNavigatorSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem1
            // 
            this.bindingNavigatorPositionItem1.AccessibleName = "Position";
            this.bindingNavigatorPositionItem1.AutoSize = false;
            this.bindingNavigatorPositionItem1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bindingNavigatorPositionItem1.Name = "bindingNavigatorPositionItem1";
            this.bindingNavigatorPositionItem1.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem1.Text = "0";
            this.bindingNavigatorPositionItem1.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator4
            // 
            this.bindingNavigatorSeparator4.Name = "bindingNavigatorSeparator4";
            this.bindingNavigatorSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem1
            // 
            this.bindingNavigatorMoveNextItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem1.Image")));
            this.bindingNavigatorMoveNextItem1.Name = "bindingNavigatorMoveNextItem1";
            this.bindingNavigatorMoveNextItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem1.Text = "Move next";
            this.bindingNavigatorMoveNextItem1.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem1
            // 
            this.bindingNavigatorMoveLastItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem1.Image")));
            this.bindingNavigatorMoveLastItem1.Name = "bindingNavigatorMoveLastItem1";
            this.bindingNavigatorMoveLastItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem1.Text = "Move last";
            this.bindingNavigatorMoveLastItem1.ToolTipText = "Ostatni rekord";
            // 
            // bindingNavigatorSeparator5
            // 
            this.bindingNavigatorSeparator5.Name = "bindingNavigatorSeparator5";
            this.bindingNavigatorSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // labelKolejnoscOpis
            // 
            this.labelKolejnoscOpis.Name = "labelKolejnoscOpis";
            this.labelKolejnoscOpis.Size = new System.Drawing.Size(133, 22);
            this.labelKolejnoscOpis.Text = "Kolejność przetwarzania";
            // 
            // menuStrip
            // 
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(532, 24);
            this.menuStrip.TabIndex = 1;
            // 
            // OknoWybranaOsobaXKOP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 419);
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "OknoWybranaOsobaXKOP";
            this.Text = "OknoWybranaOsobaXKOP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OknoWybranaOsobaXKOP_FormClosing);
            this.Shown += new System.EventHandler(this.OknoWybranaOsobaXKOP_Shown);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelFormularz.ResumeLayout(false);
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion
    }
}
