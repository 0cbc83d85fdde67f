/*
 * Shows a report on employees in a grid and keeps the report's derived values in step with the
 * grid's current row order. The constructor sets up cell merging, top alignment, an alternating
 * row style and the default sort. Load moves the requested columns in behind the Lp column, hides
 * the rest, builds the labels for the print conditions and calls OdswiezDane. OdswiezDane fills
 * the dataset, freezes the leading identity columns, sizes the columns and then recomputes group
 * numbers, row styles and totals. Later sort changes go through BeforeSort into bds.Sort, whose
 * Reset notification reruns those three steps, guarded by the blokadaZdarzeniaListChanged flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Typy;
using Standardy = Infra.Standardy;
using Formy = Infra.Formy;

using C1.Win.C1FlexGrid;

using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.RaportyOZatrudnionych
{
    public partial class FrmRaportWydrukSiatka : Form
    {
        #region Pola

        /// <summary>
        /// Only passed on to the print report when Drukuj is clicked.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlRaportyOZatrudnionych cntrl;
        /// <summary>
        /// Drives the report: its title, its column list, the condition descriptions and the data
        /// the controller loads.
        /// </summary>
        private WarunkiWydruku warunki;

        /// <summary>
        /// Set while WyznaczWysokoscPanelu changes the panel's height itself, so the Resize handler
        /// that this raises does not call it again.
        /// </summary>
        bool blokadaZdarzeniaResize = false; // podczas aktualizacji formy

        bool oknoZaladowane;

        /// <summary>
        /// The "CustLp" column; its index is the anchor after which Load places the requested
        /// columns.
        /// </summary>
        Column kolumnaLp;

        /// <summary>
        /// Limits in unscaled pixels, multiplied by the grid's WspolczynnikSkalowania.Width; with a
        /// factor of 1.25 they become 68 and 375.
        /// </summary>
        private const int minRozmiarKolumny = 55;
        private const int maxRozmiarKolumny = 300;

        /// <summary>
        /// A copy of the Normal style with the InactiveCaption background; WyznaczStylWierszy
        /// alternates it with Normal for each new person.
        /// </summary>
        CellStyle stylOsobaNaprzemienny;
        
        /// <summary>
        /// Drawn in the corner of sum-row cells and also measured when widening summed columns.
        /// </summary>
        const string ZnakSumy = "∑";


        /// <summary>
        /// Filled and sorted in OdswiezDane; every lookup uses Array.BinarySearch with the same
        /// default comparer, so the array has to stay sorted.
        /// </summary>
        string[] kolumnyKtoreSumowac;
               
        /// <summary>
        /// Number of frozen identity columns; OwnerDrawCell leaves these columns untouched.
        /// </summary>
        int liczbaKolumnStalych;

        #endregion


        #region Metody obsługi formy

        public FrmRaportWydrukSiatka
            (
            Infra.Bezpieczenstwo.Uprawnienia upr,
            CntrlRaportyOZatrudnionych cntrl,
            WarunkiWydruku warunki
            )
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            this.warunki = warunki;

            // przywraca ulozenie elementow tool-paska
            Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);

            kolumnaLp = dgSiatka.Cols["CustLp"];

            // The grid merges with RestrictRows, so equal neighbouring values in these columns
            // merge vertically only where the columns to their left merge too, which makes the Lp
            // group number the outermost limit.
            kolumnaLp.AllowMerging = true;

            dgSiatka.Cols[ds.Dane.R1NrEwidColumn.ColumnName].AllowMerging = true;
            dgSiatka.Cols[ds.Dane.R1Imie1Column.ColumnName].AllowMerging = true;
            dgSiatka.Cols[ds.Dane.R1Imie2Column.ColumnName].AllowMerging = true;
            dgSiatka.Cols[ds.Dane.R1NazwiskoColumn.ColumnName].AllowMerging = true;
            dgSiatka.Cols[ds.Dane.R1NazwaSkrColumn.ColumnName].AllowMerging = true;


            // Switches every column's vertical alignment to Top so that text in tall merged cells
            // appears at the top.
            for (int i = dgSiatka.Cols.Fixed; i < dgSiatka.Cols.Count; i++)
            {
                Column kol = dgSiatka.Cols[i];
                if(kol.TextAlign == TextAlignEnum.LeftCenter)
                {
                    kol.TextAlign = TextAlignEnum.LeftTop;
                }
                else if (kol.TextAlign == TextAlignEnum.RightCenter)
                {
                    kol.TextAlign = TextAlignEnum.RightTop;
                }
                else if (kol.TextAlign == TextAlignEnum.GeneralCenter)
                {
                    kol.TextAlign = TextAlignEnum.GeneralTop;
                }
            }


            stylOsobaNaprzemienny = dgSiatka.Styles.Add("WyroznionaOsoba", dgSiatka.Styles.Normal);
            stylOsobaNaprzemienny.BackColor = SystemColors.InactiveCaption;


            // Default order. The grand-total flag comes first, ascending, so flagged rows go below
            // the others; then person, contract type and contract number; then CustSort
            // descending. BeforeSort builds the same frame around a clicked column.
            bds.Sort = 
                ds.Dane.CustSumaCalkowitaColumn.ColumnName + ", " +
                ds.Dane.RobNrEwidColumn.ColumnName + ", " +
                ds.Dane.RobTypUmowyColumn.ColumnName + ", " +
                ds.Dane.RobNrUmowyColumn.ColumnName + ", " +
                ds.Dane.CustSortColumn.ColumnName + " desc";

            infraFormExtender1.ExtendForm();

            // Removing the print button and inserting it again puts it first on the strip, which
            // is why the strip layout is restored once more afterwards.
            infraWordExcelToolStrip1.Items.Remove(btnDrukuj);
            infraWordExcelToolStrip1.Items.Insert(0, btnDrukuj);

            // przywraca ulozenie elementow tool-paska
            Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);
        }

        private void OdswiezDane()
        {
            // Asks the controller which columns are summed for these conditions; the sort is what
            // allows the binary searches later on.
            kolumnyKtoreSumowac = cntrl.DajKolumnyKtoreSumowac(warunki);
            Array.Sort(kolumnyKtoreSumowac);


            bool wcFontRedraw;

            // Suppresses the ListChanged handler while the dataset is filled; the same
            // recomputation runs directly at the end of this method.
            blokadaZdarzeniaListChanged = true;
            // Keeps the previous Redraw value, so when Load calls this with Redraw already off,
            // drawing stays off until Load's finally turns it back on.
            wcFontRedraw = dgSiatka.Redraw;
            dgSiatka.Redraw = false;


            cntrl.DajDaneDoWydruku(warunki, ds);


            dgSiatka.LeftCol = 0; //pierwsza widoczna kolumna
            dgSiatka.Col = dgSiatka.Cols.Fixed; //po zmianie pierwszej widocznej kolumny mogła zniknąć zaznaczona kolumna - trzeba ją nanowo zaznaczyć


            // wyznacz ilość kolumn, które powinny być stałe
            liczbaKolumnStalych = 0;
            // Counts the unbroken run of leading columns that are Lp or person identity columns
            // and stops at the first hidden or other column; for Lp, NrEwid, Nazwisko, Imie1
            // followed by a data column, four columns are frozen.
            for (int i = dgSiatka.Cols.Fixed; i < dgSiatka.Cols.Count; i++)
            {
                Column kol = dgSiatka.Cols[i];
                if (kol.Visible == false ||
                    kol.Name != kolumnaLp.Name &&
                    kol.Name != ds.Dane.R1NrEwidColumn.ColumnName &&
                    kol.Name != ds.Dane.R1Imie1Column.ColumnName &&
                    kol.Name != ds.Dane.R1Imie2Column.ColumnName &&
                    kol.Name != ds.Dane.R1NazwiskoColumn.ColumnName &&
                    kol.Name != ds.Dane.R1NazwaSkrColumn.ColumnName)
                {
                    break;
                }
                liczbaKolumnStalych++;
            }
            dgSiatka.Cols.Frozen = liczbaKolumnStalych;




            // dostosuj szerokość kolumn do zawartości
            WyznaczSzerokoscKolumn();


            // The flag is cleared before the recomputation, so later sort changes trigger it
            // through ListChanged.
            blokadaZdarzeniaListChanged = false;

            // All three steps read the rows in the current view order, after the columns have been
            // laid out.
            WyznaczWartoscKolumnyLp();
            WyznaczStylWierszy();
            WyliczSumeCalkowita();

            if (wcFontRedraw)
            {
                dgSiatka.Redraw = true;
            }
        }


        private void WyznaczSzerokoscKolumn()
        {
            // Auto-sizes using only the data rows and data columns, with no extra spacing; the
            // header rows are left out.
            dgSiatka.AutoSizeCols(dgSiatka.Rows.Fixed, dgSiatka.Cols.Fixed, dgSiatka.Rows.Count - 1, dgSiatka.Cols.Count - 1, 0, AutoSizeFlags.None);

            int szerokoscMin = (int)(minRozmiarKolumny * dgSiatka.WspolczynnikSkalowania.Width);
            int szerokoscMax = (int)(maxRozmiarKolumny * dgSiatka.WspolczynnikSkalowania.Width);

            // Measures the sum sign plus three dashes on an off-screen bitmap to get the extra
            // width a summed column needs for the sign and a margin.
            SizeF rozIkony;
            using (Bitmap bmp = new Bitmap(500, 500))
            {
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    String s = ZnakSumy + "---";
                    rozIkony = gr.MeasureString(s, dgSiatka.Styles.Normal.Font);
                }
            }

            for (int i = dgSiatka.Cols.Fixed; i < dgSiatka.Cols.Count; i++)
            {
                Column kol = dgSiatka.Cols[i];

                if (Array.BinarySearch(kolumnyKtoreSumowac, kol.Name) >= 0)
                {
                    kol.Width += (int)rozIkony.Width; // trzeba miejsce na znak Sumy
                }

                // Clamps to the scaled range; at scale 1 a width of 40 becomes 55, a width of 420
                // becomes 300, and a summed column of 250 with a 20-pixel sign becomes 270.
                kol.Width = Math.Max(Math.Min(szerokoscMax, kol.Width), szerokoscMin);
            }
        }

        /// <summary>
        /// Gives every row of one person (RobNrEwid) the same style and switches style whenever the
        /// person changes. Because the start value is the alternate style, the first person gets
        /// Normal. NrEwid 5,5,7,9,9 gives Normal, Normal, alternate, Normal, Normal.
        /// </summary>
        private void WyznaczStylWierszy()
        {
            // -1 acts as "no previous person", so the first data row always starts a new block.
            int nrEwidOstatni = -1;
            CellStyle stylOstatni = stylOsobaNaprzemienny;


            for (int i = dgSiatka.Rows.Fixed; i < dgSiatka.Rows.Count; i++)
            {
                Row wiersz = dgSiatka.Rows[i];
                DSRaportyWydruk.DaneRow dane = DajDaneZWiersza(wiersz);

                if (dane.RobNrEwid != nrEwidOstatni)
                {
                    CellStyle stylNowy;
                    if (stylOstatni == stylOsobaNaprzemienny)
                    {
                        stylNowy = dgSiatka.Styles.Normal;
                    }
                    else
                    {
                        stylNowy = stylOsobaNaprzemienny;
                    }

                    wiersz.Style = stylNowy;
                    stylOstatni = stylNowy;
                    nrEwidOstatni = dane.RobNrEwid;

                }
                else
                {
                    wiersz.Style = stylOstatni;
                }
            }
        }

        /// <remarks>
        /// Opisuje operację obliczenia kolumny Lp. Kolumna ta zawiera: <para />
        ///  -w przypadku braku kolumn grupujących - numer kolejny rekordu <para />
        ///  -w przypadku istnienia kolumn grupujących - numer grupy, którą wyznaczają kolumny <para />
        /// Jest ona wykonywana: <para />
        ///  -podczas odświeżania danych <para />
        ///  -podczas zmiany bds.Sort <para />
        /// Porówywane są wartości kolumn sortowania w celu ich pogrupowania i dopisania numeru grupy do kolumny Lp <para />
        /// </remarks>
        private void WyznaczWartoscKolumnyLp()
        {
            DataColumn[] kolumnyRozniace;

            Type typ = typeof(string);

            // Takes the first space-separated token of each comma-separated part as a column name.
            // Names containing CustSort or CustSumaCalkowita are dropped, because a substring test
            // is used. With the default sort, RobNrEwid, RobTypUmowy and RobNrUmowy remain, so
            // each contract gets its own number.
            string sort = bds.Sort;
            if (string.IsNullOrWhiteSpace(sort))
            {
                kolumnyRozniace = new DataColumn[0];
            }
            else
            {
                string[] kolumnySortowanesSplit;
                kolumnySortowanesSplit = sort.Split(',');
                List<string> listaNazw = new List<string>();
                for (int i = 0; i < kolumnySortowanesSplit.Length; i++)
                {
                    string nazwa = kolumnySortowanesSplit[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                    if (!nazwa.Contains(ds.Dane.CustSortColumn.ColumnName) && !nazwa.Contains(ds.Dane.CustSumaCalkowitaColumn.ColumnName))
                    {
                        listaNazw.Add(nazwa);
                    }
                }

                kolumnyRozniace = new DataColumn[listaNazw.Count];
                for (int i = 0; i < kolumnyRozniace.Length; i++)
                {
                    kolumnyRozniace[i] = ds.Dane.Columns[listaNazw[i]];
                }
            }

            object[] statKols;
            object[] wartosci;

            statKols = new object[kolumnyRozniace.Length];
            wartosci = new object[kolumnyRozniace.Length];

            int numerWiersza = 0;
            int numerGrupy = 0;
            // Walks bds, so the numbers follow the current sorted and filtered view, not the table
            // order.
            foreach (object item in bds)
            {
                var rowvw = (DataRowView)item;
                DSRaportyWydruk.DaneRow wierszdt = (DSRaportyWydruk.DaneRow)(rowvw.Row);

                // Grand-total rows get no number and do not increase numerWiersza.
                if (wierszdt.IsCustSumaCalkowitaNull() == false && wierszdt.CustSumaCalkowita == true) continue; //nie liczymy numeru dla tego wiersza

                if (kolumnyRozniace.Length == 0)
                {
                    // With no grouping columns, Lp is a running 1-based counter.
                    wierszdt.CustLp = numerWiersza + 1;
                }
                else
                {
                    for (int i = 0; i < kolumnyRozniace.Length; i++)
                    {
                        // A null string becomes "", so null and empty text fall into the same
                        // group; other types keep DBNull, which compares equal to itself.
                        if (kolumnyRozniace[i].DataType == typ)
                        {
                            if (wierszdt.IsNull(kolumnyRozniace[i]))
                            {
                                wartosci[i] = "";
                            }
                            else
                            {
                                wartosci[i] = wierszdt[kolumnyRozniace[i]];
                            }
                        }
                        else
                        {
                            wartosci[i] = wierszdt[kolumnyRozniace[i]];
                        }
                    }

                    // SequenceEqual compares items with object.Equals, so boxed values compare by
                    // value. The keys (5,UP,1),(5,UP,1),(5,UZ,2) produce Lp 1,1,2.
                    if (numerWiersza == 0 || System.Linq.Enumerable.SequenceEqual(wartosci, statKols) == false)
                    {
                        numerGrupy += 1;
                    }
                    wierszdt.CustLp = numerGrupy;

                    // Copied rather than assigned because wartosci is refilled on every row.
                    Array.Copy(wartosci, statKols, wartosci.Length);
                }

                numerWiersza += 1;
            }
        }

        /// <remarks>
        /// Wykonywana jest przy każdym odświeżeniu danych.
        /// </remarks>
        private void WyliczSumeCalkowita()
        {
            WymiarEtatu wymiarEtatu;
            int ilOs;
            // The controller counts people and job-time fractions over the current view; 12.5 is
            // shown as "12.5000".
            cntrl.DajSumeIloscOsobIloscEtatow(bds, out ilOs, out wymiarEtatu);
            lblPodsumowanie.Text = string.Format("Ilość osób: {0}, ilość etatów: {1}", ilOs, wymiarEtatu.DecimalEtat.ToString("0.0000"));
        }


        private void WyswietlWarunkiWydruku()
        {
            // The window title comes from the report's identifier and number in the conditions.
            string tytulRaportu = Infra.KP.Dziedzinowa.KPRaportyTytuly.DajTytulRaportu(warunki.SyRaportu, warunki.NrRaportu);

            this.Text = "Raport: " + tytulRaportu;

            // Clearing also removes the designer's label1; it is rebuilt as lblWarunki so the
            // panel's first control is still a single-line label.
            pnlWarunkiWydruku.Controls.Clear();

            Label lbl;
            lbl = new Label();
            lbl.Anchor = AnchorStyles.None;
            lbl.AutoSize = true;
            lbl.Text = "Warunki wydruku: ";
            lbl.Name = "lblWarunki";
            pnlWarunkiWydruku.Controls.Add(lbl);

            // pokaż nazwy i wartości warunków wydruku
            Infra.Typy.KodOpis[] opisy = warunki.DajOpisWarunkow(false, "");
            // Each condition adds a name label and an italic value label, and the flow panel wraps
            // them onto as many lines as needed.
            for (int i = 0; i < opisy.Length; i++)
            {
                KodOpis opis = opisy[i];

                Label lblNazwa = new Label();
                lblNazwa.Name = "lblNazwa" + i.ToString();
                lblNazwa.AutoSize = true;
                lblNazwa.Text = opis.Kod + ":";
                lblNazwa.Anchor = AnchorStyles.None;

                Label lblWartosc = new Label();
                lblWartosc.Name = "lblWartosc" + i.ToString();
                lblWartosc.AutoSize = true;
                lblWartosc.Text = opis.Opis;
                lblWartosc.Font = new Font(lblWartosc.Font, FontStyle.Italic);
                lblWartosc.Anchor = AnchorStyles.None;

                pnlWarunkiWydruku.Controls.Add(lblNazwa);
                pnlWarunkiWydruku.Controls.Add(lblWartosc);
            }


            WyznaczWysokoscPanelu();
        }

        /// <summary>
        /// Height equals the last label's Y position plus the first label's height plus the top and
        /// bottom padding. With Y 25, height 13 and padding 6+6 that is 50. This assumes every
        /// label is one line high and the panel has at least one control.
        /// </summary>
        private void WyznaczWysokoscPanelu()
        {
            blokadaZdarzeniaResize = true; // wyl. zd. resize okna

            Control ctrl = pnlWarunkiWydruku.Controls[0];
            int heightPanel = pnlWarunkiWydruku.Controls[pnlWarunkiWydruku.Controls.Count - 1].Location.Y + ctrl.Height + pnlWarunkiWydruku.Padding.Top + pnlWarunkiWydruku.Padding.Bottom;
            pnlWarunkiWydruku.Height = heightPanel;

            blokadaZdarzeniaResize = false; // wł. zd. resize okna
        }


        /// <summary>
        /// Returns null for grid rows that are not bound to a data row.
        /// </summary>
        private DSRaportyWydruk.DaneRow DajDaneZWiersza(C1.Win.C1FlexGrid.Row wiersz)
        {
            DSRaportyWydruk.DaneRow result = null;
            if (wiersz.DataSource != null)
            {
                result = (DSRaportyWydruk.DaneRow)((DataRowView)wiersz.DataSource).Row;
            }
            return result;
        }
        #endregion
        #region Obsługa zdarzeń

        private void FrmRaportWydrukSiatka_Load(object sender, EventArgs e)
        {
            try
            {
                dgSiatka.Redraw = false;


                DSRaportyDefinicja dsd = new DSRaportyDefinicja();

                // Loads the column definitions for this report; OpisNaglowek from these supplies
                // the captions.
                cntrl.DajDefinicjeKolumny(dsd, warunki.SyRaportu);


                // Requested columns go right after Lp, in the order given by warunki.SyKolumn. A
                // name with no grid column is skipped and does not advance i.
                int kolNrEwid = kolumnaLp.Index + 1;

                int i = 0;
                for (int id = 0; id < warunki.SyKolumn.Length; id++)
                {
                    string syKol = warunki.SyKolumn[id];
                    DSRaportyDefinicja.KPRaportyDefKolumnyRow wierszd = dsd.KPRaportyDefKolumny.FindBySyKolumny(syKol);

                    Column col;

                    col = dgSiatka.Cols[syKol];
                    if (col != null)
                    {
                        col.Move(kolNrEwid + i);
                        col.Caption = wierszd.OpisNaglowek;

                        i = i + 1;
                    }
                }


                // Every column after the placed block is hidden. With Lp at index 1 and three
                // columns found, columns 2 to 4 stay visible and columns from 5 on are hidden.
                for (int k = kolNrEwid + i; k < dgSiatka.Cols.Count; k++)
                {
                    dgSiatka.Cols[k].Visible = false;
                }


                WyswietlWarunkiWydruku();

                OdswiezDane();
            }
            catch (Exception ex)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas przygotowywania raportu", "Błąd", ex);
            }
            finally
            {
                // Turns drawing back on even when preparing the report failed.
                dgSiatka.Redraw = true;
            }
        }


        private void pnlWarunkiWydruku_Resize(object sender, EventArgs e)
        {
            if (blokadaZdarzeniaResize == false)
            {
                WyznaczWysokoscPanelu();
            }
        }

        /// <summary>
        /// Handles only data cells to the right of the frozen columns. Because e.Row is greater
        /// than Rows.Fixed, there is always a previous row to compare with. It draws the sum sign
        /// in sum rows and blanks values repeated from the row above.
        /// </summary>
        private void dgSiatka_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (e.Col >= dgSiatka.Cols.Fixed && e.Row > dgSiatka.Rows.Fixed && e.Col >= dgSiatka.Cols.Fixed + liczbaKolumnStalych)
            {
                DSRaportyWydruk.DaneRow wiersz = DajDaneZWiersza(dgSiatka.Rows[e.Row]);

                DSRaportyWydruk.DaneRow wierszPoprzedni = DajDaneZWiersza(dgSiatka.Rows[e.Row - 1]);


                string nazwaKolumny = dgSiatka.Cols[e.Col].Name;


                if (wiersz.IsCustWierszSumyNull() == false && wiersz.CustWierszSumy &&
                    !wiersz.IsNull(nazwaKolumny) && Array.BinarySearch(kolumnyKtoreSumowac, nazwaKolumny) >= 0)
                {
                        float x, y;

                        x = 0;
                        y = 0;

                        // The cell is drawn first, the sign is drawn on top at its top-left
                        // corner, and Handled stops the grid from painting the cell again.
                        e.DrawCell(); // najpierw rysowana jest komórka
                        using (Brush brush = new SolidBrush(e.Style.ForeColor))
                        {
                            e.Graphics.DrawString(ZnakSumy, e.Style.Font, brush, e.Bounds.X + x, e.Bounds.Y + y);
                        }

                        e.Handled = true;
                }

                // Blanking applies to columns that are not summed, or that are in
                // KolumnyBezposrednioPrzyUmowie, but never to KolumnyGrupySkladniki, and never
                // right below a sum row.
                if (Array.BinarySearch(kolumnyKtoreSumowac, nazwaKolumny) < 0 ||
                    cntrl.KolumnyBezposrednioPrzyUmowie.Contains(nazwaKolumny))
                {
                    if (cntrl.KolumnyGrupySkladniki.Contains(nazwaKolumny) == false)
                    {
                        if(wierszPoprzedni.IsCustWierszSumyNull() || wierszPoprzedni.CustWierszSumy == false)
                        {
                            string rwt = (wiersz.IsRobTypUmowyNull()) ? "" : wiersz.RobTypUmowy;
                            string rnu = (wiersz.IsRobNrUmowyNull()) ? "" : wiersz.RobNrUmowy;
                            string rwt2 = (wierszPoprzedni.IsRobTypUmowyNull()) ? "" : wierszPoprzedni.RobTypUmowy;
                            string rnu2 = (wierszPoprzedni.IsRobNrUmowyNull()) ? "" : wierszPoprzedni.RobNrUmowy;

                            // The value is hidden only for the same person with the same contract
                            // type and number (null counts as ""), where both values are non-null
                            // and equal; a second "Kierownik" on contract UP/1 shows blank.
                            if (wiersz.RobNrEwid == wierszPoprzedni.RobNrEwid && rnu == rnu2 && rwt == rwt2 && wiersz.IsNull(nazwaKolumny) == false && wierszPoprzedni.IsNull(nazwaKolumny) == false && wiersz[nazwaKolumny].Equals(wierszPoprzedni[nazwaKolumny]))
                            {
                                e.Text = "";
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Replaces the grid's own sorting with a change to bds.Sort. A clicked column already in
        /// the sort flips its direction; otherwise it sorts ascending. Only this one user-chosen
        /// column is kept, between the grand-total flag and the fixed person/contract/CustSort
        /// order. Setting bds.Sort raises a Reset that recomputes Lp, styles and totals.
        /// </summary>
        private void dgSiatka_BeforeSort(object sender, SortColEventArgs e)
        {
            // pozwala na zmianę sortowania anulując domyślny sposób sortowania w C1FlexGrid.
            e.Handled = true;

            // pobiera sortowane kolumny obecnego sortowania.
            var oldColumns = Formy.SortZlozonyNarzedzia.DajKolumnySortowaniaZSortStringa(bds.Sort);

            //// znajduje kolumnę sortowaną po naciśnięciu na przycisk i określa jej kierunek sortowania
            string kolumnaDoSort = dgSiatka.Cols[e.Col].Name;
            var column = oldColumns.FirstOrDefault(k => k.Nazwa == kolumnaDoSort);
            if (column != null)
            {
                if (column.KierunekSortowania == SortOrder.Ascending)
                {
                    column.KierunekSortowania = SortOrder.Descending;
                }
                else
                {
                    column.KierunekSortowania = SortOrder.Ascending;
                }
            }
            else
            {
                column = new Formy.KolumnaSortowania()
                {
                    Nazwa = kolumnaDoSort,
                    KierunekSortowania = SortOrder.Ascending
                };
            }

            // tworzy listę kolumn sortowania
            List<Formy.KolumnaSortowania> kolumny = new List<Formy.KolumnaSortowania>();

            kolumny.Add(new Formy.KolumnaSortowania()
            {
                Nazwa = ds.Dane.CustSumaCalkowitaColumn.ColumnName,
                KierunekSortowania = SortOrder.Ascending
            });

            kolumny.Add(column);

            kolumny.Add(new Formy.KolumnaSortowania()
            {
                Nazwa = ds.Dane.RobNrEwidColumn.ColumnName,
                KierunekSortowania = SortOrder.Ascending
            });
            kolumny.Add(new Formy.KolumnaSortowania()
            {
                Nazwa = ds.Dane.RobTypUmowyColumn.ColumnName,
                KierunekSortowania = SortOrder.Ascending
            });
            kolumny.Add(new Formy.KolumnaSortowania()
            {
                Nazwa = ds.Dane.RobNrUmowyColumn.ColumnName,
                KierunekSortowania = SortOrder.Ascending
            });
            kolumny.Add(new Formy.KolumnaSortowania()
            {
                Nazwa = ds.Dane.CustSortColumn.ColumnName,
                KierunekSortowania = SortOrder.Descending
            });

            // wykonuje zmianę sortowania ustawiając wlasciwosc BindingSourc.Sort
            bds.Sort = Formy.SortZlozonyNarzedzia.DajSortStringBindingSource(kolumny.ToArray());
        }


        /// <summary>
        /// Hides sum rows before the export so that VisibleOnly leaves them out, then shows every
        /// row again and adds a sheet of conditions to the saved file.
        /// </summary>
        private void infraWordExcelToolStrip1_ExcelClick(EventArgs args, object sender)
        {
            dgSiatka.Redraw = false;

            string path;

            try
            {
            // zanim wyeksportujemy arkusz ukrywamy wiersze sum, aby nie trafiły do eksportu
            for(int i = dgSiatka.Rows.Fixed; i < dgSiatka.Rows.Count; i++)
            {    
                Row wiersz = dgSiatka.Rows[i];
                DSRaportyWydruk.DaneRow dane = DajDaneZWiersza(wiersz);
                if (dane != null)
                {
                    // Rows flagged as grand totals stay visible; only other rows marked as sum
                    // rows are hidden.
                    if (dane.IsCustSumaCalkowitaNull() || !dane.CustSumaCalkowita)
                    {
                        if (!dane.IsCustWierszSumyNull() && dane.CustWierszSumy)
                        {
                            wiersz.Visible = false;
                        }
                    }
                }
            }

            path = dgSiatka.Excel(FileFlags.IncludeFixedCells | FileFlags.VisibleOnly, "Raport");
            }
            finally
            {
                //a teraz przywroc
                for (int i = dgSiatka.Rows.Fixed; i < dgSiatka.Rows.Count; i++)
                    dgSiatka.Rows[i].Visible = true;

                dgSiatka.Redraw = true;
            }

            //uzupełnienie dokumentu o właściwości na drugim arkuszu
            if (path != null)
            {
                // Reopens the saved workbook, replaces any existing "Warunki" sheet with condition
                // codes in column 0 and descriptions in column 1, sets their widths of 200 and 400
                // pixels in twips and saves over the same file.
                C1.C1Excel.C1XLBook book = new C1.C1Excel.C1XLBook();
                book.Load(path);


                if (book.Sheets.Contains("Warunki"))
                {
                    book.Sheets.Remove("Warunki");
                }
                C1.C1Excel.XLSheet curSheet2 = book.Sheets.Add("Warunki");
                Infra.Typy.KodOpis[] opisy = warunki.DajOpisWarunkow(false, "");

                for (int i = 0; i < opisy.Length; i++)
                {
                    KodOpis opis = opisy[i];
                    curSheet2[i,0].Value = opis.Kod;
                    curSheet2[i,1].Value = opis.Opis;
                }
                curSheet2.Columns[0].Width = C1.C1Excel.C1XLBook.PixelsToTwips(200);
                curSheet2.Columns[1].Width = C1.C1Excel.C1XLBook.PixelsToTwips(400);


                book.Save(path);
            }
        }

        /// <summary>
        /// Starts as true, because the field initializer runs before InitializeComponent;
        /// ListChanged events raised while the form is built and first filled are therefore
        /// ignored.
        /// </summary>
        private bool blokadaZdarzeniaListChanged = true;

        /// <summary>
        /// Reacts only to Reset, which a sort change or refill raises. BeginInvoke defers the work
        /// until the current event has finished, so the steps read the rows in their new order.
        /// </summary>
        private void bds_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (blokadaZdarzeniaListChanged == false && e.ListChangedType == ListChangedType.Reset)
            {
                this.BeginInvoke(new Action(() =>
                    {
                        WyznaczWartoscKolumnyLp();
                        WyznaczStylWierszy();
                        WyliczSumeCalkowita();
                    }));
            }
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            OdswiezDane();
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            try
            {

                RptRaportyWydruk rwp = new RptRaportyWydruk(upr);

                // The report gets the current binding source and grid along with the conditions.
                rwp.PokazWydruk(warunki, bds, this, dgSiatka);
            }
            catch (Exception ex)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wydruku raportu", "Błąd", ex);
            }
        }



        #endregion
    }
}
