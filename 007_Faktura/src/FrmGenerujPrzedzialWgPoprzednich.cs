/*
 * Dialog that generates a range of invoices by using earlier invoices of a chosen register, month
 * and year as the model. It applies a new issue date, payment method and due date to them. Shown
 * loads the registers and payment methods through the controller and fills in defaults. Entering
 * either number combo loads the source invoice numbers once per change of register or period,
 * under the pobierzNrFaktur flag. Leave handlers keep the due date and the day count in step. OK
 * validates the inputs, calls GenerujFaktury and closes the form.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Infra;
using Infra.Formy;

#endregion

namespace Faktura
{
    public class FrmGenerujPrzedzialWgPoprzednich : System.Windows.Forms.Form
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// True means the next entry into either number combo reloads the invoice list. It starts
        /// true so that the first entry always loads.
        /// </summary>
        bool pobierzNrFaktur = true;
        /// <summary>
        /// Supplies every data load and the generation itself; the form only gathers and checks its
        /// arguments.
        /// </summary>
        CntrlWystawianieFaktur cntrl;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private DSRejFakt dsRejFakt;
        private System.Windows.Forms.BindingSource bdsRejFakt;
        private System.Windows.Forms.BindingSource bdsFaktNagHelpOd;
        /// <summary>
        /// Single source for both bdsFaktNagHelpOd and bdsFaktNagHelpDo through the FAFaktNagHelp
        /// table, so the "from" and "to" lists always show the same rows.
        /// </summary>
        private DSFaktNagPoz ds;
        private System.Windows.Forms.BindingSource bdsRejFaktNew;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraC1Combo cbxNrFaktDo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.NumBox nbxMiesiac;
        private Infra.Formy.NumBox nbxRok;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraCombo cbbRejestr;
        private Infra.Formy.InfraC1Combo cbxNrFaktury;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infra.Formy.InfraDateEdit datDataWystawienia;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label13;
        private Infra.Formy.InfraC1Combo cbSposobZaplaty;
        private Infra.Formy.InfraDateEdit datTerminzaplaty;
        private Infra.Formy.NumBox nubTerminDni;
        private System.Windows.Forms.Label label14;
        private DSRejFakt dsRejFakt1;
        private System.Windows.Forms.BindingSource bdsFaktNagHelpDo;
        private System.Windows.Forms.BindingSource bdsSposobyZaplaty;
        private Infra.GarmeTor.DSXSposobyZaplaty dsSposobyZaplaty;

        public FrmGenerujPrzedzialWgPoprzednich(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlWystawianieFaktur pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            this.ifeExtender.ExtendForm();		// Konieczna czynność
            // Clears the dashes placeholder set in the designer; the label is later passed to
            // GenerujFaktury.
            lblStatus.Text = "";
        }

        private void FrmGenerujPrzedzialWgPoprzednich_Shown(object sender, EventArgs e)
        {
            cntrl.GetDataRejFakt(this.dsRejFakt, false);
            // Setting month and year fires nbxMiesiac_TextChanged, so the flag is true again
            // before any combo is entered.
            nbxMiesiac.Wartosc = (decimal)DateTime.Today.Month;
            nbxRok.Wartosc = (decimal)DateTime.Today.Year;
            datDataWystawienia.Value = DateTime.Today;
            nubTerminDni.Wartosc = 14;
            // Called directly with null arguments to derive the first due date: with 14 days, an
            // invoice issued on the 10th falls due on the 24th.
            nubTerminDni_Leave(null, null);

            cntrl.GetDataSposobyZaplaty(dsSposobyZaplaty);
            // Domyślna wartość pierwsza na liście
            cbSposobZaplaty.SelectedIndex = 0;
        }

        /// <summary>
        /// Both number combos are bound to the same ds, so one load fills both lists. The flag
        /// limits it to one load per change of register, month or year, and it is cleared even when
        /// the load throws. A failed load is therefore not retried until the register, month or
        /// year changes again.
        /// </summary>
        private void cbxNrFaktury_Enter(object sender, EventArgs e)
        {
            if (this.pobierzNrFaktur == false)
                return;

            try
            {
                cntrl.DajFaNagHelp(this.cbbRejestr.SelectedValue.ToString(), this.nbxRok.WartToInt(), this.nbxMiesiac.WartToInt(), ds);

            }
            catch
            {
                 //Nie pokazuję i tak błędu bo przy braku spełnienia warunków ifa musi na początku wychodzić z metody bez wykonywania reszty kodu       
            }
            // The flag stays false until nbxMiesiac_TextChanged sets it, which also fires for year
            // edits and register changes.
            this.pobierzNrFaktur = false;
        }

        /// <summary>
        /// Mirrors cbxNrFaktury_Enter. Whichever combo is entered first clears the shared flag for
        /// both. A null SelectedValue throws inside the try, and the flag is still cleared.
        /// </summary>
        private void cbxNrFaktDo_Enter(object sender, EventArgs e)
        {
            if (this.pobierzNrFaktur == false)
                return;

            try
            {
                cntrl.DajFaNagHelp(this.cbbRejestr.SelectedValue.ToString(), this.nbxRok.WartToInt(), this.nbxMiesiac.WartToInt(), ds);

            }
            catch
            {
                //Nie pokazuję i tak błędu bo przy braku spełnienia warunków ifa musi na początku wychodzić z metody bez wykonywania reszty kodu       
            }
            this.pobierzNrFaktur = false;
        }

        /// <summary>
        /// Wired to the month and year boxes and the register combo, so a new period or register
        /// reloads the invoice numbers on the next combo entry.
        /// </summary>
        private void nbxMiesiac_TextChanged(object sender, EventArgs e)
        {
            this.pobierzNrFaktur = true;
        }

        /// <summary>
        /// The due date is the issue date plus the day count. If parsing fails, the exception is
        /// swallowed and the due date keeps its old value.
        /// </summary>
        private void nubTerminDni_Leave(object sender, EventArgs e)
        {
            int a;
            try
            {
                a = int.Parse(nubTerminDni.Wartosc.ToString());
                datTerminzaplaty.Value = datDataWystawienia.Value.AddDays(a);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reverse of nubTerminDni_Leave: the whole days between the issue and due dates become the
        /// day count. A due date before the issue date gives 0 days, but the date itself is left as
        /// typed. Any exception sets the count to 0.
        /// </summary>
        private void datTerminzaplaty_Leave(object sender, EventArgs e)
        {
            int a;
            try
            {
                a = datTerminzaplaty.Value.Subtract(datDataWystawienia.Value).Days;
                // Sprawdzić zakres
                if (a < 0)
                    a = 0;
                if (nubTerminDni.Wartosc != a)
                    nubTerminDni.Wartosc = a;
            }
            catch
            {
                nubTerminDni.Wartosc = 0;
            }
        }

        /// <summary>
        /// Runs the checks in order, from register to number range to month to year, and stops at
        /// the first failure with focus on that field. Exceptions from GenerujFaktury are not
        /// caught here, so the form then stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cbbRejestr.SelectedIndex < 0)
            {
                MessageBox.Show("Błędny Symbol rejestru", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbbRejestr.Focus();
                return;
            }
            try
            {
                // sprawdzenie poprawności przedziału wstawianych jagodnych faktur
                if (int.Parse(cbxNrFaktury.Text) > int.Parse(cbxNrFaktDo.Text))
                {
                    MessageBox.Show("Błędny przedział numerów faktur", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbxNrFaktury.Focus();
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Błędny przedział numerów faktur", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbxNrFaktury.Focus();
                return;
            }
            // sprawdzenie poprawności numeru miesiąca
            try
            {
                // Month 0 passes this check. If WartToInt throws, the month and year checks are
                // skipped silently.
                if (nbxMiesiac.WartToInt() < 0 || nbxMiesiac.WartToInt() > 12)
                {
                    MessageBox.Show("Błędny numer miesiaca", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    nbxMiesiac.Focus();
                    return;
                }
            }
            catch
            {
                // po cichu popuszczam
            }
            try
            {
                if (nbxRok.WartToInt() < 2000 || nbxRok.WartToInt() > 2100)
                {
                    MessageBox.Show("Błędny rok", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    nbxRok.Focus();
                    return;
                }
            }
            catch
            {
            }

            // wygenerować faktury na bazie wzorcowych danych z poprzednio wystawionych
            cntrl.GenerujFaktury(this.cbbRejestr.SelectedValue.ToString(),
                nbxMiesiac.WartToInt(), nbxRok.WartToInt(), int.Parse(cbxNrFaktury.Text), int.Parse(cbxNrFaktDo.Text),
                datDataWystawienia.Value.Date, cbSposobZaplaty.SelectedValue.ToString(),
                datTerminzaplaty.Value.Date, lblStatus);
          
           
            this.Close();
        }

        /// <summary>
        /// Keeps the day count fixed and moves the due date along with the issue date. Unlike
        /// nubTerminDni_Leave, nothing here catches an exception.
        /// </summary>
        private void datDataWystawienia_Leave(object sender, EventArgs e)
        {
            datTerminzaplaty.Value = datDataWystawienia.Value.AddDays(nubTerminDni.WartToInt());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Month, year and register changes all share nbxMiesiac_TextChanged. Both number combos
        /// allow six characters and start with the text "0". btnAnuluj closes through
        /// DialogResult.Cancel without a handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGenerujPrzedzialWgPoprzednich));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style17 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style18 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style19 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style20 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style21 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style22 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style23 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style24 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.dsRejFakt = new DSRejFakt();
            this.bdsRejFakt = new System.Windows.Forms.BindingSource(this.components);
            this.bdsFaktNagHelpOd = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSFaktNagPoz();
            this.bdsRejFaktNew = new System.Windows.Forms.BindingSource(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxNrFaktDo = new Infra.Formy.InfraC1Combo();
            this.bdsFaktNagHelpDo = new System.Windows.Forms.BindingSource(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nbxMiesiac = new Infra.Formy.NumBox();
            this.nbxRok = new Infra.Formy.NumBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbbRejestr = new Infra.Formy.InfraCombo();
            this.cbxNrFaktury = new Infra.Formy.InfraC1Combo();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.datTerminzaplaty = new Infra.Formy.InfraDateEdit();
            this.nubTerminDni = new Infra.Formy.NumBox();
            this.label14 = new System.Windows.Forms.Label();
            this.datDataWystawienia = new Infra.Formy.InfraDateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbSposobZaplaty = new Infra.Formy.InfraC1Combo();
            this.bdsSposobyZaplaty = new System.Windows.Forms.BindingSource(this.components);
            this.dsSposobyZaplaty = new Infra.GarmeTor.DSXSposobyZaplaty();
            this.dsRejFakt1 = new DSRejFakt();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNagHelpOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFaktNew)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrFaktDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNagHelpDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrFaktury)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datTerminzaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datDataWystawienia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSposobZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobyZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSposobyZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 270);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(411, 48);
            this.panel1.TabIndex = 72;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.zamknij;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(288, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(107, 23);
            this.btnAnuluj.TabIndex = 26;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(156, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(109, 23);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // dsRejFakt
            // 
            this.dsRejFakt.DataSetName = "DSRejFakt";
            this.dsRejFakt.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsRejFakt
            // 
            this.bdsRejFakt.DataMember = "FARejFakt";
            this.bdsRejFakt.DataSource = this.dsRejFakt;
            // 
            // bdsFaktNagHelpOd
            // 
            this.bdsFaktNagHelpOd.DataMember = "FAFaktNagHelp";
            this.bdsFaktNagHelpOd.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSFaktNagPoz";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsRejFaktNew
            // 
            this.bdsRejFaktNew.DataMember = "FARejFakt";
            this.bdsRejFaktNew.DataSource = this.dsRejFakt;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(336, 244);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(40, 13);
            this.lblStatus.TabIndex = 97;
            this.lblStatus.Text = "------------------";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbxNrFaktDo);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.nbxMiesiac);
            this.groupBox1.Controls.Add(this.nbxRok);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbbRejestr);
            this.groupBox1.Controls.Add(this.cbxNrFaktury);
            this.groupBox1.Location = new System.Drawing.Point(14, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(371, 105);
            this.groupBox1.TabIndex = 98;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Generuj faktury pobierając wzorcowe dane z::";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(224, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "do";
            // 
            // cbxNrFaktDo
            // 
            this.cbxNrFaktDo._NazwaPola = "";
            this.cbxNrFaktDo._PierwszaWartosc = -1;
            this.cbxNrFaktDo._Wymagane = false;
            this.cbxNrFaktDo.AddItemSeparator = ';';
            this.cbxNrFaktDo.Caption = "";
            this.cbxNrFaktDo.CaptionHeight = 17;
            this.cbxNrFaktDo.CaptionStyle = style1;
            this.cbxNrFaktDo.CellTipsDelay = 600;
            this.cbxNrFaktDo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxNrFaktDo.ColumnCaptionHeight = 17;
            this.cbxNrFaktDo.ColumnFooterHeight = 17;
            this.cbxNrFaktDo.ColumnWidth = 100;
            this.cbxNrFaktDo.ContentHeight = 15;
            this.cbxNrFaktDo.DataSource = this.bdsFaktNagHelpDo;
            this.cbxNrFaktDo.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxNrFaktDo.DisplayMember = "NrFaktury";
            this.cbxNrFaktDo.DropdownPosition = ((C1.Win.C1List.DropdownPositionEnum)(3));
            this.cbxNrFaktDo.DropDownWidth = 700;
            this.cbxNrFaktDo.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxNrFaktDo.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxNrFaktDo.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrFaktDo.EditorHeight = 15;
            this.cbxNrFaktDo.EvenRowStyle = style2;
            this.cbxNrFaktDo.FooterStyle = style3;
            this.cbxNrFaktDo.HeadingStyle = style4;
            this.cbxNrFaktDo.HighLightRowStyle = style5;
            this.cbxNrFaktDo.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxNrFaktDo.Images"))));
            this.cbxNrFaktDo.ItemHeight = 15;
            this.cbxNrFaktDo.KolumnaOpisu = null;
            this.cbxNrFaktDo.KontrolkaOpisu = null;
            this.cbxNrFaktDo.Location = new System.Drawing.Point(251, 75);
            this.cbxNrFaktDo.MatchEntryTimeout = ((long)(2000));
            this.cbxNrFaktDo.MaxDropDownItems = ((short)(25));
            this.cbxNrFaktDo.MaxLength = 6;
            this.cbxNrFaktDo.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxNrFaktDo.Name = "cbxNrFaktDo";
            this.cbxNrFaktDo.NullText = null;
            this.cbxNrFaktDo.OddRowStyle = style6;
            this.cbxNrFaktDo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxNrFaktDo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrFaktDo.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxNrFaktDo.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxNrFaktDo.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxNrFaktDo.SelectedStyle = style7;
            this.cbxNrFaktDo.Size = new System.Drawing.Size(73, 21);
            this.cbxNrFaktDo.Style = style8;
            this.cbxNrFaktDo.TabIndex = 104;
            this.cbxNrFaktDo.Text = "0";
            this.cbxNrFaktDo.ValueMember = "NrFaktury";
            this.cbxNrFaktDo.Enter += new System.EventHandler(this.cbxNrFaktDo_Enter);
            this.cbxNrFaktDo.PropBag = resources.GetString("cbxNrFaktDo.PropBag");
            // 
            // bdsFaktNagHelpDo
            // 
            this.bdsFaktNagHelpDo.DataMember = "FAFaktNagHelp";
            this.bdsFaktNagHelpDo.DataSource = this.ds;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(56, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 103;
            this.label4.Text = "Nr faktury od";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(56, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 102;
            this.label6.Text = "Mies/rok";
            // 
            // nbxMiesiac
            // 
            this.nbxMiesiac.Location = new System.Drawing.Point(132, 49);
            this.nbxMiesiac.Max = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nbxMiesiac.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxMiesiac.Name = "nbxMiesiac";
            this.nbxMiesiac.Picture = "##";
            this.nbxMiesiac.Size = new System.Drawing.Size(25, 20);
            this.nbxMiesiac.TabIndex = 100;
            this.nbxMiesiac.Text = "0";
            this.nbxMiesiac.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxMiesiac.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxMiesiac.WykrzyknikZLewej = true;
            this.nbxMiesiac.TextChanged += new System.EventHandler(this.nbxMiesiac_TextChanged);
            // 
            // nbxRok
            // 
            this.nbxRok.Location = new System.Drawing.Point(165, 49);
            this.nbxRok.Max = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            this.nbxRok.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxRok.Name = "nbxRok";
            this.nbxRok.Picture = "####";
            this.nbxRok.Size = new System.Drawing.Size(40, 20);
            this.nbxRok.TabIndex = 101;
            this.nbxRok.Text = "0";
            this.nbxRok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxRok.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxRok.WykrzyknikZLewej = true;
            this.nbxRok.TextChanged += new System.EventHandler(this.nbxMiesiac_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(56, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 99;
            this.label3.Text = "Rejestr";
            // 
            // cbbRejestr
            // 
            this.cbbRejestr._NazwaPola = "Proszę wybrać rejestr faktur";
            this.cbbRejestr._PierwszaWartosc = -1;
            this.cbbRejestr._Wymagane = true;
            this.cbbRejestr.DataSource = this.bdsRejFakt;
            this.cbbRejestr.DisplayMember = "RejestrFaktur";
            this.cbbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRejestr.FormattingEnabled = true;
            this.cbbRejestr.Location = new System.Drawing.Point(132, 22);
            this.cbbRejestr.Name = "cbbRejestr";
            this.cbbRejestr.NullText = null;
            this.cbbRejestr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRejestr.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRejestr.Size = new System.Drawing.Size(192, 21);
            this.cbbRejestr.TabIndex = 97;
            this.cbbRejestr.ValueMember = "RejestrFaktur";
            this.cbbRejestr.SelectedIndexChanged += new System.EventHandler(this.nbxMiesiac_TextChanged);
            // 
            // cbxNrFaktury
            // 
            this.cbxNrFaktury._NazwaPola = "";
            this.cbxNrFaktury._PierwszaWartosc = -1;
            this.cbxNrFaktury._Wymagane = false;
            this.cbxNrFaktury.AddItemSeparator = ';';
            this.cbxNrFaktury.Caption = "";
            this.cbxNrFaktury.CaptionHeight = 17;
            this.cbxNrFaktury.CaptionStyle = style9;
            this.cbxNrFaktury.CellTipsDelay = 600;
            this.cbxNrFaktury.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxNrFaktury.ColumnCaptionHeight = 17;
            this.cbxNrFaktury.ColumnFooterHeight = 17;
            this.cbxNrFaktury.ColumnWidth = 100;
            this.cbxNrFaktury.ContentHeight = 15;
            this.cbxNrFaktury.DataSource = this.bdsFaktNagHelpOd;
            this.cbxNrFaktury.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxNrFaktury.DisplayMember = "NrFaktury";
            this.cbxNrFaktury.DropdownPosition = ((C1.Win.C1List.DropdownPositionEnum)(3));
            this.cbxNrFaktury.DropDownWidth = 700;
            this.cbxNrFaktury.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxNrFaktury.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxNrFaktury.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrFaktury.EditorHeight = 15;
            this.cbxNrFaktury.EvenRowStyle = style10;
            this.cbxNrFaktury.FooterStyle = style11;
            this.cbxNrFaktury.HeadingStyle = style12;
            this.cbxNrFaktury.HighLightRowStyle = style13;
            this.cbxNrFaktury.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxNrFaktury.Images"))));
            this.cbxNrFaktury.ItemHeight = 15;
            this.cbxNrFaktury.KolumnaOpisu = null;
            this.cbxNrFaktury.KontrolkaOpisu = null;
            this.cbxNrFaktury.Location = new System.Drawing.Point(132, 75);
            this.cbxNrFaktury.MatchEntryTimeout = ((long)(2000));
            this.cbxNrFaktury.MaxDropDownItems = ((short)(25));
            this.cbxNrFaktury.MaxLength = 6;
            this.cbxNrFaktury.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxNrFaktury.Name = "cbxNrFaktury";
            this.cbxNrFaktury.NullText = null;
            this.cbxNrFaktury.OddRowStyle = style14;
            this.cbxNrFaktury.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxNrFaktury.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrFaktury.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxNrFaktury.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxNrFaktury.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxNrFaktury.SelectedStyle = style15;
            this.cbxNrFaktury.Size = new System.Drawing.Size(73, 21);
            this.cbxNrFaktury.Style = style16;
            this.cbxNrFaktury.TabIndex = 98;
            this.cbxNrFaktury.Text = "0";
            this.cbxNrFaktury.ValueMember = "NrFaktury";
            this.cbxNrFaktury.Enter += new System.EventHandler(this.cbxNrFaktury_Enter);
            this.cbxNrFaktury.PropBag = resources.GetString("cbxNrFaktury.PropBag");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.datTerminzaplaty);
            this.groupBox2.Controls.Add(this.nubTerminDni);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.datDataWystawienia);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.cbSposobZaplaty);
            this.groupBox2.Location = new System.Drawing.Point(14, 129);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(371, 110);
            this.groupBox2.TabIndex = 99;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dla wygenerowanych faktur ustaw:";
            // 
            // datTerminzaplaty
            // 
            this.datTerminzaplaty._NazwaPola = "";
            this.datTerminzaplaty._Wymagane = false;
            this.datTerminzaplaty.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.datTerminzaplaty.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.datTerminzaplaty.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datTerminzaplaty.CustomFormat = "dd-MM-yyyy";
            this.datTerminzaplaty.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datTerminzaplaty.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.datTerminzaplaty.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.datTerminzaplaty.DisplayFormat.NullText = "        ";
            this.datTerminzaplaty.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.datTerminzaplaty.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.datTerminzaplaty.EmptyAsNull = true;
            this.datTerminzaplaty.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.datTerminzaplaty.Location = new System.Drawing.Point(227, 70);
            this.datTerminzaplaty.Name = "datTerminzaplaty";
            this.datTerminzaplaty.Size = new System.Drawing.Size(97, 20);
            this.datTerminzaplaty.TabIndex = 107;
            this.datTerminzaplaty.Tag = null;
            this.datTerminzaplaty.Value = new System.DateTime(((long)(0)));
            this.datTerminzaplaty.Leave += new System.EventHandler(this.datTerminzaplaty_Leave);
            // 
            // nubTerminDni
            // 
            this.nubTerminDni.Location = new System.Drawing.Point(182, 70);
            this.nubTerminDni.Max = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nubTerminDni.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nubTerminDni.Name = "nubTerminDni";
            this.nubTerminDni.Picture = "###";
            this.nubTerminDni.Size = new System.Drawing.Size(37, 20);
            this.nubTerminDni.TabIndex = 106;
            this.nubTerminDni.Text = "0";
            this.nubTerminDni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nubTerminDni.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nubTerminDni.WykrzyknikZLewej = true;
            this.nubTerminDni.Leave += new System.EventHandler(this.nubTerminDni_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(48, 73);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 13);
            this.label14.TabIndex = 108;
            this.label14.Text = "Termin zapłaty:  dni";
            // 
            // datDataWystawienia
            // 
            this.datDataWystawienia._NazwaPola = "";
            this.datDataWystawienia._Wymagane = false;
            this.datDataWystawienia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.datDataWystawienia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.datDataWystawienia.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datDataWystawienia.CustomFormat = "dd-MM-yyyy";
            this.datDataWystawienia.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataWystawienia.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.datDataWystawienia.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.datDataWystawienia.DisplayFormat.NullText = "        ";
            this.datDataWystawienia.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.datDataWystawienia.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.datDataWystawienia.EmptyAsNull = true;
            this.datDataWystawienia.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.datDataWystawienia.Location = new System.Drawing.Point(182, 23);
            this.datDataWystawienia.Name = "datDataWystawienia";
            this.datDataWystawienia.Size = new System.Drawing.Size(142, 20);
            this.datDataWystawienia.TabIndex = 102;
            this.datDataWystawienia.Tag = null;
            this.datDataWystawienia.Value = new System.DateTime(((long)(0)));
            this.datDataWystawienia.Leave += new System.EventHandler(this.datDataWystawienia_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(48, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 13);
            this.label5.TabIndex = 104;
            this.label5.Text = "Data wystawienia faktury";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(48, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(81, 13);
            this.label13.TabIndex = 105;
            this.label13.Text = "Sposób zapłaty";
            // 
            // cbSposobZaplaty
            // 
            this.cbSposobZaplaty._NazwaPola = "Sposób zapłaty";
            this.cbSposobZaplaty._PierwszaWartosc = -1;
            this.cbSposobZaplaty._Wymagane = true;
            this.cbSposobZaplaty.AddItemSeparator = ';';
            this.cbSposobZaplaty.AutoCompletion = true;
            this.cbSposobZaplaty.AutoDropDown = true;
            this.cbSposobZaplaty.Caption = "";
            this.cbSposobZaplaty.CaptionHeight = 17;
            this.cbSposobZaplaty.CaptionStyle = style17;
            this.cbSposobZaplaty.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbSposobZaplaty.ColumnCaptionHeight = 17;
            this.cbSposobZaplaty.ColumnFooterHeight = 17;
            this.cbSposobZaplaty.ColumnWidth = 100;
            this.cbSposobZaplaty.ContentHeight = 15;
            this.cbSposobZaplaty.DataSource = this.bdsSposobyZaplaty;
            this.cbSposobZaplaty.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbSposobZaplaty.DisplayMember = "SymbolZaplaty";
            this.cbSposobZaplaty.DropdownPosition = ((C1.Win.C1List.DropdownPositionEnum)(3));
            this.cbSposobZaplaty.DropDownWidth = 400;
            this.cbSposobZaplaty.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbSposobZaplaty.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSposobZaplaty.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSposobZaplaty.EditorHeight = 15;
            this.cbSposobZaplaty.EvenRowStyle = style18;
            this.cbSposobZaplaty.FooterStyle = style19;
            this.cbSposobZaplaty.HeadingStyle = style20;
            this.cbSposobZaplaty.HighLightRowStyle = style21;
            this.cbSposobZaplaty.Images.Add(((System.Drawing.Image)(resources.GetObject("cbSposobZaplaty.Images"))));
            this.cbSposobZaplaty.ItemHeight = 15;
            this.cbSposobZaplaty.KolumnaOpisu = "Nazwa";
            this.cbSposobZaplaty.KontrolkaOpisu = null;
            this.cbSposobZaplaty.Location = new System.Drawing.Point(182, 46);
            this.cbSposobZaplaty.MatchEntryTimeout = ((long)(2000));
            this.cbSposobZaplaty.MaxDropDownItems = ((short)(20));
            this.cbSposobZaplaty.MaxLength = 5;
            this.cbSposobZaplaty.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbSposobZaplaty.Name = "cbSposobZaplaty";
            this.cbSposobZaplaty.NullText = null;
            this.cbSposobZaplaty.OddRowStyle = style22;
            this.cbSposobZaplaty.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbSposobZaplaty.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSposobZaplaty.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbSposobZaplaty.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbSposobZaplaty.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbSposobZaplaty.SelectedStyle = style23;
            this.cbSposobZaplaty.Size = new System.Drawing.Size(142, 21);
            this.cbSposobZaplaty.Style = style24;
            this.cbSposobZaplaty.TabIndex = 103;
            this.cbSposobZaplaty.ValueMember = "SymbolZaplaty";
            this.cbSposobZaplaty.PropBag = resources.GetString("cbSposobZaplaty.PropBag");
            // 
            // bdsSposobyZaplaty
            // 
            this.bdsSposobyZaplaty.DataMember = "XSposobyZaplaty";
            this.bdsSposobyZaplaty.DataSource = this.dsSposobyZaplaty;
            // 
            // dsSposobyZaplaty
            // 
            this.dsSposobyZaplaty.DataSetName = "DSXSposobyZaplaty";
            this.dsSposobyZaplaty.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsRejFakt1
            // 
            this.dsRejFakt1.DataSetName = "DSRejFakt";
            this.dsRejFakt1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmGenerujPrzedzialWgPoprzednich
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 318);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.panel1);
            this.Name = "FrmGenerujPrzedzialWgPoprzednich";
            this.Text = "Generowanie faktur wg wzorca z poprzednio wystawionych";
            this.Shown += new System.EventHandler(this.FrmGenerujPrzedzialWgPoprzednich_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNagHelpOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFaktNew)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrFaktDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNagHelpDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrFaktury)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datTerminzaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datDataWystawienia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSposobZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobyZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSposobyZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
