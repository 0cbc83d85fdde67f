/*
 * Builds and saves a ZUS RCA declaration from per-person rows. TworzFormularz stores its arguments
 * in fields, then RCA assembles one t_RCA with blocks I, II, III and V into Kedu.Items. Kedu is
 * serialized with XmlSerializer into an XmlDocument, and WalidacjaXML fixes decimals and then
 * string lengths before the file is saved into katalogZapisu. Blocks II and V come from the base
 * DIPL and OPLR, so they depend on the company period, short name and dataDokumentu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using ZUSKedu_2_2;

namespace Infra.KP.FormularzeZUS_2_2
{
    public class ZUS_RCA : FormularzZUS
    {
        ZUS_RCA_Item[] pozycjeFormularza;
        string rok;
        string miesiac;
        string numerIdFormularza;
        /// <summary>
        /// Runs the base constructor, which reads global parameters and throws when the output
        /// folder is missing.
        /// </summary>
        public ZUS_RCA()
        {
        }

        public XmlDocument TworzFormularz(ZUS_RCA_Item[] parPozycjeFormularza, string parNumerIdFormularza, string parMc, string parRok, DateTime parDataDokumentu)
        {
            // These fields must be set before RCA runs, because the block builders read them
            // instead of taking arguments.
            pozycjeFormularza = parPozycjeFormularza;
            rok = parRok;
            miesiac = parMc;
            numerIdFormularza = parNumerIdFormularza;
            dataDokumentu = parDataDokumentu;
            Kedu.Items = RCA();


            
            XmlSerializer test = new XmlSerializer(typeof(t_KEDU));
            XmlDocument xmlDoc = new XmlDocument();
            MemoryStream stream = new MemoryStream();
            test.Serialize(stream, this.Kedu);
            // Rewinds the stream so the reader starts at the beginning of the serialized XML.
            stream.Position = 0;
            using (XmlReader reader = XmlReader.Create(stream))
            {
                xmlDoc.Load(reader);
                reader.Close();
            }
            stream.Close();

            #region przekonwertowanie znakow , na . do typu decimal

            // Decimals are fixed before strings. Both calls work on the same document, so the
            // second finds its schemas already attached and does not validate again.
            xmlDoc = (new WalidacjaXML()).DajPoprawneLiczbyDecimal(xmlDoc);
            xmlDoc = (new WalidacjaXML()).DajPoprawneStringi(xmlDoc);
            #endregion
            // The file name uses the month as passed, so month 3 gives ZUS_RCA_3_ followed by the
            // year, while the document id pads it to 03. Saving to an existing name overwrites
            // that file.
            xmlDoc.Save(katalogZapisu + "ZUS_RCA_" + parMc + "_" +parRok  +".XML");
            return xmlDoc;
        }

        object[] RCA()
        {
            t_RCA test = new t_RCA();
            // The id joins form number, year and two-digit month with nothing between, so month 3
            // contributes 03.
            test.id_dokumentu = numerIdFormularza + rok + miesiac.Trim().PadLeft(2, '0');
            test.I = RCA_I();
            test.II = RCA_II();
            test.III = RCA_III();
            test.V = RCA_V();
            return new object[] { test };
        }

        t_DORCA RCA_I()
        {
            // p2 joins the year and two-digit month with a hyphen, so month 3 gives the year
            // followed by -03.
            return new t_DORCA()
            {
                p1 = new t_IdentyfikatorDeklRap_8()
                {
                    p1 = numerIdFormularza,
                    p2 = rok + "-" + miesiac.Trim().PadLeft(2, '0'),
                }
            };
        }
        t_DIPL RCA_II()
        {
            return DIPL();
        }
        t_DDORCA[] RCA_III()
        {
            List<t_DDORCA> listaPolRCA = new List<t_DDORCA>();
            int i = 1;
            // Rows are ordered by surname and numbered from 1 in that order, so id_bloku matches
            // each person's alphabetical position. An empty array gives no blocks.
            foreach (ZUS_RCA_Item poz in pozycjeFormularza.OrderBy(poz=>poz.nazwisko))
            {
                t_DDORCA tW = new t_DDORCA();
                
                tW.id_bloku = (i++).ToString();
                #region
                tW.A = new t_DDORCA_A();
                tW.A.p1 = poz.nazwisko;
                tW.A.p2 = poz.imiePierwsze;
                tW.A.p3 = poz.typIdentyfikatora;
                tW.A.p4 = poz.identyfikator;
                #endregion
                #region
                tW.B = new t_DDORCA_B();
                // Code, exceed flag and working time go through the base helpers, which define the
                // results for short or blank input.
                tW.B.p1 = KodTytuluUbezpieczenia(poz.kodTytuluUb_B_P1);
                tW.B.p2 = PrzekroczenieRocznejPodstawyWymiaru(poz.kodPrzekroczenia_B_P2);
                tW.B.p3 = WymiarCzasuPracy(poz.wymiarCzasuPracy_B_P3);
                tW.B.p4 = poz.podstawaWymiaruSklUbER_B_P4;
                tW.B.p5 = poz.podstawaWymiaruSklUbC_B_P5;
                tW.B.p6 = poz.podstawaWymiaruSklUbW_B_P6;
                tW.B.p7 = poz.kwotaSkladkaUbEUb_B_P7;
                tW.B.p8 = poz.kwotaSkladkaUbRUb_B_P8;
                tW.B.p9 = poz.kwotaSkladkaUbCUb_B_P9;
                tW.B.p10 = poz.kwotaSkladkaUbWUb_B_P10;
                tW.B.p11 = poz.kwotaSkladkaUbEPl_B_P11;
                tW.B.p12 = poz.kwotaSkladkaUbRPl_B_P12;
                tW.B.p13 = poz.kwotaSkladkaUbCPl_B_P13;
                tW.B.p14 = poz.kwotaSkladkaUbWPl_B_P14;
                tW.B.p15 = poz.kwotaSkladkaUbEBp_B_P15;
                tW.B.p16 = poz.kwotaSkladkaUbRBp_B_P16;
                tW.B.p17 = poz.kwotaSkladkaUbCBp_B_P17;
                tW.B.p18 = poz.kwotaSkladkaUbWBp_B_P18;
                tW.B.p19 = poz.kwotaSkladkaUbEPF_B_P19;
                tW.B.p20 = poz.kwotaSkladkaUbRPF_B_P20;
                tW.B.p21 = poz.kwotaSkladkaUbCPF_B_P21;
                tW.B.p22 = poz.kwotaSkladkaUbWPF_B_P22;
                tW.B.p23 = poz.kwotaSkladkaUbEFK_B_P23;
                tW.B.p24 = poz.kwotaSkladkaUbRFK_B_P24;
                tW.B.p25 = poz.kwotaSkladkaUbCFK_B_P25;
                tW.B.p26 = poz.kwotaSkladkaUbWFK_B_P26;
                tW.B.p27 = poz.kwotaObnizeniaPodstWym_B_P27;
                tW.B.p28 = poz.lacznaKwotaSkladek_B_P28;
 
                // Amounts p4 to p28 are always written, zero included.
                tW.B.p4Specified = true;
                tW.B.p5Specified = true;
                tW.B.p6Specified = true;
                tW.B.p7Specified = true;
                tW.B.p8Specified = true;
                tW.B.p9Specified = true;
                tW.B.p10Specified = true;
                tW.B.p11Specified = true;
                tW.B.p12Specified = true;
                tW.B.p13Specified = true;
                tW.B.p14Specified = true;
                tW.B.p15Specified = true;
                tW.B.p16Specified = true;
                tW.B.p17Specified = true;
                tW.B.p18Specified = true;
                tW.B.p19Specified = true;
                tW.B.p20Specified = true;
                tW.B.p21Specified = true;
                tW.B.p22Specified = true;
                tW.B.p23Specified = true;
                tW.B.p24Specified = true;
                tW.B.p25Specified = true;
                tW.B.p26Specified = true;
                tW.B.p27Specified = true;
                tW.B.p28Specified = true;
         
                #endregion
                #region
                tW.C = new t_DDORCA_C();
                tW.C.p1 = poz.podstawaWymiaruSklUbZ_C_P1;
                tW.C.p2 = poz.kwotaNaleznejSkladki_Pl_C_P2;
                tW.C.p3 = poz.kwotaNaleznejSkladki_Bp_C_P3;
                tW.C.p4 = poz.kwotaNaleznejSkladki_Ub_C_P4;
                tW.C.p5 = poz.kwotaNaleznejSkladki_FK_C_P5;
                // Block C amounts are written only when non-zero, so a zero contribution leaves
                // its element out.
                tW.C.p1Specified = tW.C.p1 != 0;
                tW.C.p2Specified = tW.C.p2 != 0;
                tW.C.p3Specified = tW.C.p3 != 0;
                tW.C.p4Specified = tW.C.p4 != 0;
                tW.C.p5Specified = tW.C.p5 != 0;
                #endregion
                listaPolRCA.Add(tW);
            }
            // Sorting again by A.p1 uses the same surname key, and OrderBy is stable, so the
            // numbered order is kept.
            return listaPolRCA.OrderBy(wyn => wyn.A.p1).ToArray(); ;
        }

        t_OPLR RCA_V()
        {
            return OPLR();
        }
    }
}
