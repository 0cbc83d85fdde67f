using System.Collections;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Lista typów cywilnoprawnych ( nie NP)
    /// </summary>
    public class TypUmowyCywilList:ArrayList
    {
        /// <summary>
        /// Lista typów cywilnoprawnych
        /// </summary>
        public TypUmowyCywilList()
        {
            // Umowa o pracę is left out, so this list holds only civil-law types.
            Add(TypUmowy.UmowaZlecenie);
            Add(TypUmowy.UmowaODzielo);
            Add(TypUmowy.UmowaCywilnoprawna);
        }//  TypUmowyCywilListList.
    }
}
