using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Kadry.KPDOKPRAC;
using Infra.KP.PrzetwarzanieSeryjne.Model;
using Infra.KP.PrzetwarzanieSeryjne.Widok;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Infra.Widokowe;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.Windows.Forms;

namespace Infra.KP.PrzetwarzanieSeryjne.Logika
{
    /// <summary>
    /// Kontroler dla funkcjonalnosci seryjnej akceptacji dokumentow dla umow o prace.
    /// </summary>
    [InfraExecutable("Infra", "Akceptacja seryjna dokumentów FENLANIX")]
    [DbVersion(1, 55)]
    public class CntrlAkceptacjaDokumentow
    {
        #region Private fields

        private CntrlPrzetwarzanieSeryjne cntrl;
        private Uprawnienia upr;

        #endregion Private fields

        #region Constructors

        /// <summary>
        /// Tworzy nowa instancje kontrolera seryjnej akceptacji dokumentow.
        /// </summary>
        /// <param name="upr">Uprawnienia aktualniej zalogowanego uzytkownika.</param>
        public CntrlAkceptacjaDokumentow(Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = new CntrlPrzetwarzanieSeryjne(upr);
        }

        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Funkcja statyczna tworzaca nowa instancje kontrolera seryjnej akceptacji dokumentów.
        /// </summary>
        /// <param name="upr">Uprawnienia aktualniej zalogowanego uzytkownika.</param>
        /// <returns>Kontroler seryjnej akceptacji dokumentów.</returns>
        public static CntrlAkceptacjaDokumentow DajUchwyt(Uprawnienia upr)
        {
            return new CntrlAkceptacjaDokumentow(upr);
        }

