/*
 * Backs the currency exchange-rate table screens. Each public entry point first checks the "XX",
 * "SLOW", "TABKURSOWWALUT" permission, then opens FrmXTabKursowWalut or FrmXTabKursowWalutDM and
 * passes this controller to it. The Szukaj overloads store a bank symbol, currency symbol and date
 * in instance fields before creating the form, and GetData and GetDataDaty read those fields to
 * pick their filter. DajKursZBazyLubInternetu reads a stored rate and, for kind '2' or NBP banks,
 * fills in or corrects it from SrednieKursyWalut. ZapiszKursy writes edited rows inside one
 * transaction.
 */
using System;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Internet;
using Infra.Standardy;
using Infralib;

/// <summary>
/// Overview : Klasa CntrlXTabKursowWalut zawiera metody wspomagające obsługę tabeli kursów walut
/// </summary>

namespace Infra.GarmeTor
{
	[InfraExecutable("Infra", "Tabela kursów walut")]
	public class CntrlXTabKursowWalut
	{
		Uprawnienia upr;
		/// <summary>
		/// An empty string means no bank filter in GetData. Each Szukaj overload overwrites only
		/// the fields it takes, so values set by an earlier call on the same instance stay in
		/// effect.
		/// </summary>
		string tKursuBank = "";
		string syWaluty = "";
		/// <summary>
		/// new DateTime(1, 1, 1) equals DateTime.MinValue and marks that no date was chosen;
		/// GetData and GetDataDaty compare against it.
		/// </summary>
		DateTime dataObOd = new DateTime(1, 1, 1);
		
		public CntrlXTabKursowWalut(Uprawnienia upr){
			this.upr = upr;
		}
		/// <summary>
		/// Returns a new instance on every call; nothing is cached.
		/// </summary>
		public static CntrlXTabKursowWalut DajUchwyt(Uprawnienia upr) {
			return new CntrlXTabKursowWalut(upr);
        }

		[InfraExecutable("Infra", "Tabela kursów walut")]
		[InfraPerm("XX", "SLOW", "TABKURSOWWALUT")]
		public void PokazSlownik(){
			// Opens the table modally with no owner window.
			PokazSlownik(true, null);
		}
		
		public void PokazSlownik(bool modal, IWin32Window oknoRodzica) {
			// Without the permission, the user sees the standard message and no form opens.
			if (!upr.CzyUprawniony("XX", "SLOW", "TABKURSOWWALUT")) {
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}

			var frmXTabKursowWalut = new FrmXTabKursowWalut(upr, this);
			if (modal)
				frmXTabKursowWalut.ShowDialog(oknoRodzica);
			else
				frmXTabKursowWalut.Show(oknoRodzica);
		}

