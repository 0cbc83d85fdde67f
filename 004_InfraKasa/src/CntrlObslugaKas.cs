/*
 * Coordinates the dialogs and database work for reports of one register. It keeps the period
 * (okresO), the register symbol (SyRejestru) and the current report (kasaRaportyObroty) as shared
 * state: the forms it opens get it through `this`, and most of its methods read it. A report moves
 * through Wprowadzanie (editing documents) and Zamknij. Zamknij recomputes document and report
 * totals, marks every row of the report number closed and carries balances into the next report.
 * Dekretuj then builds an FK voucher from the document positions and posts it through
 * DekretujWgDefinicji, and OtworzZamkniety reopens a report. The Daj… methods fill typed DataSets
 * for the forms, while ParametryKas, BO and RodzajeDokumKas open other controllers limited to one
 * register.
 */
using System;
using System.Collections.Generic;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.NFK;
using System.Data;
using Infra.NFK.WprowadzanieDokumentow.WyborDokumentow;
using Infra.NFK.WprowadzanieDokumentow.Funkcje;
using Infra.NFK.SchematyDekretacji.WykonanieSchematow;
using Infra.Bazy;
using System.Linq;
using Infra.NFK.WprowadzanieDokumentow.ObslugaDowodow;

namespace Infra.Kasa
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;

    /// <summary>
    /// Registered as executable under module "KA" and tied to database version 2.84 through
    /// attributes; instances are normally obtained through DajUchwyt and then carry per-report
    /// state between calls.
    /// </summary>
    [InfraExecutable("KA", "KASA")]
    [DbVersion(2, 84)]
    public class CntrlObslugaKas
    {
        /// <summary>
        /// Kept from construction and passed on to every form and sub-controller this class
        /// creates, and used to open database access in Zamknij and DokumentUsun.
        /// </summary>
        Uprawnienia upr;        //uprawnienia służą do kontroli połączenia z bazą danych 

        /// <summary>
        /// Period object whose okresO number is the first key of nearly every lookup here; taken
        /// from the company-wide period at construction, so it does not follow later changes made
        /// to the company period.
        /// </summary>
        public XOkresy okresO;
        /// <summary>
        /// Report row currently being worked on. Wprowadzanie, PokazRaport, DlaFakturyPobierzDane
        /// and ZmienDopiszKasaRaportyObroty set it, and Zamknij, Dekretuj and ZliczObrotyKasy
        /// replace it with a freshly read or last-processed row.
        /// </summary>
        public KASARaportyObroty kasaRaportyObroty;
        public string SySlowObEw;                   //symbol obiektu ewidencyjnego
        public int lpPozycjiRaportu;                //kolejny numer pozycji w obrocie dziennym
        /// <summary>
        /// Set to true only by DlaFakturyPobierzDane, and never reset in this class.
        /// </summary>
        public bool modulFaktura;                       //dodawane dokumenty faktur z rejestrów sprzedaży
        public string fakturaSyRodzDokum = "";              //dodawane dokumenty faktur z rejestrów sprzedaży
        public string fakturaSySlow = "";                   //dodawane dokumenty faktur z rejestrów sprzedaży
        public string fakturaSyKth = "";                    //dodawane dokumenty faktur z rejestrów sprzedaży
        /// <summary>
        /// Replaced by the table passed to DlaFakturyPobierzDane; the empty table is only a
        /// non-null default.
        /// </summary>
        public DataTable fakturaPozycje = new DataTable();  //dodawane dokumenty faktur z rejestrów sprzedaży

        /// <summary>
        /// Register symbol used by most lookups. It starts empty and must name the same register as
        /// kasaRaportyObroty.syRejestru, because Zamknij, DokumentUsun and DajRazemRaport query by
        /// this field while Dekretuj mixes both.
        /// </summary>
        public string SyRejestru = "";

        /// <summary>
        /// Inicjacja obiektu
        /// </summary>
        public CntrlObslugaKas(Uprawnienia pUpr)
        {
            // The constructor does no permission check; that is left to the entry points that call
            // CzyUprawniony.
            upr = pUpr;
            // Copies the reference held by CntrlXOkresy at this moment, not the period number.
            okresO = CntrlXOkresy.okresFirmy;
        }

        /// <summary>
        /// Pobranie uchwytu do kontrolera
        /// </summary>
        /// <param name="pUpr">Uprawnienia uzytkownika</param>
        /// <returns>Uchwyt do kontrolera</returns>
        public static CntrlObslugaKas DajUchwyt(Uprawnienia pUpr)
        {
            // Returns a new controller on every call, so no report state is shared between
            // handles.
            return new CntrlObslugaKas(pUpr);
        }

        /// <summary>
        /// Obsługa raportów kasowych
        /// </summary>
        [InfraExecutable("KA", "Kasa: Obsługa raportów kasowych")]
        [InfraPerm("KA", "KASA", "RAPORT")]
        public void PokazSlownik()
        {
            // Requires the KA/KASA/RAPORT permission; without it only the standard refusal dialog
            // is shown.
            if (upr.CzyUprawniony("KA", "KASA", "RAPORT"))
            {
                // The first argument is true here and false in PokazSlownikDlaFK; the two entry
                // points differ only in this flag and the permission checked.
                FrmObslugaKas formaListy = new FrmObslugaKas(true, upr, this);
                formaListy.ShowDialog();
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }
        /// <summary>
        /// Obsługa raportów kasowych - wywoływana z obsługi dowodów FK
        /// </summary>
        public void PokazSlownikDlaFK()
        {
            // Checked against the FK document permission instead of the cash one, because this
            // entry point is opened from FK document handling.
            if (upr.CzyUprawniony("FK", "OBS", "OBSLUGADOWODOW"))
            {
                FrmObslugaKas formaListy = new FrmObslugaKas(false, upr, this);
                formaListy.ShowDialog();
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }
        /// <summary>
        /// Opens the editing form for the report whose FK voucher number is pNrDowoduFK, in the
        /// given period and register.
        /// </summary>
        public void PokazRaport(int pOkresO, string pSyRejestru, string pNrDowoduFK, IWin32Window pOknoRodzica)
        {
            // Stored first because the editing form and later methods, such as Zamknij, read
            // SyRejestru instead of the report's own register field.
            SyRejestru = pSyRejestru;

            // The report is looked up by FK voucher number, so only a report that has already been
            // posted can be found this way.
            KASARaportyObroty kro = KASARaportyObroty.DajObiektNrDowFK(pOkresO, pSyRejestru, pNrDowoduFK);
            Wprowadzanie(kro, pOknoRodzica);
        }
        /// <summary>
        /// Wywołanie okna parametrów raportu kasowego dla wskazanego rejestru
        /// </summary>
        public void ParametryKas(string rejestr)
        {
            // The same three steps repeat in BO and RodzajeDokumKas: create a controller, restrict
            // it to the given register, then show its list.
            CntrlParamZakEwid ctrl = new CntrlParamZakEwid(upr);
            ctrl.tylkoWybranyRejestr = true;
            ctrl.wybranyRejestr = rejestr;
            ctrl.PokazSlownik();
        }
        public void PolecenieWplaty(IWin32Window pOknoRodzica)
        {
            // Printing gets this controller, so the form can read the current report and register
            // from its public fields.
            FrmPolecenieWpłaty pw = new FrmPolecenieWpłaty(upr, this);
            pw.Drukuj(pOknoRodzica);
        }
        /// <summary>
        /// Wywołanie okna z parametrami BO dla wskazanego rejestru
        /// </summary>
        public void BO(string rejestr)
        {
            // Restricts the opening-balance parameter list to the given register before showing
            // it.
            CntrlParamBO ctrl = new CntrlParamBO(upr);
            ctrl.tylkoWybranyRejestr = true;
            ctrl.wybranyRejestr = rejestr;
            ctrl.PokazSlownik();
        }
        /// <summary>
        /// Wywołanie okna rodzaje  dla wskazanego rejestru
        /// </summary>
        public void RodzajeDokumKas(string rejestr)
        {
            // Shows document kinds only for the given register.
            CntrlSlowRodzajeDokumentow ctrl = new CntrlSlowRodzajeDokumentow(upr);
            ctrl.tylkoWybranyRejestr = true;
            ctrl.wybranyRejestr = rejestr;
            ctrl.PokazSlownik();
        }
        public DataSet DajDane(string pSyRejestru, DataSet ds)
        {
            // Uses the period from okresO, not a parameter, so the list always comes from the
            // period held since construction.
            KASARaportyObroty.DajWszystko(okresO.okresO, pSyRejestru, ds);
            return ds;
        }
        public void Wprowadzanie(KASARaportyObroty kro, IWin32Window oknoRodzica)
        {
            // Sets the shared report before creating the form, because the form reads it through
            // this controller.
            kasaRaportyObroty = kro;
            FrmRaportWprowadzanie frmWprowadzanie = new FrmRaportWprowadzanie(upr, this);
            frmWprowadzanie.ShowDialog(oknoRodzica);
        }
        public void OtworzZamkniety(KASARaportyObroty kro)
        {
            // The default button is No (Button2), so pressing Enter leaves the report closed.
            if (MessageBox.Show("Otworzyć zamknięty raport?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // Clears the closing date, the closing user, the FK voucher number and the posting
            // user, and resets the closed flag, then saves the report row.
            kro.dataZamkniecia = null;
            kro.kasjerZamyka = "";
            kro.nrDowoduFK = "";
            kro.operDekretuje = "";
            kro.wskaznikZamkniecia = false;
            kro.Modyfikuj();
        }
        /// <summary>
        /// Closes the current report. It checks that the previous report is closed, asks for a
        /// closing date and exchange rates, rebuilds totals from the positions inside a
        /// transaction, marks every row of the report number closed, and seeds the next report's
        /// opening balance.
        /// </summary>
        public void Zamknij(IWin32Window oknoRodzica)
        {
            // Exchange rate stored on every header of a PLN register; other currencies keep the
            // rates collected by SprawdzRaportWalutowy.
            int kurs = 1;
            //pobieranie wszystkich dokumentów zamykanego raportu
            DataSet ds = new DataSet();
            // Reads the report's document headers before anything else so the closing dialog can
            // show them.
            KASADokumentyNaglowki.DajDokumentyRaportu(okresO.okresO, SyRejestru, kasaRaportyObroty.nrKolejnyRK.Value, ds);
            // Looks up the report numbered one lower with the same object symbols; for the first
            // report nothing is found and closing goes on.
            KASARaportyObroty kroPop = KASARaportyObroty.DajObiekt(kasaRaportyObroty.okresO, kasaRaportyObroty.syRejestru, kasaRaportyObroty.nrKolejnyRK - 1, kasaRaportyObroty.sySlowObEw, kasaRaportyObroty.syAnalObEw);
            {
                // Only an existing, still-open previous report blocks closing, for example closing
                // report 5 while report 4 is open.
                if (kroPop != null && !kroPop.wskaznikZamkniecia.Value)
                {
                    MessageBox.Show("Poprzedni raport jest otwarty - zamknięcie jest niemożliwe", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // The dialog supplies frmOK and frmDataZamkniecia, which the rest of the method
            // depends on.
            FrmZamknijRaport frmZamykanie = new FrmZamknijRaport(upr, this, ds);
            frmZamykanie.ShowDialog(oknoRodzica);
            //gdy zamknięcie nieudane to raport pozostaje otwarty
            if (!frmZamykanie.frmOK)
            {
                // Returning here leaves the database untouched.
                return;
            }
            // Reads the register currency. If it is empty, the register is saved with PLN, so
            // every later close treats it as a PLN register.
            string rejestrWaluta = FKRejestry.DajObiekt(okresO.okresO, SyRejestru).syWaluty;
            if (string.IsNullOrEmpty(rejestrWaluta))
            {
                rejestrWaluta = "PLN";
                FKRejestry reje = FKRejestry.DajObiekt(okresO.okresO, SyRejestru);
                reje.syWaluty = "PLN";
                reje.Modyfikuj();
            }
            // Requires a currency entry for the resolved currency code; a missing entry makes this
            // line throw before the transaction starts.
            int jednPrzelicz = XWykazWalut.DajObiekt(rejestrWaluta).jePrzelicz;

            // Totals are zeroed in memory and rebuilt from the positions below. They are written
            // only by the Modyfikuj after the loop, so an early return leaves the stored totals
            // unchanged.
            kasaRaportyObroty.obrotyWn = 0;
            kasaRaportyObroty.obrotyMa = 0;
            kasaRaportyObroty.iloscPozWn = 0;
            kasaRaportyObroty.iloscPozMa = 0;

            // Stays true for PLN registers; for other currencies it becomes the result of the rate
            // check.
            bool czyDoZwalut = true;
            if (rejestrWaluta != "PLN" && !string.IsNullOrEmpty(rejestrWaluta))
            {
                // Shows the rate dialog and returns false if any header still lacks a rate date or
                // has a rate of zero or less.
                czyDoZwalut = SprawdzRaportWalutowy(rejestrWaluta, jednPrzelicz, ds, oknoRodzica);
            }
            if (!czyDoZwalut)
            {
                System.Windows.Forms.MessageBox.Show("Nie zostały wprowadzone kursy walut - zamknięcie niemożliwe", "Informacja", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // The headers are read again after the rate dialog, so the headers written back in the
            // loop carry the values present after rates were entered, not the earlier rows.
            ds.Clear();
            KASADokumentyNaglowki.DajDokumentyRaportu(okresO.okresO, SyRejestru, kasaRaportyObroty.nrKolejnyRK.Value, ds);
            // Everything from here to the commit runs between OtworzTransakcje and
            // ZamknijTransakcje. Any exception closes the transaction with false and shows an
            // error instead of propagating.
            DostepBd dstp = upr.DajDostepBd();
            dstp.OtworzPolaczenie();
            dstp.OtworzTransakcje();
            try
            {
                // One pass per header. Each header's amounts are rebuilt as the sum of its own
                // positions, and the report totals are the sum of the headers.
                for (int i = 0; i < ds.Tables["KASADokumentyNaglowki"].Rows.Count; i++)
                {
                    // Converts the DataRow to an entity, so changes made below are saved through
                    // Modyfikuj, not through the DataSet.
                    KASADokumentyNaglowki dokNag = KASADokumentyNaglowki.DataRow2KASADokumentyNaglowki(ds.Tables["KASADokumentyNaglowki"].Rows[i]);
                    //pobranie pozycji bieżącego dokumentu

                    try { ds.Tables["KASADokumentyPozycje"].Clear(); }
                    catch { }
                    // Loads only the positions of this header, selected by its report number and
                    // lpPozycjiRaportu. The table is created in ds on the first call, which is why
                    // the Clear above can throw on the first pass; that exception is swallowed.
                    KASADokumentyPozycje.DajWszystkoOkresoSyRejestruNrKolejnyRaportuLpPozycjiRaportu(dokNag.okresO.Value, SyRejestru, dokNag.nrKolejnyRK.Value,
                        dokNag.lpPozycjiRaportu.Value, ds);
                    // Starts from zero so stored header amounts are fully replaced. For example,
                    // positions Wn 100 and Wn 50 give kwotaWn 150 and kwotaMa 0.
                    dokNag.kwotaWn = 0;
                    dokNag.kwotaMa = 0;
                    for (int j = 0; j < ds.Tables["KASADokumentyPozycje"].Rows.Count; j++)
                    {
                        KASADokumentyPozycje dokPoz = KASADokumentyPozycje.DataRow2KASADokumentyPozycje(ds.Tables["KASADokumentyPozycje"].Rows[j]);
                        dokNag.kwotaWn += dokPoz.kwotaWn.Value;
                        dokNag.kwotaMa += dokPoz.kwotaMa.Value;
                    }
                    // A header with any non-zero Wn is counted on the Wn side, and every other
                    // header, including an all-zero one, on the Ma side. A header with Wn 0 and Ma
                    // 30 adds 1 to iloscPozMa.
                    if (dokNag.kwotaWn != 0) kasaRaportyObroty.iloscPozWn++;
                    else kasaRaportyObroty.iloscPozMa++;
                    // Both sides are added whatever the count side, so a header with amounts on
                    // both sides adds to both turnovers.
                    kasaRaportyObroty.obrotyWn += dokNag.kwotaWn.Value;
                    kasaRaportyObroty.obrotyMa += dokNag.kwotaMa.Value;

                    //wartości w PLN
                    if (rejestrWaluta == "PLN" || rejestrWaluta == null)
                    {
                        // For PLN the rate is forced to 1 and the PLN amount is Wn minus Ma, for
                        // example 150 - 0 = 150. Headers in other currencies keep the values set
                        // during rate entry.
                        dokNag.kursWaluty = kurs;
                        dokNag.kwotaOperacjiPLN = dokNag.kwotaWn.Value - dokNag.kwotaMa.Value;
                    }

                    // Saves the header inside the transaction, so the rebuilt amounts persist even
                    // if the header was unchanged.
                    dokNag.Modyfikuj();
                }
                // The rebuilt turnover and counts are saved, so the rows read below and the next
                // report's opening balance use them.
                kasaRaportyObroty.Modyfikuj();
                if (czyDoZwalut)
                {
                    DataSet ds2 = new DataSet();
                    // Loads every report row of this report number, as stored after the Modyfikuj
                    // above, so each of them is closed together.
                    KASARaportyObroty.DajWierszRaportuBezPodrejestrow(kasaRaportyObroty.okresO, kasaRaportyObroty.syRejestru, kasaRaportyObroty.nrKolejnyRK, ds2);
                    foreach (DataRow dr in ds2.Tables[0].Rows)
                    {
                        KASARaportyObroty kroo = KASARaportyObroty.DataRow2KASARaportyObroty(dr);
                        // All rows get the same date from the dialog and the current login as
                        // closing user.
                        kroo.dataZamkniecia = frmZamykanie.frmDataZamkniecia;
                        kroo.kasjerZamyka = upr.Login;
                        kroo.wskaznikZamkniecia = true;
                        kroo.Modyfikuj();
                        //obsługa otwierania raportu
                        KASARaportyObroty kroNastepny = KASARaportyObroty.DajObiekt(kroo.okresO, kroo.syRejestru, kroo.nrKolejnyRK + 1, kroo.sySlowObEw, kroo.syAnalObEw);
                        {

                            // If the next report already exists, its opening balance is this row's
                            // opening balance plus its turnover on each side. For example,
                            // stanPoczWn 1000 plus obrotyWn 150 gives the next report 1150.
                            if (kroNastepny != null)
                            {
                                kroNastepny.stanPoczWn = kroo.stanPoczWn.Value + kroo.obrotyWn.Value;
                                kroNastepny.stanPoczMa = kroo.stanPoczMa.Value + kroo.obrotyMa.Value;
                                kroNastepny.Modyfikuj();
                            }

                        }
                    }
                    // Reloads the shared report so callers see the closed flag and date just
                    // written.
                    kasaRaportyObroty = KASARaportyObroty.DajObiekt(kasaRaportyObroty.okresO, kasaRaportyObroty.syRejestru, kasaRaportyObroty.nrKolejnyRK, kasaRaportyObroty.sySlowObEw, kasaRaportyObroty.syAnalObEw);
                }
                // Commits only after every header and report row has been saved.
                dstp.ZamknijTransakcje(true);
                dstp.ZamknijPolaczenie();
            }
            catch
            {
                // Also reached when the next report cannot be read or saved, so a close counts as
                // successful only if the whole sequence completes.
                dstp.ZamknijTransakcje(false);
                dstp.ZamknijPolaczenie();
                MessageBox.Show("Uwaga!" + Environment.NewLine + "Zamknięcie raportu nie powiodło się", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pobiera Data Table do wczytania kursów - Wspólne z Modułem Faktury !!!
        /// </summary>
        /// <returns></returns>
        public DataTable DajDataTableDoWczytaniaKursow()
        {
            // Builds a table of the current report's headers for the rate dialog. Columns are
            // added in the order the Rows.Add call below supplies values, so the two must change
            // together.
            DataTable dtWczytaneZWzorcowego = new DataTable();
            dtWczytaneZWzorcowego.Columns.Add("DataOperacji", typeof(DateTime));
            dtWczytaneZWzorcowego.Columns.Add("NrDokumentu", typeof(string));
            dtWczytaneZWzorcowego.Columns.Add("Lp", typeof(int));
            dtWczytaneZWzorcowego.Columns.Add("Kontrahent", typeof(string));
            dtWczytaneZWzorcowego.Columns.Add("KwotaWplaty", typeof(decimal));
            dtWczytaneZWzorcowego.Columns.Add("KwotaWyplaty", typeof(decimal));
            // Kept as text, not DateTime, so a header without a rate date can show an empty
            // string.
            dtWczytaneZWzorcowego.Columns.Add("DataKursuWaluty", typeof(string));
            dtWczytaneZWzorcowego.Columns.Add("KursWaluty", typeof(decimal));
            dtWczytaneZWzorcowego.Columns.Add("SyRodzDokumentu", typeof(string));
            //Pobrać wszystkie dokumenty w raporcie i z nich wrzucić do listy potrzebne pola dla list kursów
            DataSet dsKursy = new DataSet();
            KASADokumentyNaglowki.DajDokumentyRaportu(okresO.okresO, SyRejestru, kasaRaportyObroty.nrKolejnyRK.Value, dsKursy);
            // Reads the headers by SyRejestru and the current report number, the same selection
            // that SprawdzRaportWalutowy checks afterwards.
            foreach (DataRow drKasaD in dsKursy.Tables[0].Rows)
            {
                KASADokumentyNaglowki zKasa = KASADokumentyNaglowki.DataRow2KASADokumentyNaglowki(drKasaD);
                string dataKursu = "";
                // Formats an existing rate date as yyyy-MM-dd; otherwise the field stays empty.
                if (zKasa.dataKursuWaluty.HasValue) dataKursu = zKasa.dataKursuWaluty.Value.ToString("yyyy-MM-dd");
                // The header's kwotaWn and kwotaMa become the receipt and payment amounts, and
                // kursWaluty is passed as stored.
                dtWczytaneZWzorcowego.Rows.Add(zKasa.dataOperacji.Value, zKasa.nrDokumentu, zKasa.lpPozycjiRaportu.Value, zKasa.nazwaKthOsoby,
                    zKasa.kwotaWn.Value, zKasa.kwotaMa.Value, dataKursu,
                    zKasa.kursWaluty, zKasa.syRodzDokumentu);
            }
            return dtWczytaneZWzorcowego;
        }
        /// <summary>
        /// Wyświetla okno pobrania kursów dla pozycji raportu "zamykanego",
        /// następnie sprawdza czy są wszystkie wartości kursów
        ///     
        ///     Może zwracać false w przypadku gdy nie pobrano wszystkich wartości kursów  !!!
        /// </summary>
        private bool SprawdzRaportWalutowy(string sywaluty, int jednPrzelicz, DataSet dds, IWin32Window pOknoRodzica)
        {
            // Shows the rate dialog modally, with this controller, so the form can work on the
            // current report.
            FrmPobranieKursow frm = new FrmPobranieKursow(DajDataTableDoWczytaniaKursow(), this);
            frm.ShowDialog(pOknoRodzica);

            DataSet ds = new DataSet();
            // Reads the headers again from the store instead of the table given to the dialog, so
            // the check sees what is saved after the dialog closes.
            KASADokumentyNaglowki.DajDokumentyRaportu(okresO.okresO, SyRejestru, kasaRaportyObroty.nrKolejnyRK.Value, ds);
            foreach (DataRow drKasaD in ds.Tables[0].Rows)
            {
                KASADokumentyNaglowki zKasa = KASADokumentyNaglowki.DataRow2KASADokumentyNaglowki(drKasaD);
                // Stops at the first header with no rate date or a rate of zero or less. For
                // example, a rate of 0 returns false and Zamknij refuses to close.
                if (zKasa.dataKursuWaluty == null || zKasa.kursWaluty.Value <= 0) return false;
            }
            // A report with no documents passes the check.
            return true;
        }
        /// <summary>
        /// Procedura dekretuje zamknięty raport kasowy - tworzy dowód FK na podstawie dokumentów raportu
        /// </summary>
        public void Dekretuj(IWin32Window oknoRodzica)
        {
            // Creates an FK voucher for the closed report. It picks a voucher number, fills a
            // header row from the report, turns every position of every document into one row for
            // posting, and, if posting succeeds, writes the voucher number and posting data into
            // all report rows of this number.
            DSKasaFKDowody dss = new DSKasaFKDowody();
            dss.FKDowNag.Clear();
            dss.FkDowPoz.Clear();
            string dowodNr;
            try
            {
                // The accounting period is chosen by the report's closing date, so Dekretuj needs
                // a closed report; without a closing date this throws into the fallback numbering
                // below.
                FKOkresySprawozdawcze okres = FKOkresySprawozdawcze.DajObiekt(CntrlXOkresy.okresFirmy.okresO, kasaRaportyObroty.dataZamkniecia.Value.Year, kasaRaportyObroty.dataZamkniecia.Value.Month);
                // Any status other than "O" asks the user. Answering No ends posting; answering
                // Yes saves the period with status "O".
                if (okres.status != "O")
                {
                    if (MessageBox.Show("Okres nieotwarty." + Environment.NewLine + "Czy zmienić na otwarty?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                    okres.status = "O";
                    okres.Modyfikuj();
                }


                // Asks the numbering functions for the register's number stack for this period.
                FKStosNumDok stosNum = ObsDokFunkcje.DajNumerDowod(kasaRaportyObroty.syRejestru, okres, null, false, true);
                // When no stack exists and the register's jakNumeracja is 'R', the user is told
                // and posting stops. In any other case execution goes on, and the null stack makes
                // the next assignment throw into the fallback catch.
                if (stosNum == null)
                {
                    try
                    {
                        FKRejestry rej = FKRejestry.DajObiekt((int?)okres.okresO, kasaRaportyObroty.syRejestru);
                        // The inner catch swallows a failing register lookup, so execution then
                        // falls through to the same fallback path.
                        if (rej != null && rej.jakNumeracja != null && rej.jakNumeracja == 'R')
                        {
                            OknaDialogowe.AsteriskSzablon("Nie ustalono formatu numeracji automatycznej dla rejestru " + rej.syRejestru + " - " + rej.nzRejestru, "Błąd numeracji");
                            return;
                        }
                    }
                    catch
                    {

                    }
                }
                // The report's sequence number is used as the numeric part of the automatic
                // voucher number.
                stosNum.numer = kasaRaportyObroty.nrKolejnyRK.Value;
                // Builds the voucher number from the register's numbering format for this period.
                dowodNr = ObsDokFunkcje.FUNAutoNumerDowod(kasaRaportyObroty.syRejestru, okres, stosNum);
            }
            catch
            {
                // Fallback used whenever numbering throws: two-digit closing month, register
                // symbol, then a three-digit report number. For example, March, register K1 and
                // report 7 give 03K1007.
                dowodNr = kasaRaportyObroty.dataZamkniecia.Value.Month.ToString("00") + kasaRaportyObroty.syRejestru + kasaRaportyObroty.nrKolejnyRK.Value.ToString("000");
            }
            // The voucher is created unapproved. DekretujWgDefinicji later replaces this status
            // according to whether the postings balance.
            string wskZatwierdzony = "N";
            bool tryb = false;
            DSFKObslugaDowodu dsDowodu = new DSFKObslugaDowodu();
            DSFKObslugaDowodu.FKDowNagRow nag = dsDowodu.FKDowNag.NewFKDowNagRow();
            // Period, year and month are narrowed to short to fit the typed row. Year and month
            // come from the closing date, not from the current day.
            nag.OkresO = (short)okresO.okresO;
            nag.Rok = (short)kasaRaportyObroty.dataZamkniecia.Value.Year;
            nag.Mies = (short)kasaRaportyObroty.dataZamkniecia.Value.Month;
            nag.DowodNr = dowodNr;
            nag.SyDanych = "NKA";
            nag.OkresStatusRej = 1;
            nag.DowodStatus = wskZatwierdzony;
            nag.SyRejestru = kasaRaportyObroty.syRejestru;
            try
            {
                // Takes the first document symbol defined for the register; any failure in the
                // lookup stops posting with an error message.
                nag.SyDokumentu = FKRejestryDokumenty.DajPierwszyObiektDlaRejestru(okresO.okresO, kasaRaportyObroty.syRejestru).syDokumentu;
            }
            catch
            {
                MessageBox.Show("Brak definicji symbolu dokumentu dla rejestru " + kasaRaportyObroty.syRejestru + Environment.NewLine + "Dekretacja niemożliwa", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            nag.DowodLpDz = (short)0;
            nag.DowodLpDzKolWpr = 0;
            nag.DowodDtSporzadzenia = kasaRaportyObroty.dataZamkniecia.Value;
            nag.DowodDtOperacji = kasaRaportyObroty.dataZamkniecia.Value;
            nag.SetDowodDtWpisuWKsiegachNull();
            // The description covers the report from its opening date to its closing date, both
            // written as dd.MM.yyyy.
            nag.DowodTresc = "RK za okres " + kasaRaportyObroty.dataOtwarcia.Value.ToString("dd.MM.yyyy") + "-" + kasaRaportyObroty.dataZamkniecia.Value.ToString("dd.MM.yyyy");

            // With no object-register symbol on the report the description is empty; otherwise it
            // takes the name of that object register.
            if (string.IsNullOrWhiteSpace(kasaRaportyObroty.sySlowObEw))
            { nag.DowodOpis = ""; }
            else
            {
                nag.DowodOpis = XNagObEw.DajXNagObEw(kasaRaportyObroty.sySlowObEw).nzSlow;
            }
            // Header turnover starts as the report turnover; DekretujWgDefinicji overwrites it
            // with the sums of the generated postings.
            nag.DowodObWN = (decimal)kasaRaportyObroty.obrotyWn;
            nag.DowodObMA = (decimal)kasaRaportyObroty.obrotyMa;
            nag.OperRejestrujacy = upr.Login;
            nag.DowodDtrejestracji = DateTime.Today;
            nag.OperZatwierdzajacy = "";
            nag.SetDowodDtZatwierdzeniaNull();
            nag.OperKsiegujacy = "";
            nag.SetDowodDtKsiegowaniaNull();
            nag.TrybEdycji = tryb;
            nag.OperEdycji = "";
            nag.SetDowodDtEdycjiNull();
            nag.Korekta = false;
            nag.SetDowKorOkresONull();
            nag.SetDowKorMiesNull();
            nag.SetDowKorRokNull();
            nag.SetDowKorDowodNrNull();
            nag.DowodNrStos = 0;
            nag.Oper = upr.Login;
            nag.DataCzas = DateTime.Today;

            DataSet ds = new DataSet();
            KASADokumentyNaglowki.DajDokumentyRaportu(okresO.okresO, kasaRaportyObroty.syRejestru, kasaRaportyObroty.nrKolejnyRK.Value, ds);
            // Each header contributes one posting row per position, all using the scheme of the
            // header's document kind.
            for (int i = 0; i < ds.Tables["KASADokumentyNaglowki"].Rows.Count; i++)
            {
                KASADokumentyNaglowki dokNag = KASADokumentyNaglowki.DataRow2KASADokumentyNaglowki(ds.Tables["KASADokumentyNaglowki"].Rows[i]);
                try
                {
                    // The positions table does not exist before the first load, so the null check
                    // skips Clear on the first pass; clearing keeps earlier documents' positions
                    // out of this header.
                    if (ds.Tables["KASADokumentyPozycje"] != null) ds.Tables["KASADokumentyPozycje"].Clear();
                }
                catch
                {

                }
                // Positions are loaded by the report's keys plus the header's lpPozycjiRaportu.
                KASADokumentyPozycje.DajWszystkoOkresoSyRejestruNrKolejnyRaportuLpPozycjiRaportu(okresO.okresO, kasaRaportyObroty.syRejestru, kasaRaportyObroty.nrKolejnyRK.Value,
                    dokNag.lpPozycjiRaportu.Value, ds);
                // Scheme comes from the document kind of this header in the register; a missing
                // kind makes this line throw out of Dekretuj.
                string schemat = KASARodzajeDok.DajObiekt(CntrlXOkresy.okresFirmy.okresO, dokNag.syRejestru, dokNag.syRodzDokumentu).sySchematu;
                for (int j = 0; j < ds.Tables["KASADokumentyPozycje"].Rows.Count; j++)
                {
                    KASADokumentyPozycje dokPoz = KASADokumentyPozycje.DataRow2KASADokumentyPozycje(ds.Tables["KASADokumentyPozycje"].Rows[j]);
                    DSKasaFKDowody.FkDowPozRow fkpoz = dss.FkDowPoz.NewFkDowPozRow();
                    fkpoz.SySchematu = schemat;

                    // Without a counterparty dictionary both the dictionary and the analytic
                    // symbol are null. Otherwise the analytic is the counterparty symbol, or the
                    // person's register number if there is no counterparty symbol.
                    if (dokNag.sySlowKthOsoby == null || dokNag.sySlowKthOsoby == "")
                    {
                        fkpoz.SetSySlowKthOsobyNull();
                        fkpoz.SetSyAnalNull();
                    }
                    else
                    {
                        fkpoz.SySlowKthOsoby = dokNag.sySlowKthOsoby;
                        if (dokNag.syKth == null)
                        {
                            fkpoz.SyAnal = dokNag.nrEwidOsoby.Value.ToString();
                        }
                        else
                        {
                            fkpoz.SyAnal = dokNag.syKth;
                        }
                    }
                    // The object register is copied only when the header has one; an empty string
                    // is stored as null.
                    if (dokNag.sySlowObEw == null || dokNag.sySlowObEw == "")
                    {
                        fkpoz.SetSySlowXNagObEwNull();
                    }
                    else
                    {
                        fkpoz.SySlowXNagObEw = dokNag.sySlowObEw;
                    }
                    fkpoz.NzAnal = dokNag.nazwaKthOsoby;
                    // Document number is the kind symbol followed by the number padded to six
                    // digits. For example, kind KP and number 42 give KP000042.
                    fkpoz.NrDokumentu = dokNag.syRodzDokumentu + dokNag.nrDokumentu.Value.ToString("000000");
                    fkpoz.DataWystawienia = (DateTime)dokNag.dataOperacji;
                    fkpoz.Rozrachunek = true;
                    // A settlement symbol on the position also sets the settlement date to the
                    // header's operation date; without one both stay null.
                    if (dokPoz.syDokRozrach == null || dokPoz.syDokRozrach == "")
                    {
                        fkpoz.SetSyRozrachunkuNull();
                        fkpoz.SetDataRozrachNull();
                    }
                    else
                    {
                        fkpoz.SyRozrachunku = dokPoz.syDokRozrach;
                        fkpoz.DataRozrach = (DateTime)dokNag.dataOperacji;
                    }
                    fkpoz.NrPary = dokPoz.nrDokumentuKth;
                    fkpoz.TrescPozycji = dokPoz.trescOperacji;
                    fkpoz.RodzajKwoty = "z poz. dokumentu";
                    fkpoz.SyKlasyfPoz = "";
                    // Reads the register currency once per position, using SyRejestru rather than
                    // the report's register.
                    string rejwaluta = FKRejestry.DajObiekt(okresO.okresO, SyRejestru).syWaluty;
                    // Currency mode is on only for a non-empty currency other than PLN.
                    fkpoz.CzyWaluta = ((rejwaluta != "PLN") && !string.IsNullOrEmpty(rejwaluta));
                    // Currency value is Wn plus Ma of the position, and the PLN value multiplies
                    // it by the header's rate. For example, 100 at rate 4.5 gives 450.
                    fkpoz.WartoscWaluty = (dokPoz.kwotaWn.Value + dokPoz.kwotaMa.Value);
                    fkpoz.KursWaluty = (decimal)dokNag.kursWaluty.Value;
                    if (!dokNag.dataKursuWaluty.HasValue)
                    {
                        fkpoz.SetDataKursuNull();
                    }
                    else
                    {
                        fkpoz.DataKursu = (DateTime)dokNag.dataKursuWaluty;
                    }
                    // For a PLN register Zamknij has set the rate to 1, so the PLN value equals
                    // the position amount.
                    fkpoz.WartoscWalutyPLN = (dokPoz.kwotaWn.Value + dokPoz.kwotaMa.Value) * dokNag.kursWaluty.Value;
                    dss.FkDowPoz.AddFkDowPozRow(fkpoz);
                }
            }
            // Added to its own DataSet so DekretujWgDefinicji can reach the postings and save
            // tables through nag.Table.DataSet.
            dsDowodu.FKDowNag.AddFKDowNagRow(nag);
            // Report rows are marked posted only when postings were generated and the voucher was
            // saved.
            if (DekretujWgDefinicji(dss, dsDowodu.FKDowNag[0]))
            {
                DataSet ds2 = new DataSet();
                // Every report row of this report number gets the same voucher number, user and
                // today's date.
                KASARaportyObroty.DajWierszRaportuBezPodrejestrow(kasaRaportyObroty.okresO, kasaRaportyObroty.syRejestru, kasaRaportyObroty.nrKolejnyRK, ds2);
                foreach (DataRow dr in ds2.Tables[0].Rows)
                {
                    KASARaportyObroty kroo = KASARaportyObroty.DataRow2KASARaportyObroty(dr);
                    // The shared report is reloaded after each row, so callers see the posting
                    // flag that was just stored.
                    kroo.dataDekretacji = DateTime.Today;
                    kroo.nrDowoduFK = nag.DowodNr;
                    kroo.operDekretuje = upr.Login;
                    kroo.wskaznikDekretacji = true;
                    kroo.Modyfikuj();
                    kasaRaportyObroty = KASARaportyObroty.DajObiekt(kasaRaportyObroty.okresO, kasaRaportyObroty.syRejestru, kasaRaportyObroty.nrKolejnyRK, kasaRaportyObroty.sySlowObEw, kasaRaportyObroty.syAnalObEw);
                }
            }
            else
            {
                MessageBox.Show("Dekretacja nie powiodła się", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Tworzy dekrety dokumentu FK wg schematów dekretacji i zapisuje dowód
        /// </summary>
        /// <returns></returns>
        public bool DekretujWgDefinicji(DSKasaFKDowody dss, DSFKObslugaDowodu.FKDowNagRow nag)
        {
            // Runs every posting row through its scheme's generator, which adds postings to the
            // voucher's DataSet. It then shows the collected errors and notes, sets the voucher
            // status from the balance and saves it. It returns true only when at least one posting
            // exists and the save succeeds.
            DSFKObslugaDowodu dsdowodu = (DSFKObslugaDowodu)nag.Table.DataSet;
            List<string> bledy = new List<string>();
            List<string> uwagi = new List<string>();

            // A row with no scheme, or a scheme that cannot be found, returns false at once, so
            // nothing is saved even if earlier rows already generated postings.
            for (int i = 0; i < dss.FkDowPoz.Rows.Count; i++)
            {
                DSKasaFKDowody.FkDowPozRow fkPoz = (DSKasaFKDowody.FkDowPozRow)dss.FkDowPoz.Rows[i];

                if (fkPoz.IsSySchematuNull()) return false;

                // Object data is passed when the row has an object register or a counterparty, or
                // when the register defines objects of its own.
                bool czyObiektyDowodu = !fkPoz.IsSySlowXNagObEwNull() || !fkPoz.IsSySlowKthOsobyNull() ||
                    FKRejestryObEw.CzySaObiektyFrmFKObiektyDowodu(nag.OkresO,nag.SyRejestru);

                // Currency handling follows the report's currency, not the register's; any value
                // other than PLN, including null, turns it on.
                bool czyDok_WalZP_WalDK = kasaRaportyObroty.syWaluty != "PLN";

                FKSchematyWykaz sch = FKSchematyWykaz.DajObiekt(okresO.okresO, fkPoz.SySchematu);
                Generator generator = new Generator(fkPoz.SySchematu, upr);
                // PLN rows use today's date with the row's rate; other currencies use the rate
                // date from the document header, and the rate is given for both sides.
                VDaneWalutowe vdaneWal = new VDaneWalutowe(kasaRaportyObroty.syWaluty, kasaRaportyObroty.syWaluty == "PLN" ? DateTime.Today : fkPoz.DataKursu, (decimal?)fkPoz.KursWaluty,
                1, kasaRaportyObroty.syWaluty, (decimal?)fkPoz.KursWaluty, 1);


                // Base data for the scheme holds one analytic row when the posting row has a
                // counterparty, and none otherwise.
                DSWykonanieSchematow podstDane = new DSWykonanieSchematow();

                if(!fkPoz.IsSySlowKthOsobyNull())
                {
                    string sySlowa = fkPoz.SySlowKthOsoby;
                    string analityka = fkPoz.SyAnal;
                    podstDane.Analityki.AddAnalitykiRow(sySlowa, "", analityka, "");
                }

                // Checked after the generator and base data are built, and before anything is
                // generated for this row.
                if (sch == null)
                {
                    System.Windows.Forms.MessageBox.Show("Brak schematu dekretacji dla " + fkPoz.NrDokumentu + Environment.NewLine + "Pozycja nie została zadekretowana!", "Uwaga", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return false;
                }
                // The generator writes postings into dsdowodu, so every row adds to the same
                // voucher. Amounts are the PLN value and the currency value, with the currency
                // value passed twice.
                generator.GeneratorBezOkna(
                    dsdowodu, podstDane, sch, czyObiektyDowodu, czyDok_WalZP_WalDK, fkPoz.TrescPozycji, 0, fkPoz.IsNrParyNull() ? "" : fkPoz.NrPary, new DateTime(1, 1, 1),
                    vdaneWal, fkPoz.NrDokumentu, fkPoz.DataWystawienia, fkPoz.DataWystawienia, true, 'R', fkPoz.WartoscWalutyPLN, (decimal)fkPoz.WartoscWaluty, (decimal)fkPoz.WartoscWaluty);
                // Errors and notes are gathered from all rows and shown after the loop, not after
                // each row.
                bledy.AddRange(generator.BledyWykonaniaSchematu);
                uwagi.AddRange(generator.UwagiWykonaniaSchematu);
            }
            //Zbieranie uwag i błędów
            if (bledy.Count > 0)
            {
                // Repeated messages are shown once because of Distinct; errors are only reported
                // and do not stop saving.
                System.Windows.Forms.MessageBox.Show("Wystąpiły błędy przy dekretacji: " + Environment.NewLine + string.Join(Environment.NewLine, bledy.Distinct()),
                    "Błędy dekretacji", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            if (uwagi.Count > 0)
            {
                System.Windows.Forms.MessageBox.Show("Wystąpiły uwagi przy dekretacji: " + Environment.NewLine + string.Join(Environment.NewLine, uwagi.Distinct()),
                    "Uwagi przy dekretacji", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }


            // Save controller for the voucher; it is used only if postings exist.
            CntrlObslugaDowodow cntrl = new CntrlObslugaDowodow(upr);
            // With no postings generated nothing is saved and false is returned.
            if (dsdowodu.FKDekrety.Rows.Count > 0)
            {
                // Sums both sides over all postings to decide the voucher status and set the
                // header turnover.
                Decimal sumaWn = 0, sumaMa = 0;
                foreach (DSFKObslugaDowodu.FKDekretyRow dekretyRow in dsdowodu.FKDekrety.Rows)
                {
                    sumaWn += dekretyRow.DekretKwotaWN;
                    sumaMa += dekretyRow.DekretKwotaMA;
                    // The key is cleared before saving.
                    dekretyRow.FKDekretKlucz = "";
                    //akutalizacja obrotów TPK
                    FKOkresySprawozdawcze fkOkres = FKOkresySprawozdawcze.DajObiekt(dekretyRow.OkresO, dekretyRow.Rok, dekretyRow.Mies);
                    // Each side updates the current turnover of its own account for the posting's
                    // period; a side with no account is skipped.
                    if (!dekretyRow.IsKontoWNNull())
                    {
                        XTPKOpis tpkWN = XTPKOpis.DajObiekt(dekretyRow.OkresO, dekretyRow.KontoWN);
                        ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(fkOkres, tpkWN, dekretyRow.DekretKwotaWN, "WN");
                    }
                    if (!dekretyRow.IsKontoMANull())
                    {
                        XTPKOpis tpkMA = XTPKOpis.DajObiekt(dekretyRow.OkresO, dekretyRow.KontoMA);
                        ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(fkOkres, tpkMA, dekretyRow.DekretKwotaMA, "MA");
                    }


                }
                // Balanced postings give status "BZ", others "N". For example, Wn 450 and Ma 450
                // give "BZ".
                if (sumaWn == sumaMa)
                {
                    dsdowodu.FKDowNag[0].DowodStatus = "BZ";
                }
                else
                {
                    dsdowodu.FKDowNag[0].DowodStatus = "N";
                }
                dsdowodu.FKDowNag[0].DowodObWN = sumaWn;
                dsdowodu.FKDowNag[0].DowodObMA = sumaMa;
            
                try
                {
                    // If the save throws, the turnover updates already made are reversed below
                    // with negated amounts.
                    cntrl.ZapiszDowod(dsdowodu, true, null, null);
                }
                catch (Exception)
                {
                    // Repeats the update loop with each amount negated, so every account update
                    // made above is cancelled by an equal opposite one.
                    foreach (DSFKObslugaDowodu.FKDekretyRow dekretyRow in dsdowodu.FKDekrety.Rows)
                    {
                        FKOkresySprawozdawcze fkOkres = FKOkresySprawozdawcze.DajObiekt(dekretyRow.OkresO, dekretyRow.Rok, dekretyRow.Mies);
                        if (!dekretyRow.IsKontoWNNull())
                        {
                            XTPKOpis tpkWN = XTPKOpis.DajObiekt(dekretyRow.OkresO, dekretyRow.KontoWN);
                            ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(fkOkres, tpkWN, -dekretyRow.DekretKwotaWN, "WN");
                        }
                        if (!dekretyRow.IsKontoMANull())
                        {
                            XTPKOpis tpkMA = XTPKOpis.DajObiekt(dekretyRow.OkresO, dekretyRow.KontoMA);
                            ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(fkOkres, tpkMA, -dekretyRow.DekretKwotaMA, "MA");
                        }
                    }
                    // A failed save returns false, so Dekretuj does not mark the report as posted.
                    return false;
                }
            }
            // False when no scheme produced any posting.
            return dsdowodu.FKDekrety.Rows.Count > 0;
        }

        /// <summary>
        /// Wypełnia DataSet danymi dla wprowadzania dokumentów RK. Wczytuje dane za pomocą statycznych funkcji odpowiednich klas.
        /// </summary>
        /// <param name="ds">DataSet wypełniany danymi</param>
        public void DajDaneWprowadzanie(DSObslugaKas ds)
        {
            // Clears the grid's positions before reloading, so rows from a previous report do not
            // stay.
            ds.KASADokumentyPozycje.Clear();
            KASADokumentyPozycje.DajWszystkoGridWprowadzanie(okresO.okresO, kasaRaportyObroty.syRejestru, kasaRaportyObroty.nrKolejnyRK.Value, ds);
        }
        public void DokumentDopisz(IWin32Window oknoRodzica)
        {
            // The false flag and null entity open the form for a new document; DokumentModyfikuj
            // passes true and the entity.
            FrmDokumentWprowadzanie frmDodawania = new FrmDokumentWprowadzanie(upr, this, false, null);
            frmDodawania.ShowDialog(oknoRodzica);
        }
        /// <summary>
        /// Procedura wywoływana w celu modyfikacji obiektu raportu kasowego - wymaga wcześniejszego odnalezienia encji KASADokumentyNaglowki
        /// </summary>
        /// <param name="ent">Encja typu KASADokumentyNaglowki</param>
        public KASADokumentyNaglowki DokumentModyfikuj(KASADokumentyNaglowki ent, IWin32Window oknoRodzica)
        {
            // Changes made in the form are visible through the same reference that is returned.
            FrmDokumentWprowadzanie formaEdycji = new FrmDokumentWprowadzanie(upr, this, true, ent);
            formaEdycji.ShowDialog(oknoRodzica);
            //nastąpi przekazanie zmienionej encji bo klasy są referencyjne
            return ent;
        }
        /// <summary>
        /// Procedura wywoływana w celu usunięcia obiektu - wymaga wcześniejszego odnalezienia encji DataRow
        /// </summary>
        /// <param name="ent">Encja typu KASADokumentyNaglowki</param>
        public bool DokumentUsun(KASADokumentyNaglowki ent)
        {
            // Deletes the document and updates the report turnover inside one transaction. After
            // the commit it renumbers nothing else but recomputes the last used document number.
            // It returns false when anything inside the transaction throws.
            DostepBd dstp = upr.DajDostepBd();
            dstp.OtworzPolaczenie();
            dstp.OtworzTransakcje();
            try
            {
                // The document's amounts are subtracted from the in-memory report turnover, which
                // Modyfikuj then saves. The document counts are not changed here.
                kasaRaportyObroty.obrotyWn = kasaRaportyObroty.obrotyWn - ent.kwotaWn.Value;
                kasaRaportyObroty.obrotyMa = kasaRaportyObroty.obrotyMa - ent.kwotaMa.Value;
                // Deletes the entity before saving the report, and both steps sit inside the same
                // transaction bracket.
                ent.Usun();
                kasaRaportyObroty.Modyfikuj();
                DataSet ds = new DataSet();
                KASADokumentyNaglowki.DajDokumentyRaportu(okresO.okresO, SyRejestru, kasaRaportyObroty.nrKolejnyRK.Value, ds);
                // Headers left after deletion are renumbered 1, 2, 3… in the order returned. For
                // example, positions 1, 2 and 4 become 1, 2 and 3.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    KASADokumentyNaglowki dokNag = KASADokumentyNaglowki.DataRow2KASADokumentyNaglowki(ds.Tables[0].Rows[i]);
                    int lpPozFrm = dokNag.lpPozycjiRaportu.Value;
                    dokNag.lpPozycjiRaportu = i + 1;
                    // The old number is passed so the stored row can be found under the key it had
                    // before renumbering.
                    dokNag.ModyfikujLpPozycjiRK(lpPozFrm);
                }
                dstp.ZamknijTransakcje(true);
                dstp.ZamknijPolaczenie();
            }
            catch
            {
                dstp.ZamknijTransakcje(false);
                dstp.ZamknijPolaczenie();
                return false;
            }
            // The last-number update runs after the commit, outside the transaction; an exception
            // from here propagates to the caller.
            KASARodzajeDok rodzDok = KASARodzajeDok.DajObiekt(okresO.okresO, ent.syRejestru, ent.syRodzDokumentu);
            // Document kinds with their own numbering keep the last number on the kind itself. The
            // others share the register-wide KP/KW counters in the register parameters.
            if (rodzDok.numeracjaWlasna.Value)
            {
                int nrOstatDok = KASADokumentyNaglowki.DajOstatniNrDokumentu(okresO.okresO, SyRejestru, ent.syRodzDokumentu, rodzDok.nrOstatniDokumentu.Value);
                rodzDok.nrOstatniDokumentu = nrOstatDok;
                rodzDok.Modyfikuj();
            }
            else
            {
                KASAParametry kp = KASAParametry.DajObiekt(okresO.okresO, SyRejestru);
                int nrDok;
                // 'P' picks the KP counter as the starting value, and any other value picks KW.
                if (ent.dzialanie == 'P') nrDok = kp.nrOstatniKP.Value;
                else nrDok = kp.nrOstatniKW.Value;
                int nrOstatDok = KASADokumentyNaglowki.DajOstatniNrDokumentuWspolnaNumeracja(okresO.okresO, SyRejestru, ent.dzialanie.Value, nrDok);
                // The recomputed number goes to KP or KW depending on the document kind's
                // direction.
                if (rodzDok.dzialanie.Value == 'P') kp.nrOstatniKP = nrOstatDok;
                else kp.nrOstatniKW = nrOstatDok;
                kp.Modyfikuj();
            }


            return true;
        }
        /// <summary>
        /// Procedura przkazuje zawartość tabeli KasaRodzajeDok
        /// </summary>
        /// <param name="ds"></param>
        public void DajSyRodzDok(DSObslugaKas ds)
        {
            // Loads the document kinds of SyRejestru after clearing the table, so a register
            // change leaves no stale kinds behind.
            ds.KASARodzajeDok.Clear();
            KASARodzajeDok.DajWszystko(okresO.okresO, SyRejestru, ds);
        }
        /// <summary>
        /// Procedura przekazuje tabelę analitykę, filtrując po wskazanym symbolu słownika
        /// </summary>
        /// <param name="pSySlow">Symbol słownika analityk do filtrowania</param>
        /// <param name="ds">DataSet by wypełnić treścią tabeli Analityka</param>
        public void DajSySyAnalObEw(string pSySlow, DSObslugaKas ds)
        {
            ds.Analityka.Clear();
            XSlAnal.DajWszystkoSymbolNazwaFrmDokumenty(okresO.okresO, pSySlow, ds);
        }
        /// <summary>
        /// Procedura przekazuje wszystkie wiersze tabeli tylko dla tabeli XSlKth i XKOP
        /// </summary>
        /// <param name="ds">DataSet wypełniany danymi z tabeli XNagObEw</param>
        public void DajXNagObEw(DSObslugaKas ds)
        {
            ds.XNagObEw.Clear();
            // Adds a placeholder row with "BRAK" before loading; because "BRAK" is kept by the
            // filter below, the placeholder stays in the list.
            ds.XNagObEw.AddXNagObEwRow("", "", "", 0, "", "", "", "", 0, 0, false, "", "", "", "", false, false, "BRAK", "", false, false, "", DateTime.Today, "", "", DateTime.Today);
            // Loads every object-register header into the same table; only some types survive the
            // filter.
            XNagObEw.DajWszystkoSingleTable(ds);
            //usuwanie wierszy nie typy KH lub KOP
            for (int i = ds.XNagObEw.Rows.Count - 1; i >= 0; i--)
            {
                string nzWyd = ds.XNagObEw.Rows[i]["Tabela"].ToString().ToUpper();
                // Table names are compared in upper case, so XKOP, XSLKTH and BRAK are kept in any
                // letter case.
                if (nzWyd != "XKOP" && nzWyd != "XSLKTH" && nzWyd != "BRAK")
                {
                    // Iterating from the last row keeps the indexes still to be visited unaffected
                    // by deletions.
                    ds.XNagObEw.Rows[i].Delete();
                }
            }
        }
        /// <summary>
        /// Procedura pobiera kontrahentów XSlKth dla wskazanego symbolu słownika
        /// </summary>
        /// <param name="ds">DataSet, w który będą wstawiane wiersze z kontrahentami</param>
        public void DajKontrah(string pSySlow, DSObslugaKas ds)
        {
            ds.XSlKth.Clear();
            // Loads the counterparties of one dictionary only, passing it as a one-element array.
            XSlKth.DajWszystkoDlaSySlows(ds, new string[] { pSySlow });
        }
        /// <summary>
        /// Procedura przekazuje dostępne dla podanego parametru obiekty XKOP jako kasy, rachunki bankowe, etc
        /// </summary>
        /// <param name="pSySlow">symbol typu obiektu</param>
        /// <param name="ds">DataSet pobierający zawartość tablicy</param>
        public void DajXKOP(string pSySlow, DSObslugaKas ds)
        {
            ds.XKOP.Clear();
            // Loads the objects of the given type, then removes those whose status starts with A
            // in either letter case.
            XKOP.DajWszystko(ds, pSySlow);
            //Filtruj statusy z wyłączeniem A
            for (int i = ds.XKOP.Rows.Count - 1; i >= 0; i--)
            {
                // Only the first character of Status is checked, so any status starting with "a"
                // or "A" is dropped.
                if (ds.XKOP[i].Status.Substring(0, 1).ToUpper() == "A")
                {
                    ds.XKOP.RemoveXKOPRow(ds.XKOP[i]);
                }
            }
        }
        /// <summary>
        /// Procedura przekazuje treści dekretów z grupy operacji bankowych
        /// </summary>
        /// <param name="ds">DataSet do wypełnienia zawartością tabeli FKTresciDekrety</param>
        public void DajTresci(DSObslugaKas ds)
        {
            ds.FKTresciDekrety.Clear();
            // Adds a row of empty values before the loaded texts, so it is the first entry in the
            // table.
            ds.FKTresciDekrety.AddFKTresciDekretyRow("", "", "", false, false, "", DateTime.Today, "", DateTime.Today);
            FKTresciDekrety.DajWszystkoGrupaTresci(ds, "B");            //'B' - to operacje bankowe
        }
        public void DajFkRozrachTran(DSObslugaKas ds)
        {
            ds.FKRozrachTran.Clear();
            // Same pattern as DajTresci: an empty row first, then the transactions loaded with
            // false as the payment flag.
            ds.FKRozrachTran.AddFKRozrachTranRow((short)okresO.okresO, "", "", "", false, 0, false, "", DateTime.Today, "", DateTime.Today);
            FKRozrachTran.DajWszystkoCzyZaplata(okresO.okresO, false, ds);
        }
        /// <summary>
        /// Funkcja zwraca wartości elementów wchodzących w skład pomnięcia Razem formularza wprowadzania obrotów dziennych
        /// </summary>
        /// <returns>Kwota w PLN</returns>
        public decimal DajRazemRaport()
        {
            // Adds to the opening balance the signed sum of all positions of the report. For
            // example, opening Wn 1000, Ma 0 and positions Wn 150 and Ma 30 give 1000 - 0 + 120 =
            // 1120.
            decimal razem = 0;
            //pobranie pozycji bieżącego dokumentu
            DataSet ds = new DataSet();
            KASADokumentyPozycje.DajWszystkoOkresoSyRejestruNrKolejnyRaportu(okresO.okresO, SyRejestru, kasaRaportyObroty.nrKolejnyRK.Value, ds);
            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
            {
                KASADokumentyPozycje dokPoz = KASADokumentyPozycje.DataRow2KASADokumentyPozycje(ds.Tables[0].Rows[j]);
                // Each position adds its Wn and subtracts its Ma.
                razem += dokPoz.kwotaWn.Value - dokPoz.kwotaMa.Value;
            }
            return kasaRaportyObroty.stanPoczWn.Value - kasaRaportyObroty.stanPoczMa.Value + razem;
        }
        /// <summary>
        /// Procedura zlicza obroty i ilości pozycji raportu kasowego dla każdej analityki raportu
        /// </summary>
        public void ZliczObrotyKasy()
        {
            // Positions and headers are loaded once and matched in memory, then the totals are
            // rebuilt for every report row of the current number.
            DSObslugaKas ds = new DSObslugaKas();
            KASADokumentyPozycje.DajWszystkoOkresoSyRejestruNrKolejnyRaportu(okresO.okresO, SyRejestru, kasaRaportyObroty.nrKolejnyRK.Value, ds);
            KASADokumentyNaglowki.DajDokumentyRaportu(okresO.okresO, SyRejestru, kasaRaportyObroty.nrKolejnyRK.Value, ds);
            // Reads one row per analytic of this report number; each is recalculated from its own
            // headers.
            foreach (DataRow dr in KASARaportyObroty.DajObiekty(okresO.okresO, SyRejestru, kasaRaportyObroty.nrKolejnyRK.Value).Rows)
            {
                // The shared report is overwritten on each pass, so after the loop it holds the
                // last row processed, not necessarily the one held before the call.
                kasaRaportyObroty = KASARaportyObroty.DataRow2KASARaportyObroty(dr);
                kasaRaportyObroty.obrotyWn = 0;
                kasaRaportyObroty.obrotyMa = 0;
                kasaRaportyObroty.iloscPozWn = 0;
                kasaRaportyObroty.iloscPozMa = 0;
                for (int i = 0; i < ds.KASADokumentyNaglowki.Rows.Count; i++)
                {
                    // A header belongs to this row when its object analytic equals the row's;
                    // other headers are skipped.
                    if (ds.KASADokumentyNaglowki[i].SyAnalObEw == kasaRaportyObroty.syAnalObEw)
                    {
                        for (int j = 0; j < ds.KASADokumentyPozycje.Rows.Count; j++)
                        {
                            // Positions are matched to headers only by lpPozycjiRaportu.
                            if (ds.KASADokumentyPozycje[j].LpPozycjiRaportu == ds.KASADokumentyNaglowki[i].LpPozycjiRaportu)
                            {
                                kasaRaportyObroty.obrotyWn += ds.KASADokumentyPozycje[j].KwotaWn;
                                kasaRaportyObroty.obrotyMa += ds.KASADokumentyPozycje[j].KwotaMa;
                            }
                        }
                        // Counting uses the header's direction: "P" counts on the Wn side and any
                        // other value on the Ma side, unlike Zamknij, which counts by amount.
                        if (ds.KASADokumentyNaglowki[i].Dzialanie == "P")
                        {
                            kasaRaportyObroty.iloscPozWn += 1;
                        }
                        else
                        {
                            kasaRaportyObroty.iloscPozMa += 1;
                        }
                    }
                }
                // Saves each row's rebuilt turnover and counts as soon as it is computed.
                kasaRaportyObroty.Modyfikuj();
            }
        }
        /// <summary>
        /// Procedura przekazuje do DataSeta pozycje wskazanego dokumentu raportu kasowego
        /// </summary>
        /// <param name="pLpPozycjiRaportu">Kolejny numer pozycji raportu kasowego</param>
        /// <param name="ds">DataSet wypełniany pozycjami dokumentu</param>
        public void DajPozycjeDoGrida(int pLpPozycjiRaportu, DSObslugaKas ds)
        {
            // Adds the positions of one document, selected by lpPozycjiRaportu, to the given
            // DataSet without clearing it first.
            KASADokumentyPozycje.DajWszystkoGrid(okresO.okresO, SyRejestru, kasaRaportyObroty.nrKolejnyRK.Value, pLpPozycjiRaportu, ds);
        }
        /// <summary>
        /// Procedura służąca do wybierania dokumentów do rozliczenia się w kasie
        /// </summary>
        /// <param name="dane">Dane z wiersza DataViewa filtrowanego na podstawie wybranego w tabeli form symbolu typu dokumentu i wartości tabeli</param>
        /// <param name="pSySlow">przekazanie symbolu słownika</param>
        /// <param name="pSyKth">przekazanie symbolu Id kontrahenta</param>
        /// <param name="oknoRodzica">okno klasy formy wprowadzania dokumentów (rodzica)</param>
        /// <returns></returns>
        public DataTable WybierzDokumenty(DSObslugaKas.PozycjeRow dane, string pSySlow, string pSyKth, IWin32Window oknoRodzica)
        {
            // Passes the report's currency, the period and the settlement document symbol of the
            // selected row to the shared selection dialog, along with fixed options, and returns
            // the table it produces.
            return CntrlWyborDokumentow.WybierzDokumenty(kasaRaportyObroty.syWaluty, okresO.okresO, dane.SyDokRozrach, pSySlow, pSyKth, oknoRodzica, "Wybór dokumentów do raportu kasowego", false, true, null, "", "", "", "", 0, 0, true, null, "", false);
        }
        /// <summary>
        /// Procedura wykorzystywana do dostosowania dodawanego do dokumentu FK rejestru danych do zapisu obrotów dziennych o wymaganą linkę do analityki
        /// </summary>
        /// <param name="pSyAnalObEw">Parametr symbol analityki</param>
        public void ZmienDopiszKasaRaportyObroty(string pSyAnalObEw)
        {
            // Looks for a report row with the same keys but the given analytic.
            KASARaportyObroty kasaRaporty = KASARaportyObroty.DajObiekt(kasaRaportyObroty.okresO, kasaRaportyObroty.syRejestru, kasaRaportyObroty.nrKolejnyRK, kasaRaportyObroty.sySlowObEw, pSyAnalObEw);
            if (kasaRaporty == null)
            {
                // If none exists, the shared report object itself is turned into a new row:
                // balances and counts are zeroed, the opening date is set to today, the analytic
                // is changed, and the row is inserted with Dopisz.
                kasaRaportyObroty.stanPoczMa = 0;
                kasaRaportyObroty.stanPoczWn = 0;
                kasaRaportyObroty.dataOtwarcia = DateTime.Today;
                kasaRaportyObroty.iloscPozMa = 0;
                kasaRaportyObroty.iloscPozWn = 0;
                kasaRaportyObroty.obrotyMa = 0;
                kasaRaportyObroty.obrotyWn = 0;
                kasaRaportyObroty.syAnalObEw = pSyAnalObEw;
                kasaRaportyObroty.Dopisz();
            }
            else
            {
                // Otherwise the existing row becomes the shared report, and the previous object is
                // dropped unchanged.
                kasaRaportyObroty = kasaRaporty;
            }
        }

        public void DlaFakturyPobierzDane(string pSyRodzDokum, string pSySlow, string pSyKth, DataTable dtFaktPoz)
        {
            // Prepares the controller to add documents from sales invoices. It fills the register,
            // report and invoice fields that the forms read afterwards.
            modulFaktura = true;
            // The register is taken from the document kind, so the kind symbol must be known in
            // the current period.
            KASARodzajeDok kasaRodzDok = KASARodzajeDok.DajObiekt(okresO.okresO, pSyRodzDokum);
            SyRejestru = kasaRodzDok.syRejestru;
            // Works on the highest report of that register, whether open or closed.
            kasaRaportyObroty = KASARaportyObroty.DajMaxRaport(okresO.okresO, SyRejestru);
            fakturaSyRodzDokum = pSyRodzDokum;
            fakturaSySlow = pSySlow;
            fakturaSyKth = pSyKth;
            fakturaPozycje = dtFaktPoz;
        }

    }
}
