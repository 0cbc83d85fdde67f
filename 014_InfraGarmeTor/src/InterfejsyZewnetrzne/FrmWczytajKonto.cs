/*
 * Dialog in which the user enters an account through a KontrolkaKonto control. The constructor
 * stores the title and starting account, Load applies them, and Shown optionally raises the window
 * and then focuses the control. OK validates the form, saves it, and accepts only an account for
 * which XTPKOpis.CzyOstatnieKonto holds in the current period. The caller reads KontoWczytane
 * after DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Infra;

namespace Infra.GarmeTor.InterfejsyZewnetrzne
	{
	public partial class FrmWczytajKonto : Form
		{
		private Uprawnienia upr;
		private bool wymusOknoNaWierzch = false;

		/// <summary>
		/// Passes straight through to the control, so it must be read before the form is disposed,
		/// as WczytajKonto does inside its using block.
		/// </summary>
		public string KontoWczytane
			{
			get
				{
				return kntKonto.Konto;
				}
			set
				{
				kntKonto.Konto = value;
				}
			}

		public bool WymusOknoNaWierzch
			{
			get
				{
				return wymusOknoNaWierzch;
				}
			set
				{
				wymusOknoNaWierzch = value;
				}
			}

		/// <summary>
		/// Kept until Load, where they are applied.
		/// </summary>
		private string tytul = "";
		private string konto = "";
		public FrmWczytajKonto(Uprawnienia upr, string tytul, string konto)
			{
			InitializeComponent();
			this.upr = upr;
			this.tytul = tytul;
			this.konto = konto;
			kntKonto.Uprawnienia = upr;
			// Boolean.Parse accepts only "true" or "false" text, in any case, so Arg3 must hold
			// one of these when the form is built.
			kntKonto.TylkoPelneNumeryKont = Boolean.Parse(CntrlXOkresyRefleksja.poZalogowaniuUruchomArg3);
			}

		private void btnOK_Click(object sender, EventArgs e)
			{
			// On failed validation the dialog stays open.
			if (!Infra.Formy.InfraFormExtender.Validate(this))
				{
				return; // brak przejścia bo błędne dane - infra sama ustawiła ErrorProvider.
				}

			// Saving happens before the hierarchy check, so it runs even when the account is then
			// rejected.
			kntKonto.ZapiszKonta();
			if (!XTPKOpis.CzyOstatnieKonto(kntKonto.Konto, CntrlXOkresy.okresFirmy.okresO))
				{
				OknaDialogowe.AsteriskSzablon("Konto nie jest ostatnim kontem w hierarchi. Proszę uzupełnić konto",
					"Błędne konto", this);
				return;
				}

			DialogResult = DialogResult.OK;
			Close();
			}

		private void btnAnuluj_Click(object sender, EventArgs e)
			{
			// Cleared so that KontoWczytane reads empty after cancelling.
			kntKonto.Konto = "";
			DialogResult = DialogResult.Cancel;
			Close();
			}

		private void FrmWczytajKonto_Load(object sender, EventArgs e)
			{
			// Done in Load, after InitializeComponent has set Konto to an empty value, so the
			// passed account is shown.
			KontoWczytane = konto;
			this.Text = tytul;
			infraFormExtender1.ExtendForm();
			}
		
		private void FrmWczytajKonto_Shown(object sender, EventArgs e)
			{
			if (WymusOknoNaWierzch)
				{
				// Setting TopMost to true and then restoring it brings the window to the front
				// without leaving it permanently topmost.
				WinAPI.ShowWindow(this.Handle, WinAPI.WindowShowStyle.ShowNormal);
				bool orginalny_TopMost = this.TopMost;
				this.TopMost = true;
				this.TopMost = orginalny_TopMost;
				}
			kntKonto.GetFocus();
			}

		[DllImport("user32.dll", EntryPoint = "SetFocus", ExactSpelling = true, CharSet = CharSet.Auto)]
		public static extern IntPtr SetFocus(HandleRef hWnd);

		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow", ExactSpelling = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool SetForegroundWindow(HandleRef hWnd);

		public void StealFocus()
			{
			foreach (Process p in Process.GetProcesses())
				{
				using (p)
					{
					string name = p.ProcessName;
					string title = p.MainWindowTitle;
					bool result = SetForegroundWindow(new HandleRef(null, p.MainWindowHandle));
					}
				}
			}
		}
	}
