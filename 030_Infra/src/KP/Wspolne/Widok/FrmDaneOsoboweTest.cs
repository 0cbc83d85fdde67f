/*
 * Test form shown within a selected-persons context. Its two buttons either open the FrmKaryTest
 * window obtained through that form's DajOknoWKontekscie or dispose it.
 */
using System;
using System.Windows.Forms;
using Infra.Narzedzia;
using Infra.GarmeTor.XKP;
using Infra.KP.Wspolne.Kalkulator;
using Infra.Narzedzia.Dane;
using Infra.Narzedzia.Okna;
using Infra.KP.Wspolne.Widok.Adresowy;
using Infra.KP.Wspolne.Kontrolka;
using Infra.KP.Wspolne.Model;

namespace Infra.KP.Wspolne.Widok
{
  public class FrmDaneOsoboweTest : FrmDaneWKontekscie
  {
    private System.ComponentModel.IContainer components;
    private Button button1;
    private Button button2;

    protected FrmDaneOsoboweTest()
    {
      InitializeComponent();
    }

    protected FrmDaneOsoboweTest(KontekstWybranychOsob kontekst)
      : base(kontekst)
    {
      InitializeComponent();
    }
    /// <summary>
    /// Returns the form the context already holds for this type and builds a new one only when
    /// DajForme returns null. Both constructors are protected, so outside code obtains the form
    /// this way.
    /// </summary>
    public static FrmDaneOsoboweTest DajOknoWKontekscie(KontekstWybranychOsob kontekst)
    {
      FrmDaneOsoboweTest frm = kontekst.DajForme<FrmDaneOsoboweTest>();
      if (frm == null)
        frm = new FrmDaneOsoboweTest(kontekst);
      return frm;
    }

    private void button1_Click(object sender, EventArgs e)
    {
      FrmKaryTest.DajOknoWKontekscie(yo).OtworzOknoWKontekscie();
    }

    private void button2_Click(object sender, EventArgs e)
    {
      // Obtains the window with the same call as the open button and disposes whatever instance
      // that call returns.
      FrmKaryTest.DajOknoWKontekscie(yo).Dispose();
    }

    #region Disposed

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.button1 = new System.Windows.Forms.Button();
      this.button2 = new System.Windows.Forms.Button();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      this.panelFormularz.SuspendLayout();
      this.panelNazwiskoImiona.SuspendLayout();
      this.groupNazwiskoImiona.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStripContainer
      // 
      // 
      // toolStripContainer.ContentPanel
      // 
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(711, 452);
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(244, 121);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(231, 23);
      this.button1.TabIndex = 0;
      this.button1.Text = "Kary";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // button2
      // 
      this.button2.Location = new System.Drawing.Point(244, 163);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(231, 23);
      this.button2.TabIndex = 1;
      this.button2.Text = "Dispose Kary";
      this.button2.UseVisualStyleBackColor = true;
      this.button2.Click += new System.EventHandler(this.button2_Click);
      // 
      // panelFormularz
      // 
      this.panelFormularz.Controls.Add(this.button2);
      this.panelFormularz.Controls.Add(this.button1);
      this.panelFormularz.Size = new System.Drawing.Size(711, 352);
      // 
      // FrmDaneOsoboweTest
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(711, 476);
      this.Name = "FrmDaneOsoboweTest";
      this.Text = "Dane osobowe";
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      this.panelFormularz.ResumeLayout(false);
      this.panelNazwiskoImiona.ResumeLayout(false);
      this.groupNazwiskoImiona.ResumeLayout(false);
      this.groupNazwiskoImiona.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    #endregion
  }
}
