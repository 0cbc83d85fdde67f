/*
 * Builds the contribution-correction CSV rows from ds.PPKKorekty, one SkladkaKorektaPPKzCSV per
 * row. LP counts from 1 and the participant columns come from the base class. The file is named
 * KORSKLADKA_ plus a local timestamp, and its columns are laid out by
 * SkladkaKorektaPPKzCSVClassMap.
 */
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infra.KP.PPK.PlikiWymiany.PekaoEPPK_CSV
{
    public class PlikPPKKorekty : PlikPPKEksportBazowy
    {
        public PlikPPKKorekty(
            string sciezkaFolderu,
            List<string> bledyIUwagi
            ) : base(sciezkaFolderu, bledyIUwagi) { }

        public override string DajNazwePliku()
        {
            // The timestamp has one-second resolution, so two exports in the same second share a
            // name. The writer deletes any existing file with that name first.
            return ("KORSKLADKA_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv");
        }

        public override ClassMap DajCSVClassMap()
        {
            return new SkladkaKorektaPPKzCSVClassMap();
        }

        protected override object[] TworzDaneSzczegolowe(string idPPK, DSPPK ds)
        {
            List<SkladkaKorektaPPKzCSV> lista = new List<SkladkaKorektaPPKzCSV>();

            int lp = 1;
            foreach (DSPPK.PPKKorektyRow rMain in ds.PPKKorekty)
            {
                SkladkaKorektaPPKzCSV s = new SkladkaKorektaPPKzCSV();
                // LP is the running position in the output, e.g. the third correction row gets
                // "3".
                s.LP = lp.ToString(); lp++;

                WypelnijUczestnika(rMain.NrEwid, s);

                s.WARTOSC_PODST_PRACOWNIKA = rMain.SkladkaPodUcz;
                s.WARTOSC_PODST_PRACODAWCY = rMain.SkladkaPodZak;
                s.WARTOSC_DODATK_PRACOWNIKA = rMain.SkladkaDodUcz;
                s.WARTOSC_DODATK_PRACODAWCY = rMain.SkladkaDodZak;

                // Only the value "1" gives "T". Null, "0" or any other value gives "N".
                s.FLAGA_OBNIZENIE_SKL_PODST_PRACOWNIKA = (rMain.PodstSkladkaObnizona == "1") ? "T" : "N";

                s.ZA_ROK = rMain.Rok;
                s.ZA_MIESIAC = rMain.mies;

                lista.Add(s);
            }

            return lista.ToArray();
        }

    }
}
