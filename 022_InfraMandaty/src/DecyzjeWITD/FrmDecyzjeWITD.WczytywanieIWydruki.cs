/*
 * Fills the decision grid for the chosen mode, date range and debtor filter, and runs the edit,
 * payment, reminder, print and export actions from it. LoadData is the hub. The filter handlers,
 * the refresh button and the dialogs that change data all call it. It clears ds.MDTDecyzjeWITD,
 * refills it through one static query per mode, puts the grid back on the previous row and then
 * calls bds_CurrentChanged. The init flag is set in FrmDecyzje_Shown and keeps LoadData from
 * querying while the controls are first being set. The print handler branches on
 * cmbTryb.SelectedIndex in the same way, and the "Wybrana" checkbox column marks rows for batch
 * reminder and title printing.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Standardy;
using C1.C1Excel;

namespace Infra.Mandaty.DecyzjeWITD
{
    public partial class FrmDecyzjeWITD : Form
    {
        /// <summary>
        /// Rebuilds the grid's table from the database. Pickers disabled by chkWszystkieDecyzje
        /// become open bounds, DateTime.MinValue and DateTime.MaxValue, so their shown dates are
        /// ignored.
        /// </summary>
        private void LoadData()
        {
			// Until FrmDecyzje_Shown sets init, value changes made while setting up the controls
			// return here without querying.
			if (!init)
				return;

			// A picker year below 1900 is treated as not yet set, so no query runs.
			if (dtpOd.Value.Year < 1900)
				return;

			if (dtpDo.Value.Year < 1900)
				return;

            // Resets the mode-specific controls to hidden. Modes 2, 3 and 8 below show the ones
            // they need again.
            lblPrzeterminowane.Visible = false;
            dtpNaDzien.Visible = false;
            dg.Cols["Wybrana"].Visible = false;
            btnUpomnienie.Visible = false;

            // Remembers the row index so the selection can be restored after the table is
            // refilled.
            int currRow = dg.Row;

            // loaded stays false while the table is cleared and refilled, and is set back to true
            // before the row is restored.
            loaded = false;
            
            // Clearing first makes the query fill an empty table instead of adding to the previous
            // mode's rows.
            ds.MDTDecyzjeWITD.Clear();   				

            // Each mode index picks one query. All of them take the same date bounds and the
            // cmbDluznicy index as the debtor filter.
            switch (cmbTryb.SelectedIndex)
            {
                case 0:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    MDTDecyzjeWITD.DajWszystkoFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                case 1:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    MDTDecyzjeWITD.DajWszystkoFrmMDTDecyzjeNiedostarczone(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                // In mode 2, dtpNaDzien supplies the reference date for the query and the
                // "Wybrana" column is shown so rows can be picked for reminder printing.
                case 2:
                    dtpNaDzien.Visible = true;
                    lblPrzeterminowane.Visible = true;
                    // An unset reference date defaults to dtpDo. Assigning dtpNaDzien.Value raises
                    // dtpNaDzien_ValueChanged, whose handler calls LoadData again before this call
                    // goes on.
                    if (dtpNaDzien.Value.Year < 1900)
                        dtpNaDzien.Value = dtpDo.Value;
                    dg.Cols["Wybrana"].Visible = true;
                    // The reminder button appears only if upr grants the permission identified by
                    // these four codes.
                    btnUpomnienie.Visible = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD", "NOWY");
                    MDTDecyzjeWITD.DajPrzeterminowaneUpomFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, dtpNaDzien.Value, cmbDluznicy.SelectedIndex);
                    break;
                // Mode 3 shows the same reference-date controls as mode 2 but never the reminder
                // button.
                case 3:
                    dtpNaDzien.Visible = true;
                    lblPrzeterminowane.Visible = true;
                    if (dtpNaDzien.Value.Year < 1900)
                        dtpNaDzien.Value = dtpDo.Value;
                    dg.Cols["Wybrana"].Visible = true;
                    btnUpomnienie.Visible = false;
                    MDTDecyzjeWITD.DajPrzeterminowaneTytFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, dtpNaDzien.Value, cmbDluznicy.SelectedIndex);
                    break;
                case 4:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    MDTDecyzjeWITD.DajWstrzymaneFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
				case 5:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
					MDTDecyzjeWITD.DajGITDFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
					break;
				case 6:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
					MDTDecyzjeWITD.DajSadFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);					
					break;
                case 7:
                    dg.Cols["Wybrana"].Visible = false;
                    btnUpomnienie.Visible = false;
                    MDTDecyzjeWITD.DajRatyFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);					
                    break;
                // Mode 8 shows the selection column, which the title-printing branch of the print
                // handler reads row by row.
                case 8:
                    dg.Cols["Wybrana"].Visible = true;
                    btnUpomnienie.Visible = false;
                    MDTDecyzjeWITD.DajTytulFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);					
                    break;
            }

            loaded = true;
            // If restoring the old index throws, for example because the refill returned fewer
            // rows, the grid moves to its last row instead.
            try
            {
                dg.Row = currRow;
            }
            catch
            {
                dg.Row = dg.Rows.Count - 1;
            }

            // Called directly so the current-row handling runs for the restored row even if the
            // binding source raised no event of its own.
            bds_CurrentChanged(null, null);            

        }

        /// <summary>
        /// Edit: looks up the decision object by the selected row's NrDec and opens it in
        /// FrmDecyzjeWITDDM. On OK, reloads and moves the grid to the edited decision's number,
        /// since its position may have changed.
        /// </summary>
        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                Infra.Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }

            MDTDecyzjeWITD dec = MDTDecyzjeWITD.FindByDecisionNumber(((DSDecyzjeWITD.MDTDecyzjeWITDRow)((DataRowView)bds.Current).Row).NrDec);

            using (FrmDecyzjeWITDDM ffr = new FrmDecyzjeWITDDM(cntrl, upr))
            {
                if (ffr.Modyfikuj(this, dec) == DialogResult.OK)
                {
                    MDTDecyzjeWITD dec3 = ffr.wartosc;
                    LoadData();
                    dg._UstawNaWierszu("NrDec", dec3.nrDec);
                }
            }

        }

		/// <summary>
		/// Opens FrmRatyWITDView for the decision number currently shown in txtNrDec.
		/// </summary>
		private void btnRatyHarmonogram_Click(object sender, EventArgs e)
		{
			using (FrmRatyWITDView dlg = new FrmRatyWITDView(txtNrDec.Text))
			{
				dlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// The order matters here. Both combos and dtpDo are set while init is still false, so
		/// their change events return early from LoadData. The dtpOd assignment comes after init
		/// and, when it changes the value, raises dtpOd_ValueChanged, which does the first load of
		/// the past year up to today.
		/// </summary>
		private void FrmDecyzje_Shown(object sender, EventArgs e)
		{
            cmbDluznicy.SelectedIndex = 0;
            cmbTryb.SelectedIndex = 0;
            dtpDo.Value = DateTime.Today;
            init = true;
			dtpOd.Value = DateTime.Today.AddYears(-1);

			// When the form opens for a given decision outside the loaded year-long range,
			// FindByNrDec returns null here and the decision is not set.
			if (decyzja != null)
			{
				// Looks in the table just loaded, and passes that row's KosztUpomnien on to
				// UstawDecyzje.
				var wierszDecyzji = ds.MDTDecyzjeWITD.FindByNrDec(decyzja.nrDec);
				if (wierszDecyzji != null)
					UstawDecyzje(decyzja, wierszDecyzji.KosztUpomnien);
			}
        }

        /// <summary>
        /// Payment: opens FrmWplatyWITD for the selected decision with its own CntrlMDTWplatyWITD.
        /// </summary>
        private void btnWplata_Click(object sender, EventArgs e)
        {

            
            if (bds.Current == null)
            {
                Infra.Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }

            using (FrmWplatyWITD ffr = new FrmWplatyWITD(MDTDecyzjeWITD.FindByDecisionNumber(((DSDecyzjeWITD.MDTDecyzjeWITDRow)((DataRowView)bds.Current).Row).NrDec), new CntrlMDTWplatyWITD(upr), upr))
            {
                ffr.ShowDialog(this);
                
            }
            // Reloads however the dialog was closed, so any payments entered are reflected in the
            // grid.
            LoadData();
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            LoadData();
        }

        /// <summary>
        /// Each date change reloads. While chkWszystkieDecyzje keeps the pickers disabled, LoadData
        /// uses open bounds instead of their values.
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
        /// Reloads in every mode, although only modes 2 and 3 pass this date to their query.
        /// </summary>
        private void dtpNaDzien_ValueChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Reminder: returns silently when no row is selected. Otherwise it creates a reminder for
        /// that decision through CntrlMDTUpomnieniaWITD, then reloads so the grid shows the new
        /// state.
        /// </summary>
        private void btnUpomnienie_Click(object sender, EventArgs e)
        {
            if (bds.Current == null)
                return;

            MDTDecyzjeWITD dec3 = MDTDecyzjeWITD.FindByDecisionNumber(((DSDecyzjeWITD.MDTDecyzjeWITDRow)((DataRowView)bds.Current).Row).NrDec);
            CntrlMDTUpomnieniaWITD cntrlUpom = new CntrlMDTUpomnieniaWITD(upr);            
            cntrlUpom.DodajUpomnienie(dec3, this);
            LoadData();
        }

        /// <summary>
        /// Print: does nothing when the grid has only fixed rows, then picks a report by the
        /// current mode. Mode 4 has no branch, so nothing is printed in it.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            if (dg.Rows.Count == dg.Rows.Fixed)
                return;

            // -1 means no choice was made. Each chooser below leaves it at -1 when not closed with
            // OK, and the handler then returns.
            int wybor = -1;

            switch (cmbTryb.SelectedIndex) {
                case 0:
                    using (Infra.Mandaty.Decyzje.FrmDecyzjeWydrukWybor ffr = new Infra.Mandaty.Decyzje.FrmDecyzjeWydrukWybor())
                    {
                        if (ffr.ShowDialog(this) == DialogResult.OK)
                            wybor = ffr.Wynik;
                    }
                    if (wybor == -1)
                        return;
                    switch (wybor)
                    {
                        // Monthly report: the chosen date is moved to the first of its month, and
                        // the range runs to the day before the next month. For example, a day in
                        // February of a leap year gives 1 to 29 February.
                        case 0:
                            using (FrmWyborMiesiacaWITD dlg = new FrmWyborMiesiacaWITD(dtpOd.Value))
                            {
                                if (dlg.ShowDialog(this) == DialogResult.OK)
                                {
                                    DateTime data = dlg.DaneWprowadzoneMiesiac;
                                    data = new DateTime(data.Year, data.Month, 1);
                                    using (FrmDecyzjeWITDWydruk dlg2 = new FrmDecyzjeWITDWydruk(upr, cntrl))
                                    {
                                        dlg2.PokazWydruk(this, data, data.AddMonths(1).AddDays(-1));
                                    }
                                }
                            }

                            break;
                        // Period reports pass dtpOd and dtpDo as shown, even while
                        // chkWszystkieDecyzje has disabled them, unlike LoadData.
                        case 1:
                            using (FrmDecyzjeWITDOkresWydruk dlg3 = new FrmDecyzjeWITDOkresWydruk(upr, cntrl))
                            {
                                dlg3.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                            }

                            break;
                        case 2:
                            using (FrmDecyzjeWITDNiezapOkresWydruk dlg4 = new FrmDecyzjeWITDNiezapOkresWydruk(upr, cntrl))
                            {
                                dlg4.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                            }

                            break;
                    }
                    break;
				case 1:
					using (FrmDecyzjeWITDNiedostarczoneWydruk dlg5 = new FrmDecyzjeWITDNiedostarczoneWydruk(upr, cntrl))
					{
						dlg5.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
					}
					break;
				case 2:

                    using (FrmWydrukWITDWybor ffr = new FrmWydrukWITDWybor())
                    {
                        if (ffr.ShowDialog(this) == DialogResult.OK)
                            wybor = ffr.Wynik;
                    }
                    if (wybor == -1)
                        return;
                    // Choice 0 also passes ds, so that report gets the rows already loaded in the
                    // grid.
                    if (wybor == 0)
                    {
                        using (FrmDecyzjeWITDWymagalneKrajWydruk dlg6 = new FrmDecyzjeWITDWymagalneKrajWydruk(upr, cntrl))
                        {
                            dlg6.PokazWydruk(this, dtpOd.Value, dtpDo.Value, dtpNaDzien.Value, ds);
                        }
                    }
                    if (wybor == 1)
                    {
                        using (FrmDecyzjeWITDWymagalneZagrWydruk dlg7 = new FrmDecyzjeWITDWymagalneZagrWydruk(upr, cntrl))
                        {
                            dlg7.PokazWydruk(this, dtpOd.Value, dtpDo.Value, dtpNaDzien.Value);
                        }
                    }
                    // Choice 2 collects, into a new dataset, the active reminder for each grid row
                    // that is ticked in "Wybrana" and flagged in "Upomnienie". Both cells are
                    // compared through ToString against bool.TrueString.
                    if (wybor == 2)
                    {
                        DSMDTUpomnieniaWITDWydruk ds2 = new DSMDTUpomnieniaWITDWydruk();
                        

                        for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++)
                        {
                            if (dg[i, "Wybrana"].ToString() == bool.TrueString && dg[i, "Upomnienie"].ToString() == bool.TrueString)
                            {
                                MDTUpomnieniaWITD.DajPojedynczeUpomnienieWydruk(ds2, MDTUpomnieniaWITD.DajAktywneUpomnienie(dg[i, "NrDec"].ToString()).nrUpomnienia);
                                MDTUpomnieniaWITD.DajPojedynczeUpomnienieWydruk(ds2, MDTUpomnieniaWITD.DajAktywneUpomnienie(dg[i, "NrDec"].ToString()).nrUpomnienia);
                            }                            
                        }

                        // Nothing is printed when no ticked row had a reminder.
                        if (ds2.MDTUpomnieniaWITD.Count == 0)
                            return;

                        FrmMDTUpomnieniaWITDWydruk dlg8 = new FrmMDTUpomnieniaWITDWydruk(upr);
                        dlg8.DrukujUpomnienia(ds2, this);
                    }
                    break;
				case 3:
                    using (FrmDecyzjeWITDWymTytKrajWydruk dlg7 = new FrmDecyzjeWITDWymTytKrajWydruk(upr, cntrl))
                    {
                        dlg7.PokazWydruk(this, dtpOd.Value, dtpDo.Value, dtpNaDzien.Value, ds);
                    }
                    break;
				case 5:
					using (FrmDecyzjeWITDOdwOkresWydruk dlg7 = new FrmDecyzjeWITDOdwOkresWydruk(upr, cntrl))
					{
						dlg7.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
					}
					break;
				case 6:
					using (FrmDecyzjeWITDSkargiOkresWydruk dlg7 = new FrmDecyzjeWITDSkargiOkresWydruk(upr, cntrl))
					{
						dlg7.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
					}
					break;
				case 7:
					using (FrmDecyzjeWITDRatyOkresWydruk dlg7 = new FrmDecyzjeWITDRatyOkresWydruk(upr, cntrl))
					{
						dlg7.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
					}
					break;

				case 8:
                    using (FrmWydrukTytulyWITDWybor ffr = new FrmWydrukTytulyWITDWybor())
                    {
                        if (ffr.ShowDialog(this) == DialogResult.OK)
                            wybor = ffr.Wynik;
                    }
                    if (wybor == -1)
                        return;
                    // Choice 0 prints the list for the picker range. Choice 1 prints, one by one
                    // through DrukujTytul, the title of each ticked row whose WskTytul is true.
                    if (wybor == 0)
                    {
                        using (FrmTytulyWITDWydruk dlg7 = new FrmTytulyWITDWydruk(upr, cntrl))
                        {
                            dlg7.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                        }
                    }
                    if (wybor == 1)
                    {
                        for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++)
                        {
                            if (dg[i, "Wybrana"].ToString() == bool.TrueString && dg[i, "WskTytul"].ToString() == bool.TrueString)
                            {
                                MDTDecyzjeWITD decyzja = MDTDecyzjeWITD.FindByDecisionNumber(dg[i, "NrDec"].ToString());
                                DrukujTytul(decyzja);
                            }
                        }
                    }
                    break;

            }
            }

        /// <summary>
        /// Prints or reopens the stored title for a decision. With no stored title, a new
        /// TW1FormWITD is filled. A stored document shorter than 100 bytes is read as an ASCII
        /// name. If the global parameter read here is "True" and that name starts with "eTW", the
        /// document is filled through TW1FormWITD. Otherwise the bytes go to a temporary file for
        /// viewing, and the file is saved back afterwards. For example, a 50 KB document is never
        /// decoded, so nazwaPliku stays "" and the file branch runs.
        /// </summary>
        public void DrukujTytul(MDTDecyzjeWITD decyzja)
        {
            // The parameter is read with "False" as its default, so it enables this branch only
            // when its stored value equals bool.TrueString.
            string epodpisy = MDTParGlob.DajWartoscParametru("01TytEPOD_", "False");

            MDTTytulyWITD tytul = MDTTytulyWITD.DajObiekt(decyzja.nrDec);

            if (tytul != null)
            {
                string nazwaPliku = "";
                // Only short, non-empty documents are tried as a name. Any decoding failure just
                // leaves nazwaPliku as "".
                if (tytul.dokument != null && tytul.dokument.Length != 0 && tytul.dokument.Length < 100)
                {
                    try
                    {
                        nazwaPliku = System.Text.Encoding.ASCII.GetString(tytul.dokument);
                    }
                    catch
                    { }
                }


                if (epodpisy == bool.TrueString && nazwaPliku!=null && nazwaPliku.StartsWith("eTW"))
                {
                    TW1FormWITD tw1 = new TW1FormWITD();
                    tw1.FillTW1(decyzja, upr, this);
                }
                else
                {
                    // Uses a fixed file name in the temp folder. An existing copy is deleted first
                    // so Create starts from an empty file.
                    System.IO.FileInfo fi = new System.IO.FileInfo(System.IO.Path.GetTempPath() + @"\tytul.pdf");

                    if (fi.Exists)
                        fi.Delete();

                    System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fi.Create());

                    bw.Write(tytul.dokument);
                    bw.Close();

                    // The viewer's executable path is the default value of a registry key under
                    // HKEY_CLASSES_ROOT. The file path is wrapped in quotes so paths with spaces
                    // reach it as one argument. WaitForExit blocks this form until the viewer
                    // closes.
                    System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo((string)Microsoft.Win32.Registry.GetValue(@"HKEY_CLASSES_ROOT\Software\Adobe\Acrobat\Exe", null, string.Empty), @"""" + fi.FullName + @""""));
                    p.WaitForExit();

                    // Reads the file back after the viewer closes, so changes made in it are what
                    // get stored.
                    System.IO.FileStream fs = fi.OpenRead();
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                    byte[] dokumentNowy = new byte[fs.Length];
                    int wielkoscPliku = Convert.ToInt32(fs.Length);

                    dokumentNowy = br.ReadBytes(wielkoscPliku);
                    br.Close();

                    if (fi.Exists)
                        fi.Delete();

                    // The title object gets the re-read bytes and is stamped with the current
                    // login and time before Modyfikuj writes it. If writing fails, an error dialog
                    // is shown and the method returns.
                    tytul.dokument = dokumentNowy;

                    try
                    {
                        tytul.oper = upr.Login;
                        tytul.dataCzas = DateTime.Now;
                        tytul.Modyfikuj();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        return;
                    }


                }
            }
            else
            {
                TW1FormWITD tw1 = new TW1FormWITD();
                tw1.FillTW1(decyzja, upr, this);

            }

        }

        private void groupBox5_Enter(object sender, EventArgs e)
        {

        }

        private void label15_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Excel export: the target file is chosen first and then the period, and cancelling either
        /// one stops the export. It differs from the handler at 580 only in the last Export
        /// argument, false here and true there.
        /// </summary>
        private void specyfikacjaKarNałożonychWOkresieelektronicznaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string plikPelnaSciezka = "";

            if (sfdExcel.ShowDialog(this) == DialogResult.Cancel)
                return;

            plikPelnaSciezka = sfdExcel.FileName;

            System.DateTime wprowadzonyOkresOd;
            System.DateTime wprowadzonyOkresDo;

            using (Infra.Mandaty.Decyzje.FrmWyborOkresu dlg = new Infra.Mandaty.Decyzje.FrmWyborOkresu(dtpOd.Value, dtpDo.Value))
            {
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                    return;

                wprowadzonyOkresOd = dlg.DaneWprowadzoneOkresOd;
                wprowadzonyOkresDo = dlg.DaneWprowadzoneOkresDo;
            }

            XlsSpecyfikacjaKarNalozonychWITD xls = new XlsSpecyfikacjaKarNalozonychWITD(upr, cntrl);
            xls.Export(wprowadzonyOkresOd, wprowadzonyOkresDo, plikPelnaSciezka, false);

            Infra.Automaty.InfraToastNotifier.Informacja("Zestawienie wygenerowane pomyślnie", "");


        }

        /// <summary>
        /// Paper report: asks for a period and loads the data into a new dataset. It then asks for
        /// an email address, prefilled from the user's stored MDTEMAIL parameter, and shows the
        /// report.
        /// </summary>
        private void specyfikacjaKarNałożonychWOkresiepapierowaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.DateTime wprowadzonyOkresOd;
            System.DateTime wprowadzonyOkresDo;

            using (Infra.Mandaty.Decyzje.FrmWyborOkresu dlg = new Infra.Mandaty.Decyzje.FrmWyborOkresu(dtpOd.Value, dtpDo.Value))
            {
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                    return;

                wprowadzonyOkresOd = dlg.DaneWprowadzoneOkresOd;
                wprowadzonyOkresDo = dlg.DaneWprowadzoneOkresDo;
            }



            // This local ds hides the form's ds field inside the method, so the grid's table is
            // not touched.
            DSSpecyfikacjaKarNalozonychWITD ds = new DSSpecyfikacjaKarNalozonychWITD();
            MDTDecyzjeWITD.DajWszystkoSpecyfikacjaKarNalozonych(wprowadzonyOkresOd, wprowadzonyOkresDo, ds);

            Infra.Automaty.UtilParams up = Infra.Automaty.UtilParams.DajObiekt(upr.Login, "MDTEMAIL");

            // A null result from the input form means it was cancelled, and no report is shown.
            string tekst = new Infra.Formy.FrmTextInputForm("Email", "Proszę podać adres email", false, up == null ? "" : up.wartosc).ShowDialog(this);

            if (tekst == null)
                return;

            // The address entered is saved as a new parameter only when none was stored. An
            // existing stored value is not updated here.
            if (up == null)
            {
                up = new Infra.Automaty.UtilParams(upr.Login, "MDTEMAIL", tekst, upr.Login, DateTime.Now); 
                up.Dopisz();
            }

            // The single Params row carries the report heading with the two period dates, the
            // user's description, the email address entered and the global parameter's text.
            ds.Params.AddParamsRow("Specyfikacja kar nałożonych w drodze decyzji administracyjnych od dnia " + wprowadzonyOkresOd.ToShortDateString() + ". do dnia " + wprowadzonyOkresDo.ToShortDateString() + ". roku *  (wpływ do GFK)", upr.DajOpisUzytkownika(upr.Login), tekst, MDTParGlob.DajObiekt("20NumTel_").tekstParam);
          			
			using (FrmSpecyfikacjaKarNalozonychWITD wydruk = new FrmSpecyfikacjaKarNalozonychWITD(upr))
			{
				wydruk.PokazRaport( ds, this);
			}


        }

        /// <summary>
        /// Same flow as the paper report above, but the data comes from the DataWpr query.
        /// </summary>
        private void specyfikacjaKarNałożonychWOkresieDataWprowadzeniapapierowaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.DateTime wprowadzonyOkresOd;
            System.DateTime wprowadzonyOkresDo;

            using (Infra.Mandaty.Decyzje.FrmWyborOkresu dlg = new Infra.Mandaty.Decyzje.FrmWyborOkresu(dtpOd.Value, dtpDo.Value))
            {
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                    return;

                wprowadzonyOkresOd = dlg.DaneWprowadzoneOkresOd;
                wprowadzonyOkresDo = dlg.DaneWprowadzoneOkresDo;
            }



            DSSpecyfikacjaKarNalozonychWITD ds = new DSSpecyfikacjaKarNalozonychWITD();
            MDTDecyzjeWITD.DajWszystkoSpecyfikacjaKarNalozonychDataWpr(wprowadzonyOkresOd, wprowadzonyOkresDo, ds);

            Infra.Automaty.UtilParams up = Infra.Automaty.UtilParams.DajObiekt(upr.Login, "MDTEMAIL");

            string tekst = new Infra.Formy.FrmTextInputForm("Email", "Proszę podać adres email", false, up == null ? "" : up.wartosc).ShowDialog(this);

            if (tekst == null)
                return;

            if (up == null)
            {
                up = new Infra.Automaty.UtilParams(upr.Login, "MDTEMAIL", tekst, upr.Login, DateTime.Now);
                up.Dopisz();
            }

            ds.Params.AddParamsRow("Specyfikacja kar nałożonych w drodze decyzji administracyjnych od dnia " + wprowadzonyOkresOd.ToShortDateString() + ". do dnia " + wprowadzonyOkresDo.ToShortDateString() + ". roku *  (wpływ do GFK)", upr.DajOpisUzytkownika(upr.Login), tekst, MDTParGlob.DajObiekt("20NumTel_").tekstParam);

            using (FrmSpecyfikacjaKarNalozonychWITD wydruk = new FrmSpecyfikacjaKarNalozonychWITD(upr))
            {
                wydruk.PokazRaport(ds, this);
            }


        }

        /// <summary>
        /// The chosen date is moved to the first of its month. PokazRaport receives that date, an
        /// empty dataset to fill, upr and this form as owner.
        /// </summary>
        private void SpecyfikacjaEgzekucjiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FrmWyborMiesiacaWITD dlg = new FrmWyborMiesiacaWITD(dtpOd.Value))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    DateTime data = dlg.DaneWprowadzoneMiesiac;
                    data = new DateTime(data.Year, data.Month, 1);
                    using (FrmSpecyfikacjaEgzekucjiWITDWydruk dlg3 = new FrmSpecyfikacjaEgzekucjiWITDWydruk())
                    {
                        DSSpecyfikacjaEgzekucjiWITD dsSpEg = new DSSpecyfikacjaEgzekucjiWITD();
                        dlg3.PokazRaport(data, dsSpEg, upr, this);
                    }
                }
            }
        }

        /// <summary>
        /// Same as the Excel export at 450, but passes true as Export's last argument.
        /// </summary>
        private void specyfikacjaKarNałożonychWOkresieDataWprowadzeniaelektronicznaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string plikPelnaSciezka = "";

            if (sfdExcel.ShowDialog(this) == DialogResult.Cancel)
                return;

            plikPelnaSciezka = sfdExcel.FileName;

            System.DateTime wprowadzonyOkresOd;
            System.DateTime wprowadzonyOkresDo;

            using (Infra.Mandaty.Decyzje.FrmWyborOkresu dlg = new Infra.Mandaty.Decyzje.FrmWyborOkresu(dtpOd.Value, dtpDo.Value))
            {
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                    return;

                wprowadzonyOkresOd = dlg.DaneWprowadzoneOkresOd;
                wprowadzonyOkresDo = dlg.DaneWprowadzoneOkresDo;
            }

            XlsSpecyfikacjaKarNalozonychWITD xls = new XlsSpecyfikacjaKarNalozonychWITD(upr, cntrl);
            xls.Export(wprowadzonyOkresOd, wprowadzonyOkresDo, plikPelnaSciezka, true);

            Infra.Automaty.InfraToastNotifier.Informacja("Zestawienie wygenerowane pomyślnie", "");
        }

        /// <summary>
        /// When the form is used as a picker, the selected decision is returned through wartosc and
        /// the form closes with OK.
        /// </summary>
        private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                Infra.Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }

            MDTDecyzjeWITD dec = MDTDecyzjeWITD.FindByDecisionNumber(((DSDecyzjeWITD.MDTDecyzjeWITDRow)((DataRowView)bds.Current).Row).NrDec);

            wartosc = dec;

            DialogResult = DialogResult.OK;
            Close();

        }

        /// <summary>
        /// Acts only on data rows whose "Uwagi" cell is not empty. Their text is passed to
        /// FrmKomentarz with "Uwagi" as the title and this form as owner.
        /// </summary>
        private void dg_CellButtonClick(object sender, RowColEventArgs e)
        {
            if (dg.Row >= dg.Rows.Fixed)
            {
                if (dg[dg.Row, "Uwagi"].ToString() != "")
                {
                    using (Infra.Formy.FrmKomentarz dlg = new Infra.Formy.FrmKomentarz(dg[dg.Row, "Uwagi"].ToString(), "Uwagi"
                        , this))
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Moves to the first data row before reloading, so LoadData restores that row instead of
        /// the old position. If the assignment throws, for example on an empty grid, it is ignored.
        /// </summary>
        private void cmbDluznicy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dg.Row = dg.Rows.Fixed;
            }
            catch 
            {
            }
            LoadData();
        }

        /// <summary>
        /// Unticking re-enables the date pickers. While ticked, LoadData queries with open bounds
        /// instead of their values.
        /// </summary>
        private void chkWszystkieDecyzje_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWszystkieDecyzje.Checked)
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
        /// Copies dg's scroll position to dgTotal so the totals grid scrolls together with the main
        /// grid.
        /// </summary>
        private void dg_AfterScroll(object sender, RangeEventArgs e)
        {
            dgTotal.ScrollPosition = dg.ScrollPosition;
        }
    }
}
