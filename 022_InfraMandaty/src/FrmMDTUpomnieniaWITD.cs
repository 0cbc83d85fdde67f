/*
 * Lists WITD reminders in a grid, switching through the toolbar combo between all non-cancelled,
 * undelivered and cancelled reminders, and lets the user add, edit, delete and print them and open
 * their interest entries. Every refresh goes through GetData: it clears both tables of the shared
 * dataset, fills the one chosen in cmbKtore, rebinds the grid and resets button states from
 * permissions. The pause flag keeps bds_CurrentChanged quiet during a reload, and the handler is
 * then called once by hand to refresh the interest and document-delete buttons. When the global
 * parameter "01MagicWord" equals the string True, deleting, printing and button state also use a
 * document store through SyvaTia.Dokumenty, keyed by a name built from the reminder number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;

namespace Infra.Mandaty
{
    public partial class FrmMDTUpomnieniaWITD : Form
    {
        /// <summary>
        /// Permission checker; it also supplies the database access object on which the delete
        /// handlers open connections and transactions.
        /// </summary>
        Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Controller handed on to the detail and print forms and used to fill print markers for a
        /// reminder.
        /// </summary>
        CntrlMDTUpomnieniaWITD cntrl;
        /// <summary>
        /// True while GetData reloads, so bds_CurrentChanged returns at once and does not query the
        /// database for each position the binding passes through during Clear and refill.
        /// </summary>
        bool pause;
        public FrmMDTUpomnieniaWITD(CntrlMDTUpomnieniaWITD cntrl, Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            InitializeComponent();
            // Initial button states come from permission keys; GetData later re-evaluates Dopisz,
            // Zmien and Drukuj for each list choice, while Usun keeps only this setting.
            infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "NOWY");
            infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "ZMIANA");
            infraForm5Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "USUN");
            infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "DRUK");
        }

        /// <summary>
        /// Reloads the grid for the list chosen in cmbKtore, keeps the cursor near its old row and
        /// then refreshes the extra buttons.
        /// </summary>
        void GetData()
        {
            pause = true;
            // The row is remembered so the cursor returns to it after the reload; if that row no
            // longer exists the assignment throws and the catch moves to the last row, e.g. cur 12
            // with 8 rows after the reload lands on row 7.
            int cur = dg.Row;
            // Both tables are cleared so that switching lists leaves no stale rows in the table
            // the grid is not bound to.
            ds.MDTUpomnieniaWITD.Clear();
            ds.MDTUpomnieniaAnulowaneWITD.Clear();
            // Index 0 is all non-cancelled, 1 undelivered, 2 cancelled, in the order of the combo
            // items; index -1, as on the Load-time call before Shown selects item 0, matches no
            // case and leaves both tables empty.
            switch (cmbKtore.SelectedIndex)
            {
                case 0:
                    dg.DataSource = bds;
                    MDTUpomnieniaWITD.DajWszystkoPlusKolumnaDruk(ds);
                    infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "DRUK");
                    infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "NOWY");
                    infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "ZMIANA");
                    
                    break;
                case 1:
                    dg.DataSource = bds;
                    MDTUpomnieniaWITD.DajWszystkoNiedostarczonePlusKolumnaDruk(ds);
                    infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "DRUK");
                    infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "NOWY");
                    infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "ZMIANA");
                    break;
                case 2:
                    // Cancelled reminders cannot be added, edited or printed here, so these
                    // buttons are disabled regardless of permissions.
                    infraForm5Buttons1.BtnDrukuj.Enabled = false;
                    infraForm5Buttons1.BtnDopisz.Enabled = false;
                    infraForm5Buttons1.BtnZmien.Enabled = false;
                    // The grid is rebound to bdsAnulowane; bds stays on the now empty reminders
                    // table, so the call below finds no current row and disables both extra
                    // buttons.
                    dg.DataSource = bdsAnulowane;
                    MDTUpomnieniaAnulowaneWITD.LoadAll(ds);
                    break;
            }


            try
            {
                dg.Row = cur;
            }
            catch
            {
                dg.Row = dg.Rows.Count - 1;
            }
            pause = false;
            // Called with nulls once pause is cleared, because change events raised during the
            // reload were ignored.
            bds_CurrentChanged(null, null);
        }

        /// <summary>
        /// Opens the detail form in add mode; on OK reloads and moves the cursor to the new
        /// reminder by its nrUpomnienia.
        /// </summary>
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            using (FrmMDTUpomnieniaWITDDM frm = new FrmMDTUpomnieniaWITDDM(cntrl, upr))
            {
                if (frm.Dopisz(this) == DialogResult.OK)
                {
                    GetData();
                    dg._UstawNaWierszu("nrUpomnienia", frm.wartosc.nrUpomnienia);
                }
            }
        }

        /// <summary>
        /// Deletes the selected entry: for lists 0 and 1 a reminder with its interest entries and
        /// zero-amount payment details, for list 2 a cancelled-reminder record; either way the work
        /// runs in one transaction and the grid reloads afterwards.
        /// </summary>
        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            // The grid has two fixed header rows, so a row index below Rows.Fixed means no data
            // row is selected.
            if (dg.Row < dg.Rows.Fixed)
            {
                Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            if (cmbKtore.SelectedIndex < 2)
            {
                // The reminder is loaded by the number in the current bds row before the user is
                // asked to confirm.
                MDTUpomnieniaWITD wmdt = MDTUpomnieniaWITD.DajObiekt(((DSUpomnieniaWITD.MDTUpomnieniaWITDRow)((DataRowView)bds.Current).Row).NrUpomnienia);
                if (Standardy.OknaDialogowe.Usunac(this) == DialogResult.Yes)
                {
                    try
                    {
                        // Connection and transaction are opened on the shared access object so
                        // that the interest, payment detail and reminder deletions are committed
                        // or rolled back together.
                        upr.DajDostepBd().OtworzPolaczenie();
                        upr.DajDostepBd().OtworzTransakcje();
                        // Interest entries for the reminder are removed before the reminder
                        // itself.
                        MDTUpomnieniaOdsetkiWITD.Usun(wmdt);
                        DataTable dt = MDTWplatySzczegolyWITD.DajWplatySzczegolyDlaUpomnienia(wmdt.nrUpomnienia);
                        if (dt != null  && dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt.Rows.Count; i ++)
                            {
                                MDTWplatySzczegolyWITD wsz = MDTWplatySzczegolyWITD.DataRow2MDTWplatySzczegolyWITD(dt.Rows[i]);
                                // Only payment detail rows whose naleznosc is exactly 0 are
                                // deleted; the others are left in place.
                                if (wsz.naleznosc == 0.0m)
                                {
                                    wsz.Usun();
                                }
                            }
                        }
                        wmdt.Usun();
                        // When the parameter text equals "True", the stored document of this
                        // reminder is also removed; its name is the reminder number with '/', '.'
                        // and '\' replaced by '_' plus "_WITD", e.g. "U/15.3" becomes
                        // "U_15_3_WITD".
                        if (MDTParGlob.DajWartoscParametru("01MagicWord", bool.FalseString) == bool.TrueString)
                        {
                            // The document environment is set up from the current period's
                            // "10ConStr" parameter and the application folder before any document
                            // call.
                            SyvaTia.Start.UstawSrodowisko(GarmeTor.XParGlob.DajObiekt(GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, Application.StartupPath);
                            string nazwaDokumentuWarhous = wmdt.nrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_") + "_WITD";
                            string kDok = "MDT";
                            SyvaTia.Dokumenty.SetKategoria(kDok);
                            // An empty result from DajDokument means no stored document exists, so
                            // UsunDokument runs only when one is found.
                            SyvaTia.Dokumenty.SetTyp("UPOM"); if (SyvaTia.Dokumenty.DajDokument(kDok, "UPOM", nazwaDokumentuWarhous) != "")
                            {
                                SyvaTia.Dokumenty.UsunDokument(nazwaDokumentuWarhous);
                            }
                        }
                        upr.DajDostepBd().ZamknijTransakcje(true);
                        upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch (Exception x)
                    {
                        // Any failure rolls the transaction back, closes the connection and
                        // reports the error; the grid still reloads below.
                        upr.DajDostepBd().ZamknijTransakcje(false);
                        upr.DajDostepBd().ZamknijPolaczenie();
                        Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this, x);
                    }
                    // Reloading after success or failure keeps the grid in step with the database.
                    GetData();
                }
            }
            else
            {
                // In the cancelled list the record is looked up through bdsAnulowane, the source
                // the grid is bound to in that mode.
                MDTUpomnieniaAnulowaneWITD wmdt = MDTUpomnieniaAnulowaneWITD.GetByNumber(((DSUpomnieniaWITD.MDTUpomnieniaAnulowaneWITDRow)((DataRowView)bdsAnulowane.Current).Row).NrUpomnienia);
                if (Standardy.OknaDialogowe.Usunac(this) == DialogResult.Yes)
                {
                    try
                    {
                        upr.DajDostepBd().OtworzPolaczenie();
                        upr.DajDostepBd().OtworzTransakcje();
                        wmdt.Usun();
                        // Unlike the other checks in this form, this comparison ignores case, so
                        // "true" also switches on document removal.
                        if (MDTParGlob.DajWartoscParametru("01MagicWord", bool.FalseString).ToUpper() == bool.TrueString.ToUpper())
                        {
                            SyvaTia.Start.UstawSrodowisko(GarmeTor.XParGlob.DajObiekt(GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, Application.StartupPath);
                            string nazwaDokumentuWarhous = wmdt.nrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_") + "_WITD";
                            string kDok = "MDT";
                            SyvaTia.Dokumenty.SetKategoria(kDok);
                            SyvaTia.Dokumenty.SetTyp("UPOM"); if (SyvaTia.Dokumenty.DajDokument(kDok, "UPOM", nazwaDokumentuWarhous) != "")
                            {
                                SyvaTia.Dokumenty.UsunDokument(nazwaDokumentuWarhous);
                            }
                        }
                        upr.DajDostepBd().ZamknijTransakcje(true);
                        upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch (Exception x)
                    {
                        upr.DajDostepBd().ZamknijTransakcje(false);
                        upr.DajDostepBd().ZamknijPolaczenie();
                        Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this, x);
                    }
                    GetData();
                }
            }
        }

        /// <summary>
        /// Loads the reminder of the current row and opens the detail form in edit mode; the grid
        /// reloads either way, but moves to the edited reminder only on OK.
        /// </summary>
        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (dg.Row < dg.Rows.Fixed)
            {
                Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            using (FrmMDTUpomnieniaWITDDM frm = new FrmMDTUpomnieniaWITDDM(cntrl, upr))
            {
                MDTUpomnieniaWITD objekt = MDTUpomnieniaWITD.DajObiekt(((DSUpomnieniaWITD.MDTUpomnieniaWITDRow)((DataRowView)bds.Current).Row).NrUpomnienia);
                if (frm.Modyfikuj(objekt, this) == DialogResult.OK)
                {
                    GetData();
                    dg._UstawNaWierszu("nrUpomnienia", frm.wartosc.nrUpomnienia);
                }
                else
                {
                    GetData();
                }
            }
        }

        /// <summary>
        /// This first GetData runs before any list is selected; the real load follows when Shown
        /// sets the combo.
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
        /// A chooser form returns the print type: -1 when closed without OK, 0 for a period report,
        /// any other value prints the rows checked in the Druk column.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            int typ = -1;
            using (FrmWydrukUpomWITDWybor f = new FrmWydrukUpomWITDWybor())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    typ = f.Wynik;
                }
            }
            if (typ == -1)
            {
                return;
            }
            if (typ == 0)
            {
                DateTime dataOd, dataDo;
                // The period dialog proposes the last month up to today; cancelling it ends
                // printing.
                using (Decyzje.FrmWyborOkresu wfrm = new Decyzje.FrmWyborOkresu(DateTime.Today.AddMonths(-1), DateTime.Today))
                {
                    if (wfrm.ShowDialog(this) == DialogResult.OK)
                    {
                        dataOd = wfrm.DaneWprowadzoneOkresOd;
                        dataDo = wfrm.DaneWprowadzoneOkresDo;
                    }
                    else
                    {
                        return;
                    }
                }
                using (FrmUpomWITDWydruk wfrm = new FrmUpomWITDWydruk(upr, cntrl))
                {
                    wfrm.PokazWydruk(this, dataOd, dataDo);
                }
            }
            else
            {
                // Checked reminders are split by their interest flag: puste collects those with
                // interest, pusty those without, and each set is printed with its own report.
                DSMDTUpomnieniaWITDWydruk pusty = new DSMDTUpomnieniaWITDWydruk();
                DSMDTUpomnieniaWITDWydruk puste = new DSMDTUpomnieniaWITDWydruk();
                // Store mode is decided once for the whole loop.
                bool zWarhous = MDTParGlob.DajWartoscParametru("01MagicWord", bool.FalseString) == bool.TrueString;
                if (zWarhous)
                {
                    SyvaTia.Start.UstawSrodowisko(GarmeTor.XParGlob.DajObiekt(GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, Application.StartupPath);
                }
                // Walks every data row below the headers; only rows whose Druk cell text is "True"
                // are handled.
                for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++)
                {
                    if (dg[i, "Druk"].ToString() == bool.TrueString)
                    {
                        if (zWarhous)
                        {
                            string nazwaDokumentuWarhous = dg[i, "NrUpomnienia"].ToString().Replace("/", "_").Replace(".", "_").Replace("\\", "_") + "_WITD";
                            string kDok = "MDT";
                            string lsciezka = "";

                            // A saved document for the reminder is preferred; otherwise the
                            // "UPWITD" template is used, and if neither exists the loop stops,
                            // leaving rows already handled printed.
                            lsciezka = SyvaTia.Dokumenty.DajDokument(kDok, "UPOM", nazwaDokumentuWarhous);
                            if (lsciezka == "")
                            {
                                lsciezka = SyvaTia.Wzorce.DajDokument(kDok, "UPOM", "UPWITD");
                                if (lsciezka == "")
                                {
                                    Standardy.OknaDialogowe.AsteriskSzablon("Brak wzorca dla wybranego dokumentu. Proszę utworzyć wzorzec.", "Brak wzorca", this);
                                    return;
                                }
                            }
                            using (SyvaTia.Druk druk = new SyvaTia.Druk(lsciezka))
                            {
                                // Markers in the document are filled from the reminder loaded by
                                // the row's number.
                                cntrl.GenerujZnacznikiUpomnienie(druk, MDTUpomnieniaWITD.DajObiekt(dg[i, "NrUpomnienia"].ToString()));
                                // These are static settings on SyvaTia.Druk, so they are set again
                                // for every row.
                                SyvaTia.Druk.WyborDrukarki = true;
                                SyvaTia.Druk.PokazDokument = true;
                                SyvaTia.Druk.Zapamietaj = true;
                                SyvaTia.Druk.PozwolNaWyjscieBezZapamietania = true;
                                SyvaTia.Druk.TylkoOdczyt = false;
                                SyvaTia.Druk.ZapamietajDokumentJako = nazwaDokumentuWarhous;
                                SyvaTia.Dokumenty.SetKategoria(kDok);
                                SyvaTia.Dokumenty.SetTyp("UPOM");
                                // Any result other than Ignore saves the document under the
                                // reminder's name, and the next checked row is handled.
                                if (druk.ShowDialog(this) != DialogResult.Ignore)
                                {
                                    SyvaTia.Dokumenty.ZapiszDokument(nazwaDokumentuWarhous, druk.NazwaDokumentyDoZapisuNaDysk);
                                }
                            }
                        }
                        else
                        {
                            // The WskOdsetki cell decides which dataset receives the row.
                            if (dg[i, "WskOdsetki"].ToString() == bool.TrueString)
                            {
                                MDTUpomnieniaWITD.DajPojedynczeUpomnienieWydruk(puste, dg[i, "NrUpomnienia"].ToString());
                                MDTUpomnieniaWITD.DajPojedynczeUpomnienieWydruk(puste, dg[i, "NrUpomnienia"].ToString());
                            }
                            else
                            {
                                MDTUpomnieniaWITD.DajPojedynczeUpomnienieWydruk(pusty, dg[i, "NrUpomnienia"].ToString());    
                                MDTUpomnieniaWITD.DajPojedynczeUpomnienieWydruk(pusty, dg[i, "NrUpomnienia"].ToString());
                            }
                        }
                    }
                }
                // Nothing was collected when no rows were checked or store mode printed them
                // directly, so no report form is opened.
                if (pusty.MDTUpomnieniaWITD.Count == 0 && puste.MDTUpomnieniaWITD.Count == 0)
                {
                    return;
                }
                FrmMDTUpomnieniaWITDWydruk druk1 = new FrmMDTUpomnieniaWITDWydruk(upr);
                // The batch with interest is printed before the plain batch.
                if (puste.MDTUpomnieniaWITD.Count > 0) druk1.DrukujUpomnieniaOds(puste, this);
                if (pusty.MDTUpomnieniaWITD.Count > 0) druk1.DrukujUpomnienia(pusty, this);
            }
        }

        private void cmbKtore_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// Selecting item 0 raises SelectedIndexChanged, which performs the first real load.
        /// </summary>
        private void FrmMDTUpomnienia_Shown(object sender, EventArgs e)
        {
            cmbKtore.SelectedIndex = 0;
        }

        /// <summary>
        /// Enables btnOdsetki only when the current reminder exists in the database and has
        /// interest entries, and btnUsunDok only in store mode when the user has DRUK permission
        /// and a stored document is found.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            if (pause) return;
            if (bds.Current != null)
            {
                // The cast assumes bds is bound to the reminders table, which holds for its
                // designer setting.
                DSUpomnieniaWITD.MDTUpomnieniaWITDRow mrow = (DSUpomnieniaWITD.MDTUpomnieniaWITDRow)((DataRowView)bds.Current).Row;
                if (mrow != null)
                {
                    MDTUpomnieniaWITD mdt = MDTUpomnieniaWITD.DajObiekt(mrow.NrUpomnienia);
                    if (mdt != null)
                    {
                        if (MDTUpomnieniaOdsetkiWITD.CzySa(mdt))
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
                // The document store is queried on every cursor move to decide whether a stored
                // document can be deleted.
                if (MDTParGlob.DajWartoscParametru("01MagicWord", bool.FalseString) == bool.TrueString)
                {
                    SyvaTia.Start.UstawSrodowisko(GarmeTor.XParGlob.DajObiekt(GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, Application.StartupPath);
                    string nazwaDokumentuWarhous = mrow.NrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_") + "_WITD";
                    string kDok = "MDT";
                    string lsciezka = "";
                    SyvaTia.Dokumenty.SetKategoria(kDok);
                    SyvaTia.Dokumenty.SetTyp("UPOM");
                    lsciezka = SyvaTia.Dokumenty.DajDokument(kDok, "UPOM", nazwaDokumentuWarhous);
                    // Deleting a stored document is gated by the DRUK permission, not USUN.
                    btnUsunDok.Enabled = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "DRUK") && lsciezka != "";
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
        /// Shows the interest entries of the current reminder through a new interest controller.
        /// </summary>
        private void btnOdsetki_Click(object sender, EventArgs e)
        {
            MDTUpomnieniaWITD mdt = MDTUpomnieniaWITD.DajObiekt(((DSUpomnieniaWITD.MDTUpomnieniaWITDRow)((DataRowView)bds.Current).Row).NrUpomnienia);
            CntrlMDTUpomnieniaOdsetkiWITD cntrlOdsetek = new CntrlMDTUpomnieniaOdsetkiWITD(upr);
            cntrlOdsetek.Pokaz(mdt, this);
        }

        /// <summary>
        /// Removes only the stored document of the current reminder; the reminder record itself is
        /// not deleted.
        /// </summary>
        private void btnUsunDok_Click(object sender, EventArgs e)
        {
            // Errors here are reported to the user, and the button stays enabled when nothing was deleted.
            if (Standardy.OknaDialogowe.Usunac(this, "Usunąć dokument?", "Usunąć wygenerowane upomnienie?") == DialogResult.Yes)
            {
                try
                {
                    MDTUpomnieniaWITD mdt = MDTUpomnieniaWITD.DajObiekt(((DSUpomnieniaWITD.MDTUpomnieniaWITDRow)((DataRowView)bds.Current).Row).NrUpomnienia);
                    if (MDTParGlob.DajWartoscParametru("01MagicWord", bool.FalseString) == bool.TrueString)
                    {
                        SyvaTia.Start.UstawSrodowisko(GarmeTor.XParGlob.DajObiekt(GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam, Application.StartupPath);
                        string nazwaDokumentuWarhous = mdt.nrUpomnienia.Replace("/", "_").Replace(".", "_").Replace("\\", "_") + "_WITD";
                        string kDok = "MDT";
                        SyvaTia.Dokumenty.SetKategoria(kDok);
                        SyvaTia.Dokumenty.SetTyp("UPOM"); 
                        if (SyvaTia.Dokumenty.DajDokument(kDok, "UPOM", nazwaDokumentuWarhous) != "")
                        {
                            SyvaTia.Dokumenty.UsunDokument(nazwaDokumentuWarhous);
                            // After removal no document remains, so the button is disabled until
                            // the cursor moves to a reminder that has one.
                            btnUsunDok.Enabled = false;
                        }
                    }
                }
                catch (Exception x)
                {
                    Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this, x);
                }
            }
        }

    }
}
