/*
 * Reads saved selections of accounts, documents and evidence objects for the company's current
 * period, fills the verbal description columns of their definition rows, lists the selections an
 * operator may choose, and expands an account selection into the plan's accounts. A selection is
 * keyed by period, operator and symbol. The operator column holds an empty string for a public
 * selection and the user's login for a private one, and Klucz turns that rule into query
 * parameters. Account expansion loads the definition rows first and then applies them in Lp order
 * to XTPKOpis.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NFK.ZarzadzanieRaportami
{
    /// <summary>
    /// Zapisane wybory kont, dokumentów i obiektów ewidencji, których używają raporty i funkcje etykiet:
    /// nagłówki (FKWybor*Wyk) i wiersze definicji (FKWybor*Def) okresu firmy. Wybór publiczny ma pusty
    /// operator, prywatny - login operatora, który go zapisał. Wiersze definicji dostają opisy słowne
    /// działania i rodzaju (kolumny *Opis).
    /// </summary>
    public class CntrlZarzadzanieRaportami
    {
        /// <summary>Rodzaje zapisanych wyborów (nagłówki w tabelach FKWyborKontWyk, FKWyborDokWyk, FKWyborObEwWyk).</summary>
        internal enum RodzajWyboru { Kont, Dokumentow, ObiektowEwidencji }

        /// <summary>
        /// This is the source of both the database access and the login that marks private
        /// selections.
        /// </summary>
        private readonly Uprawnienia upr;

        public CntrlZarzadzanieRaportami(Uprawnienia upr)
        {
            this.upr = upr;
        }

        private DostepBd Baza
        {
            get { return upr.DajDostepBd(); }
        }

        /// <summary>
        /// It is read afresh on each access, so every query follows whichever period
        /// CntrlXOkresy.okresFirmy holds at that moment.
        /// </summary>
        private static int Okres
        {
            get { return CntrlXOkresy.okresFirmy.okresO; }
        }

        /// <summary>Operator wyboru: login dla wyboru prywatnego, pusty dla publicznego.</summary>
        private string Operator(bool prywatny)
        {
            return prywatny ? upr.Login : "";
        }

        private object[] Klucz(string symbol, bool prywatny)
        {
            string op = Operator(prywatny);
            return new object[] { Okres, DbType.Int16, 2, op, DbType.AnsiString, Math.Max(1, op.Length), symbol ?? "", DbType.AnsiString, Math.Max(1, (symbol ?? "").Length) };
        }

        #region wybór kont

        /// <summary>Wiersze definicji wyboru kont (w kolejności Lp) do ds.FKWyborKontDef, z opisami.</summary>
        public DSWybKont DajWyborKontDefinicje(DSWybKont ds, string symbol, bool prywatny)
        {
            Baza.PolDajDS_DA("select OkresO, Operator, WyborKontSymbDef, WyborKontLpDef, WyborKontRodzDef, WyborKontDzialanie, WyborKontKluczMaska, WyborKontPrzedzOd, WyborKontPrzedzDo, WyborKontKontoZTpk, OperZaloz, DataCzasZaloz, Oper, DataCzas from FKWyborKontDef where OkresO=@0 and Operator=@1 and WyborKontSymbDef=@2 order by WyborKontLpDef",
                "FKWyborKontDef", ds, Klucz(symbol, prywatny));
            // Every row in the table gets descriptions, including rows the set held before this
            // call.
            foreach (DSWybKont.FKWyborKontDefRow w in ds.FKWyborKontDef)
                WybKontDefUzupelnijKolumnyOpisowe(w);
            return ds;
        }

        /// <summary>Nagłówek wyboru kont; wyjątek, gdy takiego wyboru nie ma.</summary>
        public FKWyborKontWyk DajWybKontWykaz(string symbol, bool prywatny)
        {
            // Naglowek throws InvalidOperationException when the period, operator and symbol match
            // no header.
            DataRow w = Naglowek("FKWyborKontWyk", "Operator", "WyborKontSymbDef", "WyborKontNzDef", symbol, prywatny);
            // A null DataCzas gives a null dataCzas through Data, and a null Oper becomes an empty
            // string through ToString.
            return new FKWyborKontWyk { okresO = Convert.ToInt32(w["OkresO"]), operator_ = w["Operator"].ToString(), wyborKontSymbDef = w["WyborKontSymbDef"].ToString(), wyborKontNzDef = w["WyborKontNzDef"].ToString(), oper = w["Oper"].ToString(), dataCzas = Data(w) };
        }

        public void WybKontDefUzupelnijKolumnyOpisowe(DSWybKont.FKWyborKontDefRow w)
        {
            // A null code counts as empty and so gets the unknown text. Kind codes M, P and T map
            // to mask, range and plan account.
            w.WyborKontDzialanieOpis = OpisDzialania(w.IsWyborKontDzialanieNull() ? "" : w.WyborKontDzialanie);
            switch (w.IsWyborKontRodzDefNull() ? "" : w.WyborKontRodzDef)
            {
                case "M": w.WyborKontRodzDefOpis = "Maska konta"; break;
                case "P": w.WyborKontRodzDefOpis = "Przedział kont"; break;
                case "T": w.WyborKontRodzDefOpis = "Konto z planu kont"; break;
                default: w.WyborKontRodzDefOpis = "Nieznany rodzaj"; break;
            }
        }

        /// <summary>Konta planu kont okresu, które wybiera zapisany wybór kont (symbol, operator), do tabeli rozwinięcia.</summary>
        public void DajKontaWgDefinicji(int okresO, string symbol, string operator_, Infra.Standardy.IRaportPostepu reporter, DSWybKont.FKWyborKontRozwiniecieDataTable wynik)
        {
            // This is the same query as in DajWyborKontDefinicje, but period and operator come
            // from the caller instead of the company period and login. A null operator selects the
            // public selection.
            DataTable dt = Baza.PolDajDT_DA("select OkresO, Operator, WyborKontSymbDef, WyborKontLpDef, WyborKontRodzDef, WyborKontDzialanie, WyborKontKluczMaska, WyborKontPrzedzOd, WyborKontPrzedzDo, WyborKontKontoZTpk, OperZaloz, DataCzasZaloz, Oper, DataCzas from FKWyborKontDef where OkresO=@0 and Operator=@1 and WyborKontSymbDef=@2 order by WyborKontLpDef",
                new object[] { okresO, DbType.Int16, 2, operator_ ?? "", DbType.AnsiString, Math.Max(1, (operator_ ?? "").Length), symbol ?? "", DbType.AnsiString, Math.Max(1, (symbol ?? "").Length) });
            // Rows become FKWyborKontDef objects so the overload below can work on typed
            // definitions.
            DajKontaWgDefinicji(okresO, Infra.Bazy.Narzedzia.DataTable2Obiekt<FKWyborKontDef>(dt, FKWyborKontDef.DataRow2FKWyborKontDef), reporter, wynik);
        }

        /// <summary>
        /// Konta planu kont okresu wybrane wierszami definicji w kolejności Lp: '+' dołącza, '-' wyłącza konta, które
        /// pasują do maski ('M': '?' jeden dowolny znak, '*' dowolny ciąg), leżą w przedziale od-do ('P') albo są kontem
        /// z planu kont lub jego analityką ('T').
        /// </summary>
        public void DajKontaWgDefinicji(int okresO, FKWyborKontDef[] definicje, Infra.Standardy.IRaportPostepu reporter, DSWybKont.FKWyborKontRozwiniecieDataTable wynik)
        {
            // Accounts arrive sorted by Konto, but the result follows the list below, which keeps
            // the order in which accounts were first added.
            DataTable konta = Baza.PolDajDT_DA("select Konto, NzKonta, Ksiegowalny from XTPKOpis where OkresO=@0 order by Konto",
                new object[] { okresO, DbType.Int16, 2 });
            var wybrane = new System.Collections.Generic.List<DataRow>();
            // Progress counts one step per definition, reported after that definition has passed
            // over all accounts.
            Infra.Standardy.RaportPostepuRozszerzenia.RaportPoczatekPracyEx(reporter, definicje.Length);
            // Example: accounts 200, 201, 201-01 and 300. Lp 1 '+' with mask "20*" adds 200, 201
            // and 201-01. Lp 2 '-' with plan account "201" removes 201 and 201-01, leaving 200.
            // Swapping the Lp values would leave all three, so order matters.
            foreach (FKWyborKontDef d in System.Linq.Enumerable.OrderBy(definicje, x => x.wyborKontLpDef))
            {
                foreach (DataRow k in konta.Rows)
                {
                    if (!PasujeDoDefinicji(k["Konto"].ToString(), d))
                        continue;
                    // Any action other than '-' includes. Contains keeps an account from being
                    // listed twice, and removing an account that isn't listed does nothing.
                    if (d.wyborKontDzialanie == '-')
                        wybrane.Remove(k);
                    else if (!wybrane.Contains(k))
                        wybrane.Add(k);
                }
                Infra.Standardy.RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
            }
            // Konto fills the first two columns, and a null Ksiegowalny counts as false.
            foreach (DataRow k in wybrane)
                wynik.AddFKWyborKontRozwiniecieRow(k["Konto"].ToString(), k["Konto"].ToString(), k["NzKonta"].ToString(), !k.IsNull("Ksiegowalny") && Convert.ToBoolean(k["Ksiegowalny"]));
            Infra.Standardy.RaportPostepuRozszerzenia.RaportKoniecPracyEx(reporter);
        }

        private static bool PasujeDoDefinicji(string konto, FKWyborKontDef d)
        {
            switch (d.wyborKontRodzDef)
            {
                case 'M':
                    // Regex.Escape turns '*' and '?' into '\*' and '\?', which the replaces turn
                    // into '.*' and '.'. The anchors make the whole account match, so "20?"
                    // matches "201" but not "2010". Other characters stay literal.
                    return System.Text.RegularExpressions.Regex.IsMatch(konto, "^" + System.Text.RegularExpressions.Regex.Escape(d.wyborKontKluczMaska ?? "").Replace("\\*", ".*").Replace("\\?", ".") + "$");
                case 'P':
                    // Both bounds are inclusive and compared ordinally, character by character.
                    // With "200" to "299", "250-01" is in, while "2995" sorts after "299" and is
                    // out. A null bound counts as an empty string.
                    return string.CompareOrdinal(konto, d.wyborKontPrzedzOd ?? "") >= 0 && string.CompareOrdinal(konto, d.wyborKontPrzedzDo ?? "") <= 0;
                case 'T':
                    // This takes the account itself and its analytics after a '-', so "201" also
                    // takes "201-01" but not "2010".
                    return konto == d.wyborKontKontoZTPK || konto.StartsWith((d.wyborKontKontoZTPK ?? "") + "-");
                default:
                    // An unknown kind matches no account, so its row changes nothing.
                    return false;
            }
        }

        #endregion

        #region wybór dokumentów

        /// <summary>Nagłówek (ds.FKWyborDokWyk) i wiersze definicji (ds.FKWyborDokDef, w kolejności Lp) wyboru dokumentów.</summary>
        public DSWybDok DajWyborDokDefinicje(DSWybDok ds, string symbol, bool prywatny)
        {
            // Only the header table is cleared here, so headers from earlier calls don't stay
            // beside the one just asked for. Definition rows are not cleared.
            ds.FKWyborDokWyk.Clear();
            Baza.PolDajDS_DA("select OkresO, Operator, WyborDokSymbDef, WyborDokNzDef, OperZaloz, DataCzasZaloz, Oper, DataCzas from FKWyborDokWyk where OkresO=@0 and Operator=@1 and WyborDokSymbDef=@2",
                "FKWyborDokWyk", ds, Klucz(symbol, prywatny));
            Baza.PolDajDS_DA("select OkresO, Operator, WyborDokSymbDef, WyborDokLpDef, WyborDokWg, WyborDokRodzDef, WyborDokDzialanie, WyborDokKlucz, WyborDokKluczOd, WyborDokKluczDo, WyborDokKluczMaska, OperZaloz, DataCzasZaloz, Oper, DataCzas from FKWyborDokDef where OkresO=@0 and Operator=@1 and WyborDokSymbDef=@2 order by WyborDokLpDef",
                "FKWyborDokDef", ds, Klucz(symbol, prywatny));
            foreach (DSWybDok.FKWyborDokDefRow w in ds.FKWyborDokDef)
                WybDokDefUzupelnijKolumnyOpisowe(w);
            return ds;
        }

        /// <summary>Nagłówek wyboru dokumentów; wyjątek, gdy takiego wyboru nie ma.</summary>
        public FKWyborDokWyk DajWybDokWykaz(string symbol, bool prywatny)
        {
            DataRow w = Naglowek("FKWyborDokWyk", "Operator", "WyborDokSymbDef", "WyborDokNzDef", symbol, prywatny);
            return new FKWyborDokWyk { okresO = Convert.ToInt32(w["OkresO"]), operator_ = w["Operator"].ToString(), wyborDokSymbDef = w["WyborDokSymbDef"].ToString(), wyborDokNzDef = w["WyborDokNzDef"].ToString(), oper = w["Oper"].ToString(), dataCzas = Data(w) };
        }

        public void WybDokDefUzupelnijKolumnyOpisowe(DSWybDok.FKWyborDokDefRow w)
        {
            // Action and key-kind codes use the helpers shared with the other selections. The Wg
            // code picks the basis: S for symbol, G for group, R for register.
            w.WyborDokDzialanieOpis = OpisDzialania(w.IsWyborDokDzialanieNull() ? "" : w.WyborDokDzialanie);
            w.WyborDokRodzDefOpis = OpisRodzajuKlucza(w.IsWyborDokRodzDefNull() ? "" : w.WyborDokRodzDef);
            switch (w.IsWyborDokWgNull() ? "" : w.WyborDokWg)
            {
                case "S": w.WyborDokWgOpis = "Symbol dokumentu"; break;
                case "G": w.WyborDokWgOpis = "Grupa dokumentów"; break;
                case "R": w.WyborDokWgOpis = "Rejestr"; break;
                default: w.WyborDokWgOpis = "Nieznany wybór"; break;
            }
        }

        #endregion

        #region wybór obiektów ewidencji

        /// <summary>
        /// Pytania wyboru (ds.FKWyborObEwPytania, gdy jeszcze puste) i wiersze definicji wyboru obiektów
        /// ewidencji (ds.FKWyborObEwDef, w kolejności grupy i Lp), z opisami.
        /// </summary>
        public DSWyborObEw DajWyborObEwDefinicje(DSWyborObEw ds, string symbol, bool prywatny)
        {
            // Questions go in first because the description step looks up each row's question in
            // the same dataset. Without them, the question columns stay unset.
            DajPytania(ds);
            // Evidence-object tables name their operator column OperDef, and rows come ordered by
            // group, then Lp.
            Baza.PolDajDS_DA("select OkresO, OperDef, WyborObEwSymbDef, WyborObEwLpGrupy, NrPytania, WyborObEwLpDef, WyborObEwDzialanie, WyborObEwRodzDef, WyborObEwKlucz, WyborObEwKluczOd, WyborObEwKluczDo, WyborObEwKluczMaska, OperZaloz, DataCzasZaloz, Oper, DataCzas from FKWyborObEwDef where OkresO=@0 and OperDef=@1 and WyborObEwSymbDef=@2 order by WyborObEwLpGrupy, WyborObEwLpDef",
                "FKWyborObEwDef", ds, Klucz(symbol, prywatny));
            foreach (DSWyborObEw.FKWyborObEwDefRow w in ds.FKWyborObEwDef)
                WybObEwUzupelnijKolumnyOpisowe(w);
            return ds;
        }

        /// <summary>Pytania wyboru obiektów ewidencji (gdy tabela zbioru jest jeszcze pusta).</summary>
        internal DSWyborObEw DajPytania(DSWyborObEw ds)
        {
            // Questions are loaded only while the table is empty, so later calls reuse the ones
            // already in the set and do not refresh them.
            if (ds.FKWyborObEwPytania.Count == 0)
                Baza.PolDajDS_DA("select NrPytania, TrescPytania, Grupa1Pytania, WyborWg1, WyborWg2 from FKWyborObEwPytania order by NrPytania", "FKWyborObEwPytania", ds);
            return ds;
        }

        /// <summary>Nagłówek wyboru obiektów ewidencji; wyjątek, gdy takiego wyboru nie ma.</summary>
        public FKWyborObEwWyk DajWyborObEwWykaz(string symbol, bool prywatny)
        {
            DataRow w = Naglowek("FKWyborObEwWyk", "OperDef", "WyborObEwSymbDef", "WyborObEwNzDef", symbol, prywatny);
            return new FKWyborObEwWyk { okresO = Convert.ToInt32(w["OkresO"]), operDef = w["OperDef"].ToString(), wyborObEwSymbDef = w["WyborObEwSymbDef"].ToString(), wyborObEwNzDef = w["WyborObEwNzDef"].ToString(), oper = w["Oper"].ToString(), dataCzas = Data(w) };
        }

        public void WybObEwUzupelnijKolumnyOpisowe(DSWyborObEw.FKWyborObEwDefRow w)
        {
            w.WyborObEwDzialanieOpis = OpisDzialania(w.IsWyborObEwDzialanieNull() ? "" : w.WyborObEwDzialanie);
            w.WyborObEwRodzDefOpis = OpisRodzajuKlucza(w.IsWyborObEwRodzDefNull() ? "" : w.WyborObEwRodzDef);
            // The row must belong to a DSWyborObEw set, because the question is found through the
            // row's own dataset. A null NrPytania, or a number without a loaded question, leaves
            // the three question columns as they were.
            DSWyborObEw.FKWyborObEwPytaniaRow p = w.IsNrPytaniaNull() ? null : ((DSWyborObEw)w.Table.DataSet).FKWyborObEwPytania.FindByNrPytania(w.NrPytania);
            if (p != null)
            {
                w.TrescPytania = p.IsTrescPytaniaNull() ? "" : p.TrescPytania;
                w.FKWyborObEwPytaniaWyborWg1 = p.IsWyborWg1Null() ? "" : p.WyborWg1;
                w.FKWyborObEwPytaniaWyborWg2 = p.IsWyborWg2Null() ? "" : p.WyborWg2;
            }
        }

        #endregion

        /// <summary>
        /// Zapisane wybory danego rodzaju w okresie firmy, które operator może wskazać: publiczne (Kod "G|symbol")
        /// i jego prywatne (Kod "P|symbol"), z nazwą, w porządku nazw.
        /// </summary>
        internal DataTable DajWyboryDoWskazania(RodzajWyboru rodzaj)
        {
            // Table and column names come only from these fixed cases and are joined into the SQL.
            // ObiektowEwidencji and any other value take the default branch.
            string tabela, op, symbol, nazwa;
            switch (rodzaj)
            {
                case RodzajWyboru.Kont: tabela = "FKWyborKontWyk"; op = "Operator"; symbol = "WyborKontSymbDef"; nazwa = "WyborKontNzDef"; break;
                case RodzajWyboru.Dokumentow: tabela = "FKWyborDokWyk"; op = "Operator"; symbol = "WyborDokSymbDef"; nazwa = "WyborDokNzDef"; break;
                default: tabela = "FKWyborObEwWyk"; op = "OperDef"; symbol = "WyborObEwSymbDef"; nazwa = "WyborObEwNzDef"; break;
            }
            // The filter takes public rows (empty operator) and the login's own rows, never other
            // operators' private selections.
            DataTable dt = Baza.PolDajDT_DA("select " + op + " as Operator, " + symbol + " as Symbol, " + nazwa + " as Nazwa from " + tabela
                + " where OkresO=@0 and (" + op + "='' or " + op + "=@1) order by " + nazwa,
                Okres, DbType.Int16, 2, upr.Login, DbType.AnsiString, upr.Login.Length);
            DataTable wynik = new DataTable("Wybory");
            wynik.Columns.Add("Kod", typeof(string));
            wynik.Columns.Add("Nazwa", typeof(string));
            foreach (DataRow w in dt.Rows)
            {
                // A null or blank operator marks a public selection. Example: a private symbol
                // "ABC " named "Koszty" gives Kod "P|ABC" and Nazwa "Koszty (prywatny)".
                bool prywatny = !w.IsNull("Operator") && w["Operator"].ToString().Trim() != "";
                wynik.Rows.Add((prywatny ? "P|" : "G|") + w["Symbol"].ToString().Trim(), w["Nazwa"].ToString() + (prywatny ? " (prywatny)" : ""));
            }
            return wynik;
        }

        private DataRow Naglowek(string tabela, string kolumnaOperatora, string kolumnaSymbolu, string kolumnaNazwy, string symbol, bool prywatny)
        {
            DataTable dt = Baza.PolDajDT_DA("select OkresO, " + kolumnaOperatora + ", " + kolumnaSymbolu + ", " + kolumnaNazwy + ", Oper, DataCzas from " + tabela
                + " where OkresO=@0 and " + kolumnaOperatora + "=@1 and " + kolumnaSymbolu + "=@2", Klucz(symbol, prywatny));
            // The first matching row is returned, and the message names the symbol and the company
            // period.
            if (dt.Rows.Count == 0)
                throw new InvalidOperationException("Brak zapisanego wyboru \"" + symbol + "\" w okresie " + Okres + ".");
            return dt.Rows[0];
        }

        private static DateTime? Data(DataRow w)
        {
            return w.IsNull("DataCzas") ? (DateTime?)null : Convert.ToDateTime(w["DataCzas"]);
        }

        private static string OpisDzialania(string dzialanie)
        {
            return dzialanie == "+" ? "Dołącz" : dzialanie == "-" ? "Wyłącz" : "Nieznane działanie";
        }

        private static string OpisRodzajuKlucza(string rodzaj)
        {
            switch (rodzaj)
            {
                case "K": return "Klucz";
                case "P": return "Przedział kluczy";
                case "M": return "Maska klucza";
                default: return "Nieznany rodzaj";
            }
        }

        /// <summary>
        /// Dokłada do tabeli miesiące (okresy sprawozdawcze) okresu obrachunkowego okresO po roku i
        /// miesiącu, każdy z opisem "rrrr-mm" do pokazania na liście (wartości domyślne wyboru miesiąca).
        /// </summary>
        public void DajOkresySprawDlaWartosciDomyslnych(DSWartosciDomyslne.FKOkresySprawozdawczeDataTable tabela, int okresO)
        {
            // Here the period is passed as a 4-byte Int32, where the other queries use a 2-byte
            // Int16. Rows are appended, and the table is not cleared first.
            DataTable dt = Baza.PolDajDT_DA("select OkresO, Rok, Mies, Status from FKOkresySprawozdawcze where OkresO=@0 order by Rok, Mies",
                okresO, DbType.Int32, 4);
            foreach (DataRow r in dt.Rows)
            {
                DSWartosciDomyslne.FKOkresySprawozdawczeRow w = tabela.NewFKOkresySprawozdawczeRow();
                w.OkresO = okresO;
                w.Rok = Convert.ToInt32(r["Rok"]);
                w.Mies = Convert.ToInt32(r["Mies"]);
                // A null status leaves the column unset in the new row.
                if (!r.IsNull("Status"))
                    w.Status = r["Status"].ToString();
                // The month is padded to two digits, so month 3 reads "-03" after the year.
                w.CustRokMies = w.Rok + "-" + w.Mies.ToString("00");
                tabela.AddFKOkresySprawozdawczeRow(w);
            }
        }
    }
}
