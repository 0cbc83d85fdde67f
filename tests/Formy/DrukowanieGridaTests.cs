/*
 * Checks that DrukowanieGrida splits a 200-row grid into more than one page image, and that its
 * column-width helper divides the full width by content. RenderujStrony gets 827 by 1169, the A4
 * size in hundredths of an inch. The test disposes every page it gets back.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>DrukowanieGrida: podział na strony i szerokości kolumn.</summary>
    public class DrukowanieGridaTests
    {
        [Fact]
        public void DlugaSiatka_DrukujeSieNaKilkuStronach()
        {
            var t = new DataTable();
            t.Columns.Add("Data", typeof(string));
            t.Columns.Add("Opis", typeof(string));
            for (int i = 0; i < 200; i++) t.Rows.Add("2024-01-" + (i % 28 + 1), "Święto " + i);
            using (var f = new Form())
            using (var g = new InfraFlexGrid())
            {
                f.Controls.Add(g);
                g.DataSource = t;
                f.Show();
                var druk = new DrukowanieGrida(g, t) { Tytul = "Święta", NazwaFirmy = "Firma", Legenda = "Legenda" };
                var strony = druk.RenderujStrony(827, 1169);
                Assert.True(strony.Count > 1);
                foreach (var b in strony) b.Dispose();
                f.Close();
            }

            // The two widths must add up to 900 within three decimal places, and the column with
            // the longer text must get more.
            float[] w = DrukowanieGrida.SzerokosciKolumn(new List<string[]> { new[] { "Lp", "Nazwisko i imię" }, new[] { "1", "Nowak Jan" } }, 900f);
            Assert.Equal(900f, w[0] + w[1], 3);
            Assert.True(w[1] > w[0]);
        }
    }
}
