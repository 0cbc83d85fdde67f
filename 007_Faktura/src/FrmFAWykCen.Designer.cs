using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

namespace Faktura
{
  partial class FrmFAWykCen
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFAWykCen));
      this.dgMain = new Infra.Formy.InfraFlexGrid();
      this.bds = new System.Windows.Forms.BindingSource(this.components);
      this.dsCenniki = new Faktura.DSCenniki();
      this.checkFiltr = new System.Windows.Forms.CheckBox();
      this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
      this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
      this.panelDolny = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsCenniki)).BeginInit();
      this.panelDolny.SuspendLayout();
      this.SuspendLayout();
            // 
            // dgMain
            // 
      this.dgMain.AutoSearchDelay = 5D;
      this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
      this.dgMain.DataSource = this.bds;
      this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.dgMain.Location = new System.Drawing.Point(0, 0);
      this.dgMain.Name = "dgMain";
      this.dgMain.OriginalFilter = "";
      this.dgMain.Rows.Count = 2;
      this.dgMain.Rows.DefaultSize = 17;
      this.dgMain.Rows.Fixed = 2;
      this.dgMain.Size = new System.Drawing.Size(568, 454);
      this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
      this.dgMain.TabIndex = 14;
      this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // bds
            // 
      this.bds.DataMember = "FAWykCen";
      this.bds.DataSource = this.dsCenniki;
            // 
            // dsCenniki
            // 
      this.dsCenniki.DataSetName = "DSCenniki";
      this.dsCenniki.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // checkFiltr
            // 
      this.checkFiltr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.checkFiltr.AutoSize = true;
      this.checkFiltr.Location = new System.Drawing.Point(10, 16);
      this.checkFiltr.Name = "checkFiltr";
      this.checkFiltr.Size = new System.Drawing.Size(42, 17);
      this.checkFiltr.TabIndex = 6;
      this.checkFiltr.Text = "Filtr";
      this.checkFiltr.UseVisualStyleBackColor = true;
      this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // infraForm4Buttons
            // 
      this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4Buttons.BtnDopisz.Image = Faktura.Properties.Resources.Dopisywanie;
      this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(179, 0);
      this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
      this.infraForm4Buttons.BtnDopisz.Size = new System.Drawing.Size(135, 23);
      this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
      this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
      this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
      this.infraForm4Buttons.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4Buttons.BtnOk.Image = Faktura.Properties.Resources.button_OK;
      this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4Buttons.BtnOk.Location = new System.Drawing.Point(244, 29);
      this.infraForm4Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
      this.infraForm4Buttons.BtnOk.Name = "btnOk";
      this.infraForm4Buttons.BtnOk.TabIndex = 1;
      this.infraForm4Buttons.BtnOk.Text = "&OK";
      this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
      this.infraForm4Buttons.BtnOk.Visible = false;
      this.infraForm4Buttons.BtnOkVisible = false;
      this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4Buttons.BtnUsun.Image = Faktura.Properties.Resources.Usuwanie;
      this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(461, 0);
      this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
      this.infraForm4Buttons.BtnUsun.Size = new System.Drawing.Size(135, 23);
      this.infraForm4Buttons.BtnUsun.TabIndex = 4;
      this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
      this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
      this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4Buttons.BtnZmien.Image = Faktura.Properties.Resources.button_Edycja;
      this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(320, 0);
      this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
      this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(135, 23);
      this.infraForm4Buttons.BtnZmien.TabIndex = 3;
      this.infraForm4Buttons.BtnZmien.Text = "&Zmień";
      this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
      this.infraForm4Buttons.Location = new System.Drawing.Point(-41, 16);
      this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
      this.infraForm4Buttons.Name = "infraForm4Buttons";
      this.infraForm4Buttons.Size = new System.Drawing.Size(596, 24);
      this.infraForm4Buttons.TabIndex = 1;
      this.infraForm4Buttons.OkClick += new System.EventHandler(this.infraForm4Buttons_OkClick);
      this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
      this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
      this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
            // 
            // infraFormExtender1
            // 
      this.infraFormExtender1.Location = new System.Drawing.Point(295, 43);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 0;
      this.infraFormExtender1.TabStop = false;
            // 
            // panelDolny
            // 
      this.panelDolny.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
      this.panelDolny.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelDolny.Controls.Add(this.checkFiltr);
      this.panelDolny.Controls.Add(this.infraForm4Buttons);
      this.panelDolny.Controls.Add(this.infraFormExtender1);
      this.panelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelDolny.Location = new System.Drawing.Point(0, 454);
      this.panelDolny.Name = "panelDolny";
      this.panelDolny.Size = new System.Drawing.Size(568, 59);
      this.panelDolny.TabIndex = 13;
            // 
            // FrmFAWykCen
            // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(568, 513);
      this.Controls.Add(this.dgMain);
      this.Controls.Add(this.panelDolny);
      this.Name = "FrmFAWykCen";
      this.ShowIcon = false;
      this.Text = "Wykaz cenników";
      this.Shown += new System.EventHandler(this.FrmFAWykCen_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsCenniki)).EndInit();
      this.panelDolny.ResumeLayout(false);
      this.panelDolny.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Infra.Formy.InfraFlexGrid dgMain;
    private System.Windows.Forms.BindingSource bds;
    private System.Windows.Forms.CheckBox checkFiltr;
    private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
    private Infra.Formy.InfraFormExtender infraFormExtender1;
    private System.Windows.Forms.Panel panelDolny;
    private DSCenniki dsCenniki;
  }
}
