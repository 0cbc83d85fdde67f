/*
 * Opens the cost-station dictionary and its lookup dialogs, and passes data work on to XStanKosz.
 * The public entry points first check the EM/SLOW/STANKOSZ permission, showing the no-permission
 * message and returning nothing (or null) on failure. They then read the company period and the
 * dictionary header for SySlow, and build FrmXStanKosz with them and with this controller. The
 * internal methods load the dataset, build the add/edit form FrmXStanKoszDM, and call the entity's
 * own insert, update and delete methods.
 */
namespace Infra.GarmeTor
{
    using System.Windows.Forms;
    using Infra.Formy;
    using Infra.Standardy;
    using Infra.Bezpieczenstwo;

    /// <summary>
    /// An instance holds only the permissions it was built with; DajUchwyt creates a new instance
    /// on every call rather than reusing one.
    /// </summary>
    [InfraExecutable("Infra", "Słownik stanowisk kosztów")]
    [DbVersion(1, 43)]
    public class CntrlXStanKosz
    {
        #region Pola klasy
        private readonly Uprawnienia upr;
        /// <summary>
        /// Dictionary symbol used to fetch both the dictionary header and the per-language name
        /// entry.
        /// </summary>
        public const string SySlow = "XST";
        #endregion

        #region Konstruktory
        public CntrlXStanKosz(Uprawnienia upr)
        {
            this.upr = upr;
        }
        public static CntrlXStanKosz DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXStanKosz(upr);
        }
        #endregion

        #region Interfejs zewnętrzny
        /// <summary>
        /// Pokazuje słownik stanowisk kosztów
        /// </summary>
        [InfraExecutable("Infra", "Słownik stanowisk kosztów")]
        [InfraPerm("EM", "SLOW", "STANKOSZ")]
        public void PokazSlownik()
        {
            PokazSlownik(null);
        }
        /// <summary>
        /// Pokazuje słownik stanowisk kosztów z oknem rodzica
        /// </summary>
        public void PokazSlownik(IWin32Window oknoRodzica)
        {
            // When permission is missing, only the message is shown; no form is built.
            if (!upr.CzyUprawniony("EM", "SLOW", "STANKOSZ"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
            else
            {
                // The period comes from a static field read at each call, so the period that is
                // current when the dialog opens is the one it gets.
                XOkresy okres = Infra.GarmeTor.CntrlXOkresy.okresFirmy;
                DictionaryHeader nag = DictionaryHeader.DajXNagObEw(SySlow);
                FrmXStanKosz frm = new FrmXStanKosz(upr, this, okres, nag);
                frm.ShowDialog(oknoRodzica);
            }
        }

        public bool CzyIstniejeFragmentXStanKosz(string syStan, int okresO, int odZnaku)
        {
            return XStanKosz.CzyIstniejeFragmentXStanKosz(syStan, okresO, odZnaku);
        }

        /// <summary>
        /// Pokazuje ramkę w trybie szukania
        /// </summary>
        /// <returns>obiekt XStanKosz</returns>
        public XStanKosz Szukaj(IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("EM", "SLOW", "STANKOSZ"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }
            else
            {
                XOkresy okres = Infra.GarmeTor.CntrlXOkresy.okresFirmy;
                DictionaryHeader nag = DictionaryHeader.DajXNagObEw(SySlow);
                FrmXStanKosz frm = new FrmXStanKosz(upr, this, okres, nag);

                // Returns whatever the search form returns; the no-permission branch returns null,
                // so callers have to handle null either way.
                return frm.Szukaj(oknoRodzica);
            }
        }
        public XStanKosz SzukajDlaZakladu(string syZak,IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("EM", "SLOW", "STANKOSZ"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }
            else
            {
                XOkresy okres = Infra.GarmeTor.CntrlXOkresy.okresFirmy;
                DictionaryHeader nag = DictionaryHeader.DajXNagObEw(SySlow);
                FrmXStanKosz frm = new FrmXStanKosz(upr, this, okres, nag);

                // Same steps as Szukaj, except that syZak is passed on to the form's
                // SzukajDlaZakladu.
                return frm.SzukajDlaZakladu(syZak,oknoRodzica);
            }
        }
        /// <summary>
        /// Pobiera obiekt XStanKosz z bazy danych
        /// </summary>
        public XStanKosz DajObiekt(int okresO, string syStan)
        {
            return XStanKosz.DajObiekt(okresO, syStan);
        }
        #endregion

        #region Pobieranie danych

        internal DSXStanKosz GetData(DSXStanKosz ds, int okresO)
        {
            // Clearing first keeps rows from an earlier fill, such as a previous period, out of
            // the result; the cast with as yields null if the filled set comes back as another
            // type.
            ds.Clear();
            return XStanKosz.DajWszystkoDlaOkresu(ds,okresO) as DSXStanKosz;
        }


        internal DSXStanKosz GetDataZaklad(DSXStanKosz ds, int okresO,string syZak)
        {
            ds.Clear();
            return XStanKosz.DajWszystkoDlaOkresuZakladu(ds, okresO,syZak) as DSXStanKosz;
        }
        #endregion

        #region Metody pomocnicze

        internal string NzSlow(string syJezyka)
        {
            DictionaryHeader nag = DictionaryHeader.DajXNagObEw(SySlow);
            string nzSlow = nag.nzSlow;
            // Picks the display name: for PL the header's name, for any other language the
            // translated name if it is non-empty, else the header's name. Example: EN with an
            // empty translation gives the header name.
            if (syJezyka == "PL")
            {
                nzSlow = nag.nzSlow;
            }
            else
            {
                LanguageEntry nj = LanguageEntry.DajObiekt(syJezyka, SySlow);
                if (nj.nzSlowJez != "")
                {
                    nzSlow = nj.nzSlowJez;
                }
                else
                {
                    nzSlow = nag.nzSlow;
                }
            }
            return nzSlow;
        }


        internal void DodajInt(XStanKosz ent)
        {
            ent.Dopisz();
        }
        internal void ModyfikujInt(XStanKosz ent)
        {
            ent.Modyfikuj();
        }
        #endregion

        #region Metody wywoywane przez interfejs

        internal XStanKosz Dodaj(IWin32Window oknoRodzica)
        {
            // Unlike the public methods, this and Modyfikuj check no permission themselves; each
            // builds the add/edit form with a freshly fetched header and returns its result.
            DictionaryHeader nag = DictionaryHeader.DajXNagObEw(SySlow);
            FrmXStanKoszDM frm = new FrmXStanKoszDM(upr, this, nag);

            return frm.Dodaj(oknoRodzica);
        }

        internal XStanKosz Modyfikuj(XStanKosz ent, IWin32Window oknoRodzica)
        {
            DictionaryHeader nag = DictionaryHeader.DajXNagObEw(SySlow);
            FrmXStanKoszDM frm = new FrmXStanKoszDM(upr, this, nag);
            return frm.ShowForEdit(ent, oknoRodzica);
        }

        internal void Usun(XStanKosz ent)
        {
            ent.Usun();
        }

        #endregion
    }
}
