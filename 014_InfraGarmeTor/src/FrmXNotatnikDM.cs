/*
 * Edits one note in the generic dictionary editor. Wypelnij copies an existing note into the
 * controls, Zbuduj writes them back into a note object, and Zapisz sends it to the controller as
 * an insert or an update depending on modyfikacja. Note groups are read once in the constructor,
 * so groups added later appear only in a new editor.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dopisywanie i modyfikacja notatki: grupa notatek (XGrNotatek), treść w trzech częściach,
    /// znaczniki aktywna i poufna (poufną widzi tylko utajniający).
    /// </summary>
    public class FrmXNotatnikDM : FrmEdycjaSlownika<XNotatnik>
    {
        private readonly CntrlXNotatnik cntrl;
        private readonly ComboBox cmbGrupa;
        private readonly InfraTextBox txt1, txt2, txt3;
        private readonly CheckBox chkAktywna, chkPoufna;

        public FrmXNotatnikDM(Uprawnienia upr, CntrlXNotatnik cntrl)
            : base(upr, "Notatka")
        {
            this.cntrl = cntrl;
            DSXGrNotatek grupy = new DSXGrNotatek();
            XGrNotatek.DajWszystko(grupy);
            cmbGrupa = Pole("Grupa:", new ComboBox());
            cmbGrupa.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (DSXGrNotatek.XGrNotatekRow r in grupy.XGrNotatek)
                cmbGrupa.Items.Add(r.GrNotatek);
            txt1 = PoleTekstowe("Notatka:", 255, true);
            txt2 = PoleTekstowe("", 255, false);
            txt3 = PoleTekstowe("", 255, false);
            chkAktywna = PoleWyboru("Aktywna:");
            chkAktywna.Checked = true;
            chkPoufna = PoleWyboru("Poufna:");
            infraFormExtender1.ExtendForm();
        }

        protected override void Wypelnij(XNotatnik ent)
        {
            // Items are plain group strings, so selection matches by string equality.
            cmbGrupa.SelectedItem = ent.grNotatek;
            txt1.Text = ent.notatka1;
            txt2.Text = ent.notatka2;
            txt3.Text = ent.notatka3;
            // A missing flag shows as unchecked.
            chkAktywna.Checked = ent.IsActive ?? false;
            chkPoufna.Checked = ent.poufna ?? false;
        }

        protected override XNotatnik Zbuduj()
        {
            // An edit changes the existing object in place, while a new note starts from the
            // controller's template.
            XNotatnik x = modyfikacja ? modyfikowany : cntrl.NowaNotatka();
            // Convert.ToString turns a missing selection into an empty string.
            x.grNotatek = Convert.ToString(cmbGrupa.SelectedItem);
            x.notatka1 = txt1.Text.Trim();
            x.notatka2 = txt2.Text.Trim();
            x.notatka3 = txt3.Text.Trim();
            x.IsActive = chkAktywna.Checked;
            x.poufna = chkPoufna.Checked;
            // The confidential operator is set only the first time the note is marked. Later
            // edits, or unchecking the box, keep the stored login.
            if (chkPoufna.Checked && string.IsNullOrEmpty(x.operPoufny))
                x.operPoufny = upr.Login;
            // Every save stamps the current login and time, for new and edited notes alike.
            x.oper = upr.Login;
            x.dataCzas = DateTime.Now;
            return x;
        }

        protected override void Zapisz(XNotatnik ent)
        {
            if (modyfikacja)
                cntrl.ModyfikujInt(ent);
            else
                cntrl.DopiszInt(ent);
        }
    }
}
