/*
 * A single interface gathers what the person editor's tab controllers need from the main
 * controller. It exposes the editor's and the selection's DataSets and the lookup controllers,
 * with methods to load and update them for a given XKOP. There is one Wywolanie call per tab, and
 * each takes the form that opens it.
 */
using System.Windows.Forms;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// The person register controller (CtrlXKOPEWOS) as its tab controllers, windows and selection
    /// windows see it: the operator, the register, the edited DataSet and the tab calls.
    /// </summary>
    public interface ICtrlXKOPEWOS : ICtrlKontekstowaXKOP, ICtrlKontekstowa, ICtrlWyborOsobXKOP
    {
        /// <summary>
        /// The editor's DataSet, which is kept apart from the selection DataSet behind
        /// WyborOsobDataSet.
        /// </summary>
        XKOPEWOSDataSet EWOSDataSet { get; }
        IWYBOROSOBDataSet WyborOsobDataSet { get; }
        Infra.GarmeTor.XNagObEw XKPNagObEw { get; }
        Infra.GarmeTor.CntrlXSODef RefCtrlXSODef { get; }
        Infra.GarmeTor.CntrlXSlowOperator RefCtrlXSlowOperator { get; }

        void WczytanieDanychXKOPEWOSDataSet();
        bool InicjowanieNrEwid_XKOP_KPKOP(XKOP xkop);
        void AktualizujWyborOsobDataSet(XKOP xkop);
        void AktualizujEWOSDataSet(XKOP xkop);

        void WywolanieXKOPEWOS_N(Form oknowywolujace);
        void WywolanieXKOPEWOS_PERSONAL(Form oknowywolujace);
        void WywolanieXKOPEWOS_KONTAKT(Form oknowywolujace);
        void WywolanieXKOPEWOS_KONTAB(Form oknowywolujace);
        void WywolanieXKOPEWOS_JEZYKI(Form oknoWywolujace);
        void WywolanieXKOPEWOS_INWAL(Form oknoWywolujace);
        void WywolanieXKOPEWOS_KURSY(Form oknoWywolujace);
        void WywolanieXKOPEWOS_UPRZAWOD(Form oknoWywolujace);
        void WywolanieXKOPEWOS_WYKSZT(Form oknoWywolujace);
        void WywolanieXKOPEWOS_OSOBISTE(Form oknoWywolujace);
        void WywolanieXKOPEWOS_RODZINA(Form oknoWywolujace);
        void WywolanieXKOPEWOS_OBCYPRAC(Form oknoWywolujace);
    }
}
