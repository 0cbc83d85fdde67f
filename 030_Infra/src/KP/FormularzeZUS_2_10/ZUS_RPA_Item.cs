/*
 * Holds one person's row for the RPA report. Identifier and name go into inherited members and a
 * title code goes into section A. Sections B, C and E each hold three year/amount pairs, while D
 * holds one amount. ZUS_RPA treats a year of 0 as an empty pair and a D amount of 0 as an absent
 * section, so callers pass 0 for unused slots.
 */
using System.Xml.Serialization;

namespace Infra.KP.FormularzeZUS_2_10
{
  public class ZUS_RPA_Item : FormularzZUS_Osoba
  {
    //Miano A
    internal string kodTytuluUb_A_P5;

    //Miano B
    internal int rokNal_B_P1;
    internal decimal kwota_B_P2;
    internal int rokNal_B_P3;
    internal decimal kwota_B_P4;
    internal int rokNal_B_P5;
    internal decimal kwota_B_P6;

    //Miano C
    internal int rokNal_C_P1;
    internal decimal kwota_C_P2;
    internal int rokNal_C_P3;
    internal decimal kwota_C_P4;
    internal int rokNal_C_P5;
    internal decimal kwota_C_P6;

    //Miano D
    internal decimal kwota_D_P1;

    internal int rokNal_E_P1;
    internal decimal kwota_E_P2;
    internal int rokNal_E_P3;
    internal decimal kwota_E_P4;
    internal int rokNal_E_P5;
    internal decimal kwota_E_P6;

    /// <summary>
    /// Constructor parameters share names with the fields, so the this. prefix is needed on each
    /// assignment below; without it each line would assign a parameter to itself.
    /// </summary>
    public ZUS_RPA_Item(string parNazwisko, string parImiepierwsze,
      string parTypIdentyfikatora_AP3, string parIdentyfikator_AP4, 
      string kodTytuluUb_A_P5,
      int rokNal_B_P1,
      decimal kwota_B_P2,
      int rokNal_B_P3,
      decimal kwota_B_P4,
      int rokNal_B_P5,
      decimal kwota_B_P6,
      int rokNal_C_P1,
      decimal kwota_C_P2,
      int rokNal_C_P3,
      decimal kwota_C_P4,
      int rokNal_C_P5,
      decimal kwota_C_P6,
      decimal kwota_D_P1,
      int rokNal_E_P1,
      decimal kwota_E_P2,
      int rokNal_E_P3,
      decimal kwota_E_P4,
      int rokNal_E_P5,
      decimal kwota_E_P6
    )
    {
      typIdentyfikatora = parTypIdentyfikatora_AP3;
      identyfikator = parIdentyfikator_AP4;
      nazwisko = parNazwisko;
      imiePierwsze = parImiepierwsze;

      this.kodTytuluUb_A_P5 = kodTytuluUb_A_P5;
      this.rokNal_B_P1 = rokNal_B_P1;
      this.kwota_B_P2 = kwota_B_P2;
      this.rokNal_B_P3 = rokNal_B_P3;
      this.kwota_B_P4 = kwota_B_P4;
      this.rokNal_B_P5 = rokNal_B_P5;
      this.kwota_B_P6 = kwota_B_P6;

      //Miano C
      this.rokNal_C_P1 = rokNal_C_P1;
      this.kwota_C_P2 = kwota_C_P2;
      this.rokNal_C_P3 = rokNal_C_P3;
      this.kwota_C_P4 = kwota_C_P4;
      this.rokNal_C_P5 = rokNal_C_P5;
      this.kwota_C_P6 = kwota_C_P6;
      this.kwota_D_P1 = kwota_D_P1;
      this.rokNal_E_P1 = rokNal_E_P1;
      this.kwota_E_P2 = kwota_E_P2;
      this.rokNal_E_P3 = rokNal_E_P3;
      this.kwota_E_P4 = kwota_E_P4;
      this.rokNal_E_P5 = rokNal_E_P5;
      this.kwota_E_P6 = kwota_E_P6;

    }

  }
}
