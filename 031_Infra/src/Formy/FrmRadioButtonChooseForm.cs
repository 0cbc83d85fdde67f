using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Okno wyboru jednej z opcji (przyciski radiowe w ramce z opisem). ShowDialog2 zwraca numer
    /// wybranej opcji (od 0) albo -1 po anulowaniu.
    /// </summary>
    public class FrmRadioButtonChooseForm : Form
    {
        private readonly RadioButton[] opcje;
        private readonly Button btnOK = new Button();
        private readonly Button btnAnuluj = new Button();

        /// <param name="tytul">Tytuł okna.</param>
        /// <param name="opis">Opis ramki z opcjami.</param>
        /// <param name="domyslnaOpcja">Numer opcji zaznaczonej na starcie.</param>
        /// <param name="pokazAnuluj">True - okno ma przycisk Anuluj (Escape anuluje).</param>
        /// <param name="teksty">Teksty opcji.</param>
        public FrmRadioButtonChooseForm(string tytul, string opis, int domyslnaOpcja, bool pokazAnuluj, params string[] teksty)
        {
            if (teksty == null || teksty.Length == 0) throw new ArgumentException("Brak opcji do wyboru.", "teksty");
            Text = tytul ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            GroupBox ramka = new GroupBox { Text = opis ?? "" };
            opcje = new RadioButton[teksty.Length];
            int y = 20;
            for (int i = 0; i < teksty.Length; i++)
            {
                opcje[i] = new RadioButton { Text = teksty[i], AutoSize = true, Location = new Point(12, y), Tag = i };
                opcje[i].DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
                ramka.Controls.Add(opcje[i]);
                y += 24;
            }
            ramka.SetBounds(10, 8, 320, y + 6);
            WybranaOpcja = domyslnaOpcja;

            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(pokazAnuluj ? 170 : 255, ramka.Bottom + 10, 75, 24);
            Controls.Add(ramka);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            if (pokazAnuluj)
            {
                btnAnuluj.Text = "Anuluj";
                btnAnuluj.DialogResult = DialogResult.Cancel;
                btnAnuluj.SetBounds(255, ramka.Bottom + 10, 75, 24);
                Controls.Add(btnAnuluj);
                CancelButton = btnAnuluj;
            }
            ClientSize = new Size(340, btnOK.Bottom + 10);
        }

        /// <summary>Numer zaznaczonej opcji (od 0); -1 gdy żadna. Ustawienie spoza zakresu czyści wybór.</summary>
        public int WybranaOpcja
        {
            get
            {
                for (int i = 0; i < opcje.Length; i++) if (opcje[i].Checked) return i;
                return -1;
            }
            set
            {
                for (int i = 0; i < opcje.Length; i++) opcje[i].Checked = i == value;
            }
        }

        /// <summary>Tekst zaznaczonej opcji; null gdy żadna.</summary>
        public string WybranyTekst
        {
            get { int i = WybranaOpcja; return i < 0 ? null : opcje[i].Text; }
        }

        /// <summary>Pokazuje okno; numer wybranej opcji albo -1, gdy wybór anulowano.</summary>
        public int ShowDialog2(IWin32Window wlasciciel)
        {
            return Wynik(ShowDialog(wlasciciel));
        }

        /// <summary>Pokazuje okno; numer wybranej opcji albo -1, gdy wybór anulowano.</summary>
        public int ShowDialog2()
        {
            return Wynik(ShowDialog());
        }

        internal int Wynik(DialogResult rezultat)
        {
            return rezultat == DialogResult.OK ? WybranaOpcja : -1;
        }
    }
}
