/*
 * Binds a three-period table to a TrueDBGrid subclass on a shown form. It checks row lookup by
 * column and value pairs, moving the current row only when the lookup succeeds, and incremental
 * search driven by typed characters. Siatka exposes OnKeyPress so the test can type directly.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>InfraTrueDbGrid: szukanie wiersza po wartościach pól i szukanie przyrostowe.</summary>
    public class InfraTrueDbGridTests
    {
        private sealed class Siatka : InfraTrueDbGrid
        {
            internal void Wpisz(char c) { OnKeyPress(new KeyPressEventArgs(c)); }
        }

        private static DataTable Okresy()
        {
            var t = new DataTable("XOkresy");
            t.Columns.Add("OkresO", typeof(int));
            t.Columns.Add("Opis", typeof(string));
            t.Rows.Add(2021, "Rok dwa tysiące dwadzieścia jeden");
            t.Rows.Add(2022, "Zamknięty");
            t.Rows.Add(2023, "Otwarty");
            return t;
        }

        [Fact]
        public void UstawNaWierszu_SzukaPoWartosciachPol()
        {
            using (var f = new Form())
            using (var g = new Siatka())
            {
                f.Controls.Add(g);
                g.DataSource = Okresy();
                f.Show();

                Assert.Equal(2, g._SzukajWiersza(new[] { "OkresO", "2023" }));
                Assert.Equal(-1, g._SzukajWiersza(new[] { "OkresO", "1999" }));
                // Both pairs must match; "zamknięty " still finds "Zamknięty", so case and the
                // trailing space are ignored.
                Assert.Equal(1, g._SzukajWiersza(new[] { "OkresO", "2022", "Opis", "zamknięty " }));

                Assert.True(g._UstawNaWierszu(new[] { "OkresO", "2022" }));
                Assert.Equal(1, g.Row);
                // A failed lookup returns false and leaves Row at 1.
                Assert.False(g._UstawNaWierszu(new[] { "OkresO", "1999" }));
                Assert.Equal(1, g.Row);
                f.Close();
            }
        }

        [Fact]
        public void SzukaniePrzyrostowe_PrzechodziDoWierszaZaczynajacegoSieOdWpisanychZnakow()
        {
            using (var f = new Form())
            using (var g = new Siatka())
            {
                f.Controls.Add(g);
                g.AllowUpdate = false;
                g.DataSource = Okresy();
                f.Show();
                g.Row = 0;
                g.Col = 1;

                // With Opis as the column, typing 'o' from row 0 jumps to row 2, "Otwarty", the
                // first description starting with o.
                g.Wpisz('o');
                Assert.Equal(2, g.Row);

                // With incremental search off, typing 'z' leaves Row at 0 even though row 1 starts
                // with Z.
                g._SzukanieInkrementacyjne = false;
                g.Row = 0;
                g.Wpisz('z');
                Assert.Equal(0, g.Row);
                f.Close();
            }
        }
    }
}
