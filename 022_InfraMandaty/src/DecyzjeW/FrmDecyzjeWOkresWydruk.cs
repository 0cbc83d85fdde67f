/*
 * Prints decisions for a date range after recalculating the interest column of selected rows. A
 * row is recalculated when it is flagged for interest and its Upom value is above zero. The row
 * becomes a decision object, and the payment sum up to dataDo is taken. Interest to today is first
 * computed from the interest record of the active reminder. If anything in that path throws, a
 * second computation uses the decision's amount and due date after changes; if that also throws,
 * the row's interest is zero. The empty-data check, description row, shared binding and modal
 * print window follow, with the window disposed by a using block.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Report;
using System.Resources;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Rozbudowa;
using Wydruki.Prezentacja;
using Infra.Baza;
using Infra.Formy;
using Infra.Administracja;
using SCT;
using SCT.Okresy;
using Infra.Mandaty.OdsetkiW;
using Infra.Mandaty.Upomnienia;

#endregion

namespace Infra.Mandaty.DecyzjeW
{
    public class FrmDecyzjeWOkresWydruk : Form
    {
        #region Zmienne

        /// <summary>
        /// Permissions are used both for the interest controller and for the print window.
        /// </summary>
        private Uprawnienia upr; // uprawnienia
        CntrlDecyzjeW cntrl; // kontroler

        private IContainer components;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;

        #endregion

        #region Konstruktor

        public FrmDecyzjeWOkresWydruk(Uprawnienia upr, CntrlDecyzjeW cntrl)
        {
            // inicjalizacja
            InitializeComponent();

            // wpisanie uprawnien i kontrolera
            this.upr = upr;
            this.cntrl = cntrl;
        }

        #endregion

        #region Przygotowanie do wydruku

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSFrmDecyzjeWOkresWydruk ds = new DSFrmDecyzjeWOkresWydruk();
            DebtDecisionRecord.DajWszystkoFrmMDTDecyzjeOkresWydruk(ds, dataOd, dataDo);

            //obsługuję odsetki
            CntrlOdsetkiW cntrlInfOdsetki = new CntrlOdsetkiW(upr);
            // Walks the rows by index and writes the result back into the same typed row; the loop
            // does nothing when the table is empty.
            for (int i = 0; i < ds.MDTDecyzjeW.Rows.Count; i++)
            {
                // Only rows with WskOdsetki set and Upom greater than zero are recalculated; all
                // other rows keep the Odsetki value loaded by the data call.
                if ((ds.MDTDecyzjeW[i].WskOdsetki) && (ds.MDTDecyzjeW[i].Upom > 0))
                {
                    // The row is turned into a decision object so its amount, payments and due
                    // date after changes can be read in the fallback calculation.
                    DebtDecisionRecord temp = DebtDecisionRecord.DataRow2MDTDecyzjeW(ds.MDTDecyzjeW[i]);
                    // The payment sum is counted up to dataDo and is the first argument to both
                    // interest calculations.
                    decimal sumaWplat = PaymentDetail.DajSumeOdsetek(temp, dataDo);

                    // Any exception in this block, from any of the three lookups or from reading
                    // an empty value, sends the row to the fallback calculation below.
                    try
                    {
                        //mam Upomnienie
                        MDTUpomnieniaW upom = MDTUpomnieniaW.DajAktywneUpomnienie(ds.MDTDecyzjeW[i].NrDec);
                        MDTUpomnieniaOdsetkiW odsetki1 = MDTUpomnieniaOdsetkiW.DajObiektOdsetki(ds.MDTDecyzjeW[i].NrDec, upom.nrUpomnienia);
                        MDTUpomnieniaOdsetkiW odsetki2 = MDTUpomnieniaOdsetkiW.DajObiektOdsetki(ds.MDTDecyzjeW[i].NrDec, upom.nrUpomnienia);
                        

                        // Here the amount comes from the interest record's naleznosc and the start
                        // date from its dataOd; interest runs to today, not to dataDo.
                        ds.MDTDecyzjeW[i].Odsetki = cntrlInfOdsetki.NaliczOdsetki(
                            sumaWplat, 
                            odsetki2.naleznosc.Value, 
                            DateTime.Today, 
                            odsetki1.dataOd.Value, 
                            "N", 
                            false, 
                            false);

                    }
                    catch
                    {
                        try
                        {
                            // Fallback amount is the changed decision amount minus payments net of
                            // Upom: amount 1000, paid 300 and Upom 20 give 1000 − (300 − 20) =
                            // 720, with interest counted from the due date after changes.
                            ds.MDTDecyzjeW[i].Odsetki = cntrlInfOdsetki.NaliczOdsetki(
                            sumaWplat,
                            temp.KwotaDecyzjiPoZmianach() - (temp.Zaplacono() - ds.MDTDecyzjeW[i].Upom),
                            DateTime.Today,
                            temp.TerminPlatnosciPoZmianach().Value,
                            "N", 
                            false, 
                            false);
                        }
                        catch
                        {
                            // When both calculations throw, the row prints zero interest and the
                            // printout goes on.
                            ds.MDTDecyzjeW[i].Odsetki = 0;
                        }
                    }
                }
            }


            // sprawdzenie czy istnieja dane do przyygotowania wydruku
            if (ds.MDTDecyzjeW.Rows.Count == 0)
            {
                // This check comes after the interest loop, which has no rows to visit when the
                // table is empty.
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów");
                return;
            }

            // opis parametrow
            string rapParam = "Decyzje za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            // Adds the single description row with the period in the current culture's short date
            // format.
            ds.RapWyboru.AddRapWyboruRow(rapParam);

            // przypisanie DataSource'ow
            BindingSource bs = new BindingSource(ds, "MDTDecyzjeW");

            // The three table reports share one BindingSource and therefore one row list,
            // including the recalculated Odsetki values.
            this.rptDetale.DataSource.Recordset = bs;
            this.rptTabelaNaglowkow.DataSource.Recordset = bs;
            this.rptTabelaNumerow.DataSource.Recordset = bs;
            this.rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            // przygotowanie wydruku
            using (FrmWydruk frmWydruk = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-OKRESW",
                this.rptRapWyboru, null, this.rptTabelaNaglowkow, this.rptTabelaNumerow, this.rptDetale, null, null, true, null, bs, new Dictionary<string, string>(), new string[] { }))
            {
                // The using block disposes the print window whether the dialog was shown, skipped
                // because Anuluj was set, or interrupted by an exception.
                if (!frmWydruk.Anuluj)
                {
                    frmWydruk.ShowDialog(this);
                }
            }
        }

        #endregion

        #region Komponenty

        /// <summary>
        /// Releases the designer container when one exists, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four report components and loads each layout from the form's resources by
        /// key inside BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDecyzjeWOkresWydruk));
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkow = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.rptRapWyboru = new C1.Win.C1Report.C1Report();
            ((ISupportInitialize)(this.rptDetale)).BeginInit();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
            ((ISupportInitialize)(this.rptRapWyboru)).BeginInit();
            this.SuspendLayout();
            // rptDetale
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "MDTDecyzje Report";
            // rptTabelaNaglowkow
            this.rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            this.rptTabelaNaglowkow.ReportName = "MDTDecyzje Report";
            // rptTabelaNumerow
            this.rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
            this.rptTabelaNumerow.ReportName = "MDTDecyzje Report";
            // rptRapWyboru
            this.rptRapWyboru.ReportDefinition = resources.GetString("rptRapWyboru.ReportDefinition");
            this.rptRapWyboru.ReportName = "RapWyboru Report";
            // formularz
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeOkresWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((ISupportInitialize)(this.rptDetale)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
