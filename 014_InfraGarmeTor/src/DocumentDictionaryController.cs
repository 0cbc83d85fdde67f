/*
 * Backs the document symbol dictionary: it checks the user's permission before opening the
 * dictionary grid or the search form, and opens the add and edit dialogs. It fills datasets with
 * document definitions for an accounting period. It converts between the stored income and expense
 * function characters and the description texts shown in the grid and combo box. It maps operation
 * symbols to auto-generation codes and their descriptions. Single instances are created from a
 * permission object through DajUchwyt or Create, and the forms receive the controller itself.
 */
using System;
using System.Windows.Forms;
using Infralib;
using Infra.Bezpieczenstwo;
using Infra.Okresy;
using Infra.Sprawdzenia;
using C1.Win.C1Preview;
using Infra.Formy;
using Infra.Standardy;
using SyvaTia;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Opisuje słownik symboli dokumentów.
    /// </summary>
    [InfraExecutable("Infra", "Słownik dokumentów")]
    [DbVersion(1, 43)]
    public class DocumentDictionaryController
    {
        /// <summary>
        /// Income and expense codes reuse the same characters (" ", "+", "-"), so a code alone does
        /// not tell which side it belongs to. The description texts are distinct, which is why the
        /// conversion methods below key on the descriptions.
        /// </summary>
        public const string PrzychNieDotyczy = " ";
        public const string PrzychNieDotyczyOpis = "Nie dotyczy";

        public const string IncomeIncreases = "+";
        public const string PrzychZwiekszaPrzychodyOpis = "Zwiększa przychody";

        public const string IncomeDecreases = "-";
        public const string IncomeDecreasesDescription = "Zmniejsza przychody";

        public const string RozchNieDotyczy = " ";
        public const string RozchNieDotyczyOpis = "Nie dotyczy";

        public const string ExpenseIncreases = "+";
        public const string RozchZwiekszaRozchodyOpis = "Zwiększa rozchody";

        public const string ExpenseDecreases = "-";
        public const string ExpenseDecreasesDescription = "Zmniejsza rozchody";

        /// <summary>
        /// The grid shows these short markers and texts for special operations and for definitions
        /// that match no known action.
        /// </summary>
        public const string ZnakSpecjalnyOpisGrid = "S";
        public const string ZnakBlednyOpisGrid = "?";
        public const string DzialanieSpecjalnyOpisGrid = "Operacja specjalna";
        public const string DzialanieBlednaDefinicjaOpisGrid = "Błędna definicja działania";

        public const string DzialaniePrzychodoweOpisDruk = "Przychodowy";
        public const string DzialanieRozchodoweOpisDruk = "Rozchodowy";
        public const string DzialanieSpecjalneOpisDruk = "Specjalny";

        /// <summary>
        /// Two-letter auto-generation codes, each paired with a description. DajKodAutogenerowania
        /// produces them from operation symbols, and DajOpisAutoDoGrida turns them back into text.
        /// </summary>
        public const string AutoMagazyny = "MM";
        public const string AutoMagazynyOpis = "Dotyczy automatycznego przesunięcia między magazynami";

        public const string AutoFilia = "MF";
        public const string AutoFiliaOpis = "Dotyczy automatycznego przesunięcia między filiami";

        public const string AutoWyposazenie = "MW";
        public const string AutoWyposazenieOpis = "Dotyczy automatycznego przesunięcia między magazynem i wyposażeniem";

        public const string AutoSrTrwale = "MA";
        public const string AutoSrTrwaleOpis = "Dotyczy automatycznego przesunięcia między magazynem i śr. trwałymi";

        public const string AutoBHP = "MB";
        public const string AutoBHPOpis = "Dotyczy automatycznego przesunięcia między magazynem i BHP";

        /// <summary>
        /// The "not applicable" auto code is a single space and its description is empty, so the
        /// grid shows a blank for it.
        /// </summary>
        public const string AutoNieDotyczy = " ";
        public const string AutoNieDotyczyOpis = "";

        public const string SymbolModuluMELVONIA = "NEM";

        /// <summary>
        /// Permission object given at construction, used for every access check and handed on to
        /// each form this controller opens.
        /// </summary>
        Uprawnienia upr;

        /// <summary>
        /// Konstruktor klasy Cntrl.
        /// </summary>
        /// <param name="upr">Obiekt informujący o uprawnieniach użytkownika.</param>
        public DocumentDictionaryController(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Statyczna metoda tworząca nową instancję tej klasy.
        /// </summary>
        /// <param name="upr">Uprawnienia użytkownika.</param>
        /// <returns>Uchwyt do nowego kontrolera.</returns>
        /// <summary>Uchwyt, po który sięga Infra.exe (MethodInvoker) przed wywołaniem funkcji menu.</summary>
        public static DocumentDictionaryController DajUchwyt(Uprawnienia upr)
        {
            return Create(upr);
        }

        /// <summary>
        /// Each call builds a new controller, and DajUchwyt only forwards here, so no instance is
        /// cached or shared between callers.
        /// </summary>
        public static DocumentDictionaryController Create(Uprawnienia upr)
        {
            return new DocumentDictionaryController(upr);
        }

        /// <summary>
        /// Uruchamia okno typu Grid służące do zarządzania słownikiem symboli dokumentów.
        /// </summary>
        [InfraExecutable("Infra", "Słownik dokumentów")]
        [InfraPerm("XX", "SLOW", "DOK")]
        public void PokazSlownik()
        {
            FrmXSDok f;
            // The same permission triple as the InfraPerm attribute is checked at run time;
            // without it the user only gets the no-permission dialog.
            if (upr.CzyUprawniony("XX", "SLOW", "DOK"))
            {
                f = new FrmXSDok(this.upr, this, CntrlXOkresy.okresFirmy);
                f.PokazBezZakladek(null);
                return;
            }
            OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// Sprawdza czy konkretna grupa numeracji została już użyta do kreowania jakiegoś dokumentu.
        /// </summary>
        /// <param name="syGrNr">Symbol grupy numeracji.</param>
        /// <returns>T - grupa numeracji używana, F - nie używana.</returns>
        public bool CzyGrupaNumeracjiUzywana(int okresO, string syGrNr)
        {
            // The period is passed through along with the group symbol, so usage is checked within
            // the given accounting period only.
            return LedgerDocument.CzyGrupaNumeracjiWystepuje(okresO, syGrNr);
        }

        public LedgerDocument Search(string symbolModulu, IWin32Window oknoRodzica)
        {
            FrmXSDok f;
            if (upr.CzyUprawniony("XX", "SLOW", "DOK"))
            {
                // Unlike PokazSlownik, the grid is opened with a module symbol, which is how the
                // search can be narrowed to one module.
                f = new FrmXSDok(this.upr, this, CntrlXOkresy.okresFirmy, symbolModulu);
                return f.Szukaj(oknoRodzica);
            }
            OknaDialogowe.BrakUprawnieniaDoFunkcji();
            // Null here means the permission check failed and no form was shown.
            return null;
        }

        /// <summary>
        /// Pobiera dane na temat wszystkich dokumentów dla okresu obrachunkowego firmy.
        /// </summary>
        internal DSXSDokMod GetData(DSXSDokMod ds, int okresO)
        {
            // The table is cleared first so that repeated loads replace rows instead of adding to
            // them; the same dataset instance is returned.
            ds.XSDok.Clear();
            LedgerDocument.DajWszystkoOpisOkresO(ds, okresO);

            return ds;
        }

        internal DSXSDokMod GetDataModul(DSXSDokMod ds, int okresO, string symbolModulu)
        {
            // Same pattern as GetData, but it loads the module-filtered set that the
            // LedgerDocument method name marks as active.
            ds.XSDok.Clear();
            LedgerDocument.DajAktywneModulOpisOkresO(ds, okresO, symbolModulu);

            return ds;
        }

        /// <summary>
        /// Ustala opis autogenerowania dla zadanego kodu.
        /// </summary>
        /// <param name="auto">Kod dla opisu.</param>
        /// <returns>Tekst opisu</returns>
        internal string DajOpisAutoDoGrida(string auto)
        {
            // A null or unknown code skips every case and falls through to the empty string, the
            // same text as the space code.
            switch (auto)
            {
                case DocumentDictionaryController.AutoBHP:
                    return DocumentDictionaryController.AutoBHPOpis;

                case DocumentDictionaryController.AutoFilia:
                    return DocumentDictionaryController.AutoFiliaOpis;

                case DocumentDictionaryController.AutoMagazyny:
                    return DocumentDictionaryController.AutoMagazynyOpis;

                case DocumentDictionaryController.AutoSrTrwale:
                    return DocumentDictionaryController.AutoSrTrwaleOpis;

                case DocumentDictionaryController.AutoWyposazenie:
                    return DocumentDictionaryController.AutoWyposazenieOpis;

                case DocumentDictionaryController.AutoNieDotyczy:
                    return DocumentDictionaryController.AutoNieDotyczyOpis;
            }
            return "";
        }

        internal void WypelnijDaneComboBox(DSXSDokKluczWartosc ds, DocumentParameter parDok)
        {
            // The dataset is reset so that the combo box lists only the actions allowed for the
            // current parameters. A null parDok leaves all three flags false and the list empty.
            ds.Clear();

            bool przych = false;
            bool rozch = false;
            bool specj = false;

            if(parDok != null)
            {
                przych = parDok.przych.HasValue ? parDok.przych.Value : false;
                rozch = parDok.IsExpense.HasValue ? parDok.IsExpense.Value : false;
                specj = parDok.IsSpecial.HasValue ? parDok.IsSpecial.Value : false;
            }

            // Rows are added in a fixed order: income increase and decrease, then expense increase
            // and decrease, then special. For example, with income and special both true the list
            // has three rows: "+", "-" and "".
            if(przych)
            {
                ds.Dzialanie.AddDzialanieRow(DocumentDictionaryController.IncomeIncreases, DocumentDictionaryController.PrzychZwiekszaPrzychodyOpis);
                ds.Dzialanie.AddDzialanieRow(DocumentDictionaryController.IncomeDecreases, DocumentDictionaryController.IncomeDecreasesDescription);
            }

            if(rozch)
            {
                ds.Dzialanie.AddDzialanieRow(DocumentDictionaryController.ExpenseIncreases, DocumentDictionaryController.RozchZwiekszaRozchodyOpis);
                ds.Dzialanie.AddDzialanieRow(DocumentDictionaryController.ExpenseDecreases, DocumentDictionaryController.ExpenseDecreasesDescription);
            }

            if(specj)
            {
                // The special action has an empty key, since it has no function character; it is
                // told apart by its description.
                ds.Dzialanie.AddDzialanieRow("", DocumentDictionaryController.DzialanieSpecjalnyOpisGrid);
            }

        }

        internal string DajDzialanieOpis(LedgerDocument ent)
        {
            // Income is tested before expense, so a document with both functions set is described
            // by its income function. Special is reached only when neither function is "+" or "-".
            if (ent.przychFun.ToString() == DocumentDictionaryController.IncomeIncreases)
                return DocumentDictionaryController.PrzychZwiekszaPrzychodyOpis;
            if (ent.przychFun.ToString() == DocumentDictionaryController.IncomeDecreases)
                return DocumentDictionaryController.IncomeDecreasesDescription;
            if (ent.ExpenseFunction.ToString() == DocumentDictionaryController.ExpenseIncreases)
                return DocumentDictionaryController.RozchZwiekszaRozchodyOpis;
            if (ent.ExpenseFunction.ToString() == DocumentDictionaryController.ExpenseDecreases)
                return DocumentDictionaryController.ExpenseDecreasesDescription;
            if (ent.IsSpecial.HasValue ? ent.IsSpecial.Value : false)
                return DocumentDictionaryController.DzialanieSpecjalnyOpisGrid;

            throw new ArgumentException("Błędna definicja parametrów rodzaju operacji dokumenu.");
        }

        internal bool CzyMozliwaAutoGeneracja(string dzialanieOpis, DocumentParameter parDok)
        {
            // The parameters are read only when the description is one of the two increasing
            // actions, because && short-circuits. These are the same five operation symbols
            // handled in DajKodAutogenerowania, so a true result here means that method returns a
            // code and does not throw.
            return (dzialanieOpis == DocumentDictionaryController.PrzychZwiekszaPrzychodyOpis || dzialanieOpis == DocumentDictionaryController.RozchZwiekszaRozchodyOpis)
                && (parDok.syOperacji == "ZUZBHP" || parDok.syOperacji == "PRZFIL"
                || parDok.syOperacji == "PRZMAG" || parDok.syOperacji == "PRZSTO"
                || parDok.syOperacji == "ZUZWYP");
        }

        internal bool CzyMozliwaObslugaZlecen(DocumentParameter parDok)
        {
            // This decides only from the operation symbol. The action chosen for the document
            // plays no part, unlike in CzyMozliwaAutoGeneracja.
            return parDok.syOperacji == "ZUZWEW" || parDok.syOperacji == "ZUZWYP"
                || parDok.syOperacji == "ZUZBHP" || parDok.syOperacji == "PRODUK";
        }

        /// <summary>
        /// This is the reverse of DajDzialanieOpis: a description becomes the stored fields, and
        /// the side that does not apply gets its "not applicable" space. For example, "Zwiększa
        /// rozchody" gives przychFun ' ', rozchFun '+' and specj false.
        /// </summary>
        internal void UstalParametryDzialania(string dzialanieOpis, out char przychFun, out char rozchFun, out bool specj)
        {
            if (dzialanieOpis == DocumentDictionaryController.PrzychZwiekszaPrzychodyOpis)
            {
                przychFun = '+';
                rozchFun = DocumentDictionaryController.RozchNieDotyczy[0];
                specj = false;
                return;
            }
            if (dzialanieOpis == DocumentDictionaryController.IncomeDecreasesDescription)
            {
                przychFun = '-';
                rozchFun = DocumentDictionaryController.RozchNieDotyczy[0];
                specj = false;
                return;
            }
            if (dzialanieOpis == DocumentDictionaryController.RozchZwiekszaRozchodyOpis)
            {
                przychFun = DocumentDictionaryController.PrzychNieDotyczy[0];
                rozchFun = '+';
                specj = false;
                return;
            }
            if (dzialanieOpis == DocumentDictionaryController.ExpenseDecreasesDescription)
            {
                przychFun = DocumentDictionaryController.PrzychNieDotyczy[0];
                rozchFun = '-';
                specj = false;
                return;
            }
            if (dzialanieOpis == DocumentDictionaryController.DzialanieSpecjalnyOpisGrid)
            {
                przychFun = DocumentDictionaryController.PrzychNieDotyczy[0];
                rozchFun = DocumentDictionaryController.RozchNieDotyczy[0];
                specj = true;
                return;
            }

            // Any text other than the five action descriptions, including null, is rejected. The
            // out parameters are therefore never left half set for the caller.
            throw new ArgumentException("Niepoprawny wybór działania dokumentu.");
        }

        internal string DajKodAutogenerowania(string syOperacji)
        {
            // Every symbol outside the five listed ones throws, so callers should check
            // CzyMozliwaAutoGeneracja first.
            switch(syOperacji)
            {
                case "PRZMAG":
                    return DocumentDictionaryController.AutoMagazyny;

                case "PRZFIL":
                    return DocumentDictionaryController.AutoFilia;

                case "ZUZWYP":
                    return DocumentDictionaryController.AutoWyposazenie;

                case "ZUZBHP":
                    return DocumentDictionaryController.AutoBHP;

                case "PRZSTO":
                    return DocumentDictionaryController.AutoSrTrwale;

                default:
                    throw new ArgumentException("Dla symbolu operacji " + syOperacji + " nie można włączyć autogenerowania.");
            }
        }

        /// <summary>
        /// Dodaje nowy symbol dokumentu.
        /// </summary>
        internal void DodajInt(LedgerDocument ent)
        {
            // Saving a new record is done by the entity itself; the controller only forwards the
            // call.
            ent.Dopisz();
        }

        /// <summary>
        /// Modyfikuje dane wybranej linii w liście symboli dokumentów.
        /// </summary>
        internal void ModifyInternal(LedgerDocument ent)
        {
            ent.Update();
        }

        /// <summary>
        /// The add dialog is bound to the module passed in, and its result is returned unchanged.
        /// </summary>
        internal LedgerDocument Dodaj(string symbolModulu, IWin32Window oknoRodzica)
        {
            FrmXSDokDM f = new FrmXSDokDM(upr, this, symbolModulu);
            return f.Dodaj(oknoRodzica);
        }

        internal LedgerDocument Modify(LedgerDocument ent, IWin32Window oknoRodzica)
        {
            // The edit dialog is opened for the entity's own module, not for a module chosen by
            // the caller.
            FrmXSDokDM f = new FrmXSDokDM(upr, this, ent.symbolModulu);
            return f.Modyfikuj(ent, oknoRodzica);
        }

        internal void Usun(LedgerDocument ent)
        {
            // Deletion is delegated to the entity. No usage check such as CzyGrupaNumeracjiUzywana
            // is made here.
            ent.Usun();
        }
    }
}
