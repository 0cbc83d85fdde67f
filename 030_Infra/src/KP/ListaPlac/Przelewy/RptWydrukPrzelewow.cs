/*
 * Holds three C1Report definitions and prints rows from a BindingSource with a preview through
 * FrmWydruk. DrukujZPodgladem stores the bank, wraps the detail report in a MenedzerKolumnRaportu
 * and binds the rows to it. It then passes all reports to FrmWydruk. When the rptRaportWyboru
 * report starts, its handler takes the current row from that manager and fills a text field.
 * DrukujZPodgladem must run first, because it sets menDetale and bank.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Wydruki.Prezentacja;

namespace Infra.KP.ListaPlac.Przelewy
{
    public class RptWydrukPrzelewow : Form
    {
        Uprawnienia upr;
        string bank;
        MenedzerKolumnRaportu menDetale;

        private IContainer components;
        private Label label1;
        private C1Report rptTabelaNaglowkow;
        private C1Report rptDetail;
        private C1Report rptRaportWyboru;

        public RptWydrukPrzelewow(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
        }

        public void DrukujZPodgladem(BindingSource bds, string bank, IWin32Window oknoRodzica)
        {
            this.bank = bank;
            menDetale = new MenedzerKolumnRaportu(this.rptDetail, SectionTypeEnum.Detail, null, false);

            var rptTabelaNaglowkow = this.rptTabelaNaglowkow;
            C1Report rptTabelaDoDolu = null;
            var rptDetail = this.rptDetail;
            // Clearing RecordSource makes the report read its rows from the Recordset set on the
            // next line instead of a source stored in its definition.
            rptDetail.DataSource.RecordSource = null;
            rptDetail.DataSource.Recordset = bds;
            var f = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-LP-PB2", rptRaportWyboru,
                null, rptTabelaNaglowkow, rptTabelaDoDolu, rptDetail, null, bds,
                new Dictionary<string, string>(), new string[] { });

            // If FrmWydruk reports Anuluj, PokazSlownik is not called.
            if (f.Anuluj)
                return;

            f.PokazSlownik();
        }

        void WypelnijRaportWyboru(DSKPLpPrzelewy.KPWyplatyPrzelewyRow przelew)
        {
            Field pole = PoleRaportWyboru;

            // With no current row, the field is emptied so the report prints no stale text.
            if (przelew == null)
            {
                pole.Text = "";
                return;
            }

            // A null bank gives "Do wszystkich banków"; bank "X" gives "Do banku X".
            pole.Text = "Z rachunku: " + przelew.RachunekPlatnika + Environment.NewLine +
                (bank == null ? "Do wszystkich banków" : "Do banku " + bank) +
                Environment.NewLine + "Tytuł przelewu: " + przelew.TytulPrzelewu;
        }

        private void rptRaportWyboru_StartReport(object sender, EventArgs e)
        {
            // menDetale is only assigned in DrukujZPodgladem, so this handler needs that call to
            // have happened.
            var wiersz = menDetale.BiezaceDaneWiersza;
            DSKPLpPrzelewy.KPWyplatyPrzelewyRow przelew = null;
            if (wiersz != null)
                przelew = (DSKPLpPrzelewy.KPWyplatyPrzelewyRow)
                    ((DataRowView)wiersz).Row;
            WypelnijRaportWyboru(przelew);
        }

        Field PoleRaportWyboru
        {
            get { return rptRaportWyboru.Fields["txtRaportWyboru"]; }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RptWydrukPrzelewow));
            this.label1 = new Label();
            this.rptTabelaNaglowkow = new C1Report();
            this.rptDetail = new C1Report();
            this.rptRaportWyboru = new C1Report();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((ISupportInitialize)(this.rptDetail)).BeginInit();
            ((ISupportInitialize)(this.rptRaportWyboru)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(118, 53);
            this.label1.Name = "label1";
            this.label1.Size = new Size(344, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Forma nie będzie otwierana. Służy wyłącznie jako kontener dla raportu.";
            // 
            // rptTabelaNaglowkow
            // 
            this.rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            this.rptTabelaNaglowkow.ReportName = "New Report";
            // 
            // rptDetail
            // 
            this.rptDetail.ReportDefinition = resources.GetString("rptDetail.ReportDefinition");
            this.rptDetail.ReportName = "KPWyplatyPrzelewy Report";
            // 
            // rptRaportWyboru
            // 
            this.rptRaportWyboru.ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition");
            this.rptRaportWyboru.ReportName = "New Report";
            this.rptRaportWyboru.StartReport += new EventHandler(this.rptRaportWyboru_StartReport);
            // 
            // RptWydrukPrzelewow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 145);
            this.Controls.Add(this.label1);
            this.Name = "RptWydrukPrzelewow";
            this.Text = "RptWydrukPrzelewow";
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((ISupportInitialize)(this.rptDetail)).EndInit();
            ((ISupportInitialize)(this.rptRaportWyboru)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
