/*
 * Collects the filters for a report of sales grouped by customer, then fills and shows that
 * report. When the form is shown, it loads the register, price list and customer group lists, and
 * the chosen group sets the filter on both customer symbol combos. On OK, cntrl fills
 * dsFaktNagPoz.FAFaktPoz with the matching items, with lblSlad passed along. Two lines describing
 * the selection are then written into repRaportWyboru, and the print form is opened. Finally the
 * items are sorted and the repDetale sections are set to the chosen summary level.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Cechy;
using Infra.Standardy.KatalogKth;
using Infra.GarmeTor;
using Kasa;
using C1.Win.C1Report;
using C1.Win.C1FlexGrid;
using Infra.Narzedzia;
using System.Data;
using System.ComponentModel;
using System.Linq;
using C1.Win.C1Input;

namespace Faktura
{
    public class FrmSprzedazWgKontrahentow : Form
    {
        /// <summary>
        /// Permissions passed on to the price list loader and to the print form.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Supplied by the caller and used in btnOk_Click to load the sales items into
        /// dsFaktNagPoz.
        /// </summary>
        private CntrlWydruki cntrl;
        private IContainer components;
        private RadioButton rbnPozycje;
        private C1Report repTabelaNazw;
        private C1Report repDetale;
        private CheckBox cbxDrukFaktur;
        private Label label2;
        private Button btnAnuluj;
        private Button btnOk;
        private BindingSource bdsRejFakt;
        private DSRejFakt dsRejFakt;
        private InfraCombo cbbRejestr;
        private InfraFormExtender ifeExtender;
        private Panel panel1;
        private C1Report repRaportWyboru;
        private InfraCombo cbbCennikOd;
        private BindingSource bdsCennikiOd;
        private RadioButton rbnKontrahenci;
        private Label lblSlad;
        private Label label3;
        private InfraCombo cbbCennikDo;
        private BindingSource bdsCennikiDo;
        private DSFaktNagPoz dsFaktNagPoz;
        private RadioButton rbnFaktury;
        private InfraKthCombo cbxSyKthOd;
        private BindingSource bdsXNagObEwO;
        private DSXSlKth dsxSlKth;
        private Label label8;
        private NumBox nbxMiesiacDo;
        private Label label9;
        private NumBox nbxRok;
        private InfraKthCombo cbxSyKthDo;
        private Label label4;
        private NumBox nbxMiesiacOd;
        private Label label7;
        private Label label10;
        private CheckBox cbxDrukKorekt;
        private ComboBox cbSySlow;
        private BindingSource bds;
        private C1Report repTabelaNumerow;


        internal FrmSprzedazWgKontrahentow(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlWydruki pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;

            // Runs after InitializeComponent, so the controls it extends already exist.
            ifeExtender.ExtendForm();
        }

        private void FrmSprzedazWgKontrahentow_Shown(object sender, EventArgs e)
        {
            // The label is cleared and repainted at once, before the loading calls below hold the
            // UI thread.
            lblSlad.Text = "";
            lblSlad.Refresh();

            DajRejestry();
            DajCenniki();
            DajNagObEw();

            // The designer defaults are month 1 and year 2000. They are replaced here so the
            // default range is the current month only.
            nbxMiesiacOd.Wartosc = DateTime.Today.Month;
            nbxMiesiacDo.Wartosc = DateTime.Today.Month;
            nbxRok.Wartosc = DateTime.Today.Year;
        }

        private void DajRejestry()
        {
            dsRejFakt.FARejFakt.Clear();
            // A row with an empty register key is added before the load, and the combo is set to
            // index 0 at the end. Its empty key is what btnOk_Click passes to the loader for this
            // row.
            dsRejFakt.FARejFakt.AddFARejFaktRow("", "Wszystkie rejestry", "", "", "", false, false, false, false, false, false, 0, false, "", "", DateTime.Today);
            FARejFakt.DajWszystko(dsRejFakt);
            foreach (DSRejFakt.FARejFaktRow Row in dsRejFakt.FARejFakt.Rows)
            {
                // The key is prefixed to each name, so key "FV" with name "Sprzedaż" shows "FV -
                // Sprzedaż". The row with an empty key keeps its name unchanged. The table is
                // cleared first, so a reload never prefixes twice.
                Row.Nazwa = Row.RejestrFaktur + (string.IsNullOrEmpty(Row.RejestrFaktur) ? "" : " - ") + Row.Nazwa;
            }
            cbbRejestr.SelectedIndex = 0;
        }

        private void DajCenniki()
        {
            dsFaktNagPoz.Cenniki.Clear();
            // This local CntrlWystawianieFaktur hides the cntrl field of type CntrlWydruki, but
            // only within this method.
            CntrlWystawianieFaktur cntrl = new CntrlWystawianieFaktur(upr);
            cntrl.DajDaneCennikiPoz(dsFaktNagPoz, true);

            foreach (DSFaktNagPoz.CennikiRow Row in dsFaktNagPoz.Cenniki.Rows)
            {
                Row.NazwaCennika = Row.KodCennika + " - " + Row.NazwaCennika;
            }
            // Both bindings are sorted by KodCennika, so index 0 is the lowest code and Count - 1
            // the highest. With codes 01 to 05, the default range is 01 to 05. Both bindings read
            // the same table, so the count of bdsCennikiOd also fits cbbCennikDo.
            cbbCennikOd.SelectedIndex = 0;
            cbbCennikDo.SelectedIndex = bdsCennikiOd.Count - 1;
            cbbCennikOd.SelectedIndex = 0;
            cbbCennikDo.SelectedIndex = bdsCennikiOd.Count - 1;
        }

        private void DajNagObEw()
        {
            dsxSlKth.XNagObEw.Clear();
            // Loads the XNagObEw rows of category 'K' that feed cbSySlow.
            XNagObEw.DajWszystkoSingleTableKategoria((DataSet)dsxSlKth, 'K');
            // Setting the index raises SelectedValueChanged, which sets the group filter on both
            // customer combos.
            cbSySlow.SelectedIndex = 0;
        }

        /// <summary>
        /// Hooked to SelectedValueChanged in InitializeComponent. A null value, as with an empty
        /// list, disables both customer combos instead of leaving them with a stale filter.
        /// </summary>
        private void cbSySlow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSySlow.SelectedValue != null)
            {
                cbxSyKthOd.Enabled = true;
                cbxSyKthOd._FiltrSySlow = cbSySlow.SelectedValue.ToString();

                cbxSyKthDo.Enabled = true;
                cbxSyKthDo._FiltrSySlow = cbSySlow.SelectedValue.ToString();
            }
            else
            {
                cbxSyKthOd.Enabled = false;
                cbxSyKthDo.Enabled = false;
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // At least one source must be chosen. The three branches that build the second report
            // line rely on this.
            if (!cbxDrukFaktur.Checked && !cbxDrukKorekt.Checked)
            {
                MessageBox.Show("Musisz wybrać faktury lub korekty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Calling ToString on each SelectedValue requires every combo to have a selection. The
            // customer bounds are passed as the raw combo text.
            cntrl.DajDaneSprzedazyKth(cbxDrukFaktur.Checked, cbxDrukKorekt.Checked, nbxMiesiacOd.WartToInt(), nbxMiesiacDo.WartToInt(), nbxRok.WartToInt(), cbbRejestr.SelectedValue.ToString(), cbbCennikOd.SelectedValue.ToString(), cbbCennikDo.SelectedValue.ToString(),
                                cbSySlow.SelectedValue.ToString(), cbxSyKthOd.Text, cbxSyKthDo.Text, dsFaktNagPoz, lblSlad);


            // The first line lists the register and price list range. The summary level is added
            // only for the invoice and customer levels.
            string LWarunki = "Warunki wyboru: ";
            LWarunki += "Rejestr " + cbbRejestr.Text;
            LWarunki += ". Dla cenników od " + cbbCennikOd.Text + " do " + cbbCennikDo.Text;
            if (rbnPozycje.Checked == false)
            {
                if (rbnKontrahenci.Checked == true)
                {
                    LWarunki += ". Sumy zbiorcze dla kontrhentów";
                }
                else
                {
                    LWarunki += ". Sumy zbiorcze faktur";
                }
            }
            // Either customer bound may be empty. Only the bounds that are filled are written, for
            // example "od K001 " alone.
            if (!string.IsNullOrEmpty(cbxSyKthOd.Text) || !string.IsNullOrEmpty(cbxSyKthDo.Text))
            {
                LWarunki += ". Dla przedziału kontrahentów ";
                if (!string.IsNullOrEmpty(cbxSyKthOd.Text))
                {
                    LWarunki += "od " + cbxSyKthOd.Text + " ";
                }
                if (!string.IsNullOrEmpty(cbxSyKthDo.Text))
                {
                    LWarunki += "do " + cbxSyKthDo.Text;
                }
            }
            repRaportWyboru.Fields["Linia1"].Text = LWarunki;

            // After the guard at the top, these three branches cover every combination of the two
            // checkboxes.
            if (cbxDrukFaktur.Checked && cbxDrukKorekt.Checked)
            {
                LWarunki = "Pozycje z faktur i korekt.";
            }
            else if (!cbxDrukFaktur.Checked)
            {
                LWarunki = "Pozycje tylko z korekt.";
            }
            else if (!cbxDrukKorekt.Checked)
            {
                LWarunki = "Pozycje tylko z faktur.";
            }
            LWarunki += " Data sprzedazy od " + nbxMiesiacOd.Text + "/" + nbxRok.Text + " do " + nbxMiesiacDo.Text + "/" + nbxRok.Text;
            repRaportWyboru.Fields["Linia2"].Text = LWarunki;

            // The print form receives the three report definitions, bds over FAFaktPoz and the
            // column names of FAFaktPoz. If it comes back with Anuluj set, nothing below runs.
            Wydruki.Prezentacja.FrmWydruk LFrmWydruk = new Wydruki.Prezentacja.FrmWydruk(this, upr, "FAKT", "FA-WYDRSP-02", repRaportWyboru, null, repTabelaNazw, null, repDetale, null, bds, null,
               dsFaktNagPoz.FAFaktPoz.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName).ToArray());
            if (LFrmWydruk.Anuluj == true)
            {
                return;
            }

            DataView dv = dsFaktNagPoz.FAFaktPoz.AsDataView();
            // The sort order matches the report grouping: register, then customer, then invoice
            // number, then line.
            dv.Sort = "RejestrFaktur, Kontrahent, NrFaktTXT, Lp";
            repDetale.DataSource.Recordset = dv;

            // The item level leaves every section as defined. The invoice level hides the item
            // lines. The customer level also hides the invoice footers and the customer header and
            // footer, and shows only the Kontrah1 footer as the summary line. The sections stay
            // switched on the shared repDetale definition, so they are reset to the layout first.
            repDetale.Sections["Detail"].Visible = true;
            repDetale.Sections["Faktura_Footer"].Visible = true;
            repDetale.Sections["Kontrahent_Header"].Visible = true;
            repDetale.Sections["Kontrahent_Footer"].Visible = true;
            repDetale.Sections["Kontrah1_Footer"].Visible = false;
            if (rbnFaktury.Checked == true)
            {
                repDetale.Sections["Detail"].Visible = false;
            }
            else if (rbnKontrahenci.Checked == true)
            {
                repDetale.Sections["Detail"].Visible = false;
                repDetale.Sections["Faktura_Footer"].Visible = false;
                repDetale.Sections["Kontrahent_Header"].Visible = false;
                repDetale.Sections["Kontrahent_Footer"].Visible = false;
                repDetale.Sections["Kontrah1_Footer"].Visible = true;
            }

            // The margins are set after the width is fitted to the page.
            SkalowanieRaportow skalowanie = new SkalowanieRaportow();
            skalowanie.DostusujSzerokoscDoStrony(LFrmWydruk.RaportGlowny);
            LFrmWydruk.RaportGlowny.Layout.MarginLeft = 800;
            LFrmWydruk.RaportGlowny.Layout.MarginTop = 100;

            // Shows the prepared report through the print form.
            LFrmWydruk.PokazSlownik();
        }


        #region Dispose
        /// <summary>
        /// Releases the binding sources and other components created on the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Designer-built layout. The month boxes are limited to 1 to 12 and the year box to 2000
        /// to 2200. Invoices and the invoice summary level are checked by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Faktura.FrmSprzedazWgKontrahentow));
            this.rbnPozycje = new System.Windows.Forms.RadioButton();
            this.repTabelaNazw = new C1.Win.C1Report.C1Report();
            this.repDetale = new C1.Win.C1Report.C1Report();
            this.cbxDrukFaktur = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.bdsRejFakt = new System.Windows.Forms.BindingSource(this.components);
            this.dsRejFakt = new Faktura.DSRejFakt();
            this.cbbRejestr = new Infra.Formy.InfraCombo();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            this.cbbCennikOd = new Infra.Formy.InfraCombo();
            this.bdsCennikiOd = new System.Windows.Forms.BindingSource(this.components);
            this.rbnKontrahenci = new System.Windows.Forms.RadioButton();
            this.lblSlad = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbbCennikDo = new Infra.Formy.InfraCombo();
            this.bdsCennikiDo = new System.Windows.Forms.BindingSource(this.components);
            this.dsFaktNagPoz = new Faktura.DSFaktNagPoz();
            this.rbnFaktury = new System.Windows.Forms.RadioButton();
            this.cbxSyKthOd = new Infra.Formy.InfraKthCombo();
            this.bdsXNagObEwO = new System.Windows.Forms.BindingSource(this.components);
            this.dsxSlKth = new Faktura.DSXSlKth();
            this.label8 = new System.Windows.Forms.Label();
            this.nbxMiesiacDo = new Infra.Formy.NumBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nbxRok = new Infra.Formy.NumBox();
            this.cbxSyKthDo = new Infra.Formy.InfraKthCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.nbxMiesiacOd = new Infra.Formy.NumBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbxDrukKorekt = new System.Windows.Forms.CheckBox();
            this.cbSySlow = new System.Windows.Forms.ComboBox();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.repTabelaNumerow = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCennikiOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCennikiDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFaktNagPoz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKthOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEwO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKthDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).BeginInit();
            this.SuspendLayout();
            // 
            // rbnPozycje
            // 
            this.rbnPozycje.AutoSize = true;
            this.rbnPozycje.Location = new System.Drawing.Point(248, 165);
            this.rbnPozycje.Name = "rbnPozycje";
            this.rbnPozycje.Size = new System.Drawing.Size(186, 17);
            this.rbnPozycje.TabIndex = 12;
            this.rbnPozycje.Text = "Drukować pozycje z faktur/korekt";
            this.rbnPozycje.UseVisualStyleBackColor = true;
            // 
            // repTabelaNazw
            // 
            this.repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
            this.repTabelaNazw.ReportName = "New Report";
            // 
            // repDetale
            // 
            this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            this.repDetale.ReportName = "FAFaktPoz Report";
            // 
            // cbxDrukFaktur
            // 
            this.cbxDrukFaktur.AutoSize = true;
            this.cbxDrukFaktur.Checked = true;
            this.cbxDrukFaktur.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDrukFaktur.Location = new System.Drawing.Point(13, 165);
            this.cbxDrukFaktur.Name = "cbxDrukFaktur";
            this.cbxDrukFaktur.Size = new System.Drawing.Size(155, 17);
            this.cbxDrukFaktur.TabIndex = 10;
            this.cbxDrukFaktur.Text = "Drukować wartości z faktur";
            this.cbxDrukFaktur.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 149;
            this.label2.Text = "Rejestr";
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(469, 10);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(88, 23);
            this.btnAnuluj.TabIndex = 52;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(369, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(94, 23);
            this.btnOk.TabIndex = 51;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // bdsRejFakt
            // 
            this.bdsRejFakt.DataMember = "FARejFakt";
            this.bdsRejFakt.DataSource = this.dsRejFakt;
            // 
            // dsRejFakt
            // 
            this.dsRejFakt.DataSetName = "DSRejFakt";
            this.dsRejFakt.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cbbRejestr
            // 
            this.cbbRejestr._NazwaPola = "";
            this.cbbRejestr._PierwszaWartosc = -1;
            this.cbbRejestr._Wymagane = false;
            this.cbbRejestr.DataSource = this.bdsRejFakt;
            this.cbbRejestr.DisplayMember = "Nazwa";
            this.cbbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRejestr.FormattingEnabled = true;
            this.cbbRejestr.Location = new System.Drawing.Point(116, 3);
            this.cbbRejestr.Name = "cbbRejestr";
            this.cbbRejestr.NullText = null;
            this.cbbRejestr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRejestr.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRejestr.Size = new System.Drawing.Size(392, 21);
            this.cbbRejestr.TabIndex = 1;
            this.cbbRejestr.ValueMember = "RejestrFaktur";
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(31, 15);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(274, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 50;
            this.ifeExtender.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 256);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(571, 49);
            this.panel1.TabIndex = 20;
            // 
            // repRaportWyboru
            // 
            this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            this.repRaportWyboru.ReportName = "New Report";
            // 
            // cbbCennikOd
            // 
            this.cbbCennikOd._NazwaPola = "";
            this.cbbCennikOd._PierwszaWartosc = -1;
            this.cbbCennikOd._Wymagane = false;
            this.cbbCennikOd.DataSource = this.bdsCennikiOd;
            this.cbbCennikOd.DisplayMember = "NazwaCennika";
            this.cbbCennikOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCennikOd.FormattingEnabled = true;
            this.cbbCennikOd.Location = new System.Drawing.Point(116, 36);
            this.cbbCennikOd.Name = "cbbCennikOd";
            this.cbbCennikOd.NullText = null;
            this.cbbCennikOd.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbCennikOd.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbCennikOd.Size = new System.Drawing.Size(181, 21);
            this.cbbCennikOd.TabIndex = 2;
            this.cbbCennikOd.ValueMember = "KodCennika";
            // 
            // bdsCennikiOd
            // 
            this.bdsCennikiOd.DataMember = "Cenniki";
            this.bdsCennikiOd.DataSource = this.dsFaktNagPoz;
            // 
            // rbnKontrahenci
            // 
            this.rbnKontrahenci.AutoSize = true;
            this.rbnKontrahenci.Location = new System.Drawing.Point(248, 210);
            this.rbnKontrahenci.Name = "rbnKontrahenci";
            this.rbnKontrahenci.Size = new System.Drawing.Size(277, 17);
            this.rbnKontrahenci.TabIndex = 14;
            this.rbnKontrahenci.Text = "Drukować od poziomu podsumowaniana kontrahenta";
            this.rbnKontrahenci.UseVisualStyleBackColor = true;
            // 
            // lblSlad
            // 
            this.lblSlad.AutoSize = true;
            this.lblSlad.Location = new System.Drawing.Point(12, 212);
            this.lblSlad.Name = "lblSlad";
            this.lblSlad.Size = new System.Drawing.Size(26, 13);
            this.lblSlad.TabIndex = 150;
            this.lblSlad.Text = "ślad";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 151;
            this.label3.Text = "Cenniki od - do";
            // 
            // cbbCennikDo
            // 
            this.cbbCennikDo._NazwaPola = "";
            this.cbbCennikDo._PierwszaWartosc = -1;
            this.cbbCennikDo._Wymagane = false;
            this.cbbCennikDo.DataSource = this.bdsCennikiDo;
            this.cbbCennikDo.DisplayMember = "NazwaCennika";
            this.cbbCennikDo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCennikDo.FormattingEnabled = true;
            this.cbbCennikDo.Location = new System.Drawing.Point(327, 36);
            this.cbbCennikDo.Name = "cbbCennikDo";
            this.cbbCennikDo.NullText = null;
            this.cbbCennikDo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbCennikDo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbCennikDo.Size = new System.Drawing.Size(181, 21);
            this.cbbCennikDo.TabIndex = 3;
            this.cbbCennikDo.ValueMember = "KodCennika";
            // 
            // bdsCennikiDo
            // 
            this.bdsCennikiDo.DataMember = "Cenniki";
            this.bdsCennikiDo.DataSource = this.dsFaktNagPoz;
            // 
            // dsFaktNagPoz
            // 
            this.dsFaktNagPoz.DataSetName = "DSFaktNagPoz";
            this.dsFaktNagPoz.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // rbnFaktury
            // 
            this.rbnFaktury.AutoSize = true;
            this.rbnFaktury.Checked = true;
            this.rbnFaktury.Location = new System.Drawing.Point(248, 187);
            this.rbnFaktury.Name = "rbnFaktury";
            this.rbnFaktury.Size = new System.Drawing.Size(235, 17);
            this.rbnFaktury.TabIndex = 13;
            this.rbnFaktury.TabStop = true;
            this.rbnFaktury.Text = "Drukować od poziomu podsumowania faktur";
            this.rbnFaktury.UseVisualStyleBackColor = true;
            // 
            // cbxSyKthOd
            // 
            this.cbxSyKthOd._DropDownWidth = 700;
            this.cbxSyKthOd._NazwaPola = "Dane kontrahenta: Symbol";
            this.cbxSyKthOd._Wymagane = false;
            this.cbxSyKthOd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyKthOd.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyKthOd.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyKthOd.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseValueType;
            this.cbxSyKthOd.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NegativeInRed) 
            | C1.Win.C1Input.FormatInfoInheritFlags.AllCultures) 
            | C1.Win.C1Input.FormatInfoInheritFlags.AutoFormat) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DateFormat)));
            this.cbxSyKthOd.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyKthOd.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseValueType;
            this.cbxSyKthOd.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NegativeInRed) 
            | C1.Win.C1Input.FormatInfoInheritFlags.AllCultures) 
            | C1.Win.C1Input.FormatInfoInheritFlags.AutoFormat) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DateFormat)));
            this.cbxSyKthOd.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.StartToEnd;
            this.cbxSyKthOd.Location = new System.Drawing.Point(116, 96);
            this.cbxSyKthOd.Name = "cbxSyKthOd";
            this.cbxSyKthOd.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.UseValueType;
            this.cbxSyKthOd.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(((((C1.Win.C1Input.ParseInfoInheritFlags.StrictDigitParse | C1.Win.C1Input.ParseInfoInheritFlags.DefaultDateFields) 
            | C1.Win.C1Input.ParseInfoInheritFlags.Use2DigitYearConverter) 
            | C1.Win.C1Input.ParseInfoInheritFlags.AutoConvertDateString) 
            | C1.Win.C1Input.ParseInfoInheritFlags.AllCultures)));
            this.cbxSyKthOd.Size = new System.Drawing.Size(181, 21);
            this.cbxSyKthOd.TabIndex = 5;
            this.cbxSyKthOd.Tag = null;
            this.cbxSyKthOd.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // bdsXNagObEwO
            // 
            this.bdsXNagObEwO.DataMember = "XNagObEw";
            this.bdsXNagObEwO.DataSource = this.dsxSlKth;
            // 
            // dsxSlKth
            // 
            this.dsxSlKth.DataSetName = "DSXSlKth";
            this.dsxSlKth.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(362, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 13);
            this.label8.TabIndex = 139;
            this.label8.Text = "rok:";
            // 
            // nbxMiesiacDo
            // 
            this.nbxMiesiacDo.Location = new System.Drawing.Point(327, 129);
            this.nbxMiesiacDo.Max = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nbxMiesiacDo.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbxMiesiacDo.Name = "nbxMiesiacDo";
            this.nbxMiesiacDo.Picture = "##";
            this.nbxMiesiacDo.Size = new System.Drawing.Size(25, 20);
            this.nbxMiesiacDo.TabIndex = 8;
            this.nbxMiesiacDo.Text = "1";
            this.nbxMiesiacDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxMiesiacDo.Wartosc = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbxMiesiacDo.WykrzyknikZLewej = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(314, 132);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 13);
            this.label9.TabIndex = 138;
            this.label9.Text = "-";
            // 
            // nbxRok
            // 
            this.nbxRok.Location = new System.Drawing.Point(393, 129);
            this.nbxRok.Max = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            this.nbxRok.Min = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nbxRok.Name = "nbxRok";
            this.nbxRok.Picture = "####";
            this.nbxRok.Size = new System.Drawing.Size(40, 20);
            this.nbxRok.TabIndex = 9;
            this.nbxRok.Text = "2000";
            this.nbxRok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxRok.Wartosc = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nbxRok.WykrzyknikZLewej = true;
            // 
            // cbxSyKthDo
            // 
            this.cbxSyKthDo._DropDownWidth = 700;
            this.cbxSyKthDo._NazwaPola = "Dane kontrahenta: Symbol";
            this.cbxSyKthDo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyKthDo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyKthDo.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyKthDo.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseValueType;
            this.cbxSyKthDo.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NegativeInRed) 
            | C1.Win.C1Input.FormatInfoInheritFlags.AllCultures) 
            | C1.Win.C1Input.FormatInfoInheritFlags.AutoFormat) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DateFormat)));
            this.cbxSyKthDo.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyKthDo.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseValueType;
            this.cbxSyKthDo.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NegativeInRed) 
            | C1.Win.C1Input.FormatInfoInheritFlags.AllCultures) 
            | C1.Win.C1Input.FormatInfoInheritFlags.AutoFormat) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DateFormat)));
            this.cbxSyKthDo.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.StartToEnd;
            this.cbxSyKthDo.Location = new System.Drawing.Point(327, 96);
            this.cbxSyKthDo.Name = "cbxSyKthDo";
            this.cbxSyKthDo.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.UseValueType;
            this.cbxSyKthDo.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(((((C1.Win.C1Input.ParseInfoInheritFlags.StrictDigitParse | C1.Win.C1Input.ParseInfoInheritFlags.DefaultDateFields) 
            | C1.Win.C1Input.ParseInfoInheritFlags.Use2DigitYearConverter) 
            | C1.Win.C1Input.ParseInfoInheritFlags.AutoConvertDateString) 
            | C1.Win.C1Input.ParseInfoInheritFlags.AllCultures)));
            this.cbxSyKthDo.Size = new System.Drawing.Size(181, 21);
            this.cbxSyKthDo.TabIndex = 6;
            this.cbxSyKthDo.Tag = null;
            this.cbxSyKthDo.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 13);
            this.label4.TabIndex = 153;
            this.label4.Text = "Kontrahent od - do";
            // 
            // nbxMiesiacOd
            // 
            this.nbxMiesiacOd.Location = new System.Drawing.Point(287, 129);
            this.nbxMiesiacOd.Max = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nbxMiesiacOd.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbxMiesiacOd.Name = "nbxMiesiacOd";
            this.nbxMiesiacOd.Picture = "##";
            this.nbxMiesiacOd.Size = new System.Drawing.Size(25, 20);
            this.nbxMiesiacOd.TabIndex = 7;
            this.nbxMiesiacOd.Text = "1";
            this.nbxMiesiacOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxMiesiacOd.Wartosc = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbxMiesiacOd.WykrzyknikZLewej = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 13);
            this.label7.TabIndex = 152;
            this.label7.Text = "Grupa kontrahentów";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 132);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(271, 13);
            this.label10.TabIndex = 137;
            this.label10.Text = "Faktury dotyczące sprzedaży w okresie m-c od - m-c do:";
            // 
            // cbxDrukKorekt
            // 
            this.cbxDrukKorekt.AutoSize = true;
            this.cbxDrukKorekt.Location = new System.Drawing.Point(13, 188);
            this.cbxDrukKorekt.Name = "cbxDrukKorekt";
            this.cbxDrukKorekt.Size = new System.Drawing.Size(158, 17);
            this.cbxDrukKorekt.TabIndex = 11;
            this.cbxDrukKorekt.Text = "Drukować wartości z korekt";
            this.cbxDrukKorekt.UseVisualStyleBackColor = true;
            // 
            // cbSySlow
            // 
            this.cbSySlow.DataSource = this.bdsXNagObEwO;
            this.cbSySlow.DisplayMember = "NzSlow";
            this.cbSySlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSySlow.FormattingEnabled = true;
            this.cbSySlow.Location = new System.Drawing.Point(116, 66);
            this.cbSySlow.Name = "cbSySlow";
            this.cbSySlow.Size = new System.Drawing.Size(181, 21);
            this.cbSySlow.TabIndex = 4;
            this.cbSySlow.ValueMember = "SySlow";
            this.cbSySlow.SelectedValueChanged += new System.EventHandler(this.cbSySlow_SelectedIndexChanged);
            // 
            // bds
            // 
            this.bds.DataMember = "FAFaktPoz";
            this.bds.DataSource = this.dsFaktNagPoz;
            // 
            // repTabelaNumerow
            // 
            this.repTabelaNumerow.ReportDefinition = resources.GetString("repTabelaNumerow.ReportDefinition");
            this.repTabelaNumerow.ReportName = "New Report";
            // 
            // FrmSprzedazWgKontrahentow
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(571, 305);
            this.Controls.Add(this.rbnPozycje);
            this.Controls.Add(this.cbxDrukFaktur);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbbRejestr);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cbbCennikOd);
            this.Controls.Add(this.rbnKontrahenci);
            this.Controls.Add(this.lblSlad);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbbCennikDo);
            this.Controls.Add(this.rbnFaktury);
            this.Controls.Add(this.cbxSyKthOd);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.nbxMiesiacDo);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.nbxRok);
            this.Controls.Add(this.cbxSyKthDo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nbxMiesiacOd);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbxDrukKorekt);
            this.Controls.Add(this.cbSySlow);
            this.Name = "FrmSprzedazWgKontrahentow";
            this.Text = "Sprzedaż wg kontrahentów";
            this.Shown += new System.EventHandler(this.FrmSprzedazWgKontrahentow_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCennikiOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCennikiDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFaktNagPoz)).EndInit();
            // Sorted once initialized: Mono binds the list only when it and its DataSet end their initialization, and refuses a sort before.
            this.bdsCennikiOd.Sort = "KodCennika";
            this.bdsCennikiDo.Sort = "KodCennika";
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKthOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEwO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKthDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
