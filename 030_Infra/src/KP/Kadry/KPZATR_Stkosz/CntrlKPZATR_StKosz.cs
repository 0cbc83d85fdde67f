/*
 * Shows a form for assigning employment contracts to cost accounts and fills its dataset, gated by
 * the "KP/ZATR/KOSZTY" permission. The three public entry points differ only in the form mode and
 * in whether only rows missing an assignment are loaded. PokazSlownik stores the two filter flags
 * on this instance, and GetData reads them later when the form asks for data. GetData then removes
 * every row whose unit the current login may not edit.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor;

namespace Infra.KP.Kadry.KPZATR_Stkosz
{
    [InfraExecutable("Infra", "Przydział umów o pracę do konta kosztów")]
    public class CntrlKPZATR_StKosz
    {
        private Uprawnienia upr;
        /// <summary>
        /// Set by each PokazSlownik call, so a later GetData uses the flags of the last view opened
        /// through this instance.
        /// </summary>
        private bool tylkoBrakujace;
        private bool tylkoTypUmowy1;

        public bool TylkoBrakujace
        {
            get
            {
                return tylkoBrakujace;
            }
            set
            {
                tylkoBrakujace = value;
            }
        }


        public bool TylkoTypUmowy1
        {
            get
            {
                return tylkoTypUmowy1;
            }
            set
            {
                tylkoTypUmowy1 = value;
            }
        }


        public CntrlKPZATR_StKosz(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlKPZATR_StKosz DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKPZATR_StKosz(upr);
        }

        #region Funkcje

        [InfraExecutable("FENLANIX", "Przydział osób do kont i stanowisk kosztów - komu brak")]
        [InfraPerm("KP", "ZATR", "KOSZTY")]
        public void PokazSlownikBrakujace()
        {
            PokazSlownik(true, true, true, FrmKPZATR_StKosz.Tryb.BRAK, null);
        }




        [InfraExecutable("FENLANIX", "Przydział osób do kont i stanowisk kosztów")]
        [InfraPerm("KP", "ZATR", "KOSZTY")]
        public void PokazSlownikWszystkie()
        {
            PokazSlownik(true, false, true, FrmKPZATR_StKosz.Tryb.PODGLAD, null);
        }

        [InfraExecutable("FENLANIX", "Przydział osób do kont i stanowisk kosztów - wydruk")]
        [InfraPerm("KP", "ZATR", "KOSZTY")]
        public void PokazSlownikWszystkiwWydruk()
        {
            PokazSlownik(true, false, true, FrmKPZATR_StKosz.Tryb.WYDRUK, null);
        }

        /// <summary>
        /// The flags are stored before the permission check, so a refused call still changes them.
        /// </summary>
        public void PokazSlownik(bool modal, bool tylkoBrakujace, bool tylkoTypUmowy1, FrmKPZATR_StKosz.Tryb tryb, IWin32Window oknoRodzica)
        {
            TylkoBrakujace = tylkoBrakujace;
            TylkoTypUmowy1 = tylkoTypUmowy1;


        if(!upr.CzyUprawniony("KP", "ZATR", "KOSZTY"))
            {
                Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            Form frmWydruki = new FrmKPZATR_StKosz(upr, this, tryb);


            // A modal form is disposed here after it closes; a modeless form is left open and is
            // not disposed by this method.
            if (modal)
            {
                frmWydruki.ShowDialog(oknoRodzica);
                frmWydruki.Dispose();
            }
            else
            {
                frmWydruki.Show(oknoRodzica);
            }
        }



        internal DSKPZATR_StKosz GetData(DSKPZATR_StKosz ds, DateTime dataZmiany, bool wszystkie)
        {
            // Clearing first keeps repeated loads from adding rows on top of earlier ones.
            ds.KPKUPiCStKosz.Clear();
            KPKUPiCStKosz.DajUmowySTKosz(ds, dataZmiany, TylkoTypUmowy1, TylkoBrakujace, wszystkie);

            CntrlXSlowOperator kon = new CntrlXSlowOperator(upr);


            // Runs backwards because removing a row shifts later indexes: with 5 rows, removing
            // index 2 moves the old index 3 into slot 2, which a forward loop would skip.
            for (int i = ds.KPKUPiCStKosz.Rows.Count - 1; i >= 0; i--)
            {
                DSKPZATR_StKosz.KPKUPiCStKoszRow wz = ds.KPKUPiCStKosz.Rows[i] as DSKPZATR_StKosz.KPKUPiCStKoszRow;
                // A row is kept only when the operator check grants "Edycja" on the row's Komorka
                // to the current login.
                if (!kon.CzyUprawniony("XSK", upr.Login, "Edycja", wz.Komorka))
                {
                    ds.KPKUPiCStKosz.Rows.Remove(wz);
                }
            }


            // The dataset passed in is changed in place and returned.
            return ds;

        }


        #endregion
    }
}
