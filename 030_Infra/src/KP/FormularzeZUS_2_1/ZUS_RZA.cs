/*
 * Builds the RZA monthly report for a set of insured persons and saves it as an XML file.
 * TworzFormularz stores its arguments in fields and fills the inherited Kedu object with one t_RZA
 * made of sections I, II, III and XIII. It then serializes the object to an XmlDocument and
 * normalizes only its decimals before saving. ZUS_RZA_Item supplies each person's name,
 * identifier, insurance code, base and contribution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using ZUSKedu_2_1;
using System.IO;

namespace Infra.KP.FormularzeZUS_2_1 {
    public class ZUS_RZA : FormularzZUS {

        /// <summary>
        /// Set by TworzFormularz before RZA() runs. The section builders read these fields.
        /// </summary>
        private ZUS_RZA_Item[] pozycjeFormularza;
        private string rok;
        private string miesiac;
        private string numerIdFormularza;
        //
        // TworzFormularz
        //

        public ZUS_RZA() {

        }

        /// <summary>
        /// Each call replaces Kedu.Items, the stored fields and the document date. A missing save
        /// folder has already made the base constructor throw.
        /// </summary>
        public XmlDocument TworzFormularz(ZUS_RZA_Item[] parPozycjeFormularza, string parNumerIdFormularza, string parMc, string parRok, DateTime parDataDokumentu) {

            // przygotowanie danych

            pozycjeFormularza = parPozycjeFormularza;
            dataDokumentu = parDataDokumentu;
            rok = parRok;
            miesiac = parMc;
            numerIdFormularza = parNumerIdFormularza;
            // zasile obiekt kedu

            // Tu muszę ustawić właściwe parametry formularza:
            Kedu.Items = RZA();

            // utworzenie dokumentu
            XmlSerializer x = new XmlSerializer(typeof(t_KEDU));
            XmlDocument doc = new XmlDocument();
            using (var stream = new MemoryStream()) {
                // Serializes into memory so that the loaded XmlDocument can be edited by
                // WalidacjaXML.
                x.Serialize(stream, Kedu);
                stream.Position = 0;
                using (var reader = XmlReader.Create(stream)) {
                    doc.Load(reader);
                    reader.Close();
                }
                stream.Close();
            }

            WalidacjaXML w = new WalidacjaXML();
            // Only decimals are normalized here. Strings are not cut to the lengths in the schema
            // as they are for RCA.
            doc = w.DajPoprawneLiczbyDecimal(doc);

            // The month and year go into the name unpadded, and a file of the same name is
            // overwritten.
            doc.Save(katalogZapisu + "ZUS_RZA_" + parMc + "_" + parRok + ".XML");
            return (doc);

        }

        //
        // RZA - dokument
        //      | Kedu.Items[0].RZA
        //      ..z
        //

        private object[] RZA() {
            t_RZA itemRZA = new t_RZA();
            itemRZA.I = RZA_I();
            itemRZA.II = RZA_II();
            itemRZA.III = RZA_III();
            itemRZA.XIII = RZA_XIII();
            return new object[] { itemRZA };
        }
        //
        // DORZA
        //      | Kedu.Items[0].RZA.DORZA
        //      ..z
        //
        private t_DORZA RZA_I() {
            t_DORZA objDane = new t_DORZA();
            // The period is the year, a dash and the month padded to two digits, for example "7"
            // becomes "07".
            objDane.p1 = new t_IdentyfikatorDeklRap_8() { p1 = numerIdFormularza, p2 = rok + "-" + miesiac.Trim().PadLeft(2, '0') };
            return objDane;
        }
        //
        // DIPL
        //      | Kedu.Items[0].RZA.DIPL
        //      ..z FormularzZUS.DIPL()
        //
        private t_DIPL RZA_II() {
            // Company data comes from the period fixed in the base constructor.
            return DIPL();
        }
        //
        // DDORZA
        //      | Kedu.Items[0].RZA.DDORZA[i]
        //      ..z ZUS_RZA_Item 
        //
        private t_DDORZA[] RZA_III() {
            List<t_DDORZA> objDane = new List<t_DDORZA>();
            // A null array throws. The persons keep their input order because, unlike RCA, no sort
            // is applied.
            foreach (ZUS_RZA_Item pozycjaW in pozycjeFormularza) {
                t_DDORZA objDDANE = new t_DDORZA();
                objDDANE.A = new t_DDORZA_A();
                objDDANE.A.p1 = pozycjaW.nazwisko;
                objDDANE.A.p2 = pozycjaW.imiePierwsze;
                objDDANE.A.p3 = pozycjaW.typIdentyfikatora;
                objDDANE.A.p4 = pozycjaW.identyfikator;

                objDDANE.B = new t_DDORZA_B();
                // Split the same way as in RCA: "011000" gives "0110", "0" and "0".
                objDDANE.B.p1 = KodTytuluUbezpieczenia(pozycjaW.kodTytuluUb_B_P1);
                objDDANE.B.p2 = pozycjaW.podstawaWymiaru_B_P2;
                objDDANE.B.p3 = pozycjaW.kwotaSkladki_B_P3;
                // The base and contribution are always written, even when they are zero.
                objDDANE.B.p2Specified = true;
                objDDANE.B.p3Specified = true;

                objDane.Add(objDDANE);
            }
            return objDane.ToArray();
        }
        //
        // OPLR
        //     | Kedu.Items[0].RZA.OPLR
        //     ..z FormularzZUS.OPLR()
        //
        private t_OPLR RZA_XIII() {
            return OPLR();
        }

    }

    /// <summary>
    /// Holds one person's values for the RZA form. Only the name, identifier and B-section fields
    /// are set by the constructor.
    /// </summary>
    public class ZUS_RZA_Item : FormularzZUS_Osoba {

        // Base                     |
        // nazwisko, imiePierwsze   | FormularzZUS_Osoba
        // pesel, nip, 
        // dataUrodzenia,           |

        // typIdentyfikatora        |
        // identyfikator            |
        // 
        // seria_nrDokumentu        | FormularzZUS_Osoba
        // rodDokumentu             |

        // ----- Pola osoby ubezpieczonej ------

        internal string kodTytuluUb_B_P1;
        /// <summary>
        /// Copied to B.p2 and B.p3, which are always flagged as specified.
        /// </summary>
        internal decimal podstawaWymiaru_B_P2;
        internal decimal kwotaSkladki_B_P3;

        // Inicjacja
        public ZUS_RZA_Item (
            string parNazwisko,                     //OSU_CA 
            string parImiepierwsze,                 //OSU_CB
            string parTypIdentyfikatora_AP3,        //OSU_CC
            string parIdentyfikator_AP4,            //OSU_CD
            string parKodTytuluUb_BP1,              //OSU_CE
            decimal parPodstawaWymiaru_BP2,           //OSU_CF
            decimal parKwotaSkladki_BP3            //OSU_CG
            ) {

            this.typIdentyfikatora = parTypIdentyfikatora_AP3;
            this.identyfikator = parIdentyfikator_AP4;
            this.nazwisko = parNazwisko;
            this.imiePierwsze = parImiepierwsze;

            this.kodTytuluUb_B_P1 = parKodTytuluUb_BP1;
            this.podstawaWymiaru_B_P2 = parPodstawaWymiaru_BP2;
            this.kwotaSkladki_B_P3 = parKwotaSkladki_BP3;

        }

    }


}
