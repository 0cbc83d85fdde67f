/*
 * Shows the conversion tables of the current period in the upper grid, with the symbols of the
 * selected table in a second grid docked at the bottom. The symbol grid reads table
 * XTabKonwSymbole of the same dataset as the upper grid and is filtered to the table under the
 * cursor whenever bds moves. Reload, add, modify and delete go through the base list with the keys
 * OkresO and SyTabKonw. The two extra actions call CntrlTabKonwObKonto and then rebuild both grids
 * while keeping the cursor position.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor.TabKonwObKonto
{
    /// <summary>
    /// Wykaz tablic konwersji obiekty - konto bieżącego okresu (CntrlTabKonwObKonto): u góry tablice
    /// (dopisz, zmień, usuń, aktualizacja symboli ze słownika), u dołu symbole bieżącej tablicy
    /// z kontem lub analityką; podwójne kliknięcie symbolu ustala jego powiązanie.
    /// </summary>
    public class FrmTabKonwObKonto : FrmWykazSlownika<XTabKonwWyk>
    {
        private readonly CntrlTabKonwObKonto cntrl;
        private readonly InfraFlexGrid dgSymbole = new InfraFlexGrid();
        private readonly BindingSource bdsSymbole = new BindingSource();

        /// <summary>
        /// The base receives the table name and both key columns, which Klucz returns in the same
        /// order.
        /// </summary>
        public FrmTabKonwObKonto(Uprawnienia upr, CntrlTabKonwObKonto cntrl)
            : base(upr, "Tablica konwersji obiekty - konto", "XTabKonwWyk", "OkresO", "SyTabKonw")
        {
            this.cntrl = cntrl;
            Kolumny("SyTabKonw|Symbol", "NzTabKonw|Nazwa", "SySlow|Słownik", "NzSlow|Nazwa słownika", "RodzKonw|Rodzaj konwersji",
                "OkresODocelowy|Okres docelowy", "Opis255|Opis");
            // Both extra buttons act on the selected table, and the second one also acts on the
            // selected symbol.
            DodajPrzycisk("Aktualizuj symbole", delegate { Aktualizuj(); });
            DodajPrzycisk("Ustal powiązanie", delegate { UstalPowiazanie(); });

            // The symbol grid is read-only. Double-clicking it has the same effect as the Ustal
            // powiązanie button.
            dgSymbole.Dock = DockStyle.Bottom;
            dgSymbole.Height = 170;
            dgSymbole.AllowEditing = false;
            dgSymbole.DoubleClick += delegate { UstalPowiazanie(); };
            Controls.Add(dgSymbole);
            dgSymbole.BringToFront();
            // WinForms docks controls from the back of the z-order to the front, so bringing
            // dgMain to the front after the symbol grid lets the bottom grid take its 170 pixels
            // first.
            dgMain.BringToFront();
            ClientSize = new System.Drawing.Size(760, 520);
            // Each cursor move in the upper grid changes the filter of the lower one.
            bds.CurrentChanged += delegate { FiltrujSymbole(); };
            // The symbol grid is bound only when the window loads, not in the constructor.
            Load += delegate { PokazSymbole(); };
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // A dataset of another type, or null, is replaced with a new DSTabKonwObKonto, which
            // the controller fills.
            DSTabKonwObKonto d = ds as DSTabKonwObKonto ?? new DSTabKonwObKonto();
            cntrl.GetData(d);
            return d;
        }

        protected override XTabKonwWyk DajObiekt(DataRow wiersz)
        {
            // The entity is read again by period and symbol instead of being built from the grid
            // row.
            return XTabKonwWyk.DajObiekt(Convert.ToInt32(wiersz["OkresO"]), wiersz["SyTabKonw"].ToString());
        }

        protected override object[] Klucz(XTabKonwWyk ent) { return new object[] { ent.okresO, ent.syTabKonw }; }
        protected override XTabKonwWyk Dopisz() { return cntrl.DopiszWyk(this); }
        protected override XTabKonwWyk Zmien(XTabKonwWyk ent) { return cntrl.ModyfikujWyk(ent, this); }
        protected override void Usun(XTabKonwWyk ent) { cntrl.UsunWyk(ent); }

        /// <summary>
        /// Returns null when nothing is selected. Otherwise it returns a freshly read entity for
        /// the current row.
        /// </summary>
        private XTabKonwWyk Biezaca()
        {
            DataRowView drv = bds.Current as DataRowView;
            return drv == null ? null : DajObiekt(drv.Row);
        }

        private void PokazSymbole()
        {
            // The lower grid reads a second table of the same dataset, so it must be bound again
            // after each reload.
            bdsSymbole.DataSource = ds;
            bdsSymbole.DataMember = "XTabKonwSymbole";
            dgSymbole.DataSource = bdsSymbole;
            string[] widoczne = { "SymbolSySlow|Symbol", "NzSymbolSySlow|Nazwa", "OkresODocelowy|Okres docelowy", "Konto|Konto", "Analityka|Analityka", "NzAnalitykiKonta|Nazwa konta/analityki" };
            // Every non-fixed column is hidden first, and then only the listed ones are shown with
            // captions. A listed column that is missing from the grid is skipped.
            for (int c = dgSymbole.Cols.Fixed; c < dgSymbole.Cols.Count; c++)
                dgSymbole.Cols[c].Visible = false;
            foreach (string opis in widoczne)
            {
                string[] s = opis.Split('|');
                if (!dgSymbole.Cols.Contains(s[0]))
                    continue;
                dgSymbole.Cols[s[0]].Visible = true;
                dgSymbole.Cols[s[0]].Caption = s[1];
            }
            FiltrujSymbole();
        }

        private void FiltrujSymbole()
        {
            // Returns early while the lower grid is not yet bound, because CurrentChanged can fire
            // before Load.
            if (bdsSymbole.DataSource == null)
                return;
            DataRowView drv = bds.Current as DataRowView;
            // With no table selected, the filter "1=0" shows no rows. Quotes in the symbol are
            // doubled for the filter expression, so O'K becomes 'O''K'.
            bdsSymbole.Filter = drv == null ? "1=0" : "SyTabKonw='" + drv["SyTabKonw"].ToString().Replace("'", "''") + "'";
        }

        /// <summary>Symbole tablicy ze słownika: dopisuje nowe, poprawia nazwy, usuwa nieistniejące.</summary>
        private void Aktualizuj()
        {
            XTabKonwWyk ent = Biezaca();
            if (ent == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // After the controller refreshes the table's symbols, both grids are reloaded so the
            // changes show.
            cntrl.Aktualizacja(ent);
            PrzeladujSymbole();
        }

        private void UstalPowiazanie()
        {
            XTabKonwWyk wyk = Biezaca();
            DataRowView drv = bdsSymbole.Current as DataRowView;
            if (wyk == null || drv == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono symbolu", "Uwaga!");
                return;
            }
            // The symbol row is turned into an entity, and the link dialog edits it for the
            // selected table.
            XTabKonwSymbole sym = XTabKonwSymbole.DataRow2XTabKonwSymbole(drv.Row);
            using (FrmTabKonwObKontoUstalPowiazanie f = new FrmTabKonwObKontoUstalPowiazanie(upr, cntrl, wyk))
            {
                // A non-null result means the link was saved, so a reload is needed.
                if (f.Modyfikuj(sym, this) != null)
                    PrzeladujSymbole();
            }
        }

        private void PrzeladujSymbole()
        {
            // The position is remembered because UstawDane rebinds the upper grid.
            int pozycja = bds.Position;
            UstawDane();
            PokazSymbole();
            // The position is restored only if it still exists. For example, position 5 is dropped
            // when only 5 rows remain.
            if (pozycja < bds.Count)
                bds.Position = pozycja;
        }
    }
}
