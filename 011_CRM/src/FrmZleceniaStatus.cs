/*
 * Modal dialog for changing an order header's realization status, notes and colour category, with
 * the payer's name, address, phone and e-mail shown read-only. The caller passes the header to
 * Status, which fills the number and date and blocks in ShowDialog. The Shown handler then reloads
 * the status list and fills the other fields from the same header. OK writes the edits back into
 * that object, calls Modyfikuj and closes; Powrót closes without touching it, and Status returns
 * the same instance either way.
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

namespace CRM
{
	public class FrmZleceniaStatus : Form
	{
		#region Variables
		private Uprawnienia upr;
		private CntrlZlecenia cntrl; 
		
		private CRMZlecNag crmZlecNag;
		private string statusWejsciowy = "";
		
		#endregion
		#region Constructors
		internal FrmZleceniaStatus(Uprawnienia pUpr, CntrlZlecenia pCntrl)
		{
			InitializeComponent();
			upr = pUpr;
			cntrl = pCntrl;
			ifeExtender.ExtendForm();
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// crmZlecNag must be set before ShowDialog because the Shown handler reads it. dataZlec
		/// must hold a value, since reading .Value on an empty nullable throws.
		/// </summary>
		internal CRMZlecNag Status(CRMZlecNag pCRMZlecNag, IWin32Window oknoRodzica)
		{
			crmZlecNag = pCRMZlecNag;
			txtNrZlec.Text = crmZlecNag.nrZlec;
			txtDataZlecienia.Value = crmZlecNag.dataZlec.Value;
			ShowDialog(oknoRodzica);
			return crmZlecNag;
		}
		#endregion

		private void FrmZleceniaStatus_Shown(object sender, EventArgs e)
		{
			// The list is cleared and refilled before the status is selected. Selecting earlier
			// would find no matching row.
			dsStatusy.CRMStatusyRealizacji.Clear();
			CRMStatusyRealizacji.DajWszystko(dsStatusy);
			// The match is on StatusSymbol, the combo's ValueMember, not on the displayed Nazwa.
			cbStatusy.SelectedValue = crmZlecNag.statusRealizacji;
			statusWejsciowy = crmZlecNag.statusRealizacji;
			tbUwagi.Text = crmZlecNag.uwagi;
			// Any other colour string, including empty or null, falls to "Bez wyróżnienia".
			// btnOk_Click writes "" back for that choice, so the values round-trip.
			switch (crmZlecNag.kategoriaKolor)
			{
				case "Red":
					rbtCzerwona.Checked = true;
					break;
				case "Blue":
					rbtNiebieska.Checked = true;
					break;
				case "Green":
					rbtZielona.Checked = true;
					break;
				case "Yellow":
					rbtZolta.Checked = true;
					break;
				default:
					rbtPusta.Checked = true;
					break;
			}
			try
			{
				// A failure anywhere in this block blanks all three payer fields together.
				XSlKth slKth = XSlKth.DajObiekt(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth);
				txtNaKth.Text = slKth.naKth1 + " " + slKth.naKth2 + " " + slKth.naKth3 + " " + slKth.naKth4 + " " + slKth.naKth5 + " " + slKth.naKth6;
				// For example, street "Polna", house "5" and flat "2" give "Polna 5/2". An empty
				// flat number gives "Polna 5".
				txtKthUlica.Text = slKth.ulica + " " + slKth.nrDomu + (slKth.nrLokalu.Length > 0 ? "/" + slKth.nrLokalu : "");
				// An id of 0 means no town. The locality is added after a comma only when it
				// differs from the postal town, so equal ids show the town once.
				txtKthAdres.Text = slKth.kodPoczt + " " + (slKth.idPocztaMiejsc == 0 ? "" : XSlMiast.DajObiekt(slKth.idPocztaMiejsc).nMiasta) + (slKth.idMiejscowosc == 0 ? "" : (slKth.idMiejscowosc == slKth.idPocztaMiejsc ? "" : ", " + XSlMiast.DajObiekt(slKth.idMiejscowosc).nMiasta));
			}
			catch
			{
				txtNaKth.Text = txtKthUlica.Text = txtKthAdres.Text = "";
			}
			// Contact lookups run only when an id is present. Failures are ignored and leave the
			// box empty.
			if (crmZlecNag.platnikIdMedia != null)
			{
				try
				{
					tbxEMail.Text = XMedia.DajObiekt(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth, crmZlecNag.platnikIdMedia).zawartosc;
				}
				catch
				{
				}
			}
			if (crmZlecNag.platnikIdMediaTel != null)
			{
				try
				{
					tbxTelefon.Text = XMedia.DajObiekt(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth, crmZlecNag.platnikIdMediaTel).zawartosc;
				}
				catch
				{
				}
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			crmZlecNag.statusRealizacji = cbStatusy.SelectedValue.ToString();
			crmZlecNag.uwagi = tbUwagi.Text;
			if (rbtCzerwona.Checked)
			{
				crmZlecNag.kategoriaKolor = "Red";
			}
			else if (rbtNiebieska.Checked)
			{
				crmZlecNag.kategoriaKolor = "Blue";
			}
			else if (rbtZielona.Checked)
			{
				crmZlecNag.kategoriaKolor = "Green";
			}
			else if (rbtZolta.Checked)
			{
				crmZlecNag.kategoriaKolor = "Yellow";
			}
			else
			{
				crmZlecNag.kategoriaKolor = "";
			}
			// Modyfikuj runs only after every field is copied from the controls, so it sees the
			// edited values.
			crmZlecNag.Modyfikuj();
			Close();
		}

		/// <summary>
		/// CheckedChanged fires on both check and uncheck. The button losing its check returns to
		/// panel2's colour, so only the current choice is highlighted.
		/// </summary>
		private void rbtCzerwona_CheckedChanged(object sender, EventArgs e)
		{
			if (rbtCzerwona.Checked)	
			{
				rbtCzerwona.BackColor = Color.Red;
				rbtCzerwona.ForeColor = Color.White;
			}
			else
			{
				rbtCzerwona.BackColor = panel2.BackColor;
				rbtCzerwona.ForeColor = Color.Black;
			}
		}

		private void rbtNiebieska_CheckedChanged(object sender, EventArgs e)
		{
			if (rbtNiebieska.Checked)	
			{
				rbtNiebieska.BackColor = Color.Blue;
				rbtNiebieska.ForeColor = Color.White;
			}
			else
			{
				rbtNiebieska.BackColor = panel2.BackColor;
				rbtNiebieska.ForeColor = Color.Black;
			}

		}

		private void rbtZielona_CheckedChanged(object sender, EventArgs e)
		{
			if (rbtZielona.Checked)	
			{
				rbtZielona.BackColor = Color.Green;
				rbtZielona.ForeColor = Color.White;
			}
			else
			{
				rbtZielona.BackColor = panel2.BackColor;
				rbtZielona.ForeColor = Color.Black;
			}

		}

		private void rbtZolta_CheckedChanged(object sender, EventArgs e)
		{
			if (rbtZolta.Checked)	
			{
				// Yellow keeps the default text colour, unlike the other three categories.
				rbtZolta.BackColor = Color.Yellow;
			}
			else
			{
				rbtZolta.BackColor = panel2.BackColor;
			}

		}

		#region Windows Form Designer generated code
		private IContainer components;
		private InfraFormExtender ifeExtender;
		private Panel panel1;
		private Button btnAnuluj;
		private Button btnOk;
		private Label label10;
		private ComboBox cbStatusy;
		private TextBox tbUwagi;
		private Label label8;
		private InfraDateEdit txtDataZlecienia;
		private Label label1;
		private Panel panel2;
		private InfraTextBox txtNrZlec;
		private Label label7;
		private DSCRMStatusyRealizacji dsStatusy;
		private BindingSource bdsStatusy;
		private InfraTextBox txtNaKth;
		private Label label2;
		private InfraTextBox txtKthAdres;
		private InfraTextBox txtKthUlica;
		private RadioButton rbtZolta;
		private RadioButton rbtZielona;
		private RadioButton rbtNiebieska;
		private RadioButton rbtCzerwona;
		private RadioButton rbtPusta;
		private Label label15;
		private Label label4;
		private InfraTextBox tbxEMail;
		private Label label3;
		private InfraTextBox tbxTelefon;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// cbStatusy is bound through bdsStatusy to the CRMStatusyRealizacji table of dsStatusy.
		/// Filling that table in the Shown handler is what populates the combo.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.ifeExtender = new InfraFormExtender(this.components);
			this.panel1 = new Panel();
			this.btnAnuluj = new Button();
			this.btnOk = new Button();
			this.label10 = new Label();
			this.cbStatusy = new ComboBox();
			this.bdsStatusy = new BindingSource(this.components);
			this.dsStatusy = new DSCRMStatusyRealizacji();
			this.tbUwagi = new TextBox();
			this.label8 = new Label();
			this.txtDataZlecienia = new InfraDateEdit();
			this.label1 = new Label();
			this.panel2 = new Panel();
			this.rbtZolta = new RadioButton();
			this.rbtZielona = new RadioButton();
			this.rbtNiebieska = new RadioButton();
			this.rbtCzerwona = new RadioButton();
			this.rbtPusta = new RadioButton();
			this.label15 = new Label();
			this.txtNaKth = new InfraTextBox();
			this.label2 = new Label();
			this.txtKthAdres = new InfraTextBox();
			this.txtKthUlica = new InfraTextBox();
			this.txtNrZlec = new InfraTextBox();
			this.label7 = new Label();
			this.label3 = new Label();
			this.tbxTelefon = new InfraTextBox();
			this.label4 = new Label();
			this.tbxEMail = new InfraTextBox();
			this.panel1.SuspendLayout();
			((ISupportInitialize)(this.bdsStatusy)).BeginInit();
			((ISupportInitialize)(this.dsStatusy)).BeginInit();
			((ISupportInitialize)(this.txtDataZlecienia)).BeginInit();
			this.panel2.SuspendLayout();
			((ISupportInitialize)(this.txtNaKth)).BeginInit();
			((ISupportInitialize)(this.txtKthAdres)).BeginInit();
			((ISupportInitialize)(this.txtKthUlica)).BeginInit();
			((ISupportInitialize)(this.txtNrZlec)).BeginInit();
			((ISupportInitialize)(this.tbxTelefon)).BeginInit();
			((ISupportInitialize)(this.tbxEMail)).BeginInit();
			this.SuspendLayout();
			// 
			// ifeExtender
			// 
			this.ifeExtender.Location = new Point(12, 26);
			this.ifeExtender.Name = "ifeExtender";
			this.ifeExtender.Size = new Size(446, 18);
			this.ifeExtender.SupressKeyEvents = false;
			this.ifeExtender.TabIndex = 15;
			this.ifeExtender.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = Color.FromArgb(255, 255, 192);
			this.panel1.BorderStyle = BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.ifeExtender);
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 368);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(972, 48);
			this.panel1.TabIndex = 22;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnAnuluj.DialogResult = DialogResult.Cancel;
			this.btnAnuluj.Location = new Point(881, 9);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new Size(75, 23);
			this.btnAnuluj.TabIndex = 3;
			this.btnAnuluj.Text = "&Powrót";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.Location = new Point(800, 9);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "&OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new Point(27, 52);
			this.label10.Name = "label10";
			this.label10.Size = new Size(80, 13);
			this.label10.TabIndex = 41;
			this.label10.Text = "Status realizacji";
			// 
			// cbStatusy
			// 
			this.cbStatusy.DataSource = this.bdsStatusy;
			this.cbStatusy.DisplayMember = "Nazwa";
			this.cbStatusy.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbStatusy.FormattingEnabled = true;
			this.cbStatusy.Location = new Point(134, 49);
			this.cbStatusy.Name = "cbStatusy";
			this.cbStatusy.Size = new Size(184, 21);
			this.cbStatusy.TabIndex = 0;
			this.cbStatusy.ValueMember = "StatusSymbol";
			// 
			// bdsStatusy
			// 
			this.bdsStatusy.DataMember = "CRMStatusyRealizacji";
			this.bdsStatusy.DataSource = this.dsStatusy;
			// 
			// dsStatusy
			// 
			this.dsStatusy.DataSetName = "DSCRMStatusyRealizacji";
			this.dsStatusy.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			// 
			// tbUwagi
			// 
			this.tbUwagi.Location = new Point(121, 161);
			this.tbUwagi.Multiline = true;
			this.tbUwagi.Name = "tbUwagi";
			this.tbUwagi.Size = new Size(826, 146);
			this.tbUwagi.TabIndex = 1;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new Point(27, 164);
			this.label8.Name = "label8";
			this.label8.Size = new Size(37, 13);
			this.label8.TabIndex = 32;
			this.label8.Text = "Uwagi";
			// 
			// txtDataZlecienia
			// 
			this.txtDataZlecienia._NazwaPola = "";
			this.txtDataZlecienia._Wymagane = true;
			this.txtDataZlecienia.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.txtDataZlecienia.EmptyAsNull = true;
			this.txtDataZlecienia.FormatType = FormatTypeEnum.ShortDate;
			this.txtDataZlecienia.Location = new Point(443, 5);
			this.txtDataZlecienia.Name = "txtDataZlecienia";
			this.txtDataZlecienia.ReadOnly = true;
			this.txtDataZlecienia.Size = new Size(134, 20);
			this.txtDataZlecienia.TabIndex = 22;
			this.txtDataZlecienia.TabStop = false;
			((C1TextBox)this.txtDataZlecienia).Tag = null;
			this.txtDataZlecienia.Value = new DateTime(2014, 8, 31, 0, 0, 0, 0);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(27, 11);
			this.label1.Name = "label1";
			this.label1.Size = new Size(60, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Nr zlecenia";
			// 
			// panel2
			// 
			this.panel2.BackColor = Color.FromArgb(224, 224, 224);
			this.panel2.BorderStyle = BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.tbxEMail);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.tbxTelefon);
			this.panel2.Controls.Add(this.rbtZolta);
			this.panel2.Controls.Add(this.rbtZielona);
			this.panel2.Controls.Add(this.rbtNiebieska);
			this.panel2.Controls.Add(this.rbtCzerwona);
			this.panel2.Controls.Add(this.rbtPusta);
			this.panel2.Controls.Add(this.label15);
			this.panel2.Controls.Add(this.txtNaKth);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.txtKthAdres);
			this.panel2.Controls.Add(this.txtKthUlica);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Controls.Add(this.cbStatusy);
			this.panel2.Controls.Add(this.tbUwagi);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.txtDataZlecienia);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.txtNrZlec);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(972, 368);
			this.panel2.TabIndex = 24;
			// 
			// rbtZolta
			// 
			this.rbtZolta.AutoSize = true;
			this.rbtZolta.Location = new Point(629, 328);
			this.rbtZolta.Name = "rbtZolta";
			this.rbtZolta.Size = new Size(97, 17);
			this.rbtZolta.TabIndex = 65;
			this.rbtZolta.TabStop = true;
			this.rbtZolta.Text = "Kategoria żółta";
			this.rbtZolta.UseVisualStyleBackColor = true;
			this.rbtZolta.CheckedChanged += new EventHandler(this.rbtZolta_CheckedChanged);
			// 
			// rbtZielona
			// 
			this.rbtZielona.AutoSize = true;
			this.rbtZielona.Location = new Point(517, 328);
			this.rbtZielona.Name = "rbtZielona";
			this.rbtZielona.Size = new Size(106, 17);
			this.rbtZielona.TabIndex = 64;
			this.rbtZielona.TabStop = true;
			this.rbtZielona.Text = "Kategoria zielona";
			this.rbtZielona.UseVisualStyleBackColor = true;
			this.rbtZielona.CheckedChanged += new EventHandler(this.rbtZielona_CheckedChanged);
			// 
			// rbtNiebieska
			// 
			this.rbtNiebieska.AutoSize = true;
			this.rbtNiebieska.Location = new Point(379, 328);
			this.rbtNiebieska.Name = "rbtNiebieska";
			this.rbtNiebieska.Size = new Size(118, 17);
			this.rbtNiebieska.TabIndex = 63;
			this.rbtNiebieska.TabStop = true;
			this.rbtNiebieska.Text = "Kategoria niebieska";
			this.rbtNiebieska.UseVisualStyleBackColor = true;
			this.rbtNiebieska.CheckedChanged += new EventHandler(this.rbtNiebieska_CheckedChanged);
			// 
			// rbtCzerwona
			// 
			this.rbtCzerwona.AutoSize = true;
			this.rbtCzerwona.Location = new Point(245, 328);
			this.rbtCzerwona.Name = "rbtCzerwona";
			this.rbtCzerwona.Size = new Size(119, 17);
			this.rbtCzerwona.TabIndex = 62;
			this.rbtCzerwona.TabStop = true;
			this.rbtCzerwona.Text = "Kategoria czerwona";
			this.rbtCzerwona.UseVisualStyleBackColor = true;
			this.rbtCzerwona.CheckedChanged += new EventHandler(this.rbtCzerwona_CheckedChanged);
			// 
			// rbtPusta
			// 
			this.rbtPusta.AutoSize = true;
			this.rbtPusta.Checked = true;
			this.rbtPusta.Location = new Point(125, 328);
			this.rbtPusta.Name = "rbtPusta";
			this.rbtPusta.Size = new Size(101, 17);
			this.rbtPusta.TabIndex = 61;
			this.rbtPusta.TabStop = true;
			this.rbtPusta.Text = "Bez wyróżnienia";
			this.rbtPusta.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new Point(27, 330);
			this.label15.Name = "label15";
			this.label15.Size = new Size(84, 13);
			this.label15.TabIndex = 60;
			this.label15.Text = "Kategoria (kolor)";
			// 
			// txtNaKth
			// 
			this.txtNaKth._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNaKth._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
			this.txtNaKth._PoleWymagane = false;
			this.txtNaKth._PowiekszajPierwszaLitere = false;
			this.txtNaKth.EditMask = null;
			this.txtNaKth.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNaKth.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNaKth.ErrorInfo.ShowErrorMessage = false;
			this.txtNaKth.Location = new Point(443, 51);
			this.txtNaKth.MaxLength = 35;
			this.txtNaKth.Name = "txtNaKth";
			this.txtNaKth.NullText = null;
			this.txtNaKth.ReadOnly = true;
			this.txtNaKth.Size = new Size(482, 20);
			this.txtNaKth.TabIndex = 43;
			this.txtNaKth.TabStop = false;
			((C1TextBox)this.txtNaKth).Tag = null;
			this.txtNaKth.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(367, 52);
			this.label2.Name = "label2";
			this.label2.Size = new Size(69, 13);
			this.label2.TabIndex = 42;
			this.label2.Text = "Zamawiający";
			// 
			// txtKthAdres
			// 
			this.txtKthAdres._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtKthAdres._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
			this.txtKthAdres._PoleWymagane = false;
			this.txtKthAdres._PowiekszajPierwszaLitere = false;
			this.txtKthAdres.EditMask = null;
			this.txtKthAdres.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtKthAdres.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtKthAdres.ErrorInfo.ShowErrorMessage = false;
			this.txtKthAdres.Location = new Point(443, 89);
			this.txtKthAdres.MaxLength = 35;
			this.txtKthAdres.Name = "txtKthAdres";
			this.txtKthAdres.NullText = null;
			this.txtKthAdres.ReadOnly = true;
			this.txtKthAdres.Size = new Size(482, 20);
			this.txtKthAdres.TabIndex = 45;
			this.txtKthAdres.TabStop = false;
			((C1TextBox)this.txtKthAdres).Tag = null;
			this.txtKthAdres.Value = "";
			// 
			// txtKthUlica
			// 
			this.txtKthUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtKthUlica._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
			this.txtKthUlica._PoleWymagane = false;
			this.txtKthUlica._PowiekszajPierwszaLitere = false;
			this.txtKthUlica.EditMask = null;
			this.txtKthUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtKthUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtKthUlica.ErrorInfo.ShowErrorMessage = false;
			this.txtKthUlica.Location = new Point(443, 70);
			this.txtKthUlica.MaxLength = 35;
			this.txtKthUlica.Name = "txtKthUlica";
			this.txtKthUlica.NullText = null;
			this.txtKthUlica.ReadOnly = true;
			this.txtKthUlica.Size = new Size(482, 20);
			this.txtKthUlica.TabIndex = 44;
			this.txtKthUlica.TabStop = false;
			((C1TextBox)this.txtKthUlica).Tag = null;
			this.txtKthUlica.Value = "";
			// 
			// txtNrZlec
			// 
			this.txtNrZlec._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNrZlec._NazwaPola = "";
			this.txtNrZlec._PoleWymagane = true;
			this.txtNrZlec._PowiekszajPierwszaLitere = false;
			this.txtNrZlec.CharacterCasing = CharacterCasing.Upper;
			this.txtNrZlec.EditMask = null;
			this.txtNrZlec.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNrZlec.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNrZlec.ErrorInfo.ShowErrorMessage = false;
			this.txtNrZlec.Location = new Point(134, 8);
			this.txtNrZlec.MaxLength = 32;
			this.txtNrZlec.Name = "txtNrZlec";
			this.txtNrZlec.NullText = null;
			this.txtNrZlec.ReadOnly = true;
			this.txtNrZlec.Size = new Size(184, 20);
			this.txtNrZlec.TabIndex = 20;
			this.txtNrZlec.TabStop = false;
			((C1TextBox)this.txtNrZlec).Tag = null;
			this.txtNrZlec.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(362, 8);
			this.label7.Name = "label7";
			this.label7.Size = new Size(35, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "z dnia";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(367, 112);
			this.label3.Name = "label3";
			this.label3.Size = new Size(43, 13);
			this.label3.TabIndex = 66;
			this.label3.Text = "Telefon";
			// 
			// tbxTelefon
			// 
			this.tbxTelefon._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.tbxTelefon._NazwaPola = "";
			this.tbxTelefon._PoleWymagane = true;
			this.tbxTelefon._PowiekszajPierwszaLitere = false;
			this.tbxTelefon.CharacterCasing = CharacterCasing.Upper;
			this.tbxTelefon.EditMask = null;
			this.tbxTelefon.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.tbxTelefon.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.tbxTelefon.ErrorInfo.ShowErrorMessage = false;
			this.tbxTelefon.Location = new Point(443, 109);
			this.tbxTelefon.MaxLength = 32;
			this.tbxTelefon.Name = "tbxTelefon";
			this.tbxTelefon.NullText = null;
			this.tbxTelefon.ReadOnly = true;
			this.tbxTelefon.Size = new Size(482, 20);
			this.tbxTelefon.TabIndex = 67;
			this.tbxTelefon.TabStop = false;
			((C1TextBox)this.tbxTelefon).Tag = null;
			this.tbxTelefon.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(367, 132);
			this.label4.Name = "label4";
			this.label4.Size = new Size(35, 13);
			this.label4.TabIndex = 68;
			this.label4.Text = "E-mail";
			// 
			// tbxEMail
			// 
			this.tbxEMail._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.tbxEMail._NazwaPola = "";
			this.tbxEMail._PoleWymagane = true;
			this.tbxEMail._PowiekszajPierwszaLitere = false;
			this.tbxEMail.CharacterCasing = CharacterCasing.Upper;
			this.tbxEMail.EditMask = null;
			this.tbxEMail.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.tbxEMail.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.tbxEMail.ErrorInfo.ShowErrorMessage = false;
			this.tbxEMail.Location = new Point(443, 129);
			this.tbxEMail.MaxLength = 32;
			this.tbxEMail.Name = "tbxEMail";
			this.tbxEMail.NullText = null;
			this.tbxEMail.ReadOnly = true;
			this.tbxEMail.Size = new Size(482, 20);
			this.tbxEMail.TabIndex = 69;
			this.tbxEMail.TabStop = false;
			((C1TextBox)this.tbxEMail).Tag = null;
			this.tbxEMail.Value = "";
			// 
			// FrmZleceniaStatus
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(972, 416);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "FrmZleceniaStatus";
			this.ShowIcon = false;
			this.Text = "Zmiana statusu zamówienia";
			this.Shown += new EventHandler(this.FrmZleceniaStatus_Shown);
			this.panel1.ResumeLayout(false);
			((ISupportInitialize)(this.bdsStatusy)).EndInit();
			((ISupportInitialize)(this.dsStatusy)).EndInit();
			((ISupportInitialize)(this.txtDataZlecienia)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((ISupportInitialize)(this.txtNaKth)).EndInit();
			((ISupportInitialize)(this.txtKthAdres)).EndInit();
			((ISupportInitialize)(this.txtKthUlica)).EndInit();
			((ISupportInitialize)(this.txtNrZlec)).EndInit();
			((ISupportInitialize)(this.tbxTelefon)).EndInit();
			((ISupportInitialize)(this.tbxEMail)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
