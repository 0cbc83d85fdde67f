/*
 * Serves the "XSZ" dictionary of plants (XZaklady) to a user with given rights. Public entry
 * points check the "XX"/"SLOW"/"ZAKLAD" permission, then open FrmXZaklady for browsing or picking.
 * Internal members, called back by the forms, open FrmXZakladyDM for add, edit and details
 * dialogs, or pass changes straight to the XZaklady entity. Every form gets this controller and
 * the header that DictionaryHeader.DajXNagObEw(SySlow) reads.
 */
using Infra.Formy;
using Infra.Bazy;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using Infra.Standardy;
using Infra.Bezpieczenstwo;


namespace Infra.GarmeTor
{
    [InfraExecutable("Infra", "Słownik zakładów")]
    [DbVersion(1, 21)]

    public class CntrlXZaklady
    {
        /// <summary>
        /// Rights of the current user, set once in the constructor and passed to every form this
        /// controller opens.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Symbol under which this dictionary's XNagObEw row, and its translated names in
        /// LanguageEntry, are stored.
        /// </summary>
        public const string SySlow = "XSZ";

        public CntrlXZaklady(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Returns a new controller on each call; no instance is cached.
        /// </summary>
        public static CntrlXZaklady DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXZaklady(upr);
        }

        #region Publiczne

        [InfraExecutable("Infra", "Słownik zakładów")]
        [InfraPerm("XX", "SLOW", "ZAKLAD")]
        public void PokazSlownik() { PokazSlownik(null); }
        /// <summary>
        /// Without the permission, a message box is shown and no form opens. The period is always
        /// the company's current one (CntrlXOkresy.okresFirmy).
        /// </summary>
        public void PokazSlownik(IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("XX", "SLOW", "ZAKLAD"))
            {
                XOkresy okres = CntrlXOkresy.okresFirmy;
                DictionaryHeader nagl = DictionaryHeader.DajXNagObEw(SySlow);
                FrmXZaklady frm = new FrmXZaklady(upr, this, okres, nagl);
                frm.ShowDialog(oknoRodzica);
            }
            else OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public XZaklady Szukaj(IWin32Window oknoRodzica)
        {
            XOkresy okres = CntrlXOkresy.okresFirmy;
            return Szukaj(okres, oknoRodzica);
        }

        /// <summary>
        /// Returns whatever the form's Szukaj yields, or null when the user lacks the permission.
        /// </summary>
        public XZaklady Szukaj(XOkresy okres, IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("XX", "SLOW", "ZAKLAD"))
            {
                DictionaryHeader nagl = DictionaryHeader.DajXNagObEw(SySlow);
                FrmXZaklady frm = new FrmXZaklady(upr, this, okres, nagl);
                return frm.Szukaj(oknoRodzica);
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }

        }

        /// <summary>
        /// Zwraca obiekt zakładu.
        /// </summary>
        public XZaklady DajObiekt(int okresO, string syZak)
        {
            return XZaklady.DajObiekt(okresO, syZak);
        }

        /// <summary>
        /// Sprawdza ilu jest zakładów w okresie okresO. Jeżeli 0 lub > 1, to jest zwracany pusty string. Jeżeli zakład jest jeden to jest zwracany symbol tego zakładu.
        /// </summary>
        public string PodpowiedzSyZak(int okresO)
        {
            string syZak = string.Empty;
            // The count is read first, so the full dataset is loaded only when exactly one plant
            // exists; with 0 or 2 plants the result stays an empty string.
            int il = XZaklady.DajIloscZakladow(okresO);
            if (il == 1)
            {
                DSXZaklady dsUmowa = new DSXZaklady();
                XZaklady.DajWszystkoDlaOkresu(dsUmowa, okresO);
                // Reads the single plant of period okresO.
                syZak = dsUmowa.Tables[0].Rows[0]["SyZak"].ToString();
            }
            return syZak;
        }
        #endregion
        #region Internal

        /// <summary>
        /// Wypełnia i zwraca dataset zakładów dla okresu.
        /// </summary>
        /// <param name="ds">Dataset do wypełnienia.</param>
        internal DSXZaklady GetData(DSXZaklady ds, int okresO)
        {
            // Clearing first keeps rows from an earlier call out of the refilled dataset.
            ds.Clear();
            return XZaklady.DajWszystkoDlaOkresu(ds, okresO) as DSXZaklady;
        }

        internal string NzSlow(string syJezyka)
        {
            DictionaryHeader umowaObEw = DictionaryHeader.DajXNagObEw(SySlow);
            string nzSlow = umowaObEw.nzSlow;
            // "PL" reads the header's own name. Any other code looks up the LanguageEntry for that
            // code and SySlow, and falls back to the header name when the translated name is
            // empty; e.g. "EN" with an empty nzSlowJez gives the header name.
            if (syJezyka == "PL")
            {
                nzSlow = umowaObEw.nzSlow;
            }
            else
            {
                LanguageEntry nazwaNaObcym = LanguageEntry.DajObiekt(syJezyka, SySlow);
                if (nazwaNaObcym.nzSlowJez != "") nzSlow = nazwaNaObcym.nzSlowJez;
                else nzSlow = umowaObEw.nzSlow;
            }
            return nzSlow;
        }

        internal void DodajInt(XZaklady ent)
        {
            ent.Dopisz();
        }
        internal void ModyfikujInt(XZaklady ent)
        {
            ent.Modyfikuj();
        }

        /// <summary>
        /// Each dialog method builds a fresh FrmXZakladyDM with a newly read header and hands back
        /// the form's result unchanged.
        /// </summary>
        internal XZaklady Dodaj(int okresO, IWin32Window oknoRodzica)
        {
            DictionaryHeader nagl = DictionaryHeader.DajXNagObEw(SySlow);
            FrmXZakladyDM frm = new FrmXZakladyDM(upr, this, nagl);
            return frm.Dodaj(okresO, oknoRodzica);
        }

        internal XZaklady Modyfikuj(XZaklady ent, IWin32Window oknoRodzica)
        {
            DictionaryHeader nagl = DictionaryHeader.DajXNagObEw(SySlow);
            FrmXZakladyDM frm = new FrmXZakladyDM(upr, this, nagl);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        internal void Metryczka(XZaklady ent, IWin32Window oknoRodzica)
        {
            DictionaryHeader nagl = DictionaryHeader.DajXNagObEw(SySlow);
            FrmXZakladyDM frm = new FrmXZakladyDM(upr, this, nagl);
            frm.Metryczka(ent, oknoRodzica);
        }

        internal void Usun(XZaklady ent)
        {
            ent.Usun();
        }

        #endregion
    }
}
