#region
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

#endregion

namespace Infra.KP.Kadry.KPEKP.Model
{
    /// <summary>
    /// Opisuje bilans czasu obecności pracownika w komórce zatrudnienia w okresie pracy związanym z miesiącem kadrowym.
    /// Wszystkie czasy podawane na godzinomierzach czasu
    /// </summary>
    public class BilCzPWydrukDane
    {
        /// <summary>
        /// Mies. kadrowy lub ROK
        /// </summary>
        public RokMiesiac RokMiesiac { get; set; }

        /// <summary>
        /// okres R
        /// </summary>
        public int OkresR { get; set; }

        /// <summary>
        /// Okres związany z miesiącem kadrowym dla tego okresu R.
        /// </summary>
        public PrzedzialCzasu OkresPracy { get; set; }
        /// <summary>
        /// Godziny nominalne w okresie pracy
        /// </summary>
        public WymiarCzasuHMS GodzNomPrac { get; set; }
        /// <summary>
        /// Godziny przepracowane czasu pracy normowanego
        /// </summary>
        public WymiarCzasuHMS GodzPrzepracOgolem { get; set; }
        /// <summary>
        /// Godziny przepracowane ponadwymiarowe czasu pracy normowanego płatne
        /// </summary>
        public WymiarCzasuHMS GodzPrzepracNadlPlatne { get; set; }
        /// <summary>
        /// Godziny absencji ze wszystkich rodzajów
        /// </summary>
        public WymiarCzasuHMS GodzAbsenc { get; set; }
        /// <summary>
        /// Godziny nieusprawiedliwionej nieobecności w pracy
        /// </summary>
        public WymiarCzasuHMS GodzNieuspr { get; set; }
        /// <summary>
        /// Bilans okresu R i okresów rozliczeniowych w nim zawartych 
        /// </summary>
        public WymiarCzasuHMS BilansOkresu { get; set; }
        /// <summary>
        /// Woskaźnik bilansu godzin okresowo?? (Nieużywane)
        /// </summary>
        public WymiarCzasuHMS BilansNormyTyg { get; set; }
        /// <summary>
        /// Godziny nadliczbowe na wolne za pracę w dniu okresu zatrudnienia
        /// </summary>
        public WymiarCzasuHMS GodzNadlWnZak { get; set; }

        /// <summary>
        /// Printable text of the settlement month or year, for report fields that bind to strings.
        /// </summary>
        public string RokMiesiacStr
        {
            get { return RokMiesiac.ToString(); }
        }

        /// <summary>
        /// OkresPracy may be left unset; the text is then null, so the printout shows an empty
        /// field rather than failing.
        /// </summary>
        public string OkresPracyStr
        {
            // The "dd" format is passed to PrzedzialCzasu, so how the range is rendered is decided
            // by that type.
            get { return OkresPracy?.ToString("dd"); }
        }

        /// <summary>
        /// The decimal hour properties below exist so the printout can bind each time value as a
        /// number. Each one reads its source value directly, so it must be set before the report
        /// reads it.
        /// </summary>
        public decimal GodzNomPracHM
        {
            get { return GodzNomPrac.InfraSqlHM; }
        }

        public decimal GodzPrzepracOgolemHM
        {
            get { return GodzPrzepracOgolem.InfraSqlHM; }
        }

        public decimal GodzPrzepracNadlPlatneHM
        {
            get { return GodzPrzepracNadlPlatne.InfraSqlHM; }
        }

        public decimal GodzAbsencHM
        {
            get { return GodzAbsenc.InfraSqlHM; }
        }

        public decimal GodzNieusprHM
        {
            get { return GodzNieuspr.InfraSqlHM; }
        }

        /// <summary>
        /// Covers the whole period R together with the settlement periods inside it, not just one
        /// month.
        /// </summary>
        public decimal BilansOkresuHM
        {
            get { return BilansOkresu.InfraSqlHM; }
        }

        /// <summary>
        /// Exposed for printing like the other values, even though the source field is described as
        /// unused.
        /// </summary>
        public decimal BilansNormyTygHM
        {
            get { return BilansNormyTyg.InfraSqlHM; }
        }

        public decimal GodzNadlWnZakHM
        {
            get { return GodzNadlWnZak.InfraSqlHM; }
        }
    }
  
    /// <summary>
    /// Groups the per-employee rows of one employment unit. Each employee then holds their own rows
    /// per period R.
    /// </summary>
    public class BilCzPWydrukKomorkaPracDane
    {
        /// <summary>
        /// Symbol i nazwa komórki zatrudnienia
        /// </summary>
        public SymbolOpis Komorka { get; set; }
        /// <summary>
        /// Dane pracowników komorki
        /// </summary>
        public BilCzPWydrukPracDane[] DanePracWKomorce { get; set; }
    }
    /// <summary>
    /// A single employee's rows. DaneDlaPracownika holds one entry per period R for that employee.
    /// </summary>
    public class BilCzPWydrukPracDane
    {
        /// <summary>
        /// Numer ewidencyjny pracownika
        /// </summary>
        public int NrEwid { get; set; }
        /// <summary>
        /// Nazwisko i Imie pracownika
        /// </summary>
        public string NazwiskoImie { get; set; }

        /// <summary>
        /// Dane pracownika wg okresów R
        /// </summary>
        public BilCzPWydrukDane[] DaneDlaPracownika { get; set; }
    }
  


    /// <summary>
    /// The unit-level grouping without the per-employee layer. Rows of all employees sit in one
    /// flat array.
    /// </summary>
    public class BilCzPWydrukKomorkaDane
    {
        /// <summary>
        /// Symbol i nazwa komórki zatrudnienia
        /// </summary>
        public SymbolOpis Komorka { get; set; }
        /// <summary>
        /// Dane pracowników komorki
        /// </summary>
        public BilCzPWydrukDane[] DaneWKomorce { get; set; }
    }
}
