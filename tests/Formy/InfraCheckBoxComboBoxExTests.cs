/*
 * Checks the multi-select combo over items A, B and C. Checked indices given in any order come
 * back as items in list order. The selection description joins the per-item formatted texts, and a
 * formatter for the whole selection replaces that join.
 */
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>InfraCheckBoxComboBoxEx: zaznaczenie wielu pozycji, opis wyboru, wymagalność.</summary>
    public class InfraCheckBoxComboBoxExTests
    {
        [Fact]
        public void Zaznaczenie_DajePozycjeIOpisWyboru()
        {
            using (var cmb = new InfraCheckBoxComboBoxEx { _NazwaPola = "Procedury" })
            {
                cmb.DataSource = new[] { "A", "B", "C" };
                cmb._FormatLista += (s, e) => e.Value = "proc. " + e.ListItem;
                int zmiany = 0;
                cmb.ValueChanged += (s, e) => zmiany++;

                Assert.False(cmb._IsOk());
                // Indices 2 and 0 give items A and C, in list order, and this single assignment
                // raises ValueChanged once.
                cmb._CheckedIndices = new[] { 2, 0 };
                Assert.Equal(new object[] { "A", "C" }, cmb._CheckedItems);
                Assert.Equal("proc. A, proc. C", cmb.OpisWyboru());
                Assert.Equal(1, zmiany);
                Assert.True(cmb._IsOk());

                // Once _FormatWybor is attached, it receives the checked items as an object array,
                // and its text replaces the joined per-item descriptions.
                cmb._FormatWybor += (s, e) => e.Value = ((object[])e.ListItem).Length + " wybrane";
                Assert.Equal("2 wybrane", cmb.OpisWyboru());
                cmb._CheckedItems = new object[] { "B" };
                Assert.Equal(new[] { 1 }, cmb._CheckedIndices);
            }
        }
    }
}
