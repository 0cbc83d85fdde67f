/*
 * Loads the registers of kind "KA" for the company period and narrows them to those the logged-in
 * operator may use, behind a permission-checked dialog. PokazSlownik checks the permission and
 * only then opens FrmParamZakEwid, handing it this controller. DajRejestry reads the period held
 * in okresO. It first drops rows whose RdRejestru is not "KA", then calls DajRejestryOperatora to
 * drop rows excluded by the operator's keys. If either pass leaves the table empty, it shows a
 * warning and returns false.
 */
using System;
using System.Collections.Generic;
using Infra.Bazy;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.NFK;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Kasa
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;

    [InfraExecutable("KA", "KONFIG")]
    [DbVersion(2, 84)]
    class CntrlParamZakEwid
    {
        /// <summary>
        /// Source of the permission checks and of the Login used to look up the operator's register
        /// keys.
        /// </summary>
        Uprawnienia upr;

        public XOkresy okresO;

        public bool tylkoWybranyRejestr = false;

        public string wybranyRejestr = "";

        public CntrlParamZakEwid(Uprawnienia pUpr)
        {
            upr = pUpr;
            // okresO.okresO is the period passed to every register and key lookup below.
            okresO = CntrlXOkresy.okresFirmy;
        }

        public static CntrlParamZakEwid DajUchwyt(Uprawnienia pUpr)
        {
            CntrlParamZakEwid x = new CntrlParamZakEwid(pUpr);
            return x;
        }

        [InfraExecutable("KA", "Kasa: Parametry zakresu ewidencji")]
        [InfraPerm("KA", "KONFIG", "PARAM")]
        public void PokazSlownik()
        {
            // Same application, module and function triple as the InfraPerm attribute above;
            // without it only the no-permission dialog appears.
            if (upr.CzyUprawniony("KA", "KONFIG", "PARAM"))
            {
                FrmParamZakEwid frm = new FrmParamZakEwid(upr, this);
                frm.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();

        }

        public bool DajRejestry(DataSet ds)
        {
            // The DataSet must already contain a table named "FKRejestry", or this throws
            // NullReferenceException; clearing first keeps repeated calls from piling up rows.
            ds.Tables["FKRejestry"].Clear();
            FKRejestry.DajWszystko(okresO.okresO, ds);
            // Walks backwards so removing row i never shifts a row not yet visited; with 3 rows,
            // removing index 2 leaves indexes 0 and 1 unchanged.
            for (int i = ds.Tables["FKRejestry"].Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = ds.Tables["FKRejestry"].Rows[i];
                if (dr["RdRejestru"].ToString() != "KA")
                {
                    ds.Tables["FKRejestry"].Rows.Remove(dr);
                    continue;
                }
            }
            // Two separate warnings tell the user whether the period has no "KA" registers at all
            // or only none this operator may use.
            if (ds.Tables["FKRejestry"].Rows.Count <= 0)
            {
                MessageBox.Show("W słowniku rejestrów brak pozycji dotyczących kasy dla wybranego okresu obrachunkowego", "Uzupełnij słownik rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;

            }
            // Runs only on a non-empty, already "KA"-filtered table, so the second check below
            // reflects operator filtering alone.
            DajRejestryOperatora(ds);
            if (ds.Tables["FKRejestry"].Rows.Count <= 0)
            {
                MessageBox.Show("W wybranym okresie obrachunkowym operator nie ma uprawnień do żadnego z rejestrów dotyczących kasy", "Uzupełnij słownik rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;

        }

        private void DajRejestryOperatora(DataSet ds)
        {

            for (int i = ds.Tables["FKRejestry"].Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = ds.Tables["FKRejestry"].Rows[i];
                // A register with no key entries at all for this login is kept; only registers
                // that have entries but lack the "20ZDOW(WPRD)" key are removed.
                if (FKZarzadzanieDowOperKlucze.CzyIstniejeRejestr(okresO.okresO, upr.Login, dr["SyRejestru"].ToString()))
                {
                    //Dokumenty
                    if (!FKZarzadzanieDowOperKlucze.CzyIstnieje(okresO.okresO, upr.Login, "20ZDOW(WPRD)", dr["SyRejestru"].ToString()))
                    {
                        ds.Tables["FKRejestry"].Rows.Remove(dr);
                        continue;
                    }
                }
            }

        }


    }
}
