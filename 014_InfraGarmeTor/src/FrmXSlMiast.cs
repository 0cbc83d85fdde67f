/*
 * Shows the town table from cntrl in a grid and lets the user add, change, delete, quick-add and
 * complete the administrative division of towns. Opened through Szukaj, it becomes a modal picker
 * whose OK handler stores the chosen town in xSlMiast for Szukaj to return. Szukaj stores
 * wybranySyKraj and wybranyNrMiasta before ShowDialog, and the Load and Shown handlers read them.
 * Most edit handlers follow one pattern: remember the grid row, call cntrl, reload through
 * SetData, then select the affected town by NrMiasta or fall back to the old row or the last row.
 * A menu action imports towns from a web service, creating any missing province, county and
 * commune before each town.
 */
using System;
using Infra.FrameworkExtensions.StringExtensions;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Automaty;

namespace Infra.GarmeTor
{
    public partial class FrmXSlMiast : Form
    {
        /// <summary>
        /// All grid reloads and record operations go through this object; SetData replaces ds with
        /// whatever its GetData returns.
        /// </summary>
        private CntrlXSlMiast cntrl;
        private Uprawnienia upr;
        /// <summary>
        /// Result of the picker; the OK handler sets it, to null if the current row cannot be read.
        /// Szukaj returns it after ShowDialog ends.
        /// </summary>
        private XSlMiast xSlMiast = null;
        /// <summary>
        /// Set by Szukaj and read once in the Load handler; an empty value makes Load select "PL"
        /// with no grid filter.
        /// </summary>
        private String wybranySyKraj = "";
        /// <summary>
        /// -1 means no preselection; the Shown handler moves the grid only when the value is 0 or
        /// more.
        /// </summary>
        private int wybranyNrMiasta = -1;
        /// <summary>
        /// Rebuilt on every SetData call, because each manager is built for dgMain and the column
        /// names of the current ds.
        /// </summary>
        private CellNoteManager cmgrWoj;
        private CellNoteManager cmgrGmina;
		/// <summary>
		/// Keeps the designer mask of txtKod so that cmbKraj_SelectedIndexChanged can restore it
		/// after clearing it for foreign countries.
		/// </summary>
		private String poczatkowaMaskaTxtKod = String.Empty;
        internal FrmXSlMiast(Uprawnienia upr, CntrlXSlMiast cntrl)
        {
            InitializeComponent();
			// Must run after InitializeComponent, because only then does EditMask hold the
			// designer value.
			this.poczatkowaMaskaTxtKod = this.txtKod.EditMask;
            this.cntrl = cntrl;
            this.upr = upr;
            ifeExtend.ExtendForm();
        }

