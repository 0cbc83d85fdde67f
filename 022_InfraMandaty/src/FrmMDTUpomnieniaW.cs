/*
 * Lists reminders in a grid, filtered by the cmbKtore combo into non-cancelled, undelivered or
 * cancelled ones, and lets the user add, edit, delete and print them, view their interest and
 * remove their archived generated document. Every data change or filter change goes through
 * GetData, which refills the typed dataset ds and rebinds the grid to bds or bdsAnulowane. GetData
 * sets the pause flag so bds_CurrentChanged stays idle while tables are cleared and refilled, then
 * calls it once to set the Odsetki and Usuń dokument buttons for the new current row. When the
 * "01MagicWord" parameter equals bool.TrueString, deletion, printing and button state also use the
 * SyvaTia.Dokumenty archive, keyed by the reminder number with "/", "." and "\" turned into "_"
 * plus a "_W" suffix.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.IntLoaders;
using Infra.Drukowanie;
using System.Drawing.Printing;
using Infra.WindowsPrinting;
using Infra.GarmeTor;
using Infra.Types;
using Infra.Automaty;
using Infra.C1Extensions;
using C1.Win.C1FlexGrid;
using Infra.Sql;


namespace Infra.Mandaty
{
    public partial class FrmMDTUpomnieniaW : Form
    {
        /// <summary>
        /// Permission set used for every button check and for the database access object behind the
        /// delete transactions.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Controller handed on to the add/edit dialog, the period printout form and the marker
        /// generation for SyvaTia printing.
        /// </summary>
        CntrlMDTUpomnieniaW cntrl;

        /// <summary>
        /// The constructor sets button states from the "UPOMNIENIAW" permissions. GetData later
        /// re-applies the Dopisz, Zmień and Drukuj rights on filters 0 and 1, but this is the only
        /// place BtnUsun is set.
        /// </summary>
        public FrmMDTUpomnieniaW(CntrlMDTUpomnieniaW cntrl, Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.InitializeComponent();

            infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "NOWY");
            infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "ZMIANA");
            infraForm5Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "USUN");
            infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "DRUK");
        }

        /// <summary>
        /// While true, bds_CurrentChanged returns at once, so the per-row lookups are skipped
        /// during the burst of position changes caused by clearing and refilling the tables.
        /// </summary>
        bool pause = false;

        /// <summary>
        /// Reloads the data for the current filter and tries to keep the cursor on the same grid
        /// row index. The row index is kept, not the record, so after a reload the cursor may land
        /// on a different reminder.
        /// </summary>
        private void GetData()
        {
            this.pause = true;
            // Row index is read before the tables are cleared, because clearing resets the grid
            // position.
            int row = this.dg.Row;
            this.ds.MDTUpomnieniaW.Clear();
            this.ds.MDTUpomnieniaAnulowaneW.Clear();

            // Before the form is shown, SelectedIndex is -1, so no case matches. The call from
            // Load therefore only clears the tables, and the first real load happens when
            // FrmMDTUpomnienia_Shown sets index 0.
            switch(cmbKtore.SelectedIndex)
            {
                case 0:
                    this.dg.DataSource = this.bds;
                    MDTUpomnieniaW.DajWszystkoPlusKolumnaDruk(this.ds);
                    this.infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "DRUK");
                    this.infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "NOWY");
                    this.infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "ZMIANA");
                    break;
                case 1:
                    this.dg.DataSource = this.bds;
                    MDTUpomnieniaW.DajWszystkoNiedostarczonePlusKolumnaDruk(this.ds);
                    this.infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "DRUK");
                    this.infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "NOWY");
                    this.infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "ZMIANA");
                    break;
                // Cancelled reminders are read-only here: print, add and edit are turned off and
                // the grid is rebound to bdsAnulowane. Deleting stays possible.
                case 2:
                    this.infraForm5Buttons1.BtnDrukuj.Enabled = false;
                    this.infraForm5Buttons1.BtnDopisz.Enabled = false;
                    this.infraForm5Buttons1.BtnZmien.Enabled = false;
                    this.dg.DataSource = this.bdsAnulowane;
                    MDTUpomnieniaAnulowaneW.DajWszystko(this.ds);
                    break;
            }

            // If the old index cannot be set, for example row 10 after a reload that leaves only 6
            // rows, the catch moves to the last row, index 5.
            try
            {
                this.dg.Row = row;
            }
            catch
            {
                this.dg.Row = this.dg.Rows.Count - 1;
            }

            // The pause flag is cleared before the manual call, because bds_CurrentChanged would
            // otherwise return at once.
            this.pause = false;
            this.bds_CurrentChanged(null, null);
        }

        /// <summary>
        /// After a successful add, the list is reloaded and the cursor moves to the new reminder by
        /// its nrUpomnienia.
        /// </summary>
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            using (FrmMDTUpomnieniaWDM frm = new FrmMDTUpomnieniaWDM(this.cntrl, this.upr))
            {
                DialogResult dr = frm.Dopisz(this);
                if (dr == DialogResult.OK)
                {
                    GetData();
                    dg._UstawNaWierszu("nrUpomnienia", frm.wartosc.nrUpomnienia);
                }
            }
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            // The grid has two fixed header rows, so any row index below Rows.Fixed means no data
            // row is selected.
            if (this.dg.Row < this.dg.Rows.Fixed)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }

            // Indexes 0 and 1 use the active-reminder table through bds. Index 2 uses the
            // cancelled table through bdsAnulowane.
            if (cmbKtore.SelectedIndex < 2)
            {
                // The reminder object is loaded before the confirmation dialog, from the row
                // behind bds.Current.
                MDTUpomnieniaW mdtw = MDTUpomnieniaW.DajObiekt(((DSUpomnieniaW.MDTUpomnieniaWRow)((System.Data.DataRowView)this.bds.Current).Row).NrUpomnienia);

                DialogResult dr = OknaDialogowe.Usunac(this);
                if (dr == DialogResult.Yes)
                {

                    // All deletes run in one transaction on the connection from upr. Any exception
                    // rolls back, closes the connection and shows the failure dialog.
                    try
                    {
                        this.upr.DajDostepBd().OtworzPolaczenie();
                        this.upr.DajDostepBd().OtworzTransakcje();


                        // Interest records are removed before the reminder itself.
                        MDTUpomnieniaOdsetkiW.Usun(mdtw);
                        mdtw.Usun();

                        // Among the payment detail rows linked to this reminder, only those with a
                        // naleznosc of exactly 0 are deleted; the others stay.
                        DataTable dWplWUzup = PaymentDetail.DajWplatySzczegolyDlaUpomnienia(mdtw.nrUpomnienia);
                        if (dWplWUzup != null && dWplWUzup.Rows.Count>0)
                        {
                            for (int i = 0; i < dWplWUzup.Rows.Count; i++)
                            {
                                PaymentDetail wpl = PaymentDetail.DataRow2MDTWplatySzczegolyW(dWplWUzup.Rows[i]);
                                if (wpl.naleznosc == 0.0M)
                                    wpl.Usun();
                            }
                        }

                        // The archive step runs only when the parameter string equals
                        // bool.TrueString exactly. The comparison is ordinal and case-sensitive.
                        string par = MDTParGlob.DajWartoscParametru("01MagicWord", bool.FalseString);

                        if (par == bool.TrueString)
                        {
                            SyvaTia.Start.UstawSrodowisko(XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, Application.StartupPath);
                            // Archive id example: reminder "U/15.3" becomes "U_15_3_W".
                            string archIdS = mdtw.nrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_") + "_W";
                            string kat = "MDT";
                            SyvaTia.Dokumenty.SetKategoria(kat);
                            SyvaTia.Dokumenty.SetTyp("UPOM");
                            // The archived document is deleted only if DajDokument returns a
                            // non-empty path for this id.
                            if (SyvaTia.Dokumenty.DajDokument(kat, "UPOM", archIdS) != "")
                            {
                                SyvaTia.Dokumenty.UsunDokument(archIdS);
                            }
                        }



                        // Commit happens only after the archive step. An exception there rolls
                        // back the database deletes as well.
                        this.upr.DajDostepBd().ZamknijTransakcje(true);
                        this.upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch (Exception ex)
                    {
                        this.upr.DajDostepBd().ZamknijTransakcje(false);
                        this.upr.DajDostepBd().ZamknijPolaczenie();
                        OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                    }
                    // The list is reloaded whether the delete succeeded or failed.
                    GetData();
                }
            }
            else
            {
                // Cancelled-reminder branch: the same transaction and archive cleanup, but no
                // interest or payment detail rows are touched.
                MDTUpomnieniaAnulowaneW mdtaw = MDTUpomnieniaAnulowaneW.DajObiekt(((DSUpomnieniaW.MDTUpomnieniaAnulowaneWRow)((System.Data.DataRowView)this.bdsAnulowane.Current).Row).NrUpomnienia);

                DialogResult dr = OknaDialogowe.Usunac(this);
                if (dr == DialogResult.Yes)
                {

                    try
                    {
                        this.upr.DajDostepBd().OtworzPolaczenie();
                        this.upr.DajDostepBd().OtworzTransakcje();

                        mdtaw.Usun();

                        string par = MDTParGlob.DajWartoscParametru("01MagicWord", bool.FalseString);

                        if (par == bool.TrueString)
                        {
                            SyvaTia.Start.UstawSrodowisko(XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, Application.StartupPath);
                            string archIdS = mdtaw.nrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_") + "_W";
                            string kat = "MDT";
                            SyvaTia.Dokumenty.SetKategoria(kat);
                            SyvaTia.Dokumenty.SetTyp("UPOM");
                            if (SyvaTia.Dokumenty.DajDokument(kat, "UPOM", archIdS) != "")
                            {
                                SyvaTia.Dokumenty.UsunDokument(archIdS);
                            }
                        }

                        this.upr.DajDostepBd().ZamknijTransakcje(true);
                        this.upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch (Exception ex)
                    {
                        this.upr.DajDostepBd().ZamknijTransakcje(false);
                        this.upr.DajDostepBd().ZamknijPolaczenie();
                        OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                    }
                    GetData();
                }
            }
        }

        /// <summary>
        /// Edit needs a selected data row and reads the reminder from bds.Current. The list is
        /// reloaded after the dialog whether it was accepted or cancelled, and the cursor is
        /// repositioned only on OK.
        /// </summary>
        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (this.dg.Row < this.dg.Rows.Fixed)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            using (FrmMDTUpomnieniaWDM frm = new FrmMDTUpomnieniaWDM(this.cntrl, this.upr))
            {
                MDTUpomnieniaW d = (MDTUpomnieniaW.DajObiekt(((DSUpomnieniaW.MDTUpomnieniaWRow)((System.Data.DataRowView)this.bds.Current).Row).NrUpomnienia));
                DialogResult dr = frm.Modyfikuj(d, this);
                if (dr == DialogResult.OK)
                {
                    GetData();
                    dg._UstawNaWierszu("nrUpomnienia", frm.wartosc.nrUpomnienia);
                }
                else
                    GetData();
            }
        }

        /// <summary>
        /// Runs GetData, which loads nothing yet because no filter is selected, then calls
        /// infraFormExtender1.ExtendForm.
        /// </summary>
        private void FrmMDTDaneDodatkowe_Load(object sender, EventArgs e)
        {
            GetData();
            infraFormExtender1.ExtendForm();
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            GetData();
        }

        /// <summary>
        /// Printing first asks for a mode. A cancelled choice leaves wybor at -1 and stops. Mode 0
        /// prints a report for a date range. Any other mode prints the rows ticked in the Druk
        /// column.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            int wybor = -1;
            using (FrmWydrukUpomWWybor f = new FrmWydrukUpomWWybor())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    wybor = f.Wynik;
                }
            }
            if (wybor == -1)
                return;

            if (wybor == 0)
            {
                DateTime pocz;
                DateTime kon;
                // The period dialog starts at one month before today and ends today. Cancelling it
                // stops the print.
                using (Infra.Mandaty.Decyzje.FrmWyborOkresu fO = new Decyzje.FrmWyborOkresu(DateTime.Today.AddMonths(-1), DateTime.Today))
                {
                    if (fO.ShowDialog(this) == DialogResult.OK)
                    {
                        pocz = fO.DaneWprowadzoneOkresOd;
                        kon = fO.DaneWprowadzoneOkresDo;
                    }
                    else
                        return;
                }

                using (FrmUpomWWydruk f = new FrmUpomWWydruk(upr, cntrl))
                {
                    f.PokazWydruk(this, pocz, kon);
                }
            }
            else
            {
                // Marked rows are split between two print datasets: dso for reminders whose
                // WskOdsetki is true, dsu for the rest.
                DSMDTUpomnieniaWWydruk dsu = new DSMDTUpomnieniaWWydruk();
                DSMDTUpomnieniaWWydruk dso = new DSMDTUpomnieniaWWydruk();
                // The parameter is read once, and the SyvaTia environment is set up once before
                // the loop, not for each row.
                bool selektywnyWysw = MDTParGlob.DajWartoscParametru("01MagicWord", bool.FalseString) == bool.TrueString;
                if (selektywnyWysw)
                {
                    SyvaTia.Start.UstawSrodowisko(XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, Application.StartupPath);
                }
                // The loop starts after the fixed header rows and reads the grid cells, so it
                // follows the grid's current row order and filter.
                for (int nrWiersza = this.dg.Rows.Fixed; nrWiersza < this.dg.Rows.Count; nrWiersza++)
                {
                    // A row is printed only when its Druk cell text is exactly bool.TrueString.
                    if (this.dg[nrWiersza, "Druk"].ToString() == bool.TrueString)
                    {
                        if (selektywnyWysw)
                        {
                            try
                            {
                                string idDok = dg[nrWiersza, "NrUpomnienia"].ToString().Replace("/", "_").Replace(".", "_").Replace("\\", "_") +"_W";
                                string kat = "MDT";

                                // Template lookup order: first this reminder's own archived
                                // document, then the general "UPW" pattern. Exceptions from either
                                // lookup are swallowed and leave the path empty.
                                string sciezkaSzablonu = "";
                                try
                                {
                                    sciezkaSzablonu=SyvaTia.Dokumenty.DajDokument(kat, "UPOM", idDok);
                                }
                                catch { }
                                if (sciezkaSzablonu == "")
                                {
                                    try
                                    {
                                        sciezkaSzablonu = SyvaTia.Wzorce.DajDokument(kat, "UPOM", "UPW");
                                    }
                                    catch { }
                                }
                                if (sciezkaSzablonu == "")
                                {
                                    // With no template, printing stops for all remaining marked
                                    // rows, not only this one.
                                    OknaDialogowe.AsteriskSzablon("Brak wzorca dla wybranego dokumentu. Proszę utworzyć wzorzec.", "Brak wzorca", this);
                                    return;
                                }


                                using (SyvaTia.Druk d = new SyvaTia.Druk(sciezkaSzablonu))
                                {
                                    cntrl.GenerujZnacznikiUpomnienie(d, MDTUpomnieniaW.DajObiekt(dg[nrWiersza, "NrUpomnienia"].ToString()));

                                    // These static SyvaTia.Druk settings are set again for each
                                    // document before its dialog is shown.
                                    SyvaTia.Druk.WyborDrukarki = true;
                                    SyvaTia.Druk.PokazDokument = true;
                                    SyvaTia.Druk.Zapamietaj = true;
                                    SyvaTia.Druk.PozwolNaWyjscieBezZapamietania = true;
                                    SyvaTia.Druk.TylkoOdczyt = false;
                                    SyvaTia.Druk.ZapamietajDokumentJako = idDok;

                                    SyvaTia.Dokumenty.SetKategoria(kat); 
                                    SyvaTia.Dokumenty.SetTyp("UPOM");

                                    // Any result other than Ignore saves the document under idDok,
                                    // and the next marked row is handled.
                                    if (d.ShowDialog(this) != DialogResult.Ignore)
                                    {
                                        SyvaTia.Dokumenty.ZapiszDokument(idDok, d.NazwaDokumentyDoZapisuNaDysk);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one row is shown as a toast, and the loop goes on
                                // with the next marked row.
                                InfraToastNotifier.Ostrzezenie("Nie udało się wydrukować upomnienia " + dg[nrWiersza, "NrUpomnienia"].ToString(), ex.Message);
                            }
                        }
                        else
                        {
                            if (this.dg[nrWiersza, "WskOdsetki"].ToString() == bool.TrueString)
                            {
                                MDTUpomnieniaW.DajPojedynczeUpomnienieWydruk(dso, this.dg[nrWiersza, "NrUpomnienia"].ToString());
                                MDTUpomnieniaW.DajPojedynczeUpomnienieWydruk(dso, this.dg[nrWiersza, "NrUpomnienia"].ToString());
                            }
                            else
                            {
                                MDTUpomnieniaW.DajPojedynczeUpomnienieWydruk(dsu, this.dg[nrWiersza, "NrUpomnienia"].ToString());
                                MDTUpomnieniaW.DajPojedynczeUpomnienieWydruk(dsu, this.dg[nrWiersza, "NrUpomnienia"].ToString());
                            }
                        }
                    }
                }

                // If no marked rows were found in the non-archive mode, or the archive mode was
                // used so neither dataset was filled, nothing more is printed.
                if (dsu.MDTUpomnieniaW.Count == 0 && dso.MDTUpomnieniaW.Count == 0)
                    return;

                FrmMDTUpomnieniaWWydruk frmWyd = new FrmMDTUpomnieniaWWydruk(upr);

                // Reminders with interest are printed before those without.
                if (dso.MDTUpomnieniaW.Count > 0)
                {
                    frmWyd.DrukujUpomnieniaOds(dso, this);
                }

                if (dsu.MDTUpomnieniaW.Count > 0)
                {
                    frmWyd.DrukujUpomnienia(dsu, this);
                }
            }
        }

        /// <summary>
        /// Changing the filter, including the first programmatic selection in Shown, triggers a
        /// full reload.
        /// </summary>
        private void cmbKtore_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// Selecting index 0 here fires SelectedIndexChanged, which performs the first data load.
        /// </summary>
        private void FrmMDTUpomnienia_Shown(object sender, EventArgs e)
        {
            this.cmbKtore.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets the Odsetki and Usuń dokument buttons for the row behind bds. Without a current
        /// row, both are turned off.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            if (this.pause)
                return;

            if (bds.Current != null)
            {
                DSUpomnieniaW.MDTUpomnieniaWRow wiersz = (DSUpomnieniaW.MDTUpomnieniaWRow)((System.Data.DataRowView)this.bds.Current).Row;
                if (wiersz != null)
                {
                    // Odsetki is enabled only when the reminder object is found and
                    // MDTUpomnieniaOdsetkiW.CzySa reports interest records for it.
                    MDTUpomnieniaW upo = MDTUpomnieniaW.DajObiekt(wiersz.NrUpomnienia);
                    if (upo != null)
                    {
                        if (MDTUpomnieniaOdsetkiW.CzySa(upo))
                            this.btnOdsetki.Enabled = true;
                        else
                            this.btnOdsetki.Enabled = false;
                    }
                    else
                        this.btnOdsetki.Enabled = false;

                    // Usuń dokument needs the archive parameter to be on, the DRUK permission, and
                    // a non-empty archived document path for this reminder.
                    string par = MDTParGlob.DajWartoscParametru("01MagicWord", bool.FalseString);
                    if (par == bool.TrueString)
                    {
                        SyvaTia.Start.UstawSrodowisko(XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, Application.StartupPath);
                        string archIdS = wiersz.NrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_") + "_W";
                        string kat = "MDT";
                        string sciezka = "";
                        SyvaTia.Dokumenty.SetKategoria(kat);
                        SyvaTia.Dokumenty.SetTyp("UPOM");
                        sciezka = SyvaTia.Dokumenty.DajDokument(kat, "UPOM", archIdS);
                        this.btnUsunDok.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "DRUK") && sciezka != "";
                    }
                    else
                    {
                        this.btnUsunDok.Enabled = false;
                    }
                }
                else
                {
                    this.btnOdsetki.Enabled = false;
                    this.btnUsunDok.Enabled = false;
                }
            }
            else
            {
                this.btnOdsetki.Enabled = false;
                this.btnUsunDok.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the interest view for the current reminder in a new CntrlMDTUpomnieniaOdsetkiW.
        /// The cast relies on bds.Current being a reminder row, which holds while the button is
        /// enabled by bds_CurrentChanged.
        /// </summary>
        private void btnOdsetki_Click(object sender, EventArgs e)
        {
            MDTUpomnieniaW strona = MDTUpomnieniaW.DajObiekt(((DSUpomnieniaW.MDTUpomnieniaWRow)((System.Data.DataRowView)this.bds.Current).Row).NrUpomnienia);

            CntrlMDTUpomnieniaOdsetkiW cntrl = new CntrlMDTUpomnieniaOdsetkiW(this.upr);
            cntrl.Pokaz(strona, this);
        }

        private void btnUsunDok_Click(object sender, EventArgs e)
        {
            // Removes only the archived generated document; the reminder itself stays. Errors are
            // reported, and the button stays enabled if removal fails.
            if (OknaDialogowe.Usunac(this, "Usunąć dokument?", "Usunąć wygenerowane upomnienie?") == DialogResult.Yes)
            {
                try
                {
                    // The reminder is reloaded by its number only to get nrUpomnienia for the
                    // archive id.
                    MDTUpomnieniaW mdtw = MDTUpomnieniaW.DajObiekt(((DSUpomnieniaW.MDTUpomnieniaWRow)((System.Data.DataRowView)this.bds.Current).Row).NrUpomnienia);

                    string par = MDTParGlob.DajWartoscParametru("01MagicWord", bool.FalseString);
                    if (par == bool.TrueString)
                    {
                        SyvaTia.Start.UstawSrodowisko(XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, Application.StartupPath);
                        string archIdS = mdtw.nrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_") + "_W";
                        string kat = "MDT";
                        SyvaTia.Dokumenty.SetKategoria(kat);
                        SyvaTia.Dokumenty.SetTyp("UPOM");
                        if (SyvaTia.Dokumenty.DajDokument(kat, "UPOM", archIdS) != "")
                        {
                            SyvaTia.Dokumenty.UsunDokument(archIdS);
                            // The button is turned off only when a document was actually found and
                            // removed. With the parameter off, the click has no effect.
                            this.btnUsunDok.Enabled = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }
            }
        }

      
    }
}
