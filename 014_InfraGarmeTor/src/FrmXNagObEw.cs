/*
 * Lists dictionary headers in the generic dictionary list and shows the features of the current
 * header in a read-only grid docked under it. The controller fills dsNag, which is also the base
 * list's dataset, and Wczytaj asks the controller to refill it only once the window is visible.
 * Moving the binding cursor rebuilds the feature view for the new symbol. A symbol passed to
 * Szukaj is stored first, so the Shown handler can place the cursor on it after the window opens.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.Slowniki.XNagObEw;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz nagłówków obiektów ewidencyjnych (słowników: kontrahentów, list osobowych, segmentów
    /// struktury, ...) z cechami zaznaczonego słownika pod wykazem (XNagObEwDetails, które wypełnia
    /// CntrlXNagObEw.DajDane).
    /// </summary>
    public class FrmXNagObEw : FrmWykazSlownika<DictionaryHeader>
    {
        private readonly CntrlXNagObEw cntrl;
        /// <summary>
        /// One dataset instance serves both the main list and the feature grid, so rows the
        /// controller loads are visible to both.
        /// </summary>
        private readonly DSXNagObEw dsNag = new DSXNagObEw();
        private readonly DataGridView dgCechy = new DataGridView();
        /// <summary>
        /// Set by Szukaj before the base search opens the window, and read by the Shown handler.
        /// </summary>
        private string sySlowStart;

        public FrmXNagObEw(Uprawnienia upr, CntrlXNagObEw cntrl)
            : base(upr, "Nagłówki obiektów ewidencyjnych", "XNagObEw", "SySlow")
        {
            this.cntrl = cntrl;
            ds = dsNag;
            Kolumny("SySlow|Symbol", "NzSlow|Nazwa słownika", "Kategoria|Kategoria", "KlasaDanych|Klasa danych", "Tabela|Tabela",
                "SymbolModulu|Moduł", "TypSymb|Typ symbolu", "Obraz|Obraz symbolu", "Opis|Opis");
            dgCechy.Dock = DockStyle.Bottom;
            dgCechy.Height = 160;
            dgCechy.ReadOnly = true;
            dgCechy.AllowUserToAddRows = false;
            dgCechy.RowHeadersVisible = false;
            dgCechy.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(dgCechy);
            // SendToBack moves a control to the outermost docking position. panelDolny is sent
            // back after the grid so that it stays at the edge, with the feature grid docked just
            // inside it.
            dgCechy.SendToBack();
            panelDolny.SendToBack();
            bds.CurrentChanged += delegate { PokazCechy(); };
            Shown += delegate
            {
                if (!string.IsNullOrEmpty(sySlowStart))
                    dgMain._UstawNaWierszu("SySlow", sySlowStart);
            };
        }

        /// <summary>Zbiór, który kontroler wypełnia (DajDane).</summary>
        internal DSXNagObEw DajDataSource()
        {
            return dsNag;
        }

        internal void UstawTytulOkna(string tytul)
        {
            Text = tytul;
        }

        /// <summary>Wybór nagłówka; kursor startuje na sySlow.</summary>
        internal DictionaryHeader Szukaj(string sySlow, IWin32Window oknoRodzica)
        {
            // This must be stored before the base Szukaj call, because Shown fires while that call
            // is running the window.
            sySlowStart = sySlow;
            return Szukaj(oknoRodzica);
        }

        private void PokazCechy()
        {
            DataRowView v = bds.Current as DataRowView;
            string sySlow = v == null ? "" : v.Row["SySlow"].ToString();
            // Doubling quotes keeps a symbol such as O'X valid in the filter expression ('O''X').
            // With no current row the symbol is empty. Rows with an empty Kolumna are left out.
            DataView cechy = new DataView(dsNag.XNagObEwDetails, "SySlow = '" + sySlow.Replace("'", "''") + "' AND Kolumna <> ''", "", DataViewRowState.CurrentRows);
            dgCechy.DataSource = cechy;
            // Assigning a new DataSource regenerates the columns, so the symbol column, which is
            // the same on every row, has to be hidden again after each rebinding.
            foreach (DataGridViewColumn c in dgCechy.Columns)
                c.Visible = c.DataPropertyName != "SySlow";
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // Before the window is shown, dsNag is returned as the controller left it, without a
            // reload.
            if (Visible)
                cntrl.DajDane();
            return dsNag;
        }

        protected override DictionaryHeader DajObiekt(DataRow wiersz) { return DictionaryHeader.DajXNagObEw(wiersz["SySlow"].ToString()); }
        protected override object[] Klucz(DictionaryHeader ent) { return new object[] { ent.sySlow }; }
        protected override DictionaryHeader Dopisz() { return cntrl.Dodaj(this); }
        protected override DictionaryHeader Zmien(DictionaryHeader ent) { return cntrl.Modyfikuj(ent, this); }
        /// <summary>
        /// Deletion goes through the header itself, not through the controller.
        /// </summary>
        protected override void Usun(DictionaryHeader ent) { ent.Usun(); }
    }
}
