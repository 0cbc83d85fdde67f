/*
 * Binds the WITD debtor list window to MDTDluznicyWITD. The overrides below load the grid, rebuild
 * an entity from a selected row by its integer symbol, and give that symbol back as the row key.
 * Adding and editing go through a modal FrmMDTDluznicyWITDDM, which hands back its result only on
 * OK. Szukaj wraps the base selection call, after first queuing a Load handler that moves the grid
 * to a given debtor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.Mandaty
{
    /// <summary>
    /// Słownik dłużników WITD: wykaz z MDTDluznicyWITD.DajWszystkoFrmMDTDluznicy (z opisem rodzaju płatnika i miastem) na oknie wykazu GarmeTora; Dopisz
    /// i Zmień przez FrmMDTDluznicyWITDDM, Usuń przez MDTDluznicyWITD.Usun; Szukaj otwiera okno w trybie wyboru i oddaje
    /// wskazanego dłużnika w wartosc.
    /// </summary>
    public class FrmMDTDluznicyWITD : FrmWykazSlownika<MDTDluznicyWITD>
    {
        /// <summary>
        /// Passed on to every editor dialog that Dopisz and Zmien open.
        /// </summary>
        private readonly CntrlMDTDluznicyWITD cntrl;

        public MDTDluznicyWITD wartosc;

        public FrmMDTDluznicyWITD(CntrlMDTDluznicyWITD cntrl, Uprawnienia upr)
            : base(upr, "Słownik dłużników WITD", "MDTDluznicyWITD", "symbol")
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
        internal DialogResult Szukaj(MDTDluznicyWITD ent, IWin32Window parent)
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
            return MDTDluznicyWITD.DajWszystkoFrmMDTDluznicy(new DataSet());
        }

        protected override MDTDluznicyWITD DajObiekt(DataRow wiersz)
        {
            // The entity is reloaded by key rather than read from the row, so the Symbol value
            // must convert to Int32.
            return MDTDluznicyWITD.DajObiekt(Convert.ToInt32(wiersz["Symbol"]));
        }

        protected override object[] Klucz(MDTDluznicyWITD ent)
        {
            return new object[] { ent.symbol };
        }

        protected override MDTDluznicyWITD Dopisz()
        {
            using (FrmMDTDluznicyWITDDM frm = new FrmMDTDluznicyWITDDM(cntrl, upr))
                return frm.Dopisz(this) == DialogResult.OK ? frm.wartosc : null;
        }

        /// <summary>
        /// The editor form is disposed on return; null means the user cancelled.
        /// </summary>
        protected override MDTDluznicyWITD Zmien(MDTDluznicyWITD ent)
        {
            using (FrmMDTDluznicyWITDDM frm = new FrmMDTDluznicyWITDDM(cntrl, upr))
                return frm.Modyfikuj(ent, this) == DialogResult.OK ? frm.wartosc : null;
        }

        protected override void Usun(MDTDluznicyWITD ent)
        {
            ent.Usun();
        }
    }
}
