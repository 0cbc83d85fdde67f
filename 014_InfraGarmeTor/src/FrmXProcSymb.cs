/*
 * Lets the user build or edit a symbol made of segments, the rows of ds.XStruSymbCzl, which
 * GetData loads for the given structure when the form is constructed. Dodaj prefills year segments
 * and shows the dialog, while Modyfikuj first splits an existing symbol into the rows. Moving
 * through the grid calls bds_CurrentChanged, which picks the text box or the dictionary control
 * for the current row by its Funkcja. btnZapiszCzlon checks and stores one segment at a time, and
 * OK joins all segments with ZbudujSymbol into wynik, which the caller receives once ShowDialog
 * returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;
using Infra.Standardy;

namespace Infra.GarmeTor {
  public partial class FrmXProcSymb : Form {
    private Uprawnienia upr;
    private CntrlXProcSymb cntrl;
    private XStruSymb struktura;
    private int rok;
    /// <summary>
    /// Result handed back by Dodaj and Modyfikuj; it stays empty when an add is cancelled.
    /// </summary>
    private string wynik = "";
    /// <summary>
    /// Original symbol kept so that cancelling a modification returns it unchanged.
    /// </summary>
    private string modyfikowany = "";
    private bool dodawanie;

    public FrmXProcSymb(Uprawnienia upr, CntrlXProcSymb cntrl, XStruSymb struktura, 
                        int rok) {
      InitializeComponent();
      ifeExtend.ExtendForm();
      this.struktura = struktura;
      this.upr = upr;
      this.rok = rok;
      this.cntrl = cntrl;
      // Fills the "{0}" in the designer title with a noun chosen by table; for other tables the
      // placeholder stays as it is.
      if (struktura.tablica == "EMKAIM") {
        Text = String.Format(Text, "asortymentu");
      } else if (struktura.tablica == "XSZlec") {
        Text = String.Format(Text, "zlecenia");
      }
      // Segment rows must exist before Dodaj or Modyfikuj writes values into them.
      GetData();
    }

    private void FrmXProcSymb_Load(object sender, EventArgs e) {
      // Sets up the editor for the row that is current when the form opens, so the first segment
      // can be edited without moving in the grid.
      bds_CurrentChanged(bds, EventArgs.Empty);
      SelectNextControl(lblNrCzl, true, true, true, true);
    }

    /// <summary>
    /// Every segment except the last (number iloCzl) takes the text before the first occurrence of
    /// its row's separator; the last segment takes the rest. For example, "AB-12/X" with separators
    /// '-' and '/' and iloCzl 3 gives "AB", "12" and "X". A missing separator throws
    /// ArgumentException.
    /// </summary>
    private void PrzepiszDaneDoKontrolek(string symbol) {
      int i = 1;
      string symb = symbol;
      foreach (DSXProcSymb.XStruSymbCzlRow r in ds.XStruSymbCzl) {
        string znak;
        if (i == struktura.iloCzl) {
          znak = symb;
        } else {
          int pos = symb.IndexOf(r.ZnakRozdz);
          if (pos >= 0) {
            znak = symb.Substring(0, pos);
            symb = symb.Substring(pos + 1);
          } else {
            throw new ArgumentException("Symbol " + symbol + " nie jest zgodny ze struktura symbolu");
          }
        }
        r.Wartosc = znak;
        i++;
      }
    }

    private void GetData() {
      CntrlXStruSymbCzl cntrlXStruSymbCzl = new CntrlXStruSymbCzl(upr);
      cntrlXStruSymbCzl.DajCzlonyDlaSymbolu(struktura, ds);
    }

    /// <summary>
    /// OdZnaku is 1-based, so for rok 2024 with OdZnaku 3 and DlCzl 2 the segment becomes "24".
    /// </summary>
    private void WypelnijDomyslneWartosci() {
      string sRok = rok.ToString();
      foreach (DSXProcSymb.XStruSymbCzlRow r in ds.XStruSymbCzl) {
        if (r.Funkcja == "ROK") {
          r.Wartosc = sRok.Substring(r.OdZnaku - 1, r.DlCzl);
        }
      }
    }

    /// <summary>
    /// Points the lookup control at the domain class and DLL for the segment's table; an unlisted
    /// table throws.
    /// </summary>
    private void PrzygotujPSKCzlon(string tablica) {
      switch (tablica) {
        case "EMGrAsort":
          pskCzlon.KlasaDziedzinowa = "Infra.NEM.EMGrAsort";
          pskCzlon.PlikDLL = "Melvonia.dll";
          break;
        case "EMMagazyny":
          pskCzlon.KlasaDziedzinowa = "Infra.NEM.EMMagazyny";
          pskCzlon.PlikDLL = "Melvonia.dll";
          break;
        case "EMTypyAsort":
          pskCzlon.KlasaDziedzinowa = "Infra.NEM.EMTypyAsort";
          pskCzlon.PlikDLL = "Melvonia.dll";
          break;
        case "XStanKosz":
          pskCzlon.KlasaDziedzinowa = "Infra.GarmeTor.XStanKosz";
          pskCzlon.PlikDLL = "GarmeTor.dll";
          break;
        case "XStruSymbSlow":
          pskCzlon.KlasaDziedzinowa = "Infra.GarmeTor.XStruSymbSlow";
          pskCzlon.PlikDLL = "GarmeTor.dll";
          break;
        case "XSZlec":
          pskCzlon.KlasaDziedzinowa = "Infra.GarmeTor.XSZlec";
          pskCzlon.PlikDLL = "GarmeTor.dll";
          break;
        default:
          throw new ArgumentException("Nieznana tablica " + tablica + " dla członu!");
      }
    }

    /// <summary>
    /// Inverse of PrzepiszDaneDoKontrolek: a separator follows every segment but the last, so "AB",
    /// "12" and "X" give "AB-12/X".
    /// </summary>
    private string ZbudujSymbol() {
      StringBuilder sb = new StringBuilder("");
      int i = 1;
      foreach (DSXProcSymb.XStruSymbCzlRow r in ds.XStruSymbCzl) {
        sb.Append(r.Wartosc);
        if (i < struktura.iloCzl) {
          sb.Append(r.ZnakRozdz);
        }
        i++;
      }
      return sb.ToString();
    }

    internal string Dodaj(IWin32Window oknoRodzica) {
      dodawanie = true;
      WypelnijDomyslneWartosci();
      ShowDialog(oknoRodzica);
      return this.wynik;
    }

    /// <summary>
    /// wynik is preset to the input, so a dialog closed without OK still returns the original
    /// symbol.
    /// </summary>
    internal string Modyfikuj(string symbol, IWin32Window oknoRodzica) {
      modyfikowany = symbol;
      wynik = symbol;
      PrzepiszDaneDoKontrolek(symbol);
      ShowDialog(oknoRodzica);
      return this.wynik;
    }

    /// <summary>
    /// MANUAL uses an editable text box masked by the first character of ObrazCzl and by DlCzl;
    /// SLOWNIK uses the lookup control; ROK shows a read-only text box that is skipped when
    /// tabbing.
    /// </summary>
    private void bds_CurrentChanged(object sender, EventArgs e) {
      DSXProcSymb.XStruSymbCzlRow r =
        (DSXProcSymb.XStruSymbCzlRow)((DataRowView)bds.Current).Row;
      lblNrCzl.Text = "Człon " + r.NrCzl.ToString() + ":";
      if (r.Funkcja == "MANUAL") {
        txtCzlon.ReadOnly = false;
        txtCzlon.Visible = true;
        txtCzlon.TabStop = true;
        pskCzlon.Visible = false;
        txtCzlon.Text = r.Wartosc;
        txtCzlon.EditMask = cntrl.DajMaske(r.ObrazCzl[0], r.DlCzl);
        txtCzlon.MaxLength = r.DlCzl;
      } else if (r.Funkcja == "SLOWNIK") {
        PrzygotujPSKCzlon(r.TablicaCzl);
        txtCzlon.ReadOnly = false;
        txtCzlon.TabStop = true;
        txtCzlon.Visible = false;
        pskCzlon.Visible = true;
        pskCzlon.Text = r.Wartosc;
        pskCzlon.MaxLength = r.DlCzl;
      } else if (r.Funkcja == "ROK") {
        txtCzlon.ReadOnly = true;
        txtCzlon.Visible = true;
        txtCzlon.TabStop = false;
        pskCzlon.Visible = false;
        txtCzlon.Text = r.Wartosc;
        txtCzlon.EditMask = cntrl.DajMaske(r.ObrazCzl[0], r.DlCzl);
        txtCzlon.MaxLength = r.DlCzl;
      }
    }

    /// <summary>
    /// A rejected value shows the expected length and is not stored. An accepted value is stored,
    /// then focus moves to the next segment, or past this button on the last one.
    /// </summary>
    private void btnZapiszCzlon_Click(object sender, EventArgs e) {
      DSXProcSymb.XStruSymbCzlRow r =
        (DSXProcSymb.XStruSymbCzlRow)((DataRowView)bds.Current).Row;
      int dl = r.DlCzl;
      string czlon;
      if (r.Funkcja == "SLOWNIK") {
        czlon = pskCzlon.Text;
      } else {
        czlon = txtCzlon.Text;
      }
      if (!cntrl.CzyPoprawnaWartosc(r, czlon)) {
        if (r.Funkcja == "SLOWNIK") {
          OknaDialogowe.AsteriskSzablon("Niepoprawna długość podanego członu lub " +
          "nie odnaleziono symbolu w słowniku dla członu. Długość członu powinna " +
          "wynosić: " + dl.ToString());
        } else {
          OknaDialogowe.AsteriskSzablon("Niepoprawna długość podanego członu. " +
          "Długość członu powinna wynosić: " + dl.ToString());
        }
        return;
      }
      r.Wartosc = czlon;
      if (bds.Position < bds.Count - 1) {
        bds.MoveNext();
        SelectNextControl(lblNrCzl, true, true, true, true);
      } else {
        SelectNextControl(btnZapiszCzlon, true, true, true, true);
      }
    }

    private void pskCzlon_OnSzukajClick(object sender, EventArgs args) {
      DSXProcSymb.XStruSymbCzlRow r = 
        (DSXProcSymb.XStruSymbCzlRow)((DataRowView)bds.Current).Row;
      // The lookup returns a whole symbol, and only this segment's slice is kept: OdZnaku 4 and
      // DlCzl 3 take "123" from "ABC123XY".
      string symbol = cntrl.WyszukajWartoscSlownik(r, this);
      if (!String.IsNullOrEmpty(symbol)) {
        symbol = symbol.Substring(r.OdZnaku - 1, r.DlCzl);
        pskCzlon.Text = symbol;
      }
    }

    private void btnAnuluj_Click(object sender, EventArgs e) {
      if (dodawanie) {
        wynik = "";
      } else {
        wynik = modyfikowany;
      }
      this.Close();
    }

    private void btnOk_Click(object sender, EventArgs e) {
      // The symbol is built only when cntrl accepts all segments; otherwise the dialog stays open.
      if (cntrl.CzyPoprawneCzlony(ds)) {
        wynik = ZbudujSymbol();
        this.Close();
      } else {
        OknaDialogowe.AsteriskSzablon("Definicja symbolu nie zgadza się ze strukturą. " +
          "Sprawdź długości członów.");
      }
    }
  }
}
