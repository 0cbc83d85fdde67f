/*
 * Declares the data access used by serial processing of contract documents: dataset queries by
 * contract or seniority type and date range, a query of documents for acceptance, reads of
 * parameter values as text, a write of a parameter object and the list of organisational units.
 */
using System;

using XKP = Infra.GarmeTor.XKP;
using Infra.KP.PrzetwarzanieSeryjne.Model;

namespace Infra.KP.PrzetwarzanieSeryjne.DostepDoDanych
{
    /// <summary>
    /// Odczyt i zapis danych przetwarzania seryjnego dokumentów do umów (PrzetwarzanieSeryjneDane; kontroler
    /// CntrlPrzetwarzanieSeryjne przyjmuje go w konstruktorze do testów).
    /// </summary>
    public interface IPrzetwarzanieSeryjneDane
    {
        DSNowyDokumentUmowy DajDSNowyDokumentUmowy(string typZmiany, string typUmowy, DateTime dataOd, DateTime dataDo);

        DSDokumentUmowy DajDSDokumentUmowy(string typZmiany, string typUmowy, DateTime dataOd, DateTime dataDo, bool czyZaakceptowane);

        DSDokumentStazu DajDSDokumentStazu(string podstDodat, int rodzajStazu, DateTime dataOd, DateTime dataDo, bool czyZaakceptowane);

        string DajParametrKP(string syParam);

        /// <summary>
        /// Parameters are read as text by symbol but written as a whole KPParGlob object.
        /// </summary>
        void ZapiszParametrKP(XKP.Dziedzinowa.KPParGlob parametr);

        string DajParametrGlob(int okresO, string syParam);

        DSAkceptacjaDokumentow DajDSAkceptacjaDokumentow(string typUmowy, string komorka, DateTime dataOd, DateTime dataDo);

        Slowniki.KPSlKOrg[] DajKomorkiOrganizacyjne(string sySlow);
    }
}
