using System;
using System.Collections.Generic;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ słownika składnika płacowego KadrywPlace (struktura danych)
    /// Typ e istotny w definiowaniu wariantów złożeń do rozliczenia składnika implicite
    /// </summary>
    public class TypSlownikaSklPlac:SymbolOpis
    {
        /// <summary>
        /// Opis dla basisu - np. (odpowiadający za nagłówek kolumny <i>RodzajMiaryEwid_LP_1</i> na tabelce
        /// </summary>
        public string OpisBasis="";

        /// <summary>
        /// Sprawia, że typ nie może być sam zobiektyfikowany - tylko statycznie
        /// </summary>
        /// <param name="symbol">Symbol typu składnika płacowego</param>
        /// <param name="opis">Opis typu składnika płacowego</param>
        /// <param name="opisbasis">Opis używany w odniesieniu basis</param>
        private TypSlownikaSklPlac(string symbol,string opis,string opisbasis):base(symbol,opis)
        {
            // The symbol picks the allowed measure kinds. A symbol outside A, D, E, P, R, S, U and
            // Z leaves RodzajeMiaryDlaTypuSkladnika null.
            OpisBasis = opisbasis;
            switch(symbol)
            {
                case "A": RodzajeMiaryDlaTypuSkladnika = RodzajMiaryEwidLista.DlaSkladnikaAbsencja; break;
                case "D":RodzajeMiaryDlaTypuSkladnika = RodzajMiaryEwidLista.DlaSkladnikaDelegacja;break;
                case "E":RodzajeMiaryDlaTypuSkladnika = RodzajMiaryEwidLista.DlaSkladnikaCzas;break;
                case "P":RodzajeMiaryDlaTypuSkladnika = RodzajMiaryEwidLista.DlaSkladnikePozyczka;break;
                case "R":RodzajeMiaryDlaTypuSkladnika = RodzajMiaryEwidLista.DlaSkladnikaRodzinne;break;
                case "S":RodzajeMiaryDlaTypuSkladnika = RodzajMiaryEwidLista.DlaSkladnikaPlacowy;break;
                case "U":RodzajeMiaryDlaTypuSkladnika = RodzajMiaryEwidLista.DlaSkladnikaProcentUbezp;break;
                case "Z":RodzajeMiaryDlaTypuSkladnika = RodzajMiaryEwidLista.DlaSkladnikaChorobowe;break;
            }
        }// TypSlownikaSkladnikiPlacowego

        /// <summary>
        /// Lista dozwolonych do użycia rodzajów miar
        /// </summary>
        public readonly RodzajMiaryEwidLista RodzajeMiaryDlaTypuSkladnika;

        // -------------------------------------------------
        // Statyczny obiekt inicjacyjny
        // SortedList inicjacyjny
        // Właściwość wydobywająca SortedList inicjacyjny w postacji tablicy
        static SortedList<string,TypSlownikaSklPlac> InitListaTypow()
        {
            // LiczbaTypow is declared before ListaTypow, so its static initializer has already set
            // it to 8 when this method runs. Moving the declaration below ListaTypow would give a
            // capacity of 0. The list would still grow, but ListaTypowArray depends on the count
            // being right.
            SortedList<string,TypSlownikaSklPlac> lista = new SortedList<string,TypSlownikaSklPlac>(LiczbaTypow);
            TypSlownikaSklPlac typsklpl;
            typsklpl = Absencja;
            // SortedList.Add throws on a duplicate key, so each type needs its own symbol. The
            // list orders entries by symbol, not by the order they are added.
            lista.Add(typsklpl.Symbol, typsklpl);
            typsklpl = Delegacja ;
            lista.Add(typsklpl.Symbol, typsklpl);
            typsklpl = EwidCzasuPracy;
            lista.Add(typsklpl.Symbol, typsklpl);
            typsklpl = Pozyczka;
            lista.Add(typsklpl.Symbol, typsklpl);
            typsklpl = Rodzinne ;
            lista.Add(typsklpl.Symbol, typsklpl);
            typsklpl = SkladnikiPlac ;
            lista.Add(typsklpl.Symbol, typsklpl);
            typsklpl = Ubezpieczenie ;
            lista.Add(typsklpl.Symbol, typsklpl);
            typsklpl = ZUSChorobowe;
            lista.Add(typsklpl.Symbol, typsklpl);
            return lista;
        }
        /// <summary>
        /// Dostarcza listę wszystkich obsługiwanych typów słownikowych - w kolejności alfabetycznej
        /// </summary>
        public static TypSlownikaSklPlac[] ListaTypowArray
        {
            get
            {
                // The array length is LiczbaTypow. If that number is smaller than the number of
                // entries in ListaTypow, CopyTo throws, so both must change together when a type
                // is added.
                TypSlownikaSklPlac[] arrayout = new TypSlownikaSklPlac[LiczbaTypow];
                // The values come out sorted by symbol: A, D, E, P, R, S, U, Z.
                ListaTypow.Values.CopyTo(arrayout, 0);
                return arrayout;
            }
        }

        /// <summary>
        /// Ilość zaimplementowanych typów
        /// </summary>
        public static readonly int LiczbaTypow = 8; 

        // Obiekt inicjacyjny
        /// <summary>
        /// Lista wszystkich typów słownikowych według symbolu
        /// </summary>
        public static readonly SortedList<string,TypSlownikaSklPlac> ListaTypow = InitListaTypow();

        // ---------------------------------------------------

        /// <summary>
        /// Typ słownikowy tworzący składnik absencji. 
        /// </summary>
        static public TypSlownikaSklPlac Absencja { get { return new TypSlownikaSklPlac("A", "absencja", "absencje");}}

        /// <summary>
        /// Typ słownikowy tworzący składnik delegacji.
        /// </summary>
        static public TypSlownikaSklPlac Delegacja { get { return new TypSlownikaSklPlac("D", "delegacja", "delegacje");}}
        /// <summary>
        /// Typ słownikowy tworzący składnik ewidencji czasu pracy.
        /// </summary>
        static public TypSlownikaSklPlac EwidCzasuPracy { get { return new TypSlownikaSklPlac("E", "ewidencja czasu pracy", "ewidencja czasu pracy");}}  
        /// <summary>
        /// Typ słownikowy tworzący składnik pożyczki.
        /// </summary>
        static public TypSlownikaSklPlac Pozyczka { get { return new TypSlownikaSklPlac("P", "pożyczka", "pożyczki");}}   

        /// <summary>
        /// Typ słownikowy tworzący składnik rodzinne.
        /// </summary>
        static public TypSlownikaSklPlac Rodzinne { get { return new TypSlownikaSklPlac("R", "świadczenie rodzinne", "świadczenia rodzinne");}}
        /// <summary>
        /// Typ słownikowy składnik płacowy.
        /// </summary>
        static public TypSlownikaSklPlac SkladnikiPlac { get { return new TypSlownikaSklPlac("S", "składnik płac", "składniki płac");}}
        /// <summary>
        /// Typ słownikowy składnik ubezpieczenia.
        /// </summary>
        static public TypSlownikaSklPlac Ubezpieczenie { get { return new TypSlownikaSklPlac("U", "składnik [%] ubezpieczenia", "składniki [%] ubezpieczenia");}}
        /// <summary>
        /// Typ słownikowy tworzący składnik zasiłków ZUS chorobowe.
        /// </summary>
        static public TypSlownikaSklPlac ZUSChorobowe { get { return new TypSlownikaSklPlac("Z", "zasiłek ZUS chorobowy", "zasiłki ZUS chorobowe");}}

      

    }//TypSlownikaSklPlac

    /// <summary>
    /// Typ składnika płacy zdefiniowany zbiorczo w systemie wraz z kolumnami, które
    /// z tym typem odpowiadają. Stosowane w wywołaniu procedury dodania składnika płacowego
    /// dla kolumny "SymbolSlSkPl"
    /// </summary>
    public class TypSkladnikaPlacy
    {

        /// <summary>
        /// Publiczna składowa zwracająca Typ składnika
        /// </summary>
        public string SymbolSlSkPl
        {
            get
            {
                return symbolSlSkPl;
            }
        }// SymbolSlSkPl_

        /// <summary>
        /// Publiczna składowa zmieniająca Maskę Typu
        /// </summary>
        public string MaskaTypu
        {
            get { return maskaTypu; }
            set { maskaTypu = value; }
        }// MaskaTypu_

        private string symbolSlSkPl="";

        private string maskaTypu="";

        /// <summary>
        /// Konstruktor obiektu Typu.
        /// </summary>
        /// <param name="symbolslskpl">Symbol typu składnika płacowego (jak w static Skladnik)</param>
        /// <param name="maskatypu">Maska (fragment kodu SQL) definiujący podzbiory składników danego typu</param>
        public TypSkladnikaPlacy(string symbolslskpl,string maskatypu)
        {
            // Null arguments are stored as empty strings, so both properties are never null after
            // construction.
            if (symbolslskpl == null) symbolSlSkPl = "";
            else symbolSlSkPl = symbolslskpl;
            if (maskatypu == null) maskaTypu = ""; else maskaTypu = maskatypu;
        }
    }//TypSkladnikaPlacy_
}
