using System;
using System.Collections.Generic;
using QuabeVo.Lang;

namespace QuabeVo.Report {
	/// <summary>
	/// Formularz raportu tekstowego: stały układ wierszy (Layout) i pola (wiersz, kolumna,
	/// długość, obrazek). TextOutputEngine tworzy go dla każdego rekordu (konstruktor bez
	/// parametrów) i bierze wiersze z BuildReport; TextInputEngine wypełnia bufor z MakeDataBuffer
	/// wierszami pliku i woła Read, które odczytuje pola do Values. Formularz bez pól wypisuje dane
	/// rekordu w jednym wierszu, oddzielone spacją.
	/// </summary>
	public class TextOutputForm {
		public class Field {
			public Field(int row, int column, int length, string picture) {
				Row = row;
				Column = column;
				Length = length;
				Picture = picture;
			}
			public int Row { get; private set; }
			public int Column { get; private set; }
			public int Length { get; private set; }
			public string Picture { get; private set; }
		}

		private string[] layout = new string[] { "" };
		private readonly List<Field> fields = new List<Field>();
		private char[][] buffer;
		private string[] values = new string[0];

		/// <summary>
		/// Wiersze formularza ze stałym tekstem; ich liczba to liczba wierszy formularza.
		/// </summary>
		public string[] Layout {
			get { return layout; }
			set { layout = (value == null || value.Length == 0) ? new string[] { "" } : value; }
		}

		/// <summary>
		/// Dodaje pole; kolejne pola odpowiadają kolejnym wartościom rekordu.
		/// </summary>
		public void AddField(int row, int column, int length, string picture) {
			fields.Add(new Field(row, column, length, picture));
		}

		/// <summary>
		/// Szerokość wiersza: najdłuższy wiersz układu albo koniec najdalszego pola.
		/// </summary>
		public int Width {
			get {
				int width = 0;
				foreach (string line in layout) {
					width = Math.Max(width, line.Length);
				}
				foreach (Field f in fields) {
					width = Math.Max(width, f.Column + f.Length);
				}
				return width;
			}
		}

		/// <summary>
		/// Nowy bufor formularza: wiersze układu dopełnione spacjami do szerokości.
		/// </summary>
		public virtual char[][] MakeDataBuffer() {
			int width = Width;
			buffer = new char[layout.Length][];
			for (int i = 0; i < layout.Length; i++) {
				buffer[i] = layout[i].PadRight(width).ToCharArray();
			}
			return buffer;
		}

		/// <summary>
		/// Odczytuje pola z bufora (tekst pola bez spacji na końcu). Bez pól wartością jest każdy
		/// wiersz bufora.
		/// </summary>
		public virtual void Read() {
			if (buffer == null) {
				values = new string[0];
				return;
			}
			if (fields.Count == 0) {
				values = new string[buffer.Length];
				for (int i = 0; i < buffer.Length; i++) {
					values[i] = new string(buffer[i]).TrimEnd(' ');
				}
				return;
			}
			values = new string[fields.Count];
			for (int i = 0; i < fields.Count; i++) {
				Field f = fields[i];
				string line = f.Row < buffer.Length ? new string(buffer[f.Row]) : "";
				values[i] = f.Column < line.Length
					? line.Substring(f.Column, Math.Min(f.Length, line.Length - f.Column)).TrimEnd(' ')
					: "";
			}
		}

		/// <summary>
		/// Wartości odczytane ostatnim Read.
		/// </summary>
		public string[] Values {
			get { return values; }
		}

		/// <summary>
		/// Wiersze raportu dla rekordu: układ z wartościami danych wpisanymi w pola (wg obrazka
		/// pola, przycięte do długości pola). Brakujące wartości zostawiają pole puste.
		/// </summary>
		public virtual char[][] BuildReport(OutputRecord record) {
			object[] data = record.Data ?? new object[0];
			if (fields.Count == 0) {
				List<string> parts = new List<string>();
				foreach (object value in data) {
					parts.Add(Convert.ToString(value));
				}
				return new char[][] { string.Join(" ", parts.ToArray()).ToCharArray() };
			}
			char[][] result = MakeDataBuffer();
			for (int i = 0; i < fields.Count && i < data.Length; i++) {
				Field f = fields[i];
				string text = f.Picture != null ? Language.Str(data[i], f.Picture) : Convert.ToString(data[i]);
				text = text.Length > f.Length ? text.Substring(0, f.Length) : text;
				for (int k = 0; k < text.Length && f.Row < result.Length && f.Column + k < result[f.Row].Length; k++) {
					result[f.Row][f.Column + k] = text[k];
				}
			}
			return result;
		}
	}
}
