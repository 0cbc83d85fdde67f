/*
 * Controller for the CRM product dictionary. It opens the dictionary, add, modify, search and
 * language dialogs, passing itself and the caller's permissions to each form. It also fills typed
 * DataSets for those forms. The GetData overloads and GetDataJez clear their target tables before
 * refilling, so repeated calls replace rows instead of appending them. The internal methods hand
 * off directly to the entity's own Modyfikuj, Dopisz, Usun and lookup calls, so forms work through
 * one object.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.BazaWynikow;
using Infra.Exceptions;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;


namespace CRM
{
    [InfraExecutable("Infra", "CRM")]
    [DbVersion(2, 66)]
    public class  CntrlCRMProdukty
    {
    	
      public System.String kodProduktu = "";
      public CRMProdukty crmProdukt;
      public string kodGrupyProduktu;
      public int okresO;
      private FrmCRMProdukty frmMain;
      private Uprawnienia upr;

      public CntrlCRMProdukty(Uprawnienia pUpr)
      {
      	upr = pUpr;
      }

      public static CntrlCRMProdukty DajUchwyt(Uprawnienia pUpr)
      {
    	  return new CntrlCRMProdukty(pUpr);
      }


       [InfraExecutable("Infra", "CRM: Słownik produktów" )]
       [InfraPerm("CRM", "SLOWNIKI", "WIDOK")]
       public void PokazSlownik()
       {
           // The dialog opens only when the CRM/SLOWNIKI/WIDOK right is held. Otherwise the
           // standard no-permission message is shown and frmMain is not assigned.
           if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
           {
               frmMain = new FrmCRMProdukty(upr, this);
               frmMain.ShowDialog(null);
           }
           else
           {
               OknaDialogowe.BrakUprawnieniaDoFunkcji();
           }
       }

       /// <summary>
       /// Clears and reloads every product group into the supplied DataSet and returns that same
       /// instance.
       /// </summary>
       public DSCRMGrupyProduktow GetData(DSCRMGrupyProduktow dsGrupy)
       {
         dsGrupy.CRMGrupyProduktow.Clear();
         CRMGrupyProduktow.DajWszystko(dsGrupy);
         return dsGrupy;
       }


        /// <summary>
        /// Loads the products and their language rows for one group. It then fills each product's
        /// NzPozVat display column from the VAT table, keyed by the row's OkresOVat period and
        /// PozVat position.
        /// </summary>
        public DSCRMProdukty GetData(DSCRMProdukty ds, string pKodGrupy)
        {
          ds.CRMProdukty.Clear();
          ds.CRMProduktyJez.Clear();

          CRMProdukty.DajWszystkoDlaGrupy(ds,pKodGrupy);
          CRMProduktyJez.DajWszystkoDlaGrupy(ds,pKodGrupy);

          foreach (DSCRMProdukty.CRMProduktyRow r in ds.Tables["CRMProdukty"].Rows)
          {
            // If the lookup fails, for example because no VAT entry matches, the column is left
            // empty instead of aborting the whole load.
            try
            {
              r.NzPozVat = XTabVat.DajObiekt((int)r.OkresOVat, r.PozVat).nzPozVat;
            }
            catch
            {
              r.NzPozVat = "";
            }
          }    
          return ds;
        }
      

      internal void IntModyfikuj(CRMProdukty ent)
       {
         ent.Modyfikuj();
       }

      internal void IntDodaj(CRMProdukty ent)
      {
          ent.Dopisz();
      }

      internal bool CzyIstnieje(string pKodGrupy, string pKodProduktu)
      {
        return CRMProdukty.CzyIstnieje(pKodGrupy, pKodProduktu);
      }


      internal CRMProdukty DajObiekt(string pKodGrupy, string pKodProduktu)
      {
        return CRMProdukty.DajObiekt(pKodGrupy, pKodProduktu);
      }

      internal void Usun(CRMProdukty ent)
      {
        ent.Usun();
      }

      /// <summary>
      /// Each dialog call builds a fresh form, so no form state carries over between calls. The
      /// form's return value is passed back unchanged.
      /// </summary>
      public CRMProdukty Dodaj(IWin32Window oknoRodzica)
      {
          FrmCRMProduktyDM frmProdukty = new FrmCRMProduktyDM(this.upr, this);
        
          return frmProdukty.Dodaj(oknoRodzica);
      }

      public CRMProdukty Modyfikuj(CRMProdukty ent, IWin32Window oknoRodzica)
       {
         FrmCRMProduktyDM frmProdukty = new FrmCRMProduktyDM(this.upr, this);
          return frmProdukty.Modyfikuj(ent, oknoRodzica);
       }

      public CRMProdukty Szukaj(string pKodGrupyProduktow, IWin32Window oknoRodzica)
      {
          FrmCRMProdukty frm = new FrmCRMProdukty(this.upr, this);

        return frm.Szukaj(pKodGrupyProduktow, oknoRodzica);
      }

      /// <summary>
      /// Only the language table is cleared here; rows already in CRMProdukty are kept.
      /// </summary>
      public DSCRMProdukty GetDataJez(DSCRMProdukty dsProduktyJez, string pKodGrupy, string pKodProduktu)
      {
        dsProduktyJez.CRMProduktyJez.Clear();
        CRMProduktyJez.DajWszystkoDlaGrupaProdukt(dsProduktyJez, pKodGrupy, pKodProduktu);
        return dsProduktyJez;
      }

      public CRMProduktyJez DodajJezyk(IWin32Window oknoRodzica)
      {
          FrmCRMProduktyJezDM frmProduktyJez = new FrmCRMProduktyJezDM(this.upr, this);
       
        return frmProduktyJez.Dodaj(oknoRodzica);
      }

      public CRMProduktyJez ModyfikujJez(CRMProduktyJez ent, IWin32Window oknoRodzica)
      {
          FrmCRMProduktyJezDM frmProduktyJez = new FrmCRMProduktyJezDM(this.upr, this);
        
          return frmProduktyJez.Modyfikuj(ent, oknoRodzica);
      }


   }
   
   
   
}
