/*
 * Shows a modal window for browsing and maintaining the dictionary of crediting keys, bound to the
 * controller's dataset. A main grid lists the keys, and a child grid shows each key's description
 * rows through a dataset relation. Every action first turns the current grid row into a KPSlKlZal
 * object held in returnKPSl. That object feeds the OK, add, change, delete, copy and description
 * actions, places the grid cursor and is what Szukaj returns. The nested provider class supplies
 * source and target tables to ManageListContentForm, and its save handler passes the key code back
 * to the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using System.Text;
using Infra.Standardy;
using Infra.Formy.FunkcjeFormyZAplikacja;

using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Ogolne;

namespace Infra.GarmeTor.XKPSlowniki
{
    /// <summary>
    /// Holds the explicit IBazowyWywolaniaInfraMenu members further down, which forward Visible and
    /// Activate to the Form itself.
    /// </summary>
    public class SlKlZal : Form, IObslugaWywolaniaInfraMenu, IBazowyWywolaniaInfraMenu
    {
        #region refy
        /// <summary>
        /// Controller that supplies the dataset, operator permissions, working mode, link checks
        /// and deletion; it is assigned once in the constructor.
        /// </summary>
        CtrlKPKlZal refCtrl;
        /// <summary>
        /// The key object last resolved from the grid, passed to Szukaj or returned by the add/edit
        /// dialog. Delete sets it to null; UstawKursorSiatki positions the grid from it and Szukaj
        /// returns it.
        /// </summary>
        KPSlKlZal returnKPSl = null;
        #endregion
        #region pola_klasowe
        /// <summary>
        /// Created on the first add or change click and reused after that, so both actions share
        /// one dialog instance.
        /// </summary>
        SlKlZalDopisz oknoDopisz;
        private string obiektedycji_Nazwa = "Słownik kluczy zaliczenia";
        /// <summary>
        /// One provider per window; each description edit calls ReloadData to rebuild its tables
        /// for the selected key.
        /// </summary>
        private SlKlZalListDataProvider SLKLZALdataprovider;
        #endregion
        public CtrlKPKlZal RefCtrl
        {
            get { return refCtrl; }
        }
        #region dostep_do_wartosci
        public Uprawnienia UprawnieniaOperatora
        {
            get { return refCtrl.UprawnieniaOperatora; }
        }

        #endregion
        #region konstrukcja

        /// <summary>
        /// Private, so instances come from InitSlKlZal. The order matters: controls must exist
        /// before refCtrl is used, and refCtrl must be set before InitDataBindings reads
        /// refCtrl.KPSklPlDataSet.
        /// </summary>
        private SlKlZal(CtrlKPKlZal ref_ctrlkpslstpr)
        {
            InitializeComponent();
            refCtrl = ref_ctrlkpslstpr;
            SLKLZALdataprovider = new SlKlZalListDataProvider();
            InitDataBindings();
            InitKontrolkiBindings();

            buttonModyfOpisuKlucza.Click += new EventHandler(buttonModyfOpisuKlucza_Click);
            refreshToolStripButton.Click += new EventHandler(refreshToolStripButton_Click);
            infraForm5Buttons.OkClick += new EventHandler(BtnOk_Click);
            infraForm5Buttons.DopiszClick += new EventHandler(btnDopisz_Click);
            infraForm5Buttons.ZmienClick += new EventHandler(btnZmien_Click);
            infraForm5Buttons.UsunClick += new EventHandler(btnUsun_Click);
            infraForm5Buttons.DrukujClick += new EventHandler(btnDrukuj_Click);
            this.buttonKopiuj.Click += new EventHandler(buttonKopiuj_Click);
            #region inicjowanie_guzików_i_kontrolek
            this.infraForm5Buttons.Enabled = true;
            this.buttonModyfOpisuKlucza.Enabled = false;
            // Runs before the CheckedChanged handler is attached on the next lines, so it unchecks
            // the box without changing the grid's FilterBar.
            this.filterCheckBox.Checked = false;

            #endregion

            this.filterCheckBox.CheckedChanged += new EventHandler(filterCheckBox_CheckedChanged);
            // Opening or closing a row's child grid switches between main-list buttons and
            // description buttons.
            this.grid.BeforeOpen += new C1.Win.C1TrueDBGrid.CancelEventHandler(this.grid_BeforeOpen);
            this.grid.BeforeClose += new C1.Win.C1TrueDBGrid.CancelEventHandler(this.grid_BeforeClose);
            this.bindingSource.CurrentChanged += new EventHandler(bindingSource_CurrentChanged);
            aktywnewokresieRadio.CheckedChanged += new EventHandler(WarunkiFiltrowania_Changed);

        	this.infraFormExtender.ExtendForm();
        }
        /// <summary>
        /// Opens the copy dialog for the resolved key. Afterwards the description binding source is
        /// moved back one row and then forward one, which changes its position after the dialog
        /// closes.
        /// </summary>
        private void buttonKopiuj_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoKPSlKlZal())
            {
                return;
            }

            SlKlZalKopiujOpis sltkzopis = new SlKlZalKopiujOpis(refCtrl);
            sltkzopis.OtworzOkno(returnKPSl, this);
            bindingSourceKPOpisKlZal.MovePrevious();
            bindingSourceKPOpisKlZal.MoveNext();
        }
        private void filterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.filterCheckBox.Checked)
                this.grid.FilterBar = true;
            else
                this.grid.FilterBar = false;
        }
        /// <summary>
        /// When the child rows collapse, the main buttons come back and both description buttons
        /// are disabled.
        /// </summary>
        private void grid_BeforeClose(object sender, C1.Win.C1TrueDBGrid.CancelEventArgs e)
        {
            buttonModyfOpisuKlucza.Enabled = false;
            this.infraForm5Buttons.Enabled = true;
            this.buttonKopiuj.Enabled = false;
        }
        /// <summary>
        /// Copying is offered only for a key with no description rows: with 0 child rows Count &lt;
        /// 1 enables it, with 3 it stays disabled.
        /// </summary>
        private void grid_BeforeOpen(object sender, C1.Win.C1TrueDBGrid.CancelEventArgs e)
        {
            this.infraForm5Buttons.Enabled = false;
            this.buttonKopiuj.Enabled = this.bindingSourceKPOpisKlZal.Count < 1;
            this.buttonModyfOpisuKlucza.Enabled = true;
        }

        /// <summary>
        /// Akcja 0 and 1 each show a message box; any other value does nothing, and args is
        /// returned unchanged.
        /// </summary>
        private DropDownClickEventArgs buttonDolaczOdlacz_CommandClick(object sender, DropDownClickEventArgs args)
        {
            switch (args.Akcja)
            {
                case 0:
                    MessageBox.Show("dołączanie składnika do klucza");
                    break;

                case 1:
                    MessageBox.Show("usuwanie składnika z klucza");
                    break;
            }
            return args;
        }
        /// <summary>
        /// Sets the provider's panel text from the key's code and short name, rebuilds its tables
        /// and opens the list editor. After the editor closes, the child grid is expanded.
        /// </summary>
        private void buttonModyfOpisuKlucza_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoKPSlKlZal())
            {
                return;
            }
            SLKLZALdataprovider.TrescPanelOpis = "Wybierz w prawym panelu zestaw składników opisujących klucz zaliczenia: " + this.returnKPSl.kodKlucza + " (" + this.returnKPSl.nazwaSkr + ")";
            SLKLZALdataprovider.PanelOpis_Visible = true;

            SLKLZALdataprovider.ReloadData(refCtrl, returnKPSl);
            ManageListContentForm mlfm = new ManageListContentForm();
            mlfm.OtworzDoEdycji(SLKLZALdataprovider, this);

            grid.ExpandChild();
        }                                       
        private void refreshToolStripButton_Click(object sender, EventArgs e)
        {
            // Reloads the controller's dataset, passing true; the grids follow it through the
            // binding sources.
            this.RefCtrl.WczytanieDanychKPSKLPLDataSet(true);
        }
        private void InitDataBindings()
        {
            // Rebinds the master list from the designer's local dataset to the controller's
            // dataset, so this form and the controller share the same rows.
            this.bindingSource.DataSource = this.refCtrl.KPSklPlDataSet;
            bindingSource.Sort = "KodKlucza";

            bindingSourceKPOpisKlZal.DataSource = bindingSource;
            // Using the relation name as DataMember makes the child source show only the
            // description rows of the master's current key.
            bindingSourceKPOpisKlZal.DataMember = refCtrl.KPSklPlDataSet.Relation_KPSlKlZal_KPOpisKlZal.RelationName;
        }
        private void InitKontrolkiBindings()
        {
            this.buttonKopiuj.Enabled = false;
        }


        /// <summary>
        /// Resolves the current master row into returnKPSl and returns whether that worked. If
        /// there is no current row, or it is not a DataRowView, the exception is swallowed: a
        /// warning is shown, false is returned and returnKPSl keeps its previous value.
        /// </summary>
        private bool PrzeksztalcenieDoKPSlKlZal()
        {
            DataRow drow = null;
            KPSKLPLDataSet.KPOpisKlZalDataTable kPOpisKlZalDataTable = refCtrl.KPSklPlDataSet.KPOpisKlZal;

            try
            {
                drow = ((DataRowView)bindingSource.Current).Row;
            }
            catch
            { }
            if (drow == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015(""), "Uwaga!");
                return false;
            }
            try
            {
                // The key row is indexed by the column name taken from the description table's
                // KodKlucza column. If the lookup throws, returnKPSl is cleared and false is
                // returned without a message.
                returnKPSl = KPSlKlZal.DajObiekt(drow[kPOpisKlZalDataTable.KodKluczaColumn.ColumnName].ToString());
            }
            catch
            {
                returnKPSl = null;
                return false;
            }
            return true;
        }
        /// <summary>
        /// The only way to build the form: it runs the private constructor and then sets the
        /// caption.
        /// </summary>
        public static SlKlZal InitSlKlZal(CtrlKPKlZal ref_ctrl)
        {
            SlKlZal wynik = new SlKlZal(ref_ctrl);

            wynik.Text = "Słownik kluczy zaliczenia składników";

            return wynik;
        }

        private void WarunkiFiltrowania()
        {

        }

        public void WywolanieInfraMenu(IWin32Window oknoRodzica)
        {
            // OK is hidden in PelnaObsluga mode, and add, change and delete are hidden in Pomoc
            // mode; other modes show all four.
            infraForm5Buttons.BtnOk.Visible = !(refCtrl.TrybPracySlownika == TrybPracySlownikaEnum.PelnaObsluga);
            infraForm5Buttons.btnDopisz.Visible = !(refCtrl.TrybPracySlownika == TrybPracySlownikaEnum.Pomoc);
            infraForm5Buttons.btnZmien.Visible = !(refCtrl.TrybPracySlownika == TrybPracySlownikaEnum.Pomoc);
            infraForm5Buttons.btnUsun.Visible = !(refCtrl.TrybPracySlownika == TrybPracySlownikaEnum.Pomoc);

            OtworzOkno(oknoRodzica);
        }

        /// <summary>
        /// Shows OK as the accept button and preselects poczatkowyObiekt if given. It then blocks
        /// in ShowDialog and returns whatever returnKPSl holds at close, which may be the initial
        /// object, an edited one or null after a delete.
        /// </summary>
        internal KPSlKlZal Szukaj(KPSlKlZal poczatkowyObiekt,IWin32Window oknoRodzica)
        {
            infraForm5Buttons._PokazOK();
            AcceptButton = infraForm5Buttons.BtnOk;
            ShowInTaskbar = false;

            if (poczatkowyObiekt != null)
            {
                returnKPSl = poczatkowyObiekt;
                // OtworzOkno repeats this positioning after rebinding the grid.
                UstawKursorSiatki();
            }

            OtworzOkno(oknoRodzica);
            AcceptButton = null;     //Przywraca zdarzenia do klwiszy enter i escape
            return returnKPSl;
        }
        #endregion
        #region prywatne
        private void OtworzOkno(IWin32Window oknoRodzica)
        {
            this.SuspendLayout();
            grid.Rebind(true); //tak jest dobrze bo czyści zakresy
            this.ResumeLayout(true);

            // Done after the rebind, so the cursor is placed on the rebound rows.
            UstawKursorSiatki();

            // Blocks until the window is closed.
            this.ShowDialog(oknoRodzica);
        }
        /// <summary>
        /// Does nothing when no key is resolved. Otherwise it asks the grid to move to the row
        /// whose KodKlucza column equals the key's code.
        /// </summary>
        private void UstawKursorSiatki()
        {
            if (returnKPSl == null)
                return;
            KPSKLPLDataSet.KPSlKlZalDataTable sourceTable = RefCtrl.KPSklPlDataSet.KPSlKlZal;
            grid._UstawNaWierszu(new string[] { sourceTable.KodKluczaColumn.ColumnName, returnKPSl.kodKlucza });
        }
        #endregion
        #region zdarzenia
        /// <summary>
        /// Updates the status bar with the current key's update date and operator. Any failure in
        /// reading the row or converting it blanks both labels instead.
        /// </summary>
        private void bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            bool spBool = true;
            KPSlKlZal spKPSlKlZal = null;
            DataRow spDataRow = null;
            try
            {
                spDataRow = ((DataRowView)bindingSource.Current).Row;
                if (spDataRow == null)
                    spBool = false;
            }
            catch
            {
                spBool = false;
            }
            if (spBool)
            {
                try
                {
                    spKPSlKlZal = KPSlKlZal.DataRow2KPSlKlZal(spDataRow);
                }
                catch
                {
                    spBool = false;
                }
            }
            if (spBool)
            {
                // ToShortDateString formats the date with the current culture's short date
                // pattern.
                statusDataAktualizacji.Text = spKPSlKlZal.dataCzas.ToShortDateString();
                // Turns the stored operator value into a readable description through the
                // operator's permissions object.
                statusOperator.Text = refCtrl.UprawnieniaOperatora.DajOpisUzytkownika(spKPSlKlZal.oper);
            }
            else
            {
                statusDataAktualizacji.Text = statusOperator.Text = "";
            }
        }


        private void WarunkiFiltrowania_Changed(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Closes only when the current row resolves; otherwise the window stays open, so Szukaj
        /// cannot return before a valid selection.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (this.PrzeksztalcenieDoKPSlKlZal())
                this.Close();
        }

        private void btnDopisz_Click(object sender, EventArgs e)
        {
            // The new object starts with an empty key code, which the add dialog fills in.
            KPSlKlZal spSlKlZal = new KPSlKlZal();
            spSlKlZal.kodKlucza = "";
            if (oknoDopisz == null)
                oknoDopisz = new SlKlZalDopisz(this);
            // The dialog's result replaces returnKPSl. The grid then moves to it, or stays where
            // it is if the result is null.
            returnKPSl = oknoDopisz.OtworzDoEdycji(spSlKlZal, TrybPracyDopiszModyfikujEnum.Dopisz, this);
            UstawKursorSiatki();
        }
        private void btnZmien_Click(object sender, EventArgs e)
        {
            if (PrzeksztalcenieDoKPSlKlZal())
            {
                if (oknoDopisz == null)
                    oknoDopisz = new SlKlZalDopisz(this);
                // Edits the resolved key and takes the dialog's result as the new selection.
                returnKPSl = oknoDopisz.OtworzDoEdycji(returnKPSl, TrybPracyDopiszModyfikujEnum.Modyfikuj, this);
                UstawKursorSiatki();
            }

        }
        /// <summary>
        /// Deletion needs three steps in order: the row must resolve, the key must not be linked
        /// elsewhere, and the user must confirm. Success clears returnKPSl; failure shows a warning
        /// that names the dictionary.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoKPSlKlZal()) return;

            #region sprawdzenie_powiazan
            // A linked key is refused before any confirmation question is asked.
            if (refCtrl.PowiazaniaObiektuKodKlucza(returnKPSl))
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP026("SYMBOL KLUCZA ZALICZENIA"));
                return;
            }
            #endregion
            if (OknaDialogowe.QuestionSzablon("Czy usunąć klucz zaliczenia składników: " + returnKPSl.nazwaSkr + " ?") != DialogResult.Yes)
                return;

            if (!refCtrl.UsuniecieZapisu(returnKPSl, this))
            {
                OknaDialogowe.WarningSzablon(KomunikatyGARMETOR.XKP.XKP019(obiektedycji_Nazwa));
            }
            else
            {
                returnKPSl = null;
            }
        }
        private void btnDrukuj_Click(object sender, EventArgs e)
        {

        }
        #endregion

        private void SlKlZal_Shown(object sender, EventArgs e)
        {
            // Places the cursor again once the window is visible.
            UstawKursorSiatki();
        }


        #region OknoDialogowe
        //Metody i pola pomagające dostosować klase do wywoływania metodą WywolanieInfraMenu
        bool IBazowyWywolaniaInfraMenu.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        void IBazowyWywolaniaInfraMenu.Activate()
        {
            this.Activate();
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.BindingSource bindingSource;
        public System.Windows.Forms.ToolStripContainer toolStripContainer;
        public System.Windows.Forms.Panel panelButtons;
        public Infra.Formy.InfraFormExtender infraFormExtender;
        public Infra.Formy.FilterCheckBox filterCheckBox;
        public System.Windows.Forms.StatusStrip statusStrip;
        public Infra.Formy.InfraBindingNavigator infraBindingNavigator;
        public System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        public System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        public System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        public System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        public System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        public System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        public System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        public System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        public System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        public System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        public System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        public Infra.Formy.InfraForm5Buttons infraForm5Buttons;
        public System.Windows.Forms.ToolStripStatusLabel statusDataAktualizacjiOpis;
        public System.Windows.Forms.ToolStripStatusLabel statusOperatorOpis;
        public System.Windows.Forms.ToolStripStatusLabel statusDataAktualizacji;
        public System.Windows.Forms.ToolStripStatusLabel statusOperator;
        public System.Windows.Forms.GroupBox aktywnepozycjeGroup;
        public System.Windows.Forms.RadioButton wszystkiepozycjeRadio;
        public System.Windows.Forms.RadioButton aktywnewokresieRadio;
        private System.Windows.Forms.ToolStripButton refreshToolStripButton;
        /// <summary>
        /// Design-time data source for bindingSource; InitDataBindings replaces it with the
        /// controller's dataset.
        /// </summary>
        private KPSKLPLDataSet kpsklplDataSet;
        private Infra.Formy.InfraTrueDbGrid grid;
        /// <summary>
        /// Child grid attached to grid through ChildGrid and bound to the description binding
        /// source.
        /// </summary>
        private Infra.Formy.InfraTrueDbGrid chilgrid;
        private System.Windows.Forms.Button buttonModyfOpisuKlucza;
        private System.Windows.Forms.Button buttonKopiuj;
        private System.Windows.Forms.BindingSource bindingSourceKPOpisKlZal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The main grid is read-only (AllowUpdate false), the navigator's add and
        /// delete items are hidden, the filter panel is hidden, and OK starts hidden until a caller
        /// shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlKlZal));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusDataAktualizacjiOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusDataAktualizacji = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOperatorOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOperator = new System.Windows.Forms.ToolStripStatusLabel();
            this.chilgrid = new Infra.Formy.InfraTrueDbGrid();
            this.bindingSourceKPOpisKlZal = new System.Windows.Forms.BindingSource(this.components);
            this.grid = new Infra.Formy.InfraTrueDbGrid();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kpsklplDataSet = new KPSKLPLDataSet();
            this.aktywnepozycjeGroup = new System.Windows.Forms.GroupBox();
            this.wszystkiepozycjeRadio = new System.Windows.Forms.RadioButton();
            this.aktywnewokresieRadio = new System.Windows.Forms.RadioButton();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonKopiuj = new System.Windows.Forms.Button();
            this.buttonModyfOpisuKlucza = new System.Windows.Forms.Button();
            this.infraForm5Buttons = new Infra.Formy.InfraForm5Buttons();
            this.filterCheckBox = new Infra.Formy.FilterCheckBox();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.infraBindingNavigator = new Infra.Formy.InfraBindingNavigator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.refreshToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chilgrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKPOpisKlZal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpsklplDataSet)).BeginInit();
            this.aktywnepozycjeGroup.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator)).BeginInit();
            this.infraBindingNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip);
            this.toolStripContainer.ContentPanel.Controls.Add(this.chilgrid);
            this.toolStripContainer.ContentPanel.Controls.Add(this.grid);
            this.toolStripContainer.ContentPanel.Controls.Add(this.aktywnepozycjeGroup);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelButtons);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(689, 420);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(689, 467);
            this.toolStripContainer.TabIndex = 1;
            this.toolStripContainer.Text = "toolStripContainer1";
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.infraBindingNavigator);
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusDataAktualizacjiOpis,
            this.statusDataAktualizacji,
            this.statusOperatorOpis,
            this.statusOperator});
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip.Size = new System.Drawing.Size(689, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // statusDataAktualizacjiOpis
            // 
            this.statusDataAktualizacjiOpis.Name = "statusDataAktualizacjiOpis";
            this.statusDataAktualizacjiOpis.Size = new System.Drawing.Size(143, 17);
            this.statusDataAktualizacjiOpis.Text = "Data ostatniej aktualizacji:";
            // 
            // statusDataAktualizacji
            // 
            this.statusDataAktualizacji.Name = "statusDataAktualizacji";
            this.statusDataAktualizacji.Size = new System.Drawing.Size(122, 17);
            this.statusDataAktualizacji.Text = "statusDataAktualizacji";
            // 
            // statusOperatorOpis
            // 
            this.statusOperatorOpis.Name = "statusOperatorOpis";
            this.statusOperatorOpis.Size = new System.Drawing.Size(72, 17);
            this.statusOperatorOpis.Text = "Wprowadził:";
            // 
            // statusOperator
            // 
            this.statusOperator.Name = "statusOperator";
            this.statusOperator.Size = new System.Drawing.Size(85, 17);
            this.statusOperator.Text = "statusOperator";
            // 
            // chilgrid
            // 
            this.chilgrid._PoziomRozwijaniaAutomatycznego = 0;
            this.chilgrid._RozwijajWiersze = false;
            this.chilgrid._SzukanieInkrementacyjne = true;
            this.chilgrid.DataSource = this.bindingSourceKPOpisKlZal;
            this.chilgrid.GroupByCaption = "Przeciągnij tu kolumnę by grupować po tej kolumnie";
            this.chilgrid.Images.Add(((System.Drawing.Image)(resources.GetObject("chilgrid.Images"))));
            this.chilgrid.Location = new System.Drawing.Point(21, 104);
            this.chilgrid.MaintainRowCurrency = true;
            this.chilgrid.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.chilgrid.Name = "chilgrid";
            this.chilgrid.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.chilgrid.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.chilgrid.PreviewInfo.ZoomFactor = 75D;
            this.chilgrid.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("chilgrid.PrintInfo.PageSettings")));
            this.chilgrid.Size = new System.Drawing.Size(642, 246);
            this.chilgrid.TabIndex = 6;
            this.chilgrid.TabStop = false;
            this.chilgrid.Text = "infraTrueDbGrid1";
            this.chilgrid.PropBag = resources.GetString("chilgrid.PropBag");
            // 
            // bindingSourceKPOpisKlZal
            // 
            // 
            // grid
            // 
            this.grid._PoziomRozwijaniaAutomatycznego = 0;
            this.grid._RozwijajWiersze = false;
            this.grid._SzukanieInkrementacyjne = true;
            this.grid.AllowUpdate = false;
            this.grid.AllowUpdateOnBlur = false;
            this.grid.ChildGrid = this.chilgrid;
            this.grid.DataSource = this.bindingSource;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EditDropDown = false;
            this.grid.ExtendRightColumn = true;
            this.grid.GroupByCaption = "Przeciągnij tu kolumnę by grupować po tej kolumnie";
            this.grid.Images.Add(((System.Drawing.Image)(resources.GetObject("grid.Images"))));
            this.grid.Location = new System.Drawing.Point(0, 35);
            this.grid.MaintainRowCurrency = true;
            this.grid.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.grid.Name = "grid";
            this.grid.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grid.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grid.PreviewInfo.ZoomFactor = 75D;
            this.grid.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grid.PrintInfo.PageSettings")));
            this.grid.Size = new System.Drawing.Size(689, 344);
            this.grid.TabIndex = 5;
            this.grid.Text = "infraTrueDbGrid1";
            this.grid.PropBag = resources.GetString("grid.PropBag");
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "KPSlKlZal";
            this.bindingSource.DataSource = this.kpsklplDataSet;
            // 
            // kpsklplDataSet
            // 
            this.kpsklplDataSet.DataSetName = "KPSKLPLDataSet";
            this.kpsklplDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // aktywnepozycjeGroup
            // 
            this.aktywnepozycjeGroup.Controls.Add(this.wszystkiepozycjeRadio);
            this.aktywnepozycjeGroup.Controls.Add(this.aktywnewokresieRadio);
            this.aktywnepozycjeGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.aktywnepozycjeGroup.Location = new System.Drawing.Point(0, 0);
            this.aktywnepozycjeGroup.Name = "aktywnepozycjeGroup";
            this.aktywnepozycjeGroup.Size = new System.Drawing.Size(689, 35);
            this.aktywnepozycjeGroup.TabIndex = 4;
            this.aktywnepozycjeGroup.TabStop = false;
            this.aktywnepozycjeGroup.Visible = false;
            // 
            // wszystkiepozycjeRadio
            // 
            this.wszystkiepozycjeRadio.AutoSize = true;
            this.wszystkiepozycjeRadio.Location = new System.Drawing.Point(299, 11);
            this.wszystkiepozycjeRadio.Name = "wszystkiepozycjeRadio";
            this.wszystkiepozycjeRadio.Size = new System.Drawing.Size(109, 17);
            this.wszystkiepozycjeRadio.TabIndex = 1;
            this.wszystkiepozycjeRadio.TabStop = true;
            this.wszystkiepozycjeRadio.Text = "wszystkie pozycje";
            this.wszystkiepozycjeRadio.UseVisualStyleBackColor = true;
            // 
            // aktywnewokresieRadio
            // 
            this.aktywnewokresieRadio.AutoSize = true;
            this.aktywnewokresieRadio.Location = new System.Drawing.Point(6, 11);
            this.aktywnewokresieRadio.Name = "aktywnewokresieRadio";
            this.aktywnewokresieRadio.Size = new System.Drawing.Size(283, 17);
            this.aktywnewokresieRadio.TabIndex = 0;
            this.aktywnewokresieRadio.TabStop = true;
            this.aktywnewokresieRadio.Text = "pozycje aktywne w wybranym okresie obrachunkowym";
            this.aktywnewokresieRadio.UseVisualStyleBackColor = true;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonKopiuj);
            this.panelButtons.Controls.Add(this.buttonModyfOpisuKlucza);
            this.panelButtons.Controls.Add(this.infraForm5Buttons);
            this.panelButtons.Controls.Add(this.filterCheckBox);
            this.panelButtons.Controls.Add(this.infraFormExtender);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 379);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(689, 41);
            this.panelButtons.TabIndex = 0;
            // 
            // buttonKopiuj
            // 
            this.buttonKopiuj.Location = new System.Drawing.Point(447, 7);
            this.buttonKopiuj.Name = "buttonKopiuj";
            this.buttonKopiuj.Size = new System.Drawing.Size(71, 23);
            this.buttonKopiuj.TabIndex = 4;
            this.buttonKopiuj.Text = "Kopiuj opis";
            this.buttonKopiuj.UseVisualStyleBackColor = true;
            // 
            // buttonModyfOpisuKlucza
            // 
            this.buttonModyfOpisuKlucza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonModyfOpisuKlucza.Location = new System.Drawing.Point(525, 7);
            this.buttonModyfOpisuKlucza.Name = "buttonModyfOpisuKlucza";
            this.buttonModyfOpisuKlucza.Size = new System.Drawing.Size(153, 23);
            this.buttonModyfOpisuKlucza.TabIndex = 3;
            this.buttonModyfOpisuKlucza.Text = "Modyfikacja opisu klucza";
            this.buttonModyfOpisuKlucza.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons
            // 
            this.infraForm5Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.infraForm5Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons.BtnDopisz.Location = new System.Drawing.Point(82, 0);
            this.infraForm5Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm5Buttons.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons.BtnDrukuj.Location = new System.Drawing.Point(324, 0);
            this.infraForm5Buttons.BtnDrukuj.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.infraForm5Buttons.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons.BtnDrukuj.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm5Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons.BtnOk.Location = new System.Drawing.Point(0, 0);
            this.infraForm5Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons.BtnOk.Name = "btnOk";
            this.infraForm5Buttons.BtnOk.TabIndex = 1;
            this.infraForm5Buttons.BtnOk.Text = "&OK";
            this.infraForm5Buttons.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons.BtnOk.Visible = false;
            this.infraForm5Buttons.BtnOkVisible = false;
            // 
            // 
            // 
            this.infraForm5Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm5Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm5Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm5Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons.Location = new System.Drawing.Point(39, 7);
            this.infraForm5Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons.Name = "infraForm5Buttons";
            this.infraForm5Buttons.Size = new System.Drawing.Size(399, 23);
            this.infraForm5Buttons.TabIndex = 1;
            // 
            // filterCheckBox
            // 
            this.filterCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filterCheckBox.AutoSize = true;
            this.filterCheckBox.Checked = true;
            this.filterCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterCheckBox.Grid = null;
            this.filterCheckBox.Location = new System.Drawing.Point(3, 13);
            this.filterCheckBox.Name = "filterCheckBox";
            this.filterCheckBox.Size = new System.Drawing.Size(39, 17);
            this.filterCheckBox.TabIndex = 0;
            this.filterCheckBox.TabStop = false;
            this.filterCheckBox.Text = "filtr";
            this.filterCheckBox.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(12, 3);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 2;
            this.infraFormExtender.TabStop = false;
            // 
            // infraBindingNavigator
            // 
            this.infraBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.infraBindingNavigator.BindingSource = this.bindingSource;
            this.infraBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.infraBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.infraBindingNavigator.Dock = System.Windows.Forms.DockStyle.None;
            this.infraBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripButton,
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.infraBindingNavigator.Location = new System.Drawing.Point(3, 0);
            this.infraBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.infraBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.infraBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.infraBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.infraBindingNavigator.Name = "infraBindingNavigator";
            this.infraBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.infraBindingNavigator.Size = new System.Drawing.Size(226, 25);
            this.infraBindingNavigator.TabIndex = 0;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            this.bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
            this.bindingNavigatorAddNewItem.Visible = false;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            this.bindingNavigatorDeleteItem.ToolTipText = "Usuń";
            this.bindingNavigatorDeleteItem.Visible = false;
            // 
            // refreshToolStripButton
            // 
            this.refreshToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshToolStripButton.Image = global::Infra.GarmeTor.Properties.Resources.refresh;
            this.refreshToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshToolStripButton.Name = "refreshToolStripButton";
            this.refreshToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.refreshToolStripButton.Text = "odśwież";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // SlKlZal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 467);
            this.Controls.Add(this.toolStripContainer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlKlZal";
            this.Text = "SlKlZal";
            this.Shown += new System.EventHandler(this.SlKlZal_Shown);
            this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chilgrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKPOpisKlZal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpsklplDataSet)).EndInit();
            this.aktywnepozycjeGroup.ResumeLayout(false);
            this.aktywnepozycjeGroup.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator)).EndInit();
            this.infraBindingNavigator.ResumeLayout(false);
            this.infraBindingNavigator.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion


        /// <summary>
        /// Adapter for ManageListContentForm. The source table lists payroll components by code and
        /// short name, the target table lists the components describing one key, and
        /// ZapisListContentTargetTable saves the result through the controller.
        /// </summary>
        public class SlKlZalListDataProvider : IManageListDataProvider
        {
            #region IManageListDataProvider Members

            String mlcfNaglowekProstySlownik_Text = "";
            bool mlcfNaglowekProstySlownik_ReadOnly = true;
            IKlasaDziedzinowa mlcfNaglowekProstySlownik_Wartosc;
            TypDanychProstySlownikEnum mlfcNaglowekProstySlownik_TypDanych;


            string mlcfTrescPanelOpis = "";
            bool mlcfPanelNaglProstySlownik_Visible;
            bool mlcfPanelOpis_Visible;

            DataTable mlcfListContentSourceTable;
            /// <summary>
            /// Default column names; ReloadData overwrites them with the dataset's real names.
            /// </summary>
            string mlcfSourceTableSymbolColumnName = "KodSkl";
            string mlcfSourceTableOpisColumnName = "NazwaSkr";

            DataTable mlcfListContentTargetTable;

            string mlcfTargetTableSymbolColumnName = "KodSkl";
            string mlcfTargetTableOpisColumnName = "";

            /// <summary>
            /// Set only by ReloadData; the save handler dereferences both, so ReloadData must run
            /// before any save.
            /// </summary>
            KPSlKlZal refKPSlKlZal;
            CtrlKPKlZal refCtrlKPKlZal;

            public String NaglowekOkna
            {
                get { return "Opis klucza zaliczenia"; }
            }

            public IKlasaDziedzinowa NaglowekProstySlownik_Wartosc
            {
                get
                {
                    return mlcfNaglowekProstySlownik_Wartosc;
                }
                set
                {
                    mlcfNaglowekProstySlownik_Wartosc = value;
                }
            }

            public TypDanychProstySlownikEnum NaglowekProstySlownik_TypDanych
            {
                get
                {
                    return mlfcNaglowekProstySlownik_TypDanych;
                }
                set
                {
                    mlfcNaglowekProstySlownik_TypDanych = value;
                }
            }

            public string NaglowekProstySlownik_Text
            {
                get
                {
                    return mlcfNaglowekProstySlownik_Text;
                }
                set
                {
                    mlcfNaglowekProstySlownik_Text = value;
                }
            }

            public bool NaglowekProstySlownik_ReadOnly
            {
                get
                {
                    return mlcfNaglowekProstySlownik_ReadOnly;
                }
                set
                {
                    mlcfNaglowekProstySlownik_ReadOnly = value;
                }
            }

            public bool PanelNaglProstySlownik_Visible
            {
                get
                {
                    return mlcfPanelNaglProstySlownik_Visible;
                }
                set
                {
                    mlcfPanelNaglProstySlownik_Visible = value;
                }
            }
            public string TrescPanelOpis
            {
                get
                {
                    return mlcfTrescPanelOpis;
                }
                set
                {
                    mlcfTrescPanelOpis = value;
                }
            }
            public bool PanelOpis_Visible
            {
                get
                {
                    return mlcfPanelOpis_Visible;
                }
                set
                {
                    mlcfPanelOpis_Visible = value;
                }
            }
            public string OpisGroupBoxSource
            {
                get { return "symbole składników płacowych"; }
            }
            public string OpisGroupBoxTarget
            {
                get { return "składniki opisujące wybrany klucz zaliczenia"; }
            }

            public DataTable ListContentSourceTable
            {
                get { return mlcfListContentSourceTable; }
            }
            public string SourceTableSymbolColumnName
            {
                get { return mlcfSourceTableSymbolColumnName; }
            }
            public string SourceTableOpisColumnName
            {
                get { return mlcfSourceTableOpisColumnName; }
            }

            public DataTable ListContentTargetTable
            {
                get { return mlcfListContentTargetTable; }
            }
            public string TargetTableSymbolColumnName
            {
                get { return mlcfTargetTableSymbolColumnName; }
            }
            public string TargetTableOpisColumnName
            {
                get { return mlcfTargetTableOpisColumnName; }
            }

            /// <summary>
            /// Starts with empty tables, so the table getters never return null before ReloadData
            /// runs.
            /// </summary>
            public SlKlZalListDataProvider()
            {
                mlcfListContentSourceTable = new DataTable();
                mlcfListContentTargetTable = new DataTable();
            }

            /// <summary>
            /// Each read returns a new delegate bound to this instance's ZapisKPOpisKlZal.
            /// </summary>
            public ZapisListContentTableHandler ZapisListContentTargetTable
            {
                get
                {
                    return new ZapisListContentTableHandler(ZapisKPOpisKlZal);
                }
            }


            /// <summary>
            /// Passes the key code and the provider itself, so the controller can read the target
            /// table from it; any message comes back through komunikat.
            /// </summary>
            private bool ZapisKPOpisKlZal(IListContentDataSet dataset, ref string komunikat)
            {
                return this.refCtrlKPKlZal.AktualizacjaKPOpisKlZal_Skladniki(this.refKPSlKlZal.kodKlucza, this, ref komunikat);
            }


            public void ReloadData(CtrlKPKlZal ctrl, KPSlKlZal kpslklzal)
            {
                this.refKPSlKlZal = kpslklzal;
                this.refCtrlKPKlZal = ctrl;

                this.mlcfSourceTableSymbolColumnName = ctrl.KPSklPlDataSet.XSlSkPl.KodSklColumn.ColumnName;
                this.mlcfSourceTableOpisColumnName = ctrl.KPSklPlDataSet.XSlSkPl.NazwaSkrColumn.ColumnName;


                // ToTable copies the rows currently visible in the default view, duplicates
                // included (distinct is false), into a new table named SOURCE that has only the
                // code and short-name columns.
                mlcfListContentSourceTable = ctrl.KPSklPlDataSet.XSlSkPl.DefaultView.ToTable("SOURCE", false,
                    new string[] { mlcfSourceTableSymbolColumnName, mlcfSourceTableOpisColumnName });


                #region wyeliminowanie (zabronienie) tworzenia kluczy, kolejnych 1 do 5 na zasadzie kson 001,002,003,004,005
                // Limits the range to codes from 0000001 through 0000005 by culture-aware
                // comparison; for example 0000003 passes both tests and 0000006 fails the second.
                // A null code compares below any string, so it fails the first test.
                if (String.Compare("0000001", kpslklzal.kodKlucza) <= 0 && String.Compare("0000005", kpslklzal.kodKlucza) >= 0)
                {
                    // wyciąganie składników obecnych w pierwszy piątkach kluczy
                    String[] kps = KPOpisKlZal.DajSkladnikiWKluczach1do5OproczKlucza(kpslklzal.kodKlucza);
                    // Codes are trimmed on both sides and the array is sorted because BinarySearch
                    // needs sorted input. For example, a source row with code "A1  " matches a
                    // listed "A1".
                    kps = kps.Select(s => s.Trim()).ToArray();
                    Array.Sort(kps);

                    // Iterates over a snapshot array because rows of the new SOURCE table are in
                    // the Added state, and Delete removes those from the table at once.
                    foreach (var dataRow in mlcfListContentSourceTable.Rows.Cast<DataRow>().ToArray())
                    {
                        if (Array.BinarySearch(kps, ((String)dataRow[this.mlcfSourceTableSymbolColumnName]).Trim()) >= 0)
                        {
                            // Removes a component already used by another of the keys 1 to 5, so
                            // it cannot be offered for this key too.
                            dataRow.Delete();
                        }
                    }
                }
                #endregion

                this.mlcfTargetTableSymbolColumnName = ctrl.KPSklPlDataSet.KPOpisKlZal.KodSklColumn.ColumnName;
                this.mlcfTargetTableOpisColumnName = ctrl.KPSklPlDataSet.KPOpisKlZal._NazwaSkladnikaColumn.ColumnName;

                DataView dv = new DataView(ctrl.KPSklPlDataSet.KPOpisKlZal);
                // Selects description rows of this key. Apostrophes are doubled for the filter
                // syntax, so the code AB'C becomes KodKlucza='AB''C', and a null code becomes an
                // empty string.
                dv.RowFilter = ctrl.KPSklPlDataSet.KPOpisKlZal.KodKluczaColumn.ColumnName + "='" + (kpslklzal.kodKlucza ?? "").Replace("'", "''") + "'";
                // A separate copy named TARGET; changing it does not by itself change the
                // dataset's KPOpisKlZal table.
                mlcfListContentTargetTable = dv.ToTable("TARGET", false,
                    new string[] { mlcfTargetTableSymbolColumnName, mlcfTargetTableOpisColumnName });
            }
            #endregion
        }
    }
}
