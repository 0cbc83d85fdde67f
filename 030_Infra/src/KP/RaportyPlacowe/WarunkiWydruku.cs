/*
 * Holds the conditions chosen for a payroll report print and turns them into label and text pairs
 * for a printed description. Most selectors are single-character codes. DajOpisWarunkow maps the
 * known codes to Polish text and falls back to the character itself for any other value.
 * UcWydrukSiatka reads UkladWydruku, PoziomSumowaniaOsoby, PoziomSumowaniaOkres, NrEwid and the
 * period to lay out its grid. Those fields therefore shape both the description and the grid
 * columns. Empty text filters are described as Wszystkie through DajOpisWartosci.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Infra.Typy;

using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Rejestr;

namespace Infra.KP.RaportyPlacowe
{
    public class WarunkiWydruku
    {
        public int NrRaportu { get; set; }
        /// <summary>
        /// Only the value 2 adds the organisational and contract filter lines to the description.
        /// </summary>
        public int Wariant { get; set; }
        public char RejestrLp { get; set; }
        public char GrupaUmow { get; set; }
        public char SumowanieWg { get; set; }
        /// <summary>
        /// The grid uses only the year and month of Od and Do to count its month columns. The
        /// description shows both as full short dates.
        /// </summary>
        public DateTime OkresZestawieniaOd { get; set; }
        public DateTime OkresZestawieniaDo { get; set; }
        /// <summary>
        /// Null means every payroll list. A non-null empty array produces an empty description
        /// rather than Wszystkie.
        /// </summary>
        public ListaPlacId[] ListyPlac { get; set; }

        /// <summary>
        /// When true, the description shows the balance currency and SymbolWaluty is ignored.
        /// </summary>
        public bool CzyWalutaBialansowa { get; set; }
        public string SymbolWaluty { get; set; }

        public string Zaklad { get; set; }
        public string MiejsceWyplaty { get; set; }
        /// <summary>
        /// The branch number is described only when a model is set here.
        /// </summary>
        public Nullable<short> NrDefModeluSO { get; set; }
        public Nullable<short> LpPozGaleziModeluSO { get; set; }
        public Nullable<short> LpPrezGaleziModeluSO { get; set; }

        public string SystemWynagradzania { get; set; }
        public string RodzajUmowy { get; set; }
        public Nullable<char> RodzajStanowisk { get; set; }
        public Nullable<char> RodzajEtatu { get; set; }
        public char TerminUmowy { get; set; }
        public char Niepelnosprawnosc { get; set; }

        public char KryteriumUporzadkowaniaOsob { get; set; }

        public char PoziomSumowaniaOsoby { get; set; }
        public char PoziomSumowaniaSkladniki { get; set; }
        /// <summary>
        /// Code N hides the month columns in layout A, leaving only the period total visible.
        /// </summary>
        public char PoziomSumowaniaOkres { get; set; }

        /// <summary>
        /// In layout A the rows hold components and the columns hold months. In layout B the rows
        /// hold months and the columns come from the report column definitions.
        /// </summary>
        public char UkladWydruku { get; set; }

        /// <summary>
        /// When set, the grid hides the Lp column.
        /// </summary>
        public Nullable<int> NrEwid { get; set; }


        /// <summary>
        /// Builds the pairs in a fixed order: report number, register, contract group, summing
        /// basis, period, lists and currency. Next come the variant-2 filters and the ordering
        /// criterion. When dodajOpisUkladuWydruku is true, the layout and the three summing levels
        /// follow. Each call returns a new array.
        /// </summary>
        public KodOpis[] DajOpisWarunkow(bool dodajOpisUkladuWydruku)
        {
            List<KodOpis> warunki = new List<KodOpis>();

            warunki.Add(new KodOpis("Numer raportu", this.NrRaportu.ToString()));

            string nazwa;
            switch (this.RejestrLp)
            {
                case 'P':
                    nazwa = "Umowy o pracę";
                    break;
                case 'C':
                    nazwa = "Umowy cywilnoprawne";
                    break;
                case 'W':
                    nazwa = "Wszystkie";
                    break;
                default:
                    // An unknown code falls back to its raw character, so the description still
                    // shows what was chosen.
                    nazwa = this.RejestrLp.ToString();
                    break;
            }
            warunki.Add(new KodOpis("Rejestr listy płac", nazwa));

            switch (this.GrupaUmow)
            {
                case 'P':
                    nazwa = "Podstawowe";
                    break;
                case 'D':
                    nazwa = "Dodatkowe";
                    break;
                case 'W':
                    nazwa = "Wszystkie";
                    break;
                default:
                    nazwa = this.GrupaUmow.ToString();
                    break;
            }
            warunki.Add(new KodOpis("Grupa umów", nazwa));

            switch (this.SumowanieWg)
            {
                case 'D':
                    nazwa = "Daty wypłaty";
                    break;
                case 'N':
                    nazwa = "Należnego miesiąca";
                    break;
                case 'O':
                    nazwa = "Obrachunkowo";
                    break;
                default:
                    nazwa = this.SumowanieWg.ToString();
                    break;
            }
            warunki.Add(new KodOpis("Sumowanie według", nazwa));


            // ToShortDateString follows the current culture, so this text depends on the machine's
            // regional settings.
            warunki.Add(new KodOpis("Okres zestawienia", this.OkresZestawieniaOd.ToShortDateString() + " - " + this.OkresZestawieniaDo.ToShortDateString()));

            if (this.ListyPlac == null)
                nazwa = "Wszystkie";
            else
                nazwa = String.Join(", ", this.ListyPlac.Select (l =>String.Format("{0:0000}/{1:00}/{2}", l.RokObrach, l.McObrach, l.NrListy)));
            warunki.Add(new KodOpis("Listy płac", nazwa));


            if (this.CzyWalutaBialansowa)
                nazwa = "Bilansowa";
            else
                nazwa = this.SymbolWaluty;
            warunki.Add(new KodOpis("Waluta", nazwa));

            // Any variant other than 2 skips straight to the ordering criterion.
            if (this.Wariant == 2)
            {
                
                warunki.Add(new KodOpis("Zakład", this.DajOpisWartosci(this.Zaklad)));
                warunki.Add(new KodOpis("Miejsce wypłaty", this.DajOpisWartosci(this.MiejsceWyplaty)));

                // The branch line appears only under a chosen model, so a branch set without a
                // model is not described.
                if (this.NrDefModeluSO != null)
                {
                    warunki.Add(new KodOpis("Model struktury org.", this.NrDefModeluSO.Value.ToString()));
                    if (this.LpPozGaleziModeluSO != null)
                        warunki.Add(new KodOpis("Gałąź modelu struktury org.", this.LpPozGaleziModeluSO.Value.ToString()));
                }


                warunki.Add(new KodOpis("System wynagradzania", this.DajOpisWartosci(this.SystemWynagradzania)));
                warunki.Add(new KodOpis("Rodzaj umowy", this.DajOpisWartosci(this.RodzajUmowy)));

                // An unset stanowisko or etat kind adds no line at all. The text filters differ:
                // they print Wszystkie when empty.
                if (this.RodzajStanowisk != null)
                {
                    // Switching on the nullable value matches the char cases directly, and the
                    // default prints the character itself.
                    switch (this.RodzajStanowisk)
                    {
                        case 'R':
                            nazwa = "Robotnicze";
                            break;
                        case 'N':
                            nazwa = "Nierobotnicze";
                            break;
                        case 'W':
                            nazwa = "Wszystkie";
                            break;
                        default:
                            nazwa = this.RodzajStanowisk.ToString();
                            break;
                    }

                    warunki.Add(new KodOpis("Rodzaj stanowisk", nazwa));
                }
                if (this.RodzajEtatu != null)
                {
                    switch (this.RodzajEtatu)
                    {
                        case 'P':
                            nazwa = "Pełne";
                            break;
                        case 'N':
                            nazwa = "Niepełne";
                            break;
                        case 'W':
                            nazwa = "Wszystkie";
                            break;
                        default:
                            nazwa = this.RodzajEtatu.ToString();
                            break;
                    }
                    warunki.Add(new KodOpis("Rodzaj etatu", nazwa));
                }

                // TerminUmowy is not nullable, so its line is always added in variant 2.
                switch (this.TerminUmowy)
                {

                    case 'B':
                        nazwa = "Bezterminowe";
                        break;
                    case 'T':
                        nazwa = "Terminowe";
                        break;
                    case 'W':
                        nazwa = "Wszystkie";
                        break;
                    default:
                        nazwa = this.TerminUmowy.ToString();
                        break;

                }
                warunki.Add(new KodOpis("Termin umowy", nazwa));


                // W means no restriction and adds no line. N gets the long text, and any other
                // code is printed as is.
                if (this.Niepelnosprawnosc != 'W')
                {
                    if (this.Niepelnosprawnosc == 'N')
                        nazwa = "Osoby z ważnym stopniem niepełnosprawności w okresie raportu";
                    else
                        nazwa = this.Niepelnosprawnosc.ToString();

                        warunki.Add(new KodOpis("Niepełnosprawność", nazwa));
                }



            }

            // The ordering criterion is described for every variant.
            switch (this.KryteriumUporzadkowaniaOsob)
            {
                case '1':
                    nazwa = "Miejsce wypłaty";
                    break;
                case '2':
                    nazwa = "Struktura organizacyjna";
                    break;
                case '3':
                    nazwa = "Rodzaj umowy";
                    break;
                default:
                    nazwa = this.KryteriumUporzadkowaniaOsob.ToString();
                    break;

            }
            warunki.Add(new KodOpis("Kryterium uporządkowania osób", nazwa));



            // When this is false, only the lines added above appear.
            if (dodajOpisUkladuWydruku)
            {
                switch (this.UkladWydruku)
                {
                    case 'A':
                        nazwa = "Składniki / Miesiące";
                        break;
                    case 'B':
                        nazwa = "Miesiące / Składniki"; 
                        break;
                    default:
                        nazwa = this.UkladWydruku.ToString();
                        break;
                }
                warunki.Add(new KodOpis("Układ wydruku", nazwa));

                switch (PoziomSumowaniaOsoby)
                {
                    case 'I':
                        nazwa = "Imienne";
                        break;
                    case 'Z':
                        nazwa = "Sumy zbiorcze na kryterium";
                        break;
                    default:
                        nazwa = this.PoziomSumowaniaOsoby.ToString();
                        break;
                }
                warunki.Add(new KodOpis("Poziom sumowania - osoby", nazwa));

                switch (PoziomSumowaniaSkladniki)
                {
                    case 'K':
                        nazwa = "Suma dla kolumny";
                        break;
                    case 'S':
                        nazwa = "Suma dla składnika";
                        break;
                    default:
                        nazwa = this.PoziomSumowaniaSkladniki.ToString();
                        break;
                }
                warunki.Add(new KodOpis("Poziom sumowania - składniki", nazwa));
                switch (PoziomSumowaniaOkres)
                {
                    case 'M':
                        nazwa = "Suma dla miesiąca";
                        break;
                    case 'N':
                        nazwa = "Narastająco";
                        break;
                    default:
                        nazwa = this.PoziomSumowaniaOkres.ToString();
                        break;
                }
                warunki.Add(new KodOpis("Poziom sumowania - okres", nazwa));

                
            }

            return warunki.ToArray();
        }


        /// <summary>
        /// Null and empty strings both mean no filter and read Wszystkie. Any other string,
        /// including whitespace, is returned unchanged.
        /// </summary>
        private string DajOpisWartosci(string wartosc)
        {
            if (wartosc == null || wartosc == "")
                return "Wszystkie";
            else
                return wartosc;
        }

    }
}
