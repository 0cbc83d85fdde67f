namespace Faktura
{
    partial class FrmZmianaCen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZmianaCen));
            this.panel1 = new System.Windows.Forms.Panel();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnPobierz = new System.Windows.Forms.Button();
            this.tbxSyMat = new System.Windows.Forms.TextBox();
            this.tbxNaMat = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxGrupa = new System.Windows.Forms.TextBox();
            this.tbxCenaEwid = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nedCenaSprzedazy = new Infra.Formy.InfraNumericEdit();
            this.nedCenaSp1 = new Infra.Formy.InfraNumericEdit();
            this.nedCenaSp2 = new Infra.Formy.InfraNumericEdit();
            this.nedCenaSp3 = new Infra.Formy.InfraNumericEdit();
            this.tbxProc = new System.Windows.Forms.TextBox();
            this.tbxProc1 = new System.Windows.Forms.TextBox();
            this.tbxProc2 = new System.Windows.Forms.TextBox();
            this.tbxProc3 = new System.Windows.Forms.TextBox();
            this.tbxZysk = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbxZysk1 = new System.Windows.Forms.TextBox();
            this.tbxZysk2 = new System.Windows.Forms.TextBox();
            this.tbxZysk3 = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nedCenaSprzedazy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedCenaSp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedCenaSp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedCenaSp3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(230, 255, 255);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnPobierz);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 277);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(607, 52);
            this.panel1.TabIndex = 300;
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(-2, 52);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 16;
            this.ifeExtender.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(518, 15);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 302;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnPobierz
            // 
            this.btnPobierz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPobierz.Location = new System.Drawing.Point(437, 15);
            this.btnPobierz.Name = "btnPobierz";
            this.btnPobierz.Size = new System.Drawing.Size(75, 23);
            this.btnPobierz.TabIndex = 301;
            this.btnPobierz.Text = "&Zapisz";
            this.btnPobierz.UseVisualStyleBackColor = true;
            this.btnPobierz.Click += new System.EventHandler(this.btnPobierz_Click);
            // 
            // tbxSyMat
            // 
            this.tbxSyMat.Location = new System.Drawing.Point(124, 12);
            this.tbxSyMat.Name = "tbxSyMat";
            this.tbxSyMat.ReadOnly = true;
            this.tbxSyMat.Size = new System.Drawing.Size(156, 20);
            this.tbxSyMat.TabIndex = 77;
            this.tbxSyMat.TabStop = false;
            // 
            // tbxNaMat
            // 
            this.tbxNaMat.Location = new System.Drawing.Point(124, 38);
            this.tbxNaMat.Name = "tbxNaMat";
            this.tbxNaMat.ReadOnly = true;
            this.tbxNaMat.Size = new System.Drawing.Size(458, 20);
            this.tbxNaMat.TabIndex = 78;
            this.tbxNaMat.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 79;
            this.label1.Text = "Symbol";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 80;
            this.label2.Text = "Nazwa";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 81;
            this.label3.Text = "Grupa";
            // 
            // tbxGrupa
            // 
            this.tbxGrupa.Location = new System.Drawing.Point(124, 64);
            this.tbxGrupa.Name = "tbxGrupa";
            this.tbxGrupa.ReadOnly = true;
            this.tbxGrupa.Size = new System.Drawing.Size(156, 20);
            this.tbxGrupa.TabIndex = 82;
            this.tbxGrupa.TabStop = false;
            // 
            // tbxCenaEwid
            // 
            this.tbxCenaEwid.Location = new System.Drawing.Point(426, 64);
            this.tbxCenaEwid.Name = "tbxCenaEwid";
            this.tbxCenaEwid.ReadOnly = true;
            this.tbxCenaEwid.Size = new System.Drawing.Size(156, 20);
            this.tbxCenaEwid.TabIndex = 84;
            this.tbxCenaEwid.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(345, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 83;
            this.label4.Text = "Cena ewid.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 13);
            this.label5.TabIndex = 85;
            this.label5.Text = "Ceny indywidualne";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 86;
            this.label6.Text = "Cena sprzedaży";
            // 
            // nedCenaSprzedazy
            // 
            this.nedCenaSprzedazy._CyfrPrzedPrzecinkiem = 6;
            this.nedCenaSprzedazy._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.Kwota;
            this.nedCenaSprzedazy._KontrolujDlugosc = true;
            this.nedCenaSprzedazy.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.nedCenaSprzedazy.DisplayFormat.CustomFormat = "F2";
            this.nedCenaSprzedazy.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSprzedazy.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.nedCenaSprzedazy.EditFormat.CustomFormat = "F2";
            this.nedCenaSprzedazy.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSprzedazy.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.nedCenaSprzedazy.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSprzedazy.Location = new System.Drawing.Point(161, 146);
            this.nedCenaSprzedazy.MinimalnaWartosc = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nedCenaSprzedazy.Name = "nedCenaSprzedazy";
            this.nedCenaSprzedazy.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.Decimal;
            this.nedCenaSprzedazy.Size = new System.Drawing.Size(119, 20);
            this.nedCenaSprzedazy.TabIndex = 1;
            this.nedCenaSprzedazy.Tag = null;
            this.nedCenaSprzedazy.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.nedCenaSprzedazy.ZezwalajNaZnakMinus = false;
            this.nedCenaSprzedazy.Enter += new System.EventHandler(this.nedCenaSprzedazy_Enter);
            this.nedCenaSprzedazy.Leave += new System.EventHandler(this.nedCenaSprzedazy_Leave);
            // 
            // nedCenaSp1
            // 
            this.nedCenaSp1._CyfrPrzedPrzecinkiem = 6;
            this.nedCenaSp1._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.Kwota;
            this.nedCenaSp1._KontrolujDlugosc = true;
            this.nedCenaSp1.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.nedCenaSp1.DisplayFormat.CustomFormat = "F2";
            this.nedCenaSp1.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSp1.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.nedCenaSp1.EditFormat.CustomFormat = "F2";
            this.nedCenaSp1.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSp1.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.nedCenaSp1.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSp1.Location = new System.Drawing.Point(161, 176);
            this.nedCenaSp1.MinimalnaWartosc = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nedCenaSp1.Name = "nedCenaSp1";
            this.nedCenaSp1.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.Decimal;
            this.nedCenaSp1.Size = new System.Drawing.Size(119, 20);
            this.nedCenaSp1.TabIndex = 2;
            this.nedCenaSp1.Tag = null;
            this.nedCenaSp1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.nedCenaSp1.ZezwalajNaZnakMinus = false;
            this.nedCenaSp1.Enter += new System.EventHandler(this.nedCenaSp1_Enter);
            this.nedCenaSp1.Leave += new System.EventHandler(this.nedCenaSp1_Leave);
            // 
            // nedCenaSp2
            // 
            this.nedCenaSp2._CyfrPrzedPrzecinkiem = 6;
            this.nedCenaSp2._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.Kwota;
            this.nedCenaSp2._KontrolujDlugosc = true;
            this.nedCenaSp2.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.nedCenaSp2.DisplayFormat.CustomFormat = "F2";
            this.nedCenaSp2.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSp2.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.nedCenaSp2.EditFormat.CustomFormat = "F2";
            this.nedCenaSp2.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSp2.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.nedCenaSp2.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSp2.Location = new System.Drawing.Point(161, 206);
            this.nedCenaSp2.MinimalnaWartosc = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nedCenaSp2.Name = "nedCenaSp2";
            this.nedCenaSp2.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.Decimal;
            this.nedCenaSp2.Size = new System.Drawing.Size(119, 20);
            this.nedCenaSp2.TabIndex = 3;
            this.nedCenaSp2.Tag = null;
            this.nedCenaSp2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.nedCenaSp2.ZezwalajNaZnakMinus = false;
            this.nedCenaSp2.Enter += new System.EventHandler(this.nedCenaSp2_Enter);
            this.nedCenaSp2.Leave += new System.EventHandler(this.nedCenaSp2_Leave);
            // 
            // nedCenaSp3
            // 
            this.nedCenaSp3._CyfrPrzedPrzecinkiem = 6;
            this.nedCenaSp3._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.Kwota;
            this.nedCenaSp3._KontrolujDlugosc = true;
            this.nedCenaSp3.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.nedCenaSp3.DisplayFormat.CustomFormat = "F2";
            this.nedCenaSp3.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSp3.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.nedCenaSp3.EditFormat.CustomFormat = "F2";
            this.nedCenaSp3.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSp3.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.nedCenaSp3.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCenaSp3.Location = new System.Drawing.Point(161, 235);
            this.nedCenaSp3.MinimalnaWartosc = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nedCenaSp3.Name = "nedCenaSp3";
            this.nedCenaSp3.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.Decimal;
            this.nedCenaSp3.Size = new System.Drawing.Size(119, 20);
            this.nedCenaSp3.TabIndex = 4;
            this.nedCenaSp3.Tag = null;
            this.nedCenaSp3.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.nedCenaSp3.ZezwalajNaZnakMinus = false;
            this.nedCenaSp3.Enter += new System.EventHandler(this.nedCenaSp3_Enter);
            this.nedCenaSp3.Leave += new System.EventHandler(this.nedCenaSp3_Leave);
            // 
            // tbxProc
            // 
            this.tbxProc.BackColor = System.Drawing.Color.White;
            this.tbxProc.Location = new System.Drawing.Point(322, 146);
            this.tbxProc.Name = "tbxProc";
            this.tbxProc.ReadOnly = true;
            this.tbxProc.Size = new System.Drawing.Size(65, 20);
            this.tbxProc.TabIndex = 304;
            this.tbxProc.TabStop = false;
            this.tbxProc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxProc1
            // 
            this.tbxProc1.BackColor = System.Drawing.Color.White;
            this.tbxProc1.Location = new System.Drawing.Point(322, 176);
            this.tbxProc1.Name = "tbxProc1";
            this.tbxProc1.ReadOnly = true;
            this.tbxProc1.Size = new System.Drawing.Size(65, 20);
            this.tbxProc1.TabIndex = 305;
            this.tbxProc1.TabStop = false;
            this.tbxProc1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxProc2
            // 
            this.tbxProc2.BackColor = System.Drawing.Color.White;
            this.tbxProc2.Location = new System.Drawing.Point(322, 206);
            this.tbxProc2.Name = "tbxProc2";
            this.tbxProc2.ReadOnly = true;
            this.tbxProc2.Size = new System.Drawing.Size(65, 20);
            this.tbxProc2.TabIndex = 306;
            this.tbxProc2.TabStop = false;
            this.tbxProc2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxProc3
            // 
            this.tbxProc3.BackColor = System.Drawing.Color.White;
            this.tbxProc3.Location = new System.Drawing.Point(322, 235);
            this.tbxProc3.Name = "tbxProc3";
            this.tbxProc3.ReadOnly = true;
            this.tbxProc3.Size = new System.Drawing.Size(65, 20);
            this.tbxProc3.TabIndex = 307;
            this.tbxProc3.TabStop = false;
            this.tbxProc3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxZysk
            // 
            this.tbxZysk.BackColor = System.Drawing.Color.White;
            this.tbxZysk.Location = new System.Drawing.Point(426, 146);
            this.tbxZysk.Name = "tbxZysk";
            this.tbxZysk.ReadOnly = true;
            this.tbxZysk.Size = new System.Drawing.Size(91, 20);
            this.tbxZysk.TabIndex = 308;
            this.tbxZysk.TabStop = false;
            this.tbxZysk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(194, 124);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 309;
            this.label7.Text = "Wartość";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(331, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 310;
            this.label8.Text = "% zysku";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(436, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 311;
            this.label9.Text = "Wartość zysku";
            // 
            // tbxZysk1
            // 
            this.tbxZysk1.BackColor = System.Drawing.Color.White;
            this.tbxZysk1.Location = new System.Drawing.Point(426, 176);
            this.tbxZysk1.Name = "tbxZysk1";
            this.tbxZysk1.ReadOnly = true;
            this.tbxZysk1.Size = new System.Drawing.Size(91, 20);
            this.tbxZysk1.TabIndex = 312;
            this.tbxZysk1.TabStop = false;
            this.tbxZysk1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxZysk2
            // 
            this.tbxZysk2.BackColor = System.Drawing.Color.White;
            this.tbxZysk2.Location = new System.Drawing.Point(426, 206);
            this.tbxZysk2.Name = "tbxZysk2";
            this.tbxZysk2.ReadOnly = true;
            this.tbxZysk2.Size = new System.Drawing.Size(91, 20);
            this.tbxZysk2.TabIndex = 313;
            this.tbxZysk2.TabStop = false;
            this.tbxZysk2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxZysk3
            // 
            this.tbxZysk3.BackColor = System.Drawing.Color.White;
            this.tbxZysk3.Location = new System.Drawing.Point(426, 235);
            this.tbxZysk3.Name = "tbxZysk3";
            this.tbxZysk3.ReadOnly = true;
            this.tbxZysk3.Size = new System.Drawing.Size(91, 20);
            this.tbxZysk3.TabIndex = 314;
            this.tbxZysk3.TabStop = false;
            this.tbxZysk3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FrmZmianaCen
            // 
            this.AcceptButton = this.btnPobierz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(607, 329);
            this.Controls.Add(this.tbxZysk3);
            this.Controls.Add(this.tbxZysk2);
            this.Controls.Add(this.tbxZysk1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbxZysk);
            this.Controls.Add(this.tbxProc3);
            this.Controls.Add(this.tbxProc2);
            this.Controls.Add(this.tbxProc1);
            this.Controls.Add(this.tbxProc);
            this.Controls.Add(this.nedCenaSp3);
            this.Controls.Add(this.nedCenaSp2);
            this.Controls.Add(this.nedCenaSp1);
            this.Controls.Add(this.nedCenaSprzedazy);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxCenaEwid);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxGrupa);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxSyMat);
            this.Controls.Add(this.tbxNaMat);
            this.Controls.Add(this.panel1);
            this.Name = "FrmZmianaCen";
            this.Text = "Zmiana cen";
            this.Shown += new System.EventHandler(this.FrmZmianaCen_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nedCenaSprzedazy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedCenaSp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedCenaSp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedCenaSp3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnPobierz;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.TextBox tbxSyMat;
        private System.Windows.Forms.TextBox tbxNaMat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxGrupa;
        private System.Windows.Forms.TextBox tbxCenaEwid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraNumericEdit nedCenaSprzedazy;
        private Infra.Formy.InfraNumericEdit nedCenaSp1;
        private Infra.Formy.InfraNumericEdit nedCenaSp2;
        private Infra.Formy.InfraNumericEdit nedCenaSp3;
        private System.Windows.Forms.TextBox tbxProc;
        private System.Windows.Forms.TextBox tbxProc1;
        private System.Windows.Forms.TextBox tbxProc2;
        private System.Windows.Forms.TextBox tbxProc3;
        private System.Windows.Forms.TextBox tbxZysk;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbxZysk1;
        private System.Windows.Forms.TextBox tbxZysk2;
        private System.Windows.Forms.TextBox tbxZysk3;
    }
}
