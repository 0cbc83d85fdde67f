/*
 * Prints a list of orders. When the form is shown, it loads the languages, the templates for the
 * controller's category and type, the saved default template and the installed printers. OK prints
 * each order through one shared CntrlCRMDok and then moves the order's status along a table taken
 * from a global parameter. That controller is created in the Shown handler, so OK and the template
 * search button depend on the form having been shown first.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;
using Infra.GarmeTor;

using NFK.Interfaces;


namespace CRM
{
  public partial class FrmZleceniaDruk : Form
  {

    #region Pola prywatne

    private Uprawnienia upr;
    /// <summary>
    /// Elements are cast to CRMZlecNag in OK, so any other element type throws there.
    /// </summary>
    private ArrayList listaZlecen = new ArrayList();
    private CRMZlecNag crmZlecNag;
    private CntrlCRMDok cntrlDok;

    #endregion Pola prywatne


    #region Konstruktor

    internal FrmZleceniaDruk(Uprawnienia pUpr, ArrayList pZleceniaLista)
    {
      InitializeComponent();
      //
      // Uzywane bedzie tu rozszerzenie InfraForm-a
      ifeExtender.ExtendForm();
      //
      upr = pUpr;
      listaZlecen = pZleceniaLista;
    }

    #endregion Konstruktor

    #region Delegaty

    #region Zdarzenia

    private void FrmZleceniaDruk_Shown(object sender, EventArgs e)
    {
      XJezyki.DajWszystko(ds);
      cbJezyki.SelectedValue = "PL";

      cntrlDok = new CntrlCRMDok(upr);
      cntrlDok.UstawDokBezWyboruWzorca();
      // Wczytuję wzorce zrobione dla kategorii i typu dokumentu
      SyvaTia.Wzorce.DajWszystkoKategoriaTyp(dsMagicWrdZlec, cntrlDok.kategoria, cntrlDok.typ);
      // Czytam ostatnio wybrany domyślny wzorzec:
      CRMParGlob parGlob = CRMParGlob.DajObiekt("ZLECWZORZEC");
      // Without the parameter record the combo keeps its designer state and no default template is
      // preselected.
      if (parGlob != null)
        cbWzorzec.Text = parGlob.wartoscParam;

      int i;
      System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
      String defaultPrinter;
      for (i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
      {
          defaultPrinter = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];
          cbxPrinters.Items.Add(defaultPrinter);
          if (pd.PrinterSettings.IsDefaultPrinter)
          {
              cbxPrinters.Text = pd.PrinterSettings.PrinterName;
          }
          
      }
    }

    private void btnAnuluj_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      if (!InfraFormExtender.Validate(this))
        return;

      cntrlDok.wzorzec = cbWzorzec.SelectedValue.ToString();

      // Jeżeli wybrano wzorzec domyślny - zapamiętuję go:
      if (cbxDomyslny.Checked)
      {
        CRMParGlob parGlob = CRMParGlob.DajObiekt("ZLECWZORZEC");
        if (parGlob != null)
        {
          parGlob.wartoscParam = cntrlDok.wzorzec;
          parGlob.Modyfikuj();
        }
      }


      CRMParGlob parZmianaStatusu = CRMParGlob.DajObiekt("ZMIANASTATUSPOWYDRUK");
      // The parameter holds "from|to" pairs; for example, "A|B|C|D" means status A becomes B and
      // status C becomes D after printing. A missing parameter gives an empty table, so no status
      // changes.
      String[] zlecZmianaStatusuPoWydruku = parZmianaStatusu != null ? parZmianaStatusu.wartoscParam.Split('|') : new String[0];

      for (int i =0;  i < listaZlecen.Count;i++)
      {
          crmZlecNag = (CRMZlecNag)listaZlecen[i];
          cntrlDok.crmZlecNag = crmZlecNag;
          cntrlDok.wyborDrukarki = rbEkran.Checked;
          cntrlDok.drukarka = cbxPrinters.Text;

          // The copy control allows two integer digits and no decimals, so its value parses as a
          // whole number. The same language and output mode apply to every order.
          cntrlDok.DrukujDokument(rbEkran.Checked, Int32.Parse(txtIlosc.Value.ToString()), cbJezyki.SelectedValue.ToString(), this);

          //zmiana statusu zlecenia podczas wydruku:
          for (int j = 0; j + 1 < zlecZmianaStatusuPoWydruku.Length; j += 2)
          {
              // The j + 1 bound skips a trailing unpaired entry. After the first match, j is
              // pushed past the end, so with "A|B|B|C" an order in A ends in B, not C.
              if (zlecZmianaStatusuPoWydruku[j] == crmZlecNag.statusRealizacji)
              {
                  crmZlecNag.statusRealizacji = zlecZmianaStatusuPoWydruku[j + 1];
                  crmZlecNag.Modyfikuj();
                  CntrlZlecenia _cntrlZlecenia = new CntrlZlecenia(upr);
                  _cntrlZlecenia.ZapiszHistorieZmianaStatusu(crmZlecNag, "Wydruk. ");
                  j = zlecZmianaStatusuPoWydruku.Length + 1;
              }
          }



      }

      this.Close();
    }

    private void cbWzorzec_BtnSzukajClick(object sender, EventArgs e)
    {
      cntrlDok.wzorzec = SyvaTia.Start.WybierzWzorzec(cntrlDok.kategoria, cntrlDok.typ, (IWin32Window)this);
      // Clearing before reloading keeps each template from being listed twice, and the chosen
      // symbol is then reselected.
      dsMagicWrdZlec.Wzorce.Clear();
      SyvaTia.Wzorce.DajWszystkoKategoriaTyp(dsMagicWrdZlec, cntrlDok.kategoria, cntrlDok.typ);
      cbWzorzec.SelectedValue = cntrlDok.wzorzec;
    }

    private void cbWzorzec_TextChanged(object sender, EventArgs e)
    {
      CRMParGlob parGlob = CRMParGlob.DajObiekt("ZLECWZORZEC");
      if (parGlob != null)
      {
        // Only the combo text is uppercased before comparing, and an empty stored value never
        // counts as a match, so the box stays unchecked in that case.
        cbxDomyslny.Checked = cbWzorzec.Text.ToUpper() == parGlob.wartoscParam && parGlob.wartoscParam.Length > 0;
      }

    }

    #endregion Zdarzenia

    #endregion Delegaty

  }
}
