/*
 * A modal dialog for adding or editing a customer group or subgroup header. Dopisz and Modyfikuj
 * set up the controls, show the dialog and return ent. The OK handler builds ent from the controls
 * and saves it through the controller, while Cancel clears it. When a parent group is passed, the
 * typed symbol becomes the subgroup code under the parent's group code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor.GrupyKontrahentow {

	public class FrmGrupyKontrahentowWykazDM : Form {
		private Uprawnienia upr;
		private CntrlGrupyKontrahentow cntrl;
		private CustomerGroupHeader nadgrupa;
		private CustomerGroupHeader modyfikowany;
		private CustomerGroupHeader ent;
		private bool modyfikacja;

		private IContainer components;
		private Panel panel1;
		private InfraFormExtender infraFormExtender1;
		private Button btnAnuluj;
		private Button btnOK;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private InfraTextBox txtNazwGrupy;
		private InfraTextBox txtSyGrupy;
		private Label label2;
		private Label label1;
		private Label label3;
		private CheckBox chkAuto;
		private ComboBox cmbStruktura;
		private Label label4;
		private ComboBox cmbFunkcja;

		public FrmGrupyKontrahentowWykazDM(CntrlGrupyKontrahentow cntrl, Uprawnienia upr) {
			InitializeComponent();
			this.upr = upr;
			this.cntrl = cntrl;
			infraFormExtender1.ExtendForm();
			cmbFunkcja.Items.Add("0 Bez ograniczeń");
			cmbFunkcja.Items.Add("1 Kontrahent może należeć wyłącznie do 1 podgrupy");
			// Each item's first character is its function code, which the OK handler cuts back
			// out.
			cmbFunkcja.SelectedIndex = 0;
		}

		public CustomerGroupHeader Dopisz(CustomerGroupHeader nadgrupa, IWin32Window oknoRodzica) {
			this.nadgrupa = nadgrupa;
			// Setting cmbStruktura below fires its change handler, which enables cmbFunkcja again
			// only for the two-level structure.
			cmbFunkcja.Enabled = false;
			// A subgroup is held to the single-level structure and cannot be automatic.
			if (nadgrupa != null) {
				chkAuto.Enabled = false;
				cmbStruktura.SelectedIndex = 0;
				cmbStruktura.Enabled = false;
			}
			this.Text = this.Text + "dopisanie";
			cmbStruktura.SelectedIndex = 0;
			txtSyGrupy.Select();
			ShowDialog(oknoRodzica);
			return ent;
		}

		public CustomerGroupHeader Modyfikuj(CustomerGroupHeader modyfikowany, CustomerGroupHeader nadgrupa, IWin32Window oknoRodzica) {
			this.Text = this.Text + "modyfikacja";
			this.modyfikowany = modyfikowany;
			this.nadgrupa = nadgrupa;
			// This flag must be set before cmbStruktura changes below, so the change handler
			// leaves cmbFunkcja disabled.
			modyfikacja = true;
			txtSyGrupy.Text = modyfikowany.SubgroupCode;
			txtNazwGrupy.Text = modyfikowany.GroupName;
			chkAuto.Checked = modyfikowany.czyAuto.Value;
			try {
				// A function code that does not parse, or that has no matching item, falls back to
				// index 0.
				cmbFunkcja.SelectedIndex = int.Parse(modyfikowany.funkcjaAuto);
			} catch {
				cmbFunkcja.SelectedIndex = 0;
			}
			cmbStruktura.SelectedIndex = modyfikowany.czy2PoziomyGr.Value ? 1 : 0;
			// The symbol is the key and cannot change during modification.
			txtSyGrupy.ReadOnly = true;
			// The controller decides whether the automatic flag and structure may still change.
			if (!cntrl.CzyMozliwaPelnaEdycjaGrupy(modyfikowany.GroupCode, modyfikowany.SubgroupCode)) {
				chkAuto.Enabled = false;
				cmbStruktura.Enabled = false;
			}
			txtNazwGrupy.Select();
			ShowDialog(oknoRodzica);
			return ent;
		}

		private void btnOK_Click(object sender, EventArgs e) {
			if (!InfraFormExtender.Validate(this))
				return;

			string symbolGrupy;
			// With a parent, the typed text is the subgroup code and the group code is the
			// parent's; without one, the typed symbol fills both.
			if (nadgrupa != null)
				symbolGrupy = nadgrupa.GroupCode;
			else
				symbolGrupy = txtSyGrupy.Text;
			string funkcja = cmbFunkcja.SelectedItem.ToString().Substring(0, 1);

			ent = new CustomerGroupHeader(symbolGrupy, txtSyGrupy.Text, txtNazwGrupy.Text, "",
				chkAuto.Checked, funkcja, cmbStruktura.SelectedIndex == 1,
				DateTime.Now, upr.Login, upr.Login, DateTime.Now);

			// On a failed save the dialog stays open with ent set, so the user can correct it or
			// cancel.
			if (modyfikacja) {
				try {
					cntrl.ModyfikujGrInt(ent);
					Close();
				} catch (Exception ex) {
					OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
				}
			} else {
				try {
					cntrl.DopiszGrInt(ent);
					Close();
				} catch (Exception ex) {
					OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
				}
			}
		}

		private void btnAnuluj_Click(object sender, EventArgs e) {
			// Clearing ent makes Dopisz and Modyfikuj return null.
			ent = null;
			Close();
		}

		private void cmbStruktura_SelectedIndexChanged(object sender, EventArgs e) {
			// The function can only be chosen for a two-level structure while adding.
			cmbFunkcja.Enabled = cmbStruktura.SelectedIndex == 1 && !modyfikacja;
		}

		private void txtSyGrupy__CustomValidation(object sender, CustomValidationEventArgs e) {
			// With no parent group, the comparison is false and any symbol passes.
			if (nadgrupa?.GroupCode == txtSyGrupy.Text) {
				e.CriticalError = true;
				e.ErrorMessage = "Podgrupa nie może mieć tego samego symbolu co grupa";
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The symbol box uppercases input and takes up to 15 characters, and the name box takes up
		/// to 35. chkAuto starts hidden, but its Checked value is still saved.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			this.panel1 = new Panel();
			this.btnAnuluj = new Button();
			this.btnOK = new Button();
			this.infraFormExtender1 = new InfraFormExtender(this.components);
			this.groupBox1 = new GroupBox();
			this.txtNazwGrupy = new InfraTextBox();
			this.txtSyGrupy = new InfraTextBox();
			this.label2 = new Label();
			this.label1 = new Label();
			this.groupBox2 = new GroupBox();
			this.cmbFunkcja = new ComboBox();
			this.label3 = new Label();
			this.chkAuto = new CheckBox();
			this.groupBox3 = new GroupBox();
			this.cmbStruktura = new ComboBox();
			this.label4 = new Label();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)(this.txtNazwGrupy)).BeginInit();
			((ISupportInitialize)(this.txtSyGrupy)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.infraFormExtender1);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 206);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(578, 35);
			this.panel1.TabIndex = 3;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Location = new Point(491, 6);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new Size(75, 23);
			this.btnAnuluj.TabIndex = 12;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new EventHandler(this.btnAnuluj_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new Point(410, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new Point(9, 12);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 0;
			this.infraFormExtender1.TabStop = false;
			this.infraFormExtender1.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtNazwGrupy);
			this.groupBox1.Controls.Add(this.txtSyGrupy);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = DockStyle.Top;
			this.groupBox1.Location = new Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(578, 69);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Informacje podstawowe";
			// 
			// txtNazwGrupy
			// 
			this.txtNazwGrupy._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNazwGrupy._NazwaPola = "Nazwa grupy";
			this.txtNazwGrupy._PoleWymagane = true;
			this.txtNazwGrupy._PowiekszajPierwszaLitere = true;
			this.txtNazwGrupy.EditMask = null;
			this.txtNazwGrupy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNazwGrupy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNazwGrupy.ErrorInfo.ShowErrorMessage = false;
			this.txtNazwGrupy.Location = new Point(148, 40);
			this.txtNazwGrupy.MaxLength = 35;
			this.txtNazwGrupy.Name = "txtNazwGrupy";
			this.txtNazwGrupy.NullText = null;
			this.txtNazwGrupy.Size = new Size(402, 20);
			this.txtNazwGrupy.TabIndex = 2;
			this.txtNazwGrupy.Tag = null;
			this.txtNazwGrupy.Value = "";
			// 
			// txtSyGrupy
			// 
			this.txtSyGrupy._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtSyGrupy._NazwaPola = "Symbol grupy kontrahentów";
			this.txtSyGrupy._PoleWymagane = true;
			this.txtSyGrupy._PowiekszajPierwszaLitere = false;
			this.txtSyGrupy.CharacterCasing = CharacterCasing.Upper;
			this.txtSyGrupy.EditMask = null;
			this.txtSyGrupy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtSyGrupy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtSyGrupy.ErrorInfo.ShowErrorMessage = false;
			this.txtSyGrupy.Location = new Point(148, 16);
			this.txtSyGrupy.MaxLength = 15;
			this.txtSyGrupy.Name = "txtSyGrupy";
			this.txtSyGrupy.NullText = null;
			this.txtSyGrupy.Size = new Size(152, 20);
			this.txtSyGrupy.TabIndex = 1;
			this.txtSyGrupy.Tag = null;
			this.txtSyGrupy.Value = "";
			this.txtSyGrupy._CustomValidation += new ValidateControl(this.txtSyGrupy__CustomValidation);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(6, 43);
			this.label2.Name = "label2";
			this.label2.Size = new Size(69, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Nazwa grupy";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(6, 19);
			this.label1.Name = "label1";
			this.label1.Size = new Size(138, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Symbol grupy kontrahentów";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmbFunkcja);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.chkAuto);
			this.groupBox2.Dock = DockStyle.Bottom;
			this.groupBox2.Location = new Point(0, 132);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(578, 74);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Dane dodatkowe";
			// 
			// cmbFunkcja
			// 
			this.cmbFunkcja.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbFunkcja.FormattingEnabled = true;
			this.cmbFunkcja.Location = new Point(148, 42);
			this.cmbFunkcja.Name = "cmbFunkcja";
			this.cmbFunkcja.Size = new Size(402, 21);
			this.cmbFunkcja.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(6, 45);
			this.label3.Name = "label3";
			this.label3.Size = new Size(48, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Funkcja:";
			// 
			// chkAuto
			// 
			this.chkAuto.AutoSize = true;
			this.chkAuto.Location = new Point(148, 19);
			this.chkAuto.Name = "chkAuto";
			this.chkAuto.Size = new Size(188, 17);
			this.chkAuto.TabIndex = 4;
			this.chkAuto.Text = "Grupa generowana automatycznie";
			this.chkAuto.UseVisualStyleBackColor = true;
			this.chkAuto.Visible = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cmbStruktura);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Dock = DockStyle.Fill;
			this.groupBox3.Location = new Point(0, 69);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(578, 63);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Struktura";
			// 
			// cmbStruktura
			// 
			this.cmbStruktura.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbStruktura.FormattingEnabled = true;
			this.cmbStruktura.Items.AddRange(new object[] {
				"Symbol grupy - kontrahenci",
				"Symbol grupy - symbol podgrupy - kontrahenci"});
			this.cmbStruktura.Location = new Point(148, 17);
			this.cmbStruktura.Name = "cmbStruktura";
			this.cmbStruktura.Size = new Size(402, 21);
			this.cmbStruktura.TabIndex = 3;
			this.cmbStruktura.SelectedIndexChanged += new EventHandler(this.cmbStruktura_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(6, 20);
			this.label4.Name = "label4";
			this.label4.Size = new Size(79, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Struktura grupy";
			// 
			// FrmGrupyKontrahentowWykazDM
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(578, 241);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "FrmGrupyKontrahentowWykazDM";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Grupy kontrahentów - ";
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)(this.txtNazwGrupy)).EndInit();
			((ISupportInitialize)(this.txtSyGrupy)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
