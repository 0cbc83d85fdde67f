/*
 * Drives a FlexGrid subclass bound to a four-row city table, added to a form that is shown before
 * anything is asserted. The tests cover finding a row by column and value pairs, and restoring the
 * current record by a key column after re-sorting. They also cover a filter row that narrows data
 * on top of a fixed original filter, and Tab navigation that skips cells which are not editable.
 */
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>InfraFlexGrid: bieżący rekord, szukanie, odtworzenie położenia, wiersz filtra, Tab po edytowalnych.</summary>
    public class InfraFlexGridTests
    {
        /// <summary>
        /// Subclass only to reach the protected ProcessDialogKey; Klawisz returns whether the grid
        /// handled the key.
        /// </summary>
        private sealed class Siatka : InfraFlexGrid
        {
            internal bool Klawisz(Keys k) { return ProcessDialogKey(k); }
        }

        private static DataTable Miasta()
        {
            var t = new DataTable("XSlMiast");
            t.Columns.Add("NrMiasta", typeof(int));
            t.Columns.Add("Nazwa", typeof(string));
            t.Columns.Add("Kraj", typeof(string));
            t.Rows.Add(1, "Kraków", "PL");
            t.Rows.Add(2, "Katowice", "PL");
            t.Rows.Add(3, "Berlin", "DE");
            t.Rows.Add(4, "Kielce", "PL");
            return t;
        }

        [Fact]
        public void BiezacyRekord_SzukanieIOdtworzeniePolozenia()
        {
            using (var f = new Form())
            using (var g = new Siatka())
            {
                f.Controls.Add(g);
                DataTable t = Miasta();
                g.DataSource = t;
                f.Show();

                Assert.Equal(4, g._LiczbaRekordow);
                // The array pairs a column name with a value; "berlin" still finds "Berlin", so
                // the match ignores case, landing on index 2.
                Assert.True(g._UstawNaWierszu(new[] { "Nazwa", "berlin" }));
                Assert.Equal("DE", g._BiezacyRekord["Kraj"]);
                Assert.Equal(2, g._BiezacyRekordIndeks);
                Assert.Equal(-1, g._SzukajWiersza(new[] { "Nazwa", "Gdańsk" }));

                // The position is remembered by NrMiasta. After sorting by name descending
                // (Kraków, Kielce, Katowice, Berlin), restoring selects city 3 again, which now
                // sits at index 3 rather than the old index 2.
                PozycjaSiatki p = g._DajPozycjeSiatki("NrMiasta");
                t.DefaultView.Sort = "Nazwa DESC";
                g._PrzywrocPozycjeSiatki(p);
                Assert.Equal(3, (int)g._BiezacyRekord["NrMiasta"]);
                f.Close();
            }
        }

        [Fact]
        public void WierszFiltra_ZawezaDaneRazemZFiltremPierwotnym()
        {
            using (var f = new Form())
            using (var g = new Siatka())
            {
                f.Controls.Add(g);
                DataTable t = Miasta();
                g.DataSource = t;
                f.Show();

                g._WidocznyWierszFiltra = true;
                // Showing the filter row places it in the last fixed row.
                Assert.Equal(g.Rows.Fixed - 1, g.filterRow.RowNumber);
                // The original filter alone leaves the three PL cities.
                g.OriginalFilter = "Kraj = 'PL'";
                Assert.Equal(3, g._LiczbaRekordow);

                // Each SetData is followed by UpdateFilter before counting. "k" matches all three
                // PL names, so the count stays 3, while "Ka" leaves only Katowice. Berlin stays
                // out because the original filter still applies.
                g.SetData(g.filterRow.RowNumber, g.Cols["Nazwa"].Index, "k");
                g.UpdateFilter();
                Assert.Equal(3, g._LiczbaRekordow);
                g.SetData(g.filterRow.RowNumber, g.Cols["Nazwa"].Index, "Ka");
                g.UpdateFilter();
                Assert.Equal(1, g._LiczbaRekordow);
                Assert.Equal("Katowice", g[g.Rows.Fixed, "Nazwa"]);

                // Hiding the filter row sets its RowNumber to -1 and leaves only the original
                // filter on the view.
                g._WidocznyWierszFiltra = false;
                Assert.Equal(-1, g.filterRow.RowNumber);
                Assert.Equal("Kraj = 'PL'", t.DefaultView.RowFilter);
                f.Close();
            }
        }

        [Fact]
        public void Tab_PrzechodziTylkoPoKomorkachEdytowalnych()
        {
            using (var f = new Form())
            using (var g = new Siatka())
            {
                f.Controls.Add(g);
                g.DataSource = Miasta();
                f.Show();
                g._TabTylkoPoEdytowalnych = true;
                g.Cols["Nazwa"].AllowEditing = false;
                // Obsługa pytania wyklucza Kraj w wierszach z Berlinem.
                g.TestujMozliwoscEdycjiDlaTabulacji += (s, e) =>
                {
                    if (g.Cols[e.Col].Name == "Kraj" && (string)g[e.Row, "Nazwa"] == "Berlin") e.Cancel = true;
                };
                // Start on Katowice's NrMiasta. The first Tab skips the non-editable Nazwa to
                // Kraj, and the second wraps to Berlin's NrMiasta. The third skips both Nazwa and
                // the cancelled Kraj, landing on Kielce's row.
                g.Select(g.Rows.Fixed + 1, g.Cols["NrMiasta"].Index);

                Assert.True(g.Klawisz(Keys.Tab));
                Assert.Equal("Kraj", g.Cols[g.Col].Name);
                Assert.True(g.Klawisz(Keys.Tab));
                Assert.Equal(g.Rows.Fixed + 2, g.Row);
                Assert.Equal("NrMiasta", g.Cols[g.Col].Name);
                Assert.True(g.Klawisz(Keys.Tab));
                Assert.Equal(g.Rows.Fixed + 3, g.Row);
                f.Close();
            }
        }
    }
}
