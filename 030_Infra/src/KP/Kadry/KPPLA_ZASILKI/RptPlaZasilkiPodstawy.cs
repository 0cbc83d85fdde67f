/*
 * Prints a report of sickness-benefit base amounts, one row per month. The form itself is never
 * shown: it holds four report definitions, a selection report, a column header report, a column
 * number report and a detail report. PokazWydruk hands all four to a FrmWydruk together with one
 * BindingSource over the month rows. Unless that window is cancelled, it then builds the column
 * layout, fills fixed text fields from the benefit object, binds the detail data, scales widths
 * and shows the result. The three column managers are recreated on each call, and the header
 * manager is the layout source for the other two.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using C1.Win.C1Report;
using Infra.Formy;
using Wydruki.Prezentacja;
using Wydruki;
using Infra.XDostep;
using Infra.GarmeTor.XKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    public partial class RptPlaZasilkiPodstawy : Form
    {
        /// <summary>
        /// Permissions object, passed on to FrmWydruk on every print.
        /// </summary>
        private Uprawnienia upr;       
        private CntrlKPPla cntrl;
        private FrmWydruk cntrlWydruk;
        /// <summary>
        /// Assigned in PrzygotujKolumny, so they are null until a print has got past the cancel
        /// check.
        /// </summary>
        private MenedzerKolumnRaportu menNaglowki;
        private MenedzerKolumnRaportu menNumery;
        private MenedzerKolumnRaportu menDetale;

        /// <summary>
        /// Only stores the dependencies. The report definitions come from InitializeComponent, so
        /// fields can be looked up by name as soon as it returns.
        /// </summary>
        public RptPlaZasilkiPodstawy(Uprawnienia upr, CntrlKPPla cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;            
        }

        public void PokazWydruk(KPZasChor zasilek, DSPlaZasilki.KPPodstChorMcDataTable dtPodstawy, IWin32Window oknoRodzica)
        {
            // Uses the table's DataSet with the table name as member. The same source goes both to
            // FrmWydruk and to the detail report's Recordset.
            BindingSource dsPodstawy = new BindingSource(dtPodstawy.DataSet,dtPodstawy.TableName);
            cntrlWydruk = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-DOK-PCH", 
                rptRaportWyboru, null, rptNaglowki, rptNumeryKolumn, rptDetale, null, dsPodstawy);
            // On cancel the method returns before any columns or text are set, so the reports keep
            // their bare definitions.
            if (cntrlWydruk.Anuluj == true) return;
                                                                
            // Columns and text fields are set before the detail data is bound and before scaling,
            // so the width adjustment below works on the finished layout.
            PrzygotujKolumny(dtPodstawy);
            WypelnijRaportWyboruIStopkeRaportu(zasilek);
            rptDetale.DataSource.Recordset = dsPodstawy;

            // Each sub-report is fitted to the width of FrmWydruk's main report. The main report
            // is then fitted to the page, so this order keeps every part at one common width.
            SkalowanieRaportow skalowanie = new SkalowanieRaportow();
            skalowanie.DostusujSzerokoscDoRaportu(rptDetale, cntrlWydruk.RaportGlowny);
            skalowanie.DostusujSzerokoscDoRaportu(rptNaglowki, cntrlWydruk.RaportGlowny);
            skalowanie.DostusujSzerokoscDoRaportu(rptNumeryKolumn, cntrlWydruk.RaportGlowny);
            skalowanie.DostusujSzerokoscDoRaportu(rptRaportWyboru, cntrlWydruk.RaportGlowny);            
            skalowanie.DostusujSzerokoscDoStrony(cntrlWydruk.RaportGlowny);
            
            // Called last, once every report is prepared.
            cntrlWydruk.PokazSlownik();
        }        

        /// <summary>
        /// Looks up the employee name by evidence number, the absence record, and the short names
        /// of the absence and benefit codes. It then writes labelled strings into the selection
        /// report and the summary fields of the detail report. Values are read through .Value with
        /// no presence check, so the benefit and absence objects must have these values set before
        /// the call.
        /// </summary>
        private void WypelnijRaportWyboruIStopkeRaportu(KPZasChor zasilek)
        {
            string nazwisko = XKOP.DajNazwiskoIImie1(XKPConst.SymbolXNagObEw, zasilek.nrEwid.Value);
            KPAbsenc absencja = KPAbsenc.DajObiekt(zasilek.typUmowy, zasilek.nrEwid, zasilek.nrAbsencji);
            string opisAbsencji = GarmeTor.XSlSkPl.DajNazweSkr(absencja.kodAbsencji);
            string opisZasilku = GarmeTor.XSlSkPl.DajNazweSkr(zasilek.kodZasilku);

            RaportWyboruPoleNrEwidNazwiskoImie.Text =  zasilek.nrEwid.Value.ToString() + " " + nazwisko;
            RaportWyboruPoleAbsencja.Text = "Absencja: " + absencja.kodAbsencji + " " + opisAbsencji;
            RaportWyboruPoleZasilek.Text = "Zasiłek: " + zasilek.kodZasilku + " " + opisZasilku;
            RaportWyboruPoleDataCiaglosciPodstawy.Text = "Data ciągłości podstawy: " + absencja.dCiagPodstawy.Value.ToShortDateString();
            // The day count includes both ends: from 1 to 10 March the difference is 9 days, plus
            // 1 gives "= 10 dni".
            RaportWyboruPoleOkresAbsencji.Text = "Okres od " + zasilek.okrZasOd.Value.ToShortDateString() + " do " + zasilek.okrZasDo.Value.ToShortDateString()
                + " = " + ((zasilek.okrZasDo.Value - zasilek.okrZasOd.Value).Days + 1).ToString() + " dni";
            // The percent uses default formatting. The amount uses N2, with group separators and
            // two decimals in the current culture, e.g. 1234.5 gives "1,234.50" under an English
            // culture.
            RaportWyboruPoleWysokoscKwotaZasilku.Text = "Wysokość: " + zasilek.procZasilku.Value.ToString() + "%," + " kwota zasiłku: " + zasilek.kwotaZasilku.Value.ToString("N2");
                       
            PoleRazemPodstawaWymiaru.Text = "Razem podstawa wymiaru: " + zasilek.podstawaNetto.Value.ToString("N2");            
            PoleWyrownaniePodstDoMin.Text = "Wyrównanie do minimalnej podstawy: " + zasilek.wyrownanieDoMin.Value.ToString("N2");
            // Three fixed decimals, e.g. 1.2 is shown as 1.200.
            PoleWskWalor.Text ="Wskaźnik waloryzacji: " + zasilek.wskWaloryzacji.Value.ToString("0.000") ;
            PoleStawkaDzZMcy.Text = "Stawka dzienna wyliczona z " + zasilek.lMcyZaliczonych.Value.ToString() + " m-cy: " + zasilek.stawkaDz.Value.ToString("N2");
            PoleStawkaDzZwalor.Text = "Stawka dzienna zwaloryzowana: " + zasilek.stawkaDzZwalor.Value.ToString("N2");        
        }        

        /// <summary>
        /// Each column is added as a pair: a fixed header text with a percent width goes to the
        /// header manager, and a computed column under the same name, bound to a data-table column
        /// or expression, goes to the detail manager. The header widths
        /// 8+5+5+11+10+11+7+9+8+10+11+5 add up to exactly 100, so a width change in one column must
        /// be balanced by another.
        /// </summary>
        private void PrzygotujKolumny(DSPlaZasilki.KPPodstChorMcDataTable dtPodstawy)
        {                        
            menNaglowki = new MenedzerKolumnRaportu(PoleMenNaglowki);
            menNumery = new MenedzerKolumnRaportu(PoleMenNumery);
            menDetale = new MenedzerKolumnRaportu(PoleMenDetale);
            //kolumny 
            KolumnaRaportu kr;
            // The first argument is the column name shared by the header, number and detail
            // columns. DodajNumeryKolumn copies it from the header, so keep it identical in each
            // pair.
            kr = new KolumnaStala("rokMcPodst", "Rok / Mc podstawy");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 8;
            menNaglowki.DodajKolumne(kr);
            kr = new KolumnaWyliczana("rokMcPodst", dtPodstawy.ExprRokMcColumn.ColumnName);
            menDetale.DodajKolumne(kr);

            kr = new KolumnaStala("dniNom", "Dni nom.");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 5;
            menNaglowki.DodajKolumne(kr);
            kr = new KolumnaWyliczana("dniNom", dtPodstawy.DniNominColumn.ColumnName);
            menDetale.DodajKolumne(kr);

            kr = new KolumnaStala("dniDoUzup", "Dni do uzup.");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 5;
            menNaglowki.DodajKolumne(kr);
            kr = new KolumnaWyliczana("dniDoUzup", dtPodstawy.DniAbsencColumn.ColumnName);
            menDetale.DodajKolumne(kr);

            kr = new KolumnaStala("podstWymMcBrutto", "Podstawa wymiaru miesiąc brutto");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 11;
            menNaglowki.DodajKolumne(kr);
            kr = new KolumnaWyliczana("podstWymMcBrutto", dtPodstawy.PodstawaBruttoColumn.ColumnName);
            // N2 adds group separators, while columns formatted "0.00" below show plain
            // two-decimal numbers.
            kr.Format = "N2";
            menDetale.DodajKolumne(kr);

            kr = new KolumnaStala("podstDoUsup", "Podstawa do uzup.");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 10;
            menNaglowki.DodajKolumne(kr);
            kr = new KolumnaWyliczana("podstDoUsup", dtPodstawy.PodstawaDoUzupColumn.ColumnName);
            kr.Format = "N2";
            menDetale.DodajKolumne(kr);

            kr = new KolumnaStala("podstPoUzup", "Podstawa po uzup. brutto");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 11;
            menNaglowki.DodajKolumne(kr);
            kr = new KolumnaWyliczana("podstPoUzup", dtPodstawy.PodstawaUzupBruttoColumn.ColumnName);
            kr.Format = "N2";
            menDetale.DodajKolumne(kr);

            kr = new KolumnaStala("srProcZus", "Średni % ZUS");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 7;            
            menNaglowki.DodajKolumne(kr);
            kr = new KolumnaWyliczana("srProcZus", dtPodstawy.SrProcZUSColumn.ColumnName);
            menDetale.DodajKolumne(kr);

            kr = new KolumnaStala("skladkiZUS", "Skladki ZUS");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 9;
            menNaglowki.DodajKolumne(kr);
            // The ZUS contributions are computed per row as gross base after top-up minus net
            // base, e.g. 5000.00 - 4314.50 shows 685.50.
            kr = new KolumnaWyliczana("skladkiZUS", dtPodstawy.PodstawaUzupBruttoColumn.ColumnName + " - " + dtPodstawy.PodstawaNettoColumn.ColumnName);
            kr.Format = "0.00";
            menDetale.DodajKolumne(kr);

            kr = new KolumnaStala("podstKwartNetto", "Podst. kwart. netto");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 8;
            menNaglowki.DodajKolumne(kr);
            kr = new KolumnaWyliczana("podstKwartNetto", dtPodstawy.PodstawaKwartMcNettoColumn.ColumnName);
            kr.Format = "0.00";
            menDetale.DodajKolumne(kr);

            kr = new KolumnaStala("podstRoczNetto", "Podst. rocz. netto");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 10;
            menNaglowki.DodajKolumne(kr);
            kr = new KolumnaWyliczana("podstRoczNetto", dtPodstawy.PodstawaRoczMcNettoColumn.ColumnName);
            kr.Format = "N2";
            menDetale.DodajKolumne(kr);

            kr = new KolumnaStala("podstOgolemNetto", "Podst. wymiaru ogółem netto");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 11;
            menNaglowki.DodajKolumne(kr);
            // The total net base adds the monthly net, quarterly net and yearly net columns of the
            // same row.
            kr = new KolumnaWyliczana("podstOgolemNetto", dtPodstawy.PodstawaNettoColumn.ColumnName + " + " + dtPodstawy.PodstawaKwartMcNettoColumn.ColumnName + " + " + dtPodstawy.PodstawaRoczMcNettoColumn.ColumnName);
            kr.Format = "N2";
            menDetale.DodajKolumne(kr);

            kr = new KolumnaStala("wskZalicz", "Wsk zalicz");
            kr.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kr.StylKolumny.Width = 5;
            menNaglowki.DodajKolumne(kr);
            kr = new KolumnaWyliczana("wskZalicz", dtPodstawy.ExprZaliczColumn.ColumnName);
            // Centred with word wrap. The checkbox display is set on this same detail column
            // object after it has been added to the manager.
            kr.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.CenterWithWordWrap;            
            menDetale.DodajKolumne(kr);
            //ustawianie checkboxa jako widoczny po dodaniu kolumny
            kr.CheckBox = CheckBoxEnum.True;

            // Runs after all twelve header columns exist, so the number row reads 1 to 12 in
            // header order.
            DodajNumeryKolumn();

            //synchronizowanie zawartosci raportu kolumnowego z naglowkami
            menNumery.SynchronizujKolumnyWgManagera(menNaglowki);
            menDetale.SynchronizujKolumnyWgManagera(menNaglowki);

            //ustawianie marginesow kolumn na mniejsze wartosci
            foreach (KolumnaRaportu item in menNaglowki.Kolumny)
            {
                // The same margin of 25 is applied to every header and detail column. Columns in
                // the number manager keep their default margins.
                item.MarginesDol = 25;
                item.MarginesGora = 25;
                item.MarginesLewo = 25;
                item.MarginesPrawo = 25;
            }
            foreach (KolumnaRaportu item in menDetale.Kolumny)
            {
                item.MarginesDol = 25;
                item.MarginesGora = 25;
                item.MarginesLewo = 25;
                item.MarginesPrawo = 25;
            }            
        }
            
        /// <summary>
        /// For each header column, adds a centred fixed column with the same name whose text is its
        /// 1-based position. This must run after the header manager is complete and before the
        /// number manager is synchronised.
        /// </summary>
        private void DodajNumeryKolumn()
        {
            int numStala = 1;    
            foreach (KolumnaRaportu item in menNaglowki.Kolumny)
            {                
                KolumnaRaportu kr = new KolumnaStala(item.NazwaKolumny, numStala.ToString());                
                kr.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.CenterWithWordWrap;
                menNumery.DodajKolumne(kr);
                numStala++;
            }
        }

        #region Wlasciwosci          
        
        /// <summary>
        /// The properties below look fields up by name in the report definitions loaded from
        /// resources. The string keys must match the field names defined there.
        /// </summary>
        private C1.Win.C1Report.Field RaportWyboruPoleNrEwidNazwiskoImie
        {
            get { return rptRaportWyboru.Fields["txtNrEwidNazwiskoImie"]; }
        }

        private C1.Win.C1Report.Field RaportWyboruPoleAbsencja
        {
            get { return rptRaportWyboru.Fields["txtAbsencja"]; }
        }

        private C1.Win.C1Report.Field RaportWyboruPoleOkresAbsencji
        {
            get { return rptRaportWyboru.Fields["txtOkresAbsencji"]; }
        }

        private C1.Win.C1Report.Field RaportWyboruPoleZasilek
        {
            get { return rptRaportWyboru.Fields["txtZasilek"]; }
        }

        private C1.Win.C1Report.Field RaportWyboruPoleWysokoscKwotaZasilku
        {
            get { return rptRaportWyboru.Fields["txtWysokoscKwotaZasilku"]; }
        }        

        private C1.Win.C1Report.Field RaportWyboruPoleDataCiaglosciPodstawy
        {
            get { return rptRaportWyboru.Fields["txtDataCiagPodstawy"]; }
        }

        /// <summary>
        /// This one and the next four read from the detail report, not the selection report, and
        /// hold the summary lines of the base calculation.
        /// </summary>
        private C1.Win.C1Report.Field PoleRazemPodstawaWymiaru
        {
            get { return rptDetale.Fields["txtRazemPodstawaWymiaru"]; }
        }

        private C1.Win.C1Report.Field PoleWyrownaniePodstDoMin
        {
            get { return rptDetale.Fields["txtWyrownaniePodstDoMin"]; }
        }

        private C1.Win.C1Report.Field PoleWskWalor
        {
            get { return rptDetale.Fields["txtWskWalor"]; }
        }

        private C1.Win.C1Report.Field PoleStawkaDzZMcy
        {
            get { return rptDetale.Fields["txtStawkaDzZMcy"]; }
        }

        private C1.Win.C1Report.Field PoleStawkaDzZwalor
        {
            get { return rptDetale.Fields["txtStawkaDzZwalor"]; }
        }        

        /// <summary>
        /// The three placeholder fields that the column managers are built on, one in each of the
        /// header, number and detail reports.
        /// </summary>
        private C1.Win.C1Report.Field PoleMenNaglowki
        {
            get { return rptNaglowki.Fields["menNaglowki"]; }
        }

        private C1.Win.C1Report.Field PoleMenNumery
        {
            get { return rptNumeryKolumn.Fields["menNumery"]; }
        }

        private C1.Win.C1Report.Field PoleMenDetale
        {
            get { return rptDetale.Fields["menDetale"]; }
        }
       
        #endregion
    }
}
