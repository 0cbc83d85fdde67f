using System;
using System.Collections.Generic;
using System.Linq;
using Infra.Formy;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System.Data;
using System.Runtime.Caching;
using Infra.Konwersje;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;

namespace Infra.KP.ListaPlac.Wydruki
{
    public partial class RptDodTytulListy : Form
    {
        /// <summary>
        /// Konstrukotr.
        /// </summary>
        public RptDodTytulListy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Metoda uzupełnia zawartość raportu.
        /// </summary>
        /// <returns>Obiekt wypełnionego raportu.</returns>
        public C1Report DajRaport(WydrukListyPlacWarunki parametry, DSWarunkiWydrukuListyPlac.KPWyplatyRejestrDataTable listyPlacSkumulowane = null)
        {
            string opisRodzajuWydruku = string.Empty;
            // Print kinds not listed leave the description empty; they fall to "Nieznany wydruk"
            // in the header switch below.
            switch (parametry.RodzajWydruku)
            {
                case RodzajWydrukuEnum.PojedynczaPaski:
                    opisRodzajuWydruku = "Lista płac"; break;
                case RodzajWydrukuEnum.PojedynczaKasowa:
                    opisRodzajuWydruku = "Lista płac - kasowa"; break;
                case RodzajWydrukuEnum.PojedynczaPokwitowaniowa:
                    opisRodzajuWydruku = "Pokwitowanie do listy płac"; break;
                case RodzajWydrukuEnum.PojedynczaZbiorcza:
                    opisRodzajuWydruku = "Zbiorcza lista płac"; break;
                case RodzajWydrukuEnum.SkumulowanaPaski:
                    opisRodzajuWydruku = "Lista płac skumulowana"; break;
                case RodzajWydrukuEnum.SkumulowanaKasowa:
                    opisRodzajuWydruku = "Lista płac skumulowana - kasowa"; break;
                case RodzajWydrukuEnum.SkumulowanaPokwitowaniowa:
                    opisRodzajuWydruku = "Pokwitowanie do skumulowanej listy płac"; break;
                case RodzajWydrukuEnum.ZbiorczoMiesiacPaski:
                    opisRodzajuWydruku = "Zbiorcze wypłaty za miesiąc"; break;
                default:
                    break;
            }

            // The currency line states whether the balance currency or the payroll currency is
            // used, followed by its symbol.
            string opisWalutyWyplaty = parametry.WalutaWydrukuBilansowa ? "bilansowa - " + parametry.WalutaWydrukuSymbol : "listy płac - " + parametry.WalutaWydrukuSymbol;

            string naglowek, tytul;
            switch (parametry.RodzajWydruku)
            {
                case RodzajWydrukuEnum.PojedynczaPaski:
                case RodzajWydrukuEnum.PojedynczaKasowa:
                case RodzajWydrukuEnum.PojedynczaPokwitowaniowa:
                case RodzajWydrukuEnum.PojedynczaZbiorcza:
                    KPWyplatyRejestr lp = parametry.ListaPlac;
                    // Single-list header, for example register 'a', 2023, month 5, list 7 gives
                    // "A/2023/05/0007": the register letter is upper-cased, the year padded to 4
                    // digits, the month to 2 and the list number to 4.
                    naglowek = string.Format("{0}: {1}/{2:0000}/{3:00}/{4:0000} z dnia {5}", opisRodzajuWydruku
                        , char.ToUpper(lp.rejestrLP.Value)
                        , lp.rokObrach.Value, lp.mcObrach.Value, lp.nrListy.Value, lp.dataWyplaty.Value.ToShortDateString());
                    tytul = lp.tytulListy;
                    break;
                case RodzajWydrukuEnum.SkumulowanaPaski:
                case RodzajWydrukuEnum.SkumulowanaKasowa:
                case RodzajWydrukuEnum.SkumulowanaPokwitowaniowa:
                    // Cumulative kinds require listyPlacSkumulowane; its default null throws here.
                    string listy = string.Join(", ", listyPlacSkumulowane.Select(r => r.CustNrListy).ToArray());
                    naglowek = string.Format("{0} z dnia {1}: {2}", opisRodzajuWydruku, parametry.DataWyplaty.Value.ToShortDateString(), listy);
                    tytul = "";
                    break;
                case RodzajWydrukuEnum.ZbiorczoMiesiacPaski:
                    // The period label depends on whether summing is by settlement month or
                    // calendar month; both use the same year and month value.
                    if (parametry.OkresSumowaniaJako.Value == OkresSumowaniaJakoEnum.Obrachunkowy) naglowek = string.Format("{0} obrachunkowy {1:0000}/{2:00}", opisRodzajuWydruku, parametry.RokMiesiacObrachWyplaty.Value.Rok, parametry.RokMiesiacObrachWyplaty.Value.Miesiac);
                    else naglowek = string.Format("{0} kalendarzowy {1:0000}/{2:00}", opisRodzajuWydruku, parametry.RokMiesiacObrachWyplaty.Value.Rok, parametry.RokMiesiacObrachWyplaty.Value.Miesiac);
                    tytul = "";
                    break;
                default:
                    naglowek = "Nieznany wydruk"; tytul = "";
                    break;
            }
            
            MenedzerKolumnRaportu tytulyMen = new MenedzerKolumnRaportu(PoleMenederTytulListy);
            tytulyMen.DodajKolumne(new KolumnaTytulu());

            List<string> listaTytulow = new List<string>();
            // Only a non-empty header is listed, while the currency line is always added, so the
            // title block has at least one row.
            if (!string.IsNullOrEmpty(naglowek)) listaTytulow.Add(naglowek);
            
            if (!string.IsNullOrEmpty(tytul))
                listaTytulow.Add("Tytuł listy płac: " + tytul + "; waluta wyliczenia: " + opisWalutyWyplaty);
            else
                listaTytulow.Add("Waluta wyliczenia: " + opisWalutyWyplaty);

            // Dodajemy ewentualny opis sposobu wyplaty; opisujemy gotowka lub przelew; bez sensu opisywac polecenie przelewu, bo w takie przypadku gotowki nie dostanie.
            // Dodajemy tylko dla Paski raportu pojedynczego - losowo; w innych przypadkach pewnie tez nalezy na poczatki listy wydruków, ale nie kazdy raport ma na czole wypisana lp.
            if (parametry.RodzajWydruku == RodzajWydrukuEnum.PojedynczaPaski)
                if (parametry.SposobWyplaty.HasValue)
                {
                    // A value of 0 adds nothing; only cash or transfer get a line, and only on the
                    // single payslip print.
                    if (parametry.SposobWyplaty.Value != 0)
                    {
                        if (parametry.SposobWyplaty.Value == SposobWyplatyEnum.Gotowka)
                            listaTytulow.Add("Wybrany sposób wypłaty: gotówka");
                        else if (parametry.SposobWyplaty.Value == SposobWyplatyEnum.Przelew)
                            listaTytulow.Add("Wybrany sposób wypłaty: przelew");
                    }
                }

            // Each string becomes one detail row shown by KolumnaTytulu.
            rptTytulListy.DataSource.Recordset = new System.Windows.Forms.BindingSource(listaTytulow, null);

            rptTytulListy.Tag = tytulyMen;

            // Zwracamy wypełniony raport
            return rptTytulListy;
        }

