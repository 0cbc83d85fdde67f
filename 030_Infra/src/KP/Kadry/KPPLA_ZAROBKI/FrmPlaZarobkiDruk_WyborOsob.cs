/*
 * Shows a table of people, sorted by surname and first name, in a grid where each row's
 * "Zaznaczony" mark can be edited or set for all rows at once. The dialog returns OK only when
 * Wydruk is pressed. Marks are written into the passed table itself, which DtXKOP also exposes to
 * the caller.
 */
using C1.Win.C1FlexGrid;
using Infra.Formy;
using Infra.KP.ExportPIT;
using Infra.KP.Properties;
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPPLA_ZAROBKI
{
	public class FrmPlaZarobkiDruk_WyborOsob : Form
	{
		private System.ComponentModel.IContainer components;
        private Panel panel2;
        private Button btnOdznacz;
        private Button btnZaznacz;
        private Button btnWydruk;
		private Panel panel1;
		private DataTable dtXKOP;
		public DataTable DtXKOP 
		{ 
			get => dtXKOP; 
			set => dtXKOP = value; 
		}

		
		public FrmPlaZarobkiDruk_WyborOsob()
		{
			InitializeComponent();
		}


        public DialogResult PokazOkno(IWin32Window oknoRodzica, DataTable dt)
        {
			dtXKOP = dt;
			bs.DataSource = null;
			bs.DataMember = "";

			// A new BindingSource replaces the designer one, so its RobPIT02 source and
			// "NrPolaPrzych<1" filter do not apply to the passed table.
			bs = new BindingSource();
			bs.DataSource = dtXKOP;
			bs.Sort = "Nazwisko, Imie1";

			// With column generation off, the grid shows only the columns defined in its
			// ColumnInfo.
			fxGridZestawienie.AutoGenerateColumns = false;
			fxGridZestawienie.DataSource = bs;

			return this.ShowDialog(oknoRodzica);
        }

		private void btnZaznacz_Click(object sender, EventArgs e)
		{
			// Every row that is not deleted gets the mark; SetField throws if the table has no
			// "Zaznaczony" column.
			dtXKOP.Select().ToList().ForEach(rr => { rr.SetField("Zaznaczony",true); });
		}

		private void btnOdznacz_Click(object sender, EventArgs e)
		{
			dtXKOP.Select().ToList().ForEach(rr => { rr.SetField("Zaznaczony", false); });
		}

		private void btnWydruk_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private Formy.InfraFlexGrid fxGridZestawienie;
		private BindingSource bs;
		private ExportPIT.DSExportPit dsExportPit;
		private InfraWordExcelToolStrip WordExcelTS;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlaZarobkiDruk_WyborOsob));
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnOdznacz = new System.Windows.Forms.Button();
			this.btnZaznacz = new System.Windows.Forms.Button();
			this.btnWydruk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.fxGridZestawienie = new Infra.Formy.InfraFlexGrid();
			this.bs = new System.Windows.Forms.BindingSource(this.components);
			this.dsExportPit = new Infra.KP.ExportPIT.DSExportPit();
			this.WordExcelTS = new Infra.Formy.InfraWordExcelToolStrip();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fxGridZestawienie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsExportPit)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnOdznacz);
			this.panel2.Controls.Add(this.btnZaznacz);
			this.panel2.Controls.Add(this.btnWydruk);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 329);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(596, 51);
			this.panel2.TabIndex = 3;
			// 
			// btnOdznacz
			// 
			this.btnOdznacz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOdznacz.Image = global::Infra.KP.Properties.Resources.OptionsHS;
			this.btnOdznacz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOdznacz.Location = new System.Drawing.Point(167, 16);
			this.btnOdznacz.Name = "btnOdznacz";
			this.btnOdznacz.Size = new System.Drawing.Size(141, 23);
			this.btnOdznacz.TabIndex = 7;
			this.btnOdznacz.Text = "&Odznacz wszystko";
			this.btnOdznacz.UseVisualStyleBackColor = true;
			this.btnOdznacz.Click += new System.EventHandler(this.btnOdznacz_Click);
			// 
			// btnZaznacz
			// 
			this.btnZaznacz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnZaznacz.Image = global::Infra.KP.Properties.Resources.OptionsHS;
			this.btnZaznacz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnZaznacz.Location = new System.Drawing.Point(12, 16);
			this.btnZaznacz.Name = "btnZaznacz";
			this.btnZaznacz.Size = new System.Drawing.Size(141, 23);
			this.btnZaznacz.TabIndex = 5;
			this.btnZaznacz.Text = "&Zaznacz wszystko";
			this.btnZaznacz.UseVisualStyleBackColor = true;
			this.btnZaznacz.Click += new System.EventHandler(this.btnZaznacz_Click);
			// 
			// btnWydruk
			// 
			this.btnWydruk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWydruk.Image = global::Infra.KP.Properties.Resources.Drukowanie;
			this.btnWydruk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnWydruk.Location = new System.Drawing.Point(492, 16);
			this.btnWydruk.Name = "btnWydruk";
			this.btnWydruk.Size = new System.Drawing.Size(77, 23);
			this.btnWydruk.TabIndex = 4;
			this.btnWydruk.Text = "&Wydruk";
			this.btnWydruk.UseVisualStyleBackColor = true;
			this.btnWydruk.Click += new System.EventHandler(this.btnWydruk_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.fxGridZestawienie);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(596, 380);
			this.panel1.TabIndex = 7;
			// 
			// fxGridZestawienie
			// 
			this.fxGridZestawienie._PozwalajNaNiezaznaczoneWiersze = true;
			this.fxGridZestawienie.AllowEditing = true;
			this.fxGridZestawienie.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
			this.fxGridZestawienie.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.None;
			this.fxGridZestawienie.AutoSearchDelay = 5D;
			this.fxGridZestawienie.ColumnInfo = resources.GetString("fxGridZestawienie.ColumnInfo");
			this.fxGridZestawienie.DataSource = this.bs;
			this.fxGridZestawienie.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fxGridZestawienie.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.fxGridZestawienie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.fxGridZestawienie.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.fxGridZestawienie.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
			this.fxGridZestawienie.Location = new System.Drawing.Point(0, 0);
			this.fxGridZestawienie.Name = "fxGridZestawienie";
			this.fxGridZestawienie.OriginalFilter = "";
			this.fxGridZestawienie.Rows.Count = 2;
			this.fxGridZestawienie.Rows.DefaultSize = 17;
			this.fxGridZestawienie.Rows.Fixed = 2;
			this.fxGridZestawienie.Size = new System.Drawing.Size(596, 329);
			this.fxGridZestawienie.StyleInfo = resources.GetString("fxGridZestawienie.StyleInfo");
			this.fxGridZestawienie.TabIndex = 4;
			// 
			// bs
			// 
			this.bs.DataMember = "RobPIT02";
			this.bs.DataSource = this.dsExportPit;
			this.bs.Filter = "NrPolaPrzych<1";
			this.bs.Sort = "";
			// 
			// dsExportPit
			// 
			this.dsExportPit.DataSetName = "DSExportPit";
			this.dsExportPit.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// WordExcelTS
			// 
			this.WordExcelTS._Grid = this.fxGridZestawienie;
			this.WordExcelTS.BtnRefreshWlaczony = false;
			this.WordExcelTS.Location = new System.Drawing.Point(0, 0);
			this.WordExcelTS.Name = "WordExcelTS";
			this.WordExcelTS.Size = new System.Drawing.Size(596, 25);
			this.WordExcelTS.TabIndex = 8;
			this.WordExcelTS.Text = "Eksport Word Excle";
			// 
			// FrmPlaZarobkiDruk_WyborOsob
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(596, 405);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.WordExcelTS);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmPlaZarobkiDruk_WyborOsob";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Wybór osób";
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fxGridZestawienie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsExportPit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
