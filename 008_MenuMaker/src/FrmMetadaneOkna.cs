/*
 * A dialog that picks the background and text colors for the whole menu tree. The two buttons hold
 * the pending choices, the background on btnTlo.BackColor and the text on btnTekst.ForeColor,
 * starting from the current FrmMain colors. Only OK copies them into the shared static FrmMain
 * fields and repaints the tree and every node, at any depth. Cancel discards the choices, because
 * nothing outside the dialog has been changed yet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MenuMaker {
	/// <summary>
	/// Metadane okna menu: kolor tła i tekstu węzłów całego drzewa. Wybrane kolory stają się
	/// kolorami edytora (FrmMain.backColor, FrmMain.textColor), którymi dostają też węzły dodawane później.
	/// </summary>
	public class FrmMetadaneOkna : Form {
		private readonly TreeView drzewo;
		private Button btnTlo, btnTekst;

		public FrmMetadaneOkna(TreeView drzewo) {
			this.drzewo = drzewo;
			Text = "Metadane okna menu";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(300, 110);
			btnTlo = new Button { Name = "btnTlo", Text = "Kolor tła...", BackColor = FrmMain.backColor, Location = new Point(12, 12), Size = new Size(276, 24) };
			btnTekst = new Button { Name = "btnTekst", Text = "Kolor tekstu...", ForeColor = FrmMain.textColor, Location = new Point(12, 40), Size = new Size(276, 24) };
			// Each click opens a color picker seeded with the pending color. The result is stored
			// back on the same button, which previews it.
			btnTlo.Click += (s, e) => btnTlo.BackColor = Wybierz(btnTlo.BackColor);
			btnTekst.Click += (s, e) => btnTekst.ForeColor = Wybierz(btnTekst.ForeColor);
			Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(120, 76), Size = new Size(80, 24) };
			Button btnAnuluj = new Button { Name = "btnAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(208, 76), Size = new Size(80, 24) };
			btnOK.Click += new EventHandler(btnOK_Click);
			Controls.AddRange(new Control[] { btnTlo, btnTekst, btnOK, btnAnuluj });
			AcceptButton = btnOK;
			CancelButton = btnAnuluj;
		}

		private Color Wybierz(Color kolor) {
			using (ColorDialog cd = new ColorDialog()) {
				cd.Color = kolor;
				// When the picker is cancelled, the color passed in comes back unchanged, so the
				// pending choice stays as it was.
				return cd.ShowDialog(this) == DialogResult.OK ? cd.Color : kolor;
			}
		}

		private void btnOK_Click(object sender, EventArgs e) {
			// These are static fields, so the new colors also reach nodes added to the tree later,
			// not just the ones repainted here.
			FrmMain.backColor = btnTlo.BackColor;
			FrmMain.textColor = btnTekst.ForeColor;
			drzewo.BackColor = FrmMain.backColor;
			// TreeView.Nodes holds only the root nodes, so Pokoloruj recurses to reach the deeper
			// levels.
			foreach (TreeNode n in drzewo.Nodes)
				Pokoloruj(n);
		}

		/// <summary>
		/// Depth-first recursion, so every descendant gets both colors, however deep it sits.
		/// </summary>
		private static void Pokoloruj(TreeNode wezel) {
			wezel.BackColor = FrmMain.backColor;
			wezel.ForeColor = FrmMain.textColor;
			foreach (TreeNode n in wezel.Nodes)
				Pokoloruj(n);
		}
	}
}
