/*
 * Declares six string constants for media group codes; each value begins with a two-digit prefix
 * followed by a text part.
 */
using Infra.Bezpieczenstwo;
using Infra.Bazy;

namespace Infra.GarmeTor.Wspolne
{
    public class Stale
    {
        /// <summary>
        /// Grupy mediów
        /// </summary>
        public const string
           GrMediaTelStac = "10TelStacj", GrMediaFax = "20Fax", GrMediaTelKom = "30TelKom",
           GrMediaEMail = "40EMAIL", GrMediaWWW = "41WWW", GrMediaTelSat = "50TelSat";
    }
}
