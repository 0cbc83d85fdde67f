/*
 * Edits one parameter and saves it itself through Parametry.Dopisz or Parametry.Modyfikuj, with no
 * controller involved. The group combo lists the group symbols already in use and also accepts a
 * new one typed in. Picking an existing group copies its name into the group-name box. Dopisz
 * opens the dialog empty, and Modyfikuj fills it and locks the symbol. Both return ent, which
 * Zapisz sets only after a successful save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Licencje
{
    /// <summary>
    /// Dopisanie i zmiana parametru: grupa (symbol do wyboru z grup już używanych albo nowy, z nazwą),
    /// symbol parametru (klucz, przy zmianie tylko do odczytu), nazwa, typ (jeden znak) i opis dodatkowy.
    /// Okno samo zapisuje parametr; Dopisz i Modyfikuj zwracają zapisany parametr albo null po Anuluj.
    /// </summary>
    internal class FrmParametryDM : FrmEdycjaLicencji
    {
        /// <summary>
        /// Left in the default editable style, so a group symbol that is not in the list can be
        /// typed.
        /// </summary>
        private readonly ComboBox cmbSyGrupy = new ComboBox { Width = 200 };
        private readonly InfraTextBox txtNaGrupy = new InfraTextBox { _NazwaPola = "Nazwa grupy", _PoleWymagane = true, Width = 300 };
        private readonly InfraTextBox txtSyParam = new InfraTextBox { _NazwaPola = "Symbol", _PoleWymagane = true, Width = 200 };
        private readonly InfraTextBox txtNaParam = new InfraTextBox { _NazwaPola = "Nazwa", _PoleWymagane = true, Width = 300 };
        private readonly InfraTextBox txtTyp = new InfraTextBox { _NazwaPola = "Typ", _PoleWymagane = true, MaxLength = 1, CharacterCasing = CharacterCasing.Upper };
        private readonly InfraTextBox txtDodOpisParam = new InfraTextBox { _NazwaPola = "Opis", Multiline = true, Height = 60, Width = 300 };
        /// <summary>
        /// Items are added in the order of these rows, so a combo index is also a row index here.
        /// </summary>
        private readonly DataTable grupy;
        private Parametry ent;

        internal FrmParametryDM() : base("Słownik parametrów - ")
        {
            ClientSize = new System.Drawing.Size(450, 0);
            grupy = Parametry.DajSyGrupy();
            foreach (DataRow r in grupy.Rows)
                cmbSyGrupy.Items.Add(r["SyGrupy"].ToString());
            Pole("Grupa", cmbSyGrupy);
            Pole("Nazwa grupy", txtNaGrupy);
            Pole("Symbol", txtSyParam);
            Pole("Nazwa", txtNaParam);
            Pole("Typ", txtTyp);
            Pole("Opis", txtDodOpisParam);
            cmbSyGrupy.SelectedIndexChanged += cmbSyGrupy_SelectedIndexChanged;
            txtSyParam._CustomValidation += txtSyParam__CustomValidation;
        }

        internal Parametry Dopisz()
        {
            cmbSyGrupy.Select();
            Pokaz(false);
            return ent;
        }

        internal Parametry Modyfikuj(Parametry par)
        {
            // The group name is set after the symbol. If setting Text selects a matching item and
            // the handler copies that group's name, the parameter's own stored name still wins.
            cmbSyGrupy.Text = par.syGrupy;
            txtNaGrupy.Text = par.naGrupy;
            txtSyParam.Text = par.syParam;
            txtSyParam.ReadOnly = true;
            txtNaParam.Text = par.naParam;
            // A '\0' type stands for no type and shows as an empty box.
            txtTyp.Text = par.typ == '\0' ? "" : par.typ.ToString();
            txtDodOpisParam.Text = par.dodOpisParam;
            txtNaParam.Select();
            Pokaz(true);
            return ent;
        }

        /// <summary>Wybrana istniejąca grupa podpowiada swoją nazwę.</summary>
        private void cmbSyGrupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when typed text matches no item, and then the name box is left
            // as it is.
            if (cmbSyGrupy.SelectedIndex >= 0)
                txtNaGrupy.Text = grupy.Rows[cmbSyGrupy.SelectedIndex]["NaGrupy"].ToString();
        }

        private void txtSyParam__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!modyfikacja && txtSyParam.Text != "" && Parametry.CzyIstnieje(txtSyParam.Text))
            {
                e.ErrorMessage = "Parametr o tym symbolu jest już w słowniku.";
                e.CriticalError = true;
            }
        }

        protected override bool Zapisz()
        {
            // The combo has no required-field flag like the text boxes, so its symbol is checked
            // here; spaces alone count as empty.
            if (cmbSyGrupy.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Podaj symbol grupy.", "Uwaga!", this);
                return false;
            }
            // Only the group symbol is trimmed, and Text[0] takes the single type character that
            // the box allows.
            Parametry par = new Parametry(cmbSyGrupy.Text.Trim(), txtNaGrupy.Text, txtSyParam.Text, txtNaParam.Text,
                txtTyp.Text[0], txtDodOpisParam.Text);
            try
            {
                if (modyfikacja)
                    par.Modyfikuj();
                else
                    par.Dopisz();
            }
            catch (Exception ex)
            {
                if (modyfikacja)
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                else
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                return false;
            }
            ent = par;
            return true;
        }
    }
}
