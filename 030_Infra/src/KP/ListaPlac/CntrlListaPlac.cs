/*
 * Opens payroll-list dialogs and runs the data operations behind them: templates ("wzorce") with
 * their components, and payroll list registers. Each entry point first checks the user's
 * permissions held in upr; it then opens a form and passes it this controller, so the form can
 * call back into the data methods here. Saving, changing and deleting a template writes the
 * template and its components inside one database transaction obtained from IoC. Register rows get
 * a display stage worked out from the closing date, the transfers ready for Homebank, or the
 * highest processing stage of their components. Adding a register also writes a history record,
 * and for some January 'P' lists it triggers PIT0 handling.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac;
using Infra.KP.ListaPlac.Rejestr;
using Infra.KP.ListaPlac.Wzorce;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Narzedzia;
namespace Infra.KP.ListaPlac
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    [InfraExecutable("Infra", "Lista płac")]
    [DbVersion(1, 84)]
    public partial class CntrlListaPlac
    {
        /// <summary>
        /// User permissions given to the constructor; every permission check here uses them, and
        /// they are passed on to each form opened.
        /// </summary>
        Uprawnienia upr;
        public bool zerujZwolnieniePit0;

        #region Konstruktor obiektu i logika dostępu do danych

        /// <summary>
        /// Konstruktor klasy odpowiedzialnej za obsługę list płac.
        /// </summary>
        /// <param name="upr"><see cref="Uprawnienia"/>, informacja o uprawnieniach użytkownika systemu </param>
        public CntrlListaPlac(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Statyczna metoda zwracająca uchwyt do obiektu danej klasy.
        /// </summary>
        /// <param name="upr"><see cref="Uprawnienia"/>, informacja o uprawnieniach użytkownika systemu </param>
        /// <returns>Obiekt klasy CntrlListaPlac</returns>
        public static CntrlListaPlac DajUchwyt(Uprawnienia upr)
        {
            // Returns a new controller on every call; nothing is cached between calls.
            return new CntrlListaPlac(upr);
        }
        #endregion Konstruktor obiektu i logika dostępu do danych

        #region Funkcje dostępu do formularzy

        [InfraExecutable("FENLANIX", "Wzorce listy płac")]
        [InfraPerm("KP", "LP", "WZORCE")]
        public void PokazWzorce()
        {
            // Without the KP/LP/WZORCE permission, only the no-permission message is shown and no
            // form opens.
            if (this.upr.CzyUprawniony("KP", "LP", "WZORCE"))
            {
                // The form receives this controller so it can load and save templates through the
                // methods below.
                FrmKPSlWzorce f = new FrmKPSlWzorce(upr, this);

                f.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        [InfraExecutable("FENLANIX", "Generowanie listy płac wg wzorca")]
        [InfraPerm("KP", "LP", "WZORCE")]
        public void PokazGenerowanieLPWgWzorca()
        {
           
            // The user picks the period and the payroll list of register 'P'. No
            // permission check is made here, unlike the other entry points.
            FrmWarunkiKPLpRejestr f = new FrmWarunkiKPLpRejestr(upr, this)
            {
                DaneWprowadzoneRejestr = "P"
            };
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // No row is preselected and no parent window is given; a null result means the
                // user cancelled the list picker, and nothing is generated.
                KPWyplatyRejestr lista = WyszukajLPRejestr('P', f.DaneWprowadzoneRokMiesiac.Value, null, null);
                // Generation (stage 10) uses the year, month and number of the chosen list, not
                // the month typed in the first form.
                if (lista != null)
                    KPLPRejestr_Etap10_Generowanie('P', lista.rokObrach.Value, lista.mcObrach.Value, lista.nrListy.Value, null);
            }
        }

        [InfraExecutable("FENLANIX", "Rejestr list płac z umów o pracę")]
        [InfraPerm("KP", "REJLP", "UP")]
        public void PokazRejestrLPUmowyOPrace()
        {
            // Employment-contract registers require the KP/REJLP/UP permission.
            if (this.upr.CzyUprawniony("KP", "REJLP", "UP"))
            {
                FrmWarunkiKPLpRejestr f = new FrmWarunkiKPLpRejestr(upr, this)
                {
                    DaneWprowadzoneRejestr = "P"
                };
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The register form opens for the firm's current period (okresFirmy.okresO),
                    // not for a period derived from the chosen month as WyszukajLPRejestr does.
                    FrmKPLpRejestr f2 = new FrmKPLpRejestr(upr, this, 'P', f.DaneWprowadzoneRokMiesiac.Value, CntrlXOkresy.okresFirmy.okresO);
                    f2.ShowDialog();
                }
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        [InfraExecutable("FENLANIX", "Rejestr list płac z umów cywilnoprawnych")]
        [InfraPerm("KP", "REJLP", "UC")]
        public void PokazRejestrLPUmowyCywilnoprawne()
        {
            if (this.upr.CzyUprawniony("KP", "REJLP", "UC"))
            {
                FrmWarunkiKPLpRejestr f = new FrmWarunkiKPLpRejestr(upr, this)
                {
                    DaneWprowadzoneRejestr = "C"
                };
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Same flow as the employment register, but for register 'C', checked against
                    // the UC permission.
                    FrmKPLpRejestr f2 = new FrmKPLpRejestr(upr, this, 'C', f.DaneWprowadzoneRokMiesiac.Value, CntrlXOkresy.okresFirmy.okresO);                    
                    f2.ShowDialog();
                }
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        #endregion Funkcje dostępu do formularzy

        #region Okna współpracy

        /// <summary>
        /// Wyszukiwarka wzorców listy płac. Zwraca obiekt typu KPWyplatyWzorce.
        /// </summary>
        /// <param name="tryb">1 - możliwość dopisania z poziomu okna, 2 - słownik w trybie podglądu</param>
        /// <param name="rejestr">'C' - umowy cywilnoprawne, pozostałe - umowy o pracę</param>
        /// <param name="oknoRodzica">wskaźnik do okna, które ma być oknem rodzica (zwykle this)</param>
        /// <returns>obiekt klasy KPWyplatyWzorce</returns>
        public KPWyplatyWzorce WyszukajKPSlWzorce(int tryb, char rejestr, System.Windows.Forms.IWin32Window oknoRodzica)
        {
        // Plain pass-through; the permission check and the dialog setup are in KPSlWzorce.
        return KPSlWzorce(tryb, rejestr, oknoRodzica);
        }

        /// <summary>
        /// Okno wyboru wzorca listy płac
        /// </summary>
        /// <param name="tryb"> 1 - możliwość dopisania z poziomu okna, 2 - menu w trybie podglądu</param>
        /// <param name="rejestr">'C' - umowy cywilnoprawne, pozostałe - umowy o pracę</param>
        /// <param name="oknoRodzica">wskaźnik do okna, które ma być oknem rodzica</param>
        public KPWyplatyWzorce KPSlWzorce(int tryb, char rejestr, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            System.Windows.Forms.DialogResult result;

            // Unlike the menu entry points, a missing permission here throws
            // BrakUprawnienException, so callers must handle it.
            if (this.upr.CzyUprawniony("KP", "LP", "WZORCE"))
            {
                FrmKPSlWzorce f = new FrmKPSlWzorce(upr, this);

                // Only the tab for the requested contract type is shown.
                f.PokazTylkoAktywnaZakladke = true;

                // Both modes show the OK button, and mode 2 also hides the other buttons; any
                // other mode value leaves the form's default buttons.
                switch (tryb)
                {
                    case 1:
                        f.PrzyciskOKWidoczny = true;
                        break;
                    case 2:
                        f.PrzyciskOKWidoczny = true;
                        f.PrzyciskiPozostaleWidoczne = false;
                        break;
                }

                // Only 'C' selects the civil-law tab; any other character, 'P' included, selects
                // the employment-contract tab.
                if (rejestr == 'C')
                { 
                f.AktywnaZakladka = TypUmowyEnum.TypUmowyURW;
                }
                else
                {
                    f.AktywnaZakladka = TypUmowyEnum.TypUmowyUOP;
                }

                KPWyplatyWzorce daneWprowadzone = null;
                result = f.ShowDialog(oknoRodzica);                
                // Cancelling or closing the dialog leaves the result null.
                if (result == DialogResult.OK) daneWprowadzone = f.WybranyObiekt;

                return daneWprowadzone;
            }
            else
                throw new BrakUprawnienException();
        }

        #endregion Okna współpracy

        #region Wzorce

        public void PobierzDaneWzorce(DSKPWzorce dskpWzorce)
        {
            // The table is cleared before reloading so that earlier rows are not kept alongside
            // the new ones.
            dskpWzorce.KPWyplatyWzorce.Clear();
            KPWyplatyWzorce.DajWszystko(dskpWzorce);
        }
        public void PobierzDaneWzorceSkladniki(DSKPWzorce dsKPWzorce, string wzorzecLp)
        {
            KPWyplatyWzorceSkladniki.DajWszystkoWzorzecLp(wzorzecLp, dsKPWzorce.KPWyplatyWzorceSkladniki);
        }

        internal void UzupelnijDaneWzorceSkladnikiONazweZestawu(Infra.KP.ListaPlac.Wzorce.DSKPWzorce.KPWyplatyWzorceSkladnikiDataTable dt)
        {
            // Each component set is fetched once before the loop, so matching each row is an
            // in-memory lookup. Set "S" is read twice, split by type "S" (fixed) and "U"
            // (contracts).
            var absencje = DajDostepneSklanikiDlaZestawu("A", null);
            var er = DajDostepneSklanikiDlaZestawu("E", null);
            var pozyczki = DajDostepneSklanikiDlaZestawu("P", null);
            var stale = DajDostepneSklanikiDlaZestawu("S", "S");   
            var umowy = DajDostepneSklanikiDlaZestawu("S", "U");
            var ubZus = DajDostepneSklanikiDlaZestawu("U", null);
            var zasilkiChoroby = DajDostepneSklanikiDlaZestawu("Z", null);
            foreach (Infra.KP.ListaPlac.Wzorce.DSKPWzorce.KPWyplatyWzorceSkladnikiRow skladnikRow in dt)
            {
                // The sets are tried in a fixed order: absences, work time, loans, fixed,
                // contracts, ZUS, sick benefits. The first match wins, so a code present in two
                // sets gets the earlier label. A row that matches no set keeps its CustZestaw and
                // CustNzSkl unchanged.
                var @enum = absencje.FirstOrDefault(k => k.Kod == skladnikRow.KodSkl);
                if (@enum != null)
                { skladnikRow.CustZestaw = "Absencje"; skladnikRow.CustNzSkl = (@enum.Opis); }
                else
                { @enum = er.FirstOrDefault(k => k.Kod == skladnikRow.KodSkl);
                    if (@enum != null)
                    { skladnikRow.CustZestaw = "Czas pracy"; skladnikRow.CustNzSkl = (@enum.Opis); }
                    else
                    { @enum = pozyczki.FirstOrDefault(k => k.Kod == skladnikRow.KodSkl);
                        if (@enum != null)
                        { skladnikRow.CustZestaw = "Pożyczka"; skladnikRow.CustNzSkl = (@enum.Opis); }
                        else
                        { @enum = stale.FirstOrDefault(k => k.Kod == skladnikRow.KodSkl);
                            if (@enum != null)
                            { skladnikRow.CustZestaw = "Stałe"; skladnikRow.CustNzSkl = (@enum.Opis); }
                            else
                            { @enum = umowy.FirstOrDefault(k => k.Kod == skladnikRow.KodSkl);
                                if (@enum != null)
                                { skladnikRow.CustZestaw = "Umowy"; skladnikRow.CustNzSkl = (@enum.Opis); }
                                else
                                { @enum = ubZus.FirstOrDefault(k => k.Kod == skladnikRow.KodSkl);
                                    if (@enum != null)
                                    { skladnikRow.CustZestaw = "Ub. ZUS"; skladnikRow.CustNzSkl = (@enum.Opis); }
                                    else 
                                    { @enum = zasilkiChoroby.FirstOrDefault(k => k.Kod == skladnikRow.KodSkl);
                                        if (@enum != null)
                                        { skladnikRow.CustZestaw = "Zasiłki ch."; skladnikRow.CustNzSkl = (@enum.Opis); } 
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }
        }
        public bool CzyIstniejeSymbolWzorca(string wzorzecLp)
        {
            return (KPWyplatyWzorce.CzyIstnieje(wzorzecLp));
        }
        /// <summary>
        /// Each component returned for the set and type is converted to KodOpis by an explicit
        /// cast. A null typSkPl is passed through as it is.
        /// </summary>
        public Infra.Typy.KodOpis[] DajDostepneSklanikiDlaZestawu(string sySlowSkPl, string typSkPl)
        {
            return
                Infra.GarmeTor.XSlSkPl.DajSkladniki(
                    new Infra.GarmeTor.XKP.StrukturyDanychKP.TypSkladnikaPlacy(sySlowSkPl, typSkPl)).Select(s => (KodOpis)s).ToArray();
        }
        public void DopiszWzorzec(KPWyplatyWzorce wzorzec, KPWyplatyWzorceSkladniki[] wzorzecSkladniki)
        {
            // The template and all its components are written in one transaction.
            // ZatwierdzPrzyDispose runs only if every insert succeeds; an exception skips it
            // before the transaction is disposed.
            using (ITransakcjaBD t = IoC.DajObiekt<ITransakcjaBD>())
            {
                wzorzec.Dopisz();
                foreach (var wzorzecSklad in wzorzecSkladniki)
                {
                    wzorzecSklad.Dopisz();
                }
                t.ZatwierdzPrzyDispose();
            }
        }
        public void ZmienWzorzec(KPWyplatyWzorce wzorzec, KPWyplatyWzorceSkladniki[] wzorzecSkladniki)
        {
            using (ITransakcjaBD t = IoC.DajObiekt<ITransakcjaBD>())
            {
                // Components are replaced as a whole: all rows for the template are deleted and
                // the given array is inserted again. An empty array leaves the template with no
                // components.
                wzorzec.Modyfikuj();
                KPWyplatyWzorceSkladniki.UsunWszystkoDlaWzorcaLp(wzorzec.wzorzecLP);
                foreach (var wzorzecSklad in wzorzecSkladniki)
                {
                    wzorzecSklad.Dopisz();
                }
                t.ZatwierdzPrzyDispose();
            }
        }
        public void UsunWzorzec(KPWyplatyWzorce wzorzec)
        {
            using (ITransakcjaBD t = IoC.DajObiekt<ITransakcjaBD>())
            {
                // The components are deleted before the template row itself, inside the same
                // transaction.
                KPWyplatyWzorceSkladniki.UsunWszystkoDlaWzorcaLp(wzorzec.wzorzecLP);
                wzorzec.Usun();
                t.ZatwierdzPrzyDispose();
            }
        }
        #endregion Wzorce

        #region Rejestry LP
        public void DajTerminyWyplaty(DataSet ds)
        {
            // Loads into ds only the dates defined for the "wyplata" action.
            KPTerminy.DajWszystkoDlaAkcji("wyplata", ds);
        }
        public KPWyplatyRejestr WyszukajLPRejestr(char rejestr, RokMiesiac rokMiesiac, KPWyplatyRejestr rejestrDoZaznaczenia, IWin32Window oknoRodzica)
        {
            KPWyplatyRejestr daneWprowadzone = null;

            int nOkresDlaObrachunku;
            // The accounting period comes from the last day of the chosen month. For example, a
            // month whose end falls in an earlier period gets that period's okresO.
            nOkresDlaObrachunku = XOkresy.DajOkresDlaDaty(rokMiesiac.KoniecMiesiaca, false).okresO;
            FrmKPLpRejestr f = new FrmKPLpRejestr(upr, this, rejestr, rokMiesiac, nOkresDlaObrachunku);            
            // For a month outside the firm's current period, the form only lets the user pick a
            // list; all other buttons are hidden.
            if (nOkresDlaObrachunku != CntrlXOkresy.okresFirmy.okresO)
                f.PrzyciskiPozostaleWidoczne = false;
            f.PrzyciskOKWidoczny = true;
            f.PrzyciskZmianyParametrowWidoczny = false;

            // Preselects the given row; null preselects nothing.
            f.WybranyObiekt = rejestrDoZaznaczenia;
            if (f.ShowDialog(oknoRodzica) == System.Windows.Forms.DialogResult.OK) daneWprowadzone = f.WybranyObiekt;

            return daneWprowadzone;            
        }
        /// <summary>
        /// Opis etapu przetwarzania listy płac
        /// </summary>
        /// <returns></returns>
        public string DajOpisEtapuKPWyplatyOsobySkladniki(int etap)
        {
            string czynnoscOpis;
            // Stages map by value or range. For example, 35 gives "Kontrolne procedury" and 15
            // gives "Import". Values with no case of their own (0, 3–9, 22–30, above 40 or
            // negative) fall through to "Otwarcie listy".
            if (etap == 40) 
            { 
                czynnoscOpis = "Wyliczenie kwoty przelewów";
            }
            else if (etap > 30 && etap < 40)
            {
                czynnoscOpis = "Kontrolne procedury";                    
            }
            else if (etap == 21)
            {
                czynnoscOpis = "Obliczenia - zbiorowo";
            }
            else if (etap == 20)
            {
                czynnoscOpis = "Obliczenia - jeden pracownik";
            }
            else if (etap > 10 && etap < 20)
            {
                czynnoscOpis = "Import";
            }
            else if (etap == 10)
            {
                czynnoscOpis = "Generowanie listy wg wzorca";    
            }
            else if (etap == 2)
            {
                czynnoscOpis = "Aktualizacja danych pracownika";
            }
            else if (etap == 1)
            {
                czynnoscOpis = "Wprowadzanie danych dokumentami";
            }
            else
            {
                czynnoscOpis = "Otwarcie listy";
            }
            return czynnoscOpis;
        }

        public void DajDaneKPWyplatyRejestrDoSiatki(int okresO, char rejestr, RokMiesiac rokMiesiac, Infra.KP.ListaPlac.Rejestr.DSKPLpRejestr ds)
        {
            // Cleared first so that reloading the grid does not duplicate rows.
            ds.KPWyplatyRejestr.Clear();
            KPWyplatyRejestr.DajWszystkoOkresRejestrRokMcMod(okresO, rejestr, rokMiesiac, ds);
            foreach (Infra.KP.ListaPlac.Rejestr.DSKPLpRejestr.KPWyplatyRejestrRow wyplRej in ds.KPWyplatyRejestr)
            {
                // Precedence is closing date, then Homebank transfers, then stage. A closed list
                // that still has transfers available shows "Zamknięta lista".
                if (!wyplRej.IsDataZamknieciaNull())
                    wyplRej.CustEtapOpis = "Zamknięta lista";
                else if (!wyplRej.IsKPWyplatyPrzelewyIleDostepnyDoHBNull() && wyplRej.KPWyplatyPrzelewyIleDostepnyDoHB > 0)
                    wyplRej.CustEtapOpis = "Dopuszczenie dla Homebank";
                else 
                {
                    int etap;
                    // The highest stage is stored as text. A null or unparsable value gives
                    // "Otwarcie listy", the same text as an unknown stage.
                    if(!wyplRej.IsKPWyplatySkladnikiMaxEtapNull() && int.TryParse(wyplRej.KPWyplatySkladnikiMaxEtap, out etap))
                    {
                        wyplRej.CustEtapOpis = DajOpisEtapuKPWyplatyOsobySkladniki(etap);
                    }
                    else
                        wyplRej.CustEtapOpis = "Otwarcie listy";
                }
            }            
        }
        public int DajKolejnyNrListyKPWyplatyRejestr(char rejestr, RokMiesiac rokMiesiac)
        {
            // The next list number is counted per register and per month.
            return KPWyplatyRejestr.DajKolejnyNrListy(rejestr, rokMiesiac);
        }

        public bool CzyIstniejeNrListyPlac(char rejestr, RokMiesiac rokMiesiac, int nrListyPlac)
        {
           // The check uses only the register, year, month and number, without an accounting
           // period, so a number used in any period counts as taken.
           return KPWyplatyRejestr.CzyIstniejeBezOkresu(rejestr, rokMiesiac.Rok, rokMiesiac.Miesiac, nrListyPlac);
        }

        public KodOpis[] DajWaluty()
        {
            return GarmeTor.XWykazWalut.DajWszystkoAktywneSkrot();
        }

        public void DopiszRejestr(KPWyplatyRejestr kPWyplatyRejestr)
        {
            // After the insert, a history record is written with stage 0 and the text "Otwarcie
            // listy", the same text the grid shows for a list with no stage.
            kPWyplatyRejestr.Dopisz();
            //Wpisanie historyczne
            KPLPRaport_Zapisz
                (
                    kPWyplatyRejestr.rejestrLP.Value, 
                    kPWyplatyRejestr.rokObrach.Value, 
                    kPWyplatyRejestr.mcObrach.Value, 
                    kPWyplatyRejestr.nrListy.Value, 
                    0, 
                    "Otwarcie listy"
                );

            // PIT0 handling runs only for register 'P' when the payment date is in January of 2020
            // or later. A payment on 2021-01-10 triggers it; 2019-01-10 and 2021-02-01 do not.
            if (kPWyplatyRejestr.rejestrLP.Value == 'P')
            {
                if (kPWyplatyRejestr.dataWyplaty.Value.Year > 2019)
                {
                    if (kPWyplatyRejestr.dataWyplaty.Value.Month == 1)
                    {
                        KPOswiadczRok_PIT0(kPWyplatyRejestr);
                    }
                }
            }
           
        }
        #endregion Rejestry LP
    }
}
