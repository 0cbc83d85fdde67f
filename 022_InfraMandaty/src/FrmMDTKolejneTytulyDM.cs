/*
 * Modal dialog that adds or edits one follow-on title record (number, amount, date) belonging to a
 * decision. Callers open it through Dopisz or Modyfikuj. Modyfikuj stores the edited record in
 * modyfikowany, which the Shown handler uses to fill the controls and the OK handler uses to
 * choose an update over an insert. On success the saved record is left in wartosc and DialogResult
 * is OK, while a database error keeps the dialog open.
 */
#pragma warning disable 1591
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Slowniki;
using Infra.Standardy;

namespace Infra.Mandaty
{
	public partial class FrmMDTKolejneTytulyDM : System.Windows.Forms.Form
	{
		// Dane
		private CntrlMDTKolejneTytuly cntrl;
		private Bezpieczenstwo.Uprawnienia upr;
		private MDTDecyzje decyzja;
		/// <summary>
		/// Holds the record written by the OK handler; the Anuluj handler sets it to null.
		/// </summary>
		public MDTKolejneTytuly wartosc;
		/// <summary>
		/// A non-null value switches the dialog to edit mode.
		/// </summary>
		public MDTKolejneTytuly modyfikowany;
		
		public FrmMDTKolejneTytulyDM(CntrlMDTKolejneTytuly cntrl, MDTDecyzje decyzja, Bezpieczenstwo.Uprawnienia upr)
		{
			this.cntrl = cntrl;
			this.upr = upr;
			this.decyzja = decyzja;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		
		public DialogResult Dopisz(System.Windows.Forms.IWin32Window parent)
		{
			this.Text = this.Text + "dopisywanie";
			return this.ShowDialog(parent);
		}
		
		public DialogResult Modyfikuj(MDTKolejneTytuly ent, System.Windows.Forms.IWin32Window parent)
		{
			this.Text = this.Text + "modyfikacja";
			this.modyfikowany = ent;
			return this.ShowDialog(parent);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if ( !InfraFormExtender.Validate(this) ) return;
			decimal kwota;
			// The amount is parsed from the control's text, so blank or non-numeric input stops
			// here with a warning and puts focus back on the field.
			if ( !decimal.TryParse(nudTytulKwotaDec.Text, out kwota) )
			{
				OknaDialogowe.WarningSzablon("Proszę wypełnić poprawną wartością pole: Tytuł - kwota tytułu.", Text, this);
				nudTytulKwotaDec.Select();
				return;
			}
			if ( modyfikowany != null )
			{
				MDTKolejneTytuly mod = new MDTKolejneTytuly( modyfikowany.nrDec, txtTytulNrTyt.Text, kwota, dtpTytulData.Value, upr.Login, DateTime.Now);
				try
				{
					// The old title number finds the row, so a changed number overwrites the
					// original record instead of adding a new one.
					mod.Modyfikuj(modyfikowany.nrTyt);
					this.wartosc = mod;
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				catch (Exception ex)
				{
					// On failure wartosc and DialogResult are not set, and the dialog stays open
					// for another try.
					OknaDialogowe.ModyfikacjaNiePowiodlaSie( this, ex );
				}
			}
			else
			{
				MDTKolejneTytuly nowy = new MDTKolejneTytuly( decyzja.nrDec, txtTytulNrTyt.Text, kwota, dtpTytulData.Value, upr.Login, DateTime.Now);
				try
				{
					nowy.Dopisz();
					this.wartosc = nowy;
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				catch (Exception ex)
				{
					OknaDialogowe.DodawanieNiePowiodloSie( this, ex );
				}
			}
		}

		private void btnAnuluj_Click(object sender, System.EventArgs e)
		{
			this.wartosc = null;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void FrmMDTDaneDodatkoweDM_Load(object sender, EventArgs e)
		{
			infraFormExtender1.ExtendForm();
		}

		private void FrmMDTDaneDodatkoweDM_Shown(object sender, EventArgs e)
		{
			if ( modyfikowany != null )
			{
				txtTytulNrTyt.Text = modyfikowany.nrTyt;
				nudTytulKwotaDec.Value = modyfikowany.kwotaTytul;
				// Rows read from the database may carry a null title date; the picker then keeps
				// its default.
				if ( modyfikowany.dataTytul.HasValue )
					dtpTytulData.Value = modyfikowany.dataTytul.Value;

				nudTytulKwotaDec.Select();
			}
			else
			{
				nudTytulKwotaDec.Select();
			}
		}
	}
}
