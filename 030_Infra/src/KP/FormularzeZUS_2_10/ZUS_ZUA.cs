/*
 * Builds the ZUA registration form for a single person as an XmlDocument, saves it and returns it.
 * TworzFormularz stores the item and flags in fields, then ZUA() calls fourteen section builders
 * that read those fields and copy values from the ZUS_ZUA_Item into generated ZUSKedu types.
 * Optional dates pass a Year greater than 1900 test, so default DateTime values from the item's
 * constructor are left out. Boolean flags in sections VI and VIII mark themselves specified only
 * when true. The result is serialized, reloaded, string-normalized and saved under the person's
 * trimmed surname and first name.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;


namespace Infra.KP.FormularzeZUS_2_10
{
  public class ZUS_ZUA : FormularzZUS
  {
    ZUS_ZUA_Item pozycjaFormularza;
    string numerIdFormularza;
    bool ZgloszenieDoUb;
    string ZgloszenieZmiany;

    public ZUS_ZUA()
    {

    }

    public XmlDocument TworzFormularz(ZUS_ZUA_Item parPozycjaFormularza,
       string parNumerIdFormularza, bool parZgloszenieDoUb,
      string parZgloszenieZmiany, int nrKolejny, DateTime parDataDokumentu)
    {
      pozycjaFormularza = parPozycjaFormularza;
      numerIdFormularza = parNumerIdFormularza;
      dataDokumentu = parDataDokumentu;
      ZgloszenieDoUb = parZgloszenieDoUb;
      ZgloszenieZmiany = parZgloszenieZmiany;
      Kedu.Items = ZUA();
      Kedu.ItemsElementName = new ZUSKedu_2_10.ItemsChoiceType1[]
      {ZUSKedu_2_10.ItemsChoiceType1.ZUSZUA };

      XmlSerializer serializer = new XmlSerializer(typeof(ZUSKedu_2_10.t_KEDU));
      XmlDocument plik = new XmlDocument();
      using (MemoryStream ms = new MemoryStream())
      {
        serializer.Serialize(ms, Kedu);
        ms.Position = 0;
        using (XmlReader reader = XmlReader.Create(ms))
        {
          plik.Load(reader);
          reader.Close();
        }
        ms.Close();
      }
      // Only the string pass runs here, while the RPA builder also normalizes decimals.
      WalidacjaXML walidacja = new WalidacjaXML();
      plik = walidacja.DajPoprawneStringi(plik);
      // Surname and first name are trimmed, so neither may be null. Two people with the same names
      // produce the same file name, and the later save overwrites the earlier file.
      plik.Save(katalogZapisu + "ZUS_ZUA_" + pozycjaFormularza.nazwisko.Trim() + "_" +
        pozycjaFormularza.imiePierwsze.Trim() + ".XML");
      return plik;
    }

    private object[] ZUA()
    {

      ZUSKedu_2_10.t_ZUA zua = new ZUSKedu_2_10.t_ZUA();
      zua.id_dokumentu = numerIdFormularza;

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

    private ZUSKedu_2_10.t_DOZUA ZUA_I()
    {
      ZUSKedu_2_10.t_DOZUA doZUA = new ZUSKedu_2_10.t_DOZUA
      {
        p1 = ZgloszenieDoUb,
        p2 = DajStr(ZgloszenieZmiany)
      };
      // This flag is always specified, so the registration flag is written even when false, unlike
      // the optional flags in sections VI and VIII.
      doZUA.p1Specified = true;
      return doZUA;
    }

    private ZUSKedu_2_10.t_DIPL ZUA_II()
    {
      return DIPL();
    }

    private ZUSKedu_2_10.t_DAU ZUA_III()
    {
      // Section III is taken as-is from the item's DAU member; this class adds nothing to it.
      return pozycjaFormularza.DAU;
    }

    private ZUSKedu_2_10.t_DEOZ ZUA_IV()
    {
      ZUS_ZUA_Item poz = pozycjaFormularza;
      ZUSKedu_2_10.t_DEOZ DEOZ = new ZUSKedu_2_10.t_DEOZ
      {
        p1 = DajStr(poz.imieDrugie),
        p2 = DajStr(poz.nazwiskoRodowe),
        p3 = DajStr(poz.obywatelstwo),
        p4 = DajStr(poz.plec)
      };
      return DEOZ;
    }

    private ZUSKedu_2_10.t_TYUB ZUA_V()
    {
      ZUSKedu_2_10.t_TYUB TYUB = new ZUSKedu_2_10.t_TYUB();
      TYUB.p1 = KodTytuluUbezpieczenia(pozycjaFormularza.kodTytuluUb);
      return TYUB;
    }

    private ZUSKedu_2_10.t_DOWP ZUA_VI()
    {
      ZUS_ZUA_Item poz = pozycjaFormularza;
      ZUSKedu_2_10.t_DOWP DOWP = new ZUSKedu_2_10.t_DOWP
      {
        p1 = poz.dataPowstaniaObowUBSpol,
        p2 = poz.osobaPodlegaUbEm,
        p3 = poz.osobaPodlegaUbRen,
        p4 = poz.osobaPodlegaUbCh,
        p5 = poz.osobaPodlegaUbWyp
      };
      // A date the item's constructor left unset is DateTime's default, year 1, so it fails this
      // test and is omitted. A true flag is written, while a false one is omitted instead of being
      // written as false.
      DOWP.p1Specified = DOWP.p1.Year > 1900;
      DOWP.p2Specified = DOWP.p2;
      DOWP.p3Specified = DOWP.p3;
      DOWP.p4Specified = DOWP.p4;
      DOWP.p5Specified = DOWP.p5;
      return DOWP;
    }

    private ZUSKedu_2_10.t_DOOU ZUA_VII()
    {
      ZUS_ZUA_Item poz = pozycjaFormularza;
      ZUSKedu_2_10.t_DOOU DOOU = new ZUSKedu_2_10.t_DOOU
      {
        p1 = poz.dataPowstaniaObowUBZdrow,
        p2 = DajStr(poz.kodNFZObow)
      };
      DOOU.p1Specified = DOOU.p1.Year > 1900;
      // When there is no health insurance date the NFZ code is dropped too, so the code never
      // appears without its date.
      if (!DOOU.p1Specified) DOOU.p2 = null;
      return DOOU;
    }

    private ZUSKedu_2_10.t_DOBU ZUA_VIII()
    {
      ZUS_ZUA_Item poz = pozycjaFormularza;
      ZUSKedu_2_10.t_DOBU DOBU = new ZUSKedu_2_10.t_DOBU
      {
        p1 = poz.wniosekObjecieDobrowUbE,
        p2 = poz.dataRozpOkresuDobrowUbE,
        p3 = poz.wniosekObjecieDobrowUbR,
        p4 = poz.dataRozpOkresuDobrowUbR,
        p5 = poz.wniosekObjecieDobrowUbC,
        p6 = poz.dataRozpOkresuDobrowUbC
      };

      // Each request flag and each start date is marked independently, so a date can be written
      // without its flag and the reverse.
      DOBU.p1Specified = DOBU.p1;
      DOBU.p2Specified = DOBU.p2.Year > 1900;
      DOBU.p3Specified = DOBU.p3;
      DOBU.p4Specified = DOBU.p4.Year > 1900;
      DOBU.p5Specified = DOBU.p5;
      DOBU.p6Specified = DOBU.p6.Year > 1900;
      return DOBU;
    }

    private ZUSKedu_2_10.t_DODU ZUA_IX()
    {
      ZUS_ZUA_Item poz = pozycjaFormularza;
      ZUSKedu_2_10.t_DODU DODU = new ZUSKedu_2_10.t_DODU
      {
        p1 = poz.dataPowstaniaDobrUBZdrow,
        p2 = DajStr(poz.kodNFZDobr)
      };
      DODU.p1Specified = DODU.p1.Year > 1900;
      if (!DODU.p1Specified) DODU.p2 = null;
      return DODU;
    }

    private ZUSKedu_2_10.t_IODZ ZUA_X()
    {
      ZUS_ZUA_Item poz = pozycjaFormularza;
      ZUSKedu_2_10.t_IODZ IODZ = new ZUSKedu_2_10.t_IODZ();
      IODZ.p1 = DajStr(poz.kodWykonywanegoZawodu);
      IODZ.p2 = DajStr(poz.kodPracyWSzczegWarunkach);
      IODZ.p3 = new ZUSKedu_2_10.t_OkresOdDo_16();
      IODZ.p3.p1 = poz.okresPracywWSzczegWarunkachOd;
      IODZ.p3.p2 = poz.okresPracywWSzczegWarunkachDo;
      // Start and end of the special-conditions period are checked separately; the codes in p1 and
      // p2 do not depend on these dates.
      IODZ.p3.p1Specified = IODZ.p3.p1.Year > 1900;
      IODZ.p3.p2Specified = IODZ.p3.p2.Year > 1900;
      return IODZ;
    }

    private ZUSKedu_2_10.t_ADZMAP ZUA_XI()
    {
      ZUS_ZUA_Item poz = pozycjaFormularza;
      // Sections XI, XII and XIII are built the same way and differ only in their source fields:
      // the St, Zam and Kor groups of the item. Postal code and telephone use DajStr's
      // two-argument form with 5 and 12.
      ZUSKedu_2_10.t_ADZMAP ADZMAP = new ZUSKedu_2_10.t_ADZMAP
      {
        p1 = DajStr(poz.kodPocztowySt, 5),
        p2 = DajStr(poz.miejscowoscSt),
        p3 = DajStr(poz.gminaSt),
        p4 = DajStr(poz.ulicaSt),
        p5 = DajStr(poz.nrDomuSt),
        p6 = DajStr(poz.nrLokaluSt),
        p7 = DajStr(poz.nrTelefonuSt, 12),
        p8 = DajStr(poz.symbolPanstwa_KodSt),
      };
      return ADZMAP;
    }

    private ZUSKedu_2_10.t_ADKRAP ZUA_XII()
    {
      ZUS_ZUA_Item poz = pozycjaFormularza;
      ZUSKedu_2_10.t_ADKRAP ADKRAP = new ZUSKedu_2_10.t_ADKRAP
      {
        p1 = DajStr(poz.kodPocztowyZam, 5),
        p2 = DajStr(poz.miejscowoscZam),
        p3 = DajStr(poz.gminaZam),
        p4 = DajStr(poz.ulicaZam),
        p5 = DajStr(poz.nrDomuZam),
        p6 = DajStr(poz.nrLokaluZam),
        p7 = DajStr(poz.nrTelefonuZam, 12),
        p8 = DajStr(poz.symbolPanstwa_KodZam),
      };
      return ADKRAP;
    }

    private ZUSKedu_2_10.t_ADKB ZUA_XIII()
    {
      ZUS_ZUA_Item poz = pozycjaFormularza;
      ZUSKedu_2_10.t_ADKB ADKB = new ZUSKedu_2_10.t_ADKB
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
      return ADKB;
    }

    private ZUSKedu_2_10.t_OPL1 ZUA_XIV()
    {
      return OPL1();
    }
  }
}
