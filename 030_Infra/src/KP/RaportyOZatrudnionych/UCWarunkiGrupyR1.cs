/*
 * Builds the R1 personal-data question rows, each keyed by its question number and carrying its
 * answer variable in the Tag of its field. Single answers use a text box, a choice or one field;
 * ranges use paired fields whose variables end in _Od and _Do. The base class later decides from
 * LpPytanDoPokazania which rows stay visible.
 */
using Infra.Formy;
using Infra.Typy;

namespace Infra.KP.RaportyOZatrudnionych
{
	/// <summary>
	/// Pytania raportu R1 (dane osobowe): zmienne R1_1..R1_20, opisane jak w WarunkiWydruku.DajOpisWarunkow.
	/// </summary>
	public class UCWarunkiGrupyR1 : UCWarunkiGrupyPytan
	{
		public UCWarunkiGrupyR1() : base("Warunki danych osobowych")
		{
			DodajPytanie(1, "Imię", Tekst("R1_1"));
			// The blank first entry added by Wybor lets no sex be chosen, which gives an empty
			// answer.
			DodajPytanie(2, "Płeć", Wybor("R1_2", new KodOpis("M", "Mężczyzna"), new KodOpis("K", "Kobieta")));
			// The two date fields carry separate variables, R1_3_Od and R1_3_Do, so each becomes
			// its own answer key.
			InfraDateEdit urodzOd = Data("R1_3_Od", "Data urodzenia od"), urodzDo = Data("R1_3_Do", "Data urodzenia do");
			// The check sits on the "do" field and fires only when both dates are filled and "od"
			// is later.
			PrzedzialDat(urodzOd, urodzDo, "Przedział dat urodzenia niepoprawny");
			DodajPytanie(3, "Data urodzenia od", urodzOd, urodzDo);
			DodajPytanie(4, "Wiek od", Liczba("R1_4_Od", "Wiek od"), Liczba("R1_4_Do", "Wiek do"));
			DodajPytanie(5, "Dokument tożsamości", Tekst("R1_5"));
			DodajPytanie(6, "Kod wykształcenia", Tekst("R1_6"));
			DodajPytanie(7, "Ukończona szkoła", Tekst("R1_7"));
			DodajPytanie(8, "Zna język obcy", Tekst("R1_8"));
			DodajPytanie(9, "Stopień znajomości języka", Tekst("R1_9"));
			DodajPytanie(10, "Zawód wykonywany", Tekst("R1_10"));
			DodajPytanie(11, "Zawód wyuczony", Tekst("R1_11"));
			DodajPytanie(12, "Uprawnienia zawodowe", Tekst("R1_12"));
			InfraDateEdit uprOd = Data("R1_13_Od", "Uprawnienia zaw. ważne od"), uprDo = Data("R1_13_Do", "Uprawnienia zaw. ważne do");
			PrzedzialDat(uprOd, uprDo, "Przedział dat ważności uprawnień niepoprawny");
			DodajPytanie(13, "Uprawnienia zaw. ważne od", uprOd, uprDo);
			DodajPytanie(14, "Kurs", Tekst("R1_14"));
			InfraDateEdit kursOd = Data("R1_15_Od", "Kurs ważny od"), kursDo = Data("R1_15_Do", "Kurs ważny do");
			PrzedzialDat(kursOd, kursDo, "Przedział dat ważności kursu niepoprawny");
			DodajPytanie(15, "Kurs ważny od", kursOd, kursDo);
			DodajPytanie(16, "Stopień niepełnosprawności", Tekst("R1_16"));
			InfraDateEdit niepOd = Data("R1_17_Od", "Orzeczenie niep. ważne od"), niepDo = Data("R1_17_Do", "Orzeczenie niep. ważne do");
			PrzedzialDat(niepOd, niepDo, "Przedział dat ważności orzeczenia niepoprawny");
			DodajPytanie(17, "Orzeczenie niep. ważne od", niepOd, niepDo);
			DodajPytanie(18, "Status emeryta rencisty", Tekst("R1_18"));
			DodajPytanie(20, "Stopień pokrewieństwa członka rodziny", Tekst("R1_20"));
		}
	}
}
