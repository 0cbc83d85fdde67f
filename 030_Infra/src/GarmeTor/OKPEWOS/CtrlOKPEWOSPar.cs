/*
 * Opens a person-selection window over the OKPEWOS dictionary, but only after the "XX", "XKOP",
 * "LISTA" permission check passes. CntrlOKPEWOSParWywolanieMenu gets the dictionary symbol, either
 * by asking the user or from its caller, and builds a CtrlOKPEWOSPar through DajUchwyt. It then
 * shows that controller's window either in normal mode or in a mode that returns the chosen
 * person. CtrlOKPEWOSPar links a WyborOsobOKontekst to itself and defines computed street and
 * city-name columns. When it loads data, it fills the XSlMiast city dictionary from the loaded
 * rows. The window is created on first use, reused after that, and keeps the grid binding supplied
 * by its base class.
 */
using System;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.XKOPEWOS;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

using Infra.KP.Kontekst;


namespace Infra.GarmeTor.OKPEWOS
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
    /// <summary>
    /// Klasa główna modułu obsługującego okno wyboru osoby ze słownika OKPEWOS
    /// </summary>
    [Infra.Formy.InfraExecutable("Infra", "Obsługa list osobowych")]
	public class CntrlOKPEWOSParWywolanieMenu
	{
        /// <summary>
        /// Uprawnienia dla modułu
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr = null;

        /// <summary>
        /// Konstruktor klasy CntrlOKPEWOSParWywolanieMenu
        /// </summary>
        /// <param name="upr">Uprawnienia</param>
        public CntrlOKPEWOSParWywolanieMenu(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            // Every XSLKOP overload checks these permissions before creating anything, and
            // DajUchwyt receives them.
            this.upr = upr;
        }

        /// <summary>
        /// Tworzy nową instancję typu CntrlOKPEWOSParWywolanieMenu
        /// </summary>
        /// <param name="upr">Uprawnienia</param>
        /// <returns>Instancja typu CntrlOKPEWOSParWywolanieMenu</returns>
        public static CntrlOKPEWOSParWywolanieMenu DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            return new CntrlOKPEWOSParWywolanieMenu(upr);
        }

        /// <summary>
        /// Wyświetla okno wyboru osoby ze słownika osób fizycznych (OKP)
        /// </summary>
        [Infra.Formy.InfraExecutable("Infra", "Obsługa list osobowych")]
        [Infra.Formy.InfraPerm("XX", "XKOP", "LISTA")]
        public void XSLKOP()
        {
            // If the permission is missing, the standard refusal dialog is shown and nothing is
            // created or opened.
            if (!upr.CzyUprawniony("XX", "XKOP", "LISTA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // Asks the user to choose a dictionary symbol of kind 'O', with no parent window; a
            // null or empty result means the user cancelled, and the method stops.
            string[] tabDef = new CntrlXNagObEw(upr).WybierzSySlow(false, 'O', (IWin32Window)null);

            if (tabDef == null || tabDef.Length == 0)
                return;

            // Only the first returned element is used as the symbol; DajUchwyt returns null when
            // initialisation fails, and then no window is shown.
            CtrlOKPEWOSPar ctrl = CtrlOKPEWOSPar.DajUchwyt(upr, tabDef[0]);
            if (ctrl != null)
                ctrl.OknoWyboruOKPEWOSPar(null);
        }



        /// <summary>
        /// Wyświetla okno wyboru osoby ze słownika osób fizycznych (OKP)
        /// </summary>
        public void XSLKOP(string sySlow, IWin32Window oknoRodzica)
        {
            // Same check as the parameterless overload, but the symbol comes from the caller, so
            // the user is never asked to choose one.
            if (!upr.CzyUprawniony("XX", "XKOP", "LISTA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            CtrlOKPEWOSPar ctrl = CtrlOKPEWOSPar.DajUchwyt(upr,  sySlow);
            if (ctrl != null)
                ctrl.OknoWyboruOKPEWOSPar(oknoRodzica);
        }




        /// <summary>
        /// Wyświetla okno wyboru osoby ze słownika osób fizycznych (OKP) i zwraca wybraną osobę
        /// </summary>
        public XKOP XSLKOPSzukanie(string sySlow, IWin32Window oknoRodzica)
        {
            // Null is returned both when permission is denied and when no person is selected, so a
            // caller cannot tell these cases apart.
            if (!upr.CzyUprawniony("XX", "XKOP", "LISTA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }
            CtrlOKPEWOSPar ctrl = CtrlOKPEWOSPar.DajUchwyt(upr, sySlow);
            if (ctrl == null)
                return null;
            // Runs the window in the mode for other modules and reads the selection held by the
            // controller once the call returns.
            WybranaOsobaXKOP wybrana = ctrl.OknoWyboruPomocOKPEWOSPar(oknoRodzica);
            return wybrana == null ? null : wybrana.ObiektXKOP;
        }

	}


    /// <summary>
    /// Controller for the OKPEWOS dictionary built on CtrlXKOPEWOS; the constructor is private, so
    /// instances come only from DajUchwyt.
    /// </summary>
    public class CtrlOKPEWOSPar : CtrlXKOPEWOS
    {

        /// <summary>
        /// Wywołanie interfejsem nie jest obsługiwane - wyświetla komunikat i zwraca null
        /// </summary>
        /// <param name="ctrlkontekstowa">Interefejs typu ICtrlKontekstowaXKOP</param>
        /// <returns>Zawsze null</returns>
        public static CtrlOKPEWOSPar WywolanieInterfejsem(ICtrlKontekstowaXKOP ctrlkontekstowa)
        {
            // Calling through the interface is unsupported: this always shows message XKP009 and
            // returns null.
            OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP009);
            return null;
        }

        /// <summary>
        /// Clears the dataset, loads the dictionary rows, then adds the city of each loaded row to
        /// XSlMiast; it does nothing when no dataset is attached.
        /// </summary>
        public override void WczytanieDanychWYBOROSOBDataSet()
        {

            // Sprawdza, czy wskazana instancja DataSet nie ma wartości null
            if (WyborOsobDataSet == null)
                return;

            // Usuwa dane z DataSet przed wczytaniem nowych.


            #region WczytanieDanychWYBOROSOBDataSet

            WyborOsobDataSet.CzyszczeniePrzedWczytaniemDanych();

            //  Czasowe zmiany w ustawieniach zawartych dla tworzenia kalkulowalnych informacji
            //  dla wyników wyszukiwania w tabeli XKOP.
            String zachowajExpression = (String)WyborOsobKontekst.DataSet.XKOP._NazwaMiastaColumn.Expression;
            // While the expression is empty, the city-name column keeps the names stored in the
            // loaded rows instead of looking them up from a parent XSlMiast row that may not exist
            // yet; the loop below reads those stored names.
            WyborOsobKontekst.DataSet.XKOP._NazwaMiastaColumn.Expression = "";


            // Starting values only; each row overwrites them before they are used.
            Int16 XKOP_adStNrMiasta = 0;
            string XKOP_nazwaMiasta = "";

            // A failure while loading is swallowed, so execution always reaches the lines that
            // restore the expression and accept changes.
            try
            {
                String nazwaTabelyXKOP = WyborOsobDataSet.XKOPforWYBOROSOB.TableName;

                //  Pobranie danych ze zewnętrznego źródła danych.

                XKOP.DajOKPEWOS(WyborOsobDataSet.ObiektDataSet, WyborOsobDataSet.XKOPforWYBOROSOB.TableName, SymbolXNagObEw);

                //  Uzupełniam tabelę słownika nazw miast kolekcjami miast z wczytywanych
                //  danych.

                foreach (WYBOROKPEWOSDataSet.XKOPRow wierszXKOP in wyborosobOKontekst.DataSet.XKOP.Rows)
                {
                    try
                    {
                        // The try around each row means a row whose values cannot be read is
                        // skipped without stopping the rest of the loop.
                        XKOP_adStNrMiasta = wierszXKOP.AdStNrMiasta;
                        XKOP_nazwaMiasta = wierszXKOP._NazwaMiasta;

                        // Adds the row's city number and stored name to the city dictionary so the
                        // parent relation can resolve it once the expression is restored.
                        wyborosobOKontekst.DataSet.XSlMiast.DopiszJesliBrakuje(XKOP_adStNrMiasta, XKOP_nazwaMiasta);
                    }
                    catch
                    {
                    }
                }

            }
            catch
            {
            }



            // Restores the saved expression, so city names are again computed through the XSlMiast
            // relation.
            WyborOsobKontekst.DataSet.XKOP._NazwaMiastaColumn.Expression = zachowajExpression;

            // Marks the city rows added above as unchanged, so they do not show up as pending
            // changes.
            wyborosobOKontekst.DataSet.XSlMiast.AcceptChanges();

            #endregion
        }

        /// <summary>
        /// Metoda zastępuje metodę InicjowanieObiektow z klasy ctrlbaza
        /// </summary>
        protected override bool InicjowanieObiektow()
        {
            // The base initialisation runs first, and the expressions are set only if it succeeds;
            // any error while setting them is ignored, and the result is still the base result.
            bool bRetValue = base.InicjowanieObiektow();
            if (bRetValue)
            {
                try
                {
                    // Computed columns: street plus a space plus house number (for example "Polna"
                    // and "5" give "Polna 5"), and the city name taken from the parent row of
                    // relation XSlMiast_XKOP.
                    WyborOsobKontekst.DataSet.XKOP._UlicaNrdomuColumn.Expression = "AdStUlica+' '+AdStNrDomu";
                    WyborOsobKontekst.DataSet.XKOP._NazwaMiastaColumn.Expression = "Parent(XSlMiast_XKOP).NMiasta";

                    // The same two computed columns for the selected-persons table, each using
                    // that table's own relation to XSlMiast.
                    WyborOsobKontekst.DataSet.XKOPWybraneOsoby._UlicaNrDomuColumn.Expression = "AdStUlica + ' ' + AdStNrDomu";
                    WyborOsobKontekst.DataSet.XKOPWybraneOsoby._NazwaMiastaColumn.Expression = "Parent(XSlMiast_XKOPWybraneOsoby).NMiasta";
                }
                catch { }
            }

            return bRetValue;

        }
        /// <summary>
        /// Własciwość zwraca i udostępnia kontekst pracy dla danego wyboru osób
        /// </summary>
        public WyborOsobOKontekst WyborOsobKontekst
        {
            // Returns the typed context; the base class keeps its own reference to the same
            // object.
            get { return wyborosobOKontekst; }
            // Assigns both the base field wyborosobKontekst (which DajUchwyt reads) and the typed
            // field, so the two always point to the same context.
            set { wyborosobKontekst = wyborosobOKontekst = value; }
        }

        /// <summary>
        /// Konstruktor modułu obsługującego wybór osób
        /// </summary>
        /// <param name="par_uprawnienia">Uprawnienia dla modułu</param>
        private CtrlOKPEWOSPar(Infra.Bezpieczenstwo.Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {
            // Subscribes to person changes so that the city number of a changed person is added to
            // XSlMiast.
            base.XKOPChange += new XKOPChangeEventHandler(CtrlOKPEWOSPar_XKOPChange);
        }


        void CtrlOKPEWOSPar_XKOPChange(XKOPChangeEventArgs e)
        {
            // When the event carries no person, -1 is passed with an empty name.
            Int16 xkop_adStNrMiasta = -1;

            if (e.XKOPReference != null)
                xkop_adStNrMiasta = Convert.ToInt16(e.XKOPReference.adStNrMiasta);

            wyborosobOKontekst.DataSet.XSlMiast.DopiszJesliBrakuje(xkop_adStNrMiasta, "");
        }

        /// <summary>
        /// Typed context; it is set only through the WyborOsobKontekst property.
        /// </summary>
        private WyborOsobOKontekst wyborosobOKontekst = null;


        /// <summary>
        /// Statyczna metoda udostępniająca uchwyt do instancji niniejszej klasy
        /// </summary>
        /// <param name="par_uprawnienia">Uprawnienia dla bierzącego modułu</param>
        /// <param name="sySlow">Symbol słownika</param>
        /// <returns>Uchwyt do instancji modułu</returns>
        public static CtrlOKPEWOSPar DajUchwyt(Uprawnienia par_uprawnienia, string sySlow)
        {
            // Order matters here: the controller is created, its context is attached and given the
            // symbol, and only then is InicjowanieObiektow called.
            CtrlOKPEWOSPar ctrlOKPEWOSPar = new CtrlOKPEWOSPar(par_uprawnienia);

            WyborOsobOKontekst wyborOsobOKontekst = new WyborOsobOKontekst(ctrlOKPEWOSPar);
            ctrlOKPEWOSPar.WyborOsobKontekst = wyborOsobOKontekst;
            wyborOsobOKontekst.symbolXNagObEw = sySlow;

            // If initialisation fails, null is returned and the window-call collection is never
            // built.
            if (ctrlOKPEWOSPar.InicjowanieObiektow())
            {
                // Fills the context's window-call collection once initialisation has succeeded.
                new WywolaniaOkienKPBuilder(ctrlOKPEWOSPar).
                    InicjowanieKolekcjiWywolaniaOkien(ctrlOKPEWOSPar.wyborosobKontekst.WywolaniaOkienWyborOsob);
                return ctrlOKPEWOSPar;
            }
            return null;

        }


        /// <summary>
        /// Udostępnia okno wyboru osób, w klasycznej postaci
        /// </summary>
        public void OknoWyboruOKPEWOSPar(IWin32Window oknoRodzica)
        {
            // Opens the window in normal dictionary mode; no selection is returned.
            WywolanieOknoWyboruOKPEWOSPar(TrybPracySlownikaEnum.ZwykłaPraca, oknoRodzica);
        }

        /// <summary>
        /// Udostępnia okno wyboru osób dla innych modułów i zwraca wybraną osobę
        /// </summary>
        public WybranaOsobaXKOP OknoWyboruPomocOKPEWOSPar(IWin32Window oknoRodzica)
        {
            // Opens the window in the mode for other modules and returns the person stored in
            // WybranaOsoba.
            WywolanieOknoWyboruOKPEWOSPar(TrybPracySlownikaEnum.WybranieOsobDlaInnychModułow, oknoRodzica);

            return WybranaOsoba;
        }

        /// <summary>
        /// Wyświetla okno wyboru osób we wskazanym trybie pracy
        /// </summary>
        private void WywolanieOknoWyboruOKPEWOSPar(TrybPracySlownikaEnum trybpracy, IWin32Window oknoRodzica)
        {
            // The window is created once, on the first call, with the employees-only default
            // turned off, and is reused on later calls.
            if (ObslugaWywolaniaInfraMenu == null)
            {
                OknoWyborOsobOKPEWOSPar okno = new OknoWyborOsobOKPEWOSPar(this);
                okno.DomyslnieZaznaczTylkoPracownikow = false;
                ObslugaWywolaniaInfraMenu = okno;
            }
            (ObslugaWywolaniaInfraMenu as OknoWyborOsobXKOP).UstawTrybPracySlownika(trybpracy);
            // The mode is set before this check, so a window that is already open switches mode
            // and is only brought to the front instead of being opened again.
            if (ObslugaWywolaniaInfraMenu.Visible)
                ObslugaWywolaniaInfraMenu.Activate();
            else
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(oknoRodzica);
        }
        
	}

    /// <summary>
    /// Typ wykorzystywany jako forma dla okna wyboru osób w klasycznej postaci
    /// </summary>
    public class OknoWyborOsobOKPEWOSPar : OknoWyborOsobXKOPEWOS
	{
		/// <summary>
		/// Designer container; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Konstruktor domyślny typu OknoWyborOsobOKPEWOSPar
        /// </summary>
        private OknoWyborOsobOKPEWOSPar()
		{
			// This call is required by the Windows Form Designer.

            InitializeComponent();

		}

		/// <summary>
		/// The grid's data source and member set by the base constructor are saved first, because
		/// InitializeComponent binds the grid to wyborokpewosBindingSource; the saved binding is
		/// restored afterwards.
		/// </summary>
		public OknoWyborOsobOKPEWOSPar(ICtrlXKOPEWOS ctrlxkopewos)
            : base(ctrlxkopewos)
        {
            Object dataSource = gridOknoWyboruKP.DataSource;
            String dataMember = gridOknoWyboruKP.DataMember;

			// This call is required by the Windows Form Designer.

            InitializeComponent();

            // Collapses the left panel and fixes the right one, so the grid panel takes all the
            // space.
            splitOknoWyboruKP.FixedPanel = FixedPanel.Panel2;
            splitOknoWyboruKP.Panel1MinSize = 0;
            splitOknoWyboruKP.Panel1Collapsed = true;
        
            // The window title is the name of the dictionary chosen by the controller.
            this.Text = RefCtrlXKOPEWOS.XKPNagObEw.nzSlow;

            // Rebinds the grid to the saved base-class source, replacing the binding set in
            // InitializeComponent.
            gridOknoWyboruKP.SetDataBinding(dataSource, dataMember);

            // Sorts the base binding source by the surname column.
            wyborosobBindingSource.Sort = wyborokpewosDataSet.XKOPforWYBOROSOB.NazwiskoColumn.ColumnName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the base class handles
            // the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        	        
        /// <summary>
        /// Designer setup: creates the typed dataset and a binding source over its XKOP table,
        /// loads the grid column layout from resources, and sets two fixed header rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Infra.GarmeTor.OKPEWOS.OknoWyborOsobOKPEWOSPar));
            this.wyborokpewosDataSet = new WYBOROKPEWOSDataSet();
            this.wyborokpewosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).BeginInit();
            this.tabOknoWyboruKP.SuspendLayout();
            this.tabpageStruktOrg.SuspendLayout();
            this.tabpageStatus.SuspendLayout();
            this.paneltab.SuspendLayout();
            this.splitOknoWyboruKP.Panel1.SuspendLayout();
            this.splitOknoWyboruKP.Panel2.SuspendLayout();
            this.splitOknoWyboruKP.SuspendLayout();
            this.panel2toolbuttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wyborokpewosDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyborokpewosBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gridOknoWyboruKP
            // 
            this.gridOknoWyboruKP.ColumnInfo = resources.GetString("gridOknoWyboruKP.ColumnInfo");
            this.gridOknoWyboruKP.DataSource = this.wyborokpewosBindingSource;
            this.gridOknoWyboruKP.Rows.Count = 2;
            this.gridOknoWyboruKP.Rows.DefaultSize = 17;
            this.gridOknoWyboruKP.Rows.Fixed = 2;
            // 
            // wyborokpewosDataSet
            // 
            this.wyborokpewosDataSet.DataSetName = "WYBOROKPEWOSDataSet";
            this.wyborokpewosDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // wyborokpewosBindingSource
            // 
            this.wyborokpewosBindingSource.DataMember = "XKOP";
            this.wyborokpewosBindingSource.DataSource = this.wyborokpewosDataSet;
            // 
            // OknoWyborOsobOKPEWOSPar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(758, 514);
            this.Name = "OknoWyborOsobOKPEWOSPar";
            this.Text = "OknoWyborOsobOKPEWOSPar";
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).EndInit();
            this.tabOknoWyboruKP.ResumeLayout(false);
            this.tabpageStruktOrg.ResumeLayout(false);
            this.tabpageStatus.ResumeLayout(false);
            this.paneltab.ResumeLayout(false);
            this.splitOknoWyboruKP.Panel1.ResumeLayout(false);
            this.splitOknoWyboruKP.Panel2.ResumeLayout(false);
            this.splitOknoWyboruKP.ResumeLayout(false);
            this.panel2toolbuttons.ResumeLayout(false);
            this.panel2toolbuttons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wyborokpewosDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyborokpewosBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Typed dataset created in InitializeComponent as the data source of
        /// wyborokpewosBindingSource.
        /// </summary>
        private WYBOROKPEWOSDataSet wyborokpewosDataSet;
        private BindingSource wyborokpewosBindingSource;
    } // class OknoWyborOsobOKPEWOSPar : OknoWyborOsobXKOPEWOS

}
