/*
 * Builds a fixed-size dialog in code for a warehouse card and runs it in one of two modes: Dodaj
 * opens it empty, and Modyfikuj fills it from an existing card and locks the key fields. While
 * adding, leaving the magazyn or asortyment field triggers the wyróżnik suggestion. OK runs the
 * suggestion again, validates the fields, then either builds a new EMKaMa or updates the passed
 * one, and saves it through the controller. The saved card is kept in ent, which the mode method
 * returns once ShowDialog ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;

namespace Infra.NEM
{
    /// <summary>
    /// Okno dopisania i zmiany kartoteki magazynowej (EMKaMa). Przy dopisaniu wskazuje się magazyn
    /// i asortyment okresu firmy; wyróżnik ceny podpowiada się jako następny wolny, gdy metoda
    /// wyceny magazynu prowadzi wyróżniki cen ('1' wybrane ceny, '3' ewidencyjne), a przy innych
    /// metodach kartoteka ma wyróżnik 1. Cenę ewidencyjną można zmienić tylko w kartotece bez
    /// obrotów i powiązanych pozycji dokumentów. Zwraca zapisaną kartotekę, null po anulowaniu albo
    /// nieudanym zapisie.
    /// </summary>
    public class FrmEMKaMaDM : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlEMKaMa cntrl;
        /// <summary>
        /// Result of the dialog: set only after a successful save, and cleared by Anuluj and after
        /// a failed save.
        /// </summary>
        private EMKaMa ent;
        /// <summary>
        /// The card passed to Modyfikuj; OK writes the edited fields into this same object.
        /// </summary>
        private EMKaMa modyfikowany;
        /// <summary>
        /// Set by Dodaj; it switches the wyróżnik suggestion, the duplicate check and the save path
        /// to adding.
        /// </summary>
        private bool dodawanie;

        private readonly InfraFormExtender ifeExtend = new InfraFormExtender();
        private readonly ProstySlownikKontrolka pskMagazyn = new ProstySlownikKontrolka();
        private readonly ProstySlownikKontrolka pskAsortyment = new ProstySlownikKontrolka();
        private readonly NumericUpDown numWyrCen = new NumericUpDown();
        private readonly InfraNumericEdit numCenaEw = new InfraNumericEdit();
        private readonly CheckBox chkBlokada = new CheckBox();
        private readonly InfraTextBox txtOpis = new InfraTextBox();
        private readonly Label lblOpisOper = new Label();
        private readonly TextBox txtOper = new TextBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnAnuluj = new Button();

        internal FrmEMKaMaDM(Uprawnienia upr, CntrlEMKaMa cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            // The mode methods append their word to this title.
            Text = "Kartoteka magazynowa - ";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 240);

            Etykieta("Magazyn:", 14);
            pskMagazyn.KlasaDziedzinowa = "Infra.NEM.EMMagazyny";
            pskMagazyn.PlikDLL = "Melvonia.dll";
            pskMagazyn._NazwaPola = "Magazyn";
            pskMagazyn.Wymagane = true;
            pskMagazyn.MaxLength = 3;
            pskMagazyn.Location = new Point(150, 11);
            pskMagazyn.Size = new Size(395, 20);
            // Leaving either key field re-suggests the wyróżnik; PodpowiedzWyrCen itself does
            // nothing outside adding or until both fields are filled.
            pskMagazyn.Leave += delegate { PodpowiedzWyrCen(); };

            Etykieta("Asortyment:", 42);
            pskAsortyment.KlasaDziedzinowa = "Infra.NEM.EMKAIM";
            pskAsortyment.PlikDLL = "Melvonia.dll";
            pskAsortyment._NazwaPola = "Asortyment";
            pskAsortyment.Wymagane = true;
            pskAsortyment.MaxLength = 30;
            pskAsortyment.Location = new Point(150, 39);
            pskAsortyment.Size = new Size(395, 20);
            pskAsortyment.Leave += delegate { PodpowiedzWyrCen(); };

            Etykieta("Wyróżnik ceny:", 70);
            // The range is 1 to short.MaxValue; the value is cast to int when saving and when
            // checking for duplicates.
            numWyrCen.Minimum = 1;
            numWyrCen.Maximum = short.MaxValue;
            numWyrCen.Location = new Point(150, 67);
            numWyrCen.Size = new Size(80, 20);

            Etykieta("Cena ewidencyjna:", 98);
            numCenaEw._NazwaPola = "Cena ewidencyjna";
            // Up to 10 digits before and 5 after the decimal point, with zero allowed.
            numCenaEw._CyfrPrzedPrzecinkiem = 10;
            numCenaEw._CyfrPoPrzecinku = 5;
            numCenaEw._PozwalajNaWartoscZerowa = true;
            numCenaEw.Value = 0m;
            numCenaEw.Location = new Point(150, 95);
            numCenaEw.Size = new Size(120, 20);

            chkBlokada.Text = "Blokada kartoteki";
            chkBlokada.Location = new Point(150, 121);
            chkBlokada.AutoSize = true;

            Etykieta("Opis:", 150);
            txtOpis._NazwaPola = "Opis";
            txtOpis._PoleWymagane = false;
            txtOpis.MaxLength = 255;
            txtOpis.Location = new Point(150, 147);
            txtOpis.Size = new Size(395, 20);
            // The duplicate-card check hangs on the description field's custom validation rather
            // than on the key fields.
            txtOpis._CustomValidation += txtOpis__CustomValidation;

            lblOpisOper.Text = "Ostatnia zmiana:";
            lblOpisOper.Location = new Point(10, 178);
            lblOpisOper.AutoSize = true;
            txtOper.ReadOnly = true;
            txtOper.TabStop = false;
            txtOper.Location = new Point(150, 175);
            txtOper.Size = new Size(395, 20);

            btnOk.Text = "&OK";
            btnOk.Location = new Point(389, 207);
            btnOk.Size = new Size(75, 24);
            btnOk.Click += btnOk_Click;
            btnAnuluj.Text = "&Anuluj";
            btnAnuluj.Location = new Point(470, 207);
            btnAnuluj.Size = new Size(75, 24);
            // Cancelling clears ent so the mode method returns null.
            btnAnuluj.Click += delegate { ent = null; Close(); };
            ifeExtend.Location = new Point(10, 211);
            ifeExtend.Size = new Size(300, 16);

            Controls.AddRange(new Control[] { pskMagazyn, pskAsortyment, numWyrCen, numCenaEw, chkBlokada, txtOpis, lblOpisOper, txtOper, btnOk, btnAnuluj, ifeExtend });
            ifeExtend.ExtendForm();
        }

        private void Etykieta(string tekst, int y)
        {
            Controls.Add(new Label { Text = tekst, Location = new Point(10, y), AutoSize = true });
        }

        internal EMKaMa Dodaj(IWin32Window oknoRodzica)
        {
            dodawanie = true;
            lblOpisOper.Visible = false;
            txtOper.Visible = false;
            // When adding, the wyróżnik cannot be typed; it only gets the suggested value.
            numWyrCen.Enabled = false;
            Text = Text + "dodawanie";
            ShowDialog(oknoRodzica);
            return ent;
        }

        internal EMKaMa Modyfikuj(EMKaMa kama, IWin32Window oknoRodzica)
        {
            modyfikowany = kama;
            pskMagazyn.Text = kama.syMag;
            pskAsortyment.Text = kama.syMat;
            // Nullable fields fall back to 1, 0 and false for display.
            numWyrCen.Value = kama.wyrCen ?? 1;
            numCenaEw.Value = kama.cenaEw ?? 0m;
            chkBlokada.Checked = kama.blokada ?? false;
            txtOpis.Text = kama.opis255;
            txtOper.Text = kama.dataCzas + " " + upr.DajOpisUzytkownika(kama.oper);
            pskMagazyn.ReadOnly = true;
            pskAsortyment.ReadOnly = true;
            numWyrCen.Enabled = false;
            // The price stays editable only when the controller allows it for this card.
            numCenaEw.ReadOnly = !cntrl.CzyMoznaZmienicCeneEw(kama);
            Text = Text + "modyfikacja";
            ShowDialog(oknoRodzica);
            return ent;
        }

        /// <summary>
        /// Przy dopisaniu, gdy wskazano magazyn i asortyment: następny wyróżnik ceny, jeśli metoda
        /// wyceny magazynu prowadzi wyróżniki, inaczej 1.
        /// </summary>
        private void PodpowiedzWyrCen()
        {
            if (!dodawanie)
                return;
            EMMagazyny magazyn = pskMagazyn.Wartosc as EMMagazyny;
            string syMat = pskAsortyment.Text.Trim();
            if (magazyn == null || syMat == "")
                return;
            // For example, a magazyn with no metodaWyceny, or one whose method keeps no wyróżniki,
            // gives 1; otherwise the controller proposes the next wyróżnik for that magazyn,
            // asortyment and company period.
            bool zWyrCen = magazyn.metodaWyceny.HasValue && cntrl.CzyIstniejeWyrCeny(magazyn.metodaWyceny.Value);
            numWyrCen.Value = zWyrCen ? cntrl.PodpowiedzWyrCen(magazyn.syMag, syMat, CntrlXOkresy.okresFirmy.okresO) : 1;
        }

        /// <summary>Przy dopisaniu kartoteka (magazyn, asortyment, wyróżnik ceny) nie może już istnieć w okresie.</summary>
        private void txtOpis__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Only while adding: the key built from the trimmed fields and the current wyróżnik
            // must not exist in the company period, and a match makes the error critical.
            if (dodawanie && cntrl.CzyIstnieje(pskMagazyn.Text.Trim(), pskAsortyment.Text.Trim(), CntrlXOkresy.okresFirmy.okresO, (int)numWyrCen.Value))
            {
                e.CriticalError = true;
                e.ErrorMessage = "Kartoteka asortymentu w tym magazynie z tym wyróżnikiem ceny już występuje.";
            }
        }

        private static decimal Kwota(object wartosc)
        {
            // Both null and DBNull count as 0.
            return wartosc == null || wartosc is DBNull ? 0m : Convert.ToDecimal(wartosc);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Recomputed right before validation so the saved wyróżnik and the duplicate check use
            // the current magazyn and asortyment.
            if (dodawanie)
                PodpowiedzWyrCen();
            if (!InfraFormExtender.Validate(this))
                return;
            EMKaMa nowa;
            if (dodawanie)
            {
                // A new card starts with the entered price and zero for the following five
                // amounts; upr.Login with DateTime.Now is passed twice, once for each login and
                // time pair.
                nowa = new EMKaMa(CntrlXOkresy.okresFirmy.okresO, pskMagazyn.Text.Trim(), pskAsortyment.Text.Trim(), (int)numWyrCen.Value,
                    Kwota(numCenaEw.Value), 0m, 0m, 0m, 0m, 0m, chkBlokada.Checked, txtOpis.Text, upr.Login, DateTime.Now, upr.Login, DateTime.Now);
            }
            else
            {
                // Only price, blokada and opis change; the key fields are locked in this mode.
                nowa = modyfikowany;
                nowa.cenaEw = Kwota(numCenaEw.Value);
                nowa.blokada = chkBlokada.Checked;
                nowa.opis255 = txtOpis.Text;
            }
            try
            {
                if (dodawanie)
                    cntrl.DodajInt(nowa);
                else
                    cntrl.ModyfikujInt(nowa);
                ent = nowa;
                Close();
            }
            catch (Exception ex)
            {
                // After a failed save the dialog stays open with an error message, and ent is
                // null, so closing it now returns null. When modifying, the passed card already
                // holds the edited values.
                ent = null;
                if (dodawanie)
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                else
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }
    }
}
