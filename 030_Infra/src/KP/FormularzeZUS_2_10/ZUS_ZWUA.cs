/*
 * Builds one ZWUA document from a ZUS_ZWUA_Item and a few header values, wraps it in the inherited
 * Kedu envelope, then saves it to disk and returns it. TworzFormularz first copies its arguments
 * into fields. ZWUA() then calls one helper per section, and each helper reads those fields, so
 * they must be set before Kedu.Items is assigned. The envelope is serialized through a memory
 * stream, loaded into an XmlDocument, passed through WalidacjaXML, and saved under katalogZapisu.
 */
using ZUSKedu_2_10;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
namespace Infra.KP.FormularzeZUS_2_10
{
    public class ZUS_ZWUA : FormularzZUS
    {
        private ZUS_ZWUA_Item pozycjaFormularza;
        private string numerIdFormularza;
        private bool wyrejestrowanie; private bool korekta;
        /// <summary>
        /// typUmowy is kept so ZWUA_V can test it; only '1' makes that section carry data.
        /// </summary>
        private int nrKol; private char typUmowy;

        public ZUS_ZWUA()
        {
        }

        public XmlDocument TworzFormularz(
            ZUS_ZWUA_Item parPozycjaFormularza,
            string parNumerIdFormularza,
            bool parWyrejestrowanie,
            bool parKorektaDanychWyrejestrowania, int nrKolejny, DateTime parDataDokumentu
                                , char typUmowy
            )
        {
            this.typUmowy = typUmowy;
            pozycjaFormularza = parPozycjaFormularza;
            numerIdFormularza = parNumerIdFormularza;
            wyrejestrowanie = parWyrejestrowanie;
            korekta = parKorektaDanychWyrejestrowania;
            dataDokumentu = parDataDokumentu;
            nrKol = nrKolejny;
            // Kedu.Items is replaced, so a reused instance holds only the last form built.
            Kedu.Items = ZWUA();
            // This array is paired by index with Items, so the single entry is written under the
            // ZUSZWUA choice.
            Kedu.ItemsElementName = new ItemsChoiceType1[] { ItemsChoiceType1.ZUSZWUA };
            XmlSerializer serializer = new XmlSerializer(typeof(t_KEDU));
            XmlDocument napierwszswoj = new XmlDocument();
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.Serialize(ms, Kedu);

                // The stream is rewound after writing; without this the reader starts at the end
                // and Load finds no root element.
                ms.Position = 0;

                using (XmlReader reader = XmlReader.Create(ms))
                {
                    napierwszswoj.Load(reader);

                    reader.Close();
                }

                ms.Close();
            }
            napierwszswoj = new WalidacjaXML().DajPoprawneStringi(napierwszswoj);
            // The file is named katalogZapisu + "ZUS_ZWUA_" + trimmed surname + "_" + trimmed
            // first name + ".XML". A null name throws here, and a second form for the same name
            // overwrites the first file.
            napierwszswoj.Save(katalogZapisu + "ZUS_ZWUA_" + pozycjaFormularza.nazwisko.Trim() + "_" + pozycjaFormularza.imiePierwsze.Trim() + ".XML");
            return napierwszswoj;
        }



        private Object[] ZWUA()
        {
            t_ZWUA ZWUA = new t_ZWUA();
            ZWUA.id_dokumentu = numerIdFormularza;
            ZWUA.I = ZWUA_I();
            ZWUA.II = ZWUA_II();
            ZWUA.III = ZWUA_III();
            ZWUA.IV = ZWUA_IV();
            ZWUA.V = ZWUA_V();
            ZWUA.VI = ZWUA_VI();
            // This replaces the id set from numerIdFormularza above, so the serialized id is
            // nrKolejny as text; for example, 7 gives "7".
            ZWUA.id_dokumentu = nrKol.ToString();
            return new Object[] { ZWUA };
        }

        private t_DOZWUA ZWUA_I()
        {
            t_DOZWUA pom = new t_DOZWUA();
            pom.p1 = wyrejestrowanie;
            pom.p2 = korekta;
            // XmlSerializer writes p1 and p2 only when their Specified flags are true, so both
            // bools appear even when they are false.
            pom.p1Specified = true;
            pom.p2Specified = true;
            return pom;
        }



        private t_DIPL ZWUA_II()
        {
            return DIPL();
        }

        private t_DAU ZWUA_III()
        {
            return pozycjaFormularza.DAU;
        }

        private t_WUBD ZWUA_IV()
        {
            t_WUBD pom = new t_WUBD();
            ZUS_ZWUA_Item poz = pozycjaFormularza;
            pom.p1 = FormularzZUS.KodTytuluUbezpieczenia(poz.kodTytuluUb);
            // A null date given to the item arrives here as DateTime.MinValue.
            pom.p2 = poz.dataWyrejestrowania;
            pom.p3 = DajStr(poz.kodPrzyczynyWyrejestrowania);
            return pom;
        }

        private t_WRSP ZWUA_V()
        {
            t_WRSP pom = new t_WRSP();
            // Any contract type other than '1' returns the section with p1 omitted and p2 to p5
            // unset.
            if (typUmowy != '1')
            {
                pom.p1Specified = false;
                return pom;
            }
            ZUS_ZWUA_Item poz = pozycjaFormularza;
            pom.p1 = poz.dataWygasnieciaUmowy;
            pom.p1Specified = true;
            pom.p2 = DajStr(poz.kodWygasniecia, 3);
            pom.p3 = DajStr(poz.kodPodstPrawnejWygasniecia, 3);
            pom.p4 = DajStr(poz.podstPrawna, 72);
            pom.p5 = DajStr(poz.stronaInicjujaca, 1);
            return pom;
        }

        private t_OPL1 ZWUA_VI()
        {
            return OPL1();
        }
    }
}
