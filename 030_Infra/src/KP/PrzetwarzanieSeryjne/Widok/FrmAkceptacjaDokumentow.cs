/*
 * Lists employment-contract documents that the controller loads into a typed DataSet for the
 * current parameters. The operator ticks rows in the one editable grid column, and the whole
 * DataSet goes to the controller for acceptance, after which it is loaded again. The grid is bound
 * through bdsDokumenty to ds.KPDokPrac, so every reload by the controller shows in the grid
 * without rebinding. Parameters come from the constructor for the first load at Load, and can be
 * replaced through the controller's parameter dialog, which also triggers a reload.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Kadry.KPDOKPRAC;
using Infra.KP.PrzetwarzanieSeryjne.Logika;
using Infra.KP.PrzetwarzanieSeryjne.Model;
using Infra.Standardy;

namespace Infra.KP.PrzetwarzanieSeryjne.Widok
{
    /// <summary>
    /// Seryjna akceptacja dokumentów do umowy o pracę: dokumenty niezaakceptowane z parametrów (komórka, typ umowy,
    /// okres); kolumna "Akceptuj" (BlokadaEdycji) zaznacza te, które "Zaakceptuj" akceptuje (kontroler akceptuje
    /// tylko zaznaczone), "Podgląd" pokazuje dokument pod kursorem, "Parametry" wczytuje listę dla innych parametrów.
    /// </summary>
    public class FrmAkceptacjaDokumentow : Form
    {
        /// <summary>
        /// Controller behind loading, the parameter dialog, preview and acceptance.
        /// </summary>
        private readonly CntrlAkceptacjaDokumentow cntrl;
        private readonly Uprawnienia upr;
        /// <summary>
        /// Replaced only by ZmienParametry; Wczytaj uses whatever value is current.
        /// </summary>
        private ParametryAkceptacjaDokumentow parametry;
        private readonly DSAkceptacjaDokumentow ds = new DSAkceptacjaDokumentow();
        private readonly BindingSource bdsDokumenty = new BindingSource();
        private readonly InfraFlexGrid grid = new InfraFlexGrid { Name = "gridDokumenty", Dock = DockStyle.Fill };

        public FrmAkceptacjaDokumentow(CntrlAkceptacjaDokumentow cntrl, Uprawnienia upr, ParametryAkceptacjaDokumentow parametry)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.parametry = parametry;
            Text = "Seryjna akceptacja dokumentów do umowy o pracę";
            Size = new Size(800, 450);
            StartPosition = FormStartPosition.CenterParent;
            // Binding with DataMember set to the table name makes Current a DataRowView of a
            // KPDokPrac row, which Podglad relies on.
            bdsDokumenty.DataSource = ds;
            bdsDokumenty.DataMember = ds.KPDokPrac.TableName;
            grid.Rows.Fixed = 1;
            grid.AutoGenerateColumns = false;
            grid.DataSource = bdsDokumenty;
            string[] kolumny = { "BlokadaEdycji", "Akceptuj", "NrEwid", "Nr ewid.", "XKOPNazwisko", "Nazwisko", "XKOPImie1", "Imię",
                                 "NrUmowy", "Nr umowy", "TypDok", "Typ", "NazwaDok", "Dokument", "OpisDok", "Opis", "DataDokumentu", "Data dokumentu" };
            // The 18 strings give 9 name/caption pairs, so Cols.Count is 10. Pair i goes to column
            // i+1 and column 0 gets no name. Only i == 0 (BlokadaEdycji, captioned Akceptuj) is
            // editable.
            grid.Cols.Count = kolumny.Length / 2 + 1;
            for (int i = 0; i < kolumny.Length / 2; i++)
            {
                grid.Cols[i + 1].Name = kolumny[2 * i];
                grid.Cols[i + 1].Caption = kolumny[2 * i + 1];
                grid.Cols[i + 1].AllowEditing = i == 0;
            }

            // With RightToLeft flow the first button added, Zamknij, sits at the right edge and
            // Parametry ends up leftmost.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            panel.Controls.Add(Przycisk("Zamknij", (s, e) => Close()));
            panel.Controls.Add(Przycisk("Zaakceptuj", (s, e) => Zaakceptuj()));
            panel.Controls.Add(Przycisk("Podgląd", (s, e) => Podglad()));
            panel.Controls.Add(Przycisk("Parametry", (s, e) => ZmienParametry()));
            // The Fill grid is added before the bottom panel, so docking gives the panel its strip
            // first and the grid takes the rest.
            Controls.Add(grid);
            Controls.Add(panel);
            Load += (s, e) => Wczytaj();
        }

        private static Button Przycisk(string tekst, System.EventHandler klik)
        {
            Button b = new Button { Text = tekst, Name = "btn" + tekst, Width = 90 };
            b.Click += klik;
            return b;
        }

        private void Wczytaj()
        {
            cntrl.DajDanePoczatkoweAkceptacja(parametry, ds);
        }

        private void ZmienParametry()
        {
            ParametryAkceptacjaDokumentow nowe = cntrl.WczytajParametryAkceptacji(this);
            // A null result keeps the previous parameters and skips the reload.
            if (nowe == null)
                return;
            parametry = nowe;
            Wczytaj();
        }

        private void Podglad()
        {
            DataRowView v = bdsDokumenty.Current as DataRowView;
            // Current is null when the list is empty; then only the KP001 warning is shown.
            if (v == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP001, "Uwaga!");
                return;
            }
            // The current row is converted to a KPDokPrac object before the controller shows it.
            cntrl.PokazPodgladDokumentu(KPDokPrac.DataRow2KPDokPrac(v.Row), this);
        }

        private void Zaakceptuj()
        {
            // Both calls commit a tick still held in the cell editor into the DataRow; without
            // them the controller could read the row's older value.
            grid.FinishEditing();
            bdsDokumenty.EndEdit();
            cntrl.ZaakceptujDokumenty(ds);
            // Reloading with the same parameters refreshes the list after acceptance.
            Wczytaj();
        }
    }
}
