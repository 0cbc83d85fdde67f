#region
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

#endregion

namespace Infra.KP.Kadry.KPEKP.Model
{
    /// <summary>
    /// Opisuje bilans godzin nadliczbowych dla okresu R związanego miesiacem kadrowym.
    /// Wszytkie czasy podawane na godzinomierzach czasu
    /// </summary>
    public class BilGodzNadlWydrukDane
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
        /// Miesiąc kadrowy lub rok
        /// </summary>
        public RokMiesiac RokMiesiac { get; set; }
        /// <summary>
        /// okres R
        /// </summary>
        public int OkresR { get; set; }
        /// <summary>
        /// status okresu R
        /// </summary>
        public string OkresRStatus { get; set; }
        /// <summary>
        /// Godziny nadliczbowe do rozliczenia za wolne w dniach pracy (wykorzystane)
        /// </summary>
        public WymiarCzasuHMS GodzNadlZaWolneWnPrac { get; set; }
        /// <summary>
        /// Godziny nadliczbowe do rozliczenia za wolne w dniach zakłóceń (wykorzystane)
        /// </summary>
        public WymiarCzasuHMS GodzNadlZaWolneWnZak { get; set; }
        /// <summary>
        /// Wszystkie godziny wykorzstane za nadgodziny jako wolne
        /// </summary>
        public WymiarCzasuHMS GodzWolneZaNadl { get; set; }
        /// <summary>
        /// Overtime balance for the period R, printed in the last column next to the hours used as
        /// time off.
        /// </summary>
        public WymiarCzasuHMS Bilans { get; set; }
        /// <summary>
        /// Text form of the month or year, so the report can bind it as a string.
        /// </summary>
        public string RokMiesiacStr { get { return RokMiesiac.ToString(); } }
        /// <summary>
        /// Joins the period number and its status into one column. For example, period 3 with
        /// status "Z" prints "3 - Z". A null status leaves only "3 - ".
        /// </summary>
        public string OkresRIStatus { get { return $"{OkresR} - {OkresRStatus}"; } }
        /// <summary>
        /// Each of these getters reads its time value directly, so that value has to be set before
        /// printing.
        /// </summary>
        public decimal GodzNadlZaWolneWnPracHM { get { return GodzNadlZaWolneWnPrac.InfraSqlHM; } }
        public decimal GodzNadlZaWolneWnZakHM { get { return GodzNadlZaWolneWnZak.InfraSqlHM; } }
        public decimal GodzWolneZaNadlHM { get { return GodzWolneZaNadl.InfraSqlHM; } }
        public decimal BilansHM { get { return Bilans.InfraSqlHM; } }
    }


    /// <summary>
    /// Overtime rows of all employees in one employment unit, kept as a flat array.
    /// </summary>
    public class BilGodzNadlWydrukKomorkaDane
    {
        /// <summary>
        /// Symbol i nazwa komórki zatrudnienia
        /// </summary>
        public SymbolOpis Komorka { get; set; }
        /// <summary>
        /// Dane pracowników komorki
        /// </summary>
        public BilGodzNadlWydrukDane[] DaneWKomorce { get; set; }
    }
}
