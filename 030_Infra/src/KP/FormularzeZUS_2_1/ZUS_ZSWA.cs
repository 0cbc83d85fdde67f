/*
 * Builds one yearly ZSWA report as XML. TworzFormularz stores the items, year, form id and
 * document date in fields. ZSWA() then assembles sections I, II, III and VII from those fields
 * into the inherited Kedu root. The root is serialized to memory and reloaded as an XmlDocument.
 * It then goes through the WalidacjaXML string and decimal passes, is saved under katalogZapisu
 * and is returned. Section III has one block per ZUS_ZSWA_Item, with up to four work periods. A
 * null period date becomes a default DateTime in ZUS_ZSWA_Item, and ZSWA_III turns it back into an
 * omitted element through the Specified flags.
 */
using System.Collections.Generic;
using System.Linq;
using ZUSKedu_2_1;
using System;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Infra.KP.FormularzeZUS_2_1
{
    public class ZUS_ZSWA : FormularzZUS
    {
        ZUS_ZSWA_Item[] pozycjeFormularza;
        string rok;		
		string numerIdFormularza;

        public ZUS_ZSWA()
        {

        }

        public XmlDocument TworzFormularz(ZUS_ZSWA_Item[] pozycjeFormularza_, string numerIdFormularza_, string rok_, DateTime parDataDokumentu)
        {
            pozycjeFormularza = pozycjeFormularza_;
            rok = rok_;
            numerIdFormularza = numerIdFormularza_;
            dataDokumentu = parDataDokumentu;

            // The section builders read the fields set above rather than parameters, so these
            // assignments must come first. A null item array makes ZSWA_III throw, and an empty
            // one gives an empty section III.
            Kedu.Items = ZSWA();

            XmlSerializer serializer = new XmlSerializer(typeof(t_KEDU));
            XmlDocument doc = new XmlDocument();

            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, Kedu);
                // Rewinds after serializing so the reader starts at the first byte of the written
                // XML; otherwise Load would see an empty remainder.
                stream.Position = 0;
                using (XmlReader xmlr = XmlReader.Create(stream))
                {
                    doc.Load(xmlr);
                    xmlr.Close();

                }

                stream.Close();
            }

            doc = new WalidacjaXML().DajPoprawneStringi(doc);
            doc = new WalidacjaXML().DajPoprawneLiczbyDecimal(doc);
            // The name joins the year and the document date formatted with the current culture's
            // short date pattern, so the same inputs can give different names under different
            // cultures.
            doc.Save(katalogZapisu + "ZUS_ZSWA_" + rok.ToString() + "_" + dataDokumentu.ToShortDateString() + ".XML");

            return doc;
        }

        object[] ZSWA()
        {
            var zswa = new t_ZSWA();

            zswa.I = ZSWA_I();
            zswa.II = ZSWA_II();
            zswa.III = ZSWA_III();
            zswa.VII = ZSWA_VII();

            return new object[] { zswa };
        }

        t_DOZD ZSWA_I()
        {
            return new t_DOZD

            {
                p1 = new t_IdentyfikatorZgl_7 { p1 = numerIdFormularza, p2 = rok },
            };

        }
        t_DIPL ZSWA_II()
        {
            return DIPL();
        }
        t_DOOPWSW[] ZSWA_III()
        {
            var list = new List<t_DOOPWSW>();

            foreach (ZUS_ZSWA_Item pozycja  in pozycjeFormularza)
            {
                var item = new t_DOOPWSW();

                // Section A is the object DOOPWSW_A returns, so the two writes below land on that
                // object and replace whatever p1 and p2 it held.
                item.A = pozycja.DOOPWSW_A;

                item.A.p1 = pozycja.zgloszenie_A_P1_;
                item.A.p2 = pozycja.zgloszenieKorekty_A_P2_;
                // A bool mark is flagged for output only when true, so a false entry or correction
                // mark is left out of the XML rather than written as false.
                item.A.p1Specified = item.A.p1;
                item.A.p2Specified = item.A.p2;

                item.B = new t_DOOPWSW_B();
                // Fields p2 to p17 repeat the same four-field group four times: work code, period
                // start, period end and working-time value.
                item.B.p1 = KodTytuluUbezpieczenia(pozycja.kodTytuluUb_);
                item.B.p2 = DajStr( pozycja.kodPracy_B_P2_);
                item.B.p3 = pozycja.okresOd_B_P3_;
                item.B.p4 = pozycja.okresDo_B_P4_;
                item.B.p5 = WymiarCzasuPracy(pozycja.wymiarCzasuPracy_B_P5_);
				item.B.p6 = DajStr(pozycja.kodPracy_B_P6_);
				item.B.p7 = pozycja.okresOd_B_P7_;
                item.B.p8 = pozycja.okresDo_B_P8_;
                item.B.p9 = WymiarCzasuPracy(pozycja.wymiarCzasuPracy_B_P9_);
				item.B.p10 = DajStr(pozycja.kodPracy_B_P10_);
				item.B.p11 = pozycja.okresOd_B_P11_;
                item.B.p12 = pozycja.okresDo_B_P12_;
                item.B.p13 = WymiarCzasuPracy(pozycja.wymiarCzasuPracy_B_P13_);
				item.B.p14 = DajStr(pozycja.kodPracy_B_P14_);
				item.B.p15 = pozycja.okresOd_B_P15_;
                item.B.p16 = pozycja.okresDo_B_P16_;
                item.B.p17 = WymiarCzasuPracy(pozycja.wymiarCzasuPracy_B_P17_);

                // A date counts as present only when its year is after 1900. A date the
                // constructor left at default(DateTime) has year 1, so its element is omitted;
                // e.g. a null parOkresOd_B_P7 leaves okresOd_B_P7_ at year 1, making p7Specified
                // false.
                item.B.p3Specified = (item.B.p3.Year > 1900);
                item.B.p4Specified = (item.B.p4.Year > 1900);
                item.B.p7Specified = (item.B.p7.Year > 1900);
                item.B.p8Specified = (item.B.p8.Year > 1900);
                item.B.p11Specified = (item.B.p11.Year > 1900);
                item.B.p12Specified = (item.B.p12.Year > 1900);
                item.B.p15Specified = (item.B.p15.Year > 1900);
                item.B.p16Specified = (item.B.p16.Year > 1900);

                list.Add(item);
            }

            return list.ToArray();
        }
        t_OPL1 ZSWA_VII()
        {
            return OPL1();
        }
    }

    /// <summary>
    /// Holds one person's ZSWA data: the entry and correction marks, identity fields inherited from
    /// FormularzZUS_Osoba, an insurance title code, and four period groups.
    /// </summary>
    public class ZUS_ZSWA_Item : FormularzZUS_Osoba
    {
        internal bool zgloszenie_A_P1_;
        internal bool zgloszenieKorekty_A_P2_;
        internal string kodTytuluUb_;
        internal string kodPracy_B_P2_;
        internal string kodPracy_B_P6_;
        internal string kodPracy_B_P10_;
        internal string kodPracy_B_P14_;
        internal DateTime okresOd_B_P3_;
        internal DateTime okresOd_B_P7_;
        internal DateTime okresOd_B_P11_;
        internal DateTime okresOd_B_P15_;
        internal DateTime okresDo_B_P4_;
        internal DateTime okresDo_B_P8_;
        internal DateTime okresDo_B_P12_;
        internal DateTime okresDo_B_P16_;
        internal string wymiarCzasuPracy_B_P5_;
        internal string wymiarCzasuPracy_B_P9_;
        internal string wymiarCzasuPracy_B_P13_;
        internal string wymiarCzasuPracy_B_P17_;
		
		public ZUS_ZSWA_Item(Boolean parZgloszenie, bool parZgloszenieKorekty, string parPesel, string parNip,
			string parRodzajDokumentu, string parSeria_nrdokumentu, string parNazwisko, string parImiepierwsze, 
			DateTime parDataUrodzenia, string parKodTytuluUb, string parKodPracy_B_P2, DateTime? parOkresOd_B_P3, DateTime? parOkresDo_B_P4,
			string parWymiarCzasuPracy_B_P5, string parKodPracy_B_P6, DateTime? parOkresOd_B_P7, DateTime? okresDo_B_P8,
			string parWymiarCzasuPracy_B_P9, string parKodPracy_B_P10, DateTime? parOkresOd_B_P11, DateTime? parOkresDo_B_P12, string parWymiarCzasuPracy_B_P13,
			string parKodPracy_B_P14, DateTime? parOkresOd_B_P15, DateTime? parOkresDo_B_P16, string parWymiarCzasuPracy_B_P17)
		{
			zgloszenie_A_P1_ = parZgloszenie;
			zgloszenieKorekty_A_P2_ = parZgloszenieKorekty;

			pesel = parPesel;
			nip = parNip;
			rodzajDokumentu = parRodzajDokumentu;
			seria_nrDokumentu = parSeria_nrdokumentu;
			nazwisko = parNazwisko;
			imiePierwsze = parImiepierwsze;
			dataUrodzenia = parDataUrodzenia;

			kodTytuluUb_ = parKodTytuluUb;

			kodPracy_B_P2_ = parKodPracy_B_P2;
			// A null date leaves the field at default(DateTime). ZSWA_III relies on that year-1
			// value to drop the element, so any other placeholder put here must keep a year of
			// 1900 or earlier.
			if (parOkresOd_B_P3 != null) okresOd_B_P3_ = parOkresOd_B_P3.Value;
			if (parOkresDo_B_P4 != null) okresDo_B_P4_ = parOkresDo_B_P4.Value;
			wymiarCzasuPracy_B_P5_ = parWymiarCzasuPracy_B_P5;

			kodPracy_B_P6_ = parKodPracy_B_P6;
			if (parOkresOd_B_P7 != null) okresOd_B_P7_ = parOkresOd_B_P7.Value;
			if (okresDo_B_P8 != null) okresDo_B_P8_ = okresDo_B_P8.Value;
			wymiarCzasuPracy_B_P9_ = parWymiarCzasuPracy_B_P9;

			kodPracy_B_P10_ = parKodPracy_B_P10;
			if (parOkresOd_B_P11 != null) okresOd_B_P11_ = parOkresOd_B_P11.Value;
			if (parOkresDo_B_P12 != null) okresDo_B_P12_ = parOkresDo_B_P12.Value;
			wymiarCzasuPracy_B_P13_ = parWymiarCzasuPracy_B_P13;

			kodPracy_B_P14_ = parKodPracy_B_P14;
			if (parOkresOd_B_P15 != null) okresOd_B_P15_ = parOkresOd_B_P15.Value;
			if (parOkresDo_B_P16 != null) okresDo_B_P16_ = parOkresDo_B_P16.Value;
			wymiarCzasuPracy_B_P17_ = parWymiarCzasuPracy_B_P17;
        }
    }
}
