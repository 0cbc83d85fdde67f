using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Typy;

namespace Infra.KP.RaportyOZatrudnionych
{
	/// <summary>
	/// Pytania jednej grupy raportów o zatrudnionych (R1, R2) w ramce, po jednym wierszu na pytanie: opis, wartość
	/// (lub "od") i "do". Kontrolka wartości niesie w Tag zmienną pytania (np. "R1_3_Od"), pod którą DajWartosci
	/// zapisuje odpowiedź w WarunkiWydruku.WarunkiZPytan, jak UCWarunkiGrupyR3; pytania spoza LpPytanDoPokazania
	/// są ukryte.
	/// </summary>
	public class UCWarunkiGrupyPytan : UserControl
	{
		private readonly GroupBox groupBox1 = new GroupBox();
		protected readonly TableLayoutPanel tblKontrolki = new TableLayoutPanel();
		private readonly List<KeyValuePair<int, Control[]>> wiersze = new List<KeyValuePair<int, Control[]>>();

		public UCWarunkiGrupyPytan(string tytul)
		{
			tblKontrolki.AutoSize = true;
			tblKontrolki.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblKontrolki.ColumnCount = 4;
			tblKontrolki.ColumnStyles.Add(new ColumnStyle());
			tblKontrolki.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tblKontrolki.ColumnStyles.Add(new ColumnStyle());
			tblKontrolki.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tblKontrolki.Dock = DockStyle.Fill;
			groupBox1.Text = tytul;
			groupBox1.AutoSize = true;
			groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			groupBox1.Dock = DockStyle.Fill;
			groupBox1.Controls.Add(tblKontrolki);
			Controls.Add(groupBox1);
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Load += UCWarunkiGrupyPytan_Load;
		}

		/// <summary>
		/// Lista numerów LP pytań, które użytkownik może wybrać.
		/// </summary>
		public int[] LpPytanDoPokazania { get; set; }

		/// <summary>
		/// Uprawnienia użytkownika
		/// </summary>
		public Uprawnienia Uprawnienia { get; set; }

		/// <summary>Wiersz pytania nr lp: opis i kontrolka wartości, albo "od" i "do" (druga z opisem "do").</summary>
		protected void DodajPytanie(int lp, string opis, Control od, Control @do = null)
		{
			int wiersz = tblKontrolki.RowCount++;
			tblKontrolki.RowStyles.Add(new RowStyle());
			Label lblOpis = new Label { Text = opis, AutoSize = true, Anchor = AnchorStyles.Left };
			tblKontrolki.Controls.Add(lblOpis, 0, wiersz);
			od.Dock = DockStyle.Fill;
			tblKontrolki.Controls.Add(od, 1, wiersz);
			List<Control> kontrolki = new List<Control> { lblOpis, od };
			if (@do != null)
			{
				Label lblDo = new Label { Text = "do", AutoSize = true, Anchor = AnchorStyles.Left };
				@do.Dock = DockStyle.Fill;
				tblKontrolki.Controls.Add(lblDo, 2, wiersz);
				tblKontrolki.Controls.Add(@do, 3, wiersz);
				kontrolki.Add(lblDo);
				kontrolki.Add(@do);
			}
			wiersze.Add(new KeyValuePair<int, Control[]>(lp, kontrolki.ToArray()));
		}

		/// <summary>Pole daty pytania (zmienna w Tag).</summary>
		protected static InfraDateEdit Data(string zmienna, string nazwaPola)
		{
			InfraDateEdit ide = new InfraDateEdit();
			((System.ComponentModel.ISupportInitialize)ide).BeginInit();
			ide._NazwaPola = nazwaPola;
			ide._Wymagane = false;
			ide.EmptyAsNull = true;
			ide.ValueIsDbNull = true;
			ide.Tag = zmienna;
			((System.ComponentModel.ISupportInitialize)ide).EndInit();
			return ide;
		}

		/// <summary>Pole liczby całkowitej pytania.</summary>
		protected static InfraNumericEdit Liczba(string zmienna, string nazwaPola)
		{
			InfraNumericEdit num = new InfraNumericEdit();
			((System.ComponentModel.ISupportInitialize)num).BeginInit();
			num._NazwaPola = nazwaPola;
			num._Wymagane = false;
			num.EmptyAsNull = true;
			num.ValueIsDbNull = true;
			num.Tag = zmienna;
			((System.ComponentModel.ISupportInitialize)num).EndInit();
			return num;
		}

