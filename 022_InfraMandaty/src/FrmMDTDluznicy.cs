/*
 * Binds the debtor list window to MDTDluznicy. The overrides below load the grid, rebuild an
 * entity from a selected row by its integer symbol, and give that symbol back as the row key.
 * Adding and editing go through a modal FrmMDTDluznicyDM, which hands back its result only on OK.
 * Szukaj wraps the base selection call, after first queuing a Load handler that moves the grid to
 * a given debtor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.Mandaty
{
    /// <summary>
    /// Słownik dłużników: wykaz z MDTDluznicy.DajWszystkoFrmMDTDluznicy (z opisem rodzaju płatnika i miastem) na oknie wykazu GarmeTora; Dopisz
    /// i Zmień przez FrmMDTDluznicyDM, Usuń przez MDTDluznicy.Usun; Szukaj otwiera okno w trybie wyboru i oddaje
    /// wskazanego dłużnika w wartosc.
    /// </summary>
    public class FrmMDTDluznicy : FrmWykazSlownika<MDTDluznicy>
    {
        /// <summary>
        /// Passed on to every editor dialog that Dopisz and Zmien open.
        /// </summary>
        private readonly CntrlMDTDluznicy cntrl;

        public MDTDluznicy wartosc;

        public FrmMDTDluznicy(CntrlMDTDluznicy cntrl, Uprawnienia upr)
            : base(upr, "Słownik dłużników", "MDTDluznicy", "symbol")
        {
            this.cntrl = cntrl;
            // Each entry is "field|Header", and the field part names the data column to show.
            Kolumny("symbol|Symbol", "nzSkr|Nazwa skrócona", "nIP|NIP", "RodzPlatOpis|Rodzaj płatnika", "nz1|Nazwa",
                "NzMiasta|Miasto", "ulica|Ulica", "NrDomu|Nr domu", "kod|Kod", "poczta|Poczta", "regon|REGON");
        }

        /// <summary>
        /// Returns OK only when the base Szukaj produced a debtor; wartosc is overwritten either
        /// way, so it is null after a cancel.
        /// </summary>
        internal DialogResult Szukaj(MDTDluznicy ent, IWin32Window parent)
        {
            // The handler is attached before the window is shown, so it runs when the window
            // loads.
            if (ent != null)
                Load += delegate { dgMain._UstawNaWierszu("symbol", Convert.ToString(ent.symbol)); };
            wartosc = Szukaj(parent);
            return wartosc != null ? DialogResult.OK : DialogResult.Cancel;
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            return MDTDluznicy.DajWszystkoFrmMDTDluznicy(new DataSet());
        }

        protected override MDTDluznicy DajObiekt(DataRow wiersz)
        {
            // The entity is reloaded by key rather than read from the row, so the Symbol value
            // must convert to Int32.
            return MDTDluznicy.DajObiekt(Convert.ToInt32(wiersz["Symbol"]));
        }

        protected override object[] Klucz(MDTDluznicy ent)
        {
            return new object[] { ent.symbol };
        }

        /// <summary>
        /// The editor form is disposed on return; null means the user cancelled.
        /// </summary>
        protected override MDTDluznicy Dopisz()
        {
            using (FrmMDTDluznicyDM frm = new FrmMDTDluznicyDM(cntrl, upr))
                return frm.Dopisz(this) == DialogResult.OK ? frm.wartosc : null;
        }

        protected override MDTDluznicy Zmien(MDTDluznicy ent)
        {
            using (FrmMDTDluznicyDM frm = new FrmMDTDluznicyDM(cntrl, upr))
                return frm.Modyfikuj(ent, this) == DialogResult.OK ? frm.wartosc : null;
        }

        protected override void Usun(MDTDluznicy ent)
        {
            ent.Usun();
        }
    }
}
