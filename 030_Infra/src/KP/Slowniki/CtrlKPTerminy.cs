/*
 * Coordinates the KP term dictionary: keeps an in-memory dataset of all term rows, opens the list
 * window and the add window, and saves or deletes single records inside a database transaction
 * through KPTerminy. The static connection must be set through SetBaza before any save or delete,
 * and instances are obtained only through DajUchwyt. Choosing a term kind with one of the Ustaw
 * methods stores it in rodzajTerminu and reloads the dataset; that kind then pre-fills the symbol
 * of each new record. Both windows are created on first use and reused afterwards.
 */
using System;

using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System.Windows.Forms;

namespace Infra.KP.Slowniki
{
    [InitDb]
    public class CtrlKPTerminy : WywolaniePozycjiInfraMenu<Standardy.IObslugaWywolaniaInfraMenu>
    {
        #region ------------------- inicjowanie -------------------
        /// <summary>
        /// Shared by all instances; save and delete use it without a null check, so SetBaza has to
        /// run first.
        /// </summary>
        private static DostepBd baza;
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        private KPTERMINYDataSet dataset;
        private SlTerminyDopisz oknoTerminyDopisz;
        #endregion
        #region ------------------- własności -------------------
        public KPTERMINYDataSet KPTERMINYDataSet { get { return dataset; } set { dataset = value; } }
        public GarmeTor.XKP.StrukturyDanychKP.RodzajTerminuKP RodzajTerminu { get { return rodzajTerminu; } }
        #endregion

        #region ------------ zmienne prywatne  ------------
        /// <summary>
        /// Stays at Niewypelniony until UstawTerminyKPWyplata is called; the all-kinds path sets it
        /// back to this value.
        /// </summary>
        private RodzajTerminuKP rodzajTerminu = RodzajTerminuKP.Niewypelniony;
        #endregion

        #region ------------------ CONSTRUCTORS --------------------------

