/*
 * Opens the warehouse dictionary dialog and the lookup dialog only after a permission check, and
 * hands record operations on to EMMagazyny. Each dialog gets the stored permissions, this
 * controller and a header object fetched by "XSM", plus the firm's current period for the list
 * form. The internal methods called with an entity (DodajInt, ModyfikujInt, Usun, Metryczka) or a
 * dataset (GetData) carry no permission check of their own.
 */
namespace Infra.NEM
{
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;
    using Infra.GarmeTor;
    using System.Windows.Forms;

    [InfraExecutable("Infra", "Słownik magazynów"), DbVersion(1, 0x16)]
    public class CntrlEMMagazyny
    {
        /// <summary>
        /// Same literal as the one passed to each XNagObEw.DajXNagObEw call in this class.
        /// </summary>
        public const string SySlow = "XSM";
        /// <summary>
        /// Passed to every form this controller creates.
        /// </summary>
        private Uprawnienia upr;

        public CntrlEMMagazyny(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlEMMagazyny DajUchwyt(Uprawnienia upr)
        {
            return new CntrlEMMagazyny(upr);
        }

        [InfraExecutable("Infra", "Słownik magazynów"), InfraPerm("EM", "SLOW", "MAGAZ")]
        public void PokazSlownik()
        {
            this.PokazSlownik(null);
        }

        /// <summary>
        /// Without the permission, only a message is shown and no form opens; a null parent leaves
        /// the dialog without an owner window.
        /// </summary>
        public void PokazSlownik(IWin32Window oknoRodzica)
        {
            if (this.upr.CzyUprawniony("EM", "SLOW", "MAGAZ"))
            {
                // The firm's period is read on every call, so a dialog always opens on the period
                // current at that moment.
                XOkresy okres = CntrlXOkresy.okresFirmy;
                XNagObEw sa = XNagObEw.DajXNagObEw("XSM");
                new FrmEMMagazyny(this.upr, this, okres, sa).ShowDialog(oknoRodzica);
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        /// <summary>
        /// Gives whatever the list form's Szukaj returns; gives null when the permission is
        /// missing.
        /// </summary>
        public EMMagazyny Szukaj(IWin32Window oknoRodzica)
        {
            if (this.upr.CzyUprawniony("EM", "SLOW", "MAGAZ"))
            {
                XOkresy okres = CntrlXOkresy.okresFirmy;
                XNagObEw sa = XNagObEw.DajXNagObEw("XSM");
                return new FrmEMMagazyny(this.upr, this, okres, sa).Szukaj(oknoRodzica);
            }
            OknaDialogowe.BrakUprawnieniaDoFunkcji();
            return null;
        }

        public bool CzyIstniejeFragmentEMMagazyny(string syMag, int okresO, int odZnaku)
        {
            return EMMagazyny.CzyIstniejeFragmentEMMagazyny(syMag, okresO, odZnaku);
        }

        internal void DodajInt(EMMagazyny ent)
        {
            ent.Dopisz();
        }

        /// <summary>
        /// Dodaj, Metryczka and Modyfikuj open the detail form FrmEMMagazynyDM and rely on the
        /// caller having passed the permission check.
        /// </summary>
        internal EMMagazyny Dodaj(IWin32Window oknoRodzica)
        {
            XNagObEw sa = XNagObEw.DajXNagObEw("XSM");
            return new FrmEMMagazynyDM(this.upr, this, sa).Dodaj(oknoRodzica);
        }

        public EMMagazyny DajObiekt(int okresO, string syMag)
        {
            return EMMagazyny.DajObiekt(okresO, syMag);
        }

        internal DSEMMagazyny GetData(DSEMMagazyny ds, int okresO)
        {
            // Clearing first keeps rows of a previously loaded period out of the result.
            ds.Clear();
            // The entity method returns the same dataset it was given, so the cast gives back the
            // caller's object.
            return (EMMagazyny.DajWszystkoWOkresieOZmienMetodeWyceny(ds, okresO) as DSEMMagazyny);
        }

        internal void Metryczka(EMMagazyny ent, IWin32Window oknoRodzica)
        {
            XNagObEw sa = XNagObEw.DajXNagObEw("XSM");
            new FrmEMMagazynyDM(this.upr, this, sa).Metryczka(ent, oknoRodzica);
        }

        /// <summary>
        /// Example: "PL" gives the base name; "EN" gives the translated name, or the base name when
        /// the translation is empty.
        /// </summary>
        internal string NzSlow(string syJezyka)
        {
            XNagObEw sa = XNagObEw.DajXNagObEw("XSM");
            string nzSlow = sa.nzSlow;
            if (syJezyka == "PL")
            {
                nzSlow = sa.nzSlow;
            }
            else
            {
                XNagObEwJez jez = XNagObEwJez.DajObiekt(syJezyka, "XSM");
                if (jez.nzSlowJez != "")
                {
                    nzSlow = jez.nzSlowJez;
                }
                else
                {
                    nzSlow = sa.nzSlow;
                }
            }
            return nzSlow;
        }

        internal void ModyfikujInt(EMMagazyny ent)
        {
            ent.Modyfikuj();
        }

        internal EMMagazyny Modyfikuj(EMMagazyny ent, IWin32Window oknoRodzica)
        {
            XNagObEw sa = XNagObEw.DajXNagObEw("XSM");
            return new FrmEMMagazynyDM(this.upr, this, sa).Modyfikuj(ent, oknoRodzica);
        }

        internal void Usun(EMMagazyny ent)
        {
            ent.Usun();
        }
    }
}
