/*
 * Manages the reporting periods of one accounting period on a two-level grid: a list of months
 * and, under each, its log entries. On load the form formats its caption with the period dates,
 * masks buttons the user has no permission for and calls SetData. SetData loads the dataset
 * through the controller, fills the note and log description columns, and rebuilds the two cell
 * note managers. Each month action follows the same path: take the current row, confirm, validate
 * through the controller, run the change, reload with SetData and put the cursor back on the same
 * grid row. Whenever the current row changes, button states are first set from the period statuses
 * and then masked by the user's permissions.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;

namespace Infra.NEM
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;

    /// <summary>
    /// Formka do zarządzania okresami sprawozdawczymi.
    /// </summary>
    public partial class FrmEMOkresySprawozdawcze : Form
    {
        /// <summary>
        /// Permission source; used both to mask buttons and to turn operator codes in the log into
        /// names.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Controller that loads the dataset, runs the validations and performs every status change
        /// on a period.
        /// </summary>
        private CntrlEMOkresySprawozdawcze cntrl;
        /// <summary>
        /// Accounting period whose months are shown; okresO is the key passed to loading and to the
        /// module lookup, and dataOd/dataDo fill the caption.
        /// </summary>
        private XOkresy okres;
        /// <summary>
        /// Shows NotatkaOtwarcie as a cell note on the CzyPonowneOtwarcie column; it is rebuilt on
        /// every SetData and is null between release and rebuild.
        /// </summary>
        private CellNoteManager cnmOtwarcie;
        /// <summary>
        /// Shows NotatkaBlokada as a cell note on the Blokada column, with the same lifetime as
        /// cnmOtwarcie.
        /// </summary>
        private CellNoteManager cnmBlokada;
        /// <summary>
        /// Module-level state of this period for "NEM"; its status decides whether any period
        /// action can be enabled.
        /// </summary>
        private XOkresyModuly xokresyModuly = null;

        /// <summary>
        /// Otwiera formę do zarządzania okresami sprawozdawczymi.
        /// </summary>
        /// <param name="upr">Uprawnienia.</param>
        /// <param name="cntrl">CntrlEMOkresySprawozdawcze.</param>
        /// <param name="okres">XOkresy.</param>
        public FrmEMOkresySprawozdawcze(Uprawnienia upr, CntrlEMOkresySprawozdawcze cntrl, XOkresy okres)
        {
            // The designer controls must exist before the extender can work on them.
            InitializeComponent();
            ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.okres = okres;
            // Read only here, so the button rules use the module status from the moment the form
            // was created, not from the latest refresh.
            this.xokresyModuly = XOkresyModuly.DajOkres(okres.okresO, "NEM");
        }

        /// <summary>
        /// Moves the grid cursor to the given row index, clamped to the last row. Example: a saved
        /// row of 7 in a grid that now has 5 rows gives row 4. When the grid has no rows nothing is
        /// set, and a negative index is passed through unchanged.
        /// </summary>
        private void UstawGridNaWierszu(int wiersz)
        {
            int ilWierszy = flexTree.Rows.Count;
            if (ilWierszy > 0)
            {
                if (wiersz < ilWierszy)
                {
                    flexTree.Row = wiersz;
                }
                else
                {
                    flexTree.Row = ilWierszy - 1;
                }
            }
        }

        /// <summary>
        /// Reloads all data for the period. The old note managers are released before the dataset
        /// is refilled, and the new ones are created only after the note and log columns have been
        /// filled in.
        /// </summary>
        private void SetData()
        {
            ZwolnijCellNoteManagery();

            this.cntrl.DajWszystko(this.dsOkresy, this.okres.okresO);
            this.DodajNotatkiDoDataSeta();
            this.DodajInformacjeLoguDoDataSeta();

            // PokazPusteNotatki is set to false, presumably so a row with an empty note shows no
            // note.
            this.cnmBlokada = new CellNoteManager(this.flexTree, this.dsOkresy.EMOkresySprawozdawcze.NotatkaBlokadaColumn.ColumnName, this.dsOkresy.EMOkresySprawozdawcze.BlokadaColumn.ColumnName);
            this.cnmBlokada.PokazPusteNotatki = false;

            this.cnmOtwarcie = new CellNoteManager(this.flexTree, this.dsOkresy.EMOkresySprawozdawcze.NotatkaOtwarcieColumn.ColumnName, this.dsOkresy.EMOkresySprawozdawcze.CzyPonowneOtwarcieColumn.ColumnName);
            cnmOtwarcie.PokazPusteNotatki = false;
        }

        /// <summary>
        /// Disables, disposes and nulls both managers. Nulling makes a repeated call a no-op, which
        /// matters because it is reached from SetData, FormClosing and Dispose.
        /// </summary>
        private void ZwolnijCellNoteManagery()
        {
            if (this.cnmBlokada != null)
            {
                this.cnmBlokada.Enabled = false;
                this.cnmBlokada.Dispose();
                this.cnmBlokada = null;
            }
            if (this.cnmOtwarcie != null)
            {
                this.cnmOtwarcie.Enabled = false;
                this.cnmOtwarcie.Dispose();
                this.cnmOtwarcie = null;
            }
        }

        /// <summary>
        /// Builds the text of each note as "operator - short date" from the operator and date
        /// columns. A row whose flag is false is left as it is.
        /// </summary>
        private void DodajNotatkiDoDataSeta()
        {
            // uaktualnia notatki
            foreach (DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow inRow in dsOkresy.EMOkresySprawozdawcze)
            {
                if (inRow.CzyPonowneOtwarcie)
                {
                    inRow.NotatkaOtwarcie = string.Format("{0} - {1}", inRow.OperPonowneOtw, inRow.DataPonowneOtw.ToShortDateString());
                }
                if (inRow.Blokada)
                {
                    inRow.NotatkaBlokada = string.Format("{0} - {1}", inRow.OperBlokada, inRow.DataBlokada.ToShortDateString());
                }
            }
        }

        /// <summary>
        /// Walks the log rows in table order and passes each row's predecessor (null for the first)
        /// to the controller. The description of an entry can therefore depend on the entry before
        /// it, and reordering the table changes the texts.
        /// </summary>
        private void DodajInformacjeLoguDoDataSeta()
        {
            DSEMOkresySprawozdawcze.EMOkresySprawozdawcze_LOGRow poprzedniRow = null;
            foreach (DSEMOkresySprawozdawcze.EMOkresySprawozdawcze_LOGRow row in dsOkresy.EMOkresySprawozdawcze_LOG)
            {
                row.OperNazwa = upr.DajOpisUzytkownika(row.Oper);
                row.AkcjaOpis = cntrl.DajOpisAkcjiLog(row, poprzedniRow);
                poprzedniRow = row;
            }
        }

        /// <summary>
        /// This method only ever disables buttons and never enables them. It must therefore run
        /// after WlaczWylaczPrzyciskiDlaOkresu, or that method would switch back on what the
        /// permission check turned off. Menu items are not touched.
        /// </summary>
        private void WylaczPrzyciskiBezUprawnien()
        {
            if (!upr.CzyUprawniony("EM", "SLOW", "OKRESY", "OTWARCIE"))
            {
                btnOtwarcieOkresu.Enabled = false;
            }
            if (!upr.CzyUprawniony("EM", "SLOW", "OKRESY", "ZAMKNIECIE"))
            {
                btnZamkniecieOkresu.Enabled = false;
            }
            if (!upr.CzyUprawniony("EM", "SLOW", "OKRESY", "SPECJALNE"))
            {
                btnSpecjalne.Enabled = false;
            }
            if (!upr.CzyUprawniony("EM", "SLOW", "OKRESY", "RAPORTY"))
            {
                btnRaporty.Enabled = false;
            }
        }

        /// <summary>
        /// Derives the enabled state of each button and menu item from the module status and the
        /// row status. Everything starts disabled, so a null row or a module status outside the
        /// allowed set disables all actions.
        /// </summary>
        private void WlaczWylaczPrzyciskiDlaOkresu(DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow row)
        {
            bool btnOtwarcieOkresu_Enabled = false;
            bool btnZamkniecieOkresu_Enabled = false;
            bool btnZamkniecieOkresu_Zam_wstepne_Enabled = false;
            bool btnZamkniecieOkresu_Zam_koncowe_Enabled = false;
            bool btnSpecjalne_Enabled = false;
            bool btnSpecjalne_Ponowne_otw_Enabled = false;
            bool btnSpecjalne_Nadanie_statusu_Enabled = false;
            bool btnSpecjalne_Blokada_Enabled = false;

            if (row != null)
            {
                // The module must be open ("O" or "OP"). A closed module ("Z") allows actions only
                // on the row with month number 91.
                if (xokresyModuly.status == "O" || xokresyModuly.status == "OP" || (xokresyModuly.status == "Z" && row.Mies == 91))
                {
                    // Example: with module status "O" and a row with status "ZW", opening is off,
                    // closing is on with only the final item, and specials are on with reopening
                    // and blocking but not the inactive status.
                    if (row.Status == "N")
                    {
                        btnOtwarcieOkresu_Enabled = true;
                    }

                    // zamknięcie wstępne, zamknięcie końcowe
                    if (row.Status == "O" || row.Status == "ZW")
                    {
                        btnZamkniecieOkresu_Enabled = true;

                        if (row.Status == "O")
                        {
                            btnZamkniecieOkresu_Zam_wstepne_Enabled = true;
                        }
                        if (row.Status == "O" || row.Status == "ZW")
                        {
                            btnZamkniecieOkresu_Zam_koncowe_Enabled = true;
                        }
                    }

                    btnSpecjalne_Enabled = true;

                    // ponowne otwarcie
                    if (row.Status == "ZW" || row.Status == "ZK")
                    {
                        btnSpecjalne_Ponowne_otw_Enabled = true;
                    }

                    // nadanie statusu nieaktywny
                    if (row.Status == "O" && row.IloscDokumentow == 0)
                    {
                        btnSpecjalne_Nadanie_statusu_Enabled = true;
                    }

                    // blokada wprowadzania
                    if (row.Status == "O" || row.Status == "ZW")
                    {
                        btnSpecjalne_Blokada_Enabled = true;
                    }
                }
            }

            // The menu item indexes follow the order of the Commands arrays set in the designer:
            // closing is 0 preliminary and 1 final; specials are 0 reopen, 1 inactive status and 2
            // block.
            btnOtwarcieOkresu.Enabled = btnOtwarcieOkresu_Enabled;
            btnZamkniecieOkresu.Enabled = btnZamkniecieOkresu_Enabled;
            btnZamkniecieOkresu.SetMenuItemEnabled(0, btnZamkniecieOkresu_Zam_wstepne_Enabled);
            btnZamkniecieOkresu.SetMenuItemEnabled(1, btnZamkniecieOkresu_Zam_koncowe_Enabled);
            btnSpecjalne.Enabled = btnSpecjalne_Enabled;
            btnSpecjalne.SetMenuItemEnabled(0, btnSpecjalne_Ponowne_otw_Enabled);
            btnSpecjalne.SetMenuItemEnabled(1, btnSpecjalne_Nadanie_statusu_Enabled);
            btnSpecjalne.SetMenuItemEnabled(2, btnSpecjalne_Blokada_Enabled);
        }

        /// <summary>
        /// Returns the data row behind the binding source's current item, or null when there is
        /// none. The "as" cast also gives null if the row is not a period row.
        /// </summary>
        private DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow DajWybranyOkresSpraw()
        {
            DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow wiersz = null;
            if (bds.Current != null)
            {
                wiersz = ((DataRowView)bds.Current).Row as DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow;
            }
            return wiersz;
        }

        /// <summary>
        /// Preliminary closing: the dialog replaces the confirmation message and is disposed right
        /// after it returns. Only an OK result goes on to the controller check.
        /// </summary>
        private void ZamkniecieWstepne()
        {
            DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow wiersz = DajWybranyOkresSpraw();
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano okresu");
                return;
            }

            FrmEMOSZamkniecieWstepneDialog frm = new FrmEMOSZamkniecieWstepneDialog();
            DialogResult wynik = frm.ShowDialog(wiersz.Rok, wiersz.Mies, this.cntrl.DajMiesiacSlownie(wiersz.Mies), this);
            frm.Dispose();
            if (wynik != DialogResult.OK)
            {
                return;
            }

            // The domain object is built from the row's key values rather than the grid row
            // itself.
            EMOkresySprawozdawcze os = EMOkresySprawozdawcze.DajObiekt(wiersz.OkresO, wiersz.Rok, wiersz.Mies);

            string err;
            // A failed check shows the controller's message and changes nothing. An exception from
            // the close or from the reload after it is reported to the user instead of
            // propagating.
            if (cntrl.KontrolaZamkniecieWstepne(os, out err))
            {
                try
                {
                    // The row index is taken before reloading, because SetData refills the grid
                    // and moves the cursor.
                    int bRow = flexTree.Row;
                    cntrl.ZamknijWstepnieOkres(os);
                    SetData();
                    this.UstawGridNaWierszu(bRow);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(err, "Uwaga", this);
            }
        }

        /// <summary>
        /// Final closing. Button2 (Cancel) is the default, so pressing Enter on the warning does
        /// not close the month.
        /// </summary>
        private void ZamkniecieKoncowe()
        {
            DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow wiersz = DajWybranyOkresSpraw();
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano okresu");
                return;
            }

            // The month is padded to two digits: year 2020 and month 3 give "2020/03" followed by
            // the month name from the controller.
            string msg = string.Format("Zamknięcie końcowe miesiąca obrotowego: {0}/{1} ({2})", wiersz.Rok, wiersz.Mies.ToString().PadLeft(2, '0'), this.cntrl.DajMiesiacSlownie(wiersz.Mies));
            DialogResult dr = MessageBox.Show(this, msg, "Uwaga!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dr != DialogResult.OK)
            {
                return;
            }

            EMOkresySprawozdawcze os = EMOkresySprawozdawcze.DajObiekt(wiersz.OkresO, wiersz.Rok, wiersz.Mies);
            string err;
            if (cntrl.KontrolaZamkniecieKoncowe(os, out err))
            {
                try
                {
                    int bRow = flexTree.Row;
                    cntrl.ZamknijKoncowoOkres(os);
                    this.SetData();
                    this.UstawGridNaWierszu(bRow);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(err, "Uwaga", this);
            }
        }

        /// <summary>
        /// Reopening a closed month. It looks up the previous month in the loaded dataset and
        /// refuses while that month is inactive ("N"). If the previous month is not in the dataset,
        /// reopening goes ahead.
        /// </summary>
        private void PonowneOtwarcieMiesiaca()
        {
            DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow wiersz = DajWybranyOkresSpraw();
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano okresu");
                return;
            }


            int rok;
            int miesiac;
            cntrl.DajPoprzedniRokMiesiac(wiersz.Rok, wiersz.Mies, out rok, out miesiac);
            DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow row = dsOkresy.EMOkresySprawozdawcze.FindByOkresORokMies(wiersz.OkresO, (short)rok, (short)miesiac);
            if (row != null && row.Status == "N")
            {
                OknaDialogowe.AsteriskSzablon("Występuje wcześniejszy nieaktywny miesiąc - otwarcie miesiąca nie w kolejności.", "Uwaga", this);
                return;
            }

            string msg = string.Format("Ponowne otwarcie okresu sprawozdawczego: {0}/{1} ({2})", wiersz.Rok, wiersz.Mies.ToString().PadLeft(2, '0'), this.cntrl.DajMiesiacSlownie(wiersz.Mies));
            DialogResult dr = MessageBox.Show(this, msg, "Uwaga!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            // No controller validation method is called on this path: after confirmation the
            // controller's reopen runs directly.
            if (DialogResult.OK == dr)
            {
                EMOkresySprawozdawcze os = EMOkresySprawozdawcze.DajObiekt(wiersz.OkresO, wiersz.Rok, wiersz.Mies);
                try
                {
                    int bRow = flexTree.Row;
                    cntrl.OtworzPonownieOkres(os);
                    SetData();
                    this.UstawGridNaWierszu(bRow);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
        }

        /// <summary>
        /// Sets a month to inactive after confirmation and after the controller check
        /// KontrolaNadanieStatusuNieaktywny.
        /// </summary>
        private void NadanieStatusuNieaktywny()
        {
            DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow wiersz = DajWybranyOkresSpraw();
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano okresu");
                return;
            }

            string msg = string.Format("Ustawić status nieaktywny dla miesiąca obrotowego: {0}/{1} ({2})", wiersz.Rok, wiersz.Mies.ToString().PadLeft(2, '0'), this.cntrl.DajMiesiacSlownie(wiersz.Mies));
            DialogResult dr = MessageBox.Show(this, msg, "Uwaga!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dr != DialogResult.OK)
            {
                return;
            }

            EMOkresySprawozdawcze os = EMOkresySprawozdawcze.DajObiekt(wiersz.OkresO, wiersz.Rok, wiersz.Mies);

            string err;
            if (cntrl.KontrolaNadanieStatusuNieaktywny(os, out err))
            {
                try
                {
                    int bRow = flexTree.Row;
                    cntrl.NadajStatusNieaktywny(os);
                    SetData();
                    this.UstawGridNaWierszu(bRow);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(err, "Uwaga", this);
            }
        }

        /// <summary>
        /// Blocks document entry for the month after confirmation and after the controller check
        /// KontrolaBlokadaWprowadzaniaDokumentow.
        /// </summary>
        private void BlokadaWprowadzaniaDokumentow()
        {
            DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow wiersz = DajWybranyOkresSpraw();
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano okresu");
                return;
            }

            string msg = string.Format("Blokada wprowadzania dokumentów do miesiąca obrotowego: {0}/{1} ({2})", wiersz.Rok, wiersz.Mies.ToString().PadLeft(2, '0'), this.cntrl.DajMiesiacSlownie(wiersz.Mies));
            DialogResult dr = MessageBox.Show(this, msg, "Uwaga!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dr != DialogResult.OK)
            {
                return;
            }

            EMOkresySprawozdawcze os = EMOkresySprawozdawcze.DajObiekt(wiersz.OkresO, wiersz.Rok, wiersz.Mies);
            string err;
            if (cntrl.KontrolaBlokadaWprowadzaniaDokumentow(os, out err))
            {
                try
                {
                    int bRow = flexTree.Row;
                    cntrl.ZablokujWprowadzanieDokumentow(os);
                    SetData();
                    this.UstawGridNaWierszu(bRow);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(err, "Uwaga", this);
            }
        }

        #region Eventy

        /// <summary>
        /// The designer caption holds {0} and {1}, which are replaced with the short start and end
        /// dates of the period. Formatting a second time would find no placeholders left.
        /// </summary>
        private void FrmEMOkresySprawozdawcze_Load(object sender, EventArgs e)
        {
            this.Text = string.Format(this.Text, okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString());
            WylaczPrzyciskiBezUprawnien();
            SetData();
        }


        /// <summary>
        /// One handler serves both grid levels. A grid that has an IloscDokumentow column is set up
        /// as the month list, and any other grid is set up as the log list. The listed column names
        /// must exist in the grid, or the indexer lookups fail.
        /// </summary>
        private void flexTree_SetupColumns(object sender, System.EventArgs e)
        {
            C1FlexDataTree fTree = (C1FlexDataTree)sender;

            fTree.AllowAddNew = false;
            fTree.AllowDelete = false;
            fTree.AllowEditing = false;
            fTree.AutoResize = true;

            DSEMOkresySprawozdawcze.EMOkresySprawozdawczeDataTable tabela;
            DSEMOkresySprawozdawcze.EMOkresySprawozdawcze_LOGDataTable tabelaLOG;
            if (fTree.Cols[dsOkresy.EMOkresySprawozdawcze.IloscDokumentowColumn.ColumnName] != null)
            {
                tabela = dsOkresy.EMOkresySprawozdawcze;

                fTree.AutoResize = true;

                fTree.Cols[tabela.DataBlokadaColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.DataCzasColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.DataOstOperColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.DataOtwColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.DataPonowneOtwColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.DataZamknColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.OkresOColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.OperBlokadaColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.OperColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.OperOtwColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.OperPonowneOtwColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.OperZamknColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.StatusColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.SymbolModuluColumn.ColumnName].Visible = false;

                // Notatki w CellManagerach
                fTree.Cols[tabela.NotatkaBlokadaColumn.ColumnName].Visible = false;
                fTree.Cols[tabela.NotatkaOtwarcieColumn.ColumnName].Visible = false;

                // Visible columns are moved into positions 1 to 7 in this order. Each move uses
                // the position left by the moves before it.
                fTree.Cols[tabela.RokColumn.ColumnName].Move(1);
                fTree.Cols[tabela.RokColumn.ColumnName].Caption = "Rok";

                fTree.Cols[tabela.MiesColumn.ColumnName].Move(2);
                fTree.Cols[tabela.MiesColumn.ColumnName].Caption = "Miesiąc";

                fTree.Cols[tabela.StatusSlownieColumn.ColumnName].Move(3);
                fTree.Cols[tabela.StatusSlownieColumn.ColumnName].Caption = "Status";

                fTree.Cols[tabela.CzyPonowneOtwarcieColumn.ColumnName].Move(4);
                fTree.Cols[tabela.CzyPonowneOtwarcieColumn.ColumnName].Caption = "Otwarty ponownie";

                fTree.Cols[tabela.BlokadaColumn.ColumnName].Move(5);
                fTree.Cols[tabela.BlokadaColumn.ColumnName].Caption = "Czasowa blokada";

                fTree.Cols[tabela.IloscDokumentowColumn.ColumnName].Move(6);
                fTree.Cols[tabela.IloscDokumentowColumn.ColumnName].Caption = "Ilość dokumentów";

                fTree.Cols[tabela.IloscPozycjiDokColumn.ColumnName].Move(7);
                fTree.Cols[tabela.IloscPozycjiDokColumn.ColumnName].Caption = "Ilość pozycji dok.";

            }
            else
            {
                // The log level keeps only the date, the action description and the operator name
                // visible. The last two are filled in by DodajInformacjeLoguDoDataSeta.
                fTree.AutoGenerateColumns = true;

                tabelaLOG = dsOkresy.EMOkresySprawozdawcze_LOG;

                fTree.AutoResize = true;

                fTree.Cols[tabelaLOG.AkcjaColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.BlokadaColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.CzyPonowneOtwarcieColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.DataBlokadaColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.DataOstOperColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.DataOtwColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.DataPonowneOtwColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.DataZamknColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.MiesColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.OkresOColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.OperBlokadaColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.OperColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.OperOtwColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.OperPonowneOtwColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.OperZamknColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.RokColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.StatusColumn.ColumnName].Visible = false;
                fTree.Cols[tabelaLOG.SymbolModuluColumn.ColumnName].Visible = false;

                fTree.Cols[tabelaLOG.DataCzasColumn.ColumnName].Move(1);
                fTree.Cols[tabelaLOG.DataCzasColumn.ColumnName].Caption = "Data wykonania";

                fTree.Cols[tabelaLOG.AkcjaOpisColumn.ColumnName].Move(2);
                fTree.Cols[tabelaLOG.AkcjaOpisColumn.ColumnName].Caption = "Opis akcji";

                fTree.Cols[tabelaLOG.OperNazwaColumn.ColumnName].Move(3);
                fTree.Cols[tabelaLOG.OperNazwaColumn.ColumnName].Caption = "Operator";
            }

            // Column widths are fitted only after the columns have been hidden and moved.
            fTree.AutoSizeCols();
        }

        /// <summary>
        /// Reloads from the controller and keeps the cursor on the same row index, clamped if the
        /// list got shorter.
        /// </summary>
        private void btnOdswiez_Click(object sender, System.EventArgs e)
        {
            int bRow = flexTree.Row;
            this.SetData();
            this.UstawGridNaWierszu(bRow);
        }

        /// <summary>
        /// Opening an inactive month. It uses the same previous-month check as reopening, so months
        /// are opened in order. After confirmation the controller's open runs with no separate
        /// validation call.
        /// </summary>
        private void btnOtwarcieOkresu_Click(object sender, System.EventArgs e)
        {
            DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow wiersz = DajWybranyOkresSpraw();
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano okresu");
                return;
            }

            int rok;
            int miesiac;
            cntrl.DajPoprzedniRokMiesiac(wiersz.Rok, wiersz.Mies, out rok, out miesiac);
            DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow row = dsOkresy.EMOkresySprawozdawcze.FindByOkresORokMies(wiersz.OkresO, (short)rok, (short)miesiac);
            if (row != null && row.Status == "N")
            {
                OknaDialogowe.AsteriskSzablon("Występuje wcześniejszy nieaktywny miesiąc - otwarcie miesiąca nie w kolejności.", "Uwaga", this);
                return;
            }

            string msg = string.Format("Otwarcie okresu sprawozdawczego: {0}/{1} ({2})", wiersz.Rok, wiersz.Mies.ToString().PadLeft(2, '0'), this.cntrl.DajMiesiacSlownie(wiersz.Mies));
            DialogResult dr = MessageBox.Show(this, msg, "Uwaga!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == dr)
            {
                EMOkresySprawozdawcze os = EMOkresySprawozdawcze.DajObiekt(wiersz.OkresO, wiersz.Rok, wiersz.Mies);
                try
                {
                    int bRow = flexTree.Row;
                    cntrl.OtworzOkres(os);
                    this.SetData();
                    this.UstawGridNaWierszu(bRow);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
        }

        /// <summary>
        /// Akcja is the index of the chosen menu item in Commands. Any index other than 0 or 1
        /// throws.
        /// </summary>
        private void btnZamkniecieOkresu_CommandClick(object sender, DropDownClickEventArgs args)
        {
            if (args.Akcja == 0)
            {
                this.ZamkniecieWstepne();
            }
            else if (args.Akcja == 1)
            {
                this.ZamkniecieKoncowe();
            }
            else
            {
                throw new InvalidOperationException("Nieznana akcja: " + args.Akcja);
            }
        }

        /// <summary>
        /// Dispatches the special actions by menu index 0, 1 or 2. Any other index throws.
        /// </summary>
        private void btnSpecjalne_CommandClick(object sender, DropDownClickEventArgs args)
        {
            if (args.Akcja == 0)
            {
                this.PonowneOtwarcieMiesiaca();
            }
            else if (args.Akcja == 1)
            {
                this.NadanieStatusuNieaktywny();
            }
            else if (args.Akcja == 2)
            {
                this.BlokadaWprowadzaniaDokumentow();
            }
            else
            {
                throw new InvalidOperationException("Nieznana akcja: " + args.Akcja);
            }
        }

        /// <summary>
        /// Refreshes button states whenever the current row changes. The period rules run first and
        /// the permission mask second. With no current item everything ends up disabled. A current
        /// item that is not a period row leaves the buttons as they were.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                this.WlaczWylaczPrzyciskiDlaOkresu(null);
                this.WylaczPrzyciskiBezUprawnien();
            }
            else
            {
                DSEMOkresySprawozdawcze.EMOkresySprawozdawczeRow wiersz = DajWybranyOkresSpraw();
                if (wiersz != null)
                {
                    this.WlaczWylaczPrzyciskiDlaOkresu(wiersz);
                    this.WylaczPrzyciskiBezUprawnien();
                }
            }
        }

        /// <summary>
        /// Releases the managers when the form closes. Dispose calls the same method again, which
        /// is a no-op then because the fields are null.
        /// </summary>
        private void FrmEMOkresySprawozdawcze_FormClosing(object sender, FormClosingEventArgs e)
        {
            ZwolnijCellNoteManagery();
        }

        #endregion

        /// <summary>
        /// Expands the grid's tree rows through the grid's own ExpandAll.
        /// </summary>
        private void btnRozwin_Click(object sender, EventArgs e)
        {
            flexTree.ExpandAll(1);
        }

        /// <summary>
        /// Collapses all tree rows of the grid.
        /// </summary>
        private void btnZwin_Click(object sender, EventArgs e)
        {
            flexTree.CollapseAll();
        }
    }
}
