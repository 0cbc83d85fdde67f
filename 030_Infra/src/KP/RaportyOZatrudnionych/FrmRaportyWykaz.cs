/*
 * Lists one operator's report definitions of one kind, identified by syRaportu, and adds printing
 * to the shared delete behaviour of FrmRaportyWykazBaza. Loading and deletion go through the
 * controller for that symbol. Printing collects the chosen report's question numbers and column
 * symbols from the loaded DataSet and asks for print conditions in one dialog. Only on OK does it
 * show the result grid in a second dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.RaportyOZatrudnionych
{
    //---------------------------------------------------------------
    //FrmRaportyWykaz - wykaz raportów o zatrudnionych jednego rodzaju (R1, R2, R3) operatora:
    //wydruk wg warunków (siatka) i usunięcie definicji.
    //---------------------------------------------------------------
    public class FrmRaportyWykaz : FrmRaportyWykazBaza
    {
        private CntrlRaportyOZatrudnionych cntrl;
        private string syRaportu;
        private Button btnDrukuj = new Button(), btnUsun = new Button(), btnZamknij = new Button();

        /// <summary>
        /// The symbol also appears in the title, e.g. Raporty o zatrudnionych (R2).
        /// </summary>
        public FrmRaportyWykaz(Uprawnienia upr, CntrlRaportyOZatrudnionych cntrl, string syRaportu)
            : base(upr, "Raporty o zatrudnionych (" + syRaportu + ")")
        {
            this.cntrl = cntrl;
            this.syRaportu = syRaportu;
            // Buttons appear in call order; Usuń uses the base handler, which asks for
            // confirmation.
            Przycisk(btnDrukuj, "Drukuj", btnDrukuj_Click);
            Przycisk(btnUsun, "Usuń", btnUsun_Click);
            Przycisk(btnZamknij, "Zamknij", delegate { Close(); });
            // Esc closes the list through Zamknij.
            CancelButton = btnZamknij;
        }

        protected override void OdswiezWykaz()
        {
            cntrl.DajDaneWykaz(ds, syRaportu);
        }

        protected override void UsunDefinicje(DSRaportyWykaz.KPRaportyTytulyRow raport)
        {
            cntrl.UsunDefinicjeRaportu(syRaportu, raport.NrRaportu);
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            DSRaportyWykaz.KPRaportyTytulyRow raport = WybranyRaportZKomunikatem();
            if (raport == null)
            {
                return;
            }
            // Example: report 5 of kind R2 gives the filter NrRaportu = 5 AND SyRaportu = 'R2',
            // used for both the question table and the column table.
            string warunekRaportu = "NrRaportu = " + raport.NrRaportu + " AND SyRaportu = '" + syRaportu + "'";
            int[] lpPytan = ds.KPRaportyPytania.Select(warunekRaportu)
                .Select(p => ((DSRaportyWykaz.KPRaportyPytaniaRow)p).LpPytania).ToArray();
            // Columns come sorted by LpKolumny, so their order follows the definition.
            string[] syKolumn = ds.KPRaportyKolumny.Select(warunekRaportu, "LpKolumny")
                .Select(k => ((DSRaportyWykaz.KPRaportyKolumnyRow)k).SyKolumny).ToArray();
            WarunkiWydruku warunki;
            using (FrmRaportyWydrukWarunki frm = new FrmRaportyWydrukWarunki(upr, cntrl, KPRaportyTytuly.DajObiekt(syRaportu, raport.NrRaportu), lpPytan, syKolumn))
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The conditions are read before the dialog is disposed; cancelling ends printing
                // here.
                warunki = frm.DaneWprowadzone;
            }
            using (FrmRaportWydrukSiatka frm = new FrmRaportWydrukSiatka(upr, cntrl, warunki))
            {
                frm.ShowDialog(this);
            }
        }
    }
}
