/*
 * Edits one entry of a miscellaneous dictionary in a modal dialog. Callers use Dopisz or Modyfikuj
 * rather than ShowDialog, because those store the dictionary and the edited entry that UstawPola
 * and the OK handler read. UstawPola asks the controller which of the code, GUS and ZUS fields can
 * be typed. OK checks the code and name against the dictionary through the controller and builds
 * Wynik, leaving saving to the caller.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Widok
{
    using Infra.Bezpieczenstwo;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Slowniki.KPSlRozne.Logika;
    using Infra.Standardy;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Adding or changing one entry of a miscellaneous dictionary. The code is typed only in a dictionary
    /// with user codes ('K'); an automatically numbered one gets its code from the logic after OK. The GUS
    /// and ZUS codes are typed only where the dictionary keeps those classifications. Wynik holds the entry
    /// after OK; it is not saved here.
    /// </summary>
    public class FrmKPSlRozneDM : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlFrmKPSlRozneDM cntrl;
        private KPSlowniki slownik;
        /// <summary>
        /// Null while adding; the OK handler uses it to tell adding from changing and to keep the
        /// old code and classifications.
        /// </summary>
        private KPSlRozne modyfikowany;
        private KPSlRozne wynik;

        private readonly TextBox txtKod = new TextBox { Name = "txtKod" };
        private readonly TextBox txtNazwa = new TextBox { Name = "txtNazwa" };
        private readonly TextBox txtOpis = new TextBox { Name = "txtOpis" };
        private readonly TextBox txtKodGUS = new TextBox { Name = "txtKodGUS" };
        private readonly TextBox txtKodZus = new TextBox { Name = "txtKodZus" };
        private readonly CheckBox chkDomyslny = new CheckBox { Name = "chkDomyslny" };
        private readonly Button btnOK = new Button { Name = "btnOK" };
        private readonly Button btnAnuluj = new Button { Name = "btnAnuluj" };

        public FrmKPSlRozneDM(Uprawnienia upr, CntrlFrmKPSlRozneDM cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(460, 230);

            int y = 10;
            // Each row sits 28 pixels below the last, so the fields start at 10, 38, 66, 94 and
            // 122 and the check box lands at 150.
            Pole("Kod", txtKod, 20, ref y);
            Pole("Nazwa", txtNazwa, 100, ref y);
            Pole("Opis", txtOpis, 255, ref y);
            Pole("Kod GUS", txtKodGUS, 20, ref y);
            Pole("Kod ZUS", txtKodZus, 20, ref y);
            chkDomyslny.Text = "Pozycja domyślna";
            chkDomyslny.SetBounds(110, y, 200, 20);
            Controls.Add(chkDomyslny);

            btnOK.Text = "OK";
            btnOK.SetBounds(280, 194, 80, 25);
            btnOK.Click += btnOK_Click;
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.SetBounds(366, 194, 80, 25);
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        private void Pole(string etykieta, TextBox pole, int maxDl, ref int y)
        {
            // The label is placed 4 pixels lower than its box. MaxLength caps typed input at maxDl
            // characters (20, 100 or 255 above).
            Controls.Add(new Label { Text = etykieta, Left = 10, Top = y + 4, Width = 95 });
            pole.SetBounds(110, y, 336, 20);
            pole.MaxLength = maxDl;
            Controls.Add(pole);
            y += 28;
        }

        /// <summary>The entry after OK (a new one, or the changed copy of the one given).</summary>
        public KPSlRozne Wynik
        {
            get { return wynik; }
        }

        public DialogResult Dopisz(KPSlowniki slownik, string nazwa, IWin32Window oknoRodzica)
        {
            this.slownik = slownik;
            // Reset here so that a form used earlier for Modyfikuj treats OK as adding.
            this.modyfikowany = null;
            Text = slownik.nazwa + " - dopisywanie";
            UstawPola();
            // The name given by the caller is only a starting value that the user can change.
            txtNazwa.Text = nazwa;
            return ShowDialog(oknoRodzica);
        }

        public DialogResult Modyfikuj(KPSlowniki slownik, KPSlRozne modyfikowany, IWin32Window oknoRodzica)
        {
            this.slownik = slownik;
            this.modyfikowany = modyfikowany;
            Text = slownik.nazwa + " - modyfikacja";
            UstawPola();
            txtKod.Text = modyfikowany.kod;
            // The code of an existing entry cannot be changed here, and OK takes it from
            // modyfikowany anyway.
            txtKod.ReadOnly = true;
            txtNazwa.Text = modyfikowany.nazwa;
            txtOpis.Text = modyfikowany.opis;
            txtKodGUS.Text = modyfikowany.kodGUS;
            txtKodZus.Text = modyfikowany.kodZus;
            // A null default flag shows as unticked and becomes false after OK.
            chkDomyslny.Checked = modyfikowany.domyslny ?? false;
            return ShowDialog(oknoRodzica);
        }

        private void UstawPola()
        {
            // These flags also decide what OK reads: the text of a disabled field is ignored.
            txtKod.Enabled = cntrl.CzyWczytacKod(slownik);
            txtKodGUS.Enabled = cntrl.CzyWczytacKodGUS(slownik);
            txtKodZus.Enabled = cntrl.CzyWczytacKodZUS(slownik);
        }

        private void Ostrzez(string tekst, Control pole)
        {
            // The warning carries the window title; focus returns to the field and the dialog
            // stays open.
            OknaDialogowe.WarningSzablon(tekst, Text, this);
            pole.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string kod = txtKod.Text.Trim();
            string nazwa = txtNazwa.Text.Trim();
            // The code is checked only when adding with a typed code: it must be non-empty and not
            // yet used in this dictionary.
            if (modyfikowany == null && txtKod.Enabled)
            {
                if (kod.Length == 0)
                {
                    Ostrzez("Nie podano kodu.", txtKod);
                    return;
                }
                if (cntrl.CzyIstniejeKod(slownik.symbSlow, kod))
                {
                    Ostrzez("Pozycja o kodzie " + kod + " już istnieje w słowniku.", txtKod);
                    return;
                }
            }
            if (nazwa.Length == 0)
            {
                Ostrzez("Nie podano nazwy.", txtNazwa);
                return;
            }
            // The controller gives the code of an entry that already holds this name, or null. A
            // duplicate is refused unless it is the edited entry itself. For example, changing
            // entry A1 whose name is found under A1 passes, while a name found under B2 is
            // refused.
            string kodNazwy = cntrl.DajKodDlaNazwy(slownik.symbSlow, nazwa);
            if (kodNazwy != null && (modyfikowany == null || kodNazwy != modyfikowany.kod))
            {
                Ostrzez("Pozycja o nazwie " + nazwa + " już istnieje w słowniku (kod " + kodNazwy + ").", txtNazwa);
                return;
            }

            // A changed entry keeps its own code, and a new one takes the typed code, or null when
            // the field is disabled so the logic numbers it. Disabled GUS and ZUS fields keep the
            // old values when changing and become empty when adding. The entry is stamped with the
            // user's login and the current time.
            wynik = new KPSlRozne(slownik.symbSlow,
                modyfikowany != null ? modyfikowany.kod : (txtKod.Enabled ? kod : null),
                nazwa, txtOpis.Text.Trim(),
                txtKodGUS.Enabled ? txtKodGUS.Text.Trim() : (modyfikowany != null ? modyfikowany.kodGUS : string.Empty),
                txtKodZus.Enabled ? txtKodZus.Text.Trim() : (modyfikowany != null ? modyfikowany.kodZus : string.Empty),
                chkDomyslny.Checked, upr.Login, DateTime.Now);
            // Wynik is set only on this path; Cancel leaves it untouched.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
