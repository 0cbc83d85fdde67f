/*
 * Shows reminder printouts in a modal print preview, using four report components built into the
 * form. Each print method binds the caller's dataset table MDTUpomnieniaW to one report and opens
 * a preview window owned by the given form. The preview is disposed after it closes, while the
 * report stays on this form and can be shown again. The method for reminders with interest first
 * rewrites the decision number and the interest text in each row, based on two global parameters.
 * The permissions passed to the constructor are used only for that interest calculation.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Automaty;
using Infra.Formy;
using NFK;
using Infra.DBAccess;
using System.Data.SqlClient;
using System.Linq;
using Infra.Decyzje;
using Wydruki.Prezentacja;
namespace Infra.Mandaty {
    public partial class FrmMDTUpomnieniaWWydruk : Form {
        /// <summary>
        /// Permissions handed to the interest controller in DrukujUpomnieniaOds.
        /// </summary>
        private Uprawnienia upr;
        public FrmMDTUpomnieniaWWydruk(Uprawnienia upr) {
            InitializeComponent();
            this.upr = upr;
        }

        public void DrukujPrzody(DSMDTUpomnieniaWWydruk ds,Form frm)
        {
            // The recordset must be assigned before the preview opens, because the report reads
            // its rows from it when it renders.
            rptUpomnienieFront.DataSource.Recordset = ds.MDTUpomnieniaW;
            using (C1PrintPreviewForm frmpv = new C1PrintPreviewForm())
            {
                frmpv.Raport = rptUpomnienieFront;
                frmpv.ShowDialog(frm);
            }
        }
        public void DrukujTyly(DSMDTUpomnieniaWWydruk ds, Form frm)
        {
            rptUpomnienieBack.DataSource.Recordset = ds.MDTUpomnieniaW;
            using (C1PrintPreviewForm frmpv = new C1PrintPreviewForm())
            {
                frmpv.Raport = rptUpomnienieBack;
                frmpv.ShowDialog(frm);
            }
        }


        public void DrukujUpomnienia(DSMDTUpomnieniaWWydruk ds, Form frm)
        {
            rptUpomnienie.DataSource.Recordset = ds.MDTUpomnieniaW;
            using (C1PrintPreviewForm frmpv = new C1PrintPreviewForm())
            {
                frmpv.Raport = rptUpomnienie;
                frmpv.ShowDialog(frm);
            }
        }


        public void DrukujUpomnieniaOds(DSMDTUpomnieniaWWydruk ds, Form frm)
        {
            // uzupelninie brakujacej czesci numeru dec 

            MDTParGlob nd = MDTParGlob.DajObiekt("05NumDec");
            MDTParGlob miasto = MDTParGlob.DajObiekt("50Miasto");

            // The decision numbers are completed only when the parameter text equals "True"
            // exactly; the interest text is set on every row.
                foreach (DSMDTUpomnieniaWWydruk.MDTUpomnieniaWRow row in ds.MDTUpomnieniaW.Rows) {

                    if(nd.tekstParam == Boolean.TrueString){
                        // Pads a decision number whose slash is at index 3 to four leading digits,
                        // so "123/20" becomes "0123/20" and the result is "WITD.DI.0152." + NrWITD
                        // + "0123/20". These changes are written back into the caller's dataset,
                        // so a second call on the same dataset adds the prefix again.
                        if (row.NrDec.IndexOf('/') == 3) { row.NrDec = "0" + row.NrDec; }
                        row.NrDec = "WITD.DI.0152." + row.NrWITD + row.NrDec;
                    }
                        // The city text is upper-cased before the search, so "Wrocław" matches.
                        // The decision is found through the reminder's stored decision number. If
                        // that decision has no payment term, .Value throws.
                        if (miasto.tekstParam.ToUpper().Contains("WROC"))
                        {
                            DebtDecisionRecord dec = DebtDecisionRecord.GetByNumber(MDTUpomnieniaW.DajObiekt(row.NrUpomnienia).nrDec);
                            OdsetkiW.CntrlOdsetkiW cnod = new OdsetkiW.CntrlOdsetkiW(upr);
                            row.TekstKol = "Odsetki za zwłokę z tytułu niezapłacenia należności w terminie naliczane od dnia "
                                + cnod.DajDatePlatnosci(dec.TerminPlatnosciPoZmianach(null).Value,false).AddDays(1).ToShortDateString();
                        }
                        else {
                            // Appends the issue date to whatever text the row already holds,
                            // instead of replacing it.
                            row.TekstKol += row.DataWyst.ToShortDateString();
                        }
                        
                }


            rptUpomOds.DataSource.Recordset = ds.MDTUpomnieniaW;
            using (C1PrintPreviewForm frmpv = new C1PrintPreviewForm())
            {
                frmpv.Raport = rptUpomOds;
                frmpv.ShowDialog(frm);
            }
        }
    }
}
