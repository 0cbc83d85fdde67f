/*
 * Edits one province: its symbol, name and two-digit GUS code. When adding, the symbol is checked
 * against existing provinces. When modifying, Wypelnij makes the symbol read-only and Zbuduj keeps
 * the original symbol and status. Saving a change passes the GUS code from before the edit to
 * IntModyfikuj together with the new entity.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dopisywanie i modyfikacja województwa. Zmiana kodu GUS przechodzi przez kontroler razem
    /// z kodami powiatów i gmin województwa, dlatego do zapisu idzie też kod sprzed zmiany.
    /// </summary>
    public class FrmXSlWojDM : FrmEdycjaSlownika<XSlWoj>
    {
        private readonly CntrlXSlWoj cntrl;
        private readonly InfraTextBox txtSymbol;
        private readonly InfraTextBox txtNazwa;
        private readonly InfraTextBox txtGus;

        internal FrmXSlWojDM(Uprawnienia upr, CntrlXSlWoj cntrl)
            : base(upr, "Województwo")
        {
            this.cntrl = cntrl;
            txtSymbol = PoleTekstowe("Symbol:", 2, true);
            txtNazwa = PoleTekstowe("Nazwa:", 40, true);
            txtGus = PoleTekstowe("Kod GUS:", 2, false);
            // The "00" mask allows at most two digits.
            txtGus.EditMask = "00";
            txtSymbol._CustomValidation += delegate(object s, CustomValidationEventArgs e)
            {
                // The duplicate check runs only when adding; when modifying, the symbol is
                // read-only and kept from the original.
                if (!modyfikacja && cntrl.CzyIstnieje(txtSymbol.Text.Trim()))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Województwo o tym symbolu już istnieje";
                }
            };
            infraFormExtender1.ExtendForm();
        }

        protected override void Wypelnij(XSlWoj ent)
        {
            txtSymbol.Text = ent.syWoj;
            txtSymbol.ReadOnly = true;
            txtNazwa.Text = ent.nWojew;
            txtGus.Text = ent.kodGus;
        }

        protected override XSlWoj Zbuduj()
        {
            // A new province gets an empty status; when modifying, the status and symbol come from
            // the original, whatever the text box shows.
            return new XSlWoj(txtNazwa.Text.Trim(), modyfikacja ? modyfikowany.status : "",
                txtGus.Text.Trim(), modyfikacja ? modyfikowany.syWoj : txtSymbol.Text.Trim(), upr.Login, DateTime.Now);
        }

        protected override void Zapisz(XSlWoj ent)
        {
            if (modyfikacja)
                cntrl.IntModyfikuj(ent, modyfikowany.kodGus);
            else
                cntrl.IntDodaj(ent);
        }
    }
}
