/*
 * Prints three data sources as one detail report with three subreports, through a shared print
 * window. The constructor loads two report definitions from resources. Drukuj passes them and the
 * first source to the print window, then binds each subreport to its own source before showing the
 * report.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
  using Wydruki = global::Wydruki;
  public class FrmKP_FK_Obiekty_Dekretacji_Wydruk : Form
  {
    private CntrlKP_FK_Obiekty_Dekretacji cntrl;
    private Uprawnienia upr;
    private System.ComponentModel.IContainer components;
    private DSKP_FK_Obiekty_Dekretacji ds;
    private C1.Win.C1Report.C1Report repZaslepka;
    private C1.Win.C1Report.C1Report repDetale;

    public FrmKP_FK_Obiekty_Dekretacji_Wydruk(CntrlKP_FK_Obiekty_Dekretacji cntrl, Uprawnienia upr)
    {
      InitializeComponent();
      this.cntrl = cntrl;
      this.upr = upr;
    }

    public void Drukuj(BindingSource bds1, BindingSource bds2, BindingSource bds3, DSKP_FK_Obiekty_Dekretacji ds)
    {
      Wydruki.Prezentacja.FrmWydruk frm = new Wydruki.Prezentacja.FrmWydruk(this, upr, "FENLANIX", "KP-FK-001", repZaslepka, repZaslepka, repZaslepka, repZaslepka, repDetale, repZaslepka, bds1, new Dictionary<string, string>(), new string[0]);
      // When the print window sets Anuluj, returning here leaves the subreports unbound and
      // nothing is shown.
      if (frm.Anuluj)
        return;
      // Binding happens after the print window is built and before PokazSlownik shows the report.
      // The field names are looked up by name in the repDetale definition.
      repDetale.Fields["SubRep1"].Subreport.DataSource.Recordset = bds1;
      repDetale.Fields["SubRep2"].Subreport.DataSource.Recordset = bds2;
      repDetale.Fields["SubRep3"].Subreport.DataSource.Recordset = bds3;
      frm.PokazSlownik();
    }

    /// <summary>
    /// Designer-held components are disposed only when disposing is true, so the finalizer path
    /// releases nothing managed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKP_FK_Obiekty_Dekretacji_Wydruk));
      this.ds = new DSKP_FK_Obiekty_Dekretacji();
      this.repZaslepka = new C1.Win.C1Report.C1Report();
      this.repDetale = new C1.Win.C1Report.C1Report();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repZaslepka)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
      this.SuspendLayout();
      // 
      // ds
      // 
      this.ds.DataSetName = "DSKP_FK_Obiekty_Dekretacji";
      this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // repZaslepka
      // 
      this.repZaslepka.ReportDefinition = resources.GetString("repZaslepka.ReportDefinition");
      this.repZaslepka.ReportName = "New Report";
      // 
      // repDetale
      // 
      this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
      this.repDetale.ReportName = "New Report";
      // 
      // FrmKP_FK_Obiekty_Dekretacji_Wydruk
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(315, 262);
      this.Name = "FrmKP_FK_Obiekty_Dekretacji_Wydruk";
      this.Text = "FrmKP_FK_Obiekty_Dekretacji_Wydruk";
      ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repZaslepka)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
