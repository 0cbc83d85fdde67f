/*
 * Groups three short values, NrKal, Rok and OkresNormy, into one mutable class.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public class KPKanelNorOkresIdentyfikator
    {
        public short NrKal { get; set; }

        public short Rok { get; set; }

        public short OkresNormy { get; set; }
    }
}
