#region
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

#endregion

namespace Infra.KP.Kadry.KPEKP.Model
{
    /// <summary>
    /// Dane okresu rozliczeniowego łączące dane rozliczeniowe z eksploatacyjnymi
    /// Wszytkie czasy podawane na godzinomierzach czasu
    /// </summary>
    public class DaneOkresuR
    {
        /// <summary>
        /// Numer okresu R może być równy 0
        /// </summary>
        public int OkresR { get; set; }
        /// <summary>
        /// Okres w jakim występuje okres R
        /// </summary>
        public PrzedzialCzasu OkresCzasu { get; set; }
        /// <summary>
        /// Rok, pod którym występuje miesiąc kadrowy dla danego przypadku
        /// </summary>
        public int Rok { get; set; }
        /// <summary>
        /// Wymiar godzin wwyliczony dla okresu R
        /// </summary>
        public WymiarCzasuHMS WymiarOkresR { get; set; }
        /// <summary>
        /// Wymiar przypadający do dyspozycji w miesiacu wystąpienia okresu R których nie dało się jeszcze przypisać do innego miesiąca
        /// </summary>
        public WymiarCzasuHMS WymiarReszty { get; set; }
        /// <summary>
        /// Długość okresu R w tygodniach
        /// </summary>
        public int IleTygodniOkresR { get; set; }
        /// <summary>
        /// Długość okresu R w dniach
        /// </summary>
        public int IleDniOkresR { get; set; }
   
        /// <summary>
        /// Period text rendered with the "d" format of PrzedzialCzasu. OkresCzasu is read without a
        /// null check, so it must be set.
        /// </summary>
        public string StrOkresCzasu
        {
            get { return OkresCzasu.ToString("d"); }
        }

        /// <summary>
        /// The hours for the period R alone, without the remainder.
        /// </summary>
        public decimal WymiarOkresRHM
        {
            get { return WymiarOkresR.InfraSqlHM; }
        }

        /// <summary>
        /// Adds the two hour values with the WymiarCzasuHMS operator before converting, so the
        /// result is a single sum. For example, 160 h of period R plus 8 h of remainder gives 168
        /// h. Both values must be set.
        /// </summary>
        public decimal WymiarOkresRZResztaHM
        {
            get { return (WymiarOkresR + WymiarReszty).InfraSqlHM; }
        }
    }

    /// <summary>
    /// One cycle of a work schedule: its date range, the counts of working and free days, the
    /// working hours, and up to three shifts.
    /// </summary>
    public class DaneCykluHarmonogramu
    {
        /// <summary>
        /// Przedział czasu dla cyklu
        /// </summary>
        public PrzedzialCzasu PrzedzialCzasu { get; set; }

        /// <summary>
        /// ilość dni roboczych
        /// </summary>
        public int DniRobocze { get; set; }

        /// <summary>
        /// ilość dni wolnych
        /// </summary>
        public int DniWolne { get; set; }
        /// <summary>
        /// Weymiar godzin roboczych
        /// </summary>
        public WymiarCzasuHMS WymianGodzinRob { get; set; }
        /// <summary>
        /// Nr wytycznej robiącej za zmianę w cyklu - z numerem przerw nr przerwy = NrZmiany*1000+NrPrzerwy
        /// </summary>
        public int Zmiana1Cyklu { get; set; }
        /// <summary>
        /// Nr wytycznej robiącej za 2 zmianę w cyklu - z numerem przerw nr przerwy = NrZmiany*1000+NrPrzerwy
        /// </summary>
        public int? Zmiana2Cyklu { get; set; }
        /// <summary>
        /// Nr wytycznej robiącej za 3 zmianę w cyklu - z numerem przerw nr przerwy = NrZmiany*1000+NrPrzerwy
        /// </summary>
        public int? Zmiana3Cyklu { get; set; }
    }
}
