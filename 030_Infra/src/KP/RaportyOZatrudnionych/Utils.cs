/*
 * Two jobs live here: matching employment contracts to leaves of an organisational-structure
 * model, and laying out and showing the printed employee report.
 * PrzeszukiwaczStrukturyOrganizacyjnej must be set up for a model before contracts are given to
 * it; after that it answers lookups from a dictionary keyed by contract identity. In
 * RptRaportyWydruk, PokazWydruk opens the print dialog and adds each report column to the header,
 * number, filter and detail managers in step. It derives the total row from the detail columns,
 * binds the detail rows without the grand-total row and scales the main report. While details
 * render, rptDetale_StartSection compares each row with its neighbours to draw contract
 * separators, bold sum rows and blank repeated values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;
using Infra.Pliki;
using Infra.Tlumaczenia;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Wydruki.Prezentacja;
using Model = Infra.KP.Wspolne.Model;

namespace Infra.KP.RaportyOZatrudnionych
{
    using Model = Infra.KP.Wspolne.Model;
    /// <summary>
    /// Holds a contract's identity (personal number, contract type and number) together with the
    /// report rows that belong to it.
    /// </summary>
    class GrupaDanych
    {
        public int NrEwid { get; set; }
        public string TypUmowy { get; set; }
        public string NrUmowy { get; set; }
        public IEnumerable<DSRaportyWydruk.DaneRow> Dane { get; set; }
    }

    /// <summary>
    /// Call InicjalizujDlaModelu before InicjalizujDlaUmow; the lookup methods need both, because
    /// the dictionary stays null until contracts are given.
    /// </summary>
    public class PrzeszukiwaczStrukturyOrganizacyjnej
    {
        private Uprawnienia upr;
        /// <summary>
        /// Stays -1 until InicjalizujDlaModelu runs.
        /// </summary>
        private int nrDefSO = -1;
        /// <summary>
        /// Sorted by address length, shortest first, so the first match found for a contract is the
        /// shallowest leaf.
        /// </summary>
        private AdresWezlaModelu[] liscieModelu;

        /// <summary>
        /// Filled only by InicjalizujDlaUmow, with one entry per matched contract.
        /// </summary>
        private Dictionary<UmowaIdentyfikator, AdresWezlaModelu> umowaLiscieSODict;
        private List<Model.StanowiskoPracyUmowy> niezgodneUmowyZSO;

        public PrzeszukiwaczStrukturyOrganizacyjnej(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Returns the model number chosen by InicjalizujDlaModelu, or -1 before it runs.
        /// </summary>
        public int NrDefDO { get { return nrDefSO; } }

        /// <summary>
        /// Reinitialising drops any earlier contract results, so InicjalizujDlaUmow has to be
        /// called again afterwards.
        /// </summary>
        public void InicjalizujDlaModelu(int? nrDefModelu, int? lpPozGalezi)
        {
            umowaLiscieSODict = null;
            niezgodneUmowyZSO = null;

            // With no model given, the default model for the company period and this module is
            // used.
            nrDefSO = nrDefModelu != null ? nrDefModelu.Value : new CntrlXSOUser(upr).DajPodstawowyModelModulu(CntrlXOkresy.okresFirmy.okresO, XKPConst.SymbolModulu);
            string[] adresy = new CntrlXSODef(upr).DajAdresyLisciGaleziModelu(nrDefSO, lpPozGalezi);
            liscieModelu = new AdresWezlaModelu[adresy.Length];

            for (int i = 0; i < adresy.Length; i++)
                liscieModelu[i] = new AdresWezlaModelu(adresy[i]);

            // Array.Sort is not stable, so leaves whose addresses are the same length may end up
            // in any relative order.
            Array.Sort(liscieModelu, (w1, w2) => w1.Adres.Length.CompareTo(w2.Adres.Length));
        }

        /// <summary>
        /// Each contract goes to the first leaf, in the sorted order, whose workplace, cell and
        /// position codes don't conflict with it. A code conflicts only when both sides have a
        /// non-blank value and the values differ. Contracts with no match are collected only when
        /// wyznaczNiezgodneUmowy is true.
        /// </summary>
        public void InicjalizujDlaUmow(Model.StanowiskoPracyUmowy[] stanowiskaPracyUmow, bool wyznaczNiezgodneUmowy)
        {
            // Leaves must already be loaded, because matching walks them.
            if (liscieModelu == null)
                throw new InvalidOperationException("Najpierw zainicjalizuj dla modelu");

            umowaLiscieSODict = new Dictionary<UmowaIdentyfikator, AdresWezlaModelu>();
            niezgodneUmowyZSO = new List<Model.StanowiskoPracyUmowy>();

            foreach (Model.StanowiskoPracyUmowy umowa in stanowiskaPracyUmow)
            {
                bool dodanoUmowe = false;

                // Zaklad, Komorka and StanowiskoPracy are all tested with IsNullOrWhiteSpace.
                // A contract whose department is only whitespace and whose other fields are
                // blank skips the matching loop.
                if (!String.IsNullOrWhiteSpace(umowa.Zaklad) || !String.IsNullOrWhiteSpace(umowa.Komorka) || !String.IsNullOrWhiteSpace(umowa.StanowiskoPracy))
                {
                    // Example: a leaf with XSZ "01", XSK "A" and no XSS matches a contract with
                    // Zaklad "01", blank Komorka and StanowiskoPracy "S5". The workplace codes are
                    // equal, the cell is blank on the contract and the position is blank on the
                    // leaf.
                    foreach (AdresWezlaModelu wezelModelu in liscieModelu)
                    {
                        string wydzial = wezelModelu.KodyAdresu.ContainsKey("XSZ") ? wezelModelu.KodyAdresu["XSZ"] : null;
                        string komorka = wezelModelu.KodyAdresu.ContainsKey("XSK") ? wezelModelu.KodyAdresu["XSK"] : null;
                        string stanowisko = wezelModelu.KodyAdresu.ContainsKey("XSS") ? wezelModelu.KodyAdresu["XSS"] : null;

                        // A leaf with no codes at all would match every contract, so it is left
                        // out.
                        if (String.IsNullOrWhiteSpace(wydzial) && String.IsNullOrWhiteSpace(komorka) && String.IsNullOrWhiteSpace(stanowisko))
                            continue;

                        if ((String.IsNullOrWhiteSpace(wydzial) || String.IsNullOrWhiteSpace(umowa.Zaklad) || wydzial == umowa.Zaklad) 
                            && (String.IsNullOrWhiteSpace(komorka) || String.IsNullOrWhiteSpace(umowa.Komorka) || komorka == umowa.Komorka)
                            && (String.IsNullOrWhiteSpace(stanowisko) || String.IsNullOrWhiteSpace(umowa.StanowiskoPracy) || stanowisko == umowa.StanowiskoPracy))
                        {
                            // Dictionary.Add throws if the same contract identity appears twice in
                            // the input and both copies match a leaf.
                            umowaLiscieSODict.Add(
                                new UmowaIdentyfikator(umowa.NrEwid, umowa.TypUmowy, umowa.NrUmowy), wezelModelu);
                            dodanoUmowe = true;
                            break;
                        }
                    }
                }

                // A contract with every field blank never enters the loop, so it lands here as
                // well.
                if (!dodanoUmowe && wyznaczNiezgodneUmowy)
                {
                    niezgodneUmowyZSO.Add(umowa);
                }
            }
        }

        /// <summary>
        /// Returns null before InicjalizujDlaUmow, and an empty list when it was called with
        /// wyznaczNiezgodneUmowy false.
        /// </summary>
        public IEnumerable<Model.StanowiskoPracyUmowy> DajNiezgodneUmowy()
        {
            return niezgodneUmowyZSO;
        }

        /// <summary>
        /// Builds the dictionary key from NrEwid, TypUmowy and NrUmowy, the same key
        /// InicjalizujDlaUmow stores.
        /// </summary>
        public bool CzyZnanyWezelUmowy(Model.StanowiskoPracyUmowy umowa)
        {
            return CzyZnanyWezelUmowy(new UmowaIdentyfikator(umowa.NrEwid, umowa.TypUmowy, umowa.NrUmowy));
        }

        public bool CzyZnanyWezelUmowy(UmowaIdentyfikator umowa)
        {
            return umowaLiscieSODict.ContainsKey(umowa);
        }

        /// <summary>
        /// The indexer throws for an unmatched contract, so check CzyZnanyWezelUmowy first.
        /// </summary>
        public AdresWezlaModelu DajWezelUmowy(Model.StanowiskoPracyUmowy umowa)
        {
            return umowaLiscieSODict[new UmowaIdentyfikator(umowa.NrEwid, umowa.TypUmowy, umowa.NrUmowy)];
        }
    }

    public partial class RptRaportyWydruk : Form
    {
        private Uprawnienia upr;
        private FrmWydruk cntrlWydruk;
        private CntrlRaportyOZatrudnionych cntrl;

        /// <summary>
        /// One manager per report strip. The header, number, filter and detail managers get their
        /// columns in the same order, and the total strip is built from the detail columns.
        /// </summary>
        private MenedzerKolumnRaportu menNaglowki;
        private MenedzerKolumnRaportu menNumery;
        private MenedzerKolumnRaportu menFiltr;
        private MenedzerKolumnRaportu menDetale;
        private MenedzerKolumnRaportu menSuma;
        /// <summary>
        /// Kept sorted because rptDetale_StartSection looks it up with Array.BinarySearch.
        /// </summary>
        private String[] kolumnyKtoreSumowac;

        public RptRaportyWydruk(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
        }

        /// <summary>
        /// Column order comes from the visible, data-bound grid columns when a grid is given,
        /// otherwise from warunki.SyKolumn. Nothing more is built if the print dialog is cancelled.
        /// </summary>
        public void PokazWydruk(WarunkiWydruku warunki, BindingSource bds, IWin32Window oknoRodzica, InfraFlexGrid siatka = null)
        {
            Dictionary<string, string> opisKolumn = new Dictionary<string, string>();            

            cntrl = new CntrlRaportyOZatrudnionych(upr);

            // opisKolumn is passed in empty here and filled in the column loop further down; the
            // column codes are passed upper-cased.
            cntrlWydruk = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-RK-" + warunki.SyRaportu,
                rptRaportWyboru, null, rptNaglowki, rptNumeryKolumn, rptDetale, rptTabelaFiltra, bds, opisKolumn, warunki.SyKolumn.Select(k => k.ToUpper()).ToArray());
            // When the user cancels, none of the report columns below are built.
            if (cntrlWydruk.Anuluj)
                return;

            DSRaportyDefinicja dsDefinicja = new DSRaportyDefinicja();
            CntrlRaportyOZatrudnionych kntrl = new CntrlRaportyOZatrudnionych(upr);
            kntrl.DajDefinicjeKolumny(dsDefinicja, warunki.SyRaportu);
            kolumnyKtoreSumowac = kntrl.DajKolumnyKtoreSumowac(warunki);
            // Sorting uses the default string comparer, the same one Array.BinarySearch uses
            // later, so lookups stay consistent.
            Array.Sort(kolumnyKtoreSumowac);

            // Sets the default title first; a translation replaces it only for a non-Polish
            // language with a non-empty translated title.
            PoleTytulRaportu.Text = kntrl.DajTytulRaportu(warunki.SyRaportu, warunki.NrRaportu);

            if (cntrlWydruk.SyJezyka != "" && cntrlWydruk.SyJezyka.ToUpper() != "PL")
            {
                KPRaportyTytulyJez kpRaporty = KPRaportyTytulyJez.DajObiekt(cntrlWydruk.SyJezyka, warunki.SyRaportu, warunki.NrRaportu);
                if (kpRaporty != null && kpRaporty.tytulRaportu.Length > 0)
                    PoleTytulRaportu.Text = kpRaporty.tytulRaportu;
            }

            // Builds the selection text as "Kod: Opis" pairs joined by "; ", e.g. two conditions
            // give "A: x; B: y".
            StringBuilder opisywarunku = new StringBuilder();
            KodOpis[] opis = warunki.DajOpisWarunkow(true, cntrlWydruk.SyJezyka);
            for (int i = 0; i < opis.Length; i++)
            {
                KodOpis para = opis[i];
                if (i > 0)
                    opisywarunku.Append("; ");
                opisywarunku.Append(para.Kod).Append(": ").Append(para.Opis);
            }
            PoleRaportWyboru.Text = opisywarunku.ToString();

            // Each manager writes its columns into one named field of a subreport, as given by the
            // Pole properties at the end of the class.
            menNaglowki = new MenedzerKolumnRaportu(PoleMenNaglowki);
            menNumery = new MenedzerKolumnRaportu(PoleMenNumery);
            menFiltr = new MenedzerKolumnRaportu(PoleMenFiltr);
            menDetale = new MenedzerKolumnRaportu(PoleMenDetale);
            menSuma = new MenedzerKolumnRaportu(PoleMenSuma);

            Dictionary<string, int> skalowanieSzerokosciKolumn = null;
            string[] syKlnWgWyglądugrida = null;
            // Fixed grid columns and hidden or unbound ones are left out. A column without its own
            // width gets the grid's default size multiplied by the scaling width factor.
            if (siatka != null)
            {
                List<string> kolumnyWybraniegridzie = new List<string>();

                skalowanieSzerokosciKolumn = new Dictionary<string, int>();
                for (int icol = siatka.Cols.Fixed; icol < siatka.Cols.Count; icol++)
                {
                    var kol = siatka.Cols[icol];
                    if (kol.Visible && kol.DataIndex >= 0)
                    {
                        kolumnyWybraniegridzie.Add(kol.Name);
                        skalowanieSzerokosciKolumn.Add(kol.Name, kol.Width > 0 ? kol.Width : (int)(siatka.Cols.DefaultSize * siatka.WspolczynnikSkalowania.Width));
                    }
                }
                syKlnWgWyglądugrida = kolumnyWybraniegridzie.ToArray();
            }
            else
            {
                // Without a grid, widths fall back to 1 in the loop below.
                syKlnWgWyglądugrida = warunki.SyKolumn;
            }

            // The Lp column goes first in all four strips, so the loop skips CustLp to avoid
            // adding it twice.
            KolumnaStala kolLpNagl = new KolumnaStala("Lp", "Lp");
            kolLpNagl.MarginesLewo = 25;
            kolLpNagl.MarginesPrawo = 25;
            kolLpNagl.StylKolumny.Width = 50;
            menNaglowki.DodajKolumne(kolLpNagl);
            KolumnaStala kolLpNum = new KolumnaStala("Lp", "1");
            kolLpNum.StylKolumny.Width = 50;
            kolLpNum.Wyrownanie = FieldAlignEnum.RightMiddle;
            menNumery.DodajKolumne(kolLpNum);
            KolumnaStala kolLpFil = new KolumnaStala("Lp", "");
            kolLpFil.StylKolumny.Width = 50;
            menFiltr.DodajKolumne(kolLpFil);
            KolumnaWyliczana kolLpDet = new KolumnaWyliczana("CustLp", "CustLp");
            kolLpDet.MarginesLewo = 25;
            kolLpDet.MarginesPrawo = 25;
            kolLpDet.Wyrownanie = FieldAlignEnum.RightBottom;
            kolLpDet.StylKolumny.Width = 50;
            menDetale.DodajKolumne(kolLpDet);

            for (int i = 0; i < syKlnWgWyglądugrida.Length; i++)
            {
                string kol = syKlnWgWyglądugrida[i];
                if (kol == "CustLp")
                    continue;

                // Each column code needs a definition row, or row is null and the next line
                // throws. opisKolumn.Add also throws if two codes are equal after upper-casing.
                DSRaportyDefinicja.KPRaportyDefKolumnyRow row = dsDefinicja.KPRaportyDefKolumny.FindBySyKolumny(kol);
                opisKolumn.Add(kol.ToUpper(), row.OpisNaglowek);

                // The key always exists, because the dictionary and the column list are filled
                // from the same grid columns.
                var szerokoscKolumny = skalowanieSzerokosciKolumn != null ? skalowanieSzerokosciKolumn[kol] : 1; 

                KolumnaRaportu kolNagl = new KolumnaStala("nag" + kol, row.OpisNaglowek);

                if (cntrlWydruk.SyJezyka != "" && cntrlWydruk.SyJezyka.ToUpper() != "PL")
                {
                    KPRaportyDefKolumnyJez kpRaporty = KPRaportyDefKolumnyJez.DajObiekt(cntrlWydruk.SyJezyka, row.SyKolumny);
                    string opisKolumny = row.OpisNaglowek;
                    if (kpRaporty != null && kpRaporty.opisKolumny.Length > 0)
                        opisKolumny = kpRaporty.opisKolumny;
                    kolNagl = new KolumnaStala("nag" + kol, opisKolumny);
                }


                kolNagl.MarginesLewo = 25;
                kolNagl.MarginesPrawo = 25;
                kolNagl.StylKolumny.Width = szerokoscKolumny;
                menNaglowki.DodajKolumne(kolNagl);
                // The number label is one past the manager's current LiczbaKolumn, so numbers run
                // on after the Lp column's "1".
                KolumnaRaportu kolNum = new KolumnaStala("nr" + kol, (menNumery.LiczbaKolumn + 1).ToString());
                kolNum.Wyrownanie = FieldAlignEnum.RightMiddle;
                kolNum.StylKolumny.Width = szerokoscKolumny;
                menNumery.DodajKolumne(kolNum);
                // Filter cells use the upper-cased code, which matches the upper-cased codes
                // passed to FrmWydruk.
                KolumnaRaportu kolFil = new KolumnaWyliczana(kol.ToUpper(), kol.ToUpper());
                kolFil.Wyrownanie = FieldAlignEnum.RightMiddle;
                kolFil.StylKolumny.Width = szerokoscKolumny;
                menFiltr.DodajKolumne(kolFil);
                KolumnaRaportu kolDet = new KolumnaWyliczana(kol, kol);
                kolDet.MarginesLewo = 25;
                kolDet.MarginesPrawo = 25;
                kolDet.StylKolumny.Width = szerokoscKolumny;
                // The grid's display format is copied to the detail column unless it is "d".
                if (siatka != null)
                {
                    var kl = siatka.Cols[kol];
                    if (kl != null && kl.Format != "d")
                        kolDet.Format = kl.Format;                            
                }
                menDetale.DodajKolumne(kolDet);
            }

            // Needs menDetale fully built, since the total strip copies its columns and widths.
            StworzPodsumowanie(bds);

            // A second binding source keeps the caller's data, sort and filter but drops the
            // grand-total row, whose values appear in the total strip instead.
            BindingSource bdsRozszerzony = new BindingSource();
            bdsRozszerzony.DataSource = bds.DataSource;
            bdsRozszerzony.DataMember = bds.DataMember;
            bdsRozszerzony.Sort = bds.Sort;
            DSRaportyWydruk ds = (DSRaportyWydruk)bds.DataSource;
            // Example: an existing filter F becomes "(F) AND (C IS NULL OR C = false)", where C is
            // the grand-total flag column.
            string warunekSuma = ds.Dane.CustSumaCalkowitaColumn.ColumnName + " IS NULL OR " + ds.Dane.CustSumaCalkowitaColumn.ColumnName + " = false";
            if (!String.IsNullOrEmpty(bds.Filter))
            {
                bdsRozszerzony.Filter = "(" + bds.Filter + ") AND (" + warunekSuma + ")";
            }
            else
            {
                bdsRozszerzony.Filter = warunekSuma;
            }
            // Detail rows are read through this filtered view, not through bds.
            rptDetale.DataSource.Recordset = bdsRozszerzony;

            rptRaportWyboru.Font.Size = rptNaglowki.Font.Size;
            PoleRaportWyboru.Font.Size = PoleMenNaglowki.Font.Size;

            var skalowac = new SkalowanieRaportow();

            // Every subreport is fitted to the main report before the main report is fitted to the
            // page.
            skalowac.DostusujSzerokoscDoRaportu(rptDetale, cntrlWydruk.RaportGlowny);
            skalowac.DostusujSzerokoscDoRaportu(rptNaglowki, cntrlWydruk.RaportGlowny);
            skalowac.DostusujSzerokoscDoRaportu(rptNumeryKolumn, cntrlWydruk.RaportGlowny);
            skalowac.DostusujSzerokoscDoRaportu(rptTabelaFiltra, cntrlWydruk.RaportGlowny);
            skalowac.DostusujSzerokoscDoRaportu(rptRaportWyboru, cntrlWydruk.RaportGlowny);
            skalowac.DostusujSzerokoscDoStrony(cntrlWydruk.RaportGlowny);
            // The count comes from warunki.SyKolumn even when the grid decided which columns are
            // printed.
            if (warunki.SyKolumn.Length >= 9)
                skalowac.ObrocRaport(cntrlWydruk.RaportGlowny);

            if (warunki.SyKolumn.Length > 10)
            {
                var rozgrnKlnWspolczynnika = warunki.SyKolumn.Length - 10;
                var paramSkalowania = new ParametrySkalowania();
                paramSkalowania.SkalujCzcionke = true;
                paramSkalowania.SkalujWPionie = true;
                paramSkalowania.SkalowacPodraporty = true;
                // The scale drops by 0.1 for every started group of four columns above ten, and
                // never goes below 0.3. Examples: 11 to 14 columns give 0.9, 15 gives 0.8, 38 or
                // more give 0.3.
                paramSkalowania.WspolczynnikSkalowania = Math.Max(0.3, 1d - 0.1 * (int)Math.Ceiling(rozgrnKlnWspolczynnika / 4d));
                skalowac.SkalujRaport(cntrlWydruk.RaportGlowny, paramSkalowania);
            }

            cntrlWydruk.PokazSlownik();
        }

        /// <summary>
        /// Builds the total strip from menDetale. Leading identity columns (Lp, number, names,
        /// short name) are merged into one cell with the person and FTE counts. Every later column
        /// gets the value from the row flagged CustSumaCalkowita, or stays empty.
        /// </summary>
        private void StworzPodsumowanie(BindingSource bds)
        {
            WymiarEtatu wymCalkowity;
            int iloscOsob;

            cntrl.DajSumeIloscOsobIloscEtatow(bds, out iloscOsob, out wymCalkowity);
            DSRaportyWydruk ds = (DSRaportyWydruk)bds.DataSource;

            // With no grand-total row, every sum cell except the counts cell is empty.
            DSRaportyWydruk.DaneRow daneSuma = ds.Dane.Where(w => !w.IsCustSumaCalkowitaNull() && w.CustSumaCalkowita).FirstOrDefault();

            float laczSzerokscKolNieWyswietlanych = 0;
            bool czyWypelnionoKolumneStala = false;

            // Example: CustLp width 50, R1Nazwisko width 120 and a pay column width 80 give a
            // counts cell of width 170 and a pay sum cell of width 80.
            foreach (KolumnaRaportu kolDetale in menDetale.Kolumny)
            {
                if (!czyWypelnionoKolumneStala && 
                    (kolDetale.TrescKolumny == ds.Dane.CustLpColumn.ColumnName 
                    || kolDetale.TrescKolumny == ds.Dane.R1NrEwidColumn.ColumnName
                    || kolDetale.TrescKolumny == ds.Dane.R1Imie1Column.ColumnName
                    || kolDetale.TrescKolumny == ds.Dane.R1Imie2Column.ColumnName
                    || kolDetale.TrescKolumny == ds.Dane.R1NazwiskoColumn.ColumnName
                    || kolDetale.TrescKolumny == ds.Dane.R1NazwaSkrColumn.ColumnName))
                {
                    laczSzerokscKolNieWyswietlanych += kolDetale.StylKolumny.Width;
                    continue;
                }

                // Identity columns that come after the first other column get ordinary sum cells.
                if (!czyWypelnionoKolumneStala)
                {
                    czyWypelnionoKolumneStala = true;
                    KolumnaRaportu kolStala = new KolumnaStala("sumStala", "Osób: " + iloscOsob.ToString() + ", Etatów: " + wymCalkowity.DecimalEtat.ToString("0.0000"));
                    // The counts text uses the current culture, e.g. 3 persons and 2.5 FTE print
                    // as "Osób: 3, Etatów: 2.5000" or with a comma.
                    kolStala.StylKolumny = new System.Windows.Forms.ColumnStyle(kolDetale.StylKolumny.SizeType, laczSzerokscKolNieWyswietlanych);
                    menSuma.DodajKolumne(kolStala);
                }

                KolumnaRaportu kol;
                // The value is looked up by TrescKolumny, so it must name a column of the Dane
                // table.
                if (daneSuma != null && !daneSuma.IsNull(kolDetale.TrescKolumny))
                {
                    object daneSumy = daneSuma[kolDetale.TrescKolumny];
                    String sDaneSumy;
                    // The column format is applied only to decimal values; anything else uses
                    // plain ToString.
                    if (!String.IsNullOrEmpty(kolDetale.Format) && daneSumy is decimal)
                        sDaneSumy = ((decimal)daneSumy).ToString(kolDetale.Format);
                    else
                        sDaneSumy = daneSumy.ToString();

                    kol = new KolumnaStala("sum" + kolDetale.TrescKolumny, sDaneSumy);
                }
                else
                {
                    kol = new KolumnaStala("sum" + kolDetale.TrescKolumny, "");
                }

                // Each sum cell copies the detail cell's width, alignment and margins so the two
                // strips line up.
                kol.StylKolumny = new ColumnStyle(kolDetale.StylKolumny.SizeType, kolDetale.StylKolumny.Width);
                kol.Wyrownanie = kolDetale.Wyrownanie;
                kol.MarginesDol = kolDetale.MarginesDol;
                kol.MarginesGora = kolDetale.MarginesGora;
                kol.MarginesLewo = kolDetale.MarginesLewo;
                kol.MarginesPrawo = kolDetale.MarginesPrawo;

                menSuma.DodajKolumne(kol);
            }

            // When every detail column is an identity column, the loop never adds the counts cell,
            // so it is added here spanning their whole width.
            if (!czyWypelnionoKolumneStala && menDetale.Kolumny.Count() > 0)
            {
                czyWypelnionoKolumneStala = true;
                KolumnaRaportu kolStala = new KolumnaStala("sumStala", "Osób: " + iloscOsob.ToString() + ", Etatów: " + wymCalkowity.DecimalEtat.ToString("0.0000"));
                kolStala.StylKolumny = new System.Windows.Forms.ColumnStyle(menDetale.Kolumny.First().StylKolumny.SizeType, laczSzerokscKolNieWyswietlanych);
                menSuma.DodajKolumne(kolStala);
            }
        }

        /// <summary>
        /// Runs as the detail section renders and uses the manager's current row index to reach the
        /// rows before and after it.
        /// </summary>
        private void rptDetale_StartSection(object sender, ReportEventArgs e)
        {
            // Past the last row there is no data to style.
            if (menDetale.BiezacyIndexWiersza >= menDetale.LiczbaWszystkichWierszy)
                return;

            // The row behind each DataRowView is a typed Dane row, because the view comes from the
            // Dane table.
            DSRaportyWydruk.DaneRow daneBiezacegoWiersza = (DSRaportyWydruk.DaneRow)((DataRowView)menDetale.BiezaceDaneWiersza).Row;

            DSRaportyWydruk.DaneRow daneNastepnegoWiersza = null;
            if (menDetale.BiezacyIndexWiersza < menDetale.LiczbaWszystkichWierszy - 1)
                daneNastepnegoWiersza = (DSRaportyWydruk.DaneRow)((DataRowView)menDetale.DajDaneDlaWiersza(menDetale.BiezacyIndexWiersza + 1)).Row;

            DSRaportyWydruk.DaneRow daneOstatniegoWiersza = null;
            if (menDetale.BiezacyIndexWiersza > 0)
                daneOstatniegoWiersza = (DSRaportyWydruk.DaneRow)((DataRowView)menDetale.DajDaneDlaWiersza(menDetale.BiezacyIndexWiersza - 1)).Row;

            // The bottom line is drawn after the last row and wherever the next row has a
            // different NrEwid, contract type or contract number. Null type and number count as
            // "".
            bool liniaDolna;
            if (daneNastepnegoWiersza == null)
            {
                liniaDolna = true;
            }
            else
            {
                string t1 = daneBiezacegoWiersza.IsRobTypUmowyNull() ? "" : daneBiezacegoWiersza.RobTypUmowy;
                string n1 = daneBiezacegoWiersza.IsRobNrUmowyNull() ? "" : daneBiezacegoWiersza.RobNrUmowy;
                string t2 = daneNastepnegoWiersza.IsRobTypUmowyNull() ? "" : daneNastepnegoWiersza.RobTypUmowy;
                string n2 = daneNastepnegoWiersza.IsRobNrUmowyNull() ? "" : daneNastepnegoWiersza.RobNrUmowy;
                if (daneBiezacegoWiersza.RobNrEwid != daneNastepnegoWiersza.RobNrEwid || n1 != n2 || t1 != t2)
                    liniaDolna = true;
                else
                    liniaDolna = false;


            }

            PoleDetaleLiniaDol.Visible = liniaDolna;
            bool podsumowanie;

            // Rows flagged CustWierszSumy print bold in every detail column.
            if (!daneBiezacegoWiersza.IsCustWierszSumyNull() && daneBiezacegoWiersza.CustWierszSumy)
                podsumowanie = true;
            else
                podsumowanie = false;

            foreach (KolumnaRaportu kolDetale in menDetale.Kolumny)
            {
                kolDetale.Czcionka.Bold = podsumowanie;
            }

            // Repeated values are blanked only from the second row on; on the first row the
            // Widoczna flags are not set here.
            if (daneOstatniegoWiersza != null)
            {
                foreach (KolumnaRaportu kolDetale in menDetale.Kolumny)
                {

                    string kol = kolDetale.NazwaKolumny;
                    bool widoczna = true;

                    // Summed columns are always shown unless they are listed as belonging directly
                    // to the contract, and group-component columns are always shown. A cell is
                    // blanked when the previous row is not a sum row, has the same contract and
                    // holds an equal non-null value.
                    if (Array.BinarySearch(kolumnyKtoreSumowac, kol) < 0 || cntrl.KolumnyBezposrednioPrzyUmowie.Contains(kol))
                    {
                        if (!cntrl.KolumnyGrupySkladniki.Contains(kol))
                        {
                            if (daneOstatniegoWiersza.IsCustWierszSumyNull() || !daneOstatniegoWiersza.CustWierszSumy)
                            {
                                string t1 = daneBiezacegoWiersza.IsRobTypUmowyNull() ? "" : daneBiezacegoWiersza.RobTypUmowy;
                                string n1 = daneBiezacegoWiersza.IsRobNrUmowyNull() ? "" : daneBiezacegoWiersza.RobNrUmowy;
                                string t2 = daneOstatniegoWiersza.IsRobTypUmowyNull() ? "" : daneOstatniegoWiersza.RobTypUmowy;
                                string n2 = daneOstatniegoWiersza.IsRobNrUmowyNull() ? "" : daneOstatniegoWiersza.RobNrUmowy;
                                if (daneBiezacegoWiersza.RobNrEwid == daneOstatniegoWiersza.RobNrEwid && n1 == n2 && t1 == t2 && !daneBiezacegoWiersza.IsNull(kol) && !daneOstatniegoWiersza.IsNull(kol)
                                    && daneBiezacegoWiersza[kol].Equals(daneOstatniegoWiersza[kol])
                                    )
                                {
                                    widoczna = false;
                                }
                            }
                        }
                    }
                    
                    // Applied to the column for this row only; the next section recomputes it.
                    kolDetale.Widoczna = widoczna;
                }

            }
        }

        /// <summary>
        /// Looks up named fields in the subreport definitions loaded by InitializeComponent.
        /// </summary>
        private Field PoleTytulRaportu
        {
            get { return rptRaportWyboru.Fields["txtTytulRaportu"]; }
        }

        private Field PoleRaportWyboru
        {
            get { return rptRaportWyboru.Fields["txtRaportWyboru"]; }
        }

        private Field PoleMenNaglowki
        {
            get { return rptNaglowki.Fields["menNaglowki"]; }
        }

        private Field PoleMenNumery
        {
            get { return rptNumeryKolumn.Fields["menNumery"]; }
        }

        private Field PoleMenFiltr
        {
            get { return rptTabelaFiltra.Fields["menFiltr"]; }
        }

        private Field PoleMenDetale
        {
            get { return rptDetale.Fields["menDetale"]; }
        }

        /// <summary>
        /// The total strip and the bottom line are fields of the detail subreport, next to
        /// menDetale.
        /// </summary>
        private Field PoleMenSuma
        {
            get { return rptDetale.Fields["menSuma"]; }
        }

        private Field PoleDetaleLiniaDol
        {
            get { return rptDetale.Fields["lnLiniaDol"]; }
        }
    }
}
