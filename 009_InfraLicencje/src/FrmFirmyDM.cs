/*
 * Edits one firm whose Id is typed by the user. Dodaj opens the dialog empty, and Modyfikuj fills
 * it and locks the Id. Both return ent after Pokaz, and Zapisz sets ent only when the controller
 * call succeeds. The Id box's custom validation rejects text that is not an integer and, when
 * adding, an Id already in the dictionary.
 */
using System;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Licencje
{
    /// <summary>
    /// Dopisanie i zmiana firmy. Id firmy podaje użytkownik (baza go nie nadaje) i przy dopisaniu
    /// musi być liczbą, której nie ma jeszcze w słowniku; przy zmianie Id jest tylko do odczytu.
    /// Dodaj i Modyfikuj zwracają zapisaną firmę albo null po Anuluj.
    /// </summary>
    internal class FrmFirmyDM : FrmEdycjaLicencji
    {
        private readonly CntrlFirmy cntrl;
        /// <summary>
        /// Nine characters keep a digit string within int, since 999999999 is below 2147483647.
        /// </summary>
        private readonly InfraTextBox txtId = new InfraTextBox { _NazwaPola = "Id", _PoleWymagane = true, MaxLength = 9 };
        private readonly InfraTextBox txtNazwa = new InfraTextBox { _NazwaPola = "Nazwa", _PoleWymagane = true, MaxLength = 100, Width = 300 };
        private Firmy ent;

        internal FrmFirmyDM(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlFirmy cntrl) : base("Słownik firm - ")
        {
            this.cntrl = cntrl;
            ClientSize = new System.Drawing.Size(450, 0);
            Pole("Id", txtId);
            Pole("Nazwa", txtNazwa);
            txtId._CustomValidation += txtId__CustomValidation;
        }

        internal Firmy Dodaj()
        {
            txtId.Select();
            Pokaz(false);
            return ent;
        }

        internal Firmy Modyfikuj(Firmy firma)
        {
            txtId.Text = firma.id.ToString();
            txtId.ReadOnly = true;
            txtNazwa.Text = firma.nazwa;
            txtNazwa.Select();
            Pokaz(true);
            return ent;
        }

        private void txtId__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            int id;
            // TryParse also fails on empty text and on a sign alone, so these cases get this
            // message too.
            if (!int.TryParse(txtId.Text, out id))
            {
                e.ErrorMessage = "Id firmy musi być liczbą całkowitą.";
                e.CriticalError = true;
            }
            else if (!modyfikacja && Firmy.CzyIstnieje(id))
            {
                e.ErrorMessage = "Firma o tym Id jest już w słowniku.";
                e.CriticalError = true;
            }
        }

        protected override bool Zapisz()
        {
            // int.Parse sits outside the try, so it relies on the Id validation having accepted
            // the text.
            Firmy firma = new Firmy(int.Parse(txtId.Text), txtNazwa.Text);
            try
            {
                if (modyfikacja)
                    cntrl.ModyfikujInt(firma);
                else
                    cntrl.DodajInt(firma);
            }
            catch (Exception ex)
            {
                if (modyfikacja)
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                else
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                return false;
            }
            ent = firma;
            return true;
        }
    }
}
