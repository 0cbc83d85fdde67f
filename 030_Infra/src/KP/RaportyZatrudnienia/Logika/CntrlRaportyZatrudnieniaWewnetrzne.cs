/*
 * Builds and shows a monthly report of employees moving between organisational cells.
 * PokazRuchZatrudnieniaWewnetrzny passes this controller to a modal conditions form.
 * DajDanePoczatkowe supplies default conditions and allowed choices. GenerujDaneWydruku turns
 * history rows from the data layer into paired movement records, and PokazRaportMiesieczny hands
 * those records to the report viewer. The data-access object, the permission checker and the
 * Uprawnienia instance are shared by these calls, and a generated record is kept only if the
 * current login may select its cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;

using Infra.KP.RaportyZatrudnienia.DostepDoDanych;
using Infra.KP.RaportyZatrudnienia.Model;
using Infra.GarmeTor.XKP;
using Infra.KP.RaportyZatrudnienia.Widok;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System.Windows.Forms;
namespace Infra.KP.RaportyZatrudnienia.Logika
{
    using XOkresy = Infra.GarmeTor.XOkresy;

    [InfraExecutable("Infra", "Raporoty zatrudnienia wewnetrzne FENLANIX")]
    [DbVersion(1,55)]
    public class CntrlRaportyZatrudnieniaWewnetrzne
    {
        /// <summary>
        /// Set by either constructor; its login is used in permission checks, and it is passed to
        /// the report viewer.
        /// </summary>
        private Uprawnienia upr;
        private IRaportyZatrudnieniaDane bazaDanych;
        private ICntrlXSlowOperator cntrlOperator;

        public CntrlRaportyZatrudnieniaWewnetrzne(Uprawnienia upr)
        {
            this.upr = upr;
            // Default wiring: a data layer on the connection taken from the permissions object and
            // a permission checker for the same user. The second constructor lets callers inject
            // both instead.
            bazaDanych = new RaportyZatrudnieniaDane(upr.DajDostepBd());
            cntrlOperator = new CntrlXSlowOperator(upr);
        }

        /// <summary>
        /// Konstruktor z podanym dostepem do danych i operatorem
        /// </summary>
        public CntrlRaportyZatrudnieniaWewnetrzne(Uprawnienia upr,IRaportyZatrudnieniaDane bazaDanych, ICntrlXSlowOperator cntrlOperator)
        {
            this.upr = upr;
            this.bazaDanych = bazaDanych;
            this.cntrlOperator = cntrlOperator;      
        }

        /// <summary>
        /// Returns a new controller on every call; nothing is cached.
        /// </summary>
        public static CntrlRaportyZatrudnieniaWewnetrzne DajUchwyt(Uprawnienia upr)
        {
            return new CntrlRaportyZatrudnieniaWewnetrzne(upr);                
        }

        [InfraExecutable("FENLANIX", "Raporty zatrudnienia wewnętrzne w miesiącu - FENLANIX")]
        [InfraPerm("HR", "PULPITM", "STATYS")]
        public void PokazRuchZatrudnieniaWewnetrzny()
        {
            // The form receives this controller, the permissions and the company period, and is
            // shown modally, so the method returns only after it closes.
            FrmKPWewRaportMiesiecznyWarunki frm = new FrmKPWewRaportMiesiecznyWarunki(this, upr, CntrlXOkresy.okresFirmy);
            frm.ShowDialog();
        }

        internal void DajDanePoczatkowe(out WewRaportMiesiecznyWarunki warunki, out TypUmowyOPraceEnum[] dopuszczalneGrupyUmow,
            out StatusUmowyEnum[] dopuszczalneStatusy)
        {
            XOkresy o = CntrlXOkresy.okresFirmy;
            DateTime hlp = DateTime.Now;
            DateTime poczatek = new DateTime(hlp.Year,hlp.Month,1);
            // Defaults to the current month if its first day falls within the company period;
            // otherwise to the month in which the period starts, e.g. a period beginning on the
            // 15th of some month yields that month.
            if (!(o.dataOd <= poczatek && poczatek <= o.dataDo))
            {
                poczatek = new DateTime(o.dataOd.Year, o.dataOd.Month, 1);
            }

            warunki = new WewRaportMiesiecznyWarunki();
                warunki.Miesiac = poczatek.Month;
                warunki.Rok = poczatek.Year;
                warunki.GrupaUmow = TypUmowyOPraceEnum.Wszystkie;
                warunki.PoziomySum = PoziomSumEnum.Symbol;
                warunki.StatusOsob = StatusUmowyEnum.Wszystkie;
                warunki.WariantRaportu = WariantRaportuEnum.BilansOsob;

            // Only these statuses and contract groups are offered as choices.
            dopuszczalneStatusy = new StatusUmowyEnum[] { StatusUmowyEnum.Wszystkie, StatusUmowyEnum.Aktywne, 
                StatusUmowyEnum.Zakończone, StatusUmowyEnum.Nowe, StatusUmowyEnum.WylaczoneZListyRejestrow 
            };
            dopuszczalneGrupyUmow = new TypUmowyOPraceEnum[] { TypUmowyOPraceEnum.Wszystkie, TypUmowyOPraceEnum.UmowyOPrace };
        }
         

             
        public bool CzyWarunkiZgodne(int poprzedniRok, int poprzedniMiesiac, TypUmowyOPraceEnum poprzedniaGrupaUmow, 
            WewRaportMiesiecznyWarunki warunki)
        {
            // Only year, month and contract group are compared; status, summing level and variant
            // are ignored, and the first three are what the data query in GenerujDaneWydruku
            // takes.
            return poprzedniRok == warunki.Rok && poprzedniMiesiac == warunki.Miesiac && poprzedniaGrupaUmow == warunki.GrupaUmow;
        }

        public WewRuchZatrudnienia[] GenerujDaneWydruku(WewRaportMiesiecznyWarunki warunki)
        {
            List<WewRuchZatrudnienia> lista = new List<WewRuchZatrudnienia>();
            DateTime dataOd = new DateTime(warunki.Rok, warunki.Miesiac, 1);
            DSWewRuchZatrMies tabela = bazaDanych.DajDSWewRuchZatrMies(warunki.Rok, warunki.Miesiac, warunki.GrupaUmow, XKPConst.SymbolXNagObEw, XKPConst.SymbolSlKOrg);
            string numerKlucza = string.Empty;
            DSWewRuchZatrMies.KPKHPRow poprzedniRow=null;
            DateTime dataPoprzedniegoRuchu = DateTime.Now;
            foreach (DSWewRuchZatrMies.KPKHPRow rowRuchu in tabela.KPKHP)
            {
                // Rows are grouped by contract type plus record number. A key change restarts the
                // tracking, so the grouping relies on rows of one key arriving consecutively.
                string nowyKlucz = rowRuchu.TypUmowy + @"//" + rowRuchu.NrEwid;
                if (numerKlucza != nowyKlucz)
                {
                    numerKlucza = nowyKlucz;
                    poprzedniRow = rowRuchu;
                    dataPoprzedniegoRuchu = poprzedniRow.DataZmiany;
                }
                else if (poprzedniRow.DataZmiany < dataOd)
                {
                    // Skipped while the remembered row predates the month start. The remembered
                    // row changes only on a cell change, which this skip prevents, so every
                    // further row of that key is then skipped too.
                    continue;
                }
                // A cell different from the remembered row's produces a +1 G record and a -1 H
                // record, both dated at the remembered row. E.g. rows with cell 10 on the 3rd,
                // cell 10 on the 12th and cell 20 on the 20th give nothing for the second row; the
                // third gives G10 and H20 dated the 3rd, and then becomes the remembered row.
                if (rowRuchu.Komorka != poprzedniRow.Komorka)
                {
                    // The older row is passed as the first argument, which both builders bind to
                    // biezacyRow.
                    lista.Add(StworzRuchTypuG(poprzedniRow, rowRuchu, dataPoprzedniegoRuchu));
                    lista.Add(StworzRuchTypuH(poprzedniRow, rowRuchu,dataPoprzedniegoRuchu));                    
                    poprzedniRow = rowRuchu;
                    dataPoprzedniegoRuchu = rowRuchu.DataZmiany;
                }
            }
            // Filtering happens after all records are built, checking each one against the first
            // day of the month.
            UsunKomorkiBezUprawnien(dataOd, lista);

            return lista.ToArray();
        }

        public void PokazRaportMiesieczny(WewRuchZatrudnienia[] ruch,WewRaportMiesiecznyWarunki warunki,IWin32Window oknoRodzica)
        {
            // The viewer receives the permissions and this controller along with the records.
            RptWewRaportMiesieczny drukuj = new RptWewRaportMiesieczny(upr,this);
            drukuj.PokazRaport(ruch, warunki, oknoRodzica);

        }

        /// <summary>
        /// Builds the +1 record: code G plus the first argument's cell, and direction set to the
        /// second argument's cell. Personal data, contract, status, post size and Komorka all come
        /// from the first argument.
        /// </summary>
        private WewRuchZatrudnienia StworzRuchTypuG(DSWewRuchZatrMies.KPKHPRow biezacyRow, DSWewRuchZatrMies.KPKHPRow poprzedniRow,
                                            DateTime dataZmiany)
        {
            WewRuchZatrudnienia z = new WewRuchZatrudnienia()
            {
                NrEwid = biezacyRow.NrEwid,
                DataZmiany = dataZmiany,
                NazwiskoImiona = String.Format("{0} {1} {2}", biezacyRow.XKOPNazwisko, biezacyRow.XKOPImie1, biezacyRow.XKOPImie2).Trim(),
                Plec = (biezacyRow.XKOPPlec == @"M") ? PlecEnum.Mezczyzna : PlecEnum.Kobieta,
                KodZmiany = @"G" + biezacyRow.Komorka,
                KierunekZmiany = poprzedniRow.Komorka,
                OpisZmiany1 = String.Format("{0} {1}", biezacyRow.Komorka, biezacyRow.KPSlKOrgNazwa).Trim(),
                OpisZmiany2 = String.Format("{0} {1}", poprzedniRow.Komorka, poprzedniRow.KPSlKOrgNazwa).Trim(),
                TypUmowy = biezacyRow.TypUmowy,
                NrUmowy = biezacyRow.NrUmowy,
                Licznik = 1,
                Status = biezacyRow.KPSlUmowyStatusZatrud,                
            };
            // The Etat text is parsed by WymiarEtatu and stored as a decimal.
            WymiarEtatu hlp = new WymiarEtatu().FromString00L00M(biezacyRow.Etat);
            z.Etat = hlp.DecimalEtat;
            z.Komorka = biezacyRow.Komorka;
            return z;
        }

        /// <summary>
        /// Builds the -1 record: code H plus the second argument's cell, and direction set to the
        /// first argument's cell. Personal data, contract and status come from the first argument,
        /// but post size and Komorka come from the second.
        /// </summary>
        private WewRuchZatrudnienia StworzRuchTypuH(DSWewRuchZatrMies.KPKHPRow biezacyRow, DSWewRuchZatrMies.KPKHPRow poprzedniRow,
                                            DateTime dataZmiany)
        {
            WewRuchZatrudnienia z = new WewRuchZatrudnienia()
            {
                NrEwid = biezacyRow.NrEwid,
                DataZmiany = dataZmiany,
                NazwiskoImiona = String.Format("{0} {1} {2}", biezacyRow.XKOPNazwisko, biezacyRow.XKOPImie1, biezacyRow.XKOPImie2).Trim(),
                Plec = (biezacyRow.XKOPPlec == @"M") ? PlecEnum.Mezczyzna : PlecEnum.Kobieta,
                KodZmiany = @"H" + poprzedniRow.Komorka,
                KierunekZmiany = biezacyRow.Komorka,
                OpisZmiany1 = String.Format("{0} {1}", poprzedniRow.Komorka, poprzedniRow.KPSlKOrgNazwa).Trim(),
                OpisZmiany2 = String.Format("{0} {1}", biezacyRow.Komorka, biezacyRow.KPSlKOrgNazwa).Trim(),
                TypUmowy = biezacyRow.TypUmowy,
                NrUmowy = biezacyRow.NrUmowy,
                Licznik = -1,
                Status = biezacyRow.KPSlUmowyStatusZatrud,  
            };

            WymiarEtatu hlp = new WymiarEtatu().FromString00L00M(poprzedniRow.Etat);
            z.Etat = hlp.DecimalEtat;
            z.Komorka = poprzedniRow.Komorka;
            return z;
        }

        /// <summary>
        /// Removes in place each record whose cell the login may not choose, checking each record's
        /// cell as of dataOd.
        /// </summary>
        private void UsunKomorkiBezUprawnien(DateTime dataOd, List<WewRuchZatrudnienia> listaZdarzen)
        {
            int i = 0;
            while (i < listaZdarzen.Count)
            {
                WewRuchZatrudnienia z = listaZdarzen[i];
                if (!cntrlOperator.CzyUprawniony("KPSLKORG", XKPConst.SymbolSlKOrg, upr.Login,
                    "Wybor", z.Komorka, dataOd))
                {
                    // The index is not advanced after RemoveAt, since the next record has shifted
                    // into position i.
                    listaZdarzen.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }

        }
    }
}