        //
        //  Funkcja podaje dane do grida.
        //
        private void SetData()
        {
            // The selected country is saved before the reload and written back at the end, so a
            // refresh keeps the user's choice. "PL" is used when nothing is selected.
            String zachowanyKraj = "PL";

            if (cmbKraj.SelectedValue != null)
            {
                zachowanyKraj = cmbKraj.SelectedValue.ToString();
            }

            // The grid is bound through bds, so the Sort that cmbSort_SelectedIndexChanged sets on
            // bds decides the grid order.
            ds = cntrl.GetData(ds);
            bds.DataSource = ds;
            dgMain.DataSource = bds;

            //----------
            //  Dla poszczególnych miast wyświetlaj, do jakiej gminy dane miasto należy (gmina podawana w dymku "znak zapytania")
            try
            {
                // On the first call the managers are still null and these calls throw; the empty
                // catch absorbs that. Later calls disable and dispose the old managers before new
                // ones are attached to the same grid.
                cmgrGmina.Enabled = false;
                cmgrGmina.Dispose();
            }
            catch
            {
            }
            // Same as above for the province manager.
            try
            {
                cmgrWoj.Enabled = false;
                cmgrWoj.Dispose();
            }
            catch
            {
            }
            //----------
            //  Dla poszczególnych miast wyświetlaj nazwę gminy do jakiej dane miasto należy (gmina podawana w dymku "znak zapytania") a także ID gminy
            this.cmgrGmina = new CellNoteManager(this.dgMain, ds.XSlMiast.KomentarzKodPocztColumn.ColumnName, ds.XSlMiast.NMiastaColumn.ColumnName);
            //----------
            //  Dla poszczególnych miast wyświetlaj nazwę województwa do jakiego dane miasto należy (gmina podawana w dymku "znak zapytania") a także ID województwa
            this.cmgrWoj = new CellNoteManager(this.dgMain, ds.XSlMiast.KomentarzSyWojColumn.ColumnName, ds.XSlMiast.WojewodztwoColumn.ColumnName);
            //----------

            cmbKraj.SelectedValue = zachowanyKraj;
            // The province combo is emptied after every reload, so quick-add starts with no
            // province.
            cmbWoj.SelectedIndex = -1;
        }
        /// <summary>
        /// Dialog modalny. Metoda powoduje pojawienie się okna wyszukiwań. 
        /// Po zamknięciu okna zwraca obiekt wybrany w grid'cie, lub null.
        /// </summary>
        /// <returns>Obiekt wybrany w grid'cie</returns>
        internal XSlMiast Szukaj()
        {
            // Empty country and name keep the defaults: Load then selects "PL", and txtNazwa keeps
            // its current text.
            return Szukaj("", "", this);
        }
        /// <summary>
        /// Dialog modalny. Metoda powoduje pojawienie się okna wyszukiwań. 
        /// Po zamknięciu okna zwraca obiekt wybrany w grid'cie, lub null.
        /// </summary>
        /// <param name="syKraj">Symbol kraju do preselekcji w oknie wyszukiwań, puste zachowuje dotychczasowy wybór</param>
        /// <param name="nazwa">Nazwa miejscowości do wstawienia w pole Nazwa, puste zachowuje pierwotnie wstawiony tekst.</param>
        /// <param name="oknoRodzica">Okno, w którym ma się wyświetlić automat wyszukujący. Musi implementować iWin32Window (najczęściej this).</param>
        /// <returns>Obiekt wybrany w grid'cie</returns>
        internal XSlMiast Szukaj(String syKraj, String nazwa, IWin32Window oknoRodzica)
        {
            // These values must be set before ShowDialog, because the Load and Shown handlers read
            // them while the dialog opens.
            wybranySyKraj = syKraj;
            if (nazwa != "")
            {
                txtNazwa.Text = nazwa;
            }
            // Called before ShowDialog so that it applies to the form as first shown; in the
            // designer the OK button is hidden.
            infraForm4Buttons1._PokazOK();
            ShowInTaskbar = false;
            // ShowDialog blocks until Close runs. xSlMiast then holds what the OK handler stored,
            // or null if the form was closed another way.
            ShowDialog(oknoRodzica);
            return xSlMiast;
        }
        /// <summary>
        /// Dialog modalny. Metoda powoduje pojawienie się okna wyszukiwań. 
        /// Po zamknięciu okna zwraca obiekt wybrany w grid'cie, lub null.
        /// </summary>
        /// <param name="syKraj">Symbol kraju do preselekcji w oknie wyszukiwań, puste zachowuje dotychczasowy wybór</param>
        /// <param name="nrMiasta">Numer miejscowości do preselekcji w oknie wyszukiwan.</param>
        /// <param name="oknoRodzica">Okno, w którym ma się wyświetlić automat wyszukujący. Musi implementować iWin32Window (najczęściej this).</param>
        /// <returns>Obiekt wybrany w grid'cie</returns>
        internal XSlMiast Szukaj(String syKraj, int nrMiasta, IWin32Window oknoRodzica)
        {
            // The number is used only after the form is visible (Shown handler), because the grid
            // rows exist only after Load has run SetData.
            wybranySyKraj = syKraj;
            wybranyNrMiasta = nrMiasta;
            infraForm4Buttons1._PokazOK();
            ShowInTaskbar = false;
            ShowDialog(oknoRodzica);
            return xSlMiast;
        }

