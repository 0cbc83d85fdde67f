/*
 * Builds and drives the screen for KPSlZUmowy rows of one TypUmowy. A private constructor fixes
 * the type. DajUchwyt or DajUchwytTypUmowy then runs InicjowanieObiektow to attach computed column
 * expressions to a fresh KPSLZUMOWYDataSet. The Wywolanie methods lazily create a SlZUmowy form
 * and fill the dataset, either with every row of the type or, when DataBazowa differs from
 * XKPConst.DataZerowa, with the version of each code in force at that date. Saves and deletes go
 * through the static KPSlZUmowy methods inside one transaction on the static baza, which SetBaza
 * must supply before either is called.
 */
using System;
using System.Windows.Forms;

using Infra.Bazy;

using Infra.Narzedzia;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki
{
    [Infra.Formy.InitDb]
    public class CtrlKPSlZUmowy : WywolaniePozycjiInfraMenu<IObslugaWywolaniaInfraMenu>
    {
        Uprawnienia upr;
        /// <summary>
        /// Static and shared by every instance; it stays null until SetBaza runs, so
        /// ZapisanieDanychDoBazy and UsuniecieZapisu rely on that call having happened first.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Although readonly, the two-argument constructor may overwrite it; its Symbol selects
        /// which rows every load requests.
        /// </summary>
        public readonly TypUmowy TypUmowy = TypUmowy.UmowaOPrace; //dla typu domyslnego
        private KPSLZUMOWYDataSet dataset;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public KPSLZUMOWYDataSet KPSlZUmowyDataSet
        {
            get { return dataset; }
            set { dataset = value; }
        }

        /// <summary>
        /// XKPConst.DataZerowa here means no base date: WczytanieDanychKPSLZUMOWYDataSet then loads
        /// every row of the type instead of one version per code.
        /// </summary>
        private DateTime dataBazowa = XKPConst.DataZerowa;

        public DateTime DataBazowa { get { return dataBazowa; } }

        TrybPracySlownikaEnum trybPracySlownika = TrybPracySlownikaEnum.DostepPelnyBezObslugi;

        public TrybPracySlownikaEnum TrybPracySlownika
        {
            get { return trybPracySlownika; }
        }

        private CtrlKPSlZUmowy(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {
            upr = par_uprawnienia;
        }
        private CtrlKPSlZUmowy(Uprawnienia par_uprawnienia, char typUmowy)
            : base(par_uprawnienia)
        {

            // The digit character becomes the enum value, e.g. '2' gives (TypUmowyEnum)2; a
            // non-digit character makes int.Parse throw FormatException.
            TypUmowy = new TypUmowy((TypUmowyEnum)int.Parse(typUmowy.ToString()));
            upr = par_uprawnienia;
        }
        public static CtrlKPSlZUmowy DajUchwyt(Uprawnienia par_uprawnienia)
        {

            CtrlKPSlZUmowy ctrl1;
            ctrl1 = new CtrlKPSlZUmowy(par_uprawnienia);
            // InicjowanieObiektow returns true whenever it finishes, so callers receive the new
            // instance unless it throws.
            bool powodzenie = ctrl1.InicjowanieObiektow();
            if (powodzenie)
                return ctrl1;
            else
                return null;
        }

        public static CtrlKPSlZUmowy DajUchwytTypUmowy(Uprawnienia par_uprawnienia, char typUmowy)
        {
            CtrlKPSlZUmowy ctrl1;
            ctrl1 = new CtrlKPSlZUmowy(par_uprawnienia, typUmowy);
            bool powodzenie = ctrl1.InicjowanieObiektow();
            if (powodzenie)
                return ctrl1;
            else
                return null;
        }

        private bool InicjowanieObiektow()
        {

            dataset = new KPSLZUMOWYDataSet();
            TrybZakonczUmowyLista trybZakUmow = new TrybZakonczUmowyLista();
            // The expressions are attached before any data is loaded, so rows filled later get the
            // computed columns at once.
            dataset.KPSlZUmowy._TrybZakonczOpisColumn.Expression = trybZakUmow.WyrazenieColumnExpression();


            // Rows whose DataZmUstawy is at or before DataMinimalna show _NULLDateTime in
            // _DataZmUstawyNULLColumn. Since KPSlZUmowy.Dopisz raises earlier dates to
            // DataMinimalna, such rows display that value instead of the stored date.
            string expr = "IIF(DataZmUstawy<=#" + XKPCustomFormat.ShortDate4Expression(XKPConst.DataMinimalna) + "#,_NULLDateTime,DataZmUstawy)";
            dataset.KPSlZUmowy._DataZmUstawyNULLColumn.Expression = expr;      

            return true;
        }

        #region PelnaObsluga
        [InfraExecutable("FENLANIX", "Słownik sposobów rozwiązania umowy z pełną obsługą")]
        [InfraPerm("KP", "SLKADRY", "ORGANIZ")]
        public void WywolanieSlZUmowyPelnaObsluga()
        {
            WywolaniePelnaObslugaDATAZMUSTAWY(XKPConst.DataZerowa, null);
        }

        [InfraExecutable("FENLANIX", "Słownik sposobów rozwiązania umów-zleceń z pełną obsługą")]
        [InfraPerm("KP", "SLKADRY", "ORGANIZ")]
        public void WywolanieSlZUmowyUZPelnaObsluga()
        {
            // Opens a separate controller of type '2' with its own dataset and form; this
            // instance's state is left untouched.
            DajUchwytTypUmowy(upr, '2').WywolaniePelnaObslugaDATAZMUSTAWY(XKPConst.DataZerowa, null);
        }

        [InfraExecutable("FENLANIX", "Słownik sposobów rozwiązania umów o dzieło z pełną obsługą")]
        [InfraPerm("KP", "SLKADRY", "ORGANIZ")]
        public void WywolanieSlZUmowyUODPelnaObsluga()
        {
            DajUchwytTypUmowy(upr, '3').WywolaniePelnaObslugaDATAZMUSTAWY(XKPConst.DataZerowa, null);
        }

        [InfraExecutable("FENLANIX", "Słownik sposobów rozwiązania innych umów cywilnoprawnych z pełną obsługą")]
        [InfraPerm("KP", "SLKADRY", "ORGANIZ")]
        public void WywolanieSlZUmowyIPelnaObsluga()
        {
            DajUchwytTypUmowy(upr, '4').WywolaniePelnaObslugaDATAZMUSTAWY(XKPConst.DataZerowa, null);
        }
        
        /// <summary>
        /// The form is created and the data loaded only on the first call; later calls just
        /// activate or reshow that form. A different datazmustawy passed on a later call changes
        /// DataBazowa but reloads nothing until WczytanieDanychKPSLZUMOWYDataSet runs.
        /// </summary>
        public void WywolaniePelnaObslugaDATAZMUSTAWY(DateTime datazmustawy, IWin32Window oknoRodzica)
        {
            dataBazowa = datazmustawy;
            trybPracySlownika = TrybPracySlownikaEnum.DostepPelnyBezObslugi;

            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = SlZUmowy.InitSlZUmowy(this);                
                WczytanieDanychKPSLZUMOWYDataSet();
            }

            if (ObslugaWywolaniaInfraMenu.Visible)
                ObslugaWywolaniaInfraMenu.Activate();
            else
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(oknoRodzica);
        }
        #endregion PelnaObsluga

        #region PomocFiskalna
        public KPSlZUmowy WywolanieSlZUmowyPomoc(IWin32Window oknoRodzica)
        {
            return WywolaniePomocDATAZMUSTAWY(XKPConst.DataZerowa, oknoRodzica);
        }

        /// <summary>
        /// Uses the same lazy creation as the full mode but returns whatever SlZUmowy.Szukaj
        /// yields; it differs from WywolaniePomocZPelnaObslugaDATAZMUSTAWY only in the
        /// TrybPracySlownika value it sets.
        /// </summary>
        public KPSlZUmowy WywolaniePomocDATAZMUSTAWY(DateTime datazmustawy, IWin32Window oknoRodzica)
        {
            dataBazowa = datazmustawy;
            trybPracySlownika = TrybPracySlownikaEnum.DostepOgraniczeniePozycjiNieobslugiwanychWybrana;
            // Reuses an existing form; when none exists yet the cast gives null and the branch
            // below replaces it with a new one.
            SlZUmowy pocztekInit = (ObslugaWywolaniaInfraMenu as SlZUmowy);
            if (ObslugaWywolaniaInfraMenu == null)
            {
                pocztekInit = SlZUmowy.InitSlZUmowy(this);
                ObslugaWywolaniaInfraMenu = pocztekInit;
                WczytanieDanychKPSLZUMOWYDataSet();
            }
            return pocztekInit.Szukaj(oknoRodzica);
        }

        public KPSlZUmowy WywolanieSlZUmowyPomocZPelnaObsluga(IWin32Window oknoRodzica)
        {
            return WywolaniePomocZPelnaObslugaDATAZMUSTAWY(XKPConst.DataZerowa, oknoRodzica);
        }

        public KPSlZUmowy WywolaniePomocZPelnaObslugaDATAZMUSTAWY(DateTime datazmustawy, IWin32Window oknoRodzica)
        {
            dataBazowa = datazmustawy;
            trybPracySlownika = TrybPracySlownikaEnum.DostepOgraniczeniePozycjiNieobslugiwanych;
            SlZUmowy pocztekInit = (ObslugaWywolaniaInfraMenu as SlZUmowy);
            if (ObslugaWywolaniaInfraMenu == null)
            {
                pocztekInit = SlZUmowy.InitSlZUmowy(this);
                ObslugaWywolaniaInfraMenu = pocztekInit;
                WczytanieDanychKPSLZUMOWYDataSet();
            }
            return pocztekInit.Szukaj(oknoRodzica);
        }
        #endregion PomocFiskalna

        /// <summary>
        /// Clears the dataset first and then refills it. On failure the exception message is shown
        /// and the dataset keeps whatever was loaded before the failure, because the assignment is
        /// skipped.
        /// </summary>
        public void WczytanieDanychKPSLZUMOWYDataSet()
        {
            if (dataset == null)
                return;

            dataset.CzyszczeniePrzedWczytaniemDanych();
            try
            {
                // DataZerowa selects every row of the type; any other date selects, for each code,
                // the latest version not after that date.
                if (dataBazowa == XKPConst.DataZerowa)
                    dataset = (KPSLZUMOWYDataSet)KPSlZUmowy.DajObszarSlownika(this.TypUmowy.Symbol, this.dataset);
                else
                { 
                    dataset = (KPSLZUMOWYDataSet)KPSlZUmowy.DajObszarWgDataZmUstawy(this.TypUmowy.Symbol, this.dataBazowa, this.dataset);
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        public void WczytanieDanychKPSLZUMOWYDataSet(DateTime databazowa)
        {
            // Skips the reload when the date is unchanged, so repeated calls with the same date do
            // not query the database again.
            if (dataBazowa == databazowa)
                return;

            dataBazowa = databazowa;
            WczytanieDanychKPSLZUMOWYDataSet();
        }

        /// <summary>
        /// Changes only the in-memory row through AktualizujRekord; nothing is written to the
        /// database here.
        /// </summary>
        public void ZapamietanieDanychDataSet(KPSlZUmowy kpsl)
        {
            dataset.KPSlZUmowy.AktualizujRekord(kpsl);
        }

        /// <summary>
        /// Stamps dataCzas with the current time, and oper with the operator login when one is
        /// known. It then updates the row if one with the same type, code and day of DataZmUstawy
        /// exists, and inserts it otherwise. Any exception in that block rolls back, closes the
        /// connection and returns false without showing the message; errors while opening the
        /// connection or transaction reach the caller.
        /// </summary>
        public bool ZapisanieDanychDoBazy(KPSlZUmowy kpsl)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                kpsl.dataCzas = DateTime.Now;
                if (UprawnieniaOperatora != null)
                    kpsl.oper = UprawnieniaOperatora.Login;

                if (KPSlZUmowy.CzyIstnieje(kpsl.typUmowy, kpsl.kod, kpsl.dataZmUstawy))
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

        public bool UsuniecieZapisu(KPSlZUmowy kpsl, Form oknowywolujace)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // The dataset row is removed only after Usun reports success, and inside the try,
                // so a failure there also rolls back the database delete.
                if (kpsl.Usun())
                {
                    //czyszczenie danych slownika
                    dataset.KPSlZUmowy.UsunZapisSlownika(kpsl.typUmowy.ToString(), kpsl.kod, kpsl.dataZmUstawy);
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
