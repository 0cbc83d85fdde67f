using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace SyvaTia
{
    /// <summary>
    /// Wydruk dokumentu z wzorca Word: znaczniki zebrane przez ZapamietajZnacznik wypełniają zakładki
    /// kopii wzorca (DokumentWord), którą się potem pokazuje, drukuje lub zapisuje. Ustawienia
    /// statyczne obowiązują wszystkie kolejne wydruki. ShowDialog zwraca Ignore, gdy dokument do
    /// zapamiętania zamknięto bez zapisu (o ile PozwolNaWyjscieBezZapamietania), w innym razie OK.
    /// </summary>
    public class Druk : Form
    {
        public static bool WyborDrukarki = false;
        public static bool PokazDokument = true;
        public static bool TylkoOdczyt = true;
        public static bool Zapamietaj = false;
        public static string ZapamietajDokumentJako = "";
        public static bool PozwolNaWyjscieBezZapamietania = false;
        public static bool PokazacSplash = false;
        public static UstawieniaDrukowaniaWorda UstawieniaDrukowania = new UstawieniaDrukowaniaWorda();

        private readonly string sciezkaWzorca;
        private readonly Dictionary<string, string> znaczniki = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly TextBox podglad = new TextBox();
        private string nazwaDokumentu;
        private bool zapisano;

        /// <summary>Zapis bez edycji tworzy PDF zamiast dokumentu Word.</summary>
        public bool ZapiszJakoPDF { get; set; }

        /// <param name="sciezkaWzorca">plik wzorca (np. z Wzorce.DajDokument); pusty daje pusty dokument</param>
        public Druk(string sciezkaWzorca)
        {
            this.sciezkaWzorca = sciezkaWzorca ?? "";
            Text = "Wydruk dokumentu";
            ClientSize = new Size(760, 560);
            StartPosition = FormStartPosition.CenterParent;
            podglad.Multiline = true;
            podglad.ScrollBars = ScrollBars.Both;
            podglad.WordWrap = false;
            podglad.ReadOnly = true;
            podglad.Font = new Font(FontFamily.GenericMonospace, 9f);
            podglad.Dock = DockStyle.Fill;
            FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button zamknij = new Button { Text = "Zamknij", AutoSize = true };
            zamknij.Click += (s, e) => Close();
            Button zapisz = new Button { Text = "Zapisz", AutoSize = true };
            zapisz.Click += (s, e) => { zapisano = true; DialogResult = DialogResult.OK; Close(); };
            Button edytor = new Button { Text = "Otwórz w edytorze", AutoSize = true };
            edytor.Click += (s, e) => OtworzWEdytorze();
            Button drukuj = new Button { Text = "Drukuj", AutoSize = true };
            drukuj.Click += (s, e) => Drukuj();
            przyciski.Controls.AddRange(new Control[] { zamknij, zapisz, edytor, drukuj });
            Controls.Add(podglad);
            Controls.Add(przyciski);
            FormClosing += (s, e) => ZamykanieOkna(e);
        }

        /// <summary>
        /// Zapamiętuje wartość znacznika (zakładki) do wstawienia w dokument; wartość powtórzonego znacznika
        /// (pozycje faktury FPOZ, zlecenia CRMZPOZ, wiersze pieczątki) to kolejny wiersz, w kolejności podania.
        /// </summary>
        public void ZapamietajZnacznik(string znacznik, string wartosc)
        {
            string poprzednie;
            znaczniki[znacznik] = (znaczniki.TryGetValue(znacznik, out poprzednie) ? poprzednie + "\n" : "") + (wartosc ?? "");
        }

        /// <summary>
        /// Plik z wypełnionym dokumentem: w katalogu tymczasowym, pod nazwą ZapamietajDokumentJako,
        /// gdy dokument jest do zapamiętania, inaczej pod nazwą losową.
        /// </summary>
        public string NazwaDokumentyDoZapisuNaDysk
        {
            get { return nazwaDokumentu ?? Przygotuj(); }
        }

        /// <summary>Wypełnia wzorzec znacznikami i zwraca plik wyniku.</summary>
        private string Przygotuj()
        {
            string katalog = Path.GetTempPath();
            string nazwa = Zapamietaj && !string.IsNullOrEmpty(ZapamietajDokumentJako)
                ? ZapamietajDokumentJako
                : Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
            string rozszerzenie = File.Exists(sciezkaWzorca) ? Path.GetExtension(sciezkaWzorca) : ".docx";
            nazwaDokumentu = Path.Combine(katalog, nazwa + rozszerzenie);
            if (File.Exists(nazwaDokumentu))
                File.Delete(nazwaDokumentu);
            if (!File.Exists(sciezkaWzorca))
                DokumentWord.Pusty(nazwaDokumentu);
            else if (rozszerzenie.Equals(".docx", StringComparison.OrdinalIgnoreCase))
                DokumentWord.Wypelnij(sciezkaWzorca, nazwaDokumentu, znaczniki);
            else
            {
                // A binary .doc cannot be filled here: it is kept as it is.
                Trace.WriteLine("SyvaTia, druk: znaczniki pominięte w dokumencie " + sciezkaWzorca);
                File.Copy(sciezkaWzorca, nazwaDokumentu);
            }
            return nazwaDokumentu;
        }

        private string TekstDokumentu()
        {
            string plik = NazwaDokumentyDoZapisuNaDysk;
            return plik.EndsWith(".docx", StringComparison.OrdinalIgnoreCase) ? DokumentWord.Tekst(plik) : "";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Przygotuj();
            podglad.Text = TekstDokumentu().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            podglad.ReadOnly = TylkoOdczyt;
            if (!PokazDokument)
                BeginInvoke((Action)(() => { Drukuj(); Close(); }));
        }

        private void ZamykanieOkna(FormClosingEventArgs e)
        {
            if (zapisano || !Zapamietaj)
            {
                if (DialogResult != DialogResult.OK)
                    DialogResult = DialogResult.OK;
                return;
            }
            if (PozwolNaWyjscieBezZapamietania)
            {
                DialogResult = DialogResult.Ignore;
                return;
            }
            // A document that must be kept is kept when the window closes.
            DialogResult = DialogResult.OK;
        }

        private void OtworzWEdytorze()
        {
            try
            {
                Process.Start(NazwaDokumentyDoZapisuNaDysk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Drukuje tekst dokumentu na drukarce z UstawieniaDrukowania (po wyborze w oknie drukowania,
        /// gdy WyborDrukarki) w zadanej liczbie egzemplarzy. Zwraca fałsz, gdy wyboru zaniechano.
        /// </summary>
        private bool Drukuj()
        {
            string[] wiersze = TekstDokumentu().Replace("\r\n", "\n").Split('\n');
            using (PrintDocument dokument = new PrintDocument())
            {
                dokument.DocumentName = Path.GetFileName(NazwaDokumentyDoZapisuNaDysk);
                UstawieniaDrukowaniaWorda u = UstawieniaDrukowania ?? new UstawieniaDrukowaniaWorda();
                if (!string.IsNullOrEmpty(u.Printer))
                    dokument.PrinterSettings.PrinterName = u.Printer;
                dokument.PrinterSettings.Copies = (short)Math.Max(1, u.NumCopies);
                if (WyborDrukarki)
                {
                    // Okno wyboru drukarki powstaje w wątku okien programu także przy druku z pracy w tle (wydruk
                    // seryjny w oknie postępu): okno innego wątku zmienia Application.OpenForms, gdy wątek okien
                    // może je przeglądać ("Collection was modified").
                    Form okna = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
                    Func<DialogResult> wybierz = () => { using (PrintDialog wybor = new PrintDialog { Document = dokument, UseEXDialog = true }) return wybor.ShowDialog(); };
                    if ((okna != null && okna.InvokeRequired ? (DialogResult)okna.Invoke(wybierz) : wybierz()) != DialogResult.OK)
                        return false;
                }
                int wiersz = 0;
                using (Font czcionka = new Font(FontFamily.GenericMonospace, 10f))
                {
                    dokument.PrintPage += (s, e) =>
                    {
                        float y = e.MarginBounds.Top;
                        float wysokosc = czcionka.GetHeight(e.Graphics);
                        while (wiersz < wiersze.Length && y + wysokosc <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(wiersze[wiersz++], czcionka, Brushes.Black, e.MarginBounds.Left, y);
                            y += wysokosc;
                        }
                        e.HasMorePages = wiersz < wiersze.Length;
                        if (!e.HasMorePages)
                            wiersz = 0;
                    };
                    dokument.Print();
                }
            }
            return true;
        }

        /// <summary>Wypełnia i drukuje dokument bez pokazywania go.</summary>
        public void DrukujBezEdycji()
        {
            Przygotuj();
            Drukuj();
        }

        /// <summary>
        /// Wypełnia dokument i zapisuje go bez pokazywania; zwraca plik wyniku (PDF o tej samej nazwie,
        /// gdy ZapiszJakoPDF).
        /// </summary>
        public string ZapiszBezEdycji()
        {
            string plik = Przygotuj();
            if (!ZapiszJakoPDF)
                return plik;
            string pdf = Path.ChangeExtension(plik, ".pdf");
            PdfTekstowy.Zapisz(pdf, TekstDokumentu());
            return pdf;
        }

        /// <summary>Wypełnia dokument, drukuje go i zostawia zapisany; zwraca plik wyniku.</summary>
        public string DrukujIZapiszBezEdycji()
        {
            string plik = ZapiszBezEdycji();
            Drukuj();
            return plik;
        }
    }
}
