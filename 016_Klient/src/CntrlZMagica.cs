using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;

namespace Klient
{
    /// <summary>
    /// Menu command that copies contractors from XSlKthObcy into XSlKth.
    /// </summary>
    [InfraExecutable("Infra", "CRM")]
    [DbVersion(2, 71)]
    class CntrlZMagica
    {
        private Uprawnienia upr;
        private int okresO;

        public CntrlZMagica(Uprawnienia pUpr)
        {
            upr = pUpr;
            // okresO is taken for today's date when the object is built.
            XOkresy xOkresy = XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            okresO = xOkresy.okresO;
        }

        public static CntrlZMagica DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlZMagica(pUpr);
        }

        [InfraExecutable("Infra", "MAGIC: Dopisanie nowych klientów")]
        [InfraPerm("INFRA", "INFRA", "INFRA")]
        public void PokazSlownik()
        {
            PobierzKthZXSlKthObcy();
        }

        /// <summary>
        /// Adds every outside contractor whose trimmed key pair is not yet in XSlKth, creating a
        /// city first when needed, then reports the count. Rows already present are skipped, so a
        /// second run adds nothing new.
        /// </summary>
        private void PobierzKthZXSlKthObcy()
        {
            int numer = 0;
            //pobranie danych
            DataSet dsZXSlKthObcy = new DataSet();
            XSlKthObcy.DajWszystko(dsZXSlKthObcy);

            //dodanie nowych kontrahentów do bazy danych, jeżeli nie istniejeą
            foreach (DataRow dr in dsZXSlKthObcy.Tables[0].Rows)
            {
                XSlKthObcy xSlKthObcy = XSlKthObcy.DataRow2XSlKthObcy(dr);

                if (!XSlKth.CzyIstnieje(xSlKthObcy.rdAnalityk.Trim(), xSlKthObcy.analitykaKlucz.Trim()))
                {
                    // znajdźmy id miasta
                    string miastoNowe = xSlKthObcy.miejscowosc.Trim();
                    // An empty or blank city name keeps an empty key, and the city lookup below is
                    // then done with that empty key.
                    string klucz = "";
                    if (!string.IsNullOrWhiteSpace(miastoNowe))
                        {
                        klucz = XSlMiast.ObliczNazwaKlucz(miastoNowe);
                        }

                    int idMiasto = 0;

                    if (string.IsNullOrEmpty(xSlKthObcy.syKraj.Trim()))
                        {
                        // An empty country code is taken as Poland. The test below compares
                        // untrimmed text with "PL", so " PL" takes the other branch.
                        xSlKthObcy.syKraj = "PL";
                        }

                    //sprawdźmy czy miasto istnieje, jeżeli istnieje wyszukajmy jego numer miasta
                    if (XSlMiast.CzyIstniejeNazwaKluczWKraju(klucz, xSlKthObcy.syKraj.Trim()))
                        {
                        if (xSlKthObcy.syKraj == "PL")
                            {
                            idMiasto = XSlMiast.SzukajNMiastaPLpoKluczu(miastoNowe);
                            }
                        else
                            {
                            idMiasto = XSlMiast.SzukajNMiastaWKraj(miastoNowe, xSlKthObcy.syKraj.Trim());
                            }
                        }

                    else
                    {
                        //dodajmy nowe miasto do bazy
                        XSlMiast xSlMiast = new XSlMiast()
                        {
                            nMiasta = miastoNowe,
                            nazwaKlucz = klucz,
                            syKraj = xSlKthObcy.syKraj.Trim(),
                            komentarzKodPoczt = xSlKthObcy.kodPocztowy.Trim(),
                            miastoWies = ' '
                        };
                        // The number is fetched before Dopisz so the new contractor can point to
                        // the city just added.
                        xSlMiast.nrMiasta = xSlMiast.DajNumerKolejny();
                        idMiasto = xSlMiast.nrMiasta;
                        xSlMiast.Dopisz();
                    }

                    //utwórzmy nowy obiekt XSlKth
                    XSlKth xSlKth = new XSlKth()
                    {
                        sySlow = xSlKthObcy.rdAnalityk.Trim(),
                        syKth = xSlKthObcy.analitykaKlucz.Trim(),
                        typKth = 'O',
                        syKraj = xSlKthObcy.syKraj.Trim(),
                        naSkrKth = xSlKthObcy.nazwaSkr.Trim(),
                        naKth1 = xSlKthObcy.nazwa1.Trim(),
                        naKth2 = xSlKthObcy.nazwa2.Trim(),
                        naKth3 = xSlKthObcy.nazwa3.Trim(),
                        naKth4 = xSlKthObcy.nazwa4.Trim(),
                        naKth5 = "",
                        naKth6 = "",
                        kodPoczt = xSlKthObcy.kodPocztowy.Trim(),
                        idPocztaMiejsc = idMiasto,
                        idMiejscowosc = idMiasto,
                        ulica = xSlKthObcy.ulica.Trim(),
                        nrDomu = "",
                        nrLokalu = "",
                        placiVAT = string.IsNullOrEmpty(xSlKthObcy.nIP.Trim()),
                        nIP = xSlKthObcy.nIP.Trim(),
                        nIPKlucz = xSlKthObcy.nIP.Replace("-", "").Replace(" ", ""),
                        nIPUE = "",
                        pesel = xSlKthObcy.pesel.Trim(),
                        regon = xSlKthObcy.regon.Trim()
                    };
                    xSlKth.Dopisz();
                    numer++;
                }
            }
            // numer counts only contractors actually added, not the rows read.
            MessageBox.Show("Dopisano " + numer.ToString() + " kontrahentów.", "Wynik", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
