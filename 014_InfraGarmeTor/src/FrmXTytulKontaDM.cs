/*
 * Edits one bank account title. The constructor builds the code and description fields and a
 * duplicate-code check for new entries. Wypelnij loads an existing title, Zbuduj creates a new
 * XTytulKonta from the fields, and Zapisz calls the controller's add or modify method according to
 * the inherited modyfikacja flag.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>Dopisywanie i modyfikacja tytułu konta bankowego.</summary>
    public class FrmXTytulKontaDM : FrmEdycjaSlownika<XTytulKonta>
    {
        private readonly CntrlXTytulKonta cntrl;
        private readonly InfraTextBox txtKod;
        private readonly InfraTextBox txtOpis;

        internal FrmXTytulKontaDM(Uprawnienia upr, CntrlXTytulKonta cntrl)
            : base(upr, "Tytuł konta")
        {
            this.cntrl = cntrl;
            txtKod = PoleTekstowe("Kod:", 10, true);
            txtOpis = PoleTekstowe("Opis:", 100, true);
            txtKod._CustomValidation += delegate(object s, CustomValidationEventArgs e)
            {
                // Only a new code is checked for uniqueness. The check uses the trimmed text,
                // which matches what Zbuduj stores.
                if (!modyfikacja && cntrl.CzyIstnieje(txtKod.Text.Trim()))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Tytuł konta o tym kodzie już istnieje";
                }
            };
            infraFormExtender1.ExtendForm();
        }

        protected override void Wypelnij(XTytulKonta ent)
        {
            txtKod.Text = ent.kodTytuluKonta;
            // The code is the key, so it is locked once an existing title is loaded.
            txtKod.ReadOnly = true;
            txtOpis.Text = ent.opis;
        }

        protected override XTytulKonta Zbuduj()
        {
            // When editing, the original code is kept even if the box changed. The login and
            // current time are stamped on every save.
            return new XTytulKonta(modyfikacja ? modyfikowany.kodTytuluKonta : txtKod.Text.Trim(), txtOpis.Text.Trim(), upr.Login, DateTime.Now);
        }

        protected override void Zapisz(XTytulKonta ent)
        {
            if (modyfikacja)
                cntrl.IntModyfikuj(ent);
            else
                cntrl.IntDodaj(ent);
        }
    }
}
