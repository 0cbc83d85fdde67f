/*
 * Dialog for adding or editing one correspondence entry of a decision. Dopisz or Modyfikuj appends
 * the title suffix and, for editing, stores the entry before ShowDialog. Load fills the subject
 * list, and Shown copies the edited entry into the fields. OK validates, writes a new
 * MDTKorespondencja to the database and keeps it in wartosc, closing only on success.
 */
using Infra.Mandaty.Properties;
using System;
using System.Linq;
using System.Linq.CustomExtensions;

namespace Infra.Mandaty
{
	public partial class FrmMDTKorespondencjaDM : System.Windows.Forms.Form
	{
		public MDTKorespondencja wartosc;
		public MDTKorespondencja modyfikowany;
        private CntrlMDTKorespondencja cntrl;
        private Infra.Bezpieczenstwo.Uprawnienia upr;
		private MDTDecyzje decyzja;
		
		/// <summary>
		/// Maps the two radio buttons to a direction code. Setting 'O' checks Odebrana and any
		/// other char checks Wysłana; reading gives 'O' or 'W'.
		/// </summary>
		char Kierunek
		{
			set
			{
				if (value == 'O')
					rdbOdebrana.Checked = true;
				else
					rdbWyslana.Checked = true;
			}
			get
			{
				if (rdbOdebrana.Checked)
					return 'O';
				else
					return 'W';
			}
		}

		public FrmMDTKorespondencjaDM(CntrlMDTKorespondencja cntrl, MDTDecyzje decyzja, Infra.Bezpieczenstwo.Uprawnienia upr)
		{
			this.cntrl = cntrl;
			this.upr = upr;
			this.decyzja = decyzja;
			InitializeComponent();
		}

		public System.Windows.Forms.DialogResult Dopisz(System.Windows.Forms.IWin32Window parent)
		{
            Text += "dopisywanie";
			return ShowDialog(parent);
		}

		public System.Windows.Forms.DialogResult Modyfikuj(MDTKorespondencja ent, System.Windows.Forms.IWin32Window parent)
		{
            Text += "modyfikacja";
			// Must be set before ShowDialog, since the Shown handler and the OK branch test it to
			// choose edit mode.
			modyfikowany = ent;
			return ShowDialog(parent);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!Infra.Formy.InfraFormExtender.Validate(this))
				return;

			if (modyfikowany != null)
			{
				// Editing keeps the entry's nrDec and nrKol so Modyfikuj targets the same record;
				// the time stamp and login are refreshed.
				MDTKorespondencja wartosc = new MDTKorespondencja(modyfikowany.nrDec, modyfikowany.nrKol, cmbPodmiot.Text,
					dtpData.Value, Kierunek, txtTemat.Text, txtTresc.Text, System.DateTime.Now, upr.Login);
				try
				{
					wartosc.Modyfikuj();
					this.wartosc = wartosc;
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				}
				catch (Exception ex)
				{
					// On failure the message is shown and the dialog stays open with the user's
					// input intact.
					Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
				}
			}
			else
			{
				// A new entry gets its nrKol from DajNrKol for this decision.
				MDTKorespondencja wartosc = new MDTKorespondencja(decyzja.nrDec, MDTKorespondencja.DajNrKol(decyzja.nrDec), cmbPodmiot.Text,
					dtpData.Value, Kierunek, txtTemat.Text, txtTresc.Text, System.DateTime.Now, upr.Login);
				try
				{
					wartosc.Dopisz();
					this.wartosc = wartosc;
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				}
				catch (Exception ex)
				{
					Infra.Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
				}
			}
		}

		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			wartosc = null;
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
		
		private void FrmMDTDaneDodatkoweDM_Load(object sender, EventArgs e)
		{
			string[] podmioty;

			podmioty = MDTKorespondencja.DajPodmioty();
			if (podmioty != null)
				podmioty.ForEach(s => cmbPodmiot.Items.Add(s));
			infraFormExtender1.ExtendForm();
		}
		
		private void FrmMDTDaneDodatkoweDM_Shown(object sender, EventArgs e)
		{
			if (modyfikowany != null)
			{
				txtTemat.Text = modyfikowany.temat;
				dtpData.Value = modyfikowany.data.Value;
				cmbPodmiot.Text = modyfikowany.podmiot;
				Kierunek = modyfikowany.kierunek.Value;
				txtTresc.Text = modyfikowany.tekst;
			}
			else
				dtpData.Value = DateTime.Today;
			txtTemat.Select();
		}

		private void cmbPodmiot__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
		{
			// More than 128 characters is a critical error, so Validate fails and OK does nothing.
			if (cmbPodmiot.Text.Length > 128)
			{
				e.CriticalError = true;
				e.ErrorMessage = "Tekst przekracza długość 128 znaków. Proszę skrócić";
			}
		}
	}
}