		/// <summary>
		/// Returns the rate row for the period, bank, currency and date, and may insert or update
		/// rows in the process. Insert and update failures are only logged, so the returned object
		/// can exist in memory without being stored.
		/// </summary>
		public XTabKursowWalut DajKursZBazyLubInternetu(int pOkresO, string syWaluty, string symbBanku, DateTime dataObOd) {
			XTabKursowWalut xTabKursowWalut = null;

			var xBank = XTabKursowBanki.DajObiekt(pOkresO, symbBanku);
			// If the period has no such bank, a kind '2' bank named NBP is stored for it, so the
			// fallback below applies to it.
			if (xBank == null)
			{
				xBank = new XTabKursowBanki()
				{
					bankNazwa = "NBP",
					dataCzas = DateTime.Today,
					dataCzasTran = DateTime.Now,
					dataCzasZaloz = DateTime.Now,
					http = "",
					kodDostepu = "",
					oper = "",
					operTran = "",
					operZaloz = "",
					rodzTab = '2',
					statusTran = ' ',
					tKursuBank = symbBanku,
					okresO = pOkresO
				};
				xBank.Dopisz();
			}								

			var rodzTab = xBank.rodzTab;
			// rodzTab holds a char code. Kind '3' has no fallback: the result of
			// DajObiektZawierajacyDate is returned as is, possibly null. In ZapiszKursy, kind '3'
			// rows are the only ones saved with an end date.
			if (rodzTab == (int)('3'))
			{
				xTabKursowWalut = XTabKursowWalut.DajObiektZawierajacyDate(pOkresO, symbBanku, syWaluty, dataObOd);
			}
			else
			{
				// Looks up the exact date. A found row whose kursSredni is 0 is treated as
				// missing.
				xTabKursowWalut = XTabKursowWalut.DajObiekt(pOkresO, symbBanku, syWaluty, dataObOd);
			
				// jeżeli nie znalazłem notowania dla banku głównego to sprawdź narodowy
				if (xTabKursowWalut == null || xTabKursowWalut.kursSredni == 0)
				{
					rodzTab = xBank.rodzTab;
					// Kind '2' or symbol "NBP", compared ignoring case, takes the average-rate
					// source. Any other bank throws InvalidOperationException.
					if (rodzTab == (int)('2') || String.Equals(symbBanku, "NBP", StringComparison.CurrentCultureIgnoreCase))
					{
						SredniKursWaluty srednKurs = SrednieKursyWalut.DajKursWaluty(dataObOd, syWaluty);
						if ((object)srednKurs == null)
							throw new ApplicationException("Nie udało się odnaleźć średniego kursu walut dla dnia " + dataObOd.ToShortDateString() + " i waluty " + syWaluty + " oraz nie udało się pobrać kursu z Internetu.");

						if (xTabKursowWalut == null)
						{
							// If the source returns a rate for a different day, the row is keyed
							// on that day. For example, a request for a Sunday that gets a Friday
							// rate finds or inserts the Friday row, and that row is returned.
							if (srednKurs.Data == dataObOd)
							{
								xTabKursowWalut = new XTabKursowWalut(pOkresO, symbBanku, syWaluty, srednKurs.Data, null, "", 0, 0, srednKurs.Kurs, 'U', upr.Login, DateTime.Now, upr.Login, DateTime.Now);
								try
								{
									xTabKursowWalut.Dopisz();
								}

								catch (Exception e)
								{
									KonsolaBledow.WypiszBladNaDebug("Wystąpił błąd przy dopisywaniu kursu", e);
								}
							}
							else
							{
								xTabKursowWalut = XTabKursowWalut.DajObiekt(pOkresO, symbBanku, syWaluty, srednKurs.Data);
								if (xTabKursowWalut == null)
								{
									xTabKursowWalut = new XTabKursowWalut(pOkresO, symbBanku, syWaluty, srednKurs.Data, null, "", 0, 0, srednKurs.Kurs, 'U', upr.Login, DateTime.Now, upr.Login, DateTime.Now);
									try
									{
										xTabKursowWalut.Dopisz();
									}

									catch (Exception e)
									{
										KonsolaBledow.WypiszBladNaDebug("Wystąpił błąd przy dopisywaniu kursu", e);
									}
								}
								else
								{
									// An existing row is updated only when the stored rate differs
									// from the source rate.
									if (xTabKursowWalut.kursSredni != srednKurs.Kurs)
									{
										xTabKursowWalut.kursSredni = srednKurs.Kurs;
										try
										{
											xTabKursowWalut.Modyfikuj();
										}

										catch (Exception e)
										{
											KonsolaBledow.WypiszBladNaDebug("Wystąpił błąd przy modyfikacji kursu", e);
										}
									}
								}
							}
						}
						else
						{
							// An exact-date row with a zero rate gets the source rate, even when
							// srednKurs.Data is another day.
							xTabKursowWalut.kursSredni = srednKurs.Kurs;
							try
							{
								xTabKursowWalut.Modyfikuj();
							}

							catch (Exception e)
							{
								KonsolaBledow.WypiszBladNaDebug("Wystąpił błąd przy modyfikacji kursu", e);
							}
						}
					}
					else
						throw new InvalidOperationException("Nie można pobrać średniego kursu walut dla banku: " + symbBanku + " - brak interfejsu Internetowego do kursów walut tego banku");
				}
			}

			// Null is possible only on the kind '3' path; the other path either sets a row or
			// throws.
			return xTabKursowWalut;
		}			
		
