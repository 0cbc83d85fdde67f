/*
 * Defines the CsvHelper column layout for contribution records. Each property is pinned to a
 * zero-based column index from 0 to 15, so the written column order follows the index, not the
 * order of the properties. After identity, amounts, the reduced-rate flag and the period, the last
 * two columns carry the PZIF account and the e-PPK participant id.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace Infra.KP.PPK.PlikiWymiany.PekaoEPPK_CSV
{
    public sealed class SkladkaPPKzCSVClassMap : ClassMap<SkladkaPPKzCSV>
    {
        public SkladkaPPKzCSVClassMap()
        {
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
            Map(m => m.UCZ_OBNIZ_SKL_POD).Index(11);
            Map(m => m.ZA_MIESIAC).Index(12);
            Map(m => m.ZA_ROK).Index(13);
            Map(m => m.PZIF_RACH_PPK).Index(14);
            Map(m => m.ID_EPPK_UCZESTNIKA).Index(15);
        }
    }
}
