/*
 * Turns text codes into enum values for absence modes, absence duration, report actions, contract
 * kinds and working-hour kinds. Each method compares the input string with the code of each enum
 * member, in a fixed order, and returns the first member that matches. When nothing matches, all
 * methods but one throw FormatException; DajTypUmowy instead falls back to UmowaCywilnoprawna. The
 * methods share no state and can be called in any order, and three of them are extension methods
 * on string.
 */
using Infra.GarmeTor.XKP.StrukturyDanychKP;


namespace Infra.GarmeTor.XKP
{
    ///<summary>
    ///Parser enumeratorów na obiekty
    ///</summary>
    public static class KPEnumParser
    {
        ///<summary>
        ///Parser danych enuma z ciągu znaków
        ///</summary>
        ///<param name="trybUdzielenia">Ciąg reprezentujący typ zawierający kod określonego Enuma</param>
        ///<returns>Obiekt enum reprezentujący ciąg znaków podany na wejsciu</returns>
        public static TrybUdzieleniaAbsencjiEnum DajTrybUdzieleniaAbsencji(string trybUdzielenia)
        {
            // Every branch that does not throw assigns this, so it is always set before the
            // return.
            TrybUdzieleniaAbsencjiEnum tuae;

            // The checks run from top to bottom, so if two members ever returned the same code,
            // the one checked first would win. Input that matches no code throws. Nieokreslony is
            // returned only when its own code matches.
            if (trybUdzielenia == TrybUdzieleniaAbsencjiEnum.Oddelegowanie.DajKod())
                tuae = TrybUdzieleniaAbsencjiEnum.Oddelegowanie;
            
            else if (trybUdzielenia == TrybUdzieleniaAbsencjiEnum.Plan.DajKod())
                tuae = TrybUdzieleniaAbsencjiEnum.Plan;

            else if (trybUdzielenia == TrybUdzieleniaAbsencjiEnum.Wniosek.DajKod())
                tuae = TrybUdzieleniaAbsencjiEnum.Wniosek;

            else if (trybUdzielenia == TrybUdzieleniaAbsencjiEnum.Zadanie.DajKod())
                tuae = TrybUdzieleniaAbsencjiEnum.Zadanie;

            else if (trybUdzielenia == TrybUdzieleniaAbsencjiEnum.Nieokreslony.DajKod())
                tuae = TrybUdzieleniaAbsencjiEnum.Nieokreslony;

            else
                throw new System.FormatException("Wejsciowy ciag nie byl w popranym formacie");

            return tuae;
        }

        ///<summary>
        ///Parser danych enuma z ciągu znaków
        ///</summary>
        ///<param name="czasAbsencji">Ciąg reprezentujący typ zawierający kod określonego Enuma</param>
        ///<returns>Obiekt enum reprezentujący ciąg znaków podany na wejsciu</returns>
        public static CzasAbsencjiEnum DajCzasAbsencji(string czasAbsencji)
        {
            CzasAbsencjiEnum cae;

            // Only two durations are recognised here. Any other text, in any letter case that
            // differs from the code, throws FormatException.
            if (czasAbsencji == CzasAbsencjiEnum.Dzienna.Dajkod())
                cae = CzasAbsencjiEnum.Dzienna;

            else if (czasAbsencji == CzasAbsencjiEnum.Godzinowa.Dajkod())
                cae = CzasAbsencjiEnum.Godzinowa;

            else
                throw new System.FormatException("Wejsciowy ciag nie byl w popranym formacie");

            return cae;
        }

        /// <summary>
        /// This handles report actions. Only the codes of UtworzenieKonta and SkasowanieKonta are
        /// accepted, and any other code throws FormatException.
        /// </summary>
        public static EUslugiRaportAkcjaEnum DajEUslugiRaportAkcjaEnum(string akcjaKod)
        {
            EUslugiRaportAkcjaEnum eUslugiRaportAkcjaEnum;

            if (akcjaKod == EUslugiRaportAkcjaEnum.UtworzenieKonta.DajKod())
                eUslugiRaportAkcjaEnum = EUslugiRaportAkcjaEnum.UtworzenieKonta;
            else if (akcjaKod == EUslugiRaportAkcjaEnum.SkasowanieKonta.DajKod())
                eUslugiRaportAkcjaEnum = EUslugiRaportAkcjaEnum.SkasowanieKonta;
            else
                throw new System.FormatException("Wejsciowy ciag nie byl w popranym formacie");

            return eUslugiRaportAkcjaEnum;
        }

        /// <summary>
        /// Because this is an extension on string, callers can write kod.DajTypUmowyOPrace(). Only
        /// Podstawowa and Dodatkowa are recognised, and any other code throws.
        /// </summary>
        public static TypUmowyOPraceEnum DajTypUmowyOPrace(this string kod)
        {
            TypUmowyOPraceEnum typUmowyOPrace;

            if (kod == TypUmowyOPraceEnum.Podstawowa.DajKod())
                typUmowyOPrace = TypUmowyOPraceEnum.Podstawowa;
            else if (kod == TypUmowyOPraceEnum.Dodatkowa.DajKod())
                typUmowyOPrace = TypUmowyOPraceEnum.Dodatkowa;
            else
                throw new System.FormatException("Wejsciowy ciag nie byl w popranym formacie");

            return typUmowyOPrace;
        }

        public static TypUmowyEnum DajTypUmowy(this string kod)
        {
            TypUmowyEnum typ;

            // Unlike the other parsers, this one never throws. Any text that matches none of the
            // four listed codes becomes UmowaCywilnoprawna, whatever that text is.
            if (kod == TypUmowyEnum.UmowaOPrace.DajKod())
                typ = TypUmowyEnum.UmowaOPrace;
            else if (kod == TypUmowyEnum.UmowaZlecenie.DajKod())
                typ = TypUmowyEnum.UmowaZlecenie;
            else if (kod == TypUmowyEnum.UmowaODzielo.DajKod())
                typ = TypUmowyEnum.UmowaODzielo;
            else if (kod == TypUmowyEnum.Inne.DajKod())
                typ = TypUmowyEnum.Inne;
            else
                typ = TypUmowyEnum.UmowaCywilnoprawna;

            return typ;
        }

        public static RodzajGodzinPracyEnum DajRodzajGodzinPracy(this string kod)
        {
            RodzajGodzinPracyEnum typ;

            // Four kinds of working hours are recognised. Any other code throws FormatException,
            // so callers get no fallback member from this method.
            if (kod == RodzajGodzinPracyEnum.Podstawowe.DajKod())
                typ = RodzajGodzinPracyEnum.Podstawowe;
            else if (kod == RodzajGodzinPracyEnum.NadliczbowePlatne.DajKod())
                typ = RodzajGodzinPracyEnum.NadliczbowePlatne;
            else if (kod == RodzajGodzinPracyEnum.NadliczboweZaWolne.DajKod())
                typ = RodzajGodzinPracyEnum.NadliczboweZaWolne;
            else if (kod == RodzajGodzinPracyEnum.CzasGotowosci.DajKod())
                typ = RodzajGodzinPracyEnum.CzasGotowosci;
            else
                throw new System.FormatException("Wejsciowy ciag nie byl w popranym formacie");

            return typ;
        }
    }
}
