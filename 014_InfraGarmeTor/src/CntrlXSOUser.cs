/*
 * Manages organizational-structure models assigned to modules: an XSOUser record ties a model
 * entry (nrDef) in a period (okresO) to a module symbol. The public methods open FrmXSOUserWykaz
 * to browse or pick a model, and each form gets this controller instance. The internal methods
 * load, add, edit, delete and copy these records. Deleting and copying run inside an
 * ITransakcjaBD, so the link, its XSOWykaz entry, the XSODef tree and the XSOModel segments change
 * as one unit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor.DaneFirmy;
using Infra.GarmeTor.XKP;
using System.Linq;
using Infra.Testy;
using Infra.GarmeTor.Wspolne;
using Infra.Formy;

namespace Infra.GarmeTor
{

  [DbVersion(1, 25)]
  [InfraExecutable("Infra", "Modele struktury organizacyjnych użytkownika")]
  public class CntrlXSOUser
  {
    /// <summary>
    /// Permission set given at construction; it is used for permission checks and for the login
    /// stored on new records, and it is passed to every form and nested controller.
    /// </summary>
    private Uprawnienia upr;

    public CntrlXSOUser(Uprawnienia upr)
    {
      this.upr = upr;
    }

    /// <summary>
    /// Builds a new instance on each call; nothing is cached between callers.
    /// </summary>
    public static CntrlXSOUser DajUchwyt(Uprawnienia upr)
    {
      return new CntrlXSOUser(upr);
    }

    [InfraExecutable("FENLANIX","List struktur organizacyjnych - kadry")]
    [InfraPerm("HR", "PULPITM", "STRUKO")]
    public void PokazModeleFENLANIX()
    {
      // Checks the same permission triple that the attribute declares, and shows the no-permission
      // dialog instead of the form when it is missing.
      if (upr.CzyUprawniony("HR", "PULPITM", "STRUKO"))
      {
        // A null parent window lets the dialog open without an owner.
        PokazModeleDlaModulu("FENLANIX", null);
      }
      else
      {
        OknaDialogowe.BrakUprawnieniaDoFunkcji();
      }
    }

    [InfraExecutable("Infra", "List struktur organizacyjnych - melvonia")]
    public void PokazModeleNEM()
    {
      PokazModeleDlaModulu("NEM", null);
    }

    [InfraExecutable("Infra", "List struktur organizacyjnych - finansówka")]
    public void PokazModeleNFK()
    {
      PokazModeleDlaModulu("NFK", null);
    }

    public void PokazModeleDlaModulu(string symbolModulu, IWin32Window oknoRodzica)
    {
      // For the HR module the permission is checked here as well, because this method is public
      // and can be reached without going through PokazModeleFENLANIX.
      if (symbolModulu == XKPConst.SymbolModulu)
      {
        if (!upr.CzyUprawniony("HR", "PULPITM", "STRUKO"))
        {
          OknaDialogowe.BrakUprawnieniaDoFunkcji();
          return;
        }
      }

      // Always opens on the company's current period, so browsing other periods needs
      // SzukajTakzeRobocze with an explicit okresO.
      FrmXSOUserWykaz form = new FrmXSOUserWykaz(upr, this, CntrlXOkresy.okresFirmy, symbolModulu);
      form.ShowDialog(oknoRodzica);
    }

    public XSOUser Szukaj(string symbolModulu, IWin32Window oknoRodzica)
    {
      FrmXSOUserWykaz form = new FrmXSOUserWykaz(upr, this, CntrlXOkresy.okresFirmy,symbolModulu);
      return form.Szukaj(oknoRodzica);
    }

    public XSOUser SzukajTakzeRobocze(string symbolModulu, int okresO, IWin32Window oknoRodzica)
    {
      XOkresy okres = XOkresy.DajXOkres(okresO);
      // Edit buttons show only for the company's current period; for example, requesting period 5
      // while the company is on period 6 gives a read-only pick list.
      bool okresModyfikowalny = okres.okresO == CntrlXOkresy.okresFirmy.okresO;
      FrmXSOUserWykaz form = new FrmXSOUserWykaz(upr, this, okres,symbolModulu);
      form.PrzyciskiEdycjiWidoczne = okresModyfikowalny;
      return form.SzukajTakzeRobocze(oknoRodzica);
    }

    public XSOUser SzukajTakzeRobocze(string symbolModulu, IWin32Window oknoRodzica)
    {
      FrmXSOUserWykaz form = new FrmXSOUserWykaz(upr, this, CntrlXOkresy.okresFirmy,symbolModulu);
      return form.SzukajTakzeRobocze(oknoRodzica);
    }

    public void DajModeleModulu(DataSet ds, int okresO, String symbolModulu)
    {
      // Same as GetData, so the target DataSet is cleared before it is filled.
      GetData(ds, okresO, symbolModulu);
    }

    public int DajPodstawowyModelModulu(int okresO, string symbolModulu)
    {
      // Symbol[0] passes just the first character of the basic model type symbol as the type code.
      return XSOUser.DajNrDef(okresO, symbolModulu,
        StrukturyDanychKP.TypModeluXSO.Podstawowy.Symbol[0]);
    }

    internal void PokazModulyUzytkujace(int nrDef, int okresO, IWin32Window oknoNadrzedne)
    {
      List<string> modulyUzytkujace = new List<string>();
      DataSet ds = new DataSet();
      XSOUser.DajModulyUzywajaceModel(nrDef, okresO, ds);
      // Each row from the first table becomes a "SYMBOL - name" line, with the name read from
      // XModuly for that row's module symbol.
      foreach (DataRow wiersz in ds.Tables[0].Rows)
      {
        XSOUser modulUzyw = XSOUser.DataRow2XSOUser(wiersz);
        XModuly modul = XModuly.DajObiekt(modulUzyw.symbolModulu);
        modulyUzytkujace.Add(modulUzyw.symbolModulu + " - "+ modul.nazwa);
      }

      FrmUzytkujaceModuly form = new FrmUzytkujaceModuly();
      form.PokazForme(modulyUzytkujace, oknoNadrzedne);
    }

    internal string DajNazweFirmy()
    {
      // Fallback text shown when no default company features record exists.
      string nazwa = "Nie zdefiniowano nazwy firmy";
      XFirmaCechy wiersz = CntrlDaneFirmy.DajDomyslneXFirmaCechy();
      if (wiersz != null)
      {
        nazwa = wiersz.naSkrFirmy;
      }
      return nazwa;
    }

    internal void GetData(DataSet ds, int okresO, string symbolModulu)
    {
      // Clearing first keeps repeated refreshes from adding rows on top of old ones.
      ds.Clear();
      XSOUser.DajUzytkowaneModele(okresO, symbolModulu, ds);
    }

    internal void Modyfikuj(XSOWykaz ent, IWin32Window oknoRodzica)
    {
      CntrlXSODef.DajUchwyt(upr).ModyfikujDefinicje(ent,false, oknoRodzica);
    }

    internal void Usun(XSOUser ent)
    {
      ent.Usun();
    }

    internal void UsunTakzeZWykazuWszysktich(XSOUser user)
    {
      using (ITransakcjaBD trans = ServiceLocator.DajObiekt<ITransakcjaBD>())
      {
        // The list entry is read before the link is deleted, because the later steps need its
        // nrDef and okresO.
        XSOWykaz wykaz = XSOWykaz.DajObiekt(user.nrDef, user.okresO);
        user.Usun();
        UsunWykazZDefinicja(wykaz);
        // Commit is requested only after all three deletions have run; an exception before this
        // skips the request.
        trans.ZatwierdzPrzyDispose();
      }
    }

    private static void UsunWykazZDefinicja(XSOWykaz wykaz)
    {
      // Tree definitions go first and the list entry last; .Value requires nrDef and okresO to be
      // set on the entry.
      XSODef.UsunDefinicjeDrzewa(wykaz.nrDef.Value, wykaz.okresO.Value);
      XSOModel.UsunSegmentyPowyzejNumeru(wykaz.nrDef.Value, wykaz.okresO.Value,-1);
      wykaz.Usun();
    }

    internal XSOUser DodajModelZWykazu(string symbolModulu, IWin32Window oknoRodzica)
    {
      XSOUser wynik = null;
      XSOWykaz model = CntrlXSOWykaz.DajUchwyt(upr).Szukaj(oknoRodzica);
      // Status written on each newly created link.
      char statusUzycia = '1';
      if (model != null)
      {
        // Avoids a duplicate link: if the module already uses this model, the existing record is
        // returned instead.
        if (!XSOUser.CzyIstnieje(model.okresO, model.nrDef, symbolModulu))
        {
          wynik = new XSOUser(model.okresO, model.nrDef, statusUzycia, symbolModulu, upr.Login, DateTime.Now);
          wynik.Dopisz();
        }
        else
        {
          wynik = XSOUser.DajObiekt(model.okresO, model.nrDef, symbolModulu);
        }
      }

      return wynik;
    }

    internal XSOUser DodajNowyModel(string symbolModulu, IWin32Window oknoRodzica)
    {
      XSOUser wynik = null;
      XSOWykaz model = CntrlXSOWykaz.DajUchwyt(upr).DodajModel(symbolModulu,false, oknoRodzica);
      if (model != null)
      {
        // The link is read back by the new model's period and number; the result is null when
        // DodajModel returns null.
        wynik = XSOUser.DajObiekt(model.okresO,model.nrDef,symbolModulu);
      }
      return wynik;
    }

    internal XSOUser KopiujModelZPoprzedniegoOkresu(string symbolModulu, XSOUser poprzedniModel,int okresODocelowy, bool nadpisac)
    {
      using (ITransakcjaBD trans = ServiceLocator.DajObiekt<ITransakcjaBD>())
      {
        int nrDef;
        // Chooses the target number: if the target period already holds this nrDef, overwriting
        // reuses it after deleting the old data, and otherwise a fresh number is taken. For
        // example, nrDef 12 copied to a period that already has 12 with nadpisac false is stored
        // under DajNumerKolejny's value.
        if (XSOWykaz.CzyIstnieje(poprzedniModel.nrDef, okresODocelowy))
        {
          if (nadpisac)
          {
            nrDef = poprzedniModel.nrDef.Value;
            XSOUser userDoUsuniecia = XSOUser.DajObiekt(okresODocelowy, nrDef, symbolModulu);
            // When the module has no link to the old copy, only the list entry and its tree are
            // removed.
            if (userDoUsuniecia != null)
            {
              this.UsunTakzeZWykazuWszysktich(userDoUsuniecia);
            }
            else
            {
              UsunWykazZDefinicja(XSOWykaz.DajObiekt(nrDef, okresODocelowy));
            }
          }
          else
          {
            nrDef = XSOWykaz.DajNumerKolejny();
          }
        }
        else
        {
          nrDef = poprzedniModel.nrDef.Value;
        }

        // Copies XSlowSO values for the whole period pair, not just this model.
        XSlowSO.KopiujWartosciZOkresuO(poprzedniModel.okresO.Value, okresODocelowy);

        XSOWykaz wykaz = XSOWykaz.DajObiekt(poprzedniModel.nrDef, poprzedniModel.okresO);
        // Changing the keys on the loaded entry makes Dopisz write a new row for the target
        // period.
        wykaz.okresO = okresODocelowy;
        wykaz.nrDef = nrDef;

        wykaz.Dopisz();

        // ToArray collects the matches before any keys are changed, and the filter still compares
        // against the source period and number, which are not updated until later.
        foreach (var xsoModel in XSOModel.DajWszystko(new DataSet()).Tables[0].Rows.Cast<DataRow>().Select(row => XSOModel.DataRow2XSOModel(row))
          .Where(xsoModel => xsoModel.okresO == poprzedniModel.okresO && xsoModel.nrDef == poprzedniModel.nrDef)
          .ToArray())
        {
          xsoModel.nrDef = nrDef;
          xsoModel.okresO = okresODocelowy;
          xsoModel.Dopisz();
        }

        foreach (var xsoDef in XSODef.DajWszystko(new DataSet()).Tables[0].Rows.Cast<DataRow>().Select(row => XSODef.DataRow2XSODef(row))
          .Where(xsoDef => xsoDef.okresO == poprzedniModel.okresO && xsoDef.nrDef == poprzedniModel.nrDef)
          .ToArray())
        {
          xsoDef.nrDef = nrDef;
          xsoDef.okresO = okresODocelowy;
          xsoDef.Dopisz();
        }

        // Mutates the caller's object, which now points at the target period and number.
        poprzedniModel.okresO = okresODocelowy;
        poprzedniModel.nrDef = nrDef;
        poprzedniModel.Dopisz();
        trans.ZatwierdzPrzyDispose();
      }

      {
        // Reads the stored link back, using the keys that were just updated.
        return XSOUser.DajObiekt(poprzedniModel.okresO, poprzedniModel.nrDef, poprzedniModel.symbolModulu);
      }
    }
  }
}
