namespace Infra.KP.PPK.ExportImport
{
  partial class FrmPPKExportWykaz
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPPKExportWykaz));
      this.panel1 = new System.Windows.Forms.Panel();
      this.dg = new Infra.Formy.InfraFlexGrid();
      this.bds = new System.Windows.Forms.BindingSource(this.components);
      this.ds = new Infra.KP.PPK.DSPPK();
      this.panel2 = new System.Windows.Forms.Panel();
      this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
      this.btnPrzywrocZdarzenie = new System.Windows.Forms.Button();
      this.btnPrzywrocWszystkie = new System.Windows.Forms.Button();
      this.panel3 = new System.Windows.Forms.Panel();
      this.pbInfo = new System.Windows.Forms.PictureBox();
      this.label3 = new System.Windows.Forms.Label();
      this.btnPokazDane = new System.Windows.Forms.Button();
      this.ideDataEksportuOd = new Infra.Formy.InfraDateEdit();
      this.label2 = new System.Windows.Forms.Label();
      this.txtNumerEksportu = new Infra.Formy.InfraTextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.ideDataEksportuDo = new Infra.Formy.InfraDateEdit();
      this.label4 = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
      this.panel2.SuspendLayout();
      this.panel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDataEksportuOd)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNumerEksportu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDataEksportuDo)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.dg);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 69);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(824, 472);
      this.panel1.TabIndex = 1;
      // 
      // dg
      // 
      this.dg.AutoSearchDelay = 5D;
      this.dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
      this.dg.DataSource = this.bds;
      this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dg.FiltrIgnorujKolumne = null;
      this.dg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.dg.Location = new System.Drawing.Point(0, 0);
      this.dg.Name = "dg";
      this.dg.OriginalFilter = "";
      this.dg.Rows.Count = 2;
      this.dg.Rows.DefaultSize = 17;
      this.dg.Rows.Fixed = 2;
      this.dg.Size = new System.Drawing.Size(824, 472);
      this.dg.StyleInfo = resources.GetString("dg.StyleInfo");
      this.dg.TabIndex = 0;
      // 
      // bds
      // 
      this.bds.DataMember = "KPKOP_PPK";
      this.bds.DataSource = this.ds;
      this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
      // 
      // ds
      // 
      this.ds.DataSetName = "DSPPK";
      this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.infraFormExtender1);
      this.panel2.Controls.Add(this.btnPrzywrocZdarzenie);
      this.panel2.Controls.Add(this.btnPrzywrocWszystkie);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 541);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(824, 38);
      this.panel2.TabIndex = 2;
      // 
      // infraFormExtender1
      // 
      this.infraFormExtender1.Location = new System.Drawing.Point(22, 13);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 2;
      this.infraFormExtender1.TabStop = false;
      // 
      // btnPrzywrocZdarzenie
      // 
      this.btnPrzywrocZdarzenie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnPrzywrocZdarzenie.Image = global::Infra.KP.Properties.Resources.Edit_UndoHS;
      this.btnPrzywrocZdarzenie.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnPrzywrocZdarzenie.Location = new System.Drawing.Point(646, 6);
      this.btnPrzywrocZdarzenie.Name = "btnPrzywrocZdarzenie";
      this.btnPrzywrocZdarzenie.Size = new System.Drawing.Size(166, 23);
      this.btnPrzywrocZdarzenie.TabIndex = 1;
      this.btnPrzywrocZdarzenie.Text = "Przywróć &zdarzenie";
      this.btnPrzywrocZdarzenie.UseVisualStyleBackColor = true;
      this.btnPrzywrocZdarzenie.Click += new System.EventHandler(this.btnPrzywrocZdarzenie_Click);
      // 
      // btnPrzywrocWszystkie
      // 
      this.btnPrzywrocWszystkie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnPrzywrocWszystkie.Image = global::Infra.KP.Properties.Resources.do_archiwum16;
      this.btnPrzywrocWszystkie.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnPrzywrocWszystkie.Location = new System.Drawing.Point(474, 6);
      this.btnPrzywrocWszystkie.Name = "btnPrzywrocWszystkie";
      this.btnPrzywrocWszystkie.Size = new System.Drawing.Size(166, 23);
      this.btnPrzywrocWszystkie.TabIndex = 0;
      this.btnPrzywrocWszystkie.Text = "Przywróc &wszystkie";
      this.btnPrzywrocWszystkie.UseVisualStyleBackColor = true;
      this.btnPrzywrocWszystkie.Click += new System.EventHandler(this.btnPrzywrocWszystkie_Click);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.label4);
      this.panel3.Controls.Add(this.ideDataEksportuDo);
      this.panel3.Controls.Add(this.pbInfo);
      this.panel3.Controls.Add(this.label3);
      this.panel3.Controls.Add(this.btnPokazDane);
      this.panel3.Controls.Add(this.ideDataEksportuOd);
      this.panel3.Controls.Add(this.label2);
      this.panel3.Controls.Add(this.txtNumerEksportu);
      this.panel3.Controls.Add(this.label1);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(0, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(824, 69);
      this.panel3.TabIndex = 0;
      // 
      // pbInfo
      // 
      this.pbInfo.Image = global::Infra.KP.Properties.Resources.informationImage;
      this.pbInfo.Location = new System.Drawing.Point(12, 12);
      this.pbInfo.Name = "pbInfo";
      this.pbInfo.Size = new System.Drawing.Size(16, 14);
      this.pbInfo.TabIndex = 8;
      this.pbInfo.TabStop = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(34, 12);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(421, 13);
      this.label3.TabIndex = 7;
      this.label3.Text = "Proszę wypełnić numer eksportu i / lub datę, aby wyświetlić listę przekazanych zdarzeń.";
      // 
      // btnPokazDane
      // 
      this.btnPokazDane.Image = global::Infra.KP.Properties.Resources.refresh;
      this.btnPokazDane.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnPokazDane.Location = new System.Drawing.Point(695, 35);
      this.btnPokazDane.Name = "btnPokazDane";
      this.btnPokazDane.Size = new System.Drawing.Size(117, 23);
      this.btnPokazDane.TabIndex = 6;
      this.btnPokazDane.Text = "&Pokaż dane";
      this.btnPokazDane.UseVisualStyleBackColor = true;
      this.btnPokazDane.Click += new System.EventHandler(this.btnPokazDane_Click);
      // 
      // ideDataEksportuOd
      // 
      this.ideDataEksportuOd._NazwaPola = "Data eksportu od";
      this.ideDataEksportuOd._Wymagane = false;
      // 
      // 
      // 
      this.ideDataEksportuOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
      this.ideDataEksportuOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
      this.ideDataEksportuOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
      this.ideDataEksportuOd.EmptyAsNull = true;
      this.ideDataEksportuOd.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
      this.ideDataEksportuOd.Location = new System.Drawing.Point(327, 37);
      this.ideDataEksportuOd.Name = "ideDataEksportuOd";
      this.ideDataEksportuOd.Size = new System.Drawing.Size(147, 20);
      this.ideDataEksportuOd.TabIndex = 5;
      this.ideDataEksportuOd.Tag = null;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(226, 40);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(92, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "Data eksportu od:";
      // 
      // txtNumerEksportu
      // 
      this.txtNumerEksportu._AktualizujWartosc = false;
      this.txtNumerEksportu._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtNumerEksportu._NazwaPola = "Numer eksportu";
      this.txtNumerEksportu._PoleWymagane = false;
      this.txtNumerEksportu._PowiekszajPierwszaLitere = false;
      this.txtNumerEksportu.DataType = typeof(int);
      this.txtNumerEksportu.EditMask = null;
      this.txtNumerEksportu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtNumerEksportu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtNumerEksportu.ErrorInfo.ShowErrorMessage = false;
      this.txtNumerEksportu.Location = new System.Drawing.Point(111, 37);
      this.txtNumerEksportu.Name = "txtNumerEksportu";
      this.txtNumerEksportu.NullText = null;
      this.txtNumerEksportu.Size = new System.Drawing.Size(90, 20);
      this.txtNumerEksportu.TabIndex = 3;
      this.txtNumerEksportu.Tag = null;
      this.txtNumerEksportu.TextDetached = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(10, 40);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(85, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Numer eksportu:";
      // 
      // ideDataEksportuDo
      // 
      this.ideDataEksportuDo._NazwaPola = "Data eksportu od";
      this.ideDataEksportuDo._Wymagane = false;
      // 
      // 
      // 
      this.ideDataEksportuDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
      this.ideDataEksportuDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
      this.ideDataEksportuDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
      this.ideDataEksportuDo.EmptyAsNull = true;
      this.ideDataEksportuDo.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
      this.ideDataEksportuDo.Location = new System.Drawing.Point(515, 37);
      this.ideDataEksportuDo.Name = "ideDataEksportuDo";
      this.ideDataEksportuDo.Size = new System.Drawing.Size(147, 20);
      this.ideDataEksportuDo.TabIndex = 9;
      this.ideDataEksportuDo.Tag = null;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(490, 40);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(22, 13);
      this.label4.TabIndex = 10;
      this.label4.Text = "do:";
      // 
      // FrmPPKExportWykaz
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(824, 579);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel3);
      this.MinimizeBox = false;
      this.Name = "FrmPPKExportWykaz";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Wykaz przekazanych danych";
      this.Load += new System.EventHandler(this.FrmPPKExportWykaz_Load);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDataEksportuOd)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNumerEksportu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDataEksportuDo)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private Formy.InfraFlexGrid dg;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label label1;
    private Formy.InfraTextBox txtNumerEksportu;
    private System.Windows.Forms.Button btnPokazDane;
    private Formy.InfraDateEdit ideDataEksportuOd;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.PictureBox pbInfo;
    private DSPPK ds;
    private System.Windows.Forms.BindingSource bds;
    private System.Windows.Forms.Button btnPrzywrocZdarzenie;
    private System.Windows.Forms.Button btnPrzywrocWszystkie;
    private Infra.Formy.InfraFormExtender infraFormExtender1;
    private Formy.InfraDateEdit ideDataEksportuDo;
    private System.Windows.Forms.Label label4;
  }
}
