/*
 * Builds one ZZA document with eleven sections from a ZUS_ZZA_Item and two header values, wraps it
 * in the inherited Kedu envelope, then saves and returns the result. TworzFormularz stores its
 * arguments in fields before ZZA() runs, because every section helper reads those fields rather
 * than parameters. Health-insurance data goes to exactly one of two sections, chosen by the prefix
 * of the insurance title code. Serialization, the WalidacjaXML pass and file naming follow the
 * same steps as the ZWUA form.
 */
using ZUSKedu_2_10;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
namespace Infra.KP.FormularzeZUS_2_10
{
    public class ZUS_ZZA : FormularzZUS
    {
        private ZUS_ZZA_Item pozycjaFormularza;
        private string numerIdFormularza;
        private bool ZgloszenieDoUb;
        private string ZgloszenieZmiany;

        public ZUS_ZZA()
        {
        }

        public XmlDocument TworzFormularz(
            ZUS_ZZA_Item parPozycjaFormularza,
            string parNumerIdFormularza,
            bool parZgloszenieDoUb,
            string parZgloszenieZmiany, int nrKolejny, DateTime parDataDokumentu
            )
        {
            pozycjaFormularza = parPozycjaFormularza;
            numerIdFormularza = parNumerIdFormularza;
            ZgloszenieDoUb = parZgloszenieDoUb;
            ZgloszenieZmiany = parZgloszenieZmiany;
            dataDokumentu = parDataDokumentu;
            // Kedu.Items is overwritten, so a reused instance keeps only the latest form.
            // ItemsElementName below must name the matching ZUSZZA choice at the same index.
            Kedu.Items = ZZA();
            Kedu.ItemsElementName = new ItemsChoiceType1[]{
                ItemsChoiceType1.ZUSZZA};

            XmlSerializer serializer = new XmlSerializer(typeof(t_KEDU));
            XmlDocument napierwszswoj = new XmlDocument();
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.Serialize(ms, Kedu);

                // Rewinding lets XmlReader read the serialized bytes from the start.
                ms.Position = 0;

                using (XmlReader reader = XmlReader.Create(ms))
                {
                    napierwszswoj.Load(reader);

                    reader.Close();
                }

                ms.Close();
            }
            napierwszswoj = new WalidacjaXML().DajPoprawneStringi(napierwszswoj);
            // The file is saved as ZUS_ZZA_<surname>_<first name>.XML under katalogZapisu; a null
            // surname or first name throws on Trim.
            napierwszswoj.Save(katalogZapisu + "ZUS_ZZA_" + pozycjaFormularza.nazwisko.Trim() + "_" + pozycjaFormularza.imiePierwsze.Trim() + ".XML");
            return napierwszswoj;
        }

        private Object[] ZZA()
        {
            t_ZZA ZZA = new t_ZZA();
            // Unlike in ZWUA, the id stays as the caller's numerIdFormularza.
            ZZA.id_dokumentu = numerIdFormularza;
            ZZA.I = ZZA_I();
            ZZA.II = ZZA_II();
            ZZA.III = ZZA_III();
            ZZA.IV = ZZA_IV();
            ZZA.V = ZZA_V();
            ZZA.VI = ZZA_VI();
            ZZA.VII = ZZA_VII();
            ZZA.VIII = ZZA_VIII();
            ZZA.IX = ZZA_IX();
            ZZA.X = ZZA_X();
            ZZA.XI = ZZA_XI();
            return new Object[]{ZZA};
        }

        private t_DOZZA ZZA_I()
        {
            t_DOZZA pom = new t_DOZZA();
            // p1Specified makes the bool appear even when false; p2 has no such flag.
            pom.p1 = ZgloszenieDoUb;
            pom.p2 = DajStr(ZgloszenieZmiany);
            pom.p1Specified = true;
            return pom;
        }

        private t_DIPL ZZA_II()
        {
            return DIPL();
        }

        private t_DAU ZZA_III()
        {
            return pozycjaFormularza.DAU;
        }

        private t_DEOZ ZZA_IV()
        {
            ZUS_ZZA_Item poz = pozycjaFormularza;
            // The sex value comes from the inherited Plec, which receives both the stored plec
            // string and the first name.
            return new t_DEOZ()
            {
                p1 = DajStr(poz.imieDrugie),
                p2 = DajStr(poz.nazwiskoRodowe),
                p3 = DajStr(poz.obywatelstwo),
                p4 = Plec(DajStr(poz.plec), poz.imiePierwsze)
            };
        }

