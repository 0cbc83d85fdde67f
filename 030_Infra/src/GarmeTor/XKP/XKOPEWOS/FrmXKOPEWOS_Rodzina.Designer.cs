namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    partial class FrmXKOPEWOS_RODZINA
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXKOPEWOS_RODZINA));
            this.panelKlawisze = new System.Windows.Forms.Panel();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnDopisz = new System.Windows.Forms.Button();
            this.infraFlexGridRodzina = new Infra.Formy.InfraFlexGrid();
            this.bsRodzina = new System.Windows.Forms.BindingSource(this.components);
            this.dsRodzina = new Infra.GarmeTor.XKP.XKOPEWOS.DSRODZINA();
            this.txtBDokTozsam = new System.Windows.Forms.TextBox();
            this.txtBoxNrDokum = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBAdres = new System.Windows.Forms.TextBox();
            this.txtBStNiepelnospr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBOkresNOd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBOkresNDo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chBUbezpZUS = new System.Windows.Forms.CheckBox();
            this.txtBOkresZusDo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBOkresZusOd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBDataDokZgl = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBDataDokWyr = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            this.panelKlawisze.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGridRodzina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRodzina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRodzina)).BeginInit();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(782, 100);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(782, 426);
            this.toolStripContainer.Size = new System.Drawing.Size(782, 476);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(782, 100);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.txtBDataDokWyr);
            this.panelFormularz.Controls.Add(this.label9);
            this.panelFormularz.Controls.Add(this.txtBDataDokZgl);
            this.panelFormularz.Controls.Add(this.label8);
            this.panelFormularz.Controls.Add(this.txtBOkresZusDo);
            this.panelFormularz.Controls.Add(this.label6);
            this.panelFormularz.Controls.Add(this.txtBOkresZusOd);
            this.panelFormularz.Controls.Add(this.label7);
            this.panelFormularz.Controls.Add(this.chBUbezpZUS);
            this.panelFormularz.Controls.Add(this.txtBOkresNDo);
            this.panelFormularz.Controls.Add(this.label5);
            this.panelFormularz.Controls.Add(this.txtBOkresNOd);
            this.panelFormularz.Controls.Add(this.label4);
            this.panelFormularz.Controls.Add(this.txtBStNiepelnospr);
            this.panelFormularz.Controls.Add(this.label3);
            this.panelFormularz.Controls.Add(this.txtBAdres);
            this.panelFormularz.Controls.Add(this.label2);
            this.panelFormularz.Controls.Add(this.label1);
            this.panelFormularz.Controls.Add(this.txtBoxNrDokum);
            this.panelFormularz.Controls.Add(this.txtBDokTozsam);
            this.panelFormularz.Controls.Add(this.infraFlexGridRodzina);
            this.panelFormularz.Controls.Add(this.panelKlawisze);
            this.panelFormularz.Size = new System.Drawing.Size(782, 326);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panelKlawisze, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFlexGridRodzina, 0);
            this.panelFormularz.Controls.SetChildIndex(this.txtBDokTozsam, 0);
            this.panelFormularz.Controls.SetChildIndex(this.txtBoxNrDokum, 0);
            this.panelFormularz.Controls.SetChildIndex(this.label1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.label2, 0);
            this.panelFormularz.Controls.SetChildIndex(this.txtBAdres, 0);
            this.panelFormularz.Controls.SetChildIndex(this.label3, 0);
            this.panelFormularz.Controls.SetChildIndex(this.txtBStNiepelnospr, 0);
            this.panelFormularz.Controls.SetChildIndex(this.label4, 0);
            this.panelFormularz.Controls.SetChildIndex(this.txtBOkresNOd, 0);
            this.panelFormularz.Controls.SetChildIndex(this.label5, 0);
            this.panelFormularz.Controls.SetChildIndex(this.txtBOkresNDo, 0);
            this.panelFormularz.Controls.SetChildIndex(this.chBUbezpZUS, 0);
            this.panelFormularz.Controls.SetChildIndex(this.label7, 0);
            this.panelFormularz.Controls.SetChildIndex(this.txtBOkresZusOd, 0);
            this.panelFormularz.Controls.SetChildIndex(this.label6, 0);
            this.panelFormularz.Controls.SetChildIndex(this.txtBOkresZusDo, 0);
            this.panelFormularz.Controls.SetChildIndex(this.label8, 0);
            this.panelFormularz.Controls.SetChildIndex(this.txtBDataDokZgl, 0);
            this.panelFormularz.Controls.SetChildIndex(this.label9, 0);
            this.panelFormularz.Controls.SetChildIndex(this.txtBDataDokWyr, 0);
            // 
            // bindingsourceWybraneOsoby
            // 
            this.bindingsourceWybraneOsoby.Filter = "";
            // 
            // panelKlawisze
            // 
            this.panelKlawisze.Controls.Add(this.btnZmien);
            this.panelKlawisze.Controls.Add(this.btnUsun);
            this.panelKlawisze.Controls.Add(this.btnDopisz);
            this.panelKlawisze.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelKlawisze.Location = new System.Drawing.Point(0, 288);
            this.panelKlawisze.Name = "panelKlawisze";
            this.panelKlawisze.Size = new System.Drawing.Size(782, 38);
            this.panelKlawisze.TabIndex = 1;
            // 
            // btnZmien
            // 
            this.btnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(565, 9);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(103, 23);
            this.btnZmien.TabIndex = 2;
            this.btnZmien.Text = "&Zmień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(674, 9);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(103, 23);
            this.btnUsun.TabIndex = 1;
            this.btnUsun.Text = "&Usuń";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnDopisz
            // 
            this.btnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
            this.btnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisz.Location = new System.Drawing.Point(456, 9);
            this.btnDopisz.Name = "btnDopisz";
            this.btnDopisz.Size = new System.Drawing.Size(103, 23);
            this.btnDopisz.TabIndex = 0;
            this.btnDopisz.Text = "&Dopisz";
            this.btnDopisz.UseVisualStyleBackColor = true;
            this.btnDopisz.Click += new System.EventHandler(this.btnDopisz_Click);
            // 
            // infraFlexGridRodzina
            // 
            this.infraFlexGridRodzina.AutoSearchDelay = 5D;
            this.infraFlexGridRodzina.ColumnInfo = resources.GetString("infraFlexGridRodzina.ColumnInfo");
            this.infraFlexGridRodzina.DataSource = this.bsRodzina;
            this.infraFlexGridRodzina.Dock = System.Windows.Forms.DockStyle.Top;
            this.infraFlexGridRodzina.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGridRodzina.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.infraFlexGridRodzina.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.infraFlexGridRodzina.Location = new System.Drawing.Point(0, 0);
            this.infraFlexGridRodzina.Name = "infraFlexGridRodzina";
            this.infraFlexGridRodzina.OriginalFilter = "";
            this.infraFlexGridRodzina.Rows.Count = 2;
            this.infraFlexGridRodzina.Rows.DefaultSize = 17;
            this.infraFlexGridRodzina.Rows.Fixed = 2;
            this.infraFlexGridRodzina.Size = new System.Drawing.Size(782, 154);
            this.infraFlexGridRodzina.StyleInfo = resources.GetString("infraFlexGridRodzina.StyleInfo");
            this.infraFlexGridRodzina.TabIndex = 2;
            // 
            // bsRodzina
            // 
            this.bsRodzina.DataMember = "XKOPRodzina";
            this.bsRodzina.DataSource = this.dsRodzina;
            this.bsRodzina.Filter = "";
            this.bsRodzina.PositionChanged += new System.EventHandler(this.bsRodzina_PositionChanged);
            // 
            // dsRodzina
            // 
            this.dsRodzina.DataSetName = "DSRODZINA";
            this.dsRodzina.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtBDokTozsam
            // 
            this.txtBDokTozsam.Enabled = false;
            this.txtBDokTozsam.Location = new System.Drawing.Point(127, 156);
            this.txtBDokTozsam.Name = "txtBDokTozsam";
            this.txtBDokTozsam.Size = new System.Drawing.Size(67, 20);
            this.txtBDokTozsam.TabIndex = 3;
            // 
            // txtBoxNrDokum
            // 
            this.txtBoxNrDokum.Enabled = false;
            this.txtBoxNrDokum.Location = new System.Drawing.Point(200, 156);
            this.txtBoxNrDokum.Name = "txtBoxNrDokum";
            this.txtBoxNrDokum.Size = new System.Drawing.Size(169, 20);
            this.txtBoxNrDokum.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 159);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Dok. tożsamości";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 185);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Inny adres zamieszk.";
            // 
            // txtBAdres
            // 
            this.txtBAdres.Enabled = false;
            this.txtBAdres.Location = new System.Drawing.Point(127, 182);
            this.txtBAdres.Name = "txtBAdres";
            this.txtBAdres.Size = new System.Drawing.Size(643, 20);
            this.txtBAdres.TabIndex = 7;
            // 
            // txtBStNiepelnospr
            // 
            this.txtBStNiepelnospr.Enabled = false;
            this.txtBStNiepelnospr.Location = new System.Drawing.Point(127, 208);
            this.txtBStNiepelnospr.Name = "txtBStNiepelnospr";
            this.txtBStNiepelnospr.Size = new System.Drawing.Size(67, 20);
            this.txtBStNiepelnospr.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 211);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Stop. niepełnosprawn.";
            // 
            // txtBOkresNOd
            // 
            this.txtBOkresNOd.Enabled = false;
            this.txtBOkresNOd.Location = new System.Drawing.Point(407, 208);
            this.txtBOkresNOd.Name = "txtBOkresNOd";
            this.txtBOkresNOd.Size = new System.Drawing.Size(109, 20);
            this.txtBOkresNOd.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(241, 215);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(148, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Okres niepełnosprawności od";
            // 
            // txtBOkresNDo
            // 
            this.txtBOkresNDo.Enabled = false;
            this.txtBOkresNDo.Location = new System.Drawing.Point(661, 208);
            this.txtBOkresNDo.Name = "txtBOkresNDo";
            this.txtBOkresNDo.Size = new System.Drawing.Size(109, 20);
            this.txtBOkresNDo.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(614, 211);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "do ";
            // 
            // chBUbezpZUS
            // 
            this.chBUbezpZUS.AutoSize = true;
            this.chBUbezpZUS.Enabled = false;
            this.chBUbezpZUS.Location = new System.Drawing.Point(15, 233);
            this.chBUbezpZUS.Name = "chBUbezpZUS";
            this.chBUbezpZUS.Size = new System.Drawing.Size(132, 17);
            this.chBUbezpZUS.TabIndex = 14;
            this.chBUbezpZUS.Text = "Ubezpieczenie w ZUS";
            this.chBUbezpZUS.UseVisualStyleBackColor = true;
            // 
            // txtBOkresZusDo
            // 
            this.txtBOkresZusDo.Enabled = false;
            this.txtBOkresZusDo.Location = new System.Drawing.Point(661, 234);
            this.txtBOkresZusDo.Name = "txtBOkresZusDo";
            this.txtBOkresZusDo.Size = new System.Drawing.Size(109, 20);
            this.txtBOkresZusDo.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(614, 237);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "do ";
            // 
            // txtBOkresZusOd
            // 
            this.txtBOkresZusOd.Enabled = false;
            this.txtBOkresZusOd.Location = new System.Drawing.Point(407, 234);
            this.txtBOkresZusOd.Name = "txtBOkresZusOd";
            this.txtBOkresZusOd.Size = new System.Drawing.Size(109, 20);
            this.txtBOkresZusOd.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(241, 241);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(146, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Okres ubezpieczenia ZUS od";
            // 
            // txtBDataDokZgl
            // 
            this.txtBDataDokZgl.Enabled = false;
            this.txtBDataDokZgl.Location = new System.Drawing.Point(127, 262);
            this.txtBDataDokZgl.Name = "txtBDataDokZgl";
            this.txtBDataDokZgl.Size = new System.Drawing.Size(109, 20);
            this.txtBDataDokZgl.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 268);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(108, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Data dok. zgłoszenia";
            // 
            // txtBDataDokWyr
            // 
            this.txtBDataDokWyr.Enabled = false;
            this.txtBDataDokWyr.Location = new System.Drawing.Point(407, 262);
            this.txtBDataDokWyr.Name = "txtBDataDokWyr";
            this.txtBDataDokWyr.Size = new System.Drawing.Size(109, 20);
            this.txtBDataDokWyr.TabIndex = 22;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(243, 268);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(132, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Data dok. wyrejestrowania";
            // 
            // FrmXKOPEWOS_RODZINA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 500);
            this.Name = "FrmXKOPEWOS_RODZINA";
            this.Text = "Członkowie rodziny";
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            this.panelFormularz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            this.panelKlawisze.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGridRodzina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRodzina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRodzina)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infra.Formy.InfraFlexGrid infraFlexGridRodzina;
        private System.Windows.Forms.Panel panelKlawisze;
        private System.Windows.Forms.Button btnZmien;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button btnDopisz;
        private System.Windows.Forms.BindingSource bsRodzina;
        private DSRODZINA dsRodzina;
        private System.Windows.Forms.TextBox txtBDokTozsam;
        private System.Windows.Forms.TextBox txtBoxNrDokum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBAdres;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBStNiepelnospr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBOkresNDo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBOkresNOd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBOkresZusDo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBOkresZusOd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chBUbezpZUS;
        private System.Windows.Forms.TextBox txtBDataDokZgl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtBDataDokWyr;
        private System.Windows.Forms.Label label9;
    }
}
