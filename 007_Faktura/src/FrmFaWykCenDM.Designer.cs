using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Faktura
{
  partial class FrmFaWykCenDM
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
      this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.tbxNazwa = new Infra.Formy.InfraTextBox();
      this.tbxKodCennika = new Infra.Formy.InfraTextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbxNazwa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbxKodCennika)).BeginInit();
      this.SuspendLayout();
            // 
            // ifeExtender
            // 
      this.ifeExtender.Location = new System.Drawing.Point(12, 26);
      this.ifeExtender.Name = "ifeExtender";
      this.ifeExtender.Size = new System.Drawing.Size(446, 18);
      this.ifeExtender.SupressKeyEvents = false;
      this.ifeExtender.TabIndex = 15;
      this.ifeExtender.TabStop = false;
            // 
            // panel1
            // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.btnOk);
      this.panel1.Controls.Add(this.ifeExtender);
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 114);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(590, 48);
      this.panel1.TabIndex = 68;
            // 
            // btnOk
            // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Image = Faktura.Properties.Resources.button_OK;
      this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOk.Location = new System.Drawing.Point(335, 11);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(109, 23);
      this.btnOk.TabIndex = 25;
      this.btnOk.Text = "&OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Image = Faktura.Properties.Resources.zamknij;
      this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnuluj.Location = new System.Drawing.Point(467, 11);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(107, 23);
      this.btnAnuluj.TabIndex = 26;
      this.btnAnuluj.Text = "&Powrót";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // tbxNazwa
            // 
      this.tbxNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.tbxNazwa._NazwaPola = "";
      this.tbxNazwa._PoleWymagane = true;
      this.tbxNazwa._PowiekszajPierwszaLitere = false;
      this.tbxNazwa.EditMask = null;
      this.tbxNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.tbxNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.tbxNazwa.ErrorInfo.ShowErrorMessage = false;
      this.tbxNazwa.Location = new System.Drawing.Point(174, 53);
      this.tbxNazwa.MaxLength = 30;
      this.tbxNazwa.Name = "tbxNazwa";
      this.tbxNazwa.NullText = null;
      this.tbxNazwa.Size = new System.Drawing.Size(383, 20);
      this.tbxNazwa.TabIndex = 78;
      this.tbxNazwa.Tag = null;
      this.tbxNazwa.Value = "";
            // 
            // tbxKodCennika
            // 
      this.tbxKodCennika._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.tbxKodCennika._NazwaPola = "";
      this.tbxKodCennika._PoleWymagane = true;
      this.tbxKodCennika._PowiekszajPierwszaLitere = false;
      this.tbxKodCennika.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.tbxKodCennika.EditMask = null;
      this.tbxKodCennika.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.tbxKodCennika.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.tbxKodCennika.ErrorInfo.ShowErrorMessage = false;
      this.tbxKodCennika.Location = new System.Drawing.Point(174, 27);
      this.tbxKodCennika.MaxLength = 16;
      this.tbxKodCennika.Name = "tbxKodCennika";
      this.tbxKodCennika.NullText = null;
      this.tbxKodCennika.Size = new System.Drawing.Size(172, 20);
      this.tbxKodCennika.TabIndex = 77;
      this.tbxKodCennika.Tag = null;
      this.tbxKodCennika.Value = "";
            // 
            // label3
            // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(47, 56);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(40, 13);
      this.label3.TabIndex = 80;
      this.label3.Text = "Nazwa";
            // 
            // label2
            // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(47, 30);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(26, 13);
      this.label2.TabIndex = 79;
      this.label2.Text = "Kod";
            // 
            // FrmFaWykCenDM
            // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(590, 162);
      this.Controls.Add(this.tbxNazwa);
      this.Controls.Add(this.tbxKodCennika);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.panel1);
      this.MaximizeBox = false;
      this.Name = "FrmFaWykCenDM";
      this.ShowIcon = false;
      this.Text = "Rejestr numerów";
      this.Shown += new System.EventHandler(this.FrmFaWykCenDM_Shown);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.tbxNazwa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbxKodCennika)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Infra.Formy.InfraFormExtender ifeExtender;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOk;
    private Infra.Formy.InfraTextBox tbxNazwa;
    private Infra.Formy.InfraTextBox tbxKodCennika;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
  }
}
