/*
 * Tests the module's global parameters window opened through CtrlKPParGlob by reflection. A timer
 * steps through the window: first it selects the last group and expands all groups, on the next
 * tick it reads the visible rows, edits the copy count from 2 to 3 and presses OK. Step, tick
 * count and any exception are shared with the test body, which checks the listed rows, the final
 * step and the stored values.
 */
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.KP.Kadry;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>Parametry modułu kadr i płac (CtrlKPParGlob, okno FrmXParGlob) w dwóch grupach parametrów KPParGlob.</summary>
    public class KPParGlobTests : KPBaza
    {
        /// <summary>
        /// Two parameters in two groups, GFOBL and OPDRUK, both with OkresO 0.
        /// </summary>
        public KPParGlobTests() : base("XX-PAR-WYKAZ", "XX-PAR-WYKAZ-EDYCJA")
        {
            baza.PolBezW("insert into KPParGlob(OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, Status, Aktywna, Oper, DataCzas) values"
                + " (0, 'GFDNIURL', 'N', 'Dni urlopu', 'GFOBL', 'Parametry obliczeń', '26', 'usr', 1, 'ADM', '2024-01-01'),"
                + " (0, 'OPDRUKKOP', 'N', 'Liczba kopii wydruku', 'OPDRUK', 'Wydruki', '2', 'usr', 1, 'ADM', '2024-01-01')");
        }

        /// <summary>
        /// Z menu: użytkownik stoi na ostatniej grupie, "Rozwiń wszystkie" pokazuje obie grupy z parametrami (w obliczeniach
        /// także GFMetodaNT i parametry listy płac z danych instalacyjnych schematu, przed nimi grupy połączeń z programami
        /// FK, bankowym i ZUS ze schematu); liczbę kopii zmienia z 2 na 3 i OK zapisuje ją.
        /// </summary>
        [Fact]
        public void ParametryModulu_RozwinWszystkie_LiczbaZmienionaZapisana()
        {
            // krok carries the step between ticks: 0 before expanding, 1 after expanding, 2 once
            // OK was pressed.
            int krok = 0, tiki = 0;
            string[] wiersze = null;
            System.Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                FrmXParGlob okno = Application.OpenForms.OfType<FrmXParGlob>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // After 400 ticks, about 20 seconds at 50 ms, the window is closed so a stuck run
                // ends; krok then stays below 2 and the assertion fails.
                if (++tiki > 400)
                    okno.Close();
                InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("dgMain", true).Single();
                int wartosc = siatka.Cols["TekstParam"].Index;
                if (krok == 0)
                {
                    // Użytkownik rozwija ostatnią grupę, na której stoi, potem wszystkie.
                    krok = 1;
                    // Scans the data rows after the fixed ones and takes the last that is a group
                    // node.
                    int grupa = Enumerable.Range(siatka.Rows.Fixed, siatka.Rows.Count - siatka.Rows.Fixed).Last(r => siatka.Rows[r].IsNode);
                    siatka.Select(grupa, wartosc);
                    try
                    {
                        siatka.Rows[grupa].Node.Expanded = true;
                        ((ToolStrip)okno.Controls.Find("tlsToolStrip", true).Single()).Items["tbtExpand"].PerformClick();
                    }
                    catch (System.Exception ex)
                    {
                        // The exception is kept for the assertion and the window is closed so
                        // PokazSlownik returns.
                        blad = ex;
                        okno.Close();
                    }
                }
                else if (krok == 1)
                {
                    // The grid is read through its DataGridView rows, where Visible reflects
                    // collapsed groups.
                    DataGridView widok = siatka;
                    wiersze = widok.Rows.Cast<DataGridViewRow>().Where(w => w.Visible)
                        .Select(w => w.Cells[siatka.Cols["SyParam"].Index].FormattedValue + "=" + w.Cells[wartosc].FormattedValue).ToArray();
                    // FirstOrDefault yields 0 when no OPDRUKKOP row exists, and 0 is treated as
                    // not found.
                    int kopie = Enumerable.Range(siatka.Rows.Fixed, siatka.Rows.Count - siatka.Rows.Fixed)
                        .FirstOrDefault(r => (string)siatka[r, "SyParam"] == "OPDRUKKOP");
                    // If the row is missing or editing is refused, krok stays 1 and the test fails
                    // on the step check.
                    if (kopie == 0 || !siatka.StartEditing(kopie, wartosc))
                    {
                        okno.Close();
                        return;
                    }
                    // Set before OK is clicked, since the click may save and close the window.
                    krok = 2;
                    siatka.Editor.Text = "3";
                    ((Button)okno.Controls.Find("btnOK", true).Single()).PerformClick();
                }
            };
            zegar.Start();
            object cntrl = typeof(CtrlKPParGlob).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            typeof(CtrlKPParGlob).GetMethod("PokazSlownik", new System.Type[0]).Invoke(cntrl, new object[0]);
            zegar.Dispose();

            Assert.Null(blad);
            // Read before the edit, so the copy count is still 2; rows without a value, such as
            // group headers, show as "name=".
            Assert.Equal(new[] { "=", "CF2FK=", "GFCzyFKSQL=N", "ProgFK=0", "GFSlowRK=", "Dir_FK_TXT=", "CF2HB=", "Dir_HB_TXT=", "CF2ZUS=", "DIR_PP=", "NaSkrZUSPP=",
                "GFOBL=", "GFMetodaNT=1", "ProgPS=N", "ProgPS_ConnStr=", "GFSDNI_EKU=", "GFSULGA=", "GFCzyNetto1=NIE", "GFCzyNetto2=NIE", "GFKZUSODPP=", "GFDNIURL=26", "OPDRUK=", "OPDRUKKOP=2" }, wiersze);
            Assert.Equal(2, krok);
            Assert.Empty(komunikaty);
            // OK stored the edited value; the other parameter stays at 26.
            Assert.Equal("3", baza.PolDajStr("select TekstParam from KPParGlob where SyParam = 'OPDRUKKOP'"));
            Assert.Equal("26", baza.PolDajStr("select TekstParam from KPParGlob where SyParam = 'GFDNIURL'"));
        }
    }
}
