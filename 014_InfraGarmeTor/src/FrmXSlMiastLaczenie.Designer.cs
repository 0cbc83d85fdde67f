namespace Infra.GarmeTor
{
    partial class FrmXSlMiastLaczenie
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
            this.dgMain = new System.Windows.Forms.DataGridView();
            this.btnPolacz = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.colNMiasta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKomentarzKodPoczt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMiastoWies = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.SuspendLayout();
            // 
            // dgMain
            // 
            this.dgMain.AllowUserToAddRows = false;
            this.dgMain.AllowUserToDeleteRows = false;
            this.dgMain.AutoGenerateColumns = false;
            this.dgMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNMiasta,
            this.colKomentarzKodPoczt,
            this.colMiastoWies});
            this.dgMain.Location = new System.Drawing.Point(12, 12);
            this.dgMain.MultiSelect = false;
            this.dgMain.Name = "dgMain";
            this.dgMain.ReadOnly = true;
            this.dgMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMain.Size = new System.Drawing.Size(460, 300);
            this.dgMain.TabIndex = 0;
            // 
            // colNMiasta
            // 
            this.colNMiasta.DataPropertyName = "NMiasta";
            this.colNMiasta.HeaderText = "Miejscowość";
            this.colNMiasta.Width = 220;
            // 
            // colKomentarzKodPoczt
            // 
            this.colKomentarzKodPoczt.DataPropertyName = "KomentarzKodPoczt";
            this.colKomentarzKodPoczt.HeaderText = "Kod pocztowy";
            this.colKomentarzKodPoczt.Width = 110;
            // 
            // colMiastoWies
            // 
            this.colMiastoWies.DataPropertyName = "MiastoWies";
            this.colMiastoWies.HeaderText = "Miasto/wieś";
            this.colMiastoWies.Width = 80;
            // 
            // btnPolacz
            // 
            this.btnPolacz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPolacz.Location = new System.Drawing.Point(316, 322);
            this.btnPolacz.Name = "btnPolacz";
            this.btnPolacz.Size = new System.Drawing.Size(75, 25);
            this.btnPolacz.TabIndex = 1;
            this.btnPolacz.Text = "Połącz";
            this.btnPolacz.Click += new System.EventHandler(this.btnPolacz_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(397, 322);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // FrmXSlMiastLaczenie
            // 
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(484, 357);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.btnPolacz);
            this.Controls.Add(this.btnAnuluj);
            this.Name = "FrmXSlMiastLaczenie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Łączenie miejscowości: ";
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgMain;
        private System.Windows.Forms.Button btnPolacz;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNMiasta;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKomentarzKodPoczt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMiastoWies;
    }
}
