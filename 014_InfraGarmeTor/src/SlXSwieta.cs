/*
 * Shows the holiday dictionary (XSwieta rows from the controller's KPKALENDDataSet) in a grid
 * limited to one year chosen in rokNumeric, with Saturdays in blue and Sundays in red. InitSlownik
 * builds the form and binds it to the controller's data; one of the three opening methods then
 * sets the year bounds and the OK button before ShowDialog. Add, change and delete go through a
 * reused SlXSwietaDopisz window and the controller, while the generate and download buttons fill
 * in a year's holidays in bulk. The returnKPSl field carries the selected or edited holiday
 * between handlers and back to the caller. Every change to the visible rows is followed by
 * UstalStylWierszy, because row colours are set per row and are not kept up to date by the grid
 * itself.
 */
namespace Infra.GarmeTor {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using Infra.Automaty;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Internet;
    using Infra.Standardy;
    using Infra.GarmeTor.XKP;
    using Infra.GarmeTor.XKP.Pomocnicze;
    using Infra.GarmeTor.XKP.StrukturyDanychKP;
    using Infra.GarmeTor.XKPSlowniki;
    using Infra.GarmeTor.Properties;
    using Infra.FrameworkExtensions.StringExtensions;

    /// <summary>
    /// Okno słownika świąt
    /// </summary>
    public class SlXSwieta : Form, IObslugaWOkresieWywolaniaInfraMenu {
        /// <summary>
        /// Controller that owns the dataset, operator permissions, record deletion, holiday
        /// generation and data reloading; it is set once in the constructor and every data
        /// operation goes through it.
        /// </summary>
        private CtrlXSwieta refCtrl;

        /// <summary>
        /// Both styles are copies of the grid's Normal style that differ only in fore colour;
        /// UstalStylWierszy assigns them per row.
        /// </summary>
        private CellStyle stylWierszaSobota;
        private CellStyle stylWierszaNiedziela;

        // Obiekt zwrotny
        private XSwieta returnKPSl;

        // okno edycyjne
        private SlXSwietaDopisz oknoDopisz = null;

        private XOkresy xokres;

        /// <summary>
        /// Dostęp do uprawnień zalogowanego operatora
        /// </summary>
        public Uprawnienia UprawnieniaOperatora {
            get {
                return refCtrl.UprawnieniaOperatora;
            }
        }

        /// <summary>
        /// Aktualny okres obrachunkowy okna
        /// </summary>
        public XOkresy XOkres {
            get {
                return xokres;
            }
        }

        /// <summary>
        /// Zewnętrzny konstruktor okna
        /// </summary>
        private SlXSwieta(CtrlXSwieta ref_ctrlkpslkorg) {
            // refCtrl must be stored before InitDataBindings, which reads its dataset.
            // CurrentChanged and ListChanged are attached only after the binding is set, so
            // binding itself does not run them.
            this.InitializeComponent();

            this.aktywnepozycjeGroup.Visible = false;

            // Inicjuj obiekt zewnętrzny
            this.refCtrl = ref_ctrlkpslkorg;

            // Dane źródłowe z DataSet-u dostarczonego z zewnątrz
            this.InitDataBindings();

            // Inicjalizacja zdarzeń
            this.rokNumeric.ValueChanged += new EventHandler(this.rokNumeric_ValueChanged);
            this.infraForm5Buttons.OkClick += new EventHandler(this.BtnOk_Click);
            this.infraForm5Buttons.DopiszClick += new EventHandler(this.btnDopisz_Click);
            this.infraForm5Buttons.ZmienClick += new EventHandler(this.btnZmien_Click);
            this.infraForm5Buttons.UsunClick += new EventHandler(this.btnUsun_Click);
            this.infraForm5Buttons.DrukujClick += new EventHandler(this.btnDrukuj_Click);
            this.bindingSource.CurrentChanged += new EventHandler(this.bindingSource_CurrentChanged);
            this.bindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.BindingSource_ListChanged);

            this.aktywnewokresieRadio.CheckedChanged += new EventHandler(this.WarunkiFiltrowania_Changed);

            // The date column shows the culture's short date followed by the weekday name in
            // parentheses, so weekends are visible even without the row colours.
            String pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " (dddd)";
            grid.Cols[this.kpkalendDataSet.XSwieta.DataDDColumn.ColumnName].Format = pattern;

