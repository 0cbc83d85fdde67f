using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Okno dopisywania i modyfikacji pozycji słownika, jak FrmXGrNotatekDM: pola jedno pod drugim,
    /// OK z walidacją INFRA i zapisem przez kontroler, Anuluj. Dopisz i Modyfikuj zwracają zapisany
    /// obiekt albo null (anulowanie, nieudany zapis). Przy modyfikacji pola klucza są tylko do odczytu.
    /// </summary>
    public abstract class FrmEdycjaSlownika<T> : Form where T : class
    {
        protected readonly Uprawnienia upr;
        protected readonly InfraFormExtender infraFormExtender1;
        protected readonly Button btnOK;
        protected readonly Button btnAnuluj;
        private readonly Panel pola;
        private readonly List<Control[]> wiersze = new List<Control[]>();
        private int szerokoscPol;
        protected bool modyfikacja;
        protected T modyfikowany;
        private T ret;

        protected FrmEdycjaSlownika(Uprawnienia upr, string tytul)
        {
            this.upr = upr;
            Text = tytul + " - ";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Pola na zwykłym panelu, nie w TableLayoutPanel: ErrorProvider Mono kładzie ikony błędów jako
            // kontrolki w rodzicu pola, a TableLayoutPanel dałby im komórki i przesunął pola względem etykiet.
            pola = new Panel();
            pola.Dock = DockStyle.Top;
            pola.TabIndex = 0;

            btnOK = new Button();
            btnOK.Text = "&OK";
            btnOK.Click += delegate { Zatwierdz(); };
            btnAnuluj = new Button();
            btnAnuluj.Text = "&Anuluj";
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnAnuluj.Click += delegate { ret = null; Close(); };
            infraFormExtender1 = new InfraFormExtender();
            infraFormExtender1.TabStop = false;
            infraFormExtender1.Size = new Size(200, 16);

            FlowLayoutPanel dol = new FlowLayoutPanel();
            dol.FlowDirection = FlowDirection.RightToLeft;
            dol.Dock = DockStyle.Top;
            dol.AutoSize = true;
            dol.Padding = new Padding(8, 0, 8, 8);
            dol.TabIndex = 1;
            dol.Controls.Add(btnAnuluj);
            dol.Controls.Add(btnOK);
            dol.Controls.Add(infraFormExtender1);

            Controls.Add(dol);
            Controls.Add(pola);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
            // Mono nie liczy szerokości okna AutoSize z paneli zadokowanych u góry: co najmniej szerokość pól.
            Load += delegate
            {
                Size d = dol.GetPreferredSize(Size.Empty);
                AutoSize = false;
                ClientSize = new Size(Math.Max(szerokoscPol, d.Width), pola.Height + d.Height);
            };
        }

        /// <summary>Dodaje wiersz z etykietą i kontrolką; kontrolka wypełnia szerokość kolumny.</summary>
        protected C Pole<C>(string etykieta, C kontrolka) where C : Control
        {
            Label l = new Label();
            l.Text = etykieta;
            l.AutoSize = true;
            pola.Controls.Add(l);
            pola.Controls.Add(kontrolka);
            wiersze.Add(new Control[] { l, kontrolka });
            Rozloz();
            return kontrolka;
        }

        /// <summary>Etykiety w kolumnie, kontrolki (szerokie na 320, pola wyboru swojej szerokości) obok nich, z miejscem na ikonę błędu.</summary>
        private void Rozloz()
        {
            int szerEtykiet = 0, y = 8;
            foreach (Control[] w in wiersze)
                szerEtykiet = Math.Max(szerEtykiet, w[0].PreferredSize.Width);
            foreach (Control[] w in wiersze)
            {
                if (!(w[1] is CheckBox))
                    w[1].Width = 320;
                int h = Math.Max(w[1].Height, w[0].PreferredSize.Height);
                w[0].Location = new Point(8, y + (h - w[0].PreferredSize.Height) / 2);
                w[1].Location = new Point(8 + szerEtykiet + 6, y + (h - w[1].Height) / 2);
                y += h + 6;
            }
            szerokoscPol = 8 + szerEtykiet + 6 + 320 + 32;
            pola.Height = y + 2;
        }

        /// <summary>Pole tekstowe INFRA o podanej długości; wymagane nie może zostać puste.</summary>
        protected InfraTextBox PoleTekstowe(string etykieta, int maxDlugosc, bool wymagane)
        {
            InfraTextBox t = new InfraTextBox();
            t.MaxLength = maxDlugosc;
            t._PoleWymagane = wymagane;
            t._NazwaPola = etykieta.TrimEnd(':');
            return Pole(etykieta, t);
        }

        protected CheckBox PoleWyboru(string etykieta)
        {
            CheckBox c = new CheckBox();
            c.AutoSize = true;
            return Pole(etykieta, c);
        }

        /// <summary>Wypełnia pola z modyfikowanego obiektu i blokuje pola klucza.</summary>
        protected abstract void Wypelnij(T ent);

        /// <summary>Obiekt z wartości pól (przy modyfikacji klucz z modyfikowanego obiektu).</summary>
        protected abstract T Zbuduj();

        /// <summary>Zapis przez kontroler: dopisanie albo modyfikacja (pole modyfikacja).</summary>
        protected abstract void Zapisz(T ent);

        internal T Dodaj(IWin32Window oknoRodzica)
        {
            Text += "dodawanie";
            ShowDialog(oknoRodzica);
            return ret;
        }

        internal T Modyfikuj(T ent, IWin32Window oknoRodzica)
        {
            modyfikowany = ent;
            modyfikacja = true;
            Text += "modyfikacja";
            Wypelnij(ent);
            ShowDialog(oknoRodzica);
            return ret;
        }

        /// <summary>OK: walidacja, zapis; okno zostaje otwarte, gdy zapis się nie powiódł.</summary>
        private bool Zatwierdz()
        {
            if (!InfraFormExtender.Validate(this))
                return false;
            try
            {
                ret = Zbuduj();
                Zapisz(ret);
            }
            catch (Exception ex)
            {
                if (modyfikacja)
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                else
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                ret = null;
                return false;
            }
            DialogResult = DialogResult.OK;
            Close();
            return true;
        }
    }
}
