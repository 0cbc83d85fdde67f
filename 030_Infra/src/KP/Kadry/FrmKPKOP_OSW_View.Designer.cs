namespace Infra.KP.Kadry
{
	partial class FrmKPKOP_OSW_View
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPKOP_OSW_View));
			this.panel1 = new System.Windows.Forms.Panel();
			this.fxGridOswiadczenia = new Infra.Formy.InfraFlexGrid();
			this.bsOswiadcz = new System.Windows.Forms.BindingSource(this.components);
			this.oswiadczeniaDS = new OswiadczeniaDataSet();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnZmien = new System.Windows.Forms.Button();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fxGridOswiadczenia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsOswiadcz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.oswiadczeniaDS)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.fxGridOswiadczenia);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.infraFormExtender1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(641, 264);
			this.panel1.TabIndex = 0;
			// 
			// fxGridOswiadczenia
			// 
			this.fxGridOswiadczenia.AutoResize = true;
			this.fxGridOswiadczenia.AutoSearchDelay = 5D;
			this.fxGridOswiadczenia.ColumnInfo = resources.GetString("fxGridOswiadczenia.ColumnInfo");
			this.fxGridOswiadczenia.DataSource = this.bsOswiadcz;
			this.fxGridOswiadczenia.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fxGridOswiadczenia.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.fxGridOswiadczenia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.fxGridOswiadczenia.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.fxGridOswiadczenia.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
			this.fxGridOswiadczenia.Location = new System.Drawing.Point(0, 0);
			this.fxGridOswiadczenia.Name = "fxGridOswiadczenia";
			this.fxGridOswiadczenia.OriginalFilter = "";
			this.fxGridOswiadczenia.Rows.Count = 2;
			this.fxGridOswiadczenia.Rows.DefaultSize = 17;
			this.fxGridOswiadczenia.Rows.Fixed = 2;
			this.fxGridOswiadczenia.Size = new System.Drawing.Size(641, 216);
			this.fxGridOswiadczenia.StyleInfo = resources.GetString("fxGridOswiadczenia.StyleInfo");
			this.fxGridOswiadczenia.TabIndex = 1;
			this.fxGridOswiadczenia.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fxGridOswiadczenia_BeforeEdit);
			this.fxGridOswiadczenia.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fxGridOswiadczenia_AfterEdit);
			// 
			// bsOswiadcz
			// 
			this.bsOswiadcz.DataMember = "KPKOPOswiadczRok";
			this.bsOswiadcz.DataSource = this.oswiadczeniaDS;
			this.bsOswiadcz.Filter = "";
			// 
			// oswiadczeniaDS
			// 
			this.oswiadczeniaDS.DataSetName = "OswiadczeniaDataSet";
			this.oswiadczeniaDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnOK);
			this.panel2.Controls.Add(this.btnAnuluj);
			this.panel2.Controls.Add(this.btnZmien);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 216);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(641, 48);
			this.panel2.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.Location = new System.Drawing.Point(464, 13);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Visible = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(554, 13);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 1;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			// 
			// btnZmien
			// 
			this.btnZmien.Enabled = false;
			this.btnZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
			this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnZmien.Location = new System.Drawing.Point(22, 13);
			this.btnZmien.Name = "btnZmien";
			this.btnZmien.Size = new System.Drawing.Size(75, 23);
			this.btnZmien.TabIndex = 0;
			this.btnZmien.Text = "&Zmień";
			this.btnZmien.UseVisualStyleBackColor = true;
			this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(310, 242);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(78, 10);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 0;
			this.infraFormExtender1.TabStop = false;
			// 
			// FrmKPKOP_OSW_View
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(641, 264);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmKPKOP_OSW_View";
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fxGridOswiadczenia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsOswiadcz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.oswiadczeniaDS)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private Infra.Formy.InfraFlexGrid fxGridOswiadczenia;
		private OswiadczeniaDataSet oswiadczeniaDS;
		private System.Windows.Forms.BindingSource bsOswiadcz;
		private System.Windows.Forms.Button btnZmien;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOK;
	}
}
