/*
 * Exports ZUS forms from payroll data in three flows: ZSWA items built from each year's
 * special-condition records, monthly RSA items merged from absences, payroll components and
 * contract break codes, and RCA files written in one of three format versions. Each public entry
 * point opens a selection dialog in a loop and runs one export per OK. The class-level fields
 * wersja_Kedu, nrKolejny, ds and kodZusUMZAK carry state between the entry points and the form
 * builders. The RSA builder reads ds and kodZusUMZAK, so KPEXPZUS_Raporty_Wybor sets both before
 * it runs the builders.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.KP.Dziedzinowa;

using Infra.KP.FormularzeZUS_2_1;


using NFK;


#pragma warning disable 162

#region "------------ INFO ------------------------------------"
//----------------------------------------------------------
// Uwagi do wersji Eksportu dokumentów ZUS
// - ustawienie wersji_Kedu = 4 gdy od 2014 - nowy formularz RCA
// - ustawienie wersji_Kedu = 5 gdy od 2019 - nowy formularz RCA
//----------------------------------------------------------

#endregion -----------------------------------------------------


namespace Infra.KP.ExportZUS
{
	// *** KONTROLER EXPORT ZUS
	internal partial class CntrlExpZus
	{
		//----------------------------------------------------------
		//---------------Operacje pomocnicze------------------------
		//----------------------------------------------------------

		private void KPZUSDOK_Zglosz(string parSyForm, int parNrEwid,
				int parlpCzR, DateTime parDataDok, XKOP xkop)
		{
			// Any record already saved for the same form code, date, employee number and lpCzR is
			// deleted first, so running again for the same parameters replaces the record instead
			// of adding a second one.
			KPZUSDokZglosz dok = KPZUSDokZglosz.DajObiekt(parSyForm, parDataDok, parNrEwid,
				parlpCzR);
			if (dok != null)  // usunięcie poprzedniego wygenerowanego
				dok.Usun();	// rekordu tych samych parametrów (np. ten sam dzień)

			// NIP is padded to 20 characters before the first 10 are taken, so a shorter value
			// cannot make Substring throw. For example, "123" becomes "123" after Trim, and a
			// 13-digit value keeps its first 10 digits.
			dok = new KPZUSDokZglosz(parSyForm, parDataDok, parNrEwid, parlpCzR,
					xkop.pESEL, xkop.nIP.PadRight(20).Substring(0, 10).Trim(),
					"",
					xkop.nazwisko, xkop.imie1, xkop.dataUrodz,
					"", 'N', 'N', '0', upr.Login, DateTime.Now);

			//------------------------------- dane opcjonalne ---------------------
			if(parSyForm == "ZCNA")
			{
				// For ZCNA, the family member's identity replaces the employee's identity. Flags not
				// filled in for the member are stored as NULL.
				XKOPRodzina rodzina =
					XKOPRodzina.DajObiekt("XKP", parNrEwid, parlpCzR);
				// If no family record is found, the document keeps the employee identity that the
				// constructor set.
				if(rodzina != null)
				{
					dok.pesel         = rodzina.pesel;
					dok.nIPZUS        = rodzina.nIP;
					dok.nazwiskoZUS   = rodzina.nazwisko;
					dok.imie1ZUS      = rodzina.imie1;
					dok.dataUrodz     = rodzina.dataUrodz;
					dok.kodPokrewZUS  = rodzina.kodPokrew;
					dok.czyUtrzymOsUbezp=rodzina.czyUtrzymOsUbezp;
					dok.czyWspolneGospDom=rodzina.czyWspGospDom;
					dok.kodStNiepelnospr=rodzina.kodStNiepelnospr;
				}
			};
			// The record is inserted for every form code, and only after the ZCNA overrides, so
			// the saved row carries the family member's data.
			dok.Dopisz();
		}


		//----------------------------------------------------------
		//---------------Obsługa formularzy-------------------------
		//----------------------------------------------------------


		//----------------------------------------------------------
 		//------------------------------------------------ ZSWA ----
		//----------------------------------------------------------

		[InfraExecutable("FENLANIX", "Eksport dokumentów ZSWA")]
		[InfraPerm("ZUS", "EKSPORT", "ZGLOSZENIA")]
		public void KPEXPZUS_ZSWA_Wybor()
		{
			// The version is reset to 3 on every call and raised to 4 only when the global
			// parameter starts with T in any case. For example, "tak" gives 4, while an empty or
			// missing value gives 3.
			wersja_Kedu = 3;
			string x = KPParGlob.DajWartosc(0, "WZOR_RCA_2014");
			if (!String.IsNullOrEmpty(x) && x.ToUpper().StartsWith("T"))
				wersja_Kedu = 4;

			// Start od 1-szego rekordu
			nrKolejny = 0;

			FrmKPEXPZUS_ZSWA_Wybor frm = new FrmKPEXPZUS_ZSWA_Wybor(upr);
			// After each export the dialog reopens. The loop ends when the dialog returns anything
			// other than OK.
			while (frm.OtworzKPEXPZUS_ZSWA_Wybor(null) == DialogResult.OK)
			{
				int rok = frm.RokRaportu;
				string nrraportu = frm.NrRaportu;
				bool czyKorekta = frm.Korekta;
				DateTime parDataDok = frm.DataDok;
				// Xkop may be null. In that case KPEkspZUS_Form_ZSWA passes a null employee number
				// to the records query.
				XKOP xkop = frm.Xkop;

				KPEkspZUS_Form_ZSWA(parDataDok, czyKorekta, xkop, rok, nrraportu);
			}
		}

		/// <summary>
		/// Rows are read in order by a small state machine. For each employee, the first row fills
		/// the kodPraca slot, the second kodEmerytura, the third kodRenta and the fourth
		/// kodZwolnienia. An item is added to the list when the employee changes or when a fifth
		/// row arrives, so one item holds at most four rows.
		/// </summary>
		private void KPEkspZUS_Form_ZSWA(DateTime parDataDok, bool czyKorekta, XKOP xkop, int rok, string nrraportu)
		{
			try
			{
				int? NrEwid = null;
				if (xkop != null)
					NrEwid = xkop.nrEwid;

				// A null result stops the export with a message, and no file is written.
				var p = KPKOPWarunkiSzczegolne.DajObiektyWRoku(NrEwid, rok);
				if (p == null)
				{
					MessageBox.Show("Brak danych do wygenerowania dokumentu", "Brak danych dla pracownika");
					return;
				}

				ZUS_ZSWA plik = new ZUS_ZSWA();
				XKOPDokId dok = null;

				List<ZUS_ZSWA_Item> lista = new List<ZUS_ZSWA_Item>();

				string kodUbZUS = null;
				string kodPraca = "";
				string kodEmerytura = "";
				string kodRenta = "";
				string kodZwolnienia = "";
				string etatPraca = ""; // wymiar etatu
				string etatEmerytura = ""; // to samo
				string etatRenta = ""; // to samo
				string etatZwolnienia = ""; // to samo
				DateTime dataOdPraca = default(DateTime);
				DateTime dataOdEmerytura = default(DateTime);
				DateTime dataOdRenta = default(DateTime);
				DateTime dataOdZwolnienia = default(DateTime);
				DateTime dataDoPraca = default(DateTime);
				DateTime dataDoEmerytura = default(DateTime);
				DateTime dataDoRenta = default(DateTime);
				DateTime dataDoZwolnienia = default(DateTime);
				// etap names the slot the next row fills. nrewid starts at 0, so the first row
				// never triggers a flush.
				int etap = 1;
				int? nrewid = 0;
				KPKHP etatkhp = null;

				foreach (var r in p)
				{
					// Trace: employee 7 has rows A and B, then employee 9 has row C. A fills slot
					// 1 and B slot 2. At C, nrewid is 7, which is not 9 and is above 0, so etap
					// becomes 5. The item for 7 is flushed and C starts a new item.
					if (nrewid != r.nrEwid && nrewid > 0)
						etap = 5;
					if (etap == 5)
					{
						// The first two flags are always opposite values, one taken from
						// !czyKorekta and the other from czyKorekta. Names are uppercased.
						var q = new ZUS_ZSWA_Item(!czyKorekta, czyKorekta,
							xkop.pESEL, xkop.nIP, dok.typDokum, dok.nrDokum,
							xkop.nazwisko.ToUpper(), xkop.imie1.ToUpper(), xkop.dataUrodz, kodUbZUS,
					kodPraca, dataOdPraca, dataDoPraca, etatPraca,
					kodEmerytura, dataOdEmerytura, dataDoEmerytura, etatEmerytura,
					kodRenta, dataOdRenta, dataDoRenta, etatRenta,
					kodZwolnienia, dataOdZwolnienia, dataDoZwolnienia, etatZwolnienia
						);
						lista.Add(q);
						// Every slot is reset so the next item does not carry the previous codes.
						// Unused dates stay at default(DateTime), which is DateTime.MinValue.
						etap = 1;
						kodPraca = "";
						kodEmerytura = "";
						kodRenta = "";
						kodZwolnienia = "";
						etatPraca = "";
						etatEmerytura = "";
						etatRenta = "";
						etatZwolnienia = "";
						dataOdPraca = default(DateTime);
						dataOdEmerytura = default(DateTime);
						dataOdRenta = default(DateTime);
						dataOdZwolnienia = default(DateTime);
						dataDoPraca = default(DateTime);
						dataDoEmerytura = default(DateTime);
						dataDoRenta = default(DateTime);
						dataDoZwolnienia = default(DateTime);
					}
					// Employee data is reloaded only after the flush above. This order makes the
					// flushed item keep the previous employee's name, PESEL and document;
					// reloading first would label it with the new employee.
					if (nrewid != r.nrEwid)
					{
						nrewid = r.nrEwid;
						xkop = XKOP.DajObiekt("XKP", nrewid.Value);
						dok = DajDokument(nrewid.Value, "XKP");
						// odDnia is passed only when the row has a doDnia; otherwise the lookup
						// receives null.
						var kupiec = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(r.typUmowy.Value, nrewid.Value, r.nrUmowy, r.podstDodat.Value.ToString(), r.doDnia.HasValue ? r.odDnia : (DateTime?)null, "");
						etatkhp = KPKHP.DajObiektOstatniPrzedDataTylkoUA(nrewid.Value, r.typUmowy.Value, r.nrUmowy, r.odDnia.Value);
						// kodUbZUS and etatkhp come from the first row of each employee. Later
						// rows for the same employee, even on another contract, reuse them, so
						// every etat slot gets the same value.
						kodUbZUS = kupiec.kodUbZUS;
					}
					switch (etap)
					{
						case 1:
							kodPraca = r.kodZUS;
							dataOdPraca = r.odDnia.Value;
							dataDoPraca = r.doDnia.Value;
							etatPraca = etatkhp.etat;
							// Only slot 1 registers a notification record, always with lpCzR 1.
							// KPZUSDOK_Zglosz deletes a matching record before inserting, so an
							// employee whose rows span two items still ends with one record per
							// document date.
							KPZUSDOK_Zglosz("ZSWA", nrewid.Value, 1, parDataDok, xkop);
							break;
						case 2:
							kodEmerytura = r.kodZUS;
							dataOdEmerytura = r.odDnia.Value;
							dataDoEmerytura = r.doDnia.Value;
							etatEmerytura = etatkhp.etat;
							break;
						case 3:
							kodRenta = r.kodZUS;
							dataOdRenta = r.odDnia.Value;
							dataDoRenta = r.doDnia.Value;
							etatRenta = etatkhp.etat;
							break;
						case 4:
							kodZwolnienia = r.kodZUS;
							dataOdZwolnienia = r.odDnia.Value;
							dataDoZwolnienia = r.doDnia.Value;
							etatZwolnienia = etatkhp.etat;
							break;
					}
					// Moving from 4 to 5 here makes the next row flush the item even for the same
					// employee.
					etap++;
				}

				// Dopisanie ostatniego wiersza
				var t = new ZUS_ZSWA_Item(!czyKorekta, czyKorekta,
					xkop.pESEL, xkop.nIP, dok.typDokum, dok.nrDokum,
					xkop.nazwisko.ToUpper(), xkop.imie1.ToUpper(), xkop.dataUrodz, kodUbZUS,
					kodPraca, dataOdPraca, dataDoPraca, etatPraca,
					kodEmerytura, dataOdEmerytura, dataDoEmerytura, etatEmerytura,
					kodRenta, dataOdRenta, dataDoRenta, etatRenta,
					kodZwolnienia, dataOdZwolnienia, dataDoZwolnienia, etatZwolnienia
				);
				// The last open item is added unconditionally, because flushes only happen when a
				// later row arrives. The list is therefore never empty at the check below.
				lista.Add(t);

				if (lista.Count > 0)
				{
					plik.TworzFormularz(lista.ToArray(), nrraportu, rok.ToString(), parDataDok);
					MessageBox.Show(string.Format("Dopisanych pozycji: {0}", lista.Count), "Zakończono generowanie ZSWA");
				}
			}
			catch
			{
				// The catch rethrows unchanged, so the caller receives the original exception.
				throw;
			}
		}


		//----------------------------------------------------------
 		//------------------------------------------------ RAPORTY ----
		//----------------------------------------------------------

		[InfraExecutable("FENLANIX", "Eksport raportów ZUS")]
		[InfraPerm("ZUS", "EKSPORT", "DRA")]
		public void KPEXPZUS_Raporty_Wybor()
		{
			// This flag accumulates over all dialog passes in one call. The RCA branch tests it,
			// so RPA is skipped only when neither this pass nor any earlier pass produced a form.
			bool bylyFormularze = false;

			// Start od 1-szego rekordu
			nrKolejny = 0;

			FrmKPEXPZUS_Raporty_Wybor frm = new FrmKPEXPZUS_Raporty_Wybor(upr);
			while (frm.OtworzKPEXPZUS_Raporty_Wybor(null) == DialogResult.OK)
			{
				// Both fields are set before the builders run, because the RSA builder reads
				// kodZusUMZAK and ds directly. A fresh dataset each pass keeps rows from earlier
				// passes out.
				kodZusUMZAK = frm.kodZusUMZAK;
				ds = new DSExportZus();

				bool bylFormularz 	 = false;
				bool bylFormularzRPA = false;

				string vKodFormularza = frm.KodFormularza;
				string vNrRaportu = frm.NrRaportu;
				int vMcRaportu = frm.McRaportu;
				int vRokRaportu = frm.RokRaportu;
				DateTime vDataDok = frm.DataDok;


				// ustawienie wersji
				wersja_Kedu = 3;
				string x = KPParGlob.DajWartosc(0, "WZOR_RCA_2014");
				if (!String.IsNullOrEmpty(x) && x.ToUpper().StartsWith("T"))
					wersja_Kedu = 4;

				// From 2019 on, the year overrides the parameter: RCA uses version 5 and every
				// other code uses 4. For example, RZA for 2019 gives 4, RCA for 2019 gives 5, and
				// RSA for 2018 with "T" gives 4.
				if (vRokRaportu >= 2019)
					wersja_Kedu = (vKodFormularza == "RCA" ? 5 : 4);


				// The form logic runs inside a progress dialog with a marquee bar and no cancel
				// option. The code treats a DialogResult.Abort from it as failure and shows
				// wykonawca.Blad.
				RaportPostepuDialog wykonawca = new RaportPostepuDialog();
				wykonawca.Text = "Przetwarzanie raportów";
				wykonawca.StylPaskaPostepu = ProgressBarStyle.Marquee;
				wykonawca.InformacjaPoczatkowa = "Trwa przetwarzanie, proszę czekać...";
				wykonawca.MoznaAnulowac = false;
				wykonawca.Logika = delegate(IRaportPostepu reporter)
				{
					switch (vKodFormularza)
					{
						case ("RSA"):
							bylFormularz = KPEkspZUS_Form_RSA(vMcRaportu, vRokRaportu, vNrRaportu, vDataDok);
							bylyFormularze = bylFormularz | bylyFormularze;
							break;
						case ("RCA"):
							// The dialog's kodZusUMZAK is passed explicitly; it is the same value
							// just stored in the field.
							bylFormularz = KPEkspZUS_Form_RCA(vMcRaportu, vRokRaportu, vNrRaportu, vDataDok, frm.kodZusUMZAK);
							bylyFormularze = bylFormularz | bylyFormularze;

							// jeśli nie było wygenerowanych formularzy, pomijamy generowanie RPA
							if (!bylyFormularze)
								break;

							// The RPA result is kept only in bylFormularzRPA and does not feed the
							// accumulated flags.
							bylFormularzRPA = KPEkspZUS_Form_RPA(vMcRaportu, vRokRaportu, vNrRaportu, vDataDok, frm.kodZusUMZAK);
							break;
						case ("RZA"):
							bylFormularz = KPEkspZUS_Form_RZA(vMcRaportu, vRokRaportu, vNrRaportu, vDataDok);
							bylyFormularze = bylFormularz | bylyFormularze;
							break;
						// An unknown form code produces nothing, so the pass ends with the no-data
						// message.
						default:
							break;
					}

				return null;
			};

			// The messages depend on bylFormularz, which describes only the current pass.
			if (wykonawca.ShowDialog() == DialogResult.Abort)
				OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wykonywania operacji", "Błąd", wykonawca.Blad);
			else if (bylFormularz)
			{
				if (bylFormularzRPA)
					MessageBox.Show("Wygenerowano formularze " + vKodFormularza + " oraz RPA", "Operacja przebiegła poprawnie",
						MessageBoxButtons.OK);
				else
					MessageBox.Show("Wygenerowano formularze " + vKodFormularza, "Operacja przebiegła poprawnie",
						MessageBoxButtons.OK);
			}
			else
				MessageBox.Show("Brak danych spełniających warunki dla formularza " + vKodFormularza, "Operacja nie powiodła się",
						MessageBoxButtons.OK);
			}
		}


		//----------------------------------------------------------
 		//------------------------------------------------ RSA ----
		//----------------------------------------------------------

		private bool KPEkspZUS_Form_RSA(int vMcRaportu, int vRokRaportu, string vNrRaportu, DateTime vDataDok)
		{
			// RSA items come from three stages: absences, payroll components and contract break
			// codes. The first two stages merge rows in ds.RetAbsencje by employee, insurance
			// code, benefit code and start date of the absence chain. The method returns true if
			// any item was built.
			bool bylyFormularze = false;

			ZUS_RSA plik = new ZUS_RSA();
			ZUS_RSA_Item rsaItem = null;
			List<ZUS_RSA_Item> rsaListaItemow = new List<ZUS_RSA_Item>();
			XKOP xkop = null;

			// The reporting period runs from the first to the last day of the month. For example,
			// 2024 and month 2 give 2024-02-01 to 2024-02-29.
			DateTime wyrPoczatekOkresuRapOrg = new DateTime(vRokRaportu, vMcRaportu, 1);
			DateTime wyrKoniecOkresuRapOrg   = new DateTime(vRokRaportu, vMcRaportu, 1);
			wyrKoniecOkresuRapOrg = wyrKoniecOkresuRapOrg.AddMonths(1).AddDays(-1);

			try
			{
				XSlSkPl xkZusP = new XSlSkPl();

				ds.KPAbsenc.Clear();
				// Fills ds.KPAbsenc with the month's absences. For each absence, the contracts
				// valid on the chain's start date are then loaded.
				KPAbsenc.DajAbsencje_ZusPdo200_ExportZusRaport41(ds, vRokRaportu, vMcRaportu);

				foreach (var absLista in ds.KPAbsenc)
				{
					xkZusP = XSlSkPl.DajObiekt(absLista.KodAbsencji);


					ds.KPKUPiCUZUS.Clear();
					//pobieram umowy z kodami ubezpieczeń obowiązujące w dniu ciągu absencji
					KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZusRaporty411(ds, absLista.NrEwid, absLista.TypUmowy[0], absLista.NrUmowy, absLista.DCiagAbsencji);
					foreach (var row in ds.KPKUPiCUZUS)
					{
						bool FlagaRSAOd = false;

						/// jeżeli ostatnia podstawa dodatkowa przypisana tej umowie
						/// jest przed okresem raportowania — również taka jej odmiana powinna być wydrukowana w tym okresie
						if (!row.IsOkresDoNull() && row.OkresDo < wyrPoczatekOkresuRapOrg)
						{
							// Only contracts with UbPodstDodat "P" are kept when their period
							// ended before the month. If no basis exists for the month start, the
							// row is re-dated to the whole month and given kodZusUMZAK below. For
							// example, a "P" contract ending 2024-01-15 in a February report
							// becomes 02-01 to 02-29.
							if (row.UbPodstDodat != "P")
								continue;

							// sprawdzenie, czy już istnieje podstawa z takimi parametrami
							if (!KPKUPiCUZUS.CzyIstnieje(row.TypUmowy[0], row.NrEwid,
																		row.NrUmowy, row.KodUbZUS,
																		wyrPoczatekOkresuRapOrg))
							{
								FlagaRSAOd = true;
								row.OkresOd = wyrPoczatekOkresuRapOrg;
								row.OkresDo = wyrKoniecOkresuRapOrg;
							}
						}

						if(FlagaRSAOd)
							row.KodUbZUS = kodZusUMZAK;

						DSExportZus.RetAbsencjeRow retAbs;

						//wyszukanie rekordu w tabeli wynikowej
						if ((retAbs = ds.RetAbsencje.FindByNrEwidKodUbZUSKodZusPDCiag(row.NrEwid,
																row.KodUbZUS,
																xkZusP.kodZusP,
																absLista.DCiagAbsencji.Date)) == null)
						{
							// A new key creates a row that is then clipped to the month. For
							// example, an absence from 2024-01-25 to 2024-02-10 in a February
							// report becomes 02-01 to 02-10.
							retAbs = ds.RetAbsencje.NewRetAbsencjeRow();
							retAbs.NrEwid = row.NrEwid;
							retAbs.KodUbZUS = row.KodUbZUS;
							retAbs.KodZusP = xkZusP.kodZusP;
							retAbs.DCiag = absLista.DCiagAbsencji.Date;

							retAbs.OdDnia = absLista.DataOd;
							retAbs.DoDnia = absLista.DataDo;
							ds.RetAbsencje.AddRetAbsencjeRow(retAbs);
							// ograniczenie do okresu raportowania
							if (DateTime.Compare(wyrPoczatekOkresuRapOrg.Date, retAbs.OdDnia) > 0)
								retAbs.OdDnia = wyrPoczatekOkresuRapOrg.Date;
							if (DateTime.Compare(wyrKoniecOkresuRapOrg.Date, retAbs.DoDnia) < 0)
								retAbs.DoDnia = wyrKoniecOkresuRapOrg.Date;
						}
						else
						{
							// For an existing key, only the end date grows to the later absence
							// end before clipping again; the start is never moved earlier by a
							// later absence. Edits are committed only when something changed.
							bool flagaModyfikacji = false;

							if (DateTime.Compare(absLista.DataDo, retAbs.DoDnia) > 0)
							{
								flagaModyfikacji = true;
								retAbs.DoDnia = absLista.DataDo;
							}

							// ograniczenie do okresu raportowania
							if (DateTime.Compare(wyrPoczatekOkresuRapOrg.Date, retAbs.OdDnia) > 0)
							{
								flagaModyfikacji = true;
								retAbs.OdDnia = wyrPoczatekOkresuRapOrg.Date;
							}

							if (DateTime.Compare(wyrKoniecOkresuRapOrg.Date, retAbs.DoDnia) < 0)
							{
								flagaModyfikacji = true;
								retAbs.DoDnia = wyrKoniecOkresuRapOrg.Date;
							}
							if (flagaModyfikacji)
							{
								retAbs.AcceptChanges();
							}
						}
					}
				}
				// The first output pass gives one item per merged row, with days counted
				// inclusively and amount 0. For example, 02-01 to 02-10 gives 10 days.
				foreach (DSExportZus.RetAbsencjeRow ret in ds.RetAbsencje)
				{
					xkop = XKOP.DajObiekt("XKP", ret.NrEwid);

					bylyFormularze = true;

					rsaItem = new ZUS_RSA_Item(xkop.nazwisko.ToUpper(), xkop.imie1.ToUpper(), "P",
						  xkop.pESEL, ret.KodUbZUS, ret.KodZusP, ret.OdDnia.Date,
						  ret.DoDnia.Date, ((ret.DoDnia - ret.OdDnia).TotalDays + 1).ToString(), 0);

					rsaListaItemow.Add(rsaItem);
				}

				// Clearing here keeps absence rows from merging with the payroll rows built next.
				ds.RetAbsencje.Clear();
				ds.AcceptChanges();

				// Loads the month's payroll lists. For each list, its components are loaded into a
				// cleared table.
				KPWyplatyRejestr.DajWyplatyZaRokMiesiac_ExportZusRaportRSA2(ds, vRokRaportu, vMcRaportu);

				foreach (DSExportZus.KPWyplatyRejestrRow wypLista in ds.KPWyplatyRejestr)
				{
					ds.KpWyplatySkladniki.Clear();
					ds.AcceptChanges();
					KPWyplatySkladniki.DajWierszeDlaAbsencji_ExportZusRaportRSA5(ds, wypLista.OkresO, wypLista.RejestrLP[0],
						wypLista.RokObrach, wypLista.McObrach, wypLista.NrListy);


					foreach (DSExportZus.KpWyplatySkladnikiRow wypRow in ds.KpWyplatySkladniki)
					{
						// A missing absence number is only reported. Processing goes on with the next
						// row.
						if (wypRow.IsNrAbsencjiNull())
						{
							System.Windows.Forms.MessageBox.Show("Lista nr " + wypRow.NrListy.ToString() + " pracownik nr " + wypRow.NrEwid.ToString()
								+ " składnik " + wypRow.KodSkPl + " pusty numer absencji", "Popraw dane", System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Error);
							continue;
						}

						int NrAbsencji = wypRow.NrAbsencji;

						// The benefit code comes from the component definition. It switches to the
						// correction code when the description contains KOREKTA in any case.
						xkZusP = XSlSkPl.DajObiekt(wypRow.KodSkPl);
						string kZusP = xkZusP.kodZusP;

						// dla korekty kod korygujący
						if (wypRow.OpisPzycji.ToUpper().Contains("KOREKTA"))
							kZusP = xkZusP.kodZusPKorekta;

						//pobieram umowy z kodami ubezpieczeń w okresie raportowania
						ds.KPKUPiCUZUS.Clear();
						ds.AcceptChanges();
						// Loads this employee's contracts for the contract number over the
						// reporting month.
						KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZusRaporty521(ds, wypRow.NrEwid, wypRow.TypUmowy[0],
							wypRow.NrUmowy, wyrPoczatekOkresuRapOrg, wyrKoniecOkresuRapOrg);

						foreach (DSExportZus.KPKUPiCUZUSRow row in ds.KPKUPiCUZUS)
						{
							/// jeżeli ostatnia podstawa dodatkowa przypisana tej umowie
							/// jest przed okresem raportowania — również taka jej odmiana powinna być wydrukowana w tym okresie
							bool FlagaRSAOd = false;
							if(!row.IsOkresDoNull())
								if (row.OkresDo < wyrPoczatekOkresuRapOrg)
								{
									// This mirrors the absence stage, but the existence check uses
									// the payroll's NrUmowyWyplati value and a validity-on-date
									// lookup.
									if (row.UbPodstDodat != "P")
										continue;

									// sprawdzenie, czy istnieje podstawa z takimi parametrami obowiązująca w tym okresie
									if (!KPKUPiCUZUS.CzyIstniejeObowiazujacaWDacie(row.TypUmowy[0],
																				   row.NrEwid,
																				   wypRow.NrUmowyWyplaty,
																				   row.KodUbZUS,
																				   wyrPoczatekOkresuRapOrg))
									{
										FlagaRSAOd = true;
										row.OkresOd = wyrPoczatekOkresuRapOrg;
										row.OkresDo = wyrKoniecOkresuRapOrg;
									}
								}

							if (FlagaRSAOd)
								row.KodUbZUS = kodZusUMZAK;

							// The absence is looked up by the contract row's type and employee,
							// together with the component's absence number.
							KPAbsenc absDZ = KPAbsenc.DajObiekt(row.TypUmowy[0], row.NrEwid, NrAbsencji);

							// nie trzeba tego raportować - anulowany
							if (!absDZ.anulowanie.Value)
							{
								// kod składnika jako liczba
								int x = 0;
								// A non-numeric code leaves x at 0, so no amount is stored.
								// Amounts are kept only for codes above 200; for example, "313"
								// stores an amount and "151" does not.
								int.TryParse(kZusP, out x);

								DSExportZus.RetAbsencjeRow retAbs;
								if ((retAbs = ds.RetAbsencje.FindByNrEwidKodUbZUSKodZusPDCiag(row.NrEwid,
																			row.KodUbZUS,
																			kZusP,
																			absDZ.dCiagAbsencji.Value.Date)) == null)
								{
									// Unlike the first stage, new rows take the component's
									// absence period as it is, without clipping it to the month.
									retAbs = ds.RetAbsencje.NewRetAbsencjeRow();

									retAbs.NrEwid = row.NrEwid;
									retAbs.KodUbZUS = row.KodUbZUS;
									retAbs.KodZusP = kZusP;
									retAbs.DCiag = absDZ.dCiagAbsencji.Value.Date;

									retAbs.OdDnia = wypRow.OkresAbsOd.Date;
									retAbs.DoDnia = wypRow.OkresAbsDo.Date;

									if (x > 200)
										retAbs.Kwota = wypRow.WartoscBilansowa;

									ds.RetAbsencje.AddRetAbsencjeRow(retAbs);
								}
								// aktualizacja okresu i kwoty istniejącego rekordu
								else
								{
									// An existing row widens to the earliest start and latest end,
									// and amounts for codes above 200 are summed. For example,
									// 02-01 to 02-05 at 100 plus 02-06 to 02-10 at 50 gives 02-01
									// to 02-10 at 150.
									if (DateTime.Compare(wypRow.OkresAbsOd.Date, retAbs.OdDnia) < 0)
									{
										retAbs.OdDnia = wypRow.OkresAbsOd.Date;
									}

									if (DateTime.Compare(wypRow.OkresAbsDo.Date, retAbs.DoDnia) > 0)
									{
										retAbs.DoDnia = wypRow.OkresAbsDo.Date;
									}

									if (x > 200)
										retAbs.Kwota = retAbs.Kwota + wypRow.WartoscBilansowa;

									retAbs.AcceptChanges();

								}
							}
						}
					}
				}

				///---------
				/// Uzyskane dane na podstawie utworzonej tabeli
				foreach (DSExportZus.RetAbsencjeRow ret in ds.RetAbsencje)
				{
					xkop = XKOP.DajObiekt("XKP", ret.NrEwid);

					bylyFormularze = true;

					double dni = 1;
					// Codes 321 to 324 always count as 1 day; other codes count inclusive days.
					if (ret.KodZusP == "321" || ret.KodZusP == "322" || ret.KodZusP == "323" || ret.KodZusP == "324")
						dni = 1;
					else
						dni = (ret.DoDnia - ret.OdDnia).TotalDays + 1;

					string imie = xkop.imie1.ToUpper();

					rsaItem = new ZUS_RSA_Item(xkop.nazwisko.ToUpper(), imie, "P",
						xkop.pESEL, ret.KodUbZUS, ret.KodZusP, ret.OdDnia.Date,
						ret.DoDnia.Date, dni.ToString(), ret.Kwota);

					rsaListaItemow.Add(rsaItem);

				}
				ds.RetAbsencje.Clear();
				ds.AcceptChanges();
				ds.KPKUPiCUZUS.Clear();
				ds.AcceptChanges();

				// The third stage gives one item per contract row loaded for the month, using its
				// break code. Each row is re-dated the same way as in the earlier stages.
				KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZusRaporty61(ds, wyrPoczatekOkresuRapOrg, wyrKoniecOkresuRapOrg);
				// przerwy w ubezpieczeniach z umów w okresie raportowania
				foreach (DSExportZus.KPKUPiCUZUSRow row in ds.KPKUPiCUZUS)
				{
					bool FlagaRSAOd = false;

					/// jeżeli ostatnia podstawa dodatkowa przypisana tej umowie
					/// jest przed okresem raportowania — również taka jej odmiana powinna być wydrukowana w tym okresie
					if (!row.IsOkresDoNull())
						if (row.OkresDo < wyrPoczatekOkresuRapOrg)
						{
							if (row.UbPodstDodat != "P")
								continue;

							// sprawdzenie, czy już istnieje podstawa z takimi parametrami
							if (!KPKUPiCUZUS.CzyIstnieje(row.TypUmowy[0], row.NrEwid,
																		row.NrUmowy, row.KodUbZUS,
																		wyrPoczatekOkresuRapOrg))
							{
								FlagaRSAOd = true;
								row.OkresOd = wyrPoczatekOkresuRapOrg;
								row.OkresDo = wyrKoniecOkresuRapOrg;
							}
						}

					if(FlagaRSAOd)
						row.KodUbZUS = kodZusUMZAK;

					xkop = XKOP.DajObiekt("XKP", row.NrEwid);

					bylyFormularze = true;

					DateTime p_WyrPoczatekOkresuRaportu = wyrPoczatekOkresuRapOrg;
					DateTime p_WyrKoniecOkresuRaportu = wyrKoniecOkresuRapOrg;

					// The period is clipped to the overlap of the month and the contract. For
					// example, a February 2024 report with a contract from 02-10 to 03-31 gives
					// 02-10 to 02-29, which is 20 days.
					if (DateTime.Compare(wyrPoczatekOkresuRapOrg, row.OkresOd) < 0)
						p_WyrPoczatekOkresuRaportu = row.OkresOd.Date;

					if (DateTime.Compare(wyrKoniecOkresuRapOrg.Date, row.OkresDo) > 0)
						p_WyrKoniecOkresuRaportu = row.OkresDo.Date;

					double dni = 1;
					if (row.KodZUSPrzerwy == "321" || row.KodZUSPrzerwy == "322" || row.KodZUSPrzerwy == "323" || row.KodZUSPrzerwy == "324")
						dni = 1;
					else
						dni = (DateTime.Parse(p_WyrKoniecOkresuRaportu.ToString()) - DateTime.Parse(p_WyrPoczatekOkresuRaportu.ToString())).TotalDays + 1;

					rsaItem = new ZUS_RSA_Item(xkop.nazwisko.ToUpper(), xkop.imie1.ToUpper(), "P",
						  xkop.pESEL, row.KodUbZUS, row.KodZUSPrzerwy,
						  p_WyrPoczatekOkresuRaportu.Date, p_WyrKoniecOkresuRaportu.Date, dni.ToString(), 0);

					rsaListaItemow.Add(rsaItem);

				}

				if (bylyFormularze)
				{
					// dla kodów świadczeń od 300 bez kwoty - wpisywanie 0 dni
					foreach (ZUS_RSA_Item i in rsaListaItemow)
					{
						try
						{
							// Codes of 300 or more with a zero amount get "0" days, including
							// codes 321 to 324 that were set to 1 earlier. A non-numeric code
							// throws in int.Parse; the error is swallowed and that item is left
							// unchanged.
							if(int.Parse(i.kodSwiadczeniaPrzerwy_B_P2) >= 300 && i.kwota_B_P6 == 0)
								i.liczbaDni_B_P5 = "0";
						}
						catch { }
					}

					// The file is written only when at least one item exists.
					plik.TworzFormularz(rsaListaItemow.ToArray(), vNrRaportu, vMcRaportu.ToString(), vRokRaportu.ToString(),vDataDok);
				}
			}
			catch
			{
				// The exception is rethrown, and the progress dialog's Abort handling reports it.
				throw;
			}

			return bylyFormularze;
		}


		//----------------------------------------------------------
 		//------------------------------------------------ RCA  ---- 
		//----------------------------------------------------------

		private bool KPEkspZUS_Form_RCA(int vMcRaportu, int vRokRaportu, string vNrRaportu, DateTime vDataDok, string kodZusUMZAK)
		{
			// The kodZusUMZAK parameter hides the field of the same name inside this method. Three
			// item lists, one per format namespace, are passed to the preparation step. Only the
			// list matching wersja_Kedu is written: 3 uses FormularzeZUS_2_1, 4 uses 2_2 and 5
			// uses 2_10.
			List<ZUS_RCA_Item> listaItem2_1 = new List<ZUS_RCA_Item>();
			List<Infra.KP.FormularzeZUS_2_2.ZUS_RCA_Item> listaItem2_2 = new List<Infra.KP.FormularzeZUS_2_2.ZUS_RCA_Item>();
			List<Infra.KP.FormularzeZUS_2_10.ZUS_RCA_Item> listaItem2_10 = new List<Infra.KP.FormularzeZUS_2_10.ZUS_RCA_Item>();

			// wygenerowanie formularza RCA
			bool czyJestFormularzRCA = PrzygotujDaneRCA_WypelnijRobRCZA(vMcRaportu, vRokRaportu, kodZusUMZAK,
				listaItem2_1, listaItem2_2, listaItem2_10);

			if (czyJestFormularzRCA)
				switch (wersja_Kedu)
				{
					case 3:
						ZUS_RCA plik2_1 = new ZUS_RCA();
						plik2_1.TworzFormularz(listaItem2_1.ToArray(), vNrRaportu, vMcRaportu.ToString(), vRokRaportu.ToString(),vDataDok);
						break;
					case 4:
						Infra.KP.FormularzeZUS_2_2.ZUS_RCA plik2_2 = new Infra.KP.FormularzeZUS_2_2.ZUS_RCA();
						plik2_2.TworzFormularz(listaItem2_2.ToArray(), vNrRaportu, vMcRaportu.ToString(), vRokRaportu.ToString(),vDataDok);
						break;
					case 5:
						Infra.KP.FormularzeZUS_2_10.ZUS_RCA plik2_10 = new Infra.KP.FormularzeZUS_2_10.ZUS_RCA();
						plik2_10.TworzFormularz(listaItem2_10.ToArray(), vNrRaportu, vMcRaportu.ToString(), vRokRaportu.ToString(), vDataDok);
						break;
					// Any other version writes no file, yet the method still returns the
					// preparation result.
					default:
						break;
				}

			return czyJestFormularzRCA;
		}
	}
}
