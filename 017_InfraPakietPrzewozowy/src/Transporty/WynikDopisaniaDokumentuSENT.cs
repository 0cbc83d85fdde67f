namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>
    /// Wynik dopisania otrzymanego dokumentu SENT do transportu (CntrlTransporty.DopiszDokumentTransportuZInterpretacja):
    /// czy dokument sam informuje o błędzie (SENT_500) i jakim, albo czy program nie zdołał go odczytać i dlaczego.
    /// </summary>
    public class WynikDopisaniaDokumentuSENT
    {
        public bool CzyOtrzymanyDokumentInformujeOBledzie { get; set; }
        public string BladWgDokumentu { get; set; }
        public bool CzyWystapilBladProgramu { get; set; }
        public string BladProgramu { get; set; }
    }
}
