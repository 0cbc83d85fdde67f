/*
 * Lets the user browse and edit seniority dimension tables for one seniority kind, and optionally
 * pick a table and change date. The left grid lists the tables from `cntrl.DajTabeleDlaStazu`
 * through `bdsTabele`. Whenever the current table changes, its dimension rows are loaded into
 * `dsWymiary` and grouped in the right grid under node rows, one per change date. Each edit button
 * opens a dialog, writes the result through `cntrl` and reloads only the grid the change affects.
 * In picker mode the OK button copies the current selection into `DaneWprowadzoneTabela` and
 * `DaneWprowadzoneDataZmiany` before closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Standardy;
using C1.Win.C1FlexGrid;
namespace Infra.GarmeTor.XKPSlowniki
{
    /// <summary>
    /// FrmKPStazWymiary - Klasa opisująca formę: 'Tabele wymiarów stażu'
    /// </summary>
    public partial class FrmKPStazWymiary : Form
    {      
        /// <summary>
        /// `stazNaglowek` supplies the seniority kind (`rodzStazu`) used in every `cntrl` call and
        /// the unit shown in the dimension column caption. `upr` is only passed on to the dialogs
        /// this form opens.
        /// </summary>
        public FrmKPStazWymiary(Bezpieczenstwo.Uprawnienia upr,CtrlKPSlStaz cntrl,KPStazNaglowki stazNaglowek)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.stazNaglowek = stazNaglowek;

            lblInformacja.Font = new Font(lblInformacja.Font, FontStyle.Italic);

            infraFormExtender1.ExtendForm();
        }

        Bezpieczenstwo.Uprawnienia upr;
        CtrlKPSlStaz cntrl;
        KPStazNaglowki stazNaglowek;
        /// <summary>
        /// Stays false until `FrmKPStazWymiary_Load` has filled both grids. Until then the grid and
        /// binding-source events do nothing, so setting `bdsTabele.DataSource` during loading does
        /// not start an early reload of the dimensions.
        /// </summary>
        bool formaZaladowana = false;


        public bool PrzyciskOKWidoczny
        {
            get 
            {
                return this.btnOK.Visible;
            }
            set
            {
                this.btnOK.Visible = value;
            }
        }
        /// <summary>
        /// The getter reads only `btnNowaTabela`, while the setter shows or hides all five editing
        /// buttons together.
        /// </summary>
        public bool PrzyciskiPozostaleWidoczne
        {
            get
            {
                return btnNowaTabela.Visible;
            }
            set
            {
                btnNowaTabela.Visible = value;
                btnZmianaNazwyTabeli.Visible = value;   
                btnNoweDataWymiarow.Visible = value;
                btnZmienWymiaryDaty.Visible = value;
                btnUsunWymiaryDaty.Visible = value;
            }
        }
        public bool PasekInformacjiWidoczny
        {
            get
            {
                return tblInformacja.Visible;
            }
            set
            {
                tblInformacja.Visible = value;
            }
        }
        public string InformacjaTresc
        {
            get
            {
                return lblInformacja.Text;
            }
            set
            {
                lblInformacja.Text = value;
            }
        }

        /// <summary>
        /// Filled only by `btnOK_Click`. Both properties stay null if the form is closed any other
        /// way.
        /// </summary>
        public Typy.KodOpis DaneWprowadzoneTabela { get; private set; }
        public DateTime? DaneWprowadzoneDataZmiany { get; private set; }

        private Typy.KodOpis WybranaTabela
        {
            get
            {
                return bdsTabele.Current as Typy.KodOpis;                
            }
        }
        /// <summary>
        /// Reads the change date from the grid's cursor row. It returns null when no dimensions are
        /// loaded or when the cursor is on one of the fixed header rows (`Rows.Fixed` is 2, so rows
        /// 0 and 1 are skipped).
        /// </summary>
        private DateTime? WybranaDataZmiany
        {
            get
            {
                DateTime? res = null;                
                
                if (bdsWymiary.Count > 0 &&
                    dgWymiar.Row >= dgWymiar.Rows.Fixed)
                {
                    Row row = dgWymiar.Rows[dgWymiar.Row];

                    // A node row is a group header inserted by `Subtotal` and has no data row
                    // behind it, so the date is read from the next row instead. For example, with
                    // the cursor on header row 2, the code reads row 3, the first dimension row of
                    // that date group.
                    if (row.IsNode)
                        row = dgWymiar.Rows[dgWymiar.Row + 1];

                    var wymiaryRow = (DSKPStazWymiary.KPStazTWymiaryRow)((System.Data.DataRowView)row.DataSource).Row;
                    res = wymiaryRow.DataZmiany;
                }
                return res;
            }
        }
        private void OdswiezTabele()
        {
            // The position is saved by the `Kod` value, not by row index, so the same table stays
            // selected after the list is rebuilt.
            Formy.PozycjaSiatki pozosid = dgTabele._DajPozycjeSiatki("Kod");

            dgTabele.Redraw = false;

            var tabele = cntrl.DajTabeleDlaStazu(stazNaglowek.rodzStazu);                
            
            this.bdsTabele.DataSource = new Formy.ObjectBindingList<Typy.KodOpis>(tabele);            

            dgTabele._PrzywrocPozycjeSiatki(pozosid);

            dgTabele.Redraw = true;
        }
        /// <summary>
        /// Rebuilds the right grid for the current table from scratch. The position is saved by
        /// change date plus minimum seniority, and it is restored only when a table is selected.
        /// </summary>
        private void OdswiezWymiary()
        {
            var pozosid = dgWymiar._DajPozycjeSiatki(dsWymiary.KPStazTWymiary.DataZmianyColumn.ColumnName,
                                dsWymiary.KPStazTWymiary.StazMinColumn.ColumnName);

            dgWymiar.Redraw = false;

            dsWymiary.KPStazTWymiary.Clear();

            Typy.KodOpis w = WybranaTabela;

            if (w != null)
            {
                grpWymiaruStazu.Text = "Wymiary stażu dla wybranej tabeli: " + w.Opis;
                // `int.Parse` throws `FormatException` if `Kod` is not numeric. The same
                // conversion is used in every call below that takes a table number.
                cntrl.DajWymiaryDlaStazuTabeli(stazNaglowek.rodzStazu, int.Parse(w.Kod), dsWymiary);

                int lastCol = dgWymiar.Cols.Count - 1;
                // With `AggregateEnum.None`, `Subtotal` adds outline node rows without totals. It
                // starts a new node at each change of value in column 1, and `{0:d}` formats that
                // value as a short date in the caption. Grouping relies on `cntrl` returning the
                // rows already ordered by that column.
                dgWymiar.Subtotal(AggregateEnum.None, 0, 1, lastCol, "Data zmiany {0:d}");

                dgWymiar._PrzywrocPozycjeSiatki(pozosid);
            }
            else
            {
                grpWymiaruStazu.Text = "Wymiary stażu da wybranej tabeli: (brak tabeli)";
            }
            dgWymiar.Redraw = true;

        }

        /// <summary>
        /// Rename and add-date need only a table. Change, delete and OK also need a change date,
        /// which can exist only when a table is selected.
        /// </summary>
        private void WlaczWylaczPrzyciski()
        {
            bool czyTabelaByla = this.WybranaTabela != null;
            bool czyDataByla = this.WybranaDataZmiany != null;
          
            btnZmianaNazwyTabeli.Enabled = czyTabelaByla;
            btnNoweDataWymiarow.Enabled = czyTabelaByla;
            btnZmienWymiaryDaty.Enabled = czyDataByla;
            btnUsunWymiaryDaty.Enabled = czyDataByla;
            btnOK.Enabled = czyDataByla;
        }

        /// <summary>
        /// `OdswiezTabele` must run before `OdswiezWymiary`, because the latter reads
        /// `WybranaTabela` from `bdsTabele`. The flag is set last so that events raised while
        /// filling the grids are ignored.
        /// </summary>
        private void FrmKPStazWymiary_Load(object sender, EventArgs e)
        {
            pskRodzajStazu.Text = stazNaglowek.rodzStazu.ToString();

            this.dgWymiar.Cols[dsWymiary.KPStazTWymiary.WymiarColumn.ColumnName].Caption = "Wymiar [" + stazNaglowek.syJeWymiaru + "]";

            OdswiezTabele();

            OdswiezWymiary();

            WlaczWylaczPrzyciski();

            formaZaladowana = true;
        }

        /// <summary>
        /// Each move to another table reloads that table's dimensions and recomputes which buttons
        /// are enabled.
        /// </summary>
        private void bdsTabele_CurrentChanged(object sender, EventArgs e)
        {
            if (formaZaladowana)
            {
                OdswiezWymiary();
                WlaczWylaczPrzyciski();
            }
        }

        /// <summary>
        /// Moving between rows can switch between a dated row and a header row, so the
        /// date-dependent buttons are re-evaluated.
        /// </summary>
        private void dgWymiar_RowColChange(object sender, EventArgs e)
        {
            if (formaZaladowana)
            {
                this.WlaczWylaczPrzyciski();
            }
        }

        /// <summary>
        /// The dialog collects the table, its first change date and the dimensions. Nothing is
        /// written unless the dialog returns OK. A failed write is reported in a message box and
        /// the grids are left unchanged.
        /// </summary>
        private void btnNowaTabela_Click(object sender, EventArgs e)
        {
            var fmz = new FrmKPStazWymiaryDM(upr, cntrl, stazNaglowek);
            fmz.UstawFormeNowaTabela();

            if (fmz.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    cntrl.DopiszTabeleWymiarowStazu(stazNaglowek.rodzStazu,
                            fmz.DaneWprowadzoneTabela,
                                fmz.DaneWprowadzoneDataZmiany,
                                    fmz.DaneWprowadzoneWymiary);
                    
                    dgTabele.Redraw = false;

                    OdswiezTabele();
                    // Moves the cursor to the newly added table by its `Kod`.
                    dgTabele._UstawNaWierszu("Kod", fmz.DaneWprowadzoneTabela.Kod);
            
                    dgTabele.Redraw = true;
                }
                catch (Exception e2)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, e2);
                }
            }
        }

        private void btnZmianaNazwyTabeli_Click(object sender, EventArgs e)
        {
            Typy.KodOpis tablica = WybranaTabela;
            if (tablica == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano tabeli", "Zmiana nazwy tabeli wymiaru stażu");
                return;
            } 

            var fmzmn = new FrmKPStazWymiaryZmianaNazwyTabeli(upr,cntrl,stazNaglowek.rodzStazu,int.Parse(tablica.Kod),tablica.Opis);
            if (fmzmn.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    cntrl.ZmienNazweTablicyWymiaruStazu(stazNaglowek.rodzStazu, int.Parse(tablica.Kod), fmzmn.DaneWprowadzoneNazwaTabeli);

                    // Only the table list changes. `OdswiezTabele` keeps the same row selected
                    // through the saved `Kod`.
                    OdswiezTabele();
                }
                catch (Exception e2)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd przy próbie zmiany nazwy tabeli wymiaru stażu", "Błąd", e2);
                }
            }
        }

        /// <summary>
        /// Uses the same write call as adding a table, but the dialog is preset to the selected
        /// table. Only the dimensions grid is reloaded.
        /// </summary>
        private void btnNoweDataWymiarow_Click(object sender, EventArgs e)
        {
            Typy.KodOpis tablica = WybranaTabela;
            if (tablica == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano tabeli", "Nowa data zmiany wymiaru stażu");
                return;
            } 

            var fmz = new FrmKPStazWymiaryDM(upr, cntrl, stazNaglowek);
            fmz.UstawFormeNowaDataZmiany(tablica);

            if (fmz.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    cntrl.DopiszTabeleWymiarowStazu(stazNaglowek.rodzStazu,
                            fmz.DaneWprowadzoneTabela,
                                fmz.DaneWprowadzoneDataZmiany,
                                    fmz.DaneWprowadzoneWymiary);

                    OdswiezWymiary();
                }
                catch (Exception e2)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this,e2);
                }
            }
        }
        private void btnZmienWymiaryDaty_Click(object sender, EventArgs e)
        {
            Typy.KodOpis tablica = WybranaTabela;
            if (tablica == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano tabeli.", "Nowa data zmiany wymiaru stażu");
                return;
            } 

            DateTime ? data =  WybranaDataZmiany;
            if (data == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji do zmodyfikowania.", "Zmiana wymiaru stażu dla daty zmiany");
                return;
            }

            var fmz = new FrmKPStazWymiaryDM(upr, cntrl, stazNaglowek);
            // The dialog is opened for the selected table and the change date taken from the
            // cursor row (or from the first row under a header node).
            fmz.UstawFormeZmianaDlaDatyZmiany(tablica, data.Value);

            if (fmz.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    cntrl.ZmienTabeleWymiarowStazu(stazNaglowek.rodzStazu,
                            fmz.DaneWprowadzoneTabela,
                                fmz.DaneWprowadzoneDataZmiany,
                                    fmz.DaneWprowadzoneWymiary);

                    OdswiezWymiary();
                }
                catch (Exception e2)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, e2);
                }
            }
        }

        /// <summary>
        /// Before asking for confirmation, the code counts the table's change dates. If only one
        /// date is left, removing it removes the whole table, so the prompt names the table and the
        /// table list is reloaded afterwards. For example, dates [d1] gives the table prompt, while
        /// [d1, d2] gives the date prompt and reloads only the dimensions.
        /// </summary>
        private void btnUsunWymiaryDaty_Click(object sender, EventArgs e)
        {
            Typy.KodOpis tablica = WybranaTabela;
            if (tablica == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano tabeli.", "Nowa data zmiany wymiaru stażu");
                return;
            }

            DateTime? data = WybranaDataZmiany;
            if (data == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji do zmodyfikowania.", "Zmiana wymiaru stażu dla daty zmiany");
                return;
            }

            bool canDelete = false;
            int tablicaNum = int.Parse(tablica.Kod);
            // The count comes from `cntrl`, not from the grid, so it reflects the stored dates at
            // the moment of deletion.
            var daty = cntrl.DajDatyZmianyDlaStazuTabeli(stazNaglowek.rodzStazu, tablicaNum);
            if (daty.Length == 1)
            {
                canDelete = MessageBox.Show("Czy usunąć tabele wymiarów stażu nr " + tablica.Kod + ": " + tablica.Opis + "?",
                                            "Usuwanie tabeli",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) == DialogResult.Yes;
            }
            else
            {
                canDelete = MessageBox.Show("Czy usunąć datę zmiany wymiarów stażu: " + data.Value.ToShortDateString() 
                                            + " dla tabeli wymiarów stażu nr " + tablica.Kod + ": " + tablica.Opis + "?",
                                            "Usuwanie daty zmiany wymiarów stażu",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) == DialogResult.Yes;
            }
 
            if (canDelete)
            {
                try
                {
                    cntrl.UsunTabeleWymiarowStazu(stazNaglowek.rodzStazu,
                                                    tablicaNum,
                                                    data.Value);

                    if (daty.Length == 1)
                    {
                        OdswiezTabele();
                    }
                    else
                    {
                        OdswiezWymiary();
                    }
                }
                catch (Exception e2)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, e2);
                }
            }
        }

        /// <summary>
        /// Used when the form serves as a picker. `btnOK` is hidden by default and is also the
        /// form's `AcceptButton`. Its enabled state follows `WybranaDataZmiany`, so both values are
        /// normally set.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DaneWprowadzoneTabela = WybranaTabela;
            this.DaneWprowadzoneDataZmiany = WybranaDataZmiany;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

    }
}