        /// <summary>
        /// A single centred column that prints each title string from the list as a row.
        /// </summary>
        class KolumnaTytulu : KolumnaRaportu
        {
            public KolumnaTytulu()
                : base("tytulListy")
            {
                Wyrownanie = FieldAlignEnum.JustMiddle;
                MarginesLewo = 100;
                MarginesPrawo = 100;
                PokazLinie = false;
            }

            public override void WypelnijWartosc(object zrodloDanych)
            {
                this.poleWartosci.Text = (string)zrodloDanych;
            }
        }

        /// <summary>
        /// Metoda pokazuje lub ukrywa w raporcie pole na informację nt. adresata listy płac (z racji, że raport nie ma widocznego nagłówka, tzn. "gołe kartki", wyświetlanie 
        /// pojedynczo wszystkich wydruków byłoby trudne). Pola z daną rzeczywistą zawiera zaś raport, którego to pole pokazujemy / ukrywamy, jako podraport.
        /// </summary>
        /// <param name="czyWidoczne">Flaga wskazująca, czy pole ma być pokazane lub ukryte.</param>
        /// <param name="raport">Raport, w którym pole ma być pokazane lub ukryte.</param>
        public static void PokazUkryjDaneAdresata(bool czyWidoczne, C1Report raport)
        {
            PolePodraportAdresat(raport).Visible = czyWidoczne;
        }

