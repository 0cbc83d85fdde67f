/*
 * A single window shows and edits the personal data of the chosen person, with every control built
 * in code. Otworz sets the mode, loads XKOP, KPKOP and the documents through the controller into
 * the controls, and then enables or locks them with UstawEdycje. "Zapisz" copies the controls back
 * into the controller's objects. It calls ZapisanieDanychDoBazy, and only after that succeeds does
 * it call ZapamietanieDanychDataSet and lock the fields again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Standardy;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// The personal data window of the chosen person (CtrlXKOPEWOS_PERSONAL): names, PESEL, NIP, sex,
    /// birth date and permanent address from XKOP, the parents' names, maiden name and birthplace from
    /// KPKOP (registers without KPKOP leave those fields off), and the identity documents. Opened for
    /// viewing (OtworzOknoDoPrzegladania, "Zmień" then allows editing) or for editing
    /// (OtworzOknoDoEdycji). "Zapisz" needs the surname and the first name; it writes both records in
    /// one transaction and then updates the editor's and the selection's DataSets.
    /// </summary>
    public class XKOPEWOS_PERSONAL : OknoWybranaOsobaXKOP
    {
        private readonly ICtrlXKOPEWOS_PERSONAL ctrl;
        /// <summary>
        /// All rows go into this panel, and row positions count its controls, so the controls of
        /// the base window do not shift them.
        /// </summary>
        private readonly Panel panelPol = new Panel();
        private readonly TextBox txtNazwisko, txtImie1, txtImie2, txtPesel, txtNip, txtUlica, txtNrDomu, txtNrMiesz, txtKod;
        private readonly ComboBox cmbPlec;
        private readonly DateTimePicker dtpDataUrodz;
        private readonly TextBox txtImieOjca, txtImieMatki, txtNazRodowe, txtMiejsceUrodz;
        private readonly DataGridView gridDokumenty = new DataGridView();
        private readonly Button btnZmien = new Button(), btnZapisz = new Button(), btnZamknij = new Button(), btnDopiszDokument = new Button();

        public XKOPEWOS_PERSONAL(ICtrlXKOPEWOS_PERSONAL ctrl)
            : base(ctrl)
        {
            this.ctrl = ctrl;
            Text = "Dane personalne";
            // The base window reverts its menu merge on closing, which needs the window's menu.
            MainMenuStrip = menuStrip;
            panelPol.Dock = DockStyle.Fill;
            panelPol.AutoScroll = true;
            panelFormularz.Controls.Add(panelPol);

            // Fifteen Pole calls add two controls each, which puts the rows at y = 12, 38, … 12 +
            // 26·14 = 376.
            txtNazwisko = Pole("Nazwisko", new TextBox { Name = "txtNazwisko", MaxLength = 60 });
            txtImie1 = Pole("Imię", new TextBox { Name = "txtImie1", MaxLength = 30 });
            txtImie2 = Pole("Drugie imię", new TextBox { Name = "txtImie2", MaxLength = 30 });
            txtPesel = Pole("PESEL", new TextBox { Name = "txtPesel", MaxLength = 11 });
            txtNip = Pole("NIP", new TextBox { Name = "txtNip", MaxLength = 13 });
            cmbPlec = Pole("Płeć", new ComboBox { Name = "cmbPlec", DropDownStyle = ComboBoxStyle.DropDownList });
            // The empty item stands for an unknown sex. DropDownList allows no other value to be
            // typed.
            cmbPlec.Items.AddRange(new object[] { "", "K", "M" });
            // The checkbox lets the birth date be absent; btnZapisz_Click saves an absent date as
            // XKPConst.DataMinimalna.
            dtpDataUrodz = Pole("Data urodzenia", new DateTimePicker { Name = "dtpDataUrodz", Format = DateTimePickerFormat.Short, ShowCheckBox = true });
            txtUlica = Pole("Ulica", new TextBox { Name = "txtUlica", MaxLength = 60 });
            txtNrDomu = Pole("Nr domu", new TextBox { Name = "txtNrDomu", MaxLength = 10 });
            txtNrMiesz = Pole("Nr mieszkania", new TextBox { Name = "txtNrMiesz", MaxLength = 10 });
            txtKod = Pole("Kod pocztowy", new TextBox { Name = "txtKod", MaxLength = 10 });
            txtImieOjca = Pole("Imię ojca", new TextBox { Name = "txtImieOjca", MaxLength = 30 });
            txtImieMatki = Pole("Imię matki", new TextBox { Name = "txtImieMatki", MaxLength = 30 });
            txtNazRodowe = Pole("Nazwisko rodowe", new TextBox { Name = "txtNazRodowe", MaxLength = 60 });
            txtMiejsceUrodz = Pole("Miejsce urodzenia", new TextBox { Name = "txtMiejsceUrodz", MaxLength = 60 });

            // After 30 controls the next row is 12 + 26·15 = 402. The grid spans 422 to 532, and
            // the buttons go at 542, inside the 640-high client area.
            int y = NastepnyWiersz();
            panelPol.Controls.Add(new Label { Text = "Dokumenty tożsamości", Location = new Point(12, y), AutoSize = true });
            gridDokumenty.Location = new Point(12, y + 20);
            gridDokumenty.Size = new Size(560, 110);
            gridDokumenty.ReadOnly = true;
            gridDokumenty.AllowUserToAddRows = false;
            panelPol.Controls.Add(gridDokumenty);
            y += 140;
            Przycisk(btnDopiszDokument, "Dopisz dokument", 12, y, btnDopiszDokument_Click);
            // "Zmień" only unlocks the controls and does not reload the data.
            Przycisk(btnZmien, "Zmień", 250, y, (s, e) => UstawEdycje(true));
            Przycisk(btnZapisz, "Zapisz", 340, y, btnZapisz_Click);
            Przycisk(btnZamknij, "Zamknij", 430, y, (s, e) => Close());
            ClientSize = new Size(620, 640);
        }

        private int NastepnyWiersz()
        {
            // Labels and fields come in pairs, hence the division by two. The method is only
            // called before the grid and the buttons are added.
            return 12 + 26 * (panelPol.Controls.Count / 2);
        }

        private T Pole<T>(string etykieta, T kontrolka) where T : Control
        {
            int y = NastepnyWiersz();
            panelPol.Controls.Add(new Label { Text = etykieta, Location = new Point(12, y + 3), AutoSize = true });
            kontrolka.Location = new Point(170, y);
            kontrolka.Width = 260;
            panelPol.Controls.Add(kontrolka);
            return kontrolka;
        }

        private void Przycisk(Button przycisk, string tekst, int x, int y, EventHandler klik)
        {
            przycisk.Text = tekst;
            przycisk.Location = new Point(x, y);
            przycisk.AutoSize = true;
            przycisk.Click += klik;
            panelPol.Controls.Add(przycisk);
        }

        public void OtworzOknoDoPrzegladania(Form oknowywolujace)
        {
            Otworz(oknowywolujace, TrybPracyOknaEnum.ReadOnly);
        }

        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            Otworz(oknowywolujace, TrybPracyOknaEnum.Edycja);
        }

        private void Otworz(Form oknowywolujace, TrybPracyOknaEnum tryb)
        {
            // The mode, the data and then the lock state are set in that order. Opening again
            // reloads the data, so unsaved edits in the controls are lost, and a window that is
            // already visible is only brought to the front.
            TrybPracyOkna = tryb;
            WczytanieDanychWybranejOsoby();
            UstawEdycje(tryb == TrybPracyOknaEnum.Edycja);
            if (Visible)
                Activate();
            else
                Show(oknowywolujace);
        }

        private void UstawEdycje(bool edycja)
        {
            // Text boxes become read-only, combo boxes and date pickers are disabled, and the grid
            // and buttons are left as they are.
            foreach (Control c in panelPol.Controls)
            {
                if (c is TextBox)
                    ((TextBox)c).ReadOnly = !edycja;
                else if (c is ComboBox || c is DateTimePicker)
                    c.Enabled = edycja;
            }
            bool saKPKOP = ctrl.KPKop != null;
            // Enabled is separate from ReadOnly, so without KPKOP these four fields stay off even
            // in edit mode.
            txtImieOjca.Enabled = txtImieMatki.Enabled = txtNazRodowe.Enabled = txtMiejsceUrodz.Enabled = saKPKOP;
            btnZapisz.Enabled = edycja;
            btnZmien.Enabled = !edycja;
        }

        public override void WczytanieDanychWybranejOsoby()
        {
            // If loading fails, the controls keep whatever they showed before.
            if (!ctrl.WczytanieDanychWybranejOsobyDataSet())
                return;
            XKOP x = ctrl.XKop;
            // These are the header boxes of the base window that name the person.
            nrewidTextBox.Text = x.nrEwid.ToString();
            nazwiskoTextBox.Text = x.nazwisko;
            imie1TextBox.Text = x.imie1;
            imie2TextBox.Text = x.imie2;
            txtNazwisko.Text = x.nazwisko;
            txtImie1.Text = x.imie1;
            txtImie2.Text = x.imie2;
            txtPesel.Text = x.pESEL;
            txtNip.Text = x.nIP;
            // A sex value not in the list, null included, shows as the empty item. For example "K"
            // is selected as it is, and any other letter shows as "".
            cmbPlec.SelectedItem = cmbPlec.Items.Contains(x.plec ?? "") ? (x.plec ?? "") : "";
            // A date at or before DataMinimalna means no birth date. The box is unchecked and the
            // old Value stays.
            dtpDataUrodz.Checked = x.dataUrodz > XKPConst.DataMinimalna;
            if (dtpDataUrodz.Checked)
                dtpDataUrodz.Value = x.dataUrodz;
            txtUlica.Text = x.adStUlica;
            txtNrDomu.Text = x.adStNrDomu;
            txtNrMiesz.Text = x.adStNrMiesz;
            txtKod.Text = x.adStKod;
            KPKOP k = ctrl.KPKop;
            txtImieOjca.Text = k == null ? "" : k.imieOjca;
            txtImieMatki.Text = k == null ? "" : k.imieMatki;
            txtNazRodowe.Text = k == null ? "" : k.nazRodowe;
            txtMiejsceUrodz.Text = k == null ? "" : k.miejsceUrodz;
            // An error while reading the documents only empties the grid instead of stopping the
            // load.
            try
            {
                DSDokId dokumenty = ctrl.dsDokId;
                gridDokumenty.DataSource = dokumenty.XKOPDokId;
            }
            catch (Exception)
            {
                gridDokumenty.DataSource = null;
            }
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            if (!UkladOknaDopisania.Wymagane(txtNazwisko, "Nazwisko") || !UkladOknaDopisania.Wymagane(txtImie1, "Imię"))
                return;
            XKOP x = ctrl.XKop;
            x.nazwisko = txtNazwisko.Text.Trim();
            x.imie1 = txtImie1.Text.Trim();
            x.imie2 = txtImie2.Text.Trim();
            x.pESEL = txtPesel.Text.Trim();
            x.nIP = txtNip.Text.Trim();
            // With nothing selected, SelectedItem is null and the sex is saved as "".
            x.plec = (string)cmbPlec.SelectedItem ?? "";
            // An unchecked date is saved as DataMinimalna, the same value the loading code treats
            // as empty.
            x.dataUrodz = dtpDataUrodz.Checked ? dtpDataUrodz.Value.Date : XKPConst.DataMinimalna;
            x.adStUlica = txtUlica.Text;
            x.adStNrDomu = txtNrDomu.Text;
            x.adStNrMiesz = txtNrMiesz.Text;
            x.adStKod = txtKod.Text;
            // The short name is made again from the changed names when the record is saved.
            x.nazwaSkr = "";
            KPKOP k = ctrl.KPKop;
            if (k != null)
            {
                k.imieOjca = txtImieOjca.Text;
                k.imieMatki = txtImieMatki.Text;
                k.nazRodowe = txtNazRodowe.Text;
                k.miejsceUrodz = txtMiejsceUrodz.Text;
                // The KPKOP sex is a single character taken from the first letter, so "M" becomes
                // 'M'. An empty choice keeps the previous value.
                k.plec = x.plec.Length > 0 ? x.plec[0] : k.plec;
            }
            // On failure the fields stay editable and the DataSets are left untouched, although x
            // and k already hold the typed values.
            if (!ctrl.ZapisanieDanychDoBazy())
            {
                OknaDialogowe.ErrorSzablon("Zapis danych personalnych nie powiódł się.", "Błąd");
                return;
            }
            // The DataSets are updated only after the database write has succeeded.
            ctrl.ZapamietanieDanychDataSet();
            // The header is refreshed so it matches the saved names.
            nazwiskoTextBox.Text = x.nazwisko;
            imie1TextBox.Text = x.imie1;
            imie2TextBox.Text = x.imie2;
            UstawEdycje(false);
        }

        private void btnDopiszDokument_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-null result from Dopisz means a document was added, so the grid is bound
                // again to the controller's document table. Only the missing-permission exception
                // is caught here; any other exception passes to the caller.
                if (new CtrlXKOPDokId(ctrl.XKop, ctrl.CtrlXKOPEWOS.UprawnieniaOperatora).Dopisz(this) != null)
                    gridDokumenty.DataSource = ctrl.dsDokId.XKOPDokId;
            }
            catch (Infra.Bezpieczenstwo.BrakUprawnienException)
            {
                OknaDialogowe.AsteriskSzablon("Brak uprawnień do dopisania dokumentu.");
            }
        }
    }
}
