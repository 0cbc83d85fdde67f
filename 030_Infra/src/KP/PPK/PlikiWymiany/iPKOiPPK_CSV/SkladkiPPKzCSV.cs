/*
 * Row types and column layouts for the CSV contribution and correction files. UczestnikzCSV holds
 * the identity columns that WypelnijUczestnika fills, plus the LP that the creators number. The
 * two derived types add the four amounts, the period and the reduced-rate flag. Each class map
 * pins every property to a zero-based column: identity at 0–6, then employer basic, employee
 * basic, employer additional and employee additional at 7–10, month at 11, year at 12 and the flag
 * at 13. Column order therefore follows the index, not declaration or assignment order.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace Infra.KP.PPK.PlikiWymiany.iPKOiPPK_CSV
{
    public class UczestnikzCSV
    {
        /// <summary>
        /// Text, not a number: the creators store the 1-based row position as a string.
        /// </summary>
        public string LP { get; set; }
        public string NR_PESEL { get; set; }
        public string DOK_TOZSAMOSCI_RODZAJ { get; set; }
        public string DOK_TOZSAMOSCI_SERIA_NUMER { get; set; }
        /// <summary>
        /// Holds the person's nrEwid as text.
        /// </summary>
        public string UCZESTNIK_IDENTYFIKATOR_INFORMATYCZNY { get; set; }
        public string NAZWISKO { get; set; }
        public string IMIE { get; set; }
    }
    /// <summary>
    /// Has the same members as SkladkaPPKzCSV; as a separate type it is written with
    /// SkladkaKorektaPPKzCSVClassMap and its own header.
    /// </summary>
    public class SkladkaKorektaPPKzCSV : UczestnikzCSV
    {
        /// <summary>
        /// Amounts are decimals, formatted with the pl-PL culture when written.
        /// </summary>
        public decimal WARTOSC_PODST_PRACODAWCY { get; set; }
        public decimal WARTOSC_PODST_PRACOWNIKA { get; set; }
        public decimal WARTOSC_DODATK_PRACODAWCY { get; set; }
        public decimal WARTOSC_DODATK_PRACOWNIKA { get; set; }
        public int ZA_MIESIAC { get; set; }
        public int ZA_ROK { get; set; }
        /// <summary>
        /// "T" or "N", set from PodstSkladkaObnizona by the creators.
        /// </summary>
        public string UCZ_OBNIZ_SKL_POD { get; set; }
    }

    public sealed class SkladkaKorektaPPKzCSVClassMap : ClassMap<SkladkaKorektaPPKzCSV>
    {
        public SkladkaKorektaPPKzCSVClassMap()
        {
            Map(m => m.LP).Index(0);
            Map(m => m.NR_PESEL).Index(1);
            Map(m => m.DOK_TOZSAMOSCI_RODZAJ).Index(2);
            Map(m => m.DOK_TOZSAMOSCI_SERIA_NUMER).Index(3);
            Map(m => m.UCZESTNIK_IDENTYFIKATOR_INFORMATYCZNY).Index(4);
            Map(m => m.NAZWISKO).Index(5);
            Map(m => m.IMIE).Index(6);
            Map(m => m.WARTOSC_PODST_PRACODAWCY).Index(7);
            Map(m => m.WARTOSC_PODST_PRACOWNIKA).Index(8);
            Map(m => m.WARTOSC_DODATK_PRACODAWCY).Index(9);
            Map(m => m.WARTOSC_DODATK_PRACOWNIKA).Index(10);
            Map(m => m.ZA_MIESIAC).Index(11);
            Map(m => m.ZA_ROK).Index(12);
            Map(m => m.UCZ_OBNIZ_SKL_POD).Index(13);
        }
    }

    public class SkladkaPPKzCSV : UczestnikzCSV
    {
        public decimal WARTOSC_PODST_PRACODAWCY { get; set; }
        public decimal WARTOSC_PODST_PRACOWNIKA { get; set; }
        public decimal WARTOSC_DODATK_PRACODAWCY { get; set; }
        public decimal WARTOSC_DODATK_PRACOWNIKA { get; set; }
        public int ZA_MIESIAC { get; set; }
        public int ZA_ROK { get; set; }
        public string UCZ_OBNIZ_SKL_POD { get; set; }
    }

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
            Map(m => m.WARTOSC_PODST_PRACODAWCY).Index(7);
            Map(m => m.WARTOSC_PODST_PRACOWNIKA).Index(8);
            Map(m => m.WARTOSC_DODATK_PRACODAWCY).Index(9);
            Map(m => m.WARTOSC_DODATK_PRACOWNIKA).Index(10);
            Map(m => m.ZA_MIESIAC).Index(11);
            Map(m => m.ZA_ROK).Index(12);
            Map(m => m.UCZ_OBNIZ_SKL_POD).Index(13);
        }
    }
}
