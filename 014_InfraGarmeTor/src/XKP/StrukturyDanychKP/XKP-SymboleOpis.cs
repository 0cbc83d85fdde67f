/*
 * Defines fixed sets of symbol/description pairs used by the payroll and time-keeping code:
 * months, period and seniority units, rounding methods, cycle types, source-document types,
 * measure kinds, day kinds, deadline kinds and correction methods. Each set is a class derived
 * from SymbolOpis with a private constructor and predefined static members. Some members are
 * shared readonly instances; others are properties that build a new object on every read, so
 * reference comparison between two reads of those never matches. Most sets have a companion
 * ArrayList whose WyrazenieColumnExpression joins one iif term per item with "+", turning a stored
 * symbol column into its description. Two further types parse a day-month deadline code and keep
 * the accounting periods loaded from XOkresy, indexed by start and end date.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP

{
    /// <summary>
    /// Reprezentacja miesięcy w tablicach w formie symbolicznej
    /// </summary>
    public class MiesiacePL : SymbolOpis
    {
        /// <summary>
        /// Indeks miesiąca symbol wraz z opisem oraz związki pomiędzy nimi
        /// </summary>
        private readonly int symbolindex;
        /// <summary>
        /// Position of the month within the year: 1 for January through 12 for December, and 0 for
        /// the WszystkieMiesiace entry.
        /// </summary>
        public int SymbolIndex
        {
            get { return symbolindex; }
        }

        /// <summary>
        /// Ustalenie struktury
        /// </summary>
        /// <param name="symbolindex"></param>
        /// <param name="symbol"></param>
        /// <param name="opis"></param>
        private MiesiacePL(int symbolindex, string symbol, string opis) : base(symbol, opis)
        {
            this.symbolindex = symbolindex;
        }

        /// <summary>
        /// Index 0 with an empty symbol stands for all months together; it is left out of both
        /// MiesiacePLList and MiesiacePLSlownik, which hold only indexes 1 to 12.
        /// </summary>
        public static readonly MiesiacePL WszystkieMiesiace = new MiesiacePL(0, "", "wszystkie miesiące");

        /// <summary>
        /// Each month is one shared readonly instance, so code may compare months by reference as
        /// well as by symbol or index.
        /// </summary>
        public static readonly MiesiacePL Styczen = new MiesiacePL(1, "STY", "styczeń");
        public static readonly MiesiacePL Luty = new MiesiacePL(2, "LUTY", "luty");
        public static readonly MiesiacePL Marzec = new MiesiacePL(3, "MAR", "marzec");
        public static readonly MiesiacePL Kwiecien = new MiesiacePL(4, "KWIE", "kwiecień");
        public static readonly MiesiacePL Maj = new MiesiacePL(5, "MAJ", "maj");
        public static readonly MiesiacePL Czerwiec = new MiesiacePL(6, "CZER", "czerwiec");
        public static readonly MiesiacePL Lipiec = new MiesiacePL(7, "LIP", "lipiec");
        public static readonly MiesiacePL Sierpien = new MiesiacePL(8, "SIER", "sierpień");
        public static readonly MiesiacePL Wrzesien = new MiesiacePL(9, "WRZE", "wrzesień");
        public static readonly MiesiacePL Pazdziernik = new MiesiacePL(10, "PAZ", "październik");
        public static readonly MiesiacePL Listopad = new MiesiacePL(11, "LIST", "listopad");
        public static readonly MiesiacePL Grudzien = new MiesiacePL(12, "GRU", "grudzień");
    }




    /// <summary>
    /// Lista miesięcy
    /// </summary>
    public class MiesiacePLList : ArrayList
    {
        /// <summary>
        /// Fills the list with the twelve shared month instances in calendar order, so list
        /// position p holds the month whose SymbolIndex is p + 1.
        /// </summary>
        public MiesiacePLList()
        {
            Add(MiesiacePL.Styczen);
            Add(MiesiacePL.Luty);
            Add(MiesiacePL.Marzec);
            Add(MiesiacePL.Kwiecien);
            Add(MiesiacePL.Maj);
            Add(MiesiacePL.Czerwiec);
            Add(MiesiacePL.Lipiec);
            Add(MiesiacePL.Sierpien);
            Add(MiesiacePL.Wrzesien);
            Add(MiesiacePL.Pazdziernik);
            Add(MiesiacePL.Listopad);
            Add(MiesiacePL.Grudzien);
        }
    }


    /// <summary>
    /// Maps month numbers 1 to 12 to their descriptions; being a SortedDictionary, enumeration
    /// returns the keys in ascending order whatever order they were added in.
    /// </summary>
    public class MiesiacePLSlownik : SortedDictionary<int, string>
    {
        /// <summary>
        /// The keys are written out by hand rather than taken from SymbolIndex, so they must be
        /// kept in step with the month instances; a repeated key would make Add throw an
        /// ArgumentException here.
        /// </summary>
        public MiesiacePLSlownik()
        {
            Add(1, MiesiacePL.Styczen.Opis);
            Add(2, MiesiacePL.Luty.Opis);
            Add(3, MiesiacePL.Marzec.Opis);
            Add(4, MiesiacePL.Kwiecien.Opis);
            Add(5, MiesiacePL.Maj.Opis);
            Add(6, MiesiacePL.Czerwiec.Opis);
            Add(7, MiesiacePL.Lipiec.Opis);
            Add(8, MiesiacePL.Sierpien.Opis);
            Add(9, MiesiacePL.Wrzesien.Opis);
            Add(10, MiesiacePL.Pazdziernik.Opis);
            Add(11, MiesiacePL.Listopad.Opis);
            Add(12, MiesiacePL.Grudzien.Opis);
        }
    }

    /// <summary>
    /// Symbole jednostek wykorzystywanych w okresach
    /// </summary>
    public class JednostkaOkresu : SymbolOpis
    {
        private JednostkaOkresu(string symbol, string opis) : base(symbol, opis)
        {
        }

        /// <summary>
        /// Shared readonly instances; the symbols "M" and "T" are the values
        /// WyrazenieColumnExpression compares the JednostkaOkresu column against.
        /// </summary>
        public static readonly JednostkaOkresu Miesiac = new JednostkaOkresu("M", "miesiąc");
        public static readonly JednostkaOkresu Tydzien = new JednostkaOkresu("T", "tydzień");
    }


    /// <summary>
    /// Lista dostepnych jednostek okresu
    /// </summary>
    public class JednostkaOkresuList : ArrayList
    {
        /// <summary>
        /// The order of Add calls fixes the order of the iif terms in WyrazenieColumnExpression.
        /// </summary>
        public JednostkaOkresuList()
        {
            Add(JednostkaOkresu.Miesiac);
            Add(JednostkaOkresu.Tydzien);
        }

        /// <summary>
        /// Builds one iif term per unit and joins them with "+": for this list the result is "iif (
        /// JednostkaOkresu='M','miesiąc','')+iif ( JednostkaOkresu='T','tydzień','')". For a row
        /// holding "T" the first term yields an empty string and the second "tydzień", so their
        /// concatenation is the description; a value matching no symbol gives an empty string, and
        /// an empty list gives "".
        /// </summary>
        public string WyrazenieColumnExpression()
        {
            string res = "";

            int i = 0;
            foreach (JednostkaOkresu r in this)
            {
                res += "iif ( JednostkaOkresu='" + r.Symbol.ToString() + "','" + r.Opis + "','')";
                // The separator goes only between terms: with Count 2, i is 0 on the first pass so
                // "+" is added, and 1 on the second so nothing follows the last term.
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }
    }


    /// <summary>
    /// Symbole jednostek wykorzystywanych w wymiarach stażu
    /// </summary>
    public class JednostkaWymiaruStazu : SymbolOpis
    {
        private JednostkaWymiaruStazu(string symbol, string opis) : base(symbol, opis)
        {
        }

        /// <summary>
        /// Four shared instances; "M" here and JednostkaOkresu.Miesiac share the same symbol but
        /// are different objects with different descriptions.
        /// </summary>
        public static readonly JednostkaWymiaruStazu Procent = new JednostkaWymiaruStazu("%", "procent");
        public static readonly JednostkaWymiaruStazu Lata = new JednostkaWymiaruStazu("L", "lata");
        public static readonly JednostkaWymiaruStazu Miesiac = new JednostkaWymiaruStazu("M", "miesiące");
        public static readonly JednostkaWymiaruStazu Dzien = new JednostkaWymiaruStazu("D", "dni");
    }


    /// <summary>
    /// Lista dostepnych jednostek wymiaru stażu
    /// </summary>
    public class JednostkaWymiaruStazuList : ArrayList
    {
        public JednostkaWymiaruStazuList()
        {
            Add(JednostkaWymiaruStazu.Procent);
            Add(JednostkaWymiaruStazu.Lata);
            Add(JednostkaWymiaruStazu.Miesiac);
            Add(JednostkaWymiaruStazu.Dzien);
        }

        /// <summary>
        /// Same construction as the other WyrazenieColumnExpression methods, but the column name
        /// comes from the caller, e.g. nazwapola "Jedn" gives "iif ( Jedn='%','procent','')+..."
        /// with four terms. nazwapola is inserted as given, so it must be a valid column reference.
        /// </summary>
        public string WyrazenieColumnExpression(string nazwapola)
        {
            string res = "";

            int i = 0;
            foreach (JednostkaWymiaruStazu r in this)
            {
                res += "iif ( " + nazwapola + "='" + r.Symbol.ToString() + "','" + r.Opis + "','')";
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }
    }


    /// <summary>
    /// Kod terminu stosowany w rozliczeniu kosztów podróży służbowej
    /// jako dwa odzielne człony. Człon pierwszy żeoznacza liczbę dni
    /// drugi zaś symbol miesiąca
    /// </summary>
    public class KodTerminu 
    {
        /// <summary>
        /// A new code starts with day 1 and an empty month part, so Wartosc reads "01-" until the
        /// month part is set.
        /// </summary>
        private int skladowaDzien = 1;
        private string skladowaMiesiac = "";

        /// <summary>
        /// The private constructor leaves the two NowyObiekt factories as the only way to create a
        /// code.
        /// </summary>
        private KodTerminu()
        {
        }

        public int SkladowaDzien
        {
            get { return skladowaDzien; }
            set { skladowaDzien = value; }
        }

        public string SkladowaMiesiac
        {
            get { return skladowaMiesiac; }
            set { skladowaMiesiac = value; }
        }

        /// <summary>
        /// Text form "DD-MM": the day is always written with at least two digits, so day 5 with
        /// month part "AB" gives "05-AB", and day 123 gives "123-AB".
        /// </summary>
        public string Wartosc
        {
            get {return SkladowaDzien.ToString("00") + "-" + SkladowaMiesiac;}
            // The setter reads the day from the first two characters and the month part from
            // characters at positions 3 and 4. Tracing "07-AB": the day substring "07" converts to
            // 7, and "AB" becomes the month part. Tracing "7": PadLeft gives " 7", which
            // Convert.ToInt32 accepts as 7, while Substring(3, 2) on "7    " yields two spaces.
            // Each part has its own try, so a failure in one (null input, non-digits such as "X-")
            // leaves that part unchanged without stopping the other.
            set { try { SkladowaDzien = Convert.ToInt32(value.PadLeft(2).Substring(0, 2)); } catch { ; }
                      // PadRight(5) lets an input of up to five characters reach Substring(3, 2)
                      // without throwing; characters after position 4 are ignored.
                      try { SkladowaMiesiac = value.PadRight(5).Substring(3, 2); } catch { ; }
            }
        }

        public override string ToString()
        {
            return Wartosc;
        }

        /// <summary>
        /// Starts from the defaults (day 1, empty month part) and then parses the text, so any part
        /// the setter cannot read keeps its default value.
        /// </summary>
        public static KodTerminu NowyObiekt(string kodterminutxt)
        {
            KodTerminu res = new KodTerminu();
            res.Wartosc = kodterminutxt;
            return res;
        }

        /// <summary>
        /// Sets both parts directly with no parsing or range checking, so any integer and any
        /// string are accepted.
        /// </summary>
        public static KodTerminu NowyObiekt(int skladowadzien, string skladowamiesiac)
        {
            KodTerminu res = new KodTerminu();
            res.SkladowaDzien = skladowadzien;
            res.SkladowaMiesiac = skladowamiesiac;
            return res;
        }
    }


    /// <summary>
    /// Symbole metody zaokrąglenia
    /// </summary>
    public class MetodaZaokraglenia : SymbolOpis
    {
        private MetodaZaokraglenia(string symbol, string opis) : base(symbol, opis)
        {
        }

        /// <summary>
        /// The "no rounding" symbol is a one-character string holding the null character, not an
        /// empty string, so it differs from a blank column value. Each of these properties builds a
        /// new instance on every read.
        /// </summary>
        public static MetodaZaokraglenia BezZaokraglen {get { return new MetodaZaokraglenia(('\0').ToString(), "bez zaokrągleń");}}
        public static MetodaZaokraglenia Matematycznie {get { return new MetodaZaokraglenia("0", "matematycznie"); }}
        public static MetodaZaokraglenia ZawszeWGore {get { return new MetodaZaokraglenia("+", "zawsze w górę"); }}
        public static MetodaZaokraglenia ZawszeWDol {get { return new MetodaZaokraglenia("-", "zawsze w dół"); }}
    }


    /// <summary>
    /// Klasa dla listy metod zaokrąglenia
    /// </summary>
    public class MetodaZaokragleniaList : ArrayList
    {
        public MetodaZaokragleniaList()
        {
            Add(MetodaZaokraglenia.BezZaokraglen);
            Add(MetodaZaokraglenia.Matematycznie);
            Add(MetodaZaokraglenia.ZawszeWGore);
            Add(MetodaZaokraglenia.ZawszeWDol);
        }

        /// <summary>
        /// Produces the same iif chain over the MetodaZaokraglenia column with four terms; the
        /// first term compares against the null-character symbol.
        /// </summary>
        public string WyrazenieColumnExpression()
        {
            string res = "";

            int i = 0;
            foreach (MetodaZaokraglenia r in this)
            {
                res += "iif ( MetodaZaokraglenia='" + r.Symbol.ToString() + "','" + r.Opis + "','')";
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }
    }

    /// <summary>
    /// Struktura ramta dla informacji o okresie obrachunkowym 
    /// </summary>
    public class OkresObrachKP
    {
        private int idOkresO = 0;
        private DateTime dataOd;
        private DateTime dataDo;

        /// <summary>
        /// Returns the object itself, giving callers a property path that yields the whole period
        /// record.
        /// </summary>
        public OkresObrachKP OkresKP
        {
            get { return this; }
        }

        public int IdOkresO
        {
            get { return idOkresO; }
        }

        public DateTime DataOd
        {
            get { return dataOd; }
        }

        /// <summary>
        /// Returns "" for a start date equal to XKPConst.DataZerowa instead of a formatted date;
        /// any other date goes through XKPCustomFormat.ShortDate4Expression.
        /// </summary>
        public string DataOdShortString
        {
            get { if (dataOd != XKPConst.DataZerowa) return XKPCustomFormat.ShortDate4Expression(dataOd);
            return ""; }
        }

        public DateTime DataDo
        {
            get { return dataDo; }
        }

        public string DataDoShortString
        {
            get { if (dataDo != XKPConst.DataZerowa) return XKPCustomFormat.ShortDate4Expression(dataDo);
            return ""; }
        }


        /// <summary>
        /// Leaves IdOkresO at 0 and both dates at default(DateTime); PustyOkresObrach relies on
        /// this constructor to build the blank record.
        /// </summary>
        private OkresObrachKP()
        {
        }

        /// <summary>
        /// Copies the id and both dates out of the XOkresy object, which is why the loading loop
        /// can reuse one XOkresy instance for every row.
        /// </summary>
        public OkresObrachKP(XOkresy xokres)
        {
            idOkresO = xokres.okresO;
            dataOd = xokres.dataOd;
            dataDo = xokres.dataDo;
        }


        /// <summary>
        /// Builds a new blank period on every read rather than returning a shared one.
        /// </summary>
        public static OkresObrachKP PustyOkresObrach
        {
            get { return new OkresObrachKP(); }
        }
    }


    /// <summary>
    /// Keeps accounting periods in an ArrayList together with two SortedLists that map each start
    /// date and each end date to the period's list position. The stored position must equal the
    /// real index in the list, because the lookup methods feed it straight back into the indexer.
    /// </summary>
    public class OkresyObrachKPCollection : ArrayList
    {
        /// <summary>
        /// Both date indexes are created in the constructor before any Add, including for an empty
        /// collection, so Add and the lookups never meet a null index.
        /// </summary>
        private SortedList DataOdSorted;
        private SortedList DataDoSorted;

        /// <summary>
        /// With pustakolekcja true the collection stays empty, as Clone requires; otherwise
        /// position 0 gets a blank period and the loaded periods follow from position 1.
        /// </summary>
        public OkresyObrachKPCollection(bool pustakolekcja)
        {
            var sekwencja = 1;
            DataOdSorted = new SortedList();
            DataDoSorted = new SortedList();

            if (pustakolekcja) return;

            // rekord pusty
            this.Add(0, OkresObrachKP.PustyOkresObrach);

            // Loads every period row through XOkresy.DajWszystko into a typed data set and copies
            // each row into one reused XOkresy object before building the period.
            DSXOkresy ds = new DSXOkresy();
            XOkresy.DajWszystko(ds);

            // sekwencja starts at 1 because position 0 already holds the blank period. It is the
            // list position the next successful Add will use, so a skipped row leaves no gap in
            // the indexes.
            XOkresy xokres = new XOkresy();
            foreach (DSXOkresy.XOkresyRow r in ds.XOkresy.Rows)
            {
                xokres.okresO = r.OkresO;
                xokres.dataOd = r.DataOd;
                xokres.dataDo = r.DataDo;
                try
                {
                    // sekwencja is increased only after Add succeeds. If Add throws because a date
                    // is already indexed, the exception is swallowed and that period is skipped.
                    this.Add(sekwencja, new OkresObrachKP(xokres));
                    sekwencja++;
                }
                catch
                {
                }
            }

        }


        /// <summary>
        /// Typed access by list position. Assigning through the setter replaces the list entry
        /// only; the date indexes keep the dates of whatever was added at that position.
        /// </summary>
        public OkresObrachKP this[int index]
        {
            get { return (OkresObrachKP)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Adds in three steps so the two indexes and the list stay consistent. A start date
        /// already in DataOdSorted throws before anything changes. An end date already in
        /// DataDoSorted throws after the start date was indexed, so that entry is removed again
        /// before rethrowing. Only when both dates are indexed is the period appended.
        /// </summary>
        public void Add(int index, OkresObrachKP okresobrachkp)
        {
            DataOdSorted.Add(okresobrachkp.DataOd, index);
            try { DataDoSorted.Add(okresobrachkp.DataDo, index); }
            catch { DataOdSorted.Remove(okresobrachkp.DataOd); throw; }
            // base.Add appends at the end, so the caller's index is correct only if it equals
            // Count at the time of the call, as the constructor's sekwencja and Clone's counter
            // ensure.
            base.Add(okresobrachkp);
        }

        /// <summary>
        /// Appends without touching the date indexes, so an item added this way is not found by any
        /// of the date lookups.
        /// </summary>
        private void Add(Object value)
        {
            base.Add(value);
        }

        /// <summary>
        /// Builds an empty collection and re-adds every period with its current position,
        /// rebuilding both date indexes. The period objects themselves are shared with the source,
        /// not copied.
        /// </summary>
        public OkresyObrachKPCollection Clone()
        {
            OkresyObrachKPCollection res = new OkresyObrachKPCollection(true);

            // The counter matches each item's position in the source, which is also its position
            // in the new list, keeping the stored indexes valid.
            int i = 0;
            foreach (OkresObrachKP m in this)
            {
                res.Add(i, m);
                i++;
            }

            return res;
        }


        public OkresObrachKP WybierzOkresObrachWgDataOd(DateTime dataod)
        {
            // Looks up the exact DateTime, time of day included. A date not in the index makes the
            // SortedList return null, which Convert.ToInt32 turns into 0, so the element at
            // position 0 comes back (the blank period in a loaded collection); on an empty
            // collection the indexer throws.
            return this[Convert.ToInt32(this.DataOdSorted[dataod])];
        }


        public OkresObrachKP WybierzOkresObrachWgDataDo(DateTime datado)
        {
            // Same lookup as by start date, using the end-date index; a missing date likewise
            // resolves to position 0.
            return this[Convert.ToInt32(this.DataDoSorted[datado])];
        }


        /// <summary>
        /// Walks the periods in ascending start-date order and stops at the first whose range
        /// contains the date, both ends inclusive. The blank period's default start date sorts
        /// first, and it matches only when the date is that default value itself. On an empty index
        /// the loop never runs and null is returned.
        /// </summary>
        public OkresObrachKP WybierzOkresObrachNaDzien(DateTime data)
        {
            OkresObrachKP or = null;

            try
            {
                // Any exception during the walk is swallowed, and the method returns whatever
                // period was assigned last.
                foreach (DictionaryEntry r in DataOdSorted)
                {
                    or = this[Convert.ToInt32(r.Value)];
                    if ((or.DataOd <= data) && (data <= or.DataDo))
                        break;
                }
            }
            catch
            {
            }

            return or;
        }

    }


    /// <summary>
    /// Symbole płei
    /// </summary>
    public class Plec : SymbolOpis
    {
        private Plec(string symbol, string opis) : base(symbol, opis)
        {
        }

        /// <summary>
        /// Each read builds a new instance, so two reads of Kobieta are different objects with
        /// equal symbols.
        /// </summary>
        public static Plec Mezczyzna { get { return new Plec("M", "mężczyzna"); } }
        public static Plec Kobieta { get { return new Plec("K", "kobieta"); } }

        public static System.Collections.ArrayList PlecIList
        {
            get
            {
                // Lists Kobieta before Mezczyzna; the capacity of 2 matches the two items.
                return new ArrayList(2) { Kobieta, Mezczyzna };
            }
        }
    }


    /// <summary>
    /// Rodzaje cyklów okresów obrachunkowych
    /// </summary>
    public class RodzajCyklu : SymbolOpis
    {
        private RodzajCyklu(string symbol, string opis) : base(symbol, opis)
        {
        }

        public static readonly RodzajCyklu Kwartalny = new RodzajCyklu("K", "kwartalny");
        public static readonly RodzajCyklu Miesieczny = new RodzajCyklu("M", "miesięczny");
        public static readonly RodzajCyklu Roczny = new RodzajCyklu("R", "roczny");

    }

    /// <summary>
    /// Lista dostepnych rodzajów cyklu
    /// </summary>
    public class RodzajCykluList : ArrayList
    {
        /// <summary>
        /// Adds Miesieczny first even though Kwartalny is declared first; this order fixes both
        /// list order and the order of the iif terms.
        /// </summary>
        public RodzajCykluList()
        {
            Add(RodzajCyklu.Miesieczny);
            Add(RodzajCyklu.Kwartalny);
            Add(RodzajCyklu.Roczny);
        }

        /// <summary>
        /// Same iif chain over the RodzajCyklu column: three terms for "M", "K" and "R" in list
        /// order.
        /// </summary>
        public string WyrazenieColumnExpression()
        {
            string res = "";

            int i = 0;
            foreach (RodzajCyklu r in this)
            {
                res += "iif ( RodzajCyklu='" + r.Symbol.ToString() + "','" + r.Opis + "','')";
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }
    }


    /// <summary>
    /// Symbole z rodzajem dokumentu źródłowego
    /// </summary>
    public class RodzajDokumZrodl : SymbolOpis
    {
        private RodzajDokumZrodl(string symbol, string opis) : base(symbol, opis)
        {
        }

        /// <summary>
        /// Znajdź opis podany dla symbolu
        /// </summary>
        /// <param name="symbol">symbol dla którego należy znaleźć opis</param>
        /// <returns></returns>
        public static string OpisSymbolu(string symbol)
        {
            // Symbols not matched here, including null, give an empty description.
            if (symbol == Pusty.Symbol) return Pusty.Opis;
            // The comparisons run in this fixed order and the first match returns; symbols are
            // compared exactly, so "WU-e" does not match "WU".
            if (symbol == DelegacjaSluzbowa.Symbol) return DelegacjaSluzbowa.Opis;
            if (symbol == WniosekUrlop.Symbol) return WniosekUrlop.Opis;
            if (symbol == ZwolnChorob.Symbol) return ZwolnChorob.Opis;
            if (symbol == WniosekUrlopElektroniczny.Symbol) return WniosekUrlopElektroniczny.Opis;
            if (symbol == EZwolnChorob.Symbol) return EZwolnChorob.Opis;

            return "";
        }

        /// <summary>
        /// Pusty has an empty symbol and description; it is used by OpisSymbolu but not placed in
        /// RodzajDokumZrodlList.
        /// </summary>
        public static readonly RodzajDokumZrodl Pusty = new RodzajDokumZrodl("", "");
        public static readonly RodzajDokumZrodl DelegacjaSluzbowa = new RodzajDokumZrodl("DS", "delegacja służbowa");
        public static readonly RodzajDokumZrodl WniosekUrlop = new RodzajDokumZrodl("WU", "wniosek o urlop");
        /// <summary>
        /// Has the same description as WniosekUrlop; only the symbol tells the two apart.
        /// </summary>
        public static readonly RodzajDokumZrodl WniosekUrlopElektroniczny = new RodzajDokumZrodl("WU-e", "wniosek o urlop");
        public static readonly RodzajDokumZrodl ZwolnChorob = new RodzajDokumZrodl("ZUSZLA", "zwolnienie chorobowe");
        public static readonly RodzajDokumZrodl EZwolnChorob = new RodzajDokumZrodl("eZLA", "elektroniczne zwolnienie chorobowe");
    }


    public class RodzajDokumZrodlList : ArrayList
    {
        /// <summary>
        /// Holds four of the six source-document types: Pusty and WniosekUrlopElektroniczny are not
        /// added, so the expression from this list turns "WU-e" into an empty string, while
        /// OpisSymbolu still returns its description.
        /// </summary>
        public RodzajDokumZrodlList()
        {
            Add(RodzajDokumZrodl.DelegacjaSluzbowa);
            Add(RodzajDokumZrodl.WniosekUrlop);
            Add(RodzajDokumZrodl.ZwolnChorob);
            Add(RodzajDokumZrodl.EZwolnChorob);
        }

        /// <summary>
        /// Unlike most other lists, the column name is supplied by the caller and the terms are
        /// written as "iif(" without a space; e.g. columnname "Rodzaj" gives four terms starting
        /// with "iif(Rodzaj='DS','delegacja służbowa','')".
        /// </summary>
        public string WyrazenieColumnExpression(string columnname)
        {
            string res = "";

            int i = 0;
            foreach (RodzajDokumZrodl r in this)
            {
                res += "iif(" + columnname + "='" + r.Symbol + "','" + r.Opis + "','')";
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }
    }


    /// <summary>
    /// Symbole rodzajów miar ewidencji
    /// </summary>
    public class RodzajMiaryEwid : SymbolOpis
    {

        private RodzajMiaryEwid(string symbol, string opis) : base(symbol, opis)
        {
        }

        /// <summary>
        /// Each property builds a new instance on every read; the lists below therefore hold their
        /// own objects rather than shared ones.
        /// </summary>
        public static RodzajMiaryEwid Czas { get { return new RodzajMiaryEwid("C", "Czas"); } }
        public static RodzajMiaryEwid Ilosc { get { return new RodzajMiaryEwid("I", "Ilość"); } }
        public static RodzajMiaryEwid Liczba { get { return new RodzajMiaryEwid("L", "Liczba"); } }
        public static RodzajMiaryEwid Procent { get { return new RodzajMiaryEwid("P", "Procent"); } }
        public static RodzajMiaryEwid Wartosc { get { return new RodzajMiaryEwid("W", "Wartość"); } }
    }


    /// <summary>
    /// Listy dla określania jaki element słownika związanyc z miarami jest wymagany dla składników
    /// niektórzy z metod zawierają w nazwie kod typu składnika
    /// zapis jest celowy, w celu zwiększenia czytelności kodu
    /// </summary>
    public abstract class RodzajMiaryEwidLista : ArrayList
    {

        /// <summary>
        /// Listy miar dla poszczególnych typów składników
        /// </summary>
        public static readonly RodzajMiaryEwidAbsencjeLista DlaSkladnikaAbsencja = new RodzajMiaryEwidAbsencjeLista();
        /// <summary>
        /// One shared instance per list is created once when the type is initialised. These are
        /// ordinary mutable ArrayLists, so a change made by any caller is seen by every other user
        /// of the same field.
        /// </summary>
        public static readonly RodzajMiaryEwidDelegacjeLista DlaSkladnikaDelegacja = new RodzajMiaryEwidDelegacjeLista();
        public static readonly RodzajMiaryEwidCzasLista DlaSkladnikaCzas = new RodzajMiaryEwidCzasLista();
        public static readonly RodzajMiaryEwidPozyczkiLista DlaSkladnikePozyczka = new RodzajMiaryEwidPozyczkiLista();
        public static readonly RodzajMiaryEwidRodzinneLista DlaSkladnikaRodzinne = new RodzajMiaryEwidRodzinneLista();
        public static readonly RodzajMiaryEwidPlacoweLista DlaSkladnikaPlacowy = new RodzajMiaryEwidPlacoweLista();
        public static readonly RodzajMiaryEwidProcubezpieczLista DlaSkladnikaProcentUbezp = new RodzajMiaryEwidProcubezpieczLista();
        public static readonly RodzajMiaryEwidChoroboweLista DlaSkladnikaChorobowe = new RodzajMiaryEwidChoroboweLista();


        /// <summary>
        /// Pobranie kolekcji wykorzystywanej przez dany typ składnika
        /// </summary>
        /// <param name="typskladnika">typ składnika stosowany w systemie dla danego elementu</param>
        /// <returns></returns>
        public static RodzajMiaryEwidLista PobierzKolekcjeWgTypuSkladnika(string typskladnika)
        {
            // Delegates the choice of list to the entry of TypSlownikaSklPlac.ListaTypow for the
            // given type code and returns the list that entry exposes.
            return TypSlownikaSklPlac.ListaTypow[typskladnika].RodzajeMiaryDlaTypuSkladnika;
        }

        /// <summary>
        /// Same iif chain over the RodzajMiaryEw column, with one term for each measure in the
        /// list; an empty list gives "".
        /// </summary>
        public string WyrazenieColumnExpression()
        {
            string res = "";

            int i = 0;
            foreach (RodzajMiaryEwid r in this)
            {
                res += "iif ( RodzajMiaryEw='" + r.Symbol.ToString() + "','" + r.Opis + "','')";
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }

    }


    /// <summary>
    /// Pełna lista wszystkich miar - dla składników płacowych używana również
    /// </summary>
    public class RodzajMiaryEwidPelnaLista : RodzajMiaryEwidLista
    {
        /// <summary>
        /// Contains all five measures in the order C, I, L, P, W.
        /// </summary>
        public RodzajMiaryEwidPelnaLista()
        {
            Add(RodzajMiaryEwid.Czas);
            Add(RodzajMiaryEwid.Ilosc);
            Add(RodzajMiaryEwid.Liczba);
            Add(RodzajMiaryEwid.Procent);
            Add(RodzajMiaryEwid.Wartosc);
        }
    }

    /// <summary>
    /// Specjalizacje list dla rodzajów składników
    /// </summary>
    public class RodzajMiaryEwidAbsencjeLista : RodzajMiaryEwidLista
    {
        public RodzajMiaryEwidAbsencjeLista()
        {
            Add(RodzajMiaryEwid.Ilosc);
        }
    }


    public class RodzajMiaryEwidDelegacjeLista : RodzajMiaryEwidLista
    {
        public RodzajMiaryEwidDelegacjeLista()
        {
            Add(RodzajMiaryEwid.Ilosc);
        }
    }


    public class RodzajMiaryEwidCzasLista : RodzajMiaryEwidLista
    {
        public RodzajMiaryEwidCzasLista()
        {
            Add(RodzajMiaryEwid.Czas);
        }
    }


    public class RodzajMiaryEwidPozyczkiLista : RodzajMiaryEwidLista
    {
        public RodzajMiaryEwidPozyczkiLista()
        {
            Add(RodzajMiaryEwid.Procent);
            Add(RodzajMiaryEwid.Wartosc);
        }
    }


    public class RodzajMiaryEwidRodzinneLista : RodzajMiaryEwidLista
    {
        public RodzajMiaryEwidRodzinneLista()
        {
            Add(RodzajMiaryEwid.Wartosc);
        }
    }


    /// <summary>
    /// Adds nothing itself: the base constructor runs first and supplies all five measures, so the
    /// wage list equals the full list.
    /// </summary>
    public class RodzajMiaryEwidPlacoweLista : RodzajMiaryEwidPelnaLista
    {
        public RodzajMiaryEwidPlacoweLista()
        {
        }
    }


    public class RodzajMiaryEwidProcubezpieczLista : RodzajMiaryEwidLista
    {
        public RodzajMiaryEwidProcubezpieczLista()
        {
            Add(RodzajMiaryEwid.Procent);
        }
    }


    public class RodzajMiaryEwidChoroboweLista : RodzajMiaryEwidLista
    {
        public RodzajMiaryEwidChoroboweLista()
        {
            Add(RodzajMiaryEwid.Wartosc);
        }
    }


    /// <summary>
    /// Rodzaje stanowiska służb
    /// </summary>
    public class RodzajStanowiskaSluzb : SymbolOpis
    {
        /// <summary>
        /// The only public constructor among these symbol classes; RodzajStanowiskaSluzb has no
        /// predefined members, and its two values are created inside the list.
        /// </summary>
        public RodzajStanowiskaSluzb(string symbol, string opis)
            : base(symbol, opis)
        {
        }
    }


    /// <summary>
    /// Lista dostpnych rodzajów stanowisk służb
    /// </summary>
    public class RodzajStanowiskaSluzbLista : ArrayList
    {

        /// <summary>
        /// Each list builds its own two instances, so items from two separate lists are never the
        /// same objects.
        /// </summary>
        public RodzajStanowiskaSluzbLista()
        {
            Add(new RodzajStanowiskaSluzb("N", "Nierobotnicze"));
            Add(new RodzajStanowiskaSluzb("R", "Robotnicze"));
        }


        /// <summary>
        /// Same iif chain over the RodzajStPr column, giving "iif (
        /// RodzajStPr='N','Nierobotnicze','')+iif ( RodzajStPr='R','Robotnicze','')".
        /// </summary>
        public string WyrazenieColumnExpression()
        {
            string res = "";

            int i = 0;
            foreach (RodzajStanowiskaSluzb r in this)
            {
                res += "iif ( RodzajStPr='" + r.Symbol.ToString() + "','" + r.Opis + "','')";
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }
    }


    /// <summary>
    /// Rodzaje stawek systemu płacy
    /// </summary>
    public class RodzajStawkiSystemuPlacy : SymbolOpis
    {
        private RodzajStawkiSystemuPlacy(string symbol, string opis)
            : base(symbol, opis)
        {
        }

        /// <summary>
        /// New instance per read, like the other property-based sets.
        /// </summary>
        public static RodzajStawkiSystemuPlacy StawkaMiesieczna { get { return new RodzajStawkiSystemuPlacy("M", "stawka miesięczna"); } }
        public static RodzajStawkiSystemuPlacy StawkaGodzinowa { get { return new RodzajStawkiSystemuPlacy("G", "stawka godzinowa"); } }
        public static RodzajStawkiSystemuPlacy StawkaInne { get { return new RodzajStawkiSystemuPlacy("I", "inne"); } }
    }


    /// <summary>
    /// Lista dostępnych rodzajów stawek systemu płacy
    /// </summary>
    public class RodzajStawkiSystemuPlacyLista : ArrayList
    {
        public RodzajStawkiSystemuPlacyLista()
        {
            Add(RodzajStawkiSystemuPlacy.StawkaMiesieczna);
            Add(RodzajStawkiSystemuPlacy.StawkaGodzinowa);
            Add(RodzajStawkiSystemuPlacy.StawkaInne);
        }

        /// <summary>
        /// Same iif chain over the RodzajStawki column, three terms for "M", "G" and "I".
        /// </summary>
        public string WyrazenieColumnExpression()
        {
            string res = "";

            int i = 0;
            foreach (RodzajStawkiSystemuPlacy r in this)
            {
                res += "iif ( RodzajStawki='" + r.Symbol.ToString() + "','" + r.Opis + "','')";
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }
    }


    /// <summary>
    /// Słownik rodzajów świąt
    /// </summary>
    public class RodzajSwieta : SymbolOpis
    {
        private RodzajSwieta(string symbol, string opis) : base(symbol, opis)
        {
        }

        public static readonly RodzajSwieta Branzowe = new RodzajSwieta("SB", "branżowe");
        public static readonly RodzajSwieta Ruchome = new RodzajSwieta("SR", "ruchome");
        /// <summary>
        /// Unlike the other two holiday kinds, Stale is not readonly and can be reassigned;
        /// RodzajDnia.SwietoStale copies its symbol and description when RodzajDnia is initialised,
        /// so a later reassignment does not reach it.
        /// </summary>
        public static RodzajSwieta Stale = new RodzajSwieta("SS", "stałe");
    }


    /// <summary>
    /// Lista dostepnych rodzajów świąt
    /// </summary>
    public class RodzajSwietaList : ArrayList
    {
        public RodzajSwietaList()
        {
            Add(RodzajSwieta.Branzowe);
            Add(RodzajSwieta.Ruchome);
            Add(RodzajSwieta.Stale);
        }

        /// <summary>
        /// Same iif chain over the RodzajSwieta column, three terms for "SB", "SR" and "SS".
        /// </summary>
        public string WyrazenieColumnExpression()
        {
            string res = "";

            int i = 0;
            foreach (RodzajSwieta r in this)
            {
                res += "iif ( RodzajSwieta='" + r.Symbol.ToString() + "','" + r.Opis + "','')";
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }

    }

    /// <summary>
    /// Symbole reprezentujące daty 
    /// </summary>
    public class RodzajDnia : SymbolOpis
    {
        private RodzajDnia(string symbol, string opis) : base(symbol, opis)
        {
        }

        /// <summary>
        /// Maps a symbol back to its shared RodzajDnia instance by exact string equality, so "S"
        /// and "SB" never match each other. A symbol not listed here, including null, returns null,
        /// and callers must check for it.
        /// </summary>
        public static RodzajDnia RodzajDniaSymbol(string symbol)
        {
            if (symbol == Niedziela.symbol) return Niedziela;
            if (symbol == Roboczy.symbol) return Roboczy;
            if (symbol == Swieto.symbol) return Swieto;
            if (symbol == SwietoBranzowe.symbol) return SwietoBranzowe;
            if (symbol == SwietoRuchome.symbol) return SwietoRuchome;
            if (symbol == SwietoStale.symbol) return SwietoStale;
            if (symbol == Wolny.symbol) return Wolny;
            if (symbol == WolnyZaNiedziele.symbol) return WolnyZaNiedziele;
            if (symbol == WolnyZaSwieto.symbol) return WolnyZaSwieto;

            return null;
        }

        public static readonly RodzajDnia Niedziela = new RodzajDnia("N", "niedziela");
        public static readonly RodzajDnia Roboczy = new RodzajDnia("R", "roboczy");
        public static readonly RodzajDnia Swieto = new RodzajDnia("S", "święto");
        /// <summary>
        /// The three holiday day kinds reuse the RodzajSwieta symbols "SB", "SR" and "SS" and
        /// prefix their descriptions with "święto ", e.g. "święto branżowe".
        /// </summary>
        public static readonly RodzajDnia SwietoBranzowe = new RodzajDnia(RodzajSwieta.Branzowe.Symbol, "święto " + RodzajSwieta.Branzowe.Opis);
        public static readonly RodzajDnia SwietoRuchome = new RodzajDnia(RodzajSwieta.Ruchome.Symbol, "święto " + RodzajSwieta.Ruchome.Opis);
        public static RodzajDnia SwietoStale = new RodzajDnia(RodzajSwieta.Stale.Symbol, "święto " + RodzajSwieta.Stale.Opis);
        public static readonly RodzajDnia Wolny = new RodzajDnia("W", "wolny");
        public static readonly RodzajDnia WolnyZaSwieto = new RodzajDnia("WS", "wolny za święto");
        public static readonly RodzajDnia WolnyZaNiedziele = new RodzajDnia("WN", "wolny za niedziele");

    }

    /// <summary>
    /// Lista dostepnych rodzajów dni
    /// </summary>
    public class RodzajDniaList : ArrayList
    {
        /// <summary>
        /// The private constructor leaves the two static methods as the only way to get a list.
        /// </summary>
        private RodzajDniaList()
        {
        }

        /// <summary>
        /// Pełen zestaw dni zdefiniowany w systemie z możliwością ich załadowania na aktualnie istanijąca kolekcję lub utworzenie nowej
        /// </summary>
        /// <returns></returns>
        public static RodzajDniaList RodzajDniaListPelna(RodzajDniaList lista)
        {
            // A null argument gets a new list; a list passed in is cleared and refilled, so the
            // caller's own instance is returned with its earlier contents gone.
            if (lista == null) lista = new RodzajDniaList();
            lista.Clear();

            // The full set has eight kinds; the general Swieto ("S") is not among them even though
            // RodzajDniaSymbol recognises it, so the column expression from this list maps "S" to
            // an empty string.
            lista.Add(RodzajDnia.Niedziela);
            lista.Add(RodzajDnia.Roboczy);
            lista.Add(RodzajDnia.SwietoBranzowe);
            lista.Add(RodzajDnia.SwietoRuchome);
            lista.Add(RodzajDnia.SwietoStale);
            lista.Add(RodzajDnia.Wolny);
            lista.Add(RodzajDnia.WolnyZaNiedziele);
            lista.Add(RodzajDnia.WolnyZaSwieto);

            return lista;
        }


        /// <summary>
        /// Dni zdefiniowane dla dokumentacji Pracodawcy
        /// </summary>
        public static RodzajDniaList RodzajDniaListNRW(RodzajDniaList lista)
        {
            // Same reuse-or-create rule as the full list, but only the five non-holiday kinds are
            // added.
            if (lista == null) lista = new RodzajDniaList();
            lista.Clear();
            lista.Add(RodzajDnia.Niedziela);
            lista.Add(RodzajDnia.Roboczy);
            lista.Add(RodzajDnia.Wolny);
            lista.Add(RodzajDnia.WolnyZaNiedziele);
            lista.Add(RodzajDnia.WolnyZaSwieto);

            return lista;
        }


        /// <summary>
        /// Same iif chain over the RodzajDnia column, one term for each day kind currently in the
        /// list.
        /// </summary>
        public string WyrazenieColumnExpression()
        {
            string res = "";

            int i = 0;
            foreach (RodzajDnia r in this)
            {
                res += "iif ( RodzajDnia='" + r.Symbol.ToString() + "','" + r.Opis + "','')";
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }
    }


    /// <summary>
    /// Zestaw rodzaj terminów dla KP
    /// </summary>
    public class RodzajTerminuKP : SymbolOpis
    {
        private RodzajTerminuKP(string symbol, string opis) : base(symbol, opis)
        {
        }

        /// <summary>
        /// Nie ustalono akcji, czyli wszystkie operacje
        /// </summary>
        public static RodzajTerminuKP Niewypelniony { get { return new RodzajTerminuKP("", "wszystkie rodzaje operacji"); } }
        /// <summary>
        /// New instance per read; the Niewypelniony member above has an empty symbol, matching a
        /// blank AkcjaTermin value.
        /// </summary>
        public static RodzajTerminuKP Wyplata { get { return new RodzajTerminuKP("wyplata", "wypłata"); } }
    }


    /// <summary>
    /// Zestaw predefiniowany metod wyliczenia terminu płatności
    /// </summary>
    public class RodzajTerminuKPLista : ArrayList
    {
        /// <summary>
        /// The base list holds only Wyplata.
        /// </summary>
        public RodzajTerminuKPLista()
        {
            Add(RodzajTerminuKP.Wyplata);
        }

        /// <summary>
        /// Same iif chain over the AkcjaTermin column; for the base list it has one term and no
        /// "+".
        /// </summary>
        public string WyrazenieColumnExpression()
        {
            string res = "";

            int i = 0;
            foreach (RodzajTerminuKP r in this)
            {
                res += "iif ( AkcjaTermin='" + r.Symbol.ToString() + "','" + r.Opis + "','')";
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }

    }


    public class RodzajTerminuKPPelnaLista : RodzajTerminuKPLista
    {
        /// <summary>
        /// The base constructor runs first, so the full list is Wyplata followed by Niewypelniony,
        /// and its expression also turns an empty AkcjaTermin into "wszystkie rodzaje operacji".
        /// </summary>
        public RodzajTerminuKPPelnaLista()
        {
            Add(RodzajTerminuKP.Niewypelniony);
        }
    }


    /// <summary>
    /// Zestaw rodzaj terminów dla KP
    /// </summary>
    public class RodzajTerminuMiesiac : SymbolOpis
    {
        private RodzajTerminuMiesiac(string symbol, string opis) : base(symbol, opis)
        {
        }

        /// <summary>
        /// Two month choices as new instances per read, symbols "BM" and "NM".
        /// </summary>
        public static RodzajTerminuMiesiac BiezacyMiesiac { get { return new RodzajTerminuMiesiac("BM", "bieżący miesiąc"); } }
        public static RodzajTerminuMiesiac NastepnyMiesiac { get { return new RodzajTerminuMiesiac("NM", "następny miesiąc"); } }
    }


    /// <summary>
    /// Zestaw predefiniowany metod wyliczenia terminu płatności
    /// </summary>
    public class RodzajTerminuMiesiacLista : ArrayList
    {
        /// <summary>
        /// This list has no WyrazenieColumnExpression, unlike most other lists in this namespace.
        /// </summary>
        public RodzajTerminuMiesiacLista()
        {
            Add(RodzajTerminuMiesiac.BiezacyMiesiac);
            Add(RodzajTerminuMiesiac.NastepnyMiesiac);
        }
    }


    /// <summary>
    /// Symbole sposobów korekty
    /// </summary>
    public class SposobKorekty : SymbolOpis
    {
        private SposobKorekty(string symbol, string opis) : base(symbol, opis)
        {
        }

        /// <summary>
        /// New instance per read; the symbols are the digit strings "0", "1" and "2", not numbers.
        /// </summary>
        public static SposobKorekty BezKorekty { get { return new SposobKorekty("0", "bez korekty"); } }
        public static SposobKorekty ProporcjaGodzinRob { get { return new SposobKorekty("1", "proporcja godzin roboczych"); } }
        public static SposobKorekty ProporcjaDniKalend { get { return new SposobKorekty("2", "proporcja dni kalendarzowych"); } }
    }


    /// <summary>
    /// Lista zdefiniowanych sposobów korekty
    /// </summary>
    public class SposobKorektyList : ArrayList
    {
        public SposobKorektyList()
        {
            Add(SposobKorekty.BezKorekty);
            Add(SposobKorekty.ProporcjaGodzinRob);
            Add(SposobKorekty.ProporcjaDniKalend);
        }

        /// <summary>
        /// Same iif chain over the SposobKorekty column, three terms for "0", "1" and "2".
        /// </summary>
        public string WyrazenieColumnExpression()
        {
            string res = "";

            int i = 0;
            foreach (SposobKorekty r in this)
            {
                res += "iif ( SposobKorekty='" + r.Symbol.ToString() + "','" + r.Opis + "','')";
                if (i + 1 < this.Count) res += "+";
                i++;
            }

            return res;
        }

    }



    /// <summary>
    /// Zestaw symboli sposobów określania wymaru stażu
    /// </summary>
    public class SposobUstaleniaWymiaruStazu : SymbolOpis
    {
        private SposobUstaleniaWymiaruStazu(string symbol, string opis) : base(symbol, opis)
        {
        }

        /// <summary>
        /// Three methods with digit-string symbols "1", "2" and "3", each built anew on every read;
        /// this set has no companion list class.
        /// </summary>
        public static SposobUstaleniaWymiaruStazu PierwszyDzienMiesiaca { get { return new SposobUstaleniaWymiaruStazu("1", "pierwszy dzień miesiąca"); } }
        public static SposobUstaleniaWymiaruStazu OstatniDzienMiesiaca { get { return new SposobUstaleniaWymiaruStazu("2", "ostatni dzień miesiąca"); } }
        public static SposobUstaleniaWymiaruStazu DzienZmiany { get { return new SposobUstaleniaWymiaruStazu("3", "dzień zmiany"); } }
    }

    

}
