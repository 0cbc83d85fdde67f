namespace Infra.Czynsze
{
  partial class FrmCZGrupySkladnikowSkladniki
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.btnOK = new System.Windows.Forms.Button();
      this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.clbSkladniki = new System.Windows.Forms.CheckedListBox();
      this.label1 = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(250, 15);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 200;
      this.btnOK.Text = "&O.K.";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // infraFormExtender1
      // 
      this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.infraFormExtender1.Location = new System.Drawing.Point(3, 15);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 2;
      this.infraFormExtender1.TabStop = false;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Location = new System.Drawing.Point(331, 15);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 210;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Controls.Add(this.btnOK);
      this.panel1.Controls.Add(this.infraFormExtender1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 497);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(417, 50);
      this.panel1.TabIndex = 147;
      // 
      // clbSkladniki
      // 
      this.clbSkladniki.FormattingEnabled = true;
      this.clbSkladniki.Location = new System.Drawing.Point(63, 12);
      this.clbSkladniki.Name = "clbSkladniki";
      this.clbSkladniki.Size = new System.Drawing.Size(278, 409);
      this.clbSkladniki.TabIndex = 148;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(80, 440);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(198, 26);
      this.label1.TabIndex = 149;
      this.label1.Text = "Zaznacz lub odznacz składniki czynszu \r\nktóre maja być przydzielone do grupy.";
      // 
      // FrmCZGrupySkladnikowSkladniki
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(417, 547);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.clbSkladniki);
      this.Controls.Add(this.panel1);
      this.MaximizeBox = false;
      this.Name = "FrmCZGrupySkladnikowSkladniki";
      this.ShowIcon = false;
      this.Text = "Składniki czynszu przydzielone do grupy";
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button btnOK;
    private Infra.Formy.InfraFormExtender infraFormExtender1;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.CheckedListBox clbSkladniki;
    private System.Windows.Forms.Label label1;
  }
}
