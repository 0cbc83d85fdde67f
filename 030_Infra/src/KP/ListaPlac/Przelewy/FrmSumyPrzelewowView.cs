/*
 * Shows a dataset of payroll bank transfers in two grids: per-bank totals on top and individual
 * transfers below. The lower grid shows either the child rows of the selected total, through a
 * data relation, or the whole KPWyplatyPrzelewy table. Users tick Wybor on transfers, and
 * "withdraw" deletes the file at nazwaPlikuP, then resets ticked rows and hands each to
 * cntrl.UsunHBPrzelew. The shared bylyPrzekazane flag records that rows already passed to HB were
 * touched, and it decides whether the withdraw button is shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry;
using Infra.KP.Properties;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;

namespace Infra.KP.ListaPlac.Przelewy
{
	public class FrmSumyPrzelewowView : Form
	{
		/// <summary>
		/// Checked once in the constructor; it only adds a warning to the withdraw confirmation.
		/// </summary>
		private bool jestPlikExportu;
		/// <summary>
		/// Set by the tab test and by select-all when they meet a row with PrzekazanyDoHB; cleared
		/// only after a withdrawal.
		/// </summary>
		private bool bylyPrzekazane;
		private string nazwaPlikuP;
		private CntrlListaPlac cntrl;
		private XKontaBankowe xkonto;
		/// <summary>
		/// Stays false until the constructor ends, so EnterCell raised by rebinding during setup
		/// does nothing.
		/// </summary>
		private bool zainicjowane;
		private IContainer components = null;

		private Panel panel1;

		private InfraFlexGrid dgPrzelewy;

		private BindingSource bsSumyPrzelewow;

		private Label label1;

		private Panel panel3;

		private Label label5;

		private Label label4;

		private Label label6;

		private Label label3;

		private Label label2;

        private DSKPLpPrzelewy dskpLpPrzelewy;

		private InfraFlexGrid dgPrzelewySzczegoly;

		private BindingSource bsPrzelewySzczgoly;

		private RadioButton rbWszystkiePrzelewy;

		private RadioButton rbWybranyBank;

		private InfraForm5Buttons infraForm5Buttons1;

		private Button btnZaznaczOdznacz;

		private Button btnWycofaj;

		private OswiadczeniaDataSet oswiadczeniaDataSet1;

		private Label labelSumaKwot;

		private Label labelIlOsob;

		private Button btnZmianaKwot;

		public FrmSumyPrzelewowView(DSKPLpPrzelewy pds, string pRachunekPl, string pTytulp, DateTime pDatap, CntrlListaPlac pCntrl)
		{
			InitializeComponent();
			dskpLpPrzelewy = pds;
			bsSumyPrzelewow.DataSource = dskpLpPrzelewy;
			bsSumyPrzelewow.DataMember = "SumyPrzelewow";
			// Binding through the relation makes the detail rows follow the current row of the
			// upper grid.
			bsPrzelewySzczgoly.DataSource = bsSumyPrzelewow;
			bsPrzelewySzczgoly.DataMember = "SumyPrzelewow_KPWyplatyPrzelewy";
			dgPrzelewySzczegoly.DataSource = bsPrzelewySzczgoly;
			Text = "Zestawienie przelewów";
			label1.Text = "Zestawienie przelewów z rachunku ";
			label3.Text = pTytulp;
			label4.Text = pRachunekPl;
			label5.Text = " z dnia ";
			label6.Text = pDatap.ToShortDateString();
			dgPrzelewySzczegoly.Cols["LP"].Visible = false;
			dgPrzelewySzczegoly.Cols["Wybor"].Visible = false;
			cntrl = pCntrl;
			xkonto = XKontaBankowe.DajDlaNrKonta(pRachunekPl);
			UstawButtonZaznaczOdznacz();
			// Example: a parameter of "C:\HB" becomes "C:\HB\"; account "12 34" with hBProgram
			// "abc" gives "C:\HB\1234.abc", otherwise "C:\HB\expHB.TXT". An empty parameter gets
			// no separator, so the bare file name is used.
			string text = KPParGlob.DajObiekt(0, "Dir_HB_TXT").tekstParam;
			if (text.Length > 0 && !text.EndsWith("\\"))
			{
				text += "\\";
			}
			if ((object)xkonto == null || string.IsNullOrEmpty(xkonto.hBProgram))
			{
				nazwaPlikuP = text + "expHB.TXT";
			}
			else
			{
				nazwaPlikuP = text + xkonto.nrKonta.Replace(" ", "") + "." + xkonto.hBProgram;
			}
			jestPlikExportu = File.Exists(nazwaPlikuP);
			// The designer preselects rbWybranyBank, so this change raises CheckedChanged and the
			// form opens with all transfers and the Wybor and LP columns shown.
			rbWszystkiePrzelewy.Checked = true;
			// Totals cover every SumyPrzelewow row regardless of view and are computed only here.
			decimal sumaKwot = dskpLpPrzelewy.SumyPrzelewow.Sum((DSKPLpPrzelewy.SumyPrzelewowRow rw) => rw.razemPrzelewy);
			decimal ilePrzelewow = dskpLpPrzelewy.SumyPrzelewow.Sum((DSKPLpPrzelewy.SumyPrzelewowRow rw) => rw.IlePrzelewow);
			labelSumaKwot.Text = sumaKwot.ToString("F2");
			labelIlOsob.Text = ilePrzelewow.ToString();
			zainicjowane = true;
		}

		/// <summary>
		/// Unchecking also raises this event, so one handler covers both modes; binding errors are
		/// swallowed, but the button is still refreshed.
		/// </summary>
		private void rbWszystkiePrzelewy_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (rbWszystkiePrzelewy.Checked)
				{
					bsPrzelewySzczgoly.RemoveSort();
					bsPrzelewySzczgoly.DataSource = dskpLpPrzelewy;
					bsPrzelewySzczgoly.DataMember = "KPWyplatyPrzelewy";
					dgPrzelewySzczegoly.Cols["Wybor"].Visible = true;
					dgPrzelewySzczegoly.Cols["LP"].Visible = true;
				}
				else
				{
					bsPrzelewySzczgoly.RemoveSort();
					bsPrzelewySzczgoly.DataSource = bsSumyPrzelewow;
					bsPrzelewySzczgoly.DataMember = "SumyPrzelewow_KPWyplatyPrzelewy";
					dgPrzelewySzczegoly.Cols["Wybor"].Visible = false;
					dgPrzelewySzczegoly.Cols["LP"].Visible = false;
				}
			}
			catch (Exception)
			{
			}
			UstawButtonZaznaczOdznacz();
		}

		/// <summary>
		/// Decides whether Tab may stop on a cell. Fixed or read-only cells are cancelled. For a
		/// row already passed to HB, Cancel is left as it came and the flag is set. If the row cast
		/// fails, Cancel is also left unchanged.
		/// </summary>
		private void dgPrzelewySzczegoly_TestujMozliwoscEdycjiDlaTabulacji(object sender, RowColEventArgs e)
		{
			if (e.Row >= dgPrzelewySzczegoly.Rows.Fixed && e.Col >= dgPrzelewySzczegoly.Cols.Fixed && dgPrzelewySzczegoly.Cols[e.Col].AllowEditing)
			{
				try
				{
					if (((DSKPLpPrzelewy.KPWyplatyPrzelewyRow)((DataRowView)dgPrzelewySzczegoly.Rows[e.Row].DataSource).Row).PrzekazanyDoHB)
					{
						bylyPrzekazane = true;
					}
					else
					{
						e.Cancel = false;
					}
					return;
				}
				catch
				{
					return;
				}
			}
			e.Cancel = true;
		}

		private void UstawButtonZaznaczOdznacz()
		{
			if (TestujCzyWszystkieZaznaczone())
			{
				btnZaznaczOdznacz.Text = "Odznacz wszystkie dla HB";
			}
			else
			{
				btnZaznaczOdznacz.Text = "Zaznacz wszystkie dla HB";
			}
		}

		/// <summary>
		/// Has a side effect: it disables the select button in per-bank mode and returns false
		/// there. An empty table counts as fully ticked (0 == 0).
		/// </summary>
		private bool TestujCzyWszystkieZaznaczone()
		{
			if (rbWybranyBank.Checked)
			{
				btnZaznaczOdznacz.Enabled = false;
				return false;
			}
			btnZaznaczOdznacz.Enabled = true;
			return dskpLpPrzelewy.KPWyplatyPrzelewy.Count((DSKPLpPrzelewy.KPWyplatyPrzelewyRow p) => p.Wybor) == dskpLpPrzelewy.KPWyplatyPrzelewy.Count;
		}

		private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
		{
			if (dgPrzelewySzczegoly._LiczbaRekordow > 0)
			{
				KPWyplatyPrzelewy kPWyplatyPrzelewy = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(dgPrzelewySzczegoly._BiezacyRekord);
				// In per-bank mode the current row's bank is passed; otherwise null, together with
				// the whole dataset and binding.
				cntrl.KPLP_Przelew_Druk(kPWyplatyPrzelewy.okresO.Value, kPWyplatyPrzelewy.rejestrLP.Value, kPWyplatyPrzelewy.rokObrach.Value, kPWyplatyPrzelewy.mcObrach.Value, kPWyplatyPrzelewy.nrListy.Value, rbWybranyBank.Checked ? kPWyplatyPrzelewy.bank : null, dskpLpPrzelewy, bsPrzelewySzczgoly, this);
			}
		}

		private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
		{
		}

		private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
		{
		}

		private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
		{
		}

		private void infraForm5Buttons1_AnulujClick(object sender, EventArgs e)
		{
		}

		private void FrmSumyPrzelewowView_KeyDown(object sender, KeyEventArgs e)
		{
			// Reaches the form because KeyPreview is true; the Enabled check limits Ctrl+A to
			// all-transfers mode.
			if (e.KeyCode == Keys.A && e.Control && btnZaznaczOdznacz.Enabled)
			{
				btnZaznaczOdznacz_Click(sender, null);
			}
		}

		private void btnZaznaczOdznacz_Click(object sender, EventArgs e)
		{
			// Sweeps the whole table, not just the visible rows.
			foreach (DSKPLpPrzelewy.KPWyplatyPrzelewyRow item in dskpLpPrzelewy.KPWyplatyPrzelewy.Rows)
			{
				// The direction comes from the button text, so the designer's "Z&aznacz" must
				// already have been replaced by UstawButtonZaznaczOdznacz in the constructor.
				item.Wybor = btnZaznaczOdznacz.Text.StartsWith("Zaznacz");
				if (item.PrzekazanyDoHB)
				{
					bylyPrzekazane = true;
				}
			}
			UstawButtonZaznaczOdznacz();
			btnWycofaj.Visible = bylyPrzekazane;
		}

		private void dgPrzelewySzczegoly_AfterEdit(object sender, RowColEventArgs e)
		{
			UstawButtonZaznaczOdznacz();
			// Withdrawal is offered only in all-transfers mode.
			btnWycofaj.Visible = bylyPrzekazane && rbWszystkiePrzelewy.Checked;
		}

		private void btnWycofaj_Click(object sender, EventArgs e)
		{
			string text = "Zaznaczone przelewy zostaną wycofane do ponownego zadysponowania. ";
			if (jestPlikExportu)
			{
				text += " UWAGA - jeśli poprzednie dane nie zostały pobrane, kontynuacja spowoduje ich usunięcie!!!";
			}
			text += " Kontynuować? ";
			if (MessageBox.Show(text, "Potwierdź wycofanie przelewów", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
			{
				return;
			}
			// The file goes before any row changes. A missing directory or any unlisted exception
			// is ignored. IO and permission errors stop the withdrawal, leaving the rows
			// untouched.
			try
			{
				File.Delete(nazwaPlikuP);
			}
			catch (DirectoryNotFoundException)
			{
			}
			catch (IOException ex)
			{
				MessageBox.Show("Nie można usunąć pliku " + nazwaPlikuP + ": " + ex.Message, "Wycofanie przelewów", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			catch (UnauthorizedAccessException ex)
			{
				MessageBox.Show("Nie można usunąć pliku " + nazwaPlikuP + ": " + ex.Message, "Wycofanie przelewów", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			catch
			{
			}
			foreach (DSKPLpPrzelewy.KPWyplatyPrzelewyRow item in dskpLpPrzelewy.KPWyplatyPrzelewy.Rows)
			{
				// Only ticked rows are withdrawn; they are unticked and unmarked before the
				// controller call.
				if (item.Wybor)
				{
					item.Wybor = false;
					item.PrzekazanyDoHB = false;
					cntrl.UsunHBPrzelew(item);
				}
			}
			bylyPrzekazane = false;
			btnWycofaj.Visible = false;
			UstawButtonZaznaczOdznacz();
		}

		private void dgPrzelewySzczegoly_EnterCell(object sender, EventArgs e)
		{
			if (!zainicjowane)
			{
				return;
			}
			try
			{
				DSKPLpPrzelewy.KPWyplatyPrzelewyRow kPWyplatyPrzelewyRow = (DSKPLpPrzelewy.KPWyplatyPrzelewyRow)((DataRowView)bsPrzelewySzczgoly.Current).Row;
				// An amount may be changed only on a transfer not yet passed to HB whose amount
				// does not come from a component. No current row or a failed cast disables it.
				btnZmianaKwot.Enabled = !kPWyplatyPrzelewyRow.PrzekazanyDoHB && !kPWyplatyPrzelewyRow.KwotaPochodziZeSkladnika;
			}
			catch (Exception)
			{
				btnZmianaKwot.Enabled = false;
			}
		}

		private void FrmSumyPrzelewowView_Load(object sender, EventArgs e)
		{
			// Sets the change button for the row that is current when the form opens.
			dgPrzelewySzczegoly_EnterCell(sender, e);
		}

		private void btnZmianaKwot_Click(object sender, EventArgs e)
		{
			DSKPLpPrzelewy.KPWyplatyPrzelewyRow kPWyplatyPrzelewyRow = (DSKPLpPrzelewy.KPWyplatyPrzelewyRow)((DataRowView)bsPrzelewySzczgoly.Current).Row;
			FrmZmianaSum frmZmianaSum = new FrmZmianaSum(cntrl, kPWyplatyPrzelewyRow);
			if (frmZmianaSum.ShowDialog(this) == DialogResult.OK)
			{
				// Current is read again after the dialog and handed to the controller with the
				// chosen variant and amount.
				cntrl.ZmienWartosciPrzelewu((DSKPLpPrzelewy.KPWyplatyPrzelewyRow)((DataRowView)bsPrzelewySzczgoly.Current).Row, frmZmianaSum.Wariant, frmZmianaSum.Kwota);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the bindings set here are set again in the constructor, and
		/// rbWybranyBank starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSumyPrzelewowView));
			panel1 = new Panel();
			btnZmianaKwot = new Button();
			labelSumaKwot = new Label();
			labelIlOsob = new Label();
			btnWycofaj = new Button();
			btnZaznaczOdznacz = new Button();
			infraForm5Buttons1 = new InfraForm5Buttons();
			rbWszystkiePrzelewy = new RadioButton();
			rbWybranyBank = new RadioButton();
			dgPrzelewySzczegoly = new InfraFlexGrid();
			bsPrzelewySzczgoly = new BindingSource(components);
			bsSumyPrzelewow = new BindingSource(components);
			dskpLpPrzelewy = new DSKPLpPrzelewy();
			panel3 = new Panel();
			label3 = new Label();
			label2 = new Label();
			label6 = new Label();
			label5 = new Label();
			label1 = new Label();
			label4 = new Label();
			dgPrzelewy = new InfraFlexGrid();
			oswiadczeniaDataSet1 = new OswiadczeniaDataSet();
			panel1.SuspendLayout();
			((ISupportInitialize)dgPrzelewySzczegoly).BeginInit();
			((ISupportInitialize)bsPrzelewySzczgoly).BeginInit();
			((ISupportInitialize)bsSumyPrzelewow).BeginInit();
			((ISupportInitialize)dskpLpPrzelewy).BeginInit();
			panel3.SuspendLayout();
			((ISupportInitialize)dgPrzelewy).BeginInit();
			((ISupportInitialize)oswiadczeniaDataSet1).BeginInit();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.Controls.Add(btnZmianaKwot);
			panel1.Controls.Add(labelSumaKwot);
			panel1.Controls.Add(labelIlOsob);
			panel1.Controls.Add(btnWycofaj);
			panel1.Controls.Add(btnZaznaczOdznacz);
			panel1.Controls.Add(infraForm5Buttons1);
			panel1.Controls.Add(rbWszystkiePrzelewy);
			panel1.Controls.Add(rbWybranyBank);
			panel1.Controls.Add(dgPrzelewySzczegoly);
			panel1.Controls.Add(panel3);
			panel1.Controls.Add(dgPrzelewy);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(839, 503);
			panel1.TabIndex = 0;
			// 
			// btnZmianaKwot
			// 
			btnZmianaKwot.Enabled = false;
			btnZmianaKwot.Location = new Point(405, 470);
			btnZmianaKwot.Name = "btnZmianaKwot";
			btnZmianaKwot.Size = new Size(174, 23);
			btnZmianaKwot.TabIndex = 41;
			btnZmianaKwot.Text = "Z&mień";
			btnZmianaKwot.UseVisualStyleBackColor = true;
			btnZmianaKwot.Click += new EventHandler(btnZmianaKwot_Click);
			// 
			// labelSumaKwot
			// 
			labelSumaKwot.AutoSize = true;
			labelSumaKwot.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			labelSumaKwot.Location = new Point(430, 187);
			labelSumaKwot.Name = "labelSumaKwot";
			labelSumaKwot.Size = new Size(41, 13);
			labelSumaKwot.TabIndex = 40;
			labelSumaKwot.Text = "label8";
			// 
			// labelIlOsob
			// 
			labelIlOsob.AutoSize = true;
			labelIlOsob.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			labelIlOsob.Location = new Point(546, 187);
			labelIlOsob.Name = "labelIlOsob";
			labelIlOsob.Size = new Size(41, 13);
			labelIlOsob.TabIndex = 39;
			labelIlOsob.Text = "label7";
			// 
			// btnWycofaj
			// 
			btnWycofaj.Location = new Point(213, 470);
			btnWycofaj.Name = "btnWycofaj";
			btnWycofaj.Size = new Size(174, 23);
			btnWycofaj.TabIndex = 38;
			btnWycofaj.Text = "Wycofaj pr&zelewy";
			btnWycofaj.UseVisualStyleBackColor = true;
			btnWycofaj.Visible = false;
			btnWycofaj.Click += new EventHandler(btnWycofaj_Click);
			// 
			// btnZaznaczOdznacz
			// 
			btnZaznaczOdznacz.Location = new Point(21, 470);
			btnZaznaczOdznacz.Name = "btnZaznaczOdznacz";
			btnZaznaczOdznacz.Size = new Size(174, 23);
			btnZaznaczOdznacz.TabIndex = 37;
			btnZaznaczOdznacz.Text = "Z&aznacz wszystkie dla HB";
			btnZaznaczOdznacz.UseVisualStyleBackColor = true;
			btnZaznaczOdznacz.Click += new EventHandler(btnZaznaczOdznacz_Click);
			// 
			// infraForm5Buttons1
			// 
			infraForm5Buttons1.BtnDopisz.DialogResult = DialogResult.Cancel;
			infraForm5Buttons1.BtnDopisz.Image = Resources.button_Anuluj;
			infraForm5Buttons1.BtnDopisz.ImageAlign = ContentAlignment.MiddleRight;
			infraForm5Buttons1.BtnDopisz.Location = new Point(142, 0);
			infraForm5Buttons1.BtnDopisz.Margin = new Padding(6, 0, 0, 0);
			infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
			infraForm5Buttons1.BtnDopisz.TabIndex = 2;
			infraForm5Buttons1.BtnDopisz.Text = "&Anuluj";
			infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
			infraForm5Buttons1.BtnDrukuj.ImageAlign = ContentAlignment.MiddleRight;
			infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
			infraForm5Buttons1.BtnDrukuj.Location = new Point(222, 0);
			infraForm5Buttons1.BtnDrukuj.Margin = new Padding(5, 0, 0, 0);
			infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
			infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
			infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
			infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
			infraForm5Buttons1.BtnOk.DialogResult = DialogResult.OK;
			infraForm5Buttons1.BtnOk.ImageAlign = ContentAlignment.MiddleRight;
			infraForm5Buttons1.BtnOk.ImageIndex = 0;
			infraForm5Buttons1.BtnOk.Location = new Point(61, 0);
			infraForm5Buttons1.BtnOk.Margin = new Padding(0);
			infraForm5Buttons1.BtnOk.Name = "btnOk";
			infraForm5Buttons1.BtnOk.TabIndex = 1;
			infraForm5Buttons1.BtnOk.Text = "&OK";
			infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
			infraForm5Buttons1.BtnOkVisible = true;
			infraForm5Buttons1.BtnUsun.ImageAlign = ContentAlignment.MiddleRight;
			infraForm5Buttons1.BtnUsun.ImageIndex = 3;
			infraForm5Buttons1.BtnUsun.Location = new Point(243, 0);
			infraForm5Buttons1.BtnUsun.Margin = new Padding(6, 0, 0, 0);
			infraForm5Buttons1.BtnUsun.Name = "btnUsun";
			infraForm5Buttons1.BtnUsun.TabIndex = 4;
			infraForm5Buttons1.BtnUsun.Text = "&Usuń";
			infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
			infraForm5Buttons1.BtnUsun.Visible = false;
			infraForm5Buttons1.BtnZmien.ImageAlign = ContentAlignment.MiddleRight;
			infraForm5Buttons1.BtnZmien.ImageIndex = 2;
			infraForm5Buttons1.BtnZmien.Location = new Point(243, 0);
			infraForm5Buttons1.BtnZmien.Margin = new Padding(6, 0, 0, 0);
			infraForm5Buttons1.BtnZmien.Name = "btnZmien";
			infraForm5Buttons1.BtnZmien.TabIndex = 3;
			infraForm5Buttons1.BtnZmien.Text = "&Zmień";
			infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
			infraForm5Buttons1.BtnZmien.Visible = false;
			infraForm5Buttons1.Location = new Point(533, 470);
			infraForm5Buttons1.Margin = new Padding(0);
			infraForm5Buttons1.Name = "infraForm5Buttons1";
			infraForm5Buttons1.Size = new Size(297, 24);
			infraForm5Buttons1.TabIndex = 36;
			infraForm5Buttons1.OkClick += new EventHandler(infraForm5Buttons1_OkClick);
			infraForm5Buttons1.DopiszClick += new EventHandler(infraForm5Buttons1_AnulujClick);
			infraForm5Buttons1.ZmienClick += new EventHandler(infraForm5Buttons1_ZmienClick);
			infraForm5Buttons1.UsunClick += new EventHandler(infraForm5Buttons1_UsunClick);
			infraForm5Buttons1.DrukujClick += new EventHandler(infraForm5Buttons1_DrukujClick);
			// 
			// rbWszystkiePrzelewy
			// 
			rbWszystkiePrzelewy.AutoSize = true;
			rbWszystkiePrzelewy.Location = new Point(206, 201);
			rbWszystkiePrzelewy.Name = "rbWszystkiePrzelewy";
			rbWszystkiePrzelewy.Size = new Size(117, 17);
			rbWszystkiePrzelewy.TabIndex = 9;
			rbWszystkiePrzelewy.Text = "Wszystkie przelewy";
			rbWszystkiePrzelewy.UseVisualStyleBackColor = true;
			rbWszystkiePrzelewy.CheckedChanged += new EventHandler(rbWszystkiePrzelewy_CheckedChanged);
			// 
			// rbWybranyBank
			// 
			rbWybranyBank.AutoSize = true;
			rbWybranyBank.Checked = true;
			rbWybranyBank.Location = new Point(12, 201);
			rbWybranyBank.Name = "rbWybranyBank";
			rbWybranyBank.Size = new Size(163, 17);
			rbWybranyBank.TabIndex = 8;
			rbWybranyBank.TabStop = true;
			rbWybranyBank.Text = "Przelewy z wybranego banku";
			rbWybranyBank.UseVisualStyleBackColor = true;
			// 
			// dgPrzelewySzczegoly
			// 
			dgPrzelewySzczegoly._KolumnyUkryjZera = new string[] { "KwotaGotowki" };
			dgPrzelewySzczegoly._TabTylkoPoEdytowalnych = true;
			dgPrzelewySzczegoly.AllowEditing = true;
			dgPrzelewySzczegoly.AutoSearchDelay = 5D;
			dgPrzelewySzczegoly.ColumnInfo = resources.GetString("dgPrzelewySzczegoly.ColumnInfo");
			dgPrzelewySzczegoly.DataSource = bsPrzelewySzczgoly;
			dgPrzelewySzczegoly.FiltrIgnorujKolumne = null;
			dgPrzelewySzczegoly.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			dgPrzelewySzczegoly.Location = new Point(0, 224);
			dgPrzelewySzczegoly.Name = "dgPrzelewySzczegoly";
			dgPrzelewySzczegoly.OriginalFilter = "";
			dgPrzelewySzczegoly.Rows.Count = 2;
			dgPrzelewySzczegoly.Rows.DefaultSize = 17;
			dgPrzelewySzczegoly.Rows.Fixed = 2;
			dgPrzelewySzczegoly.Size = new Size(839, 228);
			dgPrzelewySzczegoly.StyleInfo = resources.GetString("dgPrzelewySzczegoly.StyleInfo");
			dgPrzelewySzczegoly.TabIndex = 7;
			dgPrzelewySzczegoly.TestujMozliwoscEdycjiDlaTabulacji += new EventHandler<RowColEventArgs>(dgPrzelewySzczegoly_TestujMozliwoscEdycjiDlaTabulacji);
			dgPrzelewySzczegoly.EnterCell += new EventHandler(dgPrzelewySzczegoly_EnterCell);
			dgPrzelewySzczegoly.AfterEdit += new RowColEventHandler(dgPrzelewySzczegoly_AfterEdit);
			// 
			// bsPrzelewySzczgoly
			// 
			bsPrzelewySzczgoly.DataMember = "SumyPrzelewow_KPWyplatyPrzelewy";
			bsPrzelewySzczgoly.DataSource = bsSumyPrzelewow;
			bsPrzelewySzczgoly.Filter = "";
			// 
			// bsSumyPrzelewow
			// 
			bsSumyPrzelewow.DataMember = "SumyPrzelewow";
			bsSumyPrzelewow.DataSource = dskpLpPrzelewy;
			bsSumyPrzelewow.Filter = "";
			// 
			// dskpLpPrzelewy
			// 
			dskpLpPrzelewy.DataSetName = "DSKPLpPrzelewy";
			dskpLpPrzelewy.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			// 
			// panel3
			// 
			panel3.Controls.Add(label3);
			panel3.Controls.Add(label2);
			panel3.Controls.Add(label6);
			panel3.Controls.Add(label5);
			panel3.Controls.Add(label1);
			panel3.Controls.Add(label4);
			panel3.Dock = DockStyle.Top;
			panel3.Location = new Point(0, 0);
			panel3.Name = "panel3";
			panel3.Size = new Size(839, 40);
			panel3.TabIndex = 6;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			label3.Location = new Point(191, 24);
			label3.Name = "label3";
			label3.Size = new Size(41, 13);
			label3.TabIndex = 9;
			label3.Text = "label3";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(3, 24);
			label2.Name = "label2";
			label2.Size = new Size(83, 13);
			label2.TabIndex = 8;
			label2.Text = "Tytuł przelewu: ";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			label6.Location = new Point(493, 6);
			label6.Name = "label6";
			label6.Size = new Size(41, 13);
			label6.TabIndex = 7;
			label6.Text = "label6";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			label5.Location = new Point(434, 6);
			label5.Name = "label5";
			label5.Size = new Size(35, 13);
			label5.TabIndex = 6;
			label5.Text = "label5";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			label1.Location = new Point(3, 6);
			label1.Name = "label1";
			label1.Size = new Size(173, 13);
			label1.TabIndex = 2;
			label1.Text = "Zestawienie przelewów z rachunku";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			label4.Location = new Point(191, 6);
			label4.Name = "label4";
			label4.Size = new Size(41, 13);
			label4.TabIndex = 5;
			label4.Text = "label4";
			// 
			// dgPrzelewy
			// 
			dgPrzelewy.AutoSearchDelay = 5D;
			dgPrzelewy.ColumnInfo = resources.GetString("dgPrzelewy.ColumnInfo");
			dgPrzelewy.DataSource = bsSumyPrzelewow;
			dgPrzelewy.FiltrIgnorujKolumne = null;
			dgPrzelewy.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			dgPrzelewy.Location = new Point(0, 46);
			dgPrzelewy.Name = "dgPrzelewy";
			dgPrzelewy.OriginalFilter = "";
			dgPrzelewy.Rows.Count = 2;
			dgPrzelewy.Rows.DefaultSize = 17;
			dgPrzelewy.Rows.Fixed = 2;
			dgPrzelewy.Size = new Size(614, 138);
			dgPrzelewy.StyleInfo = resources.GetString("dgPrzelewy.StyleInfo");
			dgPrzelewy.TabIndex = 1;
			// 
			// oswiadczeniaDataSet1
			// 
			oswiadczeniaDataSet1.DataSetName = "OswiadczeniaDataSet";
			oswiadczeniaDataSet1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			// 
			// FrmSumyPrzelewowView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(839, 503);
			Controls.Add(panel1);
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmSumyPrzelewowView";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += new EventHandler(FrmSumyPrzelewowView_Load);
			KeyDown += new KeyEventHandler(FrmSumyPrzelewowView_KeyDown);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((ISupportInitialize)dgPrzelewySzczegoly).EndInit();
			((ISupportInitialize)bsPrzelewySzczgoly).EndInit();
			((ISupportInitialize)bsSumyPrzelewow).EndInit();
			((ISupportInitialize)dskpLpPrzelewy).EndInit();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			((ISupportInitialize)dgPrzelewy).EndInit();
			((ISupportInitialize)oswiadczeniaDataSet1).EndInit();
			ResumeLayout(false);
		}
	}
}
