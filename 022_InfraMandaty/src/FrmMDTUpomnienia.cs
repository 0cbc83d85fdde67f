/*
 * Shows reminders (upomnienia) from the DSUpomnienia dataset and lets the user add, change, delete
 * and print them. The cmbKtore combo picks one of three lists: all non-cancelled, undelivered, or
 * cancelled. GetData reloads the chosen table, binds the grid to the matching binding source and
 * restores the selected row. Every edit, delete and refresh handler ends by calling GetData. The
 * pause flag stops bds_CurrentChanged from running mid-reload; GetData calls it once at the end to
 * set the state of the interest and document buttons. When the global parameter 01MagicWord is
 * "True", documents generated and stored through SyvaTia are looked up, printed or deleted under a
 * name built from the reminder number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
using Infra.Automaty;
using Infra.Wydruki;
using Infra.GarmeTor;
using Infra.Mandaty.Decyzje;

namespace Infra.Mandaty
{
    /// <summary>
    /// Okienko przegladania upomnien
    /// </summary>
    public partial class FrmMDTUpomnienia : Form
    {
        /// <summary>
        /// Permission object: gives the button rights and the database access used to open and
        /// close connections and transactions.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Controller handed on to the add/change dialogs and the print windows, and used to
        /// generate document markers.
        /// </summary>
        CntrlMDTUpomnienia cntrl;
        /// <summary>
        /// True while GetData clears and refills the tables, so that bds_CurrentChanged returns
        /// early instead of reading half-loaded rows.
        /// </summary>
        bool pause;
      
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="cntrl">Obiekt CntrlMDTUpomnienia</param>
        /// <param name="upr">Obiekt Uprawnienia</param>

        public FrmMDTUpomnienia(CntrlMDTUpomnienia cntrl, Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            
            InitializeComponent();

            // Each button is enabled only if the user holds the matching right under the key
            // MDT/SLOW/UPOMNIENIA plus the action (NOWY, ZMIANA, USUN, DRUK). GetData sets these
            // rights again, because the cancelled view turns three of the buttons off.
            infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "NOWY");
            infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "ZMIANA");
            infraForm5Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "USUN");
            infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "DRUK");
        }

        /// <summary>
        /// Reloads the list chosen in cmbKtore and keeps the user near the row they had selected.
        /// </summary>
        private void GetData()
        {
            // Set before the tables are cleared, because clearing and refilling the bound table
            // moves bds.Current and raises CurrentChanged several times.
            pause = true;

            // The grid row index is saved first, because clearing the tables resets the selection.
            int nrRow = dg.Row;

            ds.MDTUpomnienia.Clear();
            ds.MDTUpomnieniaAnulowane.Clear();

            // The cases follow the combo items: 0 is all non-cancelled, 1 is undelivered, 2 is
            // cancelled. When the form loads, SelectedIndex is still -1, so no case matches and
            // the grid stays empty until Shown sets index 0.
            switch (cmbKtore.SelectedIndex)
            {
                case 0:
                    // The grid is rebound to bds here because case 2 may have switched it to
                    // bdsAnulowane.
                    dg.DataSource = bds;
                    MDTUpomnienia.DajWszystkoPlusKolumnaDruk(ds);
                    infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "DRUK");
                    infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "NOWY");
                    infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "ZMIANA");
                    break;
                case 1:
                    dg.DataSource = bds;
                    MDTUpomnienia.DajWszystkoNiedostarczonePlusKolumnaDruk(ds);
                    infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "DRUK");
                    infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "NOWY");
                    infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "ZMIANA");
                    break;
                case 2:
                    // The cancelled list allows no printing, adding or changing. Delete keeps the
                    // state set in the constructor.
                    infraForm5Buttons1.BtnDrukuj.Enabled = false;
                    infraForm5Buttons1.BtnDopisz.Enabled = false;
                    infraForm5Buttons1.BtnZmien.Enabled = false;
                    // In this case the MDTUpomnienia table was cleared and not refilled, so bds
                    // has no current row. The bds_CurrentChanged call at the end then disables
                    // both the interest and the document buttons.
                    dg.DataSource = bdsAnulowane;
                    MDTUpomnieniaAnulowane.DajWszystko(ds);
                    break;
            }

            try
            {
                // Tries to go back to the saved row. If the grid rejects that index, for example
                // because the list got shorter, the catch selects the last row instead.
                dg.Row = nrRow;
            }
            catch
            {
                dg.Row = dg.Rows.Count - 1;
            }

            pause = false;

            // Called once by hand with null arguments, because every CurrentChanged event raised
            // during the reload was skipped while pause was true.
            bds_CurrentChanged(null, null);

        }

        /// <summary>
        /// Opens the add dialog modally. On OK the list is reloaded and the grid moves to the row
        /// whose nrUpomnienia matches the new reminder that the dialog returned in wartosc.
        /// </summary>
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            using (FrmMDTUpomnieniaDM f = new FrmMDTUpomnieniaDM(this.cntrl, this.upr))
            {
                if (f.Dopisz(this) == DialogResult.OK)
                {
                    GetData();
                    dg._UstawNaWierszu("nrUpomnienia", f.wartosc.nrUpomnienia);
                }
            }
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            // With two fixed header rows, a Row value below Fixed means that no data row is
            // selected.
            if (dg.Row < dg.Rows.Fixed)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            // Indexes 0 and 1 show rows from MDTUpomnienia through bds. Index 2 shows
            // MDTUpomnieniaAnulowane through bdsAnulowane, so the current row must be read from a
            // different source.
            if (this.cmbKtore.SelectedIndex<2)
            {
                // The business object is loaded by the NrUpomnienia of the current grid row before
                // the user confirms.
                MDTUpomnienia m = MDTUpomnienia.DajObiekt(
                    ((Infra.Mandaty.DSUpomnienia.MDTUpomnieniaRow)((System.Data.DataRowView)this.bds.Current).Row).NrUpomnienia);
                if (OknaDialogowe.Usunac(this) == DialogResult.Yes)
                {
                    try
                    {
                        // All database deletions below run in one transaction. On any exception
                        // the catch rolls it back with false; otherwise the commit uses true.
                        upr.DajDostepBd().OtworzPolaczenie();
                        upr.DajDostepBd().OtworzTransakcje();

                        // The interest records are deleted before the reminder itself, and the
                        // payment details are handled after it.
                        MDTUpomnieniaOdsetki.Usun(m);
                        m.Usun();

                        // Of the payment detail rows linked to this reminder, only those with
                        // naleznosc equal to 0 are deleted. Rows with any other amount are kept.
                        System.Data.DataTable dt = MDTWplatySzczegoly.DajWplatySzczegolyDlaUpomnienia(m.nrUpomnienia);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                MDTWplatySzczegoly w1 = MDTWplatySzczegoly.DataRow2MDTWplatySzczegoly(dt.Rows[i]);
                                if (w1.naleznosc == 0)
                                {
                                    w1.Usun();
                                }
                            }
                        }

                        // The parameter is compared as text with "True", and "False" is the
                        // default when it is missing.
                        if (MDTParGlob.DajWartoscParametru("01MagicWord", false.ToString()) == true.ToString())
                        {
                            SyvaTia.Start.UstawSrodowisko(XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, System.Windows.Forms.Application.StartupPath);
                            // Slash, dot and backslash become underscores, so "U/15.3" is stored
                            // as "U_15_3". The same rule is used wherever this form looks up a
                            // stored document.
                            string nazwa = m.nrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_");
                            string kategoria = "MDT";
                            SyvaTia.Dokumenty.SetKategoria(kategoria);
                            SyvaTia.Dokumenty.SetTyp("UPOM");
                            // A non-empty path from DajDokument means a stored document exists for
                            // this reminder, so only then is it deleted.
                            if (SyvaTia.Dokumenty.DajDokument(kategoria, "UPOM", nazwa) != "")
                            {
                                SyvaTia.Dokumenty.UsunDokument(nazwa);
                            }
                        }

                        upr.DajDostepBd().ZamknijTransakcje(true);
                        upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch (Exception ex)
                    {
                        upr.DajDostepBd().ZamknijTransakcje(false);
                        upr.DajDostepBd().ZamknijPolaczenie();
                        OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                    }
                    // The list is reloaded whether the delete worked or was rolled back.
                    GetData();
                }
            }
            else // jesli jestesmy w liscie anulowanych upomnien
            {
                // For a cancelled reminder only the record and its stored document are removed. No
                // interest or payment detail rows are touched.
                MDTUpomnieniaAnulowane usuwane_upomnienie = MDTUpomnieniaAnulowane.DajObiekt(
                    ((DSUpomnienia.MDTUpomnieniaAnulowaneRow)((System.Data.DataRowView)this.bdsAnulowane.Current).Row).NrUpomnienia);
                if (OknaDialogowe.Usunac(this) == DialogResult.Yes)
                {
                    try
                    {
                        upr.DajDostepBd().OtworzPolaczenie();
                        upr.DajDostepBd().OtworzTransakcje();

                        usuwane_upomnienie.Usun();

                        if (MDTParGlob.DajWartoscParametru("01MagicWord", false.ToString()) == true.ToString())
                        {
                            SyvaTia.Start.UstawSrodowisko(XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, System.Windows.Forms.Application.StartupPath);
                            string nazwa = usuwane_upomnienie.nrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_");
                            string kategoria = "MDT";
                            SyvaTia.Dokumenty.SetKategoria(kategoria);
                            SyvaTia.Dokumenty.SetTyp("UPOM");
                            if (SyvaTia.Dokumenty.DajDokument(kategoria, "UPOM", nazwa) != "")
                            {
                                SyvaTia.Dokumenty.UsunDokument(nazwa);
                            }
                        }
                        upr.DajDostepBd().ZamknijTransakcje(true);
                        upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch (Exception ex)
                    {
                        upr.DajDostepBd().ZamknijTransakcje(false);
                        upr.DajDostepBd().ZamknijPolaczenie();
                        OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                    }
                    GetData();
                }
            }
        }

        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (dg.Row < dg.Rows.Fixed)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            
            // Modifies the reminder chosen in the grid. The list is reloaded whether the dialog
            // returns OK or not, and on OK the grid moves to the changed reminder's number.
            using (FrmMDTUpomnieniaDM major = new FrmMDTUpomnieniaDM(this.cntrl, this.upr))
            {
                MDTUpomnienia mdtupomnienia = MDTUpomnienia.DajObiekt(
                    ((DSUpomnienia.MDTUpomnieniaRow) ((System.Data.DataRowView) this.bds.Current).Row).NrUpomnienia);

                if (major.Modyfikuj(mdtupomnienia, this) == DialogResult.OK)
                {
                    GetData();
                    dg._UstawNaWierszu("nrUpomnienia", major.wartosc.nrUpomnienia);
                }
                else
                {
                    GetData();
                }
            }
        }

        /// <summary>
        /// At load time cmbKtore has no selection yet, so this GetData leaves the tables empty. The
        /// real first load comes from the Shown handler.
        /// </summary>
        private void FrmMDTDaneDodatkowe_Load(object sender, EventArgs e)
        {
            GetData();
            this.infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// The toolbar's refresh button simply reloads the current list.
        /// </summary>
        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            GetData();
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            // Diagnostic mode is on when the parameter 10KomDiag equals "True". It turns on the
            // step-by-step notifications and the error dialog below.
            bool debug = MDTParGlob.DajObiekt("10KomDiag").tekstParam == true.ToString();

            // Stays -1 if the choice dialog is cancelled. 0 selects the printout for a date
            // period; any other value prints the rows marked in the Druk column.
            int wersjaWydruku = -1;
            using (FrmWydrukUpomWybor wybor = new FrmWydrukUpomWybor())
            {
                if (wybor.ShowDialog(this) == DialogResult.OK)
                {
                    wersjaWydruku = wybor.Wynik;
                }
            }
            if (wersjaWydruku == -1) return;

            else if (wersjaWydruku == 0)
            {
                DateTime odDaty;
                DateTime doDaty;
                
                // The period defaults to the span from one month ago up to today.
                using (Decyzje.FrmWyborOkresu wybor = new Decyzje.FrmWyborOkresu(DateTime.Today.AddMonths(-1), DateTime.Today))
                {
                    if (wybor.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;

                    odDaty = wybor.DaneWprowadzoneOkresOd;
                    doDaty = wybor.DaneWprowadzoneOkresDo;
                }

                using (FrmUpomWydruk wydruk = new FrmUpomWydruk(upr, cntrl))
                {
                    wydruk.PokazWydruk(this, odDaty, doDaty);
                }
            }
            else
            {
                try
                {
                    // Two separate datasets collect the reminders for the older print path, one
                    // for reminders with interest and one for those without.
                    Infra.Mandaty.DSMDTUpomnieniaWydruk dsNieOdsetkowe = new Mandaty.DSMDTUpomnieniaWydruk();
                    Infra.Mandaty.DSMDTUpomnieniaWydruk dsOdsetkowe = new Mandaty.DSMDTUpomnieniaWydruk();

                    bool czyMagic = Infra.Mandaty.MDTParGlob.DajWartoscParametru("01MagicWord", false.ToString()) == true.ToString();
                    if (czyMagic)
                    {
                        // The SyvaTia environment is set once here, before the loop, with the
                        // connection string parameter 10ConStr of the company's current period.
                        SyvaTia.Start.UstawSrodowisko(Infra.GarmeTor.XParGlob.DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, System.Windows.Forms.Application.StartupPath);
                    }

                    // NAJPIERW SPRAWDZAMY KTO DO DRUKU
                    for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++)
                    {
                        if (dg[i, "Druk"].ToString() == true.ToString())
                        {
                            if (debug) InfraToastNotifier.Informacja("Druk = true", "");

                            if (czyMagic)
                            {
                                // The reminder and its decision are loaded; the decision's
                                // wskOdsetki later decides which template is used.
                                Infra.Mandaty.MDTUpomnienia up = Infra.Mandaty.MDTUpomnienia.DajObiekt(dg[i, "NrUpomnienia"].ToString());
                                Infra.Mandaty.MDTDecyzje dec = Infra.Mandaty.MDTDecyzje.DajObiekt(up.nrDec);
                                string nazwa = dg[i, "NrUpomnienia"].ToString().Replace("/", "_").Replace(".", "_").Replace("\\", "_");
                                string kategoria = "MDT";
                                string plikSciezka = "";

                                // A document already stored for this reminder is reopened first. A
                                // template is used only when no stored document exists: UPGITD
                                // when the decision has interest, UPGITDBO when it does not.
                                plikSciezka  = SyvaTia.Dokumenty.DajDokument(kategoria, "UPOM", nazwa);
                                if (plikSciezka == "")
                                {
                                    if (dec.wskOdsetki.Value)
                                    {
                                        plikSciezka =
                                            SyvaTia.Wzorce.DajDokument(kategoria, "UPOM", "UPGITD");
                                    }
                                    else
                                    {
                                        plikSciezka =
                                            SyvaTia.Wzorce.DajDokument(kategoria, "UPOM", "UPGITDBO");
                                    }
                                }
                                // With no stored document and no template the handler returns. Any
                                // marked rows after this one are not printed, and neither are the
                                // rows already collected for the older path.
                                if (plikSciezka == "")
                                {
                                    OknaDialogowe.AsteriskSzablon("Brak wzorca dla wybranego dokumentu. Proszę utworzyć wzorzec.", "Brak wzorca", this);
                                    return;
                                }

                                using (SyvaTia.Druk druk = new SyvaTia.Druk(plikSciezka))
                                {
                                    // tworze znaczniki
                                    cntrl.GenerujZnacznikiUpomnienie(druk, up);

                                    /* podaje pozostale parametry dla klasy drukujacej
                                     */
                                    SyvaTia.Druk.WyborDrukarki = true;
                                    // These static settings apply to the next dialog. The document
                                    // is shown, the printer can be chosen, and the result can be
                                    // saved under the sanitized reminder number so that later
                                    // DajDokument lookups find it.
                                    SyvaTia.Druk.PokazDokument = true;
                                    SyvaTia.Druk.Zapamietaj = true;
                                    SyvaTia.Druk.PozwolNaWyjscieBezZapamietania = true;
                                    SyvaTia.Druk.TylkoOdczyt = false;
                                    SyvaTia.Druk.ZapamietajDokumentJako = nazwa;
                                    SyvaTia.Dokumenty.SetKategoria(kategoria);
                                    SyvaTia.Dokumenty.SetTyp("UPOM");

                                    /* otwarcie okna druku
                                     */
                                    if (druk.ShowDialog(this) != System.Windows.Forms.DialogResult.Ignore)
                                    {
                                        // The document is saved unless the print dialog returns
                                        // Ignore.
                                        SyvaTia.Dokumenty.ZapiszDokument(nazwa, druk.NazwaDokumentyDoZapisuNaDysk);
                                    }
                                    // Skips the older dataset path for this row, since it has
                                    // already been handled by SyvaTia.
                                    continue;
                                }
                            }
                            /***********
                             * dalej jest stara metoda bez automatyzacji
                             * *************/
                            if (dg[i, "WskOdsetki"].ToString() == true.ToString())
                            {
                                // In the older path, rows are split by the grid's WskOdsetki
                                // column into the interest dataset or the non-interest one.
                                if (debug) InfraToastNotifier.Informacja("Odsetkowe", "");
                                Infra.Mandaty.MDTUpomnienia.DajPojedynczeUpomnienieWydruk(dsOdsetkowe, dg[i, "NrUpomnienia"].ToString());
                                Infra.Mandaty.MDTUpomnienia.DajPojedynczeUpomnienieWydruk(dsOdsetkowe, dg[i, "NrUpomnienia"].ToString());
                                if (debug) InfraToastNotifier.Informacja("Pobrano", "");
                            }
                            else
                            {
                                if (debug) InfraToastNotifier.Informacja("Nieodsetkowe", "");
                                Infra.Mandaty.MDTUpomnienia.DajPojedynczeUpomnienieWydruk(dsNieOdsetkowe, dg[i, "NrUpomnienia"].ToString());
                                Infra.Mandaty.MDTUpomnienia.DajPojedynczeUpomnienieWydruk(dsNieOdsetkowe, dg[i, "NrUpomnienia"].ToString());
                                if (debug) InfraToastNotifier.Informacja("Pobrano", "");
                            }
                        }
                    }

                    // If no row was marked, or every marked row went through the SyvaTia path,
                    // both datasets are empty and nothing more is printed.
                    if (dsNieOdsetkowe.MDTUpomnienia.Count == 0 && dsOdsetkowe.MDTUpomnienia.Count == 0)
                    {
                        if (debug) InfraToastNotifier.Informacja("Nic do druku", "");
                        return;
                    }
                    
                    // Reminders with interest are printed first by DrukujUpomnieniaOds, then those
                    // without by DrukujUpomnienia. Each runs only if its dataset has rows.
                    Infra.Mandaty.FrmMDTUpomnieniaWydruk f = new Mandaty.FrmMDTUpomnieniaWydruk(upr);
                    if (debug) InfraToastNotifier.Informacja("Forma utworzona", "");

                    if (dsOdsetkowe.MDTUpomnienia.Count > 0) f.DrukujUpomnieniaOds(dsOdsetkowe, this);
                    if (dsNieOdsetkowe.MDTUpomnienia.Count > 0) f.DrukujUpomnienia(dsNieOdsetkowe, this);
                }
                catch (Exception B)
                {
                    // Errors in this branch are shown only in diagnostic mode; otherwise the
                    // handler ends without a message.
                    if(debug) Infra.Standardy.OknaDialogowe.ErrorSzablon("Nieznany błąd wydruku", "Diagnostyka", B);
                }
            }
        }

        private void cmbKtore_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetData();
        }

        private void FrmMDTUpomnienia_Shown(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged, which runs the first real GetData
            // with the non-cancelled list.
            this.cmbKtore.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets btnOdsetki and btnUsunDok from the current reminder. If there is no current row,
        /// both are disabled.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {

            // Skipped while GetData is reloading; GetData calls this method itself once the reload
            // is done.
            if (pause) return;
            if (bds.Current != null)
            {
                // The row is always cast to MDTUpomnieniaRow, since bds is bound only to the
                // MDTUpomnienia table.
                DSUpomnienia.MDTUpomnieniaRow rowView = (DSUpomnienia.MDTUpomnieniaRow)((DataRowView)bds.Current).Row;
                if (rowView != null)
                {
                    MDTUpomnienia upom = MDTUpomnienia.DajObiekt(rowView.NrUpomnienia);
                    if (upom != null)
                    {

                        // The interest button is enabled only when interest records exist for the
                        // reminder.
                        if (MDTUpomnieniaOdsetki.CzySa(upom))
                        {
                            btnOdsetki.Enabled = true;
                        }
                        else
                        {
                            btnOdsetki.Enabled = false;
                        }
                    }
                    else
                    {
                        btnOdsetki.Enabled = false;
                    }
                }
                else
                {
                    btnOdsetki.Enabled = false;
                }

                if (MDTParGlob.DajWartoscParametru("01MagicWord", false.ToString()) == true.ToString())
                {
                    SyvaTia.Start.UstawSrodowisko(XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, System.Windows.Forms.Application.StartupPath);
                    string nazwa = rowView.NrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_");
                    string kategoria = "MDT";
                    string plikSciezka = "";
                    SyvaTia.Dokumenty.SetKategoria(kategoria);
                    SyvaTia.Dokumenty.SetTyp("UPOM");
                    plikSciezka = SyvaTia.Dokumenty.DajDokument(kategoria, "UPOM", nazwa);
                    // Deleting the stored document needs both the DRUK right and an existing
                    // stored document for the current reminder.
                    btnUsunDok.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "DRUK") && plikSciezka != "";
                }
                else
                {
                    btnUsunDok.Enabled = false;
                }
            }
            else
            {
                btnOdsetki.Enabled = false;
                btnUsunDok.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the interest view for the reminder in the current bds row through a new interest
        /// controller.
        /// </summary>
        private void btnOdsetki_Click(object sender, EventArgs e)
        {
            MDTUpomnienia m = MDTUpomnienia.DajObiekt(
                ((DSUpomnienia.MDTUpomnieniaRow)((DataRowView)this.bds.Current).Row).NrUpomnienia);
            CntrlMDTUpomnieniaOdsetki cnt = new CntrlMDTUpomnieniaOdsetki(upr);
            cnt.Pokaz (m, this);
        }

        private void dg_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
                
        }

        private void btnUsunDok_Click(object sender, EventArgs e)
        {
            // Asks with its own title and text, because this removes only the generated document
            // and not the reminder.
            if (OknaDialogowe.Usunac(this,"Usunąć dokument?","Usunąć wygenerowane upomnienie?")==System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    MDTUpomnienia up = MDTUpomnienia.DajObiekt(
                    ((DSUpomnienia.MDTUpomnieniaRow)((DataRowView)this.bds.Current).Row).NrUpomnienia);
                    // The delete runs only when 01MagicWord is on. Otherwise nothing happens; an
                    // exception is reported in a message.
                    if (Infra.Mandaty.MDTParGlob.DajWartoscParametru("01MagicWord", false.ToString()) == true.ToString())
                    {
                        SyvaTia.Start.UstawSrodowisko(Infra.GarmeTor.XParGlob.DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, System.Windows.Forms.Application.StartupPath);
                        string nazwa = up.nrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_");
                        string kategoria = "MDT";
                        SyvaTia.Dokumenty.SetKategoria(kategoria);
                        SyvaTia.Dokumenty.SetTyp("UPOM");
                        if (SyvaTia.Dokumenty.DajDokument(kategoria, "UPOM", nazwa) != "")
                        {
                            SyvaTia.Dokumenty.UsunDokument(nazwa);
                            // The document is gone, so the button is disabled now; the next change
                            // of the current row works out its state again.
                            btnUsunDok.Enabled = false;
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
