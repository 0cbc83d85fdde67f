/*
 * A controller for the "Grupy notatek" dictionary: it opens either the list form (modal or
 * modeless) or the add/edit form, and otherwise passes work straight to the XGrNotatek entity. It
 * passes its Uprawnienia and itself into each form it creates. The internal methods either reload
 * the data set or call Dopisz, Modyfikuj or Usun on a given entity.
 */
using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    [InfraExecutable("Infra", "Grupy notatek")]
    public class CntrlXGrNotatek
    {
        public Uprawnienia Permissions;
        public CntrlXGrNotatek(Uprawnienia upr)
        {
            this.Permissions = upr;
        }
        /// <summary>
        /// Each call builds a new controller, so no state is shared between handles beyond the
        /// Uprawnienia passed in.
        /// </summary>
        public static CntrlXGrNotatek GetHandle(Uprawnienia upr)
        {
            return new CntrlXGrNotatek(upr);
        }
        /// <summary>Uchwyt, po który sięga Infra.exe (MethodInvoker) przed wywołaniem funkcji menu.</summary>
        public static CntrlXGrNotatek DajUchwyt(Uprawnienia upr)
        {
            return GetHandle(upr);
        }
        [InfraExecutable("Infra", "Grupy notatek")]
        public void PokazSlownik()
        {
            PokazSlownik(true, null);
        }
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
       
            FrmXGrNotatek f= new FrmXGrNotatek(Permissions, this);
            // The modal form is disposed by the using block once ShowDialog returns. The modeless
            // form is left open and is not disposed here.
            if (modal)
                using (f) f.ShowDialog(oknoRodzica);
            else
                f.Show(oknoRodzica);
        }

        public XGrNotatek Search(IWin32Window oknoRodzica)
        {
            FrmXGrNotatek f = new FrmXGrNotatek(Permissions, this);
            // Returns whatever the form's Szukaj yields for the chosen group.
            return f.Szukaj(oknoRodzica);
        }

        internal void GetData(DSXGrNotatek ds)
        { ds.XGrNotatek.Clear(); XGrNotatek.DajWszystko(ds); }

        internal XGrNotatek Dopisz(IWin32Window oknoRodzica)
        {
            FrmXGrNotatekDM f = new FrmXGrNotatekDM(Permissions, this);
            return f.Dopisz(oknoRodzica);
        }

        internal void DopiszInt(XGrNotatek ent)
        {
            ent.Dopisz();
        }

        internal XGrNotatek Edit(XGrNotatek ent, IWin32Window oknoRodzica)
        {
            FrmXGrNotatekDM f = new FrmXGrNotatekDM(Permissions, this);
            return f.Modyfikuj(ent, oknoRodzica);
        }

        internal void EditInternal(XGrNotatek ent)
        {
            ent.Modyfikuj();
        }

        internal void Usun(XGrNotatek ent)
        {
            ent.Usun();
        }
    }
}
