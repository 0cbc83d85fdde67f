/*
 * Edits one country. Wypelnij copies an entity into the controls, Zbuduj builds a new entity from
 * them, and Zapisz passes it to the controller's insert or update. Continent names are shown in
 * the combo and translated back to symbols when saving. The symbol is checked for duplicates on
 * add and becomes read-only on edit, which keeps the key fixed.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dopisywanie i modyfikacja państwa: symbol (klucz), nazwy, kontynent z listy Kontynenty,
    /// waluta, przynależności (UE, WTO, EFTA, LDC, DEV) i numeryczny kod ISO.
    /// </summary>
    public class FrmXPanstwaDM : FrmEdycjaSlownika<XPanstwa>
    {
        private readonly CntrlXPanstwa cntrl;
        private readonly InfraTextBox txtSymbol, txtNaPL, txtNaAng, txtWaluta, txtISO;
        private readonly ComboBox cmbKontynent;
        private readonly CheckBox chkUE, chkAktywne, chkWTO, chkEFTA, chkLDC, chkDEV;

        internal FrmXPanstwaDM(Uprawnienia upr, CntrlXPanstwa cntrl)
            : base(upr, "Państwo")
        {
            this.cntrl = cntrl;
            txtSymbol = PoleTekstowe("Symbol:", 2, true);
            txtNaPL = PoleTekstowe("Nazwa polska:", 60, true);
            txtNaAng = PoleTekstowe("Nazwa angielska:", 60, false);
            cmbKontynent = new ComboBox();
            cmbKontynent.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items are names. Wypelnij converts the stored symbol to a name, and Zbuduj converts
            // the chosen name back.
            cmbKontynent.Items.AddRange(Kontynenty.Kolekcja());
            Pole("Kontynent:", cmbKontynent);
            txtWaluta = PoleTekstowe("Waluta:", 3, false);
            txtISO = PoleTekstowe("Kod ISO:", 3, false);
            txtISO.EditMask = "999";
            chkUE = PoleWyboru("Unia Europejska:");
            chkWTO = PoleWyboru("WTO:");
            chkEFTA = PoleWyboru("EFTA:");
            chkLDC = PoleWyboru("LDC:");
            chkDEV = PoleWyboru("DEV:");
            chkAktywne = PoleWyboru("Aktywne:");
            chkAktywne.Checked = true;
            txtSymbol._CustomValidation += delegate(object s, CustomValidationEventArgs e)
            {
                // Only new entries are checked, since the symbol of an edited entry cannot change.
                if (!modyfikacja && cntrl.CzyIstnieje(txtSymbol.Text.Trim()))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Państwo o tym symbolu już istnieje";
                }
            };
            infraFormExtender1.ExtendForm();
        }

        protected override void Wypelnij(XPanstwa ent)
        {
            txtSymbol.Text = ent.CountryCode;
            txtSymbol.ReadOnly = true;
            txtNaPL.Text = ent.NamePl;
            txtNaAng.Text = ent.NameEn;
            cmbKontynent.SelectedItem = Kontynenty.Nazwa(ent.kontynent);
            txtWaluta.Text = ent.syWaluty;
            // Zero stands for no code and is shown blank.
            txtISO.Text = ent.NumericCode == 0 ? "" : ent.NumericCode.ToString();
            chkUE.Checked = ent.IsEu;
            chkWTO.Checked = ent.IsWto;
            chkEFTA.Checked = ent.IsEfta;
            chkLDC.Checked = ent.IsLdc;
            chkDEV.Checked = ent.IsDev;
            chkAktywne.Checked = ent.aktywne;
        }

        protected override XPanstwa Zbuduj()
        {
            int iso;
            // Blank or unparsable text leaves iso at 0, so a cleared field round-trips as no code.
            // For example, "040" is stored as 40 and shown later as "40".
            int.TryParse(txtISO.Text.Trim(), out iso);
            // Symbol and currency are upper-cased. An edit keeps the original symbol and status,
            // while a new entry gets an empty status.
            return new XPanstwa(modyfikacja ? modyfikowany.CountryCode : txtSymbol.Text.Trim().ToUpper(),
                txtNaPL.Text.Trim(), txtNaAng.Text.Trim(), Kontynenty.Symbol(Convert.ToString(cmbKontynent.SelectedItem)),
                chkUE.Checked, modyfikacja ? modyfikowany.status : "", chkAktywne.Checked, txtWaluta.Text.Trim().ToUpper(),
                chkWTO.Checked, chkEFTA.Checked, chkLDC.Checked, chkDEV.Checked, iso, upr.Login, DateTime.Now);
        }

        protected override void Zapisz(XPanstwa ent)
        {
            if (modyfikacja)
                cntrl.IntModyfikuj(ent);
            else
                cntrl.IntDodaj(ent);
        }
    }
}
