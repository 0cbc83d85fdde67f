/*
 * Builds and shows a printout of the cash denominations needed for the cash payouts of one payroll
 * list. PokazRaport fetches a DSSortyPieniezne data set through CntrlListaPlac. It binds the
 * per-place rows to the detail report and the positive-count totals to its "Sumy" subreport,
 * writes the header texts, and hands the report to FrmWydruk. While the report renders,
 * repDetale_StartSection reads the same kpwyprej and ds fields to build a heading for each group.
 * For that reason, PokazRaport has to assign ds before any rendering starts.
 */
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Rejestr;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Prompt = System.Windows.Forms.Form;
using Infra.Formy;
using Infra.Standardy;
using Wydruki.Prezentacja;

namespace Infra.KP.ListaPlac.Wydruki
{
   public class RptSorty : Prompt
   {
      Uprawnienia upr;
      CntrlListaPlac cntrl;
      KPWyplatyRejestr kpwyprej;
      /// <summary>
      /// Filled by PokazRaport. repDetale_StartSection also reads it for the currency, so it has to
      /// stay set while the report renders.
      /// </summary>
      DSSortyPieniezne ds;
      private C1.Win.C1Report.C1Report rptDetale;
      private System.ComponentModel.IContainer components;
      private C1.Win.C1Report.C1Report repDetale;
      private C1.Win.C1Report.C1Report c1Report2;

      public RptSorty(Uprawnienia up, CntrlListaPlac c, KPWyplatyRejestr rej)
      {
         InitializeComponent();
         upr = up;
         cntrl = c;
         kpwyprej = rej;
      }


      public void PokazRaport(IWin32Window oknoRodzica)
      {
         // The register's five key values select the list. A null result ends the method without a
         // message, while an empty ROBSorty_2 table shows a warning.
         ds = cntrl.KPLP_DRUK_SORTY_PIENIEZNE(kpwyprej.okresO.Value, kpwyprej.rejestrLP.Value, kpwyprej.rokObrach.Value, kpwyprej.mcObrach.Value, kpwyprej.nrListy.Value, oknoRodzica);
         if (ds == null) return;
         if (ds.ROBSorty_2.Count == 0)
         {
            OknaDialogowe.WarningSzablon("Brak danych spełniających warunki");
            return;
         }

         // Sorting by place of payment keeps the rows of one place together, and within each place
         // the highest denomination comes first.
         BindingSource s = new BindingSource(ds,ds.ROBSorty_2.TableName);
         s.Sort = "MiejsceWyplaty ASC, Nominal DESC";
         BindingSource s2 = new BindingSource(ds, ds.ROBSorty.TableName);
         s2.Sort = "Nominal DESC";
         // The totals subreport lists only denominations with a positive count, highest first.
         s2.Filter = "Ilosc>0";

         C1.Win.C1Report.C1Report repZestBbl = null;
         rptDetale = repDetale;
         // The RecordSource is cleared so that the report takes its rows from the BindingSource
         // given as Recordset.
         rptDetale.DataSource.RecordSource = null;
         rptDetale.DataSource.Recordset = s;

         PolePodraportSumy.Subreport.DataSource.RecordSource = null;
         PolePodraportSumy.Subreport.DataSource.Recordset = s2;
               
         // With rejestrLP "A", mcObrach 3 and nrListy 12, the second line reads "Lista płac:
         // A/<rok>/03/0012", because the month is padded to two digits and the number to four.
         PoleNaglowekSumy.Text = "Zestawienie nominałów z wypłat gotówkowych " + Environment.NewLine +
                                  "Lista płac: " + kpwyprej.rejestrLP.Value;

         PoleNaglowekSumy.Text += "/" + kpwyprej.rokObrach.Value 
                                + "/" + kpwyprej.mcObrach.Value.ToString().PadLeft(2,'0') 
                                + "/" + kpwyprej.nrListy.Value.ToString().PadLeft(4, '0')
                                 + Environment.NewLine;

         // The currency comes from the first ROBSorty row, so that table must have at least one
         // row or the indexer throws.
         PoleNaglowekSumy.Text += "Wszystkie miejsca wypłaty     Waluta: " + ds.ROBSorty[0]["SyWaluty"].ToString();

         // The binding s and the detail report are passed on, and no separate summary report is
         // given. If Anuluj is set, nothing is shown.
         var fw = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-LP-" + kpwyprej.rejestrLP.Value,
            null, null, repZestBbl, null, rptDetale, null, s, new Dictionary<string, string>(), new string[0]);
         if (fw.Anuluj) return;

         fw.PokazSlownik();
      }

      /// <summary>
      /// Every access looks the field up by name, so the names must exist in the report definition.
      /// </summary>
      C1.Win.C1Report.Field PolePodraportSumy
      {
         get { return rptDetale.Fields["Sumy"]; }
      }

      C1.Win.C1Report.Field PoleNaglowekSumy
      {
         get { return PolePodraportSumy.Subreport.Fields["NaglPodsum"]; }
         
      }

      C1.Win.C1Report.Field PoleNaglMWyp
      {
         get
         {
            return rptDetale.Fields["NaglMWyp"];
         }
      }

      C1.Win.C1Report.Field robMcWyp
      {
         get
         {
            return rptDetale.Fields["McWyp"];
         }
      }

      /// <summary>
      /// Runs at the start of every section. Only GroupHeader1 changes anything: it rebuilds the
      /// group heading in the same format as the summary header, but it names the current McWyp
      /// value instead of all places.
      /// </summary>
      private void repDetale_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
      {
         if (e.Section == C1.Win.C1Report.SectionTypeEnum.GroupHeader1)
         {
            PoleNaglMWyp.Text = "Zestawienie nominałów z wypłat gotówkowych " + Environment.NewLine +
                        "Lista płac: " + kpwyprej.rejestrLP.Value;

            PoleNaglMWyp.Text += "/" + kpwyprej.rokObrach.Value
                                   + "/" + kpwyprej.mcObrach.Value.ToString().PadLeft(2, '0')
                                   + "/" + kpwyprej.nrListy.Value.ToString().PadLeft(4, '0')
                                    + Environment.NewLine;

            PoleNaglMWyp.Text += "Miejsce wypłaty: " + robMcWyp.Value?.ToString() + " Waluta: " + ds.ROBSorty[0]["SyWaluty"].ToString();
         }
      }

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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptSorty));
         this.repDetale = new C1.Win.C1Report.C1Report();
         this.c1Report2 = new C1.Win.C1Report.C1Report();
         ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.c1Report2)).BeginInit();
         this.SuspendLayout();
         // 
         // repDetale
         // 
         this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
         this.repDetale.ReportName = "repDetale";
         this.repDetale.StartSection += new C1.Win.C1Report.ReportEventHandler(this.repDetale_StartSection);
         // 
         // c1Report2
         // 
         this.c1Report2.ReportDefinition = resources.GetString("c1Report2.ReportDefinition");
         this.c1Report2.ReportName = "repDetale";
         // 
         // RptSorty
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(292, 273);
         this.Name = "RptSorty";
         this.Text = "RptSorty";
         ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.c1Report2)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
