/*
 * Lists invoice headers in the upper grid and, through a BindingSource bound to a relation of the
 * typed dataset, the positions of the current header in the lower grid. DajDaneGrida is the single
 * load path: it copies the operator choice and the date range into the controller, refills the
 * dataset, rebinds the positions and applies the unpaid-only filter. Every change of a criterion
 * goes through ZgasPanele, which hides the data and shows the refresh button, so a stale list is
 * never on screen. Add, change, delete and payment actions hand off to other controllers, then
 * reload and try to return to the same row. Both reports rebuild a row list from the filtered
 * headers and call Wydrukuj, whose PrintSection handlers add up the shared totals that Wydrukuj
 * resets first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using System.IO;
using System.Collections;
using C1.Win.C1Report;
using Infra.Standardy;
using Wydruki.Prezentacja;

namespace Faktura
{
    public partial class FrmListaFaktur : Form
    {
        /// <summary>
        /// Permissions of the logged-in operator. They decide which buttons are visible and are
        /// passed on to every controller this form creates.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Holds the query criteria that DajDaneGrida fills in and the mode flags
        /// (tylkoPrzegladanie, czynsze, wyslijEMail). FrmZaleglosciKth writes the chosen contractor
        /// and the mail data into it.
        /// </summary>
        CntrlListaFaktur cntrl;
        /// <summary>
        /// First non-empty currency symbol met in the detail section of the contractor report. It
        /// is written into that report's footer and cleared by Wydrukuj before each print.
        /// </summary>
        String symbolWalutyWydrukKth = "";
        /// <summary>
        /// Running total that the PrintSection handlers build while a report renders. Wydrukuj sets
        /// it to zero first, so totals never carry over from one print to the next.
        /// </summary>
        decimal suma;
        /// <summary>
        /// Part of the repDetale total coming from rows whose days-overdue field is above zero.
        /// </summary>
        decimal sumaPoTerminie;
        /// <summary>
        /// Grid styles for rows whose amount is zero: plain yellow for other rows, khaki and bold
        /// for the current row.
        /// </summary>
        C1.Win.C1FlexGrid.CellStyle stylZolty;
        C1.Win.C1FlexGrid.CellStyle stylZoltyBold;
        /// <summary>
        /// True only when the PARAGONBEZFAKTURY parameter exists and equals "T". grid_RowColChange
        /// then disables printing for invoices in fiscal registers.
        /// </summary>
        bool vParagonBezFaktury = false;
        /// <summary>
        /// Filled from the two '|'-separated parts of the PARAGONKONTRAHENT parameter. Both stay
        /// empty unless there are exactly two parts.
        /// </summary>
        string vParagonSySlow = "";
        string vParagonSyKth = "";

        /// <summary>
        /// Only builds the form and reads parameters; no data is loaded until the Shown handler
        /// runs.
        /// </summary>
        internal FrmListaFaktur(Uprawnienia pUpr, CntrlListaFaktur pCntrl)
        {
            InitializeComponent();
            // Mono's BindingSource drops a relation DataMember set while its parent initializes: set again.
            bdsFaktPoz.DataMember = "FAFaktNag_FAFaktPoz_FK1";
            upr = pUpr;
            cntrl = pCntrl;
            this.infraFormExtender1.ExtendForm();
            // Both styles start as copies of the Normal style, so they differ from it only in the
            // colours and font set here.
            stylZolty = grid.Styles.Add("stylZolty", grid.Styles.Normal);
            stylZolty.BackColor = Color.Yellow;
            stylZolty.ForeColor = Color.Black;
            stylZoltyBold = grid.Styles.Add("stylZoltyBold", grid.Styles.Normal);
            stylZoltyBold.BackColor = Color.Khaki;
            stylZoltyBold.ForeColor = Color.Black;
            stylZoltyBold.Font = new Font(grid.Styles.Normal.Font.Name, grid.Styles.Normal.Font.Size, FontStyle.Bold);
            // If the parameter is missing, vParagonBezFaktury keeps its default of false.
            FAParGlob glob = (FAParGlob)FAParGlob.DajObiekt("PARAGONBEZFAKTURY");
            if (glob != null)
            {
                vParagonBezFaktury = glob.wartoscParam == "T";
            }
            glob = (FAParGlob)FAParGlob.DajObiekt("PARAGONKONTRAHENT");
            if (glob != null)
            {
                // Splitting "A|B" gives two parts, so the first becomes the dictionary symbol and
                // the second the contractor symbol. "A" alone, or "A|B|C", leaves both fields
                // empty.
                String[] sy = glob.wartoscParam.Split('|');
                if (sy.Length == 2)
                {
                    vParagonSySlow = sy[0];
                    vParagonSyKth= sy[1];
                }
            }
        }

        /// <summary>
        /// Shows or hides the grid's own filter row. Reloads and ZgasPanele untick or hide it, so a
        /// filter typed there never outlives a refresh.
        /// </summary>
        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            grid._WidocznyWierszFiltra = this.checkFiltr.Checked;
        }

        /// <summary>
        /// Sets the window bounds, then the visibility of controls from the mode, the rights and
        /// the global parameters, then the default dates, and loads last. DajDaneGrida has to come
        /// last: the Checked and Value changes made here fire handlers that call ZgasPanele and
        /// hide the grids, and the load makes them visible again.
        /// </summary>
        private void FrmListaFaktur_Shown(object sender, EventArgs e)
        {
            // Centred on the screen, the window keeps its left and top edges on it, as on .NET; Mono centres it
            // without that, and with Mono's font the list is wider than a 1280-pixel screen (it opened at x = -28):
            // it is narrowed to the screen, so that its buttons at the right stay on it too.
            Rectangle ekran = Screen.FromControl(this).WorkingArea;
            // Only the left and top edges are clamped and the width capped; the height is kept. A
            // window 1300 wide at x = -28 on a 1280-wide screen ends up at x = 0 with width 1280.
            Bounds = new Rectangle(Math.Max(Left, ekran.Left), Math.Max(Top, ekran.Top), Math.Min(Width, ekran.Width), Height);
            // Browse-only mode hides every editing button and forces the list of all operators.
            // Setting the radio button raises its handler, which DajDaneGrida later undoes.
            if (cntrl.tylkoPrzegladanie == true)
            {
                infraForm5Buttons1.btnUsun.Visible = false;
                infraForm5Buttons1.btnDopisz.Visible = false;
                infraForm5Buttons1.btnZmien.Visible = false;
                rbnWszystkie.Checked = true;
                rbnWszystkie.Visible = false;
                rbnOperatora.Visible = false;
            }
            else
            {
                // All three editing buttons depend on the same single right.
                infraForm5Buttons1.btnUsun.Visible = upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK", "EDYCJA");
                infraForm5Buttons1.btnDopisz.Visible = upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK", "EDYCJA");
                infraForm5Buttons1.btnZmien.Visible = upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK", "EDYCJA");
            }

            FAParGlob parMdf = (FAParGlob)FAParGlob.DajObiekt("FK-MDF");
            // When the parameter is missing or is not "MDF", all payment-related UI is hidden.
            // Unticking cbOtwarte also clears the header filter through its handler, so
            // DajDaneGrida later shows every invoice.
            if (parMdf == null || parMdf.wartoscParam != "MDF")
            {
                this.cbOtwarte.Visible = false;
                this.cbOtwarte.Checked = false;
                grid.Cols["Zaplaty"].Visible = false;
                grid.Cols["IleDniPoTerm"].Visible = false;
                this.btnZaplaty.Visible = false;
                menuPodstawowe.Items["raporty"].Visible = false;
            }

            // The seller column stays visible only when this parameter equals "T".
            if (FAParGlob.DajObiekt("CZYTAJSPRZEDAWCA").wartoscParam != "T")
            {
                grid.Cols["SPRZEDAWCA"].Visible = false;   
            }


            // In this mode the same columns carry other data: the locality column is relabelled as
            // the premises address and the currency-symbol column as the contract number.
            if (cntrl.czynsze == true)
            {
                this.Text = "Opłaty";
                this.infraForm5Buttons1.BtnDrukuj.Visible = false;
                grid.Cols["Sporzadzil"].Visible = false;
                grid.Cols["PlatnikMiejscowosc"].Width = 250;
                grid.Cols["PlatnikMiejscowosc"].Caption = "Adres lokalu";
                grid.Cols["WalutaKwota"].Caption = "Opłata";
                grid.Cols["PlatnikSyKraj"].Visible = false;
                grid.Cols["WalutaSymbol"].Caption = "NrUmowy";
                grid.Cols["WalutaSymbol"].Width = 90;
                grid.Cols["WalutaSymbol"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                dgPozycje.Cols["SyZak"].Visible = false;
                dgPozycje.Cols["SyMag"].Visible = false;

            }

            // If reading the parameter or the columns throws, the exception is swallowed and the
            // positions grid keeps its designed layout.
            try
            {
                if (FAParGlob.DajObiekt("CZYUPUSTZAMIASTNAZWY").wartoscParam == "T")
                {
                    // The position column is narrowed by 35 pixels to make room for the discount
                    // column shown next.
                    dgPozycje.Cols["Pozycja"].Width = dgPozycje.Cols["Pozycja"].Width-35;
                    dgPozycje.Cols["UpustProcent"].Visible = true;
                }
            }
            catch { }

            // The default range runs from two calendar months before today up to today. Both
            // assignments raise ValueChanged and so ZgasPanele.
            this.dataOD.Value = DateTime.Today.AddMonths(-2);
            this.dataDO.Value = DateTime.Today;
            // Puts the operator's login into the label, so the user sees whose invoices "only
            // operator" means.
            this.rbnOperatora.Text = "Tylko operatora " + upr.Login;
            DajDaneGrida();
        }

        /// <summary>
        /// Reloads all data from the current criteria and shows the panels again; every action that
        /// changes data calls it afterwards.
        /// </summary>
        private void DajDaneGrida()
        {
            grid.Visible = true;
            this.panel3.Visible = true;
            this.panel2.Visible = true;
            this.btnPokaz.Visible = false;
            // The controller filters by operator unless "all operators" is ticked.
            cntrl.fakturyTylkoOperatora = !rbnWszystkie.Checked;
            if (cbZaOkres.Checked == true)
            {
                cntrl.dataOD = dataOD.Value;
                cntrl.dataDO = dataDO.Value;
            }
            else
            {
                // With the period unticked, a fixed start in 2000 and the end of next year stand
                // in for "any date".
                cntrl.dataOD = new DateTime(2000, 1, 1);
                cntrl.dataDO = new DateTime(DateTime.Today.Year + 1, 12, 31);
            }
            // The controller fills the headers and positions tables of ds.
            cntrl.DajDaneDoGrida(ds);
            // Mono binds a relation over a BindingSource only once the parent has rows: bound again after the load
            // (till then the positions' source shares the invoices' list and resets its filter).
            bdsFaktPoz.DataMember = "";
            bdsFaktPoz.DataMember = "FAFaktNag_FAFaktPoz_FK1";
            // The DataView expression compares two columns of the same row. Rows whose amount
            // equals the paid sum drop out of the list; the positions grid follows the current
            // header that remains.
            if (cbOtwarte.Checked == true)
            {
                bdsFaktNag.Filter = "WalutaKwota<>Zaplaty";
            }
            else
            {
                bdsFaktNag.Filter = "";
            }
            // Unticking raises checkFiltr_CheckedChanged, which hides the grid's filter row.
            checkFiltr.Checked = false;
        }

        /// <summary>
        /// The filter applies at once to the rows already loaded. ZgasPanele still hides the list
        /// until the user asks for a refresh.
        /// </summary>
        private void cbOtwarte_CheckedChanged(object sender, EventArgs e)
        {
            ZgasPanele();
            if (cbOtwarte.Checked == true)
            {
                bdsFaktNag.Filter = "WalutaKwota<>Zaplaty";
            }
            else
            {
                bdsFaktNag.Filter = "";
            }
            this.btnPokaz.Visible = true;
        }

        /// <summary>
        /// Unticks the filter row before reloading; DajDaneGrida does the same at its end.
        /// </summary>
        private void btnPokaz_Click(object sender, EventArgs e)
        {
            checkFiltr.Checked = false;
            DajDaneGrida();
        }

        /// <summary>
        /// The date pickers are shown only while the period restriction is on. Their values are
        /// kept while hidden, but DajDaneGrida ignores them then.
        /// </summary>
        private void cbZaOkres_CheckedChanged(object sender, EventArgs e)
        {
            ZgasPanele();
            this.dataOD.Visible = this.cbZaOkres.Checked;
            this.dataDO.Visible = this.cbZaOkres.Checked;
        }

        /// <summary>
        /// Called on every change of a criterion. It hides both grids and the button panel and
        /// shows the refresh button, so no list is on screen that does not match the criteria.
        /// </summary>
        private void ZgasPanele()
        {
            grid.Visible = false;
            this.panel3.Visible = false;
            this.panel2.Visible = false;
            this.btnPokaz.Visible = true;
            grid._WidocznyWierszFiltra = false;
        }

        private void dataOD_ValueChanged(object sender, EventArgs e)
        {
            ZgasPanele();
        }

        private void dataDO_ValueChanged(object sender, EventArgs e)
        {
            ZgasPanele();
        }

        /// <summary>
        /// Remembers the row number, opens invoice entry through its own controller, reloads, and
        /// returns to the same row. If that row no longer exists and setting it throws, the last
        /// row is chosen.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            int biezacyWiersz = grid.Row;
            new CntrlWystawianieFaktur(upr) { czynsz = cntrl.czynsze }.Dopisz();
            DajDaneGrida();
            try
            {
                grid.Row = biezacyWiersz;
            }
            catch
            {
                grid.Row = grid.Rows.Count - 1;
            }
            checkFiltr.Checked = false;
        }

        /// <summary>
        /// Runs its checks in order, each one stopping silently or with a message: a selected row,
        /// rights to the register, the user's confirmation, not posted to FK, not in czynsze mode,
        /// no fiscal receipt, no warehouse positions, no corrections. Only then does it delete
        /// inside a transaction.
        /// </summary>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            if (grid._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            CntrlFAOper_Rejestr cntrlUsOperRejUpr = new CntrlFAOper_Rejestr(upr);
            if (!cntrlUsOperRejUpr.CzyOperMaPrawoDoRejestru(grid._BiezacyRekord["RejestrFaktur"].ToString()))
            {
                MessageBox.Show("Operator nie ma uprawnień do tego rejestru - usuwanie niemożliwe", "Uwaga", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
            {
                return;
            }
            int biezacyWiersz = grid.Row;
            // An invoice is identified by four columns: register, number, year and month of sale.
            // The same key is used in every handler here.
            FAFaktNag faktura = FAFaktNag.DajObiekt(grid._BiezacyRekord["RejestrFaktur"].ToString(), int.Parse(grid._BiezacyRekord["NrFaktury"].ToString()),
                int.Parse(grid._BiezacyRekord["RokSprzedazy"].ToString()), int.Parse(grid._BiezacyRekord["MiesiacSprzedazy"].ToString()));
            if (faktura.przetranDoFK.Value == true)
            {
                MessageBox.Show("Faktura została już zaksięgowana - usuwanie niemożliwe",
                    "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cntrl.czynsze == true)
            {
                MessageBox.Show("Dokument został wystawiony w module CZYNSZ - usuwanie niemożliwe",
                "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataSet pozycje = new DataSet();
            FAFaktPoz.DajPozycjeFaktury(faktura.rejestrFaktur, (int)faktura.nrFaktury, (int)faktura.rokSprzedazy, (int)faktura.miesiacSprzedazy, pozycje);
            FAParGlob glob = (FAParGlob)FAParGlob.DajObiekt("DFTYLKOTEST");
            bool dftylkotesty = false;
            if (glob != null)
            {
                dftylkotesty = (glob.wartoscParam == "T");
            }
            // A fiscal receipt blocks deletion only when the invoice has positions and the
            // DFTYLKOTEST parameter is not "T".
            if (faktura.nrParag.Value > 0 && pozycje.Tables["FAFaktPoz"].Rows.Count > 0 && dftylkotesty == false)
            {
                MessageBox.Show("Faktura ma wystawiony paragon fiskalny - usuwanie niemożliwe", "Uwaga", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            foreach (DataRow row in pozycje.Tables["FAFaktPoz"].Rows)
            {
                FAFaktPoz fapoz = FAFaktPoz.DataRow2FAFaktPoz(row);
                // Any single position with this price-list code stops the deletion; the user has
                // to remove such positions through the change dialog.
                if(fapoz.kodCennika == "MELVONIA")
                {
                    MessageBox.Show("Faktura zawiera pozycje z magazynu." + Environment.NewLine + "Wybierz 'Zmień' i usuń pozycje z magazynu.",
                    "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // The same DataSet is reused for the corrections, so its position rows are cleared
            // first.
            pozycje.Clear();

            FAKorNag.DajWszystkoDlaFaktury(faktura.rejestrFaktur, (int)faktura.nrFaktury, (int)faktura.rokSprzedazy, (int)faktura.miesiacSprzedazy, pozycje);
            if (pozycje.Tables["FAKorNag"].Rows.Count > 0)
            {
                MessageBox.Show("Do faktury została już wystawione korekty - usuwanie niemożliwe", "Uwaga", MessageBoxButtons.OK,
                 MessageBoxIcon.Warning);
                return;
            }
            DostepBd bd2 = upr.DajDostepBd();
            bd2.OtworzPolaczenie();
            bd2.OtworzTransakcje();
            bool usunieto = false;
            try
            {
                // Each additional-info row of the invoice points to an advance invoice. That
                // advance is marked as not settled again before the deletion; references that no
                // longer resolve are skipped.
                DataSet dsPozZal = new DataSet();
                FAFaktPozDodInfo.DajWszystkoDlaFaktury(faktura.rejestrFaktur, (int)faktura.nrFaktury, (int)faktura.rokSprzedazy, (int)faktura.miesiacSprzedazy, dsPozZal);
                foreach (DataRow row in dsPozZal.Tables["FAFaktPozDodInfo"].Rows)
                {
                    FAFaktNagDodInfo fadodinfoZal = FAFaktNagDodInfo.DajObiekt(row["RejestrFakturZal"].ToString(),
                    int.Parse(row["NrFakturyZal"].ToString()), int.Parse(row["RokSprzedazyZal"].ToString()), int.Parse(row["MiesiacSprzedazyZal"].ToString()));
                    if (fadodinfoZal != null)
                    {
                        fadodinfoZal.rozliczonaZaliczka = false;
                        fadodinfoZal.Modyfikuj();
                    }
                }
                faktura.Usun();
                bd2.ZamknijTransakcje(true);
                bd2.ZamknijPolaczenie();
                // Set only after the commit and the closing of the connection, so the catch block
                // can tell a failed deletion from a failed reload.
                usunieto = true;
                DajDaneGrida();
                try
                {
                    grid.Row = biezacyWiersz;
                }
                catch
                {
                    grid.Row = grid.Rows.Count - 1;
                }
            }
            catch
            {
                // The deletion is already committed and the connection closed; only the reload
                // failed, so there is nothing to roll back and no failure to report.
                if (usunieto)
                {
                    return;
                }
                // Reached only when something before the commit threw: the transaction is rolled
                // back and the failure reported.
                bd2.ZamknijTransakcje(false);
                bd2.ZamknijPolaczenie();
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        /// <summary>
        /// Uses the same checks as deletion, but in browse-only mode the register, posting, fiscal
        /// and correction checks are skipped, so any invoice can be opened for viewing.
        /// </summary>
        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (grid._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            CntrlFAOper_Rejestr cntrlUsOperRejUpr = new CntrlFAOper_Rejestr(upr);
            if ((!cntrl.tylkoPrzegladanie)&&
                (!cntrlUsOperRejUpr.CzyOperMaPrawoDoRejestru(grid._BiezacyRekord["RejestrFaktur"].ToString())))
            {
                MessageBox.Show("Operator nie ma uprawnień do tego rejestru - modyfikacja niemożliwa", "Uwaga", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            int biezacyWiersz = grid.Row;
            FAFaktNag faktura = FAFaktNag.DajObiekt(grid._BiezacyRekord["RejestrFaktur"].ToString(), int.Parse(grid._BiezacyRekord["NrFaktury"].ToString()),
                int.Parse(grid._BiezacyRekord["RokSprzedazy"].ToString()), int.Parse(grid._BiezacyRekord["MiesiacSprzedazy"].ToString()));
            // A posted invoice can still be changed by an operator with the EDYCJAZAKS right, who
            // is only reminded to tell the FK department. Without that right the handler stops
            // here.
            if (faktura.przetranDoFK.Value == true  && (!cntrl.tylkoPrzegladanie) )
            {
                if (upr.CzyUprawniony("FAKT", "FAKTURY", "EDYCJAZAKS") == true)
                {
                    MessageBox.Show("Faktura o podanym numerze jest już zaksięgowana." + Environment.NewLine + 
                        "Pamiętaj, żeby o zmianach  powiadomić dział FK.",
                        "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Faktura o podanym numerze jest już zaksięgowana." + Environment.NewLine +
                        "Modyfikacja niemożliwa - brak uprawnień",
                        "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            if (FARejFakt.DajObiekt(faktura.rejestrFaktur).rejFiskal.Value == true && (!cntrl.tylkoPrzegladanie))
            {
                MessageBox.Show("Faktura fiskalna - modyfikacja niemożliwa",
                "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataSet pozycje = new DataSet();
            FAKorNag.DajWszystkoDlaFaktury(faktura.rejestrFaktur, (int)faktura.nrFaktury, (int)faktura.rokSprzedazy, (int)faktura.miesiacSprzedazy, pozycje);
            if (pozycje.Tables["FAKorNag"].Rows.Count > 0 && (!cntrl.tylkoPrzegladanie))
            {
                MessageBox.Show("Do faktury została już wystawione korekty - modyfikacja niemożliwa", "Uwaga", MessageBoxButtons.OK,
                 MessageBoxIcon.Warning);
                return;
            }

            // The browse-only flag and this form go to the editor, which decides whether saving is
            // allowed.
            new CntrlWystawianieFaktur(upr) { czynsz = cntrl.czynsze }.Modyfikuj(cntrl.tylkoPrzegladanie, faktura, this);
            DajDaneGrida();
            try
            {
                grid.Row = biezacyWiersz;
            }
            catch
            {
                grid.Row = grid.Rows.Count - 1;
            }           
        }

        /// <summary>
        /// Prints either the current invoice or, when any row has Wybor ticked, every ticked row.
        /// As a side effect the ticks are cleared.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            bool wydrWieleWierszy = false;
            int buk;
            // A result above zero is taken as the grid row of the first ticked invoice.
            buk = grid._SzukajWiersza("Wybor", "True");
            if (buk > 0)
            {
                wydrWieleWierszy = true;
            }

            if (grid._BiezacyRekordIndeks == -1 && wydrWieleWierszy == false)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            CntrlWydruki cntrlWydruki = new CntrlWydruki(upr);
            FAFaktNag faktura;
            if (wydrWieleWierszy == false)
            {
               faktura = FAFaktNag.DajObiekt(grid._BiezacyRekord["RejestrFaktur"].ToString(), int.Parse(grid._BiezacyRekord["NrFaktury"].ToString()),
                    int.Parse(grid._BiezacyRekord["RokSprzedazy"].ToString()), int.Parse(grid._BiezacyRekord["MiesiacSprzedazy"].ToString()));
               cntrlWydruki.faFaktNag = faktura;
               cntrlWydruki.DrukujFakture(this);
            }
            else
            {
                ArrayList fa = new ArrayList();
                // Each pass unticks the row it has just collected, so the next search finds the
                // next one. With rows 3 and 7 ticked: 3 is collected, then 7, then the search
                // returns no row and the loop ends with two invoices.
                while (buk > 0)
                {
                    fa.Add(FAFaktNag.DajObiekt(grid[buk, "RejestrFaktur"].ToString(), int.Parse(grid[buk, "NrFaktury"].ToString()),
                   int.Parse(grid[buk, "RokSprzedazy"].ToString()), int.Parse(grid[buk, "MiesiacSprzedazy"].ToString())));
                    grid[buk, "Wybor"] = false;
                    buk = grid._SzukajWiersza("Wybor", "True");
                }
                // A single ticked row goes through the single-invoice print path.
                if (fa.Count == 1)
                {
                    cntrlWydruki.faFaktNag = (FAFaktNag)fa[0];
                    cntrlWydruki.DrukujFakture(this);
                }
                else
                {
                    cntrlWydruki.faFaktArray = fa;
                    cntrlWydruki.DrukujFaktury(this);
                }
            }
            
        }

        private void btnZaplaty_Click(object sender, EventArgs e)
        {
            if (grid._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            int biezacyWiersz = grid.Row;
            FAFaktNag faktura = FAFaktNag.DajObiekt(grid._BiezacyRekord["RejestrFaktur"].ToString(), int.Parse(grid._BiezacyRekord["NrFaktury"].ToString()),
                int.Parse(grid._BiezacyRekord["RokSprzedazy"].ToString()), int.Parse(grid._BiezacyRekord["MiesiacSprzedazy"].ToString())); 
            CntrlFAZaplaty cntrlZaplaty = new CntrlFAZaplaty(upr);
            // The amount is parsed from the cell text with the current culture. The grid is
            // reloaded afterwards, since the paid sum and the unpaid filter may have changed.
            cntrlZaplaty.PokazZaplatyFaktury(decimal.Parse(grid._BiezacyRekord["WalutaKwota"].ToString()), faktura);
            DajDaneGrida();
            try
            {
                grid.Row = biezacyWiersz;
            }
            catch
            {
                grid.Row = grid.Rows.Count - 1;
            }      
        }

        /// <summary>
        /// Builds a text of the active criteria for the report header, then prints every row the
        /// list currently shows with the general layout.
        /// </summary>
        private void listaNiezaplaconych_Click(object sender, EventArgs e)
        {
            String warunki = "Warunki wyboru: " + Environment.NewLine;
            if (cbZaOkres.Checked == true)
            {
                warunki = warunki + "     Za okres od " + dataOD.Text + " do " + dataDO.Text + ";  ";
            }
            if (cbOtwarte.Checked == true)
            {
               warunki += "Tylko faktury niezapłacone.";
            }
            else
            {
               warunki += "Wszystkie faktury.";
            }
            repRaportWyboru.Fields["Linia1"].Text = warunki;
            BindingSource bds = new BindingSource();
            // Mono's BindingSource sets its own empty filter on a BindingSource given as its DataSource, then and at each
            // change of that one's current row, so the list lost its filter: the print gets the list's rows instead.
            bds.DataSource = bdsFaktNag.Cast<DataRowView>().ToList();
            Wydrukuj(0, bds); 
        }

        /// <summary>
        /// Version 0 is the general list (FA-LISTA-01 with repDetale), any other value the
        /// contractor list (FA-LISTA-02 with repDetale1). The totals are reset here because the
        /// PrintSection handlers only add to them while the report renders.
        /// </summary>
        private void Wydrukuj(int wersja, BindingSource bds1)
        {
            suma = 0;
            sumaPoTerminie = 0;
            symbolWalutyWydrukKth = "";
            FrmWydruk fwy = null;
            if (wersja == 0)
            {
                fwy = new FrmWydruk(this, upr, "FAKT", "FA-LISTA-01", repRaportWyboru, null,
                  null, repTabelaNazw, repDetale, null, bds1, null, ds.FAFaktNag.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            }
            else
            {
                fwy = new FrmWydruk(this, upr, "FAKT", "FA-LISTA-02", repRaportWyboru1, null,
                 null, repTabelaNazw2, repDetale1, null, bds1, null, ds.FAFaktNag.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            }
            // The user cancelled in the print dialog, so nothing is rendered.
            if (fwy.Anuluj == true)
            {
                return;
            }
            // Pole30 of every loaded header row, filtered out or not, gets the invoice number text
            // built by the invoice object, so the reports can print it.
            foreach (DSFaktNagPoz.FAFaktNagRow row in ds.FAFaktNag.Rows)
            {
                FAFaktNag fj = FAFaktNag.DajObiekt(row.RejestrFaktur, row.NrFaktury, row.RokSprzedazy, row.MiesiacSprzedazy);
                row.Pole30 = fj.DajNrFaktText();
            }
            if (wersja == 0)
            {
                // The detail subreport reads the grid's data source, the header BindingSource with
                // its current filter.
                repDetale.DataSource.Recordset = grid.DataSource;
                SkalowanieRaportow sk = new SkalowanieRaportow();
                sk.DostusujSzerokoscDoStrony(fwy.RaportGlowny);
                // All four margins are set to 500 report units before the subreports are fitted to
                // the main report's width.
                sk.MinimalizujMarginesy(fwy.RaportGlowny, 500, 500, 500, 500);
                sk.DostusujSzerokoscDoRaportu(repDetale, fwy.RaportGlowny);
                sk.DostusujSzerokoscDoRaportu(repRaportWyboru, fwy.RaportGlowny);
                sk.DostusujSzerokoscDoRaportu(repTabelaNazw, fwy.RaportGlowny);
                fwy.PokazSlownik();
            }
            else
            {

                repDetale1.DataSource.Recordset = grid.DataSource;
                SkalowanieRaportow sk = new SkalowanieRaportow();
                 sk.DostusujSzerokoscDoStrony(fwy.RaportGlowny);
                sk.MinimalizujMarginesy(fwy.RaportGlowny, 500, 500, 500, 500);
                sk.DostusujSzerokoscDoRaportu(repDetale1, fwy.RaportGlowny);
                sk.DostusujSzerokoscDoRaportu(repRaportWyboru1, fwy.RaportGlowny);
                sk.DostusujSzerokoscDoRaportu(repTabelaNazw2, fwy.RaportGlowny);
                if (cntrl.wyslijEMail == true)
                {
                    // The PDF is named from the contractor's two symbols in the temp folder. An
                    // old file with that name is deleted first, then rendered again.
                    string plik = System.IO.Path.Combine(System.IO.Path.GetTempPath(), cntrl.sySlow + cntrl.syKth + ".pdf");
                    FileInfo file = new FileInfo(plik);
                    if (file.Exists)
                    {
                        file.Delete();
                    }
                    fwy.RaportGlowny.RenderToFile(plik, FileFormatEnum.PDF);
                    // suma is filled while RenderToFile runs the PrintSection handlers, so it is
                    // read only after rendering. Zero or less means the contractor owes nothing.
                    if ((cntrl.wyslijEMail == true) && (this.suma <= 0))
                    {
                        MessageBox.Show("Kontrahent nie ma zaległości." + Environment.NewLine + Environment.NewLine +
                            "Wysyłanie maila z przypomnieniem o zapłacie jest bezcelowe",
                        "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // The sender account, credentials, ports and SSL setting all come from the
                    // mail server record chosen in the controller.
                    Infra.GarmeTor.XNaszaPoczta nasapoczta = Infra.GarmeTor.XNaszaPoczta.DajObiekt(cntrl.idServer);
                    
                    BriveTra.Mailer moj = new BriveTra.Mailer(new BriveTra.Ustawienia()
                    {
                    adresZwrotny = nasapoczta.adresMail,
                    haslo = nasapoczta.userPassword,
                    login = nasapoczta.userLogin,
                    polaczenieSSL = nasapoczta.polaczenieSSL.Value,
                    portPOP3 = nasapoczta.portPOP3.Value,
                    portSMTP = nasapoczta.portSMTP.Value,
                    serwerPOP3 = nasapoczta.serverPOP3,
                    serwerSMTP = nasapoczta.serverSMTP
                    });                  
                    String blad = "";
                    try
                    {
                        blad = moj.WyslijEMailHTML(cntrl.emailKth, cntrl.emailTemat, cntrl.emailTresc, plik);
                        // A non-empty returned string is an error text; an exception is shown in
                        // its own message box.
                        if (blad != "")
                        {
                            MessageBox.Show("Błąd wysyłki - " + blad);
                        }
                    }
                    catch (Exception errr)
                    {
                        MessageBox.Show(errr.Message, "Błąd wysyłki", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The temporary PDF is deleted whether or not the sending succeeded.
                    file.Delete();
                }
                else
                {
                    fwy.PokazSlownik();
                }
            }
        }

        /// <summary>
        /// True only while bdsFaktNag_CurrentChanged is setting the filter itself. It stops the
        /// handler from running again inside its own assignment.
        /// </summary>
        private bool ustawianieFiltra;

        private void bdsFaktNag_CurrentChanged(object sender, EventArgs e)
        {
            // Reapplies the open-items filter if something cleared it while the checkbox is still
            // ticked. Mono's BindingSource raises this event again while it sets the filter, before
            // it keeps it: that call is skipped (otherwise it sets it again, without end).
            if (String.IsNullOrEmpty(bdsFaktNag.Filter) && !ustawianieFiltra)
            {
                if (cbOtwarte.Checked == true)
                {
                    ustawianieFiltra = true;
                    bdsFaktNag.Filter = "WalutaKwota<>Zaplaty";
                    ustawianieFiltra = false;
                }
            }
        }

        /// <summary>
        /// For each detail row it adds the amount to suma, and to sumaPoTerminie when overdue, then
        /// writes both totals in the footer. PLN rows add fldWalutaKwota; other currencies add
        /// fldWartosc and show their extra fields. A PLN row of 100 five days overdue and a EUR row
        /// with fldWartosc 430 not overdue give suma 530 and sumaPoTerminie 100.
        /// </summary>
        private void repDetale_PrintSection(object sender, ReportEventArgs e)
        {
            if (e.Section.ToString() == "Detail")
            {
                int ileDni = 0;
                try
                {
                    // An empty or non-numeric days field leaves ileDni at 0, so the row counts
                    // only toward suma.
                    ileDni = int.Parse(repDetale.Fields["fldDniPoTerm"].Value.ToString());
                }
                catch
                {
                }
                String wal = repDetale.Fields["fldSyWaluty"].Value.ToString();
                if (wal == "PLN")
                {
                    suma = suma + decimal.Parse(repDetale.Fields["fldWalutaKwota"].Value.ToString());
                    if (ileDni > 0)
                    {
                        sumaPoTerminie = sumaPoTerminie + decimal.Parse(repDetale.Fields["fldWalutaKwota"].Value.ToString());
                    }
                }
                else
                {
                    suma = suma + decimal.Parse(repDetale.Fields["fldWartosc"].Value.ToString());
                    if (ileDni > 0)
                    {
                        sumaPoTerminie = sumaPoTerminie + decimal.Parse(repDetale.Fields["fldWartosc"].Value.ToString());
                    }
                }
                repDetale.Fields["fldWartosc"].Visible = (wal != "PLN");
                repDetale.Fields["fldPLN"].Visible = (wal != "PLN");
            }
            if (e.Section.ToString() == "Footer")
            {
                repDetale.Fields["suma"].Text = suma.ToString("n2");
                repDetale.Fields["sumaPoTerminie"].Text = sumaPoTerminie.ToString("n2");
            }
        }

        /// <summary>
        /// Offers the current row's payer as the preselected contractor. After the dialog it
        /// narrows the list to that contractor's unpaid invoices, prints them with the second
        /// layout, and restores the previous filter and row.
        /// </summary>
        private void listaNiezaplaconychDlaKth_Click(object sender, EventArgs e)
        {
            int biezacyWiersz = 0;
            string kthsySlow = "";
            string kthsyKth = "";
            if (grid._BiezacyRekordIndeks >= 0)
            {
                biezacyWiersz = grid.Row;
                kthsySlow = grid._BiezacyRekord["PlatnikSySlow"].ToString();
                kthsyKth = grid._BiezacyRekord["PlatnikSyKth"].ToString();

            }
            FrmZaleglosciKth fzal = new FrmZaleglosciKth(kthsySlow,kthsyKth, cntrl, upr);
            
            fzal.ShowDialog(this);
            // An empty symbol after the dialog means no contractor was chosen, so nothing is
            // printed and the filter is left as it was.
            if (String.IsNullOrWhiteSpace(cntrl.sySlow) || String.IsNullOrWhiteSpace(cntrl.syKth))
            {
                return;
            }
            String buk = bdsFaktNag.Filter;
            // Single quotes in the symbols are doubled, so a symbol containing ' still yields a
            // valid filter literal. The period pickers are not part of this filter.
            bdsFaktNag.Filter = "WalutaKwota<>Zaplaty and PlatnikSySlow='" + cntrl.sySlow.Replace("'", "''") + "' and PlatnikSyKth='" + cntrl.syKth.Replace("'", "''") + "'";
            BindingSource bds = new BindingSource();
            // The list's rows, as above: the contractor's filter stays on the list for the print.
            bds.DataSource = bdsFaktNag.Cast<DataRowView>().ToList();
            String okr = dataOD.Value.ToString("dd-MM-yyyy") + " - " + dataDO.Value.ToString("dd-MM-yyyy");
            repRaportWyboru1.Fields["Linia1"].Text = okr;
            okr = Infra.GarmeTor.XSlKth.DajObiekt(cntrl.sySlow, cntrl.syKth).DajNazwePelna();
            try
            {
                // The locality comes from the first listed invoice; with no rows the lookup throws
                // and only the contractor's name is printed.
                DSFaktNagPoz.FAFaktNagRow rowZbioru = ((DSFaktNagPoz.FAFaktNagRow)(((DataRowView)(bds[0])).Row));
                okr = okr + ", " + rowZbioru["PlatnikMiejscowosc"].ToString();
            }
            catch { }
            repRaportWyboru1.Fields["Linia2"].Text = okr;
            Wydrukuj(1, bds);
            bdsFaktNag.Filter = buk;
            try
            {
                grid.Row = biezacyWiersz;
            }
            catch
            {
                // Row 0 is the first fixed row, used when the remembered row no longer exists.
                grid.Row = 0;
            }
        }

        /// <summary>
        /// Totals every detail amount regardless of currency, and prints in the footer the first
        /// non-empty currency symbol met on a detail row.
        /// </summary>
        private void repDetale1_PrintSection(object sender, ReportEventArgs e)
        {
            if (e.Section.ToString() == "Detail")
            {
                  String wal = repDetale1.Fields["fldSyWaluty"].Value.ToString();
                  if (!String.IsNullOrEmpty(wal) && String.IsNullOrEmpty(symbolWalutyWydrukKth))
                  {
                      symbolWalutyWydrukKth = wal;
                  }
        
             
              
            suma = suma + decimal.Parse(repDetale1.Fields["fldWalutaKwota"].Value.ToString());
            
            }
            if (e.Section.ToString() == "Footer")
            {
                repDetale1.Fields["fldWaluta"].Text = symbolWalutyWydrukKth;
                repDetale1.Fields["fldWaluta1"].Text = symbolWalutyWydrukKth ;

            }
        }

        /// <summary>
        /// Switching operator scope only hides the list; the new scope is applied on refresh.
        /// </summary>
        private void rbnOperatora_CheckedChanged(object sender, EventArgs e)
        {
            ZgasPanele();
        }

        private void rbnWszystkie_CheckedChanged(object sender, EventArgs e)
        {
            ZgasPanele();
        }

        /// <summary>
        /// Colours the non-fixed rows whose amount cell reads as zero. The check compares text, so
        /// it works only if the grid shows the amount in the same "n2" form of the current culture,
        /// e.g. "0.00". The current row gets the bold khaki style, the others yellow.
        /// </summary>
        private void grid_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            if (e.Row != grid.Row && e.Row >= grid.Rows.Fixed)
            {
                String buk = grid[e.Row, "WalutaKwota"].ToString();
                if (buk == decimal.Zero.ToString("n2"))
                {
                    e.Style = stylZolty;
                }
            }
            else
            {
                if (e.Row == grid.Row && e.Row >= grid.Rows.Fixed)
                {
                    String buk = grid[e.Row, "WalutaKwota"].ToString();
                    if (buk == decimal.Zero.ToString("n2"))
                    {
                        e.Style = stylZoltyBold;
                    }
                }
            }
        }

        /// <summary>
        /// In browse-only mode double-click does nothing; otherwise it runs the same path as the
        /// change button.
        /// </summary>
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            if (cntrl.tylkoPrzegladanie == true)
            {
                return;
            }
            infraForm5Buttons1_ZmienClick(null,null);
        }

        /// <summary>
        /// Printing is enabled again on each move. It is disabled only when receipts without
        /// invoices are on and the row's register is fiscal. Any failure in the lookup is swallowed
        /// and leaves printing enabled.
        /// </summary>
        private void grid_RowColChange(object sender, EventArgs e)
        {
            infraForm5Buttons1.btnDrukuj.Enabled = true;
            try
            {
                if (vParagonBezFaktury)
                {
                    if (FARejFakt.DajObiekt(grid[grid.Row, "RejestrFaktur"].ToString()).rejFiskal.Value == true)
                    {
                        infraForm5Buttons1.btnDrukuj.Enabled = false;
                    }
                }
            }
            catch { }
        }
    }
}
