/*
 * Produces regular contribution rows for the CSV export, one per PPKSkladki row, numbered from 1
 * in table order. Identity columns come from WypelnijUczestnika, and the rest is copied from the
 * row. An empty table gives an empty array, and no file is written for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infra.KP.PPK.PlikiWymiany.iPKOiPPK_CSV
{
    public class PlikPPKSkladki : PlikPPKEksportBazowy
    {
        public PlikPPKSkladki(string sciezkaFolderu, List<string> bledyIUwagi)
            : base(sciezkaFolderu, bledyIUwagi)
        { }

        /// <summary>
        /// Resolves to the class map in this namespace, which fixes the 14 columns of
        /// SkladkaPPKzCSV.
        /// </summary>
        public override CsvHelper.Configuration.ClassMap DajCSVClassMap()
        {
            return new SkladkaPPKzCSVClassMap();
        }

        public override string DajNazwePliku()
        {
            return $"SKLADKA_{DateTime.Now.ToString("yyyyMMdd_HHmmss")}.csv";
        }

        protected override object[] TworzDaneSzczegolowe(string idPPK, DSPPK ds)
        {
            List<SkladkaPPKzCSV> uczestnicy = new List<SkladkaPPKzCSV>();

            int lp = 1;
            foreach (DSPPK.PPKSkladkiRow r in ds.PPKSkladki)
            {
                SkladkaPPKzCSV uczestnik = new SkladkaPPKzCSV();
                // LP is the row's 1-based position in this file, not a value taken from the data.
                uczestnik.LP = lp.ToString();
                lp++;

                WypelnijUczestnika(r.NrEwid, uczestnik);

                uczestnik.WARTOSC_PODST_PRACOWNIKA = r.SkladkaPodUcz;
                uczestnik.WARTOSC_PODST_PRACODAWCY = r.SkladkaPodZak;
                uczestnik.WARTOSC_DODATK_PRACOWNIKA = r.SkladkaDodUcz;
                uczestnik.WARTOSC_DODATK_PRACODAWCY = r.SkladkaDodZak;

                uczestnik.UCZ_OBNIZ_SKL_POD = r.PodstSkladkaObnizona == "1" ? "T" : "N";
                uczestnik.ZA_ROK = r.Rok;
                uczestnik.ZA_MIESIAC = r.mies;

                uczestnicy.Add(uczestnik);
            }

            return uczestnicy.ToArray();
        }
    }
}
