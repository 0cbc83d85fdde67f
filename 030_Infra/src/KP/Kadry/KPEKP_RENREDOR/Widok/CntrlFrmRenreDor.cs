/*
 * Drives a window that shows and edits one employee's monthly work schedule for a chosen contract.
 * The rows live in the view's DSHarmonogramy.KPHarmCzP table. OtwarcieOknaDoEdycji creates the
 * view, so it must run before any other method that uses widok. After that, the view calls the
 * public handlers here for person, month and contract changes, row selection, cell edits, edit
 * mode, save, cancel, restore from calendar, cycle generation, opening a month and print data.
 * Loading picks a contract proposal for the person and month, puts it in the view and reloads the
 * rows and indicators. Edits change only the in-memory rows until ZapisZmianEdycji writes the
 * modified ones back through CntrlHarmonogramy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Infra.GarmeTor;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Wspolne.Logika;
using System.Windows.Forms;
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.Bezpieczenstwo;
using Infra.KP.Wspolne.Model;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.OkresyObrachunkowe.Dziedzinowa;
using Infra.KP.Slowniki;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    /// <summary>
    /// Plugs into the per-person window framework through the base class: it overrides the
    /// identifier and menu text and the hook called when the selected person's data must be loaded.
    /// </summary>
    public class CntrlFrmRenreDor : CtrlOknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Both constants are public so the identifier and menu text can be read without an
        /// instance; the overriding properties below just return them.
        /// </summary>
        public const string idElementKolekcji = "KPEKP_RENREDOR";
        public const string opismenuElementKolekcji = "Harmonogramy";

        public override string IDElementKolekcji
        {
            get { return idElementKolekcji; }
        }
        public override string OPISMENUElementKolekcji
        {
            get { return opismenuElementKolekcji; }
        }

        /// <summary>
        /// Permissions handed to every CntrlHarmonogramy and CntrlKPWspolne created in this class;
        /// none of those helpers is kept between calls.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Startup conditions: RokMiesiac is the fallback month whenever the view has none,
        /// GrupaUmow fixes the contract group, and NrKalendarza chooses which message is shown when
        /// a month has no schedule.
        /// </summary>
        private WarunkiAkcjiGrupowej warunki;
        /// <summary>
        /// One reused object: its period and NrEwid are overwritten before each proposal request,
        /// so it holds no state that outlives a call.
        /// </summary>
        private WarunkiPropozycjiUmowy warunkiPropozycjiUmowy;
        FrmRenreDor widok;
        /// <summary>
        /// While true, the month and contract change handlers return without reloading, so the
        /// view's own setters cannot start a second load during
        /// WczytanieDanychWybranejOsobyDataSet.
        /// </summary>
        private bool blokadaZdarzen = false;
        /// <summary>
        /// Date of the last selected row, kept across person changes so the same day can be
        /// reselected for the next person.
        /// </summary>
        private DateTime? ostatnioWybranyDzien;

        /// <summary>
        /// Accepts only the person list whose symbol equals XKPConst.SymbolXNagObEw; any other list
        /// throws ArgumentException before any field is set.
        /// </summary>
        public CntrlFrmRenreDor(ICtrlKontekstowaXKOP kontekst, Uprawnienia upr, WarunkiAkcjiGrupowej warunki)
            : base(kontekst)
        {
            if (kontekst.SymbolXNagObEw != XKPConst.SymbolXNagObEw)
            {
                throw new ArgumentException("Funkcja nie obsługuje wybranego wykazu osób");
            }
            this.upr = upr;
            this.warunki = warunki;
            // The proposal is fixed to labour-law work contracts of the group given in warunki;
            // the empty period set here is replaced at once by the month bounds on the next line.
            warunkiPropozycjiUmowy = new WarunkiPropozycjiUmowy()
            { TypUmowy=StrukturyDanychKP.TypUmowyEnum.PrawaPracyOPrace,
              TypUmowyOPrace = warunki.GrupaUmow,
              PrzedzialCzasu = new PrzedzialCzasu() };
            UstawPrzedzialCzasuPropozycjiUmowy(warunki.RokMiesiac);
        }

        /// <summary>
        /// Gives the view its start values: the month from warunki, the company's accounting period
        /// as the range for contract choice, and the contract group.
        /// </summary>
        public void InicjalizujWidok()
        {
            widok.WybranyRokMiesiac = warunki.RokMiesiac;
            XOkresy okres = CntrlXOkresy.okresFirmy;
            widok.OkresWyboruUmow = new PrzedzialCzasu(okres.dataOd, okres.dataDo);
            widok.TypUmowyOPRaceWyboruUmow = warunki.GrupaUmow;
        }

        /// <summary>
        /// Runs when another person is selected. It remembers the selected day, leaves edit mode,
        /// shows the person and month, then loads a proposed contract and its rows. It always
        /// returns true.
        /// </summary>
        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            blokadaZdarzen = true;
            try
            {
            // Read before UstawOsobe, because the rows still belong to the previous person at this
            // point.
            DSHarmonogramy.KPHarmCzPRow wybrany = widok.WybranyWierszHarmonogramu;
            if (wybrany != null)
            {
                ostatnioWybranyDzien = wybrany.DataDD;
            }
            widok.TrybEdycji = false;
            widok.UstawOsobe();
            widok.WybranyRokMiesiac = warunki.RokMiesiac;
            // WidokUstawUmowe refreshes the rows only when the contract changes; when it returns
            // false the proposal equals the current contract, so the rows are reloaded here
            // instead.
            if (!WidokUstawUmowe(DajPropozycjeUmowy()))
            {
                WidokOdswiezDaneHarmonogramu();
            }
            if (ostatnioWybranyDzien.HasValue)
            {
                // Reselects the remembered day in the newly loaded rows, so moving between people
                // keeps the cursor on the same date.
                widok.WybierzWiersz(ostatnioWybranyDzien.Value);
            }
            }
            finally
            {
                // Cleared also when an exception is thrown above.
                blokadaZdarzen = false;
            }
            return true;
        }

        /// <summary>
        /// The new month can call for a different contract, so a proposal is requested again; the
        /// rows are reloaded either by WidokUstawUmowe or, when the contract stays, explicitly.
        /// </summary>
        public void ZmianaRokMiesiac()
        {
            if (!blokadaZdarzen)
            {
                if (!WidokUstawUmowe(DajPropozycjeUmowy()))
                {
                    WidokOdswiezDaneHarmonogramu();
                }
            }
        }

        /// <summary>
        /// The contract the user picked is already in widok.WybranaUmowa, so only the rows need
        /// reloading.
        /// </summary>
        public void ZmianaUmowy()
        {
            if (!blokadaZdarzen)
            {
                WidokOdswiezDaneHarmonogramu();
            }
        }

        /// <summary>
        /// On selection the row's day kind is recalculated and the day-kind editor is enabled or
        /// disabled; outside edit mode nothing happens.
        /// </summary>
        public void WyborWierszaHarmonogramu()
        {
            UstalRodzajDniaIMozliwoscEdycji();
        }

        /// <summary>
        /// A change of nominal hours can change the day kind, the row's end time and the month
        /// totals, so all three are recalculated in this order.
        /// </summary>
        public void EdycjaGodzNomin()
        {
            UstalRodzajDniaIMozliwoscEdycji();
            WidokUstawAktualnaGodzZakoncz();
            WidokOdswiezWskaznikiHarmonogramu();
        }

        /// <summary>
        /// Takes the three shift start times from calendar NrKal for the row's date. Shift "1", "2"
        /// or "3" copies the matching start into PlanRozpPracy; any other value leaves the start
        /// unchanged. Example: switching a row to "2" sets its start to start2. The end time is
        /// then recalculated.
        /// </summary>
        public void EdycjaPlanNrZmiany()
        {
            DSHarmonogramy.KPHarmCzPRow wiersz = widok.WybranyWierszHarmonogramu;
            DateTime start1, start2, start3;
            KPKalenNorOkres.DajGodzinyZmian((int)wiersz.NrKal, wiersz.DataDD, out start1, out start2, out start3);
            if (wiersz.PlanNrZmiany == "1")
            {
                wiersz.PlanRozpPracy = start1;
            }
            else if (wiersz.PlanNrZmiany == "2")
            {
                wiersz.PlanRozpPracy = start2;
            }
            else if (wiersz.PlanNrZmiany == "3")
            {
                wiersz.PlanRozpPracy = start3;
            }
            WidokUstawAktualnaGodzZakoncz();
        }

        /// <summary>
        /// Only the end time depends on the start hour, so only that is recalculated.
        /// </summary>
        public void EdycjaPlanRozpPracy()
        {
            WidokUstawAktualnaGodzZakoncz();
        }

        /// <summary>
        /// The break length changes only the computed end time.
        /// </summary>
        public void EdycjaPlanGodzPrzerwy()
        {
            WidokUstawAktualnaGodzZakoncz();
        }

        /// <summary>
        /// Entering Modyfikuj turns on editing and at once recalculates the selected row's day kind
        /// and editor state; OdczytZapis turns editing off; any other mode is ignored.
        /// </summary>
        public void ZmianaTrybuPracy(TrybPracyDopiszModyfikujEnum trybPracy)
        {
            switch (trybPracy)
            {
                case TrybPracyDopiszModyfikujEnum.Modyfikuj:
                    widok.TrybEdycji = true;
                    UstalRodzajDniaIMozliwoscEdycji();
                    break;
                case TrybPracyDopiszModyfikujEnum.OdczytZapis:
                    widok.TrybEdycji = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Saves edits only when every row has a start hour; otherwise an error is shown, nothing
        /// is written and edit mode stays on. Only rows whose values differ from the stored ones
        /// are sent, and the view then leaves edit mode and reloads.
        /// </summary>
        public void ZapisZmianEdycji()
        {
            if (!WidokKontrolaWypelnieniaGodzRozp())
            {
                return;
            }
            CntrlHarmonogramy ctrlHarmonogramy = new CntrlHarmonogramy(upr);
            // Lazy query, evaluated in the loop below; it picks only rows whose RowState is
            // Modified, so added or untouched rows are not considered.
            var zmienione = widok.DSHarmonogramy.KPHarmCzP.Cast<DSHarmonogramy.KPHarmCzPRow>().Where(row => row.RowState == DataRowState.Modified);
            var wiersze_modyfikowane = new List<Dziedzinowa.KPHarmCzP>();

            foreach (DSHarmonogramy.KPHarmCzPRow wiersz in zmienione)
            {
                // Fetches the stored row for the same employee, contract and date, so each edited
                // row can be compared with storage.
                KPHarmCzP harmonogram = ctrlHarmonogramy.DajWierszHarmonogramu(wiersz.NrEwid, wiersz.TypUmowy, wiersz.NrUmowy, wiersz.DataDD);
                // A row that was edited and then set back to its stored values is skipped. The
                // start hour counts as equal when both are null or both are set and equal. Only
                // the first character of PlanNrZmiany is compared and stored.
                if (harmonogram.godzNomin == wiersz.GodzNomin &&
                    harmonogram.rodzajDnia == wiersz.RodzajDnia &&
                    harmonogram.planNrZmiany == wiersz.PlanNrZmiany[0] &&
                    harmonogram.planGodzPrzerwy == wiersz.PlanGodzPrzerwy &&
                    ((harmonogram.planRozpPracy == null && wiersz.IsPlanRozpPracyNull()) ||
                        (harmonogram.planRozpPracy != null && !wiersz.IsPlanRozpPracyNull() && harmonogram.planRozpPracy == wiersz.PlanRozpPracy)))
                {
                    continue;
                }
                harmonogram.godzNomin = wiersz.GodzNomin;
                harmonogram.rodzajDnia = wiersz.RodzajDnia;
                harmonogram.planNrZmiany = wiersz.PlanNrZmiany[0];
                harmonogram.planGodzPrzerwy = wiersz.PlanGodzPrzerwy;
                // Every row written by this method gets typZapisu '0'.
                harmonogram.typZapisu = '0';
                if (!wiersz.IsPlanRozpPracyNull())
                {
                    harmonogram.planRozpPracy = wiersz.PlanRozpPracy;
                }
                else
                {
                    harmonogram.planRozpPracy = null;
                }
                wiersze_modyfikowane.Add(harmonogram);
            }

            // Called even when the list is empty.
            ctrlHarmonogramy.ZapiszZmianyHarmonogramu(wiersze_modyfikowane.ToArray(), true, true);
            widok.TrybEdycji = false;
            // The reload replaces the in-memory rows with stored ones, which also clears their
            // Modified state.
            WidokOdswiezDaneHarmonogramu();
        }

        /// <summary>
        /// Edits exist only in the dataset, so reloading the rows discards them.
        /// </summary>
        public void AnulowanieEdycji()
        {
            widok.TrybEdycji = false;
            WidokOdswiezDaneHarmonogramu();
        }

        /// <summary>
        /// Resets every row to the calendar. The question returns null on cancel, and then nothing
        /// changes. Nominal hours, day kind and absence hours are always copied. Start hours are
        /// copied only on "yes" and only when the calendar has a first-shift start.
        /// </summary>
        public void PrzywrocKalendarz()
        {
            CntrlHarmonogramy ctrlHarmonogramy = new CntrlHarmonogramy(upr);
            bool? zPlanRozpPracy = widok.PokazPytanie("Przywracanie harmonogramu z kalendarza", "Zostanie zmieniony układ dni pracy i godzin nominalnych. Czy ustawić takżę godzinę rozpoczęcia pracy zgodnie z kalendarzem?");
            if (zPlanRozpPracy != null)
            {
                foreach (DSHarmonogramy.KPHarmCzPRow row in widok.DSHarmonogramy.KPHarmCzP)
                {
                    // Calendar data for the row's own employee, contract and date, so rows from
                    // one month can come from different calendar entries.
                    var dane = ctrlHarmonogramy.DajDaneZKalendarzaDlaHarmonogramu(row.NrEwid, row.TypUmowy, row.NrUmowy, row.DataDD);
                    var kal_nor_okr = KPKalenNorOkres.DajObiekt((int)dane.NrKalendarza, row.DataDD);
                    if (zPlanRozpPracy != null && zPlanRozpPracy.Value)
                    {
                        if (dane.GRoz1Zm.HasValue)
                        {
                            WymiarCzasuHMS godzNom = WymiarCzasuHMS.FromDecimalHM(dane.GodzNom);
                            if (row.PlanNrZmiany == "1")
                            {
                                row.PlanRozpPracy = dane.GRoz1Zm.Value;
                            }
                            else if (row.PlanNrZmiany == "2")
                            {
                                // Second and third shift starts come from the calendar period
                                // object when one exists for the date; without it the first-shift
                                // start is used.
                                row.PlanRozpPracy = kal_nor_okr!=null? kal_nor_okr.gRoz2Zm : dane.GRoz1Zm.Value;
                            }
                            else if (row.PlanNrZmiany == "3")
                            {
                                row.PlanRozpPracy = kal_nor_okr != null ? kal_nor_okr.gRoz3Zm : dane.GRoz1Zm.Value;
                            }
                        }
                    }
                    row.GodzNomin = dane.GodzNom;
                    row.RodzajDnia = dane.RodzajDnia;
                    row.GodzAbs = dane.GodzAbsencji;
                }
                // End times must be recalculated for all rows, because the start or hours of any
                // of them may have changed.
                WidokUstawGodzZakonczWszystkichWierszy();
                // Updates the selected row's day kind, its end time again and the month totals;
                // the day-kind step acts only in edit mode.
                EdycjaGodzNomin();
                widok.PokazInformacje("Harmonogram pracownika", "Został przywrócony układ dni z kalendarza. Skoryguj układ zmian według potrzeb.");
            }
        }
        
        #region Otwieranie i typowanie u1mów
        
        /// <summary>
        /// Sets the proposal period from the first to the last day of the given month.
        /// </summary>
        void UstawPrzedzialCzasuPropozycjiUmowy(RokMiesiac rokMiesiac)
        {
            warunkiPropozycjiUmowy.PrzedzialCzasu = new PrzedzialCzasu(rokMiesiac.PoczatekMiesiaca, rokMiesiac.KoniecMiesiaca);
        }

        /// <summary>
        /// Uses the view's month, or warunki.RokMiesiac when the view has none, and the shown
        /// person's number. It can return null, and WidokUstawUmowe handles that case.
        /// </summary>
        KrotkieDaneUmowy DajPropozycjeUmowy()
        {
            UstawPrzedzialCzasuPropozycjiUmowy(widok.WybranyRokMiesiac.GetValueOrDefault(warunki.RokMiesiac));
            warunkiPropozycjiUmowy.NrEwid = widok.WybranaOsoba.NrEwid;
            CntrlKPWspolne logikaWspolne = new CntrlKPWspolne(upr);
            return logikaWspolne.DajPropozycjeUmowy(warunkiPropozycjiUmowy);
        }
        #endregion
        
        #region Funkcje widoku

        /// <summary>
        /// Ustawia umowę i odświeża dane. Zwraca true jeżeli umowa w widoku uległa zmianie
        /// </summary>
        /// <param name="daneUmowy"></param>
        /// <returns></returns>
        bool WidokUstawUmowe(KrotkieDaneUmowy daneUmowy)
        {
            // Returns false only when a non-null proposal equals the contract already shown. A
            // null proposal always passes, so the message and refresh run again even if no
            // contract was shown before.
            if (daneUmowy != null && daneUmowy.Equals(widok.WybranaUmowa))
            {
                return false;
            }
            widok.WybranaUmowa = daneUmowy;
            // With no contract, the message depends on whether the person has any work contract at
            // all: if so, none matched the criteria; otherwise the person has none.
            if (daneUmowy == null)
            {
                int nrEwid = widok.WybranaOsoba.NrEwid;
                CntrlHarmonogramy ctrlHarmonogramy = new CntrlHarmonogramy(upr);
                if (KPKUPiC.CzyJestUmowaOPrace(nrEwid))
                {
                    widok.UstawKomunikatBrakUmowKryteria();
                }
                else
                {
                    widok.UstawKomunikatBrakUmow();
                }
            }
            // The rows are always reloaded after a contract change, including the change to no
            // contract.
            WidokOdswiezDaneHarmonogramu();
            return true;
        }

        /// <summary>
        /// Reloads the rows for the shown contract and month and sets the totals, edit permission
        /// and visibility of the open-month button. With no contract, the whole dataset is cleared
        /// and editing and the button are turned off.
        /// </summary>
        void WidokOdswiezDaneHarmonogramu()
        {
            widok.UkryjKomunikatBrakHarmonogramu();

            KrotkieDaneUmowy daneUmowy = widok.WybranaUmowa;
            if (daneUmowy == null)
            {
                widok.DSHarmonogramy.Clear();
                widok.UstawWskazniki(null);
                widok.MozliwaEdycja = false;
                widok.PrzyciskOtworzMcWidoczny = false;
                return;
            }

            int nrEwid = widok.WybranaOsoba.NrEwid;

            CntrlHarmonogramy ctrlHarmonogramy = new CntrlHarmonogramy(upr);
            // The selected date is read before the table is cleared, so it can be reselected after
            // loading.
            DSHarmonogramy.KPHarmCzPRow wyboranyDzien = widok.WybranyWierszHarmonogramu;
            DateTime? doPodswietlenia = wyboranyDzien != null ? (DateTime?)wyboranyDzien.DataDD : null;
            RokMiesiac rokMiesiac = widok.WybranyRokMiesiac.GetValueOrDefault(warunki.RokMiesiac);

            widok.DSHarmonogramy.KPHarmCzP.Clear();
            // Rows are loaded only when this check for the contract, month and calendar number
            // passes; otherwise the table stays empty.
            if (ctrlHarmonogramy.CzyPracownikMaHarmonogramLubPracejeWgKal(daneUmowy.DajIdentyfikator(), rokMiesiac, warunki.NrKalendarza))
            {
                ctrlHarmonogramy.DajHarmonogramDlaUmowyDaty(widok.DSHarmonogramy.KPHarmCzP, daneUmowy.DajIdentyfikator(), rokMiesiac);
                
                WidokOdswiezWskaznikiHarmonogramu();
                widok.MozliwaEdycja = ctrlHarmonogramy.CzyMozliwaEdycjaHarmonogramu(widok.DSHarmonogramy.KPHarmCzP);
                // The open-month button is shown only when the loaded rows form a schedule that is
                // not open.
                widok.PrzyciskOtworzMcWidoczny = !ctrlHarmonogramy.CzyHarmonogramOtwarty(widok.DSHarmonogramy.KPHarmCzP);
                if (doPodswietlenia != null)
                {
                    widok.WybierzWiersz(doPodswietlenia.Value);
                }
            }
            else
            {
                // Totals are still computed, here over the empty table, so old values are not left
                // on screen.
                WidokOdswiezWskaznikiHarmonogramu();
                // When a calendar number was set in the conditions, the month cannot be opened
                // from here, so the button is hidden; without one, it is shown so the month can be
                // opened.
                if (warunki.NrKalendarza != null)
                {
                    widok.PokazKomunikatBrakHarmonogramuIInnyKalendarz(rokMiesiac);
                    widok.PrzyciskOtworzMcWidoczny = false;
                }
                else
                {
                    widok.PokazKomunikatBrakHarmonogramu(rokMiesiac);
                    widok.PrzyciskOtworzMcWidoczny = true;
                }
                widok.MozliwaEdycja = false;
            }
        }
        
        /// <summary>
        /// Recomputes the month totals from the current in-memory rows, so unsaved edits are
        /// included. It expects a shown contract, because it reads its identifier directly.
        /// </summary>
        void WidokOdswiezWskaznikiHarmonogramu()
        {
            KrotkieDaneUmowy daneUmowy = widok.WybranaUmowa;
            CntrlHarmonogramy ctrlHarmonogramy = new CntrlHarmonogramy(upr);
            RokMiesiac rokMiesiac = widok.WybranyRokMiesiac.GetValueOrDefault(warunki.RokMiesiac);
            WskaznikiHarmonogramu wskazniki = ctrlHarmonogramy.DajWskaznikiDlaHarmonogramu(widok.DSHarmonogramy.KPHarmCzP, daneUmowy.DajIdentyfikator(), rokMiesiac);
            widok.UstawWskazniki(wskazniki);
        }

        /// <summary>
        /// Only acts in edit mode with a row selected. It stores the day kind computed from the
        /// row's hours and date, and enables the day-kind editor only for the three free-day kinds.
        /// </summary>
        void UstalRodzajDniaIMozliwoscEdycji()
        {
            CntrlHarmonogramy logika = new CntrlHarmonogramy(upr);
            DSHarmonogramy.KPHarmCzPRow wiersz = widok.WybranyWierszHarmonogramu;
            if (wiersz == null || !widok.TrybEdycji)
            {
                return;
            }
            string ustalonyRodzajDnia = logika.UstalRodzajDniaDlaHarmonogramow(wiersz.GodzNomin, wiersz.DataDD);
            // The computed kind replaces the row's kind unless it is Wolny and the row already has
            // a free kind. Example: a row marked WolnyZaSwieto whose hours are set to zero,
            // computed as Wolny, keeps WolnyZaSwieto; any computed kind other than Wolny
            // overwrites it.
            if (ustalonyRodzajDnia != RodzajDnia.Wolny.Symbol ||
                (ustalonyRodzajDnia == RodzajDnia.Wolny.Symbol && 
                    (wiersz.RodzajDnia != RodzajDnia.Wolny.Symbol &&
                     wiersz.RodzajDnia != RodzajDnia.WolnyZaNiedziele.Symbol && 
                     wiersz.RodzajDnia != RodzajDnia.WolnyZaSwieto.Symbol)))
            {
                wiersz.RodzajDnia = ustalonyRodzajDnia;
            }
            if (wiersz.RodzajDnia == RodzajDnia.Wolny.Symbol || 
                wiersz.RodzajDnia == RodzajDnia.WolnyZaNiedziele.Symbol ||
                wiersz.RodzajDnia == RodzajDnia.WolnyZaSwieto.Symbol)
            {
                widok.MozliwaEdycjaRodzajDnia = true;
            }
            else
            {
                widok.MozliwaEdycjaRodzajDnia = false;
            }
        }

        /// <summary>
        /// Expects a selected row. It stores the computed end time, or null when none can be
        /// computed, and refreshes the grid so the value shows.
        /// </summary>
        void WidokUstawAktualnaGodzZakoncz()
        {
            CntrlHarmonogramy logika = new CntrlHarmonogramy(upr);
            DSHarmonogramy.KPHarmCzPRow wiersz = widok.WybranyWierszHarmonogramu;
            DateTime? godzZakoncz = logika.DajGodzZakoncz(wiersz);
            if (godzZakoncz != null)
            {
                wiersz.CustGodzZakoncz = godzZakoncz.Value;
            }
            else
            {
                wiersz.SetCustGodzZakonczNull();
            }
            widok.OdswiezSiatke();
        }

        /// <summary>
        /// Same calculation for every row, without refreshing the grid; callers refresh afterwards.
        /// </summary>
        void WidokUstawGodzZakonczWszystkichWierszy()
        {
            DSHarmonogramy.KPHarmCzPDataTable tabela = widok.DSHarmonogramy.KPHarmCzP;
            CntrlHarmonogramy logika = new CntrlHarmonogramy(upr);
            foreach (DSHarmonogramy.KPHarmCzPRow wiersz in tabela)
            {
                DateTime? godzZakoncz = logika.DajGodzZakoncz(wiersz);
                if (godzZakoncz != null)
                {
                    wiersz.CustGodzZakoncz = godzZakoncz.Value;
                }
                else
                {
                    wiersz.SetCustGodzZakonczNull();
                }
            }
        }

        
        #endregion
        #region Generowanie Cykli
        /// <summary>
        /// Generuje cykle wybrane w oknie dla wierszy harmonogramu z wybranego przedziału czasu
        /// </summary>
        /// <param name="oknoRodzica"></param>
        public void GenerujCykle(IWin32Window oknoRodzica)
        {
            // The dialog starts from the view's month, so a month must be selected. Cancelling the
            // dialog changes nothing.
            FrmRenreDorCykle okno = new FrmRenreDorCykle(widok.WybranyRokMiesiac.Value);
            DialogResult dialog = okno.ShowDialog(oknoRodzica);
            if (dialog == System.Windows.Forms.DialogResult.OK)
            {
                DaneCykluHarmonogramu daneCyklu = okno.DaneCyklu;
                GenerujCykleDlaDanych(daneCyklu);
                // Generated rows stay only in memory until the edit is saved; end times and totals
                // are refreshed here.
                WidokUstawGodzZakonczWszystkichWierszy();
                WidokOdswiezWskaznikiHarmonogramu();
            }
        }

        /// <summary>
        /// Fills the rows in the chosen range with a repeating pattern: DniRobocze working days and
        /// then DniWolne free days form one cycle, and each whole cycle uses the next shift from
        /// the chosen order.
        /// </summary>
        private void GenerujCykleDlaDanych(DaneCykluHarmonogramu daneCyklu)
        {
            CntrlHarmonogramy logika = new CntrlHarmonogramy(upr);
            int[] kolejnosc;
            // The order holds one, two or three shifts; a third shift is used only when a second
            // is given.
            if (daneCyklu.Zmiana2Cyklu != null)
            {
                if (daneCyklu.Zmiana3Cyklu != null)
                {
                    kolejnosc = new int[] { daneCyklu.Zmiana1Cyklu, daneCyklu.Zmiana2Cyklu.Value, daneCyklu.Zmiana3Cyklu.Value };
                }
                else
                {
                    kolejnosc = new int[] { daneCyklu.Zmiana1Cyklu, daneCyklu.Zmiana2Cyklu.Value };
                }
            }
            else
            {
                kolejnosc = new int[] { daneCyklu.Zmiana1Cyklu };
            }
            var rokMiesiac = widok.WybranyRokMiesiac.Value;
            DateTime poczatekMiesiaca = new DateTime(rokMiesiac.Rok, rokMiesiac.Miesiac, 1);

            // The cycle length must be above zero, because it is used as a divisor below.
            int iloscDni = daneCyklu.DniRobocze + daneCyklu.DniWolne;
            int dzienStart = 0;
            // When the range starts before the month, the counter starts at the number of days
            // already elapsed, so the pattern continues as if counted from DataOd. Example: DataOd
            // three days before the 1st gives dzienStart 3 on the first row.
            if (daneCyklu.PrzedzialCzasu.DataOd.Value < poczatekMiesiaca)
            {
                dzienStart = (poczatekMiesiaca - daneCyklu.PrzedzialCzasu.DataOd.Value).Days;
            }
            
            // Matching rows are taken in table order, and the counter grows once per row, so the
            // pattern assumes the rows are consecutive days.
            foreach (var wiersz in widok.DSHarmonogramy.KPHarmCzP.Cast<DSHarmonogramy.KPHarmCzPRow>().Where(row => daneCyklu.PrzedzialCzasu.Zawiera(row.DataDD)))
            {
                DateTime start1, start2, start3;
                KPKalenNorOkres.DajGodzinyZmian((int)wiersz.NrKal, wiersz.DataDD, out start1, out start2, out start3);
                // Index of the whole cycle the day falls in, which picks the shift.
                var nrDniaOdStartu = dzienStart/iloscDni;
                // Days 1..DniRobocze of each cycle get the working hours, the rest 0. Example with
                // 4 working and 2 free days: dzienStart 0–3 work, 4–5 free, and 6 starts cycle 1.
                // With order {1,2}, cycle 1 uses shift 2.
                decimal godzNomin = (dzienStart % iloscDni) + 1 <= daneCyklu.DniRobocze ? daneCyklu.WymianGodzinRob.InfraSqlHM : 0;
                var rodzajDnia = logika.UstalRodzajDniaDlaHarmonogramow(godzNomin, wiersz.DataDD);
                var planNrZmiany = kolejnosc[nrDniaOdStartu % kolejnosc.Length];
                DateTime godzinaRozpoczecia;
                // Any shift number outside 1–3 falls back to the first shift's start.
                switch (planNrZmiany)
                {
                    case 1:
                        godzinaRozpoczecia = start1;
                        break;
                    case 2:
                        godzinaRozpoczecia = start2;
                        break;
                    case 3:
                        godzinaRozpoczecia = start3;
                        break;
                    default:
                        godzinaRozpoczecia = start1;
                        break;
                }
                wiersz.GodzNomin = godzNomin;
                wiersz.RodzajDnia = rodzajDnia;
                wiersz.PlanNrZmiany = planNrZmiany.ToString();
                // A start hour is set on free days too, so the save check for empty start hours
                // passes.
                wiersz.PlanRozpPracy = godzinaRozpoczecia;
                dzienStart++;
            }
        }
        #endregion

        /// <summary>
        /// Checks all rows, not only the modified ones. The first row without a start hour is
        /// selected and reported with its date, and false is returned.
        /// </summary>
        private bool WidokKontrolaWypelnieniaGodzRozp()
        {
            bool wynik = true;
            DSHarmonogramy.KPHarmCzPRow wierszBlad = widok.DSHarmonogramy.KPHarmCzP.Cast<DSHarmonogramy.KPHarmCzPRow>().Where(r => r.IsPlanRozpPracyNull()).FirstOrDefault();
            if (wierszBlad != null)
            {
                widok.ZaznaczWiersz(wierszBlad);
                widok.PokazBlad("Zapis zmian w harmongoramie", "Dla dnia " + wierszBlad.DataDD.ToString("d MMMM") + " godzina rozpoczęcia pracy nie została wypełniona. Przed zapisaniem danych należy wypełnić godzinę rozpoczęcia pracy dla wszystkich dni harmonogramu.");
                wynik = false;
            }
            return wynik;
        }

        /// <summary>
        /// Creates the view and hands it this controller; every other method that uses widok
        /// depends on this call coming first.
        /// </summary>
        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            widok = new FrmRenreDor(this, upr);
            widok.OtworzOknoDoEdycji(oknowywolania);
        }

        /// <summary>
        /// Opens the selected month's schedule for the shown contract. The reporting period must
        /// have status "O" or "OZ". The employee must also appear among the people the user may
        /// open for the current contract group, calendar and permitted units.
        /// </summary>
        internal void OtworzHarmonogram()
        {
            KPOkresySprawozdawcze okres = null;
            okres = KPOkresySprawozdawcze.DajObiekt(CntrlXOkresy.okresFirmy.okresO, (int)widok.WybranyRokMiesiac.Value.Rok, (int)widok.WybranyRokMiesiac.Value.Miesiac);
            if (okres.status != "O" && okres.status != "OZ")
            {
                widok.PokazBlad("Otwieranie harmonogramu", "Nie można otworzyć harmonogramu dla zamkniętego okresu sprawozdawczego");
                return;
            }
            CntrlHarmonogramy logika = new CntrlHarmonogramy(upr);
            DateTime czas = DateTime.Now;
            CntrlKPWspolne logikaWspolne = new CntrlKPWspolne(upr);
            var komorki = new List<KPSlKOrg>(logikaWspolne.DajKomorkiOrganizacyjne(XKPConst.SymbolSlKOrg));
            // Organisational units are filtered by the user's permissions as of now; without this,
            // units the user may not see could be used in the search.
            logikaWspolne.UsunKomorkiBezUprawnien(XKPConst.SymbolSlKOrg, czas, komorki);
            var dane = new DSHarmonogramy();
            // This local set of conditions hides the field of the same name. It takes the group
            // from the shown contract's PodstDodat, while the calendar number still comes from the
            // field.
            WarunkiAkcjiGrupowej warunki = new WarunkiAkcjiGrupowej()
            {
                GrupaUmow = KPEnumParser.DajTypUmowyOPrace(widok.WybranaUmowa.PodstDodat.ToString()),
                NrKalendarza = this.warunki.NrKalendarza,
                RokMiesiac = widok.WybranyRokMiesiac.Value,
                WybraneKomorki = komorki
            };

            logika.DajOsobyDoOtwarciaZamknieciaHarmonogramu(dane.RenreDorOtwZamkMC, warunki);
            // Matches on employee number, contract number and contract type; the type is compared
            // as text because the row stores it that way.
            var osobaJakoTablica = dane.RenreDorOtwZamkMC.Cast<DSHarmonogramy.RenreDorOtwZamkMCRow>()
                .Where(r => r.NrEwid == widok.WybranaUmowa.NrEwid && r.NrUmowy == widok.WybranaUmowa.NrUmowy && r.TypUmowy == widok.WybranaUmowa.TypUmowy.ToString())
                .ToArray();
            if (osobaJakoTablica.Count() >= 1)
            {
                // Only the first match is opened, then the rows are reloaded so the view shows the
                // opened month.
                logika.OtworzHarmonogramDlaOsob(osobaJakoTablica.Take(1).ToArray(), widok.WybranyRokMiesiac.Value);
                WidokOdswiezDaneHarmonogramu();
                return;
            }
            else
            {
                widok.PokazBlad("Otwieranie harmonogramu", "Nie można otworzyć harmonogramu z powodu braku uprawnień do komórki lub pracownika");
            }
        }

        /// <summary>
        /// Builds the printout's title, subtitle and legend from the selected month and contract
        /// and the person from the base class.
        /// </summary>
        public void DajDaneDoDruku(out string tytul, out string podtytul, out string legenda)
        {
            var miesiac = widok.WybranyRokMiesiac.Value;
            var wybranaUmowa = widok.WybranaUmowa;          
            XKOP xKOP = XKOP.DajObiekt(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            // Trimming removes the trailing space left when the second first name is empty.
            string pracownik = (xKOP.nazwisko + " " + xKOP.imie1 + " " + xKOP.imie2).Trim();
            // The unit is taken as of the last day of the month; its description is added only
            // when not null.
            SymbolOpis komorkaPracownika = KPKHP.DajKomorkePracownika(wybranaUmowa.DajIdentyfikator(), miesiac.KoniecMiesiaca);
            string komorka = komorkaPracownika.Symbol + (komorkaPracownika.Opis != null?(" " + komorkaPracownika.Opis):"");
            tytul = String.Format("Harmonogram miesięczny pracownika. Miesiąc: {0}/{1}.", miesiac.Miesiac, miesiac.Rok);
            StringBuilder sbPodtytul = new StringBuilder();
            sbPodtytul.
                Append("Pracownik: ").Append(pracownik).AppendLine().
                Append("do umowy: ").Append(warunki.GrupaUmow == TypUmowyOPraceEnum.Podstawowa ? "podstawowej" : "dodatkowej").AppendLine().
                Append("Komórka:  ").Append(komorka);

            StringBuilder sbLegenda = new StringBuilder();
            sbLegenda.
                Append("Legenda").AppendLine().
                Append("Rodzaj dnia: ").Append(RodzajDnia.Roboczy.ToString() + ", " +
                                                RodzajDnia.Wolny.ToString() + ", " +
                                                RodzajDnia.SwietoStale.ToString() + ", " +
                                                RodzajDnia.SwietoRuchome.ToString() + ", " +
                                                RodzajDnia.SwietoBranzowe.ToString() + ", " +
                                                RodzajDnia.Niedziela.ToString() + ", " +
                                                RodzajDnia.WolnyZaSwieto.ToString() + ", " +
                                                RodzajDnia.WolnyZaNiedziele.ToString()).AppendLine(".");

            podtytul = sbPodtytul.ToString();
            legenda = sbLegenda.ToString();
        }
    }
}
