namespace Infra.GarmeTor.XKP
{
    partial class OknoEdycjaDanychXKOP
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupWybranaOsoba = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imionanazwiskoText = new Infra.Formy.InfraTextBox();
            this.nrewidText = new Infra.Formy.NumbersTextBox();
            this.groupDaneDoEdycji = new System.Windows.Forms.GroupBox();
            this.panelMid = new System.Windows.Forms.Panel();
            this.panelPrzyciski.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.groupWybranaOsoba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).BeginInit();
            this.panelMid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.buttonAnuluj);
            this.panelPrzyciski.Controls.Add(this.buttonOK);
            this.panelPrzyciski.Controls.Add(this.infraFormExtender);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 209);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(572, 37);
            this.panelPrzyciski.TabIndex = 2;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(487, 7);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 1;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            this.buttonAnuluj.Click += new System.EventHandler(this.buttonAnuluj_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Image = Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(401, 7);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(3, 14);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 2;
            this.infraFormExtender.TabStop = false;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupWybranaOsoba);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(572, 53);
            this.panelTop.TabIndex = 3;
            // 
            // groupWybranaOsoba
            // 
            this.groupWybranaOsoba.Controls.Add(this.label2);
            this.groupWybranaOsoba.Controls.Add(this.label1);
            this.groupWybranaOsoba.Controls.Add(this.imionanazwiskoText);
            this.groupWybranaOsoba.Controls.Add(this.nrewidText);
            this.groupWybranaOsoba.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupWybranaOsoba.Location = new System.Drawing.Point(0, 0);
            this.groupWybranaOsoba.Name = "groupWybranaOsoba";
            this.groupWybranaOsoba.Size = new System.Drawing.Size(572, 53);
            this.groupWybranaOsoba.TabIndex = 3;
            this.groupWybranaOsoba.TabStop = false;
            this.groupWybranaOsoba.Text = "Wybrana osoba";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(171, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "nazwisko, imiona";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "nr ewidencyjny";
            // 
            // imionanazwiskoText
            // 
            this.imionanazwiskoText._ErrorText = "";
            this.imionanazwiskoText._NazwaPola = "";
            this.imionanazwiskoText._PoleWymagane = false;
            this.imionanazwiskoText._PowiekszajPierwszaLitere = false;
            this.imionanazwiskoText._WalidacjaAutomatyczna = false;
            this.imionanazwiskoText._WyswietlajBledy = false;
            this.imionanazwiskoText.EditMask = null;
            this.imionanazwiskoText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.imionanazwiskoText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.imionanazwiskoText.ErrorInfo.ShowErrorMessage = false;
            this.imionanazwiskoText.Location = new System.Drawing.Point(265, 19);
            this.imionanazwiskoText.MinimumSize = new System.Drawing.Size(0, 20);
            this.imionanazwiskoText.Name = "imionanazwiskoText";
            this.imionanazwiskoText.NullText = null;
            this.imionanazwiskoText.ReadOnly = true;
            this.imionanazwiskoText.Size = new System.Drawing.Size(297, 20);
            this.imionanazwiskoText.TabIndex = 3;
            this.imionanazwiskoText.TabStop = false;
            this.imionanazwiskoText.Tag = null;
            this.imionanazwiskoText.Value = "";
            // 
            // nrewidText
            // 
            this.nrewidText._NazwaPola = "";
            this.nrewidText.FieldReference = "";
            this.nrewidText.Location = new System.Drawing.Point(93, 19);
            this.nrewidText.Name = "nrewidText";
            this.nrewidText.ReadOnly = true;
            this.nrewidText.ShowErrorIcon = false;
            this.nrewidText.Size = new System.Drawing.Size(68, 20);
            this.nrewidText.TabIndex = 2;
            this.nrewidText.TabStop = false;
            // 
            // groupDaneDoEdycji
            // 
            this.groupDaneDoEdycji.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupDaneDoEdycji.Location = new System.Drawing.Point(0, 0);
            this.groupDaneDoEdycji.Name = "groupDaneDoEdycji";
            this.groupDaneDoEdycji.Size = new System.Drawing.Size(572, 154);
            this.groupDaneDoEdycji.TabIndex = 0;
            this.groupDaneDoEdycji.TabStop = false;
            this.groupDaneDoEdycji.Text = "Dane do edycji";
            // 
            // panelMid
            // 
            this.panelMid.Controls.Add(this.groupDaneDoEdycji);
            this.panelMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMid.Location = new System.Drawing.Point(0, 53);
            this.panelMid.Name = "panelMid";
            this.panelMid.Size = new System.Drawing.Size(572, 156);
            this.panelMid.TabIndex = 4;
            // 
            // OknoEdycjaDanychXKOP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(572, 246);
            this.Controls.Add(this.panelMid);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelPrzyciski);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoEdycjaDanychXKOP";
            this.Text = "OknoEdycjaDanychXKOP";
            this.panelPrzyciski.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.groupWybranaOsoba.ResumeLayout(false);
            this.groupWybranaOsoba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).EndInit();
            this.panelMid.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.GroupBox groupDaneDoEdycji;
        protected Infra.Formy.NumbersTextBox nrewidText;
        protected Infra.Formy.InfraTextBox imionanazwiskoText;
        protected System.Windows.Forms.Panel panelPrzyciski;
        protected System.Windows.Forms.Button buttonAnuluj;
        protected System.Windows.Forms.Button buttonOK;
        protected System.Windows.Forms.GroupBox groupWybranaOsoba;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        protected Infra.Formy.InfraFormExtender infraFormExtender;
        protected System.Windows.Forms.Panel panelMid;
        private System.Windows.Forms.Panel panelTop;
    }
}
