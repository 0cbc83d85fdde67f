using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;
using Infra.SqlClient;
using Infra.Standardy;
using C1.C1Preview;
using C1.Win.C1Report;
using Wydruki.Prezentacja;

namespace Infra.KP.Kadry.KPZATR {
    public class RptWyliczUrlop : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private string txt;
        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1Report.C1Report repNagl;
        private C1.Win.C1Report.C1Report repDetale;
        private C1.Win.C1Report.C1Report repStopka;

        private Uprawnienia upr;
        private System.Windows.Forms.IWin32Window oknoRodzica;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public string Txt {
            set { txt = value; }
        }
        public RptWyliczUrlop(Uprawnienia upr_, System.Windows.Forms.IWin32Window oknoRodzica_) {
            InitializeComponent();

            upr = upr_;
            oknoRodzica = oknoRodzica_;
        }
        public void DrukujZPodgladem(System.Windows.Forms.BindingSource bds) {

            C1Report oNagl = null;
            C1Report oDetale = null;

            oNagl = repNagl;
            oDetale = repDetale;

            System.Windows.Forms.BindingSource bsDetale2 = new System.Windows.Forms.BindingSource();
            bsDetale2.DataSource = bds;
            
            oDetale.DataSource.RecordSource = null;
            oDetale.DataSource.Recordset = bsDetale2;

            FrmWydruk frmWydruk = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-RK-ABSW", null, null,
                oNagl, null, oDetale, null, repStopka, false, null, bsDetale2,
                new Dictionary<string, string>(), null);

            if (frmWydruk.Anuluj) {
                return;
            }
            frmWydruk.PokazSlownik();
        }


        private Field PoleRaportWyboru {
            get {
                return repNagl.Fields["txtRaportWyboru"];
            }
        }

        private void repNagl_StartReport(object sender, EventArgs e) {
            PoleRaportWyboru.Text = txt;
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptWyliczUrlop));
            this.repNagl = new C1.Win.C1Report.C1Report();
            this.repDetale = new C1.Win.C1Report.C1Report();
            this.repStopka = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopka)).BeginInit();
            this.SuspendLayout();
            // 
            // repNagl
            // 
            this.repNagl.ReportDefinition = resources.GetString("repNagl.ReportDefinition");
            this.repNagl.ReportName = "repNagl";
            this.repNagl.StartReport += new System.EventHandler(this.repNagl_StartReport);
            // 
            // repDetale
            // 
            this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            this.repDetale.ReportName = "repDetale";
            // 
            // repStopka
            // 
            this.repStopka.ReportDefinition = resources.GetString("repStopka.ReportDefinition");
            this.repStopka.ReportName = "repStopka";
            // 
            // RptWyliczUrlop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "RptWyliczUrlop";
            this.Text = "RptWyliczUrlop";
            ((System.ComponentModel.ISupportInitialize)(this.repNagl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStopka)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
