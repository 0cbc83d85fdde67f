/*
 * Runs startup maintenance and one-time setup for the Mandaty module. Alert runs a fixed sequence
 * of steps. It replaces the menu XML file from an embedded resource and registers a form PDF. It
 * shows one-time notices, tracked in parameter records, and repairs instalments and payments
 * across three decision tables. It then cleans up data and rebuilds a database view, tracked by a
 * version parameter. Most steps sit in their own try block, so one failure does not stop the later
 * ones. The static permissions field supplies the Login used for per-user parameters and audit
 * fields, so it must be set through SetUprawnienia or the constructor before Alert or OtworzOkres
 * runs; InstallDok works independently from a connection string.
 */
using System;
using System.Data;
using System.Reflection;
using System.Linq;
using System.IO;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Mandaty;
using Infra.Automaty;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.Formy;
using SyvaTia;


namespace Infra.Mandaty
{
	[InitUpr]
	[InfraAlert]
	public class CntrlMandaty
	{
		/// <summary>
		/// Shared by every caller and instance; Alert and OtworzOkres read its Login, so it must be
		/// assigned before they run.
		/// </summary>
		private static Uprawnienia upr;

		/// <summary>
		/// Only stores the reference; it must be called before Alert so the per-user parameter
		/// steps have a Login to use.
		/// </summary>
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		/// <summary>
		/// Jednorazowa operacja, wykonywana przez program przy starcie
		/// </summary>
		public static void Alert()
		{
			// Filled only at the end of Alert, for the global view-version parameter.
			UtilParams up;
			// 2020-07-03 dodajemy formularz e-TW1 wg nowego schematu
			try
			{
				// The same assembly supplies both embedded resources and, through its Location,
				// the folder where the menu file is looked for.
				Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();

				string xmlResourceName = "Infra.Mandaty.Resources.Menu8_Mandaty.xml";
				string pdfResourceName = "Infra.Mandaty.Resources.tw1(4).pdf";

				// If the menu resource is not embedded, the stream is null and the whole menu and
				// form block is skipped without a message.
				using (Stream netStream = thisExe.GetManifestResourceStream(xmlResourceName))
				{
					if (netStream != null)
					{
						// The search is limited to the folder of the running assembly; when no
						// menu file is there, nothing is created, so the form, notice and menu
						// steps below are all skipped.
						DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
						FileInfo[] fi = dir.GetFiles("Menu8_Mandaty.xml");


						// Jeżeli istnieje menu najwyższego poziomu, to modyfikujemy bazę danych:
						//
						if (fi.Any())
						{
							// The form is inserted only when no TW-1 record with this date exists,
							// so later starts do not add a duplicate.
							if (!MDTFormularze.CzyIstnieje("TW-1", new DateTime(2020, 07, 03)))
							{
								// A missing PDF resource gives a null stream, and the form record
								// is then left out without any message.
								using (Stream pdfStream = thisExe.GetManifestResourceStream(pdfResourceName))
								{
									if (pdfStream != null)
									{
										// The buffer is sized from the stream length and filled by
										// a single Read call, then stored whole in the form
										// record.
										byte[] buffer = new byte[pdfStream.Length];
										// read data into buffer
										pdfStream.Read(buffer, 0, (int) pdfStream.Length);
										pdfStream.Close();

										// The audit user is the fixed text "INFRA", not the
										// logged-in user.
										MDTFormularze obj2=new MDTFormularze("TW-1",new DateTime(2020,07,03),"Tytuł wykonawczy","tw1(4).pdf",buffer,"INFRA",DateTime.Now);
										obj2.Dopisz();
									}
								}
							}

							// to usuwamy w starą wersję formularza:
							if (MDTFormularze.CzyIstnieje("TW-1", new DateTime(2020, 07, 01)))
							{
								// The older-dated TW-1 record is deleted on each start where it
								// still exists, after the newer one has been handled.
								MDTFormularze.DajObiekt("TW-1", new DateTime(2020, 07, 01)).Usun();
							}

							// Przy okazji wdrażamy elektronczny tytuł wykonawczy. 
							// Sprawdzamy czy była już wersja (numer w parametrze) - jeżeli nie, to wyświetlamy komunikat
							try
							{
								// numer w parametrze WNMDT oznacza numer włączonej nowości dot. mandatów.
								// 6=Wdrożenie tytułu wykonawczego
								UtilParams up5 = UtilParams.DajObiekt(upr.Login, "WNMDT");
								// A missing record, or a stored value below 6, shows the notice
								// once and then sets the value to 6 so later starts skip it. A
								// non-numeric value makes Int32.Parse throw, and the empty catch
								// then skips the notice silently.
								if (up5 == null || Int32.Parse(up5.wartosc)<6)
								{
									OknaDialogowe.AsteriskSzablon("Rozpoczętwo wdrażanie elektronicznych tytułów wykonawczych. Do 10.09 mogą wystąpić problemy z obsługą tytułów wykonawczych.");
									if (up5 == null)
									{
										up5 = new UtilParams(upr.Login, "WNMDT", "6", upr.Login, DateTime.Now);
										up5.Dopisz();
									}
									else
									{
										up5.wartosc = "6";
										up5.Modyfikuj();
									}
								}
							}
							catch
							{}
						}
						// The file list from above is reused; a missing file means nothing is
						// written here either.
						if (fi.Any())
						{
							// Only the length is compared. A file of the same length as the
							// resource is left unchanged, and any other length triggers a full
							// rewrite.
							if (fi[0].Length != netStream.Length)
							{
								// Delete followed by Create on the same FileInfo recreates the
								// file at the same path, empty, before the resource bytes are
								// copied in.
								fi[0].Delete();
								using (Stream fileStream = fi[0].Create())
								{
									byte[] buffer = new byte[netStream.Length];
									// read data into buffer
									netStream.Read(buffer, 0, (int)netStream.Length);

									// write the manifest resource to the file
									fileStream.Write(buffer, 0, buffer.Length);
									fileStream.Flush();
									fileStream.Close();

									netStream.Close();
								}

								// The new menu takes effect only after a restart.
								OknaDialogowe.AsteriskSzablon("Zaktualizowano menu systemu Mandaty. Proszę zrestartować aplikację INFRA", "Aktualizacja Menu");

								// jeżeli nie było dodane menu, dodajemy komunikat:

								try
								{
									// This notice can appear only on a start that rewrote the menu
									// file, and only while the per-user flag is missing or
									// "False"; afterwards the flag is stored as "True".
									UtilParams up2 = UtilParams.DajObiekt(upr.Login, "A_COVID");
									if (up2 == null || up2.wartosc==Boolean.FalseString)
									{
										OknaDialogowe.AsteriskSzablon("Dodano funkcjonalność związaną z pandemią COVID-19 w module mandaty. Uruchom program Infra ponownie, by załadować nowe menu. Funkcjonalność dostępna w grupie Administracja.\r\n\r\nNowa funkcjonalność obejmuje:\r\n- Nowy parametr, decydujący o tym czy stosować zwolnienie z odsetek i przesunięcie terminu płatności\r\n- Funkcję dostępną w grupie Administracja do automatycznego przesunięcia terminu zapłaty w już wystawionych decyzjach\r\n- automatyczne stosowanie przesunięcia (w zależności od wartości parametru) przy modyfikacji terminów w decyzji\r\n- automatyczne odliczanie odsetek za okres pandemii w zależności od parametru");
										if (up2 == null)
										{
											up2 = new UtilParams(upr.Login, "A_COVID", Boolean.TrueString, upr.Login, DateTime.Now);
											up2.Dopisz();
										}
										else
										{
											up2.wartosc = Boolean.TrueString;
											up2.Modyfikuj();
										}
									}
								}
								catch { }
							}	
						}
					}
				}
			}
			catch (Exception xe)
			{
				// Any exception from the menu, form or file steps ends up here; it shows one
				// message with the exception text, and Alert carries on with the repairs below.
				OknaDialogowe.AsteriskSzablon("Nie udało się zaktualizować menu lub formularza modułu Mandaty: " + xe.Message);
			}

			// 2018-12-11. Poprawki w ratach 
			try
			{
				// For each listed decision, a repair instalment is added with number 0, the
				// decision's instalment amount, its due date after changes and the user "NAPRAWA".
				// A failure on one row shows a message naming that decision and moves on to the
				// next row.
				if (MDTDecyzje.CzyPoprawicRaty())
				{
					foreach (DataRow xr in MDTDecyzje.DajDecyzjeDoPoprawki().Rows)
					{
						try
						{
							MDTDecyzje dec = MDTDecyzje.DajObiekt(xr["NrDec"].ToString());
							MDTRaty rat = new MDTRaty(dec.nrDec, 0, dec.kwotaRaty, dec.TerminPlatnosciPoZmianach(null), "NAPRAWA", DateTime.Now);
							rat.Dopisz();
						}
						catch
						{
							OknaDialogowe.AsteriskSzablon("Decyzja nr " + xr["NrDec"] + " wymaga uwagi. Proszę otworzyć decyzję do edycji uzupełnić brakujące dane");
						}
					}
				}
			}
			catch { }
		
			// Same repair for the second decision table, which writes into its own instalment
			// table.
			try
			{
				if (DebtDecisionRecord.CzyPoprawicRaty())
				{
					foreach (DataRow xr in DebtDecisionRecord.DajDecyzjeDoPoprawki().Rows)
					{
						try
						{
							DebtDecisionRecord dec = DebtDecisionRecord.GetByNumber(xr["NrDec"].ToString());
							MDTRatyW rat = new MDTRatyW(dec.nrDec, 0, dec.kwotaRaty, dec.TerminPlatnosciPoZmianach(null), "NAPRAWA", DateTime.Now);
							rat.Dopisz();
						}
						catch
						{
							OknaDialogowe.AsteriskSzablon("Decyzja nr " + xr["NrDec"] + " wymaga uwagi. Proszę otworzyć decyzję do edycji uzupełnić brakujące dane");
						}
					}
				}
			}
			catch { }

			// Alert dozwolony od 2017-08-09 W ITD
			try
			{
				// Same repair for the third decision table and its instalment table; any failure
				// in the listing itself is swallowed.
				if (MDTDecyzjeWITD.CzyPoprawicRaty())
				{
					foreach (DataRow xr in MDTDecyzjeWITD.DajDecyzjeDoPoprawki().Rows)
					{
						try
						{
							MDTDecyzjeWITD dec = MDTDecyzjeWITD.FindByDecisionNumber(xr["NrDec"].ToString());
							MDTRatyWITD rat = new MDTRatyWITD(dec.nrDec, 0, dec.kwotaRaty, dec.TerminPlatnosciPoZmianach(null), "NAPRAWA", DateTime.Now);
							rat.Dopisz();
						}
						catch
						{
							OknaDialogowe.AsteriskSzablon("Decyzja nr " + xr["NrDec"] + " wymaga uwagi. Proszę otworzyć decyzję do edycji uzupełnić brakujące dane");
						}
					}
				}
			}
			catch { }

			// 2018-12-11. Poprawki w wpłatach 
			try
			{
				// Payments are corrected per decision by PoprawWplaty. A failing decision is
				// reported by number, and the loop continues.
				if (MDTDecyzje.CzyPoprawicWplaty())
				{
					foreach (DataRow xr in MDTDecyzje.DajDecyzjeDoPoprawkiWplat().Rows)
					{
						try
						{
							MDTDecyzje dec = MDTDecyzje.DajObiekt(xr["NrDec"].ToString());
							MDTDecyzje.PoprawWplaty(dec);
						}
						catch (Exception)
						{
							OknaDialogowe.AsteriskSzablon("Decyzja nr " + xr["NrDec"] + " wymaga uwagi. Proszę sprawdzić wpłaty decyzji");
						}
					}
				}
			}
			catch { }

			// Any failure while clearing the global parameters is swallowed, and startup
			// continues.
			try
			{
				MDTParGlob.Wyczysc();
			}
			catch (Exception xe)
			{
				xe.ToString();
			}

			// The three payment tables are processed in order, and the first exception skips the
			// remaining ones.
			try
			{
				MDTWplaty.DodajDateKsiegowania();
				MDTWplatyW.DodajDateKsiegowania();
				MDTWplatyWITD.DodajDateKsiegowania();
			}
			catch
			{
			}

			// As above, an exception from one table's cleanup skips the tables that follow it.
			try
			{
				MDTTytuly.UsunStare();
				MDTTytulyW.UsunStare();
				MDTTytulyWITD.UsunStare();
			}
			catch (Exception)
			{
			}


			// Unlike the steps above, this one has no try block, so a database failure or a
			// non-numeric stored value propagates to the caller of Alert. Values below 7 rebuild
			// the view, and the parameter is then stored as 7, so later starts skip the rebuild.
			up = UtilParams.DajObiekt("MDT", "V_DL_VER");
			if (up==null || Int32.Parse(up.wartosc) < 7)
			{
                // 2021-08-19 - uwzględniamy MDTDecyzjeWITD. Przy okazji: GetMDTDluznicyWITD dostępna od 2017-08-09.
				MDTDecyzjeWITD.RecreateView_GetMDTDluznicyWITD();

				if (up == null)
				{
					up = new UtilParams("MDT", "V_DL_VER", "7", "MDT", DateTime.Now);
					up.Dopisz();
				}
				else
				{
					up.wartosc = "7";
					up.Modyfikuj();
				}
			}
		}

