/*
 * Binds the reminder rows of a caller-supplied dataset to one of four report definitions and shows
 * that report modally in a print preview owned by the caller's form. The preview is disposed as
 * each call ends. The form itself is never shown here: it only holds the reports and the
 * permission object. DrukujUpomnieniaOds first rewrites NrDec and TekstKol in the caller's rows,
 * so the dataset leaves the call changed.
 */
using System;
using System.Windows.Forms;
using Wydruki.Prezentacja;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    public partial class FrmMDTUpomnieniaWITDWydruk : Form
    {
        /// <summary>
        /// Permission object passed on to the interest controller built in DrukujUpomnieniaOds.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;

        public FrmMDTUpomnieniaWITDWydruk(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
        }

        public void DrukujPrzody(DSMDTUpomnieniaWITDWydruk ds, Form frm)
        {
            // The preview is modal, so the method returns only after the user closes it.
            rptUpomnienieFront.DataSource.Recordset = ds.MDTUpomnieniaWITD;
            using (C1PrintPreviewForm prv = new C1PrintPreviewForm())
            {
                prv.Raport = rptUpomnienieFront;
                prv.ShowDialog(frm);
            }
        }

        public void DrukujTyly(DSMDTUpomnieniaWITDWydruk ds, Form frm)
        {
            rptUpomnienieBack.DataSource.Recordset = ds.MDTUpomnieniaWITD;
            using (C1PrintPreviewForm prv = new C1PrintPreviewForm())
            {
                prv.Raport = rptUpomnienieBack;
                prv.ShowDialog(frm);
            }
        }

        public void DrukujUpomnienia(DSMDTUpomnieniaWITDWydruk ds, Form frm)
        {
            rptUpomnienie.DataSource.Recordset = ds.MDTUpomnieniaWITD;
            using (C1PrintPreviewForm prv = new C1PrintPreviewForm())
            {
                prv.Raport = rptUpomnienie;
                prv.ShowDialog(frm);
            }
        }

        public void DrukujUpomnieniaOds(DSMDTUpomnieniaWITDWydruk ds, Form frm)
        {
            // Both parameters are read once per call, before the loop, and are used for every row.
            MDTParGlob pg = MDTParGlob.DajObiekt("05NumDec_");
            MDTParGlob miasto = MDTParGlob.DajObiekt("50Miasto");
            // Only the exact string "True" enables renumbering; the date texts are set on every
            // row.
                foreach (DSMDTUpomnieniaWITDWydruk.MDTUpomnieniaWITDRow row in ds.MDTUpomnieniaWITD.Rows)
                {
                  if (pg.tekstParam == bool.TrueString)
                  {
                    // A three-character part before the slash is padded to four: "123/45" becomes
                    // "0123/45", then "WITD.DI.0152." + NrWITD + "0123/45". The result is written
                    // back into the caller's row, so the same dataset passed in again gets the
                    // prefix a second time.
                    if (row.NrDec.IndexOf('/') == 3)
                        row.NrDec = "0" + row.NrDec;
                    row.NrDec = "WITD.DI.0152." + row.NrWITD + row.NrDec;
                  }

                    // ToUpper makes the match case-insensitive, so any city value containing
                    // "wroc" takes this branch and replaces TekstKol. Every other value keeps
                    // TekstKol and appends the issue date to it.
                    if (miasto.tekstParam.ToUpper().Contains("WROC"))
                    {                        
                        // The decision is found through the stored reminder's nrDec, not through
                        // row.NrDec, which the renumbering above may already have changed.
                        var dec = MDTDecyzjeWITD.FindByDecisionNumber(MDTUpomnieniaWITD.DajObiekt(row.NrUpomnienia).nrDec);
                        var ctrlOds = new Infra.Mandaty.OdsetkiWITD.CntrlOdsetkiWITD(upr);
                        // Interest runs from the day after the payment date that the interest
                        // controller derives from the decision's changed term. For example, a
                        // payment date on the 10th gives text ending with the 11th, in the current
                        // culture's short date format.
                        row.TekstKol = "Odsetki za zwłokę z tytułu niezapłacenia należności w terminie naliczane od dnia " + ctrlOds.DajDatePlatnosci(dec.TerminPlatnosciPoZmianach().Value, false).AddDays(1).ToShortDateString();
                    }
                    else
                        row.TekstKol = row.TekstKol + row.DataWyst.ToShortDateString();
                }
            // The binding follows the loop, so the report prints the rewritten rows.
            rptUpomOds.DataSource.Recordset = ds.MDTUpomnieniaWITD;
            using (C1PrintPreviewForm prv = new C1PrintPreviewForm())
            {
                prv.Raport = rptUpomOds;
                prv.ShowDialog(frm);
            }
        }
    }
}
