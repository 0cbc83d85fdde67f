namespace Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze
{
    partial class KPKalenOkresyEdycja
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
            this.components = new System.ComponentModel.Container();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.groupbox = new System.Windows.Forms.GroupBox();
            this.groupLine = new System.Windows.Forms.GroupBox();
            this.infracheckNormaDobPodst = new Infra.Formy.InfraCheckBox();
            this.infradateOgraniczGorne = new Infra.Formy.InfraDateEdit();
            this.labelLT = new System.Windows.Forms.Label();
            this.infradateKoniecOkresu = new Infra.Formy.InfraDateEdit();
            this.labelKoniecOkresu = new System.Windows.Forms.Label();
            this.infradateOgraniczDolne = new Infra.Formy.InfraDateEdit();
            this.labelGT = new System.Windows.Forms.Label();
            this.infradatePoczatekOkresu = new Infra.Formy.InfraDateEdit();
            this.labelPoczatekOkresu = new System.Windows.Forms.Label();
            this.panelButtons.SuspendLayout();
            this.groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infradateOgraniczGorne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infradateKoniecOkresu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infradateOgraniczDolne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infradatePoczatekOkresu)).BeginInit();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.infraFormExtender);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonAnuluj);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(8, 169);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(391, 33);
            this.panelButtons.TabIndex = 0;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(3, 6);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(223, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 3;
            this.infraFormExtender.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(232, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Location = new System.Drawing.Point(313, 6);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 2;
            this.buttonAnuluj.Text = "Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // groupbox
            // 
            this.groupbox.Controls.Add(this.groupLine);
            this.groupbox.Controls.Add(this.infracheckNormaDobPodst);
            this.groupbox.Controls.Add(this.infradateOgraniczGorne);
            this.groupbox.Controls.Add(this.labelLT);
            this.groupbox.Controls.Add(this.infradateKoniecOkresu);
            this.groupbox.Controls.Add(this.labelKoniecOkresu);
            this.groupbox.Controls.Add(this.infradateOgraniczDolne);
            this.groupbox.Controls.Add(this.labelGT);
            this.groupbox.Controls.Add(this.infradatePoczatekOkresu);
            this.groupbox.Controls.Add(this.labelPoczatekOkresu);
            this.groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupbox.Location = new System.Drawing.Point(8, 8);
            this.groupbox.Name = "groupbox";
            this.groupbox.Size = new System.Drawing.Size(391, 161);
            this.groupbox.TabIndex = 1;
            this.groupbox.TabStop = false;
            // 
            // groupLine
            // 
            this.groupLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupLine.Location = new System.Drawing.Point(25, 106);
            this.groupLine.Name = "groupLine";
            this.groupLine.Size = new System.Drawing.Size(339, 9);
            this.groupLine.TabIndex = 9;
            this.groupLine.TabStop = false;
            // 
            // infracheckNormaDobPodst
            // 
            this.infracheckNormaDobPodst._NazwaPola = "";
            this.infracheckNormaDobPodst.AutoSize = true;
            this.infracheckNormaDobPodst.Location = new System.Drawing.Point(25, 118);
            this.infracheckNormaDobPodst.Name = "infracheckNormaDobPodst";
            this.infracheckNormaDobPodst.ReadOnly = false;
            this.infracheckNormaDobPodst.Size = new System.Drawing.Size(251, 17);
            this.infracheckNormaDobPodst.TabIndex = 8;
            this.infracheckNormaDobPodst.Text = "należy zastosować normę dobową podstawową";
            this.infracheckNormaDobPodst.UseVisualStyleBackColor = true;
            // 
            // infradateOgraniczGorne
            // 
            this.infradateOgraniczGorne._NazwaPola = "";
            this.infradateOgraniczGorne._Wymagane = true;
            this.infradateOgraniczGorne.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.infradateOgraniczGorne.EmptyAsNull = true;
            this.infradateOgraniczGorne.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDatePattern;
            this.infradateOgraniczGorne.Location = new System.Drawing.Point(271, 61);
            this.infradateOgraniczGorne.Name = "infradateOgraniczGorne";
            this.infradateOgraniczGorne.ReadOnly = true;
            this.infradateOgraniczGorne.Size = new System.Drawing.Size(93, 20);
            this.infradateOgraniczGorne.TabIndex = 7;
            this.infradateOgraniczGorne.TabStop = false;
            this.infradateOgraniczGorne.Tag = null;
            this.infradateOgraniczGorne.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // labelLT
            // 
            this.labelLT.AutoSize = true;
            this.labelLT.Location = new System.Drawing.Point(249, 64);
            this.labelLT.Name = "labelLT";
            this.labelLT.Size = new System.Drawing.Size(19, 13);
            this.labelLT.TabIndex = 6;
            this.labelLT.Text = "<=";
            // 
            // infradateKoniecOkresu
            // 
            this.infradateKoniecOkresu._NazwaPola = "Koniec okresu";
            this.infradateKoniecOkresu._Wymagane = true;
            this.infradateKoniecOkresu.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.infradateKoniecOkresu.EmptyAsNull = true;
            this.infradateKoniecOkresu.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDatePattern;
            this.infradateKoniecOkresu.Location = new System.Drawing.Point(111, 61);
            this.infradateKoniecOkresu.Name = "infradateKoniecOkresu";
            this.infradateKoniecOkresu.Size = new System.Drawing.Size(135, 20);
            this.infradateKoniecOkresu.TabIndex = 5;
            this.infradateKoniecOkresu.Tag = null;
            this.infradateKoniecOkresu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // labelKoniecOkresu
            // 
            this.labelKoniecOkresu.AutoSize = true;
            this.labelKoniecOkresu.Location = new System.Drawing.Point(34, 64);
            this.labelKoniecOkresu.Name = "labelKoniecOkresu";
            this.labelKoniecOkresu.Size = new System.Drawing.Size(74, 13);
            this.labelKoniecOkresu.TabIndex = 4;
            this.labelKoniecOkresu.Text = "koniec okresu";
            // 
            // infradateOgraniczDolne
            // 
            this.infradateOgraniczDolne._NazwaPola = "";
            this.infradateOgraniczDolne._Wymagane = true;
            this.infradateOgraniczDolne.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.infradateOgraniczDolne.EmptyAsNull = true;
            this.infradateOgraniczDolne.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDatePattern;
            this.infradateOgraniczDolne.Location = new System.Drawing.Point(271, 32);
            this.infradateOgraniczDolne.Name = "infradateOgraniczDolne";
            this.infradateOgraniczDolne.ReadOnly = true;
            this.infradateOgraniczDolne.Size = new System.Drawing.Size(93, 20);
            this.infradateOgraniczDolne.TabIndex = 3;
            this.infradateOgraniczDolne.TabStop = false;
            this.infradateOgraniczDolne.Tag = null;
            this.infradateOgraniczDolne.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // labelGT
            // 
            this.labelGT.AutoSize = true;
            this.labelGT.Location = new System.Drawing.Point(249, 35);
            this.labelGT.Name = "labelGT";
            this.labelGT.Size = new System.Drawing.Size(19, 13);
            this.labelGT.TabIndex = 2;
            this.labelGT.Text = ">=";
            // 
            // infradatePoczatekOkresu
            // 
            this.infradatePoczatekOkresu._NazwaPola = "Początek okresu";
            this.infradatePoczatekOkresu._Wymagane = true;
            this.infradatePoczatekOkresu.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.infradatePoczatekOkresu.EmptyAsNull = true;
            this.infradatePoczatekOkresu.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDatePattern;
            this.infradatePoczatekOkresu.Location = new System.Drawing.Point(111, 32);
            this.infradatePoczatekOkresu.Name = "infradatePoczatekOkresu";
            this.infradatePoczatekOkresu.Size = new System.Drawing.Size(135, 20);
            this.infradatePoczatekOkresu.TabIndex = 1;
            this.infradatePoczatekOkresu.Tag = null;
            this.infradatePoczatekOkresu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // labelPoczatekOkresu
            // 
            this.labelPoczatekOkresu.AutoSize = true;
            this.labelPoczatekOkresu.Location = new System.Drawing.Point(22, 35);
            this.labelPoczatekOkresu.Name = "labelPoczatekOkresu";
            this.labelPoczatekOkresu.Size = new System.Drawing.Size(86, 13);
            this.labelPoczatekOkresu.TabIndex = 0;
            this.labelPoczatekOkresu.Text = "początek okresu";
            // 
            // KPKalenOkresyEdycja
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(407, 210);
            this.Controls.Add(this.groupbox);
            this.Controls.Add(this.panelButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KPKalenOkresyEdycja";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Text = "KPKalenOkresyEdycja";
            this.panelButtons.ResumeLayout(false);
            this.groupbox.ResumeLayout(false);
            this.groupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infradateOgraniczGorne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infradateKoniecOkresu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infradateOgraniczDolne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infradatePoczatekOkresu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.GroupBox groupbox;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Label labelPoczatekOkresu;
        private Infra.Formy.InfraDateEdit infradateOgraniczGorne;
        private System.Windows.Forms.Label labelLT;
        private Infra.Formy.InfraDateEdit infradateKoniecOkresu;
        private System.Windows.Forms.Label labelKoniecOkresu;
        private Infra.Formy.InfraDateEdit infradateOgraniczDolne;
        private System.Windows.Forms.Label labelGT;
        private Infra.Formy.InfraDateEdit infradatePoczatekOkresu;
        private System.Windows.Forms.GroupBox groupLine;
        private Infra.Formy.InfraCheckBox infracheckNormaDobPodst;
        private Infra.Formy.InfraFormExtender infraFormExtender;

    }
}
