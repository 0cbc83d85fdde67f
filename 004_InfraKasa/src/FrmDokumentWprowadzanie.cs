/*
 * Lets a cashier enter or edit one cash document in an open cash report. The document has a header
 * (kind, counterparty dictionary and counterparty, name, address, date, currency rate) and a grid
 * of operation lines bound to ds.Pozycje. The Shown handler loads lookup tables through cntrl and
 * fills the form from an existing header (edit), from invoice lines held by cntrl (invoice mode)
 * or leaves it empty. Each grid edit or deletion calls WyswietlSumy, which recomputes the signed
 * document total and the resulting cash balance. OK and Print both run SprawdzDane before
 * ZapiszDane, which writes header, lines, counters and report turnover in one transaction; Drukuj
 * then reads the header that ZapiszDane stored in kasaDokumentNaglowek.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra;
using Infra.Standardy;

namespace Infra.Kasa
{
    public partial class FrmDokumentWprowadzanie : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the database access object and the login and description written into each
        /// saved record, and is passed to the rate and counterparty lookups.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Shared controller holding the period, register, open report (kasaRaportyObroty) and
        /// invoice data; ZapiszDane also updates its lpPozycjiRaportu and report turnover.
        /// </summary>
        CntrlObslugaKas cntrl;
        /// <summary>
        /// Report cash total from cntrl.DajRazemRaport, read once at the end of the Shown handler;
        /// WyswietlSumy adds the current document to it.
        /// </summary>
        decimal vSaldoKasy;
        /// <summary>
        /// Grid sum of KwotaWn, negated when the kind's Dzialanie is not "P"; each WyswietlSumy
        /// call recomputes it from zero.
        /// </summary>
        decimal vRazemDokument;
        /// <summary>
        /// True when an existing header is edited; it decides how the form is filled and whether
        /// ZapiszDane reuses that header's position and number.
        /// </summary>
        Boolean edycja;
        /// <summary>
        /// Header being edited, possibly null for a new document; ZapiszDane replaces it with the
        /// header it writes, which Drukuj and later WyswietlSumy calls read.
        /// </summary>
        KASADokumentyNaglowki kasaDokumentNaglowek;

        internal FrmDokumentWprowadzanie(Infra.Bezpieczenstwo.Uprawnienia pUpr,
            CntrlObslugaKas pCntrl,
            Boolean pEdycja,
            KASADokumentyNaglowki pKASADokumentNaglowek)

        {
            InitializeComponent();

            // ifeExtender is created inside InitializeComponent, so this call has to come after
            // it.
            ifeExtender.ExtendForm();

            upr = pUpr;
            cntrl = pCntrl;
            edycja = pEdycja;
            kasaDokumentNaglowek = pKASADokumentNaglowek;

            // Overrides the designer row height of 17.
            dgMain.Rows.DefaultSize = 22;
        }
        #region Zdarzenia
        /// <summary>
        /// Fills the form once it is on screen. Step order matters because later steps overwrite
        /// earlier choices: SelectedIndex = 0 resets the kind picked in invoice mode, so invoice
        /// mode sets it again further down.
        /// </summary>
        private void FrmDokumentWprowadzanie_Shown(object sender, EventArgs e)
        {

            labelKasa.Text = "Kasa: " + cntrl.SyRejestru + " - " + Infra.NFK.FKRejestry.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru).nzRejestru;
            labelRaport.Text = "Raport kasowy nr " + cntrl.kasaRaportyObroty.nrKolejnyRK.ToString();
            labelRaport.Text = labelRaport.Text + "   od: " + cntrl.kasaRaportyObroty.dataOtwarcia.Value.ToString("dd.MM.yyyy");

            lblWaluta.Text = cntrl.kasaRaportyObroty.syWaluty;

            // Rate controls appear only for a currency other than PLN. ZapiszDane later tests
            // their visibility to decide whether to store the entered rate or 1.
            if (lblWaluta.Text != "PLN" && !string.IsNullOrEmpty(lblWaluta.Text))
            {
                lblDataKursu.Visible = true;
                dteDataKursuWaluty.Visible = true;
                lblKurs.Visible = true;
                numKursWaluty.Visible = true;

                // Fetches the rate for the picker's current date straight away.
                UstalKursWalut();
            }


            // The closing date is appended with the "do:" prefix after the opening date.
            if (cntrl.kasaRaportyObroty.dataZamkniecia != null)
                labelRaport.Text = labelRaport.Text + "   do: " + cntrl.kasaRaportyObroty.dataZamkniecia.Value.ToString("dd.MM.yyyy");

            // Loads this register's document kinds into ds.KASARodzajeDok, the list behind
            // cbxRodzajDokumentu.
            cntrl.DajSyRodzDok(ds);

            // The form cannot work without a kind, so it closes before anything else is loaded.
            if (ds.KASARodzajeDok.Rows.Count == 0)
            {
                MessageBox.Show("Brak definicji rodzajów dokumentów kasowych!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            if (cntrl.modulFaktura)
            {
                this.cbxRodzajDokumentu.SelectedValue = cntrl.fakturaSyRodzDokum;
                this.cbxRodzajDokumentu.Enabled = false;
            }

            DSSlowRodzDokum dsSlowRodzDok = new DSSlowRodzDokum();

            KASASlowRodzajeDok.DajWszystko(dsSlowRodzDok);

            // Builds the display text "symbol - name" from the kinds dictionary, or just the
            // symbol when the dictionary has no entry for it.
            foreach (DSObslugaKas.KASARodzajeDokRow r in ds.KASARodzajeDok)
            {
                DSSlowRodzDokum.KASASlowRodzajeDokRow rs = dsSlowRodzDok.KASASlowRodzajeDok.FindBySyRodzDokumentu(r.SyRodzDokumentu);
                if (rs != null)
                {
                    r.CustNazwaRodzDokum = r.SyRodzDokumentu + " - " + rs.NazwaDokumentu;
                }
                else
                {
                    r.CustNazwaRodzDokum = r.SyRodzDokumentu;
                }
            }
            
            // Selecting the first kind overrides the invoice-mode choice above, which is why
            // invoice mode sets it again later.
            this.cbxRodzajDokumentu.SelectedIndex = 0;

            // A register with a dictionary (sySlow) gets the sub-register combo. ZapiszDane uses
            // cbxSlAnal.Visible to decide whether to store and apply the chosen analytic symbol.
            Infra.NFK.FKRejestry rejestr = Infra.NFK.FKRejestry.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru);
            cntrl.SySlowObEw = rejestr.sySlow;
            if (rejestr.sySlow != null)
            {
                cntrl.DajSySyAnalObEw(rejestr.sySlow, ds);
                lblPodrejestr.Visible = true;
                this.cbxSlAnal.Visible = true;
            }



            // Loads the dictionaries for the counterparty selector and preselects the first one
            // when any exist.
            cntrl.DajXNagObEw(ds);
            if (ds.XNagObEw.Rows.Count > 0)
            {
                this.cbxXNagObEw.SelectedIndex = 0;
            }

            // Loads the standard operation texts offered by cbxTresc.
            cntrl.DajTresci(ds);

            // -1 leaves no grid row current, so delete and fetch report "no selection" until the
            // user picks a line.
            this.dgMain.Row = -1;
            this.dtpDataDokumentu.Value = DateTime.Today;
            // The picker refuses dates before the report opened; SprawdzDane checks the same bound
            // again.
            dtpDataDokumentu.MinDate = cntrl.kasaRaportyObroty.dataOtwarcia.Value;

            // Edit mode copies the stored header into the controls and reloads its lines into
            // ds.Pozycje.
            if (edycja)
            {
                this.cbxRodzajDokumentu.SelectedValue = kasaDokumentNaglowek.syRodzDokumentu;
                this.tbxNrDok.Text = kasaDokumentNaglowek.nrDokumentu.ToString();
                if (this.cbxSlAnal.Visible)
                {
                    this.cbxSlAnal.SelectedValue = kasaDokumentNaglowek.syAnalObEw;
                }

                if (kasaDokumentNaglowek.sySlowKthOsoby != null)
                {
                    this.cbxXNagObEw.SelectedValue = kasaDokumentNaglowek.sySlowKthOsoby;
                }

                // The counterparty key is syKth or, if that is null, nrEwidOsoby as text. This
                // matches ZapiszDane, which parses the XKOP key back with int.Parse.
                if (kasaDokumentNaglowek.syKth != null)
                {
                    cmbSyKth2.WybierzKth(kasaDokumentNaglowek.sySlowKthOsoby, kasaDokumentNaglowek.syKth);
                }
                else if (kasaDokumentNaglowek.nrEwidOsoby!=null)
                {
                    cmbSyKth2.WybierzKth(kasaDokumentNaglowek.sySlowKthOsoby, kasaDokumentNaglowek.nrEwidOsoby.ToString());
                }
                this.tbxNazwa.Text = kasaDokumentNaglowek.nazwaKthOsoby;
                this.tbxAdres.Text = kasaDokumentNaglowek.adresKthOsoby;
                this.tbxNazwiskoWplacajacego.Text = kasaDokumentNaglowek.nazwiskoImieKlienta;
                this.tbxNrDowTozsam.Text = kasaDokumentNaglowek.nrDokIdKlienta;
                this.tbxWydanyPrzez.Text = kasaDokumentNaglowek.organWydajacyDokId;

                // A missing rate date falls back to the operation date. Changing this picker
                // raises dteDataKursuWaluty_ValueChanged, which fetches a rate, so the stored rate
                // is set on the next line to win.
                dteDataKursuWaluty.Value = kasaDokumentNaglowek.dataKursuWaluty != null ? kasaDokumentNaglowek.dataKursuWaluty.Value : kasaDokumentNaglowek.dataOperacji.Value;
                numKursWaluty.Value = kasaDokumentNaglowek.kursWaluty.Value;
                
                this.dtpDataDokumentu.Value = kasaDokumentNaglowek.dataOperacji.Value;
                // Clears the grid before loading the saved lines so nothing is doubled.
                ds.Pozycje.Clear();
                cntrl.DajPozycjeDoGrida(kasaDokumentNaglowek.lpPozycjiRaportu.Value, ds);
            }
            else if (cntrl.modulFaktura)
            {
                // Invoice mode locks the kind, dictionary and counterparty, and each invoice row
                // becomes one grid line.
                this.cbxRodzajDokumentu.SelectedValue = cntrl.fakturaSyRodzDokum;
                this.cbxRodzajDokumentu.Enabled = false;
                cbxXNagObEw.Enabled = false;
                cmbSyKth2.Enabled = false;
                for (int i = 0; i < cntrl.fakturaPozycje.Rows.Count; i++)
                {
                    DSObslugaKas.PozycjeRow r = ds.Pozycje.NewPozycjeRow();
                    // Line amount is net plus VAT, parsed from the row's text values; e.g. 100.00
                    // + 23.00 = 123.00.
                    r.KwotaWn = decimal.Parse(cntrl.fakturaPozycje.Rows[i]["NettoWartosc"].ToString()) + decimal.Parse(cntrl.fakturaPozycje.Rows[i]["VatWartosc"].ToString());
                    // Lp runs 1, 2, 3 in invoice order.
                    r.LpOperacji = (short)(i + 1);
                    r.NrDokumentuKth = cntrl.fakturaPozycje.Rows[i]["RejestrFaktur"].ToString() + " " + cntrl.fakturaPozycje.Rows[i]["NrFaktury"].ToString();
                    r.SyDokRozrach = "NA";

                    // Joins the two name parts and cuts them to at most 40 characters.
                    // PadRight(60) keeps Substring(0, 40) from failing on short text: "Item A" + "
                    // " + "" pads to 60, keeps 40, and Trim returns "Item A".
                    r.TrescOperacji = (cntrl.fakturaPozycje.Rows[i]["NazwaPozycji1"].ToString() + " " + cntrl.fakturaPozycje.Rows[i]["NazwaPozycji2"].ToString()).PadRight(60).Substring(0, 40).Trim();

                    ds.Pozycje.AddPozycjeRow(r);
                }
                // The grid and invoice fetch are locked so the lines stay as taken from the
                // invoice.
                btnPobierz.Visible = false;
                dgMain.Enabled = false;
            }

            // The balance base is read after all loading, just before the first display of totals.
            vSaldoKasy = cntrl.DajRazemRaport();

            WyswietlSumy();
        }

        /// <summary>
        /// Recomputes the signed document total and the projected cash balance from the grid, the
        /// selected kind and the stored version of this document.
        /// </summary>
        private void WyswietlSumy()
        {
            vRazemDokument = 0;
            try
            {
                // Any cell whose value is not a boxed decimal throws on the cast and is skipped by
                // the empty catch, so that row adds nothing.
                for (int i = 1; i < dgMain.Rows.Count; i++)
                {
                    try
                    {
                        if (dgMain[i, "KwotaWn"] != null)
                        {

                            vRazemDokument = vRazemDokument + (decimal)dgMain[i, "KwotaWn"];
                        }
                    }

                    catch
                    {
                    }
                }
                if (ds.KASARodzajeDok.FindByOkresOSyRejestruSyRodzDokumentu((short)cntrl.okresO.okresO, cntrl.SyRejestru, cbxRodzajDokumentu.SelectedValue.ToString()).Dzialanie != "P")
                {
                    vRazemDokument = vRazemDokument * -1;
                }
            }
            catch
            {
            }

            KASADokumentyNaglowki kn = null;
            // The header is re-read from the database on every call, so after a save the freshly
            // written header is used.
            if (kasaDokumentNaglowek != null)
            {
                kn = KASADokumentyNaglowki.DajObiekt(cntrl.okresO.okresO, kasaDokumentNaglowek.syRejestru, kasaDokumentNaglowek.nrKolejnyRK.Value, kasaDokumentNaglowek.lpPozycjiRaportu.Value);
            }

            decimal dokument = 0;
            if (kn != null)
                dokument = kn.kwotaWn.Value - kn.kwotaMa.Value;

            // Balance = base + grid total - stored amount. Example: base 1000, stored Wn 200, grid
            // 250 with "P" gives 1050; non-"P" with stored Ma 100 and grid 300 gives 1000 - 300 +
            // 100 = 800. "n2" text is parsed back by the balance checks.
            tbxStanKasy.Text = (vSaldoKasy + vRazemDokument - dokument).ToString("n2");
            tbxStanKasy.Refresh();
            tbxRazemDokument.Text = vRazemDokument.ToString("n2");
            tbxRazemDokument.Refresh();
        }

        private void dteDataKursuWaluty_ValueChanged(object sender, EventArgs e)
        {
            UstalKursWalut();
        }

        /// <summary>
        /// Asks for the average rate of the report's currency on the picker's date, with source
        /// "NBP". A missing average sets 0, and any failure is swallowed, leaving the current
        /// value.
        /// </summary>
        private void UstalKursWalut()
        {
            try
            {
                GarmeTor.XTabKursowWalut tkw = new GarmeTor.CntrlXTabKursowWalut(this.upr).DajKursZBazyLubInternetu(GarmeTor.CntrlXOkresy.okresFirmy.okresO, cntrl.kasaRaportyObroty.syWaluty, "NBP", this.dteDataKursuWaluty.Value.Date);

                this.numKursWaluty.Value = tkw.kursSredni != null ? tkw.kursSredni.Value : 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches between a typed-in payer (empty dictionary value) and a counterparty taken from
        /// the chosen dictionary, clearing name, address and the settlement symbols first.
        /// </summary>
        private void cbxXNagObEw_SelectedValueChanged(object sender, EventArgs e)
        {
            tbxNazwa.Text = "";
            tbxAdres.Text = "";

            ds.FKRozrachTran.Clear();
            
            // With an empty value, name and address are typed by hand, the counterparty picker is
            // off, and the settlement columns and invoice fetch are disabled.
            if (cbxXNagObEw.SelectedValue.ToString() == "")
            {
                dgMain.Cols["SyDokRozrach"].AllowEditing = false;
                dgMain.Cols["NrDokumentuKth"].AllowEditing = false;
                btnPobierz.Enabled = false;
                tbxNazwa.Enabled = true;
                tbxAdres.Enabled = true;
                cmbSyKth2.Enabled = false;
            }
            else
            {
                cmbSyKth2.Enabled = true;
                tbxNazwa.Enabled = false;
                tbxAdres.Enabled = false;

                DSObslugaKas.XNagObEwRow rn = (DSObslugaKas.XNagObEwRow)((DataRowView)bdsNagObEw.Current).Row;

                // Reloads the settlement symbols that cbxSyDok offers.
                cntrl.DajFkRozrachTran(ds);

                // Only an XSLKTH dictionary enables per-line settlement symbol and number and the
                // invoice fetch, and XKOP disables them. Any other table name leaves the previous
                // settings.
                if (rn.Tabela.ToUpper() == "XSLKTH")
                {
                    dgMain.Cols["SyDokRozrach"].AllowEditing = true;
                    dgMain.Cols["NrDokumentuKth"].AllowEditing = true;
                    btnPobierz.Enabled = true;

                }

                if (rn.Tabela.ToUpper() == "XKOP")
                {
                    dgMain.Cols["SyDokRozrach"].AllowEditing = false;
                    dgMain.Cols["NrDokumentuKth"].AllowEditing = false;
                    btnPobierz.Enabled = false;
                }

                // Refills the counterparty picker for the chosen dictionary.
                GetDataXSlKthKontrolka();
            }
        }

        /// <summary>
        /// Loads every entry of the current dictionary into cmbSyKth2. With no current row, another
        /// table name, or an XSLKTH load error, the picker gets an empty list.
        /// </summary>
        private void GetDataXSlKthKontrolka()
        {
            Infra.Standardy.KatalogKth.Kontrahent[] tab = new Infra.Standardy.KatalogKth.Kontrahent[0];

            if (bdsNagObEw.Current != null)
            {
                DSObslugaKas.XNagObEwRow rn = (DSObslugaKas.XNagObEwRow)((DataRowView)bdsNagObEw.Current).Row;
                if (rn.Tabela == "XSLKTH")
                {
                    try
                    {
                        tab = GarmeTor.XSlKth.DajWszystkoJakoKontrahent(rn.SySlow);
                    }
                    catch
                    {
                    }
                }
                else if (rn.Tabela == "XKOP")
                {
                    tab = GarmeTor.XKP.XKOP.DajWszystkoJakoKontrahet(rn.SySlow, false);
                }
            }
            cmbSyKth2.UstawDane(tab);
        }

        /// <summary>
        /// Returns the ds.Pozycje row bound to grid row indexWiersza, or null when that grid row
        /// has no bound item.
        /// </summary>
        private DSObslugaKas.PozycjeRow DajDaneZGrida(int indexWiersza)
        {
            DSObslugaKas.PozycjeRow r = null;

            object dr = dgMain.Rows[indexWiersza].DataSource;
            if (dr != null)
            {
                r = (DSObslugaKas.PozycjeRow)((DataRowView)(dr)).Row;
            }

            return r;
        }

        /// <summary>
        /// Picks the in-cell editor for each column and prepares the cell value. Rows 0 and 1 are
        /// the fixed header rows.
        /// </summary>
        private void dgMain_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {


            if (e.Row > 1)
            {
                if (dgMain.Cols[e.Col].Name == "TrescOperacji")
                {
                    dgMain.Editor = cbxTresc;
                    if (dgMain[e.Row, "TrescOperacji"] != null)
                    {
                        // Adds the current text to FKTresciDekrety when it is missing, so cbxTresc
                        // can show a title that is not among the standard texts.
                        if (ds.FKTresciDekrety.FindByTresc(dgMain[e.Row, "TrescOperacji"].ToString()) == null)
                        {
                            ds.FKTresciDekrety.AddFKTresciDekretyRow("", dgMain[e.Row, "TrescOperacji"].ToString(), "", false, false, "", DateTime.Today, "", DateTime.Today);
                        }
                        cbxTresc.Text = dgMain[e.Row, "TrescOperacji"].ToString();
                    }
                }
                else
                {
                    // The settlement symbol editor is used only while a counterparty can be
                    // chosen.
                    if (cmbSyKth2.Enabled)
                    {
                        if (dgMain.Cols[e.Col].Name == "SyDokRozrach")
                        {
                            dgMain.Editor = cbxSyDok;
                            if (dgMain[e.Row, "SyDokRozrach"] != null)
                            {
                                cbxSyDok.Text = dgMain[e.Row, "SyDokRozrach"].ToString();
                            }
                            else
                            {
                                cbxSyDok.Text = "";
                            }

                        }
                    }
                }
            }

            if (dgMain.Cols[e.Col].Name == "NrDokumentuKth" || dgMain.Cols[e.Col].Name == "SyDokRozrach")
            {
                if (dgMain.Cols[e.Col] == null)
                {
                    dgMain[e.Row, e.Col] = "";
                }
            }

            // A zero amount is cleared so typing starts in an empty cell.
            if (dgMain.Cols[e.Col].Name == "KwotaWn")
            {
                if (dgMain[e.Row, "KwotaWn"].ToString() == "0")
                {
                    dgMain[e.Row, e.Col] = "";
                }
            }
            
        }

        /// <summary>
        /// Recomputes totals after every committed cell edit.
        /// </summary>
        private void dgMain_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            {
                DajDaneZGrida(e.Row);
                WyswietlSumy();
            }
        }
        #endregion

        #region Butony
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Reports errors, shown because ShowErrors is set, on data rows that have an Lp: an empty
        /// title, or an amount that is missing, not positive, or would push the balance below zero.
        /// </summary>
        private void dgMain_GetCellErrorInfo(object sender, C1.Win.C1FlexGrid.GetErrorInfoEventArgs e)
        {
            if (e.Row > 1)
            {
                if (dgMain[e.Row, "LpOperacji"] != null && dgMain[e.Row, "LpOperacji"].ToString().Length > 0)
                {
                    if (dgMain.Cols[e.Col].Name == "TrescOperacji")
                    {
                        if (dgMain[e.Row, e.Col] == null || dgMain[e.Row, e.Col].ToString().Length == 0)
                        {
                            e.ErrorText = "Brak tytułu operacji";
                        }
                    }
                    if (dgMain.Cols[e.Col].Name == "KwotaWn")
                    {
                        try
                        {
                            // A non-decimal cell throws on the cast, and the catch reports it as a
                            // missing amount.
                            if ((decimal)dgMain[e.Row, e.Col] <= 0)
                            {
                                e.ErrorText = "Błędna kwota";
                            }
                            else
                            {
                                // Recomputes totals so the balance tested below reflects this
                                // amount; this happens while the grid asks for error info.
                                WyswietlSumy();
                                if (decimal.Parse(tbxStanKasy.Text) < 0)
                                {
                                    e.ErrorText = "Saldo kasy jest ujemne. Zapisanie niemożliwe.";
                                }
                            }
                        }
                        catch
                        {
                            e.ErrorText = "Brak kwoty";
                        }
                    }
                }
            }
        }



        private void btnUsun_Click(object sender, EventArgs e)
        {
            // Rows 0 and 1 are fixed, so a current row below 2 means no line is selected.
            if (dgMain.Row < 2)
            {
                MessageBox.Show("Nie zaznaczono żadnej pozycji.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("Usunąć zaznaczony wiersz?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Renumbering keeps Lp consecutive; e.g. deleting Lp 2 of 1, 2, 3 leaves 1, 2.
            dgMain.Rows.Remove(dgMain.Row);
            Przenumeruj();
        }
        private void dgMain_AfterDeleteRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            Przenumeruj();
            WyswietlSumy();
        }
        /// <summary>
        /// Numbers the ds.Pozycje rows 1..n in table order. A row whose access throws, such as a
        /// deleted one, is skipped without using up a number.
        /// </summary>
        private void Przenumeruj()
        {
            Int16 nr = 1;
            for (int i = 0; i < ds.Pozycje.Rows.Count; i++)
            {
                try
                {
                    ds.Pozycje[i].LpOperacji = nr;
                    nr++;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Asks before a grid row is deleted; answering No cancels the delete.
        /// </summary>
        private void dgMain_BeforeDeleteRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (MessageBox.Show("Usunąć zaznaczaczony wiersz?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// Validation must pass before saving, and the form closes only when the save commits.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            if (!SprawdzDane())
            {
                return;
            }

            if (ZapiszDane())
            {
                Close();
            }

        }

        /// <summary>
        /// Prints and closes only if the save succeeded; otherwise the form stays open.
        /// </summary>
        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            if (!SprawdzDane())
            {
                return;
            }

            if (ZapiszDane())
            {
                Drukuj();
                Close();
            }
        }
        /// <summary>
        /// Prints by the report position of kasaDokumentNaglowek, which ZapiszDane has just set to
        /// the saved header, so it must run after a successful save.
        /// </summary>
        private void Drukuj()
        {
            FrmWydrukKPKW f = new FrmWydrukKPKW(upr, cntrl, kasaDokumentNaglowek.lpPozycjiRaportu.Value);
            f.Drukuj(this);
        }
        /// <summary>
        /// Works out the number and position, then in one transaction rewrites the header, its
        /// lines, the counters and the report turnover. On any exception it rolls back, shows a
        /// message and returns false.
        /// </summary>
        private Boolean ZapiszDane()
        {
            // Current counterparty dictionary; its Tabela decides how the counterparty key and
            // settlement fields are stored.
            DSObslugaKas.XNagObEwRow rn = (DSObslugaKas.XNagObEwRow)((DataRowView)bdsNagObEw.Current).Row;


            KASAParametry kp = KASAParametry.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru);

            KASADokumentyNaglowki kdn = KASADokumentyNaglowki.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru, cntrl.kasaRaportyObroty.nrKolejnyRK.Value, cntrl.lpPozycjiRaportu);

            KASARodzajeDok kr = KASARodzajeDok.DajObiekt(cntrl.okresO.okresO, cbxRodzajDokumentu.SelectedValue.ToString());
            // The new report position is the last one plus one, e.g. 7 becomes 8. Edit mode
            // replaces it with the existing position inside the transaction.
            int lpPozycjiRaportu = KASADokumentyNaglowki.DajOstatniLpPozycji(cntrl.okresO.okresO, cntrl.SyRejestru, cntrl.kasaRaportyObroty.nrKolejnyRK.Value) + 1;


            // Rate stored when the rate controls are hidden.
            const int kursWaluty = 1;

            int nrDokumentu = 0;
            // If the sub-register combo is shown and its symbol differs from the report's, the
            // controller switches the report to it. This runs before the transaction opens.
            if (cbxSlAnal.Visible)
            {
                if (cntrl.kasaRaportyObroty.syAnalObEw != cbxSlAnal.SelectedValue.ToString())
                {
                    cntrl.ZmienDopiszKasaRaportyObroty(cbxSlAnal.SelectedValue.ToString());
                }
            }



            // A new document gets a number here; an edit keeps its old one, set in the transaction
            // below.
            if (!edycja)
            {
                // Own numbering starts from the kind's last number. Shared numbering starts from
                // the register's last KP or KW number, picked by dzialanie, and writes the result
                // back: last 41 gives 42 and nrOstatniKP becomes 42.
                if (kr.numeracjaWlasna.Value)
                {
                    nrDokumentu = KASADokumentyNaglowki.DajOstatniNrDokumentu(cntrl.okresO.okresO, cntrl.SyRejestru, cbxRodzajDokumentu.SelectedValue.ToString(), kr.nrOstatniDokumentu.Value) + 1;
                }
                else
                {
                    int nrZKas = 0;
                    if (kr.dzialanie.Value == 'P')
                    {
                        nrZKas = kp.nrOstatniKP.Value;
                    }
                    else
                    {
                        nrZKas = kp.nrOstatniKW.Value;
                    }
                    nrDokumentu = KASADokumentyNaglowki.DajOstatniNrDokumentuWspolnaNumeracja(cntrl.okresO.okresO, cntrl.SyRejestru, kr.dzialanie.Value, nrZKas) + 1;

                    if (kr.dzialanie.Value == 'P')
                    {
                        kp.nrOstatniKP = nrDokumentu;
                    }
                    else
                    {
                        kp.nrOstatniKW = nrDokumentu;
                    }
                }
            }


            // All four record classes get the same access object before the connection and
            // transaction are opened on it.
            Infra.Bazy.DostepBd dostep = upr.DajDostepBd();
            KASARaportyObroty.SetBaza(dostep);
            KASAParametry.SetBaza(dostep);
            KASADokumentyNaglowki.SetBaza(dostep);
            KASADokumentyPozycje.SetBaza(dostep);

            dostep.OtworzPolaczenie();

            dostep.OtworzTransakcje();
            try
            {

                // Counters are written first and, in edit mode, the old header is removed, all
                // inside the transaction so a later failure rolls them back together.
                kp.Modyfikuj();
                kr.Modyfikuj();


                // Edit mode reuses the old position and number, then deletes the old header so it
                // can be written again under the same key.
                if (edycja)
                {
                    lpPozycjiRaportu = kasaDokumentNaglowek.lpPozycjiRaportu.Value;
                    nrDokumentu = kasaDokumentNaglowek.nrDokumentu.Value;
                    kasaDokumentNaglowek.Usun();
                }



            kdn = new KASADokumentyNaglowki();
            kdn = new KASADokumentyNaglowki();
            // Header key: period, register, report number and position.
            kdn.okresO = cntrl.okresO.okresO;
            kdn.syRejestru = cntrl.SyRejestru;
            kdn.nrKolejnyRK = cntrl.kasaRaportyObroty.nrKolejnyRK;
            kdn.lpPozycjiRaportu = lpPozycjiRaportu;
            kdn.sySlowObEw = cntrl.kasaRaportyObroty.sySlowObEw;
            kdn.syAnalObEw = cbxSlAnal.Visible ? cbxSlAnal.SelectedValue.ToString() : "";
            kdn.syRodzDokumentu = cbxRodzajDokumentu.SelectedValue.ToString();
            kdn.nrDokumentu = nrDokumentu;
            kdn.dataOperacji = this.dtpDataDokumentu.Value;
            kdn.dzialanie = kr.dzialanie.Value;

            // Chosen dictionary symbol, or the empty value of a typed-in payer.
            kdn.sySlowKthOsoby = (string)this.cbxXNagObEw.SelectedValue;

            // The counterparty key goes to syKth for XSLKTH, and to nrEwidOsoby (parsed as int)
            // for XKOP.
            Infra.Standardy.KatalogKth.Kontrahent kth3 = cmbSyKth2.Value as Infra.Standardy.KatalogKth.Kontrahent;
            if (kth3 != null)
            {

                if (rn.Tabela == "XSLKTH")
                {
                    kdn.syKth = kth3.SyKth;
                }
                else if (rn.Tabela == "XKOP")
                {
                    kdn.nrEwidOsoby = int.Parse(kth3.SyKth);
                }
            }

                // Name and address come from the text boxes, whether typed in or filled from the
                // counterparty.
                kdn.nazwaKthOsoby = tbxNazwa.Text;
                kdn.adresKthOsoby = tbxAdres.Text;
                // The header is written with zero amounts first; after the lines are added, the
                // totals are set and written again with Modyfikuj.
                kdn.kwotaWn = 0;
                kdn.kwotaMa = 0;
                kdn.wskaznikDekretacji = false;
                kdn.wskaznikDrukowania = false;


                // Visible rate controls mean a currency report, so the entered rate and its date
                // are stored; otherwise the rate is 1 and no rate date is set.
                if (dteDataKursuWaluty.Visible)
                {
                    kdn.kursWaluty = (decimal)this.numKursWaluty.Value;
                    kdn.dataKursuWaluty = this.dteDataKursuWaluty.Value;
                }
                else
                {
                    kdn.kursWaluty = kursWaluty;
                }
                kdn.kwotaOperacjiPLN = 0;
                kdn.nazwiskoImieKlienta = this.tbxNazwiskoWplacajacego.Text;
                kdn.rodzDokIdKlienta = "";
                kdn.nrDokIdKlienta = this.tbxNrDowTozsam.Text;
                kdn.organWydajacyDokId = this.tbxWydanyPrzez.Text;
                kdn.operKasjer = upr.Login;
                kdn.nazwiskoImieKasjera = upr.Opis;
                kdn.blokadaEdycji = false;

                kdn.Dopisz();

                // Every line goes to the one side chosen by kr.dzialanie, so one of these totals
                // stays zero.
                Decimal RKwota = 0;
                Decimal RKwotaMa = 0;
                for (int i = 0; i < ds.Pozycje.Rows.Count; i++)
                {

                    KASADokumentyPozycje d = new KASADokumentyPozycje();
                    d.okresO = kdn.okresO;
                    d.syRejestru = kdn.syRejestru;
                    d.nrKolejnyRK = kdn.nrKolejnyRK;
                    d.lpPozycjiRaportu = kdn.lpPozycjiRaportu;
                    d.lpOperacji = ds.Pozycje[i].LpOperacji;
                    // Grid amounts are always held in KwotaWn; for a kind other than 'P' they are
                    // stored as kwotaMa.
                    if (kr.dzialanie == 'P')
                    {
                        d.kwotaWn = ds.Pozycje[i].KwotaWn;
                        d.kwotaMa = 0;
                        RKwota = RKwota + ds.Pozycje[i].KwotaWn;
                    }
                    else
                    {
                        d.kwotaWn = 0;
                        d.kwotaMa = ds.Pozycje[i].KwotaWn;
                        RKwotaMa = RKwotaMa + ds.Pozycje[i].KwotaWn;
                    }
                    d.trescOperacji = ds.Pozycje[i].TrescOperacji;
                    // Settlement symbol and number are kept only for an XSLKTH dictionary and
                    // stored empty otherwise.
                    if(rn.Tabela.ToUpper()=="XSLKTH")
                    {
                        d.syDokRozrach = ds.Pozycje[i].SyDokRozrach;
                        d.nrDokumentuKth = ds.Pozycje[i].NrDokumentuKth;
                    }
                    else
                    {
                        d.syDokRozrach = "";
                        d.nrDokumentuKth = "";
                    }
                    d.infoDotyczy = "";
                    d.sySlowDotyczy = "";
                    d.syAnalDotyczy = "";

                    d.operKasjer = upr.Login;
                    d.nazwiskoImieKasjera = upr.Opis;

                    d.Dopisz();
                }

                kdn.kwotaWn = RKwota;
                kdn.kwotaMa = RKwotaMa;
                // PLN amount is (Wn + Ma) times the rate, rounded to 2 places away from zero. E.g.
                // 123.45 x 4.1234 = 509.03373 gives 509.03, and a product of 10.005 gives 10.01.
                kdn.kwotaOperacjiPLN = Math.Round((RKwota + RKwotaMa) * kdn.kursWaluty.Value, 2, MidpointRounding.AwayFromZero);



                kdn.Modyfikuj();


                // The form and controller now point at the saved header, which Drukuj and
                // WyswietlSumy use, before the controller recounts report turnover.
                kasaDokumentNaglowek = kdn;
                cntrl.lpPozycjiRaportu = kdn.lpPozycjiRaportu.Value;
                cntrl.ZliczObrotyKasy();


                // Report turnover is updated if the report row exists and inserted otherwise.
                if (KASARaportyObroty.CzyIstnieje(cntrl.okresO.okresO, cntrl.SyRejestru, cntrl.kasaRaportyObroty.nrKolejnyRK.Value, cntrl.kasaRaportyObroty.sySlowObEw, cntrl.kasaRaportyObroty.syAnalObEw))
                {
                    cntrl.kasaRaportyObroty.Modyfikuj();
                }
                else
                {
                    cntrl.kasaRaportyObroty.Dopisz();
                }

                // The commit comes only after every write above; the connection is closed after
                // the try block.
                dostep.ZamknijTransakcje(true);

            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back, the connection closed, and the form
                // stays open.
                dostep.ZamknijTransakcje(false);
                dostep.ZamknijPolaczenie();
                MessageBox.Show("Aktualizacja nie powiodła się." + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            dostep.ZamknijPolaczenie();
            return true;
        }

        /// <summary>
        /// Commits grid edits, then checks lines, payer name, date range and resulting balance in
        /// that order. It shows the first failure and returns false.
        /// </summary>
        private bool SprawdzDane()
        {
            // Finishes a pending cell edit first so the checks below see its value.
            dgMain.FinishEditing();
            
            Boolean ok = true;

            try
            {
                ((CurrencyManager)BindingContext[dgMain.DataSource, dgMain.DataMember]).EndCurrentEdit();
                // AcceptChanges marks all rows unchanged. An exception here or in EndCurrentEdit
                // counts as invalid input.
                ds.Pozycje.AcceptChanges();
            }
            catch (Exception)
            {
                ok = false;
            }

            
            if (ok)
            {
                for (int i = 0; i < ds.Pozycje.Rows.Count; i++)
                {

                    // Every line needs a title and a positive amount.
                    if (ds.Pozycje[i].TrescOperacji == null || ds.Pozycje[i].TrescOperacji.Length == 0 || ds.Pozycje[i].KwotaWn <= 0)
                    {
                        ok = false;
                    }
                }
            }

            if (!ok)
            {
                MessageBox.Show("Występują błędy we wprowadzonych operacjach. Zapisanie jest niemożliwe.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // This runs after the line check, so an empty grid passes that check and gets this
            // message.
            if (ds.Pozycje.Rows.Count == 0)
            {
                MessageBox.Show("Brak operacji.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (tbxNazwa.Text == null || tbxNazwa.Text.Length == 0)
            {
                MessageBox.Show("Brak informacji komu został wystawiony dokument.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            // The document date may be neither in the future nor before the report's opening date.
            if (dtpDataDokumentu.Value > DateTime.Today)
            {
                MessageBox.Show("Błędna data", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (dtpDataDokumentu.Value < cntrl.kasaRaportyObroty.dataOtwarcia.Value)
            {
                MessageBox.Show("Data dokumentu wczesniejsza niż data otwarcia raportu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Recomputes the balance and parses its "n2" text; a negative result blocks the save.
            WyswietlSumy();
            if (decimal.Parse(tbxStanKasy.Text) < 0)
            {
                MessageBox.Show("Saldo kasy jest ujemne. Zapisanie niemożliwe.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

	        return true;
        }

        /// <summary>
        /// Selects the whole amount when its editor opens, so typing replaces it.
        /// </summary>
        private void dgMain_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (dgMain.Cols[e.Col].Name == "KwotaWn")
            {
                (dgMain.Editor as TextBox).SelectAll();
            }
        }

        /// <summary>
        /// Sets up a new line. Lp is the grid row minus 1, so the first data row (row 2) gets 1;
        /// text fields start empty and the amount at 0.
        /// </summary>
        private void dgMain_AfterAddRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            dgMain[e.Row, "LpOperacji"] = (short)(e.Row - 1);

            dgMain[e.Row, "TrescOperacji"] = "";
            dgMain[e.Row, "SyDokRozrach"] = "";
            dgMain[e.Row, "NrDokumentuKth"] = "";

            dgMain[e.Row, "KwotaWn"] = 0;

            // From the second line on, the title is copied from the line above.
            if (e.Row > 2)
            {
                dgMain[e.Row, "TrescOperacji"] = dgMain[e.Row - 1, "TrescOperacji"];
            }
        }

        /// <summary>
        /// Fills lines from unpaid settlement documents chosen through cntrl.WybierzDokumenty,
        /// using the selected line's title and symbol and the chosen counterparty.
        /// </summary>
        private void btnPobierz_Click(object sender, EventArgs e)
        {
            if (dgMain.Row < 2)
            {
                MessageBox.Show("Zaznacz pozycję dla której chcesz pobrać dane o niezapłaconych rozrachunkach", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            DSObslugaKas.PozycjeRow r = DajDaneZGrida(dgMain.Row);
            // This second check covers a selected row that has no bound line.
            if (r == null || dgMain.Row < 2)
            {
                MessageBox.Show("Zaznacz pozycję dla której chcesz pobrać dane o niezapłaconych rozrachunkach", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (r.TrescOperacji == null || r.TrescOperacji == "")
            {
                MessageBox.Show("Brak treści dokumentu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (r.SyDokRozrach == null || r.SyDokRozrach == "")
            {
                MessageBox.Show("Wybierz symbol dokumentu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Infra.Standardy.KatalogKth.Kontrahent kth3 = cmbSyKth2.Value as Infra.Standardy.KatalogKth.Kontrahent;
            if (kth3 == null)
            {
                MessageBox.Show("Wybierz kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A null result means nothing was found, and it is reported as information.
            DataTable tab = cntrl.WybierzDokumenty(r, cbxXNagObEw.SelectedValue.ToString(), kth3.SyKth, this);

            if (tab == null)
            {
                MessageBox.Show("Brak nierozrachowanych dokumentów", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The first marked document fills the selected line; each later one becomes a new line
            // with the same title.
            Boolean pierwszy = true;

            for (int i = 0; i < tab.Rows.Count; i++)
            {
                if (bool.Parse(tab.Rows[i]["DoRaportu"].ToString()))
                {
                    if (pierwszy)
                    {
                        pierwszy = false;
                        r.KwotaWn = decimal.Parse(tab.Rows[i]["Kwota"].ToString());
                        r.NrDokumentuKth = tab.Rows[i]["NrDokumentu"].ToString();
                        r.SyDokRozrach = tab.Rows[i]["SyDokRozrach"].ToString();
                    }
                    else
                    {
                        // Lp here is the source row index, e.g. 2; Przenumeruj below replaces it
                        // with the line's place in the table.
                        ds.Pozycje.AddPozycjeRow((short)i, decimal.Parse(tab.Rows[i]["Kwota"].ToString()), tab.Rows[i]["SyDokRozrach"].ToString(), tab.Rows[i]["NrDokumentu"].ToString(), r.TrescOperacji);
                    }
                }
            }
            Przenumeruj();
            WyswietlSumy();
        }

        /// <summary>
        /// Shows the kind's dictionary name, or empty text when the kind is not found.
        /// </summary>
        private void cbxRodzajDokumentu_SelectedIndexChanged(object sender, EventArgs e)
        {
            KASASlowRodzajeDok swrd = KASASlowRodzajeDok.DajObiekt(this.cbxRodzajDokumentu.SelectedValue.ToString());

            tbxNazwaRodzDok.Text = swrd != null ? swrd.nazwaDokumentu : "";

        }

        /// <summary>
        /// Przycisk szukania kontrahenta: dla słownika kontrahentów (XSLKTH) okno wyszukiwania słownika, a
        /// wybrany kontrahent staje się wartością listy.
        /// </summary>
        private void cmbSyKth2_BtnSzukajClick(object sender, EventArgs e)
        {
            // Nothing happens without a current dictionary row.
            if (bdsNagObEw.Current == null)
                return;
            DSObslugaKas.XNagObEwRow rn = (DSObslugaKas.XNagObEwRow)((DataRowView)bdsNagObEw.Current).Row;
            if (rn.Tabela != "XSLKTH")
                return;
            GarmeTor.Counterparty k = new GarmeTor.CntrlXSlKth(upr).Szukaj(new string[] { rn.SySlow }, this);
            if (k != null)
                cmbSyKth2.WybierzKth(k.sySlow, k.Symbol);
        }

        /// <summary>
        /// Fills name and address from the chosen counterparty. It returns at once while the picker
        /// is disabled, leaving the text boxes as they are.
        /// </summary>
        private void cmbSyKth2_ValueChanged(object sender, EventArgs e)
        {
            if (!cmbSyKth2.Enabled)
            {
                return;
            }

            Infra.Standardy.KatalogKth.Kontrahent kth3 = null;
            if (!cmbSyKth2.ValueIsDbNull)
            {
                kth3 = cmbSyKth2.Value as Infra.Standardy.KatalogKth.Kontrahent;
            }
            if (kth3 != null)
            {

                DSObslugaKas.XNagObEwRow rn = (DSObslugaKas.XNagObEwRow)((DataRowView)bdsNagObEw.Current).Row;
                if (rn.Tabela == "XSLKTH")
                {
                    try
                    {
                        GarmeTor.XSlKth k = GarmeTor.XSlKth.DajObiekt(kth3.SySlow, kth3.SyKth);
                        // The name is six name parts joined by single spaces, so empty parts leave
                        // extra spaces.
                        tbxNazwa.Text = k.naKth1 + " " + k.naKth2 + " " + k.naKth3 + " " + k.naKth4 + " " + k.naKth5 + " " + k.naKth6;
                        // Address: postal code and postal town (omitted for id 0), the locality
                        // after a comma only if non-zero and different, then ", street number",
                        // plus "/unit" if present. E.g. code 00-001, same town and locality id,
                        // street S 3, no unit gives "00-001 <town>, S 3".
                        tbxAdres.Text = k.kodPoczt + " " + (k.idPocztaMiejsc == 0 ? "" : GarmeTor.XSlMiast.DajObiekt(k.idPocztaMiejsc).nMiasta) + (k.idMiejscowosc == 0 ? "" : (k.idMiejscowosc == k.idPocztaMiejsc ? "" : ", " + GarmeTor.XSlMiast.DajObiekt(k.idMiejscowosc).nMiasta)) + ", " + k.ulica + " " + k.nrDomu + (k.nrLokalu.Length > 0 ? "/" + k.nrLokalu : "");
                    }
                    catch
                    {
                        // Any lookup or formatting error blanks both fields.
                        tbxNazwa.Text = tbxAdres.Text = "";
                    }
                }
                else if (rn.Tabela == "XKOP")
                {
                    try
                    {
                        // The XKOP key is numeric, so the text symbol is parsed back to int.
                        GarmeTor.XKP.XKOP k = GarmeTor.XKP.XKOP.DajObiekt(kth3.SySlow, int.Parse(kth3.SyKth));
                        tbxNazwa.Text = k.imie1 + " " + k.imie2 + " " + k.nazwisko;
                        tbxAdres.Text = k.adStKod + " " + (k.adStNrMiasta == 0 ? "" : GarmeTor.XSlMiast.DajObiekt(k.adStNrMiasta).nMiasta) + ", " + k.adStUlica + " " + k.adStNrDomu + (k.adStNrMiesz.Length > 0 ? "/" + k.adStNrMiesz : "");
                    }
                    catch
                    {
                        tbxNazwa.Text = tbxAdres.Text = "";
                    }
                }
                else
                {
                    // Any other table name clears both fields.
                    tbxNazwa.Text = tbxAdres.Text = "";
                    return;
                }
            }
            else
            {
                tbxNazwa.Text = tbxAdres.Text = "";
            }

        }
        #endregion
    }
}
