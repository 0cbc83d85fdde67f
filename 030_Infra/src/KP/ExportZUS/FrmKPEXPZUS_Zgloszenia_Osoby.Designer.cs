namespace Infra.KP.ExportZUS
{
    partial class FrmKPEXPZUS_Zgloszenia_Osoby
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsOsoby = new System.Windows.Forms.BindingSource(this.components);
            this.lblFormularz = new System.Windows.Forms.Label();
            this.dgvOsoby = new System.Windows.Forms.DataGridView();
            this.colZaznaczenie = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNazwisko = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImie1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNrEwid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTypUmowy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNrUmowy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKodUbZUS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOkresOd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOkresDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwiskoCZR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImie1CZR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZaznacz = new System.Windows.Forms.Button();
            this.btnOdznacz = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bsOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOsoby)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.lblFormularz.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFormularz.Name = "lblFormularz";
            this.lblFormularz.Padding = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lblFormularz.Size = new System.Drawing.Size(884, 26);
            this.dgvOsoby.AllowUserToAddRows = false;
            this.dgvOsoby.AllowUserToDeleteRows = false;
            this.dgvOsoby.AutoGenerateColumns = false;
            this.dgvOsoby.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colZaznaczenie,
            this.colNazwisko,
            this.colImie1,
            this.colNrEwid,
            this.colTypUmowy,
            this.colNrUmowy,
            this.colKodUbZUS,
            this.colOkresOd,
            this.colOkresDo,
            this.colNazwiskoCZR,
            this.colImie1CZR});
            this.dgvOsoby.DataSource = this.bsOsoby;
            this.dgvOsoby.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOsoby.Name = "dgvOsoby";
            this.dgvOsoby.RowHeadersVisible = false;
            this.dgvOsoby.TabIndex = 0;
            this.colZaznaczenie.DataPropertyName = "Zaznaczenie";
            this.colZaznaczenie.HeaderText = "Eksport";
            this.colZaznaczenie.Name = "colZaznaczenie";
            this.colZaznaczenie.Width = 55;
            this.colZaznaczenie.ReadOnly = false;
            this.colNazwisko.DataPropertyName = "Nazwisko";
            this.colNazwisko.HeaderText = "Nazwisko";
            this.colNazwisko.Name = "colNazwisko";
            this.colNazwisko.Width = 120;
            this.colNazwisko.ReadOnly = true;
            this.colImie1.DataPropertyName = "Imie1";
            this.colImie1.HeaderText = "Imię";
            this.colImie1.Name = "colImie1";
            this.colImie1.Width = 90;
            this.colImie1.ReadOnly = true;
            this.colNrEwid.DataPropertyName = "NrEwid";
            this.colNrEwid.HeaderText = "Nr ewid.";
            this.colNrEwid.Name = "colNrEwid";
            this.colNrEwid.Width = 60;
            this.colNrEwid.ReadOnly = true;
            this.colTypUmowy.DataPropertyName = "TypUmowy";
            this.colTypUmowy.HeaderText = "Typ um.";
            this.colTypUmowy.Name = "colTypUmowy";
            this.colTypUmowy.Width = 50;
            this.colTypUmowy.ReadOnly = true;
            this.colNrUmowy.DataPropertyName = "NrUmowy";
            this.colNrUmowy.HeaderText = "Nr umowy";
            this.colNrUmowy.Name = "colNrUmowy";
            this.colNrUmowy.Width = 70;
            this.colNrUmowy.ReadOnly = true;
            this.colKodUbZUS.DataPropertyName = "KodUbZUS";
            this.colKodUbZUS.HeaderText = "Kod tyt. ub.";
            this.colKodUbZUS.Name = "colKodUbZUS";
            this.colKodUbZUS.Width = 75;
            this.colKodUbZUS.ReadOnly = true;
            this.colOkresOd.DataPropertyName = "OkresOd";
            this.colOkresOd.HeaderText = "Od";
            this.colOkresOd.Name = "colOkresOd";
            this.colOkresOd.Width = 80;
            this.colOkresOd.ReadOnly = true;
            this.colOkresDo.DataPropertyName = "OkresDo";
            this.colOkresDo.HeaderText = "Do";
            this.colOkresDo.Name = "colOkresDo";
            this.colOkresDo.Width = 80;
            this.colOkresDo.ReadOnly = true;
            this.colNazwiskoCZR.DataPropertyName = "NazwiskoCZR";
            this.colNazwiskoCZR.HeaderText = "Nazwisko członka rodziny";
            this.colNazwiskoCZR.Name = "colNazwiskoCZR";
            this.colNazwiskoCZR.Width = 120;
            this.colNazwiskoCZR.ReadOnly = true;
            this.colImie1CZR.DataPropertyName = "Imie1CZR";
            this.colImie1CZR.HeaderText = "Imię członka rodziny";
            this.colImie1CZR.Name = "colImie1CZR";
            this.colImie1CZR.Width = 90;
            this.colImie1CZR.ReadOnly = true;
            this.panel1.Controls.Add(this.btnZaznacz);
            this.panel1.Controls.Add(this.btnOdznacz);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 37);
            this.btnZaznacz.Name = "btnZaznacz";
            this.btnZaznacz.Location = new System.Drawing.Point(8, 6);
            this.btnZaznacz.Size = new System.Drawing.Size(120, 23);
            this.btnZaznacz.TabIndex = 1;
            this.btnZaznacz.Text = "Zaznacz wszystkie";
            this.btnZaznacz.Click += new System.EventHandler(this.btnZaznacz_Click);
            this.btnOdznacz.Name = "btnOdznacz";
            this.btnOdznacz.Location = new System.Drawing.Point(134, 6);
            this.btnOdznacz.Size = new System.Drawing.Size(120, 23);
            this.btnOdznacz.TabIndex = 2;
            this.btnOdznacz.Text = "Odznacz wszystkie";
            this.btnOdznacz.Click += new System.EventHandler(this.btnOdznacz_Click);
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Name = "btnOK";
            this.btnOK.Location = new System.Drawing.Point(716, 6);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Location = new System.Drawing.Point(797, 6);
            this.btnAnuluj.Size = new System.Drawing.Size(79, 23);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(884, 420);
            this.Controls.Add(this.dgvOsoby);
            this.Controls.Add(this.lblFormularz);
            this.Controls.Add(this.panel1);
            this.Name = "FrmKPEXPZUS_Zgloszenia_Osoby";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eksport dokumentów zgłoszeniowych ZUS - wybór osób";
            ((System.ComponentModel.ISupportInitialize)(this.bsOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOsoby)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.BindingSource bsOsoby;
        private System.Windows.Forms.Label lblFormularz;
        private System.Windows.Forms.DataGridView dgvOsoby;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colZaznaczenie;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwisko;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImie1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNrEwid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTypUmowy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNrUmowy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKodUbZUS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOkresOd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOkresDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwiskoCZR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImie1CZR;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnZaznacz;
        private System.Windows.Forms.Button btnOdznacz;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
    }
}
