using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.KP.ListaPlac;
using Infra.KP.ListaPlac.Rejestr;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Funkcje menu list płac (grupa "KADRY I PŁACE - płace" kpnet.xml) jak w Infra.exe: DajUchwyt(upr), potem
    /// metoda; okno pokazuje wiersze z bazy zastępczej. Rejestr otwiera się po oknie warunków (miesiąc 2024/01).
    /// </summary>
    public class KPListaPlacMenuTests : KPBaza
    {
        public KPListaPlacMenuTests() : base("KP-LP-WZORCE", "KP-REJLP-UP", "KP-REJLP-UC")
        {
            foreach (string sql in new[] {
                "insert into KPWyplatyWzorce(WzorzecLP, RejestrLP, TytulLP, JakZSS_typU, JakZSS_typS, JakZSA, JakZSE, JakZSP, JakZSR, JakZSZ, JakZSU) values ('W1', 'P', 'Wynagrodzenia miesięczne', '1', '1', '1', '0', '0', '0', '0', '0')",
                "insert into KPWyplatyWzorceSkladniki(WzorzecLP, KodSkl) values ('W1', 'B01')",
                "insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty) values (1, 'P', 2024, 1, 1, 'W1', 'Płace styczeń', 10, '2024-01-31', '0', 'PLN')",
                "insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty) values (1, 'C', 2024, 1, 1, '', 'Umowy zlecenia styczeń', 10, '2024-01-31', '0', 'PLN')",
                "insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty) values (1, 'P', 2010, 12, 1, '', 'Płace grudzień 2010', 10, '2010-12-31', '0', 'PLN')" })
                baza.PolBezW(sql);
        }

        /// <summary>Okna pokazane przez funkcję menu po kolei: typ okna i jego wiersze (siatki i pola z danymi).</summary>
        private List<string> Uruchom(string metoda)
        {
            List<string> okna = new List<string>();
            Exception blad = null;
            Form widziane = null;
            int takty = 0;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible);
                if (f == null || okna.Count > 0 && okna.Last().StartsWith(f.GetType().Name + ":"))
                    return;
                // Okno oglądane dopiero w kolejnym takcie zegara: siatka buduje wiersze z danych po pokazaniu okna.
                if (f != widziane)
                {
                    widziane = f;
                    takty = 0;
                }
                if (++takty < 2)
                    return;
                // Próba pod Xvfb: zrzut ekranu okna (KP_ZRZUT = katalog), zrobiony, gdy okno jest już narysowane.
                if (Environment.GetEnvironmentVariable("KP_ZRZUT") != null && !(f is FrmWarunkiKPLpRejestr) && takty < 40)
                {
                    if (takty == 20)
                        System.Diagnostics.Process.Start("import", "-window root " + Environment.GetEnvironmentVariable("KP_ZRZUT") + "/" + f.GetType().Name + ".png");
                    return;
                }
                try
                {
                    if (f is FrmWarunkiKPLpRejestr w)
                    {
                        okna.Add(f.GetType().Name + ":");
                        w.DaneWprowadzoneRokMiesiac = new Infra.Typy.RokMiesiac(2024, 1);
                        ((Button)w.AcceptButton).PerformClick();
                        return;
                    }
                    string wiersze = "";
                    foreach (Control c in Wszystkie(f))
                    {
                        if (c is Infra.Formy.InfraFlexGrid x)
                            for (int r = x.Rows.Fixed; r < x.Rows.Count; r++)
                                wiersze += string.Join("|", Enumerable.Range(0, x.Cols.Count).Select(k => Convert.ToString(x[r, k]))) + ";";
                        else if (c is DataGridView g)
                            wiersze += string.Join(";", g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(k => Convert.ToString(k.Value)))));
                        else if (c is TextBox && c.Text != "")
                            wiersze += c.Text + ";";
                    }
                    // Wiersze zbiorów danych okna (pola DataSet), z których czytają jego siatki.
                    foreach (System.Reflection.FieldInfo p in f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
                        if (p.GetValue(f) is System.Data.DataSet ds)
                            foreach (System.Data.DataTable t in ds.Tables)
                                foreach (System.Data.DataRow r in t.Rows)
                                    wiersze += t.TableName + "=" + string.Join("|", r.ItemArray) + ";";
                    okna.Add(f.GetType().Name + ":" + wiersze);
                }
                catch (Exception ex) { blad = ex; }
                zegar.Stop();
                f.Close();
            };
            zegar.Start();
            CntrlListaPlac uchwyt = CntrlListaPlac.DajUchwyt(upr);
            Assert.NotNull(uchwyt);
            typeof(CntrlListaPlac).GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            zegar.Dispose();
            Assert.Null(blad);
            Assert.True(komunikaty.Count == 0, string.Join(" | ", komunikaty));
            return okna;
        }

        private static IEnumerable<Control> Wszystkie(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Wszystkie(k)));
        }

        [Fact]
        public void PokazWzorce_OknoWzorcowZeSkladnikami()
        {
            string okno = Uruchom("PokazWzorce").Single();
            Assert.StartsWith("FrmKPSlWzorce:", okno);
            Assert.Contains("Wynagrodzenia miesięczne", okno);
            Assert.Contains("B01", okno);
        }

        [Fact]
        public void PokazGenerowanieLPWgWzorca_OknoListy2010_12()
        {
            string okno = Uruchom("PokazGenerowanieLPWgWzorca").Single();
            Assert.StartsWith("FrmGenerowanieLP:", okno);
            Assert.Contains("Płace grudzień 2010", okno);
        }

        [Fact]
        public void PokazRejestrLPUmowyOPrace_WarunkiIRejestrP()
        {
            List<string> okna = Uruchom("PokazRejestrLPUmowyOPrace");
            Assert.Equal("FrmWarunkiKPLpRejestr:", okna[0]);
            Assert.StartsWith("FrmKPLpRejestr:", okna[1]);
            Assert.Contains("Płace styczeń", okna[1]);
            Assert.DoesNotContain("Umowy zlecenia", okna[1]);
        }

        [Fact]
        public void PokazRejestrLPUmowyCywilnoprawne_WarunkiIRejestrC()
        {
            List<string> okna = Uruchom("PokazRejestrLPUmowyCywilnoprawne");
            Assert.Equal("FrmWarunkiKPLpRejestr:", okna[0]);
            Assert.StartsWith("FrmKPLpRejestr:", okna[1]);
            Assert.Contains("Umowy zlecenia styczeń", okna[1]);
        }
    }
}
