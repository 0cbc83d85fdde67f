using System;
using System.Windows.Forms;

namespace Infra.NFK.OkresyObrachunkowe
{
	/// <summary>
	/// Okno kopiowania tabel modułu przy otwarciu okresu obrachunkowego: kopiuje kolejno tabele do
	/// skopiowania i pokazuje przy każdej liczbę wierszy albo błąd; tabele już zakończone i błędne z
	/// wcześniejszego przebiegu są tylko wypisane.
	/// </summary>
	public class FrmNFKOkresyModulyKopiowanieTabel : Form
	{
		ListBox lista = new ListBox { Dock = DockStyle.Fill };

		public FrmNFKOkresyModulyKopiowanieTabel()
		{
			Width = 520;
			Height = 300;
			StartPosition = FormStartPosition.CenterParent;
			Button ok = new Button { Text = "Zamknij", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
			Controls.Add(lista);
			Controls.Add(ok);
		}

		/// <summary>Kopiuje tabele doSkopiowania z okresu popOkres do okresO i pokazuje wynik; true, gdy bez błędów.</summary>
		public bool KopiujTabele(TabelaDoKopiowania[] doSkopiowania, TabelaDoKopiowania[] zakonczone, TabelaDoKopiowania[] bledne, int okresO, int popOkres, IWin32Window oknoRodzica)
		{
			bool bezBledow = true;
			foreach (TabelaDoKopiowania t in zakonczone)
				lista.Items.Add(t.Nazwa + ": skopiowana wcześniej");
			foreach (TabelaDoKopiowania t in bledne)
				lista.Items.Add(t.Nazwa + ": błąd wcześniejszego kopiowania");
			foreach (TabelaDoKopiowania t in doSkopiowania)
			{
				string wyjatek;
				int ile = t.KopiujTabele(popOkres, okresO, out wyjatek);
				lista.Items.Add(t.Nazwa + ": skopiowano " + ile + (wyjatek == "" ? "" : ", błędy: " + wyjatek));
				bezBledow &= wyjatek == "";
			}
			ShowDialog(oknoRodzica);
			return bezBledow;
		}
	}
}
