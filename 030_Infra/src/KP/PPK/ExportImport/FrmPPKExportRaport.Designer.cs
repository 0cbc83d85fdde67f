using System.Windows.Forms;

namespace Infra.KP.PPK.ExportImport
{
    partial class FrmPPKExportRaport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label lblWynik;
        private TableLayoutPanel pnlGlowny;
        private Label lblBledyIUwagi;
        private TextBox txtBledyUwagi;
        private TableLayoutPanel pnlPrzyciski;
        private Label lblPlikiNaglowek;
        private TableLayoutPanel pnlPliki;
        private Label lblNumerEksportu;
        private LinkLabel lnkPlikWzor;
        private TableLayoutPanel pnlInformacja;
        private Label lblInformacja;
        private PictureBox pbInfo;
        private Button btnZamknij;
        private Button btnPoprawnieWczytane;
        private Button btnNiepoprawnieWczytane;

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
            this.pnlGlowny = new System.Windows.Forms.TableLayoutPanel();
            this.lblWynik = new System.Windows.Forms.Label();
            this.pnlPrzyciski = new System.Windows.Forms.TableLayoutPanel();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.btnPoprawnieWczytane = new System.Windows.Forms.Button();
            this.btnNiepoprawnieWczytane = new System.Windows.Forms.Button();
            this.txtBledyUwagi = new System.Windows.Forms.TextBox();
            this.lblBledyIUwagi = new System.Windows.Forms.Label();
            this.pnlPliki = new System.Windows.Forms.TableLayoutPanel();
            this.lnkPlikWzor = new System.Windows.Forms.LinkLabel();
            this.lblPlikiNaglowek = new System.Windows.Forms.Label();
            this.lblNumerEksportu = new System.Windows.Forms.Label();
            this.pnlInformacja = new System.Windows.Forms.TableLayoutPanel();
            this.pbInfo = new System.Windows.Forms.PictureBox();
            this.lblInformacja = new System.Windows.Forms.Label();
            this.pnlGlowny.SuspendLayout();
            this.pnlPrzyciski.SuspendLayout();
            this.pnlPliki.SuspendLayout();
            this.pnlInformacja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGlowny
            // 
            this.pnlGlowny.ColumnCount = 1;
            this.pnlGlowny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlGlowny.Controls.Add(this.lblWynik, 0, 0);
            this.pnlGlowny.Controls.Add(this.pnlPrzyciski, 0, 7);
            this.pnlGlowny.Controls.Add(this.txtBledyUwagi, 0, 5);
            this.pnlGlowny.Controls.Add(this.lblBledyIUwagi, 0, 4);
            this.pnlGlowny.Controls.Add(this.pnlPliki, 0, 3);
            this.pnlGlowny.Controls.Add(this.lblPlikiNaglowek, 0, 2);
            this.pnlGlowny.Controls.Add(this.lblNumerEksportu, 0, 1);
            this.pnlGlowny.Controls.Add(this.pnlInformacja, 0, 6);
            this.pnlGlowny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGlowny.Location = new System.Drawing.Point(0, 0);
            this.pnlGlowny.Name = "pnlGlowny";
            this.pnlGlowny.RowCount = 8;
            this.pnlGlowny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlGlowny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlGlowny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlGlowny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlGlowny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlGlowny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlGlowny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlGlowny.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlGlowny.Size = new System.Drawing.Size(707, 459);
            this.pnlGlowny.TabIndex = 1;
            // 
            // lblWynik
            // 
            this.lblWynik.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWynik.AutoSize = true;
            this.lblWynik.BackColor = System.Drawing.Color.White;
            this.lblWynik.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWynik.ForeColor = System.Drawing.Color.Black;
            this.lblWynik.Location = new System.Drawing.Point(0, 0);
            this.lblWynik.Margin = new System.Windows.Forms.Padding(0);
            this.lblWynik.Name = "lblWynik";
            this.lblWynik.Padding = new System.Windows.Forms.Padding(8);
            this.lblWynik.Size = new System.Drawing.Size(707, 49);
            this.lblWynik.TabIndex = 0;
            this.lblWynik.Text = "Utworzono pliki z danymi";
            this.lblWynik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPrzyciski
            // 
            this.pnlPrzyciski.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPrzyciski.AutoSize = true;
            this.pnlPrzyciski.ColumnCount = 1;
            this.pnlPrzyciski.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlPrzyciski.Controls.Add(this.btnZamknij, 0, 2);
            this.pnlPrzyciski.Controls.Add(this.btnPoprawnieWczytane, 0, 0);
            this.pnlPrzyciski.Controls.Add(this.btnNiepoprawnieWczytane, 0, 1);
            this.pnlPrzyciski.Location = new System.Drawing.Point(3, 346);
            this.pnlPrzyciski.Name = "pnlPrzyciski";
            this.pnlPrzyciski.RowCount = 3;
            this.pnlPrzyciski.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.pnlPrzyciski.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.pnlPrzyciski.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlPrzyciski.Size = new System.Drawing.Size(701, 110);
            this.pnlPrzyciski.TabIndex = 7;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZamknij.Location = new System.Drawing.Point(350, 103);
            this.btnZamknij.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(1, 1);
            this.btnZamknij.TabIndex = 2;
            this.btnZamknij.TabStop = false;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            // 
            // btnPoprawnieWczytane
            // 
            this.btnPoprawnieWczytane.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPoprawnieWczytane.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnPoprawnieWczytane.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPoprawnieWczytane.Location = new System.Drawing.Point(182, 9);
            this.btnPoprawnieWczytane.Name = "btnPoprawnieWczytane";
            this.btnPoprawnieWczytane.Size = new System.Drawing.Size(337, 30);
            this.btnPoprawnieWczytane.TabIndex = 0;
            this.btnPoprawnieWczytane.Text = "Pliki zostały poprawnie wczytane";
            this.btnPoprawnieWczytane.UseVisualStyleBackColor = true;
            this.btnPoprawnieWczytane.Click += new System.EventHandler(this.btnPoprawnieWczytane_Click);
            // 
            // btnNiepoprawnieWczytane
            // 
            this.btnNiepoprawnieWczytane.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNiepoprawnieWczytane.Image = global::Infra.KP.Properties.Resources.Alert;
            this.btnNiepoprawnieWczytane.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNiepoprawnieWczytane.Location = new System.Drawing.Point(182, 58);
            this.btnNiepoprawnieWczytane.Name = "btnNiepoprawnieWczytane";
            this.btnNiepoprawnieWczytane.Size = new System.Drawing.Size(337, 30);
            this.btnNiepoprawnieWczytane.TabIndex = 1;
            this.btnNiepoprawnieWczytane.Text = "Pliki nie zostały wczytanie lub wczytane z błędem";
            this.btnNiepoprawnieWczytane.UseVisualStyleBackColor = true;
            this.btnNiepoprawnieWczytane.Click += new System.EventHandler(this.btnNiepoprawnieWczytane_Click);
            // 
            // txtBledyUwagi
            // 
            this.txtBledyUwagi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBledyUwagi.Location = new System.Drawing.Point(8, 165);
            this.txtBledyUwagi.Margin = new System.Windows.Forms.Padding(8);
            this.txtBledyUwagi.Multiline = true;
            this.txtBledyUwagi.Name = "txtBledyUwagi";
            this.txtBledyUwagi.ReadOnly = true;
            this.txtBledyUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBledyUwagi.Size = new System.Drawing.Size(691, 150);
            this.txtBledyUwagi.TabIndex = 5;
            // 
            // lblBledyIUwagi
            // 
            this.lblBledyIUwagi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBledyIUwagi.AutoSize = true;
            this.lblBledyIUwagi.Location = new System.Drawing.Point(3, 144);
            this.lblBledyIUwagi.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblBledyIUwagi.Name = "lblBledyIUwagi";
            this.lblBledyIUwagi.Size = new System.Drawing.Size(701, 13);
            this.lblBledyIUwagi.TabIndex = 4;
            this.lblBledyIUwagi.Text = "Błedy i uwagi przy tworzeniu plików:";
            // 
            // pnlPliki
            // 
            this.pnlPliki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPliki.AutoSize = true;
            this.pnlPliki.BackColor = System.Drawing.SystemColors.Window;
            this.pnlPliki.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pnlPliki.ColumnCount = 1;
            this.pnlPliki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlPliki.Controls.Add(this.lnkPlikWzor, 0, 0);
            this.pnlPliki.Location = new System.Drawing.Point(8, 107);
            this.pnlPliki.Margin = new System.Windows.Forms.Padding(8);
            this.pnlPliki.Name = "pnlPliki";
            this.pnlPliki.RowCount = 1;
            this.pnlPliki.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlPliki.Size = new System.Drawing.Size(691, 21);
            this.pnlPliki.TabIndex = 3;
            // 
            // lnkPlikWzor
            // 
            this.lnkPlikWzor.AutoSize = true;
            this.lnkPlikWzor.Location = new System.Drawing.Point(4, 4);
            this.lnkPlikWzor.Margin = new System.Windows.Forms.Padding(3);
            this.lnkPlikWzor.Name = "lnkPlikWzor";
            this.lnkPlikWzor.Size = new System.Drawing.Size(171, 13);
            this.lnkPlikWzor.TabIndex = 0;
            this.lnkPlikWzor.TabStop = true;
            this.lnkPlikWzor.Text = "01-Rejestracja-202009211233.ppk";
            this.lnkPlikWzor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPlikWzor_LinkClicked);
            // 
            // lblPlikiNaglowek
            // 
            this.lblPlikiNaglowek.AutoSize = true;
            this.lblPlikiNaglowek.Location = new System.Drawing.Point(3, 86);
            this.lblPlikiNaglowek.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblPlikiNaglowek.Name = "lblPlikiNaglowek";
            this.lblPlikiNaglowek.Size = new System.Drawing.Size(166, 13);
            this.lblPlikiNaglowek.TabIndex = 2;
            this.lblPlikiNaglowek.Text = "Dane zostały zapisane do plików:";
            // 
            // lblNumerEksportu
            // 
            this.lblNumerEksportu.AutoSize = true;
            this.lblNumerEksportu.Location = new System.Drawing.Point(3, 57);
            this.lblNumerEksportu.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.lblNumerEksportu.Name = "lblNumerEksportu";
            this.lblNumerEksportu.Size = new System.Drawing.Size(85, 13);
            this.lblNumerEksportu.TabIndex = 1;
            this.lblNumerEksportu.Text = "Numer eksportu:";
            // 
            // pnlInformacja
            // 
            this.pnlInformacja.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInformacja.ColumnCount = 2;
            this.pnlInformacja.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlInformacja.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlInformacja.Controls.Add(this.pbInfo, 0, 0);
            this.pnlInformacja.Controls.Add(this.lblInformacja, 1, 0);
            this.pnlInformacja.Location = new System.Drawing.Point(0, 323);
            this.pnlInformacja.Margin = new System.Windows.Forms.Padding(0);
            this.pnlInformacja.Name = "pnlInformacja";
            this.pnlInformacja.RowCount = 1;
            this.pnlInformacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlInformacja.Size = new System.Drawing.Size(707, 20);
            this.pnlInformacja.TabIndex = 6;
            // 
            // pbInfo
            // 
            this.pbInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbInfo.Image = global::Infra.KP.Properties.Resources.informationImage;
            this.pbInfo.Location = new System.Drawing.Point(3, 3);
            this.pbInfo.Name = "pbInfo";
            this.pbInfo.Size = new System.Drawing.Size(16, 14);
            this.pbInfo.TabIndex = 0;
            this.pbInfo.TabStop = false;
            // 
            // lblInformacja
            // 
            this.lblInformacja.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInformacja.AutoSize = true;
            this.lblInformacja.Location = new System.Drawing.Point(25, 3);
            this.lblInformacja.Name = "lblInformacja";
            this.lblInformacja.Size = new System.Drawing.Size(504, 13);
            this.lblInformacja.TabIndex = 0;
            this.lblInformacja.Text = "Proszę zaimportować pliki w aplikacji PPK w kolejności wg numeru, następnie wybrać" +
    " odpowiednią opcję:";
            // 
            // FrmPPKExportRaport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 459);
            this.Controls.Add(this.pnlGlowny);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPPKExportRaport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Raportu z eksportu danych do pliku";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPPKExportRaport_FormClosing);
            this.Load += new System.EventHandler(this.FrmPPKExportRaport_Load);
            this.pnlGlowny.ResumeLayout(false);
            this.pnlGlowny.PerformLayout();
            this.pnlPrzyciski.ResumeLayout(false);
            this.pnlPliki.ResumeLayout(false);
            this.pnlPliki.PerformLayout();
            this.pnlInformacja.ResumeLayout(false);
            this.pnlInformacja.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
