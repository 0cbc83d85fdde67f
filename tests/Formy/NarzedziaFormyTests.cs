/*
 * Checks two toolbar helpers from Infra.Formy.Narzedzia. One re-arranges the strips of a
 * ToolStripPanel into a single row without overlap; the other sets a preferred width on strip
 * items.
 */
using System.Windows.Forms;
using Xunit;
using NarzedziaFormy = Infra.Formy.Narzedzia;

namespace Infra.Tests.Formy
{
    /// <summary>Infra.Formy.Narzedzia: układ pasków narzędzi i szerokości przycisków.</summary>
    public class NarzedziaFormyTests
    {
        [Fact]
        public void PoprawUlozenieToolStrip_UkladaPaskiWJednymRzedzieBezNakladania()
        {
            using (var okno = new Form { Width = 900 })
            {
                var kontener = new ToolStripContainer { Dock = DockStyle.Fill };
                okno.Controls.Add(kontener);
                var p1 = new ToolStrip();
                p1.Items.Add("Dopisz");
                var p2 = new ToolStrip();
                p2.Items.Add("Usuń");
                ToolStripPanel panel = kontener.TopToolStripPanel;
                // p2 is added before p1, and p1 is then moved to (40, 30), giving the helper a
                // misplaced layout to fix.
                panel.Controls.Add(p2);
                panel.Controls.Add(p1);
                p1.Location = new System.Drawing.Point(40, 30);
                okno.CreateControl();

                NarzedziaFormy.PoprawUlozenieToolStrip(panel);

                Assert.True(p1.Top == p2.Top, "p1 " + p1.Bounds + " p2 " + p2.Bounds);
                // p1 is expected to end up first in the row even though it was added second.
                Assert.True(p1.Right <= p2.Left, "p1 " + p1.Bounds + " p2 " + p2.Bounds);
            }
        }

        [Fact]
        public void UstawPreferowanaSzerokosc_WyrownujePrzyciskiAleNieUcinaTekstu()
        {
            var pasek = new ToolStrip();
            var krotki = new ToolStripButton("OK");
            var dlugi = new ToolStripButton("Bardzo długi opis przycisku na pasku");
            var separator = new ToolStripSeparator();
            pasek.Items.AddRange(new ToolStripItem[] { krotki, separator, dlugi });

            // The short button is widened to 72, the long one keeps its larger text width, and the
            // separator keeps AutoSize.
            NarzedziaFormy.UstawPreferowanaSzerokoscToolStripItems(pasek.Items, 72);

            Assert.Equal(72, krotki.Width);
            Assert.True(dlugi.Width > 72);
            Assert.True(separator.AutoSize);
        }
    }
}
