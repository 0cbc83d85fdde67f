/*
 * Copies foreign counterparty records into the counterparty dictionary, adding only those whose
 * analytic keys are not already stored. All foreign records are loaded into a DataSet, and each
 * row is turned into an object. For each new one, a city id is first resolved or created, then a
 * Counterparty is built from the trimmed source fields and inserted. The run ends with a message
 * box giving the number of counterparties added.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;

namespace Klient
{
    [InfraExecutable("Infra", "CRM")]
    [DbVersion(2, 71)]
    class CntrlZMagica
    {
        /// <summary>
        /// Permissions object supplied to the constructor and kept for the instance.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Period value taken from the period that contains today's date, looked up once when the
        /// object is built.
        /// </summary>
        private int okresO;

        /// <summary>
        /// Stores the permissions and reads the period for DateTime.Today, so every call on this
        /// instance uses the period current at creation time.
        /// </summary>
        public CntrlZMagica(Uprawnienia pUpr)
        {
            upr = pUpr;
            Infra.GarmeTor.XOkresy xOkresy = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            okresO = xOkresy.okresO;
        }

        /// <summary>
        /// Factory that returns a new instance each call, wrapping the permissions it is given.
        /// </summary>
        public static CntrlZMagica DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlZMagica(pUpr);
        }

        /// <summary>
        /// Menu entry point, guarded by the permission attribute below; it only starts the import.
        /// </summary>
        [InfraExecutable("Infra", "MAGIC: Dopisanie nowych klientów")]
        [InfraPerm("INFRA", "INFRA", "INFRA")]
        public void PokazSlownik()
        {
            PobierzKthZXSlKthObcy();
        }

        /// <summary>
        /// The counter numer grows only when a counterparty is actually inserted, so rows skipped
        /// as existing do not count; an empty source gives "Dopisano 0 kontrahentów.".
        /// </summary>
        private void PobierzKthZXSlKthObcy()
        {
            int numer = 0;
            //pobranie danych
            DataSet dsZXSlKthObcy = new DataSet();
            ForeignCounterparty.GetAll(dsZXSlKthObcy);

            //dodanie nowych kontrahentów do bazy danych, jeżeli nie istniejeą
            foreach (DataRow dr in dsZXSlKthObcy.Tables[0].Rows)
            {
                ForeignCounterparty xSlKthObcy = ForeignCounterparty.DataRow2XSlKthObcy(dr);

                // The duplicate check uses the trimmed rdAnalityk and analitykaKlucz, the same
                // pair later written as sySlow and Symbol, so a rerun skips rows it already
                // imported.
                if (!Counterparty.CzyIstnieje(xSlKthObcy.rdAnalityk.Trim(), xSlKthObcy.analitykaKlucz.Trim()))
                {
                    // znajdźmy id miasta
                    string miastoNowe = xSlKthObcy.miejscowosc.Trim();
                    // The key stays empty when the city name is blank or whitespace, and only a
                    // non-blank name is passed to ComputeKeyName.
                    string klucz = "";
                    if (!string.IsNullOrWhiteSpace(miastoNowe))
                        {
                        klucz = XSlMiast.ComputeKeyName(miastoNowe);
                        }

                    int idMiasto = 0;

                    // A blank or whitespace country code becomes "PL", so later city lookups and
                    // the new counterparty always carry a country.
                    if (string.IsNullOrEmpty(xSlKthObcy.CountryCode.Trim()))
                        {
                        xSlKthObcy.CountryCode = "PL";
                        }

                    //sprawdźmy czy miasto istnieje, jeżeli istnieje wyszukajmy jego numer miasta
                    if (XSlMiast.ExistsKeyInCountry(klucz, xSlKthObcy.CountryCode.Trim()))
                        {
                        // This compares the untrimmed code, so only an exact "PL" takes the
                        // name-only lookup; other codes search within their country.
                        if (xSlKthObcy.CountryCode == "PL")
                            {
                            idMiasto = XSlMiast.FindCityNumberByKey(miastoNowe);
                            }
                        else
                            {
                            idMiasto = XSlMiast.FindCityNumberInCountry(miastoNowe, xSlKthObcy.CountryCode.Trim());
                            }
                        }

                    else
                    {
                        //dodajmy nowe miasto do bazy
                        XSlMiast xSlMiast = new XSlMiast()
                        {
                            nMiasta = miastoNowe,
                            KeyName = klucz,
                            CountryCode = xSlKthObcy.CountryCode.Trim(),
                            komentarzKodPoczt = xSlKthObcy.PostalCode.Trim(),
                            miastoWies = ' '
                        };
                        // The next free number has to be assigned before Dopisz so that the
                        // inserted city and the counterparty's PostOfficeCityId and idMiejscowosc
                        // share the same id.
                        xSlMiast.nrMiasta = xSlMiast.DajNumerKolejny();
                        idMiasto = xSlMiast.nrMiasta;
                        xSlMiast.Dopisz();
                    }

                    //utwórzmy nowy obiekt XSlKth
                    Counterparty xSlKth = new Counterparty()
                    {
                        sySlow = xSlKthObcy.rdAnalityk.Trim(),
                        Symbol = xSlKthObcy.analitykaKlucz.Trim(),
                        CounterpartyType = 'O',
                        CountryCode = xSlKthObcy.CountryCode.Trim(),
                        ShortName = xSlKthObcy.ShortName.Trim(),
                        FullNameLine1 = xSlKthObcy.Name1.Trim(),
                        FullNameLine2 = xSlKthObcy.Name2.Trim(),
                        FullNameLine3 = xSlKthObcy.Name3.Trim(),
                        FullNameLine4 = xSlKthObcy.Name4.Trim(),
                        FullNameLine5 = "",
                        FullNameLine6 = "",
                        PostalCode = xSlKthObcy.PostalCode.Trim(),
                        PostOfficeCityId = idMiasto,
                        idMiejscowosc = idMiasto,
                        ulica = xSlKthObcy.ulica.Trim(),
                        nrDomu = "",
                        nrLokalu = "",
                        placiVAT = !string.IsNullOrEmpty(xSlKthObcy.TaxId.Trim()),
                        Nip = xSlKthObcy.TaxId.Trim(),
                        NipKey = xSlKthObcy.TaxId.Replace("-", "").Replace(" ", ""),
                        nIPUE = "",
                        pesel = xSlKthObcy.pesel.Trim(),
                        regon = xSlKthObcy.regon.Trim()
                    };
                    // Before this insert, placiVAT is true only when the trimmed TaxId is
                    // non-empty, and NipKey strips hyphens and spaces, e.g. "123-456 78" gives
                    // "12345678".
                    xSlKth.Dopisz();
                    numer++;
                }
            }
            // Reports the number of inserted counterparties, not the number of rows read.
            MessageBox.Show("Dopisano " + numer.ToString() + " kontrahentów.", "Wynik", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
