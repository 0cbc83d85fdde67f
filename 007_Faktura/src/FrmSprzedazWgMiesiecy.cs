/*
 * Collects a month range, a year, a range of invoice registers and the choice of invoices and/or
 * corrections, then asks cntrl to fill dsAnalizy.SumyRejestrMiesiac. Each result row gets its
 * register name and the rows are sorted by year, month and register. They are then either handed
 * to FrmExcel or printed through FrmWydruk, which is given a report describing the selection. The
 * Shown handler must run first, because it fills the register lists that OK reads SelectedValue
 * from.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Wydruki.Prezentacja;

namespace Faktura
{
      /// <summary>Prezentuje Formularz przyjmujący parametry do wydruku zestawienia sprzedaży wg miesięcy
      /// </summary>
      public partial class FrmSprzedazWgMiesiecy : Form
      {
          private Uprawnienia upr;
          private CntrlWydruki cntrl;
          internal FrmSprzedazWgMiesiecy(Uprawnienia pUpr, CntrlWydruki pCntrl)
          {
	        InitializeComponent();
            upr=pUpr;
            cntrl = pCntrl;
            ifeExtender.ExtendForm();
          }

          private void FrmSprzedazWgMiesiecy_Shown(object sender, EventArgs e)
          {
            DajRejestry();			 			 			 
            nbxMiesiacOd.Wartosc=1;
            // By default the range runs from January to the current month of the current year.
            nbxMiesiacDo.Wartosc=DateTime.Today.Month;
            nbxRokOd.Wartosc=DateTime.Today.Year;
          }

          private void DajRejestry()
          {
              dsRejFakt.FARejFakt.Clear();
              FARejFakt.DajWszystko(dsRejFakt);            
              foreach (var row in dsRejFakt.FARejFakt)
                  row.Nazwa = row.RejestrFaktur + (String.IsNullOrEmpty(row.RejestrFaktur) ? "" : " - ") + row.Nazwa;
              // Selecting the first and last rows makes the default register range cover every
              // loaded register.
              cbbRejestrOd.SelectedIndex = 0;
              cbbRejestrDo.SelectedIndex = dsRejFakt.FARejFakt.Rows.Count - 1;
          }
          private void btnAnuluj_Click(object sender, EventArgs e)
          {
              this.Close();
          }

          private void btnOk_Click(object sender, EventArgs e)
          {
              // At least one source must be chosen, since the query gets both flags.
              if (!cbxDrukFaktur.Checked && !cbxDrukKorekt.Checked)
              {
                  MessageBox.Show("Musisz wybrać faktury lub korekty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  return;
              }
              // Both ends of the period use the one year from nbxRokOd, so a range cannot cross a
              // year boundary.
              cntrl.DajSprzedazWgMiesiecy(cbxDrukFaktur.Checked, cbxDrukKorekt.Checked, int.Parse(nbxRokOd.Wartosc.ToString()), int.Parse(nbxMiesiacOd.Wartosc.ToString()), int.Parse(nbxMiesiacDo.Wartosc.ToString()), 
                  cbbRejestrOd.SelectedValue.ToString(), cbbRejestrDo.SelectedValue.ToString(), dsAnalizy);

              foreach (var row in dsAnalizy.SumyRejestrMiesiac)
              {
                  // Each summed row is labelled with the register's name, looked up by its code.
                  row.Nazwa = FARejFakt.DajObiekt(row.Rejestr).nazwa;
              }
              DataView dw = dsAnalizy.SumyRejestrMiesiac.AsDataView();
              dw.Sort = "Rok, Miesiac, Rejestr";
              if (rbnExcel.Checked)
              {
                                                                             
                  FrmExcel frmEx = new FrmExcel(upr, dw);
                  frmEx.ShowDialog(this);
                  this.Close();
                  return;
              }

              //Przygotowanie raportu z wyboru danych
              string zw;
              zw = "Warunki wyboru: " + Environment.NewLine;
              zw += "Rejestr od: " + this.cbbRejestrOd.Text + " do: " + this.cbbRejestrDo.Text;
              repRaportWyboru.Fields["Linia1"].Text = zw;
              // Trace: both boxes checked gives "faktur i korekt", and only corrections gives
              // "tylko z korekt". With only invoices, the check at 492 sets "tylko z faktur". Both
              // unchecked was already rejected above.
              if (cbxDrukFaktur.Checked && cbxDrukKorekt.Checked)
                  zw = "Pozycje z faktur i korekt.";
              else
              {
                  if (!cbxDrukFaktur.Checked)
                      zw = "Pozycje tylko z korekt.";
              }
              if (!cbxDrukKorekt.Checked)
                  zw = "Pozycje tylko z faktur.";
              zw+=" Za okres od (mc/rok) " + nbxMiesiacOd.Text + "/" + nbxRokOd.Text + " do (mies/rok) " + nbxMiesiacDo.Text + "/" + nbxRokOd.Text;
              repRaportWyboru.Fields["Linia2"].Text = zw;

              FrmWydruk frmWydruk = new FrmWydruk(this, upr, "FAKT", "FA-WYDRSP-03", repRaportWyboru, null, repTabelaNazw, null, repDetale, null, bds, null,
                  dsAnalizy.SumyRejestrMiesiac.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
              // If the user cancels the print dialog, nothing is printed.
              if (frmWydruk.Anuluj)
                  return;
              repDetale.DataSource.Recordset = dw;
              // The sections are made visible again before they may be hidden, because the report
              // object keeps its state between OK clicks on the same form.
              repDetale.Sections["Detail"].Visible = true;
              repDetale.Sections["Miesiac_Header"].Visible = true;
              if (cbxTylkoZbiorowka.Checked)
              {
                  repDetale.Sections["Detail"].Visible = false;
                  repDetale.Sections["Miesiac_Header"].Visible = false;
              }
              //Dostosowanie raportu do wymaganego formatu
              var skala = new SkalowanieRaportow();
              skala.DostusujSzerokoscDoStrony(frmWydruk.RaportGlowny);
              // The margins are set after scaling the width to the page, so scaling does not
              // replace them.
              frmWydruk.RaportGlowny.Layout.MarginLeft = 8 * 100;
              frmWydruk.RaportGlowny.Layout.MarginTop = 1 * 100;
              frmWydruk.PokazSlownik();
          }
      }
}
