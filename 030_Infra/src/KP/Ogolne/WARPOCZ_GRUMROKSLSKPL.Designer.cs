using System;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP;
using Infra.Formy;

namespace Infra.KP.Ogolne
{
	partial class WARPOCZ_GRUMROKSLSKPL
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.groupOpis = new System.Windows.Forms.GroupBox();
			this.rokNumeric = new System.Windows.Forms.NumericUpDown();
			this.labelGrupaUmow = new System.Windows.Forms.Label();
			this.grupaumowCombo = new Infra.Formy.InfraCombo();
			this.labelRok = new System.Windows.Forms.Label();
			this.symbolabsencjiProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
			this.labelSymbolAbsencji = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonAnuluj = new System.Windows.Forms.Button();
			this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
			this.groupOpis.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).BeginInit();
			this.SuspendLayout();
			// 
			// groupOpis
			// 
			this.groupOpis.Controls.Add(this.rokNumeric);
			this.groupOpis.Controls.Add(this.labelGrupaUmow);
			this.groupOpis.Controls.Add(this.grupaumowCombo);
			this.groupOpis.Controls.Add(this.labelRok);
			this.groupOpis.Controls.Add(this.symbolabsencjiProstySlownik);
			this.groupOpis.Controls.Add(this.labelSymbolAbsencji);
			this.groupOpis.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupOpis.Location = new System.Drawing.Point(0, 0);
			this.groupOpis.Name = "groupOpis";
			this.groupOpis.Size = new System.Drawing.Size(581, 120);
			this.groupOpis.TabIndex = 0;
			this.groupOpis.TabStop = false;
			// 
			// rokNumeric
			// 
			this.rokNumeric.Location = new System.Drawing.Point(131, 50);
			this.rokNumeric.Name = "rokNumeric";
			this.rokNumeric.Size = new System.Drawing.Size(101, 20);
			this.rokNumeric.TabIndex = 2;
			// 
			// labelGrupaUmow
			// 
			this.labelGrupaUmow.AutoSize = true;
			this.labelGrupaUmow.Location = new System.Drawing.Point(21, 29);
			this.labelGrupaUmow.Name = "labelGrupaUmow";
			this.labelGrupaUmow.Size = new System.Drawing.Size(104, 13);
			this.labelGrupaUmow.TabIndex = 13;
			this.labelGrupaUmow.Text = "grupa umów o pracę";
			// 
			// grupaumowCombo
			// 
			this.grupaumowCombo._NazwaPola = "";
			this.grupaumowCombo._PierwszaWartosc = -1;
			this.grupaumowCombo._Wymagane = false;
			this.grupaumowCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.grupaumowCombo.FormattingEnabled = true;
			this.grupaumowCombo.Location = new System.Drawing.Point(131, 26);
			this.grupaumowCombo.Name = "grupaumowCombo";
			this.grupaumowCombo.NullText = null;
			this.grupaumowCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.grupaumowCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.grupaumowCombo.Size = new System.Drawing.Size(167, 21);
			this.grupaumowCombo.TabIndex = 1;
			// 
			// labelRok
			// 
			this.labelRok.AutoSize = true;
			this.labelRok.Location = new System.Drawing.Point(35, 54);
			this.labelRok.Name = "labelRok";
			this.labelRok.Size = new System.Drawing.Size(90, 13);
			this.labelRok.TabIndex = 14;
			this.labelRok.Text = "rok kalendarzowy";
			// 
			// symbolabsencjiProstySlownik
			// 
			this.symbolabsencjiProstySlownik._MaskaInfra = false;
			this.symbolabsencjiProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.symbolabsencjiProstySlownik.CzlonPo = "";
			this.symbolabsencjiProstySlownik.CzlonPrzed = "";
			this.symbolabsencjiProstySlownik.EditMask = null;
			this.symbolabsencjiProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
			this.symbolabsencjiProstySlownik.Location = new System.Drawing.Point(131, 73);
			this.symbolabsencjiProstySlownik.MaxLength = 7;
			this.symbolabsencjiProstySlownik.Name = "symbolabsencjiProstySlownik";
			this.symbolabsencjiProstySlownik.NullText = null;
			this.symbolabsencjiProstySlownik.PlikDLL = "garmetor.dll";
			this.symbolabsencjiProstySlownik.Size = new System.Drawing.Size(431, 20);
			this.symbolabsencjiProstySlownik.StosunekDlugosci = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.symbolabsencjiProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.P;
			this.symbolabsencjiProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.P;
			this.symbolabsencjiProstySlownik.TabIndex = 3;
			this.symbolabsencjiProstySlownik.Wartosc = null;
			// 
			// labelSymbolAbsencji
			// 
			this.labelSymbolAbsencji.AutoSize = true;
			this.labelSymbolAbsencji.Location = new System.Drawing.Point(44, 77);
			this.labelSymbolAbsencji.Name = "labelSymbolAbsencji";
			this.labelSymbolAbsencji.Size = new System.Drawing.Size(81, 13);
			this.labelSymbolAbsencji.TabIndex = 15;
			this.labelSymbolAbsencji.Text = "symbol absencji";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Image = Infra.KP.Properties.Resources.button_OK;
			this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonOK.Location = new System.Drawing.Point(415, 132);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "&OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonAnuluj
			// 
			this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
			this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAnuluj.Location = new System.Drawing.Point(496, 132);
			this.buttonAnuluj.Name = "buttonAnuluj";
			this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
			this.buttonAnuluj.TabIndex = 3;
			this.buttonAnuluj.Text = "&Anuluj";
			this.buttonAnuluj.UseVisualStyleBackColor = true;
			// 
			// infraFormExtender
			// 
			this.infraFormExtender.Location = new System.Drawing.Point(0, 126);
			this.infraFormExtender.Name = "infraFormExtender";
			this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender.SupressKeyEvents = false;
			this.infraFormExtender.TabIndex = 5;
			this.infraFormExtender.TabStop = false;
			// 
			// WARPOCZ_GRUMROKSLSKPL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonAnuluj;
			this.ClientSize = new System.Drawing.Size(581, 166);
			this.ControlBox = false;
			this.Controls.Add(this.infraFormExtender);
			this.Controls.Add(this.buttonAnuluj);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupOpis);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WARPOCZ_GRUMROKSLSKPL";
			this.Text = "WARPOCZ_GRUMROKSLSKPL";
			this.groupOpis.ResumeLayout(false);
			this.groupOpis.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).EndInit();
			this.ResumeLayout(false);

        }

		#endregion

		private System.Windows.Forms.GroupBox groupOpis;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonAnuluj;
		private InfraFormExtender infraFormExtender;
		private System.Windows.Forms.Label labelSymbolAbsencji;
		private System.Windows.Forms.Label labelRok;
		private ProstySlownikKontrolka symbolabsencjiProstySlownik;
		private System.Windows.Forms.Label labelGrupaUmow;
		private InfraCombo grupaumowCombo;
		private System.Windows.Forms.NumericUpDown rokNumeric;
	}
}
