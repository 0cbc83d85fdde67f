/*
 * Controls the payroll-component dictionaries. Each menu entry takes a TypSkladnikaPlacy, stores
 * its dictionary symbol, type mask and working mode in fields, and creates the SlSkPl form for
 * this controller on first use. It fills the shared KPSKLPLDataSet once, then shows or activates
 * the form, or runs its Szukaj lookup and returns the chosen item. Instances come only from
 * DajUchwyt, which builds the limit, type, key and seniority helper controllers and attaches the
 * computed columns. The static database handle from SetBaza is used when saving, and successful
 * saves and deletes raise ModyfikacjaSlownika.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.Bazy;
using Infra.Aplikacja;
using Infra.Bezpieczenstwo;
using Infra.Narzedzia;
using Infra.Formy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Standardy;
using Infra.GarmeTor.XKPSlowniki;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace Infra.GarmeTor
{
    #region class CtrlXSlSkPl

    /// <summary>
    /// Klasa pomocnicza do obsługi menu dla funkcjonalności z listy płac
    /// </summary>
    [InitDb]
    public class CtrlXSlSkPl : WywolaniePozycjiInfraMenu<IObslugaWOkresieWywolaniaInfraMenu>
    {
        #region private static fields,

        /// <summary>
        /// Shared by every instance and null until SetBaza is called; ZapisanieDanychDoBazy calls
        /// it without a null check, so SetBaza must run before any save.
        /// </summary>
        private static DostepBd baza = null;
        
        #endregion private fields,

        #region private fields,

        private KPSKLPLDataSet dataset = null;
        /// <summary>
        /// Starts true so the first load runs. WczytanieDanychKPSKLPLDataSet clears it only after a
        /// complete load, and OdswiezenieDanychKPSKLPLDataSet sets it again to force a reload.
        /// </summary>
        private bool nalezyWczytacDane = true;
        private OkresyObrachKPCollection okresyObrachKP = null;
        /// <summary>
        /// Set by each entry method from the component type. During a full load it is temporarily
        /// blanked and restored afterwards.
        /// </summary>
        private string symbolSlSkPl = "";
        private string maskaTypSkPl = "";
        /// <summary>
        /// Overwritten by every entry method before the form is created or shown, so it always
        /// reflects the most recent call.
        /// </summary>
        private TrybPracySlownikaEnum trybPracySlownika = TrybPracySlownikaEnum.PelnaObsluga;

        /// <summary>
        /// Helper controllers built once in InicjowanieObiektow; the limit, type and key helpers
        /// receive this controller, and the seniority helper does not.
        /// </summary>
        private CtrlKPSlTypSkPl refCtrlKPSlTypSkPl;
        private CtrlKPLimity refCtrlKPLimity;
        private CtrlKPKlZal refCtrlKPKlZal;
        private CtrlKPSlStaz refCtrlKPSlStaz;
        
        #endregion

        #region public properties,

        /// <summary>
        /// The setter replaces the instance that all load, search and save methods of this class
        /// work on.
        /// </summary>
        public KPSKLPLDataSet SKLPLDataSet
        {
            get { return dataset; }
            set { dataset = value; }
        }

        /// <summary>
        /// Read-only outside the class; only the load and refresh methods change the flag.
        /// </summary>
        public bool NalezyWczytacDane
        {
            get { return nalezyWczytacDane; }
        }

        public OkresyObrachKPCollection OkresyObrachKP
        {
            get { return okresyObrachKP; }
            set { okresyObrachKP = value; }
        }

        public virtual string SymbolSlSkPl
        {
            get { return symbolSlSkPl; }
        }

        /// <summary>
        /// Entry methods overwrite this on every call, and WywolanieSlSkPlPelnaObsluga resets it to
        /// an empty string.
        /// </summary>
        public string MaskaTypSkPl
        {
            get { return maskaTypSkPl; }
            set { maskaTypSkPl = value; }
        }

        public TrybPracySlownikaEnum TrybPracySlownika
        {
            get { return trybPracySlownika; }
        }

        public CtrlKPSlTypSkPl RefCtrlKPSlTypSkPl
        {
            get { return refCtrlKPSlTypSkPl; }
        }

        public CtrlKPLimity RefCtrlKPLimity
        {
            get { return refCtrlKPLimity; }
        }

        public CtrlKPKlZal RefCtrlKPKlZal
        {
            get { return refCtrlKPKlZal; }
        }

        public CtrlKPSlStaz RefCtrlKPSlStaz
        {
            get { return refCtrlKPSlStaz; }
        }
        
        /// <summary>
        /// Okresla jak poptranie danych o typie nalezy potraktowac w przypadku braku jakichkolwiek danych od wołającego
        /// </summary>
        public bool ZachowajMaskeTypuJezeliNowaJestPusta { get; set; }
        #endregion public fields,

        #region constructors and destructor,

        /// <summary>
        /// Private, so callers must go through DajUchwyt, which also runs the initialisation.
        /// </summary>
        private CtrlXSlSkPl(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {
        }

        #endregion constructors and destructor,

        #region public static methods,

        /// <summary>
        /// Returns null when any part of InicjowanieObiektow fails, so every caller must check the
        /// result before using it.
        /// </summary>
        public static CtrlXSlSkPl DajUchwyt(Uprawnienia par_uprawnienia)
        {
            CtrlXSlSkPl x = new CtrlXSlSkPl(par_uprawnienia);

            if (x.InicjowanieObiektow())
                return x;

            return null;
        }
        /// <summary>
        /// Static, so the handle set here is used by every instance, including ones created
        /// earlier.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            CtrlXSlSkPl.baza = baza1;
        }

        #endregion public static methods,

        #region Inicjowanie obiektów

        /// <summary>
        /// Each helper is created only while ok is still true and only if its field is still null.
        /// The first failure therefore stops all later helpers. A failure while creating the
        /// periods collection prevents every helper from being created. The dataset and its
        /// computed columns are set up whatever ok is. The result is false when the periods
        /// collection throws, when any helper factory returns null, or when the seniority data
        /// fails to load.
        /// </summary>
        internal bool InicjowanieObiektow()
        {
            bool ok = true;

            try
            {
                // Any exception is swallowed here and only turns ok to false, which then skips
                // creation of every helper below.
                okresyObrachKP = new OkresyObrachKPCollection(false);
            }
            catch
            {
                ok = false;
            }

            // A new dataset replaces any earlier one on every call, and the expressions below are
            // attached to this new instance.
            dataset = new KPSKLPLDataSet();

            if (ok && refCtrlKPLimity == null)
            {
                refCtrlKPLimity = CtrlKPLimity.Init4CtrlXSlSkPl(uprawnienia, this);
                if (refCtrlKPLimity == null)
                    ok = false;
            }

            if (ok && refCtrlKPSlTypSkPl == null)
            {
                refCtrlKPSlTypSkPl = CtrlKPSlTypSkPl.Init4CtrlXSlSkPl(uprawnienia, this);
                if (refCtrlKPSlTypSkPl == null)
                    ok = false;
            }

            if (ok && refCtrlKPKlZal == null)
            {
                refCtrlKPKlZal = CtrlKPKlZal.Init4CtrlXSlSkPl(uprawnienia, this);
                if (refCtrlKPKlZal == null)
                    ok = false;
            }

            if (ok && refCtrlKPSlStaz == null)
            {
                // The seniority helper is built without a back-reference and loads its own data at
                // once; that load result becomes ok.
                refCtrlKPSlStaz = CtrlKPSlStaz.DajUchwyt(uprawnienia);
                if (refCtrlKPSlStaz == null)
                    ok = false;
                else
                    ok = refCtrlKPSlStaz.WczytanieDanychDataSet();
            }

            // Kolumny wyliczane
            dataset.KPStazKluczOdlicz._NazwaColumn.Expression = "Parent(" + dataset.RelationKPStazNaglowki_KPStazKluczOdlicz.RelationName + ").NazwaSkr";
            // Joins type and short name with a space, for example TypSkPl "A" and NazwaSkr "Urlop"
            // give "A Urlop".
            dataset.KPSlTypSkPl._SymbolOpisColumn.Expression = dataset.KPSlTypSkPl.TypSkPlColumn.ColumnName + "+' '+" + dataset.KPSlTypSkPl.NazwaSkrColumn.ColumnName;
            dataset.KPOpisKlZal._NazwaKluczaColumn.Expression = "Parent(" + dataset.Relation_KPSlKlZal_KPOpisKlZal.RelationName + ").NazwaSkr";
            dataset.KPOpisKlZal._NazwaSkladnikaColumn.Expression = "Parent(" + dataset.RelationXSlSkPl_KPOpisKlZal.RelationName + ").NazwaSkr";
            dataset.KPOpisKlZal._KolejnoscObliczColumn.Expression = "Parent(" + dataset.RelationXSlSkPl_KPOpisKlZal.RelationName + ").KolejnoscOblicz";
            // True when the Count over the related monthly change-date rows is above zero. The
            // yearly flag on the next line uses the same test on the yearly relation.
            dataset.KPLimityNaglowki._MiesieczneColumn.Expression = "Count(Child(" + dataset.Relation_KPLimityNaglowki_KPLimityMcDataZmiany.RelationName + ").NrTablicyKP)>0";
            dataset.KPLimityNaglowki._RoczneColumn.Expression = "Count(Child(" + dataset.Relation_KPLimityNaglowki_KPLimityRokDataZmiany.RelationName + ").NrTablicyKP)>0";
            // These four expressions just mirror the named source columns, giving the monthly and
            // yearly limit tables uniform _Min and _Max columns.
            dataset.KPLimityMc._MinColumn.Expression = "MinMC";
            dataset.KPLimityMc._MaxColumn.Expression = "MaxMC";
            dataset.KPLimityRok._MinColumn.Expression = "MinRok";
            dataset.KPLimityRok._MaxColumn.Expression = "MaxRok";
            // The key and type tables read the header's computed _Miesieczne and _Roczne flags
            // through their parent relation. These lines rely on the two expressions above already
            // being set.
            dataset.KPSlKlZal._LimitMCColumn.Expression = "Parent(" + dataset.Relation_KPLimityNaglowki_KPSlKlZal.RelationName + ")._Miesieczne";
            dataset.KPSlKlZal._LimitROKColumn.Expression = "Parent(" + dataset.Relation_KPLimityNaglowki_KPSlKlZal.RelationName + ")._Roczne";
            dataset.KPSlKlZal._NazwaTablicyKPColumn.Expression = "Parent(" + dataset.Relation_KPLimityNaglowki_KPSlKlZal.RelationName + ").NazwaSkr";
            dataset.KPSlTypSkPl._LimitMCColumn.Expression = "Parent(" + dataset.Relation_KPLimityNaglowki_KPSlTypSkPl.RelationName + ")._Miesieczne";
            dataset.KPSlTypSkPl._LimitROKColumn.Expression = "Parent(" + dataset.Relation_KPLimityNaglowki_KPSlTypSkPl.RelationName + ")._Roczne";

            return ok;
        }

        #endregion Inicjowanie obiektów

        #region public methods,

        #region Funkcje obslugi Menu

        #region Absencje

        // Pełna obsługa
        [InfraExecutable("FENLANIX", "Słownik absencji z pełną obsługą")]
        [InfraPerm("KP", "SLOWNIKI", "SKLPLACE")]
        public void WywolanieSlSkPlAbsencje()
        {
            // The full-service entries pass no owner window, so the form is shown without a
            // parent.
            WywolanieSlSkPl_SySlow(TypySkladnikowPlac.SlownikA.Absencja, null);
        }

        // Pomoc
        public XSlSkPl WywolaniePomocAbsencje(int okreso, XSlSkPl xslskpl, IWin32Window oknoRodzica)
        {
            // Help variant: returns the item chosen in the form's search, or whatever Szukaj
            // returns when nothing is picked.
            return WywolanieSlSkPlPomoc(okreso, TypySkladnikowPlac.SlownikA.Absencja, xslskpl, oknoRodzica);
        }

        #endregion Absencje

        #region Delegacje

        // Pełna obsługa
        [InfraExecutable("FENLANIX", "Słownik delegacji z pełną obsługą")]
        [InfraPerm("KP", "SLOWNIKI", "SKLPLACE")]
        public void WywolanieSlSkPlDelegacje()
        {
            WywolanieSlSkPl_SySlow(TypySkladnikowPlac.SlownikD.Delegacja, null);
        }

        // Pomoc
        public XSlSkPl WywolaniePomocDelegacje(int okreso, XSlSkPl xslskpl, IWin32Window oknoRodzica)
        {
            return WywolanieSlSkPlPomoc(okreso, TypySkladnikowPlac.SlownikD.Delegacja, xslskpl, oknoRodzica);
        }

        #endregion Delegacje

        #region EwidCzasuPracy

        // Pełna obsługa
        [InfraExecutable("FENLANIX", "Słownik składników ewidencji czasu pracy z pełną obsługą")]
        [InfraPerm("KP", "SLOWNIKI", "SKLPLACE")]
        public void WywolanieSlSkPlEwidencjaCzasuPracy()
        {
            WywolanieSlSkPl_SySlow(TypySkladnikowPlac.SlownikE.EwidCzasuPracy, null);
        }

        // Pomoc
        public XSlSkPl WywolaniePomocEwidencjaCzasuPracy(int okreso, XSlSkPl xslskpl, IWin32Window oknoRodzica)
        {
            return WywolanieSlSkPlPomoc(okreso, TypySkladnikowPlac.SlownikE.EwidCzasuPracy, xslskpl, oknoRodzica);
        }

        #endregion EwidCzasuPracy

        #region Pozyczki

        // Pełna obsługa
        [InfraExecutable("FENLANIX", "Słownik składników pożyczek z pełną obsługą")]
        [InfraPerm("KP", "SLOWNIKI", "SKLPLACE")]
        public void WywolanieSlSkPlPozyczki()
        {
            // Like every full-service entry above, this differs only in the TypSkladnikaPlacy
            // passed on.
            WywolanieSlSkPl_SySlow(TypySkladnikowPlac.SlownikP.Pozyczka, null);
        }

        // Pomoc
        public XSlSkPl WywolaniePomocPozyczki(int okreso, XSlSkPl xslskpl, IWin32Window oknoRodzica)
        {
            return WywolanieSlSkPlPomoc(okreso, TypySkladnikowPlac.SlownikP.Pozyczka, xslskpl, oknoRodzica);
        }

        #endregion Pozyczki

        #region Rodzinne

        // Pełna obsługa
        [InfraExecutable("FENLANIX", "Słownik składników świadczeń rodzinnych z pełną obsługą")]
        [InfraPerm("KP", "SLOWNIKI", "SKLPLACE")]
        public void WywolanieSlSkPlRodzinne()
        {
            WywolanieSlSkPl_SySlow(TypySkladnikowPlac.SlownikR.Rodzinne, null);
        }

        // Pomoc
        public XSlSkPl WywolaniePomocRodzinne(int okreso, XSlSkPl xslskpl, IWin32Window oknoRodzica)
        {
            return WywolanieSlSkPlPomoc(okreso, TypySkladnikowPlac.SlownikR.Rodzinne, xslskpl, oknoRodzica);
        }

        #endregion Rodzinne

        #region Placowe

        // Pełna obsługa
        [InfraExecutable("FENLANIX", "Słownik składników wynagrodzeń z pełną obsługą")]
        [InfraPerm("KP", "SLOWNIKI", "SKLPLACE")]
        public void WywolanieSlSkPlPlacowe()
        {
            WywolanieSlSkPl_SySlow(TypySkladnikowPlac.SlownikS.SkladnikiPlac, null);
        }

        // Pomoc
        public XSlSkPl WywolaniePomocPlacowe(int okreso, XSlSkPl xslskpl, IWin32Window oknoRodzica)
        {
            return WywolanieSlSkPlPomoc(okreso, TypySkladnikowPlac.SlownikS.SkladnikiPlac, xslskpl, oknoRodzica);
        }

        #endregion Placowe

        #region Ubezpieczenie

        // Pełna obsługa
        [InfraExecutable("FENLANIX", "Słownik składników ubezpieczeń z pełną obsługą")]
        [InfraPerm("KP", "SLOWNIKI", "SKLPLACE")]
        public void WywolanieSlSkPlUbezpieczenia()
        {
            WywolanieSlSkPl_SySlow(TypySkladnikowPlac.SlownikU.Ubezpieczenie, null);
        }

        // Pomoc
        public XSlSkPl WywolaniePomocUbezpieczenia(int okreso, XSlSkPl xslskpl, IWin32Window oknoRodzica)
        {
            return WywolanieSlSkPlPomoc(okreso, TypySkladnikowPlac.SlownikU.Ubezpieczenie, xslskpl, oknoRodzica);
        }

        #endregion Ubezpieczenie

        #region Zus

        // Pełna obsługa
        [InfraExecutable("FENLANIX", "Słownik składników zasiłków chorobowych z pełną obsługą")]
        [InfraPerm("KP", "SLOWNIKI", "SKLPLACE")]
        public void WywolanieSlSkPlZUSChorobowe()
        {
            WywolanieSlSkPl_SySlow(TypySkladnikowPlac.SlownikZ.ZUSChorobowe, null);
        }

        // Pomoc
        public XSlSkPl WywolaniePomocZUSChorobowe(int okreso, XSlSkPl xslskpl, IWin32Window oknoRodzica)
        {
            return WywolanieSlSkPlPomoc(okreso, TypySkladnikowPlac.SlownikZ.ZUSChorobowe, xslskpl, oknoRodzica);
        }

        #endregion Zus
        #region private

        // Te funkcje są przechowane w grupach ze względu na kod składnika

        #region Wywołania do obslugi z wykorzystaniem metod

        private void WywolanieSlSkPl_SySlow(TypSkladnikaPlacy typskpl, IWin32Window oknoRodzica)
        {
            // Mode, symbol and mask are set before the form is created or shown. That way the form
            // and the first data load see the values for this dictionary.
            trybPracySlownika = TrybPracySlownikaEnum.PelnaObsluga;

            symbolSlSkPl = typskpl.SymbolSlSkPl; // Definiuje rodzaj tworzonego słownika
            maskaTypSkPl = typskpl.MaskaTypu;    // Definiuje mindisa zwiazanego z tworzonym słownikiem

            // The form is created once per controller and then reused, and data is loaded only
            // when it is first created. Later calls with another type change only the fields and
            // reuse the loaded data.
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = SlSkPl.InitSlSkPl(this);
                WczytanieDanychKPSKLPLDataSet();
            }

            // A form that is already visible is only brought to the front; otherwise it is opened
            // with 0 and the given owner window.
            if (ObslugaWywolaniaInfraMenu.Visible)
                ObslugaWywolaniaInfraMenu.Activate();
            else
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, oknoRodzica);
            
        }
        private void WywolaniePomoc_SySlow(TypSkladnikaPlacy typskpl, IWin32Window oknoRodzica)
        {
            // Same flow as the full-service method above, but in Pomoc mode; the form is shown
            // rather than searched through Szukaj.
            trybPracySlownika = TrybPracySlownikaEnum.Pomoc;

            symbolSlSkPl = typskpl.SymbolSlSkPl; // Definiuje rodzaj tworzonego słownika
            maskaTypSkPl = typskpl.MaskaTypu;    // Definiuje mindisa zwiazanego z tworzonym słownikiem

            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = SlSkPl.InitSlSkPl(this);
                WczytanieDanychKPSKLPLDataSet();
            }

            if (ObslugaWywolaniaInfraMenu.Visible)
                ObslugaWywolaniaInfraMenu.Activate();
            else
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, oknoRodzica);
        }

        
        [InfraExecutable("FENLANIX", "Słownik składników płac z pełną obsługą")]
        [InfraPerm("KP", "SLOWNIKI", "SKLPLACE")]
        /// <summary>
        /// W trybie pełnej obsługi - nadzoruje wywołanie klasy SlSkPl
        /// w sposób pozwalający na zdefiniowanie typu składnika płac: <b><see cref="Misc.Szukaj"/></b>
        /// </summary>
        public void WywolanieSlSkPlPelnaObsluga()
        {
            // Clears the mask but leaves symbolSlSkPl as the previous call left it.
            trybPracySlownika = TrybPracySlownikaEnum.PelnaObsluga;
            maskaTypSkPl = "";

            #region Inicjowanie bazowych obiektów - stworzenie podklasy SlSkPl

            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = SlSkPl.InitSlSkPl(this);
                WczytanieDanychKPSKLPLDataSet();
            }

            #endregion Inicjowanie bazowych obiektów - stworzenie podklasy SlSkPl

            if (ObslugaWywolaniaInfraMenu.Visible)
            {
                // Laduj na wierzch (podniesienie okna - bo może być ukryte pod innymi
                ObslugaWywolaniaInfraMenu.Activate(); // Przypadek gdy wyslane jest to samo żadanie
            }
            else
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, (IWin32Window)null);
        }
        
        public XSlSkPl WywolanieSlSkPlPomoc(int okres_obrachunkowy, TypSkladnikaPlacy typskpl, XSlSkPl xslskpl, IWin32Window oknoRodzica)
        {
            // With a null type both symbol and mask are cleared. Otherwise the mask is replaced
            // unless ZachowajMaskeTypuJezeliNowaJestPusta is set and the new mask is empty. For
            // example, with the flag true, a stored mask "X" and an incoming "", the mask stays
            // "X"; with the flag false it becomes "".
            trybPracySlownika = TrybPracySlownikaEnum.Pomoc;

            if (typskpl != null)
            {
                symbolSlSkPl = typskpl.SymbolSlSkPl; // Definiuje rodzaj tworzonego słownika
                if (!ZachowajMaskeTypuJezeliNowaJestPusta || typskpl.MaskaTypu != "") maskaTypSkPl = typskpl.MaskaTypu;  // Definiuje mindisa zwiazanego z tworzonym słownikiem
            }
            else
            {
                symbolSlSkPl = string.Empty;
                maskaTypSkPl = string.Empty;
            }
            // Taken before the null check; when the form has to be created, the assignment below
            // fills ss as well.
            SlSkPl ss = ObslugaWywolaniaInfraMenu as SlSkPl;

            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = ss = SlSkPl.InitSlSkPl(this);
                WczytanieDanychKPSKLPLDataSet();
            }

            // The period and the current item are passed straight to the form's search, and its
            // result is returned to the caller.
            return ss.Szukaj(okres_obrachunkowy, xslskpl, oknoRodzica);
        }

        public    XSlSkPl WywolanieSlSkPlPomocZPelnaObsluga(int okres_obrachunkowy, TypSkladnikaPlacy typskpl, XSlSkPl xslskpl, IWin32Window oknoRodzica)
        {
            // Unlike the help method above, a null type leaves the previous symbol and mask in
            // place. A non-null type replaces the mask without checking
            // ZachowajMaskeTypuJezeliNowaJestPusta.
            trybPracySlownika = TrybPracySlownikaEnum.PelnaObslugaBezWyboru;

            if (typskpl != null)
            {
                symbolSlSkPl = typskpl.SymbolSlSkPl; // Definiuje rodzaj tworzonego słownika
                maskaTypSkPl = typskpl.MaskaTypu;    // Definiuje mindisa zwiazanego z tworzonym słownikiem
            }
            SlSkPl ss = ObslugaWywolaniaInfraMenu as SlSkPl;       

            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = ss = SlSkPl.InitSlSkPl(this);
                WczytanieDanychKPSKLPLDataSet();
            }

            return ss.Szukaj(okres_obrachunkowy, xslskpl, oknoRodzica);
        }
             
        #endregion 

        #endregion

        #endregion 3 Procedury obslugi Menu

        #region DataSet

        public void OdswiezenieDanychKPSKLPLDataSet()
        {
            // Setting the flag first makes the load below run even after an earlier successful
            // load.
            nalezyWczytacDane = true;
            WczytanieDanychKPSKLPLDataSet();
        }

        /// <summary>
        /// Does nothing when there is no dataset or the data is already loaded. Otherwise it clears
        /// the dataset and reloads every table. Tables are loaded in an order that fills each
        /// parent table of the relations used in InicjowanieObiektow before its children: limits,
        /// keys, components, key descriptions, types, seniority headers, then seniority keys.
        /// </summary>
        public void WczytanieDanychKPSKLPLDataSet()
        {
            if (dataset == null)
                return;
            if (!this.NalezyWczytacDane)
                return;

            // Ujednolicenie danych - dla kaskad...
            dataset.CzyszczeniePrzedWczytaniemDanych();
            // The symbol is saved and then blanked, so SymbolSlSkPl passed to DajObszarSlownika is
            // empty during the load. It is restored after the try block, so the restore also runs
            // when a loader throws.
            string pom = symbolSlSkPl;
            try
            {
                symbolSlSkPl = ""; // Ustawienie na wszystko
                WczytanieDanychKPLimityKPSKLPLDataSet();
                // Each loader returns the dataset it filled; the result is cast back and
                // reassigned before the next loader runs.
                dataset = (KPSKLPLDataSet)KPSlKlZal.DajWszystko(dataset);
                dataset = (KPSKLPLDataSet)XSlSkPl.DajObszarSlownika(this.SymbolSlSkPl, dataset);
                dataset = (KPSKLPLDataSet)KPOpisKlZal.DajWszystko(dataset);
                dataset = (KPSKLPLDataSet)KPSlTypSkPl.DajWszystko(dataset);
                dataset = (KPSKLPLDataSet)KPStazNaglowki.DajWszystko(dataset, "KPStazNaglowki");
                dataset = (KPSKLPLDataSet)KPStazKluczOdlicz.DajWszystko(dataset);
                // The flag is cleared only when every load succeeds. After an exception it stays
                // true, so the next call tries the full load again. The exception is reported
                // to the user and the dataset may be left partly filled.
                nalezyWczytacDane = false;
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the flag stays set and the symbol is still
                // restored below.
                MessageBox.Show(ex.Message);
            }

            symbolSlSkPl = pom; // Odtwarzanie stanu widokowego KPSlSymbol - dla wywołania jednostakowego
        }
        /// <summary>
        /// Limits are first read into standalone tables inside a temporary DataSet and only then
        /// merged into the shared dataset. Merge with true keeps pending changes already in the
        /// shared tables. This method ignores NalezyWczytacDane, so calling it directly always
        /// re-reads the limits.
        /// </summary>
        public void WczytanieDanychKPLimityKPSKLPLDataSet()
        {
            if (dataset == null)
                return;
            KPSKLPLDataSet.KPLimityNaglowkiDataTable kpLimityNaglowki = new Infra.GarmeTor.KPSKLPLDataSet.KPLimityNaglowkiDataTable();
            KPSKLPLDataSet.KPLimityMcDataTable kpLimityMC = new Infra.GarmeTor.KPSKLPLDataSet.KPLimityMcDataTable();
            KPSKLPLDataSet.KPLimityRokDataTable kpLimityRok = new Infra.GarmeTor.KPSKLPLDataSet.KPLimityRokDataTable();

            DataSet dsLimity = new DataSet();
            dsLimity.Tables.Add(kpLimityNaglowki);
            dsLimity.Tables.Add(kpLimityMC);
            dsLimity.Tables.Add(kpLimityRok);

            KPLimityNaglowki.DajWszystko(dsLimity);
            KPLimityMc.DajWszystko(dsLimity);
            KPLimityRok.DajWszystko(dsLimity);

            dataset.KPLimityNaglowki.Merge(kpLimityNaglowki, true);
            // The change-date tables are filled from the freshly read month and year rows before
            // those rows are merged.
            dataset.KPLimityMcDataZmiany.LoadUnique_DataZmiany(kpLimityMC);
            dataset.KPLimityMc.Merge(kpLimityMC, true);
            dataset.KPLimityRokDataZmiany.LoadUnique_DataZmiany(kpLimityRok);
            dataset.KPLimityRok.Merge(kpLimityRok, true);
        }
        /// <summary>
        /// Refreshes the seniority key rows of one component: its rows are removed and then read
        /// again. Any exception yields false, possibly after the removal has already happened.
        /// </summary>
        public bool WczytanieDanychDataSet_KPStazKluczOdlicz(string kodskl)
        {
            bool ok = false;
            try
            {
                // usuniecie
                SKLPLDataSet.KPStazKluczOdlicz.Usun_KodSkl(kodskl);
                KPStazKluczOdlicz.DajWszystko_KodSkl(SKLPLDataSet, kodskl);
                ok = true;
            }
            catch {} 
            return ok;
        }

        // Wstawienie zmodyfikowanego rekordu do dataset'a - używane przy odrzuceniu zmian itp
        public void ZapamietanieDanychDataSet(XSlSkPl kpsl)
        {
            // Writes the object's current values into its row in the shared dataset; no database
            // call is made here.
            dataset.XSlSkPl.AktualizujRekord(kpsl);
        }
        public void ZapamietanieDanychDataSet(KPStazNaglowki kpsl)
        {
            dataset.KPStazNaglowki.AktualizujRekord(kpsl);
        }     

        #endregion DataSet

        #region Baza

        // transakcje
        public bool ZapisanieDanychDoBazy(XSlSkPl kpsl)
        {
            // Connection and transaction are opened on the shared static handle. On any exception
            // the transaction is closed with false, the connection is closed and false is
            // returned. The timestamp and operator already written to the object stay on it. The
            // dataset is not updated here.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();

            try
            {
                // Zapamiętanie konsekwencji zmian w obiekcie
                kpsl.dataCzas = DateTime.Now;

                // The operator login is stamped only when operator permissions exist; otherwise
                // oper keeps its previous value.
                if (this.UprawnieniaOperatora != null)
                    kpsl.oper = this.UprawnieniaOperatora.Login;

                // Existence by kodSkl picks between Modyfikuj for an existing record and Dopisz
                // for a new one.
                if (XSlSkPl.CzyIstnieje(kpsl.kodSkl))
                    kpsl.Modyfikuj();
                else
                    kpsl.Dopisz();
            }
            catch (Exception)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }

            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();

            // The event is raised only after a commit and after the connection is closed.
            if (ModyfikacjaSlownika != null)
                ModyfikacjaSlownika();

            return true;
        }

        /// <summary>
        /// The dataset row is removed only when Usun returns true. An exception returns false. When
        /// Usun returns false, the method still reaches the event and returns true.
        /// </summary>
        public bool UsuniecieZapisu(XSlSkPl kpsl, Form oknowywolujace)
        {
            try
            {
                if (kpsl.Usun()) // Nalezy sprawdnąć (BD) czy istnieje powiązanie
                    dataset.XSlSkPl.UsunZapisSlownika(kpsl.sySlowSkPl.ToString(), kpsl.kodSkl);
            }
            catch (Exception)
            {
                return false;
            }

            if (ModyfikacjaSlownika != null)
                ModyfikacjaSlownika(); // BusinessItems zmienily się

            return true;
        }

        public bool PowiazaniaObiektuKodSkl(XSlSkPl kpsl)
        {
            // Checks links by component code only, delegating to XSlSkPl.PowiazaniaKodSkl.
            return XSlSkPl.PowiazaniaKodSkl(kpsl.kodSkl);
        }

        #endregion Baza

        #region Szukaj, szukaj danych

        /// <summary>
        /// Wyszukiwanie w DataSet'cie
        /// </summary>
        /// <param name="kodskl">Kod absencji</param>
        public XSlSkPl WyszukajAbsencje(string kodskl)
        {
            // Wyszukanie w tablicy
            System.Data.DataRow row = dataset.XSlSkPl.FindByKodSklSySlowSkPl(kodskl, TypySkladnikowPlac.SlownikA.Absencja.SymbolSlSkPl);
            // Searches only the loaded dataset and only the absence dictionary; null means the
            // code is not among the loaded absence rows.
            if (row == null)
                return null;
            return XSlSkPl.DataRow2XSlSkPl(row);
        }

        public DataRow[] WyszukajWgTypu(TypSkladnikaPlacy typskladnika)
        {
            // Filters rows already loaded into the shared dataset with the filter string built for
            // the given type; no match gives an empty array.
            return dataset.XSlSkPl.Select(XSlSkPl.FiltrTypSkPl_EXPMP(typskladnika)); // Symbol Slownika KLP        
        }

        #endregion Szukaj, szukaj danych

        #endregion methods,

        #region Relacje

        internal KPSKLPLDataSet DajPowiazania(XSlSkPl skl)
        {
            // Fills a new, separate dataset on every call, so the shared dataset is not touched by
            // this lookup.
            KPSKLPLDataSet ds = new KPSKLPLDataSet();
            // dodatkowe informacje o wyszukiwanym składniku
            XSlSkPlAbs.GetAllForComponent(skl.kodSkl, ds);
            // powiazane składniki
            XSlSkPlPowiazania.DajSymbolNazweDlaSkladnika(skl.kodSkl, ds);
            XSlSkPlPowiazaniaOpisy.DajWszystko(ds);
            // opis na potrzeby prezentacji listy powiązań
            XSlSkPl.DajWszystko(ds);
            return ds;
        }
        /// <summary>
        /// Each of the three arguments is optional; null skips it. The absence record is updated or
        /// inserted depending on whether its kodSkl exists. For each link record, an empty linked
        /// code deletes the link for its component and link type. An existing component and type
        /// pair is modified, and any other case is inserted.
        /// </summary>
        internal void ZapiszPowiazania(XSlSkPlAbs x, XSlSkPlPowiazania xSlSkPlP_1, XSlSkPlPowiazania xSlSkPlP_2)
        {
            if (x != null)
            {
                // update
                if (XSlSkPlAbs.CzyIstnieje(x.kodSkl))
                    x.Update();
                else
                    x.Dopisz();
            }

            if (xSlSkPlP_1 != null)
            {
                if (string.IsNullOrEmpty(xSlSkPlP_1.kodSkladnikaPowiazanego))
                {
                    xSlSkPlP_1.UsunKodTypPowiazania();
                }
                else if (XSlSkPlPowiazania.CzyIstniejeKodTypPowiazania(
                            xSlSkPlP_1.kodSkladnika,
                            xSlSkPlP_1.typPowiazania))
                {
                    xSlSkPlP_1.ModyfikujKodTypPowiazania();
                }
                else
                {
                    xSlSkPlP_1.Dopisz();
                }
            }

            if (xSlSkPlP_2 != null)
            {
                if (string.IsNullOrEmpty(xSlSkPlP_2.kodSkladnikaPowiazanego))
                {
                    xSlSkPlP_2.UsunKodTypPowiazania();
                    // These early returns only end the method, since the second link record is the
                    // last step.
                    return;
                }
                if (XSlSkPlPowiazania.CzyIstniejeKodTypPowiazania(
                           xSlSkPlP_2.kodSkladnika,
                           xSlSkPlP_2.typPowiazania))
                {
                    xSlSkPlP_2.ModyfikujKodTypPowiazania();
                    return;
                }
                xSlSkPlP_2.Dopisz();
            }
        }
        #endregion

        #region Zdarzenia

        /// <summary>
        /// Parameterless, so subscribers learn only that the dictionary changed. It is raised after
        /// a successful save and after the delete method has run.
        /// </summary>
        public delegate void ModyfikacjaSlownikaHandler();
        public event ModyfikacjaSlownikaHandler ModyfikacjaSlownika;
        #endregion
    }
    #endregion class CtrlXS
}
