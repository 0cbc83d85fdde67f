/*
 * Shows the rows of the XWalutyNominaly table for one currency symbol in an editable grid dialog.
 * The constructor stores the permissions object, controller and symbol. On Load the controller
 * fills the typed dataset for that symbol, and the binding source is pointed at it. Grid row
 * additions go straight into the typed table, stamped with the user's login and the current time.
 * PokazNominaly shows the form modally over a given owner.
 */
using System;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;


namespace Infra.GarmeTor
{
    public partial class FrmXWalutyNominaly : Form
    {
        #region Właściwości

        private CurrencyController cntrl;
        private Uprawnienia upr;

        public DSXWykazWalut DSet { get { return ds; } }

        /// <summary>
        /// Defaults to PLN, but the only constructor overwrites it with the passed symbol.
        /// </summary>
        private String sywal="PLN";

        #endregion

        internal FrmXWalutyNominaly(Uprawnienia upr, CurrencyController cntrl,string syWal)
        {
            InitializeComponent();

            this.cntrl = cntrl;
            this.upr = upr;

            this.sywal = syWal;
        }

        private void FrmXWalutyNominaly_Load(object sender, EventArgs e)
        {
                // The returned dataset replaces the field, so DSet exposes whatever the controller
                // returns.
                ds = cntrl.GetDataNominaly(ds, sywal);
                bds.DataSource = ds;
        }

        #region Metody

        internal DialogResult PokazNominaly(IWin32Window oknoRodzica)
        {
            // Returns OK when the user closes through button1, since its DialogResult is OK.
            return ShowDialog(oknoRodzica);
        }
        #endregion

        private void dgMain_AfterAddRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            
        }

        private void dgMain_TestujMozliwoscEdycjiDlaTabulacji(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
        }

        private void dgMain_BeforeAddRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Adds the new row directly to the typed table with nominal 0 and cancels the grid's
            // own add; a second add before the first 0 is changed breaks the (SyWaluty, Nominal)
            // key and is skipped.
            try
            {
                this.ds.XWalutyNominaly.AddXWalutyNominalyRow(sywal,0,upr.Login,DateTime.Now);
            }
            catch (System.Data.ConstraintException)
            {
            }
            e.Cancel = true;
        }
    }
}
