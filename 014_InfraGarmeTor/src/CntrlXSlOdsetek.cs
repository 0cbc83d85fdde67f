/*
 * Entry point for the interest dictionary. It keeps the Uprawnienia it was built with and passes
 * them, together with itself, to each form it opens. FrmXSlOdsetek handles browsing and picking,
 * and FrmXSlOdsetekDM handles adding and editing. Those forms call back into GetData, DodajInt,
 * ModyfikujInt and Usun, which delegate straight to XSlOdsetek.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InfraExecutable("Infra", "Słownik odsetek")]
    [DbVersion(2, 57)]
    public class CntrlXSlOdsetek
    {

        private Uprawnienia upr;

        public CntrlXSlOdsetek(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlXSlOdsetek DajUchwyt(Uprawnienia upr) { return new CntrlXSlOdsetek(upr); }

        [InfraExecutable("Infra", "Słownik odsetek")]
        public void PokazSlownik()
        {
            // The using block disposes the modal form once ShowDialog returns.
            using (FrmXSlOdsetek frmXSlOdsetek = new FrmXSlOdsetek(upr, this))
                frmXSlOdsetek.ShowDialog();
            return;
        }

        public XSlOdsetek Szukaj(IWin32Window oknoRodzica)
        {
            FrmXSlOdsetek frmXSlOdsetek = new FrmXSlOdsetek(upr, this);
            return frmXSlOdsetek.Szukaj(oknoRodzica); 
        }

        internal DSXSlOdsetek GetData(DSXSlOdsetek ds)
        {
            // Clearing first makes each call reload the dataset instead of adding rows to earlier
            // results; the as cast yields null if the filled DataSet is not a DSXSlOdsetek.
            ds.Clear();
            return XSlOdsetek.DajWszystkoFrmXSlOdsetek(ds) as DSXSlOdsetek; ;
        }

        internal void DodajInt(XSlOdsetek ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(XSlOdsetek ent)
        {
            ent.Update();
        }

        internal XSlOdsetek Dodaj(IWin32Window oknoRodzica)
        {
            FrmXSlOdsetekDM frmXSlOdsetekDM = new FrmXSlOdsetekDM(upr, this);
            return frmXSlOdsetekDM.Dodaj(oknoRodzica);
        }

        internal XSlOdsetek Modyfikuj(XSlOdsetek ent, IWin32Window oknoRodzica)
        {
            FrmXSlOdsetekDM frmXSlOdsetekDM = new FrmXSlOdsetekDM(upr, this);
            return frmXSlOdsetekDM.Modyfikuj(ent, oknoRodzica);
        }

        internal void Usun(XSlOdsetek ent)
        {
            ent.Usun();
        }
    }
}
