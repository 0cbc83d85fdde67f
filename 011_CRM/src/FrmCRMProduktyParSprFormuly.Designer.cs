namespace CRM
{
    partial class FrmCRMProduktyParSprFormuly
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblPar1 = new System.Windows.Forms.Label();
            this.tbxPar1 = new System.Windows.Forms.TextBox();
            this.tbxPar2 = new System.Windows.Forms.TextBox();
            this.lblPar2 = new System.Windows.Forms.Label();
            this.tbxPar3 = new System.Windows.Forms.TextBox();
            this.lblPar3 = new System.Windows.Forms.Label();
            this.tbxPar4 = new System.Windows.Forms.TextBox();
            this.lblPar4 = new System.Windows.Forms.Label();
            this.tbxPar5 = new System.Windows.Forms.TextBox();
            this.lblPar5 = new System.Windows.Forms.Label();
            this.tbxPar10 = new System.Windows.Forms.TextBox();
            this.lblPar10 = new System.Windows.Forms.Label();
            this.tbxPar9 = new System.Windows.Forms.TextBox();
            this.lblPar9 = new System.Windows.Forms.Label();
            this.tbxPar8 = new System.Windows.Forms.TextBox();
            this.lblPar8 = new System.Windows.Forms.Label();
            this.tbxPar7 = new System.Windows.Forms.TextBox();
            this.lblPar7 = new System.Windows.Forms.Label();
            this.tbxPar6 = new System.Windows.Forms.TextBox();
            this.lblPar6 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(26, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(341, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Podaj wartości testowe do sprawdzenia formuły:";
            // 
            // lblPar1
            // 
            this.lblPar1.AutoSize = true;
            this.lblPar1.Location = new System.Drawing.Point(48, 65);
            this.lblPar1.Name = "lblPar1";
            this.lblPar1.Size = new System.Drawing.Size(39, 13);
            this.lblPar1.TabIndex = 1;
            this.lblPar1.Text = "lblPar1";
            this.lblPar1.Visible = false;
            // 
            // tbxPar1
            // 
            this.tbxPar1.Location = new System.Drawing.Point(242, 62);
            this.tbxPar1.Name = "tbxPar1";
            this.tbxPar1.Size = new System.Drawing.Size(125, 20);
            this.tbxPar1.TabIndex = 2;
            this.tbxPar1.Text = "1";
            this.tbxPar1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPar1.Visible = false;
            // 
            // tbxPar2
            // 
            this.tbxPar2.Location = new System.Drawing.Point(242, 88);
            this.tbxPar2.Name = "tbxPar2";
            this.tbxPar2.Size = new System.Drawing.Size(125, 20);
            this.tbxPar2.TabIndex = 4;
            this.tbxPar2.Text = "1";
            this.tbxPar2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPar2.Visible = false;
            // 
            // lblPar2
            // 
            this.lblPar2.AutoSize = true;
            this.lblPar2.Location = new System.Drawing.Point(48, 91);
            this.lblPar2.Name = "lblPar2";
            this.lblPar2.Size = new System.Drawing.Size(39, 13);
            this.lblPar2.TabIndex = 3;
            this.lblPar2.Text = "lblPar2";
            this.lblPar2.Visible = false;
            // 
            // tbxPar3
            // 
            this.tbxPar3.Location = new System.Drawing.Point(242, 114);
            this.tbxPar3.Name = "tbxPar3";
            this.tbxPar3.Size = new System.Drawing.Size(125, 20);
            this.tbxPar3.TabIndex = 6;
            this.tbxPar3.Text = "1";
            this.tbxPar3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPar3.Visible = false;
            // 
            // lblPar3
            // 
            this.lblPar3.AutoSize = true;
            this.lblPar3.Location = new System.Drawing.Point(48, 117);
            this.lblPar3.Name = "lblPar3";
            this.lblPar3.Size = new System.Drawing.Size(39, 13);
            this.lblPar3.TabIndex = 5;
            this.lblPar3.Text = "lblPar3";
            this.lblPar3.Visible = false;
            // 
            // tbxPar4
            // 
            this.tbxPar4.Location = new System.Drawing.Point(242, 140);
            this.tbxPar4.Name = "tbxPar4";
            this.tbxPar4.Size = new System.Drawing.Size(125, 20);
            this.tbxPar4.TabIndex = 8;
            this.tbxPar4.Text = "1";
            this.tbxPar4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPar4.Visible = false;
            // 
            // lblPar4
            // 
            this.lblPar4.AutoSize = true;
            this.lblPar4.Location = new System.Drawing.Point(48, 143);
            this.lblPar4.Name = "lblPar4";
            this.lblPar4.Size = new System.Drawing.Size(39, 13);
            this.lblPar4.TabIndex = 7;
            this.lblPar4.Text = "lblPar4";
            this.lblPar4.Visible = false;
            // 
            // tbxPar5
            // 
            this.tbxPar5.Location = new System.Drawing.Point(242, 166);
            this.tbxPar5.Name = "tbxPar5";
            this.tbxPar5.Size = new System.Drawing.Size(125, 20);
            this.tbxPar5.TabIndex = 10;
            this.tbxPar5.Text = "1";
            this.tbxPar5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPar5.Visible = false;
            // 
            // lblPar5
            // 
            this.lblPar5.AutoSize = true;
            this.lblPar5.Location = new System.Drawing.Point(48, 169);
            this.lblPar5.Name = "lblPar5";
            this.lblPar5.Size = new System.Drawing.Size(39, 13);
            this.lblPar5.TabIndex = 9;
            this.lblPar5.Text = "lblPar5";
            this.lblPar5.Visible = false;
            // 
            // tbxPar10
            // 
            this.tbxPar10.Location = new System.Drawing.Point(242, 297);
            this.tbxPar10.Name = "tbxPar10";
            this.tbxPar10.Size = new System.Drawing.Size(125, 20);
            this.tbxPar10.TabIndex = 20;
            this.tbxPar10.Text = "1";
            this.tbxPar10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPar10.Visible = false;
            // 
            // lblPar10
            // 
            this.lblPar10.AutoSize = true;
            this.lblPar10.Location = new System.Drawing.Point(48, 300);
            this.lblPar10.Name = "lblPar10";
            this.lblPar10.Size = new System.Drawing.Size(45, 13);
            this.lblPar10.TabIndex = 19;
            this.lblPar10.Text = "lblPar10";
            this.lblPar10.Visible = false;
            // 
            // tbxPar9
            // 
            this.tbxPar9.Location = new System.Drawing.Point(242, 271);
            this.tbxPar9.Name = "tbxPar9";
            this.tbxPar9.Size = new System.Drawing.Size(125, 20);
            this.tbxPar9.TabIndex = 18;
            this.tbxPar9.Text = "1";
            this.tbxPar9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPar9.Visible = false;
            // 
            // lblPar9
            // 
            this.lblPar9.AutoSize = true;
            this.lblPar9.Location = new System.Drawing.Point(48, 274);
            this.lblPar9.Name = "lblPar9";
            this.lblPar9.Size = new System.Drawing.Size(39, 13);
            this.lblPar9.TabIndex = 17;
            this.lblPar9.Text = "lblPar9";
            this.lblPar9.Visible = false;
            // 
            // tbxPar8
            // 
            this.tbxPar8.Location = new System.Drawing.Point(242, 245);
            this.tbxPar8.Name = "tbxPar8";
            this.tbxPar8.Size = new System.Drawing.Size(125, 20);
            this.tbxPar8.TabIndex = 16;
            this.tbxPar8.Text = "1";
            this.tbxPar8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPar8.Visible = false;
            // 
            // lblPar8
            // 
            this.lblPar8.AutoSize = true;
            this.lblPar8.Location = new System.Drawing.Point(48, 248);
            this.lblPar8.Name = "lblPar8";
            this.lblPar8.Size = new System.Drawing.Size(39, 13);
            this.lblPar8.TabIndex = 15;
            this.lblPar8.Text = "lblPar8";
            this.lblPar8.Visible = false;
            // 
            // tbxPar7
            // 
            this.tbxPar7.Location = new System.Drawing.Point(242, 218);
            this.tbxPar7.Name = "tbxPar7";
            this.tbxPar7.Size = new System.Drawing.Size(125, 20);
            this.tbxPar7.TabIndex = 14;
            this.tbxPar7.Text = "1";
            this.tbxPar7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPar7.Visible = false;
            // 
            // lblPar7
            // 
            this.lblPar7.AutoSize = true;
            this.lblPar7.Location = new System.Drawing.Point(48, 221);
            this.lblPar7.Name = "lblPar7";
            this.lblPar7.Size = new System.Drawing.Size(39, 13);
            this.lblPar7.TabIndex = 13;
            this.lblPar7.Text = "lblPar7";
            this.lblPar7.Visible = false;
            // 
            // tbxPar6
            // 
            this.tbxPar6.Location = new System.Drawing.Point(242, 192);
            this.tbxPar6.Name = "tbxPar6";
            this.tbxPar6.Size = new System.Drawing.Size(125, 20);
            this.tbxPar6.TabIndex = 12;
            this.tbxPar6.Text = "1";
            this.tbxPar6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPar6.Visible = false;
            // 
            // lblPar6
            // 
            this.lblPar6.AutoSize = true;
            this.lblPar6.Location = new System.Drawing.Point(48, 195);
            this.lblPar6.Name = "lblPar6";
            this.lblPar6.Size = new System.Drawing.Size(39, 13);
            this.lblPar6.TabIndex = 11;
            this.lblPar6.Text = "lblPar6";
            this.lblPar6.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(374, 318);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(99, 25);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "Sprawdź";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmCRMProduktyParSprFormuly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 355);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbxPar10);
            this.Controls.Add(this.lblPar10);
            this.Controls.Add(this.tbxPar9);
            this.Controls.Add(this.lblPar9);
            this.Controls.Add(this.tbxPar8);
            this.Controls.Add(this.lblPar8);
            this.Controls.Add(this.tbxPar7);
            this.Controls.Add(this.lblPar7);
            this.Controls.Add(this.tbxPar6);
            this.Controls.Add(this.lblPar6);
            this.Controls.Add(this.tbxPar5);
            this.Controls.Add(this.lblPar5);
            this.Controls.Add(this.tbxPar4);
            this.Controls.Add(this.lblPar4);
            this.Controls.Add(this.tbxPar3);
            this.Controls.Add(this.lblPar3);
            this.Controls.Add(this.tbxPar2);
            this.Controls.Add(this.lblPar2);
            this.Controls.Add(this.tbxPar1);
            this.Controls.Add(this.lblPar1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FrmCRMProduktyParSprFormuly";
            this.Text = "Sprawdzenie formuły";
            this.Shown += new System.EventHandler(this.FrmCRMProduktyParSprFormuly_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPar1;
        private System.Windows.Forms.TextBox tbxPar1;
        private System.Windows.Forms.TextBox tbxPar2;
        private System.Windows.Forms.Label lblPar2;
        private System.Windows.Forms.TextBox tbxPar3;
        private System.Windows.Forms.Label lblPar3;
        private System.Windows.Forms.TextBox tbxPar4;
        private System.Windows.Forms.Label lblPar4;
        private System.Windows.Forms.TextBox tbxPar5;
        private System.Windows.Forms.Label lblPar5;
        private System.Windows.Forms.TextBox tbxPar10;
        private System.Windows.Forms.Label lblPar10;
        private System.Windows.Forms.TextBox tbxPar9;
        private System.Windows.Forms.Label lblPar9;
        private System.Windows.Forms.TextBox tbxPar8;
        private System.Windows.Forms.Label lblPar8;
        private System.Windows.Forms.TextBox tbxPar7;
        private System.Windows.Forms.Label lblPar7;
        private System.Windows.Forms.TextBox tbxPar6;
        private System.Windows.Forms.Label lblPar6;
        private System.Windows.Forms.Button btnOK;
    }
}
