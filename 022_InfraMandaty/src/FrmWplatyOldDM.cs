/*
 * Modal dialog that adds or edits one payment (MDTWplaty) for a single decision. The caller
 * chooses Dopisz or Modyfikuj, and Modyfikuj stores the edited entity in modyfikowany. The Shown
 * handler uses that field to prefill the controls, and btnOK_Click uses it to choose between an
 * update and an insert. On OK the form builds the payment, can deactivate an active reminder, and
 * writes everything in one transaction through upr's database access. The caller then reads the
 * result from wartosc.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1List;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty
{
    public partial class FrmWplatyOldDM : Form
    {
        private CntrlMDTWplaty cntrl;
        private Uprawnienia upr;

        private MDTDecyzje decyzja;
        /// <summary>
        /// The caller reads this after the dialog closes: it holds the saved payment after a commit
        /// and is null after a cancel or a failed save.
        /// </summary>
        public MDTWplaty wartosc;
        /// <summary>
        /// Only Modyfikuj sets this before the dialog is shown; a non-null value puts both the
        /// Shown and OK handlers into edit mode.
        /// </summary>
        public MDTWplaty modyfikowany;

        public FrmWplatyOldDM(CntrlMDTWplaty cntrl, MDTDecyzje decyzja, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.decyzja = decyzja;
            InitializeComponent();
        }

        public DialogResult Dopisz(IWin32Window parent)
        {
            // The designer caption ends with a dash, so appending the mode word completes the
            // title.
            Text += "dopisywanie";

            return ShowDialog(parent);
        }

        public DialogResult Modyfikuj(MDTWplaty ent, IWin32Window parent)
        {
            Text += "modyfikacja";

            modyfikowany = ent;

            return ShowDialog(parent);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A failed validation, such as an empty required payment date, leaves the dialog open.
            if (!InfraFormExtender.Validate(this)) return;

            decimal kwota = 0, oplataKomornicza = 0, prowizjaBankowa = 0;

            // An empty box counts as zero without reading Value; for example, a blank fee field
            // gives oplataKomornicza = 0.
            if (!nudKwota.Text.Equals("")) kwota = (decimal)nudKwota.Value;
            if (!nudOplata.Text.Equals("")) oplataKomornicza = (decimal)nudOplata.Value;
            if (!nudProwizja.Text.Equals("")) prowizjaBankowa = (decimal)nudProwizja.Value;

            // The payment date fills both date arguments. The code is "U" when a fee was entered
            // and "D" otherwise, so a fee of 15.00 gives "U" and 0 gives "D".
            MDTWplaty nowa = new MDTWplaty(decyzja.nrDec, MDTWplaty.DajNrKol(decyzja), kwota, dtpDataWplaty.Value, dtpDataWplaty.Value, oplataKomornicza, prowizjaBankowa, oplataKomornicza != 0 ? "U" : "D", upr.Login, DateTime.Now);

            // The reminder lookup and the yes/no question both happen before the transaction is
            // opened.
            MDTUpomnienia aktywneUpomnienie = MDTUpomnienia.DajAktywneUpomnienieDoDaty(decyzja.nrDec, dtpDataWplaty.Value);

            bool czyDezaktywowac = false;

            // The reminder is deactivated only when one exists and the user answers Yes; the
            // payment is saved either way.
            if (aktywneUpomnienie != null && OknaDialogowe.QuestionSzablon("Znaleziono aktywne upomnienie wystawione przed tą wpłatą. Czy dezaktywować to upomnienie?", "Uwaga!", this) == DialogResult.Yes)
                czyDezaktywowac = true;

            // Each branch closes the transaction and connection opened here, on both its success
            // path and its catch path: true commits and false rolls back.
            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();

            if (modyfikowany != null)
            {
                // The update targets the edited row's sequence number instead of the one DajNrKol
                // gave.
                nowa.nrKol = modyfikowany.nrKol;

                try
                {
                    nowa.Modyfikuj();

                    if (czyDezaktywowac)
                    {
                        aktywneUpomnienie.aktywne = false;
                        aktywneUpomnienie.dataCzas = DateTime.Now;
                        aktywneUpomnienie.oper = upr.Login;
                        aktywneUpomnienie.Modyfikuj();
                    }

                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    // wartosc is set only after the commit, so the caller never gets a payment
                    // whose save was rolled back.
                    wartosc = nowa;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception blad)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, blad);
                    // The dialog stays open after the error message, so the user can correct the
                    // entries and press OK again.
                    wartosc = null;
                }
            }
            else
            {
                try
                {
                    nowa.Dopisz();
                    // Only the insert path calls PoprawWplaty, and it runs before the commit.
                    MDTDecyzje.PoprawWplaty(decyzja);

                    if (czyDezaktywowac)
                    {
                        aktywneUpomnienie.aktywne = false;
                        aktywneUpomnienie.dataCzas = DateTime.Now;
                        aktywneUpomnienie.oper = upr.Login;
                        aktywneUpomnienie.Modyfikuj();
                    }

                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    wartosc = nowa;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception blad)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    OknaDialogowe.DodawanieNiePowiodloSie(this, blad);
                    wartosc = null;
                }
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            wartosc = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmMDTDaneDodatkoweDM_Load(object sender, EventArgs e)
        {
            // ExtendForm runs on Load, before Validate is used in btnOK_Click.
            infraFormExtender1.ExtendForm();
        }

        private void FrmMDTDaneDodatkoweDM_Shown(object sender, EventArgs e)
        {
            if (modyfikowany != null)
            {
                // Prefilling reads .Value directly, so the edited payment's date, amount,
                // commission and fee must all be set.
                dtpDataWplaty.Value = modyfikowany.data.Value;
                nudKwota.Value = modyfikowany.kwota.Value;
                nudProwizja.Value = modyfikowany.prowizjaBankowa.Value;
                nudOplata.Value = modyfikowany.oplataKomornicza.Value;

                nudKwota.Select();
            }
            else
            {
                // A new payment defaults to zero fee and commission and today's date. The amount
                // starts blank, which OK treats as zero.
                nudProwizja.Value = 0;
                nudOplata.Value = 0;
                dtpDataWplaty.Value = DateTime.Today;

                dtpDataWplaty.Select();
            }
        }
    }
}