		/// <summary>
		/// Overwrites the shared static field, so creating an instance changes the permissions used
		/// by every static method as well.
		/// </summary>
		public CntrlMandaty(Uprawnienia upr)
		{
			CntrlMandaty.upr = upr;
		}

		public static CntrlMandaty GetInstance(Uprawnienia upr)
		{
			return new CntrlMandaty(upr);
		}

		public void OtworzOkres(int okres)
		{
			// Year and month come from the company's current period start date, and the cast
			// throws when that date is null. The record is created with status "O", and the
			// current login fills both the opening and the modifying user fields.
			XOkresyModuly oMandaty = new XOkresyModuly("MDT", okres, ((DateTime)CntrlXOkresy.okresFirmy.dataOd).Year, ((DateTime)CntrlXOkresy.okresFirmy.dataOd).Month, "O", upr.Login, DateTime.Now, DateTime.Now, "", DateTime.MinValue, "", DateTime.MinValue, upr.Login, DateTime.Now);
			// The module row is created on first use; an insert failure is ignored, and opening
			// the period is still attempted.
			if (!XModuly.CzyIstnieje("MDT"))
			{
				XModuly mdt = new XModuly("MDT", 50, 50, "Mandaty", 1, 0, '\0', DateTime.Today);
				try
				{
					mdt.Dopisz();
				}
				catch
				{
				}
			}
			try
			{
				oMandaty.DopiszOtworz(upr);
				// This message shows only if DopiszOtworz did not throw. A failure shows its own message.
				OknaDialogowe.AsteriskSzablon("Moduł otwarty w okresie");
			}
			catch (Exception xe)
			{
				OknaDialogowe.AsteriskSzablon("Nie udało się otworzyć modułu w okresie: " + xe.Message);
			}
		}

