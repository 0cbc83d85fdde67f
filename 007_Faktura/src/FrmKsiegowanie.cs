/*
 * Dialog that takes an issue-date range within one month, a register range and an invoice number
 * range, and passes them to the controller to post invoices and then corrections. When shown, it
 * loads two separate copies of the register list, leaving out the controller's two rent registers,
 * and sets defaults: current month to date, first to last register, numbers 1 to 999999. On OK it
 * validates input and refuses the batch if any non-positive invoice has no positions. When a
 * global parameter asks for it, it clears export tables before posting and exports text
 * afterwards, then closes.
 */
#region Using

using System;
using System.Data;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Okres;

#endregion

namespace Faktura
	{
	public partial class FrmKsiegowanie : Form
		{
		#region --- Pola I WLASNOSCI ---

		#region - wskazania
		/// <summary>
		/// Supplies the excluded register codes and performs the posting; set by the caller.
		/// </summary>
		private CtrlKsiegowanie ctrl;

		#endregion

		#region - inne

		private Uprawnienia upr;

		#endregion


		#endregion

		#region	--- konstruktor ---

		internal FrmKsiegowanie(Uprawnienia pUpr, CtrlKsiegowanie pCtrl)
			{
			InitializeComponent();
			ctrl = pCtrl;
			upr = pUpr;
			ifeExtender.ExtendForm();
			}
		#endregion


		#region --- Metody ---

		private void FrmKsiegowanie_Shown(object sender, EventArgs e)
			{
			lblSlad.Text = "";
			dateOD.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			dateDO.Value = DateTime.Today.Date;
			// Each combo has its own dataset and binding source, so choosing a register in one
			// does not move the other's selection.
			FARejFakt.DajWszystkoBezWskazanych(new string[] { ctrl.vRejCzynsz, ctrl.vKorCzynsz }, dsRejFaktOD);
			FARejFakt.DajWszystkoBezWskazanych(new string[] { ctrl.vRejCzynsz, ctrl.vKorCzynsz }, dsRejFaktDO);
			cbxRejOd.SelectedIndex = 0;
			cbxRejDo.SelectedIndex = bdsDO.Count - 1;
			tbxNrOd.Text = "1";
			tbxNrDo.Text = "999999";

			try
				{
				// Any exception while reading this parameter is swallowed, leaving pasDrogi at its
				// previous value.
				ctrl.pasDrogi = FAParGlob.DajObiekt("PASDROGI_KK").wartoscParam.ToUpper() == "TRUE";
				}
			catch 
				{  }
			}

		private void btnAnuluj_Click(object sender, EventArgs e)
			{
			Close();
			}

		private void btnOk_Click(object sender, EventArgs e)
			{
			// sprawdzenie wartości numerów
			int nrOD = 0;
			// A blank field keeps these defaults. Non-numeric or out-of-range text stops with an
			// error.
			int nrDO = 999999;
			try
				{
				if (!string.IsNullOrWhiteSpace(tbxNrOd.Text))
					{
					nrOD = int.Parse(tbxNrOd.Text);
					}
				}
			catch
				{
				MessageBox.Show("Błędny numer OD", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
				}
			try
				{
				if (!string.IsNullOrWhiteSpace(tbxNrDo.Text))
					{
					nrDO = int.Parse(tbxNrDo.Text);
					}
				}
			catch
				{
				MessageBox.Show("Błędny numer DO", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
				}
			// Example: 5 March to 2 April is rejected because the months differ, even though the
			// span is under a month.
			if (dateOD.Value.Month != dateDO.Value.Month || dateOD.Value.Year != dateDO.Value.Year)
				{
				MessageBox.Show("Księgować mozna tylko w ramach jednego miesiąca.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
				}
			DataSet ds = new DataSet();
			FAFaktNag.DajNiezaksiegowaneBezCzynszu(dateOD.Value, dateDO.Value, cbxRejOd.Text, cbxRejDo.Text, nrOD, nrDO, ds, ctrl.vRejCzynsz);
			bool bezzera = false;
			// The loop stops at the first invoice whose amount is zero or negative and has no
			// positions. Such invoices that do have positions pass.
			for (int i = 0; i < ds.Tables["FAFaktNag"].Rows.Count && bezzera == false; i++)
				{
				FAFaktNag f = FAFaktNag.DataRow2FAFaktNag(ds.Tables["FAFaktNag"].Rows[i]);
				if (f.walutaKwota.Value <= 0)
					{
					bezzera = !FAFaktPoz.CzySaPozycje(f.rejestrFaktur, f.nrFaktury.Value, f.rokSprzedazy.Value, f.miesiacSprzedazy.Value);
					}
				}
			if (bezzera == true)
				{
				MessageBox.Show("Występują faktury o zerowej wartości - księgowanie niemożliwe", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
				}

			FAParGlob parametr = FAParGlob.DajObiekt("FKIDOKDODEXPTXT");
			bool expTyptext = false;
			try
				{
				// A missing or unparsable value leaves the export off.
				expTyptext = bool.Parse(parametr.wartoscParam);
				}
			catch
				{ 
				}				

			if (expTyptext == true)
				{
				ctrl.WyczyscXIDokDoDXIPozDoD();
				}

			int skKs = 0;
			int skKr = 0;
			try
				{
				// Invoices are posted before corrections, and both calls receive lblSlad.
				skKs = ctrl.KsiegowanieFaktur(dateOD.Value, dateDO.Value, cbxRejOd.SelectedValue.ToString(), cbxRejDo.SelectedValue.ToString(), nrOD, nrDO, lblSlad);
				skKr = ctrl.KsiegowanieKorekt(dateOD.Value, dateDO.Value, cbxRejOd.SelectedValue.ToString(), cbxRejDo.SelectedValue.ToString(), nrOD, nrDO, lblSlad);
				MessageBox.Show("Dokumenty zostały przekazane do dekretacji. " + Environment.NewLine + skKs.ToString("#####0") + " faktur," + Environment.NewLine + skKr.ToString("#####0") + " korekt", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			catch (Exception ex)
				{
				MessageBox.Show("Przekazanie nie powiodło się. " + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			// The text export still runs if posting threw, because the catch only shows a message.
			if (expTyptext == true)
				{
				ctrl.WysylkaDoTxt();
				}

			Close();
			}
		#endregion

		}
	}
