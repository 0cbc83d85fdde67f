/*
 * Sets a new access code on one bank. The code is typed twice into masked fields, and the second
 * entry must match the first. UstawKodDostepu opens the form through Modyfikuj for the bank given
 * to the constructor. Wypelnij fills nothing, so both fields start as the constructor left them.
 * Zbuduj writes the code, login and time into that same bank object, and Zapisz hands it to the
 * controller's modify method.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>Zmiana kodu dostępu banku do serwisu kursów: kod wpisany dwa razy, zapis przez kontroler.</summary>
    public class FrmXTabKursowBankiKodDostepu : FrmEdycjaSlownika<XTabKursowBanki>
    {
        private readonly CntrlXTabKursowBanki cntrl;
        private readonly XTabKursowBanki bank;
        private readonly InfraTextBox txtKod, txtPowtorz;

        public FrmXTabKursowBankiKodDostepu(XTabKursowBanki bank, CntrlXTabKursowBanki cntrl, Uprawnienia upr)
            : base(upr, "Kod dostępu banku " + bank.tKursuBank)
        {
            this.cntrl = cntrl;
            this.bank = bank;
            txtKod = PoleTekstowe("Kod dostępu:", 50, false);
            txtKod.PasswordChar = '*';
            txtPowtorz = PoleTekstowe("Powtórz kod:", 50, false);
            txtPowtorz.PasswordChar = '*';
            txtPowtorz._CustomValidation += delegate(object s, CustomValidationEventArgs e)
            {
                // The comparison is exact and untrimmed, so spaces count. Two empty fields match.
                if (txtPowtorz.Text != txtKod.Text)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Powtórzony kod różni się od kodu";
                }
            };
            infraFormExtender1.ExtendForm();
        }

        /// <summary>Okno zmiany kodu; zwraca bank z nowym kodem albo null po anulowaniu.</summary>
        internal XTabKursowBanki UstawKodDostepu(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            return Modyfikuj(bank, oknoRodzica);
        }

        protected override void Wypelnij(XTabKursowBanki ent)
        {
        }

        protected override XTabKursowBanki Zbuduj()
        {
            // The caller's bank object itself is changed, not a copy.
            bank.kodDostepu = txtKod.Text;
            bank.oper = upr.Login;
            bank.dataCzas = DateTime.Now;
            return bank;
        }

        protected override void Zapisz(XTabKursowBanki ent)
        {
            cntrl.ModyfikujInt(ent);
        }
    }
}
