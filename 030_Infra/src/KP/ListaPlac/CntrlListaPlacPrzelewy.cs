/*
 * Generates payroll bank transfers for a whole payroll list (KPLP_Przelew_Generuj) or recalculates
 * them for a single person on it (KPLP_Etap40). Both methods first check the list and stage state:
 * stage below 20 stops them, stage above 40 stops them, and a closed list stops them. They then
 * settle the payer account, transfer title, date and currency, and call KPLP_Przelew_Wylicz per
 * person. After each successful calculation they rewrite the X3P component with the transfer total
 * and the X2G component with X1N minus that total, converting with the list's exchange rate.
 * Finally they call KPLPRejestr_Osoba for that person.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Obiekty;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.Narzedzia;

using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

using Infra.Typy;
using Infra.FrameworkExtensions.StringExtensions;

namespace Infra.KP.ListaPlac
{
    partial class CntrlListaPlac
    {
        #region Przelewy
        public void  KPLP_Przelew_Generuj( int pOkresO, char pRejestrLP, int pRok,int pMc, int pNrListy, IWin32Window oknoRodzica)
        {
            try
            {
                // abs is not changed here; it is passed as a positional argument to every new X3P
                // component built below.
                int abs = 1;

                // Becomes true once KPLP_Przelew_Wylicz succeeds for at least one person; at the
                // end it decides between opening the transfer view and showing "no new transfer
                // orders".
                bool jestPrzelew = false;
                string rachunekPlatnikaF = "";
                string tytul = "";
                
                // Defaults to today's date; replaced by the date chosen in the generation form
                // when the user confirms it.
                DateTime dataPrzelewuF = DateTime.Now.Date;
                string kodKBPlatnikaF = "";
                string syWalutyLP = "";

                Przelewy.DSKPLpPrzelewy dsKPPrzelewy = new Przelewy.DSKPLpPrzelewy();

                // The active company features for the period give the payer key (syPodm), which is
                // used to find the company's main bank account.
                GarmeTor.XFirmaCechy cFirma = GarmeTor.XFirmaCechy.DajObiektAktywny(pOkresO, "XFC");

                string nipPlatnika = cFirma.syPodm;
                XKontaBankowe kontoPlatnika = GarmeTor.XKontaBankowe.DajGlowne("XFC", nipPlatnika);
                if (kontoPlatnika != null)
                {
                    rachunekPlatnikaF = kontoPlatnika.nrKonta;
                    // A main account with an empty syPodm gets "01" and is saved; any save failure
                    // is swallowed, so the in-memory object keeps "01" even if the database was
                    // not updated.
                    if (kontoPlatnika.syPodm == "")
                    {
                        kontoPlatnika.syPodm = "01";
                        try
                        {
                            kontoPlatnika.Modyfikuj();
                        }
                        catch
                        { 
                        }
                    }
                }

                // The list record supplies the list currency, its stage, its closing date and its
                // payment date; all of them are used below.
                Dziedzinowa.KPWyplatyRejestr dListaObiekt = Dziedzinowa.KPWyplatyRejestr.DajObiekt(pOkresO, pRejestrLP, pRok, pMc, pNrListy);


                syWalutyLP = dListaObiekt.syWaluty;

                // Stage "40" on the list means transfers already exist; answering Yes opens the
                // transfer view, and No leaves the method without touching anything.
                if (dListaObiekt.etap == "40")
                {
                    if (MessageBox.Show(oknoRodzica,"Przelewy były już obliczone. Jeśli chcesz wyliczyć ponownie,  wycofaj etap 'Wycofanie przelewów'." + Environment.NewLine +
                                                      "Czy chcesz  przeglądać lub korygować  przelewy ?", 
                        "Zdecyduj", MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        KPLP_Przelew_View(pOkresO, pRejestrLP, new RokMiesiac(pRok, pMc), pNrListy, dsKPPrzelewy, tytul, dataPrzelewuF, rachunekPlatnikaF, oknoRodzica);
                    }
                    else
                    { 
                        return; 
                    }
                }

                dsKPPrzelewy = new Przelewy.DSKPLpPrzelewy();
                // Loads every person on the list into the KPWyplatyOsoby table of the fresh
                // dataset; that table drives both the stage check and the per-person loop.
                KPWyplatyOsoby.DajWszystkoDlaRejestru(pOkresO, pRejestrLP, new RokMiesiac(pRok, pMc), pNrListy, true, dsKPPrzelewy);

                // A closed list (any closing date) blocks generation even though the person rows
                // were already loaded.
                if (dListaObiekt.dataZamkniecia != null)
                {
                    MessageBox.Show("Nie można wykonać operacji, ponieważ lista jest zamknięta", "Nie można generować przelewów", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (dsKPPrzelewy.KPWyplatyOsoby.Rows.Count > 0)
                {
                    // Only the last person row's Etap is checked. If it doesn't parse, TryParse
                    // leaves etap at 0, which falls under the "below 20" branch.
                    Przelewy.DSKPLpPrzelewy.KPWyplatyOsobyRow wiersz = (Przelewy.DSKPLpPrzelewy.KPWyplatyOsobyRow)dsKPPrzelewy.KPWyplatyOsoby.Rows[dsKPPrzelewy.KPWyplatyOsoby.Rows.Count - 1];
                    int etap = 1;
                    int.TryParse(wiersz.Etap, out etap);
                    if (etap < 20)
                    {
                        MessageBox.Show("Aby wyliczyć przelewy wykonaj najpierw etap obliczeń", "Nie można generować przelewów", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (etap > 40)
                    {
                        MessageBox.Show("Przelewy zostały zablokowane. Jeśli to możliwe, cofnij etap", "Nie można generować przelewów", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // Builds the default title from the register, year, month, list number and payment
                // date; it reads dataWyplaty.Value, so it requires the list to have a payment
                // date.
                tytul = "Lista płac nr "+pRejestrLP+"/"+pRok+"/"+pMc+"/"+pNrListy+" z dnia "+dListaObiekt.dataWyplaty.Value.ToShortDateString();


                // For this one company key value the title is built differently: it starts with
                // the list's own title and uses a shorter wording.
                if (cFirma.NipKlucz == "7510012141")
                {
                    tytul = dListaObiekt.tytulListy + " Lista " + pRejestrLP + "/" + pRok + "/" + pMc + "/" + pNrListy + " z " + dListaObiekt.dataWyplaty.Value.ToShortDateString();
                }

                Przelewy.FrmGenerowaniePrzelewow frmSzczeg = new Przelewy.FrmGenerowaniePrzelewow(upr, this, syWalutyLP);

                // The title passes through Left(60) before it is shown in the form. The user may
                // edit it, and the edited value is read back on OK.
                frmSzczeg.TytulPrzel = tytul.Left(60);
                frmSzczeg.XKontab = kontoPlatnika;

                // Only an OK result continues. The account, title, date and budget code chosen in
                // the form replace the values prepared above.
                if (frmSzczeg.ShowDialog(oknoRodzica) == DialogResult.OK)
                {
                    kontoPlatnika = frmSzczeg.XKontab;
                    rachunekPlatnikaF = kontoPlatnika.nrKonta;
                    tytul = frmSzczeg.TytulPrzel;
                    dataPrzelewuF = frmSzczeg.DataPrzel;
                    kodKBPlatnikaF = frmSzczeg.KodKB;

                    KPWyplatySkladniki skl = null;
                    string walutaBilans = XFirmaCechy.DajWaluteBilansowa(pOkresO);

                    decimal kurs = decimal.One;

                    decimal sumaArytm = 0;
                    // A rate is looked up only when the list currency differs from the balance
                    // currency. Otherwise, or when the lookup returns zero, 1 is used so the
                    // divisions below never divide by zero.
                    if (walutaBilans != syWalutyLP)
                        kurs = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(pOkresO, pRejestrLP, new RokMiesiac(pRok, pMc), pNrListy, syWalutyLP);

                    if (kurs == Decimal.Zero) kurs = Decimal.One;

                    foreach (Przelewy.DSKPLpPrzelewy.KPWyplatyOsobyRow osoby in dsKPPrzelewy.KPWyplatyOsoby)
                    {
                        // ta osoba ma rachunki
                        if (XKOPBank.DajIleRachunkow(osoby.NrEwid, "XKP") != 0)
                        {
                            // Transfers are calculated only for people who have at least one
                            // account registered under "XKP". People without accounts are skipped
                            // and their components stay as they were.
                            if (KPLP_Przelew_Wylicz(pOkresO, pRejestrLP, pRok, pMc, pNrListy, osoby.NrEwid, osoby.TypUmowy, osoby.NrUmowyWyplaty, osoby.PodsDodat, 
                                        rachunekPlatnikaF, kontoPlatnika.nrBanku, tytul, dataPrzelewuF, kodKBPlatnikaF, syWalutyLP, dsKPPrzelewy))
                            {
                                jestPrzelew = true;
                                //po wyliczeniu przelewów suma występuje w skł X3P w wartosciWalutyLP 
                                sumaArytm = Dziedzinowa.KPWyplatyPrzelewy.DajSumeKwotPrzelewowDlaListyPlacOsobySkladnik(pOkresO, pRejestrLP, osoby.NrEwid,
                                                        new RokMiesiac(pRok, pMc), pNrListy, osoby.NrUmowyWyplaty,
                                                        osoby.TypUmowy[0], "");

                                //przeliczyć należy tą wyliczoną kwotę
                                //na skł. niższego rzędu X1N a nie  X2G

                                if (Dziedzinowa.KPWyplatySkladniki.CzyIstnieje(pOkresO, pRejestrLP, pRok, pMc, pNrListy, osoby.NrEwid, osoby.NrUmowyWyplaty, "X3P"))
                                {
                                    // An existing X3P keeps the total in list currency, and its
                                    // balance and list values are that total divided by the rate;
                                    // e.g. a total of 5000 at rate 4 gives 1250. Its origin stage
                                    // is marked "40".
                                    skl = Dziedzinowa.KPWyplatySkladniki.DajObiektDlaSkladnika(pOkresO, pRejestrLP, new RokMiesiac( pRok, pMc), pNrListy, osoby.NrEwid, "X3P", osoby.NrUmowyWyplaty);
                                    skl.wartoscWalutyLP = sumaArytm;
                                    skl.wartoscBilansowa = sumaArytm / kurs;
                                    skl.wartoscLP = skl.wartoscBilansowa;
                                    skl.pochodzenieEtap = "40";
                                    skl.Modyfikuj();
                                }
                                else
                                {
                                    // First day of the list month plus one month minus one day
                                    // gives the month's last day, e.g. month 2 of a leap year
                                    // yields the 29th; it bounds the cost record lookup.
                                    DateTime kal = new DateTime(pRok, pMc,1);
                                    kal = kal.AddMonths(1);
                                    DateTime dataDo = kal.AddDays(-1);
                                    KPKUPiCStKosz klawKoszt = Dziedzinowa.KPKUPiCStKosz.DajObiektNajstarszyDoDaty
                                                            (new UmowaIdentyfikator(osoby.NrEwid, osoby.TypUmowy[0], osoby.NrUmowyWyplaty), dataDo);

                                    int id_wypkosztu = 0;

                                    // With no cost record found the new component's cost index
                                    // stays 0.
                                    if (klawKoszt != null)
                                    { id_wypkosztu = GarmeTor.XIndeksKosztow.DajObiekt(klawKoszt.syZak, klawKoszt.syStan, klawKoszt.kontoKosztow, klawKoszt.syZlec).indeksK.Value; }

                                    // The new X3P row carries the same values as the update
                                    // branch: sumaArytm / kurs as balance and list value,
                                    // sumaArytm as the list-currency value, the rate, and origin
                                    // stage "40".
                                    skl = new KPWyplatySkladniki(pOkresO, pRejestrLP, pRok, pMc, pNrListy, 0, osoby.NrEwid, 
                                            osoby.NrUmowyWyplaty, osoby.TypUmowy[0],
                                            osoby.NrUmowyWyplaty, osoby.PodsDodat[0], "X3P", "",
                                            sumaArytm / kurs, null, null, null, null,
                                            pRok, pMc, 0, syWalutyLP,  kurs, sumaArytm / kurs, abs, sumaArytm,
                                            "", "", "40",0, 0, 0, 0, 0, id_wypkosztu, upr.Login, DateTime.Now);
                                    skl.DopiszAutoLP();                                    

                                }

                                //przeliczenia
                                skl = Dziedzinowa.KPWyplatySkladniki.DajObiektDlaSkladnika(pOkresO, pRejestrLP, new RokMiesiac( pRok, pMc), pNrListy, osoby.NrEwid, "X2G", osoby.NrUmowyWyplaty);
                                // X2G becomes X1N minus the transfer total in list currency, then
                                // divided by the rate. For example, X1N 6000 and transfers 5000 at
                                // rate 4 give 1000 and 250. It is skipped only when X2G is
                                // missing; X1N is assumed present.
                                if (skl != null)
                                {
                                    KPWyplatySkladniki wypX1N = Dziedzinowa.KPWyplatySkladniki.DajObiektDlaSkladnika(pOkresO, pRejestrLP, new RokMiesiac(pRok, pMc), pNrListy, osoby.NrEwid, "X1N", osoby.NrUmowyWyplaty);

                                    skl.wartoscWalutyLP = (wypX1N.wartoscWalutyLP - sumaArytm);
                                    skl.wartoscBilansowa = skl.wartoscWalutyLP/ kurs;
                                    skl.wartoscLP = skl.wartoscBilansowa;
                                    skl.Modyfikuj();
                                }
                                // koniec przeliczenia            

                                KPLPRejestr_Osoba(osoby.RejestrLP[0], new RokMiesiac((int)osoby.RokObrach, (int)osoby.McObrach), osoby.NrListy, osoby.NrEwid, osoby.NrUmowyWyplaty);
 
                            }
                        }
                    } //wszystkie osoby
                }

                // The view receives the dataset, the final title, date and payer account, so the
                // user sees what was just generated.
                if (jestPrzelew == true)
                {
                    KPLP_Przelew_View(pOkresO, pRejestrLP, new RokMiesiac(pRok, pMc), pNrListy, dsKPPrzelewy, tytul, dataPrzelewuF, rachunekPlatnikaF, oknoRodzica);

                }
                else
                {
                    MessageBox.Show("Brak nowych dyspozycji przelewów", "Przelewy nie zostały wygenerowane");
                }
            }
            catch
            {
                throw;
            }  

        }

        /// <summary>
        /// Recalculates transfers for one person's contract and returns false when a check stops
        /// it. It reuses the title, payer account, bank, budget code and currency stored on
        /// existing transfers instead of asking for them. It returns true once the checks pass,
        /// whether or not KPLP_Przelew_Wylicz produced a transfer.
        /// </summary>
        public bool KPLP_Etap40(int pOkresO, char pRejestrLP, RokMiesiac pRokMiesiac, int pNrListy, int pNrEwid, char pTypUmowy, string pNrUmowy, char pPodsDodat)
        {
            // Same constant as in KPLP_Przelew_Generuj, passed to the new X3P constructor.
            int abs = 1;

            // The person is looked up without the contract type; only register, period, list,
            // number and contract number identify the row.
            Dziedzinowa.KPWyplatyOsoby osoba = Dziedzinowa.KPWyplatyOsoby.DajObiektBezTypuUmowy(pOkresO, pRejestrLP, pRokMiesiac.Rok, pRokMiesiac.Miesiac, pNrListy, pNrEwid, pNrUmowy);

            int etap = 1;
            // An unparsable stage leaves 0 and is treated like "calculation not done yet".
            int.TryParse(osoba.etap, out etap);
            if (etap < 20)
            {
                MessageBox.Show("Aby wyliczyć przelewy wykonaj najpierw obliczenie wypłaty", "Nie można generować przelewów", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (etap > 40)
            {
                MessageBox.Show("Nie można powtórzyć operacji ponieważ przelewy zostały zablokowane", "Nie można generować przelewów", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // The closing-date check comes after the stage checks, so a closed list with a wrong
            // stage shows the stage message instead.
            Dziedzinowa.KPWyplatyRejestr dListaObiekt = Dziedzinowa.KPWyplatyRejestr.DajObiekt(pOkresO, pRejestrLP, pRokMiesiac.Rok, pRokMiesiac.Miesiac, pNrListy);
            if (dListaObiekt.dataZamkniecia != null)
            {
                MessageBox.Show("Nie można powtórzyć operacji, ponieważ lista jest zamknięta", "Nie można generować przelewów", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // zmienne do przelewów
            string tytul="";
            // These parameters are filled from the first existing transfer row, either the
            // person's own or the list's; if neither exists the method stops.
            string rachunekPlatnikaF = "";
            string bankPlatnika = "";
            string klasyfBudzet = "";

            // The currency starts as PLN and is replaced by syWaluty read from a transfer. The
            // rate is chosen after that, for the currency actually read.
            string syWalutyLP = "PLN";
            
            // Starts as today. It changes to the stored transfer date only when that date is today
            // or later, so the person's transfer date is never earlier than today.
            DateTime dataPrzelewu = DateTime.Now.Date;
            Przelewy.DSKPLpPrzelewy dsKPPrzelewy = new Przelewy.DSKPLpPrzelewy();

            string walutaBilans = XFirmaCechy.DajWaluteBilansowa(pOkresO);

            decimal kurs = decimal.One;

            decimal sumaArytm = 0;

            // The person's own transfers are tried first; their first row supplies both the
            // parameters and the przel object checked for the HB flag.
            KPWyplatyPrzelewy.DajPrzelewyDlaListyPlacOsobyPelna(pOkresO, pRejestrLP, pNrEwid, pRokMiesiac, pNrListy, pNrUmowy, pTypUmowy, dsKPPrzelewy);
            DataTable dTab = dsKPPrzelewy.KPWyplatyPrzelewy;
            KPWyplatyPrzelewy przel=null;

            if (dTab.Rows.Count > 0)
            {
                KPWyplatyPrzelewy elem = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(dTab.Rows[0]);
                
                if (DateTime.Compare(dataPrzelewu ,(DateTime)elem.dataPrzelewu) < 1 )
                {
                    dataPrzelewu = (DateTime)elem.dataPrzelewu;
                }
                
                tytul = elem.tytulPrzelewu;
                rachunekPlatnikaF = elem.rachunekPlatnika;
                bankPlatnika = elem.bankPlatnika;
                klasyfBudzet = elem.klasyfBudzet;
                syWalutyLP = elem.syWaluty;

                przel = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(dTab.Rows[0]);
            }
            else
            {
                // Without transfers for the person, the first transfer of the whole list supplies
                // the parameters. This lets someone added later get transfers that match the rest
                // of the list.
                KPWyplatyPrzelewy.DajPrzelewyDlaListyPlac(pOkresO, pRejestrLP, pRokMiesiac,  pNrListy, dsKPPrzelewy);
                dTab = dsKPPrzelewy.KPWyplatyPrzelewy;
                if (dTab.Rows.Count > 0)
                {
                    KPWyplatyPrzelewy elem = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(dTab.Rows[0]);
                    tytul = elem.tytulPrzelewu;
                    rachunekPlatnikaF = elem.rachunekPlatnika;
                    bankPlatnika = elem.bankPlatnika;
                    klasyfBudzet = elem.klasyfBudzet;
                    syWalutyLP = elem.syWaluty;
                    przel = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(dTab.Rows[0]);
                }
                else
                {
                    MessageBox.Show("Aby wygenerować przelewy wróć do rejestru list płac i wybierz w menu funkcję 'Przelewy' a następnie 'Generowanie przelewów do listy płac'", "Brak parametrów przelewów", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            // The rate is chosen after the currency is read, with the same rule as in the
            // list-wide method: only for a foreign currency, and a zero rate becomes 1.
            if (walutaBilans != syWalutyLP)
                kurs = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(pOkresO, pRejestrLP, pRokMiesiac, pNrListy, syWalutyLP);

            if (kurs == Decimal.Zero) kurs = Decimal.One;

            // A transfer already marked as handed over to HB cannot be recalculated, and the
            // method returns false before anything is written.
            if (przel != null && (bool)przel.przekazanyDoHB)
            {
                MessageBox.Show("Przelew był już pobrany do HB","Nie można dokończyć operacji",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return false;
            }

            // Null is passed instead of a dataset, unlike the list-wide call.
            if (KPLP_Przelew_Wylicz(pOkresO, pRejestrLP, pRokMiesiac.Rok, pRokMiesiac.Miesiac, pNrListy, pNrEwid, pTypUmowy.ToString(),
                                pNrUmowy, pPodsDodat.ToString(),
                                rachunekPlatnikaF, bankPlatnika, tytul, dataPrzelewu, klasyfBudzet, syWalutyLP, null))
            {
                //po wyliczeniu przelewów suma występuje w skł X3P w wartosciWalutyLP 
                sumaArytm = Dziedzinowa.KPWyplatyPrzelewy.DajSumeKwotPrzelewowDlaListyPlacOsobySkladnik(pOkresO, pRejestrLP, pNrEwid,
                                                        new RokMiesiac( pRokMiesiac.Rok,pRokMiesiac.Miesiac), pNrListy, pNrUmowy,
                                                        pTypUmowy, "");

                //przeliczyć należy tą wyliczoną kwotę
                //na skł. niższego rzędu X1N a nie  X2G

                if (Dziedzinowa.KPWyplatySkladniki.CzyIstnieje(pOkresO, pRejestrLP, pRokMiesiac.Rok, pRokMiesiac.Miesiac, pNrListy, pNrEwid, pNrUmowy, "X3P"))
                {
                    // The X3P update and creation below use the same arithmetic as the list-wide
                    // method: total / rate for the balance and list values, and origin stage "40".
                    KPWyplatySkladniki skl = Dziedzinowa.KPWyplatySkladniki.DajObiektDlaSkladnika(pOkresO, pRejestrLP, pRokMiesiac, pNrListy, pNrEwid, "X3P", pNrUmowy);
                    skl.wartoscWalutyLP = sumaArytm;
                    skl.wartoscBilansowa = sumaArytm / kurs;
                    skl.wartoscLP = skl.wartoscBilansowa;
                    skl.pochodzenieEtap = "40";
                    skl.Modyfikuj();
                }
                else
                {
                    
                    // KoniecMiesiaca bounds the cost record lookup here, in place of the manual
                    // month-end arithmetic used in the list-wide method.
                    DateTime dataDo = pRokMiesiac.KoniecMiesiaca;
                    KPKUPiCStKosz klawKoszt = Dziedzinowa.KPKUPiCStKosz.DajObiektNajstarszyDoDaty
                                            (new UmowaIdentyfikator(pNrEwid, pTypUmowy, pNrUmowy), dataDo);

                    int id_wypkosztu = 0;

                    if (klawKoszt != null)
                    { 
                        id_wypkosztu = GarmeTor.XIndeksKosztow.DajObiekt(klawKoszt.syZak, klawKoszt.syStan, klawKoszt.kontoKosztow, klawKoszt.syZlec).indeksK.Value; 
                    }

                    KPWyplatySkladniki skl = new KPWyplatySkladniki(pOkresO, pRejestrLP, pRokMiesiac.Rok, pRokMiesiac.Miesiac, pNrListy, 0, pNrEwid, 
                            pNrUmowy, pTypUmowy,
                            pNrUmowy, pPodsDodat, "X3P", "",
                            sumaArytm / kurs, null, null, null, null,
                            pRokMiesiac.Rok,pRokMiesiac.Miesiac, 0, syWalutyLP,  kurs, sumaArytm / kurs, abs, sumaArytm,
                            "", "", "40",0, 0, 0, 0, 0, id_wypkosztu, upr.Login, DateTime.Now);
                    skl.DopiszAutoLP();                                    
                }

                //przeliczenia
                if (Dziedzinowa.KPWyplatySkladniki.CzyIstnieje(pOkresO, pRejestrLP, pRokMiesiac.Rok, pRokMiesiac.Miesiac, pNrListy, pNrEwid, pNrUmowy, "X2G"))
                {
                    KPWyplatySkladniki skl = Dziedzinowa.KPWyplatySkladniki.DajObiektDlaSkladnika(pOkresO, pRejestrLP, pRokMiesiac, pNrListy, pNrEwid, "X2G", pNrUmowy);
                    KPWyplatySkladniki wypX1N = Dziedzinowa.KPWyplatySkladniki.DajObiektDlaSkladnika(pOkresO, pRejestrLP, pRokMiesiac, pNrListy, pNrEwid, "X1N", pNrUmowy);

                    skl.wartoscWalutyLP = wypX1N.wartoscWalutyLP - sumaArytm;
                    skl.wartoscBilansowa = skl.wartoscWalutyLP / kurs;
                    skl.wartoscLP = skl.wartoscBilansowa;
                    skl.Modyfikuj();
                }
                // koniec przeliczenia            

                KPLPRejestr_Osoba(osoba.rejestrLP.Value, new RokMiesiac((int)osoba.rokObrach, (int)osoba.mcObrach), osoba.nrListy.Value, osoba.nrEwid.Value, osoba.nrUmowyWyplaty);
            }
            // Reached after all checks pass, including when KPLP_Przelew_Wylicz returned false and
            // no components were changed.
            return true;
        }
        #endregion
    }

}
