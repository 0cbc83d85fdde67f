namespace Infra.GarmeTor.XKPSlowniki
{
    partial class KPStazKluczOdliczView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPStazKluczOdliczView));
            this.bindingsource = new System.Windows.Forms.BindingSource(this.components);
            this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            this.groupboxWymiarWgStazu = new System.Windows.Forms.GroupBox();
            this.groupboxObnizaStaze = new System.Windows.Forms.GroupBox();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttons = new Infra.Formy.InfraForm4Buttons();
            this.wymiarwgstazuProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
            this.groupboxWymiarWgStazu.SuspendLayout();
            this.groupboxObnizaStaze.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // bindingsource
            // 
            this.bindingsource.Filter = "";
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1.AutoSearchDelay = 5D;
            this.infraFlexGrid1.ColumnInfo = "10,1,0,0,0,85,Columns:0{Width:20;AllowEditing:False;}\t";
            this.infraFlexGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid1.Location = new System.Drawing.Point(3, 56);
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.OriginalFilter = "";
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size(297, 252);
            this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            this.infraFlexGrid1.TabIndex = 4;
            // 
            // groupboxWymiarWgStazu
            // 
            this.groupboxWymiarWgStazu.Controls.Add(this.wymiarwgstazuProstySlownik);
            this.groupboxWymiarWgStazu.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupboxWymiarWgStazu.Location = new System.Drawing.Point(0, 0);
            this.groupboxWymiarWgStazu.Name = "groupboxWymiarWgStazu";
            this.groupboxWymiarWgStazu.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.groupboxWymiarWgStazu.Size = new System.Drawing.Size(344, 59);
            this.groupboxWymiarWgStazu.TabIndex = 1;
            this.groupboxWymiarWgStazu.TabStop = false;
            this.groupboxWymiarWgStazu.Text = "Wymiar dla pracownika wyliczany ze stażu";
            // 
            // groupboxObnizaStaze
            // 
            this.groupboxObnizaStaze.Controls.Add(this.grid);
            this.groupboxObnizaStaze.Controls.Add(this.panelButtons);
            this.groupboxObnizaStaze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupboxObnizaStaze.Location = new System.Drawing.Point(0, 59);
            this.groupboxObnizaStaze.Name = "groupboxObnizaStaze";
            this.groupboxObnizaStaze.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.groupboxObnizaStaze.Size = new System.Drawing.Size(344, 295);
            this.groupboxObnizaStaze.TabIndex = 2;
            this.groupboxObnizaStaze.TabStop = false;
            this.groupboxObnizaStaze.Text = "Absencja obniża staże pracy";
            // 
            // grid
            // 
            this.grid.AutoSearchDelay = 5D;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Cursor = System.Windows.Forms.Cursors.Default;
            this.grid.DataSource = this.bindingsource;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.grid.Location = new System.Drawing.Point(3, 23);
            this.grid.Name = "grid";
            this.grid.OriginalFilter = "";
            this.grid.Rows.Count = 2;
            this.grid.Rows.DefaultSize = 17;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new System.Drawing.Size(338, 226);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 6;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttons);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(3, 249);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(338, 43);
            this.panelButtons.TabIndex = 2;
            // 
            // buttons
            // 
            this.buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttons.BtnOkVisible = false;
            this.buttons.Location = new System.Drawing.Point(56, 10);
            this.buttons.Margin = new System.Windows.Forms.Padding(0);
            this.buttons.Name = "buttons";
            this.buttons.Size = new System.Drawing.Size(279, 24);
            this.buttons.TabIndex = 0;
            // 
            // wymiarwgstazuProstySlownik
            // 
            this.wymiarwgstazuProstySlownik._MaskaInfra = false;
            this.wymiarwgstazuProstySlownik._NazwaPola = "Wymiar wg stażu";
            this.wymiarwgstazuProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.wymiarwgstazuProstySlownik.CzlonPo = "";
            this.wymiarwgstazuProstySlownik.CzlonPrzed = "";
            this.wymiarwgstazuProstySlownik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wymiarwgstazuProstySlownik.EditMask = null;
            this.wymiarwgstazuProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPStazNaglowki";
            this.wymiarwgstazuProstySlownik.Location = new System.Drawing.Point(8, 21);
            this.wymiarwgstazuProstySlownik.MaxLength = 32767;
            this.wymiarwgstazuProstySlownik.Name = "wymiarwgstazuProstySlownik";
            this.wymiarwgstazuProstySlownik.NullText = null;
            this.wymiarwgstazuProstySlownik.PlikDLL = "garmetor.dll";
            this.wymiarwgstazuProstySlownik.Size = new System.Drawing.Size(328, 20);
            this.wymiarwgstazuProstySlownik.StosunekDlugosci = new decimal(new int[] { 3, 0, 0, 0 });
            this.wymiarwgstazuProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.wymiarwgstazuProstySlownik.TabIndex = 0;
            this.wymiarwgstazuProstySlownik.Wartosc = null;
            this.wymiarwgstazuProstySlownik.Wymagane = false;
            // 
            // KPStazKluczOdliczView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupboxObnizaStaze);
            this.Controls.Add(this.groupboxWymiarWgStazu);
            this.Name = "KPStazKluczOdliczView";
            this.Size = new System.Drawing.Size(344, 354);
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
            this.groupboxWymiarWgStazu.ResumeLayout(false);
            this.groupboxObnizaStaze.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infra.Formy.InfraFlexGrid infraFlexGrid1;
        private System.Windows.Forms.BindingSource bindingsource;
        private System.Windows.Forms.GroupBox groupboxWymiarWgStazu;
        private Infra.Formy.ProstySlownikKontrolka wymiarwgstazuProstySlownik;
        private System.Windows.Forms.GroupBox groupboxObnizaStaze;
        private Infra.Formy.InfraFlexGrid grid;
        private System.Windows.Forms.Panel panelButtons;
        private Infra.Formy.InfraForm4Buttons buttons;
    }
}
