/*
 * Two controllers that keep the Uprawnienia passed to their constructor. The first loads a class
 * from kpnet.dll in the application's base directory, builds it with those permissions and calls
 * one of its methods by name. The second opens an accounting period. It sets the period's XAD
 * module record to open, carries over the predecessor's global parameters that the period lacks,
 * and then has a form copy a fixed set of tables from the predecessor into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using System.Reflection;
using Infra.XOkresy;
using Infra.GarmeTor.OkresyObrachunkowe.KlasyUlotne;


namespace Infra.GarmeTor.Refleksja
    {

    public class CntrlRefleksjaFENLANIX
        {
        /// <summary>
        /// Passed unchanged to the constructor of every object built by reflection.
        /// </summary>
        private Uprawnienia upr;

        public CntrlRefleksjaFENLANIX(Uprawnienia upr)
            {this.upr = upr;}

        public void WyslijDaneDoEInfra(Infra.Standardy.IRaportPostepu reporter)
            {
            try
                {this.WywolajMetode("Infra.KP.Eksport.EInfra.Logika.CntrlEInfra", "WyslijDane", new object[] { reporter }); }
            catch(TargetInvocationException et)
                {throw et.InnerException;}
            }

        private void WywolajMetode(string klasa, string nazwaMetody, params object[] parametry)
            {
            Type type = System.Reflection.Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType(klasa);
            // The target class needs a public constructor whose only parameter is Uprawnienia, and
            // a new instance is built on each call.
            System.Reflection.ConstructorInfo ci = type.GetConstructor(new Type[] { typeof(Uprawnienia) });
            // The overload is chosen by the runtime types of the arguments, which requires every
            // argument to be non-null because GetType is called on each.
            MethodInfo mi = type.GetMethod(nazwaMetody, parametry.Select(p => p.GetType()).ToArray());
            object obj = ci.Invoke(new object[] { upr });
            mi.Invoke(obj, parametry);
            }
        }

    }


namespace Infra.GarmeTor.OkresyObrachunkowe
  {
  public class CntrlOkresyObrachunkowe
    {
    private Uprawnienia upr;

    public CntrlOkresyObrachunkowe(Uprawnienia upr)
      {this.upr = upr;}

    /// <summary>
    /// Returns a new controller on every call, so instances share no state.
    /// </summary>
    public static CntrlOkresyObrachunkowe DajUchwyt(Uprawnienia upr)
      {return new CntrlOkresyObrachunkowe(upr);}
 

    public void OtworzOkres(int okres, System.Windows.Forms.IWin32Window oknoRodzica)
      {
      Infra.GarmeTor.OkresyObrachunkowe.DSOtwarciexsd oDSOtwarciexsd = new Infra.GarmeTor.OkresyObrachunkowe.DSOtwarciexsd();
      int poprzednikOkres=-1;
      // A null result, meaning no predecessor, leaves -1, which skips
      // carrying global settings forward.
      var poprzednik = XOkresy.DajPoprzedniOkresO(okres);
      if (poprzednik != null)
        {poprzednikOkres = poprzednik.Value;}
      XOkresy oOkres =XOkresy.DajXOkres(okres);

      // If an XAD record exists for the period, it is reopened and stamped with the current
      // operator and time. Otherwise a record is inserted with status "O" and its year and month
      // taken from the period's start date.
      if (XOkresyModuly.CzyIstnieje("XAD", okres))
        {
        XOkresyModuly o = XOkresyModuly.DajOkres(okres,"XAD");
        o.operOtw = upr.Login;
        o.dataOtw = DateTime.Now;
        o.oper = upr.Login;
        o.dataCzas = DateTime.Now;
        o.status = "O";
        o.Modyfikuj(upr);
        }
      else
        {XOkresyModuly oOkresyModuly = new XOkresyModuly("XAD", okres, oOkres.dataOd.Year, oOkres.dataOd.Month, "O", upr.Login, DateTime.Now,XOkresyModuly.NullData,"", XOkresyModuly.NullData,"", XOkresyModuly.NullData, upr.Login, DateTime.Now);
          oOkresyModuly.DopiszOtworz(upr);
          }


      if (poprzednikOkres >= 0)
         {


        XParGlob.DajWszystkoOkresO(poprzednikOkres, oDSOtwarciexsd);
        foreach (DSOtwarciexsd.XParGlobRow rw in oDSOtwarciexsd.XParGlob.Rows)
          {
          XParGlob p = XParGlob.DataRow2XParGlob(rw);
          // Parameters already defined for the new period are left as they are, so repeating the
          // opening adds no duplicates.
          if (!XParGlob.CzyIstnieje(okres, p.syParam))
            {
            p.okresO = okres;
            p.dataCzas = DateTime.Now;
            p.oper = upr.Login;
            p.Dopisz();
            }
          }
         }

       // This runs after the parameter copy. For period 0 with no predecessor (-1 becomes 1), no
       // parameters are copied, but the tables are still copied from period 1.
       if (okres == 0 && poprzednikOkres == -1)
        {poprzednikOkres = 1;}

       if (poprzednikOkres >= 0)
         {
        using (FrmGarmeTorOkresyModulyKopiowanieTabel frm=new FrmGarmeTorOkresyModulyKopiowanieTabel(this))
          {
          List<GarmeTorTabelaDoKopiowania> tlDoKopiowania = new List<GarmeTorTabelaDoKopiowania>();
          tlDoKopiowania.Add(new GarmeTorTabelaDoKopiowania("XFirmaCechy",upr));
          tlDoKopiowania.Add(new GarmeTorTabelaDoKopiowania("XFirmaCechyKoresp",upr));
          tlDoKopiowania.Add(new GarmeTorTabelaDoKopiowania("XFirmaCechyLogo",upr));
          tlDoKopiowania.Add(new GarmeTorTabelaDoKopiowania("XMPK", upr));
          tlDoKopiowania.Add(new GarmeTorTabelaDoKopiowania("XParDok",upr));
          tlDoKopiowania.Add(new GarmeTorTabelaDoKopiowania("XZaklady",upr));
          tlDoKopiowania.Add(new GarmeTorTabelaDoKopiowania("XStanKosz",upr));
          tlDoKopiowania.Add(new GarmeTorTabelaDoKopiowania("XTabVat",upr));
          tlDoKopiowania.Add(new GarmeTorTabelaDoKopiowania("FKZrodloDanych",upr));
          tlDoKopiowania.Add(new GarmeTorTabelaDoKopiowania("Dane instalacyjne", upr));

          // The ten listed tables go in the first array, and the other two arrays are empty. The
          // form is disposed as soon as the copy returns.
          frm.KopiujTabele(tlDoKopiowania.ToArray(), new GarmeTorTabelaDoKopiowania[] { }, new GarmeTorTabelaDoKopiowania[] { }, okres, poprzednikOkres, oknoRodzica);
          }
        }
      }


    }

  }
