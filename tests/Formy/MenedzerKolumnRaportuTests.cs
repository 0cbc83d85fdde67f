/*
 * Builds small reports in code to check the column manager. It hides the marker field and splits
 * the marker's width among columns by absolute and percent styles, and during Render it fills each
 * column per detail row. It also copies widths to a header manager and tracks the current row and
 * its data. The last test checks the scaling helper's margin minimising, landscape rotation and
 * unit conversions.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>MenedzerKolumnRaportu: układ szerokości kolumn i wypełnianie wierszy w czasie wydruku.</summary>
    public class MenedzerKolumnRaportuTests
    {
        /// <summary>
        /// Test column that writes the row number and records each row it filled, so the fill order
        /// can be checked.
        /// </summary>
        private sealed class KolumnaLp : KolumnaRaportu
        {
            internal readonly List<string> Wypelnione = new List<string>();
            /// <summary>
            /// Calculated is off so the field shows the assigned text rather than evaluating it as
            /// an expression.
            /// </summary>
            public KolumnaLp() : base("lp") { poleWartosci.Calculated = false; }
            public override void WypelnijWartosc(object zrodloDanych)
            {
                // BiezacyIndexWiersza is zero-based, so the first row prints 1.
                poleWartosci.Text = (Menedzer.BiezacyIndexWiersza + 1).ToString();
                Wypelnione.Add(poleWartosci.Text + ":" + ((DataRowView)zrodloDanych)["Nazwisko"]);
            }
        }

        [Fact]
        public void Kolumny_DzielaPasWgProcentow_IWypelniajaKazdyWiersz()
        {
            var t = new DataTable();
            t.Columns.Add("Nazwisko", typeof(string));
            t.Rows.Add("Nowak");
            t.Rows.Add("Kowal");
            var raport = new C1Report();
            Field znacznik = raport.Sections[SectionTypeEnum.Detail].Fields.Add("menDetale", "", 1000, 0, 9000, 300);
            raport.DataSource.Recordset = t;

            var men = new MenedzerKolumnRaportu(znacznik);
            var lp = new KolumnaLp { StylKolumny = new ColumnStyle(SizeType.Absolute, 1000) };
            var nazwisko = new KolumnaWyliczana("naz", "Nazwisko");
            nazwisko.StylKolumny = new ColumnStyle(SizeType.Percent, 75);
            var uwagi = new KolumnaStala("uw", "-");
            uwagi.StylKolumny = new ColumnStyle(SizeType.Percent, 25);
            men.DodajKolumne(lp);
            men.DodajKolumne(nazwisko);
            men.DodajKolumne(uwagi);

            // The band starts at 1000 and is 9000 wide. The absolute 1000 takes the first slice,
            // and the remaining 8000 splits 75/25 into 6000 and 2000, so uwagi starts at
            // 1000+1000+6000 = 8000.
            Assert.False(znacznik.Visible);
            Assert.Equal(1000, lp.Pole.Left);
            Assert.Equal(1000, lp.Width);
            Assert.Equal(6000, nazwisko.Width, 3);
            Assert.Equal(8000, uwagi.Pole.Left, 3);
            Assert.Equal(2, men.LiczbaWszystkichWierszy);
            // A KolumnaWyliczana field holds its data column as a bracketed expression.
            Assert.Equal("[Nazwisko]", nazwisko.Pole.Text);

            raport.Render();
            // Render called WypelnijWartosc once per detail row, in data order.
            Assert.Equal(new[] { "1:Nowak", "2:Kowal" }, lp.Wypelnione);

            var naglowki = new MenedzerKolumnRaportu(raport.Sections[SectionTypeEnum.Header].Fields.Add("menNag", "", 1000, 0, 9000, 300));
            naglowki.DodajKolumne(new KolumnaStala("n1", "Lp"));
            naglowki.DodajKolumne(new KolumnaStala("n2", "Nazwisko"));
            naglowki.DodajKolumne(new KolumnaStala("n3", "Uwagi"));
            // Synchronising takes the data manager's widths, so the second header column also gets
            // 6000.
            naglowki.SynchronizujKolumnyWgManagera(men);
            Assert.Equal(6000, naglowki.Kolumny[1].Width, 3);
        }

        [Fact]
        public void MenedzerRaportu_SledziBiezacyWierszDanych()
        {
            var t = new DataTable();
            t.Columns.Add("Nazwisko", typeof(string));
            t.Rows.Add("Nowak");
            t.Rows.Add("Kowal");
            var raport = new C1Report();
            raport.Sections[SectionTypeEnum.Detail].Fields.Add("naz", "[Nazwisko]", 0, 0, 3000, 300);
            raport.DataSource.Recordset = t;
            // Built from the report alone, with no columns, the manager still follows rows;
            // BiezaceDaneWiersza is a DataRowView of the bound table.
            var men = new MenedzerKolumnRaportu(raport);
            var widziane = new List<string>();
            raport.StartSection += (s, e) =>
            {
                if (e.Section == SectionTypeEnum.Detail)
                    widziane.Add(men.BiezacyIndexWiersza + ":" + ((DataRowView)men.BiezaceDaneWiersza)["Nazwisko"]);
            };
            raport.Render();
            Assert.Equal(new[] { "0:Nowak", "1:Kowal" }, widziane);
        }

        [Fact]
        public void Skalowanie_DopasowujeSzerokoscDoStronyPoObrocie()
        {
            var raport = new C1Report();
            raport.Layout.Width = 9000;
            Field f = raport.Sections[SectionTypeEnum.Detail].Fields.Add("f", "", 0, 0, 9000, 300);
            var sk = new SkalowanieRaportow();
            // With a 500 margin on each side, the layout width becomes page width minus 1000, and
            // the full-width field grows with it.
            sk.MinimalizujMarginesy(raport, 500);
            Assert.Equal(raport.Layout.PageWidth - 1000, raport.Layout.Width, 3);
            Assert.Equal(raport.Layout.Width, f.Width, 3);
            double pionowo = raport.Layout.PageWidth;
            // Rotation switches to landscape, widening the page, and the field is resized to the
            // new width minus the same margins.
            sk.ObrocRaport(raport);
            Assert.Equal(OrientationEnum.Landscape, raport.Layout.Orientation);
            Assert.True(raport.Layout.PageWidth > pionowo);
            Assert.Equal(raport.Layout.PageWidth - 1000, f.Width, 3);
            // 25.4 mm is one inch, and one inch is 1440 twips.
            Assert.Equal(1440, SkalowanieRaportow.InchesToTwips(SkalowanieRaportow.MmToInch(25.4)), 6);
        }
    }
}
