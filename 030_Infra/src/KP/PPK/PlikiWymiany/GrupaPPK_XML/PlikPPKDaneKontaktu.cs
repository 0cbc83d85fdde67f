/*
 * Produces the contact-change variant of the PPK XML file. Rows of the event table with event
 * ZMIANAKONTAKTU are grouped per person, and each person becomes one participant carrying the
 * change date, e-mail and phone. The base TworzPlik supplies the header, the employer block and
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
    public class PlikPPKDaneKontaktu : PlikPPKBazowy
    {
        public PlikPPKDaneKontaktu(string sciezkaFolderu, List<string> bledyIUwagi)
            : base(sciezkaFolderu, bledyIUwagi)
        { }
        
        public override string DajNazwePliku()
        {
            // The name has minute precision, so two files made in the same minute share a name.
            return $"03-DaneKontaktu-{DateTime.Now.ToString("yyyyMMddHHmm")}.ppk";
        }

        protected override void TworzDaneSzczegolowe(string idPPK, ppk pliPPK, DSPPK ds)
        {
            var grupy = ds.KPKOP_PPK.Where(r=>r.Zdarzenie=="ZMIANAKONTAKTU")
                .GroupBy(z => z.NrEwid)
                .Select(grupa => new
                {
                    NrEwid = grupa.Key,
                    Zdarzenia = grupa.Select(row => KPKOP_PPK.DataRow2KPKOP_PPK(row)).ToArray()
                });

            List<uczestnik> uczestnicy = new List<uczestnik>();
            
            foreach (var u in grupy)
            {
                int nrEwid = u.NrEwid;
                // Only the first event per person, in table row order, is reported; any extra
                // events just add a warning.
                if (u.Zdarzenia.Length > 1) 
                    bledyIUwagi.Add("UWAGA: osoba o numerze: " + u.NrEwid.ToString() + " ma zarejestrowane wiele zdarzeń typu ZMIANA_KONTAKTU do zgłoszenia. Zgłoszone zostanie tylko jedno z nich.");
                KPKOP_PPK z = u.Zdarzenia.First();
                uczestnik uczestnik = StworzUczestnika(nrEwid);
                uczestnik.Item = SekcjaDaneKontaktuZmiana(z);
                uczestnicy.Add(uczestnik);
            }

            pliPPK.DANE_UCZESTNIKA = uczestnicy.ToArray();
        }

        /// <summary>
        /// Reads dataPrzystapieniaZmiany with .Value, so every event needs that date or this
        /// throws. A blank e-mail or phone becomes null.
        /// </summary>
        private sekcjaDaneKontaktuZmiana SekcjaDaneKontaktuZmiana(KPKOP_PPK zdarzenie)
        {
            return new sekcjaDaneKontaktuZmiana()
            {
                DATA_ZMIANY = zdarzenie.dataPrzystapieniaZmiany.Value,
                KONTAKT_EMAIL = WartoscNiepustaLubNull(zdarzenie.kontaktEMail),
                KONTAKT_TEL = WartoscNiepustaLubNull(zdarzenie.kontaktTelefon)
            };
        }

    }
}
