/*
 * Collects the print conditions for an employment report of group R1, R2 or R3 and returns them as
 * one WarunkiWydruku object. The constructor fills the person status list and passes the
 * permissions and the report's question numbers to the condition controls. Load shrinks the form
 * when the condition panels need less room than the form offers. Shown and the selection control's
 * date event keep the R2 panel's contract date in step with that control. OK validates the form,
 * has each control add its values to one object, stores it in DaneWprowadzone and closes with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.KP.RaportyOZatrudnionych
{
    public partial class FrmRaportyWydrukWarunki : Form
    {
        private Uprawnienia upr;
        private CntrlRaportyOZatrudnionych cntrl;
        private Dziedzinowa.KPRaportyTytuly raport;
        private int[] lpPytanRaportu;
        private string[] syKolumnRaportu;

        public FrmRaportyWydrukWarunki(Uprawnienia upr, CntrlRaportyOZatrudnionych cntrl,
            Dziedzinowa.KPRaportyTytuly raport, int[] lpPytanRaportu, string[] syKolumnRaportu)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.raport = raport;
            this.lpPytanRaportu = lpPytanRaportu;
            this.syKolumnRaportu = syKolumnRaportu;
            // The report symbol is shown as the prefix before the report number, which Load fills
            // in.
            pskNumerRaportu.CzlonPrzed = raport.syRaportu;
            List<Typy.KodOpis> kody = new List<Typy.KodOpis>
            {
                new Typy.KodOpis("W", "Wszyscy"),
                new Typy.KodOpis("P", "Pracownik"),
                new Typy.KodOpis("U", "Uczeń"),
                new Typy.KodOpis("T", "Tymczasowy"),
                new Typy.KodOpis("S", "Stażysta")
            };
            // "Osoba obca" is offered only for R1 and R2, the same two groups for which
            // btnOK_Click sets UwzglednijOsobyObce.
            if (raport.syRaportu == "R1" || raport.syRaportu == "R2")
                kody.Add(new Typy.KodOpis("O", "Osoba obca"));
            bdsStatusOsoby.DataSource = new ObjectBindingList<Typy.KodOpis>(kody);
            ucWarunkiSelekcji1.Uprawnienia = upr;
            ucWarunkiSelekcji1.GrupaRaportu = raport.syRaportu;
            ucWarunkiGrupyR11.LpPytanDoPokazania = lpPytanRaportu;
            ucWarunkiGrupyR11.Uprawnienia = upr;
            ucWarunkiGrupyR21.LpPytanDoPokazania = lpPytanRaportu;
            ucWarunkiGrupyR21.Uprawnienia = upr;
            ucWarunkiGrupyR31.LpPytanDoPokazania = lpPytanRaportu;
            ucWarunkiGrupyR31.Uprawnienia = upr;
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Stays null until OK passes validation, so callers should read it only after the dialog
        /// returns DialogResult.OK.
        /// </summary>
        public WarunkiWydruku DaneWprowadzone
        {
            get; private set;
        }

        private void FrmRaportyWydrukWarunki_Load(object sender, EventArgs e)
        {
            // Only R3 makes the contract-valid-on date in the R2 panel required.
            if (raport.syRaportu == "R3")
                ucWarunkiGrupyR21.UmowyWazneWDniuWymagane = true;
            pskNumerRaportu.Text = raport.nrRaportu.ToString();

            int topUcWarunkiSelekcji1 = ucWarunkiSelekcji1.Top + ucWarunkiSelekcji1.Height;
            int heightDostepnyPnlPytania = pnlPytania.ClientSize.Height - topUcWarunkiSelekcji1;
            int heightPotrzebnyWszystkichR123 = ucWarunkiGrupyR11.Height + ucWarunkiGrupyR21.Height + ucWarunkiGrupyR31.Height;
            // When the panels fit, the form loses the spare height and moves down by half of it to
            // keep its centre. For example, 600 available and 500 needed shrinks it by 100 and
            // moves it down by 50. MinimumSize is lowered first, never below 0, so the new Height
            // is not held at the old minimum.
            if (heightPotrzebnyWszystkichR123 < heightDostepnyPnlPytania)
            {
                int dodatkowaWysokosc = heightDostepnyPnlPytania - heightPotrzebnyWszystkichR123;
                MinimumSize = new Size(
                    MinimumSize.Width,
                    Math.Max(0, MinimumSize.Height - dodatkowaWysokosc));               
                Height -= dodatkowaWysokosc;
                Top += dodatkowaWysokosc / 2;
            }
        }

        private void FrmRaportyWydrukWarunki_Shown(object sender, EventArgs e)
        {
            // Copies the date once at startup; later changes arrive through
            // ucWarunkiSelekcji1_DataUstaleniaWarunkowZatrChanged.
            ucWarunkiGrupyR21.UmowyWazneWDniu = ucWarunkiSelekcji1.DataUstaleniaWarunkowZatr;
            cmbStatusOsoby.Select();
            cmbStatusOsoby.Focus();

            // Scrolls the panel back to its top after the form is shown.
            if (pnlPytania.VerticalScroll != null && pnlPytania.VerticalScroll.Minimum >= 0)
                pnlPytania.VerticalScroll.Value = 0;         
        }

        private void ucWarunkiSelekcji1_DataUstaleniaWarunkowZatrChanged(object sender, EventArgs e)
        {
            ucWarunkiGrupyR21.UmowyWazneWDniu = ucWarunkiSelekcji1.DataUstaleniaWarunkowZatr;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                WarunkiWydruku warunki = new WarunkiWydruku();
                warunki.SyRaportu = raport.syRaportu;
                warunki.NrRaportu = raport.nrRaportu.Value;
                warunki.LpPytan = lpPytanRaportu;
                warunki.SyKolumn = syKolumnRaportu;
                // Keeps only the first character of the selected Kod, so "P" becomes 'P'.
                warunki.StatusOsob = cmbStatusOsoby.SelectedValue.ToString()[0];
                warunki.UwzglednijOsobyObce = (raport.syRaportu == "R1" || raport.syRaportu == "R2");
                warunki.DodajOsobyObceBezUmowy = (raport.syRaportu == "R1");
                // Each control writes its own fields into the same object, after the report-level
                // fields set above.
                ucWarunkiSelekcji1.DajWartosci(warunki);
                ucWarunkiGrupyR11.DajWartosci(warunki);
                ucWarunkiGrupyR21.DajWartosci(warunki);
                ucWarunkiGrupyR31.DajWartosci(warunki);
                DaneWprowadzone = warunki;

                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
