using ZUSKedu_2_1;
using System;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Data.SqlClient;

namespace Infra.KP.FormularzeZUS_2_1
{
	public class ZUS_ZUA : FormularzZUS
	{
		ZUS_ZUA_Item pozycjaFormularza;		
		bool ZgloszenieDoUb;
		string ZgloszenieZmiany;

        public ZUS_ZUA()
        {

        }

        public XmlDocument TworzFormularz(ZUS_ZUA_Item parPozycjaFormularza, bool parZgloszenieDoUb, string parZgloszenieZmiany, int nrKolejny, DateTime parDataDokumentu)
        {
			XmlDocument doc;

            pozycjaFormularza = parPozycjaFormularza;            
			dataDokumentu = parDataDokumentu;
			ZgloszenieDoUb = parZgloszenieDoUb;
			ZgloszenieZmiany = parZgloszenieZmiany;
			
            // Every section builder reads the fields assigned above, not parameters, so they must
            // be set before ZUA() runs.
            Kedu.Items = ZUA();

            XmlSerializer serializer = new XmlSerializer(typeof(t_KEDU));

            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, Kedu);
                // Rewinds so the reader starts at the beginning of the serialized XML instead of
                // its end.
                stream.Position = 0;

                doc = new XmlDocument();

                using (XmlReader xmlr = XmlReader.Create(stream))
                {
                    doc.Load(xmlr);
                    xmlr.Close();

                }
                stream.Close();
            }

            doc = new WalidacjaXML().DajPoprawneStringi(doc);
            // The trimmed surname and first name are joined into the file name. A null nazwisko or
            // imiePierwsze throws here, after the XML has already been built.
            doc.Save(katalogZapisu + "ZUS_ZUA_" + pozycjaFormularza.nazwisko.Trim() + "_" + pozycjaFormularza.imiePierwsze.Trim() + ".XML");

