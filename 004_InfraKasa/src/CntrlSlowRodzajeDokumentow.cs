/*
 * Drives the dialogs for document kinds and prepares their grid data. The dialogs receive this
 * controller, so fields such as syRejestru and edycja, set before ShowDialog, are shared with
 * them. DajDaneDoGrida loads the general dictionary, then the period entries for every register,
 * or for syRejestru when it is set. It turns codes into display text, copies register,
 * own-numbering and schema name from each matching period entry, and removes general rows that
 * have none. DajRejestry reuses CntrlParamZakEwid's register filtering.
 */
using Infra.Bazy;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.NFK;
using System.Windows.Forms;
using Infra.Wydruki;
using System.Drawing.Printing;
using Infra.Wydruki.Grafika;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Kasa
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;

    [InfraExecutable("KA", "KONFIG")]
    [DbVersion(2, 84)]
    class CntrlSlowRodzajeDokumentow
    {
        Uprawnienia upr;

        public XOkresy okresO;

        /// <summary>
        /// Null means all registers; once set it selects the register-specific loads and lookups in
        /// DajDaneDoGrida.
        /// </summary>
        public string syRejestru;

        public bool edycja;

        public FKRejestry fkRejestr;

        public string syRodzDok;

        public bool bezEdycji;

        /// <summary>
        /// Wyswietlane sa tylko operacje dla wybranego rejestru
        /// </summary>
        public bool tylkoWybranyRejestr = false;

        /// <summary>
        /// Symbol rejestru dla ktorego maja byc wyswietlane operacje
        /// </summary>
        public string wybranyRejestr = "";

        public CntrlSlowRodzajeDokumentow(Uprawnienia pUpr)
        {
            upr = pUpr;
            okresO = CntrlXOkresy.okresFirmy;
        }

        public static CntrlSlowRodzajeDokumentow DajUchwyt(Uprawnienia pUpr)
        {
            CntrlSlowRodzajeDokumentow x = new CntrlSlowRodzajeDokumentow(pUpr);
            return x;
        }

        [InfraExecutable("KA", "Kasa: Slownik rodzajów dokumentów")]
        [InfraPerm("KA", "KONFIG", "DOKUM")]
        public void PokazSlownik()
        {
            // Requires KA/KONFIG/DOKUM; on refusal only the no-permission dialog is shown.
            if (upr.CzyUprawniony("KA", "KONFIG", "DOKUM"))
            {
                using (FrmSlowRodzDok frm = new FrmSlowRodzDok(upr, this))
                    frm.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();

        }

        /// <summary>
        /// Needs the extra EDYCJA permission. Returns false only when the dialog closed with OK,
        /// and true when it was cancelled or permission was refused.
        /// </summary>
        public bool PokazSlownikDM(bool edycja)
        {
            if (upr.CzyUprawniony("KA", "KONFIG", "DOKUM", "EDYCJA"))
            {
                // Stored before the form is built, because the form receives this controller and
                // can read the flag from it.
                this.edycja = edycja;
                using (FrmSlowRodzDokDM frm = new FrmSlowRodzDokDM(upr, this))
                    return frm.ShowDialog() != DialogResult.OK;
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            return true;
        }

        public void PokazSlownik(string pSyRejestru, IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("KA", "KONFIG", "DOKUM"))
            {
                // syRejestru stays set after the dialog closes, so later DajDaneDoGrida calls on
                // this instance remain limited to that register.
                syRejestru = pSyRejestru;
                using (FrmSlowRodzDok frm = new FrmSlowRodzDok(upr, this))
                    frm.ShowDialog(oknoRodzica);
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }


        public bool DajRejestry(DataSet ds)
        {
            // Uses a fresh CntrlParamZakEwid with the same permissions, so it reads
            // CntrlXOkresy.okresFirmy rather than this instance's okresO.
            CntrlParamZakEwid cntrlPZ = new CntrlParamZakEwid(upr);
            if (!cntrlPZ.DajRejestry(ds))
            {
                return false;
            }
            return true;
        }

        public void DajDaneDoGrida(DSSlowRodzDokum ds)
        {
            // Both tables are cleared so reloading neither duplicates rows nor keeps entries from
            // a previous register choice.
            ds.KASARodzajeDok.Clear();
            ds.KASASlowRodzajeDok.Clear();

            //Ladujemy slownik ogolny
            KASASlowRodzajeDok.DajWszystko(ds);

            //Ladujemy stan slownika dla okresu
            if (syRejestru == null)
            {
                KASARodzajeDok.DajWszystko(okresO.okresO, ds);
            }
            else
            {
                KASARodzajeDok.DajWszystko(okresO.okresO, syRejestru, ds);
            }
            
            //Wyswetlamy poszczegolne pozycje zgodnie z KASASlowRodzajeDok
            for (int i = ds.KASASlowRodzajeDok.Rows.Count - 1; i >= 0; i--)
            {
                DSSlowRodzDokum.KASASlowRodzajeDokRow sr = (DSSlowRodzDokum.KASASlowRodzajeDokRow)ds.KASASlowRodzajeDok.Rows[i];
                // Overwrites the code in place with display text. "P" becomes "Przychód", and any
                // other value becomes "Rozchód"; for ZakresNalZob, "Z" and "N" map to their labels
                // and anything else, including "", becomes "Wszystkie".
                sr.Dzialanie = sr.Dzialanie == "P" ? "Przychód" : "Rozchód";
                sr.ZakresNalZob = sr.ZakresNalZob == "Z" ? "Zobowiązania" : (sr.ZakresNalZob == "N" ? "Należności" : "Wszystkie");
                //Wybieramy pozycje dla okresu
                KASARodzajeDok kr = null;
                if (syRejestru == null)
                {
                    kr = KASARodzajeDok.DajObiekt(okresO.okresO, sr.SyRodzDokumentu);
                }
                else
                {
                    kr = KASARodzajeDok.DajObiekt(okresO.okresO, syRejestru, sr.SyRodzDokumentu);
                }
                if (kr != null)
                {
                    sr.SyRejestru = kr.syRejestru;
                    // numeracjaWlasna must have a value, or .Value throws
                    // InvalidOperationException.
                    sr.NumeracjaWlasna = kr.numeracjaWlasna.Value;
                    // The grid's SySchematu column ends up holding the schema's name, or "" when
                    // the schema is not found in the period.
                    FKSchematyWykaz sch = FKSchematyWykaz.DajObiekt(okresO.okresO, kr.sySchematu);
                    if (sch != null)
                    {
                        sr.SySchematu = sch.nzSchematu;
                    }
                    else
                    {
                        sr.SySchematu = "";
                    }
                }
                else
                {
                    // The grid therefore lists only kinds configured for the period, and for
                    // syRejestru when it is set.
                    ds.KASASlowRodzajeDok.RemoveKASASlowRodzajeDokRow(sr);
                }
            }
        }

        public void DajFKSchematy(DSSlowRodzDokum ds)
        {
            ds.FKSchematyWykaz.Clear();
            // Clears first so repeated loads do not duplicate the list of schemas for register
            // kind "KA".
            FKSchematyWykaz.DajWszystkoOkresORdRejestru(ds, "KA");
        }



    }
}