		/// <summary>Pole tekstu (kodu) pytania.</summary>
		protected static TextBox Tekst(string zmienna)
		{
			return new TextBox { Tag = zmienna };
		}

		/// <summary>Wybór jednej pozycji (kod) lub żadnej.</summary>
		protected static InfraCombo Wybor(string zmienna, params KodOpis[] pozycje)
		{
			InfraCombo cmb = new InfraCombo();
			cmb.DropDownStyle = ComboBoxStyle.DropDownList;
			cmb.DisplayMember = "Opis";
			cmb.ValueMember = "Kod";
			cmb.DataSource = new[] { new KodOpis(null, "") }.Concat(pozycje).ToList();
			cmb.Tag = zmienna;
			return cmb;
		}

		/// <summary>Wybór wielu pozycji (kody, jeden w wierszu odpowiedzi).</summary>
		protected static InfraCheckBoxComboBoxEx WyborWielu(string zmienna, string nazwaPola, IEnumerable<KodOpis> pozycje)
		{
			InfraCheckBoxComboBoxEx cmb = new InfraCheckBoxComboBoxEx();
			cmb._NazwaPola = nazwaPola;
			cmb.DataSource = pozycje.ToList();
			cmb.Tag = zmienna;
			return cmb;
		}

		/// <summary>Walidacja przedziału dat: "od" nie później niż "do".</summary>
		protected static void PrzedzialDat(InfraDateEdit od, InfraDateEdit @do, string komunikat)
		{
			@do._CustomValidation += (s, e) =>
			{
				if (!od.ValueIsDbNull && !@do.ValueIsDbNull && od.Value > @do.Value)
				{
					e.CriticalError = true;
					e.ErrorMessage = komunikat;
				}
			};
		}

		public void DajWartosci(WarunkiWydruku warunki)
		{
			foreach (Control kontrolka in tblKontrolki.Controls)
			{
				// Jak w UCWarunkiGrupyR3: odpowiedź dają widoczne kontrolki z zmienną w Tag, także pustą.
				if (kontrolka.Visible && kontrolka.Tag is string)
				{
					string klucz = string.Empty;
					if (kontrolka is InfraDateEdit)
					{
						InfraDateEdit ideData = (InfraDateEdit)kontrolka;
						if (!ideData.ValueIsDbNull) { klucz = ideData.Value.ToString("d", System.Globalization.CultureInfo.InvariantCulture); }
					}
					else if (kontrolka is InfraNumericEdit)
					{
						InfraNumericEdit num = (InfraNumericEdit)kontrolka;
						if (!num.ValueIsDbNull) { klucz = Convert.ToInt32(num.Value).ToString(System.Globalization.CultureInfo.InvariantCulture); }
					}
					else if (kontrolka is InfraCheckBoxComboBoxEx)
					{
						InfraCheckBoxComboBoxEx cmb = (InfraCheckBoxComboBoxEx)kontrolka;
						if (cmb._CheckedItems != null && cmb._CheckedItems.Length > 0)
						{
							klucz = string.Join(Environment.NewLine, cmb._CheckedItems.Cast<KodOpis>().Select(w => w.Kod));
						}
					}
					else if (kontrolka is InfraCombo)
					{
						InfraCombo cmb = (InfraCombo)kontrolka;
						if (cmb.SelectedValue != null) { klucz = cmb.SelectedValue.ToString(); }
					}
					else
					{
						klucz = kontrolka.Text;
					}
					warunki.WarunkiZPytan.Add((string)kontrolka.Tag, klucz);
				}
			}
		}

		private void UCWarunkiGrupyPytan_Load(object sender, EventArgs e)
		{
			if (Infra.Formy.Narzedzia.DesignMode) { return; }
			int[] pokazane = LpPytanDoPokazania ?? new int[0];
			foreach (KeyValuePair<int, Control[]> wiersz in wiersze.Where(w => !pokazane.Contains(w.Key)))
			{
				foreach (Control kontrolka in wiersz.Value)
				{
					kontrolka.Visible = false;
					kontrolka.Enabled = false;
				}
			}
			// Ramka znika, gdy żadne pytanie grupy nie jest do wyboru.
			groupBox1.Visible = wiersze.Any(w => pokazane.Contains(w.Key));
		}
	}
}
