/*
 * Fills a Word template with markers for a newspaper document and either shows it for editing or
 * prints it straight away. The caller builds the object with `upr`, sets `wzorzec` and
 * `faGOperac`, and then calls `DrukujDokument`. That method loads the template by `kategoria`,
 * `typ` and `wzorzec`, sets the print options and stores the operation's markers. If the
 * contractor is found, it also adds contractor markers through `CntrlKalkulatorOdsetek`.
 */
using System;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.NFK;
using Infra.NFK.Pisma;
using Infra.GarmeTor;

namespace Faktura.FendaRo
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;
    public class CntrlGazetyWord
    {
        public Uprawnienia upr;
        int okresO;

        public string kategoria = "FAKTURA";
        public string typ = "GAZETY";
        /// <summary>
        /// While this stays empty, `DrukujDokument` shows an error box and returns without loading
        /// any template.
        /// </summary>
        public string wzorzec = "";

        public bool wyborDrukarki = true;
        public int ileEgzemplarzy = 1;

        public CntrlGazetyWord(Uprawnienia upr)
        {
            this.upr = upr;
            //---------------ustaw okres---------------
            XOkresy xOkresy1 = XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            // Keeps the period that contains today's date, looked up once when the object is
            // built.
            this.okresO = xOkresy1.okresO;
        }

        public FAGOperac faGOperac;
        XSlKth vKontrahent;

        public void DrukujDokument(bool pEkran, IWin32Window oknoRodzica)
        {
            if (string.IsNullOrEmpty(this.wzorzec))
            {
                MessageBox.Show("Nie zdefiniowano wzorca dokumentu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var xWzorzec = SyvaTia.Wzorce.DajDokument(this.kategoria, this.typ, this.wzorzec);
            SyvaTia.Druk druk = new SyvaTia.Druk(xWzorzec);
            // These options are assigned on the `Druk` type rather than on the `druk` instance, so
            // they stay set for any `Druk` created later.
            SyvaTia.Druk.WyborDrukarki = this.wyborDrukarki;
            SyvaTia.Druk.PokazDokument = true;
            SyvaTia.Druk.TylkoOdczyt = false;
            SyvaTia.Druk.Zapamietaj = false;
            SyvaTia.Druk.UstawieniaDrukowania = new SyvaTia.UstawieniaDrukowaniaWorda { NumCopies = this.ileEgzemplarzy };

            //---------------- uzupełnienie Znaczników
            this.Znaczniki_GazetyWZ(druk);

            //---------------- uzupełnienie Znaczników kontrahenta
            this.vKontrahent = this.faGOperac != null ? XSlKth.DajObiekt(this.faGOperac.sySlow, this.faGOperac.syKth) : null;
            // The contractor is looked up from the operation's `sySlow` and `syKth`. With no
            // operation, or no match, the contractor markers are skipped.
            if (this.vKontrahent != null)
            {
                CntrlKalkulatorOdsetek cKalkOds = new CntrlKalkulatorOdsetek(this.upr);
                cKalkOds.GenerujZnacznikiXKTH(druk, this.vKontrahent, null);
            }

            // When `pEkran` is true, an editable dialog owned by `oknoRodzica` opens. Otherwise
            // the document prints without editing.
            if (pEkran)
                druk.ShowDialog(oknoRodzica);
            else
                druk.DrukujBezEdycji();
        }

        // -------------------- utworzenie znaczników do WZ - Gazety
        public void Znaczniki_GazetyWZ(SyvaTia.Druk obDruk)
        {
            // With no operation, no markers are stored at all. Otherwise exactly one position is
            // written: pipe-separated fields holding the index 1, the title with `numer` and
            // `rok`, the unit "szt." and the quantity.
            if (this.faGOperac == null) return;

            // Each marker has its own `try`, so an empty nullable value, whose `.Value` throws,
            // leaves only that marker as an empty string.
            try { obDruk.ZapamietajZnacznik("FGWZDATWYS", this.faGOperac.dataWystaw.Value.ToString("dd-MM-yyyy")); }
            catch { obDruk.ZapamietajZnacznik("FGWZDATWYS", ""); }
            try { obDruk.ZapamietajZnacznik("FGWZNR", this.faGOperac.nrDokum.Value.ToString()); }
            catch { obDruk.ZapamietajZnacznik("FGWZNR", ""); }
            try { obDruk.ZapamietajZnacznik("FGWZSPORZ", this.faGOperac.wystawilNazwa); }
            catch { obDruk.ZapamietajZnacznik("FGWZSPORZ", ""); }
            try { obDruk.ZapamietajZnacznik("FGWZODBIER", this.faGOperac.odbieraWZ); }
            catch { obDruk.ZapamietajZnacznik("FGWZODBIER", ""); }

            // dodajemy tylko jedną pozycję
            try { obDruk.ZapamietajZnacznik("FGWZPOZYC", "1|Tygodnik Przykładowy nr " + this.faGOperac.numer.Value.ToString() + "/" + this.faGOperac.rok.Value.ToString() + "|szt.|" + this.faGOperac.ilosc.Value.ToString()); }
            catch { obDruk.ZapamietajZnacznik("FGWZPOZYC", ""); }
        }
        //-------------------------------------------------------------
    }
}
