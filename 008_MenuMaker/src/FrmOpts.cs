/*
 * A dialog that chooses the menu tree's font. It keeps the pending font in wybrana, starting from
 * the font passed in. Each accepted choice in the font picker replaces wybrana and refreshes the
 * preview label. OK copies wybrana to the static FrmMain.font; Anuluj leaves FrmMain.font
 * unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MenuMaker {
	/// <summary>
	/// Opcje programu: czcionka drzewa menu. Zatwierdzona czcionka staje się czcionką edytora
	/// (FrmMain.font), którą okno główne nadaje drzewu po zamknięciu opcji.
	/// </summary>
	public class FrmOpts : Form {
		private Font wybrana;
		private Label lblCzcionka;
		private Button btnCzcionka;
		private Button btnOK;
		private Button btnAnuluj;

		public FrmOpts(Font font) {
			wybrana = font;
			Text = "Opcje programu";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(360, 110);
			lblCzcionka = new Label { Name = "lblCzcionka", Location = new Point(12, 15), Size = new Size(240, 40) };
			btnCzcionka = new Button { Name = "btnCzcionka", Text = "Czcionka...", Location = new Point(264, 12), Size = new Size(84, 24) };
			btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(180, 72), Size = new Size(80, 24) };
			btnAnuluj = new Button { Name = "btnAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(268, 72), Size = new Size(80, 24) };
			btnCzcionka.Click += new EventHandler(btnCzcionka_Click);
			btnOK.Click += new EventHandler(btnOK_Click);
			Controls.AddRange(new Control[] { lblCzcionka, btnCzcionka, btnOK, btnAnuluj });
			AcceptButton = btnOK;
			CancelButton = btnAnuluj;
			PokazCzcionke();
		}

		private void PokazCzcionke() {
			lblCzcionka.Text = wybrana.Name + ", " + wybrana.SizeInPoints + " pt";
			// The label is drawn in the chosen font itself, so the preview shows how the font
			// looks, not just its name.
			lblCzcionka.Font = wybrana;
		}

		private void btnCzcionka_Click(object sender, EventArgs e) {
			using (FontDialog fd = new FontDialog()) {
				fd.Font = wybrana;
				// A cancelled font picker leaves wybrana and the preview as they were.
				if (fd.ShowDialog(this) == DialogResult.OK) {
					wybrana = fd.Font;
					PokazCzcionke();
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e) {
			// Runs before the dialog closes with OK, so FrmMain.font already holds the choice when
			// the caller reads it.
			FrmMain.font = wybrana;
		}
	}
}
