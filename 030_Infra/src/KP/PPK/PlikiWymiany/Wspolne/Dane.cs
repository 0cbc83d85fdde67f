/*
 * Per-export cache of participant data. The constructor loads every KPKOP_PPKInfo row keyed by
 * nrEwid. It also loads the REJESTRACJA entries of one PPK, drops duplicates and keys them by
 * nrEwid. DajPPKInfo returns the cached info, or builds it from the personnel records through
 * WyznaczPPKInfoWgDanychZKOP, saves it and caches it. DajIdEPPKiRachunek reads only the
 * registration cache. Warnings go to this object's own list.
 */
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infra.KP.PPK.PlikiWymiany.Wspolne
{
    public class Dane
    {
        protected SlownikMiastGminPowWoj slMiast;

        /// <summary>
        /// Keyed by nrEwid. It also grows with entries built and saved by DajPPKInfo.
        /// </summary>
        private Dictionary<int, KPKOP_PPKInfo> ppkInfoDict;
        /// <summary>
        /// Keyed by nrEwid: the single REJESTRACJA entry kept for each person.
        /// </summary>
        private Dictionary<int, KPKOP_PPK> ppkIdDict;

        protected List<string> bledyIUwagi;

        public Dane(string idPPK)
        {
            bledyIUwagi = new List<string>();
            DSPPK ds = new DSPPK();
            KPKOP_PPKInfo.DajWszystko(ds);
            // ToDictionary throws if two info rows share a NrEwid.
            ppkInfoDict = ds.KPKOP_PPKInfo.ToDictionary(
                i => i.NrEwid,
                i => KPKOP_PPKInfo.DataRow2KPKOP_PPKInfo(i));

            ds = new DSPPK();
            KPKOP_PPK.DajWszystkoDlaZdarzenia(idPPK, "REJESTRACJA", ds);

            // sprawdzenie czy nie ma dwa rejestry dla jednej osoby
            int lastNrEwid = -1;
            // The loop runs backwards so RemoveAt does not shift rows not yet visited. Only
            // neighbouring rows are compared, so rows must come grouped by NrEwid, or ToDictionary
            // below throws. Example: NrEwid 5,7,7,7 removes indexes 3 and 2 (the last two 7s) and
            // keeps 5 and the 7 at index 1.
            for (int i = ds.KPKOP_PPK.Count - 1; i >= 0 ; i--)
            {
                int nrEwid = ds.KPKOP_PPK[i].NrEwid;
                if (nrEwid == lastNrEwid)
                {
                    ds.KPKOP_PPK.Rows.RemoveAt(i);
                    bledyIUwagi.Add("UWAGA: osoba o numerze " + nrEwid.ToString() + " ma dwa zapisy typu \"REJESTRACJA\"."
                        + " Może to spowodować błędny przekaz danych!");
                }
                lastNrEwid = nrEwid;
            }

            ppkIdDict = ds.KPKOP_PPK.ToDictionary(
                p => p.NrEwid,
                p => KPKOP_PPK.DataRow2KPKOP_PPK(p));

            slMiast = new SlownikMiastGminPowWoj();
        }

        /// <summary>
        /// Builds participant info from the personnel record. A blank citizenship counts as "PL".
        /// Only non-Polish citizens get an identity document: the latest "DO", or if none the
        /// latest "PASS", or if none the latest "KSP".
        /// </summary>
        public KPKOP_PPKInfo WyznaczPPKInfoWgDanychZKOP(int nrEwid)
        {
            XKOP xkop = XKOP.DajObiekt(XKPConst.SymbolXNagObEw, nrEwid);

            KPKOP kpkop = KPKOP.DajObiekt(xkop.sySlow, xkop.nrEwid);
            XKOPDokId xa = null;
            string krajaObyw = string.IsNullOrWhiteSpace(kpkop?.obywKraj) ? "PL" : kpkop.obywKraj;
            if (!string.Equals(krajaObyw, "PL", StringComparison.CurrentCultureIgnoreCase))
            {
                xa = XKOPDokId.DajObiektOstatni(xkop.nrEwid, xkop.sySlow, "DO");
                if (xa == null)
                    xa = XKOPDokId.DajObiektOstatni(xkop.nrEwid, xkop.sySlow, "PASS");
                if (xa == null)
                    xa = XKOPDokId.DajObiektOstatni(xkop.nrEwid, xkop.sySlow, "KSP");
            }

            // City numbers are looked up in the city dictionary. A null result leaves the matching
            // name empty.
            XSlMiast maPOZ = slMiast.DajMiast((short)xkop.adKNrMiasta);
            XSlMiast maPST = slMiast.DajMiast((short)xkop.adStNrMiasta);
            XSlMiast maKOZ = slMiast.DajMiast((short)xkop.adNrKPoczta);
            XSlMiast maKST = slMiast.DajMiast((short)xkop.adStNrPoczta);

            DateTime? dataUrodzenia = null;
            // A birth date not after the 1900 threshold counts as missing and stays null.
            if (xkop.dataUrodz > new DateTime(1900, 1, 1))
                dataUrodzenia = xkop.dataUrodz;

            // The correspondence country is filled only when some correspondence field is present.
            // Otherwise it stays empty.
            bool toKorespondencja = (maPOZ != null
                || maKOZ != null
                || !string.IsNullOrWhiteSpace(xkop.adKUlica)
                || !string.IsNullOrWhiteSpace(xkop.adKNrDomu));

            // Sex is the first character of plec, or a space when plec is empty. The document
            // number and type become "" when no document was found.
            KPKOP_PPKInfo o = new KPKOP_PPKInfo()
            {
                adkoresNrMieszkania = xkop.adKNrMiesz,
                adKorespNrDomu = xkop.adKNrDomu,
                adKorespUlica = xkop.adKUlica,
                adSKorespKodPocztowy = xkop.adKKod,
                adSKorespKraj = toKorespondencja ? (xkop.adKKraj ?? "") : "",
                adSKorespMiejscowosc = maPOZ?.nMiasta ?? "",
                adKorespPoczta = maKOZ?.nMiasta ?? "",

                adStalyKodPocztowy = xkop.adStKod,
                adStalyKraj = xkop.adStKraj ?? "",
                adStalyMiejscowosc = maPST?.nMiasta ?? "",
                adStalyNrDomu = xkop.adStNrDomu,
                adStalyNrMieszkania = xkop.adStNrMiesz,
                adStalyUlica = xkop.adStUlica,
                adStalyPoczta = maKST?.nMiasta ?? "",

                imie = xkop.imie1,
                imie2 = xkop.imie2,
                nazwisko = xkop.nazwisko,
                nrEwid = xkop.nrEwid,
                pESEL = xkop.pESEL,
                plec = (string.IsNullOrEmpty(xkop.plec) ? " " : xkop.plec)[0],
                nrKadrowy = xkop.nrEwid.ToString(),
                nrDokTozsamosci = xa?.nrDokum ?? "",
                typDokTozsamosciXkop = xa?.typDokum ?? "",
                obywatelstwo = krajaObyw,
                inneInformacje = "",
                dataUrodzenia = dataUrodzenia
            };
            return o;
        }

        public KPKOP_PPKInfo DajPPKInfo(int nrEwid)
        {
            KPKOP_PPKInfo o;
            // A person missing from the cache is built from the personnel data and saved with
            // Dopisz. Caching the result means later calls for the same person do not save again.
            if (!ppkInfoDict.TryGetValue(nrEwid, out o))
            {
                o = WyznaczPPKInfoWgDanychZKOP(nrEwid);
                o.Dopisz();

                ppkInfoDict.Add(nrEwid, o);
            }

            return o;
        }

        public bool DajIdEPPKiRachunek(int nrEwid, out string idPPK, out string rachPPK)
        {
            bool b = false;

            idPPK = null;
            rachPPK = null;

            KPKOP_PPK o;
            // Returns false, with both values null, when the person has no REJESTRACJA entry.
            if (ppkIdDict.TryGetValue(nrEwid, out o))
            {
                idPPK = o.idEPPK;
                rachPPK = o.rachunekPPK;
                b = true;
            }
            return b;
        }

    }
}
