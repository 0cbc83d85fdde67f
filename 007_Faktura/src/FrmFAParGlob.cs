/*
 * Shows the global parameters in an editable grid and saves the user's edits to the database only
 * when the window closes. The controller fills dsfaParGlob once, and the grid edits it through
 * bds. On closing, the rows' pending states decide which rows are deleted, inserted or updated,
 * but only after the user answers Yes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using Infra.Format;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Wydruki;
using faktura;

namespace Faktura
{
/// <summary>
/// Parametry globalne - lista
/// </summary>
public class FrmFAParGlob : Form
{
	private CntrlFAParGlob cntrl;
	private Uprawnienia upr;
	private System.ComponentModel.IContainer components;
	private InfraFlexGrid dgMain;
	private BindingSource bds;
	private Panel panel1;
	private Button button1;
	private DSFAParGlob dsfaParGlob;
	internal FrmFAParGlob(Uprawnienia pUpr, CntrlFAParGlob pCntrl)
	{
		InitializeComponent();
		upr = pUpr;
		cntrl = pCntrl;
		// This must run after InitializeComponent, because dsfaParGlob is created there.
		cntrl.GetData(dsfaParGlob);
	}
	private void FrmFAParGlob_FormClosing(object sender, FormClosingEventArgs e)
	{
		// do usunięcia pozycje usunięte
		DataTable tabela = dsfaParGlob.Tables["FAParGlob"];
		// A deleted row only holds its Original version, which is why SyParam is read with
		// DataRowVersion.Original below.
		DataRow[] kasowanki = tabela.Select("", "", DataViewRowState.Deleted);
		DataRow[] dopisywanki = tabela.Select("", "", DataViewRowState.Added);
		DataRow[] modyfikowanki = tabela.Select("", "", DataViewRowState.ModifiedCurrent);
		// zapytanie: czy zapamiętać wprowadzone zmiany?
		if (kasowanki.Length != 0 || dopisywanki.Length != 0 || modyfikowanki.Length != 0)
			if (MessageBox.Show("Zapamietać wprowadzone zmiany?", "Zdecyduj",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Deletions run first, so a parameter deleted and added again under the same
				// SyParam is inserted after the old row is gone.
				foreach (DataRow dr in kasowanki)
				{
					// Usun updates the row with these placeholder values and the user's login
					// before deleting it by SyParam.
					FAParGlob glob = new FAParGlob ();
					glob.dataCzas = DateTime.Today;
					glob.oper = "";
					glob.lpPrezentacji = 0;
					glob.naParam = "";
					glob.wartoscParam = "";
					glob.syParam = dr["SyParam", DataRowVersion.Original].ToString();
					glob.Usun ();
				}
				foreach (DataRow dr in dopisywanki)
				{
					// New rows are written with their current grid values.
					FAParGlob glob = FAParGlob.DataRow2FAParGlob(dr);
					glob.Dopisz ();
				}
				foreach (DataRow dr in modyfikowanki)
				{
					// The row is found by its original SyParam, so a row whose key was edited in
					// the grid is moved to the new key in one statement; a clash keeps the old row.
					FAParGlob glob = FAParGlob.DataRow2FAParGlob(dr);
					glob.Modyfikuj (dr["SyParam", DataRowVersion.Original].ToString());
				}
			}
	} //FrmFAParGlob_FormClosing
	/// <summary>
	/// Metoda wywoływana przez guzik do zamknięcia okna.
	/// </summary>
	private void button1_Click(object sender, EventArgs e)
	{
		Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFAParGlob));
		this.dgMain = new InfraFlexGrid();
		this.bds = new BindingSource(this.components);
		this.dsfaParGlob = new DSFAParGlob();
		this.panel1 = new Panel();
		this.button1 = new Button();
		((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dsfaParGlob)).BeginInit();
		this.panel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// dgMain
		// 
		this.dgMain.AllowAddNew = true;
		this.dgMain.AllowDelete = true;
		this.dgMain.AllowEditing = true;
		this.dgMain.AutoResize = true;
		this.dgMain.AutoSearchDelay = 5D;
		this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
		this.dgMain.DataSource = this.bds;
		this.dgMain.Dock = DockStyle.Fill;
		this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.dgMain.Location = new System.Drawing.Point(0, 0);
		this.dgMain.Name = "dgMain";
		this.dgMain.OriginalFilter = "";
		this.dgMain.Rows.Count = 2;
		this.dgMain.Rows.DefaultSize = 17;
		this.dgMain.Rows.Fixed = 2;
		this.dgMain.Size = new System.Drawing.Size(1096, 431);
		this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
		this.dgMain.TabIndex = 2;
		// 
		// bds
		// 
		this.bds.DataMember = "FAParGlob";
		this.bds.DataSource = this.dsfaParGlob;
		// 
		// dsfaParGlob
		// 
		this.dsfaParGlob.DataSetName = "DSFAParGlob";
		this.dsfaParGlob.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
		// 
		// panel1
		// 
		this.panel1.BackColor = System.Drawing.Color.FromArgb(180, 245, 255);
		this.panel1.BorderStyle = BorderStyle.Fixed3D;
		this.panel1.Controls.Add(this.button1);
		this.panel1.Dock = DockStyle.Bottom;
		this.panel1.Location = new System.Drawing.Point(0, 431);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(1096, 51);
		this.panel1.TabIndex = 3;
		// 
		// button1
		// 
		this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.button1.Location = new System.Drawing.Point(1007, 14);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(75, 23);
		this.button1.TabIndex = 0;
		this.button1.Text = "O.K.";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new EventHandler(this.button1_Click);
		// 
		// FrmFAParGlob
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1096, 482);
		this.Controls.Add(this.dgMain);
		this.Controls.Add(this.panel1);
		this.Name = "FrmFAParGlob";
		this.Text = "Faktura. Parametry globalne";
		this.FormClosing += new FormClosingEventHandler(this.FrmFAParGlob_FormClosing);
		((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dsfaParGlob)).EndInit();
		this.panel1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
}