        #region Metody wywoływane przez kontrolki na formatce
        private void cmbSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Builds a sort expression from the dataset column names: country first, then for
            // index 1 the province name, for index 2 the GUS commune code, then the town name. For
            // example, index 1 gives "<Kraj> asc, <Wojewodztwo> asc, <NMiasta> asc". Index -1
            // leaves the sort unchanged.
            switch (cmbSort.SelectedIndex)
            {
                case 0:
                    bds.Sort = ds.XSlMiast.KrajColumn.ColumnName + " asc, " + ds.XSlMiast.NMiastaColumn.ColumnName + " asc";
                    break;
                case 1:
                    bds.Sort = ds.XSlMiast.KrajColumn.ColumnName + " asc, " + ds.XSlMiast.WojewodztwoColumn.ColumnName + " asc, " + ds.XSlMiast.NMiastaColumn.ColumnName + " asc";
                    break;
                case 2:
                    bds.Sort = ds.XSlMiast.KrajColumn.ColumnName + " asc, " + ds.XSlMiast.GminaKodGUSColumn.ColumnName + " asc, " + ds.XSlMiast.NMiastaColumn.ColumnName + " asc";
                    break;
            }
        }     
        private void FrmXSlMiast_Load(object sender, EventArgs e)
        {
            // SetData must come first, so that XPanstwa is filled before FindBySyKraj and the
            // combos have items.
            SetData();
            // Setting the index raises cmbSort_SelectedIndexChanged, which applies the default
            // country and town-name sort.
            cmbSort.SelectedIndex = 0;
            //ustawiam wybrany kraj, jeśli został przekzany jego sy2:
            if (!string.IsNullOrEmpty(wybranySyKraj))
            {
                // An unknown symbol yields null. No country is then chosen here and no filter is
                // set, so the country restored by SetData remains.
                DSXSlMiast.XPanstwaRow kraj = ds.XPanstwa.FindBySyKraj(wybranySyKraj);
                if (kraj != null)
                {
                    cmbKraj.SelectedValue = wybranySyKraj;
                    filterCheckBox1.Checked = true;
                    // The grid filters on the displayed country name, so the filter row cell of
                    // the Kraj column gets NaPL rather than the symbol.
                    dgMain.Rows[dgMain.filterRow.RowNumber][ds.XSlMiast.KrajColumn.ColumnName] = kraj.NaPL;
                }
            }
            else
            {
                cmbKraj.SelectedValue = "PL";
            }
            // Province and postal code are cleared. UpdateValueWithCurrentText brings Value into
            // line with the text the box now shows.
            cmbWoj.SelectedValue = -1;
            txtKod.Value = null;
            txtKod.UpdateValueWithCurrentText();
        }   
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            // SetData reloads the grid, so the row index is taken first to restore the position
            // when nothing was added.
            int wierszPrzedDopisaniem = dgMain.Row;

