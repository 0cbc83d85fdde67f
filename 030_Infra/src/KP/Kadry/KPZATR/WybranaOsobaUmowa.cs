/*
 * Holds a person record and one of that person's contracts as a checked pair. It also keeps an
 * identifier built from the person's `sySlow` and `nrEwid` and the contract's type and number,
 * whose text is exposed for display.
 */
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPZATR
{
   public class WybranaOsobaUmowa
   {
      OsobaUmowaIdentyfikator identyfikator;

      private XKOP refXKOP;
      public XKOP RefXKOP
      {
         get { return refXKOP; } 
      }
      public KPKUPiC refKPKUPiC;
      public KPKUPiC RefKPKUPiC
      {
         get { return refKPKUPiC; }
      }
      public WybranaOsobaUmowa()
      {
         identyfikator = new OsobaUmowaIdentyfikator();
      }
      ///brak załogi - false; zła para (załoga, umowa) - false
      public bool SetOsobaUmowa(XKOP xkop, KPKUPiC kpkupic)
      {
         // Clears the old pair first, so a rejected call leaves nothing selected.
         identyfikator.Reset();
         refXKOP = null;
         refKPKUPiC = null;
         if (xkop == null || kpkupic == null)
            return false;
         // A contract is accepted only when its `nrEwid` equals the person's.
         if (xkop.nrEwid != kpkupic.nrEwid)
            return false;
         refXKOP = xkop;
         refKPKUPiC = kpkupic;
         identyfikator.Set(xkop.sySlow, xkop.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy);
         return true;
      }
      public string Get_SySlowNrEwidTypUmowyNrUmowy_Text
      {
         get
         {
            return identyfikator.ToString();
         }
      }

   }
   

}
