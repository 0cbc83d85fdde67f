namespace Infra.NEM
{
    partial class FrmEMGrAsortDM
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">true, jeżeli zarządzane zasoby powinny zostać zlikwidowane; false w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta Windows Form

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtOpis = new Infra.Formy.InfraTextBox();
            this.txtNaGrAsort = new Infra.Formy.InfraTextBox();
            this.lblKomentarz = new System.Windows.Forms.Label();
            this.txtOper = new System.Windows.Forms.TextBox();
            this.txtDataEdycji = new System.Windows.Forms.TextBox();
            this.txtSyGrAsort = new Infra.Formy.InfraTextBox();
            this.txtSySlowNzSlow = new System.Windows.Forms.TextBox();
            this.lblOpisOper = new System.Windows.Forms.Label();
            this.lblOpisData = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaGrAsort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyGrAsort)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(6, 11);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtOpis);
            this.groupBox1.Controls.Add(this.txtNaGrAsort);
            this.groupBox1.Controls.Add(this.lblKomentarz);
            this.groupBox1.Controls.Add(this.txtOper);
            this.groupBox1.Controls.Add(this.txtDataEdycji);
            this.groupBox1.Controls.Add(this.txtSyGrAsort);
            this.groupBox1.Controls.Add(this.txtSySlowNzSlow);
            this.groupBox1.Controls.Add(this.lblOpisOper);
            this.groupBox1.Controls.Add(this.lblOpisData);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(515, 164);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane grupy asortymentowej";
            // 
            // txtOpis
            // 
            this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis._NazwaPola = "Opis cech grupy asortymentowej";
            this.txtOpis._PoleWymagane = false;
            this.txtOpis._PowiekszajPierwszaLitere = false;
            this.txtOpis.EditMask = null;
            this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis.Location = new System.Drawing.Point(180, 103);
            this.txtOpis.MaxLength = 80;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.NullText = null;
            this.txtOpis.Size = new System.Drawing.Size(316, 20);
            this.txtOpis.TabIndex = 8;
            this.txtOpis.Tag = null;
            this.txtOpis.TextDetached = true;
            this.txtOpis.Value = "";
            this.txtOpis.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtNaGrAsort
            // 
            this.txtNaGrAsort._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaGrAsort._NazwaPola = "Nazwa grupy asortymentowej";
            this.txtNaGrAsort._PoleWymagane = true;
            this.txtNaGrAsort._PowiekszajPierwszaLitere = false;
            this.txtNaGrAsort.EditMask = null;
            this.txtNaGrAsort.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaGrAsort.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaGrAsort.ErrorInfo.ShowErrorMessage = false;
            this.txtNaGrAsort.Location = new System.Drawing.Point(180, 77);
            this.txtNaGrAsort.MaxLength = 30;
            this.txtNaGrAsort.Name = "txtNaGrAsort";
            this.txtNaGrAsort.NullText = null;
            this.txtNaGrAsort.Size = new System.Drawing.Size(316, 20);
            this.txtNaGrAsort.TabIndex = 6;
            this.txtNaGrAsort.Tag = null;
            this.txtNaGrAsort.TextDetached = true;
            this.txtNaGrAsort.Value = "";
            this.txtNaGrAsort.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // lblKomentarz
            // 
            this.lblKomentarz.AutoSize = true;
            this.lblKomentarz.Location = new System.Drawing.Point(285, 54);
            this.lblKomentarz.Name = "lblKomentarz";
            this.lblKomentarz.Size = new System.Drawing.Size(115, 13);
            this.lblKomentarz.TabIndex = 4;
            this.lblKomentarz.Text = "Nadany automatycznie";
            this.lblKomentarz.Visible = false;
            // 
            // txtOper
            // 
            this.txtOper.Location = new System.Drawing.Point(342, 129);
            this.txtOper.Name = "txtOper";
            this.txtOper.ReadOnly = true;
            this.txtOper.Size = new System.Drawing.Size(154, 20);
            this.txtOper.TabIndex = 12;
            this.txtOper.TabStop = false;
            // 
            // txtDataEdycji
            // 
            this.txtDataEdycji.Location = new System.Drawing.Point(180, 129);
            this.txtDataEdycji.Name = "txtDataEdycji";
            this.txtDataEdycji.ReadOnly = true;
            this.txtDataEdycji.Size = new System.Drawing.Size(100, 20);
            this.txtDataEdycji.TabIndex = 10;
            this.txtDataEdycji.TabStop = false;
            // 
            // txtSyGrAsort
            // 
            this.txtSyGrAsort._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSyGrAsort._MaskaINFRA = true;
            this.txtSyGrAsort._NazwaPola = "Symbol grupy asortymentowej";
            this.txtSyGrAsort._PoleWymagane = true;
            this.txtSyGrAsort._PowiekszajPierwszaLitere = false;
            this.txtSyGrAsort.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSyGrAsort.EditMask = null;
            this.txtSyGrAsort.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSyGrAsort.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSyGrAsort.ErrorInfo.ShowErrorMessage = false;
            this.txtSyGrAsort.Location = new System.Drawing.Point(180, 51);
            this.txtSyGrAsort.MaxLength = 6;
            this.txtSyGrAsort.Name = "txtSyGrAsort";
            this.txtSyGrAsort.NullText = null;
            this.txtSyGrAsort.Size = new System.Drawing.Size(100, 20);
            this.txtSyGrAsort.TabIndex = 3;
            this.txtSyGrAsort.Tag = null;
            this.txtSyGrAsort.TextDetached = true;
            this.txtSyGrAsort.Value = "";
            this.txtSyGrAsort._CustomValidation += new Infra.Formy.ValidateControl(this.txtSyGrAsort__CustomValidation);
            this.txtSyGrAsort.Leave += new System.EventHandler(this.txtSyGrAsort_Leave);
            this.txtSyGrAsort.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtSySlowNzSlow
            // 
            this.txtSySlowNzSlow.Location = new System.Drawing.Point(180, 25);
            this.txtSySlowNzSlow.Name = "txtSySlowNzSlow";
            this.txtSySlowNzSlow.ReadOnly = true;
            this.txtSySlowNzSlow.Size = new System.Drawing.Size(316, 20);
            this.txtSySlowNzSlow.TabIndex = 1;
            this.txtSySlowNzSlow.TabStop = false;
            // 
            // lblOpisOper
            // 
            this.lblOpisOper.AutoSize = true;
            this.lblOpisOper.Location = new System.Drawing.Point(285, 132);
            this.lblOpisOper.Name = "lblOpisOper";
            this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
            this.lblOpisOper.TabIndex = 11;
            this.lblOpisOper.Text = "Operator:";
            // 
            // lblOpisData
            // 
            this.lblOpisData.AutoSize = true;
            this.lblOpisData.Location = new System.Drawing.Point(10, 132);
            this.lblOpisData.Name = "lblOpisData";
            this.lblOpisData.Size = new System.Drawing.Size(105, 13);
            this.lblOpisData.TabIndex = 9;
            this.lblOpisData.Text = "Data ostatniej edycji:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Opis cech grupy asortymentowej:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Nazwa grupy asortymentowej:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Symbol grupy asortymentowej:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cechy słownika:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 164);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(515, 29);
            this.panel1.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Location = new System.Drawing.Point(437, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(356, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "&Ok";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmEMGrAsortDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 193);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmEMGrAsortDM";
            this.ShowInTaskbar = false;
            this.Text = "Cechy grupy asortymentowej - ";
            this.Load += new System.EventHandler(this.FrmEMGrAsortDM_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaGrAsort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyGrAsort)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Formy.InfraFormExtender ifeExtend;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button button1;
        private Formy.InfraTextBox txtSyGrAsort;
        private System.Windows.Forms.TextBox txtSySlowNzSlow;
        private System.Windows.Forms.Label lblOpisOper;
        private System.Windows.Forms.Label lblOpisData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOper;
        private System.Windows.Forms.TextBox txtDataEdycji;
        private System.Windows.Forms.Label lblKomentarz;
        private Formy.InfraTextBox txtOpis;
        private Formy.InfraTextBox txtNaGrAsort;
    }
}