            // Adding the styles by name to grid.Styles derives them from Normal, so font and
            // background follow the grid's default.
            this.stylWierszaSobota = this.grid.Styles.Add("sobota", this.grid.Styles.Normal);
            this.stylWierszaSobota.ForeColor = Color.Blue;
            this.stylWierszaNiedziela = this.grid.Styles.Add("niedziela", this.grid.Styles.Normal);
            this.stylWierszaNiedziela.ForeColor = Color.Red;

            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Enables the generate button only when no holiday is dated after 31 December of the
        /// previous year. For 2025 the Select is "DataDD &gt; 2024-12-31", so any row in 2025 or
        /// later disables it. The filter is then rebuilt for the new year.
        /// </summary>
        private void rokNumeric_ValueChanged(object sender, EventArgs e) {
            DataRow[] rows = this.refCtrl.RefKPKALENDDataSet.XSwieta.Select("DataDD>#" + XKPCustomFormat.ShortDate4Expression(new DateTime((int)(this.rokNumeric.Value - decimal.One), 12, 31)) + "#");
            if ((rows == null) || (rows.Length < 1)) {
                this.buttonGeneruj.Enabled = true;
            } else {
                this.buttonGeneruj.Enabled = false;
            }

            this.WarunkiFiltrowania();
        }

        /// <summary>
        /// Inicjowanie wiązań danych w sterowniku
        /// </summary>
        private void InitDataBindings() {
            // Bindingsource
            this.bindingSource.DataMember = "";
            // DataMember is cleared before DataSource is replaced and set again afterwards, so the
            // member name is resolved against the controller's dataset and not the form's own
            // designer dataset.
            this.bindingSource.DataSource = this.refCtrl.RefKPKALENDDataSet;
            this.bindingSource.DataMember = this.refCtrl.RefKPKALENDDataSet.XSwieta.TableName;

            // Rows are ordered by date ascending.
            this.bindingSource.Sort = "DataDD";

            this.grid.SetDataBinding(this.bindingSource, "");
            this.UstalStylWierszy();
        }

        /// <summary>
        /// Metoda ustala styl wierszy siatki zależnie od dnia tygodnia
        /// </summary>
        private void UstalStylWierszy() {
            // Starts at Rows.Fixed to skip the header rows (two, per the designer). Rows whose
            // DataSource is not a DataRowView are left unchanged. The explicit Normal branch
            // resets a row that moved after refiltering, so it does not keep a weekend colour from
            // its earlier content.
            for (int i = this.grid.Rows.Fixed; i < this.grid.Rows.Count; i++) {
                Row wiersz = this.grid.Rows[i];
                DataRowView wiersz_d = wiersz.DataSource as DataRowView;
                if (wiersz_d != null) {
                    KPKALENDDataSet.XSwietaRow row = (KPKALENDDataSet.XSwietaRow)(wiersz_d.Row);
                    if (row.DataDD.DayOfWeek == DayOfWeek.Saturday) {
                        wiersz.Style = this.stylWierszaSobota;
                    } else if (row.DataDD.DayOfWeek == DayOfWeek.Sunday) {
                        wiersz.Style = this.stylWierszaNiedziela;
                    } else {
                        wiersz.Style = this.grid.Styles.Normal;
                    }
                }
            }
        }

        private Boolean PrzeksztalcenieDoXSwieta() {
            // An index of -1 means no grid row is current; the operator is warned and returnKPSl
            // is left unchanged.
            if (this.grid._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015(""), "Uwaga!");
                return false;
            }

