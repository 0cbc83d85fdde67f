/*
 * Lets the user choose an invoice register and an issue-date range, then loads sales grouped by
 * the salesperson field and prints them through a preview form. On Shown it reads the configured
 * caption of that field, fills the register combo with an "all registers" row followed by the
 * loaded registers, and sets the start date to today. The two date handlers keep the end date no
 * earlier than the start date. OK fetches the data through the controller, sets the report
 * captions and which sections show for totals-only mode, and opens the print form; it binds the
 * data and scales the main report only if that form was not cancelled.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra;
using Infra.Bezpieczenstwo;
using System.Linq;

namespace Faktura
   {
   public partial class FrmSprzedazWgHandlowcow : Form
      {
      Uprawnienia upr;
      CntrlWydruki cntrl;
      /// <summary>
      /// Default caption, kept when the global parameter lookup fails; btnOk also writes it into
      /// the name-table report header.
      /// </summary>
      string vNazwaPolaHandlowiec = "Handlowiec";

      internal FrmSprzedazWgHandlowcow(Uprawnienia pUpr, CntrlWydruki pCntrl)
         {
         InitializeComponent();
         upr = pUpr;
         cntrl = pCntrl;
         ifeExtender.ExtendForm();
         }

      private void btnAnuluj_Click(object sender, EventArgs e)
         {
         Close();
         }

      private void FrmSprzedazWgHandlowcow_Shown(object sender, EventArgs e)
         {
         lblSlad.Text = "";
         lblSlad.Refresh();

         try
            {
            // If this lookup throws, the default value stays, so the window title below is still
            // built from a valid caption.
            vNazwaPolaHandlowiec = FAParGlob.DajObiekt("NAZWASPRZEDAWCA").wartoscParam;
            }
         catch
            {
            Text = "Sprzedaż wg zawartości pola: Handlowiec";
            }

         Text = "Sprzedaż wg zawartości pola: " + vNazwaPolaHandlowiec;
         DajRejestry();

         datDataSprzedazyOd.Value = DateTime.Today;
         }

      void DajRejestry()
         {
         dsRejFakt.FARejFakt.Clear();
         // The empty-code row is added before the loaded registers, so it is index 0 and is the
         // default selection; its empty RejestrFaktur is what SelectedValue passes on in btnOk.
         dsRejFakt.FARejFakt.AddFARejFaktRow("", "Wszystkie rejestry", "", "", "", false, false, false, false, false, false, 0, false, "", "", DateTime.Today);
         FARejFakt.DajWszystko(dsRejFakt);

         foreach (var aw in dsRejFakt.FARejFakt)
            aw.Nazwa = aw.RejestrFaktur + (String.IsNullOrEmpty(aw.RejestrFaktur) ? "" : " - ") + aw.Nazwa;

         try
            {
            cbbRejestr.SelectedIndex = 0;
            }
         catch
            {
            cbbRejestr.SelectedIndex = -1;
            }
         }

      void datDataSprzedazyOd_ValueChanged(object sender, EventArgs e)
         {
         // Moves the end date up to the start, e.g. start 10th and end 5th leave both on the 10th;
         // the end-date handler applies the same rule, so an earlier end date snaps back to the
         // start.
         if (datDataSprzedazyOd.Value > datDataSprzedazyDo.Value) datDataSprzedazyDo.Value = datDataSprzedazyOd.Value;
         }

      void datDataSprzedazyDo_ValueChanged(object sender, EventArgs e)
         {
         if (datDataSprzedazyOd.Value > datDataSprzedazyDo.Value) datDataSprzedazyDo.Value = datDataSprzedazyOd.Value;
         }

      void rbnFaktury_CheckedChanged(object sender, EventArgs e)
         {
         // The items checkbox only applies when whole invoices are printed; in totals mode it is
         // cleared and disabled, which keeps the PozReport subreport hidden.
         if (rbnFaktury.Checked)
            {
            cbxPozycje.Enabled = true;
            cbxPozycje.Checked = true;
            }
         else
            {
            cbxPozycje.Checked = false;
            cbxPozycje.Enabled = false;
            }
         }

      void btnOk_Click(object sender, EventArgs e)
         {
         DateTime vDataOd = datDataSprzedazyOd.Value;
         DateTime vDataDo = datDataSprzedazyDo.Value;

         DataSet vDs = new DataSet();

         // Fills vDs, whose FAFaktNag and FAFaktPoz tables are bound to the detail report and its
         // items subreport once the print form returns.
         cntrl.DajDaneWgHandlowcow(cbbRejestr.SelectedValue.ToString(), vDataOd, vDataDo, vDs, lblSlad);

         repTabelaNazw.Fields["lblHandlowiec1"].Text = vNazwaPolaHandlowiec;

         string vSlownik = "";
         vSlownik += "Rejestr " + cbbRejestr.Text + ".";

         if (rbnZbiorowka.Checked)
            {
            vSlownik += " Tylko sumy zbiorcze.";
            }

         vSlownik += System.Environment.NewLine + " Data wystawienia od " + datDataSprzedazyOd.Text + " do " + datDataSprzedazyDo.Text;

         repRaportWyboru.Fields["Linia1"].Text = vSlownik;
         repRaportWyboru.Fields["Linia2"].Text = "";
         repDetale.Fields["PozReport"].Visible = cbxPozycje.Checked;

         // Totals-only mode hides the detail rows and the register grouping, leaving only the
         // summary sections visible.
         if (rbnZbiorowka.Checked)
            {
            repDetale.Sections["Detail"].Visible = false;
            repDetale.Sections["RejestrFaktur_Group_Header"].Visible = false;
            repDetale.Sections["RejestrFaktur_Group_Footer"].Visible = false;
            repDetale.Sections["SposobZaplaty_Group_Header"].Visible = false;
            }
         else
            {
            repDetale.Sections["Detail"].Visible = true;
            repDetale.Sections["RejestrFaktur_Group_Header"].Visible = true;
            repDetale.Sections["RejestrFaktur_Group_Footer"].Visible = true;
            repDetale.Sections["SposobZaplaty_Group_Header"].Visible = true;
            }

         var f = new Wydruki.Prezentacja.FrmWydruk(this, upr, "FAKT", "FA-WYDRSP-05", repRaportWyboru, null, repTabelaNazw, repTabelaNumerow, repDetale, null, bds, null, dsFaktNagPoz.FAFaktPoz.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
         // If the print form was cancelled, no data is bound and nothing is shown.
         if (f.Anuluj)
            return;

         repDetale.DataSource.Recordset = vDs;
         repDetale.DataSource.Recordset = vDs.Tables["FAFaktNag"];
         repDetale.Fields["PozReport"].Subreport.DataSource.Recordset = vDs.Tables["FAFaktPoz"];

         var skalowanie = new Infra.Formy.SkalowanieRaportow();
         skalowanie.DostusujSzerokoscDoStrony(f.RaportGlowny);

         // Margins are set after the report is scaled to the page width.
         f.RaportGlowny.Layout.MarginLeft = 800;
         f.RaportGlowny.Layout.MarginTop = 100;

         f.PokazSlownik();
         }
      }
   }
