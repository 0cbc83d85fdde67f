/*
 * Runs the add/edit dialog for one person's bank account. OtworzOknoDoEdycji stores the
 * controller, fills the controls through WczytanieDanychWybranejOsoby from the passed account or
 * from defaults, and shows the form modally. Validation is done by control-level _CustomValidation
 * handlers, which InfraFormExtender.Validate triggers before buttonOK_Click copies the control
 * values into an XKOPBank. The account number as loaded, rachunekWartoscPoczatkowa, is shared by
 * loading, duplicate checks and saving. referencjaCtrl must be set before any handler runs,
 * because every handler reads it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using static Infra.KP.KomunikatyKP;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    public partial class XKOPEWOS_KONTAB_Dopisz : Form
    {
        /// <summary>
        /// Account number as loaded. The duplicate checks skip an unchanged number so that an
        /// edited account is not reported as a duplicate of itself, and the save calls receive it
        /// to find the original record.
        /// </summary>
        private String rachunekWartoscPoczatkowa = "";
        /// <summary>
        /// Controller that supplies the person (XKop), the account being edited (XKopBank) and the
        /// save operations. It is assigned only in OtworzOknoDoEdycji.
        /// </summary>
        ICtrlXKOPEWOS_KONTAB referencjaCtrl;
        /// <summary>
        /// Set to true only when WczytanieDanychWybranejOsoby receives a null account. It then
        /// allows one extra priority value.
        /// </summary>
        private Boolean dopisywanie = false;

        public XKOPEWOS_KONTAB_Dopisz()
        {
            InitializeComponent();
            // Forces the name box height to 20 after the designer layout, keeping its designer
            // width.
            imionanazwiskoText.Size = new Size(imionanazwiskoText.Width, 20);
            this.Text = "Konta bankowe - Dopisz/Zmień";
            this.infraFormExtender.ExtendForm();
        }

        #region Metody prywatne

        /// <summary>
        /// Fills every control from xkopbank_par. When xkopbank_par is null it fills them from a
        /// new account with defaults, and it records the starting account number.
        /// </summary>
        private void WczytanieDanychWybranejOsoby(XKOPBank xkopbank_par)
        {
            XKOP xkop = referencjaCtrl.XKop;
            XFirmaCechy firmacechy = referencjaCtrl.CtrlXKOPEWOS.XKPFirmaCechy;


            nrewidText.Text = xkop.nrEwid.ToString();
            imionanazwiskoText.Text = xkop.nazwisko.Trim() + " " + xkop.imie1 + " " + xkop.imie2;

            aktywnydoDateEdit.NullText = "";
            aktywnydoDateEdit.EmptyAsNull = true;

            // Kopia robocza konta bankowego - rozpoczęcie edcji lub dopisania nowego konta
            XKOPBank bank = xkopbank_par;

            // A null account means adding. The defaults are: the company country, or "PL" when
            // that is empty; that country's currency; today as the start date; the zero date as
            // the end date; and 100 percent with no fixed amount.
            if (bank == null)
            {
                dopisywanie = true;

                bank = new XKOPBank(xkop.nrEwid, xkop.sySlow, "");
                bank.nazwaRach = imionanazwiskoText.Text;
                bank.syKraj = firmacechy.syKraj != null && firmacechy.syKraj.Length > 0 ? firmacechy.syKraj : "PL";
                bank.syWaluty = XPanstwa.DajObiekt(bank.syKraj).syWaluty;
                bank.odDnia = System.DateTime.Now;
                bank.doDnia = XKPConst.DataZerowa;
                bank.zlStProc = 100;
                bank.zLStKwota = 0;
            }

            nazwarachTextBox.Text = bank.nazwaRach;
            nrrachTextBox.Text = bank.rachunek;

            if (bank.syKraj != null && XPanstwa.CzyIstnieje(bank.syKraj))
            {
                krajProstySlownik.Wartosc = XPanstwa.DajObiekt(bank.syKraj);
            }

            // Round-tripping through ToShortDateString and Parse drops the time of day, so a new
            // account shows today's date without the current time.
            aktywnyodDateEdit.Value = DateTime.Parse(bank.odDnia.ToShortDateString());
            aktywnydoDateEdit.Value = DateTime.Parse(bank.doDnia.ToShortDateString());
            // The zero end date means no end, so the control is shown empty instead of showing
            // that date.
            if (aktywnydoDateEdit.Value == XKPConst.DataZerowa)
            {
                aktywnydoDateEdit.ValueIsDbNull = true;
            }
            bankProstySlownik.Wartosc = XSlBank.DajObiekt(bank.nrBanku);
            if (bank.syWaluty != null)
            {
                walutaProstySlownik.Wartosc = XWykazWalut.DajObiekt(bank.syWaluty);
            }

            priorytetNumeric.Value = bank.priorytet;
            priorytetNumeric.Minimum = 0;
            // The upper bound is the person's current number of accounts. When adding, one is
            // added so the new account can take the last position. For example, with 2 existing
            // accounts the range is 0..3.
            priorytetNumeric.Maximum = XKOPBank.DajIleRachunkow(bank.nrEwid, bank.sySlow);

            if (dopisywanie)
                priorytetNumeric.Maximum++;

            if (bank.kodSklad != null)
                skladnikprzelewuProstySlownik.Wartosc = XSlSkPl.DajObiekt(bank.kodSklad);

            // A nonzero fixed amount selects fixed-amount mode, and otherwise percent mode is
            // used. Checking radioStalaWplata unchecks radioProcWplaty, which is checked in the
            // designer, and that raises radioProcWplaty_CheckedChanged. That handler sets the
            // display picture and may replace the value just assigned.
            if (bank.zLStKwota != 0)
            {
                procKwotawplatyNumeric.Wartosc = bank.zLStKwota;
                this.radioStalaWplata.Checked = true;
            }
            else
            {
                procKwotawplatyNumeric.Wartosc = bank.zlStProc;
                this.radioProcWplaty.Checked = true;
            }



            // The standing-order group is editable only when the account's sySlow is "XKP". It
            // stays disabled otherwise, as the designer leaves it.
            this.groupStaleZlecenie.Enabled = bank.sySlow == "XKP";

            rachunekWartoscPoczatkowa = bank.rachunek;
        }

        #endregion

        #region Metody publiczne

        /// <summary>
        /// Public entry point. Without a selected person it shows the KP013 message and returns
        /// without opening the form. Otherwise the controller must be stored before loading,
        /// because loading reads it.
        /// </summary>
        public void OtworzOknoDoEdycji(Form oknowywolujace, ICtrlXKOPEWOS_KONTAB referencjaCtrl_par, XKOPBank xkopbank_par)
        {
            if (referencjaCtrl_par.XKop == null)
            {
                OknaDialogowe.ErrorSzablon(KPEWOS.KP013);
                return;
            }

            referencjaCtrl = referencjaCtrl_par;

            this.WczytanieDanychWybranejOsoby(xkopbank_par);

            this.ShowDialog(oknowywolujace);
        }

        #endregion

        #region Walidacje

        /// <summary>
        /// Checks a single control, chosen by its Name, and shows a message box on failure. A
        /// control name not listed passes. It is called from Control_Validating, which cancels the
        /// focus change when this returns false.
        /// </summary>
        private bool SprawdzKontrolke(Object sender)
        {
            bool fRezultat = true;

            XKOP xkop = referencjaCtrl.XKop;
            XPanstwa xpanstwa = null;
            XSlBank xbank = null;

            switch (((Control)sender).Name)
            {
                // The end date is checked only when it is later than the zero date, because the
                // zero date means an open-ended account.
                case "aktywnydoDateEdit":
                    if ((aktywnydoDateEdit.Value > XKPConst.DataZerowa)
                        && (aktywnydoDateEdit.Value < aktywnyodDateEdit.Value))
                    {
                        OknaDialogowe.AsteriskSzablon("Nieprawidłowy okres: Aktywny od-do.");
                        fRezultat = false;
                    }
                    break;
                case "nrrachTextBox":
                    // With no country chosen, a blank XPanstwa provides its default syKraj for the
                    // existence lookup.
                    xpanstwa = (XPanstwa)krajProstySlownik.Wartosc;
                    if (xpanstwa == null)
                    {
                        xpanstwa = new XPanstwa();
                    }

                    if (rachunekWartoscPoczatkowa != nrrachTextBox.Text
                        && XKOPBank.CzyIstnieje(xkop.nrEwid, xkop.sySlow, nrrachTextBox.Text, xpanstwa.syKraj))
                    {
                        OknaDialogowe.AsteriskSzablon("Podane konto już występuje.");
                        fRezultat = false;
                    }
                    break;
                case "bankProstySlownik":
                    // With no bank chosen, the check runs on a blank XSlBank, so an empty bank
                    // selection is reported through the same message.
                    xbank = (XSlBank)bankProstySlownik.Wartosc;
                    if (xbank == null)
                    {
                        xbank = new XSlBank();
                    }

                    if (!XSlBank.CzyIstnieje(xbank.nrBanku))
                    {
                        OknaDialogowe.AsteriskSzablon("Bank (nazwa skrócona: " + xbank.nazwaSkr + ") \n o numerze " + xbank.nrBanku.ToString() + " nie występuje w słowniku.");
                        fRezultat = false;
                    }
                    break;
                default:
                    break;
            }

            return fRezultat;
        }

        #endregion

        #region Zdarzenia

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Runs all control validations on the form. Any failure leaves the dialog open and
            // nothing is saved.
            if (Infra.Formy.InfraFormExtender.Validate(this) == false)
            {
                return;
            }

            // Reuses the controller's current account object when there is one; otherwise a new
            // one is built.
            XKOPBank xkopbank = referencjaCtrl.XKopBank;

            if (xkopbank == null)
            {
                xkopbank = new XKOPBank();
            }

            XSlBank xbank = (XSlBank)bankProstySlownik.Wartosc;
            XPanstwa xpanstwa = (XPanstwa)krajProstySlownik.Wartosc;
            XWykazWalut xwalaty = (XWykazWalut)walutaProstySlownik.Wartosc;

            xkopbank.doDnia = aktywnydoDateEdit.Value;
            // An empty text or an unresolved dictionary value stores a null code. The same null
            // mapping follows for bank, country and currency.
            if (skladnikprzelewuProstySlownik.Text == "" || (object)skladnikprzelewuProstySlownik.Wartosc == null)
            {
                xkopbank.kodSklad = null;
            }
            else
            {
                xkopbank.kodSklad = ((XSlSkPl)skladnikprzelewuProstySlownik.Wartosc).kodSkl;
            }
            xkopbank.nazwaRach = nazwarachTextBox.Text;
            if (xbank == null)
            {
                xkopbank.nrBanku = null;
            }
            else
            {
                xkopbank.nrBanku = xbank.nrBanku;
            }
            xkopbank.nrEwid = referencjaCtrl.XKop.nrEwid;
            xkopbank.odDnia = aktywnyodDateEdit.Value;
            xkopbank.priorytet = (int)priorytetNumeric.Value;
            xkopbank.rachunek = nrrachTextBox.Text;
            if (xpanstwa == null)
            {
                xkopbank.syKraj = null;
            }
            else
            {
                xkopbank.syKraj = xpanstwa.syKraj;
            }
            xkopbank.sySlow = referencjaCtrl.XKop.sySlow;
            if (xwalaty == null)
            {
                xkopbank.syWaluty = null;
            }
            else
            {
                xkopbank.syWaluty = xwalaty.syWaluty;
            }

            // Only one of the two standing-order fields keeps a value and the other is zeroed. For
            // example, 50 in percent mode stores zlStProc 50 and zLStKwota 0.
            if (radioProcWplaty.Checked)
            {
                xkopbank.zLStKwota = 0;
                xkopbank.zlStProc = procKwotawplatyNumeric.Wartosc;
            }
            else
            {
                xkopbank.zLStKwota = procKwotawplatyNumeric.Wartosc;
                xkopbank.zlStProc = 0;
            }

            // Order matters: the edited object is stored in the controller, then the database is
            // updated, then the dataset. Priorities are renumbered after that. If the database
            // save fails, a message is shown and the dialog stays open with the dataset unchanged.
            referencjaCtrl.XKopBank = xkopbank;

            if (!referencjaCtrl.ZapisanieDanychDoBazy(rachunekWartoscPoczatkowa))
            {
                Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
                return;
            }

            referencjaCtrl.ZapamietanieDanychDataSet(rachunekWartoscPoczatkowa);

            referencjaCtrl.PrzenumerPriorytetXKOPEWOSDataSet(referencjaCtrl.XKopBank);

            Close();
        }

        /// <summary>
        /// Opens the country search with the operator's permissions. The result is assigned only
        /// when Szukaj returns without an exception.
        /// </summary>
        private void krajProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            XKOPEWOSDataSet ewos = referencjaCtrl.CtrlXKOPEWOS.EWOSDataSet;

            try
            {
                krajProstySlownik.Wartosc = CntrlXPanstwa.DajUchwyt(referencjaCtrl.CtrlXKOPEWOS.UprawnieniaOperatora).Szukaj(this);
            }
            catch { }

            try
            {
                ewos = (XKOPEWOSDataSet)XPanstwa.DajWszystko(ewos);
            }
            catch { }
        }

        /// <summary>
        /// Bank search. A new selection raises OnTextChange on the bank control, which rebuilds the
        /// account-number mask.
        /// </summary>
        private void bankProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {

            XKOPEWOSDataSet ewos = referencjaCtrl.CtrlXKOPEWOS.EWOSDataSet;

            try
            {
                bankProstySlownik.Wartosc = CntrlXSlBank.DajUchwyt(referencjaCtrl.CtrlXKOPEWOS.UprawnieniaOperatora).Szukaj(this);
            }
            catch { }

            try
            {
                ewos = (XKOPEWOSDataSet)XSlBank.DajWszystko(ewos);
            }
            catch { }
        }

        private void walutaProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            XKOPEWOSDataSet ewos = referencjaCtrl.CtrlXKOPEWOS.EWOSDataSet;

            try
            {
                walutaProstySlownik.Wartosc = CntrlXWykazWalut.DajUchwyt(referencjaCtrl.CtrlXKOPEWOS.UprawnieniaOperatora).Szukaj(this);
            }
            catch { }

            try
            {
                ewos = (XKOPEWOSDataSet)XWykazWalut.DajWszystko(ewos);
            }
            catch { }
        }

        /// <summary>
        /// If the typed code differs from the stored object's code, the typed code is looked up
        /// first, so the helper opens at what the user entered. A null result, such as a cancelled
        /// search, keeps the previous value.
        /// </summary>
        private void skladnikprzelewuProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {

            try
            {
                XSlSkPl xskladnikplac = (XSlSkPl)skladnikprzelewuProstySlownik.Wartosc;
                if ((object)xskladnikplac != null && xskladnikplac.kodSkl != skladnikprzelewuProstySlownik.Text.Trim())
                {
                    xskladnikplac = XSlSkPl.DajObiekt(skladnikprzelewuProstySlownik.Text.Trim());
                }

                xskladnikplac = CtrlXSlSkPl.DajUchwyt(referencjaCtrl.CtrlXKOPEWOS.UprawnieniaOperatora).WywolanieSlSkPlPomocZPelnaObsluga(CntrlXOkresy.okresFirmy.okresO, XKP.StrukturyDanychKP.TypySkladnikowPlac.SlownikS.SkladnikiPlac, xskladnikplac, this);
                if ((object)xskladnikplac != null)
                {
                    skladnikprzelewuProstySlownik.Wartosc = xskladnikplac;
                }

            }
            catch { }
        }

        /// <summary>
        /// An empty component passes, because the field is optional. A chosen component must have
        /// rodzajMiaryEw 'W', and its key code must equal the fixed code checked here. The object
        /// is re-resolved from the typed text first, so validation applies to what is visible.
        /// </summary>
        private void skladnikprzelewuProstySlownik__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            try
            {
                XSlSkPl xskladnikplac = (XSlSkPl)skladnikprzelewuProstySlownik.Wartosc;
                if ((object)xskladnikplac != null && xskladnikplac.kodSkl != skladnikprzelewuProstySlownik.Text.Trim())
                {
                    xskladnikplac = XSlSkPl.DajObiekt(skladnikprzelewuProstySlownik.Text.Trim());
                    skladnikprzelewuProstySlownik.Wartosc = xskladnikplac;
                }

                if ((object)xskladnikplac != null)
                {
                    if (xskladnikplac.rodzajMiaryEw != 'W')
                    {
                        e.ErrorMessage = "Składnik nie jest wartościowy";
                        e.CriticalError = true;
                        return;
                    }
                    else if (XKPSlowniki.KPOpisKlZal.DajKodKluczaDla12345(xskladnikplac.kodSkl) != "0000003") //czy potrącenie
                    {
                        e.ErrorMessage = "Składnik musi być potrąceniem";
                        e.CriticalError = true;
                    }
                }
            }
            catch { }
        }

        private void buttonAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Bridges SprawdzKontrolke to the standard Validating event by cancelling on failure, so
        /// focus stays on the control.
        /// </summary>
        private void Control_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (SprawdzKontrolke(sender) == false)
            {
                e.Cancel = true;
            }
        }

        private void aktywnyodDateEdit__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            // The start date must not be earlier than XKPConst.DataMinimalna.
            if (aktywnyodDateEdit.Value < XKPConst.DataMinimalna)
            {
                e.ErrorMessage = "Nieprawidłowa data początkowa okresu: Aktywny od-do.";
                e.CriticalError = true;
                return;
            }
        }

        /// <summary>
        /// Same period rule as in SprawdzKontrolke, but reported through the extender's error text
        /// instead of a message box.
        /// </summary>
        private void aktywnydoDateEdit__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            if ((aktywnydoDateEdit.Value > XKPConst.DataZerowa) && (aktywnydoDateEdit.Value < aktywnyodDateEdit.Value))
            {
                e.ErrorMessage = "Nieprawidłowy okres: Aktywny od-do.";
                e.CriticalError = true;
                return;
            }
        }

        /// <summary>
        /// Rebuilds the account-number mask from the selected bank's 26-character pattern. The mask
        /// is cleared first, so with no bank, or with a shorter or null pattern, the number field
        /// stays unmasked.
        /// </summary>
        private void bankProstySlownik_OnTextChange(object sender, EventArgs args)
        {
            string numerBanku = nrrachTextBox.Text;
            nrrachTextBox.EditMask = "";
            if ((object)bankProstySlownik.Wartosc != null)
            {

                XSlBank xbank = (XSlBank)bankProstySlownik.Wartosc;
                if ((object)xbank == null)
                {
                    return;
                }

                string wzorKonta = xbank.wzorKonta;
                if (wzorKonta == null || wzorKonta.Length < 26)
                {
                    return;
                }

                // Splits the 26-character pattern into groups of 2 and then six groups of 4
                // (positions 0-1, 2-5, ... 22-25), joined by the account-member separator.
                wzorKonta = wzorKonta.Substring(0, 2) + XKPRachunekBank.CiagRozdzielCzlonyRach + wzorKonta.Substring(2, 4)
                          + XKPRachunekBank.CiagRozdzielCzlonyRach + wzorKonta.Substring(6, 4)
                          + XKPRachunekBank.CiagRozdzielCzlonyRach + wzorKonta.Substring(10, 4)
                          + XKPRachunekBank.CiagRozdzielCzlonyRach + wzorKonta.Substring(14, 4)
                          + XKPRachunekBank.CiagRozdzielCzlonyRach + wzorKonta.Substring(18, 4)
                          + XKPRachunekBank.CiagRozdzielCzlonyRach + wzorKonta.Substring(22, 4);

                // Each pass replaces the first remaining "B" with a backslash and the next digit
                // of the bank number. For bank number "12345678", eight "B" placeholders become
                // \1\2...\8, which fixes those positions in the mask.
                for (int i = 0; i < xbank.nrBanku.Length; i++)
                {
                    wzorKonta = wzorKonta.Substring(0, wzorKonta.IndexOf("B")) + @"\" + xbank.nrBanku.Substring(i, 1)
                              + wzorKonta.Substring(wzorKonta.IndexOf("B") + 1, wzorKonta.Length - (wzorKonta.IndexOf("B") + 1));
                }

                // Reformats the number already typed so it fits the new mask before the mask is
                // applied.
                numerBanku = XKPRachunekBank.RachunekWgMaska(numerBanku, wzorKonta);
                nrrachTextBox.Text = numerBanku;
                nrrachTextBox.EditMask = wzorKonta;
            }
        }

        /// <summary>
        /// Runs several checks in order. A duplicate number stops at once. The later checks all
        /// run, so when more than one fails, the message of the last failing check is shown.
        /// </summary>
        private void nrrachTextBox__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            XKOP xkop = referencjaCtrl.XKop;

            XPanstwa xpanstwa = (XPanstwa)krajProstySlownik.Wartosc;
            if (xpanstwa == null)
            {
                xpanstwa = new XPanstwa();
            }

            if (rachunekWartoscPoczatkowa != nrrachTextBox.Text
                && XKOPBank.CzyIstnieje(xkop.nrEwid, xkop.sySlow, nrrachTextBox.Text, xpanstwa.syKraj))
            {
                e.ErrorMessage = "Podane konto już występuje.";
                e.CriticalError = true;
                return;
            }

            XSlBank xbank = (XSlBank)bankProstySlownik.Wartosc;
            if (xbank == null)
            {
                // When no bank is chosen, the bank is found from the account number and country
                // and written back into the bank field.
                bankProstySlownik.Wartosc = xbank = CntrlXSlBank.WyszukanieBankuWgNrRach(nrrachTextBox.Text, xpanstwa.syKraj);
            }
            if (xbank == null || xbank.wzorKonta == null || xbank.wzorKonta.Trim().Length < 1)
            {
                return;
            }

            // Removes spaces and the mask prompt character, so only the entered characters are
            // compared with the pattern.
            string numerrachunek = nrrachTextBox.Text.Replace(" ", "").Replace(nrrachTextBox.MaskInfo.PromptChar.ToString(), "");

            if (xbank.nrBanku != CntrlXSlBank.WyluskanieNrBankuWgWzoruKonta(numerrachunek, xbank.wzorKonta))
            {
                e.ErrorMessage = "Numer rachunku (nr banku) niezgodny z wzorcem wybranego banku.";
                e.CriticalError = true;
            }

            if (xbank.wzorKonta.Length != numerrachunek.Length)
            {
                e.ErrorMessage = "Niepełny numer rachunku.";
                e.CriticalError = true;
            }

            // The checksum is run only for Polish banks whose pattern is exactly 26 characters
            // long.
            if (xbank.syKraj == "PL" && xbank.wzorKonta.Length == 26 && !ZweryfikujNRB_PL(numerrachunek))
            {
                e.ErrorMessage = "Błędny numer rachunku - niewłaściwa suma kontrolna.";
                e.CriticalError = true;
            }
        }

        /// <summary>
        /// Switches the shared numeric field between percent and fixed-amount mode: Picture "#3,2"
        /// for percent and "#6,2" for amounts. With no account in the controller it uses 100 and 0;
        /// otherwise it restores the stored zlStProc or zLStKwota.
        /// </summary>
        private void radioProcWplaty_CheckedChanged(object sender, EventArgs e)
        {
            XKOPBank xkopbank = referencjaCtrl.XKopBank;
            if (xkopbank == null)
            {
                if (radioProcWplaty.Checked)
                {
                    procKwotawplatyNumeric.Wartosc = 100;
                    procKwotawplatyNumeric.Picture = "#3,2";
                    return;
                }

                if (radioStalaWplata.Checked)
                {
                    procKwotawplatyNumeric.Wartosc = 0;
                    procKwotawplatyNumeric.Picture = "#6,2";
                    return;
                }
            }

            if (radioProcWplaty.Checked)
            {
                procKwotawplatyNumeric.Wartosc = xkopbank.zlStProc;
                procKwotawplatyNumeric.Picture = "#3,2";
            }

            if (radioStalaWplata.Checked)
            {
                procKwotawplatyNumeric.Picture = "#6,2";
                procKwotawplatyNumeric.Wartosc = xkopbank.zLStKwota;
            }
        }

        #endregion

        /// <summary>
        /// Validates a Polish account number with a mod-97 check, and returns true for an empty
        /// input. Hyphens and spaces are ignored; any other length than 26 fails, and non-digit
        /// input fails through the parse exception.
        /// </summary>
        private bool ZweryfikujNRB_PL(string pNRB)
        {
            //format numeru konta
            //NRB_PL_TRN_XXbbbbbbbbffffffffffffffff
            //XX - suma kontrolna
            pNRB = pNRB.Replace("-", "").Replace(" ", "");


            if (pNRB.Length == 0)//nrb jest puste wiec jest poprawne
                return true;

            string fLiczba;
            if (pNRB.Length != 26)
                return false;

            // Moves the two check digits to the end after a fixed four-digit constant. This gives
            // a 30-digit number.
            fLiczba = pNRB.Substring(2) + "2521" + pNRB.Substring(0, 2);
            try
            {
                // 30 digits exceed what decimal.Parse can hold, so the remainder is taken in two
                // steps. The first 15 digits are reduced mod 97; the remainder, padded to two
                // digits (5 becomes "05"), is prefixed to the last 15 digits; and that 17-digit
                // number mod 97 must equal 1.
                string fCzlon1 = fLiczba.Substring(0, 15);
                fLiczba = fLiczba.Substring(15);

                decimal fReszta = decimal.Parse(fCzlon1) % 97;
                return (decimal.Parse(fReszta.ToString().PadLeft(2, '0') + fLiczba) % 97) == 1;
            }
            catch {
                return false;
            }
        }
    }
}
