/*
 * Handles absence registration for the selected person. It opens the absence window and the
 * add/modify dialog, and loads the person's contracts and absences into the KPEKPDataSet owned by
 * the parent CtrlKPEKP. It also validates an absence period, writes absences to the database and
 * mirrors saved records back into that dataset. WczytanieDanychWybranejOsobyDataSet must run
 * before the dataset is read. Sprawdz_Okres_Absenc is meant to precede ZapisanieDanychDoBazy, and
 * ZapamietanieDanychDataSet then copies the stored record into the dataset. Changes are announced
 * through a static event, and database access goes through a static connection set by SetBaza.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.C1Excel;
using Infra.Bazy;
using Infra.Formy;
using Infra.Kadry.Okresowe;
using Infra.KP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Kadry.KPEKP_ABSENC.Model;
using Infra.KP.Kadry.KPZATR;
using Infra.Obliczenia;
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Narzedzia;
using XOkresy;

namespace Infra.KP.Kadry.KPEKP
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
    [InitDb]
    public class CtrlKPEKP_ABSENC : CtrlOknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Static, so it is shared by every instance: a handler attached once hears modifications
        /// raised by any CtrlKPEKP_ABSENC.
        /// </summary>
        public static event EventHandler Modyfikacja_KPAbsenc_StaticEvent;
        /// <summary>
        /// Returns true when there are no subscribers or all handlers finish. If a handler throws,
        /// it shows the exception text and a service message, then returns false.
        /// </summary>
        public Boolean Run_Modyfikacja_KPAbsenc_StaticEvent()
        {
            try
            {
                if (Modyfikacja_KPAbsenc_StaticEvent != null)
                    Modyfikacja_KPAbsenc_StaticEvent(this, new System.EventArgs());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + " | " + e.StackTrace);
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKPSERWIS.XKPSERWIS002("Modyfikacja_KPAbsenc_StaticEvent"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared by all instances. It must be assigned through SetBaza before
        /// ZapisanieDanychDoBazy is called with obslugatransakcji true, or the connection calls
        /// fail on null.
        /// </summary>
        protected static DostepBd baza = null;
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public CtrlKPZATR RefCtrlKontekstowa
        {
            get { return RefCtrlKPEKP.RefCtrlKontekstowa; }
        }
        public CtrlKPZATR_LIMITYABS RefCtrlKPZATR_LIMITYABS
        {
            get { return RefCtrlKPEKP.RefCtrlKontekstowa.RefCtrlKPZATR_LIMITYABS; }
        }
        private CtrlKPEKP refCtrlKPEKP;
        public CtrlKPEKP RefCtrlKPEKP
        {
            get { return refCtrlKPEKP; }
        }
        /// <summary>
        /// The parent's dataset, so rows loaded or updated here are seen by CtrlKPEKP and its other
        /// windows.
        /// </summary>
        public KPEKPDataSet RefKPEKPDataSet
        {
            get { return RefCtrlKPEKP.RefDataSet; }
        }
        /// <summary>
        /// Created on the first Dopisz or Zmien call and reused by both afterwards.
        /// </summary>
        private KPEKP_ABSENC_DopiszA okno_KPEKP_ABSENC_DopiszA;
        private OknoWybranaOsobaXKOP oknoedycji;
        private XKOP xKop;
        public XKOP XKop
        {
            get { return xKop; }
            set { xKop = value; }
        }
        private CtrlXSlSkPl ctrl_XSlSkPl;
        /// <summary>
        /// Created on first access, and its component dictionary is loaded only then; later reads
        /// return the same instance.
        /// </summary>
        public CtrlXSlSkPl Ctrl_XSlSkPl
        {
            get
            {
                if (ctrl_XSlSkPl == null)
                {
                    ctrl_XSlSkPl = CtrlXSlSkPl.DajUchwyt(RefCtrlKontekstowa.UprawnieniaOperatora);
                    ctrl_XSlSkPl.WczytanieDanychKPSKLPLDataSet();
                }
                return ctrl_XSlSkPl;
            }
        }

        /// <summary>
        /// Takes the contract context from the parent and keeps a first snapshot of the selected
        /// person, which Wywolanie_KPEKP_ABSENC refreshes on every call.
        /// </summary>
        public CtrlKPEKP_ABSENC(CtrlKPEKP ctrlkpekp)
            : base(ctrlkpekp.RefCtrlKontekstowa)
        {
            refCtrlKPEKP = ctrlkpekp;
            wybranaosobaXKOP = RefCtrlKontekstowa.WybranaOsoba;
        }

        #region Okienka

        public void Wywolanie_KPEKP_ABSENC(Form oknowywolujace)
        {
            Wywolanie_KPEKP_ABSENC(oknowywolujace, true);
        }

        /// <summary>
        /// When rekonstrukcjadanych is true, the selected-persons collection is rebuilt from the
        /// selection dataset; OtwarcieOknaDoEdycji passes false to keep it. The window is recreated
        /// only when it was never built, is being disposed or cannot take focus; otherwise the
        /// existing one is reopened.
        /// </summary>
        public void Wywolanie_KPEKP_ABSENC(Form oknowywolujace, bool rekonstrukcjadanych)
        {
            wybranaosobaXKOP = RefCtrlKontekstowa.WybranaOsoba;
            if (rekonstrukcjadanych)
            {
                wybranaosobaXKOP.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            }
            if (oknoedycji == null || oknoedycji.Disposing || !oknoedycji.CanFocus)
            {
                oknoedycji = new KPEKP_ABSENC(this);
            }
            oknoedycji.OtworzOknoDoEdycji(oknowywolujace);
        }

        /// <summary>
        /// Builds an empty absence for the selected person with absence number 0 and the component
        /// code. It copies the contract type, contract number and podstDodat from kpkupic so the
        /// dialog works on the right contract, then opens the dialog in add mode.
        /// </summary>
        public void Wywolanie_Dopisz(Form oknowywolujace, Int32 rok, String kodskladn, KPLimitAbsStan2 limitabsstan, KPKUPiC kpkupic, bool ponadLimit = false)
        {
            if (okno_KPEKP_ABSENC_DopiszA == null)
            {
                okno_KPEKP_ABSENC_DopiszA = new KPEKP_ABSENC_DopiszA(this);
            }
            var Nowy_KPAbsenc = new Infra.KP.Dziedzinowa.KPAbsenc(kpkupic.typUmowy, this.WybranaOsoba.NrEwid, 0, kodskladn);
            Nowy_KPAbsenc.nrUmowy = kpkupic.nrUmowy;
            Nowy_KPAbsenc.podstDodat = kpkupic.podstDodat;
            okno_KPEKP_ABSENC_DopiszA.OtworzDoEdycji(limitabsstan, rok, Nowy_KPAbsenc, kpkupic, TrybPracyDopiszModyfikujEnum.Dopisz, oknowywolujace, ponadLimit);
        }

        /// <summary>
        /// Edits an existing absence in modify mode; the over-limit flag is always passed as false
        /// here.
        /// </summary>
        public void Wywolanie_Zmien(Form oknowywolujace, Int32 rok, Infra.KP.Dziedzinowa.KPAbsenc kpabsenc, KPLimitAbsStan2 limitabsstan, KPKUPiC kpkupic)
        {
            if (okno_KPEKP_ABSENC_DopiszA == null)
            {
                okno_KPEKP_ABSENC_DopiszA = new KPEKP_ABSENC_DopiszA(this);
            }
            okno_KPEKP_ABSENC_DopiszA.OtworzDoEdycji(limitabsstan, rok, kpabsenc, kpkupic, TrybPracyDopiszModyfikujEnum.Modyfikuj, oknowywolujace, false);
        }


        /// <summary>
        /// Returns false for a null absence. The cancel service yields a second record, and both
        /// the original and the cancelled one are stored in the dataset. The non-short-circuit |
        /// makes both stores run even if the first fails. The event is raised once, and only when
        /// both succeed.
        /// </summary>
        public Boolean Wywolanie_Anuluj(Form oknowywolujace, Infra.KP.Dziedzinowa.KPAbsenc kpabsenc)
        {
            if (kpabsenc == null)
            {
                return false;
            }

            var Ikpabsenc = IoC.DajObiekt<ICntrlAbsencje>();                        
            var kpabsencAnullowana = Ikpabsenc.AnulujAbsence(kpabsenc);
            if (!ZapamietanieDanychDataSet(kpabsenc, false) | !ZapamietanieDanychDataSet(kpabsencAnullowana, false))
            {
                return false;
            }
            Run_Modyfikacja_KPAbsenc_StaticEvent();
            return true;
        }

        /// <summary>
        /// Removes the absence through the service, then drops its row from the local dataset so
        /// the window stops showing it. It returns true whenever no exception is thrown.
        /// </summary>
        public Boolean Wywolanie_Usun(Form oknowywolujace, Infra.KP.Dziedzinowa.KPAbsenc kpabsenc)
        {
            var Ikpabsenc = IoC.DajObiekt<ICntrlAbsencje>();
            Ikpabsenc.UsunAbsencje(kpabsenc);
            Infra.KP.Dziedzinowa.KPAbsencInfraTable.UsunZapis(kpabsenc, RefKPEKPDataSet.KPAbsenc);
            Run_Modyfikacja_KPAbsenc_StaticEvent();
            return true;
        }
        #endregion

        #region Obsluga bazy danych
        /// <summary>
        /// Contracts and absence limits must load first; it returns false if either fails or the
        /// person is missing from the contract dataset. A missing XKOP row is added to the local
        /// dataset. When that row is not flagged _Loaded, the person's contract rows are replaced
        /// by a copy from the contract dataset and the absences are read again.
        /// </summary>
        public override Boolean WczytanieDanychWybranejOsobyDataSet()
        {
            if (!RefCtrlKontekstowa.WczytanieDanychWybranejOsobyDataSet_Umowy())
            {
                return false;
            }

            if (!RefCtrlKontekstowa.RefCtrlKPZATR_LIMITYABS.WczytanieDanychWybranejOsobyDataSet())
            {
                return false;
            }

            KPZATRDataSet.XKOPRow xKOP_ZATR = RefCtrlKontekstowa.ZATRDataSet.XKOP.PobierzRekord(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            if (xKOP_ZATR == null)
            {
                return false;
            }

            XKop = XKOP.DataRow2XKOP(xKOP_ZATR);
            if (XKop == null)
            {
                return false;
            }

            KPEKPDataSet.XKOPRow xKOP = RefKPEKPDataSet.XKOP.FindByNrEwidSySlow(XKop.nrEwid, XKop.sySlow);
            if (xKOP == null)
            {
                xKOP = RefKPEKPDataSet.XKOP.NewXKOPRow();
                xKOP.NrEwid = XKop.nrEwid;
                xKOP.Status = XKop.status;
                xKOP.SySlow = XKop.sySlow;
                RefKPEKPDataSet.XKOP.Rows.Add(xKOP);
            }

            if (!xKOP._Loaded)
            {
                RefKPEKPDataSet.KPKUPiC.UsunZapisyOsoby(xKOP.NrEwid);
                RefKPEKPDataSet.KPKUPiC.KopiujZapisyOsoby(xKOP.NrEwid, RefCtrlKontekstowa.ZATRDataSet.KPKUPiC);

                RefKPEKPDataSet.KPAbsenc.UsunZapisyOsoby(xKOP.NrEwid);
                Infra.KP.Dziedzinowa.KPAbsenc.DajWszystkoNrEwid(xKOP.NrEwid, RefKPEKPDataSet);
            }

            return true;
        }

        /// <summary>
        /// Updates the matching row and accepts all changes, so the dataset keeps no pending edits.
        /// Any exception during this gives false. Pass true to notify listeners at once;
        /// Wywolanie_Anuluj passes false so it can raise the event a single time.
        /// </summary>
        public Boolean ZapamietanieDanychDataSet(Infra.KP.Dziedzinowa.KPAbsenc kpabsenc, Boolean Run_Modyfikacja_KPAbsenc)
        {
            if (kpabsenc == null)
            {
                return false;
            }
            try
            {
                RefKPEKPDataSet.KPAbsenc.AktualizujRekord(kpabsenc);
                RefKPEKPDataSet.AcceptChanges();
            }
            catch
            {
                return false;
            }

            if (Run_Modyfikacja_KPAbsenc)
                Run_Modyfikacja_KPAbsenc_StaticEvent();

            return true;
        }

        /// <summary>
        /// With obslugatransakcji true, it opens its own connection and transaction, commits on
        /// success, and rolls back and returns false on error. With false, the caller owns the
        /// transaction and any exception is rethrown. The record is stamped with the current time
        /// and the operator login. An existing record is modified. A new one is inserted, and the
        /// ref argument is replaced with the record rebuilt from the inserted row, so the caller
        /// gets the stored version.
        /// </summary>
        public Boolean ZapisanieDanychDoBazy(ref Infra.KP.Dziedzinowa.KPAbsenc kpabsenc, Boolean obslugatransakcji)
        {
            if (obslugatransakcji)
            {
                baza.OtworzPolaczenie();
                baza.OtworzTransakcje();
            }
            try
            {
                kpabsenc.dataCzas = DateTime.Now;
                if (RefCtrlKontekstowa.UprawnieniaOperatora != null)
                {
                    kpabsenc.oper = RefCtrlKontekstowa.UprawnieniaOperatora.Login;
                }
                if (Infra.KP.Dziedzinowa.KPAbsenc.CzyIstnieje(kpabsenc))
                {
                    kpabsenc.Modyfikuj();
                }
                else
                {
                    // A new record must have godzRobocze set, since .Value on an empty nullable
                    // throws. The value is kept here and put back on the rebuilt object after the
                    // insert.
                    Decimal zapisanaGodzRobocze = kpabsenc.godzRobocze.Value;
                    kpabsenc = Infra.KP.Dziedzinowa.KPAbsenc.DataRow2KPAbsenc(kpabsenc.DopiszMod());
                    kpabsenc.godzRobocze = zapisanaGodzRobocze;
                }
            }
            catch (Exception e)
            {
                if (obslugatransakcji)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                else
                {
                    throw e;
                }
                return false;
            }
            if (obslugatransakcji)
            {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }

            return true;
        }

        #endregion

        #region Implementacje wymagane przez standardową logikę obsługi kontrolek List

        /// <summary>
        /// Identifier and menu caption that the shared list-control logic uses to register and
        /// label this window.
        /// </summary>
        public static readonly String idElementKolekcji = "KPEKP_ABS";
        public static readonly String opismenuElementKolekcji = "Rejestracja absencji";

        public override String IDElementKolekcji
        {
            get { return idElementKolekcji; }
        }

        public override String OPISMENUElementKolekcji
        {
            get { return opismenuElementKolekcji; }
        }

        /// <summary>
        /// Opens without rebuilding the selected-persons collection, so the current selection stays
        /// in place.
        /// </summary>
        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            Wywolanie_KPEKP_ABSENC(oknowywolania, false);
        }

        #endregion

        #region Weryfikatory

        /// <summary>
        /// Validates in three stages: field checks, overlap with other absences, and collision with
        /// already settled periods. Each stage collects per-field messages into one
        /// OkresAbsencjiException and throws it when anything failed. The method therefore returns
        /// true on success and never returns false. A null contract or absence throws at once.
        /// </summary>
        public Boolean Sprawdz_Okres_Absenc(Int32 rok, KPKUPiC kpkupic, Infra.KP.Dziedzinowa.KPAbsenc kpabsenc, XSlSkPl xslskpl)
        {
            OkresAbsencjiException oae = new OkresAbsencjiException();
            oae.DataOdMessage = "";
            oae.DataDoMessage = "";
            oae.GodzRozpoczMessage = "";
            oae.GodzZakonczMessage = "";
            if (kpkupic == null || kpabsenc == null)
            {
                oae.OkresAbsencjiExceptionMessage = KomunikatyGARMETOR.XKP.XKP003("dla procedury weryfikacji okresu absencji");
                throw oae;
            }
            Boolean ok = true;

            Infra.KP.Dziedzinowa.KPAbsenc kpabsencIstniejacaKolidujaca;
            DateTime? wylicz;
            DateTime? dataOstatniejRozliczonejAbsencji;
            DateTime? dataOstatniejRozliczonejAbsencji_bezgodzin;


            // Hourly absences skip all date checks. Both checks write GodzZakonczMessage, so when
            // both fail the second message wins. Example: start 08:00 and end 07:00 on the same
            // day fails the ordering check.
            if (kpabsenc.godzinowa.Value)
            {
                if (kpabsenc.godzRozpocz.Value.AddHours(24) < kpabsenc.godzZakoncz)
                {
                    // Godziny bardziej rozrzucone niż w ciagu 24godzin!
                    oae.GodzZakonczMessage = KomunikatyKP.KPEKP.KP003;
                    ok = false;
                }
                if (kpabsenc.godzZakoncz <= kpabsenc.godzRozpocz)
                {
                    oae.GodzZakonczMessage = KomunikatyKP.KPEKP.KP002;
                    ok = false;
                }

            }
            else
            {
                // Day-based absences must start and end inside year rok. For example, a start date
                // in the previous year sets DataOdMessage.
                if (kpabsenc.dataDo < kpabsenc.dataOd)
                {
                    oae.OkresAbsencjiExceptionMessage = KomunikatyGARMETOR.XKP.XKP007;
                    ok = false;
                }

                if (kpabsenc.dataOd.Value.Year != rok)
                {
                    oae.DataOdMessage = KomunikatyKP.KPEKP.KP004("rozpoczęcia");
                    ok = false;
                }

                if (kpabsenc.dataDo.Value.Year != rok)
                {
                    oae.DataDoMessage = KomunikatyKP.KPEKP.KP004("zakończenia");
                    ok = false;
                }
                // For sickness-type components, only the start is compared with the contract
                // start. Other types also check the end against the contract start, and both dates
                // against the contract's end date.
                if (xslskpl.typSkPl.StartsWith(TypySkladnikowPlac.SlownikA.Chorobowe.MaskaTypu))
                {
                    if (kpabsenc.dataOd < kpkupic.dataUmowyOd)
                    {
                        oae.DataOdMessage = KomunikatyKP.KPEKP.KP008("Można rejestrować nieobecność dopiero od dnia rozpoczęcia umowy z nią powiązanej");
                        ok = false;
                    }
                }
                else
                {
                    if (kpabsenc.dataOd < kpkupic.dataUmowyOd)
                    {
                        oae.DataOdMessage = KomunikatyKP.KPEKP.KP005("rozpoczęcia");
                        ok = false;
                    }

                    if (kpabsenc.dataDo < kpkupic.dataUmowyOd)
                    {
                        oae.DataDoMessage = KomunikatyKP.KPEKP.KP005("zakończenia");
                        ok = false;
                    }

                    // Reads validation data for this contract and absence code. The end-date check
                    // applies only when exactly one row comes back. DataZakoncz is preferred over
                    // DataUmowyDo when both are present.
                    var ds = new DSAbsencje();
                    var przepustka = new UmowaIdentyfikator((Int32)kpabsenc.nrEwid, (Char)kpabsenc.typUmowy, kpabsenc.nrUmowy);
                    IoC.DajObiekt<Infra.KP.Kadry.KPEKP.DostepDoDanych.IDaneAbsencje>().DajKPEKPAbsValid(ds.KPEKPAbsValid, przepustka, kpabsenc.kodAbsencji);
                    if (ds.KPEKPAbsValid.Count == 1)
                    {
                        var r = ds.KPEKPAbsValid[0];
                        if (r.XSlSkPlTypSkPl != TypySkladnikowPlac.SlownikA.Chorobowe.MaskaTypu)
                        {
                            if ((!r.IsKPKUPICDataZakonczNull() || !r.IsKPKUPICDataUmowyDoNull()))
                            {
                                var dataTestRozwiazania = !r.IsKPKUPICDataZakonczNull() ? r.KPKUPICDataZakoncz : r.KPKUPICDataUmowyDo;

                                if (kpabsenc.dataOd.Value > dataTestRozwiazania)
                                {
                                    oae.DataOdMessage = KomunikatyKP.KPEKP.KP005("rozpoczęcia");
                                    ok = false;
                                }

                                if (kpabsenc.dataDo.Value > dataTestRozwiazania)
                                {
                                    oae.DataDoMessage = KomunikatyKP.KPEKP.KP005("zakończenia");
                                    ok = false;
                                }
                            }
                        }
                    }

                }
            }

            // Field errors stop here, before the overlap lookup runs on possibly invalid dates.
            if (!ok)
            {
                throw oae;
            }

            //KROK 1: sprawdzam czy rejestrowana absencja "wchodzi" w inna absencję (aktualnie w sposób nie optymalny czyli wszystkie absencje są pobierane i porównywane +wyj. *godzinowa                 
            kpabsencIstniejacaKolidujaca = Find_KPAbsenc_Okres(kpkupic, kpabsenc);
            // The message wording depends on whether the colliding absence is hourly or day-based.
            if (kpabsencIstniejacaKolidujaca != null)
            {
                if (kpabsencIstniejacaKolidujaca.godzinowa.Value)
                {
                    oae.OkresAbsencjiExceptionMessage = KomunikatyKP.KPEKP.KP007(kpabsencIstniejacaKolidujaca);
                    ok = false;
                }
                else
                {
                    oae.OkresAbsencjiExceptionMessage = KomunikatyKP.KPEKP.KP006(kpabsencIstniejacaKolidujaca);
                    ok = false;
                }
            }
            if (!ok)
            {
                throw oae;
            }

            //KROK 2: sprawdzam czy istniejący rejestr KPWYSK jest starszy i nie ma przypadkiem dat nachodząych na rejestrowaną absencję
            dataOstatniejRozliczonejAbsencji_bezgodzin = KPWyplatySkladniki.DajOstatniaDateRozliczonaDlaNrAbsencji(kpabsenc.typUmowy.Value, kpabsenc.nrEwid.Value, kpabsenc.nrAbsencji.Value);
            // Settled dates come from two sources: payroll components and sickness allowance
            // records. Math2.Max ignores nulls, so wylicz is null only when neither source has a
            // settled date.
            dataOstatniejRozliczonejAbsencji = KPZasChor.DajOstatniaDateRozliczonaDlaNrAbsencji(kpabsenc.typUmowy.Value, kpabsenc.nrEwid.Value, kpabsenc.nrAbsencji.Value);
            //KROK 3: ustalam która jest date pobieram wieksza 
            wylicz = Math2.Max(dataOstatniejRozliczonejAbsencji_bezgodzin, dataOstatniejRozliczonejAbsencji, PorownywanieDatyNullEnum.IgnorujNull);
            if (wylicz != null)
            {
                // Hourly absences end at dataDo combined with the end hour and minute; day-based
                // ones end at midnight of dataDo. Example: if wylicz is the 10th at 00:00, a day
                // absence ending on the 9th is rejected, while one ending on the 10th is equal and
                // accepted.
                DateTime koniecAbsencji = kpabsenc.godzinowa.Value
                    ? new DateTime(kpabsenc.dataDo.Value.Year, kpabsenc.dataDo.Value.Month, kpabsenc.dataDo.Value.Day, kpabsenc.godzZakoncz.Value.Hour, kpabsenc.godzZakoncz.Value.Minute, 0)
                    : kpabsenc.dataDo.Value.Date;
                if (koniecAbsencji < wylicz)
                {
                    ok = false;
                    if (!kpabsenc.godzinowa.Value)
                        oae.DataDoMessage = "Absencja została już rozliczona do daty: " + wylicz.Value.ToShortDateString();
                    else
                        oae.DataDoMessage = "Absencja została już rozliczona do daty: " + wylicz.Value.ToString();
                }
            }

            if (!ok)
            {
                throw oae;
            }

            return true;
        }

        /// <summary>
        /// Returns the first other absence on the same contract that collides with kpabsenc, or
        /// null if there is none. The start and end instants are built from the dates plus the hour
        /// and minute of the time fields, so those fields must be set even for day-based absences.
        /// Rows with the same absence number are skipped so an edited record does not collide with
        /// itself.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc Find_KPAbsenc_Okres(KPKUPiC kpkupic, Infra.KP.Dziedzinowa.KPAbsenc kpabsenc)
        {
            Infra.KP.Dziedzinowa.KPAbsenc kpabsenc2 = null;
            DateTime tcxStart = kpabsenc.dataOd.Value.AddHours(kpabsenc.godzRozpocz.Value.Hour).AddMinutes(kpabsenc.godzRozpocz.Value.Minute);
            DateTime tcxEnd = kpabsenc.dataDo.Value.AddHours(kpabsenc.godzZakoncz.Value.Hour).AddMinutes(kpabsenc.godzZakoncz.Value.Minute);


            var wybierz = KPAbsencInfraTable.WybierzAbsencjeWOkresie(
                                kpkupic.nrEwid,
                                kpkupic.typUmowy.ToString(),
                                kpkupic.podstDodat.ToString(),
                                tcxStart,
                                tcxEnd,
                                RefKPEKPDataSet.KPAbsenc);

            foreach (KPEKPDataSet.KPAbsencRow x in wybierz)
            {
                if (x.NrAbsencji != kpabsenc.nrAbsencji)
                {
                    // Only when both absences are hourly is a strict interval overlap tested, so
                    // one ending at 10:00 and another starting at 10:00 do not collide. In every
                    // other case, any candidate returned for the period counts as a collision.
                    if (kpabsenc.godzinowa.Value && x.Godzinowa)
                    {
                        //gdyby obie godzinowe
                        DateTime tc1 = x.DataOd.AddHours(x.GodzRozpocz.Hour).AddMinutes(x.GodzRozpocz.Minute);
                        DateTime tc2 = x.DataDo.AddHours(x.GodzZakoncz.Hour).AddMinutes(x.GodzZakoncz.Minute);
                        if (tc1 < tcxEnd && tc2 > tcxStart)
                        {
                            kpabsenc2 = Infra.KP.Dziedzinowa.KPAbsenc.DataRow2KPAbsenc(x);
                            break;
                        }
                    }
                    else
                    {
                        kpabsenc2 = Infra.KP.Dziedzinowa.KPAbsenc.DataRow2KPAbsenc(x);
                        break;
                    }

                }
            }

            return kpabsenc2;
        }

        #endregion

        #region Obsluga raportów - wydruków

        /// <summary>
        /// Fills the caller's dataset with the absence print data for the period, adds the active
        /// company features for the current company period, and returns the same dataset object.
        /// </summary>
        public global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk KP_EKP_Absencje_DrukDajDane(String sySlow, Int32 nrEwid, DateTime pDataOd, DateTime pDataDo
                                                                    , global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk ds)
        {
            Infra.KP.Dziedzinowa.KPAbsenc.DajDaneDoWydrukuKPEKP_Absencje_Druk(sySlow, nrEwid, pDataOd, pDataDo, ds);

            GarmeTor.XFirmaCechy.DajDSAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC", ds);
            return ds;
        }

        #endregion
    }
}