        /// <summary>
        /// Metoda przekazuje raportowi dane na temat adresata listy płac.
        /// </summary>
        /// <param name="adres">Adres nt. adresata listy płac (np. nazwisko, ulica, kod, poczta).</param>
        /// <param name="raport">Raport.</param>
        public static void UstawDaneAdresata(string adres, C1Report raport)
        {
            PolePodraportAdresatPoleAdresat(raport).Text = adres;
        }

        /// <summary>
        /// Metoda prubuje odczytać obiekt typu XSlMiast z pamięci.
        /// Gdy obiekt nie istnieje - nastąpi jego jednokrotne pobranie i umieszczenie w pamięci (LOCAL CACHE).
        /// Gdy obiekt znajduj się już w pamięci cache - procedura fizycznie nie będzie wysyłała żadego zapytania do tabeli
        /// </summary>
        private static XSlMiast DajMiastoZCache(int nrMiasta)
        {
            XSlMiast m = null;

            // City number 0 skips the lookup and returns null.
            if (nrMiasta != 0)
            {
                ObjectCache cache = MemoryCache.Default;
                // The key carries a class prefix and type so it does not clash with other entries
                // in the process-wide default cache.
                string miasto = "rptDodTytulListy|XSlMiast|" + nrMiasta.ToString();
                m = cache[miasto] as XSlMiast;
                if (m == null)
                {
                    m = XSlMiast.DajObiekt(nrMiasta);
                    // A null lookup result is not cached, so a missing city is queried again on
                    // each call.
                    if (m != null)
                    {
                        CacheItem pol = new CacheItem(miasto, m);
                        CacheItemPolicy polPol = new CacheItemPolicy();
                        // A sliding 2-minute expiry keeps frequently used entries alive while idle
                        // ones drop out.
                        polPol.SlidingExpiration = TimeSpan.FromMinutes(2);
                        cache.Set(pol, polPol);                        
                    }
                }
            }

            return m;
        }

        /// <summary>
        /// Metoda prubuje odczytać obiekt typu XPanstwa z pamięci.
        /// Gdy obiekt nie istnieje - nastąpi jego jednokrotne pobranie i umieszczenie w pamięci (LOCAL CACHE).
        /// Gdy obiekt znajduj się już w pamięci cache - procedura fizycznie nie będzie wysyłała żadego zapytania do tabeli
        /// </summary>
        private static XPanstwa DajPanstwoZCache(string syPanstwa)
        {
            XPanstwa p = null;

            // A null or empty symbol skips the lookup and returns null.
            if (!string.IsNullOrEmpty(syPanstwa))
            {
                ObjectCache cache = MemoryCache.Default;
                string panstwo = "rptDodTytulListy|XPanstwa|" + syPanstwa;
                p = cache[panstwo] as XPanstwa;
                if (p == null)
                {
                    p = XPanstwa.DajObiekt(syPanstwa);
                    // Missing countries are not cached and are looked up again on each call.
                    if (p != null)
                    {
                        CacheItem pol = new CacheItem(panstwo, p);
                        CacheItemPolicy polPol = new CacheItemPolicy();
                        polPol.SlidingExpiration = TimeSpan.FromMinutes(2);
                        cache.Set(pol, polPol);                        
                    }
                }
            }

            return p;
        }

