/*
 * Builds the signature strip of the payroll printout. Up to four signer names are read from the
 * global parameters GFOSOBA1 to GFOSOBA4, and blank ones are dropped. The names are laid out as a
 * row of centred name columns, with a matching row of dotted-border cells beneath them. Each row
 * lives in its own column manager, bound to the report fields menPodpisy and menKropki, and both
 * managers are stored in the report's Tag.
 */
using System.Collections.Generic;
using Infra.Formy;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.Dziedzinowa;

namespace Infra.KP.ListaPlac.Wydruki
{
    public partial class RptDodPodpisy : Form
    {
        /// <summary>
        /// Konstrukotr.
        /// </summary>
        public RptDodPodpisy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Metoda uzupełnia zawartość raportu.
        /// </summary>
        /// <returns>Obiekt wypełnionego raportu.</returns>
        public C1Report DajRaport()
        {
            // Names keep the order 1 to 4, and any blank or whitespace-only parameter is skipped,
            // so the list holds zero to four entries.
            List<string> osoby = new List<string>();

            string podp1 = KPParGlob.DajWartosc(0, "GFOSOBA1"),
                podp2 = KPParGlob.DajWartosc(0, "GFOSOBA2"),
                podp3 = KPParGlob.DajWartosc(0, "GFOSOBA3"),
                podp4 = KPParGlob.DajWartosc(0, "GFOSOBA4");
            if (!string.IsNullOrWhiteSpace(podp1)) osoby.Add(podp1);
            if (!string.IsNullOrWhiteSpace(podp2)) osoby.Add(podp2);
            if (!string.IsNullOrWhiteSpace(podp3)) osoby.Add(podp3);
            if (!string.IsNullOrWhiteSpace(podp4)) osoby.Add(podp4);

            // With n names, each manager gets n+1 spacer columns of this width. Two names give
            // spacer, name, spacer, name, spacer, which is five columns. With no names, only the
            // leading spacer remains.
            float szerOdstepu = 200;

            // Tworzymy manedzerow dla kontenera zawierajacego podpisy i kontenera zawierajacego przekresla << Kropki >>
            MenedzerKolumnRaportu menPodpisy = new MenedzerKolumnRaportu(PoleMenederPodpisy);
            MenedzerKolumnRaportu menKropki = new MenedzerKolumnRaportu(PoleMenederKropki);

            // Tworzymy kolumny dla podpisow
            menPodpisy.DodajKolumne(DajKolumneOdstep("0ods", szerOdstepu));
            menKropki.DodajKolumne(DajKolumneOdstep("0odskropka", szerOdstepu));

            // Name and dotted cells are added in lock-step, so each dotted cell sits under its
            // name. Column names such as "0", "0kropka" and "1ods" stay unique within each
            // manager.
            for (int j = 0; j < osoby.Count; j++)
            {
                KolumnaStala p1 = new KolumnaStala(j.ToString(), osoby[j]);
                p1.PokazLinie = false;
                p1.Wyrownanie = FieldAlignEnum.JustMiddle;
                menPodpisy.DodajKolumne(p1);
                menPodpisy.DodajKolumne(DajKolumneOdstep((j + 1) + "ods", szerOdstepu));

                // Przesklenie << Kropki >>
                KolumnaStala k1 = new KolumnaStala(j.ToString() + "kropka", "");
                k1.PokazLinie = false;
                k1.RamkaStyl = BorderStyleEnum.Dot;
                menKropki.DodajKolumne(k1);
                menKropki.DodajKolumne(DajKolumneOdstep((j + 1) + "odskropka", szerOdstepu));
            }
            
            // Tag holds both managers in the order names, then dots.
            rptPodpisy.Tag = new MenedzerKolumnRaportu[] { menPodpisy, menKropki };
            
            // Zwracamy wypełniony raport
            return rptPodpisy;
        }

        /// <summary>
        /// A spacer is an empty fixed-text column with an absolute width and no line.
        /// </summary>
        private KolumnaRaportu DajKolumneOdstep(string nazwa, float szerokosc)
        {
            KolumnaRaportu kol = new KolumnaStala(nazwa, "");
            kol.StylKolumny.SizeType = SizeType.Absolute;
            kol.StylKolumny.Width = szerokosc;
            kol.PokazLinie = false;
            return kol;
        }

        private Field PoleMenederKropki
        {
            get
            {
                return rptPodpisy.Fields["menKropki"];
            }
        }

        private Field PoleMenederPodpisy
        {
            get
            {
                return rptPodpisy.Fields["menPodpisy"];
            }
        }
    }
}
