/*
 * Rolls back payroll stages for one person's pay record, rebuilds that person's and the register's
 * stage, records and shows list error reports, and loads payroll data into typed datasets for
 * selection and editing screens. Each rollback method runs inside its own ITransakcjaBD and ends
 * with KPLPRejestr_Osoba, which recomputes the person's stage from the highest stage still found
 * among their components. The data-loading methods mostly pass the company's current period from
 * CntrlXOkresy.okresFirmy to static data-access methods, clearing the target table first.
 * DajDaneAktualizacjaPaskaListyPlac also decides which payslip components appear on the payslip
 * and under which classification key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Raport;
using Infra.Standardy;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System.Linq;

namespace Infra.KP.ListaPlac
{
  public partial class CntrlListaPlac
  {
    /// <summary>
    /// Rolls back stage 2x components for the person, then recomputes their stage with the same
    /// register, month, list, person and contract keys. Both steps share one transaction.
    /// </summary>
    private void KPLPEtap2x_Wycofaj(KPWyplatyOsoby kPWyplatyOsoby)
    {
      using (ITransakcjaBD t = IoC.DajObiekt<ITransakcjaBD>())
      {
        KPWyplatySkladniki.WycofajEtapListyPlac2x(kPWyplatyOsoby.okresO.Value, kPWyplatyOsoby.rejestrLP.Value,
          new RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value),
          kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);

        this.KPLPRejestr_Osoba(kPWyplatyOsoby.rejestrLP.Value,
          new RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value),
          kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);

        // Reached only when both calls returned without throwing, so the commit covers the
        // rollback and the stage recomputation together.
        t.ZatwierdzPrzyDispose();
      }
    }

    /// <summary>
    /// Same sequence as the stage 2x rollback, but it delegates to WycofajEtapListyPlac3x.
    /// </summary>
    private void KPLPEtap3x_Wycofaj(KPWyplatyOsoby kPWyplatyOsoby)
    {
      using (ITransakcjaBD t = IoC.DajObiekt<ITransakcjaBD>())
      {
        KPWyplatySkladniki.WycofajEtapListyPlac3x(kPWyplatyOsoby.okresO.Value, kPWyplatyOsoby.rejestrLP.Value,
          new RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value),
          kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);

        this.KPLPRejestr_Osoba(kPWyplatyOsoby.rejestrLP.Value,
          new RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value),
          kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);

        t.ZatwierdzPrzyDispose();
      }
    }

    // etap 40
    public void KPLPEtap40_Wycofaj(KPWyplatyOsoby kPWyplatyOsoby)
    {
      // Stage 40 rollback runs four steps in order: transfers, X3P removal, X2G reset and X2G
      // update. The person's stage is then recomputed, all within one transaction.
      using (ITransakcjaBD t = IoC.DajObiekt<ITransakcjaBD>())
      {
        RokMiesiac rokMiesiac =
            new RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value);

        // # Przelewy Host-to-Host (hb) - USUWAMY LUB ZMIENIAMY NA "NIE"
        KPWyplatyPrzelewy.UsunPrzelewyDlaListyOsobyINieHB(kPWyplatyOsoby.okresO.Value,
          kPWyplatyOsoby.rejestrLP.Value, rokMiesiac, kPWyplatyOsoby.nrListy.Value,
          kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);

        // Any exception from the lookup or the delete is swallowed, so a person with no X3P row
        // still gets the remaining rollback steps.
        try
        {
          KPWyplatySkladniki.
            DajObiektDlaSkladnika(kPWyplatyOsoby.okresO.Value, kPWyplatyOsoby.rejestrLP.Value,
            rokMiesiac, kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value,
            "X3P", "").Usun();
        }
        catch
        {
          // jesli nie ma to nie usuwamy
        }

        // Like the X3P step, a missing X2G row or a failed save is ignored and the rollback
        // continues.
        try
        {
          KPWyplatySkladniki x2Gskladnik =
            KPWyplatySkladniki.DajObiektDlaSkladnika(kPWyplatyOsoby.okresO.Value, kPWyplatyOsoby.rejestrLP.Value,
            rokMiesiac, kPWyplatyOsoby.nrListy.Value,
            kPWyplatyOsoby.nrEwid.Value, "X2G", "");
          // Origin stage "20" is numeric, so on the payslip editing screen
          // DajDaneAktualizacjaPaskaListyPlac parses it and shows the description for stage 20.
          x2Gskladnik.pochodzenieEtap = "20";
          x2Gskladnik.Modyfikuj();
        }
        catch
        { }

        AktualizujSkladnikX2GOsoby(kPWyplatyOsoby.okresO.Value, kPWyplatyOsoby.rejestrLP.Value, rokMiesiac,
          kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, string.Empty);

        // Runs after the components have changed, so the recomputed stage reflects the rows left
        // after X3P removal.
        this.KPLPRejestr_Osoba(kPWyplatyOsoby.rejestrLP.Value, rokMiesiac,
          kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);

        t.ZatwierdzPrzyDispose();
      }
    }

    // etap 41
    private void KPLPEtap41_Wycofaj(KPWyplatyOsoby kPWyplatyOsoby)
    {
      // Stage 41 rollback leaves components untouched and only switches the person's transfers to
      // not admitted for HB, then recomputes the stage.
      using (ITransakcjaBD t = IoC.DajObiekt<ITransakcjaBD>())
      {
        RokMiesiac rokMiesiac =
            new RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value);

        // # Przelewy Host-to-Host (hb) - PRZELEWY ZMIENIAMY z TAK na NIE
        KPWyplatyPrzelewy.UstawDopuszonyDoHBDlaOsoby(kPWyplatyOsoby.okresO.Value, kPWyplatyOsoby.rejestrLP.Value,
        rokMiesiac, kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value,
        kPWyplatyOsoby.nrUmowyWyplaty, false);

        this.KPLPRejestr_Osoba(kPWyplatyOsoby.rejestrLP.Value, rokMiesiac,
          kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);

        t.ZatwierdzPrzyDispose();
      }
    }

    #region KPLPRejestr

    /// <summary>
    /// Brings the person's stored stage in line with the highest component stage and pushes any
    /// change to the register. The period comes from the company's current period, not from the
    /// caller's row. If no person row is found, nothing happens.
    /// </summary>
    public void KPLPRejestr_Osoba(char rejestr, RokMiesiac rokMiesiac, int nrListy, int nrEwid, string nrUmowy)
    {
      int okresO = GarmeTor.CntrlXOkresy.okresFirmy.okresO;

      KPWyplatyOsoby kpWyplatyOsoby = KPWyplatyOsoby.DajObiektBezTypuUmowy(okresO, rejestr,
      (int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac, nrListy, nrEwid, nrUmowy);

      if (kpWyplatyOsoby != null)
      {
        string kpWyplatyOsobyEtap =
        KPWyplatySkladniki.DajMaksymalnyEtapDlaRejestruOsoby(okresO, rejestr, rokMiesiac, nrListy, nrEwid, nrUmowy);
        using (ITransakcjaBD t = IoC.DajObiekt<ITransakcjaBD>())
        {
          // No component stage left means the person has nothing on this list, so their row is
          // deleted and the register stage is recalculated.
          if (kpWyplatyOsobyEtap == null)
          {
            kpWyplatyOsoby.Usun();
            KPWyplatyRejestr.AktualizujEtapRejestru(okresO,
              rejestr, rokMiesiac, nrListy);
          }
          else
            if (kpWyplatyOsoby.etap != kpWyplatyOsobyEtap)
            {
              kpWyplatyOsoby.etap = kpWyplatyOsobyEtap;
              kpWyplatyOsoby.oper = this.upr.Login;
              kpWyplatyOsoby.dataCzas = DateTime.Now;
              kpWyplatyOsoby.Modyfikuj();

              KPWyplatyRejestr.AktualizujEtapRejestru(okresO,
                rejestr, rokMiesiac, nrListy);
            }
          t.ZatwierdzPrzyDispose();
        }
      }
    }

    #endregion KPLPRejestr

    // 10
    public void KPLPRejestr_Etap10_Generowanie(char pRejestr, int pRok, int pMiesiac, int pNrListy, IWin32Window oknoRodzica)
    {
      // Opens the generation form only for users holding the KP/LP/WZORCE permission. Anyone else
      // gets the standard no-permission dialog.
      if (upr.CzyUprawniony("KP", "LP", "WZORCE"))
      {
        Generowanie.FrmGenerowanieLP frm = new Generowanie.FrmGenerowanieLP(upr, this,
        pRejestr, pRok, pMiesiac, pNrListy);
        frm.ShowDialog(oknoRodzica);
      }
      else
      {
        OknaDialogowe.BrakUprawnieniaDoFunkcji();
      }
    }

    #region KPLPRaport

    public void KPLPRaport_Zapisz(char rejestr, int rok, int miesiac, int nrListy, int nrBledu, string tresc)
    {
      // Short overload for list-level messages: it records person number 0 and value 0.00.
      KPLPRaport_Zapisz(rejestr, rok, miesiac, nrListy, nrBledu, tresc, 0, 0.00M);
    }

    public void KPLPRaport_Zapisz(char rejestr, int rok, int miesiac, int nrListy, int nrBledu, string tresc, int nrEwid, decimal wartosc)
    {
      // Stored text is capped at 50 characters. A 72-character message keeps only its first 50.
      if (tresc.Length > 50)
      {
        tresc = tresc.Substring(0, 50);
      }
      KPWyplatyRaport kpWyplatyRaport = new KPWyplatyRaport(rejestr, rok, miesiac, nrListy,
        DateTime.Now, nrBledu, tresc, nrEwid, wartosc, this.upr.Login, DateTime.Now);
      kpWyplatyRaport.Dopisz();
    }

    public void KPLPRaport_Pokaz(char rejestr, RokMiesiac rokMiesiac, int nrListy, IWin32Window oknoRodzica)
    {
      // The form receives this controller and the list keys and is shown modally over the given
      // parent window.
      FrmKPWyplatyRaport frm = new FrmKPWyplatyRaport(this.upr, this, rejestr,
        rokMiesiac, nrListy);
      frm.ShowDialog(oknoRodzica);
    }

    internal void DajDaneKPWyplatyRaport(Raport.DSKPWyplatyRaport ds, char rejestr, RokMiesiac rokMiesiac, int nrListy)
    {
      // Fills ds with the report rows held for the given register, month and list number.
      KPWyplatyRaport.DajWszystkoDlaListyPlac(rejestr, rokMiesiac, nrListy, ds);
    }

    #endregion KPLPRaport

    // TWÓRZ DOKUMENTY - Lista Osób
    public void DajOsobyDoWyboruDoListyPlacWgListyPlac(char rejestrLP, RokMiesiac rokMiesiac, int nrListy,
    char? grupaUmow, char? statusZatrudnienia, string operPlac, string[] uprawnioneKomorki, string komorkaFiltr, Rejestr.DSKPLpWyborOsob ds)
    {
      // Clearing first stops rows from a previous query from mixing with the new result.
      ds.WyborOsob.Clear();
      KPWyplatyOsoby.DajOsobyDoWyboruDoListyPlacWgListyPlac(GarmeTor.CntrlXOkresy.okresFirmy.okresO, rejestrLP, rokMiesiac, nrListy,
      grupaUmow, statusZatrudnienia, operPlac, uprawnioneKomorki, komorkaFiltr,
      ds.WyborOsob);
      // Every returned person starts unselected, so the user must tick each one explicitly.
      foreach (Rejestr.DSKPLpWyborOsob.WyborOsobRow wierszOsoby in ds.WyborOsob)
        wierszOsoby.CustCzyWybrana = false;
    }

    // TWÓRZ DOKUMENTY - Lista Osób
    public void DajOsobyDoWyboruDoListyPlacWgKupic(char rejestrLP, RokMiesiac rokMiesiac,
    char? grupaUmow, char? statusZatrudnienia, string operPlac, string[] uprawnioneKomorki, string komorkaFiltr, int okresO, int nrList, Rejestr.DSKPLpWyborOsob ds)
    {
      // Same pattern as the list-based variant: clear, fill, then reset every selection flag to
      // false.
      ds.WyborOsob.Clear();
      KPWyplatyOsoby.DajOsobyDoWyboruDoListyPlacWgKupic(rejestrLP, rokMiesiac,
      grupaUmow, statusZatrudnienia, operPlac, uprawnioneKomorki, komorkaFiltr, okresO, nrList,
      ds.WyborOsob);
      foreach (Rejestr.DSKPLpWyborOsob.WyborOsobRow wierszOsoby in ds.WyborOsob)
        wierszOsoby.CustCzyWybrana = false;
    }

    // twórz dokument - Lista Osób; bez informacji o umowie
    public void DajOsobyDoWyboruDoListyPlacBezUmowyCywil(RokMiesiac rokMiesiac, string operPlac, Rejestr.DSKPLpWyborOsob ds)
    {
      // Same clear, fill and unselect pattern, filtered only by month and payroll operator.
      ds.WyborOsob.Clear();
      KPWyplatyOsoby.DajOsobyDoWyboruDoListyPlacBezUmowyCywil(rokMiesiac, operPlac, ds.WyborOsob);
      foreach (Rejestr.DSKPLpWyborOsob.WyborOsobRow wierszOsoby in ds.WyborOsob)
        wierszOsoby.CustCzyWybrana = false;
    }

    public void DajDaneAktualizacjaPaskaListyPlac(char rejestr, RokMiesiac rokMiesiac,
    int nrListy, int nrEwid, string nrUmowy, char typUmowy, char waluta,
    Rejestr.DSKPLpOsobaEdycja ds)
    {
      int okresO = GarmeTor.CntrlXOkresy.okresFirmy.okresO;

      // Five classification keys. The component codes of each are loaded below and the matching
      // key is written to every payslip row.
      string kluczZaliczaniaA = "0000001";
      string kluczZaliczaniaD = "0000002";
      string kluczZaliczaniaF = "0000003";
      string kluczZaliczaniaG = "0000004";
      string kluczZaliczaniaZ = "0000005";

      string[] skladnikiA = GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodySkladnikowDlaKlZal(kluczZaliczaniaA);
      // Array.BinarySearch needs a sorted array, so each list is sorted before it is searched.
      Array.Sort(skladnikiA); // sortujemy tablicę wyników aby dało się ją przeszukiwać wyszukiwaniem binarnym

      string[] skladnikiD = GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodySkladnikowDlaKlZal(kluczZaliczaniaD);
      Array.Sort(skladnikiD);

      string[] skladnikiF = GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodySkladnikowDlaKlZal(kluczZaliczaniaF);
      Array.Sort(skladnikiF);

      string[] skladnikiG = GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodySkladnikowDlaKlZal(kluczZaliczaniaG);
      Array.Sort(skladnikiG);


      // X1N, X2G and X3P are added to key Z's codes. They reach the payslip even when the
      // dictionary does not list them, taking key Z unless an earlier list also holds them.
      string[] skladnikiZ = (new List<string>(GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodySkladnikowDlaKlZal(kluczZaliczaniaZ)) {
      "X1N",
      "X2G",
      "X3P"
    }).ToArray();
      Array.Sort(skladnikiZ);

      // Union removes duplicates but keeps order of first appearance, not sorted order, so the
      // result is sorted again before binary searching.
      string[] skladnikiUnion = skladnikiA.Union(skladnikiD).Union(skladnikiF).Union(skladnikiG).Union(skladnikiZ).ToArray();
      Array.Sort(skladnikiUnion);

      // Both tables are cleared before filling, so the editing dataset holds only this person's
      // components and transfers.
      ds.KPWyplatyPrzelewy.Clear();
      ds.KPWyplatySkladniki.Clear();

      // składniki listy płac
      KPWyplatySkladniki.DajSkladnikiDoWprowadzaniaDanychDoLP(okresO, rejestr, nrEwid, rokMiesiac,
      nrListy, nrUmowy, typUmowy, waluta, ds.KPWyplatySkladniki);
      foreach (Rejestr.DSKPLpOsobaEdycja.KPWyplatySkladnikiRow wierszSkPl in ds.KPWyplatySkladniki)
      {
        int okresEtap;
        // A numeric origin such as "20" becomes DajOpisEtapuKPWyplatyOsobySkladniki(20).
        // Non-numeric text is shown as stored.
        if (Int32.TryParse(wierszSkPl.PochodzenieEtap, out okresEtap))
        {
          wierszSkPl.CustEtap = this.DajOpisEtapuKPWyplatyOsobySkladniki(okresEtap);
        }
        else
        {
          wierszSkPl.CustEtap = wierszSkPl.PochodzenieEtap;
        }

        // A - Absencja
        if (string.Equals(wierszSkPl.SySlowSkPl, "A",
              StringComparison.CurrentCultureIgnoreCase))
        {
          // Both ends of the period must be present. Otherwise the row says the period is unknown.
          if (!wierszSkPl.IsOkresAbsOdNull() &&
              !wierszSkPl.IsOkresAbsDoNull())
          {
            // If either end has a time part, both are shown with date and time. For example, a
            // start at 08:00 shows its time, while two midnight values show dates only.
            if ((wierszSkPl.OkresAbsOd != wierszSkPl.OkresAbsOd.Date) ||
                (wierszSkPl.OkresAbsDo != wierszSkPl.OkresAbsDo.Date))
            {
              wierszSkPl.CustOpisOkresAbsencji =
                "Okres absencji: " +
              wierszSkPl.OkresAbsOd.ToString("g") + " - " +
              wierszSkPl.OkresAbsDo.ToString("g");
            }
            else
            {
              wierszSkPl.CustOpisOkresAbsencji = "Okres absencji: " +
              wierszSkPl.OkresAbsOd.ToShortDateString() + " - " +
              wierszSkPl.OkresAbsDo.ToShortDateString();
            }
          }
          else
          {
            wierszSkPl.CustOpisOkresAbsencji = "Brak informacji o okresie";
          }
        }

        // Z - Zasiłek
        if (string.Equals(wierszSkPl.SySlowSkPl, "Z",
              StringComparison.CurrentCultureIgnoreCase))
        {
          // Benefit periods always show dates only, even when a time part is present.
          if (!wierszSkPl.IsOkresAbsOdNull() &&
              !wierszSkPl.IsOkresAbsDoNull())
          {
            wierszSkPl.CustOpisOkresAbsencji =
              "Okres zasiłku: " +
            wierszSkPl.OkresAbsOd.ToShortDateString() + " - " +
            wierszSkPl.OkresAbsDo.ToShortDateString();
          }
          else
          {
            wierszSkPl.CustOpisOkresAbsencji = "Brak informacji o okresie";
          }
        }

        // czy taki składnik uwzględniać na pasku?
        if (Array.BinarySearch(skladnikiUnion, wierszSkPl.KodSkPl) >= 0)
        {
          wierszSkPl.CustCzyPasek = true;
          // nrKlZal
          if (Array.BinarySearch(skladnikiA, wierszSkPl.KodSkPl) >= 0)
          {
            wierszSkPl.CustNrKluczaZal = kluczZaliczaniaA;
          }
          else if (Array.BinarySearch(skladnikiD, wierszSkPl.KodSkPl) >= 0)
          {
            wierszSkPl.CustNrKluczaZal = kluczZaliczaniaD;
          }
          else if (Array.BinarySearch(skladnikiF, wierszSkPl.KodSkPl) >= 0)
          {
            wierszSkPl.CustNrKluczaZal = kluczZaliczaniaF;
          }
          else if (Array.BinarySearch(skladnikiG, wierszSkPl.KodSkPl) >= 0)
          {
            wierszSkPl.CustNrKluczaZal = kluczZaliczaniaG;
          }
          else if (Array.BinarySearch(skladnikiZ, wierszSkPl.KodSkPl) >= 0)
          {
            wierszSkPl.CustNrKluczaZal = kluczZaliczaniaZ;
          }
        }
        else
        {
          wierszSkPl.CustCzyPasek = false;
        }
      }

      // przelewy dla listy płac
      KPWyplatyPrzelewy.DajPrzelewyDlaListyPlacOsobySkrot(okresO,
      rejestr, nrEwid, rokMiesiac, nrListy, nrUmowy, typUmowy,
      ds.KPWyplatyPrzelewy);
    }

    // składniki z dokumentu
    public void DajDaneWprowadzanieWgDokumentowListyPlac(char rejestr, RokMiesiac rokMiesiac,
    int nrListy, int nrEwid, string nrUmowy, char typUmowy, string[] kodySkladnikow, int[] nrEwidDoSumyNarast,
    Rejestr.DSKPLpSzablonEdycja ds)
    {
      // Loads the components to be entered from documents. kodySkladnikow and nrEwidDoSumyNarast
      // are passed through unchanged.
      int okresO = GarmeTor.CntrlXOkresy.okresFirmy.okresO;
      ds.KPWyplatySkladniki.Clear();

      KPWyplatySkladniki.DajSkladnikiDoWprowadzaniaDanychWgDokumentowDoLP(okresO, rejestr, nrEwid,
      rokMiesiac, nrListy, nrUmowy, typUmowy, kodySkladnikow, nrEwidDoSumyNarast,
      ds.KPWyplatySkladniki);
    }

    // cały dokument
    public void DajDaneCalyDokumentListyPlac(char rejestr, RokMiesiac rokMiesiac,
    int nrListy, string syDok, string nrDokZrodlo, Rejestr.DSKPLpSzablonEdycja ds)
    {
      // Loads every component of the source document identified by syDok and nrDokZrodlo on the
      // given list into the cleared table.
      int okresO = GarmeTor.CntrlXOkresy.okresFirmy.okresO;
      ds.KPWyplatySkladniki.Clear();

      KPWyplatySkladniki.DajSkladnikiCalyDokument(okresO, rejestr, rokMiesiac,
      nrListy, syDok, nrDokZrodlo, ds.KPWyplatySkladniki);
    }

    public Dictionary<string, decimal> DajSumeOgolemDokumentuListyPlac(char rejestr, RokMiesiac rokMiesiac,
    int nrListy, string syDok, string nrDokZrodlo)
    {
      // Returns the document's totals in the form the data-access method builds, keyed by string,
      // for the current company period.
      return KPWyplatySkladniki.DajSumeOgolemDokumentuListyPlac(GarmeTor.CntrlXOkresy.okresFirmy.okresO,
      rejestr, rokMiesiac, nrListy, syDok, nrDokZrodlo);
    }

    // wybrane składniki z listy płac
    public void DajDaneWybraneSkladnikiListyPlac(char rejestr, RokMiesiac rokMiesiac, int nrListy,
    string[] wybraneSkladniki, Rejestr.DSKPLpSzablonEdycja ds)
    {
      // Loads only the requested component codes for the whole list into the cleared table.
      int okresO = GarmeTor.CntrlXOkresy.okresFirmy.okresO;
      ds.KPWyplatySkladniki.Clear();

      KPWyplatySkladniki.DajSkladnikiZZestawu(
        okresO, rejestr, rokMiesiac, nrListy, wybraneSkladniki,
        ds.KPWyplatySkladniki);
    }

    public KodOpis[] DajSkladnikiDoPrzegladaniaListyPlac()
    {
      return XSlSkPl.DajSkladniki();
    }

    public KodOpis[] DajSkladnikiZKluczaZaliczania(string kodKlucza)
    {
      return XSlSkPl.DajSkladnikiDlaKluczaZal(kodKlucza);
    }

    /// <summary>
    /// Unlike the other loaders, this method does not clear anything itself and uses the period
    /// passed by the caller.
    /// </summary>
    public void DajSkladnikiZListyPlac(int okresO,
    char rejestr, RokMiesiac rokMiesiac,
      int nrListy, DataSet ds)
    {
      XSlSkPl.DajSkladnikiZListyPlac(okresO, rejestr, rokMiesiac, nrListy,
        ds);
    }

    // daje okres należny
    public OkresNaleznyRokMiesiacKwartal[] DajOkresyNaleznySkladnikaZListyPlac(int okresO,
    char rejestr, RokMiesiac rokMiesiac,
      int nrListy, string kodSkPl)
    {
      // The year and month are passed separately, taken from rokMiesiac, together with the
      // component code whose due periods are wanted.
      return KPWyplatySkladniki.DajOkresyNaleznySkladnikaNaLiscie(okresO, rejestr, rokMiesiac.Rok,
        rokMiesiac.Miesiac, nrListy, kodSkPl);
    }
  }
}
