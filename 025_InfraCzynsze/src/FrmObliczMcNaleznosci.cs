/*
 * Runs the monthly rent charge calculation as a WinForms dialog. When the form is first shown, it
 * loads premises types and fee-component groups into the combo boxes and picks a default month,
 * issue date and payment due date. The save button then makes two passes over the tenants returned
 * for the first day of that month. The first pass checks through `cntrl` whether posted invoices
 * already exist and, if they do, asks the user whether to go on. The second pass asks `cntrl` to
 * compute each tenant, stopping at the first failure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;

namespace Infra.Czynsze
{
    public class FrmObliczMcNaleznosci : Form
    {
        private Uprawnienia upr;
        /// <summary>
        /// Does the per-tenant work: the posted-invoice check in stage 1 and the monthly
        /// calculation in stage 2.
        /// </summary>
        private CntrlUstalenieWymiaruCzynszu cntrl;
        private DateTime vDataOkresuOd;
        private DateTime vDataOkresuDo;
        private IContainer components;
        private Panel pnlDol;
        private ProgressBar progressBar;
        private Button btnZapisz;
        private Button btnAnuluj;
        private InfraFormExtender ifeExtender;
        private DSCZTypyLokali dsczTypyLokali;
        private BindingSource bdsTypyLokali;
        private DSCZGrupySkladnikow dsczGrupySkladnikow;
        private BindingSource bdsGrupySkladnikow;
        private Panel panel;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label2;
        private Label label1;
        private Label label3;
        private ComboBox cbxGrupySkladnikow;
        private RadioButton rbnPrawne;
        private RadioButton rbnFizyczne;
        private ComboBox cbxTypyLokali;
        private Infra.Formy.NumBox nbxMiesiac;
        private Infra.Formy.NumBox nbxRok;
        private Infra.Formy.InfraDateEdit datTerminZaplaty;
        private Infra.Formy.InfraDateEdit datDataWystawienia;
        private Label lblPostep;

        internal FrmObliczMcNaleznosci(
          Uprawnienia pUpr,
          CntrlUstalenieWymiaruCzynszu pCntrl)
        {
            this.InitializeComponent();
            this.upr = pUpr;
            this.cntrl = pCntrl;
            this.ifeExtender.ExtendForm();
            // Captures the company's accounting period; its end date caps the default month chosen
            // in the Shown handler.
            GarmeTor.XOkresy okresFirmy = CntrlXOkresy.okresFirmy;
            this.vDataOkresuOd = okresFirmy.dataOd;
            this.vDataOkresuDo = okresFirmy.dataDo;
        }

        private void FrmObliczMcNaleznosci_Shown(object sender, EventArgs e)
        {
            this.dsczTypyLokali.Clear();
            // Adds a placeholder row with an empty key, so picking "Wszystkie typy" gives an empty
            // SelectedValue, which the save handler reads as "all types".
            this.dsczTypyLokali.CZTypyLokali.AddCZTypyLokaliRow("", "Wszystkie typy", new Decimal(), new Decimal(), "", DateTime.Now);
            CZTypyLokali.DajWszystko(this.dsczTypyLokali);
            // Mono's ComboBox drops its choice when rows come after the first; it shows the list's current row, as on .NET.
            this.cbxTypyLokali.SelectedIndex = this.bdsTypyLokali.Position;
            this.dsczGrupySkladnikow.Clear();
            // Adds one "all groups" row tagged 'Z' and one tagged 'F', so each radio-button filter
            // still keeps its own "all" entry.
            this.dsczGrupySkladnikow.CZGrupySkladnikow.AddCZGrupySkladnikowRow("Z", "", "Wszystkie grupy", "", DateTime.Now);
            this.dsczGrupySkladnikow.CZGrupySkladnikow.AddCZGrupySkladnikowRow("F", "", "Wszystkie grupy", "", DateTime.Now);
            CZGrupySkladnikow.DajWszystko(this.dsczGrupySkladnikow);
            this.nbxMiesiac.Wartosc = (Decimal)DateTime.Today.Month;
            this.nbxRok.Wartosc = (Decimal)DateTime.Today.Year;
            // If today is after the period end, the defaults move to the period's last month. For
            // example, with a period ending in December and today in the following February, the
            // defaults become December of that year.
            if (DateTime.Today > this.vDataOkresuDo)
            {
                this.nbxMiesiac.Wartosc = (Decimal)this.vDataOkresuDo.Month;
                this.nbxRok.Wartosc = (Decimal)this.vDataOkresuDo.Year;
            }
            this.datDataWystawienia.Value = DateTime.Today;
            // The default due date is the 10th of the chosen month and year.
            this.datTerminZaplaty.Value = new DateTime(this.nbxRok.WartToInt(), this.nbxMiesiac.WartToInt(), 10);
            // Applies the group filter by hand, because the designer sets Checked before it
            // attaches this handler, so the event never fired for that initial value.
            this.rbnFizyczne_CheckedChanged((object)null, (EventArgs)null);
        }

        /// <summary>
        /// Natural persons see groups of kind 'Z', legal persons see kind 'F'; a new filter can
        /// leave the combo out of step with the list position, so the selection is set again.
        /// </summary>
        private void rbnFizyczne_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbnFizyczne.Checked)
                this.bdsGrupySkladnikow.Filter = "TypGrupy='Z'";
            else
                this.bdsGrupySkladnikow.Filter = "TypGrupy='F'";
            this.cbxGrupySkladnikow.SelectedIndex = this.bdsGrupySkladnikow.Position;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Month 0 (allowed by the box's minimum) or a half-typed year makes the DateTime
        /// constructor throw; the empty catch keeps the previous due date.
        /// </summary>
        private void nbxMiesiac_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.datTerminZaplaty.Value = new DateTime(this.nbxRok.WartToInt(), this.nbxMiesiac.WartToInt(), 10);
            }
            catch
            {
            }
        }

        private void nbxRok_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.datTerminZaplaty.Value = new DateTime(this.nbxRok.WartToInt(), this.nbxMiesiac.WartToInt(), 10);
            }
            catch
            {
            }
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // Locks the inputs, because Application.DoEvents in both loops lets clicks be handled
            // while the work runs.
            this.btnZapisz.Enabled = false;
            this.btnAnuluj.Enabled = false;
            this.panel.Enabled = false;
            RentMeasureDataSet dsczWymiarCzynszu = new RentMeasureDataSet();
            // An empty type key loads every tenant; otherwise only tenants of that premises type
            // are loaded.
            if (this.cbxTypyLokali.SelectedValue.ToString().Trim() == "")
                CZLokatorzy.DajWszystkoDlaDatyGdySaNaliczenia(new DateTime(this.nbxRok.WartToInt(), this.nbxMiesiac.WartToInt(), 1), dsczWymiarCzynszu);
            else
                CZLokatorzy.DajWszystkoDlaDatyITypuLokaluGdySaNaliczenia(new DateTime(this.nbxRok.WartToInt(), this.nbxMiesiac.WartToInt(), 1), this.cbxTypyLokali.SelectedValue.ToString(), dsczWymiarCzynszu);
            this.lblPostep.Text = "Etap 1/2";
            this.lblPostep.Visible = true;
            this.progressBar.Visible = true;
            this.progressBar.Minimum = 0;
            // The maximum is the row count plus one, so with 3 tenants it is 4 and the bar stops
            // at 3.
            this.progressBar.Maximum = dsczWymiarCzynszu.Tables["CZLokatorzy"].Rows.Count + 1;
            this.progressBar.Value = 0;
            bool flag1 = false;
            // The loop stops at the first tenant with posted invoices; after a Yes it ends without
            // checking the rest.
            for (int index = 0; index < dsczWymiarCzynszu.Tables["CZLokatorzy"].Rows.Count & !flag1; ++index)
            {
                ++this.progressBar.Value;
                Application.DoEvents();
                this.progressBar.Refresh();
                CZLokatorzy pLokator = CZLokatorzy.DataRow2CZLokatorzy(dsczWymiarCzynszu.Tables["CZLokatorzy"].Rows[index]);
                flag1 = this.cntrl.CzySaFakturyZaksiegowane(this.nbxRok.WartToInt(), this.nbxMiesiac.WartToInt(), pLokator);
                if (flag1)
                {
                    this.progressBar.Visible = false;
                    this.lblPostep.Visible = false;
                    // Any answer other than Yes closes the form without calculating anything.
                    if (MessageBox.Show("Dla podanych warunków występują już zaksięgowane naliczenia." + Environment.NewLine + "Czy wykonać tylko dla nowych lub niezaksięgowanych pozycji?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        this.Close();
                        return;
                    }
                }
            }
            this.lblPostep.Text = "Etap 2/2";
            this.lblPostep.Visible = true;
            this.progressBar.Visible = true;
            this.progressBar.Minimum = 0;
            this.progressBar.Maximum = dsczWymiarCzynszu.Tables["CZLokatorzy"].Rows.Count + 1;
            this.progressBar.Value = 0;
            this.progressBar.Refresh();
            bool flag2 = true;
            // The calculation's result feeds the loop condition, so the first false result skips
            // all remaining tenants.
            for (int index = 0; index < dsczWymiarCzynszu.Tables["CZLokatorzy"].Rows.Count & flag2; ++index)
            {
                ++this.progressBar.Value;
                Application.DoEvents();
                this.progressBar.Refresh();
                CZLokatorzy dataRow = CZLokatorzy.DataRow2CZLokatorzy(dsczWymiarCzynszu.Tables["CZLokatorzy"].Rows[index]);
                CZLokale lokal = CZLokale.GetObject(dataRow.kodBudynku, dataRow.nrDomu, dataRow.nrLokalu);
                // Calculates a tenant only when no type is chosen or the premises' resource type
                // matches the chosen type.
                if (this.cbxTypyLokali.SelectedValue.ToString().Trim() == "" || lokal.typZasobu == this.cbxTypyLokali.SelectedValue.ToString())
                    flag2 = this.cntrl.ObliczLokatoraZaMc(this.nbxRok.WartToInt(), this.nbxMiesiac.WartToInt(), this.datDataWystawienia.Value, this.datTerminZaplaty.Value, this.rbnFizyczne.Checked, this.cbxGrupySkladnikow.SelectedValue.ToString(), dataRow, lokal);
            }
            // The success message appears only when every tenant succeeded; the form closes either
            // way.
            if (flag2)
            {
                this.progressBar.Visible = false;
                this.progressBar.Refresh();
                MessageBox.Show("Funkcja została wykonana", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: binds both combo boxes through their BindingSources, limits the month
        /// box to 0–12 and the year box to 0–2200, and wires the TextChanged, CheckedChanged, Click
        /// and Shown events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer)new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FrmObliczMcNaleznosci));
            this.pnlDol = new Panel();
            this.lblPostep = new Label();
            this.progressBar = new ProgressBar();
            this.btnZapisz = new Button();
            this.btnAnuluj = new Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.bdsTypyLokali = new BindingSource(this.components);
            this.dsczTypyLokali = new DSCZTypyLokali();
            this.bdsGrupySkladnikow = new BindingSource(this.components);
            this.dsczGrupySkladnikow = new DSCZGrupySkladnikow();
            this.panel = new Panel();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label3 = new Label();
            this.cbxGrupySkladnikow = new ComboBox();
            this.rbnPrawne = new RadioButton();
            this.rbnFizyczne = new RadioButton();
            this.cbxTypyLokali = new ComboBox();
            this.nbxMiesiac = new Infra.Formy.NumBox();
            this.nbxRok = new Infra.Formy.NumBox();
            this.datTerminZaplaty = new Infra.Formy.InfraDateEdit();
            this.datDataWystawienia = new Infra.Formy.InfraDateEdit();
            this.pnlDol.SuspendLayout();
            ((ISupportInitialize)this.bdsTypyLokali).BeginInit();
            ((ISupportInitialize)this.dsczTypyLokali).BeginInit();
            ((ISupportInitialize)this.bdsGrupySkladnikow).BeginInit();
            ((ISupportInitialize)this.dsczGrupySkladnikow).BeginInit();
            this.panel.SuspendLayout();
            ((ISupportInitialize)this.datTerminZaplaty).BeginInit();
            ((ISupportInitialize)this.datDataWystawienia).BeginInit();
            this.SuspendLayout();
            this.pnlDol.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, (byte)192, (byte)128);
            this.pnlDol.BorderStyle = BorderStyle.Fixed3D;
            this.pnlDol.Controls.Add((Control)this.lblPostep);
            this.pnlDol.Controls.Add((Control)this.progressBar);
            this.pnlDol.Controls.Add((Control)this.btnZapisz);
            this.pnlDol.Controls.Add((Control)this.btnAnuluj);
            this.pnlDol.Controls.Add((Control)this.ifeExtender);
            this.pnlDol.Dock = DockStyle.Bottom;
            this.pnlDol.Location = new System.Drawing.Point(0, 242);
            this.pnlDol.Name = "pnlDol";
            this.pnlDol.Size = new System.Drawing.Size(480, 57);
            this.pnlDol.TabIndex = 50;
            this.lblPostep.AutoSize = true;
            this.lblPostep.Location = new System.Drawing.Point(11, 1);
            this.lblPostep.Name = "lblPostep";
            this.lblPostep.Size = new System.Drawing.Size(35, 13);
            this.lblPostep.TabIndex = 68;
            this.lblPostep.Text = "label7";
            this.lblPostep.Visible = false;
            this.progressBar.Location = new System.Drawing.Point(13, 17);
            this.progressBar.Minimum = 1;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(272, 23);
            this.progressBar.Step = 1;
            this.progressBar.Style = ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 66;
            this.progressBar.Value = 1;
            this.progressBar.Visible = false;
            this.btnZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnZapisz.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnZapisz.Image");
            this.btnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZapisz.Location = new System.Drawing.Point(300, 17);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(81, 23);
            this.btnZapisz.TabIndex = 61;
            this.btnZapisz.Text = "Przelicz";
            this.btnZapisz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new EventHandler(this.btnZapisz_Click);
            this.btnAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAnuluj.DialogResult = DialogResult.Cancel;
            this.btnAnuluj.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnAnuluj.Image");
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(387, 17);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(86, 23);
            this.btnAnuluj.TabIndex = 65;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new EventHandler(this.btnAnuluj_Click);
            this.ifeExtender.Location = new System.Drawing.Point(22, 3);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 67;
            this.ifeExtender.TabStop = false;
            this.bdsTypyLokali.DataMember = "CZTypyLokali";
            this.bdsTypyLokali.DataSource = (object)this.dsczTypyLokali;
            this.dsczTypyLokali.DataSetName = "DSCZTypyLokali";
            this.dsczTypyLokali.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.bdsGrupySkladnikow.DataMember = "CZGrupySkladnikow";
            this.bdsGrupySkladnikow.DataSource = (object)this.dsczGrupySkladnikow;
            this.dsczGrupySkladnikow.DataSetName = "DSCZGrupySkladnikow";
            this.dsczGrupySkladnikow.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.panel.Controls.Add((Control)this.label6);
            this.panel.Controls.Add((Control)this.label5);
            this.panel.Controls.Add((Control)this.label4);
            this.panel.Controls.Add((Control)this.label2);
            this.panel.Controls.Add((Control)this.label1);
            this.panel.Controls.Add((Control)this.label3);
            this.panel.Controls.Add((Control)this.cbxGrupySkladnikow);
            this.panel.Controls.Add((Control)this.rbnPrawne);
            this.panel.Controls.Add((Control)this.rbnFizyczne);
            this.panel.Controls.Add((Control)this.cbxTypyLokali);
            this.panel.Controls.Add((Control)this.nbxMiesiac);
            this.panel.Controls.Add((Control)this.nbxRok);
            this.panel.Controls.Add((Control)this.datTerminZaplaty);
            this.panel.Controls.Add((Control)this.datDataWystawienia);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(480, 242);
            this.panel.TabIndex = 122;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 202);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(122, 13);
            this.label6.TabIndex = 135;
            this.label6.Text = "Grupa składników opłat";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 164);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 13);
            this.label5.TabIndex = 134;
            this.label5.Text = "Wykonać obliczenia dla";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 133;
            this.label4.Text = "Typ lokalu";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 132;
            this.label2.Text = "Termin zapłaty";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 13);
            this.label1.TabIndex = 131;
            this.label1.Text = "Data wystawienia dokumentu";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(239, 13);
            this.label3.TabIndex = 130;
            this.label3.Text = "Miesiąc / rok obliczenia (miesiąc/rok dokumentu)";
            this.cbxGrupySkladnikow.DataSource = (object)this.bdsGrupySkladnikow;
            this.cbxGrupySkladnikow.DisplayMember = "NzGrupy";
            this.cbxGrupySkladnikow.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxGrupySkladnikow.FormattingEnabled = true;
            this.cbxGrupySkladnikow.Location = new System.Drawing.Point(212, 199);
            this.cbxGrupySkladnikow.Name = "cbxGrupySkladnikow";
            this.cbxGrupySkladnikow.Size = new System.Drawing.Size(216, 21);
            this.cbxGrupySkladnikow.TabIndex = 129;
            this.cbxGrupySkladnikow.ValueMember = "GrupaSkladnikow";
            this.rbnPrawne.AutoSize = true;
            this.rbnPrawne.Location = new System.Drawing.Point(331, 162);
            this.rbnPrawne.Name = "rbnPrawne";
            this.rbnPrawne.Size = new System.Drawing.Size(97, 17);
            this.rbnPrawne.TabIndex = 128;
            this.rbnPrawne.Text = "osób prawnych";
            this.rbnPrawne.UseVisualStyleBackColor = true;
            this.rbnFizyczne.AutoSize = true;
            this.rbnFizyczne.Checked = true;
            this.rbnFizyczne.Location = new System.Drawing.Point(212, 162);
            this.rbnFizyczne.Name = "rbnFizyczne";
            this.rbnFizyczne.Size = new System.Drawing.Size(100, 17);
            this.rbnFizyczne.TabIndex = 127;
            this.rbnFizyczne.TabStop = true;
            this.rbnFizyczne.Text = "osób fizycznych";
            this.rbnFizyczne.UseVisualStyleBackColor = true;
            this.rbnFizyczne.CheckedChanged += new EventHandler(this.rbnFizyczne_CheckedChanged);
            this.cbxTypyLokali.DataSource = (object)this.bdsTypyLokali;
            this.cbxTypyLokali.DisplayMember = "NazwaTypu";
            this.cbxTypyLokali.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxTypyLokali.FormattingEnabled = true;
            this.cbxTypyLokali.Location = new System.Drawing.Point(212, 122);
            this.cbxTypyLokali.Name = "cbxTypyLokali";
            this.cbxTypyLokali.Size = new System.Drawing.Size(216, 21);
            this.cbxTypyLokali.TabIndex = 126;
            this.cbxTypyLokali.ValueMember = "TypLokalu";
            this.nbxMiesiac.Location = new System.Drawing.Point(264, 15);
            this.nbxMiesiac.Max = new Decimal(new int[4]{12, 0, 0, 0});
            this.nbxMiesiac.Min = new Decimal(new int[4]
            {
                0,
                0,
                0,
                0
            });
            this.nbxMiesiac.Name = "nbxMiesiac";
            this.nbxMiesiac.Picture = "##";
            this.nbxMiesiac.Size = new System.Drawing.Size(25, 20);
            this.nbxMiesiac.TabIndex = 122;
            this.nbxMiesiac.Text = "0";
            this.nbxMiesiac.TextAlign = HorizontalAlignment.Right;
            this.nbxMiesiac.Wartosc = new Decimal(new int[4]
            {
                0,
                0,
                0,
                0
            });
            this.nbxMiesiac.WykrzyknikZLewej = true;
            this.nbxMiesiac.TextChanged += new EventHandler(this.nbxMiesiac_TextChanged);
            this.nbxRok.Location = new System.Drawing.Point(297, 15);
            this.nbxRok.Max = new Decimal(new int[4]
            {
                2200,
                0,
                0,
                0
            });
            this.nbxRok.Min = new Decimal(new int[4]
            {
                0,
                0,
                0,
                0
            });
            this.nbxRok.Name = "nbxRok";
            this.nbxRok.Picture = "####";
            this.nbxRok.Size = new System.Drawing.Size(40, 20);
            this.nbxRok.TabIndex = 123;
            this.nbxRok.Text = "0";
            this.nbxRok.TextAlign = HorizontalAlignment.Right;
            this.nbxRok.Wartosc = new Decimal(new int[4]
            {
                0,
                0,
                0,
                0
            });
            this.nbxRok.WykrzyknikZLewej = true;
            this.nbxRok.TextChanged += new EventHandler(this.nbxRok_TextChanged);
            this.datTerminZaplaty._NazwaPola = "";
            this.datTerminZaplaty._Wymagane = false;
            this.datTerminZaplaty.ButtonImages.DropImage = (System.Drawing.Image)componentResourceManager.GetObject("resource.DropImage");
            this.datTerminZaplaty.ButtonImages.ModalImage = (System.Drawing.Image)componentResourceManager.GetObject("resource.ModalImage");
            this.datTerminZaplaty.Calendar.UIStrings.Content = new string[2]
            {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"
            };
            this.datTerminZaplaty.CustomFormat = "dd-MM-yyyy";
            this.datTerminZaplaty.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datTerminZaplaty.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.datTerminZaplaty.DisplayFormat.Inherit = (FormatInfoInheritFlags)208;
            this.datTerminZaplaty.DisplayFormat.NullText = "        ";
            this.datTerminZaplaty.EditFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.datTerminZaplaty.EditFormat.Inherit = (FormatInfoInheritFlags)220;
            this.datTerminZaplaty.EmptyAsNull = true;
            this.datTerminZaplaty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.datTerminZaplaty.FormatType = (FormatTypeEnum)18;
            this.datTerminZaplaty.Location = new System.Drawing.Point(212, 83);
            this.datTerminZaplaty.Name = "datTerminZaplaty";
            this.datTerminZaplaty.Size = new System.Drawing.Size(125, 21);
            this.datTerminZaplaty.TabIndex = 125;
            this.datTerminZaplaty.Tag = (object)null;
            this.datTerminZaplaty.Value = new DateTime(0L);
            this.datTerminZaplaty.VisibleButtons = DropDownControlButtonFlags.DropDown;
            this.datDataWystawienia._NazwaPola = "";
            this.datDataWystawienia._Wymagane = false;
            this.datDataWystawienia.ButtonImages.DropImage = (System.Drawing.Image)componentResourceManager.GetObject("resource.DropImage1");
            this.datDataWystawienia.ButtonImages.ModalImage = (System.Drawing.Image)componentResourceManager.GetObject("resource.ModalImage1");
            this.datDataWystawienia.Calendar.UIStrings.Content = new string[2]
            {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"
            };
            this.datDataWystawienia.CustomFormat = "dd-MM-yyyy";
            this.datDataWystawienia.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataWystawienia.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.datDataWystawienia.DisplayFormat.Inherit = (FormatInfoInheritFlags)208;
            this.datDataWystawienia.DisplayFormat.NullText = "        ";
            this.datDataWystawienia.EditFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.datDataWystawienia.EditFormat.Inherit = (FormatInfoInheritFlags)220;
            this.datDataWystawienia.EmptyAsNull = true;
            this.datDataWystawienia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.datDataWystawienia.FormatType = (FormatTypeEnum)18;
            this.datDataWystawienia.Location = new System.Drawing.Point(212, 48);
            this.datDataWystawienia.Name = "datDataWystawienia";
            this.datDataWystawienia.Size = new System.Drawing.Size(125, 21);
            this.datDataWystawienia.TabIndex = 124;
            this.datDataWystawienia.Tag = (object)null;
            this.datDataWystawienia.Value = new DateTime(0L);
            this.datDataWystawienia.VisibleButtons = DropDownControlButtonFlags.DropDown;
            this.AcceptButton = (IButtonControl)this.btnZapisz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = (IButtonControl)this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(480, 299);
            this.Controls.Add((Control)this.panel);
            this.Controls.Add((Control)this.pnlDol);
            this.MaximizeBox = false;
            this.Name = "FrmObliczMcNaleznosci";
            this.Text = "Obliczenie opłat za miesiąc";
            this.Shown += new EventHandler(this.FrmObliczMcNaleznosci_Shown);
            this.pnlDol.ResumeLayout(false);
            this.pnlDol.PerformLayout();
            ((ISupportInitialize)this.bdsTypyLokali).EndInit();
            ((ISupportInitialize)this.dsczTypyLokali).EndInit();
            ((ISupportInitialize)this.bdsGrupySkladnikow).EndInit();
            ((ISupportInitialize)this.dsczGrupySkladnikow).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((ISupportInitialize)this.datTerminZaplaty).EndInit();
            ((ISupportInitialize)this.datDataWystawienia).EndInit();
            this.ResumeLayout(false);
        }
    }
}
