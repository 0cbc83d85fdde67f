/*
 * Holds the filter conditions of an employee report and turns them into an ordered array of
 * Typy.KodOpis label/value pairs that describe those conditions. Scalar conditions live in
 * properties, and question answers live in WarunkiZPytan, keyed by variables such as R2_101.
 * DajWartoscPytania reads those answers, and its generic overload parses them with the invariant
 * culture. DajOpisWarunkow first stores the language code and then appends the fixed entries, the
 * optional entries and the question entries. The question entries go through DodajOpisPytania and
 * DajTlumaczeniePytania, which read that stored language to decide whether to swap in a translated
 * label from KPRaportyDefPytaniaJez.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.RaportyOZatrudnionych
{
    public class WarunkiWydruku
    {
        /// <summary>
        /// Language code of the current DajOpisWarunkow call. It starts empty, so the label helpers
        /// skip translation until DajOpisWarunkow assigns it.
        /// </summary>
        private string syJezyka = "";

        public WarunkiWydruku ()
        {
            // Created here so that answer lookups have a dictionary even when nothing is ever
            // assigned to the property.
            WarunkiZPytan = new Dictionary<string, string>();
        }

        /// <summary>
        /// Szybki skrót do nazwy raportu.
        /// </summary>
        public string SyRaportu { get; set; }
        /// <summary>
        /// Szybki skrót do numeru raportu.
        /// </summary>
        public int NrRaportu { get; set; }
        public int[] LpPytan { get; set; }
        public string[] SyKolumn { get; set; }
        /// <summary>
        /// DajOpisWarunkow maps the codes W, P, U, T, S and O to text. Any other value, including
        /// the default '\0', is shown as the raw character.
        /// </summary>
        public char StatusOsob { get; set; }
        public bool UwzglednijOsobyObce { get; set; }
        public bool DodajOsobyObceBezUmowy { get; set; }
        public DateTime StanZatrudnieniaNaDzien { get; set; }
        public DateTime UmowyWazneOd { get; set; }
        public DateTime UmowyWazneDo { get; set; }
        /// <summary>
        /// When true, the description shows "początek umowy" and ignores StanZatrudnieniaNaDzien.
        /// </summary>
        public bool StanZatrudnieniaNaPoczatekUmowy { get; set; }
        public DateTime WiekNaDzien { get; set; }
        /// <summary>
        /// For this and the following nullable conditions, null means the condition is left out of
        /// the description entirely.
        /// </summary>
        public char? RodzajZatrudnienia { get; set; }
        public string SystemPlacy { get; set; }
        public char? GrupaUmow { get; set; }
        public char? TerminUmowy { get; set; }
        public short? NrDefModeluSO { get; set; }
        /// <summary>
        /// Described only when NrDefModeluSO also has a value, because its entry sits inside that
        /// check.
        /// </summary>
        public short? LpPozGaleziModeluSO { get; set; }
        public char? RodzajEtatu { get; set; }
        public char? RodzajStanowiska { get; set; }
        public string KomorkaOrganizacyjna { get; set; }
        /// <summary>
        /// Zmienne pytań (np. R2_101) i wartości dla tych pytań.
        /// </summary>
        public Dictionary<string, string> WarunkiZPytan { get; set; }

        /// <summary>
        /// Returns the raw answer, untrimmed, or null when the key is missing or the value is null,
        /// empty or whitespace only. Callers treat null as "condition not set". A null key makes
        /// the Dictionary lookup throw.
        /// </summary>
        public string DajWartoscPytania(string zmiennaPytania)
        {
            string wartosc = null;
            if (WarunkiZPytan.TryGetValue(zmiennaPytania, out string w) && !string.IsNullOrWhiteSpace(w))
            {
                wartosc = w;
            }
            return wartosc;
        }

        /// <summary>
        /// Typed lookup that handles only DateTime, int, short, decimal and bool. Any other T, a
        /// blank answer or a failed parse all give null, so an unparsable answer such as "abc" for
        /// an int looks exactly like an unset one.
        /// </summary>
        public T? DajWartoscPytania<T>(string zmiennaPytania) where T:struct
        {
            T? wartosc = null;
            if (WarunkiZPytan.TryGetValue(zmiennaPytania, out string w) && !string.IsNullOrWhiteSpace(w))
            {
                // typeof checks select the parser for T. The double cast through object is needed
                // because a concrete type cannot be converted to a type parameter directly.
                if (typeof(T) == typeof(DateTime))
                {
                    // The invariant culture keeps parsing independent of the current culture, so
                    // stored dates must use that culture's format.
                    if (DateTime.TryParse(w, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d))
                    {
                        wartosc = (T)(object)d;
                    }
                }
                else if (typeof(T) == typeof(int))
                {
                    if (int.TryParse(w, NumberStyles.Integer, CultureInfo.InvariantCulture, out int id))
                    {
                        wartosc = (T)(object)id;
                    }
                }
                else if (typeof(T) == typeof(short))
                {
                    if (short.TryParse(w, NumberStyles.Integer, CultureInfo.InvariantCulture, out short is16))
                    {
                        wartosc = (T)(object)is16;
                    }
                }
                else if (typeof(T) == typeof(decimal))
                {
                    // NumberStyles.Number accepts group separators, so "1,234.5" gives 1234.5. The
                    // int and short branches use NumberStyles.Integer, which rejects "1,234" and
                    // leaves the result null.
                    if (decimal.TryParse(w, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal dec))
                    {
                        wartosc = (T)(object)dec;
                    }
                }
                else if (typeof(T) == typeof(bool))
                {
                    // bool.TryParse accepts only "true" or "false", ignoring case and surrounding
                    // whitespace. Values such as "1" or "T" give null.
                    if (bool.TryParse(w, out bool b))
                    {
                        wartosc = (T)(object)b;
                    }
                }
            }
            return wartosc;
        }

        /// <summary>
        /// When pWydruk is true, the fixed and optional entries use brace-wrapped numeric keys such
        /// as "{599}". When it is false, they use Polish labels. Question entries always use a
        /// label, which is translated when the language is neither empty nor PL. The order is
        /// report number, status, age date, employment state, then the optional conditions, then
        /// the R1, R2 and R3 questions.
        /// </summary>
        public Typy.KodOpis[] DajOpisWarunkow(bool pWydruk, string pSyJezyka)
        {

            List<Typy.KodOpis> lista = new List<Typy.KodOpis>();

            // Must run before any label helper is called, because they read syJezyka rather than
            // the parameter. The value also stays set for later calls.
            syJezyka = pSyJezyka;

            if (pWydruk)
            {
                // For example, SyRaportu "R2" and NrRaportu 5 give "R2 5".
                lista.Add(new Typy.KodOpis("{599}", SyRaportu + " " + NrRaportu.ToString()));
            }
            else 
            {
                lista.Add(new Typy.KodOpis("Numer raportu", SyRaportu + " " + NrRaportu.ToString()));
            }

            string statusOsob;
            switch (StatusOsob)
            {
                case 'W':
                    statusOsob = "Wszyscy";
                    break;
                case 'P':
                    statusOsob = "Pracownik";
                    break;
                case 'U':
                    statusOsob = "Uczeń";
                    break;
                case 'T':
                    statusOsob = "Tymczasowy";
                    break;
                case 'S':
                    statusOsob = "Stażysta";
                    break;
                case 'O':
                    statusOsob = "Osoba obca";
                    break;
                default:
                    statusOsob = StatusOsob.ToString();
                    break;
            }

            if (pWydruk)
            {
                lista.Add(new Typy.KodOpis ("{600}", statusOsob ));
            }
            else
            {
                lista.Add(new Typy.KodOpis ("Status osób", statusOsob ));
            }

            if (pWydruk)
            {
                // ToShortDateString follows the current culture. An unset property shows
                // DateTime.MinValue.
                lista.Add(new Typy.KodOpis("{611}", WiekNaDzien.ToShortDateString()));
            }
            else
            {
                lista.Add(new Typy.KodOpis("Wiek wyliczany na dzień", WiekNaDzien.ToShortDateString()));
            }

            string stan;
            // The start-of-contract flag takes precedence, so the date property is ignored
            // whenever it is set.
            if (StanZatrudnieniaNaPoczatekUmowy)
            {
                stan = "początek umowy";
            }
            else
            {
                stan = StanZatrudnieniaNaDzien.ToShortDateString();
            }
            if (!pWydruk)
            {
                lista.Add(new Typy.KodOpis ("Stan zatrudnienia na dzień", stan ));
            }
            else
            {
                lista.Add(new Typy.KodOpis("{601}", stan));
            }

            // Each optional block follows the same pattern: known codes map to Polish text,
            // unknown codes pass through as their character, and the entry is appended only when
            // the property has a value.
            if (RodzajZatrudnienia.HasValue)
            {
                string rodzajZatrudnienia;
                switch (RodzajZatrudnienia.Value)
                {
                    case '1':
                        rodzajZatrudnienia = "Umowa o pracę";
                        break;
                    case '2':
                        rodzajZatrudnienia = "Umowa cywilnoprawna";
                        break;
                    case 'W':
                        rodzajZatrudnienia = "Wszystkie umowy";
                        break;
                    default:
                        rodzajZatrudnienia = RodzajZatrudnienia.Value.ToString();
                        break;
                }
                if (pWydruk)
                {
                    lista.Add(new Typy.KodOpis("{602}", rodzajZatrudnienia));
                }
                else
                {
                    lista.Add(new Typy.KodOpis("Rodzaj zatrudnienia", rodzajZatrudnienia));
                }
            }

            // A null, empty or whitespace-only SystemPlacy adds no entry.
            if (!string.IsNullOrWhiteSpace(SystemPlacy))
            {
                if (pWydruk)
                {
                    lista.Add(new Typy.KodOpis("{603}", SystemPlacy));
                }
                else
                {
                    lista.Add(new Typy.KodOpis("System płacy", SystemPlacy));
                }

            }

            if (GrupaUmow.HasValue)
            {
                string grupaUmow;
                switch (GrupaUmow.Value)
                {
                    case 'P':
                        grupaUmow = "Podstawowe";
                        break;
                    case 'D':
                        grupaUmow = "Dodatkowe";
                        break;
                    case 'W':
                        grupaUmow = "Wszystkie";
                        break;
                    default:
                        grupaUmow = GrupaUmow.Value.ToString();
                        break;
                }
                if (pWydruk)
                {
                    lista.Add(new Typy.KodOpis("{604}", grupaUmow));
                }
                else
                {
                    lista.Add(new Typy.KodOpis("Grupa umów", grupaUmow));
                }
            }

            if (TerminUmowy.HasValue)
            {
                string terminUmowy;
                switch (TerminUmowy.Value)
                {
                    case 'B':
                        terminUmowy = "Bezterminowe";
                        break;
                    case 'T':
                        terminUmowy = "Terminowe";
                        break;
                    case 'W':
                        terminUmowy = "Wszystkie";
                        break;
                    default:
                        // The nullable is known to have a value here, so ToString gives the same
                        // character as Value.ToString().
                        terminUmowy = TerminUmowy.ToString();
                        break;
                }
                if (pWydruk)
                {
                    lista.Add(new Typy.KodOpis("{605}", terminUmowy));
                }
                else
                {
                    lista.Add(new Typy.KodOpis("Termin umowy", terminUmowy));
                }

            }

            if (NrDefModeluSO != null)
            {
                if (pWydruk)
                {
                    lista.Add(new Typy.KodOpis("{606}", NrDefModeluSO.Value.ToString()));
                }
                else
                {
                    lista.Add(new Typy.KodOpis("Model struktury org.", NrDefModeluSO.Value.ToString()));
                }
                // A branch number is described only together with a model number. Both come out as
                // plain integer text.
                if (LpPozGaleziModeluSO != null)
                {
                    if (pWydruk)
                    {
                        lista.Add(new Typy.KodOpis("{607}", LpPozGaleziModeluSO.Value.ToString()));
                    }
                    else
                    {
                        lista.Add(new Typy.KodOpis("Gałąź modelu struktury org.", LpPozGaleziModeluSO.Value.ToString()));
                    }
                }
            }
            if (RodzajEtatu != null)
            {
                string rodzajEtatu;
                switch (RodzajEtatu.Value)
                {
                    case 'P':
                        rodzajEtatu = "Pełne";
                        break;
                    case 'N':
                        rodzajEtatu = "Niepełne";
                        break;
                    case 'W':
                        rodzajEtatu = "Wszystkie";
                        break;
                    default:
                        rodzajEtatu = RodzajEtatu.ToString();
                        break;
                }
                if (pWydruk)
                {
                    lista.Add(new Typy.KodOpis("{608}", rodzajEtatu));
                }
                else
                {
                    lista.Add(new Typy.KodOpis("Rodzaj etatu", rodzajEtatu));
                }
            }
            if (RodzajStanowiska != null)
            {
                string rodzajStanowiska;
                switch (RodzajStanowiska.Value)
                {
                    case 'N':
                        rodzajStanowiska = "Nierobotnicze";
                        break;
                    case 'R':
                        rodzajStanowiska = "Robotnicze";
                        break;
                    case 'W':
                        rodzajStanowiska = "Wszystkie";
                        break;
                    default:
                        rodzajStanowiska = RodzajStanowiska.ToString();
                        break;
                }
                if (pWydruk)
                {
                    lista.Add(new Typy.KodOpis("{609}", rodzajStanowiska));
                }
                else
                {
                    lista.Add(new Typy.KodOpis("Rodzaj stanowiska", rodzajStanowiska));
                }
            }

            // The unit text is copied as it is, and a blank value adds no entry.
            if (!string.IsNullOrWhiteSpace(KomorkaOrganizacyjna))
            {
                if (pWydruk)
                {
                    lista.Add(new Typy.KodOpis("{610}", KomorkaOrganizacyjna));
                }
                else
                {
                    lista.Add(new Typy.KodOpis("Komórka org.", KomorkaOrganizacyjna));
                }
            }

            //Raport R1

            DodajOpisPytania(lista, "Imię", "R1_1" );
            // Untyped calls copy the raw answer. Typed calls, like the one on the next line, parse
            // both ends of a range and drop any end that fails to parse.
            DodajOpisPytania(lista, "Płeć", "R1_2");
            DodajOpisPytania<DateTime>(lista, "Data urodzenia", "R1_3_Od", "R1_3_Do");
            // Example: R1_4_Od "30" with R1_4_Do blank gives the description "od 30". Both blank
            // adds no entry.
            DodajOpisPytania<int>(lista, "Wiek", "R1_4_Od", "R1_4_Do");
            DodajOpisPytania(lista, "Dokument tożsamości", "R1_5");
            DodajOpisPytania(lista, "Kod wykształcenia", "R1_6");
            DodajOpisPytania(lista, "Ukończona szkoła", "R1_7");
            DodajOpisPytania(lista, "Zna język obcy", "R1_8");
            DodajOpisPytania(lista, "Stopień znajomości języka", "R1_9");
            DodajOpisPytania(lista, "Zawód wykonywany", "R1_10");
            DodajOpisPytania(lista, "Zawód wyuczony", "R1_11");
            DodajOpisPytania(lista, "Uprawnienia zawodowe", "R1_12");
            DodajOpisPytania<DateTime>(lista, "Uprawnienia zaw. ważne", "R1_13_Od", "R1_13_Do");
            DodajOpisPytania(lista, "Kurs", "R1_14");
            DodajOpisPytania<DateTime>(lista, "Kurs ważny", "R1_15_Od", "R1_15_Do");
            DodajOpisPytania(lista, "Stopień niepełnosprawności", "R1_16");
            DodajOpisPytania<DateTime>(lista, "Orzeczenie niep. ważne", "R1_17_Od", "R1_17_Do");
            DodajOpisPytania(lista, "Status emeryty rencisty", "R1_18");
            DodajOpisPytania(lista, "Stopień pokrewieństwa członka rodziny", "R1_20");

            //Raport R2


            string kodyUmow = DajWartoscPytania("R2_101");
            // The answer holds one code per line. It is split on Environment.NewLine with empty
            // lines removed and joined with ", ", so "A", "B" and a trailing newline become "A,
            // B". The label is translated through question number 101.
            if(kodyUmow != null)
            {
                lista.Add(new Typy.KodOpis(DajTlumaczeniePytania("Kody umów",101), string.Join(", ", kodyUmow.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))));
            }
            // A single key with no Do key, so the description is just the short date.
            DodajOpisPytania<DateTime>(lista, "Umowa ważna w dniu", "R2_102");
            DodajOpisPytania<DateTime>(lista, "Umowy rozpoczęte", "R2_116_Od", "R2_116_Do");
            DodajOpisPytania<DateTime>(lista, "Umowy zakończone", "R2_115_Od", "R2_115_Do");
            DodajOpisPytania<DateTime>(lista, "Umowy przeterminowane", "R2_103_Od", "R2_103_Do");
            DodajOpisPytania<DateTime>(lista, "Umowy zawieszone", "R2_104_Od", "R2_104_Do");
            DodajOpisPytania(lista, "Badanie", "R2_105");
            DodajOpisPytania<DateTime>(lista, "Badanie ważne w dniu", "R2_106");
            DodajOpisPytania(lista, "Szkolenie BHP", "R2_107");
            DodajOpisPytania<DateTime>(lista, "Szkolenie BHP przeterminowane w dniu", "R2_108");
            DodajOpisPytania<int>(lista, "Pracuje wg. kalendarza", "R2_109");
            DodajOpisPytania(lista, "Nagroda", "R2_110");
            DodajOpisPytania<DateTime>(lista, "Nagroda przyznana w okresie", "R2_111_Od", "R2_111_Do");
            DodajOpisPytania(lista, "Kara", "R2_112");
            DodajOpisPytania<DateTime>(lista, "Kara udzielona w okresie", "R2_113_Od", "R2_113_Do");
            DodajOpisPytania(lista, "Kod NFZ", "R2_114");
            DodajOpisPytania(lista, "Kod ubezpieczenia ZUS", "R2_117");
            // "0" and "1" are mapped to text, and any other non-blank value is shown unchanged.
            // The position of the default case does not affect matching.
            string dataWyrejestrowania = DajWartoscPytania("R2_118");
            if (dataWyrejestrowania != null)
            {
                string data;
                switch (dataWyrejestrowania)
                {
                    case "0":
                        data = "Data niewypełniona";
                        break;
                    default:
                        data = dataWyrejestrowania;
                        break;
                    case "1":
                        data = "Data wypełniona";
                        break;
                        
                }
                lista.Add(new Typy.KodOpis(DajTlumaczeniePytania("Brak daty wyrejestrowania z ZUS", 118), data));
            }
            string wybraneSkladniki = DajWartoscPytania("R2_119");
            if (wybraneSkladniki != null)
            {
                // Each line must split on '|' into exactly three parts: a name, a lower bound and
                // an upper bound. Lines with any other count are dropped, so "X|1" disappears
                // while "X||" is kept.
                var skladnikiDane = wybraneSkladniki
                    .Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(skl => new
                    {
                        skl,
                        sklIKategorieTab=skl.Split('|')
                    })
                    .Where(a => a.sklIKategorieTab.Length == 3)
                    .Select(a => new Tuple<string,string,string>(a.sklIKategorieTab[0], a.sklIKategorieTab[1], a.sklIKategorieTab[2]))
                    .ToList()
                    ;

                // Empty bounds are omitted, so "X|1|5" becomes "X od 1 do 5", "X||5" becomes "X do
                // 5" and "X||" becomes "X".
                var wyniki = skladnikiDane
                    .Select(skl => new { 
                        skl, 
                        kategoriaOd = (string.IsNullOrEmpty(skl.Item2) ? "": (" od "+skl.Item2))
                    })
                    .Select(a => new {
                        xAndKategoriaOd = a,
                        kategoriaDo = (string.IsNullOrEmpty(a.skl.Item3) ? "" : (" do " + a.skl.Item3))
                    })
                    .Select(a => a.xAndKategoriaOd.skl.Item1 + a.xAndKategoriaOd.kategoriaOd + a.kategoriaDo)
                    ;



                // An entry is added even when every line was dropped, and its text is then empty.
                lista.Add(new Typy.KodOpis(DajTlumaczeniePytania("Wybrane składniki płac", 119), string.Join(", ", wyniki)));
            }
            DodajOpisPytania<DateTime>(lista, "Data zmiany płac", "R2_120_Od", "R2_120_Do");
            DodajOpisPytania(lista, "Kod warunków szczególnych", "R2_123");
            DodajOpisPytania<DateTime>(lista, "Okres pracy w warunkach szczególnych", "R2_124_Od", "R2_124_Do");

            //Raport R3

            DodajOpisPytania(lista, "Rodzaj stażu pracy", "R3_201");
            // The R3 questions follow the same single-value and range rules as R1 and R2.
            DodajOpisPytania<int>(lista, "Przedział lat pracy", "R3_202_Od", "R3_202_Do");
            DodajOpisPytania<DateTime>(lista, "Przedział dat zmiany wymiaru", "R3_203_Od", "R3_203_Do");
            DodajOpisPytania<DateTime>(lista, "Przedział dat 1 zatr. u obecnego pracodawcy", "R3_204_Od", "R3_204_Do");

            // The caller gets an array built from the list, in the order the entries were
            // appended.
            return lista.ToArray();

        }


        /// <summary>
        /// Returns the Polish name unchanged unless the language is non-empty and not "PL"
        /// (compared case-insensitively via ToUpper), and the lookup for that language and number
        /// returns an object with non-empty trescPytania.
        /// </summary>
        private string DajTlumaczeniePytania(string nazwaPytania, int nrPytania)
        {
            string przetlum = nazwaPytania;
            if ((syJezyka.Length > 0) && (syJezyka.ToUpper() != "PL"))
            {
                KPRaportyDefPytaniaJez pytJez = KPRaportyDefPytaniaJez.DajObiekt(syJezyka, nrPytania);
                if ((pytJez != null) && (pytJez.trescPytania.Length > 0))
                {
                    przetlum = pytJez.trescPytania;
                }
            }
            return przetlum;
        }

        /// <summary>
        /// Appends an entry only when at least one end has a non-blank answer. Without a Do key the
        /// raw answer becomes the description. With one, the description is "od X", "do Y" or "od X
        /// do Y".
        /// </summary>
        private void DodajOpisPytania(List<Typy.KodOpis> listaOpisow, string nazwaPytania, string numerPytaniaOd, string numerPytaniaDo = null)
        {
            string od = DajWartoscPytania(numerPytaniaOd);
            string doo = null;
            if (numerPytaniaDo != null)
            {
                doo = DajWartoscPytania(numerPytaniaDo);
            }
            if (od != null || doo != null)
            {
                var opisKod = new Typy.KodOpis { Kod = nazwaPytania };

                if ((syJezyka.Length > 0) && (syJezyka.ToUpper() != "PL"))
                {
                    // The question number is taken after the first three characters and cut at the
                    // next underscore. "R2_116_Od" gives "116" and "R1_5" gives "5". int.Parse
                    // throws if what remains is not a number.
                    string nrPyt = numerPytaniaOd.Substring(3);
                    if (nrPyt.IndexOf('_') > 0)
                        nrPyt = nrPyt.Substring(0, nrPyt.IndexOf('_'));

                    KPRaportyDefPytaniaJez pytJez = KPRaportyDefPytaniaJez.DajObiekt(syJezyka, int.Parse(nrPyt));
                    if ((pytJez != null) && (pytJez.trescPytania.Length > 0))
                    {
                        opisKod.Kod = pytJez.trescPytania;
                    }
                }

                if (numerPytaniaDo != null)
                {
                    if (od != null)
                    {
                        opisKod.Opis = "od " + od;
                    }
                    if (doo != null)
                    {
                        // When only the upper end is set, Opis is still null here, and
                        // concatenating null with a string in C# yields just "do Y".
                        opisKod.Opis += (od != null ? " " : "") + "do " + doo;
                    }
                }
                else
                {
                    opisKod.Opis = od;
                }
                listaOpisow.Add(opisKod);
            }
        }

        /// <summary>
        /// Works like the untyped overload but uses parsed values, so unparsable answers count as
        /// absent. Set values are formatted by DajOpisWartosci.
        /// </summary>
        private void DodajOpisPytania<T>(List<Typy.KodOpis> listaOpisow, string nazwaPytania, string numerPytaniaOd, string numerPytaniaDo = null) where T : struct
        {
            T? od = DajWartoscPytania<T>(numerPytaniaOd);
            T? doo = null;
            if (numerPytaniaDo != null)
            {
                doo = DajWartoscPytania<T>(numerPytaniaDo);
            }
            if (od != null || doo != null)
            {
                var opisKod = new Typy.KodOpis { Kod = nazwaPytania };

                if ((syJezyka.Length > 0) && (syJezyka.ToUpper() != "PL"))
                {
                    string nrPyt = numerPytaniaOd.Substring(3);
                    if (nrPyt.IndexOf('_') > 0)
                        nrPyt = nrPyt.Substring(0, nrPyt.IndexOf('_'));

                    KPRaportyDefPytaniaJez pytJez = KPRaportyDefPytaniaJez.DajObiekt(syJezyka, int.Parse(nrPyt));
                    if ((pytJez != null) && (pytJez.trescPytania.Length > 0))
                    {
                        opisKod.Kod = pytJez.trescPytania;
                    }
                }

                if (numerPytaniaDo != null)
                {
                    if (od != null)
                    {
                        opisKod.Opis = "od " + DajOpisWartosci<T>(od.Value);
                    }
                    if (doo != null)
                    {
                        opisKod.Opis += (od != null ? " " : "") + "do " + DajOpisWartosci<T>(doo.Value);
                    }
                }
                else
                {
                    // od cannot be null here: without a Do key doo stays null, and the enclosing
                    // check required one of the two to be set.
                    opisKod.Opis = DajOpisWartosci<T>(od.Value);
                }
                listaOpisow.Add(opisKod);
            }
        }

        /// <summary>
        /// Dates become short date strings. Other types use ToString, and both follow the current
        /// culture, so a decimal 1234.5 may print as "1234,5" under a Polish culture.
        /// </summary>
        private string DajOpisWartosci<T>(T wartosc) where T : struct
        {
            if (typeof(T) == typeof(DateTime))
            {
                return ((DateTime)(object)wartosc).ToShortDateString();
            }
            else
            {
                return wartosc.ToString();
            }
        }
    }
}
