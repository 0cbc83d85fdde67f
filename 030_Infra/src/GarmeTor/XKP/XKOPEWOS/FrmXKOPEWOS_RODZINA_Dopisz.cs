/*
 * A single dialog adds or changes one family member, with its fields laid out in code by
 * UkladOknaDopisania. The record it fills is set up before ShowDialog: Dopisz creates a blank one
 * keyed by the values it is given, while Modyfikuj uses the caller's own object. btnOk_Click then
 * writes the fields, the login and the current time into that record, and only after the required
 * names pass the check.
 */
using System;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// Adds or changes one family member of the person (CtrlXKOPEWOS_RODZINA.Dopisz/Modyfikuj). The
    /// caller gives the member's number (LpCzR) and the person's name for the title; the surname and
    /// the first name are required. XKOPRodzina holds the result after OK; fields this dialog does not
    /// show keep the values of the changed record.
    /// </summary>
    public class FrmXKOPEWOS_RODZINA_Dopisz : Form
    {
        private readonly Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// This is not null once Dopisz or Modyfikuj has run, even after Cancel, so callers tell
        /// the outcome only from the DialogResult.
        /// </summary>
        private XKOPRodzina wynik;
        private readonly TextBox txtKodPokrew;
        private readonly TextBox txtNazwisko;
        private readonly TextBox txtImie1;
        private readonly TextBox txtImie2;
        private readonly TextBox txtPesel;
        private readonly DateTimePicker dtpDataUrodz;
        private readonly CheckBox chkCzyUbezpZUS;
        private readonly DateTimePicker dtpDataOdZUS;
        private readonly DateTimePicker dtpDataDoZUS;

        public FrmXKOPEWOS_RODZINA_Dopisz(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
            txtKodPokrew = UkladOknaDopisania.Pole(this, "Kod pokrewieństwa", new TextBox());
            txtNazwisko = UkladOknaDopisania.Pole(this, "Nazwisko", new TextBox());
            txtImie1 = UkladOknaDopisania.Pole(this, "Imię", new TextBox());
            txtImie2 = UkladOknaDopisania.Pole(this, "Drugie imię", new TextBox());
            // MaxLength limits only the length of the PESEL; nothing here checks its digits.
            txtPesel = UkladOknaDopisania.Pole(this, "PESEL", new TextBox { MaxLength = 11 });
            dtpDataUrodz = UkladOknaDopisania.Data(this, "Data urodzenia", false);
            chkCzyUbezpZUS = UkladOknaDopisania.Pole(this, "Ubezpieczony w ZUS", new CheckBox());
            dtpDataOdZUS = UkladOknaDopisania.Data(this, "Ubezpieczenie od", false);
            dtpDataDoZUS = UkladOknaDopisania.Data(this, "Ubezpieczenie do", false);
            UkladOknaDopisania.Przyciski(this, "Członek rodziny", btnOk_Click);
        }

        public XKOPRodzina XKOPRodzina
        {
            get { return wynik; }
        }

        public DialogResult Dopisz(string sySlow, int nrEwid, int lpCzR, string nazwiskoImiona, IWin32Window oknoRodzica)
        {
            wynik = new XKOPRodzina();
            wynik.sySlow = sySlow;
            wynik.nrEwid = nrEwid;
            wynik.lpCzR = lpCzR;
            // Appends the person's name to the "Członek rodziny" title that Przyciski set in the
            // constructor.
            Text += " - " + nazwiskoImiona;
            return ShowDialog(oknoRodzica);
        }

        public DialogResult Modyfikuj(XKOPRodzina ent, string nazwiskoImiona, IWin32Window oknoRodzica)
        {
            // Because the caller's object is edited in place, the fields this dialog does not show
            // keep their values. The object changes only when OK is accepted, since every write is
            // in btnOk_Click.
            wynik = ent;
            txtKodPokrew.Text = ent.kodPokrew;
            txtNazwisko.Text = ent.nazwisko;
            txtImie1.Text = ent.imie1;
            txtImie2.Text = ent.imie2;
            txtPesel.Text = ent.pesel;
            UkladOknaDopisania.Ustaw(dtpDataUrodz, ent.dataUrodz);
            // A null flag shows as unchecked, and OK then saves it as false.
            chkCzyUbezpZUS.Checked = ent.czyUbezpZUS == true;
            UkladOknaDopisania.Ustaw(dtpDataOdZUS, ent.dataOdZUS);
            UkladOknaDopisania.Ustaw(dtpDataDoZUS, ent.dataDoZUS);
            Text += " - " + nazwiskoImiona;
            return ShowDialog(oknoRodzica);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The checks short-circuit. With both names empty, only the surname message appears
            // and the surname takes the focus.
            if (!UkladOknaDopisania.Wymagane(txtNazwisko, "Nazwisko") || !UkladOknaDopisania.Wymagane(txtImie1, "Imię"))
                return;
            // The relationship code is stored as typed, while the names and PESEL are trimmed.
            wynik.kodPokrew = txtKodPokrew.Text;
            wynik.nazwisko = txtNazwisko.Text.Trim();
            wynik.imie1 = txtImie1.Text.Trim();
            wynik.imie2 = txtImie2.Text.Trim();
            wynik.pesel = txtPesel.Text.Trim();
            // An unchecked date picker gives null here.
            wynik.dataUrodz = UkladOknaDopisania.Wartosc(dtpDataUrodz);
            wynik.czyUbezpZUS = chkCzyUbezpZUS.Checked;
            wynik.dataOdZUS = UkladOknaDopisania.Wartosc(dtpDataOdZUS);
            wynik.dataDoZUS = UkladOknaDopisania.Wartosc(dtpDataDoZUS);
            wynik.oper = upr.Login;
            wynik.dataCzas = DateTime.Now;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
