using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.Formy
{
    /// <summary>
    /// Okno postępu: ShowDialog wykonuje Logika i pokazuje jej postęp (pasek i napis według
    /// InformacjaFormat: {0} wiadomość, {1} wykonane kroki, {2} wszystkie kroki). Wynik: OK po
    /// zakończeniu (wynik pracy w Wynik), Cancel po przerwaniu przez użytkownika, Abort gdy praca
    /// rzuciła wyjątek (jest w Blad). Logika biegnie w wątku okna, a każdy raport postępu przetwarza
    /// jego komunikaty (odświeżenie, "Anuluj"): praca pokazuje okna komunikatów i drukuje, a libgdiplus
    /// Mono psuje pamięć, gdy dwa wątki naraz układają tekst.
    /// </summary>
    public class RaportPostepuDialog : Form, IRaportPostepu
    {
        private readonly Label lblInformacja = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(8) };
        private readonly ProgressBar prbPostep = new ProgressBar { Dock = DockStyle.Top, Height = 22 };
        private readonly Button btnAnuluj = new Button { Text = "Anuluj", Dock = DockStyle.Bottom };
        private string wiadomosc = "";
        private int wykonano;
        private int wszystkich;
        private bool anulowano;

        public RaportPostepuDialog()
        {
            Text = "Proszę czekać";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 95);
            InformacjaFormat = "{0}";
            Controls.Add(btnAnuluj);
            Controls.Add(prbPostep);
            Controls.Add(lblInformacja);
            btnAnuluj.Click += (s, e) => { anulowano = true; btnAnuluj.Enabled = false; };
        }

        public RaportPostepuBGW.PracaZRaportem Logika { get; set; }

        public string InformacjaPoczatkowa { get; set; }

        public string InformacjaFormat { get; set; }

        public bool MoznaAnulowac { get; set; }

        public ProgressBarStyle StylPaskaPostepu
        {
            get { return prbPostep.Style; }
            set { prbPostep.Style = value; }
        }

        /// <summary>Wynik pracy po zakończeniu.</summary>
        public object Wynik { get; private set; }

        /// <summary>Wyjątek pracy, gdy ShowDialog zwróciło Abort.</summary>
        public Exception Blad { get; private set; }

        public bool AnulowaniePrzetworzone { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            btnAnuluj.Visible = MoznaAnulowac;
            lblInformacja.Text = InformacjaPoczatkowa ?? "";
            Application.DoEvents();
            try
            {
                Wynik = Logika(this);
                DialogResult = anulowano ? DialogResult.Cancel : DialogResult.OK;
            }
            catch (Exception ex)
            {
                Blad = ex;
                DialogResult = DialogResult.Abort;
            }
        }

        public void RaportPoczatekPracy(int liczbaKrokow)
        {
            wszystkich = liczbaKrokow;
            wykonano = 0;
            Odswiez();
        }

        public void RaportPostep(int kroki)
        {
            wykonano += kroki;
            Odswiez();
        }

        public void RaportWiadomosc(string wiadomosc)
        {
            this.wiadomosc = wiadomosc ?? "";
            Odswiez();
        }

        public void RaportKoniecPracy()
        {
            wykonano = wszystkich;
            Odswiez();
        }

        public bool CzyAnulowano()
        {
            return anulowano;
        }

        private void Odswiez()
        {
            if (!IsHandleCreated)
                return;
            lblInformacja.Text = string.Format(InformacjaFormat, wiadomosc, wykonano, wszystkich);
            prbPostep.Maximum = Math.Max(wszystkich, 1);
            prbPostep.Value = Math.Min(Math.Max(wykonano, 0), prbPostep.Maximum);
            Application.DoEvents();
        }
    }
}
