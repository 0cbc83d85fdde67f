/*
 * Generates "DOT" charge records (CZNaliczeniaMc) for one chosen month and year from the subsidy
 * rows of that month. The constructor preselects a month that falls within the company period from
 * CntrlXOkresy. Shown closes the form if the "DOT" charge component is not defined. Przelicz first
 * deletes the month's DOT charges that have no document number, then loads the month's CZDoplaty
 * rows and adds one charge per row whose tenant is found and which has no charge yet. The form
 * closes after the run, whether it succeeds or fails.
 */
namespace Infra.Czynsze
{
	using System;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infra.Formy;
	using Infra.GarmeTor;
	using C1.Win.C1FlexGrid;
	using Infra.Bezpieczenstwo;

	public class FrmObliczenia : System.Windows.Forms.Form
	{
		private Uprawnienia upr;
		private CtrlCZDoplaty cntrl;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label3;
		private Infra.Formy.NumBox nbxMiesiac;
		private Infra.Formy.NumBox nbxRok;
		private Infra.Formy.InfraDateEdit datTerminZaplaty;
		private System.Windows.Forms.Label lblPostep;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button btnZapisz;
		private System.Windows.Forms.Button btnAnuluj;
		private Infra.Formy.InfraFormExtender ifeExtender;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.Panel pnlDol;
		
		internal FrmObliczenia(Uprawnienia pUpr, CtrlCZDoplaty pCntrl)
		{
			InitializeComponent();
			
			upr = pUpr;
			cntrl = pCntrl;

			ifeExtender.ExtendForm();

			// Picks the month to offer: today's month if today lies inside the period, the
			// period's first month if the period has not started yet, otherwise its last month;
			// e.g. a Jan–Dec 2023 period opened in March 2024 gives 12/2023.
			XOkresy okres = CntrlXOkresy.okresFirmy;
			if (DateTime.Today >= okres.dataOd && DateTime.Today <= okres.dataDo)
			{
				nbxMiesiac.Wartosc = DateTime.Today.Month;
				nbxRok.Wartosc = DateTime.Today.Year;
			}
			else if (DateTime.Today < okres.dataOd)
			{
				nbxMiesiac.Wartosc = okres.dataOd.Month;
				nbxRok.Wartosc = okres.dataOd.Year;
			}
			else
			{
				nbxMiesiac.Wartosc = okres.dataDo.Month;
				nbxRok.Wartosc = okres.dataDo.Year;
			}
		}

		private void FrmObliczenia_Shown(object sender, System.EventArgs e)
		{
			// Shown fires after the form is displayed, so the error box appears over it and Close
			// ends the dialog before any calculation can start.
			if (!CZSkladniki.CzyIstnieje("DOT"))
			{
				MessageBox.Show("Brak definicji składnika opłat DOT (Dotacja)", "Błąd", MessageBoxButtons.OK
					, MessageBoxIcon.Error);
				Close();
			}
		}
		
