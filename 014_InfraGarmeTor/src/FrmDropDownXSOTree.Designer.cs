namespace Infra.GarmeTor
{
    partial class FrmDropDownXSOTree
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnZamknijForme;
        private UcXSOTree ucTree;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnZamknijForme = new System.Windows.Forms.Button();
            this.ucTree = new Infra.GarmeTor.UcXSOTree();
            this.SuspendLayout();
            // 
            // btnZamknijForme
            // 
            this.btnZamknijForme.Location = new System.Drawing.Point(0, 0);
            this.btnZamknijForme.Name = "btnZamknijForme";
            this.btnZamknijForme.Size = new System.Drawing.Size(2, 2);
            this.btnZamknijForme.TabIndex = 4;
            this.btnZamknijForme.UseVisualStyleBackColor = true;
            this.btnZamknijForme.Enter += new System.EventHandler(this.btnZamknijForme_Enter);
            // 
            // ucTree
            // 
            this.ucTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTree.Location = new System.Drawing.Point(0, 0);
            this.ucTree.Name = "ucTree";
            this.ucTree.NazwaFirmy = "Nazwa skrócona firmy";
            this.ucTree.Size = new System.Drawing.Size(300, 268);
            this.ucTree.TabIndex = 5;
            // 
            // FrmDropDownXSOTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(300, 268);
            this.Controls.Add(this.ucTree);
            this.Controls.Add(this.btnZamknijForme);
            this.Name = "FrmDropDownXSOTree";
            this.Text = "FrmDropDownXSOTree";
            this.VisibleChanged += new System.EventHandler(this.FrmDropDownXSOTree_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDropDownXSOTree_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
