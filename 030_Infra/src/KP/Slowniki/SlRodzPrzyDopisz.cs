/*
 * A plain Form that builds its own layout. Pole stacks one label and one control per row, Lista
 * binds each combo box to a lookup table of the given data set, and btnOK_Click checks the input,
 * fills a KPSlRodzPrzy and closes with DialogResult.OK. A null zmieniany means adding. Otherwise
 * the fields start from that object, the code is locked, and the same object is updated and
 * returned through Pozycja. Combo selections are applied in Load, once the bound lists are in
 * place.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dopisanie / zmiana rodzaju przychodu: kod (klucz, przy zmianie stały), nazwa, rejestr list płac,
    /// typ kosztów uzyskania i podatku (listy z KPSlRodzPrzyDS) oraz kody składników płacowych.
    /// </summary>
    public class SlRodzPrzyDopisz : Form
    {
        private readonly KPSlRodzPrzy zmieniany;
        private readonly TextBox txtKod = new TextBox { MaxLength = 10 };
        private readonly TextBox txtNazwa = new TextBox { MaxLength = 50 };
        private readonly ComboBox cmbRejestr = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbTypKUP = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbTypPodatku = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtSklProcKUP = new TextBox { MaxLength = 4 };
        private readonly TextBox txtKodSklKUP = new TextBox { MaxLength = 4 };
        private readonly TextBox txtSklProcPodatku = new TextBox { MaxLength = 4 };
        private readonly TextBox txtKodSklPodatku = new TextBox { MaxLength = 4 };
        /// <summary>
        /// Top of the next row. It starts at 12 and grows by 30 per field, so the ninth field sits
        /// at 252, above the buttons at 294.
        /// </summary>
        private int y = 12;

        public SlRodzPrzyDopisz(KPSlRodzPrzyDS ds, KPSlRodzPrzy zmieniany)
        {
            this.zmieniany = zmieniany;
            Text = zmieniany == null ? "Rodzaj przychodu - dopisanie" : "Rodzaj przychodu - zmiana";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // One chained assignment hides both the minimize and the maximize box.
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(470, 330);
            Pole("Kod przychodu", txtKod);
            Pole("Nazwa", txtNazwa);
            Pole("Rejestr list płac", cmbRejestr);
            Pole("Typ kosztów uzyskania", cmbTypKUP);
            Pole("Składnik % kosztów", txtSklProcKUP);
            Pole("Składnik kosztów", txtKodSklKUP);
            Pole("Typ podatku", cmbTypPodatku);
            Pole("Składnik % podatku", txtSklProcPodatku);
            Pole("Składnik podatku", txtKodSklPodatku);
            Lista(cmbRejestr, ds.RejestryWyplat, "nazwa");
            Lista(cmbTypKUP, ds.TypKUP, "Nazwa");
            Lista(cmbTypPodatku, ds.TypPodatku, "nazwa");

            Button btnOK = new Button { Text = "OK", Left = 290, Top = 294, Width = 80 };
            // Its DialogResult closes the modal window without code, and Pozycja stays null.
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 378, Top = 294, Width = 80, DialogResult = DialogResult.Cancel };
            // OK has no DialogResult of its own, so the window stays open when btnOK_Click finds
            // an error.
            btnOK.Click += btnOK_Click;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;

            if (zmieniany != null)
            {
                txtKod.Text = zmieniany.kodPrzych;
                txtKod.ReadOnly = true;
                txtNazwa.Text = zmieniany.nazwa;
                // Selections are set on Load rather than here, when the data-bound combo boxes
                // have their items.
                Load += (s, e) =>
                {
                    Ustaw(cmbRejestr, zmieniany.rejestrLP);
                    Ustaw(cmbTypKUP, zmieniany.typKUP);
                    Ustaw(cmbTypPodatku, zmieniany.typPodatku);
                };
                txtSklProcKUP.Text = zmieniany.sklProcKUP;
                txtKodSklKUP.Text = zmieniany.kodSklKUP;
                txtSklProcPodatku.Text = zmieniany.sklProcPodatku;
                txtKodSklPodatku.Text = zmieniany.kodSklPodatku;
            }
        }

        /// <summary>Rodzaj przychodu z pól okna (po OK).</summary>
        public KPSlRodzPrzy Pozycja { get; private set; }

        private void Pole(string etykieta, Control pole)
        {
            Controls.Add(new Label { Text = etykieta, Left = 12, Top = y + 3, Width = 150 });
            // The control starts at x 170 and is 288 wide, ending at 458, which leaves a 12-pixel
            // margin in the 470-wide client area.
            pole.SetBounds(170, y, 288, 21);
            Controls.Add(pole);
            y += 30;
        }

        private static void Lista(ComboBox cmb, System.Data.DataTable dt, string opis)
        {
            cmb.DisplayMember = opis;
            // Each lookup table must have an id column, and its values are what SelectedValue
            // holds.
            cmb.ValueMember = "id";
            cmb.DataSource = dt;
        }

        /// <summary>
        /// A null value clears the selection through index -1. Otherwise the char is matched
        /// against the id values.
        /// </summary>
        private static void Ustaw(ComboBox cmb, char? wartosc)
        {
            if (wartosc.HasValue)
                cmb.SelectedValue = wartosc.Value;
            else
                cmb.SelectedIndex = -1;
        }

        /// <summary>
        /// Only a char value is returned. No selection, or a value of another type, gives null.
        /// Example: an id of 'P' gives 'P'.
        /// </summary>
        private static char? Wartosc(ComboBox cmb)
        {
            return cmb.SelectedValue is char ? (char?)(char)cmb.SelectedValue : null;
        }

        /// <summary>
        /// A blank or space-only box gives null, so unused component codes are stored as null and
        /// not as empty strings.
        /// </summary>
        private static string Kod(TextBox txt)
        {
            string s = txt.Text.Trim();
            return s.Length == 0 ? null : s;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string kod = txtKod.Text.Trim();
            // Values of only spaces count as missing.
            if (kod.Length == 0 || txtNazwa.Text.Trim().Length == 0)
            {
                OknaDialogowe.WarningSzablon("Kod i nazwa rodzaju przychodu są wymagane.");
                return;
            }
            // The duplicate check runs only when adding, through DajObiekt on the trimmed code.
            if (zmieniany == null && KPSlRodzPrzy.DajObiekt(kod) != null)
            {
                OknaDialogowe.WarningSzablon("Rodzaj przychodu o kodzie " + kod + " już istnieje.");
                return;
            }
            // In change mode the original object is modified in place, before the caller saves it
            // through the controller.
            KPSlRodzPrzy x = zmieniany ?? new KPSlRodzPrzy();
            x.kodPrzych = kod;
            x.nazwa = txtNazwa.Text.Trim();
            x.rejestrLP = Wartosc(cmbRejestr);
            x.typKUP = Wartosc(cmbTypKUP);
            x.typPodatku = Wartosc(cmbTypPodatku);
            x.sklProcKUP = Kod(txtSklProcKUP);
            x.kodSklKUP = Kod(txtKodSklKUP);
            x.sklProcPodatku = Kod(txtSklProcPodatku);
            x.kodSklPodatku = Kod(txtKodSklPodatku);
            // Pozycja is set before DialogResult and Close, so the caller reads it once ShowDialog
            // returns OK.
            Pozycja = x;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
