/*
 * Edits one permission: its symbol, its description and its special flag. Dodaj opens the dialog
 * empty, and Modyfikuj fills it and locks the symbol. Both return ent after Pokaz. Zapisz builds
 * the permission from the boxes and sends it to the controller's DodajInt or ModyfikujInt. It sets
 * ent only when that call does not throw. When adding, the symbol box's validation rejects a
 * symbol that is already in the dictionary.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Licencje
{
    /// <summary>
    /// Dopisanie i zmiana uprawnienia: symbol (klucz, przy zmianie tylko do odczytu), opis i znacznik
    /// uprawnienia specjalnego (nienadawanego domyślnie nowej firmie). Dodaj i Modyfikuj zwracają
    /// zapisane uprawnienie albo null po Anuluj.
    /// </summary>
    internal class FrmUprawnieniaDM : FrmEdycjaLicencji
    {
        private readonly CntrlUprawnienia cntrl;
        /// <summary>
        /// Typed letters are turned into capitals, so a symbol entered as admin is saved and
        /// checked as ADMIN.
        /// </summary>
        private readonly InfraTextBox txtId = new InfraTextBox { _NazwaPola = "Symbol", _PoleWymagane = true, CharacterCasing = CharacterCasing.Upper, MaxLength = 50, Width = 200 };
        private readonly InfraTextBox txtOpis = new InfraTextBox { _NazwaPola = "Opis", _PoleWymagane = true, MaxLength = 250, Width = 300 };
        private readonly CheckBox chkSpecjalne = new CheckBox { Text = "Uprawnienie specjalne", AutoSize = true };
        private Uprawnienia ent;

        internal FrmUprawnieniaDM(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlUprawnienia cntrl) : base("Słownik uprawnień - ")
        {
            this.cntrl = cntrl;
            ClientSize = new System.Drawing.Size(450, 0);
            Pole("Symbol", txtId);
            Pole("Opis", txtOpis);
            // The label is empty because the check box carries its own caption.
            Pole("", chkSpecjalne);
            txtId._CustomValidation += txtId__CustomValidation;
        }

        internal Uprawnienia Dodaj()
        {
            txtId.Select();
            Pokaz(false);
            return ent;
        }

        internal Uprawnienia Modyfikuj(Uprawnienia uprawnienie)
        {
            txtId.Text = uprawnienie.id;
            txtId.ReadOnly = true;
            txtOpis.Text = uprawnienie.opis;
            chkSpecjalne.Checked = uprawnienie.specjalne;
            txtOpis.Select();
            Pokaz(true);
            return ent;
        }

        private void txtId__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // An empty symbol skips the lookup, and a locked symbol on change is its own row, so
            // the duplicate check runs only for a non-empty symbol when adding.
            if (!modyfikacja && txtId.Text != "" && Uprawnienia.CzyIstnieje(txtId.Text))
            {
                e.ErrorMessage = "Uprawnienie o tym symbolu jest już w słowniku.";
                e.CriticalError = true;
            }
        }

        protected override bool Zapisz()
        {
            Uprawnienia uprawnienie = new Uprawnienia(txtId.Text, txtOpis.Text, chkSpecjalne.Checked);
            try
            {
                if (modyfikacja)
                    cntrl.ModyfikujInt(uprawnienie);
                else
                    cntrl.DodajInt(uprawnienie);
            }
            catch (Exception ex)
            {
                // On failure the matching add or change message is shown and false is returned, so
                // ent keeps its earlier value.
                if (modyfikacja)
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                else
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                return false;
            }
            ent = uprawnienie;
            return true;
        }
    }
}
