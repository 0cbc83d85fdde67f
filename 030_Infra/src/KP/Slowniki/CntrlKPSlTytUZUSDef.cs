/*
 * Drives the screens for the ZUS title-definition dictionary. The add, change and delete actions
 * first check a KP/SLOWNIKI/SLTYTUZUSDEF permission, then show a dialog or confirmation, write
 * through KPSlTytUZUSDef and reload the bound dataset. Adding shows the edit dialog and saves
 * through KPSlTytUZUSDef_Zapisz. When the dialog reports algorithm number zero for a side, adding
 * also creates an algorithm-14 entry for the insured or the payer, using the weight the save
 * returned. The database handle is static and must be set through SetBaza, and the dataset must be
 * assigned through dsKPSLTYTUZUS before any action that refreshes it.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.KP.Utils;

namespace Infra.KP.Slowniki
{
    [InitDb]
    public class CntrlKPSlTytUZUSDef
    {
        private Uprawnienia upr;
        /// <summary>
        /// Shared by all instances; CntrlDopisz and CntrlZmien pass it on to KPAlgorytmy before
        /// opening the dialog.
        /// </summary>
        private static DostepBd baza;
        
        
        /// <summary>
        /// OdswiezDS replaces this dataset after every successful change, so callers should read it
        /// back through dsKPSLTYTUZUS rather than keep their own reference.
        /// </summary>
        private KPSLTYTUZUSDataSet ds;
        /// <summary>
        /// Set to false at the start of each save and to true only after a write, so CntrlDopisz
        /// can skip creating algorithms and refreshing when the save was refused.
        /// </summary>
        private bool zapisano;

        private CntrlKPSlTytUZUSDef(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Each call builds a new instance with its own dataset and save flag, so the dataset must
        /// be assigned on the same instance that runs the actions.
        /// </summary>
        public static CntrlKPSlTytUZUSDef DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKPSlTytUZUSDef(upr);
        }

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public KPSLTYTUZUSDataSet dsKPSLTYTUZUS
        {
            set { ds = value; }
            get { return ds; }
        }





        public void CntrlDopisz(string kodUB, KPSLTYTUZUSDataSet.KPSlTytUZUSDefRow row, IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("KP", "SLOWNIKI", "SLTYTUZUSDEF", "NOWY"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            KPAlgorytmy.SetBaza(baza);


            KPSlTytUZUSDef kpsl = new KPSlTytUZUSDef();
            kpsl.kodUbZUS = kodUB;
            // A new definition takes its day code from the selected row, or an empty code when no
            // row is selected.
            kpsl.kodDniUbezp = (row == null) ? "" : row.KodDniUbezp;
            // The proposed start date is the latest date already stored for this insurance code.
            kpsl.odDnia = this.DajMaxDate_Kod(kodUB);

            SLTytUZUSDefDopisz frm_KpslTytUZUSDefDopisz = new SLTytUZUSDefDopisz(this, TrybPracyDopiszModyfikujEnum.Dopisz, kpsl, upr);
            frm_KpslTytUZUSDefDopisz.f_Init = false;
            if (frm_KpslTytUZUSDefDopisz.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                kpsl = frm_KpslTytUZUSDefDopisz.Kpslstytuzusdef;
                string retWagaU = "";
                string retWagaP = "";
                // Passing false marks a new entry, so equal percentage codes open the share dialog
                // and can change the returned weights.
                this.KPSlTytUZUSDef_Zapisz(kpsl, out retWagaU, out retWagaP, false, oknoRodzica);
                if (!zapisano)
                    return;

               // A zero algorithm number from the dialog triggers creation of an algorithm-14
               // entry. retWagaU is "50,00" unless shares were entered in the share dialog.
               if (frm_KpslTytUZUSDefDopisz.nrAlgUB == 0)
               {
                    CntrlKPAlgorytmy cntrl = new CntrlKPAlgorytmy(upr);
                    cntrl.KPAlgorytm14_Dopisz(kpsl.kodSklUbezp, kpsl.kodProcSklUbezp, kpsl.kodDniUbezp, kpsl.kluczPodstawy, "Współczynnik obliczenia dla ubezpieczonego", retWagaU);
               }

                if (frm_KpslTytUZUSDefDopisz.nrAlgPL == 0)
                {
                    CntrlKPAlgorytmy cntrl = new CntrlKPAlgorytmy(upr);
                    cntrl.KPAlgorytm14_Dopisz(kpsl.kodSklPlatnik, kpsl.kodProcSklPlatnik, kpsl.kodDniUbezp, kpsl.kluczPodstawy, "Współczynnik obliczenia dla płatnika", retWagaP);
               }

                OdswiezDS();
            }
        }

        public void CntrlZmien(string kodUB, KPSLTYTUZUSDataSet.KPSlTytUZUSDefRow row, IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("KP", "SLOWNIKI", "SLTYTUZUSDEF", "ZMIANA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            KPAlgorytmy.SetBaza(baza);

            KPSlTytUZUSDef kpsl = KPSlTytUZUSDef.DataRow2KPSlTytUZUSDef(row);

            SLTytUZUSDefDopisz frm_KpslTytUZUSDefDopisz = new SLTytUZUSDefDopisz(this, TrybPracyDopiszModyfikujEnum.Modyfikuj, kpsl, upr);
            if (frm_KpslTytUZUSDefDopisz.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                kpsl = frm_KpslTytUZUSDefDopisz.Kpslstytuzusdef;
               string retWagaU = "";
                string retWagaP = "";
                // With modification set to true, the share dialog is skipped. The dataset is
                // refreshed even when the save was refused.
                this.KPSlTytUZUSDef_Zapisz(kpsl, out retWagaU, out retWagaP, true, oknoRodzica);

               OdswiezDS();
            }
        }

        /// <summary>
        /// usuwanie wpisu 
        /// </summary>
        public void CntrlUsun(string kodUB, KPSLTYTUZUSDataSet.KPSlTytUZUSDefRow row)
        {
            if (!upr.CzyUprawniony("KP", "SLOWNIKI", "SLTYTUZUSDEF", "USUN"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            KPSlTytUZUSDef kpsl = KPSlTytUZUSDef.DataRow2KPSlTytUZUSDef(row);

            // Null means the confirmation has no owner window.
            if (OknaDialogowe.Usunac(null) == DialogResult.Yes)
            {
                kpsl.Usun();
                OdswiezDS();
            }
        }

        /// <summary>
        /// Delegates generation of algorithm-14 entries for the code and change date, then reloads
        /// the dataset; no permission is checked here.
        /// </summary>
        internal void CntrlGeneruj(string kodUB, DateTime dataZmiany, IWin32Window oknoRodzica)
        {
            CntrlKPAlgorytmy cntrl = new CntrlKPAlgorytmy(upr);
            cntrl.KPAlgorytm14_Tworz(kodUB, dataZmiany, oknoRodzica);

            OdswiezDS();
        }





        public void KPSlTytUZUSDef_Zapisz(KPSlTytUZUSDef kpsl, out string retWagaU, out string retWagaP, bool modyfikacja, IWin32Window oknoRodzica)
        {
            // These defaults are returned whenever the share dialog is not shown or the save stops
            // early.
            retWagaU = "50,00";
            retWagaP = "50,00";
            zapisano = false;
            if (kpsl.kodSklPlatnik == "" && kpsl.kodSklUbezp == "")
            {
                OknaDialogowe.AsteriskSzablon("Nie wypełniono składek - zmiany nie zostaną zapisane");
                return;
            }
            // The share dialog appears only for new entries whose insured and payer percentage
            // codes match. For example, a share that ToString renders as "30,5" is returned as
            // "30.5".
            if (kpsl.kodProcSklUbezp == kpsl.kodProcSklPlatnik && !modyfikacja)
            {
                SLTytUzusDefWczytajUdzial frm_wczytaj = new SLTytUzusDefWczytajUdzial();
                if (frm_wczytaj.ShowDialog(oknoRodzica) == DialogResult.OK)
                {
                    retWagaU = frm_wczytaj.upu.ToString().Replace(',', '.');
                    retWagaP = frm_wczytaj.upp.ToString().Replace(',', '.');
                }
                else
                    return;
            }

            // The existing record is looked up by code, contribution type and start date. Value
            // throws InvalidOperationException when odDnia is null, so the date must be set before
            // saving.
            KPSlTytUZUSDef kpslOld = KPSlTytUZUSDef.DajObiekt(kpsl.kodUbZUS, kpsl.typSkladki, kpsl.odDnia.Value);
            if (kpslOld != null)
            {
                kpslOld.kluczPodstawy = kpsl.kluczPodstawy;
                kpslOld.kodProcSklUbezp = kpsl.kodProcSklUbezp;
                kpslOld.kodSklUbezp = kpsl.kodSklUbezp;
                kpslOld.kodProcSklPlatnik = kpsl.kodProcSklPlatnik;
                kpslOld.kodSklPlatnik = kpsl.kodSklPlatnik;
                kpslOld.kodDniUbezp = kpsl.kodDniUbezp;
                // The day code is copied to every definition with the same insurance code,
                // whatever its type or date. kpslOld is saved after this loop.
                var kpslstkw = KPSlTytUZUSDef.DajObiekty(kpsl.kodUbZUS);
                foreach (KPSlTytUZUSDef sk in kpslstkw)
                {
                    sk.kodDniUbezp = kpsl.kodDniUbezp;
                    sk.Modyfikuj();
                }
                kpslOld.Modyfikuj();
            }
            else kpsl.Dopisz();
            zapisano = true;
        }


        public void CntrlZmien(KPSlSklZUS kpslsklzus, IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("KP", "SLOWNIKI", "SLTYTUZUSDEF", "ZMIANA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
        }

        public void CntrlUsun(KPSlSklZUS kpslsklzus, object sender)
        {
            if (!upr.CzyUprawniony("KP", "SLOWNIKI", "SLTYTUZUSDEF", "USUN"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // A sender that is not a Form gives null, so the confirmation then has no owner.
            if (OknaDialogowe.Usunac(sender as Form) == DialogResult.Yes)
            {
                kpslsklzus.Usun();
                OdswiezDS();
            }
        }
               
        /// <summary>
        /// zwraca maksymalna date dla kodu ubezpieczenia UB
        /// </summary>
        public DateTime DajMaxDate_Kod(string kodUB)
        {
            DateTime res = KPSlTytUZUSDef.DajMaxData(kodUB);
            return res;
        }

        public DataTable DajTypyUb(string kodUB, DateTime dtZmiany)
        {
            // Passes 'U' together with the code and change date, and returns the resulting table
            // unchanged.
            DataTable dt = KPSlTypSkPl.DajTabeleBrakujacychDEF('U', kodUB, dtZmiany);
            return dt;
        }

        private void OdswiezDS()
        {
            // The table is emptied before the reload. A NullReferenceException follows if the
            // dataset was never assigned.
            ds.KPSlTytUZUSDef.Clear();
            this.ds = (KPSLTYTUZUSDataSet)KPSlTytUZUSDef.DajWszystko(ds);
        }

    }
}
