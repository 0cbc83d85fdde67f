/*
 * A modal Windows Forms dialog that collects the conditions for the monthly "Ruch zatrudnienia"
 * report, in either the Przyjecia or the Zwolnienia mode, and has the controller cntrl build and
 * show it. The caller picks the mode through PokazPrzyjecia or PokazZwolnienia, which set
 * trybPracy before ShowDialog runs Load. On Load the controller supplies the conditions object
 * warunki and the allowed values for each list. Controls then write into warunki through
 * bdsWarunki and their event handlers. PokazWydruk keeps the generated rows and the parameters
 * they were built from, so a repeated print with matching conditions reuses data instead of asking
 * the controller again.
 */
using System;
using C1.Win.C1Input;
using Infra.KP.RaportyZatrudnienia.Model;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.RaportyZatrudnienia.Logika;
using Infra.KP.Slowniki;
using Infra.GarmeTor;

namespace Infra.KP.RaportyZatrudnienia.Widok
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    public class FrmKPPrzyjZwolRaportMiesiecznyWarunki : Form
    {
        /// <summary>
        /// The mode chooses the word put into the title, the generator used for the per-person rows
        /// and the report method that shows them.
        /// </summary>
        private enum TrybPracyEnum
        {
            Przyjecia,
            Zwolnienia
        }

        private readonly Uprawnienia upr;

        private readonly CntrlRaportyZatrudnieniaPrzyjZwol cntrl;

        /// <summary>
        /// Supplied by cntrl.DajDanePoczatkowe in Load and shared with the controls through
        /// bdsWarunki. It is null until Load runs, so no handler that touches it may fire earlier.
        /// </summary>
        private PrzyjZwolRaportMiesiecznyWarunki warunki;

        private readonly XOkresy okres;

        private TrybPracyEnum trybPracy;

        /// <summary>
        /// This field and poprzednieKryterium, poprzedniRok and poprzedniMiesiac hold the
        /// parameters of the last print. The Null, Brak and 0 starting values only matter once the
        /// cached arrays below are non-null.
        /// </summary>
        private TypUmowyEnum poprzedniRodzajZatrudnienia = TypUmowyEnum.Null;

        private KryteriaStatystyczneEnum poprzednieKryterium = KryteriaStatystyczneEnum.Brak;

        /// <summary>
        /// Per-person rows from the last generation. Null means nothing has been generated yet,
        /// which forces generation on the first print.
        /// </summary>
        private RuchZatrudnienia[] ruch;

        /// <summary>
        /// Aggregated rows computed from ruch. They are dropped whenever ruch is regenerated, so
        /// the statistics never outlive the rows they came from.
        /// </summary>
        private StatRuchZatrudnienia[] ruchStat;

        private int poprzedniRok;

        private int poprzedniMiesiac;

        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private GroupBox groupBox1;
        private Label label4;
        private Label label2;
        private Label label1;
        private BindingSource bdsWarunki;
        private GroupBox groupBox3;
        private RadioButton rbWartiantIndywidualny;
        private RadioButton rbWariantStatystyka;
        private ComboBox cmbStatusOsob;
        private ComboBox cmbRodzajZatrudnienia;
        private Button btnZamknij;
        private Button btnDrukuj;
        private InfraFormExtender ifeExtend;
        private InfraDateEdit ideMiesiacRok;
        private ComboBox cmbKrytStat;
        private Label lblKrytStatOpis;
        private GroupBox groupBox2;
        private ComboBox cmbKomorkaOrg;
        private Label lblKomorkaOrgOpis;
        private RadioButton rbPoziomyPrezentacjiWgKomorek;
        private RadioButton rbPoziomyPrezentacjiOgolem;
        private BindingSource bdsKPSlKOrg;

        #region Inicjalizacja i wczytanie danych

        public FrmKPPrzyjZwolRaportMiesiecznyWarunki(CntrlRaportyZatrudnieniaPrzyjZwol cntrl, Uprawnienia upr, XOkresy okres)
        {
            // ExtendForm has to follow InitializeComponent, because ifeExtend is only created
            // there and is null before it.
            InitializeComponent();
            ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.okres = okres;
        }

        public DialogResult PokazPrzyjecia(IWin32Window oknoRodzica)
        {
            // The mode is set before ShowDialog because Load, which reads trybPracy, runs inside
            // ShowDialog.
            trybPracy = TrybPracyEnum.Przyjecia;
            return ShowDialog(oknoRodzica);
        }

        public DialogResult PokazZwolnienia(IWin32Window oknoRodzica)
        {
            trybPracy = TrybPracyEnum.Zwolnienia;
            return ShowDialog(oknoRodzica);
        }

        private void FrmKPPrzyjRaportMiesiecznyWarunki_Load(object sender, EventArgs e)
        {
            TypUmowyEnum[] typyUmow;
            StatusUmowyEnum[] statusy;
            KryteriaStatystyczneEnum[] kryteria;
            KPSlKOrg[] komorki;

            // The lists are filled before bdsWarunki gets its data source, so each bound
            // SelectedItem can be matched against items that already exist in its combo.
            cntrl.DajDanePoczatkowe(out warunki, out typyUmow, out statusy, out kryteria, out komorki);

            UstawDopuszczalneTypyUmow(typyUmow);
            UstawDopuczalneStatusyUmow(statusy);
            UstawDopuszczalneKryteria(kryteria);
            UstawDopuszczalneKomorki(komorki);

            bdsWarunki.DataSource = warunki;
            // The date control holds day 1 of the month in warunki. Its ValueChanged handler
            // writes the same Rok and Miesiac straight back.
            ideMiesiacRok.Value = new DateTime(warunki.Rok, warunki.Miesiac, 1);

            UstawRadioButtony();

            // The designer title "Ruch zatrudnienia w miesiącu - {0}" has its {0} placeholder
            // filled with the mode word.
            switch (trybPracy)
            {
                case TrybPracyEnum.Przyjecia:
                    Text = string.Format(Text, "przyjęcia");
                    break;
                case TrybPracyEnum.Zwolnienia:
                    Text = string.Format(Text, "zwolnienia");
                    break;
            }
        }

        private void UstawDopuszczalneTypyUmow(TypUmowyEnum[] typyUmow)
        {
            cmbRodzajZatrudnienia.Items.Clear();
            foreach (var typu in typyUmow)
            {
                cmbRodzajZatrudnienia.Items.Add(typu);
            }
        }

        /// <summary>
        /// Also called whenever the employment type changes. ResetText clears the old display, and
        /// the combo is enabled only when there are at least two statuses to choose from; with one
        /// status or none it stays disabled.
        /// </summary>
        private void UstawDopuczalneStatusyUmow(StatusUmowyEnum[] statusy)
        {
            cmbStatusOsob.Items.Clear();
            foreach (var status in statusy)
            {
                cmbStatusOsob.Items.Add(status);
            }
            cmbStatusOsob.ResetText();
            if (cmbStatusOsob.Items.Count > 1)
            {
                cmbStatusOsob.Enabled = true;
            }
            else
            {
                cmbStatusOsob.Enabled = false;
            }
        }

        private void UstawDopuszczalneKryteria(KryteriaStatystyczneEnum[] kryteria)
        {
            cmbKrytStat.Items.Clear();
            foreach (var typu in kryteria)
            {
                cmbKrytStat.Items.Add(typu);
            }
        }

        private void UstawDopuszczalneKomorki(KPSlKOrg[] komorki)
        {
            // These units feed cmbKomorkaOrg, which shows Nazwa and writes the selected Kod into
            // warunki.KomorkaOrganizacyjna.
            bdsKPSlKOrg.DataSource = komorki;
        }

        /// <summary>
        /// Checking a button raises its CheckedChanged handler, which writes the same value back
        /// into warunki and sets Enabled on the matching dependent combo and label.
        /// </summary>
        private void UstawRadioButtony()
        {
            if (warunki.WariantRaportu == WariantRaportuEnum.Zbiorczy)
            {
                rbWariantStatystyka.Checked = true;
            }
            else
            {
                rbWartiantIndywidualny.Checked = true;
            }

            if (warunki.PoziomySum == PoziomSumEnum.Komorka)
            {
                rbPoziomyPrezentacjiWgKomorek.Checked = true;
            }
            else
            {
                rbPoziomyPrezentacjiOgolem.Checked = true;
            }
        }

        #endregion Inicjalizacja i wczytanie danych

        /// <summary>
        /// A change of year, month or employment type regenerates ruch. In the Zbiorczy variant
        /// ruchStat is rebuilt from ruch when the controller reports a mismatch. For example, a
        /// first Indywidualny print fills ruch. Switching to Zbiorczy with the same month and type
        /// then keeps ruch, but ruchStat is still null, so only the statistics are generated.
        /// </summary>
        private void PokazWydruk()
        {
            Cursor.Current = Cursors.WaitCursor;

            if (ruch == null ||
                !cntrl.CzyWarunkiZgodneImienny(poprzedniRok, poprzedniMiesiac, poprzedniRodzajZatrudnienia, warunki))
            {
                // The statistics are computed from ruch, so new ruch rows make the old statistics
                // unusable.
                ruchStat = null;
                if (trybPracy == TrybPracyEnum.Przyjecia)
                {
                    ruch = cntrl.GenerujDaneWydrukuImiennePrzyj(warunki);
                }
                else
                {
                    ruch = cntrl.GenerujDaneWydrukuImienneZwol(warunki);
                }
            }

            if (warunki.WariantRaportu == WariantRaportuEnum.Zbiorczy)
            {
                if (ruchStat == null ||
                    !cntrl.CzyWarunkiZgodneStat(poprzedniRok, poprzedniMiesiac, poprzedniRodzajZatrudnienia, 
                    poprzednieKryterium, warunki))
                {
                    ruchStat = cntrl.GenerujDaneWydrukStatystyka(warunki.KryteriumStatystyczne, ruch);
                }
            }

            // The parameters are recorded after generation, so the next call compares against the
            // values the cached arrays were built from. This happens in both variants.
            poprzedniRok = warunki.Rok;
            poprzedniMiesiac = warunki.Miesiac;
            poprzedniRodzajZatrudnienia = warunki.RodzajZatrudnienia;
            poprzednieKryterium = warunki.KryteriumStatystyczne;

            if (warunki.WariantRaportu == WariantRaportuEnum.Zbiorczy)
            {
                if (trybPracy == TrybPracyEnum.Przyjecia)
                {
                    cntrl.PokazRaportMiesiecznyStatystykaPrzyj(ruchStat, warunki, this);
                }
                else
                {
                    cntrl.PokazRaportMiesiecznyStatystykaZwol(ruchStat, warunki, this);
                }
            }
            else if (trybPracy == TrybPracyEnum.Przyjecia)
            {
                cntrl.PokazRaportMiesiecznyImiennyPrzyj(ruch, warunki, this);
            }
            else
            {
                cntrl.PokazRaportMiesiecznyImiennyZwol(ruch, warunki, this);
            }
            Cursor.Current = Cursors.Default;
        }

        #region Obsługa zdarzeń z kontrolek okna

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            // The print starts only when InfraFormExtender.Validate returns true for this form,
            // whose controls include the period check on ideMiesiacRok.
            if (InfraFormExtender.Validate(this))
            {
                PokazWydruk();
            }
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The combo items are enum values. The Format handlers replace only the displayed text
        /// with DajOpisSlowny, so SelectedItem stays the enum that bdsWarunki writes into warunki.
        /// </summary>
        private void cmbRodzajZatrudnienia_Format(object sender, ListControlConvertEventArgs e)
        {
            var item = (TypUmowyEnum)e.ListItem;
            e.Value = PrzyjZwolRaportMiesiecznyWarunki.DajOpisSlowny(item);
        }

        private void cmbStatusOsob_Format(object sender, ListControlConvertEventArgs e)
        {
            var item = (StatusUmowyEnum)e.ListItem;
            e.Value = PrzyjZwolRaportMiesiecznyWarunki.DajOpisSlowny(item);
        }

        private void cmbKrytStat_Format(object sender, ListControlConvertEventArgs e)
        {
            var item = (KryteriaStatystyczneEnum)e.ListItem;
            e.Value = PrzyjZwolRaportMiesiecznyWarunki.DajOpisSlowny(item);
        }

        /// <summary>
        /// Binding is suspended while the status list is rebuilt and StatusOsob is reset to the
        /// first allowed status, then resumed. DajDopuszczalneStatusy must return at least one
        /// status, or statusy[0] throws.
        /// </summary>
        private void cmbRodzajZatrudnienia_SelectedValueChanged(object sender, EventArgs e)
        {
            bdsWarunki.SuspendBinding();
            var selValue = (TypUmowyEnum)cmbRodzajZatrudnienia.SelectedItem;
            var statusy = cntrl.DajDopuszczalneStatusy(selValue);
            UstawDopuczalneStatusyUmow(statusy);
            warunki.StatusOsob = statusy[0];
            bdsWarunki.ResumeBinding();
        }

        /// <summary>
        /// Both buttons share this handler, so it runs for the one being unchecked and the one
        /// being checked. The state is always read from rbPoziomyPrezentacjiWgKomorek, so both
        /// calls agree.
        /// </summary>
        private void rbPoziomPrezentacji_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPoziomyPrezentacjiWgKomorek.Checked)
            {
                warunki.PoziomySum = PoziomSumEnum.Komorka;
            }
            else
            {
                warunki.PoziomySum = PoziomSumEnum.Ogolem;
            }

            if (warunki.PoziomySum == PoziomSumEnum.Komorka)
            {
                cmbKomorkaOrg.Enabled = true;
                lblKomorkaOrgOpis.Enabled = true;
            }
            else
            {
                cmbKomorkaOrg.Enabled = false;
                lblKomorkaOrgOpis.Enabled = false;
            }
        }

        /// <summary>
        /// Shares the same pattern as the handler above. Only the Zbiorczy variant enables the
        /// criterion combo that feeds KryteriumStatystyczne.
        /// </summary>
        private void rbWariant_CheckedChanged(object sender, EventArgs e)
        {
            if (rbWariantStatystyka.Checked)
            {
                warunki.WariantRaportu = WariantRaportuEnum.Zbiorczy;
            }
            else
            {
                warunki.WariantRaportu = WariantRaportuEnum.Indywidualny;
            }

            if (warunki.WariantRaportu == WariantRaportuEnum.Zbiorczy)
            {
                cmbKrytStat.Enabled = true;
                lblKrytStatOpis.Enabled = true;
            }
            else
            {
                cmbKrytStat.Enabled = false;
                lblKrytStatOpis.Enabled = false;
            }
        }

        private void ideMiesiacRok_ValueChanged(object sender, EventArgs e)
        {
            // An empty control (EmptyAsNull) changes nothing, so the previous Rok and Miesiac stay
            // in warunki.
            if (!ideMiesiacRok.ValueIsDbNull)
            {
                var data = ideMiesiacRok.Value;
                warunki.Rok = data.Year;
                warunki.Miesiac = data.Month;
            }
        }
        #endregion Obsługa zdarzeń z kontrolek okna

        #region Walidacje

        private void ideMiesiacRok__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!ideMiesiacRok.ValueIsDbNull)
            {
                // The full DateTime values are compared against the period bounds. The message
                // shows only the month and year of each bound. An empty value is not checked here.
                if (ideMiesiacRok.Value < okres.dataOd || ideMiesiacRok.Value > okres.dataDo)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = String.Format("Wybrana data musi mieścić się w bieżącym okresie obrachunkowym"+
                            " (od {0}/{1} do {2}/{3})", okres.dataOd.Month, okres.dataOd.Year, okres.dataDo.Month, okres.dataDo.Year); 
                }
            }
        }
        #endregion Walidacje

        #region Kod projektanta formularza

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// bdsWarunki and bdsKPSlKOrg are typed only by their classes here, which gives the
        /// bindings their property names. Load later assigns the real objects to them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(FrmKPPrzyjZwolRaportMiesiecznyWarunki));
            this.panel1 = new Panel();
            this.btnZamknij = new Button();
            this.btnDrukuj = new Button();
            this.ifeExtend = new InfraFormExtender(this.components);
            this.panel2 = new Panel();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.cmbKomorkaOrg = new ComboBox();
            this.bdsWarunki = new BindingSource(this.components);
            this.bdsKPSlKOrg = new BindingSource(this.components);
            this.lblKomorkaOrgOpis = new Label();
            this.rbPoziomyPrezentacjiWgKomorek = new RadioButton();
            this.rbPoziomyPrezentacjiOgolem = new RadioButton();
            this.ideMiesiacRok = new InfraDateEdit();
            this.cmbStatusOsob = new ComboBox();
            this.cmbRodzajZatrudnienia = new ComboBox();
            this.groupBox3 = new GroupBox();
            this.cmbKrytStat = new ComboBox();
            this.rbWartiantIndywidualny = new RadioButton();
            this.rbWariantStatystyka = new RadioButton();
            this.lblKrytStatOpis = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.bdsWarunki).BeginInit();
            ((ISupportInitialize)this.bdsKPSlKOrg).BeginInit();
            ((ISupportInitialize)this.ideMiesiacRok).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZamknij);
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 327);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(413, 38);
            this.panel1.TabIndex = 1;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnZamknij.Image = Infra.KP.Properties.Resources.zamknij;
            this.btnZamknij.ImageAlign = ContentAlignment.MiddleRight;
            this.btnZamknij.Location = new Point(326, 6);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new Size(75, 23);
            this.btnZamknij.TabIndex = 1;
            this.btnZamknij.Text = "&Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new EventHandler(this.btnZamknij_Click);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDrukuj.Image = Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new Point(245, 6);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new Size(75, 23);
            this.btnDrukuj.TabIndex = 0;
            this.btnDrukuj.Text = "&Drukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new EventHandler(this.btnDrukuj_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new Point(12, 13);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 2;
            this.ifeExtend.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(8);
            this.panel2.Size = new Size(413, 327);
            this.panel2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.ideMiesiacRok);
            this.groupBox1.Controls.Add(this.cmbStatusOsob);
            this.groupBox1.Controls.Add(this.cmbRodzajZatrudnienia);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(397, 311);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parametry raportu";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbKomorkaOrg);
            this.groupBox2.Controls.Add(this.lblKomorkaOrgOpis);
            this.groupBox2.Controls.Add(this.rbPoziomyPrezentacjiWgKomorek);
            this.groupBox2.Controls.Add(this.rbPoziomyPrezentacjiOgolem);
            this.groupBox2.Location = new Point(20, 100);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(357, 91);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Poziomy prezentacji raportu";
            // 
            // cmbKomorkaOrg
            // 
            this.cmbKomorkaOrg.DataBindings.Add(new Binding("SelectedValue", this.bdsWarunki, "KomorkaOrganizacyjna", true));
            this.cmbKomorkaOrg.DataSource = this.bdsKPSlKOrg;
            this.cmbKomorkaOrg.DisplayMember = "Nazwa";
            this.cmbKomorkaOrg.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbKomorkaOrg.FormattingEnabled = true;
            this.cmbKomorkaOrg.Location = new Point(137, 65);
            this.cmbKomorkaOrg.Name = "cmbKomorkaOrg";
            this.cmbKomorkaOrg.Size = new Size(214, 21);
            this.cmbKomorkaOrg.TabIndex = 3;
            this.cmbKomorkaOrg.ValueMember = "Kod";
            // 
            // bdsWarunki
            // 
            this.bdsWarunki.DataSource = typeof(PrzyjZwolRaportMiesiecznyWarunki);
            // 
            // bdsKPSlKOrg
            // 
            this.bdsKPSlKOrg.DataSource = typeof(KPSlKOrg);
            // 
            // lblKomorkaOrgOpis
            // 
            this.lblKomorkaOrgOpis.AutoSize = true;
            this.lblKomorkaOrgOpis.Location = new Point(3, 68);
            this.lblKomorkaOrgOpis.Name = "lblKomorkaOrgOpis";
            this.lblKomorkaOrgOpis.Size = new Size(120, 13);
            this.lblKomorkaOrgOpis.TabIndex = 2;
            this.lblKomorkaOrgOpis.Text = "Komórka organizacyjna:";
            // 
            // rbPoziomyPrezentacjiWgKomorek
            // 
            this.rbPoziomyPrezentacjiWgKomorek.AutoSize = true;
            this.rbPoziomyPrezentacjiWgKomorek.Location = new Point(6, 42);
            this.rbPoziomyPrezentacjiWgKomorek.Name = "rbPoziomyPrezentacjiWgKomorek";
            this.rbPoziomyPrezentacjiWgKomorek.Size = new Size(165, 17);
            this.rbPoziomyPrezentacjiWgKomorek.TabIndex = 1;
            this.rbPoziomyPrezentacjiWgKomorek.TabStop = true;
            this.rbPoziomyPrezentacjiWgKomorek.Text = "Wg komórek organizacyjnych";
            this.rbPoziomyPrezentacjiWgKomorek.UseVisualStyleBackColor = true;
            this.rbPoziomyPrezentacjiWgKomorek.CheckedChanged += new EventHandler(this.rbPoziomPrezentacji_CheckedChanged);
            // 
            // rbPoziomyPrezentacjiOgolem
            // 
            this.rbPoziomyPrezentacjiOgolem.AutoSize = true;
            this.rbPoziomyPrezentacjiOgolem.Location = new Point(6, 19);
            this.rbPoziomyPrezentacjiOgolem.Name = "rbPoziomyPrezentacjiOgolem";
            this.rbPoziomyPrezentacjiOgolem.Size = new Size(63, 17);
            this.rbPoziomyPrezentacjiOgolem.TabIndex = 0;
            this.rbPoziomyPrezentacjiOgolem.TabStop = true;
            this.rbPoziomyPrezentacjiOgolem.Text = "Ogółem";
            this.rbPoziomyPrezentacjiOgolem.UseVisualStyleBackColor = true;
            this.rbPoziomyPrezentacjiOgolem.CheckedChanged += new EventHandler(this.rbPoziomPrezentacji_CheckedChanged);
            // 
            // ideMiesiacRok
            // 
            this.ideMiesiacRok._NazwaPola = "Miesiąc / rok raportu";
            this.ideMiesiacRok._Wymagane = true;
            this.ideMiesiacRok.ButtonImages.DropImage = (Image)resources.GetObject("resource.DropImage");
            this.ideMiesiacRok.ButtonImages.ModalImage = (Image)resources.GetObject("resource.ModalImage");
            this.ideMiesiacRok.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
            this.ideMiesiacRok.CustomFormat = "MM\\/yyyy";
            this.ideMiesiacRok.EmptyAsNull = true;
            this.ideMiesiacRok.FormatType = FormatTypeEnum.CustomFormat;
            this.ideMiesiacRok.Location = new Point(157, 20);
            this.ideMiesiacRok.Name = "ideMiesiacRok";
            this.ideMiesiacRok.Size = new Size(220, 20);
            this.ideMiesiacRok.TabIndex = 1;
            this.ideMiesiacRok.Tag = null;
            this.ideMiesiacRok.VisibleButtons = DropDownControlButtonFlags.DropDown;
            this.ideMiesiacRok._CustomValidation += new ValidateControl(this.ideMiesiacRok__CustomValidation);
            this.ideMiesiacRok.ValueChanged += new EventHandler(this.ideMiesiacRok_ValueChanged);
            // 
            // cmbStatusOsob
            // 
            this.cmbStatusOsob.DataBindings.Add(new Binding("SelectedItem", this.bdsWarunki, "StatusOsob", true));
            this.cmbStatusOsob.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStatusOsob.FormattingEnabled = true;
            this.cmbStatusOsob.Location = new Point(157, 73);
            this.cmbStatusOsob.Name = "cmbStatusOsob";
            this.cmbStatusOsob.Size = new Size(220, 21);
            this.cmbStatusOsob.TabIndex = 5;
            this.cmbStatusOsob.Format += new ListControlConvertEventHandler(this.cmbStatusOsob_Format);
            // 
            // cmbRodzajZatrudnienia
            // 
            this.cmbRodzajZatrudnienia.DataBindings.Add(new Binding("SelectedItem", this.bdsWarunki, "RodzajZatrudnienia", true));
            this.cmbRodzajZatrudnienia.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRodzajZatrudnienia.FormattingEnabled = true;
            this.cmbRodzajZatrudnienia.Location = new Point(157, 46);
            this.cmbRodzajZatrudnienia.Name = "cmbRodzajZatrudnienia";
            this.cmbRodzajZatrudnienia.Size = new Size(220, 21);
            this.cmbRodzajZatrudnienia.TabIndex = 3;
            this.cmbRodzajZatrudnienia.Format += new ListControlConvertEventHandler(this.cmbRodzajZatrudnienia_Format);
            this.cmbRodzajZatrudnienia.SelectedValueChanged += new EventHandler(this.cmbRodzajZatrudnienia_SelectedValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbKrytStat);
            this.groupBox3.Controls.Add(this.rbWartiantIndywidualny);
            this.groupBox3.Controls.Add(this.rbWariantStatystyka);
            this.groupBox3.Controls.Add(this.lblKrytStatOpis);
            this.groupBox3.Location = new Point(20, 197);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(357, 98);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Wariant raportu";
            // 
            // cmbKrytStat
            // 
            this.cmbKrytStat.DataBindings.Add(new Binding("SelectedItem", this.bdsWarunki, "KryteriumStatystyczne", true));
            this.cmbKrytStat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbKrytStat.FormattingEnabled = true;
            this.cmbKrytStat.Location = new Point(137, 65);
            this.cmbKrytStat.Name = "cmbKrytStat";
            this.cmbKrytStat.Size = new Size(214, 21);
            this.cmbKrytStat.TabIndex = 3;
            this.cmbKrytStat.Format += new ListControlConvertEventHandler(this.cmbKrytStat_Format);
            // 
            // rbWartiantIndywidualny
            // 
            this.rbWartiantIndywidualny.AutoSize = true;
            this.rbWartiantIndywidualny.Location = new Point(6, 19);
            this.rbWartiantIndywidualny.Name = "rbWartiantIndywidualny";
            this.rbWartiantIndywidualny.Size = new Size(61, 17);
            this.rbWartiantIndywidualny.TabIndex = 0;
            this.rbWartiantIndywidualny.TabStop = true;
            this.rbWartiantIndywidualny.Text = "Imienny";
            this.rbWartiantIndywidualny.UseVisualStyleBackColor = true;
            this.rbWartiantIndywidualny.CheckedChanged += new EventHandler(this.rbWariant_CheckedChanged);
            // 
            // rbWariantStatystyka
            // 
            this.rbWariantStatystyka.AutoSize = true;
            this.rbWariantStatystyka.Location = new Point(6, 42);
            this.rbWariantStatystyka.Name = "rbWariantStatystyka";
            this.rbWariantStatystyka.Size = new Size(74, 17);
            this.rbWariantStatystyka.TabIndex = 1;
            this.rbWariantStatystyka.Text = "Statystyka";
            this.rbWariantStatystyka.UseVisualStyleBackColor = true;
            this.rbWariantStatystyka.CheckedChanged += new EventHandler(this.rbWariant_CheckedChanged);
            // 
            // lblKrytStatOpis
            // 
            this.lblKrytStatOpis.AutoSize = true;
            this.lblKrytStatOpis.Location = new Point(3, 68);
            this.lblKrytStatOpis.Name = "lblKrytStatOpis";
            this.lblKrytStatOpis.Size = new Size(94, 13);
            this.lblKrytStatOpis.TabIndex = 2;
            this.lblKrytStatOpis.Text = "Wyszczególnij wg:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(17, 76);
            this.label4.Name = "label4";
            this.label4.Size = new Size(66, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Status osób:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(17, 49);
            this.label2.Name = "label2";
            this.label2.Size = new Size(103, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Rodzaj zatrudnienia:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(102, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Miesiąc/rok raportu:";
            // 
            // FrmKPPrzyjZwolRaportMiesiecznyWarunki
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(413, 365);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPPrzyjZwolRaportMiesiecznyWarunki";
            this.Text = "Ruch zatrudnienia w miesiącu - {0}";
            this.Load += new EventHandler(this.FrmKPPrzyjRaportMiesiecznyWarunki_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.bdsWarunki).EndInit();
            ((ISupportInitialize)this.bdsKPSlKOrg).EndInit();
            ((ISupportInitialize)this.ideMiesiacRok).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Kod projektanta formularza
    }
}
