using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK.WprowadzanieDokumentow.WyborDokumentow
{
	/// <summary>
	/// Wybór nierozliczonych dokumentów kontrahenta (tabela FKRozrachunki: kwota dokumentu minus
	/// zapłacono) do rozliczenia, np. w raporcie kasowym.
	/// </summary>
	[InitDb]
	public static class CntrlWyborDokumentow
	{
		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>
		/// Okno z dokumentami kontrahenta syKth słownika sySlow w walucie syWaluty, które mają jeszcze kwotę do
		/// zapłaty (jednego rodzaju transakcji syDokRozrach, gdy podany); użytkownik zaznacza DoRaportu i może
		/// zmienić Kwota. Zwraca tabelę (DoRaportu, SyDokRozrach, NrDokumentu, DataDokumentu, Kwota); zamknięte
		/// bez OK nie ma nic zaznaczonego.
		/// </summary>
		public static DataTable WybierzDokumenty(string syWaluty, int okresO, string syDokRozrach, string sySlow, string syKth,
			IWin32Window oknoRodzica, string tytul, bool tylkoPrzeterminowane, bool tylkoNierozliczone, DataTable wybrane,
			string konto, string nrDokumentu, string nrPary, string tresc, decimal kwotaOd, decimal kwotaDo, bool pokazOkno,
			DateTime? dataDo, string filtr, bool wszystkieWaluty)
		{
			string sql = "select SyRozrachTran SyDokRozrach, NrDokumentu, DataDokumentu, Kwota - Zaplacono Kwota from FKRozrachunki" +
				" where OkresO=@0 AND SySlow=@1 AND SyKth=@2 AND SyWaluty=@3 AND Kwota - Zaplacono <> 0";
			object[] p = { okresO, DbType.Int16, 2, sySlow ?? "", DbType.AnsiString, Math.Max(1, (sySlow ?? "").Length),
				syKth ?? "", DbType.AnsiString, Math.Max(1, (syKth ?? "").Length), syWaluty ?? "PLN", DbType.AnsiString, (syWaluty ?? "PLN").Length };
			if (!string.IsNullOrEmpty(syDokRozrach))
			{
				sql += " AND SyRozrachTran=@4";
				Array.Resize(ref p, p.Length + 3);
				p[12] = syDokRozrach; p[13] = DbType.AnsiString; p[14] = syDokRozrach.Length;
			}
			DataTable dt = baza.PolDajDT_DA(sql + " order by DataDokumentu, NrDokumentu", p);
			dt.Columns.Add("DoRaportu", typeof(bool)).SetOrdinal(0);
			foreach (DataRow r in dt.Rows)
				r["DoRaportu"] = false;
			foreach (DataColumn c in dt.Columns)
				c.ReadOnly = false;
			dt.AcceptChanges();
			if (!pokazOkno)
				return dt;
			using (FrmWyborZTabeli frm = new FrmWyborZTabeli(tytul, dt, "DoRaportu", "Kwota"))
			{
				if (frm.ShowDialog(oknoRodzica) != DialogResult.OK)
					dt.RejectChanges();
				frm.dg.EndEdit();
				return dt;
			}
		}
	}
}