        /// <summary>
        /// Private, so callers go through DajUchwyt, which also builds the dataset.
        /// </summary>
        private CtrlKPTerminy(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {
        }

        public static CtrlKPTerminy DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia par_uprawnienia)
        {
            CtrlKPTerminy ob = new CtrlKPTerminy(par_uprawnienia);
            // InicjowanieObiektow returns true whenever it completes, so in the shown code a null
            // result comes only if it throws before returning.
            if (ob.InicjowanieObiektow() == true)
            {
                return ob;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Inicjuje składowe obiektu: dataset, specjalny sortownik.
        /// </summary>
        /// <returns></returns>
        private bool InicjowanieObiektow()
        {
            dataset = new KPTERMINYDataSet();
            // Builds the index key in the dataset: AkcjaTermin is padded with ten spaces and cut
            // to its first ten characters (Substring is 1-based here), then Termin is appended as
            // text; for example AkcjaTermin "WYP" and Termin 7 give "WYP" plus seven spaces and
            // "7". For symbols of up to ten characters this equals KPTerminy.AkcjaTerminIndex.
            dataset.KPTerminy._AkcjaTerminIndexColumn.Expression = "Substring(AkcjaTermin+'          ',1,10)+Convert(Termin,'System.String')";
            return true;
        }
        #endregion Public Methods

        #region --------------- metody - wywołania okien --------------------------
        public void UstawTerminyKPWyplata()
        {
            rodzajTerminu = RodzajTerminuKP.Wyplata;
            // Loads all rows from the table; the chosen kind does not filter what is read here.
            WczytanieDanychKPTerminyDataSet();
        }

        public void UstawTerminyKPWszystkieRodzaje()
        {
            rodzajTerminu =RodzajTerminuKP.Niewypelniony;
            WczytanieDanychKPTerminyDataSet();
        }
        #region WywolanieTerminyKP()
        /// <summary>
        /// Wywołanie okna KP->terminy
        /// </summary>
        /// <param name="oknoRodzica">okno wywołujące</param>
        public void WywolanieTerminyKPWszystkieRodzaje(IWin32Window oknoRodzica)
        {
            UstawTerminyKPWszystkieRodzaje();
            WywolanieObslugiKPTerminy(oknoRodzica);
        }

        public void WywolanieTerminyKPWyplata(IWin32Window oknoRodzica)
        {
            UstawTerminyKPWyplata();
            WywolanieObslugiKPTerminy(oknoRodzica);
        }

        private void WywolanieObslugiKPTerminy(IWin32Window oknoRodzica)
        {
            // On first call the list window is created and the dataset reloaded; later calls reuse
            // the same window.
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = SlTerminy.InitSlTerminy(this);
                WczytanieDanychKPTerminyDataSet();
            }
            // A window already on screen is brought forward instead of being opened a second time.
            if (ObslugaWywolaniaInfraMenu.Visible == true)
            {
                ObslugaWywolaniaInfraMenu.Activate();
            }
            else
            {
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(oknoRodzica);
            }
        }
        #endregion WywolanieTerminyKP()
        #endregion --------------- metody - wywołania okien --------------------------
        #region --------------- metody ogólne - inne (nie CRUD) -------------------

        public void WczytanieDanychKPTerminyDataSet()
        {
            // Dataset is null only if the property was set to null, in which case nothing is
            // loaded.
            if (dataset == null) return;
            dataset.CzyszczeniePrzedWczytaniemDanych();
            // A failed load leaves the cleared dataset empty and is reported to the user in a
            // message box.
            try
            {
                // DajWszystko fills the dataset passed in and returns it, so the cast gives back
                // the same typed dataset.
                dataset = (KPTERMINYDataSet)KPTerminy.DajWszystko(dataset);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        #endregion --------------- metody ogólne - inne (nie CRUD) -------------------

        #region ---------------  CRUD - metody zwrotów (okno do dopisywania) obiektu i zapisywania

        /// <summary>
        /// Otwiera okno dopisywania nowego terminu.
        /// </summary>
        public KPTerminy WywolanieOknoDopisywanie(IWin32Window oknoRodzica)
        {
            KPTerminy ret = new KPTerminy();
            // The new record carries the symbol of the currently chosen term kind; its number is
            // assigned later by Dopisz.
            ret.akcjaTermin=rodzajTerminu.Symbol;
            if (oknoTerminyDopisz == null)
                oknoTerminyDopisz = new SlTerminyDopisz(this);
            // Whatever the add window returns from editing is handed straight back to the caller.
            return oknoTerminyDopisz.OtworzDoEdycji(ret, TrybPracyDopiszModyfikujEnum.Dopisywanie, oknoRodzica);
        }

        /// <summary>
        /// Zapamiętuje dane z KPTerminy do datasetu ze wszystkimi rekordami.
        /// </summary>
        /// <param name="kpterminy">Dane z jednej bazy</param>
        public void ZapamietanieDanychDataSet(Infra.KP.Slowniki.KPTerminy kpterminy)
        {
            // Pushes one record into the in-memory table so the list reflects it without rereading
            // the database.
            this.KPTERMINYDataSet.KPTerminy.AktualizujRekord(kpterminy);
        }
        #endregion  --------------- CRUD - metody zwrotów (okno do dopisywania) obiektu i zapisywania
        #region ------------------------------- CRUD - zapisanie danych do bazy ------------------

        /// <summary>
        /// Zapisuje dane o terminie KP.
        /// Chronione transakcją.
        /// Pamięta datę i godzinę zapisu obiektu.
        /// </summary>
        /// <param name="kpsl">Rekord dla zapisu</param>
        /// <returns>Czy udało się zapisać</returns>
        public bool ZapisanieDanychDoBazy(Infra.KP.Slowniki.KPTerminy kpsl)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // Only the object keeps this timestamp; Dopisz stores GETDATE() in DataCzas.
                kpsl.dataCzas = DateTime.Now;
                // With no operator rights attached, oper keeps its current value.
                if (this.UprawnieniaOperatora != null)
                {
                    kpsl.oper = this.UprawnieniaOperatora.Login;
                }
                kpsl.Dopisz();
            }
            catch (Exception)
            {
                // Any failure in stamping or inserting rolls the transaction back and reports
                // false; the exception is not passed on.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;
        }
        
        public bool WywolanieSLTERMINY_KPTerminy_Usun(KPTerminy kpsl, System.Windows.Forms.Form oknowywolujace)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // The database row is deleted first and the dataset entry second; if removing the
                // entry throws, the catch rolls back the delete as well.
                kpsl.Usun();
                this.KPTERMINYDataSet.KPTerminy.UsunZapisSlownika(kpsl.akcjaTermin, kpsl.termin);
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
        #endregion -------------- CRUD - zapisanie danych do bazy ------------------

    }
}
