/*
 * Dialog for browsing and editing the payroll component dictionary held in the XSlSkPl table of
 * the controller's data set. A grouped grid on the left moves a BindingSource, and that source's
 * current row fills the detail tabs on the right. In browse mode the detail controls are bound and
 * read-only. Dopisz and Zmien switch to edit mode, which removes those bindings; the typed values
 * are gathered into a new XSlSkPl by NoweWartosciXSlSkPl and written through refCtrl only when OK
 * is pressed. The limit, counting-key and service-time views get their bindings as their tabs are
 * selected and lose them when the tabs are left. The window opens modally through
 * WywolanieInfraMenu or Szukaj, and the period passed in decides whether only components still
 * valid at that period's start are listed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using Infra.Ogolne;
using Infra.Standardy;
using Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Ogolne;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.KomunikatyGARMETOR;
using Infra.GarmeTor.Refleksja;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System.Linq;
using Infra.Edycja_tekstu;
using System.Collections.Generic;

namespace Infra.GarmeTor
{
    public partial class SlSkPl : Form, IObslugaWOkresieWywolaniaInfraMenu, IBazowyWywolaniaInfraMenu
    {
        #region kontrolki wewnetrzne

        /// <summary>
        /// Operator permissions are taken from the controller; they are passed on to the currency
        /// and income-type lookups and used to describe the operator in the status bar.
        /// </summary>
        public Uprawnienia UprawnieniaOperatora
        {
            get
            {
                return refCtrl.UprawnieniaOperatora;
            }
        }

        /// <summary>
        /// Accounting period chosen by UstalOkresObrachunkowy; WarunkiFiltrowania reads its dataOd
        /// when the active-only radio is checked.
        /// </summary>
        public XOkresy XOkres
        {
            get { return xokres; }
        }



        /// <summary>
        /// Controller that owns the data set, the child controllers for limits, keys and service
        /// time, and every database read and write this form triggers.
        /// </summary>
        private CtrlXSlSkPl refCtrl;
        /// <summary>
        /// Record last read from the grid's current row by PrzeksztalcenieDoXSlSkPl, or built from
        /// the edit controls by NoweWartosciXSlSkPl; ZapisDanych saves it, UstawKursorSiatki looks
        /// for its code, and Szukaj returns it.
        /// </summary>
        private XSlSkPl returnKPSl;
        private XOkresy xokres;


        /// <summary>
        /// True only between KontrolkiTrybEDYCJA and KontrolkiTrybDATASHOW; the dictionary-type
        /// handler sets the code's edit mask only while this is set.
        /// </summary>
        private bool kontrolkiTrybEDYCJA;
        /// <summary>
        /// A single limit view is shared by the monthly and yearly limit tabs; tabOpis_Selecting
        /// moves it onto whichever of the two is being opened.
        /// </summary>
        private readonly KPLimityView kontrolkaLimityView;
        /// <summary>
        /// Bindings to the current row's table number and component code are kept as fields so they
        /// can be attached and cleared repeatedly as tabs change, without being rebuilt each time.
        /// </summary>
        private Binding kontrolkaLimityViewBinding;
        private KPKlZalView kontrolkaKlZalView;
        private Binding kontrolkaKlZalViewBinding;
        private KPStazKluczOdliczView kontrolkaStazKluczOdliczView;
        private Binding kontrolkaStazKluczOdliczViewBinding;
        /// <summary>
        /// Binds the service-time view's Enabled property to the row's dictionary symbol;
        /// absencjatest_BindingFormatting turns that symbol into true or false.
        /// </summary>
        private Binding kontrolkaStazAbsencjaTestBinding;
        
        /// <summary>
        /// Set only by BtnOk_Click, which then closes the window; Szukaj reads it after ShowDialog
        /// returns to decide which record to hand back.
        /// </summary>
        private bool bylbtnOK;
        private SlSkPlListDataProvider SLSKPLdataprovider;
        private SlKPStazListDataProvider SLKPSTAZdataprovider;

        /// <summary>
        /// Cleared by the first Shown event; until then the grid's row-change handler does not move
        /// the BindingSource and the cursor is not placed.
        /// </summary>
        private bool firstSHOW = true;
        /// <summary>
        /// Limit table number that goes into the record being saved. Dopisz resets it to 0, Zmien
        /// copies it from the row, and the limit view's change event overwrites it.
        /// </summary>
        private int nowyNrTablicyKP = -1;
        private TrybPracyDopiszModyfikujEnum trybPracy = TrybPracyDopiszModyfikujEnum.Przegladanie;

        #endregion kontrolki wewnetrzne

        #region inicjacja


        /// <summary>
        /// The constructor is private, so instances come from InitSlSkPl. The order of the calls
        /// matters: InitDataBindings prepares the binding sources that InitKontrolkiDefinicje uses
        /// as combo data, and both must run before KontrolkiTrybDATASHOW binds the controls to the
        /// current row.
        /// </summary>
        private SlSkPl(CtrlXSlSkPl ref_ctrlk)
        {
            InitializeComponent();

            // ref (*) do obiektu CtrlXSlSkPl
            this.refCtrl = ref_ctrlk;
            // Data providers feed ManageListContentForm when the key descriptions or service-time
            // sets are edited from buttonModyfKluczeZalicz_Click.
            this.SLSKPLdataprovider = new SlSkPlListDataProvider();
            this.SLKPSTAZdataprovider = new SlKPStazListDataProvider();

            // The limit view is not placed on any page here; tabOpis_Selecting adds it to a limit
            // page when that page is opened.
            this.kontrolkaLimityView = new KPLimityView(refCtrl.RefCtrlKPLimity);
            this.kontrolkaLimityView.Dock = System.Windows.Forms.DockStyle.Fill;

            this.kontrolkaKlZalView = new KPKlZalView(refCtrl.RefCtrlKPKlZal);
            this.tabpageKluczeZalicz.Controls.Add(this.kontrolkaKlZalView);
            kontrolkaKlZalView.Dock = DockStyle.Fill;

            this.kontrolkaStazKluczOdliczView = new KPStazKluczOdliczView(refCtrl.RefCtrlKPSlStaz);
            this.tabpageStaz.Controls.Add(this.kontrolkaStazKluczOdliczView);
            kontrolkaStazKluczOdliczView.Dock = DockStyle.Fill;
            // Automatic saving is switched off, so service-time changes wait for ZapisDanych,
            // which writes them before the main record.
            kontrolkaStazKluczOdliczView.AutoZapisZmian = false;

            // The key-modification button panel stays hidden until the counting-key or
            // service-time tab is selected.
            this.panelKluczeZaliczeniaButtons.Visible = false;


            // połączenia danych
            this.InitDataBindings();
            // opcje listy rozwijanej w kontrolce, definiujemy także dane stałe
            this.InitKontrolkiDefinicje();

            // Starts in browse mode: controls read-only, bound to the current row, with the add,
            // change and delete buttons enabled.
            this.KontrolkiTrybDATASHOW();
            // nadajemy opcje

            this.gridSkladniki.DataView = DataViewEnum.GroupBy;
            this.gridSkladniki.GroupByAreaVisible = false;
            // Grid editing is disabled, so records change only through the detail controls and the
            // OK/Anuluj pair.
            this.gridSkladniki.AllowUpdate = false;
            this.gridSkladniki.AllowColSelect = false;
            this.gridSkladniki.AllowRowSelect = true;
            this.gridSkladniki.EmptyRows = false;
            this.gridSkladniki.MaintainRowCurrency = true;
            this.gridSkladniki.MultiSelect = MultiSelectEnum.None;

            // GroupText renames the group headers, and RowColChange keeps the BindingSource
            // position in step with the grid row, including header rows that have no record.
            this.gridSkladniki.GroupText += this.gridSkladniki_GroupText;
            this.gridSkladniki.RowColChange += gridSkladniki_RowColChange;
            this.kontrolkaLimityView.UserChangedNrTablicyKP += new KPLimityView.UserChangedNrTablicyKPHandler(kontrolkaLimityView_UserChangedNrTablicyKP);

            // powiązanie przycisku filtr z grid
            this.filterCheckBox.Checked = false;
            // A filter change only sets a flag; the next RowColChange uses it to adjust the row
            // index it reads.
            this.gridSkladniki.FilterChange += new EventHandler(gridSkladniki_FilterChange);

            // Both description groups start hidden; the dictionary-type handler shows one of them,
            // and their VisibleChanged handlers dock the visible one to fill the page.
            groupOpisAbsencji.Visible = false;
            groupOpisAbsencji.VisibleChanged += new EventHandler(groupOpisAbsencji_VisibleChanged);
            groupOpisSkladnika.Visible = false;
            groupOpisSkladnika.VisibleChanged += new EventHandler(groupOpisSkladnika_VisibleChanged);
            
            // The four-button bar serves browse mode; buttonOK and buttonAnuluj on panelOKAnuluj
            // appear only in edit mode.
            this.infraForm4Buttons.OkClick += new EventHandler(BtnOk_Click);
            this.infraForm4Buttons.DopiszClick += new EventHandler(btnDopisz_Click);
            this.infraForm4Buttons.ZmienClick += new EventHandler(btnZmien_Click);
            this.infraForm4Buttons.UsunClick += new EventHandler(btnUsun_Click);
            buttonAnuluj.Click += new EventHandler(buttonAnuluj_Click);
            buttonOK.Click += new EventHandler(buttonOK_Click);

            
            // nadanie obsługi na wybieranie waluty
            this.walutaProstySlownik.OnSzukajClick += new Szukaj(walutaProstySlownik_OnSzukajClick);


            this.bindingSource.CurrentChanged += bindingSource_CurrentChanged;

            // Only the active-in-period radio is hooked; since the two radios share a group, a
            // change of either checked state changes this one's and re-runs the filter.
            this.aktywnewokresieRadio.CheckedChanged += new EventHandler(WarunkiFiltrowania_Changed);

            // The Shown handler finishes set-up that needs the grid already displayed, such as the
            // binding round trip and placing the cursor.
            this.Shown += new EventHandler(SlSkPl_Shown);

            Infra.Formy.Narzedzia.PoprawUlozenieToolStrip(this.toolStripContainer.TopToolStripPanel);

            this.infraFormExtender.ExtendForm();
        }


        #region obsluga kontrolek

        private void kontrolkaStazKluczOdliczView_UserChangedRodzStazuDoWymiaru(KPStazKluczOdliczView.UserChangedRodzStazuDoWymiaruEventArgs e)
        {
        }

        /// <summary>
        /// Records the table number the user picked in the limit view while editing, since that
        /// view's binding is never written back to the row. A null header gives 0, which btnZmien
        /// shows as an empty field.
        /// </summary>
        void kontrolkaLimityView_UserChangedNrTablicyKP(KPLimityView.UserChangedNrTablicyKPEventArgs e)
        {
            if (e.RefKPLimityNaglowki != null)
            {
                nowyNrTablicyKP = e.RefKPLimityNaglowki.nrTablicyKP.Value;
            }
            else
            {
                nowyNrTablicyKP = 0;
            }
        }

        #endregion obsluga kontrolek

        #region obsluga siatki

        /// <summary>
        /// Each grid handler below appends one line naming its event, sometimes with an event
        /// value, to this string.
        /// </summary>
        public string zdarzenia = "";
        bool zmianafiltra = false;


        /// <summary>
        /// Sets zmianafiltra; gridSkladniki_RowColChange reads it and clears it on its next run.
        /// </summary>
        void gridSkladniki_FilterChange(object sender, EventArgs e)
        {
            this.zmianafiltra = true;
        }

        private void gridSkladniki_SelChange(object sender, C1.Win.C1TrueDBGrid.CancelEventArgs e)
        {
            this.zdarzenia += "gridSkladniki_SelChange \n";
        }

        private void gridSkladniki_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.zdarzenia += "gridSkladniki_Validating \n";
        }

        private void gridSkladniki_RegionChanged(object sender, EventArgs e)
        {
            this.zdarzenia += "gridSkladniki_RegionChanged\n";
        }

        private void gridSkladniki_GroupInterval(object sender, GroupIntervalEventArgs e)
        {
            this.zdarzenia = this.zdarzenia + "gridSkladniki_GroupInterval " + e.Value.ToString() + "\n";
        }

        private void gridSkladniki_Filter(object sender, FilterEventArgs e)
        {
            this.zdarzenia = this.zdarzenia + "gridSkladniki_Filter " + e.Condition + "\n";
        }

        private void gridSkladniki_Expand(object sender, BandEventArgs e)
        {
            this.zdarzenia += "gridSkladniki_Expand\n";
        }

        private void gridSkladniki_Collapse(object sender, BandEventArgs e)
        {
            this.zdarzenia = this.zdarzenia + "gridSkladniki_Collapse " + e.Band.ToString() + "\n";
        }

        private void gridSkladniki_Layout(object sender, LayoutEventArgs e)
        {
            this.zdarzenia = this.zdarzenia + "gridSkladniki_Layout " + e.AffectedProperty + "\n";
        }

        private void gridSkladniki_Invalidated(object sender, InvalidateEventArgs e)
        {
            this.zdarzenia = this.zdarzenia + "gridSkladniki_Invalidated " + e.InvalidRect.ToString() + "\n";
        }

        private void gridSkladniki_GroupAggregate(object sender, C1.Win.C1TrueDBGrid.GroupTextEventArgs e)
        {
            this.zdarzenia = this.zdarzenia + "gridSkladniki_GroupAggregate " + e.GroupText + "\n";
        }

        private void gridSkladniki_DataSourceChanged(object sender, EventArgs e)
        {
            this.zdarzenia += "gridSkladniki_DataSourceChanged\n";
        }
        #endregion 

        /// <summary>
        /// Points the binding sources at the controller's data set. The main list is sorted by
        /// dictionary symbol, then code, so the SySlowSkPl grouping lists codes in order within
        /// each group.
        /// </summary>
        private void InitDataBindings()
        {
            this.bindingSource.DataSource = this.refCtrl.SKLPLDataSet;
            this.bindingSource.DataMember = this.refCtrl.SKLPLDataSet.XSlSkPl.TableName;
            this.bindingSource.Sort = this.refCtrl.SKLPLDataSet.XSlSkPl.SySlowSkPlColumn.ColumnName + ", " + this.refCtrl.SKLPLDataSet.XSlSkPl.KodSklColumn.ColumnName;

            // Source for the component-type combo; WarunkiFiltrowania and the dictionary-type
            // handler filter it.
            this.bindingSourceTypSkPl.DataSource = this.refCtrl.SKLPLDataSet;
            this.bindingSourceTypSkPl.DataMember = this.refCtrl.SKLPLDataSet.KPSlTypSkPl.TableName;


            // The counting-key and service-time sources use the main source with a relation name
            // as member, so their lists always follow the grid's current component row.
            this.bindingSourceKlZalView.DataSource = this.bindingSource; // binding poprzez nadrzedny
            this.bindingSourceKlZalView.DataMember = this.refCtrl.SKLPLDataSet.RelationXSlSkPl_KPOpisKlZal.RelationName; // kontrolka bedzie sie wiazala poprzez relacje w tym zbiorze

            this.kontrolkaKlZalView.DataSource = this.bindingSourceKlZalView;
            this.kontrolkaKlZalView.DataMember = "";


            this.bindingSourceStazKluczOdlicz.DataSource = this.bindingSource; // binding poprzez nadrzedny
            this.bindingSourceStazKluczOdlicz.DataMember = this.refCtrl.SKLPLDataSet.RelationXSlSkPl_KPStazKluczOdlicz.RelationName; // kontrolka bedzie sie wiazala poprzez relacje w tym zbiorze

            this.kontrolkaStazKluczOdliczView.DataSource = this.bindingSourceStazKluczOdlicz;
            this.kontrolkaStazKluczOdliczView.DataMember = "";
        }


        /// <summary>
        /// Sets the lists and display/value members of the combos and the lookup behaviour of the
        /// detail controls. All combos use "Symbol" as value and "Opis" as text, except the
        /// component-type combo, which takes its columns from the KPSlTypSkPl table.
        /// </summary>
        private void InitKontrolkiDefinicje()
        {
            typslownikaCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.typslownikaCombo.DataSource = Infra.GarmeTor.XKP.StrukturyDanychKP.TypSlownikaSklPlac.ListaTypowArray;
            this.typslownikaCombo.ValueMember = "Symbol";
            this.typslownikaCombo.DisplayMember = "Opis";
            this.typslownikaCombo.SelectedIndexChanged += new EventHandler(typslownikaCombo_SelectedIndexChanged);

            this.typskladnCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            typskladnCombo.DataSource = this.bindingSourceTypSkPl;
            typskladnCombo.ValueMember = this.refCtrl.SKLPLDataSet.KPSlTypSkPl.TypSkPlColumn.ColumnName;
            typskladnCombo.DisplayMember = this.refCtrl.SKLPLDataSet.KPSlTypSkPl._SymbolOpisColumn.ColumnName;

            // The maximum code length comes from XKPConst and replaces the designer's setting;
            // TrimEnd drops trailing blanks from the stored code.
            this.kodskladnText.MaxLength = XKPConst.DlugoscSymboluSkladnikaXSlSkPl;
            this.kodskladnText.TrimEnd = true;



            wylacznosckadrCheck._WlaczOpisInfra(this.groupOpisSymbolu);
            zaliczswietaCheck._WlaczOpisInfra(this.groupOpisAbsencji);
            obnizwymiarCheck._WlaczOpisInfra(this.groupOpisAbsencji);
            zawieszumoweCheck._WlaczOpisInfra(this.groupOpisAbsencji);
            naleznyCheck._WlaczOpisInfra(this.groupOpisAbsencji);

            // The measure list stays empty until a dictionary type is chosen;
            // typslownikaCombo_SelectedIndexChanged loads the measures allowed for that type.
            this.miaraewidCombo.DataSource = null;
            this.miaraewidCombo.ValueMember = "Symbol";
            this.miaraewidCombo.DisplayMember = "Opis";
            this.miaraewidCombo.SelectedIndexChanged += new EventHandler(miaraewidCombo_SelectedIndexChanged);


            this.cyklCombo.DataSource = new RodzajCykluList();
            this.cyklCombo.ValueMember = "Symbol";
            this.cyklCombo.DisplayMember = "Opis";

            sposobkorektyCombo.DataSource = new SposobKorektyList();
            sposobkorektyCombo.ValueMember = "Symbol";
            sposobkorektyCombo.DisplayMember = "Opis";

            this.metodazaokrCombo.DataSource = new MetodaZaokragleniaList();
            metodazaokrCombo.ValueMember = "Symbol";
            metodazaokrCombo.DisplayMember = "Opis";
            this.metodazaokrCombo._Wymagane = true;
            // Tag keeps a copy of the required flag, since KontrolkiReadOnly(true) turns required
            // flags off in every group and WszystkieKontrolkiWymaganeTag is called for this group
            // when editing starts.
            this.metodazaokrCombo.Tag = this.metodazaokrCombo._Wymagane;

            drukangazCheck._WlaczOpisInfra(this.groupOpisSkladnika);

            slownieCheck._WlaczOpisInfra(this.groupOpisSkladnika);


            // The validity date may be empty; an empty value means the component never expires,
            // which WarunkiFiltrowania relies on when it filters.
            aktywnydoDate._Wymagane = false;
            this.aktywnydoDate.BindingFormatting += new ConvertEventHandler(secure_BindingFormatting);
            this.aktywnydoDate.NullText = "";
            this.aktywnydoDate.ValueChanged += new EventHandler(aktywnydoDate_ValueChanged);
        }        


        
        /// <summary>
        /// Binds every detail control to a column of the current XSlSkPl row, so browsing shows the
        /// selected component. Because the bindings are added without being cleared first, the
        /// callers first run KontrolkiWylaczDataBindings or start from a fresh form.
        /// </summary>
        private void KontrolkiDataBindings()
        {
            this.typslownikaCombo.DataBindings.Add("SelectedValue", bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.SySlowSkPlColumn.ColumnName);
            this.kodskladnText.DataBindings.Add("Text", bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.KodSklColumn.ColumnName);
            this.nazwaText.DataBindings.Add("Text", bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.NazwaSkrColumn.ColumnName);
            this.nazwaskrocText.DataBindings.Add("Text", bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.NazwaDoPaskaColumn.ColumnName);
            this.typskladnCombo.DataBindings.Add("SelectedValue", bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.TypSkPlColumn.ColumnName);
            this.kodkorektyText.DataBindings.Add("Text", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.KodZusPKorektaColumn.ColumnName);
            this.kodzusText.DataBindings.Add("Text", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.KodZusPColumn.ColumnName);
            this.wylacznosckadrCheck.DataBindings.Add("Checked", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.WylacznoscKadrColumn.ColumnName);
            this.zaliczswietaCheck.DataBindings.Add("Checked", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.ZaliczacSwietaColumn.ColumnName);
            this.obnizwymiarCheck.DataBindings.Add("Checked", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.ObnizaWymCzPColumn.ColumnName);
            this.zawieszumoweCheck.DataBindings.Add("Checked", bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.ZawieszaUmoweColumn.ColumnName);

            // naleznyCheck and drukangazCheck are both bound to DrukAngaz; only one of the two
            // groups holding them is visible at a time, depending on whether the type is absence
            // or not.
            this.naleznyCheck.DataBindings.Add("Checked", bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.DrukAngazColumn.ColumnName);
            this.miaraewidCombo.DataBindings.Add("SelectedValue", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.RodzajMiaryEwColumn.ColumnName);

            this.walutaProstySlownik.DataBindings.Add("Text", bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.SyWalutyColumn.ColumnName);
            
            this.cyklCombo.DataBindings.Add("SelectedValue", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.CyklColumn.ColumnName);
            this.przychodProstySlownik.DataBindings.Add("Text", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.KodPrzychColumn.ColumnName);

            this.drukangazCheck.DataBindings.Add("Checked", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.DrukAngazColumn.ColumnName);
            this.slownieCheck.DataBindings.Add("Checked", this.bindingSource, refCtrl.SKLPLDataSet.XSlSkPl.PisacSlownieColumn.ColumnName);

            this.kolobliczNumbers.DataBindings.Add("Text", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.KolejnoscObliczColumn.ColumnName);
            // Deduction order is stored as the combo's index, so a value of 3 selects the item
            // starting with "3 - ".
            this.kolpotracNumbers.DataBindings.Add("SelectedIndex", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.KolejnoscPotracColumn.ColumnName);
            nudDokladnosc.DataBindings.Add("Value", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.DokladnoscColumn.ColumnName);
            this.sposobkorektyCombo.DataBindings.Add("SelectedValue", this.bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.SposKorektyTerUColumn.ColumnName);
            this.metodazaokrCombo.DataBindings.Add("SelectedValue", bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.MetodaZaokrColumn.ColumnName);
            
            // The limit and code bindings never write back (DataSourceUpdateMode.Never); the child
            // views only read the key of the current component.
            this.kontrolkaLimityViewBinding = new System.Windows.Forms.Binding("NrTablicyKP", this.bindingSource, refCtrl.SKLPLDataSet.XSlSkPl.NrTablicyKPColumn.ColumnName);
            this.kontrolkaLimityViewBinding.DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never;
            // The limit binding is attached now only if a limit tab is already selected; otherwise
            // tabOpis_Selecting attaches it when such a tab is opened.
            if (tabOpis.TabPages[tabOpis.SelectedIndex] == tabpageLimitROK || tabOpis.TabPages[tabOpis.SelectedIndex] == tabpageLimitMC)
            {
                this.kontrolkaLimityView.DataBindings.Add(this.kontrolkaLimityViewBinding);
            }

            this.kontrolkaKlZalViewBinding = new System.Windows.Forms.Binding("KodSkl", this.bindingSource, refCtrl.SKLPLDataSet.XSlSkPl.KodSklColumn.ColumnName);
            this.kontrolkaKlZalViewBinding.DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never;


            this.kontrolkaStazKluczOdliczViewBinding = new Binding("KodSkl", bindingSource, refCtrl.SKLPLDataSet.XSlSkPl.KodSklColumn.ColumnName);
            this.kontrolkaStazKluczOdliczViewBinding.DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never;

            this.kontrolkaStazAbsencjaTestBinding = new Binding("Enabled", bindingSource, refCtrl.SKLPLDataSet.XSlSkPl.SySlowSkPlColumn.ColumnName);
            this.kontrolkaStazAbsencjaTestBinding.Format += new ConvertEventHandler(absencjatest_BindingFormatting);
            this.kontrolkaStazAbsencjaTestBinding.DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never;

            // Clearing first keeps any earlier copy of these two bindings from ending up in the
            // collection twice, which Windows Forms rejects for the same property.
            if (tabOpis.TabPages[tabOpis.SelectedIndex] == tabpageStaz)
            {
                kontrolkaStazKluczOdliczView.DataBindings.Clear();
                kontrolkaStazKluczOdliczView.DataBindings.Add(this.kontrolkaStazKluczOdliczViewBinding);
                kontrolkaStazKluczOdliczView.DataBindings.Add(this.kontrolkaStazAbsencjaTestBinding);
            }


            // The date is bound through a separate Binding object rather than the shorter
            // DataBindings.Add overload used for the other controls.
            Binding workaround = new Binding("Value", bindingSource, this.refCtrl.SKLPLDataSet.XSlSkPl.DataWaznosciColumn.ColumnName);
            aktywnydoDate.DataBindings.Add(workaround);
        }

        /// <summary>
        /// Resets the edit controls for a new record: empty texts and combos, unticked boxes, PLN
        /// currency, no rounding and a zero date. This must run after bindings are removed, or the
        /// values would be written into the current row.
        /// </summary>
        private void KontrolkiCzyszczenieZawartosci()
        {
            this.kodskladnText.Text = "";
            this.nazwaText.Text = "";
            this.nazwaskrocText.Text = "";
            this.typskladnCombo.SelectedValue = "";
            this.kodkorektyText.Text = "";
            this.kodzusText.Text = "";
            this.wylacznosckadrCheck.Checked = false;
            this.typskladnCombo._ClearErrors();
            this.zaliczswietaCheck.Checked = false;
            this.obnizwymiarCheck.Checked = false;
            this.zawieszumoweCheck.Checked = false;
            this.naleznyCheck.Checked = false;
            this.miaraewidCombo.SelectedItem = 0;
            this.walutaProstySlownik.Text = "PLN";
            this.cyklCombo.SelectedValue = "";
            this.przychodProstySlownik.Text = "";
            this.drukangazCheck.Checked = false;
            this.slownieCheck.Checked = false;
            this.kolobliczNumbers.Text = "";
            this.kolpotracNumbers.SelectedIndex = -1;
            this.sposobkorektyCombo.SelectedValue = "";
            this.metodazaokrCombo.SelectedValue = MetodaZaokraglenia.BezZaokraglen.Symbol;
            // Setting the zero date raises aktywnydoDate_ValueChanged, which makes the field DB
            // null whenever the value lies below DataMinimalna.
            aktywnydoDate.Value = XKPConst.DataZerowa;
            kontrolkaLimityView.NrTablicyKP = "";
        }       

        /// <summary>
        /// Builds a new XSlSkPl from the control values (bindings are off in edit mode) and stores
        /// it in returnKPSl only if all checks pass. It returns false after a dialog if no
        /// dictionary type is chosen, if the code already exists while adding, or if anything else
        /// throws.
        /// </summary>
        private bool NoweWartosciXSlSkPl()
        {
            XSlSkPl slskpl = new XSlSkPl();

            try
            {
                if (typslownikaCombo.SelectedValue == null || typslownikaCombo.SelectedValue.ToString().Length < 1)
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP018("ELEMENT SŁOWNIKA"));
                    return false;
                }
                else
                {
                    // Only the first character of the type symbol is stored; for example "A" gives
                    // 'A'.
                    slskpl.sySlowSkPl = typslownikaCombo.SelectedValue.ToString()[0];
                }

                // The duplicate-code check runs only when adding. When modifying, the code field
                // is read-only and keeps the row's own code.
                if ((trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz) && XSlSkPl.CzyIstnieje(this.kodskladnText.Text))
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP025("SKŁADNIKI PŁAC", ""));
                    return false;
                }
                else
                {
                    slskpl.kodSkl = kodskladnText.Text.Trim(); 
                }

                slskpl.nazwaSkr = this.nazwaText.Text;
                slskpl.nazwaDoPaska = this.nazwaskrocText.Text;

                if (typskladnCombo.SelectedValue != null)
                {
                    slskpl.typSkPl = this.typskladnCombo.SelectedValue.ToString(); 
                }
                slskpl.kodZusPKorekta = this.kodkorektyText.Text;
                slskpl.kodZusP = this.kodzusText.Text;
                slskpl.wylacznoscKadr = this.wylacznosckadrCheck.Checked;


                slskpl.zaliczacSwieta = this.zaliczswietaCheck.Checked;
                slskpl.obnizaWymCzP = this.obnizwymiarCheck.Checked;
                slskpl.zawieszaUmowe = this.zawieszumoweCheck.Checked;
                // The print-on-engagement flag comes from naleznyCheck for absences ('A') and from
                // drukangazCheck at 1861 for all other types, matching whichever group is visible.
                if (slskpl.sySlowSkPl == 'A') slskpl.drukAngaz = this.naleznyCheck.Checked;

                if ((this.miaraewidCombo.SelectedValue != null)
                    && this.miaraewidCombo.SelectedValue.ToString().Length > 0)
                {
                    slskpl.rodzajMiaryEw = this.miaraewidCombo.SelectedValue.ToString()[0];
                }

                slskpl.syWaluty = this.walutaProstySlownik.Text;
                if ((typslownikaCombo.SelectedValue != null))
                {
                    if (typslownikaCombo.SelectedValue.ToString() == TypSlownikaSklPlac.Absencja.Symbol)
                    {
                        // Absences carry no currency, so syWaluty is set to null for them even if
                        // the currency field has text.
                        slskpl.syWaluty = null;
                    }
                }

                if ((this.cyklCombo.SelectedValue != null) && this.cyklCombo.SelectedValue.ToString().Length > 0)
                {
                    slskpl.cykl = this.cyklCombo.SelectedValue.ToString()[0];
                }


                slskpl.kodPrzych = this.przychodProstySlownik.Text;

                if (slskpl.sySlowSkPl != 'A') slskpl.drukAngaz = this.drukangazCheck.Checked;
                slskpl.pisacSlownie = this.slownieCheck.Checked;

                try
                {
                    // An empty or non-numeric order text makes Parse throw; the empty catch leaves
                    // kolejnoscOblicz at the value a new XSlSkPl starts with.
                    slskpl.kolejnoscOblicz = Int32.Parse(this.kolobliczNumbers.Text);
                }
                catch (System.Exception)
                {
                }

                try
                {
                    // The digit before the dash is parsed: "2 - Potrącenia komornicze..." gives 2.
                    // With nothing selected, Text is empty, indexing throws, and the field keeps
                    // its default.
                    slskpl.kolejnoscPotrac = Int32.Parse(this.kolpotracNumbers.Text[0].ToString());
                }
                catch (System.Exception)
                {
                }

                if ((this.sposobkorektyCombo.SelectedValue != null) && this.sposobkorektyCombo.SelectedValue.ToString().Length > 0)
                {
                    slskpl.sposKorektyTerU = this.sposobkorektyCombo.SelectedValue.ToString()[0];
                }

                if ((this.metodazaokrCombo.SelectedValue != null) && this.metodazaokrCombo.SelectedValue.ToString().Length > 0)
                {
                    slskpl.metodaZaokr = this.metodazaokrCombo.SelectedValue.ToString()[0];
                }



                slskpl.dataWaznosci = this.aktywnydoDate.Value;


                // This takes the number tracked in nowyNrTablicyKP, not the limit view's bound
                // value, because that binding is not attached during editing.
                slskpl.nrTablicyKP = nowyNrTablicyKP;


                try
                {
                    // InfraNumericEdit.Value is cast to decimal; if the cast fails, dokladnosc
                    // keeps its default.
                    slskpl.dokladnosc = (decimal) nudDokladnosc.Value;
                }
                catch (System.Exception)
                {
                }
            }
            catch (Exception)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008("CHARAKTERYSTYKA SKŁADNIKA PŁACY"));
                return false;
            }


            returnKPSl = slskpl;

            return true;

        }

      

        /// <summary>
        /// Saves pending service-time changes first and copies their header into the data set. The
        /// component is written only if that save succeeded, and then copied into the data set so
        /// the grid shows it. Any failure shows XKP020 and returns false, which keeps the form in
        /// edit mode.
        /// </summary>
        private bool ZapisDanych()
        {
            bool save_ok1 = kontrolkaStazKluczOdliczView.ZapisZmianDoBazy();
            if (save_ok1 && kontrolkaStazKluczOdliczView.BiezacyKPStazNaglowki != null)
            {
                refCtrl.ZapamietanieDanychDataSet(kontrolkaStazKluczOdliczView.BiezacyKPStazNaglowki);
            }

            if ((save_ok1) && refCtrl.ZapisanieDanychDoBazy(returnKPSl))
            {
                refCtrl.ZapamietanieDanychDataSet(returnKPSl);
                // The result is true only when both writes have succeeded, so the caller
                // leaves edit mode only after a complete save.
                return save_ok1;
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020("CHARAKTERYSTYKA SKŁADNIKA PŁAC"));
                return false;
            }
        }

        /// <summary>
        /// Removes the data bindings from all four detail groups and both child views, so edits in
        /// edit mode stay in the controls and do not reach the current row.
        /// </summary>
        private void KontrolkiWylaczDataBindings()
        {
            GroupBoxAutomation.WylaczDataBindings(groupAktywny);
            GroupBoxAutomation.WylaczDataBindings(groupOpisAbsencji);
            GroupBoxAutomation.WylaczDataBindings(groupOpisSkladnika);
            GroupBoxAutomation.WylaczDataBindings(groupOpisSymbolu);

            this.kontrolkaLimityView.DataBindings.Clear();
            this.kontrolkaStazKluczOdliczView.DataBindings.Clear();

            // On the service-time tab, the binding that drives the view's Enabled state is added
            // back, so the view still follows the record type while editing.
            if  (tabOpis.TabPages[tabOpis.SelectedIndex] == tabpageStaz)
            {
                this.kontrolkaStazKluczOdliczView.DataBindings.Add(kontrolkaStazAbsencjaTestBinding);
            }

        }

        /// <summary>
        /// Sets read-only on every detail control and both child views. In read-only mode it also
        /// drops required flags so browsing raises no validation errors. In editable mode it
        /// restores them only in groupOpisSkladnika, from the Tag values set at start-up.
        /// </summary>
        private void KontrolkiReadOnly(bool czyreadonly)
        {
            GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupOpisSymbolu, czyreadonly);
            GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupAktywny, czyreadonly);
            GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupOpisAbsencji, czyreadonly);
            GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupOpisSkladnika, czyreadonly);
            if (czyreadonly)
            {
                GroupBoxAutomation.WszystkieKontrolkiWymagane(groupOpisSymbolu, false);
                GroupBoxAutomation.WszystkieKontrolkiWymagane(groupAktywny, false);
                GroupBoxAutomation.WszystkieKontrolkiWymagane(groupOpisAbsencji, false);
                GroupBoxAutomation.WszystkieKontrolkiWymagane(groupOpisSkladnika, false);
            }
            else
            {
                GroupBoxAutomation.WszystkieKontrolkiWymaganeTag(groupOpisSkladnika); 
            }


            this.kontrolkaLimityView.ReadOnly = czyreadonly;
            this.kontrolkaStazKluczOdliczView.ReadOnly = czyreadonly;
        }

        /// <summary>
        /// Edit mode disables the four-button bar and the links button and shows OK/Anuluj, so only
        /// saving or cancelling can leave the mode.
        /// </summary>
        private void PrzyciskiInfraForm4ButtonsEDYCJA()
        {
            infraForm4Buttons.BtnOkVisible = false;
            infraForm4Buttons.Enabled = false;
            this.btnPowiazania.Enabled = false;

            panelOKAnuluj.Visible = true;
        }

        private void PrzyciskiInfraForm4ButtonsDATASHOW()
        {
            this.panelOKAnuluj.Visible = false;
            infraForm4Buttons.Enabled = true;
            this.btnPowiazania.Enabled = true;
            // The select-OK button is shown only when the dictionary works at or above the Odczyt
            // level.
            if (refCtrl.TrybPracySlownika >= TrybPracySlownikaEnum.Odczyt)
            {
                infraForm4Buttons.BtnOkVisible = true;
            }
        }

        /// <summary>
        /// Enters edit mode. It marks the text fields and type combo as required, removes the
        /// bindings, unlocks the controls, and disables the grid and export bar so the current row
        /// cannot change mid-edit. If any step throws, browse mode is restored.
        /// </summary>
        private void KontrolkiTrybEDYCJA()
        {
            try
            {
                this.nazwaskrocText._PoleWymagane = true;
                this.nazwaText._PoleWymagane = true;
                this.typskladnCombo._Wymagane = true;

                 KontrolkiWylaczDataBindings();
                 KontrolkiReadOnly(false);
                 this.gridSkladniki.Enabled = false;
                 this.infraWordExcelToolStrip1.Enabled = false;
                 PrzyciskiInfraForm4ButtonsEDYCJA();


                if (trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj)
                {
                    // When modifying, the mask is dropped so the existing code is shown as stored,
                    // without trailing blanks, instead of being forced through a prefix mask.
                    kodskladnText.EditMask = string.Empty;
                    this.kodskladnText.Text = this.kodskladnText.Text.TrimEnd();
                }

                // Key events of the form extender are suppressed while editing so its shortcut
                // keys do not act on the grid.
                this.infraFormExtender.SupressKeyEvents = true;
                kontrolkiTrybEDYCJA = true;

                // Sets the currency field's state for the measure currently selected.
                WlaczWylaczWczytywanieWaluty();

                PerformLayout();
            }
            catch (Exception)
            {
                KontrolkiTrybDATASHOW();
            } 

        }

        /// <summary>
        /// Returns to browse mode. It restores the tabs that Dopisz removed, clears validation
        /// errors, locks the controls, binds them again to the current row, and re-enables the
        /// grid. Rebinding is what makes the controls show the saved row again or drop cancelled
        /// input.
        /// </summary>
        private void KontrolkiTrybDATASHOW()
        {
            tabpageCharakterystyka.SuspendLayout();
            if (!tabOpis.TabPages.Contains(tabpageKluczeZalicz))
            {
                tabOpis.TabPages.Add(tabpageKluczeZalicz);
            }
            if (!tabOpis.TabPages.Contains(tabpageStaz))
            {
                tabOpis.TabPages.Add(tabpageStaz);
            }

            kodskladnText.EditMask = "";
            metodazaokrCombo._ClearErrors();
            nazwaskrocText._ClearErrors();
            nazwaText._ClearErrors();
            typslownikaCombo._ClearErrors();
            typskladnCombo._ClearErrors();
            kodskladnText._ClearErrors();
            aktywnydoDate._ClearErrors();
            
            PrzyciskiInfraForm4ButtonsDATASHOW();


            KontrolkiReadOnly(true);
            KontrolkiDataBindings();
            this.infraFormExtender.SupressKeyEvents = false;

            tabpageCharakterystyka.ResumeLayout(true);
            this.gridSkladniki.Enabled = true;
            this.infraWordExcelToolStrip1.Enabled = true;
            this.kontrolkiTrybEDYCJA = false;
        }

        /// <summary>
        /// Reads the grid's current row into returnKPSl. It returns false when there is no current
        /// DataRowView (an empty list, or a group header row with binding suspended) or when
        /// conversion fails. komunikat=false suppresses the "no record" dialog for callers that
        /// check silently.
        /// </summary>
        private bool PrzeksztalcenieDoXSlSkPl(bool komunikat = true)
        {
            DataRow drow = null;

            try
            {
                // Current is null or not a DataRowView when nothing is selected; the cast or the
                // Row access then throws and drow stays null.
                drow = ((DataRowView) this.bindingSource.Current).Row;
            }
            catch (Exception)
            {
            }
            if (drow == null)
            {
                if (komunikat)
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015(""));
                }
                return false;
            }

            try
            {
                returnKPSl = XSlSkPl.DataRow2XSlSkPl(drow);
            }
            catch (Exception)
            {
                returnKPSl = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Period 0 means no specific period: the company period is used and all positions are
        /// listed. Any other number selects that period and limits the list to components valid at
        /// its start.
        /// </summary>
        private void UstalOkresObrachunkowy(int okresobrach)
        {
            if (okresobrach == 0)
            {
                this.xokres = CntrlXOkresy.okresFirmy;
                this.wszystkiepozycjeRadio.Checked = true;
            }
            else
            {
                this.xokres = XOkresy.DajXOkres(okresobrach);
                this.aktywnewokresieRadio.Checked = true;
            }
        }

        /// <summary>
        /// Prepares the grid and opens the window modally. Grouping is reset, the grid rebinds to
        /// the filtered source, then it groups by SySlowSkPl with groups expanded. ShowDialog
        /// blocks until the window closes, which Szukaj depends on.
        /// </summary>
        private void OtworzOkno(IWin32Window oknoRodzica)
        {
            this.SuspendLayout();
            this.gridSkladniki.GroupedColumns.Clear();
            this.gridSkladniki.Rebind(true);
            this.WarunkiFiltrowania();

            C1.Win.C1TrueDBGrid.C1DataColumn col = this.gridSkladniki.Columns["SySlowSkPl"];
            col.GroupInfo.OutlineMode = OutlineModeEnum.StartExpanded;
            col.GroupInfo.HeaderText = "Custom";
            if (col != null)
            {
                this.gridSkladniki.GroupedColumns.Add(col);
            }
            this.ResumeLayout(true);
            UstawKursorSiatki();

            try
            {
                // When the parent is a window whose type name contains "Powiazania", the links
                // button is removed, so that window cannot be opened again from inside itself.
                if (oknoRodzica != null && oknoRodzica.GetType().Name.Contains("Powiazania"))
                {
                    this.btnPowiazania.Dispose();
                }
            }
            catch
            {
            }

            ShowDialog(oknoRodzica); // odpala - (tabela w DBG musi byc zczytana)
        }

        /// <summary>
        /// Moves the grid onto the row holding returnKPSl's code. Find returns an index into the
        /// BindingSource, while grid rows also include group headers, so it scans the visible rows
        /// (data rows plus header rows) until RowBookmark matches. Nothing happens before the first
        /// Shown event or when returnKPSl is null.
        /// </summary>
        private void UstawKursorSiatki()
        {
            if (returnKPSl != null && !firstSHOW)
            {
                KPSKLPLDataSet.XSlSkPlDataTable xslskpldatatable = this.refCtrl.SKLPLDataSet.XSlSkPl;
                int result = this.bindingSource.Find(xslskpldatatable.KodSklColumn.ColumnName, returnKPSl.kodSkl);

                int groupcount = (from GroupRow groupRow in this.gridSkladniki.Splits[0].Rows.OfType<GroupRow>()
                                  select groupRow).Count();

                int listaCount = this.gridSkladniki.RowCount + groupcount;

                for (int i = 0; i < listaCount; i++)
                {
                    if (result == this.gridSkladniki.RowBookmark(i))
                    {
                        this.gridSkladniki.Row = i;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Builds both filters with binding suspended and resumes it afterwards, so the grid
        /// refreshes once. The type filter from the controller's symbol and mask always applies.
        /// With the active-only radio on, a date condition is added, for example "&lt;type
        /// filter&gt; and
        /// (ISNULL(DataWaznosci,CONVERT('9999-12-31',System.DateTime))&gt;='&lt;period
        /// start&gt;')".
        /// </summary>
        private void WarunkiFiltrowania()
        {
            this.bindingSource.SuspendBinding();
            this.bindingSourceTypSkPl.SuspendBinding();
            string filter = "";
            string kod = "";
            string filtertyp = "";
            TypSkladnikaPlacy typskladnika = new TypSkladnikaPlacy(this.refCtrl.SymbolSlSkPl, this.refCtrl.MaskaTypSkPl);

            //filtrujemy typ skladnika - w szablonie kadrowym
            if (typskladnika != null)
            {
                filtertyp = kod = XSlSkPl.FiltrTypSkPl_EXP(typskladnika);
            }

            //aktywne w wybranym okresie obrachunkowym
            if (!this.wszystkiepozycjeRadio.Checked)
            {
                filter = XKPCustomFormat.ShortDate4Expression(xokres.dataOd);
                if (kod.Length > 0) kod += " and ";
                // An empty validity date is treated as 9999-12-31, so components with no end date
                // always pass the active-only filter.
                kod = kod + "(ISNULL(DataWaznosci,CONVERT('9999-12-31',System.DateTime))>='" + filter + "')";

            }

            this.bindingSource.Filter = kod;
            this.bindingSourceTypSkPl.Filter = filtertyp;
            this.bindingSourceTypSkPl.ResumeBinding();
            this.bindingSource.ResumeBinding();

        }

        /// <summary>
        /// Moves the position back, forward, back and then to its saved value, so that
        /// CurrentChanged handlers and bound controls re-read the current row after a filter or
        /// data refresh. At position 0, MovePrevious stays put and the final assignment restores
        /// the row. Skipped while binding is suspended, for example on a group header row.
        /// </summary>
        private void SZTUCZKA()
        {
            // na miejscu zaczyna działac na przyciskach nawigacji
            if (!this.bindingSource.IsBindingSuspended)
            {
                int pozycja = this.bindingSource.Position;
                this.bindingSource.MovePrevious();
                this.bindingSource.MoveNext();
                this.bindingSource.MovePrevious();
                this.bindingSource.Position = pozycja;
            }
        }



        #endregion inicjacja

        #region IObslugaWOkresieWywolaniaInfraMenu Members

        // wywołanie standardowe
        public void WywolanieInfraMenu(int okresobrach, IWin32Window oknoRodzica)
        {
            // The period has to be set before OtworzOkno, which filters by it.
            this.UstalOkresObrachunkowy(okresobrach);


            // In full-handling mode the select-OK button is hidden, since the window edits and
            // does not pick.
            this.infraForm4Buttons.BtnOk.Visible = !(this.refCtrl.TrybPracySlownika == TrybPracySlownikaEnum.PelnaObsluga);

            this.OtworzOkno(oknoRodzica);
        }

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


        /// <summary>
        /// Factory for the private constructor; it also gives the window its caption.
        /// </summary>
        public static SlSkPl InitSlSkPl(CtrlXSlSkPl ref_ctrl)
        {
            return new SlSkPl(ref_ctrl)
            {
                Text = "Zintegrowany słownik składników płac."
            };
        }


        /// <summary>
        /// The currency is editable and required only when the selected measure is Wartosc. In that
        /// case the company's default currency is filled in when adding, or when modifying a record
        /// whose currency is empty. For any other measure the field is cleared and locked, and Tag
        /// records the required state.
        /// </summary>
        private void WlaczWylaczWczytywanieWaluty()
        {
            string raz;
            if (this.miaraewidCombo.SelectedValue is string && (raz = (string)this.miaraewidCombo.SelectedValue) != null && raz == RodzajMiaryEwid.Wartosc.Symbol)
            {
                this.walutaProstySlownik.Tag = true;
                this.walutaProstySlownik.Wymagane = true;
                this.walutaProstySlownik.ReadOnly = false;
                XFirmaCechy cecha = DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
                if (cecha != null && (trybPracy != TrybPracyDopiszModyfikujEnum.Modyfikuj || string.IsNullOrEmpty(this.walutaProstySlownik.Text)))
                {
                    this.walutaProstySlownik.Text = cecha.syWaluty;
                }
            }
            else
            {
                this.walutaProstySlownik.Tag = false;
                this.walutaProstySlownik.Wymagane = false;
                this.walutaProstySlownik.ReadOnly = true;
                this.walutaProstySlownik.Text = "";
            }
        }

        /// <summary>
        /// Opens the window in selection mode with OK as the accept button. It returns the chosen
        /// record if OK closed the window, otherwise the record passed in (possibly null). The code
        /// is trimmed before being stored in returnKPSl, which UstawKursorSiatki looks up to place
        /// the cursor on that record.
        /// </summary>
        internal XSlSkPl Szukaj(int okresobrach, XSlSkPl xslskpl, IWin32Window oknoRodzica)
        {

            this.infraForm4Buttons._PokazOK();
            this.AcceptButton = this.infraForm4Buttons.BtnOk;
            this.ShowInTaskbar = false;

            this.UstalOkresObrachunkowy(okresobrach);
             
            
            if (xslskpl != null) 
                xslskpl.kodSkl = xslskpl.kodSkl.Trim();

            returnKPSl = xslskpl;

            this.OtworzOkno(oknoRodzica);

            this.AcceptButton = null;
            // bylbtnOK is set only by BtnOk_Click; closing in any other way returns the caller's
            // own record.
            if (this.bylbtnOK)
            {
                return returnKPSl;
            }
            return xslskpl;
        }

        private void groupOpisSkladnika_VisibleChanged(object sender, EventArgs e)
        {
            groupOpisSkladnika.Dock = groupOpisSkladnika.Visible ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.None;
        }

        private void groupOpisAbsencji_VisibleChanged(object sender, EventArgs e)
        {
            groupOpisAbsencji.Dock = groupOpisAbsencji.Visible ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.None;
        }

        /// <summary>
        /// Any date earlier than XKPConst.DataMinimalna is turned into DB null, so such values are
        /// stored as "no end date".
        /// </summary>
        private void aktywnydoDate_ValueChanged(object sender, EventArgs e)
        {
            if (aktywnydoDate.Value < XKPConst.DataMinimalna)
            {
                aktywnydoDate.ValueIsDbNull = true;
            }
        }

        /// <summary>
        /// Maps DBNull from the data row to null so the date edit shows its empty NullText instead
        /// of failing to format DBNull.
        /// </summary>
        private void secure_BindingFormatting(object sender, ConvertEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }
            if (e.Value.GetType() == typeof(DBNull))
            {
                e.Value = null;
            }
        }

        /// <summary>
        /// Turns the row's dictionary symbol into the service-time view's Enabled value and sets
        /// the key button along with it. Absence enables both, payroll components enable the view
        /// but not the button, and any other type disables both.
        /// </summary>
        private void absencjatest_BindingFormatting(object sender, ConvertEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }
            if (e.Value.GetType() == typeof(DBNull))
            {
                e.Value = null;
            }


            // After DBNull is mapped to null above, a row with no symbol gives an empty
            // string here.
            string test = Convert.ToString(e.Value);

            if (test == TypySkladnikowPlac.SlownikA.Absencja.SymbolSlSkPl)
            {
                e.Value = buttonModyfKlucze.Enabled = true;
            }
            else if (test == TypySkladnikowPlac.SlownikS.SkladnikiPlac.SymbolSlSkPl)
            {
                e.Value = true;
                buttonModyfKlucze.Enabled = false;
            }
            else
            {
                e.Value = buttonModyfKlucze.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on every Shown event and re-applies the group visibility for the current type. The
        /// first time only, it runs an edit/browse round trip that drops and rebuilds every binding
        /// once the window exists, then places the cursor. Finally it syncs the BindingSource with
        /// the grid row.
        /// </summary>
        private void SlSkPl_Shown(object sender, EventArgs e)
        {
            typslownikaCombo_SelectedIndexChanged(this, null);

            if (this.firstSHOW)
            {
                this.SuspendLayout();
                this.KontrolkiTrybEDYCJA();
                this.KontrolkiTrybDATASHOW();
                this.firstSHOW = false;

                this.UstawKursorSiatki();
                this.ResumeLayout(true);
            }

            this.gridSkladniki.PerformLayout();
            this.gridSkladniki.Select();
            this.gridSkladniki_RowColChange(null, null);
        }

        private void miaraewidCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires also when the measure list is reloaded while browsing; the check limits
            // currency changes to edit mode, where the combo is enabled and writable.
            if (miaraewidCombo.Enabled && !miaraewidCombo.ReadOnly)
            {
                WlaczWylaczWczytywanieWaluty();
            }
        }

        /// <summary>
        /// Rejects a code that already exists, but only while the field is editable, which is the
        /// case only when adding. An empty code is left to the required-field check.
        /// </summary>
        private void kodskladnText__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.kodskladnText.Text) && this.kodskladnText.Enabled && 
                !this.kodskladnText.ReadOnly &&
                XSlSkPl.CzyIstnieje(this.kodskladnText.Text))
            {
                e.CriticalError = true;
                e.ErrorMessage = "Podany symbol już występuje";
            }
        }


        /// <summary>
        /// Lets the user pick a currency from the currency dictionary and puts the result into the
        /// field.
        /// </summary>
        private void walutaProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            CurrencyController cntrl = CurrencyController.DajUchwyt(this.UprawnieniaOperatora);
            CurrencyList xwyrodzaju = cntrl.Szukaj(this);
            this.walutaProstySlownik.Wartosc = (IKlasaDziedzinowa)xwyrodzaju;
        }


        /// <summary>
        /// Opens the income-type dictionary, starting from the current text, and copies the chosen
        /// entry's key into the field. Errors from the lookup are shown in a dialog; a failure to
        /// read the key leaves the text as it was.
        /// </summary>
        private void przychodProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            try
            {
                CntrlRefleksja refleksja = new CntrlRefleksja(this.UprawnieniaOperatora);
                IKlasaDziedzinowa klasadziedz = refleksja.DajKPSlRodzPrzySzukanie(przychodProstySlownik.Text, this);
                if (klasadziedz != null)
                {
                    try
                    {
                        przychodProstySlownik.Text = klasadziedz.I_DajKlucz();
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception e)
            {
                OknaDialogowe.ErrorSzablon(@"Wystąpił błąd w słowniku rodzajów przychodów", "Błąd", e);
            }
        }


        // reakcja na wybór kategorii składnika A,N,P,S
        private void typslownikaCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            groupOpisSymbolu.SuspendLayout();
            groupOpisAbsencji.SuspendLayout();
            groupOpisSkladnika.SuspendLayout();
            if (typslownikaCombo.SelectedValue != null)
            {
                // Only while editing, the selected symbol is fixed as the first character of the
                // code mask, followed by seven more positions.
                if (kontrolkiTrybEDYCJA)
                {
                    kodskladnText.EditMask = @">\" + typslownikaCombo.SelectedValue + @"AAAAAAA";
                }

                // Limits the component types to the selected dictionary symbol, for example
                // "SySlowSkPl='A'".
                bindingSourceTypSkPl.Filter = refCtrl.SKLPLDataSet.KPSlTypSkPl.SySlowSkPlColumn.ColumnName + "='" +
                                              typslownikaCombo.SelectedValue + "'";

                miaraewidCombo.DataSource = RodzajMiaryEwidLista.PobierzKolekcjeWgTypuSkladnika(typslownikaCombo.SelectedValue.ToString());
                // Selecting the first measure raises miaraewidCombo_SelectedIndexChanged, which
                // updates the currency field when editing.
                miaraewidCombo.SelectedIndex = 0;

                string raz = typslownikaCombo.SelectedValue.ToString();
                if (raz == TypSlownikaSklPlac.Absencja.Symbol)
                {
                    this.groupOpisAbsencji.Visible = true;
                    this.groupOpisSkladnika.Visible = false;
                }
                else
                {
                    this.groupOpisAbsencji.Visible = false;
                    this.groupOpisSkladnika.Visible = true;

                    // Non-absence types show the rounding group, so precision becomes required
                    // with a 0.01 step.
                    this.nudDokladnosc.Increment = 0.01;
                    nudDokladnosc._Wymagane = true;
                }
                // The links button stays hidden unless a current record exists and the type is
                // absence or ZUS sickness.
                this.btnPowiazania.Visible = false;
                if (PrzeksztalcenieDoXSlSkPl(false))
                {

                    this.btnPowiazania.Visible = (raz == TypSlownikaSklPlac.Absencja.Symbol
                                        || raz == TypSlownikaSklPlac.ZUSChorobowe.Symbol);
                }
            }
            else
            {

                groupOpisAbsencji.Visible = false;
                groupOpisSkladnika.Visible = false;
            }
            groupOpisSymbolu.ResumeLayout(true);
            groupOpisAbsencji.ResumeLayout(true);
            groupOpisSkladnika.ResumeLayout(true);
        }

        /// <summary>
        /// Replaces a group header with "składniki " plus the symbol and its description in upper
        /// case, for example "składniki A &lt;DESCRIPTION&gt;". If the symbol is not in ListaTypow,
        /// the lookup throws and the default text stays.
        /// </summary>
        private void gridSkladniki_GroupText(object sender, GroupTextEventArgs e)
        {
            try
            {
                e.Text = @"składniki " + e.GroupText + @" " +
                         TypSlownikaSklPlac.ListaTypow[e.GroupText].OpisBasis.ToUpper()
                    ;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Syncs the BindingSource with the grid row. A negative bookmark, which the code treats as
        /// a row with no record such as a group header, suspends binding and disables Zmien, Usun
        /// and OK. A real row resumes binding, enables them and moves the position to its bookmark.
        /// </summary>
        private void gridSkladniki_RowColChange(object sender, RowColChangeEventArgs e)
        {
            int current_row = this.gridSkladniki.Row;

            // Right after a filter change the row index is moved down one unless it is already the
            // last row; for example row 2 of 5 becomes 3.
            if (this.zmianafiltra == true)
            {
                this.zmianafiltra = false;
                if (current_row < this.gridSkladniki.RowCount - 1)
                {
                    current_row++;
                }
            }

            int nowwymiar = this.gridSkladniki.RowBookmark(current_row);
            if (!this.firstSHOW)
            {
                // The buttons change only when the suspended state changes, so moving between two
                // data rows does not keep re-enabling them.
                if (nowwymiar < 0)
                {
                    if (!this.bindingSource.IsBindingSuspended)
                    {
                        this.bindingSource.SuspendBinding();
                        this.infraForm4Buttons.BtnZmien.Enabled = false; // te 2
                        this.infraForm4Buttons.BtnUsun.Enabled = false;
                        this.infraForm4Buttons.BtnOk.Enabled = false;
                    }
                }
                else
                {

                    if (this.bindingSource.IsBindingSuspended)
                    {
                        this.bindingSource.ResumeBinding();
                        this.infraForm4Buttons.BtnZmien.Enabled = true; // te 2
                        this.infraForm4Buttons.BtnUsun.Enabled = true;
                        this.infraForm4Buttons.BtnOk.Enabled = true;
                    }

                    this.bindingSource.Position = nowwymiar;
                }
            }
        }

        private void gridSkladniki_AfterFilter(object sender, FilterEventArgs e)
        {
            this.gridSkladniki_RowColChange(null, null);
        }

        /// <summary>
        /// Shows the current record's last update date and the description of its operator in the
        /// status bar, and clears both when there is no convertible row.
        /// </summary>
        private void bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            bool ok = true;
            XSlSkPl kp = null;
            DataRow drow = null;
            try
            {
                drow = ((DataRowView) this.bindingSource.Current).Row;
                if (drow == null)
                    ok = false;
            }
            catch (Exception)
            {
                ok = false;
            }

            if (ok)
            {
                try
                {
                    kp = XSlSkPl.DataRow2XSlSkPl(drow);
                }
                catch (Exception)
                {
                    ok = false;
                }
            }

            if (ok)
            {
                this.statusDataAktualizacji.Text = kp.dataCzas.ToShortDateString();
                this.statusOperator.Text = this.refCtrl.UprawnieniaOperatora.DajOpisUzytkownika(kp.oper);
            }
            else
            {
                this.statusDataAktualizacji.Text = this.statusOperator.Text = "";
            }
        }

        /// <summary>
        /// Re-filters after the period radio changes, gives the grid focus, and nudges the position
        /// so the details show the new current row.
        /// </summary>
        private void WarunkiFiltrowania_Changed(object sender, EventArgs e)
        {
            this.WarunkiFiltrowania();
            this.gridSkladniki.Select();

            this.SZTUCZKA();
        }

        /// <summary>
        /// Used in selection mode: it closes only if a current record could be read, with bylbtnOK
        /// telling Szukaj to return it.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (PrzeksztalcenieDoXSlSkPl())
            {
                bylbtnOK = true;

                Close();
            }
        }

        /// <summary>
        /// Starts adding a record. It shows the description tab and removes the key and
        /// service-time tabs, since a new code has no child rows yet; KontrolkiTrybDATASHOW
        /// restores them. Controls are cleared after the bindings are removed, so the current row
        /// keeps its data.
        /// </summary>
        private void btnDopisz_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (this.tabOpis.SelectedTab != this.tabpageCharakterystyka)
            {
                this.tabOpis.SelectedTab = this.tabpageCharakterystyka;
            }
            this.tabOpis.TabPages.Remove(this.tabpageKluczeZalicz);
            this.tabOpis.TabPages.Remove(this.tabpageStaz);

            nowyNrTablicyKP = 0;
            
            trybPracy = TrybPracyDopiszModyfikujEnum.Dopisz;
            KontrolkiTrybEDYCJA();


            KontrolkiCzyszczenieZawartosci();

            // Chooses the starting dictionary type. An empty list gives absence, a selected group
            // header gives that group's symbol, and otherwise the type shown for the current
            // record stays selected.
            if (bindingSource.Count == 0)
            {
                typslownikaCombo.SelectedValue = TypSlownikaSklPlac.Absencja.Symbol;
            }
            else if (bindingSource.IsBindingSuspended)
            {
                try
                {
                    GroupRow row = (gridSkladniki.Splits[0].Rows[gridSkladniki.Row]) as GroupRow;
                    typslownikaCombo.SelectedValue = row.GroupedText;
                }
                catch
                {
                    typslownikaCombo.SelectedValue = TypSlownikaSklPlac.Absencja.Symbol;
                }
            }

            // Called directly because setting the same value does not raise SelectedIndexChanged,
            // yet the mask, type filter, measures and group visibility must match the chosen type.
            typslownikaCombo_SelectedIndexChanged(this, null); // while dopisywania items are not refreshed but changeindex event
            // is not triggered this assume proper groupbox visibility
            WlaczWylaczWczytywanieWaluty();
            kodskladnText.Select();
            ResumeLayout(true);
        }

        /// <summary>
        /// Starts modifying the current record. The row is copied first, and its table number and
        /// code go to the child views because their bindings are removed in edit mode. Type and
        /// code are then locked so the record's key cannot change.
        /// </summary>
        private void btnZmien_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoXSlSkPl())
            {
                return;
            }
            nowyNrTablicyKP = returnKPSl.nrTablicyKP;

            SuspendLayout();
            gridSkladniki.SelectedRows.Clear();
            gridSkladniki.SelectedRows.Add(gridSkladniki.Row);

            trybPracy = TrybPracyDopiszModyfikujEnum.Modyfikuj;
            KontrolkiTrybEDYCJA();
            // Table number 0 means no limit table and is shown as an empty field.
            kontrolkaLimityView.NrTablicyKP = nowyNrTablicyKP != 0 ? nowyNrTablicyKP.ToString() : "";
            kontrolkaStazKluczOdliczView.KodSkl = returnKPSl.kodSkl;


            typslownikaCombo.ReadOnly = true;
            this.kodskladnText.ReadOnly = true;

            if (this.tabOpis.TabPages[this.tabOpis.SelectedIndex] == this.tabpageCharakterystyka)
                this.nazwaText.Select();
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Deletes the current component after two checks. A component that still has linked
        /// objects is refused with XKP026, and the user must confirm. After a successful delete the
        /// position moves back one row; on failure a warning is shown.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoXSlSkPl())
            {
                return;
            }
            if (refCtrl.PowiazaniaObiektuKodSkl(returnKPSl))
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP026("SYMBOL SKŁADNIKA PŁAC"));
                return;
            }
            if (
                OknaDialogowe.QuestionSzablon("Czy usunąć składnik: \n" + returnKPSl.kodSkl + "  " + returnKPSl.nazwaSkr + " ?") !=
                DialogResult.Yes) return;
            {
                if (refCtrl.UsuniecieZapisu(returnKPSl, this))
                {
                    this.bindingSource.MovePrevious();
                    return;
                }
                else
                {
                    OknaDialogowe.WarningSzablon(KomunikatyGARMETOR.XKP.XKP019("CHARAKTERYSTYKA SKŁADNIKA PŁAC"));
                    return;
                }
            }
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the edit in three steps: form validation, building the record, and saving. Any
        /// failed step keeps edit mode open. Success returns to browse mode, rebinds, and moves the
        /// cursor to the saved code.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                if (NoweWartosciXSlSkPl())
                {   
                    if (!ZapisDanych()) return;


                    trybPracy = TrybPracyDopiszModyfikujEnum.Przegladanie;
                    KontrolkiTrybDATASHOW();

                    UstawKursorSiatki();
                }
            }
        }


        /// <summary>
        /// Cancels editing. When adding on a group header or into an empty list there is no current
        /// record for the restored bindings to show, so the controls are cleared by hand.
        /// </summary>
        private void buttonAnuluj_Click(object sender, EventArgs e)
        {
            if ((trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz && bindingSource.IsBindingSuspended) ||
                bindingSource.Count == 0)
            {
                KontrolkiCzyszczenieZawartosci();
                typslownikaCombo.SelectedItem = null;
            }
            trybPracy = TrybPracyDopiszModyfikujEnum.Przegladanie;
            KontrolkiTrybDATASHOW();
        }

       


        /// <summary>
        /// Opens the limit-header dictionary in full-handling mode with this window as owner.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CtrlKPLimity.DajUchwyt(refCtrl.UprawnieniaOperatora).WywolanieSlLimityNaglowkiPomocZPelnaObsluga(null, this);
        }

        /// <summary>
        /// Attaches what the tab being opened needs. For a limit tab, the shared limit view is
        /// loaded with monthly or yearly limits and moved onto that page. For the key tab, its code
        /// binding is added. For the service-time tab, its bindings are added. Code and
        /// table-number bindings are added only while browsing, since edit mode feeds those values
        /// by hand.
        /// </summary>
        private void tabOpis_Selecting(object sender, TabControlCancelEventArgs e)
        {
            bool add = false;
            if (e.TabPage == tabpageLimitMC)
            {
                this.kontrolkaLimityView.UstawLimityMC(this.refCtrl.RefCtrlKPLimity);
                add = true;
            }
            else if (e.TabPage == tabpageLimitROK)
            {
                this.kontrolkaLimityView.UstawLimityROK(this.refCtrl.RefCtrlKPLimity);
                add = true;
            }
            else if (e.TabPage == this.tabpageKluczeZalicz)
            {
                this.panelKluczeZaliczeniaButtons.Visible = true;

                this.kontrolkaKlZalView.DataBindings.Add(kontrolkaKlZalViewBinding);
                buttonModyfKlucze.Enabled = true;
            }
            else if (e.TabPage == tabpageStaz)
            {
                this.panelKluczeZaliczeniaButtons.Visible = true;
                if (trybPracy == TrybPracyDopiszModyfikujEnum.Przegladanie)
                {
                    kontrolkaStazKluczOdliczView.DataBindings.Add(this.kontrolkaStazKluczOdliczViewBinding);
                }
                kontrolkaStazKluczOdliczView.DataBindings.Add(kontrolkaStazAbsencjaTestBinding);
            }

            if (add)
            {
                e.TabPage.Controls.Add(this.kontrolkaLimityView);
                if (trybPracy == TrybPracyDopiszModyfikujEnum.Przegladanie)
                {
                    this.kontrolkaLimityView.DataBindings.Add(this.kontrolkaLimityViewBinding);
                }
            }
        }

        /// <summary>
        /// Clears the bindings of the tab being left, so the Add calls in tabOpis_Selecting never
        /// put the same binding into a collection twice. It also takes the shared limit view off
        /// its page.
        /// </summary>
        private void tabOpis_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage == this.tabpageKluczeZalicz)
            {
                this.kontrolkaKlZalView.DataBindings.Clear();
                this.panelKluczeZaliczeniaButtons.Visible = false;
            }
            else if (e.TabPage == this.tabpageStaz)
            {
                this.kontrolkaStazKluczOdliczView.DataBindings.Clear();
                this.panelKluczeZaliczeniaButtons.Visible = false;
            }
            else if (e.TabPage == this.tabpageLimitMC || e.TabPage == this.tabpageLimitROK)
            {
                this.kontrolkaLimityView.DataBindings.Clear();
                if (e.TabPage.Controls.Contains(this.kontrolkaLimityView))
                {
                    e.TabPage.Controls.Remove(this.kontrolkaLimityView);
                }
            }
        }

        /// <summary>
        /// Opens ManageListContentForm for the current component. On the key tab it edits the
        /// component's counting-key descriptions; on the service-time tab it edits the service
        /// types the absence should reduce. The grid row index is restored afterwards.
        /// </summary>
        private void buttonModyfKluczeZalicz_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoXSlSkPl())
            {
                return;
            }
          

            int currentRow = this.gridSkladniki.Row;

            if (this.tabOpis.SelectedTab == this.tabpageKluczeZalicz)
            {
                this.SLSKPLdataprovider.TrescPanelOpis = "Wybierz w prawym panelu zestaw kluczy zaliczenia do opisu za pomocą składnika płacowego: " + returnKPSl.kodSkl + " (" + returnKPSl.nazwaSkr + ")";
                this.SLSKPLdataprovider.PanelOpis_Visible = true;

                this.SLSKPLdataprovider.ReloadData(this.refCtrl, returnKPSl);
                new ManageListContentForm().OtworzDoEdycji(this.SLSKPLdataprovider, this);
            }
            else if (this.tabOpis.SelectedTab == this.tabpageStaz)
            {
                this.SLKPSTAZdataprovider.TrescPanelOpis = "Wybierz do prawego panelu rodzaje stażu, które absencja powinna obniżyć";
                this.SLKPSTAZdataprovider.PanelOpis_Visible = true;
                this.SLKPSTAZdataprovider.PanelNaglProstySlownik_Visible = true;
                this.SLKPSTAZdataprovider.NaglowekProstySlownik_TypDanych = TypDanychProstySlownikEnum.XSlSkPl;
                this.SLKPSTAZdataprovider.NaglowekProstySlownik_Wartosc = returnKPSl;
                this.SLKPSTAZdataprovider.ReloadData(this.refCtrl, returnKPSl);
                new ManageListContentForm().OtworzDoEdycji(this.SLKPSTAZdataprovider, this);
            }
            this.gridSkladniki.Row = currentRow;
        }

        /// <summary>
        /// Reloads the data set from the database through the controller, then nudges the position
        /// so the detail controls show the reloaded row.
        /// </summary>
        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            // odswiezenie biezach danych SkPl
            this.refCtrl.OdswiezenieDanychKPSKLPLDataSet();


            this.SZTUCZKA();
        }

        /// <summary>
        /// Negative precision is a critical error; zero and positive values pass, and any earlier
        /// error text is cleared.
        /// </summary>
        private void nudDokladnosc__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            if ((decimal)nudDokladnosc.Value < 0.0m)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Wartości ujemne nie są dopuszczalne";
            }
            else
            {
                e.CriticalError = false;
                e.ErrorMessage = "";
            }
            
        }

        /// <summary>
        /// Shows the links window for the current absence or ZUS sickness component, with the links
        /// the controller loaded. The three records chosen there are saved only when the window
        /// returns OK.
        /// </summary>
        private void btnPowiazania_Click(object sender, EventArgs e)
        {
            if (!this.PrzeksztalcenieDoXSlSkPl(false))
            {
                return;
            }

            if (this.returnKPSl == null)
                return;

            KPSKLPLDataSet ds = this.refCtrl.DajPowiazania(this.returnKPSl);
            using (FrmPowiazania frm = new FrmPowiazania())
            {
                DialogResult result1 = frm.PokazOkno(this, this.returnKPSl, ds, this.refCtrl);
                if (result1 == DialogResult.OK)
                {
                    this.refCtrl.ZapiszPowiazania(frm.XSlSkPlAbs, frm.XSlSkPlP_1, frm.XSlSkPlP_2);
                }
            }
        }
    }
}
