namespace Infra.KP.Komponent
{
	partial class UCWarunkiUmowyPanel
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWarunkiUmowyPanel));
			this.tablepanel = new System.Windows.Forms.TableLayoutPanel();
			this.labelSposobZakoncz = new System.Windows.Forms.Label();
			this.labelDataZakoncz = new System.Windows.Forms.Label();
			this.labelPodstDodat = new System.Windows.Forms.Label();
			this.labelDataDo = new System.Windows.Forms.Label();
			this.labelKodNazwa = new System.Windows.Forms.Label();
			this.labelDataOd = new System.Windows.Forms.Label();
			this.panelContent = new System.Windows.Forms.Panel();
			this.labelKomunikat = new System.Windows.Forms.Label();
			this.panelPrawy = new System.Windows.Forms.Panel();
			this.helpButton = new HelpButton();
			this.tooltip = new System.Windows.Forms.ToolTip(this.components);
			this.erpBlad = new System.Windows.Forms.ErrorProvider(this.components);
			this.erpWymagany = new System.Windows.Forms.ErrorProvider(this.components);
			this.erpInfo = new System.Windows.Forms.ErrorProvider(this.components);
			this.tablepanel.SuspendLayout();
			this.panelContent.SuspendLayout();
			this.panelPrawy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.erpBlad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.erpWymagany)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.erpInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// tablepanel
			// 
			this.tablepanel.AutoScroll = true;
			this.tablepanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tablepanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tablepanel.ColumnCount = 6;
			this.tablepanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tablepanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tablepanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tablepanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tablepanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tablepanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tablepanel.Controls.Add(this.labelSposobZakoncz, 5, 0);
			this.tablepanel.Controls.Add(this.labelDataZakoncz, 4, 0);
			this.tablepanel.Controls.Add(this.labelPodstDodat, 3, 0);
			this.tablepanel.Controls.Add(this.labelDataDo, 2, 0);
			this.tablepanel.Controls.Add(this.labelKodNazwa, 0, 0);
			this.tablepanel.Controls.Add(this.labelDataOd, 1, 0);
			this.tablepanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tablepanel.Location = new System.Drawing.Point(0, 0);
			this.tablepanel.Name = "tablepanel";
			this.tablepanel.RowCount = 1;
			this.tablepanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tablepanel.Size = new System.Drawing.Size(703, 26);
			this.tablepanel.TabIndex = 4;
			// 
			// labelSposobZakoncz
			// 
			this.labelSposobZakoncz.AutoEllipsis = true;
			this.labelSposobZakoncz.AutoSize = true;
			this.labelSposobZakoncz.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSposobZakoncz.Location = new System.Drawing.Point(517, 1);
			this.labelSposobZakoncz.Name = "labelSposobZakoncz";
			this.labelSposobZakoncz.Size = new System.Drawing.Size(182, 24);
			this.labelSposobZakoncz.TabIndex = 6;
			this.labelSposobZakoncz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelSposobZakoncz.UseCompatibleTextRendering = true;
			// 
			// labelDataZakoncz
			// 
			this.labelDataZakoncz.AutoEllipsis = true;
			this.labelDataZakoncz.AutoSize = true;
			this.labelDataZakoncz.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDataZakoncz.Location = new System.Drawing.Point(436, 1);
			this.labelDataZakoncz.Name = "labelDataZakoncz";
			this.labelDataZakoncz.Size = new System.Drawing.Size(74, 24);
			this.labelDataZakoncz.TabIndex = 5;
			this.labelDataZakoncz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelDataZakoncz.UseCompatibleTextRendering = true;
			// 
			// labelPodstDodat
			// 
			this.labelPodstDodat.AutoEllipsis = true;
			this.labelPodstDodat.AutoSize = true;
			this.labelPodstDodat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelPodstDodat.Location = new System.Drawing.Point(355, 1);
			this.labelPodstDodat.Name = "labelPodstDodat";
			this.labelPodstDodat.Size = new System.Drawing.Size(74, 24);
			this.labelPodstDodat.TabIndex = 4;
			this.labelPodstDodat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelPodstDodat.UseCompatibleTextRendering = true;
			// 
			// labelDataDo
			// 
			this.labelDataDo.AutoEllipsis = true;
			this.labelDataDo.AutoSize = true;
			this.labelDataDo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDataDo.Location = new System.Drawing.Point(274, 1);
			this.labelDataDo.Name = "labelDataDo";
			this.labelDataDo.Size = new System.Drawing.Size(74, 24);
			this.labelDataDo.TabIndex = 3;
			this.labelDataDo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelDataDo.UseCompatibleTextRendering = true;
			// 
			// labelKodNazwa
			// 
			this.labelKodNazwa.AutoEllipsis = true;
			this.labelKodNazwa.AutoSize = true;
			this.labelKodNazwa.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelKodNazwa.Location = new System.Drawing.Point(4, 1);
			this.labelKodNazwa.Name = "labelKodNazwa";
			this.labelKodNazwa.Size = new System.Drawing.Size(182, 24);
			this.labelKodNazwa.TabIndex = 2;
			this.labelKodNazwa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelKodNazwa.UseCompatibleTextRendering = true;
			// 
			// labelDataOd
			// 
			this.labelDataOd.AutoEllipsis = true;
			this.labelDataOd.AutoSize = true;
			this.labelDataOd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDataOd.Location = new System.Drawing.Point(193, 1);
			this.labelDataOd.Name = "labelDataOd";
			this.labelDataOd.Size = new System.Drawing.Size(74, 24);
			this.labelDataOd.TabIndex = 1;
			this.labelDataOd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelDataOd.UseCompatibleTextRendering = true;
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.labelKomunikat);
			this.panelContent.Controls.Add(this.tablepanel);
			this.panelContent.Controls.Add(this.panelPrawy);
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 0);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(734, 26);
			this.panelContent.TabIndex = 6;
			// 
			// labelKomunikat
			// 
			this.labelKomunikat.BackColor = System.Drawing.SystemColors.Control;
			this.labelKomunikat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelKomunikat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelKomunikat.Location = new System.Drawing.Point(0, 0);
			this.labelKomunikat.Name = "labelKomunikat";
			this.labelKomunikat.Size = new System.Drawing.Size(703, 26);
			this.labelKomunikat.TabIndex = 8;
			this.labelKomunikat.Text = "Komentarz";
			this.labelKomunikat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelKomunikat.Visible = false;
			// 
			// panelPrawy
			// 
			this.panelPrawy.Controls.Add(this.helpButton);
			this.panelPrawy.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelPrawy.Location = new System.Drawing.Point(703, 0);
			this.panelPrawy.Name = "panelPrawy";
			this.panelPrawy.Size = new System.Drawing.Size(31, 26);
			this.panelPrawy.TabIndex = 6;
			// 
			// helpButton
			// 
			this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpButton.Location = new System.Drawing.Point(4, 3);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(24, 20);
			this.helpButton.TabIndex = 0;
			this.helpButton.Text = "...";
			this.helpButton.UseVisualStyleBackColor = true;
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// erpBlad
			// 
			this.erpBlad.ContainerControl = this;
			this.erpBlad.Icon = ((System.Drawing.Icon)(resources.GetObject("erpBlad.Icon")));
			// 
			// erpWymagany
			// 
			this.erpWymagany.ContainerControl = this;
			this.erpWymagany.Icon = ((System.Drawing.Icon)(resources.GetObject("erpWymagany.Icon")));
			// 
			// erpInfo
			// 
			this.erpInfo.ContainerControl = this;
			this.erpInfo.Icon = ((System.Drawing.Icon)(resources.GetObject("erpInfo.Icon")));
			// 
			// UCWarunkiUmowyPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelContent);
			this.Name = "UCWarunkiUmowyPanel";
			this.Size = new System.Drawing.Size(734, 26);
			this.VisibleChanged += new System.EventHandler(this.UCWarunkiUmowyPanel_VisibleChanged);
			this.tablepanel.ResumeLayout(false);
			this.tablepanel.PerformLayout();
			this.panelContent.ResumeLayout(false);
			this.panelPrawy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.erpBlad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.erpWymagany)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.erpInfo)).EndInit();
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.TableLayoutPanel tablepanel;
		private System.Windows.Forms.Label labelSposobZakoncz;
		private System.Windows.Forms.Label labelDataZakoncz;
		private System.Windows.Forms.Label labelPodstDodat;
		private System.Windows.Forms.Label labelDataDo;
		private System.Windows.Forms.Label labelKodNazwa;
		private System.Windows.Forms.Label labelDataOd;
		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.ToolTip tooltip;
		private System.Windows.Forms.Panel panelPrawy;
		private HelpButton helpButton;
		private System.Windows.Forms.Label labelKomunikat;
		private System.Windows.Forms.ErrorProvider erpBlad;
		private System.Windows.Forms.ErrorProvider erpWymagany;
		private System.Windows.Forms.ErrorProvider erpInfo;
	}
}
