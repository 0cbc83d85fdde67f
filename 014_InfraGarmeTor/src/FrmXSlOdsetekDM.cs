/*
 * Edits one interest-rate entry through a form built from labelled fields. For an existing entry,
 * Wypelnij fills the fields and locks the three key fields. Zbuduj always creates a new XSlOdsetek
 * from the current values. It copies the fields the form does not show, plus the creator and
 * creation time, from the entry being modified. Zapisz updates an existing entry; for a new one it
 * first checks that the key is free and then adds it through the controller.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dopisywanie i modyfikacja stawki odsetek: rodzaj stawki, data obowiązywania i numer kolejny
    /// (klucz), stawka roczna w procentach, próg, zaokrąglenie (miejsca po przecinku), opis, znaczniki.
    /// </summary>
    public class FrmXSlOdsetekDM : FrmEdycjaSlownika<XSlOdsetek>
    {
        /// <summary>Rodzaje stawek jak w wykazie (RodzajStawekOpis).</summary>
        private static readonly string[] rodzaje =
        {
            "P - Podatkowe", "O - Obniżone podatkowe", "U - Ustawowe", "M - Maksymalne", "W - Wewnętrzne", "H - Handlowe"
        };

        private readonly CntrlXSlOdsetek cntrl;
        private readonly ComboBox cmbRodzaj;
        private readonly InfraDateEdit dteDataOd;
        private readonly NumericUpDown nudNrKol, nudStawka, nudProg, nudZaokr;
        private readonly InfraTextBox txtOpis;
        private readonly CheckBox chkAktywne, chkDomyslne;

        internal FrmXSlOdsetekDM(Uprawnienia upr, CntrlXSlOdsetek cntrl)
            : base(upr, "Stawka odsetek")
        {
            this.cntrl = cntrl;
            cmbRodzaj = Pole("Rodzaj stawki:", new ComboBox());
            cmbRodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRodzaj.Items.AddRange(rodzaje);
            // Starting on the first type keeps SelectedIndex at 0 or more, which Zbuduj relies on
            // when it indexes the array.
            cmbRodzaj.SelectedIndex = 0;
            dteDataOd = Pole("Obowiązuje od:", new InfraDateEdit());
            dteDataOd.Value = DateTime.Today;
            nudNrKol = Pole("Numer kolejny:", new NumericUpDown());
            // The sequence number may range from 0 to 32767.
            nudNrKol.Maximum = 32767;
            nudStawka = Pole("Stawka roczna %:", new NumericUpDown());
            nudStawka.DecimalPlaces = 2;
            // The annual rate ranges from 0 to 1000 with two decimals, e.g. 11.25.
            nudStawka.Maximum = 1000;
            nudProg = Pole("Próg od:", new NumericUpDown());
            nudProg.DecimalPlaces = 2;
            nudProg.Maximum = 1000000000;
            nudZaokr = Pole("Zaokrąglenie (miejsca):", new NumericUpDown());
            // Rounding is a number of decimal places from 0 to 4.
            nudZaokr.Maximum = 4;
            txtOpis = PoleTekstowe("Opis:", 255, false);
            chkAktywne = PoleWyboru("Aktywna:");
            chkAktywne.Checked = true;
            chkDomyslne = PoleWyboru("Domyślna:");
            infraFormExtender1.ExtendForm();
        }

        protected override void Wypelnij(XSlOdsetek ent)
        {
            // Finds the entry whose first letter equals the stored type, e.g. 'U' gives index 2.
            // An unknown code makes FindIndex return -1, which Math.Max turns into the first
            // entry.
            cmbRodzaj.SelectedIndex = Math.Max(0, Array.FindIndex(rodzaje, r => r[0] == ent.rodzajStawek));
            // Null values become today's date, 0 or false, so every control gets a value.
            dteDataOd.Value = ent.dataOd ?? DateTime.Today;
            nudNrKol.Value = ent.nrKol ?? 0;
            // The three key fields are disabled when editing, so the key of the edited row stays
            // the same.
            cmbRodzaj.Enabled = false;
            dteDataOd.Enabled = false;
            nudNrKol.Enabled = false;
            nudStawka.Value = ent.stawka ?? 0;
            nudProg.Value = ent.progOd ?? 0;
            nudZaokr.Value = ent.zaokrOdsetek ?? 0;
            txtOpis.Text = ent.opis;
            chkAktywne.Checked = ent.aktywne ?? false;
            chkDomyslne.Checked = ent.domyslne ?? false;
        }

        protected override XSlOdsetek Zbuduj()
        {
            XSlOdsetek m = modyfikowany;
            // The type code is the first letter of the selected text, e.g. "H - Handlowe" gives
            // 'H', and the date loses its time part. For a new entry the unshown fields are "", ""
            // and null, and the creator and creation time are the current login and now. The
            // modifier and modification time always come from the current login and now.
            return new XSlOdsetek(rodzaje[cmbRodzaj.SelectedIndex][0], dteDataOd.Value.Date, (int)nudNrKol.Value,
                m != null ? m.sySlow : "", m != null ? m.syKth : "", m != null ? m.nrEwid : null, txtOpis.Text.Trim(),
                chkAktywne.Checked, chkDomyslne.Checked, nudStawka.Value, nudProg.Value, (int)nudZaokr.Value,
                m != null ? m.operZaloz : upr.Login, m != null ? m.dataCzasZaloz : DateTime.Now, upr.Login, DateTime.Now);
        }

        protected override void Zapisz(XSlOdsetek ent)
        {
            if (modyfikacja)
                cntrl.ModyfikujInt(ent);
            else
            {
                // Only new entries are checked for a duplicate key; a clash raises
                // InvalidOperationException before anything is added.
                if (XSlOdsetek.CzyIstnieje(ent.rodzajStawek, ent.dataOd, ent.nrKol))
                    throw new InvalidOperationException("Stawka tego rodzaju od tej daty z tym numerem już istnieje");
                cntrl.DodajInt(ent);
            }
        }
    }
}
