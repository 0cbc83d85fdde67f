namespace Infra.KP.Slowniki.KPSlRozne.Widok
{
  partial class FrmKPSlownikiKreator
  {
    /// <summary>
    /// Wymagana zmienna projektanta.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Wyczyść wszystkie używane zasoby.
    /// </summary>
    /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Kod generowany przez Projektanta formularzy systemu Windows

    /// <summary>
    /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
    /// jej zawartości w edytorze kodu.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPSlownikiKreator));
      this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
      this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
      this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
      this.bds = new System.Windows.Forms.BindingSource(this.components);
      this.dskpSlowniki = new Infra.KP.Slowniki.KPSlRozne.Model.DSKPSlowniki();
      this.btnZamknij = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnTworzNowy = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.btnZmienNazwe = new System.Windows.Forms.Button();
      this.btnReorganizuj = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dskpSlowniki)).BeginInit();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // infraFormExtender
      // 
      this.infraFormExtender.Location = new System.Drawing.Point(24, 23);
      this.infraFormExtender.Name = "infraFormExtender";
      this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender.SupressKeyEvents = false;
      this.infraFormExtender.TabIndex = 5;
      this.infraFormExtender.TabStop = false;
      // 
      // filterCheckBox1
      // 
      this.filterCheckBox1.AutoSize = true;
      this.filterCheckBox1.Grid = this.infraFlexGrid1;
      this.filterCheckBox1.Location = new System.Drawing.Point(12, 10);
      this.filterCheckBox1.Name = "filterCheckBox1";
      this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
      this.filterCheckBox1.TabIndex = 4;
      this.filterCheckBox1.TabStop = false;
      this.filterCheckBox1.Text = "&Filtr";
      this.filterCheckBox1.UseVisualStyleBackColor = true;
      // 
      // infraFlexGrid1
      // 
      this.infraFlexGrid1.AutoSearchDelay = 5D;
      this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
      this.infraFlexGrid1.DataSource = this.bds;
      this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
      this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
      this.infraFlexGrid1.Location = new System.Drawing.Point(0, 0);
      this.infraFlexGrid1.Name = "infraFlexGrid1";
      this.infraFlexGrid1.OriginalFilter = "";
      this.infraFlexGrid1.Rows.Count = 2;
      this.infraFlexGrid1.Rows.DefaultSize = 17;
      this.infraFlexGrid1.Rows.Fixed = 2;
      this.infraFlexGrid1.Size = new System.Drawing.Size(451, 349);
      this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
      this.infraFlexGrid1.TabIndex = 0;
      // 
      // bds
      // 
      this.bds.DataMember = "KPSlowniki";
      this.bds.DataSource = this.dskpSlowniki;
      this.bds.Filter = "";
      this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
      // 
      // dskpSlowniki
      // 
      this.dskpSlowniki.DataSetName = "DSKPSlowniki";
      this.dskpSlowniki.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // btnZamknij
      // 
      this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnZamknij.Image = global::Infra.KP.Properties.Resources.zamknij;
      this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnZamknij.Location = new System.Drawing.Point(354, 6);
      this.btnZamknij.Name = "btnZamknij";
      this.btnZamknij.Size = new System.Drawing.Size(85, 23);
      this.btnZamknij.TabIndex = 3;
      this.btnZamknij.Text = "&Zamknij";
      this.btnZamknij.UseVisualStyleBackColor = true;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.infraFlexGrid1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(451, 349);
      this.panel1.TabIndex = 0;
      // 
      // btnTworzNowy
      // 
      this.btnTworzNowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnTworzNowy.Location = new System.Drawing.Point(81, 6);
      this.btnTworzNowy.Name = "btnTworzNowy";
      this.btnTworzNowy.Size = new System.Drawing.Size(85, 23);
      this.btnTworzNowy.TabIndex = 0;
      this.btnTworzNowy.Text = "Twórz &nowy";
      this.btnTworzNowy.UseVisualStyleBackColor = true;
      this.btnTworzNowy.Click += new System.EventHandler(this.btnTworzNowy_Click);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.btnZmienNazwe);
      this.panel2.Controls.Add(this.btnReorganizuj);
      this.panel2.Controls.Add(this.filterCheckBox1);
      this.panel2.Controls.Add(this.btnZamknij);
      this.panel2.Controls.Add(this.btnTworzNowy);
      this.panel2.Controls.Add(this.infraFormExtender);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 349);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(451, 39);
      this.panel2.TabIndex = 1;
      // 
      // btnZmienNazwe
      // 
      this.btnZmienNazwe.Location = new System.Drawing.Point(263, 6);
      this.btnZmienNazwe.Name = "btnZmienNazwe";
      this.btnZmienNazwe.Size = new System.Drawing.Size(85, 23);
      this.btnZmienNazwe.TabIndex = 2;
      this.btnZmienNazwe.Text = "Z&mień nazwę";
      this.btnZmienNazwe.UseVisualStyleBackColor = true;
      this.btnZmienNazwe.Click += new System.EventHandler(this.btnZmienNazwe_Click);
      // 
      // btnReorganizuj
      // 
      this.btnReorganizuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnReorganizuj.Enabled = false;
      this.btnReorganizuj.Location = new System.Drawing.Point(172, 6);
      this.btnReorganizuj.Name = "btnReorganizuj";
      this.btnReorganizuj.Size = new System.Drawing.Size(85, 23);
      this.btnReorganizuj.TabIndex = 1;
      this.btnReorganizuj.Text = "&Reorganizuj";
      this.btnReorganizuj.UseVisualStyleBackColor = true;
      this.btnReorganizuj.Click += new System.EventHandler(this.btnReorganizuj_Click);
      // 
      // FrmKPSlownikiKreator
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnZamknij;
      this.ClientSize = new System.Drawing.Size(451, 388);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.Name = "FrmKPSlownikiKreator";
      this.Text = "Słowniki - skorowidze: kreator";
      this.Load += new System.EventHandler(this.FrmKPSlownikiKreator_Load);
      ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dskpSlowniki)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Infra.Formy.InfraFormExtender infraFormExtender;
    private Infra.Formy.FilterCheckBox filterCheckBox1;
    private Infra.Formy.InfraFlexGrid infraFlexGrid1;
    private System.Windows.Forms.BindingSource bds;
    private Infra.KP.Slowniki.KPSlRozne.Model.DSKPSlowniki dskpSlowniki;
    private System.Windows.Forms.Button btnZamknij;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnTworzNowy;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button btnReorganizuj;
    private System.Windows.Forms.Button btnZmienNazwe;
  }
}
