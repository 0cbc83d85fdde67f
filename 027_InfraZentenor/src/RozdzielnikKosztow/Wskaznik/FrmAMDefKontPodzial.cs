/*
 * Lets the user keep, for one chosen year and month, a table of value shares per fixed asset,
 * identified by KRST and NrInw. On load, the form fills dsOkresy with reporting periods and picks
 * a default month. Each change of that month reloads the grid's DSWskaznik through cntrl. The add,
 * split, change, delete, import and clear actions each open a dialog or ask for confirmation, then
 * call cntrl and refresh the grid. Accepting saves the grid's whole dataset through cntrl and
 * remembers the month, and callers read those months after the form closes. TrybPracy must be set
 * before the form is shown, because it decides the row filter, the proposed control sum and which
 * rows may be edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.NFK.ZarzadzanieRaportami;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor;

namespace Infra.Zentenor.RozdzielnikKosztow.Wskaznik
{
    public partial class FrmAMDefKontPodzial : Form
    {
        /// <summary>
        /// Passed on to every child dialog and to CntrlZarzadzanieRaportami when the periods are
        /// loaded.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Every load, import, save, delete and validation of the share table goes through this
        /// controller.
        /// </summary>
        private CntrlRozdzielnikKosztow cntrl;
        /// <summary>
        /// Months accepted while this form was open. The list does not remove duplicates, so a
        /// month accepted twice appears twice.
        /// </summary>
        private List<RokMiesiac> zaakceptowaneLataMiesiace = new List<RokMiesiac>();

        public FrmAMDefKontPodzial(Uprawnienia upr, CntrlRozdzielnikKosztow cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;

            // Called after InitializeComponent, because that is where infraFormExtender1 is
            // created.
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Read in Load to set the title and row filter, and read again by the control-sum proposal
        /// and each edit button. If the value is neither Amortyzacja nor Polisy, no filter is
        /// applied and the edit block for depreciated assets never triggers.
        /// </summary>
        public TrybPracyDefinicjiWskaznika TrybPracy
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a sorted copy, so callers cannot change the internal list. The order comes from
        /// RokMiesiac's own comparison, and duplicates are kept.
        /// </summary>
        public RokMiesiac[] DaneWprowadzoneZaakceptowaneLataMiesiace
        {
            get
            {
                RokMiesiac[] rmList = this.zaakceptowaneLataMiesiace.ToArray();
                Array.Sort(rmList);
                return rmList;
            }
        }

        #region Funkcje pomocnicze

        /// <summary>
        /// Null when the binding source has no current row, for example when no valid period was
        /// loaded. Every action that needs a month checks HasValue and does nothing, or warns, when
        /// it is null.
        /// </summary>
        private RokMiesiac? WybranyWierszRokMiesiac
        {
            get
            {
                RokMiesiac? rm = null;
                if (this.bdsOkresyMcOd.Current != null)
                {
                    // The current item of a BindingSource over a DataTable is a DataRowView, so
                    // its Row is cast back to the typed period row.
                    DSWartosciDomyslne.FKOkresySprawozdawczeRow okresRow = (DSWartosciDomyslne.FKOkresySprawozdawczeRow)((DataRowView)this.bdsOkresyMcOd.Current).Row;
                    rm = new RokMiesiac((int)okresRow.Rok, (int)okresRow.Mies);
                }
                return rm;
            }
        }

        /// <summary>
        /// Runs in a fixed order: PoczatekUstawDane, then load or clear the data, then propose the
        /// control sum, then KoniecUstawDane. The optional object is handed to KoniecUstawDane, so
        /// a row just added or changed can be selected again.
        /// </summary>
        private void OdswiezDane(AMDefKontPodzial wybranyObiekt=null)
        {
            DSWskaznik dsAMDefKO = this.ucGridAMDefKontPodzial1.DataSet;
            RokMiesiac? rm = this.WybranyWierszRokMiesiac;
            // RokMiesiac.Pusty is passed when no month is selected, so the grid is still told
            // which month it is showing.
            this.ucGridAMDefKontPodzial1.PoczatekUstawDane(rm.GetValueOrDefault(RokMiesiac.Pusty));
            if (rm.HasValue)
            {
                // The controller fills the grid's own dataset in place, so no rebinding is needed.
                this.cntrl.DajDaneAMDefKontPodzial(rm.Value, dsAMDefKO);
            }
            else
            {
                // Without this clear, the rows of the previously shown month would stay visible
                // under an empty selection.
                dsAMDefKO.AMDefKontPodzial.Clear();
            }

            // Placed before KoniecUstawDane so it reads the rows that were just loaded.
            this.ZaproponujWartoscDoKontroli();
            this.ucGridAMDefKontPodzial1.KoniecUstawDane(wybranyObiekt);
        }

        /// <summary>
        /// Szuka wartości do kontroli dolanego miesiąca, tzn. taką samą dla wszystkich 
        /// </summary>
        private void ZaproponujWartoscDoKontroli()
        {
            // A proposal is made only while the field is empty. The month-change handler resets
            // the field to DBNull, so each new month gets a new proposal, while other refreshes
            // keep the value the user typed.
            if (!this.txtSumaWartosci.ValueIsDbNull)
            {
                return;
            }

            var ktoreRekordy = from r in this.ucGridAMDefKontPodzial1.DataSet.AMDefKontPodzial select r;

            if (this.TrybPracy == TrybPracyDefinicjiWskaznika.Amortyzacja)
            {
                // The same condition as the row filter set in Load, written in LINQ, so the
                // proposal counts only the rows visible in this mode.
                ktoreRekordy = ktoreRekordy.Where(w => w.AMNKaSTraCzyAmortyzacja || !w.AMNKaSTraPolisyCzyPolisa);
            }
            else if (this.TrybPracy == TrybPracyDefinicjiWskaznika.Polisy)
            {
                ktoreRekordy = ktoreRekordy.Where(w => w.AMNKaSTraPolisyCzyPolisa || !w.AMNKaSTraCzyAmortyzacja);
            }

            // Sums UdzialWartosc per asset. Example: asset A has rows of 40 and 60 and asset B has
            // one row of 100, so tabSuma is {100, 100}.
            var sumaWartosci = from g in ktoreRekordy group g by new { g.KRST, g.NrInw } into grupa select grupa.Sum(g => g.UdzialWartosc);
            decimal[] tabSuma = sumaWartosci.ToArray();
            // In the example, both sums are 100, so 100 is proposed. If B summed to 90, nothing
            // would be proposed. With a single asset nothing is proposed either, because at least
            // two sums must agree.
            if (tabSuma.Length > 1 && tabSuma.Distinct().Count() == 1)
            {
                this.txtSumaWartosci.Value = tabSuma.First();
            }
        }

        /// <summary>
        /// Appends the periods of the previous okresO, when there is one, and then those of the
        /// current okresO to FKOkresySprawozdawcze. It then drops every row whose month lies
        /// outside 1 to 12.
        /// </summary>
        private void OdswiezMiesiace()
        {
            CntrlZarzadzanieRaportami cntrlZarzadzanieRaportami = new CntrlZarzadzanieRaportami(upr);
            int aktualnyOkresO = CntrlXOkresy.okresFirmy.okresO;
            int? okresOPoprzedni = GarmeTor.XOkresy.DajPoprzedniOkresO(aktualnyOkresO);
            if (okresOPoprzedni.HasValue)
            {
                cntrlZarzadzanieRaportami.DajOkresySprawDlaWartosciDomyslnych(this.dsOkresy.FKOkresySprawozdawcze, okresOPoprzedni.Value);
            }

            cntrlZarzadzanieRaportami.DajOkresySprawDlaWartosciDomyslnych(this.dsOkresy.FKOkresySprawozdawcze, aktualnyOkresO);

            // The loop runs backwards, so removing a row does not shift the indexes of rows not
            // yet visited.
            for (int i = this.dsOkresy.FKOkresySprawozdawcze.Count - 1; i >= 0; i--)
            {
                DSWartosciDomyslne.FKOkresySprawozdawczeRow okresRow = this.dsOkresy.FKOkresySprawozdawcze[i];
                if(okresRow.Mies < 1 || okresRow.Mies > 12)
                {
                    this.dsOkresy.FKOkresySprawozdawcze.RemoveFKOkresySprawozdawczeRow(okresRow);
                }
            }
        }

        /// <summary>
        /// The sum field can be edited only while the check box is ticked. Its value is kept when
        /// unticked, but every user of the value also requires the box to be checked.
        /// </summary>
        private void UstawFormeKontrolaWartosci()
        {
            this.txtSumaWartosci.Enabled = this.chkKontrolaSumy.Checked;
        }
        #endregion

        #region Działania przycisków

        /// <summary>
        /// Setting SelectedIndex raises TextChanged on the combo, which reloads the grid. The last
        /// branch calls OdswiezDane directly because there is no month to select and so no event
        /// would fire.
        /// </summary>
        private void FrmAMDefKontPodzial_Load(object sender, EventArgs e)
        {
            try
            {
                DSWskaznik.AMDefKontPodzialDataTable amDef = this.ucGridAMDefKontPodzial1.DataSet.AMDefKontPodzial;
                if (this.TrybPracy == TrybPracyDefinicjiWskaznika.Amortyzacja)
                {
                    this.Text += " - amortyzacja";
                    // A row filter string of the form "columnA = 1 OR columnB = 0", built from the
                    // typed dataset's column names. Polisy mode swaps the two columns.
                    this.ucGridAMDefKontPodzial1.FiltrDodatkowy = amDef.AMNKaSTraCzyAmortyzacjaColumn.ColumnName + " = 1 OR " + amDef.AMNKaSTraPolisyCzyPolisaColumn.ColumnName + " = 0";
                }
                else if (this.TrybPracy == TrybPracyDefinicjiWskaznika.Polisy)
                {
                    this.Text += " - polisy";
                    this.ucGridAMDefKontPodzial1.FiltrDodatkowy = amDef.AMNKaSTraPolisyCzyPolisaColumn.ColumnName + " = 1 OR " + amDef.AMNKaSTraCzyAmortyzacjaColumn.ColumnName + " = 0";
                }
                
                this.OdswiezMiesiace();

                // The table index is used directly as the combo index. The two match only while
                // bdsOkresyMcOd has no sort or filter of its own.
                int bierzacyMC = this.dsOkresy.FKOkresySprawozdawcze.FirstIndexOf(o => o.Rok == DateTime.Today.Year && o.Mies == DateTime.Today.Month);
                if (bierzacyMC >= 0)
                {
                    this.cmbObowiazujeOd.SelectedIndex = bierzacyMC;
                }
                else if (this.bdsOkresyMcOd.Count > 0)
                {
                    // W ramach firmy mogą być miesiące dodatkowe. Wtedy takie miesiące wolę pomijać, czyli ustawić domyślnie na wcześniejszy miesiąc
                    int pierwszyMcPozaOkresem = this.dsOkresy.FKOkresySprawozdawcze.FirstIndexOf(o => o.Rok * 100 + o.Mies > DateTime.Today.Year * 100 + DateTime.Today.Month);
                    // When no period is later than today, the last one is chosen.
                    if(pierwszyMcPozaOkresem < 0)
                    {
                        this.cmbObowiazujeOd.SelectedIndex = this.bdsOkresyMcOd.Count - 1;
                    }
                    else
                    {
                        // When the first later period is at index 5, index 4 is chosen. When it is
                        // at index 0, Math.Max keeps the choice at 0.
                        this.cmbObowiazujeOd.SelectedIndex = Math.Max(0, pierwszyMcPozaOkresem - 1);
                    }
                }
                else
                {
                    // Inicjalizowanie okna
                    this.OdswiezDane();
                }

                // Applied after the month is selected, so the enabled state of the sum field
                // matches the check box from the start.
                this.UstawFormeKontrolaWartosci();
            }
            catch(Exception ex)
            {
                // The error is shown and the form stays open, possibly with a partly set up grid.
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy inicjalizacji okna. Okno może nie działać poprawnie", "Błąd", ex);
            }
        }

        private void cmbObowiazujeOd_TextChanged(object sender, EventArgs e)
        {
            // Once DialogResult is OK or Cancel, no reload runs for text changes that happen while
            // the form closes.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK || this.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            try
            {
                // Clearing the sum lets ZaproponujWartoscDoKontroli propose a fresh value for the
                // newly chosen month.
                this.txtSumaWartosci.ValueIsDbNull = true;
                this.OdswiezDane();
            }
            catch(Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas odświeżania danych", "Błąd", ex);
            }
        }

        private void btnImportujZZentenor_Click(object sender, EventArgs e)
        {
            try
            {
                RokMiesiac? rm = this.WybranyWierszRokMiesiac;
                if (rm.HasValue)
                {
                    // The controller derives a separate year and month for the KaSTra data from
                    // the selected month. Both are given to the dialog.
                    RokMiesiac rmDlaKaSTra = this.cntrl.WyznaczRokMiesiacDlaKaSTra(rm.Value);
                    using (FrmImportujZZentenor frmImportujZZentenor = new FrmImportujZZentenor(this.upr, this.cntrl, rm.Value)) 
                    { 
                        frmImportujZZentenor.RokMiesiacDlaKastra = rmDlaKaSTra;
                        if(frmImportujZZentenor.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            // The dialog chooses between importing every fixed asset and importing
                            // the single asset given by its KRST and NrInw.
                            if(frmImportujZZentenor.DaneWprowadzoneCzyWszystkieSrodkiTrwale)
                            {
                                this.cntrl.ImportujAMDefKontPodzialZZentenor(rm.Value);
                            }
                            else
                            {
                                // Import dla jednego środka trwałego
                                this.cntrl.ImportujAMDefKontPodzialZZentenor(rm.Value, frmImportujZZentenor.DaneWprowadzoneWybranyKRST, frmImportujZZentenor.DaneWprowadzoneWybranyNrInw);
                            }

                            this.OdswiezDane();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", ex);
            }
        }

        private void btnImportuZMca_Click(object sender, EventArgs e)
        {
            try
            {
                RokMiesiac? rm = this.WybranyWierszRokMiesiac;
                if (rm.HasValue)
                {
                    // The target month is preset to the selected month. The source month comes
                    // from the dialog, and if the dialog leaves it null, .Value throws and the
                    // catch below reports it.
                    using (FrmWybierzMiesiac frmWybierzMc = new FrmWybierzMiesiac(this.upr))
                    {
                        frmWybierzMc.DaneWprowadzoneMiesiacDocelowy = rm.Value;
                        if (frmWybierzMc.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            this.cntrl.ImportujAMDefKontPodzialZInnegoMiesiaca(frmWybierzMc.DaneWprowadzoneMiesiacZrodlowy.Value, frmWybierzMc.DaneWprowadzoneMiesiacDocelowy.Value);
                            this.OdswiezDane();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", ex);
            }
        }

        private void btnWyczyscMies_Click(object sender, EventArgs e)
        {
            try
            {
                RokMiesiac? rm = this.WybranyWierszRokMiesiac;
                if (rm.HasValue)
                {
                    // Clearing asks for confirmation first and then removes the whole month's
                    // table through the controller.
                    var wynik = MessageBox.Show("Czy wyczyścić tablice wskaźnika dla miesiąca " + rm.Value.ToString() + "?", "Wyczyść", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if(wynik == System.Windows.Forms.DialogResult.OK || wynik == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.cntrl.UsunAMDefKontPodzailWMiesiacu(rm.Value);
                        this.OdswiezDane();
                    }
                }
            }
            catch(Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", ex);
            }
        }

        private void btnDopisz_Click(object sender, EventArgs e)
        {
            try
            {
                RokMiesiac? rm = this.WybranyWierszRokMiesiac;
                if (rm.HasValue)
                {
                    RokMiesiac rmDlaKaSTra = this.cntrl.WyznaczRokMiesiacDlaKaSTra(rm.Value);
                    using (FrmAMDefKontPodzialDM frm = new FrmAMDefKontPodzialDM(this.upr, this.cntrl, rm.Value))
                    {
                        frm.TrybPracy = this.TrybPracy;
                        // The control sum is passed to the dialog only when the check is enabled
                        // and the field has a value. Otherwise the dialog gets no expected sum.
                        if (this.chkKontrolaSumy.Checked && !this.txtSumaWartosci.ValueIsDbNull)
                        {
                            frm.KontrolaSumaWartosci = (decimal)this.txtSumaWartosci.Value;
                        }

                        frm.RokMiesiacDlaKastra = rmDlaKaSTra;
                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The new row is saved through the controller and then selected again
                            // by the refresh.
                            this.cntrl.DopiszAMDefKontPodzial(frm.DaneWprowadzone);
                            this.OdswiezDane(frm.DaneWprowadzone);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                OknaDialogowe.ErrorSzablon("Wystąpił bład przy dodawania obiektu", "Błąd", ex);
            }
        }

        private void btnPodziel_Click(object sender, EventArgs e)
        {
            // Split, change and delete all act on the grid's selected row and silently do nothing
            // when no row is selected.
            DSWskaznik.AMDefKontPodzialRow wybranyWiersz = this.ucGridAMDefKontPodzial1.WybranyWiersz;
            if (wybranyWiersz == null)
            {
                return;
            }

            // In Polisy mode, rows of depreciated assets are read-only. Split, change and delete
            // all show the same message and stop. Amortyzacja mode has no matching block.
            if (this.TrybPracy == TrybPracyDefinicjiWskaznika.Polisy && wybranyWiersz.AMNKaSTraCzyAmortyzacja)
            {
                MessageBox.Show(
                    "Wybrany środek trwały jest amortyzowany, dlatego nie można zmienić wskaźnika w trybie wskaźników dla polis. Jeżeli konieczna jest zmiana wartości wskaźnika, proszę dokonać jej przez edycję wskaźnika do amortyzacji.",
                    "Środek trwały jest amortyzowany",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                RokMiesiac? rm = this.WybranyWierszRokMiesiac;
                if (rm.HasValue)
                {
                    RokMiesiac rmDlaKaSTra = this.cntrl.WyznaczRokMiesiacDlaKaSTra(rm.Value);
                    AMDefKontPodzial obiekt = AMDefKontPodzial.DataRow2AMDefKontPodzial(wybranyWiersz);
                    // The copy starts with no share value, so the user enters the part being split
                    // off.
                    obiekt.udzialWartosc = null;
                    using (FrmAMDefKontPodzialDM frm = new FrmAMDefKontPodzialDM(this.upr, this.cntrl, rm.Value))
                    {
                        frm.TrybPracy = this.TrybPracy;

                        if (this.chkKontrolaSumy.Checked && !this.txtSumaWartosci.ValueIsDbNull)
                        {
                            frm.KontrolaSumaWartosci = (decimal)this.txtSumaWartosci.Value;
                        }

                        frm.RokMiesiacDlaKastra = rmDlaKaSTra;
                        frm.DaneWprowadzone = obiekt;
                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The split part is saved as an additional row through
                            // DopiszAMDefKontPodzial, and the original row is left as it was.
                            this.cntrl.DopiszAMDefKontPodzial(frm.DaneWprowadzone);
                            this.OdswiezDane(frm.DaneWprowadzone);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił bład przy dodawania obiektu", "Błąd", ex);
            }
        }

        private void btnZmien_Click(object sender, EventArgs e)
        {
            DSWskaznik.AMDefKontPodzialRow wybranyWiersz = this.ucGridAMDefKontPodzial1.WybranyWiersz;
            if (wybranyWiersz == null)
            {
                return;
            }

            if (this.TrybPracy == TrybPracyDefinicjiWskaznika.Polisy && wybranyWiersz.AMNKaSTraCzyAmortyzacja)
            {
                MessageBox.Show(
                    "Wybrany środek trwały jest amortyzowany, dlatego nie można zmienić wskaźnika w trybie wskaźników dla polis. Jeżeli konieczna jest zmiana wartości wskaźnika, proszę dokonać jej przez edycję wskaźnika do amortyzacji.",
                    "Środek trwały jest amortyzowany",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                RokMiesiac? rm = this.WybranyWierszRokMiesiac;
                if (rm.HasValue)
                {
                    RokMiesiac rmDlaKaSTra = this.cntrl.WyznaczRokMiesiacDlaKaSTra(rm.Value);
                    AMDefKontPodzial obiekt = AMDefKontPodzial.DataRow2AMDefKontPodzial(wybranyWiersz);
                    using (FrmAMDefKontPodzialDM frm = new FrmAMDefKontPodzialDM(this.upr, this.cntrl, rm.Value))
                    {
                        frm.TrybPracy = this.TrybPracy;
                        frm.RokMiesiacDlaKastra = rmDlaKaSTra;
                        frm.DaneWprowadzone = obiekt;
                        // Marks the dialog as editing an existing row. The result is then saved
                        // through ZmienAMDefKontPodzial instead of being added.
                        frm.TrybModyfikacji = true;

                        if (this.chkKontrolaSumy.Checked && !this.txtSumaWartosci.ValueIsDbNull)
                        {
                            frm.KontrolaSumaWartosci = (decimal)this.txtSumaWartosci.Value;
                        }

                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            this.cntrl.ZmienAMDefKontPodzial(frm.DaneWprowadzone);
                            this.OdswiezDane(frm.DaneWprowadzone);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił bład przy dodawania obiektu", "Błąd", ex);
            }
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            DSWskaznik.AMDefKontPodzialRow wybranyWiersz = this.ucGridAMDefKontPodzial1.WybranyWiersz;
            if (wybranyWiersz == null)
            {
                return;
            }

            if (this.TrybPracy == TrybPracyDefinicjiWskaznika.Polisy && wybranyWiersz.AMNKaSTraCzyAmortyzacja)
            {
                MessageBox.Show(
                    "Wybrany środek trwały jest amortyzowany, dlatego nie można zmienić wskaźnika w trybie wskaźników dla polis. Jeżeli konieczna jest zmiana wartości wskaźnika, proszę dokonać jej przez edycję wskaźnika do amortyzacji.",
                    "Środek trwały jest amortyzowany",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                var wynik = MessageBox.Show("Czy usunąć wybrany wiersz?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (wynik == DialogResult.Yes || wynik == DialogResult.OK)
                {
                    // The row is converted to the domain object the controller expects before it
                    // is deleted.
                    AMDefKontPodzial obiekt = AMDefKontPodzial.DataRow2AMDefKontPodzial(wybranyWiersz);
                    this.cntrl.UsunAMDefKontPodzial(obiekt);
                    this.OdswiezDane();
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił bład przy dodawania obiektu", "Błąd", ex);
            }
        }

        private void btnZaakceptuj_Click(object sender, EventArgs e)
        {
            // An empty table is rejected before any month check or confirmation.
            if (this.ucGridAMDefKontPodzial1.DataSet.AMDefKontPodzial.Count == 0)
            {
                MessageBox.Show("Wskaźnik jest pusty", "Brak definicji wskaźnika", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            RokMiesiac? rm = this.WybranyWierszRokMiesiac;
            if (!rm.HasValue)
            {
                return; 
            }

            

            try
            {
                DialogResult wynik;

                // The sum check runs only when it is enabled and has a value. A failure can still
                // be overridden by answering Yes.
                if(this.chkKontrolaSumy.Checked && !this.txtSumaWartosci.ValueIsDbNull)
                {
                    decimal spodziewanaSuma = (decimal)this.txtSumaWartosci.Value;
                    // The controller compares each asset's total in the grid's dataset with the
                    // expected sum. Null or an empty array means every asset matches.
                    string[] srodkiTrwBledne = this.cntrl.KontrolujSumeWartosciDlaSrodkowTrwalych(spodziewanaSuma, this.ucGridAMDefKontPodzial1.DataSet);
                    if (srodkiTrwBledne != null && srodkiTrwBledne.Length > 0)
                    {
                        var wynikSrodkiTrw = MessageBox.Show("Dla niektórych środków trwałych suma wartości jest inna niż ustalono w kontroli (" + spodziewanaSuma.ToString("N2") + ")." + Environment.NewLine + "Czy zaakceptować mimo to?" + Environment.NewLine + Environment.NewLine + "Błędne środki trwałe:" + Environment.NewLine + string.Join(Environment.NewLine, srodkiTrwBledne), "Kontrola wartości przed akceptacją", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if(wynikSrodkiTrw != System.Windows.Forms.DialogResult.Yes && wynikSrodkiTrw != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }
                    }
                }

                wynik = MessageBox.Show("Czy akceptujesz wprowadzony udział dla wyszczególnionych środków trwałych?", "Akceptacja wskaźnika", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (wynik == DialogResult.Yes || wynik == DialogResult.OK)
                {
                    // Saves the grid's whole dataset for the month, not just the selected row.
                    this.cntrl.ZapiszAMDefKontPodzialDoAMDefKont(this.ucGridAMDefKontPodzial1.DataSet);
                    // The month is recorded only after the save returns without an exception, so
                    // the accepted months reflect completed saves.
                    this.zaakceptowaneLataMiesiace.Add(rm.Value);
                    MessageBox.Show("Zamiany zostały zapisane", "Akceptacja wskaźnika", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił bład przy dodawania obiektu", "Błąd", ex);
            }
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            RokMiesiac? rm = this.WybranyWierszRokMiesiac;
            if(!rm.HasValue)
            {
                MessageBox.Show("Nie wybrano miesiąca", "Wydruk", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                // The title includes the selected month. Printing is refused above when no month
                // is selected.
                string tytul = "Wskaźniki dla rozdzielnika kosztów za miesiąc: " + rm.Value.ToString();
                this.ucGridAMDefKontPodzial1.DrukujSiatke(tytul);
            }
            catch(Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy wydurku", "Błąd", ex);
            }
        }

        /// <summary>
        /// The grid raises this when it asks for its data to be reloaded, and the reload uses the
        /// same path as a month change.
        /// </summary>
        private void ucGridAMDefKontPodzial1_OdswiezDaneClick(object sender, EventArgs e)
        {
            try
            {
                this.OdswiezDane();
            }
            catch(Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy odświeżeniu danych", "Błąd", ex);
            }
        }

        private void lnkPomocKontrolaWartosci_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("Włącz, aby pilnować czy suma wartości w miesiącu dla środka trwałego wynosi wskazną wartość", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void chkKontrolaSumy_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the sum field enabled only while the check box is ticked.
            this.UstawFormeKontrolaWartosci();
        }
        #endregion
    }
}
