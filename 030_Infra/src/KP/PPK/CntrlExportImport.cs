/*
 * Opens the PPK export dialogs from the menu. Each action builds a CntrlPPK for the same
 * permissions object and shows a modal export form that is disposed when it closes. The enrolment
 * action first asks for the default PPK institution id and stops with an information message when
 * there is none. The contribution action opens its form without that check. The constructor works
 * out vOkresO from the period for today's date.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML;
using Infra.Standardy;
using Infra.GarmeTor;

namespace Infra.KP.PPK
{
    using XOkresy = Infra.GarmeTor.XOkresy;

    [InfraExecutable("Infra", "Eksport dokumentów PPK")]
    public class CntrlExportImport
    {
        #region Deklaracje

        /// <summary>
        /// Permissions given at construction and passed to every CntrlPPK and export form this
        /// class opens.
        /// </summary>
        private Uprawnienia upr;
        private ppk plikPPK;
        /// <summary>
        /// Filled once in the constructor from the period that XOkresy returns for today's date.
        /// </summary>
        private int vOkresO;
        private List<uczestnik> uczestnicy;

        public bool akceptacja;

        #endregion

        #region Konstruktor

        public CntrlExportImport(Uprawnienia upr)
        {
            this.upr = upr;
            var okres = XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            vOkresO = okres.okresO;
        }

        /// <summary>
        /// Returns a new instance on every call and caches nothing.
        /// </summary>
        public static CntrlExportImport DajUchwyt(Uprawnienia upr)
        {
            return new CntrlExportImport(upr);
        }

        #endregion

        #region Menu PPK

        /// <summary>
        /// Okna eksportu, które otwiera okno uczestników PPK: zdarzeń domyślnej instytucji PPK i składek.
        /// </summary>
        [InfraExecutable("FENLANIX", "Eksport dokumentów zgłoszeniowych PPK")]
        [InfraPerm("ZUS", "EKSPORT", "ZGLOSZENIA")]
        public void PPK_Zgloszenie()
        {
            CntrlPPK cntrl = CntrlPPK.DajUchwyt(upr);
            string idPPK = cntrl.DajDomyslneIdPPK();
            // A null id means no default institution exists, and the export form needs one.
            if (idPPK == null)
            {
                MessageBox.Show("Proszę dopisać instytucję PPK", "PPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (Infra.KP.PPK.ExportImport.FrmPPKExportZdarzen frm = new Infra.KP.PPK.ExportImport.FrmPPKExportZdarzen(upr, cntrl, idPPK))
            {
                frm.ShowDialog();
            }
        }

        [InfraExecutable("FENLANIX", "Eksport składek do PPK")]
        public void PPK_Skladki()
        {
            // Unlike PPK_Zgloszenie, this action opens its form without checking for a default
            // institution.
            using (Infra.KP.PPK.ExportImport.FrmPPKExportSkladek frm = new Infra.KP.PPK.ExportImport.FrmPPKExportSkladek(upr, CntrlPPK.DajUchwyt(upr)))
            {
                frm.ShowDialog();
            }
        }
        #endregion
    }
}
