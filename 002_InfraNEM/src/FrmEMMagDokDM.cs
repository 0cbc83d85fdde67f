/*
 * Builds a fixed-size dialog by hand for one warehouse-document assignment and runs it in two
 * modes. Dodaj opens it empty for a new pair. Modyfikuj fills it from an existing EMMagDok and
 * locks the warehouse and document fields. Both set the mode fields before ShowDialog, so the OK
 * handler and the symbol validation read the chosen mode. OK validates the form, builds a fresh
 * EMMagDok for the firm's current period with the current login and time, and passes it to the
 * controller's DodajInt or ModyfikujInt; the field ent carries the outcome back once the modal
 * loop ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.NEM.Wspolne;

namespace Infra.NEM
{
    /// <summary>
    /// Okno dopisania i zmiany przypisania dokumentu do magazynu (EMMagDok). Magazyn wskazuje się
    /// ze słownika magazynów okresu firmy; przy dopisaniu para magazyn-dokument nie może już
    /// występować w okresie. Przy zmianie klucz (magazyn, dokument) jest zablokowany. Zwraca
    /// zapisany obiekt, null po anulowaniu albo nieudanym zapisie.
    /// </summary>
    public class FrmEMMagDokDM : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlEMMagDok cntrl;
        /// <summary>
        /// Result returned by Dodaj and Modyfikuj. It is non-null only after a save through OK
        /// succeeded, and is null after Anuluj or a failed save.
        /// </summary>
        private EMMagDok ent;
        /// <summary>
        /// Entry passed to Modyfikuj. In edit mode its syMag and syDok, not the locked text boxes,
        /// form the key of the saved object; it stays null in add mode.
        /// </summary>
        private EMMagDok modyfikowany;
        /// <summary>
        /// True only after Dodaj. It selects insert versus update in btnOk_Click and turns on the
        /// duplicate check in the symbol validation.
        /// </summary>
        private bool dodawanie;

        /// <summary>
        /// Extender for the Infra controls on this form. ExtendForm is called at the end of the
        /// constructor, once every control is on the form, and its static Validate runs on OK.
        /// </summary>
        private readonly InfraFormExtender ifeExtend = new InfraFormExtender();
        private readonly ProstySlownikKontrolka pskMagazyn = new ProstySlownikKontrolka();
        private readonly InfraTextBox txtSyDok = new InfraTextBox();
        private readonly InfraTextBox txtSymbolModulu = new InfraTextBox();
        private readonly CheckBox chkAktywny = new CheckBox();
        private readonly InfraTextBox txtOpis = new InfraTextBox();
        private readonly Label lblOpisOper = new Label();
        private readonly TextBox txtOper = new TextBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnAnuluj = new Button();

        /// <summary>
        /// Lays out all controls at fixed coordinates. The mode is not known yet, so everything
        /// that differs between adding and editing is left to Dodaj and Modyfikuj.
        /// </summary>
        internal FrmEMMagDokDM(Uprawnienia upr, CntrlEMMagDok cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Dokument w magazynie - ";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 215);

            Etykieta("Magazyn:", 14);
            // The picker finds its dictionary class by type name and assembly file. It is marked
            // as required, and the symbol is capped at three characters.
            pskMagazyn.KlasaDziedzinowa = "Infra.NEM.EMMagazyny";
            pskMagazyn.PlikDLL = "Melvonia.dll";
            pskMagazyn._NazwaPola = "Magazyn";
            pskMagazyn.Wymagane = true;
            pskMagazyn.MaxLength = 3;
            pskMagazyn.Location = new Point(150, 11);
            pskMagazyn.Size = new Size(355, 20);

            Etykieta("Symbol dokumentu:", 42);
            txtSyDok._NazwaPola = "Symbol dokumentu";
            txtSyDok._PoleWymagane = true;
            txtSyDok.MaxLength = 10;
            // Upper casing means the symbol typed here is both saved and checked for duplicates in
            // upper case.
            txtSyDok.CharacterCasing = CharacterCasing.Upper;
            txtSyDok.Location = new Point(150, 39);
            txtSyDok.Size = new Size(100, 20);
            // Hooks the duplicate check below into this control's custom validation.
            txtSyDok._CustomValidation += txtSyDok__CustomValidation;

            Etykieta("Symbol modułu:", 70);
            txtSymbolModulu._NazwaPola = "Symbol modułu";
            txtSymbolModulu._PoleWymagane = true;
            txtSymbolModulu.MaxLength = 10;
            txtSymbolModulu.CharacterCasing = CharacterCasing.Upper;
            txtSymbolModulu.Location = new Point(150, 67);
            txtSymbolModulu.Size = new Size(100, 20);
            // Default module symbol for a new entry; Modyfikuj overwrites it with the stored
            // value.
            txtSymbolModulu.Text = StaleNEM.SymoblModulu;

            chkAktywny.Text = "Aktywny";
            // New entries start active; Modyfikuj replaces this with the stored flag.
            chkAktywny.Checked = true;
            chkAktywny.Location = new Point(150, 93);
            chkAktywny.AutoSize = true;

            Etykieta("Opis:", 122);
            txtOpis._NazwaPola = "Opis";
            txtOpis._PoleWymagane = false;
            txtOpis.MaxLength = 255;
            txtOpis.Location = new Point(150, 119);
            txtOpis.Size = new Size(355, 20);

            lblOpisOper.Text = "Ostatnia zmiana:";
            lblOpisOper.Location = new Point(10, 150);
            lblOpisOper.AutoSize = true;
            // Read-only line with the time and user of the last change. Dodaj hides it because a
            // new entry has no stored change yet.
            txtOper.ReadOnly = true;
            txtOper.TabStop = false;
            txtOper.Location = new Point(150, 147);
            txtOper.Size = new Size(355, 20);

            btnOk.Text = "&OK";
            btnOk.Location = new Point(349, 182);
            btnOk.Size = new Size(75, 24);
            btnOk.Click += btnOk_Click;
            btnAnuluj.Text = "&Anuluj";
            btnAnuluj.Location = new Point(430, 182);
            btnAnuluj.Size = new Size(75, 24);
            btnAnuluj.Click += btnAnuluj_Click;
            ifeExtend.Location = new Point(10, 186);
            ifeExtend.Size = new Size(300, 16);

            Controls.AddRange(new Control[] { pskMagazyn, txtSyDok, txtSymbolModulu, chkAktywny, txtOpis, lblOpisOper, txtOper, btnOk, btnAnuluj, ifeExtend });
            ifeExtend.ExtendForm();
        }

        /// <summary>
        /// Adds a left-column caption at x 10. Each y passed in sits three pixels below the top of
        /// the matching input (14 vs 11, 42 vs 39), so the text lines up with the box.
        /// </summary>
        private void Etykieta(string tekst, int y)
        {
            Controls.Add(new Label { Text = tekst, Location = new Point(10, y), AutoSize = true });
        }

        internal EMMagDok Dodaj(IWin32Window oknoRodzica)
        {
            dodawanie = true;
            // Hides the last-change line and appends the mode to the caption prefix set in the
            // constructor.
            lblOpisOper.Visible = false;
            txtOper.Visible = false;
            Text = Text + "dodawanie";
            // ShowDialog blocks until the form closes, so ent already holds the saved object or
            // null when it is returned.
            ShowDialog(oknoRodzica);
            return ent;
        }

        internal EMMagDok Modyfikuj(EMMagDok magDok, IWin32Window oknoRodzica)
        {
            modyfikowany = magDok;
            // All fields are filled before the dialog is shown. The key fields are then made
            // read-only, so only module, active flag and description can change.
            pskMagazyn.Text = magDok.syMag;
            txtSyDok.Text = magDok.syDok;
            txtSymbolModulu.Text = magDok.symbolModulu;
            // A null aktywny in the stored entry shows as unchecked.
            chkAktywny.Checked = magDok.aktywny ?? false;
            txtOpis.Text = magDok.opis;
            // Stored time followed by the description the permissions object gives for the
            // operator login.
            txtOper.Text = magDok.dataCzas + " " + upr.DajOpisUzytkownika(magDok.oper);
            pskMagazyn.ReadOnly = true;
            txtSyDok.ReadOnly = true;
            Text = Text + "modyfikacja";
            ShowDialog(oknoRodzica);
            return ent;
        }

        /// <summary>Przy dopisaniu: ten dokument nie może już być przypisany do tego magazynu w okresie firmy.</summary>
        private void txtSyDok__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Runs only in add mode, since in edit mode the key is locked to an existing pair.
            // Trimmed values are checked in the firm's current period, the same period the saved
            // object uses, and a hit is reported as a critical error for this field.
            if (dodawanie && EMMagDok.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, pskMagazyn.Text.Trim(), txtSyDok.Text.Trim()))
            {
                e.CriticalError = true;
                e.ErrorMessage = "Dokument jest już przypisany do tego magazynu.";
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Clears any result so the caller sees cancellation as null.
            ent = null;
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Leaves the form open if any field fails validation, including the duplicate check.
            if (!InfraFormExtender.Validate(this))
                return;
            // In edit mode the key comes from the entry being edited, not the text boxes. Symbols
            // are trimmed but the description is kept as typed, and the operator and time stamp
            // are taken from the current login and clock.
            EMMagDok nowy = new EMMagDok(
                CntrlXOkresy.okresFirmy.okresO,
                dodawanie ? pskMagazyn.Text.Trim() : modyfikowany.syMag,
                dodawanie ? txtSyDok.Text.Trim() : modyfikowany.syDok,
                txtSymbolModulu.Text.Trim(),
                chkAktywny.Checked,
                txtOpis.Text,
                upr.Login,
                DateTime.Now);
            try
            {
                // The entry is kept as the result and the dialog is closed only if the controller
                // call returns without an exception.
                if (dodawanie)
                    cntrl.DodajInt(nowy);
                else
                    cntrl.ModyfikujInt(nowy);
                ent = nowy;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open with the user's input, and an error window
                // matching the mode is shown. ent is null, so a later cancel or close also returns
                // null.
                ent = null;
                if (dodawanie)
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                else
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }
    }
}
