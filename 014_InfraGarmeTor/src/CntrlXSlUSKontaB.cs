/*
 * Connects the bank-account dictionary forms to the XSlUSKontaB entity. It keeps the permissions
 * object it was built with and passes it, along with itself, to each form it opens, so the forms
 * can call back into GetData, IntDodaj, IntModyfikuj and Usun. Those methods only hand the work to
 * the matching entity methods. DajNumerKontaDlaUS loads the accounts for a single tax office and
 * reads its first row.
 */
using Infra.Helpers;
using System.Windows.Forms;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace  Infra.GarmeTor
{ [DbVersion(1, 14)]
  internal class CntrlXSlUSKontaB
{
   Uprawnienia upr;
   public CntrlXSlUSKontaB(Uprawnienia upr)
    {
        this.upr = upr;
    }
    public static CntrlXSlUSKontaB DajUchwyt(Uprawnienia upr)
    {
        return new CntrlXSlUSKontaB(upr);
    }
    public FrmXSlUSKontaB PokazSlownik(BindingSource dataSource, DataSet dataSet,
        bool przyciski,BindingSource urzedy)
    {
        return new FrmXSlUSKontaB(upr, this, dataSource, dataSet, przyciski, urzedy);
    }

    internal DataSet GetData( DataSet ds)
    {
       // The table is cleared before GetAll fills it, so reloading does not add the same rows
       // twice. The DataSet must already contain a table with this name.
       ds.Tables["XSlUSKontaB"].Clear();
       XSlUSKontaB.GetAll(ds);
      return ds;
    }
 
   internal void IntModyfikuj(XSlUSKontaB ent, string staryNrKonta, string staryBank)
    {
        ent.Update(staryNrKonta, staryBank);
        return;
    }

    internal void IntDodaj(XSlUSKontaB ent)
    {
        ent.Dopisz();
        return;
    }
     internal void Usun(XSlUSKontaB ent)
    {
        ent.Usun();
        return;
    }


    public XSlUSKontaB Dodaj(string kodUS, IWin32Window oknoRodzica)
    {
      // The tax office is looked up from the code before the add dialog is built. The dialog
      // returns the new entity, or whatever Dodaj returns if the user cancels.
      FrmXSlUSKontaBDM fkonta=new FrmXSlUSKontaBDM(upr, this,TaxOffice.GetByNumber(kodUS));
      return fkonta.Dodaj(oknoRodzica);
    }
    public XSlUSKontaB Modyfikuj(XSlUSKontaB ent, string kodUS, IWin32Window oknoRodzica)
    {
        FrmXSlUSKontaBDM fkonta = new FrmXSlUSKontaBDM(upr, this, TaxOffice.GetByNumber(kodUS));
        return fkonta.ShowEditDialog(ent, oknoRodzica);
    }


    public string DajNumerKontaDlaUS(string nrUS)
    {   DSXSlUSKontaB ds=new DSXSlUSKontaB();
        XSlUSKontaB.GetAllForTaxOffice(ds, nrUS);
        // If the office has several rows, only the first one counts. If it has none, the method
        // returns an empty string rather than null.
        if (ds.XSlUSKontaB.Rows.Count > 0)
        {
            return ds.XSlUSKontaB[0].NrBanku;        
        }
        return "";
    }
  
  
}}
