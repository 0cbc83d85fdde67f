using System;
using System.Collections;
using System.Linq;
using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ zmiany limitu absencji w tabeli BD
    /// </summary>
    public class TypZmianyLimityAbsencji:SymbolOpis
    {
        /// <summary>
        /// Symbols here are two characters long, except Inne, which uses an empty string.
        /// </summary>
        private TypZmianyLimityAbsencji(string symbol, string opis) : base(symbol, opis) { return; }

        /// <summary>
        /// Typ zmiany limitów absencji: Inne
        /// </summary>
        static public readonly TypZmianyLimityAbsencji Inne = new TypZmianyLimityAbsencji("", "inne");

        /// <summary>
        /// Typ zmiany limitów absencji: BO roku - coroczna zmiana BO
        /// </summary>
        static public readonly TypZmianyLimityAbsencji BOroku = new TypZmianyLimityAbsencji("BO", "BO roku");

        /// <summary>
        /// Typ zmiany limitów absencji: Staż
        /// </summary>
        static public readonly TypZmianyLimityAbsencji Staz = new TypZmianyLimityAbsencji("ST", "staż");

        /// <summary>
        /// Typ zmiany limitów absencji: Aneks
        /// </summary>
        static public readonly TypZmianyLimityAbsencji Aneks = new TypZmianyLimityAbsencji("UA", "aneks");

        /// <summary>
        /// Typ zmiany limitów absencji: Nowa umowa
        /// </summary>
        static public readonly TypZmianyLimityAbsencji Umowa = new TypZmianyLimityAbsencji("UU", "nowa umowa");

        /// <summary>
        /// Typ zmiany limitów absencji: Zakończenie umowy
        /// </summary>
        static public readonly TypZmianyLimityAbsencji ZakonczenieUmowy = new TypZmianyLimityAbsencji("UZ", "zakończenie umowy");

        /// <summary>
        /// Typ zmiany limitów absencji: Ekwiwalent
        /// </summary>
        static public readonly TypZmianyLimityAbsencji Ekwiwalent = new TypZmianyLimityAbsencji("WE", "ekwiwalent");
        // Typ zmiany limitów absencji: Inne, opis KorektaOperatora (przy zapisaniu z tabeli korekty)
        static public TypZmianyLimityAbsencji Inne_opis_KorektaOperatora { get { return new TypZmianyLimityAbsencji(Inne.Symbol, "korekta operatora");}}
        /// <summary>
        /// Pozwala przypisać symbol innym typom wyliczeniowym, niż porównywanym;
        /// Domyślnie przypisywana jest inna zmiana
        /// </summary>
        /// <param name="symbol">Symbol wg klasy wyliczeniowej</param>
        /// <returns>Odpowiadający wartości wyliczeniowej</returns>
        static public TypZmianyLimityAbsencji TypSymbolu(string symbol)
        {
            // Any symbol that is not recognised, null included, maps to Inne. The result is always
            // one of the static instances, so comparing by reference afterwards works.
            if (symbol == Aneks.Symbol) return Aneks;
            if (symbol == BOroku.Symbol) return BOroku;
            if (symbol == Ekwiwalent.Symbol) return Ekwiwalent;
            if (symbol == Inne.Symbol) return Inne;
            if (symbol == Staz.Symbol) return Staz;
            if (symbol == Umowa.Symbol) return Umowa;
            if (symbol == ZakonczenieUmowy.Symbol) return ZakonczenieUmowy;
            return Inne;
        }
        //  TypZmianyLimityAbsencji._

        /// <summary>
        /// Stosowany dla MultiRow - wydobywa opis typu zmiany limitów absencji
        /// </summary>
        /// <param name="typzmiany">Typ zmiany limitów absencji</param>
        /// <returns>Opis z wielkiej litery</returns>
        static public string OpisKpLimityAbsPrac(TypZmianyLimityAbsencji typzmiany)
        {
            string iluzw = "";
            // The comparison is by reference. An object from Inne_opis_KorektaOperatora matches
            // none of these, so it comes out as an empty string.
            if (ReferenceEquals(typzmiany, TypZmianyLimityAbsencji.Aneks)) iluzw = "Aneks - zmiana etatu";
            else if (ReferenceEquals(typzmiany, TypZmianyLimityAbsencji.BOroku)) iluzw = "Urlop zaległy";
            else if (ReferenceEquals(typzmiany, TypZmianyLimityAbsencji.Inne)) iluzw = typzmiany.Opis ;
            else if (ReferenceEquals(typzmiany, TypZmianyLimityAbsencji.Staz)) iluzw = "Staż - tabela nr";
            else if (ReferenceEquals(typzmiany, TypZmianyLimityAbsencji.Umowa)) iluzw = "Nowa umowa";
            else if (ReferenceEquals(typzmiany, TypZmianyLimityAbsencji.ZakonczenieUmowy)) iluzw = "Zakończenie umowy";
            else if (ReferenceEquals(typzmiany, TypZmianyLimityAbsencji.Ekwiwalent)) iluzw = typzmiany.Opis;
            // Only the first letter is raised to upper case, for example staż becomes Staż.
            iluzw = XKPString.ToUpperFirst(iluzw);
            return iluzw;
        }// _OpisKpLimityAbsPrac

    }// TypZmianyLimityAbsencji_

    /// <summary>
    /// Lista typów zmian warunków absencji - Działa na CIList w obiekcie C1MultiRow
    /// </summary>
    public class TypZmianyLimityAbsencjiList:ArrayList
    {
        /// <summary>
        /// Konstruktor - dodawanie do listy typów zmian w warunkach absencji
        /// </summary>
        public TypZmianyLimityAbsencjiList():base()
        {
            // The empty-symbol Inne comes last. Its term fires when the column is empty.
            Add(TypZmianyLimityAbsencji.BOroku);
            Add(TypZmianyLimityAbsencji.Staz);
            Add(TypZmianyLimityAbsencji.Umowa);
            Add(TypZmianyLimityAbsencji.Aneks);
            Add(TypZmianyLimityAbsencji.ZakonczenieUmowy);
            Add(TypZmianyLimityAbsencji.Ekwiwalent);
            Add(TypZmianyLimityAbsencji.Inne);
        }// TypZmianyLimityAbsencjiList_
        /// <summary>
        /// Wyrażenie columnexpression dla c1FlexGrid dla wyświetlania na liście danego typu zmiany.
        /// </summary>
        /// <param name="nazwapola">Nazwa kolumny symbolu typu w bazie danych</param>
        /// <returns>Wyrażenie Column Expression</returns>
        public string WyrazenieColumnExpression(string nazwapola)
        {
            string iluzw = "";
            int i = 0;
            foreach (TypZmianyLimityAbsencji element in this)
            {
                // For Inne the term compares the column with two quotes and nothing between them,
                // so only an empty value shows its description.
                iluzw += "iif ( " + nazwapola + "='" + element.Symbol.ToString() + "','" +
                        element.Opis + "','')";
                if ((i + 1) < this.Count)
                    iluzw += "+";
                i++;
            };

            return iluzw;
        }// WyrazenieColumnExpression_
    }// TypZmianyLimityAbsencjiList_

    /// <summary>
    /// Lista typów zmiany dopuszczalna do przypisana w sytuacji zapisu na podstawie dopisania 
    /// składnika płacowego korekty. Bez ekwiwalentu.
    /// </summary>
    public class TypZmianyLimityAbsKorektaList : ArrayList 
    {
        /// <summary>
        /// Konstruktor - dodawanie typów zmian dopuszczalnych przy korekcie.
        /// </summary>
        public TypZmianyLimityAbsKorektaList():base()
        {
            // Ekwiwalent is left out. The empty symbol is described here as korekta operatora
            // instead of inne.
            Add(TypZmianyLimityAbsencji.Staz);
            Add(TypZmianyLimityAbsencji.Inne_opis_KorektaOperatora);
            Add(TypZmianyLimityAbsencji.BOroku);
        }// TypZmianyLimitAbsonecjiKorekta_
        /// <summary>
        /// Wyrażenie columnexpression dla typów zmian dopuszczalnych przy korekcie.
        /// </summary>
        /// <param name="nazwapola">Nazwa pola tabeli</param>
        /// <returns>Wyrażenie Column Expression</returns>
        public string WyrazenieColumnExpression(string nazwapola)
        {
            string iluzw = "";
            int i = 0;
            foreach (TypZmianyLimityAbsencji element in this)
            {
                // This builds the same kind of expression, but the empty symbol gets the text
                // korekta operatora.
                iluzw += "iif ( " + nazwapola + "='" + element.Symbol.ToString() + "','" +
                        element.Opis + "','')";
                if ((i + 1) < this.Count)
                    iluzw += "+";
                i++;
            };

            return iluzw;
        }// WyrazenieColumnExpressionStaz

    }// _TypZmianyLimityAbscencjiKorektaList
}
