/*
 * Edit form for one production-order group. The constructor builds the fields; Wypelnij copies an
 * existing group into them; Zbuduj makes a new entity from them; Zapisz sends it to the
 * controller's add or modify method, depending on modyfikacja. A new group is placed in the
 * company's current period and starts out active.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>Dopisywanie i modyfikacja grupy zleceń produkcyjnych w bieżącym okresie.</summary>
    public class FrmXSZlecGrupyDM : FrmEdycjaSlownika<XSZlecGrupy>
    {
        private readonly CntrlXSZlecGrupy cntrl;
        private readonly InfraTextBox txtSymbol, txtNazwa, txtOpis;
        private readonly CheckBox chkAktywna;

        public FrmXSZlecGrupyDM(Uprawnienia upr, CntrlXSZlecGrupy cntrl)
            : base(upr, "Grupa zleceń")
        {
            this.cntrl = cntrl;
            txtSymbol = PoleTekstowe("Grupa:", 10, true);
            txtNazwa = PoleTekstowe("Nazwa:", 60, true);
            txtOpis = PoleTekstowe("Opis:", 255, false);
            chkAktywna = PoleWyboru("Aktywna:");
            // The default of checked applies only to a new group; Wypelnij overwrites it when
            // editing.
            chkAktywna.Checked = true;
            txtSymbol._CustomValidation += delegate(object s, CustomValidationEventArgs e)
            {
                // Duplicate symbols are checked only when adding, within the company's current
                // period; when editing, the symbol box is read-only.
                if (!modyfikacja && XSZlecGrupy.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, txtSymbol.Text.Trim()))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Grupa o tym symbolu już istnieje";
                }
            };
            infraFormExtender1.ExtendForm();
        }

        protected override void Wypelnij(XSZlecGrupy ent)
        {
            txtSymbol.Text = ent.syGrZlec;
            txtSymbol.ReadOnly = true;
            txtNazwa.Text = ent.naGrZlec;
            txtOpis.Text = ent.opis;
            // A null aktywna shows as unchecked.
            chkAktywna.Checked = ent.aktywna ?? false;
        }

        protected override XSZlecGrupy Zbuduj()
        {
            // When editing, period, symbol and status come from the edited group, so the key
            // cannot change; a new group gets an empty status. The login and current time are
            // stamped on every save.
            return new XSZlecGrupy(modyfikacja ? modyfikowany.okresO : CntrlXOkresy.okresFirmy.okresO,
                modyfikacja ? modyfikowany.syGrZlec : txtSymbol.Text.Trim(), txtNazwa.Text.Trim(), txtOpis.Text.Trim(),
                chkAktywna.Checked, modyfikacja ? modyfikowany.status : "", upr.Login, DateTime.Now);
        }

        protected override void Zapisz(XSZlecGrupy ent)
        {
            if (modyfikacja)
                cntrl.ModyfikujInt(ent);
            else
                cntrl.DodajInt(ent);
        }
    }
}