		private void btnAnuluj_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnZapisz_Click(object sender, System.EventArgs e)
		{
			int ilosc = 1;
			// Both buttons stay disabled for the whole run because the loop pumps messages with
			// DoEvents, and a click there could start a second run or close the form mid-loop.
			btnAnuluj.Enabled = false;
			btnZapisz.Enabled = false;
			lblPostep.Text = "Proszę czekać...";
			lblPostep.Visible = true;
			
			// Clearing the month's DOT charges without a document number lets a rerun rebuild
			// them; any charge that DajObiekt still finds below is left as it is and not added
			// again.
			CZNaliczeniaMc.UsunNaliczeniaSkladnikZaMiesBezNrDowodu(nbxRok.WartToInt(), nbxMiesiac.WartToInt(), "DOT");
			
			
			Infra.Czynsze.DSCZDoplaty ds = new DSCZDoplaty();
			CZDoplaty.DajWszystkoRokMies(nbxRok.WartToInt(), nbxMiesiac.WartToInt(), ds);

			progressBar.Visible = true;
			progressBar.Minimum = 0;
			// Minimum is set to 0 before Value is set to 0, since the designer leaves Minimum at 1
			// and a Value below Minimum throws. Maximum is the row count plus one, so with 10 rows
			// the bar ends at 10 of 11.
			progressBar.Maximum = ds.CZDoplaty.Rows.Count+1;
			progressBar.Value = 0;

			try
			{
				foreach (DSCZDoplaty.CZDoplatyRow prw in ds.CZDoplaty.Rows)
				{
					progressBar.Value++;
					progressBar.Refresh();
					System.Windows.Forms.Application.DoEvents();
					//najpierw pobieram lokatora
					CZLokatorzy lok = CZLokatorzy.DajDlaNajemcy(prw.IsSySlowPlatnikaNull()?prw.SySlowLokatora:prw.SySlowPlatnika, prw.IsSySlowPlatnikaNull()?prw.SyKthLokatora:prw.SyKthPlatnika);
					// The payer's keys are used when SySlowPlatnika is set, otherwise the
					// tenant's; the same choice fills the payer fields of the new charge. Rows
					// with no matching tenant are skipped without a message.
					if (lok != null)
					{
												CZNaliczeniaMc nal = CZNaliczeniaMc.DajObiekt(nbxRok.WartToInt(), nbxMiesiac.WartToInt(),
													prw.KodBudynku, prw.NrDomu, prw.NrLokalu, lok.lpLokatora.Value, "", "DOT",0, 0);
											DateTime datdo, datod;
											// The first day of the month plus one month minus one
											// day gives the month's last day, e.g. 1 Feb 2024
											// gives 29 Feb 2024. The charge period is then clipped
											// to the tenancy: it ends at the release date if that
											// is earlier and starts at the settlement date if that
											// is later, so release on 10 Feb 2024 gives 1–10 Feb.
											DateTime dat1 = new DateTime(nbxRok.WartToInt(), nbxMiesiac.WartToInt(), 1);
											dat1 = dat1.AddMonths(1).AddDays(-1);
											datdo = dat1;
											if (lok.dataZwolnienia.HasValue && lok.dataZwolnienia.Value<datdo)
											{
												datdo = lok.dataZwolnienia.Value;
											}
											datod = new DateTime(nbxRok.WartToInt(), nbxMiesiac.WartToInt(),1);
											if (lok.dataZasiedlenia.HasValue &&lok.dataZasiedlenia>datod)
											{
												datod = lok.dataZasiedlenia.Value;
											}
											// A new charge is built only when none exists for this
											// unit, tenant and month; an existing one keeps its
											// values.
											if (nal == null)
											{
													// Net equals gross with zero VAT, and quantity is
													// always 1. The issue date is today capped at the
													// month's end (month 3/2024 computed in May gives 31
													// Mar 2024), and the payment due date is always the
													// month's last day.
													nal = new CZNaliczeniaMc()
													{
														cenaBrutto = prw.KwotaMc,
														cenaNetto = prw.KwotaMc,
														ilosc = ilosc,
														wartoscBrutto = prw.KwotaMc,
														wartoscNetto = prw.KwotaMc,
														wartoscVat = 0,
														czyDokumentKorekty = false,
														nrDowKoryg = "",
														nrDowodu = "",
														czyPozKorygowana = false,
														dataCzas = DateTime.Now,
														dataWystawienia = DateTime.Today.Date<new DateTime(nbxRok.WartToInt(), nbxMiesiac.WartToInt(),1).AddMonths(1).AddDays(-1)?DateTime.Today.Date:new DateTime(nbxRok.WartToInt(), nbxMiesiac.WartToInt(),1).AddMonths(1).AddDays(-1),
														odDnia = datod,
														doDnia = datdo,
														terminZap = new DateTime(nbxRok.WartToInt(), nbxMiesiac.WartToInt(),1).AddMonths(1).AddDays(-1),
														syRejestru = "",
														kodBudynku = prw.KodBudynku,
														nrDomu = prw.NrDomu,
														nrLokalu = prw.NrLokalu,
														lpLokatora = lok.lpLokatora.Value,
														mc = nbxMiesiac.WartToInt(),
														rok = nbxRok.WartToInt(),
														rodzajDokumentu = prw.RodzajDoplaty,
														rodzajNaleznosci = "ZR",
														mcKorygowany = 0,
														rokKorygowany = 0,
														rodzajPoboru = "",
														sySlowPlatnika = prw.IsSySlowPlatnikaNull()?prw.SySlowLokatora:prw.SySlowPlatnika,
														syKthPlatnika = prw.IsSySlowPlatnikaNull()?prw.SyKthLokatora:prw.SyKthPlatnika,
														kodObliczen = 'S',
														kodSkladnika = "DOT",
														pozVat = "",
														procVat = 0,
														oper = upr.Login
													};
													// Records are added one at a time inside the loop,
													// with no transaction opened in this method, so an
													// exception part way through leaves the earlier rows
													// added.
													nal.Dopisz();
											}
					}
				}

				progressBar.Visible = false;
				progressBar.Refresh();
				MessageBox.Show("Funkcja została wykonana", "Informacja", MessageBoxButtons.OK
					, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				// Any exception ends the loop and its message is shown in an information box; the
				// form still closes below.
				progressBar.Visible = false;
				progressBar.Refresh();
				MessageBox.Show("Funkcja została przerwana z powodu błędu:"+Environment.NewLine + ex.Message, "Informacja", MessageBoxButtons.OK
					, MessageBoxIcon.Information);
			}

			Close();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmObliczenia));
			this.label3 = new System.Windows.Forms.Label();
			this.lblPostep = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.panel = new System.Windows.Forms.Panel();
			this.pnlDol = new System.Windows.Forms.Panel();
			this.nbxMiesiac = new Infra.Formy.NumBox();
			this.nbxRok = new Infra.Formy.NumBox();
			this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
			this.btnZapisz = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.panel.SuspendLayout();
			this.pnlDol.SuspendLayout();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(53, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(269, 13);
			this.label3.TabIndex = 130;
			this.label3.Text = "Obliczenie dipłat wg decyzji za miesiąc / rok obliczenia ";
			// 
			// lblPostep
			// 
			this.lblPostep.AutoSize = true;
			this.lblPostep.Location = new System.Drawing.Point(140, 91);
			this.lblPostep.Name = "lblPostep";
			this.lblPostep.Size = new System.Drawing.Size(35, 13);
			this.lblPostep.TabIndex = 68;
			this.lblPostep.Text = "label7";
			this.lblPostep.Visible = false;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(13, 17);
			this.progressBar.Minimum = 1;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(272, 23);
			this.progressBar.Step = 1;
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 66;
			this.progressBar.Value = 1;
			this.progressBar.Visible = false;
			// 
			// panel
			// 
			this.panel.Controls.Add(this.lblPostep);
			this.panel.Controls.Add(this.label3);
			this.panel.Controls.Add(this.nbxMiesiac);
			this.panel.Controls.Add(this.nbxRok);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(476, 122);
			this.panel.TabIndex = 124;
			// 
			// pnlDol
			// 
			this.pnlDol.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			this.pnlDol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlDol.Controls.Add(this.progressBar);
			this.pnlDol.Controls.Add(this.btnZapisz);
			this.pnlDol.Controls.Add(this.btnAnuluj);
			this.pnlDol.Controls.Add(this.ifeExtender);
			this.pnlDol.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlDol.Location = new System.Drawing.Point(0, 122);
			this.pnlDol.Name = "pnlDol";
			this.pnlDol.Size = new System.Drawing.Size(476, 57);
			this.pnlDol.TabIndex = 123;
			// 
			// nbxMiesiac
			// 
			this.nbxMiesiac.Location = new System.Drawing.Point(339, 39);
			this.nbxMiesiac.Max = new System.Decimal(new int[] {
																   12,
																   0,
																   0,
																   0});
			this.nbxMiesiac.Min = new System.Decimal(new int[] {
																   0,
																   0,
																   0,
																   0});
			this.nbxMiesiac.Name = "nbxMiesiac";
			this.nbxMiesiac.Picture = "##";
			this.nbxMiesiac.Size = new System.Drawing.Size(25, 20);
			this.nbxMiesiac.TabIndex = 122;
			this.nbxMiesiac.Text = "0";
			this.nbxMiesiac.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nbxMiesiac.Wartosc = 0;
			this.nbxMiesiac.WykrzyknikZLewej = true;
			// 
			// nbxRok
			// 
			this.nbxRok.Location = new System.Drawing.Point(374, 39);
			this.nbxRok.Max = new System.Decimal(new int[] {
															   2200,
															   0,
															   0,
															   0});
			this.nbxRok.Min = new System.Decimal(new int[] {
															   0,
															   0,
															   0,
															   0});
			this.nbxRok.Name = "nbxRok";
			this.nbxRok.Picture = "####";
			this.nbxRok.Size = new System.Drawing.Size(40, 20);
			this.nbxRok.TabIndex = 123;
			this.nbxRok.Text = "0";
			this.nbxRok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nbxRok.Wartosc = 0;
			this.nbxRok.WykrzyknikZLewej = true;
			// 
			// ifeExtender
			// 
			this.ifeExtender.Location = new System.Drawing.Point(22, 3);
			this.ifeExtender.Name = "ifeExtender";
			this.ifeExtender.Size = new System.Drawing.Size(446, 18);
			this.ifeExtender.SupressKeyEvents = false;
			this.ifeExtender.TabIndex = 67;
			this.ifeExtender.TabStop = false;
			// 
			// btnZapisz
			// 
			this.btnZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnZapisz.Image = ((System.Drawing.Image)(resources.GetObject("btnZapisz.Image")));
			this.btnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnZapisz.Location = new System.Drawing.Point(296, 17);
			this.btnZapisz.Name = "btnZapisz";
			this.btnZapisz.Size = new System.Drawing.Size(81, 23);
			this.btnZapisz.TabIndex = 61;
			this.btnZapisz.Text = "Przelicz";
			this.btnZapisz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnZapisz.UseVisualStyleBackColor = true;
			this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = ((System.Drawing.Image)(resources.GetObject("btnAnuluj.Image")));
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(383, 17);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(86, 23);
			this.btnAnuluj.TabIndex = 65;
			this.btnAnuluj.Text = "Anuluj";
			this.btnAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// FrmObliczenia
			// 
			this.AcceptButton = this.btnZapisz;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(476, 179);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.pnlDol);
			this.Name = "FrmObliczenia";
			this.Text = "Obliczenie dopłat wg decyzji";
			this.Shown += new System.EventHandler(this.FrmObliczenia_Shown);
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			this.pnlDol.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
