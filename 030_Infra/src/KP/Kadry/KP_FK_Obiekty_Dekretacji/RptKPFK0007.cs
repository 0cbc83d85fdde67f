/*
 * Prints a bound data set with preview by handing one of two detail reports, plus a selection
 * report, to the FrmWydruk print form. DrukujZPodgladem picks the detail report by its flag, binds
 * it to the given BindingSource and stores the caller's text. When the selection report starts,
 * its handler copies that text into the txtRaportWyboru field.
 */
using System;
using System.Windows.Forms;
using Wydruki;
using System.Collections.Generic;
using Wydruki.Prezentacja;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    public partial class RptKPFK0007 : Form
    {
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Written by each print call and read by the StartReport handler, so it must be set before
        /// FrmWydruk is created.
        /// </summary>
        string txtNrDok_Data = "";
        public RptKPFK0007(Infra.Bezpieczenstwo.Uprawnienia up)
        {
            InitializeComponent();
            upr = up;
        }

        public void DrukujZPodgladem(BindingSource bds, string txtNr_Data, string symbolW, IWin32Window oknoRodzica, bool czyZbiorczyMc = false)
        {
            C1.Win.C1Report.C1Report naglowekr = null;
            C1.Win.C1Report.C1Report detaler = null;

            // With the default false, repDetale is used; true switches to repDetale56.
            if (!czyZbiorczyMc)
            {
                detaler = this.repDetale;
            }
            else
            {
                detaler = this.repDetale56;
            }

            C1.Win.C1Report.C1Report raportWyboru = this.repRaportWyboru;

            txtNrDok_Data = txtNr_Data;

            detaler.DataSource.RecordSource = null;
            detaler.DataSource.Recordset = bds;

            // The header report argument stays null.
            FrmWydruk fwd = new FrmWydruk(oknoRodzica, upr, "FENLANIX", symbolW, raportWyboru, null, naglowekr, null, detaler, null, bds, new Dictionary<string, string>(), new string[0]);
            if (fwd.Anuluj)
            {
                return;
            }
            fwd.PokazSlownik();
        }
        #region Pola Raportu

        #region REPORT WYBORU

        C1.Win.C1Report.Field PoleRaportWyboru
        {
            get { return this.repRaportWyboru.Fields["txtRaportWyboru"]; }
        }
        #endregion REPORT WYBORU
        #endregion Pola Raportu

        #region StartReport-y
        private void repRaportWyboru_StartReport(object sender, EventArgs e)
        {
            // Runs each time the selection report starts, so it shows the text from the latest
            // DrukujZPodgladem call.
            this.PoleRaportWyboru.Text = txtNrDok_Data;
        }
        #endregion StartReport-y
    }
}
