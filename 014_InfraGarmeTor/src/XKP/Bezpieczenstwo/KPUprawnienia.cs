/*
 * Answers whether an operator may create, change or delete calendar entries under CZASPRACY. Each
 * check passes CzyUprawniony a four-part key of "KP", "CZASPRACY", "KALEN" and an action, and the
 * checks differ only in that last part.
 */
using Infra.Bezpieczenstwo;
//
namespace Infra.GarmeTor.XKP.Bezpieczenstwo
{
    //============================================== KPUprawnienia =
    // Sprawdza uprawnnienia 
    //
    public static class KPUprawnienia
    {
        // sprawdza uprawnienia do menu bocznego CZASPRACY
        // pierwszy stopien
        //
        public static bool CZASPRACY_KALEN_NOWY(Uprawnienia uprawnoper)
        { 
            // A missing permission set is treated as a denial rather than an error, so callers may
            // pass null.
            if  ( uprawnoper == null)           return false;
            return uprawnoper.CzyUprawniony("KP", "CZASPRACY", "KALEN", "NOWY");
        }

        public static bool CZASPRACY_KALEN_ZMIANA(Uprawnienia uprawnoper)
        { 
            if  ( uprawnoper == null)           return false;
            return uprawnoper.CzyUprawniony("KP", "CZASPRACY", "KALEN", "ZMIANA");
        }
        
        public static bool CZASPRACY_KALEN_USUN(Uprawnienia uprawnoper)
        {
            if (uprawnoper == null) return false;
            return uprawnoper.CzyUprawniony("KP", "CZASPRACY", "KALEN", "USUN");
        }
       
    }
}
