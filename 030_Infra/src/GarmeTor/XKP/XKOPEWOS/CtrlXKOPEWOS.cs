/*
 * Runs the person register window: it prepares the register header, company features and operator
 * controllers for the symbol supplied by the selection context, and fills two data sets. One is
 * the selection list of people, the other is the register data set with its dictionary tables. New
 * people get a free register number and go through an edit window, after which the personal data
 * editor opens. Every section controller is created on first use with this controller and then
 * reused, so all of them share the same selected person and data sets. InicjowanieObiektow must
 * succeed before new numbers can be issued, and SetBaza must be called before
 * InicjowanieNrEwid_XKOP_KPKOP.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infra.Bazy;

using Infra.Standardy;
using Infra.GarmeTor;
using XSlUS = Infra.GarmeTor.TaxOffice;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// Carries the changed person record to XKOPChange handlers after AktualizujWyborOsobDataSet
    /// has updated both selection tables.
    /// </summary>
    public class XKOPChangeEventArgs : EventArgs
    {
        public readonly XKOP XKOPReference;

        public XKOPChangeEventArgs(XKOP xkop)
        {
            XKOPReference = xkop;
        }
    }

    // ewidencja osob

    [Infra.Formy.InitDb]
    public class CtrlXKOPEWOS : CtrlKontekstowaXKOPAbstract<IObslugaWywolaniaInfraMenu>, ICtrlXKOPEWOS, ICtrlKontekstowaXKOP, ICtrlKontekstowa, ICtrlWyborOsobXKOP   //okno przegladania, kontroler glowny
    {
        /// <summary>
        /// Raised only from AktualizujWyborOsobDataSet, and only when at least one handler is
        /// attached.
        /// </summary>
        public event XKOPChangeEventHandler XKOPChange;

        /// <summary>
        /// Backing field for the virtual WyborOsobKontekst; when that property gives null,
        /// InicjowanieObiektow shows a message and returns false.
        /// </summary>
        protected IWyborOsobKontekst wyborosobKontekst;

        /// <summary>
        /// Identifies this controller in the XKP002 message that InicjowanieObiektow shows when no
        /// selection context is available.
        /// </summary>
        protected readonly string nazwaObiektu = "KLASA BAZOWA CTRLXKOPEWOS";

        /// <summary>
        /// Register header for the current symbol, set in InicjowanieObiektow; NowyNrEwidXKOP may
        /// replace it with the range window's result, and while it is null no new number is issued.
        /// </summary>
        protected Infra.GarmeTor.XNagObEw xkpNagObEw;

        /// <summary>
        /// Company features for the current period; after the fallback chain in InicjowanieObiektow
        /// it is non-null whenever the symbol was found, and stays null otherwise.
        /// </summary>
        protected Infra.GarmeTor.XFirmaCechy xkpFirmaCechy;

        /// <summary>
        /// Created only when the register symbol is found; WywolanieXKOPEWOS_N and the family and
        /// foreign worker calls use it without a null check.
        /// </summary>
        protected WybranaOsobaXKOP wybranaOsoba = null;

        /// <summary>
        /// Created anew by each InicjowanieObiektow call; WczytanieDanychXKOPEWOSDataSet may swap
        /// it for the data sets returned by the dictionary loaders.
        /// </summary>
        XKOPEWOSDataSet dataset = null;

        /// <summary>
        /// Obtained only after the register header was found; otherwise it stays null.
        /// </summary>
        Infra.GarmeTor.CntrlXSlowOperator ctrlXSlowOperator = null;

        /// <summary>
        /// Shared by every instance and used for the transaction in InicjowanieNrEwid_XKOP_KPKOP;
        /// it stays null until SetBaza is called.
        /// </summary>
        private static Infra.Bazy.DostepBd baza = null;

        public virtual IWyborOsobKontekst WyborOsobKontekst
        {
            get { return wyborosobKontekst; }
        }

        /// <summary>
        /// Exposes the register data set as a plain DataSet for code that works through the context
        /// interfaces.
        /// </summary>
        public DataSet DataSetKontekstowej
        {
            get { return EWOSDataSet; }
        }

        /// <summary>
        /// Reads through the virtual context property without a check, so it needs a non-null
        /// context.
        /// </summary>
        public IWYBOROSOBDataSet WyborOsobDataSet
        {
            get { return WyborOsobKontekst.WyborOsobDataSet; }
        }


        public virtual string SymbolXNagObEw
        {
            get { return WyborOsobKontekst.SymbolXNagObEw; }
        }

        public Infra.GarmeTor.XNagObEw XKPNagObEw
        {
            get { return xkpNagObEw; }
        }

        public Infra.GarmeTor.XFirmaCechy XKPFirmaCechy
        {
            get { return xkpFirmaCechy; }
        }

        public WybranaOsobaXKOP WybranaOsoba
        {
            get { return wybranaOsoba; }
        }


        /// <summary>
        /// Refills the selection list of people for the current register symbol. Read errors are
        /// reported in a message box, and the list can stay empty after clearing.
        /// </summary>
        public virtual void WczytanieDanychWYBOROSOBDataSet()
        {
            if (WyborOsobDataSet == null)
                return;

            // Runs before the try block, so a failing read leaves the list cleared rather than
            // holding the previous rows.
            WyborOsobDataSet.CzyszczeniePrzedWczytaniemDanych();

            try
            {
                string tablename = WyborOsobDataSet.XKOPforWYBOROSOB.TableName;
                Infra.GarmeTor.XKP.XKOP.DajXKOPEWOSwgDS(WyborOsobDataSet.ObiektDataSet, WyborOsobDataSet.XKOPforWYBOROSOB.TableName, SymbolXNagObEw);
                // Adds area names from the dictionary into the same data set; if the person read
                // above throws, this step is skipped.
                Infra.KP.Slowniki.KPSlKOrg.DajNazwyObszarSlownika(XKPConst.SymbolSlKOrg, WyborOsobDataSet.ObiektDataSet);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Reads the rows of a single register number into the selection table without clearing it
        /// first, so they join the rows already loaded.
        /// </summary>
        public void WczytanieNrEwidWYBOROSOBDataSet( int nrewid)
        {
            if (WyborOsobDataSet == null)
                return;

            // czytam xkop_0 dla xkopwybraneosobyforwyborosob

            try
            {
                string tablename = WyborOsobDataSet.XKOPforWYBOROSOB.TableName;
                Infra.GarmeTor.XKP.XKOP.DajXKOPEWOSwgDS(WyborOsobDataSet.ObiektDataSet, WyborOsobDataSet.XKOPforWYBOROSOB.TableName, SymbolXNagObEw,nrewid);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        public XKOPEWOSDataSet EWOSDataSet
        {
            get { return dataset; }
            set { dataset = value; }
        }

        public override Infra.GarmeTor.CntrlXSODef RefCtrlXSODef
        {
            get { return ctrlXSODef; }
        }

        public Infra.GarmeTor.CntrlXSlowOperator RefCtrlXSlowOperator
        {
            get { return ctrlXSlowOperator; }
        }

        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Stores the permissions in the field used later by the DajUchwyt calls in
        /// InicjowanieObiektow.
        /// </summary>
        protected CtrlXKOPEWOS(Infra.Bezpieczenstwo.Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {
            uprawnienia = par_uprawnienia;
        }

        /// <summary>
        /// Explicit interface member that hands the base class permissions to callers using
        /// ICtrlKontekstowa.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia ICtrlKontekstowa.UprawnieniaOperatora
        {
            get { return base.UprawnieniaOperatora; }
        }

        /// <summary>
        /// Returns true only when the register header is found and an operator controller is
        /// obtained; every other path returns false, after a message where the code shows one.
        /// </summary>
        protected virtual bool InicjowanieObiektow()
        {
            bool rozterminowanierozpoczetoksztalcenie = false;

            // Taken before the context check, so it is set even when the method returns false.
            ctrlXSODef = CntrlXSODef.DajUchwyt(uprawnienia);
            if (WyborOsobKontekst == null)
            {
                KomunikatyGARMETOR.XKP.XKP002(nazwaObiektu);
                return (false);
            }

            dataset = new XKOPEWOSDataSet();


            if (Infra.GarmeTor.XNagObEw.PoszukiwanyXNagObEwSymbol(SymbolXNagObEw))
            {
                wybranaOsoba = new WybranaOsobaXKOP();
                xkpNagObEw = Infra.GarmeTor.XNagObEw.DajXNagObEw(SymbolXNagObEw);

                if (xkpNagObEw == null)
                {
                    MessageBox.Show(Infra.KP.KomunikatyKP.KP.KP007(SymbolXNagObEw)) ;
                }
                else
                {
                    // The result becomes true only when the header is actually returned; a known
                    // symbol with no header still ends in false.
                    rozterminowanierozpoczetoksztalcenie = true;
                }

                // Fallback chain: if the period lookup gives null, the company defaults are used,
                // and if those are null too an empty XFirmaCechy is created.
                xkpFirmaCechy = XFirmaCechy.DajObiekt(CntrlXOkresy.okresFirmy.okresO, SymbolXNagObEw, "");

                if (xkpFirmaCechy == null)
                {
                    xkpFirmaCechy = Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
                }

                if (xkpFirmaCechy == null)
                {
                    xkpFirmaCechy = new XFirmaCechy();
                }

                if (xkpFirmaCechy == null)
                {
                    xkpFirmaCechy = new XFirmaCechy();
                }

            }
            else
            {
                // An unknown symbol leaves wybranaOsoba, xkpNagObEw and xkpFirmaCechy as they were
                // before the call.
                OknaDialogowe.AsteriskSzablon(Infra.KP.KomunikatyKP.KP.KP006(SymbolXNagObEw));
            }

            if (rozterminowanierozpoczetoksztalcenie)
            {
                // A null controller turns the whole result to false even though the header was
                // loaded.
                ctrlXSlowOperator = CntrlXSlowOperator.DajUchwyt(uprawnienia);
                if (ctrlXSlowOperator == null)
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008("UPRAWNIENIA DO OBSZARU DANYCH"));
                    rozterminowanierozpoczetoksztalcenie = false;
                }

            }


            return (rozterminowanierozpoczetoksztalcenie);
        }



        /// <summary>
        /// Creates the selection window once and keeps it both as the menu handler and as the owner
        /// window; later calls bring a visible window to the front or show it again under the given
        /// parent.
        /// </summary>
        public virtual void OknoWyboruXKOPEWOS(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = oknowlasciciela= new OknoWyborOsobXKOPEWOS(this);
            }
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
        /// Returns a new in-memory person record with a free number, or null. Null comes back when
        /// there is no header, when the range window returns null, or when no free number exists.
        /// </summary>
        public XKOP NowyNrEwidXKOP(Form oknowywolujace)
        {
            if (xkpNagObEw == null)
            {
                return null;
            }

            // The range window opens only when there are no records and the header is not
            // accepted, for example a count of 0 with akceptacja false. If the window returns
            // null, xkpNagObEw becomes null, so this and later calls stop at the first check.
            if (XKOP.LiczbaRekordow() < 1 && !xkpNagObEw.akceptacja )
            {
                xkpNagObEw = new XKOPEWOS_ZakresOd(this).PokazOkno(oknowywolujace);
            }

            if (xkpNagObEw == null)
            {
                return null;
            }

            int nrEwid = XKOP.DajWolnyNrEwid(SymbolXNagObEw);
            // A value below 1 means no free number could be found; the message is shown and null
            // is returned.
            if (nrEwid < 1)
            {
                MessageBox.Show(Infra.KP.KomunikatyKP.KPEWOS.KP004);
            }
            else
            {
                return new XKOP(nrEwid, SymbolXNagObEw);
            }

            return null;
        }

        /// <summary>
        /// Updates the row in both the full list and the selected people table before raising
        /// XKOPChange, so handlers see the updated tables; a null record changes nothing.
        /// </summary>
        public void AktualizujWyborOsobDataSet(XKOP xkop)
        {
            if (xkop == null)
            {
                return;
            }
            WyborOsobDataSet.XKOPforWYBOROSOB.AktualizujRekord(xkop);
            WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB.AktualizujRekord(xkop);

            if (XKOPChange != null)
            {
                XKOPChange(new XKOPChangeEventArgs(xkop));
            }
        }

        public void AktualizujEWOSDataSet(XKOP xkop)
        {
            if (xkop == null)
            {
                return;
            }

            EWOSDataSet.XKOP.AktualizujRekord(xkop);
         }

        /// <summary>
        /// Fills the dictionary tables one by one, each in its own try block, so a failure in one
        /// table does not stop the next. Errors are not reported. A returned object that is not an
        /// XKOPEWOSDataSet fails the cast inside the same try block.
        /// </summary>
        public void WczytanieDanychXKOPEWOSDataSet()
        {
            if (dataset == null)
            {
                return;
            }

            dataset.CzyszczeniePrzedWczytaniemDanych();

            try
            {
                string tablename = dataset.XSlUS.TableName;
                dataset = (XKOPEWOSDataSet)XSlUS.GetAllIntoTable(dataset, dataset.XSlUS.TableName); // rozszerzanie
            }
            catch
            {
            }

            try
            {
                string tablename = dataset.XPanstwa.TableName;
                dataset = (XKOPEWOSDataSet)XPanstwa.DajWszystko(dataset); //rozszerzanie
            }
            catch
            {
            }

            try
            {
                string tablename = dataset.XSlBank.TableName;
                dataset = (XKOPEWOSDataSet)XSlBank.DajWszystko(dataset); //rozszerzanie
            }
            catch
            {
            }
        }


        //INICJOWANIE NR EWID
        public bool InicjowanieNrEwid_XKOP_KPKOP(XKOP xkop)
        {
            // The KPKOP record uses the same symbol and number as the person record.
            KPKOP recKPKOP = new KPKOP(xkop.sySlow, xkop.nrEwid);
            
            // Connection and transaction open outside the try block, so a failure here reaches the
            // caller as an exception instead of false.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();

            try
            {
                // Both records get the same timestamp; the operator fields are filled only when
                // permissions exist.
                xkop.dataCzas = recKPKOP.dataCzas = DateTime.Now;
                if (UprawnieniaOperatora != null)
                    xkop.operZaloz = xkop.oper = recKPKOP.oper = UprawnieniaOperatora.Login;

                xkop.DopiszNrEwid();

                // Only the symbol equal to XKPConst.SymbolXNagObEw also writes a KPKOP record; any
                // other symbol writes just the number.
                if (xkop.sySlow == XKPConst.SymbolXNagObEw)
                {
                    // inicjowanie danych o ewidencji
                    recKPKOP.Dopisz();
                }
            }
            catch (Exception ) // wyjatek
            {
                // Any exception from either write closes the transaction with false and returns
                // false; only a run through both writes reaches the close with true.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }

            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;

        }

        // dodawanie nowej osoby
        public void WywolanieXKOPEWOS_N(Form oknowywolujace)
        {
            // A null result means no number could be issued, so no window opens.
            XKOP xkop = NowyNrEwidXKOP(oknowywolujace);

            if (xkop == null)
            {
                return;
            }
            KPEWOS_N ekran = new KPEWOS_N(this, xkop);

            // A null result from the edit window leaves the selected person and the tables
            // unchanged.
            XKOP xkop_N = ekran.OtworzOknoDoEdycji(oknowywolujace);

            if (xkop_N != null)
            {
                // The new person becomes the selected person and is put into the selected people
                // table directly, without raising XKOPChange, before the personal data editor
                // opens for it.
                wybranaOsoba.ObiektXKOP = xkop_N;
                WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB.AktualizujRekord(xkop_N);

                this.WywolanieDoEdycjiXKOPEWOS_PERSONAL(oknowywolujace);
            }
        }


        /// <summary>
        /// Each section controller is created on first use with this controller and then reused by
        /// both of its entry methods, so its open window and state carry over between calls.
        /// </summary>
        CtrlXKOPEWOS_PERSONAL ctrlXKOPEWOS_PERSONAL = null;

        //PRACOWNIK - dane osobowe, nadgodziny, wolne, urlopy
        public void WywolanieXKOPEWOS_PERSONAL(Form oknowywolujace)
        {
            if (ctrlXKOPEWOS_PERSONAL == null)
            {
                ctrlXKOPEWOS_PERSONAL = new CtrlXKOPEWOS_PERSONAL(this);
            }

            ctrlXKOPEWOS_PERSONAL.WywolanieKPEWOS_PERSONAL(oknowywolujace);
        }

        public void WywolanieDoEdycjiXKOPEWOS_PERSONAL(Form oknowywolujace)
        {
            if (ctrlXKOPEWOS_PERSONAL == null)
            {
                ctrlXKOPEWOS_PERSONAL = new CtrlXKOPEWOS_PERSONAL(this);
            }

            // Asks the personal data controller for edit mode by passing true, which the plain
            // WywolanieXKOPEWOS_PERSONAL call does not do.
            ctrlXKOPEWOS_PERSONAL.WywolanieDoEdycjiKPEWOS_PERSONAL(oknowywolujace, true);
        }

        /// <summary>
        /// The element-of-collection variants open through OtwarcieOknaDoEdycji, the entry point
        /// each section controller gives for opening from a collection.
        /// </summary>
        public void WywolanieOknaElementemKolekcjiXKOPEWOS_PERSONAL(Form oknowywolujace)
        {
            if (ctrlXKOPEWOS_PERSONAL == null)
            {
                ctrlXKOPEWOS_PERSONAL = new CtrlXKOPEWOS_PERSONAL(this);
            }

            ctrlXKOPEWOS_PERSONAL.OtwarcieOknaDoEdycji(oknowywolujace);
        }



        CtrlXKOPEWOS_KONTAKT ctrlXKOPEWOS_KONTAKT = null;

        //PRACOWNIK - adresy,kontakty
        public void WywolanieXKOPEWOS_KONTAKT(Form oknowywolujace)
        {
            if (ctrlXKOPEWOS_KONTAKT == null)
            {
                ctrlXKOPEWOS_KONTAKT = new CtrlXKOPEWOS_KONTAKT(this);
            }

            ctrlXKOPEWOS_KONTAKT.WywolanieKPEWOS_KONTAKT(oknowywolujace);
        }

        public void WywolanieOknaElementemKolekcjiXKOPEWOS_KONTAKT(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_KONTAKT == null)
            {
                ctrlXKOPEWOS_KONTAKT = new CtrlXKOPEWOS_KONTAKT(this);
            }

            ctrlXKOPEWOS_KONTAKT.OtwarcieOknaDoEdycji(oknoWywolujace);
        }


        CtrlXKOPEWOS_JEZYKI ctrlXKOPEWOS_JEZYKI = null;

        //PRACOWNIK - znajomosc jezykow
        public void WywolanieXKOPEWOS_JEZYKI(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_JEZYKI == null)
            {
                ctrlXKOPEWOS_JEZYKI = new CtrlXKOPEWOS_JEZYKI(this);
            }

            ctrlXKOPEWOS_JEZYKI.WywolanieKPEWOS_JEZYKI(oknoWywolujace);
        }

        public void WywolanieOknaElementemKolekcjiXKOPEWOS_JEZYKI(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_JEZYKI == null)
            {
                ctrlXKOPEWOS_JEZYKI = new CtrlXKOPEWOS_JEZYKI(this);
            }

            ctrlXKOPEWOS_JEZYKI.OtwarcieOknaDoEdycji(oknoWywolujace);
        }



        CtrlXKOPEWOS_INWAL ctrlXKOPEWOS_INWAL = null;
        //PRACOWNIK - inwalidztwo
        public void WywolanieXKOPEWOS_INWAL(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_INWAL == null)
            {
                ctrlXKOPEWOS_INWAL = new CtrlXKOPEWOS_INWAL(this);
            }

            ctrlXKOPEWOS_INWAL.WywolanieKPEWOS_INWAL(oknoWywolujace);
        }

        public void WywolanieOknaElementemKolekcjiXKOPEWOS_INWAL(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_INWAL == null)
            {
                ctrlXKOPEWOS_INWAL = new CtrlXKOPEWOS_INWAL(this);
            }

            ctrlXKOPEWOS_INWAL.OtwarcieOknaDoEdycji(oknoWywolujace);
        }



        CtrlXKOPEWOS_KURSY ctrlXKOPEWOS_KURSY = null;
        //PRACOWNIK - lista kursow
        public void WywolanieXKOPEWOS_KURSY(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_KURSY == null)
            {
                ctrlXKOPEWOS_KURSY = new CtrlXKOPEWOS_KURSY(this);
            }

            ctrlXKOPEWOS_KURSY.WywolanieKPEWOS_KURSY(oknoWywolujace);
        }

        public void WywolanieOknaElementemKolekcjiXKOPEWOS_KURSY(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_KURSY == null)
            {
                ctrlXKOPEWOS_KURSY = new CtrlXKOPEWOS_KURSY(this);
            }

            ctrlXKOPEWOS_KURSY.OtwarcieOknaDoEdycji(oknoWywolujace);
        }



        CtrlXKOPEWOS_UPRZAWOD ctrlXKOPEWOS_UPRZAWOD = null;
        //PRACOWNIK - prace w przeszlosci
        public void WywolanieXKOPEWOS_UPRZAWOD(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_UPRZAWOD == null)
            {
                ctrlXKOPEWOS_UPRZAWOD = new CtrlXKOPEWOS_UPRZAWOD(this);
            }

            ctrlXKOPEWOS_UPRZAWOD.WywolanieKPEWOS_UPRZAWOD(oknoWywolujace);
        }

        public void WywolanieOknaElementemKolekcjiXKOPEWOS_UPRZAWOD(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_UPRZAWOD == null)
            {
                ctrlXKOPEWOS_UPRZAWOD = new CtrlXKOPEWOS_UPRZAWOD(this);
            }

            ctrlXKOPEWOS_UPRZAWOD.OtwarcieOknaDoEdycji(oknoWywolujace);
        }



        CtrlXKOPEWOS_WYKSZT ctrlXKOPEWOS_WYKSZT = null;
        //PRACOWNIK - wyksztalcenie-szkolenia
        public void WywolanieXKOPEWOS_WYKSZT(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_WYKSZT == null)
            {
                ctrlXKOPEWOS_WYKSZT = new CtrlXKOPEWOS_WYKSZT(this);
            }

            ctrlXKOPEWOS_WYKSZT.WywolanieKPEWOS_WYKSZT(oknoWywolujace);

        }


        public void WywolanieOknaElementemKolekcjiXKOPEWOS_WYKSZT(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_WYKSZT == null)
            {
                ctrlXKOPEWOS_WYKSZT = new CtrlXKOPEWOS_WYKSZT(this);
            }

            ctrlXKOPEWOS_WYKSZT.OtwarcieOknaDoEdycji(oknoWywolujace);
        }


        CtrlXKOPEWOS_OSOBISTE ctrlXKOPEWOS_OSOBISTE = null;
        //PRACOWNIK - wnioski teraz
        public void WywolanieXKOPEWOS_OSOBISTE(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_OSOBISTE == null)
            {
                ctrlXKOPEWOS_OSOBISTE = new CtrlXKOPEWOS_OSOBISTE(this);
            }

            ctrlXKOPEWOS_OSOBISTE.WywolanieKPEWOS_OSOBISTE(oknoWywolujace);

        }


        public void WywolanieOknaElementemKolekcjiXKOPEWOS_OSOBISTE(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_OSOBISTE == null)
            {
                ctrlXKOPEWOS_OSOBISTE = new CtrlXKOPEWOS_OSOBISTE(this);
            }

            ctrlXKOPEWOS_OSOBISTE.OtwarcieOknaDoEdycji(oknoWywolujace);
        }

        CtrlXKOPEWOS_RODZINA ctrlXKOPEWOS_RODZINA = null;

        //OSOBA - etlacja - rodziny
        public void WywolanieXKOPEWOS_RODZINA(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_RODZINA == null)
            {
                // The family controller is the only section here that also receives the operator
                // permissions in its constructor.
                ctrlXKOPEWOS_RODZINA = new CtrlXKOPEWOS_RODZINA(this, uprawnienia);
            }

            // Fills the selected person's collection from the selected people table before the
            // window opens; the element-of-collection variant below skips this step.
            WybranaOsoba.InicjowanieKolekcjiWybranychOsob(this.WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            ctrlXKOPEWOS_RODZINA.OtwarcieOknaDoEdycji(oknoWywolujace);
        }

        public void WywolanieOknaElementemKolekcjiXKOPEWOS_RODZINA(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_RODZINA == null)
            {
                ctrlXKOPEWOS_RODZINA = new CtrlXKOPEWOS_RODZINA(this, uprawnienia);
            }

            ctrlXKOPEWOS_RODZINA.OtwarcieOknaDoEdycji(oknoWywolujace);
        }

        CtrlXKOPEWOS_OBCYPRAC ctrlXKOPEWOS_OBCYPRAC = null;

        public void WywolanieXKOPEWOS_OBCYPRAC(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_OBCYPRAC == null)
            {
                ctrlXKOPEWOS_OBCYPRAC = new CtrlXKOPEWOS_OBCYPRAC(this);
            }

            // As with the family section, the selected people collection is filled before the
            // window opens.
            WybranaOsoba.InicjowanieKolekcjiWybranychOsob(this.WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            ctrlXKOPEWOS_OBCYPRAC.OtwarcieOknaDoEdycji(oknoWywolujace);
        }

        public void WywolanieOknaElementemKolekcjiXKOPEWOS_OBCYPRAC(Form oknoWywolujace)
        {
            if (ctrlXKOPEWOS_OBCYPRAC == null)
            {
                ctrlXKOPEWOS_OBCYPRAC = new CtrlXKOPEWOS_OBCYPRAC(this);
            }

            ctrlXKOPEWOS_OBCYPRAC.OtwarcieOknaDoEdycji(oknoWywolujace);
        }

        CtrlXKOPEWOS_KONTAB ctrlXKOPEWOS_KONTAB = null;

        //KONTA BANKOWE
        public void WywolanieXKOPEWOS_KONTAB(Form oknowywolujace)
        {
            if (ctrlXKOPEWOS_KONTAB == null)
            {
                ctrlXKOPEWOS_KONTAB = new CtrlXKOPEWOS_KONTAB(this);
            }

            ctrlXKOPEWOS_KONTAB.WywolanieKPEWOS_KONTAB(oknowywolujace);
        }


        public void WywolanieOknaElementemKolekcjiXKOPEWOS_KONTAB(Form oknowywolujace)
        {
            if (ctrlXKOPEWOS_KONTAB == null)
            {
                ctrlXKOPEWOS_KONTAB = new CtrlXKOPEWOS_KONTAB(this);
            }

            ctrlXKOPEWOS_KONTAB.OtwarcieOknaDoEdycji(oknowywolujace);
        }

        /// <summary>
        /// Gives the selection window created by OknoWyboruXKOPEWOS; it stays null until that
        /// method has run.
        /// </summary>
        public Form OknoWlasciciela
        {
            get { return oknowlasciciela; }
        }

        OknoWyborOsobXKOP oknowlasciciela = null;
    }
}
