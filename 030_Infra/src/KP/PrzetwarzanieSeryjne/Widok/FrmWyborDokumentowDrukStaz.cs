using System.Data;
using System.Linq;
using Infra.KP.PrzetwarzanieSeryjne.Model;

namespace Infra.KP.PrzetwarzanieSeryjne.Widok
{
    /// <summary>
    /// Lista dokumentów o stażu pracy do wydruku: nowe pokazują datę osiągnięcia stażu, staż i wymiar, istniejące
    /// (PokazJakoIstniejaceDokumenty) symbol i nazwę dokumentu; OK usuwa z danych wiersze pozycji odznaczonych.
    /// </summary>
    internal class FrmWyborDokumentowDrukStaz : FrmWyborDokumentowDrukUmowy
    {
        private readonly WyborDokumentuDrukStaz[] pozycje;

        public FrmWyborDokumentowDrukStaz(WyborDokumentuDrukStaz[] pozycje, DataSet dane)
            : base(pozycje.Cast<object>().ToArray(), "Drukowac", "Drukować", "NrEwid", "Nr ewid.", "NazwiskoImie", "Nazwisko i imię",
                   "NrUmowy", "Nr umowy", "DataZmiany", "Data", "Staz", "Staż", "WymiarStazu", "Wymiar", "SymbolDokumentu", "Symbol dok.",
                   "NrDokumentu", "Dokument")
        {
            this.pozycje = pozycje;
            Shown += (s, e) =>
            {
                grid.Cols["Staz"].Visible = grid.Cols["WymiarStazu"].Visible = !PokazJakoIstniejaceDokumenty;
                grid.Cols["SymbolDokumentu"].Visible = grid.Cols["NrDokumentu"].Visible = PokazJakoIstniejaceDokumenty;
            };
        }

        /// <summary>Lista pokazuje dokumenty już utworzone (symbol i nazwa) zamiast nowych (staż i wymiar).</summary>
        public bool PokazJakoIstniejaceDokumenty { get; set; }

        protected override void UsunNiezaznaczone()
        {
            foreach (WyborDokumentuDrukStaz p in pozycje.Where(p => !p.Drukowac))
                p.DataRow.Table.Rows.Remove(p.DataRow);
        }
    }
}