			return doc;
		}

		object[] ZUA()
		{
			var zua = new t_ZUA();

			zua.I = ZUA_I();
			zua.II = ZUA_II();
			zua.III = ZUA_III();
			zua.IV = ZUA_IV();
			zua.V = ZUA_V();
			zua.VI = ZUA_VI();
			zua.VII = ZUA_VII();
			zua.VIII = ZUA_VIII();
			zua.IX = ZUA_IX();
			zua.X = ZUA_X();
			zua.XI = ZUA_XI();
			zua.XII = ZUA_XII();
			zua.XIII = ZUA_XIII();
			zua.XIV = ZUA_XIV();

			return new object[] { zua };
		}

		t_DOZUA ZUA_I()
		{
            var t_DZU = new t_DOZUA
            {
                p1 = ZgloszenieDoUb,
                p2 = DajStr(ZgloszenieZmiany)
            };

            // p1 is flagged for output whatever its value, so a false registration flag is still
            // written, unlike the bool fields of sections VI and VIII.
            t_DZU.p1Specified = true;
            return t_DZU;

		}
		t_DIPL ZUA_II()
		{
			return DIPL();
		}
		t_DAU ZUA_III()
		{
			// Section III is taken as the object DAU gives rather than built here.
			return pozycjaFormularza.DAU;
		}
		t_DEOZ ZUA_IV()
		{
			var p = pozycjaFormularza;

			return new t_DEOZ()
               {
					p1 = DajStr(p.imieDrugie),
					p2 = DajStr(p.nazwiskoRodowe),
					p3 = DajStr(p.obywatelstwo),
					p4 = DajStr(p.plec)
               };
		}
		t_TYUB ZUA_V()
		{
			return new t_TYUB { p1 = KodTytuluUbezpieczenia(pozycjaFormularza.kodTytuluUb) };
		}
		t_DOWP ZUA_VI()
		{
			var p = pozycjaFormularza;

			var dowp = new t_DOWP();
            dowp.p1 = p.dataPowstaniaObowUBSpol;
            dowp.p2 = p.osobaPodlegaUbEm;
            dowp.p3 = p.osobaPodlegaUbRen;
            dowp.p4 = p.osobaPodlegaUbCh;
            dowp.p5 = p.osobaPodlegaUbWyp;

			dowp.p1Specified = dowp.p1.Year > 1900;
			// Each insurance flag is written only when true; a false flag leaves its element out.
			dowp.p2Specified = dowp.p2;
			dowp.p3Specified = dowp.p3;
			dowp.p4Specified = dowp.p4;
			dowp.p5Specified = dowp.p5;

            return dowp;
		}
		t_DOOU ZUA_VII()
		{
			var p = pozycjaFormularza;

			var dowp = new t_DOOU();
			dowp.p1 = p.dataPowstaniaObowUBZdrow;
			dowp.p2 = DajStr(p.kodNFZObow);

			dowp.p1Specified = dowp.p1.Year > 1900;
			// Without a start date after 1900 the NFZ code is dropped as well, so this section
			// never carries p2 without p1.
			if (!dowp.p1Specified)
				dowp.p2 = null;

			return dowp;
		}
		t_DOBU ZUA_VIII()
		{
			var p = pozycjaFormularza;

			var dowp = new t_DOBU();
			dowp.p1 = p.wniosekObjecieDobrowUbE;
			dowp.p2 = p.dataRozpOkresuDobrowUbE;
			dowp.p3 = p.wniosekObjecieDobrowUbR;
			dowp.p4 = p.dataRozpOkresuDobrowUbR;
			dowp.p5 = p.wniosekObjecieDobrowUbC;
			dowp.p6 = p.dataRozpOkresuDobrowUbC;

			dowp.p1Specified = dowp.p1;
			dowp.p2Specified = dowp.p2.Year > 1900;
			dowp.p3Specified = dowp.p3;
			dowp.p4Specified = dowp.p4.Year > 1900;
			dowp.p5Specified = dowp.p5;
			dowp.p6Specified = dowp.p6.Year > 1900;

			return dowp;
		}
		t_DODU ZUA_IX()
		{
			var p = pozycjaFormularza;

			var dowp = new t_DODU();
            dowp.p1 = p.dataPowstaniaDobrUBZdrow;
            dowp.p2 = DajStr(p.kodNFZDobr);

			dowp.p1Specified = dowp.p1.Year > 1900;
			// Same pairing as section VII: no valid date means the NFZ code is dropped.
			if (!dowp.p1Specified)
				dowp.p2 = null;

			return dowp;		
		}
		t_IODZ ZUA_X()
		{
			var p = pozycjaFormularza;

			var idoz = new t_IODZ();
			idoz.p1 = DajStr(p.kodWykonywanegoZawodu);
			idoz.p2 = DajStr(p.kodPracyWSzczegWarunkach);

			idoz.p3 = new t_OkresOdDo_16();
			idoz.p3.p1 = p.okresPracywWSzczegWarunkachOd;
			idoz.p3.p2 = p.okresPracywWSzczegWarunkachDo;

			// The two bounds of the period are flagged independently, so a start date without an
			// end date writes only p1.
			idoz.p3.p1Specified = idoz.p3.p1.Year > 1900;
			idoz.p3.p2Specified = idoz.p3.p2.Year > 1900;

			return idoz;
		}
		t_ADZMAP ZUA_XI()
		{
			var p = pozycjaFormularza;

			var adres = new t_ADZMAP();
			adres.p1 = DajStr(p.kodPocztowySt, 5);
			adres.p2 = DajStr(p.miejscowoscSt);
			adres.p3 = DajStr(p.gminaSt);
			adres.p4 = DajStr(p.ulicaSt);
			adres.p5 = DajStr(p.nrDomuSt);
			adres.p6 = DajStr(p.nrLokaluSt);
			adres.p7 = DajStr(p.nrTelefonuSt, 12);
			adres.p8 = DajStr(p.symbolPanstwa_KodSt);

			return adres;
		}
		t_ADKRAP ZUA_XII()
		{
			var p = pozycjaFormularza;
			
			var adres = new t_ADKRAP();
			adres.p1 = DajStr(p.kodPocztowyZam, 5);
			adres.p2 = DajStr(p.miejscowoscZam);
			adres.p3 = DajStr(p.gminaZam);
			adres.p4 = DajStr(p.ulicaZam);
			adres.p5 = DajStr(p.nrDomuZam);
			adres.p6 = DajStr(p.nrLokaluZam);
			adres.p7 = DajStr(p.nrTelefonuZam, 12);
			adres.p8 = DajStr(p.symbolPanstwa_KodZam);

			return adres;
		}
		t_ADKB ZUA_XIII()
		{
			var p = pozycjaFormularza;

			var adres = new t_ADKB();
			adres.p1 = DajStr(p.kodPocztowyKor, 5);
			adres.p2 = DajStr(p.miejscowoscKor);
			adres.p3 = DajStr(p.ulicaKor);
			adres.p4 = DajStr(p.nrDomuKor);
			adres.p5 = DajStr(p.nrLokaluKor);
			adres.p7 = DajStr(p.nrTelefonuKor, 12);
			adres.p8 = DajStr(p.symbolPanstwa_KodKor);
			adres.p9 = DajStr(p.adresEmail);

			return adres;
		}
		t_OPL1 ZUA_XIV()
		{
			return OPL1();
		}
    }
}
