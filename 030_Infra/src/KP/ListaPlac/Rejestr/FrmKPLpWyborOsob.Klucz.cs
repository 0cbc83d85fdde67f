/*
 * Value key of the contract that was selected before a refresh. Two keys are equal when all three
 * parts are equal, and equal keys give equal hash codes, so the key works in hashed collections.
 */
namespace Infra.KP.ListaPlac.Rejestr
{
    public partial class FrmKPLpWyborOsob
    {
        /// <summary>
        /// Klucz umowy zaznaczonej przed odświeżeniem (NrEwid, TypUmowy, NrUmowy), porównywany po
        /// wartościach (typ anonimowy w zdekompilowanym kodzie).
        /// </summary>
        sealed class bt<TNrEwid, TTypUmowy, TNrUmowy>
        {
            public readonly TNrEwid NrEwid;
            public readonly TTypUmowy TypUmowy;
            public readonly TNrUmowy NrUmowy;

            public bt(TNrEwid nrEwid, TTypUmowy typUmowy, TNrUmowy nrUmowy)
            {
                NrEwid = nrEwid;
                TypUmowy = typUmowy;
                NrUmowy = nrUmowy;
            }

            public override bool Equals(object obj)
            {
                bt<TNrEwid, TTypUmowy, TNrUmowy> b = obj as bt<TNrEwid, TTypUmowy, TNrUmowy>;
                // The static object.Equals treats two null parts as equal. An object of another
                // type or other generic arguments fails the as-cast and compares unequal.
                return b != null && Equals(NrEwid, b.NrEwid) && Equals(TypUmowy, b.TypUmowy) && Equals(NrUmowy, b.NrUmowy);
            }

            public override int GetHashCode()
            {
                // Combines the parts as (h1*31 + h2)*31 + h3, with a null part counting as 0. For
                // hashes 1, 2 and 3 that is (31 + 2)*31 + 3 = 1026. In the default unchecked
                // context large products wrap instead of throwing.
                return ((NrEwid == null ? 0 : NrEwid.GetHashCode()) * 31 + (TypUmowy == null ? 0 : TypUmowy.GetHashCode())) * 31
                    + (NrUmowy == null ? 0 : NrUmowy.GetHashCode());
            }
        }
    }
}
