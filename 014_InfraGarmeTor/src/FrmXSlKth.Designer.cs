namespace Infra.GarmeTor
{
	partial class FrmXSlKth
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new global::System.ComponentModel.Container();
      this.toolStripContainer1 = new global::System.Windows.Forms.ToolStripContainer();
      this.tabControl1 = new global::System.Windows.Forms.TabControl();
      this.tabPage1 = new global::System.Windows.Forms.TabPage();
      this.infraFormExtender1 = new global::Infra.Formy.InfraFormExtender(this.components);
      this.tabPage5 = new global::System.Windows.Forms.TabPage();
      this.tabPage8 = new global::System.Windows.Forms.TabPage();
      this.tabPage6 = new global::System.Windows.Forms.TabPage();
      this.tabPage4 = new global::System.Windows.Forms.TabPage();
      this.tabPage2 = new global::System.Windows.Forms.TabPage();
      this.tabPage7 = new global::System.Windows.Forms.TabPage();
      this.menuStrip1 = new global::System.Windows.Forms.MenuStrip();
      this.słownikKontrahentówToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.grupyPodziałuKontrahentówToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikiKontekstoweToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikPaństwToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikWojToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikPowiatówToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikGminToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikMiastToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new global::System.Windows.Forms.ToolStripSeparator();
      this.słownikObiektówEwidencyjnychToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new global::System.Windows.Forms.ToolStripSeparator();
      this.słownikFormPrawnychToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new global::System.Windows.Forms.ToolStripSeparator();
      this.słownikBankówToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikTytułówKontBankowychToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikWalutToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem4 = new global::System.Windows.Forms.ToolStripSeparator();
      this.słownikInformacjeDodatkoweKontrahentaToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikDziałalnościPKDToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikSymbolDziałalnościToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
      this.słownikGrupyKontaktówToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikSymboleKontaktówToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.słownikKategorieKontaktówToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem5 = new global::System.Windows.Forms.ToolStripSeparator();
      this.słownikGrupaNotatekToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
      this.redrawManager = new global::Infra.Formy.RedrawManager();
      this.toolStripContainer1.ContentPanel.SuspendLayout();
      this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.menuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStripContainer1
      // 
      // 
      // toolStripContainer1.ContentPanel
      // 
      this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControl1);
      this.toolStripContainer1.ContentPanel.Size = new global::System.Drawing.Size(907, 590);
      this.toolStripContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
      this.toolStripContainer1.Location = new global::System.Drawing.Point(0, 0);
      this.toolStripContainer1.Name = "toolStripContainer1";
      this.toolStripContainer1.Size = new global::System.Drawing.Size(907, 614);
      this.toolStripContainer1.TabIndex = 0;
      this.toolStripContainer1.Text = "toolStripContainer1";
      // 
      // toolStripContainer1.TopToolStripPanel
      // 
      this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage5);
      this.tabControl1.Controls.Add(this.tabPage8);
      this.tabControl1.Controls.Add(this.tabPage6);
      this.tabControl1.Controls.Add(this.tabPage4);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage7);
      this.tabControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Location = new global::System.Drawing.Point(0, 0);
      this.tabControl1.Margin = new global::System.Windows.Forms.Padding(0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new global::System.Drawing.Size(907, 590);
      this.tabControl1.TabIndex = 0;
      this.tabControl1.Selecting += new global::System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
      this.tabControl1.Selected += new global::System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.infraFormExtender1);
      this.tabPage1.Location = new global::System.Drawing.Point(4, 22);
      this.tabPage1.Margin = new global::System.Windows.Forms.Padding(0);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Size = new global::System.Drawing.Size(899, 564);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Cechy ogólne";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // infraFormExtender1
      // 
      this.infraFormExtender1.Location = new global::System.Drawing.Point(288, 173);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new global::System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 0;
      this.infraFormExtender1.TabStop = false;
      // 
      // tabPage5
      // 
      this.tabPage5.Location = new global::System.Drawing.Point(4, 22);
      this.tabPage5.Margin = new global::System.Windows.Forms.Padding(0);
      this.tabPage5.Name = "tabPage5";
      this.tabPage5.Size = new global::System.Drawing.Size(899, 564);
      this.tabPage5.TabIndex = 4;
      this.tabPage5.Text = "Adresy do korespondencji";
      this.tabPage5.UseVisualStyleBackColor = true;
      // 
      // tabPage8
      // 
      this.tabPage8.Location = new global::System.Drawing.Point(4, 22);
      this.tabPage8.Name = "tabPage8";
      this.tabPage8.Size = new global::System.Drawing.Size(899, 564);
      this.tabPage8.TabIndex = 7;
      this.tabPage8.Text = "Konta bankowe";
      this.tabPage8.UseVisualStyleBackColor = true;
      // 
      // tabPage6
      // 
      this.tabPage6.Location = new global::System.Drawing.Point(4, 22);
      this.tabPage6.Margin = new global::System.Windows.Forms.Padding(0);
      this.tabPage6.Name = "tabPage6";
      this.tabPage6.Size = new global::System.Drawing.Size(899, 564);
      this.tabPage6.TabIndex = 5;
      this.tabPage6.Text = "Działalności";
      this.tabPage6.UseVisualStyleBackColor = true;
      // 
      // tabPage4
      // 
      this.tabPage4.Location = new global::System.Drawing.Point(4, 22);
      this.tabPage4.Margin = new global::System.Windows.Forms.Padding(0);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Size = new global::System.Drawing.Size(899, 564);
      this.tabPage4.TabIndex = 3;
      this.tabPage4.Text = "Informacje dodatkowe";
      this.tabPage4.UseVisualStyleBackColor = true;
      // 
      // tabPage2
      // 
      this.tabPage2.Location = new global::System.Drawing.Point(4, 22);
      this.tabPage2.Margin = new global::System.Windows.Forms.Padding(0);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Size = new global::System.Drawing.Size(899, 564);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Kontakty";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // tabPage7
      // 
      this.tabPage7.Location = new global::System.Drawing.Point(4, 22);
      this.tabPage7.Name = "tabPage7";
      this.tabPage7.Size = new global::System.Drawing.Size(899, 564);
      this.tabPage7.TabIndex = 6;
      this.tabPage7.Text = "Notatnik";
      this.tabPage7.UseVisualStyleBackColor = true;
      // 
      // menuStrip1
      // 
      this.menuStrip1.Dock = global::System.Windows.Forms.DockStyle.None;
      this.menuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.słownikKontrahentówToolStripMenuItem,
            this.grupyPodziałuKontrahentówToolStripMenuItem,
            this.słownikiKontekstoweToolStripMenuItem});
      this.menuStrip1.Location = new global::System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new global::System.Drawing.Size(907, 24);
      this.menuStrip1.TabIndex = 0;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // słownikKontrahentówToolStripMenuItem
      // 
      this.słownikKontrahentówToolStripMenuItem.Name = "słownikKontrahentówToolStripMenuItem";
      this.słownikKontrahentówToolStripMenuItem.Size = new global::System.Drawing.Size(137, 20);
      this.słownikKontrahentówToolStripMenuItem.Text = "Słownik kontrahentów";
      this.słownikKontrahentówToolStripMenuItem.Click += new global::System.EventHandler(this.słownikKontrahentówToolStripMenuItem_Click);
      // 
      // grupyPodziałuKontrahentówToolStripMenuItem
      // 
      this.grupyPodziałuKontrahentówToolStripMenuItem.Name = "grupyPodziałuKontrahentówToolStripMenuItem";
      this.grupyPodziałuKontrahentówToolStripMenuItem.Size = new global::System.Drawing.Size(176, 20);
      this.grupyPodziałuKontrahentówToolStripMenuItem.Text = "Grupy podziału kontrahentów";
      this.grupyPodziałuKontrahentówToolStripMenuItem.Click += new global::System.EventHandler(this.grupyPodziałuKontrahentówToolStripMenuItem_Click);
      // 
      // słownikiKontekstoweToolStripMenuItem
      // 
      this.słownikiKontekstoweToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.słownikPaństwToolStripMenuItem,
            this.słownikWojToolStripMenuItem,
            this.słownikPowiatówToolStripMenuItem,
            this.słownikGminToolStripMenuItem,
            this.słownikMiastToolStripMenuItem,
            this.toolStripMenuItem1,
            this.słownikObiektówEwidencyjnychToolStripMenuItem,
            this.toolStripMenuItem2,
            this.słownikFormPrawnychToolStripMenuItem,
            this.toolStripMenuItem3,
            this.słownikBankówToolStripMenuItem,
            this.słownikTytułówKontBankowychToolStripMenuItem,
            this.słownikWalutToolStripMenuItem,
            this.toolStripMenuItem4,
            this.słownikInformacjeDodatkoweKontrahentaToolStripMenuItem,
            this.słownikDziałalnościPKDToolStripMenuItem,
            this.słownikSymbolDziałalnościToolStripMenuItem,
            this.toolStripSeparator1,
            this.słownikGrupyKontaktówToolStripMenuItem,
            this.słownikSymboleKontaktówToolStripMenuItem,
            this.słownikKategorieKontaktówToolStripMenuItem,
            this.toolStripMenuItem5,
            this.słownikGrupaNotatekToolStripMenuItem});
      this.słownikiKontekstoweToolStripMenuItem.Name = "słownikiKontekstoweToolStripMenuItem";
      this.słownikiKontekstoweToolStripMenuItem.Size = new global::System.Drawing.Size(133, 20);
      this.słownikiKontekstoweToolStripMenuItem.Text = "Słowniki kontekstowe";
      // 
      // słownikPaństwToolStripMenuItem
      // 
      this.słownikPaństwToolStripMenuItem.Name = "słownikPaństwToolStripMenuItem";
      this.słownikPaństwToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikPaństwToolStripMenuItem.Text = "Słownik państw";
      this.słownikPaństwToolStripMenuItem.Click += new global::System.EventHandler(this.słownikPaństwToolStripMenuItem_Click);
      // 
      // słownikWojToolStripMenuItem
      // 
      this.słownikWojToolStripMenuItem.Name = "słownikWojToolStripMenuItem";
      this.słownikWojToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikWojToolStripMenuItem.Text = "Słownik województw";
      this.słownikWojToolStripMenuItem.Click += new global::System.EventHandler(this.słownikWojToolStripMenuItem_Click);
      // 
      // słownikPowiatówToolStripMenuItem
      // 
      this.słownikPowiatówToolStripMenuItem.Name = "słownikPowiatówToolStripMenuItem";
      this.słownikPowiatówToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikPowiatówToolStripMenuItem.Text = "Słownik powiatów";
      this.słownikPowiatówToolStripMenuItem.Click += new global::System.EventHandler(this.słownikPowiatówToolStripMenuItem_Click);
      // 
      // słownikGminToolStripMenuItem
      // 
      this.słownikGminToolStripMenuItem.Name = "słownikGminToolStripMenuItem";
      this.słownikGminToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikGminToolStripMenuItem.Text = "Słownik gmin";
      this.słownikGminToolStripMenuItem.Click += new global::System.EventHandler(this.słownikGminToolStripMenuItem_Click);
      // 
      // słownikMiastToolStripMenuItem
      // 
      this.słownikMiastToolStripMenuItem.Name = "słownikMiastToolStripMenuItem";
      this.słownikMiastToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikMiastToolStripMenuItem.Text = "Słownik miast";
      this.słownikMiastToolStripMenuItem.Click += new global::System.EventHandler(this.słownikMiastToolStripMenuItem_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new global::System.Drawing.Size(301, 6);
      // 
      // słownikObiektówEwidencyjnychToolStripMenuItem
      // 
      this.słownikObiektówEwidencyjnychToolStripMenuItem.Name = "słownikObiektówEwidencyjnychToolStripMenuItem";
      this.słownikObiektówEwidencyjnychToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikObiektówEwidencyjnychToolStripMenuItem.Text = "Słownik obiektów ewidencyjnych";
      this.słownikObiektówEwidencyjnychToolStripMenuItem.Click += new global::System.EventHandler(this.słownikObiektówEwidencyjnychToolStripMenuItem_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new global::System.Drawing.Size(301, 6);
      // 
      // słownikFormPrawnychToolStripMenuItem
      // 
      this.słownikFormPrawnychToolStripMenuItem.Name = "słownikFormPrawnychToolStripMenuItem";
      this.słownikFormPrawnychToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikFormPrawnychToolStripMenuItem.Text = "Słownik form prawnych";
      this.słownikFormPrawnychToolStripMenuItem.Click += new global::System.EventHandler(this.słownikFormPrawnychToolStripMenuItem_Click);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new global::System.Drawing.Size(301, 6);
      // 
      // słownikBankówToolStripMenuItem
      // 
      this.słownikBankówToolStripMenuItem.Name = "słownikBankówToolStripMenuItem";
      this.słownikBankówToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikBankówToolStripMenuItem.Text = "Słownik banków";
      this.słownikBankówToolStripMenuItem.Click += new global::System.EventHandler(this.słownikBankówToolStripMenuItem_Click);
      // 
      // słownikTytułówKontBankowychToolStripMenuItem
      // 
      this.słownikTytułówKontBankowychToolStripMenuItem.Name = "słownikTytułówKontBankowychToolStripMenuItem";
      this.słownikTytułówKontBankowychToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikTytułówKontBankowychToolStripMenuItem.Text = "Słownik tytułów kont bankowych";
      this.słownikTytułówKontBankowychToolStripMenuItem.Click += new global::System.EventHandler(this.słownikTytułówKontBankowychToolStripMenuItem_Click);
      // 
      // słownikWalutToolStripMenuItem
      // 
      this.słownikWalutToolStripMenuItem.Name = "słownikWalutToolStripMenuItem";
      this.słownikWalutToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikWalutToolStripMenuItem.Text = "Słownik walut";
      this.słownikWalutToolStripMenuItem.Click += new global::System.EventHandler(this.słownikWalutToolStripMenuItem_Click);
      // 
      // toolStripMenuItem4
      // 
      this.toolStripMenuItem4.Name = "toolStripMenuItem4";
      this.toolStripMenuItem4.Size = new global::System.Drawing.Size(301, 6);
      // 
      // słownikInformacjeDodatkoweKontrahentaToolStripMenuItem
      // 
      this.słownikInformacjeDodatkoweKontrahentaToolStripMenuItem.Name = "słownikInformacjeDodatkoweKontrahentaToolStripMenuItem";
      this.słownikInformacjeDodatkoweKontrahentaToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikInformacjeDodatkoweKontrahentaToolStripMenuItem.Text = "Słownik informacje dodatkowe kontrahenta";
      this.słownikInformacjeDodatkoweKontrahentaToolStripMenuItem.Click += new global::System.EventHandler(this.słownikInformacjeDodatkoweKontrahentaToolStripMenuItem_Click);
      // 
      // słownikDziałalnościPKDToolStripMenuItem
      // 
      this.słownikDziałalnościPKDToolStripMenuItem.Name = "słownikDziałalnościPKDToolStripMenuItem";
      this.słownikDziałalnościPKDToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikDziałalnościPKDToolStripMenuItem.Text = "Słownik działalności PKD";
      this.słownikDziałalnościPKDToolStripMenuItem.Click += new global::System.EventHandler(this.słownikDziałalnościPKDToolStripMenuItem_Click);
      // 
      // słownikSymbolDziałalnościToolStripMenuItem
      // 
      this.słownikSymbolDziałalnościToolStripMenuItem.Name = "słownikSymbolDziałalnościToolStripMenuItem";
      this.słownikSymbolDziałalnościToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikSymbolDziałalnościToolStripMenuItem.Text = "Słownik symbol działalności";
      this.słownikSymbolDziałalnościToolStripMenuItem.Click += new global::System.EventHandler(this.słownikSymbolDziałalnościToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new global::System.Drawing.Size(301, 6);
      // 
      // słownikGrupyKontaktówToolStripMenuItem
      // 
      this.słownikGrupyKontaktówToolStripMenuItem.Name = "słownikGrupyKontaktówToolStripMenuItem";
      this.słownikGrupyKontaktówToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikGrupyKontaktówToolStripMenuItem.Text = "Słownik grupy kontaktów";
      this.słownikGrupyKontaktówToolStripMenuItem.Click += new global::System.EventHandler(this.słownikGrupyKontaktówToolStripMenuItem_Click);
      // 
      // słownikSymboleKontaktówToolStripMenuItem
      // 
      this.słownikSymboleKontaktówToolStripMenuItem.Name = "słownikSymboleKontaktówToolStripMenuItem";
      this.słownikSymboleKontaktówToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikSymboleKontaktówToolStripMenuItem.Text = "Słownik symbole kontaktów";
      this.słownikSymboleKontaktówToolStripMenuItem.Click += new global::System.EventHandler(this.słownikSymboleKontaktówToolStripMenuItem_Click);
      // 
      // słownikKategorieKontaktówToolStripMenuItem
      // 
      this.słownikKategorieKontaktówToolStripMenuItem.Name = "słownikKategorieKontaktówToolStripMenuItem";
      this.słownikKategorieKontaktówToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikKategorieKontaktówToolStripMenuItem.Text = "Słownik kategorie kontaktów";
      this.słownikKategorieKontaktówToolStripMenuItem.Click += new global::System.EventHandler(this.słownikKategorieKontaktówToolStripMenuItem_Click);
      // 
      // toolStripMenuItem5
      // 
      this.toolStripMenuItem5.Name = "toolStripMenuItem5";
      this.toolStripMenuItem5.Size = new global::System.Drawing.Size(301, 6);
      // 
      // słownikGrupaNotatekToolStripMenuItem
      // 
      this.słownikGrupaNotatekToolStripMenuItem.Name = "słownikGrupaNotatekToolStripMenuItem";
      this.słownikGrupaNotatekToolStripMenuItem.Size = new global::System.Drawing.Size(304, 22);
      this.słownikGrupaNotatekToolStripMenuItem.Text = "Słownik grupa notatek";
      this.słownikGrupaNotatekToolStripMenuItem.Click += new global::System.EventHandler(this.słownikGrupaNotatekToolStripMenuItem_Click);
      // 
      // FrmXSlKth
      // 
      this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new global::System.Drawing.Size(907, 614);
      this.Controls.Add(this.toolStripContainer1);
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "FrmXSlKth";
      this.Text = "Słownik kontrahentów";
      this.Shown += new global::System.EventHandler(this.FrmXSlKth_Shown);
      this.toolStripContainer1.ContentPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.PerformLayout();
      this.toolStripContainer1.ResumeLayout(false);
      this.toolStripContainer1.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
    private global::System.Windows.Forms.ToolStripContainer toolStripContainer1;
    private global::System.Windows.Forms.MenuStrip menuStrip1;
    private global::System.Windows.Forms.ToolStripMenuItem słownikKontrahentówToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikiKontekstoweToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikPaństwToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikWojToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikPowiatówToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikGminToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikMiastToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private global::System.Windows.Forms.ToolStripMenuItem słownikObiektówEwidencyjnychToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem grupyPodziałuKontrahentówToolStripMenuItem;
    private global::System.Windows.Forms.TabControl tabControl1;
    private global::System.Windows.Forms.TabPage tabPage1;
    private global::System.Windows.Forms.TabPage tabPage2;
    private global::System.Windows.Forms.TabPage tabPage4;
    private global::System.Windows.Forms.TabPage tabPage5;
    private global::System.Windows.Forms.TabPage tabPage6;
    private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    private global::System.Windows.Forms.ToolStripMenuItem słownikFormPrawnychToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikBankówToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikTytułówKontBankowychToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikWalutToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikInformacjeDodatkoweKontrahentaToolStripMenuItem;
    private global::Infra.Formy.InfraFormExtender infraFormExtender1;
    private global::System.Windows.Forms.ToolStripMenuItem słownikDziałalnościPKDToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikSymbolDziałalnościToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
    private global::System.Windows.Forms.TabPage tabPage7;
    private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private global::System.Windows.Forms.ToolStripMenuItem słownikGrupyKontaktówToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikSymboleKontaktówToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripMenuItem słownikKategorieKontaktówToolStripMenuItem;
    private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
    private global::System.Windows.Forms.ToolStripMenuItem słownikGrupaNotatekToolStripMenuItem;
    private global::System.Windows.Forms.TabPage tabPage8;
    private global::Infra.Formy.RedrawManager redrawManager;
	}
}
