/*
 * Adds entry rows to an in-memory voucher dataset for one scheme, without a window. Scheme items
 * come from FKSchematyPozycje through the static baza, so SetBaza must be called first. Konto
 * resolves each account template, and every item with at least one account becomes a FKDekrety row
 * built from the first FKDowNag row. Errors and notes are only ever appended to the two public
 * lists, so they build up across calls on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.NFK.WprowadzanieDokumentow.ObslugaDowodow;

namespace Infra.NFK.SchematyDekretacji.WykonanieSchematow
{
	/// <summary>
	/// Wykonanie schematu dekretacji bez okna: każda pozycja schematu (tabela FKSchematyPozycje) daje
	/// jeden dekret dowodu na kwotę z dokumentu. W kontach pozycji pole [SYMBOL] to analityka słownika
	/// SYMBOL z danych podstawowych (DSWykonanieSchematow.Analityki); brak takiej analityki jest błędem
	/// wykonania, a pozycja bez konta po żadnej stronie uwagą.
	/// </summary>
	[InitDb]
	public class Generator
	{
		public List<string> BledyWykonaniaSchematu = new List<string>();
		public List<string> UwagiWykonaniaSchematu = new List<string>();

		string sySchematu;
		Uprawnienia upr;
		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public Generator(string sySchematu, Uprawnienia upr)
		{
			this.sySchematu = sySchematu;
			this.upr = upr;
		}

		public void GeneratorBezOkna(DSFKObslugaDowodu ds, DSWykonanieSchematow daneP, FKSchematyWykaz sch, bool czyObiektyDowodu,
			bool czyWaluta, string tresc, int lpPozycji, string nrPary, DateTime terminPlatnosci, VDaneWalutowe daneWal,
			string nrDokumentu, DateTime dataDokumentu, DateTime dataOperacji, bool czyRozrachunek, char syRozrachTran,
			decimal kwotaPLN, decimal kwotaWaluty, decimal kwotaWalutyDok)
		{
			// The header comes from the first FKDowNag row, so the dataset must already contain
			// one.
			DSFKObslugaDowodu.FKDowNagRow nag = ds.FKDowNag[0];
			DataTable poz = baza.PolDajDT_DA("select LpPozycji, KontoWN, KontoMA, Tresc from FKSchematyPozycje where OkresO=@0 AND SySchematu=@1 order by LpPozycji",
				sch.okresO, DbType.Int16, 2, sch.sySchematu, DbType.AnsiString, sch.sySchematu.Length);
			// A scheme with no items only adds a note and produces no entries.
			if (poz.Rows.Count == 0)
				UwagiWykonaniaSchematu.Add("Schemat " + sch.sySchematu + " nie ma pozycji");
			foreach (DataRow p in poz.Rows)
			{
				string kontoWN = Konto(p["KontoWN"], daneP, sch);
				string kontoMA = Konto(p["KontoMA"], daneP, sch);
				// A side is null when its template is empty or failed to resolve. A failed
				// template therefore gives both an error and this note.
				if (kontoWN == null && kontoMA == null)
				{
					UwagiWykonaniaSchematu.Add("Pozycja " + p["LpPozycji"] + " schematu " + sch.sySchematu + " bez konta");
					continue;
				}
				DSFKObslugaDowodu.FKDekretyRow d = ds.FKDekrety.NewFKDekretyRow();
				d.OkresO = nag.OkresO;
				d.Rok = nag.Rok;
				d.Mies = nag.Mies;
				d.SyRejestru = nag.SyRejestru;
				d.DowodNr = nag.DowodNr;
				d.FKDekretKlucz = "";
				// Numbering continues after rows already in the dataset: with two entries present,
				// the next one gets 3.
				d.LpDekretu = ds.FKDekrety.Rows.Count + 1;
				// An item with no text of its own uses the tresc argument.
				d.DekretTresc = p.IsNull("Tresc") || p["Tresc"].ToString() == "" ? tresc : p["Tresc"].ToString();
				if (kontoWN != null) d.KontoWN = kontoWN; else d.SetKontoWNNull();
				if (kontoMA != null) d.KontoMA = kontoMA; else d.SetKontoMANull();
				// Each side that has an account receives the full kwotaPLN, so an item with both
				// accounts has equal WN and MA amounts.
				d.DekretKwotaWN = kontoWN != null ? kwotaPLN : 0;
				d.DekretKwotaMA = kontoMA != null ? kwotaPLN : 0;
				// Currency fields are filled only when czyWaluta is set, and daneWal must then be
				// non-null.
				if (czyWaluta)
				{
					d.WalutaSymbol = daneWal.syWaluty;
					d.WalutaKwotaWN = kontoWN != null ? kwotaWaluty : 0;
					d.WalutaKwotaMA = kontoMA != null ? kwotaWaluty : 0;
				}
				d.NrPary = nrPary;
				d.NrDokumentu = nrDokumentu;
				d.DataOperacji = dataDokumentu;
				d.Oper = upr.Login;
				d.DataCzas = DateTime.Now;
				ds.FKDekrety.AddFKDekretyRow(d);
			}
		}

		string Konto(object wzor, DSWykonanieSchematow daneP, FKSchematyWykaz sch)
		{
			// A DBNull or blank template means there is no account on that side.
			if (wzor == DBNull.Value || wzor.ToString().Trim() == "")
				return null;
			string konto = wzor.ToString().Trim();
			int i;
			// Each "[X]" is replaced by SyAnal from the Analityki row whose SySlow is X, and the
			// last matching row wins. "201-[KTH]" with KTH mapped to "0042" gives "201-0042". A
			// "[" without a closing "]" ends the loop and stays in the text.
			while ((i = konto.IndexOf('[')) >= 0)
			{
				int j = konto.IndexOf(']', i);
				if (j < 0) break;
				string sySlow = konto.Substring(i + 1, j - i - 1);
				string anal = null;
				foreach (DSWykonanieSchematow.AnalitykiRow a in daneP.Analityki.Rows)
					if (a.SySlow == sySlow) anal = a.SyAnal;
				if (anal == null)
				{
					// One missing analytic entry makes the whole account null, not just that
					// field.
					BledyWykonaniaSchematu.Add("Schemat " + sch.sySchematu + ": brak analityki słownika " + sySlow + " do konta " + wzor);
					return null;
				}
				konto = konto.Substring(0, i) + anal + konto.Substring(j + 1);
			}
			return konto;
		}
	}
}
