namespace Infra.KP.ExportPIT {
  partial class FrmTPrzychPitView {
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
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTPrzychPitView));
      this.panel2 = new System.Windows.Forms.Panel();
      this.txtBxEdytor = new System.Windows.Forms.TextBox();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.btnZmien = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.fxGridFormularze = new Infra.Formy.InfraFlexGrid();
      this.bs = new System.Windows.Forms.BindingSource(this.components);
      this.dsExportPit1 = new Infra.KP.ExportPIT.DSExportPit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fxGridFormularze)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsExportPit1)).BeginInit();
      this.SuspendLayout();
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.txtBxEdytor);
      this.panel2.Controls.Add(this.btnAnuluj);
      this.panel2.Controls.Add(this.btnZmien);
      this.panel2.Controls.Add(this.btnOK);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 339);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(531, 38);
      this.panel2.TabIndex = 3;
      // 
      // txtBxEdytor
      // 
      this.txtBxEdytor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.txtBxEdytor.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtBxEdytor.Location = new System.Drawing.Point(18, 11);
      this.txtBxEdytor.Name = "txtBxEdytor";
      this.txtBxEdytor.Size = new System.Drawing.Size(58, 13);
      this.txtBxEdytor.TabIndex = 6;
      this.txtBxEdytor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtBxEdytor.Visible = false;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
      this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnuluj.Location = new System.Drawing.Point(444, 6);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 5;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      // 
      // btnZmien
      // 
      this.btnZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
      this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnZmien.Location = new System.Drawing.Point(359, 6);
      this.btnZmien.Name = "btnZmien";
      this.btnZmien.Size = new System.Drawing.Size(79, 23);
      this.btnZmien.TabIndex = 4;
      this.btnZmien.Text = "&Zmień";
      this.btnZmien.UseVisualStyleBackColor = true;
      this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOK.Location = new System.Drawing.Point(359, 6);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(74, 23);
      this.btnOK.TabIndex = 3;
      this.btnOK.Text = "&OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Visible = false;
      // 
      // fxGridFormularze
      // 
      this.fxGridFormularze._EdycjaPoWejsciu = true;
      this.fxGridFormularze._TabTylkoPoEdytowalnych = true;
      this.fxGridFormularze.AutoResize = true;
      this.fxGridFormularze.AutoSearchDelay = 5;
      this.fxGridFormularze.ColumnInfo = resources.GetString("fxGridFormularze.ColumnInfo");
      this.fxGridFormularze.DataSource = this.bs;
      this.fxGridFormularze.Dock = System.Windows.Forms.DockStyle.Top;
      this.fxGridFormularze.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
      this.fxGridFormularze.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.fxGridFormularze.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
      this.fxGridFormularze.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
      this.fxGridFormularze.Location = new System.Drawing.Point(0, 0);
      this.fxGridFormularze.Name = "fxGridFormularze";
      this.fxGridFormularze.OriginalFilter = "";
      this.fxGridFormularze.Rows.Count = 2;
      this.fxGridFormularze.Rows.DefaultSize = 17;
      this.fxGridFormularze.Rows.Fixed = 2;
      this.fxGridFormularze.Size = new System.Drawing.Size(531, 333);
      this.fxGridFormularze.StyleInfo = resources.GetString("fxGridFormularze.StyleInfo");
      this.fxGridFormularze.TabIndex = 4;
      // 
      // bs
      // 
      this.bs.DataMember = "RobRodzPrzych";
      this.bs.DataSource = this.dsExportPit1;
      this.bs.Filter = "";
      // 
      // dsExportPit1
      // 
      this.dsExportPit1.DataSetName = "DSExportPit";
      this.dsExportPit1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // FrmTPrzychPitView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(531, 377);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.fxGridFormularze);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmTPrzychPitView";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Definiowanie formularza ";
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fxGridFormularze)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsExportPit1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button btnZmien;
    private System.Windows.Forms.Button btnOK;
    private Formy.InfraFlexGrid fxGridFormularze;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.BindingSource bs;
    private DSExportPit dsExportPit1;
    private System.Windows.Forms.TextBox txtBxEdytor;
  }
}
