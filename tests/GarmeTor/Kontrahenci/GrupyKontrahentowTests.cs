/*
 * Tests customer groups through CntrlGrupyKontrahentow. It adds group headers and a customer's
 * membership, shows them in FrmGrupyKontrahentow, reads them back into DSGrupyKontrahentow and
 * deletes them. It also prints a two-level group's customers by subgroup. Uruchom opens the form
 * through the named controller method and runs the given action on it. The print test captures the
 * report text through PodgladWydruku, which is set up before the window opens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.GarmeTor.GrupyKontrahentow;
using Xunit;

namespace Infra.Tests.GarmeTor.Kontrahenci
{
    /// <summary>Grupy kontrahentów: okno z menu z grupami z bazy, dopisanie grupy i kontrahenta do grupy, usunięcie.</summary>
    public class GrupyKontrahentowTests : KontrahenciBaza
    {
        [Fact]
        public void GrupyKontrahentow_OknoPokazujeGrupyIKontrahentow()
        {
            CntrlGrupyKontrahentow c = CntrlGrupyKontrahentow.DajUchwyt(upr);
            Kontrahent("ABC", "ABC sp. z o.o.", "526-000-12-46").Dopisz();
            c.DopiszGrInt(new CustomerGroupHeader("HURT", "HURT", "Hurtownie", "", false, "", false, null, "", "JAN", DateTime.Now));
            c.DopiszGrInt(new CustomerGroupHeader("DET", "DET", "Detal", "", false, "", false, null, "", "JAN", DateTime.Now));
            // Customer ABC joins group HURT/HURT under K01.
            c.DopiszKontrahentaDoGrupyInt(new XGrSyKth("HURT", "HURT", "K01", "ABC", "JAN", DateTime.Now));

            Uruchom<FrmGrupyKontrahentow>(typeof(CntrlGrupyKontrahentow), "PokazSlownik", okno =>
            {
                // The groups grid is the one bound through a BindingSource to XGrKthNag, and it
                // lists both added groups.
                DataGridView grupy = Kontrolki<DataGridView>(okno).Single(g => ((BindingSource)g.DataSource).DataMember == "XGrKthNag");
                Assert.Equal(2, grupy.Rows.Count);
            });

            DSGrupyKontrahentow ds = new DSGrupyKontrahentow();
            // GetData fills the dataset with both the group headers and the memberships.
            c.GetData(ds);
            Assert.Equal(new[] { "ABC" }, ds.XGrSyKth.Select(r => r.SyKth).ToArray());
            Assert.True(c.CzyMozliwaPelnaEdycjaGrupy("HURT", "HURT"));
            Assert.False(c.CzyMozliwaPelnaEdycjaGrupy("DET", "DET"));
            // The membership is rebuilt as an XGrSyKth from the single dataset row so that
            // UsunKthInt can delete it.
            c.UsunKthInt(ds.XGrSyKth.Select(r => new XGrSyKth(r.SyGrKth, r.SyGrKth2, r.SySlow, r.SyKth, r.Oper, r.DataCzas)).Single());
            c.UsunGrInt(CustomerGroupHeader.GetByKey("DET", "DET"));
            // Reloads into the same dataset, which must no longer hold the deleted membership or
            // the deleted DET group.
            c.GetData(ds);
            Assert.Empty(ds.XGrSyKth);
            Assert.Equal(new[] { "HURT" }, ds.XGrKthNag.Select(r => r.SyGrKth).ToArray());
        }

        /// <summary>"Drukuj" w oknie grup przy grupie dwupoziomowej: wydruk (FrmWydruk) jej kontrahentów w podgrupach, z nagłówkami kolumn i grupą.</summary>
        [Fact]
        public void GrupyKontrahentow_Drukuj_KontrahenciGrupyWPodgrupach()
        {
            CntrlGrupyKontrahentow c = CntrlGrupyKontrahentow.DajUchwyt(upr);
            Kontrahent("ABC", "ABC sp. z o.o.", "526-000-12-46").Dopisz();
            Kontrahent("XYZ", "XYZ Handel", "725-001-02-03").Dopisz();
            c.DopiszGrInt(new CustomerGroupHeader("HURT", "HURT", "Hurtownie", "", false, "", true, null, "", "JAN", DateTime.Now));
            // This header shares the first key HURT and adds the second key HURT2. The printout
            // shows it as a subgroup.
            c.DopiszGrInt(new CustomerGroupHeader("HURT", "HURT2", "Hurtownie duże", "", false, "", true, null, "", "JAN", DateTime.Now));
            c.DopiszKontrahentaDoGrupyInt(new XGrSyKth("HURT", "HURT", "K01", "ABC", "JAN", DateTime.Now));
            c.DopiszKontrahentaDoGrupyInt(new XGrSyKth("HURT", "HURT2", "K01", "XYZ", "JAN", DateTime.Now));
            // Preparation happens before the window opens so that the printout is captured. Tekst
            // returns a function that is read after the window has closed.
            Infra.Tests.WydrukiInfra.PodgladWydruku.Przygotuj(baza, upr);
            Func<string> wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst();

            Uruchom<FrmGrupyKontrahentow>(typeof(CntrlGrupyKontrahentow), "PokazSlownik",
                okno => Kontrolki<Button>(okno).Single(b => b.Text == "Drukuj").PerformClick());

            string tekst = wydruk();
            Assert.NotNull(tekst);
            foreach (string s in new[] { "Grupa kontrahentów: HURT", "Nazwa skrócona", "NIP", "Podgrupa: HURT2", "ABC sp. z o.o.", "526-000-12-46", "XYZ Handel", "725-001-02-03" })
                Assert.Contains(s, tekst);
            // No messages were raised during the run.
            Assert.Empty(komunikaty);
        }
    }
}
