using System;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Formy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Pośredni kontroler słownika modułu KP
    /// </summary>
    [Infra.Formy.InitDb]
    public class CtrlKPSlMWyp : WywolaniePozycjiInfraMenu<IObslugaWOkresieWywolaniaInfraMenu>
    {
        /// <summary>
        /// obiekt służący do komunikacji z bazą danych
        /// </summary>
        private static DostepBd baza;

        /// <summary>
        /// ustawienie obiektu służącego do komunikacji z bazą danych
        /// </summary>
        /// <param name="baza1">obiekt służący do komunikacji z bazą danych</param>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// tryb pracy słownika
        /// </summary>
        private TrybPracySlownikaEnum trybPracySlownika = TrybPracySlownikaEnum.etpsSlownikKadry;

        /// <summary>
        /// wewnętrzny dataset
        /// </summary>
        private KPSLMWYPDataSet dataset;

        /// <summary>
        /// Zapewnia odczyt/zapis wewnętrznego datasetu
        /// </summary>
        public KPSLMWYPDataSet KPSlMWypDataSet
        {
            get { return dataset; }
            set { dataset = value; }
        }
        /// <summary>
        /// przechowuje okresy obrachunku KP
        /// </summary>
        private OkresyObrachKPCollection okresyObrachKP;

        /// <summary>
        /// Zapewnia odczyt/zapis informacji o okresach obrachunku KP
        /// </summary>
        public OkresyObrachKPCollection OkresyObrachKP
        {
            get { return okresyObrachKP; }
            set { okresyObrachKP = value; }
        }

        /// <summary>
        /// zapewnia dostęp to informacji o trybie pracy słownika
        /// </summary>
        public TrybPracySlownikaEnum TrybPracySlownika { get { return trybPracySlownika; } }

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="par_uprawnienia">uprawnienia operatora</param>
        private CtrlKPSlMWyp(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {

        }

        /// <summary>
        /// statyczna metoda tworząca kontroler i inicjująca jego obiekty
        /// </summary>
        /// <param name="par_uprawnienia">uprawnienia operaora</param>
        /// <returns>kontroler lub null, gdy inicjowanie się nie powiodło</returns>
        public static CtrlKPSlMWyp DajUchwyt(Uprawnienia par_uprawnienia)
        {
            // Returns null instead of throwing so callers can tell a failed start-up from a usable
            // controller; the failure has already been shown to the user.
            CtrlKPSlMWyp ctrlVSlRodzPrac = new CtrlKPSlMWyp(par_uprawnienia);
            if (ctrlVSlRodzPrac.InicjowanieObiektow())
                return ctrlVSlRodzPrac;
            else
                return null;
        }

        /// <summary>
        /// metoda odpowiedzialna za inicjowanie wszystkich obiektów potrzebnych do normalnej pracy tego kontrolera
        /// </summary>
        private bool InicjowanieObiektow()
        {
            // A failure to load the accounting periods is reported but does not stop the dataset
            // from being created, so the dataset is never null after this method.
            bool ret = true;
            try
            {
                okresyObrachKP = new OkresyObrachKPCollection(false);
            }
            catch
            {
                ret = false;
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP008);
            }
            // Created outside the try so that data loading still has a target even when reading
            // the periods failed.
            dataset = new KPSLMWYPDataSet();
            return ret;
        }

        /// <summary>
        /// metoda wywołuje słownik w trybie pracy z pełną obsługą
        /// </summary>
        [InfraExecutable("FENLANIX", "Słownik mejsc wypłaty z pełną obsługą")]
        [InfraPerm("KP", "SLKADRY", "ORGANIZ")]
        public void WywolanieSlMWypPelnaObsluga()
        {
            WywolanieSlMWypPelnaObsluga(null);
        }

        /// <summary>
        /// metoda wywołuje słownik w trybie pracy z pełną obsługą
        /// </summary>
        /// <param name="oknoRodzica">IWin32Window rodzica</param>
        public void WywolanieSlMWypPelnaObsluga(IWin32Window oknoRodzica)
        {
            // The mode is set before the form is created or shown, because the form reads
            // TrybPracySlownika while it initialises.
            trybPracySlownika = TrybPracySlownikaEnum.etpsSlownikKadry;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                // The form is created and filled only on first use; later calls reuse the same
                // instance and keep the rows already loaded.
                ObslugaWywolaniaInfraMenu = SlMWyp.InitSlMWyp(this);
                WczytanieDanychKPSLMWYPDataSet();
            }
            // A form already on screen is only brought to the front, so a second menu call never
            // opens a duplicate window.
            if (ObslugaWywolaniaInfraMenu.Visible)
                ObslugaWywolaniaInfraMenu.Activate();
            else
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, oknoRodzica);
        }

        /// <summary>
        /// metoda wywoluje słownik w trybie wyszukiwania
        /// </summary>
        /// <param name="okresobrach">identyfikator okresu obrachunkowego</param>
        /// <param name="oknoRodzica">rodzic, który go wywołał jako okno dialogowe</param>
        public KPSlMWyp WywolanieSlMWypPomoc(int okresobrach, IWin32Window oknoRodzica)
        {
            trybPracySlownika = TrybPracySlownikaEnum.etpsSlownikKadryPomoc;
            // The cast is taken before the null check; when the form already exists it must be a
            // SlMWyp, or par_slmwyp stays null and Szukaj fails.
            SlMWyp par_slmwyp = ObslugaWywolaniaInfraMenu as SlMWyp;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                // The assignment chain sets the menu handle and the local reference together, so
                // both point to the new form.
                ObslugaWywolaniaInfraMenu = par_slmwyp = SlMWyp.InitSlMWyp(this);
                WczytanieDanychKPSLMWYPDataSet();
            }
            KPSlMWyp ret = par_slmwyp.Szukaj(okresobrach, oknoRodzica);
            return ret;
        }

        /// <summary>
        /// metoda wywoluje słownik w trybie wyszukiwania z pełną obsługą
        /// </summary>
        /// <param name="okresobrach">identyfikator okresu obrachunkowego</param>
        /// <param name="oknoRodzica">rodzic, który go wywołał jako okno dialogowe</param>
        public KPSlMWyp WywolanieSlMWypPomocZPelnaObsluga(int okresobrach, IWin32Window oknoRodzica)
        {
            // Same flow as the lookup-only variant; only the mode differs, and the form uses it to
            // decide whether editing is allowed during the search.
            trybPracySlownika = TrybPracySlownikaEnum.etpsSlwonikKadryPomocZPelnaObsluga;
            SlMWyp par_slmwyp = ObslugaWywolaniaInfraMenu as SlMWyp;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = par_slmwyp = SlMWyp.InitSlMWyp(this);
                WczytanieDanychKPSLMWYPDataSet();
            }
            KPSlMWyp ret = par_slmwyp.Szukaj(okresobrach, oknoRodzica);
            return ret;
        }

        /// <summary>
        /// metoda odpowiedzialna za wczytanie danych do datasetu
        /// </summary>
        public void WczytanieDanychKPSLMWYPDataSet()
        {
            // The dataset only ends up null if it was set that way through the property.
            if (dataset == null)
                return;
            // Existing rows are cleared first so reloading does not mix old and new records.
            dataset.CzyszczeniePrzedWczytaniemDanych();
            try
            {
                // A load error is shown to the user and leaves the cleared dataset empty rather
                // than failing the caller.
                dataset = (KPSLMWYPDataSet)KPSlMWyp.DajWszystko(dataset);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// aktualizuje rekord datasetu danymi obiektu
        /// </summary>
        /// <param name="kpsl">obiekt z danymi miejsca wypłaty</param>
        public void ZapamietanieDanychDataSet(KPSlMWyp kpsl)
        {
            // Changes only the in-memory copy; the database is written separately by
            // ZapisanieDanychDoBazy.
            dataset.KPSlMWyp.AktualizujRekord(kpsl);
        }

        /// <summary>
        /// zapisuje obiekt w bazie danych (dopisanie lub modyfikacja)
        /// </summary>
        /// <param name="kpsl">obiekt z danymi miejsca wypłaty</param>
        /// <returns>true, gdy zapis się powiódł</returns>
        public bool ZapisanieDanychDoBazy(KPSlMWyp kpsl)
        {
            // The connection and transaction are opened here, so Modyfikuj finds the connection
            // already open and joins this transaction instead of committing on its own.
            baza.OtworzPolaczenie();
                        baza.OtworzTransakcje();
            try
            {
                // The timestamp and operator login are stamped on the object itself, so the
                // caller's instance reflects what was written.
                kpsl.dataCzas = DateTime.Now;
                if (base.UprawnieniaOperatora != null)
                    kpsl.oper = base.UprawnieniaOperatora.Login;
                //jeżeli obiekt jest nowy - dopisujemy go do bazy
                if (KPSlMWyp.CzyIstnieje(kpsl.nrMWyp) == false)
                {
                    kpsl.Dopisz();
                }
                //w przeciwnym wypadku dokonujemy modyfikacji bazy
                else
                {
                    kpsl.Modyfikuj();
                }
            }
            catch (Exception)
            {
                // Any exception rolls back both the insert or update and the analytic-name update
                // done inside Modyfikuj, and the error becomes a false return.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }
                        baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;
        }

        /// <summary>
        /// usuwa obiekt z bazy danych i z datasetu
        /// </summary>
        /// <param name="kpsl">obiekt z danymi miejsca wypłaty</param>
        /// <param name="oknowywolujace">okno wywołujące</param>
        /// <returns>true, gdy usunięcie się powiodło</returns>
        public bool UsuniecieZapisu(KPSlMWyp kpsl, Form oknowywolujace)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // The dataset row is removed only after the database delete, and before the
                // commit; a later commit failure can leave the two out of step.
                if (kpsl.Usun())
                    this.dataset.KPSlMWyp.UsunZapisSlownika(kpsl.nrMWyp);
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
    }
}
