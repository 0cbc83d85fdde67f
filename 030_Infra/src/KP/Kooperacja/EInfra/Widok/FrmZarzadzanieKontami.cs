/*
 * Lets the user tick employees in a grid and create or delete their accounts on the e-services
 * server. When the form is first shown, OdswiezDane loads the account list through CntrlKooperacja
 * inside a progress dialog and merges it into the typed table behind the grid. The constructor
 * adds a Boolean Wybor column to that table for the ticks. The space key and the link set or clear
 * Wybor. The two action buttons collect the NrEwid of ticked rows, run CntrlKooperacja, reload the
 * data and pass the returned reports to RptZarzadzanieKontami.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using Infra.Formy.RaportPostepuBGW;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kooperacja.EInfra.Logika;
using Infra.KP.Kooperacja.EInfra.Model;
using Infra.KP.Wspolne.Logika;
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Wspolne.Model;

namespace Infra.KP.Kooperacja.EInfra.Widok
{
    public partial class FrmZarzadzanieKontami : Form
    {
        /// <summary>
        /// Name of the tick column, which exists only at runtime. Both the grid handlers and the
        /// button queries look it up by this name.
        /// </summary>
        private const string KolumnaWybor = "Wybor";

        private Infra.Bezpieczenstwo.Uprawnienia upr;
        
        public FrmZarzadzanieKontami(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            InitializeComponent();

            infraFormExtender1.ExtendForm();
            this.upr = upr;
            // Because the column is non-nullable and defaults to false, the (Boolean) casts on
            // Wybor in the handlers below never meet DBNull.
            DataColumn columnWybor = new DataColumn(KolumnaWybor, typeof(Boolean)) {DefaultValue = false, AllowDBNull = false};
            ds.ZarzadzanieKontami.Columns.Add(columnWybor);

            // Sorts ascending on ExprCzyMaKonto first, so people without an account (false) come
            // before account holders. Each group is then ordered by surname and first names.
            bds.Sort = string.Join(",", ds.ZarzadzanieKontami.ExprCzyMaKontoColumn.ColumnName, ds.ZarzadzanieKontami.ExprNazwiskoColumn.ColumnName, ds.ZarzadzanieKontami.ExprImionaColumn.ColumnName);
        }

        private void OdswiezDane()
        {
            RaportPostepuDialog okno = null;
            // The dialog runs the Logika delegate, and whatever the delegate returns is read back
            // later through okno.Wynik.
            okno = new RaportPostepuDialog
                       {
                           InformacjaFormat = "Pobieranie danych, proszę czekać...",
                           Text = "Pobieranie danych o kontach pracowników",
                           InformacjaPoczatkowa = "Pobieranie danych, proszę czekać...",
                           MoznaAnulowac = false,
                           StylPaskaPostepu = ProgressBarStyle.Marquee,
                           Logika = (reporter) =>
                                    {
                                        CntrlKooperacja c = new CntrlKooperacja(upr);
                                        DSKooperacja.ZarzadzanieKontamiDataTable t = new DSKooperacja.ZarzadzanieKontamiDataTable();
                                        c.DajDaneOKontachPracownikow(t);
                                        return t;
                                    }
                       };

            UseWaitCursor = true;
            DialogResult dr = okno.ShowDialog(this);
            // The table is cleared before the result is checked, so after a failed load the grid
            // is left empty instead of showing old rows.
            ds.ZarzadzanieKontami.Clear();
            if (dr == DialogResult.Abort && okno.Blad != null)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas pobierania danych o kontach pracowników.", "Błąd", okno.Blad);
            }
            else
            {
                DSKooperacja.ZarzadzanieKontamiDataTable t = (DSKooperacja.ZarzadzanieKontamiDataTable)okno.Wynik;
                // The fetched table is a fresh instance without the runtime Wybor column, so every
                // merged row gets Wybor = false. As a result, each refresh clears all ticks.
                ds.ZarzadzanieKontami.Merge(t);
            }
            UseWaitCursor = false;
        }

        private void FrmZarzadzanieKontami_Shown(object sender, EventArgs e)
        {
            this.OdswiezDane();
        }

        private void dgMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space toggles the ticks of all selected rows together. If every selected row is
            // already ticked, they are all cleared; otherwise they are all ticked. For example,
            // with rows 2 and 3 selected and only row 2 ticked, czyWszystkieZaznaczone ends false
            // and both rows become ticked.
            if (e.KeyChar == ' ')
            {
                List<int> zaznaczone = new List<int>();
                Boolean czyWszystkieZaznaczone = true;

                // The loop starts at Rows.Fixed so the header rows, which hold no data, are never
                // read or cast.
                for (int r = dgMain.Rows.Fixed; r < dgMain.Rows.Count; r++)
                {
                    if (dgMain.Rows[r].Selected)
                    {
                        zaznaczone.Add(r);
                        czyWszystkieZaznaczone = czyWszystkieZaznaczone && (Boolean)dgMain[r, KolumnaWybor];
                    }
                }

                foreach (int row in zaznaczone)
                {
                    dgMain[row, KolumnaWybor] = !czyWszystkieZaznaczone;
                }

                // Marks the key as consumed so the grid does not also treat the space as its own
                // input.
                e.Handled = true;
            }
        }

        private void dgMain_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // The range check keeps header rows out, since they have no ExprCzyMaKonto value to
            // cast.
            if (e.Row >= dgMain.Rows.Fixed && e.Row < dgMain.Rows.Count)
            {
                Row r = dgMain.Rows[e.Row];

                // Unselected rows of people without an account are drawn in the grid's Frozen
                // style. Selected rows keep the selection look.
                if (!r.Selected && !(Boolean)r[ds.ZarzadzanieKontami.ExprCzyMaKontoColumn.ColumnName])
                {
                    e.Style = dgMain.Styles[CellStyleEnum.Frozen];
                }
            }
        }

        private void btnZaznaczWszystko_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Ticks every row of the data table itself, not only the rows the grid currently
            // shows.
            foreach (DSKooperacja.ZarzadzanieKontamiRow r in ds.ZarzadzanieKontami)
            {
                r[KolumnaWybor] = true;
            }

            // Also selects the whole data area, so a following space press acts on every row.
            dgMain.Select(dgMain.Rows.Fixed, dgMain.Cols.Fixed, dgMain.Rows.Count - 1, dgMain.Cols.Count - 1);
        }

        private void btnRaport_Click(object sender, EventArgs e)
        {
        }

        private void btnUtworzKonto_Click(object sender, EventArgs e)
        {
            // Collects the NrEwid of rows that are ticked and have no account yet.
            // Skip(Rows.Fixed) leaves out the header rows.
            int[] numery = dgMain.Rows.Cast<Row>().Skip(dgMain.Rows.Fixed).Where(row => (Boolean)row[KolumnaWybor] && !(Boolean)row[ds.ZarzadzanieKontami.ExprCzyMaKontoColumn.ColumnName]).Select(r => (int)r[ds.ZarzadzanieKontami.NrEwidColumn.ColumnName]).ToArray();

            if (numery.Length == 0)
            {
                MessageBox.Show("Nie wybrano żadnej osoby, lub wszystkie wybrane osoby mają już założone konta.");
                return;
            }

            if (OknaDialogowe.QuestionSzablon("Założyć konta dla wybranych osób?", "Zakładanie kont na serwerze e-usług") == DialogResult.No)
            {
                return;
            }

            // Starts as an empty array and is replaced only if UtworzKonto returns. If the call
            // fails, Length stays 0 and the "no account created" message is shown after the error.
            KPEUslugiRaport[] raporty = new KPEUslugiRaport[0];
            RaportPostepuDialog postep = null;
            postep = new RaportPostepuDialog
                         {
                             InformacjaFormat = "{0} (wykonano kroków: {1} z {2})",
                             Text = "Zakładanie kont na serwerze e-usługi",
                             InformacjaPoczatkowa = "Zakładanie kont, proszę czekać...",
                             Logika = (reporter) =>
                                          {
                                              CntrlKooperacja c = new CntrlKooperacja(upr);
                                              raporty = c.UtworzKonto(numery, reporter);
                                              return null;
                                          }
                         };

            postep.ShowDialog(this);
            // Reloads the table even after an error, so the grid shows the server's current
            // account state; this also clears every tick.
            OdswiezDane();
            if (postep.DialogResult == DialogResult.Abort)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas zakładania kont.", "Błąd", postep.Blad);
            }

            if (raporty.Length == 0)
            {
                MessageBox.Show(this, "Żadne konto nie zostało założone. Upewnij się, czy wybrano chociaż jednego pracownika który nie ma jeszcze konta.", "Zakładanie konta");
                return;
            }

            RptZarzadzanieKontami f = new RptZarzadzanieKontami();
            // true makes the report include the Info subreport.
            f.PokazRaport(raporty, true, this);
        }

        private void btnSkasujKonto_Click(object sender, EventArgs e)
        {
            // Mirror of the create query, except that it keeps only ticked rows whose person
            // already has an account.
            int[] numery = dgMain.Rows.Cast<Row>().Skip(dgMain.Rows.Fixed).Where(row => (Boolean)row[KolumnaWybor] && (Boolean)row[ds.ZarzadzanieKontami.ExprCzyMaKontoColumn.ColumnName]).Select(r => (int)r[ds.ZarzadzanieKontami.NrEwidColumn.ColumnName]).ToArray();

            if (numery.Length == 0)
            {
                MessageBox.Show("Nie wybrano żadnej osoby, lub wszystkie wybrane osoby nie mają jeszce założonego konta.");
                return;
            }

            if (OknaDialogowe.QuestionSzablon("Skasować konta dla wybranych osób?", "Kasowanie kont na serwerze e-usług") == DialogResult.No)
            {
                return;
            }

            KPEUslugiRaport[] raporty = new KPEUslugiRaport[0];
            RaportPostepuDialog postep = null;
            postep = new RaportPostepuDialog
                         {
                             InformacjaFormat = "{0} (wykonano kroków: {1} z {2})",
                             Text = "Kasowanie kont na serwerze e-usługi",
                             InformacjaPoczatkowa = "Kasowanie kont, proszę czekać...",
                             Logika = (reporter) =>
                                          {
                                              CntrlKooperacja c = new CntrlKooperacja(upr);
                                              raporty = c.SkasujKonto(numery, reporter);
                                              return null;
                                          }
                         };

            postep.ShowDialog(this);
            // Reloads the data in the same way as after creation, so the grid reflects the
            // deletions and all ticks are cleared.
            OdswiezDane();
            if (postep.DialogResult == DialogResult.Abort)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas kasowania kont.", "Błąd", postep.Blad);
            }

            if (raporty.Length == 0)
            {
                MessageBox.Show(this, "Żadne konto nie zostało skasowane. Upewnij się, czy wybrano chociaż jednego pracownika który ma już konta.", "Kasowanie konta");
                return;
            }

            RptZarzadzanieKontami f = new RptZarzadzanieKontami();
            // false hides the Info field in the report.
            f.PokazRaport(raporty, false, this);
        }
    }
}
