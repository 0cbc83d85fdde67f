/*
 * Gates the rodzaj asortymentu dictionary behind the EM/SLOW/ROASORT permission and passes the
 * work on to forms and entity methods. PokazSlownik and Szukaj check the permission, take the
 * period from CntrlXOkresy.okresFirmy and the XNagObEw header for SySlow, then open FrmEMRoAsort.
 * That form calls back into the internal methods here to load data, get the dictionary name, and
 * add, modify or delete records. Dodaj and Modyfikuj open FrmEMRoAsortDM, while DodajInt,
 * ModyfikujInt and Usun call the entity's own Dopisz, Modyfikuj and Usun.
 */
namespace Infra.NEM
{
    using System.Windows.Forms;

    using Infra.Bezpieczenstwo;
    using Infra.BazaV;
    using Infra.McAPI;
    using Infra.Standardy;
    using Infra.Raporty;
    using Infra.GarmeTor;
    using Infra.Formy;
    using Infra.Narzedzia;
    using Infra.Konwersje;

    [InfraExecutable("Infra", "Słownik rodzajów asortymentów")]
    [DbVersion(1, 26)]
    public class CntrlEMRoAsort
    {
        private Uprawnienia upr;
        /// <summary>
        /// Key passed to XNagObEw.DajXNagObEw and XNagObEwJez.DajObiekt in every header lookup of
        /// this class; it is public so the forms can reuse it.
        /// </summary>
        public const string SySlow = "XRA";

        public CntrlEMRoAsort(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Builds a new controller on each call; nothing is cached.
        /// </summary>
        public static CntrlEMRoAsort DajUchwyt(Uprawnienia upr)
        {
            return new CntrlEMRoAsort(upr);
        }

        [InfraExecutable("Infra", "Słownik rodzajów asortymentów")]
        [InfraPerm("EM", "SLOW", "ROASORT")]
        public void PokazSlownik()
        {
            // Same permission triple as the InfraPerm attribute; without it the user gets the
            // no-permission dialog and nothing opens.
            if (upr.CzyUprawniony("EM", "SLOW", "ROASORT"))
            {
                XOkresy xok = CntrlXOkresy.okresFirmy;
                XNagObEw nagObEw = XNagObEw.DajXNagObEw(SySlow);
                // The using block disposes the form once the modal dialog returns.
                using (FrmEMRoAsort frmEMRoAsrot = new FrmEMRoAsort(this.upr, this, xok, nagObEw))
                {
                    frmEMRoAsrot.ShowDialog();
                }
                return;
            }
            OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public EMRoAsort Szukaj(IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("EM", "SLOW", "ROASORT"))
            {
                XOkresy xok = CntrlXOkresy.okresFirmy;
                XNagObEw nagObEw = XNagObEw.DajXNagObEw(SySlow);
                FrmEMRoAsort frmEMRoAsrot = new FrmEMRoAsort(this.upr, this, xok, nagObEw);
                // Returns whatever the form's Szukaj yields; a denied permission returns null, so
                // callers must handle null.
                return frmEMRoAsrot.Szukaj(oknoRodzica);
            }
            OknaDialogowe.BrakUprawnieniaDoFunkcji();
            return null;
        }

        internal DSEMRoAsort GetData(DSEMRoAsort ds, int okresO)
        {
            // The dataset is emptied first so it holds only rows for okresO; the as cast gives
            // null if the loader returns another type.
            ds.Clear();

            return EMRoAsort.DajWszystkoDlaOkresu(ds, okresO) as DSEMRoAsort;
        }

        internal bool CzyParametrWystepujeWKAIM(EMRoAsort ent)
        {
            CntrlEMKAIM cntrlM = new CntrlEMKAIM(upr);
            // Checks the entity's symbol within the entity's own period, not the company period.
            return cntrlM.CzySymbolRodzajuAsortymentuWystepuje(ent.okresO.Value, ent.syRoAs);
        }

        internal string NzSlow(string syJezyka)
        {
            XNagObEw nagObEw = XNagObEw.DajXNagObEw(SySlow);
            string retVal = nagObEw.nzSlow;

            // "PL" uses the header name directly; any other language takes the translated name
            // when it is non-empty, so "EN" with an empty nzSlowJez still returns nagObEw.nzSlow.
            if (syJezyka == "PL")
            {
                retVal = nagObEw.nzSlow;
            }
            else
            {
                XNagObEwJez objEwJez = XNagObEwJez.DajObiekt(syJezyka, SySlow);
                if (objEwJez.nzSlowJez != "")
                {
                    retVal = objEwJez.nzSlowJez;
                }
                else
                {
                    retVal = nagObEw.nzSlow;
                }
            }

            return retVal;
        }

        #region Metody de to modyfikacji

        internal void DodajInt(EMRoAsort ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(EMRoAsort ent)
        {
            ent.Modyfikuj();
        }

        /// <summary>
        /// A fresh header and edit form are made per call, and the form's result is returned
        /// unchanged.
        /// </summary>
        internal EMRoAsort Dodaj(IWin32Window oknoRodzica)
        {
            XNagObEw xNagObEw = XNagObEw.DajXNagObEw(CntrlEMRoAsort.SySlow);
            FrmEMRoAsortDM frmModyf = new FrmEMRoAsortDM(this.upr, this, xNagObEw);
            return frmModyf.Dodaj(oknoRodzica);
        }

        internal EMRoAsort Modyfikuj(EMRoAsort ent, IWin32Window oknoRodzica)
        {
            XNagObEw xNagObEw = XNagObEw.DajXNagObEw(CntrlEMRoAsort.SySlow);
            FrmEMRoAsortDM frmModyf = new FrmEMRoAsortDM(this.upr, this, xNagObEw);
            return frmModyf.Modyfikuj(ent, oknoRodzica);
        }

        internal void Usun(EMRoAsort ent)
        {
            ent.Usun();
        }

        #endregion
    }
}
