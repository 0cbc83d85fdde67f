/*
 * Edits the pay conditions that hold from one change date onward for the employment contract
 * chosen in the calling window. Opening the window picks a change date and runs the date's
 * Validated handler. That handler loads the pay and work-history data for that date into the
 * controller's dataset, which the grid shows through its working table ROBKPKUPlace. The add,
 * change and delete buttons act on that working table, and new and changed rows are edited in
 * KPZATR_ANGAZ_SKLADNIK. OK writes the pay components first, then the work-history record for the
 * date if the pay system or payment place changed, while Cancel clears the working table.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1Report;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Exceptions;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.Narzedzia;
using Infra.NarzedziaKonfigracji;
using Infra.KP;
using Infra.KP.Bazowe;
using Infra.KP.Slowniki;
using Infra.KP.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Exceptions;

namespace Infra.KP.Kadry.KPZATR
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
	/// <summary>
    /// Klasa wyświetlająca (wraz z edycją) warunki wynagrodzenia wybranej umowy na dzień zmiany
	/// </summary>
    public partial class KPZATR_ANGAZ_DATA : OknoEdycjaDanychXKOPUmowa, IOknoWywolujace
    {
        /// <summary>
        /// Holds the KPKUPiC view sort from before this window re-sorted it.
        /// </summary>
        private WartosciPoczatkowe wartosciPoczatkowe;
        private TypZmianyHistoriaPracyList typzmianyLista;
        /// <summary>
        /// Set by the three OtworzOkno* entry points. In DopiszNowy mode the date stays editable,
        /// it is checked against the contract, and OK passes the add flag to the save.
        /// </summary>
        private TrybPracyDopiszModyfikujEnum trybpracyDopiszModyfikuj;

        /// <summary>
        /// Dictionary handles are fetched on the first search click and kept for the life of the
        /// window.
        /// </summary>
        private CtrlKPSlSysPl refctrlKPSLSYSPL;
        private CtrlKPSlMWyp  refctrlKPSLMWYP ;
        /// <summary>
        /// referencja z argumentami, geterem do obiektu referencyjnego i zwalnianiem uchwytu
        /// </summary>
        private CtrlKPZATR_UP_ANEKS refctrlKPZATRUPANEKS;

        /// <summary>
        /// Zbior danych aneksu
        /// </summary>
        private KPZATRUPANEKSDataSet datasetKPZATRUPANEKS;

        /// <summary>
        /// Work-history record for the date now shown. It is null until a matching row is found,
        /// and setting it back to null makes the date's Validated handler look the row up again.
        /// </summary>
        private KPKHP biezacyKPKHP;
        /// <summary>
        /// zainicjowanie pól klasy i wyświetleniu danych pobranych z XKOP_UMOWA+KPKHP
        /// </summary>
        protected override void WczytanieDanychWybranejOsoby()
        {
            // The base loads the selected person first, then the window switches to the
            // controller's dataset, replacing the one the designer created.
            base.WczytanieDanychWybranejOsoby();

            datasetKPZATRUPANEKS = refctrlKPZATRUPANEKS.ZATRANEKSDataSet;
            bindsourceKPKUPiC.DataSource = datasetKPZATRUPANEKS;
            bindsourceWarWynagr.DataSource = datasetKPZATRUPANEKS;

            // The grid is bound again because its binding source now points at a different dataset
            // instance.
            gridWarWynagr.SetDataBinding(bindsourceWarWynagr, "", true);

            wartosciPoczatkowe.kpzatrupaneksDataSet_KPKUPiC_DefaultView_Sort =
                datasetKPZATRUPANEKS.KPKUPiC.DefaultView.Sort;
            // DataView.Find searches on the view's Sort columns, so the sort must be
            // NrEwid,NrUmowy before the two-value key below is searched.
            datasetKPZATRUPANEKS.KPKUPiC.DefaultView.Sort =
                bindsourceKPKUPiC.Sort =
                datasetKPZATRUPANEKS.KPKUPiC.NrEwidColumn.ColumnName
                + "," + datasetKPZATRUPANEKS.KPKUPiC.NrUmowyColumn.ColumnName;

            // Moves the KPKUPiC binding to the contract held by the controller.
            bindsourceKPKUPiC.Position = datasetKPZATRUPANEKS.KPKUPiC.DefaultView.Find(new object[] { 
                ReferencjaCtrl.ReferencjaKPKUPiC.nrEwid, 
                ReferencjaCtrl.ReferencjaKPKUPiC.nrUmowy});
        }

        public override void OtworzOknoDoEdycji(Form oknowywolujace, ICtrlOknoWybranaUmowaXKOP referencjaCtrl_par)
		{
            // The `as` cast gives null for any controller that is not a CtrlKPZATR_UP_ANEKS.
            OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par as CtrlKPZATR_UP_ANEKS);
		}

        protected override ICtrlOknoWybranaUmowaXKOP ReferencjaCtrl
        {
            // Null until OtworzOknoDoEdycji stores the controller, so members that use it must run
            // after opening.
            get { return refctrlKPZATRUPANEKS; }
        }


        protected override bool SprawdzKontrolke(object sender)
        {
            return true;
        }

		protected override void Control_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
		    // With SprawdzKontrolke returning true here, leaving a control is never cancelled by
		    // this handler.
		    if (!SprawdzKontrolke(sender)) e.Cancel = true; //anulujemy możliwość opuszczenia kontrolki
		}


		#region Zamknięcie okna przyciskiem <OK> lub <ANULUJ>

		protected override void buttonOK_Click(object sender, EventArgs e)
		{
            //Sprawdzamy poprawność wszystkich pól klasy
            //w razie błędu wyświetlamy okienko z komunikatem: "Poprawtre wartości w zaznaczonych polach"
            if (InfraFormExtender.Validate(this) == false) return;

            // Starts true, so the window closes when the work-history record needs no save.
            bool zapisanieOK = true;

            bool doDopisania = trybpracyDopiszModyfikuj == TrybPracyDopiszModyfikujEnum.DopiszNowy;


            bool zmianaOkresuFakBezSpis = false;

            KPKUPiC umowa = this.ReferencjaCtrl.ReferencjaKPKUPiC;
            CtrlKPZATR_UP_ANEKS ctrlKPZATRUPANEKS = refctrlKPZATRUPANEKS;

            // Writes the pay components for the chosen date. The out flag tells whether the
            // contract data must be reloaded as a whole rather than just stored for that date.
            if (ctrlKPZATRUPANEKS.ZapisanieKPKUPlaceDoBazy(
                    datazmianyDate.Value.Date,
                    out zmianaOkresuFakBezSpis))
            {
                if (zmianaOkresuFakBezSpis)
                {
                    refctrlKPZATRUPANEKS.WczytanieDanychDoUmowyDataSet();
                }
                else
                {
                    ctrlKPZATRUPANEKS.ZapamietanieKPKUPlaceDataSet(datazmianyDate.Value.Date, doDopisania);
                }
            }

            //Obiekty dla słowników
            KPSlSysPl sslSysPlObiekt = systemplacyProstySlownik.Wartosc as KPSlSysPl;
            KPSlMWyp sslMWypObiekt = miejscewyplatyProstySlownik.Wartosc as KPSlMWyp;

            // A work-history record is written only when none is cached, its date differs from the
            // chosen one, or a picked pay system or payment place differs from it; empty
            // dictionary fields never force a save.
            if (biezacyKPKHP == null ||
                biezacyKPKHP.dataZmiany.Date != datazmianyDate.Value.Date ||
                ((sslSysPlObiekt != null && biezacyKPKHP.sysWynagr != sslSysPlObiekt.kod) ||
                 (sslMWypObiekt != null && biezacyKPKHP.miejsceWypl != sslMWypObiekt.nrMWyp)))
            {
                // Old change date handed to the database save; it becomes null below whenever a
                // fresh record is built.
                var dataStaraticzmiany = biezacyKPKHP == null ? null as DateTime? : biezacyKPKHP.dataZmiany;

                if (biezacyKPKHP == null || biezacyKPKHP.dataZmiany.Date != datazmianyDate.Value.Date)
                {
                    // A new date gets a new record keyed by the contract, typed with the first
                    // character of the pay change symbol.
                    biezacyKPKHP = new KPKHP(
                        umowa.nrEwid, 
                        umowa.typUmowy,
                        umowa.nrUmowy,
                        datazmianyDate.Value.Date);
                    biezacyKPKHP.typZmiany = TypZmianyHistoriaPracy.Place.Symbol[0];
                    dataStaraticzmiany = null;
                }

                // Empty dictionary fields leave the record's existing values as they are.
                if (sslSysPlObiekt != null) 
                {
                    biezacyKPKHP.sysWynagr = sslSysPlObiekt.kod;
                    biezacyKPKHP.nzSysWynagr = sslSysPlObiekt.nazwaSkr;
                }
                if (sslMWypObiekt != null)
                {
                    biezacyKPKHP.miejsceWypl = sslMWypObiekt.nrMWyp;
                    biezacyKPKHP.nzMiejsceWypl = sslMWypObiekt.nazwaSkr;
                }

                // Reset so the two contract/record exceptions below keep the window open after
                // their message.
                zapisanieOK = false;
                try
                {
                    zapisanieOK = refctrlKPZATRUPANEKS.ZapamietanieKPKHPDataSet(biezacyKPKHP, biezacyKPKHP.dataZmiany);
                }
                catch (Exception_NieokreslonyKPKalenNorRok ex)
                {
                    // A missing yearly calendar norm is only reported; the save still counts as
                    // done and the database write goes ahead.
                    OknaDialogowe.AsteriskSzablon(ex.Message);
                    zapisanieOK = true;
                }
                catch (Exception_NieokreslonyObiektUmowy ex_NieokreslonyObiektUmowy)
                {
                    OknaDialogowe.AsteriskSzablon(ex_NieokreslonyObiektUmowy.Message);
                }
                catch (Exception_NieokreslonyObiektKPKHP ex_NieokreslonyObiektKPKHP)
                {
                    OknaDialogowe.AsteriskSzablon(ex_NieokreslonyObiektKPKHP.Message);
                }

                //sprawdzenie wprowadzania nowej zmiany
                if (zapisanieOK) refctrlKPZATRUPANEKS.ZapisanieKPKHPDoBazy(dataStaraticzmiany);
            }

            // Stays open when the work-history record failed to store, so the user can correct it.
            if (zapisanieOK) Close();
		}

		protected override void buttonAnuluj_Click(object sender, EventArgs e)
		{
            // Empty the shared working table so unsaved component edits do not outlive the window.
            refctrlKPZATRUPANEKS.ZATRANEKSDataSet.ROBKPKUPlace.Clear();
			Close();
		}
		#endregion

        #region Dodatkowe obiekty do formularzy

        public Form OknoWywolujace { get { return this; } }
        public Infra.Bezpieczenstwo.Uprawnienia Uprawnienia { get { return uprawnienia; } }
        /// <summary>
        /// Base date for windows opened from here is the change date being edited.
        /// </summary>
        public DateTime DataBazowa { get { return datazmianyDate.Value.Date; } }
        #endregion

        public KPZATR_ANGAZ_DATA()
        {
            // InitializeComponent assigns its own instance to this field, so bindings use the
            // designer's dataset until WczytanieDanychWybranejOsoby swaps in the controller's.
            datasetKPZATRUPANEKS = new KPZATRUPANEKSDataSet();

            InitializeComponent();

            #region Inicjacja i własne ustawienia
            //====================================
            //       Inicjacja i własne ustawienia

            wartosciPoczatkowe = new WartosciPoczatkowe();

            /*********************************/
            //Lista zastosowan
            typzmianyLista = new TypZmianyHistoriaPracyList();

            //Tytuł okna
            Text = "Angaż: warunki wynagrodzenia na dzień";

            //Inicjacja bindsourceXXX.DataSource i bindsourceXXX.DataMember
            InitDataBindings();

            
            // The custom check runs before Validated, which reloads the grid for the accepted
            // date.
            datazmianyDate._CustomValidation += new ValidateControl(datazmianyDate_CustomValidation);
            datazmianyDate.Validated += new EventHandler(datazmianyDate_Validated);

            // Prefix passed to the pay-system dictionary; the same symbol is used when the
            // record's code is resolved in datazmianyDate_Validated.
            systemplacyProstySlownik.CzlonPrzed = XKPConst.SymbolSlSysPl;
            systemplacyProstySlownik.OnSzukajClick += new Szukaj(systemplacyProstySlownik_OnSzukajClick);
            systemplacyProstySlownik.Validated += new EventHandler(systemplacyProstySlownik_Validated);

            //Miejsce wypłaty
            miejscewyplatyProstySlownik.OnSzukajClick += new Szukaj(miejscewyplatyProstySlownik_OnSzukajClick);

            /*********************************/
           
            //Konfigurujemy formularz
            infraFormExtender.ExtendForm();

            //===================================
            #endregion

        }

        private void systemplacyProstySlownik_Validated(object sender, EventArgs e)
        {
            // A failing Wartosc getter is swallowed and treated like an empty choice.
            KPSlSysPl cc = null; try { cc = systemplacyProstySlownik.Wartosc as KPSlSysPl; } catch { }
            KPKUPiC umowa = ReferencjaCtrl.ReferencjaKPKUPiC;

            // Only a pay system with a rule code adds rows to the working table, for this contract
            // and the shown date.
            if (cc != null && cc.kodZasad.Length > 0)
            {

                datasetKPZATRUPANEKS.ROBKPKUPlace.DopiszJesliBrakujeKodSkladn(
                    umowa.nrEwid, umowa.typUmowy.ToString(), umowa.nrUmowy, datazmianyDate.Value.Date, cc.kodZasad);
            }
        }

        private void systemplacyProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            // Fetched once with this window's permissions and reused for later searches.
            if (refctrlKPSLSYSPL == null) { refctrlKPSLSYSPL = CtrlKPSlSysPl.DajUchwyt(this.Uprawnienia); }

            // Whatever the help window returns, including null, replaces the current value.
            systemplacyProstySlownik.Wartosc = refctrlKPSLSYSPL.WywolanieSlSysPlPomocZPelnaObsluga(0, this, null);
        }

        private void miejscewyplatyProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            if (refctrlKPSLMWYP == null) { refctrlKPSLMWYP = CtrlKPSlMWyp.DajUchwyt(this.Uprawnienia); }

            miejscewyplatyProstySlownik.Wartosc = refctrlKPSLMWYP.WywolanieSlMWypPomocZPelnaObsluga(0, this);
        }


        private void datazmianyDate_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Cleared first so an error from an earlier check does not stay on the control.
            e.CriticalError = false;
            e.ErrorMessage = "";

            // Dates are checked only when adding; in modify mode the date is read-only anyway.
            if (!datazmianyDate.ValueIsDbNull && trybpracyDopiszModyfikuj == TrybPracyDopiszModyfikujEnum.DopiszNowy)
            {
                KPKUPiC umowa = ReferencjaCtrl.ReferencjaKPKUPiC;
                if (umowa == null)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = KomunikatyKP.KPZATR.KP005; //"Nie wybrano umowy o pracę.";
                    return;
                }

                // `&&` binds tighter than `||`: the end date counts only if set above
                // DataMinimalna. An open-ended contract therefore checks only the start, while one
                // ending the day before the chosen date fails.
                if (datazmianyDate.Value.Date < umowa.dataUmowyOd ||
                    umowa.dataUmowyDo > XKPConst.DataMinimalna &&
                    umowa.dataUmowyDo < datazmianyDate.Value.Date)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = KomunikatyKP.KPZATR.KP014; //"Data zmiany musi byc pomiędzy datami obowiązywania umowy."
                    return;
                }

                // Adding on a date that already has pay entries for this contract is refused.
                if (KPKUPlace.CzyIstniejeDataZmiany(
                    umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, datazmianyDate.Value))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Wybierz nie istniejącą datę zmiany w opisie wynagrodzenia wybranej umowy o pracę.";
                    return;
                }

            }
        }

        private void datazmianyDate_Validated(object sender, EventArgs e)
        {
            // Compares the full value with no .Date, unlike buttonOK_Click. When no row is found,
            // the dictionaries and cached record keep their earlier values.
            if (biezacyKPKHP == null || biezacyKPKHP.dataZmiany != datazmianyDate.Value.Date)
            {
                KPKUPiC umowa = refctrlKPZATRUPANEKS.ReferencjaKPKUPiC;   
                KPZATRUPANEKSDataSet.KPKHPRow rKPKHP = null;
                // Finds the work-history row for this contract, the MaskaAPU change types and the
                // chosen date; it is skipped when no contract is selected.
                if (umowa != null) rKPKHP =
                    refctrlKPZATRUPANEKS.ZATRANEKSDataSet.KPKHP.FindNrEwidTypUmowyNrUmowyTypZmianyMAXDataZmiany(
                    umowa.nrEwid, umowa.typUmowy.ToString(), umowa.nrUmowy, TypZmianyHistoriaPracy.MaskaAPU,
                    datazmianyDate.Value.Date);
                if (rKPKHP != null)
                {
                    this.biezacyKPKHP = KPKHP.DataRow2KPKHP(rKPKHP);


                    // Both dictionaries are refilled from the row, so a changed date shows that
                    // date's pay system and payment place.
                    systemplacyProstySlownik.Wartosc = KPSlSysPl.DajObiekt(XKPConst.SymbolSlSysPl, rKPKHP.SysWynagr);
                    miejscewyplatyProstySlownik.Wartosc = KPSlMWyp.DajObiekt(rKPKHP.MiejsceWypl);

                }
            }

            // Layout is held while the working table is refilled for the new date, then redrawn
            // once.
            gridWarWynagr.SuspendLayout();

            //######################################################################//
            refctrlKPZATRUPANEKS.WczytaniePoprzWarWynagrROBKPKUPlace(
                datazmianyDate.Value.Date,
                !TrybReadOnly);

            //######################################################################//
            refctrlKPZATRUPANEKS.UstawDataZmianyROBKPKUPlace(
                    datazmianyDate.Value.Date);

            gridWarWynagr.ResumeLayout(true);
        }

        private void InitDataBindings()
        {
            // Guards a call made before any dataset was assigned.
            if (datasetKPZATRUPANEKS == null)
            {
                datasetKPZATRUPANEKS = new KPZATRUPANEKSDataSet();
            }

            bindsourceKPKUPiC.DataSource = datasetKPZATRUPANEKS;
            bindsourceKPKUPiC.DataMember = datasetKPZATRUPANEKS.KPKUPiC.TableName;

            bindsourceWarWynagr.DataSource = datasetKPZATRUPANEKS;
            bindsourceWarWynagr.DataMember = datasetKPZATRUPANEKS.ROBKPKUPlace.TableName;
        }

        private void ButtonUsunEnableDisable(object sender, ConvertEventArgs cevent)
        {    // Set the Value property of the ConvertEventArgs  
            // Binding Format/Parse handler: it converts only to Boolean from a string or DBNull,
            // and any other pair is left untouched.
            Type ttCel = cevent.DesiredType;
            Type ttZrodlo = cevent.Value.GetType();
            if (ttCel != typeof(Boolean) ||
                (ttZrodlo != typeof(string) && ttZrodlo != typeof(DBNull))) return;

            Boolean moznaPrzegladacModyfikowac =
                KPUprawnienia.ZATR_UPPLACE_EDYCJA(refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora);

            // DBNull enables the button. A string enables it when it is a substring of "AKZ", e.g.
            // "K" gives true, "U" false, and an empty string true; in every case the operator must
            // hold the edit permission.
            cevent.Value = moznaPrzegladacModyfikowac &&
                (ttZrodlo == typeof(DBNull) || "AKZ".Contains(cevent.Value.ToString()));
        }

        private void PodgladZmienEnableDisable(object sender, ConvertEventArgs cevent)
        {    // Set the Value property of the ConvertEventArgs  
            Type ttCel = cevent.DesiredType;
            Type ttZrodlo = cevent.Value.GetType();
            if (ttCel != typeof(Boolean) ||
                (ttZrodlo != typeof(string) && ttZrodlo != typeof(DBNull))) return;

            Boolean moznaPrzegladacModyfikowac =
                KPUprawnienia.ZATR_UPPLACE_EDYCJA(refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora);

            // Same rule as ButtonUsunEnableDisable but against "AU", e.g. "A" or "U" gives true,
            // "K" false.
            cevent.Value = moznaPrzegladacModyfikowac &&
                (ttZrodlo == typeof(DBNull) || "AU".Contains(cevent.Value.ToString()));
        }

        private String[] DajSkladnikiWKtorychSkladnikWystepujeJakoPodstawa(KPKUPlace skladnik)
        {
            // Returns the trimmed codes of components on the same contract and date whose trimmed
            // base code equals the given one. For example, if "PREM" has base "ZAS ", asking for
            // "ZAS" yields ["PREM"]. An empty array means nothing depends on it.
            return datasetKPZATRUPANEKS.ROBKPKUPlace.Cast<KPZATRUPANEKSDataSet.ROBKPKUPlaceRow>()
                .Where(r => r.NrEwid == skladnik.nrEwid.Value && 
                    r.TypUmowy[0] == skladnik.typUmowy.Value &&
                    r.NrUmowy == skladnik.nrUmowy &&
                    r.DataZmiany == skladnik.dataZmiany.Value &&
                    !r.IsKodSklPodstawyNull() && r.KodSklPodstawy.Trim() == skladnik.kodSkladn.Trim())
                .Select(r => r.KodSkladn.Trim()).ToArray();
        }

        public void OtworzOknoPrzegladanie(Form oknowywolujace, CtrlKPZATR_UP_ANEKS referencjaCtrl_par)
        {
            // Browse mode keeps the date fixed as in modification; the window mode decides
            // read-only.
            TrybPracyOkna = TrybPracyOknaEnum.Przegladaj;
            trybpracyDopiszModyfikuj = TrybPracyDopiszModyfikujEnum.Modyfikuj;

            OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par);
        }

        public void OtworzOknoDopisywanie(Form oknowywolujace, CtrlKPZATR_UP_ANEKS referencjaCtrl_par)
        {
            TrybPracyOkna = TrybPracyOknaEnum.Edycja;
            trybpracyDopiszModyfikuj = TrybPracyDopiszModyfikujEnum.DopiszNowy;

            OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par);
        }

        public void OtworzOknoModyfikacja(Form oknowywolujace, CtrlKPZATR_UP_ANEKS referencjaCtrl_par)
        {
            TrybPracyOkna = TrybPracyOknaEnum.Edycja;
            trybpracyDopiszModyfikuj = TrybPracyDopiszModyfikujEnum.Modyfikuj;

            OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par);
        }

        /// <summary>
        /// otwiera okno do edycji lub przegladania
        /// </summary>
        /// <param name="referencjaCtrl_par">referencja do bazy danych i innych funkcji</param>
        public void OtworzOknoDoEdycji(Form oknowywolujace, CtrlKPZATR_UP_ANEKS referencjaCtrl_par)
        {
            // Controller and permissions are stored before anything reads ReferencjaCtrl or
            // Uprawnienia.
            refctrlKPZATRUPANEKS = referencjaCtrl_par;
            uprawnienia = refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora;
            // Cleared so the Validated call below always looks up the record for the new date.
            biezacyKPKHP = null;

            datazmianyDate.Value = refctrlKPZATRUPANEKS.DataZmianyWarWynagr.Date;
            // A controller date at or below DataMinimalna counts as unset and falls back to today.
            if (datazmianyDate.Value.Date <= XKPConst.DataMinimalna)
                datazmianyDate.Value = System.DateTime.Now.Date;

            DateTime dataokresu; KPZATRUPANEKSDataSet.KPKUPlaceRow ostatniaPoczatkowaZmiana;
            if (trybpracyDopiszModyfikuj == TrybPracyDopiszModyfikujEnum.DopiszNowy)
            {
                datazmianyDate.ReadOnly = false;

                // The search limit is the termination date, else the contract end, else the day
                // before DateTime.MaxValue for an open contract.
                if (this.ReferencjaCtrl.ReferencjaKPKUPiC.dataZakoncz > XKPConst.DataMinimalna)
                {
                    dataokresu = this.ReferencjaCtrl.ReferencjaKPKUPiC.dataZakoncz;
                }
                else if (this.ReferencjaCtrl.ReferencjaKPKUPiC.dataUmowyDo > XKPConst.DataMinimalna)
                {
                    dataokresu = this.ReferencjaCtrl.ReferencjaKPKUPiC.dataUmowyDo;
                }
                else
                {
                    dataokresu = System.DateTime.MaxValue.Date.AddDays(-1);
                }

                ostatniaPoczatkowaZmiana = refctrlKPZATRUPANEKS.ZATRANEKSDataSet.KPKUPlace
                    .FindNrEwidTypUmowyNrUmowyMAXDataZmiany(
                        this.ReferencjaCtrl.ReferencjaXKOP.nrEwid,
                            this.ReferencjaCtrl.ReferencjaKPKUPiC.typUmowy.ToString(),
                            this.ReferencjaCtrl.ReferencjaKPKUPiC.nrUmowy,
                        dataokresu);

                // The new entry's date defaults to the contract start when no earlier pay change
                // exists. Otherwise it is the day after the latest one up to the limit, e.g. a
                // last change on the 10th proposes the 11th.
                if (ostatniaPoczatkowaZmiana == null)
                {
                    this.datazmianyDate.Value = this.ReferencjaCtrl.ReferencjaKPKUPiC.dataUmowyOd.Date;
                }
                else
                {
                    this.datazmianyDate.Value = ostatniaPoczatkowaZmiana.DataZmiany.Date.AddDays(+1);
                }
            }
            else
            {
                datazmianyDate.ReadOnly = true;
            }
            // Called directly because setting Value in code does not raise Validated; this fills
            // the dictionaries and working table before the window shows.
            datazmianyDate_Validated(this, null);

            systemplacyProstySlownik.ReadOnly = miejscewyplatyProstySlownik.ReadOnly = TrybReadOnly;
            // OK follows only the read-only state. The three grid buttons are narrowed again below
            // by the pay-edit permission.
            buttonOK.Enabled = buttonDopisz.Enabled = buttonZmien.Enabled = buttonUsun.Enabled = !TrybReadOnly;
            buttonAnuluj.Text = TrybReadOnly ? "Koniec" : "Anuluj";

            buttonUsun.Enabled =
                buttonZmien.Enabled =
                buttonDopisz.Enabled = !TrybReadOnly && KPUprawnienia.ZATR_UPPLACE_EDYCJA(refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora);

            gridWarWynagr.Select();

            // The base opening runs last, after the date, data and buttons are prepared.
            base.OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par);
        }

        private KPKUPlace KPKUPlaceDoObiektuDziedzinowej()
        {
            KPKUPlace r = null;

            // With no current grid row the user gets a message, and callers stop on the null
            // result.
            if (gridWarWynagr._BiezacyRekordIndeks < 0) 
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP012);
                return null;
            }

            try
            {
                // A failed conversion of the current row is reported as an error and also returns
                // null.
                r = KPKUPlace.DataRow2KPKUPlace(((DataRowView)bindsourceWarWynagr.Current).Row);
            }
            catch
            {
                OknaDialogowe.ErrorSzablon(KomunikatyGARMETOR.XKP.XKP008(XKPNazwyObiektow.KPKUPlace));
                return null;
            };

            return r;
        }

        #region BUTTON: DOPISZ, ZMIEN, USUŃ

        private void buttonDopisz_Click(object sender, EventArgs e)
        {
            // A new component starts at a 100 percent base, with an empty code for the user to
            // fill in.
            int procentpodstawy = 100;

            KPKUPiC umowa = this.ReferencjaCtrl.ReferencjaKPKUPiC;
            var wyplatakod = new KPKUPlace(
                    umowa.nrEwid,
                    umowa.typUmowy,
                    umowa.nrUmowy,
                    this.datazmianyDate.Value.Date,
                    "");
            wyplatakod.procPodstawy = procentpodstawy;

            KPZATR_ANGAZ_SKLADNIK okno = new KPZATR_ANGAZ_SKLADNIK();
            okno.OtworzOknoDopisywanie(this, refctrlKPZATRUPANEKS, wyplatakod);
            // Redraws the grid with rows the component window may have added to the working table.
            gridWarWynagr.Refresh();
        }

        private void buttonZmien_Click(object sender, EventArgs e)
        {
            KPKUPlace umowaSkl = KPKUPlaceDoObiektuDziedzinowej();

            if (umowaSkl != null)
            {
                KPZATR_ANGAZ_SKLADNIK okno = new KPZATR_ANGAZ_SKLADNIK();
                okno.OtworzOknoModyfikacja(this, refctrlKPZATRUPANEKS, umowaSkl);
            }
        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            KPKUPlace p = KPKUPlaceDoObiektuDziedzinowej();
            if (p == null) return;

            //czy składnik może zostać usunięty
            var podstawaDla = this.DajSkladnikiWKtorychSkladnikWystepujeJakoPodstawa(p);
            // Deletion is refused while another component uses this one as its base; the message
            // lists each dependent code on its own line.
            if (podstawaDla.Length != 0)
            {
                String elementy = String.Join("," + Environment.NewLine + " - ", podstawaDla);
                MessageBox.Show(
                    "Składnik jest używany do wyliczenia innego składnia umowy:" + Environment.NewLine + 
                    " - " + elementy + "." + Environment.NewLine +
                    "Zmień zasady jego wyliczenia.",
                    "Usuwanie składnika",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            if (OknaDialogowe.TakNie("Usuwanie składnika o symbolu " + p.kodSkladn +
                " z historii wynagrodzenia na dzień " + p.dataZmiany.Value.ToShortDateString()) == DialogResult.No)
                return;
            // Removal works on the working table only, which Cancel clears.
            this.datasetKPZATRUPANEKS.ROBKPKUPlace.UsunZapis(p);
        }

        private void gridWarWynagr_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                // Only data rows of the "Mnożnik" column are reformatted; fixed header rows keep
                // their captions.
                if (gridWarWynagr.Cols[e.Col].Caption == "Mnożnik" && e.Row >= gridWarWynagr.Rows.Fixed)
                {
                     // The stored value is shown divided by 100 with four decimals, e.g. "150"
                     // becomes "1.5000" in the current culture. Text that does not parse is left
                     // as drawn because the exception is swallowed.
                     e.Text = (((decimal.Parse(e.Text)) / 100)).ToString("f4");
                }
            }
            catch
            {
            }

        }

        #endregion

        #region Klasy wewnętrzne

        //Służą do uchomienia stanu wewnętrznego klasy na chwilę.
        //Przykładowo przed przepisaniem z managera danych do kontrolek 
        //uchwmieniamy sobie czy jakiś event ma być/nie być wywowływany.
        //Zapewniamy formularz, że ma prawo usunąć wszystkie przerablyki eventów na czas przepisania wartości

        internal class WartosciPoczatkowe
        {
            /// <summary>
            /// Empty until WczytanieDanychWybranejOsoby copies the view sort here.
            /// </summary>
            public String kpzatrupaneksDataSet_KPKUPiC_DefaultView_Sort = "";
        }

        #endregion

    }
}
