/*
 * Builds a ZUS RCA form in KEDU XML from a list of ZUS_RCA_Item rows and writes it to the folder
 * checked by the base constructor. TworzFormularz stores the period, form number and document date
 * in fields. RCA then assembles sections I, II, III and V from them, using the base class helpers
 * for the payer block, code parsing and the signature date. The t_KEDU root is serialized through
 * XmlSerializer into an XmlDocument, its decimals and string lengths are corrected by
 * WalidacjaXML, and the result is saved and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infra.KP.FormularzeZUS_2_10
{
    public class ZUS_RCA : FormularzZUS
    {
        /// <summary>
        /// Construction runs the base constructor, so it fails when the configured output folder
        /// does not exist.
        /// </summary>
        public ZUS_RCA()
        {
        }

        private ZUS_RCA_Item[] pozycjeFormularza;
        private string rok;
        private string miesiac;
        private string numerIdFormularza;

        public System.Xml.XmlDocument TworzFormularz(ZUS_RCA_Item[] parPozycjeFormularza, string parNumerIdFormularza, string parMc, string parRok, DateTime parDataDokumentu)
        {
            // These fields must be set before RCA runs, since every section builder reads them.
            this.pozycjeFormularza = parPozycjeFormularza;
            this.rok = parRok;
            this.miesiac = parMc;
            this.numerIdFormularza = parNumerIdFormularza;
            this.dataDokumentu = parDataDokumentu;
            // ItemsElementName tells XmlSerializer which choice element the object at the same
            // index in Items is written as, so the two arrays must line up by index.
            this.Kedu.Items = RCA();
            this.Kedu.ItemsElementName = new ZUSKedu_2_10.ItemsChoiceType1[] { ZUSKedu_2_10.ItemsChoiceType1.ZUSRCA };
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ZUSKedu_2_10.t_KEDU));
            System.Xml.XmlDocument xEl = new System.Xml.XmlDocument();
            // Serializing to memory and loading it back gives an XmlDocument that can be validated
            // and edited before saving.
            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
            {
                serializer.Serialize(memStream, this.Kedu);
                memStream.Position = 0;
                using (System.Xml.XmlReader xReader = System.Xml.XmlReader.Create(memStream))
                {
                    xEl.Load(xReader);
                    xReader.Close();
                }
                memStream.Close();
            }
            // The decimal pass runs first and attaches and validates the schemas; the string pass
            // then reuses that annotation.
            xEl = new WalidacjaXML().DajPoprawneLiczbyDecimal(xEl);
            xEl = new WalidacjaXML().DajPoprawneStringi(xEl);
            // The file name uses the month and year exactly as passed, without trimming or
            // padding, and XmlDocument.Save overwrites an existing file of that name.
            xEl.Save(this.katalogZapisu + "ZUS_RCA_" + parMc + "_" + parRok + ".XML");
            return xEl;
        }

        private object[] RCA()
        {
            ZUSKedu_2_10.t_RCA rcaR = new ZUSKedu_2_10.t_RCA();
            // The month is trimmed and zero-padded to two digits, so month "3" contributes "03"
            // after the form number and the year.
            rcaR.id_dokumentu = numerIdFormularza + this.rok + this.miesiac.Trim().PadLeft(2, '0');
            rcaR.I = RCA_I();
            rcaR.II = RCA_II();
            rcaR.III = RCA_III();
            rcaR.V = RCA_V();
            return new object[]{rcaR};
        }

        private ZUSKedu_2_10.t_DORCA RCA_I()
        {
           // The period identifier is the year, a hyphen and the two-digit month, e.g. month "7"
           // gives the year followed by "-07".
           return new ZUSKedu_2_10.t_DORCA(){p1 = new ZUSKedu_2_10.t_IdentyfikatorDeklRap_8()
                {
                    p1=numerIdFormularza,
                    p2=this.rok + "-" + this.miesiac.Trim().PadLeft(2,'0')
                }
            };  
        }

        private ZUSKedu_2_10.t_DIPL RCA_II()
        {
            return this.DIPL();
        }

        private ZUSKedu_2_10.t_DDORCA[] RCA_III()
        {
            List<ZUSKedu_2_10.t_DDORCA> bloki = new List<ZUSKedu_2_10.t_DDORCA>();
            int i=1;
            // Blocks are numbered from 1 in surname order. The final OrderBy uses the same key,
            // because A.p1 holds the surname, and LINQ ordering is stable, so the numbers stay
            // ascending in the returned array.
            foreach (ZUS_RCA_Item poz in this.pozycjeFormularza.OrderBy(poz=>poz.nazwisko))
            {
                ZUSKedu_2_10.t_DDORCA wyn = new ZUSKedu_2_10.t_DDORCA();
                wyn.id_bloku = (i++).ToString();
                wyn.A = new ZUSKedu_2_10.t_DDORCA_A();
                wyn.A.p1 = poz.nazwisko;
                wyn.A.p2 = poz.imiePierwsze;
                wyn.A.p3 = poz.typIdentyfikatora;
                wyn.A.p4 = poz.identyfikator;

                wyn.B = new ZUSKedu_2_10.t_DDORCA_B();
                wyn.B.p1 = FormularzZUS.KodTytuluUbezpieczenia(poz.kodTytuluUb_B_P1);
                wyn.B.p2 = FormularzZUS.PrzekroczenieRocznejPodstawyWymiaru(poz.kodPrzekroczenia_B_P2);
                wyn.B.p3 = FormularzZUS.WymiarCzasuPracy(poz.wymiarCzasuPracy_B_P3);
                wyn.B.p4 = poz.podstawaWymiaruSklUbER_B_P4;
                wyn.B.p5 = poz.podstawaWymiaruSklUbC_B_P5;
                wyn.B.p6 = poz.podstawaWymiaruSklUbW_B_P6;
                wyn.B.p7 = poz.kwotaSkladkaUbEUb_B_P7;
                wyn.B.p8 = poz.kwotaSkladkaUbRUb_B_P8;
                wyn.B.p9 = poz.kwotaSkladkaUbCUb_B_P9;
                wyn.B.p10 = poz.kwotaSkladkaUbWUb_B_P10;
                wyn.B.p11 = poz.kwotaSkladkaUbEPl_B_P11;
                wyn.B.p12 = poz.kwotaSkladkaUbRPl_B_P12;
                wyn.B.p13 = poz.kwotaSkladkaUbCPl_B_P13;
                wyn.B.p14 = poz.kwotaSkladkaUbWPl_B_P14;
                wyn.B.p15 = poz.kwotaSkladkaUbEBp_B_P15;
                wyn.B.p16 = poz.kwotaSkladkaUbRBp_B_P16;
                wyn.B.p17 = poz.kwotaSkladkaUbCBp_B_P17;
                wyn.B.p18 = poz.kwotaSkladkaUbWBp_B_P18;
                wyn.B.p19 = poz.kwotaSkladkaUbEPF_B_P19;
                wyn.B.p20 = poz.kwotaSkladkaUbRPF_B_P20;
                wyn.B.p21 = poz.kwotaSkladkaUbCPF_B_P21;
                wyn.B.p22 = poz.kwotaSkladkaUbWPF_B_P22;
                wyn.B.p23 = poz.kwotaSkladkaUbEFK_B_P23;
                wyn.B.p24 = poz.kwotaSkladkaUbRFK_B_P24;
                wyn.B.p25 = poz.kwotaSkladkaUbCFK_B_P25;
                wyn.B.p26 = poz.kwotaSkladkaUbWFK_B_P26;
                wyn.B.p27 = poz.kwotaObnizeniaPodstWymPPE_B_P27;
                wyn.B.p28 = poz.kwotaObnizeniaPodstWymPPK_B_P28;
                wyn.B.p29 = poz.lacznaKwotaSkladek_B_P29;

                wyn.C = new ZUSKedu_2_10.t_DDORCA_C();
                wyn.C.p1 = poz.podstawaWymiaruSklUbZ_C_P1;
                wyn.C.p2 = poz.kwotaNaleznejSkladki_Pl_C_P2;
                wyn.C.p3 = poz.kwotaNaleznejSkladki_Bp_C_P3;
                wyn.C.p4 = poz.kwotaNaleznejSkladki_Ub_C_P4;
                wyn.C.p5 = poz.kwotaNaleznejSkladki_FK_C_P5;

                // Every section B amount from p4 to p29 is marked present, so zeros are written;
                // section C amounts are written only when nonzero.
                wyn.B.p4Specified =wyn.B.p5Specified=wyn.B.p6Specified=wyn.B.p7Specified=wyn.B.p8Specified=wyn.B.p9Specified=wyn.B.p10Specified=true;
                wyn.B.p11Specified =wyn.B.p12Specified=wyn.B.p13Specified=wyn.B.p14Specified=wyn.B.p15Specified=wyn.B.p16Specified=wyn.B.p17Specified=true;
                wyn.B.p18Specified =wyn.B.p19Specified=wyn.B.p20Specified=wyn.B.p21Specified=wyn.B.p22Specified=wyn.B.p23Specified=wyn.B.p24Specified=true;
                wyn.B.p25Specified =wyn.B.p26Specified=wyn.B.p27Specified=wyn.B.p28Specified=wyn.B.p29Specified=true;
                wyn.C.p1Specified=wyn.C.p1 != 0;
                wyn.C.p2Specified = wyn.C.p2!= 0;
                wyn.C.p3Specified = wyn.C.p3 != 0;
                wyn.C.p4Specified = wyn.C.p4 != 0;
                wyn.C.p5Specified = wyn.C.p5 != 0;
                bloki.Add(wyn);
            }
            return bloki.OrderBy(wyn => wyn.A.p1).ToArray();
        }

        private ZUSKedu_2_10.t_OPLR RCA_V()
        {
            return this.OPLR();
        }
    }
}
