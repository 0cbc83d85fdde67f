using System;
using System.Data;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPPLA
{
    /// <summary>
    /// Korekty zapisanych podatków przed zestawieniem PIT (CntrlExpPit.KPPLA_Podatki_Druk_02_Start, lata 2019
    /// i 2020): przychód osoby przed 26. urodzinami zwolniony w całości (PIT-0: SumaOdliczOdPrzych, kwota
    /// zwolnienia, jak ją czyta eksport, pokrywa przychód) nie ma kosztów uzyskania, a w 2019 także ulgi.
    /// Zwolnienie obowiązuje od 1 sierpnia 2019.
    /// </summary>
    public static class KPPodatkiOblicz
    {
        public static void KPPodatki_Korekta_Koszty_Ulga_PIT0_2019()
        {
            Koryguj(new DateTime(2019, 8, 1), new DateTime(2019, 12, 31), true);
        }

        public static void KPPodatki_Korekta_Koszty_PIT0_2020()
        {
            Koryguj(new DateTime(2020, 1, 1), new DateTime(2020, 12, 31), false);
        }

        /// <summary>Zeruje koszty (i ulgę) zapisów przychodu zwolnionego w całości z dat od - do.</summary>
        private static void Koryguj(DateTime dataOd, DateTime dataDo, bool zUlga)
        {
            var ds = KPPodatki.DajWszystko(new DataSet());
            foreach (DataRow wiersz in ds.Tables["KPPodatki"].Rows)
            {
                var p = KPPodatki.DataRow2KPPodatki(wiersz);
                if (!p.dataPrzychodu.HasValue || p.dataPrzychodu.Value < dataOd || p.dataPrzychodu.Value > dataDo)
                    continue;
                decimal przychod = p.przychod ?? 0;
                if (przychod <= 0 || (p.sumaOdliczOdPrzych ?? 0) < przychod)
                    continue;
                XKOP kop = XKOP.DajObiekt("XKP", p.nrEwid.Value);
                if (kop == null || kop.dataUrodz.AddYears(26) <= p.dataPrzychodu.Value)
                    continue;
                if ((p.kosztyUzyskania ?? 0) == 0 && (!zUlga || (p.ulga ?? 0) == 0))
                    continue;
                p.kosztyUzyskania = 0;
                if (zUlga)
                    p.ulga = 0;
                p.Modyfikuj();
            }
        }
    }
}
