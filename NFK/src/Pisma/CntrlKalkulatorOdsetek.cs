/*
 * Fills the KTH print markers of a Druk document from a contractor record. City ids are turned
 * into names by NazwaMiasta through the city dictionary, and an id of 0 or an unknown id gives an
 * empty name.
 */
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NFK.Pisma
{
    /// <summary>
    /// Kalkulator odsetek pism: znaczniki kontrahenta (grupa XKTH) wypełniane w dokumencie Druk z kartoteki
    /// kontrahenta - te same symbole KTH..., które wypełnia wydruk faktury z danych płatnika.
    /// </summary>
    public class CntrlKalkulatorOdsetek
    {
        private Uprawnienia upr;

        public CntrlKalkulatorOdsetek(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        /// <summary>Wpisuje do dokumentu znaczniki kontrahenta pKth (nazwy, adres, NIP, symbol analityki).</summary>
        public void GenerujZnacznikiXKTH(SyvaTia.Druk obDruk, XSlKth pKth, FKDokPismaWyk pPismo)
        {
            string poczta = NazwaMiasta(pKth.PostOfficeCityId);
            string miasto = NazwaMiasta(pKth.idMiejscowosc);
            obDruk.ZapamietajZnacznik("KTHNZWSKR", pKth.naSkrKth ?? "");
            obDruk.ZapamietajZnacznik("KTHNAZWA1", pKth.naKth1 ?? "");
            obDruk.ZapamietajZnacznik("KTHNAZWA2", pKth.naKth2 ?? "");
            obDruk.ZapamietajZnacznik("KTHNAZWA3", pKth.naKth3 ?? "");
            obDruk.ZapamietajZnacznik("KTHNAZWA4", pKth.naKth4 ?? "");
            obDruk.ZapamietajZnacznik("KTHNAZWA5", pKth.naKth5 ?? "");
            obDruk.ZapamietajZnacznik("KTHNAZWA6", pKth.naKth6 ?? "");
            // The six name parts are joined with single spaces, and a null part counts as empty.
            // Parts "A", "B" and four nulls give "A B" followed by four spaces.
            obDruk.ZapamietajZnacznik("KTHNAZWA", pKth.naKth1 + " " + pKth.naKth2 + " " + pKth.naKth3 + " " + pKth.naKth4 + " " + pKth.naKth5 + " " + pKth.naKth6);
            // "/flat" is added only when a flat number is present: "Polna", "3", "12" gives "Polna
            // 3/12".
            obDruk.ZapamietajZnacznik("KTHULICA", pKth.ulica + " " + pKth.nrDomu + (string.IsNullOrEmpty(pKth.nrLokalu) ? "" : "/" + pKth.nrLokalu));
            obDruk.ZapamietajZnacznik("KTHKOD", pKth.kodPoczt ?? "");
            obDruk.ZapamietajZnacznik("KTHPOCZTA", poczta);
            // The locality is left empty when it matches the post office city, so the name is not
            // printed twice.
            obDruk.ZapamietajZnacznik("KTHMIASTO", poczta == miasto ? "" : miasto);
            // A null, empty or whitespace-only NIP is replaced by the PESEL.
            obDruk.ZapamietajZnacznik("KTHNIP", string.IsNullOrWhiteSpace(pKth.nIP) ? (pKth.pesel ?? "") : pKth.nIP);
            obDruk.ZapamietajZnacznik("KTHNIPUE", pKth.nIPUE ?? "");
            obDruk.ZapamietajZnacznik("KTHSLANAL", pKth.syKth ?? "");
        }

        private static string NazwaMiasta(int nrMiasta)
        {
            // An id of 0 means no city, so no lookup is made.
            if (nrMiasta == 0)
                return "";
            XSlMiast m = XSlMiast.DajObiekt(nrMiasta);
            return m == null ? "" : m.nMiasta;
        }
    }
}
