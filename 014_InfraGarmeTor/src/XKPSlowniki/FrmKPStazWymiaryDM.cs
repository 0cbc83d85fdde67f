/*
 * Dialog for editing the seniority thresholds (rows of KPStazTWymiary) of one table and change
 * date, in one of three modes picked before it is shown: new table, new change date for an
 * existing table, or edit of an existing table and date. The mode lives in DaneWprowadzoneTabela
 * and DaneWprowadzoneDataZmiany: a null table means a new table, a table with DateTime.MinValue
 * means a new date, and both set means an edit. Rows are kept in dsWymiary and shown through
 * bdsWymiary; the add, delete and automatic-fill actions recompute the upper bounds of all rows
 * after changing them. OK validates the form, then publishes the table, the date and the same data
 * set through the read-only properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;

using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKPSlowniki
{
    public partial class FrmKPStazWymiaryDM : Form
    {
        /// <summary>
        /// The controller and header are kept for lookups and for stamping new rows; walForma gets
        /// this form as its target here because the designer leaves its Forma null.
        /// </summary>
        public FrmKPStazWymiaryDM(Uprawnienia upr, CtrlKPSlStaz cntrl, KPStazNaglowki stazNaglowek)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            this.stazNaglowek = stazNaglowek;

            walForma.Forma = this;
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Null until a mode setter or OK fills it; a null value at Load selects the new-table
        /// mode.
        /// </summary>
        public KodOpis DaneWprowadzoneTabela { get; private set; }
        /// <summary>
        /// DateTime.MinValue stands for no fixed change date; in the new-table and new-date modes
        /// OK takes the date from ideDataZmiany instead.
        /// </summary>
        public DateTime DaneWprowadzoneDataZmiany { get; private set; }

        /// <summary>
        /// Set on OK to dsWymiary itself, so the caller receives the very data set the grid edited.
        /// </summary>
        public DSKPStazWymiary DaneWprowadzoneWymiary { get; private set; }

        /// <summary>
        /// Mode setters must run before ShowDialog, because FrmKPStazWymiaryDM_Load reads both
        /// properties to choose the title, lock fields and decide whether to load rows.
        /// </summary>
        public void UstawFormeNowaTabela()
        {
            DaneWprowadzoneDataZmiany = DateTime.MinValue;
        }

        /// <summary>
        /// New-date mode: the date keeps its default DateTime.MinValue, so Load treats the form as
        /// adding a date to this table.
        /// </summary>
        public void UstawFormeNowaDataZmiany(KodOpis tabelaStazu)
        {
            DaneWprowadzoneTabela = tabelaStazu;
        }

        /// <summary>
        /// Edit mode: with both values set, Load locks the date field and fills dsWymiary from the
        /// controller.
        /// </summary>
        public void UstawFormeZmianaDlaDatyZmiany(KodOpis tabelaStazu, DateTime dataZmiany)
        {
            DaneWprowadzoneTabela = tabelaStazu;
            DaneWprowadzoneDataZmiany = dataZmiany;
        }

        /// <summary>
        /// Asks only in edit mode when every row was removed; if the table has exactly one change
        /// date the message warns that the whole table goes, otherwise only this date. No is the
        /// default button, and any other case returns true without asking.
        /// </summary>
        private bool WalidacjaUsuniecieTabeliDatyZmiany()
        {
            bool ret = true;
            if (DaneWprowadzoneDataZmiany != DateTime.MinValue && dsWymiary.KPStazTWymiary.Count == 0)
                if (cntrl.DajDatyZmianyDlaStazuTabeli(stazNaglowek.rodzStazu, Int32.Parse(DaneWprowadzoneTabela.Kod)).Length == 1)
                    ret = MessageBox.Show("Zapisanie zmian spowoduje usunięcie tabeli numer " + DaneWprowadzoneTabela.Kod + " o nazwie " + DaneWprowadzoneTabela.Opis + "." + System.Environment.NewLine + "Czy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                else
                    ret = MessageBox.Show("Zapisanie zmian spowoduje usunięcie daty zmiany " + DaneWprowadzoneDataZmiany.ToShortDateString() + " dla tabeli numer " + DaneWprowadzoneTabela.Kod + " o nazwie " + DaneWprowadzoneTabela.Opis + "." + System.Environment.NewLine + "Czy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            return ret;
        }

        /// <summary>
        /// Row behind the binding source's current position, or null when the list is empty.
        /// </summary>
        private DSKPStazWymiary.KPStazTWymiaryRow WybranyWierszWymiar
        {
            get
            {
                DSKPStazWymiary.KPStazTWymiaryRow ret = null;
                if (bdsWymiary.Current != null)
                    ret = (DSKPStazWymiary.KPStazTWymiaryRow)((DataRowView)bdsWymiary.Current).Row;
                return ret;
            }
        }

        /// <summary>
        /// Makes the ranges contiguous: rows sorted by StazMin each get StazMax equal to the next
        /// row's StazMin, and the last one gets 99. For StazMin 0, 5, 10 the StazMax values become
        /// 5, 10, 99. An empty table is left unchanged.
        /// </summary>
        private void PrzeliczOkresStazuDo()
        {
            if (dsWymiary.KPStazTWymiary.Count > 0)
            {
                DSKPStazWymiary.KPStazTWymiaryRow[] w = dsWymiary.KPStazTWymiary.OrderBy(s => s.StazMin).ToArray();
                for (int i = 0; i < w.Length - 1; i++)
                {
                    DSKPStazWymiary.KPStazTWymiaryRow l1 = w[i];
                    DSKPStazWymiary.KPStazTWymiaryRow l2 = w[i + 1];
                    l1.StazMax = l2.StazMin;
                }
                w[w.Length - 1].StazMax = 99;
            }
        }

        /// <summary>
        /// Edit and delete need a selected row; this runs on Load and on every change of the
        /// current row.
        /// </summary>
        private void WlaczWylaczPrzyciski()
        {
            bool zWierszem = (WybranyWierszWymiar != null);
            btnZmien.Enabled = zWierszem;
            btnUsun.Enabled = zWierszem;
        }

        /// <summary>
        /// Adds one row per step from stazPocz up to and including stazKonc, raising the dimension
        /// by wymiarPostep each step; with three steps the rows get wymiarPocz, wymiarPocz +
        /// wymiarPostep and wymiarPocz + 2 × wymiarPostep. It stops at the first lower bound
        /// already present, keeping the rows added so far.
        /// </summary>
        private void DopiszStazAutomatem(WymiarCzasuLMD stazPocz, WymiarCzasuLMD stazKonc, WymiarCzasuLMD stazPostep, decimal wymiarPocz, decimal wymiarPostep)
        {
            bool StazDlaLMDByl = false;
            PozycjaSiatki pozSiatki = dgWymiary._DajPozycjeSiatki(dsWymiary.KPStazTWymiary.StazMinColumn.ColumnName);
            // The grid position is saved and redraw turned off so the additions and recalculation
            // do not repaint row by row, and the view returns to where it was.
            dgWymiary.Redraw = false;

            int rodzStazu = stazNaglowek.rodzStazu;
            // With no table yet (new table), rows take the number and name typed on the form; with
            // no date fixed by the mode, the date field is used.
            short nrTablicy = DaneWprowadzoneTabela == null ? Int16.Parse(txtNumerTabeli.Text) : Int16.Parse(DaneWprowadzoneTabela.Kod);
            String nazwaTablicy = DaneWprowadzoneTabela == null ? txtNazwaTabeli.Text : DaneWprowadzoneTabela.Opis;
            DateTime dataZmiany = DaneWprowadzoneDataZmiany != DateTime.MinValue ? DaneWprowadzoneDataZmiany : (ideDataZmiany.ValueIsDbNull ? DateTime.MinValue : ideDataZmiany.Value);

            while (stazPocz.WymiarLM <= stazKonc.WymiarLM)
            {
                if (dsWymiary.KPStazTWymiary.Any(s => s.StazMin == stazPocz.WymiarLM))
                {
                    StazDlaLMDByl = true;
                    break;
                }
                else
                {
                    DSKPStazWymiary.KPStazTWymiaryRow wier = dsWymiary.KPStazTWymiary.NewKPStazTWymiaryRow();
                    wier.StazMin = stazPocz.WymiarLM;
                    wier.Wymiar = wymiarPocz;
                    wier.RodzStazu = (short)rodzStazu;
                    wier.NrTablicySt = nrTablicy;
                    wier.NazwaTablicySt = nazwaTablicy;
                    wier.DataZmiany = dataZmiany;
                    // Placeholder equal to StazMin; PrzeliczOkresStazuDo after the loop sets the
                    // real upper bound.
                    wier.StazMax = wier.StazMin;
                    wier.Oper = upr.Login;
                    wier.DataCzas = DateTime.Now;
                    dsWymiary.KPStazTWymiary.AddKPStazTWymiaryRow(wier);
                    // The step is added with the WymiarCzasuLMD + operator, while the loop
                    // condition and the duplicate check compare only WymiarLM.
                    stazPocz = stazPocz + stazPostep;
                    wymiarPocz = wymiarPocz + wymiarPostep;
                }
            }
            PrzeliczOkresStazuDo();

            dgWymiary._PrzywrocPozycjeSiatki(pozSiatki);
            dgWymiary.Redraw = true;

            // Shown after the grid is restored, telling the user the fill ended early at an
            // existing threshold.
            if (StazDlaLMDByl)
                MessageBox.Show("Funkcja automatycznego dopisania progów stażu zakończyła się przed zakładanym progiem maksymalnym: " + stazKonc.WymiarLM.ToString("00.00") + " (rr,dd), gdyż osiągnięto próg który został już dodany.", "Auotmatyczne dopisywanie progów stażu", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void FrmKPStazWymiaryDM_Load(object sender, EventArgs e)
        {
            pskRodzajStazu.Text = stazNaglowek.rodzStazu.ToString();

            dgWymiary.Cols[dsWymiary.KPStazTWymiary.WymiarColumn.ColumnName].Caption = "Wymiar [" + stazNaglowek.syJeWymiaru + "]";

            // Sorting the binding source by StazMin keeps the grid in threshold order whatever the
            // insertion order.
            bdsWymiary.Sort = dsWymiary.KPStazTWymiary.StazMinColumn.ColumnName;

            if (DaneWprowadzoneTabela == null)
            {
                Text = "Dopisanie nowej tabeli stażu";
                // New-table mode takes its number from cntrl.DajNastepnyNumerTabeli and proposes a
                // name; with rodzStazu 3 and number 7 the name is "Staż nr 03 - Tabela nr 07". The
                // number box is read-only, so only the name can be typed over.
                Int32 nowyNumer = cntrl.DajNastepnyNumerTabeli(stazNaglowek.rodzStazu);
                txtNumerTabeli.Text = nowyNumer.ToString();
                txtNazwaTabeli.Text = String.Format("Staż nr {0:00} - Tabela nr {1:00}", stazNaglowek.rodzStazu, nowyNumer);
            }
            else
            {
                // With an existing table its number and name are shown but cannot be edited.
                txtNazwaTabeli.ReadOnly = true;
                txtNazwaTabeli.TabStop = false;
                txtNumerTabeli.Text = DaneWprowadzoneTabela.Kod;
                txtNazwaTabeli.Text = DaneWprowadzoneTabela.Opis;
                // New-date mode leaves the date field editable and the grid empty; edit mode shows
                // the given date locked and loads its rows into dsWymiary.
                if (DaneWprowadzoneDataZmiany == DateTime.MinValue)
                {
                    Text = "Dopisanie nowej daty zmiany dla tabeli stażu";
                }
                else
                {
                    Text = "Modyfikacja wymiaru stażu dla tabeli i daty zmiany";
                    ideDataZmiany.Value = DaneWprowadzoneDataZmiany;
                    ideDataZmiany.ReadOnly = true;
                    ideDataZmiany.TabStop = false;
                    cntrl.DajWymiaryDlaStazuTabeliDatyZmiany(stazNaglowek.rodzStazu, Int32.Parse(DaneWprowadzoneTabela.Kod), DaneWprowadzoneDataZmiany, dsWymiary);
                }
            }

            WlaczWylaczPrzyciski();
        }

        /// <summary>
        /// Focus goes to the first field still open for typing, so in edit mode it lands on the
        /// grid.
        /// </summary>
        private void FrmKPStazWymiaryDM_Shown(object sender, EventArgs e)
        {
            Control kontrolka = null;
            if (!txtNazwaTabeli.ReadOnly && txtNazwaTabeli.Enabled)
                kontrolka = txtNazwaTabeli;
            else if (!ideDataZmiany.ReadOnly && ideDataZmiany.Enabled)
                kontrolka = ideDataZmiany;
            else
                kontrolka = dgWymiary;
            kontrolka.Select();
            kontrolka.Focus();
        }

        /// <summary>
        /// Only in new-date mode: a date the controller already lists for this table is a critical
        /// error, which keeps OK from adding the same change date twice.
        /// </summary>
        private void ideDataZmiany__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (DaneWprowadzoneTabela != null && DaneWprowadzoneDataZmiany == DateTime.MinValue && cntrl.DajDatyZmianyDlaStazuTabeli(stazNaglowek.rodzStazu, Int32.Parse(DaneWprowadzoneTabela.Kod)).Contains(ideDataZmiany.Value))
            {
                e.CriticalError = true;
                e.ErrorMessage = "Podana data zmiany już istnieje";
            }
        }

        /// <summary>
        /// An empty list blocks OK in the new-table and new-date modes; in edit mode it passes here
        /// and WalidacjaUsuniecieTabeliDatyZmiany asks whether to delete instead.
        /// </summary>
        private void walForma__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (dsWymiary.KPStazTWymiary.Count == 0)
            {
                if (DaneWprowadzoneTabela == null)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Nie można utworzyć tabeli bez przynajmniej jednej definicji wymiaru stażu";
                }
                else if (DaneWprowadzoneDataZmiany == DateTime.MinValue)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Nie można dopisać daty zmiany bez przynajmniej jednej definicji wymiaru stażu";
                }
            }
        }

        private void bdsWymiary_CurrentChanged(object sender, EventArgs e)
        {
            WlaczWylaczPrzyciski();
        }

        private void btnDopisz_Click(object sender, EventArgs e)
        {
            DateTime? dataZmiany = ideDataZmiany.ValueIsDbNull ? (DateTime?)null : ideDataZmiany.Value;
            // The child form gets the table identity from the text boxes, which hold the typed
            // values in new-table mode, plus the shared data set; the date is null when the field
            // is empty.
            FrmKPStazWymiaryWymiarDM frm = new FrmKPStazWymiaryWymiarDM(upr, cntrl, stazNaglowek, new Infra.Typy.KodOpis(txtNumerTabeli.Text, txtNazwaTabeli.Text), dataZmiany);
            frm.DataSetWymiary = dsWymiary;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                PozycjaSiatki pozSiatki = dgWymiary._DajPozycjeSiatki(dsWymiary.KPStazTWymiary.StazMinColumn.ColumnName);
                dgWymiary.Redraw = false;

                // The row is built from the child's returned values; PrzeliczOkresStazuDo then
                // overwrites StazMax from the neighbouring rows, and the grid is moved onto the
                // new row by its StazMin.
                dsWymiary.KPStazTWymiary.AddKPStazTWymiaryRow(
                    (short)frm.DaneWprowadzoneWymiar.rodzStazu, (short)frm.DaneWprowadzoneWymiar.nrTablicySt, frm.DaneWprowadzoneWymiar.dataZmiany,
                    frm.DaneWprowadzoneWymiar.stazMin, frm.DaneWprowadzoneWymiar.stazMax, frm.DaneWprowadzoneWymiar.nazwaTablicySt,
                    frm.DaneWprowadzoneWymiar.wymiar, frm.DaneWprowadzoneWymiar.oper, frm.DaneWprowadzoneWymiar.dataCzas
                );
                PrzeliczOkresStazuDo();

                dgWymiary._PrzywrocPozycjeSiatki(pozSiatki);
                dgWymiary._UstawNaWierszu(dsWymiary.KPStazTWymiary.StazMinColumn.ColumnName, frm.DaneWprowadzoneWymiar.stazMin.ToString());
                dgWymiary.ShowCell(dgWymiary.Row, 0);

                dgWymiary.Redraw = true;
            }
        }

        private void btnZmien_Click(object sender, EventArgs e)
        {
            DSKPStazWymiary.KPStazTWymiaryRow wierszyk = WybranyWierszWymiar;
            if (wierszyk == null)
                OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji");
            else
            {
                DateTime? dataZmiany = ideDataZmiany.ValueIsDbNull ? (DateTime?)null : ideDataZmiany.Value;
                FrmKPStazWymiaryWymiarDM frm = new FrmKPStazWymiaryWymiarDM(upr, cntrl, stazNaglowek, new Infra.Typy.KodOpis(txtNumerTabeli.Text, txtNazwaTabeli.Text), dataZmiany);
                frm.DataSetWymiary = dsWymiary;
                frm.DaneWprowadzoneWymiar = KPStazTWymiary.DataRow2KPStazTWymiary(wierszyk);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // The row is found again by StazMin rather than by reference, so the returned
                    // StazMin must match an existing row or First throws. Only dimension, operator
                    // and timestamp are copied, so the bounds need no recalculation.
                    DSKPStazWymiary.KPStazTWymiaryRow wier = dsWymiary.KPStazTWymiary.First(w => w.StazMin == frm.DaneWprowadzoneWymiar.stazMin);
                    wier.Wymiar = frm.DaneWprowadzoneWymiar.wymiar;
                    wier.Oper = frm.DaneWprowadzoneWymiar.oper;
                    wier.DataCzas = frm.DaneWprowadzoneWymiar.dataCzas;
                }
            }
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            DSKPStazWymiary.KPStazTWymiaryRow pozycja = WybranyWierszWymiar;
            if (pozycja == null)
                OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji");
            else
            {
                // After removal the bounds are recomputed, so the previous row's StazMax stretches
                // to the following row's StazMin, or to 99 if the removed row was last.
                if (DialogResult.Yes == OknaDialogowe.Usunac(this))
                {
                    PozycjaSiatki pozSiatki = dgWymiary._DajPozycjeSiatki(dsWymiary.KPStazTWymiary.StazMinColumn.ColumnName);
                    dgWymiary.Redraw = false;

                    dsWymiary.KPStazTWymiary.RemoveKPStazTWymiaryRow(pozycja);
                    PrzeliczOkresStazuDo();

                    dgWymiary._PrzywrocPozycjeSiatki(pozSiatki);
                    dgWymiary.Redraw = true;
                }
            }
        }

        /// <summary>
        /// Opens the table browser for picking only; copying happens when both a table and a change
        /// date were chosen, and a non-empty list is replaced only after the user agrees.
        /// </summary>
        private void btnKopiuj_Click(object sender, EventArgs e)
        {
            FrmKPStazWymiary frm = new FrmKPStazWymiary(upr, cntrl, stazNaglowek);
            frm.PrzyciskOKWidoczny = true;
            frm.PrzyciskiPozostaleWidoczne = false;
            frm.PasekInformacjiWidoczny = true;
            frm.InformacjaTresc = "Proszę wybrać tabelę oraz datę zmiany, z której progi wymiarów zostaną skopiowane:";

            if (frm.ShowDialog(this) == DialogResult.OK && frm.DaneWprowadzoneTabela != null)
                if (frm.DaneWprowadzoneDataZmiany != null)
                {
                    bool czyKontynuowac = true;
                    if (dsWymiary.KPStazTWymiary.Count != 0)
                        czyKontynuowac = MessageBox.Show(
                            "Nadpisać aktualne progi wymiaru stażu przez progi pobrane z tabeli nr " + frm.DaneWprowadzoneTabela.Kod + ": " + frm.DaneWprowadzoneTabela.Opis
                            + " z daty zmiany: " + frm.DaneWprowadzoneDataZmiany.Value.ToShortDateString() + "?",
                            "Kopiowanie progów wymiaru stażu",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question
                        ) == DialogResult.Yes;
                    if (czyKontynuowac)
                    {
                        // Binding is suspended while the data set is cleared and refilled so bound
                        // controls do not follow the intermediate empty state; the loaded rows
                        // keep the bounds the controller returns, with no recalculation here.
                        bdsWymiary.SuspendBinding();
                        dsWymiary.Clear();
                        cntrl.DajWymiaryDlaStazuTabeliDatyZmiany(stazNaglowek.rodzStazu, Int32.Parse(frm.DaneWprowadzoneTabela.Kod), frm.DaneWprowadzoneDataZmiany.Value, dsWymiary);
                        bdsWymiary.ResumeBinding();
                    }
                }
        }

        private void btnAutomat_Click(object sender, EventArgs e)
        {
            // Table and date follow the same precedence as in DopiszStazAutomatem: values fixed by
            // the mode first, then the form fields.
            Infra.Typy.KodOpis kOpis = DaneWprowadzoneTabela != null ? DaneWprowadzoneTabela : new Infra.Typy.KodOpis(txtNumerTabeli.Text, txtNazwaTabeli.Text);
            DateTime? dataZmiany = DaneWprowadzoneDataZmiany != DateTime.MinValue ? DaneWprowadzoneDataZmiany : (ideDataZmiany.ValueIsDbNull ? (DateTime?)null : ideDataZmiany.Value);
            FrmKPStazWymiaryAutomat frm = new FrmKPStazWymiaryAutomat(upr, cntrl, stazNaglowek, kOpis, dataZmiany);
            if (frm.ShowDialog(this) == DialogResult.OK)
                try
                {
                    DopiszStazAutomatem(frm.DaneWprowazdoneStazPoczatkowy, frm.DaneWprowazdoneStazKoncowy, frm.DaneWprowazdoneStazPostep, frm.DaneWprowazdoneWymiarPoczatkowy, frm.DaneWprowazdoneWymiarPostep);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd przy dopisywaniu progówy wymiaru stażu automatem", "Błąd", ex);
                }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Field validation runs first, then the deletion confirmation; a failure or a No keeps
            // the dialog open.
            if (InfraFormExtender.Validate(this))
                if (WalidacjaUsuniecieTabeliDatyZmiany())
                {
                    // In new-table mode the table comes from the text boxes, and in both non-edit
                    // modes the date comes from ideDataZmiany; edit mode keeps both values as
                    // given.
                    DaneWprowadzoneTabela = DaneWprowadzoneTabela ?? new Infra.Typy.KodOpis(txtNumerTabeli.Text, txtNazwaTabeli.Text);
                    DaneWprowadzoneDataZmiany = DaneWprowadzoneDataZmiany != DateTime.MinValue ? DaneWprowadzoneDataZmiany : ideDataZmiany.Value;
                    DaneWprowadzoneWymiary = dsWymiary;
                    DialogResult = DialogResult.OK;
                    Close();
                }
        }
    }
}
