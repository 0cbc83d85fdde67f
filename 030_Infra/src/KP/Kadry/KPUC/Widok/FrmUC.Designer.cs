namespace Infra.KP.Kadry.KPUC.Widok
{
    partial class FrmUC
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFlexGrid infraFlexGrid1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnDok;
        private System.Windows.Forms.Button btnDopisz;
        private System.Windows.Forms.Button btnWarunki;
        private System.Windows.Forms.Button btnZakoncz;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Model.DSFrmUC dsFrmUC1;
        private System.Windows.Forms.Button btnZmien;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbDatyUmowyWszystkie;
        private System.Windows.Forms.RadioButton rbDatyUmowyWskazane;
        private Formy.InfraDateEdit ideDataDo;
        private System.Windows.Forms.Label label1;
        private Formy.InfraDateEdit ideDataOd;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUC));
            this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dsFrmUC1 = new Infra.KP.Kadry.KPUC.Model.DSFrmUC();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnDok = new System.Windows.Forms.Button();
            this.btnDopisz = new System.Windows.Forms.Button();
            this.btnWarunki = new System.Windows.Forms.Button();
            this.btnZakoncz = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbDatyUmowyWskazane = new System.Windows.Forms.RadioButton();
            this.rbDatyUmowyWszystkie = new System.Windows.Forms.RadioButton();
            this.ideDataOd = new Infra.Formy.InfraDateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.ideDataDo = new Infra.Formy.InfraDateEdit();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFrmUC1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataDo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(750, 100);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(750, 433);
            this.toolStripContainer.Size = new System.Drawing.Size(750, 433);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(750, 100);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.infraFlexGrid1);
            this.panelFormularz.Controls.Add(this.panel2);
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Size = new System.Drawing.Size(750, 333);
            this.panelFormularz.Controls.SetChildIndex(this.panel1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panel2, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFlexGrid1, 0);
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1.AutoSearchDelay = 5D;
            this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
            this.infraFlexGrid1.DataSource = this.bindingSource1;
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.infraFlexGrid1.Location = new System.Drawing.Point(0, 36);
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.OriginalFilter = "";
            this.infraFlexGrid1.Rows.Count = 2;
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size(750, 259);
            this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            this.infraFlexGrid1.TabIndex = 2;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "KPKUPiC";
            this.bindingSource1.DataSource = this.dsFrmUC1;
            this.bindingSource1.Filter = "";
            // 
            // dsFrmUC1
            // 
            this.dsFrmUC1.DataSetName = "DSFrmUC";
            this.dsFrmUC1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZmien);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnDok);
            this.panel1.Controls.Add(this.btnDopisz);
            this.panel1.Controls.Add(this.btnWarunki);
            this.panel1.Controls.Add(this.btnZakoncz);
            this.panel1.Controls.Add(this.btnUsun);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 295);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 38);
            this.panel1.TabIndex = 1;
            // 
            // btnZmien
            // 
            this.btnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(420, 8);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(75, 23);
            this.btnZmien.TabIndex = 6;
            this.btnZmien.Text = "&Zmień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(171, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnDok
            // 
            this.btnDok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDok.Location = new System.Drawing.Point(252, 8);
            this.btnDok.Name = "btnDok";
            this.btnDok.Size = new System.Drawing.Size(80, 23);
            this.btnDok.TabIndex = 4;
            this.btnDok.Text = "Do&kumenty";
            this.btnDok.UseVisualStyleBackColor = true;
            this.btnDok.Click += new System.EventHandler(this.btnDok_Click);
            // 
            // btnDopisz
            // 
            this.btnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
            this.btnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisz.Location = new System.Drawing.Point(339, 8);
            this.btnDopisz.Name = "btnDopisz";
            this.btnDopisz.Size = new System.Drawing.Size(75, 23);
            this.btnDopisz.TabIndex = 3;
            this.btnDopisz.Text = "&Dopisz";
            this.btnDopisz.UseVisualStyleBackColor = true;
            this.btnDopisz.Click += new System.EventHandler(this.btnDopisz_Click);
            // 
            // btnWarunki
            // 
            this.btnWarunki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWarunki.Location = new System.Drawing.Point(501, 8);
            this.btnWarunki.Name = "btnWarunki";
            this.btnWarunki.Size = new System.Drawing.Size(75, 23);
            this.btnWarunki.TabIndex = 2;
            this.btnWarunki.Text = "&Warunki";
            this.btnWarunki.UseVisualStyleBackColor = true;
            this.btnWarunki.Click += new System.EventHandler(this.btnWarunki_Click);
            // 
            // btnZakoncz
            // 
            this.btnZakoncz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZakoncz.Image = global::Infra.KP.Properties.Resources.zamknij;
            this.btnZakoncz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZakoncz.Location = new System.Drawing.Point(582, 8);
            this.btnZakoncz.Name = "btnZakoncz";
            this.btnZakoncz.Size = new System.Drawing.Size(75, 23);
            this.btnZakoncz.TabIndex = 1;
            this.btnZakoncz.Text = "Z&akończ";
            this.btnZakoncz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZakoncz.UseVisualStyleBackColor = true;
            this.btnZakoncz.Click += new System.EventHandler(this.btnZakoncz_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(663, 8);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(75, 23);
            this.btnUsun.TabIndex = 0;
            this.btnUsun.Text = "&Usuń";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(582, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ideDataDo);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.ideDataOd);
            this.panel2.Controls.Add(this.rbDatyUmowyWszystkie);
            this.panel2.Controls.Add(this.rbDatyUmowyWskazane);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(750, 36);
            this.panel2.TabIndex = 3;
            // 
            // rbDatyUmowyWskazane
            // 
            this.rbDatyUmowyWskazane.AutoSize = true;
            this.rbDatyUmowyWskazane.Location = new System.Drawing.Point(11, 9);
            this.rbDatyUmowyWskazane.Name = "rbDatyUmowyWskazane";
            this.rbDatyUmowyWskazane.Size = new System.Drawing.Size(185, 17);
            this.rbDatyUmowyWskazane.TabIndex = 0;
            this.rbDatyUmowyWskazane.TabStop = true;
            this.rbDatyUmowyWskazane.Text = "Pokaż umowy aktywne w okresie:";
            this.rbDatyUmowyWskazane.UseVisualStyleBackColor = true;
            this.rbDatyUmowyWskazane.CheckedChanged += new System.EventHandler(this.rbDatyUmowy_CheckedChanged);
            // 
            // rbDatyUmowyWszystkie
            // 
            this.rbDatyUmowyWszystkie.AutoSize = true;
            this.rbDatyUmowyWszystkie.Location = new System.Drawing.Point(543, 9);
            this.rbDatyUmowyWszystkie.Name = "rbDatyUmowyWszystkie";
            this.rbDatyUmowyWszystkie.Size = new System.Drawing.Size(139, 17);
            this.rbDatyUmowyWszystkie.TabIndex = 1;
            this.rbDatyUmowyWszystkie.TabStop = true;
            this.rbDatyUmowyWszystkie.Text = "Pokaż wszystkie umowy";
            this.rbDatyUmowyWszystkie.UseVisualStyleBackColor = true;
            this.rbDatyUmowyWszystkie.CheckedChanged += new System.EventHandler(this.rbDatyUmowy_CheckedChanged);
            // 
            // ideDataOd
            // 
            this.ideDataOd._NazwaPola = "";
            this.ideDataOd._Wymagane = true;
            this.ideDataOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideDataOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideDataOd.EmptyAsNull = true;
            this.ideDataOd.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.ideDataOd.Location = new System.Drawing.Point(207, 8);
            this.ideDataOd.Name = "ideDataOd";
            this.ideDataOd.Size = new System.Drawing.Size(125, 20);
            this.ideDataOd.TabIndex = 2;
            this.ideDataOd.Tag = null;
            this.ideDataOd.ValueChanged += new System.EventHandler(this.ideDatyUmowy_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(346, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "do:";
            // 
            // ideDataDo
            // 
            this.ideDataDo._NazwaPola = "";
            this.ideDataDo._Wymagane = true;
            this.ideDataDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataDo.EmptyAsNull = true;
            this.ideDataDo.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.ideDataDo.Location = new System.Drawing.Point(381, 8);
            this.ideDataDo.Name = "ideDataDo";
            this.ideDataDo.Size = new System.Drawing.Size(108, 20);
            this.ideDataDo.TabIndex = 4;
            this.ideDataDo.Tag = null;
            this.ideDataDo.ValueChanged += new System.EventHandler(this.ideDatyUmowy_ValueChanged);
            // 
            // FrmUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 457);
            this.Name = "FrmUC";
            this.Text = "FrmUC";
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFrmUC1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataDo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