        /// <summary>
        /// Przekazuje raportowi dane na temat adresata listy płac na podstawie obiektu danych osobowych pracownika.
        /// </summary>
        /// <param name="danePracownika">Obiekt danych osobowych pracownika.</param>
        /// <param name="raport">Raport.</param>
        public static void UstawDaneAdresata(XKOP danePracownika, C1Report raport)
        {
            string nMiasta = null, adKKod = null, adKNrDomu = null, adKNrMiesz = null, adKUlica = null,
                   adNrMiasta = null, adKKraj = null, adKKrajSlownie = null;

            if (danePracownika != null)
            {
                // A non-zero correspondence post-office number selects the whole correspondence
                // address; otherwise every field comes from the standing address, so the two are
                // never mixed.
                if (danePracownika.adNrKPoczta != 0)
                {
                    XSlMiast m = DajMiastoZCache(danePracownika.adKNrMiasta);
                    if (m != null)
                        nMiasta = m.nMiasta;
                    adKKod = danePracownika.adKKod;
                    adKNrDomu = danePracownika.adKNrDomu;
                    adKNrMiesz = danePracownika.adKNrMiesz;
                    adKUlica = danePracownika.adKUlica;
                    // The post-office town is looked up separately from the locality town, and
                    // both feed the formatted address.
                    XSlMiast mId = DajMiastoZCache(danePracownika.adNrKPoczta);
                    if (mId != null)
                        adNrMiasta = mId.nMiasta;
                    adKKraj = danePracownika.adKKraj;
                    if (!string.IsNullOrEmpty(adKKraj))
                    {
                        XPanstwa p = DajPanstwoZCache(adKKraj);
                        if (p != null)
                            adKKrajSlownie = p.NamePl;
                    }                    
                }
                else
                {
                    XSlMiast m = DajMiastoZCache(danePracownika.adStNrMiasta);
                    if (m != null)
                        nMiasta = m.nMiasta;
                    adKKod = danePracownika.adStKod;
                    adKNrDomu = danePracownika.adStNrDomu;
                    adKNrMiesz = danePracownika.adStNrMiesz;
                    adKUlica = danePracownika.adStUlica;
                    XSlMiast mId = DajMiastoZCache(danePracownika.adStNrPoczta);
                    if (mId != null)
                        adNrMiasta = mId.nMiasta;
                    adKKraj = danePracownika.adStKraj;
                    if (!string.IsNullOrEmpty(adKKraj))
                    {
                        XPanstwa p = DajPanstwoZCache(adKKraj);
                        if (p != null)
                            adKKrajSlownie = p.NamePl;
                    }   
                }                
            }

            string adres = Strings.DajAdres(nMiasta, adNrMiasta, adKKod, adKUlica, adKNrDomu, adKNrMiesz, adKKraj, adKKrajSlownie);            
            // With no employee data the name is empty and the address is built from all-null
            // parts; the name line is always followed by a line break.
            string nazwa = danePracownika != null ? danePracownika.imie1 + " " + danePracownika.nazwisko : string.Empty;
            UstawDaneAdresata(nazwa + Environment.NewLine + adres, raport);
        }

        private Field PoleMenederTytulListy
        {
            get
            {
                return rptTytulListy.Fields["menTytul"];
            }
        }

        private static Field PolePodraportAdresat(C1Report raport)
        {
            return raport.Fields["rptDodAdresat"];
        }

        private static Field PolePodraportAdresatPoleAdresat(C1Report raport)
        {
            // The address text sits inside the subreport of the recipient field, not on the main
            // report.
            return PolePodraportAdresat(raport).Subreport.Fields["txtAdresat"];
        }
    }
}
