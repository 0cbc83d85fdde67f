/*
 * Coordinates one KPZATR context: the static factories build a controller, and InicjowanieObiektow
 * fills a KPZATRDataSet, resolves the XNagObEw header and XFirmaCechy for the context symbol, and
 * creates the first child controllers. After that it keeps the selected person and the selected
 * KPKUPiC record, and raises ZmianaUmowy when the record's key changes. The Wywolanie methods
 * create each child controller on first use and then reuse it to open its windows. The Find
 * methods read KPKUPiC and KPKHP rows from the shared dataset, or from a given table, for a date
 * or a period.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Slowniki;
using Infra.KP.Kontekst.WyborOsobA;
using Infra.KP.Kontekst;
using Infra.KP.Dziedzinowa;
using Infra;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.GarmeTor.DaneFirmy;
using Infra.KP.Kadry.KPZATR;
using Infra.KP.Kadry.KPEKP;

namespace Infra.KP.Kadry.KPZATR
{
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    /// <summary>
    /// The factories fill every field; the constructor does not, so instances are meant to come
    /// from DajUchwyt, DajUchwytWKontekscie or WywolanieInterfejsem.
    /// </summary>
    public class CtrlKPZATR : CtrlKontekstowaXKOPAbstract<IObslugaWywolaniaInfraMenu>, ICtrlKontekstowaXKOP
    {
        /// <summary>
        /// SymbolXNagObEw and the selection data are read through this context, so it must be
        /// assigned before InicjowanieObiektow runs.
        /// </summary>
        protected IWyborOsobKontekst wyborosobKontekst;
        /// <summary>
        /// Null when the header for SymbolXNagObEw could not be loaded, and a controller in that
        /// state is never returned by the factories.
        /// </summary>
        protected XNagObEw xkpNagObEw;
        private WybranaOsobaXKOP wybranaOsoba;
        private KPKUPiC wybranaUmowa;
        /// <summary>
        /// InicjowanieObiektow never leaves this null, because it falls back to the company
        /// defaults and then to an empty XFirmaCechy.
        /// </summary>
        private XFirmaCechy xkpFirmaCechy;
        /// <summary>
        /// Null until the person-selection window is first opened, and it holds the same window as
        /// ObslugaWywolaniaInfraMenu.
        /// </summary>
        OknoWyborOsobXKOP oknowlasciciela;
        private KPZATRDataSet dataset;

        /// <summary>
        /// The child controllers below are created on first use by the matching Wywolanie method
        /// and kept for reuse. STAZ, KPEKP and LIMITYABS are also created during initialisation.
        /// </summary>
        private CtrlKPZATR_UP ctrlKPZATR_UP;
        private CtrlKPZATR_LIMITYABS ctrlKPZATR_LIMITYABS;
        private CtrlKPEKP ctrlKPEKP;
        private CtrlKPZATR_STAZ ctrlKPZATR_STAZ;
        private CtrlKPZATR_KURSYBHP ctrlKPZATR_KURSYBHP;
        private CtrlKPZATR_BADANIA ctrlKPZATR_BADANIA;
        private CtrlKPZUS_OKUB ctrlKPZUS_OKUB;
        private CtrlKPZATR_NAGRODY ctrlKPZATR_NAGRODY;
        private CtrlKPZATR_KARY ctrlKPZATR_KARY;

        /// <summary>
        /// Static, so a single instance is shared by every CtrlKPZATR in the process.
        /// </summary>
        public static StrukturyDanychKP.WarZatrudKPZATRANEKS WarZatrud_KPZATRANEKS = new StrukturyDanychKP.WarZatrudKPZATRANEKS();

        #region KontraktCtrlKontekstowa

        /// <summary>
        /// Holds the value that InicjowanieObiektow obtained from CntrlXSODef.DajUchwyt for this
        /// operator's permissions.
        /// </summary>
        public override CntrlXSODef RefCtrlXSODef
        {
            get { return ctrlXSODef; }
        }

        public virtual IWyborOsobKontekst WyborOsobKontekst
        {
            get { return this.wyborosobKontekst; }
        }

        /// <summary>
        /// Returns the same object as ZATRDataSet, so callers that use the interface see the
        /// controller's own dataset.
        /// </summary>
        public System.Data.DataSet DataSetKontekstowej
        {
            get { return ZATRDataSet; }
        }

        Uprawnienia ICtrlKontekstowa.UprawnieniaOperatora
        {
            get { return base.UprawnieniaOperatora; }
        }
        #endregion

        /// <summary>
        /// An existing CtrlKPZATR is returned as is. Otherwise a new controller shares the caller's
        /// selection context and inherits its selected person. This returns null if initialisation fails,
        /// because DajUchwytWKontekscie then returns null.
        /// </summary>
        public static CtrlKPZATR WywolanieInterfejsem(ICtrlKontekstowaXKOP ctrlkontekstowa)
        {
            if (ctrlkontekstowa is CtrlKPZATR)
                return ctrlkontekstowa as CtrlKPZATR;
            CtrlKPZATR cntrl = DajUchwytWKontekscie(ctrlkontekstowa.WyborOsobKontekst, ctrlkontekstowa.UprawnieniaOperatora);
            // The person is copied only when the caller has one, otherwise the new controller
            // keeps the empty WybranaOsobaXKOP made during initialisation.
            if (cntrl != null && ctrlkontekstowa.WybranaOsoba != null)
                cntrl.WybranaOsoba = ctrlkontekstowa.WybranaOsoba;

            return cntrl;
        }

        public static CtrlKPZATR DajUchwyt(Uprawnienia par_uprawnienia)
        {
            CtrlKPZATR ctrl = new CtrlKPZATR(par_uprawnienia);
            // The context has to exist before InicjowanieObiektow, because that method reads
            // SymbolXNagObEw through it. Here the context is new and tied to this controller.
            ctrl.wyborosobKontekst = new WyborOsobAKontekst(ctrl);

            if (ctrl.InicjowanieObiektow())
            {
                // The window-call collection is filled only for a standalone controller that
                // initialised successfully. The context-sharing factory below skips this step.
                new WywolaniaOkienKPBuilder(ctrl).InicjowanieKolekcjiWywolaniaOkien(ctrl.wyborosobKontekst.WywolaniaOkienWyborOsob);
                return ctrl;
            }
            else
                return null;
        }

        /// <summary>
        /// Reuses a context supplied by the caller, so both controllers read the same selection
        /// data and symbol. Returns null when initialisation fails.
        /// </summary>
        public static CtrlKPZATR DajUchwytWKontekscie(IWyborOsobKontekst wyborosobkontekst, Uprawnienia uprawnienia)
        {
            CtrlKPZATR ctrl = new CtrlKPZATR(uprawnienia);
            ctrl.wyborosobKontekst = wyborosobkontekst;

            if (ctrl.InicjowanieObiektow())
                return ctrl;
            else
                return null;
        }

        #region KontraktCtrlWyborOsobXKOP

        public IWYBOROSOBDataSet WyborOsobDataSet
        {
            // Both properties delegate to the context with no null check, so they depend on the
            // context having been set by a factory.
            get { return WyborOsobKontekst.WyborOsobDataSet; }
        }

        public string SymbolXNagObEw
        {
            get { return WyborOsobKontekst.SymbolXNagObEw; }
        }

        /// <summary>
        /// Obiekt z tabela XNagObEw dla ktorego wywolany jest kontekst
        /// </summary>
        public XNagObEw XKPNagObEw
        {
            get { return xkpNagObEw; }
        }

        public WybranaOsobaXKOP WybranaOsoba
        {
            get { return wybranaOsoba; }
            // Private, so outside code can change the selected person only through the factories
            // or through the collection that WybierzOsoby fills.
            private set { wybranaOsoba = value; }
        }
        #endregion

        public KPKUPiC WybranaUmowa
        {
            get { return wybranaUmowa; }
            // Assigning null raises ZmianaUmowy only if a record was selected before. A non-null
            // value must have the selected person's nrEwid. The record is replaced, and the event
            // raised, only when nrEwid, nrUmowy or typUmowy differs. For example, assigning a
            // record with the same three values keeps the old object and raises nothing.
            set
            {
                if (value == null)
                {
                    if (wybranaUmowa != null)
                    {
                        wybranaUmowa = value;
                        OnZmianaUmowy();
                    }
                    return;
                }

                //Ewentualne sprawdzenie czy umowa należy do osoby!!!
                if (value.nrEwid != WybranaOsoba.NrEwid)
                    throw new ArgumentException("Umowa nalezy do innej osoby niz wybrana");

                if (wybranaUmowa == null
                    || (wybranaUmowa.nrEwid != value.nrEwid)
                    || (wybranaUmowa.nrUmowy != value.nrUmowy)
                    || (wybranaUmowa.typUmowy != value.typUmowy)
                    )
                {
                    wybranaUmowa = value;
                    OnZmianaUmowy();
                }
            }
        }

        /// <summary>
        /// Looks up the KPKUPiC row by the type code, nrEwid and nrUmowy from umowaId, then assigns
        /// it through WybranaUmowa, so the ownership check and the change event both apply.
        /// </summary>
        public void UstawWybranaUmowe(UmowaIdentyfikator umowaId)
        {
            ZATRDataSet.XKOP.PobierzRekord(SymbolXNagObEw, umowaId.NrEwid);
            KPKUPiC umowa = KPKUPiC.DataRow2KPKUPiC(ZATRDataSet.KPKUPiC.PobierzRekord(KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), umowaId.NrEwid, umowaId.NrUmowy));
            WybranaUmowa = umowa;
        }
        public XFirmaCechy XKPFirmaCechy
        {
            get { return xkpFirmaCechy; }
        }


        /// <summary>
        /// Raised through OnZmianaUmowy each time the selected record's key changes or the
        /// selection is cleared.
        /// </summary>
        public event EventHandler ZmianaUmowy;
        #region WczytanieDanych
        #region Wyborosob
        /// <summary>
        /// The selection data are cleared before loading. A failed load is reported in a message
        /// box, and the selection can stay empty.
        /// </summary>
        public virtual void WczytanieDanychWYBOROSOBDataSet()
        {
            if (WyborOsobDataSet == null)
                return;
            WyborOsobDataSet.CzyszczeniePrzedWczytaniemDanych();

            try
            {
                String t = WyborOsobDataSet.XKOPforWYBOROSOB.TableName;
                // Loads the persons for the current SymbolXNagObEw into the table that the
                // selection data set names for XKOP.
                XKOP.DajXKOPEWOSwgDS(WyborOsobDataSet.ObiektDataSet, WyborOsobDataSet.XKOPforWYBOROSOB.TableName, SymbolXNagObEw);
                // Adds the area names from the dictionary with symbol XKPConst.SymbolSlKOrg to the
                // same data set.
                KPSlKOrg.DajNazwyObszarSlownika(XKPConst.SymbolSlKOrg, WyborOsobDataSet.ObiektDataSet);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads one person into the selection data without clearing it first, so earlier rows stay
        /// in place. Errors are reported in a message box.
        /// </summary>
        public void WczytanieNrEwidWYBOROSOBDataSet(int nrewid)
        {
            if (WyborOsobDataSet == null)
                return;

            try
            {
                String t = WyborOsobDataSet.XKOPforWYBOROSOB.TableName;
                // The same loader as in the full reload, narrowed to the single nrewid.
                XKOP.DajXKOPEWOSwgDS(WyborOsobDataSet.ObiektDataSet, WyborOsobDataSet.XKOPforWYBOROSOB.TableName, SymbolXNagObEw, nrewid);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        public System.Windows.Forms.Form OknoWlasciciela
        {
            get { return oknowlasciciela; }
        }

        /// <summary>
        /// DataSet macierzsy w kontekscie XKP
        /// </summary>
        public KPZATRDataSet ZATRDataSet
        {
            get
            {
                // The getter and setter hold no logic, and the reload replaces this reference with
                // the object returned by each dictionary loader.
                return this.dataset;
            }
            set
            {
                this.dataset = value;
            }
        }
        public CtrlKPZATR_LIMITYABS RefCtrlKPZATR_LIMITYABS
        {
            get
            {
                return ctrlKPZATR_LIMITYABS;
            }
        }

        public CtrlKPEKP RefCtrlKPEKP
        {
            get
            {
                return ctrlKPEKP;
            }
        }

        /// <summary>
        /// Returns null while the KPEKP child controller is missing. The LIMITYABS calls use that
        /// null as a signal to do nothing.
        /// </summary>
        public CtrlKPEKP_ABSENC RefCtrlKPEKP_ABSENC
        {
            get
            {
                if (ctrlKPEKP == null)
                    return null;
                return ctrlKPEKP.RefCtrlKPEKP_ABSENC;
            }
        }

        public CtrlKPZATR_STAZ RefCtrlKPZATR_STAZ
        {
            get
            {
                return this.ctrlKPZATR_STAZ;
            }
        }

        public CtrlKPZATR_KURSYBHP RefCtrlKPZATR_KURSYBHP
        {
            get { return ctrlKPZATR_KURSYBHP; }
        }
        public CtrlKPZATR_BADANIA RefCtrlKPZATR_BADANIA
        {
            get { return ctrlKPZATR_BADANIA; }
        }
        public CtrlKPZUS_OKUB RefCtrlKPZUS_OKUB
        {
            get { return ctrlKPZUS_OKUB; }
        }
        public CtrlKPZATR_NAGRODY RefCtrlKPZATR_NAGRODY
        {
            get { return ctrlKPZATR_NAGRODY; }
        }
        public CtrlKPZATR_KARY RefCtrlKPZATR_KARY
        {
            get { return ctrlKPZATR_KARY; }
        }
        #endregion

        #region Konstruktory

        protected CtrlKPZATR(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        { }

        #endregion

        protected bool InicjowanieObiektow()
        {
            bool result = false;
            // Initialisation runs in this order: permissions definition, dataset and dictionaries,
            // column expressions, header check, selected person, header, company features, child
            // controllers. It returns true only when the header loads and CtrlKPEKP is created.
            ctrlXSODef = CntrlXSODef.DajUchwyt(uprawnienia);

            ZATRDataSet = new KPZATRDataSet();
            // The dictionary tables are loaded before the expressions below are set, because the
            // first expression reads the parent row through the KPSlUmowy_KPKUPiC relation.
            this.WczytanieDanychKPZATRDataSet();
            // The computed description joins the code and the parent's Nazwa with a space, for
            // example "AB" and "Name" give "AB Name".
            this.ZATRDataSet.KPKUPiC._OpisKodUmowyColumn.Expression = this.ZATRDataSet.KPKUPiC.KodUmowyColumn.ColumnName + "+' '+Parent(KPSlUmowy_KPKUPiC).Nazwa";
            this.ZATRDataSet.KPKUPiC._OpisKodZakonczColumn.Expression = KPZATRDataSet.KPSlZUmowyIDictionary.DataColumnExpression;
            this.ZATRDataSet.KPKUPiC._OpisPodstDodatColumn.Expression = new TypUmowyOPraceList().WyrazenieColumnExpression(ZATRDataSet.KPKUPiC.PodstDodatColumn.ColumnName);

            // If the symbol is unknown, the method shows KP006 and returns false before
            // wybranaOsoba is created.
            if (!XNagObEw.PoszukiwanyXNagObEwSymbol(SymbolXNagObEw))
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP006(SymbolXNagObEw));
                return result;
            }

            wybranaOsoba = new WybranaOsobaXKOP();

            // A failed load shows KP007 but does not stop the method: company features are still
            // resolved, and the child controllers are skipped.
            xkpNagObEw = XNagObEw.DajXNagObEw(SymbolXNagObEw);
            if (xkpNagObEw == null)
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP007(SymbolXNagObEw));
            else
                result = true;

            // Features are resolved for the company's period and the symbol. If none are found,
            // the company defaults are used, and if those are missing too, a new empty object.
            xkpFirmaCechy = XFirmaCechy.DajObiekt(CntrlXOkresy.okresFirmy.okresO, SymbolXNagObEw, "");
            if (xkpFirmaCechy == null)
                xkpFirmaCechy = CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            if (xkpFirmaCechy == null)
                xkpFirmaCechy = new XFirmaCechy();

            if (result)
            {
                ctrlKPZATR_STAZ = new CtrlKPZATR_STAZ(this);

                ctrlKPEKP = CtrlKPEKP.DajUchwytWKontekscie(this);
                // The result comes from CtrlKPEKP alone, so LIMITYABS is still created on the next
                // line even when this fails.
                result = ctrlKPEKP != null;

                ctrlKPZATR_LIMITYABS = new CtrlKPZATR_LIMITYABS(this);
            }

            return result;
        }

        /// <summary>
        /// Reloads the selection data, clearing it first, then marks the given numbers as chosen
        /// and rebuilds the wybranaOsoba collection from the chosen rows.
        /// </summary>
        public void WybierzOsoby(params int[] numeryEwid)
        {
            this.WczytanieDanychWYBOROSOBDataSet();
            WyborOsobDataSet.WybraneOsoby(numeryEwid);
            wybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
        }

        /// <summary>
        /// Each dictionary table is cleared and refilled independently. Any exception is swallowed,
        /// so a failed table stays empty while the other can still load. The cast holds the
        /// returned object as the new ZATRDataSet.
        /// </summary>
        public void WczytanieDanychKPZATRDataSet()
        {
            if (ZATRDataSet == null)
                return;
            try
            {
                string dd = ZATRDataSet.KPSlUmowy.TableName;
                ZATRDataSet.KPSlUmowy.Clear();
                ZATRDataSet = (KPZATRDataSet)KPSlUmowy.DajWszystko(ZATRDataSet);
            }
            catch { }

            try
            {
                string dd = ZATRDataSet.KPSlZUmowy.TableName;
                ZATRDataSet.KPSlZUmowy.Clear();
                ZATRDataSet = (KPZATRDataSet)KPSlZUmowy.DajWszystko(ZATRDataSet);
            }
            catch
            { }
        }
        #region InfraMenu

        /// <summary>
        /// The attributes register this method as an executable entry and bind it to the
        /// KP/ZATR/OKNO permission.
        /// </summary>
        [InfraExecutable("FENLANIX", "KPZATR Zatrudnienie - okno wyboru")]
        [InfraPerm("KP", "ZATR", "OKNO")]
        public virtual void OknoWyboruOsobKPZATR()
        {
            WywolanieOknoWyboruOsob(StrukturyDanychKP.TrybPracySlownikaEnum.Wybor, null);
        }

        /// <summary>
        /// Opens the selection window in modal mode and returns WybranaOsoba as it is once that
        /// call returns.
        /// </summary>
        public WybranaOsobaXKOP OknoWyboruOsobPomoc(IWin32Window oknoRodzica)
        {
            WywolanieOknoWyboruOsob(StrukturyDanychKP.TrybPracySlownikaEnum.WyborModalny, oknoRodzica);
            return WybranaOsoba;
        }


        /// <summary>
        /// The window is created once and reused afterwards. The working mode is set on every call,
        /// even when the window is already visible. A visible window is only activated, so
        /// oknoRodzica is ignored in that case.
        /// </summary>
        private void WywolanieOknoWyboruOsob(StrukturyDanychKP.TrybPracySlownikaEnum trybpracy, IWin32Window oknoRodzica)
        {
            if (ObslugaWywolaniaInfraMenu == null)
                ObslugaWywolaniaInfraMenu = oknowlasciciela = new OknoWyborOsobKPZATR(this);

            DataSet dt = DataSetKontekstowej;

            (ObslugaWywolaniaInfraMenu as OknoWyborOsobXKOP).UstawTrybPracySlownika(trybpracy);
            if (ObslugaWywolaniaInfraMenu.Visible)
            {
                ObslugaWywolaniaInfraMenu.Activate();
                return;
            }
            else
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(oknoRodzica);
        }

        public void WywolanieKPZATR_UP(Form oknowywolujace)
        {
            // Forwards with showInTaskbar, dialog and ukryjMenu all false. The other
            // single-argument overloads with four flags work the same way.
            WywolanieKPZATR_UP(oknowywolujace, false, false, false);
        }
        public void WywolanieKPZATR_UP(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            // Creating the child on first use and reusing it afterwards means that later calls
            // open windows on the same instance and its state.
            if (ctrlKPZATR_UP == null)
                ctrlKPZATR_UP = new CtrlKPZATR_UP(this);

            ctrlKPZATR_UP.WywolanieKPZATR_UP(oknowywolujace, showInTaskbar, dialog, ukryjMenu);
        }
        /// <summary>
        /// Opens the child's edit window through IWywolanieOknaElementemKolekcji rather than
        /// through its menu entry.
        /// </summary>
        public void WywolanieOknaElementemKolekcjiKPZATR_UP(Form oknowywolujace)
        {
            if (ctrlKPZATR_UP == null)
                ctrlKPZATR_UP = new CtrlKPZATR_UP(this);
            ((IWywolanieOknaElementemKolekcji)ctrlKPZATR_UP).OtwarcieOknaDoEdycji(oknowywolujace);
        }

        public void WywolanieKPZATR_LIMITYABS(Form oknowywolujace)
        {
            WywolanieKPZATR_LIMITYABS(oknowywolujace, false, false, false);
        }
        public void WywolanieKPZATR_LIMITYABS(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryMenu)
        {
            // Does nothing without the absence controller from KPEKP. It also makes sure the STAZ
            // controller exists before LIMITYABS is created or used.
            if (RefCtrlKPEKP_ABSENC == null)
                return;
            if (ctrlKPZATR_STAZ == null)
                ctrlKPZATR_STAZ = new CtrlKPZATR_STAZ(this);
            if (ctrlKPZATR_LIMITYABS == null)
                ctrlKPZATR_LIMITYABS = new CtrlKPZATR_LIMITYABS(this);
            // The limits controller opens its window through WywolanieKPZATR_URLOP.
            ctrlKPZATR_LIMITYABS.WywolanieKPZATR_URLOP(oknowywolujace, showInTaskbar, dialog, ukryMenu);
        }
        public void WywolanieOknaElementemKolekcjiKPZATR_LIMITYABS(Form oknowywolujace)
        {
            if (RefCtrlKPEKP_ABSENC == null)
                return;
            if (ctrlKPZATR_STAZ == null)
                ctrlKPZATR_STAZ = new CtrlKPZATR_STAZ(this);
            if (ctrlKPZATR_LIMITYABS == null)
                ctrlKPZATR_LIMITYABS = new CtrlKPZATR_LIMITYABS(this);
            ((IWywolanieOknaElementemKolekcji)ctrlKPZATR_LIMITYABS).OtwarcieOknaDoEdycji(oknowywolujace);
        }

        public void WywolanieKPZATR_KURSYBHP(Form oknowywolujace)
        {
            WywolanieKPZATR_KURSYBHP(oknowywolujace, false, false, false);
        }
        public void WywolanieKPZATR_KURSYBHP(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            if (ctrlKPZATR_KURSYBHP == null)
                ctrlKPZATR_KURSYBHP = new CtrlKPZATR_KURSYBHP(this);

            ctrlKPZATR_KURSYBHP.WywolanieKPZATR_KURSYBHP(oknowywolujace, showInTaskbar, dialog, ukryjMenu);
        }
        public void WywolanieOknaElementemKolekcjiKPZATR_KURSYBHP(Form oknowywolujace)
        {
            if (ctrlKPZATR_KURSYBHP == null)
                ctrlKPZATR_KURSYBHP = new CtrlKPZATR_KURSYBHP(this);
            ((IWywolanieOknaElementemKolekcji)ctrlKPZATR_KURSYBHP).OtwarcieOknaDoEdycji(oknowywolujace);
        }

        public void WywolanieKPZATR_BADANIA(Form oknowywolujace)
        {
            WywolanieKPZATR_BADANIA(oknowywolujace, false, false, false);
        }
        public void WywolanieKPZATR_BADANIA(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            if (ctrlKPZATR_BADANIA == null)
                ctrlKPZATR_BADANIA = new CtrlKPZATR_BADANIA(this);

            ctrlKPZATR_BADANIA.WywolanieKPZATR_BADANIA(oknowywolujace, showInTaskbar, dialog, ukryjMenu);
        }
        public void WywolanieOknaElementemKolekcjiKPZATR_BADANIA(Form oknowywolujace)
        {
            if (ctrlKPZATR_BADANIA == null)
                ctrlKPZATR_BADANIA = new CtrlKPZATR_BADANIA(this);
            ((IWywolanieOknaElementemKolekcji)ctrlKPZATR_BADANIA).OtwarcieOknaDoEdycji(oknowywolujace);
        }

        public void WywolanieKPZUS_OKUB(Form oknowywolujace)
        {
            WywolanieKPZUS_OKUB(oknowywolujace, false, false, false);
        }
        public void WywolanieKPZUS_OKUB(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            if (ctrlKPZUS_OKUB == null)
                ctrlKPZUS_OKUB = new CtrlKPZUS_OKUB(this);

            ctrlKPZUS_OKUB.WywolanieKPZUS_OKUB(oknowywolujace, showInTaskbar, dialog, ukryjMenu);
        }
        public void WywolanieOknaElementemKolekcjiKPZUS_OKUB(Form oknowywolujace)
        {
            if (ctrlKPZUS_OKUB == null)
                ctrlKPZUS_OKUB = new CtrlKPZUS_OKUB(this);
            ((IWywolanieOknaElementemKolekcji)ctrlKPZUS_OKUB).OtwarcieOknaDoEdycji(oknowywolujace);
        }

        /// <summary>
        /// The STAZ, NAGRODY and KARY calls take only the calling form, with no taskbar, dialog or
        /// menu flags.
        /// </summary>
        public void WywolanieKPZATR_STAZ(Form oknowywolujace)
        {
            if (ctrlKPZATR_STAZ == null)
                ctrlKPZATR_STAZ = new CtrlKPZATR_STAZ(this);
            ctrlKPZATR_STAZ.WywolanieKPZATR_STAZ(oknowywolujace);
        }
        public void WywolanieOknaElementemKolekcjiKPZATR_STAZ(Form oknowywolujace)
        {
            if (ctrlKPZATR_STAZ == null)
                ctrlKPZATR_STAZ = new CtrlKPZATR_STAZ(this);
            ((IWywolanieOknaElementemKolekcji)ctrlKPZATR_STAZ).OtwarcieOknaDoEdycji(oknowywolujace);
        }

        public void WywolanieKPZATR_NAGRODY(Form oknowywolujace)
        {
            if (ctrlKPZATR_NAGRODY == null)
                ctrlKPZATR_NAGRODY = new CtrlKPZATR_NAGRODY(this);
            ctrlKPZATR_NAGRODY.WywolanieKPZATR_NAGRODY(oknowywolujace);
        }
        public void WywolanieOknaElementemKolekcjiKPZATR_NAGRODY(Form oknowywolujace)
        {
            if (ctrlKPZATR_NAGRODY == null)
                ctrlKPZATR_NAGRODY = new CtrlKPZATR_NAGRODY(this);
            ((IWywolanieOknaElementemKolekcji)ctrlKPZATR_NAGRODY).OtwarcieOknaDoEdycji(oknowywolujace);
        }


        public void WywolanieKPZATR_KARY(Form oknowywolujace)
        {
            if (ctrlKPZATR_KARY == null)
                ctrlKPZATR_KARY = new CtrlKPZATR_KARY(this);
            ctrlKPZATR_KARY.WywolanieKPZATR_KARY(oknowywolujace);
        }
        public void WywolanieOknaElementemKolekcjiKPZATR_KARY(Form oknowywolujace)
        {
            if (ctrlKPZATR_KARY == null)
                ctrlKPZATR_KARY = new CtrlKPZATR_KARY(this);
            ((IWywolanieOknaElementemKolekcji)ctrlKPZATR_KARY).OtwarcieOknaDoEdycji(oknowywolujace);
        }
        #endregion

        /// <summary>
        /// Subclasses can override this to react before subscribers are notified, or instead of
        /// notifying them.
        /// </summary>
        protected virtual void OnZmianaUmowy()
        {
            if (ZmianaUmowy != null)
                ZmianaUmowy(this, new EventArgs());
        }

        /// <summary>
        /// Returns false when the selected person has no XKOP row in the dataset. The KPKUPiC rows
        /// are loaded from storage only when that person row has no child rows yet, so repeated
        /// calls do not load them again.
        /// </summary>
        public bool WczytanieDanychWybranejOsobyDataSet_Umowy()
        {
            KPZATRDataSet.XKOPRow xdane = ZATRDataSet.XKOP.PobierzRekord(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            if (xdane == null)
                return false;
            if (ZATRDataSet == null)
                return false;
            if (xdane.GetKPKUPiCRows().Length == 0)
                KPKUPiC.DajUmowy(WybranaOsoba.NrEwid, ZATRDataSet);
            return true;
        }
        public bool WczytanieDanychWybranejOsobyDataSet_HistoriaPracy()
        {
            if (ZATRDataSet == null)
                return false;
            // Every call rebuilds the KPKHP history of each KPKUPiC row for the person: existing
            // rows are removed and reloaded, and the row is then flagged _Loaded.
            foreach (KPZATRDataSet.KPKUPiCRow row in ZATRDataSet.KPKUPiC.WybierzUmowyOsoby(WybranaOsoba.NrEwid))
            {
                ZATRDataSet.KPKHP.UsunZapisyUmowy(row.NrEwid, row.TypUmowy, row.NrUmowy);
                // The loader receives only the first character of TypUmowy as the type.
                KPKHP.ZapisyHistoriaUmowy(row.NrEwid, row.TypUmowy[0], row.NrUmowy, ZATRDataSet);
                row._Loaded = true;
            }
            return true;
        }


        /// <summary>
        /// Metoda zwraca tablice obiektow DataRow reprezentujacych umowy o prace nalezace do wskazanego pracownika (w trybie podstawowym KP)
        /// </summary>
        public System.Data.DataRow[] UmowyOPraceWybranejOsoby(int nrewid)
        {
            return ZATRDataSet.KPKUPiC.WybierzUmowyOsoby(nrewid);
        }

        /// <summary>
        /// Metoda zwraca parametry dla zmiany w stosunku do wskazanego pracownika
        /// </summary>
        public void FindWarunkiZatrudn(int nrewid, string typumowy, string rodzajumowy, DateTime datazmiany,
            ref KPKUPiC kpkupic, ref KPKHP kpkhp)
        {
            // kpkupic is looked up only when the caller passes null. The first row that matches
            // the number, type, kind and date is used. The KPKHP search always runs, even when
            // kpkupic is still null, and kpkhp is set to null when it finds no record.
            System.Data.DataRow[] kpkupicrows = null;
            if (kpkupic == null)
            {
                kpkupicrows = ZATRDataSet.KPKUPiC.WybierzUmowyOsoby(nrewid, typumowy, rodzajumowy, datazmiany);
                if (kpkupicrows.Length > 0)
                    kpkupic = KPKUPiC.DataRow2KPKUPiC(kpkupicrows[0]);
            }

            // The KPKHP search is limited to change types in MaskaAU on datazmiany.
            System.Data.DataRow kpkhprow = ZATRDataSet.KPKHP.WyszukajZapisDataZmiany(kpkupic, StrukturyDanychKP.TypZmianyHistoriaPracy.MaskaAU, datazmiany) as System.Data.DataRow;
            if (kpkhprow == null)
                kpkhp = null;
            else
                kpkhp = KPKHP.DataRow2KPKHP(kpkhprow);
        }

        /// <summary>
        /// Metoda zwraca umowe obowiazujace na dzień podany w datazmiany
        /// </summary>
        public KPKUPiC FindBiezacaUmowaNaDzien(int nrewid, DateTime datazmiany)
        {
            // Takes the first KPKUPiC row valid on datazmiany for the person in the controller's
            // dataset. Returns null when there is none.
            System.Data.DataRow[] kpkupicrows = null;
            kpkupicrows = ZATRDataSet.KPKUPiC.WybierzWazneUmowyOsoby(nrewid, datazmiany);
            if (kpkupicrows.Length > 0)
                return KPKUPiC.DataRow2KPKUPiC(kpkupicrows[0]);
            else
                return null;
        }

        /// <summary>
        /// Static version that searches any IKPKUPiCInfraTable instead of the controller's dataset,
        /// filtered by podstdodat.
        /// </summary>
        public static KPKUPiC FindBiezacaUmowaNaDzien(int nrewid, string podstdodat, DateTime datazmiany, IKPKUPiCInfraTable dt)
        {
            System.Data.DataRow[] kpkupicrows = null;
            kpkupicrows = KPKUPiCInfraTable.WybierzWaznaUmowaOPraceOsoby(nrewid, podstdodat, datazmiany, dt);
            KPKUPiC umowa = null;
            if (kpkupicrows.Length > 0)
                umowa = KPKUPiC.DataRow2KPKUPiC(kpkupicrows[0]);
            return umowa;
        }
        /// <summary>
        /// Both period searches are limited to the TypUmowy.UmowaOPrace symbol. The row found
        /// between datapocz and datakonc is passed straight to DataRow2KPKUPiC.
        /// </summary>
        public static KPKUPiC FindPierwszaUmowaOkres(int nrewid, string podstdodat, DateTime datapocz, DateTime datakonc, IKPKUPiCInfraTable dt)
        {
            return KPKUPiC.DataRow2KPKUPiC(KPKUPiCInfraTable.WybierzPierwszaUmowaOkres(nrewid, TypUmowy.UmowaOPrace.Symbol.ToString(), podstdodat, datapocz, datakonc, dt));
        }
        public static KPKUPiC FindOstatniaUmowaOkres(int nrewid, string podstdodat, DateTime datapocz, DateTime datakonc, IKPKUPiCInfraTable dt)
        {
            return KPKUPiC.DataRow2KPKUPiC(KPKUPiCInfraTable.WybierzOstatniaUmowaOkres(nrewid, TypUmowy.UmowaOPrace.Symbol.ToString(), podstdodat, datapocz, datakonc, dt));
        }
    }
}
