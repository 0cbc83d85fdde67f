/*
 * Looks up places matching the typed text through the Services client, lists them in the grid and,
 * on Ok, finds or creates the voivodeship, county, commune and town records in the local
 * dictionaries. The form's Shown event starts the first search; RefreshData locks the controls and
 * calls DajMiejscowosciAsync, and Svc_DajMiejscowosciCompleted fills the rows and then unlocks the
 * controls through ZakonczWczytywanie. btnOk_Click saves only the selected row and exposes what it
 * resolved through the DaneWprowadzone properties.
 */
using System;
using Infra.FrameworkExtensions.StringExtensions;
using System.Data;
using System.Windows.Forms;

using Infra.GarmeTor.pl.infra.services;

using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor {
public partial class FrmMiastaZInternetu : Form {

	CntrlXSlMiast cntrl;
	Uprawnienia upr;

	/// <summary>
	/// Holds Szukaj's state from before a load, for restoring it afterwards; both callers disable
	/// Szukaj first, so it comes back off after a successful load.
	/// </summary>
	bool szukajEnabled;

	public XSlGmin DaneWprowadzoneGmina { get; set; }
	public XSlPow DaneWprowadzonePowiat { get; set; }
	public XSlWoj DaneWprowadzoneWojewodztwo { get; set; }
	
	public XSlMiast DaneWprowadzoneMiasto { get; set; }

	string miejscowosc = "";

	/// <summary>
	/// When nrMiasta is given, Ok updates that town's commune instead of looking the town up by
	/// commune and name.
	/// </summary>
	public FrmMiastaZInternetu(Uprawnienia upr, CntrlXSlMiast cntrl, string miejscowosc, string komentarz = "", int? nrMiasta = null) {
		InitializeComponent();
		this.cntrl = cntrl;
		this.upr = upr;
		this.miejscowosc = miejscowosc;

		lblKomentarz.Text = komentarz;

		this.nrMiasta = nrMiasta;
	}
	
	int? nrMiasta = null;

	/// <summary>
	/// Setting the text raises TextChanged, which may enable Szukaj, so the next line turns it off
	/// again.
	/// </summary>
	private void FrmMiastaZInternetu_Shown(object sender, EventArgs e) {
		txtMiejscowosc.Text = miejscowosc;
		btnSzukaj.Enabled = false;
		RefreshData();
	}

	/// <summary>
	/// Each call uses a new Services instance, whose handler is removed again in the completion
	/// handler.
	/// </summary>
	private void RefreshData() {
		ds.XSlMiast.Clear();

		szukajEnabled = btnSzukaj.Enabled;
		lblLoading.Visible = true;
		prgLoading.Visible = true;
		prgLoading.LoadingCircleControl.Active = true;
		txtMiejscowosc.Enabled = false;
		btnOk.Enabled = false;

		btnSzukaj.Enabled = false;
		Services svc = new Services();
		svc.DajMiejscowosciCompleted += new DajMiejscowosciCompletedEventHandler(Svc_DajMiejscowosciCompleted);
		svc.DajMiejscowosciAsync(txtMiejscowosc.Text);
	}

	void Svc_DajMiejscowosciCompleted(object sender, DajMiejscowosciCompletedEventArgs e) {
		Services svc = (Services)sender;
		svc.DajMiejscowosciCompleted -= Svc_DajMiejscowosciCompleted;
		if (e.Error != null) {
			// Re-enables Szukaj only for text of three or more characters, the same rule as
			// txtMiejscowosc_TextChanged.
			ZakonczWczytywanie(txtMiejscowosc.Text.Length >= 3);
			Standardy.OknaDialogowe.ErrorSzablon("Nie udało się pobrać miejscowości", e.Error);
			return;
		}
		PodzialAdministracyjny[] wynik = e.Result;
		dg.Redraw = false;

		// One connection serves every dictionary lookup in the loop and is closed after it.
		upr.DajDostepBd().OtworzPolaczenie();

		for (int i = 0; i < wynik.Length; i++) {
			PodzialAdministracyjny item = wynik[i];

			// Tries the name as given, then in upper case; if both miss, builds an XSlWoj without
			// saving it, so that the county lookup still has a syWoj.
			XSlWoj woj = XSlWoj.DajObiektNazwa(item.wojewodztwo);
			if (woj == null)
				woj = XSlWoj.DajObiektNazwa(item.wojewodztwo.ToUpper());
			if (woj == null)
				woj = new XSlWoj(item.wojewodztwo.ToUpper(), "", "", item.wojewodztwo.Left(2).ToUpper(), upr.Login, DateTime.Now);

			XSlPow pow = XSlPow.GetByRegionAndName(woj.syWoj, item.powiat);
			// Falls back to the "m." form, and item.powiat takes the prefix only when that lookup
			// succeeds. For example, "Kraków" becomes "m.Kraków" in the grid row.
			if (pow == null) {
				pow = XSlPow.GetByRegionAndName(woj.syWoj, "m." + item.powiat);
				if (pow != null)
					item.powiat = "m." + item.powiat;
			}
			// Unsaved objects with -1 only feed the next lookup; nothing is saved while listing,
			// unlike in btnOk_Click.
			if (pow == null)
				pow = new XSlPow(item.powiat, woj.syWoj, -1, "", "", upr.Login, DateTime.Now);

			XSlGmin gmi = XSlGmin.DajObiekt(pow.lpPow, item.gmina);
			if (gmi == null) {
				gmi = XSlGmin.DajObiekt(pow.lpPow, "m." + item.gmina);
				if (gmi != null)
					item.gmina = "m." + item.gmina;
			}
			if (gmi == null)
				gmi = new XSlGmin(item.gmina, "", -1, pow.lpPow, "", upr.Login, DateTime.Now);

			// The stored gmina and powiat may carry the "m." prefix, which lets btnOk_Click find
			// the same records by name. DoEvents lets the UI repaint between rows.
			ds.XSlMiast.AddXSlMiastRow((short)i, item.miejscowosc, XSlMiast.ComputeKeyName(item.miejscowosc), "PL", item.gmina, item.powiat, item.wojewodztwo.ToUpper(), item.miasto ? "M" : "W");
			Application.DoEvents();
		}

		upr.DajDostepBd().ZamknijPolaczenie();

		ZakonczWczytywanie(szukajEnabled);

		dg.Redraw = true;
	}

	private void ZakonczWczytywanie(bool szukaj) {
		lblLoading.Visible = false;
		prgLoading.Visible = false;
		txtMiejscowosc.Enabled = true;
		btnOk.Enabled = true;
		btnSzukaj.Enabled = szukaj;
		prgLoading.LoadingCircleControl.Active = false;
	}

	private void btnAnuluj_Click(object sender, EventArgs e) {
		this.DialogResult = DialogResult.Cancel;
	}
	private void btnOk_Click(object sender, EventArgs e) {
		// Rows.Fixed is 2, so a Row of 0 or 1 means no data row is selected.
		if (dg.Row < dg.Rows.Fixed) {
			Automaty.InfraToastNotifier.Ostrzezenie("Nie wybrano żadnej pozycji", "");
			return;
		}
		try {
			DSXSlMiastKontrolka.XSlMiastRow row = (DSXSlMiastKontrolka.XSlMiastRow)((DataRowView)bds.Current).Row;

			XSlMiast miasto = null;
			// Each missing level is saved with Dopisz and then read back by name, so the later
			// steps use the stored record.
			XSlWoj woj = XSlWoj.DajObiektNazwa(row.Wojewodztwo);
			if (woj == null)
				woj = XSlWoj.DajObiektNazwa(row.Wojewodztwo.ToUpper());
			if (woj == null) {
				woj = new XSlWoj(row.Wojewodztwo.ToUpper(), "", "", row.Wojewodztwo.Substring(0, 2).ToUpper(), upr.Login, DateTime.Now);
				woj.Dopisz();
				woj = XSlWoj.DajObiektNazwa(row.Wojewodztwo.ToUpper());
			}
			XSlPow pow = XSlPow.GetByRegionAndName(woj.syWoj, row.Powiat);
			if (pow == null) {
				pow = new XSlPow(row.Powiat, woj.syWoj, new XSlPow().DajNumerKolejny(), "", "", upr.Login, DateTime.Now);
				pow.Dopisz();
				pow = XSlPow.GetByRegionAndName(woj.syWoj, row.Powiat);
			}
			XSlGmin gmi = XSlGmin.DajObiekt(pow.lpPow, row.Gmina);
			if (gmi == null) {
				gmi = new XSlGmin(row.Gmina, "", new XSlGmin().DajNumerKolejny(), pow.lpPow, "", upr.Login, DateTime.Now);
				gmi.Dopisz();
				gmi = XSlGmin.DajObiekt(pow.lpPow, row.Gmina);
			}
			
			XSlMiast mia = null;
			if(nrMiasta.HasValue)
				mia = XSlMiast.GetByNumber(nrMiasta.Value);
			else
				mia = XSlMiast.GetByCommuneAndName(gmi.lpGmina, row.NMiasta);
			
			// Stores at most the first 30 characters of the name, while the key name comes from
			// the full name.
			if (mia == null) {
				miasto = new XSlMiast(new XSlMiast().DajNumerKolejny(), row.NMiasta.Left(30), gmi.lpGmina, XSlMiast.ComputeKeyName(row.NMiasta), "PL", "", "", row.Komentarz[0], upr.Login, DateTime.Now);
				cntrl.IntDodaj(miasto);
				Automaty.InfraToastNotifier.Sukces("Miejscowość " + row.NMiasta.Left(30) + " dopisana", "");
			} else {
				// Without nrMiasta, an existing town is left unchanged.
				if (nrMiasta.HasValue)
				{
					mia.lpGmina = gmi.lpGmina;
					mia.dataCzas = DateTime.Now;
					mia.oper = upr.Login;
					mia.Update();
					Automaty.InfraToastNotifier.Sukces("Uzupełniono podział administracyjny", "");
				}
				else
					Automaty.InfraToastNotifier.Informacja("Miejscowość " + row.NMiasta.Left(30) + " już istnieje w bazie", "");
			}
			// DaneWprowadzoneMiasto is set only for a newly created town and stays null otherwise.
			DaneWprowadzoneGmina = gmi;
			DaneWprowadzonePowiat = pow;
			DaneWprowadzoneWojewodztwo = woj;
			DaneWprowadzoneMiasto = miasto;

			this.DialogResult = DialogResult.OK;
			this.Close();
		} catch (Exception ex) {
			Standardy.OknaDialogowe.ErrorSzablon("Nie udało się dopisać miejscowości", ex);
		}
	}
	/// <summary>
	/// Only enables Szukaj: for example, "Kra" turns it on, and only a search or load turns it off.
	/// </summary>
	private void txtMiejscowosc_TextChanged(object sender, EventArgs e) {
		if (txtMiejscowosc.Text.Length >= 3) {
			btnSzukaj.Enabled = true;
		}
	}
	private void btnSzukaj_Click(object sender, EventArgs e) {
		btnSzukaj.Enabled = false;
		miejscowosc = txtMiejscowosc.Text;
		RefreshData();
	}
}

}
