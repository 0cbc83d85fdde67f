/*
 * Builds the R2 contract question rows and fills the two multi-choice lists when the control
 * loads: contract codes for the type in TypUmowy, and pay components from the database. Most
 * ranges come from DodajPrzedzial, which derives both variable names, the "do" label and the
 * validation message from one description. The date of question 102 is exposed as a property so
 * the surrounding window can set it and make it required. TypUmowy must be set before Load, since
 * the codes are read only then.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Formy;
using Infra.Typy;
using Infra.KP.Slowniki;

namespace Infra.KP.RaportyOZatrudnionych
{
	/// <summary>
	/// Pytania raportu R2 (umowy): zmienne R2_101..R2_124, opisane jak w WarunkiWydruku.DajOpisWarunkow. Kody umów
	/// (R2_101) to umowy typu TypUmowy ze słownika umów, składniki płac (R2_119) to składniki z
	/// BazaRaportyOZatrudnionych.DajSkladnikiDoWyboru, w odpowiedzi "kod|kategoria od|kategoria do" (kategorie
	/// puste: wszystkie).
	/// </summary>
	public class UCWarunkiGrupyR2 : UCWarunkiGrupyPytan
	{
		/// <summary>
		/// Kept as fields because the properties and the Load handler reach these controls after
		/// construction; both lists start empty.
		/// </summary>
		private readonly InfraDateEdit ideUmowaWaznaWDniu = Data("R2_102", "Umowa ważna w dniu");
		private readonly InfraCheckBoxComboBoxEx cmbKodyUmow = WyborWielu("R2_101", "Kody umów", new KodOpis[0]);
		private readonly InfraCheckBoxComboBoxEx cmbSkladniki = WyborWielu("R2_119", "Wybrane składniki płac", new KodOpis[0]);

		public UCWarunkiGrupyR2() : base("Warunki umów")
		{
			// Rows appear in call order, not by number, so 116 comes before 115.
			DodajPytanie(101, "Kody umów", cmbKodyUmow);
			DodajPytanie(102, "Umowa ważna w dniu", ideUmowaWaznaWDniu);
			DodajPrzedzial(116, "Umowy rozpoczęte od", "R2_116");
			DodajPrzedzial(115, "Umowy zakończone od", "R2_115");
			DodajPrzedzial(103, "Umowy przeterminowane od", "R2_103");
			DodajPrzedzial(104, "Umowy zawieszone od", "R2_104");
			DodajPytanie(105, "Badanie", Tekst("R2_105"));
			DodajPytanie(106, "Badanie ważne w dniu", Data("R2_106", "Badanie ważne w dniu"));
			DodajPytanie(107, "Szkolenie BHP", Tekst("R2_107"));
			DodajPytanie(108, "Szkolenie BHP przeterminowane w dniu", Data("R2_108", "Szkolenie BHP przeterminowane w dniu"));
			DodajPytanie(109, "Pracuje wg. kalendarza", Liczba("R2_109", "Pracuje wg. kalendarza"));
			DodajPytanie(110, "Nagroda", Tekst("R2_110"));
			DodajPrzedzial(111, "Nagroda przyznana od", "R2_111");
			DodajPytanie(112, "Kara", Tekst("R2_112"));
			DodajPrzedzial(113, "Kara udzielona od", "R2_113");
			DodajPytanie(114, "Kod NFZ", Tekst("R2_114"));
			DodajPytanie(117, "Kod ubezpieczenia ZUS", Tekst("R2_117"));
			// Codes "0" and "1" are the answers; the blank entry from Wybor leaves the answer
			// empty.
			DodajPytanie(118, "Brak daty wyrejestrowania z ZUS", Wybor("R2_118", new KodOpis("0", "Data niewypełniona"), new KodOpis("1", "Data wypełniona")));
			DodajPytanie(119, "Wybrane składniki płac", cmbSkladniki);
			DodajPrzedzial(120, "Data zmiany płac od", "R2_120");
			DodajPytanie(123, "Kod warunków szczególnych", Tekst("R2_123"));
			DodajPrzedzial(124, "Praca w warunkach szczególnych od", "R2_124");
			Load += UCWarunkiGrupyR2_Load;
		}

		/// <summary>Typ umów, których kody są do wyboru.</summary>
		public char TypUmowy { get; set; }

		/// <summary>Data ważności umów (R2_102); okno warunków przepisuje w nią datę ustalenia warunków zatrudnienia.</summary>
		public DateTime? UmowyWazneWDniu
		{
			// An empty field reads as null.
			get { return ideUmowaWaznaWDniu.ValueIsDbNull ? (DateTime?)null : ideUmowaWaznaWDniu.Value; }
			set
			{
				// Setting null empties the field instead of storing a date.
				if (value.HasValue) ideUmowaWaznaWDniu.Value = value.Value;
				else ideUmowaWaznaWDniu.ValueIsDbNull = true;
			}
		}

		/// <summary>Czy data ważności umów jest wymagana (raport R3).</summary>
		public bool UmowyWazneWDniuWymagane
		{
			// Passes straight through to the date field's own required flag.
			get { return ideUmowaWaznaWDniu._Wymagane; }
			set { ideUmowaWaznaWDniu._Wymagane = value; }
		}

		private void DodajPrzedzial(int lp, string opis, string zmienna)
		{
			// Example: (116, "Umowy rozpoczęte od", "R2_116") gives R2_116_Od and R2_116_Do
			// labelled "…od" and "…do", with the message "Przedział dat niepoprawny: Umowy
			// rozpoczęte". Replace acts on every " od" in the description.
			InfraDateEdit od = Data(zmienna + "_Od", opis), @do = Data(zmienna + "_Do", opis.Replace(" od", " do"));
			PrzedzialDat(od, @do, "Przedział dat niepoprawny: " + opis.Replace(" od", ""));
			DodajPytanie(lp, opis, od, @do);
		}

		private void UCWarunkiGrupyR2_Load(object sender, EventArgs e)
		{
			// In design mode nothing is loaded from the database.
			if (Infra.Formy.Narzedzia.DesignMode) { return; }
			cmbKodyUmow.DataSource = KPSlUmowy.DajWszystkoTypUmowySkrot(TypUmowy).ToList();
			DSRaportyWyborSkladnikow ds = new DSRaportyWyborSkladnikow();
			BazaRaportyOZatrudnionych.DajSkladnikiDoWyboru(ds);
			// Each code gets "||" appended, meaning empty category bounds: choosing A1 and B2
			// answers "A1||" and "B2||" on separate lines. A missing name shows the code followed
			// by a space.
			cmbSkladniki.DataSource = ds.WybraneSkladniki.Select(s => new KodOpis(s.KodSkladnika + "||", s.KodSkladnika + " " + (s.IsNazwaSkladnikaNull() ? "" : s.NazwaSkladnika))).ToList();
		}
	}
}
