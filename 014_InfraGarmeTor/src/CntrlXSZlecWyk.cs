/*
 * Manages the executors of production orders and keeps each order's closing date in step with its
 * executors' closing dates. PokazSlownik checks the permission and opens the executor dictionary
 * form for the company period. The forms then call back here for counts, proposed dates and data
 * loads. For add, modify and delete, the code first recalculates the order's closing date (dzZam)
 * from the executors' dates. Within one transaction it saves the order if that date changed, then
 * writes the executor row, so both changes are kept or rolled back together.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Microsoft.Win32;


namespace Infra.GarmeTor
{
	///<summary>
	///Wykonawcy zleceń produkcyjnych
	///</summary>
	[InfraExecutable("Infra", "Wykonawcy zleceń produkcyjnych")]
	[DbVersion(1, 45)]
	public class CntrlXSZlecWyk
	{

		/// <summary>
		/// Permission set passed on to every form and to the order controller, and used to get the
		/// database access object for transactions.
		/// </summary>
		Uprawnienia upr;
		public CntrlXSZlecWyk(Uprawnienia upr)
		{
			this.upr = upr;
		}
		public static CntrlXSZlecWyk DajUchwyt(Uprawnienia upr)
		{
			return new CntrlXSZlecWyk(upr);
		}
		[InfraExecutable("Infra", "Wykonawcy zleceń produkcyjnych")]
		[InfraPerm("XX", "SLOW", "ZLEC")]
		public void PokazSlownik()
		{
			if (upr.CzyUprawniony("XX", "SLOW", "ZLEC"))
			{
				XOkresy okres = GarmeTor.CntrlXOkresy.okresFirmy;
				var ok = new FrmXSZlecWyk(upr, this, okres);
				ok.PokazSlownikNieWZakladce(null);
			}
			else
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
		}

		/// <summary>
		/// Proposes a closing date only when no executor of the order in the period still has an
		/// empty closing date; otherwise it returns null, and a failing query also leaves null.
		/// </summary>
		internal DateTime? ZaproponujDateZamkniecia(int okresO, string syZlec)
		{
			int il = WorkOrderExecution.IlePustychDatZamkniecia(okresO, syZlec);
			DateTime? dataZam = null;
			if (il == 0)
				try
				{
					dataZam = WorkOrderExecution.DajNajmlodszaDateZamkniecia(okresO, syZlec);
				}
				catch
				{
				}
			return dataZam;
		}

		/// <summary>
		/// Same as ZaproponujDateZamkniecia, but ignores the executor syStan, so the caller can
		/// weigh that executor's new closing date against the others'.
		/// </summary>
		internal DateTime? ZaproponujDateZamknieciaBezWyk(int okresO, string syZlec, string syStan)
		{
			int il = WorkOrderExecution.IlePustychDatZamknieciaBezStan(okresO, syZlec, syStan);
			DateTime? dataZam = null;
			if (il == 0)
				try
				{
					dataZam = WorkOrderExecution.DajNajmlodszaDateZamknieciaBezStan(okresO, syZlec, syStan);
				}
				catch (FormatException)
				{
					// No other executor: max(DzZam) is NULL, so there is no date to propose.
				}
			return dataZam;
		}

		internal int DajLiczbeNiezamknietychWykonawcow(int okresO, string syZlec)
		{
			return WorkOrderExecution.IlePustychDatZamkniecia(okresO, syZlec);
		}

		internal int DajLiczbeNiezamknietychInnychWyk(int okresO, string syZlec, string syStan)
		{
			return WorkOrderExecution.IlePustychDatZamknieciaBezStan(okresO, syZlec, syStan);
		}

		internal int DajLiczbeWykonawcow(int okresO, string syZlec)
		{
			return WorkOrderExecution.DajLiczbeWykonawcow(okresO, syZlec);
		}

		/// <summary>
		/// Returns null when the query for the earliest opening date throws.
		/// </summary>
		internal DateTime? DajNajstarszaDateOtwarciaWyk(int okresO, string syZlec)
		{
			DateTime? dataMin = null;
			try
			{
				dataMin = WorkOrderExecution.DajNajstarszaDateOtwarcia(okresO, syZlec);
			}
			catch
			{

			}
			return dataMin;
		}

		internal WorkOrderExecution Dodaj(XSZlec zlec, IWin32Window oknoRodzica)
		{
			var f = new FrmXSZlecWykDM(upr, this, CntrlXOkresy.okresFirmy);
			return f.Dodaj(zlec, oknoRodzica);
		}

		/// <summary>
		/// Clears the executor table before refilling it, so rows from an earlier load for another
		/// period are not kept.
		/// </summary>
		internal DSXSZlecWykMod GetData(DSXSZlecWykMod ds, int okresO)
		{
			ds.XSZlecWyk.Clear();
			return WorkOrderExecution.DajWszystkoOkresOMod(ds, okresO) as DSXSZlecWykMod;
		}

		internal DSXSZlecWykMod GetDataWydruk(DSXSZlecWykMod ds, int okresO)
		{
			ds.XSZlecWyk.Clear();
			return WorkOrderExecution.DajWszystkoOkresODruk(ds, okresO) as DSXSZlecWykMod;
		}


		/// <summary>
		/// Recalculates zlec.dzZam for an added or edited executor and returns true only when it
		/// changed, telling the caller to save the order. An open order closes once this executor
		/// gets a date and no other executor is open. For example, if the others' latest date is
		/// the 10th and this one's is the 12th, the order gets the 12th. A closed order is reopened
		/// when this executor's date is cleared; otherwise its date is reset to the later of the
		/// two.
		/// </summary>
		internal bool PoprawDefinicjeXSZlecModyfikacja(XSZlec zlec, WorkOrderExecution wykonawca)
		{
			if (zlec.dzZam == null && wykonawca.CloseDate != null)
			{
				// czy ten wykonawca jest ostatnim wykonawca do zamkniecia
				if (DajLiczbeNiezamknietychInnychWyk(zlec.okresO.Value, zlec.syZlec, wykonawca.syStan) == 0)
				{
					DateTime? nowaDataZam;
					//jak nie then sprobuj wyliczyc date zamkniecia
					nowaDataZam = ZaproponujDateZamknieciaBezWyk(zlec.okresO.Value, zlec.syZlec, wykonawca.syStan);
					if (nowaDataZam == null)
						nowaDataZam = wykonawca.CloseDate;
					else if (nowaDataZam < wykonawca.CloseDate)
						nowaDataZam = wykonawca.CloseDate;
					zlec.dzZam = nowaDataZam;
					return true;
				}
			}
			else if (zlec.dzZam != null)
			{
				//jak ten wykonawca mial date zamkniecia to modyfikacja na puste mowi, ze nie będzie już zamknięty
				if (wykonawca.CloseDate == null)
				{
					zlec.dzZam = null;
					return true;
				}
				DateTime? zaproponowanaDataZam = ZaproponujDateZamknieciaBezWyk(zlec.okresO.Value, zlec.syZlec, wykonawca.syStan);
				if (zaproponowanaDataZam == null)
				{
					zaproponowanaDataZam = wykonawca.CloseDate;
				}
				else if (zaproponowanaDataZam < wykonawca.CloseDate)
				{
					zaproponowanaDataZam = wykonawca.CloseDate;
				}

				//to poprawi w każdym przypadku sytuacje gdy poprzednio data zamkniece wyznaczona przez tego wykonawce jest mniejsza niz ta uzyskana podczas modyfikacji z innych parametrow
				//podobnie jak mniejsza to wiekszą
				if (zaproponowanaDataZam != null && zaproponowanaDataZam != zlec.dzZam)
				{
					zlec.dzZam = zaproponowanaDataZam;
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// On deleting a closed executor of a closed order, the order's date falls back to the
		/// others' latest date when that is earlier. It becomes null, reopening the order, when no
		/// date can be proposed, for example because another executor is still open. An equal or
		/// later date leaves the order unchanged.
		/// </summary>
		internal bool PoprawDefinicjeXSZlecUsuwanie(XSZlec zlec, WorkOrderExecution wykonawca)
		{
			if (zlec.dzZam != null && wykonawca.CloseDate != null)
			{
				DateTime? zaproponowanaDataZam = ZaproponujDateZamknieciaBezWyk(zlec.okresO.Value, zlec.syZlec, wykonawca.syStan);
				if (zaproponowanaDataZam != null)
				{
					if (zaproponowanaDataZam < wykonawca.CloseDate)
					{
						zlec.dzZam = zaproponowanaDataZam;
						return true;
					}
				}
				else
				{
					zlec.dzZam = null;
					return true;
				}
			}
			return false;
		}
		
		internal WorkOrderExecution Dodaj(IWin32Window oknoRodzica)
		{
			var f = new FrmXSZlecWykDM(upr, this, CntrlXOkresy.okresFirmy);
			return f.Dodaj(oknoRodzica);
		}

		internal WorkOrderExecution Modyfikuj(WorkOrderExecution ent, IWin32Window oknoRodzica)
		{
			var f = new FrmXSZlecWykDM(upr, this, CntrlXOkresy.okresFirmy);
			return f.Modyfikuj(ent, oknoRodzica);
		}

		/// <summary>
		/// The order is corrected before the executor is inserted. Both run in one transaction, so
		/// a failure rolls back both, and the connection is closed in every case.
		/// </summary>
		internal void DodajInt(WorkOrderExecution ent, XSZlec zlec)
		{
			CntrlXSZlec cxsz = new CntrlXSZlec(upr);
			Bazy.DostepBd baza = upr.DajDostepBd();
			baza.OtworzPolaczenie();
			try
			{
				baza.OtworzTransakcje();
				if (PoprawDefinicjeXSZlecModyfikacja(zlec, ent))
				{
					cxsz.ModyfikujInt(zlec);
				}
				ent.DopiszDataOtw();
				baza.ZamknijTransakcje(true);

			}
			catch
			{
				baza.ZamknijTransakcje(false);
				throw;
			}
			finally
			{
				baza.ZamknijPolaczenie();
			}
		}

		internal void ModyfikujInt(WorkOrderExecution ent, XSZlec zlec)
		{
			CntrlXSZlec cxsz = new CntrlXSZlec(upr);
			Bazy.DostepBd baza = upr.DajDostepBd();
			baza.OtworzPolaczenie();
			try
			{
				baza.OtworzTransakcje();
				if (PoprawDefinicjeXSZlecModyfikacja(zlec, ent))
				{
					cxsz.ModyfikujInt(zlec);
				}
				ent.Modyfikuj();
				baza.ZamknijTransakcje(true);

			}
			catch
			{
				baza.ZamknijTransakcje(false);
				throw;
			}
			finally
			{
				baza.ZamknijPolaczenie();
			}
		}

		/// <summary>
		/// The order is read fresh from the database by the executor's key, because the executor
		/// alone does not carry the order's closing date.
		/// </summary>
		internal void Usun(WorkOrderExecution ent)
		{
			CntrlXSZlec cxsz = new CntrlXSZlec(upr);
			XSZlec zlec = cxsz.DajZlecenie(ent.okresO.Value, ent.syZlec);
			Bazy.DostepBd baza = upr.DajDostepBd();
			baza.OtworzPolaczenie();
			try
			{
				baza.OtworzTransakcje();
				if (PoprawDefinicjeXSZlecUsuwanie(zlec, ent))
				{
					cxsz.ModyfikujInt(zlec);
				}
				ent.Usun();
				baza.ZamknijTransakcje(true);

			}
			catch
			{
				baza.ZamknijTransakcje(false);
				throw;
			}
			finally
			{
				baza.ZamknijPolaczenie();
			}
		}
	}
}
