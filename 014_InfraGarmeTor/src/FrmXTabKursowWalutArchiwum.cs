/*
 * Shows archived exchange rates for one currency and bank rate table between two chosen dates. The
 * constructor fits the grid columns to the bank's table kind, sets the initial dates and loads the
 * data once. After that, changing either date reloads the data through the controller.
 */
using System;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Formy;

namespace Infra.GarmeTor {
  public partial class FrmXTabKursowWalutArchiwum : Form {
    private XTabKursowBanki bank;
    private CurrencyList waluta;
    private CntrlXTabKursowWalut cntrl;
    /// <summary>
    /// Stays false while the constructor sets the initial dates, so the date-change events it
    /// raises don't query with only part of the range set.
    /// </summary>
    private bool start;

    public FrmXTabKursowWalutArchiwum(XTabKursowBanki bank, CurrencyList waluta, CntrlXTabKursowWalut cntrl) {
      InitializeComponent();
      this.bank = bank;
      this.waluta = waluta;
      this.cntrl = cntrl;
      // A null or unlisted code keeps the designer's column setup.
      if(bank.rodzTab != null) {
        switch ((char)bank.rodzTab) {
          case '1': { //Kupno-sprzedaż 
              dg.Cols["DataObOd"].Caption = "Data wyceny";
              dg.Cols["KursKupno"].Caption = "Kurs kupna";
              dg.Cols["KursSprzedaz"].Caption = "Kurs sprzedaży";
              dg.Cols["KursSredni"].Visible = false;
              break;
            }
          case '2': { //Średni
              dg.Cols["DataObOd"].Caption = "Data wyceny";
              dg.Cols["KursKupno"].Visible = false;
              dg.Cols["KursSprzedaz"].Visible = false;
              dg.Cols["KursSredni"].Caption = "Kurs średni";
              break;
            }
          case '3': { //Mnożniki
              dg.Cols["DataObOd"].Caption = "Data obowiązywania";
              dg.Cols["KursKupno"].Caption = "Kurs kupna";
              dg.Cols["KursSprzedaz"].Caption = "Kurs sprzedaży";
              dg.Cols["KursSredni"].Visible = false;
              break;
            }
        }
      }

      grbWaluta.Text = "Kursy walut - " + waluta.syWaluty;
      
      dtpDataOd.Value = CntrlXOkresy.okresFirmy.dataOd;
      dtpDataDo.Value = DateTime.Today;
      // Set only after both dates hold values, so the first query runs once with the full range.
      start = true;
      SetData();
      infraFormExtender1.ExtendForm();
    }

    /// <summary>
    /// Refills ds for the dates, currency symbol and bank rate type, and the grid shows it through
    /// bds.
    /// </summary>
    private void SetData() {
      if(start) {
        this.cntrl.GetDataArchiwum(ds, dtpDataOd.Value, dtpDataDo.Value, waluta.syWaluty, bank.tKursuBank);
      }
    }

    private void dtpDataOd_ValueChanged(object sender, EventArgs e) {
      SetData();
    }

    private void dtpDataDo_ValueChanged(object sender, EventArgs e) {
      SetData();
    }
  }
}
