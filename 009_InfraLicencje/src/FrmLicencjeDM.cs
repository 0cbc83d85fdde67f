using System;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.Licencje
{
    /// <summary>
    /// Dopisanie i zmiana licencji firmy na system: firma i system (klucz, przy zmianie zablokowane),
    /// ilość stanowisk (0 - bez limitu) i termin ważności, ustawiany w oknie FrmTerminowosc. Licencja
    /// bezterminowa ma datę 1753-01-01 (najmniejszą datę okna), którą lista licencji pokazuje jako brak
    /// daty. Dodaj i Modyfikuj zwracają zapisaną licencję albo null po Anuluj.
    /// </summary>
    internal class FrmLicencjeDM : FrmEdycjaLicencji
    {
        private readonly CntrlLicencje cntrl;
        private readonly DSFirmy dsFirmy = new DSFirmy();
        private readonly DSSystemy dsSystemy = new DSSystemy();
        private readonly ComboBox cmbFirma = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        private readonly ComboBox cmbSystem = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        private readonly NumericUpDown nudIloscStanowisk = new PoleLiczby { Minimum = 0, Maximum = 100000 };
        private readonly Button btnTermin = new Button { Width = 300 };
        private bool bezterminowa;
        private DateTime dataWaznosci = DateTime.Today.AddYears(1);
        private Licencje ent;

        internal FrmLicencjeDM(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlLicencje cntrl) : base("Licencje - ")
        {
            this.cntrl = cntrl;
            ClientSize = new System.Drawing.Size(450, 0);
            // Mono wiąże listy rozwijane z danymi dopiero przy pokazaniu okna, a Modyfikuj wybiera firmę i system wcześniej.
            cmbFirma.BindingContext = cmbSystem.BindingContext = BindingContext;
            Firmy.DajWszystko(dsFirmy);
            Systemy.DajWszystko(dsSystemy);
            cmbFirma.DataSource = dsFirmy.Firmy;
            cmbFirma.DisplayMember = "Nazwa";
            cmbFirma.ValueMember = "Id";
            cmbSystem.DataSource = dsSystemy.Systemy;
            cmbSystem.DisplayMember = "Nazwa";
            cmbSystem.ValueMember = "Id";
            Pole("Firma", cmbFirma);
            Pole("System", cmbSystem);
            Pole("Ilość stanowisk", nudIloscStanowisk);
            Pole("Termin ważności", btnTermin);
            btnTermin.Click += btnTermin_Click;
            PokazTermin();
        }

        internal Licencje Dodaj()
        {
            cmbFirma.Select();
            Pokaz(false);
            return ent;
        }

        internal Licencje Modyfikuj(Licencje licencja)
        {
            cmbFirma.SelectedValue = licencja.firma;
            cmbSystem.SelectedValue = licencja.system;
            cmbFirma.Enabled = false;
            cmbSystem.Enabled = false;
            nudIloscStanowisk.Value = Math.Max(0, licencja.iloscStanowisk);
            bezterminowa = licencja.bezterminowa;
            dataWaznosci = licencja.dataWaznosci;
            PokazTermin();
            nudIloscStanowisk.Select();
            Pokaz(true);
            return ent;
        }

        private void PokazTermin()
        {
            btnTermin.Text = bezterminowa ? "Bezterminowo" : dataWaznosci.ToShortDateString();
        }

        private void btnTermin_Click(object sender, EventArgs e)
        {
            FrmTerminowosc frm = new FrmTerminowosc(dataWaznosci, bezterminowa);
            frm.ShowDialog(this);
            if (frm.anuluj)
                return;
            bezterminowa = frm.bezterminowo;
            dataWaznosci = frm.dataWaznosci;
            PokazTermin();
        }

        protected override bool Zapisz()
        {
            if (cmbFirma.SelectedValue == null || cmbSystem.SelectedValue == null)
            {
                OknaDialogowe.AsteriskSzablon("Wybierz firmę i system.", "Uwaga!", this);
                return false;
            }
            Licencje licencja = new Licencje(bezterminowa, dataWaznosci, (int)nudIloscStanowisk.Value,
                (int)cmbFirma.SelectedValue, (int)cmbSystem.SelectedValue);
            if (!modyfikacja && Licencje.CzyIstnieje(licencja.firma, licencja.system))
            {
                OknaDialogowe.AsteriskSzablon("Firma ma już licencję na ten system.", "Uwaga!", this);
                return false;
            }
            try
            {
                if (modyfikacja)
                    cntrl.ModyfikujInt(licencja);
                else
                    cntrl.DodajInt(licencja);
            }
            catch (Exception ex)
            {
                if (modyfikacja)
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                else
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                return false;
            }
            ent = licencja;
            return true;
        }

        /// <summary>
        /// NumericUpDown Mono zostawia znacznik tekstu zmienianego przez kontrolkę, gdy pokazany tekst się nie zmienił,
        /// i bierze za taki następny wpisany tekst, który wtedy nie dochodzi do Value; .NET go zeruje.
        /// </summary>
        private class PoleLiczby : NumericUpDown
        {
            protected override void UpdateEditText()
            {
                base.UpdateEditText();
                ChangingText = false;
            }
        }
    }
}
