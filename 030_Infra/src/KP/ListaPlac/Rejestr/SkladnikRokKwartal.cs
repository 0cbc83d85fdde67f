/*
 * Plain data holder: component code and cycle, due year, and an optional due quarter.
 */
namespace Infra.KP.ListaPlac.Rejestr {
    public class SkladnikRokKwartal {
        public string KodSkladnika { get; set; }
        public string CyklSkladnika { get; set; }
        public int RokNalezny { get; set; }
        public int? KwartalNalezny { get; set; }
    }
}
