/*
 * Replaces the connection stored in KlasaDziedzinowa's static field, which all its users share.
 */
using Infra.Standardy;

namespace Infra.GarmeTor.Init
{
    public class InitBaza : KlasaDziedzinowa
    {
        public static void SetBaza(Bazy.DostepBd baza)
        {
            KlasaDziedzinowa.baza = baza;
        }
    }
}
