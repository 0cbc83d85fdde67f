using Infra.KP.Wspolne.Model;

namespace Infra.KP.Wspolne.Widok
{
  /// <summary>
  /// Okno testowe kar w kontekście wybranych osób (otwierane i zwalniane z FrmDaneOsoboweTest): jedno okno
  /// na kontekst, z nazwiskiem i imionami bieżącej osoby kontekstu.
  /// </summary>
  public class FrmKaryTest : FrmDaneWKontekscie
  {
    protected FrmKaryTest(KontekstWybranychOsob kontekst)
      : base(kontekst)
    {
      this.Name = "FrmKaryTest";
      this.Text = "Kary";
    }

    /// <summary>
    /// Okno, które kontekst już ma, albo nowe.
    /// </summary>
    public static FrmKaryTest DajOknoWKontekscie(KontekstWybranychOsob kontekst)
    {
      FrmKaryTest frm = kontekst.DajForme<FrmKaryTest>();
      if (frm == null)
        frm = new FrmKaryTest(kontekst);
      return frm;
    }
  }
}
