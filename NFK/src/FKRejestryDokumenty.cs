/*
 * Finds the document symbol that sorts first among those assigned to one register in an accounting
 * period, or returns null. SetBaza must be called first, because the lookup uses the static
 * database access it stores.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>Symbol dokumentu przypisany do rejestru księgowego (tabela FKRejestryDokumenty).</summary>
	[InitDb]
	public class FKRejestryDokumenty
	{
		public int okresO;
		public string syRejestru;
		public string syDokumentu;

		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Pierwszy (wg symbolu) dokument rejestru; null, gdy rejestr nie ma żadnego.</summary>
		public static FKRejestryDokumenty DajPierwszyObiektDlaRejestru(int okresO, string syRejestru)
		{
			// Only the first row is read, so the sort on SyDokumentu decides which symbol is
			// returned. syRejestru must not be null, because its Length sizes the parameter.
			DataTable dt = baza.PolDajDT_DA("select OkresO, SyRejestru, SyDokumentu from FKRejestryDokumenty where OkresO=@0 AND SyRejestru=@1 order by SyDokumentu",
				okresO, DbType.Int16, 2, syRejestru, DbType.AnsiString, syRejestru.Length);
			if (dt.Rows.Count == 0)
				return null;
			FKRejestryDokumenty d = new FKRejestryDokumenty();
			d.okresO = okresO;
			d.syRejestru = syRejestru;
			d.syDokumentu = dt.Rows[0]["SyDokumentu"].ToString();
			return d;
		}
	}
}
