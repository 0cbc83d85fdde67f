/*
 * Manages the dictionary of pay component types on behalf of a parent CtrlXSlSkPl controller. It
 * takes its dataset, its limits controller and its data loading from that parent, and it is
 * created only through Init4CtrlXSlSkPl and reached through DajUchwyt. Each public entry point
 * first sets the working mode and type mask. It then creates the SlTypSkPl window on first use and
 * loads data after the window is attached, so the window reads those settings back through the
 * properties. Saves and deletes run in a transaction on the static database handle, which SetBaza
 * must assign before either is called.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Bufory;
using Infra.Formy;
using Infra.Istota;
using Infra.RzadNarzedzia;
using Infra.Sluzby;
using Infra.Standardy;
using Infra.Synchronizacja;
using Infra.Wykonywalne;
using Infra.GarmeTor.Cechy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Bufory;
using Infra.GarmeTor.XKP.Logowanie;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKPSlowniki
{
    /// <summary>
    /// Efekt działania kontrolera ma fizyczne przełożenie w obsłudze prostych
    /// słowników. Poprzez kontroler komunikuje się inne elementy oprogramowania
    /// zewnętrznego (do słownika). Zewnętrzną komunikację ze słownikiem zapewnia
    /// klasa SlTypSkPl. Wewnętrzna komunikacja ze słownikiem zapewnia
    /// klasa KPSlTypSkPl.
    /// </summary>
    [InitDb]
    public class CtrlKPSlTypSkPl : WywolaniePozycjiInfraMenu<IObslugaWOkresieWywolaniaInfraMenu>
    {
        #region Garmetor

        /// <summary>
        /// The lookup entry points copy these two values from the TypSkladnikaPlacy they receive,
        /// and the window reads them through SymbolSlSkPl and MaskaTypSkPl. The full-service entry
        /// point clears the mask.
        /// </summary>
        string symbolSlSkPl = "";
        string maskaTypSkPl = "";
        /// <summary>
        /// Every entry point overwrites this field before the window is shown, so the window always
        /// sees the mode of the most recent call.
        /// </summary>
        TrybPracySlownikaEnum trybPracySlownika = TrybPracySlownikaEnum.PelnaObsluga;
        /// <summary>
        /// The parent controller, assigned only in Init4CtrlXSlSkPl. SKLPLDataSet, RefCtrlKPLimity
        /// and data loading all go through it.
        /// </summary>
        CtrlXSlSkPl refCtrlXSlSkPL;
        #endregion

        /// <summary>
        /// Uchwyt do bazy danych wspólny dla wszystkich instancji.
        /// </summary>
        static DostepBd baza;

        /// <summary>
        /// Statyczne przekazanie uchwytu do bazy dla używanego komponentu
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            // ZapisanieDanychDoBazy and UsuniecieZapisu use this handle directly, so it must be
            // set before either runs.
            baza = baza1;
        }

        /// <summary>
        /// Being private, this constructor means instances come only from Init4CtrlXSlSkPl.
        /// </summary>
        private CtrlKPSlTypSkPl(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {
        }

        /// <summary>
        /// Zwraca kontroler słownika typów składników płac z kontrolera CtrlXSlSkPl
        /// </summary>
        public static CtrlKPSlTypSkPl DajUchwyt(Uprawnienia par_uprawnienia)
        {
            // No instance is built here. The one held by the parent for these permissions is
            // returned, or null when the parent cannot be obtained.
            CtrlXSlSkPl ctrlxslskpl = CtrlXSlSkPl.DajUchwyt(par_uprawnienia);
            if (ctrlxslskpl==null)
            {
                return null;
            }
            return  ctrlxslskpl.RefCtrlKPSlTypSkPl;
        }

        internal static CtrlKPSlTypSkPl Init4CtrlXSlSkPl(Uprawnienia par_uprawnienia, CtrlXSlSkPl ctrlxslskpl)
        {
            CtrlKPSlTypSkPl  refer = new CtrlKPSlTypSkPl(par_uprawnienia);
            // The parent must be linked before InicjowanieObiektow runs, because that check reads
            // RefCtrlKPLimity through the parent.
            refer.refCtrlXSlSkPL = ctrlxslskpl;
            if (refer.InicjowanieObiektow())
            {
                return refer;
            }
            return null;
        }

        internal bool InicjowanieObiektow()
        {
            bool ok = true;
            // Initialisation fails when the parent has no limits controller. Init4CtrlXSlSkPl then
            // returns null instead of a half-ready instance.
            if (ok && RefCtrlKPLimity == null)
            {
                ok = false;
            }
            return ok;
        }

        #region Formatowanie do słownika

        /// <summary>
        /// Dostęp do zbioru danych
        /// </summary>
        public KPSKLPLDataSet SKLPLDataSet { get { return refCtrlXSlSkPL.SKLPLDataSet; } }

        public virtual string SymbolSlSkPl
        {
            get { return symbolSlSkPl; }
        }

        public string MaskaTypSkPl
        {
            get { return maskaTypSkPl; }
        }

        public TrybPracySlownikaEnum TrybPracySlownika
        {
            get { return trybPracySlownika; }
        }

        public CtrlKPLimity RefCtrlKPLimity
        {
            get { return refCtrlXSlSkPL.RefCtrlKPLimity; }
        }

        [InfraExecutable("FENLANIX", "Słownik typów składników płac z pełną obsługą")]
        [InfraPerm("KP", "SLOWNIKI", "SKLPLACE")]
        public void WywolanieSlTypSkPlPelnaObsluga()
        {
            trybPracySlownika = TrybPracySlownikaEnum.PelnaObsluga;
            maskaTypSkPl = "";
            if (ObslugaWywolaniaInfraMenu == null)
            {
                // Only the first call creates the window and loads data. Later calls reuse the
                // same window and the data already loaded.
                ObslugaWywolaniaInfraMenu = SlTypSkPl.InitSlTypSkPl(this);
                WczytanieDanychKPSKLPLDataSet(); // wczytywanie musi się odbyć po dopisaniu kontrolera do obiektu okna
            }
            // A window that is already visible is brought to the front rather than opened a second
            // time.
            if (ObslugaWywolaniaInfraMenu.Visible)
            {
                ObslugaWywolaniaInfraMenu.Activate();
                return;
            }
            ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, null);
        }

        public KPSlTypSkPl WywolanieSlTypSkPlPomoc(int okres_obrachunkowy, TypSkladnikaPlacy typskpl, IWin32Window oknoRodzica)
        {
            // The lookup mode is set and the type key is copied before the window is created, so
            // the new window starts with these settings. The result is whatever the window's
            // Szukaj returns.
            trybPracySlownika = TrybPracySlownikaEnum.Pomoc;
            symbolSlSkPl = typskpl.SymbolSlSkPl;
            maskaTypSkPl = typskpl.MaskaTypu;
            SlTypSkPl okno = ObslugaWywolaniaInfraMenu as SlTypSkPl;
            if (ObslugaWywolaniaInfraMenu == null )
            {
                ObslugaWywolaniaInfraMenu = okno = SlTypSkPl.InitSlTypSkPl(this);
                WczytanieDanychKPSKLPLDataSet(); // wczytywanie musi się odbyć po dopisaniu kontrolera do obiektu okna
            }
            return okno.Szukaj(okres_obrachunkowy, oknoRodzica);
        }

        public KPSlTypSkPl WywolanieSlTypSkPlPomocZPelnaObsluga(int okres_obrachunkowy, TypSkladnikaPlacy typskpl, IWin32Window oknoRodzica)
        {
            // This is the same path as WywolanieSlTypSkPlPomoc, differing only in the
            // PelnaObslugaBezWyboru mode.
            trybPracySlownika = TrybPracySlownikaEnum.PelnaObslugaBezWyboru;
            symbolSlSkPl = typskpl.SymbolSlSkPl;
            maskaTypSkPl = typskpl.MaskaTypu;
            SlTypSkPl okno = ObslugaWywolaniaInfraMenu as SlTypSkPl;
            if (ObslugaWywolaniaInfraMenu == null )
            {
                ObslugaWywolaniaInfraMenu = okno = SlTypSkPl.InitSlTypSkPl(this);
                WczytanieDanychKPSKLPLDataSet(); // wczytywanie musi się odbyć po dopisaniu kontrolera do obiektu okna
            }
            return okno.Szukaj(okres_obrachunkowy, oknoRodzica);
        }
        
        public void WczytanieDanychKPSKLPLDataSet()
        {
            // Loading is skipped when the parent has no dataset. Otherwise it is handed to the
            // parent's own loader.
            if (SKLPLDataSet == null)
            {
                return;
            }
            if (refCtrlXSlSkPL != null)
            {
                refCtrlXSlSkPL.WczytanieDanychKPSKLPLDataSet();
            }
        }

        /// <summary>
        /// Aktualizuje odpowiadający rekord danych tymczasowych
        /// (z którymi pracuje użytkownik końcowy)
        /// </summary>
        public void ZapamietanieDanychDataSet(KPSlTypSkPl kpsl)
        {
            // This touches only the in-memory dataset. Callers write to the database first and
            // call this after a successful save.
            this.SKLPLDataSet.KPSlTypSkPl.AktualizujRekord(kpsl);
        }

        public bool ZapisanieDanychDoBazy(KPSlTypSkPl kpsl)
        {
            // The connection and transaction are opened outside the try. Any exception from the
            // write rolls back, closes the connection and is reported as false rather than
            // rethrown.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // The record is stamped with the current time and, when permissions are known, the
                // operator login before it is written.
                kpsl.dataCzas = DateTime.Now;
                if (UprawnieniaOperatora != null)
                {
                    kpsl.oper = this.UprawnieniaOperatora.Login;
                }
                // Insert or update is chosen by checking whether the pair of dictionary symbol and
                // type already exists in the database.
                if (KPSlTypSkPl.CzyIstnieje(kpsl.sySlowSkPl, kpsl.typSkPl))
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
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;
        }

        /// <summary>
        /// Usuwa rekord z bazy danych, a po udanym usunięciu także z datasetu,
        /// z którym współpracuje program.
        /// </summary>
        public bool UsuniecieZapisu(KPSlTypSkPl kpsl, Form oknowywolujace)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // When Usun returns false, the transaction is rolled back and the dataset row is
                // kept. This is the same outcome as an exception.
                if (kpsl.Usun()) 
                {
                    // The dataset row is removed inside the open transaction, before the commit
                    // further down.
                    SKLPLDataSet.KPSlTypSkPl.UsunZapisSlownika(kpsl.sySlowSkPl.ToString(), kpsl.typSkPl);
                }
                else
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                    return false;
                }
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

        public bool PowiazaniaObiektuKPSlTypSkPl(KPSlTypSkPl kpsltypskpl)
        {
            // The check uses the same key pair as saving and deleting, namely the dictionary
            // symbol and the type.
            return KPSlTypSkPl.PowiazaniaTypSkPl(kpsltypskpl.sySlowSkPl, kpsltypskpl.typSkPl);
        }

        /// <summary>
        /// Szukanie w datasecie rekordu po symbolu słownika i typie składnika płacy
        /// </summary>
        public KPSlTypSkPl WyszukajTypSkladnika(string syslow, string typskpl)
        {
            // The search runs only against the loaded dataset, with no database access. A missing
            // pair gives null, and a found row is converted into a new KPSlTypSkPl.
            DataRow dat = SKLPLDataSet.KPSlTypSkPl.FindBySySlowSkPlTypSkPl(syslow, typskpl);
            if (dat == null)
            {
                return null;
            }
            return KPSlTypSkPl.DataRow2KPSlTypSkPl(dat);
        }

        #endregion

        private enum TrybWspolpracyEnum
        {
            Indywidualny,
            PolaczenieXSlSkPl
        }
    }
}
