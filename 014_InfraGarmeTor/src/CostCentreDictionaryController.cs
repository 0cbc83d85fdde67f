/*
 * Shows the cost-centre dictionary only after a permission check, in a modal form that is given
 * this controller, the permissions and the dictionary header. Every header lookup uses the fixed
 * code SySlow. Loading rows, opening the add and edit dialogs, and saving or deleting entries are
 * handed to the dictionary entry and form classes.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;
using Infra.Standardy;
using C1.Win.C1Report;
using Infra.GarmeTor;

namespace Infra.GarmeTor
	{
	[InfraExecutable ("Infra", "Słownik miejsc powstawania kosztów")]
	[DbVersion (1, 47)]
	public class CostCentreDictionaryController
		{
		public const string SySlow = "XMK";
		private Uprawnienia upr; 

		public CostCentreDictionaryController (Uprawnienia upr)
			{
			this.upr = upr;
			}

		public static CostCentreDictionaryController GetHandle (Uprawnienia upr)
			{
			return new CostCentreDictionaryController (upr);
			}
		
		[InfraExecutable ("Infra", "Słownik miejsc powstawania kosztów")]
		[InfraPerm ("XX", "SLOW", "XMPK")]
		public void PokazSlownik ()
			{
			// Checks the same permission triple as the InfraPerm attribute; without it, only the
			// missing-permission message is shown.
			if (upr.CzyUprawniony ("XX", "SLOW", "XMPK"))
				{
				DictionaryHeader opisSlw = DictionaryHeader.DajXNagObEw (SySlow);
				using (DictionaryForm frm = new DictionaryForm (upr, this, CntrlXOkresy.okresFirmy, opisSlw))
					frm.ShowDialog ();
				}
			else
				{
				OknaDialogowe.BrakUprawnieniaDoFunkcji ();
				}
			}

		#region zmiany danych
		internal DictionaryDataSet GetAll (DictionaryDataSet ds, int okresO)
			{
			// Clears the XMPK table first, so rows from an earlier load into the same data set
			// don't stay next to the rows for okresO.
			ds.XMPK.Clear ();
			CostCentreDictionaryEntry.DajWszystkoOkresOMod (ds, okresO);
			return ds;
			}

		#endregion

		internal string GetDisplayName (string syJezyka)
			{
			DictionaryHeader xNagObEw_opisSlownika = DictionaryHeader.DajXNagObEw (SySlow);
			string nzSlow = xNagObEw_opisSlownika.nzSlow;
			// "PL" always gets the base name. Any other language gets its translated name if it is
			// non-empty; for example "EN" with an empty translation falls back to the base name.
			if (syJezyka == "PL")
				{
				nzSlow = xNagObEw_opisSlownika.nzSlow;
				}
			else
				{
				LanguageEntry xNagObEwJez_opisJez = LanguageEntry.DajObiekt (syJezyka, SySlow);
				if (xNagObEwJez_opisJez.nzSlowJez != "")
					{
					nzSlow = xNagObEwJez_opisJez.nzSlowJez;
					}
				else
					{
					nzSlow = xNagObEw_opisSlownika.nzSlow;
					}
				}
			return nzSlow;
			}


		internal CostCentreDictionaryEntry Dodaj (IWin32Window oknoRodzica)
			{
			DictionaryHeader xNagObEw_opisSlownika = DictionaryHeader.DajXNagObEw (SySlow);
			// The edit form gets this controller and the dictionary header, and the entry it
			// returns is passed back to the caller.
			DictionaryEditForm frm = new DictionaryEditForm (upr, this, xNagObEw_opisSlownika);
			return frm.Dodaj (oknoRodzica);
			}

		

		internal CostCentreDictionaryEntry Modify (CostCentreDictionaryEntry ent, IWin32Window oknoRodzica)
			{
			DictionaryHeader xNagObEw_opisSlownika = DictionaryHeader.DajXNagObEw (SySlow);
			DictionaryEditForm frm = new DictionaryEditForm (upr, this, xNagObEw_opisSlownika);
			return frm.Modyfikuj (ent, oknoRodzica);
			}

		

		/// <summary>
		/// Saves the entry straight away, with no permission check or dialog in this method.
		/// </summary>
		internal void DodajInt (CostCentreDictionaryEntry ent)
			{
			ent.Dopisz ();
			}

		internal void ModifyEntry (CostCentreDictionaryEntry ent)
			{
			ent.Modyfikuj ();
			}

		internal void Usun (CostCentreDictionaryEntry ent)
			{
			ent.Usun ();
			}

		}

	}
