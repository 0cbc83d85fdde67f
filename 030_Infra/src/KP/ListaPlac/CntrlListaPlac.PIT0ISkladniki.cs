/*
 * Creates yearly PIT0 exemption records for people whose 26th birthday falls after 1 January of
 * the payout year, and adds a standing component for such people who have a mandate contract. It
 * also holds the payroll-list helpers for entering, changing and deleting payroll components and
 * for checking an operator's rights. Writes that go together run inside an ITransakcjaBD obtained
 * from IoC. The commit is requested with ZatwierdzPrzyDispose only after every step has succeeded.
 * Each component write is followed by KPLPRejestr_Osoba for the same register, month, list, person
 * and contract.
 */
using System;
using System.Data;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Rejestr;
using Infra.KP.OkresyObrachunkowe.Dziedzinowa;
using Infra.KP.Wspolne.Model;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.ListaPlac
  { public partial class CntrlListaPlac {
  
    /// <summary>
    /// Reads every XKOP row and tests the age condition once per person. Status "O" only needs a
    /// declaration. Any other status also needs a current mandate contract, and then gets both a
    /// declaration and the SPIT0260 component. Each record that is added also writes a
    /// KPOkresySprawRaporty entry.
    /// </summary>
    void KPOswiadczRok_PIT0(KPWyplatyRejestr kPWyplatyRejestr)
    { int @if=1;//formukla podstawa podatku=1*podstawa przychodu
    DataSet wsz=new DataSet();
    // Fills the DataSet with all rows, and the loop below expects a table named "XKOP" in it.
    XKOPBase.DajWszystko(wsz);
    foreach (DataRow dataRow in wsz.Tables["XKOP"].Rows)
    {XKOPBase kop=XKOP.DataRow2XKOP(dataRow);
    // Example: a person born 2000-03-15 turns 26 on 2026-03-15. That is later than 2026-01-01, so
    // a 2026 payout qualifies, but a 2027 payout does not.
    if (kop.dataUrodz.AddYears(26)>new DateTime(kPWyplatyRejestr.dataWyplaty.Value.Year,1,1) && kop.status=="O")
    {
     // An existing declaration for the payout year is read here only to carry its adresDoPit over;
     // when there is none, 'S' is used.
     KPPodatkiOswiadczRok os=KPPodatkiOswiadczRok.DajObiekt(kop.nrEwid,kPWyplatyRejestr.dataWyplaty.Value.Year);
    // The exemption runs from 1 January of the payout year up to the 26th birthday.
    KPPodatkiOswiadczRok p=new KPPodatkiOswiadczRok { 
   adGmina=""
   ,
       adNrGminy=0
       ,
    adKod=""
    ,
    adKraj=""
    ,
    adMiasto=""
    ,
    adNrDomu=""
    ,
    adNrMiasta=0
    ,
    adNrLokalu=""
    ,
    adPoczta=""
    ,
    adPowiat=""
    ,
    adresDoPit=os==null?(char?)'S':os.adresDoPit
    ,
    adUlica=""
    ,
    adWojew=""
    ,
    czyOpozniacProgi=false
    ,
    czyPodnosicStopePodatkuUC=false
    ,
    czyRozliczaZaklad=false
    ,
    czyZwolnieniePIT0=true
    ,
    dataCzas=DateTime.Now
    ,
       kwotaOdliczOdPodat=0
       ,
       kwotaOdliczOdPrzych=0
       ,
       kwotaZaniechaniaPodatku=0
       ,
    nrEwid=kop.nrEwid
    ,
    oper=upr.Login
    ,
    rodzajOdliczOdPodatk=""
    ,
    rodzajOdliczOdPrzych=""
    ,
    rodzGenerowPit=""
    ,
    rok=kPWyplatyRejestr.dataWyplaty.Value.Year
    ,
   skladkiZUS=0
   ,
        zwolnieniePIT0OdDnia=new DateTime(kPWyplatyRejestr.dataWyplaty.Value.Year,1,1)
        ,
   zwolnieniePIT0DoDnia=kop.dataUrodz.AddYears(26)
   };
   // The declaration is written only when none exists for this nrEwid and year, so repeated runs
   // add no duplicates.
   if (!KPPodatkiOswiadczRok.CzyIstnieje(p.nrEwid.Value,p.rok.Value))
    { p.Dopisz();
        // The declaration year comes from dataWyplaty, while the report entry uses rokObrach and
        // mcObrach; these can differ at a year boundary. lpZapisu is the next free sequence number
        // for the company period, month and stage "0".
        new KPOkresySprawRaporty {   dataCzas=DateTime.Now
        ,
                etap="0"
                ,
                idPozycjiLp="0"
                ,
                komentarz256="Dopisano automatycznie zwolnienie podatkowe PIT0 na rok "+kPWyplatyRejestr.dataWyplaty.Value.Year+" nr ewid.="+p.nrEwid.Value
                ,
                lpZapisu=KPOkresySprawRaporty.DajNumerKolejnyLpZapisu(CntrlXOkresy.okresFirmy.okresO,kPWyplatyRejestr.rokObrach.Value,kPWyplatyRejestr.mcObrach.Value,"0")
                ,
                mies=kPWyplatyRejestr.mcObrach.Value
                ,
                nazwisko=kop.nazwisko
                ,
                nrBledu=0
                ,
                nrEwid=kop.nrEwid
                ,
                nrListy=kPWyplatyRejestr.nrListy.Value
                ,
                nrUmowy=""
                ,
                okresO=CntrlXOkresy.okresFirmy.okresO
                ,
                oper=upr.Login
                ,
                rejestrLp=kPWyplatyRejestr.rejestrLP.Value
                ,
                rok=kPWyplatyRejestr.rokObrach.Value
                }.Dopisz();
    }
    }
    else
    {
    // Same age test as above, applied to people whose status is not "O".
    if (kop.dataUrodz.AddYears(26)>new DateTime(kPWyplatyRejestr.dataWyplaty.Value.Year,1,1))
    {int koKop=kop.nrEwid;
        TypUmowyEnum? umo=TypUmowyEnum.UmowaZlecenie;//do zlecenia tylko
   // The search window is the whole settlement month. For example, rokObrach 2026 and mcObrach 2
   // give 2026-02-01 to 2026-02-28, through AddMonths(1).AddDays(-1).
   KrotkieDaneUmowy du=KPKUPiC.DajDomyslnaUmowe(koKop,umo,null,new PrzedzialCzasu(new DateTime(kPWyplatyRejestr.rokObrach.Value,kPWyplatyRejestr.mcObrach.Value,1),(new DateTime(kPWyplatyRejestr.rokObrach.Value,kPWyplatyRejestr.mcObrach.Value,1)).AddMonths(1).AddDays(-1)));//z umowami zlecenie
   // umo5 stays null when no default contract is found, which skips all the work below.
   KPKUPiC umo5=null;if (du!=null) umo5=KPKUPiC.DajObiekt(du.TypUmowy,du.NrEwid,du.NrUmowy);
   if (umo5!=null)
   {if (umo5.dataZakoncz>new DateTime(1950,1,1))
        { if (umo5.dataZakoncz<new DateTime(kPWyplatyRejestr.dataWyplaty.Value.Year,1,1))
            { umo5=null;
            }
        }
   }
   
   if (umo5!=null)
   {
     KPPodatkiOswiadczRok os=KPPodatkiOswiadczRok.DajObiekt(kop.nrEwid,kPWyplatyRejestr.dataWyplaty.Value.Year);
    // Unlike the status "O" branch, an existing declaration is detected here through os being
    // null, and the address flag is always 'S'.
    if (os==null)
    {
    KPPodatkiOswiadczRok p=new KPPodatkiOswiadczRok { 
   adGmina=""
   ,
       adNrGminy=0
       ,
    adKod=""
    ,
    adKraj=""
    ,
    adMiasto=""
    ,
    adNrDomu=""
    ,
    adNrMiasta=0
    ,
    adNrLokalu=""
    ,
    adPoczta=""
    ,
    adPowiat=""
    ,
    adresDoPit='S'
    ,
    adUlica=""
    ,
    adWojew=""
    ,
    czyOpozniacProgi=false
    ,
    czyPodnosicStopePodatkuUC=false
    ,
    czyRozliczaZaklad=false
    ,
    czyZwolnieniePIT0=true
    ,
    dataCzas=DateTime.Now
    ,
       kwotaOdliczOdPodat=0
       ,
       kwotaOdliczOdPrzych=0
       ,
       kwotaZaniechaniaPodatku=0
       ,
    nrEwid=kop.nrEwid
    ,
    oper=upr.Login
    ,
    rodzajOdliczOdPodatk=""
    ,
    rodzajOdliczOdPrzych=""
    ,
    rodzGenerowPit=""
    ,
    rok=kPWyplatyRejestr.dataWyplaty.Value.Year
    ,
   skladkiZUS=0
   ,
        zwolnieniePIT0OdDnia=new DateTime(kPWyplatyRejestr.dataWyplaty.Value.Year,1,1)
        ,
   zwolnieniePIT0DoDnia=kop.dataUrodz.AddYears(26)
   };
   
    p.Dopisz();
        // The report entry here also records the contract number.
        new KPOkresySprawRaporty {   dataCzas=DateTime.Now
        ,
                etap="0"
                ,
                idPozycjiLp="0"
                ,
                komentarz256="Dopisano automatycznie zwolnienie podatkowe PIT0 na rok "+kPWyplatyRejestr.dataWyplaty.Value.Year+" nr ewid.="+p.nrEwid.Value
                ,
                lpZapisu=KPOkresySprawRaporty.DajNumerKolejnyLpZapisu(CntrlXOkresy.okresFirmy.okresO,kPWyplatyRejestr.rokObrach.Value,kPWyplatyRejestr.mcObrach.Value,"0")
                ,
                mies=kPWyplatyRejestr.mcObrach.Value
                ,
                nazwisko=kop.nazwisko
                ,
                nrBledu=0
                ,
                nrEwid=kop.nrEwid
                ,
                nrListy=kPWyplatyRejestr.nrListy.Value
                ,
                nrUmowy=umo5.nrUmowy
                ,
                okresO=CntrlXOkresy.okresFirmy.okresO
                ,
                oper=upr.Login
                ,
                rejestrLp=kPWyplatyRejestr.rejestrLP.Value
                ,
                rok=kPWyplatyRejestr.rokObrach.Value
                }.Dopisz();
    }
   
   // This check does not depend on the declaration one, so a person who already had a declaration
   // can still receive the missing SPIT0260 component. Its validity, Jan 1 to the 26th birthday,
   // matches the declaration.
   if (KPStaleSkladniki.DajSkladnikDlaNrEwidTypUmowyNrUmowyKodSkladnika(kop.nrEwid,umo5.typUmowy,umo5.nrUmowy,"SPIT0260")==null)
    {new KPStaleSkladniki {   czyWartoscWgTabeli=true
        ,
        dataCzas=DateTime.Now
        ,
        doDnia=kop.dataUrodz.AddYears(26)
        ,
        identyfikator=0
        ,
        indeksK=0
        ,
        kategor=""
        ,
        kodSkladnika="SPIT0260"
        ,
        nrEwid=kop.nrEwid
        ,
        nrUmowy=umo5.nrUmowy
        ,
        odDnia=new DateTime(kPWyplatyRejestr.dataWyplaty.Value.Year,1,1)
        ,
        oper=upr.Login
        ,
        syWaluty=kPWyplatyRejestr.syWaluty
        ,
        typUmowy=umo5.typUmowy
        ,
        wartosc=@if
        }.Dopisz();
    }
   }
    }
    }
    }//foreach
    }
    
    /// <summary>
    /// Saves the register's current field values.
    /// </summary>
    public void ZmienRejestr(KPWyplatyRejestr kPWyplatyRejestr)
          { kPWyplatyRejestr.Modyfikuj();
          }
    /// <summary>
    /// The lookup is limited to the company's current period, okresO.
    /// </summary>
    public string DajMaksymalnyEtapKPWyplatyOsoby(char rejestr,RokMiesiac rok, int nrListy)
        {
          return KPWyplatyOsoby.DajMaksymalnyEtapDlaRejestru(GarmeTor.CntrlXOkresy.okresFirmy.okresO,rejestr,rok, nrListy);
        }

    /// <summary>
    /// Same lookup on the component table; the final filter argument is passed as null.
    /// </summary>
    public string DajMaksymalnyEtapKPWyplatySkladniki(char rejestr,RokMiesiac rok, int nrListy)
        {
          return KPWyplatySkladniki.DajMaksymalnyEtapDlaRejestru(GarmeTor.CntrlXOkresy.okresFirmy.okresO, rejestr, rok, nrListy, null);
        }

    /// <summary>
    /// Sets indeksK from the cost index matching the four symbols before the component is written.
    /// </summary>
    public void DopiszNowySkladnikWprowadzony(Infra.KP.Dziedzinowa.KPWyplatySkladniki skladnik, string syZak, string syStan, string konto, string syZlec)
        { XIndeksKosztow obiNew=XIndeksKosztow.DajObiekt(syZak, syStan, konto, syZlec);
            skladnik.indeksK=obiNew.indeksK;
            this.DopiszNowySkladnikWprowadzony(skladnik);

        }

    /// <summary>
    /// Order inside one transaction: first the person row on the list is added, then the component,
    /// then KPLPRejestr_Osoba runs for that person. If any step throws, ZatwierdzPrzyDispose is
    /// never reached.
    /// </summary>
    public void DopiszNowySkladnikWprowadzony(Infra.KP.Dziedzinowa.KPWyplatySkladniki skladnik)
        {
          using (Infra.GarmeTor.Wspolne.ITransakcjaBD tbd=IoC.DajObiekt<ITransakcjaBD>())
          { KPWyplaty_Osoby_Dopisz(skladnik.rejestrLP.Value, skladnik.okresO.Value, skladnik.rokObrach.Value, skladnik.mcObrach.Value, skladnik.nrListy.Value
                                  , skladnik.nrEwid.Value, skladnik.typUmowy.Value, skladnik.nrUmowyWyplaty, skladnik.podstDodat.Value, "");
            skladnik.Dopisz();
            this.KPLPRejestr_Osoba(skladnik.rejestrLP.Value, new RokMiesiac(skladnik.rokObrach.Value, skladnik.mcObrach.Value), skladnik.nrListy.Value, skladnik.nrEwid.Value, skladnik.nrUmowyWyplaty);
            tbd.ZatwierdzPrzyDispose();
          }
        }

    /// <summary>
    /// Same as the adding overload: indeksK is replaced before the update.
    /// </summary>
    public void ZmienSkladnikWprowadzony(KPWyplatySkladniki skladnik, string syZak, string syStan, string konto, string syZlec)
        {
            XIndeksKosztow obiNew = XIndeksKosztow.DajObiekt(syZak, syStan, konto, syZlec);
            skladnik.indeksK = obiNew.indeksK;
            this.ZmienSkladnikWprowadzony(skladnik);
        }

    /// <summary>
    /// Same pattern as adding, but without adding the person row, since the component already
    /// exists.
    /// </summary>
    public void ZmienSkladnikWprowadzony(KPWyplatySkladniki skladnik)
        {
          using (Infra.GarmeTor.Wspolne.ITransakcjaBD tbd=IoC.DajObiekt<ITransakcjaBD>())
          {skladnik.Modyfikuj();
            this.KPLPRejestr_Osoba(skladnik.rejestrLP.Value,new RokMiesiac(skladnik.rokObrach.Value,skladnik.mcObrach.Value),skladnik.nrListy.Value,skladnik.nrEwid.Value,skladnik.nrUmowyWyplaty);
            tbd.ZatwierdzPrzyDispose();
          }
        }

    /// <summary>
    /// Stops at the first list the operator may not use. An empty array returns true.
    /// </summary>
    internal bool CzyOperatorUprawnionyDoList(ListaPlacId[] wybraneListy)
      {
          foreach (ListaPlacId kp in wybraneListy)
          { if (!this.CzyOperatorUprawnionyDoListy(kp)) return false;
          }
          return true;
      }

    /// <summary>
    /// Requires the "XSK"/"Wybor" right for every organisational unit of the people on the list, as
    /// of the first day of the settlement month. A list with no units returns true.
    /// </summary>
    public bool CzyOperatorUprawnionyDoListy(ListaPlacId lista)
      {
          GarmeTor.CntrlXSlowOperator csop = new GarmeTor.CntrlXSlowOperator(this.upr);
          string[] komorkiPracow = Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajKomorkiOrganizacyjnePracownikowZListy(lista.OkresO, lista.RejestrLP, lista.RokMcObrach, lista.NrListy);
          foreach (string kom in komorkiPracow)
          { if (!csop.CzyUprawniony("XSK",this.upr.Login,"Wybor",kom,new DateTime(lista.RokObrach,lista.McObrach,1))) return false;
          }
          return true;
      }

    /// <summary>
    /// Single-person form of the check, using the person's own unit and settlement month.
    /// </summary>
    internal bool CzyOperatorUprawnionyDoOsoby(KPWyplatyOsoby osoba)
      {
          GarmeTor.CntrlXSlowOperator csop = new GarmeTor.CntrlXSlowOperator(this.upr);
          if (!csop.CzyUprawniony("XSK",this.upr.Login,"Wybor",osoba.komorka,new DateTime(osoba.rokObrach.Value,osoba.mcObrach.Value,1))) return false;
          return true;
      }

    /// <summary>
    /// Same check, taking the unit and month directly.
    /// </summary>
    internal bool CzyOperatorUprawnionyDoOsoby(RokMiesiac rokMiesiac, string komorkaOsoby)
      {
          GarmeTor.CntrlXSlowOperator csop = new GarmeTor.CntrlXSlowOperator(this.upr);
          
          if (!csop.CzyUprawniony("XSK",this.upr.Login,"Wybor",komorkaOsoby,rokMiesiac.PoczatekMiesiaca)) return false;
          return true;
      }

    /// <summary>
    /// Each item is updated through the single-item method, which requests its own commit. The
    /// outer commit is requested only after every item has succeeded.
    /// </summary>
    public void ZmienSkladnikiWprowadzone(KPWyplatySkladniki[] skladniki)
    { using (Infra.GarmeTor.Wspolne.ITransakcjaBD tbd=IoC.DajObiekt<ITransakcjaBD>())
      {for(int i=0;i<skladniki.Length;i++)
           this.ZmienSkladnikWprowadzony(skladniki[i]);
      tbd.ZatwierdzPrzyDispose();
      }
    }

    /// <summary>
    /// Deletes a component inside a transaction. For code "X3P", matched ignoring case, the
    /// person's transfers are cleared first and the after-deduction component (X2G) gets its values
    /// reset from the gross component (X1N). KPLPRejestr_Osoba then runs for the person.
    /// </summary>
    public void KPWyplatyUsunSkl(Infra.KP.Dziedzinowa.KPWyplatySkladniki skladnik)
    {using (Infra.GarmeTor.Wspolne.ITransakcjaBD tbd=IoC.DajObiekt<ITransakcjaBD>())
      { if (string.Equals(skladnik.kodSkPl,"X3P",StringComparison.CurrentCultureIgnoreCase))
         { RokMiesiac rMies = new RokMiesiac(skladnik.rokObrach.Value,skladnik.mcObrach.Value);
             int liczba;
             int liczbaDoHB;
             int liczbaZaplaconychNoHB;
             Infra.KP.Dziedzinowa.KPWyplatyPrzelewy.DajInformacjeOPrzelewachDlaListy(skladnik.okresO.Value,skladnik.rejestrLP.Value,rMies,skladnik.nrListy.Value,out liczba,out liczbaDoHB,out liczbaZaplaconychNoHB);
             // Once any transfer on this list has been passed to HB, deletion is refused and
             // nothing is committed.
             if (liczbaDoHB>0) throw new InvalidOperationException("Nie można usunąć składnika gdyż przelew został dopuszczony do HB");
             Infra.KP.Dziedzinowa.KPWyplatyPrzelewy.UsunPrzelewyDlaListyOsobyBezKoduSkladnikaINieHB(skladnik.okresO.Value,skladnik.rejestrLP.Value, rMies,skladnik.nrListy.Value, skladnik.nrEwid.Value,null);
             KPWyplatySkladniki skpNet=KPWyplatySkladniki.DajObiektDlaSkladnika(skladnik.okresO.Value,skladnik.rejestrLP.Value, rMies,skladnik.nrListy.Value,skladnik.nrEwid.Value,"X2G","");//skladanik po potraceniach
             KPWyplatySkladniki skpBrutto=KPWyplatySkladniki.DajObiektDlaSkladnika(skladnik.okresO.Value,skladnik.rejestrLP.Value, rMies,skladnik.nrListy.Value,skladnik.nrEwid.Value,"X1N","");//skladnik brutto
             // The values are copied only when both components exist; otherwise X2G is left
             // unchanged.
             if (skpNet!=null && skpBrutto!=null)
             { skpNet.wartoscBilansowa=skpBrutto.wartoscBilansowa;
               skpNet.wartoscLP=skpBrutto.wartoscLP;
               skpNet.wartoscWalutyLP=skpBrutto.wartoscWalutyLP;
               skpNet.Modyfikuj();
             }
         }
      skladnik.Usun();
      this.KPLPRejestr_Osoba(skladnik.rejestrLP.Value,new RokMiesiac(skladnik.rokObrach.Value,skladnik.mcObrach.Value),skladnik.nrListy.Value,skladnik.nrEwid.Value,skladnik.nrUmowyWyplaty);
      tbd.ZatwierdzPrzyDispose();
      // Runs after the commit is requested but still inside the using block. Loans for this person
      // are withdrawn only for document symbol "PP" and when the global parameter "ProgPS" is "T".
      if (skladnik.symbDokPlac=="PP" && GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0,"ProgPS").tekstParam=="T")
      { KPLPEtap10_pozyczkiWycofajNrEwid(skladnik.rokObrach.Value,skladnik.mcObrach.Value,skladnik.nrListy.Value,skladnik.nrEwid.Value);   
      }
      }
    }
    }
}
