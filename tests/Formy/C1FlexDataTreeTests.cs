/*
 * Builds a DataSet with a relation from people to events, binds the parent table to a
 * C1FlexDataTree on a shown form, and checks expanding, child-grid lookup and collapsing. Every
 * SetupColumns sender is recorded. This shows that the event fires for the top grid and again for
 * the child grid created on expansion. The test also checks that positioning the focused child
 * grid changes what the top tree's _SelectedRow returns.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>C1FlexDataTree: rozwijanie wierszy relacji, SetupColumns dla każdej siatki, wybrany wiersz.</summary>
    public class C1FlexDataTreeTests
    {
        [Fact]
        public void Rozwiniecie_PokazujeWierszeRelacji_ISetupColumnsDlaPodsiatki()
        {
            var ds = new DataSet();
            DataTable osoby = ds.Tables.Add("Osoby");
            osoby.Columns.Add("NrEwid", typeof(int));
            osoby.Columns.Add("Nazwisko", typeof(string));
            DataTable zdarzenia = ds.Tables.Add("Zdarzenia");
            zdarzenia.Columns.Add("NrEwid", typeof(int));
            zdarzenia.Columns.Add("Opis", typeof(string));
            // This relation is what gives rows their children: Nowak has two events and Kowal has
            // one.
            ds.Relations.Add("Osoby_Zdarzenia", osoby.Columns["NrEwid"], zdarzenia.Columns["NrEwid"]);
            osoby.Rows.Add(1, "Nowak");
            osoby.Rows.Add(2, "Kowal");
            zdarzenia.Rows.Add(1, "Przystąpienie");
            zdarzenia.Rows.Add(1, "Zmiana deklaracji");
            zdarzenia.Rows.Add(2, "Rezygnacja");

            using (var f = new Form { Size = new System.Drawing.Size(600, 400) })
            using (var tree = new C1FlexDataTree())
            {
                var ustawione = new List<object>();
                tree.SetupColumns += (s, e) => ustawione.Add(s);
                f.Controls.Add(tree);
                tree.Dock = DockStyle.Fill;
                tree.DataSource = osoby;
                f.Show();
                // SetupColumns must already have fired for the tree itself once the form is shown.
                Assert.Contains(tree, ustawione);

                // Finds the row whose Nazwisko is Nowak. Its index is then reused to expand the
                // row and to fetch its child grid.
                int wiersz = tree._SzukajWiersza(new[] { "Nazwisko", "Nowak" });
                Assert.True(tree.MaPodrzedne(wiersz));
                tree.ExpandRow(wiersz);
                C1FlexDataTree pod = tree.DajPodsiatke(wiersz);
                Assert.NotNull(pod);
                Assert.Contains(pod, ustawione);
                // The child grid holds exactly Nowak's two events.
                Assert.Equal(2, pod._LiczbaRekordow);

                Assert.Equal("Nowak", tree._SelectedRow()["Nazwisko"]);
                // The child grid gets focus before it is positioned, and the top tree's
                // _SelectedRow then reports the child's row.
                pod.Focus();
                pod._UstawNaWierszu(new[] { "Opis", "Zmiana deklaracji" });
                Assert.Equal("Zmiana deklaracji", tree._SelectedRow()["Opis"]);

                tree.CollapseAll();
                Assert.False(tree.Rozwiniety(wiersz));
                // After CollapseAll, ExpandAll with argument 1 must expand Kowal's row again.
                tree.ExpandAll(1);
                Assert.True(tree.Rozwiniety(tree._SzukajWiersza(new[] { "Nazwisko", "Kowal" })));
                f.Close();
            }
        }
    }
}
