/*
 * Person-selection window that keeps the inherited XKOP layout. It only resizes the status tree,
 * the status tab page and the client area, and gives the grid two fixed rows.
 */
using Infra.GarmeTor.XKP;
using System.Windows.Forms;

namespace Infra.KP.Kontekst.WyborOsobA
{
  public class WyborOsobAOkno : OknoWyborOsobXKOP
  {
    private System.ComponentModel.IContainer components;

    public WyborOsobAOkno(Infra.GarmeTor.XKP.XKOPEWOS.ICtrlXKOPEWOS ctrlxkopewos)
      : base(ctrlxkopewos)
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).BeginInit();
      this.tabOknoWyboruKP.SuspendLayout();
      this.tabpageStruktOrg.SuspendLayout();
      this.tabpageStatus.SuspendLayout();
      this.paneltab.SuspendLayout();
      this.splitOknoWyboruKP.Panel1.SuspendLayout();
      this.splitOknoWyboruKP.Panel2.SuspendLayout();
      this.splitOknoWyboruKP.SuspendLayout();
      this.SuspendLayout();
      // 
      // treeStatus
      // 
      this.treeStatus.Size = new System.Drawing.Size(203, 385);
      // 
      // gridOknoWyboruKP
      // 
      this.gridOknoWyboruKP.Rows.Count = 2;
      this.gridOknoWyboruKP.Rows.DefaultSize = 17;
      this.gridOknoWyboruKP.Rows.Fixed = 2;
      // 
      // tabpageStatus
      // 
      this.tabpageStatus.Size = new System.Drawing.Size(209, 391);
      // 
      // WyborOsobAOkno
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(758, 514);
      this.Name = "WyborOsobAOkno";
      ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).EndInit();
      this.tabOknoWyboruKP.ResumeLayout(false);
      this.tabpageStruktOrg.ResumeLayout(false);
      this.tabpageStatus.ResumeLayout(false);
      this.paneltab.ResumeLayout(false);
      this.splitOknoWyboruKP.Panel1.ResumeLayout(false);
      this.splitOknoWyboruKP.Panel2.ResumeLayout(false);
      this.splitOknoWyboruKP.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
