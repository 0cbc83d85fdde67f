/*
 * Loads decisions into a grid filtered by mode, debtor and date range, and starts the actions
 * offered on the form: editing, payments, reminders, printouts and specification reports. LoadData
 * is the central refresh. The date, debtor and all-decisions handlers call it, and so do the edit,
 * payment and reminder actions. Each call clears the decisions table, refills it through the
 * static loader chosen by the mode combo, restores the grid row and rebuilds the managers combo.
 * The init flag, set in the Shown handler, keeps LoadData inert while the controls get their first
 * values. Actions read the selected row through bds.Current, fetch the full decision by its NrDec
 * and open a dialog.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.Formy;
using C1.Win.C1FlexGrid;
using System.Diagnostics;
using Infra.Mandaty.RatyW;
using SmartEODPF;
using System.IO;
using Microsoft.Win32;
using C1.C1Excel;
using static Infra.Automaty.InfraToastNotifier;
using static Infra.Standardy.OknaDialogowe;
using Infra.Mandaty.Wplaty;
using Infra.Mandaty.Decyzje;
using Infra.Mandaty.Upomnienia;

namespace Infra.Mandaty.DecyzjeW
{
    public partial class FrmDecyzjeW : Form
    {
        void LoadData()
        {
            // Before FrmDecyzje_Shown sets init, the assignments it makes raise change events that
            // each reach LoadData. This guard turns those calls into no-ops.
            if (!init)
                return;

            // A picker whose year is below 1900 is treated as not yet holding a usable date, and
            // nothing is loaded.
            if (dtpOd.Value.Year < 1900)
                return;

            if (dtpDo.Value.Year < 1900)
                return;

            //Ukrywanie kontrolek
            lblPrzeterminowane.Visible = false;
            dtpNaDzien.Visible = false;
            dg.Cols["Wybrana"].Visible = false;
            btnUpomnienie.Visible = false;
            //Koniec

            int wiersz = dg.Row;

            // loaded stays false while the table is being refilled and is set again only after the
            // loader returns.
            loaded = false;

            // Clearing first ensures that no rows from the previous mode, range or debtor remain
            // in the table.
            ds.MDTDecyzjeW.Clear();

            // The mode index picks the loader. Each case passes the date range, with a disabled
            // picker replaced by DateTime.MinValue or DateTime.MaxValue so that side of the range
            // is open. For example, when chkWszystkieDecyzje is checked, both pickers are disabled
            // and the range becomes MinValue..MaxValue. Each case also passes the debtor combo
            // index.
            int tryb = cmbTryb.SelectedIndex;

            // An index with no case, such as -1 when nothing is selected, calls no loader, so the
            // table stays empty.
            switch (tryb)
            {
                case 0:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    DebtDecisionRecord.DajWszystkoFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue,cmbDluznicy.SelectedIndex);
                    break;
                case 1:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    DebtDecisionRecord.DajWszystkoFrmMDTDecyzjeNiedostarczone(ds,dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue,cmbDluznicy.SelectedIndex);
                    break;
                // Modes 2 and 3 also pass the as-of date. Assigning dtpNaDzien a default raises
                // its ValueChanged handler, which calls LoadData again while this call is still
                // running.
                case 2:
                    dtpNaDzien.Visible = true;
                    lblPrzeterminowane.Visible = true;
                    if (dtpNaDzien.Value.Year < 1900)
                        dtpNaDzien.Value = dtpDo.Value;
                    // The Wybrana column is shown in modes 2, 3 and 8. Its ticks mark the rows
                    // that DrukujClick prints in batch.
                    dg.Cols["Wybrana"].Visible = true;
                    // The reminder button appears only in mode 2, and only when the permission
                    // check through upr succeeds.
                    btnUpomnienie.Visible = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW", "NOWY");
                    DebtDecisionRecord.DajPrzeterminowaneUpomFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, dtpNaDzien.Value,cmbDluznicy.SelectedIndex);
                    break;
                case 3:
                    dtpNaDzien.Visible = true;
                    lblPrzeterminowane.Visible = true;
                    if (dtpNaDzien.Value.Year < 1900)
                        dtpNaDzien.Value = dtpDo.Value;
                    dg.Cols["Wybrana"].Visible = true;
                    btnUpomnienie.Visible = false;
                    DebtDecisionRecord.DajPrzeterminowaneTytFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, dtpNaDzien.Value, cmbDluznicy.SelectedIndex);
                    break;
                case 4:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    DebtDecisionRecord.DajWstrzymaneFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                case 5:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    DebtDecisionRecord.DajGITDFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                case 6:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    DebtDecisionRecord.DajSadFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                case 7:
                    dg.Cols["Wybrana"].Visible = false;
                    btnUpomnienie.Visible = false;
                    DebtDecisionRecord.DajRatyFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                // Mode 8 shows the selection column for title printing but keeps the reminder
                // button hidden.
                case 8:
                    dg.Cols["Wybrana"].Visible = true;
                    btnUpomnienie.Visible = false;
                    DebtDecisionRecord.DajTytulFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
            }

            loaded = true;

            // The saved index may no longer fit the refilled rows. When setting it throws, the
            // last row is selected instead.
            try
            {
                dg.Row = wiersz;
            }
            catch
            {
                dg.Row = dg.Rows.Count - 1;
            }

            // The managers list is reloaded on every call, and the combo is rebuilt with Wszyscy
            // at index 0 followed by each PodmZarz.
            ds.MDTZarzDrog.Clear();
            MDTZarzDrog.DajWszystko(ds);

            string currentItem = "";

            // The previous text is kept only for a selection past index 0. Index 0 or -1 leaves
            // currentItem empty.
            if (cmbZarzDrog.SelectedIndex > 0)
                currentItem = cmbZarzDrog.Text;

            cmbZarzDrog.Items.Clear();

            cmbZarzDrog.Items.Add("Wszyscy");

            foreach (DSDecyzjeW.MDTZarzDrogRow r in ds.MDTZarzDrog.Rows)
            {
                cmbZarzDrog.Items.Add(r.PodmZarz);
            }

            // An empty or Wszyscy value selects index 0. Any other value is reselected by matching
            // the item text.
            if (currentItem == "Wszyscy" || currentItem == "")
                cmbZarzDrog.SelectedIndex = 0;
            else
                cmbZarzDrog.SelectedItem = currentItem;

                // The current-row handler is invoked directly with null arguments, so it runs
                // after every load even when the binding position itself did not change.
                bds_CurrentChanged(null, null);
        }

        /// <summary>
        /// Warns and stops when no row is selected. On OK it reloads the grid and moves it to the
        /// number of the record returned by the dialog.
        /// </summary>
        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            // The grid row carries only the list columns, so the full record is fetched again by
            // its NrDec.
            DebtDecisionRecord c = DebtDecisionRecord.GetByNumber(((DSDecyzjeW.MDTDecyzjeWRow)((DataRowView)bds.Current).Row).NrDec);
            using (FrmDecyzjeWDM f = new FrmDecyzjeWDM(cntrl,upr))
            {
                if (f.Modyfikuj(this, c) == DialogResult.OK)
                {
                    DebtDecisionRecord nowa = f.wartosc;
                    LoadData();
                    dg._UstawNaWierszu("NrDec", nowa.nrDec);
                }
            }
        }

        /// <summary>
        /// The schedule opened is the one for the number shown in txtNrDec, not one read from the
        /// grid row.
        /// </summary>
        private void btnRatyHarmonogram_Click(object sender, EventArgs e)
        {
            using (FrmRatyWView frm = new FrmRatyWView(txtNrDec.Text))
            {
                frm.ShowDialog(this);
            }
        }

        private void FrmDecyzje_Shown(object sender, EventArgs e)
        {
            // init is still false here, so the change events raised by these three assignments
            // return from LoadData at once.
            cmbDluznicy.SelectedIndex = 0;

            cmbTryb.SelectedIndex = 0;
            dtpDo.Value = DateTime.Today;


            // init is set before dtpOd is changed, so the dtpOd change can trigger the first real
            // load, covering one year back from today.
            init = true;
            dtpOd.Value = DateTime.Today.AddYears(-1);

            // If the form was opened for a specific decision, it is set only when it is among the
            // rows loaded for the last year. FindByNrDec returns null otherwise.
            if (decyzja != null)
            {
                DSDecyzjeW.MDTDecyzjeWRow wierszDecyzji = ds.MDTDecyzjeW.FindByNrDec(decyzja.nrDec);
                if (wierszDecyzji != null)
                    UstawDecyzje(decyzja,wierszDecyzji.KosztUpomnien);
            }

        }

        /// <summary>
        /// The full record and a new payment controller are passed to the dialog. The grid is
        /// reloaded after the dialog closes, whatever its result.
        /// </summary>
        private void btnWplata_Click(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            DebtDecisionRecord c = DebtDecisionRecord.GetByNumber(((DSDecyzjeW.MDTDecyzjeWRow)((DataRowView)bds.Current).Row).NrDec);
            using (FrmWplatyW f = new FrmWplatyW(c, new CntrlMDTWplatyW(upr), upr))
            {
                f.ShowDialog(this);
            }
            LoadData();
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            LoadData();
        }

        /// <summary>
        /// Each date change reloads at once. Before init is set, or while a year is below 1900, the
        /// reload does nothing.
        /// </summary>
        private void dtpOd_ValueChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dtpDo_ValueChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dtpDo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changing the as-of date reloads the grid, which matters only in modes 2 and 3, whose
        /// loaders use it.
        /// </summary>
        private void dtpNaDzien_ValueChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// With no selection this returns without a warning, unlike the edit and payment actions.
        /// The reminder is created through the reminders controller, and then the grid is reloaded.
        /// </summary>
        private void btnUpomnienie_Click(object sender, EventArgs e)
        {
            if (bds.Current == null)
                return;
            DebtDecisionRecord c = DebtDecisionRecord.GetByNumber(((DSDecyzjeW.MDTDecyzjeWRow)((DataRowView)bds.Current).Row).NrDec);
            CntrlMDTUpomnieniaW cf = new CntrlMDTUpomnieniaW(upr);
            cf.DodajUpomnienie(c, this);
            LoadData();
        }

        /// <summary>
        /// Printing is skipped when the grid holds only fixed header rows. Otherwise the current
        /// mode chooses the printout, and some modes first ask for a variant; a wynik of -1 means
        /// that dialog was not confirmed.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            if (dg.Rows.Count == dg.Rows.Fixed)
                return;

            int wynik = -1;

            int tryb = cmbTryb.SelectedIndex;

            switch (tryb)
            {
                case 0:
                    using (FrmDecyzjeWydrukWybor frm = new FrmDecyzjeWydrukWybor())
                    {
                        if (frm.ShowDialog(this) == DialogResult.OK)
                            wynik = frm.Wynik;
                    }

                    if (wynik == -1)
                        return;

                    DateTime miesiac;

                    switch (wynik)
                    {
                        // For variant 0, cancelling the month dialog hits the break, which leaves
                        // the inner switch without printing.
                        case 0:
                            using (FrmWyborMiesiaca frm = new FrmWyborMiesiaca(dtpOd.Value))
                            {
                                if (frm.ShowDialog(this) == DialogResult.OK)
                                    miesiac = frm.DaneWprowadzoneMiesiac;
                                else
                                    break;
                            }

                            // The chosen month becomes a range from its first day to its last. For
                            // example, any date in February 2024 gives 1 Feb to 1 Mar minus one
                            // day, which is 29 Feb.
                            miesiac = new DateTime(miesiac.Year, miesiac.Month, 1);
                            using (FrmDecyzjeWWydruk frm = new FrmDecyzjeWWydruk(this.upr,cntrl))                            
                                frm.PokazWydruk(this, miesiac, miesiac.AddMonths(1).AddDays(-1));                                                 
                            break;
                        case 1:
                            using (FrmDecyzjeWOkresWydruk frm = new FrmDecyzjeWOkresWydruk(this.upr,cntrl))                            
                                frm.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                            break;
                        case 2:
                            using (FrmDecyzjeWNiezapOkresWydruk frm = new FrmDecyzjeWNiezapOkresWydruk(this.upr,cntrl))                            
                                frm.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                            break;
                    }

                    break;
                case 1:
                    using (FrmDecyzjeWNiedostarczoneWydruk frm = new FrmDecyzjeWNiedostarczoneWydruk(this.upr,cntrl))
                        frm.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                    break;
                case 2:
                    using (FrmWydrukWWybor frm = new FrmWydrukWWybor())
                    {
                        if (frm.ShowDialog(this) == DialogResult.OK)
                            wynik = frm.Wynik;
                    }

                    if (wynik == -1)
                        return;

                    // The variant values are tested by separate ifs, and only the one equal to
                    // wynik runs.
                    if (wynik == 0)
                        using (FrmDecyzjeWWymagalneKrajWydruk frm = new FrmDecyzjeWWymagalneKrajWydruk(this.upr,cntrl))                        
                            frm.PokazWydruk(this, dtpOd.Value, dtpDo.Value, dtpNaDzien.Value, ds);
                    if (wynik == 1)
                        using (FrmDecyzjeWWymagalneZagrWydruk frm = new FrmDecyzjeWWymagalneZagrWydruk(this.upr,cntrl))                        
                            frm.PokazWydruk(this, dtpOd.Value, dtpDo.Value, dtpNaDzien.Value);

                    // Collects the reminder printouts for data rows whose Wybrana and Upomnienie
                    // cells both read as True, looking up the active reminder by each row's NrDec.
                    if (wynik == 2)
                    {
                        DSMDTUpomnieniaWWydruk dp = new DSMDTUpomnieniaWWydruk();
                        for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++)
                            if (dg[i, "Wybrana"].ToString() == Boolean.TrueString && dg[i, "Upomnienie"].ToString() == Boolean.TrueString)
                            {
                                MDTUpomnieniaW.DajPojedynczeUpomnienieWydruk(dp, MDTUpomnieniaW.DajAktywneUpomnienie(dg[i, "NrDec"].ToString()).nrUpomnienia);
                                MDTUpomnieniaW.DajPojedynczeUpomnienieWydruk(dp, MDTUpomnieniaW.DajAktywneUpomnienie(dg[i, "NrDec"].ToString()).nrUpomnienia);
                            }
                        // When no selected row has a reminder, nothing is printed.
                        if (dp.MDTUpomnieniaW.Count == 0)
                            return;

                        FrmMDTUpomnieniaWWydruk frm = new FrmMDTUpomnieniaWWydruk(upr);
                        frm.DrukujUpomnienia(dp, this);
                    }
                    break;
                case 3:
                    using (FrmDecyzjeWWymTytKrajWydruk frm = new FrmDecyzjeWWymTytKrajWydruk(this.upr,cntrl))                    
                        frm.PokazWydruk(this, dtpOd.Value, dtpDo.Value, dtpNaDzien.Value, ds);                    
                    break;
                case 4:
                    // Mode 4 has no printout.
                    break;
                case 5:
                    using (FrmDecyzjeWOdwOkresWydruk frm = new FrmDecyzjeWOdwOkresWydruk(this.upr,cntrl))                    
                        frm.PokazWydruk(this, dtpOd.Value, dtpDo.Value);                
                    break;
                case 6:
                    using (FrmDecyzjeWSkargiOkresWydruk frm = new FrmDecyzjeWSkargiOkresWydruk(this.upr,cntrl))                    
                        frm.PokazWydruk(this, dtpOd.Value, dtpDo.Value);                    
                    break;
                case 7:
                    using (FrmDecyzjeWRatyOkresWydruk frm = new FrmDecyzjeWRatyOkresWydruk(this.upr,cntrl))                    
                        frm.PokazWydruk(this, dtpOd.Value, dtpDo.Value);                    
                    break;
                case 8:

                    using (FrmWydrukTytulyWWybor frm = new FrmWydrukTytulyWWybor())
                    {
                        if (frm.ShowDialog(this) == DialogResult.OK)
                            wynik = frm.Wynik;
                    }

                    if (wynik == -1)
                        return;

                    if (wynik == 0)
                        using (FrmTytulyWWydruk frm = new FrmTytulyWWydruk(this.upr,cntrl))
                            frm.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                    // Each selected row with its title flag set is printed through DrukujTytul,
                    // one decision after another.
                    if(wynik==1)
                    {
                        for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++)
                            if (dg[i, "Wybrana"].ToString() == Boolean.TrueString && dg[i, "WskTytul"].ToString() == Boolean.TrueString)
                            {
                                DebtDecisionRecord dec = DebtDecisionRecord.GetByNumber(dg[i, "NrDec"].ToString());
                                DrukujTytul(dec); 
                            }
                    }
                    break;
            }
        }

        /// <summary>
        /// If a title already exists, its stored document is written to a temp file and opened with
        /// the program found in the registry. The call blocks until that program exits, then reads
        /// the file back, so any changes saved to the file are stored with the current login and
        /// time. If no title exists, the title form is filled from the decision instead.
        /// </summary>
        public void DrukujTytul(DebtDecisionRecord decyzja)
        {
            if (MDTTytulyW.CzyIstnieje(decyzja.nrDec))
            {
                MDTTytulyW tytul = MDTTytulyW.GetByNumber(decyzja.nrDec);

                // The temp file name is fixed. Any file left under it is deleted before the
                // document is written.
                FileInfo tmpTW1File = new FileInfo(Path.GetTempPath() + "\\tytul.pdf");

                if (tmpTW1File.Exists)
                    tmpTW1File.Delete();

                BinaryWriter fw1 = new BinaryWriter(tmpTW1File.Create());
                fw1.Write(tytul.dokument);
                fw1.Close();

                // Registry.GetValue returns the given String.Empty default when the key exists but
                // has no default value.
                string AcrobatPath = @Registry.GetValue(@"HKEY_CLASSES_ROOT\Software\Adobe\Acrobat\Exe", null, String.Empty) as String;

                Process proc = Process.Start(new ProcessStartInfo(AcrobatPath, "\"" + tmpTW1File.FullName + "\""));
                // WaitForExit holds this handler, and the form, until the opened program closes.
                // Only then is the file read back.
                proc.WaitForExit();

                FileStream s = tmpTW1File.OpenRead();
                BinaryReader f = new BinaryReader(s);

                byte[] data = new byte[s.Length];
                // The file length is converted to int for ReadBytes, which replaces the array
                // allocated on the line above.
                int length = Convert.ToInt32(s.Length);

                data = f.ReadBytes(length);
                f.Close();

                if (tmpTW1File.Exists)
                    tmpTW1File.Delete();                

                // The document bytes are replaced in memory before the update is tried. A failed
                // update is reported through ModyfikacjaNiePowiodlaSie.
                tytul.dokument = data;

                try
                {
                    tytul.oper = upr.Login;
                    tytul.dataCzas = DateTime.Now;
                    tytul.Update();
                }
                catch (Exception ex)
                {
                    ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
            else
            {
                TW1Form frm = new TW1Form();
                frm.FillTW1(decyzja, upr, this);
            }
        }

        private void groupBox5_Enter(object sender, EventArgs e)
        {

        }

        private void label15_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for the target file first and then the period, and cancelling either dialog aborts.
        /// It differs from the DataWprowadzenia electronic handler only in passing false as the
        /// last Export argument.
        /// </summary>
        private void specyfikacjaKarNałożonychWOkresieelektronicznaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fileName = "";

            if (sfdExcel.ShowDialog(this) == DialogResult.Cancel)
                return;
            fileName = sfdExcel.FileName;

            DateTime wybranyOkresOd;
            DateTime wybranyOkresDo;            

            using (FrmWyborOkresu frm = new FrmWyborOkresu(dtpOd.Value, dtpDo.Value))
            {
                if (frm.ShowDialog(this) == DialogResult.Cancel)
                    return;

                wybranyOkresOd = frm.DaneWprowadzoneOkresOd;
                wybranyOkresDo = frm.DaneWprowadzoneOkresDo;
            }

            XlsSpecyfikacjaKarNalozonychW x = new XlsSpecyfikacjaKarNalozonychW(upr, cntrl);
            x.Export(wybranyOkresOd, wybranyOkresDo, fileName, false);

            Informacja("Zestawienie wygenerowane pomyślnie", "");
        }

        /// <summary>
        /// Loads the specification rows for the chosen period into a new dataset, then asks for an
        /// email prefilled from the user's stored parameter. A null answer from the input form
        /// aborts.
        /// </summary>
        private void specyfikacjaKarNałożonychWOkresiepapierowaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime wybranyOkresOd;
            DateTime wybranyOkresDo;            

            using (FrmWyborOkresu frm = new FrmWyborOkresu(dtpOd.Value,dtpDo.Value))
            {
                if (frm.ShowDialog(this) == DialogResult.Cancel)
                    return;

                wybranyOkresOd = frm.DaneWprowadzoneOkresOd;
                wybranyOkresDo = frm.DaneWprowadzoneOkresDo;
            }

            DSSpecyfikacjaKarNalozonychW ds = new DSSpecyfikacjaKarNalozonychW();
            DebtDecisionRecord.DajWszystkoSpecyfikacjaKarNalozonych(wybranyOkresOd, wybranyOkresDo, ds);

            Infra.Automaty.UtilParams up = Infra.Automaty.UtilParams.DajObiekt(upr.Login, "MDTEMAIL");

            string email = new Infra.Formy.FrmTextInputForm("Email", "Proszę podać adres email", false, up == null ? "" : up.wartosc).ShowDialog(this);

            if (email == null) return;

            // The address is saved only when no parameter exists yet. An existing parameter is not
            // updated with a changed address.
            if (up == null)
            {
                up = new Automaty.UtilParams(upr.Login, "MDTEMAIL", email, upr.Login, DateTime.Now);
                up.Dopisz();
            }

            // The single Params row carries the report title built from the period, the user's
            // description, the email and a text parameter read through MDTParGlob.
            ds.Params.AddParamsRow("Specyfikacja kar nałożonych w drodze decyzji administracyjnych od dnia " +
                wybranyOkresOd.ToShortDateString() +
                ". do dnia " +
                wybranyOkresDo.ToShortDateString() +
                ". roku *  (wpływ do GFK)", upr.DajOpisUzytkownika(upr.Login), email,
                MDTParGlob.DajObiekt("20NumTel").tekstParam);

            

            using (FrmSpecyfikacjaKarNalozonychW frm = new FrmSpecyfikacjaKarNalozonychW(upr))
            {
                frm.PokazRaport(ds, this);
            }
        }

        /// <summary>
        /// Works like the paper specification handler above but fills the dataset through the
        /// DataWpr loader.
        /// </summary>
        private void specyfikacjaKarNałożonychWOkresieDataWprowadzeniapapierowaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime wybranyOkresOd;
            DateTime wybranyOkresDo;

            using (FrmWyborOkresu frm = new FrmWyborOkresu(dtpOd.Value, dtpDo.Value))
            {
                if (frm.ShowDialog(this) == DialogResult.Cancel)
                    return;

                wybranyOkresOd = frm.DaneWprowadzoneOkresOd;
                wybranyOkresDo = frm.DaneWprowadzoneOkresDo;
            }

            DSSpecyfikacjaKarNalozonychW ds = new DSSpecyfikacjaKarNalozonychW();
            DebtDecisionRecord.DajWszystkoSpecyfikacjaKarNalozonychDataWpr(wybranyOkresOd, wybranyOkresDo, ds);

            Infra.Automaty.UtilParams up = Infra.Automaty.UtilParams.DajObiekt(upr.Login, "MDTEMAIL");

            string email = new Infra.Formy.FrmTextInputForm("Email", "Proszę podać adres email", false, up == null ? "" : up.wartosc).ShowDialog(this);

            if (email == null) return;

            if (up == null)
            {
                up = new Automaty.UtilParams(upr.Login, "MDTEMAIL", email, upr.Login, DateTime.Now);
                up.Dopisz();
            }

            ds.Params.AddParamsRow("Specyfikacja kar nałożonych w drodze decyzji administracyjnych od dnia " +
                wybranyOkresOd.ToShortDateString() +
                ". do dnia " +
                wybranyOkresDo.ToShortDateString() +
                ". roku *  (wpływ do GFK)", upr.DajOpisUzytkownika(upr.Login), email,
                MDTParGlob.DajObiekt("20NumTel").tekstParam);

            using (FrmSpecyfikacjaKarNalozonychW frm = new FrmSpecyfikacjaKarNalozonychW(upr))
            {
                frm.PokazRaport(ds, this);
            }
        }

        private void SpecyfikacjaEgzekucjiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime wybranyMiesiac;

            using (FrmWyborMiesiaca frm = new FrmWyborMiesiaca(dtpOd.Value))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                    wybranyMiesiac = frm.DaneWprowadzoneMiesiac;
                else
                    return;
            }

            // As in the monthly printout, the chosen month is normalized to its first day before
            // the report is shown with a new empty dataset.
            wybranyMiesiac = new DateTime(wybranyMiesiac.Year, wybranyMiesiac.Month, 1);

            using (FrmSpecyfikacjaEgzekucjiWWydruk frm = new FrmSpecyfikacjaEgzekucjiWWydruk())
            {
                DSSpecyfikacjaEgzekucjiW ds = new DSSpecyfikacjaEgzekucjiW();
                frm.PokazRaport(wybranyMiesiac, ds,upr, this);
            }            
        }

        private void specyfikacjaKarNałożonychWOkresieDataWprowadzeniaelektronicznaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fileName = "";

            if (sfdExcel.ShowDialog(this) == DialogResult.Cancel)
                return;
            fileName = sfdExcel.FileName;

            DateTime wybranyOkresOd;
            DateTime wybranyOkresDo;
            

            using (FrmWyborOkresu frm = new FrmWyborOkresu(dtpOd.Value, dtpDo.Value))
            {
                if (frm.ShowDialog(this) == DialogResult.Cancel)
                    return;

                wybranyOkresOd = frm.DaneWprowadzoneOkresOd;
                wybranyOkresDo = frm.DaneWprowadzoneOkresDo;
            }

            XlsSpecyfikacjaKarNalozonychW x = new XlsSpecyfikacjaKarNalozonychW(upr, cntrl);
            // Passes true as the last Export argument, where the other electronic handler passes
            // false; everything else is the same.
            x.Export(wybranyOkresOd, wybranyOkresDo, fileName, true);

            Informacja("Zestawienie wygenerowane pomyślnie", "");
        }

        /// <summary>
        /// Sets wartosc to the full selected decision and closes with OK, so a caller that showed
        /// this form as a dialog can read the choice.
        /// </summary>
        private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }

            DebtDecisionRecord d = DebtDecisionRecord.GetByNumber(((DSDecyzjeW.MDTDecyzjeWRow)((DataRowView)bds.Current).Row).NrDec);

            
            this.wartosc = d;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void dg_CellButtonClick(object sender, RowColEventArgs e)
        {
            // Only a data row with non-empty remarks gets the comment dialog. It is constructed
            // with the remarks text and this form, then disposed when the block ends.
            if (dg.Row >= dg.Rows.Fixed && dg[dg.Row,"Uwagi"].ToString() !="")
                using (FrmKomentarz f = new FrmKomentarz(dg[dg.Row, "Uwagi"].ToString(), "Uwagi", this))
                {
                }
        }

        /// <summary>
        /// Moving to the first data row before reloading makes LoadData save and restore that row
        /// instead of a position from the previous debtor's list. Errors from setting the row are
        /// ignored.
        /// </summary>
        private void cmbDluznicy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dg.Row = dg.Rows.Fixed;
            }
            catch { }
            LoadData();
        }

        /// <summary>
        /// Disabling both pickers makes LoadData pass MinValue and MaxValue, so all decisions are
        /// loaded regardless of date.
        /// </summary>
        private void chkWszystkieDecyzje_CheckedChanged(object sender, EventArgs e)
        {
            if(chkWszystkieDecyzje.Checked)
            {
                dtpOd.Enabled = false;
                dtpDo.Enabled = false;
            }
            else
            {
                dtpOd.Enabled = true;
                dtpDo.Enabled = true;
            }
            LoadData();
        }

        /// <summary>
        /// Keeps the totals grid scrolled in step with the main grid.
        /// </summary>
        private void dg_AfterScroll(object sender, RangeEventArgs e)
        {
            dgTotal.ScrollPosition = dg.ScrollPosition;
        }


    }
}
