/*
 * Runs the workplace dictionary: a factory builds the controller, the dictionary window opens on
 * first use in work or search mode, and one typed dataset is filled from the database as a cache.
 * Each database write opens a connection and a transaction on the shared static DostepBd set
 * through SetBaza. It commits on success, and on any exception it rolls back and returns null or
 * false. Deletes and default changes then update the cached rows in place instead of reloading
 * them. A companion class turns placeholder tokens into employer, plant and cell texts, using the
 * controller's billing periods and the cached dataset.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infra;
using Infra.Bazy;
using Infra.KP.Slowniki;
using Infra.Log;
using Infra.Standardy;
using Infra.Wycinki;
using Infra.Win32.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Деpинициje класса CtrlKPSlMPracy 
    /// Отделение сoтpуд-в.
    /// </summary>
    [Infra.Formy.InitDb]
    public class CtrlKPSlMPracy: WywolaniePozycjiInfraMenu<IObslugaWywolaniaInfraMenu>
    {
        /// <summary>
        /// Shared by every instance. SetBaza must run before any save, delete, creation or default
        /// change, since those methods call it directly.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;

        private KPSLMPRACYDataSet dataset;
        private OkresyObrachKPCollection okresyObrachKP;

        /// <summary>
        /// Built in InicjowanieObiektow right after the dataset. It keeps a reference to this
        /// controller for the billing periods, and to the dataset object that exists at that
        /// moment.
        /// </summary>
        private MiejscaPracyZnacznikiFunkcje znacznikifunkcje;
    
        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
          baza = baza1;  
        }
        
        public KPSLMPRACYDataSet KPSlMPracyDataSet
        {
            set { dataset = value; }
            get { return dataset; }
        }

        public OkresyObrachKPCollection OkresyObrachKP
        {
            set { okresyObrachKP = value; }
            get { return okresyObrachKP; }
        }

        TrybPracySlownikaEnum trybPracySlownika = TrybPracySlownikaEnum.Praca;
        public TrybPracySlownikaEnum TrybPracySlownika
        {
            get { return trybPracySlownika; }
        }
        
        public MiejscaPracyZnacznikiFunkcje ZnacznikiFunkcje
        {
            get { return znacznikifunkcje; }
        }
        
        /// <summary>
        /// Private, so instances come only from DajUchwyt, which also runs the initialisation.
        /// </summary>
        private CtrlKPSlMPracy(Infra.Bezpieczenstwo.Uprawnienia par_uprawnienia) : base(par_uprawnienia)
		{
		}
		
		/// <summary>
		/// Returns null when InicjowanieObiektow reports failure, that is when the billing-period
		/// collection could not be built, so callers must check the result before use.
		/// </summary>
		public static CtrlKPSlMPracy DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia par_uprawnienia)
		{
		    CtrlKPSlMPracy ctrl = new CtrlKPSlMPracy(par_uprawnienia);
		    if (ctrl.InicjowanieObiektow())
		        return ctrl;
		    else
		        return null;
		}
		
        /// <summary>
        /// Only a failure to build the billing-period collection makes the result false, and the
        /// user sees message KP008. The dataset and placeholder functions are still created, and
        /// the dataset stays empty until WczytanieDanychKPSLMPRACYDataSet runs.
        /// </summary>
        private bool InicjowanieObiektow()
        {
            bool bwynik = true;
            try
            {
                okresyObrachKP = new OkresyObrachKPCollection(false);
            }
            catch 
            {
                bwynik = false;
                Infra.Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP008); 
            }
            // The dataset has to exist before the next line, because the
            // MiejscaPracyZnacznikiFunkcje constructor copies its reference; with the order
            // swapped that copy would be null.
            dataset = new KPSLMPRACYDataSet();
			znacznikifunkcje = new MiejscaPracyZnacznikiFunkcje(this);
            
            return bwynik;
        }
        
        /// <summary>
        /// Wywolanie slownika w trybie pracy.
        /// </summary>
        /// <param name="oknoRodzica"></param>
        public void WywolanieSlMPracy(IWin32Window oknoRodzica)
        {
            // Work mode is set on every call, also when the window already exists, so
            // TrybPracySlownika reports Praca even after an earlier search call.
            trybPracySlownika = TrybPracySlownikaEnum.Praca;

		    // The window is created and the data loaded only on the first call. Later calls reuse
		    // both, so reopening the window does not refresh the data.
		    if (ObslugaWywolaniaInfraMenu==null)
		    {
				ObslugaWywolaniaInfraMenu = SlMPracy.InitSlMPracy(this);
                WczytanieDanychKPSLMPRACYDataSet();
            }
			// A visible window is only brought to the front; otherwise it is shown through
			// WywolanieInfraMenu with the given parent.
			if (ObslugaWywolaniaInfraMenu.Visible)
			{
				ObslugaWywolaniaInfraMenu.Activate();
			}
			else
			{
				ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(oknoRodzica);
			}
        }

		/// <summary>
        /// Wywolanie slownika i w trybie wyszukiwania, z zwrotem opisu wskazanego znacznika.
		/// </summary>
		/// <param name="oknoRodzica"></param>
		/// <returns></returns>
        public string WywolanieSlMPracyPomoc(IWin32Window oknoRodzica)
        {
            // Search mode is set before the window is created or reused, so TrybPracySlownika
            // reads Pomoc while Szukaj runs.
            trybPracySlownika = TrybPracySlownikaEnum.Pomoc;
            
			SlMPracy slmpracy = ObslugaWywolaniaInfraMenu as SlMPracy;
		    // On first use the new window is stored in the base property and in the local
		    // variable, so Szukaj runs on it. On later calls the local variable comes from the
		    // cast above.
		    if (ObslugaWywolaniaInfraMenu==null)
		    {
		        ObslugaWywolaniaInfraMenu = slmpracy = SlMPracy.InitSlMPracy(this);
                WczytanieDanychKPSLMPRACYDataSet();
			}
			// The returned text is whatever Szukaj gives back for the marker chosen in the window.
			return slmpracy.Szukaj(oknoRodzica);
        }

        /// <summary>
        /// zaladowanie danych z bazy do datasetu podczas inicjalizacji obiektu
        /// </summary>
        public void WczytanieDanychKPSLMPRACYDataSet()
        {
            // Returns without loading when there is no dataset, for instance after null was set
            // through the KPSlMPracyDataSet setter; InicjowanieObiektow itself always creates one.
            if (dataset == null)
                return;
            // Clearing first means a reload starts from empty tables, so rows already removed from
            // the database do not stay in the cache.
            dataset.Clear();
            try
            {
                // Each loader fills its own table in the dataset it is given and returns it. The
                // result is cast back to the typed dataset and handed to the next loader.
                dataset = (KPSLMPRACYDataSet)KPSlMPracy.DajMiejscaPracy(dataset);
                dataset = (KPSLMPRACYDataSet)KPSlMPracy.DajZnaczniki(dataset);
                dataset = (KPSLMPRACYDataSet)XZaklady.DajWszystko(dataset);
                // This key on period, dictionary symbol and plant symbol is what
                // FindByOkresOSySlowSyZak relies on in the plant lookups of
                // MiejscaPracyZnacznikiFunkcje.
                dataset.XZaklady.PrimaryKey = new DataColumn[] { dataset.XZaklady.OkresOColumn, dataset.XZaklady.SySlowColumn, dataset.XZaklady.SyZakColumn };
                dataset = (KPSLMPRACYDataSet)KPSlKOrg.DajObszarSlownika(XKPConst.SymbolSlKOrg, dataset);
            }
            catch (Exception ex)
            {
                // A load error is only shown to the user. Tables filled before the failure keep
                // their rows, and the method returns normally.
                MessageBox.Show(ex.Message);
            }
		}


        /// <summary>
        /// zapamietanie w datasecie zmodyfikowanego KPSlMPracy
        /// </summary>
        public void ZapamietanieDanychDataSet(KPSlMPracy kpsl)
        {
            // Passes the edited record to AktualizujRekord on the workplace table; nothing is
            // written to the database here.
            dataset.MiejscaPracy.AktualizujRekord(kpsl);
        }

        /// <summary>
        /// Usunięcie danych w datasecie podczas usunięcia danych z bazy
        /// </summary>
        public void UsuwanieDanychDataSet(KPSlMPracy kpsl)
        {
            // Finds the marker row by its pair of ids; Convert.ToInt16 throws OverflowException
            // for ids outside the Int16 range. A workplace record, whose two ids are equal, is
            // never found here, because the marker table holds only rows with different ids.
            KPSLMPRACYDataSet.ZnacznikiRow row = dataset.Znaczniki.FindByIdRodzicaIdMPracy(Convert.ToInt16(kpsl.idRodzica), Convert.ToInt16(kpsl.idMPracy));
            if (row != null)
            {
                row.Delete();
            }

            // Accepting at once removes the deleted row from the table, so it is not counted in
            // the check that follows.
            dataset.Znaczniki.AcceptChanges();

            // When the parent has no marker left, its workplace row is dropped from the cache as
            // well. Example: with markers 3/7 and 3/8, deleting 3/7 keeps workplace 3, and
            // deleting 3/8 after that removes it.
            if (dataset.Znaczniki.Select("IdRodzica=" + kpsl.idRodzica.ToString()).Length < 1)
            {
                KPSLMPRACYDataSet.MiejscaPracyRow mprow = dataset.MiejscaPracy.FindByIdRodzica(Convert.ToInt16(kpsl.idRodzica));
                if (mprow != null)
                {
                    mprow.Delete();
                }
            }

            // Commits every pending row change, including the workplace row deletion, so the
            // tables keep no rows marked as deleted.
            dataset.AcceptChanges();
        }

		/// <summary>
		/// Creates the next workplace row in its own transaction and returns it as read back, or
		/// null when creation throws. The cached dataset is not updated here.
		/// </summary>
		public KPSlMPracy NowyZapisDoBazy(string nowyznacznik)
		{
            KPSlMPracy nowypozdokExt = null;
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                nowypozdokExt = KPSlMPracy.NowyOpisMiejscaPracy(UprawnieniaOperatora, nowyznacznik);
            }
            catch (Exception)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return null;
            }
            // This commit runs only when the new description was created.
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();

            return nowypozdokExt;
		}

        /// <summary>
        /// Zapisanie zmiany danych - jest to funkcja do obsluzenia przyklikniecia na przycisk "zapisz"
        /// </summary>
        public bool ZapisanieDanychDoBazy(KPSlMPracy kpsl)
        {
            // A null record returns false before any connection is opened.
            if (kpsl == null)
                return false;

            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // The operator login is stamped on the record before the write. Without a
                // permissions object, the record keeps its own oper value.
                if (UprawnieniaOperatora != null)
                {
                    kpsl.oper = UprawnieniaOperatora.Login;
                }

                // Update or insert is chosen by whether the id pair already exists, checked inside
                // the same transaction.
                if (KPSlMPracy.CzyIstnieje(kpsl.idRodzica, kpsl.idMPracy))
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
        /// Usuniecie danych - jest to funkcja do obsluzenia przyklikniecia na przycisk "usun"
        /// </summary>
        public bool UsuniecieZapisu(KPSlMPracy kpsl, Form oknowywolujace)
        {
            // The database delete and the cache update run inside one transaction. An exception
            // from either rolls back the database delete and returns false.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                if (kpsl.Usun())
                {
                    // Cached rows are removed only after Usun returns true, and before the commit.
                    UsuwanieDanychDataSet(kpsl);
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

        /// <summary>
        /// Makes one record the only default. Every record flagged as default in the cache is
        /// cleared in the database, the chosen record is set, and then the cache flags are
        /// rewritten, all inside one transaction.
        /// </summary>
        internal bool JakoDomyslny(KPSlMPracy kpsl, SlMPracy slMPracy)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                //usun powiazania domyslnosci dla znacznikow
				foreach (cp<Int16, Int16> miejscaprac in (from m in KPSlMPracyDataSet.MiejscaPracy where m.Domyslny == true select new cp<short, short>(m.IdRodzica, m.IdRodzica)).Union(from m in KPSlMPracyDataSet.Znaczniki where m.Domyslny == true select new cp<short, short>(m.IdRodzica, m.IdMPracy)))
                {
                    // Workplaces enter the union as a pair of equal ids, and markers as their
                    // parent id and marker id; Union drops repeated pairs. Each pair is read again
                    // from the database and written back with the flag off, and a pair that no
                    // longer exists is skipped.
                    KPSlMPracy kpsldom = KPSlMPracy.DajObiekt(miejscaprac.IdRodzica, miejscaprac.IdMPracy);
                    if (kpsldom != null)
                    {
                        kpsldom.domyslny = false;
                        kpsldom.Modyfikuj();
                    }
                }

                //aktualizacja wybranego kpsl
                kpsl.domyslny = true;
                // The chosen record is written after the clearing loop above so that it cannot
                // overwrite its flag, and before the dataset is changed.
                kpsl.Modyfikuj();

                //usun powiazania domyslnosci w dataset
                foreach (KPSLMPRACYDataSet.MiejscaPracyRow row in KPSlMPracyDataSet.MiejscaPracy)
                {
                    // A workplace row is flagged only when the chosen record is itself a workplace
                    // with that id. Example: choosing 5/5 flags workplace 5 and no marker, while
                    // choosing marker 3/7 flags no workplace row.
                    if (kpsl.idRodzica == kpsl.idMPracy && row.IdRodzica == kpsl.idRodzica)
                        row.Domyslny = true;
                    else
                        row.Domyslny = false;
                }
                foreach (KPSLMPRACYDataSet.ZnacznikiRow row in KPSlMPracyDataSet.Znaczniki)
                {
                    // A marker row is flagged only when both ids match, so at most one marker ends
                    // up as the default.
                    if (row.IdRodzica == kpsl.idRodzica && row.IdMPracy == kpsl.idMPracy)
                        row.Domyslny = true;
                    else
                        row.Domyslny = false;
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

    /// <summary>
    /// Turns placeholder tokens into texts, using the date and symbols held in
    /// MiejscaPracyInformacjeBazowe. Employer values come from the billing period valid on that
    /// date and the active company record for it. Plant values come from the cached plant table for
    /// that period, and cell values from the cached cell dictionary.
    /// </summary>
    public class MiejscaPracyZnacznikiFunkcje
    {
        /// <summary>
        /// Holds the inputs for token resolution; callers set the date and symbols before calling
        /// WywolanieFunkcji. The internal constructor limits creation to this assembly.
        /// </summary>
        public class InformacjeBazowe
        {
            /// <summary>
            /// Defaults to the moment this instance was created, not the moment a token is
            /// resolved.
            /// </summary>
            public System.DateTime Data = System.DateTime.Now;
            public string SymbolZakladu = "";
            public readonly string KomunikatSymbolZakladu = "niezdefiniowany symbol zakładu";

            public string SymbolKomorki = "";
            public readonly string KomunikatSymbolKomorki = "niezdefiniowany symbol komórki";

            internal InformacjeBazowe()
            {
            }
        }

        CtrlKPSlMPracy refctrl;
        KPSLMPRACYDataSet refdataset;
        
        InformacjeBazowe informacjeBazowe;
        public InformacjeBazowe MiejscaPracyInformacjeBazowe { get { return informacjeBazowe; } }

        public MiejscaPracyZnacznikiFunkcje(CtrlKPSlMPracy refctrl)
        {
            this.refctrl = refctrl;
            // Keeps the dataset object the controller holds now. If the controller's
            // KPSlMPracyDataSet is replaced later, the lookups here keep reading the old object.
            refdataset = this.refctrl.KPSlMPracyDataSet;
            informacjeBazowe = new InformacjeBazowe();
        }

		/// <summary>
		/// Matches the token text exactly, angle brackets included, and any other token gives an
		/// empty string. Plant and cell tokens use the symbols from MiejscaPracyInformacjeBazowe,
		/// and every token uses its date.
		/// </summary>
		public string WywolanieFunkcji(string znacznik)
		{
		    string res = "";
            DateTime data = informacjeBazowe.Data;
            switch (znacznik)
            {
                case "<Adres pracodawcy - miejscowość>": res = AdresPracodawcy_Miejscowosc(data); break;
                case "<Nazwa skrócona pracodawcy>": res = NazwaSkroconaPracodawcy(data); break;
                    
                case "<Lokalizacja zakładu>": res = LokalizacjaZakladu(data, informacjeBazowe.SymbolZakladu); break;
                case "<Nazwa zakładu>": res = NazwaZakladu(data, informacjeBazowe.SymbolZakladu); break;

                case "<Lokalizacja komórki>": res = LokalizacjaKomorki(data, informacjeBazowe.SymbolKomorki); break;
                case "<Nazwa skrócona komórki>": res = NazwaSkroconaKomorki(data, informacjeBazowe.SymbolKomorki); break;
            }
            return res;
		}
		
        /// <summary>
        /// Each step can fail to find data: no period for the date, no active company record, or no
        /// city. Any of these gives an empty string; otherwise the result is the name of the
        /// company's locality.
        /// </summary>
        public string AdresPracodawcy_Miejscowosc(DateTime data)
        {
            // Picks the billing period that covers the date. The controller's period collection is
            // in place for every controller that DajUchwyt returns.
            OkresObrachKP okresObrach = refctrl.OkresyObrachKP.WybierzOkresObrachNaDzien(data);
            if (okresObrach == null)
                return "";
            XFirmaCechy firmaCechy = XFirmaCechy.DajObiektAktywny(okresObrach.IdOkresO, XKPConst.SymbolXFirmaCechy);
            if (firmaCechy == null)
                return "";
            XSlMiast miasta = XSlMiast.DajObiekt(firmaCechy.idMiejscowosc);
            if (miasta == null)
                return "";
			string wynik = miasta.nMiasta;
            return wynik;
        }
		
        public string NazwaSkroconaPracodawcy(DateTime data)
        {
            OkresObrachKP okresObrach = refctrl.OkresyObrachKP.WybierzOkresObrachNaDzien(data);
            if (okresObrach == null)
                return "";
            XFirmaCechy firmaCechy = XFirmaCechy.DajObiektAktywny(okresObrach.IdOkresO, XKPConst.SymbolXFirmaCechy);
            if (firmaCechy == null)
                return "";
			string wynik = firmaCechy.naSkrFirmy;
            return wynik;
        }

        public string LokalizacjaZakladu(DateTime data, string syzak)
        {
            // A null or empty plant symbol returns the fixed message text. This keeps a missing
            // symbol apart from a plant that is not found, which gives an empty string.
            if (syzak == null || syzak.Length < 1)
                return informacjeBazowe.KomunikatSymbolZakladu;

            OkresObrachKP okresObrach = refctrl.OkresyObrachKP.WybierzOkresObrachNaDzien(data);
            if (okresObrach == null)
                return "";
            
            // Finds the plant by period id, plant dictionary symbol and plant symbol; the period
            // id must fit Int16 for the conversion.
            KPSLMPRACYDataSet.XZakladyRow row = refdataset.XZaklady.FindByOkresOSySlowSyZak(Convert.ToInt16(okresObrach.IdOkresO), XKPConst.SymbolXZaklad, syzak);
			if (row == null)
				return "";
            return row.Lokalizacja;
        }

        public string NazwaZakladu(DateTime data, string syzak)
        {
            if (syzak == null || syzak.Length < 1)
                return informacjeBazowe.KomunikatSymbolZakladu;

            OkresObrachKP okresObrach = refctrl.OkresyObrachKP.WybierzOkresObrachNaDzien(data);
            if (okresObrach == null)
                return "";
            
			// Same lookup as LokalizacjaZakladu, but it returns the plant name instead of its
			// location.
			KPSLMPRACYDataSet.XZakladyRow rowzakl = refdataset.XZaklady.FindByOkresOSySlowSyZak(Convert.ToInt16(okresObrach.IdOkresO), XKPConst.SymbolXZaklad, syzak);
            if (rowzakl == null)
                return "";
            return rowzakl.NaZak;
        }

        public string LokalizacjaKomorki(DateTime data, string kod)
        {
            if (kod == null || kod.Length < 1)
                return informacjeBazowe.KomunikatSymbolKomorki;

            // Cell lookups ignore the date, because the cell dictionary key is only the dictionary
            // symbol and the cell code.
            KPSLMPRACYDataSet.KPSlKOrgRow row = refdataset.KPSlKOrg.FindBySySlowKod(XKPConst.SymbolSlKOrg, kod);
            if (row == null)
                return "";
            return row.Lokalizacja;
        }

        public string NazwaSkroconaKomorki(DateTime data, string kod)
        {
            if (kod == null || kod.Length < 1)
                return informacjeBazowe.KomunikatSymbolKomorki;

            KPSLMPRACYDataSet.KPSlKOrgRow row = refdataset.KPSlKOrg.FindBySySlowKod(XKPConst.SymbolSlKOrg, kod);
            if (row == null)
                return "";
            return row.NazwaSkr;
        }
    }
}
