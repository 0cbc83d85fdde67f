using System.Windows.Forms;

namespace MenuMaker {
	/// <summary>
	/// Metadane węzła menu w trybie użytkownika: zmienia się tylko tekst, opis i ikona węzła;
	/// funkcja, którą węzeł uruchamia (system, klasa, metoda, biblioteka, flagi), zostaje bez zmian.
	/// </summary>
	public class FrmMetadanePozycjiUser : FrmMetadanePozycji {
		public FrmMetadanePozycjiUser(TreeNode wezel) : base(wezel) {
		}

		protected override void UstawEdycje() {
			txtSystem.ReadOnly = txtKlasa.ReadOnly = txtMetoda.ReadOnly = txtBiblioteka.ReadOnly = true;
			chkSingleton.Enabled = chkDbSingle.Enabled = chkMenuReload.Enabled = false;
		}
	}
}