            DataRow drv = this.grid._BiezacyRekord;
            KPKALENDDataSet.XSwietaDataTable dt = this.refCtrl.RefKPKALENDDataSet.XSwieta;
            try {
                // The date is read as text and parsed back with the current culture, then turned
                // into an XSwieta through DajObiekt. Any failure clears returnKPSl and returns
                // false, so OK, change and delete all stop on a row that cannot be read.
                this.returnKPSl = XSwieta.DajObiekt(Convert.ToDateTime(drv[dt.DataDDColumn.ColumnName].ToString()));
            } catch {
                this.returnKPSl = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Metoda ustala właściwe parametry okresu obrachunkowego
        /// </summary>
        private void UstalOkresRokObrachunkowy(int rok, Boolean blokowaniezmianyroku) {
            // The year handler is detached while the bounds and value are rewritten, so these
            // intermediate values do not rerun its query or filter. WarunkiFiltrowania is called
            // once at the end instead, and the handler is attached again last. Removing it with a
            // new delegate works because delegates compare by target and method.
            this.rokNumeric.ValueChanged -= new EventHandler(this.rokNumeric_ValueChanged);

            // A year below 1, such as 0, means the current calendar year.
            if (rok < 1) {
                rok = DateTime.Now.Year;
            }

            int mins = 0;
            int maxs = 0;
            if (blokowaniezmianyroku) {
                // With the year locked, both bounds equal the year. For example 2023 gives a range
                // of 2023..2023, and the control then offers no other value.
                mins = maxs = rok;
            } else {
                mins = XKPConst.DataMinimalna.Year;
                // Upper limit is next calendar year or the end year of the company accounting
                // period, whichever is later; without a period it is next calendar year.
                maxs = CntrlXOkresy.okresFirmy != null ? Math.Max(DateTime.Now.Year + 1, CntrlXOkresy.okresFirmy.dataDo.Year) : DateTime.Now.Year + 1;
            }

            // Value is moved to the current lower bound before Minimum and Maximum are replaced,
            // so it starts from a known value when the new limits are set.
            this.rokNumeric.Value = this.rokNumeric.Minimum;
            // The new limits are always applied; out-of-range years are clamped to them.
            this.rokNumeric.Minimum = mins;
            this.rokNumeric.Maximum = maxs;
            if (rok < mins) {
                this.rokNumeric.Value = mins;
            } else if (rok > maxs) {
                this.rokNumeric.Value = maxs;
            } else {
                this.rokNumeric.Value = rok;
            }
            this.WarunkiFiltrowania();

            this.rokNumeric.ValueChanged += new EventHandler(this.rokNumeric_ValueChanged);
        }

        /// <summary>
        /// Metoda inicjalizuje instancję obiektu okna
        /// </summary>
        public static SlXSwieta InitSlownik(CtrlXSwieta ref_ctrlkpslkorg) {
            // The only way to create the form; the constructor is private.
            return new SlXSwieta(ref_ctrlkpslkorg) {
                Text = "Słownik świąt"
            };
        }

        /// <summary>
        /// Metoda służy do skonfigurowania filtrowania rekordów
        /// </summary>
        private void WarunkiFiltrowania() {
            // filtr okresu obrachunkowego
            String filter = "DataDD>#" + XKPCustomFormat.ShortDate4Expression(new DateTime((int)(this.rokNumeric.Value - decimal.One), 12, 31)) + "# and DataDD<#" + XKPCustomFormat.ShortDate4Expression(new DateTime((int)(this.rokNumeric.Value + decimal.One), 1, 1)) + "#";

            // The same year filter is passed to the grid as OriginalFilter and to the binding
            // source. For 2025 it is "DataDD > 2024-12-31 and DataDD < 2026-01-01", which covers
            // every date of 2025.
            this.grid.OriginalFilter = filter;
            this.bindingSource.Filter = filter;

            this.UstalStylWierszy();
        }

        /// <summary>
        /// Otworzenie słownika w trybie modalnym przez menu programu Infra
        /// </summary>
        public void WywolanieInfraMenu(int rok, IWin32Window oknoRodzica) {
            // The grid is cut to five columns before the menu opening.
            this.grid.Cols.Count = 5;

            // Wstępne ustalenia okresu obrachunkowego
            this.UstalOkresRokObrachunkowy(rok, false);

            // Ustawienie klawisza Ok
            this.infraForm5Buttons.BtnOk.Visible = this.refCtrl.TrybPracySlownika != TrybPracySlownikaEnum.PelnaObsluga;

            // otwieranie okna modalnie
            this.ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Otworzenie słownika w trybie modalnym jako okno wyboru na życzenie
        /// innej części programu Infra
        /// </summary>
        internal XSwieta Szukaj(int rok, IWin32Window oknoRodzica) {
            // Selection mode: OK is shown and acts as the Enter key. returnKPSl is cleared so that
            // closing without OK, add, change or delete returns null.
            this.infraForm5Buttons._PokazOK();
            this.AcceptButton = this.infraForm5Buttons.BtnOk;
            this.ShowInTaskbar = false;
            this.returnKPSl = null;

            // Wstępne ustalenia okresu obrachunkowego
            this.UstalOkresRokObrachunkowy(rok, false);

            this.ShowDialog(oknoRodzica);

            // AcceptButton is cleared after the modal dialog so the next opening mode starts
            // without it.
            this.AcceptButton = null;

            // Returns whatever returnKPSl last held: the row taken with OK, the result of the last
            // add or change, or the row picked for deletion.
            return this.returnKPSl;
        }

        /// <summary>
        /// Metoda wzywana przez formę dopisz/modyfikuj wyłącznie w trybie pełnej obsługi
        /// aby uzyskać odpowiedni efekt graficzny i możliwość styczności z obiektem KPSl
        /// </summary>
        internal XSwieta OtworzOknoPelnaObsluga(int rok, Boolean blokowaniezmianyroku, IWin32Window oknoRodzica) {
            // Full-service mode hides OK, so the dialog only closes through the window itself.
            // returnKPSl is not cleared here and still holds the value from an earlier use.
            this.infraForm5Buttons._UkryjOK();
            this.AcceptButton = null;
            this.ShowInTaskbar = false;

            // Wstępne ustalenia okresu obrachunkowego
            this.UstalOkresRokObrachunkowy(rok, blokowaniezmianyroku);

            // With the year locked, the bounds already allow only one year, and ReadOnly also
            // blocks typing in the box.
            if (blokowaniezmianyroku) {
                // Blokowanie możliwości wyboru roku
                this.rokNumeric.ReadOnly = true;
            } else {
                this.rokNumeric.ReadOnly = false;
            }

            this.UstalStylWierszy();

            this.ShowDialog(oknoRodzica);

            this.AcceptButton = null;

            return this.returnKPSl;
        }

        private void UstawKursorSiatki() {
            // Nothing to locate when the editor returned no holiday.
            if (this.returnKPSl == null) {
                return;
            }

            KPKALENDDataSet.XSwietaDataTable dt = this.refCtrl.RefKPKALENDDataSet.XSwieta;

            // Find searches DataDD for the returned date and the position moves to that row within
            // the current filter.
            this.bindingSource.Position = this.bindingSource.Find(dt.DataDDColumn.ColumnName, this.returnKPSl.dataDD);
        }

        private void SlXSwieta_Shown(object sender, EventArgs e) {
            this.UstalStylWierszy();
        }

        private void BindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e) {
            // Only a full list reset restyles the rows; item-level changes leave the colours as
            // they are.
            if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset) {
                this.UstalStylWierszy();
            }
        }

