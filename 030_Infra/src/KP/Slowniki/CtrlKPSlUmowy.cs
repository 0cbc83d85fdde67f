using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Bazy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Definicja klasy ctrl (control) słownika Rodzaje umów o pracę/cywilnoprawnych
    /// </summary>
    [InitDb]
    public class CtrlKPSlUmowy : WywolaniePozycjiInfraMenu<IObslugaWywolaniaInfraMenu>
    {
        /// <summary>
        /// Definicja zmiennej grupującej połączenie z bazą
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Właściwość przechowujący DataSet dla słownika Rodzaje umów o pracę/cywilnoprawnych
        /// </summary>
        private KPSlUmowyDataSet dataset = null;
        /// <summary>
        /// Ustawia połączenie z bazą
        /// </summary>
        /// <param name="baza1">Baza</param>
        public static void SetBaza(DostepBd baza1)
        {
            // Separate from KPSlUmowy.SetBaza, so both classes have to be given a connection.
            // Until then the save and delete methods throw on a null baza.
            baza = baza1;
        }

        /// <summary>
        /// Właściwość odwołująca się do pola dataset, które przechowuje DataSet
        /// dla csrl (control) słownika Rodzaje umów o pracę/cywilnoprawnych
        /// </summary>
        public KPSlUmowyDataSet SLUMOWYDataSet
        {
            get { return dataset; }
            set { dataset = value; }
        }


        /// <summary>
        /// Zmienna przechowująca typ umowy
        /// </summary>
        private TypUmowyEnum? typUmowy = null;

        /// <summary>
        /// Właściwość zmiennej 'typUmowy'
        /// </summary>
        public TypUmowyEnum? TypUmowy
        {
            get { return typUmowy; }
        }

        /// <summary>
        /// Zmienna przechowująca typ słownika na potrzeby Pomoc.
        /// </summary>
        TypUmowyEnum typSlownika = TypUmowyEnum.RodzajeUmowOPrace;

        /// <summary>
        /// Właściwość zmiennej 'typSlownika'
        /// </summary>
        public TypUmowyEnum TypSlownika
        {
            get { return typSlownika; }
        }

        /// <summary>
        /// Konstruktor klasy 'CtrlKPSlUmowy' przyjmujący uprawnienia operatora
        /// </summary>
        /// <param name="par_uprawnienia">Uprawnienia</param>
        private CtrlKPSlUmowy(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {
        }

        /// <summary>
        /// Inicjalizuje słownik Rodzaje umów o pracę/cywilnoprawnych
        /// </summary>
        /// <param name="par_uprawnienia">Uprawnienia</param>
        /// <returns>Czy udało się zainicjalizować słownik</returns>
        public static CtrlKPSlUmowy DajUchwyt(Uprawnienia par_uprawnienia)
        {
            // The constructor is private, so this is the only way to get an instance. Null signals
            // that initialisation failed.
            CtrlKPSlUmowy ctrlkpslumowy = new CtrlKPSlUmowy(par_uprawnienia);
            if (ctrlkpslumowy.InicjowanieObiektow())
            {
                return ctrlkpslumowy;
            }
            return null;
        }

        /// <summary>
        /// Inicjowanie obiektów
        /// </summary>
        /// <returns>Czy udało się zainicjalizować obiekty</returns>
        private bool InicjowanieObiektow()
        {
            // A new DataSet is created for every handle, so rows are never shared between
            // controller instances.
            dataset = new KPSlUmowyDataSet();

            TypUmowyList typUmowyList = new TypUmowyList();
            // The description column is computed from an expression over TypUmowy, so it updates
            // by itself when a row's type changes.
            dataset.KPSlUmowy._TypUmowyOpisColumn.Expression = typUmowyList.WyrazenieColumnExpression();

            StatusZatrudnieniaPelnaLista Lista = new StatusZatrudnieniaPelnaLista();
            dataset.KPSlUmowy._StatusZatrudOpisColumn.Expression = ((StatusZatrudnieniaLista)Lista).WyrazenieColumnExpression();

            //Wyrażenia dla pól wyliczeniowych
            dataset.KPSlUmowy._MaxPrzerwaOpisColumn.Expression = "Convert(MaxPrzerwaMce,'System.String')+', '+Convert(MaxPrzerwaDni,'System.String')";
            
            // Always true, so DajUchwyt only returns null if an exception escapes from this
            // method.
            return true;
        }

        /// <summary>
        /// Wywołanie Słownika w zakładce Rodzaje umów o pracę
        /// </summary>
        [InfraExecutable("FENLANIX", "Słownik rodzajów umów o pracę")]
        [InfraPerm("KP", "SLOWNIKI", "SLUMOWY")]
        public void WywolanieRodzajeUmowOPrace()
        {
            // The check is repeated here even though the InfraPerm attribute is present, so
            // calling the method directly also cannot bypass the permission.
            bool uprawniony = UprawnieniaOperatora.CzyUprawniony("KP", "SLOWNIKI", "SLUMOWY");
            if (!uprawniony)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            this.typSlownika = TypUmowyEnum.RodzajeUmowOPrace;
            // A null typUmowy makes the load below fetch all contract types. typSlownika only
            // tells the window which tab to show.
            this.typUmowy = null;

            // The window and the data are created and loaded only on the first call. Later calls
            // reuse the window and do not reload.
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = SlUmowy.InitSlUmowy(this);
                this.WczytanieDanychKPSlUmowyDataSet();
            }

            if (((IBazowyWywolaniaInfraMenu)ObslugaWywolaniaInfraMenu).Visible)
            {
                ((IBazowyWywolaniaInfraMenu)ObslugaWywolaniaInfraMenu).Activate(); 
            }
            else
            {
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(null);
            }
        }

        /// <summary>
        /// Wyświetlenie Rodzajów umów o prace ( Pomoc w polu wyszukiwania dla okna odwołującego)
        /// </summary>
        /// <param name="oknoRodzica">okno wywołujące informację zwrotną o wyborze rekordu ze słownika</param>
        /// <returns>Rekord wybrany ze słownika</returns>
        public KPSlUmowy PomocRodzajeUmowyOPrace(IWin32Window oknoRodzica)
        {
            this.typSlownika = TypUmowyEnum.RodzajeUmowOPrace;
            this.typUmowy = null;

            // The cast is taken before the null check and then replaced when the window is first
            // created, so ctrlslumowy is never null on the Szukaj line. The exception is a window
            // of another type, where the as cast gives null.
            SlUmowy ctrlslumowy = ObslugaWywolaniaInfraMenu as SlUmowy;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ctrlslumowy = SlUmowy.InitSlUmowy(this);
                ObslugaWywolaniaInfraMenu = ctrlslumowy;
                this.WczytanieDanychKPSlUmowyDataSet();
            }
            else
            {
                this.WczytanieDanychKPSlUmowyDataSet();
            }
            return ctrlslumowy.Szukaj(oknoRodzica);
        }

        /// <summary>
        /// Pomoc w polu wyszukiwania dla okna odwołującego
        /// </summary>
        /// <param name="typUmowy">typUmowy typu string - pozwala na odwołanie do określonych podkategorii słownika</param>
        /// <param name="oknoRodzica">okno wywołujące informację zwrotną o wyborze rekordu ze słownika</param>
        public KPSlUmowy PomocTypUmowy(string typUmowy, IWin32Window oknoRodzica)
        {
            // Any type other than employment contracts is treated as a civil-law dictionary for
            // display.
            this.typUmowy = KPEnumParser.DajTypUmowy(typUmowy);
            if (this.typUmowy == TypUmowyEnum.RodzajeUmowOPrace)
                this.typSlownika = TypUmowyEnum.RodzajeUmowOPrace;
            else
                this.typSlownika = TypUmowyEnum.RodzajeUmowCywilnoprawnych;

            SlUmowy ctrlslumowy = ObslugaWywolaniaInfraMenu as SlUmowy;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ctrlslumowy = SlUmowy.InitSlUmowy(this);
                ObslugaWywolaniaInfraMenu = ctrlslumowy;
                // The filter for the given type is applied on every call, so a window that
                // already exists is reloaded for the current typUmowy.
                this.WczytanieDanychKPSlUmowyDataSet();

            }
            else
            {
                this.WczytanieDanychKPSlUmowyDataSet();
            }
            return ctrlslumowy.Szukaj(oknoRodzica);

        }

        /// <summary>
        /// Pomoc w polu wyszukiwania dla okna odwołującego
        /// </summary>
        /// <param name="typUmowy">typUmowy typu string - pozwala na odwołanie do określonych podkategorii słownika</param>
        /// <param name="oknoRodzica">okno wywołujące informację zwrotną o wyborze rekordu ze słownika</param>
        public KPSlUmowy PomocTypUmowyInnyNiz(string typUmowy, IWin32Window oknoRodzica)
        {
            this.typUmowy = KPEnumParser.DajTypUmowy(typUmowy);
            if (this.typUmowy == TypUmowyEnum.RodzajeUmowOPrace)
                this.typSlownika = TypUmowyEnum.RodzajeUmowOPrace;
            else
                this.typSlownika = TypUmowyEnum.RodzajeUmowCywilnoprawnych;

            SlUmowy ctrlslumowy = ObslugaWywolaniaInfraMenu as SlUmowy;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ctrlslumowy = SlUmowy.InitSlUmowy(this);
                ObslugaWywolaniaInfraMenu = ctrlslumowy;
                // Loads every type except the given one. This happens on every call, also when
                // the window already exists.
                this.WczytanieDanychKPSlUmowyTypUmowyInnyNizDataSet();
            }
            else
            {
                this.WczytanieDanychKPSlUmowyTypUmowyInnyNizDataSet();
            }
            return ctrlslumowy.Szukaj(oknoRodzica);

        }

        /// <summary>
        /// Wywołanie Słownika dla Rodzajów umów cywilnoprawnych(z zakładki na słowniku umów)
        /// </summary>
        [InfraExecutable("FENLANIX", "Słownik rodzajów umów cywilnoprawnych")]
        [InfraPerm("KP", "SLOWNIKI", "SLUMOWY")]
        public void WywolanieRodzajeUmowCywilnoprawnych()
        {
            bool uprawniony = UprawnieniaOperatora.CzyUprawniony("KP", "SLOWNIKI", "SLUMOWY");
            if (!uprawniony)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            this.typSlownika = TypUmowyEnum.RodzajeUmowCywilnoprawnych;
            this.typUmowy = null;

            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = SlUmowy.InitSlUmowy(this);
                this.WczytanieDanychKPSlUmowyDataSet();
            }

            if (((IBazowyWywolaniaInfraMenu)ObslugaWywolaniaInfraMenu).Visible)
            {
                ((IBazowyWywolaniaInfraMenu)ObslugaWywolaniaInfraMenu).Activate();
            }
            else
            {
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(null);
            }
        }

        /// <summary>
        /// Wyświetlenie Rodzajów umów cywilnoprawnych ( Pomoc w polu wyszukiwania dla okna odwołującego)
        /// </summary>
        /// <param name="oknoRodzica">okno wywołujące informację zwrotną o wyborze rekordu ze słownika</param>
        /// <returns>Rekord wybrany ze słownika</returns>
        public KPSlUmowy PomocRodzajeUmowCywilnoprawnych(IWin32Window oknoRodzica)
        {
            this.typSlownika = TypUmowyEnum.RodzajeUmowCywilnoprawnych;
            this.typUmowy = null;

            SlUmowy ctrlslumowy = ObslugaWywolaniaInfraMenu as SlUmowy;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ctrlslumowy = SlUmowy.InitSlUmowy(this);
                ObslugaWywolaniaInfraMenu = ctrlslumowy;
                this.WczytanieDanychKPSlUmowyDataSet();
            }
            else
            {
                this.WczytanieDanychKPSlUmowyDataSet();
            }
            return ctrlslumowy.Szukaj(oknoRodzica);
        }

        /// <summary>
        /// Czyta z bazy danych definicje wszystkich pozycji w słowniku
        /// </summary>
        public void WczytanieDanychKPSlUmowyDataSet()
        {
            if (dataset == null)
            {
                return;
            }
            // The existing rows are cleared first, so a failed query, which is reported to the
            // operator, leaves the dictionary empty rather than stale.
            dataset.CzyszczeniePrzedWczytaniemDanych();
            try
            {
                if (typUmowy != null)
                {
                    // Filters on the stored one-character code for the enum value.
                    dataset = (KPSlUmowyDataSet)KPSlUmowy.DajWszystkoTypUmowy(dataset, KPEnumRozszerzenia.DajKod((TypUmowyEnum)typUmowy));
                }
                else
                {
                    dataset = (KPSlUmowyDataSet)KPSlUmowy.DajWszystko(dataset);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Czyta z bazy danych definicje wszystkich pozycji w słowniku procedura alternatywna (wczytuje wszystko ale poza określonym typem [rodzajem umowy])
        /// </summary>
        public void WczytanieDanychKPSlUmowyTypUmowyInnyNizDataSet()
        {
            if (dataset == null)
            {
                return;
            }
            dataset.CzyszczeniePrzedWczytaniemDanych();
            try
            {
                if (typUmowy != null)
                {
                    // The mirror image of the filter in WczytanieDanychKPSlUmowyDataSet: the same
                    // code, but excluded instead of selected.
                    dataset = (KPSlUmowyDataSet)KPSlUmowy.DajWszystkoTypUmowyInnyNiz(dataset, KPEnumRozszerzenia.DajKod((TypUmowyEnum)typUmowy));
                }
                else
                {
                    dataset = (KPSlUmowyDataSet)KPSlUmowy.DajWszystko(dataset);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Zapisuje dane w DataSecie
        /// </summary>
        /// <param name="typumowy_wartpocz">Typ umowy proszczacy</param>
        /// <param name="kpslumowy">informacja ze slownika</param>
        public void ZapamietanieDanychDataSet(TypUmowyEnum typumowy_wartpocz, KPSlUmowy kpslumowy)
        {
            // The type from before the edit is passed as its symbol, so the local row is found
            // under its old key even if the edit changed the type.
            var typumowy_wartpoczobiekty = new TypUmowy(typumowy_wartpocz);
            char typumowy_wartpoczchar = typumowy_wartpoczobiekty.Symbol;
            SLUMOWYDataSet.KPSlUmowy.AktualizujRekord(typumowy_wartpoczchar, kpslumowy);
        }

        /// <summary>
        /// Zapisuje dane w bazie
        /// </summary>
        /// <param name="typumowy_wartpocz">Typ umowy proszczacy</param>
        /// <param name="kpslumowy">informacja ze slownika</param>
        /// <param name="trybpracyslownika">Typ operacji na bazie</param>
        /// <returns>Informacja o powodzeniu zapisu</returns>
        public bool ZapisanieDanychDoBazy(TypUmowyEnum typumowy_wartpocz, KPSlUmowy kpslumowy, TrybPracyDopiszModyfikujEnum trybpracyslownika)
        {
            char typumowy_wartpoczchar = ' ';
            // The connection and the transaction have to be opened before any write, because
            // Dopisz and Modyfikuj only report failure by throwing.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // The timestamp and operator are set on the caller's object before the write, so
                // they change even when the save is rolled back.
                kpslumowy.dataCzas = DateTime.Now;
                if (UprawnieniaOperatora != null)
                {
                    kpslumowy.oper = UprawnieniaOperatora.Login;
                }
                if (trybpracyslownika == TrybPracyDopiszModyfikujEnum.Dopisz)
                {
                    kpslumowy.Dopisz();
                }
                else
                {
                    var typumowy_wartpoczobiekty = new TypUmowy(typumowy_wartpocz);
                    typumowy_wartpoczchar = typumowy_wartpoczobiekty.Symbol;

                    // The old type symbol goes into the WHERE clause, which lets the edit move the
                    // entry to another type.
                    kpslumowy.Modyfikuj(typumowy_wartpoczchar);
                }
            }
            catch (Exception)
            {
                // Rolls back and closes the connection. The exception is turned into false, with
                // no detail for the caller.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;
        }

        /// <summary>
        /// Czyta z bazy danych dane o określonym typie umowy i usuwa je
        /// </summary>
        /// <param name="kpslumowy">Ekstrakt do usunięcia</param>
        /// <param name="oknowywolujace">Róbocza informacja o wywołaniu - raczej nie przyda się lecz podana w minimalnej ilości (default)</param>
        /// <returns>Informacja o powodzeniu operacji</returns>
        public bool WywolanieSLUMOWY_KPSlUmowy_Usun(KPSlUmowy kpslumowy, Form oknowywolujace)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                kpslumowy.Usun();
                // The local copy is updated inside the same try, after the database delete. If it
                // throws, the database delete is rolled back, so the two stay in line.
                SLUMOWYDataSet.KPSlUmowy.UsunZapisSlownika(kpslumowy.typUmowy, kpslumowy.kod);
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
