/*
 * Manages a dictionary of service positions under employment contracts: it loads the records,
 * opens the dictionary window and writes changes to the database. DajUchwyt builds the controller
 * and returns it only if InicjowanieObiektow finds the register header for SymbolSlStPr and can
 * build the accounting-period collection. Each Wywolanie method first sets TrybPracySlownika, then
 * creates the SlStPr window and loads the dataset on first use, and shows or searches that same
 * window. Save and delete each run in their own transaction on the static DostepBd, which SetBaza
 * must supply before either is called.
 */
using System;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System.Windows.Forms;
using Infra.GarmeTor;

using Infra.XOknaBazowe;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Controler do słownika stanowisk służbowych - umowa o pracę 
    /// </summary>
    [InitDb]
    public class CtrlKPSlStPr : WywolaniePozycjiInfraMenu<IObslugaWOkresieWywolaniaInfraMenu>
    {

        /// <summary>
        /// Shared by every instance; it stays null until SetBaza is called, and both
        /// ZapisanieDanychDoBazy and UsuniecieZapisu use it without checking.
        /// </summary>
        private static DostepBd baza;
        static public void SetBaza(DostepBd baza1) { baza = baza1; }

        //dataset aplikacji
        private KPSTORGDataSet dataset;
        public KPSTORGDataSet KPSTORGDataSet
        {
            get { return dataset; }
            set { dataset = value; }
        }

        //Definicja okresów obrachunkowych
        OkresyObrachKPCollection okresyObrachKP;
        public OkresyObrachKPCollection OkresyObrachKP
        {
            get { return okresyObrachKP; }
            set { okresyObrachKP = value; }
        }

        // nazwa rejestru
        public virtual string SymbolSlStPr
        {
            // Virtual, so a subclass can point the controller at another register;
            // InicjowanieObiektow and WczytanieDanychKPSTORGDataSet both read the symbol from
            // here.
            get { return XKPConst.SymbolSlStPr; }
        }

       
        // definicja nagłówka
        XNagObEw xkpNagObEw;
        
        /// <summary>
        /// Składnia nagłówka zestawienia
        /// </summary>
        public XNagObEw XKPNagObEw
        {
            get { return xkpNagObEw; }
        }

        /// <summary>
        /// Defaults to Pelny; each Wywolanie method overwrites it before the window is used, so the
        /// window sees the mode of the latest call.
        /// </summary>
        Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracySlownikaEnum trybPracySlownika = Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracySlownikaEnum.Pelny;
        public Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracySlownikaEnum TrybPracySlownika
        {
            get { return trybPracySlownika; }
        }

        #region ----- Konstruktory -----

        /// <summary>
        /// Private, so instances come only from DajUchwyt, which discards any that fail
        /// initialization.
        /// </summary>
        private CtrlKPSlStPr(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {
            
        }

        /// <summary>
        /// Utworzenie i zainicjowanie kontrolera słownika.
        /// </summary>
        /// <returns></returns>
        public static CtrlKPSlStPr DajUchwyt(Uprawnienia par_uprawnienia)
        {

            // Returns null when initialization fails, so callers must check the result.
            CtrlKPSlStPr l_uchwyt = new CtrlKPSlStPr(par_uprawnienia);
            if (l_uchwyt.InicjowanieObiektow()) return l_uchwyt;
            return null;
        }

        #endregion

        #region --- inicjowanie obiektów

        /// <summary>
        /// Returns true only if the header symbol is registered and loads, and the period
        /// collection constructs without throwing; each failed step shows its own message. The
        /// dataset and its computed column are set up even when rc is false.
        /// </summary>
        bool InicjowanieObiektow()
        {
            bool rc = false;
           

            String symbol = SymbolSlStPr;

            // definicja rejestru
            if (XNagObEw.PoszukiwanyXNagObEwSymbol(symbol))
            {
                xkpNagObEw = XNagObEw.DajXNagObEw(symbol);
                if (xkpNagObEw == null)
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP007(symbol));
                }
                else
                    rc = true;
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP006(symbol));
            }
            if (rc)
            {
                try
                {
                    // Any exception from the constructor counts as failure, and the specific error
                    // is replaced by a fixed message.
                    okresyObrachKP = new OkresyObrachKPCollection(false);
                }
                catch
                {
                    rc = false;
                    OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP008);
                }
            }

            dataset = new KPSTORGDataSet();

            RodzajStanowiskaSluzbLista rslista = new RodzajStanowiskaSluzbLista();
            // The description column is computed from an expression built by the position-kind
            // list, so its text is derived inside the dataset rather than loaded from the
            // database.
            dataset.KPSlStPr._RodzajStPrOpisColumn.Expression = rslista.WyrazenieColumnExpression();
            return rc;
        }

        #endregion

        #region --- metody obsługi interfejsu InfraMenu ---

        [InfraExecutable("FENLANIX",
                        "Słownik stanowisk służbowych z pełną obsługą")]
        [InfraPerm("KP", "SLKADRY", "ORGANIZ")]
        public void WywolanieSlStPrPelnaObsluga()
        {
            // Menu entry point, which opens the window with no parent.
            WywolanieSlStPrPelnaObsluga(null);    
        }

        
        public void WywolanieSlStPrPelnaObsluga(IWin32Window oknoRodzica)
        {
            trybPracySlownika = Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracySlownikaEnum.Pelny;
            // The window is created and the data loaded only on the first call; later calls reuse
            // it, activating it if it is already visible.
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = SlStPr.InitSlStPr(this);
                WczytanieDanychKPSTORGDataSet();
            }
            if (ObslugaWywolaniaInfraMenu.Visible)
            {
                ObslugaWywolaniaInfraMenu.Activate();
            }
            else
            {
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, oknoRodzica);
            }   
        }

        
        public KPSlStPr WywolanieSlStPrPomoc(int okres_obrachunkowy, IWin32Window oknoRodzica)
        {
            trybPracySlownika = Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracySlownikaEnum.BezPelnejObslugi;
            // The cast is taken before the null check; on the first call the chained assignment
            // below replaces it with the new window.
            SlStPr sl = ObslugaWywolaniaInfraMenu as SlStPr;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = sl = SlStPr.InitSlStPr(this);
                WczytanieDanychKPSTORGDataSet();
            }

            // Runs the window in lookup mode and returns the record picked for the given
            // accounting period.
            return sl.Szukaj(okres_obrachunkowy, oknoRodzica);
        }

        public KPSlStPr WywolanieSlStPrPomocZPelnaObsluga(int okres_obrachunkowy, IWin32Window oknoRodzica)
        {
            trybPracySlownika = Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracySlownikaEnum.PelnyWywolanyZPomocy;
            SlStPr sl = ObslugaWywolaniaInfraMenu as SlStPr;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = sl = SlStPr.InitSlStPr(this);
                WczytanieDanychKPSTORGDataSet();
            }

            return sl.Szukaj(okres_obrachunkowy, oknoRodzica);
        }


        #endregion
        #region --- metoda zarządzania dostępem do zestawień

        /// <summary>
        /// Ponowne wczytanie dataset dla okresu
        /// </summary>
        public void WczytanieDanychKPSTORGDataSet()
        {
            // Loads nothing if the dataset property has been set to null.
            if (dataset == null) return;
            dataset.CzyszczeniePrzedWczytaniemDanych();
            // A load failure is reported to the user, leaving the dataset cleared by the previous line.
            try
            {
                // DajObszarSlownika receives the cleared dataset, and its return value replaces
                // the field.
                dataset = (KPSTORGDataSet)KPSlStPr.DajObszarSlownika(SymbolSlStPr, dataset);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Modyfikacja datasetu na podstawie zmienionego zapisu
        /// </summary>
        /// <param name="kpsl"></param>
        public void ZapamietanieDanychDataSet(KPSlStPr kpsl)
        {
            // Changes only the in-memory table; the database is written separately by
            // ZapisanieDanychDoBazy.
            dataset.KPSlStPr.AktualizujRekord(kpsl);
        }

        /// <summary>
        /// Zapisanie danych do bazy
        /// </summary>
        /// <param name="kpsl"></param>
        /// <returns></returns>
        public bool ZapisanieDanychDoBazy(KPSlStPr kpsl)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();

            try
            {
                // The timestamp and operator are stamped before the insert-or-update decision; if
                // the save fails, the record keeps these new values.
                kpsl.dataCzas = DateTime.Now;
                if (UprawnieniaOperatora != null)
                    kpsl.oper = UprawnieniaOperatora.Login;

                // Existence is checked by dictionary symbol plus code, so one method serves both
                // adding and editing.
                if (KPSlStPr.CzyIstnieje(kpsl.sySlow, kpsl.kod))
                {
                    kpsl.Modyfikuj();
                }
                else
                {
                    kpsl.Dopisz();
                }

            } 
            catch (Exception)
            {
                // Any exception rolls back the transaction and closes the connection; the caller
                // sees only false, with no message.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }

            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();

            return true;
        }

        public bool UsuniecieZapisu(KPSlStPr kpsl, Form oknowywolujace)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();

            try
            {

                // The row is removed from the dataset only if the database delete reports success.
                // The transaction is rolled back and false returned when Usun returns false.
                if (!kpsl.Usun())
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                    return false;
                }
                // The dataset row is removed inside the transaction, so if this throws, the
                // database delete is rolled back as well.
                dataset.KPSlStPr.UsunZapisSlownika(kpsl.sySlow, kpsl.kod);
            }
            catch (Exception)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }

            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();

            return true;
        }

        #endregion --- metoda zarządzania dostępem do zestawień

    }
}
