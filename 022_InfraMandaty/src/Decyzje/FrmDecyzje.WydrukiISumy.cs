/*
 * Runs the actions of the decisions form: editing, payments, reminders, correspondence and
 * executory titles for the grid's selected row, printouts chosen by the mode combo, and penalty
 * specifications exported to Excel or shown as reports. Most row actions read the binding source's
 * current row, reload that decision through MDTDecyzje.DajObiekt, open a dialog and then call
 * LoadData to refresh the grid. Changes to the date pickers, debtor combo and all-decisions
 * checkbox also call LoadData. After each grid refresh dg_AfterDataRefresh adds up the amount
 * columns into ds.Sumy for dgTotal, whose scroll position follows dg. The stop flag set on closing
 * ends that summing loop early.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Infra.Standardy;
using Infra.Mandaty.Formularze_Urzędowe;
using Infra.Bezpieczenstwo;
using Infra.Automaty;
using C1.Win.C1FlexGrid;
using C1.C1Excel;
using Infra.Formy;
using Infra.Glob;

namespace Infra.Mandaty.Decyzje
{
    public partial class FrmDecyzje : Form
    {
        #region FUNKCJE POMOCNICZE

        /// <summary>
        /// Opens the edit dialog for the selected decision. On OK it reloads the grid and moves the
        /// cursor back to the edited decision by its NrDec, because LoadData rebuilds the rows and
        /// the old position would otherwise be lost.
        /// </summary>
        void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            // bds.Current is a DataRowView over a typed MDTDecyzjeRow; only its NrDec is taken,
            // and the full decision object is read again through DajObiekt rather than built from
            // the grid row.
            MDTDecyzje decyzja = MDTDecyzje.DajObiekt((((System.Data.DataRowView)(bds.Current)).Row as DSDecyzje.MDTDecyzjeRow).NrDec);
            using (FrmDecyzjeDM dlg = new FrmDecyzjeDM(cntrl, upr))
            {
                if (dlg.Modyfikuj(this, decyzja) == DialogResult.OK)
                {
                    MDTDecyzje nowa = dlg.wartosc;
                    LoadData();
                    dg._UstawNaWierszu("NrDec", nowa.nrDec);
                }
            }
        }

        /// <summary>
        /// Shows the instalment schedule for the decision number currently in txtNrDec, whatever
        /// the grid selection is.
        /// </summary>
        private void btnRatyHarmonogram_Click(object sender, EventArgs e)
        {
            using (FrmRatyView dlg = new FrmRatyView(txtNrDec.Text))
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Sets the initial filters when the form first appears: the first debtor and print mode
        /// entries, and a date range from one year ago to today.
        /// </summary>
        private void FrmDecyzje_Shown(object sender, EventArgs e)
        {
            cmbDluznicy.SelectedIndex = 0;
            cmbTryb.SelectedIndex = 0;
            dtpDo.Value = DateTime.Today;
            // init is switched on after dtpDo is set but before dtpOd, so the order of these
            // assignments matters to any code that checks init while the pickers raise
            // ValueChanged.
            init = true;
            dtpOd.Value = DateTime.Today.AddYears(-1);
            

            // When the form was opened for a given decision, that decision is applied together
            // with the reminder cost read from its row in the loaded dataset.
            if (decyzja != null)
                UstawDecyzje(decyzja, ds.MDTDecyzje.FindByNrDec(decyzja.nrDec).KosztUpomnien);
        }

        /// <summary>
        /// Opens the payments dialog for the selected decision and reloads the grid afterwards
        /// whatever the dialog returned, so the paid amounts and totals reflect any payment
        /// entered.
        /// </summary>
        private void btnWplata_Click(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            MDTDecyzje decyzja = MDTDecyzje.DajObiekt((((System.Data.DataRowView)(bds.Current)).Row as DSDecyzje.MDTDecyzjeRow).NrDec);
            using (FrmWplaty dlg = new FrmWplaty(decyzja, new CntrlMDTWplaty(upr), upr))
                dlg.ShowDialog(this);

            LoadData();
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            LoadData();
        }

        /// <summary>
        /// Each date picker change reloads the grid so the list follows the chosen period.
        /// </summary>
        private void dtpOd_ValueChanged(object sender, EventArgs e)
        {
            
                LoadData();
            
        }

        private void dtpDo_ValueChanged(object sender, EventArgs e)
        {
            
                LoadData();
            
        }
        void dtpDo_Click(object sender, EventArgs e)
        {
            
        }
        private void dtpNaDzien_ValueChanged(object sender, EventArgs e)
        {
            
                LoadData();
            

        }

        /// <summary>
        /// Adds a reminder for the selected decision and reloads the grid; with no selection it
        /// returns silently, without the warning the other row actions show.
        /// </summary>
        private void btnUpomnienie_Click(object sender, EventArgs e)
        {
            if (bds.Current == null)
                return;
            MDTDecyzje decyzja = MDTDecyzje.DajObiekt((((System.Data.DataRowView)(bds.Current)).Row as DSDecyzje.MDTDecyzjeRow).NrDec);
            CntrlMDTUpomnienia ctrl = new CntrlMDTUpomnienia(upr);
            ctrl.DodajUpomnienie(decyzja, this);
            LoadData();

        }

        /// <summary>
        /// Prints according to cmbTryb.SelectedIndex; an empty grid (only fixed header rows) prints
        /// nothing. Most modes print the dtpOd to dtpDo period, and the due-decision modes also
        /// pass dtpNaDzien as the reference day. An index with no matching case prints nothing.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            if (dg.Rows.Count == dg.Rows.Fixed)
                return;
            // -1 marks that no sub-choice was made; it stays -1 when a choice dialog is cancelled,
            // and each mode that asks returns on it.
            int co = -1;

            switch (cmbTryb.SelectedIndex)
            {
                
                #region Decyzje
                case 0:
                    using (FrmDecyzjeWydrukWybor dlg = new FrmDecyzjeWydrukWybor())
                    {
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            co = dlg.Wynik;
                        }
                    }
                    if (co == -1)
                        return;
                    switch (co)
                    {
                        case 0:
                            DateTime dzien;
                            using (FrmWyborMiesiaca box = new FrmWyborMiesiaca(dtpOd.Value))
                            {
                                if (box.ShowDialog(this) == DialogResult.OK)
                                {
                                    dzien = box.DaneWprowadzoneMiesiac;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            // Normalises the chosen month to its first day; the report then runs
                            // to the day before the next month's first day, so for a 30-day month
                            // the range is day 1 to day 30.
                            dzien = new DateTime(dzien.Year, dzien.Month, 1);
                            using (FrmDecyzjeWydruk report = new FrmDecyzjeWydruk(upr, cntrl))
                            {
                                report.PokazWydruk(this, dzien, dzien.AddMonths(1).AddDays(-1));
                            }
                            break;
                        #endregion
                        #region Wykaz decyzji
                        case 1:
                            using (FrmDecyzjeOkresWydruk report = new FrmDecyzjeOkresWydruk(upr, cntrl))
                            {
                                report.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                            }
                            break;
                        #endregion
                        #region Wykaz decyzji niezapłaconych
                        case 2:
                            using (FrmDecyzjeNiezapOkresWydruk report = new FrmDecyzjeNiezapOkresWydruk(upr, cntrl))
                            {
                                report.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                            }
                            break;
                        #endregion
                    }
                    break;

                #region Decyzje niedostarczone
                case 1:
                    using (FrmDecyzjeNiedostarczoneWydruk report = new FrmDecyzjeNiedostarczoneWydruk(upr, cntrl))
                    {
                        report.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                    }
                    break;
                #endregion
                #region Decyzje wymagalne
                case 2:
                    using (FrmWydrukWybor dlg = new FrmWydrukWybor())
                    {
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            co = dlg.Wynik;
                        }
                    }
                    if (co == -1)
                        return;
                    // Sub-choices 0 and 1 print due-decision lists; 2 prints the active reminders
                    // of rows that are both ticked in Wybrana and flagged with Upomnienie.
                    if (co == 0)
                    {
                        using (FrmDecyzjeWymagalneKrajWydruk report = new FrmDecyzjeWymagalneKrajWydruk(upr, cntrl))
                        {
                            report.PokazWydruk(this, 
                                dtpOd.Value,
                                dtpDo.Value,
                                dtpNaDzien.Value,
                                ds
                            );
                        }
                    }
                    if (co == 1)
                    {
                        using (FrmDecyzjeWymagalneZagrWydruk report = new FrmDecyzjeWymagalneZagrWydruk(upr, cntrl))
                        {
                            report.PokazWydruk(this, dtpOd.Value, dtpDo.Value, dtpNaDzien.Value);
                        }
                    }
                    if (co == 2)
                    {
                        // This local dataset hides the form's ds field inside this block, so the
                        // reminder printouts are collected separately from the grid data.
                        DSMDTUpomnieniaWydruk ds = new DSMDTUpomnieniaWydruk();
                        //załaduj zaznaczone upomnienia
                        for (int wiersz = dg.Rows.Fixed; wiersz < dg.Rows.Count; wiersz++)
                        {
                            if (dg[wiersz, "Wybrana"].ToString() == bool.TrueString && dg[wiersz, "Upomnienie"].ToString() == bool.TrueString)
                            {
                                MDTUpomnienia.DajPojedynczeUpomnienieWydruk(ds, MDTUpomnienia.DajAktywneUpomnienie(dg[wiersz, "NrDec"].ToString()).nrUpomnienia);
                                MDTUpomnienia.DajPojedynczeUpomnienieWydruk(ds, MDTUpomnienia.DajAktywneUpomnienie(dg[wiersz, "NrDec"].ToString()).nrUpomnienia);
                            }
                        }
                        // Nothing is printed when no ticked row had a reminder.
                        if (ds.MDTUpomnienia.Count == 0)
                            return;
                        FrmMDTUpomnieniaWydruk dlg1 = new FrmMDTUpomnieniaWydruk(upr);
                        dlg1.DrukujUpomnienia(ds,this);

                    }
                    break;
                #endregion
                #region Decyzje z wymagalnością terytorialną KRAJ
                case 3:
                    using (FrmDecyzjeWymTytKrajWydruk report = new FrmDecyzjeWymTytKrajWydruk(upr, cntrl))
                    {
                        report.PokazWydruk(this,
                            dtpOd.Value,
                            dtpDo.Value,
                            dtpNaDzien.Value,
                            ds
                        );
                    }
                    break;
                #endregion
                #region Decyzje odwołania
                case 5:
                    using (FrmDecyzjeOdwOkresWydruk report = new FrmDecyzjeOdwOkresWydruk(upr, cntrl))
                    {
                        report.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                    }
                    break;
                #endregion
                #region Decyzje skargi do sądu
                case 6:
                    using (FrmDecyzjeSkargiOkresWydruk report = new FrmDecyzjeSkargiOkresWydruk(upr, cntrl))
                    {
                        report.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                    }
                    break;
                #endregion
                #region Decyzje raty
                case 7:
                    using (FrmDecyzjeRatyOkresWydruk report = new FrmDecyzjeRatyOkresWydruk(upr, cntrl))
                    {
                        report.PokazWydruk(this, dtpOd.Value, dtpDo.Value);
                    }
                    break;
                #endregion

                #region TYTUŁY WYKONAWCZE
                case 8:
                    using (FrmWydrukTytulyWybor dlg = new FrmWydrukTytulyWybor())
                    {
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            co = dlg.Wynik;
                        }
                    }
                    if (co == -1)
                        return;
                    if (co == 0)
                    {
                        using (FrmTytulyWydruk report = new FrmTytulyWydruk(upr, cntrl))
                        {
                            report.PokazWydruk(
                                this,
                                dtpOd.Value,
                                dtpDo.Value
                            );
                        }

                    }
                    // Sub-choice 1 prints a title for each row ticked in Wybrana that has WskTytul
                    // set, one DrukujTytul call per row in grid order.
                    if (co == 1)
                    {
                        //załaduj zaznaczone tytuły
                        for (int wiersz = dg.Rows.Fixed; wiersz < dg.Rows.Count; wiersz++)
                        {
                            if (dg[wiersz, "Wybrana"].ToString() == bool.TrueString && dg[wiersz, "WskTytul"].ToString() == bool.TrueString)
                            {
                                MDTDecyzje decyzja = MDTDecyzje.DajObiekt(dg[wiersz, "NrDec"].ToString());
                                DrukujTytul(decyzja);
                            }
                        }
                    }
                    break;
                #endregion

            }
        }


        /// <summary>
        /// Prints the executory title of a decision. When a stored title exists, its document is
        /// written to tytul.pdf in the temp folder and opened in the program whose path is read
        /// from the registry; the method blocks until that program exits, then reads the file back
        /// and saves those bytes, with the current login and time, as the title's document. When no
        /// title exists, TW1Form.FillTW1 is used instead.
        /// </summary>
        public void DrukujTytul(MDTDecyzje decyzja)
        {
            if (MDTTytuly.CzyIstnieje(decyzja.nrDec))
            {
                MDTTytuly tytul = MDTTytuly.DajObiekt(decyzja.nrDec);
                FileInfo fi = new FileInfo(Path.GetTempPath() + "\\tytul.pdf");
                // An earlier temp copy is removed first so the stored document is written into a
                // fresh file.
                if (fi.Exists)
                    fi.Delete();
                BinaryWriter bw = new BinaryWriter(fi.Create());
                bw.Write(tytul.dokument);
                bw.Close();
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo((Microsoft.Win32.Registry.GetValue(@"HKEY_CLASSES_ROOT\Software\Adobe\Acrobat\Exe", null, string.Empty)) as string, "\"" + fi.FullName + "\""));
                // Waiting for exit is what lets changes saved in the viewer be read back below;
                // the temp file is deleted after reading.
                p.WaitForExit();

                FileStream fs = fi.OpenRead();
                BinaryReader br = new BinaryReader(fs);
                Byte[] bytes = new Byte[fs.Length];
                int numBytesToRead = Convert.ToInt32(fs.Length);

                bytes = br.ReadBytes(numBytesToRead);
                br.Close();
                if (fi.Exists)
                    fi.Delete();
                tytul.dokument = bytes;
                try
                {
                    tytul.oper = upr.Login;
                    tytul.dataCzas = DateTime.Now;
                    // A failed save is reported through the standard modification-failure dialog
                    // instead of being thrown.
                    tytul.Modyfikuj();
                }
                catch (Exception except)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, except);
                }
            }
            else
            {
                TW1Form wyciag = new TW1Form();
                wyciag.FillTW1(decyzja, upr, this);
            }
        }
        #endregion

        #region FUNKCJE INTERFEJSU

        private void groupBox5_Enter(object sender, EventArgs e)
        {
            
        }

        private void label15_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exports the penalty specification to an Excel file: the user picks the target file
        /// first, then the period (defaulting to the form's dates); cancelling either step stops
        /// the export.
        /// </summary>
        private void specyfikacjaKarNałożonychWOkresieelektronicznaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string plik = "";
            if (sfdExcel.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            plik = sfdExcel.FileName;
            DateTime okresOd;
            DateTime okresDo;
            using (FrmWyborOkresu dane = new FrmWyborOkresu(dtpOd.Value, dtpDo.Value))
            {
                if (dane.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
                okresOd = dane.DaneWprowadzoneOkresOd;
                okresDo = dane.DaneWprowadzoneOkresDo;
            }

            XlsSpecyfikacjaKarNalozonych xlsDoc = new XlsSpecyfikacjaKarNalozonych(upr, cntrl);
            // The two electronic export handlers are the same except for the last flag passed to
            // Export, false here and true in the data-wprowadzenia variant.
            xlsDoc.Export(okresOd, okresDo, plik, false);
			InfraToastNotifier.Informacja("Zestawienie wygenerowane pomyślnie", "");
        
        }

		/// <summary>
		/// Builds the paper penalty specification for a chosen period, asks for a contact email and
		/// passes the report header, user description, email and phone parameter to the report
		/// form.
		/// </summary>
		private void specyfikacjaKarNałożonychWOkresiepapierowaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DateTime okresOd;
			DateTime okresDo;
			using (FrmWyborOkresu dane = new FrmWyborOkresu(dtpOd.Value, dtpDo.Value))
			{
				if (dane.ShowDialog(this) == DialogResult.Cancel)
				{
					return;
				}
				okresOd = dane.DaneWprowadzoneOkresOd;
				okresDo = dane.DaneWprowadzoneOkresDo;
			}
			DSSpecyfikacjaKarNalozonych ds = new DSSpecyfikacjaKarNalozonych();
			MDTDecyzje.DajWszystkoSpecyfikacjaKarNalozonych(okresOd, okresDo, ds);
		
			Infra.Automaty.UtilParams parEmail = UtilParams.DajObiekt(upr.Login, "MDTEMAIL");

			// The prompt is prefilled with the email saved under the user's MDTEMAIL parameter; a
			// null result means the user cancelled and no report is shown.
			string email = new Formy.FrmTextInputForm(
				"Email",
				"Proszę podać adres email",
				false,
				(parEmail == null ? "" : parEmail.wartosc)
			).ShowDialog(this);

            if (email == null)
                return;

			// The entered email is stored only when no MDTEMAIL parameter exists yet; an existing
			// stored value is left as it was, though the report uses the newly entered email.
			if (parEmail == null)
			{
				parEmail = new UtilParams(
					upr.Login,
					"MDTEMAIL",
					email,
					upr.Login,
					DateTime.Now
				);
				parEmail.Dopisz();
			}
			
			// The single Params row supplies the report's title text with the period dates, the
			// user's description, the email and the phone number from global parameter 20NumTel.
			ds.Params.AddParamsRow(
				"Specyfikacja kar nałożonych w drodze decyzji administracyjnych od dnia " + okresOd.ToShortDateString() + ". do dnia " + okresDo.ToShortDateString() + ". roku *  (wpływ do GFK)",
				upr.DajOpisUzytkownika(upr.Login),
				email,
				MDTParGlob.DajObiekt("20NumTel").tekstParam
			);
			using (FrmSpecyfikacjaKarNalozonych dlg = new FrmSpecyfikacjaKarNalozonych(upr))
			{
				dlg.PokazRaport(ds, this);
			}
		}

		/// <summary>
		/// Same flow as the paper specification above, but the data is loaded with
		/// DajWszystkoSpecyfikacjaKarNalozonychDataWpr.
		/// </summary>
		private void specyfikacjaKarNałożonychWOkresieDataWprowadzeniapapierowaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DateTime okresOd;
			DateTime okresDo;
			using (FrmWyborOkresu dane = new FrmWyborOkresu(dtpOd.Value, dtpDo.Value))
			{
				if (dane.ShowDialog(this) == DialogResult.Cancel)
				{
					return;
				}
				okresOd = dane.DaneWprowadzoneOkresOd;
				okresDo = dane.DaneWprowadzoneOkresDo;
			}
			DSSpecyfikacjaKarNalozonych ds = new DSSpecyfikacjaKarNalozonych();
			MDTDecyzje.DajWszystkoSpecyfikacjaKarNalozonychDataWpr(okresOd, okresDo, ds);

			Infra.Automaty.UtilParams parEmail = UtilParams.DajObiekt(upr.Login, "MDTEMAIL");

			string email = new Formy.FrmTextInputForm(
				"Email",
				"Proszę podać adres email",
				false,
				(parEmail == null ? "" : parEmail.wartosc)
			).ShowDialog(this);
            if (email == null)
                return;
			if (parEmail == null)
			{
				parEmail = new UtilParams(
					upr.Login,
					"MDTEMAIL",
					email,
					upr.Login,
					DateTime.Now
				);
				parEmail.Dopisz();
			}

			ds.Params.AddParamsRow(
				"Specyfikacja kar nałożonych w drodze decyzji administracyjnych od dnia " + okresOd.ToShortDateString() + ". do dnia " + okresDo.ToShortDateString() + ". roku *  (wpływ do GFK)",
				upr.DajOpisUzytkownika(upr.Login),
				email,
				MDTParGlob.DajObiekt("20NumTel").tekstParam
			);
			using (FrmSpecyfikacjaKarNalozonych dlg = new FrmSpecyfikacjaKarNalozonych(upr))
			{
				dlg.PokazRaport(ds, this);
			}
		}

        /// <summary>
        /// Shows the enforcement specification for a chosen month; the month is normalised to its
        /// first day, and the report fills the empty dataset it is given.
        /// </summary>
        private void SpecyfikacjaEgzekucjiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime dzien;
            using (FrmWyborMiesiaca box = new FrmWyborMiesiaca(dtpOd.Value))
            {
                if (box.ShowDialog(this) == DialogResult.OK)
                {
                    dzien = box.DaneWprowadzoneMiesiac;
                }
                else
                {
                    return;
                }
            }
            dzien = new DateTime(dzien.Year, dzien.Month, 1);

            using (FrmSpecyfikacjaEgzekucjiWydruk report = new FrmSpecyfikacjaEgzekucjiWydruk())
            {
                DSSpecyfikacjaEgzekucji spec = new DSSpecyfikacjaEgzekucji();
                report.PokazRaport(dzien, spec, upr, this);
            }
        }

		private void specyfikacjaKarNałożonychWOkresieDataWprowadzeniaelektronicznaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string plik = "";
			if (sfdExcel.ShowDialog(this) == DialogResult.Cancel)
			{
				return;
			}
			plik = sfdExcel.FileName;
			DateTime okresOd;
			DateTime okresDo;
			using (FrmWyborOkresu dane = new FrmWyborOkresu(dtpOd.Value, dtpDo.Value))
			{
				if (dane.ShowDialog(this) == DialogResult.Cancel)
				{
					return;
				}
				okresOd = dane.DaneWprowadzoneOkresOd;
				okresDo = dane.DaneWprowadzoneOkresDo;
			}

			XlsSpecyfikacjaKarNalozonych xlsDoc = new XlsSpecyfikacjaKarNalozonych(upr, cntrl);
			xlsDoc.Export(okresOd, okresDo, plik, true);
            InfraToastNotifier.Informacja("Zestawienie wygenerowane pomyślnie", "");
			
		}

        /// <summary>
        /// Lets the form act as a picker: the selected decision is returned through wartosc and the
        /// form closes with OK.
        /// </summary>
        private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            MDTDecyzje decyzja = MDTDecyzje.DajObiekt((((System.Data.DataRowView)(bds.Current)).Row as DSDecyzje.MDTDecyzjeRow).NrDec);
            wartosc = decyzja;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Shows the notes of the current data row, and only when its Uwagi cell is not empty.
        /// </summary>
        private void dg_CellButtonClick(object sender, RowColEventArgs e)
        {
            if (dg.Row >= dg.Rows.Fixed && dg[dg.Row, "Uwagi"].ToString() != "")
            {
                using (FrmKomentarz frm = new FrmKomentarz(dg[dg.Row, "Uwagi"].ToString(), "Uwagi", this))
                { }
            }
        }

        /// <summary>
        /// Moves the grid to its first data row before reloading for the new debtor filter; any
        /// exception from that move is ignored so the reload still runs.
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
        /// When all decisions are shown the period pickers are disabled, since the date range no
        /// longer applies, and the grid is reloaded either way.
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
        /// Keeps the totals grid scrolled in step with the main grid so each total stays under its
        /// column.
        /// </summary>
        private void dg_AfterScroll(object sender, RangeEventArgs e)
        {
            dgTotal.ScrollPosition = dg.ScrollPosition;
        }

        /// <summary>
        /// Rebuilds the single totals row after every grid refresh by adding each amount column
        /// over all data rows. Each cast is guarded separately, so a cell that is empty, DBNull or
        /// not a decimal is skipped without affecting the other columns.
        /// </summary>
        private void dg_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Clearing first keeps exactly one totals row instead of adding another one on each
            // refresh.
            ds.Sumy.Clear();
            decimal bylo = 0;
            decimal decyzji = 0;
            decimal zaplacMulta = 0;
            decimal kosztyUpor = 0;
            decimal komuniWDecyz = 0;
            decimal komunOds = 0;
            decimal komunUpom = 0;
            decimal zaplPrzelUpom = 0;
            decimal robocze = 0;
            decimal roboczeUpom = 0;
            decimal robocze2 = 0;
            decimal zalBezParaty = 0;
            decimal zalWParatach = 0;
            decimal zalNadplaty = 0;
            decimal kosztyUpomnien = 0;
            decimal ratyDoZaplaty = 0;
            decimal doZaplaty = 0;
            decimal puste1 = 0;
            decimal puste2 = 0;
            decimal puste3 = 0;
            decimal puste4 = 0;
            for (Int32 wiersz = dg.Rows.Fixed; wiersz < dg.Rows.Count; wiersz++)
            {
                // stop is set when the form is closing; the loop then returns before adding the
                // totals row.
                if (stop)
                {
                    return;
                }
                #region Sumy
                try
                {
                    decyzji += (decimal)dg[wiersz, "KwotaDecyzjiAkt"];
                }
                catch { }
                try
                {
                    bylo += (decimal)dg[wiersz, "Zaplacono"];
                }
                catch { }
                try
                {
                    zaplacMulta += (decimal)dg[wiersz, "ZaplaconoDecyzji"];
                }
                catch { }
                try
                {
                    kosztyUpor += (decimal)dg[wiersz, "ZaplaconoOplKom"];
                }
                catch { }
                try
                {
                    komuniWDecyz += (decimal)dg[wiersz, "OpKomDec"];
                }
                catch { }
                try
                {
                    komunOds += (decimal)dg[wiersz, "OpKomOds"];
                }
                catch { }
                try
                {
                    komunUpom += (decimal)dg[wiersz, "OpKomUpom"];
                }
                catch { }
                try
                {
                    zaplPrzelUpom += (decimal)dg[wiersz, "ZaplaconoPrBank"];
                }
                catch { }
                try
                {
                    robocze += (decimal)dg[wiersz, "ZaplaconoUpomnienia"];
                }
                catch { }
                try
                {
                    roboczeUpom += (decimal)dg[wiersz, "ZaplaconoOdsetki"];
                }
                catch { }
                try
                {
                    robocze2 += (decimal)dg[wiersz, "ZaplaconoBezRat"];
                }
                catch { }
                try
                {
                    zalBezParaty += (decimal)dg[wiersz, "ZaplaconoWRatach"];
                }
                catch { }
                try
                {
                    zalWParatach += (decimal)dg[wiersz, "ZaplaconoNadplaty"];
                }
                catch { }
                try
                {
                    zalNadplaty += (decimal)dg[wiersz, "KosztUpomnien"];
                }
                catch { }
                try
                {
                    kosztyUpomnien += (decimal)dg[wiersz, "SumaRat"];
                }
                catch { }
                try
                {
                    ratyDoZaplaty += (decimal)dg[wiersz, "DoZaplaty"];
                }
                catch { }
                #endregion
            }

            // AddSumyRow is positional: text columns get empty strings, the label "Sumy" goes in
            // the fifth column, and each accumulator must stay in the place of the column it
            // totals. doZaplaty and puste1 to puste4 are never added to in the loop, so they enter
            // the row as 0.
            ds.Sumy.AddSumyRow("", "", "", "", "Sumy"
                   , "", "", "", "", "",
                    doZaplaty, decyzji, "", "", "", "", "", "", "", "", "",
                    puste1, "", "", "", "", puste2,
                    "", "", "", "", "", puste3, "", puste4,
                    "", "", "", "", "",
                   bylo, zaplacMulta, komuniWDecyz, komunOds, komunUpom, kosztyUpor,
                   zaplPrzelUpom, robocze, roboczeUpom, robocze2, zalBezParaty,
                   zalWParatach, zalNadplaty, kosztyUpomnien, ratyDoZaplaty);
        }
        #endregion



        /// <summary>
        /// Signals dg_AfterDataRefresh to stop summing while the form closes.
        /// </summary>
        private void FrmDecyzje_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.stop = true;
        }



        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Opens the correspondence for the selected decision; it returns when nothing is selected
        /// or the current row is not a decision row.
        /// </summary>
        private void btnKorespondencja_Click(object sender, EventArgs e)
        {
            if (bds.Current == null)
                return;
            DSDecyzje.MDTDecyzjeRow drDec = (((System.Data.DataRowView)(bds.Current)).Row as DSDecyzje.MDTDecyzjeRow);
            if (drDec == null)
                return;
            MDTDecyzje decyzja = MDTDecyzje.DajObiekt(drDec.NrDec);
            CntrlMDTKorespondencja cntrl = new CntrlMDTKorespondencja(upr);
            cntrl.Pokaz(decyzja, this);
        }

        /// <summary>
        /// Opens the follow-up executory titles for the selected decision, with the same checks as
        /// the correspondence action.
        /// </summary>
        private void linkTytuly_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (bds.Current == null)
                return;
            DSDecyzje.MDTDecyzjeRow drDec = (((System.Data.DataRowView)(bds.Current)).Row as DSDecyzje.MDTDecyzjeRow);
            if (drDec == null)
                return;
            MDTDecyzje decyzja = MDTDecyzje.DajObiekt(drDec.NrDec);
            CntrlMDTKolejneTytuly ctrl = new CntrlMDTKolejneTytuly(upr);
            ctrl.Pokaz(decyzja, this);
        }

        /// <summary>
        /// Blanks the payment-due date in the TerminPlatnosci cell for data rows whose decision,
        /// looked up in ds by the row's NrDec, is not due according to CzyWymagalna.
        /// </summary>
        private void Dg_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (e.Row >= dg.Rows.Fixed && dg.Cols[e.Col].Name == "TerminPlatnosci")
            {
                if (!(MDTDecyzje.DataRow2MDTDecyzje(ds.MDTDecyzje.FindByNrDec(dg.Rows[e.Row]["NrDec"].ToString()))).CzyWymagalna())
                    e.Text = "";
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
