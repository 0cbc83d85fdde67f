/*
 * A dialog that edits a menu node's text and the MethodInfoClass kept in its Tag. It lays out one
 * text field or checkbox per value in a single column, growing a running vertical offset. It then
 * places OK and Anuluj below the last row and sizes the window to fit. A derived class can lock
 * fields by overriding UstawEdycje, which the constructor calls once all fields exist. OK replaces
 * the node's text and Tag; Anuluj leaves both untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra;

namespace MenuMaker {
	/// <summary>
	/// Metadane węzła menu w trybie administratora: tekst węzła i wszystkie dane funkcji
	/// (MethodInfoClass: system, klasa, metoda, opis, biblioteka, ikona, flagi uruchomienia), które
	/// zapis menu wpisuje do atrybutów elementu Node. Dane zapisuje OK, Anuluj zostawia węzeł bez zmian.
	/// </summary>
	public class FrmMetadanePozycji : Form {
		protected readonly TreeNode wezel;
		protected TextBox txtTekst, txtSystem, txtKlasa, txtMetoda, txtOpis, txtBiblioteka, txtIkona;
		protected CheckBox chkSingleton, chkDbSingle, chkMenuReload;
		/// <summary>
		/// Vertical offset of the next row. Pole adds 26 and Flaga adds 24 after placing their
		/// control.
		/// </summary>
		private int wiersz;

		public FrmMetadanePozycji(TreeNode wezel) {
			this.wezel = wezel;
			// A node whose Tag is not a MethodInfoClass is shown with the values of a new, empty
			// MethodInfoClass.
			MethodInfoClass mic = wezel.Tag as MethodInfoClass ?? new MethodInfoClass();
			Text = "Metadane pozycji menu";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			txtTekst = Pole("txtTekst", "Tekst węzła", wezel.Text);
			txtSystem = Pole("txtSystem", "System", mic.System);
			txtKlasa = Pole("txtKlasa", "Klasa", mic.ClassName);
			txtMetoda = Pole("txtMetoda", "Metoda", mic.Method);
			txtOpis = Pole("txtOpis", "Opis", mic.Description);
			txtBiblioteka = Pole("txtBiblioteka", "Biblioteka (DLL)", mic.Assembly);
			txtIkona = Pole("txtIkona", "Ikona", mic.Icon);
			chkSingleton = Flaga("chkSingleton", "Jedno okno funkcji (Singleton)", mic.Singleton);
			chkDbSingle = Flaga("chkDbSingle", "Wyłączny dostęp do bazy (DbSingle)", mic.DbSingleton);
			chkMenuReload = Flaga("chkMenuReload", "Przeładuj menu po funkcji (MenuReload)", mic.MenuReload);
			// Called after every field has been created, so an override can safely change their
			// ReadOnly or Enabled state. The base version changes nothing, leaving all fields
			// editable.
			UstawEdycje();
			Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(236, wiersz + 8), Size = new Size(80, 24) };
			Button btnAnuluj = new Button { Name = "btnAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(324, wiersz + 8), Size = new Size(80, 24) };
			btnOK.Click += new EventHandler(btnOK_Click);
			Controls.Add(btnOK);
			Controls.Add(btnAnuluj);
			AcceptButton = btnOK;
			CancelButton = btnAnuluj;
			// With 7 text fields and 3 checkboxes, wiersz = 7 × 26 + 3 × 24 = 254. The buttons sit
			// at y 262, and the window is 298 high.
			ClientSize = new Size(416, wiersz + 44);
		}

		/// <summary>Tryb administratora zmienia wszystkie pola.</summary>
		protected virtual void UstawEdycje() {
		}

		private TextBox Pole(string nazwa, string etykieta, string wartosc) {
			Controls.Add(new Label { Text = etykieta, Location = new Point(12, wiersz + 15), Size = new Size(120, 20) });
			// A null value is shown as an empty box.
			TextBox t = new TextBox { Name = nazwa, Text = wartosc ?? "", Location = new Point(136, wiersz + 12), Size = new Size(268, 20) };
			Controls.Add(t);
			wiersz += 26;
			return t;
		}

		private CheckBox Flaga(string nazwa, string etykieta, bool wartosc) {
			CheckBox c = new CheckBox { Name = nazwa, Text = etykieta, Checked = wartosc, Location = new Point(136, wiersz + 12), Size = new Size(268, 20) };
			Controls.Add(c);
			wiersz += 24;
			return c;
		}

		private void btnOK_Click(object sender, EventArgs e) {
			wezel.Text = txtTekst.Text;
			// The Tag gets a new MethodInfoClass built from all fields, including the read-only
			// ones. Any code still holding the old object keeps seeing the old values.
			wezel.Tag = new MethodInfoClass(txtSystem.Text, txtKlasa.Text, txtMetoda.Text, txtOpis.Text, txtBiblioteka.Text,
				chkSingleton.Checked, chkDbSingle.Checked, chkMenuReload.Checked, txtIkona.Text);
		}
	}
}
