namespace Infra.KP.Komponent.KPZATR
{
    partial class WarunkiUmowyPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelPrawy = new System.Windows.Forms.Panel();
            this.helpButton = new HelpButton();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelKomunikat = new System.Windows.Forms.Panel();
            this.labelKomunikat = new System.Windows.Forms.Label();
            this.tablepanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelSposobZakoncz = new System.Windows.Forms.Label();
            this.labelDataZakoncz = new System.Windows.Forms.Label();
            this.labelPodstDodat = new System.Windows.Forms.Label();
            this.labelDataDo = new System.Windows.Forms.Label();
            this.labelKodNazwa = new System.Windows.Forms.Label();
            this.labelDataOd = new System.Windows.Forms.Label();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.panelPrawy.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelKomunikat.SuspendLayout();
            this.tablepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrawy
            // 
            this.panelPrawy.Controls.Add(this.helpButton);
            this.panelPrawy.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPrawy.Location = new System.Drawing.Point(617, 0);
            this.panelPrawy.Name = "panelPrawy";
            this.panelPrawy.Size = new System.Drawing.Size(31, 42);
            this.panelPrawy.TabIndex = 3;
            // 
            // helpButton
            // 
            this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpButton.Location = new System.Drawing.Point(4, 4);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(24, 20);
            this.helpButton.TabIndex = 0;
            this.helpButton.Text = "...";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelKomunikat);
            this.panelContent.Controls.Add(this.tablepanel);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(617, 42);
            this.panelContent.TabIndex = 4;
            // 
            // panelKomunikat
            // 
            this.panelKomunikat.Controls.Add(this.labelKomunikat);
            this.panelKomunikat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelKomunikat.Location = new System.Drawing.Point(0, 26);
            this.panelKomunikat.Name = "panelKomunikat";
            this.panelKomunikat.Size = new System.Drawing.Size(617, 16);
            this.panelKomunikat.TabIndex = 5;
            // 
            // labelKomunikat
            // 
            this.labelKomunikat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelKomunikat.Location = new System.Drawing.Point(0, 0);
            this.labelKomunikat.Name = "labelKomunikat";
            this.labelKomunikat.Size = new System.Drawing.Size(617, 16);
            this.labelKomunikat.TabIndex = 0;
            this.labelKomunikat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.tablepanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablepanel.Location = new System.Drawing.Point(0, 0);
            this.tablepanel.Name = "tablepanel";
            this.tablepanel.RowCount = 1;
            this.tablepanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablepanel.Size = new System.Drawing.Size(617, 26);
            this.tablepanel.TabIndex = 4;
            // 
            // labelSposobZakoncz
            // 
            this.labelSposobZakoncz.AutoEllipsis = true;
            this.labelSposobZakoncz.AutoSize = true;
            this.labelSposobZakoncz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSposobZakoncz.Location = new System.Drawing.Point(474, 1);
            this.labelSposobZakoncz.Name = "labelSposobZakoncz";
            this.labelSposobZakoncz.Size = new System.Drawing.Size(139, 24);
            this.labelSposobZakoncz.TabIndex = 6;
            this.labelSposobZakoncz.Text = "sposób zakończenia";
            this.labelSposobZakoncz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSposobZakoncz.UseCompatibleTextRendering = true;
            // 
            // labelDataZakoncz
            // 
            this.labelDataZakoncz.AutoEllipsis = true;
            this.labelDataZakoncz.AutoSize = true;
            this.labelDataZakoncz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDataZakoncz.Location = new System.Drawing.Point(393, 1);
            this.labelDataZakoncz.Name = "labelDataZakoncz";
            this.labelDataZakoncz.Size = new System.Drawing.Size(74, 24);
            this.labelDataZakoncz.TabIndex = 5;
            this.labelDataZakoncz.Text = "data zakończenia";
            this.labelDataZakoncz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDataZakoncz.UseCompatibleTextRendering = true;
            // 
            // labelPodstDodat
            // 
            this.labelPodstDodat.AutoEllipsis = true;
            this.labelPodstDodat.AutoSize = true;
            this.labelPodstDodat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPodstDodat.Location = new System.Drawing.Point(312, 1);
            this.labelPodstDodat.Name = "labelPodstDodat";
            this.labelPodstDodat.Size = new System.Drawing.Size(74, 24);
            this.labelPodstDodat.TabIndex = 4;
            this.labelPodstDodat.Text = "podstawowa / dodatkowa";
            this.labelPodstDodat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPodstDodat.UseCompatibleTextRendering = true;
            // 
            // labelDataDo
            // 
            this.labelDataDo.AutoEllipsis = true;
            this.labelDataDo.AutoSize = true;
            this.labelDataDo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDataDo.Location = new System.Drawing.Point(231, 1);
            this.labelDataDo.Name = "labelDataDo";
            this.labelDataDo.Size = new System.Drawing.Size(74, 24);
            this.labelDataDo.TabIndex = 3;
            this.labelDataDo.Text = "do dnia";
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
            this.labelKodNazwa.Size = new System.Drawing.Size(139, 24);
            this.labelKodNazwa.TabIndex = 2;
            this.labelKodNazwa.Text = "kod, nazwa umowy";
            this.labelKodNazwa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelKodNazwa.UseCompatibleTextRendering = true;
            // 
            // labelDataOd
            // 
            this.labelDataOd.AutoEllipsis = true;
            this.labelDataOd.AutoSize = true;
            this.labelDataOd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDataOd.Location = new System.Drawing.Point(150, 1);
            this.labelDataOd.Name = "labelDataOd";
            this.labelDataOd.Size = new System.Drawing.Size(74, 24);
            this.labelDataOd.TabIndex = 1;
            this.labelDataOd.Text = "od dnia";
            this.labelDataOd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDataOd.UseCompatibleTextRendering = true;
            // 
            // WarunkiUmowyPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelPrawy);
            this.Name = "WarunkiUmowyPanel";
            this.Size = new System.Drawing.Size(648, 42);
            this.panelPrawy.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelKomunikat.ResumeLayout(false);
            this.tablepanel.ResumeLayout(false);
            this.tablepanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelPrawy;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.TableLayoutPanel tablepanel;
        private System.Windows.Forms.Label labelSposobZakoncz;
        private System.Windows.Forms.Label labelDataZakoncz;
        private System.Windows.Forms.Label labelPodstDodat;
        private System.Windows.Forms.Label labelDataDo;
        private System.Windows.Forms.Label labelKodNazwa;
        private System.Windows.Forms.Label labelDataOd;
        private System.Windows.Forms.Panel panelKomunikat;
        private System.Windows.Forms.Label labelKomunikat;
        private System.Windows.Forms.ToolTip tooltip;
        private HelpButton helpButton;
    }
}
