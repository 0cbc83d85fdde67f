/*
 * Emulates a small part of SQL over an .xls workbook through NPOI. The constructor takes the file
 * path from a connection string, and OtworzPolaczenie loads the existing file or starts an empty
 * workbook. PolBezW applies CREATE TABLE and INSERT INTO to the in-memory workbook, and
 * ZamknijPolaczenie writes it back to the file. PolBezW requires OtworzPolaczenie first, and
 * changes reach disk only through ZamknijPolaczenie, since Dispose closes the workbook without
 * saving. Column types from CREATE TABLE are remembered per sheet so that INSERT can store numbers
 * as numeric cells.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Infra.GarmeTor.Funkcje
{
	/// <summary>
	/// Arkusz Excel (.xls) zapisywany poleceniami SQL, jak przez sterownik Excel 8.0: CREATE TABLE [arkusz] ([kolumna] TYP, ...)
	/// zakłada arkusz z wierszem nagłówków, INSERT INTO [arkusz] VALUES (...) dopisuje wiersz. Połączenie "file://plik;Excel 8.0";
	/// zamknięcie połączenia zapisuje plik.
	/// </summary>
	public class ExcelSQL : IDisposable
	{
		private static readonly Regex CreateTable = new Regex(@"^\s*CREATE\s+TABLE\s+\[(?<nazwa>[^\]]+)\]\s*\((?<kolumny>.*)\)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex InsertInto = new Regex(@"^\s*INSERT\s+INTO\s+\[(?<nazwa>[^\]]+)\]\s*VALUES\s*\((?<wartosci>.*)\)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		/// <summary>
		/// Matches each '[name] TYPE' pair. Only the leading letters of the type are captured, so
		/// DECIMAL(10,2) yields DECIMAL.
		/// </summary>
		private static readonly Regex Kolumna = new Regex(@"\[(?<nazwa>[^\]]+)\]\s*(?<typ>[A-Za-z]+)");

		private readonly string plik;
		private HSSFWorkbook skoroszyt;
		/// <summary>
		/// Maps each sheet name, case-insensitively, to one numeric flag per column. Only CREATE
		/// TABLE in this instance fills it, so sheets read from an existing file have no entry and
		/// always get text cells.
		/// </summary>
		private readonly Dictionary<string, List<bool>> kolumnyLiczbowe = new Dictionary<string, List<bool>>(StringComparer.OrdinalIgnoreCase);

		public ExcelSQL(string polaczenie)
		{
			string sciezka = polaczenie.Split(';')[0];
			if (sciezka.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				sciezka = sciezka.Substring("file://".Length);
			plik = sciezka;
		}

		public void OtworzPolaczenie()
		{
			if (File.Exists(plik))
				using (FileStream fs = File.OpenRead(plik))
					skoroszyt = new HSSFWorkbook(fs);
			else
				skoroszyt = new HSSFWorkbook();
		}

		/// <summary>Wykonuje polecenie bez wyniku (CREATE TABLE albo INSERT INTO).</summary>
		public void PolBezW(string polecenie)
		{
			if (skoroszyt == null)
				throw new InvalidOperationException("Połączenie z arkuszem nie jest otwarte.");
			Match m = CreateTable.Match(polecenie);
			if (m.Success)
			{
				// Row 0 becomes the header row, with the column names in declaration order.
				ISheet arkusz = skoroszyt.CreateSheet(m.Groups["nazwa"].Value);
				IRow naglowek = arkusz.CreateRow(0);
				List<bool> liczbowe = new List<bool>();
				foreach (Match k in Kolumna.Matches(m.Groups["kolumny"].Value))
				{
					naglowek.CreateCell(liczbowe.Count).SetCellValue(k.Groups["nazwa"].Value);
					string typ = k.Groups["typ"].Value.ToUpperInvariant();
					// Only these type names count as numeric; any other type, such as TEXT, is
					// written as text.
					liczbowe.Add(typ == "INT" || typ == "INTEGER" || typ == "DECIMAL" || typ == "NUMERIC" || typ == "FLOAT" || typ == "DOUBLE" || typ == "MONEY");
				}
				kolumnyLiczbowe[m.Groups["nazwa"].Value] = liczbowe;
				return;
			}
			m = InsertInto.Match(polecenie);
			if (m.Success)
			{
				string nazwa = m.Groups["nazwa"].Value;
				ISheet arkusz = skoroszyt.GetSheet(nazwa);
				if (arkusz == null)
					throw new InvalidOperationException("Arkusz [" + nazwa + "] nie istnieje.");
				List<bool> liczbowe;
				kolumnyLiczbowe.TryGetValue(nazwa, out liczbowe);
				// Rows are appended after the last used row, so the first insert after CREATE
				// TABLE lands on row 1 under the headers.
				IRow wiersz = arkusz.CreateRow(arkusz.LastRowNum + 1);
				List<string> wartosci = RozbierzWartosci(m.Groups["wartosci"].Value);
				for (int i = 0; i < wartosci.Count; i++)
				{
					// A NULL value leaves its cell absent rather than holding empty text.
					if (wartosci[i] == null)
						continue;
					ICell komorka = wiersz.CreateCell(i);
					double liczba;
					// A value becomes a number only in a numeric column, and only if it parses
					// after a decimal comma is turned into a point. For example, '12,5' becomes
					// 12.5; anything else is stored as text.
					if (liczbowe != null && i < liczbowe.Count && liczbowe[i]
						&& double.TryParse(wartosci[i].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out liczba))
						komorka.SetCellValue(liczba);
					else
						komorka.SetCellValue(wartosci[i]);
				}
				return;
			}
			throw new NotSupportedException("Polecenie nieobsługiwane przez arkusz Excel: " + polecenie);
		}

		// Wartości oddzielone przecinkami: 'tekst' (apostrof podwojony w środku), liczba albo NULL (null).
		private static List<string> RozbierzWartosci(string tekst)
		{
			// Splits the VALUES list: 'it''s', 12 ,NULL yields it's, 12 and null. Unquoted values
			// are trimmed, an empty slot between commas gives an empty string, and an unclosed
			// quote takes the rest of the text.
			List<string> wynik = new List<string>();
			int i = 0;
			while (i < tekst.Length)
			{
				while (i < tekst.Length && char.IsWhiteSpace(tekst[i])) i++;
				if (i >= tekst.Length) break;
				if (tekst[i] == '\'')
				{
					StringBuilder sb = new StringBuilder();
					i++;
					while (i < tekst.Length)
					{
						if (tekst[i] == '\'')
						{
							// A doubled apostrophe is one literal apostrophe; a single apostrophe
							// ends the string.
							if (i + 1 < tekst.Length && tekst[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
							i++;
							break;
						}
						sb.Append(tekst[i++]);
					}
					// Anything between the closing quote and the next comma is dropped.
					wynik.Add(sb.ToString());
					while (i < tekst.Length && tekst[i] != ',') i++;
				}
				else
				{
					int start = i;
					while (i < tekst.Length && tekst[i] != ',') i++;
					string w = tekst.Substring(start, i - start).Trim();
					wynik.Add(string.Equals(w, "NULL", StringComparison.OrdinalIgnoreCase) ? null : w);
				}
				// Steps past the comma, so a trailing comma adds no empty value at the end.
				i++;
			}
			return wynik;
		}

		public void ZamknijPolaczenie()
		{
			if (skoroszyt == null)
				return;
			// FileMode.Create overwrites the file with the whole workbook, including any sheets
			// read at open.
			using (FileStream fs = new FileStream(plik, FileMode.Create, FileAccess.Write))
				skoroszyt.Write(fs);
		}

		/// <summary>
		/// Releases the workbook without writing it, so ZamknijPolaczenie must run first to keep
		/// changes.
		/// </summary>
		public void Dispose()
		{
			if (skoroszyt != null)
				skoroszyt.Close();
			skoroszyt = null;
		}
	}
}
