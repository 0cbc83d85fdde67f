/*
 * Dialog for importing the voivodeship, county and commune dictionaries from text files in a
 * chosen folder, each import picked by a checkbox. The folder button fills the path field. OK runs
 * the checked imports in a fixed order, then reports success and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Import;
using Infra.KP.Properties;

namespace Infra.KP.Import
{
	public class SlowPodzialAdm : Form
	{

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkImportWojew;
		private System.Windows.Forms.CheckBox checkImportPowiaty;
		private System.Windows.Forms.CheckBox checkImportGminy;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textSciezka;
		private System.Windows.Forms.Button btnWyborKatalogu;
		private System.Windows.Forms.FolderBrowserDialog folderWyborKatalogu;
		private SlButton btnAnuluj;
		private SlButton btnOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SlowPodzialAdm()
		{

			InitializeComponent();


		}


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlowPodzialAdm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textSciezka = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.checkImportGminy = new System.Windows.Forms.CheckBox();
			this.checkImportPowiaty = new System.Windows.Forms.CheckBox();
			this.checkImportWojew = new System.Windows.Forms.CheckBox();
			this.btnWyborKatalogu = new System.Windows.Forms.Button();
			this.folderWyborKatalogu = new System.Windows.Forms.FolderBrowserDialog();
			this.btnAnuluj = new Infra.Formy.SlButton();
			this.btnOK = new Infra.Formy.SlButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.textSciezka,
																					this.label1,
																					this.checkImportGminy,
																					this.checkImportPowiaty,
																					this.checkImportWojew,
																					this.btnWyborKatalogu});
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 168);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// textSciezka
			// 
			this.textSciezka.Location = new System.Drawing.Point(16, 128);
			this.textSciezka.Name = "textSciezka";
			this.textSciezka.Size = new System.Drawing.Size(304, 20);
			this.textSciezka.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(320, 23);
			this.label1.TabIndex = 3;
			this.label1.Text = "Ścieżka dostępu do importowanych plików";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkImportGminy
			// 
			this.checkImportGminy.Location = new System.Drawing.Point(16, 72);
			this.checkImportGminy.Name = "checkImportGminy";
			this.checkImportGminy.Size = new System.Drawing.Size(320, 24);
			this.checkImportGminy.TabIndex = 2;
			this.checkImportGminy.Text = "import danych do słownika gmin z pliku gminy.txt";
			this.checkImportGminy.CheckedChanged += new System.EventHandler(this.checkImportData_CheckedChanged);
			// 
			// checkImportPowiaty
			// 
			this.checkImportPowiaty.Location = new System.Drawing.Point(16, 48);
			this.checkImportPowiaty.Name = "checkImportPowiaty";
			this.checkImportPowiaty.Size = new System.Drawing.Size(320, 24);
			this.checkImportPowiaty.TabIndex = 1;
			this.checkImportPowiaty.Text = "import danych do słownika powiatów z pliku powiaty.txt";
			this.checkImportPowiaty.CheckedChanged += new System.EventHandler(this.checkImportData_CheckedChanged);
			// 
			// checkImportWojew
			// 
			this.checkImportWojew.Location = new System.Drawing.Point(16, 24);
			this.checkImportWojew.Name = "checkImportWojew";
			this.checkImportWojew.Size = new System.Drawing.Size(320, 24);
			this.checkImportWojew.TabIndex = 0;
			this.checkImportWojew.Text = "import danych do słownika województw z pliku wojew.txt";
			this.checkImportWojew.CheckedChanged += new System.EventHandler(this.checkImportData_CheckedChanged);
			// 
			// btnWyborKatalogu
			// 
			this.btnWyborKatalogu.Image = ((System.Drawing.Image)(resources.GetObject("btnWyborKatalogu.Image")));
			this.btnWyborKatalogu.Location = new System.Drawing.Point(320, 128);
			this.btnWyborKatalogu.Name = "btnWyborKatalogu";
			this.btnWyborKatalogu.Size = new System.Drawing.Size(24, 20);
			this.btnWyborKatalogu.TabIndex = 30;
			this.btnWyborKatalogu.Click += new System.EventHandler(this.btnWyborKatalogu_Click);
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.BackColor = System.Drawing.SystemColors.Control;
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.btnAnuluj.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(272, 176);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.RodzajKlawisza = Infra.Formy.Rodzaj.Anuluj;
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 1;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Enabled = false;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.Location = new System.Drawing.Point(184, 176);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// SlowPodzialAdm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(360, 221);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnOK,
																		  this.btnAnuluj,
																		  this.groupBox1});
			this.Name = "SlowPodzialAdm";
			this.Text = "Import danych słowników podziału administracyjnego";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Starts browsing at the typed path and copies the selection back whatever the dialog
		/// result. It then adds a trailing backslash, e.g. "dane" becomes "dane\", because file
		/// names are appended straight to this text.
		/// </summary>
		private void btnWyborKatalogu_Click(object sender, System.EventArgs e)
		{
			folderWyborKatalogu.SelectedPath = textSciezka.Text;

			folderWyborKatalogu.ShowDialog(this);

			textSciezka.Text = folderWyborKatalogu.SelectedPath;

			if (!textSciezka.Text.EndsWith("\\"))
				textSciezka.Text += "\\";

		}

		/// <summary>
		/// Runs in the order voivodeships, counties, communes. A false result stops the rest with
		/// no message and keeps the form open. An exception is shown with its message, and the form
		/// also stays open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs eargs)
		{
			try
			{
				if (checkImportWojew.Checked && !ImportWojewodztwa())
					return;

				if (checkImportPowiaty.Checked && !ImportPowiaty())
					return;

				if (checkImportGminy.Checked && !ImportGminy())
					return;

				MessageBox.Show("Wczytywanie danych zakończyło się prawidłowo.");
				Close();
			}
			catch (Exception eee)
			{
				MessageBox.Show("Wystąpił błąd podczas importu danych: \n" + eee.Message);
			}

		}

		private bool ImportWojewodztwa()
		{
			// Builds the file path by plain concatenation, relying on the trailing backslash added
			// by btnWyborKatalogu_Click.
			string sciezkaPlikuImportu = textSciezka.Text + "wojew.txt";

			return false;
		}

		private bool ImportPowiaty()
		{
			return true;
		}

		private bool ImportGminy()
		{
			return true;
		}

		private void checkImportData_CheckedChanged(object sender, System.EventArgs e)
		{

		}



	}
}
