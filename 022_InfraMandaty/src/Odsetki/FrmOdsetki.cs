/*
 * Lists decisions overdue within a date range with interest counted to a chosen day, shows the
 * selected decision read-only, adds a totals row and builds a period interest report. LoadData
 * fills ds.MDTDecyzje from the pickers, recomputes amount, due date and interest per row and drops
 * rows without positive interest; bds then drives UstawDecyzje for the detail panel, and the grid
 * refresh drives dg_AfterDataRefresh for totals. The flags init, loaded and stop gate these
 * handlers during startup, reloads and closing. OdsetkiWOkresie fills its own DSOdsetki and hands
 * it to FrmOdsetkiWydruk.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Mandaty.Decyzje;
using System.Collections.Generic;

namespace Infra.Mandaty.Odsetki
{
	public class FrmOdsetki : Form
	{
		/// <summary>
		/// Supplies the database connection opened and closed around each load and the user
		/// descriptions shown in the modification label.
		/// </summary>
		Infra.Bezpieczenstwo.Uprawnienia upr;
		CntrlOdsetki cntrl;
		/// <summary>
		/// Decision currently shown in the detail panel, or null; the checkbox handlers read their
		/// flags from it.
		/// </summary>
		MDTDecyzje decyzja;
		/// <summary>
		/// False while LoadData clears and refills the table, so bds_CurrentChanged clears the
		/// panel instead of fetching a decision for each row passed over.
		/// </summary>
		bool loaded;
		/// <summary>
		/// Set only in FrmDecyzje_Shown; until then LoadData returns at once, so picker changes
		/// made during startup load nothing.
		/// </summary>
		bool init;
		/// <summary>
		/// True during a load and after closing starts; it silences dg_AfterDataRefresh and
		/// dtpNaDzien_ValueChanged.
		/// </summary>
		bool stop;

		System.ComponentModel.IContainer components;
		DSOdsetki ds;
		Panel panel1;
		ToolStripContainer toolStripContainer1;
		Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
		Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
		ToolStripButton bindingNavigatorAddNewItem;
		ToolStripLabel bindingNavigatorCountItem;
		ToolStripButton bindingNavigatorDeleteItem;
		ToolStripButton bindingNavigatorMoveFirstItem;
		ToolStripButton bindingNavigatorMovePreviousItem;
		ToolStripSeparator bindingNavigatorSeparator;
		ToolStripTextBox bindingNavigatorPositionItem;
		ToolStripSeparator bindingNavigatorSeparator1;
		ToolStripButton bindingNavigatorMoveNextItem;
		ToolStripButton bindingNavigatorMoveLastItem;
		ToolStripSeparator bindingNavigatorSeparator2;
		Infra.Formy.FilterCheckBox filterCheckBox1;
		Infra.Formy.InfraFlexGrid dg;
		BindingSource bds;
		Infra.Formy.InfraFormExtender infraFormExtender1;
		Infra.Formy.InfraExpanderPanel infraExpanderPanel1;
		TableLayoutPanel tableLayoutPanel1;
		GroupBox groupBox1;
		CheckBox chkWstrzymaj;
		Infra.Formy.InfraNumericEdit nudKwotaDec;
		Label label7;
		Infra.Formy.InfraDateEdit dtpTermPlat;
		Infra.Formy.InfraDateEdit dtpDataOtrz;
		Infra.Formy.InfraDateEdit dtpDataDec;
		Label label6;
		Label label5;
		Label label4;
		Infra.Formy.ProstySlownikKontrolka pskDluznik;
		Label label2;
		Infra.Formy.InfraTextBox txtNrDec;
		Label label1;
		TableLayoutPanel tableLayoutPanel2;
		GroupBox groupBox2;
		Infra.Formy.InfraNumericEdit nudOdwolanieKwotaDec;
		Label label10;
		Label label9;
		Infra.Formy.InfraDateEdit dtpOdwolanieTermPlat;
		Label label8;
		CheckBox chkOdwolanie;
		GroupBox groupBox3;
		Infra.Formy.InfraNumericEdit nudSadKwotaDec;
		Label label11;
		Label label12;
		Infra.Formy.InfraDateEdit dtpSadTermPlat;
		Label label13;
		CheckBox chkSad;
		GroupBox groupBox4;
		Button btnRatyHarmonogram;
		Infra.Formy.InfraNumericEdit nudRatyKwotaDec;
		Label label14;
		CheckBox chkRaty;
		GroupBox groupBox5;
		Infra.Formy.InfraNumericEdit nudTytulKwotaDec;
		Label label15;
		CheckBox chkTytul;
		TextBox cmbOdwolanieRoztrzygniecie;
		TextBox cmbSadRoztrzygniecie;
		Label lblModyfikacja;
		Label label17;
		Infra.Formy.InfraTextBox txtNrKonta;
		Infra.Formy.InfraDateEdit dtpOdwolanieDataWpl;
		Label label18;
		Infra.Formy.InfraDateEdit dtpOdwolanieDataRozst;
		Label label19;
		TextBox txtOdwolanieNrDecGITD;
		Label label20;
		Infra.Formy.InfraDateEdit dtpOdwolanieDataDoreczenia;
		Label label21;
		TextBox txtTytulNrTyt;
		Label label22;
		Infra.Formy.InfraDateEdit dtpTytulData;
		Label label23;
		GroupBox groupBox6;
		Infra.Formy.InfraNumericEdit nudDoZaplaty;
		Label label25;
		Infra.Formy.InfraNumericEdit nudZaplacono;
		Label label24;
		Infra.Formy.InfraNumericEdit nudPozostalo;
		Label label16;
		Infra.Formy.InfraTextBox txtNrPorz;
		Label label26;
		Label lblPrzeterminowane;
		DateTimePicker dtpNaDzien;
		Label label28;
		DateTimePicker dtpDo;
		Label label27;
		DateTimePicker dtpOd;
		Panel panel3;
		Infra.Formy.InfraDateEdit dtpSadDataRozstrzygniecia;
		Label label3;
		Infra.Formy.InfraDateEdit dtpRatyDataWplywu;
		Label label29;
		Infra.Formy.InfraDateEdit dtpRatyDataRozstrzygniecia;
		Label label30;
		TextBox cmbRatyRoztrzygniecie;
		Label label31;
		Infra.Formy.InfraDateEdit dtpDataWpr;
		Label label32;
		GroupBox groupBox7;
		Infra.Formy.InfraDateEdit dtpUpTermPlat;
		Label label33;
		Infra.Formy.InfraDateEdit dtpUpDataOtrz;
		Label label34;
		Label label35;
		Infra.Formy.InfraDateEdit dtpUpDataWys;
		Infra.Formy.InfraTextBox txtNrUp;
		Label label36;
		MenuStrip menuStrip1;
		ToolStripMenuItem wydrukiGITDToolStripMenuItem;
		ToolStripMenuItem zestawienieOdsetekZaOkresToolStripMenuItem;
		Infra.Formy.DPIC1FlexGrid dgTotal;
		BindingSource bdsSumy;

		public FrmOdsetki(CntrlOdsetki cntrl, Infra.Bezpieczenstwo.Uprawnienia upr)
		{
			this.upr = upr;
			this.cntrl = cntrl;
			InitializeComponent();
		}

		/// <summary>
		/// Rows carry only the decision number and reminder cost, so the full decision is fetched
		/// by number each time the current row changes.
		/// </summary>
		void bds_CurrentChanged(object sender, EventArgs e)
		{
			if (!loaded)
			{
				UstawDecyzje(null, 0);
				return;
			}
			if (bds.Current == null)
			{
				UstawDecyzje(null, 0);
				return;
			}
			DSOdsetki.MDTDecyzjeRow dr = ((DSOdsetki.MDTDecyzjeRow)((DataRowView)bds.Current).Row);
			MDTDecyzje averDecyzja = MDTDecyzje.DajObiekt(dr.NrDec);
			UstawDecyzje(averDecyzja, dr.KosztUpomnien);
		}

		/// <summary>
		/// Fields are reset before filling, so a value from the previously shown decision never
		/// stays where the new one has null.
		/// </summary>
		void UstawDecyzje(MDTDecyzje decyzja, decimal kosztUpom)
		{
			try
			{
				// With a null decision the method returns once the fields are cleared, so the
				// panel shows no decision.
				this.decyzja = decyzja;
				txtNrDec.Text = "";
				txtNrPorz.Text = "";
				pskDluznik.Text = "";
				dtpDataDec.ValueIsDbNull = true;
				dtpDataOtrz.ValueIsDbNull = true;
				dtpTermPlat.ValueIsDbNull = true;
				nudKwotaDec.ValueIsDbNull = true;
				chkWstrzymaj.Checked = false;
				txtNrKonta.Text = "";
				chkOdwolanie.Checked = false;
				dtpOdwolanieDataWpl.ValueIsDbNull = true;
				dtpOdwolanieDataRozst.ValueIsDbNull = true;
				cmbOdwolanieRoztrzygniecie.Text = "";
				txtOdwolanieNrDecGITD.Text = "";
				dtpOdwolanieDataDoreczenia.ValueIsDbNull = true;
				dtpOdwolanieTermPlat.ValueIsDbNull = true;
				nudOdwolanieKwotaDec.ValueIsDbNull = true;
				chkSad.Checked = false;
				dtpSadDataRozstrzygniecia.ValueIsDbNull = true;
				dtpSadTermPlat.ValueIsDbNull = true;
				cmbSadRoztrzygniecie.Text = "";
				nudSadKwotaDec.ValueIsDbNull = true;
				chkRaty.Checked = false;
				dtpRatyDataWplywu.ValueIsDbNull = true;
				dtpRatyDataRozstrzygniecia.ValueIsDbNull = true;
				cmbRatyRoztrzygniecie.Text = "";
				nudRatyKwotaDec.ValueIsDbNull = true;
				btnRatyHarmonogram.Enabled = false;
				chkTytul.Checked = false;
				nudTytulKwotaDec.ValueIsDbNull = true;
				txtTytulNrTyt.Text = "";
				dtpTytulData.ValueIsDbNull = true;
				nudDoZaplaty.ValueIsDbNull = true;
				nudZaplacono.ValueIsDbNull = true;
				nudPozostalo.ValueIsDbNull = true;
				txtNrUp.Text = "";
				dtpUpDataOtrz.ValueIsDbNull = true;
				dtpUpDataWys.ValueIsDbNull = true;
				dtpUpTermPlat.ValueIsDbNull = true;
				if (decyzja == null)
				{
					lblModyfikacja.Text = "";
					dtpDataWpr.ValueIsDbNull = true;
					return;
				}
				// Assumes dataCzas, dataWystawienia, kwotaDecyzji and the flag values are present;
				// a missing one throws and lands in the catch below.
				lblModyfikacja.Text = "Ostatnia modyfikacja: " + decyzja.dataCzas.Value.ToShortDateString() + " przez " +
					upr.DajOpisUzytkownika(decyzja.oper);
				txtNrDec.Text = decyzja.nrDec;
				txtNrPorz.Text = decyzja.nrPorz;
				pskDluznik.Text = decyzja.dluznik.ToString();
				dtpDataDec.Value = decyzja.dataWystawienia.Value;
				if (decyzja.dataWprowadzenia != null)
					dtpDataWpr.Value = decyzja.dataWprowadzenia.Value;
				else
					dtpDataWpr.ValueIsDbNull = true;
				if (decyzja.dataOtrzymania != null)
					dtpDataOtrz.Value = decyzja.dataOtrzymania.Value;
				if (decyzja.terminPlatnosci != null)
					dtpTermPlat.Value = decyzja.terminPlatnosci.Value;
				else
					dtpTermPlat.ValueIsDbNull = true;
				nudKwotaDec.Value = decyzja.kwotaDecyzji.Value;
				chkWstrzymaj.Checked = decyzja.wskWstrzymaj.Value;
				txtNrKonta.Text = decyzja.nrKonta;
				// Each section is filled only when its flag is set, so a cleared flag leaves that
				// section blank even if dates or amounts are stored.
				if (decyzja.wskGITD.Value)
				{
					chkOdwolanie.Checked = decyzja.wskGITD.Value;
					if (decyzja.dataWplGITD != null)
						dtpOdwolanieDataWpl.Value = decyzja.dataWplGITD.Value;
					if (decyzja.dataRozstGITD != null)
						dtpOdwolanieDataRozst.Value = decyzja.dataRozstGITD.Value;
					cmbOdwolanieRoztrzygniecie.Text = decyzja.wynikGITD;
					txtOdwolanieNrDecGITD.Text = decyzja.nrDecGITD;
					if (decyzja.dataOtrzGITD != null)
						dtpOdwolanieDataDoreczenia.Value = decyzja.dataOtrzGITD.Value;
					if (decyzja.dataGITD != null)
						dtpOdwolanieTermPlat.Value = decyzja.dataGITD.Value;
					if (decyzja.kwotaGITD != null)
						nudOdwolanieKwotaDec.Value = decyzja.kwotaGITD.Value;
				}
				if (decyzja.wskSad.Value)
				{
					chkSad.Checked = decyzja.wskSad.Value;
					if (decyzja.dataRozstSad != null)
						dtpSadDataRozstrzygniecia.Value = decyzja.dataRozstSad.Value;
					if (decyzja.dataSad != null)
						dtpSadTermPlat.Value = decyzja.dataSad.Value;
					if (decyzja.wynikSad != null)
						cmbSadRoztrzygniecie.Text = decyzja.wynikSad;
					if (decyzja.kwotaSad != null)
						nudSadKwotaDec.Value = decyzja.kwotaSad.Value;
				}
				if (decyzja.wskRaty.Value)
				{
					chkRaty.Checked = decyzja.wskRaty.Value;
					if (decyzja.dataWplywuRaty != null)
						dtpRatyDataWplywu.Value = decyzja.dataWplywuRaty.Value;
					if (decyzja.dataRozstRaty != null)
						dtpRatyDataRozstrzygniecia.Value = decyzja.dataRozstRaty.Value;
					cmbRatyRoztrzygniecie.Text = decyzja.wynikRaty;
					if (decyzja.kwotaRaty != null)
						nudRatyKwotaDec.Value = decyzja.kwotaRaty.Value;
					btnRatyHarmonogram.Enabled = true;
				}
				else
				{
					btnRatyHarmonogram.Enabled = false;
				}
				if (decyzja.wskTytul.Value)
				{
					chkTytul.Checked = decyzja.wskTytul.Value;
					if (decyzja.kwotaTytul != null)
						nudTytulKwotaDec.Value = decyzja.kwotaTytul.Value;
					txtTytulNrTyt.Text = decyzja.nrTyt;
					if (decyzja.dataTytul != null)
						dtpTytulData.Value = decyzja.dataTytul.Value;
				}
				// Due is the amount after changes, or the instalment amount when instalments
				// exist, plus the reminder cost; e.g. 500 + 20 with 300 paid gives due 520 and
				// remaining 220.
				nudZaplacono.Value = decyzja.Zaplacono();
				decimal kwota = decyzja.KwotaDecyzjiPoZmianach();
				if (decyzja.wskRaty.Value && decyzja.kwotaRaty != null)
					kwota = decyzja.kwotaRaty.Value;
				nudDoZaplaty.Value = kwota + kosztUpom;
				nudPozostalo.Value = kwota + kosztUpom - decyzja.Zaplacono();
				// The reminder fields are made writable only while their values are set and locked
				// again after, also in the catch.
				txtNrUp.ReadOnly = false;
				dtpUpDataOtrz.ReadOnly = false;
				dtpUpDataWys.ReadOnly = false;
				dtpUpTermPlat.ReadOnly = false;
				MDTUpomnienia upom = MDTUpomnienia.DajAktywneUpomnienie(decyzja.nrDec);
				if (upom != null)
				{
					txtNrUp.Text = upom.nrUpomnienia;
					dtpUpDataWys.Value = upom.dataWyst.Value;
					if (upom.dataOtrz != null)
						dtpUpDataOtrz.Value = upom.dataOtrz.Value;
					if (upom.dataPlat != null)
						dtpUpTermPlat.Value = upom.dataPlat.Value;
				}
				txtNrUp.ReadOnly = true;
				dtpUpDataOtrz.ReadOnly = true;
				dtpUpDataWys.ReadOnly = true;
				dtpUpTermPlat.ReadOnly = true;
			}
			catch (Exception ex)
			{
				txtNrUp.ReadOnly = true;
				dtpUpDataOtrz.ReadOnly = true;
				dtpUpDataWys.ReadOnly = true;
				dtpUpTermPlat.ReadOnly = true;
				OknaDialogowe.ErrorSzablon("Wyświetlenie decyzji", "Błąd", ex);
			}
		}

		/// <summary>
		/// dgTotal is bound here, not in the designer code; LoadData returns at once because init
		/// is still false.
		/// </summary>
		private void FrmDecyzje_Load(object sender, EventArgs e)
		{
			dgTotal.DataSource = bdsSumy;

			Infra.Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);
			LoadData();
			infraFormExtender1.ExtendForm();
		}

		/// <summary>
		/// Undoes any click by restoring the decision's flag, so this checkbox only displays data;
		/// the four handlers below work the same way.
		/// </summary>
		private void chkWstrzymaj_CheckedChanged(object sender, EventArgs e)
		{
			if (decyzja != null)
				chkWstrzymaj.Checked = decyzja.wskWstrzymaj.Value;
			else
				chkWstrzymaj.Checked = false;
		}

		private void chkOdwolanie_CheckedChanged(object sender, EventArgs e)
		{
			if (decyzja != null)
				chkOdwolanie.Checked = decyzja.wskGITD.Value;
			else
				chkOdwolanie.Checked = false;
		}

		private void chkSad_CheckedChanged(object sender, EventArgs e)
		{
			if (decyzja != null)
				chkSad.Checked = decyzja.wskSad.Value;
			else
				chkSad.Checked = false;
		}

		private void chkRaty_CheckedChanged(object sender, EventArgs e)
		{
			if (decyzja != null)
				chkRaty.Checked = decyzja.wskRaty.Value;
			else
				chkRaty.Checked = false;
		}

		private void chkTytul_CheckedChanged(object sender, EventArgs e)
		{
			if (decyzja != null)
				chkTytul.Checked = decyzja.wskTytul.Value;
			else
				chkTytul.Checked = false;
		}

		/// <summary>
		/// Every path ends below the catch, so stop is reset, the connection closed and the panel
		/// and totals redrawn even after an error.
		/// </summary>
		void LoadData()
		{
			string step = "";
			try
			{
				if (!init)
					return;
				// The pickers must hold real dates; earlier years count as unset.
				if (dtpOd.Value.Year < 1900)
					return;
				if (dtpDo.Value.Year < 1900)
					return;
				upr.DajDostepBd().OtworzPolaczenie();
				// stop keeps dtpNaDzien's change event below from calling LoadData again and
				// suppresses totals while the table changes.
				stop = true;
				dg.Cols["Wybrana"].Visible = false;

				// zapisanie pozycji
				int pos = dg.Row;
				loaded = false;
				ds.MDTDecyzje.Clear();

				// An unset on-day date defaults to the end of the period.
				if (dtpNaDzien.Value.Year < 1900)
					dtpNaDzien.Value = dtpDo.Value;

				step = "Pobranie danych";
				MDTDecyzje.DajPrzeterminowaneUpomFrmOdsetki(ds, dtpOd.Value, dtpDo.Value, dtpNaDzien.Value);
				loaded = true;

				// odtworzenie pozycji
				try
				{
					// If the saved row no longer exists after the refill, the last row is selected
					// instead.
					dg.Row = pos;
				}
				catch
				{
					dg.Row = dg.Rows.Count - 1;
				}

				CntrlOdsetki co = new CntrlOdsetki(upr);
				// Walks backwards because rows are removed inside the loop; going forwards would
				// skip the row after each removal.
				for (int i = ds.MDTDecyzje.Count - 1; i >= 0; i--)
				{
					DSOdsetki.MDTDecyzjeRow row = ds.MDTDecyzje[i];

					MDTDecyzje dec = MDTDecyzje.DajObiekt(row.NrDec);
					decimal kwota = dec.KwotaDecyzjiPoZmianach();
					DateTime? terminPlat = dec.TerminPlatnosciPoZmianach();
					if (terminPlat != null)
						row.TerminPlatnosci = terminPlat.Value;
					else
						row.SetTerminPlatnosciNull();

					// With instalments and an amount set, the instalment amount replaces the
					// decision amount and the due date is cleared; the interest call is identical
					// in both branches.
					if (dec.wskRaty.Value && dec.kwotaRaty != null)
					{
						try
						{
							kwota = dec.kwotaRaty.Value;
						}
						catch { }
						row.SetTerminPlatnosciNull();
						row.Odsetki = co.DajNaliczoneOdsetki(MDTDecyzje.DajObiekt(row.NrDec), false, true, dtpNaDzien.Value, null, false, true);
					}
					else
					{
						row.Odsetki = co.DajNaliczoneOdsetki(MDTDecyzje.DajObiekt(row.NrDec), false, true, dtpNaDzien.Value, null, false, true);
					}
					row.KwotaDecyzjiAkt = kwota;
					// Only decisions with positive interest on the chosen day stay in the list.
					if (row.Odsetki <= 0)
						ds.MDTDecyzje.RemoveMDTDecyzjeRow(ds.MDTDecyzje[i]);
				}
			}
			catch (Exception ex)
			{
				OknaDialogowe.ErrorSzablon(step, "Błąd", ex);
			}
			stop = false;
			upr.DajDostepBd().ZamknijPolaczenie();
			// Called by hand because stop suppressed the grid refresh event and loaded was false
			// during the refill.
			bds_CurrentChanged(null, null);
			dg_AfterDataRefresh(null, null);
		}


		/// <summary>
		/// Builds the interest statement for a period in a separate DSOdsetki, so the form's grid
		/// is left untouched.
		/// </summary>
		private void OdsetkiWOkresie()
		{
			DSOdsetki dsP = new DSOdsetki();
			dsP.MDTDecyzje.Clear();
			DateTime OD = DateTime.Today;
			DateTime DO = DateTime.Today;
			// Proposes the previous calendar quarter: in May it is 1 Jan to 31 Mar of this year,
			// in February 1 Oct to 31 Dec of last year.
			switch(DateTime.Today.Month)
			{
				case 1:
				case 2:
				case 3:
					OD = new DateTime(DateTime.Today.Year - 1, 10, 1);
					DO = new DateTime(DateTime.Today.Year - 1, 12, 31);
					break;
				case 4:
				case 5:
				case 6:
					OD = new DateTime(DateTime.Today.Year, 1, 1);
					DO = new DateTime(DateTime.Today.Year, 3, 31);
					break;
				case 7:
				case 8:
				case 9:
					OD = new DateTime(DateTime.Today.Year, 4, 1);
					DO = new DateTime(DateTime.Today.Year, 6, 30);
					break;
				case 10:
				case 11:
				case 12:
					OD = new DateTime(DateTime.Today.Year, 7, 1);
					DO = new DateTime(DateTime.Today.Year, 9, 30);
					break;
			}
			using (FrmWyborOkresu frm = new FrmWyborOkresu(OD, DO))
			{
				if(frm.ShowDialog(this) == DialogResult.OK)
				{
					OD = frm.DaneWprowadzoneOkresOd;
					DO = frm.DaneWprowadzoneOkresDo;
				}
				else
				{
					// Cancelling the period dialog ends the report with nothing built.
					return;
				}
			}
			CntrlOdsetki co = new CntrlOdsetki(upr);
			Infra.Mandaty.MDTDecyzje.DajPrzeterminowaneRptOdsetki(dsP, DO);
			foreach (DSOdsetki.MDTDecyzjeRow row in dsP.MDTDecyzje.Rows)
			{
				MDTDecyzje dec = MDTDecyzje.DajObiekt(row.NrDec);
				decimal kwota = dec.kwotaDecyzji.Value;
				DateTime? TP = null;

				// The original due date is kept only if no appeal or court ruling takes effect by
				// DO, instalments have no amount and the decision is not suspended.
				if (!row.IsTerminPlatnosciNull() &&
					(!dec.wskGITD.Value || (dec.wskGITD.Value && (dec.dataGITD == null || dec.dataGITD.Value > DO))) &&
					(!dec.wskSad.Value || (dec.wskSad.Value && (dec.dataSad == null || dec.dataSad.Value > DO))) &&
					(!dec.wskRaty.Value || (dec.wskRaty.Value && dec.kwotaRaty == null)) &&
					!dec.wskWstrzymaj.Value)
					TP = row.TerminPlatnosci;
				if (dec.wskGITD.Value && dec.kwotaGITD != null)
				{
					kwota = dec.kwotaGITD.Value;
					if (!row.IsDataGITDNull())
						TP = row.DataGITD;
				}
				// Runs after the appeal step, so a court amount and date override the appeal ones
				// when both are set.
				if (dec.wskSad.Value && dec.kwotaSad != null)
				{
					kwota = dec.kwotaSad.Value;
					if (!row.IsDataSadNull())
						TP = row.DataSad;
				}
				if (TP != null)
					row.TerminPlatnosci = TP.Value;
				else
					row.SetTerminPlatnosciNull();

				// Instalment decisions with a real decision date are handled per instalment; other
				// decisions use the due date chosen above.
				if (dec.wskRaty != null && dec.wskRaty.Value && dec.dataRozstRaty != null)
				{
					DateTime DR = dec.dataRozstRaty.Value;
					if (DR.Year > 1900)
					{
						try
						{
							kwota = dec.kwotaRaty.Value;
						}
						catch { }
						row.SetTerminPlatnosciNull();

						// The instalment table of ds is reused for each decision, so it is cleared
						// first.
						ds.MDTRaty.Clear();
						MDTRaty.GetAllForDecision(ds, dec.nrDec);
						decimal dodZaplacenia = row.ZaplaconoDecyzji + (row.IsZaplaconoOplKomDecNull() ? 0 : row.ZaplaconoOplKomDec);
						decimal odsetki = 0;
						DateTime _DR = DO;
						// Payments cover instalments in date order while they last; any shortfall
						// adds to the unpaid sum. Paid 300 against instalments 200 and 200 leaves
						// 100 to cover the second, so 100 is unpaid.
						foreach (DSOdsetki.MDTRatyRow r in ds.MDTRaty.Rows)
						{
							if (r.DataRaty < DO)
							{
								dodZaplacenia -= r.KwotaRaty;
								if (dodZaplacenia < 0)
								{
									dodZaplacenia = -dodZaplacenia;
									odsetki += dodZaplacenia;
									dodZaplacenia = 0;
								}
								
								if (r.DataRaty < _DR)
									_DR = r.DataRaty;
							}
						}
						// The row starts at the earlier of the first instalment due before DO and
						// OD, counts from that date or the day before OD, and is flagged when it
						// began before OD.
						dsP.DecyzjeOdsetki.AddDecyzjeOdsetkiRow(row.NrDec,
							(_DR >= OD ? _DR : OD),
							DO,
							(_DR >= OD ? _DR : OD.AddDays(-1)),
							0,
							odsetki,
							_DR<OD
							);
					}
					else
					{
						// Without a usable instalment decision date the row falls back to the due
						// date and the unpaid decision amount.
						if (!row.IsTerminPlatnosciNull())
							dsP.DecyzjeOdsetki.AddDecyzjeOdsetkiRow(row.NrDec,
								(row.TerminPlatnosci >= OD ? row.TerminPlatnosci : OD),
								DO,
								(row.TerminPlatnosci >= OD ? row.TerminPlatnosci : OD.AddDays(-1)),
								0,
								kwota - (row.ZaplaconoDecyzji + (row.IsZaplaconoOplKomDecNull() ? 0 : row.ZaplaconoOplKomDec)),
								row.TerminPlatnosci < OD);
					}
				}
				else
				{
					// Rows left with no due date get no report line and so no interest.
					if (!row.IsTerminPlatnosciNull())
						dsP.DecyzjeOdsetki.AddDecyzjeOdsetkiRow(row.NrDec,
							(row.TerminPlatnosci >= OD ? row.TerminPlatnosci : OD),
							DO,
							(row.TerminPlatnosci >= OD ? row.TerminPlatnosci : OD.AddDays(-1)),
							0,
							kwota - (row.ZaplaconoDecyzji + (row.IsZaplaconoOplKomDecNull() ? 0 : row.ZaplaconoOplKomDec)),
							row.TerminPlatnosci < OD);
				}
				row.KwotaDecyzjiAkt = kwota;
			}
			MDTParGlob parGlobAD = MDTParGlob.DajObiekt("05NumDec");
			MDTParGlob parGlobGITDW = MDTParGlob.DajObiekt("10NumWITD");
			MDTParGlob parGlobProporcjonalne = MDTParGlob.DajObiekt("160PropOds");
			// Interest is computed per report row; rows whose end equals their counting date keep
			// zero.
			for (int i = dsP.DecyzjeOdsetki.Rows.Count - 1; i >= 0; i--)
			{
				DSOdsetki.DecyzjeOdsetkiRow row = dsP.DecyzjeOdsetki[i];
				dsP.MDTWplaty.Clear();
				MDTWplaty.DajWszystko(MDTDecyzje.DajObiekt(row.Decyzja), dsP);
				if (row.DataDo != row.NaliczonoDoDnia)
				{
					// From 2019, when payments fall inside the range and the parameter is active
					// with text "False", interest is split at each payment date.
					if (OD.Year >= 2019)
					{
						if (dsP.MDTWplaty.Any(wpl => wpl.Data >= row.NaliczonoDoDnia && wpl.Data <= row.DataDo) && parGlobProporcjonalne.aktywna && parGlobProporcjonalne.tekstParam == bool.FalseString)
						{
							var wpłaty = dsP.MDTWplaty.Where(wpl => wpl.Data >= row.NaliczonoDoDnia && wpl.Data <= row.DataDo).OrderBy(wpl => wpl.Data);
							// Segments are counted-from date to first payment, between consecutive
							// payments, then last payment to the end; payments on 10 Feb and 5 Mar
							// inside 1 Jan to 31 Mar give three calls. The end date comes before
							// the start date in the argument list.
							row.Odsetki = co.DajNaliczoneOdsetki(MDTDecyzje.DajObiekt(row.Decyzja), row.NiePrzesuwaj, true, wpłaty.ElementAt(0).Data, row.NaliczonoDoDnia, true, false);
							if (wpłaty.Count() > 1)
							{
								for (int j = 1; j < wpłaty.Count(); j++)
								{
									DSOdsetki.MDTWplatyRow _row = wpłaty.ElementAt(j);
									row.Odsetki += co.DajNaliczoneOdsetki(MDTDecyzje.DajObiekt(row.Decyzja), true, true, _row.Data, wpłaty.ElementAt(j - 1).Data, true, false);
								}
							}
							row.Odsetki += co.DajNaliczoneOdsetki(MDTDecyzje.DajObiekt(row.Decyzja), true, true, row.DataDo, wpłaty.ElementAt(wpłaty.Count() - 1).Data, false, false);
						}
						else
							row.Odsetki = co.DajNaliczoneOdsetki(MDTDecyzje.DajObiekt(row.Decyzja), row.NiePrzesuwaj, true, row.DataDo, row.NaliczonoDoDnia, false, false);
					}
					else
					{
						// Earlier periods use the interest sum from payment details up to the end
						// date with the row's base amount.
						decimal SO = MDTWplatySzczegoly.DajSumeOdsetek(MDTDecyzje.DajObiekt(row.Decyzja), row.DataDo);
						row.Odsetki = co.NaliczOdsetki(SO, row.Kwota, row.NaliczonoDoDnia, row.DataDo, "N", row.NiePrzesuwaj, true);
					}
					row.DataDo = DO;
					// A parameter text equal to bool.TrueString adds the prefix; a number with '/'
					// at index 3, such as "123/2020", first becomes "0123/2020".
					if (parGlobAD.tekstParam == bool.TrueString)
						row.Decyzja = "WITD.DI.0152." + parGlobGITDW.tekstParam + (row.Decyzja.IndexOf('/') == 3 ? "0" + row.Decyzja : row.Decyzja);
				}
			}
			// Rows are marked unchanged before the dataset goes to the print form.
			dsP.AcceptChanges();

			using (FrmOdsetkiWydruk frm = new FrmOdsetkiWydruk(upr, cntrl))
				frm.PokazWydruk(this, OD, DO, DO, dsP);
		}



		void btnRatyHarmonogram_Click(object sender, EventArgs e)
		{
			using (FrmRatyView frm = new FrmRatyView(txtNrDec.Text))
				frm.ShowDialog(this);
		}

		private void FrmDecyzje_Shown(object sender, EventArgs e)
		{
			dtpDo.Value = DateTime.Today;
			init = true;
			dtpOd.Value = DateTime.Today.AddYears(-1);
			if (decyzja != null)
				UstawDecyzje(decyzja, ds.MDTDecyzje.FindByNrDec(decyzja.nrDec).KosztUpomnien);
		}

		private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
		{
			LoadData();
		}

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

		private void dtpNaDzien_ValueChanged(object sender, EventArgs e)
		{
			if (stop) return;
			LoadData();
		}

		/// <summary>
		/// Acts only on data rows below the fixed header rows and only when the note cell is not
		/// empty.
		/// </summary>
		private void dg_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (dg.Row >= dg.Rows.Fixed &&
				dg[dg.Row, "Uwagi"].ToString() != "")
			{
				using (Formy.FrmKomentarz frm = new Formy.FrmKomentarz(dg[dg.Row, "Uwagi"].ToString(), "Uwagi", this))
				{ }
			}
		}

		private void panel3_Paint(object sender, PaintEventArgs e)
		{

		}

		private void zestawienieOdsetekZaOkresToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OdsetkiWOkresie();
		}

		/// <summary>
		/// Keeps the totals grid scrolled with the main grid so totals stay under their columns.
		/// </summary>
		private void dg_AfterScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			dgTotal.ScrollPosition = dg.ScrollPosition;
		}

		private void dg_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			if (stop)
				return;
			ds.Sumy.Clear();
			decimal upomnienia = 0;
			decimal KwotaDecAkt = 0;
			decimal WPProc = 0;
			decimal wplOds = 0;
			decimal wplWpr = 0;
			decimal OddaneDoBud = 0;
			decimal wplBP = 0;
			decimal wplUp = 0;
			decimal wplOdsetki = 0;
			decimal wplBezRat = 0;
			decimal wplWRatach = 0;
			decimal wplNadplaty = 0;
			decimal kosztyUp = 0;
			decimal sumaRat = 0;
			decimal doZaplaty = 0;
			decimal odsetki = 0;
			// Starts after the fixed header rows; each cast is in its own try, so an empty or
			// non-decimal cell adds nothing to that total and the rest still count.
			for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++)
			{
				try
				{
					KwotaDecAkt += (decimal)dg[i, "KwotaDecyzjiAkt"];
				}
				catch { }
				try
				{
					odsetki += (decimal)dg[i, "Odsetki"];
				}
				catch { }
				try
				{
					wplUp += (decimal)dg[i, "Zaplacono"];
				}
				catch { }
				try
				{
					wplOds += (decimal)dg[i, "ZaplaconoDecyzji"];
				}
				catch { }
				try
				{
					wplWpr += (decimal)dg[i, "ZaplaconoOplKom"];
				}
				catch { }
				try
				{
					wplBP += (decimal)dg[i, "ZaplaconoPrBank"];
				}
				catch { }
				try
				{
					upomnienia += (decimal)dg[i, "ZaplaconoUpomnienia"];
				}
				catch { }
				try
				{
					wplOdsetki += (decimal)dg[i, "ZaplaconoOdsetki"];
				}
				catch { }
				try
				{
					wplBezRat += (decimal)dg[i, "ZaplaconoBezRat"];
				}
				catch { }
				try
				{
					wplWRatach += (decimal)dg[i, "ZaplaconoWRatach"];
				}
				catch { }
				try
				{
					wplNadplaty += (decimal)dg[i, "ZaplaconoNadplaty"];
				}
				catch { }
				try
				{
					kosztyUp += (decimal)dg[i, "KosztUpomnien"];
				}
				catch { }
				try
				{
					sumaRat += (decimal)dg[i, "SumaRat"];
				}
				catch { }
				try
				{
					doZaplaty += (decimal)dg[i, "DoZaplaty"];
				}
				catch { }
			}
			// Rebuilds the single totals row; argument positions follow the Sumy table's columns,
			// and WPProc and OddaneDoBud stay zero.
			ds.Sumy.AddSumyRow("", "", "", "", "Sumy", "", "", "", "", "", WPProc, KwotaDecAkt,"","", "" ,"","","","", "", "", OddaneDoBud, "", "", "", "", 0, "", "", "", "", "", 0, "", 0 ,"", "", "", "", "", wplUp, wplOds, wplWpr, wplBP, upomnienia, wplOdsetki, wplBezRat, wplWRatach, wplNadplaty, kosztyUp, sumaRat, odsetki);
		}

		private void FrmOdsetki_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops the totals handler from running against the grid while the form is torn down.
			stop = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The main grid is bound through bds to the decision table of ds, and bdsSumy to the Sumy
		/// table shown by dgTotal.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOdsetki));
			this.panel1 = new System.Windows.Forms.Panel();
			this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
			this.dg = new Infra.Formy.InfraFlexGrid();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.lblPrzeterminowane = new System.Windows.Forms.Label();
			this.dtpNaDzien = new System.Windows.Forms.DateTimePicker();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.dgTotal = new Infra.Formy.DPIC1FlexGrid();
			this.infraExpanderPanel1 = new Infra.Formy.InfraExpanderPanel();
			this.lblModyfikacja = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.dtpUpTermPlat = new Infra.Formy.InfraDateEdit();
			this.label33 = new System.Windows.Forms.Label();
			this.dtpUpDataOtrz = new Infra.Formy.InfraDateEdit();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.dtpUpDataWys = new Infra.Formy.InfraDateEdit();
			this.txtNrUp = new Infra.Formy.InfraTextBox();
			this.label36 = new System.Windows.Forms.Label();
			this.dtpDataWpr = new Infra.Formy.InfraDateEdit();
			this.label32 = new System.Windows.Forms.Label();
			this.txtNrPorz = new Infra.Formy.InfraTextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.dtpTytulData = new Infra.Formy.InfraDateEdit();
			this.label23 = new System.Windows.Forms.Label();
			this.txtTytulNrTyt = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.nudTytulKwotaDec = new Infra.Formy.InfraNumericEdit();
			this.label15 = new System.Windows.Forms.Label();
			this.chkTytul = new System.Windows.Forms.CheckBox();
			this.txtNrKonta = new Infra.Formy.InfraTextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.chkWstrzymaj = new System.Windows.Forms.CheckBox();
			this.nudKwotaDec = new Infra.Formy.InfraNumericEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.dtpTermPlat = new Infra.Formy.InfraDateEdit();
			this.dtpDataOtrz = new Infra.Formy.InfraDateEdit();
			this.dtpDataDec = new Infra.Formy.InfraDateEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pskDluznik = new Infra.Formy.ProstySlownikKontrolka();
			this.label2 = new System.Windows.Forms.Label();
			this.txtNrDec = new Infra.Formy.InfraTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.nudPozostalo = new Infra.Formy.InfraNumericEdit();
			this.label16 = new System.Windows.Forms.Label();
			this.nudDoZaplaty = new Infra.Formy.InfraNumericEdit();
			this.label25 = new System.Windows.Forms.Label();
			this.nudZaplacono = new Infra.Formy.InfraNumericEdit();
			this.label24 = new System.Windows.Forms.Label();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dtpOdwolanieDataDoreczenia = new Infra.Formy.InfraDateEdit();
			this.label21 = new System.Windows.Forms.Label();
			this.txtOdwolanieNrDecGITD = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.dtpOdwolanieDataRozst = new Infra.Formy.InfraDateEdit();
			this.label19 = new System.Windows.Forms.Label();
			this.dtpOdwolanieDataWpl = new Infra.Formy.InfraDateEdit();
			this.label18 = new System.Windows.Forms.Label();
			this.cmbOdwolanieRoztrzygniecie = new System.Windows.Forms.TextBox();
			this.nudOdwolanieKwotaDec = new Infra.Formy.InfraNumericEdit();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.dtpOdwolanieTermPlat = new Infra.Formy.InfraDateEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.chkOdwolanie = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dtpSadDataRozstrzygniecia = new Infra.Formy.InfraDateEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbSadRoztrzygniecie = new System.Windows.Forms.TextBox();
			this.nudSadKwotaDec = new Infra.Formy.InfraNumericEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.dtpSadTermPlat = new Infra.Formy.InfraDateEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.chkSad = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cmbRatyRoztrzygniecie = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.dtpRatyDataRozstrzygniecia = new Infra.Formy.InfraDateEdit();
			this.label30 = new System.Windows.Forms.Label();
			this.dtpRatyDataWplywu = new Infra.Formy.InfraDateEdit();
			this.label29 = new System.Windows.Forms.Label();
			this.btnRatyHarmonogram = new System.Windows.Forms.Button();
			this.nudRatyKwotaDec = new Infra.Formy.InfraNumericEdit();
			this.label14 = new System.Windows.Forms.Label();
			this.chkRaty = new System.Windows.Forms.CheckBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.dtpOd = new System.Windows.Forms.DateTimePicker();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.dtpDo = new System.Windows.Forms.DateTimePicker();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.wydrukiGITDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zestawienieOdsetekZaOkresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
			this.infraBindingNavigator1 = new Infra.Formy.InfraBindingNavigator();
			this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
			this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
			this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.bds = new System.Windows.Forms.BindingSource(this.components);
			this.ds = new DSOdsetki();
			this.bdsSumy = new System.Windows.Forms.BindingSource(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.infraExpanderPanel1)).BeginInit();
			this.infraExpanderPanel1.ZawartoscGora.SuspendLayout();
			this.infraExpanderPanel1.ZawartoscRozwinieta.SuspendLayout();
			this.infraExpanderPanel1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpTermPlat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpDataOtrz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpDataWys)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataWpr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrPorz)).BeginInit();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpTytulData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTytulKwotaDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrKonta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudKwotaDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpTermPlat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataOtrz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrDec)).BeginInit();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPozostalo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDoZaplaty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudZaplacono)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataDoreczenia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataRozst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataWpl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOdwolanieKwotaDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieTermPlat)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpSadDataRozstrzygniecia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSadKwotaDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSadTermPlat)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpRatyDataRozstrzygniecia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpRatyDataWplywu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRatyKwotaDec)).BeginInit();
			this.panel3.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).BeginInit();
			this.infraBindingNavigator1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsSumy)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.filterCheckBox1);
			this.panel1.Controls.Add(this.infraFormExtender1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 645);
			this.panel1.Margin = new System.Windows.Forms.Padding(2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1008, 35);
			this.panel1.TabIndex = 2;
			// 
			// filterCheckBox1
			// 
			this.filterCheckBox1.AutoSize = true;
			this.filterCheckBox1.Grid = this.dg;
			this.filterCheckBox1.Location = new System.Drawing.Point(6, 9);
			this.filterCheckBox1.Name = "filterCheckBox1";
			this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
			this.filterCheckBox1.TabIndex = 0;
			this.filterCheckBox1.TabStop = false;
			this.filterCheckBox1.Text = "Filtr";
			this.filterCheckBox1.UseVisualStyleBackColor = true;
			// 
			// dg
			// 
			this.dg.AllowEditing = true;
			this.dg.AutoSearchDelay = 5D;
			this.dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
			this.dg.DataSource = this.bds;
			this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dg.FiltrIgnorujKolumne = null;
			this.dg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dg.Location = new System.Drawing.Point(0, 571);
			this.dg.Name = "dg";
			this.dg.OriginalFilter = "";
			this.dg.Rows.Count = 2;
			this.dg.Rows.DefaultSize = 17;
			this.dg.Rows.Fixed = 2;
			this.dg.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
			this.dg.Size = new System.Drawing.Size(1008, 55);
			this.dg.StyleInfo = resources.GetString("dg.StyleInfo");
			this.dg.TabIndex = 1;
			this.dg.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.dg_AfterScroll);
			this.dg.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.dg_CellButtonClick);
			this.dg.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.dg_AfterDataRefresh);
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(112, 9);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 1;
			this.infraFormExtender1.TabStop = false;
			// 
			// lblPrzeterminowane
			// 
			this.lblPrzeterminowane.AutoSize = true;
			this.lblPrzeterminowane.Location = new System.Drawing.Point(366, 8);
			this.lblPrzeterminowane.Name = "lblPrzeterminowane";
			this.lblPrzeterminowane.Size = new System.Drawing.Size(49, 13);
			this.lblPrzeterminowane.TabIndex = 5;
			this.lblPrzeterminowane.Text = "Na dzień";
			// 
			// dtpNaDzien
			// 
			this.dtpNaDzien.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpNaDzien.Location = new System.Drawing.Point(426, 6);
			this.dtpNaDzien.Name = "dtpNaDzien";
			this.dtpNaDzien.Size = new System.Drawing.Size(108, 20);
			this.dtpNaDzien.TabIndex = 4;
			this.dtpNaDzien.ValueChanged += new System.EventHandler(this.dtpNaDzien_ValueChanged);
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.dg);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.dgTotal);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.infraExpanderPanel1);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.panel3);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1008, 680);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(1008, 729);
			this.toolStripContainer1.TabIndex = 0;
			this.toolStripContainer1.Text = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator1);
			// 
			// dgTotal
			// 
			this.dgTotal.AutoGenerateColumns = false;
			this.dgTotal.AutoResize = false;
			this.dgTotal.AutoSearchDelay = 5D;
			this.dgTotal.ColumnInfo = resources.GetString("dgTotal.ColumnInfo");
			this.dgTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dgTotal.ExtendLastCol = true;
			this.dgTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dgTotal.Location = new System.Drawing.Point(0, 626);
			this.dgTotal.Name = "dgTotal";
			this.dgTotal.Rows.Count = 0;
			this.dgTotal.Rows.DefaultSize = 17;
			this.dgTotal.Rows.Fixed = 0;
			this.dgTotal.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgTotal.Size = new System.Drawing.Size(1008, 19);
			this.dgTotal.StyleInfo = resources.GetString("dgTotal.StyleInfo");
			this.dgTotal.TabIndex = 6;
			// 
			// infraExpanderPanel1
			// 
			this.infraExpanderPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.infraExpanderPanel1.Location = new System.Drawing.Point(0, 32);
			this.infraExpanderPanel1.Name = "infraExpanderPanel1";
			this.infraExpanderPanel1.Size = new System.Drawing.Size(1008, 539);
			this.infraExpanderPanel1.TabIndex = 0;
			// 
			// infraExpanderPanel1.ZawartoscGora
			// 
			this.infraExpanderPanel1.ZawartoscGora.BackColor = System.Drawing.Color.Transparent;
			this.infraExpanderPanel1.ZawartoscGora.Controls.Add(this.lblModyfikacja);
			this.infraExpanderPanel1.ZawartoscGora.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infraExpanderPanel1.ZawartoscGora.Location = new System.Drawing.Point(0, 0);
			this.infraExpanderPanel1.ZawartoscGora.Margin = new System.Windows.Forms.Padding(0);
			this.infraExpanderPanel1.ZawartoscGora.Name = "ZawartoscGora";
			this.infraExpanderPanel1.ZawartoscGora.Size = new System.Drawing.Size(978, 30);
			this.infraExpanderPanel1.ZawartoscGora.TabIndex = 0;
			// 
			// infraExpanderPanel1.ZawartoscRozwinieta
			// 
			this.infraExpanderPanel1.ZawartoscRozwinieta.Controls.Add(this.tableLayoutPanel1);
			this.infraExpanderPanel1.ZawartoscRozwinieta.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infraExpanderPanel1.ZawartoscRozwinieta.Location = new System.Drawing.Point(0, 30);
			this.infraExpanderPanel1.ZawartoscRozwinieta.Margin = new System.Windows.Forms.Padding(0);
			this.infraExpanderPanel1.ZawartoscRozwinieta.Name = "ZawartoscRozwinieta";
			this.infraExpanderPanel1.ZawartoscRozwinieta.Size = new System.Drawing.Size(1008, 509);
			this.infraExpanderPanel1.ZawartoscRozwinieta.TabIndex = 1;
			// 
			// lblModyfikacja
			// 
			this.lblModyfikacja.AutoSize = true;
			this.lblModyfikacja.Location = new System.Drawing.Point(11, 8);
			this.lblModyfikacja.Name = "lblModyfikacja";
			this.lblModyfikacja.Size = new System.Drawing.Size(45, 13);
			this.lblModyfikacja.TabIndex = 0;
			this.lblModyfikacja.Text = "Decyzja";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 509F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 509);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox7);
			this.groupBox1.Controls.Add(this.dtpDataWpr);
			this.groupBox1.Controls.Add(this.label32);
			this.groupBox1.Controls.Add(this.txtNrPorz);
			this.groupBox1.Controls.Add(this.label26);
			this.groupBox1.Controls.Add(this.groupBox5);
			this.groupBox1.Controls.Add(this.txtNrKonta);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.chkWstrzymaj);
			this.groupBox1.Controls.Add(this.nudKwotaDec);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.dtpTermPlat);
			this.groupBox1.Controls.Add(this.dtpDataOtrz);
			this.groupBox1.Controls.Add(this.dtpDataDec);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.pskDluznik);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtNrDec);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.groupBox6);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(498, 503);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Decyzja";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.dtpUpTermPlat);
			this.groupBox7.Controls.Add(this.label33);
			this.groupBox7.Controls.Add(this.dtpUpDataOtrz);
			this.groupBox7.Controls.Add(this.label34);
			this.groupBox7.Controls.Add(this.label35);
			this.groupBox7.Controls.Add(this.dtpUpDataWys);
			this.groupBox7.Controls.Add(this.txtNrUp);
			this.groupBox7.Controls.Add(this.label36);
			this.groupBox7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox7.Location = new System.Drawing.Point(3, 233);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(492, 101);
			this.groupBox7.TabIndex = 22;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Upomnienie";
			// 
			// dtpUpTermPlat
			// 
			this.dtpUpTermPlat._NazwaPola = "Termin płatności";
			this.dtpUpTermPlat._Wymagane = false;
			this.dtpUpTermPlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpUpTermPlat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.dtpUpTermPlat.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			this.dtpUpTermPlat.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpUpTermPlat.EmptyAsNull = true;
			this.dtpUpTermPlat.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpUpTermPlat.Location = new System.Drawing.Point(128, 78);
			this.dtpUpTermPlat.Name = "dtpUpTermPlat";
			this.dtpUpTermPlat.Size = new System.Drawing.Size(344, 20);
			this.dtpUpTermPlat.TabIndex = 13;
			this.dtpUpTermPlat.Tag = null;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(9, 81);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(86, 13);
			this.label33.TabIndex = 12;
			this.label33.Text = "Termin płatności";
			// 
			// dtpUpDataOtrz
			// 
			this.dtpUpDataOtrz._NazwaPola = "Data otrzymania";
			this.dtpUpDataOtrz._Wymagane = false;
			this.dtpUpDataOtrz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpUpDataOtrz.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
			this.dtpUpDataOtrz.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
			this.dtpUpDataOtrz.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpUpDataOtrz.EmptyAsNull = true;
			this.dtpUpDataOtrz.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpUpDataOtrz.Location = new System.Drawing.Point(128, 56);
			this.dtpUpDataOtrz.Name = "dtpUpDataOtrz";
			this.dtpUpDataOtrz.Size = new System.Drawing.Size(344, 20);
			this.dtpUpDataOtrz.TabIndex = 11;
			this.dtpUpDataOtrz.Tag = null;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(9, 59);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(83, 13);
			this.label34.TabIndex = 10;
			this.label34.Text = "Data otrzymania";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(9, 37);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(90, 13);
			this.label35.TabIndex = 9;
			this.label35.Text = "Data wystawienia";
			// 
			// dtpUpDataWys
			// 
			this.dtpUpDataWys._NazwaPola = "Data wystawienia";
			this.dtpUpDataWys._Wymagane = false;
			this.dtpUpDataWys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpUpDataWys.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
			this.dtpUpDataWys.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
			this.dtpUpDataWys.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpUpDataWys.EmptyAsNull = true;
			this.dtpUpDataWys.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpUpDataWys.Location = new System.Drawing.Point(128, 34);
			this.dtpUpDataWys.Name = "dtpUpDataWys";
			this.dtpUpDataWys.Size = new System.Drawing.Size(344, 20);
			this.dtpUpDataWys.TabIndex = 8;
			this.dtpUpDataWys.Tag = null;
			// 
			// txtNrUp
			// 
			this.txtNrUp._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNrUp._NazwaPola = "Numer upomnienia";
			this.txtNrUp._PoleWymagane = false;
			this.txtNrUp._PowiekszajPierwszaLitere = false;
			this.txtNrUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNrUp.EditMask = null;
			this.txtNrUp.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNrUp.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNrUp.ErrorInfo.ShowErrorMessage = false;
			this.txtNrUp.Location = new System.Drawing.Point(128, 12);
			this.txtNrUp.MaxLength = 22;
			this.txtNrUp.Name = "txtNrUp";
			this.txtNrUp.NullText = null;
			this.txtNrUp.ReadOnly = true;
			this.txtNrUp.Size = new System.Drawing.Size(344, 20);
			this.txtNrUp.TabIndex = 3;
			this.txtNrUp.Tag = null;
			this.txtNrUp.Value = "";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(9, 15);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(95, 13);
			this.label36.TabIndex = 2;
			this.label36.Text = "Numer upomnienia";
			// 
			// dtpDataWpr
			// 
			this.dtpDataWpr._NazwaPola = "Data decyzji";
			this.dtpDataWpr._Wymagane = false;
			this.dtpDataWpr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpDataWpr.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
			this.dtpDataWpr.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage3")));
			this.dtpDataWpr.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpDataWpr.EmptyAsNull = true;
			this.dtpDataWpr.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpDataWpr.Location = new System.Drawing.Point(131, 123);
			this.dtpDataWpr.Name = "dtpDataWpr";
			this.dtpDataWpr.ReadOnly = true;
			this.dtpDataWpr.Size = new System.Drawing.Size(344, 20);
			this.dtpDataWpr.TabIndex = 21;
			this.dtpDataWpr.Tag = null;
			this.dtpDataWpr.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(9, 126);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(101, 13);
			this.label32.TabIndex = 20;
			this.label32.Text = "Data wprowadzenia";
			// 
			// txtNrPorz
			// 
			this.txtNrPorz._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNrPorz._NazwaPola = "Numer decyzji";
			this.txtNrPorz._PoleWymagane = false;
			this.txtNrPorz._PowiekszajPierwszaLitere = false;
			this.txtNrPorz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNrPorz.EditMask = null;
			this.txtNrPorz.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNrPorz.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNrPorz.ErrorInfo.ShowErrorMessage = false;
			this.txtNrPorz.Location = new System.Drawing.Point(131, 38);
			this.txtNrPorz.MaxLength = 22;
			this.txtNrPorz.Name = "txtNrPorz";
			this.txtNrPorz.NullText = null;
			this.txtNrPorz.ReadOnly = true;
			this.txtNrPorz.Size = new System.Drawing.Size(344, 20);
			this.txtNrPorz.TabIndex = 19;
			this.txtNrPorz.Tag = null;
			this.txtNrPorz.Value = "";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(9, 41);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(98, 13);
			this.label26.TabIndex = 18;
			this.label26.Text = "Numer porządkowy";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.dtpTytulData);
			this.groupBox5.Controls.Add(this.label23);
			this.groupBox5.Controls.Add(this.txtTytulNrTyt);
			this.groupBox5.Controls.Add(this.label22);
			this.groupBox5.Controls.Add(this.nudTytulKwotaDec);
			this.groupBox5.Controls.Add(this.label15);
			this.groupBox5.Controls.Add(this.chkTytul);
			this.groupBox5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox5.Location = new System.Drawing.Point(3, 334);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(492, 84);
			this.groupBox5.TabIndex = 0;
			this.groupBox5.TabStop = false;
			// 
			// dtpTytulData
			// 
			this.dtpTytulData._NazwaPola = "Postępowanie sądowe - termin płatności";
			this.dtpTytulData._Wymagane = false;
			this.dtpTytulData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpTytulData.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
			this.dtpTytulData.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage4")));
			this.dtpTytulData.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpTytulData.EmptyAsNull = true;
			this.dtpTytulData.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpTytulData.Location = new System.Drawing.Point(128, 59);
			this.dtpTytulData.Name = "dtpTytulData";
			this.dtpTytulData.ReadOnly = true;
			this.dtpTytulData.Size = new System.Drawing.Size(344, 20);
			this.dtpTytulData.TabIndex = 6;
			this.dtpTytulData.Tag = null;
			this.dtpTytulData.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(7, 62);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(60, 13);
			this.label23.TabIndex = 5;
			this.label23.Text = "Data tytułu";
			// 
			// txtTytulNrTyt
			// 
			this.txtTytulNrTyt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTytulNrTyt.Location = new System.Drawing.Point(128, 37);
			this.txtTytulNrTyt.Name = "txtTytulNrTyt";
			this.txtTytulNrTyt.ReadOnly = true;
			this.txtTytulNrTyt.Size = new System.Drawing.Size(344, 20);
			this.txtTytulNrTyt.TabIndex = 4;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(6, 39);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(68, 13);
			this.label22.TabIndex = 3;
			this.label22.Text = "Numer tytułu";
			// 
			// nudTytulKwotaDec
			// 
			this.nudTytulKwotaDec._NazwaPola = "Tytuł - kwota tytułu";
			this.nudTytulKwotaDec._Wymagane = false;
			this.nudTytulKwotaDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudTytulKwotaDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
			this.nudTytulKwotaDec.Location = new System.Drawing.Point(128, 15);
			this.nudTytulKwotaDec.Name = "nudTytulKwotaDec";
			this.nudTytulKwotaDec.ReadOnly = true;
			this.nudTytulKwotaDec.Size = new System.Drawing.Size(344, 20);
			this.nudTytulKwotaDec.TabIndex = 2;
			this.nudTytulKwotaDec.Tag = null;
			this.nudTytulKwotaDec.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(6, 17);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(67, 13);
			this.label15.TabIndex = 1;
			this.label15.Text = "Kwota tytułu";
			// 
			// chkTytul
			// 
			this.chkTytul.AutoSize = true;
			this.chkTytul.Location = new System.Drawing.Point(6, 0);
			this.chkTytul.Name = "chkTytul";
			this.chkTytul.Size = new System.Drawing.Size(51, 17);
			this.chkTytul.TabIndex = 0;
			this.chkTytul.Text = "Tytuł";
			this.chkTytul.UseVisualStyleBackColor = true;
			this.chkTytul.CheckedChanged += new System.EventHandler(this.chkTytul_CheckedChanged);
			// 
			// txtNrKonta
			// 
			this.txtNrKonta._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNrKonta._NazwaPola = "Numer pary";
			this.txtNrKonta._PoleWymagane = false;
			this.txtNrKonta._PowiekszajPierwszaLitere = false;
			this.txtNrKonta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNrKonta.EditMask = null;
			this.txtNrKonta.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNrKonta.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNrKonta.ErrorInfo.ShowErrorMessage = false;
			this.txtNrKonta.Location = new System.Drawing.Point(131, 167);
			this.txtNrKonta.MaxLength = 15;
			this.txtNrKonta.Name = "txtNrKonta";
			this.txtNrKonta.NullText = null;
			this.txtNrKonta.ReadOnly = true;
			this.txtNrKonta.Size = new System.Drawing.Size(344, 20);
			this.txtNrKonta.TabIndex = 16;
			this.txtNrKonta.Tag = null;
			this.txtNrKonta.Value = "";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(9, 170);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(68, 13);
			this.label17.TabIndex = 15;
			this.label17.Text = "Numer konta";
			// 
			// chkWstrzymaj
			// 
			this.chkWstrzymaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.chkWstrzymaj.AutoSize = true;
			this.chkWstrzymaj.Location = new System.Drawing.Point(131, 1);
			this.chkWstrzymaj.Name = "chkWstrzymaj";
			this.chkWstrzymaj.Size = new System.Drawing.Size(74, 17);
			this.chkWstrzymaj.TabIndex = 0;
			this.chkWstrzymaj.Text = "Wstrzymaj";
			this.chkWstrzymaj.UseVisualStyleBackColor = true;
			this.chkWstrzymaj.CheckedChanged += new System.EventHandler(this.chkWstrzymaj_CheckedChanged);
			// 
			// nudKwotaDec
			// 
			this.nudKwotaDec._NazwaPola = "Kwota decyzji";
			this.nudKwotaDec._Wymagane = false;
			this.nudKwotaDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudKwotaDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage6")));
			this.nudKwotaDec.Location = new System.Drawing.Point(131, 145);
			this.nudKwotaDec.Name = "nudKwotaDec";
			this.nudKwotaDec.ReadOnly = true;
			this.nudKwotaDec.Size = new System.Drawing.Size(344, 20);
			this.nudKwotaDec.TabIndex = 14;
			this.nudKwotaDec.Tag = null;
			this.nudKwotaDec.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(9, 148);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 13);
			this.label7.TabIndex = 13;
			this.label7.Text = "Kwota decyzji";
			// 
			// dtpTermPlat
			// 
			this.dtpTermPlat._NazwaPola = "Termin płatności";
			this.dtpTermPlat._Wymagane = false;
			this.dtpTermPlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpTermPlat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage7")));
			this.dtpTermPlat.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage5")));
			this.dtpTermPlat.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpTermPlat.EmptyAsNull = true;
			this.dtpTermPlat.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpTermPlat.Location = new System.Drawing.Point(131, 211);
			this.dtpTermPlat.Name = "dtpTermPlat";
			this.dtpTermPlat.ReadOnly = true;
			this.dtpTermPlat.Size = new System.Drawing.Size(344, 20);
			this.dtpTermPlat.TabIndex = 12;
			this.dtpTermPlat.Tag = null;
			this.dtpTermPlat.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// dtpDataOtrz
			// 
			this.dtpDataOtrz._NazwaPola = "Data otrzymania";
			this.dtpDataOtrz._Wymagane = false;
			this.dtpDataOtrz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpDataOtrz.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage8")));
			this.dtpDataOtrz.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage6")));
			this.dtpDataOtrz.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpDataOtrz.EmptyAsNull = true;
			this.dtpDataOtrz.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpDataOtrz.Location = new System.Drawing.Point(131, 189);
			this.dtpDataOtrz.Name = "dtpDataOtrz";
			this.dtpDataOtrz.ReadOnly = true;
			this.dtpDataOtrz.Size = new System.Drawing.Size(344, 20);
			this.dtpDataOtrz.TabIndex = 10;
			this.dtpDataOtrz.Tag = null;
			this.dtpDataOtrz.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// dtpDataDec
			// 
			this.dtpDataDec._NazwaPola = "Data decyzji";
			this.dtpDataDec._Wymagane = false;
			this.dtpDataDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpDataDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage9")));
			this.dtpDataDec.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage7")));
			this.dtpDataDec.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpDataDec.EmptyAsNull = true;
			this.dtpDataDec.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpDataDec.Location = new System.Drawing.Point(131, 101);
			this.dtpDataDec.Name = "dtpDataDec";
			this.dtpDataDec.ReadOnly = true;
			this.dtpDataDec.Size = new System.Drawing.Size(344, 20);
			this.dtpDataDec.TabIndex = 8;
			this.dtpDataDec.Tag = null;
			this.dtpDataDec.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 104);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 13);
			this.label6.TabIndex = 7;
			this.label6.Text = "Data decyzji";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 192);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Data otrzymania";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 214);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "Termin płatności";
			// 
			// pskDluznik
			// 
			this.pskDluznik._MaskaInfra = false;
			this.pskDluznik._NazwaPola = "Dłużnik";
			this.pskDluznik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pskDluznik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.pskDluznik.CzlonPo = "";
			this.pskDluznik.CzlonPrzed = "";
			this.pskDluznik.EditMask = null;
			this.pskDluznik.EditorBackColor = System.Drawing.SystemColors.Info;
			this.pskDluznik.KlasaDziedzinowa = "Infra.Mandaty.MDTDluznicy";
			this.pskDluznik.Location = new System.Drawing.Point(131, 59);
			this.pskDluznik.MaxLength = 32767;
			this.pskDluznik.Name = "pskDluznik";
			this.pskDluznik.NullText = null;
			this.pskDluznik.PlikDLL = "Mandaty.dll";
			this.pskDluznik.ReadOnly = true;
			this.pskDluznik.ReadOnlyText = true;
			this.pskDluznik.Size = new System.Drawing.Size(364, 40);
			this.pskDluznik.StosunekDlugosci = new decimal(new int[] {
				2,
				0,
				0,
				0});
			this.pskDluznik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
			this.pskDluznik.TabIndex = 4;
			this.pskDluznik.Wartosc = null;
			this.pskDluznik.Wymagane = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Dłużnik";
			// 
			// txtNrDec
			// 
			this.txtNrDec._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNrDec._NazwaPola = "Numer decyzji";
			this.txtNrDec._PoleWymagane = false;
			this.txtNrDec._PowiekszajPierwszaLitere = false;
			this.txtNrDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNrDec.EditMask = null;
			this.txtNrDec.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNrDec.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNrDec.ErrorInfo.ShowErrorMessage = false;
			this.txtNrDec.Location = new System.Drawing.Point(131, 17);
			this.txtNrDec.MaxLength = 22;
			this.txtNrDec.Name = "txtNrDec";
			this.txtNrDec.NullText = null;
			this.txtNrDec.ReadOnly = true;
			this.txtNrDec.Size = new System.Drawing.Size(344, 20);
			this.txtNrDec.TabIndex = 2;
			this.txtNrDec.Tag = null;
			this.txtNrDec.Value = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Numer decyzji";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.nudPozostalo);
			this.groupBox6.Controls.Add(this.label16);
			this.groupBox6.Controls.Add(this.nudDoZaplaty);
			this.groupBox6.Controls.Add(this.label25);
			this.groupBox6.Controls.Add(this.nudZaplacono);
			this.groupBox6.Controls.Add(this.label24);
			this.groupBox6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox6.Location = new System.Drawing.Point(3, 418);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(492, 82);
			this.groupBox6.TabIndex = 17;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Bilans decyzji";
			// 
			// nudPozostalo
			// 
			this.nudPozostalo._NazwaPola = "Kwota decyzji";
			this.nudPozostalo._Wymagane = false;
			this.nudPozostalo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudPozostalo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage10")));
			this.nudPozostalo.Location = new System.Drawing.Point(128, 58);
			this.nudPozostalo.Name = "nudPozostalo";
			this.nudPozostalo.ReadOnly = true;
			this.nudPozostalo.Size = new System.Drawing.Size(344, 20);
			this.nudPozostalo.TabIndex = 5;
			this.nudPozostalo.Tag = null;
			this.nudPozostalo.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 61);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(55, 13);
			this.label16.TabIndex = 4;
			this.label16.Text = "Pozostało";
			// 
			// nudDoZaplaty
			// 
			this.nudDoZaplaty._NazwaPola = "Kwota decyzji";
			this.nudDoZaplaty._Wymagane = false;
			this.nudDoZaplaty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudDoZaplaty.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage11")));
			this.nudDoZaplaty.Location = new System.Drawing.Point(128, 14);
			this.nudDoZaplaty.Name = "nudDoZaplaty";
			this.nudDoZaplaty.ReadOnly = true;
			this.nudDoZaplaty.Size = new System.Drawing.Size(344, 20);
			this.nudDoZaplaty.TabIndex = 1;
			this.nudDoZaplaty.Tag = null;
			this.nudDoZaplaty.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(6, 17);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(59, 13);
			this.label25.TabIndex = 0;
			this.label25.Text = "Do zapłaty";
			// 
			// nudZaplacono
			// 
			this.nudZaplacono._NazwaPola = "Kwota decyzji";
			this.nudZaplacono._Wymagane = false;
			this.nudZaplacono.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudZaplacono.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage12")));
			this.nudZaplacono.Location = new System.Drawing.Point(128, 36);
			this.nudZaplacono.Name = "nudZaplacono";
			this.nudZaplacono.ReadOnly = true;
			this.nudZaplacono.Size = new System.Drawing.Size(344, 20);
			this.nudZaplacono.TabIndex = 3;
			this.nudZaplacono.Tag = null;
			this.nudZaplacono.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(6, 39);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(60, 13);
			this.label24.TabIndex = 2;
			this.label24.Text = "Zapłacono";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.groupBox4, 0, 2);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(507, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 190F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 82F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(498, 503);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.dtpOdwolanieDataDoreczenia);
			this.groupBox2.Controls.Add(this.label21);
			this.groupBox2.Controls.Add(this.txtOdwolanieNrDecGITD);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.dtpOdwolanieDataRozst);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.dtpOdwolanieDataWpl);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Controls.Add(this.cmbOdwolanieRoztrzygniecie);
			this.groupBox2.Controls.Add(this.nudOdwolanieKwotaDec);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.dtpOdwolanieTermPlat);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.chkOdwolanie);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(3, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(492, 184);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			// 
			// dtpOdwolanieDataDoreczenia
			// 
			this.dtpOdwolanieDataDoreczenia._NazwaPola = "Odwołanie GITD - termin płatności";
			this.dtpOdwolanieDataDoreczenia._Wymagane = false;
			this.dtpOdwolanieDataDoreczenia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpOdwolanieDataDoreczenia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage13")));
			this.dtpOdwolanieDataDoreczenia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage8")));
			this.dtpOdwolanieDataDoreczenia.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpOdwolanieDataDoreczenia.EmptyAsNull = true;
			this.dtpOdwolanieDataDoreczenia.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpOdwolanieDataDoreczenia.Location = new System.Drawing.Point(138, 136);
			this.dtpOdwolanieDataDoreczenia.Name = "dtpOdwolanieDataDoreczenia";
			this.dtpOdwolanieDataDoreczenia.ReadOnly = true;
			this.dtpOdwolanieDataDoreczenia.Size = new System.Drawing.Size(330, 20);
			this.dtpOdwolanieDataDoreczenia.TabIndex = 10;
			this.dtpOdwolanieDataDoreczenia.Tag = null;
			this.dtpOdwolanieDataDoreczenia.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(16, 139);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(85, 13);
			this.label21.TabIndex = 9;
			this.label21.Text = "Data doręczenia";
			// 
			// txtOdwolanieNrDecGITD
			// 
			this.txtOdwolanieNrDecGITD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOdwolanieNrDecGITD.Location = new System.Drawing.Point(138, 88);
			this.txtOdwolanieNrDecGITD.Name = "txtOdwolanieNrDecGITD";
			this.txtOdwolanieNrDecGITD.ReadOnly = true;
			this.txtOdwolanieNrDecGITD.Size = new System.Drawing.Size(330, 20);
			this.txtOdwolanieNrDecGITD.TabIndex = 8;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(16, 91);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(88, 13);
			this.label20.TabIndex = 7;
			this.label20.Text = "Numer dec GITD";
			// 
			// dtpOdwolanieDataRozst
			// 
			this.dtpOdwolanieDataRozst._NazwaPola = "Odwołanie GITD - termin płatności";
			this.dtpOdwolanieDataRozst._Wymagane = false;
			this.dtpOdwolanieDataRozst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpOdwolanieDataRozst.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage14")));
			this.dtpOdwolanieDataRozst.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage9")));
			this.dtpOdwolanieDataRozst.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpOdwolanieDataRozst.EmptyAsNull = true;
			this.dtpOdwolanieDataRozst.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpOdwolanieDataRozst.Location = new System.Drawing.Point(138, 40);
			this.dtpOdwolanieDataRozst.Name = "dtpOdwolanieDataRozst";
			this.dtpOdwolanieDataRozst.ReadOnly = true;
			this.dtpOdwolanieDataRozst.Size = new System.Drawing.Size(330, 20);
			this.dtpOdwolanieDataRozst.TabIndex = 4;
			this.dtpOdwolanieDataRozst.Tag = null;
			this.dtpOdwolanieDataRozst.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(16, 43);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(102, 13);
			this.label19.TabIndex = 3;
			this.label19.Text = "Data rozstrzygnięcia";
			// 
			// dtpOdwolanieDataWpl
			// 
			this.dtpOdwolanieDataWpl._NazwaPola = "Odwołanie GITD - termin płatności";
			this.dtpOdwolanieDataWpl._Wymagane = false;
			this.dtpOdwolanieDataWpl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpOdwolanieDataWpl.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage15")));
			this.dtpOdwolanieDataWpl.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage10")));
			this.dtpOdwolanieDataWpl.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpOdwolanieDataWpl.EmptyAsNull = true;
			this.dtpOdwolanieDataWpl.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpOdwolanieDataWpl.Location = new System.Drawing.Point(138, 16);
			this.dtpOdwolanieDataWpl.Name = "dtpOdwolanieDataWpl";
			this.dtpOdwolanieDataWpl.ReadOnly = true;
			this.dtpOdwolanieDataWpl.Size = new System.Drawing.Size(330, 20);
			this.dtpOdwolanieDataWpl.TabIndex = 2;
			this.dtpOdwolanieDataWpl.Tag = null;
			this.dtpOdwolanieDataWpl.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(16, 19);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(70, 13);
			this.label18.TabIndex = 1;
			this.label18.Text = "Data wpływu";
			// 
			// cmbOdwolanieRoztrzygniecie
			// 
			this.cmbOdwolanieRoztrzygniecie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbOdwolanieRoztrzygniecie.Location = new System.Drawing.Point(138, 64);
			this.cmbOdwolanieRoztrzygniecie.Name = "cmbOdwolanieRoztrzygniecie";
			this.cmbOdwolanieRoztrzygniecie.ReadOnly = true;
			this.cmbOdwolanieRoztrzygniecie.Size = new System.Drawing.Size(330, 20);
			this.cmbOdwolanieRoztrzygniecie.TabIndex = 6;
			// 
			// nudOdwolanieKwotaDec
			// 
			this.nudOdwolanieKwotaDec._NazwaPola = "Odwołanie GITD - kwota decyzji";
			this.nudOdwolanieKwotaDec._Wymagane = false;
			this.nudOdwolanieKwotaDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudOdwolanieKwotaDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage16")));
			this.nudOdwolanieKwotaDec.Location = new System.Drawing.Point(138, 112);
			this.nudOdwolanieKwotaDec.Name = "nudOdwolanieKwotaDec";
			this.nudOdwolanieKwotaDec.ReadOnly = true;
			this.nudOdwolanieKwotaDec.Size = new System.Drawing.Size(330, 20);
			this.nudOdwolanieKwotaDec.TabIndex = 14;
			this.nudOdwolanieKwotaDec.Tag = null;
			this.nudOdwolanieKwotaDec.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(16, 114);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(72, 13);
			this.label10.TabIndex = 13;
			this.label10.Text = "Kwota decyzji";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(16, 67);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(74, 13);
			this.label9.TabIndex = 5;
			this.label9.Text = "Roztrzygnęcie";
			// 
			// dtpOdwolanieTermPlat
			// 
			this.dtpOdwolanieTermPlat._NazwaPola = "Odwołanie GITD - termin płatności";
			this.dtpOdwolanieTermPlat._Wymagane = false;
			this.dtpOdwolanieTermPlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpOdwolanieTermPlat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage17")));
			this.dtpOdwolanieTermPlat.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage11")));
			this.dtpOdwolanieTermPlat.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpOdwolanieTermPlat.EmptyAsNull = true;
			this.dtpOdwolanieTermPlat.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpOdwolanieTermPlat.Location = new System.Drawing.Point(138, 160);
			this.dtpOdwolanieTermPlat.Name = "dtpOdwolanieTermPlat";
			this.dtpOdwolanieTermPlat.ReadOnly = true;
			this.dtpOdwolanieTermPlat.Size = new System.Drawing.Size(330, 20);
			this.dtpOdwolanieTermPlat.TabIndex = 12;
			this.dtpOdwolanieTermPlat.Tag = null;
			this.dtpOdwolanieTermPlat.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 163);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(86, 13);
			this.label8.TabIndex = 11;
			this.label8.Text = "Termin płatności";
			// 
			// chkOdwolanie
			// 
			this.chkOdwolanie.AutoSize = true;
			this.chkOdwolanie.Location = new System.Drawing.Point(6, 0);
			this.chkOdwolanie.Name = "chkOdwolanie";
			this.chkOdwolanie.Size = new System.Drawing.Size(107, 17);
			this.chkOdwolanie.TabIndex = 0;
			this.chkOdwolanie.Text = "Odwołanie GITD";
			this.chkOdwolanie.UseVisualStyleBackColor = true;
			this.chkOdwolanie.CheckedChanged += new System.EventHandler(this.chkOdwolanie_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.dtpSadDataRozstrzygniecia);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.cmbSadRoztrzygniecie);
			this.groupBox3.Controls.Add(this.nudSadKwotaDec);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.dtpSadTermPlat);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.chkSad);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.Location = new System.Drawing.Point(3, 193);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(492, 119);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			// 
			// dtpSadDataRozstrzygniecia
			// 
			this.dtpSadDataRozstrzygniecia._NazwaPola = "Postępowanie sądowe - termin płatności";
			this.dtpSadDataRozstrzygniecia._Wymagane = false;
			this.dtpSadDataRozstrzygniecia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpSadDataRozstrzygniecia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage18")));
			this.dtpSadDataRozstrzygniecia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage12")));
			this.dtpSadDataRozstrzygniecia.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpSadDataRozstrzygniecia.EmptyAsNull = true;
			this.dtpSadDataRozstrzygniecia.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpSadDataRozstrzygniecia.Location = new System.Drawing.Point(138, 16);
			this.dtpSadDataRozstrzygniecia.Name = "dtpSadDataRozstrzygniecia";
			this.dtpSadDataRozstrzygniecia.ReadOnly = true;
			this.dtpSadDataRozstrzygniecia.Size = new System.Drawing.Size(330, 20);
			this.dtpSadDataRozstrzygniecia.TabIndex = 9;
			this.dtpSadDataRozstrzygniecia.Tag = null;
			this.dtpSadDataRozstrzygniecia.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 19);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(116, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "Data uprawom. wyroku";
			// 
			// cmbSadRoztrzygniecie
			// 
			this.cmbSadRoztrzygniecie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSadRoztrzygniecie.Location = new System.Drawing.Point(138, 41);
			this.cmbSadRoztrzygniecie.Name = "cmbSadRoztrzygniecie";
			this.cmbSadRoztrzygniecie.ReadOnly = true;
			this.cmbSadRoztrzygniecie.Size = new System.Drawing.Size(330, 20);
			this.cmbSadRoztrzygniecie.TabIndex = 4;
			// 
			// nudSadKwotaDec
			// 
			this.nudSadKwotaDec._NazwaPola = "Postępowanie sądowe - kwota decyzji";
			this.nudSadKwotaDec._Wymagane = false;
			this.nudSadKwotaDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudSadKwotaDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage19")));
			this.nudSadKwotaDec.Location = new System.Drawing.Point(138, 92);
			this.nudSadKwotaDec.Name = "nudSadKwotaDec";
			this.nudSadKwotaDec.ReadOnly = true;
			this.nudSadKwotaDec.Size = new System.Drawing.Size(330, 20);
			this.nudSadKwotaDec.TabIndex = 6;
			this.nudSadKwotaDec.Tag = null;
			this.nudSadKwotaDec.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(16, 95);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(72, 13);
			this.label11.TabIndex = 5;
			this.label11.Text = "Kwota decyzji";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(16, 45);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(74, 13);
			this.label12.TabIndex = 3;
			this.label12.Text = "Roztrzygnęcie";
			// 
			// dtpSadTermPlat
			// 
			this.dtpSadTermPlat._NazwaPola = "Postępowanie sądowe - termin płatności";
			this.dtpSadTermPlat._Wymagane = false;
			this.dtpSadTermPlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpSadTermPlat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage20")));
			this.dtpSadTermPlat.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage13")));
			this.dtpSadTermPlat.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpSadTermPlat.EmptyAsNull = true;
			this.dtpSadTermPlat.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpSadTermPlat.Location = new System.Drawing.Point(138, 67);
			this.dtpSadTermPlat.Name = "dtpSadTermPlat";
			this.dtpSadTermPlat.ReadOnly = true;
			this.dtpSadTermPlat.Size = new System.Drawing.Size(330, 20);
			this.dtpSadTermPlat.TabIndex = 2;
			this.dtpSadTermPlat.Tag = null;
			this.dtpSadTermPlat.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(16, 70);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(86, 13);
			this.label13.TabIndex = 1;
			this.label13.Text = "Termin płatności";
			// 
			// chkSad
			// 
			this.chkSad.AutoSize = true;
			this.chkSad.Location = new System.Drawing.Point(6, -1);
			this.chkSad.Name = "chkSad";
			this.chkSad.Size = new System.Drawing.Size(133, 17);
			this.chkSad.TabIndex = 0;
			this.chkSad.Text = "Postępowanie sądowe";
			this.chkSad.UseVisualStyleBackColor = true;
			this.chkSad.CheckedChanged += new System.EventHandler(this.chkSad_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cmbRatyRoztrzygniecie);
			this.groupBox4.Controls.Add(this.label31);
			this.groupBox4.Controls.Add(this.dtpRatyDataRozstrzygniecia);
			this.groupBox4.Controls.Add(this.label30);
			this.groupBox4.Controls.Add(this.dtpRatyDataWplywu);
			this.groupBox4.Controls.Add(this.label29);
			this.groupBox4.Controls.Add(this.btnRatyHarmonogram);
			this.groupBox4.Controls.Add(this.nudRatyKwotaDec);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.chkRaty);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox4.Location = new System.Drawing.Point(3, 318);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(492, 182);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			// 
			// cmbRatyRoztrzygniecie
			// 
			this.cmbRatyRoztrzygniecie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRatyRoztrzygniecie.Location = new System.Drawing.Point(138, 65);
			this.cmbRatyRoztrzygniecie.Name = "cmbRatyRoztrzygniecie";
			this.cmbRatyRoztrzygniecie.ReadOnly = true;
			this.cmbRatyRoztrzygniecie.Size = new System.Drawing.Size(330, 20);
			this.cmbRatyRoztrzygniecie.TabIndex = 13;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(16, 69);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(74, 13);
			this.label31.TabIndex = 12;
			this.label31.Text = "Roztrzygnęcie";
			// 
			// dtpRatyDataRozstrzygniecia
			// 
			this.dtpRatyDataRozstrzygniecia._NazwaPola = "Postępowanie sądowe - termin płatności";
			this.dtpRatyDataRozstrzygniecia._Wymagane = false;
			this.dtpRatyDataRozstrzygniecia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpRatyDataRozstrzygniecia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage21")));
			this.dtpRatyDataRozstrzygniecia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage14")));
			this.dtpRatyDataRozstrzygniecia.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpRatyDataRozstrzygniecia.EmptyAsNull = true;
			this.dtpRatyDataRozstrzygniecia.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpRatyDataRozstrzygniecia.Location = new System.Drawing.Point(138, 40);
			this.dtpRatyDataRozstrzygniecia.Name = "dtpRatyDataRozstrzygniecia";
			this.dtpRatyDataRozstrzygniecia.ReadOnly = true;
			this.dtpRatyDataRozstrzygniecia.Size = new System.Drawing.Size(330, 20);
			this.dtpRatyDataRozstrzygniecia.TabIndex = 11;
			this.dtpRatyDataRozstrzygniecia.Tag = null;
			this.dtpRatyDataRozstrzygniecia.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(16, 43);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(102, 13);
			this.label30.TabIndex = 10;
			this.label30.Text = "Data rozstrzygnięcia";
			// 
			// dtpRatyDataWplywu
			// 
			this.dtpRatyDataWplywu._NazwaPola = "Odwołanie GITD - termin płatności";
			this.dtpRatyDataWplywu._Wymagane = false;
			this.dtpRatyDataWplywu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpRatyDataWplywu.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage22")));
			this.dtpRatyDataWplywu.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage15")));
			this.dtpRatyDataWplywu.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpRatyDataWplywu.EmptyAsNull = true;
			this.dtpRatyDataWplywu.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpRatyDataWplywu.Location = new System.Drawing.Point(138, 16);
			this.dtpRatyDataWplywu.Name = "dtpRatyDataWplywu";
			this.dtpRatyDataWplywu.ReadOnly = true;
			this.dtpRatyDataWplywu.Size = new System.Drawing.Size(330, 20);
			this.dtpRatyDataWplywu.TabIndex = 5;
			this.dtpRatyDataWplywu.Tag = null;
			this.dtpRatyDataWplywu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(16, 19);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(70, 13);
			this.label29.TabIndex = 4;
			this.label29.Text = "Data wpływu";
			// 
			// btnRatyHarmonogram
			// 
			this.btnRatyHarmonogram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRatyHarmonogram.Enabled = false;
			this.btnRatyHarmonogram.Image = Infra.Mandaty.Properties.Resources.calendar;
			this.btnRatyHarmonogram.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRatyHarmonogram.Location = new System.Drawing.Point(343, 118);
			this.btnRatyHarmonogram.Name = "btnRatyHarmonogram";
			this.btnRatyHarmonogram.Size = new System.Drawing.Size(125, 23);
			this.btnRatyHarmonogram.TabIndex = 3;
			this.btnRatyHarmonogram.Text = "Harmonogram";
			this.btnRatyHarmonogram.UseVisualStyleBackColor = true;
			this.btnRatyHarmonogram.Click += new System.EventHandler(this.btnRatyHarmonogram_Click);
			// 
			// nudRatyKwotaDec
			// 
			this.nudRatyKwotaDec._NazwaPola = "Raty - kwota rozłożona na raty";
			this.nudRatyKwotaDec._Wymagane = false;
			this.nudRatyKwotaDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudRatyKwotaDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage23")));
			this.nudRatyKwotaDec.Location = new System.Drawing.Point(138, 92);
			this.nudRatyKwotaDec.Name = "nudRatyKwotaDec";
			this.nudRatyKwotaDec.ReadOnly = true;
			this.nudRatyKwotaDec.Size = new System.Drawing.Size(330, 20);
			this.nudRatyKwotaDec.TabIndex = 2;
			this.nudRatyKwotaDec.Tag = null;
			this.nudRatyKwotaDec.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(16, 95);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 13);
			this.label14.TabIndex = 1;
			this.label14.Text = "Kwota po uldze";
			// 
			// chkRaty
			// 
			this.chkRaty.AutoSize = true;
			this.chkRaty.Location = new System.Drawing.Point(6, 0);
			this.chkRaty.Name = "chkRaty";
			this.chkRaty.Size = new System.Drawing.Size(97, 17);
			this.chkRaty.TabIndex = 0;
			this.chkRaty.Text = "Ulga w spłacie";
			this.chkRaty.UseVisualStyleBackColor = true;
			this.chkRaty.CheckedChanged += new System.EventHandler(this.chkRaty_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lblPrzeterminowane);
			this.panel3.Controls.Add(this.dtpOd);
			this.panel3.Controls.Add(this.dtpNaDzien);
			this.panel3.Controls.Add(this.label28);
			this.panel3.Controls.Add(this.label27);
			this.panel3.Controls.Add(this.dtpDo);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1008, 32);
			this.panel3.TabIndex = 3;
			this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
			// 
			// dtpOd
			// 
			this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpOd.Location = new System.Drawing.Point(65, 6);
			this.dtpOd.Name = "dtpOd";
			this.dtpOd.Size = new System.Drawing.Size(103, 20);
			this.dtpOd.TabIndex = 6;
			this.dtpOd.Value = new System.DateTime(2015, 9, 24, 23, 59, 42, 0);
			this.dtpOd.ValueChanged += new System.EventHandler(this.dtpOd_ValueChanged);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(179, 8);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(50, 13);
			this.label28.TabIndex = 9;
			this.label28.Text = "Okres do";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(5, 8);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(50, 13);
			this.label27.TabIndex = 7;
			this.label27.Text = "Okres od";
			// 
			// dtpDo
			// 
			this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDo.Location = new System.Drawing.Point(239, 6);
			this.dtpDo.Name = "dtpDo";
			this.dtpDo.Size = new System.Drawing.Size(103, 20);
			this.dtpDo.TabIndex = 8;
			this.dtpDo.Value = new System.DateTime(2015, 9, 24, 23, 59, 42, 0);
			this.dtpDo.ValueChanged += new System.EventHandler(this.dtpDo_ValueChanged);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Top;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.wydrukiGITDToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
			this.menuStrip1.TabIndex = 2;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// wydrukiGITDToolStripMenuItem
			// 
			this.wydrukiGITDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.zestawienieOdsetekZaOkresToolStripMenuItem});
			this.wydrukiGITDToolStripMenuItem.Name = "wydrukiGITDToolStripMenuItem";
			this.wydrukiGITDToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
			this.wydrukiGITDToolStripMenuItem.Text = "Wydruki GITD";
			// 
			// zestawienieOdsetekZaOkresToolStripMenuItem
			// 
			this.zestawienieOdsetekZaOkresToolStripMenuItem.Name = "zestawienieOdsetekZaOkresToolStripMenuItem";
			this.zestawienieOdsetekZaOkresToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.zestawienieOdsetekZaOkresToolStripMenuItem.Text = "Zestawienie odsetek za okres";
			this.zestawienieOdsetekZaOkresToolStripMenuItem.Click += new System.EventHandler(this.zestawienieOdsetekZaOkresToolStripMenuItem_Click);
			// 
			// infraWordExcelToolStrip1
			// 
			this.infraWordExcelToolStrip1._Grid = this.dg;
			this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 24);
			this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
			this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
			this.infraWordExcelToolStrip1.TabIndex = 0;
			this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
			// 
			// infraBindingNavigator1
			// 
			this.infraBindingNavigator1.AddNewItem = this.bindingNavigatorAddNewItem;
			this.infraBindingNavigator1.BindingSource = this.bds;
			this.infraBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
			this.infraBindingNavigator1.DeleteItem = this.bindingNavigatorDeleteItem;
			this.infraBindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
			this.infraBindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.bindingNavigatorMoveFirstItem,
				this.bindingNavigatorMovePreviousItem,
				this.bindingNavigatorSeparator,
				this.bindingNavigatorPositionItem,
				this.bindingNavigatorCountItem,
				this.bindingNavigatorSeparator1,
				this.bindingNavigatorMoveNextItem,
				this.bindingNavigatorMoveLastItem});
			this.infraBindingNavigator1.Location = new System.Drawing.Point(67, 24);
			this.infraBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
			this.infraBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
			this.infraBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
			this.infraBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
			this.infraBindingNavigator1.Name = "infraBindingNavigator1";
			this.infraBindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
			this.infraBindingNavigator1.Size = new System.Drawing.Size(203, 25);
			this.infraBindingNavigator1.TabIndex = 1;
			// 
			// bindingNavigatorAddNewItem
			// 
			this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
			this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
			this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorAddNewItem.Text = "Add new";
			this.bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
			// 
			// bindingNavigatorCountItem
			// 
			this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
			this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
			this.bindingNavigatorCountItem.Text = "of {0}";
			this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
			// 
			// bindingNavigatorDeleteItem
			// 
			this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
			this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
			this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorDeleteItem.Text = "Delete";
			this.bindingNavigatorDeleteItem.ToolTipText = "Usuń";
			// 
			// bindingNavigatorMoveFirstItem
			// 
			this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
			this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
			this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveFirstItem.Text = "Move first";
			this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
			// 
			// bindingNavigatorMovePreviousItem
			// 
			this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
			this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
			this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMovePreviousItem.Text = "Move previous";
			this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
			// 
			// bindingNavigatorSeparator
			// 
			this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
			this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
			// 
			// bindingNavigatorPositionItem
			// 
			this.bindingNavigatorPositionItem.AccessibleName = "Position";
			this.bindingNavigatorPositionItem.AutoSize = false;
			this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
			this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
			this.bindingNavigatorPositionItem.Text = "0";
			this.bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
			// 
			// bindingNavigatorSeparator1
			// 
			this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
			this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// bindingNavigatorMoveNextItem
			// 
			this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
			this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
			this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveNextItem.Text = "Move next";
			this.bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
			// 
			// bindingNavigatorMoveLastItem
			// 
			this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
			this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveLastItem.Text = "Move last";
			this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
			// 
			// bindingNavigatorSeparator2
			// 
			this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
			this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// bds
			// 
			this.bds.DataMember = "MDTDecyzje";
			this.bds.DataSource = this.ds;
			this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
			// 
			// ds
			// 
			this.ds.DataSetName = "DSOdsetki";
			this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// bdsSumy
			// 
			this.bdsSumy.DataMember = "Sumy";
			this.bdsSumy.DataSource = this.ds;
			// 
			// FrmOdsetki
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 729);
			this.Controls.Add(this.toolStripContainer1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FrmOdsetki";
			this.Text = "Kalkulator odsetek";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmOdsetki_FormClosing);
			this.Load += new System.EventHandler(this.FrmDecyzje_Load);
			this.Shown += new System.EventHandler(this.FrmDecyzje_Shown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgTotal)).EndInit();
			this.infraExpanderPanel1.ZawartoscGora.ResumeLayout(false);
			this.infraExpanderPanel1.ZawartoscGora.PerformLayout();
			this.infraExpanderPanel1.ZawartoscRozwinieta.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.infraExpanderPanel1)).EndInit();
			this.infraExpanderPanel1.ResumeLayout(false);
			this.infraExpanderPanel1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpTermPlat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpDataOtrz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpDataWys)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataWpr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrPorz)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpTytulData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTytulKwotaDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrKonta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudKwotaDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpTermPlat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataOtrz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrDec)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPozostalo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDoZaplaty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudZaplacono)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataDoreczenia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataRozst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataWpl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOdwolanieKwotaDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieTermPlat)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpSadDataRozstrzygniecia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSadKwotaDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSadTermPlat)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpRatyDataRozstrzygniecia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpRatyDataWplywu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRatyKwotaDec)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).EndInit();
			this.infraBindingNavigator1.ResumeLayout(false);
			this.infraBindingNavigator1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsSumy)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