        private t_TYUBZ ZZA_V()
        {
            t_TYUBZ pom = new t_TYUBZ();
            pom.p1 = FormularzZUS.KodTytuluUbezpieczenia(pozycjaFormularza.kodTytuluUb);
            pom.p2 = pozycjaFormularza.kodWykonywanegoZawodu;
            return pom;
        }

        private t_DOOU ZZA_VI()
        {
            ZUS_ZZA_Item poz = pozycjaFormularza;
            t_DOOU pom = new t_DOOU();
            // Title codes starting with "24" skip this section (p1 omitted) and fill ZZA_VII
            // instead. For example, "241000" goes to VII, while "011000" stays here. A null
            // kodTytuluUb throws here.
            if (pozycjaFormularza.kodTytuluUb.StartsWith("24"))
            {
                pom.p1Specified = false;
                return pom;
            }
            pom.p1 = poz.dataPowstaniaObowUBZdrow;
            pom.p2 = poz.kodNFZObow;
            pom.p1Specified = true;
            return pom;
        }

        private t_DODU ZZA_VII()
        {
            ZUS_ZZA_Item poz = pozycjaFormularza;
            t_DODU pom = new t_DODU();
            // This is the mirror of ZZA_VI: only titles starting with "24" fill this section, from
            // the Dobr date and NFZ code.
            if (!pozycjaFormularza.kodTytuluUb.StartsWith("24"))
            {
                pom.p1Specified = false;
                return pom;
            }
            pom.p1 = poz.dataPowstaniaDobrUBZdrow;
            pom.p2 = poz.kodNFZDobr;
            pom.p1Specified = true;
            return pom;
        }

        /// <summary>
        /// These come from the St-suffixed fields. The postal code arrives without hyphens, so
        /// "12-345" is passed as "12345" with length argument 5; the phone is passed with 12.
        /// </summary>
        private t_ADZMAP ZZA_VIII()
        {
            ZUS_ZZA_Item poz = pozycjaFormularza;
            return new t_ADZMAP()
            {
                p1 = DajStr(poz.kodPocztowySt, 5),
                p2 = DajStr(poz.miejscowoscSt),
                p3 = DajStr(poz.gminaSt),
                p4 = DajStr(poz.ulicaSt),
                p5 = DajStr(poz.nrDomuSt),
                p6 = DajStr(poz.nrLokaluSt),
                p7 = DajStr(poz.nrTelefonuSt, 12),
                p8 = DajStr(poz.symbolPanstwa_KodSt)
            };
        }

        /// <summary>
        /// Same layout, filled from the Zam-suffixed fields.
        /// </summary>
        private t_ADKRAP ZZA_IX()
        {
            ZUS_ZZA_Item poz = pozycjaFormularza;
            return new t_ADKRAP()
            {
                p1 = DajStr(poz.kodPocztowyZam, 5),
                p2 = DajStr(poz.miejscowoscZam),
                p3 = DajStr(poz.gminaZam),
                p4 = DajStr(poz.ulicaZam),
                p5 = DajStr(poz.nrDomuZam),
                p6 = DajStr(poz.nrLokaluZam),
                p7 = DajStr(poz.nrTelefonuZam, 12),
                p8 = DajStr(poz.symbolPanstwa_KodZam)
            };
        }

        /// <summary>
        /// Filled from the Kor-suffixed fields; this section has no gmina entry and adds the e-mail
        /// as p9.
        /// </summary>
        private t_ADKB ZZA_X()
        {
            ZUS_ZZA_Item poz = pozycjaFormularza;
            return new t_ADKB()
            {
                p1 = DajStr(poz.kodPocztowyKor, 5),
                p2 = DajStr(poz.miejscowoscKor),

                p3 = DajStr(poz.ulicaKor),
                p4 = DajStr(poz.nrDomuKor),
                p5 = DajStr(poz.nrLokaluKor),
                p7 = DajStr(poz.nrTelefonuKor, 12),
                p8 = DajStr(poz.symbolPanstwa_KodKor),
                p9 = DajStr(poz.adresEmail)
            };
        }

        private t_OPL1 ZZA_XI()
        {
            return OPL1();
        }
    }
}
