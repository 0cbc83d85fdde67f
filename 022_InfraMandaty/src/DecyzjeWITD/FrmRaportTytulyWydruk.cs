/*
 * Prints decisions together with their correspondence from a dataset the caller has already
 * filled. PokazWydruk checks for rows, adds a caption row, and binds the master reports and a
 * detail subreport. It then opens the shared FrmWydruk preview.
 */
using System.Windows.Forms;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;
using System.Collections.Generic;
using Infra.Formy;


namespace Infra.Mandaty.DecyzjeWITD
{
    public partial class FrmRaportTytulyWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlDecyzjeWITD cntrl;
        public FrmRaportTytulyWydruk(Uprawnienia upr, CntrlDecyzjeWITD cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, string text, DSRaportTytuly ds)
        {
            // Only the Decyzje table is checked. If it is empty, a toast is shown and nothing is
            // printed.
            if (ds.Decyzje.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            // This changes the caller's dataset, so calling twice with the same ds leaves two
            // caption rows.
            ds.RapWyboru.AddRapWyboruRow(text);
            BindingSource bsTabele = new BindingSource(ds, "Decyzje");
            // This source follows the current row of bsTabele through the relation, so the
            // Podraport subreport lists only that decision's correspondence.
            BindingSource bsTabeleDetale = new BindingSource(bsTabele, "FK_Decyzje_Korespondencja");

            rptDetale.DataSource.Recordset = bsTabele;
            rptDetale.Fields["Podraport"].Subreport.DataSource.Recordset = bsTabeleDetale;

            rptTabelaNaglowkow.DataSource.Recordset = bsTabele;
            rptTabelaNumerow.DataSource.Recordset = bsTabele;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            // This uses a longer FrmWydruk constructor than the monthly printout does. The form is
            // disposed whether or not Anuluj skips the preview.
            FrmWydruk frm = new FrmWydruk(oknoRodzica, this.upr, "MDT", "MDT-DEC-TYTWYKWYDRWITD", this.rptRapWyboru, null,
                this.rptTabelaNaglowkow, this.rptTabelaNumerow,
                this.rptDetale, null, null, true, null, bsTabele, new Dictionary<string, string>(), new string[] { });

            if (!frm.Anuluj)
            {
                frm.ShowDialog(this);
            }
            frm.Dispose();

        }
    }
}
