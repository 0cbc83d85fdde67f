/*
 * Defines one row of the correction CSV: the shared participant columns plus four amounts, the
 * reduction flag and the period. The class map fixes the column order. Columns 0 to 6 hold the
 * participant data. Columns 7 to 10 hold the amounts in the order employee basic, employee
 * additional, employer basic, employer additional. Then come the flag, month and year, with the
 * account and ePPK id last.
 */
using CsvHelper.Configuration;
using System;

namespace Infra.KP.PPK.PlikiWymiany.PekaoEPPK_CSV
{
    public class SkladkaKorektaPPKzCSV : UczestnikzCSV
    {
        public decimal WARTOSC_PODST_PRACOWNIKA { get; set; }
        public decimal WARTOSC_DODATK_PRACOWNIKA { get; set; }
        public decimal WARTOSC_PODST_PRACODAWCY { get; set; }
        public decimal WARTOSC_DODATK_PRACODAWCY { get; set; }
        /// <summary>
        /// Holds "T" or "N" as set by PlikPPKKorekty.
        /// </summary>
        public string FLAGA_OBNIZENIE_SKL_PODST_PRACOWNIKA { get; set; }

        public int ZA_MIESIAC { get; set; }
        public int ZA_ROK { get; set; }

    }

    public sealed class SkladkaKorektaPPKzCSVClassMap : ClassMap<SkladkaKorektaPPKzCSV>
    {
        public SkladkaKorektaPPKzCSVClassMap()
        {
            // Indexes 0 to 15 set the output column positions independently of the property order.
            Map(m => m.LP).Index(0);
            Map(m => m.NR_PESEL).Index(1);
            Map(m => m.DOK_TOZSAMOSCI_RODZAJ).Index(2);
            Map(m => m.DOK_TOZSAMOSCI_SERIA_NUMER).Index(3);
            Map(m => m.UCZESTNIK_IDENTYFIKATOR_INFORMATYCZNY).Index(4);
            Map(m => m.NAZWISKO).Index(5);
            Map(m => m.IMIE).Index(6);
            Map(m => m.WARTOSC_PODST_PRACOWNIKA).Index(7);
            Map(m => m.WARTOSC_DODATK_PRACOWNIKA).Index(8);
            Map(m => m.WARTOSC_PODST_PRACODAWCY).Index(9);
            Map(m => m.WARTOSC_DODATK_PRACODAWCY).Index(10);
            Map(m => m.FLAGA_OBNIZENIE_SKL_PODST_PRACOWNIKA).Index(11);
            Map(m => m.ZA_MIESIAC).Index(12);
            Map(m => m.ZA_ROK).Index(13);
            Map(m => m.PZIF_RACH_PPK).Index(14);
            Map(m => m.ID_EPPK_UCZESTNIKA).Index(15);
        }
    }
}