		/// <summary>
		/// Each dictionary class gets the database from SetBaza before its first insert; without
		/// this call, the insert would not know which connection to use. Category, type, group and
		/// the type-to-group link are inserted, and any failure is ignored, so running this again
		/// after a first install raises nothing.
		/// </summary>
		public static void InstallDok(string conn)
		{
			DostepBd bd = FabrykaDostepu.DajDostepBd(conn);
			Kategorie.SetBaza(bd);
			Kategorie kat = new Kategorie("MDT", "Dokumenty modułu Mandaty", 0);
			try
			{
				kat.Dopisz();
			}
			catch{}

			SyvaTia.Typy.SetBaza(bd);
			SyvaTia.Typy typ = new SyvaTia.Typy("MDT", "UPOM", "Upomnienia modułu Mandaty", 0);
			try
			{
				typ.Dopisz();
			}
			catch {}

			Grupy.SetBaza(bd);
			Grupy gr = new Grupy("MDTUPOM", "Upomnienia modułu Mandaty", 0);
			try
			{
				gr.Dopisz();
			}
			catch{}

			TypyGrupy.SetBaza(bd);
			try
			{
				TypyGrupy.Dopisz("MDT", "UPOM", "MDTUPOM", false);
			}
			catch {}

			Funkcje.SetBaza(bd);
			// The static group must be set before the functions are created, so that they are all
			// filed under the MDTUPOM group.
			Funkcje.grupa = "MDTUPOM";
			// Each function is inserted; when the insert throws, the existing record is modified
			// instead, so a rerun refreshes the texts. An exception from Modyfikuj is not caught
			// and ends InstallDok.
			Funkcje func = new Funkcje("DATAWYST", "Data wystawienia upomnienia", "Data wystawienia upomnienia", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("DTWYSDEC", "Data wystawienia decyzji", "Data wystawienia decyzji (WITD lug GITD)", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("KODDL", "Kod poczt. dłużnika", "Kod pocztowy z adresu dłużnika", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("KODWIERZ", "Kod poczt. wierzyciela", "Kod pocztowy wierzyciela", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("KOSZTUP", "Koszt upomnienia", "Koszt upomnienia", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("KWOTADEC", "Kwota decyzji", "Pozostała kwota do spłaty", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("KWOTADO", "Kwota dec + ods", "Pozostała kwota do spłaty plus odsetki", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("KWOTADOU", "Kwota dec + ods + upom", "Pozostała kwota do spłaty + ods + upom", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("KWOTADU", "Kwota dec + upom", "Pozostała kwota do spłaty + upom", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("MIASTODL", "Miasto dłużnika", "Miasto z adresu dłużnika", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("MIASTWIERZ", "Miasto wierzyciela", "Miasto z adresu wierzyciela", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("NRDECYZJI", "Numer decyzji", "Num. dec. WITD. Jeżeli obecny, zastępowany num. dec. GITD", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("NRDWIERZ", "Nr domu wierzyciela", "Nr domu z adresu wierzyciela", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("NRKONTA", "Numer konta", "Numer konta do opłacenia zaległości", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("NRLOKWIERZ", "Nr lokalu wierzyciela", "Nr lokalu z adresu wierzyciela", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("NRTEL", "Numer telefonu WITD", "Numer telefonu WITD", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("NRUPOM", "Numer upomnienia", "Numer upomnienia", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("NZSKRDL", "Nazwa skr. dłużnika", "Nazwa skrócona dłużnika", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("ODSETKIUP", "Kwota odsetek", "Kwota odsetek naliczona do dnia wystawienia upomnienia", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("OSTRZUP", "Ostrzeżenie upomnienia", "Treść ostrzeżenia na upomnieniu", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("POCZTADL", "Poczta dłużnika", "Poczta z adresu dłużnika", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("STAWKAOD", "Stawka odsetek", "Stawka odsetek", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("TERMPLUP", "Termin płatności", "Ilość dni na opłacenie zaległości", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("TRESCUP", "Treść upomnienia", "Treść upomnienia", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("TYPODS", "Typ odsetek", "Typ odsetek", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("ULICADL", "Ulica dłużnika", "Ulica z adresu dłużnika", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("ULICAWIERZ", "Ulica wierzyciela", "Ulica z adresu wierzyciela", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("WIERZL1", "Wierzyciel linia 1", "1 linia nazwy wierzyciela", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("WIERZL2", "Wierzyciel linia 2", "2 linia nazwy wierzyciela", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("OKRMCROK", "Miesiąc/rok decyzji", "Okres miesiąc/rok decyzji", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("DLLINIA1", "Dłużnika nazwa 1", "Nazwa dłużnika linia 1", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("DLLINIA2", "Dłużnika nazwa 2", "Nazwa dłużnika linia 1", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("DLLINIA3", "Dłużnika nazwa 3", "Nazwa dłużnika linia 1", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("DLNRDOMU", "Dłużnik numer domu", "Dłużnik numer domu", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("DLNRLOK", "Dłużnik numer lokalu", "Dłużnik numer lokalu", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("ODSETKIDZ", "Odsetki za 1 dzień", "Kwota odsetek za 1 dzień", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("WIERZNIP", "NIP wierzyciela", "Numer NIP wierzyciela", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("WIERZPESEL", "PESEL wierzyciela", "Numer PESEL wierzyciela", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
			func = new Funkcje("WNIPPESEL", "NIP lub PESEL dłużnika", "Numer NIP lub numer PESEL dłużnika", false,false,false,0);
			try
			{
				func.Dopisz();
			}
			catch {func.Modyfikuj();}
		}
	}
}
