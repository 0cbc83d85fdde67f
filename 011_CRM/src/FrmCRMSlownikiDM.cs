/*
 * Shows a modal dialog for adding or editing one dictionary entry (code and name) together with
 * its per-language translations, which are kept in the in-memory CRMSlownikiJez table bound to the
 * grid. Callers use Dodaj or Modyfikuj, which fill the fields, show the form and return
 * crmSlowniki: null after a cancelled Dodaj, the passed entity after Modyfikuj. The translation
 * buttons change only the local table. btnOk_Click then saves the entry, deletes the stored
 * translations for that dictionary and code, and re-inserts the table's rows in one transaction.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
namespace CRM
{
	public partial class FrmCRMSlownikiDM : Form
	{
		Uprawnienia upr;
		CntrlCRMSlowniki cntrl;
		CRMSlowniki crmSlowniki;
		/// <summary>
		/// Set only by Modyfikuj. It switches btnOk_Click to the update path and skips the
		/// duplicate-code check.
		/// </summary>
		bool modyfikacja;
		
		public FrmCRMSlownikiDM(Uprawnienia pUpr, CntrlCRMSlowniki pCntrl)
		{
			this.upr=pUpr;
			this.cntrl=pCntrl;			
			
			InitializeComponent();
			ifeExtender.ExtendForm();
			// Reads cntrl.kodSlownika, so the controller must already have it set when the form is
			// constructed.
			groupBox.Text="Słownik: "+ this.cntrl.kodSlownika+" "+CRMWykazSlownikow.DajObiekt (cntrl.kodSlownika).nazwa;
		}

		internal CRMSlowniki Dodaj(IWin32Window oknoRodzica)
		{			
			this.Text+=" - Dopisywanie";

			// A new entry starts from the code and name that the controller carries.
			this.txtKod.Text=this.cntrl.kodZeZlecenia;
			this.txtNazwa.Text=this.cntrl.nazwaZeZlecenia;
			this.txtKod.Select();
			
			this.ShowDialog(oknoRodzica);
			return this.crmSlowniki;
		}

		internal CRMSlowniki Modyfikuj(CRMSlowniki pEnt, IWin32Window oknoRodzica)
		{
			this.cntrl.kod = pEnt.kod;
			this.crmSlowniki = pEnt;
			this.Text+=" - Modyfikacja";
			this.modyfikacja = true;
			this.txtKod.Text = pEnt.kod;
			// The code stays fixed while editing, because the save deletes and re-inserts
			// translations by kodSlownika and kod.
			this.txtKod.Enabled=false;
			this.txtNazwa.Text= pEnt.nazwa;
			this.txtNazwa.Select();

			// Translations are loaded only for a non-empty code. The binding source and grid are
			// re-pointed because GetDataJez returns the dataset to use, which may be a different
			// instance.
			if (this.cntrl.kod.Length > 0)
			{
				this.dsSlowniki = this.cntrl.GetDataJez(this.dsSlowniki, this.cntrl.kodSlownika, this.cntrl.kod);
				this.bdsJezyki.DataSource = this.dsSlowniki;
				this.dgJezyki.DataSource = this.bdsJezyki;
			}

			this.ShowDialog(oknoRodzica);
			return this.crmSlowniki;
		}

		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			
			// Returns without closing if any extended field fails validation, for example an empty
			// required Kod or Nazwa.
			if (!InfraFormExtender.Validate(this))
			{
				return;
			}          
			// A duplicate code is checked only when adding, since the code cannot change while
			// editing.
			if (!this.modyfikacja)
			{
				//sprawdź, czy już nie ma wpisu o takim kodzie
				if (CRMProdukty.CzyIstnieje(this.cntrl.kodSlownika, this.txtKod.Text))
				{
					OknaDialogowe.AsteriskSzablon("Taka pozycja już jest w słowniku", "Błąd");
					return;
				}
			}
			CRMSlowniki dane = new CRMSlowniki();

			Infra.Bazy.DostepBd dostep = this.upr.DajDostepBd();
			if (this.modyfikacja)
			{
				//MODYFIKACJA			
				dane = this.crmSlowniki;
				
				try
				{
					dostep.OtworzPolaczenie();
					dostep.OtworzTransakcje();			
					
					dane.nazwa = this.txtNazwa.Text;					
					dane.dataCzas = DateTime.Now;
					dane.oper = this.upr.Login;
										
					this.cntrl.IntModyfikuj(dane);
					
					// Stored translations are replaced wholesale: all are deleted, then every row
					// still in the local table is written back. The update path skips rows whose
					// kod is null.
					CRMSlownikiJez.UsunWszystkoDlaSlownikKod(dane.kodSlownika, dane.kod);

					foreach (DataRow r in this.dsSlowniki.CRMSlownikiJez.Rows)
					{
						CRMSlownikiJez slJez = CRMSlownikiJez.DataRow2CRMSlownikiJez(r);
						if (slJez.kod != null)
						{
							slJez.Dopisz();
						}
					}
					this.crmSlowniki = dane;
					dostep.ZamknijTransakcje(true);
					dostep.ZamknijPolaczenie();
				}
				catch (Exception ex)
				{
					// On any failure the transaction is rolled back and the form stays open, so
					// the user can retry or cancel.
					dostep.ZamknijTransakcje(false);
					dostep.ZamknijPolaczenie();
					OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
					return;
				}

			}
			else
			{
				//DODAWANIE
				try
				{
					dostep.OtworzPolaczenie();
					dostep.OtworzTransakcje();

					dane.kodSlownika = this.cntrl.kodSlownika;
					dane.kod = this.txtKod.Text;
					dane.nazwa = this.txtNazwa.Text;
					this.cntrl.IntDodaj(dane);

					CRMSlownikiJez.UsunWszystkoDlaSlownikKod(dane.kodSlownika, dane.kod);
					foreach (DataRow r in this.dsSlowniki.CRMSlownikiJez.Rows)
					{
						CRMSlownikiJez slJez = CRMSlownikiJez.DataRow2CRMSlownikiJez(r);
						slJez.Dopisz();
					}
					this.crmSlowniki = dane;
					dostep.ZamknijTransakcje(true);
					dostep.ZamknijPolaczenie();
				}
				catch (Exception ex)
				{
					dostep.ZamknijTransakcje(false);
					dostep.ZamknijPolaczenie();
					OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
					return;
				}
			}

			this.Close();
		}

		#region Jezyki
		/// <summary>
		/// A null ent means the translation dialog was cancelled, so nothing changes. When editing,
		/// the old row is removed first so the duplicate check does not match it. For example,
		/// renaming the EN translation keeps the key (dictionary, code, EN), which would otherwise
		/// be found and rejected.
		/// </summary>
		private void SetDataJez(CRMSlownikiJez ent, bool edycja = false, CRMSlownikiJez entOld = null)
		{
			if (ent == null)
			{
				return;
			}

			if (edycja)
			{
				DataRow r = this.dsSlowniki.CRMSlownikiJez.FindByKodSlownikaKodJezyk(entOld.kodSlownika, entOld.kod, entOld.jezyk);
				this.dsSlowniki.CRMSlownikiJez.RemoveCRMSlownikiJezRow((DSCRMSlowniki.CRMSlownikiJezRow)r);
			}

			if (this.dsSlowniki.CRMSlownikiJez.FindByKodSlownikaKodJezyk(ent.kodSlownika, ent.kod, ent.jezyk) != null)
			{
				OknaDialogowe.AsteriskSzablon("Tłumaczenie w tym języku juz istnieje", "Błąd");
				return;
			}
			this.dsSlowniki.CRMSlownikiJez.AddCRMSlownikiJezRow(ent.kodSlownika, ent.kod, ent.jezyk, ent.nazwa, ent.oper, ent.dataCzas.Value);
			this.bdsJezyki.DataSource = this.dsSlowniki;
			this.dgJezyki.DataSource = this.bdsJezyki;
		}
		#endregion
		#region InfraForm4Buttons
		private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
		{
			// Loads cntrl.crmSlowniki with the current and possibly unsaved field values before
			// cntrl.DodajJezyk runs.
			this.cntrl.crmSlowniki = new CRMSlowniki();
			this.cntrl.crmSlowniki.kodSlownika = this.cntrl.kodSlownika;
			this.cntrl.crmSlowniki.kod = this.txtKod.Text;
			this.cntrl.crmSlowniki.nazwa = this.txtNazwa.Text;
						
			// The row is remembered so the cursor can return to it after a cancel. If that row no
			// longer exists, setting Row throws and the cursor falls back to the last row.
			int idx = this.dgJezyki.Row;

			CRMSlownikiJez ent = cntrl.DodajJezyk(this);
			this.SetDataJez(ent);

			if (ent != null)
			{
				this.dgJezyki._UstawNaWierszu(new string[] { "KodSlownika", ent.kodSlownika, "Kod", ent.kod, "Jezyk", ent.jezyk });
			}
			else
			{
				try
				{
					this.dgJezyki.Row = idx;
				}
				catch
				{
					this.dgJezyki.Row = this.dgJezyki.Rows.Count - 1;
				}
			}
		}

		private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
		{
			if (this.dgJezyki._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
				return;
			}

			// Two separate conversions are made: entOld keeps the original key for finding the
			// row, while ent goes to ModyfikujJez, which may change it.
			CRMSlownikiJez entOld = CRMSlownikiJez.DataRow2CRMSlownikiJez(this.dgJezyki._BiezacyRekord);
			CRMSlownikiJez ent = CRMSlownikiJez.DataRow2CRMSlownikiJez(this.dgJezyki._BiezacyRekord);

			int idx = this.dgJezyki.Row;

			ent = cntrl.ModyfikujJez(ent, this);
			this.SetDataJez(ent, true, entOld);


			if (ent != null)
			{
				this.dgJezyki._UstawNaWierszu(new string[] { "KodSlownika", ent.kodSlownika, "Kod", ent.kod, "Jezyk", ent.jezyk });
			}
			else
			{
				try
				{
					this.dgJezyki.Row = idx;
				}
				catch
				{
					this.dgJezyki.Row = this.dgJezyki.Rows.Count - 1;
				}
			}
		}

		private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
		{
			if (this.dgJezyki._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
				return;
			}
			if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
				return;
			int idx = this.dgJezyki.Row;
			try
			{
				// Removes the row only from the local table. The database changes when OK saves.
				this.bdsJezyki.RemoveCurrent();
				try
				{
					this.dgJezyki.Row = idx;
				}
				catch
				{
					this.dgJezyki.Row = this.dgJezyki.Rows.Count - 1;
				}
			}
			catch
			{
				OknaDialogowe.UsuniecieNiePowiodloSie(this);
			}
		}
		#endregion
	}
}
