/*
 * Shows a dialog for picking people from a list whose rows come from a data set supplied by the
 * context controller passed to the constructor. The constructor binds that data, sets up the
 * toolbar and the split-button drop-downs, and subscribes the window to a static event, so
 * PowiadomienieModyfikacjaXKOP reloads the data of every window still subscribed. FormClosing
 * removes the subscription. The row filter is built from two fragments, one from the status tree
 * check boxes and one from a chosen organizational-structure node, and ZmianaWarunkowFiltrowania
 * joins them with AND. In single-choice mode, Enter or the OK item passes the grid's selected rows
 * to the context's selected-person object and hides the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using Infra;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.IkonyStandard;
using Infra.GarmeTor.XKP;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Wspolne.Model;


namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Klasa reprezentuje okno dialogowe prezentujące listę wszystkich osób z XKOP.
    /// Stanowi ono interfejs wyboru osoby z listy wszystkich osób w poszukiwaniu
    /// jednej lub wielu osób posiadających określone cechy wyszukiwania zdefiniowane w 
    /// sekcji "Wyszukiwanie [alt+S]".
    /// </summary>
    public class OknoWyborOsobXKOP:OknoWyboruKP
    {

        /// <summary>
        /// Created in InitDropDownButton. The tab-change handler swaps dropdownStrukt and
        /// dropdownStatus onto the first split button, while dropdownGrid stays on the second.
        /// </summary>
        private ToolStripDropDown dropdownStrukt;
        private ToolStripDropDown dropdownStatus;
        private ToolStripDropDown dropdownGrid;
        private ToolStripItemImageScaling imageScaling;
        /// <summary>
        /// Items of the structure drop-down: one applies the structure filter for the selected tree
        /// node, the other clears only that part of the filter.
        /// </summary>
        private ToolStripButton toolstripbuttonFiltrujWgSO;
        private ToolStripButton toolstripbuttonResetujFiltrWgSO;
        private ToolStripButton toolstripbuttonZwinWszystko;
        private ToolStripButton toolstripbuttonRozwinWszystko;
        private ToolStripButton toolstripbuttonZaznaczWszystkie;
        private ToolStripButton toolstripbuttonOK;

        /// <summary>
        /// Obtained in the constructor and may be null there, so the structure-filter click tries
        /// to obtain it again before use.
        /// </summary>
        private CntrlXSODef ctrlXSODef;

        // Referencja stała do obiektu kontrolera kontekstowego edycji osób pracujących dla kadr w firmie 
        public readonly ICtrlKontekstowaXKOP refCtrlKontekstowa; 

        private ToolStripButton zmienikony;
        private ToolStripButton podpisyikony;
        /// <summary>
        /// Interface view of the data set. It first points at the designer-created
        /// wyborosobDataSet, and InitDataSources then replaces it with the context's data set.
        /// </summary>
        private IWYBOROSOBDataSet dataset;
        /// <summary>
        /// Typed data set built in InitializeComponent. Here it only supplies a column name, which
        /// must match the context's table.
        /// </summary>
        protected WYBOROSOBXKOPDataSet wyborosobDataSet;
        protected BindingSource wyborosobBindingSource;
        protected IWYBOROSOBDataSet RefWYBOROSOBDataSet { get { return dataset; } }

        /// <summary>
        /// Overwritten from global parameters in InitToolStrip.
        /// </summary>
        private ToolStripItemDisplayStyle displayStyle = ToolStripItemDisplayStyle.ImageAndText;
        /// <summary>
        /// Row-filter expression fragments. An empty string means that source adds no condition.
        /// </summary>
        private string filtrStatus = "";
        private string filtrStruktOrg = "";

        /// <summary>
        /// Changed only through UstawTrybPracySlownika. The KeyDown handler reads it to decide
        /// whether Enter confirms.
        /// </summary>
        private TrybPracySlownikaEnum trybPracySlownika = TrybPracySlownikaEnum.ZaznaczanieListy;
        public TrybPracySlownikaEnum TrybPracySlownika { get { return trybPracySlownika; } }


        /// <summary>
        /// Builds only the designer controls, so refCtrlKontekstowa stays null, which is why
        /// ParametryStrukturyOrg checks it.
        /// </summary>
        protected OknoWyborOsobXKOP()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor okna wyboru osób XKOP.
        /// </summary>
        /// <param name="ctrlkontekstowa">Referencja do obiektu określającego kontekst edycji i jej parametry.</param>
        public OknoWyborOsobXKOP(ICtrlKontekstowaXKOP ctrlkontekstowa)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces the caption set inside InitializeComponent.
            this.Text = "INFRA-KADRY";

            refCtrlKontekstowa = ctrlkontekstowa;
            ctrlXSODef = CntrlXSODef.DajUchwyt(refCtrlKontekstowa.UprawnieniaOperatora);
            
            // Must be set before InitFinite, which reads SelectedTab to pick the drop-down for the
            // first split button.
            tabOknoWyboruKP.SelectedTab = tabpageStatus;
            // Only temporary, because InitDataSources overwrites it with the context's data set.
            dataset = wyborosobDataSet;

            // InitDropDownButton must run before InitFinite, because the tab handler InitFinite
            // calls assigns dropdownStatus or dropdownStrukt, which would still be null otherwise.
            InitDataSources();
            InitToolStrip();
            InitDropDownButton();
            InitFinite();

            // A static event keeps a reference to this form, so the handler is removed in
            // FormClosing to stop closed windows from being refreshed.
            ModyfikacjaXKOP += new ModyfikacjaXKOPHandler(OdswiezenieGrida);
            FormClosing += new FormClosingEventHandler(OknoWyborOsobXKOP_FormClosing);
            KeyDown += new KeyEventHandler(OknoWyborOsobXKOP_KeyDown);
        }

        private void tabpageStatus_Enter(object sender, EventArgs e)
        {
            // Drawing is paused so the grid does not repaint for each intermediate check state.
            gridOknoWyboruKP.Redraw = false;            
            // Żeby odświeżyła się lista osób w gridzie po wyjściu z okna wyboru
            treeStatus.Nodes[0].Checked = false;            
            // Unchecking and then rechecking makes two real changes, so the tree raises its check
            // events even if the root was already checked.
            treeStatus.Nodes[0].Checked = true;

            gridOknoWyboruKP.Redraw = true;
        }

        #region Modyfikacja XKOP

        #region ZMIENNA - DECYZYJNA - WYCZYSZCZENIE
        /// <summary>
        /// Static, so one invocation list is shared by every instance of the window.
        /// </summary>
        [Category(" Infra"), Browsable(true)]
        static private event ModyfikacjaXKOPHandler ModyfikacjaXKOP;


        /// <summary>
        /// Powiadamia otwarte okna wyboru osób o modyfikacji XKOP,
        /// co powoduje odświeżenie ich list osób.
        /// </summary>
        static public void PowiadomienieModyfikacjaXKOP()
        {
            // Null when no window is subscribed, for example when none is open.
            if (ModyfikacjaXKOP != null)
                ModyfikacjaXKOP();
        }

        #endregion



        #endregion

        /// <summary>
        /// Binds the grid to the context's table through wyborosobBindingSource, so Sort and Filter
        /// set on the binding source act on the grid.
        /// </summary>
        private void InitDataSources()
        {
            dataset = refCtrlKontekstowa.WyborOsobKontekst.WyborOsobDataSet;
            // The table is looked up by the name of XKOPforWYBOROSOB inside ObiektDataSet, not
            // taken from that typed table directly.
            DataTable obiektTable = dataset.ObiektDataSet.Tables[dataset.XKOPforWYBOROSOB.TableName];
            
            string xkopkomorka = wyborosobDataSet.XKOP._KomorkaOpisColumn.ColumnName;
            if (obiektTable.Columns.Contains(xkopkomorka))
            {
                // Computed column: cell code, a space, then NazwaSkr of the parent row reached
                // through relation KPSlKOrg_XKOP. For example, code 1234567 with parent NazwaSkr
                // ADM gives "1234567 ADM". The relation must exist in ObiektDataSet for this
                // expression to be accepted.
                obiektTable.Columns[xkopkomorka].Expression = "_KomorkaKod + ' ' + Parent(KPSlKOrg_XKOP).NazwaSkr";
            }

            object dataSource = dataset.ObiektDataSet;
            string dataMember = obiektTable.TableName;
            wyborosobBindingSource.DataSource = dataSource;
            wyborosobBindingSource.DataMember = dataMember;

            // The member name is null because the binding source already carries DataMember.
            gridOknoWyboruKP.SetDataBinding(wyborosobBindingSource, null);
            // Subscribed before the initial sort, so the handler's copy mirrors whatever the
            // binding source holds.
            gridOknoWyboruKP.AfterSort += gridOknoWyboruKP_AfterSort;
            // Default order is surname, then first name, then second name.
            wyborosobBindingSource.Sort = "Nazwisko, Imie1, Imie2";
            // Gives the selected-persons view the same order so both lists read alike.
            dataset.XKOPWybraneOsobyforWYBOROSOB.DefaultView.Sort = wyborosobBindingSource.Sort;

        }

        void gridOknoWyboruKP_AfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            // Copies the binding source's current sort to the selected-persons view after a column
            // sort in the grid.
            dataset.XKOPWybraneOsobyforWYBOROSOB.DefaultView.Sort = wyborosobBindingSource.Sort;            
        }

        /// <summary>
        /// Applies the global icon settings only to items already on toolOknoWyboruKP. Drop-down
        /// items live in separate ToolStripDropDown containers and keep their defaults.
        /// </summary>
        protected virtual void InitToolStrip() {

            // Skalowanie ikon - ikona w oryginalnym rozmiarze lub jest dostosowywana do rozmiaru guzika
            if (ParametryKP.IkonaSkaluj) 
                imageScaling = ToolStripItemImageScaling.SizeToFit;
            else
                imageScaling = ToolStripItemImageScaling.None;

            // wyświetlanie napisu razem z ikoną na guziku lub tylko ikony
            if (ParametryKP.IkonaNapis) 
                displayStyle = ToolStripItemDisplayStyle.ImageAndText;
            else                 
                displayStyle = ToolStripItemDisplayStyle.Image;


            foreach (ToolStripItem toolStripItem in toolOknoWyboruKP.Items)
            {
                toolStripItem.DisplayStyle = displayStyle;
                toolStripItem.ImageScaling = imageScaling;                
            }
        }

        /// <summary>
        /// Metoda konfigurująca dropdowniki guziorów ToolStripSplitButton
        /// </summary>
        private void InitDropDownButton()
        {
            // Three containers are created here, but the only items added are the structure pair
            // and the grid pair.
            dropdownStrukt = new ToolStripDropDown();
            dropdownStatus = new ToolStripDropDown();
            dropdownGrid = new ToolStripDropDown();

            // Drzewo Struktura Organizacyjna ma "DropDownButtons":="Filtruj..." i "Resetuj..."
            toolstripbuttonFiltrujWgSO = new ToolStripButton("OK");
            toolstripbuttonFiltrujWgSO.Click += new EventHandler(toolstripbuttonFiltrujWgSO_Click);
            toolstripbuttonResetujFiltrWgSO = new ToolStripButton("Resetuj filtry wg struktury organizacyjnej");
            toolstripbuttonResetujFiltrWgSO.Click += new EventHandler(toolstripbuttonResetujFiltrWgSO_Click);
            dropdownStrukt.Items.AddRange(new ToolStripItem[] { toolstripbuttonFiltrujWgSO, toolstripbuttonResetujFiltrWgSO });
            // The default item runs when the main part of the split button is clicked. Its text is
            // copied by hand so the button face names that action.
            splitbutton1OknoWyboruKP.DefaultItem = toolstripbuttonFiltrujWgSO;
            splitbutton1OknoWyboruKP.Text = splitbutton1OknoWyboruKP.DefaultItem.Text;

            // The grid drop-down is attached once here. The first split button gets its drop-down
            // in the tab-change handler.
            splitbutton2OknoWyboruKP.DropDown = dropdownGrid;
            // Grid ma "DropDownButtons":"Zaznacz wszystkie osoby"
            toolstripbuttonZaznaczWszystkie = new ToolStripButton("&Zaznacz wszystkie osoby");
            toolstripbuttonZaznaczWszystkie.Click += new EventHandler(toolstripbuttonZaznaczWszystkie_Click);
            toolstripbuttonOK = new ToolStripButton("&OK");
            toolstripbuttonOK.Click += new EventHandler(toolstripbuttonOK_Click);
            // Hidden until UstawTrybPracySlownika switches to single-choice mode.
            toolstripbuttonOK.Visible = false;
            dropdownGrid.Items.AddRange(new ToolStripItem[] { toolstripbuttonZaznaczWszystkie, toolstripbuttonOK });
            splitbutton2OknoWyboruKP.DefaultItem = toolstripbuttonZaznaczWszystkie;
            splitbutton2OknoWyboruKP.Text = splitbutton2OknoWyboruKP.DefaultItem.Text;
        }

        /// <summary>
        /// Procedura odpowiedzialna za aktywację guzików i podpowiedzi w momencie otwarcia
        /// okna wyboru osób. Procedura powinna być wywołana na
        /// końcu procedury konstruktora klsay OknoWyborOsobXKOP.
        /// </summary>
        private void InitFinite()
        {
            // Ustawienia dotyczące stanu GUI przy otwarciu okna głównego
            tabOknoWyboruKP_SelectedIndexChanged(null, null);
            
            // ustawienie kontroli na gridzie głównym
            gridOknoWyboruKP.Select();

        }

        /// <summary>
        /// Metoda wywoływana w procedurze InitControls dla okna nadrzędnego
        /// </summary>
        protected override void ParametryStrukturyOrg()
        {
            // Returns early when no context has been assigned, as with the parameterless
            // constructor.
            if (refCtrlKontekstowa == null)
                return;
            if (refCtrlKontekstowa.XKPFirmaCechy == null) 
                return;

            // Predefiniuj nagłówek na bazie firmy operatora
            ucXSOTree.NazwaFirmy = refCtrlKontekstowa.XKPFirmaCechy.naSkrFirmy;
        }

        public override void WywolanieInfraMenu(IWin32Window oknoRodzica)
        {
            // Data is reloaded before the modal dialog opens. The OK item ends ShowDialog by
            // calling Hide, which leaves the form undisposed for the next call.
            OdswiezenieGrida();            
            this.ShowDialog(oknoRodzica);
        }

        public override Uprawnienia UprawnieniaOperatora { get { return refCtrlKontekstowa.UprawnieniaOperatora; } }

        private void OknoWyborOsobXKOP_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms only in single-choice mode. In list-marking mode the key does nothing
            // here.
            if (TrybPracySlownika == TrybPracySlownikaEnum.WybieranieElementu && e.KeyCode == Keys.Return)            
                toolstripbuttonOK.PerformClick();            
        }

        private void OknoWyborOsobXKOP_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Delegate removal compares target and method, so a fresh delegate instance
                // removes the one added in the constructor. Any exception is swallowed so closing
                // goes ahead.
                ModyfikacjaXKOP -= new ModyfikacjaXKOPHandler(OdswiezenieGrida);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chooses the first split button's drop-down and the visibility of the lower button panel
        /// for the current tab. Tabs other than these two leave both unchanged. InitFinite calls it
        /// with null arguments.
        /// </summary>
        private void tabOknoWyboruKP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabOknoWyboruKP.SelectedTab == tabpageStatus)
            {
                splitbutton1OknoWyboruKP.DropDown = dropdownStatus;
                panel1toolbuttons.Visible = false;                
            }
            else if (tabOknoWyboruKP.SelectedTab == tabpageStruktOrg)
            {
                splitbutton1OknoWyboruKP.DropDown = dropdownStrukt;
                panel1toolbuttons.Visible = true;
            }
        }

        /// <summary>
        /// Looks up the default structure model for the company period and its list, makes sure a
        /// structure controller exists, reads the selected tree node, and loads that node's
        /// definition element. Each failed step shows a message and returns, leaving the current
        /// filter in force.
        /// </summary>
        private void toolstripbuttonFiltrujWgSO_Click(object sender, EventArgs e)
        {            
            // Szukanie domyślnej definicji struktury organizacyjnej            
            int numdef = 0;

            // Determinowanie okresu

            numdef = XSOUser.DajNrDef(CntrlXOkresy.okresFirmy.okresO, XKPConst.SymbolModulu, TypModeluXSO.Podstawowy.Symbol[0]);
            // A negative number means no default model of the basic type is defined for this
            // module.
            if (numdef < 0)
            {   // Nie ma domyślnego modelu struktury organizacyjnej
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP014("podstawowego", XKPConst.SymbolModulu));
                return;
            }


            XSOWykaz wykaz = XSOWykaz.DajObiekt(numdef, CntrlXOkresy.okresFirmy.okresO);
            if (wykaz == null)
            {   // Nie ma wykazu struktury organizacyjnej dla numeru definicji struktury organizacyjn
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008("WYKAZ MODELI STRUKTURY ORGANIZACYJNEJ"));
                return;
            }

            // Retried here because the constructor's attempt may have returned null.
            if (ctrlXSODef == null)
            {
                ctrlXSODef = CntrlXSODef.DajUchwyt(refCtrlKontekstowa.UprawnieniaOperatora);
                if (ctrlXSODef == null)
                {   // Brak uchwytu do kontrola struktury
                    OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP001("DEFINICJI STRUKTURY ORGANIZACYJNEJ"));
                    return;
                }
            }

           
            XSODef xsodef = null;
            WezelModelu wezel = null;
            // Any exception while reading the selected element is treated the same as having no
            // selection.
            try
            {
                wezel = this.ucXSOTree.WybranyElement;
            }
            catch
            {
             // do nothing
            }
            if (wezel == null)
            {   // Brak wybranego elementu definicji
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015(""));
                return;
            }

            try
            {
                // Looked up by the list's period and definition number plus the node's position
                // number. An exception is treated as a missing element.
                xsodef = XSODef.DajObiekt(wykaz.okresO, wykaz.nrDef, (int)wezel.LpPoz);
            }
            catch
            {   // Nie ma odpowiedniego elementu
            }
            if (xsodef == null)
            {   // Nie ma odpowiedniego wykazu struktury organizacyjnej
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008("ELEMENT DEFINICJI STRUKTURY ORGANIZACYJNEJ"));
                return;
            }

            ZmianaWarunkowFiltrowaniaWgSO(xsodef);

        }

        private void toolstripbuttonResetujFiltrWgSO_Click(object sender, EventArgs e)
        {
            // Clears only the structure fragment, so the status conditions stay applied.
            filtrStruktOrg = "";
            ZmianaWarunkowFiltrowania();            
        }

        private void toolstripbuttonZaznaczWszystkie_Click(object sender, EventArgs e)
        {
            // Zaznaczenie wszystkich wierszy gridu natywnydla tej formy gridu            
            gridOknoWyboruKP.Row = 0;
            gridOknoWyboruKP.Col = 0;
            // Extends the selection from row 0 to the last row index. For example, 2 fixed rows
            // plus 50 data rows give Rows.Count 52 and RowSel 51.
            gridOknoWyboruKP.RowSel = gridOknoWyboruKP.Rows.Count - 1;
            splitbutton2OknoWyboruKP.DefaultItem = toolstripbuttonZaznaczWszystkie;
            splitbutton2OknoWyboruKP.Text = splitbutton2OknoWyboruKP.DefaultItem.Text;
        }

        protected virtual void toolstripbuttonOK_Click(object sender, EventArgs e)
        {
            // The selection is read from the grid itself, so it reflects the current sort and
            // filter.
            IXKOPWybraneOsobyDataTable xkopWybraneOsobyTable = RefWYBOROSOBDataSet.WybraneOsoby(this.gridOknoWyboruKP);            
            refCtrlKontekstowa.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(xkopWybraneOsobyTable);            
            // Hide, not Close, ends the modal loop while keeping subscriptions and data for the
            // next WywolanieInfraMenu.
            Hide();
        }

        private void toolstripbuttonZwinWszystko_Click(object sender, EventArgs e)
        {
            // Zwinięcie wszystkich wierszy struktury organizacyjnej do poziomu 1            
            splitbutton1OknoWyboruKP.DefaultItem = toolstripbuttonZwinWszystko;
            splitbutton1OknoWyboruKP.Text = splitbutton1OknoWyboruKP.DefaultItem.Text;
        }

        private void toolstripbuttonRozwinWszystko_Click(object sender, EventArgs e)
        {
            // Rozwinięcie wszystkich wierszy struktury organizacyjnej           
            splitbutton1OknoWyboruKP.DefaultItem = toolstripbuttonRozwinWszystko;
            splitbutton1OknoWyboruKP.Text = splitbutton1OknoWyboruKP.DefaultItem.Text;
        }


        /// <summary>
        /// ListBox mode lets many rows be marked. Row mode is single-row choice confirmed by OK or
        /// Enter.
        /// </summary>
        public virtual void UstawTrybPracySlownika(TrybPracySlownikaEnum trybpracy)
        {
            switch (trybpracy)
            {
                case TrybPracySlownikaEnum.ZaznaczanieListy:
                    gridOknoWyboruKP.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
                    splitbutton2OknoWyboruKP.DefaultItem = toolstripbuttonZaznaczWszystkie;
                    toolstripbuttonZaznaczWszystkie.Visible = true;
                    toolstripbuttonOK.Visible = false;
                    break;
                case TrybPracySlownikaEnum.WybieranieElementu:
                    gridOknoWyboruKP.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
                    splitbutton2OknoWyboruKP.DefaultItem = toolstripbuttonOK;
                    toolstripbuttonZaznaczWszystkie.Visible = false;
                    toolstripbuttonOK.Visible = true;
                    refCtrlKontekstowa.WybranaOsoba.WyborOsobyIndeks(-1, false); // odznaczenie wszystkich osób
                    break;
            }
            // The button face is refreshed after either branch has set the new default item.
            splitbutton2OknoWyboruKP.Text = splitbutton2OknoWyboruKP.DefaultItem.Text;
            // Stored last, so the KeyDown handler sees the new mode only after the controls are
            // switched.
            trybPracySlownika = trybpracy;

        }

        private void ZmianaWarunkowFiltrowania()
        {
            // The product of the lengths is below 1 exactly when either fragment is empty, so AND
            // is added only when both exist. For example, "(Status='P' OR Status='U')" and
            // "_KomorkaKod='1234567'" are joined with " AND ". If both are empty, the filter is
            // empty and shows every row.
            string spacja = filtrStatus.Length * filtrStruktOrg.Length < 1 ? "" : " AND ";
            string filtr = "";
            filtr = filtrStatus + spacja + filtrStruktOrg;            
            // Set on both the grid and the binding source so they apply the same condition.
            gridOknoWyboruKP.OriginalFilter = filtr;
            wyborosobBindingSource.Filter = filtr;

            // Natychmiastowe wymuszenie odmalowania grida głównego, jeżeli to konieczne
            gridOknoWyboruKP.Redraw = true;            
            gridOknoWyboruKP.Refresh ();
        }

        /// <summary>
        /// ZmianaWarunkowFiltrowanaiaStatus()
        /// </summary>
        public override void ZmianaWarunkowFiltrowaniaStatus()
        {
            // Musi być - sprawdzenie warunków wymagań środowiska
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime ||
                    this.DesignMode == true)
                return;

            string warunki = "";
            // Besides joining terms, the separator shows whether at least one condition was added.
            string or = "";
            if (tabOknoWyboruKP.SelectedTab == tabpageStatus)
            {   // Zakładka filtrów podstawowych
                // Only children of the first root node map to single status letters. Names not
                // listed add nothing.
                foreach (TreeNode nd in treeStatus.Nodes[0].Nodes)
                {   // Wszystkie węzły dla "Pracujący"
                    if (nd.Checked == true)
                    {
                        switch (nd.Name)
                        {
                            case ("PracownikNode")  :
                                warunki += or + "Status='P'"; or = " OR ";
                            break;
                            case ("UczenNode")      :
                                warunki += or + "Status='U'"; or = " OR ";
                            break;
                            case ("TymczasowyNode") :
                                warunki += or + "Status='T'"; or = " OR ";
                            break;
                            case ("StazystaNode") :
                                warunki += or + "Status='S'"; or = " OR ";
                            break;
                            case ("ObcyNode")       :
                                warunki += or + "Status='O'"; or = " OR ";
                            break;
                        }
                    }
                }

                // The second root node adds every status beginning with A.
                if (treeStatus.Nodes[1].Checked == true)
                {
                    warunki += or + "Status LIKE 'A%'"; or = " OR ";
                }

                // With nothing checked, "0=1" matches no rows, so the list is empty rather than
                // unfiltered.
                if (warunki.Length < 1) 
                    warunki = "0=1";
            }
                        
            // Parentheses are added only when OR terms exist, so a later AND binds to the whole
            // group. Without them, "Status='P' OR Status='U' AND _KomorkaKod='X'" would apply the
            // code only to status U. Off the status tab, the fragment stays empty.
            if (or.Length < 1)
                filtrStatus = warunki;
            else
                filtrStatus = "(" + warunki + ")";
            ZmianaWarunkowFiltrowania();

        }

        public void ZmianaWarunkowFiltrowaniaWgSO(XSODef xsodef)
        {
            // Musi być - sprawdzenie warunków wymagań środowiska
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime ||
                    this.DesignMode == true)
                return;


            // Zablokowanie odmalowania grida głównego
            gridOknoWyboruKP.Redraw = false;

            string warunki = "";
            string komorkakod = "";

            // Sprawdzenie czy zażądano filtrowania wg macierzystości osób
            
            
            if (xsodef.sySlowSegm == XKPConst.SymbolSlKOrg)
            {   // Zażądano filtrowania wg jednosek organizacyjnej
                komorkakod = xsodef.kodElem;
            }
            else
            {                
                // Otherwise the code is read from the parent address: seven characters starting
                // three past where the symbol is found. For example, a symbol found at index 10
                // yields characters 13 to 19.
                int indslkorg = xsodef.adresPop.IndexOf(XKPConst.SymbolSlKOrg);
                if (indslkorg >= 0)                
                    komorkakod = xsodef.adresPop.Substring(indslkorg + 3, 7);                                    
            }
            

            // Single quotes are doubled to keep a valid filter literal. An empty code leaves the
            // fragment empty, which clears the structure condition.
            if (komorkakod.Length > 0)
                warunki = "_KomorkaKod='" + komorkakod.Replace("'", "''") + "'";
            filtrStruktOrg = warunki;
            ZmianaWarunkowFiltrowania();
        }


        public virtual void OdswiezenieGrida()
        {            
            // The context does the reload. This method runs both before showing the dialog and on
            // the static modification notification.
            refCtrlKontekstowa.WczytanieDanychWYBOROSOBDataSet();
        }

        /// <summary>
        /// Loads the default structure model for the company period into the tree control. A null
        /// controller is replaced by a new one. Nothing is loaded when no list exists for that
        /// definition.
        /// </summary>
        protected virtual void WczytanieStrukturXSO(CntrlXSODef ctrlxsodef)
        {
            XOkresy okres = CntrlXOkresy.okresFirmy;
            int numdef = XSOUser.DajNrDef(okres.okresO, XKPConst.SymbolModulu, TypModeluXSO.Podstawowy.Symbol[0]);
            XSOWykaz wykaz = XSOWykaz.DajObiekt(numdef, okres.okresO);
            if (wykaz != null)
            {
                // Wczytywanie widoku modelu struktury organizacyjnej do kontrolki                
                if (ctrlxsodef == null)
                    ctrlxsodef = new CntrlXSODef(refCtrlKontekstowa.UprawnieniaOperatora);

                ucXSOTree.WczytajDrzewo(wykaz.nrDef.Value, wykaz.okresO.Value, ctrlxsodef);
            }

        }

        #region kod niekopiowany

        /// <summary>
        /// Prototyp metody aktualizującej zawartość okna edycji. Zostanie zdefiniowany
        /// dla konkretnego wywołania menu.
        /// </summary>
        private delegate void ModyfikacjaXKOPHandler();

        /// <summary>
        /// Czyszczenie zasobów
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container holds the binding source created with it, so disposing the container
            // releases the binding source too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Procedura deklarująca zmienne i obiekty używane w oknie oraz ich inicjowanie
        /// z użyciem designera komponentów C1.
        /// </summary>        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OknoWyborOsobXKOP));
            this.wyborosobDataSet = new WYBOROSOBXKOPDataSet();
            this.wyborosobBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).BeginInit();
            this.tabOknoWyboruKP.SuspendLayout();
            this.tabpageStruktOrg.SuspendLayout();
            this.tabpageStatus.SuspendLayout();
            this.paneltab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitOknoWyboruKP)).BeginInit();
            this.splitOknoWyboruKP.Panel1.SuspendLayout();
            this.splitOknoWyboruKP.Panel2.SuspendLayout();
            this.splitOknoWyboruKP.SuspendLayout();
            this.panel2toolbuttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // treeStruktOrg
            // 
            this.treeStruktOrg.LineColor = System.Drawing.Color.Black;
            this.treeStruktOrg.Size = new System.Drawing.Size(203, 385);
            // 
            // treeStatus
            // 
            this.treeStatus.LineColor = System.Drawing.Color.Black;
            this.treeStatus.Size = new System.Drawing.Size(203, 377);
            // 
            // gridOknoWyboruKP
            // 
            this.gridOknoWyboruKP.ColumnInfo = resources.GetString("gridOknoWyboruKP.ColumnInfo");
            this.gridOknoWyboruKP.DataSource = this.wyborosobDataSet;
            this.gridOknoWyboruKP.Rows.Count = 3;
            this.gridOknoWyboruKP.Rows.DefaultSize = 17;
            this.gridOknoWyboruKP.Rows.Fixed = 2;
            this.gridOknoWyboruKP.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.gridOknoWyboruKP.Size = new System.Drawing.Size(537, 417);
            // 
            // tabOknoWyboruKP
            // 
            this.tabOknoWyboruKP.Size = new System.Drawing.Size(217, 417);
            this.tabOknoWyboruKP.SelectedIndexChanged += new System.EventHandler(this.tabOknoWyboruKP_SelectedIndexChanged);
            // 
            // tabpageStruktOrg
            // 
            this.tabpageStruktOrg.Size = new System.Drawing.Size(209, 391);
            // 
            // tabpageStatus
            // 
            this.tabpageStatus.Size = new System.Drawing.Size(209, 391);
            // 
            // panelStatusStrip
            // 
            this.panelStatusStrip.Location = new System.Drawing.Point(0, 491);
            this.panelStatusStrip.Size = new System.Drawing.Size(758, 23);
            // 
            // panel1toolbuttons
            // 
            this.panel1toolbuttons.Location = new System.Drawing.Point(0, 417);
            this.panel1toolbuttons.Size = new System.Drawing.Size(217, 25);
            // 
            // paneltab
            // 
            this.paneltab.Size = new System.Drawing.Size(217, 417);
            // 
            // splitOknoWyboruKP
            // 
            this.splitOknoWyboruKP.Size = new System.Drawing.Size(758, 442);
            this.splitOknoWyboruKP.SplitterDistance = 217;
            // 
            // panel2toolbuttons
            // 
            this.panel2toolbuttons.Location = new System.Drawing.Point(0, 417);
            this.panel2toolbuttons.Size = new System.Drawing.Size(537, 25);
            // 
            // ucXSOTree
            // 
            this.ucXSOTree.Size = new System.Drawing.Size(203, 385);
            // 
            // wyborosobDataSet
            // 
            this.wyborosobDataSet.DataSetName = "WYBOROSOBXKOPDataSet.XKOP";
            this.wyborosobDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // OknoWyborOsobXKOP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(758, 514);
            this.MinimumSize = new System.Drawing.Size(766, 541);
            this.Name = "OknoWyborOsobXKOP";
            this.Text = "OknoWyborOsobXKOP";
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).EndInit();
            this.tabOknoWyboruKP.ResumeLayout(false);
            this.tabpageStruktOrg.ResumeLayout(false);
            this.tabpageStatus.ResumeLayout(false);
            this.paneltab.ResumeLayout(false);
            this.splitOknoWyboruKP.Panel1.ResumeLayout(false);
            this.splitOknoWyboruKP.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOknoWyboruKP)).EndInit();
            this.splitOknoWyboruKP.ResumeLayout(false);
            this.panel2toolbuttons.ResumeLayout(false);
            this.panel2toolbuttons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
