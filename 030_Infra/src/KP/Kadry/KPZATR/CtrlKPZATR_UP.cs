/*
 * Drives the windows and database writes for one person's employment contracts: viewing, adding,
 * changing, ending, annexing, deleting and changing a contract's dates. The windows work on the
 * current XKop, KpKUPiC and KpKHP objects held here, and the save methods then write those objects
 * to the context's datasets and to the database. ZapisanieNowejUmowy opens a transaction, numbers
 * the new contract and sets CzyOstatniaUmowaDATAUMOWYOD. It then calls ZapamietanieDanychDataSet
 * and ZapisanieDanychDoBazy(false, …) inside that same transaction. Deletion and new-contract
 * saving use the static connection, so SetBaza must have been called first. ModyfikacjaUmowy gets
 * its own connection from the operator's permissions and cascades date and podstDodat changes to
 * the dependent tables.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infra;
using Infra.Formy;

using Infra.KP.Bazowe;
using Infra.KP.Kadry.KPPLA;
using Infra.KP.Statystyki.Dziedzinowa;
using Infra.KP.Dziedzinowa;

using Infra.Bazy;
using Infra.Bezpieczenstwo;

using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPZATR
{
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    /// <summary>
    /// Built over a CtrlKPZATR context, whose selected person, datasets, operator permissions and
    /// absence-limit controller every method here relies on.
    /// </summary>
    [InitDb]
    public class CtrlKPZATR_UP : CtrlOknoWybranaOsobaXKOP, ICtrlOknoWybranaUmowaXKOP, ICtrlOknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Set once in the constructor and never replaced.
        /// </summary>
        private CtrlKPZATR ctrlkontekstowa;
        /// <summary>
        /// Created lazily over this controller in Wywolanie_Dopisz, but replaced by a new instance
        /// built over the context controller on every Wywolanie_Aneks.
        /// </summary>
        private CtrlKPZATR_UP_ANEKS ctrl_KPZATR_UP_ANEKS;
        /// <summary>
        /// Shared by Wywolanie_Okna and the private WywolanieKPZATR_UP, so it holds either a person
        /// picker or a KPZATR_UP window. It is reused while it still exists and can take focus.
        /// </summary>
        private OknoWybranaOsobaXKOP oknoedycji;

        /// <summary>
        /// Static, so one connection serves every instance; it stays null until SetBaza runs.
        /// ModyfikacjaUmowy does not use it: it declares a local of the same name.
        /// </summary>
        private static DostepBd baza = null;

        /// <summary>
        /// Id elementu kolekcji.
        /// </summary>
        public static readonly string idElementKolekcji = "KPZATR_UP";
        /// <summary>
        /// Opis elementu kolekcji w menu.
        /// </summary>
        public static readonly string opismenuElementKolekcji = "Umowy o pracę";

        /// <summary>
        /// Metoda ustawia powiązanie z bazą danych.
        /// </summary>
        /// <param name="baza1">Reference to instance of database conenction (BD object).</param>
        public static void SetBaza(DostepBd baza1)
        {
            // Replaces the connection for all instances at once, including any already
            // constructed.
            baza = baza1;
        }

        /// <summary>
        /// Referencja do kontrolera kontekstowego.
        /// </summary>
        public CtrlKPZATR CtrlKontekstowa
        {
            get { return ctrlkontekstowa; }
        }

        /// <summary>
        /// Referencja do kontrolera aneksu umowy.
        /// </summary>
        public CtrlKPZATR_UP_ANEKS Ctrl_KPZATR_UP_ANEKS
        {
            get { return ctrl_KPZATR_UP_ANEKS; }
        }

        /// <summary>
        /// Readonly and fixed to UmowaOPrace, so the type check in
        /// WczytanieDanychWybranejOsobyDataSet always passes on this class.
        /// </summary>
        public readonly StrukturyDanychKP.TypUmowy typUmowy = StrukturyDanychKP.TypUmowy.UmowaOPrace;
        /// <summary>
        /// Konstruktor kontrolera dla wyboru okna.
        /// </summary>
        /// <param name="ctrlkpzatr">Referencja do obiektu kontrolera kontekstowego.</param>
        public CtrlKPZATR_UP(CtrlKPZATR ctrlkpzatr) : base(ctrlkpzatr)
        {
            // The base-class field receives the context's selected-person object, so reads through
            // either controller see the same person.
            this.ctrlkontekstowa = ctrlkpzatr;
            wybranaosobaXKOP =
                ctrlkontekstowa.WybranaOsoba;
        }

        /// <summary>
        /// Wywołanie okna dialogowego do wyboru pojedynczej osoby.
        /// </summary>
        /// <param name="oknowywolujace">Okno wywołujące (w każdym razie musi być jakieś okno).</param>
        public void Wywolanie_Okna(Form oknowywolujace)
        {
            // Rebuilds the selected-persons collection from the picker dataset before every
            // opening, so the window starts from the current picker contents.
            wybranaosobaXKOP.InicjowanieKolekcjiWybranychOsob(
                  WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            // A window that is being disposed or can no longer take focus (for example, after it
            // was closed) is replaced by a new one.
            if (oknoedycji == null || oknoedycji.Disposing || !oknoedycji.CanFocus)
                oknoedycji = new OknoWybranaOsobaXKOP((ICtrlOknoWybranaOsobaXKOP)this);
            oknoedycji.OtworzOknoDoEdycji(oknowywolujace);
        }

        /// <summary>
        /// Wywołanie okna do edycji danych umowy.
        /// </summary>
        /// <param name="oknowywolujace"></param>
        public void WywolanieKPZATR_UP(Form oknowywolujace)
        {
            // Goes through the public overload, which passes true for rekonstrukcjadanych, so the
            // persons collection is always rebuilt on this path.
            WywolanieKPZATR_UP(oknowywolujace, false, false, false);
        }
        /// <summary>
        /// Wywołanie okna do tworzenia nowej umowy w wersji okna nielinkowanego.
        /// </summary>
        /// <param name="oknowywolujace">Okno wywołujące.</param>
        /// <param name="showInTaskbar">Czy okno ma mieć icon w Taskbar.</param>
        /// <param name="dialog">Czy okno ma wyglądać jak dialog.</param>
        /// <param name="ukryjMenu">Czy ukrywać menu w oknie.</param>
        public void WywolanieKPZATR_UP(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            // Inserts rekonstrukcjadanych = true ahead of the window flags.
            WywolanieKPZATR_UP(oknowywolujace, true, showInTaskbar, dialog, ukryjMenu);
        }

        /// <summary>
        /// Private. Every call shown passes true for rekonstrukcjadanych, so the refresh at the top
        /// always runs.
        /// </summary>
        private void WywolanieKPZATR_UP(Form oknowywolujace, bool rekonstrukcjadanych, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            if (rekonstrukcjadanych)
            {
                wybranaosobaXKOP.InicjowanieKolekcjiWybranychOsob(
                WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            }
            // Because the field is shared with Wywolanie_Okna, a still-focusable window created
            // there is reused here as it is, and a KPZATR_UP window is created only when no usable
            // window exists.
            if (oknoedycji == null || oknoedycji.Disposing || !oknoedycji.CanFocus)
                oknoedycji = new KPZATR_UP(this);
            oknoedycji.OtworzOknoDoEdycji(oknowywolujace, showInTaskbar, dialog, ukryjMenu);
        }

        // atrybuty

        XKOP xKop;
        /// <summary>
        /// The contract currently being worked on. The windows, the save methods and
        /// ModyfikacjaUmowy read and replace it.
        /// </summary>
        KPKUPiC kpKUPiC;
        /// <summary>
        /// The history entry paired with kpKUPiC. New-contract saving copies the contract number
        /// into it, and its typZmiany selects the branches in both save methods.
        /// </summary>
        KPKHP kpKHP;

        /// <summary>
        /// Set only by ZapisanieNowejUmowy: true when the new contract starts on or after the
        /// latest existing start. It keeps its last value on this instance, so the later save
        /// methods reuse it.
        /// </summary>
        bool CzyOstatniaUmowaDATAUMOWYOD;

        public XKOP XKop
        {
            get { return xKop; }
            set { xKop = value; }
        }

        public KPKUPiC KpKUPiC
        {
            get { return kpKUPiC; }
            set { kpKUPiC = value; }
        }
        public KPKHP KpKHP
        {
            get { return kpKHP; }
            set { kpKHP = value; }
        }

        // implementacja

        /// <summary>
        /// Wywołanie okna do dodawania nowej umowy w wersji do kontekstowej.
        /// </summary>
        /// <param name="oknowywolujace">Okno wywołujące.</param>
        public void Wywolanie_Dopisz(Form oknowywolujace)
        {
            // The add window receives this controller. The annex and work-plan steps below run
            // only when XKop, KpKUPiC and KpKHP are all set after it returns.
            new KPZATR_UP_NOWA().OtworzOknoDoDodawania(oknowywolujace, this);
            if ((ReferencjaXKOP == null) || (ReferencjaKPKUPiC == null))
                return;
            if (KpKHP == null)
                return;
            // Created only when missing, so repeated additions reuse the same annex controller.
            if (ctrl_KPZATR_UP_ANEKS == null)
                ctrl_KPZATR_UP_ANEKS = new CtrlKPZATR_UP_ANEKS(this);
            // Opens the annex date handling for the history entry just added.
            ctrl_KPZATR_UP_ANEKS.Wywolanie_KPZATR_ANEKS_DATA_Modyfikacja(
                    oknowywolujace, this, KpKHP);

            //OBSLUGA KOPIOWANIA PLANOW PRACY
            CntrlKPPla cntrlKPPla = new CntrlKPPla(ctrlkontekstowa.UprawnieniaOperatora);
            // The contract is identified by person number, parsed type and number. For the type,
            // the enum is converted to a string and parsed back through KPEnumParser.
            cntrlKPPla.KPPLA_STKOSZ_KOPIUJ(new StrukturyDanychKP.UmowaIdentyfikator(kpKUPiC.nrEwid, KPEnumParser.DajTypUmowy(kpKUPiC.typUmowy.ToString()), kpKUPiC.nrUmowy));
        }

        /// <summary>
        /// Wywołanie okna nowej umowy (zmiany rodzaju pracy, stanowiska lub płacy).
        /// </summary>
        /// <param name="oknowywolujace">Okno wywołujące.</param>
        public void Wywolanie_Zmien(Form oknowywolujace)
        {
            //Zabezpieczenie przed zmianą cech umowy zakończonej
            if (KpKUPiC.dataZakoncz != GarmeTor.XKP.XKPConst.DataZerowa)
                throw (new InvalidOperationException("Umowa zakończona - nie można zmienić cech umowy."));
            // Opens the same KPZATR_UP_NOWA window as Wywolanie_Dopisz, but in edit mode, so the
            // change works on the current contract rather than a new one.
            new KPZATR_UP_NOWA().OtworzOknoDoEdycji(oknowywolujace, this);
        }
        /// <summary>
        /// Wywołanie okna za zakończenie umowy.
        /// </summary>
        /// <param name="oknowywolujace">Okno wywołujące.</param>
        public void Wywolanie_Zakoncz(Form oknowywolujace)
        {
            // The ending window receives both this controller and the current contract explicitly.
            new KPZATR_UP_ZWOLN().OtworzOknoDoEdycji(oknowywolujace, this, KpKUPiC);
        }
        /// <summary>
        /// Wywołanie okna dodania aneksu.
        /// </summary>
        /// <param name="oknowywolujace">Okno wywołujące.</param>
        public void Wywolanie_Aneks(Form oknowywolujace)
        {
            // Always builds a fresh annex controller over the context controller, discarding the
            // one kept by Wywolanie_Dopisz.
            ctrl_KPZATR_UP_ANEKS = new CtrlKPZATR_UP_ANEKS(ctrlkontekstowa);
            Ctrl_KPZATR_UP_ANEKS.Wywolanie_Okna(oknowywolujace, this);
        }
        /// <summary>
        /// Wywołanie okna do usunięcia umowy.
        /// </summary>
        /// <param name="oknowywolujace">Okno wywołujące.</param>
        public bool WywolanieKPZATR_UP_USUN(Form oknowywolujace)
        {
            // Uses the static connection, so SetBaza must have run. Any failure rolls back and
            // rethrows, so this method returns true or throws; it never returns false.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // Rows linked to the contract by type, person number and contract number are
                // deleted one by one before the contract row itself.
                foreach (DataRow kpKUPiCUZUSRow in KPKUPiCUZUS.DajWierszeNrEwid(kpKUPiC.typUmowy, kpKUPiC.nrEwid, kpKUPiC.nrUmowy, false).Rows)                    
                    KPKUPiCUZUS.DataRow2KPKUPiCUZUS(kpKUPiCUZUSRow).Usun();

                kpKUPiC.Usun();
                // Checked after the contract's deletion, so only the person's remaining employment
                // contracts count. With none left, the person is marked not employed in XKOP, the
                // dataset and KPKOP.
                if (!KPKUPiC.CzyJestUmowaOPrace(wybranaosobaXKOP.NrEwid))
                {
                    XKop.status = KPEnumRozszerzenia.DajKod(StatusUmowyEnum.NieZatrudniony);
                    XKop.Modyfikuj();
                    ctrlkontekstowa.ZATRDataSet.XKOP.AktualizujRekord(XKop);
                    KPKOP kpkop = KPKOP.DajObiekt(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
                    // A space character marks the contract status in KPKOP as blank.
                    kpkop.statusUm = ' ';
                    kpkop.Modyfikuj();
                }
            
                    // The dataset is cleared and the bindings reset inside the try, so a failure
                    // here also rolls back the deletion.
                    CtrlKontekstowa.ZATRDataSet.CzyszczeniePrzedWczytaniemDanych();
                    WyborOsobKontekst.WyborOsobBindingSource.ResetBindings(false);
              }
            catch
            {
                // Rolls back and closes before rethrowing, so the caller sees the original
                // exception with no open transaction.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                throw;
            }
            baza.ZamknijTransakcje(true);            
            baza.ZamknijPolaczenie();            
            return true;
        }

        /// <summary>
        /// Wczytanie danych osoby do datasetu (bez obsługi bazy).
        /// </summary>
        public override bool WczytanieDanychWybranejOsobyDataSet()
        {            
            // Loading is delegated to the context's absence-limit controller; only its success
            // triggers the XKOP lookup.
            bool czywczytano = false;
            if (typUmowy.Typ == StrukturyDanychKP.TypUmowyEnum.UmowaOPrace)
                czywczytano = CtrlKontekstowa.RefCtrlKPZATR_LIMITYABS.WczytanieDanychWybranejOsobyDataSet();

            if (czywczytano)
            {
                KPZATRDataSet.XKOPRow xkoprow = CtrlKontekstowa.ZATRDataSet.XKOP.PobierzRekord(
                    WybranaOsoba.SymbolXNagObEw,
                    WybranaOsoba.NrEwid);
                // A missing XKOP row returns false even though the delegated load succeeded, and
                // XKop keeps its previous value.
                if (xkoprow == null)
                    return false;
                // Replaces XKop with an object built from the dataset row.
                XKop = XKOP.DataRow2XKOP(xkoprow);
            }
            return czywczytano;
        }

        /// <summary>
        /// Zapisanie danych nowej umowy w DataSecie i w bazie.
        /// Dodanie KPKOP dla osoby, jeżeli jeszcze nie istnieje.
        /// </summary>
        /// <returns></returns>
        public bool ZapisanieNowejUmowy()
        {
            // Every step, including the nested ZapisanieDanychDoBazy call, runs in this one
            // transaction. Any exception rolls back and returns false instead of throwing.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            // Stays empty when the context has no operator permissions, and is written as oper on
            // a newly created KPKOP.
            string operL = "";
            try
            {
                if (CtrlKontekstowa.UprawnieniaOperatora != null)
                    operL = CtrlKontekstowa.UprawnieniaOperatora.Login;

                // A KPKOP row is added for the person only if none exists, so repeated contracts
                // never duplicate it.
                if (
                    !KPKOP.CzyIstnieje(
                        XKop.sySlow,
                        XKop.nrEwid
                    )
                   )
                {
                    new KPKOP()
                    {
                        nrEwid = XKop.nrEwid,
                        sySlow = XKop.sySlow,
                        oper = operL,
                        dataCzas = DateTime.Now
                    }
                    .Dopisz();
                }

                // The number is drawn inside the transaction, so it commits or rolls back together
                // with the contract rows, and the history entry is given the same number.
                kpKUPiC.nrUmowy = KPKUPiC.NowyNumerUmowy(kpKUPiC.typUmowy, kpKUPiC.nrEwid, operL);
                kpKHP.nrUmowy = kpKUPiC.nrUmowy;
                // Compared with contracts already stored, because the new one is written only
                // later in ZapisanieDanychDoBazy. A start equal to the latest counts as latest; a
                // start one day earlier gives false, and the person's status is then left alone.
                CzyOstatniaUmowaDATAUMOWYOD =
                    kpKUPiC.dataUmowyOd >= KPKUPiC.DataRozpoczOstatniejUmowy(kpKUPiC.typUmowy, kpKUPiC.nrEwid, kpKUPiC.podstDodat);

                // Only a history entry of the Umowa change type, on the latest contract, moves the
                // contract's employment status onto the person.
                if (CzyOstatniaUmowaDATAUMOWYOD && kpKHP.typZmiany == StrukturyDanychKP.TypZmianyHistoriaPracy.Umowa.Symbol[0])
                    xKop.status = kpKUPiC.statusZatrudn;
                // The dataset is updated before the database; its false result is not checked
                // here.
                ZapamietanieDanychDataSet();
                //aktualizacja na poziomie kontrolki 
                ZapisanieDanychDoBazy(false, false);
                //OBSLUGA KOPIOWANIA PLANOW PRACY
                CntrlKPPla cntrlKPPla = new CntrlKPPla(ctrlkontekstowa.UprawnieniaOperatora);
                // Runs after the rows are written, still inside the transaction, so a failure here
                // also rolls back the new contract.
                cntrlKPPla.KPPLA_STALE_KOPIUJ(new StrukturyDanychKP.UmowaIdentyfikator(kpKUPiC.nrEwid, KPEnumParser.DajTypUmowy(kpKUPiC.typUmowy.ToString()), kpKUPiC.nrUmowy));
            }
            catch (Exception)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;
        }

        /// <summary>
        /// Walks back through earlier contracts of the same type, person and podstDodat, each
        /// looked up by the day before the previous one's start. It writes this contract's number
        /// into each nrUmSwiadPr that is still blank. It stops at the first contract that already
        /// has a number or when no contract is found. For example, if the contract just before this
        /// one already has a number, nothing changes.
        /// </summary>
        private void KPZATR_UP_NRSwiadectwa(KPKUPiC umowa)
        {
            DateTime dataNast = umowa.dataUmowyOd.AddDays(-1);
            KPKUPiC naswKPKUPiC = null;
            //szukanie poprzednich umow
            naswKPKUPiC = KPKUPiC.DajObiekt(umowa.typUmowy, umowa.nrEwid,umowa.podstDodat, dataNast);
            while (naswKPKUPiC != null && string.IsNullOrWhiteSpace(naswKPKUPiC.nrUmSwiadPr))
            {
                naswKPKUPiC.nrUmSwiadPr = umowa.nrUmowy;
                naswKPKUPiC.Modyfikuj();
                dataNast = naswKPKUPiC.dataUmowyOd.AddDays(-1);
                naswKPKUPiC = KPKUPiC.DajObiekt(umowa.typUmowy, umowa.nrEwid, umowa.podstDodat, dataNast);
            }
        }

        /// <summary>
        /// Zapisanie danych do DataSet (bez zapisu do bazy).
        /// </summary>
        /// <returns></returns>
        public bool ZapamietanieDanychDataSet()
        {            
            // Returns false only when both objects are missing. Any exception while updating the
            // dataset also yields false, and then the leave calculation is skipped.
            if (kpKUPiC == null && kpKHP == null)
                return false;
            try
            {
                ctrlkontekstowa.ZATRDataSet.KPKUPiC.AktualizujRekord(kpKUPiC);
                ctrlkontekstowa.ZATRDataSet.KPKHP.AktualizujRekord(kpKHP);                                
                // Uses the same latest-contract and Umowa-type test as ZapisanieNowejUmowy, so
                // person rows in both datasets change only in that case.
                if (CzyOstatniaUmowaDATAUMOWYOD && kpKHP.typZmiany == StrukturyDanychKP.TypZmianyHistoriaPracy.Umowa.Symbol[0])
                {
                    ctrlkontekstowa.ZATRDataSet.XKOP.AktualizujRekord(XKop);
                    ctrlkontekstowa.WyborOsobDataSet.XKOPforWYBOROSOB.AktualizujRekord(XKop);
                }
               
            }
            catch
            {
                return false;
            }
            // Without an absence-limit controller, nothing further is recalculated and the dataset
            // update counts as a success.
            if (CtrlKontekstowa.RefCtrlKPZATR_LIMITYABS == null)
                return true;
            if (kpKHP.typZmiany == StrukturyDanychKP.TypZmianyHistoriaPracy.ZakonczenieUmowy.Symbol[0])
            {
                // Only endings dated within the last two calendar years are recalculated: in year
                // Y, an ending in Y−2 qualifies but one in Y−3 does not.
                if (kpKHP.dataZmiany.Year >= DateTime.Today.Year - 2)
                    CtrlKontekstowa.RefCtrlKPZATR_LIMITYABS.Oblicz_KP_URLOP_PRZYS(kpKHP.dataZmiany, kpKUPiC, StrukturyDanychKP.TypZmianyLimityAbsencji.ZakonczenieUmowy);
            }

            return true;
        }

        /// <summary>
        /// Zapisuje bieżące dane w bazie. Opcjonalnie może wykonywać obsługę transakcji bazodanowej.
        /// </summary>
        /// <param name="obslugatransakcji">Wartość true - ze sprawdzaniem i obsługą transakcji, false bez.</param>
        /// <returns>Jeżeli dane zapisane poprawnie to true, w przypadku wystąpienia błedów false.</returns>
        public bool ZapisanieDanychDoBazy(bool obslugatransakcji, bool swiadectwo)
        {
            // With obslugatransakcji false, the caller owns the transaction and errors are
            // rethrown. With true, this method opens and commits its own and reports errors as
            // false.
            if (obslugatransakcji)
            {
                baza.OtworzPolaczenie();
                baza.OtworzTransakcje();
            }
            try
            {
                // Both records get the same timestamp, and, when permissions exist, the same
                // operator.
                kpKUPiC.dataCzas = KpKHP.dataCzas = DateTime.Now;
                if (CtrlKontekstowa.UprawnieniaOperatora != null)
                    kpKUPiC.oper = KpKHP.oper = CtrlKontekstowa.UprawnieniaOperatora.Login;
                // Each record is updated if its key already exists and inserted otherwise. The
                // history key also includes the change date.
                if (KPKUPiC.CzyIstnieje(kpKUPiC.typUmowy, kpKUPiC.nrEwid, kpKUPiC.nrUmowy))
                    kpKUPiC.Modyfikuj();
                else
                    kpKUPiC.Dopisz();

                if (KPKHP.CzyIstnieje(kpKHP.nrEwid, kpKHP.typUmowy, kpKHP.nrUmowy, kpKHP.dataZmiany))
                    kpKHP.Modyfikuj(kpKHP.dataZmiany);
                else
                    kpKHP.Dopisz();
                if (CzyOstatniaUmowaDATAUMOWYOD)
                {
                    if (kpKHP.typZmiany == StrukturyDanychKP.TypZmianyHistoriaPracy.Umowa.Symbol[0])
                    {
                        // For the latest contract, the person gets the status set during the
                        // new-contract save, and KPKOP's contract status is set to Pusty.
                        XKOP.UstawStatusOsoby(XKop.nrEwid, XKop.sySlow, XKop.status);
                        KPKOP.UstawStatusUmowy(XKop.sySlow, XKop.nrEwid, StatusUmowy.Pusty.Symbol);
                        // When a previous contract exists, its newest insurance entry is copied
                        // into a new entry for this contract. The copy starts at kpKHP.dataUmowy
                        // with ubezpieczPrzerwa '0', ubPodstDodat 'P' and empty strings for the
                        // break fields.
                        UmowaIdentyfikator naswUmowe = KPKUPiC.DajPoprzedniaUmowe(
                    new UmowaIdentyfikator(kpKHP.nrEwid, kpKHP.typUmowy, kpKHP.nrUmowy));
                        if (naswUmowe != null)
                        {
                            KPKUPiCUZUS naswKPKUPiCUZUS = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(
                                KPEnumRozszerzenia.DajKod(naswUmowe.TypUmowy)[0],
                                kpKHP.nrEwid, naswUmowe.NrUmowy, "P", kpKHP.dataUmowy,""
                                );
                            if (naswKPKUPiCUZUS != null)
                                new KPKUPiCUZUS()
                                {
                                    kodNFZ = naswKPKUPiCUZUS.kodNFZ,
                                    kodUbZUS = naswKPKUPiCUZUS.kodUbZUS,
                                    nrEwid = naswKPKUPiCUZUS.nrEwid,
                                    nrUmowy = kpKHP.nrUmowy,
                                    okresOd = kpKHP.dataUmowy,
                                    statusUb = naswKPKUPiCUZUS.statusUb,
                                    typUmowy = kpKHP.typUmowy,
                                    ubezpieczPrzerwa = '0',
                                    ubPodstDodat = 'P',
                                    kodZUSPrzerwy=String.Empty,
                                    kodAbsUbDodat=String.Empty,
                                    opisPrzyczynyUbDod=String.Empty
                                }.Dopisz();
                        }
                    }
                    // An ending on the latest contract marks KPKOP with the ended-contract status.
                    if (kpKHP.typZmiany == StrukturyDanychKP.TypZmianyHistoriaPracy.ZakonczenieUmowy.Symbol[0])
                        KPKOP.UstawStatusUmowy(XKop.sySlow, XKop.nrEwid, StrukturyDanychKP.StatusUmowy.ZakonczonaUmowa.Symbol);                    
                }
                //rewalidacja nr. swiadectw
                if (swiadectwo)
                    KPZATR_UP_NRSwiadectwa(kpKUPiC);
                // For any ending, the newest insurance entry of this contract is closed at the
                // ending date.
                if (kpKHP.typZmiany == StrukturyDanychKP.TypZmianyHistoriaPracy.ZakonczenieUmowy.Symbol[0])
                {
                    KPKUPiCUZUS naswKPKUPiCUZUS = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(
                        kpKHP.typUmowy, kpKHP.nrEwid, kpKHP.nrUmowy, "P", kpKHP.dataZakoncz,""
                        );
                    if (naswKPKUPiCUZUS != null)
                    {
                        naswKPKUPiCUZUS.okresDo = kpKHP.dataZakoncz;
                        naswKPKUPiCUZUS.Modyfikuj();
                    }
                }
                // aktualizacja tabel agregowanych staży pracy (na koniec obrabianej umowy)
                CtrlKPZATR_STAZ tmp_CtrlKPZATR_STAZ = new CtrlKPZATR_STAZ(CtrlKontekstowa);
                DateTime wStaz_RODZ_PRACY_DATAOD;
                DateTime wStaz_RODZ_PRACY_DATADO;
                // Recomputed at the end of every successful path inside the try, so a failure here
                // also rolls back or rethrows.
                tmp_CtrlKPZATR_STAZ.WyliczStaze(new DSFrmKPZATR_STAZ(), kpKUPiC.typUmowy, kpKUPiC.nrEwid, kpKUPiC.nrUmowy,
                                    out wStaz_RODZ_PRACY_DATAOD, out wStaz_RODZ_PRACY_DATADO);
            }
            catch (Exception exception_KPZATR_UP)
            {
                // Without transaction handling, the exception is rethrown so that the caller's
                // transaction can roll back.
                if (obslugatransakcji)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                else
                    throw exception_KPZATR_UP;
                return false;
            }
            if (obslugatransakcji)
            {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            return true;
        }

        #region Implementacja interfejsu ICtrlOknoWybranaUmowa

        /// <summary>
        /// Id elementu kolekcji OperacjeINFRA (wymagane dla implementacji interfejsu ICtrlOknoWybranaUmowa).
        /// </summary>
        public override string IDElementKolekcji
        {
            // Returns the static identifier, which is the same for every instance.
            get { return idElementKolekcji; }
        }
        /// <summary>
        /// Opis elementu kolekcji OperacjeINFRA (wymagane dla implementacji interfejsu ICtrlOknoWybranaUmowa).
        /// </summary>
        public override string OPISMENUElementKolekcji
        {
            // Returns the static menu text, which is the same for every instance.
            get { return opismenuElementKolekcji; }
        }

        /// <summary>
        /// Wywołanie okna do edycji danych umowy - implementacja interfesju ICtrlOknoWybranaUmowa.
        /// </summary>
        /// <param name="oknowywolania">Okno w którego kontekście ma zostać wywołane okno do edycji danych umowy.</param>
        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            // Same path as the one-argument WywolanieKPZATR_UP, so the persons collection is
            // rebuilt before the window opens.
            WywolanieKPZATR_UP(oknowywolania, false, false, false);
        }
        #endregion

        /// <summary>
        /// Referencja do obiektu XKop.
        /// </summary>
        public XKOP ReferencjaXKOP
        {
            // Exposes XKop; Wywolanie_Dopisz checks it for null after the add window closes.
            get { return XKop; }
        }
        /// <summary>
        /// Referencja do zmiennej KPKUPiC.
        /// </summary>
        public KPKUPiC ReferencjaKPKUPiC
        {
            // Exposes KpKUPiC; Wywolanie_Dopisz checks it for null after the add window closes.
            get { return KpKUPiC; }
        }
        /// <summary>
        /// Metoda ma na celu odświeżanie danych w tabeli KPKUPiC w DataSet.
        /// </summary>
        /// <param name="kpkupic">Obiekt umowy wymagający odświeżenia danych.</param>
        public void AktualizujDaneKPKUPiC(KPKUPiC kpkupic)
        {
            // Refreshes only the dataset row; nothing is written to the database.
            ctrlkontekstowa.ZATRDataSet.KPKUPiC.AktualizujRekord(kpkupic);
        }

        /// <summary>
        /// Zmiana daty wstąpienia do pracy.
        /// </summary>
        /// <param name="kpkupic">Obiekt umowy.</param>
        /// <param name="poprzedniaDataUmowy">Poprzednia data umowy.</param>
        internal void ModyfikacjaUmowy(KPKUPiC kpkupic, DateTime poprzedniaDataUmowy, char popPodstDodat)
        {
            // Uses the operator's Login without a null check, so the context must have permissions
            // set.
            Uprawnienia uprawnienia = CtrlKontekstowa.UprawnieniaOperatora;

            kpkupic.oper = uprawnienia.Login;

            // The history entry is found by the old start date, moved to the new one, and saved
            // below under the old key.
            KPKHP kphp = KPKHP.DajObiekt(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, poprzedniaDataUmowy);
            kphp.kodUmowy = kpkupic.kodUmowy;
            kphp.dataZmiany = kpkupic.dataUmowyOd;
            kphp.dataUmowy = kpkupic.dataUmowyOd;
            kphp.dataWazn = kpkupic.dataUmowyDo;
            kphp.oper = uprawnienia.Login;

            // This connection comes from the permissions, not from SetBaza. The transaction and
            // connection are closed only if this call opened the transaction; otherwise the caller
            // decides.
            DostepBd baza = uprawnienia.DajDostepBd();
            baza.OtworzPolaczenie();
            bool czyZostalaRozpoczetaTransakcja = baza.OtworzTransakcje();

            bool uda = false;
            try
            {
                kpkupic.Modyfikuj();
                kphp.Modyfikuj(poprzedniaDataUmowy);

                // An end date counts as real only when it is neither DataMinimalna nor DataZerowa;
                // otherwise the contract is treated as open-ended and nothing past an end is
                // removed.
                if (kpkupic.dataUmowyDo != XKPConst.DataMinimalna && kpkupic.dataUmowyDo != XKPConst.DataZerowa)
                {
                    KPKHP.UsunZapisyUmowyPoDacieBezZ(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyDo);
                }

                // Pay entries are first moved to the new start, and only then are entries outside
                // the new period removed.
                KPKUPlace.ZmienDateUmowy(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, poprzedniaDataUmowy, kpkupic.dataUmowyOd);
                KPKUPlace.UsunWpisyPrzedData(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyOd);
                if (kpkupic.dataUmowyDo != XKPConst.DataMinimalna && kpkupic.dataUmowyDo != XKPConst.DataZerowa)
                    KPKUPlace.UsunWpisyPoDacie(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyDo);

                // A changed podstDodat is carried into every dependent table listed below.
                if (popPodstDodat != kpkupic.podstDodat)
                {
                    KPAbsenc.ZmienPodstDodat(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.podstDodat);
                    KPLimityAbsPrac.ZmienPodstDodat(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.podstDodat);
                    KPAbsencStaz.ZmienPodstDodat(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.podstDodat);
                    KPCzPBilans.ZmienPodstDodat(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.podstDodat);
                    KPPlanUrlopu.ZmienPodstDodat(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.podstDodat);

                    KPWyplatyOsoby.ZmienPodstDodat(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.podstDodat);
                    KPWyplatySkladniki.ZmienPodstDodat(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.podstDodat);

                    KPStZatrD.ZmienPodstDodat(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.podstDodat);
                    KPStZatrS.ZmienPodstDodat(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.podstDodat);
                }


                // The limits follow the start date before entries before the new start are
                // deleted.
                KPLimityAbsPrac.ZmienDateUmowy(kpkupic.nrEwid,kpkupic.typUmowy,kpkupic.nrUmowy,poprzedniaDataUmowy,kpkupic.dataUmowyOd);

                // For an open-ended contract, DataMaksymalna is the upper bound, so the "outside
                // period" deletions below only trim entries before the start.
                DateTime dataDoDoUsuniecia = XKPConst.DataMaksymalna;
                if (kpkupic.dataUmowyDo != XKPConst.DataMinimalna && kpkupic.dataUmowyDo != XKPConst.DataZerowa)
                    dataDoDoUsuniecia = kpkupic.dataUmowyDo;
                KPLimityAbsPrac.UsunWpisyPrzedData(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyOd);
                KPKOPKary.UsunWpisyNieWOkresie(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyOd, dataDoDoUsuniecia);
                KPKOPNagrody.UsunWpisyNieWOkresie(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyOd, dataDoDoUsuniecia);
                KPKOPKursBHP.UsunWpisyNieWOkresie(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyOd, dataDoDoUsuniecia);

                KPCzPBilans.UsunWpisyPrzedData(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyOd);
                // Work-time records after the end date are removed only when a real end date exists.
                if (kpkupic.dataUmowyDo != XKPConst.DataMinimalna && kpkupic.dataUmowyDo != XKPConst.DataZerowa)
                    KPCzPEwid.UsunWpisyPoDacie(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyDo);

                KPKOPBadania.UsunWpisyNieWOkresie(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyOd, dataDoDoUsuniecia);
                KPPlanUrlopu.UsunWpisyNieWOkresie(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyOd, dataDoDoUsuniecia);
                KPHarmCzP.UsunWpisyNieWOkresie(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, kpkupic.dataUmowyOd, dataDoDoUsuniecia);
                // Set only after every write succeeds. An exception leaves it false, so finally
                // rolls back and the exception propagates.
                uda = true;

                // The current objects are replaced only after a successful write.
                KpKUPiC = kpkupic;
                KpKHP = kphp;

                // When the edited contract is the selected one, the selection is set to null and
                // then to the updated object, so the setter is reached with a changed value.
                if (ctrlkontekstowa.WybranaUmowa != null && KpKUPiC.Identyfikator.Equals(ctrlkontekstowa.WybranaUmowa.Identyfikator))
                {
                    ctrlkontekstowa.WybranaUmowa = null;
                    ctrlkontekstowa.WybranaUmowa = KpKUPiC;
                }

                // The context data is cleared and the bindings reset so that bound views re-read
                // the changed rows.
                ctrlkontekstowa.ZATRDataSet.CzyszczeniePrzedWczytaniemDanych();
                ctrlkontekstowa.WyborOsobKontekst.WyborOsobBindingSource.ResetBindings(false);
            }
            finally
            {
                // Commits when uda is true and rolls back otherwise, but only for a transaction
                // this call opened.
                if (czyZostalaRozpoczetaTransakcja)
                {
                    baza.ZamknijTransakcje(uda);
                    baza.ZamknijPolaczenie();
                }
            }
        }
    }
}
