/*
 * Extends the person-selection form with a toolbar button that opens a personal-data window for
 * the current selection. The button is added only when the form is built with permissions;
 * clicking it reads the selection context, warns and stops when no person is chosen, and otherwise
 * shows the window owned by the context's parent window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bez = Infra.Bezpieczenstwo;
using Infra.Bezpieczenstwo;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Infra.Standardy;
using Infra.KP.Wspolne.Widok;
using C1.Win.C1Input;



namespace Infra.KP.Wspolne.Widok
{
  public class FrmWyborOsobTest : FrmWyborOsob
  {
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Builds the form without adding the extra toolbar button.
    /// </summary>
    public FrmWyborOsobTest()
    {
      InitializeComponent();
    }

    public FrmWyborOsobTest(Uprawnienia upr):base(upr)
    {
      InitializeComponent();
      ToolStripButton btn = new ToolStripButton("Okno 1");
      btn.Click += new EventHandler(btnOkno1_Click);
      toolPasekNarzedzi.Items.Add(btn);
    }

    private void btnOkno1_Click(object sender, EventArgs e)
    {
      var kontekst = DajKontekst();
      // An empty selection stops here, so the data window is never opened for zero persons.
      if (kontekst.LiczbaOsob == 0)
      {
        OknaDialogowe.WarningSzablon("Nie wybrano żadnej osoby", "Uwaga");
        return;
      }

      FrmDaneOsoboweTest.DajOknoWKontekscie(kontekst).Show(kontekst.OknoNadrzedne);
    }


    /* czyszczenie zasobów */
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Kod generowany przez Projektanta formularzy Windows

    // Metoda wymagana do obsługi projektanta — nie należy modyfikować
    // jej zawartości w edytorze kodu.
    private void InitializeComponent()
    {
      ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).BeginInit();
      this.SuspendLayout();
      // 
      // trvStatus
      // 
      this.trvStatus.LineColor = System.Drawing.Color.Black;
      // 
      // gridOknoWyboruKP
      // 
      this.gridOknoWyboruKP.Rows.Count = 2;
      this.gridOknoWyboruKP.Rows.DefaultSize = 17;
      this.gridOknoWyboruKP.Rows.Fixed = 2;
      // 
      // FrmWyborOsobTest
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(786, 459);
      this.Name = "FrmWyborOsobTest";
      ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