        private void bindingSource_CurrentChanged(object sender, EventArgs e) {
            Boolean poprawnyRekord = true;
            XSwieta itemKPSl = null;
            DataRow row = null;

            try {
                // When Current is null, the cast yields null and reading Row throws. The catch
                // turns this, and any other failure, into an empty status bar.
                row = ((DataRowView)this.bindingSource.Current).Row;
                if (row == null) {
                    poprawnyRekord = false;
                }
            } catch {
                poprawnyRekord = false;
            }

            if (poprawnyRekord) {
                try {
                    itemKPSl = XSwieta.DataRow2XSwieta(row);
                } catch {
                    poprawnyRekord = false;
                }
            }

            if (poprawnyRekord) {
                // The status bar shows the date of the last change and who made it. The operator
                // code is shown as a user description when permissions are available, and raw
                // otherwise.
                this.statusDataAktualizacji.Text = itemKPSl.dataCzas.ToShortDateString();
                if (this.refCtrl.UprawnieniaOperatora != null) {
                    this.statusOperator.Text = this.refCtrl.UprawnieniaOperatora.DajOpisUzytkownika(itemKPSl.oper);
                } else {
                    this.statusOperator.Text = itemKPSl.oper;
                }
            } else {
                this.statusDataAktualizacji.Text = this.statusOperator.Text = "";
            }
        }

        private void WarunkiFiltrowania_Changed(object sender, EventArgs e) {
            // Reapplies the year filter; the filter text itself does not depend on which radio
            // button is checked.
            this.WarunkiFiltrowania();
        }

        private void BtnOk_Click(object sender, EventArgs e) {
            // The dialog closes only when the current row was read into returnKPSl, which becomes
            // the result of Szukaj.
            if (this.PrzeksztalcenieDoXSwieta()) {
                this.Close();
            }
        }

        private void btnDopisz_Click(object sender, EventArgs e) {
            XSwieta newROZAKPSl = new XSwieta();
            // The new day takes today's month and day in the selected year, e.g. today 15 March
            // with year 2026 gives 2026-03-15; for 29 February and a non-leap year 28 February
            // is used.
            newROZAKPSl.dataDD = DateTime.Now;
            newROZAKPSl.dataDD = new DateTime(Convert.ToInt32(this.rokNumeric.Value), newROZAKPSl.dataDD.Month, Math.Min(newROZAKPSl.dataDD.Day, DateTime.DaysInMonth(Convert.ToInt32(this.rokNumeric.Value), newROZAKPSl.dataDD.Month)));

            // The edit window is created on first use and reused for later adds and changes.
            if (this.oknoDopisz == null) {
                this.oknoDopisz = new SlXSwietaDopisz(this.refCtrl);
            }
            // The editor's result replaces returnKPSl, so the cursor then moves to the added day.
            this.returnKPSl = this.oknoDopisz.OpenForEdit(newROZAKPSl, TrybPracyDopiszModyfikujEnum.Dopisz, this);

            this.UstalStylWierszy();
            this.UstawKursorSiatki();
        }

