using Infra.Typy;
using Infra.GarmeTor.XKPSlowniki;
using System;
using System.Data;

namespace Infra.GarmeTor.XKP.Kalendarze
{
    /// <summary>
    /// Klasa zawiera na stanie kalendarz wzorcowy dla danego roku
    /// </summary>
    public class KalendarzWzorcowy
    {
        int rok;
        /// <summary>
        /// Rok kalendarzowy.
        /// </summary>
        public int Rok { get { return rok; } }
        KPSlKalen refKPSlKalen;
        /// <summary>
        /// Rekord rejestru kalendarzy KPSlKalen.
        /// </summary>
        public KPSlKalen RefKPSlKalen { get { return refKPSlKalen; } }
        KPKalenNorRok refKPKalenNorRok;
        /// <summary>
        /// Rekord rejestru czasu pracy roku KPKalenNorRok.
        /// </summary>
        public KPKalenNorRok RefKPKalenNorRok { get { return refKPKalenNorRok; } }
        private CtrlKPKalendarze refCtrlKPKalendarze;

        /// <summary>
        /// Konstruktor przypisuje uchwyt do kontrolera
        /// </summary>
        /// <param name="ctrl">kontroler funkcji systemu</param>
        public KalendarzWzorcowy(CtrlKPKalendarze ctrl)
        {
            refCtrlKPKalendarze = ctrl;
        }

        /// <summary>
        /// Ustawia wzorcowy rok do wypełnienia 
        /// </summary>
        /// <param name="rok">rok kalendarzowy</param>
        public void UstawWzorcowyRok(int rok)
        {
            // Calling again with the year already loaded returns without querying the dataset, so
            // the cached records stay as they were.
            if (this.rok == rok) return;
            // The template calendar number for the year is looked up first, because the yearly
            // norm record below is keyed by that calendar number and the year.
            refKPSlKalen = KPSlKalen.DataRow2KPSlKalen(refCtrlKPKalendarze.RefKPKALENDDataSet.KPSlKalen.FindByNrKal(Convert.ToInt16(refCtrlKPKalendarze.RefKPKALENDDataSet.GetKalendarzWzorcowy(rok))));
            refKPKalenNorRok = KPKalenNorRok.DataRow2KPKalenNorRok(refCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenNorRok.FindByNrKalRok(Convert.ToInt16(refKPSlKalen.nrKal), Convert.ToInt16(rok)));
            // The year is stored only after both lookups succeed; if one throws, the year is
            // unchanged and the next call retries.
            this.rok = rok;
        }

        /// <summary>
        /// Ustawia rok na 0 
        /// </summary>
        public void ResetWzorcowyRok()
        {
            // After reset the year is 0, so the next UstawWzorcowyRok call with any non-zero year
            // reloads both records.
            refKPSlKalen = null;
            refKPKalenNorRok = null;
            rok = 0;
        }

        /// <summary>
        /// Zastosowanie filtru pobierania zestawu normy z danego roku do kalendarza.
        /// </summary>
        /// <returns>tablica wierszy z normami rocznymi</returns>
        public DataRow[] ZestawKPKalenNorOkres()
        {
            // This depends on UstawWzorcowyRok having run; after a reset refKPSlKalen is null and
            // this line throws.
            return refCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenNorOkres.Select(refCtrlKPKalendarze.RefKPKALENDDataSet.GetFiltrNormyOkresZRoku(refKPSlKalen.nrKal, Rok));
        }
    }
}
