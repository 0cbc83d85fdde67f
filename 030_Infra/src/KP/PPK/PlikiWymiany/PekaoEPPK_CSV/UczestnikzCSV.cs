/*
 * Holds the participant columns shared by both export row types.
 * PlikPPKEksportBazowy.WypelnijUczestnika fills them and the class maps place them.
 */
namespace Infra.KP.PPK.PlikiWymiany.PekaoEPPK_CSV
{
    public class UczestnikzCSV
    {
        public string LP { get; set; }
        public string NR_PESEL { get; set; }
        public string DOK_TOZSAMOSCI_RODZAJ { get; set; }
        public string DOK_TOZSAMOSCI_SERIA_NUMER { get; set; }
        public string UCZESTNIK_IDENTYFIKATOR_INFORMATYCZNY { get; set; }
        public string NAZWISKO { get; set; }
        public string IMIE { get; set; }
        public string PZIF_RACH_PPK { get; set; }
        public string ID_EPPK_UCZESTNIKA { get; set; }
    }
}
