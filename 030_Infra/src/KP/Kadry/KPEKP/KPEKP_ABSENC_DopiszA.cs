/*
 * Runs the modal dialog that adds a new absence to an employee's contract or modifies an existing
 * one. OtworzDoEdycji is the entry point: it stores the absence, the selected contract, the year
 * and the mode, fills the controls through InitKontrolek, shows the form and returns retKPAbsenc.
 * While the dialog is open, control events keep the hourly and whole-day fields consistent through
 * InitWgGodzinowa and propose working hours from the schedule. The blokadaZdarzeniaDataPocz flag
 * stops that proposal whenever the code itself sets the start date. On OK, the period is checked
 * locally and through refCtrl, narrowed to working time, checked against limits, saved through
 * ICntrlAbsencje and pushed back into refCtrl's dataset before the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infra.KP.Kadry.KPZATR.Logika;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Formy;
using Infra.KP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Wspolne.Model;
using Infra.Standardy;
using Infra.Typy;
using Infra.Obliczenia;
using Infra.Testy;
namespace Infra.KP.Kadry.KPEKP
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
    public partial class KPEKP_ABSENC_DopiszA : Form
    {
        /// <summary>
        /// Passed to message XKP027 when the absence or contract is missing, both in OtworzDoEdycji
        /// and in Sprawdz_Okres_Absenc.
        /// </summary>
        private string obiektedycji_Nazwa = "ABSENCJA"; //komunikat dla uzytkownika w przypadku niewczytania obiektu edytowanego
        /// <summary>
        /// Raised only inside UstawWartoscDataPocz. While it is true,
        /// datapoczInfraDate_ValueChanged does not overwrite the hour editors with a schedule
        /// proposal.
        /// </summary>
        private bool blokadaZdarzeniaDataPocz = false;
        /// <summary>
        /// Comes from the ponadLimit argument of OtworzDoEdycji and is passed unchanged to both the
        /// limit check and the save call.
        /// </summary>
        private bool dopiszPonadLimit = false;

        /// <summary>
        /// Odwo³anie do kontrolki wywo³uj¹cej dane okno
        /// </summary>
        CtrlKPEKP_ABSENC refCtrl;

        /// <summary>
        /// Umowa z pracownikiem, na podstawie której dopisujemy absencjê
        /// </summary>
        private Infra.KP.Dziedzinowa.KPKUPiC refKPKUPiC;

        /// <summary>
        /// Umowa z pracownikiem/kandydatem wybrana w ZDM - jeżeli wybrana nie jest tą, którą edytujemy to jest odpowiedni komunikat
        /// </summary>
        private Infra.KP.Dziedzinowa.KPKUPiC refKPKUPiCWybrana;

        /// <summary>
        /// Starts as the absence passed to OtworzDoEdycji and is replaced by the saved record on a
        /// successful OK. OtworzDoEdycji returns it, so a cancelled dialog returns the object it
        /// was given. In modify mode its nrAbsencji identifies the record being changed.
        /// </summary>
        Infra.KP.Dziedzinowa.KPAbsenc retKPAbsenc;
        Infra.KP.Dziedzinowa.KPAbsenc minusKPAbsenc; // wartoœci oryginalne zwracanej absencji

        /// <summary>
        /// Odwo³anie do rekordu wzorca sl_skpl, odpowiadaj¹cemu typowi aktualnej absencji - nie jest to id aktualnej umowy
        /// </summary>
        XSlSkPl refXSlSkPl = null;

        /// <summary>
        /// Set in OtworzDoEdycji. Chooses between the Dopisz and Modyfikuj branches in
        /// InitKontrolek, InitWgGodzinowa and buttonOK_Click.
        /// </summary>
        TrybPracyDopiszModyfikujEnum trybPracy;
        /// <summary>
        /// Settlement year. It is passed to the period check, the limit check and the save, and its
        /// first day selects the settlement period used by the absence-code search.
        /// </summary>
        int rok = 0;

        KPLimitAbsStan2 limitabsstan;

        /// <summary>
        /// Builds the controls, fills both combos and attaches the remaining handlers. The fields
        /// the handlers read are set only later, in OtworzDoEdycji.
        /// </summary>
        public KPEKP_ABSENC_DopiszA(CtrlKPEKP_ABSENC refctrl)
        {
            InitializeComponent();
            // Removes the accept button that the designer assigned, so pressing Enter does not run
            // buttonOK_Click.
            this.AcceptButton = null;
            refCtrl = refctrl;
            // The absence code cannot be typed in. Inside the dialog it changes only through
            // InitKontrolek or the search handler.
            absencjaProstySlownik.ReadOnly = true;

            // Pusty is inserted at index 0 to give the list an empty choice. InitKontrolek selects
            // index 0 in add mode. The handlers compare SelectedValue.ToString() with the Symbol
            // values bound here.
            TrybUdzieleniaList listaTrybow = new TrybUdzieleniaList();
            listaTrybow.Insert(0, TrybUdzielenia.Pusty);
            trybInfraCombo.DataSource = listaTrybow;
            trybInfraCombo.ValueMember = "Symbol";
            trybInfraCombo.DisplayMember = "Opis";

            // Same pattern for the document type. Pusty is at index 0, and Sprawdz_Cechy_Dokumentu
            // treats it as "no document".
            RodzajDokumZrodlList listaRodzajow = new RodzajDokumZrodlList();
            listaRodzajow.Insert(0, RodzajDokumZrodl.Pusty);
            rodzajdokInfraCombo.DataSource = listaRodzajow;
            rodzajdokInfraCombo.ValueMember = "Symbol";
            rodzajdokInfraCombo.DisplayMember = "Opis";

            // An empty document date is shown as blank and read as a null value.
            datadokInfraDate.NullText = "";
            datadokInfraDate.EmptyAsNull = true;

            absencjaProstySlownik.OnSzukajClick += new Szukaj(absencjaProstySlownik_OnSzukajClick);
            godzinowaCheckBox.CheckedChanged += new EventHandler(godzinowaCheckBox_CheckedChanged);
            // All four date and time editors share one Validated handler. It clears the control's
            // error mark and reapplies the hourly rules.
            datapoczInfraDate.Validated += new EventHandler(dataczasabsencji_Validated);
            datakoncInfraDate.Validated += new EventHandler(dataczasabsencji_Validated);
            czaspoczInfraDate.Validated += new EventHandler(dataczasabsencji_Validated);
            czaskoncInfraDate.Validated += new EventHandler(dataczasabsencji_Validated);
            trybInfraCombo.SelectedValueChanged += new EventHandler(trybInfraCombo_SelectedValueChanged);
            rodzajdokInfraCombo.SelectedValueChanged += new EventHandler(rodzajdokInfraCombo_SelectedValueChanged);
            // These Validating handlers never set e.Cancel, so they only update error marks and do
            // not block focus changes.
            groupboxOkresAbsencji.Validating += new CancelEventHandler(groupboxOkresAbsencji_Validating);
            groupboxCechy.Validating += new CancelEventHandler(groupboxCechy_Validating);
            buttonOK.Click += new EventHandler(buttonOK_Click);

            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Sets the start date without triggering the hour proposal. Without this, every correction
        /// the code makes to the start date, such as writing back a narrowed period, would replace
        /// the entered hours with the schedule's hours.
        /// </summary>
        void UstawWartoscDataPocz(DateTime data)
        {
            blokadaZdarzeniaDataPocz = true;
            this.datapoczInfraDate.Value = data;
            blokadaZdarzeniaDataPocz = false;
        }

        /// <summary>
        /// Kontrolka selecta trybu udzielenia zmienila wartosc
        /// </summary>
        void trybInfraCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no mode chosen, the document type is unlocked and its current value is kept.
            if (trybInfraCombo.SelectedValue == null || trybInfraCombo.SelectedValue.ToString() == TrybUdzielenia.Pusty.Symbol)
            {
                rodzajdokInfraCombo.ReadOnly = false;
                return;
            }
            else if (trybInfraCombo.SelectedValue.ToString() == TrybUdzielenia.Oddelegowanie.Symbol)
            {
                // Secondment forces the business-trip document type. The next three modes force
                // the leave-application type.
                rodzajdokInfraCombo.SelectedValue = RodzajDokumZrodl.DelegacjaSluzbowa.Symbol;
            }
            else if (trybInfraCombo.SelectedValue.ToString() == TrybUdzielenia.Plan.Symbol)
            {
                rodzajdokInfraCombo.SelectedValue = RodzajDokumZrodl.WniosekUrlop.Symbol;
            }
            else if (trybInfraCombo.SelectedValue.ToString() == TrybUdzielenia.TelZadanie.Symbol)
            {
                rodzajdokInfraCombo.SelectedValue = RodzajDokumZrodl.WniosekUrlop.Symbol;
            }
            else if (trybInfraCombo.SelectedValue.ToString() == TrybUdzielenia.Wniosek.Symbol)
            {
                rodzajdokInfraCombo.SelectedValue = RodzajDokumZrodl.WniosekUrlop.Symbol;
            }

            // Reached by every non-empty mode, including one that matches none of the branches
            // above. In that case the combo is locked without a value being set.
            rodzajdokInfraCombo.ReadOnly = true;

        }

        /// <summary>
        /// Walidacja cech dokumentu źródłowego
        /// </summary>
        void groupboxCechy_Validating(object sender, CancelEventArgs e)
        {
            // The result is ignored here. Only the error mark on the document date is updated.
            Sprawdz_Cechy_Dokumentu();
        }
        
        /// <summary>
        /// Walidacja okresu absencji
        /// </summary>
        void groupboxOkresAbsencji_Validating(object sender, CancelEventArgs e)
        {
            // InitWgGodzinowa runs first so the end date is already normalised to the start date,
            // or the next day, before the period is checked.
            InitWgGodzinowa();
            Sprawdz_Okres_Absenc();
        }

        /// <summary>
        /// Zmiana stanu checkboxa czas absencji w godzinach
        /// </summary>
        void godzinowaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.InitWgGodzinowa();

            if (godzinowaCheckBox.Checked)
            {
                // Ticking the box fills the hour editors from the schedule for the current start
                // date. Unticking leaves them as they are.
                DajPropozycjeGodzinAbsencji(this.datapoczInfraDate.Value);
            }
        }

        /// <summary>
        /// Walidacja danych kontrolki z dat¹ zale¿nych od wgodzinowa
        /// </summary>
        void dataczasabsencji_Validated(object sender, EventArgs e)
        {
            // Removes any mark Sprawdz_Okres_Absenc put on this editor. The next check sets it
            // again if the problem remains.
            this.errorprovider.SetError(sender as Control, null);
            this.InitWgGodzinowa();
        }

        /// <summary>
        /// Zmieniono typ dokumentu zaródlowego
        /// </summary>
        void rodzajdokInfraCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            // The SelectedIndex guard prevents a null SelectedValue from being read when nothing
            // is selected, which is the add-mode state after SelectedIndex = -1. For a leave
            // application the number field is emptied and locked.
            if (rodzajdokInfraCombo.SelectedIndex >= 0 && rodzajdokInfraCombo.SelectedValue.ToString() == RodzajDokumZrodl.WniosekUrlop.Symbol)
            {
                //numerdok u¿ywamy dla sumy dni roboczych w przypadku wniosku urlopowego
                numerdokInfraText.Text = "";
                numerdokInfraText.ReadOnly = true;
            }
            else
            {
                numerdokInfraText.ReadOnly = false;
            }

        }

        /// <summary>
        /// Zatwierdzenie wprowadzonych danych absencji
        /// </summary>
        void buttonOK_Click(object sender, EventArgs e)
        {
            bool walidacja = true;

            // Both checks run in full before the combined result is tested, so all error marks are
            // shown at once. The single & on the test does not short-circuit either.
            OkresAbsencjiException okexc = Sprawdz_Okres_Absenc();
            if (okexc != null)
            {
                walidacja = false;
                // An exception without details produces a plain asterisk dialog. One with details
                // opens the error box that shows them.
                if (okexc.DetailsMessage.Length < 1)
                {
                    Infra.Standardy.OknaDialogowe.AsteriskSzablon(okexc.Message);
                }
                else
                {
                    Infra.Standardy.ErrorMessageBox.Show(XKPDefaults.ErrorMessageTitle, okexc.Message, okexc.DetailsMessage, okexc, this);
                }
            }
            bool validatedcyf = this.Sprawdz_Cechy_Dokumentu();

            if (!(walidacja & validatedcyf))
                return;

            // After the two checks above, the framework validation of the Infra controls on the
            // form must also pass.
            if (!InfraFormExtender.Validate(this))
                return;

            try
            {
                Infra.KP.Kadry.KPEKP.Logika.ICntrlAbsencje cntrlAbsencje = IoC.DajObiekt<Infra.KP.Kadry.KPEKP.Logika.ICntrlAbsencje>();
                
                Boolean czygodzinowa = godzinowaCheckBox.Checked;

                DateTime dataOd = datapoczInfraDate.Value.Date;
                DateTime dataDo = datakoncInfraDate.Value.Date;

                // For a whole-day absence both times stay zero. For example, days D1 to D3 give
                // the span D1 00:00 to D3 00:00.
                WymiarCzasuHMS godzRozpocz = WymiarCzasuHMS.Zero;
                WymiarCzasuHMS godzZakoncz = WymiarCzasuHMS.Zero;

                if (czygodzinowa)
                {
                    // For an hourly absence the times come from the time editors. For example,
                    // 08:00 to 12:00 on day D gives D 08:00 to D 12:00. When the end time is
                    // earlier than the start time, InitWgGodzinowa has already moved dataDo to the
                    // next day.
                    godzRozpocz = new WymiarCzasuHMS(czaspoczInfraDate.Value);
                    godzZakoncz = new WymiarCzasuHMS(czaskoncInfraDate.Value);
                }

                // Left empty when no document type is selected.
                string SyRodzajDok = string.Empty;
                if (rodzajdokInfraCombo.SelectedValue != null)
                    SyRodzajDok = rodzajdokInfraCombo.SelectedValue.ToString();

                // The identifier comes from refKPKUPiC, the absence's own contract, not from the
                // contract selected by the caller.
                Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator umowa = new UmowaIdentyfikator(refKPKUPiC.nrEwid, KPEnumParser.DajTypUmowy(refKPKUPiC.typUmowy.ToString()), refKPKUPiC.nrUmowy);
                Infra.Typy.PrzedzialCzasu czasAbs = new PrzedzialCzasu(dataOd.Add((TimeSpan)godzRozpocz), dataDo.Add((TimeSpan)godzZakoncz));
                // Narrows the span to the employee's working time. A null result means none of the
                // span falls inside working time, and the dialog stays open for correction.
                czasAbs = cntrlAbsencje.SPR_ABSUP_Godz(umowa, czasAbs , czygodzinowa ? CzasAbsencjiEnum.Godzinowa : CzasAbsencjiEnum.Zakładowa);
                if (czasAbs == null)
                {
                    MessageBox.Show("Okres absencji w całości poza czasem pracy pracownika, skoryguj czas absencji", "Rejestracja absencji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The narrowed period is written back so the user sees what will be saved. The
                // start date goes through UstawWartoscDataPocz so the narrowed hours are not
                // replaced by a proposal.
                UstawWartoscDataPocz(czasAbs.DataOd.Value.Date);
                datakoncInfraDate.Value = czasAbs.DataDo.Value.Date;

                if (czygodzinowa)
                {
                    czaspoczInfraDate.Value = czasAbs.DataOd.Value;
                    czaskoncInfraDate.Value = czasAbs.DataDo.Value;
                }

                // Checks the narrowed span against the absence limits for the year. In modify mode
                // the existing absence number is passed, and null is passed when adding.
                Infra.KP.Kadry.KPEKP.Model.WalidacjaAbsencji walidacjaAbs = cntrlAbsencje.SPR_ABSUP_Limit(umowa,
                    rok,
                    absencjaProstySlownik.Text,
                    czygodzinowa ? CzasAbsencjiEnum.Godzinowa : CzasAbsencjiEnum.Zakładowa,
                    czasAbs,
                    (trybInfraCombo.SelectedValue != null) ? KPEnumParser.DajTrybUdzieleniaAbsencji(trybInfraCombo.SelectedValue.ToString()) : TrybUdzieleniaAbsencjiEnum.Pusty,
                    (trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj ? retKPAbsenc.nrAbsencji : null),
                    true, dopiszPonadLimit
                    );

                if (!walidacjaAbs.CzyAbsencjaPoprawna)
                {
                    // Lists every reason from KomentarzeBlad and keeps the dialog open without
                    // saving.
                    OknaDialogowe.AsteriskSzablon("Nie można zarejestrować absencji z następujących powodów:" + Environment.NewLine + string.Join(Environment.NewLine, walidacjaAbs.KomentarzeBlad.ToArray()));
                    return;
                }
                else if (walidacjaAbs.CzySkroconoAbsencje)
                {
                    // A shortened period is shown in the editors, and the reasons are reported in
                    // an information box. Saving then continues with the shortened period.
                    UstawWartoscDataPocz(walidacjaAbs.OkresAbsencji.DataOd.Value.Date);
                    datakoncInfraDate.Value = walidacjaAbs.OkresAbsencji.DataDo.Value.Date;

                    if (czygodzinowa)
                    {
                        czaspoczInfraDate.Value = walidacjaAbs.OkresAbsencji.DataOd.Value;
                        czaskoncInfraDate.Value = walidacjaAbs.OkresAbsencji.DataDo.Value;
                    }

                    MessageBox.Show(string.Join(Environment.NewLine, walidacjaAbs.KomentarzeSkrot.ToArray()), "Rejestracja absencji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                try
                {
                    // The dates and times saved come from walidacjaAbs.OkresAbsencji, not from the
                    // editors or czasAbs. The care birth date is sent only when the care group is
                    // enabled and its year is above 1900. The relationship is the first character
                    // of the combo text, so "1 - Dziecko" is saved as '1'.
                    retKPAbsenc = cntrlAbsencje.KPEKP_ABS_Zapisz(refKPKUPiC.nrEwid, refKPKUPiC.typUmowy.ToString(), refKPKUPiC.nrUmowy,
                        absencjaProstySlownik.Text, XKPConst.SymbolModulu, rok, 
                        !datadokInfraDate.ValueIsDbNull ? (DateTime?)datadokInfraDate.Value.Date : null,
                        (trybInfraCombo.SelectedValue != null) ? KPEnumParser.DajTrybUdzieleniaAbsencji(trybInfraCombo.SelectedValue.ToString()) : TrybUdzieleniaAbsencjiEnum.Pusty,
                        czygodzinowa ? CzasAbsencjiEnum.Godzinowa : CzasAbsencjiEnum.Zakładowa,
                        walidacjaAbs.OkresAbsencji.DataOd.Value.Date, walidacjaAbs.OkresAbsencji.DataDo.Value.Date,
                        new WymiarCzasuHMS(walidacjaAbs.OkresAbsencji.DataOd.Value), new WymiarCzasuHMS(walidacjaAbs.OkresAbsencji.DataDo.Value),
                        zawieszaCheckBox.Checked, SyRodzajDok,
                        numerdokInfraText.Text,
                        trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj ? (int?)retKPAbsenc.nrAbsencji : null,
                        txtKodChoroby.Text,
                        true, true, dopiszPonadLimit,
                        grbOpieka.Enabled && dtpDataUrCzRo.Value.Year > 1900 ? (DateTime?)dtpDataUrCzRo.Value : null,
                        cmbPokrewienstwo.SelectedIndex >= 0 ? (char?)cmbPokrewienstwo.Text[0] : null,
                        txtNazwiskoImieCzRo.Text,
                        txtPodstawaPrawna.Text
                        );

                    // Hands the saved record to the calling control so it can update its dataset.
                    refCtrl.ZapamietanieDanychDataSet(retKPAbsenc, true);

                    if (zawieszaCheckBox.Checked)
                    {
                        // The dates in this message are dataOd and dataDo as read at the start of
                        // the click, before any narrowing or shortening.
                        MessageBox.Show("Umowa z pracownikiem " + refCtrl.XKop.imie1 + " " + refCtrl.XKop.nazwisko + " została zawieszona na okres " +
                            dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString() + ".", "Zawieszenie umowy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Closing ends ShowDialog, and OtworzDoEdycji then returns the saved
                    // retKPAbsenc.
                    this.Close();
                }
                catch (Exception exup)
                {
                    // Errors from the save itself are reported here, and the dialog stays open for
                    // another attempt.
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas zapisu danych o absencji: " + exup.Message, "Zapis danych", exup);
                }
            }
            catch (Exception exdzm)
            {
                // Errors from the earlier logic calls, such as resolving the service or checking
                // the period or limits, end here. The dialog stays open.
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas zapisu danych o absencji: " + exdzm.Message, "Zapis danych", exdzm);
            }

        }

        /// <summary>
        /// W³¹czenie okna poprzez przycisk Szukaj w kontrolce Slownik
        /// </summary>       
        void absencjaProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            // The search uses the settlement period that contains the first day of rok. If there
            // is none, a message is shown and the dictionary is not opened.
            OkresObrachKP ok = refCtrl.Ctrl_XSlSkPl.OkresyObrachKP.WybierzOkresObrachNaDzien(XKPDate.PoczatekRoku(rok));
            if (ok == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP017(XKPDate.PoczatekRoku(rok)));
                return;
            }

            // Opens the absence help with the current entry preselected. Only a non-null choice
            // replaces the code in the control.
            XSlSkPl slownik = refCtrl.Ctrl_XSlSkPl.WywolaniePomocAbsencje(ok.IdOkresO, absencjaProstySlownik.Wartosc as XSlSkPl, this);

            if (slownik != null)
            {
                absencjaProstySlownik.Text = slownik.kodSkl;
            }
        }

        /// <summary>
        /// Returns null when the period is acceptable, and otherwise the exception describing it.
        /// It first clears the marks on both date editors, then checks that the absence, contract
        /// and dictionary entry are present. It then builds a copy of retKPAbsenc carrying the
        /// editor values and lets refCtrl.Sprawdz_Okres_Absenc throw if the period is wrong.
        /// </summary>
        OkresAbsencjiException Sprawdz_Okres_Absenc()
        {
            OkresAbsencjiException okexc = new OkresAbsencjiException();
            this.errorprovider.SetError(datakoncInfraDate, "");
            this.errorprovider.SetError(datapoczInfraDate, "");

            //sprawdzenie podstawowe
            if (refKPKUPiC == null || retKPAbsenc == null )
            {
                // A missing absence or contract is reported as an unloaded object before any
                // period logic runs.
                okexc.OkresAbsencjiExceptionMessage = KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa);
                return okexc;
            }
            if (refXSlSkPl == null)
            {
                okexc.OkresAbsencjiExceptionMessage = KomunikatyGARMETOR.XKP.XKP001("SKŁADNIKA ABSENCJI");
                return okexc;
            }

            //budowa parametru
            Infra.KP.Dziedzinowa.KPAbsenc rekabsenc= new Infra.KP.Dziedzinowa.KPAbsenc(retKPAbsenc);
            // The copy is filled instead of retKPAbsenc, so a failed check leaves the edited
            // record unchanged.
            rekabsenc.dataOd = this.datapoczInfraDate.Value.Date;
            rekabsenc.dataDo = this.datakoncInfraDate.Value.Date;
            rekabsenc.godzRozpocz = this.czaspoczInfraDate.Value;
            rekabsenc.godzZakoncz = this.czaskoncInfraDate.Value;
            rekabsenc.godzinowa = this.godzinowaCheckBox.Checked;
            if (!rekabsenc.godzinowa.Value)
            {
                // For a whole-day absence the hour editors are ignored. The times are set to the
                // minimum and maximum constants so the check sees whole days.
                rekabsenc.godzRozpocz = XKPConst.DataMinimalna;
                rekabsenc.godzZakoncz = XKPConst.DataMaksymalna;
            }

            try
            {
                refCtrl.Sprawdz_Okres_Absenc(rok, refKPKUPiC, rekabsenc, refXSlSkPl);
                return null;
            }
            catch (OkresAbsencjiException e)
            {
                // The general message goes on the end date only when there are no details. The
                // per-field messages below then set their own editors and can replace it.
                if (e.DetailsMessage.Length < 1)
                    this.errorprovider.SetError(datakoncInfraDate, e.Message);

                if ((e.DataOdMessage.Length > 0))
                    this.errorprovider.SetError(datapoczInfraDate, e.DataOdMessage);
                if ((e.DataDoMessage.Length > 0))
                    this.errorprovider.SetError(datakoncInfraDate, e.DataDoMessage);
                if ((e.GodzRozpoczMessage.Length > 0))
                    this.errorprovider.SetError(czaspoczInfraDate, e.GodzRozpoczMessage);
                if ((e.GodzZakonczMessage.Length > 0))
                    this.errorprovider.SetError(czaskoncInfraDate, e.GodzZakonczMessage);

                return e;
            }
        }

        /// <summary>
        /// Sprawdzanie danych dokumentu źródłowego
        /// </summary>
        bool Sprawdz_Cechy_Dokumentu()
        {
            // Returns true without any checks when no document type, or the empty type, is
            // selected. Otherwise the document date must be set and must not fall before 1980. For
            // example, a date in 1975 gets XKP040 and the method returns false.
            this.errorprovider.SetError(datadokInfraDate, "");

            if (rodzajdokInfraCombo.SelectedValue == null || rodzajdokInfraCombo.SelectedValue.ToString() == RodzajDokumZrodl.Pusty.Symbol)
            {
                return true;
            }

            bool walidacja = true;

            if (datadokInfraDate.Value == XKPConst.DataZerowa)
            {
                errorprovider.SetError(datadokInfraDate, KomunikatyGARMETOR.XKP.XKP018("DATA DOKUMENTU ŹRÓDŁOWEGO"));
                walidacja = false;
            }
            else if (datadokInfraDate.Value.Year < 1980)
            {
                errorprovider.SetError(datadokInfraDate, KomunikatyGARMETOR.XKP.XKP040("DATA DOKUMENTU ŹRÓDŁOWEGO", ""));
                walidacja = false;
            }

            return walidacja;
        }

        /// <summary>
        /// Fills every control from the absence according to trybPracy, then sets what can be
        /// edited. This covers care data by absence type, settlement locks, sickness-specific
        /// fields and the other-contract notice. It ends with InitWgGodzinowa.
        /// </summary>
        void InitKontrolek(Infra.KP.Dziedzinowa.KPAbsenc kpabsenc)
        {
            errorprovider.Clear();

            this.SuspendLayout();

            // tryb pracy okna
            this.Text = (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz ? "Dopisywanie" : "Modyfikacja") + " absencji";

            // Setting the mode fires trybInfraCombo_SelectedValueChanged, which may force a
            // document type. In modify mode the stored document type is assigned later and
            // overrides it.
            trybInfraCombo.SelectedValue = kpabsenc.trybUdzielenia.ToString();
            this.absencjaProstySlownik.Text = kpabsenc.kodAbsencji;
            // Wartosc is read after Text is set. The suspension box starts from the dictionary
            // entry's zawieszaUmowe flag and is unticked when the code resolves to nothing.
            if (absencjaProstySlownik.Wartosc != null && ((XSlSkPl)absencjaProstySlownik.Wartosc).zawieszaUmowe)
            {
                zawieszaCheckBox.Checked = true;
            }
            else
            {
                zawieszaCheckBox.Checked = false;
            }

            // Dictionary entry for the absence code, used by the period check, the suspension lock
            // and the start-date validation.
            refXSlSkPl = XSlSkPl.DajObiekt(kpabsenc.kodAbsencji);

            //mo¿liwoœæ wprowadzenia danych o opiece ma miejsce tylko w przypadku zasi³ków (ch,m,o,y) i wybranych absencji urlopowych (C311, C312, C325, C327)
            XSlSkPl xslabs = XSlSkPl.DajObiekt(kpabsenc.kodAbsencji);

            if (xslabs != null)
            {
                if ((xslabs.typSkPl.StartsWith("C") && (xslabs.kodZusP == "311" || xslabs.kodZusP == "312" || xslabs.kodZusP == "325" || xslabs.kodZusP == "327"))
                    || xslabs.typSkPl.StartsWith("O") || xslabs.typSkPl.StartsWith("Y"))
                {
                    grbOpieka.Enabled = true;
                }
                else
                {
                    grbOpieka.Enabled = false;
                }
            }
            else
            {
                // An unknown absence code also disables the care group.
                grbOpieka.Enabled = false;
            }

            if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
            {
                // Add-mode defaults are today for both dates and the current hour and minute for
                // the start time, with the end 30 minutes later. For example, 14:07 gives 14:07 to
                // 14:37. Seconds are dropped.
                UstawWartoscDataPocz(DateTime.Now);
                datakoncInfraDate.Value = DateTime.Now;
                czaspoczInfraDate.Value = XKPConst.DataMinimalna.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute);
                czaskoncInfraDate.Value = czaspoczInfraDate.Value.AddMinutes(30);

                trybInfraCombo.SelectedIndex = 0;
                zawieszaCheckBox.ReadOnly = false;
                godzinowaCheckBox.ReadOnly = false;
       
                this.absencjaProstySlownik.Select();
                this.rodzajdokInfraCombo.SelectedIndex = -1;
                this.numerdokInfraText.Text = "";
                this.txtKodChoroby.Text = "";
                datapoczInfraDate.Enabled = true;
                czaspoczInfraDate.Enabled = true;
                lblAbsencjaCzesciowoRozliczona.Visible = false;

                // For the UrlopOpieka type, the hourly flag is taken from the first absence in the
                // caller's dataset with the same code, employee and year. If there is none, the
                // box is left unticked.
                if (refXSlSkPl.typSkPl == Infra.GarmeTor.XKP.StrukturyDanychKP.TypySkladnikowPlac.SlownikA.UrlopOpieka.MaskaTypu)
                {
                    var u = refCtrl.RefKPEKPDataSet.KPAbsenc.Cast<KPEKPDataSet.KPAbsencRow>()
                        .Where(r => r.KodAbsencji == kpabsenc.kodAbsencji && r.NrEwid == kpabsenc.nrEwid && r.DataOd.Year == rok).FirstOrDefault();
                    godzinowaCheckBox.Checked = (u != null && u.Godzinowa == true);
                }

                // Care data starts empty when adding.
                cmbPokrewienstwo.SelectedIndex = -1;
                dtpDataUrCzRo.ValueIsDbNull = true;
                txtNazwiskoImieCzRo.Text = string.Empty;
                txtPodstawaPrawna.Text = string.Empty;
            }
            else
            {
                // The hourly flag is set first. Its CheckedChanged handler may propose hours, and
                // the stored dates and times assigned next replace them.
                this.godzinowaCheckBox.Checked = kpabsenc.godzinowa.Value;
                UstawWartoscDataPocz(kpabsenc.dataOd.Value);
                this.datakoncInfraDate.Value = kpabsenc.dataDo.Value;
                this.czaspoczInfraDate.Value = kpabsenc.godzRozpocz.Value;
                this.czaskoncInfraDate.Value = kpabsenc.godzZakoncz.Value;

                // A stored 'T' ticks the suspension box and also locks it, so an existing
                // suspension cannot be removed here.
                this.zawieszaCheckBox.Checked = (int?)kpabsenc.zawiesza == char.ConvertToUtf32("T", 0);
                if ((int?)kpabsenc.zawiesza == char.ConvertToUtf32("T", 0))
                    this.zawieszaCheckBox.ReadOnly = true;
                else
                    this.zawieszaCheckBox.ReadOnly = false;

                this.rodzajdokInfraCombo.SelectedValue = kpabsenc.syDokumentu;
                this.numerdokInfraText.Text = kpabsenc.nrDokumentu;
                if (kpabsenc.wniosekData.HasValue)
                    datadokInfraDate.Value = kpabsenc.wniosekData.Value;
                else
                    datadokInfraDate.ValueIsDbNull = true;


                // In modify mode the absence cannot be switched between hourly and whole-day.
                godzinowaCheckBox.ReadOnly = true;

                this.datapoczInfraDate.Select();

                // The last settled date for this absence number is looked up in payroll components
                // and in sickness benefits, and the later of the two is used.
                DateTime? ostRozliczenieWyplaty = Infra.KP.Dziedzinowa.KPWyplatySkladniki.DajOstatniaDateRozliczonaDlaNrAbsencji(kpabsenc.typUmowy.Value, kpabsenc.nrEwid.Value, kpabsenc.nrAbsencji.Value);
                DateTime? ostRozliczenieZChoroby = Infra.KP.Dziedzinowa.KPZasChor.DajOstatniaDateRozliczonaDlaNrAbsencji(kpabsenc.typUmowy.Value, kpabsenc.nrEwid.Value, kpabsenc.nrAbsencji.Value);

                DateTime? ostRozliczenie = Math2.Max(ostRozliczenieWyplaty, ostRozliczenieZChoroby);

                if (ostRozliczenie != null)
                {
                    // Once any part is settled, the start date and time are locked. When the
                    // settled date equals the stored end date, the end date is locked as well and
                    // the label reports a fully settled absence.
                    this.datapoczInfraDate.Enabled = false;
                    this.czaspoczInfraDate.Enabled = false;
                                                       
                    lblAbsencjaCzesciowoRozliczona.Text = "Absencja jest częściowo rozliczona";
                    lblAbsencjaCzesciowoRozliczona.Visible = true;

                    if (kpabsenc.dataDo.HasValue && kpabsenc.dataDo.Value == ostRozliczenie.Value)
                    {
                        this.datakoncInfraDate.Enabled = false;
                        lblAbsencjaCzesciowoRozliczona.Text = "Absencja jest rozliczona";
                    }
                }
                else
                {
                    datapoczInfraDate.Enabled = true;
                    czaspoczInfraDate.Enabled = true;
                    lblAbsencjaCzesciowoRozliczona.Visible = false;
                }

                // opiekun

                if (kpabsenc.pokrewienstwoCzR == '1')
                {
                    // Maps the stored codes '1', '2' and '3' to combo positions 0 to 2, which
                    // match the order of the designer items. Saving reads the first character
                    // back. Any other value leaves the combo empty.
                    cmbPokrewienstwo.SelectedIndex = 0;
                }
                else if (kpabsenc.pokrewienstwoCzR == '2')
                {
                    cmbPokrewienstwo.SelectedIndex = 1;
                }
                else if (kpabsenc.pokrewienstwoCzR == '3')
                {
                    cmbPokrewienstwo.SelectedIndex = 2;
                }
                else
                {
                    cmbPokrewienstwo.SelectedIndex = -1;
                }

                if (kpabsenc.dataUrodzCzR.HasValue)
                {
                    dtpDataUrCzRo.Value = kpabsenc.dataUrodzCzR.Value;
                }
                else
                {
                    dtpDataUrCzRo.ValueIsDbNull = true;
                }

                txtNazwiskoImieCzRo.Text = kpabsenc.nazwiskoImieCzR;

                txtPodstawaPrawna.Text = kpabsenc.podstawaPrawna;

                // For an eZLA document, the relationship and the birth date cannot be edited.
                if (kpabsenc.syDokumentu == "eZLA")
                {
                    cmbPokrewienstwo.ReadOnly = true;
                    dtpDataUrCzRo.ReadOnly = true;
                }
                else
                {
                    cmbPokrewienstwo.ReadOnly = false;
                    dtpDataUrCzRo.ReadOnly = false;
                }
            }

            // The first letter of typSkPl, compared in upper case, is checked against the first
            // character of the sickness mask. For sickness absences the circumstances group is
            // disabled and the disease code is enabled. Modify mode loads the code from opis10.
            // For all other absences the disease code is cleared and disabled.
            if (xslabs != null && xslabs.typSkPl.ToUpper()[0] == Infra.GarmeTor.XKP.StrukturyDanychKP.TypySkladnikowPlac.SlownikA.Chorobowe.MaskaTypu[0])
            {
                this.groupboxOkolicznosci.Enabled = false;
                this.txtKodChoroby.Enabled = true;

                if (trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj)
                {
                    this.txtKodChoroby.Text = kpabsenc.opis10;
                }
            }
            else
            {
                this.groupboxOkolicznosci.Enabled = true;
                this.txtKodChoroby.Enabled = false;
                this.txtKodChoroby.Text = string.Empty;
            }

            // A notice is shown when the absence's own contract differs from the selected one in
            // number, type or employee number.
            if (refKPKUPiC.nrUmowy != this.refKPKUPiCWybrana.nrUmowy || refKPKUPiC.typUmowy != this.refKPKUPiCWybrana.typUmowy ||
                refKPKUPiC.nrEwid != this.refKPKUPiCWybrana.nrEwid)
            {
                this.pnlInnaUmowa.Visible = true;

                KrotkieDaneUmowy kd = IoC.DajObiekt<Infra.KP.Kadry.KPZATR.Logika.ICntrlZatrudnienie>()
                    .DajUmoweKrotkieDane(new UmowaIdentyfikator(refKPKUPiC.nrEwid, refKPKUPiC.typUmowy, refKPKUPiC.nrUmowy));
                lblInnaUmowa.Text = "Wybrana absencja odnosi się do innej umowy:" + Environment.NewLine + 
                    "" + kd.KodINazwaUmowy + " od dnia: " + kd.DataUmowyOd.ToShortDateString();
                // A termination date takes precedence and is marked as ended. The planned end date
                // is shown only when there is no termination date.
                if (kd.DataZakoncz != null)
                {
                    lblInnaUmowa.Text = lblInnaUmowa.Text + " do dnia: " + kd.DataZakoncz.Value.ToShortDateString() + " zakończona";
                }
                else if (kd.DataUmowyDo != null)
                {
                    lblInnaUmowa.Text = lblInnaUmowa.Text + " do dnia: " + kd.DataUmowyDo.Value.ToShortDateString();
                }
            }
            else
            {
                // The form shrinks by the panel's height before the panel is hidden. With the
                // designer's 38 px panel, the form becomes 38 px shorter.
                this.Height = this.Height - pnlInnaUmowa.Height;
                this.pnlInnaUmowa.Visible = false;
            }

            InitWgGodzinowa();

            this.ResumeLayout();

        }

        /// <summary>
        /// Applies the hourly-or-whole-day layout and derives the end date. It is called from
        /// initialisation, from the checkbox, from every date editor's Validated event and before
        /// the period check.
        /// </summary>
        void InitWgGodzinowa()
        {
            if (this.godzinowaCheckBox.Checked)
            {
                this.czaspoczInfraDate.Visible = this.czaskoncInfraDate.Visible = true;

                this.datakoncInfraDate.ReadOnly = true;
                // Only the times of day are compared. For example, 08:00 to 12:00 keeps the end
                // date equal to the start date, while 22:00 to 06:00 moves it to the next day.
                if (czaspoczInfraDate.Value.TimeOfDay <= czaskoncInfraDate.Value.TimeOfDay)
                {
                    UstawWartoscDataPocz(this.datapoczInfraDate.Value.Date);
                    this.datakoncInfraDate.Value = this.datapoczInfraDate.Value.Date;
                }
                else
                {
                    UstawWartoscDataPocz(this.datapoczInfraDate.Value.Date);
                    this.datakoncInfraDate.Value = this.datapoczInfraDate.Value.AddDays(1);
                }

                //Zabezpiecza obiekt przed tym czy zosta³a wybrana absencja godzinowa
                //czyli absencja  nie zawiesza umowy

                zawieszaCheckBox.Checked = false;
                // An hourly absence is never marked as suspending, and the box is locked so it
                // cannot be ticked.
                zawieszaCheckBox.ReadOnly = true;
            }
            else
            {
                this.czaspoczInfraDate.Visible = this.czaskoncInfraDate.Visible = false;

                this.datakoncInfraDate.ReadOnly = false;
                if (trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj && retKPAbsenc.zawiesza == 'T')
                {
                    this.zawieszaCheckBox.ReadOnly = true;
                }
                else
                {
                    // For a whole-day absence the box is editable only when the dictionary entry
                    // exists and suspends the contract. An already suspending stored absence stays
                    // locked.
                    this.zawieszaCheckBox.ReadOnly = refXSlSkPl == null || !refXSlSkPl.zawieszaUmowe;
                }
               
            }

            // Revalidates the start date after the changes above. This is the path that applies
            // the custom start-date validation to the new hourly state.
            this.datapoczInfraDate._IsOk();
        }

        /// <summary>
        /// Only when a start date is present, this looks up the working start and end for that day
        /// from the schedule or calendar. It copies their hour, minute and second onto the given
        /// date. Any failure is swallowed and the previous times are kept.
        /// </summary>
        void DajPropozycjeGodzinAbsencji(DateTime data)
        {
            if (!datapoczInfraDate.ValueIsDbNull)
            {
                Infra.KP.Kadry.KPEKP.Logika.ICntrlHarmonogramy cntrlHarm = IoC.DajObiekt<Infra.KP.Kadry.KPEKP.Logika.ICntrlHarmonogramy>();
                Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator umowa = new UmowaIdentyfikator(refKPKUPiC.nrEwid, KPEnumParser.DajTypUmowy(refKPKUPiC.typUmowy.ToString()), refKPKUPiC.nrUmowy);
                try
                {
                    char dzien;
                    PrzedzialCzasu przedzialCzasu;
                    cntrlHarm.DajGodzineRozpIZakPracyZHarmLubKal(data, umowa, out dzien, out przedzialCzasu);

                    this.czaspoczInfraDate.Value = new DateTime(data.Year, data.Month, data.Day, przedzialCzasu.DataOd.Value.Hour, przedzialCzasu.DataOd.Value.Minute, przedzialCzasu.DataOd.Value.Second);
                    this.czaskoncInfraDate.Value = new DateTime(data.Year, data.Month, data.Day, przedzialCzasu.DataDo.Value.Hour, przedzialCzasu.DataDo.Value.Minute, przedzialCzasu.DataDo.Value.Second);

                }
                catch { }
            }
        }

        /// <summary>
        /// Entry point for both modes. If the absence or contract is null, it shows a message and
        /// returns null without opening the dialog. Otherwise it stores the arguments, initialises
        /// the controls and blocks in ShowDialog.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc OtworzDoEdycji(KPLimitAbsStan2 limitabsstan, int rok, Infra.KP.Dziedzinowa.KPAbsenc kpabsenc, Infra.KP.Dziedzinowa.KPKUPiC kpkupic, TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica, bool ponadLimit = false)
        {
            dopiszPonadLimit = ponadLimit;

            if (kpabsenc == null || kpkupic == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa));
                return null;
            }

            retKPAbsenc = kpabsenc;
            this.refKPKUPiCWybrana = kpkupic;



            if (kpabsenc == null)
            {
                refKPKUPiC = refKPKUPiCWybrana;
            }
            else
            {
                // The contract is loaded from the absence's own identifiers. It can differ from
                // the selected contract, and InitKontrolek reports that difference.
                ICntrlZatrudnienie logikaZalUmow = IoC.DajObiekt<ICntrlZatrudnienie>();
                refKPKUPiC = logikaZalUmow.DajUmowe(new UmowaIdentyfikator(kpabsenc.nrEwid.Value, kpabsenc.typUmowy.Value, kpabsenc.nrUmowy));
            }

            this.rok = rok;
            this.limitabsstan = limitabsstan;

            // tryb pracy okna
            trybPracy = trybpracy;
            // zapamietanie oryginalnej absencji
            if (trybpracy == TrybPracyDopiszModyfikujEnum.Modyfikuj)
            {
                // In modify mode a separate copy of the incoming absence is kept. In add mode the
                // field is reset to null.
                minusKPAbsenc = new Infra.KP.Dziedzinowa.KPAbsenc(kpabsenc);
            }
            else
            {
                minusKPAbsenc = null;
            }

            InitKontrolek(kpabsenc);


            // Returns after a successful save closes the form or after the user cancels. A cancel
            // leaves retKPAbsenc as the object passed in.
            this.ShowDialog(oknoRodzica);

            return retKPAbsenc;
        }

        void datapoczInfraDate_ValueChanged(object sender, EventArgs e)
        {
            // Proposes working hours for the new start date unless the change came through
            // UstawWartoscDataPocz. Clearing the start date also clears the document date.
            if (!this.datapoczInfraDate.ValueIsDbNull)
            {
                if(!blokadaZdarzeniaDataPocz)
                    this.DajPropozycjeGodzinAbsencji(datapoczInfraDate.Value);
            }
            else
            {
                this.datadokInfraDate.ValueIsDbNull = true;
            }
        }

        void datapoczInfraDate_TextChanged(Object sender, EventArgs e)
        {
            
        }

        void datapoczInfraDate__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // By default the start date is not rejected. The only rule here is for the UrlopOpieka
            // type: an hourly absence starting before the date in the code is a critical error.
            e.CriticalError = false; //brak walidacji bezwzglêdnej

            if (refXSlSkPl.typSkPl == Infra.GarmeTor.XKP.StrukturyDanychKP.TypySkladnikowPlac.SlownikA.UrlopOpieka.MaskaTypu)
            {
                if (this.godzinowaCheckBox.Checked && !this.datapoczInfraDate.ValueIsDbNull && this.datapoczInfraDate.Value < new DateTime(2016, 1, 1))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Absencja godzinowa dla tego typu absencji możliwa dopiero od 01.01.2016 roku!";
                }
            }
        }

        void absencjaProstySlownik_OnTextChange(object sender, EventArgs args)
        {
            // Whenever the absence code text changes, the suspension box is reset to the
            // dictionary entry's zawieszaUmowe flag. If the code resolves to no entry, the box is
            // unticked.
            if (absencjaProstySlownik.Wartosc != null && ((XSlSkPl)absencjaProstySlownik.Wartosc).zawieszaUmowe)
            {
                zawieszaCheckBox.Checked = true;
            }
            else
            {
                zawieszaCheckBox.Checked = false;
            }
        }

        private void KPEKP_ABSENC_DopiszA_Shown(object sender, EventArgs e)
        {

        }


    }
}
