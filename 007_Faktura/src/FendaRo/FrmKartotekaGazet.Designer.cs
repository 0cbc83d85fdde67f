namespace Faktura.FendaRo
{
	partial class FrmKartotekaGazet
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKartotekaGazet));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblKth2 = new System.Windows.Forms.Label();
			this.lblKth1 = new System.Windows.Forms.Label();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnPowrót = new System.Windows.Forms.Button();
			this.btnFakturaPrzydziel = new System.Windows.Forms.Button();
			this.btnFakturaWystaw = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnWZDrukuj = new System.Windows.Forms.Button();
			this.btnWZUsun = new System.Windows.Forms.Button();
			this.btnWZZmien = new System.Windows.Forms.Button();
			this.btnWZDopisz = new System.Windows.Forms.Button();
			this.dgMain = new Infra.Formy.InfraFlexGrid();
			this.bds = new System.Windows.Forms.BindingSource(this.components);
			this.ds = new DSGazety();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblKth2);
			this.panel1.Controls.Add(this.lblKth1);
			this.panel1.Controls.Add(this.infraFormExtender1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(800, 65);
			this.panel1.TabIndex = 2;
			// 
			// lblKth2
			// 
			this.lblKth2.AutoSize = true;
			this.lblKth2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblKth2.Location = new System.Drawing.Point(13, 38);
			this.lblKth2.Name = "lblKth2";
			this.lblKth2.Size = new System.Drawing.Size(47, 15);
			this.lblKth2.TabIndex = 3;
			this.lblKth2.Text = "label1";
			// 
			// lblKth1
			// 
			this.lblKth1.AutoSize = true;
			this.lblKth1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblKth1.Location = new System.Drawing.Point(13, 13);
			this.lblKth1.Name = "lblKth1";
			this.lblKth1.Size = new System.Drawing.Size(47, 15);
			this.lblKth1.TabIndex = 2;
			this.lblKth1.Text = "label1";
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(643, 12);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(145, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 1;
			this.infraFormExtender1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.btnPowrót);
			this.panel2.Controls.Add(this.btnFakturaPrzydziel);
			this.panel2.Controls.Add(this.btnFakturaWystaw);
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(616, 65);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(184, 428);
			this.panel2.TabIndex = 3;
			// 
			// btnPowrót
			// 
			this.btnPowrót.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnPowrót.Location = new System.Drawing.Point(23, 365);
			this.btnPowrót.Name = "btnPowrót";
			this.btnPowrót.Size = new System.Drawing.Size(144, 23);
			this.btnPowrót.TabIndex = 3;
			this.btnPowrót.Text = "Powrót";
			this.btnPowrót.UseVisualStyleBackColor = true;
			this.btnPowrót.Click += new System.EventHandler(this.btnPowrót_Click);
			// 
			// btnFakturaPrzydziel
			// 
			this.btnFakturaPrzydziel.Location = new System.Drawing.Point(23, 259);
			this.btnFakturaPrzydziel.Name = "btnFakturaPrzydziel";
			this.btnFakturaPrzydziel.Size = new System.Drawing.Size(144, 23);
			this.btnFakturaPrzydziel.TabIndex = 2;
			this.btnFakturaPrzydziel.Text = "Przydziel fakturę-nie aktywne";
			this.btnFakturaPrzydziel.UseVisualStyleBackColor = true;
			this.btnFakturaPrzydziel.Visible = false;
			this.btnFakturaPrzydziel.Click += new System.EventHandler(this.btnFakturaPrzydziel_Click);
			// 
			// btnFakturaWystaw
			// 
			this.btnFakturaWystaw.Location = new System.Drawing.Point(23, 230);
			this.btnFakturaWystaw.Name = "btnFakturaWystaw";
			this.btnFakturaWystaw.Size = new System.Drawing.Size(144, 23);
			this.btnFakturaWystaw.TabIndex = 1;
			this.btnFakturaWystaw.Text = "Wystaw fakturę";
			this.btnFakturaWystaw.UseVisualStyleBackColor = true;
			this.btnFakturaWystaw.Click += new System.EventHandler(this.btnFakturaWystaw_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnWZDrukuj);
			this.groupBox1.Controls.Add(this.btnWZUsun);
			this.groupBox1.Controls.Add(this.btnWZZmien);
			this.groupBox1.Controls.Add(this.btnWZDopisz);
			this.groupBox1.Location = new System.Drawing.Point(23, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(144, 152);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Dokumenty WZ";
			// 
			// btnWZDrukuj
			// 
			this.btnWZDrukuj.Location = new System.Drawing.Point(27, 107);
			this.btnWZDrukuj.Name = "btnWZDrukuj";
			this.btnWZDrukuj.Size = new System.Drawing.Size(93, 23);
			this.btnWZDrukuj.TabIndex = 3;
			this.btnWZDrukuj.Text = "Drukuj";
			this.btnWZDrukuj.UseVisualStyleBackColor = true;
			this.btnWZDrukuj.Click += new System.EventHandler(this.btnWZDrukuj_Click);
			// 
			// btnWZUsun
			// 
			this.btnWZUsun.Location = new System.Drawing.Point(27, 78);
			this.btnWZUsun.Name = "btnWZUsun";
			this.btnWZUsun.Size = new System.Drawing.Size(93, 23);
			this.btnWZUsun.TabIndex = 2;
			this.btnWZUsun.Text = "Usuń";
			this.btnWZUsun.UseVisualStyleBackColor = true;
			this.btnWZUsun.Click += new System.EventHandler(this.btnWZUsun_Click);
			// 
			// btnWZZmien
			// 
			this.btnWZZmien.Location = new System.Drawing.Point(27, 49);
			this.btnWZZmien.Name = "btnWZZmien";
			this.btnWZZmien.Size = new System.Drawing.Size(93, 23);
			this.btnWZZmien.TabIndex = 1;
			this.btnWZZmien.Text = "Zmień";
			this.btnWZZmien.UseVisualStyleBackColor = true;
			this.btnWZZmien.Click += new System.EventHandler(this.btnWZZmien_Click);
			// 
			// btnWZDopisz
			// 
			this.btnWZDopisz.Location = new System.Drawing.Point(27, 20);
			this.btnWZDopisz.Name = "btnWZDopisz";
			this.btnWZDopisz.Size = new System.Drawing.Size(93, 23);
			this.btnWZDopisz.TabIndex = 0;
			this.btnWZDopisz.Text = "Dopisz";
			this.btnWZDopisz.UseVisualStyleBackColor = true;
			this.btnWZDopisz.Click += new System.EventHandler(this.btnWZDopisz_Click);
			// 
			// dgMain
			// 
			this.dgMain._AutoSkalowanieKolumnyDlaInnychDPI = false;
			this.dgMain.AllowEditing = true;
			this.dgMain.AutoSearchDelay = 5D;
			this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
			this.dgMain.DataSource = this.bds;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.FiltrIgnorujKolumne = null;
			this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dgMain.Location = new System.Drawing.Point(0, 65);
			this.dgMain.Name = "dgMain";
			this.dgMain.OriginalFilter = "";
			this.dgMain.Rows.Count = 2;
			this.dgMain.Rows.DefaultSize = 17;
			this.dgMain.Rows.Fixed = 2;
			this.dgMain.Size = new System.Drawing.Size(616, 428);
			this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
			this.dgMain.TabIndex = 4;
			// 
			// bds
			// 
			this.bds.DataMember = "FAGOperac";
			this.bds.DataSource = this.ds;
			// 
			// ds
			// 
			this.ds.DataSetName = "DSGazety";
			this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// FrmKartotekaGazet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnPowrót;
			this.ClientSize = new System.Drawing.Size(800, 493);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "FrmKartotekaGazet";
			this.Text = "Kartoteka gazet";
			this.Shown += new System.EventHandler(this.FrmKartotekaGazet_Shown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			this.ResumeLayout(false);
		}

		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnPowrót;
		private System.Windows.Forms.Button btnFakturaPrzydziel;
		private System.Windows.Forms.Button btnFakturaWystaw;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnWZDrukuj;
		private System.Windows.Forms.Button btnWZUsun;
		private System.Windows.Forms.Button btnWZZmien;
		private System.Windows.Forms.Button btnWZDopisz;
		private Infra.Formy.InfraFlexGrid dgMain;
		private DSGazety ds;
		private System.Windows.Forms.BindingSource bds;
		private System.Windows.Forms.Label lblKth1;
		private System.Windows.Forms.Label lblKth2;
	}
}
