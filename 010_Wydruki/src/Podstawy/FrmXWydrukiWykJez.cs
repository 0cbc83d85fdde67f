using System;
using C1.Win.C1FlexGrid;
using Infra;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Wydruki.Podstawy {
  /// <summary>
  /// Formatka edytująca tłumaczenie nagłówków kolumn w wybranych wydrukach
  /// </summary>
  public partial class FrmXWydrukiWykJez :System.Windows.Forms.Form {
    private CntrlXWydrukiWykJez cntrl;
    private Uprawnienia upr;
    private  bool edycja;
    private bool zdarzenie;
    private int index;
    private  bool dontclose;
    private string syJ = "";//remember current language to restore old combo value in case of failure

    /// <summary>
    /// Konstruktor klasy FrmXWydrukiWykJez
    /// </summary>
    /// <param name="cntrl">Kontroler dla formatki edycji tłumaczenia wydruku</param>
    /// <param name="upr">uprawnienia dostępu do danych z formatki</param>
    public FrmXWydrukiWykJez(CntrlXWydrukiWykJez cntrl, Uprawnienia upr) {
      InitializeComponent();

      // The designer puts neither grid on a tab page; without these two lines they are not shown.
      this.tabMain.Controls.Add(dgMain);
      this.tabRest.Controls.Add(dgRest);
      this.upr = upr;
      this.cntrl = cntrl;
      SetData();
      infraFormExtender1.ExtendForm();
    }

    /// <summary>
    /// Pobranie danych dla formatki
    /// </summary>
    public void SetData() {
      cntrl.GetData(this.dsWydruki);

      this.txtEditTekst.DataBindings.Clear();
      this.txtEditTekst.DataBindings.Add("MaxLength", this.dgRest._DataView, "DlugoscTekstu");
      cmbJezyk_SelectedIndexChanged(null, null);

      dgMain.AutoResize = true;
      dgMain.ShowCellLabels = false;
    }


    //--- Events ----
    private void FrmXWydrukiWykJez_Load(object sender, EventArgs e) {
      // Expects at least one row in XWydrukiWykJez after SetData.
      Text = Text + " - " + this.dsWydruki.XWydrukiWykJez[0].SymbolWydruku;
      txtSymbol.Text = this.dsWydruki.XWydrukiWykJez[0].SymbolWydruku + " - "+ dsWydruki.XWydrukiWykJez[0].TytulSkrot;

      if(!this.dsWydruki.XWydrukiWykJez[0].CzyTlumacz) {
        OknaDialogowe.AsteriskSzablon("Ten wydruk nie może być tłumaczony", "Uwaga!", this);
        this.Close();
      }
    }

    private void btnAnuluj_Click(object sender, EventArgs e) {
      if(!dontclose) {
        this.Close();
      } else {
        SetData();
      }
    }

    private void btnOk_Click(object sender, EventArgs e) {
      System.Windows.Forms.DialogResult dlg = System.Windows.Forms.DialogResult.Yes;
      if(!this.CheckMain() || !this.CheckRest()) {
        dlg = OknaDialogowe.QuestionSzablon("Nie wszystkie teksty zostały przetłumaczone. W przypadku braku tłumaczenia tekstu, użyty zostanie tekst polski. Czy kontynuować?", "Uwaga!", this);
      }

      if(dlg == System.Windows.Forms.DialogResult.Yes) {
        if(!cntrl.ZapiszTeksty(this.dsWydruki, cmbJezyk.SelectedValue.ToString())) {
          OknaDialogowe.ErrorSzablon("Zapis tłumaczeń nie powiódł się!", "Błąd");
          return;
        }//if
        // Cleared only after a successful save, so a later language change asks no question.
        this.edycja = false;
      } else {
        return;
      }//if

      // When opened from another form, the dialog stays open and reloads its data.
      if(!dontclose) {
        this.Close();
      } else {
        SetData();
      }
    }
    //----- helper functions
    private bool CheckMain() {
      bool czy = true;

      foreach(DSWydruki.XWydrukiWykJezDoTabRow row in this.dsWydruki.XWydrukiWykJezDoTab.Rows) {
        // A row counts as untranslated only when its translation is empty and its base text is
        // not; an empty base text needs no translation.
        if(row.TekstTlumaczony == "" && row.TekstPodstawowy != row.TekstTlumaczony) {
          czy = false;
          break;
        }
      }
      return czy;
    }

    private bool CheckRest() {
      bool czy = true;

      foreach(DSWydruki.XJezykiTekstyRow row in this.dsWydruki.XJezykiTeksty.Rows) {
        // Any exception while reading a row counts as an untranslated text.
        try {
          if(row.TekstTlumaczony == "" && row.Tekst250 != row.TekstTlumaczony) {
            czy = false;
            break;
          }//if
        } catch {
          czy = false;
          break;
        }
      }//foreach

      return czy;
    }

    private void cmbJezyk_SelectedIndexChanged(object sender, EventArgs e) {
      // Changing the combo's selection inside this handler raises the event again, so the flag
      // makes those nested calls return at once.
      if(this.zdarzenie) {
        return;
      }

      this.zdarzenie = true;
      if(this.edycja) {
        if(OknaDialogowe.QuestionSzablon("Zostały wprowadzone zmiany tekstów tłumaczonych. Zmiana języka tłumaczenia spowoduje utratę tych zmian. Kontynuować?", "Uwaga!") == System.Windows.Forms.DialogResult.No) {
          this.cmbJezyk.SelectedValue = this.syJ;
          this.zdarzenie = false;
          return;
        }//if
      }//if

      string staryJ = this.syJ;
      // A read-only or empty combo is put back on the remembered language, so translations always
      // load for syJ.
      if(cmbJezyk.ReadOnly) {
        cmbJezyk.SelectedValue = syJ;
      } else if(this.cmbJezyk.SelectedIndex == -1) {
        cmbJezyk.SelectedValue = syJ;
      } else {
        this.syJ = cmbJezyk.SelectedValue.ToString();
      }

      try { 
        // If loading fails, the previous language is restored and the edit flag keeps its value.
        cntrl.GetTlum(this.dsWydruki, syJ);
        edycja = false;
      } catch {
        this.syJ = staryJ;
        cmbJezyk.SelectedValue = staryJ;
        OknaDialogowe.ErrorSzablon("Wczytanie tłumaczeń nie powiodło się!", "Błąd");
      }


      this.zdarzenie = false;
    }

    private void dgMain_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
      // Both grids share this handler.
      edycja = true;
    }


    /// <summary>
    /// Blokuje zmianę języka w formie
    /// </summary>
    internal void ZablokujJezyk() {
      cmbJezyk.ReadOnly = true;
    }

    /// <summary>
    /// Zmienia język w formie na podany.
    /// </summary>
    /// <param name="syJezyka">Symbol języka na który zostanie zmieniony język w formie</param>
    internal void ZmienJezyk(string syJezyka) {
      // syJ is set before the combo so that, when the combo is read-only, the handler keeps and
      // loads this language rather than the previous one.
      this.syJ = syJezyka;
      cmbJezyk.SelectedValue = syJezyka;
      cmbJezyk._ClearErrors();

    }

    /// <summary>
    /// Metoda neguje zamknięcie okna. (używane przy wywoływaniu formatki z formatki)
    /// </summary>
    internal void DontClose() {
      dontclose = true;
      infraFormExtender1.SupressKeyEvents = true;
    }
  }
}
