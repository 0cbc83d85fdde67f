/*
 * Holds three C1Report components whose layouts are loaded from resource strings. PokazWydruk
 * binds one BindingSource to all three and passes them, with the stored permissions, to
 * Wydruki.Prezentacja.FrmWydruk, which is shown modally unless it reports Anuluj.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using C1.C1Excel;
using C1.Win.C1Report;
using System.ComponentModel;

namespace Infra.Mandaty {
    using Wydruki = global::Wydruki;
    // Klasa wykonująca okno wydruku kaucji od decyzji WITD.
    public class FrmKaucjeWITDWydruk : Form {
        // Uprawnienie.
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        // Kontroler.
        private DepositController cntrl;
        // Decyzja WITD.
        private MDTDecyzjeWITD decyzja;

        private IContainer components;
        private C1Report rptDetale;
        private C1Report rptTabelaNaglowkow;
        private C1Report rptTabelaNumerow;


        // Konstruktor.
        public FrmKaucjeWITDWydruk(Infra.Bezpieczenstwo.Uprawnienia upr,
                                   DepositController cntrl) {
            // Must run first, because it creates the three report fields that PokazWydruk later
            // uses.
            this.InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
        }

        // Otwiera okno wydruków (Wydruki.Prezentacja.FrmWydruk), które
        // przekazują komponenty C1Report.
        public void PokazWydruk(BindingSource bds, IWin32Window oknoRodzica) {
            // Wczytanie danych do C1Report.
            this.rptDetale.DataSource.Recordset = (Object)bds;
            // All three reports take the same BindingSource, so headers, numbers and details read
            // the same rows.
            this.rptTabelaNaglowkow.DataSource.Recordset = (Object)bds;
            this.rptTabelaNumerow.DataSource.Recordset = (Object)bds;

            // Wydruk.
            Wydruki.Prezentacja.FrmWydruk w = new Wydruki.Prezentacja.FrmWydruk(
                            oknoRodzica, this.upr, "MDT", "MDT-KAU-WYKAZWITD",
                            null, null,
                            this.rptTabelaNaglowkow, this.rptTabelaNumerow,
                            this.rptDetale, null,
                            bds, new Dictionary<String, String>(),
                            new String[0]);
            // When Anuluj is true the dialog is not shown, but it is still disposed below.
            if (w.Anuluj == false)
                w.ShowDialog(this);
            // ShowDialog does not dispose a modal form, so it is released here.
            w.Dispose();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the settings so each report applies its definition and
        /// name together.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmKaucjeWITDWydruk));
            this.rptDetale = new C1Report();
            this.rptTabelaNaglowkow = new C1Report();
            this.rptTabelaNumerow = new C1Report();
            ((ISupportInitialize)this.rptDetale).BeginInit();
            ((ISupportInitialize)this.rptTabelaNaglowkow).BeginInit();
            ((ISupportInitialize)this.rptTabelaNumerow).BeginInit();
            this.SuspendLayout();
            // 
            // rptDetale
            // 
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "MDTWplaty Report";
            // 
            // rptTabelaNaglowkow
            // 
            this.rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            this.rptTabelaNaglowkow.ReportName = "Tables Report";
            // 
            // rptTabelaNumerow
            // 
            this.rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
            this.rptTabelaNumerow.ReportName = "Tables Report";
            // 
            // FrmKaucjeWITDWydruk
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmKaucjeWWydruk";
            this.Text = "FrmWplatyWydruk";
            ((ISupportInitialize)this.rptDetale).EndInit();
            ((ISupportInitialize)this.rptTabelaNaglowkow).EndInit();
            ((ISupportInitialize)this.rptTabelaNumerow).EndInit();
            this.ResumeLayout(false);
        }
    }
}
