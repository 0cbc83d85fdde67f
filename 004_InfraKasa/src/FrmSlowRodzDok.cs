/*
 * Lets the user browse and maintain document-kind records for one register selected in a combo, or
 * for all registers at once. Loading and the edit dialog are delegated to the controller, which
 * carries shared state (syRejestru, fkRejestr, syRodzDok, bezEdycji) that the form sets before
 * calling DajDaneDoGrida or PokazSlownikDM. On Shown, registers are loaded into ds before any
 * register is selected. Every add, change or delete reloads the grid and then tries to restore the
 * selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Kontrolki;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.NFK;

namespace Infra.Kasa
{
	public partial class FrmSlowRodzDok :Form
	{

		Uprawnienia upr;
		CntrlSlowRodzajeDokumentow cntrl;

		internal FrmSlowRodzDok(Uprawnienia pUpr, CntrlSlowRodzajeDokumentow pCntrl)
		{
			InitializeComponent();
			ifeExtender.ExtendForm();

			upr = pUpr;
			cntrl = pCntrl;
		}
		
		/// <summary>
		/// If DajRejestry returns false the form closes without any further setup; a preset
		/// syRejestru must exist in the loaded register table or the form closes with an error.
		/// </summary>
		private void FrmSlowRodzDok_Shown(object sender, EventArgs e){
			if (!upr.CzyUprawniony("KA", "KONFIG", "DOKUM", "EDYCJA"))
				infraForm4Buttons.Enabled = false;

			if (!cntrl.DajRejestry(ds))
			{
				Close();
				return;
			}
			if (cntrl.tylkoWybranyRejestr)
			{
				cbRejestry.SelectedValue = cntrl.wybranyRejestr;
				cbRejestry.Enabled = false;
			}
			else
				cbRejestry.SelectedIndex = 0;
			if (cntrl.syRejestru != null && cntrl.syRejestru.Length > 0)
			{
				// The two-value key means the register table is keyed by period and register
				// symbol together.
				if (ds.FKRejestry.Rows.Contains(new object[]{cntrl.okresO.okresO, cntrl.syRejestru}))
					cbRejestry.SelectedValue = cntrl.syRejestru;
				else
				{
					MessageBox.Show("W wybranym okresie obrachunkowym brak definicji podanego rejestru lub operator nie ma uprawnień do żadnego z rejestrów dotyczących kasy", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					Close();
					return;
				}
			}
		}

		private void DajDane()
		{
			cntrl.DajDaneDoGrida(ds);
		}  

		/// <summary>
		/// On any exception, for example text that matches no register, only syRejestru and the two
		/// text boxes are cleared; the grid is not reloaded.
		/// </summary>
		private void cbRejestry_TextChanged(object sender, EventArgs e)
		{
			try
			{
				FKRejestry fkR = FKRejestry.DajObiekt(cntrl.okresO.okresO, cbRejestry.Text);
				cntrl.syRejestru = fkR.syRejestru;
				tbWaluta.Text = fkR.syWaluty;
				tbNazwaRejestru.Text = fkR.nzRejestru;
				cntrl.fkRejestr = fkR;
				DajDane();
			}
			catch
			{
				cntrl.syRejestru = null;
				tbWaluta.Text = "";
				tbNazwaRejestru.Text = "";
			}
		}

		/// <summary>
		/// Checking switches to a read-only view across all registers: the register panel and edit
		/// buttons are hidden, btnPokaz is shown, and the register and document-kind filters are
		/// nulled before reloading. Unchecking reads the register back from the combo text.
		/// </summary>
		private void cbWszyskieKasy_CheckedChanged(object sender, EventArgs e)
		{
			panel2.Visible = !cbWszyskieKasy.Checked;
			infraForm4Buttons.Visible = !cbWszyskieKasy.Checked;
			btnPokaz.Visible = cbWszyskieKasy.Checked;
			cntrl.bezEdycji = cbWszyskieKasy.Checked;
			if (cbWszyskieKasy.Checked)
			{
				cntrl.fkRejestr = null;
				cntrl.syRejestru = null;
				cntrl.syRodzDok = null;
				DajDane();
			}
			else
			{
				var fkR = FKRejestry.DajObiekt(cntrl.okresO.okresO, cbRejestry.Text);
				cntrl.syRejestru = fkR.syRejestru;
				tbWaluta.Text = fkR.syWaluty;
				tbNazwaRejestru.Text = fkR.nzRejestru;
				cntrl.fkRejestr = fkR;
				DajDane();
			}
		}

		private void checkFiltr_CheckedChanged(object sender, EventArgs e)
		{
			dg._WidocznyWierszFiltra = checkFiltr.Checked;
		}

		/// <summary>
		/// After the dialog, a non-null syRodzDok moves the grid to that record; otherwise the old
		/// row index is restored, falling back to the last row if that assignment throws.
		/// </summary>
		private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
		{
			int pozycja = dg.Row;
			Boolean czyAnulowano = cntrl.PokazSlownikDM(false);
			DajDane();
			if (cntrl.syRodzDok != null)
				dg._UstawNaWierszu("SyRodzDokumentu", cntrl.syRodzDok);
			else
			{
				try
				{
					dg.Row = pozycja;
				}catch{
					dg.Row = dg.Rows.Count - 1;
				}
			}
		}

		private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
		{
			if (dg._BiezacyRekordIndeks == -1)
			{
				Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
				return;
			}
			KASASlowRodzajeDok slRD = KASASlowRodzajeDok.DajObiekt(dg._BiezacyRekord["SyRodzDokumentu"].ToString());
			int pozycja = dg.Row;
			cntrl.syRodzDok = slRD.syRodzDokumentu;
			// In the all-registers view the selected row's own register is set on the controller
			// only for the dialog and cleared afterwards, so the reload stays unfiltered.
			if (cntrl.bezEdycji)
			{
				cntrl.syRejestru = dg._BiezacyRekord["SyRejestru"].ToString();
				cntrl.fkRejestr = FKRejestry.DajObiekt(cntrl.okresO.okresO, cntrl.syRejestru);
			}
			Boolean czyAnulowano = cntrl.PokazSlownikDM(true);
			if (cntrl.bezEdycji)
			{
				cntrl.syRejestru = null;
				cntrl.fkRejestr = null;
			}
			DajDane();
			if (cntrl.syRodzDok != null)
				dg._UstawNaWierszu("SyRodzDokumentu", cntrl.syRodzDok);
			else
			{
				try
				{
					dg.Row = pozycja;
				}
				catch
				{
					dg.Row = dg.Rows.Count - 1;
				}
			}
		}

		private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
		{
			if (dg._BiezacyRekordIndeks == -1)
			{
				Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
				return;
			}

			int pozycja = dg.Row;
			KASASlowRodzajeDok slRD = KASASlowRodzajeDok.DajObiekt(dg._BiezacyRekord["SyRodzDokumentu"].ToString());
			// Deletion is refused while any cash document uses this symbol, and proceeds only
			// after the user confirms.
			if (KASADokumentyNaglowki.CzyIstniejeSyRodzDokumentu(slRD.syRodzDokumentu))
			{
				MessageBox.Show("Usuwanie niemożliwe - wystawiono już dokumenty kasowe dla tego symbolu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			if (Standardy.OknaDialogowe.Usunac(this) != DialogResult.Yes)
				return;
			// This local DataSet holds the dependent KASARodzajeDok rows; they are deleted before
			// the dictionary record, all inside one transaction that is rolled back if any delete
			// throws.
			DataSet ds = new DataSet();
			KASARodzajeDok.DajSyRodzDok(slRD.syRodzDokumentu, ds);
			KASARodzajeDok.SetBaza(upr.DajDostepBd());
			KASASlowRodzajeDok.SetBaza(upr.DajDostepBd());
			upr.DajDostepBd().OtworzPolaczenie();
			upr.DajDostepBd().OtworzTransakcje();
			try
			{
				for (int i = 0; i < ds.Tables["KASARodzajeDok"].Rows.Count; i++)
					KASARodzajeDok.DataRow2KASARodzajeDok(ds.Tables["KASARodzajeDok"].Rows[i]).Usun();
				slRD.Usun();
				upr.DajDostepBd().ZamknijTransakcje(true);
			}
			catch
			{
				Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this);
				upr.DajDostepBd().ZamknijTransakcje(false);
			}
			upr.DajDostepBd().ZamknijPolaczenie();
			DajDane();
			try
			{
				dg.Row = pozycja;
			}
			catch
			{
				dg.Row = dg.Rows.Count - 1;
			}
		}

		/// <summary>
		/// Double-clicking a row opens the same change dialog as the Change button.
		/// </summary>
		private void dg_DoubleClick(object sender, EventArgs e)
		{
			infraForm4Buttons_ZmienClick(sender, e);
		}

		/// <summary>
		/// Visible only in the all-registers view, where it stands in for the hidden Change button.
		/// </summary>
		private void btnPokaz_Click(object sender, EventArgs e)
		{
			infraForm4Buttons_ZmienClick(sender, e);
		}

	}
}
