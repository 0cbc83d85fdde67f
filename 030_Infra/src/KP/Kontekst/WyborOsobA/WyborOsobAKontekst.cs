/*
 * Holds a person-selection context: a new data set, a binding source and a collection of
 * window-invocation entries, all created in the constructor and exposed through properties. It
 * also carries a symbol taken from the XKOP default.
 */
using Infra.GarmeTor.XKP;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.XKOPEWOS;

namespace Infra.KP.Kontekst.WyborOsobA
{
  public class WyborOsobAKontekst : IWyborOsobKontekst
  {
    /// <summary>
    /// There is no setter, so the value stays the XKOP default for the object's lifetime.
    /// </summary>
    private string symbolXNagObEw = XKOP.DefaultSymbolXNagObEw;

    public string SymbolXNagObEw
    {
      get { return symbolXNagObEw; }
    }

    private WYBOROSOBXKOPDataSet wyborosobDataSet;
    public IWYBOROSOBDataSet WyborOsobDataSet
    {
      get { return this.wyborosobDataSet; }
    }

    private System.Windows.Forms.BindingSource wyborosobBindingSource;
    public System.Windows.Forms.BindingSource WyborOsobBindingSource
    {
      get { return this.wyborosobBindingSource; }
      set { this.wyborosobBindingSource = value; }
    }

    private WywolaniaOkienKolekcjaWyborOsobXKOP wywolaniaokienWyborOsob;
    public IWywolaniaOkienKolekcja WywolaniaOkienWyborOsob
    {
      get { return this.wywolaniaokienWyborOsob; }
      // Because of the as cast, any value that is not a WywolaniaOkienKolekcjaWyborOsobXKOP, null
      // included, leaves the field null instead of throwing.
      set { this.wywolaniaokienWyborOsob = (value as WywolaniaOkienKolekcjaWyborOsobXKOP); }
    }


    public WyborOsobAKontekst(ICtrlKontekstowa ctrlkontekst)
    {
      this.wyborosobDataSet = new WYBOROSOBXKOPDataSet();
      this.wyborosobBindingSource = new System.Windows.Forms.BindingSource();
      this.wywolaniaokienWyborOsob = new WywolaniaOkienKolekcjaWyborOsobXKOP();
    }
  }
}
