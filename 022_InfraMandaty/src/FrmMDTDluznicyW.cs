/*
 * Binds the weighing debtor list window to DebtorRecord. The overrides below load the grid,
 * rebuild a record from a selected row by its integer symbol, and give that symbol back as the row
 * key. Adding goes through DebtorEditForm.Dopisz and editing through ShowEditDialog, and both hand
 * back the record only on OK. Szukaj wraps the base selection call, after first queuing a Load
 * handler that moves the grid to a given debtor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.Mandaty
{
    /// <summary>
    /// Słownik dłużników - ważenie: wykaz z DebtorRecord.GetAllForForm (z opisem rodzaju płatnika i miastem) na oknie wykazu GarmeTora; Dopisz
    /// i Zmień przez DebtorEditForm, Usuń przez DebtorRecord.Usun; Szukaj otwiera okno w trybie wyboru i oddaje
    /// wskazanego dłużnika w wartosc.
    /// </summary>
    public class FrmMDTDluznicyW : FrmWykazSlownika<DebtorRecord>
    {
        /// <summary>
        /// Passed on to every DebtorEditForm that Dopisz and Zmien open.
        /// </summary>
        private readonly DebtorController cntrl;

        public DebtorRecord wartosc;

        public FrmMDTDluznicyW(DebtorController cntrl, Uprawnienia upr)
            : base(upr, "Słownik dłużników - ważenie", "MDTDluznicyW", "symbol")
        {
            this.cntrl = cntrl;
            // Each entry is "field|Header", and the field part names the data column to show.
            Kolumny("symbol|Symbol", "nzSkr|Nazwa skrócona", "nIP|NIP", "RodzPlatOpis|Rodzaj płatnika", "nz1|Nazwa",
                "NzMiasta|Miasto", "ulica|Ulica", "NrDomu|Nr domu", "kod|Kod", "poczta|Poczta", "regon|REGON");
        }

        /// <summary>
        /// Returns OK only when the base Szukaj produced a record; wartosc is overwritten either
        /// way, so it is null after a cancel.
        /// </summary>
        internal DialogResult Szukaj(DebtorRecord ent, IWin32Window parent)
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
            return DebtorRecord.GetAllForForm(new DataSet());
        }

        protected override DebtorRecord DajObiekt(DataRow wiersz)
        {
            // The record is reloaded with GetById rather than read from the row, so the Symbol
            // value must convert to Int32.
            return DebtorRecord.GetById(Convert.ToInt32(wiersz["Symbol"]));
        }

        protected override object[] Klucz(DebtorRecord ent)
        {
            return new object[] { ent.symbol };
        }

        protected override DebtorRecord Dopisz()
        {
            using (DebtorEditForm frm = new DebtorEditForm(cntrl, upr))
                return frm.Dopisz(this) == DialogResult.OK ? frm.wartosc : null;
        }

        /// <summary>
        /// The edit form is disposed on return; null means the user cancelled.
        /// </summary>
        protected override DebtorRecord Zmien(DebtorRecord ent)
        {
            using (DebtorEditForm frm = new DebtorEditForm(cntrl, upr))
                return frm.ShowEditDialog(ent, this) == DialogResult.OK ? frm.wartosc : null;
        }

        protected override void Usun(DebtorRecord ent)
        {
            ent.Usun();
        }
    }
}
