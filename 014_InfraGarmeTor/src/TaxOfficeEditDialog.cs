/*
 * Modal editor for one tax office record. Dodaj opens it for a new entry and Modyfikuj for an
 * existing one, and each shows the dialog and returns the saved TaxOffice or null. The constructor
 * loads the shared TaxOfficeDataSet through the controller and reads the "XUS" dictionary header,
 * which sets the code mask, length, auto-numbering and allowed range. It also embeds a
 * bank-accounts dictionary form bound to the same data. btnOk_Click validates the fields, builds a
 * TaxOffice from them and sends it to the controller as an add or an edit, and
 * tabControl1_Selecting blocks any tab change until the office has been saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Konwersje;
using Infra.Narzedzia;
using Infra.Obsluga;

namespace Infra.GarmeTor
{
	public class TaxOfficeEditDialog :  System.Windows.Forms.Form
	{
        /// <summary>
        /// Passed to the accounts dictionary and the city combo; its Login is stamped on every
        /// TaxOffice that btnOk_Click builds.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Loads ds and performs the add, the edit and the existence check for office codes.
        /// </summary>
        private TaxOfficeController cntrl;
        /// <summary>
        /// Result handed back by Dodaj and Modyfikuj: set by btnOk_Click and reset to null when a
        /// save throws, so it stays null if nothing was saved.
        /// </summary>
        private TaxOffice xSlUS;
        /// <summary>
        /// Selects the edit path in btnOk_Click and turns off the duplicate-code check; a
        /// successful add sets it to true, so a later Ok edits the same row instead of adding it
        /// again.
        /// </summary>
        private bool modyfikacja;
        /// <summary>
        /// Header read in the constructor; later methods use it for the code mask, length,
        /// auto-numbering flag and the ZakresOd..ZakresDo range.
        /// </summary>
        private DictionaryHeader xNag;
        /// <summary>
        /// True once the office exists in the store: from the start in Modyfikuj, and after a
        /// successful add in Dodaj. While it is false, tabControl1_Selecting blocks tab changes.
        /// </summary>
        private bool zapisane;

		/// <summary> 
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private InfraFormExtender ifeExtend;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabAdres;
        private System.Windows.Forms.TabPage tabKonta;
        private System.Windows.Forms.Panel panelKonta;
        private System.Windows.Forms.GroupBox groupBox1;
        private InfraTextBox txtKod;
        private InfraTextBox txtNazwa2;
        private InfraTextBox txtNazwaSkr;
        private InfraTextBox txtNazwa1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private InfraTextBox txtNrDomu;
        private InfraTextBox txtNrmieszkania;
        private InfraTextBox txtKodPocztowy;
        private InfraTextBox txtUlica;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private TaxOfficeDataSet ds;
        /// <summary>
        /// Bound to the XSlUS table of ds; its Position picks the office whose accounts bdsKonta
        /// shows.
        /// </summary>
        private System.Windows.Forms.BindingSource bdsUS;
        /// <summary>
        /// Follows bdsUS through the XSlUS_XSlUSKontaB_FK1 relation, so it lists only the accounts
        /// of the current office row.
        /// </summary>
        private System.Windows.Forms.BindingSource bdsKonta;
        private MiastaComboBox cmbMiasto;
        private Label lblKomentarz;
        private Label label9;
        private InfraTextBox txtKodEUS;

        /// <summary>
        /// The steps run in a fixed order: designer controls first, then the data, then the header
        /// that Dodaj, Modyfikuj and the validators read.
        /// </summary>
        internal TaxOfficeEditDialog(Uprawnienia upr, TaxOfficeController cntrl)
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();

            this.cntrl = cntrl;
            this.upr = upr;

            SetData();

            xNag = DictionaryHeader.DajXNagObEw("XUS"); 
            txtKod.EditMask = xNag.obraz;
            txtKod.MaxLength = xNag.dlSymbUzyt;

            // With auto-numbering the code box shows "0" and is neither editable nor required;
            // Dodaj later replaces that "0" with the next number.
            if (xNag.nrAuto)
            {
                txtKod.Text = "0";
                txtKod.Enabled = false;
                txtKod._PoleWymagane = false;
                txtKod._ClearErrors(); 
                lblKomentarz.Visible = true;
            }
            else
                lblKomentarz.Visible = false;
            txtKodEUS.EditMask = "9999";
            ifeExtend.ExtendForm();

            // The accounts editor gets bdsKonta, ds and bdsUS, so it works on the same in-memory
            // data and follows the office selected in this dialog.
            CntrlXSlUSKontaB cns = new CntrlXSlUSKontaB(upr);
            Form frm = cns.PokazSlownik(bdsKonta, ds, true, bdsUS);
            // Must be cleared before the form is added to panelKonta, because WinForms refuses to
            // add a top-level form as a child control.
            frm.TopLevel = false;
            panelKonta.Controls.Add(frm);
            frm.Visible = true;
            frm.Dock = DockStyle.Fill;
            frm.FormBorderStyle = FormBorderStyle.None;
            
            cmbMiasto.Uprawnienia = upr;
        }

        private void SetData()
        {
            cntrl.GetData(ds);
        }

        /// <summary>
        /// Add mode: txtNazwa1 is prefilled with "Urząd Skarbowy ", which
        /// txtNazwaSkr__CustomValidation treats as if no name were given.
        /// </summary>
        internal TaxOffice Dodaj(IWin32Window oknoRodzica)
        {
            this.Text += "dodawanie";
            modyfikacja = false;
            ((C1.Win.C1Input.C1TextBox)this.txtKod).Enabled = !modyfikacja;
            this.txtNazwa1.Text = "Urząd Skarbowy ";
            // Exceptions from parsing, numbering or the dialog itself end here, and whatever xSlUS
            // holds at that point is returned.
            try
            {
                if (xNag.nrAuto)
                {
                    txtKod.Enabled = false;
                    this.txtNazwa1.Select();
                    // The text is still the "0" set in the constructor, so a number is proposed.
                    // For example, if DajNumerKolejny gives 5 and ZakresOd is "10", the box gets
                    // 10 passed through DopZerami with dlSymbUzyt. This is only a preview, because
                    // btnOk_Click fetches a fresh number when it saves.
                    int nrKolejny = int.Parse(((C1.Win.C1Input.C1TextBox)this.txtKod).Text);
                    if (nrKolejny == 0 && xNag.nrAuto)
                    {
                        nrKolejny = new TaxOffice().DajNumerKolejny();
                        if (nrKolejny < int.Parse(xNag.ZakresOd))
                            nrKolejny = int.Parse(xNag.ZakresOd);
                        ((C1.Win.C1Input.C1TextBox)this.txtKod).Text = nrKolejny.ToString().DopZerami(xNag.dlSymbUzyt);
                    }
                }
                else
                    this.txtKod.Select();
                this.ShowDialog(oknoRodzica);
            }
            catch
            {
            }
            // Returns the last successfully saved office, even when the user cancels after a save
            // that a tab switch triggered.
            return xSlUS;
        }

        /// <summary>
        /// Edit mode: the code stays read-only and zapisane starts as true, so the accounts tab
        /// opens without a save prompt.
        /// </summary>
        internal TaxOffice Modyfikuj(TaxOffice ent, IWin32Window oknoRodzica)
        {
            this.Text += "modyfikacja";
            modyfikacja = true;
            zapisane = true;
            this.txtKod.Text = ent.OfficeNumber;
            this.txtKod.Enabled = !modyfikacja;
            this.txtNazwa1.Text = ent.OfficeName1;
            this.txtNazwa2.Text = ent.OfficeName2;
            this.txtNazwaSkr.Text = ent.ShortName;
            // nrMiasta is a nullable value; an office with no city leaves the combo unselected.
            if (ent.nrMiasta.HasValue)
                this.cmbMiasto.SelectedValue = ent.nrMiasta.Value;
            this.txtKod.Text = ent.OfficeNumber;
            this.txtUlica.Text = ent.ulica;
            this.txtNrDomu.Text = ent.nrDomu;
            this.txtNrmieszkania.Text = ent.ApartmentNumber;
            this.txtKodEUS.Text = ent.OfficeCode;
            // The postal code box uses the mask "00-000", which is 6 characters long. A
            // 5-character value such as "00950" is laid out through MaskInfo.GetDisplayText, a
            // 6-character value is assigned as it is, and a longer one is shown as typed with
            // ShowLiterals set to AsTyped.
            if (ent.PostalCode != "")
            {
                if (ent.PostalCode.Length < txtKodPocztowy.EditMask.Length)
                    txtKodPocztowy.Text = txtKodPocztowy.MaskInfo.GetDisplayText(ent.PostalCode, true);
                else if (ent.PostalCode.Length == txtKodPocztowy.EditMask.Length)
                    txtKodPocztowy.Text = ent.PostalCode;
                else
                {
                    txtKodPocztowy.MaskInfo.ShowLiterals = C1.Win.C1Input.ShowLiteralsEnum.AsTyped;
                    txtKodPocztowy.Text = ent.PostalCode;
                }
            }

            // Moving bdsUS to the office row makes the embedded accounts editor show this office's
            // accounts.
            bdsUS.Position = ds.XSlUS.Rows.IndexOf(ds.XSlUS.FindByNrUS(ent.OfficeNumber));
            this.txtNazwa1.Select();
            this.ShowDialog(oknoRodzica);
            return xSlUS;
        }

		/// <summary>
		/// Wyczyść wszystkie używane zasoby.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );

		}


		#region Kod generowany przez Projektanta formularzy Windows

		/// <summary>
		/// Metoda wymagana dla obsługi projektanta - nie należy modyfikować
		/// zawartość tej metody z edytorem kodu.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ifeExtend = new InfraFormExtender(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabAdres = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNrDomu = new InfraTextBox();
            this.cmbMiasto = new MiastaComboBox();
            this.txtNrmieszkania = new InfraTextBox();
            this.txtKodPocztowy = new InfraTextBox();
            this.txtUlica = new InfraTextBox();
            this.tabKonta = new System.Windows.Forms.TabPage();
            this.panelKonta = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtKodEUS = new InfraTextBox();
            this.lblKomentarz = new System.Windows.Forms.Label();
            this.txtNazwa2 = new InfraTextBox();
            this.txtNazwaSkr = new InfraTextBox();
            this.txtNazwa1 = new InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtKod = new InfraTextBox();
            this.ds = new TaxOfficeDataSet();
            this.bdsUS = new System.Windows.Forms.BindingSource(this.components);
            this.bdsKonta = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabAdres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrDomu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrmieszkania)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodPocztowy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).BeginInit();
            this.tabKonta.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodEUS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwaSkr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKonta)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 556);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(799, 29);
            this.panel1.TabIndex = 0;
            // 
            // ifeExtend
            // 
            this.ifeExtend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ifeExtend.Location = new System.Drawing.Point(166, 6);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 15;
            this.ifeExtend.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(641, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(722, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 12;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabAdres);
            this.tabControl1.Controls.Add(this.tabKonta);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Location = new System.Drawing.Point(0, 232);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(799, 324);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabAdres
            // 
            this.tabAdres.Controls.Add(this.label8);
            this.tabAdres.Controls.Add(this.label7);
            this.tabAdres.Controls.Add(this.label6);
            this.tabAdres.Controls.Add(this.label5);
            this.tabAdres.Controls.Add(this.label4);
            this.tabAdres.Controls.Add(this.txtNrDomu);
            this.tabAdres.Controls.Add(this.cmbMiasto);
            this.tabAdres.Controls.Add(this.txtNrmieszkania);
            this.tabAdres.Controls.Add(this.txtKodPocztowy);
            this.tabAdres.Controls.Add(this.txtUlica);
            this.tabAdres.Location = new System.Drawing.Point(4, 22);
            this.tabAdres.Name = "tabAdres";
            this.tabAdres.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdres.Size = new System.Drawing.Size(791, 298);
            this.tabAdres.TabIndex = 0;
            this.tabAdres.Text = "Dane adresowe";
            this.tabAdres.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(561, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Kod pocztowy";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Ulica";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Nr domu";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Nr lokalu";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Miejscowość";
            // 
            // txtNrDomu
            // 
            this.txtNrDomu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrDomu._NazwaPola = "Nr domu";
            this.txtNrDomu._PoleWymagane = true;
            this.txtNrDomu._PowiekszajPierwszaLitere = false;
            this.txtNrDomu.EditMask = null;
            this.txtNrDomu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrDomu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrDomu.ErrorInfo.ShowErrorMessage = false;
            this.txtNrDomu.Location = new System.Drawing.Point(119, 129);
            this.txtNrDomu.MaxLength = 10;
            this.txtNrDomu.Name = "txtNrDomu";
            this.txtNrDomu.NullText = null;
            this.txtNrDomu.Size = new System.Drawing.Size(96, 20);
            this.txtNrDomu.TabIndex = 9;
            this.txtNrDomu.Tag = null;
            this.txtNrDomu.Value = "";
            // 
            // cmbMiasto
            // 
            this.cmbMiasto._Kraj = "PL";
            this.cmbMiasto._Nazwa = "Miejscowość";
            this.cmbMiasto._Wymagane = true;
            this.cmbMiasto.Location = new System.Drawing.Point(119, 38);
            this.cmbMiasto.Name = "cmbMiasto";
            this.cmbMiasto.Size = new System.Drawing.Size(419, 21);
            this.cmbMiasto.TabIndex = 6;
            this.cmbMiasto.Uprawnienia = null;
            // 
            // txtNrmieszkania
            // 
            this.txtNrmieszkania._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrmieszkania._NazwaPola = "Nr mieszkania";
            this.txtNrmieszkania._PoleWymagane = false;
            this.txtNrmieszkania._PowiekszajPierwszaLitere = false;
            this.txtNrmieszkania.EditMask = null;
            this.txtNrmieszkania.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrmieszkania.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrmieszkania.ErrorInfo.ShowErrorMessage = false;
            this.txtNrmieszkania.Location = new System.Drawing.Point(119, 174);
            this.txtNrmieszkania.MaxLength = 10;
            this.txtNrmieszkania.Name = "txtNrmieszkania";
            this.txtNrmieszkania.NullText = null;
            this.txtNrmieszkania.Size = new System.Drawing.Size(96, 20);
            this.txtNrmieszkania.TabIndex = 10;
            this.txtNrmieszkania.Tag = null;
            this.txtNrmieszkania.Value = "";
            // 
            // txtKodPocztowy
            // 
            this.txtKodPocztowy._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKodPocztowy._NazwaPola = "Kod pocztowy";
            this.txtKodPocztowy._PoleWymagane = true;
            this.txtKodPocztowy._PowiekszajPierwszaLitere = false;
            this.txtKodPocztowy.EditMask = "00-000";
            this.txtKodPocztowy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKodPocztowy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKodPocztowy.ErrorInfo.ShowErrorMessage = false;
            this.txtKodPocztowy.Location = new System.Drawing.Point(637, 38);
            this.txtKodPocztowy.Name = "txtKodPocztowy";
            this.txtKodPocztowy.NullText = "__-___";
            this.txtKodPocztowy.Size = new System.Drawing.Size(96, 20);
            this.txtKodPocztowy.TabIndex = 7;
            this.txtKodPocztowy.Tag = null;
            this.txtKodPocztowy.Text = "__-___";
            this.txtKodPocztowy.Value = "__-___";
            this.txtKodPocztowy.TextChanged += new System.EventHandler(this.infraTextBox3_TextChanged);
            // 
            // txtUlica
            // 
            this.txtUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtUlica._NazwaPola = "Ulica";
            this.txtUlica._PoleWymagane = true;
            this.txtUlica._PowiekszajPierwszaLitere = true;
            this.txtUlica.EditMask = null;
            this.txtUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtUlica.ErrorInfo.ShowErrorMessage = false;
            this.txtUlica.Location = new System.Drawing.Point(119, 84);
            this.txtUlica.MaxLength = 50;
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.NullText = null;
            this.txtUlica.Size = new System.Drawing.Size(419, 20);
            this.txtUlica.TabIndex = 8;
            this.txtUlica.Tag = null;
            this.txtUlica.Value = "";
            // 
            // tabKonta
            // 
            this.tabKonta.Controls.Add(this.panelKonta);
            this.tabKonta.Location = new System.Drawing.Point(4, 22);
            this.tabKonta.Name = "tabKonta";
            this.tabKonta.Padding = new System.Windows.Forms.Padding(3);
            this.tabKonta.Size = new System.Drawing.Size(791, 298);
            this.tabKonta.TabIndex = 1;
            this.tabKonta.Text = "Konta bankowe";
            this.tabKonta.UseVisualStyleBackColor = true;
            // 
            // panelKonta
            // 
            this.panelKonta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelKonta.Location = new System.Drawing.Point(3, 3);
            this.panelKonta.Name = "panelKonta";
            this.panelKonta.Size = new System.Drawing.Size(785, 298);
            this.panelKonta.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtKodEUS);
            this.groupBox1.Controls.Add(this.lblKomentarz);
            this.groupBox1.Controls.Add(this.txtNazwa2);
            this.groupBox1.Controls.Add(this.txtNazwaSkr);
            this.groupBox1.Controls.Add(this.txtNazwa1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtKod);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(799, 232);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane urzędu skarbowego";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 206);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Kod elektroniczny";
            // 
            // txtKodEUS
            // 
            this.txtKodEUS._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKodEUS._NazwaPola = "Elektroniczny kod urzędu";
            this.txtKodEUS._PoleWymagane = false;
            this.txtKodEUS._PowiekszajPierwszaLitere = false;
            this.txtKodEUS.EditMask = null;
            this.txtKodEUS.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKodEUS.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKodEUS.ErrorInfo.ShowErrorMessage = false;
            this.txtKodEUS.Location = new System.Drawing.Point(147, 203);
            this.txtKodEUS.Name = "txtKodEUS";
            this.txtKodEUS.NullText = null;
            this.txtKodEUS.Size = new System.Drawing.Size(181, 20);
            this.txtKodEUS.TabIndex = 6;
            this.txtKodEUS.Tag = null;
            this.txtKodEUS.Value = "";
            // 
            // lblKomentarz
            // 
            this.lblKomentarz.AutoSize = true;
            this.lblKomentarz.Location = new System.Drawing.Point(331, 48);
            this.lblKomentarz.Name = "lblKomentarz";
            this.lblKomentarz.Size = new System.Drawing.Size(115, 13);
            this.lblKomentarz.TabIndex = 5;
            this.lblKomentarz.Text = "Nadany automatycznie";
            // 
            // txtNazwa2
            // 
            this.txtNazwa2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa2._NazwaPola = "Nazwa urzędu linia 2";
            this.txtNazwa2._PoleWymagane = false;
            this.txtNazwa2._PowiekszajPierwszaLitere = false;
            this.txtNazwa2.EditMask = null;
            this.txtNazwa2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa2.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa2.Location = new System.Drawing.Point(147, 125);
            this.txtNazwa2.MaxLength = 54;
            this.txtNazwa2.Name = "txtNazwa2";
            this.txtNazwa2.NullText = null;
            this.txtNazwa2.Size = new System.Drawing.Size(628, 20);
            this.txtNazwa2.TabIndex = 3;
            this.txtNazwa2.Tag = null;
            this.txtNazwa2.Value = "";
            // 
            // txtNazwaSkr
            // 
            this.txtNazwaSkr._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwaSkr._NazwaPola = "Nazwa skrócona";
            this.txtNazwaSkr._PoleWymagane = true;
            this.txtNazwaSkr._PowiekszajPierwszaLitere = true;
            this.txtNazwaSkr.EditMask = null;
            this.txtNazwaSkr.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwaSkr.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwaSkr.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwaSkr.Location = new System.Drawing.Point(147, 166);
            this.txtNazwaSkr.MaxLength = 35;
            this.txtNazwaSkr.Name = "txtNazwaSkr";
            this.txtNazwaSkr.NullText = null;
            this.txtNazwaSkr.Size = new System.Drawing.Size(628, 20);
            this.txtNazwaSkr.TabIndex = 4;
            this.txtNazwaSkr.Tag = null;
            this.txtNazwaSkr.Value = "";
            this.txtNazwaSkr._CustomValidation += new Infra.Formy.ValidateControl(this.txtNazwaSkr__CustomValidation);
            // 
            // txtNazwa1
            // 
            this.txtNazwa1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa1._NazwaPola = "Nazwa urzędu linia 1";
            this.txtNazwa1._PoleWymagane = true;
            this.txtNazwa1._PowiekszajPierwszaLitere = true;
            this.txtNazwa1.EditMask = null;
            this.txtNazwa1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa1.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa1.Location = new System.Drawing.Point(147, 85);
            this.txtNazwa1.MaxLength = 54;
            this.txtNazwa1.Name = "txtNazwa1";
            this.txtNazwa1.NullText = null;
            this.txtNazwa1.Size = new System.Drawing.Size(628, 20);
            this.txtNazwa1.TabIndex = 2;
            this.txtNazwa1.Tag = null;
            this.txtNazwa1.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Nazwa urzędu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nazwa skrócona";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Kod urzędu";
            // 
            // txtKod
            // 
            this.txtKod._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKod._NazwaPola = "Kod urzędu";
            this.txtKod._PoleWymagane = true;
            this.txtKod._PowiekszajPierwszaLitere = false;
            this.txtKod.EditMask = null;
            this.txtKod.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKod.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKod.ErrorInfo.ShowErrorMessage = false;
            this.txtKod.Location = new System.Drawing.Point(147, 45);
            this.txtKod.Name = "txtKod";
            this.txtKod.NullText = null;
            this.txtKod.Size = new System.Drawing.Size(181, 20);
            this.txtKod.TabIndex = 1;
            this.txtKod.Tag = null;
            this.txtKod.Value = "";
            this.txtKod._CustomValidation += new Infra.Formy.ValidateControl(this.txtKod__CustomValidation);
            this.txtKod.Leave += new System.EventHandler(this.txtKod_Leave);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXSlUS";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsUS
            // 
            this.bdsUS.DataMember = "XSlUS";
            this.bdsUS.DataSource = this.ds;
            // 
            // bdsKonta
            // 
            this.bdsKonta.DataMember = "XSlUS_XSlUSKontaB_FK1";
            this.bdsKonta.DataSource = this.bdsUS;
            // 
            // TaxOfficeEditDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(799, 585);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FrmXSlUSDM";
            this.ShowInTaskbar = false;
            this.Text = "Słownik Urzędów Skarbowych - ";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabAdres.ResumeLayout(false);
            this.tabAdres.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrDomu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrmieszkania)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodPocztowy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).EndInit();
            this.tabKonta.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodEUS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwaSkr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKonta)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion

        private void infraTextBox3_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this)) return;
            // Pushes the typed code into the control's Value before its Text is read below.
            txtKod.UpdateValueWithCurrentText();
            if (modyfikacja)
            {
                xSlUS = new TaxOffice(this.txtKod.Text, this.txtNazwa1.Text, this.txtNazwa2.Text, this.txtNazwaSkr.Text, 
                    this.txtKodPocztowy.Value.ToString(), int.Parse(cmbMiasto.SelectedValue.ToString()), this.txtUlica.Text, 
                    this.txtNrDomu.Text, this.txtNrmieszkania.Text, this.txtKodEUS.Text, upr.Login, DateTime.Now);
                // A failed edit reports the error, clears xSlUS and keeps the dialog open so the
                // user can correct it and retry.
                try
                {
                    cntrl.ApplyEdit(xSlUS);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    xSlUS = null;
                    return;
                }
            }
            else
            {
                // The number is fetched again at save time instead of being read from the box, so
                // the stored code can differ from the one previewed in Dodaj; the stored code is
                // copied back into txtKod after the save.
                if (xNag.nrAuto)
                {
                    int nrKolejny = new TaxOffice().DajNumerKolejny();
                    if (nrKolejny < int.Parse(xNag.ZakresOd))
                        nrKolejny = int.Parse(xNag.ZakresOd);
                    xSlUS = new TaxOffice(nrKolejny.ToString().DopZerami(xNag.dlSymbUzyt), this.txtNazwa1.Text, this.txtNazwa2.Text, this.txtNazwaSkr.Text,
                        this.txtKodPocztowy.Value.ToString(), int.Parse(cmbMiasto.SelectedValue.ToString()), this.txtUlica.Text,
                        this.txtNrDomu.Text, this.txtNrmieszkania.Text, this.txtKodEUS.Text, upr.Login, DateTime.Now);
                }
                else
                    xSlUS = new TaxOffice(this.txtKod.Text, this.txtNazwa1.Text, this.txtNazwa2.Text, this.txtNazwaSkr.Text, 
                        this.txtKodPocztowy.Value.ToString(), int.Parse(cmbMiasto.SelectedValue.ToString()), this.txtUlica.Text,
                        this.txtNrDomu.Text, this.txtNrmieszkania.Text, this.txtKodEUS.Text, upr.Login, DateTime.Now);

                // After an add, the dialog switches to edit mode, reloads ds so the new row exists
                // locally, and selects that row, which the accounts tab needs.
                try
                {
                    cntrl.IntDodaj(xSlUS);
                    zapisane = true;
                    modyfikacja = true;
                    SetData();
                    bdsUS.Position = ds.XSlUS.Rows.IndexOf(ds.XSlUS.FindByNrUS(this.txtKod.Text));
                }
                catch (Exception ex)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    xSlUS = null;
                    return;
                }
            }
            // Shows the code that was actually stored and reselects its row; with auto-numbering,
            // txtKod may still hold the preview at this point.
            this.txtKod.Text = xSlUS.OfficeNumber;
            bdsUS.Position = ds.XSlUS.Rows.IndexOf(ds.XSlUS.FindByNrUS(xSlUS.OfficeNumber));
            // e is null only when tabControl1_Selecting triggers the save; in that case the dialog
            // stays open so the tab switch can go ahead.
            if (e != null)
                Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs only while the code is editable, that is, in add mode without auto-numbering. It
        /// accepts codes from ZakresOd to ZakresDo inclusive (with the range "1".."999", the code
        /// 1000 is rejected as too large), and in add mode it rejects a code that cntrl.CzyIstnieje
        /// already knows.
        /// </summary>
        private void txtKod__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!txtKod.Enabled) return;
            // Strips mask placeholders before parsing; for example "12_" becomes "12". Text left
            // empty or non-numeric is reported as a validation error.
            txtKod.Text = txtKod.Text.Replace("_", "");
            int i;
            if (!int.TryParse(txtKod.Text, out i))
            {
                e.ErrorMessage = "kod urzędu musi być liczbą";
                return;
            }
            if (i == 0 && xNag.nrAuto)
            {
                i = new TaxOffice().DajNumerKolejny();
                if (i < int.Parse(xNag.ZakresOd))
                    i = int.Parse(xNag.ZakresOd);
                txtKod.Text = i.ToString().DopZerami(xNag.dlSymbUzyt);
            }
            if (i < int.Parse(xNag.ZakresOd))
                e.ErrorMessage = "kod urzędu nie może być mniejszy od " + xNag.ZakresOd;
            else if (i > int.Parse(xNag.ZakresDo))
                e.ErrorMessage = "kod urzędu nie może być większy od " + xNag.ZakresDo;
            else if ((modyfikacja == false) && (cntrl.CzyIstnieje(txtKod.Text) && txtKod.Enabled))
                e.ErrorMessage = "Urząd Skarbowy o tym symbolu już istnieje";
        }

        private void txtKod_Leave(object sender, EventArgs e)
        {
            // Only numeric symbol types ('N') are rewritten when focus leaves the box; other types
            // keep the text as typed.
            if (xNag.typSymb == 'N')
            {
                txtKod.Text = txtKod.Text.DopZerami(xNag.dlSymbUzyt);
                txtKod._IsOk();
            }
        }

        /// <summary>
        /// Any tab change before the first save asks the user to save. Answering Yes runs
        /// btnOk_Click without closing the dialog, and the switch is still cancelled if validation
        /// or the add failed, because zapisane then stays false.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!zapisane)
            {
                if (OknaDialogowe.TakNie("Aby przejść do edycji kont bankowych należy zapisać dane Urzędu Skarbowego. Czy zapisać teraz?") == DialogResult.Yes)
                {
                    this.btnOk_Click(null, null);
                    if (!zapisane)
                        e.Cancel = true;
                }
                else
                    e.Cancel = true;
            }
            
        }

        /// <summary>
        /// An empty short name is filled from txtNazwa1, cut by LimitLength to MaxLength (35), and
        /// reported as a non-critical notice. If txtNazwa1 is empty or still holds the "Urząd
        /// Skarbowy " prefill, the empty short name is a critical error instead. A short name that
        /// is not empty passes unchanged.
        /// </summary>
        private void txtNazwaSkr__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (txtNazwaSkr.Text == "")
            {
                if (txtNazwa1.Text != "" && txtNazwa1.Text != "Urząd Skarbowy ")
                {
                    txtNazwaSkr.Text = txtNazwa1.Text.LimitLength(txtNazwaSkr.MaxLength);
                    e.ErrorMessage = "Nazwa skrócona wygenerowana automatycznie. Można kontynuować";
                    e.CriticalError = false;
                }
                else
                {
                    e.ErrorMessage = "To pole jest wymagane. Proszę wypełnić lub wprowadzić nazwę pełną w celu automatycznego wygenerowania nazwy skróconej";
                    e.CriticalError = true;
                }
            }
        }
    }
}
