/*
 * Prints the payments recorded against one decision. It loads them into a typed dataset and stamps
 * every row with the decision number, date and amount to print. It then adds one header row
 * describing the decision, binds four report definitions to that data and hands them to the shared
 * print dialog. The form itself is never shown; it only holds the report components and owns the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Report;
using Wydruki.Prezentacja;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    public partial class FrmWplatyWITDWydruk : Form
    {
        #region Pola
        Uprawnienia upr;
        CntrlMDTWplatyWITD cntrl;
        MDTDecyzjeWITD decyzja;        
        #endregion

        #region Konstruktor
        public FrmWplatyWITDWydruk(Uprawnienia upr, CntrlMDTWplatyWITD cntrl, MDTDecyzjeWITD decyzja)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            this.decyzja = decyzja;

        }
        #endregion
        public void PokazWydruk(IWin32Window oknoRodzica)
        {            
            DSFrmWplatyWITDWydruk ds = new DSFrmWplatyWITDWydruk();

            // Fills ds.MDTWplatyWITD with this decision's payments, ordered by payment date.
            MDTWplatyWITD.DajWszystko(decyzja, ds);


            // Later overrides win: title amount over court amount over GITD amount over the
            // decision's own amount. For example, with a GITD amount of 500 and a court amount of
            // 300 both set, 300 is printed. wskGITD, CourtIndicator and wskTytul must hold values
            // because .Value is read.
            decimal kwotaDecyzji = (decimal)decyzja.DecisionAmount;
            DateTime dataWystawienia = (DateTime)decyzja.dataWystawienia;
            string nrDec = decyzja.nrDec;
            string opisNrDec = "Decyzja numer: " + decyzja.nrDec;

            //Jeżeli jest WSK z GITD to bierzemy dane z GITD
            if (decyzja.wskGITD.Value && decyzja.kwotaGITD != null)
            {
                kwotaDecyzji = (decimal)decyzja.kwotaGITD;
                // Jeżeli jest wypełnione pole z numerem decyzji GITD to wyświetlammy numer, jeżeli nie to wyświetamy tą z decyzji WITD
                if (decyzja.nrDecGITD != "")
                {
                    nrDec = decyzja.nrDecGITD;
                    opisNrDec = "Decyzja GITD numer: " + decyzja.nrDecGITD + " uchylająca decyzję numer: " + decyzja.nrDec;
                }
                // The GITD date replaces the issue date even when nrDecGITD is empty and the WITD
                // number is kept.
                dataWystawienia = (DateTime)decyzja.dataRozstGITD;
            }

            if (decyzja.CourtIndicator.Value && decyzja.CourtAmount != null)
            {
                kwotaDecyzji = (decimal)decyzja.CourtAmount;
            }

            if (decyzja.wskTytul.Value && decyzja.kwotaTytul != null)
            {
                kwotaDecyzji = (decimal)decyzja.kwotaTytul;
            }

            foreach (DSFrmWplatyWITDWydruk.MDTWplatyWITDRow row in ds.MDTWplatyWITD.Rows)
            {
                // DataDec keeps the original issue date, while DrukDataDec carries the date chosen
                // above.
                row.DataDec = (DateTime)decyzja.dataWystawienia;
                row.DrukDataDec = dataWystawienia;
                row.DrukNrDec = nrDec;
                row.KwotaDec = (decimal)kwotaDecyzji;
            }

            ds.RapWyboru.AddRapWyboruRow(opisNrDec);

            // The three main reports share one BindingSource so they walk the same rows; the
            // header report reads the one-row RapWyboru table directly.
            BindingSource bs = new BindingSource(ds, "MDTWplatyWITD");
            rptDetale.DataSource.Recordset = bs;
            rptTabelaNaglowkow.DataSource.Recordset = bs;
            rptTabelaNumerow.DataSource.Recordset = bs;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            FrmWydruk wyd = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-WPLATYWITD",
                rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bs, new Dictionary<string, string>());

            // When the dialog reports Anuluj it is never shown, but it is disposed either way.
            if (!wyd.Anuluj)
                wyd.ShowDialog(this);
            wyd.Dispose();
        }


    }
}
