/*
 * Maintains a dictionary of contribution rows keyed by insured code, status, contribution type and
 * change date, each carrying an insured-obligation flag and a payer-obligation flag.
 * KPSLSKLZUS_Gen seeds a fixed set of seven types for a code and status. The dialog-driven add,
 * change and delete actions check permissions first, then save through the same upsert and reload
 * the dataset. A static helper resolves both flags for one contract, preferring a per-contract
 * record over the dictionary. The dataset must be assigned through dsKPSLTYTUZUS before any add,
 * change or delete, because the refresh clears it.
 */
using System;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.Formy;
using System.Windows.Forms;
using System.Data;
using Infralib.RK2Excel;
using C1.C1Excel;
using Narzedzia;

namespace Infra.KP.Slowniki
{
    [InitDb]
    public class CntrlKPSlSklZUS
    {
        /// <summary>
        /// Used for permission checks and as the login stamped on newly created rows.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Shared by every instance and assigned only through SetBaza.
        /// </summary>
        static DostepBd baza;

        KPSLTYTUZUSDataSet ds;

        public CntrlKPSlSklZUS(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Returns a fresh controller on each call; no instance is cached.
        /// </summary>
        public static CntrlKPSlSklZUS DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKPSlSklZUS(upr);
        }

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public KPSLTYTUZUSDataSet dsKPSLTYTUZUS
        {
            get { return ds; }
            set { ds = value; }
        }

