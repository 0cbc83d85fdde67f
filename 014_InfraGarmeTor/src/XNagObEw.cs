using System;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Nagłówek obiektu ewidencyjnego (wiersz XNagObEw) pod nazwą, którą znają moduły (Melvonia,
    /// Faktura, CRM, kadry...); w GarmeTor ten sam obiekt nosi nazwę DictionaryHeader. Dostęp do bazy
    /// i uprawnienia są wspólne z DictionaryHeader (SetBaza/SetUprawnienia oraz metody statyczne
    /// DajWszystko... dziedziczone), tu tylko pobranie obiektu zwraca XNagObEw.
    /// </summary>
    public class XNagObEw : DictionaryHeader
    {
        public XNagObEw()
        {
        }

        /// <summary>
        /// Kopia nagłówka odczytanego przez DictionaryHeader (zakresy w postaci zapisanej w bazie).
        /// </summary>
        private XNagObEw(DictionaryHeader n)
            : base(n.sySlow, n.kategoria, n.cechaKat, n.lpPrezentacji, n.nzSlow, n.klasaDanych, n.nzKlasyDanych,
                n.typSymb, n.dlSymbInst, n.dlSymbUzyt, n.czySymbWgStrukt, n.opis, n.zakresOd, n.zakresDo,
                n.nrAuto, n.podzOkresy, n.tabela, n.symbolModulu, n.akceptacja, n.operA, n.dataCzasA,
                n.obraz, n.oper, n.dataCzas, n.konstrukcjaWykazu, n.udostepnioneFK)
        {
        }

        /// <summary>
        /// Nagłówek o podanym symbolu słownika albo null, gdy go nie ma.
        /// </summary>
        public static new XNagObEw DajXNagObEw(string sySlow)
        {
            DictionaryHeader n = DictionaryHeader.DajXNagObEw(sySlow);
            return n == null ? null : new XNagObEw(n);
        }

        public static new XNagObEw DajPierwszyObiektDlaKategorii(char kategoria)
        {
            return DajXNagObEw(DajPierwszyDlaKategorii(kategoria));
        }
    }
}
