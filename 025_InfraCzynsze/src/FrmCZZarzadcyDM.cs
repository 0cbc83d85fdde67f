/*
 * Add and edit dialog for a building's manager record, keyed by building code. Dodaj or Modyfikuj
 * shows it modally and returns czZarzadcy: null after a cancelled add, and the passed record after
 * an edit, whether saved or not. Zapisz checks the required fields and, for a new record, that the
 * building has no manager yet. It then copies every field, trimmed, into the record and writes it
 * through Dopisz or Modyfikuj.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Czynsze
{
    /// <summary>
    /// Zarządca budynku (CZZarzadcy, klucz: kod budynku): zarządca (słownik, kontrahent, nazwa, konto),
    /// daty, wspólnota (konta, VAT, NIP). Kod budynku i nazwa zarządcy są wymagane. Okno napisane z
    /// wywołań CntrlCZZarzadcy.Dodaj/Modyfikuj: ten plik nie był w pierwszym commicie.
    /// </summary>
    public class FrmCZZarzadcyDM : Form
    {
        private CZZarzadcy czZarzadcy;
        private bool modyfikacja;
        internal TextBox tbxKodBudynku = new TextBox();
        internal TextBox tbxSySlow = new TextBox();
        internal TextBox tbxSyKth = new TextBox();
        internal TextBox tbxNazwa = new TextBox();
        internal TextBox tbxKonto = new TextBox();
        internal DateTimePicker dtpOd = new DateTimePicker { Format = DateTimePickerFormat.Short };
        /// <summary>
        /// The end date is optional: its checkbox starts cleared, and Zapisz stores null while it
        /// stays cleared.
        /// </summary>
        internal DateTimePicker dtpDo = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
        internal CheckBox chkWspolnota = new CheckBox { Text = "Wspólnota" };
        internal TextBox tbxWspolnotaKonto = new TextBox();
        internal TextBox tbxWspolnotaKontoFR = new TextBox();
        internal CheckBox chkPlaciVAT = new CheckBox { Text = "Płaci VAT" };
        internal TextBox tbxNIP = new TextBox();

        internal FrmCZZarzadcyDM(Uprawnienia pUpr, CntrlCZZarzadcy pCntrl)
        {
            Text = "Zarządca budynku";
            // Empty labels leave the two checkboxes, which carry their own text, without a
            // caption.
            string[] etykiety = { "Kod budynku", "Słownik zarządcy", "Zarządca (kontrahent)", "Nazwa zarządcy", "Konto zarządcy", "Od dnia", "Do dnia", "", "Konto wspólnoty", "Konto funduszu rem.", "", "NIP wspólnoty" };
            Control[] pola = { tbxKodBudynku, tbxSySlow, tbxSyKth, tbxNazwa, tbxKonto, dtpOd, dtpDo, chkWspolnota, tbxWspolnotaKonto, tbxWspolnotaKontoFR, chkPlaciVAT, tbxNIP };
            for (int i = 0; i < pola.Length; i++)
            {
                Label l = new Label();
                l.Text = etykiety[i];
                l.SetBounds(8, 12 + i * 28, 130, 20);
                pola[i].SetBounds(140, 10 + i * 28, 250, 22);
                Controls.Add(l);
                Controls.Add(pola[i]);
            }
            // Buttons go below the last row: with 12 fields at 28 pixels each, y is 14 + 336 =
            // 350, and the window is 386 high.
            int y = 14 + pola.Length * 28;
            ClientSize = new Size(400, y + 36);
            Button zapisz = new Button { Text = "Zapisz" };
            zapisz.SetBounds(230, y, 75, 26);
            zapisz.Click += (s, e) => Zapisz();
            Button anuluj = new Button { Text = "Anuluj" };
            anuluj.SetBounds(315, y, 75, 26);
            anuluj.Click += (s, e) => { if (!modyfikacja) czZarzadcy = null; Close(); };
            Controls.AddRange(new Control[] { zapisz, anuluj });
        }

        internal CZZarzadcy Dodaj(IWin32Window oknoRodzica)
        {
            Text += " - Dopisywanie";
            ShowDialog(oknoRodzica);
            return czZarzadcy;
        }

        internal CZZarzadcy Modyfikuj(CZZarzadcy pEnt, IWin32Window oknoRodzica)
        {
            czZarzadcy = pEnt;
            modyfikacja = true;
            Text += " - Modyfikacja";
            tbxKodBudynku.Text = pEnt.kodBudynku;
            // The building code is the key, so it is locked while editing, and the existence check
            // in Zapisz runs only for new records.
            tbxKodBudynku.Enabled = false;
            tbxSySlow.Text = pEnt.zarzadcaSySlow;
            tbxSyKth.Text = pEnt.zarzadcaSyKth;
            tbxNazwa.Text = pEnt.zarzadcaNazwa;
            tbxKonto.Text = pEnt.zarzadcaKonto;
            // With no stored start date the picker keeps its initial value, the current date, and
            // Zapisz writes that back.
            if (pEnt.dataRozpoczecia.HasValue) dtpOd.Value = pEnt.dataRozpoczecia.Value;
            // The end-date checkbox mirrors whether a date is stored, so an edit keeps a missing
            // end date missing.
            dtpDo.Checked = pEnt.dataZakonczenia.HasValue;
            if (pEnt.dataZakonczenia.HasValue) dtpDo.Value = pEnt.dataZakonczenia.Value;
            // Null flags show as unchecked and are then saved as false.
            chkWspolnota.Checked = pEnt.wspolnota ?? false;
            tbxWspolnotaKonto.Text = pEnt.wspolnotaKonto;
            tbxWspolnotaKontoFR.Text = pEnt.wspolnotaKontoFunuszRemontowy;
            chkPlaciVAT.Checked = pEnt.wspolnotaPlaciVAT ?? false;
            tbxNIP.Text = pEnt.wspolnotaNIP;
            ShowDialog(oknoRodzica);
            return czZarzadcy;
        }

        internal void Zapisz()
        {
            // Only the building code and manager name are required, and both are tested after
            // trimming.
            if (tbxKodBudynku.Text.Trim() == "" || tbxNazwa.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Kod budynku i nazwa zarządcy muszą być wypełnione", "Uwaga!");
                return;
            }
            if (!modyfikacja && CZZarzadcy.CzyIstnieje(tbxKodBudynku.Text.Trim()))
            {
                OknaDialogowe.AsteriskSzablon("Ten budynek ma już zarządcę", "Uwaga!");
                return;
            }
            CZZarzadcy z = modyfikacja ? czZarzadcy : new CZZarzadcy();
            z.kodBudynku = tbxKodBudynku.Text.Trim();
            z.zarzadcaSySlow = tbxSySlow.Text.Trim();
            z.zarzadcaSyKth = tbxSyKth.Text.Trim();
            z.zarzadcaNazwa = tbxNazwa.Text.Trim();
            z.zarzadcaKonto = tbxKonto.Text.Trim();
            // Only the date part of the pickers is stored, without the time of day.
            z.dataRozpoczecia = dtpOd.Value.Date;
            z.dataZakonczenia = dtpDo.Checked ? (DateTime?)dtpDo.Value.Date : null;
            z.wspolnota = chkWspolnota.Checked;
            z.wspolnotaKonto = tbxWspolnotaKonto.Text.Trim();
            z.wspolnotaKontoFunuszRemontowy = tbxWspolnotaKontoFR.Text.Trim();
            z.wspolnotaPlaciVAT = chkPlaciVAT.Checked;
            z.wspolnotaNIP = tbxNIP.Text.Trim();
            if (modyfikacja)
                z.Modyfikuj();
            else
                z.Dopisz();
            czZarzadcy = z;
            Close();
        }
    }
}