        /// <summary>
        /// Does nothing when any row already exists for the code and status. Status 'P' picks one
        /// of three flag sets by code prefix. Status 'O' uses the default set unless the code
        /// starts with "01". Any other status writes nothing. Flags are passed as insured, then
        /// payer. For example, "0110" with 'P' gives OC the flags 'O' and 'N'.
        /// </summary>
        public void KPSLSKLZUS_Gen(string parKodU, char parStatus, DateTime parOdDnia)
        {
            if (KPSlSklZUS.CzyIstnieje(parKodU, parStatus))
            {
                return;
            }

            // The "0" test runs first, so a code such as "012" takes the first branch and never
            // reaches the "12" branch.
            if (parStatus == 'P')
            {
                if (parKodU.StartsWith("0"))
                {
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OE", 'O', 'O');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OR", 'O', 'O');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OC", 'O', 'N');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OW", 'N', 'O');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OZ", 'O', 'N');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "O1", 'O', 'O');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "O2", 'O', 'O');
                }
                else if (parKodU.StartsWith("12"))
                {
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OE", 'N', 'O');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OR", 'N', 'O');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OC", 'N', 'N');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OW", 'N', 'N');
                    // Here parKodU already starts with "12", so the payer flag resolves to 'N'.
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OZ", 'N', parKodU.StartsWith("12") ? 'N' : 'O');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "O1", 'N', 'N');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "O2", 'N', 'N');
                }
                else
                {
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OE", 'D', 'D');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OR", 'D', 'D');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OC", 'N', 'N');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OW", 'N', 'N');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OZ", 'O', 'N');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "O1", 'O', 'O');
                    KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "O2", 'O', 'O');
                }
            }
            else if (parStatus == 'O' && !parKodU.StartsWith("01"))
            {
                KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OE", 'D', 'D');
                KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OR", 'D', 'D');
                KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OC", 'N', 'N');
                KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OW", 'N', 'N');
                KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "OZ", 'O', 'N');
                KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "O1", 'O', 'O');
                KPSLSKLZUS_GenTyp(parKodU, parStatus, parOdDnia, "O2", 'O', 'O');
            }
        }

        /// <summary>
        /// Upserts one row. An exact lookup on code, status, type and date decides between
        /// inserting, stamped with the login and today's date, and updating only the two flags. The
        /// constructor takes the payer flag before the insured flag.
        /// </summary>
        private void KPSLSKLZUS_GenTyp(string parKodU, char parStatus, DateTime parOdDnia, string parTyp,
            char parObU, char parObPl)
        {
            var kpslsklzus = KPSlSklZUS.DajObiekt(parKodU, parStatus, parTyp, parOdDnia);
            if (kpslsklzus == null)
            {
                kpslsklzus = new KPSlSklZUS(parKodU, parStatus, parTyp, parOdDnia, parObPl, parObU, upr.Login, DateTime.Today);
                kpslsklzus.Dopisz();
            }
            else
            {
                kpslsklzus.obowUbezp = parObU;
                kpslsklzus.obowPlatnik = parObPl;
                kpslsklzus.Modyfikuj();
            }
        }

        /// <summary>
        /// The dialog must fill status, change date and both flags, because .Value on an empty
        /// nullable throws. An existing row with the same key is updated, not duplicated.
        /// </summary>
        public void CntrlDopisz(string kodUB, IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("KP", "SLOWNIKI", "SLSKLZUS", "NOWY"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            KPSlSklZUS kpslsklzus = new KPSlSklZUS();
            kpslsklzus.kodUbZUS = kodUB;

            SLSklZUSDopisz forma = new SLSklZUSDopisz(this, Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyDopiszModyfikujEnum.Dopisz, kpslsklzus);
            if (forma.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                kpslsklzus = forma.Kpslsklzus;
                this.KPSLSKLZUS_GenTyp(kpslsklzus.kodUbZUS, kpslsklzus.statusUb.Value, kpslsklzus.dataZmiany.Value, kpslsklzus.typSkladki,
                    kpslsklzus.obowUbezp.Value, kpslsklzus.obowPlatnik.Value);
                OdswiezDS();
            }
        }

        /// <summary>
        /// The save looks rows up by the values as edited. If status, type or date change in the
        /// dialog, a new row is written and the original row stays.
        /// </summary>
        public void CntrlZmien(KPSlSklZUS kpslsklzus, IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("KP", "SLOWNIKI", "SLSKLZUS", "ZMIANA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            SLSklZUSDopisz forma = new SLSklZUSDopisz(this, Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyDopiszModyfikujEnum.Modyfikuj, kpslsklzus);
            if (forma.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                kpslsklzus = forma.Kpslsklzus;
                this.KPSLSKLZUS_GenTyp(kpslsklzus.kodUbZUS, kpslsklzus.statusUb.Value, kpslsklzus.dataZmiany.Value, kpslsklzus.typSkladki,
                    kpslsklzus.obowUbezp.Value, kpslsklzus.obowPlatnik.Value);
                OdswiezDS();
            }
        }

        /// <summary>
        /// sender is cast with as, so a non-Form sender reaches the confirmation as null. The row
        /// is removed only on a Yes answer.
        /// </summary>
        public void CntrlUsun(KPSlSklZUS kpslsklzus, object sender)
        {
            if (!upr.CzyUprawniony("KP", "SLOWNIKI", "SLSKLZUS", "USUN"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            if (OknaDialogowe.Usunac(sender as Form) == DialogResult.Yes)
            {
                kpslsklzus.Usun();
                OdswiezDS();
            }
        }

        public DateTime DajMaxDate_Kod_Status(string kodUB, char statusUB)
        {
            DateTime maxDate = KPSlSklZUS.DajMaxData(kodUB, statusUB);
            return maxDate;
        }

        /// <summary>
        /// Forwards the code, status and date with the fixed kind 'U' and returns the table that
        /// KPSlTypSkPl builds.
        /// </summary>
        public DataTable DajTypyUb(string kodUB, char statusUB, DateTime dtZmiany)
        {
            return Infra.GarmeTor.KPSlTypSkPl.DajTabeleBrakujacych('U', kodUB, statusUB, dtZmiany);
        }

        /// <summary>
        /// Empties the bound table, then lets DajWszystko refill it. The result is cast back and
        /// replaces ds.
        /// </summary>
        private void OdswiezDS()
        {
            ds.KPSlSklZUS.Clear();
            ds = (KPSLTYTUZUSDataSet)(object)KPSlSklZUS.DajWszystko(ds);
        }

        public KPSlSklZUS ZnajdzObiekt(string kodUbZus, string typSkladki, DateTime dataZmiany)
        {
            return KPSlSklZUS.DajDowolnyObiekt(kodUbZus, typSkladki, dataZmiany);
        }

        /// <summary>
        /// Only the first character of parTypUmowy and parStatusUb is used, so either string being
        /// empty throws. parOkresOd reaches only the per-contract lookup. Returns true when at
        /// least one flag is not 'N'. For example, a contract record with 'N' and 'O' returns true.
        /// </summary>
        public static bool KPSLSklZUS_JakiObUb(
            int parNrEwid, string parTypUmowy, string parNrUmowy, string parKodUbZus, DateTime parOkresOd, string parStatusUb, string parTypSkl, DateTime parData,
            out char retObU, out char retObPl
            )
        {
            // These defaults stand when neither lookup finds a row, giving a false result.
            retObU = 'N';
            retObPl = 'N';

            var kpkupiczus = KPKUPiCSklZUS.DajObiekt_EksportZus(parNrEwid, parTypUmowy[0], parNrUmowy, parKodUbZus, parOkresOd, parTypSkl, parData);

            if (kpkupiczus != null)
            {
                retObU = kpkupiczus.obowUbezp.Value;
                retObPl = kpkupiczus.obowPlatnik.Value;
            }
            else
            {
                // Falls back to the dictionary row chosen by DajObiektDataZmianyMax for the code,
                // status, type and parData.
                var kpkslsklzus = KPSlSklZUS.DajObiektDataZmianyMax(parKodUbZus, parStatusUb[0], parTypSkl, parData);

                if (kpkslsklzus != null)
                {
                    retObU = kpkslsklzus.obowUbezp.Value;
                    retObPl = kpkslsklzus.obowPlatnik.Value;
                }
            }

            return !(retObU == 'N' && retObPl == 'N');
        }
    }
}
