/*
 * Hosts a tabbed editor whose first page, f1, is built and embedded at construction, while every
 * other tab page gets its child form only when that tab is first selected. Each lazily built child
 * is either constructed directly or obtained from a controller, and each receives f1, with most
 * also receiving f1.bds, so every page works alongside the same f1. Every menu item opens a
 * separate dictionary by creating a new controller with the same permission object and calling
 * PokazSlownik(false, null). Tab switching suspends drawing of toolStripContainer1 in Selecting
 * and resumes it asynchronously after Selected, so the two handlers must run as a pair. On Shown,
 * f1 is positioned and the window can optionally be forced to the front.
 */
using System;
using System.Windows.Forms;
using Infra.GarmeTor.GrupyKontrahentow;

namespace Infra.GarmeTor
{
public partial class FrmXSlKth : Form
{
	/// <summary>
	/// Controller passed in by the caller; it is given menuStrip1 in the constructor and receives
	/// the search symbols in the three-argument Szukaj.
	/// </summary>
	CntrlXSlKth cntrl;
	Infra.Bezpieczenstwo.Uprawnienia upr;

	/// <summary>
	/// Only f1 exists after construction; f2 to f8 stay null until their tab is first selected, and
	/// that null check is what keeps each page to a single instance.
	/// </summary>
	FrmXSlKthCechyOgolne f1;
	FrmXMedia f2;
	FrmXSlKthInfo f4;
	FrmXSlKthAdresy f5;
	FrmXPKDPodmiot f6;
	FrmXNotatnik f7;
	FrmXKontaBankowe f8;
	/// <summary>
	/// Shared data set handed to both f1 and f5.
	/// </summary>
	DSXSlKth ds;

	/// <summary>
	/// Read only in the Shown handler, so it must be set before the form is first shown.
	/// </summary>
	bool wymusOknoNaWierzch;
	public bool WymusOknoNaWierzch { get { return wymusOknoNaWierzch; } set { wymusOknoNaWierzch = value; } }

	public FrmXSlKth(CntrlXSlKth cntrl, Infra.Bezpieczenstwo.Uprawnienia upr, bool szukanie)
	{
		// InitializeComponent must run first, because the extender and tabPage1 are used right
		// below.
		InitializeComponent(); this.cntrl = cntrl; this.upr = upr;
		infraFormExtender1.ExtendForm();
		ds = new DSXSlKth();

		// TopLevel must be false before Parent is set, since WinForms refuses to place a top-level
		// form inside another control.
		f1 = new FrmXSlKthCechyOgolne(cntrl, upr, ds); f1.TopLevel = false; f1.FormBorderStyle = FormBorderStyle.None;	f1.Parent = tabPage1;	f1.Dock = DockStyle.Fill;	f1.Show();

		cntrl.SetMenu(menuStrip1);
	}
	internal void UstawSzukanie() { f1.ShowOK(); }
	/// <summary>
	/// Each call appends " - szukanie" again, so calling twice on one instance doubles the suffix;
	/// ShowDialog blocks until the form closes.
	/// </summary>
	internal void Szukaj(IWin32Window oknoRodzica) { this.Text += " - szukanie"; ShowDialog(oknoRodzica); }
	/// <summary>
	/// The controller fields are set before ShowDialog so they are already in place while the
	/// dialog runs.
	/// </summary>
	internal void Szukaj(string pSySlow, string pSyKth, IWin32Window oknoRodzica) { cntrl.vSySlow = pSySlow; cntrl.vSyKth = pSyKth; this.Text += " - szukanie"; ShowDialog(oknoRodzica); }
	internal void CloseForm() { Close(); }

