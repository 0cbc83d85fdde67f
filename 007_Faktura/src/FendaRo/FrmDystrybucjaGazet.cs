/*
 * A Windows Forms window lists the XSlKth table of a DSGazety dataset in a grid and opens related
 * screens for the selected row. The grid is bound to ds through the BindingSource bds, and the
 * controller cntrl fills ds when the form is first shown and again after the price, add and edit
 * actions. Handlers copy the selected row's SySlow and SyKth into cntrl before calling it, because
 * the controller reads those fields. After a reload, handlers try to reselect the affected row,
 * falling back to the previous row index or the last row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;

namespace Faktura.FendaRo
{
	public class FrmDystrybucjaGazet : Form
	{
		private CntrlGazety cntrl;

		/// <summary>
		/// Passed to each CntrlListaKontrahentow that the add, edit and unsettled-items handlers
		/// create.
		/// </summary>
		private Infra.Bezpieczenstwo.Uprawnienia upr;

		private IContainer components;

		private DSGazety ds;

		private BindingSource bds;

		private Panel panel1;

		private Button btnNowy;

		private Button btnNierozrach;

		private Button btnModyfikuj;

		private Button btnAnuluj;

		private CheckBox checkFiltr;

		private CheckBox cbxTylkoZCenami;

		private Button btnKartoteka;

		private Button btnZmianaCeny;

		private InfraFlexGrid dgMain;

		private InfraFormExtender infraFormExtender1;

		internal FrmDystrybucjaGazet(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlGazety pCntrl)
		{
			this.InitializeComponent();
			this.cntrl = pCntrl;
			this.upr = pUpr;
			// Must run after InitializeComponent, because the extender is created there.
			this.infraFormExtender1.ExtendForm();
		}

		private void FrmDystrybucjaGazet_Shown(object sender, EventArgs e)
		{
			// The grid is filled on the first Shown event rather than in the constructor.
			this.cntrl.DajDaneGridaDystrybucjaGazet(this.ds);
		}

		/// <summary>
		/// The two checkboxes exclude each other: checking one unchecks the other, which also runs
		/// that box's handler.
		/// </summary>
		private void checkFiltr_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkFiltr.Checked)
			{
				this.cbxTylkoZCenami.Checked = false;
			}
			this.dgMain._WidocznyWierszFiltra = this.checkFiltr.Checked;
		}

		private void cbxTylkoZCenami_CheckedChanged(object sender, EventArgs e)
		{
			if (this.cbxTylkoZCenami.Checked)
			{
				this.checkFiltr.Checked = false;
				// Keeps only rows whose Cena is non-zero; an empty filter shows all rows again.
				this.bds.Filter = "Cena <> 0";
				return;
			}
			this.bds.Filter = "";
		}

		private void btnKartoteka_Click(object sender, EventArgs e)
		{
			// An index of -1 means no current record, so the handler warns and returns without
			// calling the controller.
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				MessageBox.Show("Nie zaznaczono pozycji", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			this.cntrl.xSySlow = this.dgMain._BiezacyRekord["SySlow"].ToString();
			this.cntrl.xSyKth = this.dgMain._BiezacyRekord["SyKth"].ToString();
			this.cntrl.KartotekaGazet(this);
		}

		private void btnZmianaCeny_Click(object sender, EventArgs e)
		{
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				MessageBox.Show("Nie zaznaczono pozycji", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// The row index is saved before the dialog, because the reload that follows rebuilds
			// the grid rows.
			int row = this.dgMain.Row;
			this.cntrl.xSySlow = this.dgMain._BiezacyRekord["SySlow"].ToString();
			this.cntrl.xSyKth = this.dgMain._BiezacyRekord["SyKth"].ToString();
			this.cntrl.CennikGazetKontrahenta(Infra.GarmeTor.XSlKth.DajObiekt(this.cntrl.xSySlow, this.cntrl.xSyKth), this);
			this.cntrl.DajDaneGridaDystrybucjaGazet(this.ds);
			try
			{
				// Selects the row whose SySlow and SyKth match the given name and value pairs. If
				// that throws, the saved index is tried, and then the last row.
				this.dgMain._UstawNaWierszu(new string[]
				{
					"SySlow",
					this.cntrl.xSySlow,
					"SyKth",
					this.cntrl.xSyKth
				});
			}
			catch
			{
				try
				{
					this.dgMain.Row = row;
				}
				catch
				{
					this.dgMain.Row = this.dgMain.Rows.Count - 1;
				}
			}
		}

		private void btnNowy_Click(object sender, EventArgs e)
		{
			// Needs no selection. Dopisz returns the new key, and a blank result leaves the old
			// row selected.
			int row = this.dgMain.Row;
			CntrlListaKontrahentow lista = new CntrlListaKontrahentow(this.upr);
			lista.sySlow = this.cntrl.xSySlow;
			string text = lista.Dopisz(this);
			// Clears the price filter and hides the filter row before reloading.
			this.cbxTylkoZCenami.Checked = false;
			this.checkFiltr.Checked = false;
			this.cntrl.DajDaneGridaDystrybucjaGazet(this.ds);
			if (!string.IsNullOrWhiteSpace(text))
			{
				this.dgMain._UstawNaWierszu(new string[]
				{
					"SySlow",
					this.cntrl.xSySlow,
					"SyKth",
					text
				});
			}
			else
			{
				try
				{
					this.dgMain.Row = row;
				}
				catch
				{
					this.dgMain.Row = this.dgMain.Rows.Count - 1;
				}
			}
		}

		private void btnModyfikuj_Click(object sender, EventArgs e)
		{
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				MessageBox.Show("Nie zaznaczono pozycji", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			int row = this.dgMain.Row;
			CntrlListaKontrahentow lista = new CntrlListaKontrahentow(this.upr);
			lista.sySlow = this.cntrl.xSySlow;
			// The selected SyKth is passed in, and the returned key is used to reselect the row.
			string text = lista.Modyfikuj(this, this.dgMain._BiezacyRekord["SyKth"].ToString());
			this.cbxTylkoZCenami.Checked = false;
			this.checkFiltr.Checked = false;
			this.cntrl.DajDaneGridaDystrybucjaGazet(this.ds);
			if (!string.IsNullOrWhiteSpace(text))
			{
				this.dgMain._UstawNaWierszu(new string[]
				{
					"SySlow",
					this.cntrl.xSySlow,
					"SyKth",
					text
				});
			}
			else
			{
				try
				{
					this.dgMain.Row = row;
				}
				catch
				{
					this.dgMain.Row = this.dgMain.Rows.Count - 1;
				}
			}
		}

		private void btnNierozrach_Click(object sender, EventArgs e)
		{
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				MessageBox.Show("Nie zaznaczono pozycji", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			string syKth = this.dgMain._BiezacyRekord["SyKth"].ToString();
			CntrlListaKontrahentow lista = new CntrlListaKontrahentow(this.upr);
			lista.sySlow = this.cntrl.xSySlow;
			lista.syKth = syKth;
			// The grid is not reloaded after this dialog.
			lista.RozrachunkiKth(this);
		}

		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposing the container also disposes bds and the extender, since both were created
			// with it.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmDystrybucjaGazet));
			this.panel1 = new Panel();
			this.btnZmianaCeny = new Button();
			this.cbxTylkoZCenami = new CheckBox();
			this.btnKartoteka = new Button();
			this.btnNowy = new Button();
			this.btnNierozrach = new Button();
			this.btnModyfikuj = new Button();
			this.btnAnuluj = new Button();
			this.checkFiltr = new CheckBox();
			this.dgMain = new InfraFlexGrid();
			this.bds = new BindingSource(this.components);
			this.ds = new DSGazety();
			this.infraFormExtender1 = new InfraFormExtender(this.components);
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.dgMain).BeginInit();
			((ISupportInitialize)this.bds).BeginInit();
			((ISupportInitialize)this.ds).BeginInit();
			base.SuspendLayout();
			this.panel1.BorderStyle = BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.infraFormExtender1);
			this.panel1.Controls.Add(this.btnZmianaCeny);
			this.panel1.Controls.Add(this.cbxTylkoZCenami);
			this.panel1.Controls.Add(this.btnKartoteka);
			this.panel1.Controls.Add(this.btnNowy);
			this.panel1.Controls.Add(this.btnNierozrach);
			this.panel1.Controls.Add(this.btnModyfikuj);
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.checkFiltr);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 581);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(830, 63);
			this.panel1.TabIndex = 2;
			this.btnZmianaCeny.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnZmianaCeny.Location = new System.Drawing.Point(173, 28);
			this.btnZmianaCeny.Name = "btnZmianaCeny";
			this.btnZmianaCeny.Size = new System.Drawing.Size(86, 23);
			this.btnZmianaCeny.TabIndex = 22;
			this.btnZmianaCeny.Text = "Zmiana ceny";
			this.btnZmianaCeny.UseVisualStyleBackColor = true;
			this.btnZmianaCeny.Click += new EventHandler(this.btnZmianaCeny_Click);
			this.cbxTylkoZCenami.AutoSize = true;
			this.cbxTylkoZCenami.Location = new System.Drawing.Point(71, 5);
			this.cbxTylkoZCenami.Name = "cbxTylkoZCenami";
			this.cbxTylkoZCenami.Size = new System.Drawing.Size(121, 17);
			this.cbxTylkoZCenami.TabIndex = 21;
			this.cbxTylkoZCenami.Text = "Tylko z cenami <> 0";
			this.cbxTylkoZCenami.UseVisualStyleBackColor = true;
			this.cbxTylkoZCenami.CheckedChanged += new EventHandler(this.cbxTylkoZCenami_CheckedChanged);
			this.btnKartoteka.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnKartoteka.Location = new System.Drawing.Point(92, 28);
			this.btnKartoteka.Name = "btnKartoteka";
			this.btnKartoteka.Size = new System.Drawing.Size(75, 23);
			this.btnKartoteka.TabIndex = 20;
			this.btnKartoteka.Text = "Kartoteka";
			this.btnKartoteka.UseVisualStyleBackColor = true;
			this.btnKartoteka.Click += new EventHandler(this.btnKartoteka_Click);
			this.btnNowy.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnNowy.Location = new System.Drawing.Point(438, 28);
			this.btnNowy.Name = "btnNowy";
			this.btnNowy.Size = new System.Drawing.Size(110, 23);
			this.btnNowy.TabIndex = 19;
			this.btnNowy.Text = "Dopisz kontrahenta";
			this.btnNowy.UseVisualStyleBackColor = true;
			this.btnNowy.Click += new EventHandler(this.btnNowy_Click);
			this.btnNierozrach.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnNierozrach.Location = new System.Drawing.Point(265, 28);
			this.btnNierozrach.Name = "btnNierozrach";
			this.btnNierozrach.Size = new System.Drawing.Size(105, 23);
			this.btnNierozrach.TabIndex = 17;
			this.btnNierozrach.Text = "Nierozrachowane";
			this.btnNierozrach.UseVisualStyleBackColor = true;
			this.btnNierozrach.Click += new EventHandler(this.btnNierozrach_Click);
			this.btnModyfikuj.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnModyfikuj.Location = new System.Drawing.Point(554, 28);
			this.btnModyfikuj.Name = "btnModyfikuj";
			this.btnModyfikuj.Size = new System.Drawing.Size(105, 23);
			this.btnModyfikuj.TabIndex = 15;
			this.btnModyfikuj.Text = "Edytuj kontrahenta";
			this.btnModyfikuj.UseVisualStyleBackColor = true;
			this.btnModyfikuj.Click += new EventHandler(this.btnModyfikuj_Click);
			this.btnAnuluj.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnAnuluj.DialogResult = DialogResult.Cancel;
			this.btnAnuluj.Location = new System.Drawing.Point(739, 28);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 13;
			this.btnAnuluj.Text = "Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new EventHandler(this.btnAnuluj_Click);
			this.checkFiltr.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.checkFiltr.AutoSize = true;
			this.checkFiltr.Location = new System.Drawing.Point(12, 5);
			this.checkFiltr.Name = "checkFiltr";
			this.checkFiltr.Size = new System.Drawing.Size(42, 17);
			this.checkFiltr.TabIndex = 11;
			this.checkFiltr.Text = "Filtr";
			this.checkFiltr.UseVisualStyleBackColor = true;
			this.checkFiltr.CheckedChanged += new EventHandler(this.checkFiltr_CheckedChanged);
			this.dgMain._AutoSkalowanieKolumnyDlaInnychDPI = false;
			this.dgMain.AutoSearchDelay = 5.0;
			this.dgMain.ColumnInfo = componentResourceManager.GetString("dgMain.ColumnInfo");
			this.dgMain.DataSource = this.bds;
			this.dgMain.Dock = DockStyle.Fill;
			this.dgMain.FiltrIgnorujKolumne = null;
			this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.dgMain.Location = new System.Drawing.Point(0, 0);
			this.dgMain.Name = "dgMain";
			this.dgMain.OriginalFilter = "";
			this.dgMain.Rows.Count = 2;
			this.dgMain.Rows.DefaultSize = 17;
			this.dgMain.Rows.Fixed = 2;
			this.dgMain.Size = new System.Drawing.Size(830, 581);
			this.dgMain.StyleInfo = componentResourceManager.GetString("dgMain.StyleInfo");
			this.dgMain.TabIndex = 3;
			this.bds.AllowNew = true;
			this.bds.DataMember = "XSlKth";
			this.bds.DataSource = this.ds;
			this.ds.DataSetName = "DSGazety";
			this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			this.infraFormExtender1.Location = new System.Drawing.Point(317, 6);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(192, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 23;
			this.infraFormExtender1.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(830, 644);
			base.Controls.Add(this.dgMain);
			base.Controls.Add(this.panel1);
			base.Name = "FrmDystrybucjaGazet";
			this.Text = "Dystrybucja gazet.";
			base.Shown += new EventHandler(this.FrmDystrybucjaGazet_Shown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.dgMain).EndInit();
			((ISupportInitialize)this.bds).EndInit();
			((ISupportInitialize)this.ds).EndInit();
			base.ResumeLayout(false);
		}
	}
}
