/*
 * Prints reminders from a DSMDTUpomnieniaWydruk dataset through one of four C1 report layouts,
 * each shown in a modal print preview owned by the caller's form. Every print method first
 * rewrites rows of the passed dataset in place, chiefly prefixing the decision number when the
 * global parameter "05NumDec" reads "True". It then binds the table to its report and opens the
 * preview. The interest variant also fills a text column per row and can hide a label, driven by
 * further global parameters, with optional toast messages for tracing.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Automaty;

namespace Infra.Mandaty
{
    public partial class FrmMDTUpomnieniaWydruk : System.Windows.Forms.Form
    {
        /// <summary>
        /// Permission context from the caller; used only to build the interest controller when a
        /// payment date is computed.
        /// </summary>
        private Uprawnienia upr;

        public FrmMDTUpomnieniaWydruk(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
        }

        //FRONT
        public void DrukujPrzody(DSMDTUpomnieniaWydruk ds,  Form frm)
        {
            // The parameter text is compared with bool.TrueString, so only the exact,
            // case-sensitive "True" switches prefixing on. Rows are changed in the caller's
            // dataset, so they keep the prefixed number after the preview closes.
            if (MDTParGlob.DajObiekt("05NumDec").tekstParam == bool.TrueString)
            {
                for (int i = 0; i < ds.MDTUpomnienia.Rows.Count; i++)
                {
                    // Front and back layouts prefix every row without the "!!!" check or the zero
                    // padding used by the other two methods.
                    ds.MDTUpomnienia[i].NrDec = "WITD.DI.0152." + ds.MDTUpomnienia[i].NrWITD + ds.MDTUpomnienia[i].NrDec;
                }
            }

            // The report reads the table directly, and the using block disposes the preview once
            // the modal dialog returns.
            rptUpomnienieFront.DataSource.Recordset = ds.MDTUpomnienia;
            using (C1PrintPreviewForm f = new C1PrintPreviewForm())
            {
                f.Raport = rptUpomnienieFront;
                f.ShowDialog(frm);
            }
        }

        //TYLY
        public void DrukujTyly(DSMDTUpomnieniaWydruk ds, Form frm)
        {
            if (MDTParGlob.DajObiekt("05NumDec").tekstParam == bool.TrueString)
            {
                for (int i = 0; i < ds.MDTUpomnienia.Rows.Count; i++)
                {
                    ds.MDTUpomnienia[i].NrDec = "WITD.DI.0152." + ds.MDTUpomnienia[i].NrWITD + ds.MDTUpomnienia[i].NrDec;
                }
            }
            rptUpomnienieBack.DataSource.Recordset = ds.MDTUpomnienia;
            using (C1PrintPreviewForm f = new C1PrintPreviewForm())
            {
                f.Raport = rptUpomnienieBack;
                f.ShowDialog(frm);
            }
        }

        //Zwykle
        public void DrukujUpomnienia(DSMDTUpomnieniaWydruk ds, Form frm)
        {
            if (MDTParGlob.DajObiekt("05NumDec").tekstParam == bool.TrueString)
            {
                for (int i = 0; i < ds.MDTUpomnienia.Rows.Count; i++)
                {
                    // Rows whose number starts with "!!!" keep it unchanged.
                    if (!(ds.MDTUpomnienia[i].NrDec.StartsWith("!!!")))
                    {
                        // A number with '/' at index 3 gets a leading zero, so "123/45" becomes
                        // "0123/45" before the fixed prefix and NrWITD are put in front. NrDec
                        // must have at least four characters here, or the index lookup throws.
                        ds.MDTUpomnienia[i].NrDec = "WITD.DI.0152." + ds.MDTUpomnienia[i].NrWITD + (ds.MDTUpomnienia[i].NrDec[3] == '/' ? "0" + ds.MDTUpomnienia[i].NrDec : ds.MDTUpomnienia[i].NrDec);
                    }
                }
            }
            rptUpomnienie.DataSource.Recordset = ds.MDTUpomnienia;
            using (C1PrintPreviewForm f = new C1PrintPreviewForm())
            {
                f.Raport = rptUpomnienie;
                f.ShowDialog(frm);
            }
        }

        public void DrukujUpomnieniaOds(DSMDTUpomnieniaWydruk ds, Form frm)
        {

            // When "10KomDiag" is "True", toast messages mark each stage so a run can be followed
            // on screen.
            bool DiagnozaKomunikatow = MDTParGlob.DajObiekt("10KomDiag").tekstParam == bool.TrueString;

            MDTParGlob numDec = MDTParGlob.DajObiekt("05NumDec");
            for (int i = 0; i < ds.MDTUpomnienia.Rows.Count; i++)
            {
                // The city parameter is read again for every row, and any value containing "WROC"
                // once upper-cased selects the computed interest text.
                if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
                {
                    if (DiagnozaKomunikatow)
                    {
                        InfraToastNotifier.Informacja("Opcja - Wrocław", "");
                    }

                    // Finds the stored reminder by its number to reach its decision, then takes
                    // that decision's payment term after changes. A missing term throws at .Value.
                    var dec = MDTDecyzje.DajObiekt(MDTUpomnienia.DajObiekt(ds.MDTUpomnienia[i].NrUpomnienia).nrDec);
                    var cntrlOds = new Odsetki.CntrlOdsetki(upr);

                    // Interest runs from the day after the date returned by DajDatePlatnosci, so a
                    // returned 14th prints the 15th in the current culture's short date format.
                    // Any earlier TekstKol is replaced.
                    ds.MDTUpomnienia[i].TekstKol = "Odsetki za zwłokę z tytułu niezapłacenia należności w terminie naliczane od dnia " + cntrlOds.DajDatePlatnosci(dec.TerminPlatnosciPoZmianach(null).Value, false).AddDays(1).ToShortDateString();
                    if (DiagnozaKomunikatow)
                    {
                        InfraToastNotifier.Informacja("TekstKol ustawione", "");
                    }
                }
                else
                {
                    // Here the existing TekstKol is kept and the issue date is appended to it.
                    ds.MDTUpomnienia[i].TekstKol += ds.MDTUpomnienia[i].DataWyst.ToShortDateString();
                    if (DiagnozaKomunikatow)
                    {
                        InfraToastNotifier.Informacja("TekstKol ustawione", "");
                    }
                }

                // Same decision-number rewrite as DrukujUpomnienia, done inside the same row loop.
                if (numDec.tekstParam == bool.TrueString)
                {
                    if (DiagnozaKomunikatow)
                    {
                        InfraToastNotifier.Informacja("NumDec", "");
                    }

                    if (!(ds.MDTUpomnienia[i].NrDec.StartsWith("!!!")))
                    {
                        ds.MDTUpomnienia[i].NrDec = "WITD.DI.0152." + ds.MDTUpomnienia[i].NrWITD + (ds.MDTUpomnienia[i].NrDec[3] == '/' ? "0" + ds.MDTUpomnienia[i].NrDec : ds.MDTUpomnienia[i].NrDec);
                        if (DiagnozaKomunikatow)
                        {
                            InfraToastNotifier.Informacja("NumDec ustawione", "");
                        }
                    }
                }
            }
            rptUpomOds.DataSource.Recordset = ds.MDTUpomnienia;
            using (C1PrintPreviewForm f = new C1PrintPreviewForm())
            {
                if (DiagnozaKomunikatow)
                {
                    InfraToastNotifier.Informacja("Forma wydruku przygotowana", "");
                }
                // Only an exact "False" hides the label. Nothing here sets it visible again, so on
                // this form instance it stays hidden for later calls.
                if (MDTParGlob.DajObiekt("70InfOdsN").tekstParam == bool.FalseString)
                    rptUpomOds.Sections[SectionTypeEnum.Detail].Fields["lblInfOdsetkiNiewymagalne"].Visible = false;
                f.Raport = rptUpomOds;
                f.ShowDialog(frm);

                if (DiagnozaKomunikatow)
                {
                    InfraToastNotifier.Informacja("Upomnienie wydrukowane", "");
                }
            }
        }

    }
}
