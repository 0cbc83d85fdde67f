/*
 * Builds the RCA monthly report for a set of insured persons and saves it as an XML file.
 * TworzFormularz first stores its arguments in fields, which the RCA_* builders read. It then
 * fills the inherited Kedu object with one t_RCA made of sections I, II, III and VII, serializes
 * it with XmlSerializer and passes the result through WalidacjaXML to normalize decimals and
 * strings. The finished document is written to the folder checked by the base constructor.
 * ZUS_RCA_Item carries one person's identification and contribution amounts, and RCA_III copies
 * them into one t_DDORCA block each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using ZUSKedu_2_1;
using System.Xml.Serialization;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System.Windows.Forms;

namespace Infra.KP.FormularzeZUS_2_1 {
    public class ZUS_RCA : FormularzZUS {

        /// <summary>
        /// Set only by TworzFormularz. The section builders read these fields, so they can only run
        /// after it.
        /// </summary>
        private ZUS_RCA_Item[] pozycjeFormularza;
        private string rok;
        private string miesiac;
        private string numerIdFormularza;
        //
        // TworzFormularz
        //

        public ZUS_RCA() {

        }

        /// <summary>
        /// Each call replaces Kedu.Items and the stored fields, so one instance can build several
        /// reports one after another. The base constructor has already thrown if the save folder is
        /// missing.
        /// </summary>
        public XmlDocument TworzFormularz(ZUS_RCA_Item[] parPozycjeFormularza, string parNumerIdFormularza, string parMc, string parRok, DateTime parDataDokumentu) {                 // format 20 5

            // przygotowanie danych

            pozycjeFormularza = parPozycjeFormularza;
            rok = parRok;
            miesiac = parMc;
            numerIdFormularza = parNumerIdFormularza;
            // Stored in the inherited field that OPLR() later writes as the document date.
            dataDokumentu = parDataDokumentu;
            // zasile obiekt kedu

            Kedu.Items = RCA();

            // utworzenie dokumentu
            XmlSerializer x = new XmlSerializer(typeof(t_KEDU));
            XmlDocument doc = new XmlDocument();
            using (var stream = new MemoryStream()) {
                // Serializes into memory and loads the result into an XmlDocument, so that
                // WalidacjaXML can edit the nodes before the file is saved.
                x.Serialize(stream, Kedu);
                stream.Position = 0;
                using (var reader = XmlReader.Create(stream)) {
                    doc.Load(reader);
                    reader.Close();
                }
                stream.Close();
            }

            // W RCA trzeba odpowiednio przygotować liczby i teksty
            WalidacjaXML w = new WalidacjaXML();
            // Must run first: this call attaches the schema and validates the document.
            // DajPoprawneStringi then finds schemas present and reuses the type information from
            // this pass.
            doc = w.DajPoprawneLiczbyDecimal(doc);
            doc = w.DajPoprawneStringi(doc);

            // The month and year go into the name as passed. A month of "3" gives ZUS_RCA_3_
            // followed by the year, while the identifier pads it to "03". A file of the same name
            // in the folder is overwritten.
            doc.Save(katalogZapisu + "ZUS_RCA_" + parMc + "_" +parRok + ".XML");
            return (doc);
        }

        //
        // RCA - dokument
        //      | Kedu.Items[0].RCA
        //      ..z
        //
        private object[] RCA() {
            t_RCA itemRCA = new t_RCA();
            itemRCA.I = RCA_I();
            itemRCA.II = RCA_II();
            itemRCA.III = RCA_III();
            itemRCA.VII = RCA_VII();
            // Kedu.Items holds a single element, the RCA report.
            return new object[] { itemRCA };
        }
        //
        // DORCA
        //      | Kedu.Items[0].RCA.DORCA
        //      ..z
        //
        private t_DORCA RCA_I() {
            t_DORCA objDane = new t_DORCA();
            // The period is the year, a dash and a two-digit month. A month of " 3" is trimmed and
            // padded to "03". A null month throws here.
            objDane.p1 = new t_IdentyfikatorDeklRap_8() { p1 = numerIdFormularza, p2 = rok + "-" + miesiac.Trim().PadLeft(2,'0') };
            return objDane;
        }
        //
        // DIPL
        //      | Kedu.Items[0].RCA.DIPL
        //      ..z FormularzZUS.DIPL()
        //
        private t_DIPL RCA_II() {
            // Uses the company data for the period read in the base constructor, not the period
            // given in TworzFormularz.
            return DIPL();
        }
        //
        // DDORCA
        //      | Kedu.Items[0].RCA.DDORCA[i]
        //      ..z ZUS_RCA_Item 
        //
        private t_DDORCA[] RCA_III() {
            List<t_DDORCA> objDane = new List<t_DDORCA>();
            // A null array throws here. An empty array gives a report with no person blocks.
            foreach (ZUS_RCA_Item pozycjaW in pozycjeFormularza) {
                t_DDORCA objDDANE = new t_DDORCA();
                objDDANE.A = new t_DDORCA_A();
                objDDANE.A.p1 = pozycjaW.nazwisko;
                objDDANE.A.p2 = pozycjaW.imiePierwsze;
                objDDANE.A.p3 = pozycjaW.typIdentyfikatora;
                objDDANE.A.p4 = pozycjaW.identyfikator;

                objDDANE.B = new t_DDORCA_B();
                // The code is padded to 10 characters and split. "011000" gives p1 "0110", p2 "0"
                // and p3 "0".
                objDDANE.B.p1 = KodTytuluUbezpieczenia(pozycjaW.kodTytuluUb_B_P1);
                // "0" or a blank code becomes null, and any other code is kept trimmed.
                objDDANE.B.p2 = PrzekroczenieRocznejPodstawyWymiaru(pozycjaW.kodPrzekroczenia_B_P2);
                // "3/4" gives p1 "3" and p2 "4". Text without a slash is split at fixed positions
                // 0–2 and 3–5. An empty string leaves both parts unset.
                objDDANE.B.p3 = WymiarCzasuPracy(pozycjaW.wymiarCzasuPracy_B_P3);
                objDDANE.B.p4 = pozycjaW.podstawaWymiaruSklUbER_B_P4;
                objDDANE.B.p5 = pozycjaW.podstawaWymiaruSklUbCW_B_P5;
                objDDANE.B.p6 = pozycjaW.podstawaWymiaruSklUbZ_B_P6;
                objDDANE.B.p7 = pozycjaW.kwotaSkladkaUbEUb_B_P7;
                objDDANE.B.p8 = pozycjaW.kwotaSkladkaUbRUb_B_P8;
                objDDANE.B.p9 = pozycjaW.kwotaSkladkaUbC_B_P9;
                objDDANE.B.p10 = pozycjaW.kwotaSkladkaUbZ_B_P10;
                objDDANE.B.p11 = pozycjaW.kwotaSkladkaUbEPl_B_P11;
                objDDANE.B.p12 = pozycjaW.kwotaSkladkaUbRPl_B_P12;
                objDDANE.B.p13 = pozycjaW.kwotaSkladkaUbW_B_P13;
                objDDANE.B.p14 = pozycjaW.kwotaObnizeniaUbS_B_P14;
                objDDANE.B.p15 = pozycjaW.lacznaKwotaSkladek_B_P15;
                objDDANE.C = new t_DDORCA_C();
                objDDANE.C.p1 = pozycjaW.kwotaWyplaconegoZasRodz_C_P1;
                objDDANE.C.p2 = pozycjaW.kwotaWyplaconegoZasWych_C_P2;
                objDDANE.C.p3 = pozycjaW.kwotaWyplaconegoZasPielegn_C_P3;
                objDDANE.C.p4 = pozycjaW.lacznaKwotaWyplaconegoZas_C_P4;

                // Every B amount is flagged as specified, so each one is written even when it is
                // zero.
                objDDANE.B.p4Specified = true;         

                objDDANE.B.p5Specified = true;
                objDDANE.B.p6Specified = true;
                objDDANE.B.p7Specified = true;
                objDDANE.B.p8Specified = true;
                objDDANE.B.p9Specified = true;
                objDDANE.B.p10Specified = true;
                objDDANE.B.p11Specified = true;
                objDDANE.B.p12Specified = true;
                objDDANE.B.p13Specified = true;
                objDDANE.B.p14Specified = true;
                objDDANE.B.p15Specified = true;

                // C allowances are written only when they are nonzero, so a person with no
                // allowance paid gets an empty C block.
                objDDANE.C.p1Specified = objDDANE.C.p1 != decimal.Zero;
                objDDANE.C.p2Specified = objDDANE.C.p2 != decimal.Zero;
                objDDANE.C.p3Specified = objDDANE.C.p3 != decimal.Zero;
                objDDANE.C.p4Specified = objDDANE.C.p4 != decimal.Zero;

                objDane.Add(objDDANE);
            }
            // Blocks are ordered by surname with the default string comparer. People with the same
            // surname keep their input order because OrderBy is stable.
            return objDane.OrderBy(wyn => wyn.A.p1).ToArray();
        }

        //
        // OPLR
        //     | Kedu.Items[0].RCA.OPLR
        //     ..z FormularzZUS.OPLR()
        //
        private t_OPLR RCA_VII() {
            return OPLR();
        }

    }

    /// <summary>
    /// Holds one person's values for the RCA form. The constructor fills only four of the inherited
    /// fields, so pesel, nip and dataUrodzenia keep their defaults; RCA_III does not read them.
    /// </summary>
    public class ZUS_RCA_Item : FormularzZUS_Osoba {
        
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

        internal string kodTytuluUb_B_P1;           // Sprecyzowana wartość (1 pole) w ZUSKedu_2_1.xsd :
        // tytul-ubezp, rodzaj-ubezp1, rodzaj-ubezp2

        internal string kodPrzekroczenia_B_P2;                      // Kody z bazy, a jeżeli null to bez kodu na RCA

        /// <summary>
        /// "" means no fixed working time. Any other value is split by WymiarCzasuPracy, with or
        /// without a slash.
        /// </summary>
        internal string wymiarCzasuPracy_B_P3;

        /// <summary>
        /// These bases and the amounts from P7 to P15 are always written, zeros included.
        /// </summary>
        internal decimal podstawaWymiaruSklUbER_B_P4;
        internal decimal podstawaWymiaruSklUbCW_B_P5;
        internal decimal podstawaWymiaruSklUbZ_B_P6;

        internal decimal kwotaSkladkaUbEUb_B_P7;
        internal decimal kwotaSkladkaUbRUb_B_P8;

        internal decimal kwotaSkladkaUbC_B_P9;
        internal decimal kwotaSkladkaUbZ_B_P10;
        internal decimal kwotaSkladkaUbEPl_B_P11;
        internal decimal kwotaSkladkaUbRPl_B_P12;
        internal decimal kwotaSkladkaUbW_B_P13;

        internal decimal kwotaObnizeniaUbS_B_P14;
        internal decimal lacznaKwotaSkladek_B_P15;

        /// <summary>
        /// Allowance amounts are written to the C block only when they are nonzero.
        /// </summary>
        internal decimal kwotaWyplaconegoZasRodz_C_P1;
        internal decimal kwotaWyplaconegoZasWych_C_P2;
        internal decimal kwotaWyplaconegoZasPielegn_C_P3;
        internal decimal lacznaKwotaWyplaconegoZas_C_P4;


        // Inicjacja
        public ZUS_RCA_Item (
            string parNazwisko,                     //OSU_CA 
            string parImiepierwsze,                 //OSU_CB
            string parTypIdentyfikatora_AP3,        //OSU_CC
            string parIdentyfikator_AP4,            //OSU_CD
            string parKodTytuluUb_BP1,              //OSU_CE
            string parKodPrzekroczenia_BP2,         //OSU_CF
            string parWymiarCzasuPracy_BP3,         //OSU_CG
            decimal parPodstawaWymiaruSklUbER_BP4,       //OSU_CH
            decimal parPodstawaWymiaruSklUbCW_BP5,       //OSU_CI
            decimal parPodstawaWymiaruSklUbZ_BP6,        //OSU_CJ
            decimal parKwotaSkladkaUbEUb_BP7,            //OSU_CK
            decimal parKwotaSkladkaUbRUb_BP8,            //OSU_CL
            decimal parKwotaSkladkaUbC_BP9,              //OSU_CM
            decimal parKwotaSkladkaUbZ_BP10,             //OSU_CN
            decimal parKwotaSkladkaUbEPl_BP11,           //OSU_CO
            decimal parKwotaSkladkaUbRPl_BP12,           //OSU_CP
            decimal parKwotaSkladkaUbW_BP13,             //OSU_CQ
            decimal parKwotaObnizeniaUbS_BP14,           //OSU_CR
            decimal parLacznaKwotaSkladek_BP15,          //OSU_CS
            decimal parKwotaWyplaconegoZasRodz_CP1,      //OSU_CT
            decimal parKwotaWyplaconegoZasWych_CP2,      //OSU_CU
            decimal parKwotaWyplaconegoZasPielegn_CP3,   //OSU_CV
            decimal parLacznaKwotaWyplaconegoZas_CP4     //OSU_CW
            ){

            this.typIdentyfikatora = parTypIdentyfikatora_AP3;
            this.identyfikator = parIdentyfikator_AP4;
            this.nazwisko = parNazwisko;
            this.imiePierwsze = parImiepierwsze;

            this.kodTytuluUb_B_P1 = parKodTytuluUb_BP1;
            this.kodPrzekroczenia_B_P2 = parKodPrzekroczenia_BP2;
            this.wymiarCzasuPracy_B_P3 = parWymiarCzasuPracy_BP3;

            this.podstawaWymiaruSklUbER_B_P4 = parPodstawaWymiaruSklUbER_BP4;
            this.podstawaWymiaruSklUbCW_B_P5 = parPodstawaWymiaruSklUbCW_BP5;
            this.podstawaWymiaruSklUbZ_B_P6 = parPodstawaWymiaruSklUbZ_BP6;

            this.kwotaSkladkaUbEUb_B_P7 = parKwotaSkladkaUbEUb_BP7;
            this.kwotaSkladkaUbRUb_B_P8 = parKwotaSkladkaUbRUb_BP8;
            this.kwotaSkladkaUbC_B_P9 = parKwotaSkladkaUbC_BP9;
            this.kwotaSkladkaUbZ_B_P10 = parKwotaSkladkaUbZ_BP10;
            this.kwotaSkladkaUbEPl_B_P11 = parKwotaSkladkaUbEPl_BP11;
            this.kwotaSkladkaUbRPl_B_P12 = parKwotaSkladkaUbRPl_BP12;
            this.kwotaSkladkaUbW_B_P13 = parKwotaSkladkaUbW_BP13;
            this.kwotaObnizeniaUbS_B_P14 = parKwotaObnizeniaUbS_BP14;
            this.lacznaKwotaSkladek_B_P15 = parLacznaKwotaSkladek_BP15;

            this.kwotaWyplaconegoZasRodz_C_P1 = parKwotaWyplaconegoZasRodz_CP1;
            this.kwotaWyplaconegoZasWych_C_P2 = parKwotaWyplaconegoZasWych_CP2;
            this.kwotaWyplaconegoZasPielegn_C_P3 = parKwotaWyplaconegoZasPielegn_CP3;
            this.lacznaKwotaWyplaconegoZas_C_P4 = parLacznaKwotaWyplaconegoZas_CP4;
            
        }

    }
    
}
