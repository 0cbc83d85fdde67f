/*
 * Builds the contribution CSV rows from ds.PPKSkladki, one SkladkaPPKzCSV per row. LP counts from
 * 1 and the participant columns are filled by the base class. The file is named SKLADKA_ plus a
 * local timestamp, and SkladkaPPKzCSVClassMap sets the column layout.
 */
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infra.KP.PPK.PlikiWymiany.PekaoEPPK_CSV
{
    public class PlikPPKSkladki : PlikPPKEksportBazowy
    {
        public PlikPPKSkladki(
            string sciezkaFolderu, 
            List<string> bledyIUwagi
            ) : base(sciezkaFolderu, bledyIUwagi) { }


        public override ClassMap DajCSVClassMap()
        {
            return new SkladkaPPKzCSVClassMap();
        }

        public override string DajNazwePliku()
        {
            // The timestamp has one-second resolution, so a repeat within the same second produces
            // the same name and replaces the earlier file.
            return ("SKLADKA_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv");
        }

        protected override object[] TworzDaneSzczegolowe(string idPPK, DSPPK ds)
        {
            List<SkladkaPPKzCSV> lista = new List<SkladkaPPKzCSV>();

            int lp = 1;
            foreach (DSPPK.PPKSkladkiRow rMain in ds.PPKSkladki)
            {
                SkladkaPPKzCSV s = new SkladkaPPKzCSV();
                // LP numbers the written rows from 1 upward.
                s.LP = lp.ToString(); lp++;

                WypelnijUczestnika(rMain.NrEwid, s);

                s.WARTOSC_PODST_PRACOWNIKA = rMain.SkladkaPodUcz;
                s.WARTOSC_PODST_PRACODAWCY = rMain.SkladkaPodZak;
                s.WARTOSC_DODATK_PRACOWNIKA = rMain.SkladkaDodUcz;
                s.WARTOSC_DODATK_PRACODAWCY = rMain.SkladkaDodZak;

                // Only "1" becomes "T". Anything else, including null, becomes "N".
                s.UCZ_OBNIZ_SKL_POD = (rMain.PodstSkladkaObnizona == "1") ? "T" : "N";

                s.ZA_ROK = rMain.Rok;
                s.ZA_MIESIAC = rMain.mies;

                lista.Add(s);
            }
            
            return lista.ToArray();
        }
    }
}
