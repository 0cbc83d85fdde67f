/*
 * Declares an empty report controller that has only a parameterless constructor and no state.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.RaportyZatrudnienia.DostepDoDanych;
using Infra.GarmeTor;
namespace Infra.KP.RaportyZatrudnienia.Logika
{
    public class CntrlRaportyZatrudnieniaZwolnienia
    {
        public CntrlRaportyZatrudnieniaZwolnienia()
        {
        }
    }
}