		/// <summary>
		/// Leaves the filter fields unchanged and shows the bank help.
		/// </summary>
		public XTabKursowWalut Szukaj(IWin32Window oknoRodzica)
		{			
			if (!upr.CzyUprawniony("XX", "SLOW", "TABKURSOWWALUT"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return null;
			}

			var frmXTabKursowWalut = new FrmXTabKursowWalut(upr, this);
			
			return frmXTabKursowWalut.Szukaj(oknoRodzica);
		}

		public XTabKursowWalut Szukaj(string tKursuBank, IWin32Window oknoRodzica)
		{			
			if (!upr.CzyUprawniony("XX", "SLOW", "TABKURSOWWALUT")){
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return null;
			}

			// Only the bank filter is replaced; the currency and date from earlier calls remain.
			this.tKursuBank = tKursuBank;

			var frmXTabKursowWalut = new FrmXTabKursowWalut(upr, this);
			frmXTabKursowWalut.HideBankHelp();

			return frmXTabKursowWalut.Szukaj(oknoRodzica);
		}

		public XTabKursowWalut Szukaj(string tKursuBank, string syWaluty, IWin32Window oknoRodzica)
		{
			if (!upr.CzyUprawniony("XX", "SLOW", "TABKURSOWWALUT"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return null;
			}
			this.tKursuBank = tKursuBank;
			this.syWaluty = syWaluty;
									
			var frmXTabKursowWalut = new FrmXTabKursowWalut(upr, this);
			frmXTabKursowWalut.HideBankHelp();

			return frmXTabKursowWalut.Szukaj(oknoRodzica);
		}
		
		public XTabKursowWalut Szukaj(string tKursuBank, string syWaluty, DateTime dataObOd, IWin32Window oknoRodzica)
		{
			if (!upr.CzyUprawniony("XX", "SLOW", "TABKURSOWWALUT"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return null;
			}
			this.tKursuBank = tKursuBank;
			this.syWaluty = syWaluty;
			this.dataObOd = dataObOd;
						
			var frmXTabKursowWalut = new FrmXTabKursowWalut(upr, this);
			frmXTabKursowWalut.HideBankHelp();

			return frmXTabKursowWalut.Szukaj(oknoRodzica);
		}

		/// <summary>
		/// The bank comes from DajBankRodzTab2, not from the caller. If none is set up, the user is
		/// told and null is returned.
		/// </summary>
		public XTabKursowWalut SzukajKursSredni(string syWaluty, DateTime dataObOd, IWin32Window oknoRodzica)
		{
			if (!upr.CzyUprawniony("XX", "SLOW", "TABKURSOWWALUT"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return null;
			}

			// pobierz z ustawień główny bank dla kursów średnich
			var xBank = XTabKursowBanki.DajBankRodzTab2();
			if (xBank == null)
			{
				OknaDialogowe.AsteriskSzablon("Brak zdefiniowanego banku dla kursów średnich. Proszę zdefiniować");
				return null;
			}
        
		    this.tKursuBank = xBank.tKursuBank;
			this.syWaluty = syWaluty;
			this.dataObOd = dataObOd;
						
			var frmXTabKursowWalut = new FrmXTabKursowWalut(upr, this);
			frmXTabKursowWalut.HideBankHelp();

			return frmXTabKursowWalut.Szukaj(oknoRodzica);
		}
		
		/// <summary>
		/// Same as SzukajKursSredni, but uses the bank from DajBankRodzTab3.
		/// </summary>
		public XTabKursowWalut SzukajKursCelny(string syWaluty, DateTime dataObOd, IWin32Window oknoRodzica)
		{
			if (!upr.CzyUprawniony("XX", "SLOW", "TABKURSOWWALUT"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return null;
			}

			// pobierz z ustawień główny bank dla kursów celnych
			var xBank = XTabKursowBanki.DajBankRodzTab3();
			if (xBank == null)
			{
				OknaDialogowe.AsteriskSzablon("Brak zdefiniowanego banku dla kursów celnych. Proszę zdefiniować");
				return null;
			}
        
			this.tKursuBank = xBank.tKursuBank;
			this.syWaluty = syWaluty;
			this.dataObOd = dataObOd;

			var frmXTabKursowWalut = new FrmXTabKursowWalut(upr, this);
			frmXTabKursowWalut.HideBankHelp();

			return frmXTabKursowWalut.Szukaj(oknoRodzica);
		}
		

		/// <summary>
		/// Clears both tables, then loads the banks (only tKursuBank if it is set). Rates are
		/// loaded with the most specific filter available: a set date filters by bank, currency and
		/// date, even if those are empty; otherwise currency, then bank, otherwise everything.
		/// </summary>
		internal DSXTabKursowWalut GetData(DSXTabKursowWalut ds){
			ds.XTabKursowWalut.Clear();
			ds.XTabKursowBanki.Clear();

			if (tKursuBank != "")
				XTabKursowBanki.DajWszystkoFrmXTabKursowWalut(ds, tKursuBank);
			else
				XTabKursowBanki.DajWszystkoFrmXTabKursowWalut(ds);

			if (dataObOd != new DateTime(1, 1, 1))
				XTabKursowWalut.DajWszystkoFrmXTabKursowWalut(ds, tKursuBank, syWaluty, dataObOd);
			else
				if (syWaluty != "")
					XTabKursowWalut.DajWszystkoFrmXTabKursowWalut(ds, tKursuBank, syWaluty);
				else
					if (tKursuBank != "") 
						XTabKursowWalut.DajWszystkoFrmXTabKursowWalut(ds, tKursuBank);
					else
						XTabKursowWalut.DajWszystkoFrmXTabKursowWalut(ds);

			return ds;
		}

		/// <summary>
		/// Fills only the rates table, filtered by date range, currency and bank.
		/// </summary>
		internal DSXTabKursowWalutArchiwum GetDataArchiwum(DSXTabKursowWalutArchiwum ds , DateTime dataOd, DateTime dataDo, string syWaluty, string bank)
		{
			ds.XTabKursowWalut.Clear();

			XTabKursowWalut.DajWszystkoFrmXTabKursowWalutArchiwum(ds, dataOd, dataDo, syWaluty, bank);

			return ds;
		}

		internal void Aktualizacja(XTabKursowBanki ent, IWin32Window oknoRodzica){
			// The form is modal, so this returns after it closes.
			var frmXTabKursowWalutDM = new FrmXTabKursowWalutDM(upr, this, ent);
			frmXTabKursowWalutDM.ShowDialog(oknoRodzica);
		}

		/// <summary>
		/// Loads the bank's rates for dataOd, plus the active currencies without PLN, for the
		/// data-entry form.
		/// </summary>
		internal DSXTabKursowWalutDM GetDataDM(DSXTabKursowWalutDM ds, string tKursuBank, DateTime dataOd)
		{
			ds.XWykazWalut.Clear();
			ds.XTabKursowWalut.Clear();

			XTabKursowWalut.DajWszystkoFrmXTabKursowWalutDM(ds, dataOd, tKursuBank);
			CurrencyList.DajWszystkoAktywneBezPLN(ds);

			return ds;
		}

		/// <summary>
		/// All rows share one transaction, keyed on the firm's current period from
		/// CntrlXOkresy.okresFirmy.
		/// </summary>
		internal void ZapiszKursy(DSXTabKursowWalutDM ds, XTabKursowBanki bank)
		{
			bool czyZapisano = false;
			
			var dostepBd = upr.DajDostepBd();
			try
			{
				dostepBd.OtworzPolaczenie();
				dostepBd.OtworzTransakcje();

				foreach(DSXTabKursowWalutDM.XTabKursowWalutRow row in ds.XTabKursowWalut.Rows)
				{
					XTabKursowWalut entKursu = null;
					// Only kind '3' keeps the row's end date; every other kind stores null.
					if (bank.rodzTab == (int)'3')
					{
						entKursu = new XTabKursowWalut(
						CntrlXOkresy.okresFirmy.okresO, bank.tKursuBank, row.SyWaluty, row.DataObOd, row.DataObDo, row.NrTabeli,
							row.KursKupno, row.KursSprzedaz, row.KursSredni, row.RodzajAkt[0], row.OperZaloz, row.DataCzasZaloz, upr.Login, DateTime.Now);
				
					}
					else
					{
						entKursu = new XTabKursowWalut(
							CntrlXOkresy.okresFirmy.okresO, bank.tKursuBank, row.SyWaluty, row.DataObOd, null, row.NrTabeli,
							row.KursKupno, row.KursSprzedaz, row.KursSredni, row.RodzajAkt[0], row.OperZaloz, row.DataCzasZaloz, upr.Login, DateTime.Now);
				
					}
				
					try{
						// A row with both the buy rate and the average rate at 0 is a deletion. A
						// failed delete is ignored, and the row is skipped either way.
						if (entKursu.kursKupno == 0 && entKursu.kursSredni == 0)
						{
							try
							{
								entKursu.Usun();
							    czyZapisano = true;
							}
							catch
							{
							}
							continue;
						}

						// Tries an insert first. If the insert throws, an update is done instead;
						// if that update throws too, the outer catch rolls back every row and
						// rethrows.
						entKursu.Dopisz();
						czyZapisano = true;
					}
						
					catch{
						entKursu.Modyfikuj();
						czyZapisano = true;
					}
				}
				dostepBd.ZamknijTransakcje(true);
				dostepBd.ZamknijPolaczenie();
			}

			catch (Exception exc) {
				dostepBd.ZamknijTransakcje(false);
				dostepBd.ZamknijPolaczenie();
				throw exc;
			}

			// Shown only after a commit in which no row was inserted, updated or deleted.
			if (!czyZapisano)
				OknaDialogowe.AsteriskSzablon("Żadna pozycja nie została zapisana lub zmodyfikowana");
		}

		/// <summary>
		/// Loads quotation dates for the given bank, limited by dataObOd when a date was chosen.
		/// </summary>
		internal DSXTabKursowWalut GetDataDaty(DSXTabKursowWalut ds, string tKursuBank)
		{
			ds.Daty.Clear();
            
			if (dataObOd  != new DateTime(1, 1, 1))
				XTabKursowWalut.DajDatyNotowan(tKursuBank, dataObOd, ds);
			else
				XTabKursowWalut.DajDatyNotowan(tKursuBank, ds);

			return ds;
		}
	}
}
