using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.GarmeTor;
using C1.Win.C1Report;
using Narzedzia;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;

namespace Infra.KP.ExportPIT {
  public partial class RptPit03 : Form {
    // wymagane dane
    Uprawnienia upr;
    string zaklad;
    string txt_1;
    string txt_2;
    string txt_3;

    public RptPit03(Uprawnienia upr) {
      InitializeComponent();
      this.upr = upr;
    }

    public void DrukujZPodgladem(BindingSource bds, string zaklad, string txt1, string txt2, string txt3) {
      // wstawienie otrzymanego zakładu (1 linia)
      this.zaklad = zaklad;
      // wstawienie otrzymanych textów (3 linie)
      txt_1 = txt1;
      txt_2 = txt2;
      txt_3 = txt3;

      // powiązanie report-a ze źródłem danych

      // przygotowanie raportu (bez zdefiniowania kolumn)
      C1Report repNaglUsed = null;
      C1Report repDaneUsed = null;
      C1Report repWyboruUsed = repRaportWyboru;

      repNaglUsed = repNagl;
      repDaneUsed = repDetale;
      
      BindingSource bdsR = new BindingSource();
      bdsR.DataSource = bds;
      repDaneUsed.DataSource.RecordSource = null; // żeby nie warczało
      repDaneUsed.DataSource.Recordset = bdsR;

      repNaglUsed.DataSource.RecordSource = null; // żeby nie warczało

      // co jak co, ale wymagane formularze KP trzeba przetworzyć na dokumenty
      FrmWydruk frmWydruk = new FrmWydruk(this, upr, "FENLANIX", "KP-US-PIT-03",
       repWyboruUsed, null, repNaglUsed, null, repDaneUsed, null, bdsR, new Dictionary<string, string>(), new string[] { });
      if (frmWydruk.Anuluj) return;
      frmWydruk.PokazSlownik();
   }

    Field PoleRaportWyboru { get { return repRaportWyboru.Fields["txtRaportWyboru"]; } }

    private void repRaportWyboru_StartReport(object sender, EventArgs e) {
      // wstawienie otrzymanego zakładu (1 linia)
      PoleRaportWyboru.Text = "          " + zaklad + Environment.NewLine;
      PoleRaportWyboru.Text += "          " + txt_1 + Environment.NewLine;
      // wstawienie otrzymanych textów (3 linie)
      PoleRaportWyboru.Text += "          " + txt_2 + Environment.NewLine;
      // wstawienie otrzymanych textów (3 linie)
      PoleRaportWyboru.Text += "          " + txt_3;
    }
  }   // class
}
