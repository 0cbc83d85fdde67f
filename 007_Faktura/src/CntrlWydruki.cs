/*
 * Controller for invoice printouts. It opens print and report forms and fills the typed datasets
 * those reports read. The invoice and correction print methods first check the
 * "FAKT"/"FAKTURY"/"WIDOK" permission, then pass the permissions and this controller to the form.
 * The overloads that take a parent window also hand the form the header held in faFaktNag or
 * faKorNag. The data methods clear their target tables and load rows through the FA* data classes.
 * They convert foreign-currency amounts with the document rate divided by the currency unit, and
 * the monthly register methods also build VAT totals at three levels. Every data loop writes the
 * current document number to a caller's label so the user can follow progress.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Faktura
{
   using GarmeTor = Infra.GarmeTor;
   /// <summary>
   /// Kontroler wydruków.
   /// </summary>
   [Infra.Formy.InfraExecutable("FAKT", "FAKTURA")]
   public class CntrlWydruki
   {
      /// <summary>
      /// Uprawnienia aktualnego użytkownika.
      /// </summary>
      public Infra.Bezpieczenstwo.Uprawnienia upr;

      /// <summary>
      /// Invoice header shared with the print form. DrukujFakture(IWin32Window) and DrukujFaktury
      /// pass it on. DajDaneFakturyMc and DajDaneKorektyMc overwrite it with the header of the last
      /// row they processed, so whoever sets it for printing must do so after any register load.
      /// </summary>
      public FAFaktNag faFaktNag;

      /// <summary>
      /// Correction header passed on by DrukujKorekte(IWin32Window). DajDaneKorektyMc overwrites it
      /// with the header of the last correction row it processed.
      /// </summary>
      public FAKorNag faKorNag;
      public ArrayList faFaktArray;

      /// <summary>
      /// Period taken from the company's current period when the controller is built. It is used as
      /// the first key when looking up VAT positions, so all lookups by this instance use that one
      /// period.
      /// </summary>
      public int okresO;

      /// <summary>
      /// Konstruktor.
      /// </summary>
      public CntrlWydruki(Infra.Bezpieczenstwo.Uprawnienia upr)
      {
         // The permissions object is kept for the controller's whole life. Every permission check
         // and every form opened from this instance uses it.
         this.upr = upr;
         okresO = (short)Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
      }

      public static CntrlWydruki DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr)
      {
         // Each call builds a new controller. Header fields set on one handle are therefore never
         // seen by another.
         return new CntrlWydruki(upr);
      }

      /// <summary>
      /// Wydruk faktury wybranego dokumentu.
      /// </summary>
      [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Wydruk faktury")]
      [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
      public void DrukujFakture()
      {
         // If the permission is missing, a standard no-permission dialog is shown and the method
         // returns before any form is created.
         if (!upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK"))
         {
            Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
            return;
         }

         // The form gets no header here. The two false flags select invoice printing in single
         // mode; the correction methods pass true as the third flag.
         FrmWydrukFaktury frm = new FrmWydrukFaktury(upr, this, false,false);
         frm.ShowDialog();
      }

      /// <summary>
      /// Wydruk faktury dokumentu.
      /// </summary>
      public void DrukujFakture(IWin32Window oknoRodzica)
      {
         if (!upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK"))
         {
            Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
            return;
         }

         FrmWydrukFaktury frm = new FrmWydrukFaktury(upr, this, false,false);
         // The header must be assigned before ShowDialog. The dialog is modal, so the form reads
         // it while this call blocks.
         frm.faFaktNag = faFaktNag;
         frm.ShowDialog(oknoRodzica);
      }

      public void DrukujFaktury(IWin32Window oknoRodzica)
      {
         if (!upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK"))
         {
            Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
            return;
         }

         // This differs from DrukujFakture(IWin32Window) only in the fourth flag, which is true
         // here.
         FrmWydrukFaktury frm = new FrmWydrukFaktury(upr, this, false,true);
         frm.faFaktNag = faFaktNag;
         frm.ShowDialog(oknoRodzica);
      }

      /// <summary>
      /// Wydruk korekty wybranego dokumentu korekty.
      /// </summary>
      [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Wydruk korekty")]
      [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
      public void DrukujKorekte()
      {
         if (!upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK"))
         {
            Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
            return;
         }

         // The third flag is true, which selects correction printing. No correction header is
         // passed, unlike the overload that takes a parent window.
         FrmWydrukFaktury frm = new FrmWydrukFaktury(upr, this, true,false);
         frm.ShowDialog();
      }

      /// <summary>
      /// Wydruk korekty dokumentu.
      /// </summary>
      public void DrukujKorekte(IWin32Window oknoRodzica)
      {
         if (!upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK"))
         {
            Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
            return;
         }
         
         FrmWydrukFaktury frm = new FrmWydrukFaktury(upr, this, true, false);
         // The correction header comes from the faKorNag field. The caller must set it before
         // calling this method.
         frm.faKorNag = faKorNag;
         frm.ShowDialog(oknoRodzica);

      }
      /// <summary>
      /// Wyświetla formularz podkresu danych do wydruku rejestru faktur za miesiąc.
      /// </summary>
      [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Rejestr faktur za miesiąc")]
      [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
      public void RejestrFaktur()
      {
         // The register and sales report forms below receive this controller. They can then call
         // the matching Daj* data method back on it.
         FrmRejestrFakturZaMc frm = new FrmRejestrFakturZaMc(upr, this);
         frm.ShowDialog();
      }

      /// <summary>
      /// Wyświetla formularz podkresu danych do wydruku rejestru korekt za miesiąc.
      /// </summary>
      [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Rejestr korekt za miesiąc")]
      [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
      public void RejestrKorekt()
      {
         FrmRejestrKorektZaMc frm = new FrmRejestrKorektZaMc(upr, this);
         frm.ShowDialog();
      }

      /// <summary>
      /// Wyświetla formularz podkresu danych do wydruku sprzedaży wg asortymentów.
      /// </summary>
      [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Sprzedaż wg asortymentów")]
      [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
      public void SprzedazWgAsortymentow()
      {
         FrmSprzedazWgAsortymentow frm = new FrmSprzedazWgAsortymentow(upr, this);
         frm.ShowDialog();
      }

      /// <summary>
      /// Wyświetla formularz podkresu danych do wydruku sprzedaży wg form płatności.
      /// </summary>
      [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Sprzedaż wg form płatności")]
      [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
      public void SprzedazWgFormPlatnosci()
      {
         FrmSprzedazWgFormPlatnosci frm = new FrmSprzedazWgFormPlatnosci(upr, this);
         frm.ShowDialog();
      }

      /// <summary>
      /// Wyświetla formularz podkresu danych do wydruku sprzedaży wg handlowców.
      /// </summary>
      [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Sprzedaż wg handlowców")]
      [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
      public void SprzedazWgHandlowcow()
      {
         FrmSprzedazWgHandlowcow frm = new FrmSprzedazWgHandlowcow(upr, this);
         frm.ShowDialog();
      }

      /// <summary>
      /// Wyświetla formularz podkresu danych do wydruku sprzedaży wg kontrahentów.
      /// </summary>
      [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Sprzedaż wg kontrahentów")]
      [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
      public void SprzedazWgKontrahentow()
      {
         FrmSprzedazWgKontrahentow frm = new FrmSprzedazWgKontrahentow(upr, this);
         frm.ShowDialog();
      }

      /// <summary>
      /// Wyświetla formularz podkresu danych do wydruku zestawienia sprzedaży wg miesięcy.
      /// </summary>
      [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Zestawienie sprzedaży wg miesięcy")]
      [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
      public void ZestawienieSprzedazyWgMiesiecy()
      {
         FrmSprzedazWgMiesiecy frm = new FrmSprzedazWgMiesiecy(upr, this);
         frm.ShowDialog();
      }

      /// <summary>
      /// Pobiera dane do wydruku rejestru faktur za miesiąc.
      /// </summary>
      public DSFaktNagPoz DajDaneFakturyMc(decimal pRok, decimal pMies, string pRejestr, DSFaktNagPoz pDSFaktNagPoz, Label pLblSlad)
      {
         // The whole dataset is cleared, not just selected tables. Totals from an earlier month
         // therefore cannot carry over into SumyVAT.
         pDSFaktNagPoz.Clear();
         FARejFakt.DajWszystko(pRejestr, pDSFaktNagPoz); //Zestaw wszystkich rejestrów

         FAFaktNag.DajWszystko(pRejestr, pRok, pMies, pDSFaktNagPoz); //Nagłówek faktury
         FAFaktPoz.DajWszystko(pRejestr, pRok, pMies, pDSFaktNagPoz); //Pozycje faktury

         // The loop walks backwards so that removing a register row does not shift the rows still
         // to be visited. A register stays in the list only if it has invoices in the requested
         // year and month.
         for (int i = pDSFaktNagPoz.FARejFakt.Rows.Count - 1; i >= 0; i--)
         {
            DSFaktNagPoz.FARejFaktRow row = (DSFaktNagPoz.FARejFaktRow)pDSFaktNagPoz.FARejFakt.Rows[i];
            if (!(FAFaktNag.CzySaFaktury(row.RejestrFaktur, int.Parse(pRok.ToString()), int.Parse(pMies.ToString()))))
               pDSFaktNagPoz.FARejFakt.RemoveFARejFaktRow(row);
         }

         foreach (DSFaktNagPoz.FAFaktPozRow row in pDSFaktNagPoz.FAFaktPoz.Rows)
         {
            // Progress text is the six-digit zero-padded number followed by the register. Invoice
            // 42 in register "A" shows as "000042A". Refresh repaints the label at once, since the
            // loop runs on the UI thread.
            pLblSlad.Text = row.NrFaktury.ToString("000000") + row.RejestrFaktur;
            pLblSlad.Refresh();

            // The item's VAT rate is turned into a VAT position code for the controller's period.
            // All three SumyVAT levels below are keyed by that code.
            string poz = GarmeTor.XTabVat.DajObiekt(okresO,float.Parse(row.VatProcent.ToString())).pozVat;
            // The header is fetched again for every item row, and the shared faFaktNag field ends
            // up holding the last one.
            faFaktNag = FAFaktNag.DajObiekt(row.RejestrFaktur, row.NrFaktury, row.RokSprzedazy, row.MiesiacSprzedazy);

            string platnik = faFaktNag.platnikSyKth + " " + faFaktNag.platnikNIP + " " + faFaktNag.platnikNaKth1 + " " + faFaktNag.platnikNaKth2 + " " + faFaktNag.platnikNaKth3 + " " + faFaktNag.platnikNaKth4 + " " + faFaktNag.platnikNaKth5 + " " + faFaktNag.platnikNaKth6 + faFaktNag.platnikMiejscowosc;
           
           // Only documents with a non-empty currency symbol other than "PLN" are converted; all
           // other amounts stay as they are.
           if (faFaktNag.walutaSymbol != "PLN" && !string.IsNullOrEmpty(faFaktNag.walutaSymbol))
            {
               decimal walutaPrzelwZl = 1;

               walutaPrzelwZl = (decimal)GarmeTor.XWykazWalut.DajObiekt(faFaktNag.walutaSymbol).jePrzelicz;
               // A currency unit of 0 is treated as 1 so the division below cannot fail. The
               // result is amount times document rate, divided by unit, rounded to 2 places with
               // halves rounded away from zero. For example, netto 100 at rate 4.3215 with unit 1
               // gives 432.15. At rate 15 with unit 100 it gives 15.00.
               if (walutaPrzelwZl == 0)
                  walutaPrzelwZl = 1;

               row.NettoWartosc = Math.Round(row.NettoWartosc * faFaktNag.walutaPrzelwZl.Value / walutaPrzelwZl, 2, MidpointRounding.AwayFromZero);
               row.VatWartosc = Math.Round(row.VatWartosc * faFaktNag.walutaPrzelwZl.Value / walutaPrzelwZl, 2, MidpointRounding.AwayFromZero);
               row.CenaPoUpuscie = Math.Round(row.CenaPoUpuscie * faFaktNag.walutaPrzelwZl.Value / walutaPrzelwZl, 2, MidpointRounding.AwayFromZero);

            }



            row.PozVat = poz;
            row.NrFaktTXT = faFaktNag.DajNrFaktText();
            // Kontrahent starts with the payer symbol and then the whole platnik text, which
            // itself begins with that symbol. Note that the sixth name line and the town in
            // platnik are joined without a space.
            row.Kontrahent = faFaktNag.platnikSyKth + " " + platnik;
            row.DataCzas = faFaktNag.dataWystawienia.Value;

            DSFaktNagPoz.SumyVATRow row1, row2, row3;
            // This is the grand total per VAT position. Register and number are both empty
            // strings, so it cannot match a real document's row. Each level is find-or-create with
            // zero sums, then the item's converted netto and VAT are added.
            row1 = pDSFaktNagPoz.SumyVAT.FindByRejestrFakturNrFakturyPozVat("", "", poz);
            if (row1 == null)
            {
               row1 = pDSFaktNagPoz.SumyVAT.AddSumyVATRow("", "", poz, 0, 0);

            }

            row1.NettoWartosc += row.NettoWartosc;
            row1.VatWartosc += row.VatWartosc;

            // This is the per-register total for the VAT position. It is kept separate from the
            // grand total by the empty document number.
            row2 = pDSFaktNagPoz.SumyVAT.FindByRejestrFakturNrFakturyPozVat(row.RejestrFaktur, "", poz);
            if (row2 == null)
            {
               row2 = pDSFaktNagPoz.SumyVAT.AddSumyVATRow(row.RejestrFaktur, "", poz, 0, 0);

            }

            row2.NettoWartosc += row.NettoWartosc;
            row2.VatWartosc += row.VatWartosc;

            // This is the per-document total. The document number is stored as text, so invoice 42
            // is keyed as "42", not padded.
            row3 = pDSFaktNagPoz.SumyVAT.FindByRejestrFakturNrFakturyPozVat(row.RejestrFaktur, row.NrFaktury.ToString(), poz);
            if (row3 == null)
            {
               row3 = pDSFaktNagPoz.SumyVAT.AddSumyVATRow(row.RejestrFaktur, row.NrFaktury.ToString(), poz, 0, 0);

            }

            row3.NettoWartosc += row.NettoWartosc;
            row3.VatWartosc += row.VatWartosc;
         }
         // The same dataset instance that was passed in is returned, now filled.
         return pDSFaktNagPoz;
      }

      /// <summary>
      /// Pobiera dane do wydruku rejestru korekty za miesiąc.
      /// </summary>
      public DSFaktNagPoz DajDaneKorektyMc(decimal pRok, decimal pMies, string pRejestr, DSFaktNagPoz pDSFaktNagPoz, Label pLblSlad)
      {
         // This mirrors DajDaneFakturyMc, with correction loaders in place of invoice loaders.
         // Correction items go into the FAKorPoz1 table, and registers are kept only if they have
         // corrections in the month.
         pDSFaktNagPoz.Clear();
         FARejFakt.DajWszystko(pRejestr, pDSFaktNagPoz);

         FAKorNag.DajWszystko(pRejestr, decimal.ToInt32(pRok), decimal.ToInt32(pMies), pDSFaktNagPoz);
         FAKorPoz.DajWszystko(pRejestr, decimal.ToInt32(pRok), decimal.ToInt32(pMies), pDSFaktNagPoz, "FAKorPoz1");

         for (int i = pDSFaktNagPoz.FARejFakt.Rows.Count - 1; i >= 0; i--)
         {
            DSFaktNagPoz.FARejFaktRow row = (DSFaktNagPoz.FARejFaktRow)pDSFaktNagPoz.FARejFakt.Rows[i];

            if (!(FAKorNag.CzySaKorekty(row.RejestrFaktur, int.Parse(pRok.ToString()), int.Parse(pMies.ToString()))))
               pDSFaktNagPoz.FARejFakt.RemoveFARejFaktRow(row);
         }

         foreach (DSFaktNagPoz.FAKorPoz1Row row in pDSFaktNagPoz.FAKorPoz1.Rows)
         {
            pLblSlad.Text = row.NrKorekty.ToString("000000") + row.RejestrKorekt;
            pLblSlad.Refresh();

            string poz = GarmeTor.XTabVat.DajObiekt(okresO, float.Parse(row.VatProcent.ToString())).pozVat;
            // The correction header supplies payer, number text and correction date. The invoice
            // it corrects is then loaded from the correction's invoice keys, and that invoice
            // supplies the currency and rate.
            faKorNag = FAKorNag.DajObiekt(row.RejestrKorekt, row.NrKorekty, row.RokKorekty, row.MiesiacKorekty);
            faFaktNag = FAFaktNag.DajObiekt(faKorNag.rejestrFaktur, faKorNag.nrFaktury.Value, faKorNag.rokSprzedazy.Value, faKorNag.miesiacSprzedazy.Value);

            string platnik = faKorNag.platnikSyKth + " " + faKorNag.platnikNIP + " " + faKorNag.platnikNaKth1 + " " + faKorNag.platnikNaKth2 + " " + faKorNag.platnikNaKth3 + " " + faKorNag.platnikNaKth4 + " " + faKorNag.platnikNaKth5 + " " + faKorNag.platnikNaKth6 + faKorNag.platnikMiejscowosc;

            // The currency test uses the corrected invoice's symbol and rate, not fields of the
            // correction itself. Zero units again fall back to 1.
            if (faFaktNag.walutaSymbol != "PLN" && !string.IsNullOrEmpty(faFaktNag.walutaSymbol))
            {
               decimal walutaPrzelwZl = 1;
               walutaPrzelwZl = (decimal)GarmeTor.XWykazWalut.DajObiekt(faFaktNag.walutaSymbol).jePrzelicz;
               if (walutaPrzelwZl == 0)
                  walutaPrzelwZl = 1;
               row.NettoWartosc = Math.Round(row.NettoWartosc * faFaktNag.walutaPrzelwZl.Value / walutaPrzelwZl, 2, MidpointRounding.AwayFromZero);
               row.VatWartosc = Math.Round(row.VatWartosc * faFaktNag.walutaPrzelwZl.Value / walutaPrzelwZl, 2, MidpointRounding.AwayFromZero);
               row.Cena = Math.Round(row.Cena * faFaktNag.walutaPrzelwZl.Value / walutaPrzelwZl, 2, MidpointRounding.AwayFromZero);

            }

            row.PozVat = poz;
            row.NrFaktTXT = faFaktNag.DajNrFaktText();
            row.NrKorTXT = faKorNag.DajNrKorText();
            row.Kontrahent = faKorNag.platnikSyKth + " " + platnik;
            // The row date is the correction date, not the invoice's issue date.
            row.DataCzas = faKorNag.dataKorekty.Value;

            DSFaktNagPoz.SumyVATRow row1, row2, row3;
            row1 = pDSFaktNagPoz.SumyVAT.FindByRejestrFakturNrFakturyPozVat("", "", poz);
            if (row1 == null)
            {
               row1 = pDSFaktNagPoz.SumyVAT.AddSumyVATRow("", "", poz, 0, 0);
            }

            row1.NettoWartosc += row.NettoWartosc;
            row1.VatWartosc += row.VatWartosc;

            // The register-level and document-level totals are keyed by the correction register
            // and correction number. They go into the same SumyVAT table as in the invoice
            // version.
            row2 = pDSFaktNagPoz.SumyVAT.FindByRejestrFakturNrFakturyPozVat(row.RejestrKorekt, "", poz);
            if (row2 == null)
            {
               row2 = pDSFaktNagPoz.SumyVAT.AddSumyVATRow(row.RejestrKorekt, "", poz, 0, 0);
            }

            row2.NettoWartosc += row.NettoWartosc;
            row2.VatWartosc += row.VatWartosc;

            row3 = pDSFaktNagPoz.SumyVAT.FindByRejestrFakturNrFakturyPozVat(row.RejestrKorekt, row.NrKorekty.ToString(), poz);
            if (row3 == null)
            {
               row3 = pDSFaktNagPoz.SumyVAT.AddSumyVATRow(row.RejestrKorekt, row.NrKorekty.ToString(), poz, 0, 0);
            }

            row3.NettoWartosc += row.NettoWartosc;
            row3.VatWartosc += row.VatWartosc;
         }
         return pDSFaktNagPoz;
      }

      /// <summary>
      /// Pobiera adresy Nasze a Poczta z Kontek do raportu faktury.
      /// </summary>
      public GarmeTor.DSXNaszaPoczta DajNaszaPoczta(GarmeTor.DSXNaszaPoczta ds)
      {
         // The addresses are loaded into the caller's dataset, and the same instance is returned.
         GarmeTor.XNaszaPoczta.DajWszystko(ds);
         return ds;
      }

      /// <summary>
      /// Pobiera dane do wygenerowania raportów: sprzedaż wg asortymentów, sprzedaż wg form płatności, sprzedaż wg kontrahentów.
      /// </summary>
      public DSFaktNagPoz DajDaneSprzedazy(bool pFaktury, bool pKorekty, bool pDataSprzedazy, DateTime pDataOd, DateTime pDataDo, string pRejestrOd, string pRejestrDo, string pCennikOd, string pCennikDo, string pXNagObEw, string pKthOd, string pKthDo, DSFaktNagPoz pDSFaktNagPoz, Label pLblSlad)
      {
         // The label is shown and emptied before loading. The loop below then writes each row's
         // number into it.
         pLblSlad.Text = "";
         pLblSlad.Visible = true;

         // Only these four tables are cleared. Other tables in the dataset keep their earlier
         // contents.
         pDSFaktNagPoz.FAFaktNag.Clear();
         pDSFaktNagPoz.FAFaktPoz.Clear();
         pDSFaktNagPoz.FAKorNag.Clear();
         pDSFaktNagPoz.FAKorPoz.Clear();

         if (pFaktury)
         {
            // When dates are taken by sale date, only the year of pDataOd and the months of both
            // dates are passed. When dates are taken by issue date, the full dates are passed.
            if (pDataSprzedazy)
               FAFaktPoz.DajPozycjeWgDatySprzedazy(pDataOd.Year, pDataOd.Month, pDataDo.Month, pXNagObEw, pKthOd, pKthDo, pRejestrOd, pRejestrDo, pCennikOd, pCennikDo, pDSFaktNagPoz);
            else
               FAFaktPoz.DajPozycjeWgDatyWystawienia(pDataOd, pDataDo, pXNagObEw, pKthOd, pKthDo, pRejestrOd, pRejestrDo, pCennikOd, pCennikDo, pDSFaktNagPoz);
         }

         // Corrections are loaded into this separate untyped dataset. If pKorekty is false it
         // stays empty, and Tables.Count of 0 skips the copy step.
         DataSet ds = new DataSet();

         if (pKorekty)
            FAKorPoz.DajPozycjeWgDatyKorekty(pDataOd.Year, pDataOd.Month, pDataDo.Month, pXNagObEw, pKthOd, pKthDo, pRejestrOd, pRejestrDo, pCennikOd, pCennikDo, ds);

         if (ds.Tables.Count > 0)
         {
            foreach (DataRow row in ds.Tables["FAKorPoz"].Rows)
            {
               // Each correction item is copied into FAFaktPoz so that one loop handles invoices
               // and corrections alike. The correction register, number, year and month fill the
               // invoice key columns. Lp is offset by 10000, so Lp 3 becomes 10003. Cena is placed
               // in two positions with zeros between them, and the other columns get empty, zero
               // or fixed values.
               pDSFaktNagPoz.FAFaktPoz.AddFAFaktPozRow(row["RejestrKorekt"].ToString(), int.Parse(row["NrKorekty"].ToString()), int.Parse(row["RokKorekty"].ToString()), int.Parse(row["MiesiacKorekty"].ToString()), int.Parse(row["Lp"].ToString()) + 10000, 
                  row["KodCennika"].ToString(), row["NazwaCennika"].ToString(), row["KodPozycjiCennikowej"].ToString(),
                  row["NazwaPozycji1"].ToString(), row["NazwaPozycji2"].ToString(), row["NazwaPozycji3"].ToString(), row["NazwaPozycji4"].ToString(), row["NazwaPozycji5"].ToString(), row["JednostkaMiary"].ToString(), Decimal.Parse(row["WynikowaIlosc"].ToString()),
                  Decimal.Parse(row["Cena"].ToString()),
                  0, 0,
                  Decimal.Parse(row["Cena"].ToString()),
                  Decimal.Parse(row["NettoWartosc"].ToString()), Decimal.Parse(row["VatProcent"].ToString()), Decimal.Parse(row["VatWartosc"].ToString()),
                  "", int.Parse(row["SyZak"].ToString()), int.Parse(row["SyMag"].ToString()), row["SyMat"].ToString(), int.Parse(row["WyrCen"].ToString()),
                  false, 2, 0,
                  "", "", DateTime.Now, 0, "", "", "", "",
                  row["PozVat"].ToString(), "", row["WalutaSymbol"].ToString(), Decimal.Parse(row["WalutaPrzelWZl"].ToString()), "", 0, 0, 0, 0, string.Format(""));

            }
         }

         // This loop covers both invoice rows and the copied correction rows. Correction rows show
         // their correction number and register in the progress label.
         foreach (DSFaktNagPoz.FAFaktPozRow row in pDSFaktNagPoz.FAFaktPoz.Rows)
         {
            pLblSlad.Text = row.NrFaktury.ToString("000000") + row.RejestrFaktur;
            pLblSlad.Refresh();

            decimal walutaPrzelwZl = 1;

            // A missing or non-positive document rate is forced to 1. A row with no valid rate
            // then keeps its amounts except for rounding.
            if (row.WalutaPrzelwZL <= 0)
               row.WalutaPrzelwZL = 1;

            if (!string.IsNullOrEmpty(row.WalutaSymbol))
            {
               // For "PLN" the divisor stays 1, so amounts are still multiplied by the row's own
               // rate. For an empty symbol the divisor also stays 1.
               if (row.WalutaSymbol != "PLN")
               walutaPrzelwZl = (decimal)GarmeTor.XWykazWalut.DajObiekt(row.WalutaSymbol).jePrzelicz;
               if (walutaPrzelwZl == 0)
                  walutaPrzelwZl = 1;
            }


            // Unlike the monthly registers, conversion runs on every row. Brutto is then
            // recomputed from the rounded netto and VAT. For example, 432.15 plus 99.39 gives
            // 531.54.
            row.NettoWartosc = Math.Round(row.NettoWartosc * row.WalutaPrzelwZL / walutaPrzelwZl, 2, MidpointRounding.AwayFromZero);
            row.VatWartosc = Math.Round(row.VatWartosc * row.WalutaPrzelwZL / walutaPrzelwZl, 2, MidpointRounding.AwayFromZero);
            row.BruttoWartosc = row.NettoWartosc + row.VatWartosc;

            // For "MELVONIA" price lists, the item code is rebuilt as material symbol plus a two-digit
            // WyrCen, e.g. "ABC" and 7 give "ABC.07", and the description omits name line 1.
            if (row.KodCennika == "MELVONIA")
            {
               row.KodPozycjiCennikowej = row.SyMat + "." + row.WyrCen.ToString("00");
               row.Pozycja = row.NazwaPozycji2 + " " + row.NazwaPozycji3 + " " + row.NazwaPozycji4 + " " + row.NazwaPozycji5;
            }
            else
            {
               // Other price lists keep their item code and use all five name lines, separated by
               // single spaces.
               row.Pozycja = row.NazwaPozycji1 + " " + row.NazwaPozycji2 + " " + row.NazwaPozycji3 + " " + row.NazwaPozycji4 + " " + row.NazwaPozycji5;
            }
         }



         // The caller's dataset is returned with FAFaktPoz converted and described.
         return pDSFaktNagPoz;
      }

      /// <summary>
      /// Pobiera dane do wygenerowania raportuzestawienie sprzedaży wg miesięcy.
      /// </summary>
      public DSAnalizy DajSprzedazWgMiesiecy(bool pFaktury, bool pKorekty, int pRok, int pMiesOd, int pMiesDo, string pRejestrOd, string pRejestrDo, DSAnalizy pDSAnalizy)
      {
         // The month totals table is cleared once. With both flags set, the invoice and correction
         // loaders then append into the same table.
         pDSAnalizy.SumyRejestrMiesiac.Clear();
         if (pFaktury)
         {
            FAFaktPoz.DajSumySprzedazyWgMiesiecy(pRejestrOd, pRejestrDo, pRok, pMiesOd, pMiesDo, pDSAnalizy);
         }

         if (pKorekty)
            FAKorPoz.DajSumySprzedazyWgMiesiecy(pRejestrOd, pRejestrDo, pRok, pMiesOd, pMiesDo, pDSAnalizy);

         return pDSAnalizy;
      }

      /// <summary>
      /// Pobiera dane do wygenerowania raportu sprzedaż wg kontrahentów.
      /// </summary>
      public DSFaktNagPoz DajDaneSprzedazyKth(bool pFaktury, bool pKorekty, int pMcOd, int pMcDo, int pRok, string pRejestr, string pCennikOd, string pCennikDo, string pXNagObEw, string pKthOd, string pKthDo, DSFaktNagPoz pDSFaktNagPoz, Label pLblSlad)
      {
         pLblSlad.Text = "";
         pLblSlad.Visible = true;

         // This has the same load and merge structure as DajDaneSprzedazy. It takes a single
         // register (passed as both bounds), an explicit year and month range, and invoice rows
         // always selected by sale date.
         pDSFaktNagPoz.FAFaktNag.Clear();
         pDSFaktNagPoz.FAFaktPoz.Clear();
         pDSFaktNagPoz.FAKorNag.Clear();
         pDSFaktNagPoz.FAKorPoz.Clear();

         if (pFaktury)
         {
            FAFaktPoz.DajPozycjeWgDatySprzedazy(pRok, pMcOd, pMcDo, pXNagObEw, pKthOd, pKthDo, pRejestr, pRejestr, pCennikOd, pCennikDo, pDSFaktNagPoz);
         }

         DataSet ds = new DataSet();

         if (pKorekty)
            FAKorPoz.DajPozycjeWgDatyKorekty(pRok, pMcOd, pMcDo, pXNagObEw, pKthOd, pKthDo, pRejestr, pRejestr, pCennikOd, pCennikDo, ds);

         if (ds.Tables.Count > 0)
         {
            foreach (DataRow row in ds.Tables["FAKorPoz"].Rows)
            {
               // The correction header is loaded for each correction item row. It supplies the
               // text columns stored with the copied row.
               FAKorNag korNag = FAKorNag.DajObiekt(row["RejestrKorekt"].ToString(), int.Parse(row["NrKorekty"].ToString()), int.Parse(row["RokKorekty"].ToString()), int.Parse(row["MiesiacKorekty"].ToString()));

               // Besides the fields copied in DajDaneSprzedazy, these rows carry the correction
               // date as dd-MM-yyyy text. They also carry the payer symbols, short name, address
               // and the correction number text taken from that header.
               pDSFaktNagPoz.FAFaktPoz.AddFAFaktPozRow(row["RejestrKorekt"].ToString(), int.Parse(row["NrKorekty"].ToString()), int.Parse(row["RokKorekty"].ToString()), int.Parse(row["MiesiacKorekty"].ToString()), int.Parse(row["Lp"].ToString()) + 10000, 
                  row["KodCennika"].ToString(), row["NazwaCennika"].ToString(), row["KodPozycjiCennikowej"].ToString(),
                  row["NazwaPozycji1"].ToString(), row["NazwaPozycji2"].ToString(), row["NazwaPozycji3"].ToString(), row["NazwaPozycji4"].ToString(), row["NazwaPozycji5"].ToString(), row["JednostkaMiary"].ToString(), Decimal.Parse(row["WynikowaIlosc"].ToString()),
                  Decimal.Parse(row["Cena"].ToString()),
                  0, 0,
                  Decimal.Parse(row["Cena"].ToString()),
                  Decimal.Parse(row["NettoWartosc"].ToString()), Decimal.Parse(row["VatProcent"].ToString()), Decimal.Parse(row["VatWartosc"].ToString()),
                  "", int.Parse(row["SyZak"].ToString()), int.Parse(row["SyMag"].ToString()), row["SyMat"].ToString(), int.Parse(row["WyrCen"].ToString()),
                  false, 2, 0,
                  korNag.dataKorekty.Value.ToString("dd-MM-yyyy"), "", DateTime.Now, 0, korNag.platnikSySlow + " " + korNag.platnikSyKth, korNag.platnikNaSkrKth,
                  korNag.platnikMiejscowosc + " " + korNag.platnikUlica + " " + korNag.platnikNrDomu, korNag.DajNrKorText(), 
                  row["PozVat"].ToString(), "", row["WalutaSymbol"].ToString(), Decimal.Parse(row["WalutaPrzelWZl"].ToString()), "", 0, 0, 0, 0, string.Format(""));
            }
         }

         foreach (DSFaktNagPoz.FAFaktPozRow row in pDSFaktNagPoz.FAFaktPoz.Rows)
         {
            pLblSlad.Text = row.NrFaktury.ToString("000000") + row.RejestrFaktur;
            pLblSlad.Refresh();

            decimal walutaPrzelwZl = 1;

            if (row.WalutaPrzelwZL <= 0)
               row.WalutaPrzelwZL = 1;

            if (!string.IsNullOrEmpty(row.WalutaSymbol))
            {
               if (row.WalutaSymbol != "PLN")
                  walutaPrzelwZl = (decimal)GarmeTor.XWykazWalut.DajObiekt(row.WalutaSymbol).jePrzelicz;
               if (walutaPrzelwZl == 0)
                  walutaPrzelwZl = 1;
            }


            row.NettoWartosc = Math.Round(row.NettoWartosc * row.WalutaPrzelwZL / walutaPrzelwZl, 2, MidpointRounding.AwayFromZero);
            row.VatWartosc = Math.Round(row.VatWartosc * row.WalutaPrzelwZL / walutaPrzelwZl, 2, MidpointRounding.AwayFromZero);

            row.BruttoWartosc = row.NettoWartosc + row.VatWartosc;

            // The description here starts with the price list code. There is no "MELVONIA" special
            // case in this method.
            row.Pozycja = row.KodCennika + " " + row.NazwaPozycji1 + " " + row.NazwaPozycji2 + " " + row.NazwaPozycji3 + " " + row.NazwaPozycji4 + " " + row.NazwaPozycji5;

            // Rows with no number text yet get it from their invoice header. That header also
            // supplies the payer, short name and address. Tekst is set to issue date and sale
            // date, both as dd-MM-yyyy, joined by " - ". Rows that already have number text are
            // left unchanged.
            if (string.IsNullOrEmpty(row["NrFaktTXT"].ToString()))
            {
               FAFaktNag faNag = FAFaktNag.DajObiekt(row["RejestrFaktur"].ToString(), int.Parse(row["NrFaktury"].ToString()), int.Parse(row["RokSprzedazy"].ToString()), int.Parse(row["MiesiacSprzedazy"].ToString()));

               row["NrFaktTXT"] = faNag.DajNrFaktText();
               row["Kontrahent"] = faNag.platnikSySlow + " " + faNag.platnikSyKth;
               row["KontrahNazwa"] = faNag.platnikNaSkrKth;
               row["KontrahAdres"] = faNag.platnikMiejscowosc + " " + faNag.platnikUlica + " " + faNag.platnikNrDomu;

               row["Tekst"] = faNag.dataWystawienia.Value.ToString("dd-MM-yyyy") + " - " + faNag.dataSprzedazy.Value.ToString("dd-MM-yyyy");
            }
         }

         return pDSFaktNagPoz;
      }

      /// <summary>
      /// Pobiera dane do wygenerowania raportu sprzedaż wg form płatności.
      /// </summary>
      public DataSet DajDaneWgPlatnosci(string pRejestr, DateTime pDataWystOd, DateTime pDataWystDo, DataSet ds, Label pLblSlad)
      {
         pLblSlad.Text = "";
         pLblSlad.Visible = true;

         // Indexing a missing table by name yields null, so clearing throws. The empty catch lets
         // the first call on a fresh dataset continue to the load.
         try
         {
            ds.Tables["FAFaktNag"].Clear();
            ds.Tables["FAFaktPoz"].Clear();
         }
         catch
         {
         }

         // Only the date part of both bounds is passed, so the time of day in the arguments has no
         // effect.
         FAFaktNag.DajSprzedazyWgPlatnosci(pRejestr, pDataWystOd.Date, pDataWystDo.Date, ds);
         // One header object is reused for every row. Only the fields needed to format the invoice
         // number are set before DajNrFaktText is called.
         FAFaktNag faNag = new FAFaktNag();
         foreach (DataRow row in ds.Tables["FAFaktNag"].Rows)
         {
            string nrRej = row["RejestrFaktur"].ToString();
            int nrFakt = int.Parse(row["NrFaktury"].ToString());

            pLblSlad.Text = nrFakt.ToString("000000") + nrRej;
            pLblSlad.Refresh();

            faNag.rejestrFaktur = nrRej;
            faNag.nrFaktury = nrFakt;
            faNag.formatNumeruFaktury = row["FormatNumeruFaktury"].ToString();
            faNag.znakRozdzielajacy = row["ZnakRozdzielajacy"].ToString();
            faNag.rokSprzedazy = int.Parse(row["RokSprzedazy"].ToString());
            faNag.miesiacSprzedazy = int.Parse(row["MiesiacSprzedazy"].ToString());

            try
            {
               // If the register lookup fails, the exception is swallowed and NazwaRejestru keeps
               // whatever the loaded row already had.
               row["NazwaRejestru"] = FARejFakt.DajObiekt(nrRej).nazwa;
            }
            catch
            {
            }

            row["NrFakturyTxt"] = faNag.DajNrFaktText();
         }

         return ds;
      }

      /// <summary>
      /// Pobiera dane do wygenerowania raportu sprzedaż wg handlowców.
      /// </summary>
      public DataSet DajDaneWgHandlowcow(string pRejestr, DateTime pDataWystOd, DateTime pDataWystDo, DataSet ds, Label pLblSlad)
      {
         pLblSlad.Text = "";
         pLblSlad.Visible = true;

         try
         {
            ds.Tables["FAFaktNag"].Clear();
            ds.Tables["FAFaktPoz"].Clear();
         }
         catch
         {
         }

         // This repeats DajDaneWgPlatnosci with the salesperson loader. It adds a step that
         // replaces the salesperson code with its dictionary text.
         FAFaktNag.DajSprzedazyWgHandlowcow(pRejestr, pDataWystOd.Date, pDataWystDo.Date, ds);
         FAFaktNag faNag = new FAFaktNag();

         foreach (DataRow row in ds.Tables["FAFaktNag"].Rows)
         {
            string nrRej = row["RejestrFaktur"].ToString();
            int nrFakt = int.Parse(row["NrFaktury"].ToString());

            pLblSlad.Text = nrFakt.ToString("000000") + nrRej;
            pLblSlad.Refresh();

            faNag.rejestrFaktur = nrRej;
            faNag.nrFaktury = nrFakt;
            faNag.formatNumeruFaktury = row["FormatNumeruFaktury"].ToString();
            faNag.znakRozdzielajacy = row["ZnakRozdzielajacy"].ToString();
            faNag.rokSprzedazy = int.Parse(row["RokSprzedazy"].ToString());
            faNag.miesiacSprzedazy = int.Parse(row["MiesiacSprzedazy"].ToString());
            try
            {
               row["NazwaRejestru"] = FARejFakt.DajObiekt(nrRej).nazwa;
            }
            catch
            {
            }
            row["NrFakturyTxt"] = faNag.DajNrFaktText();

            try
            {
               // The global parameter SLOWSPRZEDAWCA names the dictionary. The row's Handlowiec
               // value is the entry key, and line breaks in the entry text become spaces before
               // trimming. Any failure in these steps leaves the original code in the row.
               string s = FAParGlob.DajObiekt("SLOWSPRZEDAWCA").wartoscParam;
               s = Infra.GarmeTor.XSlowPomPozycje.DajObiekt("FAKT", s, row["Handlowiec"].ToString()).pozycja;
               s = s.Replace(Environment.NewLine, " ").Trim();
               row["Handlowiec"] = s;
            }
            catch (Exception)
            {
            }
         }
         // The caller's dataset is returned with register names, number text and salesperson names
         // filled in.
         return ds;
      }
   }
}
