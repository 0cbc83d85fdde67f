/*
 * Turns a checkbox into a switch for multi-column sorting of a C1FlexGrid. Setting Grid moves the
 * BeforeSort handler from the old grid to the new one. While the box is checked, the handler takes
 * over header clicks, builds a new sort string with NoweSortowanie and writes it through Sort to
 * the BindingSource, or otherwise to the grid's DataView. Unchecking trims the sort to its last
 * column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Infra.Formy.SortZlozonyCtrl
{
    /// <summary>
    /// Pole "sortowanie złożone" siatki: gdy zaznaczone, kliknięcie nagłówka kolumny dokłada ją
    /// do sortowania danych (kolejne kliknięcie odwraca jej kierunek) zamiast zastępować
    /// sortowanie; odznaczenie zostawia tylko ostatnio dodaną kolumnę. Sortowanie idzie przez
    /// BindingSource (albo widok danych siatki).
    /// </summary>
    public class SortZlozonyCtrl : CheckBox
    {
        private C1FlexGrid grid;

        public SortZlozonyCtrl()
        {
            Text = "Sortowanie złożone";
            AutoSize = true;
        }

        /// <summary>Sortowana siatka.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public C1FlexGrid Grid
        {
            get { return grid; }
            set
            {
                // Unhooking the previous grid first keeps one handler on the current grid and
                // stops a replaced grid from changing this sort.
                if (grid != null) grid.BeforeSort -= Grid_BeforeSort;
                grid = value;
                if (grid != null) grid.BeforeSort += Grid_BeforeSort;
            }
        }

        /// <summary>Źródło danych siatki, którego Sort jest ustawiany (gdy brak - widok danych siatki).</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public BindingSource BindingSource { get; set; }

        private string Sort
        {
            get
            {
                if (BindingSource != null) return BindingSource.Sort;
                DataView v = Widok();
                return v != null ? v.Sort : "";
            }
            set
            {
                if (BindingSource != null) { BindingSource.Sort = value; return; }
                DataView v = Widok();
                if (v != null) v.Sort = value;
            }
        }

        /// <summary>
        /// InfraFlexGrid supplies its own view; any other grid is used only when its DataSource is
        /// a DataView, and otherwise Sort reads as empty and writes are ignored.
        /// </summary>
        private DataView Widok()
        {
            InfraFlexGrid infra = grid as InfraFlexGrid;
            if (infra != null) return infra._DataView;
            return grid == null ? null : grid.DataSource as DataView;
        }

        /// <summary>Nowe sortowanie po kliknięciu kolumny (złożone albo zwykłe).</summary>
        internal static string NoweSortowanie(string obecne, string kolumna, bool zlozone)
        {
            List<KolumnaSortowania> kolumny = SortZlozonyNarzedzia.DajKolumnySortowaniaZSortStringa(obecne);
            KolumnaSortowania k = kolumny.Find(x => string.Equals(x.Nazwa, kolumna, StringComparison.OrdinalIgnoreCase));
            // A column already ascending flips to descending, and any other state, including a
            // column not yet sorted, gives ascending.
            SortOrder kierunek = k != null && k.KierunekSortowania == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            // In plain mode the whole sort is replaced: a sort on A and B descending, after a
            // click on B, becomes B ascending alone.
            if (!zlozone) return SortZlozonyNarzedzia.DajSortStringBindingSource(new[] { new KolumnaSortowania { Nazwa = kolumna, KierunekSortowania = kierunek } });
            if (k != null) k.KierunekSortowania = kierunek;
            else kolumny.Add(new KolumnaSortowania { Nazwa = kolumna, KierunekSortowania = SortOrder.Ascending });
            return SortZlozonyNarzedzia.DajSortStringBindingSource(kolumny.ToArray());
        }

        private void Grid_BeforeSort(object sender, SortColEventArgs e)
        {
            // Clicks on fixed columns, indexes out of range, or an unchecked box leave the grid's
            // own sorting in place.
            if (grid == null || e.Col < grid.Cols.Fixed || e.Col >= grid.Cols.Count || !Checked) return;
            string nazwa = grid.Cols[e.Col].Name;
            if (string.IsNullOrEmpty(nazwa)) return;
            // Marking the event handled stops the grid's own sort, so only the data source order
            // applies.
            e.Handled = true;
            Sort = NoweSortowanie(Sort, nazwa, true);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (Checked || grid == null) return;
            List<KolumnaSortowania> kolumny = SortZlozonyNarzedzia.DajKolumnySortowaniaZSortStringa(Sort);
            // Keeps only the last key of the sort string, which is the most recently added one
            // when built here; with one key or none the sort is left as it is.
            if (kolumny.Count > 1) Sort = SortZlozonyNarzedzia.DajSortStringBindingSource(new[] { kolumny[kolumny.Count - 1] });
        }
    }
}
