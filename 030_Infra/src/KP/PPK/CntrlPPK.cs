/*
 * Keeps the PPK institutions and each employee's dated PPK entries, folds those entries into a
 * current state per person, writes monthly contribution and correction rows from payroll items,
 * and sorts employees into groups for a bulk PPK action. Each employee entry carries an event
 * name, a join or change date and a reported flag. DajKPKOP_PPK_OSOBYIZdarzenia and
 * DajStatusPPKWew sort the entries by employee and date, then walk them once and emit one result
 * per employee. TworzSkladki and DajPracownikowDoPPK build on those per-person results. Writes go
 * through ITransakcjaBD scopes and are confirmed by ZatwierdzPrzyDispose as the last step inside
 * each scope. The permissions object passed to the constructor is shared by every form and
 * controller the class creates.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Konwersje;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.ListaPlac;
using Infra.KP.ListaPlac.Wydruki;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Wspolne.Model;
using Infra.Obliczenia;
using Infra.Standardy;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Infra.KP.PPK
{
    using Narzedzia = Infra.Bazy.Narzedzia;
    /// <summary>
    /// Registers the class as an executable entry point; the two methods below carry their own
    /// entries under the same group.
    /// </summary>
    [InfraExecutable("PPK", "PPK")]
    public class CntrlPPK
    {
        /// <summary>
        /// Passed on to every form and helper controller created here, and its Login is stored as
        /// the operator on the contribution and correction rows.
        /// </summary>
        Uprawnienia upr;
        public CntrlPPK(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        /// <summary>
        /// Returns a new controller on every call; no instance is cached or shared between callers.
        /// </summary>
        public static CntrlPPK DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlPPK(pUpr);
        }

        [InfraExecutable("PPK", "PPK: Uczestnicy PPK")]
        public void PokazUczestnicyPPK()
        {
            using (FrmUczestnicyPPK f = new FrmUczestnicyPPK(upr, this))
            {
                f.ShowDialog();
            }
        }

        [InfraExecutable("PPK", "PPK: Słownik instytucji PPK")]
        public void PokazSlownik()
        {
            using (FrmPPK f = new FrmPPK(upr, this))
            {
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Shows the edit dialog empty and returns what was entered only when the dialog closes
        /// with OK; on any other result the caller gets null and nothing is saved here.
        /// </summary>
        public XFirmaCechyPPK Dodaj(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            using (FrmPPKDM f = new FrmPPKDM(upr, this))
            {
                if (f.ShowDialog(oknoRodzica) == System.Windows.Forms.DialogResult.OK)
                {
                    return f.DaneWprowadzone;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The existing object is loaded into the dialog first, so the form opens with its values;
        /// as in Dodaj, cancelling returns null rather than the unchanged input.
        /// </summary>
        public XFirmaCechyPPK Modyfikuj(XFirmaCechyPPK ppk, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            using (FrmPPKDM f = new FrmPPKDM(upr, this))
            {
                f.DaneWprowadzone = ppk;
                if (f.ShowDialog(oknoRodzica) == System.Windows.Forms.DialogResult.OK)
                {
                    return f.DaneWprowadzone;
                }
                else
                {
                    return null;
                }
            }
        }


        public XFirmaCechyPPK DajPPKAktywny()
        {
            return XFirmaCechyPPK.DajObiektAktywny();
        }

        /// <summary>
        /// The table is cleared before loading, so calling this repeatedly on the same data set
        /// replaces the rows instead of adding duplicates.
        /// </summary>
        public DSPPK GetDataXFirmaCechyPPK(DSPPK dsPPK)
        {
            dsPPK.XFirmaCechyPPK.Clear();
            XFirmaCechyPPK.DajWszystkoDoGrida(dsPPK);
            return dsPPK;
        }

        /// <summary>
        /// Both deletes share one transaction, so the institution and its employee entries are
        /// removed together or not at all.
        /// </summary>
        public void UsunPPK(XFirmaCechyPPK xFirmaCechyPPK)
        {
            using (ITransakcjaBD td = IoC.DajObiekt<ITransakcjaBD>())
            {
                // Employee entries pointing at the institution are removed before the institution
                // row itself.
                KPKOP_PPK.UsunDlaIdPPK(xFirmaCechyPPK.idPPK);

                xFirmaCechyPPK.Usun();
                td.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Zwraca ostatni wpis oraz ostatni zgłoszony wpis dotyczący pracownika w PPK na dany dzień
        /// </summary>        
        public void DajAktualnyKPKOP_PPKOsobyNaDzien(string idPPK, int nrEwid, DateTime data, out KPKOP_PPK ostatniWpis, out KPKOP_PPK ostatniZgloszonyWpis)
        {
            // Both outputs start as null, which is what the caller gets when the employee has no
            // entries on or before the given day.
            ostatniWpis = null;
            ostatniZgloszonyWpis = null;

            // A fresh data set is used so the per-person state rows and their child entry rows are
            // built only for this call.
            DSPPK ds = new DSPPK();
            DajKPKOP_PPK_OSOBYIZdarzenia(idPPK, data, ds);
            var osoba = ds.KPKOP_PPK_OSOBY.FindByNrEwidIdPPK(nrEwid, idPPK);
            if (osoba != null)
            {
                // Entries are ordered newest first. Rows dated after data are left out here.
                var wpisyPPK = osoba.GetKPKOP_PPKRows().Where(r => r.DataPrzystapieniaZmiany <= data).OrderByDescending(r => r.DataPrzystapieniaZmiany).ToArray();
                if (wpisyPPK.Length > 0)
                {
                    ostatniWpis = KPKOP_PPK.DataRow2KPKOP_PPK(wpisyPPK[0]);
                    // When the newest entry is already reported, it serves as both results.
                    if (ostatniWpis.zgloszono.Value)
                    {
                        ostatniZgloszonyWpis = ostatniWpis;
                    }
                    else
                    {
                        // The scan starts from the newest entry, so the first reported row found
                        // is the latest reported one; if none is reported, ostatniZgloszonyWpis
                        // stays null.
                        for (int i = 0; i < wpisyPPK.Length; i++)
                        {
                            if (wpisyPPK[i].Zgloszono)
                            {
                                ostatniZgloszonyWpis = KPKOP_PPK.DataRow2KPKOP_PPK(wpisyPPK[i]);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tworzy wpis w tabeli  PPKSkladki i PPKKorekty dla danego miesiąca.
        /// Rejestr LP - rejestr rozliczeniowy z listy płac
        /// </summary>        
        internal void TworzSkladki(string idPPK, char rejestrLP, RokMiesiac rokMiesiac, DateTime dataPrzekazania, string parJakWplaty)
        {
            // Pobranie symbolu skladki na którą naliczane są składki chorobowe i wypadkowe
            string kodSPSkladki = KPParGlob.DajWartosc(0, "GFKZUSCW");
            // The global parameter must name an existing base key; without it the contribution
            // base cannot be computed and the whole run stops before anything is written.
            if (string.IsNullOrEmpty(kodSPSkladki) || !KPSlKlZal.CzyIstnieje(kodSPSkladki))
            {
                throw new InvalidOperationException(@"W parametrach modułu Kadry-Płacę nie określono klucza ""Klucz podstawy składki chorobowej i wypadkowej"", lub wpisany klucz nie istnieje. Proszę uzupełnić wartość.");
            }

            CntrlListaPlac cntrlLP = new CntrlListaPlac(upr);
            DSPPK ds = new DSPPK();
                        
            // Collects the payroll lists of the given register and month; each list is then read
            // separately for its salary items.
            var dsRejestrowWyplat = new DSWarunkiWydrukuListyPlac();
            KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0(rejestrLP, rokMiesiac, dsRejestrowWyplat.KPWyplatyRejestr);

            List<KPWyplatySkladniki> slWyplSkladniki = new List<KPWyplatySkladniki>();
            foreach (var item1 in dsRejestrowWyplat.KPWyplatyRejestr)
            {
                // Items from every list of the month go into one list, so one employee paid on
                // several lists is summed below.
                var wyplSkl = Narzedzia.DataTable2Obiekt<KPWyplatySkladniki>(KPWyplatySkladniki.DajWszystkoOkresORokMiesRejestrLPNrListy(new DataSet(), item1.OkresO, item1.RokObrach,
                    item1.McObrach, item1.RejestrLP[0], item1.NrListy), KPWyplatySkladniki.DataRow2KPWyplatySkladniki);
                slWyplSkladniki.AddRange(wyplSkl);
            }

            // Keeps only items whose code starts with S3PPK, ignoring case, and sums
            // wartoscBilansowa per employee and code; two items with S3PPK1 of 100 and 20 for one
            // employee give one entry of 120.
            var wplatyDlaNrEwidKodSkladkiSkladnik = slWyplSkladniki.Where(s => s.kodSkPl.StartsWith("S3PPK", StringComparison.CurrentCultureIgnoreCase)).
                GroupBy(s => new { NrEwid = s.nrEwid.Value, KodSkPl = s.kodSkPl }).Select(grupa => new { grupa.Key.NrEwid, grupa.Key.KodSkPl, Kwota = grupa.Sum(g => g.wartoscBilansowa.Value) });
            // Lookup by employee number so each employee's per-code totals can be fetched in one
            // step in the loop.
            var wplatyDlaNrEwid = wplatyDlaNrEwidKodSkladkiSkladnik.ToLookup(w => w.NrEwid, w => w);
            // Only employees who have at least one S3PPK item get contribution or correction rows.
            var nrEwidOsobPrzyjmujace = wplatyDlaNrEwidKodSkladkiSkladnik.Select(w => w.NrEwid).Distinct().ToArray();

            //wpłaty z list płac uczestników PPK

            DajKPKOP_PPK_OSOBYIZdarzenia(idPPK, rokMiesiac.KoniecMiesiaca, ds);


            // The state rows loaded just above reflect entries up to the last day of the month,
            // and all rows for the month are written inside this one transaction.
            using (ITransakcjaBD td = IoC.DajObiekt<ITransakcjaBD>())
            {
                foreach (var item in nrEwidOsobPrzyjmujace)
                {
                    // An employee with an S3PPK item but no state row here is skipped. The
                    // state is taken as of the end of the month.
                    DSPPK.KPKOP_PPK_OSOBYRow osobaWPpk = ds.KPKOP_PPK_OSOBY.FindByNrEwidIdPPK(item, idPPK);
                    if (osobaWPpk == null)
                    {
                        continue;
                    }
                    // The exception is thrown inside the transaction scope before
                    // ZatwierdzPrzyDispose is called, so one employee with an unreported latest
                    // entry stops the run for the whole month.
                    if (!osobaWPpk.Zgloszono)
                    {
                        throw new InvalidOperationException(string.Format("Osoba {0} {1} ma nieprzekazane zdarzenie do PPK. Zdarzenie: {2}, data zdarzenia {3}",
                            osobaWPpk.NrEwid, osobaWPpk.IsNazwiskoImieNull() ? "" : osobaWPpk.NazwiskoImie, osobaWPpk.Zdarzenie, osobaWPpk.DataPrzystapieniaZmiany.ToShortDateString()));
                    }
                    // The reported flag is already known to be true here, so REJESTRACJA, ZMIANA,
                    // ZMIANAKONTAKTU and WZNOWIENIE count as active; employees whose latest entry
                    // is a refusal, resignation or end of employment get no rows.
                    if (DajStatusWgZdarzenia(osobaWPpk.Zdarzenie, osobaWPpk.Zgloszono) == StatusPPKEnum.Aktywny)
                    {
                        bool podstSkladkaObnizona = false;
                        // An individual payment percent below 2 marks the basic contribution as
                        // reduced; a percent of 1.5 gives '1', while 2 or no individual payment
                        // gives '0'.
                        if (osobaWPpk.CzyIndywWplata && osobaWPpk.IndywWplataProcent < 2)
                        {
                            podstSkladkaObnizona = true;
                        }
                        var pWynaWPlacy = cntrlLP.SK_MK(item, rejestrLP, rokMiesiac, kodSPSkladki, 'B', null);
                        // Codes are upper-cased as keys so the four TryGetValue lookups below
                        // match whatever case the payroll used; a code that is missing leaves its
                        // amount at 0.
                        Dictionary<string, decimal> wplDlaTegoPracKodSkladKwota = wplatyDlaNrEwid[item].ToDictionary(s => s.KodSkPl.ToUpper(), s => s.Kwota);

                        decimal skladkaPodZak;
                        wplDlaTegoPracKodSkladKwota.TryGetValue("S3PPK1", out skladkaPodZak);
                        decimal skladkaPodUcz;
                        wplDlaTegoPracKodSkladKwota.TryGetValue("S3PPK2", out skladkaPodUcz);
                        decimal skladkaDodZak;
                        wplDlaTegoPracKodSkladKwota.TryGetValue("S3PPK3", out skladkaDodZak);
                        decimal skladkaDodUcz;
                        wplDlaTegoPracKodSkladKwota.TryGetValue("S3PPK4", out skladkaDodUcz);
                        // The value returned for the base key, register, month and employee
                        // becomes podstawaSkladek on both the contribution row and the correction
                        // row.
                        decimal skladka1 = pWynaWPlacy;


                        // A missing code counts as 0 and 0 is non-negative, so a contribution row
                        // is written unless all four amounts are negative.
                        if (skladkaPodZak >= 0 || skladkaPodUcz >= 0 || skladkaDodZak >= 0 || skladkaDodUcz >= 0)
                        {
                            //tworzenie składek
                            PPKSkladki ppkSkladki = new PPKSkladki();
                            ppkSkladki.idPPK = idPPK;
                            ppkSkladki.rok = rokMiesiac.Rok;
                            ppkSkladki.mies = rokMiesiac.Miesiac;
                            ppkSkladki.nrEwid = item;
                            //wypłaty
                            ppkSkladki.skladkaPodZak = Math.Max(0, skladkaPodZak);
                            ppkSkladki.skladkaPodUcz = Math.Max(0, skladkaPodUcz);
                            ppkSkladki.skladkaDodZak = Math.Max(0, skladkaDodZak);
                            ppkSkladki.skladkaDodUcz = Math.Max(0, skladkaDodUcz);
                            ppkSkladki.podstawaSkladek = skladka1;
                            //dodatkowe
                            if (parJakWplaty == "1")
                            {
                                ppkSkladki.dataObliczeniaPodatku = dataPrzekazania;
                            }
                            ppkSkladki.dataPrzekazaniaPliku = dataPrzekazania;
                            ppkSkladki.podstSkladkaObnizona = podstSkladkaObnizona ? '1' : '0';
                            ppkSkladki.rejestrLP = rejestrLP;
                            ppkSkladki.oper = upr.Login;
                            ppkSkladki.dataCzas = DateTime.Now;
                            ppkSkladki.Dopisz();
                        }

                        // Negative amounts go to a separate correction row; with S3PPK1 of 120 and
                        // S3PPK2 of -30 the contribution row gets 120 and 0 and the correction row
                        // gets 0 and -30.
                        if (skladkaPodZak < 0 || skladkaPodUcz < 0 || skladkaDodZak < 0 || skladkaDodUcz < 0)
                        {
                            //tworzenie korekt
                            PPKKorekty ppkKorekty = new PPKKorekty();
                            ppkKorekty.idPPK = idPPK;
                            ppkKorekty.nrEwid = item;
                            ppkKorekty.rok = rokMiesiac.Rok;
                            ppkKorekty.mies = rokMiesiac.Miesiac;
                            // Math.Min keeps only the negative part of each amount, mirroring the
                            // Math.Max split on the contribution row.
                            ppkKorekty.skladkaPodZak = Math.Min(0, skladkaPodZak);
                            ppkKorekty.skladkaPodUcz = Math.Min(0, skladkaPodUcz);
                            ppkKorekty.skladkaDodZak = Math.Min(0, skladkaDodZak);
                            ppkKorekty.skladkaDodUcz = Math.Min(0, skladkaDodUcz);
                            ppkKorekty.podstawaSkladek = skladka1;

                            if (parJakWplaty == "1")
                            {
                                ppkKorekty.dataObliczeniaPodatku = dataPrzekazania;
                            }
                            ppkKorekty.dataPrzekazaniaPliku = dataPrzekazania;
                            ppkKorekty.podstSkladkaObnizona = podstSkladkaObnizona ? '1' : '0';
                            ppkKorekty.rejestrLP = rejestrLP;
                            ppkKorekty.oper = upr.Login;
                            ppkKorekty.dataCzas = DateTime.Now;
                            ppkKorekty.Dopisz();
                        }

                    }
                }
                td.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// rejestrLP - W - składki łączone w P lub C 
        /// </summary>
        public void DajSkladkiIKorektyDoEksportuDoPlikuScaloneDlaW(string idPPK, RokMiesiac rokMiesiac, char rejestrLP, DSPPK ds)
        {
            // For register W nothing is read for W itself; the rows stored under registers P and C
            // for the month are merged per employee instead.
            if (rejestrLP == 'W') //składki do zaksięgowania z wypłaty muszą być scalone składki z pierwszej i drugiej listy
            {
                DSPPK wszystweSkladki = new DSPPK();
                PPKSkladki.DajWszystkoDlaIdPPKRokMiesiacRejestrLp(idPPK, rokMiesiac.Rok, rokMiesiac.Miesiac, 'P', wszystweSkladki);
                PPKKorekty.DajWszystkoDlaIdPPKRokMiesiacRejestrLp(idPPK, rokMiesiac.Rok, rokMiesiac.Miesiac, 'P', wszystweSkladki);

                PPKSkladki.DajWszystkoDlaIdPPKRokMiesiacRejestrLp(idPPK, rokMiesiac.Rok, rokMiesiac.Miesiac, 'C', wszystweSkladki);
                PPKKorekty.DajWszystkoDlaIdPPKRokMiesiacRejestrLp(idPPK, rokMiesiac.Rok, rokMiesiac.Miesiac, 'C', wszystweSkladki);

                // Groups contribution rows by employee so an employee with rows on both registers
                // gets one merged row.
                var skladkiDlaKadegoNrEwid = wszystweSkladki.PPKSkladki.GroupBy(r => r.NrEwid).Select(grupa => new { grupa.Key, Dane = grupa.ToArray() });
                foreach (var item in skladkiDlaKadegoNrEwid)
                {
                    DSPPK.PPKSkladkiRow skladki = ds.PPKSkladki.NewPPKSkladkiRow();
                    // The merged row copies the first row of the group, including its register and
                    // dates, and when there is a second row its four amounts and base are added
                    // onto the copy.
                    Narzedzia.KopiujWiersz(item.Dane[0], skladki);
                    if (item.Dane.Length > 1)
                    {
                        //druga
                        var skladkislodwa = item.Dane[1];
                        //połączone
                        skladki.SkladkaPodZak += skladkislodwa.SkladkaPodZak;
                        skladki.SkladkaPodUcz += skladkislodwa.SkladkaPodUcz;
                        skladki.SkladkaDodZak += skladkislodwa.SkladkaDodZak;
                        skladki.SkladkaDodUcz += skladkislodwa.SkladkaDodUcz;
                        skladki.PodstawaSkladek += skladkislodwa.PodstawaSkladek;
                    }
                    ds.PPKSkladki.AddPPKSkladkiRow(skladki);
                }

                // Correction rows are merged the same way and separately, so an employee can have
                // a merged contribution row and a merged correction row.
                var korektyDlaKadegoNrEwid = wszystweSkladki.PPKKorekty.GroupBy(r => r.NrEwid)
                                             .Select(grupa => new { grupa.Key, Dane = grupa.ToArray() });
                foreach (var item in korektyDlaKadegoNrEwid)
                {
                    DSPPK.PPKKorektyRow korekty = ds.PPKKorekty.NewPPKKorektyRow();
                    Narzedzia.KopiujWiersz(item.Dane[0], korekty);
                    if (item.Dane.Length > 1)
                    {
                        //druga
                        var korektyA = item.Dane[1];
                        //połączone
                        korekty.SkladkaPodZak += korektyA.SkladkaPodZak;
                        korekty.SkladkaPodUcz += korektyA.SkladkaPodUcz;
                        korekty.SkladkaDodZak += korektyA.SkladkaDodZak;
                        korekty.SkladkaDodUcz += korektyA.SkladkaDodUcz;
                        korekty.PodstawaSkladek += korektyA.PodstawaSkladek;
                    }
                    ds.PPKKorekty.AddPPKKorektyRow(korekty);
                }
            }
            else
            {
                // Any other register letter reads its own rows directly into the caller's data set
                // without merging.
                PPKSkladki.DajWszystkoDlaIdPPKRokMiesiacRejestrLp(idPPK, rokMiesiac.Rok, rokMiesiac.Miesiac, rejestrLP, ds);
                PPKKorekty.DajWszystkoDlaIdPPKRokMiesiacRejestrLp(idPPK, rokMiesiac.Rok, rokMiesiac.Miesiac, rejestrLP, ds);
            }
        }

        public bool CzySaPracownicy(string idPPK)
        {
            DataSet ds = new DataSet();
            KPKOP_PPK.DajOstatnieWpisyDlaIdPPK(idPPK, ds);
            // True when the latest-entries query returns at least one row for the institution.
            return ds.Tables["KPKOP_PPK"].Rows.Count > 0;
        }

        public XFirmaCechyPPK DajDomyslnaInstytucjePPK()
        {
            return XFirmaCechyPPK.DajObiektAktywny();
        }

        public string DajDomyslneIdPPK()
        {
            var ppkDoSkladek = DajDomyslnaInstytucjePPK();
            // Returns null when there is no active institution, so callers must handle a missing
            // id.
            return ppkDoSkladek?.idPPK;
        }

        public DSPPK DajXFirmaCechyPPK(DSPPK ds)
        {
            ds.XFirmaCechyPPK.Clear();
            XFirmaCechyPPK.DajWszystko(ds);
            // Each name is prefixed with its id and a dash, for example id 01 and name Fund give
            // 01-Fund; the table is cleared first, so names are not prefixed twice on repeated
            // calls.
            for (int i = 0; i < ds.XFirmaCechyPPK.Rows.Count; i++)
            {
                ds.XFirmaCechyPPK.Rows[i]["NazwaPPK"] = ds.XFirmaCechyPPK.Rows[i]["IdPPK"].ToString() + "-" + ds.XFirmaCechyPPK.Rows[i]["NazwaPPK"].ToString();
            }
            return ds;
        }

        public DSPPK DajKPKopPPK(string pIdPPK, DSPPK ds)
        {
            ds.KPKOP_PPK.Clear();
            KPKOP_PPK.DajOstatnieWpisyDlaIdPPK(pIdPPK, ds);
            return ds;
        }
        
        /// <summary>
        /// Filtruje sortuje i tworzy wpisy: ostatnie zmiany osoby....
        /// </summary>        
        public DSPPK DajKPKOP_PPK_OSOBYIZdarzenia(string pIdPPK, DateTime? dataStanuPPK, DSPPK ds)
        {
            // A null state date means entries with any date are taken into account.
            if (dataStanuPPK == null)
            {
                dataStanuPPK = DateTime.MaxValue;
            }
            // Both tables are cleared first because the result rows are rebuilt from scratch on
            // every call.
            ds.KPKOP_PPK_OSOBY.Clear();
            ds.KPKOP_PPK.Clear();
            KPKOP_PPK.DajWszystkoDlaIdPPK(pIdPPK, ds);
            if (ds.KPKOP_PPK.Count > 0)
            {
                // Entries dated after the state date are dropped; the rest are sorted by employee,
                // then date, with reported entries before unreported ones on the same date and the
                // event name last, so the last row of each employee is the latest one.
                DSPPK.KPKOP_PPKRow[] wpisyPPK = ds.KPKOP_PPK.Where(r => r.DataPrzystapieniaZmiany <= dataStanuPPK.Value).Select(r => new { r, zgloszonoSort=r.Zgloszono?0:1}).
                    OrderBy(r=>r.r.NrEwid).ThenBy(r=>r.r.IdPPK).
                    ThenBy(r=>r.r.DataPrzystapieniaZmiany).ThenBy(r=>r.zgloszonoSort).ThenBy(r=>r.r.Zdarzenie).Select(r=>r.r).ToArray();

                if (wpisyPPK.Length > 0)
                {
                    int aktualnyNrEwid = -1;
                    DSPPK.KPKOP_PPKRow ostZatwierdzonyWpis = null;
                    DSPPK.KPKOP_PPKRow wpisRejestracji = null;
                    DSPPK.KPKOP_PPKRow ostWpis = null;
                    // Running one step past the end with a null entry lets the output block below
                    // run once more to emit the last employee.
                    for (int i = 0; i <= wpisyPPK.Length; i++) //== wpisyPPK.Length dla uproszczenia kodu - kod pod spodem zostanie wykonany bo nie ma kolejnego wpisu
                    {
                        DSPPK.KPKOP_PPKRow wpisPPK = null;
                        //uzupełnienie wpisu
                        if (i < wpisyPPK.Length)
                        {
                            wpisPPK = wpisyPPK[i];
                        }

                        // On the first pass the tracking variables are seeded from the first
                        // entry; the block at the end then sets the same values again, which
                        // changes nothing.
                        if (aktualnyNrEwid == -1)//1 wykonanie pętli
                        {
                            aktualnyNrEwid = wpisPPK.NrEwid;
                            if (wpisPPK.Zgloszono)
                            {
                                ostZatwierdzonyWpis = wpisPPK;
                            }
                            if (wpisPPK.Zdarzenie == "REJESTRACJA")
                            {
                                wpisRejestracji = wpisPPK;
                            }
                            ostWpis = wpisPPK;
                        }

                        //tworzenie wiersza wynikowego
                        if (wpisPPK == null || wpisPPK.NrEwid != aktualnyNrEwid)
                        {
                            DSPPK.KPKOP_PPK_OSOBYRow row = ds.KPKOP_PPK_OSOBY.NewKPKOP_PPK_OSOBYRow();
                            //wykonuje się po zmianie pracownika lub po ostatnim wpisie

                            bool czyWyslane = ostWpis != null && ostWpis.Zgloszono;
                            Narzedzia.KopiujWiersz(ostWpis, row);
                            // The account id and number always come from the registration entry;
                            // without one, both columns get a warning text instead of values from
                            // a later entry.
                            if (wpisRejestracji != null)
                            {
                                row.IdEPPK = wpisRejestracji.IdEPPK;
                                row.RachunekPPK = wpisRejestracji.RachunekPPK;
                            }
                            else
                            {
                                row.IdEPPK = "! UWAGA: BRAK ZDARZENIA REJESTRACJA !";
                                row.RachunekPPK = "! UWAGA: BRAK ZDARZENIA REJESTRACJA !";
                            }

                            var statusEnum = DajStatusWgZdarzenia(ostWpis.Zdarzenie, czyWyslane);
                            // When the latest entry is unreported but an earlier one was reported,
                            // the description shows both: a reported REJESTRACJA followed by an
                            // unreported REZYGNACJA gives Aktywny -> REZYGNACJA.
                            if (czyWyslane == false && ostZatwierdzonyWpis != null)
                            {
                                StatusPPKEnum statusZatw = DajStatusWgZdarzenia(ostZatwierdzonyWpis.Zdarzenie, true);
                                row.StatusPPKOpis = statusZatw.ToString() + " -> " + ostWpis.Zdarzenie;
                            }
                            else
                            {
                                row.StatusPPKOpis = statusEnum.ToString();
                            }
                            ds.KPKOP_PPK_OSOBY.AddKPKOP_PPK_OSOBYRow(row);

                            // Tracking is reset only when a next employee exists; at the final
                            // null step nothing is reset because the loop ends.
                            if (wpisPPK != null)
                            {
                                aktualnyNrEwid = wpisPPK.NrEwid;
                                ostZatwierdzonyWpis = null;
                                wpisRejestracji = null;
                                ostWpis = null;
                            }
                        }

                        // After any output, the current entry is folded into the tracking state,
                        // so it becomes the first entry of the new employee.
                        if (wpisPPK != null)
                        {
                            if (wpisPPK.Zgloszono)
                            {
                                ostZatwierdzonyWpis = wpisPPK;
                            }
                            if (wpisPPK.Zdarzenie == "REJESTRACJA")
                            {
                                wpisRejestracji = wpisPPK;
                            }
                            ostWpis = wpisPPK;
                        }
                    }
                }
            }
            return ds;
        }

        public DSPPK DajKPKOP_PPK_Wplaty(string pIdPPK, char? rejestrLP, RokMiesiac? rokMiesiac, DSPPK ds)
        {
            ds.PPKWplaty.Clear();
            PPKSkladki.DajSkladkiIKorektyJakoWplatyDlaIdPPK(pIdPPK, rejestrLP, rokMiesiac, ds);
            return ds;
        }



        #region ekport do csv
        internal void DajZdarzeniaDlaEksportu(string idPPK, int? nrEksportu, DateTime? dataEksportuOd, DateTime? dataEksportuDo, DSPPK ds)
        {
            ds.KPKOP_PPK.Clear();
            KPKOP_PPK.DajWszystkoDlaIdPPKNrEksportuDataEksportu(idPPK, nrEksportu, dataEksportuOd, dataEksportuDo, ds);
        }
        #endregion
        #region Status PPK pracowników
        /// <summary>
        /// Zwraca status PPK pracownika dla danej daty
        /// </summary>
        /// <param name="idPPK">Id instytycji PPK</param>
        /// <param name="nrEwid">Numer ewidencyjny pracownika</param>
        /// <param name="dataStatusuPPK">Data na którą pobiera się status ostatnich zdarzeń PPK</param>
        /// <returns>Status pracownika lub null, gdy brak wpisów</returns>
        public StatusPPKPracownika DajStatusPPK(string idPPK, int nrEwid, DateTime dataStatusuPPK)
        {
            // The query is limited to one employee, so the dictionary holds at most that employee
            // and FirstOrDefault gives null when there are no entries.
            return DajStatusPPKWew(idPPK, dataStatusuPPK, nrEwid: nrEwid).Values.FirstOrDefault();
        }

        public Dictionary<int, StatusPPKPracownika> DajStatusPPK(string idPPK, DateTime dataStatusuPPK)
        {
            return DajStatusPPKWew(idPPK, dataStatusuPPK);
        }

        private Dictionary<int, StatusPPKPracownika> DajStatusPPKWew(string idPPK, DateTime dataStatusuPPK, int? nrEwid = null)
        {
            Dictionary<int, StatusPPKPracownika> wynik = new Dictionary<int, StatusPPKPracownika>(); //nrEwid, status zdarzenia 

            DSPPK dsPPK = new DSPPK();

            // Without an employee number all entries of the institution are read and every
            // employee with at least one entry gets a result.
            if (!nrEwid.HasValue)
            {
                KPKOP_PPK.DajWszystkoDlaIdPPK(idPPK, dsPPK);
            }
            else
            {
                KPKOP_PPK.DajWszystkoDlaIdPPK(idPPK, nrEwid.Value, dsPPK);
            }
            if (dsPPK.KPKOP_PPK.Count > 0)
            {
                // Unlike DajKPKOP_PPK_OSOBYIZdarzenia, no date filter is applied here, so future
                // entries stay in the walk and feed the Ost fields.
                DSPPK.KPKOP_PPKRow[] wpisyPPK =
                    dsPPK.KPKOP_PPK.Select(r => new { r, zgloszonoSort = r.Zgloszono ? 0 : 1 }).
                    OrderBy(r => r.r.NrEwid).ThenBy(r => r.r.IdPPK).
                    ThenBy(r => r.r.DataPrzystapieniaZmiany).ThenBy(r => r.zgloszonoSort).ThenBy(r => r.r.Zdarzenie).Select(r => r.r).ToArray();

                if (wpisyPPK.Length > 0)
                {
                    int aktualnyNrEwid = -1;
                    StatusPPKPracownika statusPracownikaPPK = new StatusPPKPracownika();
                    DSPPK.KPKOP_PPKRow wpisAktualny = null;
                    DSPPK.KPKOP_PPKRow ostWpis = null;
                    for (int i = 0; i <= wpisyPPK.Length; i++) //== wpisyPPK.Length dla uproszczenia kodu - kod pod spodem zostanie wykonany bo nie ma kolejnego wpisu
                    {
                        DSPPK.KPKOP_PPKRow wpisPPK = null;
                        //uzupełnienie wpisu
                        if (i < wpisyPPK.Length)
                        {
                            wpisPPK = wpisyPPK[i];
                        }

                        if (aktualnyNrEwid == -1)//1 wykonanie pętli
                        {
                            aktualnyNrEwid = wpisPPK.NrEwid;
                            // wpisAktualny keeps the latest entry on or before the status date,
                            // while ostWpis tracks the latest entry regardless of date.
                            if (wpisPPK.DataPrzystapieniaZmiany <= dataStatusuPPK)
                            {
                                wpisAktualny = wpisPPK;
                            }
                            ostWpis = wpisPPK;
                        }

                        //tworzenie statusu PPK pracownika wynikowego
                        if (wpisPPK == null || wpisPPK.NrEwid != aktualnyNrEwid)
                        {
                            //wykonuje się po zmianie pracownika lub po ostatnim wpisie


                            bool czyWyslane = wpisAktualny != null && wpisAktualny.Zgloszono;
                            // An employee whose entries all lie after the status date gets a null
                            // DataStatusu and, since the event is null, the status Nieokreslony.
                            statusPracownikaPPK.NrEwid = aktualnyNrEwid;
                            statusPracownikaPPK.DataStatusu = wpisAktualny?.DataPrzystapieniaZmiany;
                            statusPracownikaPPK.StatusPPK = DajStatusWgZdarzenia(wpisAktualny?.Zdarzenie, czyWyslane);
                            statusPracownikaPPK.CzyWyslane = czyWyslane;

                            // The Ost fields describe the employee's latest entry even if it is
                            // dated after the status date, so callers can see pending future
                            // changes.
                            bool czyWyslanieOstatnie = ostWpis != null && ostWpis.Zgloszono;
                            statusPracownikaPPK.OstDataStatusu = ostWpis.DataPrzystapieniaZmiany;
                            statusPracownikaPPK.OstStatusPPK = DajStatusWgZdarzenia(ostWpis.Zdarzenie, czyWyslanieOstatnie);
                            statusPracownikaPPK.OstCzyWyslane = czyWyslanieOstatnie;

                            // Each employee appears once because the rows are sorted by employee
                            // number, so Add meets no duplicate key.
                            wynik.Add(aktualnyNrEwid, statusPracownikaPPK);

                            if (wpisPPK != null)
                            {
                                aktualnyNrEwid = wpisPPK.NrEwid;
                                statusPracownikaPPK = new StatusPPKPracownika();
                                wpisAktualny = null;
                                ostWpis = null;
                            }
                        }

                        if (wpisPPK != null)
                        {
                            if (wpisPPK.DataPrzystapieniaZmiany <= dataStatusuPPK)
                            {
                                wpisAktualny = wpisPPK;
                            }
                            ostWpis = wpisPPK;
                        }
                    }//for
                }//if
            }//if
            return wynik;
        }


        public StatusPPKEnum DajStatusWgZdarzenia(string zdarzenie, bool czyWyslane)
        {
            // Matching ignores case; a null or unknown event gives Nieokreslony.
            switch (zdarzenie?.ToUpper())
            {
                case "REJESTRACJA":
                    // A registration counts as active only once reported; before that it is
                    // waiting for registration. Every other event ignores the reported flag.
                    return czyWyslane ? StatusPPKEnum.Aktywny : StatusPPKEnum.OczekujeNaRejestracje;
                case "ZMIANA":
                case "ZMIANAKONTAKTU":
                case "WZNOWIENIE":
                    return StatusPPKEnum.Aktywny;
                case "ODMOWA":
                    return StatusPPKEnum.Odmowa;
                case "REZYGNACJA":
                    return StatusPPKEnum.Rezygnacja;
                case "KONIECZATRUDNIENIA":
                    return StatusPPKEnum.KoniecZatrudnienia;
                default:
                    return StatusPPKEnum.Nieokreslony;
            }
        }

        public PrzedzialCzasu DajOkresStazuDoPPK(DateTime dataZmianyPPK)
        {
            // The range starts on the first day of the month twelve months back and ends on the
            // given day; a change on the 15th gives the 1st of the same month a year earlier
            // through that 15th.
            DateTime dataOd = new DateTime(dataZmianyPPK.Year, dataZmianyPPK.Month, 1).AddMonths(-12);
            DateTime dataDo = dataZmianyPPK;
            return new PrzedzialCzasu(dataOd, dataDo);
        }

        /// <summary>
        /// Pobiera pracowników pasujących do instytucji ppk zgodnie z parametrami wprowadzonymi w ramach instytucji PPK.
        /// </summary>
        public void DajPracownikowDoPPK(string idPPK, DateTime dataZmianyPPK, DSPPK dsPPK)
        {
            PrzedzialCzasu okresStazu = DajOkresStazuDoPPK(dataZmianyPPK);
            // The change date also serves as the contract and age date; the status date is left to
            // the overload, which passes DateTime.MaxValue.
            DajPracownikowDoPPK(idPPK, okresStazu.DataOd.Value, okresStazu.DataDo.Value, dataZmianyPPK, dsPPK);
        }


        /// <summary>
        /// Pobiera pracowników pasujących do instytucji ppk zgodnie z parametrami ppk i wprowadzonymi datami     
        /// </summary>
        /// <param name="dataZmianyPPK">Date dla umowy ważnej i obliczania wieku</param>
        /// <param name="dataStatusuPPK">Date na którą oblicza się status PPK</param>
        public void DajPracownikowDoPPK(string idPPK, DateTime dataZmianyPPK, DateTime dataStatusuPPK, DSPPK dsPPK)
        {
            PrzedzialCzasu okresStazu = DajOkresStazuDoPPK(dataZmianyPPK);
            // Same range as above, but the PPK status is taken as of dataStatusuPPK instead of
            // counting every entry.
            DajPracownikowDoPPK(idPPK, okresStazu.DataOd.Value, okresStazu.DataDo.Value, dataZmianyPPK, dataStatusuPPK, dsPPK);
        }

        public void DajPracownikowDoPPK(string idPPK, DateTime dataStazuOd, DateTime dataStazuDo, DateTime dataUmowyIWieku, DSPPK dsPPK)
        {
            // DateTime.MaxValue as the state date makes every entry count as current when statuses
            // are computed.
            DajPracownikowDoPPK(idPPK, dataStazuOd, dataStazuDo, dataUmowyIWieku, DateTime.MaxValue, dsPPK);
        }
        public void DajPracownikowDoPPK(string idPPK, DateTime dataStazuOd, DateTime dataStazuDo, DateTime dataUmowyIWieku, DateTime dataStanuPPK, DSPPK dsPPK)
        {
            CntrlZatrudnienie cntrlZatr = new CntrlZatrudnienie(upr);            
            DateTime od = dataUmowyIWieku;
            DateTime doDaty = dataUmowyIWieku;
            // The candidates are employees whose contracts from DajDomyslneUmowy fall in the
            // one-day range on the contract date, each number taken once.
            int[] oplacajaceSkladki = cntrlZatr.DajDomyslneUmowy(null, null, new PrzedzialCzasu(od, doDaty)).Select(u =>
                u.NrEwid).Distinct().ToArray();

            DajPracownikowDoPPK(idPPK,oplacajaceSkladki, dataStazuOd, dataStazuDo, dataUmowyIWieku, dataStanuPPK, dsPPK);
        }

        public void DajPracownikowDoPPK(string idPPK,int[] osoby, DateTime dataStazuOd, DateTime dataStazuDo, DateTime dataUmowyIWieku, DateTime dataStanuPPK, DSPPK dsPPK)
        {
            // The result table is cleared, so each call replaces the previous bulk-action list.
            dsPPK.PracDoAkcjiZbiorczej.Clear();
            string slownikXKadr = XKPConst.SymbolXNagObEw;
            CntrlZatrudnienie cntrlZatr = new CntrlZatrudnienie(upr);

            DSXKOP dsNag = new DSXKOP();
            XKOP.DajWszystko(dsNag, slownikXKadr);
            //nrEwide umów ważnych i oplacających składki
            int[] nrEwidSkladkowe = cntrlZatr.DajUmowyOplacajaceSkladkiEmerytalne(new PrzedzialCzasu(dataUmowyIWieku, dataUmowyIWieku)).Select(u =>
                u.NrEwid).ToArray();
            // Sorted so the per-employee contract check below can use Array.BinarySearch.
            Array.Sort(nrEwidSkladkowe);
            // The institution is read only when a reporting deadline is actually computed, which
            // needs its start date.
            Lazy<XFirmaCechyPPK> ppk = new Lazy<XFirmaCechyPPK>(() => { return XFirmaCechyPPK.DajObiekt(idPPK); });
            // Statuses for all employees of the institution are loaded once and looked up per
            // person; an employee with no entries gets no status.
            var statusyPpk = DajStatusPPK(idPPK, dataStanuPPK);
            //Pobiera staż w okresie stażu
            Dictionary<int, int> stazPrzepPrcznoDlaNrEwid =
                cntrlZatr.DajLiczbeDniPracyWOkresie(dataStazuOd, dataStazuDo);

            foreach (var nrEwidOsoby in osoby)
            {
                StatusPPKPracownika statusOsoby = null;
                statusyPpk.TryGetValue(nrEwidOsoby, out statusOsoby);
                DSXKOP.XKOPRow nagPrac = dsNag.XKOP.FindBySySlowNrEwid(slownikXKadr, nrEwidOsoby);
                // Employees whose personnel status starts with A, ignoring case, are left out of
                // the list.
                if (nagPrac.Status.StartsWith("A", StringComparison.CurrentCultureIgnoreCase) == false)
                {
                    //uzupełnienie daty urodzenia
                    if(nagPrac.IsDataUrodzNull() || nagPrac.DataUrodz < new DateTime(1900, 1, 1))
                    {
                        // A missing or very early birth date is replaced by the floor value set
                        // here, so the age and 18th-birthday arithmetic always has a date.
                        nagPrac.DataUrodz = new DateTime(1900, 1, 1);
                    }
                    // The 18th birthday limits the counted service: days before it do not count.
                    DateTime wiek18Lat = nagPrac.DataUrodz.AddYears(18);
                    //jeśli 18 lat ukończono w trakcie okresu stażu, staż liczony jest od dnia ukończenia 18 lat
                    if (wiek18Lat > dataStazuOd)
                    {
                        // Turning 18 after the end of the service range leaves zero service days.
                        if (wiek18Lat > dataStazuDo)
                        {
                            stazPrzepPrcznoDlaNrEwid[nrEwidOsoby] = 0;
                        }
                        else
                        {
                            // Turning 18 inside the range means the work days are counted again
                            // from the birthday to the range end, which needs one more query for
                            // this person.
                            Dictionary<int, int> przepracowaneDniOdMieKoledze =
                                cntrlZatr.DajLiczbeDniPracyWOkresie(wiek18Lat, dataStazuDo);
                            int przepracDnioOdMieKoledze = 0;
                            przepracowaneDniOdMieKoledze.TryGetValue(nrEwidOsoby, out przepracDnioOdMieKoledze);
                            stazPrzepPrcznoDlaNrEwid[nrEwidOsoby] = przepracDnioOdMieKoledze;
                        }
                    }
                    int stazDni = 0;
                    stazPrzepPrcznoDlaNrEwid.TryGetValue(nrEwidOsoby, out stazDni);
                    // Service is split into 30-day months and 12-month years; 400 days give 13
                    // months and 10 days, then 1 year and 1 month.
                    int stazDnMiesEquglobal = stazDni / 30; //miesiące czasu
                    int stazDniRestMes = stazDni % 30;
                    int stazDnRestLata = stazDnMiesEquglobal / 12;
                    stazDnMiesEquglobal = stazDnMiesEquglobal % 12; //reszta z lat
                    string stazDnOpis = "";
                    // Only the largest non-zero unit is described: 400 days give 1 rok, 75 days
                    // give 2 miesiące, and 0 days give brak.
                    if (stazDnRestLata > 0)
                    {
                        stazDnOpis += stazDnRestLata.ToString() + " " + Strings.OdmienSlowoWgLiczebnika(stazDnRestLata, "", "rok", "lata", "lat");
                    }
                    else if (stazDnMiesEquglobal > 0)
                    {
                        stazDnOpis += (stazDnOpis.Length > 0 ? " " : "") + stazDnMiesEquglobal.ToString() + " " +
                            Strings.OdmienSlowoWgLiczebnika(stazDnMiesEquglobal, "miesi", "ąc", "ące", "ęcy");
                    }
                    else if (stazDniRestMes > 0)
                    {
                        stazDnOpis += (stazDnOpis.Length > 0 ? " " : "") + stazDniRestMes.ToString() + " " +
                            Strings.OdmienSlowoWgLiczebnika(stazDniRestMes, "d", "zień", "ni", "ni");
                    }
                    else
                    {
                        stazDnOpis = "brak";
                    }
                    // The age in years used below is the Lata of WymiarCzasuLMD from the birth
                    // date to the contract and age date.
                    var wiekWLatachEqBezBrakiem = new WymiarCzasuLMD(nagPrac.DataUrodz, dataUmowyIWieku);
                    //powinien przystapic?
                    StatusPPKEnum statusPPKPracownika = statusOsoby?.StatusPPK ?? StatusPPKEnum.Nieokreslony;
                    // A valid contract means the employee had a pension-paying contract on the
                    // contract date.
                    bool maUmoweWazna = Array.BinarySearch(nrEwidSkladkowe, nrEwidOsoby) >= 0;
                    // At least 90 days of service, an age under 70 and a valid contract make an
                    // employee eligible; being also under 55 moves them into the group that must
                    // join.
                    bool powinienPrzystapic = stazDni >= 90 && wiekWLatachEqBezBrakiem.Lata < 70 && maUmoweWazna;
                    bool musiPrzystapic = powinienPrzystapic && wiekWLatachEqBezBrakiem.Lata < 55;
                    // An employee whose entries give only Nieokreslony counts as having no PPK
                    // status, the same as one with no entries at all.
                    bool maStatusPPK = statusOsoby != null && statusOsoby.StatusPPK != StatusPPKEnum.Nieokreslony; //false jest tylko dla pracownikow ktorzy nigdy nie mieli zdarzenia w ppk
                    bool doPrzystapienia = musiPrzystapic && !maStatusPPK;
                    var dataUprawnienZAZPP = (DateTime?)null; //daleko w czasie
                    // The eligibility date is computed only for employees under 70 with a valid
                    // contract; for everyone else it stays null.
                    if (wiekWLatachEqBezBrakiem.Lata < 70 && maUmoweWazna)
                    {
                        // Moves back from the range end by the days above 90; with 120 days and
                        // range end day X this gives X minus 30 days, and with 60 days it gives X
                        // plus 30 days.
                        int staz0 = stazDni - 90;
                        DateTime dataStaz90dni = dataStazuDo.AddDays(-staz0);
                        // The eligibility date is the later of the 18th birthday and the 90-day
                        // date; if the employee would be 70 or older on it, there is none.
                        dataUprawnienZAZPP = Math2.Max(wiek18Lat, dataStaz90dni); //najkorzystniej by bylo dla pracodawcy
                        var wiekUzyskZAZPP = new WymiarCzasuLMD(nagPrac.DataUrodz, dataUprawnienZAZPP.Value);
                        if (wiekUzyskZAZPP.Lata >= 70)
                        {//za późna data przystąpienia bo 70 lat
                            dataUprawnienZAZPP = null;
                        }
                    }
                    DateTime? maximumZgloszeniaUU = null;
                    // A reporting deadline is computed only for employees with no PPK status and
                    // an eligibility date who are under 55 on that date.
                    if (!maStatusPPK && dataUprawnienZAZPP != null)
                    {
                        WymiarCzasuLMD wiekWSzczecinie = new WymiarCzasuLMD(nagPrac.DataUrodz, dataUprawnienZAZPP.Value);
                        if (wiekWSzczecinie.Lata < 55)//tylko wtedy wymagane jest zgłoszenie do PPK
                        {
                            // The deadline is ten days after the end of the eligibility month,
                            // then adjusted by XSwieta.DajDateBezSwiatSobotNiedzielWstecz.
                            maximumZgloszeniaUU = new RokMiesiac(dataUprawnienZAZPP.Value).KoniecMiesiaca.AddDays(10);
                            maximumZgloszeniaUU = GarmeTor.XSwieta.DajDateBezSwiatSobotNiedzielWstecz(maximumZgloszeniaUU.Value);
                            // The deadline is not set before the institution's start date, which
                            // is where the lazily loaded institution is first read.
                            maximumZgloszeniaUU = Math2.Max(ppk.Value.dataUruchomienia.Value, maximumZgloszeniaUU.Value); //zgłoszenie nie mogło być zrobione przed datą uruchomienia ppk
                        }
                    }

                    string statusOpis;
                    int sortSemataFolderMilion;
                    // Only employees with no known status are split into the must-join, may-join
                    // and not-eligible groups; anyone with a status goes to the other group,
                    // sorted last.
                    if (statusPPKPracownika == StatusPPKEnum.Nieokreslony)
                    {
                        if (musiPrzystapic == true)
                        {
                            statusOpis = "Osoby, które powinny być zapisane do PPK o ile nie złożą pisemnej rezygnacji";
                            sortSemataFolderMilion = 0;
                        }
                        else if (powinienPrzystapic == true)
                        {
                            statusOpis = "Osoby, które mogą zapisać się do PPK o ile złożą pisemną deklaracje";
                            sortSemataFolderMilion = 1;
                        }
                        else
                        {
                            statusOpis = "Osoby nieuprawnione do przystąpienia do PPK";
                            sortSemataFolderMilion = 2;
                        }
                    }
                    else
                    {
                        statusOpis = "Inne osoby";
                        sortSemataFolderMilion = 3;
                    }
                    // The full name joins surname and both first names with spaces; the
                    // may-join-only column is eligible but not required, which by the age rule
                    // means aged 55 to 69.
                    DSPPK.PracDoAkcjiZbiorczejRow wiersz = dsPPK.PracDoAkcjiZbiorczej.AddPracDoAkcjiZbiorczejRow(nrEwidOsoby, nagPrac.Nazwisko + " " + nagPrac.Imie1 + " " + nagPrac.Imie2, nagPrac.DataUrodz,
                        wiekWLatachEqBezBrakiem.Lata, nagPrac.Status, stazDni, stazDnOpis, statusPPKPracownika.ToString(), maUmoweWazna, musiPrzystapic, powinienPrzystapic,
                        powinienPrzystapic && !musiPrzystapic, maStatusPPK, dataUprawnienZAZPP.GetValueOrDefault(DateTime.MaxValue), maximumZgloszeniaUU.GetValueOrDefault(DateTime.MaxValue),
                        doPrzystapienia, statusOpis, sortSemataFolderMilion);
                    // The deadline column is set to null only when there is
                    // no deadline. The MaxValue passed above stands for "none".
                    if (dataUprawnienZAZPP == null) wiersz.SetDataOtrzymaniaUprawnienDoPPKNull();
                    if (maximumZgloszeniaUU == null) wiersz.SetDataWymaganegoZgloszeniaNull();
                }
            }
        }

        internal void DopiszOdmowe(int nrEwid, string idPPK, DateTime dataOdmowy)
        {
            var wpisWSlownikuPpk = KPKOP_PPK.DajOstatniaZmiane(nrEwid, idPPK);
            // A refusal is allowed only while the latest entry is an unreported registration; a
            // reported one or any other event throws.
            if (wpisWSlownikuPpk.zdarzenie != "REJESTRACJA" || wpisWSlownikuPpk.zgloszono.Value)
            {
                throw new ApplicationException("Nie można wprowadzić odmowy, ponieważ pracownik został już zarejestrowany w PPK. Zarejestruj rezygnacje.");
            }
            // The copy keeps the registration's data but becomes a reported ODMOWA with export
            // number 0 and no export date.
            KPKOP_PPK drugiWpisWSlownikuPpk = (KPKOP_PPK)wpisWSlownikuPpk.Clone();
            drugiWpisWSlownikuPpk.dataPrzystapieniaZmiany = dataOdmowy;
            drugiWpisWSlownikuPpk.zdarzenie = "ODMOWA";
            drugiWpisWSlownikuPpk.zgloszono = true;
            drugiWpisWSlownikuPpk.nrEksportu = 0;
            drugiWpisWSlownikuPpk.dataEksportu= null;
            using (ITransakcjaBD td = IoC.DajObiekt<ITransakcjaBD>())
            {
                // Deleting the registration and inserting the refusal in one transaction replaces
                // the registration rather than keeping both entries.
                wpisWSlownikuPpk.Usun();
                drugiWpisWSlownikuPpk.Dopisz();
                td.ZatwierdzPrzyDispose();
            }
        }

        #endregion
        #region Relacje z listami Płac
        public string DajParametrJakWplaty()
        {
            var param = KPParGlob.DajObiekt(0, "JakWplaty");
            // A missing parameter is treated as "1", the value that makes TworzSkladki fill the
            // tax calculation date.
            return param != null ? param.tekstParam : "1";
        }
        #endregion
        #region Dodawanie i modyfikowanie wpisów PPk
        internal void DopiszWpisPPK(KPKOP_PPK dane)
        {
            using (ITransakcjaBD wTran = IoC.DajObiekt<ITransakcjaBD>())
            {
                dane.Dopisz();
                wTran.ZatwierdzPrzyDispose();
            }
        }

        internal void ModyfikujWpisPPK(KPKOP_PPK danePrzedZmiana, KPKOP_PPK danePoZmianie)
        {
            using (ITransakcjaBD wTran = IoC.DajObiekt<ITransakcjaBD>())
            {
                // A change is stored as delete plus insert in one transaction, so fields that
                // identify the row can also change.
                danePrzedZmiana.Usun();
                danePoZmianie.Dopisz();
                wTran.ZatwierdzPrzyDispose();
            }
        }

        internal void UsunWpisPPK(KPKOP_PPK wpisPPK)
        {
            // The delete runs without its own transaction scope, unlike the add and modify methods
            // above.
            wpisPPK.Usun();
        }
        #endregion

        /// <summary>
        /// Dzień następujący po dacie rejestracji, inaczej 1 dzień miesiąca następującego po dacie zmiany
        /// </summary>        
        public DateTime DajDomyslnaDate1Wplaty(DateTime dataZmiany, bool czyRejestracja)
        {
            if (czyRejestracja)
            {
                // For a registration the first payment date is the next day; the 31st rolls over
                // to the 1st of the next month.
                return dataZmiany.AddDays(1);
            }
            // For other events it is the first day of the following month; a change on the 15th or
            // on the 1st both give the 1st of the next month.
            return new DateTime(dataZmiany.Year, dataZmiany.Month, 1).AddMonths(1);
        }

        /// <summary>
        /// 1 kwietnia kolejnego roku z czteroletniego cyklu liczonego od 2019
        /// </summary>
        public DateTime DajDomyslnaDateWznowienia(DateTime dataZmiany)
        {
            // Counts full four-year cycles since 2019; dates before 2019 give a negative year
            // difference, and Math.Max turns it into 0.
            int przlatWzn = Math.Max(0, (dataZmiany.Year - 2019) / 4);
            int roknocnyWzn = 2019 + (przlatWzn + 1) * 4; //2019 pierwszy rok niedodawany
            return new DateTime(roknocnyWzn, 4, 1);
        }

        public KPKOP_PPK StworzKPKOP_PPKRejestracja(int nrEwid, string idPPK, DateTime dataPrzystapienia, DateTime? data1Wplaty = null)
        {
            KPKOP_PPK wpis = new KPKOP_PPK();
            wpis.aktywny = true;
            wpis.czyIndywWplata = false;
            wpis.dataPrzystapieniaZmiany = dataPrzystapienia;
            // Without an explicit first payment date, the day after the join date is used, as for
            // any registration.
            wpis.data1Naliczenia = data1Wplaty ?? DajDomyslnaDate1Wplaty(dataPrzystapienia, true);
            wpis.idPPK = idPPK;
            decimal d = 0;
            wpis.indywWplataDodatProcent = d;
            wpis.indywWplataProcent = d;
            wpis.nrEwid = nrEwid;
            wpis.przyczynaWystapienia = ' ';
            wpis.zdarzenie = "REJESTRACJA";
            wpis.zgloszono = false;
            return wpis;
        }

        public void DopiszDoPPKPoPrzystapieniu(string idPPK, int[] nrEwidDoDodania, DateTime dataPrzystapienia, DateTime data1Wplaty, IRaportPostepu reporter = null)
        {
            RaportPostepuRozszerzenia.RaportPoczatekPracyEx(reporter, nrEwidDoDodania.Length);
            // All registrations are written in one transaction with one progress step per
            // employee, so the batch is confirmed only after every employee has been added.
            using (ITransakcjaBD transakcja = IoC.DajObiekt<ITransakcjaBD>())
            {
                foreach (var item in nrEwidDoDodania)
                {
                    KPKOP_PPK ppk = StworzKPKOP_PPKRejestracja(item, idPPK, dataPrzystapienia, data1Wplaty);
                    ppk.Dopisz();
                    RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
                }
                transakcja.ZatwierdzPrzyDispose();
            }
            RaportPostepuRozszerzenia.RaportKoniecPracyEx(reporter);
        }
    }
}
