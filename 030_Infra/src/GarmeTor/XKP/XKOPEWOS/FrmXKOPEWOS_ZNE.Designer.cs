namespace Infra.GarmeTor.XKP.XKOPEWOS
{
	partial class FrmXKOPEWOS_ZNE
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
			this.panelDane = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tbxNowy = new System.Windows.Forms.TextBox();
			this.tbxStary = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblTabela = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnWykonaj = new System.Windows.Forms.Button();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.lblImieNazwisko = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.panelDane.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDane
			// 
			this.panelDane.Controls.Add(this.lblImieNazwisko);
			this.panelDane.Controls.Add(this.label3);
			this.panelDane.Controls.Add(this.label2);
			this.panelDane.Controls.Add(this.lblTabela);
			this.panelDane.Controls.Add(this.tbxNowy);
			this.panelDane.Controls.Add(this.tbxStary);
			this.panelDane.Location = new System.Drawing.Point(16, 45);
			this.panelDane.Name = "panelDane";
			this.panelDane.Size = new System.Drawing.Size(515, 79);
			this.panelDane.TabIndex = 13;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(19, 45);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(124, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Nowy numer pracownika";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(19, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(121, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Stary numer pracownika";
			// 
			// tbxNowy
			// 
			this.tbxNowy.Location = new System.Drawing.Point(156, 42);
			this.tbxNowy.Name = "tbxNowy";
			this.tbxNowy.Size = new System.Drawing.Size(120, 20);
			this.tbxNowy.TabIndex = 5;
			// 
			// tbxStary
			// 
			this.tbxStary.Location = new System.Drawing.Point(156, 16);
			this.tbxStary.Name = "tbxStary";
			this.tbxStary.Size = new System.Drawing.Size(120, 20);
			this.tbxStary.TabIndex = 4;
			this.tbxStary.Leave += new System.EventHandler(this.tbxStary_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(451, 13);
			this.label1.TabIndex = 12;
			this.label1.Text = "Funkcja służy do zmiany numeru ewidencyjnego pracownika we wszystkich tabelach systemy.";
			// 
			// lblTabela
			// 
			this.lblTabela.AutoSize = true;
			this.lblTabela.Location = new System.Drawing.Point(282, 49);
			this.lblTabela.Name = "lblTabela";
			this.lblTabela.Size = new System.Drawing.Size(50, 13);
			this.lblTabela.TabIndex = 15;
			this.lblTabela.Text = "lblTabela";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.btnWykonaj);
			this.panel1.Controls.Add(this.infraFormExtender1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 150);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(553, 47);
			this.panel1.TabIndex = 14;
			// 
			// btnWykonaj
			// 
			this.btnWykonaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWykonaj.Location = new System.Drawing.Point(269, 10);
			this.btnWykonaj.Name = "btnWykonaj";
			this.btnWykonaj.Size = new System.Drawing.Size(129, 23);
			this.btnWykonaj.TabIndex = 12;
			this.btnWykonaj.Text = "&Wykonaj";
			this.btnWykonaj.UseVisualStyleBackColor = true;
			this.btnWykonaj.Click += new System.EventHandler(this.btnWykonaj_Click);
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(53, 15);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 13;
			this.infraFormExtender1.TabStop = false;
			// 
			// lblImieNazwisko
			// 
			this.lblImieNazwisko.AutoSize = true;
			this.lblImieNazwisko.Location = new System.Drawing.Point(282, 19);
			this.lblImieNazwisko.Name = "lblImieNazwisko";
			this.lblImieNazwisko.Size = new System.Drawing.Size(75, 13);
			this.lblImieNazwisko.TabIndex = 16;
			this.lblImieNazwisko.Text = "Imie Nazwisko";
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new System.Drawing.Point(410, 10);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(129, 23);
			this.button1.TabIndex = 14;
			this.button1.Text = "&Anuluj";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// FrmXKOPEWOS_ZNE
			// 
			this.AcceptButton = this.btnWykonaj;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(553, 197);
			this.Controls.Add(this.panelDane);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmXKOPEWOS_ZNE";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Zmiana numeru ewidencyjnego ";
			this.Shown += new System.EventHandler(this.FrmXKOPEWOS_ZNE_Shown);
			this.panelDane.ResumeLayout(false);
			this.panelDane.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Panel panelDane;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbxNowy;
		private System.Windows.Forms.TextBox tbxStary;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblTabela;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnWykonaj;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private System.Windows.Forms.Label lblImieNazwisko;
		private System.Windows.Forms.Button button1;
	}
}
