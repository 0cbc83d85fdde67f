/*
 * Shows one contractor's WZ operations in a grid bound to a DSGazety dataset and lets the user
 * add, change, delete and print them or issue an invoice, with most data work handed to the
 * CntrlGazety passed in. After each add, change or delete, the dataset is refilled through
 * DajOperacjeKontrahenta and the grid cursor is restored to the returned record, else to the
 * remembered row, else to the last row. Change and delete stop early when the operation's
 * wystawionaFaktura flag is set.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra;
using Infra.Standardy;
using Infra.GarmeTor;

namespace Faktura.FendaRo
{
	public partial class FrmKartotekaGazet : Form
	{
		private CntrlGazety cntrl;
		private Uprawnienia upr;

		/// <summary>
		/// The controller is kept for the form's lifetime and is also handed to the print form, so
		/// its fields (xSySlow, xSyKth, faGOperac) are state shared between the two forms.
		/// </summary>
		public FrmKartotekaGazet(Uprawnienia pUpr, CntrlGazety pCntrl)
		{
			InitializeComponent();
			cntrl = pCntrl;
			upr = pUpr;

			infraFormExtender1.ExtendForm();
		}

		private void btnPowrót_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void FrmKartotekaGazet_Shown(object sender, EventArgs e)
		{
			// The data and the contractor labels are filled on Shown, not in the constructor; the
			// label joins xSySlow and xSyKth with no separator between them.
			cntrl.DajOperacjeKontrahenta(ds);
			XSlKth slKth = XSlKth.DajObiekt(cntrl.xSySlow, cntrl.xSyKth);
			lblKth1.Text = "Kontrahent: " + cntrl.xSySlow + cntrl.xSyKth + " " + slKth.DajNazwePelna();
			lblKth2.Text = slKth.DajAdres();
		}

		/// <summary>
		/// WZ
		/// </summary>
		private void btnWZDopisz_Click(object sender, EventArgs e)
		{
			// zapamietaj element
			int el = dgMain.Row;
			// WZDopisz returns the new operation or null; the dataset is refilled in both cases so
			// the grid matches the stored data.
			FAGOperac f = cntrl.WZDopisz(this);
			cntrl.DajOperacjeKontrahenta(ds);
			if (f != null)
				dgMain._UstawNaWierszu("Rok", f.rok.ToString(),
					"Numer", f.numer.ToString());
			else
			{
				try
				{
					// jezeli dopisywanie sie nie powiodlo
					dgMain.Row = el;
				}
				catch // jezeli blad - przejdz na ostatnia pozycje
				{
					// If setting the remembered row throws, for example because the refilled list
					// is shorter, the cursor goes to the last row, Rows.Count - 1.
					dgMain.Row = dgMain.Rows.Count - 1;
				}
			}
		}

		private void btnWZZmien_Click(object sender, EventArgs e)
		{
			// An index of -1 means the grid has no current record.
			if (dgMain._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
				return;
			}
			try
			{
				// The operation is looked up by four values from the current row: Rok, Numer,
				// SymbDok and NrDokum. A parse failure falls into the outer catch and shows the
				// generic failure dialog.
				FAGOperac fp = FAGOperac.DajObiekt(int.Parse(dgMain._BiezacyRekord["Rok"].ToString()),
				int.Parse(dgMain._BiezacyRekord["Numer"].ToString()),
				dgMain._BiezacyRekord["SymbDok"].ToString(),
				int.Parse(dgMain._BiezacyRekord["NrDokum"].ToString()));
				if (fp.wystawionaFaktura.Value)
				{
					MessageBox.Show(
					"Dla tego dokumentu została już wystawiona faktura." +
					Environment.NewLine + "Modyfikacja niemożliwa.", "Uwaga",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				int el = dgMain.Row; // zapamietaj element
				// WZZmien returns the changed operation or null; a non-null result is reselected
				// in the grid by Rok and Numer.
				fp = cntrl.WZZmien(fp, this);
				cntrl.DajOperacjeKontrahenta(ds);
				if (fp != null)
					dgMain._UstawNaWierszu("Rok", fp.rok.ToString(),
						"Numer", fp.numer.ToString());
				else
				{
					try
					{
						// jezeli modyfikacja sie nie powiodla
						dgMain.Row = el;
					}
					catch // jezeli blad - przejdz na ostatnia pozycje
					{
						dgMain.Row = dgMain.Rows.Count - 1;
					}
				}
			}
			catch
			{
				OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
			}
		}

		private void btnWZUsun_Click(object sender, EventArgs e)
		{
			if (dgMain._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
				return;
			}
			try
			{
				FAGOperac fp = FAGOperac.DajObiekt(int.Parse(dgMain._BiezacyRekord["Rok"].ToString()),
				int.Parse(dgMain._BiezacyRekord["Numer"].ToString()),
				dgMain._BiezacyRekord["SymbDok"].ToString(),
				int.Parse(dgMain._BiezacyRekord["NrDokum"].ToString()));

				if (fp.wystawionaFaktura.Value)
				{
					MessageBox.Show(
					"Dla tego dokumentu została już wystawiona faktura." +
					Environment.NewLine + "Usuwanie jest niemożliwe.", "Uwaga",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				DialogResult drez = MessageBox.Show("Usunąc operację?", "Zdecyduj",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				// Any answer but Yes ends here, before anything is deleted.
				if (drez != DialogResult.Yes) return;

				int el = dgMain.Row; // zapamietaj element
				cntrl.WZUsun(fp);
				cntrl.DajOperacjeKontrahenta(ds);
				try
				{
					dgMain.Row = el;
				}
				catch // jezeli blad - przejdz na ostatnia pozycje
				{
					dgMain.Row = dgMain.Rows.Count - 1;
				}
			}
			catch
			{
				OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
			}
		}

		private void btnWZDrukuj_Click(object sender, EventArgs e)
		{
			if (dgMain._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
				return;
			}
			try
			{
				// The print form reads the operation from cntrl.faGOperac, so it must be set
				// before that form is created; Show(this) opens it modeless, owned by this form.
				cntrl.faGOperac = FAGOperac.DajObiekt(int.Parse(dgMain._BiezacyRekord["Rok"].ToString()),
				int.Parse(dgMain._BiezacyRekord["Numer"].ToString()),
				dgMain._BiezacyRekord["SymbDok"].ToString(),
				int.Parse(dgMain._BiezacyRekord["NrDokum"].ToString()));
				FrmKartotekaGazetDrukujWZ fr = new FrmKartotekaGazetDrukujWZ(upr, cntrl);
				fr.Show(this);
			}
			catch (Exception bl)
			{
				MessageBox.Show(bl.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnFakturaWystaw_Click(object sender, EventArgs e)
		{
			// The invoice is built from the dataset as currently loaded; the grid is not refilled
			// afterwards.
			cntrl.FakturaZGazet(this, ds);
		}

		private void btnFakturaPrzydziel_Click(object sender, EventArgs e)
		{
		}
	}
}
