/*
 * Controller for the organisational-unit dictionary. DajUchwyt builds an instance and checks that
 * the dictionary header for SymbolSlKOrg can be fetched and that accounting periods can be loaded.
 * It also creates an empty dataset. Three entry points set the working mode and open one shared
 * SlKOrg window. That window is created on first use, and the dataset is loaded at that moment.
 * Save and delete run inside a transaction on the static baza connection, so SetBaza must be
 * called before either of them.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.Windows.Forms;

namespace Infra.KP.Slowniki
{
    [InitDb]
    public class CtrlKPSlKOrg : WywolaniePozycjiInfraMenu<IObslugaWOkresieWywolaniaInfraMenu>
    {
        /// <summary>
        /// Static, so it is shared by every instance; ZapisanieDanychDoBazy and UsuniecieZapisu
        /// dereference it directly.
        /// </summary>
        private static DostepBd baza = null;
        private KPSTORGDataSet dataset;
        private OkresyObrachKPCollection okresyObrachKP;
        private XNagObEw xkpNagObEw;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public KPSTORGDataSet KPSTORGDataSet
        {
            get { return dataset;}
            set { dataset = value; }
        }

        public OkresyObrachKPCollection OkresyObrachKP
        {
            get { return okresyObrachKP; }
            set { okresyObrachKP = value; }
        }

        /// <summary>
        /// Both initialisation and data loading read this symbol, so a derived class overriding it
        /// switches the whole controller to another dictionary.
        /// </summary>
        public virtual string SymbolSlKOrg { get { return XKPConst.SymbolSlKOrg; } }

        public XNagObEw XKPNagObEw { get { return xkpNagObEw; } }

        /// <summary>
        /// Each entry point overwrites this before the window is created or shown, so the window
        /// sees the mode of the latest call.
        /// </summary>
        TrybPracySlownikaEnum trybPracySlownika = TrybPracySlownikaEnum.Pelna;
        public TrybPracySlownikaEnum TrybPracySlownika { get { return trybPracySlownika; } }


        /// <summary>
        /// Private, so instances come only from DajUchwyt, which discards any that fail
        /// initialisation.
        /// </summary>
        private CtrlKPSlKOrg(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {
        }

        /// <summary>
        /// Returns null when InicjowanieObiektow fails; the reason has already been shown in a
        /// dialog, so callers need only test for null.
        /// </summary>
        public static CtrlKPSlKOrg DajUchwyt(Uprawnienia par_uprawnienia)
        {
            CtrlKPSlKOrg ctrl = new CtrlKPSlKOrg(par_uprawnienia);
            if (ctrl.InicjowanieObiektow())
            {
                return ctrl;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Period loading is attempted only after the header lookup succeeds; the dataset is
        /// created whatever the outcome.
        /// </summary>
        private bool InicjowanieObiektow()
        {
            bool wynik = false;

            string symbolS = SymbolSlKOrg;
            // An existing symbol whose header cannot be fetched reports KP007; an unknown symbol
            // reports KP006.
            if (XNagObEw.PoszukiwanyXNagObEwSymbol(symbolS))
            {
                xkpNagObEw = XNagObEw.DajXNagObEw(symbolS);
                if (xkpNagObEw == null)
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP007(symbolS));
                }
                else
                {
                    wynik = true;
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP006(symbolS));
            }

            if (wynik)
            {
                try
                {
                    // Any exception while building the period collection marks initialisation as
                    // failed and shows KP008.
                    okresyObrachKP = new OkresyObrachKPCollection(false);
                }
                catch
                {
                    wynik = false;
                    OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP008);
                }
           }



           dataset = new KPSTORGDataSet();
           return wynik;
        }

        [InfraExecutable("FENLANIX", "Słownik komórek organizacyjnych z pełną obsługą")]
        [InfraPerm("KP", "SLKADRY", "ORGANIZ")]
        public void WywolanieSlKOrgPelnaObsluga()
        {
            // Menu entry with no owner window.
            WywolanieSlKOrgPelnaObsluga(null);
        }
        
        public void WywolanieSlKOrgPelnaObsluga(IWin32Window oknoRodzica)
        {
            trybPracySlownika = TrybPracySlownikaEnum.Pelna;
            // The window is built once and reused, and data is loaded only at that first build;
            // later calls show the already loaded data.
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = SlKOrg.InitSlKOrg(this);
                WczytanieDanychKPSTORGDataSet();
            }
            // A hidden window is reopened through WywolanieInfraMenu, while a visible one is only
            // brought to the front.
            if (!ObslugaWywolaniaInfraMenu.Visible)
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, oknoRodzica);
            else
                ObslugaWywolaniaInfraMenu.Activate();

            return;
        }

        /// <summary>
        /// Lookup mode: returns whatever the window's Szukaj yields for the given period and
        /// optional starting code.
        /// </summary>
        public KPSlKOrg WywolanieSlKOrgPomoc(int okres_obrachunkowy, IWin32Window oknoRodzica, string kod = null)
        {
            trybPracySlownika = TrybPracySlownikaEnum.Pomoc;
            // The cast is taken before the null check; when the window is created here, okno is
            // assigned in the same statement.
            SlKOrg okno = ObslugaWywolaniaInfraMenu as SlKOrg;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = okno = SlKOrg.InitSlKOrg(this);
                WczytanieDanychKPSTORGDataSet();
            }
            return (okno.Szukaj(okres_obrachunkowy, oknoRodzica, kod));
        }

        public KPSlKOrg WywolanieSlKOrgPomocZPelnaObsluga(int okres_obrachunkowy, IWin32Window oknoRodzica, string kod = null)
        {
            trybPracySlownika = TrybPracySlownikaEnum.PomocZPelnaObsluga;
            SlKOrg okno = ObslugaWywolaniaInfraMenu as SlKOrg;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = okno = SlKOrg.InitSlKOrg(this);
                WczytanieDanychKPSTORGDataSet();
            }
            return (okno.Szukaj(okres_obrachunkowy, oknoRodzica, kod));
        }

        public void WczytanieDanychKPSTORGDataSet()
        {
            if (dataset == null) return;
            // The dataset is cleared before loading, so a failed load leaves it empty and the
            // error is shown to the user.
            dataset.CzyszczeniePrzedWczytaniemDanych();
            try
            {
                // The cleared dataset is passed in and the returned object replaces the field;
                // after an exception the field keeps the cleared dataset.
                dataset = (KPSTORGDataSet)KPSlKOrg.DajObszarSlownika(SymbolSlKOrg, dataset);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void ZapamietanieDanychDataSet(KPSlKOrg kpsl)
        {
            // Touches only the cached row, not the database; callers invoke it after a successful
            // ZapisanieDanychDoBazy.
            dataset.KPSlKOrg.AktualizujRekord(kpsl);
        }

        /// <summary>
        /// Stamps the time and operator, then updates when (sySlow, kod) already exists or inserts
        /// otherwise. Any exception rolls back, closes the connection and returns false, leaving
        /// the cache unchanged.
        /// </summary>
        public bool ZapisanieDanychDoBazy(KPSlKOrg kpsl)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                kpsl.dataCzas = DateTime.Now;
                // Without operator permissions, oper keeps whatever value the record already had.
                if (UprawnieniaOperatora != null) kpsl.oper = UprawnieniaOperatora.Login;
                

                if (KPSlKOrg.CzyIstnieje(kpsl.sySlow, kpsl.kod))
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

        public bool UsuniecieZapisu(KPSlKOrg kpsl, Form oknowywolujace)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // The cached row is removed only when the database delete reports success; an
                // unsuccessful Usun rolls back and returns false.
                if (kpsl.Usun())
                {
                    // This runs inside the try, so an exception while removing the cached row also
                    // rolls back the database delete.
                    dataset.KPSlKOrg.UsunZapisSlownika(kpsl.sySlow, kpsl.kod);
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
    }
}
