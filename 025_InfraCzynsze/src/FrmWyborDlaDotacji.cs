/*
 * Lists charge rows for the controller's period (vMcOd/vRokOd to vMcDo/vRokDo) and lets the user
 * tick which of them the subsidy amount vKwotaDotacji covers. On Shown the rows are loaded into ds
 * and ticked in order while the running total stays below the subsidy. After each grid edit the
 * ticked total is recomputed and capped. Księguj makes sure a "CZYNSZ" data source exists for the
 * controller's period, then passes the shown total and the dataset to the controller's
 * KsiegujDotacje.
 */
namespace Infra.Czynsze
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infra.Formy;
	using Infra.GarmeTor;
	using C1.Win.C1FlexGrid;
	using Infra.Bezpieczenstwo;
	using Infra.NFK;

	public class FrmWyborDlaDotacji : System.Windows.Forms.Form
	{
		private Uprawnienia upr;
		private CtrlCZDoplaty cntrl;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelDolny;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private System.Windows.Forms.Panel panel1;
		private Infra.Formy.InfraFlexGrid dgMain;
		private System.Windows.Forms.Button btnZapisz;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.BindingSource bds;
		private DSCZDoplaty ds;
		private System.Windows.Forms.TextBox tbxSuma;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbxDotacja;
		private System.Windows.Forms.Label label1;
		
		internal FrmWyborDlaDotacji(Uprawnienia pUpr, CtrlCZDoplaty pCntrl)
		{
			InitializeComponent();
			
			infraFormExtender1.ExtendForm();

			upr = pUpr;
			cntrl = pCntrl;
			
		}

		private void FrmWyborDlaDotacji_Shown(object sender, System.EventArgs e)
		{
			DajDane();
			tbxDotacja.Text = cntrl.vKwotaDotacji.ToString("N2");
			tbxSuma.Text = "0,00";
			SumujPrzydzieloneDotacje();
		}

		private void DajDane()
		{
			// DajDotacjeZaOkres fills ds, which bds is bound to, so the loop walks the rows in
			// binding order.
			CZNaliczeniaMc.DajDotacjeZaOkres(cntrl.vMcOd, cntrl.vRokOd, cntrl.vMcDo, cntrl.vRokDo,ds);
			//Przydzielam dotacje
			decimal suma = 0;
			for (int n = 0; n < bds.Count; n++)
			{
				Infra.Czynsze.DSCZDoplaty.CZNaliczeniaMcRow row = (Infra.Czynsze.DSCZDoplaty.CZNaliczeniaMcRow)((DataRowView)bds[n]).Row;
				// The selection is greedy and uses a strict comparison. With a subsidy of 1000 and
				// rows of 600, 500 and 300, the 600 row is ticked, the 500 row is skipped (1100),
				// and the 300 row is ticked (900). A row that would bring the total to exactly
				// 1000 is not ticked.
				if (suma + row.WartoscBrutto < cntrl.vKwotaDotacji)
				{
					suma += row.WartoscBrutto;
					row.Wybor = true;
				}
			}
		}

		private void SumujPrzydzieloneDotacje()
		{
			decimal suma = 0;
			for (int n = 0; n < bds.Count; n++)
			{
				Infra.Czynsze.DSCZDoplaty.CZNaliczeniaMcRow row = (Infra.Czynsze.DSCZDoplaty.CZNaliczeniaMcRow)((DataRowView)bds[n]).Row;
				if (row.Wybor) suma += row.WartoscBrutto;
			}
			// Only the current row is unticked, on the view that it is the one just edited; e.g.
			// with 900 ticked out of 1000, ticking a 200 row gives 1100, so that row is cleared
			// and the total returns to 900.
			if (suma > cntrl.vKwotaDotacji)
			{
				Infra.Czynsze.DSCZDoplaty.CZNaliczeniaMcRow row = (Infra.Czynsze.DSCZDoplaty.CZNaliczeniaMcRow)((DataRowView)bds.Current).Row;
				row.Wybor = false;
				suma -= row.WartoscBrutto;
			}
			tbxSuma.Text = suma.ToString("n2");
			tbxSuma.Refresh();
		}

		private void dgMain_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			SumujPrzydzieloneDotacje();
		}

		private void btnZapisz_Click(object sender, System.EventArgs e)
		{
			if (!FKZrodloDanych.CzyIstnieje(cntrl.okresO.okresO, "CZYNSZ"))
			{
				FKZrodloDanych zrd = new FKZrodloDanych(cntrl.okresO.okresO, "CZYNSZ", "CZYNSZ", "CZYNSZ", false, upr.Login, DateTime.Now, upr.Login, DateTime.Now);
				zrd.Dopisz();
			}
			// The amount is parsed back from the displayed two-decimal text rather than recomputed
			// from the rows. The form is not closed here after posting.
			cntrl.KsiegujDotacje(decimal.Parse(tbxSuma.Text), ds);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWyborDlaDotacji));
			this.panelDolny = new System.Windows.Forms.Panel();
			this.btnZapisz = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.tbxSuma = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbxDotacja = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dgMain = new Infra.Formy.InfraFlexGrid();
			this.bds = new System.Windows.Forms.BindingSource(this.components);
			this.ds = new Infra.Czynsze.DSCZDoplaty();
			this.panelDolny.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			this.SuspendLayout();
			// 
			// panelDolny
			// 
			this.panelDolny.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			this.panelDolny.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelDolny.Controls.Add(this.btnZapisz);
			this.panelDolny.Controls.Add(this.btnAnuluj);
			this.panelDolny.Controls.Add(this.infraFormExtender1);
			this.panelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDolny.Location = new System.Drawing.Point(0, 405);
			this.panelDolny.Name = "panelDolny";
			this.panelDolny.Size = new System.Drawing.Size(800, 45);
			this.panelDolny.TabIndex = 16;
			// 
			// btnZapisz
			// 
			this.btnZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnZapisz.Image = ((System.Drawing.Image)(resources.GetObject("btnZapisz.Image")));
			this.btnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnZapisz.Location = new System.Drawing.Point(613, 10);
			this.btnZapisz.Name = "btnZapisz";
			this.btnZapisz.Size = new System.Drawing.Size(81, 23);
			this.btnZapisz.TabIndex = 66;
			this.btnZapisz.Text = "Księguj";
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
			this.btnAnuluj.Location = new System.Drawing.Point(700, 10);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(86, 23);
			this.btnAnuluj.TabIndex = 67;
			this.btnAnuluj.Text = "Anuluj";
			this.btnAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAnuluj.UseVisualStyleBackColor = true;
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(98, 22);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 0;
			this.infraFormExtender1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.tbxSuma);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.tbxDotacja);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 346);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(800, 59);
			this.panel1.TabIndex = 17;
			// 
			// tbxSuma
			// 
			this.tbxSuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.tbxSuma.Location = new System.Drawing.Point(502, 31);
			this.tbxSuma.Name = "tbxSuma";
			this.tbxSuma.ReadOnly = true;
			this.tbxSuma.Size = new System.Drawing.Size(131, 20);
			this.tbxSuma.TabIndex = 3;
			this.tbxSuma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label2.Location = new System.Drawing.Point(305, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(171, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Suma przydzielonych dotacji:";
			// 
			// tbxDotacja
			// 
			this.tbxDotacja.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.tbxDotacja.Location = new System.Drawing.Point(502, 8);
			this.tbxDotacja.Name = "tbxDotacja";
			this.tbxDotacja.ReadOnly = true;
			this.tbxDotacja.Size = new System.Drawing.Size(131, 20);
			this.tbxDotacja.TabIndex = 1;
			this.tbxDotacja.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label1.Location = new System.Drawing.Point(305, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(183, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Kwota dotacji do przydzielenia:";
			// 
			// dgMain
			// 
			this.dgMain.AllowEditing = true;
			this.dgMain.AutoSearchDelay = 5D;
			this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
			this.dgMain.DataSource = this.bds;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.FiltrIgnorujKolumne = null;
			this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.dgMain.Location = new System.Drawing.Point(0, 0);
			this.dgMain.Name = "dgMain";
			this.dgMain.OriginalFilter = "";
			this.dgMain.Rows.Count = 2;
			this.dgMain.Rows.DefaultSize = 17;
			this.dgMain.Rows.Fixed = 2;
			this.dgMain.Size = new System.Drawing.Size(800, 346);
			this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
			this.dgMain.TabIndex = 18;
			this.dgMain.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_AfterEdit);
			// 
			// bds
			// 
			this.bds.DataMember = "CZNaliczeniaMc";
			this.bds.DataSource = this.ds;
			// 
			// ds
			// 
			this.ds.DataSetName = "DSCZDoplaty";
			this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// FrmWyborDlaDotacji
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelDolny);
			this.Name = "FrmWyborDlaDotacji";
			this.Text = "Wybór lokali i osób do rozliczenia dotacji";
			this.Shown += new System.EventHandler(this.FrmWyborDlaDotacji_Shown);
			this.panelDolny.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
