/*
 * Plain carrier filled by SlownikMiastGminPowWoj.DajDaneDlaMiasta; fields after NrMiasta and
 * NzMiasta stay null or zero when a later link in that lookup chain is missing.
 */
namespace Infra.GarmeTor.Wspolne
{
    public class MiastoGminaPowiatWoj
    {
        public short NrMiasta { get; set; }

        public short LpGmina { get; set; }
        public short LpPowiat { get; set; }
        public string SyWoj { get; set; }

        public string NzMiasta { get; set; }
        public string NzGmina { get; set; }
        public string NzPowiat { get; set; }
        public string NzWojewodztwo { get; set; }
    }
}
