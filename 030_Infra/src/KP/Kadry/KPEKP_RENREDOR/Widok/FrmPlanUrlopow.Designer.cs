namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok {
    partial class FrmPlanUrlopow {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.numRok = new System.Windows.Forms.NumericUpDown();
            this.chkFiltrRok = new System.Windows.Forms.CheckBox();
            this.cmbGrupaUmow = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ucPlanUrlopu1 = new UCPlanUrlopu();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRok)).BeginInit();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(747, 100);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(747, 597);
            this.toolStripContainer.Size = new System.Drawing.Size(747, 597);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(747, 100);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.ucPlanUrlopu1);
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Size = new System.Drawing.Size(747, 497);
            this.panelFormularz.Controls.SetChildIndex(this.panel1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.ucPlanUrlopu1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.numRok);
            this.panel1.Controls.Add(this.chkFiltrRok);
            this.panel1.Controls.Add(this.cmbGrupaUmow);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(747, 42);
            this.panel1.TabIndex = 1;
            // 
            // numRok
            // 
            this.numRok.Location = new System.Drawing.Point(409, 12);
            this.numRok.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numRok.Name = "numRok";
            this.numRok.Size = new System.Drawing.Size(92, 20);
            this.numRok.TabIndex = 3;
            this.numRok.ValueChanged += new System.EventHandler(this.numRok_ValueChanged);
            // 
            // chkFiltrRok
            // 
            this.chkFiltrRok.AutoSize = true;
            this.chkFiltrRok.Checked = true;
            this.chkFiltrRok.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFiltrRok.Location = new System.Drawing.Point(306, 13);
            this.chkFiltrRok.Name = "chkFiltrRok";
            this.chkFiltrRok.Size = new System.Drawing.Size(97, 17);
            this.chkFiltrRok.TabIndex = 2;
            this.chkFiltrRok.Text = "Filtruj wg. roku:";
            this.chkFiltrRok.UseVisualStyleBackColor = true;
            this.chkFiltrRok.CheckedChanged += new System.EventHandler(this.chkFiltrRok_CheckedChanged);
            // 
            // cmbGrupaUmow
            // 
            this.cmbGrupaUmow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaUmow.FormattingEnabled = true;
            this.cmbGrupaUmow.Location = new System.Drawing.Point(105, 11);
            this.cmbGrupaUmow.Name = "cmbGrupaUmow";
            this.cmbGrupaUmow.Size = new System.Drawing.Size(195, 21);
            this.cmbGrupaUmow.TabIndex = 1;
            this.cmbGrupaUmow.SelectedIndexChanged += new System.EventHandler(this.cmbGrupaUmow_SelectedIndexChanged);
            this.cmbGrupaUmow.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbGrupaUmow_Format);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Grupa umów:";
            // 
            // ucPlanUrlopu1
            // 
            this.ucPlanUrlopu1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPlanUrlopu1.Location = new System.Drawing.Point(0, 42);
            this.ucPlanUrlopu1.Name = "ucPlanUrlopu1";
            this.ucPlanUrlopu1.Size = new System.Drawing.Size(747, 455);
            this.ucPlanUrlopu1.TabIndex = 2;
            this.ucPlanUrlopu1.Uprawnienia = null;
            // 
            // FrmPlanUrlopow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 621);
            this.Name = "FrmPlanUrlopow";
            this.Text = "Plan urlopu";
            this.Load += new System.EventHandler(this.FrmPlanUrlopow_Load);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private UCPlanUrlopu ucPlanUrlopu1;
        private System.Windows.Forms.ComboBox cmbGrupaUmow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numRok;
        private System.Windows.Forms.CheckBox chkFiltrRok;
    }
}