            XSlMiast wynik = cntrl.Dodaj(this);
            SetData();
            if (wynik != null)
            {
                // The pair is a column name and a value; the grid moves to the row whose NrMiasta
                // matches the new town.
                this.dgMain._UstawNaWierszu(new string[] { "NrMiasta", wynik.nrMiasta.ToString() });
            }
            else
            {
                try
                {
                    // If the old index no longer exists after the reload, the setter throws and
                    // the catch moves to the last row.
                    dgMain.Row = wierszPrzedDopisaniem;
                }
                catch 
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }
        private void infraForm4Buttons1_OkClick(object sender, EventArgs e)
        {
            //sprawdzam, czy została zaznaczona pozycja w grid'cie.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                // _BiezacyRekordIndeks of -1 means no current record, so nothing is picked and the
                // form stays open.
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            try
            {
                // NrMiasta is read as text and parsed. Any failure here leaves xSlMiast null, so
                // Szukaj returns null.
                xSlMiast = cntrl.DajObiekt(int.Parse(dgMain._BiezacyRekord["NrMiasta"].ToString()));
            }
            catch
            {
                //sytuacja może wystąpić gdy grid zawiera 0 wierszy
                xSlMiast = null;
            }
            // Closing ends the ShowDialog call in Szukaj, which then returns xSlMiast.
            Close();
        }   
        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            //sprawdzam, czy została zaznaczona pozycja w grid'cie.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            //sprawdzam, czy użytkownik na pewno chce usunąć wybraną pozycję.
            if (OknaDialogowe.Usunac(this) == DialogResult.Yes)
            {
                //jeżeli "tak" to wywołuję metodę usunięcia pozycji.
                XSlMiast usuwanaPozycja = cntrl.DajObiekt(int.Parse(dgMain._BiezacyRekord["NrMiasta"].ToString()));
                // Only Usun, the reload and the row restore are guarded. An exception there shows
                // the deletion-failed dialog and skips the reload, so the grid keeps its old data.
                try
                {
                    int wierszPrzedDopisaniem = dgMain.Row;
                    cntrl.Usun(usuwanaPozycja);
                    SetData();
                    try
                    {
                        // Unlike add and change, no record is selected by number after a delete;
                        // the old row index is reused, or the last row if it is now out of range.
                        dgMain.Row = wierszPrzedDopisaniem;
                    }
                    catch 
                    {
                        dgMain.Row = dgMain.Rows.Count -1;
                    }
                }
                catch (Exception ex)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }
            }
        }
        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            //sprawdzam, czy została zaznaczona pozycja w grid'cie.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            // The row is remembered before any call, so a cancelled or refused change can return
            // to it.
            int wierszPrzedZmiana = dgMain.Row;
            XSlMiast modyfikowanaPozycja = cntrl.DajObiekt(int.Parse(dgMain._BiezacyRekord["NrMiasta"].ToString()));
            //sprawdzam, czy wybrany rekord nie jest odwoływany w innych modułach
            if (cntrl.SprawdzMozliwoscModyfikacji(modyfikowanaPozycja) == false)
            {
                OknaDialogowe.AsteriskSzablon("Do tej miejscowości istnieją odwołania w innych modułach. Modyfikacja nie jest możliwa");
                return;
            }
            // A null result makes the code return to the remembered row instead of selecting by
            // number.
            XSlMiast wynik = cntrl.Modyfikuj(modyfikowanaPozycja, this);
            SetData();
            if (wynik != null)
            {
                this.dgMain._UstawNaWierszu(new string[] { "NrMiasta", wynik.nrMiasta.ToString() });
            }
            else
            {
                try
                {
                    dgMain.Row = wierszPrzedZmiana;
                }
                catch 
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            //sprawdzam, czy została zaznaczona pozycja w grid'cie.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            int wierszPrzedZmiana = dgMain.Row;
            // Reads the record through XSlMiast.GetByNumber rather than cntrl. A null result skips
            // the extra window but still reloads the grid.
            XSlMiast zaznaczonyRzad = XSlMiast.GetByNumber(int.Parse(dgMain._BiezacyRekord["NrMiasta"].ToString()));
            if (zaznaczonyRzad != null)
            {
                //tworzę okno dodatkowych opcji edycji pozycji (wyglądają one podobnie, jak wersja standardowa - grid, wyszukiwanie, filtrowanie + dopisz, modyfikuj itd.)
                //W nim zostaną również wykonane zmiany.
                //Okno zostanie wyświetlone jako modalne.
                FrmXSlMiastLaczenie dodatkoweEdycje = new FrmXSlMiastLaczenie(this.upr, this.cntrl, zaznaczonyRzad);
                // Shown modally, so SetData runs only after that window has closed and its changes
                // are saved.
                dodatkoweEdycje.ShowDialog(this);
            }
            SetData();
            if (zaznaczonyRzad != null)
            {
                this.dgMain._UstawNaWierszu(new string[] { "NrMiasta", zaznaczonyRzad.nrMiasta.ToString() });
            }
            else
            {
                try
                {
                    dgMain.Row = wierszPrzedZmiana;
                }
                catch 
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }
        private void cmbWoj_BtnSzukajClick(object sender, EventArgs e)
        {
            // The province table in ds is reloaded even when the search returns null, so the combo
            // shows the table as it is after the search window.
            XSlWoj woj = CntrlXSlWoj.DajUchwyt(upr).Szukaj(this);
            cntrl.GetDataWoj(ds);
            if (woj != null)
            {
                cmbWoj.SelectedValue = woj.syWoj;
                // Select puts focus on the combo after the value has been set.
                cmbWoj.Select();
            }
        }
        private void cmbKraj_BtnSzukajClick(object sender, EventArgs e)
        {
            XPanstwa panstwo = CntrlXPanstwa.DajUchwyt(upr).Szukaj(this);
            cntrl.GetDataPanstwa(ds);
            if (panstwo != null)
            {
                // The country combo's ValueMember is SyKraj, so the chosen country's CountryCode
                // is assigned as the selected value.
                cmbKraj.SelectedValue = panstwo.CountryCode;
                cmbKraj.Select();
            }
        }
        private void FrmXSlMiast_Shown(object sender, EventArgs e)
        {
            // Cleared again after Load, so the province combo is empty when the form first
            // appears.
            cmbWoj.SelectedIndex = -1;

            if (wybranyNrMiasta >= 0)
            {
                // Uses the column name from the dataset, unlike the literal "NrMiasta" in the
                // other handlers; both select the row by town number.
                this.dgMain._UstawNaWierszu(new string[] { ds.XSlMiast.NrMiastaColumn.ColumnName, wybranyNrMiasta.ToString() });
            }
        }
        private void cmbKraj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the combo is still binding, SelectedValue can be null and ToString throws. The
            // catch then leaves the province and postal code already cleared, but their read-only
            // state unchanged.
            try
            {
				cmbWoj.SelectedIndex = -1;
				txtKod.Text = String.Empty;
                // For example, "DE" makes the province read-only and removes the postal mask, so
                // the code box holds plain empty text. "PL" restores the saved "00-000" mask and
                // both fields become editable again.
                if (cmbKraj.SelectedValue.ToString() != "PL")
                {
                    cmbWoj.ReadOnly = true;
					txtKod.EditMask = String.Empty;
					txtKod.ReadOnly = true;
                }
                else
                {
                    cmbWoj.ReadOnly = false;
					txtKod.EditMask = this.poczatkowaMaskaTxtKod;
					txtKod.ReadOnly = false;
                }
            }
            catch
            {
            }
        }
        private void btnSybkieDopisywanie_Click(object sender, EventArgs e)
        {
            //walidacja
            String komunikat = "";
            // The trimmed text is written back, so a name of only spaces counts as empty.
            txtNazwa.Text = txtNazwa.Text.Trim();
            if (txtNazwa.Text == "")
            {
                // Messages are concatenated, so both problems appear in one dialog when both
                // fields are missing.
                komunikat = komunikat + "Nazwa miejscowości musi być wypełniona. ";
            }
            // Value is synced with the visible text first, because the next check reads Value.
            txtKod.UpdateValueWithCurrentText();
            // Only Polish towns need a postal code or a province; other countries pass with
            // neither.
            if ((cmbKraj.SelectedValue.ToString() == "PL") && (cmbWoj.Text == "") && (txtKod.Value.ToString() == ""))
            {
                komunikat = komunikat + "Kod pocztowy lub województwo musi być wypełnione dla polskich miejscowości.";
            }
            if (komunikat != "")
            {
                OknaDialogowe.ErrorSzablon(komunikat);
                return;
            }

            // Quick-add gathers no number, commune or town type, so the object gets 0, 0 and '\0'
            // for them.
            int dodawanyNrMiasta = 0;
            string dodawanaNazwa = txtNazwa.Text;
            int dodawanaGmina = 0;
            // The key computed from the name feeds ExistsKeyInCountry. If that finds a match,
            // FrmMiastaPodobne opens, and a false result returns before anything is saved, leaving
            // the fields filled.
            string dodawanaNKlucz = XSlMiast.ComputeKeyName(txtNazwa.Text);
            string dodawanySyKraj = cmbKraj.SelectedValue.ToString();
            string dodawanyKodPocztowy = txtKod.Value.ToString();
            string sywoj;
            if (cmbWoj.SelectedValue != null)
            { sywoj = cmbWoj.SelectedValue.ToString(); }
            else
            { sywoj = ""; }
            char dodawanyTypMiasta = '\0';
            //--------------
            //tworzenie obiektu
            XSlMiast nowaMiejscowosc = new XSlMiast(dodawanyNrMiasta, dodawanaNazwa, dodawanaGmina,
                dodawanaNKlucz, dodawanySyKraj, dodawanyKodPocztowy, sywoj, dodawanyTypMiasta, 
                this.upr.Login, System.DateTime.Now);

            //sprawdzam, czy do miejscowości już nie są przypisane jakieś adresy (czy adreswłaściwy nie zawiera nazwy_klucz)
            //i jeżeli tak, to sprawdzam w jakim powiecie i województwie ten przypadek występuje:
            if (XSlMiast.ExistsKeyInCountry(nowaMiejscowosc.KeyName, nowaMiejscowosc.CountryCode))
            {
                //jeżeli sprawdzenia nie zakończyły się powodzeniem - nie dopisuję nowej miejscowości.
                if (new FrmMiastaPodobne(nowaMiejscowosc).ShowDialog(this) == false)
                { return; }
            }


            // If IntDodaj throws, an error dialog shows and the object is set to null, so after
            // the reload the grid returns to the previous row.
            try
            {
                this.cntrl.IntDodaj(nowaMiejscowosc);
            }
            catch (Exception ex)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                nowaMiejscowosc = null;
            }
            int wierszPrzedDopisaniem = dgMain.Row;
            SetData();
            if (nowaMiejscowosc != null)
            {
                this.dgMain._UstawNaWierszu(new string[] { "NrMiasta", nowaMiejscowosc.nrMiasta.ToString() });
            }
            else
            {
                try
                {
                    dgMain.Row = wierszPrzedDopisaniem;
                }
                catch 
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            // Fields are cleared after every save attempt, successful or not; the early returns
            // above skip this.
            txtNazwa.Text = "";
            txtKod.Text = "";
            cmbWoj.SelectedIndex = -1;
        }
        private void infraForm4Buttons1_Load(object sender, EventArgs e)
        {
        }
        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            // A manual refresh keeps the grid position, or falls back to the last row when the old
            // index is gone.
            int wierszPrzedZmiana = dgMain.Row;
            SetData();
            try
            {
                dgMain.Row = wierszPrzedZmiana;
            }
            catch 
            {
                dgMain.Row = dgMain.Rows.Count - 1;
            }
        }
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // bds.Current is a DataRowView over the typed row. With no rows it is null; the
                // exception is then swallowed and the labels and button keep their last state.
                DSXSlMiast.XSlMiastRow aktualny = (DSXSlMiast.XSlMiastRow)(((System.Data.DataRowView)bds.Current).Row);
                lblDataCzas.Text = aktualny.DataCzas.ToString();
                // Oper from the row is passed to upr.DajOpisUzytkownika, and the text it returns
                // is shown.
                lblOper.Text = upr.DajOpisUzytkownika(aktualny.Oper);
                // The button is enabled only for a Polish town whose Gmina is null. A town with a
                // commune, or from another country, disables it.
                if ((aktualny.IsGminaNull()==true) && (aktualny.SyKraj == "PL"))
                {
                    this.btnPodzial.Enabled = true;
                }
                else
                {
                    this.btnPodzial.Enabled = false;
                }
            }
            catch
            {
 
            }
        }
        private void btnPodzial_Click(object sender, EventArgs e)
        {
            //sprawdzam, czy została zaznaczona pozycja w grid'cie.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            int wierszPrzedZmiana = dgMain.Row;
            XSlMiast modyfikowanaPozycja = cntrl.DajObiekt(int.Parse(dgMain._BiezacyRekord["NrMiasta"].ToString()));
            // The same refresh pattern as the change handler: a null result returns to the
            // remembered row.
            XSlMiast wynik = cntrl.UzupelnijPodzialAdministracyjny(modyfikowanaPozycja, this);
            SetData();
            if (wynik != null)
            {
                this.dgMain._UstawNaWierszu(new string[] { "NrMiasta", wynik.nrMiasta.ToString() });
            }
            else
            {
                try
                {
                    dgMain.Row = wierszPrzedZmiana;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }
        #endregion

        private void aktualizujBazęMiejscowościToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only an explicit No cancels; any other result continues with the import.
            if (OknaDialogowe.QuestionSzablon("Aktualizacja bazy miejscowości może chwilę potrwać. Czy kontynuować?", "Kontynuować?", this) == DialogResult.No)
            {
                return;
            }

            // The splash is shown without blocking, and its text is replaced after each letter.
            // The percentages are fixed strings, not computed values.
            SplashDialog splashScreen = new SplashDialog("Aktualizacja", "Trwa aktualizacja bazy miejscowości. Pobrano 0%");
            splashScreen.Show();
            try
            {

            // Each call runs a full web-service request and database pass for towns starting with
            // that letter. The letters run in alphabet order and include the Polish diacritic
            // letters and Q, V and X.
            ProcessLetter("A");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 2%");
            ProcessLetter("Ą");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 5%");
            ProcessLetter("B");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 7%");
            ProcessLetter("C");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 10%");
            ProcessLetter("Ć");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 12%");
            ProcessLetter("D");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 15%");
            ProcessLetter("E");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 17%");
            ProcessLetter("Ę");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 20%");
            ProcessLetter("F");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 22%");
            ProcessLetter("G");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 25%");
            ProcessLetter("H");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 27%");
            ProcessLetter("I");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 30%");
            ProcessLetter("J");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 32%");
            ProcessLetter("K");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 35%");
            ProcessLetter("L");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 37%");
            ProcessLetter("Ł");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 40%");
            ProcessLetter("M");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 42%");
            ProcessLetter("N");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 45%");
            ProcessLetter("Ń");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 47%");
            ProcessLetter("O");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 50%");
            ProcessLetter("Ó");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 52%");
            ProcessLetter("P");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 55%");
            ProcessLetter("Q");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 57%");
            ProcessLetter("R");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 60%");
            ProcessLetter("S");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 62%");
            ProcessLetter("Ś");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 65%");
            ProcessLetter("T");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 67%");
            ProcessLetter("U");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 70%");
            ProcessLetter("V");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 72%");
            ProcessLetter("W");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 75%");
            ProcessLetter("X");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 80%");
            ProcessLetter("Y");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 85%");
            ProcessLetter("Z");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 90%");
            ProcessLetter("Ź");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 95%");
            ProcessLetter("Ż");
            splashScreen.ChangeText("Trwa aktualizacja bazy miejscowości. Pobrano 100%");

            }
            finally
            {
                // The splash is closed even if a letter throws. That exception then propagates, so
                // the success toast below appears only after all letters are done.
                splashScreen.Close();
            }
            InfraToastNotifier.Sukces("Pomyślnie zaktualizowano bazę miejscowości", "");
        }

        private void ProcessLetter(String letter)
        {

            // A new service proxy is created for every letter.
            Infra.GarmeTor.pl.infra.services.Services ws = new pl.infra.services.Services();
            // Each returned record carries province, county, commune and town names, plus a miasto
            // flag used for the town type below.
            var pAdmins = ws.DajMiejscowosci(letter); //np "a";
            foreach (var pAdmin in pAdmins)
            {
                //sprawdzam czy istnieje wojewodztwo
                XSlWoj xSlWoj = XSlWoj.DajObiektNazwa(pAdmin.wojewodztwo);
                // The province is looked up by the name as received, then in upper case. A
                // province is created only when both lookups fail.
                if(xSlWoj == null)
                    xSlWoj = XSlWoj.DajObiektNazwa(pAdmin.wojewodztwo.ToUpper());

                if (xSlWoj == null)
                {
                    //jak nie ma to dodaję
                    xSlWoj = new XSlWoj(pAdmin.wojewodztwo.ToUpper(), "", "", pAdmin.wojewodztwo.Substring(0, 2).ToUpper(), this.upr.Login, System.DateTime.Now);
                    xSlWoj.Dopisz();
                    // The province is read back by name after Dopisz, so the later code uses the
                    // stored object and its syWoj.
                    xSlWoj = XSlWoj.DajObiektNazwa(pAdmin.wojewodztwo.ToUpper());
                }

                //sprawdzam czy jest powiat
                XSlPow xSlPow = XSlPow.GetByRegionAndName(xSlWoj.syWoj, pAdmin.powiat);
                //szukam miast (powiatow)

                if (xSlPow == null)
                {
                    // Cities with county rights are stored with the prefix "m.". The prefix is
                    // written into pAdmin.powiat only when this lookup finds such a county.
                    xSlPow = XSlPow.GetByRegionAndName(xSlWoj.syWoj, "m." + pAdmin.powiat);
                    if (xSlPow != null)
                        pAdmin.powiat = "m." + pAdmin.powiat;
                }

                if (xSlPow == null)
                {
                    //jak nie ma to dodaję
                    xSlPow = new XSlPow(pAdmin.powiat, xSlWoj.syWoj, new XSlPow().DajNumerKolejny(), "", "", this.upr.Login, System.DateTime.Now);
                    xSlPow.Dopisz();
                    // The county is read back by province and name, so lpPow below comes from the
                    // stored record.
                    xSlPow = XSlPow.GetByRegionAndName(xSlWoj.syWoj, pAdmin.powiat);
                }


                //sprawdzam czy jest gmina                    
                XSlGmin xSlGmin = XSlGmin.DajObiekt(xSlPow.lpPow, pAdmin.gmina);
                
                //szukam miast (gmin)
                if (xSlGmin == null)
                {
                    // As with counties, the "m." form is tried second and written into
                    // pAdmin.gmina only when it exists.
                    xSlGmin = XSlGmin.DajObiekt(xSlPow.lpPow, "m." + pAdmin.gmina);
                    if (xSlGmin != null)
                        pAdmin.gmina = "m." + pAdmin.gmina;
                }


                if (xSlGmin == null)
                {
                    //jak nie ma to dodaję                        
                    xSlGmin = new XSlGmin(pAdmin.gmina, "", new XSlGmin().DajNumerKolejny(), xSlPow.lpPow, "",
                                                this.upr.Login,
                                                System.DateTime.Now);
                    xSlGmin.Dopisz();
                    xSlGmin = XSlGmin.DajObiekt(xSlPow.lpPow, pAdmin.gmina);
                }


                //sprawdzam czy jest miasto
                if (XSlMiast.GetByCommuneAndName(xSlGmin.lpGmina, pAdmin.miejscowosc) == null)
                {
                    // The name is cut to 30 characters with Left, the same limit as txtNazwa, but
                    // the key is computed from the full name. Imported towns are always "PL" with
                    // empty postal code and province, and type 'M' when miasto is true, otherwise
                    // 'W'.
                    XSlMiast importowanaMiejscowosc = new XSlMiast(new XSlMiast().DajNumerKolejny(),
                        StringExtensions.Left(pAdmin.miejscowosc, 30), xSlGmin.lpGmina, XSlMiast.ComputeKeyName(pAdmin.miejscowosc),
                        "PL", "", "", pAdmin.miasto ? 'M' : 'W', this.upr.Login, System.DateTime.Now);
                    try
                    {
                        // An exception from IntDodaj is caught here, so the loop goes on with the
                        // next record instead of stopping the import.
                        this.cntrl.IntDodaj(importowanaMiejscowosc);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }

            }
        }
    }
}
