/*
 * Modal dialog for entering or editing one medical-examination record, keyed by employee number,
 * contract type and contract number. Dopisz and Modyfikuj store the key, fill the "{0}" in the
 * designer title with the mode, show the dialog and return its result. On OK, btnOk_Click
 * validates the form and builds a new KPKOPBadania from the fields, the operator login and the
 * current time; the KPKOPBadania property hands it to the caller. Both code fields pick from the
 * same dictionary section through their search buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPZATR
{
    public class FrmKPZATR_BADANIA_Dopisz : Form
    {
		int nrEwid;
		char typUmowy;
		string nrUmowy;
		/// <summary>
		/// Stays null unless OK succeeds, so a cancelled dialog yields null from KPKOPBadania.
		/// </summary>
		KPKOPBadania wynik = null;
		Uprawnienia upr;
		KPKOPBadania modyfikowany = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOk;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Infra.Formy.ProstySlownikKontrolka pskKodBadania;
		private Infra.Formy.InfraTextBox txtWynikBadania;
		private Infra.Formy.InfraDateEdit ideDataNastBad;
		private Infra.Formy.InfraDateEdit ideDataBadania;
		private Infra.Formy.ProstySlownikKontrolka pskKodNastBad;
		private System.Windows.Forms.Label label5;

        public FrmKPZATR_BADANIA_Dopisz()
        {
            InitializeComponent();

            infraFormExtender1.ExtendForm();

			// Both code fields use the same dictionary prefix, so they offer the same set of
			// codes.
			pskKodBadania.CzlonPrzed = GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodBadania;
			pskKodNastBad.CzlonPrzed = GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodBadania;
        }

		/// <summary>
		/// The search handlers and btnOk_Click use upr, including upr.Login, so this constructor is
		/// the one that supplies it.
		/// </summary>
		public FrmKPZATR_BADANIA_Dopisz(Uprawnienia upr):this()
		{
			this.upr = upr;
		}

		public KPKOPBadania KPKOPBadania
		{
			get { return wynik; }
		}

		public DialogResult Dopisz(int nrEwid, char typUmowy, string nrUmowy, IWin32Window oknoRodzica)
		{
			this.nrEwid = nrEwid;
			this.typUmowy = typUmowy;
			this.nrUmowy = nrUmowy;

			// Formatting consumes the "{0}" placeholder, so a second call on the same instance
			// keeps the first title.
			Text = string.Format(Text, "dopisywanie");

			this.ShowDialog(oknoRodzica);

			return DialogResult;
		}

		public DialogResult Modyfikuj(KPKOPBadania badania, IWin32Window oknoRodzica)
		{
			this.modyfikowany = badania;

			// badania.nrEwid, typUmowy and dataBadania must have values, since .Value is read.
			this.nrEwid = badania.nrEwid.Value;
			this.typUmowy = badania.typUmowy.Value;
			this.nrUmowy = badania.nrUmowy;

			this.pskKodBadania.Text = badania.kodBadania;
			this.ideDataBadania.Value = badania.dataBadania.Value;
			this.txtWynikBadania.Text = badania.wynikBadania;

			// A null next-exam date is shown as an empty field through ValueIsDbNull.
			if (badania.dataNastBad != null)
				this.ideDataNastBad.Value = badania.dataNastBad.Value;
			else
				this.ideDataNastBad.ValueIsDbNull = true;

			this.pskKodNastBad.Text = badania.kodNastBad;

			Text = string.Format(Text, "modyfikacja");

			this.ShowDialog(oknoRodzica);

			return DialogResult;
		}

		private void pskKodBadania_OnSzukajClick(object sender, EventArgs args)
		{
			string filtr = null;

			// Empty text is passed as a null filter rather than an empty string.
			if (!string.IsNullOrEmpty(this.pskKodBadania.Text))
				filtr = this.pskKodBadania.Text;

			string czlonPrzed = XKPConst.KPSlRozneSymbSlowKodBadania;
			CntrlKPSlRozne cntrlSlownika = new CntrlKPSlRozne(upr);
			CntrlFrmKPSlRozne cntrlFrmSlownika = new CntrlFrmKPSlRozne(upr, cntrlSlownika);
			KPSlRozne wynik = cntrlFrmSlownika.PokazSlownikZWyborem(czlonPrzed, filtr, this);

			// When no entry is returned, the field keeps its current text.
			if (wynik != null)
			{
				pskKodBadania.Text = wynik.kod;
			}
		}

		private void pskKodNastBad_OnSzukajClick(object sender, EventArgs args)
		{
			string filtr = null;

			if (!string.IsNullOrEmpty(this.pskKodNastBad.Text))
				filtr = this.pskKodNastBad.Text;

			string czlonPrzed = XKPConst.KPSlRozneSymbSlowKodBadania;
			CntrlKPSlRozne cntrlSlownika = new CntrlKPSlRozne(upr);
			CntrlFrmKPSlRozne cntrlFrmSlownika = new CntrlFrmKPSlRozne(upr, cntrlSlownika);
			KPSlRozne wynik = cntrlFrmSlownika.PokazSlownikZWyborem(czlonPrzed, filtr, this);

			if (wynik != null)
			{
				pskKodNastBad.Text = wynik.kod;
			}
		}

		#region Zdarzenia zatwierdzania/anulowania

		private void btnOk_Click(object sender, EventArgs e)
		{
			// If validation fails, no object is built and the dialog stays open.
			if (InfraFormExtender.Validate(this))
			{
				// utworzenie obiektu
				this.wynik = new KPKOPBadania(
					nrEwid, 
					typUmowy,
					nrUmowy, 
					ideDataBadania.Value.Date,
					this.pskKodBadania.Text,
					this.txtWynikBadania.Text,
					ideDataNastBad.ValueIsDbNull ? (DateTime?)null : ideDataNastBad.Value.Date,
					this.pskKodNastBad.Text,
					upr.Login,
					DateTime.Now
				);

				// Setting DialogResult before Close makes ShowDialog, and so Dopisz or Modyfikuj,
				// return OK.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The title keeps a "{0}" slot for the mode text, and btnAnuluj as CancelButton closes the
		/// dialog with DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_BADANIA_Dopisz));
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pskKodNastBad = new Infra.Formy.ProstySlownikKontrolka();
			this.txtWynikBadania = new Infra.Formy.InfraTextBox();
			this.ideDataNastBad = new Infra.Formy.InfraDateEdit();
			this.ideDataBadania = new Infra.Formy.InfraDateEdit();
			this.pskKodBadania = new Infra.Formy.ProstySlownikKontrolka();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtWynikBadania)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataNastBad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataBadania)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(8);
			this.panel1.Size = new System.Drawing.Size(469, 184);
			this.panel1.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pskKodNastBad);
			this.groupBox1.Controls.Add(this.txtWynikBadania);
			this.groupBox1.Controls.Add(this.ideDataNastBad);
			this.groupBox1.Controls.Add(this.ideDataBadania);
			this.groupBox1.Controls.Add(this.pskKodBadania);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(453, 168);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Dane badania";
			// 
			// pskKodNastBad
			// 
			this.pskKodNastBad._MaskaInfra = false;
			this.pskKodNastBad._NazwaPola = "Kod nast. badania";
			this.pskKodNastBad.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.pskKodNastBad.CzlonPo = "";
			this.pskKodNastBad.CzlonPrzed = "";
			this.pskKodNastBad.EditMask = null;
			this.pskKodNastBad.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
			this.pskKodNastBad.Location = new System.Drawing.Point(155, 127);
			this.pskKodNastBad.MaxLength = 7;
			this.pskKodNastBad.Name = "pskKodNastBad";
			this.pskKodNastBad.NullText = null;
			this.pskKodNastBad.PlikDLL = "kpnet.dll";
			this.pskKodNastBad.Size = new System.Drawing.Size(271, 20);
			this.pskKodNastBad.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
			this.pskKodNastBad.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
			this.pskKodNastBad.TabIndex = 9;
			this.pskKodNastBad.Wartosc = null;
			this.pskKodNastBad.Wymagane = false;
			this.pskKodNastBad.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodNastBad_OnSzukajClick);
			// 
			// txtWynikBadania
			// 
			this.txtWynikBadania._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtWynikBadania._NazwaPola = "Wynik badania";
			this.txtWynikBadania._PoleWymagane = false;
			this.txtWynikBadania._PowiekszajPierwszaLitere = false;
			this.txtWynikBadania.EditMask = null;
			this.txtWynikBadania.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtWynikBadania.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtWynikBadania.ErrorInfo.ShowErrorMessage = false;
			this.txtWynikBadania.Location = new System.Drawing.Point(155, 77);
			this.txtWynikBadania.MaxLength = 20;
			this.txtWynikBadania.Name = "txtWynikBadania";
			this.txtWynikBadania.NullText = null;
			this.txtWynikBadania.Size = new System.Drawing.Size(271, 20);
			this.txtWynikBadania.TabIndex = 5;
			this.txtWynikBadania.Tag = null;
			this.txtWynikBadania.Value = "";
			// 
			// ideDataNastBad
			// 
			this.ideDataNastBad._NazwaPola = "Data nast. badania";
			this.ideDataNastBad._Wymagane = false;
			this.ideDataNastBad.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.ideDataNastBad.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			this.ideDataNastBad.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.ideDataNastBad.EmptyAsNull = true;
			this.ideDataNastBad.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.ideDataNastBad.Location = new System.Drawing.Point(155, 102);
			this.ideDataNastBad.Name = "ideDataNastBad";
			this.ideDataNastBad.Size = new System.Drawing.Size(271, 20);
			this.ideDataNastBad.TabIndex = 7;
			this.ideDataNastBad.Tag = null;
			// 
			// ideDataBadania
			// 
			this.ideDataBadania._NazwaPola = "Data badania";
			this.ideDataBadania._Wymagane = true;
			this.ideDataBadania.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
			this.ideDataBadania.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
			this.ideDataBadania.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.ideDataBadania.EmptyAsNull = true;
			this.ideDataBadania.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.ideDataBadania.Location = new System.Drawing.Point(155, 52);
			this.ideDataBadania.Name = "ideDataBadania";
			this.ideDataBadania.Size = new System.Drawing.Size(271, 20);
			this.ideDataBadania.TabIndex = 3;
			this.ideDataBadania.Tag = null;
			// 
			// pskKodBadania
			// 
			this.pskKodBadania._MaskaInfra = false;
			this.pskKodBadania._NazwaPola = "Kod badania";
			this.pskKodBadania.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.pskKodBadania.CzlonPo = "";
			this.pskKodBadania.CzlonPrzed = "";
			this.pskKodBadania.EditMask = null;
			this.pskKodBadania.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
			this.pskKodBadania.Location = new System.Drawing.Point(155, 27);
			this.pskKodBadania.MaxLength = 7;
			this.pskKodBadania.Name = "pskKodBadania";
			this.pskKodBadania.NullText = null;
			this.pskKodBadania.PlikDLL = "kpnet.dll";
			this.pskKodBadania.Size = new System.Drawing.Size(271, 20);
			this.pskKodBadania.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
			this.pskKodBadania.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
			this.pskKodBadania.TabIndex = 1;
			this.pskKodBadania.Wartosc = null;
			this.pskKodBadania.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodBadania_OnSzukajClick);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(27, 130);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Kod nast. badania:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(27, 105);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Data nast. badania:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(27, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(81, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Wynik badania:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(27, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Data badania:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(27, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Kod badania:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnAnuluj);
			this.panel2.Controls.Add(this.btnOk);
			this.panel2.Controls.Add(this.infraFormExtender1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 184);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(469, 35);
			this.panel2.TabIndex = 1;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(386, 6);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 1;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Image = Infra.KP.Properties.Resources.button_OK;
			this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOk.Location = new System.Drawing.Point(305, 6);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "&Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(12, 13);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 2;
			this.infraFormExtender1.TabStop = false;
			// 
			// FrmKPZATR_BADANIA_Dopisz
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(469, 219);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmKPZATR_BADANIA_Dopisz";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Badania lekarskie - {0}";
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtWynikBadania)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataNastBad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataBadania)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
