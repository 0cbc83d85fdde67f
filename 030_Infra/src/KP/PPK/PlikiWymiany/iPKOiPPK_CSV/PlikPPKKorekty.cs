/*
 * Produces correction rows for the CSV export, one per PPKKorekty row in table order, with a
 * running LP starting at 1. Identity columns come from WypelnijUczestnika; the amounts, the period
 * and the reduced-rate flag are copied from the row. An empty table gives an empty array, and no
 * file is written for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infra.KP.PPK.PlikiWymiany.iPKOiPPK_CSV
{
    public class PlikPPKKorekty : PlikPPKEksportBazowy
    {
        public PlikPPKKorekty(string sciezkaFolderu, List<string> bledyIUwagi)
            : base(sciezkaFolderu, bledyIUwagi)
        { }

        public override string DajNazwePliku()
        {
            // The name has second precision. The KORSKLADKA_ prefix keeps it apart from the
            // SKLADKA_ file made in the same run.
            return $"KORSKLADKA_{DateTime.Now.ToString("yyyyMMdd_HHmmss")}.csv";
        }

        public override CsvHelper.Configuration.ClassMap DajCSVClassMap()
        {
            return new SkladkaKorektaPPKzCSVClassMap();
        }

        protected override object[] TworzDaneSzczegolowe(string idPPK, DSPPK ds)
        {
            List<SkladkaKorektaPPKzCSV> uczestnicy = new List<SkladkaKorektaPPKzCSV>();

            int lp = 1;
            foreach (DSPPK.PPKKorektyRow r in ds.PPKKorekty)
            {
                SkladkaKorektaPPKzCSV uczestnik = new SkladkaKorektaPPKzCSV();
                uczestnik.LP = lp.ToString();
                lp++;

                WypelnijUczestnika(r.NrEwid, uczestnik);

                uczestnik.WARTOSC_PODST_PRACOWNIKA = r.SkladkaPodUcz;
                uczestnik.WARTOSC_PODST_PRACODAWCY = r.SkladkaPodZak;
                uczestnik.WARTOSC_DODATK_PRACOWNIKA = r.SkladkaDodUcz;
                uczestnik.WARTOSC_DODATK_PRACODAWCY = r.SkladkaDodZak;

                // "1" marks a reduced basic contribution and becomes "T"; any other value, null
                // included, becomes "N".
                uczestnik.UCZ_OBNIZ_SKL_POD = r.PodstSkladkaObnizona == "1" ? "T" : "N";
                uczestnik.ZA_ROK = r.Rok;
                uczestnik.ZA_MIESIAC = r.mies;

                uczestnicy.Add(uczestnik);
            }

            return uczestnicy.ToArray();
        }
    }
}
