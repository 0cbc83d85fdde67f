/*
 * A single dialog both adds a course entry (Dopisz) and changes one (Modyfikuj), and it builds its
 * fields in code through UkladOknaDopisania. Both entry methods prepare the fields and then call
 * ShowDialog, and only btnOk_Click sets the result. The result is a new KPKOPKursy built from the
 * fields, the operator's login and the current time. The caller reads it through the KPKOPKursy
 * property once ShowDialog has returned OK.
 */
using System;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// Adds or changes one course of the person (CtrlXKOPEWOS_KURSY.Dopisz/Modyfikuj): the start date
    /// and the course code are required; KPKOPKursy holds the result after OK.
    /// </summary>
    public class FrmXKOPEWOS_KURSY_Dopisz : Form
    {
        private readonly Infra.Bezpieczenstwo.Uprawnienia upr;
        private int nrEwid;
        /// <summary>
        /// Stays null until OK accepts the fields, so after Cancel the KPKOPKursy property returns
        /// null.
        /// </summary>
        private KPKOPKursy wynik;
        private readonly DateTimePicker dtpDataRozpoczecia;
        private readonly TextBox txtKodKursu;
        private readonly DateTimePicker dtpDataUkonczenia;
        private readonly TextBox txtNrDokumentu;
        private readonly TextBox txtKodSpecjalizacji;
        private readonly DateTimePicker dtpDataWaznosci;
        private readonly TextBox txtKodNastKursu;
        private readonly TextBox txtNazwaPodmiotu;
        private readonly TextBox txtKomentarz;

        public FrmXKOPEWOS_KURSY_Dopisz(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            // Each Pole or Data call places its row from the count of controls already on the
            // form, two per row (label and field). The nine fields therefore sit at y = 12, 40, …
            // 236, and Przyciski, called last, puts the buttons at 12 + 28·9 + 8 = 272. Any field
            // added after Przyciski would be placed over the buttons.
            this.upr = upr;
            // The start date is required, so it has no checkbox and always has a value. The other
            // two dates have checkboxes, and Wartosc returns null for them when they are
            // unchecked.
            dtpDataRozpoczecia = UkladOknaDopisania.Data(this, "Data rozpoczęcia", true);
            txtKodKursu = UkladOknaDopisania.Pole(this, "Kod kursu", new TextBox());
            dtpDataUkonczenia = UkladOknaDopisania.Data(this, "Data ukończenia", false);
            txtNrDokumentu = UkladOknaDopisania.Pole(this, "Nr dokumentu", new TextBox());
            txtKodSpecjalizacji = UkladOknaDopisania.Pole(this, "Kod specjalizacji", new TextBox());
            dtpDataWaznosci = UkladOknaDopisania.Data(this, "Data ważności", false);
            txtKodNastKursu = UkladOknaDopisania.Pole(this, "Kod następnego kursu", new TextBox());
            txtNazwaPodmiotu = UkladOknaDopisania.Pole(this, "Nazwa podmiotu", new TextBox());
            txtKomentarz = UkladOknaDopisania.Pole(this, "Komentarz", new TextBox());
            UkladOknaDopisania.Przyciski(this, "Kurs, szkolenie", btnOk_Click);
        }

        public KPKOPKursy KPKOPKursy
        {
            get { return wynik; }
        }

        public DialogResult Dopisz(int nrEwid, IWin32Window oknoRodzica)
        {
            this.nrEwid = nrEwid;
            return ShowDialog(oknoRodzica);
        }

        public DialogResult Modyfikuj(KPKOPKursy ent, IWin32Window oknoRodzica)
        {
            // The person's number is taken from the entry, so the record rebuilt on OK belongs to
            // the same person.
            nrEwid = (int)ent.nrEwid;
            // The start date and the course code are the key of the entry.
            UkladOknaDopisania.Ustaw(dtpDataRozpoczecia, ent.dataRozpoczecia);
            dtpDataRozpoczecia.Enabled = false;
            txtKodKursu.Text = ent.kodKursu;
            txtKodKursu.ReadOnly = true;
            UkladOknaDopisania.Ustaw(dtpDataUkonczenia, ent.dataUkonczenia);
            txtNrDokumentu.Text = ent.nrDokumentu;
            txtKodSpecjalizacji.Text = ent.kodSpecjalizacji;
            UkladOknaDopisania.Ustaw(dtpDataWaznosci, ent.dataWaznosci);
            txtKodNastKursu.Text = ent.kodNastKursu;
            txtNazwaPodmiotu.Text = ent.nazwaPodmiotu;
            txtKomentarz.Text = ent.komentarz;
            return ShowDialog(oknoRodzica);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the code is checked, since the start date cannot be empty. A code of spaces
            // alone is rejected because Wymagane trims the text.
            if (!UkladOknaDopisania.Wymagane(txtKodKursu, "Kod kursu"))
                return;
            // A new object is built even when changing an entry, so ent itself is never altered.
            // Only the code is trimmed; the other texts are passed as typed.
            wynik = new KPKOPKursy(nrEwid, dtpDataRozpoczecia.Value.Date, txtKodKursu.Text.Trim(), UkladOknaDopisania.Wartosc(dtpDataUkonczenia),
                txtNrDokumentu.Text, txtKodSpecjalizacji.Text, UkladOknaDopisania.Wartosc(dtpDataWaznosci), txtKodNastKursu.Text,
                txtNazwaPodmiotu.Text, txtKomentarz.Text, upr.Login, DateTime.Now);
            // This makes the ShowDialog call in Dopisz or Modyfikuj return OK.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
