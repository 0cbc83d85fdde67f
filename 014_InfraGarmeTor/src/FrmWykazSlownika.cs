using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Okno wykazu słownika, jak FrmXSposobyZaplaty: siatka z wierszami słownika i wierszem filtra,
    /// przyciski Dopisz/Zmień/Usuń, OK w trybie wyboru (Szukaj) i pasek z ostatnią aktualizacją
    /// wiersza. Okna wykazów, które kontrolery otwierają, podają tu tylko dane i operacje swojego
    /// kontrolera; po każdej zmianie dane są wczytywane na nowo, a kursor wraca na zmieniony wiersz.
    /// </summary>
    public abstract class FrmWykazSlownika<T> : Form where T : class
    {
        protected readonly Uprawnienia upr;
        protected readonly InfraFlexGrid dgMain;
        protected readonly BindingSource bds;
        protected readonly InfraForm4Buttons przyciski;
        protected readonly InfraFormExtender infraFormExtender1;
        protected readonly CheckBox checkFiltr;
        protected readonly StatusStrip status;
        protected readonly Panel panelDolny;
        private readonly string tabela;
        private readonly string[] kolumnyKlucza;
        private string[] kolumnyWidoczne;
        private string filtr;
        protected DataSet ds;
        protected T wybrany;

        /// <param name="tabela">Tabela zbioru danych pokazywana w siatce.</param>
        /// <param name="kolumnyKlucza">Kolumny, po których wiersz jest odnajdowany po przeładowaniu.</param>
        protected FrmWykazSlownika(Uprawnienia upr, string tytul, string tabela, params string[] kolumnyKlucza)
        {
            this.upr = upr;
            this.tabela = tabela;
            this.kolumnyKlucza = kolumnyKlucza;

            dgMain = new InfraFlexGrid();
            bds = new BindingSource();
            przyciski = new InfraForm4Buttons();
            infraFormExtender1 = new InfraFormExtender();
            checkFiltr = new CheckBox();
            status = new StatusStrip();
            panelDolny = new Panel();

            checkFiltr.AutoSize = true;
            checkFiltr.Location = new Point(16, 18);
            checkFiltr.Text = "Filtr";
            checkFiltr.CheckedChanged += delegate { dgMain._WidocznyWierszFiltra = checkFiltr.Checked; };

            status.Items.Add(new ToolStripStatusLabel());
            przyciski.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            przyciski.Location = new Point(14, 18);
            przyciski.Size = new Size(596, 24);
            przyciski.BtnOkVisible = false;
            przyciski.OkClick += delegate { Akceptuj(); };
            przyciski.DopiszClick += delegate { DopiszWiersz(); };
            przyciski.ZmienClick += delegate { ZmienWiersz(); };
            przyciski.UsunClick += delegate { UsunWiersz(); };
            infraFormExtender1.Location = new Point(205, 45);
            infraFormExtender1.Size = new Size(300, 16);
            infraFormExtender1.TabStop = false;

            panelDolny.Dock = DockStyle.Bottom;
            // Szerokość okna już teraz: przyciski zakotwiczone z prawej nie uciekną poza panel.
            panelDolny.Size = new Size(625, 82);
            panelDolny.Controls.Add(checkFiltr);
            panelDolny.Controls.Add(status);
            panelDolny.Controls.Add(przyciski);
            panelDolny.Controls.Add(infraFormExtender1);

            dgMain.Dock = DockStyle.Fill;
            dgMain.AllowEditing = false;
            dgMain.DoubleClick += delegate { if (przyciski.BtnOkVisible) Akceptuj(); else ZmienWiersz(); };
            bds.CurrentChanged += delegate { PokazStan(); };

            ClientSize = new Size(625, 378);
            Controls.Add(dgMain);
            Controls.Add(panelDolny);
            Text = tytul;
            StartPosition = FormStartPosition.CenterParent;
            Load += delegate { UstawDane(); };
            infraFormExtender1.ExtendForm();
        }

        /// <summary>Wczytuje wiersze słownika (przez kontroler) i zwraca wypełniony zbiór.</summary>
        protected abstract DataSet Wczytaj(DataSet ds);

        /// <summary>Obiekt słownika dla wiersza siatki lub null, jeżeli go już nie ma.</summary>
        protected abstract T DajObiekt(DataRow wiersz);

        /// <summary>Wartości kolumn klucza obiektu, w kolejności kolumnyKlucza.</summary>
        protected abstract object[] Klucz(T ent);

        /// <summary>Otwiera okno dopisywania; zwraca dopisany obiekt albo null (słowniki tylko
        /// do przeglądu go nie mają i chowają przyciski edycji).</summary>
        protected virtual T Dopisz() { return null; }

        /// <summary>Otwiera okno modyfikacji; zwraca zmieniony obiekt albo null.</summary>
        protected virtual T Zmien(T ent) { return null; }

        protected virtual void Usun(T ent) { }

        /// <summary>Kolumny pokazywane w siatce: "Kolumna|Nagłówek" (bez nagłówka - nazwa kolumny);
        /// pozostałe kolumny tabeli są ukryte.</summary>
        protected void Kolumny(params string[] opisy)
        {
            kolumnyWidoczne = opisy;
        }

        /// <summary>Dodatkowy przycisk okna (lewy dolny róg, kolejne w prawo).</summary>
        protected Button DodajPrzycisk(string tekst, EventHandler klik)
        {
            Button b = new Button();
            b.Text = tekst;
            b.AutoSize = true;
            int x = 70;
            foreach (Control c in panelDolny.Controls)
                if (c is Button)
                    x = Math.Max(x, c.Right + 6);
            b.Location = new Point(x, 14);
            b.Click += klik;
            panelDolny.Controls.Add(b);
            // Nad panelem przycisków Dopisz/Zmień/Usuń, który zajmuje całą szerokość.
            b.BringToFront();
            return b;
        }

        /// <summary>Zawęża wiersze siatki (wyrażenie jak DataView.RowFilter; null - wszystkie).</summary>
        protected void UstawFiltr(string filtr)
        {
            this.filtr = filtr;
            bds.Filter = filtr;
        }

        /// <summary>Chowa przyciski Dopisz, Zmień i Usuń (przegląd i wybór bez edycji).</summary>
        protected void UkryjEdycje()
        {
            przyciski.BtnDopisz.Visible = false;
            przyciski.BtnZmien.Visible = false;
            przyciski.BtnUsun.Visible = false;
        }

        /// <summary>Otwiera okno w trybie wyboru; zwraca wybrany obiekt albo null.</summary>
        protected internal T Szukaj(IWin32Window oknoRodzica)
        {
            przyciski._PokazOK();
            ShowInTaskbar = false;
            ShowDialog(oknoRodzica);
            return wybrany;
        }

        protected void UstawDane()
        {
            ds = Wczytaj(ds);
            bds.DataSource = ds;
            bds.DataMember = tabela;
            bds.Filter = filtr;
            dgMain.DataSource = bds;
            if (kolumnyWidoczne == null)
                return;
            for (int c = dgMain.Cols.Fixed; c < dgMain.Cols.Count; c++)
                dgMain.Cols[c].Visible = false;
            foreach (string opis in kolumnyWidoczne)
            {
                string[] s = opis.Split('|');
                if (!dgMain.Cols.Contains(s[0]))
                    continue;
                dgMain.Cols[s[0]].Visible = true;
                dgMain.Cols[s[0]].Caption = s.Length > 1 ? s[1] : s[0];
            }
        }

        private void PrzeladujNa(T ent, int wierszPrzed)
        {
            UstawDane();
            if (ent != null)
            {
                object[] klucz = Klucz(ent);
                string[] pary = new string[kolumnyKlucza.Length * 2];
                for (int i = 0; i < kolumnyKlucza.Length; i++)
                {
                    pary[2 * i] = kolumnyKlucza[i];
                    pary[2 * i + 1] = Convert.ToString(klucz[i]);
                }
                if (dgMain._UstawNaWierszu(pary))
                    return;
            }
            // Fewer rows after the reload: fall back to the last one.
            if (wierszPrzed < dgMain.Rows.Count)
                dgMain.Row = wierszPrzed;
            else if (dgMain.Rows.Count > dgMain.Rows.Fixed)
                dgMain.Row = dgMain.Rows.Count - 1;
        }

        private T BiezacyObiekt()
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return null;
            }
            return DajObiekt(dgMain._BiezacyRekord);
        }

        private void DopiszWiersz()
        {
            int wierszPrzed = dgMain.Row;
            PrzeladujNa(Dopisz(), wierszPrzed);
        }

        private void ZmienWiersz()
        {
            T ent = BiezacyObiekt();
            if (ent == null)
                return;
            int wierszPrzed = dgMain.Row;
            try
            {
                PrzeladujNa(Zmien(ent), wierszPrzed);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }

        private void UsunWiersz()
        {
            T ent = BiezacyObiekt();
            if (ent == null || OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            int wierszPrzed = dgMain.Row;
            try
            {
                Usun(ent);
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
            PrzeladujNa(null, wierszPrzed);
        }

        /// <summary>Czy obiekt wolno wybrać przyciskiem OK (okno samo mówi, dlaczego nie).</summary>
        protected virtual bool MoznaWybrac(T ent)
        {
            return true;
        }

        private void Akceptuj()
        {
            wybrany = BiezacyObiekt();
            if (wybrany != null && !MoznaWybrac(wybrany))
                wybrany = null;
            else if (wybrany != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void PokazStan()
        {
            string tekst = "";
            DataRowView v = bds.Current as DataRowView;
            if (v != null && v.Row.Table.Columns.Contains("DataCzas") && v.Row["DataCzas"] is DateTime)
            {
                tekst = "Ostatnia aktualizacja: " + ((DateTime)v.Row["DataCzas"]).ToString("dd-MM-yyyy HH:mm");
                if (v.Row.Table.Columns.Contains("Oper"))
                    tekst += " " + upr.DajOpisUzytkownika(Convert.ToString(v.Row["Oper"]));
            }
            status.Items[0].Text = tekst;
        }
    }
}
