/*
 * Edits one civil-law contract of one person across four tabs: conditions (index 0), an embedded
 * ZUS form (index 1), template components (index 2) and bills with instalments (index 3). The
 * constructor picks the starting change date. Load builds the header, the embedded form and the
 * bill list. Shown then loads the conditions and the template, in that order, because the template
 * reads the date the conditions step leaves in the picker. The Tryb property switches between view
 * mode (2) and edit mode (any other value) for the current tab only, so tab changes are blocked
 * while editing. Writes go through cntrl and domain objects, mostly inside transactions opened on
 * upr.DajDostepBd().
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEWOS;
using Infra.KP.Kadry.KPZATR;
using Infra.KP.Komponent;
using Infra.KP.ListaPlac;
using Infra.KP.ListaPlac.Rejestr;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.XKOPEWOS;
using Infra.GarmeTor.Refleksja;
using Infra.Bazy;

namespace Infra.KP.Kadry.KPZATR_UC_UMOWA
{
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    using XKP = Infra.GarmeTor.XKP;
    using XOkresy = Infra.GarmeTor.XOkresy;
    public partial class FrmKPZATR_UC_UMOWA : Form
    {
        /// <summary>
        /// Controller shared by every load and write on this form: template data, ZUS and component
        /// generation, bills, instalments and payroll lists.
        /// </summary>
        private CntrlKPZATR_UC_UMOWA cntrl;
        private Uprawnienia upr;
        private CntrlXZaklady cntrlZaklady;
        private CtrlKPSlKOrg cntrlSlKOrg;
        private XZaklady pierwszyZaklad;
        /// <summary>
        /// The edited contract; ZapiszRodzPrzy changes its kodPrzych, and iloscRatUC limits how
        /// many instalments may be added.
        /// </summary>
        KPKUPiC umowa;
        /// <summary>
        /// Latest KPKHP conditions record before the picker date, reloaded by LoadWarunki; null
        /// when the contract has none, and replaced by a fresh record at OK when the picker date
        /// differs from its own.
        /// </summary>
        KPKHP umowaKPKHP;
        private XKP.WybranaOsobaXKOP osoba;
        /// <summary>
        /// Period of the picker date, set by LoadWarunki; every dictionary search on tab 0 reads
        /// its okresO, so those searches depend on LoadWarunki having run first.
        /// </summary>
        private XOkresy okresUmowy;
        /// <summary>
        /// Start date from the caller or from stored history; LoadWarunki reads it only before the
        /// first Shown, and when it is null the contract start date is used.
        /// </summary>
        private DateTime? dataZmiany;
        /// <summary>
        /// ZUS editing form created in Load, hosted inside tabPage4 and shown in the Shown handler.
        /// </summary>
        private FrmKPZUS_OKUB f;
        /// <summary>
        /// Set by the tab 0 change handlers and cleared when edit mode starts, so OK writes the
        /// KPKHP record only when a conditions field changed after Zmień was pressed.
        /// </summary>
        bool zmiana;
        /// <summary>
        /// Bill record loaded when a grid cell is tested for editing and then saved by
        /// dgRachunki_AfterEdit; it is set to null when the row is locked.
        /// </summary>
        KPUCRachunki rachunekEdytowany;
        /// <summary>
        /// Becomes true at the end of the first Shown; from then on LoadWarunki keeps the date the
        /// user picked instead of resetting it.
        /// </summary>
        bool shown;

        /// <summary>
        /// The default date is the later of two stored dates: the cost-record date and the last
        /// KPKHP change, both looked up up to the end of the firm period. For example, a cost
        /// record on the 1st and a KPKHP change on the 15th give the 15th. A date passed in by the
        /// caller always wins, and when neither record exists the field stays null.
        /// </summary>
        public FrmKPZATR_UC_UMOWA(CntrlKPZATR_UC_UMOWA cntrl, Uprawnienia upr, KPKUPiC umowa, XKP.WybranaOsobaXKOP osoba, DateTime? dataZmiany)
        {
            InitializeComponent();

            this.osoba = osoba;
            this.umowa = umowa;
            this.cntrl = cntrl;
            this.upr = upr;
            KPKUPiCStKosz kpkupicStKosz = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(osoba.NrEwid, umowa.typUmowy, umowa.nrUmowy, CntrlXOkresy.okresFirmy.dataDo);
            // A missing record counts as DateTime.MinValue, which takes it out of the comparison
            // below.
            DateTime ztrkuKUPDzMaxdataZmiany = kpkupicStKosz != null ? kpkupicStKosz.dataZmiany.Value : DateTime.MinValue;
            KPKHP kpkhp = KPKHP.DajObiektOstatniPrzedData(osoba.NrEwid, umowa.typUmowy, umowa.nrUmowy, CntrlXOkresy.okresFirmy.dataDo);
            DateTime ztrkuKUPDzHPdataZmiany = kpkhp != null ? kpkhp.dataZmiany : DateTime.MinValue;
            DateTime maksdz = ztrkuKUPDzMaxdataZmiany > ztrkuKUPDzHPdataZmiany ? ztrkuKUPDzMaxdataZmiany : ztrkuKUPDzHPdataZmiany;
            
            // Only a positive stored date is taken, so MinValue from two missing records leaves
            // dataZmiany null.
            if (dataZmiany != null)
            {
                this.dataZmiany = dataZmiany;
            }
            else if (maksdz > DateTime.MinValue)
            {
                this.dataZmiany = maksdz;
            }
            
            // Both grids stay detached until Load resumes them, so they do not react to a
            // half-filled dataset.
            bds.SuspendBinding();
            bdsRachunki.SuspendBinding();
        }

        /// <summary>
        /// Resumes both binding sources together; it pairs with SuspendBinding around every reload
        /// of ds.
        /// </summary>
        private void ResumeBinding()
        {
            bds.ResumeBinding();
            bdsRachunki.ResumeBinding();
        }

        private void SuspendBinding()
        {
            bds.SuspendBinding();
            bdsRachunki.SuspendBinding();
        }

        /// <summary>
        /// Backing value for Tryb; 2 means view mode, and the form starts in it.
        /// </summary>
        private int _tryb = 2;
        /// <summary>
        /// The setter enables or disables only the controls of the currently selected tab, which is
        /// why tabControl1_Selecting forbids switching tabs while not in mode 2. The getter returns
        /// the last value set.
        /// </summary>
        private int Tryb
        {
            set
            {
                _tryb = value;
                if (_tryb == 2)
                {
                    switch (tabControl1.SelectedIndex)
                    {
                        // Conditions tab: in view mode the whole conditions panel is locked and
                        // only Zmień is available.
                        case 0:
                            btnOK.Enabled = false;
                            btnZmien.Enabled = true;
                            pnlTab1.Enabled = false;
                            btnAnuluj.Enabled = false;
                            break;
                        // Template tab (tabPage2 sits at index 2 because the ZUS page is second in
                        // the tab order).
                        case 2:
                            btnOK.Enabled = false;
                            btnZmien.Enabled = true;
                            pskRodzajPrzych.Enabled = false;
                            infraForm4Buttons1.Enabled = false;
                            btnAkt.Enabled = false;
                            btnAnuluj.Enabled = false;
                            break;
                        // Bills tab: locking panel7 disables every bill button together.
                        case 3:
                            panel7.Enabled = false;
                            btnOK.Enabled = false;
                            btnZmien.Enabled = true;
                            btnAnuluj.Enabled = false;
                            break;
                        // The ZUS tab disables OK and Zmień in both modes, leaving editing to the
                        // embedded form.
                        case 1:
                            btnOK.Enabled = false;
                            btnZmien.Enabled = false;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Edit mode uses the same tab cases, with the opposite enabled states.
                    switch (tabControl1.SelectedIndex)
                    {
                        case 0:
                            btnOK.Enabled = true;
                            btnZmien.Enabled = false;
                            pnlTab1.Enabled = true;
                            btnAnuluj.Enabled = true;
                            break;
                        case 2:
                            btnOK.Enabled = true;
                            btnZmien.Enabled = false;
                            pskRodzajPrzych.Enabled = true;
                            infraForm4Buttons1.Enabled = true;
                            btnAkt.Enabled = true;
                            btnAnuluj.Enabled = true;
                            break;
                        // On the bills tab Anuluj stays disabled even in edit mode, since
                        // btnAnuluj_Click has nothing to reload for it.
                        case 3:
                            panel7.Enabled = true;
                            btnOK.Enabled = true;
                            btnZmien.Enabled = false;
                            btnAnuluj.Enabled = false;
                            // Recomputes the per-row bill buttons that the panel was just
                            // re-enabled for.
                            bdsRachunki_CurrentChanged(null, null);
                            break;
                        case 1:
                            btnOK.Enabled = false;
                            btnZmien.Enabled = false;
                            break;
                        default:
                            break;
                    }
                }
            }
            get
            {
                return _tryb;
            }
        }

        /// <summary>
        /// The zaklad field shares the structure lookup of the komorka field, which fills both
        /// controls.
        /// </summary>
        private void zakladProstySlStrukt_OnStrukturaClick(object sender, EventArgs args)
        {
            komorkaProstySlStrukt_OnStrukturaClick(sender, args);
        }

        /// <summary>
        /// The zaklad dictionary controller is created on the first search and reused after that. A
        /// failure in the search is swallowed and leaves the field unchanged.
        /// </summary>
        private void zakladProstySlStrukt_OnSzukajClick(object sender, EventArgs args)
        {
            try
            {
                if (cntrlZaklady == null)
                {
                    cntrlZaklady = CntrlXZaklady.DajUchwyt(upr);
                }
                // Needs okresUmowy, which LoadWarunki sets.
                zakladProstySlStrukt.Wartosc = cntrlZaklady.Szukaj(okresUmowy, this);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets the user pick an element from the user's default XSO definition for the contract
        /// period, then fills zaklad and komorka in two stages. The first stage finds a zaklad:
        /// directly from the element when its segment is a zaklad, otherwise the period's first
        /// zaklad when the address has no zaklad symbol, otherwise parsed from the address. The
        /// second stage sets komorka, and for SlKOrg elements also zaklad, from the element's
        /// codes.
        /// </summary>
        private void komorkaProstySlStrukt_OnStrukturaClick(object sender, EventArgs args)
        {
            int wybranaKategoria = XSOUser.DajNrDef(okresUmowy.okresO, XKPConst.SymbolModulu, StrukturyDanychKP.TypModeluXSO.Podstawowy.Symbol[0]);
            // A negative definition number means no default definition exists, so nothing is
            // changed.
            if (wybranaKategoria < 0)
            {
                return;
            }
            XSOWykaz xsowykaz = XSOWykaz.DajObiekt(wybranaKategoria, okresUmowy.okresO);
            CntrlXSODef cntrlXSODef = CntrlXSODef.DajUchwyt(upr);
            XSODef wybranyElement = null;

            // When there is no wykaz, wybranyElement stays null and the method returns below.
            if (xsowykaz != null)
            {
                wybranyElement = cntrlXSODef.SzukajElementuWDefinicji(xsowykaz, this);
            }

            if (wybranyElement == null)
            {
                return;
            }
            // Position of the zaklad symbol inside the parent address; -1 selects the first-zaklad
            // fallback.
            int indexZaklad = wybranyElement.adresPop.IndexOf(XKPConst.SymbolXZaklad);
            XZaklady znalezionyZakladStrukt = null;
            string numerZakladuStrukt = "";

            string syStatPop = wybranyElement.sySlowPop;
            string kodStatPop = wybranyElement.kodPop;
            string syStatSegm = wybranyElement.sySlowSegm;
            string kodStatSelm = wybranyElement.kodElem;

            // A zaklad element is written straight into the field and leaves
            // znalezionyZakladStrukt null, so the final override does not apply.
            if (syStatSegm == XKPConst.SymbolXZaklad && kodStatSelm.Length > 0)
            {
                zakladProstySlStrukt.Wartosc = XZaklady.DajObiekt(okresUmowy.okresO, kodStatSelm);
            }
            else if (indexZaklad < 0)
            {
                znalezionyZakladStrukt = pierwszyZaklad;
            }
            else 
            {
                // Takes 7 characters starting 3 past the symbol and trims them. With the symbol at
                // index 10, characters 13 to 19 form the number, so the address must run at least
                // 10 characters past the symbol or Substring throws.
                numerZakladuStrukt = wybranyElement.adresPop.Substring(indexZaklad + 3, 7).Trim();
                znalezionyZakladStrukt = XZaklady.DajObiekt(okresUmowy.okresO, numerZakladuStrukt);
            }
            sender.ToString();
            // For an SlKOrg element the parent code goes to zaklad and the element code to
            // komorka; for an SlStPr element the parent pair names the komorka.
            if (syStatSegm == XKPConst.SymbolSlKOrg)
            {
                if (kodStatPop.Length > 0)
                {
                    zakladProstySlStrukt.Wartosc = XZaklady.DajObiekt(okresUmowy.okresO, kodStatPop);
                }
                if (kodStatSelm.Length > 0)
                {
                    komorkaProstySlStrukt.Wartosc = KPSlKOrg.DajObiekt(syStatSegm, kodStatSelm);
                }
                              
            }
            else if (syStatSegm == XKPConst.SymbolSlStPr)
            {
                if (kodStatPop.Length > 0)
                {
                    komorkaProstySlStrukt.Wartosc = KPSlKOrg.DajObiekt(syStatPop, kodStatPop );
                }                
            }
            // Runs last, so a zaklad found from the address or the first-zaklad fallback replaces
            // the one set from kodStatPop in the SlKOrg branch.
            if (znalezionyZakladStrukt != null)
            {
                zakladProstySlStrukt.Wartosc = znalezionyZakladStrukt;
            }
        }

        /// <summary>
        /// The komorka dictionary controller is created on the first search; any exception leaves
        /// the field unchanged.
        /// </summary>
        private void komorkaProstySlStrukt_OnSzukajClick(object sender, EventArgs args)
        {
            try
            {
                if (cntrlSlKOrg == null)
                {
                    cntrlSlKOrg = CtrlKPSlKOrg.DajUchwyt(upr);
                }
                komorkaProstySlStrukt.Wartosc = cntrlSlKOrg.WywolanieSlKOrgPomocZPelnaObsluga(okresUmowy.okresO, this, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repeats the lookup of komorkaProstySlStrukt_OnStrukturaClick step for step and writes
        /// the same zaklad and komorka controls.
        /// </summary>
        private void stanowiskoProstySlStrukt_OnStrukturaClick(object sender, EventArgs args)
        {

            int wybranaKategoria = XSOUser.DajNrDef(okresUmowy.okresO, XKPConst.SymbolModulu, StrukturyDanychKP.TypModeluXSO.Podstawowy.Symbol[0]);
            if (wybranaKategoria < 0)
            {
                return;
            }
            XSOWykaz xsowykaz = XSOWykaz.DajObiekt(wybranaKategoria, okresUmowy.okresO);
            CntrlXSODef cntrlXSODef = CntrlXSODef.DajUchwyt(upr);
            XSODef wybranyElement = null;

            if (xsowykaz != null)
            {
                wybranyElement = cntrlXSODef.SzukajElementuWDefinicji(xsowykaz, this);
            }

            if (wybranyElement == null)
            {
                return;
            }
            int indexZaklad = wybranyElement.adresPop.IndexOf(XKPConst.SymbolXZaklad);
            XZaklady znalezionyZakladStrukt = null;
            string numerZakladuStrukt = "";

            string syStatPop = wybranyElement.sySlowPop;
            string kodStatPop = wybranyElement.kodPop;
            string syStatSegm = wybranyElement.sySlowSegm;
            string kodStatSelm = wybranyElement.kodElem;

            if (syStatSegm == XKPConst.SymbolXZaklad && kodStatSelm.Length > 0)
            {
                zakladProstySlStrukt.Wartosc = XZaklady.DajObiekt(okresUmowy.okresO, kodStatSelm);
            }
            else if (indexZaklad < 0)
            {
                znalezionyZakladStrukt = pierwszyZaklad;
            }
            else
            {
                numerZakladuStrukt = wybranyElement.adresPop.Substring(indexZaklad + 3, 7).Trim();
                znalezionyZakladStrukt = XZaklady.DajObiekt(okresUmowy.okresO, numerZakladuStrukt);
            }
            sender.ToString();
            if (syStatSegm == XKPConst.SymbolSlKOrg)
            {
                if (kodStatPop.Length > 0)
                {
                    zakladProstySlStrukt.Wartosc = XZaklady.DajObiekt(okresUmowy.okresO, kodStatPop);
                }
                if (kodStatSelm.Length > 0)
                {
                    komorkaProstySlStrukt.Wartosc = KPSlKOrg.DajObiekt(syStatSegm, kodStatSelm);
                }

            }
            else if (syStatSegm == XKPConst.SymbolSlStPr)
            {
                if (kodStatPop.Length > 0)
                {
                    komorkaProstySlStrukt.Wartosc = KPSlKOrg.DajObiekt(syStatPop, kodStatPop);
                }
            }
            if (znalezionyZakladStrukt != null)
            {
                zakladProstySlStrukt.Wartosc = znalezionyZakladStrukt;
            }
        }

        /// <summary>
        /// Fills the conditions tab for the picker date: the KPKHP record and period first, then
        /// the dictionary prefixes and field texts, then the cost-account group from the cost
        /// record or from the komorka's XSO parent. Bindings are suspended for the whole refill.
        /// </summary>
        private void LoadWarunki()
        {
            SuspendBinding();

            // Only the first load takes the date from dataZmiany or the contract start; later
            // calls, including those from the date's ValueChanged, use what the picker holds.
            if (!shown)
            {
                if (dataZmiany == null)
                {
                    dtpDataZmiany.Value = umowa.dataUmowyOd;
                }
                else
                {
                    dtpDataZmiany.Value = dataZmiany.Value;
                }
            }
            umowaKPKHP = KPKHP.DajObiektOstatniPrzedData(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dtpDataZmiany.Value);
            // The period must be known before the prefixes and pierwszyZaklad below, because both
            // are period-specific.
            okresUmowy = XOkresy.DajOkresDlaDaty(dtpDataZmiany.Value, true);
            zakladProstySlStrukt.CzlonPrzed = XZaklady.CzlonPrzed(okresUmowy.okresO);
            pierwszyZaklad = XZaklady.PierwszyZakladWOkresie(okresUmowy.okresO, XKPConst.SymbolXZaklad);
            komorkaProstySlStrukt.CzlonPrzed = XKPConst.SymbolSlKOrg;
            komorkaProstySlStrukt.CzlonPo = "";
            if (umowaKPKHP != null)
            {
                // An empty zaklad on the record falls back to the period's first zaklad. An empty
                // komorka leaves the control's current text as it is.
                if (umowaKPKHP.zaklad != "")
                {
                    zakladProstySlStrukt.Text = umowaKPKHP.zaklad;
                }
                else
                {
                    // pierwszyZaklad is dereferenced here and in the else branch, so the period
                    // must have at least one zaklad.
                    zakladProstySlStrukt.Text = pierwszyZaklad.syZak;
                }
                if (umowaKPKHP.komorka != "")
                {
                    komorkaProstySlStrukt.Text = umowaKPKHP.komorka;
                }
                
                
                cmbMPracy.Text = umowaKPKHP.miejscePracy;
                pskSyPlacy.Text = umowaKPKHP.sysWynagr;
                pskMWyplaty.Text = umowaKPKHP.miejsceWypl;
            }
            else
            {
                zakladProstySlStrukt.Text = pierwszyZaklad.syZak;
                komorkaProstySlStrukt.Text = "";
                pskSyPlacy.Text = "";
                pskMWyplaty.Text = "";
                cmbMPracy.SelectedIndex = -1;
            }

            grbKontoZlecenie.OkresO = XOkresy.DajOkresDlaDaty(dtpDataZmiany.Value, true).okresO;
            grbKontoZlecenie.Komorka = umowaKPKHP != null ? umowaKPKHP.komorka : "";
            // A cost record for this exact period and date supplies all four account fields.
            KPKUPiCStKosz kupCStKosz = KPKUPiCStKosz.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, XOkresy.DajOkresDlaDaty(dtpDataZmiany.Value, true).okresO, dtpDataZmiany.Value);
            if (kupCStKosz != null)
            {
                grbKontoZlecenie.SyStan = kupCStKosz.syStan;
                grbKontoZlecenie.Zlecenie = kupCStKosz.syZlec;
                grbKontoZlecenie.SyZak = kupCStKosz.syZak;
                grbKontoZlecenie.Konto = kupCStKosz.kontoKosztow;
            }
            else
            {
                // Without a cost record, stanowisko is the parent code of the komorka's element in
                // the firm period's XSO model, or empty without KPKHP. Konto is not set here and
                // keeps its previous value.
                XSODef tmp = umowaKPKHP != null ? XSODef.DajObiektNrDefiSySlowSegmXSKiSySlowPopXSTdlaKomorki(XSOModel.DajNrDefNrSegm1iSySlowXSTiNrSegm2iSySlowXSK(CntrlXOkresy.okresFirmy.okresO), CntrlXOkresy.okresFirmy.okresO, umowaKPKHP.komorka) : null;
                grbKontoZlecenie.SyStan = tmp != null ? tmp.kodPop : "";
                grbKontoZlecenie.SyZak = umowaKPKHP != null ? umowaKPKHP.zaklad : pierwszyZaklad.syZak;
            }
            ResumeBinding();
        }

        /// <summary>
        /// Reloads the template tab for the picker date. It first regenerates ZUS components when
        /// the contract has a KPKUPiCUZUS entry of kind "P", then reloads the grid while trying to
        /// keep the selected row.
        /// </summary>
        private void LoadWzor()
        {
            SuspendBinding();
            pskRodzajPrzych.Text = umowa.kodPrzych;
            if (KPKUPiCUZUS.CzyIstniejeUbPodstDodatDlaUmowy(umowa.typUmowy, umowa.nrEwid, umowa.nrUmowy, "P"))
            {
                try
                {
                    // A generation failure is only reported, and the grid is still reloaded.
                    cntrl.KPUCGenerujSkladkiZUS(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dtpDataZmiany.Value, ds);
                }
                catch (Exception ex)
                {
                    Standardy.OknaDialogowe.ErrorSzablon("Generowanie składek ZUS nie powiodło się.", "Błąd", ex);
                }
            }
            try
            {
                pskRodzajPrzych.Text = umowa.kodPrzych;
            }
            catch { }

            // Row kept across the reload; if assigning it back fails, for example row 7 after the
            // reload returns 5 rows, the last row is selected instead.
            int row = dgWzor.Row;

            cntrl.GetDataWzor(ds, umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dtpDataZmiany.Value);

            try
            {
                dgWzor.Row = row;
            }
            catch
            {
                dgWzor.Row = dgWzor.Rows.Count - 1;
            }

            ResumeBinding();
        }

        /// <summary>
        /// Sets view mode, fills the name and number header, and builds the embedded ZUS form for
        /// this person and contract. It then loads the bills with their list numbers, docks the ZUS
        /// form into tabPage4 and shows the read-only payment data. Conditions and template are
        /// loaded later, in the Shown handler.
        /// </summary>
        private void FrmKPZATR_UC_UMOWA_Load(object sender, EventArgs e)
        {
            // Tab 0 is selected at this point, so the setter locks the conditions panel.
            this.Tryb = 2;
            SuspendBinding();


            // Formats as "Nazwisko Imie1, Imie2", or "Nazwisko Imie1" when the second name is
            // empty.
            txtNazIm.Text = osoba.Nazwisko + " " + osoba.Imie1 + (osoba.Imie2 == "" ? "" : ", " + osoba.Imie2);
            txtNrEwid.Text = osoba.NrEwid.ToString();

            // The contract type goes through its string form to become the enum the identifier
            // needs.
            ucWarunkiUmowyPanel.WybranaUmowaId = new StrukturyDanychKP.UmowaIdentyfikator(umowa.nrEwid, KPEnumParser.DajTypUmowy(umowa.typUmowy.ToString()), umowa.nrUmowy);


            CtrlKPZATR ctrl = CtrlKPZATR.DajUchwyt(upr);
            // The person is selected on the shared controller before the ZUS controller and form
            // are built from it.
            ctrl.WybierzOsoby(new int[] { umowa.nrEwid });

            CtrlKPZUS_OKUB ck = new CtrlKPZUS_OKUB(ctrl);
            f = ck.ZwrocOknaDoEdycji(this, false, false, false);

            f.UkryjZmianeUmowy();
            ctrl.UstawWybranaUmowe(ucWarunkiUmowyPanel.WybranaUmowaId);

            cntrl.GetDataRachunkiDlaUmowy(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, ds);

            // NrListy is not filled by the data fetch, so each bill's payroll list number is
            // looked up row by row; RefreshRachunki repeats this loop.
            foreach (DSKPZATR_UC_UMOWA.RachunkiRow row in ds.Rachunki)
            {
                KPUCRachunki rach = KPUCRachunki.DajObiekt(osoba.NrEwid, umowa.typUmowy, umowa.nrUmowy, row.DataRachunku);
                row.NrListy = KPWyplatySkladniki.DajNrListyDlaRachunku(rach);
            }

          

            // TopLevel must be false before the form gets a control as Parent, otherwise WinForms
            // rejects the nesting.
            f.TopLevel = false;
            f.FormBorderStyle = FormBorderStyle.None;
            f.Parent = tabPage4;
            f.Dock = DockStyle.Fill;
            f.EdycjaTylkoJednejUmowy = true;           


            infraFormExtender1.ExtendForm();
            infraFormExtender1.HideSplash();
            ResumeBinding();
            // These three values come from the contract and are only displayed; the controls are
            // read-only.
            nudCoIleWyplata.Value = umowa.ilMcyPowt;
            nudIloscRat.Value = umowa.iloscRatUC;
            nudWyplata.Value = umowa.dzienWypl;

            // Sets the initial bill buttons, sums and status-bar text for the current rows.
            bdsRachunki_CurrentChanged(null, null);
            bds_CurrentChanged(null, null);
        }

        /// <summary>
        /// Discards edits by reloading the current tab from storage, then returns to view mode.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    LoadWarunki();
                    break;
                case 2:
                    LoadWzor();
                    break;
                case 3:
                    break;
                default:
                    break;
            }
            this.Tryb = 2;
        }

        /// <summary>
        /// Clearing zmiana here means text changes raised while loading do not count as user edits.
        /// </summary>
        private void btnZmien_Click(object sender, EventArgs e)
        {
            zmiana = false;
            this.Tryb = 0;
        }

        /// <summary>
        /// Validates every control of the form, then saves according to the selected tab. Tab 0
        /// writes conditions and cost data in one transaction. Tab 2 saves the income type. Tab 3
        /// ends grid editing if it is still active. Every successful path ends in view mode.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    
                    try
                    {
                        // KPKHP and the cost record are written in one transaction, so a failure
                        // in either rolls back both.
                        upr.DajDostepBd().OtworzPolaczenie();
                        upr.DajDostepBd().OtworzTransakcje();
                        if (zmiana)
                        {
                            // A new conditions record is added when none exists or its date
                            // differs from the picker. Otherwise the loaded one is updated in
                            // place.
                            if (umowaKPKHP == null || umowaKPKHP.dataZmiany != dtpDataZmiany.Value)
                            {
                                umowaKPKHP = new KPKHP(osoba.NrEwid, umowa.typUmowy, umowa.nrUmowy, dtpDataZmiany.Value);
                                umowaKPKHP.Dopisz();
                            }
                            // 'U' marks a change dated on the contract start; any later date gives
                            // 'A'. A contract starting on the 1st and changed on the 20th gets
                            // 'A'.
                            umowaKPKHP.typZmiany = dtpDataZmiany.Value == umowa.dataUmowyOd ? 'U' : 'A';
                            umowaKPKHP.zaklad = zakladProstySlStrukt.Text;
                            umowaKPKHP.komorka = komorkaProstySlStrukt.Text;
                            umowaKPKHP.stanowPr = "";
                            umowaKPKHP.kalendarz = 0;
                            umowaKPKHP.miejscePracy = cmbMPracy.Text;
                            umowaKPKHP.nzZaklad = zakladProstySlStrukt._Nazwa;
                            umowaKPKHP.nzKomorka = komorkaProstySlStrukt._Nazwa;
                            umowaKPKHP.nzStanowPr = "";
                            umowaKPKHP.nzKalendarz = "";
                            umowaKPKHP.sysWynagr = pskSyPlacy.Text;
                            umowaKPKHP.miejsceWypl = pskMWyplaty.Text;
                        }

                        DateTime p_dataZmiany = dtpDataZmiany.Value;

                        // The cost record is written only when the picker date falls in the firm's
                        // current period; for other periods only KPKHP is saved.
                        if (XOkresy.DajOkresDlaDaty(dtpDataZmiany.Value, true).okresO == CntrlXOkresy.okresFirmy.okresO)
                        {
                                KPKUPiCStKosz kupcStkosz = KPKUPiCStKosz.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, XOkresy.DajOkresDlaDaty(dtpDataZmiany.Value, true).okresO, dtpDataZmiany.Value);
                            // A missing record is first added with an empty account and then
                            // updated with the form's values. Empty texts are stored as null,
                            // except the account.
                            if (kupcStkosz == null)
                            {
                                kupcStkosz = new KPKUPiCStKosz();
                                kupcStkosz.nrUmowy = umowa.nrUmowy;
                                kupcStkosz.typUmowy = umowa.typUmowy;
                                kupcStkosz.nrEwid = umowa.nrEwid;
                                kupcStkosz.okresO = CntrlXOkresy.okresFirmy.okresO;
                                kupcStkosz.dataZmiany = dtpDataZmiany.Value;
                                kupcStkosz.oper = upr.Login;
                                kupcStkosz.dataCzas = DateTime.Now;
                                kupcStkosz.kontoKosztow = "";
                                kupcStkosz.Dopisz();
                            }
                            kupcStkosz.syStan = grbKontoZlecenie.SyStan == "" ? null : grbKontoZlecenie.SyStan;
                            kupcStkosz.syZlec = grbKontoZlecenie.Zlecenie == "" ? null : grbKontoZlecenie.Zlecenie;
                            kupcStkosz.kontoKosztow = grbKontoZlecenie.Konto;
                            kupcStkosz.syZak = grbKontoZlecenie.SyZak == "" ? null : grbKontoZlecenie.SyZak;
                            kupcStkosz.oper = upr.Login;
                            kupcStkosz.dataCzas = DateTime.Now;
                            kupcStkosz.Modyfikuj();

                            // Makes sure a cost-index entry exists for the saved combination of
                            // zaklad, stanowisko, account and order.
                            XIndeksKosztow.TworzNowyJezeliNieIstnieje(kupcStkosz.syZak, kupcStkosz.syStan, kupcStkosz.kontoKosztow, kupcStkosz.syZlec);
                        }
                        if (zmiana)
                        {
                            // The KPKHP update runs after the cost record, still inside the same
                            // transaction.
                            umowaKPKHP.Modyfikuj(p_dataZmiany); 
                        }
                        this.Tryb = 2;
                        upr.DajDostepBd().ZamknijTransakcje(true);
                        upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch (Exception ex)
                    {
                        upr.DajDostepBd().ZamknijTransakcje(false);
                        upr.DajDostepBd().ZamknijPolaczenie();
                        Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    }

                    break;
                case 2:
                    // When the save is refused or fails, the tab stays in edit mode.
                    if (ZapiszRodzPrzy())
                    {
                        this.Tryb = 2;
                    }
                    break;
                case 3:
                    // The button caption records whether bill editing is active; any text other
                    // than "Zmień" means the grid is still editable, so editing is ended first.
                    if (btnZmienRach.Text != "Zmień")
                    {
                        btnZmienRach_Click(null, null);
                    }
                    this.Tryb = 2;
                    break;
                case 1:
                    this.Tryb = 2;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Cancels the tab change while editing, because Tryb only updated the controls of the tab
        /// being left.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (Tryb != 2)
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Okno znajduje się w trybie edycji. Zakończ edycję przed zmianą zakładki","Uwaga");
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Every completed tab change puts the newly shown tab into view mode.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                default:
                    break;
            }
            this.Tryb = 2;
        }

        private void pskRodzajPrzych_OnSzukajClick(object sender, EventArgs args)
        {
            // This local controller hides the cntrl field for the rest of the method.
            CntrlKPSlRodzPrzy cntrl = new CntrlKPSlRodzPrzy(upr);
            KPSlRodzPrzy pskCtrl = cntrl.Szukaj(this);
            if (pskCtrl != null)
            {
                pskRodzajPrzych.Text = pskCtrl.kodPrzych;
            }
        }

        /// <summary>
        /// Reloads the template grid for the picker date while keeping the selected row, without
        /// regenerating ZUS components or suspending bindings.
        /// </summary>
        void GetDataSkladniki()
        {
            int row = dgWzor.Row;
            cntrl.GetDataWzor(ds, umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dtpDataZmiany.Value);
            try
            {
                dgWzor.Row = row;
            }
            catch
            {
                dgWzor.Row = dgWzor.Rows.Count - 1;
            }
        }

        private void pskSyPlacy_OnSzukajClick(object sender, EventArgs args)
        {
            // The reflection search uses the same prefix as the control's CzlonPrzed, and the
            // chosen object's key becomes the field text; cancelling leaves the text unchanged.
            Infra.Standardy.IKlasaDziedzinowa tmp1 = new Infra.GarmeTor.Refleksja.CntrlRefleksja(upr).DajObiektSzukanie("XSW", this);
            if (tmp1 != null)
            {
                pskSyPlacy.Text = tmp1.I_DajKlucz();
            }
        }

        private void pskMWyplaty_OnSzukajClick(object sender, EventArgs args)
        {
            Infra.Standardy.IKlasaDziedzinowa tmp1 = new Infra.GarmeTor.Refleksja.CntrlRefleksja(upr).DajObiektSzukanie("XMW", this);
            if (tmp1 != null)
            {
                pskMWyplaty.Text = tmp1.I_DajKlucz();
            }
        }

        /// <summary>
        /// Saves a pending income-type change first, so the new component is added on top of
        /// regenerated components. Then it opens the add dialog and selects the added row by its
        /// KodSkladn.
        /// </summary>
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }
            try
            {
                if (ZapiszRodzPrzy() == false)
                {
                    return;
                }
                FrmKPZATR_UC_UMOWA_SkladnikiDM f = new FrmKPZATR_UC_UMOWA_SkladnikiDM(cntrl, upr, osoba, umowa, dtpDataZmiany.Value, pskRodzajPrzych.Text);
                KPUCPlaceWzor kpIlSkladnik = f.Dopisz(this);
                if (kpIlSkladnik != null)
                {
                    GetDataSkladniki();
                    dgWzor._UstawNaWierszu(new string[] { "KodSkladn", kpIlSkladnik.kodSkladn });
                }
            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
            }

        }

        private void infraForm4Buttons1_OkClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true when the income type is unchanged or was saved. It returns false when bills
        /// with a number already exist, the user declines, or the write fails. Saving deletes the
        /// components of the old type, generates those of the new type and updates the contract in
        /// one transaction, then reloads the template.
        /// </summary>
        private bool ZapiszRodzPrzy()
        {
            if (pskRodzajPrzych.Text != umowa.kodPrzych)
            {
                // Bills with a number above zero block the change until they are cancelled.
                if (KPUCRachunki.CzySaRachunkiDlaUmowyZRachunkiemWiekszymOdZera(umowa.nrEwid, umowa.nrUmowy, umowa.typUmowy) == true)
                {
                    Standardy.OknaDialogowe.AsteriskSzablon("Są już utworzone rachunki. Aby zmienić musisz je anulować.", "Uwaga", this);
                    return false;
                }

                if (Standardy.OknaDialogowe.QuestionSzablon("Zmiana rodzaju przychodu spowoduje zmianę niektórych składników wzorca. Kontynuować?", "Uwaga", this) == DialogResult.Yes)
                {
                    Bazy.DostepBd bd = upr.DajDostepBd();
                    bd.OtworzPolaczenie();
                    bd.OtworzTransakcje();
                    try
                    {
                        cntrl.KPUCUsunSkladnikiRodzPrzy(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, umowa.kodPrzych);
                        cntrl.KPUCGenerujSkladnikiRodzPrzy(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, pskRodzajPrzych.Text, dtpDataZmiany.Value);
                        // The contract row is updated only when the new code is non-empty.
                        if (umowa.kodPrzych != pskRodzajPrzych.Text && pskRodzajPrzych.Text != "")
                        {
                            umowa.kodPrzych = pskRodzajPrzych.Text;
                            umowa.Modyfikuj();
                        }
                        bd.ZamknijTransakcje(true);
                        bd.ZamknijPolaczenie();
                    }
                    catch (Exception ex)
                    {
                        bd.ZamknijTransakcje(false);
                        bd.ZamknijPolaczenie();
                        Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                // Reached only after a commit, so the grid shows the regenerated components.
                LoadWzor();
            }
            return true;
        }

        /// <summary>
        /// Rows below Rows.Fixed are the two header rows, so they count as no selection. The
        /// component is found by the row's own DataZmiany and KodSkladn.
        /// </summary>
        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            if (dgWzor.Row < dgWzor.Rows.Fixed)
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji"); return;
            }
            if (Standardy.OknaDialogowe.Usunac(this) != DialogResult.Yes)
            {
                return;   
            }
            // The date cell is parsed from its text with the current culture; the object is
            // fetched before any income-type regeneration.
            KPUCPlaceWzor kpIlSkladnik = KPUCPlaceWzor.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, DateTime.Parse(dgWzor[dgWzor.Row, "DataZmiany"].ToString()), dgWzor[dgWzor.Row, "KodSkladn"].ToString());

            try
            {
                if (ZapiszRodzPrzy() == false)
                {
                    return;
                }
                kpIlSkladnik.Usun();
                GetDataSkladniki();
            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
        }

        /// <summary>
        /// The component is looked up by the picker date and the selected row's KodSkladn, not by
        /// the row's own date. The row is reselected by code after the dialog.
        /// </summary>
        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            

            try
            {
                if (!InfraFormExtender.Validate(this))
                {
                    return;
                }
                if (ZapiszRodzPrzy() == false)
                {
                    return;
                }
                KPUCPlaceWzor kpIlSkladnik = KPUCPlaceWzor.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dtpDataZmiany.Value, dgWzor[dgWzor.Row, "KodSkladn"].ToString());
                FrmKPZATR_UC_UMOWA_SkladnikiDM f = new FrmKPZATR_UC_UMOWA_SkladnikiDM(cntrl, upr, osoba, umowa, dtpDataZmiany.Value, pskRodzajPrzych.Text);
                kpIlSkladnik = f.Modyfikuj(kpIlSkladnik, this);
                if (kpIlSkladnik != null)
                {
                    GetDataSkladniki();
                    dgWzor._UstawNaWierszu(new string[] { "KodSkladn", kpIlSkladnik.kodSkladn });

                }
            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }

        /// <summary>
        /// Only an income type whose rejestrLP equals 67 passes. Any exception during the lookup is
        /// treated as the same critical error.
        /// </summary>
        private void pskRodzajPrzych__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            try
            {
                int? a = KPSlRodzPrzy.DajObiekt(pskRodzajPrzych.Text).rejestrLP;
                if (a != 67)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Rodzaj przychodu nie dotyczy umów cywilnoprawnych";
                }
            }
            catch
            {
                e.CriticalError = true;
                e.ErrorMessage = "Rodzaj przychodu nie dotyczy umów cywilnoprawnych";
            }
        }

        /// <summary>
        /// Runs the first full load: conditions first, because they set the date and period the
        /// template needs. It then shows the embedded ZUS form and brings this window to the front.
        /// TopMost is set true and then restored to its previous value, which raises the window
        /// without leaving it pinned.
        /// </summary>
        private void frm_VisibleChanged(object sender, EventArgs e)
        {
            LoadWarunki();
            LoadWzor();
            f.Show();
            ResumeBinding();
            Focus();
            BringToFront();
            bool on_top = TopMost;
            TopMost = true;
            TopMost = on_top;
            Focus();
            // Set last, so the LoadWarunki call above still applied the initial date.
            shown = true;
        }

        /// <summary>
        /// The account group gets the new period before LoadWarunki reloads everything for the new
        /// date.
        /// </summary>
        private void dtpDataZmiany_ValueChanged(object sender, EventArgs e)
        {
            grbKontoZlecenie.OkresO = XOkresy.DajOkresDlaDaty(dtpDataZmiany.Value, true).okresO;
            LoadWarunki();
        }

        /// <summary>
        /// Keeps the account group's zaklad in step with the field and marks the conditions as
        /// changed.
        /// </summary>
        private void zakladProstySlStrukt_OnTextChange(object sender, EventArgs args)
        {
            grbKontoZlecenie.SyZak = zakladProstySlStrukt.Text;
            zmiana = true;
        }

        private void komorkaProstySlStrukt_OnTextChange(object sender, EventArgs args)
        {
            grbKontoZlecenie.Komorka = komorkaProstySlStrukt.Text;
            zmiana = true;
        }

        private void cmbMPracy_SelectedValueChanged(object sender, EventArgs e)
        {
            zmiana = true;
        }

        private void pskSyPlacy_OnTextChange(object sender, EventArgs args)
        {
            zmiana = true;
        }

        private void pskMWyplaty_OnTextChange(object sender, EventArgs args)
        {
            zmiana = true;
        }

        /// <summary>
        /// Sets the bill buttons and the sums panel for the current row. While the grid is
        /// editable, only the Zmień/Zakończ button works. A row with bill number 0 is an instalment
        /// without a bill: it can be edited, billed or deleted. A numbered, paid bill allows Z
        /// listy only when it is on a list, and Zmień only when it is not. A numbered, unpaid bill
        /// allows Do listy, Zmień and Wycofaj. Any exception is swallowed, leaving the buttons in
        /// whatever state they had reached.
        /// </summary>
        private void bdsRachunki_CurrentChanged(object sender, EventArgs e)
        {
            if (dgRachunki.AllowEditing == true)
            {
                btnDoListy.Enabled = false;
                btnZListy.Enabled = false;
                btnSkladniki.Enabled = false;
                btnDrukuj.Enabled = false;
                btnZmienRach.Enabled = true;
                btnTworzRachunek.Enabled = false;
                btnUsunRate.Enabled = false;
                btnWycofaj.Enabled = false;
                btnNowaRata.Enabled = false;
                return;
            }
            if (bdsRachunki.Current != null)
            {
                try
                {
                    // Everything starts disabled, so a failure further down leaves no action
                    // enabled.
                    btnDoListy.Enabled = false;
                    btnZListy.Enabled = false;
                    btnSkladniki.Enabled = false;
                    btnDrukuj.Enabled = false;
                    btnZmienRach.Enabled = false;
                    btnTworzRachunek.Enabled = false;
                    btnUsunRate.Enabled = false;
                    btnWycofaj.Enabled = false;
                    DSKPZATR_UC_UMOWA.RachunkiRow row = (bdsRachunki.Current as DataRowView).Row as DSKPZATR_UC_UMOWA.RachunkiRow;
                    KPUCRachunki rach = KPUCRachunki.DajObiekt(osoba.NrEwid, umowa.typUmowy, umowa.nrUmowy, row.DataRachunku);
                    if (rach.nrRachunku == 0)
                    {
                        btnDoListy.Enabled = false;
                        btnZListy.Enabled = false;
                        btnSkladniki.Enabled = false;
                        btnDrukuj.Enabled = false;
                        btnZmienRach.Enabled = true;
                        btnTworzRachunek.Enabled = true;
                        btnUsunRate.Enabled = true;
                        btnWycofaj.Enabled = false;
                    }
                    else
                    {
                        // A null wskWyplaty throws here and ends in the empty catch.
                        if (rach.wskWyplaty.Value == true)
                        {
                            btnDoListy.Enabled = false;
                            if (row.NrListy != "")
                            {
                                btnZListy.Enabled = true;
                            }
                            else
                            {
                                btnZListy.Enabled = false;
                            }
                            btnSkladniki.Enabled = true;
                            if (row.NrListy != "")
                            {
                                btnZmienRach.Enabled = false;
                            }
                            else
                            {
                                btnZmienRach.Enabled = true;
                            }
                            btnWycofaj.Enabled = false;
                        }
                        else
                        {
                            btnDoListy.Enabled = true;
                            btnZListy.Enabled = false;
                            btnSkladniki.Enabled = true;
                            btnZmienRach.Enabled = true;
                            btnWycofaj.Enabled = true;
                        }
                        btnTworzRachunek.Enabled = false;
                        btnUsunRate.Enabled = false;
                        btnDrukuj.Enabled = true;
                    }
                    // With iloscRatUC 3 and three stored bills, Nowa rata is disabled; an
                    // iloscRatUC of 0 places no limit.
                    if (KPUCRachunki.DajRachunkiDlaUmowy(umowa.nrEwid, umowa.nrUmowy, umowa.typUmowy).Length >= umowa.iloscRatUC && umowa.iloscRatUC > 0)
                    {
                        btnNowaRata.Enabled = false;
                    }
                    else
                    {
                        btnNowaRata.Enabled = true;
                    }

                    // Computes the settlement for this bill. Amounts are shown with two decimals,
                    // while the cost rate keeps its own formatting.
                    KP_UC_RACH_SUMY rachSumy = new KP_UC_RACH_SUMY(upr, umowa, row.NrRachunku, row.DataRachunku);
                    txtWartBruttoWart.Text = rachSumy.brutto != null ? ((decimal)rachSumy.brutto).ToString("f2") : "";
                    txtSklZusUb.Text = rachSumy.zusProc != null ? ((decimal)rachSumy.zusProc).ToString("f2") : "";
                    txtSklZusUbWart.Text = rachSumy.zus != null ? ((decimal)rachSumy.zus).ToString("f2") : "";
                    txtKosztUzPrzy.Text = rachSumy.stopaKUP != null ? ((decimal)rachSumy.stopaKUP).ToString() : "";
                    txtKosztUzPrzyWart.Text = rachSumy.kup != null ? ((decimal)rachSumy.kup).ToString("f2") : "";
                    // The tax base is rounded to whole units with round-half-to-even before
                    // formatting: 1234.56 shows 1235.00, and 1234.50 shows 1234.00.
                    txtPodstPodWart.Text = rachSumy.doPodatku != null ? ((decimal)Math.Round((decimal)rachSumy.doPodatku, 0)).ToString("f2") : "";
                    txtUbZdr.Text = rachSumy.uzProc != null ? ((decimal)rachSumy.uzProc).ToString("f2") : "";
                    txtUbZdrWart.Text = rachSumy.uz != null ? ((decimal)rachSumy.uz).ToString("f2") : "";
                    txtUbZdrOdl.Text = rachSumy.uzOdliczProc != null ? ((decimal)rachSumy.uzOdliczProc).ToString("f2") : "";
                    txtUbZdrOdlWart.Text = rachSumy.uzOdlicz != null ? ((decimal)rachSumy.uzOdlicz).ToString("f2") : "";
                    txtPodatek.Text = rachSumy.stopaPodatku != null ? ((decimal)rachSumy.stopaPodatku).ToString("f2") : "";
                    txtPodatekWart.Text = rachSumy.podatek != null ? ((decimal)rachSumy.podatek).ToString("f2") : "";
                    txtDoWyplWart.Text = rachSumy.doWyplaty != null ? ((decimal)rachSumy.doWyplaty).ToString("f2") : "";
                    txtSklPPKPotracone.Text = rachSumy.ppk1 != null ? ((decimal)rachSumy.ppk1).ToString("f2") : "";
                    txtSklPPKPracodawcy.Text = rachSumy.ppk2 != null ? ((decimal)rachSumy.ppk2).ToString("f2") : "";
                    txtSklPPKDoPodatku.Text = rachSumy.ppk7 != null ? ((decimal)rachSumy.ppk7).ToString("f2") : "";


                    // Only paid bills show a payroll list number.
                    if (rach.wskWyplaty.Value == true)
                    {
                        txtNrListy.Text = KPWyplatySkladniki.DajNrListyDlaRachunku(rach);
                    }
                    else
                    {
                        txtNrListy.Text = "";
                    }
                }
                catch
                { }
            }
            else if (bdsRachunki.Current == null)
            {
                btnDoListy.Enabled = false;
                btnZListy.Enabled = false;
                btnSkladniki.Enabled = false;
                btnDrukuj.Enabled = false;
                btnZmienRach.Enabled = false;
                btnTworzRachunek.Enabled = false;
                btnUsunRate.Enabled = false;
                btnWycofaj.Enabled = false;
                btnNowaRata.Enabled = true;
            }
        }

        /// <summary>
        /// Requires an income type. It creates a bill number for the current instalment and reloads
        /// the grid, then moves the selection to the row with the same date and the new number. It
        /// then generates the bill's components from the contract and the current KPKHP record and
        /// opens them in a dialog, editable only while the bill is unpaid.
        /// </summary>
        private void btnTworzNowy_Click(object sender, EventArgs e)
        {
            if (pskRodzajPrzych.Text == "")
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Proszę wybrać rodzaj przychodu na zakładce Składniki umowy-wzór", "Uwaga");
                return;
            }
            DSKPZATR_UC_UMOWA.RachunkiRow row = (bdsRachunki.Current as DataRowView).Row as DSKPZATR_UC_UMOWA.RachunkiRow;

            int newRachNumer = cntrl.NowyRachunek(row.DataRachunku, umowa);
            DateTime zmiana = row.DataRachunku;
            RefreshRachunki();
            // If no row matches, row stays the instalment that was selected before.
            for (int i = 0; i < bdsRachunki.Count; i++)
            {
                DSKPZATR_UC_UMOWA.RachunkiRow r = (bdsRachunki[i] as DataRowView).Row as DSKPZATR_UC_UMOWA.RachunkiRow;
                if (r.DataRachunku == zmiana && r.NrRachunku == newRachNumer)
                {
                    row = r;
                    bdsRachunki.Position = i;
                    break;
                }
            }
            KPUCRachunki rach = KPUCRachunki.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, row.DataRachunku);
            cntrl.KP_UC_RACH_SKLADNIKI_Generuj(rach, umowa, umowaKPKHP);

            FrmKPZATR_UC_UMOWA_Rachunki_Skladniki f = new FrmKPZATR_UC_UMOWA_Rachunki_Skladniki(cntrl, upr, rach, osoba, umowa, dtpDataZmiany.Value, pskRodzajPrzych.Text, !rach.wskWyplaty.Value);
            f.ShowDialog(this);
            RefreshRachunki();
        }

        /// <summary>
        /// Reloads bills and their list numbers with bindings suspended, restores the selected grid
        /// row (or the last row when it no longer exists) and recomputes the buttons.
        /// </summary>
        private void RefreshRachunki()
        {
            int row = dgRachunki.Row;
            SuspendBinding();
            cntrl.GetDataRachunkiDlaUmowy(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, ds);
            foreach (DSKPZATR_UC_UMOWA.RachunkiRow r in ds.Rachunki)
            {
                KPUCRachunki rach = KPUCRachunki.DajObiekt(osoba.NrEwid, umowa.typUmowy, umowa.nrUmowy, r.DataRachunku);
                r.NrListy = KPWyplatySkladniki.DajNrListyDlaRachunku(rach);
            }
            ResumeBinding();
            try
            {
                dgRachunki.Row = row;
            }
            catch
            {
                dgRachunki.Row = dgRachunki.Rows.Count - 1;
            }
            bdsRachunki_CurrentChanged(null, null);
        }

        /// <summary>
        /// Creates one instalment through the controller and selects the last grid row. A failure
        /// is reported, and the grid is still refreshed.
        /// </summary>
        private void btnNowaRata_Click(object sender, EventArgs e)
        {
            // As with the button state above, an instalment count of 0 places no limit.
            if (KPUCRachunki.DajRachunkiDlaUmowy(umowa.nrEwid, umowa.nrUmowy, umowa.typUmowy).Length >= umowa.iloscRatUC && umowa.iloscRatUC > 0)
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Wyczerpana liczba rat dla tej umowy", "Uwaga", this);
                return;
            }
            try
            {
                cntrl.NowaRata(umowa);
                RefreshRachunki();
                // Relies on the new instalment sorting to the end of the grid.
                dgRachunki.Row = dgRachunki.Rows.Count - 1;
            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.ErrorSzablon("Dodanie nowej raty nie powiodło się", "Błąd", this, ex);
                RefreshRachunki();
            }
        }

        /// <summary>
        /// Asks before withdrawing the current bill. The grid is refreshed whether or not the
        /// withdrawal succeeded.
        /// </summary>
        private void btnWycofaj_Click(object sender, EventArgs e)
        {
            DSKPZATR_UC_UMOWA.RachunkiRow row = (bdsRachunki.Current as DataRowView).Row as DSKPZATR_UC_UMOWA.RachunkiRow;
            if (Standardy.OknaDialogowe.QuestionSzablon("Wycofać rachunek " + row.NrRachunku.ToString() + "?", "Uwaga") == DialogResult.Yes)
            {
                try
                {
                    KPUCRachunki rach = KPUCRachunki.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, row.DataRachunku);
                    cntrl.WycofajRachunek(rach);
                }
                catch (Exception ex)
                {
                    Standardy.OknaDialogowe.ErrorSzablon("Nie udało się wycofać rachunku. Proszę spróbować ponownie lub skontaktować się z administratorem systemu", "Błąd", this, ex);
                }
                RefreshRachunki();
            }
        }

        /// <summary>
        /// Opens the components of the current bill, editable only when the bill is not marked
        /// paid, then reloads the bills.
        /// </summary>
        private void btnSkladniki_Click(object sender, EventArgs e)
        {
            DSKPZATR_UC_UMOWA.RachunkiRow row = (bdsRachunki.Current as DataRowView).Row as DSKPZATR_UC_UMOWA.RachunkiRow;
            KPUCRachunki rach = KPUCRachunki.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, row.DataRachunku);
            FrmKPZATR_UC_UMOWA_Rachunki_Skladniki f = new FrmKPZATR_UC_UMOWA_Rachunki_Skladniki(cntrl, upr, rach, osoba, umowa, dtpDataZmiany.Value, pskRodzajPrzych.Text, !rach.wskWyplaty.Value);
            f.ShowDialog(this);
            RefreshRachunki();
        }

        private void infraForm4Buttons1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A cost record for the picker date is required before a bill can go to a payroll. The
        /// list dialog offers lists of kind 'C' for the bill's month and rejects closed ones.
        /// Cancelling the dialog changes nothing.
        /// </summary>
        private void btnDoListy_Click(object sender, EventArgs e)
        {
            DSKPZATR_UC_UMOWA.RachunkiRow row = (bdsRachunki.Current as DataRowView).Row as DSKPZATR_UC_UMOWA.RachunkiRow;
            KPUCRachunki rach = KPUCRachunki.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, row.DataRachunku);
            KPKUPiCStKosz kpKUPiCStKosz = KPKUPiCStKosz.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, XOkresy.DajOkresDlaDaty(dtpDataZmiany.Value, true).okresO, dtpDataZmiany.Value);
            if (kpKUPiCStKosz == null)
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Brak stanowiska kosztów. Proszę wypełnić dane kwalifikacji do kosztów na zakładce Warunki zatrudnienia", "Uwaga");
                return;
            }

            FrmKPLpWyborListy fkpwl = new FrmKPLpWyborListy(upr, new CntrlListaPlac(upr), 'C', new RokMiesiac(((DateTime)rach.dataRachunku)));
            fkpwl.OdrzucZamknieteListy = true;
            if (fkpwl.ShowDialog(this) == DialogResult.OK && fkpwl.WprowadzonaListaPlac != null)
            {
                try
                {
                    cntrl.DoListy(fkpwl.WprowadzonaListaPlac, rach, kpKUPiCStKosz);

                    MessageBox.Show("Rachunek " + rach.nrRachunku.Value.ToString() + " został przekazany do listy płac " + fkpwl.WprowadzonyNumerListyPlac.Value.ToString(), "Powodzenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
                RefreshRachunki();
            }
        }

        private void btnZListy_Click(object sender, EventArgs e)
        {
            DSKPZATR_UC_UMOWA.RachunkiRow row = (bdsRachunki.Current as DataRowView).Row as DSKPZATR_UC_UMOWA.RachunkiRow;
            KPUCRachunki rach = KPUCRachunki.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, row.DataRachunku);
            // Finds the register entry of the bill's list for its period, year and month; a closed
            // list blocks removal.
            KPWyplatyRejestr kpwrej = KPWyplatyRejestr.DajObiekt(XOkresy.DajOkresDlaDaty(rach.dataRachunku.Value, true).okresO, 'C', rach.dataRachunku.Value.Year, rach.dataRachunku.Value.Month, rach);
            if (kpwrej.dataZamkniecia != null)
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Lista płac została zamknięta. Usunięcie z listy niemożliwe", "Uwaga"); return;
            }

            try
            {
                cntrl.ZListy(rach);

                MessageBox.Show("Rachunek " + rach.nrRachunku.Value.ToString() + " został usunięty z listy płac " + kpwrej.nrListy.ToString(), "Powodzenie", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
            RefreshRachunki();
        }

        /// <summary>
        /// Opens the person's bank-account picker. A chosen account is written into the current
        /// row, and the edit handler then saves the bill as if the cell had been edited.
        /// </summary>
        private void dgRachunki_CellButtonClick(object sender, RowColEventArgs e)
        {
            CtrlKPEWOS ctrlEWOS = CtrlKPEWOS.DajUchwyt(upr);
            ctrlEWOS.WybierzOsoby(new int[] { osoba.NrEwid });
            CtrlXKOPEWOS_KONTAB ctrlKONTAB = new CtrlXKOPEWOS_KONTAB(ctrlEWOS);
            ctrlKONTAB.WywolanieKPEWOS_KONTAB_HELP(this);
            if (ctrlKONTAB.XKopBank != null)
            {
                ((bdsRachunki.Current as DataRowView).Row as DSKPZATR_UC_UMOWA.RachunkiRow).KontoBankowe = ctrlKONTAB.XKopBank.rachunek;
                dgRachunki.FinishEditing();
                dgRachunki_AfterEdit(dgRachunki, e);
            }
        }

        /// <summary>
        /// The caption doubles as the editing state: "Zmień" turns on grid editing with tabbing
        /// limited to editable cells, and "Zakończ" turns it off and reloads the bills.
        /// </summary>
        private void btnZmienRach_Click(object sender, EventArgs e)
        {
            if (btnZmienRach.Text == "Zmień")
            {
                dgRachunki.AllowEditing = true;
                dgRachunki._TabTylkoPoEdytowalnych = true;
                btnZmienRach.Text = "Zakończ";
                dgRachunki.Select();
                bdsRachunki_CurrentChanged(null, null);
            }
            else
            {
                dgRachunki.AllowEditing = false;
                dgRachunki._TabTylkoPoEdytowalnych = false;
                btnZmienRach.Text = "Zmień";
                RefreshRachunki();
            }
        }

        private void dgRachunki_BeforeEdit(object sender, RowColEventArgs e)
        {
        }

        /// <summary>
        /// Saves the bill loaded by dgRachunki_TestujMozliwoscEdycjiDlaTabulacji. Its old date is
        /// read before being overwritten, because Modyfikuj locates the stored record by number and
        /// old date.
        /// </summary>
        private void dgRachunki_AfterEdit(object sender, RowColEventArgs e)
        {
            if (dgRachunki.AllowEditing)
            {
                try
                {
                    DateTime dataRachunku = rachunekEdytowany.dataRachunku.Value;
                    DSKPZATR_UC_UMOWA.RachunkiRow row = (bdsRachunki.Current as DataRowView).Row as DSKPZATR_UC_UMOWA.RachunkiRow;
                    rachunekEdytowany.dataRachunku = row.DataRachunku;
                    // Only the text "Przelew" maps to 'P'; any other value is stored as 'G'.
                    rachunekEdytowany.sposobWyplaty = row.Przelew == "Przelew" ? 'P' : 'G';
                    rachunekEdytowany.kontoBank = row.KontoBankowe;
                    // The paid flag is copied only when its column was editable for this row.
                    if ((dgRachunki.Cols["WskWyplaty"] as RowCol).AllowEditing)
                    {
                        rachunekEdytowany.wskWyplaty = row.WskWyplaty;
                    }
                    rachunekEdytowany.Modyfikuj(rachunekEdytowany.nrRachunku.Value, dataRachunku);
                }
                catch (Exception ex)
                {
                    Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    // After a failed save this calls the tab-level Zmień handler, which clears
                    // zmiana and sets edit mode.
                    btnZmien_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Loads the bill behind the current row for a later save. A paid bill already on a list
        /// cannot be edited. The paid flag can change only for rows that are not on a list and have
        /// a bill number.
        /// </summary>
        private void dgRachunki_TestujMozliwoscEdycjiDlaTabulacji(object sender, RowColEventArgs e)
        {
            DSKPZATR_UC_UMOWA.RachunkiRow row = (bdsRachunki.Current as DataRowView).Row as DSKPZATR_UC_UMOWA.RachunkiRow;
            rachunekEdytowany = KPUCRachunki.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, row.DataRachunku);

            if (rachunekEdytowany.wskWyplaty.Value == true && row.NrListy != "")
            {
                e.Cancel = true;
                rachunekEdytowany = null;
            }

            if (row.NrListy != "" || row.NrRachunku == 0)
            {
                (dgRachunki.Cols["WskWyplaty"] as RowCol).AllowEditing = false;
            }
            else
            {
                (dgRachunki.Cols["WskWyplaty"] as RowCol).AllowEditing = true;
            }
        }

        /// <summary>
        /// Deletes the current instalment after confirmation. A missing current row ends in the
        /// outer catch, and the grid is refreshed in every case.
        /// </summary>
        private void btnUsunRate_Click(object sender, EventArgs e)
        {
            try
            {
                DSKPZATR_UC_UMOWA.RachunkiRow row = (bdsRachunki.Current as DataRowView).Row as DSKPZATR_UC_UMOWA.RachunkiRow;
                if (row != null && Standardy.OknaDialogowe.Usunac(this) == DialogResult.Yes)
                {
                    KPUCRachunki rach = KPUCRachunki.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, row.DataRachunku);
                    try
                    {
                        rach.Usun();
                    }
                    catch (Exception ex)
                    {
                        Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                    }
                }
            }
            catch
            {
            }
            RefreshRachunki();
        }

        /// <summary>
        /// Shows the operator and date of the last change of the current template row; no row or
        /// any failure shows "{brak}" and an empty date.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                if (bds.Current != null)
                {
                    DSKPZATR_UC_UMOWA.KPUCPlaceWzorRow row = (bds.Current as DataRowView).Row as DSKPZATR_UC_UMOWA.KPUCPlaceWzorRow;
                    lblOper.Text = upr.DajOpisUzytkownika(row.Oper);
                    lblDataCzas.Text = row.DataCzas.ToShortDateString();
                }
                else
                {
                    lblOper.Text = "{brak}";
                    lblDataCzas.Text = "";
                }
            }
            catch
            {
                lblOper.Text = "{brak}";
                lblDataCzas.Text = "";
            }
        }

        /// <summary>
        /// A changed income type goes through the full save, which regenerates the components.
        /// Otherwise, after confirmation, components for the current type are regenerated outside a
        /// transaction and the template is reloaded.
        /// </summary>
        private void btnAkt_Click(object sender, EventArgs e)
        {
            if (pskRodzajPrzych.Text != umowa.kodPrzych)
            {
                ZapiszRodzPrzy();
            }
            else
            {
                if (Standardy.OknaDialogowe.QuestionSzablon("Wygenerować ponownie składniki?") == DialogResult.Yes)
                {
                    try
                    {
                        cntrl.KPUCGenerujSkladnikiRodzPrzy(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, pskRodzajPrzych.Text, dtpDataZmiany.Value);
                        LoadWzor();
                        MessageBox.Show("Aktualizacja zakończona");
                    }
                    catch (Exception ex)
                    {
                        Standardy.OknaDialogowe.ErrorSzablon("Aktualizacja zakończona z błędami", ex);
                    }
                }
            }
        }

        private void pskRodzajPrzych_OnTextChange(object sender, EventArgs args)
        {
        }

    }
}
