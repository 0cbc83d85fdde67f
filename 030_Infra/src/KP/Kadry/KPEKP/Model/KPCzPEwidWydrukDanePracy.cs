/*
 * Holds one day's values for a printout. Most hour fields are nullable, so "not given" stays
 * separate from zero. Two computed properties turn these fields into display strings.
 */
using System;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System.Globalization;

namespace Infra.KP.Kadry.KPEKP.Model
{
    public class KPCzPEwidWydrukDanePracy
    {
        public DateTime DataDD { get; set; }
        public decimal? GodzNom { get; set; }
        public string KodGodzin { get; set; }
        public decimal? CzasAbsencji { get; set; }
        public decimal? GodzPracyHarm { get; set; }
        public decimal? GodzPracyNadl { get; set; }
        public decimal? GodzRozp { get; set; }
        public decimal? GodzZak { get; set; }
        public decimal? Godz2ZmBezNocy { get; set; }
        public decimal? Godz3ZmBezNocy { get; set; }
        public decimal? GodzNocne { get; set; }
        public decimal? GodzSWiN { get; set; }
        public decimal? GodzDniWolne { get; set; }
        public decimal? GodzGotowosci { get; set; }
        public DateTime? DataRozp { get; set; }
        public DateTime? DataZak { get; set; }
        public string RodzajGodzin { get; set; }
        public char SystemCzasuPracy { get; set; }
        public string RodzajDnia { get; set; }


        /// <summary>
        /// Returns null unless all of these hold: SystemCzasuPracy is not 'Z', the start and end
        /// hours and DataRozp are set, and at least one reason to show the time exists. A reason is
        /// scheduled hours, overtime hours, an absence time that differs from GodzNom (a null
        /// GodzNom counts as 0), or RodzajGodzin equal to the Nieprzepracowane code.
        /// </summary>
        public string CzasOdDo
        {
            get
            {
                String czasOdDo = null;

                if ((this.SystemCzasuPracy != 'Z') &&
                    (this.GodzRozp.HasValue) && (this.GodzZak.HasValue) &&
                    (this.GodzPracyHarm.HasValue || this.GodzPracyNadl.HasValue ||
                        ((this.CzasAbsencji.HasValue) && (this.CzasAbsencji != (this.GodzNom ?? 0))) ||
                            (this.RodzajGodzin == KPEnumRozszerzenia.DajKod(RodzajGodzinPracyEnum.Nieprzepracowane))) &&
                    (this.DataRozp != null))
                {
                    // The separator comes from the current culture, so the output differs between
                    // locales.
                    String sep = CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
                    WymiarCzasuHMS godzOd = WymiarCzasuHMS.FromInfraSqlHM(this.GodzRozp.Value);
                    WymiarCzasuHMS godzDo = WymiarCzasuHMS.FromInfraSqlHM(this.GodzZak.Value);
                    // Example: if godzOd gives Godziny 7 and Minuty 5, godzDo gives 15 and 30, and
                    // sep is ":", the result is the DataRozp day number and short day name, then "
                    // 07:05 - 15:30".
                    czasOdDo = String.Format("{0:dd-ddd} {1:00}{5}{2:00} - {3:00}{5}{4:00}",
                        this.DataRozp, godzOd.Godziny, godzOd.Minuty, godzDo.Godziny, godzDo.Minuty, sep);
                }

                return czasOdDo;
            }
        }

        /// <summary>
        /// Example: RodzajDnia "P" with KodGodzin "N" gives "P - N". A blank KodGodzin gives "P". A
        /// null RodzajDnia with no code gives "".
        /// </summary>
        public string RodzajDniaKodGodzin
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.KodGodzin))
                    return this.RodzajDnia + " - " + this.KodGodzin;
                else
                    return this.RodzajDnia ?? "";
            }
        }
    }
}