        private void btnZmien_Click(object sender, EventArgs e) {
            if (this.PrzeksztalcenieDoXSwieta()) {
                if (this.oknoDopisz == null) {
                    this.oknoDopisz = new SlXSwietaDopisz(this.refCtrl);
                }
                // The edited holiday is passed in and the editor's result replaces it.
                this.returnKPSl = this.oknoDopisz.OpenForEdit(this.returnKPSl, TrybPracyDopiszModyfikujEnum.Modyfikuj, this);

                this.UstalStylWierszy();
                this.UstawKursorSiatki();
            }
        }

        private void btnUsun_Click(object sender, EventArgs e) {
            // sprawdź czy w gridzie jest aktywny wybrany wiersz
            if (!this.PrzeksztalcenieDoXSwieta()) {
                return;
            }

            // sprawdź czy operator jest pewny usunięcia pozycji
            if (OknaDialogowe.QuestionSzablon("Czy usunąć datę: " + this.returnKPSl.dataDD.ToShortDateString() + " z wykazu świąt.") != DialogResult.Yes) {
                return;
            }

            // The controller performs the deletion; a false result only produces a warning, and
            // the grid is restyled in either case.
            if (!this.refCtrl.UsuniecieZapisu(this.returnKPSl, this)) {
                OknaDialogowe.WarningSzablon(KomunikatyGARMETOR.XKP.XKP019("ŚWIĘTO"));
            }

            this.UstalStylWierszy();
        }

        private void btnDrukuj_Click(object sender, EventArgs e) {
            // do jakiej firmy należy wypisać dokument
            XFirmaCechy firma = DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();

            String tytul = "Wykaz świąt w roku " + this.rokNumeric.Value.ToString();

            String podtytul;
            // The subtitle names the company's accounting period only when the active-items radio
            // is checked and such a period exists; otherwise it is empty.
            if (this.aktywnewokresieRadio.Checked) {
                XOkresy okres = CntrlXOkresy.okresFirmy;
                if (okres != null) {
                    podtytul = "Pozycje aktywne w okresie obrachunkowym: " + okres.dataOd.ToShortDateString() + " " + okres.dataDo.ToShortDateString();
                } else {
                    podtytul = "";
                }
            } else {
                podtytul = "";
            }

            // Printing uses the grid and binding source as they are, so the preview holds only the
            // filtered year in its current order.
            new DrukowanieGrida(this.grid, this.bindingSource) {
                // An empty company name is used when no default company data is returned.
                NazwaFirmy = firma != null ? firma.naSkrFirmy : "",
                Tytul = tytul,
                Podtytul = podtytul,
            }.PokazPodgladWydruku(this);
        }

        private void buttonGeneruj_Click(object sender, EventArgs e) {
            int rok = Convert.ToInt32(this.rokNumeric.Value);

            // Calls the controller's two generation steps for the selected year, in this order,
            // and then restyles the rows.
            this.refCtrl.XSWIETAGenerujStaleRuchome(rok);

            this.refCtrl.WywolanieTabXSwietaROB_UzupDatySwiat(this, rok);
            UstalStylWierszy();
        }

        private void btnPobierz_Click(object sender, EventArgs e) {
            var rok = Convert.ToInt32(rokNumeric.Value);

            // Each downloaded holiday is added only if XSwieta.CzyIstnieje finds no entry for its
            // date, so repeated downloads add nothing twice.
            Swieto[] swieta = Swieta.DajSwieta(rok);

            var cos_zostalo_dopisane = false;
            foreach (var swieto in swieta) {
                if (!XSwieta.CzyIstnieje(swieto.Data)) {
                    // The name is cut to its first 35 characters. Holidays of kind Ustawowo get
                    // code "SR" and all others "SS". The record is stamped with the operator's
                    // login and the current time.
                    var obiekt = new XSwieta(swieto.Data,
                        (swieto.Nazwa).Left(35),
                        swieto.RodzajSwieta == Swieto.RodzajSwietaEnum.Ustawowo ? "SR" : "SS",
                        true,
                        true,
                        true,
                        UprawnieniaOperatora.Login,
                        DateTime.Now);

                    // Dopisz stores each record directly rather than through the bound dataset;
                    // the dataset is reloaded after the loop.
                    obiekt.Dopisz();

                    cos_zostalo_dopisane = true;
                }
            }

            // An information toast appears when every date already existed, and a success toast
            // when at least one was added.
            if (!cos_zostalo_dopisane) {
                InfraToastNotifier.Informacja("Święta ustawowo wolne były już obecne w słowniku świąt");
            }
            else {
                InfraToastNotifier.Sukces("Dopisano brakujące święta ustawowo wolne");
            }

            // Reloading the controller's dataset makes the new records appear in the grid, and
            // restyling colours them.
            refCtrl.WczytanieDanychDataSet();
            UstalStylWierszy();

        }

