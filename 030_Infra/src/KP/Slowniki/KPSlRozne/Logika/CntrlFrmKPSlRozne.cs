/*
 * Opens the FrmKPSlRozne dialog for one dictionary and serves that form's requests. PokazSlownik
 * opens it in Modyfikacja mode, and PokazSlownikZWyborem opens it in WyborZeSlownika mode and
 * returns the picked entry. The form gets this controller in its constructor and calls back the
 * internal methods to load, add, modify and delete entries. Those methods pass the work on to
 * CntrlKPSlRozne. The mode and any preselected entry are set before ShowDialog, so the form sees
 * them when it opens.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Logika
{
    using Infra.Bezpieczenstwo;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Slowniki.KPSlRozne.Model;
    using Infra.KP.Slowniki.KPSlRozne.Widok;
    using Infra.GarmeTor.XKP.StrukturyDanychKP;
    using System.Windows.Forms;

    public class CntrlFrmKPSlRozne
    {
        private Uprawnienia upr;
        private CntrlKPSlRozne logika;

        public CntrlFrmKPSlRozne(Uprawnienia upr, CntrlKPSlRozne logika)
        {
            this.upr = upr;
            this.logika = logika;
        }

        /// <summary>
        /// Asks the logic layer by the entry's dictionary symbol and code, so only those two fields
        /// of kpSlRozne matter.
        /// </summary>
        internal bool CzyMoznaUsunac(KPSlRozne kpSlRozne)
        {
            return this.logika.CzyMoznaUsunacKPSlRozne(kpSlRozne.symbSlow, kpSlRozne.kod);
        }

        internal KPSlRozne Dopisz(string symbSlow, IWin32Window oknoRodzica)
        {
            // Starts the add view with an empty name, and returns whatever DopiszKPSlRozneWidok
            // returns.
            return this.logika.DopiszKPSlRozneWidok(symbSlow, string.Empty, oknoRodzica);
        }

        internal void DajDaneSlownika(string symbSlow, DSKPSlRozne dskpSlRozne)
        {
            this.logika.DajKPSlRozne(symbSlow, dskpSlRozne);
        }

        /// <summary>
        /// Reads the name through KPSlowniki.DajObiekt directly, not through the logic layer, and
        /// returns null when no dictionary is found for symbSlow.
        /// </summary>
        internal string DajNazweSlownika(string symbSlow)
        {
            KPSlowniki kpSlowniki = KPSlowniki.DajObiekt(symbSlow);
            string nazwa = null;
            if (kpSlowniki != null)
            {
                nazwa = kpSlowniki.nazwa;
            }
            return nazwa;
        }

        internal KPSlowniki DajSlownik(string symbSlow)
        {
            return this.logika.DajObiektKPSlowniki(symbSlow);
        }

        internal KPSlRozne Modyfikuj(string symbSlow, KPSlRozne modyfikowany, IWin32Window oknoRodzica)
        {
            return this.logika.ModyfikujKPSlRozneWidok(symbSlow, modyfikowany, oknoRodzica);
        }

        /// <summary>
        /// The ShowDialog result is ignored, because this mode only edits and returns nothing; the
        /// form is disposed once it closes.
        /// </summary>
        public void PokazSlownik(string symbSlow, IWin32Window oknoRodzica)
        {
            FrmKPSlRozne widTestowanie = new FrmKPSlRozne(this.upr, this, symbSlow) {
                TrybPracySlownika = TrybPracySlownikaEnum.Modyfikacja
            };
            widTestowanie.ShowDialog(oknoRodzica);
            widTestowanie.Dispose();
        }

        public KPSlRozne PokazSlownikZWyborem(string symbSlow, IWin32Window oknoRodzica)
        {
            return this.PokazSlownikZWyborem(symbSlow, null, oknoRodzica);
        }

        /// <summary>
        /// Returns the form's WybranyObiekt only when the dialog ends with OK, otherwise null. For
        /// example, a call with kod "" skips the preselection, and if the user then cancels the
        /// result is null.
        /// </summary>
        public KPSlRozne PokazSlownikZWyborem(string symbSlow, string kod, IWin32Window oknoRodzica)
        {
            FrmKPSlRozne frmSlownik = new FrmKPSlRozne(this.upr, this, symbSlow) {
                TrybPracySlownika = TrybPracySlownikaEnum.WyborZeSlownika
            };
            if (!string.IsNullOrEmpty(kod))
            {
                // Preselects the entry for kod so the form opens with it chosen.
                KPSlRozne slRozne = KPSlRozne.DajObiekt(symbSlow, kod);
                frmSlownik.WybranyObiekt = slRozne;
            }
            KPSlRozne wynik = null;
            if (frmSlownik.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                wynik = frmSlownik.WybranyObiekt;
            }
            frmSlownik.Dispose();
            return wynik;
        }

        internal void Usun(KPSlRozne kpSlRozne)
        {
            this.logika.UsunObiektKPSlRozne(kpSlRozne);
        }
    }
}
