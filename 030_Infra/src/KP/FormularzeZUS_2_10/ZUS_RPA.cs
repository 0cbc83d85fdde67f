/*
 * Builds the RPA declaration as an XmlDocument, writes it to disk and returns it. TworzFormularz
 * first stores its arguments in instance fields, because the section builders RPA_I to RPA_IV read
 * those fields instead of taking parameters, so they may run only after the assignments. The
 * sections are assembled into a t_RPA inside the inherited Kedu envelope. That envelope is then
 * serialized into memory, reloaded as XML, passed through WalidacjaXML to normalize decimals and
 * strings, and saved under katalogZapisu. Section III gets one block per person, sorted by
 * surname.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;


namespace Infra.KP.FormularzeZUS_2_10
{
  public class ZUS_RPA: FormularzZUS
  {
    ZUS_RPA_Item[] pozycjeFormularza;
    string rok;
    string miesiac;
    string numerIdFormularza;
    

    public ZUS_RPA()
    {

    }

    public XmlDocument TworzFormularz(ZUS_RPA_Item[] parPozycjeFormularza, string parNumerIdFormularza,
       string parMc, string parRok, DateTime parDataDokumentu)
    {
      pozycjeFormularza = parPozycjeFormularza;
      rok = parRok;
      miesiac = parMc;
      numerIdFormularza = parNumerIdFormularza;
      dataDokumentu = parDataDokumentu;

      // Items and ItemsElementName line up by index: Items[0] is serialized under the ZUSRPA
      // choice.
      Kedu.Items = RPA();
      Kedu.ItemsElementName = new ZUSKedu_2_10.ItemsChoiceType1[]
      {ZUSKedu_2_10.ItemsChoiceType1.ZUSRPA };

      XmlSerializer serializer = new XmlSerializer(typeof(ZUSKedu_2_10.t_KEDU));
      XmlDocument plik = new XmlDocument();

      using (MemoryStream ms = new MemoryStream())
      {
        serializer.Serialize(ms, Kedu);
        // Rewinding is required; without it the reader would start at the end of the stream and
        // Load would find no root element.
        ms.Position = 0;
        using (XmlReader reader = XmlReader.Create(ms))
        {
          plik.Load(reader);
          reader.Close();
        }
        ms.Close();
      }
      WalidacjaXML walidacja = new WalidacjaXML();
      plik = walidacja.DajPoprawneLiczbyDecimal(plik);
      plik = walidacja.DajPoprawneStringi(plik);
      // The file name uses the raw month and year arguments, not the trimmed and padded month of
      // the document id, so a month of "3" gives ZUS_RPA_3_ followed by the year.
      plik.Save(katalogZapisu + "ZUS_RPA_" + parMc+"_"+parRok + ".XML");
      return plik;
    }

    private object[] RPA()
    {

      ZUSKedu_2_10.t_RPA RPA = new ZUSKedu_2_10.t_RPA();
      // The document id is the form number, the year and the two-digit month joined with no
      // separator; a month of " 3" is trimmed and padded to "03".
      RPA.id_dokumentu = numerIdFormularza+rok+miesiac.Trim().PadLeft(2,'0');
      RPA.I=RPA_I();
      RPA.II = RPA_II();
      RPA.III = RPA_III();
      RPA.IV = RPA_IV();
      return new object[]{RPA};
    }

    private ZUSKedu_2_10.t_RPAI RPA_I()
    {
      ZUSKedu_2_10.t_RPAI wyn = new ZUSKedu_2_10.t_RPAI();
      wyn.p1 = new ZUSKedu_2_10.t_IdentyfikatorDeklRap_8();
      wyn.p1.p1 = numerIdFormularza;
      // The period is the year, a hyphen and the same two-digit month.
      wyn.p1.p2 = rok + "-" + miesiac.Trim().PadLeft(2,'0');
      return wyn;
    }

    private ZUSKedu_2_10.t_DIPL RPA_II()
    {
      return DIPL();
    }

    private ZUSKedu_2_10.t_RPAIII[] RPA_III()
    {
      List<ZUSKedu_2_10.t_RPAIII> rpaIII = new List<ZUSKedu_2_10.t_RPAIII>();
      int idBloku = 1;
      // A null item array makes OrderBy throw ArgumentNullException, and an empty one yields an
      // empty section III. Block numbers 1, 2, 3 are handed out in surname order.
      foreach (ZUS_RPA_Item poz in pozycjeFormularza.OrderBy(poz => poz.nazwisko))
      {
        ZUSKedu_2_10.t_RPAIII wyn = new ZUSKedu_2_10.t_RPAIII();
        wyn.id_bloku = (idBloku++).ToString();
        wyn.A = new ZUSKedu_2_10.t_RPAIIIA();
        wyn.A.p1 = poz.nazwisko;
        wyn.A.p2 = poz.imiePierwsze;
        wyn.A.p3 = poz.typIdentyfikatora;
        wyn.A.p4 = poz.identyfikator;
        wyn.A.p5 = KodTytuluUbezpieczenia(poz.kodTytuluUb_A_P5);

        // Each of sections B, C and E is created only when at least one of its three years is
        // nonzero. Inside it, a year/amount pair is written only when its year is nonzero, so an
        // amount paired with year 0 is dropped. Setting the Specified flag is what makes
        // XmlSerializer emit the decimal.
        if (poz.rokNal_B_P1 != 0 || poz.rokNal_B_P3 != 0 || poz.rokNal_B_P5 != 0)
        {
          wyn.B = new ZUSKedu_2_10.t_RPAIIIBCE();
          if (poz.rokNal_B_P1 != 0)
          {
            wyn.B.p1 = poz.rokNal_B_P1.ToString();
            wyn.B.p2 = poz.kwota_B_P2;
            wyn.B.p2Specified = true;
          }
          if (poz.rokNal_B_P3 != 0)
          {
            wyn.B.p3 = poz.rokNal_B_P3.ToString();
            wyn.B.p4 = poz.kwota_B_P4;
            wyn.B.p4Specified = true;
          }
          if (poz.rokNal_B_P5 != 0)
          {
            wyn.B.p5 = poz.rokNal_B_P5.ToString();
            wyn.B.p6 = poz.kwota_B_P6;
            wyn.B.p6Specified = true;
          }
        }
        if (poz.rokNal_C_P1 != 0 || poz.rokNal_C_P3 != 0 || poz.rokNal_C_P5 != 0)
        {
          wyn.C = new ZUSKedu_2_10.t_RPAIIIBCE();
          if (poz.rokNal_C_P1 != 0)
          {
            wyn.C.p1 = poz.rokNal_C_P1.ToString();
            wyn.C.p2 = poz.kwota_C_P2;
            wyn.C.p2Specified = true;
          }
          if (poz.rokNal_C_P3 != 0)
          {
            wyn.C.p3 = poz.rokNal_C_P3.ToString();
            wyn.C.p4 = poz.kwota_C_P4;
            wyn.C.p4Specified = true;
          }
          if (poz.rokNal_C_P5 != 0)
          {
            wyn.C.p5 = poz.rokNal_C_P5.ToString();
            wyn.C.p6 = poz.kwota_C_P6;
            wyn.C.p6Specified = true;
          }
        }
        // Section D has no year, so it is written only when its amount is not zero.
        if (poz.kwota_D_P1 != decimal.Zero)
        {
          wyn.D = new ZUSKedu_2_10.t_RPAIIID();
          wyn.D.p1 = poz.kwota_D_P1;
          wyn.D.p1Specified = true;
        }

        if (poz.rokNal_E_P1 != 0 || poz.rokNal_E_P3 != 0 || poz.rokNal_E_P5 != 0)
        {
          wyn.E = new ZUSKedu_2_10.t_RPAIIIBCE();
          if (poz.rokNal_E_P1 != 0)
          {
            wyn.E.p1 = poz.rokNal_E_P1.ToString();
            wyn.E.p2 = poz.kwota_E_P2;
            wyn.E.p2Specified = true;
          }
          if (poz.rokNal_E_P3 != 0)
          {
            wyn.E.p3 = poz.rokNal_E_P3.ToString();
            wyn.E.p4 = poz.kwota_E_P4;
            wyn.E.p4Specified = true;
          }
          if (poz.rokNal_E_P5 != 0)
          {
            wyn.E.p5 = poz.rokNal_E_P5.ToString();
            wyn.E.p6 = poz.kwota_E_P6;
            wyn.E.p6Specified = true;
          }
        }
        rpaIII.Add(wyn);
      }
      // A.p1 is the surname and OrderBy is stable, so this second sort keeps the order in which
      // id_bloku was assigned.
      return rpaIII.OrderBy(wyn => wyn.A.p1).ToArray();
    }

    private ZUSKedu_2_10.t_RPAIV RPA_IV()
    {
      ZUSKedu_2_10.t_RPAIV wyn = new ZUSKedu_2_10.t_RPAIV();
      wyn.p1 = dataDokumentu;
      wyn.p1Specified = true;

      return wyn;
    }
  }
}