        /// <summary>
        /// Zwolnienie zasobów okna
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The designer container owns the components created with it, including the binding
            // source and the form extender.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The binding source first points at the form's own empty dataset
        /// until InitDataBindings rebinds it. The year box allows 2000..9999 here, later replaced
        /// by UstalOkresRokObrachunkowy. The generate, download and Shown handlers are wired here,
        /// and the others in the constructor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlXSwieta));
            this.bindingSource = new BindingSource(this.components);
            this.kpkalendDataSet = new KPKALENDDataSet();
            this.toolStripContainer = new ToolStripContainer();
            this.statusStrip = new StatusStrip();
            this.statusDataAktualizacjiOpis = new ToolStripStatusLabel();
            this.statusDataAktualizacji = new ToolStripStatusLabel();
            this.statusOperatorOpis = new ToolStripStatusLabel();
            this.statusOperator = new ToolStripStatusLabel();
            this.grid = new InfraFlexGrid();
            this.groupRok = new GroupBox();
            this.buttonGeneruj = new Button();
            this.rokNumeric = new NumericUpDown();
            this.labelRok = new Label();
            this.aktywnepozycjeGroup = new GroupBox();
            this.wszystkiepozycjeRadio = new RadioButton();
            this.aktywnewokresieRadio = new RadioButton();
            this.panelButtons = new Panel();
            this.infraFormExtender = new InfraFormExtender(this.components);
            this.infraForm5Buttons = new InfraForm5Buttons();
            this.infraBindingNavigator = new InfraBindingNavigator();
            this.bindingNavigatorAddNewItem = new ToolStripButton();
            this.bindingNavigatorCountItem = new ToolStripLabel();
            this.bindingNavigatorDeleteItem = new ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new ToolStripButton();
            this.bindingNavigatorSeparator = new ToolStripSeparator();
            this.bindingNavigatorPositionItem = new ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new ToolStripButton();
            this.bindingNavigatorMoveLastItem = new ToolStripButton();
            this.bindingNavigatorSeparator2 = new ToolStripSeparator();
            this.btnPobierz = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpkalendDataSet)).BeginInit();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.groupRok.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).BeginInit();
            this.aktywnepozycjeGroup.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator)).BeginInit();
            this.infraBindingNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "XSwieta";
            this.bindingSource.DataSource = this.kpkalendDataSet;
            // 
            // kpkalendDataSet
            // 
            this.kpkalendDataSet.DataSetName = "RefKPKALENDDataSet";
            this.kpkalendDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip);
            this.toolStripContainer.ContentPanel.Controls.Add(this.grid);
            this.toolStripContainer.ContentPanel.Controls.Add(this.groupRok);
            this.toolStripContainer.ContentPanel.Controls.Add(this.aktywnepozycjeGroup);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelButtons);
            this.toolStripContainer.ContentPanel.Size = new Size(553, 363);
            this.toolStripContainer.Dock = DockStyle.Fill;
            this.toolStripContainer.Location = new Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new Size(553, 410);
            this.toolStripContainer.TabIndex = 1;
            this.toolStripContainer.Text = "toolStripContainer1";
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.infraBindingNavigator);
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = DockStyle.None;
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.statusDataAktualizacjiOpis,
                this.statusDataAktualizacji,
                this.statusOperatorOpis,
                this.statusOperator});
            this.statusStrip.Location = new Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = ToolStripRenderMode.Professional;
            this.statusStrip.Size = new Size(553, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // statusDataAktualizacjiOpis
            // 
            this.statusDataAktualizacjiOpis.Name = "statusDataAktualizacjiOpis";
            this.statusDataAktualizacjiOpis.Size = new Size(143, 17);
            this.statusDataAktualizacjiOpis.Text = "Data ostatniej aktualizacji:";
            // 
            // statusDataAktualizacji
            // 
            this.statusDataAktualizacji.Name = "statusDataAktualizacji";
            this.statusDataAktualizacji.Size = new Size(122, 17);
            this.statusDataAktualizacji.Text = "statusDataAktualizacji";
            // 
            // statusOperatorOpis
            // 
            this.statusOperatorOpis.Name = "statusOperatorOpis";
            this.statusOperatorOpis.Size = new Size(72, 17);
            this.statusOperatorOpis.Text = "Wprowadził:";
            // 
            // statusOperator
            // 
            this.statusOperator.Name = "statusOperator";
            this.statusOperator.Size = new Size(85, 17);
            this.statusOperator.Text = "statusOperator";
            // 
            // grid
            // 
            this.grid.AutoSearchDelay = 5D;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.DataSource = this.bindingSource;
            this.grid.Dock = DockStyle.Fill;
            this.grid.FiltrIgnorujKolumne = null;
            this.grid.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.grid.Location = new Point(0, 81);
            this.grid.Name = "grid";
            this.grid.OriginalFilter = "";
            this.grid.Rows.Count = 2;
            this.grid.Rows.DefaultSize = 17;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new Size(553, 241);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 2;
            // 
            // groupRok
            // 
            this.groupRok.Controls.Add(this.btnPobierz);
            this.groupRok.Controls.Add(this.buttonGeneruj);
            this.groupRok.Controls.Add(this.rokNumeric);
            this.groupRok.Controls.Add(this.labelRok);
            this.groupRok.Dock = DockStyle.Top;
            this.groupRok.Location = new Point(0, 35);
            this.groupRok.Name = "groupRok";
            this.groupRok.Size = new Size(553, 46);
            this.groupRok.TabIndex = 1;
            this.groupRok.TabStop = false;
            // 
            // buttonGeneruj
            // 
            this.buttonGeneruj.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonGeneruj.AutoSize = true;
            this.buttonGeneruj.Location = new Point(197, 13);
            this.buttonGeneruj.Name = "buttonGeneruj";
            this.buttonGeneruj.Size = new Size(244, 23);
            this.buttonGeneruj.TabIndex = 2;
            this.buttonGeneruj.Text = "Generuj święta na podstawie poprzedniego roku";
            this.buttonGeneruj.UseVisualStyleBackColor = true;
            this.buttonGeneruj.Click += new EventHandler(this.buttonGeneruj_Click);
            // 
            // rokNumeric
            // 
            this.rokNumeric.Location = new Point(50, 16);
            this.rokNumeric.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.rokNumeric.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.rokNumeric.Name = "rokNumeric";
            this.rokNumeric.Size = new Size(64, 20);
            this.rokNumeric.TabIndex = 1;
            this.rokNumeric.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // labelRok
            // 
            this.labelRok.AutoSize = true;
            this.labelRok.Location = new Point(12, 20);
            this.labelRok.Name = "labelRok";
            this.labelRok.Size = new Size(27, 13);
            this.labelRok.TabIndex = 0;
            this.labelRok.Text = "Rok";
            // 
            // aktywnepozycjeGroup
            // 
            this.aktywnepozycjeGroup.Controls.Add(this.wszystkiepozycjeRadio);
            this.aktywnepozycjeGroup.Controls.Add(this.aktywnewokresieRadio);
            this.aktywnepozycjeGroup.Dock = DockStyle.Top;
            this.aktywnepozycjeGroup.Location = new Point(0, 0);
            this.aktywnepozycjeGroup.Name = "aktywnepozycjeGroup";
            this.aktywnepozycjeGroup.Size = new Size(553, 35);
            this.aktywnepozycjeGroup.TabIndex = 0;
            this.aktywnepozycjeGroup.TabStop = false;
            // 
            // wszystkiepozycjeRadio
            // 
            this.wszystkiepozycjeRadio.AutoSize = true;
            this.wszystkiepozycjeRadio.Location = new Point(299, 11);
            this.wszystkiepozycjeRadio.Name = "wszystkiepozycjeRadio";
            this.wszystkiepozycjeRadio.Size = new Size(109, 17);
            this.wszystkiepozycjeRadio.TabIndex = 1;
            this.wszystkiepozycjeRadio.TabStop = true;
            this.wszystkiepozycjeRadio.Text = "wszystkie pozycje";
            this.wszystkiepozycjeRadio.UseVisualStyleBackColor = true;
            // 
            // aktywnewokresieRadio
            // 
            this.aktywnewokresieRadio.AutoSize = true;
            this.aktywnewokresieRadio.Location = new Point(6, 11);
            this.aktywnewokresieRadio.Name = "aktywnewokresieRadio";
            this.aktywnewokresieRadio.Size = new Size(283, 17);
            this.aktywnewokresieRadio.TabIndex = 0;
            this.aktywnewokresieRadio.TabStop = true;
            this.aktywnewokresieRadio.Text = "pozycje aktywne w wybranym okresie obrachunkowym";
            this.aktywnewokresieRadio.UseVisualStyleBackColor = true;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.infraFormExtender);
            this.panelButtons.Controls.Add(this.infraForm5Buttons);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Location = new Point(0, 322);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(553, 41);
            this.panelButtons.TabIndex = 3;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new Point(12, 3);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 0;
            this.infraFormExtender.TabStop = false;
            // 
            // infraForm5Buttons
            // 
            this.infraForm5Buttons.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.infraForm5Buttons.BtnDopisz.Location = new Point(78, 3);
            this.infraForm5Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons.BtnDrukuj.Location = new Point(321, 3);
            this.infraForm5Buttons.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons.BtnOk.Location = new Point(320, 32);
            this.infraForm5Buttons.BtnOk.Name = "btnOk";
            this.infraForm5Buttons.BtnOk.TabIndex = 1;
            this.infraForm5Buttons.BtnOk.Visible = false;
            this.infraForm5Buttons.BtnOkVisible = false;
            this.infraForm5Buttons.BtnUsun.Location = new Point(240, 3);
            this.infraForm5Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons.BtnZmien.Location = new Point(159, 3);
            this.infraForm5Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons.Location = new Point(141, 10);
            this.infraForm5Buttons.Margin = new Padding(0);
            this.infraForm5Buttons.Name = "infraForm5Buttons";
            this.infraForm5Buttons.Size = new Size(399, 23);
            this.infraForm5Buttons.TabIndex = 1;
            // 
            // infraBindingNavigator
            // 
            this.infraBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.infraBindingNavigator.BindingSource = this.bindingSource;
            this.infraBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.infraBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.infraBindingNavigator.Dock = DockStyle.None;
            this.infraBindingNavigator.Items.AddRange(new ToolStripItem[] {
                this.bindingNavigatorMoveFirstItem,
                this.bindingNavigatorMovePreviousItem,
                this.bindingNavigatorSeparator,
                this.bindingNavigatorPositionItem,
                this.bindingNavigatorCountItem,
                this.bindingNavigatorSeparator1,
                this.bindingNavigatorMoveNextItem,
                this.bindingNavigatorMoveLastItem});
            this.infraBindingNavigator.Location = new Point(3, 0);
            this.infraBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.infraBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.infraBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.infraBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.infraBindingNavigator.Name = "infraBindingNavigator";
            this.infraBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.infraBindingNavigator.Size = new Size(203, 25);
            this.infraBindingNavigator.TabIndex = 0;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            this.bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            this.bindingNavigatorDeleteItem.ToolTipText = "Usuń";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new Size(50, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new Size(6, 25);
            // 
            // btnPobierz
            // 
            this.btnPobierz.Image = Resources.Web_Download;
            this.btnPobierz.ImageAlign = ContentAlignment.MiddleRight;
            this.btnPobierz.Location = new Point(447, 13);
            this.btnPobierz.Name = "btnPobierz";
            this.btnPobierz.Size = new Size(100, 23);
            this.btnPobierz.TabIndex = 3;
            this.btnPobierz.Text = "Pobierz";
            this.btnPobierz.UseVisualStyleBackColor = true;
            this.btnPobierz.Click += new EventHandler(this.btnPobierz_Click);
            // 
            // SlXSwieta
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(553, 410);
            this.Controls.Add(this.toolStripContainer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlXSwieta";
            this.Text = "Słownik świąt";
            this.Shown += new EventHandler(this.SlXSwieta_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpkalendDataSet)).EndInit();
            this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.groupRok.ResumeLayout(false);
            this.groupRok.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).EndInit();
            this.aktywnepozycjeGroup.ResumeLayout(false);
            this.aktywnepozycjeGroup.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator)).EndInit();
            this.infraBindingNavigator.ResumeLayout(false);
            this.infraBindingNavigator.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private BindingSource bindingSource;
        private ToolStripContainer toolStripContainer;
        private Panel panelButtons;
        private InfraFormExtender infraFormExtender;
        private StatusStrip statusStrip;
        private InfraBindingNavigator infraBindingNavigator;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private InfraForm5Buttons infraForm5Buttons;
        private KPKALENDDataSet kpkalendDataSet;
        private ToolStripStatusLabel statusDataAktualizacjiOpis;
        private ToolStripStatusLabel statusOperatorOpis;
        private ToolStripStatusLabel statusDataAktualizacji;
        private ToolStripStatusLabel statusOperator;
        private GroupBox aktywnepozycjeGroup;
        private RadioButton wszystkiepozycjeRadio;
        private RadioButton aktywnewokresieRadio;
        /// <summary>
        /// The grid has two fixed header rows, and UstalStylWierszy starts after them.
        /// </summary>
        private InfraFlexGrid grid;
        private GroupBox groupRok;
        private Label labelRok;
        /// <summary>
        /// The single selected year drives the filter, the generate button state, new-day dates,
        /// the print title, and the year passed to generation and download.
        /// </summary>
        private NumericUpDown rokNumeric;
        private Button buttonGeneruj;
        private Button btnPobierz;
    }
}
