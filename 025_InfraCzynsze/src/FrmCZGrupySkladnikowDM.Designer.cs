namespace Infra.Czynsze
{
  partial class FrmCZGrupySkladnikowDM
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.btnOK = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
      this.cbxTypGrupy = new System.Windows.Forms.ComboBox();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label7 = new System.Windows.Forms.Label();
      this.tbxGrupa = new Infra.Formy.InfraTextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.tbxNazwaGrupy = new Infra.Formy.InfraTextBox();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbxGrupa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbxNazwaGrupy)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(524, 15);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 200;
      this.btnOK.Text = "&O.K.";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(39, 62);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(70, 13);
      this.label2.TabIndex = 143;
      this.label2.Text = "Symbol grupy";
      // 
      // infraFormExtender1
      // 
      this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.infraFormExtender1.Location = new System.Drawing.Point(3, 15);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 2;
      this.infraFormExtender1.TabStop = false;
      // 
      // cbxTypGrupy
      // 
      this.cbxTypGrupy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxTypGrupy.FormattingEnabled = true;
      this.cbxTypGrupy.Location = new System.Drawing.Point(162, 25);
      this.cbxTypGrupy.Name = "cbxTypGrupy";
      this.cbxTypGrupy.Size = new System.Drawing.Size(189, 21);
      this.cbxTypGrupy.TabIndex = 1;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Location = new System.Drawing.Point(605, 15);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 210;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
      this.panel1.Controls.Add(this.btnOK);
      this.panel1.Controls.Add(this.infraFormExtender1);
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 140);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(691, 50);
      this.panel1.TabIndex = 146;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(39, 28);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(54, 13);
      this.label7.TabIndex = 137;
      this.label7.Text = "Typ grupy";
      // 
      // tbxGrupa
      // 
      this.tbxGrupa._ErrorText = "Proszę wypełnić symbol grupy";
      this.tbxGrupa._NazwaPola = "";
      this.tbxGrupa._PoleWymagane = true;
      this.tbxGrupa._PowiekszajPierwszaLitere = false;
      this.tbxGrupa.AutoSize = false;
      this.tbxGrupa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.tbxGrupa.EditMask = null;
      this.tbxGrupa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.tbxGrupa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.tbxGrupa.ErrorInfo.ShowErrorMessage = false;
      this.tbxGrupa.Location = new System.Drawing.Point(162, 59);
      this.tbxGrupa.MaxLength = 2;
      this.tbxGrupa.Name = "tbxGrupa";
      this.tbxGrupa.NullText = null;
      this.tbxGrupa.Size = new System.Drawing.Size(189, 20);
      this.tbxGrupa.TabIndex = 2;
      this.tbxGrupa.Tag = null;
      this.tbxGrupa.Value = "";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(39, 95);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(69, 13);
      this.label1.TabIndex = 147;
      this.label1.Text = "Nazwa grupy";
      // 
      // tbxNazwaGrupy
      // 
      this.tbxNazwaGrupy._ErrorText = "Proszę wypełnić nazwę grupy";
      this.tbxNazwaGrupy._NazwaPola = "";
      this.tbxNazwaGrupy._PoleWymagane = true;
      this.tbxNazwaGrupy._PowiekszajPierwszaLitere = false;
      this.tbxNazwaGrupy.AutoSize = false;
      this.tbxNazwaGrupy.EditMask = null;
      this.tbxNazwaGrupy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.tbxNazwaGrupy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.tbxNazwaGrupy.ErrorInfo.ShowErrorMessage = false;
      this.tbxNazwaGrupy.Location = new System.Drawing.Point(162, 92);
      this.tbxNazwaGrupy.MaxLength = 40;
      this.tbxNazwaGrupy.Name = "tbxNazwaGrupy";
      this.tbxNazwaGrupy.NullText = null;
      this.tbxNazwaGrupy.Size = new System.Drawing.Size(509, 20);
      this.tbxNazwaGrupy.TabIndex = 3;
      this.tbxNazwaGrupy.Tag = null;
      this.tbxNazwaGrupy.Value = "";
      // 
      // FrmCZGrupySkladnikowDM
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(691, 190);
      this.Controls.Add(this.tbxNazwaGrupy);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.tbxGrupa);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.cbxTypGrupy);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.label7);
      this.Name = "FrmCZGrupySkladnikowDM";
      this.Text = "Grupy składników";
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.tbxGrupa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbxNazwaGrupy)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Label label2;
    private Infra.Formy.InfraFormExtender infraFormExtender1;
    private System.Windows.Forms.ComboBox cbxTypGrupy;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label7;
    private Infra.Formy.InfraTextBox tbxGrupa;
    private System.Windows.Forms.Label label1;
    private Infra.Formy.InfraTextBox tbxNazwaGrupy;
  }
}
