/*
 * Declares ZUS_ZUA_Item with a parameterless constructor and public fields for the insurance
 * flags, voluntary-insurance requests, their dates, special-conditions work, e-mail and NFZ codes.
 * No field is initialized, so each DateTime member keeps default(DateTime), year 1, until it is
 * assigned.
 */
using System;

using System.Xml.Serialization;

namespace Infra.KP.FormularzeZUS_2_10
{
  public class ZUS_ZUA_Item: FormularzZUS_Osoba
  {
    public ZUS_ZUA_Item()
    { }

    public bool osobaPodlegaUbEm;
    public bool osobaPodlegaUbRen;
    public bool osobaPodlegaUbCh;
    public bool osobaPodlegaUbWyp;   
    public DateTime dataPowstaniaObowUBZdrow;    
   
    public bool wniosekObjecieDobrowUbE;
    public DateTime dataRozpOkresuDobrowUbE;
    public bool wniosekObjecieDobrowUbR;
    public DateTime dataRozpOkresuDobrowUbR;
    public bool wniosekObjecieDobrowUbC;
    public DateTime dataRozpOkresuDobrowUbC;
    public DateTime dataPowstaniaDobrUBZdrow;     
    
    public string kodWykonywanegoZawodu;
    public string kodPracyWSzczegWarunkach;
    public DateTime okresPracywWSzczegWarunkachOd;
    public DateTime okresPracywWSzczegWarunkachDo;

    public string adresEmail;

    public string kodNFZObow;
    public string kodNFZDobr;

  }
}