	/// <summary>
	/// Each handler builds a fresh controller and keeps no reference to it, so every click opens a
	/// new dictionary.
	/// </summary>
	private void słownikKontrahentówToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXSlKth c = new CntrlXSlKth(upr);
		c.PokazSlownik(false, null);
	}
	private void grupyPodziałuKontrahentówToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlGrupyKontrahentow c = new CntrlGrupyKontrahentow(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikPaństwToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXPanstwa c = new CntrlXPanstwa(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikWojToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXSlWoj c = new CntrlXSlWoj(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikPowiatówToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXSlPow c = new CntrlXSlPow(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikGminToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXSlGmin c = new CntrlXSlGmin(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikMiastToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXSlMiast c = new CntrlXSlMiast(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikObiektówEwidencyjnychToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXNagObEw c = new CntrlXNagObEw(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikFormPrawnychToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXFormyPrawne c = new CntrlXFormyPrawne(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikBankówToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXSlBank c = new CntrlXSlBank(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikTytułówKontBankowychToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXTytulKonta c = new CntrlXTytulKonta(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikWalutToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CurrencyController c = new CurrencyController(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikInformacjeDodatkoweKontrahentaToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXInfoInstal c = new CntrlXInfoInstal(upr, "", "", "XSlKthInfo");
		c.PokazSlownik(false, null);
	}
	private void słownikDziałalnościPKDToolStripMenuItem_Click(object sender, EventArgs e)
	{
		DepartmentDictionaryController c = new DepartmentDictionaryController(upr, "NFK");
		c.PokazSlownik(false, null);
	}
	private void słownikSymbolDziałalnościToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXPKD c = new CntrlXPKD(upr, "NFK");
		c.PokazSlownik(false, null);
	}
	private void słownikGrupyKontaktówToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXMediaInstal c = new CntrlXMediaInstal(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikSymboleKontaktówToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXSlMedia c = new CntrlXSlMedia(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikKategorieKontaktówToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXMediaKategorie c = new CntrlXMediaKategorie(upr);
		c.PokazSlownik(false, null);
	}
	private void słownikGrupaNotatekToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CntrlXGrNotatek c = new CntrlXGrNotatek(upr);
		c.PokazSlownik(false, null);
	}

	/// <summary>
	/// Selecting fires before the page changes, so drawing is suspended here and resumed only in
	/// tabControl1_Selected; f1 is re-embedded on each return to tabPage1, and its status panels
	/// are shown only there.
	/// </summary>
	private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
	{
		redrawManager.SuspendDrawing(toolStripContainer1);
		if (e.TabPage == tabPage1)
		{
			f1.TopLevel = false; f1.FormBorderStyle = FormBorderStyle.None;	f1.Parent = tabPage1;	f1.Dock = DockStyle.Fill;	f1.PaneleStatusuWidoczne(true); f1.Show();
		}
		else { f1.PaneleStatusuWidoczne(false); }
		
		// Only the target tab's branch can run, and only while its field is null, so selecting
		// tabPage2 again reuses the existing f2.
		if (e.TabPage == tabPage2 && f2 == null)
		{
			CntrlXMedia c2 = new CntrlXMedia(CntrlXMedia.Slownik.XSlKth, upr, f1.bds);
			f2 = c2.DajFrmXMedia(f1);
			f2.TopLevel = false; f2.FormBorderStyle = FormBorderStyle.None;	f2.Parent = tabPage2;	f2.Dock = DockStyle.Fill;	f2.Show();
		}
		else
		if (e.TabPage == tabPage4 && f4 == null)
		{	//XSlKthInfo
			CntrlXSlKthInfo cn = new CntrlXSlKthInfo(upr, f1.bds);
			f4 = cn.DajFrmXSlKthInfo(f1);
			f4.TopLevel = false; f4.FormBorderStyle = FormBorderStyle.None;	f4.Parent = tabPage4;	f4.Dock = DockStyle.Fill;	f4.Show();
		}
		else
		if (e.TabPage == tabPage5 && f5 == null)
		{
			// Unlike the other pages, f5 is constructed directly and also receives the shared ds.
			f5 = new FrmXSlKthAdresy(cntrl, upr, ds, "", "", "",f1, f1.bds);
			f5.TopLevel = false; f5.FormBorderStyle = FormBorderStyle.None;	f5.Parent = tabPage5;	f5.Dock = DockStyle.Fill;	f5.Show();
		}
		else
		if (e.TabPage == tabPage6 && f6 == null)
		{
			CntrlXPKDPodmiot c = new CntrlXPKDPodmiot(CntrlXPKDPodmiot.Slownik.XSlKth, upr, f1.bds, "XAD");
			f6 = c.DajFrmXPKDPodmiot(f1);
			f6.TopLevel = false; f6.FormBorderStyle = FormBorderStyle.None;	f6.Parent = tabPage6;	f6.Dock = DockStyle.Fill;	f6.Show();
		}
		else
		if (e.TabPage == tabPage7 && f7 == null)
		{
			CntrlXNotatnik c = new CntrlXNotatnik(CntrlXNotatnik.Slownik.XSlKth, upr, f1.bds);
			f7 = c.DajFrmXNotatnik(f1);
			f7.TopLevel = false; f7.FormBorderStyle = FormBorderStyle.None;	f7.Parent = tabPage7;	f7.Dock = DockStyle.Fill;	f7.Show();
		}
		else
		if (e.TabPage == tabPage8 && f8 == null)
		{
			CntrlXKontaBankowe c = new CntrlXKontaBankowe(CntrlXKontaBankowe.Slownik.XSlKth, upr, f1.bds);
			f8 = c.DajFrmXKontaBankowe(f1);
			f8.TopLevel = false; f8.FormBorderStyle = FormBorderStyle.None; f8.Parent = tabPage8; f8.Dock = DockStyle.Fill; f8.Show();
		}
	}

	private void tabControl1_Selected(object sender, TabControlEventArgs e)
	{
		// BeginInvoke queues the resume to run after the current tab-change processing finishes;
		// the IsDrawingSuspended check skips resuming when drawing is not suspended.
		this.BeginInvoke(new Action(() =>
		{
			if (redrawManager.IsDrawingSuspended(toolStripContainer1))
			{
				redrawManager.ResumeDrawing(toolStripContainer1);
			}
		}));
	}
	private void FrmXSlKth_Shown(object sender, EventArgs e)
	{
		f1.UstawNaWierszu();

		if (WymusOknoNaWierzch)
		{
			// After ShowWindow, setting TopMost to true and then back to its saved value raises
			// the window without leaving it permanently above other windows.
			WinAPI.ShowWindow(Handle, WinAPI.WindowShowStyle.ShowNormal);
			bool tm = TopMost;
			TopMost = true;
			TopMost = tm;
		}
	}
}
}
