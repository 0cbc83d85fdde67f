/*
 * Builds the monthly hires and terminations reports, either as named lists of staff changes or as
 * statistical summaries. Two permission-guarded entry points open a conditions form and hand it
 * this controller and the company period; the form's defaults and lists come from
 * DajDanePoczatkowe and DajDopuszczalneStatusy. Named rows are fetched through
 * CntrlRaportyZatrudnienia with the shared data access object, kept only for change kinds A/B
 * (hires) or C/D (terminations), and then dropped where the operator may not choose the row's
 * unit. Statistics are built from those rows by grouping them under a text key of change code,
 * unit and status and counting full-time and other staff by sex. Finished data goes to a new
 * report object for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.RaportyZatrudnienia.DostepDoDanych;
using Infra.KP.RaportyZatrudnienia.Model;
using Infra.KP.RaportyZatrudnienia.Widok;
using Infra.KP.Slowniki;
using Infra.KP.Wspolne.Logika;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;

namespace Infra.KP.RaportyZatrudnienia.Logika
{
    using XKP = Infra.GarmeTor.XKP;
    using XOkresy = Infra.GarmeTor.XOkresy;
	[InfraExecutable("Infra", "Raporoty zatrudnienia o przyjęciach i zwolnieniach FENLANIX")]
    [DbVersion(1, 55)]
	public class CntrlRaportyZatrudnieniaPrzyjZwol
	{
        /// <summary>
        /// Permission set; used for access checks here and passed on to the form, the report
        /// objects and the delegated controller.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Data access for the per-row statistical lookups; the same instance is handed to
        /// CntrlRaportyZatrudnienia, so the named rows and the statistics read from one source.
        /// </summary>
        IRaportyZatrudnieniaDane bazaDanych;
        /// <summary>
        /// Supplies the organisational units dictionary and the per-unit permission checks used to
        /// filter both the unit list and the report rows.
        /// </summary>
        ICntrlKPWspolne cntrlWspolne;

        /// <summary>
        /// Builds its own dependencies: data access from the database connection that upr provides,
        /// and the shared HR controller from the same upr.
        /// </summary>
        public CntrlRaportyZatrudnieniaPrzyjZwol(Uprawnienia upr)
        {
            this.upr = upr;
            bazaDanych = new RaportyZatrudnieniaDane(upr.DajDostepBd());
            cntrlWspolne = new CntrlKPWspolne(upr);
        }

        /// <summary>
        /// Takes every dependency from the caller, so the data source and the permission checks can
        /// be replaced as a whole.
        /// </summary>
        public CntrlRaportyZatrudnieniaPrzyjZwol(Uprawnienia upr, IRaportyZatrudnieniaDane bazaDanych, ICntrlKPWspolne cntrlWspolne)
        {
            this.upr = upr;
            this.bazaDanych = bazaDanych;
            this.cntrlWspolne = cntrlWspolne;
        }
 
        /// <summary>
        /// Static factory; returns a new instance with default dependencies on each call, so no
        /// state is shared between callers.
        /// </summary>
        public static CntrlRaportyZatrudnieniaPrzyjZwol DajUchwyt(Uprawnienia upr)
        {
            return new CntrlRaportyZatrudnieniaPrzyjZwol(upr);
        }
 
        [InfraExecutable("FENLANIX", "Raporty zatrudnienia o przyjęciach w miesiącu - FENLANIX")]
        [InfraPerm("HR", "PULPITM", "STATYS")]
        public void PokazRuchZatrudnieniaPrzyjecia()
        {
            // The permission is checked again at run time. Without it the form opens: the operator
            // gets the standard no-permission dialog and the method returns.
            if (!upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // The form receives this controller, so it can call back for defaults, row generation
            // and display, and the company period for the dates it offers.
            FrmKPPrzyjZwolRaportMiesiecznyWarunki frm = new FrmKPPrzyjZwolRaportMiesiecznyWarunki(this, upr, CntrlXOkresy.okresFirmy);
            frm.PokazPrzyjecia(null);
        }

        [InfraExecutable("FENLANIX", "Raporty zatrudnienia o zwolnieniach w miesiącu - FENLANIX")]
        [InfraPerm("HR", "PULPITM", "STATYS")]
        public void PokazRuchZatrudnieniaZwolnienia()
        {
            // Same run-time check as the hires entry point; both reports need the same HR
            // permission.
            if (!upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            FrmKPPrzyjZwolRaportMiesiecznyWarunki frm = new FrmKPPrzyjZwolRaportMiesiecznyWarunki(this, upr,CntrlXOkresy.okresFirmy);
            frm.PokazZwolnienia(null);
        }

        /// <summary>
        /// Fills the starting state of the conditions form: default conditions, the allowed
        /// contract types, statuses and criteria, and the units the operator may pick, with a
        /// catch-all entry first.
        /// </summary>
        public void DajDanePoczatkowe(out PrzyjZwolRaportMiesiecznyWarunki warunki, out XKP.StrukturyDanychKP.TypUmowyEnum[] typyUmow,
            out XKP.StrukturyDanychKP.StatusUmowyEnum[] statusyUmowy, out KryteriaStatystyczneEnum[] kryteriaStatystyczne,
            out KPSlKOrg[] komorki)
        {
            // The default month is the first day of the current month, but only if that day lies
            // within the company period.
            XOkresy okresFirmy = CntrlXOkresy.okresFirmy;
            DateTime dataTerazMiesiac = DateTime.Now;
            DateTime dataTerazMiesiacDomyslny = new DateTime(dataTerazMiesiac.Year, dataTerazMiesiac.Month, 1);
            // If the current month start lies outside the period, the month of the period start is
            // used instead. This also applies when today is after the period end. Example: period
            // starting 20th of December with today before it gives the 1st of that December.
            if ((okresFirmy.dataOd > dataTerazMiesiacDomyslny) || (dataTerazMiesiacDomyslny > okresFirmy.dataDo))
                dataTerazMiesiacDomyslny = new DateTime(okresFirmy.dataOd.Year, okresFirmy.dataOd.Month, 1);

            warunki = new PrzyjZwolRaportMiesiecznyWarunki();
            warunki.Miesiac = dataTerazMiesiacDomyslny.Month;
            warunki.Rok = dataTerazMiesiacDomyslny.Year;
            warunki.KomorkaOrganizacyjna = null;
            warunki.KryteriumStatystyczne = KryteriaStatystyczneEnum.RodzajStanowiskaPracy;
            warunki.PoziomySum = XKP.StrukturyDanychKP.PoziomSumEnum.BrakSum;
            warunki.RodzajZatrudnienia = XKP.StrukturyDanychKP.TypUmowyEnum.UmowaOPrace;
            warunki.StatusOsob = XKP.StrukturyDanychKP.StatusUmowyEnum.Aktywne;
            warunki.WariantRaportu = XKP.StrukturyDanychKP.WariantRaportuEnum.Imienny;
            warunki.KomorkaOrganizacyjna = string.Empty;

            // The unit list is first filled from the dictionary, then trimmed in place by
            // permission as of the default month, not the month later chosen on the form.
            List<KPSlKOrg> komorkiAdd = new List<KPSlKOrg>();
            komorkiAdd.AddRange(cntrlWspolne.DajKomorkiOrganizacyjne(XKPConst.SymbolSlKOrg));
            cntrlWspolne.UsunKomorkiBezUprawnien(XKPConst.SymbolSlKOrg, dataTerazMiesiacDomyslny, komorkiAdd);
            // Pseudo-unit with an empty code and the label "Wszystkie". It is inserted at index 0
            // so it heads the list; its empty code matches the empty KomorkaOrganizacyjna in the
            // defaults.
            KPSlKOrg wszystkieWidoczne = new KPSlKOrg(string.Empty, string.Empty, "Wszystkie", "Wszystkie", string.Empty, DateTime.Now, DateTime.Now, string.Empty, DateTime.Now);
            komorkiAdd.Insert(0, wszystkieWidoczne);

            // Only these two contract types are offered, matching the only two that
            // DajDopuszczalneStatusy accepts without throwing.
            typyUmow = new XKP.StrukturyDanychKP.TypUmowyEnum[] { XKP.StrukturyDanychKP.TypUmowyEnum.UmowaOPrace, XKP.StrukturyDanychKP.TypUmowyEnum.UmowaCywilnoprawna };
            // Statuses follow the default type UmowaOPrace; if the form changes the type, it can
            // call DajDopuszczalneStatusy again.
            statusyUmowy = DajDopuszczalneStatusy(warunki.RodzajZatrudnienia);
            // Every criterion except Brak is offered, with Wszystkie last;
            // GenerujDaneWydrukStatystyka also handles Brak, counting only the general groups.
            kryteriaStatystyczne = new KryteriaStatystyczneEnum[] {KryteriaStatystyczneEnum.RodzajStanowiskaPracy,
                KryteriaStatystyczneEnum.SystemPlacy,KryteriaStatystyczneEnum.StanowiskoPracy,KryteriaStatystyczneEnum.EmeryciRencisci,
                KryteriaStatystyczneEnum.Mlodociani,KryteriaStatystyczneEnum.StopienNiepelnosprawnosci, KryteriaStatystyczneEnum.KodWyksztalcenia,
                KryteriaStatystyczneEnum.KodZawodu, KryteriaStatystyczneEnum.Wszystkie};
            komorki = komorkiAdd.ToArray();
        }

        /// <summary>
        /// Maps a contract type to the statuses that can be chosen with it. Employment contracts
        /// get five statuses; civil-law contracts get the single UmowaCywilnoprawna status. Any
        /// other type throws ArgumentException rather than returning null.
        /// </summary>
        public XKP.StrukturyDanychKP.StatusUmowyEnum[] DajDopuszczalneStatusy(XKP.StrukturyDanychKP.TypUmowyEnum typUmowy)
        {
            XKP.StrukturyDanychKP.StatusUmowyEnum[] statusyUmowy = null;
            if (typUmowy == XKP.StrukturyDanychKP.TypUmowyEnum.UmowaOPrace)
            {
                statusyUmowy = new XKP.StrukturyDanychKP.StatusUmowyEnum[] { XKP.StrukturyDanychKP.StatusUmowyEnum.Aktywne,
                    XKP.StrukturyDanychKP.StatusUmowyEnum.Rozwiazane,XKP.StrukturyDanychKP.StatusUmowyEnum.Rozwiazanie, 
                    XKP.StrukturyDanychKP.StatusUmowyEnum.Wakat, XKP.StrukturyDanychKP.StatusUmowyEnum.Zawieszone };
            }
            else if (typUmowy == XKP.StrukturyDanychKP.TypUmowyEnum.UmowaCywilnoprawna)
            {
                statusyUmowy = new XKP.StrukturyDanychKP.StatusUmowyEnum[] { XKP.StrukturyDanychKP.StatusUmowyEnum.UmowaCywilnoprawna };
            }
            else
            {
                throw new ArgumentException("Niewłaściwy typ umowy: " + typUmowy.ToString() + ". Dopuszczalne wartości to: UmowaOPrace oraz UmowaCywilnoprawna.");
            }
            return statusyUmowy;
        }

        /// <summary>
        /// True only when year, month and employment type all equal the current conditions; status,
        /// variant, unit and criterion are not compared.
        /// </summary>
        public bool CzyWarunkiZgodneImienny(int poprzedniRok, int poprzedniMiesiac, XKP.StrukturyDanychKP.TypUmowyEnum poprzedniRodzajZatrudnienia,
            PrzyjZwolRaportMiesiecznyWarunki warunki)
        {
            return (poprzedniRok == warunki.Rok) && (poprzedniMiesiac == warunki.Miesiac) && (poprzedniRodzajZatrudnienia == warunki.RodzajZatrudnienia);
        }

        /// <summary>
        /// Adds the statistical criterion to the comparison made by CzyWarunkiZgodneImienny; all
        /// four values must match.
        /// </summary>
        public bool CzyWarunkiZgodneStat(int poprzedniRok, int poprzedniMiesiac, XKP.StrukturyDanychKP.TypUmowyEnum poprzedniRodzajZatrudnienia,
            KryteriaStatystyczneEnum poprzednieKryterium, PrzyjZwolRaportMiesiecznyWarunki warunki)
        {
            return CzyWarunkiZgodneImienny(poprzedniRok, poprzedniMiesiac, poprzedniRodzajZatrudnienia, warunki) && (poprzednieKryterium == warunki.KryteriumStatystyczne);
        }

        /// <summary>
        /// Hires: fetches every change for the month, keeps kinds A and B, then removes rows in
        /// units the operator cannot choose. The kind filter runs first, so the per-row permission
        /// checks run only on rows that stay.
        /// </summary>
        public RuchZatrudnienia[] GenerujDaneWydrukuImiennePrzyj(PrzyjZwolRaportMiesiecznyWarunki warunki)
        {
            // The DateTime constructor throws ArgumentOutOfRangeException if Miesiac is outside 1
            // to 12 or Rok is out of range.
            DateTime pierwszyDzienMiesiaca = new DateTime(warunki.Rok,warunki.Miesiac,1);
            List<RuchZatrudnienia> ruchZatrudnienia = new List<RuchZatrudnienia>(GenerujDaneWydrukuImienne(warunki));
            UsunRuchInnyNizAiB(ruchZatrudnienia);
            UsunKomorkiBezUprawnien(pierwszyDzienMiesiaca, ruchZatrudnienia);
            return ruchZatrudnienia.ToArray();
        }

        /// <summary>
        /// Terminations: same pipeline as the hires method, but keeps change kinds C and D.
        /// </summary>
        public RuchZatrudnienia[] GenerujDaneWydrukuImienneZwol(PrzyjZwolRaportMiesiecznyWarunki warunki)
        {
            DateTime pierwszyDzienMiesiaca = new DateTime(warunki.Rok, warunki.Miesiac, 1);
            List<RuchZatrudnienia> ruchZatrudnienia = new List<RuchZatrudnienia>(GenerujDaneWydrukuImienne(warunki));
            UsunRuchInnyNizCiD(ruchZatrudnienia);
            UsunKomorkiBezUprawnien(pierwszyDzienMiesiaca, ruchZatrudnienia);
            return ruchZatrudnienia.ToArray();
        }

        /// <summary>
        /// Each row always adds to its general group, code digit 0, and then, depending on the
        /// criterion, to one or all of the groups with digits 1 to 8. So under Wszystkie one row
        /// can be counted up to nine times, once per group type. Brak and unknown criteria give
        /// only the general groups.
        /// </summary>
        public StatRuchZatrudnienia[] GenerujDaneWydrukStatystyka(KryteriaStatystyczneEnum kryterium, RuchZatrudnienia[] ruchZatrudnienia)
        {
            Dictionary<string, StatRuchZatrudnienia> statystyka = new Dictionary<string, StatRuchZatrudnienia>();
            foreach (RuchZatrudnienia ruch in ruchZatrudnienia)
            {
                GenerujStatystykaOgolna(statystyka, ruch);
                switch (kryterium)
                {
                    case KryteriaStatystyczneEnum.Brak:
                        break;
                    case KryteriaStatystyczneEnum.RodzajStanowiskaPracy:
                        // Each criterion helper runs its own database query for the row, so
                        // Wszystkie costs eight queries per row.
                        GenerujStatystykaRodzajStanPrac(statystyka, ruch);
                        break;
                    case KryteriaStatystyczneEnum.SystemPlacy:
                        GenerujStatystykaSystemPlacy(statystyka, ruch);
                        break;
                    case KryteriaStatystyczneEnum.StanowiskoPracy:
                        GenerujStatystykaStanowiskoPracy(statystyka, ruch);
                        break;
                    case KryteriaStatystyczneEnum.EmeryciRencisci:
                        GenerujStatystykaEmeryciRencisci(statystyka, ruch);
                        break;
                    case KryteriaStatystyczneEnum.Mlodociani:
                        GenerujStatystykaMlodociani(statystyka, ruch);
                        break;
                    case KryteriaStatystyczneEnum.StopienNiepelnosprawnosci:
                        GenerujStatystykaStopNiepelnospraw(statystyka, ruch);
                        break;
                    case KryteriaStatystyczneEnum.KodWyksztalcenia:
                        GenerujStatystykaKodWykszt(statystyka, ruch);
                        break;
                    case KryteriaStatystyczneEnum.KodZawodu:
                        GenerujStatystykaKodZawodu(statystyka, ruch);
                        break;
                    case KryteriaStatystyczneEnum.Wszystkie:
                        GenerujStatystykaRodzajStanPrac(statystyka, ruch);
                        GenerujStatystykaSystemPlacy(statystyka, ruch);
                        GenerujStatystykaStanowiskoPracy(statystyka, ruch);
                        GenerujStatystykaEmeryciRencisci(statystyka, ruch);
                        GenerujStatystykaMlodociani(statystyka, ruch);
                        GenerujStatystykaStopNiepelnospraw(statystyka, ruch);
                        GenerujStatystykaKodWykszt(statystyka, ruch);
                        GenerujStatystykaKodZawodu(statystyka, ruch);
                        break;
                    default:
                        break;
                }
            }
            // Groups are returned in dictionary enumeration order; no sorting is applied here.
            StatRuchZatrudnienia[] wynik = new StatRuchZatrudnienia[statystyka.Values.Count];
            statystyka.Values.CopyTo(wynik, 0);
            return wynik;
        }

        /// <summary>
        /// A new report object is built for each display, with this controller and upr; the four
        /// display methods differ only in the report method they call.
        /// </summary>
        public void PokazRaportMiesiecznyStatystykaPrzyj(StatRuchZatrudnienia[] ruch, PrzyjZwolRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica)
        {
            RptPrzyjZwolRaportMiesieczny rpt = new RptPrzyjZwolRaportMiesieczny(upr, this);
            rpt.PokazRaportStatystykaPrzyj(ruch, warunki, oknoRodzica);
        }

        public void PokazRaportMiesiecznyImiennyPrzyj(RuchZatrudnienia[] ruch, PrzyjZwolRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica)
        {
            RptPrzyjZwolRaportMiesieczny rpt = new RptPrzyjZwolRaportMiesieczny(upr, this);
            rpt.PokazRaportImiennyPrzyj(ruch, warunki, oknoRodzica);
        }

        public void PokazRaportMiesiecznyStatystykaZwol(StatRuchZatrudnienia[] ruch, PrzyjZwolRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica)
        {
            RptPrzyjZwolRaportMiesieczny rpt = new RptPrzyjZwolRaportMiesieczny(upr, this);
            rpt.PokazRaportStatystykaZwol(ruch, warunki, oknoRodzica);
        }

        public void PokazRaportMiesiecznyImiennyZwol(RuchZatrudnienia[] ruch, PrzyjZwolRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica)
        {
            RptPrzyjZwolRaportMiesieczny rpt = new RptPrzyjZwolRaportMiesieczny(upr, this);
            rpt.PokazRaportImiennyZwol(ruch, warunki, oknoRodzica);
        }

        /// <summary>
        /// Maps the form conditions onto the general monthly report conditions and delegates row
        /// generation. Unit and statistical criterion are not passed; units are filtered later by
        /// permission only. ZakresZamian asks for all contract changes, so the hire or termination
        /// kinds can be picked out afterwards.
        /// </summary>
        private RuchZatrudnienia[] GenerujDaneWydrukuImienne(PrzyjZwolRaportMiesiecznyWarunki warunki)
        {
            DateTime pierwszyDzienMiesiaca = new DateTime(warunki.Rok, warunki.Miesiac, 1);
            RaportMiesiecznyWarunki warunkiRuchu = new RaportMiesiecznyWarunki();
            warunkiRuchu.Miesiac = warunki.Miesiac;
            warunkiRuchu.RodzajZatrudnienia = warunki.RodzajZatrudnienia;
            warunkiRuchu.Rok = warunki.Rok;
            warunkiRuchu.StatusOsob = warunki.StatusOsob;
            warunkiRuchu.WariantRaportu = warunki.WariantRaportu;
            warunkiRuchu.ZakresZamian = ZakresZmianEnum.WszystkieZmianyUmow;
            // The delegated controller shares this instance's data access, so rows and later
            // statistical lookups use the same connection.
            CntrlRaportyZatrudnienia cntrl = new CntrlRaportyZatrudnienia(upr,bazaDanych);
            RuchZatrudnienia[] ruchZatrudnieniaWydruk = cntrl.GenerujDaneWydruku(warunkiRuchu);
            return ruchZatrudnieniaWydruk;
        }

        /// <summary>
        /// Removes in place every row whose RodzajZmiany is not exactly "A" or "B". This uses
        /// ordinal, case-sensitive comparison, so "a" is removed.
        /// </summary>
        private void UsunRuchInnyNizAiB(List<RuchZatrudnienia> listaZdarzen)
        {
            int i = 0;
            while (i < listaZdarzen.Count)
            {
                RuchZatrudnienia ruch = listaZdarzen[i];
                if ((ruch.RodzajZmiany != "A") && (ruch.RodzajZmiany != "B"))
                {
                    // The index is not advanced after RemoveAt because the next element shifts
                    // into position i. Advancing would skip it. Example: with kinds [X, Y, A],
                    // removing X moves Y to index 0, and Y is checked next.
                    listaZdarzen.RemoveAt(i);
                    continue;
                }
                i++;
            }
        }

        /// <summary>
        /// Same in-place filter as UsunRuchInnyNizAiB, keeping only kinds "C" and "D".
        /// </summary>
        private void UsunRuchInnyNizCiD(List<RuchZatrudnienia> listaZdarzen)
        {
            int i = 0;
            while (i < listaZdarzen.Count)
            {
                RuchZatrudnienia ruch = listaZdarzen[i];
                if ((ruch.RodzajZmiany != "C") && (ruch.RodzajZmiany != "D"))
                {
                    listaZdarzen.RemoveAt(i);
                    continue;
                }
                i++;
            }
        }

        /// <summary>
        /// Usuwa zmianę załogi, gdy operator nie ma uprawnień do wyboru komórki z tej zmiany. Należy zwrócić uwagę na to, że dla zarejestrowanego
        /// operatora przy ruchu z komórkami główna komórka z umowy jest zwykle inna niż wykonywana, ale operator widzi najczęściej na raporcie
        /// wszystkie komórki z umowy, nie tylko tę, która spowodowała że zmiana załogi znalazła się na raporcie.
        /// </summary>
        /// <param name="dataOd">Data, która określa, które komórki operatora są widoczne. Zwykle jest to pierwszy dzień miesiąca w
        /// stosunku do którego tworzony jest raport, ale p.c. dla raportu za pierwszy miesiąc firmy może to być np. 1-2007, mimo, że okres
        /// rozliczeniowy zaczyna się 20-12-2006.</param>
        private void UsunKomorkiBezUprawnien(DateTime dataOd, List<RuchZatrudnienia> listaZdarzen)
        {
            // Each row is tested only on its own Komorka and the given date; rows are removed in
            // place with the same no-advance rule as the kind filters.
            int i = 0;
            while (i < listaZdarzen.Count)
            {
                RuchZatrudnienia ruch = listaZdarzen[i];
                if (!cntrlWspolne.CzyOperatorUprawnionyWyborKomorki(XKPConst.SymbolSlKOrg, ruch.Komorka, dataOd))
                {
                    listaZdarzen.RemoveAt(i);
                    continue;
                }
                i++;
            }
        }


        /// <summary>
        /// Adds one to exactly one of four counters. Kobieta goes to PZK or NPZK; any other value
        /// of Plec goes to PZM or NPZM. The first of each pair is used only when Etat equals
        /// exactly 1.0, so 0.5 and 1.25 both go to the second.
        /// </summary>
        private void SumujRuchStatystyczny(StatRuchZatrudnienia statRuch, RuchZatrudnienia ruch)
        {
            if (ruch.Plec == XKP.StrukturyDanychKP.PlecEnum.Kobieta)
            {
                if (ruch.Etat == (decimal)1.0)
                {
                    statRuch.PZK += 1;
                    return;
                }
                else
                {
                    statRuch.NPZK += 1;
                    return;
                }
            }
            else
            {
                if (ruch.Etat == (decimal)1.0)
                {
                    statRuch.PZM += 1;
                    return;
                }
                statRuch.NPZM += 1;
                return;
            }
        }

        /// <summary>
        /// Group key made of code, unit and status joined by "|||". Example: A01, K1 and S give
        /// "A01|||K1|||S". The separator keeps joined parts from colliding, for instance code A1
        /// with unit 2 against code A with unit 12.
        /// </summary>
        private string DajKluczWSlownikuStatysytyk(string kodZmiany, string komorka, string status)
        {
            return string.Format("{0}{1}{2}{3}{4}", kodZmiany, @"|||",komorka,@"|||",status);
        }

        /// <summary>
        /// General group: code is the change kind, digit 0, then the change code without its kind.
        /// Description, unit and status are taken from the first row that creates the key; later
        /// rows with the same key only add to the counts.
        /// </summary>
        private void GenerujStatystykaOgolna(Dictionary<string, StatRuchZatrudnienia> statystyka, RuchZatrudnienia ruch)
        {
            string kodZmiany = string.Format("{0}{1}{2}", ruch.RodzajZmiany,"0",ruch.KodZmianyBezRodzaju);
            string klucz = DajKluczWSlownikuStatysytyk(kodZmiany,ruch.Komorka,ruch.Status);
            StatRuchZatrudnienia statRuch;
            if (!statystyka.TryGetValue(klucz, out statRuch))
            {
                statRuch = new StatRuchZatrudnienia();
                statRuch.KodZmiany = kodZmiany;
                statRuch.Komorka = ruch.Komorka;
                statRuch.Status = ruch.Status;
                statRuch.OpisZmiany = " w tym " + ruch.OpisZmianyZbiorczy;
                statystyka.Add(klucz, statRuch);
            }
            SumujRuchStatystyczny(statRuch, ruch);
        }

        /// <summary>
        /// Criterion 1. A group is made only when the lookup returns exactly one row and the
        /// job-type value is not null or empty; otherwise the change is silently left out of this
        /// criterion.
        /// </summary>
        private void GenerujStatystykaRodzajStanPrac(Dictionary<string, StatRuchZatrudnienia> statystyka, RuchZatrudnienia ruch)
        {
            DSStatRuchZatrMiesKryt1 dsRodzStanowPr = bazaDanych.DajDSStatRuchZatrMiesKryt1(ruch.TypUmowy, ruch.NrEwid, ruch.NrUmowy, ruch.DataZmiany);
            if (dsRodzStanowPr.KPKHP.Rows.Count != 1)
                return;
            DSStatRuchZatrMiesKryt1.KPKHPRow kpkhpRow = dsRodzStanowPr.KPKHP[0];
            if (kpkhpRow.IsKpSlStPrRodzajStPrNull())
                return;
            if (string.IsNullOrEmpty(kpkhpRow.KpSlStPrRodzajStPr))
                return;
            string kodZmiany = string.Format("{0}{1}{2}", ruch.RodzajZmiany,"1",kpkhpRow.KpSlStPrRodzajStPr);
            string klucz = DajKluczWSlownikuStatysytyk(kodZmiany, ruch.Komorka, ruch.Status);
            StatRuchZatrudnienia statRuch;
            if (!statystyka.TryGetValue(klucz, out statRuch))
            {
                statRuch = new StatRuchZatrudnienia();
                statRuch.KodZmiany = kodZmiany;
                statRuch.Komorka = ruch.Komorka;
                statRuch.Status = ruch.Status;
                // Only "N" and "R" get a description. Any other value returns before Add, so no
                // group is created and the row is not counted under this criterion; the general
                // group still has it.
                if(kpkhpRow.KpSlStPrRodzajStPr=="N")
                    statRuch.OpisZmiany = " w tym stanowiska nierobotnicze";
                else if(kpkhpRow.KpSlStPrRodzajStPr=="R")
                    statRuch.OpisZmiany = " w tym stanowiska robotnicze";
                else
                    return;
                statystyka.Add(klucz, statRuch);
            }
            SumujRuchStatystyczny(statRuch, ruch);
        }

        /// <summary>
        /// Criterion 2, wage system. The code carries the raw system value, while the description
        /// uses its name (NzSysWynagr) from the first row that created the group.
        /// </summary>
        private void GenerujStatystykaSystemPlacy(Dictionary<string, StatRuchZatrudnienia> statystyka, RuchZatrudnienia ruch)
        {
            DSStatRuchZatrMiesKryt2 dsRodzStanowPr = bazaDanych.DajDSStatRuchZatrMiesKryt2(ruch.TypUmowy, ruch.NrEwid, ruch.NrUmowy, ruch.DataZmiany);
            if (dsRodzStanowPr.KPKHP.Rows.Count != 1)
                return;
            DSStatRuchZatrMiesKryt2.KPKHPRow kpkhpRow = dsRodzStanowPr.KPKHP[0];
            if (string.IsNullOrEmpty(kpkhpRow.SysWynagr))
                return;
            string kodZmiany = string.Format("{0}{1}{2}", ruch.RodzajZmiany, "2", kpkhpRow.SysWynagr);
            string klucz = DajKluczWSlownikuStatysytyk(kodZmiany, ruch.Komorka, ruch.Status);
            StatRuchZatrudnienia statRuch;
            if (!statystyka.TryGetValue(klucz, out statRuch))
            {
                statRuch = new StatRuchZatrudnienia();
                statRuch.KodZmiany = kodZmiany;
                statRuch.Komorka = ruch.Komorka;
                statRuch.Status = ruch.Status;
                statRuch.OpisZmiany = " w tym " + kpkhpRow.NzSysWynagr;
                statystyka.Add(klucz, statRuch);
            }
            SumujRuchStatystyczny(statRuch, ruch);
        }

        /// <summary>
        /// Criterion 3, position. Same pattern as criterion 2: raw position value in the code, name
        /// (NzStanowPr) in the description.
        /// </summary>
        private void GenerujStatystykaStanowiskoPracy(Dictionary<string, StatRuchZatrudnienia> statystyka, RuchZatrudnienia ruch)
        {
            DSStatRuchZatrMiesKryt3 dsRodzStanowPr = bazaDanych.DajDSStatRuchZatrMiesKryt3(ruch.TypUmowy, ruch.NrEwid, ruch.NrUmowy, ruch.DataZmiany);
            if (dsRodzStanowPr.KPKHP.Rows.Count != 1)
                return;
            DSStatRuchZatrMiesKryt3.KPKHPRow kpkhpRow = dsRodzStanowPr.KPKHP[0];
            if (string.IsNullOrEmpty(kpkhpRow.StanowPr))
                return;
            string kodZmiany = string.Format("{0}{1}{2}", ruch.RodzajZmiany,"3", kpkhpRow.StanowPr);
            string klucz = DajKluczWSlownikuStatysytyk(kodZmiany, ruch.Komorka, ruch.Status);
            StatRuchZatrudnienia statRuch;
            if (!statystyka.TryGetValue(klucz, out statRuch))
            {
                statRuch = new StatRuchZatrudnienia();
                statRuch.KodZmiany = kodZmiany;
                statRuch.Komorka = ruch.Komorka;
                statRuch.Status = ruch.Status;
                statRuch.OpisZmiany = " w tym " + kpkhpRow.NzStanowPr;
                statystyka.Add(klucz, statRuch);
            }
            SumujRuchStatystyczny(statRuch, ruch);
        }

        /// <summary>
        /// Criterion 4. Any non-empty value other than the single "\0" character counts as a
        /// pensioner. The code has no value suffix, so all such changes share one group per kind,
        /// unit and status.
        /// </summary>
        private void GenerujStatystykaEmeryciRencisci(Dictionary<string, StatRuchZatrudnienia> statystyka, RuchZatrudnienia ruch)
        {
            DSStatRuchZatrMiesKryt4 dsEmerRenc = bazaDanych.DajDSStatRuchZatrMiesKryt4(ruch.TypUmowy, ruch.NrEwid, ruch.NrUmowy, ruch.DataZmiany);
            if (dsEmerRenc.KPKHP.Rows.Count != 1)
                return;
            DSStatRuchZatrMiesKryt4.KPKHPRow kpkhpRow = dsEmerRenc.KPKHP[0];
            if (string.IsNullOrEmpty(kpkhpRow.KPKOPEmRen) || kpkhpRow.KPKOPEmRen == "\0")
                return;
            string kodZmiany = string.Format("{0}{1}", ruch.RodzajZmiany,"4");
            string klucz = DajKluczWSlownikuStatysytyk(kodZmiany, ruch.Komorka, ruch.Status);
            StatRuchZatrudnienia statRuch;
            if (!statystyka.TryGetValue(klucz, out statRuch))
            {
                statRuch = new StatRuchZatrudnienia();
                statRuch.KodZmiany = kodZmiany;
                statRuch.Komorka = ruch.Komorka;
                statRuch.Status = ruch.Status;
                statRuch.OpisZmiany = " Emeryci/renciści";
                statystyka.Add(klucz, statRuch);
            }
            SumujRuchStatystyczny(statRuch, ruch);
        }

        /// <summary>
        /// Criterion 5. Counted only while the person is under 18 on the change date. Someone whose
        /// 18th birthday falls on the change day is excluded; one day earlier they are counted. A
        /// missing birth date skips the row.
        /// </summary>
        private void GenerujStatystykaMlodociani(Dictionary<string, StatRuchZatrudnienia> statystyka, RuchZatrudnienia ruch)
        {
            DSStatRuchZatrMiesKryt5 dsMlod = bazaDanych.DajDSStatRuchZatrMiesKryt5(ruch.TypUmowy, ruch.NrEwid, ruch.NrUmowy, ruch.DataZmiany);
            if (dsMlod.KPKHP.Rows.Count != 1)
                return;
            DSStatRuchZatrMiesKryt5.KPKHPRow kpkhpRow = dsMlod.KPKHP[0];
            if (kpkhpRow.IsXKOPDataUrodzeniaNull())
                return;
            if(kpkhpRow.XKOPDataUrodzenia.AddYears(18)<=ruch.DataZmiany)
                return;
            string kodZmiany = string.Format("{0}{1}", ruch.RodzajZmiany,"5");
            string klucz = DajKluczWSlownikuStatysytyk(kodZmiany, ruch.Komorka, ruch.Status);
            StatRuchZatrudnienia statRuch;
            if (!statystyka.TryGetValue(klucz, out statRuch))
            {
                statRuch = new StatRuchZatrudnienia();
                statRuch.KodZmiany = kodZmiany;
                statRuch.Komorka = ruch.Komorka;
                statRuch.Status = ruch.Status;
                statRuch.OpisZmiany = " Młodociani";
                statystyka.Add(klucz, statRuch);
            }
            SumujRuchStatystyczny(statRuch, ruch);
        }

        /// <summary>
        /// Criterion 6. The code ends with the disability degree value, and the description shows
        /// that same raw value rather than a dictionary name.
        /// </summary>
        private void GenerujStatystykaStopNiepelnospraw(Dictionary<string, StatRuchZatrudnienia> statystyka, RuchZatrudnienia ruch)
        {
            DSStatRuchZatrMiesKryt6 dsRodzStanowPr = bazaDanych.DajDSStatRuchZatrMiesKryt6(ruch.TypUmowy, ruch.NrEwid, ruch.NrUmowy, ruch.DataZmiany);
            if (dsRodzStanowPr.KPKHP.Rows.Count != 1)
                return;
            DSStatRuchZatrMiesKryt6.KPKHPRow kpkhpRow = dsRodzStanowPr.KPKHP[0];
            if (kpkhpRow.IsKPKOPInwalStopNiepelnosprNull())
                return;
            if (string.IsNullOrEmpty(kpkhpRow.KPKOPInwalStopNiepelnospr))
                return;
            string kodZmiany = string.Format("{0}{1}{2}", ruch.RodzajZmiany,"6", kpkhpRow.KPKOPInwalStopNiepelnospr);
            string klucz = DajKluczWSlownikuStatysytyk(kodZmiany, ruch.Komorka, ruch.Status);
            StatRuchZatrudnienia statRuch;
            if (!statystyka.TryGetValue(klucz, out statRuch))
            {
                statRuch = new StatRuchZatrudnienia();
                statRuch.KodZmiany = kodZmiany;
                statRuch.Komorka = ruch.Komorka;
                statRuch.Status = ruch.Status;
                statRuch.OpisZmiany = " w tym " + kpkhpRow.KPKOPInwalStopNiepelnospr;
                statystyka.Add(klucz, statRuch);
            }
            SumujRuchStatystyczny(statRuch, ruch);
        }

        /// <summary>
        /// Criterion 7. Grouped by the education code; the description shows the raw code, and a
        /// null or empty code skips the row.
        /// </summary>
        private void GenerujStatystykaKodWykszt(Dictionary<string, StatRuchZatrudnienia> statystyka, RuchZatrudnienia ruch)
        {
            DSStatRuchZatrMiesKryt7 dsRodzStanowPr = bazaDanych.DajDSStatRuchZatrMiesKryt7(ruch.TypUmowy, ruch.NrEwid, ruch.NrUmowy, ruch.DataZmiany);
            if (dsRodzStanowPr.KPKHP.Rows.Count != 1)
                return;
            DSStatRuchZatrMiesKryt7.KPKHPRow kpkhpRow = dsRodzStanowPr.KPKHP[0];
            if (kpkhpRow.IsKPKOPKodWyksztNull())
                return;
            if (string.IsNullOrEmpty(kpkhpRow.KPKOPKodWykszt))
                return;
            string kodZmiany = string.Format("{0}{1}{2}", ruch.RodzajZmiany,"7", kpkhpRow.KPKOPKodWykszt);
            string klucz = DajKluczWSlownikuStatysytyk(kodZmiany, ruch.Komorka, ruch.Status);
            StatRuchZatrudnienia statRuch;
            if (!statystyka.TryGetValue(klucz, out statRuch))
            {
                statRuch = new StatRuchZatrudnienia();
                statRuch.KodZmiany = kodZmiany;
                statRuch.Komorka = ruch.Komorka;
                statRuch.Status = ruch.Status;
                statRuch.OpisZmiany = " w tym " + kpkhpRow.KPKOPKodWykszt;
                statystyka.Add(klucz, statRuch);
            }
            SumujRuchStatystyczny(statRuch, ruch);
        }

        /// <summary>
        /// Criterion 8. Grouped by the performed-occupation code with the raw code in the
        /// description. Only emptiness is checked here, with no separate null-flag test as in
        /// criteria 6 and 7.
        /// </summary>
        private void GenerujStatystykaKodZawodu(Dictionary<string, StatRuchZatrudnienia> statystyka, RuchZatrudnienia ruch)
        {
            DSStatRuchZatrMiesKryt8 dsRodzStanowPr = bazaDanych.DajDSStatRuchZatrMiesKryt8(ruch.TypUmowy, ruch.NrEwid, ruch.NrUmowy, ruch.DataZmiany);
            if (dsRodzStanowPr.KPKHP.Rows.Count != 1)
                return;
            DSStatRuchZatrMiesKryt8.KPKHPRow kpkhpRow = dsRodzStanowPr.KPKHP[0];
            if (string.IsNullOrEmpty(kpkhpRow.KPKOPKodZawoduWykon))
                return;
            string kodZmiany = string.Format("{0}{1}{2}", ruch.RodzajZmiany,"8", kpkhpRow.KPKOPKodZawoduWykon);
            string klucz = DajKluczWSlownikuStatysytyk(kodZmiany, ruch.Komorka, ruch.Status);
            StatRuchZatrudnienia statRuch;
            if (!statystyka.TryGetValue(klucz, out statRuch))
            {
                statRuch = new StatRuchZatrudnienia();
                statRuch.KodZmiany = kodZmiany;
                statRuch.Komorka = ruch.Komorka;
                statRuch.Status = ruch.Status;
                statRuch.OpisZmiany = " w tym " + kpkhpRow.KPKOPKodZawoduWykon;
                statystyka.Add(klucz, statRuch);
            }
            SumujRuchStatystyczny(statRuch, ruch);
        }
    }
}