        /// <summary>
        /// Prezentuje formularz seryjnej akceptacji dokumentow do umowy o prace.
        /// </summary>
        [InfraExecutable("Infra", "Seryjna akceptacja dokumentów do umowy o pracę")]
        [InfraPerm("KP", "DOK", "WYD")]
        public void PokazAkceptacjeSeryjna()
        {
            // The same permission as in the InfraPerm attribute is checked again at run time,
            // because the attribute alone does not stop a direct call.
            if (!this.upr.CzyUprawniony("KP", "DOK", "WYD"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // A null result means the parameter dialog was closed without OK, and no acceptance
            // form is opened.
            ParametryAkceptacjaDokumentow parametry = this.WczytajParametryAkceptacji();

            if (parametry != null)
            {
                FrmAkceptacjaDokumentow frmAkceptacja = new FrmAkceptacjaDokumentow(this, upr, parametry);
                frmAkceptacja.ShowDialog();
            }
        }

        #endregion Public methods

        #region Methods

        /// <summary>
        /// Wczytuje podstawowe parametry akceptacji.
        /// </summary>
        /// <returns>Parametry akceptacji.</returns>
        internal ParametryAkceptacjaDokumentow WczytajParametryAkceptacji()
        {
            return this.WczytajParametryAkceptacji(null);
        }

        /// <summary>
        /// Wczytuje podstawowe parametry akceptacji.
        /// </summary>
        /// <param name="oknoNadrzedne">Okno nadrzędne.</param>
        /// <returns>Parametry akceptacji.</returns>
        internal ParametryAkceptacjaDokumentow WczytajParametryAkceptacji(IWin32Window oknoNadrzedne)
        {
            var parametry = (ParametryAkceptacjaDokumentow)null;

            // The dialog receives the current company period so that proposed and entered dates
            // can be kept within it.
            var frmParametryAkceptacji = new FrmAkceptacjaParametry(this, CntrlXOkresy.okresFirmy);

            // Both branches pass oknoNadrzedne unchanged, so the result is the same whether or not
            // a parent window is given.
            var rezultat = oknoNadrzedne != null
                               ? frmParametryAkceptacji.ShowDialog(oknoNadrzedne)
                               : frmParametryAkceptacji.ShowDialog(oknoNadrzedne);

            if (rezultat == DialogResult.OK)
            {
                parametry = frmParametryAkceptacji.Parametry;
            }

            return parametry;
        }

        /// <summary>
        /// Pobiera dane poczatkowe do formularza parametrów akceptacji.
        /// </summary>
        /// <param name="parametry">Parametry poczatkowe.</param>
        /// <param name="komorki">Lista komorek dla widoku parametrów.</param>
        /// <param name="typyUmowy">Lista typow umow.</param>
        internal void DajDanePoczatkoweParametry(out ParametryAkceptacjaDokumentow parametry, out KPSlKOrg[] komorki, out TypUmowyEnum[] typyUmowy)
        {
            // Only these four contract types are offered in the parameter dialog.
            typyUmowy = new TypUmowyEnum[] { TypUmowyEnum.UmowaOPrace, TypUmowyEnum.Aneks, TypUmowyEnum.UPZ, TypUmowyEnum.UPO };

            komorki = this.DajKomorki();

            var komorka = (string)null;
            // With no cells available the proposed cell stays null and the user must choose one.
            if (komorki.Length > 0)
            {
                komorka = komorki[0].Kod;
            }

            var okres = CntrlXOkresy.okresFirmy;
            var okresOd = DateTime.Now;
            // Proposes the first day of the previous month, e.g. on 15 March 2024 this gives 1
            // February 2024; January rolls back into December of the previous year.
            var okresDef = new DateTime(okresOd.Year, okresOd.Month, 1).AddMonths(-1);
            // If last month falls outside the company period, the proposal falls back to the
            // period start.
            if (!(okres.dataOd <= okresDef && okresDef <= okres.dataDo))
            {
                okresDef = okres.dataOd;
            }

            // Last day of the proposed month, e.g. 1 February 2024 gives 29 February 2024.
            var okresDo = okresDef.AddMonths(1).AddDays(-1);
            // If the month end passes the period end, the range shrinks to the single day okresDef
            // so both dates stay inside the period.
            if (!(okres.dataOd <= okresDo && okresDo <= okres.dataDo))
            {
                okresDo = okresDef;
            }

            parametry = new ParametryAkceptacjaDokumentow
                        {
                            TypUmowy = TypUmowyEnum.UmowaOPrace,
                            Komorka = komorka,
                            DataOd = okresDef,
                            DataDo = okresDo
                        };
        }

        /// <summary>
        /// Pobiera komorki do akceptacji.
        /// </summary>
        /// <returns>Lista komorek.</returns>
        internal KPSlKOrg[] DajKomorki()
        {
            return this.cntrl.DajKomorkiDoAkceptacji();
        }

        /// <summary>
        /// Wyszukuje komorke w slowniku komorek.
        /// </summary>
        /// <param name="oknoRodzica">Okno rodzica.</param>
        /// <returns>Wybrany kod komorki.</returns>
        internal string WczytajKomorke(IWin32Window oknoRodzica)
        {
            // The cell dictionary is opened for the company period's okresO; null means the user
            // cancelled the lookup.
            KPSlKOrg komorka = CtrlKPSlKOrg.DajUchwyt(this.upr).WywolanieSlKOrgPomoc(CntrlXOkresy.okresFirmy.okresO, oknoRodzica, null);
            if (komorka != null)
                return komorka.kod;
            else
                return null;
        }

        /// <summary>
        /// Pobiera dane poczatkowe dla operacji seryjnej akceptacji dokumentow.
        /// </summary>
        /// <param name="parametry">Parametry przetwarzania dokumentów umow o prace.</param>
        /// <param name="dsAkceptacjaDokumentow">Model danych akceptacji dokumentów.</param>
        internal void DajDanePoczatkoweAkceptacja(ParametryAkceptacjaDokumentow parametry, DSAkceptacjaDokumentow dsAkceptacjaDokumentow)
        {
            this.DajDokumentyDoAkceptacji(parametry, dsAkceptacjaDokumentow);
        }

        /// <summary>
        /// Pobieranie dokumentow do akceptacji.
        /// </summary>
        /// <param name="parametry">Parametry akceptacji dokumentow umow o prace.</param>
        /// <param name="ds">Dataset, do ktorego tabeli KPDokPrac trafiaja dokumenty do akceptacji.</param>
        internal void DajDokumentyDoAkceptacji(ParametryAkceptacjaDokumentow parametry, DSAkceptacjaDokumentow ds)
        {
            // The table is cleared first so that a repeated search replaces the rows rather than
            // adding to them.
            ds.KPDokPrac.Clear();

            DSAkceptacjaDokumentow dsAkceptacjaDokumentow = this.cntrl.DajDokumentyDoAkceptacji(parametry);

            // Merge copies the fetched rows into the dataset bound to the form, keeping that
            // instance and its bindings in place.
            ds.KPDokPrac.Merge(dsAkceptacjaDokumentow.KPDokPrac);
        }

        /// <summary>
        /// Prezentuje podgląd wydruku pojedynczego dokumentu umowy o prace.
        /// </summary>
        /// <param name="dokPrac">Dokument umowy o pracę.</param>
        /// <param name="oknoRodzica">Okno rodzica.</param>
        internal void PokazPodgladDokumentu(KPDokPrac dokPrac, IWin32Window oknoRodzica)
        {
            this.cntrl.PokazPogladDokumentu(dokPrac, oknoRodzica);
        }

        /// <summary>
        /// Akceptuje dokumenty.
        /// </summary>
        /// <param name="dsAkceptacjaDokumentow">Dataset zawierajacy w tabeli KPDokPrac dokumenty do akceptacji.</param>
        internal void ZaakceptujDokumenty(DSAkceptacjaDokumentow dsAkceptacjaDokumentow)
        {
            // Acceptance covers the documents held in the KPDokPrac table of the given dataset.
            this.cntrl.ZaakceptujDokumenty(dsAkceptacjaDokumentow);
        }
        #endregion Methods
    }
}
