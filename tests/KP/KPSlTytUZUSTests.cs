/*
 * Tests the ZUS insurance title dictionary. The constructor seeds seven contribution types under
 * 'U' and one title, 011000. A timer-driven step counter adds two titles through the list and add
 * windows, then picks a title. Other tests call the contribution generator directly and check its
 * duty codes, refuse to delete a title used in a contract, and check that a day code change
 * reaches every definition of a title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Slowniki;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Słownik tytułów ubezpieczenia ZUS (CntrlKPSLTytUZUS.KPSLTYTUZUSView): wykaz tytułów, dopisanie tytułu
    /// z wygenerowaniem dopuszczalnych składek (status P i O, obowiązki zależne od kodu), wybór tytułu OK;
    /// tytuł, który mają umowy, nie jest usuwany.
    /// </summary>
    public class KPSlTytUZUSTests : KPBaza
    {
        public KPSlTytUZUSTests() : base("KP-SLOWNIKI-SLTYTUZUS", "KP-SLOWNIKI-SLTYTUZUS-NOWY", "KP-SLOWNIKI-SLTYTUZUS-USUN")
        {
            foreach (string typ in new[] { "OE", "OR", "OC", "OW", "OZ", "O1", "O2" })
                baza.PolBezW("insert into KPSlTypSkPl(SySlowSkPl, TypSkPl, NazwaSkr) values ('U', @0, @1)",
                    typ, System.Data.DbType.AnsiString, 2, "Składka " + typ, System.Data.DbType.AnsiString, 10);
            baza.PolBezW("insert into KPSlTytUZUS(KodUbZUS, Nazwa, Oper, DataCzas) values ('011000', 'Pracownik', 'JAN', '2024-01-01')");
        }

        private static string[] Wiersze(Form okno)
        {
            InfraFlexGrid grid = (InfraFlexGrid)okno.Controls.Find("gridTytUzus", true).Single();
            List<string> w = new List<string>();
            // Starts below the fixed header rows, so only data rows are read.
            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
                w.Add(grid[r, "KodUbZUS"] + "|" + grid[r, "Nazwa"]);
            return w.ToArray();
        }

        private static void Wpisz(Form okno, string kod, string nazwa)
        {
            ((TextBox)okno.Controls.Find("txtKod", true).Single()).Text = kod;
            ((TextBox)okno.Controls.Find("txtNazwa", true).Single()).Text = nazwa;
            ((Button)okno.Controls.Find("btnOK", true).Single()).PerformClick();
        }

        private static void Kliknij(Form okno, string przycisk)
        {
            Button b = (Button)okno.Controls.Find(przycisk, true).Single();
            okno.BeginInvoke((Action)b.PerformClick);
        }

        [Fact]
        public void TytulyUbezpieczenia_KPSLTYTUZUSView_DopisanieDwochTytulowIWybor()
        {
            string[] przed = null, po = null;
            int krok = 0, tiki = 0;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                if (++tiki > 400)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                // The list window shows at step 0 and again at step 2. Only step 0 records the
                // starting rows, and the increment moves on to the matching add step, 1 or 3.
                if ((krok == 0 || krok == 2) && okno is SLTytUzus)
                {
                    if (krok == 0)
                        przed = Wiersze(okno);
                    krok++;
                    Kliknij(okno, "btnDopisz");
                }
                else if (krok == 1 && okno is SLTytUzusDopisz)
                {
                    // Bez nazwy: odmowa, okno zostaje; potem z nazwą.
                    Wpisz(okno, "041100", "");
                    Wpisz(okno, "041100", "Zleceniobiorca");
                    krok = 2;
                }
                else if (krok == 3 && okno is SLTytUzusDopisz)
                {
                    Wpisz(okno, "124000", "Członek rady nadzorczej");
                    krok = 4;
                }
                else if (krok == 4 && okno is SLTytUzus)
                {
                    // Stops the timer before choosing, so no further step runs after the list
                    // closes.
                    zegar.Stop();
                    po = Wiersze(okno);
                    InfraFlexGrid grid = (InfraFlexGrid)okno.Controls.Find("gridTytUzus", true).Single();
                    // Fixed + 1 is the second data row. The list is ordered by code, so that row
                    // is 041100.
                    grid.Row = grid.Rows.Fixed + 1;
                    Kliknij(okno, "btnOk");
                }
            };
            zegar.Start();
            KPSLTYTUZUSDataSet.KPSlTytUZUSRow wybrany = CntrlKPSLTytUZUS.DajUchwyt(upr).KPSLTYTUZUSView();
            zegar.Dispose();

            Assert.Equal(new[] { "011000|Pracownik" }, przed);
            Assert.Equal(new[] { "011000|Pracownik", "041100|Zleceniobiorca", "124000|Członek rady nadzorczej" }, po);
            Assert.Equal("041100", wybrany.KodUbZUS);
            // Three messages are recorded in total. Only the first one, the validation refusal, is
            // checked by text.
            Assert.Equal("Kod i nazwa tytułu ubezpieczenia są wymagane.", komunikaty[0]);
            Assert.Equal(3, komunikaty.Count);
            Assert.Equal("JAN", KPSlTytUZUS.DajObiekt("124000").oper);
            // Po 7 składek dla statusu P i O każdego nowego tytułu.
            Assert.Equal(14, baza.PolDajInt("select count(*) from KPSlSklZUS where KodUbZUS = '041100'"));
            Assert.Equal(14, baza.PolDajInt("select count(*) from KPSlSklZUS where KodUbZUS = '124000'"));
        }

        [Fact]
        public void SkladkiTytulu_ObowiazkiWgKoduTytulu()
        {
            CntrlKPSlSklZUS cntrl = CntrlKPSlSklZUS.DajUchwyt(upr);
            DateTime od = new DateTime(1999, 1, 1);
            cntrl.KPSLSKLZUS_Gen("041100", 'P', od);
            cntrl.KPSLSKLZUS_Gen("124000", 'P', od);
            cntrl.KPSLSKLZUS_Gen("221000", 'P', od);
            // Status O dla tytułów "01..." nie daje składek.
            cntrl.KPSLSKLZUS_Gen("011000", 'O', od);

            // Joins the insured person's and payer's duty codes for status P from od, for example
            // "NO".
            Func<string, string, string> obowiazki = (kod, typ) =>
            {
                KPSlSklZUS s = KPSlSklZUS.DajObiekt(kod, 'P', typ, od);
                return "" + s.obowUbezp + s.obowPlatnik;
            };
            // The duties depend on the title code. For 041100, OW gives NO and OE gives OO. For
            // 124000, OE gives NO and OZ gives NN. For 221000, OE gives DD.
            Assert.Equal("NO", obowiazki("041100", "OW"));
            Assert.Equal("OO", obowiazki("041100", "OE"));
            Assert.Equal("NO", obowiazki("124000", "OE"));
            Assert.Equal("NN", obowiazki("124000", "OZ"));
            Assert.Equal("DD", obowiazki("221000", "OE"));
            Assert.Equal(0, baza.PolDajInt("select count(*) from KPSlSklZUS where KodUbZUS = '011000'"));

            // Drugie generowanie dla tytułu i statusu, które już mają składki, niczego nie zmienia.
            baza.PolBezW("update KPSlSklZUS set ObowUbezp = 'D' where KodUbZUS = '041100' and TypSkladki = 'OW'");
            cntrl.KPSLSKLZUS_Gen("041100", 'P', od);
            Assert.Equal("DO", obowiazki("041100", "OW"));
        }

        [Fact]
        public void TytulUzywanyWUmowie_NieUsuwany()
        {
            CntrlKPSLTytUZUS cntrl = CntrlKPSLTytUZUS.DajUchwyt(upr);
            cntrl.dsKPSLTYTUZUS = new KPSLTYTUZUSDataSet();
            new KPSlTytUZUS("041100", "Zleceniobiorca", "JAN", DateTime.Now).Dopisz();
            // A contract row pointing at 011000 is what blocks its deletion.
            baza.PolBezW("insert into KPKUPiCUZUS(TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd) values ('1', 1, '1', '011000', '2024-01-01')");

            Assert.False(cntrl.CntrlUsun("011000"));
            Assert.Equal(new[] { "Są umowy z tym tytułem ubezpieczenia" }, komunikaty);
            Assert.True(cntrl.CntrlUsun("041100"));
            // After both calls the data set holds only 011000, the refused title.
            Assert.Equal(new[] { "011000" }, cntrl.dsKPSLTYTUZUS.KPSlTytUZUS.Select(r => r.KodUbZUS));
        }

        [Fact]
        public void DefinicjaTytulu_ZmianaKoduDni_WeWszystkichWpisachTytulu()
        {
            DateTime od = new DateTime(2024, 1, 1);
            new KPSlTytUZUSDef("011000", "OE", od, "PE", "PE1", "K1", "SE", "SE1", "D1", "JAN", DateTime.Now).Dopisz();
            new KPSlTytUZUSDef("011000", "OR", od, "PR", "PR1", "K1", "SR", "SR1", "D1", "JAN", DateTime.Now).Dopisz();

            // Zmiana wpisu OE z nowym kodem dni: kod dni jest wspólny dla wszystkich wpisów tytułu.
            string wagaU, wagaP;
            // Only the OE definition is saved, yet the day code D2 ends up on OR as well. The
            // procedure code PE2 stays on OE alone.
            CntrlKPSlTytUZUSDef.DajUchwyt(upr).KPSlTytUZUSDef_Zapisz(new KPSlTytUZUSDef("011000", "OE", od, "PE", "PE2", "K1", "SE", "SE1", "D2", "JAN", DateTime.Now), out wagaU, out wagaP, true, null);

            Assert.Equal("PE2", KPSlTytUZUSDef.DajObiekt("011000", "OE", od).kodProcSklUbezp);
            Assert.Equal("D2", KPSlTytUZUSDef.DajObiekt("011000", "OE", od).kodDniUbezp);
            Assert.Equal("D2", KPSlTytUZUSDef.DajObiekt("011000", "OR", od).kodDniUbezp);
        }
    }
}
