/*
 * Holds shared selection state for the forms registered with it: a list of person keys, the
 * current person's index and the chosen contract. Each form is notified when any of these changes.
 * A change of person or list recomputes whether the person has a contract and proposes a default
 * contract through CntrlKPWspolne, and only then notifies. Setting a contract loads its full data
 * from ICntrlZatrudnienie. Forms are called in registration order, and disposed forms are dropped
 * during notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Wspolne.Widok;
using Infra.Standardy;
using Infra.Testy;
using XI = Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Wspolne.Model
{
    public class KontekstWybranychOsob
    {
        /// <summary>
        /// Selects which FrmDaneWKontekscie callback ZglosZdarzenie invokes.
        /// </summary>
        private enum TypZdarzenia
        {
            ZmianaListyOsob,
            ZmianaOsoby,
            ZmianaDanychOsoby,
            ZmianaUmowy,
            ZmianaDanychUmowy
        }

        private Uprawnienia upr;
        private ICntrlZatrudnienie cntrlZatrudnienie;
        /// <summary>
        /// List.Add does not reject duplicates, so a form added twice is notified twice.
        /// </summary>
        private List<FrmDaneWKontekscie> formy = new List<FrmDaneWKontekscie>();

        /// <summary>
        /// Starts at 0, so a non-empty initial list selects its first person. With a null or empty
        /// list it still reads 0, although WybranaOsoba is then null.
        /// </summary>
        private int wybranaOsobaIndex;
        private XI.IKluczXKOP[] listaOsob;
        private XI.UmowaIdentyfikator idUmowy;

        public KontekstWybranychOsob(Uprawnienia upr, XI.IKluczXKOP[] listaOsob)
            : this(upr, listaOsob, null, null)
        {
        }

        public KontekstWybranychOsob(Uprawnienia upr, XI.IKluczXKOP[] listaOsob, string kolejnoscSortowania, Form oknoNadrzedne)
        {
            this.upr = upr;
            this.listaOsob = listaOsob;

            cntrlZatrudnienie = IoC.DajObiekt<ICntrlZatrudnienie>();

            this.KolejnoscSortowania = kolejnoscSortowania;
            this.OknoNadrzedne = oknoNadrzedne;

            // No forms are registered yet, so nothing is notified here. The contract flag is
            // computed before the proposal; both read WybranaOsoba.
            UstalCzyOsobaMaUmowe();
            ZaproponujUmowe();
        }

        public int WybranaOsobaIndex
        {
            get
            {
                return wybranaOsobaIndex;
            }
            set
            {
                // Clamps the index into range. With 3 persons, 7 becomes 2 and -1 becomes 0. With
                // an empty list the second check turns any value into -1.
                if (value < 0)
                {
                    value = 0;
                }

                if (value >= LiczbaOsob)
                {
                    value = LiczbaOsob - 1;
                }

                // Only a real change does anything. Contract state is refreshed before forms hear
                // ZmianaOsoby, so handlers see the new contract. The proposal goes through
                // WybranaUmowaIdWew, so ZmianaUmowy is not raised.
                if (wybranaOsobaIndex != value)
                {
                    wybranaOsobaIndex = value;

                    UstalCzyOsobaMaUmowe();
                    ZaproponujUmowe();
                    OnZmianaOsoby();
                }
            }
        }

        public XI.IKluczXKOP WybranaOsoba
        {
            get
            {
                XI.IKluczXKOP result = null;
                // Guards against the -1 index an empty list produces, and against an index left
                // beyond a replaced list.
                if (WybranaOsobaIndex >= 0 && WybranaOsobaIndex < LiczbaOsob)
                {
                    result = listaOsob[WybranaOsobaIndex];
                }
                return result;
            }
        }

        public XI.IKluczXKOP[] ListaWybranychOsob
        {
            get
            {
                return listaOsob;
            }
            set
            {
                // Counts as a change when null becomes non-null or the reverse, or when the
                // elements differ by SequenceEqual. A new array with the same keys in the same
                // order does nothing.
                if ((listaOsob == null && value != null) ||
                    (listaOsob != null && value == null) ||
                    (listaOsob != null && value != null && !listaOsob.SequenceEqual(value)))
                {
                    listaOsob = value;
                    // Keeps the index valid. Index 4 with a new 2-element list becomes 1, and an
                    // empty list gives -1. A -1 index returns to 0 once the list has persons. A
                    // null list leaves the index untouched.
                    if (listaOsob != null && wybranaOsobaIndex >= listaOsob.Length)
                    {
                        wybranaOsobaIndex = listaOsob.Length - 1;
                    }
                    if (wybranaOsobaIndex < 0 && LiczbaOsob > 0)
                    {
                        wybranaOsobaIndex = 0;
                    }

                    // The old contract is cleared before the new proposal, so a person without a
                    // proposal ends up with no contract. Both list and person notifications then
                    // fire, in that order, even if the same index stays selected.
                    WybranaUmowaIdWew = null;

                    UstalCzyOsobaMaUmowe();
                    ZaproponujUmowe();
                    OnZmianaListyWybranychOsob();
                    OnZmianaOsoby();
                }
            }
        }

        public int LiczbaOsob
        {
            get
            {
                // Counts a null list as empty; the index setter and WybranaOsoba both go through
                // this.
                return ListaWybranychOsob == null ? 0 : ListaWybranychOsob.Length;
            }
        }

        public string KolejnoscSortowania { get; private set; }

        public XI.UmowaIdentyfikator WybranaUmowaId
        {
            get
            {
                return idUmowy;
            }
            set
            {
                // Raises ZmianaUmowy only when the id differs by Equals. Assigning null when the
                // id is already null does nothing.
                if ((idUmowy == null && value != null) ||
                    (idUmowy != null && !idUmowy.Equals(value)))
                {
                    WybranaUmowaIdWew = value;
                    OnZmianaUmowy();
                }
            }
        }

        /// <summary>
        /// Changes the contract without raising ZmianaUmowy. It reloads WybranaUmowa through
        /// DajUmowe for a non-null id, keeping idUmowy and WybranaUmowa in step.
        /// </summary>
        private XI.UmowaIdentyfikator WybranaUmowaIdWew
        {
            set
            {
                idUmowy = value;
                if (idUmowy != null)
                {
                    WybranaUmowa = cntrlZatrudnienie.DajUmowe(idUmowy);
                }
                else
                {
                    WybranaUmowa = null;
                }
            }
        }

        public Dziedzinowa.KPKUPiC WybranaUmowa { get; private set; }

        public Uprawnienia Uprawnienia
        {
            get
            {
                return upr;
            }
        }

        public Form OknoNadrzedne { get; private set; }

        /// <summary>
        /// Set from ICntrlZatrudnienie.CzyOsobaMaUmowe, and false when no person is selected.
        /// </summary>
        public bool CzyWybranaOsobaMaUmowe { get; private set; }

        /// <summary>
        /// Powiadamia kontekst o zmianie danych wybranej osoby
        /// gdy pobrane zostały inne dane np. KPKADR - Wybór osoby z listy, etc.
        /// </summary>
        public void PowiadomOZmianieDanychOsoby()
        {
            // Re-reads only the contract flag; unlike a change of person, it proposes no new
            // contract.
            UstalCzyOsobaMaUmowe();
            OnZmianaDanychOsoby();
        }

        /// <summary>
        /// Powiadamia kontekst o zmianie danych wybranej umowy
        /// </summary>
        public void PowiadomOZmianieDanychUmowy()
        {
            OnZmianaDanychUmowy();
        }

        public void DodajFormeDoKontekstu(FrmDaneWKontekscie forma)
        {
            formy.Add(forma);
        }

        public void UsunFormeZKontekstu(FrmDaneWKontekscie forma)
        {
            formy.Remove(forma);
        }

        public T DajForme<T>()
        {
            // Returns the first registered form assignable to T, or default(T) if there is none.
            // The Select is an identity projection.
            return formy.OfType<T>().Select(f => f).FirstOrDefault();
        }

        #region zdarzenia
        private void ZglosZdarzenie(TypZdarzenia typZdarzenia)
        {
            // i advances only while the form stays registered. After removal, the next form shifts
            // into position i. Other exceptions are traced with the event and form name, and the
            // loop continues, so one failing handler does not stop the rest.
            for (int i = 0; i < formy.Count; )
            {
                var f = formy[i];
                try
                {
                    switch (typZdarzenia)
                    {
                        case TypZdarzenia.ZmianaListyOsob:
                            f.ZmianaListyOsob();
                            break;

                        case TypZdarzenia.ZmianaOsoby:
                            f.ZmianaOsoby();
                            break;

                        case TypZdarzenia.ZmianaDanychOsoby:
                            f.ZmianaDanychOsoby();
                            break;

                        case TypZdarzenia.ZmianaUmowy:
                            f.ZmianaUmowy();
                            break;

                        case TypZdarzenia.ZmianaDanychUmowy:
                            f.ZmianaDanychUmowy();
                            break;
                    }
                    i++;
                }
                catch (ObjectDisposedException)
                {
                    // List.Remove deletes the first occurrence of f.
                    UsunFormeZKontekstu(f);
                }
                catch (Exception ex)
                {
                    KonsolaBledow.WypiszBladNaTrace("Błąd w obsłudze zdarzenia: "
                        + typZdarzenia.ToString()
                        + " przez: " + f.Name, ex);
                    i++;
                }
            }
        }

        private void OnZmianaListyWybranychOsob()
        {
            ZglosZdarzenie(TypZdarzenia.ZmianaListyOsob);
        }

        private void OnZmianaOsoby()
        {
            ZglosZdarzenie(TypZdarzenia.ZmianaOsoby);
        }

        private void OnZmianaDanychOsoby()
        {
            ZglosZdarzenie(TypZdarzenia.ZmianaDanychOsoby);
        }

        private void OnZmianaUmowy()
        {
            ZglosZdarzenie(TypZdarzenia.ZmianaUmowy);
        }

        private void OnZmianaDanychUmowy()
        {
            ZglosZdarzenie(TypZdarzenia.ZmianaDanychUmowy);
        }
        #endregion

        private void UstalCzyOsobaMaUmowe()
        {
            if (WybranaOsoba != null)
            {
                // The flag is looked up by the selected key's NrEwid.
                this.CzyWybranaOsobaMaUmowe = cntrlZatrudnienie.CzyOsobaMaUmowe(WybranaOsoba.NrEwid);
            }
            else
            {
                CzyWybranaOsobaMaUmowe = false;
            }
        }

        private void ZaproponujUmowe()
        {
            if (WybranaOsoba != null)
            {
                // A new CntrlKPWspolne, with its default data access, is built each time a
                // proposal is needed.
                var kntrl = new Logika.CntrlKPWspolne(this.upr);
                // Only the person number is given; period and contract types stay null.
                var warunki = new WarunkiPropozycjiUmowy
                {
                    NrEwid = WybranaOsoba.NrEwid,
                    PrzedzialCzasu = null,
                    TypUmowy = null,
                    TypUmowyOPrace = null,
                };

                var umowa = kntrl.DajPropozycjeUmowy(warunki);
                // A null proposal clears the contract, including WybranaUmowa.
                if (umowa != null)
                {
                    WybranaUmowaIdWew = umowa.DajIdentyfikator();
                }
                else
                {
                    WybranaUmowaIdWew = null;
                }
            }
        }
    }
}
